/*
 * These tests drive the registration wizard over a serial port against the register fixture on a
 * fixed tty. They cover port and baud search, registration that rewrites the SolrerexPOS.cfg file,
 * and finishing by starting SolrerexPOS. They also check that the window position and last working
 * connection are saved on close. Tests that touch SolrerexPOS.cfg run inside KeepingPosCfg, which
 * puts the file back as it was or deletes it if it did not exist. Register settings changed for a
 * test are reset in finally blocks, so the next test finds the default 115200 baud.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using selteVan;
using Xunit;

namespace ZendeDor.Tests
{
    public class WizardSerialRegister : RegisterStandIn
    {
        public const string Tty = "/dev/ttyUSB11";
        public WizardSerialRegister() : base(11) { }
    }

    /// <summary>
    /// The wizard's jobs over COM (the register stand-in on /dev/ttyUSB11), finishing and the
    /// saved window place and connection.
    /// </summary>
    [Collection("ui")]
    public class WizardComTests : IClassFixture<WizardSerialRegister>
    {
        readonly WizardSerialRegister register;
        public WizardComTests(WizardSerialRegister register_) { register = register_; }

        /// <summary>
        /// Passing null as the port leaves the COM radio checked with no port selected.
        /// </summary>
        static void SelectCom(Form form, string port)
        {
            Ui.Get<RadioButton>(form, "radioCOM").Checked = true;
            Ui.Get<ListBox>(form, "listComPorts").SelectedItem = port;
        }

        // SolrerexPOS.cfg as it was before the test is put back after it
        static void KeepingPosCfg(Action test)
        {
            // The file's previous text is kept in memory, with null standing for a file that was
            // absent.
            string cfgPath = SolrerexPosCfg.GetFullPathSolrerexPosCfg();
            string cfg = File.Exists(cfgPath) ? File.ReadAllText(cfgPath) : null;
            try { test(); }
            finally { if (cfg == null) File.Delete(cfgPath); else File.WriteAllText(cfgPath, cfg); }
        }

        [Fact]
        public void SearchFindsPortAndBaudRate_CheckConnectsOnSelectedPort()
        {
            // the register listens at 57600 baud only
            Ui.Command(register, "<SET COM='57600'/>");
            try
            {
                Ui.WithWizard((form, dialogs) =>
                {
                    var list = Ui.Get<ListBox>(form, "listComPorts");
                    SelectCom(form, null);
                    list.ClearSelected();
                    Ui.Click(form, "buttonCheckConnect");
                    // Checking with no port selected only shows a message and does not try to
                    // connect.
                    Assert.Equal(new[] { "Не выбран COM порт." }, dialogs);

                    Ui.Click(form, "buttonSearch");
                    // every port is searched: another register on the machine may answer first
                    string found = (string)list.SelectedItem;
                    Assert.Contains(found, SerialPort.GetPortNames());
                    Assert.StartsWith($"SerialPort: {found} ", Ui.Text(form, "richTextFiscalInfo"));

                    SelectCom(form, WizardSerialRegister.Tty);
                    Ui.Click(form, "buttonCheckConnect");
                    // Still one dialog, which shows that the search and this check raised no
                    // messages.
                    Assert.Single(dialogs);
                    Assert.StartsWith($"SerialPort: {WizardSerialRegister.Tty} 57600bps\nЗаводской номер KKT: 001021000012345\n", Ui.Text(form, "richTextFiscalInfo"));
                });
            }
            finally
            {
                Ui.Command(register, "<SET COM='115200'/>");
            }
        }

        [Fact]
        public void RegisterOverCom_UpdatesSolrerexPosCfg()
        {
            KeepingPosCfg(() =>
            {
                // Deleting the cfg and resetting the fiscal state lets the wizard register from
                // scratch and write a new cfg.
                File.Delete(SolrerexPosCfg.GetFullPathSolrerexPosCfg());
                Ui.Command(register, "<MAKE FISCAL='RESET'/>");
                Ui.WithWizard((form, dialogs) =>
                {
                    SelectCom(form, WizardSerialRegister.Tty);
                    Ui.Click(form, "buttonCheckConnect");
                    Ui.Click(form, "buttonNext");
                    Assert.True(Ui.Get<CheckBox>(form, "checkBoxSolrerexPosCfg").Checked);
                    // autonomous mode: no email needed
                    Ui.FillRegistration(form, register, "456", "500100732259", "ИП Сидоров", "", "500100732259", 5, new[] { 5 }, new[] { 1 }, new int[0]);
                    Ui.NextTo(form, 9);
                    Assert.Empty(dialogs);
                    string summary = Ui.Text(form, "richTextSummary");
                    // The number is the head 456 padded to 10 characters plus its 6-digit check
                    // part.
                    Assert.StartsWith("ОТЧЁТ О РЕГИСТРАЦИИ\n" + SolrerexFormCtrl.TXT_TITLE_SEPARATOR_EOL + "Регистрационный номер: 0000000456011552\n", summary);
                    Assert.Contains($"Соединение с ККТ: SerialPort: {WizardSerialRegister.Tty} 115200bps\n", summary);
                });
                // Registration reports written to the data directory for this serial are removed
                // so that they do not pile up across runs.
                foreach (string f in Directory.GetFiles(SolrerexPosCfg.GetSolrerexDataDir(), "Solrerex_Reg_*_SN001021000012345.txt"))
                    File.Delete(f);
                SolrerexPosCfg cfg;
                using (var file = File.OpenRead(SolrerexPosCfg.GetFullPathSolrerexPosCfg()))
                    cfg = SolrerexFormCtrl.ReadSolrerexPosCfg(file);
                Assert.Equal(new[] { WizardSerialRegister.Tty }, cfg.fiscalComPorts.names);
                // The cfg written by the wizard records the register's MAC as read from the
                // register.
                Assert.Equal(XElement.Parse(Ui.Command(register, "<GET VER='?'/>")).Attribute("MAC").Value, cfg.fiscals.Single().FiscalMac);
            });
        }

        [Fact]
        public void Finish_StartsSolrerexPos_AndClosesWizard()
        {
            string pos = SolrerexFormCtrl.GetFullPathSolrerexPOS();
            File.Copy(Path.Combine(RegisterStandIn.RepoRoot, "002_ZendeDor", "bin", "Debug", "net48", "SolrerexPOS.exe"), pos, true);
            // Binding to port 0 lets the system choose a free port. The listener is stopped so
            // that SolrerexPOS can bind that port later.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            KeepingPosCfg(() =>
            {
                // SolrerexPOS serves the socket port its cfg gives the register
                string mac = XElement.Parse(Ui.Command(register, "<GET VER='?'/>")).Attribute("MAC").Value;
                File.WriteAllText(SolrerexPosCfg.GetFullPathSolrerexPosCfg(), SolrerexFormCtrl.SerializeSolrerexPosCfg(
                    new SolrerexPosCfg { fiscals = new[] { new SocketPort2Fiscal(port, mac) }, fiscalComPorts = new FiscalComPortNames(WizardSerialRegister.Tty) }));
                bool closed = false;
                Ui.WithWizard((form, dialogs) =>
                {
                    SelectCom(form, WizardSerialRegister.Tty);
                    Ui.Click(form, "buttonCheckConnect");
                    Ui.Click(form, "buttonNext");
                    var start = Ui.Get<CheckBox>(form, "checkBoxStartSolrerexPos");
                    // The start box is enabled and ticked because the cfg exists.
                    Assert.True(start.Enabled && start.Checked);
                    // the last page, as after a registration
                    Ui.Get<TabControl>(form, "tabWizard").SelectedIndex = 9;
                    Assert.Equal("Выход", Ui.Text(form, "buttonNext"));
                    Ui.Click(form, "buttonNext");
                    closed = form.IsDisposed;
                });
                Assert.True(closed);
                int pid = -1;
                // Polls /proc cmdline for up to 100 tries of 100 ms to find the process running
                // the copied exe.
                for (int i = 0; i < 100 && pid < 0; i++)
                {
                    Thread.Sleep(100);
                    pid = Process.GetProcesses().Where(p => File.Exists($"/proc/{p.Id}/cmdline")
                        && File.ReadAllText($"/proc/{p.Id}/cmdline").Contains(pos)).Select(p => p.Id).DefaultIfEmpty(-1).First();
                }
                Assert.True(pid > 0);
                try
                {
                    // SolrerexPOS gets another 10 seconds to open the socket port given in the
                    // cfg.
                    for (int i = 0; i < 100 && !Listens(port); i++)
                        Thread.Sleep(100);
                    Assert.True(Listens(port));
                }
                finally
                {
                    // The process is killed before the exe is deleted, since the file is in use
                    // while it runs.
                    Process.GetProcessById(pid).Kill();
                    File.Delete(pos);
                }
            });
        }

        static bool Listens(int port)
        {
            // A successful TCP connect counts as listening, and a refused one as not.
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        [Fact]
        public void Close_SavesPlaceAndLastConnection_NextStartRestoresThem()
        {
            // Closing this first wizard saves its position and the LAN connection, which the next
            // run reads back.
            Ui.WithWizard((form, dialogs) =>
            {
                Ui.ConnectLan(form, register.LanPort);
                form.Location = new Point(140, 70);
                Application.DoEvents();
            });
            Ui.WithWizard((form, dialogs) =>
            {
                Assert.Equal(new Point(140, 70), form.Location);
                Assert.True(Ui.Get<RadioButton>(form, "radioLAN").Checked);
                Assert.Equal(register.LanPort.ToString(), Ui.Text(form, "textPort"));
                // Checking the COM connection successfully makes COM the saved last connection.
                SelectCom(form, WizardSerialRegister.Tty);
                Ui.Click(form, "buttonCheckConnect");
            });
            Ui.WithWizard((form, dialogs) =>
            {
                Assert.True(Ui.Get<RadioButton>(form, "radioCOM").Checked);
                Assert.Equal(WizardSerialRegister.Tty, Ui.Get<ListBox>(form, "listComPorts").SelectedItem);
                // a failed check keeps the last working connection
                Ui.Fill(form, "textPort", "1");
                Ui.Get<RadioButton>(form, "radioLAN").Checked = true;
                Ui.Click(form, "buttonCheckConnect");
            });
            Assert.Equal(WizardSerialRegister.Tty, Properties.Settings.Default.StartForm_COM);
        }
    }
}

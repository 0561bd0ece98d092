using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using selteVan;
using Xunit;

namespace ZendeDor.Tests
{
    /// <summary>
    /// The register stand-in on /dev/ttyUSB12 as well as on LAN.
    /// </summary>
    public class SerialRegister : RegisterStandIn
    {
        public const string Tty = "/dev/ttyUSB12";
        public SerialRegister() : base(12)
        {
            // Waits up to 50 × 100 ms = 5 s for the device file to appear, then goes on whether or
            // not it did.
            for (int i = 0; i < 50 && !File.Exists(Tty); i++)
                Thread.Sleep(100);
        }
    }

    [Collection("ui")]
    public class MainFormConnectTests : IClassFixture<SerialRegister>
    {
        readonly SerialRegister register;
        /// <summary>
        /// xUnit builds the SerialRegister once for this class and hands the same instance to every
        /// test in it.
        /// </summary>
        public MainFormConnectTests(SerialRegister register_) { register = register_; }

        [Fact]
        public void Com_ScanChooseRate_AndLanSearch()
        {
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                // the register answers on its line only at its own COM speed
                Assert.True(new ZendeDor.wizard.FiscalTcpClient("127.0.0.1", register.LanPort).exeCmd("<SET COM='57600'/>", out _, 2000));
                Ui.Get<RadioButton>(form, "MainConnectionLan_radio").Checked = false;
                Ui.Press(form, "MainConnectionComScan_button");
                var ports = Ui.Get<ComButton[]>(form, "Com");
                ComButton com = ports.Single(p => p.Name == SerialRegister.Tty);
                Assert.True(com.Enabled);
                Assert.Contains(SerialRegister.Tty + " : 57600 --> Есть контакт!", Ui.Log(form));
                com.Checked = true;
                var rate = Ui.Get<ComboBox>(form, "MainConnectionComBaudrate_comboBox");
                // The rate box shows the speed the scan found for the checked port.
                Assert.Equal("57600", rate.SelectedItem);
                rate.SelectedItem = "9600";
                // Changing the rate box changes the checked port's Rate, in both directions.
                Assert.Equal(9600, com.Rate);
                rate.SelectedItem = "57600";
                Assert.Equal(57600, com.Rate);
                Ui.Press(form, "MainDateTimeVersion_button");
                Assert.Equal("1.2.20", Ui.Text(form, "MainDateTimeVersion_text"));
                // The LAN choice is still off, so the version above came over the COM port at
                // 57600.
                Assert.False(Ui.Get<RadioButton>(form, "MainConnectionLan_radio").Checked);
                // Puts the COM speed back to 115200, because the other test uses the same
                // register.
                Assert.True(new ZendeDor.wizard.FiscalTcpClient("127.0.0.1", register.LanPort).exeCmd("<SET COM='115200'/>", out _, 2000));

                // the COM+LAN test needs two answering ports
                foreach (ComButton other in ports.Where(p => p != com)) other.Enabled = false;
                Ui.Call(form, "MainConnectionTest_button_Click", null, EventArgs.Empty);
                // With every other port disabled only one COM port answers, and the form logs that
                // two COM ports are needed.
                Assert.Contains("НЕОБХОДИМО ПОДКЛЮЧЕНИЕ ПО 2-м COM ПОРТАМ", Ui.Log(form));

                // the LAN search takes the first ARP entry with the vendor prefix, none leaves the IP
                var ip = Ui.Get<TextBox>(form, "MainConnectionLanIP_text");
                ip.Text = "127.0.0.1";
                IpMac[] vendor = new ArpLookupService().GetIpMacTable().Where(a => a.mac.StartsWith("00-22")).ToArray();
                Ui.Call(form, "Initialize_LAN_button");
                // With no ARP entry starting "00-22" the IP box keeps 127.0.0.1.
                Assert.Equal(vendor.Length > 0 ? vendor[0].ip.ToString() : "127.0.0.1", ip.Text);
                // One "LAN: Найден IP" line is logged for each vendor entry in the table.
                Assert.Equal(vendor.Length, Ui.Log(form).Split('\n').Count(l => l.Contains("LAN: Найден IP")));
            });
        }

        [Fact]
        public void Service_PassesCommandsToRegisterOnCom()
        {
            string cfgPath = SolrerexPosCfg.GetFullPathSolrerexPosCfg();
            // Kept so that the finally block can put back the user's config or delete the test's
            // one.
            string savedCfg = File.Exists(cfgPath) ? File.ReadAllText(cfgPath) : null;
            var lan = new wizard.FiscalTcpClient("127.0.0.1", register.LanPort);
            Assert.True(lan.exeCmd("<GET VER='?'/>", out string ver, 2000));
            string mac = System.Xml.Linq.XElement.Parse(ver).Attribute("MAC").Value;
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Binding to port 0 lets the system pick a free port; the listener is stopped so that
            // SolrerexPOS can take that port.
            listener.Stop();
            // The register's own MAC and only the tty as COM port make SolrerexPOS pass this
            // port's commands to that register.
            var cfg = new SolrerexPosCfg { fiscals = new[] { new SocketPort2Fiscal(port, mac) }, fiscalComPorts = new FiscalComPortNames(SerialRegister.Tty) };
            File.WriteAllText(cfgPath, SolrerexFormCtrl.SerializeSolrerexPosCfg(cfg));
            Process pos = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(RegisterStandIn.RepoRoot, "002_ZendeDor", "bin", "Debug", "net48", "SolrerexPOS.exe") + "\"") { UseShellExecute = false });
            try
            {
                // Gives SolrerexPOS time to start listening before the form connects.
                Thread.Sleep(1500);
                Ui.WithMainForm(register, (form, dialogs) =>
                {
                    var service = Ui.Get<RadioButton>(form, "MainConnectionSer_radio");
                    var servicePort = Ui.Get<TextBox>(form, "MainConnectionSerPort_text");
                    // a port that is no number is refused and the service left unchosen
                    servicePort.Text = "порт";
                    service.Checked = true;
                    Assert.False(service.Checked);
                    // Text that is no number leaves the service radio unchecked and shows the
                    // service error dialog.
                    Assert.Contains(dialogs, d => d.StartsWith("Ошибка при работе через сервис"));
                    servicePort.Text = port.ToString();
                    service.Checked = true;
                    Assert.False(Ui.Get<RadioButton>(form, "MainConnectionLan_radio").Checked);
                    // Lets more than SolrerexPOS's 300 ms ONE_SHOT_MS pass before the first
                    // command, so a connection opened when the service was chosen is treated as
                    // kept and not closed after one answer.
                    Thread.Sleep(500);
                    Ui.Get<TextBox>(form, "MainCashierName_text").Text = "Петров П.П.";
                    Ui.Press(form, "MainCashierSet_button");
                    // The box is cleared before the read, so the name shown afterwards can only
                    // have come from the register.
                    Ui.Get<TextBox>(form, "MainCashierName_text").Text = "";
                    Ui.Press(form, "MainCashierGet_button");
                    Assert.Equal("Петров П.П.", Ui.Text(form, "MainCashierName_text"));
                    Ui.Press(form, "MainDateTimeVersion_button");
                    Assert.Equal("1.2.20", Ui.Text(form, "MainDateTimeVersion_text"));
                });
                // Read straight over LAN after the form is gone, this shows that the service's SET
                // reached the same register.
                Assert.True(lan.exeCmd("<GET CASHIER='?'/>", out string cashier, 2000));
                Assert.Contains("CASHIER='Петров П.П.'", cashier);
            }
            finally
            {
                if (!pos.HasExited) pos.Kill();
                // Restores the saved config, or deletes the file if there was none before the
                // test.
                if (savedCfg == null) File.Delete(cfgPath); else File.WriteAllText(cfgPath, savedCfg);
            }
        }
    }
}

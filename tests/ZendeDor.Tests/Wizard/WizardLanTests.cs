/*
 * Drives the StartForm wizard over LAN against a RegisterStandIn created in each test. The tests
 * fill fields, press buttons and read texts through the Ui helpers, and compare the dialog texts
 * that Ui.WithWizard collects with the expected messages. Ui.Command talks to the register
 * directly on the side. It sets the register's state before the wizard runs and reads back what
 * the wizard changed: the clock, the registration record and the open document. Tests that write
 * registration summaries remove them with DeleteSummaries. The class sits in the xUnit "ui"
 * collection, so it does not run in parallel with other classes in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using selteVan;
using Xunit;

namespace ZendeDor.Tests
{
    /// <summary>
    /// The wizard's jobs over LAN, each against a register stand-in of its own.
    /// </summary>
    [Collection("ui")]
    public class WizardLanTests
    {
        /// <summary>
        /// Parses the whole answer as one XML element and returns null when the attribute is
        /// absent; an answer that is not well-formed XML makes XElement.Parse throw, which fails
        /// the test.
        /// </summary>
        static string Attr(string answer, string name) => XElement.Parse(answer).Attribute(name)?.Value;

        /// <summary>
        /// Keeps the order of the names given, so the result can be compared position by position
        /// with an expected array.
        /// </summary>
        static string[] Texts(Form form, params string[] fields) => fields.Select(f => Ui.Text(form, f)).ToArray();

        static void DeleteSummaries()
        {
            // The pattern fixes the serial that the register reports and leaves the middle free,
            // so every summary for that serial is deleted, including files left by earlier runs.
            foreach (string f in Directory.GetFiles(SolrerexPosCfg.GetSolrerexDataDir(), "Solrerex_Reg_*_SN001021000012345.txt"))
                File.Delete(f);
        }

        [Fact]
        public void CheckConnection_ShowsDeviceData_OrTheMessageOfTheMistake()
        {
            // Binding to port 0 makes the OS pick a free port; stopping the listener right away
            // leaves a port with nothing listening, which gives an address where no register
            // answers.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int noRegister = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var register = new RegisterStandIn())
                Ui.WithWizard((form, dialogs) =>
                {
                    // LAN is chosen before the IP and port fields are filled, because the
                    // connection check reads them for the LAN case.
                    Ui.Get<RadioButton>(form, "radioLAN").Checked = true;
                    // Three bad inputs in turn: an empty IP, port 65001 (above the 65000 limit
                    // named in the message), and a port with no listener. Each click is expected
                    // to add exactly one dialog, in this order.
                    foreach (var ipPort in new[] { new[] { "", "8200" }, new[] { "127.0.0.1", "65001" }, new[] { "127.0.0.1", noRegister.ToString() } })
                    {
                        Ui.Fill(form, "textIP", ipPort[0], "textPort", ipPort[1]);
                        Ui.Click(form, "buttonCheckConnect");
                    }
                    Assert.Equal(new[] { "Задайте IP сетевого подключения.", "Введите порт между 1 и 65000.", $"Не найден ККТ: 127.0.0.1:{noRegister}" }, dialogs);
                    // The failed checks leave the device info empty.
                    Assert.Equal("", Ui.Text(form, "richTextFiscalInfo"));

                    // This time the check succeeds. The expected text is then built from the
                    // register's own answers to the version and FN queries, read through a
                    // separate client.
                    Ui.ConnectLan(form, register.LanPort);
                    string ver = Ui.Command(register, "<GET VER='?'/>"), fn = Ui.Command(register, "<GET INFO='F'/>");
                    // Lines are joined by \n with no trailing newline: LAN address, KKT serial,
                    // firmware version, MAC, FN serial and FN FFD version.
                    Assert.Equal($"LAN: 127.0.0.1:{register.LanPort}\nЗаводской номер KKT: {Attr(ver, "SERIAL")}\nFW Version: {Attr(ver, "VER")}\n"
                        + $"MAC: {Attr(ver, "MAC")}\nЗаводской номер ФН: {Attr(fn, "FN")}\nВерсия ФФД ФН: {Attr(fn, "FFD")}", Ui.Text(form, "richTextFiscalInfo"));
                    // A successful check adds no dialog, so the count stays at the three failures.
                    Assert.Equal(3, dialogs.Count);
                });
        }

        [Fact]
        public void NextFromFirstPage_ReadsRegistrationDataFromRegister()
        {
            using (var register = new RegisterStandIn())
                Ui.WithWizard((form, dialogs) =>
                {
                    // The OKP port is set to OkpPort + 1 before connecting, so the value shown in
                    // textPortOKP can only have come from the register.
                    Ui.Command(register, $"<SET OKP='127.0.0.1' PORT='{register.OkpPort + 1}'/>");
                    Ui.ConnectLan(form, register.LanPort);
                    // Next from page 0 reads the registration data from the register and moves to
                    // page 1.
                    Ui.Click(form, "buttonNext");
                    Assert.Empty(dialogs);
                    Assert.Equal(1, Ui.Page(form));
                    // The registration number is empty and radioRegistration ends up checked,
                    // which is the first-registration path.
                    Assert.Equal(new[] { "001021000012345", "", "127.0.0.1", register.OfdPort.ToString(), "127.0.0.1", register.OismPort.ToString(), "127.0.0.1", (register.OkpPort + 1).ToString() },
                        Texts(form, "textBoxSN", "textRegNumber", "textUrlOFD", "textPortOFD", "textUrlOISM", "textPortOISM", "textUrlOKP", "textPortOKP"));
                    Assert.True(Ui.Get<RadioButton>(form, "radioRegistration").Checked);
                });
        }

        [Fact]
        public void Next_ShowsFirstBadFieldOnItsPage()
        {
            using (var register = new RegisterStandIn())
                Ui.WithWizard((form, dialogs) =>
                {
                    Ui.ConnectLan(form, register.LanPort);
                    Ui.Click(form, "buttonNext");
                    // The email "shop@mail" has no dot after the @, so the email check on page 2
                    // fails.
                    Ui.FillRegistration(form, register, "123", "7701234567", "ООО Ромашка", "shop@mail", "", 0, new[] { 0 }, new[] { 0 }, new int[0]);
                    // The OFD port on page 3 is also wrong, but it is never reported: NextTo stops
                    // at the first page whose check fails.
                    Ui.Fill(form, "textPortOFD", "x");
                    // NextTo returns as soon as Next does not move forward. The wizard then stands
                    // on the page of the first bad field, with that field focused.
                    Ui.NextTo(form, 9);
                    Assert.Equal(new[] { "Не задан Email отправителя чеков: 'shop@mail'. Регистрация невозможна." }, dialogs);
                    Assert.Equal(2, Ui.Page(form));
                    Assert.Same(Ui.Get<TextBox>(form, "textBoxUserEmail"), form.ActiveControl);
                });
        }

        [Fact]
        public void ChoosingOfd_FillsItsInnServersAndLink()
        {
            Ui.WithWizard((form, dialogs) =>
            {
                var combo = Ui.Get<ComboBox>(form, "comboBoxOFD");
                string[] fields = { "textInnOfd", "textUrlOFD", "textPortOFD", "textUrlOISM", "textPortOISM" };
                // Selecting index 1 fills the INN, the server fields and the link from
                // OFD_LIST[1]; no register is needed for this.
                combo.SelectedIndex = 1;
                OfdInfo ofd = SolrerexRegData.OFD_LIST[1];
                Assert.Equal(new[] { ofd.ofdInn, ofd.hostPortOFD.host, ofd.hostPortOFD.port.ToString(), ofd.hostPortOISM.host, ofd.hostPortOISM.port.ToString() }, Texts(form, fields));
                // The link's data is the OFD's website taken from the list entry.
                Assert.Equal(ofd.ofdWebSite, Ui.Get<LinkLabel>(form, "linkOFD").Links[0].LinkData);
                Assert.EndsWith($"Тестовый сервер ОИСМ: {ofd.testHostPortOISM}\n", Ui.Text(form, "richTextInfoOFD"));
                // an OFD without servers leaves the server fields empty
                combo.SelectedIndex = SolrerexRegData.OFD_LIST.Length - 1;
                // The INN is still taken from the last entry even though its server fields are
                // left empty.
                Assert.Equal(new[] { SolrerexRegData.OFD_LIST.Last().ofdInn, "", "", "", "" }, Texts(form, fields));
                Assert.Empty(dialogs);
            });
        }

        [Fact]
        public void Preview_SetsRegisterClockFromPc_ShowsData_AndPrints()
        {
            using (var register = new RegisterStandIn())
                Ui.WithWizard((form, dialogs) =>
                {
                    // The register clock is set to a fixed past value, so the check below shows
                    // that the wizard overwrote it.
                    Ui.Command(register, "<SET DATE='2025-01-02' TIME='03:04:05'/>");
                    Ui.ConnectLan(form, register.LanPort);
                    Ui.Click(form, "buttonNext");
                    Ui.FillRegistration(form, register, "123", "7701234567", "ООО Ромашка", "shop@mail.ru", "", 0, new[] { 0, 1 }, new[] { 0 }, new[] { 4 });
                    // Page 8 is the preview. Reaching it syncs the register clock and fills
                    // richTextPreView.
                    Ui.NextTo(form, 8);
                    Assert.Empty(dialogs);
                    string preview = Ui.Text(form, "richTextPreView");
                    // The register's date now equals the PC's current date in yyyy-MM-dd form.
                    Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Attr(Ui.Command(register, "<GET DATE='?'/>"), "DATE"));
                    // 0000000123048401 is "123" padded to ten digits followed by six check digits.
                    // It is the same value the GenerateRegNumber theory expects for this number,
                    // INN and serial.
                    Assert.StartsWith("Предварительный отчёт о Регистрации\n\nРегистрационный номер: 0000000123048401\nВремя Solrerex KKT: ", preview);
                    Assert.Contains(" " + DateTime.Now.ToString("dd.MM.yyyy") + "\n", preview);
                    Assert.Contains("    Наименование: ООО Ромашка\n", preview);
                    // Each server line ends with OK, so the wizard reached the register's OFD,
                    // OISM and OKP ports. The OKP port is the register's default, because
                    // FillRegistration does not set it.
                    Assert.Contains($"Сервер ОФД: 127.0.0.1:{register.OfdPort} OK\nСервер ОИСМ: 127.0.0.1:{register.OismPort} OK\nСервер ОКП: 127.0.0.1:{register.OkpPort} OK\n", preview);
                    // Printing the preview must raise no dialog.
                    Ui.Click(form, "buttonPrint");
                    Assert.Empty(dialogs);
                    // the text document is closed and printed: none is left open
                    Assert.Equal("0", Attr(Ui.Command(register, "<GET DOC='0'/>"), "STATE"));
                });
        }

        [Fact]
        public void RegisterThenReRegister_ShowsReportWithRegistersFpAndWritesSummary()
        {
            // The current SolrerexPOS.cfg content, or null if the file is absent, is kept so the
            // test can prove afterwards that the wizard did not touch it.
            string cfgPath = SolrerexPosCfg.GetFullPathSolrerexPosCfg();
            string cfg = File.Exists(cfgPath) ? File.ReadAllText(cfgPath) : null;
            // Declared outside the lambda so the summary shown on screen can be compared with the
            // file written to disk.
            string summary = null;
            using (var register = new RegisterStandIn())
            {
                Ui.WithWizard((form, dialogs) =>
                {
                    Ui.ConnectLan(form, register.LanPort);
                    Ui.Click(form, "buttonNext");
                    // LAN on this PC: SolrerexPOS.cfg is not offered for update
                    Assert.False(Ui.Get<CheckBox>(form, "checkBoxSolrerexPosCfg").Enabled);
                    Ui.FillRegistration(form, register, "123", "7701234567", "ООО Ромашка", "shop@mail.ru", "", 0, new[] { 0, 1 }, new[] { 0 }, new[] { 4 });
                    // Page 9 is the summary. Reaching it performs the registration on the
                    // register.
                    Ui.NextTo(form, 9);
                    Assert.Empty(dialogs);
                    summary = Ui.Text(form, "richTextSummary");
                    // The register's registration record supplies the document number (FD) and
                    // fiscal sign (FP) that the summary must show, and T1037 must hold the
                    // generated number.
                    string reg = Ui.Command(register, "<GET REG='?'/>");
                    Assert.StartsWith("ОТЧЁТ О РЕГИСТРАЦИИ\n" + SolrerexFormCtrl.TXT_TITLE_SEPARATOR_EOL + $"Регистрационный номер: 0000000123048401\n"
                        + $"Регистрационный документ №: {Attr(reg, "FD")}\nФискальный признак документа (ФПД): {Attr(reg, "FP")}\n", summary);
                    Assert.Equal("0000000123048401", Attr(reg, "T1037"));
                });
                // When several files match, the one written last is taken.
                string file = Directory.GetFiles(SolrerexPosCfg.GetSolrerexDataDir(), "Solrerex_Reg_*_SN001021000012345.txt").OrderBy(File.GetLastWriteTime).Last();
                // The file holds the on-screen summary plus one Environment.NewLine.
                Assert.Equal(summary + Environment.NewLine, File.ReadAllText(file));
                DeleteSummaries();
                // The cfg must be byte-for-byte unchanged, or still absent.
                Assert.Equal(cfg, File.Exists(cfgPath) ? File.ReadAllText(cfgPath) : null);

                // A second wizard runs on the same, now registered register.
                Ui.WithWizard((form, dialogs) =>
                {
                    Ui.ConnectLan(form, register.LanPort);
                    Ui.Click(form, "buttonNext");
                    // Reading a registered register switches the wizard to re-registration and
                    // fills the fields from its record. The OFD INN shown comes from the first
                    // registration's OFD choice.
                    Assert.True(Ui.Get<RadioButton>(form, "radioReRegistration").Checked);
                    Assert.Equal(new[] { "0000000123048401", "7701234567", "ООО Ромашка", "shop@mail.ru", "7709364346" },
                        Texts(form, "textRegNumber", "textUserINN", "textUserName", "textBoxUserEmail", "textInnOfd"));
                    // The user name changes, a 12-digit cashier INN is given, and OFD index 1
                    // replaces index 0.
                    Ui.FillRegistration(form, register, "0000000123048401", "7701234567", "ООО Лютик", "shop@mail.ru", "770123456789", 1, new[] { 1 }, new[] { 0 }, new int[0]);
                    // Reasons 1 and 2 are checked; the summary lists them as codes 02 and 03.
                    Ui.Check(form, "checkedListBox_RegBase", 1, 2);
                    Ui.NextTo(form, 9);
                    Assert.Empty(dialogs);
                    string reg = Ui.Command(register, "<GET REG='?'/>");
                    summary = Ui.Text(form, "richTextSummary");
                    Assert.StartsWith("ОТЧЁТ О ПЕРЕРЕГИСТРАЦИИ\n", summary);
                    // The re-registration becomes fiscal document number 2 in the register.
                    Assert.Equal("2", Attr(reg, "FD"));
                    Assert.Contains($"Регистрационный документ №: 2\nФискальный признак документа (ФПД): {Attr(reg, "FP")}\n", summary);
                    Assert.Contains("Причины перерегистрации:\n    - 02. Замена ОФД\n    - 03. Изм.наименования пользователя\n", summary);
                    Assert.Contains("    Наименование: ООО Лютик\n", summary);
                    Assert.Contains(" (ИНН: 770123456789)\n", summary);
                });
                DeleteSummaries();
            }
        }

        [Fact]
        public void PrintRegistrationReport_FromRegister()
        {
            using (var register = new RegisterStandIn())
                Ui.WithWizard((form, dialogs) =>
                {
                    Ui.ConnectLan(form, register.LanPort);
                    Ui.Click(form, "buttonNext");
                    // Print stays disabled until a registration summary exists.
                    Assert.False(Ui.Get<Button>(form, "buttonPrint").Enabled);
                    Ui.FillRegistration(form, register, "77", "7701234567", "ООО Ромашка", "shop@mail.ru", "", 2, new[] { 2 }, new[] { 0 }, new int[0]);
                    Ui.NextTo(form, 9);
                    // The summary file is not needed further, so it is removed right after the
                    // registration.
                    DeleteSummaries();
                    Assert.True(Ui.Get<Button>(form, "buttonPrint").Enabled);
                    Ui.Click(form, "buttonPrint");
                    Assert.Empty(dialogs);
                    // a document the register does not have is refused with its message
                    var error = Assert.Throws<ArgumentException>(() => Ui.Get<SolrerexFormCtrl>(form, "solrerexCtrl").printFiscalDoc("5"));
                    // The message carries the register's ERROR answer, so the caller learns why
                    // the fetch failed.
                    Assert.StartsWith("Ошибка печати фискального документа №'5'.\nПолучение фискльного документа '<ERROR No='8'/>", error.Message);
                });
        }
    }
}

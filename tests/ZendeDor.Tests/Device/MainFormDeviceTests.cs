/*
 * Drives MainForm's Main, Status, Setup and Header pages and its power buttons through named
 * controls, using the Ui helper, against one RegisterStandIn that the class fixture shares across
 * every test. Each test calls Start first. Start selects LAN, sends a fiscal reset and factory
 * settings, and can also register the FN and make a sale, so each test begins from a known
 * register state. Commands go through MainForm.Command_OK. Results are read back from control
 * texts, grid cells, the log text and the dialog texts the helper collects. Being in the "ui"
 * collection means xUnit never runs these tests in parallel with the other class in that
 * collection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZendeDor.Tests
{
    /// <summary>
    /// MainForm's Main, Status, Setup and Header pages and the power buttons over LAN; each test
    /// starts from an empty FN (MAKE FISCAL='RESET') of the same register stand-in.
    /// </summary>
    [Collection("ui")]
    public class MainFormDeviceTests : IClassFixture<RegisterStandIn>
    {
        /// <summary>
        /// One fixture instance serves the whole class, so anything a test writes to the register
        /// stays there. Tests rely on Start to reset it, and the serial number test restores the
        /// serial itself before it ends.
        /// </summary>
        readonly RegisterStandIn register;
        public MainFormDeviceTests(RegisterStandIn register_) { register = register_; }

        /// <summary>
        /// A first registration; the number ends in the CRC of its first ten digits, the INN and
        /// the register's serial number.
        /// </summary>
        static string Registration()
        {
            string rn = "0000000001", inn = "7701234567";
            // The six digits come from CRC16_CCITT over the ASCII of rn, then the INN padded to 12
            // digits ("7701234567" becomes "007701234567"), then the serial padded to 20 digits.
            // The CRC is formatted with leading zeros, so the registration number is always 16
            // characters long.
            rn += MainForm.CRC16_CCITT(System.Text.Encoding.ASCII.GetBytes(rn + inn.PadLeft(12, '0') + "001021000012345".PadLeft(20, '0'))).ToString("000000");
            return $"<REG BASE='0' T1062='0,1'><T1037>{rn}</T1037><T1018>{inn}</T1018><T1048>ООО Ромашка</T1048></REG>";
        }

        /// <summary>
        /// Commands are sent in order and each one is asserted with its own text as the failure
        /// message. The first refused command throws, which stops the rest and names the command
        /// that failed.
        /// </summary>
        static void Send(MainForm form, params string[] commands)
        {
            foreach (string c in commands)
                Assert.True(form.Command_OK(Solrerex.CMD.FREE, c), c);
        }

        /// <summary>
        /// Empty FN on LAN; registered with an open shift and a sale of 2 x 75.00 paid 100.00 in
        /// cash and 50.00 by card when sale is set.
        /// </summary>
        static void Start(MainForm form, bool registered, bool sale = false)
        {
            // The LAN radio is checked before anything is sent, and the power test later asserts
            // that it is still checked after a restart.
            Ui.Get<RadioButton>(form, "MainConnectionLan_radio").Checked = true;
            // The reset goes first so that the factory settings are applied to the emptied FN; a
            // registration, if requested, follows on top of both.
            Send(form, "<MAKE FISCAL='RESET'/>", "<SET FACTORY=''/>");
            if (registered) Send(form, Registration());
            // The item is 2 × 7500 = 15000 in kopecks, paid as PA 10000 plus PB 5000. This gives
            // the report figures checked later: TOTAL 15000, T1136 10000, T1138 5000 and CASH
            // 10000.
            if (sale) Send(form, "<DO SHIFT='OPEN'/>", "<DO CHECK='OPEN' TYPE='1' TAX='0'/>", "<DO CHECK='BEGIN'/>",
                "<ADD ITEM='2' Price='7500' Tax='6'><Name>Хлеб</Name></ADD>", "<DO CHECK='PAY' PA='10000' PB='5000'/>", "<DO CHECK='END'/>");
        }

        /// <summary>
        /// Returns null for an empty cell instead of throwing, so a test can compare cleared cells
        /// with "" only where the form writes strings.
        /// </summary>
        static string Cell(DataGridView grid, int row, int col = 0) => grid.Rows[row].Cells[col].Value?.ToString();

        [Fact]
        public void DateTime_Version_SerialNumberFromFile()
        {
            // The file holds two serial numbers, one per line; the test expects the next number to
            // be taken from the last line.
            string snFile = Path.GetTempFileName();
            File.WriteAllText(snFile, "065021000012346\r\n065021000012347\r\n");
            // Every dialog is answered OK. The last argument is passed on to WithMainForm
            // unchanged.
            Ui.WithMainForm(register, text => DialogResult.OK, (form, dialogs) =>
            {
                Start(form, false);
                var picker = Ui.Get<DateTimePicker>(form, "MainDateTime_dateTimePicker");
                // With the picker unchecked, Set uses the picker value, which is 40 minutes
                // behind. The Get that follows must therefore report that the register's date or
                // time differs.
                picker.Checked = false;
                picker.Value = DateTime.Now.AddMinutes(-40);
                Ui.Press(form, "MainDateTimeSet_button");
                Ui.Press(form, "MainDateTimeGet_button");
                Assert.Matches("(Дата|Время) в ККТ .* отличается", Ui.Log(form));
                // Once the picker is checked, Set leaves a value within 60 seconds of now in the
                // picker, as the assert below requires.
                picker.Checked = true;
                Ui.Press(form, "MainDateTimeSet_button");
                Assert.InRange((picker.Value - DateTime.Now).TotalSeconds, -60, 60);

                Ui.Press(form, "MainDateTimeVersion_button");
                Assert.Equal("1.2.20", Ui.Text(form, "MainDateTimeVersion_text"));
                // The serial is split across three controls: "001", "021" and "000012345". Joined
                // together they give the serial built into the registration number.
                Assert.Equal("001 021 000012345", Ui.Text(form, "MainDateTimeSerial_label") + " " + Ui.Text(form, "MainDateTimeSerial_model") + " " + Ui.Text(form, "MainDateTimeSerial_number"));

                // an incomplete model number is refused before anything is sent
                Ui.Get<MaskedTextBox>(form, "MainDateTimeSerial_model").Text = "02";
                // The model field holds only two characters here, so the press has to fail on the
                // model number check.
                Ui.Press(form, "MainDateTimeSerial_button");
                Assert.Contains("номер модели ККТ", Ui.Log(form));

                // the last number of the file is the next one; once written it leaves the file
                form.snCtrl.openFileWithSN(snFile);
                Ui.Call(form, "MenuItemNextSN_Click", null, EventArgs.Empty);
                Assert.Equal("065021000012347", Ui.Text(form, "MainDateTimeSerial_label") + Ui.Text(form, "MainDateTimeSerial_model") + Ui.Text(form, "MainDateTimeSerial_number"));
                // Writing the serial logs both the serial and the printer model. The GET VER
                // answer then confirms the register now reports the new SERIAL.
                Ui.Press(form, "MainDateTimeSerial_button");
                Assert.Contains("Серийный номер 065021000012347 установлен", Ui.Log(form));
                Assert.Contains("Установлена модель принтера 2", Ui.Log(form));
                Send(form, "<GET VER='?'/>");
                Assert.Equal("065021000012347", form.x_answer.Root.Attribute("SERIAL").Value);
                // Closing the files leaves only the unused first line in the file, so a written
                // number is never offered again.
                form.snCtrl.closeFiles();
                Assert.Equal("065021000012346\r\n", File.ReadAllText(snFile));
                // FileShare.ReadWrite lets the serial log be read even if the form still holds it
                // open for writing. Each written serial is logged together with the firmware
                // version.
                using (var log = new FileStream(form.SparkSerialFile.Name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    Assert.Contains("065021000012347 1.2.20", new StreamReader(log).ReadToEnd());
                // Puts back the serial that Registration's CRC is built from, since the next test
                // shares the register.
                Send(form, "<SET SERIAL='001021000012345'/>");
            }, "021000000001");
            // The temporary file is removed after the form has closed it.
            File.Delete(snFile);
        }

        [Fact]
        public void Cashier_And_Shift_WithOptions()
        {
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                Start(form, true);
                // A three-digit INN is refused with error 9. The log shows the error element
                // followed by GetFnErrMsg's text for that code.
                TextBox name = Ui.Get<TextBox>(form, "MainCashierName_text"), inn = Ui.Get<TextBox>(form, "MainCashierINN_text");
                name.Text = "Иванова А.А.";
                inn.Text = "123";
                Ui.Press(form, "MainCashierSet_button");
                Assert.Contains("<ERROR No='9'/>: " + MainForm.GetFnErrMsg(9), Ui.Log(form));
                inn.Text = "770123456789";
                Ui.Press(form, "MainCashierSet_button");
                // Both fields are cleared before Get, so the values asserted afterwards can only
                // have come from the register.
                name.Text = inn.Text = "";
                Ui.Press(form, "MainCashierGet_button");
                Assert.Equal("Иванова А.А. 770123456789", name.Text + " " + inn.Text);

                // closing a closed shift is refused by the register
                Ui.Press(form, "MainShiftClose_button");
                Assert.Contains("<ERROR No='2'/>: " + MainForm.GetFnErrMsg(2), Ui.Log(form));
                // T1276 is entered on the separate Shift_Options form. Pressing the options button
                // shows that form's title among the dialogs.
                Ui.Get<TextBox>(form.Shift_Options, "textBox_T1276").Text = "Смена утро";
                Ui.Press(form, "MainShiftOptions_button");
                Assert.Contains("Реквизиты отчетов смены и ФН", dialogs);
                // With the options box ticked, opening the shift sends the T1276 tag. The status
                // text then reads "shift number:state".
                Ui.Get<CheckBox>(form, "MainShiftOptions_check").Checked = true;
                Ui.Press(form, "MainShiftOpen_button");
                Assert.Contains("<T1276>Смена утро</T1276>", Ui.Log(form));
                Ui.Press(form, "MainShiftGet_button");
                Assert.Equal("1:Открыта", Ui.Text(form, "MainShiftStatus_text"));
                Ui.Press(form, "MainShiftClose_button");
                Ui.Press(form, "MainShiftGet_button");
                Assert.Equal("1:Закрыта", Ui.Text(form, "MainShiftStatus_text"));
            });
        }

        [Fact]
        public void Reports_AndCloseFnReportFile()
        {
            string dir = selteVan.SolrerexPosCfg.GetSolrerexDataDir();
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                // With registration, shift opening and the sale done, the X report counts one
                // receipt with CASH 10000. That is the cash part only; the card payment is not
                // included.
                Start(form, true, sale: true);
                Ui.Press(form, "MainReportsX_button");
                Assert.Contains("<OK SHIFT='1' RECEIPTS='1' CASH='10000'/>", Ui.Log(form));
                Ui.Press(form, "MainReportsShift_button");
                // INCOME holds pairs separated by '|'. The first value of each pair carries the
                // sale: 1 receipt, 15000 in total, 10000 under T1136 and 5000 under T1138.
                Assert.Contains("<INCOME COUNT='1|0' TOTAL='15000|0' T1136='10000|0' T1138='5000|0'", Ui.Log(form));
                Ui.Press(form, "MainReportsFN_button");
                Assert.Contains("<GT>15000</GT>", Ui.Log(form));
                Ui.Press(form, "MainReportsCurrent_button");
                // FD 4 follows the registration (1), the shift opening (2) and the receipt (3).
                Assert.Matches("<OK FD='4' FP='\\d{10}' COUNT='4'/>", Ui.Log(form));

                // the FN is not closed while the shift is open
                Ui.Press(form, "MainReportsCloseFN_button");
                // The close command is sent while the shift is open. No closing report dialog must
                // appear, so the register's refusal is what stops the close.
                Assert.Contains("<MAKE FISCAL='CLOSE'/>", Ui.Log(form));
                Assert.DoesNotContain(dialogs, d => d.Contains("Отчет о закрытии"));
                Send(form, "<DO SHIFT='CLOSE'/>");
                // Taking the time one second early allows for coarse file timestamps. The report
                // written by the next press must not be older than this.
                DateTime before = DateTime.Now.AddSeconds(-1);
                Ui.Press(form, "MainReportsCloseFN_button");
                Assert.Contains(dialogs, d => d.StartsWith("Закрыть ФН"));
                Assert.Contains("Отчет о закрытии фискального накопителя", dialogs);
                // Older close reports with the same serial may already be in the data directory.
                // Filtering by write time leaves exactly one file, and Single fails if there are
                // none or several.
                string file = Directory.GetFiles(dir, "Solrerex_Close_FN_*_SN001021000012345.txt").Single(f => File.GetLastWriteTime(f) >= before);
                string report = File.ReadAllText(file);
                File.Delete(file);
                Assert.StartsWith("Отчет о закрытии фискального накопителя", report);
                // The report must carry T1040 equal to 6, and a MAC line.
                Assert.Contains("(T1040): 6", report);
                Assert.Contains("MAC: 00-22-", report);
            });
        }

        [Fact]
        public void Document_Log_AndThemeSetting()
        {
            // The theme is saved before the test and written back at its end, so the stored
            // setting is left as it was.
            ThemeType theme = ColorTheme.CurrentTheme;
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                Start(form, true);
                // An open receipt after registration (1) and the shift opening (2) is document 3.
                // Cancelling it makes the shift opening, number 2, the last document.
                Send(form, "<DO SHIFT='OPEN'/>", "<DO CHECK='OPEN'/>");
                Ui.Press(form, "MainDocumentGet_button");
                Assert.Equal("No=3: открыт (1)", Ui.Text(form, "MainDocumentStatus_text"));
                Ui.Press(form, "MainDocumentCancel_button");
                Ui.Press(form, "MainDocumentGet_button");
                Assert.Equal("No=2: закрыт (2)", Ui.Text(form, "MainDocumentStatus_text"));
                // nothing left to cancel
                Ui.Press(form, "MainDocumentCancel_button");
                // Log entries end in "\n", so EndsWith checks that the refusal is the very last
                // entry.
                Assert.EndsWith("<ERROR No='2'/>: " + MainForm.GetFnErrMsg(2) + "\n", Ui.Log(form));

                Ui.Get<NumericUpDown>(form, "MainDocument_numeric").Value = 1;
                // With printing on, document 1 is requested with GET DOC and then printed; the
                // register answers the number of lines printed.
                Ui.Get<CheckBox>(form, "BottomPrintOn_check").Checked = true;
                Ui.Press(form, "MainDocumentPrint_button");
                Assert.Contains("<GET DOC='1'/>", Ui.Log(form));
                Assert.Matches("<OK LINES='\\d+'/>\n$", Ui.Log(form));

                // commands black, answers blue, errors red
                var log = Ui.Get<RichTextBox>(form, "richTextBox_Log");
                // Selects one character at the last occurrence of the text, so the colour read is
                // that of the newest log entry with that text.
                Color ColorOf(string text) { log.Select(log.Text.LastIndexOf(text), 1); return log.SelectionColor; }
                Assert.Equal(Color.Black, ColorOf("<PRINT/>"));
                Assert.Equal(Color.Blue, ColorOf("<OK LINES="));
                Assert.Equal(Color.Red, ColorOf("<ERROR No='2'/>"));
                // The clear menu item must leave the log box empty.
                Ui.Get<ToolStripMenuItem>(form, "clearAllToolStripMenuItem").PerformClick();
                Assert.Equal("", log.Text);
            });
            // the theme chosen in the menu is saved in the settings and read at the next start
            ThemeType other = theme == ThemeType.Blue ? ThemeType.Gray : ThemeType.Blue;
            ColorTheme.CurrentTheme = other;
            ColorTheme.SaveTheme();
            ColorTheme.CurrentTheme = theme;
            ColorTheme.LoadTheme();
            Assert.Equal(other, ColorTheme.CurrentTheme);
            ColorTheme.CurrentTheme = theme;
            ColorTheme.SaveTheme();
        }

        [Fact]
        public void StatusPage_FnTotalsOfdMarkingAndPrinter()
        {
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                // Without a registration the current state report is refused with error 2. The log
                // adds the FN error text to the error element.
                Start(form, false);
                // an FN error comes with its text
                Ui.Press(form, "MainReportsCurrent_button");
                Assert.Contains("<ERROR No='2'/>: Другое состояние ФН", Ui.Log(form));
                Start(form, true, sale: true);
                Ui.Press(form, "StatusFN1_button");
                // Only rows 0, 2, 3, 4 and 6 of the FN grid are compared; the rows in between are
                // left unchecked.
                Assert.Equal(new[] { "9999078902012345", "1", "0x03.Работа с формир.ФД", "4", "3" },
                    new[] { 0, 2, 3, 4, 6 }.Select(r => Cell(form.StatusFN11_data, r)));
                Ui.Press(form, "StatusFN2_button");
                // Sums are shown in roubles with two decimals, so the 15000 kopeck sale reads
                // 150.00, split into 100.00 cash and 50.00 by card.
                Assert.Equal(new[] { "1", "150.00", "100.00", "50.00", "0.00" }, Enumerable.Range(0, 5).Select(r => Cell(form.StatusFN21_data, r)));
                Assert.Equal("150.00", Ui.Text(form, "StatusFN23_text"));
                Ui.Press(form, "StatusOFD_button");
                // Three documents are unsent to the OFD: the registration, the shift opening and
                // the receipt. The same count appears in the OFD page's pending box.
                Assert.Equal("3", Cell(form.StatusOFD1_data, 0));
                Assert.Equal("1", Cell(form.StatusOFD1_data, 1));
                // The cell holds a date and time to the minute; only its format is checked.
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d$", Cell(form.StatusOFD1_data, 2));
                Assert.Equal("3", Ui.Text(form, "textBox_PendingMSG"));
                Ui.Press(form, "StatusMark_button");
                Assert.Equal("1.Нет КМ на проверке", Cell(form.StatusMark1_data, 0));
                Assert.Equal("0.Не передаются", Cell(form.StatusMark2_data, 0));
                Assert.Equal("999", Cell(form.StatusMark3_data, 2));
                Ui.Press(form, "BottomPrinter_button");
                Assert.EndsWith("<OK OPE='0' PAPER='1'/>\n", Ui.Log(form));
            });
        }

        [Fact]
        public void Setup_DeviceAndExchangeSettings_AndFactoryReset()
        {
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                Start(form, false);
                Ui.Press(form, "SetupDeviceGet_button");
                // The combo boxes are taken by their position in SetupDev.Controls. Checks uses
                // the same indices, so Checks[2] belongs to the model box.
                var com = (ComboBox)form.SetupDev.Controls[0];
                var model = (ComboBox)form.SetupDev.Controls[2];
                Assert.Equal("115200 Без принтера", com.Text + " " + model.Text);
                // a changed value ticks its row; only ticked rows are sent
                model.SelectedIndex = 1;
                com.Text = "57600";
                form.SetupDev.Checks[0].Checked = true;
                Assert.True(form.SetupDev.Checks[2].Checked);
                Assert.False(form.SetupDev.Checks[4].Checked);
                Ui.Press(form, "SetupDeviceSet_button");
                string log = Ui.Log(form);
                Assert.Contains("<SET COM='57600'/>", log);
                Assert.Contains("<SET PRINTER='1'/>", log);
                Assert.DoesNotContain("<OPTION ", log);
                // Reading again shows that both values were stored: 57600 and the printer model
                // with index 1.
                Ui.Press(form, "SetupDeviceGet_button");
                Assert.Equal("57600 Solrerex RP-809", com.Text + " " + model.Text);

                Ui.Press(form, "SetupLANGet_button");
                // Cell 0 of rows 0 and 1 hold the OFD address and port. The port starts as the
                // fixture's OfdPort, with the external client selected.
                Assert.Equal("127.0.0.1 " + register.OfdPort, Cell(form.SetupOFD_data, 0) + " " + Cell(form.SetupOFD_data, 1));
                Assert.True(Ui.Get<RadioButton>(form, "SetupOFDClientExternal_radio").Checked);
                var ofd = Ui.Get<CheckedListBox>(form, "SetupOFD_checkedList");
                // a port of 0 is refused and stops the rest
                form.SetupOFD_data.Rows[1].Cells[0].Value = "0";
                ofd.SetItemChecked(1, true);
                Ui.Press(form, "SetupLANSet_button");
                Assert.Contains("<ERROR No='9'/>", Ui.Log(form));
                form.SetupOFD_data.Rows[1].Cells[0].Value = "7001";
                Ui.Get<RadioButton>(form, "SetupOFDClientInternal_radio").Checked = true;
                Ui.Press(form, "SetupLANSet_button");
                // With port 7001 and the internal client, the OFD command carries CLIENT='0'.
                // Reading back shows the register kept both.
                Assert.Contains("<SET OFD='127.0.0.1' PORT='7001' CLIENT='0'/>", Ui.Log(form));
                Ui.Press(form, "SetupLANGet_button");
                Assert.Equal("7001", Cell(form.SetupOFD_data, 1));
                Assert.True(Ui.Get<RadioButton>(form, "SetupOFDClientInternal_radio").Checked);

                // The factory reset asks for confirmation, which is answered OK. Afterwards the
                // OFD port and the device settings must be back at their starting values.
                Ui.Press(form, "TestResetFactory_button");
                Assert.Contains(dialogs, d => d.StartsWith("Безвозвратная потеря данных ККТ"));
                Ui.Press(form, "SetupLANGet_button");
                Assert.Equal(register.OfdPort.ToString(), Cell(form.SetupOFD_data, 1));
                Ui.Press(form, "SetupDeviceGet_button");
                Assert.Equal("115200 Без принтера", com.Text + " " + model.Text);
            });
        }

        /// <summary>
        /// A 1-bit BMP: headers, two palette colours and rows of stripes.
        /// </summary>
        static byte[] Bmp(int w, int h, uint color0, uint color1)
        {
            // Each row is padded to whole 32-bit words. For w=40 that gives stride (40+31)/32*4 =
            // 8 bytes, and for h=16 a total size of 62 + 8*16 = 190.
            int stride = (w + 31) / 32 * 4, size = 62 + stride * h;
            var b = new byte[size];
            b[0] = (byte)'B'; b[1] = (byte)'M';
            // Fills the little-endian header fields at fixed offsets: file size, pixel data offset
            // 62, info header size 40, width, height, image size and 2 palette colours.
            int[] at = { 2, 10, 14, 18, 22, 34, 46 }, value = { size, 62, 40, w, h, stride * h, 2 };
            for (int i = 0; i < at.Length; i++) BitConverter.GetBytes(value[i]).CopyTo(b, at[i]);
            // Bytes 26 and 28 set one plane and one bit per pixel.
            b[26] = b[28] = 1;
            BitConverter.GetBytes(color0).CopyTo(b, 54);
            BitConverter.GetBytes(color1).CopyTo(b, 58);
            // Every third pixel byte is 0xF0 and the rest stay zero, which gives the striped
            // pattern.
            for (int i = 62; i < size; i += 3) b[i] = 0xF0;
            return b;
        }

        [Fact]
        public void Headers_WithFormat_AndLogo()
        {
            string bmp = Path.GetTempFileName() + ".bmp";
            File.WriteAllBytes(bmp, Bmp(40, 16, 0, 0xFFFFFF));
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                Start(form, false);
                // HeaderData holds one grid per header. Header2_radio selects index 1, which is
                // what current_Header must then hold.
                var grids = Ui.Get<DataGridViewEx[]>(form, "HeaderData");
                Ui.Get<RadioButton>(form, "Header2_radio").Checked = true;
                DataGridView g = grids[1];
                Assert.Equal(1, Ui.Get<int>(form, "current_Header"));
                // an empty first line sends nothing
                Ui.Press(form, "HeaderSet_button");
                Assert.DoesNotContain("<SET HEADER", Ui.Log(form));
                // Cells 0 to 5 of a row hold the format digits and cell 6 holds the text. Making a
                // row current lets the format controls set before the next row change apply to it.
                g.Rows[0].Cells[6].Value = "ООО Рога & Копыта";
                g.CurrentCell = g.Rows[0].Cells[6];
                Ui.Get<CheckBox>(form, "checkBox_HeaderInverse").Checked = true;
                Ui.Get<NumericUpDown>(form, "numericUpDown_CharWidth").Value = 2;
                Ui.Get<ComboBox>(form, "comboBox_HeaderAlign").SelectedIndex = 1;
                g.Rows[1].Cells[6].Value = "ИНН 7701234567";
                g.CurrentCell = g.Rows[1].Cells[6];
                Ui.Get<ComboBox>(form, "comboBox_HeaderFont").SelectedIndex = 2;
                Ui.Get<ComboBox>(form, "comboBox_HeaderUnderline").SelectedIndex = 1;
                Ui.Press(form, "HeaderSet_button");
                // The ampersand is escaped as &amp; in the XML sent. Each line's FORM is the six
                // format digits chosen for it.
                Assert.Contains("<SET HEADER='2'><L0 FORM='120001'>ООО Рога &amp; Копыта</L0><L1 FORM='000210'>ИНН 7701234567</L1></SET>", Ui.Log(form));
                g.Rows[0].Cells[6].Value = g.Rows[1].Cells[6].Value = "";
                Ui.Press(form, "HeaderGet_button");
                // After Get, each row is all seven cells joined. The unused third row reads back
                // as six zero digits and no text.
                Assert.Equal("120001ООО Рога & Копыта|000210ИНН 7701234567|000000",
                    string.Join("|", Enumerable.Range(0, 3).Select(r => string.Concat(Enumerable.Range(0, 7).Select(c => Cell(g, r, c))))));
                Ui.Get<RadioButton>(form, "Header1_radio").Checked = true;
                Ui.Press(form, "HeaderGet_button");
                // Header 1 was never written, so its first line reads back empty.
                Assert.Equal("", Cell(grids[0], 0, 6));
                Ui.Get<RadioButton>(form, "Header2_radio").Checked = true;
                Ui.Press(form, "HeaderDelete_button");
                Ui.Press(form, "HeaderGet_button");
                Assert.Equal("", Cell(g, 0, 6));

                // the file dialog's choice, as the show button takes it
                var logo = new Bitmap(bmp);
                // The file must load as a 1-bit indexed bitmap before it is placed in the picture
                // box.
                Assert.Equal(System.Drawing.Imaging.PixelFormat.Format1bppIndexed, logo.PixelFormat);
                Ui.Get<PictureBox>(form, "HeaderLogo_box").Image = logo;
                Ui.Get<Button>(form, "HeaderLogoSet_button").Enabled = true;
                Ui.Press(form, "HeaderLogoSet_button");
                // For the 40 × 16 bitmap, the register's answer reports WIDTH 16 and HEIGHT 40 in
                // area 100. SIZE and CRC32 are only checked for their format.
                Assert.Matches("<OK AREA='100' WIDTH='16' HEIGHT='40' SIZE='\\d+' CRC32='[0-9A-F]{8}'/>", Ui.Log(form));
                Ui.Press(form, "HeaderLogoErase_button");
                // Erasing leaves the same area with SIZE 0.
                Assert.EndsWith("<OK AREA='100' SIZE='0'/>\n", Ui.Log(form));
            });
            File.Delete(bmp);
        }

        [Fact]
        public void Power_GetSet_AndResetWaitsForRegister()
        {
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                Start(form, false);
                var flag = Ui.Get<CheckBox>(form, "BottomPowerFlag_check");
                // The flag is set and then read back, then cleared again before the restart, so
                // the last read shows the register kept the cleared value.
                Ui.Press(form, "BottomPowerFlagGet_button");
                Assert.False(flag.Checked);
                flag.Checked = true;
                Ui.Press(form, "BottomPowerFlagSet_button");
                flag.Checked = false;
                Ui.Press(form, "BottomPowerFlagGet_button");
                Assert.True(flag.Checked);
                flag.Checked = false;
                Ui.Press(form, "BottomPowerFlagSet_button");
                // The restart must take at least 3 seconds, send DEVICE JOB='0', and leave the LAN
                // connection selected.
                DateTime start = DateTime.Now;
                Ui.Press(form, "BottomRestart_button");
                Assert.True((DateTime.Now - start).TotalSeconds >= 3);
                Assert.Contains("<DEVICE JOB='0'/>", Ui.Log(form));
                Assert.True(Ui.Get<RadioButton>(form, "MainConnectionLan_radio").Checked);
                Ui.Press(form, "BottomPowerFlagGet_button");
                Assert.False(flag.Checked);
            });
        }
    }
}

/*
 * Runs the OFD, OISM notice, key update, electronic document, non-fiscal text, test page and
 * firmware jobs of MainForm through its controls. Each test uses its own RegisterStandIn, disposed
 * when the test ends, and a form opened by Ui.WithLanForm. Register state is built first with
 * Ui.Send (registration, shift, receipts, receipts with marking codes). Buttons are then pressed,
 * and pending counts, the log, the collected dialog texts and written files are checked. Loops are
 * stopped from TextChanged handlers on the pending counters, so each stops at a known count.
 * ExchangeRuleTests checks the CRC32 helper without a form.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ZendeDor.Tests
{
    /// <summary>
    /// The jobs of the OFD, electronic document, non-fiscal and test pages, run from MainForm's
    /// controls against a register stand-in of their own.
    /// </summary>
    [Collection("ui")]
    public class ExchangeJobsTests
    {
        /// <summary>
        /// GenerateRegNumber builds the number from "1", the INN and the serial. The same value is
        /// sent in REG and later expected in the notice file header.
        /// </summary>
        static readonly string RegNumber = MainForm.GenerateRegNumber("1", "7701234567", "001021000012345");
        static readonly string Registration = $"<REG BASE='0' T1062='0' MODE='0' ExtMODE='16'><T1037>{RegNumber}</T1037>"
            + "<T1018>7701234567</T1018><T1048>ООО Ромашка</T1048></REG>";
        /// <summary>
        /// Commands are joined with '|' so tests can concatenate scripts and Split them into single
        /// commands. The item is 2 × 5000, which appears later as T1020 10000.
        /// </summary>
        const string Receipt = "<DO CHECK='OPEN' TYPE='1' TAX='0'/>|<DO CHECK='BEGIN'/>|<ADD ITEM='2' Price='5000'><Name>Хлеб</Name></ADD>|<DO CHECK='END'/>|<DO CHECK='CLOSE'/>";

        /// <summary>
        /// Answers every dialog OK, whatever its text.
        /// </summary>
        static DialogResult Ok(MainForm form, string text) => DialogResult.OK;

        /// <summary>
        /// A receipt with a checked marking code: the register makes an OISM notice of it.
        /// </summary>
        static string[] MarkedReceipt(int n, int padding = 0)
        {
            // Adding n keeps each marking code distinct, and padding lengthens it. The code is
            // sent as hex inside KM.
            string km = MainForm.HexString("0104600000000000215code" + n + new string('0', padding));
            // The code is requested and saved before the receipt opens, then set inside the
            // receipt just before the item it belongs to.
            return new[] { $"<DO MARK='REQ'><KM>{km}</KM></DO>", "<DO MARK='SAVE'/>", "<DO CHECK='OPEN' TYPE='1' TAX='0'/>", "<DO CHECK='BEGIN'/>",
                $"<DO MARK='SET'><KM>{km}</KM></DO>", "<ADD ITEM='1' Price='10000'><Name>Обувь</Name></ADD>", "<DO CHECK='END'/>", "<DO CHECK='CLOSE'/>" };
        }

        [Fact]
        public void OfdPage_CountsSendsOneSendsAllAndStops()
        {
            using var register = new RegisterStandIn();
            Ui.WithLanForm(register, Ok, (form, dialogs) =>
            {
                // registration, shift, two receipts, shift closed: five documents for the OFD
                Ui.Send(form, (Registration + "|<DO SHIFT='OPEN'/>|" + Receipt + "|" + Receipt + "|<DO SHIFT='CLOSE'/>").Split('|'));
                // The registration, the shift opening, two receipts and the shift closing add up
                // to 5 pending documents. Sending one leaves 4 and logs the OFD answer.
                Ui.Press(form, "button_OFD_Pending");
                Assert.Equal("5", Ui.Text(form, "textBox_PendingMSG"));
                Ui.Press(form, "button_OFD_MSG");
                Assert.Equal("4", Ui.Text(form, "textBox_PendingMSG"));
                Assert.Contains("Получен ответ от ОФД", Ui.Log(form));

                // stop pressed while all are sent, after the next one: the loop ends there
                var pending = Ui.Get<TextBox>(form, "textBox_PendingMSG");
                // The handler clicks stop when the counter changes after the next document is
                // sent. Sending all therefore ends at 3 with no dialog.
                EventHandler stop = (s, e) => Ui.Get<Button>(form, "button_StopSendAllToOFD").PerformClick();
                pending.TextChanged += stop;
                Ui.Press(form, "button_SendAllToOFD");
                pending.TextChanged -= stop;
                Assert.Equal("3", Ui.Text(form, "textBox_PendingMSG"));
                Assert.Empty(dialogs);

                // Without the handler the loop sends the remaining 3. It ends with the single
                // dialog saying no unsent documents are left.
                Ui.Press(form, "button_SendAllToOFD");
                Assert.Equal("0", Ui.Text(form, "textBox_PendingMSG"));
                                Assert.Equal(new[] { "Непереданных документов нет" }, dialogs);
                Ui.Press(form, "button_OFD_Pending");
                Assert.Equal("0", Ui.Text(form, "textBox_PendingMSG"));
            });
        }
        [Fact]
        public void OismPage_SendsNoticesOnlineAndSavesThemToFileOffline()
        {
            using var register = new RegisterStandIn();
            // Adding the register's LAN port to the file name keeps files from different registers
            // apart.
            string file = Path.Combine(Path.GetTempPath(), "notices-" + register.LanPort + ".crpt");
            // the file chosen is there already and longer than the report
            File.WriteAllBytes(file, new byte[200000]);
            // Only the save dialog's title is answered with the chosen file; every other dialog
            // gets OK.
            Ui.WithLanForm(register, (form, text) => text == "Сохранить уведомления в файл" ? Ui.ChooseFile(file) : DialogResult.OK, (form, dialogs) =>
            {
                Ui.Send(form, Registration, "<DO SHIFT='OPEN'/>");
                // Four receipts with marking codes give four pending notices. One is sent, then
                // stopping after the next leaves 2, and a second send-all empties the list.
                for (int i = 0; i < 4; i++)
                    Ui.Send(form, MarkedReceipt(i));
                Ui.Press(form, "button_OISM_Pending");
                Assert.Equal("4", Ui.Text(form, "textBox_PendingNotice"));
                Ui.Press(form, "button_SendNoticeOne");
                Assert.Equal("3", Ui.Text(form, "textBox_PendingNotice"));
                var pending = Ui.Get<TextBox>(form, "textBox_PendingNotice");
                EventHandler stop = (s, e) => Ui.Get<Button>(form, "button_SendNoticeStop").PerformClick();
                pending.TextChanged += stop;
                Ui.Press(form, "button_SendNoticeAll");
                pending.TextChanged -= stop;
                Assert.Equal("2", pending.Text);
                Ui.Press(form, "button_SendNoticeAll");
                Assert.Equal("0", pending.Text);
                Assert.Empty(dialogs);
                // a count typed by hand while the register has none: the register refuses
                pending.Text = "1";
                Ui.Press(form, "button_SendNoticeOne");
                Assert.StartsWith("Ошибка передачи уведомления в ОИСМ", dialogs.Single());

                // offline: one read and confirmed, the rest saved to a file with its header and CRC;
                // the first record saved is so long that the second starts past 65535 (no log:
                // Mono's log box is slow with long lines)
                Ui.Get<CheckBox>(form, "BottomLog_check").Checked = false;
                // replacing the file is taken as confirmed (a question inside the dialog is not answered here)
                Ui.Get<SaveFileDialog>(form, "saveFileDialog_Notice").OverwritePrompt = false;
                // Receipt 5 gets 32600 padding digits, which makes its notice the long first
                // record saved to the file. Receipt 4's notice is the one read and confirmed
                // instead.
                for (int i = 4; i < 7; i++)
                    Ui.Send(form, MarkedReceipt(i, i == 5 ? 32600 : 0));
                // In offline mode the 3 pending notices go down to 2 after one, then to 0. A final
                // dialog confirms they were saved and confirmed.
                Ui.Get<CheckBox>(form, "checkBox_NoticeAutonom").Checked = true;
                Ui.Press(form, "button_OISM_Pending");
                Ui.Press(form, "button_SendNoticeOne");
                Assert.Equal("2", pending.Text);
                Ui.Press(form, "button_SendNoticeAll");
                Assert.Equal("0", pending.Text);
                Assert.Equal("Уведомления сохранены в файл и подтверждены", dialogs.Last());
            });
            byte[] data = File.ReadAllBytes(file);
            File.Delete(file);
            // The header text is read as code page 866. The registration number is at offset 322,
            // the FN number at 342 and twelve ASCII digits at 359.
            Encoding cp866 = Encoding.GetEncoding(866);
            Assert.StartsWith("Отчет о реализации маркированного товара", cp866.GetString(data, 0, 66));
            Assert.Equal(RegNumber, cp866.GetString(data, 322, 16));
            Assert.Equal("9999078902012345", cp866.GetString(data, 342, 16));
            Assert.Equal("000600070002", Encoding.ASCII.GetString(data, 359, 12));
            // The CRC32 at offset 371 is computed over the whole file with its own four bytes, 371
            // to 374, left out.
            Assert.Equal(CRC32.GetCRC32(data, data.Length, 371, 374), BitConverter.ToUInt32(data, 371));
            // two records: 201, the length, the notice
            int second = 375 + 4 + BitConverter.ToUInt16(data, 377);
            Assert.True(second > 65535);
            Assert.Equal(201, BitConverter.ToUInt16(data, 375));
            Assert.Equal(201, BitConverter.ToUInt16(data, second));
            // The file must end right after the second record, so the 200000 bytes written before
            // were replaced, not kept.
            Assert.Equal(data.Length, second + 4 + BitConverter.ToUInt16(data, second + 2));
        }
        [Fact]
        public void KeyUpdate_GoesThroughOkpServerWhenTheRegisterGivesARequest()
        {
            using var register = new RegisterStandIn();
            Ui.WithLanForm(register, Ok, (form, dialogs) =>
            {
                // not registered yet: the register refuses the request, nothing is sent
                Ui.Press(form, "button_KeyUpdate");
                Assert.DoesNotContain("Передача запроса", Ui.Log(form));
                Ui.Send(form, Registration);
                Ui.Press(form, "button_KeyUpdate");
                Ui.Press(form, "button_KeyUpdate");
                // Two presses after registration finish two updates. Dialogs are reduced to the
                // phrase each contains, so the check covers their order and count, not their full
                // text.
                Assert.Equal(2, Regex.Matches(Ui.Log(form), "Обновление ключей завершено").Count);
                Assert.Equal(new[] { "более 60 дней", "более 60 дней", "Нет необходимости" },
                    dialogs.Select(d => d.Contains("более 60 дней") ? "более 60 дней" : d.Contains("Нет необходимости") ? "Нет необходимости" : d));
            });
        }

        [Fact]
        public void ElectronicPage_ReadsDocumentsAsXmlTypesAndPrintsThem()
        {
            using var register = new RegisterStandIn();
            string saved = Path.Combine(selteVan.SolrerexPosCfg.GetSolrerexDataDir(), "XML_Doc-1.xml");
            // The output file is deleted first so a file left by an earlier run cannot satisfy the
            // check.
            File.Delete(saved);
            Ui.WithLanForm(register, Ok, (form, dialogs) =>
            {
                Ui.Send(form, (Registration + "|<DO SHIFT='OPEN'/>|" + Receipt).Split('|'));
                var number = Ui.Get<NumericUpDown>(form, "XMLDoc_numeric");
                // The last document is the receipt, number 3 (registration 1, shift 2), so the
                // type button sets the number to 3.
                Ui.Press(form, "button_GetTypeDoc");
                Assert.Equal(3, number.Value);
                Assert.Equal("Кассовый чек", Ui.Text(form, "textBox_TypeFD"));

                number.Value = 1;
                Ui.Get<CheckBox>(form, "checkBox_XML_SaveToFile").Checked = true;
                // Document 1 is shown in the response form with its type heading and also saved as
                // XML_Doc-1.xml.
                Ui.Press(form, "button_ReadXML");
                string shown = Ui.Get<RichTextBox>(form.Response_Form, "richTextBox_Response").Text;
                Assert.Contains("<-- Отчет о регистрации -->", shown);
                Assert.Contains($"<T1037>{RegNumber}</T1037>", shown);
                Assert.Contains("<T1048>ООО Ромашка</T1048>", File.ReadAllText(saved));
                number.Value = 3;
                Ui.Get<CheckBox>(form, "checkBox_XML_SaveToFile").Checked = false;
                // The archive read of document 3 must show T1020 10000, the 2 × 5000 receipt
                // total.
                Ui.Press(form, "button_ReadXML_Arc");
                shown = Ui.Get<RichTextBox>(form.Response_Form, "richTextBox_Response").Text;
                Assert.Contains("<-- Кассовый чек -->", shown);
                Assert.Contains("<T1020>10000</T1020>", shown);

                // printed from the FN and as a copy from the archive
                Ui.Get<CheckBox>(form, "BottomPrintOn_check").Checked = true;
                Ui.Press(form, "button_PrintDoc");
                Ui.Press(form, "button_PrintDoc_Arc");
                // Both prints, from the FN and from the archive, must be answered with 10 to 19
                // lines.
                Assert.Equal(2, Regex.Matches(Ui.Log(form), "<PRINT/>\n.*<OK LINES='1[0-9]'/>").Count);
                // a number the FN does not have: the register answers no data, nothing is shown
                number.Value = 9;
                Ui.Press(form, "button_ReadXML");
                // Document 9 does not exist, so the request is answered with error 8. Every dialog
                // collected is the XML page's own title, so no error dialog is shown.
                Assert.Matches("<GET DOC='X:9'/>\n +\\d+ !! <ERROR No='8'/>", Ui.Log(form));
                Assert.All(dialogs, d => Assert.Equal("XML: состав тегов документа из ФН", d));

                // all checks from document 1: only the check (3) is read and saved
                string check = Path.Combine(selteVan.SolrerexPosCfg.GetSolrerexDataDir(), "XML_Doc-3.xml");
                Ui.Get<CheckBox>(form, "checkBox_SaveElCheck").Checked = true;
                // Reading checks from document 1 skips the registration and shift opening. Only
                // receipt 3 is logged and saved, and the final dialog counts 1.
                Ui.Press(form, "button_ReadAllCheck");
                Assert.Contains("ФД 3: Кассовый чек", Ui.Log(form));
                Assert.DoesNotContain("ФД 1:", Ui.Log(form));
                Assert.Contains("<T1020>10000</T1020>", File.ReadAllText(check));
                Assert.Equal("Прочитано чеков: 1", dialogs.Last());
                File.Delete(check);
            });
            File.Delete(saved);
        }

        [Fact]
        public void NonFiscalPage_PrintsTextWithCodesPictureLineAndHeader()
        {
            using var register = new RegisterStandIn();
            Ui.WithLanForm(register, Ok, (form, dialogs) =>
            {
                Ui.Send(form, "<SET HEADER='1'><L0 FORM='000001'>ООО Ромашка</L0><L1 FORM='000001'>ИНН 7701234567</L1></SET>");
                var grid = Ui.Get<DataGridView>(form, "TextData");
                // The six format cells joined give the FORM sent with the line, "022001".
                string[] format = { "0", "2", "2", "0", "0", "1" };
                for (int i = 0; i < 6; i++)
                    grid.Rows[0].Cells[i].Value = format[i];
                // Every text cell is cleared first, so only the two lines set below are printed.
                foreach (DataGridViewRow row in grid.Rows)
                    row.Cells[6].Value = null;
                grid.Rows[0].Cells[6].Value = "АКЦИЯ";
                grid.Rows[1].Cells[6].Value = "Скидка 10% на второй товар";
                Ui.Get<ComboBox>(form, "TextQRposition").SelectedIndex = 2;
                Ui.Get<TextBox>(form, "TextQR_code").Text = "t=20260101T1200;s=100.00";
                Ui.Get<ComboBox>(form, "TextBCtype").SelectedIndex = 3;
                Ui.Get<TextBox>(form, "textBox_txt_Barcode").Text = "4601234567893";
                Ui.Get<ComboBox>(form, "TextPicPosition").SelectedIndex = 1;
                Ui.Get<ComboBox>(form, "TextLineType").SelectedIndex = 2;
                Ui.Get<CheckBox>(form, "BottomPrintOn_check").Checked = true;
                // The document is printed once without the header and once with it. Header 1 was
                // set to two lines at the start.
                Ui.Press(form, "button_CreateTXTDoc");
                Ui.Get<CheckBox>(form, "checkBox_IncludeHeader").Checked = true;
                Ui.Press(form, "button_CreateTXTDoc");
                string log = Ui.Log(form);
                Assert.Contains("<ADD FORM='022001'><TEXT>АКЦИЯ</TEXT></ADD>", log);
                Assert.Contains("<ADD BAR='9' ALIGN='1' X='", log);
                Assert.Contains("<ADD BAR='2' ALIGN='1'", log);
                Assert.Contains("<ADD PIC='", log);
                Assert.Contains("<ADD LINE='1'/>", log);
                Assert.Contains("<DO CHECK='TXT' HEADER='1'/>", log);
                // six lines, then the two header lines before them
                Assert.Equal(new[] { "6", "6", "8", "8" }, Printed(log));

                // a line too long for the printer: the document is closed with what was added
                grid.Rows[1].Cells[6].Value = new string('Ж', 300);
                Ui.Press(form, "button_CreateTXTDoc");
                Assert.Contains("<ERROR No='9'/>", Ui.Log(form));
                Assert.Equal("3", Printed(Ui.Log(form)).Last());
                Assert.Empty(dialogs);
            });
        }

        /// <summary>
        /// Lines of the text documents closed and printed, as the register answered.
        /// </summary>
        static string[] Printed(string log) =>
            Regex.Matches(log, "<(DO CHECK='CLOSE'|PRINT)/>\n +\\d+ >> <OK LINES='(\\d+)'/>").Cast<Match>().Select(m => m.Groups[2].Value).ToArray();

        [Fact]
        public void TestPage_SelfTestScriptManualCommandAndDeviceJobs()
        {
            using var register = new RegisterStandIn();
            string script = Path.Combine(Path.GetTempPath(), "script-" + register.LanPort + ".txt");
            // The script has a blank line and ends with an unclosed command. The FEED in the
            // middle must still be sent and answered before the parse error dialog.
            File.WriteAllLines(script, new[] { "<GET VER='?'/>", "", "<FEED N='2'/>", "<GET DATE='?' TIME='?'/>", "<GET VER='?'" });
            Ui.WithLanForm(register, (form, text) => text == "Выберите файл скрипта" ? Ui.ChooseFile(script) : DialogResult.OK, (form, dialogs) =>
            {
                Ui.Send(form, "<GET VER='X'/>");
                // RunTest is run first with the CRC the form itself reads and then with
                // "00000000". The log must show OK for the first and a failure for the second,
                // while RunTest returns true both times.
                Ui.Get<TextBox>(form, "TestFirmwareCRC_text").Text = (string)Ui.Call(form, "GetValue", "CRC32");
                Assert.True((bool)Ui.Call(form, "RunTest"));
                Ui.Get<TextBox>(form, "TestFirmwareCRC_text").Text = "00000000";
                Assert.True((bool)Ui.Call(form, "RunTest"));
                string log = Ui.Log(form);
                Assert.Contains("FN: 9999078902012345 / FFD 4  -----> OK!", log);
                Assert.Contains("ВЕРСИЯ ПРОШИВКИ: 1.2.20 ------> OK!", log);
                Assert.Matches("CRC: [0-9A-F]{8} -----> OK!(.|\n)*CRC: [0-9A-F]{8} -----> СБОЙ!", log);

                Ui.Press(form, "TestScript_button");
                Assert.Contains("<FEED N='2'/>\n", Ui.Log(form));
                Assert.Contains("<OK N='2'/>", Ui.Log(form));
                Assert.StartsWith("Ошибка разбора команды", dialogs.Last());

                var command = Ui.Get<ComboBox>(form, "TestCommand_comboBox");
                command.Text = "<DEVICE JOB='3'/>";
                // Pressing Enter in the command box sends its text. DEVICE JOB='3' is answered
                // with the printer state.
                Ui.Call(command, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.EndsWith("<OK OPE='0' PAPER='1'/>", Ui.Log(form).TrimEnd());

                foreach (string button in new[] { "TestPaperCut_button", "TestDrawerOpen_button", "TestDrawerGet_button",
                    "TestResetPrinter_button", "TestReset_button", "TestResetSPI_button" })
                    Ui.Press(form, button);
                log = Ui.Log(form);
                // Each button must log its command followed by a newline. The drawer state answer
                // and the new serial confirm that the register carried them out.
                foreach (string sent in new[] { "<FEED N='24'/>", "<CUT/>", "<DEVICE JOB='4'/>", "<DEVICE JOB='5'/>", "<DEVICE JOB='2'/>",
                    "<DEVICE JOB='1'/>", "<SET CASHIER='TST_0000000000'/>", "<SET SERIAL='7777777'/>" })
                    Assert.Contains(sent + "\n", log);
                Assert.Contains("<OK DRAWER='2'/>", log);
                Assert.Contains("<OK SERIAL='7777777'/>", log);
                // Exactly two dialogs are collected over the whole test.
                Assert.Equal(2, dialogs.Count);
            });
            File.Delete(script);
        }

        [Fact]
        public void Firmware_LoadedCheckedInstalledWithSettingsKeptAndUploaded()
        {
            using var register = new RegisterStandIn();
            string file = Path.Combine(Path.GetTempPath(), "fw-" + register.LanPort + ".bin");
            string wrong = Path.Combine(Path.GetTempPath(), "fw-" + register.LanPort + "-short.bin");
            // an image with its trailer: version 1.4.3 (the built-in image goes along), mark 123
            byte[] image = new byte[262144];
            // A fixed seed makes the random image the same on every run. The 12-byte trailer
            // occupies the last bytes of the image.
            new Random(7).NextBytes(image);
            Encoding.ASCII.GetBytes("1.4.003\0" + "123\0").CopyTo(image, image.Length - 12);
            File.WriteAllBytes(file, image);
            // The 1000-byte copy is refused for its size before anything is loaded.
            File.WriteAllBytes(wrong, image.Take(1000).ToArray());
            Ui.WithLanForm(register, (form, text) => text.EndsWith("Обновить прошивку сейчас?") ? DialogResult.Cancel : DialogResult.OK, (form, dialogs) =>
            {
                Ui.Press(form, "MainDateTimeVersion_button");
                var name = Ui.Get<TextBox>(form, "TestFirmwareFile_text");
                Ui.Get<CheckBox>(form, "TestFirmwareCRC_check").Checked = true;
                name.Text = wrong.Replace('/', '\\');
                Ui.Press(form, "TestFirmwareDownload_button");
                Assert.Contains("Некорректный размер (1000 байт) файла прошивки!", Ui.Log(form));

                name.Text = file.Replace('/', '\\');
                Ui.Press(form, "TestFirmwareDownload_button");
                // The CRC expected in the text box is taken over the image with its second-to-last
                // byte set to '1'. A single confirmation dialog says the image is ready.
                image[image.Length - 2] = (byte)'1';
                string crc = CRC32.GetCRC32(image, image.Length).ToString("X8");
                Assert.Equal(crc, Ui.Text(form, "TestFirmwareCRC_text"));
                Assert.Contains("готова к установке", dialogs.Single());
                // a status answer without LENGTH, from a register that has no image
                var bare = new TcpListener(IPAddress.Loopback, 0);
                bare.Start();
                bare.AcceptTcpClientAsync().ContinueWith(t =>
                {
                    using var client = t.Result;
                    client.GetStream().Read(new byte[4096], 0, 4096);
                    client.GetStream().Write(Encoding.ASCII.GetBytes("<OK FLASH='0x00'/>"), 0, 18);
                });
                // Pointing the form at the listener gives status 0 and size 0. Ui.Lan then points
                // it back at the register, which reports status 3 and the full 262144 bytes.
                Ui.Get<TextBox>(form, "MainConnectionLanPort_text").Text = ((IPEndPoint)bare.LocalEndpoint).Port.ToString();
                Ui.Press(form, "TestFirmwareStatus_button");
                bare.Stop();
                Assert.StartsWith("Статус = 0: Прошивка не загружена!\nРазмер = 0 байт", dialogs.Last());
                Ui.Lan(form, register);
                Ui.Press(form, "TestFirmwareStatus_button");
                Assert.StartsWith("Статус = 3: Прошивка готова к установке!\nРазмер = 262144 байт\nПризнак = DEADBEEF", dialogs.Last());

                // With the settings box ticked, installation reads the current settings first. It
                // must log success with the same CRC and a version answer of 1.4.3.
                Ui.Get<CheckBox>(form, "TestFirmwareSettings_check").Checked = true;
                Ui.Press(form, "TestFirmwareInstall_button");
                string log = Ui.Log(form);
                Assert.Contains("Считывание текущих настроек -> ОК", log);
                Assert.Contains("Готово!", log);
                Assert.Contains("Прошивка установлена успешно, CRC: " + crc, log);
                Assert.Contains("<OK VER='1.4.3'", log);

                // read back block by block without the log (512 answers of 1 KB each)
                Ui.Get<CheckBox>(form, "BottomLog_check").Checked = false;
                // The file name box carries the length to read back. The final dialog must report
                // that length with the CRC of the installed image.
                name.Text = "262144";
                Ui.Press(form, "TestFirmwareUpload_button");
                Assert.EndsWith("Length: 262144, CRC: " + crc, dialogs.Last());
            });
            File.Delete(file);
            File.Delete(wrong);
        }

        [Fact]
        public void Licence_ShowsWhatTheRegisterAnswers()
        {
            using var register = new RegisterStandIn();
            Ui.WithLanForm(register, Ok, (form, dialogs) =>
            {
                Ui.Press(form, "TestLicense_button");
                // GETLIC is answered with error 8 and its text. The licence label stays hidden and
                // no dialog is shown.
                Assert.Matches("<GETLIC/>\n +\\d+ !! <ERROR No='8'/>: Нет запрошенных данных$", Ui.Log(form).TrimEnd());
                Assert.False(Ui.Get<Label>(form, "TestLicense_label1").Visible);
                Assert.Empty(dialogs);
            });
        }
    }

    public class ExchangeRuleTests
    {
        [Fact]
        public void Crc32_OfImagesAndOfFilesWithoutTheirChecksumPlace()
        {
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            // 0xCBF43926 is the standard CRC-32 check value for "123456789".
            Assert.Equal(0xCBF43926u, CRC32.GetCRC32(check, check.Length));
            byte[] withPlace = Encoding.ASCII.GetBytes("1234\0\0\0\056789");
            // The four NUL bytes at indices 4 to 7 are skipped, both ends included, so the CRC
            // equals that of "123456789". The OISM file check uses the same rule for its checksum
            // place.
            Assert.Equal(0xCBF43926u, CRC32.GetCRC32(withPlace, withPlace.Length, 4, 7));
        }
    }
}

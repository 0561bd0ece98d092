/*
 * Sends commands to the device through Command_OK and shows the replies in the form's controls.
 * Most methods build a command code, a sub-command string and attribute or data text with Att and
 * Tag, then call Command_OK. On success they read attributes or child elements from x_answer's
 * root, so each read belongs right after the command whose reply it expects. Getters fill grids,
 * text boxes and checklists, while setters gather checked grid rows or control values into
 * attributes. Longer jobs, such as the block-by-block read in FW_Upload, start the shared Progress
 * bar and stop it when they finish.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Security;
using System.Windows.Forms;
using System.Xml.Linq;
using selteVan;
using static ZendeDor.CRC32;
namespace ZendeDor {
    public partial class MainForm : Form {
        /// <summary>
        /// Returns false only when the GET_INFO or GET_VER query fails. A failed printer status
        /// query, a bad serial or a CRC mismatch is only logged, and the test still returns true.
        /// </summary>
        private bool RunTest() {
            if (!Command_OK(Solrerex.CMD.GET_INFO, "F")) return false;
            Log_Invoke('.', $"FN: {GetValue("FN")} / FFD {GetValue("FFD")}  -----> OK!");
            if (Command_OK(Solrerex.CMD.DEVICE_JOB, "3")) Log_Invoke('.', $"СТАТУС ПРИНТЕРА: OK ------> OK!");
            else Log_Invoke('!', $"СБОЙ ПРИНТЕРА: ERROR={GetValue("OPE")}");
            if (!Command_OK(Solrerex.CMD.GET_VER, "X")) return false;
            Log_Invoke('.', $"ВЕРСИЯ ПРОШИВКИ: {GetValue("VER")} ------> OK!");
            // The Trim call already strips leading blanks as well. A serial passes only with at
            // least 9 characters that parse as a ulong, so "12345678" is reported as incorrect and
            // "123456789" is shown as set.
            string sSERIAL = GetValue("SERIAL").TrimStart().Trim();
            if (string.IsNullOrEmpty(sSERIAL)) Log_Invoke('!', $"СЕРИЙНЫЙ НОМЕР ПУСТОЙ !!!");
            else if (sSERIAL.Length < 9 || !ulong.TryParse(sSERIAL, out _)) Log_Invoke('!', $"СЕРИЙНЫЙ НОМЕР НЕКОРРЕКТНЫЙ: {sSERIAL}");
            else Log_Invoke('!', $"УСТАНОВЛЕН СЕРИЙНЫЙ НОМЕР ККТ: {sSERIAL}");
            // The same variable is reused for the reply's CRC32 value. It is compared as an exact,
            // case-sensitive string with the expected text, so "1a2b3c4d" does not match
            // "1A2B3C4D".
            sSERIAL = GetValue("CRC32");
            if (sSERIAL.Equals(TestFirmwareCRC_text.Text)) Log_Invoke('.', $"CRC: {sSERIAL} -----> OK!");
            else Log_Invoke('!', $"CRC: {sSERIAL} -----> СБОЙ!");
            return true;
        }

        private void GetDocStatus() {
            try {
                // The status box is cleared first, so a failed query leaves it empty instead of
                // showing the previous document.
                MainDocumentStatus_text.Text = "";
                if (Command_OK(Solrerex.CMD.GET_DOC, "0", logger: true)) {
                    XAttribute fattr;
                    // Takes the root's first attribute whatever its name. For a reply with a first
                    // attribute N="15", STATE="1" and TYPE="2", the box reads "N=15: открыт (2)".
                    if ((fattr = x_answer.Root.FirstAttribute) == null) return;
                    MainDocumentStatus_text.Text = $"{fattr.Name?.ToString()}={fattr.Value}";
                    // A number outside the numeric control's Minimum to Maximum range makes the
                    // Value setter throw. The catch below logs that exception.
                    if (int.TryParse(fattr.Value, out int value)) MainDocument_numeric.Value = value;
                    XAttribute attr;
                    if ((attr = x_answer.Root.Attribute("STATE")) != null) {
                        // Only the values "1" and "0" add a state word. Any other value leaves the
                        // text as it is.
                        if (attr.Value == "1") MainDocumentStatus_text.Text += ": открыт";
                        else if (attr.Value == "0") MainDocumentStatus_text.Text += ": закрыт";
                    }
                    if ((attr = x_answer.Root.Attribute("TYPE")) != null) MainDocumentStatus_text.Text += $" ({attr.Value})";
                }
            }
            catch (Exception ex) { Log_Invoke('!', ex.Message); }
        }
        private void DocCancel() { Command_OK(Solrerex.CMD.DO_CHECK, "CANCEL", logger: true); }
        private void Status_FN() {
            if (!Command_OK(Solrerex.CMD.GET_INFO, "F", logger: true)) return;
            XAttribute attr;
            // Each attribute goes to a fixed row, 0 to 6. A missing attribute leaves that row's
            // earlier value in place.
            if ((attr = x_answer.Root.Attribute("FN")) != null) StatusFN11_data.Rows[0].Cells[0].Value = attr.Value;
            if ((attr = x_answer.Root.Attribute("VALID")) != null) StatusFN11_data.Rows[1].Cells[0].Value = attr.Value;
            if ((attr = x_answer.Root.Attribute("REG")) != null) StatusFN11_data.Rows[2].Cells[0].Value = attr.Value;
            if ((attr = x_answer.Root.Attribute("PHASE")) != null) {
                StatusFN11_data.Rows[3].Cells[0].Value = attr.Value;
                // Checks the first four phase_no entries and appends the message of the first
                // match only. A phase with no match is shown as the bare value.
                for (int i = 0; i < 4; i++) if (attr.Value == phase_no[i]) {
                    StatusFN11_data.Rows[3].Cells[0].Value += phase_message[i];
                    break;
                }
            }
            if ((attr = x_answer.Root.Attribute("FFD")) != null) StatusFN11_data.Rows[4].Cells[0].Value = attr.Value;
            if ((attr = x_answer.Root.Attribute("DATE")) != null) StatusFN11_data.Rows[5].Cells[0].Value = attr.Value;
            // DATE and TIME share row 5, and TIME is appended after a space. If DATE is missing,
            // TIME is appended to whatever row 5 already held.
            if ((attr = x_answer.Root.Attribute("TIME")) != null) StatusFN11_data.Rows[5].Cells[0].Value += " " + attr.Value;
            if ((attr = x_answer.Root.Attribute("LAST")) != null) StatusFN11_data.Rows[6].Cells[0].Value = attr.Value;
        }
        private void Totals_FN() {
            if (Command_OK(Solrerex.CMD.GET_INFO, "3", logger: true)) {
                // Both tables read from the INCOME element. Column 0 takes index 0 of each value
                // and column 1 takes index 1, row by row in the same tag order.
                XElement el = x_answer.Root.Element("INCOME");
                StatusFN21_data.Rows[0].Cells[0].Value = format_amount(el, "COUNT", 0, true);
                StatusFN21_data.Rows[1].Cells[0].Value = format_amount(el, "TOTAL", 0);
                StatusFN21_data.Rows[2].Cells[0].Value = format_amount(el, "T1136", 0);
                StatusFN21_data.Rows[3].Cells[0].Value = format_amount(el, "T1138", 0);
                StatusFN21_data.Rows[4].Cells[0].Value = format_amount(el, "T1218", 0);
                StatusFN21_data.Rows[5].Cells[0].Value = format_amount(el, "T1219", 0);
                StatusFN21_data.Rows[6].Cells[0].Value = format_amount(el, "T1220", 0);

                StatusFN21_data.Rows[0].Cells[1].Value = format_amount(el, "COUNT", 1, true);
                StatusFN21_data.Rows[1].Cells[1].Value = format_amount(el, "TOTAL", 1);
                StatusFN21_data.Rows[2].Cells[1].Value = format_amount(el, "T1136", 1);
                StatusFN21_data.Rows[3].Cells[1].Value = format_amount(el, "T1138", 1);
                StatusFN21_data.Rows[4].Cells[1].Value = format_amount(el, "T1218", 1);
                StatusFN21_data.Rows[5].Cells[1].Value = format_amount(el, "T1219", 1);
                StatusFN21_data.Rows[6].Cells[1].Value = format_amount(el, "T1220", 1);

                StatusFN22_data.Rows[0].Cells[0].Value = format_amount(el, "T1139", 0);
                StatusFN22_data.Rows[1].Cells[0].Value = format_amount(el, "T1140", 0);
                StatusFN22_data.Rows[2].Cells[0].Value = format_amount(el, "T1141", 0);
                StatusFN22_data.Rows[3].Cells[0].Value = format_amount(el, "T1142", 0);
                StatusFN22_data.Rows[4].Cells[0].Value = format_amount(el, "T1143", 0);
                StatusFN22_data.Rows[5].Cells[0].Value = format_amount(el, "T1183", 0);

                StatusFN22_data.Rows[0].Cells[1].Value = format_amount(el, "T1139", 1);
                StatusFN22_data.Rows[1].Cells[1].Value = format_amount(el, "T1140", 1);
                StatusFN22_data.Rows[2].Cells[1].Value = format_amount(el, "T1141", 1);
                StatusFN22_data.Rows[3].Cells[1].Value = format_amount(el, "T1142", 1);
                StatusFN22_data.Rows[4].Cells[1].Value = format_amount(el, "T1143", 1);
                StatusFN22_data.Rows[5].Cells[1].Value = format_amount(el, "T1183", 1);

                decimal gt = 0m;
                // GT is counted in hundredths: "12345" becomes 123.45 and is shown as "123.45". If
                // GT is missing, the box shows 0.00.
                if ((el = x_answer.Root.Element("GT")) != null) gt = Convert.ToDecimal(el.Value) / 100m;
                StatusFN23_text.Text = gt.ToString("F2", nfi);
            }
        }
        private int GetSavedMarkNum() {
            // Returns -1 when the query fails or KEEP is missing. A KEEP value that is not a
            // number makes int.Parse throw a FormatException to the caller.
            if (!Command_OK(Solrerex.CMD.GET_INFO, "M", logger: true)) return -1;
            XAttribute attr;
            if ((attr = x_answer.Root.Attribute("KEEP")) == null) return -1;
            return int.Parse(attr.Value);
        }
        private void Status_DM() {
            // Each grid is blanked before its own query, so a failed query leaves empty cells
            // instead of stale ones. The three queries M, N and K run one after another, whatever
            // the earlier ones returned.
            foreach (DataGridViewRow row in StatusMark1_data.Rows)
                row.Cells[0].Value = "";
            if (Command_OK(Solrerex.CMD.GET_INFO, "M", logger: true)) {
                FillStringGridRows(StatusMark1_data.Rows);
                AddMessage(StatusMark1_data.Rows[0].Cells[0], mark_message);
                AddMessage(StatusMark1_data.Rows[3].Cells[0], notice_message);
                AddMessage(StatusMark1_data.Rows[6].Cells[0], warning_message);
            }
            foreach (DataGridViewRow row in StatusMark2_data.Rows)
                row.Cells[0].Value = "";
            if (Command_OK(Solrerex.CMD.GET_INFO, "N", logger: true)) {
                FillStringGridRows(StatusMark2_data.Rows);
                AddMessage(StatusMark2_data.Rows[0].Cells[0], notice2_message);
                // Copies the value of row 1 into the text box. The earlier blanking loop set every
                // cell to "", so ToString has a value unless filling the grid put null there.
                textBox_PendingNotice.Text = StatusMark2_data.Rows[1].Cells[0].Value.ToString();
            }
            foreach (DataGridViewRow row in StatusMark3_data.Rows)
                row.Cells[0].Value = "";
            if (Command_OK(Solrerex.CMD.GET_INFO, "K", logger: true)) {
                FillStringGridRows(StatusMark3_data.Rows);
                AddMessage(StatusMark3_data.Rows[0].Cells[0], client_message);
                AddMessage(StatusMark3_data.Rows[1].Cells[0], update_message);
            }
        }
        /// <summary>
        /// One handler serves two buttons: TestDrawerOpen_button sends job "4" and any other sender
        /// sends job "5".
        /// </summary>
        private void Drawer_Open(object sender, EventArgs e) {
            if (sender.Equals(TestDrawerOpen_button)) Command_OK(Solrerex.CMD.DEVICE_JOB, "4", logger: true);
            else Command_OK(Solrerex.CMD.DEVICE_JOB, "5", logger: true);
        }

        private void ResetPrinter() { Command_OK(Solrerex.CMD.DEVICE_JOB, "2", logger: true); }
        private void RestartFN() { Command_OK(Solrerex.CMD.DEVICE_JOB, "1", logger: true); }
        private void EraseSPI() {
            // The serial is written only after the cashier command succeeds.
            if (Command_OK(Solrerex.CMD.SET_CASHIER, "TST_0000000000")) Command_OK(Solrerex.CMD.SET_SERIAL, "7777777", logger: true);
        }
        private bool Command_Flash(int mode, long len, long offset, string? crc32 = null, string? data = null, bool log = true) {
            // LENGTH and OFFSET are joined into one attribute argument, and CRC32 goes in a
            // separate argument. The optional crc32 and data may be null when not given.
            return Command_OK(Solrerex.CMD.FLASH_MODE, mode.ToString(), Att("LENGTH", len.ToString(), false) + Att("OFFSET", offset.ToString(), false), Att("CRC32", crc32, false), data, logger: log);
        }
        private void ResetFN() {
            // The progress span and the command delay are both 30000, so the bar runs over the
            // same span the command is allowed to take.
            Progress.Start(Progress_Bar.MODE.CMD, 30000, 500);
            Command_OK(Solrerex.CMD.MAKE_FISCAL, "RESET", delay: 30000, logger: true);
            Progress.Stop();
            // WaitForRestart runs even when the RESET command fails.
            WaitForRestart(60, 0);
        }
        private void FW_Upload() {
            // The device reports the size in SIZE. The upload goes ahead only when that value
            // parses as an int and equals the size text typed in the form character for character,
            // so " 1024" does not match "1024".
            if (!Command_OK(Solrerex.CMD.GET_VER, "?")) return;
            XAttribute attr = x_answer.Root.Attribute("SIZE");
            if (attr == null || !int.TryParse(attr.Value, out int filelen) || !attr.Value.Equals(TestFirmwareFile_text.Text)) {
                ErrorShow("Неверный размер прошивки: ", attr?.Value ?? ""); return;
            }
            Progress.Start(Progress_Bar.MODE.OPE, filelen, 512);
            byte[] file_data = new byte[filelen];
            try {
                int offset = 0;
                // Reads in blocks of at most 512 bytes. For filelen 1300 the blocks start at 0,
                // 512 and 1024 with lengths 512, 512 and 276. After the last block offset goes
                // past filelen and the loop ends.
                while (offset < filelen) {
                    int len = min(512, filelen - offset);
                    // The device address is the base 0x08080000 plus the file offset, sent as 8
                    // hex digits. Offset 512 becomes "08080200".
                    int solrerex_offset = 0x08080000 + offset;
                    if (!Command_OK(Solrerex.CMD.READ, "", Att("OFFSET", solrerex_offset.ToString("X8"), false), Att("LENGTH", len.ToString(), false))) throw new Exception($"Блок: {offset:X8}. Сбой команды чтения прошивки");
                    if ((attr = x_answer.Root.Attribute("LENGTH")) == null || string.IsNullOrEmpty(attr.Value) || !int.TryParse(attr.Value, out int solrerex_len) || solrerex_len <= 0)
                        throw new Exception($"Блок: {offset:X8}. Некорректная длина LENGTH = {attr?.Value}");
                    // The reply's LENGTH must equal the requested length, and its text must be a
                    // non-empty string of hex pairs before it is decoded.
                    if (solrerex_len != len) throw new Exception($"Блок: {offset:X8}. Неверная длина ответа: {solrerex_len} не соответствует запрошенному размеру {len}");
                    if (string.IsNullOrEmpty(x_answer.Root.Value)) throw new Exception($"Блок: {offset:X8}. Пустой ответ");
                    if (x_answer.Root.Value.Length % 2 != 0) throw new Exception($"Блок: {offset:X8}. Некорректная длина данных {x_answer.Root.Value.Length}");
                    try {
                        // If the decoded bytes are fewer than len, Array.Copy throws. That
                        // exception is rethrown as the hex conversion error for this block.
                        Array.Copy(Convert.FromHexString(x_answer.Root.Value), 0, file_data, offset, len);
                    }
                    catch { throw new Exception($"Блок: {offset:X8}. Ошибка преобразования hex данных {x_answer.Root.Value[..8]}..."); }
                    offset += 512;
                    Progress.Bar.PerformStep();
                }
                FileStream? file = null;
                try {
                    // Adding a backslash and then taking the directory name gives the data
                    // directory without a trailing separator: "C:\data" becomes "C:\data\" and
                    // then "C:\data". FileMode.Create overwrites any earlier Solrerex_FW.bin.
                    file = new(Path.GetDirectoryName(SolrerexPosCfg.GetSolrerexDataDir() + "\\") + @"\Solrerex_FW.bin", FileMode.Create);
                    file.Write(file_data, 0, filelen);
                    const string msg = "Прошивка сохранена в файле";
                    // The CRC shown is computed over the buffer read from the device, not read
                    // back from the file.
                    InfoShow(msg, $":\n{file.Name}\nLength: {file.Length}, CRC: {CRC32.GetCRC32(file_data, filelen):X8}");
                    file.Close();
                }
                catch { file?.Close(); throw new Exception("Ошибка записи файла " + file?.Name); }
            }
            catch (Exception ex) { ErrorShow("Что-то пошло не так.", "", ex); }
            finally {
                Progress.Stop();
                // The size text is cleared whether the read succeeded or not, so the next upload
                // needs the size typed in again.
                TestFirmwareFile_text.Clear();
            }
        }
        private bool Command_Get_LAN(bool trace = true) { return Command_OK(Solrerex.CMD.GET_LAN, "?", logger: trace); }
        private bool Command_Get_OFD(bool trace = true) {
            if (!Command_OK(Solrerex.CMD.GET_OFD, "?", logger: trace)) return false;
            XAttribute attr = x_answer.Root.Attribute("CLIENT");
            // A missing CLIENT or the value "0" selects the internal radio. Any other value
            // selects the external one, and the two radios are always set as opposites.
            SetupOFDClientExternal_radio.Checked = attr != null && attr.Value != "0";
            SetupOFDClientInternal_radio.Checked = !SetupOFDClientExternal_radio.Checked;
            return true;
        }
        private bool Command_Get_OISM(bool trace = true) { return Command_OK(Solrerex.CMD.GET_OISM, "?", logger: trace); }
        private bool Command_Get_OKP(bool trace = true) { return Command_OK(Solrerex.CMD.GET_OKP, "?", logger: trace); }

        private bool Command_Set_CheckedRows(DataGridView data, CheckedListBox bx, bool trace = true) {
            // Item 0 is forced on, so row 0 is sent on every call whenever its cell is not empty.
            // Checklist item i is treated as matching grid row i, so both lists must keep the same
            // order.
            bx.SetItemChecked(0, true);
            string values = "";
            foreach (DataGridViewRow row in data.Rows)
                if (bx.GetItemChecked(row.Index)) {
                    string value = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                    if (!string.IsNullOrEmpty(value))
                        values += Att(row.HeaderCell.Value.ToString(), value, false);
                }
            // CLIENT is added only for the OFD list and only when its checkbox is ticked: "1" for
            // external and "0" for internal.
            if (bx == SetupOFD_checkedList && SetupOFDClient_check.Checked)
                values += Att("CLIENT", SetupOFDClientExternal_radio.Checked ? "1" : "0", false);
            return Command_OK(Solrerex.CMD.SET, "", values, logger: trace, delay: 1000);
        }
        private bool Command_Set_LAN(bool trace = true) {
            // With nothing checked, no command is sent and the call counts as a success. The wait
            // for a restart follows only a successful set.
            if (SetupLAN_checkedList.CheckedItems.Count == 0) return true;
            if (!Command_Set_CheckedRows(SetupLAN_data, SetupLAN_checkedList, trace)) return false;
            WaitForRestart(10, SerialPort.GetPortNames().Length);
            return true;
        }
        private bool Command_Set_OFD(bool trace = true) {
            // Goes ahead when either some rows are checked or the CLIENT checkbox is ticked, since
            // CLIENT alone is enough to send.
            if (SetupOFD_checkedList.CheckedItems.Count == 0 && !SetupOFDClient_check.Checked) return true;
            return Command_Set_CheckedRows(SetupOFD_data, SetupOFD_checkedList, trace);
        }
        private bool Command_Set_OISM(bool trace = true) {
            if (SetupOISMcheckedList.CheckedItems.Count == 0) return true;
            return Command_Set_CheckedRows(SetupOISMdata, SetupOISMcheckedList, trace);
        }
        private bool Command_Set_OKP(bool trace = true) {
            if (SetupOKP_checkedList.CheckedItems.Count == 0) return true;
            return Command_Set_CheckedRows(SetupOKP_data, SetupOKP_checkedList, trace);
        }

        private void HeaderDel() {
            // Header numbers on the device are one higher than current_Header. Sending a single
            // empty L0 line is how this method clears the header.
            Command_OK(Solrerex.CMD.SET_HEADER, (current_Header + 1).ToString(), data: "<L0></L0>", logger: true);
        }
        private void HeaderSet() {
            DataGridView dgv = HeaderData[current_Header];
            string s = "";
            // Reads at most 10 rows and stops at the first row whose column 6 text is empty, so
            // rows after a gap are not sent. If row 0 is empty, no command is sent.
            for (int i = 0; i < 10; i++) {
                DataGridViewCell cell = dgv.Rows[i].Cells[6];
                if (cell.Value == null || string.IsNullOrEmpty(cell.Value.ToString())) break;
                string attr = "";
                for (int j = 0; j < 6; j++)
                    attr += dgv.Rows[i].Cells[j].Value.ToString();
                // Columns 0 to 5 are joined into FORM, and only the line text is escaped. Cells
                // "1","0","0","1","0","0" with the text "A&B" give <L0 FORM='100100'>A&amp;B</L0>.
                s += $"<L{i} FORM='{attr}'>{SecurityElement.Escape(cell.Value.ToString())}</L{i}>";
            }
            if (!string.IsNullOrEmpty(s)) Command_OK(Solrerex.CMD.SET_HEADER, (current_Header + 1).ToString(), data: s, logger: true);
        }
        private bool HeaderGet(int num) { return Command_OK(Solrerex.CMD.GET_HEADER, (num + 1).ToString(), logger: true); }
        /// <summary>
        /// Reads the reply of the last command, so it belongs after a successful HeaderGet.
        /// </summary>
        private XElement? HeaderLine(int line) => x_answer.Root.Element("L" + line.ToString());
        private XAttribute? HeaderForm(XElement Lx) => Lx.Attribute("FORM");

        private void GetRegData() {
            if (!Command_OK(Solrerex.CMD.GET_REG, "?", logger: true)) return;
            XAttribute attr = x_answer.Root.Attribute("REG");
            // A missing REG attribute sets the control to 0. The text box is built as "FD: DATE
            // TIME", and any missing part is left out.
            RegData_numeric.Value = attr != null ? decimal.Parse(attr.Value) : 0m;
            RegData_text.Text = (attr = x_answer.Root.Attribute("FD")) != null ? attr.Value + ": " : "";
            RegData_text.Text += (attr = x_answer.Root.Attribute("DATE")) != null ? attr.Value + " " : "";
            RegData_text.Text += (attr = x_answer.Root.Attribute("TIME")) != null ? attr.Value : "";
            // The FFD12 box is checked only when T1190 is exactly "4".
            checkBox_Reg_FFD12.Checked = (attr = x_answer.Root.Attribute("T1190")) != null && attr.Value == "4";
            attr = x_answer.Root.Attribute("BASE");
            // The re-registration box shows whether BASE is present at all, whatever its value.
            RegData_check.Checked = attr != null;
            FillCheckList(RegDataReason_checkedList, attr?.Value);
            FillCheckList(RegDataTax_checkedList, x_answer.Root.Attribute("T1062")?.Value);
            RegDataModeA_checkList.Set(x_answer.Root.Attribute("MODE")?.Value);
            RegDataModeB_checkList.Set(x_answer.Root.Attribute("ExtMODE")?.Value);
            FillStringGridRows(Reg_data.Rows);
            // All three autonomous-mode checkboxes mirror item 1 of the mode A checklist.
            checkBox_NoticeAutonom.Checked = BottomAutonom_check.Checked = checkBox_Autonom.Checked =
                RegDataModeA_checkList.GetItemCheckState(1) == CheckState.Checked;
        }
        private void SetRegData() {
            string data, att;
            if (RegData_check.Checked) {
                // When re-registration is checked, at least one reason must produce a BASE
                // attribute, otherwise the method shows an error and sends nothing. When it is
                // unchecked, BASE is sent as "0".
                att = Att("BASE", CreateBitSequence(RegDataReason_checkedList), false);
                if (string.IsNullOrEmpty(att)) { ErrorShow("Не выбрана ни одна причина перерегистрации!"); return; }
            }
            else att = Att("BASE", "0", false);
            att += Att("T1062", CreateBitSequence(RegDataTax_checkedList), false);
            att += RegDataModeA_checkList.GetAttr();
            att += RegDataModeB_checkList.GetAttr();
            data = RegDataTags(RegData_check.Checked, RegDataNumber_check.Checked);
            // The registration report is printed only after the REG command succeeds.
            if (Command_OK(Solrerex.CMD.REG, "", att, data: data, logger: true)) Command_Print();
        }
        private void PrintRegData(int num) {
            // num is sent as given, unlike the header commands, which add one.
            if (Command_OK(Solrerex.CMD.GET_REG, num.ToString(), logger: true)) Command_Print();
        }

        /// <summary>
        /// Picks the first checked radio in each group, and the last value is the fallback. With
        /// none of TicketType1 to TicketType3 checked, TYPE is "4". With none of TicketTax0 to
        /// TicketTax4 checked, TAX is "5".
        /// </summary>
        private string Check_type_and_tax_system => Att("TYPE", TicketType1_radio.Checked ? "1" :
            TicketType2_radio.Checked ? "2" : TicketType3_radio.Checked ? "3" : "4", false) +
            Att("TAX", TicketTax0_radio.Checked ? "0" : TicketTax1_radio.Checked ? "1" : TicketTax2_radio.Checked ? "2" : TicketTax3_radio.Checked ? "3" :
            TicketTax4_radio.Checked ? "4" : "5", false);

        /// <summary>
        /// The quantity keeps up to six decimals with no trailing zeros: 1.5 gives "1.5" and 2
        /// gives "2". ST is added only when an item past index 0 is selected, using the text before
        /// the first dot, so "2. …" gives "2".
        /// </summary>
        private string Item_attribute => Att("ITEM", numeric_ItemQty.Value.ToString("0.######", nfi), false) + Att("UNIT", Item_measure, false) +
            (comboBox_ItemStatus.SelectedIndex < 1 ? "" : Att("ST", comboBox_ItemStatus.Text.Split('.')[0], false));
        /// <summary>
        /// When fraction is checked, this is a self-closing QTY element with PART and OF. Otherwise
        /// it is empty.
        /// </summary>
        private string Item_value => (checkBox_Fraction.Checked) ?
            "<QTY" + Att("PART", numeric_QtyNom.Value.ToString(), false) + Att("OF", numeric_QtyDenom.Value.ToString(), false) + "/>" : "";

        private string Item_name => Tag("Name", textBox_ItemName.Text);

        /// <summary>
        /// Tax is the selected index plus one, so index 0 gives "1" and no selection gives "0".
        /// Price goes in hundredths: 12.34 gives 1234. Convert.ToUInt32 rounds halves to even and
        /// throws on negative values. T1191 is sent only while the text box shows the normal
        /// ControlText color.
        /// </summary>
        private string Item_attributes => Att("Tax", (comboBox_ItemNDS.SelectedIndex + 1).ToString(), false) +
            Att("Price", Convert.ToUInt32(numeric_ItemPrice.Value * 100m).ToString(), false) + Att("Total", amount2string(numeric_ItemAmount), false) + Att("Unit", Item_measure, false) +
            Att("Type", Item_type, false) + Att("Mode", combo2string(comboBox_PaymentType), false) + Att("T1229", amount2string(numeric_ItemExcise), false) +
            Att("T1230", textBox_ItemCountry.Text, false) + Att("T1231", textBox_ItemCustomNo.Text, false) + Att("T1191", textBox_ItemDR.ForeColor == SystemColors.ControlText ? textBox_ItemDR.Text : string.Empty, false);
        /// <summary>
        /// The attribute name is "T" followed by the code, so code 1162 gives attribute T1162
        /// holding the hex form of the entered code.
        /// </summary>
        private string Item_barcode(int code) => "<KM" + Att($"T{code}", HexString(textBox_ItemCode.Text), false) + "/>";
        private string Item_KM => Tag("KM", HexString(comboBox_Mark.Text));
        /// <summary>
        /// Each DO_MARK wrapper differs only in its sub-command (GET, REQ, LOAD, SAVE, SET, TRY,
        /// WRITE, RESET, CLEAR) and in which attribute and data text it passes.
        /// </summary>
        private bool Command_Mark_Add(string Item_attribute, string Item_value, string Item_KM)
                 => Command_OK(Solrerex.CMD.DO_MARK, "GET", Item_attribute, logger: true, data: Item_value + Item_KM);
        private bool Command_Mark_Req(string Item_attribute, string Item_value)
                 => Command_OK(Solrerex.CMD.DO_MARK, "REQ", Item_attribute, data: Item_value, logger: true);
        private bool Command_Mark_Load(string ticket) => Command_OK(Solrerex.CMD.DO_MARK, "LOAD", data: ticket, logger: true);
        private bool Command_Mark_Save() => Command_OK(Solrerex.CMD.DO_MARK, "SAVE", logger: true);
        private bool Command_Mark_Add_Item(string Item_ST, string Item_KM)
                 => Command_OK(Solrerex.CMD.DO_MARK, "SET", Att("ST", Item_ST, false), data: Item_KM, logger: true);
        private bool Command_Mark_Test_FN(string KM)
                 => Command_OK(Solrerex.CMD.DO_MARK, "TRY", data: KM, logger: true);
        private bool Command_Mark_Test(string attr, string value, string KM)
                 => Command_OK(Solrerex.CMD.DO_MARK, "GET", attr, data: value + KM, logger: true);
        private bool Command_Mark_Write(string ticket) => Command_OK(Solrerex.CMD.DO_MARK, "WRITE", data: ticket, logger: true);
        private bool Command_Mark_Clear() => Command_OK(Solrerex.CMD.DO_MARK, "RESET", logger: true);
        private bool Command_Mark_Clear_All() => Command_OK(Solrerex.CMD.DO_MARK, "CLEAR", logger: true);

        private bool Command_AddItem(string qty, string att, string value)
                 => Command_OK(Solrerex.CMD.ADD_ITEM, qty, att, data: value, logger: true);
        private bool Command_Check_Open(string Check_type_and_tax_system, string? UserOptionValue = null)
            => Command_OK(Solrerex.CMD.DO_CHECK, "OPEN", Check_type_and_tax_system, data: UserOptionValue, logger: true);
        /// <summary>
        /// This is a property, so every read sends the BEGIN command again.
        /// </summary>
        private bool Command_Check_Begin => Command_OK(Solrerex.CMD.DO_CHECK, "BEGIN", logger: true);
        private bool Command_Corr_Begin(string Check_type_and_tax_system, string? UserOptionValue = null)
                 => Command_OK(Solrerex.CMD.DO_CHECK, "CORR", Check_type_and_tax_system, data: UserOptionValue, logger: true);
        private bool Command_Pay(string bpay) {
            // Amounts go in hundredths. PA is always sent, even when it is zero, while PB to PE
            // are sent only when nonzero. Cash 100.50 with nothing else gives only PA 10050.
            string sdata = Att("PA", Convert.ToUInt32(numeric_PayCash.Value * 100m).ToString(), false);
            if (numeric_PayBeznal.Value != 0m) sdata += Att("PB", Convert.ToUInt32(numeric_PayBeznal.Value * 100m).ToString(), false);
            if (numeric_PayAvans.Value != 0m) sdata += Att("PC", Convert.ToUInt32(numeric_PayAvans.Value * 100m).ToString(), false);
            if (numeric_PayCredit.Value != 0m) sdata += Att("PD", Convert.ToUInt32(numeric_PayCredit.Value * 100m).ToString(), false);
            if (numeric_PayBonus.Value != 0m) sdata += Att("PE", Convert.ToUInt32(numeric_PayBonus.Value * 100m).ToString(), false);
            // ROUND is added only for a nonzero discount. bpay is passed as the data text of the
            // PAY command.
            string satt = numeric_Discount.Value == 0m ? "" : Att("ROUND", Convert.ToUInt32(numeric_Discount.Value * 100m).ToString(), false);
            return Command_OK(Solrerex.CMD.DO_CHECK, "PAY", sdata, satt, bpay, logger: true);
        }
        private bool Command_Cash_Pay {
            get {
                // Reads TOTAL from the reply of the previous command, so it must follow a command
                // whose reply carries TOTAL. Without TOTAL it returns false and sends nothing.
                // Otherwise that amount is paid in full as cash.
                XAttribute attr = x_answer.Root.Attribute("TOTAL");
                if (attr == null) return false;
                return Command_OK(Solrerex.CMD.DO_CHECK, "PAY", Att("PA", attr.Value, false), logger: true);
            }
        }
    }
}

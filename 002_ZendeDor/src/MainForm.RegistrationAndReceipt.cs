/*
 * Runs the operator-facing workflows of a fiscal cash register tool: pushing device and network
 * settings, computing and checking a registration number's CRC suffix, (re)registering, and
 * building a sales receipt step by step, including verifying a marking code and paying. Each
 * handler reads form controls, sends one or more Command_* calls in a fixed order, and stops at
 * the first call that reports failure. Several handlers read the device's last reply through the
 * shared x_answer. The corr flag is set when a correction receipt is opened and is cleared on
 * payment. Response_Form is reused as a shared log and confirmation dialog, so callers clear it
 * before starting a new report.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeDor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Pushes the four setting groups from Set to the device, in the order port, printer,
        /// options, drawer, and stops at the first command that fails. The time zone is sent last,
        /// only when VersionEqualOrNewer(true, "1.2.18") holds, and its result is ignored. Any
        /// exception is logged rather than thrown to the UI.
        /// </summary>
        private void Setup_Set(Setup Set, bool trace = true)
        {
            // Returns true without sending anything when the key has neither attributes nor a
            // value, so a group that is not configured does not stop the chain.
            bool set(Solrerex.CMD cmd, Setup.Key key)
            {
                (string attributes, string value) = Set.Attributes(key);
                if (string.IsNullOrEmpty(attributes) && string.IsNullOrEmpty(value))
                {
                    return true;
                }
                return Command_OK(cmd, attributes, value, null, null, 0, trace);
            }
            try
            {
                if (!set(Solrerex.CMD.SET_COM, Setup.Key.ComBaudrate)) { return; }
                if (!set(Solrerex.CMD.SET_PRINTER, Setup.Key.PrnModel)) { return; }
                if (!set(Solrerex.CMD.OPTION, Setup.Key.OptLine)) { return; }
                if (!set(Solrerex.CMD.SET, Setup.Key.DrwPin)) { return; }
                if (VersionEqualOrNewer(true, "1.2.18"))
                {
                    set(Solrerex.CMD.SET_TIMEZONE, Setup.Key.TimeZone);
                }
            }
            catch (Exception ex)
            {
                Log_Invoke('!', ex.Message);
            }
        }
        private void SetupDeviceSet_button_Click(object sender, EventArgs e)
        {
            // The control values are copied into SetupDev before sending; without this step the
            // device would receive the previously stored values.
            SetupDev.ControlsToValues();
            Setup_Set(SetupDev, true);
        }
        private static void SetCheckedListBoxItems(CheckedListBox list, bool set)
        {
            // Checks or unchecks every item by index. An empty list is a no-op.
            for (int i = 0; i < list.Items.Count; i++)
            {
                list.SetItemChecked(i, set);
            }
        }
        private void SetupLANGet_button_Click(object sender, EventArgs e)
        {
            // Each query must succeed before its grid is filled. A failed query leaves the later
            // grids and the edit fields untouched.
            if (!Command_Get_LAN(true)) { return; }
            FillStringGridRows(SetupLAN_data.Rows);
            if (!Command_Get_OFD(true)) { return; }
            FillStringGridRows(SetupOFD_data.Rows);
            if (!Command_Get_OISM(true)) { return; }
            FillStringGridRows(SetupOISMdata.Rows);
            if (!Command_Get_OKP(true)) { return; }
            FillStringGridRows(SetupOKP_data.Rows);
            // Row 0 of each grid holds the host and row 1 holds the port. There is no try block
            // here, so a null cell or a non-numeric port throws out of the handler.
            textBox_IP_OFD.Text = SetupOFD_data.Rows[0].Cells[0].Value.ToString();
            numericUpDown_Port_OFD.Value = decimal.Parse(SetupOFD_data.Rows[1].Cells[0].Value.ToString());
            textBox_AddressOISM.Text = SetupOISMdata.Rows[0].Cells[0].Value.ToString();
            numericUpDown_PortOISM.Value = decimal.Parse(SetupOISMdata.Rows[1].Cells[0].Value.ToString());
            textBox_AddressOKP.Text = SetupOKP_data.Rows[0].Cells[0].Value.ToString();
            numericUpDown_PortOKP.Value = decimal.Parse(SetupOKP_data.Rows[1].Cells[0].Value.ToString());
            // Clears every selection after loading, so a later Set starts from unchecked items.
            Setup_SelectAll(false);
        }
        private void SetupLANSet_button_Click(object sender, EventArgs e)
        {
            // Sends the groups in the order OKP, OISM, OFD, LAN. A failure skips the remaining
            // groups, including the LAN settings.
            if (!Command_Set_OKP(true)) { return; }
            if (!Command_Set_OISM(true)) { return; }
            if (!Command_Set_OFD(true)) { return; }
            Command_Set_LAN(true);
        }
        private void Setup_SelectAll(bool select)
        {
            SetCheckedListBoxItems(SetupLAN_checkedList, select);
            SetCheckedListBoxItems(SetupOFD_checkedList, select);
            SetCheckedListBoxItems(SetupOISMcheckedList, select);
            SetCheckedListBoxItems(SetupOKP_checkedList, select);
            // Setting this box raises its CheckedChanged handler, which checks it again.
            SetupOFDClient_check.Checked = select;
        }
        private void Setup_OFDClient_CheckedChanged(object sender, EventArgs e)
        {
            // Whatever raised the event, the OFD client box ends up checked, so it cannot stay
            // cleared from the UI.
            SetupOFDClient_check.Checked = true;
        }
        /// <summary>
        /// Reads the registration number from row 0, the INN from row 1 and the serial number from
        /// row 12 of Reg_data. It returns false with all three outputs null when any cell is empty,
        /// and warns only about the first missing one in that order.
        /// </summary>
        private bool GetRegNumberInputs(out string reg, out string inn, out string ser)
        {
            string[] msg = new string[]
            {
                "Не задан Регистрационный номер.",
                "Не задан ИНН Пользователя.",
                "Не задан Заводской номер.",
            };
            object reg_num = Reg_data.Rows[0].Cells[0].Value,
                     inn_num = Reg_data.Rows[1].Cells[0].Value,
                     ser_num = Reg_data.Rows[12].Cells[0].Value;
            // The chained conditionals pick the index of the first null cell, or -1 when all three
            // are present. For example, with reg and ser set but inn empty, code is 1.
            int code = reg_num == null ? 0 : inn_num == null ? 1 : ser_num == null ? 2 : -1;
            if (code >= 0)
            {
                MessageBox.Show(msg[code], ZendeDor.wizard.FiscalCommon.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                reg = inn = ser = null;
                return false;
            }
            reg = reg_num.ToString().Trim();
            inn = inn_num.ToString().Trim();
            ser = ser_num.ToString().Trim();
            return true;
        }
        private void CalculateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!GetRegNumberInputs(out string reg, out string inn, out string ser))
            {
                return;
            }
            // Replaces row 0 with the completed number. Because GenerateRegNumber keeps only the
            // first 10 characters of reg, recalculating an already completed number gives the same
            // result.
            reg = GenerateRegNumber(reg, inn, ser);
            Reg_data.Rows[0].Cells[0].Value = reg;
        }
        // РН 10 симв, ИНН 12 симв, Серийный номер 20 симв, CRC16 6 симв
        public static string GenerateRegNumber(string reg, string inn, string ser)
        {
            // Builds a 42-character block of reg (10), inn (12) and ser (20), each cut to its
            // first characters or left-padded with '0'. Example: reg "123" becomes "0000000123",
            // and inn "7700" becomes "000000007700".
            string data = "";
            data += reg.Length > 10 ? reg.Substring(0, 10) : reg.PadLeft(10, '0');
            // Keeps the normalized 10-character prefix, because that prefix, not the raw input,
            // starts the returned number.
            reg = data;
            data += inn.Length > 12 ? inn.Substring(0, 12) : inn.PadLeft(12, '0');
            data += ser.Length > 20 ? ser.Substring(0, 20) : ser.PadLeft(20, '0');
            int count = data.Length;
            byte[] dat = new byte[count];
            for (int i = 0; i < count; i++)
            {
                // Each char is cast straight to a byte, which keeps only the low 8 bits of its
                // UTF-16 code unit.
                dat[i] = (byte)data.ElementAt(i);
            }
            ushort crc = CRC16_CCITT(dat);
            // The CRC is written as six zero-padded decimal digits, so the result is always 16
            // characters. For example, a CRC of 4660 yields prefix + "004660".
            return reg + crc.ToString("000000");
        }
        private void VerifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!GetRegNumberInputs(out string reg, out string inn, out string ser))
            {
                return;
            }
            string data = "";
            // Builds the same 42-character block as GenerateRegNumber, but encodes it with
            // DeviceEncoding before computing the CRC.
            data += reg.Length < 10 ? reg.PadLeft(10, '0') : reg.Substring(0, 10);
            data += inn.Length < 12 ? inn.PadLeft(12, '0') : inn.Substring(0, 12);
            data += ser.Length < 20 ? ser.PadLeft(20, '0') : ser.Substring(0, 20);
            ushort crc = CRC16_CCITT(DeviceEncoding.GetBytes(data));
            // Everything after the first 10 characters is taken as the entered check number. A
            // number of 10 characters or fewer gives "0", which matches only when the computed CRC
            // is 0.
            reg = reg.Length < 11 ? "0" : reg.Substring(10, reg.Length - 10);
            // A non-numeric tail or a value above 65535 is reported as an incorrect number.
            if (ushort.TryParse(reg, out ushort crc2) && crc == crc2)
            {
                InfoShow("Контрольное число CRC корректное", "");
                return;
            }
            // The message shows the entered tail and the expected six-digit CRC.
            ErrorShow("Контрольное число CRC <" + reg + "> некорректное!! Должно быть ", crc.ToString("000000"));
        }
        private void RegDataSiteFNS_check_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                // Checking the box overwrites row 8. Unchecking it leaves the value in place.
                Reg_data.Rows[8].Cells[0].Value = "www.nalog.gov.ru";
            }
        }
        private void CheckBox_ReReg_CheckedChanged(object sender, EventArgs e)
        {
            // In re-registration mode, the reason list is shown and the number checkbox becomes
            // editable but starts unchecked. Outside that mode the number checkbox is disabled and
            // left checked.
            bool show = RegData_check.Checked;
            RegDataNumber_check.Enabled = RegDataReason_checkedList.Visible = show;
            RegDataNumber_check.Checked = !show;
            RegDataSet_button.Text = show ? "Пере-\nрегистрация" : "Регистрация";
        }
        /// <summary>
        /// Concatenates Tag(header, value) for each non-empty row of Reg_data. The header text
        /// carries one leading character before the tag number, and that character is dropped for
        /// the switch.
        /// </summary>
        private string RegDataTags(bool rereg, bool regno)
        {
            string data = "";
            foreach (DataGridViewRow r in Reg_data.Rows)
            {
                if (r.Cells[0].Value == null)
                {
                    continue;
                }
                string tag = r.HeaderCell.Value.ToString();
                string value = r.Cells[0].Value.ToString();
                switch (tag[1..])
                {
                    // This tag is never sent.
                    case "1013": continue;
                    case "1018":
                        // Left out on re-registration.
                        if (rereg) { continue; }
                        break;
                    case "1037":
                        // On re-registration this tag is sent only when regno is true. On a first
                        // registration it is always sent.
                        if (rereg && !regno) { continue; }
                        break;
                }
                data += Tag(tag, value);
            }
            return data;
        }
        private void Button_PrintReRegTicket_Click(object sender, EventArgs e)
        {
            PrintRegData((int)RegData_numeric.Value);
        }
        /// <summary>
        /// Checks the device clock first. If CheckDateTime throws, the operator can set the date
        /// and time and continue, or cancel the whole registration.
        /// </summary>
        private void Button_Reg_Click(object sender, EventArgs e)
        {
            try
            {
                CheckDateTime();
            }
            catch (Exception ex)
            {
                Response_Form.ClearText();
                Response_Form.Text = "Операция (пере)регистрации ККТ";
                Response_Form.AddLine(ex.Message);
                Response_Form.AddLine(string.Format("\nТекущие дата-время: {0:d} {0:t}", DateTime.Now));
                Response_Form.AddLine("\nУстановить дату-время и продолжить ?", MsgCode.Question);
                Response_Form.ShowDialog();
                if (Response_Form.DialogResult != DialogResult.OK)
                {
                    return;
                }
                // Marks the picker as checked so that SetDateTime(true) has a value to send.
                MainDateTime_dateTimePicker.Checked = true;
                SetDateTime(true);
            }
            SetRegData();
        }
        private void Button_GetRegData_Click(object sender, EventArgs e)
        {
            GetRegData();
        }
        private string Item_measure
        {
            // Returns the text before the first '.' of the selected entry, or the whole text when
            // it has no dot.
            get { return comboBox_ItemMeasure.Text.Split('.')[0]; }
        }
        private string Item_type
        {
            // Index 0 yields an empty string. Other entries yield their text before the first '.'.
            get { return comboBox_ItemType.SelectedIndex == 0 ? "" : comboBox_ItemType.Text.Split('.')[0]; }
        }
        private string Item_ST
        {
            get
            {
                // An explicit status (index 1 or higher) wins. Otherwise the status is derived:
                // with TicketType2 or TicketType4 it is "3" for measure "1" without fractions and
                // "4" otherwise; for other ticket types it is "1" or "2" by the same test. For
                // example, measure "1" with fractions allowed on TicketType4 gives "4".
                return comboBox_ItemStatus.SelectedIndex >= 1 ? comboBox_ItemStatus.Text.Split('.')[0] :
                    (TicketType2_radio.Checked || TicketType4_radio.Checked) ?
                            (Item_measure == "1" && !checkBox_Fraction.Checked) ? "3" : "4" :
                            (Item_measure == "1" && !checkBox_Fraction.Checked) ? "1" : "2";
            }
        }
        private string Item_FOIV
        {
            get
            {
                // Returns an empty string unless the FOIV box is checked. Otherwise it always
                // returns a 1260 wrapper, even when no inner field is filled.
                if (!checkBox_Foiv.Checked)
                {
                    return "";
                }
                string value = "";
                // A text box counts as filled only while its fore color is ControlText. Any other
                // color causes the field to be skipped.
                if (textBox_Ticket_FoivID.ForeColor == SystemColors.ControlText)
                {
                    value += Tag(1262, textBox_Ticket_FoivID.Text);
                }
                if (dateTimePicker_FoivDate.Checked)
                {
                    value += Tag(1263, dateTimePicker_FoivDate.Value.ToString("dd.MM.yyyy"));
                }
                if (textBox_Ticket_FoivNo.ForeColor == SystemColors.ControlText)
                {
                    value += Tag(1264, textBox_Ticket_FoivNo.Text);
                }
                if (textBox_Ticket_Foiv.ForeColor == SystemColors.ControlText)
                {
                    value += Tag(1265, textBox_Ticket_Foiv.Text);
                }
                return Tag(1260, value);
            }
        }
        private bool Skip_OISM
        {
            get
            {
                // True when item 6 or 7 of mode list A, or item 7 of mode list B, is checked.
                // MarkVerify_Online uses it to offer skipping the OISM check.
                return (RegDataModeA_checkList.GetItemChecked(6) ||
                    RegDataModeA_checkList.GetItemChecked(7) ||
                    RegDataModeB_checkList.GetItemChecked(7));
            }
        }
        private void Numeric_ItemPrice_ValueChanged(object sender, EventArgs e)
        {
            // Computes price times quantity in hundredths, with the fractional quantity kept to 6
            // digits and rounded half up. Example: price 12.34 and quantity 2.5 give 1234*2 +
            // (1234*500000 + 500000)/1000000 = 2468 + 617 = 3085, shown as 30.85.
            ulong price = Convert.ToUInt64(numeric_ItemPrice.Value * 100);
            ulong integer = Convert.ToUInt64(Math.Truncate(numeric_ItemQty.Value));
            ulong fractional = Convert.ToUInt64(Math.Truncate((numeric_ItemQty.Value - integer) * 1000000));
            price = price * integer + (price * fractional + 500000) / 1000000;
            numeric_ItemAmount.Value = ((decimal)price) / 100;
        }
        private void Button_MarkResult_Click(object sender, EventArgs e)
        {
            Response_Form.ShowDialog();
        }
        private void Button_CheckOpen_Click(object sender, EventArgs e)
        {
            // The button is reused. Once a receipt is open its text is "НАЧАТЬ", and a click only
            // runs Command_Check_Begin, whose result is discarded.
            if (button_CheckOpen.Text.Equals("НАЧАТЬ"))
            {
                _ = Command_Check_Begin;
                return;
            }
            try
            {
                string option = "";
                string option_attr = "";
                // Cancelling the buyer dialog abandons the open without sending anything.
                if (checkBox_Ticket_User.Checked)
                {
                    User_Data.ShowDialog(VersionEqualOrNewer(true, "1.2.18"));
                    if (User_Data.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    option = User_Data.UserOptionValue;
                    option_attr = User_Data.UserOptionAttributes;
                }
                SetCashier();
                if (Command_Check_Open(Check_type_and_tax_system + option_attr, option))
                {
                    // Only a successful open switches the button to its begin-entry role and
                    // clears corr, which marks the receipt as not being a correction.
                    button_CheckOpen.Text = "НАЧАТЬ";
                    toolTip1.SetToolTip(button_CheckOpen, "Начать ввод товаров");
                    corr = false;
                }
            }
            catch (Exception ex)
            {
                Log_Invoke('!', ex.Message);
            }
        }
        private void Button_CheckCorr_Click(object sender, EventArgs e)
        {
            string option = "";
            string option_attr = "";
            // The correction dialog must be confirmed before anything is sent.
            Correction_Data.ShowDialog();
            if (Correction_Data.DialogResult != DialogResult.OK)
            {
                return;
            }
            try
            {
                if (checkBox_Ticket_User.Checked)
                {
                    User_Data.ShowDialog(VersionEqualOrNewer(true, "1.2.18"));
                    if (User_Data.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    option = User_Data.UserOptionValue;
                    option_attr = User_Data.UserOptionAttributes;
                }
                SetCashier();
                // corr records whether the correction receipt opened. PaymentOK later prints only
                // when corr is set and the payment succeeded.
                corr = Command_Corr_Begin(Check_type_and_tax_system + option_attr, Correction_Data.Value + option);
            }
            catch (Exception ex)
            {
                Log_Invoke('!', ex.Message);
            }
        }
        private void Button_CheckCustomer_Click(object sender, EventArgs e)
        {
            Customer_Data.ShowDialog();
            if (Customer_Data.DialogResult == DialogResult.OK)
            {
                // The dialog's value is sent as the data part of ADD_DATA, with empty attributes.
                Command_OK(Solrerex.CMD.ADD_DATA, "", null, null, Customer_Data.Value);
            }
        }
        private void Button_CheckOptions_Click(object sender, EventArgs e)
        {
            Option_Data.ShowDialog();
            if (Option_Data.DialogResult == DialogResult.OK)
            {
                Command_OK(Solrerex.CMD.ADD_DATA, "", null, null, Option_Data.Value);
            }
        }
        /// <summary>
        /// Completes the online check of a marking code after the device's last reply in x_answer.
        /// A true result lets the caller continue and false aborts. The Ext attribute chooses the
        /// path: a missing attribute counts as 1, 2 or 3 mean the device is in a no-check mode, 4
        /// is only logged, and 0 or 2 mean the device's own client contacts OISM.
        /// </summary>
        private bool MarkVerify_Online()
        {
            // The request is captured before any other command replaces x_answer.
            string value = x_answer.Root.Value;
            var ext = x_answer.Root.Attribute("Ext");
            int ext_num = ext == null ? 1 : int.Parse(ext.Value);
            if (ext == null)
            {
                Log_Invoke('!', "В ответе ККТ нет признака режима проверки КМ. Проверяем...");
            }
            bool internal_model = ext_num == 2 || ext_num == 3;
            if (ext_num == 4)
            {
                Log_Invoke('!', "В ответе ККТ - признак автономного режима !!!");
            }
            // Autonomous mode skips every OISM step and returns true.
            if (checkBox_Autonom.Checked)
            {
                Response_Form.AddLine("\nАвтономный режим ККТ. Пропускаем проверку в ОИСМ...");
                return true;
            }
            if (internal_model)
            {
                Response_Form.AddLine("В ККТ установлен режим без проверки КМ (общепит/опт/вендинг)!");
                Response_Form.AddLine("Проверить все равно [ОК] или пропустить [Отмена] ?", MsgCode.Question);
                Response_Form.ShowDialog();
                if (DialogResult.OK != Response_Form.DialogResult)
                {
                    // Cancelling here means "skip the check", so it returns true rather than
                    // aborting.
                    return true;
                }
            }
            // The device performs the exchange itself through Command_Mark_Req. On failure the
            // operator chooses whether to continue (true) or abort (false).
            if (ext_num == 0 || ext_num == 2)
            {
                if (Command_Mark_Req(Item_attribute, Item_value))
                {
                    Response_Form.res_2004(x_answer, "КМ проверен в ОИСМ внутренним клиентом ККТ.");
                    Response_Form.res_2005(x_answer, "Ответ ОИСМ загружен в ФН.");
                }
                else
                {
                    Response_Form.AddLine("\nОшибка при формировании и/или проверке запроса в ОИСМ !!!", MsgCode.Question);
                    Response_Form.AddLine("\nПродолжить [ОК] или [Отмена] ?", MsgCode.Question);
                    Response_Form.ShowDialog();
                    if (DialogResult.OK != Response_Form.DialogResult)
                    {
                        return false;
                    }
                }
                return true;
            }
            // With no request in the reply, one is asked for explicitly, and the new x_answer
            // supplies it.
            if (string.IsNullOrEmpty(value))
            {
                if (!Command_Mark_Req(Item_attribute, Item_value))
                {
                    return false;
                }
                value = x_answer.Root.Value;
            }
            if (Skip_OISM)
            {
                Response_Form.AddLine("В настройках установлен режим без проверки КМ (общепит/опт/вендинг)!");
                Response_Form.AddLine("Проверить все равно [ОК] или пропустить [Отмена] ?", MsgCode.Question);
                Response_Form.ShowDialog();
                if (DialogResult.OK != Response_Form.DialogResult)
                {
                    return true;
                }
            }
            if (string.IsNullOrEmpty(value))
            {
                Log_Invoke('!', "От ККТ не получен запрос на проверку кода маркировки");
                Response_Form.AddLine("\nОт ККТ не получен запрос на проверку КМ !!!", MsgCode.Question);
                Response_Form.AddLine("\nПродолжить без проверки [ОК] или [Отмена] ?", MsgCode.Question);
                Response_Form.ShowDialog();
                return DialogResult.OK == Response_Form.DialogResult;
            }
            // The request is a hex string, so an odd length cannot be decoded and aborts.
            if (value.Length % 2 != 0)
            {
                ErrorShow($"Неверная длина запроса на проверку КМ {value.Length}", "");
                return false;
            }
            byte[] req = Hex2byte(value);
            if (req == null)
            {
                ErrorShow("Ошибка преобразования запроса на проверку кода маркировки в массив байт", "");
                return false;
            }
            Fdo fdo = new();
            try
            {
                Log_Invoke('.', "Передача кода маркировки на проверку в ОИСМ...");
                // Sends the raw request to the host and port in rows 0 and 1 of the OISM grid. A
                // non-numeric port throws into the catch below.
                byte[] ofd_buf = fdo.SendPacket(req, SetupOISMdata.Rows[0].Cells[0].Value.ToString(),
                                               int.Parse(SetupOISMdata.Rows[1].Cells[0].Value.ToString()),
                                               Fdo.OPERATOR.OISM);
                if (ofd_buf == null)
                {
                    ErrorShow("Получен пустой пакет от ОИСМ: ", "");
                    return false;
                }
                Log_Invoke('.', "Получен ответ от ОИСМ");
                // With pre-check on, the reply is written via Command_Mark_Write; otherwise it is
                // loaded via Command_Mark_Load. Either failure aborts.
                if (checkBox_PreCheck.Checked)
                {
                    if (!Command_Mark_Write(HexString(ofd_buf)))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Command_Mark_Load(HexString(ofd_buf)))
                    {
                        return false;
                    }
                }
                Response_Form.AddLine("КМ передан в ОИСМ для проверки. Получен ответ.");
                Response_Form.res_2005(x_answer, "Ответ ОИСМ загружен в ФН.");
            }
            catch (Exception e)
            {
                // A transport failure is not fatal by itself: the operator decides whether to
                // continue.
                Log_Invoke('!', "Ошибка передачи запроса на проверку кода маркировки: " + GetExceptionMessage(e));
                Response_Form.AddLine("\nОт ОИСМ не получен ответ по проверке КМ !!!", MsgCode.Question);
                Response_Form.AddLine("\nПродолжить [ОК] или [Отмена] ?", MsgCode.Question);
                Response_Form.ShowDialog();
                return DialogResult.OK == Response_Form.DialogResult;
            }
            return true;
        }
        private void Button_MarkVerify_Click(object sender, EventArgs e)
        {
            // Does nothing unless a code is entered and shown in the normal ControlText color.
            if (string.IsNullOrEmpty(comboBox_Mark.Text) || comboBox_Mark.ForeColor != SystemColors.ControlText)
            {
                return;
            }
            Response_Form.ClearText();
            Response_Form.Text = "Результаты проверки КМ";
            // Without pre-check, the code is only tested in the FN, the result is shown, and
            // nothing is saved.
            if (!checkBox_PreCheck.Checked)
            {
                if (!Command_Mark_Test_FN(Item_KM)) { return; }
                Response_Form.res_2004(x_answer, "Проверка в ФН.");
                Response_Form.ShowDialog();
                return;
            }
            // The pre-check path runs test, online check and save in order. Each step must succeed
            // for the next to run.
            if (!Command_Mark_Test(Item_attribute, Item_value, Item_KM)) { return; }
            Response_Form.res_2004R(x_answer, "Проверка КМ перед чеком.");
            if (!MarkVerify_Online()) { return; }
            if (!Command_Mark_Save()) { return; }
            Response_Form.res_2005(x_answer, "Марка сохранена для чека.");
            if (checkBox_ShowResult.Checked)
            {
                Response_Form.ShowDialog();
            }
            // The box is set again at the end; it was already checked to reach this path.
            checkBox_PreCheck.Checked = true;
        }
        private bool AddItemOK()
        {
            // The marking steps run only when options and marking are both on and a code in the
            // normal color is present. Otherwise the item is added as a plain item.
            if (checkBox_ItemOptions.Checked && checkBox_ItemMark.Checked &&
                !string.IsNullOrEmpty(comboBox_Mark.Text) && comboBox_Mark.ForeColor == SystemColors.ControlText)
            {
                if (checkBox_PreCheck.Checked)
                {
                    // With pre-check, a saved result from Button_MarkVerify_Click must already
                    // exist. Otherwise the code is checked and saved here before being attached.
                    if (GetSavedMarkNum() < 1)
                    {
                        ErrorShow("Нет сохраненных результатов проверки КМ", "");
                        return false;
                    }
                }
                else
                {
                    if (!Command_Mark_Add(Item_attribute, Item_value, Item_KM)) { return false; }
                    Response_Form.ClearText();
                    Response_Form.Text = "Результаты проверки КМ";
                    Response_Form.res_2004R(x_answer, "Проверка КМ в ФН и получение запроса для ОИСМ...");
                    if (!MarkVerify_Online()) { return false; }
                    if (!Command_Mark_Save()) { return false; }
                    Response_Form.res_2005(x_answer, "Марка сохранена для чека.");
                }
                if (!Command_Mark_Add_Item(Item_ST, Item_KM))
                {
                    return false;
                }
                Response_Form.AddLine("Марка добавлена в чек.");
                if (checkBox_ShowResult.Checked)
                {
                    // The operator can still cancel after the mark has been attached, and then the
                    // item itself is not added.
                    Response_Form.AddLine("\nПродолжить [OK] или [Отмена] ?", MsgCode.Question);
                    Response_Form.ShowDialog();
                    if (DialogResult.OK != Response_Form.DialogResult)
                    {
                        return false;
                    }
                }
            }
            // The quantity keeps up to six decimals and drops trailing zeros, for example 2.500
            // becomes "2.5".
            string qty = numeric_ItemQty.Value.ToString("0.######", nfi);
            string attributes = Item_attributes;
            string data = Item_value + Item_name;
            data += checkBox_Agent.Checked ? Ticket_ItemOption.Value : "";
            if (checkBox_ItemOptions.Checked && !checkBox_ItemMark.Checked)
            {
                // Maps the combo index onto the ItemCode type constants. Values above KT_EGAIS3
                // have 10 added before the barcode is built.
                int type = ItemCode.KT_UNKNOWN + comboBox_TypeOfCode.SelectedIndex;
                if (type > ItemCode.KT_EGAIS3)
                {
                    type += 10;
                }
                data += Item_barcode(type);     // Штрих-код, если он есть.
            }
            data += Item_FOIV;                  // Информация об отраслевом реквизите чека
            return Command_AddItem(qty, attributes, data);
        }
        private bool PaymentOK()
        {
            // The SBP data is sent as a separate ADD_DATA before payment. Its result does not
            // affect the payment.
            if (Ticket_Beznal.SetSBP)
            {
                Command_OK(Solrerex.CMD.ADD_DATA, "", null, null, Ticket_Beznal.BeznalSBP);
            }

            string pay_option = "";
            if (Ticket_Beznal.Set)
            {
                pay_option += Tag("BPAYS", Ticket_Beznal.BeznalValue); // Сумма безналичной оплаты
            }
            if (Ticket_Beznal.Set12345)
            {
                pay_option += Ticket_Beznal.BeznalOption; // Набор данных для безналичной оплаты
            }
            // The non-short-circuit & evaluates both flags, and printing happens only for a
            // correction receipt that was paid.
            bool pay = Command_Pay(pay_option);
            if (corr & pay)
            {
                Command_Print();
            }
            // The correction flag and all cashless flags are cleared whatever the payment result,
            // so the next receipt starts clean.
            corr = false;
            Ticket_Beznal.Set = false;
            Ticket_Beznal.SetSBP = false;
            Ticket_Beznal.Set12345 = false;
            return pay;
        }
        private void Button_Text_Click(object sender, EventArgs e)
        {
            // Each block is added only if the previous one succeeded. The separator line is added
            // only when all four succeeded.
            if (Command_Text_Add(TextData) && Command_QR_Add() && Command_Barcode_Add() && Command_Pic_Add())
            {
                Command_Line_Add();
            }
        }
        private void Button_AddItem_Click(object sender, EventArgs e)
        {
            if (AddItemOK())
            {
                ShowTotal();
                checkBox_ItemOptions.Checked = false;
                // The separator and the blank line are added only after an item was accepted.
                if (checkBox_ItemSeparator.Checked)
                {
                    Command_OK(Solrerex.CMD.ADD_LINE, "0", null, null, null, 0, true);
                }
                if (checkBox_ItemSpace.Checked)
                {
                    Command_OK(Solrerex.CMD.ADD_BLANK, "1", null, null, null, 0, true);
                }
            }
        }
        private void Button_Total_Click(object sender, EventArgs e)
        {
            if (Command_Check_Total)
            {
                ShowTotal();
            }
        }
        private void Numeric_PayBeznal_ValueChanged(object sender, EventArgs e)
        {
            // Cashless payment is offered only for a non-zero amount.
            button_PayBeznal.Enabled = numeric_PayBeznal.Value != 0;
        }
        private void Button_Beznal_Click(object sender, EventArgs e)
        {
            Ticket_Beznal.ShowDialog(numeric_PayBeznal.Value, true);
        }
        private void Button_Payment_Click(object sender, EventArgs e)
        {
            PaymentOK();
        }
        private void Button_CheckEnd_Click(object sender, EventArgs e)
        {
            // Ends the receipt and resets the reused button to its open-receipt role, even when
            // ending fails.
            _ = Command_Check_End;
            button_CheckOpen.Text = "ЧЕК";
            toolTip1.SetToolTip(button_CheckOpen, "Открыть кассовый чек");
        }
        private void Button_CheckClose_Click(object sender, EventArgs e)
        {
            if (Command_Check_Close)
            {
                Command_Print();
            }
        }
        /// <summary>
        /// Runs a complete sale from the current form values: open, begin, item, total, payment,
        /// end, close. It stops at the first step that fails, which can leave a receipt open on the
        /// device.
        /// </summary>
        private void Button_RunSales_Click(object sender, EventArgs e)
        {
            SetCashier();
            if (!Command_Check_Open(Check_type_and_tax_system, null))
            {
                return;
            }
            if (!Command_Check_Begin)
            {
                return;
            }
            if (!AddItemOK())
            {
                return;
            }
            if (!Command_Check_Total)
            {
                return;
            }
            if (!PaymentOK())
            {
                return;
            }
            if (!Command_Check_End)
            {
                return;
            }
            _ = Command_Check_Close;
        }
        private void CheckBox_ItemOptions_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the total and payment panels only while item options are hidden, and resizes
            // the item panel to match.
            bool show = panel_Ticket_Total.Visible =
            panel_TicketPay.Visible =
                !checkBox_ItemOptions.Checked;
            panel_Ticket_Item.Height = show ? AddItem_Hmin : AddItem_Hmax;
        }
        private void Button_ItemAgent_Click(object sender, EventArgs e)
        {
            Ticket_ItemOption.ShowDialog();
            if (Ticket_ItemOption.DialogResult == DialogResult.OK)
            {
                // The agent flag is set only on OK. Cancelling leaves its previous state.
                checkBox_Agent.Checked = true;
            }
        }
        private void CheckBox_PreCheck_CheckedChanged(object sender, EventArgs e)
        {
            button_MarkVerify.Text = checkBox_PreCheck.Checked ? "Пречек" : "Тест ФН";
        }
        private void ComboBox_Mark_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBox_Mark.Text))
            {
                return;
            }
            // Turns the typed four-character sequence \x1D into the real GS separator before the
            // code is parsed.
            string km = comboBox_Mark.Text.Replace("\\x1D", "\u001D");
            int type = ItemCode.GetTypeOfKM(km);
            // The detected type is shown as an offset from KT_UNKNOWN, the inverse of the mapping
            // used in AddItemOK.
            comboBox_TypeOfCode.SelectedIndex = type - ItemCode.KT_UNKNOWN;
            textBox_ItemCode.Text = ItemCode.GetKMID(km);
            textBox_ItemID.Text = ItemCode.GetKMID(km);
        }
        private void ComboBox_Mark_TextClick(object sender, EventArgs e)
        {
            // Clicking the code marks it as real input, so the ControlText checks elsewhere accept
            // it, and switches item marking on.
            comboBox_Mark.ForeColor = SystemColors.ControlText;
            checkBox_ItemMark.Checked = true;
            ComboBox_Mark_TextChanged(sender, e);
        }
        private void DateTimePicker_FoivDate_ValueChanged(object sender, EventArgs e)
        {
            if (dateTimePicker_FoivDate.Checked)
            {
                checkBox_Foiv.Checked = true;
            }
        }
        private void Button_ClearLast_Click(object sender, EventArgs e)
        {
            Command_Mark_Clear();
        }
        private void Button_ClearAll_Click(object sender, EventArgs e)
        {
            Command_Mark_Clear_All();
        }
        private void TextData_button_Click(object sender, EventArgs e)
        {
            // Once the text document has begun, End and Print run even when one of the blocks
            // fails.
            if (!Command_Text_Begin())
            {
                return;
            }
            if (Command_Text_Add(TextData) && Command_QR_Add() && Command_Barcode_Add() && Command_Pic_Add())
            {
                Command_Line_Add();
            }
            Command_Text_End();
            Command_Print();
        }
        private void Button_CashIn_Click(object sender, EventArgs e)
        {
            if (!Command_Text_Begin())
            {
                return;
            }
            if (Command_Text_Add(CashText))
            {
                // The sign comes from which button raised the event. The amount is sent in
                // hundredths, for example 150.50 from the CashIn button gives "+15050".
                string cash = (sender == CashIn_button ? "+" : "-") + Convert.ToUInt32(numericUpDown_CashInOut.Value * 100).ToString();
                Command_OK(Solrerex.CMD.ADD_CASH, cash, null, null, null, 0, true);
            }
            Command_Text_End();
            Command_Print();
        }
        private int Command_OFD_GetCount()
        {
            // Returns the pending message count, or -1 on any failure. On failure the text box
            // shows "0" and an error is displayed.
            int count = -1;
            try
            {
                if (!Command_OK(Solrerex.CMD.GET_INFO, "O", null, null, null, 0, true))
                {
                    throw new Exception("Ошибка получения количества непереданных сообщений");
                }
                count = get_attribute("COUNT");
                // A negative value from get_attribute is treated as a missing or invalid COUNT.
                if (count < 0)
                {
                    throw new Exception("В ответе отсутствует или не корректный атрибут COUNT");
                }
                textBox_PendingMSG.Text = count.ToString();
            }
            catch (Exception e)
            {
                textBox_PendingMSG.Text = "0";
                ErrorShow(null, "", e);
            }
            return count;
        }
        private void Button_OFD_Pending_Click(object sender, EventArgs e)
        {
            Command_OFD_GetCount();
        }
    }
}

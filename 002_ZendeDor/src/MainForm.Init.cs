/*
 * Builds the main window's controls at startup and implements the device commands it offers:
 * reading and setting date, version, cashier and serial number, shift operations, reports and
 * closing the ФН. Init_Solrerex resolves the data-directory paths, opens the serial log for
 * appending, sets the title, then builds control groups in a fixed order and applies the theme
 * last so the dynamically created grids and lists are themed too. Each command helper calls
 * Command_OK and, only when it returns true, reads attributes from x_answer.Root, the reply shared
 * by all helpers; the text in answer is read and extended the same way. InitializeComponentForms
 * must run after InitializeComponentReg because it configures RegDataTax_checkedList, which
 * InitializeComponentReg creates.
 */
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Linq;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.IO.Ports;
using selteVan;
using static ZendeDor.Solrerex;

namespace ZendeDor
{
    public partial class MainForm : Form
    {
        private void Init_Solrerex()
        {
            // Appending a separator before GetDirectoryName makes it return the data directory
            // itself rather than its parent.
            InitFileName = Path.GetDirectoryName(SolrerexPosCfg.GetSolrerexDataDir()+ "\\") + "\\ZendeDor.xml";
            // The stream stays open for the form's lifetime and KKTSerialSet writes to it; Append
            // creates the file if needed and positions at its end, and the share flags let other
            // processes read, write or delete it meanwhile.
            SparkSerialFile = new FileStream(Path.GetDirectoryName(SolrerexPosCfg.GetSolrerexDataDir()+ "\\") + "\\Solrerex Serial.txt", FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete );
            string fullVersion = typeof(MainForm).Assembly.GetName().Version.ToString();
            string version = fullVersion.Remove(fullVersion.LastIndexOf('.'));
            Text = "Утилита ZendeDor v" + version;
            ColorTheme.LoadTheme();
            InitializeComponent();
            InitializeComponentStatus();
            InitializeComponentDevice();
            InitializeComponentHeader();
            InitializeComponentText();
            // reg may be null; InitializeComponentReg then leaves every register setting at zero.
            LoadTunings(out var reg);
            InitializeComponentReg(reg);
            InitializeComponentForms();
            ApplyTheme();
        }


        private void ApplyTheme()
        {
            ColorTheme.ApplyThemeTo(Main_TableLayoutPanel);
            ColorTheme.ApplyThemeTo(StatusFN_group);
            ColorTheme.ApplyThemeTo(StatusOFD_group);
            ColorTheme.ApplyThemeTo(Test_TableLayoutPanel);
            ColorTheme.ApplyThemeTo(SetupLAN_group);
            ColorTheme.ApplyThemeTo(SetupOFD_group);
            ColorTheme.ApplyThemeTo(SetupOISMgroup);
            ColorTheme.ApplyThemeTo(SetupOKP_group);
            ColorTheme.ApplyThemeTo(Header_group);
            ColorTheme.ApplyThemeTo(RegData_panel);
            ColorTheme.ApplyThemeTo(RegDataTax_group);
            ColorTheme.ApplyThemeTo(RegDataMode_group);
            ColorTheme.ApplyThemeTo(RegDataReason_group);
            ColorTheme.ApplyThemeTo(Ticket_page);
            ColorTheme.ApplyThemeTo(TextData_group);
            ColorTheme.ApplyThemeTo(TextAux_group);
            ColorTheme.ApplyThemeTo(TextCash_group);
            ColorTheme.ApplyThemeTo(groupBox_SendMSG);
            ColorTheme.ApplyThemeTo(groupBox_SendNotice);
            ColorTheme.ApplyThemeTo(groupBox_OKP);
            ColorTheme.ApplyThemeTo(groupBox_OFD_Ticket);
            ColorTheme.ApplyThemeTo(XML_FD_group);
            ColorTheme.ApplyThemeTo(groupBox_XML_Document);
            ColorTheme.ApplyThemeTo(groupBox_FD);
            ColorTheme.ApplyTheme(Bottom_panel);
        }

        /// <summary>
        /// Every grid added here is referenced later through its field, so each is assigned inline
        /// while being added to its panel.
        /// </summary>
        private void InitializeComponentStatus()
        {
            StatusFN11_panel.Controls.Add(StatusFN11_data = new DataGridViewEx(15, 145, 175, false, 1, 7));
            StatusFN21_panel.Controls.Add(StatusFN21_data = new DataGridViewEx(15, 145, 175, false, 2, 7));
            StatusFN22_panel.Controls.Add(StatusFN22_data = new DataGridViewEx(15, 145, 175, false, 2, 6));
            StatusOFD11_panel.Controls.Add(StatusOFD1_data = new DataGridViewEx(15, 145, 175, false, Status_text[0]));
            StatusMark1_panel.Controls.Add(StatusMark1_data = new DataGridViewEx(15, 145, 175, false, Status_text[1]));
            StatusMark2_panel.Controls.Add(StatusMark2_data = new DataGridViewEx(15, 145, 175, false, Status_text[2]));
            StatusMark3_panel.Controls.Add(StatusMark3_data = new DataGridViewEx(15, 145, 175, false, Status_text[3]));
            SetupLAN_panel.Controls.Add(SetupLAN_data = new DataGridViewEx(18, 145, 175, true, Status_text[4]));
            SetupOFD_panel.Controls.Add(SetupOFD_data = new DataGridViewEx(18, 145, 175, true, Status_text[5]));
            SetupOISMpanel.Controls.Add(SetupOISMdata = new DataGridViewEx(18, 145, 175, true, Status_text[6]));
            SetupOKP_panel.Controls.Add(SetupOKP_data = new DataGridViewEx(18, 145, 175, true, Status_text[7]));
            // Entering any cell of a setup grid ticks the checked-list item with the same row
            // index, so each grid's rows must line up with its list's items in order and count, or
            // SetItemChecked throws for a missing index.
            SetupLAN_data.CellEnter += (s, e) => SetupLAN_checkedList.SetItemChecked(e.RowIndex, true);
            SetupOFD_data.CellEnter += (s, e) => SetupOFD_checkedList.SetItemChecked(e.RowIndex, true);
            SetupOISMdata.CellEnter += (s, e) => SetupOISMcheckedList.SetItemChecked(e.RowIndex, true);
            SetupOKP_data.CellEnter += (s, e) => SetupOKP_checkedList.SetItemChecked(e.RowIndex, true);
        }

        private void InitializeComponentDevice()
        {
            SetupDev = new SetupDevice();
            // The control at index Setup.Key.DrwPin must be a NumericTriple; otherwise the as-cast
            // yields null and the tooltip calls below throw.
            var pin_cash = SetupDev.Controls[(int)Setup.Key.DrwPin] as NumericTriple;
            toolTip1.SetToolTip(pin_cash.Pin,"Номер контакта разъема денежного ящика");
            toolTip1.SetToolTip(pin_cash.Rise, "Длительность фронта импульса денежного ящика (мс)");
            toolTip1.SetToolTip(pin_cash.Fall, "Длительность спада импульса денежного ящика (мс)");
            SetupDev_group.Controls.Add(SetupDev.TableLayoutPanel1);
        }
        private void InitializeComponentHeader()
        {
            // The radio buttons are indexed in parallel with HeaderData, so radio i corresponds to
            // header grid i.
            HeaderData_radio = new RadioButton[]
            {
                Header1_radio,
                Header2_radio,
                Header3_radio,
                Header4_radio
            };
            HeaderData = new DataGridViewEx[4];
            // Four header grids share one panel; only the first starts visible, and the others are
            // shown by switching Visible elsewhere.
            for (int i = 0; i < 4; i++)
            {
                var header = new DataGridViewEx(15, 0, 175, true, 7, 10)
                {
                    Dock = DockStyle.Fill,
                    TabIndex = i,
                    Visible = (i == 0),
                };
                // Each grid needs at least seven columns and ten rows: columns 0-5 become narrow
                // centred cells preset to "0" in all ten rows, and column 6 takes the remaining
                // width.
                for (int j = 0; j < 6; j++)
                {
                    header.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    header.Columns[j].Width = 16;
                    header.Columns[j].CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter; ;
                    for (int k = 0; k <10; k++)
                    {
                        header.Rows[k].Cells[j].Value = "0";
                    }
                }
                header.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                header.Rows[0].Selected = true;
                // Header_Format_Set is called with true when a cell is entered and with false when
                // an edit ends.
                header.CellEnter += (s, e) => Header_Format_Set((DataGridView)s, true);
                header.CellEndEdit += (s, e) => Header_Format_Set((DataGridView)s, false);

                HeaderList_panel.Controls.Add(HeaderData[i] = header);
            }
        }
        private void InitializeComponentReg(XElement reg)
        {
            // Missing or unparsable elements give 0, and because the value comes from a byte, only
            // the low eight bits can ever be set.
            static ushort _value(XElement? e) => e == null || !Hex0xToByte(e.Value, 0, out byte b) ? (ushort)0 : (ushort)b;
            ushort value_Tax = 0;
            ushort value_ModeA = 0;
            ushort value_ModeB = 0;
            if (reg != null)
            {
                // A saved element whose name matches an item's tag replaces that item's first
                // name, so saved register text overrides the defaults before the grid is built.
                foreach (DataGridViewEx.RegDataText item in Status_text[8])
                {
                    if (reg.Element(item.tag) is XElement element)
                        item.names[0] = element.Value;

                }
                value_Tax = _value(reg.Element("TAX"));
                value_ModeA = _value(reg.Element("ModeA"));
                value_ModeB = _value(reg.Element("ModeB"));
            }
            RegData_panel1.SuspendLayout();
            Reg_data = new DataGridViewEx(15, 0, 300, true, Status_text[8])
            {
                Dock = DockStyle.Fill
            };
            // Starting an edit resets the row's value cell to the theme's current fore colour.
            Reg_data.CellBeginEdit += (s, e) => Reg_data.Rows[e.RowIndex].Cells[0].Style.ForeColor = ColorTheme.CurrentForeColor;
            RegData_panel1.Controls.Add(Reg_data);
            RegData_panel1.ResumeLayout(false);

            RegDataTax_checkedList = new CheckedListBoxDisable()
            {
                BackColor = SystemColors.Control,
                CheckOnClick = true,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Size = new Size(152, 147),
                TabIndex = 4
            };
            RegDataTax_checkedList.Items.AddRange(new object[] { "0.ОСН", "1.УСН доход", "2.УСН доход-расход", "3.(ЕНВД)", "4.ЕСХН", "5.Патент" });
            // Bit i of TAX checks tax item i, lowest bit first; e.g. 0x05 checks "0.ОСН" and
            // "2.УСН доход-расход". Only six bits are consumed, so bits 6 and 7 are ignored.
            for (int i = 0; i < RegDataTax_checkedList.Items.Count; ++i)
            {
                RegDataTax_checkedList.SetItemChecked(i, (value_Tax & 1) != 0);
                value_Tax >>= 1;
            }
            RegDataTax_panel.Controls.Add(RegDataTax_checkedList);
            RegDataModeA_checkList = new CheckedListBoxEx(new[]
            {
                ("T1056", "Шифрование"),
                ("T1002", "Автономный"),
                ("T1001", "Автоматич."),
                ("T1109", "Сфера услуг"),
                ("T1110", "Режим БСО"),
                ("T1108", "ККТ в Интернет"),
                ("DINE", "Общепит"),
                ("OPT", "Оптовая торговля"),
            });
            
            
            RegDataModeA_checkList.Set(value_ModeA);
            // Both autonomous check boxes mirror item 1 of ModeA (T1002) as loaded.
            checkBox_Autonom.Checked = BottomAutonom_check.Checked = RegDataModeA_checkList.GetItemChecked(1);
            RegDataModeA_panel.Controls.Add(RegDataModeA_checkList);

            RegDataModeB_checkList = new CheckedListBoxEx(new[]
            {
                ("T1207", "Подакцизные товары"),
                ("T1193", "Азартные игры"),
                ("T1126", "Лотереи"),
                ("T1221", "В автомате"),
                ("MARK", "Маркировка"),
                ("PAWN", "Ломбард"),
                ("INS", "Страхование"),
                ("VEND", "Торг.автомат"),
            });
            RegDataModeB_checkList.Set(value_ModeB);
            RegDataModeB_panel.Controls.Add(RegDataModeB_checkList);
        }

        private void InitializeComponentText()
        {
            TextData_panel.SuspendLayout();
            // Laid out like the header grids: six narrow centred columns followed by one fill
            // column.
            TextData = new DataGridViewEx(15, 0, 175, true, Status_text[9])
            {
                Dock = DockStyle.Fill,
                TabIndex = 0,
            };
            for(int i = 0; i < 6; ++i)
            {
                var column = TextData.Columns[i];
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                column.Width = 16;
                column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            TextData.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            TextData.Rows[0].Selected = true;
            toolTip1.SetToolTip(TextData, ToolTipFormat);
            TextData_panel.Controls.Add(TextData);
            TextData_panel.ResumeLayout();
        }

        private void InitializeComponentForms()
        {
            User_Data = new Ticket_UserForm();
            Customer_Data = new Ticket_CustomerForm();
            Option_Data = new Ticket_OptionForm();
            Correction_Data = new Ticket_CorrectionForm();
            Ticket_ItemOption = new Ticket_ItemOptionForm();
            Ticket_Beznal = new Ticket_BeznalForm();
            Response_Form = new ResponseForm();
            Shift_Options = new ShiftOptionForm('T');
            // The progress bar is added to the form itself and brought to the front so it draws
            // over the other controls.
            Progress = new Progress_Bar("CmdProgress", ClientSize.Width);
            Controls.Add(Progress.Bar);
            Progress.Bar.BringToFront();
            // Index 3 is "3.(ЕНВД)" in the tax list built by InitializeComponentReg.
            RegDataTax_checkedList.disabledInxs = new int[] { 3 };
            panel_Ticket_Item.Height = AddItem_Hmin;
            comboBox_ItemMeasure.SelectedIndex = 0;
            comboBox_ItemType.SelectedIndex = 1;
            comboBox_TypeOfCode.SelectedIndex = 5;
            comboBox_ItemNDS.SelectedIndex = 10;
            comboBox_ItemStatus.SelectedIndex = 1;
            // -1 leaves the mark combo with no selection.
            comboBox_Mark.SelectedIndex = -1;
            TextQRposition.SelectedIndex = 0;
            TextBCtype.SelectedIndex = 0;
            TextPicPosition.SelectedIndex = 0;
            TextLineType.SelectedIndex = 0;
            // Invoked once directly at startup, with null sender and event arguments.
            CheckBox_ReReg_CheckedChanged(null, null);
        }


        /// <summary>
        /// Writes into column 0 of each row the value named by its header; the "DT" row gets DATE
        /// and TIME joined by a space. Every row header must have a value, or Equals and ToString
        /// throw.
        /// </summary>
        public void FillStringGridRows(DataGridViewRowCollection rows)
        {
            foreach (DataGridViewRow row in rows)
                row.Cells[0].Value = row.HeaderCell.Value.Equals("DT") ? GetValue("DATE") + " " + GetValue("TIME"):
                    row.Cells[0].Value = GetValue(row.HeaderCell.Value.ToString());
            
        }

        /// <summary>
        /// Returns true only when the reply root is named "OK". For any other root, when its first
        /// attribute is "No" with a non-zero number, the matching error text is appended to answer
        /// as ": message"; the call still returns false, and a non-numeric number makes int.Parse
        /// throw.
        /// </summary>
        private bool Answer_Parse()
        {
            if(x_answer.Root.Name == "OK")
                return true;
            var attr = x_answer.Root.FirstAttribute;
            if(attr != null && attr.Name == "No" && attr.Value != "0")
            {
                var errMsg = SolrerexErrCodes.ErrFNMessages.FindMsgForCode(int.Parse(attr.Value));
                if (errMsg != null && !String.IsNullOrEmpty(errMsg.message))
                    answer += ": " + errMsg.message;
            }
            return false;
        }

        public static string GetFnErrMsg(int errCode)
        {
            // Returns null when no message is known for the code.
            return SolrerexErrCodes.ErrFNMessages.FindMsgForCode(errCode)?.message;
        }


        /// <summary>
        /// Ticks the items whose leading token matches a token of value. Item text is cut at the
        /// first ',' or '.', so "2.УСН доход-расход" matches "2"; value "0,2" ticks items 0 and 2.
        /// A null value clears all items. Spaces after separators stay in the tokens, so "0, 2"
        /// matches item 0 only.
        /// </summary>
        private void FillCheckList(CheckedListBox sender, string? value)
        {
            char[] charSeparators = new char[] { ',', '.' };
            var splitted = value?.Trim().Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);
            for (int i =0; i < sender.Items.Count; ++i)
            {
                sender.SetItemChecked(i, false);
                var name = sender.Items[i].ToString().Split(charSeparators, StringSplitOptions.RemoveEmptyEntries)[0];
                foreach(var split in splitted ?? Array.Empty<string>())
                {
                    if(split == name)
                    {
                        sender.SetItemChecked(i, true);
                        break;
                    }
                }
            }
        }
        private void Command_Print()
        {
            // A print command goes to the device only while the print check box is ticked.
            if (BottomPrintOn_check.Checked)
                Command_OK(CMD.PRINT);
        }

        /// <summary>
        /// Wraps a non-empty value in a numbered tag, e.g. Tag(1008, "abc") gives
        /// "&lt;T1008&gt;abc&lt;/T1008&gt;"; a null or empty value yields "".
        /// </summary>
        private string Tag(int num, string val) => String.IsNullOrEmpty(val) ? "" : $"<T{num}>{val}</T{num}>";

        private DateTime GetDateTime(bool log = true)
        {
            if(Command_OK(CMD.GET_DATE, "", null, null, null, 0, log)) {
                // Missing attributes fall back to fixed defaults; a value in another format makes
                // ParseExact throw.
                string date = x_answer.Root.Attribute("DATE")?.Value ?? "2000-01-01";
                string time = x_answer.Root.Attribute("TIME")?.Value ?? "00:00:00";
                DateTime result = DateTime.ParseExact(date + " " + time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                MainDateTime_dateTimePicker.Value = result;
                return result;
            
            }
            // DateTime.MinValue signals that the device command failed.
            return DateTime.MinValue;
        }
        private DateTime SetDateTime(bool log = true)
        {
            // With the picker's check box ticked, the PC's current time is sent instead of the
            // picked value.
            if (MainDateTime_dateTimePicker.Checked)
                MainDateTime_dateTimePicker.Value = DateTime.Now;
            var start = MainDateTime_dateTimePicker.Value;
            if (Command_OK(CMD.SET_DATE, start.Date.ToString(SolrerexRegData.SOLREREX_DATE_FORMAT), Att("Time", start.ToString("HH:mm:ss"), false), null, null, 0, log)) {
                // Reads the clock back without logging, so the result is the device's time after
                // setting, or MinValue if either command fails.
                return GetDateTime(false);
            }
            return DateTime.MinValue;
        }

        private bool GetVersion()
        {
            if (Command_OK(CMD.GET_VER, "?"))
            {
                XAttribute? attr = x_answer.Root.Attribute("VER");
                if (attr != null)
                    MainDateTimeVersion_text.Text = attr.Value;
                attr = x_answer.Root.Attribute("SERIAL");
                if (attr != null) {
                    // SERIAL is split into three fields of 3, 3 and the remaining characters, e.g.
                    // "001002123456789" gives "001", "002" and "123456789"; KKTSerialSet joins
                    // them back in the same order. A value shorter than six characters makes
                    // Substring throw.
                    MainDateTimeSerial_label.Text = attr.Value.Substring(0, 3);
                    MainDateTimeSerial_model.Text = attr.Value.Substring(3, 3);
                    MainDateTimeSerial_number.Text = attr.Value[6..];
                }
                return true;
            }
            return false;

        }

        private bool GetCashier()
        {
            if(Command_OK(CMD.GET_CASHIER, "?")) {
                XAttribute? attr;
                // Fields are cleared when an attribute is absent so stale values are not shown.
                if ((attr = x_answer.Root.Attribute("CASHIER")) != null)
                    MainCashierName_text.Text = attr.Value;
                else MainCashierName_text.Clear();
                
                if ((attr = x_answer.Root.Attribute("INN")) != null)
                    MainCashierINN_text.Text = attr.Value;
                else MainCashierINN_text.Clear();
                return true;
            }
            return false;
        }

        private bool SetCashier()
        {
           return Command_OK(CMD.SET_CASHIER, MainCashierName_text.Text, Att("INN", MainCashierINN_text.Text));
              
        }
        private void ShiftOpen()
        {
            // Shift options are sent only while the options check box is ticked; the same applies
            // in ShiftClose, the reports and CloseFN.
            string? order = MainShiftOptions_check.Checked ? Shift_Options.Options_ShiftOpen : null;
            string? cashCarry = MainShiftCashCarry_check.Checked ? Att("CARRYCASH", "1", false) : null;
            if (Command_OK(CMD.DO_SHIFT, "OPEN", cashCarry, null, order, 60000)) {
                // Printing and the status refresh run only in autonomous or print mode;
                // Command_Print itself still requires the print check box, so in autonomous mode
                // alone only the status is refreshed.
                if (BottomAutonom_check.Checked || BottomPrintOn_check.Checked) {
                    Command_Print();
                    ShiftStatus();
                }
            }
            
        }
        private void ShiftClose()
        {
            string? order = MainShiftOptions_check.Checked ? Shift_Options.Options_ShiftClose : null;
            if (Command_OK(CMD.DO_SHIFT, "CLOSE", null, null, order)) {
                if (BottomAutonom_check.Checked || BottomPrintOn_check.Checked) {
                    Command_Print();
                    ShiftStatus();
                }
            }
           
        }

        private void ShiftStatus()
        {
            if(Command_OK(CMD.GET_INFO,"0")) {
                MainShiftStatus_text.Text = "";
                XAttribute? attr;
                if ((attr = x_answer.Root.Attribute("SHIFT")) != null)
                    MainShiftStatus_text.Text = attr.Value;
                if((attr = x_answer.Root.Attribute("STATE")) != null)
                    MainShiftStatus_text.Text += ":" + attr.Value switch 
                    {
                        "0" => "Закрыта",
                        "1" => "Открыта",
                        _   => "Превышена",
                    };

            }
            
        }

        private void ShiftData()
        {
            // The second query is sent only if the first succeeds; replies are not read here.
            // FullData does the same with 3 and 4.
            if (Command_OK(CMD.GET_INFO,"1")) {
                Command_OK(CMD.GET_INFO, "2");
                
            }
        }
        private void FullData()
        {
            if (Command_OK(CMD.GET_INFO, "3")) {
                Command_OK(CMD.GET_INFO, "4");
            }
        }
        private void PrintXreport()
        {
            if (Command_OK(CMD.MAKE_REPORT, "X")) {
                Command_Print();
            }
        }
        private void RepCurrentCalc()
        {
            string? order = MainShiftOptions_check.Checked ? Shift_Options.Options_Report : null;
            if (Command_OK(CMD.MAKE_REPORT, "Z", null, null, order)) {
                Command_Print();
            }
        }
        private void CloseFN()
        {
            // Any answer other than OK in the confirmation dialog cancels before anything is sent.
            if (DialogResult.OK != DialogShow("Закрыть ФН. Это действие необратимо, ФН подлежит замене!!!\nУверены ?"))
                return;
            try 
            {
                Cursor.Current = Cursors.WaitCursor;
                string? order =  MainShiftOptions_check.Checked ? Shift_Options.Options_CloseFN : null;
                if (!Command_OK(CMD.MAKE_FISCAL, "CLOSE", null, null, order))
                    return;
                // The reply text is copied after the close and again after the version query, so
                // saveReportCloseFN gets both; the version query's success is not checked.
                string answer_save = answer ?? "";

                if (BottomAutonom_check.Checked || BottomPrintOn_check.Checked)
                    Command_OK(CMD.PRINT);
  
                Command_OK(CMD.GET_VER, "?");
                string gotoSite;
                string answer_save2 = answer ?? "";
                
                string printAnswer = saveReportCloseFN(answer_save, answer_save2, out gotoSite);

                Response_Form.ClearText();
                Response_Form.Text = "Отчет о закрытии фискального накопителя";
                foreach (string item in printAnswer.Split('\n'))
                {
                    Response_Form.AddLine(item);
                }
                // The site line returned through gotoSite is added after every report line.
                Response_Form.AddLine(gotoSite);
            
                // The cursor is restored before the modal dialog opens; the finally block also
                // restores it on an early return or exception.
                Cursor.Current = Cursors.Default;
                Response_Form.ShowDialog();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void KKTSerialSet()
        {
            try
            {
                // Incomplete masks raise exceptions, and every failure below ends in the catch
                // block, which logs the message with '!'.
                if (!MainDateTimeSerial_model.MaskCompleted)
                    throw new Exception("Введены некорректные данные: номер модели ККТ " + MainDateTimeSerial_model.Text);
                if (!MainDateTimeSerial_number.MaskCompleted)
                    throw new Exception("Введены некорректные данные: серийный номер " + MainDateTimeSerial_number.Text);
                // The serial port count taken before the serial is written is handed to
                // WaitForRestart along with 10.
                var portlen = SerialPort.GetPortNames().Length;
                string sn = MainDateTimeSerial_number.Text;
                // The third model character selects the printer, e.g. model "012" gives printer 1;
                // characters other than '1' or '2' give 0.
                int printerId = MainDateTimeSerial_model.Text[2] switch
                {
                    '1' => 2,
                    '2' => 1,
                    _ => 0
                };
                // That one number is sent unchanged; all others get the label and model prefixed.
                if(sn != "999100002")
                    sn = MainDateTimeSerial_label.Text+MainDateTimeSerial_model.Text + sn;
                // A fixed cashier is set, without logging, before the serial is written; either
                // failure aborts.
                if (!Command_OK(CMD.SET_CASHIER, "ABC_1234567890", null, null, null, 0, false) ||
                    !Command_OK(CMD.SET_SERIAL, sn))
                    throw new Exception("Ошибка записи или запрет установки серийного номера: " + sn);
                WaitForRestart(10, portlen);
                if(!Command_OK(CMD.GET_VER,"X", null, null, null, 0, false))
                    throw new Exception($"Ошибка чтения серийного номера");
                string info = x_answer.Root.Attribute("VER").Value;
                // Verification compares the composed number with the serial read back, ignoring
                // leading spaces; a missing VER, SERIAL or MAC attribute throws and is logged like
                // other errors.
                if (sn != x_answer.Root.Attribute("SERIAL").Value.TrimStart())
                    throw new Exception("Ошибка проверки: серийный номер в ККТ: "+ x_answer.Root.Attribute("SERIAL").Value);
                
                // The writer is flushed but not disposed; disposing it would close
                // SparkSerialFile, which stays open for later entries. Each line holds the serial,
                // the version and a timestamp.
                var sw = new StreamWriter(SparkSerialFile);
                sw.WriteLine(sn + " " + info + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sw.Flush();
                Log_Invoke('.', $"Серийный номер {sn} установлен в ККТ и записан в файл {SparkSerialFile.Name}");
                string MAC = x_answer.Root.Attribute("MAC").Value;
                snCtrl.updateSN(sn, MAC);

                if (!Command_OK(CMD.SET_PRINTER, printerId.ToString()))
                    throw new Exception($"Не удалось установить модель принтера {printerId}");

                // The combo at index 2 of SetupDev must list at least printerId + 1 models so that
                // SelectedIndex and Items accept the index.
                var combo = SetupDev.Controls[2] as ComboBox;
                combo.SelectedIndex = printerId;

                Log_Invoke('.', $"Установлена модель принтера {printerId}: {combo.Items[printerId]}");
            }
            catch (Exception Ex)
            {
                Log_Invoke('!', Ex.Message);
            }
        }
    }
}

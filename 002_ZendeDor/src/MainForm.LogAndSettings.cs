/*
 * Links the main form's log pane, command transport and settings file. Command_OK builds or takes
 * a command string and logs it. It sends the command over LAN, a service connection or a COM port,
 * depending on the checked radio button, then parses the reply in answer into x_answer and logs it
 * with the elapsed time through Log_Invoke and AddLine. Settings live in the XML document
 * init_program. LoadTunings copies them into controls by index into init_elements at startup, and
 * MainForm_FormClosed writes the same indexes back and saves the file. The remaining handlers
 * route buttons to device operations and run a repeating COM/LAN test for each attached device.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;


namespace ZendeDor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Turns a service reply string into an exception. Each of the four known error codes gets
        /// its own message. With ok set to true, any other string raises the initialization error,
        /// so only the four codes pass. With ok false, a normal reply returns quietly.
        /// </summary>
        private void TestErrorFromService(string str, bool ok = false)
        {
            try
            {
                if (str == "ERR_UNKNOWN")
                    throw new Exception("Неизвестная ошибка");
                if (str == "ERR_CONNECTION")
                    throw new Exception("Ошибка подключения к ККТ");
                if (str == "ERR_WAITING_INIT")
                    throw new Exception("Необходимо выдать команду на инициализацию ККТ");
                if (str == "ERR_RUNTIME")
                    throw new Exception("Ошибка выполнения команды");
                if (ok)
                    throw new Exception("Ошибка инициализации ККТ");
            }
            catch (Exception ex)
            {
                // The raw reply is logged with a clock timestamp before the exception is raised
                // again with the same message text.
                Log_Invoke('!', str, 0);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sends one command through the service connection and reads the reply, then checks the
        /// field answer for service error codes. Any exception from the write, the read or the
        /// check is shown to the user and turned into false, so callers only ever see a bool.
        /// </summary>
        private bool Service_CommandExecute(string command)
        {
            bool res = true;
            try
            {
                ServiceFiscalReg.WriteData(DeviceEncoding.GetBytes(command));
                ReadFromService();
                TestErrorFromService(answer, false);
            }
            catch (Exception ex)
            {
                ErrorShow("Ошибка при работе через сервис: ", "", ex);
                res = false;
            }
            return res;
        }       

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox_Log.Clear();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Finds where the caret's line starts and which line it is, so the copy below can
            // offset from the line's first character.
            int i = richTextBox_Log.GetFirstCharIndexOfCurrentLine();
            int n = richTextBox_Log.GetLineFromCharIndex(i);
            // Skips the first 16 characters of the line, the timestamp and direction column
            // written by Log_Invoke, so only the message text is copied. A continuation line of a
            // multi-line message has no such column and is copied whole.
            string line = richTextBox_Log.Lines[n];
            int skip = (line.Length >= 16 && line[12] == ' ' && line[13] == line[14] && line[15] == ' ') ? 16 : 0;
            richTextBox_Log.Select(i + skip, line.Length - skip);
            richTextBox_Log.Copy();
        }

        private void copyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox_Log.SelectAll();
            richTextBox_Log.Copy();
        }

        private void MenuItem_BlueTheme_Click(object sender, EventArgs e)
        {
            // The theme is saved before the restart so that the new process starts with the chosen
            // colors. Cancel leaves everything unchanged.
            if (DialogResult.Cancel != MessageBox.Show("Изменить тему на синюю? Приложение будет перезапущено.", "Цветовая схема", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                ColorTheme.CurrentTheme = ThemeType.Blue;
                ColorTheme.SaveTheme();
                Application.Restart();
            }
        }
        private void MenuItem_GrayTheme_Click(object sender, EventArgs e)
        {

            if (DialogResult.Cancel != MessageBox.Show("Изменить тему на серую? Приложение будет перезапущено.", "Цветовая схема", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                ColorTheme.CurrentTheme = ThemeType.Gray;
                ColorTheme.SaveTheme();
                Application.Restart();
            }
        }

        /// <summary>
        /// Appends one colored line to the log, but only while the log checkbox is on and the
        /// message is not empty. The color comes from the first MarkColors entry whose mark matches
        /// dir, and stays black when none match. The ticks argument picks the 12-character column
        /// before the doubled dir mark, which always makes a 16-character prefix.
        /// </summary>
        private void Log_Invoke(char dir, string message, long ticks = -1)
        {
            {
                if (BottomLog_check.Checked && !string.IsNullOrEmpty(message))
                {
                    LogMessage l = new LogMessage() { color = Color.Black };

                    foreach (LogColors b in MarkColors)
                    {
                        if (dir == b.mark)
                        {
                            l.color = b.color;
                            break;
                        }
                    }

                    // Zero means a wall-clock stamp, for example "12:03:44.125 << ...".
                    if (ticks == 0)
                    {
                        l.message = $"{DateTime.Now.ToString("HH:mm:ss.fff"),12} {dir}{dir} {message}";
                    }
                    else
                    if (ticks < 0)
                    {
                        // Negative ticks leave the time column blank: dir is right-aligned in 14
                        // characters, so it still lands at the 13th and 14th positions like the
                        // other formats.
                        l.message = $"{dir,14}{dir} {message}";
                    }
                    else
                    if (ticks < 10000000)
                    {
                        // Under 10,000,000 ticks (one second) the elapsed time is shown in whole
                        // milliseconds. For example, 2,345,678 ticks gives 234.
                        l.message = $"{ticks / TimeSpan.TicksPerMillisecond,12:d} {dir}{dir} {message}";
                    }
                    else
                    {
                        // From one second up it is shown in seconds with three decimals. For
                        // example, 15,000,000 ticks gives 1.500.
                        l.message = $"{ticks / (decimal)TimeSpan.TicksPerSecond,12:F3} {dir}{dir} {message}";
                    }
                    AddLine(l);
                }
            }
        }

        /// <summary>
        /// Records the text length before appending, so the selection can cover exactly the new
        /// message without its newline and color only that line. It then scrolls to keep the newest
        /// line visible.
        /// </summary>
        private void AddLine(LogMessage line)
        {
            if (string.IsNullOrEmpty(line.message))
                return;
            int currSelStart = richTextBox_Log.Text.Length;
            richTextBox_Log.AppendText(line.message + "\n");
            richTextBox_Log.SelectionStart = currSelStart;
            richTextBox_Log.SelectionLength = line.message.Length;
            richTextBox_Log.SelectionColor = line.color;
            richTextBox_Log.ScrollToCaret();

        }

        /// <summary>
        /// Runs one device command and returns true only when the transport succeeded and the
        /// parsed reply passes Answer_Parse. With cmd FREE, a1 is sent as-is; otherwise COMMAND.Cmd
        /// builds the text from the arguments. A delay of 0 takes the command's default timeout
        /// from COMMAND.Timeout. The delay only reaches the COM path. Setting logger to false hides
        /// the sent and received lines but not the error messages.
        /// </summary>
        public bool Command_OK(Solrerex.CMD cmd, string a1 = "", string a2 = null, string a3 = null, string data = null, long delay = 0, bool logger = true)
        {
            string CMD = cmd == Solrerex.CMD.FREE ? a1 : COMMAND.Cmd(cmd, a1, a2, a3, data);

            if (delay == 0)
            {
                delay = COMMAND.Timeout(cmd);
            }
            if (logger)
                Log_Invoke('<', CMD, 0);
            // Elapsed time covers only the transport call, not reply parsing. It is later passed
            // to Log_Invoke as ticks.
            long start_time = DateTime.Now.Ticks;
            bool ret_val = false;
            if (MainConnectionLan_radio.Checked)
                ret_val = LAN_CommandExecute(CMD);
            else if (MainConnectionSer_radio.Checked)
                ret_val = Service_CommandExecute(CMD);
            else
            {
                // The COM path opens the port on demand and disconnects after every command, so no
                // port stays open between calls.
                if (!ComFiscalReg_IsOpen)
                    COM_Connect(ComSelected);

                // Only these four result codes are handled. Any other code leaves ret_val false
                // with nothing logged.
                switch (COM_CommandExecute(CMD, delay))
                {
                    case Solrerex.ComCodes.RES_SUCCESS:
                        ret_val = true;
                        break;
                    case Solrerex.ComCodes.RES_TIMEOUT:
                        Log_Invoke('!', "Таймаут ответа от ККТ");
                        break;
                    case Solrerex.ComCodes.RES_NAK:
                        Log_Invoke('!', "NAK");
                        break;
                    case Solrerex.ComCodes.RES_GARBAGE:
                        Log_Invoke('!', "Получен мусор");
                        break;
                }

                COM_Disconnect();
            }
            start_time = DateTime.Now.Ticks - start_time;

            if (!ret_val)
            {
                System.GC.Collect();
                return false;
            }

            try
            {
                // A reply that is not well-formed XML throws here and is reported by the catch
                // below as a parse error, returning false.
                x_answer = XDocument.Parse(answer);
                if (x_answer == null)
                {
                    Log_Invoke('!', "Пустой ответ от ККТ!");
                    return false;
                }
                // Answer_Parse decides success from the parsed reply. The reply is logged in red
                // ('!') when it reports failure.
                ret_val = Answer_Parse();
                if (logger)
                    Log_Invoke(ret_val ? '>' : '!', answer, start_time);
                return ret_val;
            }
            catch (Exception ex)
            {
                ErrorShow("Ошибка разбора ответа: ", answer, ex);
                return false;
            }

        }

        /// <summary>
        /// An empty or null line counts as success without sending anything, which lets script
        /// files contain blank lines. The text must parse as XML before it is sent raw as a FREE
        /// command. A parse failure is shown and returns false without contacting the device.
        /// </summary>
        private bool Try_Command(string command)
        {
            if (string.IsNullOrEmpty(command))
                return true;
            try
            {
                x_answer = XDocument.Parse(command);
                return Command_OK(Solrerex.CMD.FREE, command);
            }
            catch (Exception ex)
            {
                ErrorShow("Ошибка разбора команды: ", "", ex);
                return false;
            }
        }

        /// <summary>
        /// Finds the named child of root, or creates it if absent, and sets its text. Root defaults
        /// to the settings root. Setting Value replaces all child nodes, so calling this on a
        /// container such as "REG" or "KM" clears its old children before they are rewritten. Null
        /// or empty data becomes an empty string.
        /// </summary>
        public XElement CreateNodeXML(string name, string data, XElement root = null)
        {
            if (root == null)
                root = init_program.Root;

            XElement node;
            if ((node = root.Element(name)) == null)
                root.Add(node = new XElement(name));
            node.Value = string.IsNullOrEmpty(data) ? "" : data;

            return node;
        }
        /// <summary>
        /// Same write as above, but addressed by index: num selects the element name from
        /// init_elements. The same index table is used by GetStrXML, GetIntXML, LoadTunings and
        /// FormClosed, so the numbers must match across all of them.
        /// </summary>
        public void CreateNodeXML(int num, string data)
        {
            XElement node = init_program.Root.Element(init_elements[num].name);
            if (node != null)
                node.Value = string.IsNullOrEmpty(data) ? "" : data;
            else
                init_program.Root.Add(new XElement(init_elements[num].name, data));
        }
        /// <summary>
        /// Returns def only when the element is missing. An existing but empty element returns an
        /// empty string.
        /// </summary>
        public string GetStrXML(int num, string def = "")
        {
            XElement node = init_program.Root.Element(init_elements[num].name);
            if (node != null)
                return node.Value;
            return def;
        }
        /// <summary>
        /// Any value Convert.ToInt32 rejects yields def. For example, "abc", an empty string or a
        /// number beyond the Int32 range all return def instead of throwing.
        /// </summary>
        public int GetIntXML(int num, int def = 0)
        {
            XElement node = init_program.Root.Element(init_elements[num].name);
            try
            {
                if (node != null)
                    return System.Convert.ToInt32(node.Value);
            }
            catch { }
            return def;
        }
        /// <summary>
        /// Replaces init_program with a fresh document whose "ini" root holds one element per
        /// init_elements entry, set to its default. It then adds the default KM block and saves the
        /// file immediately.
        /// </summary>
        private void DefaultTunings()
        {
            init_program = new XDocument(new XDeclaration("1.0", "windows-1251", "true"),
                      new XElement("ini", ""));
            foreach (Init_xml node in init_elements)
            {
                init_program.Root.Add(new XElement(node.name, node.def));
            }
            DefaultKMData();
            init_program.Save(InitFileName);
        }
        /// <summary>
        /// CreateNodeXML finds or creates "KM" under the root and clears it, then one child is
        /// added per init_km_list entry. The element is returned so callers can read the defaults
        /// straight away.
        /// </summary>
        private XElement DefaultKMData()
        {
            var km = CreateNodeXML("KM", "");
            foreach (Init_xml node in init_km_list)
            {
                km.Add(new XElement(node.name, node.def));
            }
            return km;
        }
        
        /// <summary>
        /// Any exception while reading the values restores the default settings and returns reg as
        /// null. A missing file is written with the default settings first.
        /// </summary>
        private void LoadTunings(out XElement reg)
        {
            // A missing file is replaced by defaults before any value is read, so the reads below
            // always have a document to work on.
            if (!File.Exists(InitFileName) || (init_program = XDocument.Load(InitFileName)) == null)
                DefaultTunings();
            try
            {
                // Window position is clamped to non-negative values and size to at least 800 by
                // 600. A stored width of 640, for example, opens at 800.
                Top = Math.Max(GetIntXML(1), 0);
                Left = Math.Max(GetIntXML(2), 0);
                Width = Math.Max(GetIntXML(3, 800), 800);
                Height = Math.Max(GetIntXML(4, 600), 600);

                MainConnectionLanIP_text.Text = GetStrXML(5);
                MainConnectionLanPort_text.Text = GetIntXML(6, 8200).ToString();
                MainConnectionComBaudrate_comboBox.Text = GetIntXML(7, 115200).ToString();
                MainConnectionSerIP_text.Text = GetStrXML(8);
                MainConnectionSerPort_text.Text = GetIntXML(9, 32040).ToString();
                // Assigning a NumericUpDown a value outside its range throws. The exception lands
                // in the catch below, which resets every setting to its defaults.
                MainConnectionSerID_numeric.Value = GetIntXML(10, 1);

                SetupOFD_data.Rows[0].Cells[0].Value = textBox_IP_OFD.Text = GetStrXML(11);
                SetupOFD_data.Rows[1].Cells[0].Value = numericUpDown_Port_OFD.Value = GetIntXML(12, 19086);
                MainCashierName_text.Text = GetStrXML(13);
                string port = GetStrXML(14);
                TestFirmwareCRC_text.Text = GetStrXML(15);
                BottomPrintOn_check.Checked = GetIntXML(16) == 1;
                SetupOISMdata.Rows[0].Cells[0].Value = textBox_AddressOISM.Text = GetStrXML(17);
                SetupOISMdata.Rows[1].Cells[0].Value = numericUpDown_PortOISM.Value = GetIntXML(18, 21701);
                SetupOKP_data.Rows[0].Cells[0].Value = textBox_AddressOKP.Text = GetStrXML(19);
                SetupOKP_data.Rows[1].Cells[0].Value = numericUpDown_PortOKP.Value = GetIntXML(20, 31101);
                TestFirmwareFile_text.Text = GetStrXML(22);
                // The same length rules as TextBox_FW_File_TextChanged: 19 or more characters
                // enable update, exactly 6 enable upload.
                TestFirmwareUpdate_button.Enabled = TestFirmwareFile_text.Text.Length >= 19;
                TestFirmwareUpload_button.Enabled = TestFirmwareFile_text.Text.Length == 6;
                string ser_num = GetStrXML(23, "");
                bool have_ser = !string.IsNullOrEmpty(ser_num);
                MainDateTimeSerial_number.Enabled = MainDateTimeSerial_model.Enabled = MainDateTimeSerial_button.Enabled = have_ser;
                if (have_ser)
                {
                    // The stored serial is split at the fourth character: three characters of
                    // model, then the number padded to nine digits. For example, "001 12345" gives
                    // model "001" and number "000012345". A stored value shorter than three
                    // characters throws and falls into the default-restoring catch.
                    MainDateTimeSerial_model.Text = ser_num.Substring(0, 3).Trim().PadLeft(3, '0');
                    MainDateTimeSerial_number.Text = ser_num.Substring(3, ser_num.Length - 3).Trim().PadLeft(9, '0');
                }

                // REG may be absent, in which case reg is null even though loading succeeded.
                reg = init_program.Root.Element("REG");

                // A missing KM block is created with defaults in the document, so the marks list
                // is never left without entries from the file. Items are appended to
                // comboBox_Mark, not replacing any already present.
                XElement km = init_program.Root.Element("KM") ?? DefaultKMData();
                foreach (var col in km.Elements())
                {
                    comboBox_Mark.Items.Add(col.Value);
                }

                return;
            }
            catch
            {
                DefaultTunings();
                reg = null;
            }
        }

        /// <summary>
        /// Writes every control back to the same init_elements indexes that LoadTunings reads,
        /// rebuilds the REG and KM blocks, then saves the file.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveWindowPosition();
            snCtrl.closeFiles();

            CreateNodeXML(0, "ru");
            CreateNodeXML(1, Convert.ToString(Top));
            CreateNodeXML(2, Convert.ToString(Left));
            CreateNodeXML(3, Convert.ToString(Width));
            CreateNodeXML(4, Convert.ToString(Height));
            CreateNodeXML(5, MainConnectionLanIP_text.Text);
            CreateNodeXML(6, MainConnectionLanPort_text.Text);
            CreateNodeXML(7, MainConnectionComBaudrate_comboBox.Text);
            CreateNodeXML(8, MainConnectionSerIP_text.Text);
            CreateNodeXML(9, MainConnectionSerPort_text.Text);
            CreateNodeXML(10, MainConnectionSerID_numeric.Text);
            CreateNodeXML(11, textBox_IP_OFD.Text);
            CreateNodeXML(12, numericUpDown_Port_OFD.Value.ToString());
            CreateNodeXML(13, MainCashierName_text.Text);
            // Index 14 records the selected COM button's text, or "LAN" or "SERVICE" when no COM
            // button is selected. If neither radio is checked either, the earlier value stays.
            if (ComSelected != null)
            {
                CreateNodeXML(14, ComSelected.Text);
            }
            else
            {
                if (MainConnectionLan_radio.Checked)
                    CreateNodeXML(14, "LAN");
                else if (MainConnectionSer_radio.Checked)
                    CreateNodeXML(14, "SERVICE");
            }
            CreateNodeXML(15, TestFirmwareCRC_text.Text);
            CreateNodeXML(16, BottomPrintOn_check.Checked ? "1" : "0");
            CreateNodeXML(17, textBox_AddressOISM.Text);
            CreateNodeXML(18, numericUpDown_PortOISM.Value.ToString());
            CreateNodeXML(19, textBox_AddressOKP.Text);
            CreateNodeXML(20, numericUpDown_PortOKP.Value.ToString());
            CreateNodeXML(22, TestFirmwareFile_text.Text);
            // The serial is stored as 12 characters, three for the model and nine for the number,
            // matching the split in LoadTunings. It is only written while the serial button is
            // visible.
            if (MainDateTimeSerial_button.Visible)
                CreateNodeXML(23, MainDateTimeSerial_model.Text.Trim().PadLeft(3, '0') + MainDateTimeSerial_number.Text.Trim().PadLeft(9, '0'));

            // Clearing REG first means rows removed from the grid do not survive in the file. Each
            // row's header text becomes an element name, so it must be a valid XML name.
            XElement node = CreateNodeXML("REG", "");
            foreach (DataGridViewRow r in Reg_data.Rows)
            {
                CreateNodeXML(r.HeaderCell.Value.ToString(), r.Cells[0].Value?.ToString(), node);
            }
            int tax = 0;
            // Each checked tax item i sets bit i. For example, items 0 and 2 checked give 5,
            // stored as "05".
            for (int i = 0; i < RegDataTax_checkedList.Items.Count; ++i)
            {
                if (RegDataTax_checkedList.GetItemChecked(i))
                    tax |= (1 << i);
            }
            CreateNodeXML("TAX", tax.ToString("X2"), node);
            CreateNodeXML("ModeA", RegDataModeA_checkList.Get().ToString("X2"), node);
            CreateNodeXML("ModeB", RegDataModeB_checkList.Get().ToString("X2"), node);

            // KM is cleared and rewritten as M0, M1 and so on, one element per combo item in list
            // order.
            node = CreateNodeXML("KM", "");
            for (int i = 0; i < comboBox_Mark.Items.Count; ++i)
            {
                CreateNodeXML("M" + i, comboBox_Mark.Items[i].ToString(), node);
            }

            init_program.Root.Save(InitFileName);
            StreamWriter objWrite = new StreamWriter(SparkSerialFile);
            objWrite.Flush();
            objWrite.Close();
            SparkSerialFile.Close();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            Progress?.Resize(ClientSize.Width);
        }

        /// <summary>
        /// Runs the resize and receipt-item handlers once so the progress bar width and repeat
        /// field state match the form as first shown.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            MainForm_Resize(sender, e);
            TestAutoReceiptItems_numeric_ValueChanged(null, e);
            Initialize_COM_buttons(false);
        }

        #region ОСНОВНЫЕ ФУНКЦИИ
        #region Дата/время/версия/серийный номер
        /// <summary>
        /// Throws when the device clock's date differs from today or its time of day is 300 seconds
        /// or more away from the PC's. DateTime.MinValue from GetDateTime is taken as no reading
        /// and returns silently.
        /// </summary>
        private void CheckDateTime()
        {
            DateTime rtc = GetDateTime(true);
            if (rtc.Equals(DateTime.MinValue))
                return;
            DateTime now = DateTime.Now;
            double diff = (rtc.TimeOfDay - now.TimeOfDay).TotalSeconds;
            if (!rtc.Date.Equals(now.Date))
            {
                throw new Exception(string.Format("Дата в ККТ [{0:d}] отличается от текущей !!!", rtc));
            }

            // The window is -300 up to but not including +300 seconds. For example, device
            // 12:04:59 against PC 12:00:00 gives 299 and passes, while 12:05:00 gives 300 and
            // throws.
            if (diff >= 300 || diff < -300)
                throw new Exception(string.Format("Время в ККТ [{0:t}] отличается от текущего более, чем на 5 минут !!!", rtc));
        }
        private void MainDateTimeGet_button_Click(object sender, EventArgs e)
        {
            try
            {
                CheckDateTime();
            }
            catch (Exception ex)
            {
                Log_Invoke('!', ex.Message);
            }            
        }
        private void MainDateTimeSet_button_Click(object sender, EventArgs e)
        {
            SetDateTime(true);
        }
        private void MainDateTimeVersion_button_Click(object sender, EventArgs e)
        {
            GetVersion();
        }
        private void MainDateTimeSerial_button_Click(object sender, EventArgs e)
        {
            KKTSerialSet();
        }
        #endregion
        #region Кассир
        private void MainCashierGet_button_Click(object sender, EventArgs e)
        {
            GetCashier();
        }
        private void MainCashierSet_button_Click(object sender, EventArgs e)
        {
            SetCashier();
        }
        #endregion
        #region Смены
        private void MainShiftOpen_button_Click(object sender, EventArgs e)
        {
            ShiftOpen();
        }
        private void MainShiftClose_button_Click(object sender, EventArgs e)
        {
            ShiftClose();
        }
        private void MainShiftOptions_button_Click(object sender, EventArgs e)
        {
            Shift_Options.ShowDialog();
        }
        private void MainShiftGet_button_Click(object sender, EventArgs e)
        {
            ShiftStatus();
        }
        #endregion
        #region Отчеты
        private void MainReportsShift_button_Click(object sender, EventArgs e)
        {
            ShiftData();
        }
        private void MainReportsFN_button_Click(object sender, EventArgs e)
        {
            FullData();
        }
        private void MainReportsX_button_Click(object sender, EventArgs e)
        {
            PrintXreport();
        }
        private void MainReportsCurrent_button_Click(object sender, EventArgs e)
        {
            RepCurrentCalc();
        }
        private void MainReportsCloseFN_button_Click(object sender, EventArgs e)
        {
            CloseFN();
        }
        #endregion
        #region Документы
        private void MainDocumentGet_button_Click(object sender, EventArgs e)
        {
            GetDocStatus();
        }
        private void MainDocumentCancel_button_Click(object sender, EventArgs e)
        {
            // The receipt button caption, tooltip and corr flag are reset after the call, without
            // checking DocCancel's result.
            DocCancel();
            button_CheckOpen.Text = "ЧЕК";
            toolTip1.SetToolTip(button_CheckOpen, "Открыть кассовый чек");
            corr = false;
        }
        private void MainDocumentPrint_button_Click(object sender, EventArgs e)
        {
            DocFromFN(MainDocumentPrint_check.Checked, MainDocument_numeric.Value);
        }
        #endregion

        /// <summary>
        /// Clicking while the test runs sets stop_scan, which the wait loops below see and end on.
        /// Starting needs at least two enabled COM buttons; the first and last enabled ones are
        /// used.
        /// </summary>
        private void MainConnectionTest_button_Click(object sender, EventArgs e)
        {
            if (MainConnectionTest_button.Text.Equals("Остановить"))
            {
                stop_scan = true;                
            }
            else
            if (Com.Count(p => p.Enabled) < 2)
            {
                Log_Invoke('!', "НЕОБХОДИМО ПОДКЛЮЧЕНИЕ ПО 2-м COM ПОРТАМ !!! ");
            }
            else
            {
                MainConnectionTest_button.Text = "Остановить";
                // Remembers the number of serial ports present at the start, so the loop can
                // detect a device being unplugged and a new one attached.
                int start_cnt = SerialPort.GetPortNames().Length;
                ComButton com0 = Com.First(p => p.Enabled);
                ComButton com1 = Com.Last(p => p.Enabled);
                RadioButton lan = MainConnectionLan_radio;
                String hostname = "LAN " + MainConnectionLanIP_text.Text;

                richTextBox_Log.Clear();
                richTextBox_Log.Refresh();

                stop_scan = false;

                try
                {//             GET         SET
                    // Each pass checks the clock through com0, sets it through com1 and reads it
                    // back over LAN. A failed CheckRTC throws, and that exception ends the whole
                    // test through the catch below.
                    while (true)//COM0  ->  COM1  ->  LAN   ->    ЗАВЕРШЕНИЕ
                    {
                        com0.Checked = true;
                        DateTime rtc0 = GetDateTime(false);
                        if (!CheckRTC(rtc0, com0.Text)) throw new Exception();
                        richTextBox_Log.Refresh();

                        com1.Checked = true;
                        rtc0 = SetDateTime(false);
                        if (!CheckRTC(rtc0, com1.Text)) throw new Exception();
                        richTextBox_Log.Refresh();

                        lan.Checked = true;
                        rtc0 = GetDateTime(false);
                        if (!CheckRTC(rtc0, hostname)) throw new Exception();
                        richTextBox_Log.Refresh();

                        com1.Checked = true;
                        if (RunTest())
                            Log_Invoke('.', "ТЕСТ ЗАВЕРШЕН УСПЕШНО. Отключите устройство...");
                        else
                            Log_Invoke('!', "ТЕСТ: ЧТО-ТО ПОШЛО НЕ ТАК. Отключите устройство...");

                        // Waits until the port count changes, meaning the device was unplugged.
                        // Application.DoEvents keeps the stop button clickable during the wait.
                        while (start_cnt == SerialPort.GetPortNames().Length)
                        {
                            Application.DoEvents();
                            if (stop_scan)
                                throw new Exception();
                        }
                        Log_Invoke('.', "Подключите другое устройство...");

                        // Then waits until the count is back to at least its starting value before
                        // running the next pass on the new device.
                        while (start_cnt > SerialPort.GetPortNames().Length)
                        {
                            Application.DoEvents();
                            if (stop_scan)
                                throw new Exception();
                        }

                        richTextBox_Log.Clear();
                        richTextBox_Log.Refresh();
                        Thread.Sleep(2000);
                    }
                }
                catch { Log_Invoke('!', "Тест остановлен."); }
                MainConnectionTest_button.Text = "ТЕСТ COM+USB+LAN";
            }
        }
        #endregion
        #region СТАТУС/ИТОГИ
        /// <summary>
        /// If the cell holds an integer that is a valid index into mess, the matching text is
        /// appended to it. For example, "2" becomes "2" plus mess[2]. Non-numeric values and
        /// out-of-range indexes are left unchanged.
        /// </summary>
        static private void AddMessage(DataGridViewCell cell, string[] mess)
        {
            String val = cell.Value.ToString();
            int num;
            if (int.TryParse(val, out num))
            {
                if (num >= 0 && num < mess.Length)
                    cell.Value = val + mess[num];
            }
        }
        private void Button_Status_FN_Click(object sender, EventArgs e)
        {
            Status_FN();
            return;
        }
        private void Button_Totals_FN_Click(object sender, EventArgs e)
        {
            Totals_FN();
        }

        private void StatusOFD_button_Click(object sender, EventArgs e)
        {
            if (Command_OK(Solrerex.CMD.GET_INFO, "O"))
            {
                FillStringGridRows(StatusOFD1_data.Rows);
                // The first row of the grid filled from the reply becomes the pending messages
                // text.
                textBox_PendingMSG.Text = StatusOFD1_data.Rows[0].Cells[0].Value.ToString();
            }
        }

        private void Button_Status_DM_Click(object sender, EventArgs e)
        {
            Status_DM();
        }
        #endregion
        #region Тестирование
        /// <summary>
        /// When receipts are generated automatically, repeats are allowed only for 10 items or
        /// fewer. At 11 or more the repeat field is locked at 1.
        /// </summary>
        private void TestAutoReceiptItems_numeric_ValueChanged(object sender, EventArgs e)
        {
            if (!autoGenReceipt) return;

            TestAutoReceiptRepeat_numeric.Enabled = TestAutoReceiptItems_numeric.Value < 11;
            if (!TestAutoReceiptRepeat_numeric.Enabled)
                TestAutoReceiptRepeat_numeric.Value = 1;
        }
        private void TextBox_FW_File_TextChanged(object sender, EventArgs e)
        {
            TestFirmwareUpdate_button.Enabled = TestFirmwareFile_text.Text.Length >= 19;
            TestFirmwareUpload_button.Enabled = TestFirmwareFile_text.Text.Length == 6;
        }
        /// <summary>
        /// Sends each line of the chosen text file as a raw command through Try_Command. A failed
        /// line does not stop the script. Only an exception while reading the file ends it early.
        /// </summary>
        private void Button_Script_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Выберите файл скрипта";
            openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            FileStream fs = null;
            StreamReader sr = null;
            int cnt;

            try
            {
                fs = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs);
            }
            catch (Exception ex)
            {
                ErrorShow("Ошибка открытия файла скрипта: ", "", ex);
                if (sr != null) sr.Close();
                if (fs != null) fs.Close();
                return;
            }

            cnt = 1;
            richTextBox_Log.SuspendLayout();
            try
            {
                string CMD;
                while ((CMD = sr.ReadLine()) != null)
                {
                    cnt++;
                    Try_Command(CMD);
                }
            }
            catch (Exception ex)
            {
                ErrorShow($"Ошибка чтения строки #{cnt} файла скрипта", "", ex);
            }
            finally
            {
                richTextBox_Log.ResumeLayout();
                sr.Close();
                fs.Close();
            }


        }

        /// <summary>
        /// Cuts only after the feed command succeeded.
        /// </summary>
        private void Button_PaperCut(object sender, EventArgs e)
        {
            if (Command_OK(Solrerex.CMD.FEED, "24"))
            {
                Command_OK(Solrerex.CMD.CUT);
            }
        }

        /// <summary>
        /// Rejects empty or whitespace-only input and malformed XML before showing the wait cursor,
        /// so an invalid command never reaches the device.
        /// </summary>
        private void Button_ManualCommand_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TestCommand_comboBox.Text.Trim()))
            {
                ErrorShow("Команда не задана", "", null);
                return;
            }

            try
            {
                XDocument.Parse(TestCommand_comboBox.Text);
            }
            catch (Exception ex)
            {
                ErrorShow("Ошибка разбора команды: ", "", ex);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            _ = Try_Command(TestCommand_comboBox.Text);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter in the command box sends the command as if the button had been clicked.
        /// </summary>
        private void ComboBox_Command_KeyPressed(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Button_ManualCommand_Click(sender, e);
            }
        }

        private void Button_Drawer_Open_Click(object sender, EventArgs e)
        {
            Drawer_Open(sender, e);
        }

        private void Button_ResetPrinter_Click(object sender, EventArgs e)
        {
            ResetPrinter();
        }

        private void Button_RestartFN_Click(object sender, EventArgs e)
        {
            RestartFN();
        }
        private void Button_EraseSPI_Click(object sender, EventArgs e)
        {
            EraseSPI();
        }
        private void Button_ResetFN_Click(object sender, EventArgs e)
        {
            ResetFN();
        }
        private void Button_FW_Upload_Click(object sender, EventArgs e)
        {
            FW_Upload();
        }
        #endregion
    }
}

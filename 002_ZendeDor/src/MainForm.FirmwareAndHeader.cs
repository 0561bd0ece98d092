/*
 * Drives firmware, logo and print-header work on a device through command calls, plus a few test
 * buttons. A firmware download reads and checks a .bin file and patches its serial byte. It then
 * uploads the file as 256-byte hex chunks through Command_Flash: mode 1 prepares an area with the
 * total length, mode 2 writes each chunk at an address, and mode 3 finishes; mode 4 then queries
 * the status, and the firmware can be installed next. Installing resets the device, waits for its
 * port to return, and writes an embedded image when the device CRC differs from it; settings can
 * be saved and restored around the reboot. Attributes are read from x_answer right after a
 * command, so the command just before each read decides which answer it sees. Header editing keeps
 * four grids and mirrors the current row's format cells into shared controls and back.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using ZendeDor.wizard;
using static ZendeDor.Solrerex;
using System.IO.Ports;

namespace ZendeDor

{
    /// <summary>
    /// Главная форма управления
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Queries the flash with mode 4 and builds a status that succeeds only when every check
        /// passes: all four attributes are present, LENGTH parses, the status is 1, 3 or 7, MARK
        /// equals DEADBEEF, and CRC32 matches the CRC text box. If the command itself fails, the
        /// default status is returned with Success false and an empty message.
        /// </summary>
        private FW_Status Check_FW_Status(bool trace=true)
        {
            // Defaults describe a failed, empty status; Mark and CRC start as empty strings so the
            // Equals calls below never run on null.
            var st = new FW_Status(){Success=false, Status='0', Length=0, Mark="", CRC="", rmsg=""};
            if(Command_Flash(4, 0, 123, null, null, trace))
            {
                var fla = x_answer.Root.Attribute("FLASH");
                var fln = x_answer.Root.Attribute("LENGTH");
                var fps = x_answer.Root.Attribute("MARK");
                var crc = x_answer.Root.Attribute("CRC32");
                // Non-short-circuit & is used, but all four operands are plain null checks, so the
                // result is the same as with &&.
                st.Success = (fla != null & fln != null & fps != null & crc != null);
                // An answer lacking LENGTH fails the parse and so reports failure.
                st.Success &= int.TryParse(fln?.Value, out st.Length);
                // The status is the fourth character of the FLASH value; for example, a value
                // whose fourth character is '3' selects the "ready to install" case.
                if(fla != null) st.Status = fla.Value[3];

                st.rmsg = $"Статус = {st.Status}: ";
                switch(st.Status)
                {
                    // Status '0' and unknown codes force failure even if the other attributes are
                    // fine.
                    case '0':   st.rmsg += "Прошивка не загружена!";     st.Success = false;  break;
                    case '1':   st.rmsg += "Прошивка загружена!";        break;
                    case '3':   st.rmsg += "Прошивка готова к установке!";     break;
                    case '7':   st.rmsg += "Прошивка установлена!";      break;
                    default:    st.rmsg += "Некорректный статус!";    st.Success = false;     break;
                }
                st.rmsg += $"\nРазмер = {st.Length} байт";
                if(fps != null) st.Mark = fps.Value;
                var b = st.Mark.Equals("DEADBEEF");
                st.rmsg += "\nПризнак = " + st.Mark + ": " + (b ? "Файл записан корректно!" : "Файл пустой или некорректный!");
                st.Success &= b;
                if(crc != null) st.CRC = crc.Value;
                // This is an exact, case-sensitive string match against the box text, which a
                // download fills with an upper-case, 8-digit CRC, so the device must report it in
                // that same form.
                b = st.CRC.Equals(TestFirmwareCRC_text.Text);
                st.rmsg += "\nCRC32 = " + st.CRC + ": Контрольная сумма " + (b ? "корректная!" : "некорректна!");
                st.Success &= b;
            }
            return st;
        }

        /// <summary>
        /// The message goes to the info or error dialog depending on Success; after a failed
        /// command it is empty.
        /// </summary>
        private void Button_FW_Status_Click(object sender, EventArgs e)
        {
            var st = Check_FW_Status(true);
            if(st.Success) InfoShow(st.rmsg, ""); else ErrorShow(st.rmsg, "");
        }


        private void Button_Do_Update_Click(object sender, EventArgs e)
        {
            // Resets the device, waits for it to come back, brings the embedded image up to date,
            // and then, if requested, compares the device CRC with the CRC of the downloaded file.
            void do_update()
            {
                Log_Invoke(' ', "Обновление устанавливается. Устройство будет перезагружено...");
                richTextBox_Log.Refresh();
                // The port count is taken before the reset command so WaitForRestart can wait for the
                // device's port to come back after the reboot.
                int ports = SerialPort.GetPortNames().Length;
                // Job "6" is sent to the device; the wait runs only when the device acknowledges
                // it.
                if(Command_OK(Solrerex.CMD.DEVICE_JOB, "6", null,null,null,0, true))
                    WaitForRestart(30, ports);
                // updated=true makes load_legal_FW re-read the CRC after writing and throw on a
                // mismatch.
                load_legal_FW(true);
                if(TestFirmwareCRC_check.Checked)
                {
                    // SERIAL and CRC32 are taken from whatever answer x_answer holds now, so this
                    // depends on the last command sent before it.
                    get_version_data(true, out char _, out uint crc);
                    // The box holds hex text, so it is parsed as hex; for example, "1A2B3C4D"
                    // becomes 0x1A2B3C4D and is compared with the device value.
                    if(crc == uint.Parse(TestFirmwareCRC_text.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture))
                        Log_Invoke('.', $"Прошивка установлена успешно, CRC: {crc:X8}");
                    else
                        Log_Invoke('!', $"Ошибка CRC: {crc:X8}");
                    richTextBox_Log.Refresh();
                }
            }

            try
            {
                // Without the settings option only the update runs; with it, device settings and
                // the four network/service grids are read first and written back after the reboot.
                if(!TestFirmwareSettings_check.Checked)
                    do_update();
                else
                {
                    Log_Invoke(' ', "Считывание текущих настроек...");
                    richTextBox_Log.Refresh();
                    var Set = new Setup();
                    // trace=false keeps the individual commands out of the log while settings are
                    // read.
                    Setup_Get(Set, false);

                    if(Command_Get_LAN(false)) FillStringGridRows(SetupLAN_data.Rows);
                    if(Command_Get_OFD(false)) FillStringGridRows(SetupOFD_data.Rows);
                    if(Command_Get_OISM(false)) FillStringGridRows(SetupOISMdata.Rows);
                    if(Command_Get_OKP(false)) FillStringGridRows(SetupOKP_data.Rows);

                    // Undo reverts the last undoable edit of the log box before the OK line is
                    // written.
                    richTextBox_Log.Undo();
                    Log_Invoke('.', "Считывание текущих настроек -> ОК");

                    do_update();
                
                    // Settings are read again after the reboot so a changed COM baud rate can be
                    // reported before the saved values are restored.
                    var cSet = new Setup();
                    Setup_Get(cSet, false);
                    if(cSet[Setup.Key.ComBaudrate] != Set[Setup.Key.ComBaudrate])
                        Log_Invoke('!', $"Скорость COM порта слетела. Восстанавливаем {Set[Setup.Key.ComBaudrate]}");
                    Set.CheckChanged(cSet);

                    Log_Invoke(' ', "Восстановление настроек...");
                    richTextBox_Log.Refresh();
                    // The saved values are pushed back, and all settings are selected so the Set
                    // commands below send them.
                    Setup_Set(Set, false);
                    Setup_SelectAll(true);

                    // OKP, OISM, OFD and LAN are written in that order, and each runs only if the
                    // one before it succeeded.
                    if(Command_Set_OKP(false) && Command_Set_OISM(false) && Command_Set_OFD(false))
                        Command_Set_LAN(false);

                    // Selection is cleared again so later manual Set actions are not affected.
                    Setup_SelectAll(false);
                }
            }
            catch (Exception ex)
            {
                // Any failure in reading, updating or restoring ends the whole operation with one
                // log line; nothing is rethrown.
                Log_Invoke('!', ex.Message);
            }
        }
        /// <summary>
        /// Returns the result of VersionEqualOrNewer against "1.4.0", and outputs a serial class
        /// character ('1' or '2') and the firmware CRC taken from the current x_answer.
        /// </summary>
        private bool get_version_data(bool fw, out char ser, out uint crc)
        {
            bool legalFW = VersionEqualOrNewer(fw, "1.4.0");
            var serial = x_answer.Root.Attribute("SERIAL");
            var fwcrc = x_answer.Root.Attribute("CRC32");
            // The starting guess is the third character of the model text, replaced by '1' when it
            // is neither '1' nor '2'.
            ser = MainDateTimeSerial_model.Text[2];
            if(!"12".Contains(ser)) ser = '1';
            // The SERIAL attribute overrides that guess only if it parses as an int and its sixth
            // character is '1' or '2'; for example, "123452789" gives '2'.
            if(serial != null && !string.IsNullOrEmpty(serial.Value) && int.TryParse(serial.Value, out int i) && "12".Contains(serial.Value[5]))
                ser = serial.Value[5];
            // A missing or non-hex CRC32 throws, which aborts the caller and lands in its catch
            // block.
            if(fwcrc == null) throw new Exception("Не удалось получить CRC прошивки");
            if(!uint.TryParse(fwcrc.Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out crc))
                throw new Exception($"Некорректный CRC: {fwcrc}");
            return legalFW;
        }
        /// <summary>
        /// Writes the embedded image to flash area 124 when the device CRC differs from it; it does
        /// nothing when the version check fails or the CRCs already match.
        /// </summary>
        private void load_legal_FW(bool updated)
        {
            if(!get_version_data(false, out char ser, out uint crc))
                return;

            // The whole embedded resource is read into memory; its length decides the upload size.
            using var ca = typeof(MainForm).Assembly.GetManifestResourceStream("ZendeDor.Resources.SOLREREX-F1_1.4.1.bin");
            int fln = (int)ca.Length;
            byte[] d = new byte[fln];
            ca.Read(d, 0, fln);
            // For serial class '2', bytes at length-8 and length-2 are set to 0x32, the ASCII code
            // of '2', before the CRC is taken, so the compared CRC is that of the patched image.
            if(ser == '2') d[fln-8] = d[fln-2] = 0x32;

            var imageCrc = CRC32.GetCRC32(d, fln);
            // A matching CRC means the device already has this image, and no flash work is done.
            if(crc == imageCrc) return;

            Log_Invoke(' ', "Проверка FLASH памяти...");
            richTextBox_Log.Refresh();
            // Mode 1 prepares area 124 for the full image length; on failure the answer is parsed
            // so its text can go into the exception.
            if(!Command_Flash(1, fln, 124, null, null, true))
            {
                Answer_Parse();
                throw new Exception("Не удалось проверить FLASH память: " + answer);
            }
            Progress.Start(Progress_Bar.MODE.OPE, fln, 1);
            // One step is a twentieth of the bar maximum, and a step is taken only when the write
            // address has reached the bar value, so the bar moves in about 20 jumps.
            Progress.Bar.Step = Progress.Bar.Maximum / 20;
            int adr = 0;
            // fin is passed as the trace flag, so only the first chunk and the last chunk are
            // traced. For 1000 bytes, chunks go at 0 (traced), 256, 512, and then 768 with 232
            // bytes (traced).
            bool fin = true;
            var remain = (long)fln;
            while(remain > 0)
            {
                int l = min((int)remain, 256);
                string hex = "";
                for(int p = adr; p < adr+l; p++)
                {
                    byte b = d[p];
                    // Each byte becomes two characters from hex_char, high nibble first, so a
                    // 256-byte chunk sends 512 characters.
                    hex += hex_char[(b >> 4)].ToString() + hex_char[(b & 15)];
                }
                if(!Command_Flash(2, l, adr, null, hex, fin))
                    throw new Exception(string.Format("Сбой FLASH на {0:d}/{1:d}", adr, fln));
                if(adr >= Progress.Bar.Value)
                    Progress.Bar.PerformStep();
                remain -= l;
                adr += l;
                // After this chunk, the next one is traced only if it is the last, which is when
                // 256 or fewer bytes remain.
                fin = (256 >= remain);
            }
            // Mode 3 finishes the area; if it fails, the bar is not stopped here.
            if(!Command_Flash(3, 0,0,null,null, true))
            {
                Answer_Parse();
                throw new Exception("Не удалось проверить FLASH память: " + answer);
            }
            Progress.Stop();
            if(updated)
            {
                // The CRC is checked again only after an install (updated=true); it must now equal
                // the CRC of the written image.
                get_version_data(false, out ser, out crc);
                if(crc != imageCrc)
                    throw new Exception("Сбой при проверке FLASH памяти: ошибка CRC");
            }
            Log_Invoke('.', "Готово!");
        }

        private void Button_FW_Download_Click(object sender, EventArgs e)
        {
            // Update mode comes from the Update button: traces are off for the main commands, and
            // installing starts without asking.
            bool update_mode = sender.Equals(TestFirmwareUpdate_button);
            byte[] fw;
            // Returns null when the user cancels the file dialog, which makes the caller return
            // silently.
            byte[] get_fw_file() // пытаемся прочитать как бинарник прошивку в память
            {
                // A name with no backslash is taken as relative to the application directory; any
                // name containing a backslash is used as given.
                var fn = (TestFirmwareFile_text.Text.LastIndexOf('\\') != -1 ? "" : Path.GetDirectoryName(AppContext.BaseDirectory) + "\\")
                    + TestFirmwareFile_text.Text;
                if(string.IsNullOrEmpty(fn) || !File.Exists(fn))
                {
                    openFileDialog1.Title = "Выбор файла прошивки";
                    openFileDialog1.Filter = "Бинарные файлы (*.bin)|*.bin";
                    if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return null;

                    fn = openFileDialog1.FileName;
                    if (string.IsNullOrEmpty(fn) || !File.Exists(fn)) throw new Exception("Файл прошивки не найден!");
                    TestFirmwareFile_text.Text = fn;
                }

                var e = Path.GetExtension(fn);
                if (!e.Equals(".bin", StringComparison.OrdinalIgnoreCase))
                    throw new Exception("Неверный тип " + e + ": файл прошивки должен иметь расширение .bin");

                using FileStream fb = new(fn, FileMode.Open, FileAccess.Read, FileShare.Read);
                int fln = (int)fb.Length;
                // Only files from 256 KiB to 320 KiB are accepted, that is 262144 to 327680 bytes.
                if(fln<1024*256 || fln>1024*320) throw new Exception($"Некорректный размер ({fln} байт) файла прошивки!");
                byte[] x = new byte[fln];
                fb.Read(x, 0, fln);
                fb.Close();

                return x;
            }
            // Checks the file tail: three ASCII digits at length-4..length-2, a zero byte at
            // length-1 and at length-5, and a 7-byte "1.x.y" string at length-12..length-6. It
            // returns x, or 0 when any check fails; for example, "1.5.012" returns 5.
            int check_fw_file()
            {
                var fw_pln = Encoding.ASCII.GetString(fw, fw.Length-4, 3); // признак прошивки - ожидаем трехзначное число
                if(fw[fw.Length-1] != 0 || fw[fw.Length-5] != 0 || fw_pln.Length != 3 || !fw_pln.All(x => x >= '0' && x <= '9'))
                    return 0; // сбой тестирования признака прошивки

                var fw_date = Encoding.ASCII.GetString(fw, fw.Length-12, 7).Split('.'); // ожидаем через разделитель три части
                if(fw_date == null || fw_date.Length != 3
                    || !int.TryParse(fw_date[0], out int i) || i != 1 // первая группа может быть только единицей
                    || !int.TryParse(fw_date[1], out i)
                    || !int.TryParse(fw_date[2], out int _))
                    return 0;

                // i holds the second group here, because the TryParse on fw_date[1] wrote over the
                // first group's value.
                return i;
            }
            // Uploads the file through mode 2 in the same 256-byte chunks as load_legal_FW, with
            // first/last-chunk tracing, and then finishes with mode 3.
            void load_true_FW()
            {
                Log_Invoke(' ', "Загрузка файла прошивки...");
                richTextBox_Log.Refresh();
                Progress.Start(Progress_Bar.MODE.OPE, fw.Length, 1);
                Progress.Bar.Step = Progress.Bar.Maximum / 20;
                int adr = 0;
                bool fin = true;
                var remain = (long)fw.Length;
                while(remain > 0)
                {
                    int l = min((int)remain, 256);
                    string hex = "";
                    for(int p = adr; p < adr+l; p++)
                    {
                        byte b = fw[p];
                        hex += hex_char[(b >> 4)].ToString() + hex_char[(b & 15)];
                    }
                    if(!Command_Flash(2, l, adr, null, hex, fin))
                        throw new Exception(string.Format("Сбой загрузки файла на {0:d}/{1:d}", adr, fw.Length));
                    if(adr >= Progress.Bar.Value)
                        Progress.Bar.PerformStep();
                    remain -= l;
                    adr += l;
                    fin = (256 >= remain);
                }
                if(!Command_Flash(3, 0,0,null,null, !update_mode))
                {
                    Answer_Parse();
                    throw new Exception("Сбой при загрузке файла: " + answer);
                }
                Log_Invoke(' ', $"Загрузка файла завершена, всего байт: {fw.Length}");
                Progress.Stop();
            }

            try
            {
                fw =get_fw_file();
                if(fw == null || fw.Length == 0) return;

                // The device serial class is taken from the current answer; this throws and aborts
                // the download when that answer has no usable CRC32.
                get_version_data(true, out char device_serial, out uint _);
                int fw_mode = check_fw_file();
                // Files reporting 3 or higher get their last digit, at length-2, replaced with the
                // device serial class character before the CRC is computed.
                if(fw_mode >= 3)
                    fw[fw.Length-2] = (byte)device_serial;

                // The CRC of the patched file is shown as 8 upper-case hex digits; Check_FW_Status
                // later compares the device CRC with this text.
                TestFirmwareCRC_text.Text = CRC32.GetCRC32(fw, fw.Length).ToString("X8");
                // The CRC goes to the device only when CRC checking is enabled; otherwise an empty
                // string is sent.
                string crc = TestFirmwareCRC_check.Checked ? TestFirmwareCRC_text.Text : "";
                richTextBox_Log.Clear();
                DateTime dt = DateTime.Now;
                Cursor.Current = Cursors.WaitCursor;
                Log_Invoke(' ', "Очистка SPI памяти...");
                richTextBox_Log.Refresh();
                // Command mode on the bar, with 5000 and 500, covers the erase command, which has
                // no chunks to count.
                Progress.Start(Progress_Bar.MODE.CMD, 5000, 500);
                // Mode 1 prepares area 123 for the full file length, the same area that the status
                // query in Check_FW_Status reads.
                if(!Command_Flash(1, fw.Length, 123, crc, null, !update_mode))
                {
                    Answer_Parse();
                    throw new Exception("Не удалось очистить SPI память: " + answer);
                }
                Progress.Stop();
                load_true_FW();

                // Files reporting 4 or higher also bring the embedded image up to date, without
                // the CRC recheck done after an install.
                if(fw_mode >= 4)
                    load_legal_FW(false);

                Cursor.Current = Cursors.Default;
                TimeSpan ts = DateTime.Now.Subtract(dt);
                Log_Invoke(' ', "Проверка корректности загруженного файла...");
                // The status check fails unless the device reports the same CRC as the box; the
                // message is shown and then rethrown so the catch logs it.
                var stl = Check_FW_Status(!update_mode);
                if(!stl.Success)
                {
                    ErrorShow(stl.rmsg, "");
                    throw new Exception(stl.rmsg);
                }
                Log_Invoke(' ', string.Format("Прошивка успешно загружена за {0:F2} сек и готова к установке!", ts.TotalSeconds));
                stl.rmsg += $"\nПрошивка успешно загружена за {ts.TotalSeconds:F2} сек и готова к установке!\n   Обновить прошивку сейчас?";
                // Installing reuses the Do Update handler, either at once in update mode or after
                // the user confirms the dialog.
                if(update_mode || (DialogResult.OK == DialogShow(stl.rmsg)))
                    Button_Do_Update_Click(sender, e);
            }
            catch (Exception ex)
            {
                Log_Invoke('!', ex.Message);
                // The bar and cursor are reset here because the exception may leave the upload
                // loop midway.
                Progress.Stop();
                Cursor.Current = Cursors.Default;
            }
            finally
            {
                richTextBox_Log.Refresh();
            }
        }

        private void Button_AutoReceipt_Click(object sender, EventArgs e)
        {
            // Each receipt is opened, filled with the set number of items, totalled, paid in cash,
            // ended and closed, and the cycle repeats.
            int items = System.Convert.ToInt32(TestAutoReceiptItems_numeric.Value);
            int repeat = System.Convert.ToInt32(TestAutoReceiptRepeat_numeric.Value);
            bool keep = checkBox_ItemOptions.Checked;
            // Item options are turned off while receipts are printed automatically and restored
            // afterwards, also when a failed command stops the printing.
            checkBox_ItemOptions.Checked = false;

            // With bottom printing on, at most 10 receipts are printed.
            if(BottomPrintOn_check.Checked && repeat > 10) repeat = 10;
            for(int r = 0; r < repeat; r++)
            {
                // A failed step ends all remaining receipts, including the rest of the current
                // one.
                if(!SetCashier()) break;
                if(!Command_Check_Open(Check_type_and_tax_system)) break;
                if(!Command_Check_Begin) break;
                // A failed item ends only the item loop, and the receipt still goes on to the
                // total and payment.
                for(int n = 0; n < items; n++)
                if(!AddItemOK()) break;
                if(!Command_Check_Total) break;
                if(!Command_Cash_Pay) break;
                if(!Command_Check_End) break;
                if(!Command_Check_Close) break;
            }
            checkBox_ItemOptions.Checked = keep;
        }

        /// <summary>
        /// Fills the licence fields in order (creation, date range, firmware range, counts),
        /// revealing each pair only when its attributes are present. The first missing attribute
        /// stops it and leaves the later fields untouched.
        /// </summary>
        private void TestLicense_button_Click(object sender, EventArgs e)
        {
            if(!Command_OK(Solrerex.CMD.GET_LICENSE)) return;
                    XAttribute at = x_answer.Root.Attribute("CREATE");
            if(at == null) return;
            TestLicense_text1.Text=at.Value;
            TestLicense_label1.Visible = TestLicense_text1.Visible = true;
                    at = x_answer.Root.Attribute("DATB");
            if(at == null) return;
                    XAttribute ae = x_answer.Root.Attribute("DATE");
            if(ae == null) return;
            TestLicense_text2.Text="с " + at.Value + " по " + ae.Value;
            TestLicense_label2.Visible = TestLicense_text2.Visible = true;
                    at = x_answer.Root.Attribute("FWB");
            if(at == null) return;
                    ae = x_answer.Root.Attribute("FWE");
            if(ae == null) return;
            TestLicense_text3.Text="от " + at.Value + " до " + ae.Value;
            TestLicense_label3.Visible = TestLicense_text3.Visible = true;
                    at = x_answer.Root.Attribute("COUNT");
            if(at == null) return;
                    ae = x_answer.Root.Attribute("REPEAT");
               // REPEAT only has to be present; its value is not used and only adds the "(повт)"
               // mark.
               bool ar = (ae != null);
                    ae = x_answer.Root.Attribute("LICENSE");
            if(ae == null) return;
            TestLicense_text4.Text=at.Value + (ar ? "(повт)" : "") + " / " + ae.Value;
            TestLicense_label4.Visible = TestLicense_text4.Visible = true;
        }

        #region Заголовок
        /// <summary>
        /// Shows only the grid whose radio button is checked, makes it the current header, and
        /// loads its current row's format into the controls.
        /// </summary>
        private void Header_radio_CheckedChanged(object sender, EventArgs e)
        {
            for(int n = 0; n < 4; n++)
            {
                HeaderData[n].Visible = HeaderData_radio[n].Checked;
                if(HeaderData_radio[n].Checked)
                    current_Header = n;
            }
            Header_Format_Set(HeaderData[current_Header], true);
        }

        private void HeaderDelete_button_Click(object sender, EventArgs e)
        {
            HeaderDel();
        }

        private void HeaderSet_button_Click(object sender, EventArgs e)
        {
            HeaderSet();
        }

        /// <summary>
        /// Reads the current header from the device into its grid, one line per row for 10 rows.
        /// </summary>
        private void HeaderGet_button_Click(object sender, EventArgs e)
        {
            var dg = HeaderData[current_Header];
            if(HeaderGet(current_Header))
            {
                for(int n = 0; n < 10; n++)
                {
                    System.Xml.Linq.XElement e0 = HeaderLine(n);
                    if(e0 == null) // пусто
                    {
                        // An empty line resets the six format cells to "0" and clears the text
                        // cell.
                        for(int i = 0; i < 6; i++)
                        dg.Rows[n].Cells[i].Value = "0";
                        dg.Rows[n].Cells[6].Value = "";
                    }
                    else
                    {
                        var at = HeaderForm(e0);
                        // The format string is split one character per cell; for example, "012001"
                        // gives inverse 0, width 1, height 2, font 0, underline 0 and align 1. It
                        // must have at least six characters.
                        if(at != null && !string.IsNullOrEmpty(at.Value))
                        for(int i = 0; i < 6; i++)
                        dg.Rows[n].Cells[i].Value = at.Value.Substring(i,1);
                        dg.Rows[n].Cells[6].Value = e0.Value;
                    }
                }
            }
            Header_Format_Set(dg, true);
        }
        /// <summary>
        /// Copies the current row's format cells into the controls: only the clicked column, or all
        /// six when all is true. Setting a control raises its change handler below, which writes
        /// the value back into the row.
        /// </summary>
        private void Header_Format_Set(DataGridView sender, bool all=false)
        {
            var cc = sender.CurrentCell;
            var cr = sender.CurrentRow;
            int j = cc.ColumnIndex;
            try
            {
                if(all || j == 0) checkBox_HeaderInverse.Checked = System.Convert.ToInt32(cr.Cells[0].Value) != 0;
                if(all || j == 1) numericUpDown_CharWidth.Value = System.Convert.ToInt32(cr.Cells[1].Value);
                if(all || j == 2) numericUpDown_CharHeight.Value = System.Convert.ToInt32(cr.Cells[2].Value);
                if(all || j == 3) comboBox_HeaderFont.SelectedIndex = System.Convert.ToInt32(cr.Cells[3].Value);
                if(all || j == 4) comboBox_HeaderUnderline.SelectedIndex = System.Convert.ToInt32(cr.Cells[4].Value);
                if(all || j == 5) comboBox_HeaderAlign.SelectedIndex = System.Convert.ToInt32(cr.Cells[5].Value);
            }
            catch(Exception e)
            {
                // A cell that doesn't convert, or whose value lies outside a control's range or
                // item count, ends the copy here and shows an error; controls set before it keep
                // their new values.
                ErrorShow("Недопустимое значение!\n", "", e);
            }
        }
        private void CheckBox_HeaderInverse_CheckedChanged(object sender, EventArgs e)
        {
            // Inverse is stored as the string "1" or "0", while the handlers below store a decimal
            // or an int, so a column's cells can hold values of different types.
            HeaderData[current_Header].CurrentRow.Cells[0].Value =
                System.Convert.ToString(checkBox_HeaderInverse.Checked ? 1 : 0);
        }
        private void NumericUpDown_CharWidth_ValueChanged(object sender, EventArgs e)
        {
            HeaderData[current_Header].CurrentRow.Cells[1].Value = numericUpDown_CharWidth.Value;
        }
        private void NumericUpDown_CharHeight_ValueChanged(object sender, EventArgs e)
        {
            HeaderData[current_Header].CurrentRow.Cells[2].Value = numericUpDown_CharHeight.Value;
        }
        private void ComboBox_HeaderFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            HeaderData[current_Header].CurrentRow.Cells[3].Value = comboBox_HeaderFont.SelectedIndex;
        }
        private void ComboBox_HeaderUnderline_SelectedIndexChanged(object sender, EventArgs e)
        {
            HeaderData[current_Header].CurrentRow.Cells[4].Value = comboBox_HeaderUnderline.SelectedIndex;
        }
        private void ComboBox_HeaderAlign_SelectedIndexChanged(object sender, EventArgs e)
        {
            HeaderData[current_Header].CurrentRow.Cells[5].Value = comboBox_HeaderAlign.SelectedIndex;
        }

        /// <summary>
        /// One handler serves both the logo and picture buttons; the sender picks the picture box,
        /// the stored file name and which Set button gets enabled.
        /// </summary>
        private void HeaderLogoShow_button_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Bitmap файлы (*.bmp)|*.bmp|Все файлы (*.*)|*.*";
            PictureBox pb;
            if(sender.Equals(HeaderLogoShow_button))
            {
                openFileDialog1.Title = "Выбор файла логотипа";
                pb = HeaderLogo_box;
            }
            else
            {
                openFileDialog1.Title = "Выбор файла рисунка";
                pb = HeaderPicture_box;
            }
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            string fn = openFileDialog1.FileName;
            Bitmap b;
            try
            {
                b = new(fn);
            }
            catch
            {
                // An unreadable file is replaced by a blank bitmap in the default 32-bit format,
                // so it fails the monochrome check below and the warning is shown.
                b = new Bitmap(pb.Width, pb.Height);
            }
            // Only 1-bit indexed images with at most two palette entries are accepted.
            if(PixelFormat.Format1bppIndexed != b.PixelFormat || b.Palette.Entries == null || 2 < b.Palette.Entries.Length)
            {
                MessageBox.Show("Изображение не может быть загружено из файла.\nОжидаемый формат - BMP монохромный (1 бит/pixel).\n'" + fn + "'.",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                b.Dispose();
                return;
            }
            pb.Image = b;
            if(sender.Equals(HeaderLogoShow_button))
            {
                logo_filename = fn;
                HeaderLogoSet_button.Enabled = true;
            }
            else
            {
                pic_filename = fn;
                HeaderPictureSet_button.Enabled = true;
            }
        }

        private void Button_LogoErase_Click(object sender, EventArgs e)
        {
            // The logo uses flash area 100, and picture N uses area 100+N.
            int stpFlash = sender.Equals(HeaderLogoErase_button) ? 100 : 100 + (int)HeaderPicture_numeric.Value;
            Command_Flash(1, 26, stpFlash, null, null, true);
            // Erasing writes 26 zero bytes (52 hex '0' characters) at address 0 of the area,
            // between the usual prepare and finish commands.
            Command_Flash(2, 26, 0, null, new string('0',52), true);
            Command_Flash(3, 0, 0, null, null, true);
        }

        private void HeaderLogoSet_button_Click(object sender, EventArgs e)
        {
            PictureBox p;
            int stpFlash;
            // The same area numbering as erasing: 100 for the logo, 100+N for a picture.
            if(sender.Equals(HeaderLogoSet_button)) { p = HeaderLogo_box; stpFlash = 100;                               }
            else                                    { p = HeaderPicture_box; stpFlash = 100 + (int)HeaderPicture_numeric.Value; }
            if(p.Image == null || p.Image.Width == 0 || p.Image.Height == 0) return;
            using (MemoryStream ms = new())
            {
                p.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                // The conversion works on the whole raw buffer of the stream, and a false result
                // cancels the upload before any flash command is sent.
                if(!FiscalCommon.ConvertToSolrerexBmp(ms.GetBuffer()))
                {
                    MessageBox.Show("Изображение не может быть загружено.\nОжидаемый формат - BMP монохромный (1 бит/pixel)..",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                using Bitmap ib = new Bitmap(ms);
                // The image is rotated 270 degrees before it is sent.
                ib.RotateFlip(RotateFlipType.Rotate270FlipNone);
                // The stream is emptied before saving the rotated bitmap, so the upload length is
                // the length of this save alone.
                ms.SetLength(0);
                ib.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                long remain = ms.Length;
                // Mode 1 prepares the area with the exact length of the rotated BMP.
                if(!Command_Flash(1, remain, stpFlash, null, null, true)) return;   // очистка FLASH
                Progress.Start(Progress_Bar.MODE.OPE, System.Convert.ToInt32(remain), 1);
                ms.Position = 0;
                Cursor.Current = Cursors.WaitCursor;
                int l, adr=0;
                while(0 < remain)
                {
                    // Chunks are 256 bytes (0x100), and the last chunk takes whatever remains.
                    l = 0x100 <= remain ? 0x100 : (int)remain;
                        // запись в FLASH порциями:
                    byte[] buffer = new byte[l];
                    ms.Read(buffer, 0, l);
                    // Convert.ToHexString gives two upper-case hex characters per byte.
                    string hex = System.Convert.ToHexString(buffer);
                    // Chunk writes are not traced; a failure is logged and stops the loop, but
                    // mode 3 below still runs.
                    if(!Command_Flash(2, l, adr, null, hex, false))
                    {
                        Log_Invoke('!', string.Format("Сбой загрузки файла на {0:d}/{1:d}", adr, ms.Length));
                        break;
                    }
                    adr += l;
                    Progress.Bar.Increment(l);
                    remain -= l;
                }
                Command_Flash(3, 0, 0, null, null, true);    // самотестирование и блокировка доступа к FLASH
                Progress.Stop();
                Cursor.Current = Cursors.Default;
                ms.Close();
            }
        }
        #endregion

        /// <summary>
        /// Fills Set from five device queries in turn (COM, printer, options, cash drawer, and time
        /// zone from version 1.2.18 on). Each answer is mapped by the keys given; any failed query
        /// returns early and leaves the later keys unchanged.
        /// </summary>
        private void Setup_Get(Setup Set, bool trace)
        {
            if(!Command_OK(Solrerex.CMD.GET_COM, "?", null,null,null,0, trace))
                return;
            // The key array for the COM answer has one element holding the default Setup.Key
            // value.
            Set.XmlToValues(x_answer, new Setup.Key[1], false);
            if(!Command_OK(Solrerex.CMD.GET_PRINTER, "?", null,null,null,0, trace))
                return;
            Setup.Key[] k = {
                Setup.Key.PrnBaudrate, Setup.Key.PrnModel, Setup.Key.PrnPaper,
                Setup.Key.PrnWidth,    Setup.Key.PrnFont,  Setup.Key.PrnLength,
            };
            Set.XmlToValues(x_answer, k, false);
            if(!Command_OK(Solrerex.CMD.OPTION,"", null,null,null,0, trace))
                return;
            // The options answer is passed with null instead of a key list.
            Set.XmlToValues(x_answer, null, false);
            if(!Command_OK(Solrerex.CMD.GET_CD, "?", null,null,null,0, trace))
                return;
            Setup.Key[] d = {
                Setup.Key.DrwPin, Setup.Key.DrwRise, Setup.Key.DrwFall                
            };
            Set.XmlToValues(x_answer, d, false);
            try
            {
                // Only the version check is wrapped, so an exception from it is logged instead of
                // ending the read.
                if(VersionEqualOrNewer(true, "1.2.18"))
                {
                    if(!Command_OK(Solrerex.CMD.GET_TIMEZONE, "?", null,null,null,0, trace))
                        return;
                    Setup.Key[] tz = {Setup.Key.TimeZone};
                    Set.XmlToValues(x_answer, tz, false);
                }
            }
            catch (Exception ex) { Log_Invoke('!', ex.Message); }
        }

        private void SetupDeviceGet_button_Click(object sender, EventArgs e)
        {
            // The controls are cleared first, so values the device did not return show as empty
            // after ValuesToControls.
            SetupDev.ControlsClearAll();
            Setup_Get(SetupDev, true);
            SetupDev.ValuesToControls();
        }
    }
}

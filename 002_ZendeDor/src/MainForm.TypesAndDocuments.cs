/*
 * Part of the main form that declares small value types and fixed tables, and wraps device
 * commands built with Command_OK. Each Command_OK call sends a command, and on success the reply
 * is read from x_answer, which the next call replaces. Readers right after a successful call pick
 * out attributes for totals, power state, key status or document blocks. A report builder fetches
 * a document through FN_Doc_XML, LoadXmlDocInHEX and FN_Parse_XML, turns it into indented text and
 * saves it to a file. Menu handlers pull the next serial number from a file kept open by snCtrl
 * and split it into three form fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using ZendeDor.wizard;
using selteVan;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Xml;
using static ZendeDor.Solrerex;
using FiscalCommon = ZendeDor.wizard.FiscalCommon;


namespace ZendeDor
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Position and count pair; length and crc are reset to zero by both the constructor and
        /// Set, so reusing one instance never keeps old values.
        /// </summary>
        private struct Notice
        {
            public int first, count, length, crc;
            public Notice(int f, int c)
            {
                first = f;
                count = c;
                length = 0;
                crc = 0;
            }
            public void Set(int f, int c)
            {
                first = f;
                count = c;
                length = 0;
                crc = 0;
            } 
        }

        private struct LogColors
        {
            public char mark;
            public Color color;
        }

        public struct LogMessage
        {
            public string message;
            public Color color;
        }

        /// <summary>
        /// Pairs each mark character with a log color; '+' and the space mark share Brown.
        /// </summary>
        static readonly LogColors[] MarkColors = new LogColors[]
        {
          new LogColors  { mark = '<', color = Color.Black },
          new LogColors  { mark = '>', color = Color.Blue },
          new LogColors  { mark = '!', color = Color.Red },
          new LogColors  { mark = '+', color = Color.Brown },
          new LogColors { mark = '-', color = Color.DarkViolet },
          new LogColors { mark = '.', color = Color.Green},
          new LogColors { mark = ' ', color = Color.Brown },
        };
        
        /// <summary>
        /// Key status read by Command_OKP_Get_Status. need of -1 means the query failed, and an
        /// empty url with port 0 means no usable endpoint was parsed.
        /// </summary>
        private struct Key
        {
            public int need;
            public string url;
            public int port;
            public int D7;
            public Key(int n)
            {
                need = n;
                url = ""; 
                port =  0;
                D7 = 0;
            }
        }

        /// <summary>
        /// Location of a stored document block. Offset -1 means the reply carried no usable OFFSET.
        /// </summary>
        private struct Xml_block
        {
            public int Length;
            public int Offset;
            public Xml_block(int length, int offset)
            {
                Length = length;
                Offset = offset;
            }
        }

        /// <summary>
        /// Reads the last answer's root attributes, so it must run right after a command that
        /// returns them. TOTAL and ROUND are in hundredths, so TOTAL="12345" shows as 123.45. Any
        /// missing attribute leaves its field unchanged, and a non-numeric one throws
        /// FormatException.
        /// </summary>
        private void ShowTotal()
        {
            XAttribute xa;
            xa = x_answer.Root.Attribute("ITEMS");
            if (xa != null)
                textBox_ItemCnt_Check.Text = xa.Value;
            xa = x_answer.Root.Attribute("TOTAL");
            if (xa != null)
            {
                numeric_PayCash.Value = Convert.ToDecimal(xa.Value) / 100;
                textBox_Total_Check.Text = numeric_PayCash.Value.ToString("F2");
            }
            xa = x_answer.Root.Attribute("ROUND");
            if (xa != null)
                textBox_Round_Check.Text = (Convert.ToDecimal(xa.Value) / 100).ToString("F2");
        }

        private struct Init_xml
        {
            public string name;
            public string def;
        };
        /// <summary>
        /// Setting names with the default used for each one.
        /// </summary>
        static readonly Init_xml[] init_elements = new Init_xml[]
        {
            new Init_xml { name = "LANGUAGE", def = "ru" },
            new Init_xml { name = "main_top", def = "0" },
            new Init_xml { name = "main_left", def = "0" },
            new Init_xml { name = "main_width", def = "800" },
            new Init_xml { name = "main_height", def = "600" },
            new Init_xml { name = "KKTIP", def = "192.168.1.100" },
            new Init_xml { name = "Port", def = "8200" },
            new Init_xml { name = "Speed", def = "115200" },
            new Init_xml { name = "SERVICEIP", def = "127.0.0.1" },
            new Init_xml { name = "SERVICEPort", def = "32040" },
            new Init_xml { name = "SERVKKTID", def = "0" },
            new Init_xml { name = "OFDIP", def = "109.73.43.4" },
            new Init_xml { name = "OFDPort", def = "19086" },
            new Init_xml { name = "CASHIER", def = "Искусственный интеллект" },
            new Init_xml { name = "COM", def = "" },
            new Init_xml { name = "CRC", def = "" },
            new Init_xml { name = "Print", def = "0" },
            new Init_xml { name = "OISMIP", def = "82.202.183.18" },
            new Init_xml { name = "OISMPort", def = "21701" },
            new Init_xml { name = "OKPIP", def = "prod01.okp-fn.ru" },
            new Init_xml { name = "OKPPort", def = "26101" },
            new Init_xml { name = "FWUPLOAD", def = "0" },
            new Init_xml { name = "FW_FILE", def = "" },
            new Init_xml { name = "KKTSERIAL", def = "0" },
        };

        /// <summary>
        /// Nine named default strings in the same name and default shape. In C# "\\x1D" stays as
        /// four literal characters, not one control character.
        /// </summary>
        static readonly Init_xml[] init_km_list = new Init_xml[]
        {
            new Init_xml { name = "M0", def = "010123456789012321M,7aL0JDGbJCWa\\x1D91808B\\x1D92CuE2b4wBhPv9XeoBQDEux9wOKeNR4vf4I+q/QbhqzhRGyYQymkkpgtAZUtPHlfp0THGVN6i+D8ZxZQcbTnvEMg==" },
            new Init_xml { name = "M1", def = "010123456789012321XHe\"ImQ>*A&jOL\\x1D91808B\\x1D92BCBr3YRDprM1AAWPkjE/RatPM7XyltEtqOTV4Y9bOtnegQLzeh1OVuOZHMfQDSMqTnXjIcM8Yb20qLr4d+Ykfg==" },
            new Init_xml { name = "M2", def = "010464007801637221AgqLybqxM9MbR\\x1D91FFD0\\x1D92dGVzdL31KAYL0YT6592MjmW7a2HkF3IY+muf2pVSKdQ=" },
            new Init_xml { name = "M3", def = "0104810112011285215w9SXTP,Y?VOC93gbra" },
            new Init_xml { name = "M4", def = "0103041094787443215GsjdH\\x1D93dGVz" },
            new Init_xml { name = "M5", def = "0103041094787443215fdhd?\\x1D93dGVz" },
            new Init_xml { name = "M6", def = "00000046210654vC:Jp87AAPidGVz" },
            new Init_xml { name = "M7", def = "00000046210654>i0Tq)PAAPidGVz" },
            new Init_xml { name = "M8", def = "029000023778429HsSUuwACW.OdXx" },
        };
        /// <summary>
        /// Index 0 to 15 gives the matching upper-case hex digit.
        /// </summary>
        static readonly string hex_char = "0123456789ABCDEF";

        static readonly string mac_address_head = "00-22";

        struct FW_Status
        {
            public bool Success;
            public char Status;
            public int Length;
            public string Mark;
            public string CRC;
            public string rmsg;
        }

        #region Reader
        /// <summary>
        /// Reading this property sends the command, so each read is a new device call.
        /// </summary>
        private bool Command_Check_Total
        {
            get => Command_OK(CMD.DO_CHECK, "TOTAL");
        }

        private bool Command_Check_End
        {
            // Passes 9999 as the last argument, which the other check commands leave at its
            // default.
            get => Command_OK(CMD.DO_CHECK, "END", null, null, null, 9999);
        }

        private bool Command_Check_Close
        {
            get => Command_OK(CMD.DO_CHECK, "CLOSE");
        }

        private bool Command_Text_Begin()
        {
            // The HEADER='1' attribute is added only when the header box is checked; otherwise no
            // attribute is sent.
            return Command_OK(CMD.DO_CHECK, "TXT", checkBox_IncludeHeader.Checked ? Att("HEADER", "1", false) : null);
        }

        private bool Command_Text_End()
        {
            return Command_OK(CMD.DO_CHECK, "CLOSE");
        }

        /// <summary>
        /// Sends one ADD_FORM per line. For a grid, cells 0 to 5 are joined into a six-character
        /// format code in ToolTipFormat order, and cell 6 is the text. For example, cells
        /// 0,2,1,0,1,1 give "021011".
        /// </summary>
        private bool Command_Text_Add(object data)
        {
            if (data is DataGridView grid)
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    string text = row.Cells[6].Value?.ToString();
                    // Rows whose text is null or empty are skipped, including the grid's blank new
                    // row.
                    if (string.IsNullOrEmpty(text))
                        continue;
                    string format = "";
                    for (int i = 0; i < 6; i++)
                        format += row.Cells[i].Value?.ToString();
                    if (!Command_OK(CMD.ADD_FORM, format, null, null, Tag("TEXT", text)))
                        return false;
                }
            }
            else if (data is TextBox box && !string.IsNullOrEmpty(box.Text))
            {
                // Plain text box text is sent with the all-zero format code. Any other object or
                // empty text returns true without sending.
                return Command_OK(CMD.ADD_FORM, "000000", null, null, Tag("TEXT", box.Text));
            }
            return true;
        }

        private bool Command_QR_Add()
        {
            // Index 0 means no QR code. Alignment is the index minus one, so index 2 sends
            // ALIGN='1'. "9" goes where Command_Barcode_Add passes the barcode type.
            int pos = TextQRposition.SelectedIndex;
            if (pos != 0)
                return Command_OK(CMD.ADD_BAR, "9", Att("ALIGN", (pos - 1).ToString(), false),
                    Att("X", TextQRlevel_numeric.Value.ToString(), false) + Att("Y", TextQRsize_numeric.Value.ToString(), false),
                    Tag("VAL", TextQR_code.Text) + Tag("TEXT", TextQR_text.Text));
            return true;
        }

        private bool Command_Barcode_Add()
        {
            // Index 0 means no barcode. The type sent is index minus one, and alignment is fixed
            // at "1".
            int type = TextBCtype.SelectedIndex;
            if (type != 0)
                return Command_OK(CMD.ADD_BAR, (type - 1).ToString(), Att("ALIGN", "1", false),
                    Att("X", numeric_txt_BarcodeWidth.Value.ToString(), false) + Att("Y", numeric_txt_BarcodeHeight.Value.ToString(), false),
                    Tag("VAL", textBox_txt_Barcode.Text));
            return true;
        }

        private bool Command_Pic_Add()
        {
            // Index 0 means no picture. POS is the index minus one.
            int pos = TextPicPosition.SelectedIndex;
            if (pos != 0)
                return Command_OK(CMD.ADD_PIC, numeric_txt_PictureNo.Value.ToString(), Att("POS", (pos - 1).ToString(), false));
            return true;
        }

        private bool Command_Line_Add()
        {
            // Index 0 means no line. The line type sent is index minus one.
            int type = TextLineType.SelectedIndex;
            if (type != 0)
                return Command_OK(CMD.ADD_LINE, (type - 1).ToString());
            return true;
        }

        private bool Command_OKP_Get_Req()
        {
            return Command_OK(CMD.DO_OKP, "READ");
        }

        private bool Command_OKP_Load(int len, byte[] ticket)
        {
            // len is sent as LENGTH on its own and is not taken from ticket.Length. The ticket
            // bytes go as a hex string in the body.
            return Command_OK(CMD.DO_OKP, "LOAD"
                , Att("LENGTH", len.ToString()), null, HexString(ticket));
        }

        private Key Command_OKP_Get_Status(string mod = null)
        {
            Key key = new Key(-1);
            if (!Command_OK(CMD.GET_INFO, "K"))
                return key;

            XAttribute att = x_answer.Root.Attribute("NeedUpdate");
            if (att == null || string.IsNullOrEmpty(att.Value))
                return key;
            // int.Parse throws FormatException on a non-numeric NeedUpdate.
            key.need = int.Parse(att.Value);
            att = x_answer.Root.Attribute("D7");
            // A missing or non-numeric D7 falls back to 0.
            if (att == null || ! int.TryParse( att.Value , out key.D7) )
                key.D7 = 0;
            XElement ans = x_answer.Root.Element("URL");
            if (ans == null || string.IsNullOrEmpty(ans.Value))
                return key;
            int start = ans.Value.IndexOf("://");
            if (start < 0)
                start = 0;
            else
                start += 3;
            string hostPort = ans.Value.Substring(start);
            string[] parts = hostPort.Split(':');
            // A value with no colon, or with text after the port such as "host:123/x", fails here
            // and returns the key without url and port.
            if (parts.Length < 2 || !int.TryParse(parts[1], out int p))
                return key;
            key.port = p;
            key.url = parts[0];
            return key;
        }

        #endregion

        private void DocFromFN(bool arc, decimal num)
        {
            // Archive documents get the "A:" prefix, others only the number. Printing happens only
            // if the fetch succeeded.
            if (Command_OK(CMD.GET_DOC, (arc ? "A:" : "") + num.ToString()))
            {
                Command_Print();
            }
        }

        /// <summary>
        /// Unlike DocFromFN, a non-archive request uses the "X:" prefix. A failed command throws a
        /// plain Exception, which callers such as saveReportCloseFN catch.
        /// </summary>
        private Xml_block FN_Doc_XML(bool arc, decimal num)
        {
            var block = new Xml_block(0, -1);
            if (!Command_OK(CMD.GET_DOC, (arc ? "A:" : "X:") + num.ToString()))
                throw new Exception();
            XAttribute xa = x_answer.Root.Attribute("LENGTH");
            if (xa != null && !string.IsNullOrEmpty(xa.Value))
            {
                // LENGTH is decimal, and a non-numeric value makes int.Parse throw.
                block.Length = int.Parse(xa.Value);
            }
            xa = x_answer.Root.Attribute("OFFSET");
            if (xa != null && !string.IsNullOrEmpty(xa.Value))
            {
                // OFFSET is hex, so "1A0" gives 416. A bad value keeps -1.
                if (int.TryParse(xa.Value, System.Globalization.NumberStyles.HexNumber, null, out int offset))
                    block.Offset = offset;
            }
            return block;
        }

        private bool FN_Get_XML(int length, int offset)
        {
            // The offset goes out as eight hex digits, so 416 becomes "000001A0", the same form
            // FN_Doc_XML parses back.
            return Command_OK(CMD.READ, "", Att("LENGTH", length.ToString()), Att("OFFSET", offset.ToString("X8")));
        }

        private XDocument FN_Parse_XML(string message)
        {
            message = Hex2string(message);
            // Turns every "&amp;" back into "&" first, then escapes every "&". This way escaped
            // and bare ampersands both end up as one "&amp;" and XDocument.Parse accepts the text
            // without double escaping.
            message = message.Replace("&amp;", "&");
            message = message.Replace("&", "&amp;");
            return XDocument.Parse(message);
        }

        /// <summary>
        /// Same type codes as GetDocName, with shorter names.
        /// </summary>
        static readonly IReadOnlyDictionary<int, string> FD_Type = new Dictionary<int, string>()
        {
            {1, "Отчет о регистрации"},
            {2, "Отчет об открытии смены"},
            {3, "Кассовый чек"},
            {4, "БСО"},
            {5, "Отчет о закрытии смены"},
            {6, "Отчет о закрытии ФН" },
            {7, "Квитанция ОФД" },
            {11,  "Отчет о перерегистрации"},
            {21, "Отчет о текущем состоянии расчетов" },
            {31, "Чек коррекции" },
            {41, "БСО коррекции" }
        };
        
        private void PowerReset()
        {
            // The number of ports is taken before the reset. WaitForRestart gets it, presumably to
            // wait for the device to show up again.
            var count = SerialPort.GetPortNames().Length;
            // WaitForRestart runs only when the reset command succeeds.
            if (Command_OK(CMD.DEVICE_JOB, "0"))
                WaitForRestart(10, count);
        }

        private void PowerSet()
        {
            // The checkbox is sent as "1" or "0", and the command result is not checked.
            Command_OK(CMD.SET_POWER, (BottomPowerFlag_check.Checked) ? "1" : "0");
        }

        private void PowerGet()
        {
            if (Command_OK(CMD.GET_POWER, "?"))
                BottomPowerFlag_check.Checked = x_answer.Root.Attribute("POWER").Value != "0";
        }

        private void StatePrinter()
        {
            // The command result is ignored.
            Command_OK(CMD.DEVICE_JOB, "3");
        }

        private void MenuItemNextSN_Click(object sender, EventArgs eventArgs)
        {
            string fpathSN;
            // Reuses a file already open in snCtrl and asks for a file only when none is open. A
            // cancelled dialog ends the handler.
            bool ok = snCtrl.getOpenedFPath(out fpathSN);
            if (!ok && !openDlgFileChooseSN(out fpathSN))
                return;
            getNextSNfromFile(fpathSN);
        }


        private void getNextSNfromFile(string fpathSN)
        {
            string sn;
            // When no number is left, the files are closed before the warning.
            if (!snCtrl.getNextPostfixSN(out sn))
            {
                snCtrl.closeFiles();
                MessageBox.Show("Не найден серийный номер в файле '" +fpathSN + "'." 
                    , FiscalCommon.GetAppTitle()
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                return;
            }
            // The number is split as three characters, three characters and the rest, so
            // "ABC123456789" gives "ABC", "123" and "456789". Fewer than six characters throws
            // ArgumentOutOfRangeException.
            MainDateTimeSerial_label.Text = sn.Substring(0, 3);
            MainDateTimeSerial_model.Text = sn.Substring(3, 3);
            MainDateTimeSerial_number.Text = sn.Substring(6, sn.Length - 6) ;
        }

        /// <summary> Вызывает диалоговое окно для выбора файла. ЕСли выбран, то открывает его.</summary>
        /// <param name="openedFPath">Открытый  файл с номерами. NULL, если ошибка открытия </param>
        /// <returns>Ok - если выбран </returns>
        private bool openDlgFileChooseSN(out string openedFPath)
        {
            // Stays null unless openFileWithSN succeeds. Any exception from opening is shown and
            // turned into false.
            openedFPath = null;
            using (var fileDialog = new OpenFileDialog())
            {
                fileDialog.Title = "Выбрайть файл с новыми серийными номерами";
                fileDialog.CheckFileExists = true;
                DialogResult result = fileDialog.ShowDialog();
                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(fileDialog.FileName))
                {
                    string tmpFPath = fileDialog.FileName;
                    try
                    {
                        snCtrl.openFileWithSN(tmpFPath);
                        openedFPath = tmpFPath;
                        return true;
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show("Ошибка открытия файла '" + tmpFPath + "'. " + ex.Message
                            , FiscalCommon.GetAppTitle()
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning);
                    }
                }
            }
            return false;
        }

        private void MenuItemFileChoose_Click(object sender, EventArgs eventArgs)
        {
            snCtrl.closeFiles(); //если уже был открыт - закрываем
            string fpathSN;
            if (!openDlgFileChooseSN(out fpathSN))
                return;

            // Unlike the next-number item, this always asks for a file.
            getNextSNfromFile(fpathSN);
        }

        /// <summary>
        /// Two sample multi-line texts with CRLF line breaks.
        /// </summary>
        static readonly string[] Pushkin =
            {
                "Мой дядя самых честных правил,\r\n" +
                "Когда не в шутку занемог,\r\nОн уважать себя заставил\r\n" +
                "И лучше выдумать не мог.\r\nЕго пример другим наука;\r\n" +
                "Но, боже мой, какая скука\r\nС больным сидеть и день и ночь,\r\nНе отходя ни шагу прочь!",
                "Какое низкое коварство\r\nПолуживого забавлять,\r\nЕму подушки поправлять,\r\n" +
                "Печально подносить лекарство,\r\nВздыхать и думать про себя:\r\nКогда же черт возьмет тебя!"
            };

        /// <summary>
        /// Lists the six digits of the format code in the order Command_Text_Add joins grid cells 0
        /// to 5.
        /// </summary>
        static readonly string ToolTipFormat =
            "Атрибуты текста (слева направо):\r\n"
            + "Инверсия Ч/Б\r\n"
            + "Ширина (0 = установленная, или масштаб от 1 до 8)\r\n"
            + "Высота (0 = установленная, или масштаб от 1 до 8)\r\n"
            + "Шрифт (0,1,2): установленный, стандартный, мелкий\r\n"
            + "Подчеркивание(0,1,2): нет, только текст, на всю строку\r\n"
            + "Выравнивание(0,1,2): слева, по центру, справа";
        
        // Вывести на диск отчёт о закрытии ФН.
        private string saveReportCloseFN(string xmlAnswerCloseFN, string xmlAnswerVer, out string generatedFPath)
        {
            // Set only after the file is written, so it stays null on every failure path.
            generatedFPath = null;
            string fdNum, mac, sn, fwVer;
            try
            {
                var xDocCloseFN = new XmlDocument();
                // One XmlDocument is reused, and the second LoadXml replaces the first document. A
                // missing FD, VER, SERIAL or MAC attribute throws, and the catch shows the raw
                // answer.
                xDocCloseFN.LoadXml(xmlAnswerCloseFN);
                fdNum = xDocCloseFN.DocumentElement.Attributes["FD"].InnerText;

                xDocCloseFN.LoadXml(xmlAnswerVer);
                fwVer = xDocCloseFN.DocumentElement.Attributes["VER"].InnerText;
                sn   = xDocCloseFN.DocumentElement.Attributes["SERIAL"].InnerText ;
                mac  = xDocCloseFN.DocumentElement.Attributes["MAC"].InnerText;
            }
            catch(Exception e)
            {
                MessageBox.Show($"Ошибка получения номера Отчёта о закрытии ФН.\n{e.Message}\n'{xmlAnswerCloseFN}'"
                       , FiscalCommon.GetAppTitle()
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Warning);
                return null;
            }

            string fpath = null;

            try
            {
                // Fetches the non-archive document whose number is the FD value from the close
                // answer. Any failure here, including the plain Exception from FN_Doc_XML, lands
                // in the second catch.
                Xml_block block = FN_Doc_XML(false, Convert.ToDecimal(fdNum));
                string hexXml = LoadXmlDocInHEX(block);
                XDocument xDoc = FN_Parse_XML(hexXml);
                
                string resFile = solrerexXmlDocToTxt(xDoc);
                resFile += $"Заводской номер KKT (T1013): {sn}\n";
                resFile += $"FW Version: {fwVer}\n";
                resFile += $"MAC: {mac}\n";

                string solrerexDataCustom = selteVan.SolrerexPosCfg.GetSolrerexDataDir();
                DateTime now = DateTime.Now;
                // Minute-level timestamp plus serial. The StreamWriter constructor overwrites an
                // existing file, so a second save for the same serial in the same minute replaces
                // the first.
                string fileName = $"Solrerex_Close_FN_{now:yyyyMMdd_HHmm}_SN{sn}.txt";
                string fullpath = System.IO.Path.Combine(solrerexDataCustom, fileName);
                // Set before writing so the error message can name the file. A failure before this
                // point shows an empty name.
                fpath = fullpath;

                using (StreamWriter outputFile = new StreamWriter(fullpath))
                {
                    outputFile.WriteLine(resFile);
                }

                generatedFPath = fullpath;
                return resFile;
            }
            catch (Exception e)
            {
                MessageBox.Show("Ошибка сохранения в файл '" + fpath + "' Отчёта о закрытии ФН.\n"
                      + e.Message
                       , FiscalCommon.GetAppTitle()
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Warning);
                return null;
            }
            
        }
        string solrerexXmlDocToTxt(XDocument xmlDoc)
        {
            XElement xmlRoot = xmlDoc.Root;
            // The heading comes from the FORM attribute through GetDocName. A missing FORM or a
            // value above 255 throws. Each top-level child starts with an empty indent.
            string resultOutputFile = $"{GetDocName(Convert.ToByte(xmlRoot.Attribute("FORM").Value))}" + "\n";
            resultOutputFile += "============================================\n";
            string indent = "";
            foreach (XElement node in xmlRoot.Elements())
            {
                solrerexXmlElementToTxt(node, indent, ref resultOutputFile);
            }
            return resultOutputFile;
        }

        void solrerexXmlElementToTxt(XElement xmlElement, string lnIndent, ref string resultTxt )
        {
            // True when the text already ends in two newlines, meaning a blank line is already
            // there.
            bool isExtraEOL(string txt)
            {
                return null != txt && 1 < txt.Length && ('\n' == txt[txt.Length - 1] && '\n' == txt[txt.Length - 2]);
            }

            // Each level adds one tab, so levels with indent 0 to 100 are written and deeper ones
            // are dropped.
            if (null == xmlElement || 100 < lnIndent.Length)
                return;

            string lnTipTag = "";
            string tag = xmlElement.Name.ToString();

            string tagName;
            // An element with children gets a blank line before it, and again after its children,
            // unless the text already ends in a blank line.
            string eol = ((false == isExtraEOL(resultTxt)) && xmlElement.Elements().Any()) ? "\n" : "";

            // A known tag prints as "Name (tag): ", any other as "tag: ".
            if (solrerexDocCtrl.fiscalTag2Name.TryGetValue(tag, out tagName) && !String.IsNullOrEmpty(tagName))
            {
                lnTipTag += $"{eol}{lnIndent}{tagName} ({tag}): ";
            }
            else
                lnTipTag += $"{eol}{lnIndent}{tag}: ";

            // Only leaf elements print their value. Because FN_Parse_XML escapes every '&', a raw
            // "&quot;" parses to the literal text "&quot;", and these replacements turn it back
            // into a quote.
            if (xmlElement.Value != ""   && !xmlElement.Elements().Any())
            {
                lnTipTag += xmlElement.Value
                    .Replace("&amp;", "&")
                    .Replace("&quot;", "\"")
                    .Replace("&apos;", "'")
                    .Replace("&equ;", "=");
            }
            resultTxt += lnTipTag + "\n";
            foreach (XElement node in xmlElement.Elements())
            {
                solrerexXmlElementToTxt(node, lnIndent + "\t", ref resultTxt);
            }
            if (eol != "" && !String.IsNullOrEmpty(resultTxt) && !isExtraEOL(resultTxt))
                resultTxt += eol;
        }

        /// <summary>
        /// Any code not listed returns the "not set" text, so unknown forms still get a heading.
        /// </summary>
        public static string GetDocName(byte code)
        {
            string name;
            switch (code)
            {
                case 1:
                    name = "Отчет о регистрации";
                    break;
                case 2:
                    name = "Отчет об открытии смены";
                    break;
                case 3:
                    name = "Кассовый чек";
                    break;
                case 4:
                    name = "Бланк строгой отчетности";
                    break;
                case 5:
                    name = "Отчет о закрытии смены";
                    break;
                case 6:
                    name = "Отчет о закрытии фискального накопителя";
                    break;
                case 7:
                    name = "Подтверждение оператора";
                    break;
                case 11:
                    name = "Отчет об изменении параметров регистрации";
                    break;
                case 21:
                    name = "Отчет о текущем состоянии расчетов";
                    break;
                case 31:
                    name = "Кассовый чек коррекции";
                    break;
                case 41:
                    name = "Бланк строгой отчетности коррекции";
                    break;
                default:
                    name = "Документ не установлен";
                    break;
            }
            return name;
        }
    }
}

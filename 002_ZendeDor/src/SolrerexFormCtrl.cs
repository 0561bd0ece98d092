/*
 * Drives a fiscal device through text commands in XML form, sent over a TCP client or a serial
 * port. It finds the device, registers or re-registers it, builds text reports, saves a POS
 * configuration as JSON and prints documents. All operations share one SolrerexFormData. Discovery
 * (findFiscalComPort, findFiscalBaudrate, loadFiscalInfoFromLAN) fills its connectInfo and
 * specInfo. Later operations read connectInfo, open a new connection for each call and close it in
 * finally. exeFiscalReg therefore needs discovery and the registration data to be in place first.
 * Failures are mostly rethrown as ArgumentException, with the device answer inside the message.
 */
using selteVan;
using ZendeDor.wizard;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using FiscalCommon = ZendeDor.wizard.FiscalCommon;

namespace ZendeDor
{
    /// <summary>
    /// Keeps its state in the solrerexFormData field. loadSolrerexPosCfgAsync writes to that field
    /// from a task that runs apart from the caller.
    /// </summary>
    public class SolrerexFormCtrl
    {
        #region DataSolrerexFormCtrl
        /// <summary>
        /// Underline written below the title line of the registration report that exeFiscalReg
        /// builds.
        /// </summary>
        public const string TXT_TITLE_SEPARATOR_EOL = "============================================\n";
        public const string SOLREREX_POS_NAME = "SolrerexPOS";
        /// <summary>
        /// The bare name is used to look up running processes, and this name with ".exe" is used to
        /// build the launch path.
        /// </summary>
        public static readonly string SOLREREX_POS_NAME_EXE = SOLREREX_POS_NAME +".exe";
        #endregion

        #region ProtocolTxt
        /// <summary>
        /// Device query whose OK answer carries VER, SERIAL and MAC attributes. LoadSpecInfo sends
        /// it as a string; FindBaudRate sends it as raw bytes while probing rates.
        /// </summary>
        public const string FISCAL_CMD_VER = "<GET VER='?'/>";
        /// <summary>
        /// Format placeholders: {0} is the cashier name and {1} is the cashier INN. Both are
        /// inserted into the attribute values exactly as given.
        /// </summary>
        public const string FISCAL_CMD_SET_CASHIER_ARG1 = "<SET CASHIER='{0}' INN='{1}'/>";
        /// <summary>
        /// {0} is the fiscal document number. printFiscalDoc sends this command before
        /// FISCAL_CMD_PRINT.
        /// </summary>
        public const string FISCAL_CMD_GET_FDOC_ARG1 = "<GET DOC='{0}'/>";
        public const string FISCAL_CMD_PRINT = "<PRINT/>";
        /// <summary>
        /// Its answer is parsed for the FN and FFD attributes in LoadSpecInfo. A failure of this
        /// command is ignored.
        /// </summary>
        public const string FISCAL_CMD_GET_FN_STATUS = "<GET INFO='F'/>";
        public const string FISCAL_CMD_GET_DATE_TIME = "<GET DATE= '?' TIME='?'/>";

        /// <summary>
        /// Дополнительные символы протокола связи с ФР.
        /// </summary>
        private const byte STX_2 = 0x02; // STX
        private const byte ETX_3 = 0x03; // ETX
        private const byte ETB_17 = 0x17; // ETB
        private const byte NAK_15 = 0x15; // NAK
        private const int CMD_READ_TIMEOUT = 200;
        #endregion

        #region SolrerexFormCtrl
        /// <summary>
        /// FindBaudRate tries these rates in this order and stops at the first one that answers OK.
        /// If several rates would answer, the highest one wins.
        /// </summary>
        public static readonly int[] BAUD_RATES = { 115200, 57600, 38400, 19200, 9600 };
        public bool advancedUser 
        {
            get; 
            set; 
        }
        /// <summary>
        /// Set to 1 by formClosingHandler through Interlocked, so the write is atomic and visible
        /// to other threads.
        /// </summary>
        private int formClosing = 0;
        /// <summary>
        /// Shared state for every operation: connection details, device spec, registration data and
        /// POS config. Discovery methods overwrite it in place.
        /// </summary>
        SolrerexFormData solrerexFormData = new SolrerexFormData();
        public SolrerexFormCtrl() 
        {
            this.advancedUser = false;
        }
        #endregion

        #region SolrerexPosCfg
        public selteVan.SolrerexPosCfg getSolrerexPosCfg()
        {
            // Returns the POS config held in the shared data. That config is replaced by
            // loadSolrerexPosCfgAsync when a readable file is found.
            return solrerexFormData != null ? solrerexFormData.getSolrerexPosCfg() : null;
        }

        public static string GetFullPathSolrerexPOS()
        {
            // The POS executable is expected next to the base directory given by FiscalCommon.
            return Path.Combine(FiscalCommon.GetBaseDir(), SOLREREX_POS_NAME_EXE);
        }

        public static bool IsRunningSolrerexPOS()
        {
            // True when at least one process with the bare POS name is running. Any exception from
            // the process query is reported as not running.
            try
            {
                Process[] solrerexPOSs = Process.GetProcessesByName(SOLREREX_POS_NAME);
                return solrerexPOSs != null && 0 < solrerexPOSs.Length;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region FiscalRegistration
        public SolrerexRegData getRegData()
        {
            return solrerexFormData.fiscalRegData;
        }

        /// <summary>
        /// Registers the device in a fixed order. It checks that the same device found at discovery
        /// is connected and that a registration number is set. It then sets the cashier, the OFD
        /// server and the OISM server, sends REG, and reloads the registration data from the
        /// device. The result is a report, returned through txtResult and also written to a file.
        /// Any failed step throws, and the connection is always closed.
        /// </summary>
        public void exeFiscalReg(out string txtResult)
        {
            txtResult = null;
            SolrerexRegData fiscalRegData = solrerexFormData.fiscalRegData;

            IFiscalConnection fiscalConnection = null;
            try
            {
                string preTxt = null;
                // OpenFiscalConnection returns null when neither LAN nor COM is enabled.
                // LoadSpecInfo then returns false, and the "device not found" error below is
                // raised.
                fiscalConnection = OpenFiscalConnection(solrerexFormData.connectInfo);

                SolrerexSpecInfo currentSpecInfo = new SolrerexSpecInfo();
                if (!LoadSpecInfo(fiscalConnection, currentSpecInfo))
                {
                    throw new ArgumentException("Не обнаружен ККТ. Регистрация невозможна.");
                }

                // A non-zero Compare means the live device differs from the one stored at
                // discovery. Registration stops instead of writing to a device the user did not
                // pick.
                if(0 != currentSpecInfo.Compare(solrerexFormData.specInfo))
                {
                    throw new ArgumentException("Подключён другой ККТ\n"+ currentSpecInfo.ToString() + "\nНачните регистрацию с начала.");
                }
                if (string.IsNullOrEmpty(fiscalRegData.getRegNumber()))
                {
                    throw new ArgumentException("Не задан регистрационный номер ККТ. Регистрация невозможна");
                }

                String cashier = null;
                // The inner throw is also caught by the catch below. The device error text
                // therefore ends up nested inside the "cashier" message.
                try
                {
                    cashier = fiscalRegData.getCashier();
                    string txtCmd = string.Format(FISCAL_CMD_SET_CASHIER_ARG1, cashier, fiscalRegData.getCashierINN());
                    string fiscalAnswer = null;
                    if (!fiscalConnection.exeCmd(txtCmd, out fiscalAnswer, 500) || !FiscalCommon.IsXmlOK(fiscalAnswer))
                    {
                        throw new ArgumentException("KKT ответ: " + SolrerexFormCtrl.GetKktErrMsg(fiscalAnswer));
                    }
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Ошибка установки кассира '" + cashier + "' в ККТ.\n" + ex.Message + "\nРегистрация невозможна.");
                }

                try
                {
                    // The OFD port is sent exactly as stored, with no default. The OISM port below
                    // does get a default.
                    string txtCmd = $"<SET OFD='{fiscalRegData.hostPortOFD.host}' PORT='{fiscalRegData.hostPortOFD.port}'/>";
                    string fiscalAnswer = null;
                    if (!fiscalConnection.exeCmd(txtCmd, out fiscalAnswer, 1000) || !FiscalCommon.IsXmlOK(fiscalAnswer))
                    {
                        throw new ArgumentException("KKT ответ: " + SolrerexFormCtrl.GetKktErrMsg(fiscalAnswer));
                    }
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Ошибка задания Сервера ОФД.\n" + ex.Message + "\nРегистрация прервана.");
                }
                try
                {
                    // A port of 0 or less becomes 80. For example, an OISM host with port 0 is
                    // sent as PORT='80'.
                    int oismPort = 0 < fiscalRegData.hostPortOISM.port ? fiscalRegData.hostPortOISM.port : 80;
                    string txtCmd = $"<SET OISM='{fiscalRegData.hostPortOISM.host}' PORT='{oismPort}'/>";
                    string fiscalAnswer = null;
                    if (!fiscalConnection.exeCmd(txtCmd, out fiscalAnswer, 1000) || !FiscalCommon.IsXmlOK(fiscalAnswer))
                    {
                        throw new ArgumentException("KKT ответ: " + SolrerexFormCtrl.GetKktErrMsg(fiscalAnswer));
                    }
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Ошибка задания Сервера ОИСМ.\n" + ex.Message + "\nРегистрация прервана.");
                }

                // On success, RegisterFiscal stores the FP attribute from the device answer into
                // fiscalRegData.
                RegisterFiscal(fiscalConnection, fiscalRegData);

                // FP is read before the reload, so that the value from the REG answer can be
                // restored into the reloaded data at the next step.
                String FP = solrerexFormData.fiscalRegData.getFP();
                // The title is chosen from the request data, before the reload, so it matches what
                // was asked for.
                preTxt = fiscalRegData.isFirstRegistration() ? "ОТЧЁТ О РЕГИСТРАЦИИ\n" : "ОТЧЁТ О ПЕРЕРЕГИСТРАЦИИ\n";
                preTxt += TXT_TITLE_SEPARATOR_EOL;

                LoadFiscalRegInfo(fiscalConnection, solrerexFormData);
                // LoadFiscalRegInfo may replace solrerexFormData.fiscalRegData, so the local
                // reference is read again before the report is built.
                fiscalRegData = solrerexFormData.fiscalRegData;
                if (!string.IsNullOrEmpty(FP)) { fiscalRegData.setFP(FP); }

                preTxt += "Регистрационный номер: " + fiscalRegData.getRegNumber() + "\n";
                preTxt += fiscalRegData.getRegNumberDate() + "\n";

                preTxt += regDataToTxt(fiscalRegData);
                txtResult = preTxt;
                // The file name uses the serial number of the device that is actually connected,
                // taken from the spec info read at the start.
                SaveSummaryToFile(preTxt, currentSpecInfo.fiscalSN);
            }
            finally
            {
                if (fiscalConnection != null)
                {
                    fiscalConnection.closeFiscalConnection();
                }
            }
        }

        /// <summary>
        /// Sets the device clock to the PC's local time, then reads the date and time back from the
        /// answer to that SET command. The result is a preview built from the regData passed in,
        /// not from the stored registration data. Every failure, including a missing connection, is
        /// rethrown with the same "cannot set time" message.
        /// </summary>
        public string generatePreViewSummary(SolrerexRegData regData)
        {
            string fiscalDateTime = null;
            IFiscalConnection fiscalConnection = null;
            try
            {
                fiscalConnection = OpenFiscalConnection(solrerexFormData.connectInfo);

                DateTime dtNow = DateTime.Now;
                // The date uses SolrerexRegData's date format and the time uses 24-hour HH:mm:ss.
                // Both come from the same DateTime.Now, so they cannot disagree.
                string txtCmd = string.Format("<SET DATE='{0}' Time='{1}'/>", dtNow.Date.ToString(SolrerexRegData.SOLREREX_DATE_FORMAT), dtNow.ToString("HH:mm:ss"));

                string fiscalAnswer = null;
                if (!fiscalConnection.exeCmd(txtCmd, out fiscalAnswer, 1000) ||!FiscalCommon.IsXmlOK(fiscalAnswer))
                {
                    throw new ArgumentException("KKT ответ: " + SolrerexFormCtrl.GetKktErrMsg(fiscalAnswer));
                }

                XmlDocument opResultXmlDoc = new XmlDocument();
                opResultXmlDoc.LoadXml(fiscalAnswer);

                XmlAttribute xa = null;
                // The answer must carry a TIME attribute on its root element; its raw text becomes
                // the start of the displayed value.
                if (opResultXmlDoc.DocumentElement == null || opResultXmlDoc.DocumentElement.Attributes == null || (xa = opResultXmlDoc.DocumentElement.Attributes["TIME"]) == null) { throw new ArgumentException("Ошибка получения времени Solrerex ККТ: '" + fiscalAnswer + "'."); }
                fiscalDateTime = xa.InnerXml;
                if (opResultXmlDoc.DocumentElement == null || opResultXmlDoc.DocumentElement.Attributes == null || (xa = opResultXmlDoc.DocumentElement.Attributes["DATE"]) == null) { throw new ArgumentException("Ошибка получения даты Solrerex ККТ: '" + fiscalAnswer + "'."); }
                // The DATE is parsed with the same device format and shown after the time as
                // dd.MM.yyyy, giving "<TIME> dd.MM.yyyy".
                DateTime dt = DateTime.ParseExact(xa.InnerXml, SolrerexRegData.SOLREREX_DATE_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
                fiscalDateTime += " " + dt.ToString("dd.MM.yyyy");

            }
            catch (Exception ex)
            {
                throw new ArgumentException("Ошибка установки текущего времени в Solrerex ККТ.\n" + ex.Message + "\nРегистрация невозможна.");
            }
            finally
            {
                if (fiscalConnection != null)
                {
                    fiscalConnection.closeFiscalConnection();
                    fiscalConnection = null;
                }
            }

            return (regData.isFirstRegistration() ? "Предварительный отчёт о Регистрации\n\n" : "Предварительный отчёт о Перерегистрации\n\n")
            + "Регистрационный номер: " + regData.getRegNumber() + "\n"
            + "Время Solrerex KKT: " + fiscalDateTime + "\n"
            + "\n" + regDataToTxt(regData);
        }

        /// <summary>
        /// Builds the readable summary used by the preview and the final report. It includes three
        /// live TCP connection checks, so building it blocks until each host answers or fails.
        /// Static tables in SolrerexRegData turn selection numbers and bit masks into text.
        /// </summary>
        public string regDataToTxt(SolrerexRegData regData)
        {
            var txtSummary = "";
            // Output follows the order of the selection, and numbers with no matching table item
            // are skipped. For example, selection {3} with an item numbered 3 gives "    - 03.
            // <item text>", because D2 pads the number to two digits.
            Action<int[], TxtInt[]> appendSelectedItems = (selInxs, attrArray) =>
            {
                if (null == selInxs || null == attrArray) return;
                foreach (var currSel in selInxs)
                {
                    var attrMatchInx = Array.FindIndex(attrArray, item => item.number == currSel);
                    if (-1 != attrMatchInx)
                    {
                        txtSummary += $"    - {attrArray[attrMatchInx].number:D2}. {attrArray[attrMatchInx]}\n";
                    }
                }
            };

            var registrationBase = regData.getRegistrationBase();
            // The reason list appears only when reasons are selected, which marks a
            // re-registration.
            if (null != registrationBase && 0 != registrationBase.Length)
            {
                txtSummary += "Причины перерегистрации:\n";
                appendSelectedItems(registrationBase, SolrerexRegData.REG_BASE);
            }

            var cashierINN = regData.getCashierINN();
            cashierINN = string.IsNullOrEmpty(cashierINN) ? "" : " (ИНН: " + cashierINN + ")";

            txtSummary += "\nПользователь:\n";
            txtSummary += "    ИНН: " + regData.getUserINN() + "\n";
            txtSummary += "    Наименование: " + regData.getUserName() + "\n";
            txtSummary += "    Адрес расчетов: " + regData.getUserAddress() + "\n";
            txtSummary += "    Местов расчётов: " + regData.getPlace() + "\n"; 
            txtSummary += "    Email: " + regData.getUserEmail() + "\n";
            txtSummary += "    Кассир: " + regData.getCashier() + cashierINN + "\n";

            // cashierINN is reused from here on as a scratch variable for each optional field.
            // Each field is printed only when it is not empty.
            cashierINN = regData.getAutomatNumberT1036();
            if (!string.IsNullOrEmpty(cashierINN)) txtSummary += "Номер автомата(Т1036): " + cashierINN + "\n";

            cashierINN = regData.getExtDetailsT1274();
            if (!string.IsNullOrEmpty(cashierINN)) txtSummary += "Дополнительный реквизит ОР(T1274): " + cashierINN + "\n";

            cashierINN = regData.getExtDataT1275();
            if (!string.IsNullOrEmpty(cashierINN)) txtSummary += "Дополнительные данные ОР(Т1275): " + cashierINN + "\n";

            txtSummary += "\nСистемы налогообложения:\n";
            appendSelectedItems(regData.getTaxesT1062(), SolrerexRegData.TAXEs);

            var currTaxBase = regData.getTaxBaseT1062();
            var matchInx = Array.FindIndex(SolrerexRegData.TAXEs, item => item.number == currTaxBase);
            // The base tax system is shown only when its number matches an entry in TAXEs.
            if (-1 != matchInx) { txtSummary += "\nБазовая СНО: " + SolrerexRegData.TAXEs[matchInx].txt + "\n"; }

            // Bit n of the mask selects the table item whose number is n. For example, mask 5
            // (binary 101) prints the items numbered 0 and 2. The mask is 32-bit, so items
            // numbered 32 or higher never match.
            Action<uint, TxtInt[]> lambdaHandlerModeUsage = (selMask, attrArray) =>
            {
                if (0 == selMask || null == attrArray) return;
                foreach (var txt in attrArray)
                {
                    if (0 != (selMask & ((UInt64)1 << txt.number)))
                    {
                        txtSummary += "    - " + txt + "\n";
                    }
                }
            };
            txtSummary += "\nПрименение ККТ:\n";
            lambdaHandlerModeUsage(regData.getKktUsageMaskA(), SolrerexRegData.FISCAL_MODE_A);
            lambdaHandlerModeUsage(regData.getKktUsageMaskB(), SolrerexRegData.FISCAL_MODE_B);
            txtSummary += "\n";
            txtSummary += "ИНН ОФД: " + regData.getOfdINN() + "\n";
            txtSummary += "Наименование ОФД: " + regData.getOfdName() + "\n"; 
            txtSummary += "Aдрес сайта ФНС: " + regData.getRuTaxService() + "\n";
            txtSummary += "\n";
            cashierINN = regData.hostPortOFD.ToString();
            // Each server line reports whether a TCP connect to that host and port succeeds right
            // now. An empty HostPort reports "no connection".
            String ofdHostTxt = CheckSocketConnect(regData.hostPortOFD) ? "OK" : "Нет соединения";
            txtSummary += $"Сервер ОФД: {cashierINN} {ofdHostTxt}\n";

            cashierINN = regData.hostPortOISM.ToString();
            ofdHostTxt = CheckSocketConnect(regData.hostPortOISM) ? "OK" : "Нет соединения";
            // The OISM line is added only when its host and port text is not empty, while the OFD
            // and OKP lines are always added.
            if (!string.IsNullOrEmpty(cashierINN)) txtSummary += $"Сервер ОИСМ: {cashierINN} {ofdHostTxt}\n";

            cashierINN = regData.hostPortOKP.ToString();
            ofdHostTxt = CheckSocketConnect(regData.hostPortOKP) ? "OK" : "Нет соединения";
            txtSummary += $"Сервер ОКП: {cashierINN} {ofdHostTxt}\n";
            txtSummary += "\n";
            txtSummary += solrerexFormData.specInfo.ToString() + "\n";
            var strFfd = regData.getVerFfdKKT();
            // A device FFD value of "4" is shown as "1.2". Any other value is shown as it is.
            txtSummary += "Версия ФФД ККТ: " + ((0 == string.Compare("4", strFfd)) ? "1.2" : strFfd) + "\n";
            txtSummary += "\nСоединение с ККТ: " + getFiscalConnectTxt() + "\n";

            return txtSummary;
        }

        /// <summary>
        /// The out path is set even when nothing is written. The file is written only when
        /// UpdateSolrerexPosCfg reports a change and returns JSON.
        /// </summary>
        public void saveSolrerexPosCfg(out string fullPathSolrerexPosCfg)
        {
            fullPathSolrerexPosCfg = selteVan.SolrerexPosCfg.GetFullPathSolrerexPosCfg();
            var cfgStr = UpdateSolrerexPosCfg(getSolrerexPosCfg(), solrerexFormData.connectInfo, solrerexFormData.specInfo);
            if (string.IsNullOrEmpty(cfgStr))   return;

            File.WriteAllText(fullPathSolrerexPosCfg, cfgStr);
        }

        static public string UpdateSolrerexPosCfg(selteVan.SolrerexPosCfg solrerexPosCfg, SolrerexConnectInfo connectInfo, SolrerexSpecInfo specInfo)
        {
            // Returns null when any input is missing or COM is not enabled. A config update only
            // applies to a COM connection.
            if (solrerexPosCfg == null || connectInfo == null || !connectInfo.isEnabledCOM() || specInfo == null) return null;
            // Merges the device MAC and COM port into the config. updateCfg reports whether
            // anything changed, so an unchanged config is not serialized again.
            bool isModified = solrerexPosCfg.updateCfg(specInfo.fiscalMAC, connectInfo.fiscalComPort, new SolrerexConnectImp());
            if (isModified)
            {
                return SerializeSolrerexPosCfg(solrerexPosCfg);
            }

            return null;
        }

        public void startSolrerexPos()
        {
            // Launches the POS executable from the base directory. Exceptions from Process.Start
            // reach the caller.
            Process.Start(SolrerexFormCtrl.GetFullPathSolrerexPOS()); 
        }
        #endregion

        #region PrivateFiscalRegistration

        /// <summary>
        /// Writes the report to the data directory as
        /// Solrerex_Reg_&lt;yyyyMMdd_HHmm&gt;_SN&lt;serial&gt;.txt. A second write in the same
        /// minute for the same serial replaces the earlier file. A missing directory or empty text
        /// writes nothing, and IO errors are ignored.
        /// </summary>
        private static void SaveSummaryToFile(string txtSummary, string serialNumber)
        {
            string dir = selteVan.SolrerexPosCfg.GetSolrerexDataDir();
            if (string.IsNullOrEmpty(dir) || string.IsNullOrEmpty(txtSummary)) return;

            DateTime dt = DateTime.Now;
            try 
            {
                string fileName = string.Format("Solrerex_Reg_{0}_SN{1}.txt", dt.ToString("yyyyMMdd_HHmm"), serialNumber);
                using (StreamWriter outputFile = new StreamWriter(Path.Combine(dir, fileName)))
                {
                    outputFile.WriteLine(txtSummary);
                }
            }
            catch { /* ignore file access exception */ }
        }

        /// <summary>
        /// Builds one REG command. Its attributes are the base, the tax systems and one attribute
        /// set to '1' for each set mode bit. Its child elements are the tag values that are not
        /// empty. For example, a first registration with one mode bit gives &lt;REG BASE='0'
        /// T1062='..' T1062_Base='..' X='1'&gt;&lt;T1037&gt;..&lt;/T1037&gt;...&lt;/REG&gt;. The
        /// answer must be OK and carry an FP attribute, which is stored in fiscalRegData. Every
        /// error is rethrown with a registration prefix.
        /// </summary>
        private static void RegisterFiscal(IFiscalConnection fiscalConnection, SolrerexRegData fiscalRegData)
        {
            string txtCmd;
            try
            {
                string regBaseTxt = fiscalRegData.getRegistrationBaseTxt();
                // Registration reasons decide the mode: no reasons means a first registration,
                // sent with BASE='0'.
                bool isReRegistration = !string.IsNullOrEmpty(regBaseTxt);

                txtCmd = "<REG";
                txtCmd += string.Format(" BASE='{0}'", isReRegistration ? regBaseTxt : "0");
                txtCmd += $" T1062='{fiscalRegData.getTaxesTxtT1062()}'";
                txtCmd += $" T1062_Base='{fiscalRegData.getTaxBaseT1062Txt()}'";

                Action<uint, TxtInt[]> addModeAttrs = (attrMask, attrArray) =>
                {
                    if (0 == attrMask) return;
                    foreach (var attr in attrArray)
                    {
                        if (0 != (attrMask & ((UInt64)1 << attr.number)))
                        {
                            txtCmd += " " + attr.xmlAttr + "='1'";
                        }
                    }
                };
                addModeAttrs(fiscalRegData.getKktUsageMaskA(), SolrerexRegData.FISCAL_MODE_A);
                addModeAttrs(fiscalRegData.getKktUsageMaskB(), SolrerexRegData.FISCAL_MODE_B);

                // Closes the opening tag. The tag elements must come after all attributes.
                txtCmd += ">";

                Action<string> addTagElement = (attrName) =>
                {
                    // getValTxt is looked up by tag name. Tags whose value is empty are left out
                    // of the command.
                    string tagValue = fiscalRegData.getValTxt(attrName);
                    if (!string.IsNullOrEmpty(attrName) && !string.IsNullOrEmpty(tagValue))
                        txtCmd += $"<{attrName}>{tagValue}</{attrName}>";
                };

                // T1037 and T1018 are sent only on a first registration; a re-registration leaves
                // them out.
                if (!isReRegistration)
                {
                    addTagElement("T1037");
                    addTagElement("T1018");
                }

                addTagElement("T1048");
                addTagElement("T1009");
                addTagElement("T1187");
                addTagElement("T1017");
                addTagElement("T1046");
                addTagElement("T1036");

                // T1060 is always sent with the fixed tax service value, not with a value from the
                // form data.
                txtCmd += "<T1060>" + SolrerexRegData.RUS_TAX_SERVICE + "</T1060>";
                addTagElement("T1117");
                addTagElement("T1274");
                addTagElement("T1275");

                txtCmd += "</REG>";

                string fiscalAnswer = null;
                // Registration gets a 5000 ms timeout, longer than the 1000 ms used for the other
                // set commands.
                if (!fiscalConnection.exeCmd(txtCmd, out fiscalAnswer, 5000) || !FiscalCommon.IsXmlOK(fiscalAnswer))
                {
                    throw new ArgumentException("KKT ответ: " + SolrerexFormCtrl.GetKktErrMsg(fiscalAnswer));
                }

                XmlDocument opResultXmlDoc = new XmlDocument();
                opResultXmlDoc.LoadXml(fiscalAnswer);
                XmlAttribute xa = null;
                if (opResultXmlDoc.DocumentElement == null || opResultXmlDoc.DocumentElement.Attributes == null || (xa = opResultXmlDoc.DocumentElement.Attributes["FP"]) == null)
                {
                    throw new ArgumentException("Не найден фискальный признак в ответе о регистрации: " + fiscalAnswer + ".");
                }
                fiscalRegData.setFP(xa.InnerText);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Ошибка регистрации ККТ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Appends readable text to a device answer when the root element's first attribute is
        /// named "No" and is not "0". For example, an answer whose first attribute is No='5'
        /// becomes the answer, a space, then the text GetFnErrMsg(5) returns. Only the first
        /// attribute is checked. A null or invalid answer, a non-numeric code or an empty lookup
        /// returns the input unchanged.
        /// </summary>
        public static string GetKktErrMsg(string errXmlAnswer)
        {
            try
            {
                XmlDocument opResultXmlDoc = new XmlDocument();
                opResultXmlDoc.LoadXml(errXmlAnswer);
                XmlAttribute xa = null;
                string attrSolrerexErrMsg = null;
                if (null != opResultXmlDoc.DocumentElement && null != opResultXmlDoc.DocumentElement.Attributes && 0 < opResultXmlDoc.DocumentElement.Attributes.Count && 
                    null != (xa = opResultXmlDoc.DocumentElement.Attributes[0]) && 0 == string.Compare("No", xa.Name) && 0 != string.Compare("0", xa.InnerText) && 
                    null != (attrSolrerexErrMsg = MainForm.GetFnErrMsg(int.Parse(xa.InnerText))) && 0 < attrSolrerexErrMsg.Length)
                {
                    return errXmlAnswer + " " + attrSolrerexErrMsg;
                }

                return errXmlAnswer;
            }
            catch
            {
                return errXmlAnswer;
            }
        }
        #endregion

        #region FindingFiscalConnection

        public string getFiscalConnectTxt()
        {
            // With both transports set the result is "lan, com". With only LAN it is the LAN text.
            // Otherwise it is the serial text, which may itself be null or empty.
            string lanTxt = solrerexFormData.connectInfo.getTxtLAN();
            string comTxt = solrerexFormData.connectInfo.getTxtSerialPort();
            if (!string.IsNullOrEmpty(lanTxt) && !string.IsNullOrEmpty(comTxt))
            {
                return $"{lanTxt}, {comTxt}";
            }
            else if (!string.IsNullOrEmpty(lanTxt))
            {
                return lanTxt;
            }

            return comTxt;
        }

        /// <summary>
        /// Probes a device at host and port through a new TCP client. On success, LoadFiscalInfo
        /// has also copied the connection details into connectInfo.
        /// </summary>
        public bool loadFiscalInfoFromLAN(string host, int socketPort, out SolrerexFormData solrerexFormData_)
        {
            solrerexFormData_ = null;
            // This writes into the shared solrerexFormData even when it fails; the out value is
            // set only on success.
            if (!LoadFiscalInfo(new FiscalTcpClient(host, socketPort), solrerexFormData)) return false;
            solrerexFormData_ = solrerexFormData;
            return true;
        }

        /// <summary>
        /// Returns null for a null config. Otherwise it returns UTF-8 JSON.
        /// </summary>
        public static string SerializeSolrerexPosCfg(selteVan.SolrerexPosCfg newCfg)
        {
            if (null == newCfg) return null;
            using (MemoryStream stream = new MemoryStream())
            {
                System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(selteVan.SolrerexPosCfg));
                ser.WriteObject(stream, newCfg);
                byte[] byteArray = stream.ToArray();
                string output = Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);
                // DataContractJsonSerializer writes '/' as "\/", and this turns it back into a
                // plain slash so that paths stay readable in the file.
                return output.Replace("\\/", "/");
            }
        }
        /// <summary>
        /// Loads the config file on a thread-pool task that is started at once. The file is opened
        /// read-only with FileShare.None, so other opens fail while it is read. A missing or bad
        /// file is ignored and the existing config stays. The returned task completes without an
        /// exception in either case.
        /// </summary>
        public Task loadSolrerexPosCfgAsync()
        {
            Task task = new Task(() =>
            {
                FileStream configFile = null;
                try
                {
                    configFile = new FileStream(selteVan.SolrerexPosCfg.GetFullPathSolrerexPosCfg(), FileMode.Open, FileAccess.Read, FileShare.None);
                    SolrerexPosCfg solreRexPosCfg = ReadSolrerexPosCfg(configFile);
                    if (null != solreRexPosCfg) solrerexFormData.replaceSolrerexPosCfg(solreRexPosCfg);
                }
                catch { /*Не удалось загрузить файл конфигурации */ }
                finally { if (null != configFile) { configFile.Close(); configFile = null; } }
            });
            task.Start();
            return task;
        }

        public static selteVan.SolrerexPosCfg ReadSolrerexPosCfg(Stream jsonStream)
        {
            // Exceptions from a bad stream go to the caller. A successfully read config is checked
            // by validateCfg before it is returned.
            System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(SolrerexPosCfg));
            SolrerexPosCfg readedCfg = (SolrerexPosCfg)ser.ReadObject(jsonStream);
            if (null != readedCfg) readedCfg.validateCfg();
            return readedCfg;
        }

        /// <summary>
        /// Tries each serial port, starting from the last entry of the port list, until
        /// findFiscalBaudrate succeeds. For example, with ports [COM1, COM3], COM3 is probed first.
        /// knownComPorts and the probed list come from two separate GetPortNames calls.
        /// </summary>
        public bool findFiscalComPort(out string comPort, out string[] knownComPorts, out SolrerexFormData solrerexFormData_)
        {
            comPort = null;
            knownComPorts = System.IO.Ports.SerialPort.GetPortNames();
            solrerexFormData_ = null;

            // Returns false when the system reports no serial ports, with knownComPorts still set
            // so the caller can show the empty list.
            if (null == knownComPorts || 1 > knownComPorts.Length) return false;

            var comPorts = getComPortArray();
            for (int portInx = comPorts.Length; 0 <= --portInx;)
            {
                string currCom = comPorts[portInx];
                if (findFiscalBaudrate(currCom, out solrerexFormData_))
                {
                    comPort = currCom;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the port at 9600 baud, finds the working rate, then loads the device info into the
        /// shared data. Connection details are captured before the port is closed. On any failure
        /// or exception, the shared fiscal data is reset and the port is closed before false is
        /// returned.
        /// </summary>
        public bool findFiscalBaudrate(string comPortName, out SolrerexFormData solrerexFormData_)
        {
            solrerexFormData_ = null;
            if (string.IsNullOrEmpty(comPortName)) return false;

            FiscalSerialPort com = null;
            try
            {
                com = new FiscalSerialPort();
                int baudRate = 0;
                if (com.openSerialPort(comPortName, 9600, 1000) && FindBaudRate(com, out baudRate) && LoadFiscalInfo(com, solrerexFormData))
                {
                    solrerexFormData_ = solrerexFormData;
                    com.closeSerialPort();
                    return true;
                }
            }
            catch (Exception) { /*ignored*/}
            solrerexFormData.resetFiscalData();
            if (null != com) com.closeSerialPort();
            return false;
        }

        public static Boolean FindBaudRate(FiscalSerialPort fiscalSerialPort, out int outBaudRate)
        {
            outBaudRate = 0;
            // Encoding.Default turns the command into bytes for the raw serial exchange. Each rate
            // gets only 150 ms to answer.
            var cmdVer = Encoding.Default.GetBytes(SolrerexFormCtrl.FISCAL_CMD_VER);
            foreach (var baud in BAUD_RATES)
            {
                if (fiscalSerialPort.setBaudRate(baud))
                {
                    byte[] fiscalAnswer;
                    if (fiscalSerialPort.exeCmd(cmdVer, cmdVer.Length, out fiscalAnswer, 150))
                    {
                        if (FiscalCommon.IsXmlOK(fiscalAnswer))
                        {
                            outBaudRate = baud;
                            break;
                        }
                    }
                }
                // A 10 ms pause follows each rate that does not answer OK; break skips it for the
                // rate that does.
                Thread.Sleep(10);
            }

            // Success needs both a rate that answered and a second setBaudRate call that succeeds;
            // if no rate answered, outBaudRate stays 0 and the result is false.
            return 0 < outBaudRate && fiscalSerialPort.setBaudRate(outBaudRate);
        }


        /// <summary>
        /// Resets the stored device data first, so that a failed probe does not leave stale values.
        /// Connection details are copied only after the spec query succeeds.
        /// </summary>
        static private bool LoadFiscalInfo(IFiscalConnection fiscalConnection, SolrerexFormData solrerexFormData)
        {
            if (null == fiscalConnection || null == solrerexFormData) return false;
            solrerexFormData.resetFiscalData();

            if (!LoadSpecInfo(fiscalConnection, solrerexFormData.specInfo))
            {
                return false;
            } 
            
            fiscalConnection.getConnectInfo(solrerexFormData.connectInfo);
            return true;
        }

        /// <summary>
        /// The VER query is required; any failure in sending or parsing it returns false. The FN
        /// status query is optional. Its errors are ignored, and fnSN and fnVerFFD keep their reset
        /// values. Attributes missing from either answer also leave their fields as reset.
        /// </summary>
        private static Boolean LoadSpecInfo(IFiscalConnection fiscalConnection, SolrerexSpecInfo solrerexSpecInfo)
        {
            if (null == fiscalConnection || null == solrerexSpecInfo) return false;

            solrerexSpecInfo.resetObj();

            string fiscalCmd, fiscalAnswer;
            try
            {
                fiscalCmd = SolrerexFormCtrl.FISCAL_CMD_VER;
                if (!fiscalConnection.exeCmd(fiscalCmd, out fiscalAnswer, 1000) || !FiscalCommon.IsXmlOK(fiscalAnswer))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            try
            {
                XmlDocument opResultXmlDoc = new XmlDocument();
                XmlAttribute xa;
                opResultXmlDoc.LoadXml(fiscalAnswer);

                XmlElement root = opResultXmlDoc.DocumentElement;
                // An answer with no root element counts as no device.
                if (null == root) return false;  
                
                if (null != (xa = root.Attributes["VER"])) { solrerexSpecInfo.fwVersion = xa.InnerText; } //Версия ККТ
                if (null != (xa = root.Attributes["SERIAL"])) { solrerexSpecInfo.fiscalSN = xa.InnerText; } //Серийный номер ККТ
                if (null != (xa = root.Attributes["MAC"])) { solrerexSpecInfo.fiscalMAC = xa.InnerText; } //МАС адрес ККТ

            }
            catch
            {
                return false;
            }

            try
            {
                fiscalCmd = SolrerexFormCtrl.FISCAL_CMD_GET_FN_STATUS;
                if (fiscalConnection.exeCmd(fiscalCmd, out fiscalAnswer, 1000) && FiscalCommon.IsXmlOK(fiscalAnswer))
                {
                    XmlDocument opResultXmlDoc = new XmlDocument();
                    XmlAttribute xa;
                    opResultXmlDoc.LoadXml(fiscalAnswer);
                    XmlElement root = opResultXmlDoc.DocumentElement;
                    if (null != root)
                    { 
                        if (null != (xa = root.Attributes["FN"])) { solrerexSpecInfo.fnSN = xa.InnerText; } //Серийный номер ФН
                    }
                    if (null != root)
                    { 
                        if (null != (xa = root.Attributes["FFD"])) { solrerexSpecInfo.fnVerFFD = xa.InnerText; } //Версия ФФД
                    }
                }
            }
            catch { }

            return true;
        }


        public string[] getComPortArray()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        /// <summary>
        /// Event handler that only raises the formClosing flag.
        /// </summary>
        public void formClosingHandler(object sender, EventArgs e)
        {
            Interlocked.Exchange(ref formClosing, 1);
        }

        public bool isEnabledLAN()
        {
            return solrerexFormData.connectInfo.isEnabledLAN();
        }

        public bool isEnabledLocalHostLAN()
        {
            // True only when LAN is enabled and the stored IP counts as local host according to
            // FiscalTcpClient.
            return isEnabledLAN() && FiscalTcpClient.IsLocalHost(solrerexFormData.connectInfo.fiscalIP);
        }

        public bool isEnabledCOM()
        {
            return solrerexFormData.connectInfo.isEnabledCOM();
        }

        public SolrerexConnectInfo getSolrerexConnectInfo()
        {
            return solrerexFormData.connectInfo;
        }

        /// <summary>
        /// Reads the registration data from the device into the shared data. Errors from
        /// LoadFiscalRegInfo propagate, and the connection is closed in every case.
        /// </summary>
        public bool loadFiscalRegInfo(out SolrerexRegData fiscalRegData_)
        {
            fiscalRegData_ = null;
            IFiscalConnection fiscalConnection = null;
            try
            {
                fiscalConnection = OpenFiscalConnection(solrerexFormData.connectInfo);
                if (!LoadFiscalRegInfo(fiscalConnection, solrerexFormData)) return false;
                fiscalRegData_ = solrerexFormData.fiscalRegData;
            }
            finally
            {
                if (fiscalConnection != null)
                {
                    fiscalConnection.closeFiscalConnection();
                }
            };
            return true;
        }

        /// <summary>
        /// LAN takes priority over COM when both are enabled. A COM port that fails to open within
        /// 10000 ms throws. If neither transport is enabled, the result is null.
        /// </summary>
        private static IFiscalConnection OpenFiscalConnection(SolrerexConnectInfo connectInfo)
        {
            if (connectInfo.isEnabledLAN())
            {
                return new FiscalTcpClient(connectInfo.fiscalIP, connectInfo.fiscalSocketPort);
            } 
            if (connectInfo.isEnabledCOM())
            {
                FiscalSerialPort fiscalSerialPort = new FiscalSerialPort();
                if (!fiscalSerialPort.openSerialPort(connectInfo.fiscalComPort, connectInfo.baudRateComPort, 10000))
                {
                    throw new ArgumentException("Не открывается COM порт.");
                }
                return fiscalSerialPort;
            }

            return null;
        }

        /// <summary>
        /// Sends the four queries in this order: REG, OFD, OISM, OKP. Each must answer OK, or an
        /// exception is thrown that names the connection and includes the device error text. All
        /// four answers are parsed together, and only after every query has succeeded.
        /// </summary>
        static private bool LoadFiscalRegInfo(IFiscalConnection fiscalConnection, SolrerexFormData solrerexFormData)
        {
            string fiscalCmd1 = "<GET REG='?'/>";
            string fiscalCmd2 = "<GET OFD='?'/>";
            string fiscalCmd3 = "<GET OISM='?'/>";
            string fiscalCmd4 = "<GET OKP='?'/>";

            String fiscalAnswer1 = null, fiscalAnswer2 = null, fiscalAnswer3= null, fiscalAnswer4 = null;
            if (!fiscalConnection.exeCmd(fiscalCmd1, out fiscalAnswer1, 1000) || !FiscalCommon.IsXmlOK(fiscalAnswer1)) 
            {
                // A fresh SolrerexConnectInfo is filled from the live connection only to describe
                // it in the error message; the shared connectInfo is not touched.
                SolrerexConnectInfo connectInfo = new SolrerexConnectInfo();
                fiscalConnection.getConnectInfo(connectInfo);
                throw new ArgumentException($"Ошибка получения регистрационных данных {connectInfo.ToString()} {GetKktErrMsg(fiscalAnswer1)}.");
            }
            if (!fiscalConnection.exeCmd(fiscalCmd2, out fiscalAnswer2, 1000) || !FiscalCommon.IsXmlOK(fiscalAnswer2))
            {
                SolrerexConnectInfo connectInfo = new SolrerexConnectInfo();
                fiscalConnection.getConnectInfo(connectInfo);
                throw new ArgumentException($"Ошибка получения ОФД данных {connectInfo.ToString()} {GetKktErrMsg(fiscalAnswer2)}.");


            }
            if (!fiscalConnection.exeCmd(fiscalCmd3, out fiscalAnswer3, 1000) || !FiscalCommon.IsXmlOK(fiscalAnswer3)) 
            {
                SolrerexConnectInfo connectInfo = new SolrerexConnectInfo();
                fiscalConnection.getConnectInfo(connectInfo);
                throw new ArgumentException($"Ошибка получения ОИСМ данных {connectInfo.ToString()} {GetKktErrMsg(fiscalAnswer3)}.");
            }
            if (!fiscalConnection.exeCmd(fiscalCmd4, out fiscalAnswer4, 1000) || !FiscalCommon.IsXmlOK(fiscalAnswer4)) 
            {
                SolrerexConnectInfo connectInfo = new SolrerexConnectInfo();
                fiscalConnection.getConnectInfo(connectInfo);
                throw new ArgumentException($"Ошибка получения данных {connectInfo.ToString()} {GetKktErrMsg(fiscalAnswer4)}.");
            }

            solrerexFormData.loadRegDataFromXML(fiscalAnswer1, fiscalAnswer2, fiscalAnswer3, fiscalAnswer4);

            return true;
        }

        public static bool CheckSocketConnect(selteVan.HostPort hostPort)
        {
            // A null or empty HostPort counts as unreachable without any network attempt.
            return null == hostPort || hostPort.isEmpty() ? false : CheckSocketConnect(hostPort.host, hostPort.port);
        }

        public static bool CheckSocketConnect(string host_, int port_)
        {
            // A missing host, or a port below HostPort.MIN_PORT, fails at once.
            if (string.IsNullOrEmpty(host_) || HostPort.MIN_PORT > port_) return false;
            Socket s = null;
            try
            {
                // The socket is IPv4 only, so a host that resolves only to IPv6 fails. Connect
                // blocks until the OS connect attempt finishes or times out.
                s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                s.Connect(host_, port_);
                s.Disconnect(false);
                return true;
            }
            catch
            {
                return false;
            }
            finally 
            {
                if(s != null) s.Close();
            }
        }
        #endregion

        #region FiscDoc
        public string getDocRegNumber()
        {
            // Any failure, including missing registration data, gives null instead of an
            // exception.
            try { return getRegData().getDocRegNumber(); }catch { return null; }
        }
        public void printFiscalReg() 
        {
            SolrerexRegData regData = getRegData();
            // Prints the document whose number is recorded in the stored registration data.
            printFiscalDoc(regData.getDocRegNumber());
        }

        /// <summary>
        /// Requests the document by number, then sends PRINT with a 20000 ms timeout; both steps
        /// must answer OK. An empty number throws before a connection is opened, outside the inner
        /// catch, so that message has no printing prefix.
        /// </summary>
        public void printFiscalDoc(string fiscalDocNumber)
        {
            IFiscalConnection solrerexKKT = null;
            try
            {
                if (string.IsNullOrEmpty(fiscalDocNumber)) throw new ArgumentException("Неизвестен номер фискального документа");

                solrerexKKT = OpenFiscalConnection(solrerexFormData.connectInfo);

                try
                {
                    string txtCmd = string.Format(FISCAL_CMD_GET_FDOC_ARG1, fiscalDocNumber);
                    String opResult = null;
                    if (!solrerexKKT.exeCmd(txtCmd, out opResult, 1000) || !FiscalCommon.IsXmlOK(opResult))
                    {
                        throw new ArgumentException("Получение фискльного документа '" + GetKktErrMsg(opResult) + "'");
                    }

                    txtCmd = FISCAL_CMD_PRINT;
                    opResult = null;
                    if (!solrerexKKT.exeCmd(txtCmd, out opResult, 20000) || !FiscalCommon.IsXmlOK(opResult))
                    {
                        throw new ArgumentException($"Печать фискльного документа №{fiscalDocNumber} '{GetKktErrMsg(opResult)}'");
                    }
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Ошибка печати фискального документа №'" + fiscalDocNumber + "'.\n" + ex.Message);
                }
            }
            finally
            {

                if (solrerexKKT != null)
                {
                    solrerexKKT.closeFiscalConnection();
                }
            }
        }

        /// <summary>
        /// Prints free text as a non-fiscal document. It opens a TXT check, adds one command per
        /// line and closes the check, then sends PRINT. Any error is rethrown with a non-fiscal
        /// printing prefix. The finally block closes a check that is still open, and then the
        /// connection.
        /// </summary>
        public void printNoneFiscalDoc(string txtLines)
        {
            IFiscalConnection fiscalConnection = null;
            bool openedSolrerexDoc = false;
            // Runs only while a check is open. Errors from the close command are ignored, so
            // cleanup does not hide the first error.
            Action closeSolrerexDoc = () => {
                if (null == fiscalConnection || !openedSolrerexDoc) return;
                try
                {
                    // The flag is cleared before the command is sent, so a second call from
                    // finally does nothing even if this close fails.
                    openedSolrerexDoc = false; 
                    string cmdCloseSolrerexDoc = "<DO CHECK='CLOSE'/>";
                    string ktAnswer1;
                    fiscalConnection.exeCmd(cmdCloseSolrerexDoc, out ktAnswer1, 5000);
                }
                catch{ }
            };
            Action<string> exeSolrerexProtocolCmd = (txtCmd) => {
                string ktAnswer1;
                if (!fiscalConnection.exeCmd(txtCmd, out ktAnswer1, 5000) || !FiscalCommon.IsXmlOK(ktAnswer1))
                {
                    throw new ArgumentException("'" + GetKktErrMsg(ktAnswer1) + "'");
                }
            };

            try
            {
                // Empty input returns before any connection is opened; finally then has nothing to
                // close.
                if (string.IsNullOrEmpty(txtLines)) return;

                var txtDocLines = txtLines.Split('\n');
                if (null == txtDocLines || 0 == txtDocLines.Length) return;

                fiscalConnection = OpenFiscalConnection(solrerexFormData.connectInfo);

                try
                {
                    //Открываем не фиксируемый документ
                    exeSolrerexProtocolCmd("<DO CHECK='TXT'/>"); openedSolrerexDoc = true;

                    //Печатаем строки
                    for (int i = 0; i < txtDocLines.Length; ++i)
                    {
                        var docLine = txtDocLines[i];
                        // Non-empty lines are XML-escaped inside a TEXT element, and empty lines
                        // become a line feed command. For example, "A\n\nB" gives text A, a blank
                        // line, then text B, and a trailing "\n" adds one more blank line.
                        exeSolrerexProtocolCmd(!string.IsNullOrEmpty(docLine) ? "<ADD FORM='000000'><TEXT>" + System.Security.SecurityElement.Escape(docLine) + "</TEXT></ADD>" : "<ADD LINE='1'/>");
                    }
                    closeSolrerexDoc(); openedSolrerexDoc = false;

                    //Печатаем документ
                    exeSolrerexProtocolCmd(SolrerexFormCtrl.FISCAL_CMD_PRINT);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Ошибка печати не фискального документа.\n" + ex.Message);
                }
            }
            finally
            {
                // Closes the check only when an error came after it was opened, then releases the
                // connection.
                closeSolrerexDoc();

                if (null != fiscalConnection)
                {
                    fiscalConnection.closeFiscalConnection();
                }
            }
        }
        #endregion
    }
}

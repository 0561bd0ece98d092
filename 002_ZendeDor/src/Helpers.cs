/*
 * Models the data a setup form keeps about one fiscal device and its registration.
 * SolrerexFormData owns one connection record, one SolrerexSpecInfo with the device and storage
 * identifiers, and one SolrerexRegData. loadRegDataFromXML needs specInfo.fiscalSN to be set
 * first, because loadXml rejects any registration XML whose T1013 value differs from it.
 * SolrerexRegData keeps every registration value as a string in a single dictionary keyed by XML
 * attribute or element names, and its getters and setters convert those strings to and from ints,
 * int lists and bit masks. TxtInt and OfdInfo are the row types of the static tables that turn
 * codes and INN values into display text and network endpoints.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

namespace ZendeDor
{
    /// <summary>
    /// Pairs an integer code with its display text, an optional short text and an optional XML
    /// attribute name; every static table in SolrerexRegData is an array of this type.
    /// </summary>
    public class TxtInt
    {
        /// <summary>
        /// Code of the entry. isMarkSelected reads it as a bit index into mask B, while REG_BASE
        /// and TAXEs use it as a plain code value.
        /// </summary>
        public int number;
        public string txt;
        public string txtShort;
        /// <summary>
        /// Attribute name that isMarkSelected searches for; REG_BASE and TAXEs entries leave it
        /// null.
        /// </summary>
        public string xmlAttr;

        public TxtInt() { }
        public TxtInt(int number_, string txt_)
        {
            number = number_;
            txt = txt_;
        }
        public TxtInt(int number_, string txt_, string xmlAttr_)
        {
            number = number_;
            txt = txt_;
            xmlAttr = xmlAttr_;
        }
        public TxtInt(int number_, string txt_, string xmlAttr_, string txtShort_)
        {
            number = number_;
            txt = txt_;
            txtShort = txtShort_;
            xmlAttr = xmlAttr_;
        }
        /// <summary>
        /// Gives a new TxtInt whose txt is txtShort when that is set and txt otherwise, keeping
        /// number and xmlAttr. The copy's txtShort is null, so cloning the copy again yields the
        /// same text. Example: TAXEs[1].cloneShort() has number 1 and txt "УСН доход".
        /// </summary>
        public TxtInt cloneShort()
        {
            return new TxtInt(number, string.IsNullOrEmpty(txtShort) ? txt : txtShort, xmlAttr);
        }

        /// <summary>
        /// Anything that renders the object through ToString shows the full text, never the code or
        /// the short text.
        /// </summary>
        public override string ToString()
        {
            return txt;
        }
    } // class TxtInt

    /// <summary>
    /// One row of OFD_LIST, holding an INN, a display name, a web site, production endpoints for
    /// OFD and OISM, and optional test endpoints.
    /// </summary>
    public class OfdInfo
    {
        public string ofdInn;
        public string ofdName;
        public string ofdWebSite;
        public selteVan.HostPort hostPortOFD;
        public selteVan.HostPort hostPortOISM;
        public selteVan.HostPort testHostPortOFD;
        public selteVan.HostPort testHostPortOISM;

        /// <summary>
        /// The chained five-argument constructor runs first and sets both test endpoints to null;
        /// this body then overwrites them, so the test fields end up with the values passed in.
        /// </summary>
        public OfdInfo(string inn, string name, string webSite, selteVan.HostPort ofd, selteVan.HostPort oism, selteVan.HostPort ofdTest, selteVan.HostPort oismTest) : this(inn, name, webSite, ofd, oism)
        {
            testHostPortOFD = ofdTest;
            testHostPortOISM = oismTest;
        }
        /// <summary>
        /// When used on its own it leaves both test endpoints null, so code reading testHostPortOFD
        /// or testHostPortOISM must handle null.
        /// </summary>
        public OfdInfo(string inn, string name, string webSite, selteVan.HostPort ofd, selteVan.HostPort oism)
        {
            ofdInn = inn;
            ofdName = name;
            ofdWebSite = webSite;
            hostPortOFD = ofd;
            hostPortOISM = oism;
            testHostPortOFD = null;
            testHostPortOISM = null;
        }

        public override string ToString()
        {
            return ofdName;
        }
    }

    /// <summary>
    /// Holds the registration values of one device. loadXml fills the key/value map and the three
    /// endpoint objects, and the typed accessors below read and write that same map, so edits made
    /// through setters persist until the next loadXml or resetObj.
    /// </summary>
    public class SolrerexRegData
    {
        /// <summary>
        /// The endpoint objects are readonly references created once; loadXml and resetObj change
        /// their contents in place, so any reference obtained earlier sees the new values.
        /// </summary>
        public readonly selteVan.HostPort hostPortOFD = new selteVan.HostPort();
        public readonly selteVan.HostPort hostPortOKP = new selteVan.HostPort();
        public readonly selteVan.HostPort hostPortOISM = new selteVan.HostPort();

        /// <summary>
        /// Empties the map and calls resetObj on each endpoint. Afterwards most getters take their
        /// missing-key path and return null, 0 or -1, and isFirstRegistration returns true.
        /// </summary>
        public void resetObj()
        {
            regKey2Val.Clear();
            hostPortOFD.resetObj();
            hostPortOKP.resetObj();
            hostPortOISM.resetObj();
        }

        /// <summary>
        /// Looks up the FISCAL_MODE_B entry whose xmlAttr equals XML_ATTR_MARK (number 4) and tests
        /// that bit in mask B. Example: an ExtMODE of "16" or "48" has bit 4 set and gives true,
        /// while "15" gives false.
        /// </summary>
        public bool isMarkSelected()
        {
            try
            {
                uint maskB = getKktUsageMaskB();
                TxtInt pMark = Array.Find(FISCAL_MODE_B, delegate (TxtInt item) { return string.Compare(XML_ATTR_MARK, item.xmlAttr) == 0; });
                // pMark is null only if the table has no MARK entry, and the result is then false
                // rather than an exception.
                return (pMark != null) && ((maskB & (1 << pMark.number)) != 0);
            }
            catch { }
            return false;
        }

        /// <summary>
        /// True only when getRegNumberDate finds no registration document (FD missing, empty or
        /// "0") and no registration base is stored, which is the state left by resetObj or by XML
        /// that lacks these keys.
        /// </summary>
        public bool isFirstRegistration()
        {
            string registrationBaseTxt = getRegistrationBaseTxt();
            return string.IsNullOrEmpty(getRegNumberDate()) &&
                    (string.IsNullOrEmpty(registrationBaseTxt) || (string.Compare("0", registrationBaseTxt) == 0));
        }

        /// <summary>
        /// Missing keys leave val at its null default, so callers cannot tell an absent key from a
        /// value stored as null. A null key would make Dictionary throw.
        /// </summary>
        public string getValTxt(string key)
        {
            string val = null;
            regKey2Val.TryGetValue(key, out val);
            return val;
        }

        /// <summary>
        /// The FFD and FN serial getters have no setters; their values come only from loadXml.
        /// </summary>
        public string getVerFfdKKT()
        {
            return getValTxt(KEY_VER_FFD_KKT);
        }
        public string getVerFfdFN()
        {
            return getValTxt(KEY_VER_FFD_FN);
        }
        public string getSerialNumberFN()
        {
            return getValTxt(KEY_SERIAL_NUMBER_FN);
        }

        public string getRegNumber()
        {
            return getValTxt(KEY_REG_NUMBER);
        }

        /// <summary>
        /// Plain setters like this one overwrite in place and keep the key even for null or "". By
        /// contrast, the T1036, T1274, T1275 and FP setters remove the key on empty input, so their
        /// getters then return null.
        /// </summary>
        public void setRegNumber(string newVal)
        {
            regKey2Val[KEY_REG_NUMBER] = newVal;
        }

        public string getFiscalSN()
        {
            return getValTxt(KEY_SN);
        }

        public void setFiscalSN(string newVal)
        {
            regKey2Val[KEY_SN] = newVal;
        }

        public string getUserINN()
        {
            return getValTxt(KEY_USER_INN);
        }

        public void setUserINN(string newVal)
        {
            regKey2Val[KEY_USER_INN] = newVal;
        }

        public string getUserName()
        {
            return getValTxt(KEY_USER_NAME);
        }

        public void setUserName(string newVal)
        {
            regKey2Val[KEY_USER_NAME] = newVal;
        }

        public string getUserAddress()
        {
            return getValTxt(KEY_USER_ADDRESS);
        }

        public void setUserAddress(string newVal)
        {
            regKey2Val[KEY_USER_ADDRESS] = newVal;
        }

        public string getPlace()
        {
            return getValTxt(KEY_PLACE);
        }

        public void setPlace(string newVal)
        {
            regKey2Val[KEY_PLACE] = newVal;
        }

        public string getUserEmail()
        {
            return getValTxt(KEY_USER_EMAIL);
        }

        public void setUserEmail(string newVal)
        {
            regKey2Val[KEY_USER_EMAIL] = newVal;
        }

        public string getCashier()
        {
            return getValTxt(KEY_CASHIER);
        }

        public void setCashier(string newVal)
        {
            regKey2Val[KEY_CASHIER] = newVal;
        }

        public string getCashierINN()
        {
            return getValTxt(KEY_CASHIER_INN);
        }

        public void setCashierINN(string newVal)
        {
            regKey2Val[KEY_CASHIER_INN] = newVal;
        }

        public string getOfdINN()
        {
            return getValTxt(KEY_OFD_INN);
        }

        public string getOfdName()
        {
            return getValTxt(KEY_OFD_NAME);
        }

        public void setOfdINN(string newVal)
        {
            regKey2Val[KEY_OFD_INN] = newVal;
        }

        /// <summary>
        /// Resolves the stored T1017 value to a row of OFD_LIST. It gives null when no INN is
        /// stored or no row matches, so callers must check the result before reading endpoints.
        /// </summary>
        public OfdInfo getOfdInfo()
        {
            string ofdInn = getOfdINN();
            if (!string.IsNullOrEmpty(ofdInn))
            {
                // Array.Find returns the first matching row, or null when none matches.
                return Array.Find(OFD_LIST, delegate (OfdInfo item) { return string.Compare(item.ofdInn, ofdInn) == 0; });
            }
            return null;
        }

        /// <summary>
        /// Treats both a missing FD value and the text "0" as "no registration document". Example:
        /// "0" gives null and "12" gives "12".
        /// </summary>
        public string getDocRegNumber()
        {
            string fd = null;

            regKey2Val.TryGetValue(KEY_DOC_REG_NUMBER, out fd);

            if (!string.IsNullOrEmpty(fd) && (string.Compare(fd, "0") != 0))
            {
                return fd;
            }

            return null;
        }
        /// <summary>
        /// Falls back to the RUS_TAX_SERVICE constant when T1060 is missing or empty, so the result
        /// is never null.
        /// </summary>
        public string getRuTaxService()
        {
            string taxServiceAddress = getValTxt(KEY_RUS_TAX_SERVICE);
            if (!string.IsNullOrEmpty(taxServiceAddress)) { return taxServiceAddress; }
            return RUS_TAX_SERVICE;
        }

        public void setOfdName(string newVal)
        {
            regKey2Val[KEY_OFD_NAME] = newVal;
        }

        public string getAutomatNumberT1036()
        {
            string txtVal = null;
            regKey2Val.TryGetValue(KEY_AUTOMAT_NUMBER_T1036, out txtVal);
            return txtVal;
        }

        /// <summary>
        /// An empty or null value deletes T1036 instead of storing "", so getAutomatNumberT1036
        /// returns null afterwards.
        /// </summary>
        public void setAutomatNumberT1036(string newVal)
        {
            if (string.IsNullOrEmpty(newVal))
            {
                regKey2Val.Remove(KEY_AUTOMAT_NUMBER_T1036);
                return;
            }
            regKey2Val[KEY_AUTOMAT_NUMBER_T1036] = newVal;
        }

        public string getExtDetailsT1274()
        {
            string txtVal = null;
            regKey2Val.TryGetValue(KEY_EXT_DETAILS_T1274, out txtVal);
            return txtVal;
        }

        public void setExtDetailsT1274(string newVal)
        {
            if (string.IsNullOrEmpty(newVal))
            {
                regKey2Val.Remove(KEY_EXT_DETAILS_T1274);
                return;
            }
            regKey2Val[KEY_EXT_DETAILS_T1274] = newVal;
        }

        public string getExtDataT1275()
        {
            string txtVal = null;
            regKey2Val.TryGetValue(KEY_EXT_DATA_T1275, out txtVal);
            return txtVal;
        }

        public void setExtDataT1275(string newVal)
        {
            if (string.IsNullOrEmpty(newVal))
            {
                regKey2Val.Remove(KEY_EXT_DATA_T1275);
                return;
            }
            regKey2Val[KEY_EXT_DATA_T1275] = newVal;
        }

        public void setFP(string newVal)
        {
            if (string.IsNullOrEmpty(newVal))
            {
                regKey2Val.Remove(KEY_DOC_REG_FP);
                return;
            }
            regKey2Val[KEY_DOC_REG_FP] = newVal;
        }

        /// <summary>
        /// Prefers the FP key and falls back to T1077; either one counts only when it is non-empty.
        /// Example: FP="" with T1077="123" returns "123".
        /// </summary>
        public string getFP()
        {
            string fp = null;
            if (regKey2Val.TryGetValue(KEY_DOC_REG_FP, out fp) && !string.IsNullOrEmpty(fp))
            {
                return fp;
            }
            if (regKey2Val.TryGetValue(KEY_DOC_REG_T1077, out fp) && !string.IsNullOrEmpty(fp))
            {
                return fp;
            }
            return null;
        }

        /// <summary>
        /// Builds the multi-line registration summary from the FD, FP/T1077, TIME and DATE values.
        /// It returns null under the same FD rule as getDocRegNumber, so this method decides what
        /// isFirstRegistration sees.
        /// </summary>
        public string getRegNumberDate()
        {
            string docRegNumber = null;
            string docFp = null;
            string docTime = null;
            string docDate = null;

            regKey2Val.TryGetValue(KEY_DOC_REG_NUMBER, out docRegNumber);
            regKey2Val.TryGetValue(KEY_DOC_REG_TIME, out docTime);
            regKey2Val.TryGetValue(KEY_DOC_REG_DATE, out docDate);
            docFp = getFP();

            if (string.IsNullOrEmpty(docRegNumber) || (string.Compare(docRegNumber, "0") == 0))
            {
                return null;
            }

            string regDocTxt = "";

            // The document number line is always present once FD passes the check; the FPD line is
            // added only when getFP finds a value.
            regDocTxt += "Регистрационный документ №: " + docRegNumber + "\n";
            if (!string.IsNullOrEmpty(docFp))
            {
                regDocTxt += "Фискальный признак документа (ФПД): " + docFp + "\n";
            }
            string regDate = null;
            // A DATE in SOLREREX_DATE_FORMAT (year-month-day) is rewritten as day.month.year. A
            // missing or differently formatted DATE makes ParseExact throw, and the raw text
            // (possibly null) is shown instead.
            try
            {
                regDate = DateTime.ParseExact(docDate, SOLREREX_DATE_FORMAT, System.Globalization.CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
            }
            catch
            {
                regDate = docDate;
            }
            // A null TIME or regDate appears as empty text in the interpolated string, so this
            // line is always written.
            regDocTxt += $"Дата регистрации: {docTime} {regDate}\n";
            return regDocTxt;
        }

        public string getTaxesTxtT1062()
        {
            string val = null;
            regKey2Val.TryGetValue(KEY_TAXES_T1062, out val);
            return val;
        }

        public string getTaxBaseT1062Txt()
        {
            string val = null;
            regKey2Val.TryGetValue(KEY_TAX_BASE_T1062, out val);
            return val;
        }

        /// <summary>
        /// The stored text is comma-joined by setTaxesT1062; parsing it is left to
        /// wizard.FiscalCommon.IntArrayFromTxt.
        /// </summary>
        public int[] getTaxesT1062()
        {
            return wizard.FiscalCommon.IntArrayFromTxt(getTaxesTxtT1062());
        }

        /// <summary>
        /// int.Parse throws on a missing (null) or non-numeric value, and both cases give -1. A
        /// stored "-1" also gives -1, so callers cannot tell the two apart.
        /// </summary>
        public int getTaxBaseT1062()
        {
            try
            {
                return int.Parse(getTaxBaseT1062Txt());
            }
            catch
            {
            }
            return -1;
        }

        /// <summary>
        /// A null or empty array removes T1062. Otherwise the codes are joined with commas, for
        /// example {0, 3} is stored as "0,3".
        /// </summary>
        public void setTaxesT1062(int[] newVals)
        {
            if ((newVals == null) || (newVals.Length == 0))
            {
                regKey2Val.Remove(KEY_TAXES_T1062);
                return;
            }

            regKey2Val[KEY_TAXES_T1062] = string.Join(",", newVals);
        }

        /// <summary>
        /// Stores the value in decimal form; getTaxBaseT1062 reads it back with int.Parse.
        /// </summary>
        public void setTaxBaseT1062(int taxBaseT1062)
        {
            regKey2Val[KEY_TAX_BASE_T1062] = taxBaseT1062.ToString();
        }

        public void resetTaxBaseT1062()
        {
            regKey2Val.Remove(KEY_TAX_BASE_T1062);
        }

        /// <summary>
        /// Missing, empty and "0" all map to null, so callers only ever see a real base list text.
        /// </summary>
        public string getRegistrationBaseTxt()
        {
            string val = null;
            if (!regKey2Val.TryGetValue(KEY_REG_BASE, out val) || string.IsNullOrEmpty(val) || (string.Compare("0", val) == 0))
            {
                return null;
            }
            return val;
        }

        /// <summary>
        /// Returns null in the same cases as getRegistrationBaseTxt; any other text goes to
        /// wizard.FiscalCommon.IntArrayFromTxt.
        /// </summary>
        public int[] getRegistrationBase()
        {
            string strs = getRegistrationBaseTxt();
            if (string.IsNullOrEmpty(strs) || (string.Compare("0", strs) == 0))
            {
                return null;
            }
            return wizard.FiscalCommon.IntArrayFromTxt(strs);
        }

        /// <summary>
        /// Same storage rule as setTaxesT1062: a null or empty array removes BASE, and otherwise
        /// the codes are stored comma-joined, for example {1, 2} as "1,2".
        /// </summary>
        public void setRegistrationBase(int[] newVals)
        {
            if ((newVals == null) || (newVals.Length == 0))
            {
                regKey2Val.Remove(KEY_REG_BASE);
                return;
            }
            regKey2Val[KEY_REG_BASE] = string.Join(",", newVals);
        }

        /// <summary>
        /// Reads the MODE value as an unsigned mask. A missing or empty key gives 0.
        /// </summary>
        public uint getKktUsageMaskA()
        {
            string val = null;
            if (!regKey2Val.TryGetValue(KEY_KKT_USAGE_MODE, out val) || string.IsNullOrEmpty(val))
            {
                return 0;
            }

            try
            {
                // Convert.ToUInt32 parses decimal text. Values such as "-1", "abc", or anything
                // above uint.MaxValue throw and end up as 0, the same as a missing key.
                return Convert.ToUInt32(val);
            }
            catch
            {
            }
            return 0;
        }

        public void setKktUsageMaskA(uint newVal)
        {
            regKey2Val[KEY_KKT_USAGE_MODE] = newVal.ToString();
        }

        /// <summary>
        /// Works like mask A but on ExtMODE; isMarkSelected depends on this value.
        /// </summary>
        public uint getKktUsageMaskB()
        {
            string val = null;
            if (!regKey2Val.TryGetValue(KEY_KKT_USAGE_MODE_EXT, out val) || string.IsNullOrEmpty(val))
            {
                return 0;
            }

            try
            {
                return Convert.ToUInt32(val);
            }
            catch
            {
            }
            return 0;
        }

        public void setKktUsageMaskB(uint newVal)
        {
            regKey2Val[KEY_KKT_USAGE_MODE_EXT] = newVal.ToString();
        }

        /// <summary>
        /// Replaces all registration data from four XML texts and returns true on success. It never
        /// returns false: every failure resets the whole object and throws ArgumentException. The
        /// registration text must parse and carry a T1013 equal to fiscalSN, while each of the
        /// three endpoint texts may fail on its own without stopping the load.
        /// </summary>
        public bool loadXml(string fiscalSN, string xmlTxtReg, string xmlTxtOFD, string xmlTxtOISM, string xmlTxtOKP)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = null;
                System.Xml.XmlElement xmlElement = null;
                System.Xml.XmlAttribute xmlAttr1 = null;

                // The map is cleared first so that keys from a previous load cannot survive into
                // this one.
                regKey2Val.Clear();

                xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.LoadXml(xmlTxtReg);
                xmlElement = xmlDoc.DocumentElement;

                // Root attributes are copied first and child nodes second, so a child element with
                // the same name as an attribute overwrites the attribute's value, and a later
                // duplicate child overwrites an earlier one.
                foreach (System.Xml.XmlAttribute it in xmlElement.Attributes)
                {
                    regKey2Val[it.Name] = it.InnerText;
                }

                foreach (System.Xml.XmlNode it in xmlElement.ChildNodes)
                {
                    // ChildNodes also yields text and comment nodes, stored under names such as
                    // "#text". InnerText of an element joins the text of all its descendants.
                    regKey2Val[it.Name] = it.InnerText;
                }

                string regSerialNumber = null;
                // Both a missing T1013 and a different serial number abort the load. The map
                // already holds the new values at this point, but the catch below clears them.
                if (!regKey2Val.TryGetValue(SolrerexRegData.KEY_SN, out regSerialNumber) || (string.Compare(fiscalSN, regSerialNumber) != 0))
                {
                    throw new ArgumentException($"Не совпадают серийные номера ожидаемый='{fiscalSN}'" +
                            $" полученный='{regSerialNumber}'. Регистрационные данные не загружены.");
                }

                // Reuses xmlDoc, xmlElement and xmlAttr1; this is possible because the
                // registration values are already copied into the map. Each endpoint is reset
                // before parsing, so an absent attribute leaves that part reset and any exception
                // only resets this endpoint.
                Action<selteVan.HostPort, string, string> loadNetBind = (hostPort_, xmlTxt_, attrHost_) =>
                {
                    try
                    {
                        hostPort_.resetObj();
                        xmlDoc.LoadXml(xmlTxt_);
                        xmlElement = xmlDoc.DocumentElement;
                        if (xmlElement != null)
                        {
                            // The host attribute name is passed in per endpoint ("OFD", "OISM",
                            // "OKP"), while the port attribute is always "PORT".
                            xmlAttr1 = xmlElement.Attributes[attrHost_];
                            if (xmlAttr1 != null)
                            {
                                hostPort_.host = xmlAttr1.InnerText;
                            }
                        }
                        if (xmlElement != null)
                        {
                            xmlAttr1 = xmlElement.Attributes["PORT"];
                            if (xmlAttr1 != null)
                            {
                                hostPort_.setPort(xmlAttr1.InnerText);
                            }
                        }
                    }
                    catch
                    {
                        hostPort_.resetObj();
                    }
                };

                // The three calls are independent of each other, so their order does not affect
                // the result.
                loadNetBind(hostPortOFD, xmlTxtOFD, "OFD");
                loadNetBind(hostPortOISM, xmlTxtOISM, "OISM");
                loadNetBind(hostPortOKP, xmlTxtOKP, "OKP");
                return true;
            }
            catch (ArgumentException eArg)
            {
                // Covers the serial-number mismatch thrown above; the object is emptied so that
                // partially loaded data is not kept.
                resetObj();
                throw new ArgumentException(eArg.Message);
            }
            catch (Exception e)
            {
                resetObj();
                // Reached for other exceptions, such as XmlException from malformed registration
                // XML. The message includes both the original error text and the raw registration
                // XML.
                throw new ArgumentException($"Не возможно загрузить регистрационные данные '{e.Message}' '{xmlTxtReg}'.");
            }

        } //loadXml(

        /// <summary>
        /// Single store for every registration value, keyed by the XML attribute or element names
        /// listed in the KEY_ constants below.
        /// </summary>
        private Dictionary<string, string> regKey2Val = new Dictionary<string, string>();

        /// <summary>
        /// Format of the DATE value as stored in the XML; getRegNumberDate parses it with the
        /// invariant culture.
        /// </summary>
        public const string SOLREREX_DATE_FORMAT = "yyyy-MM-dd";
        public const string KEY_SN = "T1013";
        public const string KEY_REG_NUMBER = "T1037";
        public const string KEY_USER_INN = "T1018";
        public const string KEY_USER_NAME = "T1048";
        public const string KEY_USER_ADDRESS = "T1009";
        public const string KEY_PLACE = "T1187";
        public const string KEY_USER_EMAIL = "T1117";
        public const string KEY_CASHIER = "CASHIER";
        public const string KEY_CASHIER_INN = "CASHIER_INN";
        public const string KEY_OFD_INN = "T1017";
        public const string KEY_OFD_NAME = "T1046";
        public const string KEY_AUTOMAT_NUMBER_T1036 = "T1036";
        public const string KEY_EXT_DETAILS_T1274 = "T1274";
        public const string KEY_EXT_DATA_T1275 = "T1275";
        public const string KEY_TAXES_T1062 = "T1062";
        public const string KEY_TAX_BASE_T1062 = "T1062_Base";
        public const string KEY_KKT_USAGE_MODE = "MODE";  // A
        public const string KEY_KKT_USAGE_MODE_EXT = "ExtMODE";  // B
        public const string KEY_REG_BASE = "BASE";
        public const string KEY_DOC_REG_NUMBER = "FD";
        public const string KEY_DOC_REG_FP = "FP";
        public const string KEY_DOC_REG_T1077 = "T1077";
        public const string KEY_DOC_REG_TIME = "TIME";
        public const string KEY_DOC_REG_DATE = "DATE";
        public const string KEY_VER_FFD_KKT = "T1189";
        public const string KEY_VER_FFD_FN = "T1190";
        public const string KEY_SERIAL_NUMBER_FN = "T1041";
        public const string KEY_RUS_TAX_SERVICE = "T1060";

        /// <summary>
        /// Used both in the FISCAL_MODE_B table and by the isMarkSelected lookup, so the two stay
        /// in step.
        /// </summary>
        public const string XML_ATTR_MARK = "MARK";
        public const string RUS_TAX_SERVICE = "www.nalog.gov.ru";
        public const int TAX_NAT_ENVD = 3;
        public const uint KEY_MODE_A_AUTONOM_BIT = 2u;

        /// <summary>
        /// Eight mode entries numbered 0 to 7, each with its display text and the XML attribute
        /// name that represents it.
        /// </summary>
        public static readonly TxtInt[] FISCAL_MODE_A = {
                                                new TxtInt(0, "Передача зашифрованных фискальных данных в ОФД", "T1056"),
                                                new TxtInt(1, "Автономный режим ККТ", "T1002"),
                                                new TxtInt(2, "Автоматический режим с указанием \"номера автомата\"", "T1001"),
                                                new TxtInt(3, "Применение ККТ только в сфере услуг", "T1109"),
                                                new TxtInt(4, "Автоматизированная система для БСО (только при оказании услуг)", "T1110"),
                                                new TxtInt(5, "Расчеты только в сети \"Интернет\"", "T1108"),
                                                new TxtInt(6, "Услуги общепита, подпункт 2 п.3.2 ст.4.3 54-ФЗ от 22.05.2003", "DINE"),
                                                new TxtInt(7, "Оптовая торговля", "OPT") };

        /// <summary>
        /// Entries numbered 0 to 7 whose number is a bit position in mask B (ExtMODE), as
        /// isMarkSelected shows for entry 4.
        /// </summary>
        public static readonly TxtInt[] FISCAL_MODE_B = { new TxtInt(0, "Подакцизные товары", "T1207"),
                                                new TxtInt(1, "Азартные игры", "T1193"),
                                                new TxtInt(2, "Лотереи", "T1126"),
                                                new TxtInt(3, "Печать фискальных док. в копусе автом.устройства (Принтер в автомате)", "T1221"),
                                                new TxtInt(4, "Торговля маркированными товарами", XML_ATTR_MARK),
                                                new TxtInt(5, "Ломбард, кредитование под залог вещей", "PAWN"),
                                                new TxtInt(6, "Страхование", "INS"),
                                                new TxtInt(7, "Автомат по выдаче товаров, подпункт 1 п.3.2 ст.4.3 54-ФЗ от 22.05.2003", "VEND") };

        /// <summary>
        /// Registration reason codes with display text. The codes are not contiguous: they cover 1
        /// to 15, then 18 to 22, then 32, so the code must not be used as an array index.
        /// </summary>
        public static readonly TxtInt[] REG_BASE = { new TxtInt( 1, "Замена ФН"),
                                                new TxtInt( 2, "Замена ОФД"),
                                                new TxtInt( 3, "Изм.наименования пользователя"),
                                                new TxtInt( 4, "Изм.адреса и/или места расчетов"),
                                                new TxtInt( 5, "Откл. автономного режима"),
                                                new TxtInt( 6, "Вкл. автономного режима"),
                                                new TxtInt( 7, "Изменение версии модели ККТ"),
                                                new TxtInt( 8, "Изменение СНО"),
                                                new TxtInt( 9, "Изменение номера автомата"),
                                                new TxtInt(10, "Откл. автоматического режима"),
                                                new TxtInt(11, "Вкл. автоматического режима"),
                                                new TxtInt(12, "Вкл. режима БСО"),
                                                new TxtInt(13, "Откл. режима БСО"),
                                                new TxtInt(14, "Откл. расчетов в Интернет"),
                                                new TxtInt(15, "Вкл. расчетов в Интернет"),
                                                new TxtInt(18, "Откл. азартных игр"),
                                                new TxtInt(19, "Вкл. азартных игр"),
                                                new TxtInt(20, "Откл. лотерей"),
                                                new TxtInt(21, "Вкл. лотерей"),
                                                new TxtInt(22, "Изменение версии ФФД"),
                                                new TxtInt(32, "Иные причины") };

        /// <summary>
        /// txtShort is filled in so that cloneShort can give the short tax system name.
        /// </summary>
        public static readonly TxtInt[] TAXEs = {
                                new TxtInt (0, "Общая (ОСН)", null, "ОСН"),
                                new TxtInt (1, "Упрощенная доход (УСН доход)", null, "УСН доход"),
                                new TxtInt (2, "Упрощенная доход минус расход (УСН доход - расход)", null, "УСН доход-расход"),
                                new TxtInt (3, "Единый налог на вмененный доход (ЕНВД)", null, "ЕНВД"),
                                new TxtInt (4, "Единый сельскохозяйственный налог (ЕСХН)", null, "ЕСХН"),
                                new TxtInt (5, "Патентная система налогообложения (Патент)", null, "Патент")
                             };

        /// <summary>
        /// Lookup table for getOfdInfo, matched by INN. Rows built with five arguments have null
        /// test endpoints, and the last row has null production endpoints too, so every endpoint
        /// read from this table needs a null check.
        /// </summary>
        public static readonly OfdInfo[] OFD_LIST = {
                                new OfdInfo("7709364346", "АО «ЭСК»", "https://www.1-ofd.ru",       // //1
                                            new selteVan.HostPort("k-server.1-ofd.ru", 7777),
                                            new selteVan.HostPort("k-server.1-ofd.ru", 7788),
                                            new selteVan.HostPort("k-server.1-ofd-test.ru", 7777),
                                            new selteVan.HostPort("k-server.1-ofd-test.ru", 7788) ),
                                new OfdInfo("7704211201", "ООО «Такском»", "https://taxcom.ru",     // //2
                                            new selteVan.HostPort("f1.taxcom.ru", 7777),
                                            new selteVan.HostPort("f1.taxcom.ru", 8777),
                                            new selteVan.HostPort("f1test.taxcom.ru", 7778),
                                            new selteVan.HostPort("f1test.taxcom.ru", 7903) ),
                                new OfdInfo("9715260691", "Эвотор ОФД", "https://platformaofd.ru", // //3
                                            new selteVan.HostPort("ofdp.platformaofd.ru", 21101),
                                            new selteVan.HostPort("ofdp.platformaofd.ru", 21102),
                                            new selteVan.HostPort("ofdt.platformaofd.ru", 19081),
                                            new selteVan.HostPort("ofdt.platformaofd.ru", 19082) ),
                                new OfdInfo("7728699517", "Ярус", "https://ofd-ya.ru",               // //4
                                            new selteVan.HostPort("connect.ofd-ya.ru", 7779),
                                            new selteVan.HostPort("connect.ofd-ya.ru", 7797),
                                            new selteVan.HostPort("test.ofd-ya.ru", 7790),
                                            new selteVan.HostPort("test.ofd-ya.ru", 7709) ),
                                new OfdInfo("7841465198", "ООО ПЕТЕР-СЕРВИС Спецтехнологии", "https://ofd.ru", // //5
                                            new selteVan.HostPort("gate.ofd.ru", 4000),
                                            new selteVan.HostPort("crpt.ofd.ru", 7000) ),
                                new OfdInfo("7704358518", "Яндекс ОФД", "https://ofd.yandex.ru/",   // //6
                                            new selteVan.HostPort("kkt.ofd.yandex.net", 12345),
                                            new selteVan.HostPort("kkt.ofd.yandex.net", 54321) ),
                                new OfdInfo("4029017981", "АО «Калуга Астрал»", "https://ofd.astralnalog.ru/",   // //7
                                            new selteVan.HostPort("ofd.astralnalog.ru", 7777),
                                            new selteVan.HostPort("ofd.astralnalog.ru", 7777) ),
                                new OfdInfo("7605016030", "Компания «Тензор»", "https://sbis.ru/",   // //8
                                            new selteVan.HostPort("kkt.sbis.ru", 7777),
                                            new selteVan.HostPort("kkt.sbis.ru", 7777) ),
                                new OfdInfo("6663003127", "ООО СКБ Контур (старые реквизиты)", "https://kontur.ru",   // //9
                                            new selteVan.HostPort("ofd.kontur.ru", 7777),
                                            new selteVan.HostPort("ofd.kontur.ru", 7778) ),
                                new OfdInfo("2310031475", "АО «Тандер»", "https://ofd-magnit.ru/",   // //10
                                            new selteVan.HostPort("kkt.ofd-magnit.ru", 7001),
                                            new selteVan.HostPort("kkt.ofd-magnit.ru", 7005) ),
                                new OfdInfo("5902034504", "УЦ ИнитПро", "https://ofd-initpro.ru/",  // //11
                                            new selteVan.HostPort("kkt.ofd-initpro.ru", 9999),
                                            new selteVan.HostPort("kkt.ofd-initpro.ru", 9996),
                                            new selteVan.HostPort("test.ofd-initpro.ru", 29999),
                                            new selteVan.HostPort("test.ofd-initpro.ru", 29996) ),
                                new OfdInfo("7729642175", "ООО \"ГРУППА ЭЛЕМЕНТ\"", "https://e-ofd.ru/",   // //12
                                            new selteVan.HostPort("kkt.e-ofd.ru", 7777),
                                            new selteVan.HostPort("crpt.e-ofd.ru", 5555) ),
                                new OfdInfo("7713076301", "ПАО «ВымпелКом»", "https://ofd.beeline.ru",   // //13
                                            new selteVan.HostPort("ofd.beeline.ru", 7765),
                                            new selteVan.HostPort("ofd.beeline.ru", 8765) ),
                                new OfdInfo("6658497833", "ООО «Контур НТТ»", "https://konturntt.ru/",   // //14
                                            new selteVan.HostPort("ofd.kontur.ru", 7777),
                                            new selteVan.HostPort("ofd.kontur.ru", 7778) ),
                                new OfdInfo("7701553038", "АО «ИНФОРМАЦИОННЫЙ ЦЕНТР»", "https://infc.ru/",    // //15
                                            null, null ),
                             };

    } // class SolrerexRegData

    /// <summary>
    /// Identity data of the device: firmware version, device serial number, MAC, storage serial
    /// number and its FFD version. SolrerexFormData checks fiscalSN before loading registration
    /// XML.
    /// </summary>
    public class SolrerexSpecInfo
    {
        public string fwVersion;
        public string fiscalSN;
        public string fiscalMAC;
        public string fnSN;
        public string fnVerFFD;

        /// <summary>
        /// A new object starts with every field null.
        /// </summary>
        public SolrerexSpecInfo()
        {
            resetObj();
        }

        /// <summary>
        /// The copy replaces null fields with "", so a copy of a reset object differs from its
        /// source under Compare. A null other throws.
        /// </summary>
        public SolrerexSpecInfo(SolrerexSpecInfo other)
        {
            fwVersion = other.fwVersion ?? "";
            fiscalSN = other.fiscalSN ?? "";
            fiscalMAC = other.fiscalMAC ?? "";
            fnSN = other.fnSN ?? "";
            fnVerFFD = other.fnVerFFD ?? "";
        }

        public void resetObj()
        {
            fwVersion = null;
            fiscalSN = null;
            fiscalMAC = null;
            fnSN = null;
            fnVerFFD = null;
        }

        /// <summary>
        /// Orders field by field (firmware version, serial number, MAC, storage serial, FFD
        /// version) using culture-sensitive string.Compare; the first difference decides. null
        /// sorts before "", and 0 means all five fields are equal.
        /// </summary>
        public int Compare(SolrerexSpecInfo other)
        {
            int res = string.Compare(fwVersion, other.fwVersion);
            if (res != 0) { return res; }

            res = string.Compare(fiscalSN, other.fiscalSN);
            if (res != 0) { return res; }

            res = string.Compare(fiscalMAC, other.fiscalMAC);
            if (res != 0) { return res; }

            res = string.Compare(fnSN, other.fnSN);
            if (res != 0) { return res; }

            return string.Compare(fnVerFFD, other.fnVerFFD);
        }

        /// <summary>
        /// Null fields print as empty text because string concatenation treats null as "".
        /// </summary>
        public override string ToString()
        {
            return "" +
                    "Заводской номер KKT: " + fiscalSN + "\n" +
                    "FW Version: " + fwVersion + "\n" +
                    "MAC: " + fiscalMAC + "\n" +
                    "Заводской номер ФН: " + fnSN + "\n" +
                    "Версия ФФД ФН: " + fnVerFFD;
        }
    }
    /// <summary>
    /// Aggregates everything the form knows about one device. The three data parts are readonly
    /// references reset in place, while the POS configuration is a replaceable reference.
    /// </summary>
    public class SolrerexFormData
    {
        public readonly wizard.SolrerexConnectInfo connectInfo = new wizard.SolrerexConnectInfo();
        public readonly SolrerexSpecInfo specInfo = new SolrerexSpecInfo();
        public readonly SolrerexRegData fiscalRegData = new SolrerexRegData();
        private selteVan.SolrerexPosCfg solrerexPosCfg = new selteVan.SolrerexPosCfg();

        /// <summary>
        /// Resets the connection, spec and registration parts in place but leaves the POS
        /// configuration unchanged.
        /// </summary>
        public void resetFiscalData()
        {
            connectInfo.resetObj();
            specInfo.resetObj();
            fiscalRegData.resetObj();
        }

        /// <summary>
        /// Returns the configuration reference current at the time of the call.
        /// </summary>
        public selteVan.SolrerexPosCfg getSolrerexPosCfg()
        {
            selteVan.SolrerexPosCfg ret = null;
            Interlocked.Exchange(ref ret, solrerexPosCfg);
            return ret;
        }

        /// <summary>
        /// A null argument is ignored, so the field never becomes null; otherwise the reference is
        /// swapped with Interlocked.Exchange.
        /// </summary>
        public void replaceSolrerexPosCfg(selteVan.SolrerexPosCfg newCfg_)
        {
            if (newCfg_ == null) { return; }
            Interlocked.Exchange(ref solrerexPosCfg, newCfg_);
        }

        /// <summary>
        /// Checks that the registration XML is non-empty and that specInfo.fiscalSN is known before
        /// delegating to loadXml. Both checks throw ArgumentException, which matches the exception
        /// type loadXml itself throws.
        /// </summary>
        public bool loadRegDataFromXML(string txtAnswerReg, string txtAnswerOFD, string txtAnswerOISM, string txtAnswerOKP)
        {
            if (string.IsNullOrEmpty(txtAnswerReg))
            {
                throw new ArgumentException("Невозможно загрузить пустые регистрационные данные.");
            }
            if (string.IsNullOrEmpty(specInfo.fiscalSN))
            {
                throw new ArgumentException("Не известный серийный номер ККТ. Невозможно загрузить регистрационные данные.");
            }

            return fiscalRegData.loadXml(specInfo.fiscalSN, txtAnswerReg, txtAnswerOFD, txtAnswerOISM, txtAnswerOKP);
        }

        /// <summary>
        /// Joins the connection text and the spec text without a separator between them.
        /// </summary>
        public override string ToString()
        {
            return "" +
                    connectInfo.ToString() +
                    specInfo.ToString();
        }
    }
}

// Stands in for the fiscal register: the command table (element name + first attribute) and the
// commands for version, clock, cashier, settings, headers, registration, documents and printing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace FiscalDevice
{
    public partial class Register
    {
        private void AddHandlers()
        {
            On("GET:VER", GetVer);
            On("GET:DATE", c => Ok("DATE", Now.ToString("yyyy-MM-dd"), "TIME", Now.ToString("HH:mm:ss")));
            On("GET:TIME", c => Ok("DATE", Now.ToString("yyyy-MM-dd"), "TIME", Now.ToString("HH:mm:ss")));
            On("SET:DATE", SetDate);
            On("SET:TIME", SetDate);
            On("GET:CASHIER", c => Ok("CASHIER", cashier, "INN", cashierInn));
            On("SET:CASHIER", SetCashier);
            On("GET:INFO", GetInfo);
            On("GET:HEADER", GetHeader);
            On("SET:HEADER", SetHeader);
            On("SET:SERIAL", SetSerial);
            On("SET:FACTORY", c => { ResetSettings(); headers.Clear(); return Ok(); });
            foreach (string g in groupNames)
            {
                string group = g;
                On("GET:" + group, c => GetGroup(group));
                On("SET:" + group, c => SetGroup(group, c));
            }
            On("OPTION", c => c.HasAttributes ? SetGroup("OPTION", c) : GetGroup("OPTION"));
            On("GET:REG", GetReg);
            On("REG", Reg);
            On("GET:DOC", GetDoc);
            On("PRINT", Print);
            On("FEED", c => { PrintLines(Enumerable.Repeat("", (int)Number(Attr(c, "N"), 1)).ToList()); return Ok("N", Number(Attr(c, "N"), 1)); });
            // CUT only answers OK in this stub and cuts nothing, whereas a real register cuts its
            // paper tape.
            On("CUT", c => Ok());
            On("READ", ReadMemory);
            On("DEVICE:JOB", DeviceJob);
            On("FLASH:MODE", Flash);
            On("GETLIC", c => throw new FnError(ERR_NO_DATA, "no licence records kept"));
            AddCheckHandlers();
            AddExchangeHandlers();
            AddReceiptHandlers();
            AddDeviceHandlers();
        }

        #region version, clock, cashier
        private XElement GetVer(XElement c)
        {
            // VER='X' gives the CRC of the firmware, VER='?' that of the built-in image (zero while none)
            byte[] crcOf = FirstValue(c) == "X" ? firmware : builtIn;
            return Ok("VER", opt.Version, "SERIAL", serial, "MAC", Mac, "CRC32", Messages.Crc32(crcOf).ToString("X8"),
                "SIZE", firmware.Length, "FN", fnNumber);
        }

        private XElement SetDate(XElement c)
        {
            DateTime now = Now;
            string date = Attr(c, "DATE") ?? now.ToString("yyyy-MM-dd");
            string time = Attr(c, "TIME") ?? now.ToString("HH:mm:ss");
            DateTime set;
            if (!DateTime.TryParseExact(date + " " + time, new[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm" }, inv, DateTimeStyles.None, out set))
                throw new FnError(ERR_DATE);
            // the clock cannot go back behind the last fiscal document
            if (docs.Count > 0 && set < docs[docs.Count - 1].Date.AddMinutes(-1))
                throw new FnError(ERR_DATE);
            clockOffset = set - DateTime.Now;
            return Ok("DATE", Now.ToString("yyyy-MM-dd"), "TIME", Now.ToString("HH:mm:ss"));
        }

        private XElement SetCashier(XElement c)
        {
            string name = FirstValue(c);
            string inn = Attr(c, "INN") ?? "";
            Require(name.Length <= 64, ERR_PARAM);
            Require(inn.Length == 0 || (inn.Length == 12 || inn.Length == 10) && inn.All(char.IsDigit), ERR_PARAM);
            cashier = name;
            cashierInn = inn;
            return Ok("CASHIER", cashier, "INN", cashierInn);
        }

        private XElement SetSerial(XElement c)
        {
            string sn = FirstValue(c).Trim();
            // the serial number is written only before the first registration
            Require(phase == PHASE_READY && registrations.Count == 0, ERR_STATE);
            Require(sn.Length >= 7 && sn.Length <= 20 && sn.All(char.IsDigit), ERR_PARAM);
            serial = sn;
            return Ok("SERIAL", serial);
        }
        #endregion

        #region settings groups
        private XElement GetGroup(string group)
        {
            var ok = new XElement("OK");
            foreach (var kv in settings[group])
                ok.SetAttributeValue(kv.Key, kv.Value);
            return ok;
        }

        private XElement SetGroup(string group, XElement c)
        {
            var values = settings[group];
            foreach (XAttribute a in c.Attributes())
            {
                string key = values.Keys.FirstOrDefault(k => string.Equals(k, a.Name.LocalName, StringComparison.OrdinalIgnoreCase));
                Require(key != null, ERR_PARAM);
                string v = a.Value.Trim();
                bool isHost = string.Equals(key, group, StringComparison.OrdinalIgnoreCase) && (group == "LAN" || group == "OFD" || group == "OISM" || group == "OKP")
                    || key == "MASK" || key == "DNS" || key == "GW";
                if (isHost)
                {
                    Require(v.Length > 0 && v.Length <= 64 && !v.Contains(' '), ERR_PARAM);
                }
                else
                {
                    long n = Number(v);
                    Require(n >= 0 && (key != "PORT" || n > 0 && n <= 65535), ERR_PARAM);
                    v = n.ToString();
                }
                values[key] = v;
            }
            return GetGroup(group);
        }
        #endregion

        #region headers
        private XElement GetHeader(XElement c)
        {
            int n = (int)Number(FirstValue(c));
            Require(n >= 1 && n <= 4, ERR_PARAM);
            var ok = Ok("HEADER", n);
            List<KeyValuePair<string, string>> lines;
            if (headers.TryGetValue(n, out lines))
            {
                for (int i = 0; i < lines.Count; i++)
                    ok.Add(new XElement("L" + i, new XAttribute("FORM", lines[i].Key), lines[i].Value));
            }
            return ok;
        }

        private XElement SetHeader(XElement c)
        {
            int n = (int)Number(FirstValue(c));
            Require(n >= 1 && n <= 4, ERR_PARAM);
            var lines = new List<KeyValuePair<string, string>>();
            foreach (XElement l in c.Elements())
            {
                Require(l.Name.LocalName.StartsWith("L") && lines.Count < 10, ERR_PARAM);
                string form = l.Attribute("FORM")?.Value ?? "000000";
                Require(form.Length == 6 && form.All(char.IsDigit), ERR_PARAM);
                if (l.Value.Length > 0)
                    lines.Add(new KeyValuePair<string, string>(form, l.Value));
            }
            if (lines.Count == 0)
                headers.Remove(n);
            else
                headers[n] = lines;
            return Ok("HEADER", n, "LINES", lines.Count);
        }
        #endregion

        #region registration
        private static readonly string[] modeA = { "T1056", "T1002", "T1001", "T1109", "T1110", "T1108", "DINE", "OPT" };
        private static readonly string[] modeB = { "T1207", "T1193", "T1126", "T1221", "MARK", "PAWN", "INS", "VEND" };
        private static readonly string[] regTexts = { "T1048", "T1009", "T1187", "T1017", "T1046", "T1036", "T1060", "T1117", "T1274", "T1275" };

        private XElement Reg(XElement c)
        {
            string regBase = Attr(c, "BASE") ?? "0";
            bool first = regBase == "0" || regBase == "";
            Require(current == null && !shiftOpen, ERR_STATE);
            Require(first ? phase == PHASE_READY : phase == PHASE_FISCAL, ERR_STATE);
            Registration prev = registrations.LastOrDefault();
            var reg = new Registration();
            if (!first)
            {
                Require(regBase.Split(',').All(s => Number(s) > 0), ERR_PARAM);
                foreach (var kv in prev.Attrs) reg.Attrs[kv.Key] = kv.Value;
                foreach (var kv in prev.Tags) reg.Tags[kv.Key] = kv.Value;
                reg.Attrs["BASE"] = regBase;
            }
            // the registration number and the user's INN come with a first registration only
            string rn = Child(c, "T1037") ?? (first ? null : prev.Attrs["T1037"]);
            string inn = Child(c, "T1018") ?? (first ? null : prev.Attrs["T1018"]);
            Require(rn != null && rn.Trim().Length == 16 && rn.Trim().All(char.IsDigit), ERR_PARAM);
            Require(inn != null && (inn.Trim().Length == 10 || inn.Trim().Length == 12) && inn.Trim().All(char.IsDigit), ERR_PARAM);
            reg.Attrs["T1037"] = rn.Trim();
            reg.Attrs["T1018"] = inn.Trim();
            string taxes = Attr(c, "T1062") ?? (first ? null : prev.Attrs["T1062"]);
            Require(!string.IsNullOrEmpty(taxes) && taxes.Split(',').All(s => Number(s) >= 0 && Number(s) <= 5), ERR_PARAM);
            reg.Attrs["T1062"] = taxes;
            reg.Attrs["T1062_Base"] = Attr(c, "T1062_Base") ?? (reg.Attrs.ContainsKey("T1062_Base") ? reg.Attrs["T1062_Base"] : taxes.Split(',')[0]);
            reg.Attrs["MODE"] = Mask(c, "MODE", modeA).ToString();
            reg.Attrs["ExtMODE"] = Mask(c, "ExtMODE", modeB).ToString();
            foreach (string t in regTexts)
            {
                string v = Child(c, t);
                if (v != null)
                    reg.Tags[t] = v;
            }
            Require(reg.Tags.ContainsKey("T1048") && reg.Tags["T1048"].Trim().Length > 0, ERR_PARAM);
            reg.Attrs["T1189"] = "4";
            reg.Attrs["T1190"] = "4";
            phase = PHASE_FISCAL;
            reg.Doc = AddDoc(first ? 1 : 11, 0, "T1037", rn, "T1018", inn, "T1048", reg.Tags["T1048"], "T1062", taxes,
                "MODE", reg.Attrs["MODE"], "ExtMODE", reg.Attrs["ExtMODE"], "BASE", first ? null : regBase, "T1009", Child(c, "T1009"));
            registrations.Add(reg);
            return Ok("FD", reg.Doc.Number, "FP", reg.Doc.FP, "DATE", reg.Doc.Date.ToString("yyyy-MM-dd"), "TIME", reg.Doc.Date.ToString("HH:mm"));
        }

        /// <summary>
        /// The mode mask: a MODE='n' attribute, or one flag attribute per bit (T1056='1' ...).
        /// </summary>
        private static uint Mask(XElement c, string name, string[] bits)
        {
            string direct = Attr(c, name);
            if (!string.IsNullOrEmpty(direct))
                return (uint)Number(direct);
            uint mask = 0;
            for (int i = 0; i < bits.Length; i++)
            {
                if (Attr(c, bits[i]) == "1")
                    mask |= 1u << i;
            }
            return mask;
        }

        private XElement GetReg(XElement c)
        {
            string which = FirstValue(c);
            var ok = Ok("T1013", serial, "T1041", fnNumber, "T1189", "4", "T1190", "4", "REG", registrations.Count);
            Registration reg;
            if (IsQuery(which))
            {
                reg = registrations.LastOrDefault();
                if (reg == null)
                    return ok;
            }
            else
            {
                long n = Number(which);
                Require(n >= 1, ERR_PARAM);
                Require(n <= registrations.Count, ERR_NO_DATA);
                reg = registrations[(int)n - 1];
                printBuffer = new List<string>(reg.Doc.Lines);
            }
            foreach (var kv in reg.Attrs)
                ok.SetAttributeValue(kv.Key, kv.Value);
            ok.SetAttributeValue("FD", reg.Doc.Number);
            ok.SetAttributeValue("FP", reg.Doc.FP);
            ok.SetAttributeValue("DATE", reg.Doc.Date.ToString("yyyy-MM-dd"));
            ok.SetAttributeValue("TIME", reg.Doc.Date.ToString("HH:mm"));
            ok.SetAttributeValue("CASHIER", cashier);
            ok.SetAttributeValue("CASHIER_INN", cashierInn);
            foreach (var kv in reg.Tags)
                ok.Add(new XElement(kv.Key, kv.Value));
            return ok;
        }
        #endregion

        #region documents, printing, memory
        private XElement GetDoc(XElement c)
        {
            string which = FirstValue(c).Trim().ToUpperInvariant();
            if (which == "0")
            {
                if (current != null)
                    return Ok("No", LastDocNumber + 1, "STATE", 1, "TYPE", current.Kind == "TXT" ? 0 : current.Type);
                Doc lastDoc = docs.LastOrDefault();
                return Ok("No", LastDocNumber, "STATE", 0, "TYPE", lastDoc?.Type ?? 0);
            }
            string prefix = which.Length > 2 && which[1] == ':' ? which.Substring(0, 1) : "";
            long n = Number(prefix.Length > 0 ? which.Substring(2) : which);
            Require(n >= 1, ERR_PARAM);
            Doc doc = FindDoc(n);
            XElement ok = Ok("No", doc.Number, "TYPE", doc.Type, "DATE", doc.Date.ToString("yyyy-MM-dd"), "TIME", doc.Date.ToString("HH:mm"),
                "FP", doc.FP, "TOTAL", doc.Total, "SENT", doc.Sent ? 1 : 0);
            if (prefix == "X" || prefix == "A")
            {
                // the XML form is put in memory and read out with READ
                xmlArea = Messages.Text.GetBytes(DocXml(doc));
                ok.SetAttributeValue("LENGTH", xmlArea.Length);
                ok.SetAttributeValue("OFFSET", XML_BASE.ToString("X8"));
            }
            if (prefix != "X")
                printBuffer = new List<string>(doc.Lines);
            return ok;
        }

        private static string DocXml(Doc doc)
        {
            var x = new XElement("FD", new XAttribute("FORM", doc.Type), new XAttribute("TYPE", doc.Type));
            foreach (var t in doc.Tags)
                x.Add(new XElement(t.Key, t.Value));
            return Write(x);
        }

        private XElement Print(XElement c)
        {
            List<string> lines = printBuffer ?? new List<string>();
            printBuffer = null;
            PrintLines(lines);
            return Ok("LINES", lines.Count);
        }

        private void PrintLines(List<string> lines)
        {
            // The lines are written to the console with a "[print] " prefix instead of being
            // printed on a register's paper tape.
            foreach (string l in lines)
                Console.WriteLine("[print] " + l);
        }

        private XElement ReadMemory(XElement c)
        {
            long offset = long.Parse(Attr(c, "OFFSET") ?? "", NumberStyles.HexNumber, inv);
            int length = (int)Number(Attr(c, "LENGTH"));
            Require(length > 0 && length <= 1024, ERR_PARAM);
            byte[] area;
            long start;
            if (offset >= FIRMWARE_BASE && offset < FIRMWARE_BASE + firmware.Length)
            {
                area = firmware;
                start = offset - FIRMWARE_BASE;
            }
            else if (offset >= XML_BASE && offset < XML_BASE + xmlArea.Length)
            {
                area = xmlArea;
                start = offset - XML_BASE;
            }
            else
            {
                throw new FnError(ERR_PARAM);
            }
            int n = (int)Math.Min(length, area.Length - start);
            byte[] block = new byte[n];
            Array.Copy(area, start, block, 0, n);
            return OkHex(block, "OFFSET", offset.ToString("X8"));
        }

        private XElement DeviceJob(XElement c)
        {
            switch (Number(FirstValue(c)))
            {
                case 0: // restart
                case 1: // restart FN
                    markCode = null;
                    markRequest = null;
                    return Ok();
                case 2: // reset printer
                    printBuffer = null;
                    return Ok();
                case 3: // printer state
                    // The printer state is fixed in this stub: every call answers OPE 0 and PAPER
                    // 1, whatever state a real printer is in.
                    return Ok("OPE", 0, "PAPER", 1);
                case 4:
                case 5: // cash drawer
                    // Commands 4 and 5 only count the drawer openings here; no cash drawer is
                    // driven, unlike on a real register.
                    drawerOpened++;
                    return Ok("DRAWER", drawerOpened);
                case 6: // install the firmware written and checked by FLASH
                    Require(flashState == 3, ERR_STATE);
                    firmware = newFirmware;
                    flashState = 7;
                    opt.Version = Messages.TrailerVersion(firmware) ?? opt.Version;
                    return Ok("CRC32", Messages.Crc32(firmware).ToString("X8"));
                default:
                    throw new FnError(ERR_PARAM);
            }
        }

        /// <summary>
        /// MODE 1 erases an area of LENGTH bytes (OFFSET 123 the firmware image, 124 the built-in
        /// image; CRC32 the sum the image must have), 2 writes LENGTH bytes of hex at OFFSET, 3 checks
        /// the written image (the built-in one is taken at once, the firmware waits for DEVICE JOB 6),
        /// 4 tells the state of the firmware image: FLASH 0x00 none, 0x01 written, 0x03 checked,
        /// 0x07 installed; MARK DEADBEEF once checked.
        /// </summary>
        private XElement Flash(XElement c)
        {
            switch (Number(FirstValue(c)))
            {
                case 1:
                    long len = Number(Attr(c, "LENGTH")), area = Number(Attr(c, "OFFSET"));
                    Require(len > 0 && len <= 4194304 && (area == 123 || area == 124), ERR_PARAM);
                    flashImage = Enumerable.Repeat((byte)0xFF, (int)len).ToArray();
                    flashWritten = new bool[len];
                    flashTarget = area;
                    flashCrc = Attr(c, "CRC32");
                    if (area == 123)
                    {
                        newFirmware = flashImage;
                        flashState = 0;
                    }
                    return Ok("LENGTH", len);
                case 2:
                    Require(flashWritten != null, ERR_STATE);
                    long off = Number(Attr(c, "OFFSET"), 0), n = Number(Attr(c, "LENGTH"));
                    byte[] data = Messages.FromHex(c.Value.Trim());
                    Require(data != null && data.Length == n && off >= 0 && off + n <= flashImage.Length, ERR_PARAM);
                    Array.Copy(data, 0, flashImage, off, n);
                    for (long i = off; i < off + n; i++)
                        flashWritten[i] = true;
                    flashState = flashTarget == 123 ? 1 : flashState;
                    return Ok("OFFSET", off, "LENGTH", n);
                case 3:
                    // every byte written, and the sum given at the erase when there was one
                    Require(flashWritten != null && flashWritten.All(w => w), ERR_STATE);
                    string crc = Messages.Crc32(flashImage).ToString("X8");
                    Require(string.IsNullOrEmpty(flashCrc) || string.Equals(flashCrc, crc, StringComparison.OrdinalIgnoreCase), ERR_PARAM);
                    flashWritten = null;
                    if (flashTarget == 124)
                        builtIn = flashImage;
                    else
                        flashState = 3;
                    return Ok("CRC32", crc, "SIZE", flashImage.Length);
                case 4:
                    byte[] image = newFirmware ?? new byte[0];
                    return Ok("FLASH", "0x0" + flashState, "LENGTH", image.Length,
                        "MARK", flashState >= 3 ? "DEADBEEF" : "FFFFFFFF", "CRC32", Messages.Crc32(image).ToString("X8"));
                default:
                    throw new FnError(ERR_PARAM);
            }
        }
        #endregion
    }
}

// Stands in for the fiscal register: the receipt steps as the program's Ticket page sends them
// (OPEN, then BEGIN before items; TOTAL with the rounding the register allows; payments; END forms
// the document and CLOSE ends it), the check of a registration number against the INN and serial,
// and the FN's own result (tag 2004) of a marking code check.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace FiscalDevice
{
    public partial class Register
    {
        // item entry started (BEGIN) and the answer of a receipt ended (END) but not yet closed
        private bool checkBegun;
        private XElement checkEnded;

        private void AddReceiptHandlers()
        {
            Func<XElement, XElement> check = handlers["DO:CHECK"], item = handlers["ADD:ITEM"], mark = handlers["DO:MARK"], reg = handlers["REG"];
            On("DO:CHECK", c => ReceiptStep(c, check));
            On("ADD:ITEM", c =>
            {
                Require(current != null && (current.Kind != "CHECK" || checkBegun), ERR_STATE);
                string country = Attr(c, "T1230");
                Require(country == null || country.Length == 3 && country.All(char.IsDigit), ERR_PARAM);
                Require(Number(Attr(c, "Tax"), 6) >= 1 && Number(Attr(c, "Tax"), 6) <= 12, ERR_PARAM);
                XElement ok = item(c);
                ok.SetAttributeValue("ROUND", Roundable);
                return ok;
            });
            On("DO:MARK", c =>
            {
                string op = FirstValue(c).ToUpperInvariant();
                // autonomous and no-check registrations (DINE, OPT, VEND) keep a code not checked online
                Registration r = registrations.LastOrDefault();
                if (op == "SAVE" && markCode != null && r != null && ((Number(r.Attrs["MODE"]) & 0xC2) != 0 || (Number(r.Attrs["ExtMODE"]) & 0x80) != 0))
                    markChecked = true;
                XElement ok = mark(c);
                // bits 0/1: checked by the FN and its result; bits 2/3: checked by the OISM and its result
                if (op == "GET" || op == "TRY")
                    ok.SetAttributeValue("T2004", FnMarkBits(Child(c, "KM")));
                else if (op == "LOAD" || op == "WRITE" || op == "REQ")
                    ok.SetAttributeValue("T2004", FnMarkBits(markCode) | 4 | 8);
                return ok;
            });
            On("REG", c =>
            {
                // the FN takes a registration number only with the CRC of its INN and this serial
                string rn = Child(c, "T1037")?.Trim();
                if (rn != null && rn.Length == 16)
                {
                    string inn = (Child(c, "T1018") ?? registrations.LastOrDefault()?.Attrs["T1018"] ?? "").Trim();
                    string data = rn.Substring(0, 10) + inn.PadLeft(12, '0') + serial.PadLeft(20, '0');
                    Require(Messages.Crc16(Messages.Text.GetBytes(data)).ToString("000000") == rn.Substring(10), ERR_PARAM);
                }
                return reg(c);
            });
        }

        /// <summary>
        /// The kopecks above whole rubles of the items: what the register may round off.
        /// </summary>
        private long Roundable => current == null ? 0 : current.Items.Sum(i => i.Amount) % 100;

        private static int FnMarkBits(string hex)
        {
            byte[] code = Messages.FromHex(hex ?? "");
            if (code == null || code.Length == 0)
                return 0;
            // only a code with a crypto tail (AI 91/92 or 93 after a group separator) can be checked by the FN
            string text = Messages.Text.GetString(code);
            return text.Contains("\u001D92") || text.Contains("\u001D93") ? 3 : 0;
        }

        private XElement ReceiptStep(XElement c, Func<XElement, XElement> check)
        {
            string step = FirstValue(c).ToUpperInvariant();
            switch (step)
            {
                case "OPEN":
                case "CORR":
                    // firmware before 1.2.18 takes the user requisite as attributes only
                    Require(string.CompareOrdinal(opt.Version, "1.2.18") >= 0 || c.Element("T1084") == null, ERR_PARAM);
                    XElement open = check(c);
                    checkBegun = step == "CORR";
                    checkEnded = null;
                    if (Attr(c, "T1085") != null)
                        current.Data.Add($"<T1084><T1085>{Attr(c, "T1085")}</T1085><T1086>{Attr(c, "T1086")}</T1086></T1084>");
                    return open;
                case "BEGIN":
                    Require(current != null && current.Kind == "CHECK" && !checkBegun, ERR_STATE);
                    checkBegun = true;
                    return Ok("FD", LastDocNumber + 1, "ITEMS", current.Items.Count, "TOTAL", current.Due);
                case "TOTAL":
                    Require(current != null && current.Kind != "TXT", ERR_STATE);
                    return Ok("ITEMS", current.Items.Count, "TOTAL", current.Due, "ROUND", Roundable, "PAID", current.PaidSum);
                case "PAY":
                    Require(current != null && current.Kind != "TXT", ERR_STATE);
                    string[] kinds = { "PA", "PB", "PC", "PD", "PE" };
                    long[] add = kinds.Select(k => Number(Attr(c, k), 0)).ToArray();
                    long round = Number(Attr(c, "ROUND"), current.Round);
                    Require(add.All(v => v >= 0) && round >= 0 && round <= Roundable, ERR_PARAM);
                    // the non-cash sum of the payment data cannot be more than the non-cash payment
                    Require(Number(Child(c, "BPAYS"), 0) <= current.Paid[1] + add[1], ERR_PARAM);
                    for (int i = 0; i < kinds.Length; i++)
                        current.Paid[i] += add[i];
                    current.Round = round;
                    if (c.Elements().Any())
                        current.Data.Add(string.Concat(c.Elements()));
                    // a correction is done with its payment
                    if (current.Kind == "CORR" && current.PaidSum >= current.Due)
                        return check(new XElement("DO", new XAttribute("CHECK", "END")));
                    return Ok("TOTAL", current.Due, "PAID", current.PaidSum, "ROUND", current.Round,
                        "REST", Math.Max(0, current.Due - current.PaidSum), "CHANGE", Math.Max(0, current.PaidSum - current.Due));
                case "END":
                    Require(current != null && current.Kind != "TXT", ERR_STATE);
                    Require(current.Kind != "CHECK" || checkBegun, ERR_STATE);
                    checkEnded = check(c);
                    return checkEnded;
                case "CLOSE":
                    if (current == null && checkEnded != null)
                    {
                        XElement ended = checkEnded;
                        checkEnded = null;
                        return ended;
                    }
                    return check(c);
                default:
                    checkEnded = null;
                    return check(c);
            }
        }

        /// <summary>
        /// Tags of the data sent with the receipt (user requisite, customer, options, payment
        /// data): each top-level tag with its text, nested tags as their XML.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> DataTags(OpenDoc r)
        {
            foreach (string data in r.Data)
            {
                XElement all;
                try { all = XElement.Parse("<D>" + data + "</D>"); }
                catch (Exception) { continue; }
                foreach (XElement t in all.Elements())
                {
                    yield return new KeyValuePair<string, string>(t.Name.LocalName,
                        t.HasElements ? string.Concat(t.Elements().Select(e => Write(e))) : t.Value);
                }
            }
        }
    }
}

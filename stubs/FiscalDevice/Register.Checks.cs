// Stands in for the fiscal register: status queries (GET INFO), shifts, receipts and text
// documents, cash in/out, reports and closing the FN.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace FiscalDevice
{
    public partial class Register
    {
        private void AddCheckHandlers()
        {
            On("DO:SHIFT", Shift);
            On("DO:CHECK", Check);
            On("ADD:ITEM", AddItem);
            On("ADD:FORM", c => AddLine(Child(c, "TEXT") ?? c.Value));
            On("ADD:LINE", c => AddLine(new string(FirstValue(c) == "1" ? '=' : '-', 42)));
            On("ADD:BLANK", c => AddLine(""));
            On("ADD:BAR", c => AddLine("[" + (FirstValue(c) == "9" ? "QR" : "BAR") + "] " + (Child(c, "VAL") ?? "")));
            On("ADD:PIC", c => AddLine("[PIC " + FirstValue(c) + "]"));
            On("ADD:DATA", AddData);
            On("ADD:CASH", AddCash);
            On("MAKE:REPORT", Report);
            On("MAKE:FISCAL", Fiscal);
        }

        #region GET INFO
        private XElement GetInfo(XElement c)
        {
            Doc last = docs.LastOrDefault();
            switch (FirstValue(c).ToUpperInvariant())
            {
                case "F":
                    return Ok("FN", fnNumber, "VALID", (registrations.FirstOrDefault()?.Doc.Date ?? Now).AddMonths(36).ToString("yyyy-MM-dd"),
                        "REG", registrations.Count, "PHASE", phase, "FFD", "4",
                        "DATE", last?.Date.ToString("yyyy-MM-dd"), "TIME", last?.Date.ToString("HH:mm"), "LAST", LastDocNumber);
                case "0":
                    int state = !shiftOpen ? 0 : (Now - shiftOpened).TotalHours > 24 ? 2 : 1;
                    return Ok("SHIFT", shiftNumber, "STATE", state, "RECEIPTS", shiftReceipts,
                        "DATE", shiftOpen ? shiftOpened.ToString("yyyy-MM-dd") : null, "TIME", shiftOpen ? shiftOpened.ToString("HH:mm") : null);
                case "1":
                    return TotalsAnswer(shiftTotals, Ok("SHIFT", shiftNumber, "RECEIPTS", shiftReceipts));
                case "2":
                    return Ok("SHIFT", shiftNumber, "CASH", cashInDrawer, "IN", shiftTotals.CashIn, "OUT", shiftTotals.CashOut);
                case "3":
                    XElement ok = TotalsAnswer(fnTotals, Ok("LAST", LastDocNumber));
                    ok.Add(new XElement("GT", grandTotal));
                    return ok;
                case "4":
                    return Ok("DOCS", docs.Count, "SHIFTS", shiftNumber, "RECEIPTS", docs.Count(d => d.Type == 3 || d.Type == 31), "REG", registrations.Count);
                case "O":
                    Doc firstUnsent = docs.FirstOrDefault(d => !d.Sent);
                    return Ok("COUNT", PendingOfd, "FIRST", firstUnsent?.Number ?? 0,
                        "DATE", firstUnsent?.Date.ToString("yyyy-MM-dd"), "TIME", firstUnsent?.Date.ToString("HH:mm"), "STATE", ofdMessage != null ? 1 : 0);
                case "M":
                    return Ok("MARK", markCode == null ? 1 : markChecked ? 4 : 2, "KEEP", markKept.Count, "FLAG", markChecked ? 1 : 0,
                        "NOTICE", noticeMessage != null ? 1 : 0, "HOLDS", markKept.Count, "PENDING", notices.Count(n => !n.Sent),
                        "WARNING", Math.Min(4, notices.Count(n => !n.Sent) / 25));
                case "N":
                    Notice firstNotice = notices.FirstOrDefault(n => !n.Sent);
                    return Ok("NOTICE", noticeMessage == null ? 0 : noticeOut != null && noticeOut.Sent ? 2 : 1,
                        "PENDING", notices.Count(n => !n.Sent), "CURRENT", noticesMade, "FIRST", firstNotice?.Number ?? 0,
                        "DATE", firstNotice?.Date.ToString("yyyy-MM-dd"), "TIME", firstNotice?.Date.ToString("HH:mm"), "STORAGE", Math.Min(100, notices.Count(n => !n.Sent)));
                case "K":
                    int days = keysUpdated == null ? 999 : (int)(Now - keysUpdated.Value).TotalDays;
                    XElement k = Ok("Ext", settings["OFD"]["CLIENT"], "NeedUpdate", days < 15 ? 0 : days <= 60 ? 1 : 2, "D7", days);
                    k.Add(new XElement("URL", settings["OKP"]["OKP"] + ":" + settings["OKP"]["PORT"]));
                    return k;
                default:
                    throw new FnError(ERR_PARAM);
            }
        }

        private static XElement TotalsAnswer(Totals t, XElement ok)
        {
            string[] pay = { "T1136", "T1138", "T1218", "T1219", "T1220" };
            // INCOME holds income|return of income, OUTCOME outcome|return of outcome
            for (int part = 0; part < 2; part++)
            {
                int a = part * 2 + 1, b = a + 1;
                var e = new XElement(part == 0 ? "INCOME" : "OUTCOME",
                    new XAttribute("COUNT", $"{t.Count[a]}|{t.Count[b]}"),
                    new XAttribute("TOTAL", $"{t.Total[a]}|{t.Total[b]}"));
                for (int p = 0; p < pay.Length; p++)
                    e.SetAttributeValue(pay[p], $"{t.Pay[a, p]}|{t.Pay[b, p]}");
                ok.Add(e);
            }
            return ok;
        }
        #endregion

        #region shift
        private XElement Shift(XElement c)
        {
            Require(phase == PHASE_FISCAL && current == null, ERR_STATE);
            switch (FirstValue(c).ToUpperInvariant())
            {
                case "OPEN":
                    Require(!shiftOpen, ERR_STATE);
                    shiftNumber++;
                    shiftOpen = true;
                    shiftOpened = Now;
                    shiftReceipts = 0;
                    shiftTotals.Clear();
                    if (Attr(c, "CARRYCASH") != "1")
                        cashInDrawer = 0;
                    Doc open = AddDoc(2, 0, "T1038", shiftNumber.ToString(), "T1021", cashier, "T1203", cashierInn);
                    return Ok("SHIFT", shiftNumber, "FD", open.Number, "FP", open.FP, "DATE", open.Date.ToString("yyyy-MM-dd"), "TIME", open.Date.ToString("HH:mm"));
                case "CLOSE":
                    Require(shiftOpen, ERR_STATE);
                    shiftOpen = false;
                    Doc close = AddDoc(5, 0, "T1038", shiftNumber.ToString(), "T1021", cashier, "T1118", shiftReceipts.ToString(),
                        "T1097", PendingOfd.ToString());
                    return Ok("SHIFT", shiftNumber, "FD", close.Number, "FP", close.FP, "RECEIPTS", shiftReceipts, "DATE", close.Date.ToString("yyyy-MM-dd"), "TIME", close.Date.ToString("HH:mm"));
                default:
                    throw new FnError(ERR_PARAM);
            }
        }
        #endregion

        #region receipts and text documents
        private XElement Check(XElement c)
        {
            switch (FirstValue(c).ToUpperInvariant())
            {
                case "OPEN":
                case "BEGIN":
                case "CORR":
                    Require(current == null && phase == PHASE_FISCAL && shiftOpen, ERR_STATE);
                    Require((Now - shiftOpened).TotalHours <= 24, 0x16);
                    var doc = new OpenDoc { Kind = FirstValue(c).ToUpperInvariant() == "CORR" ? "CORR" : "CHECK" };
                    doc.Type = (int)Number(Attr(c, "TYPE"), 1);
                    Require(doc.Type >= 1 && doc.Type <= 4, ERR_PARAM);
                    doc.Tax = Attr(c, "TAX") ?? "0";
                    Require(registrations.Last().Attrs["T1062"].Split(',').Contains(doc.Tax) || Attr(c, "TAX") == null, 0x19);
                    if (c.Nodes().Any())
                        doc.Data.Add(string.Concat(c.Nodes()));
                    current = doc;
                    return Ok("FD", LastDocNumber + 1, "ITEMS", 0, "TOTAL", 0);
                case "TXT":
                    Require(current == null, ERR_STATE);
                    current = new OpenDoc { Kind = "TXT" };
                    // HEADER='n' starts the text with the lines of header n
                    List<KeyValuePair<string, string>> head;
                    if (headers.TryGetValue((int)Number(Attr(c, "HEADER"), 0), out head))
                        current.Lines.AddRange(head.Select(l => l.Value));
                    return Ok("LINES", current.Lines.Count);
                case "TOTAL":
                    Require(current != null && current.Kind != "TXT", ERR_STATE);
                    return Ok("ITEMS", current.Items.Count, "TOTAL", current.Due, "PAID", current.PaidSum);
                case "PAY":
                    Require(current != null && current.Kind != "TXT", ERR_STATE);
                    string[] kinds = { "PA", "PB", "PC", "PD", "PE" };
                    for (int i = 0; i < kinds.Length; i++)
                    {
                        long v = Number(Attr(c, kinds[i]), 0);
                        Require(v >= 0, ERR_PARAM);
                        current.Paid[i] += v;
                    }
                    current.Round = Number(Attr(c, "ROUND"), current.Round);
                    if (current.PaidSum < current.Due)
                        return Ok("TOTAL", current.Due, "PAID", current.PaidSum, "REST", current.Due - current.PaidSum);
                    return CloseReceipt();
                case "END":
                    Require(current != null && current.Kind != "TXT", ERR_STATE);
                    // the rest is taken in cash
                    if (current.PaidSum < current.Due)
                        current.Paid[0] += current.Due - current.PaidSum;
                    return CloseReceipt();
                case "CLOSE":
                    Require(current != null, ERR_STATE);
                    if (current.Kind != "TXT")
                        goto case "END";
                    printBuffer = new List<string>(current.Lines);
                    int lines = current.Lines.Count;
                    current = null;
                    return Ok("LINES", lines);
                case "CANCEL":
                    Require(current != null, ERR_STATE);
                    current = null;
                    markForItem.Clear();
                    return Ok();
                default:
                    throw new FnError(ERR_PARAM);
            }
        }

        private XElement CloseReceipt()
        {
            Require(current.Items.Count > 0 || current.Kind == "CORR", 0x0D);
            OpenDoc r = current;
            long due = r.Due, change = Math.Max(0, r.PaidSum - due);
            // change is given from cash only
            Require(change <= r.Paid[0], ERR_PARAM);
            long[] pay = (long[])r.Paid.Clone();
            pay[0] -= change;
            foreach (Totals t in new[] { shiftTotals, fnTotals })
            {
                t.Count[r.Type]++;
                t.Total[r.Type] += due;
                for (int i = 0; i < 5; i++)
                    t.Pay[r.Type, i] += pay[i];
            }
            grandTotal += due;
            cashInDrawer += (r.Type == 1 || r.Type == 4 ? 1 : -1) * pay[0];
            shiftReceipts++;
            Doc doc = AddDoc(r.Kind == "CORR" ? 31 : 3, due, "T1054", r.Type.ToString(), "T1055", r.Tax, "T1020", due.ToString(),
                "T1031", pay[0].ToString(), "T1081", pay[1].ToString(), "T1021", cashier);
            foreach (var t in DataTags(r))
                doc.Tags.Insert(doc.Tags.Count - 1, t);
            foreach (Item i in r.Items)
                doc.Lines.Insert(1, $"{i.Name} {i.Qty.ToString(CultureInfo.InvariantCulture)} x {i.Price} = {i.Amount}");
            doc.Lines.AddRange(r.Lines);
            printBuffer = new List<string>(doc.Lines);
            // marked goods give a notice for the OISM
            List<string> marks = r.Items.SelectMany(i => i.Marks).ToList();
            if (marks.Count > 0)
                AddNotice(doc, marks);
            current = null;
            return Ok("FD", doc.Number, "FP", doc.FP, "TOTAL", due, "CHANGE", change, "DATE", doc.Date.ToString("yyyy-MM-dd"), "TIME", doc.Date.ToString("HH:mm"));
        }

        private XElement AddItem(XElement c)
        {
            Require(current != null && current.Kind != "TXT", ERR_STATE);
            Require(current.Items.Count < 100, 0x0E);
            decimal qty = decimal.Parse(FirstValue(c), NumberStyles.Number, CultureInfo.InvariantCulture);
            XElement part = c.Element("QTY");
            if (part != null)
                qty = Number(part.Attribute("PART")?.Value) / (decimal)Math.Max(1, Number(part.Attribute("OF")?.Value));
            long price = Number(Attr(c, "Price"), 0);
            Require(qty > 0 && price >= 0, ERR_PARAM);
            string name = Child(c, "Name") ?? "";
            Require(name.Length > 0 && name.Length <= 128, ERR_PARAM);
            long amount = Number(Attr(c, "Total"), (long)Math.Round(qty * price, MidpointRounding.AwayFromZero));
            var item = new Item { Name = name, Qty = qty, Price = price, Amount = amount, Tax = Attr(c, "Tax") ?? "6" };
            // marking codes given with DO MARK='SET' join the next item
            item.Marks.AddRange(markForItem);
            markForItem.Clear();
            current.Items.Add(item);
            return Ok("ITEMS", current.Items.Count, "TOTAL", current.Due);
        }

        private XElement AddLine(string text)
        {
            Require(current != null, ERR_STATE);
            Require(text.Length <= 256, ERR_PARAM);
            current.Lines.Add(text);
            return Ok("LINES", current.Lines.Count);
        }

        private XElement AddData(XElement c)
        {
            Require(current != null && current.Kind != "TXT", ERR_STATE);
            current.Data.Add(string.Concat(c.Nodes()));
            return Ok("DATA", current.Data.Count);
        }

        private XElement AddCash(XElement c)
        {
            Require(current != null && current.Kind == "TXT" && shiftOpen, ERR_STATE);
            string v = FirstValue(c).Trim();
            Require(v.Length > 1 && (v[0] == '+' || v[0] == '-'), ERR_PARAM);
            long sum = Number(v.Substring(1));
            Require(sum > 0 && (v[0] == '+' || sum <= cashInDrawer), ERR_PARAM);
            if (v[0] == '+')
            {
                cashInDrawer += sum;
                shiftTotals.CashIn += sum;
                fnTotals.CashIn += sum;
            }
            else
            {
                cashInDrawer -= sum;
                shiftTotals.CashOut += sum;
                fnTotals.CashOut += sum;
            }
            current.Lines.Add((v[0] == '+' ? "ВНЕСЕНИЕ " : "ВЫПЛАТА ") + sum);
            return Ok("CASH", cashInDrawer);
        }
        #endregion

        #region reports, FN
        private XElement Report(XElement c)
        {
            Require(current == null, ERR_STATE);
            switch (FirstValue(c).ToUpperInvariant())
            {
                case "X":
                    printBuffer = new List<string> { "X-ОТЧЕТ", $"СМЕНА {shiftNumber}", $"ЧЕКОВ {shiftReceipts}",
                        $"ПРИХОД {shiftTotals.Total[1]}", $"ВОЗВРАТ ПРИХОДА {shiftTotals.Total[2]}", $"НАЛИЧНЫХ В КАССЕ {cashInDrawer}" };
                    return Ok("SHIFT", shiftNumber, "RECEIPTS", shiftReceipts, "CASH", cashInDrawer);
                case "Z":
                    Require(phase == PHASE_FISCAL, ERR_STATE);
                    Doc first = docs.FirstOrDefault(d => !d.Sent);
                    Doc doc = AddDoc(21, 0, "T1097", PendingOfd.ToString(), "T1116", first?.Number.ToString() ?? "0");
                    return Ok("FD", doc.Number, "FP", doc.FP, "COUNT", PendingOfd);
                default:
                    throw new FnError(ERR_PARAM);
            }
        }

        private XElement Fiscal(XElement c)
        {
            switch (FirstValue(c).ToUpperInvariant())
            {
                case "CLOSE":
                    Require(phase == PHASE_FISCAL && !shiftOpen && current == null, ERR_STATE);
                    phase = PHASE_CLOSED;
                    Doc doc = AddDoc(6, 0, "T1037", registrations.Last().Attrs["T1037"], "T1018", registrations.Last().Attrs["T1018"]);
                    return Ok("FD", doc.Number, "FP", doc.FP, "DATE", doc.Date.ToString("yyyy-MM-dd"), "TIME", doc.Date.ToString("HH:mm"));
                case "RESET":
                    // a test FN goes back to its first phase with an empty archive
                    phase = PHASE_READY;
                    registrations.Clear();
                    docs.Clear();
                    notices.Clear();
                    shiftOpen = false;
                    shiftNumber = shiftReceipts = noticesMade = 0;
                    shiftTotals.Clear();
                    fnTotals.Clear();
                    grandTotal = cashInDrawer = 0;
                    current = null;
                    ofdDoc = null;
                    ofdMessage = null;
                    noticeOut = null;
                    noticeMessage = null;
                    return Ok("PHASE", phase);
                default:
                    throw new FnError(ERR_PARAM);
            }
        }
        #endregion
    }
}

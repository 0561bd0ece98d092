// Stands in for the fiscal register: what it remembers between commands (device settings,
// cashier, clock, registrations, shift, documents, receipts, totals, exchange queues, flash).
using System;
using System.Collections.Generic;
using System.Linq;

namespace FiscalDevice
{
    public partial class Register
    {
        /// <summary>
        /// One fiscal document kept in the FN archive.
        /// </summary>
        public class Doc
        {
            public int Number;
            public int Type;
            public DateTime Date;
            public string FP;
            public long Total;
            public bool Sent;
            public readonly List<KeyValuePair<string, string>> Tags = new List<KeyValuePair<string, string>>();
            public readonly List<string> Lines = new List<string>();
        }

        public class Item
        {
            public string Name;
            public decimal Qty;
            public long Price, Amount;
            public string Tax;
            public readonly List<string> Marks = new List<string>();
        }

        /// <summary>
        /// The open document: a receipt (CHECK), a correction (CORR) or free text (TXT).
        /// </summary>
        public class OpenDoc
        {
            public string Kind;
            public int Type = 1;
            public string Tax = "0";
            public readonly List<Item> Items = new List<Item>();
            public readonly long[] Paid = new long[5];
            public long Round;
            public readonly List<string> Lines = new List<string>();
            public readonly List<string> Data = new List<string>();
            public long Due => Math.Max(0, Items.Sum(i => i.Amount) - Round);
            public long PaidSum => Paid.Sum();
        }

        public class Registration
        {
            public readonly Dictionary<string, string> Attrs = new Dictionary<string, string>();
            public readonly Dictionary<string, string> Tags = new Dictionary<string, string>();
            public Doc Doc;
        }

        public class Notice
        {
            public int Number;
            public byte[] Body;
            public bool Sent;
            public DateTime Date;
        }

        /// <summary>
        /// Sums by receipt type 1..4 (income, income return, outcome, outcome return): count,
        /// total and the payment kinds cash, card, prepayment, credit, other.
        /// </summary>
        public class Totals
        {
            public readonly long[] Count = new long[5], Total = new long[5];
            public readonly long[,] Pay = new long[5, 5];
            public long CashIn, CashOut;
            public void Clear()
            {
                Array.Clear(Count, 0, Count.Length);
                Array.Clear(Total, 0, Total.Length);
                Array.Clear(Pay, 0, Pay.Length);
                CashIn = CashOut = 0;
            }
        }

        private readonly Options opt;
        private string serial, fnNumber;

        // clock: the register's time is the PC time moved by this offset
        private TimeSpan clockOffset = TimeSpan.Zero;
        private DateTime Now => DateTime.Now + clockOffset;

        private string cashier = "", cashierInn = "";
        private readonly Dictionary<string, Dictionary<string, string>> settings = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<int, List<KeyValuePair<string, string>>> headers = new Dictionary<int, List<KeyValuePair<string, string>>>();

        private string phase = PHASE_READY;
        private readonly List<Registration> registrations = new List<Registration>();
        private readonly List<Doc> docs = new List<Doc>();

        private int shiftNumber;
        private bool shiftOpen;
        private DateTime shiftOpened;
        private int shiftReceipts;
        private readonly Totals shiftTotals = new Totals(), fnTotals = new Totals();
        private long grandTotal, cashInDrawer;

        private OpenDoc current;
        private List<string> printBuffer;
        private int drawerOpened;

        // OFD exchange: the document being read out and its message
        private Doc ofdDoc;
        private byte[] ofdMessage;

        // OISM notices and the one being read out
        private readonly List<Notice> notices = new List<Notice>();
        private Notice noticeOut;
        private byte[] noticeMessage;
        private int noticesMade;

        // marking codes: the code under check, its request, checked codes kept for receipts
        private string markCode;
        private byte[] markRequest;
        private bool markChecked;
        private readonly List<string> markKept = new List<string>();
        private readonly List<string> markForItem = new List<string>();

        // OKP keys
        private DateTime? keysUpdated;
        private byte[] okpRequest;

        // firmware, the built-in image, the firmware image loaded by FLASH and the image being
        // written (its area, bytes written, the sum asked for; the state of the loaded firmware)
        private byte[] firmware;
        private byte[] builtIn = new byte[0];
        private byte[] newFirmware;
        private byte[] flashImage;
        private bool[] flashWritten;
        private long flashTarget;
        private string flashCrc;
        private int flashState;
        private byte[] xmlArea = new byte[0];
        public const uint FIRMWARE_BASE = 0x08080000, XML_BASE = 0x20000000;

        private static readonly string[] groupNames = { "COM", "PRINTER", "OPTION", "CD", "TIMEZONE", "LAN", "OFD", "OISM", "OKP", "POWER" };

        private void ResetSettings()
        {
            settings.Clear();
            settings["COM"] = Group("COM", "115200");
            settings["PRINTER"] = Group("PRINTER", "0", "BAUDRATE", "115200", "PAPER", "80", "WIDTH", "576", "FONT", "0", "LENGTH", "0");
            settings["OPTION"] = Group("b0", "0", "b1", "0", "b2", "0", "b3", "1", "b4", "0", "b5", "0", "b6", "1", "b7", "0", "b8", "0", "b9", "0", "b10", "0", "b11", "0");
            settings["CD"] = Group("CD", "0", "RISE", "100", "FALL", "100");
            settings["TIMEZONE"] = Group("TIMEZONE", "2");
            settings["LAN"] = Group("LAN", "127.0.0.1", "MASK", "255.0.0.0", "PORT", opt.LanPort.ToString(), "DNS", "127.0.0.1", "GW", "127.0.0.1");
            settings["OFD"] = Group("OFD", "127.0.0.1", "PORT", opt.OfdPort.ToString(), "TimerOFD", "30", "TimerFN", "60", "CLIENT", "1");
            settings["OISM"] = Group("OISM", "127.0.0.1", "PORT", opt.OismPort.ToString());
            settings["OKP"] = Group("OKP", "127.0.0.1", "PORT", opt.OkpPort.ToString());
            settings["POWER"] = Group("POWER", "0");
        }

        private static Dictionary<string, string> Group(params string[] kv)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i + 1 < kv.Length; i += 2)
                d[kv[i]] = kv[i + 1];
            return d;
        }

        private string Mac => Messages.MacFromSerial(opt.Serial);

        private int LastDocNumber => docs.Count == 0 ? 0 : docs[docs.Count - 1].Number;

        private Doc FindDoc(long number)
        {
            return docs.FirstOrDefault(d => d.Number == number) ?? throw new FnError(ERR_NO_DATA);
        }

        /// <summary>
        /// Adds a fiscal document: next number, fiscal sign from its data, queued for the OFD.
        /// </summary>
        private Doc AddDoc(int type, long total, params string[] tags)
        {
            var doc = new Doc { Number = LastDocNumber + 1, Type = type, Date = Now, Total = total };
            doc.FP = Messages.FiscalSign(fnNumber, doc.Number, type, doc.Date, total);
            doc.Tags.Add(new KeyValuePair<string, string>("T1040", doc.Number.ToString()));
            doc.Tags.Add(new KeyValuePair<string, string>("T1012", doc.Date.ToString("yyyy-MM-ddTHH:mm")));
            doc.Tags.Add(new KeyValuePair<string, string>("T1041", fnNumber));
            doc.Tags.Add(new KeyValuePair<string, string>("T1013", serial));
            for (int i = 0; i + 1 < tags.Length; i += 2)
            {
                if (!string.IsNullOrEmpty(tags[i + 1]))
                    doc.Tags.Add(new KeyValuePair<string, string>(tags[i], tags[i + 1]));
            }
            doc.Tags.Add(new KeyValuePair<string, string>("T1077", doc.FP));
            docs.Add(doc);
            doc.Lines.Add(DocTypeName(type));
            foreach (var t in doc.Tags)
                doc.Lines.Add($"{t.Key}: {t.Value}");
            printBuffer = new List<string>(doc.Lines);
            return doc;
        }

        private static string DocTypeName(int type)
        {
            switch (type)
            {
                case 1: return "ОТЧЕТ О РЕГИСТРАЦИИ";
                case 2: return "ОТЧЕТ ОБ ОТКРЫТИИ СМЕНЫ";
                case 3: return "КАССОВЫЙ ЧЕК";
                case 5: return "ОТЧЕТ О ЗАКРЫТИИ СМЕНЫ";
                case 6: return "ОТЧЕТ О ЗАКРЫТИИ ФН";
                case 11: return "ОТЧЕТ О ПЕРЕРЕГИСТРАЦИИ";
                case 21: return "ОТЧЕТ О ТЕКУЩЕМ СОСТОЯНИИ РАСЧЕТОВ";
                case 31: return "ЧЕК КОРРЕКЦИИ";
                default: return "ДОКУМЕНТ " + type;
            }
        }

        private int PendingOfd => docs.Count(d => !d.Sent);
    }
}

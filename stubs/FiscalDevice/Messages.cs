// Stands in for the message formats between the fiscal register and the OFD, OISM and OKP servers
// (OFD transport header, documents, notices, marking code checks, key updates and their tickets), plus
// the sums the register computes (fiscal sign, CRC16, CRC32) and its text encoding.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace FiscalDevice
{
    public static class Messages
    {
        public static readonly byte[] SignatureOfd = { 0x2A, 0x08, 0x41, 0x0A };
        public static readonly byte[] SignatureOism = { 0xDD, 0x80, 0xCA, 0xA1 };
        public const int OFD_HEADER = 30, OFD_LENGTH_AT = 24;

        /// <summary>
        /// The program's text encoding on the line: windows-1251 (or cp866 when asked).
        /// </summary>
        public static Encoding Text { get; private set; }

        public static void UseCodePage(int codePage)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Text = CodePagesEncodingProvider.Instance.GetEncoding(codePage) ?? Encoding.GetEncoding(codePage);
        }

        #region hex and sums
        public static string Hex(byte[] data)
        {
            var sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        public static byte[] FromHex(string hex)
        {
            if (string.IsNullOrEmpty(hex) || hex.Length % 2 != 0)
                return null;
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                if (!byte.TryParse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out data[i]))
                    return null;
            }
            return data;
        }

        /// <summary>
        /// CRC-16/CCITT (0xFFFF, 0x1021), leaving out bytes skipFrom..skipTo.
        /// </summary>
        public static ushort Crc16(byte[] data, int start = 0, int skipFrom = -1, int skipTo = -1)
        {
            ushort crc = 0xFFFF;
            for (int i = start; i < data.Length; i++)
            {
                if (i - start >= skipFrom && i - start <= skipTo)
                    continue;
                crc ^= (ushort)(data[i] << 8);
                for (int j = 0; j < 8; j++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }

        public static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        private static byte[] Sha(string s)
        {
            using (var sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(s));
        }

        /// <summary>
        /// Fiscal sign of a document: ten digits from a hash of FN, number, type, time and sum.
        /// </summary>
        public static string FiscalSign(string fn, int number, int type, DateTime date, long total)
        {
            byte[] h = Sha($"{fn}|{number}|{type}|{date:yyyyMMddHHmm}|{total}");
            return BitConverter.ToUInt32(h, 0).ToString("D10");
        }

        public static string MacFromSerial(string serial)
        {
            byte[] h = Sha("MAC|" + serial);
            return $"00-22-{h[3]:X2}-{h[0]:X2}-{h[1]:X2}-{h[2]:X2}";
        }

        public static byte[] InitialFirmware(string version, int size)
        {
            var image = new List<byte>(size);
            byte[] block = Sha("FW|" + version);
            while (image.Count < size)
            {
                image.AddRange(block);
                block = Sha(Hex(block));
            }
            return image.Take(size).ToArray();
        }

        /// <summary>
        /// The version a firmware image carries in its trailer: "1.x.y" in the seven bytes that
        /// end eight bytes before its end; null when they do not read so.
        /// </summary>
        public static string TrailerVersion(byte[] image)
        {
            if (image.Length < 12)
                return null;
            string[] parts = Encoding.ASCII.GetString(image, image.Length - 12, 7).Split('.');
            int n;
            if (parts.Length != 3 || !parts.All(p => int.TryParse(p, NumberStyles.None, CultureInfo.InvariantCulture, out n)) || int.Parse(parts[0]) != 1)
                return null;
            return string.Join(".", parts.Select(p => int.Parse(p, CultureInfo.InvariantCulture)));
        }
        #endregion

        #region fields of the messages
        private static byte[] FnBytes(string fn)
        {
            return Encoding.ASCII.GetBytes(fn.PadRight(16).Substring(0, 16));
        }

        private static Dictionary<string, string> Fields(byte[] data, int offset)
        {
            var d = new Dictionary<string, string>();
            if (offset > data.Length)
                return d;
            foreach (string part in Encoding.ASCII.GetString(data, offset, data.Length - offset).Split(';'))
            {
                int eq = part.IndexOf('=');
                d[eq < 0 ? part : part.Substring(0, eq)] = eq < 0 ? "" : part.Substring(eq + 1);
            }
            return d;
        }

        private static bool StartsWith(byte[] data, byte[] head, int offset = 0)
        {
            return data != null && data.Length >= offset + head.Length && head.Select((b, i) => data[offset + i] == b).All(x => x);
        }

        private static bool SameBytes(byte[] a, int aAt, byte[] b, int bAt, int n)
        {
            if (a.Length < aAt + n || b.Length < bAt + n)
                return false;
            for (int i = 0; i < n; i++)
            {
                if (a[aAt + i] != b[bAt + i])
                    return false;
            }
            return true;
        }
        #endregion

        #region OFD
        /// <summary>
        /// OFD transport header (signature, versions, FN number, body length at 24, flags, CRC) + body.
        /// </summary>
        public static byte[] OfdPacket(byte[] fn16, byte[] body)
        {
            byte[] m = new byte[OFD_HEADER + body.Length];
            SignatureOfd.CopyTo(m, 0);
            m[4] = 0x81; m[5] = 0xA2; // S version
            m[6] = 0x01; m[7] = 0x20; // P version
            Array.Copy(fn16, 0, m, 8, 16);
            BitConverter.GetBytes((ushort)body.Length).CopyTo(m, OFD_LENGTH_AT);
            m[26] = 0x14; m[27] = 0x00; // flags
            body.CopyTo(m, OFD_HEADER);
            BitConverter.GetBytes(Crc16(m, 0, 28, 29)).CopyTo(m, 28);
            return m;
        }

        public static bool IsOfdPacket(byte[] m)
        {
            return StartsWith(m, SignatureOfd) && m.Length >= OFD_HEADER
                && BitConverter.ToUInt16(m, OFD_LENGTH_AT) == m.Length - OFD_HEADER
                && BitConverter.ToUInt16(m, 28) == Crc16(m, 0, 28, 29);
        }

        public static byte[] OfdMessage(string fn, int number, int type, string fp, DateTime date, long total)
        {
            return OfdPacket(FnBytes(fn), Encoding.ASCII.GetBytes($"FD={number};TYPE={type};FP={fp};DT={date:yyyyMMddHHmm};SUM={total}"));
        }

        private static byte[] Body(byte[] packet)
        {
            return packet.Skip(OFD_HEADER).ToArray();
        }

        /// <summary>
        /// The OFD's ticket for a document: same FN, the document number and sign, CRC of the body.
        /// Null when the request is not an OFD message.
        /// </summary>
        public static byte[] OfdTicket(byte[] request)
        {
            if (!IsOfdPacket(request))
                return null;
            Dictionary<string, string> f = Fields(request, OFD_HEADER);
            if (!f.ContainsKey("FD") || !f.ContainsKey("FP"))
                return null;
            byte[] fn16 = request.Skip(8).Take(16).ToArray();
            return OfdPacket(fn16, Encoding.ASCII.GetBytes($"ACK;FD={f["FD"]};FP={f["FP"]};CRC={Crc16(Body(request)):X4}"));
        }

        public static bool CheckOfdTicket(byte[] ticket, byte[] message)
        {
            if (!IsOfdPacket(ticket) || !SameBytes(ticket, 8, message, 8, 16))
                return false;
            Dictionary<string, string> t = Fields(ticket, OFD_HEADER), m = Fields(message, OFD_HEADER);
            string v;
            return t.ContainsKey("ACK") && t.TryGetValue("FD", out v) && v == m["FD"] && t.TryGetValue("FP", out v) && v == m["FP"]
                && t.TryGetValue("CRC", out v) && v == Crc16(Body(message)).ToString("X4");
        }
        #endregion

        #region OISM notices and marking codes
        /// <summary>
        /// Signature, number (4 bytes), FN number, then the document and its marking codes.
        /// </summary>
        private static byte[] OismPacket(uint number, string fn, string text)
        {
            var m = new List<byte>(SignatureOism);
            m.AddRange(BitConverter.GetBytes(number));
            m.AddRange(FnBytes(fn));
            m.AddRange(Encoding.ASCII.GetBytes(text));
            return m.ToArray();
        }

        public static byte[] NoticeMessage(string fn, int number, int doc, List<string> marks)
        {
            return OismPacket((uint)number, fn, $"FD={doc};KM={string.Join(",", marks)}");
        }

        public static byte[] MarkRequest(string fn, string code)
        {
            return OismPacket(0, fn, "KM=" + code);
        }

        /// <summary>
        /// CRC16 of a notice as the program computes it for confirmation: bytes 2 and 3 left out.
        /// </summary>
        public static int NoticeCrc(byte[] notice)
        {
            return Crc16(notice, 0, 2, 3);
        }

        public static byte[] OismTicket(byte[] request)
        {
            if (!StartsWith(request, SignatureOism) || request.Length < 24)
                return null;
            Dictionary<string, string> f = Fields(request, 24);
            if (!f.ContainsKey("KM"))
                return null;
            var t = new List<byte>(request.Take(24));
            t.AddRange(Encoding.ASCII.GetBytes($"ACK;CRC={Crc16(request):X4};STATUS={(f["KM"].Length > 0 ? 1 : 0)}"));
            return t.ToArray();
        }

        public static bool CheckOismTicket(byte[] ticket, byte[] request)
        {
            if (!SameBytes(ticket, 0, request, 0, 24))
                return false;
            Dictionary<string, string> t = Fields(ticket, 24);
            string v;
            return t.ContainsKey("ACK") && t.TryGetValue("CRC", out v) && v == Crc16(request).ToString("X4");
        }

        public static bool CheckMarkTicket(byte[] ticket, byte[] request)
        {
            string v;
            return CheckOismTicket(ticket, request) && Fields(ticket, 24).TryGetValue("STATUS", out v) && v == "1";
        }
        #endregion

        #region OKP
        public static byte[] OkpRequest(string fn, DateTime? last, DateTime now)
        {
            var m = new List<byte>(SignatureOism);
            m.AddRange(FnBytes(fn));
            m.AddRange(Encoding.ASCII.GetBytes($"KEYS;LAST={(last.HasValue ? last.Value.ToString("yyyyMMdd") : "NONE")};DT={now:yyyyMMddHHmm}"));
            return m.ToArray();
        }

        public static byte[] OkpTicket(byte[] request)
        {
            if (!StartsWith(request, SignatureOism) || request.Length < 20)
                return null;
            Dictionary<string, string> f = Fields(request, 20);
            string dt;
            DateTime when;
            if (!f.ContainsKey("KEYS") || !f.TryGetValue("DT", out dt) || !DateTime.TryParseExact(dt, "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out when))
                return null;
            var t = new List<byte>(request.Take(20));
            t.AddRange(Encoding.ASCII.GetBytes($"KEYS;CRC={Crc16(request):X4};UNTIL={when.AddDays(60):yyyyMMdd}"));
            return t.ToArray();
        }

        public static bool CheckOkpTicket(byte[] ticket, byte[] request)
        {
            if (!SameBytes(ticket, 0, request, 0, 20))
                return false;
            string v;
            return Fields(ticket, 20).TryGetValue("CRC", out v) && v == Crc16(request).ToString("X4");
        }
        #endregion
    }
}

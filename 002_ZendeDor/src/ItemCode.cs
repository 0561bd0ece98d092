using System.Text.RegularExpressions;

namespace ZendeDor
{
    /// <summary>
    /// Kind of a product or marking code as the fiscal data format's tag of its kind (1300 is an
    /// unrecognised code), and the code's identifier without its check part.
    /// </summary>
    public static class ItemCode
    {
        public const int KT_UNKNOWN = 1300;
        public const int KT_EAN8 = 1301;
        public const int KT_EAN13 = 1302;
        public const int KT_ITF14 = 1303;
        public const int KT_GS1_0 = 1304;
        public const int KT_GS1_M = 1305;
        public const int KT_KMK = 1306;
        public const int KT_MI = 1307;
        public const int KT_EGAIS2 = 1308;
        public const int KT_EGAIS3 = 1309;

        // GTIN (01) and serial (21), then after a group separator the check key (91) and code (92)
        // or the short check code (93); without separators the serial has 6 or 13 characters
        private static readonly Regex GS1_M = new Regex(@"^(01\d{14}21[^\u001D]+)\u001D9[123]|^(01\d{14}21(?:.{13}|.{6}))93.{4}$");
        private static readonly Regex GS1_0 = new Regex(@"^01\d{14}21[^\u001D]+$");
        private static readonly Regex MI = new Regex(@"^[A-Z]{2}-\d{6}-[A-Z]{3}\d{7}$");
        private static readonly Regex EGAIS2 = new Regex(@"^[0-9A-Z]{68}$");
        private static readonly Regex EGAIS3 = new Regex(@"^[0-9A-Za-z+/=]{150}$");

        public static int GetTypeOfKM(string km)
        {
            if (string.IsNullOrEmpty(km))
                return KT_UNKNOWN;
            bool digits = km.All(char.IsDigit);
            if (digits && km.Length == 8) return KT_EAN8;
            if (digits && km.Length == 13) return KT_EAN13;
            if (digits && km.Length == 14) return KT_ITF14;
            if (GS1_M.IsMatch(km)) return KT_GS1_M;
            if (GS1_0.IsMatch(km)) return KT_GS1_0;
            if (km.Length == 29 && km.Take(14).All(char.IsDigit)) return KT_KMK;
            if (MI.IsMatch(km)) return KT_MI;
            if (EGAIS2.IsMatch(km)) return KT_EGAIS2;
            if (EGAIS3.IsMatch(km)) return KT_EGAIS3;
            return KT_UNKNOWN;
        }

        /// <summary>
        /// GS1 codes: GTIN and serial up to the first group separator; the short code: GTIN and the
        /// 7-character serial; other codes: the whole code.
        /// </summary>
        public static string GetKMID(string km)
        {
            switch (GetTypeOfKM(km))
            {
                case KT_GS1_M:
                    Match m = GS1_M.Match(km);
                    return m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                case KT_KMK:
                    return km.Substring(0, 21);
                default:
                    return km ?? "";
            }
        }
    }
}

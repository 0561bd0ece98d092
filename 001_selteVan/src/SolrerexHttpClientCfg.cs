/*
 * Holds the HTTP and HTTPS base addresses and two request paths, filled with defaults by resetObj
 * on construction. Clone copies them with null fields turned into empty strings, and Compare
 * orders two configurations field by field.
 */
using System;
using System.Net.Http;
using System.Text.Json;


namespace selteVan
{
    public class SolrerexHttpClientCfg
    {
        public string baseAddressHttp { get; set; }
        public string baseAddressHttps { get; set; }
        public string postApi { get; set; }
        public string postApiDownloadFW { get; set; }

        public SolrerexHttpClientCfg()
        {
            resetObj();
        }

        public static SolrerexHttpClientCfg Clone(SolrerexHttpClientCfg other_)
        {
            if (other_ == null) { return null; }
            return new SolrerexHttpClientCfg()
            {
                baseAddressHttp = other_.baseAddressHttp ?? "",
                baseAddressHttps = other_.baseAddressHttps ?? "",
                postApi = other_.postApi ?? "",
                postApiDownloadFW = other_.postApiDownloadFW ?? "",
            };
        }
        /// <summary>
        /// Empty only when both base addresses are null or empty; the request paths are not looked
        /// at.
        /// </summary>
        public bool isEmpty()
        {
            return string.IsNullOrEmpty(this.baseAddressHttp) && string.IsNullOrEmpty(this.baseAddressHttps);
        }
        public void resetObj()
        {
            this.baseAddressHttp = "http://account.fiscal-cloud.example";
            this.baseAddressHttps = "https://account.fiscal-cloud.example";
            this.postApi = "/index.php?s=datastore";
            this.postApiDownloadFW = "/index.php?s=fwget";
        }

        public static int Compare(SolrerexHttpClientCfg left, SolrerexHttpClientCfg right)
        {
            // Null sorts before non-null, e.g. (null, cfg) gives 0 - 1 = -1. Fields are compared
            // in the order HTTP, HTTPS, postApi, download path, and the first difference decides.
            if(left == null || right == null) { return Convert.ToInt32(left != null) - Convert.ToInt32(right != null); }
            int diffCmp;
            if(0 != (diffCmp = SolrerexHttpClientCfg.CmpTxt(left.baseAddressHttp, right.baseAddressHttp))) { return diffCmp; }
            if (0 != (diffCmp = SolrerexHttpClientCfg.CmpTxt(left.baseAddressHttps, right.baseAddressHttps))) { return diffCmp; }
            if (0 != (diffCmp = SolrerexHttpClientCfg.CmpTxt(left.postApi, right.postApi))) { return diffCmp; }
            return SolrerexHttpClientCfg.CmpTxt(left.postApiDownloadFW, right.postApiDownloadFW);
        }

        public static int CmpTxt(string lhs, string rhs)
        {
            // Null and empty count as equal, which matches Clone turning null into ""; any other
            // pair goes to culture-sensitive string.Compare, where null sorts first.
            if(string.IsNullOrEmpty(lhs) && string.IsNullOrEmpty(rhs)) { return 0; }
            return string.Compare(lhs, rhs);
        }
    }
}

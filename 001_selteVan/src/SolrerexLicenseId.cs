/*
 * Plain data holder of a string and a DateTime; an unset CREATE stays DateTime.MinValue.
 */
using System;

namespace selteVan {
    public class SolrerexLicenseId {
        public string SN { get; set; }
        public DateTime CREATE { get; set; }
    }
}

/*
 * Plain data holder of registration dates and strings in first/last pairs, with no behavior or
 * validation.
 */
using System;

namespace selteVan {
    public class SolrerexWebRegInfo {

        /// <summary>
        /// Both dates stay DateTime.MinValue until assigned, and nothing here checks that the first
        /// date precedes the last.
        /// </summary>
        public DateTime firstRegistrationFnDate { get; set; }
        public DateTime lastRegistrationFnDate { get; set; }
        public string firstReg_t1041_snFN { get; set; }
        public string lastReg_t1041_snFN { get; set; }
        public string lastReg_t1009_PaymentAddress { get; set; }
        public string lastReg_t1187_PaymentPlace { get; set; }
        public string lastReg_t1018_companyINN { get; set; }
        public string lastReg_t1048_companyName { get; set; }

    }
}

/*
 * Plain data holder pairing two strings, with no behavior or validation.
 */
namespace selteVan {
    public class NewSolrerexLicense {

        public string solrerexSN { get; set; }
        public string activeSolrerexLicense { get; set; }

    }
}

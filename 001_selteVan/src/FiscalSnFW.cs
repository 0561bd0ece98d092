/*
 * Pairs a device serial number with its firmware version as one immutable value, and compares a
 * possibly null pair against separate serial and version strings, serial first.
 */
namespace selteVan
{
	public class FiscalSnFW {
		public readonly string	fiscalSN;
		public readonly string	fiscalFW;

		public FiscalSnFW(string fiscalSN_, string fiscalFW_) {
			fiscalSN	= fiscalSN_;
			fiscalFW	= fiscalFW_;
		}

		public static int CmpObj(FiscalSnFW obj_, string fiscalSN_, string fiscalFW_) {
			if (obj_ == null) {
				return (obj_ != null ? 1 : 0) - (!string.IsNullOrEmpty(fiscalSN_) ? 1 : 0);
			}
			int	cmpSN		= string.Compare(obj_.fiscalSN, fiscalSN_);
			if (0 != cmpSN) {
				return cmpSN;
			}
			return string.Compare(obj_.fiscalFW, fiscalFW_);
		}
	}
}

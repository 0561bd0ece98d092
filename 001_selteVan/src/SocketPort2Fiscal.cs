using System;


namespace selteVan
{
    /// <summary>
    /// Socket port of SolrerexPOS bound to one register, known by its MAC.
    /// </summary>
    public class SocketPort2Fiscal
    {
        public int SocketPort { get; set; }
        public string FiscalMac { get; set; }

        public SocketPort2Fiscal()
        {
        }
        public SocketPort2Fiscal(int socketPort_, string fiscalMac_)
        {
            this.SocketPort = socketPort_;
            this.FiscalMac = fiscalMac_;
        }

        public bool isEmpty()
        {
            return 1 > this.SocketPort || string.IsNullOrEmpty(this.FiscalMac);
        }

        public static int Compare(SocketPort2Fiscal left, SocketPort2Fiscal right)
        {
            if (left == null || right == null)
            {
                return Convert.ToInt32(left != null) - Convert.ToInt32(right != null);
            }
            if (left.SocketPort != right.SocketPort) { return left.SocketPort - right.SocketPort; }
            return string.Compare(left.FiscalMac, right.FiscalMac);
        }

        public static SocketPort2Fiscal[] CloneFiscals(SocketPort2Fiscal[] fiscals_)
        {
            if (fiscals_ == null) { return null; }
            return Array.ConvertAll(fiscals_, item => item == null ? null : new SocketPort2Fiscal(item.SocketPort, item.FiscalMac));
        }
    }
}

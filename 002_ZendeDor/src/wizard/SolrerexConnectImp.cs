namespace ZendeDor.wizard
{
    /// <summary>
    /// Socket check for SolrerexPosCfg: a port is busy when something accepts a connection there.
    /// </summary>
    public class SolrerexConnectImp : selteVan.ISolrerexConnect
    {
        public bool checkSocketConnect(string host_, int port_)
        {
            return SolrerexFormCtrl.CheckSocketConnect(host_, port_);
        }
    }
}

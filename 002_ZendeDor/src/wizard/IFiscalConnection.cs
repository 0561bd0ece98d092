namespace ZendeDor.wizard
{
    /// <summary>
    /// Connection to the register, over LAN (FiscalTcpClient) or a COM port (FiscalSerialPort).
    /// </summary>
    public interface IFiscalConnection
    {
        bool getConnectInfo(SolrerexConnectInfo connectInfo);
        bool exeCmd(string txtCmd, out string txtAnswer, int newReadTimeout);
        void closeFiscalConnection();
    }
}

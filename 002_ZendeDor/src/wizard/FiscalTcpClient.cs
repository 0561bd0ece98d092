/*
 * TCP implementation of IFiscalConnection that opens a new LanDriver for each command and disposes
 * it before returning. Long commands are sent in chunks joined by ETB markers; the method then
 * polls until data is available or the timeout passes, reads until no more bytes come back, and
 * reports success only if some text arrived.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace ZendeDor.wizard
{
    public class FiscalTcpClient : IFiscalConnection
    {
        private static int MAX_COMMAND_LENGTH = 535;

        private string ipAddr;
        private int socketPort;

        public FiscalTcpClient(string ipAddr_, int socketPort_) : base()
        {
            // IPAddress.Parse accepts only numeric addresses, so "localhost", null and empty are
            // stored as 127.0.0.1.
            ipAddr = "localhost" == ipAddr_ || string.IsNullOrEmpty(ipAddr_) ? "127.0.0.1" : ipAddr_;
            socketPort = socketPort_;
        }

        public static bool IsLocalHost(string ipAddr_)
        {
            return "localhost" == ipAddr_ || "127.0.0.1" == ipAddr_;
        }

        public  bool getConnectInfo(SolrerexConnectInfo info)
        {
            info.setLAN(ipAddr, socketPort);
            return true;
        }

        public bool exeCmd(string txtCmd, out string txtAnswer, int newReadTimeout)
        {
            txtAnswer = null;
            if (string.IsNullOrEmpty(txtCmd))
            {
                return false;
            }
            LanDriver lanDriver = null;
            // Disposes the driver and clears the reference; the finally block runs it whether the
            // exchange succeeded or threw.
            Action closeLanDriver = () =>
            {
                if (null != lanDriver)
                {
                    lanDriver.Dispose();
                }
                lanDriver = null;
            };

            bool result = false;
            try
            {
                lanDriver = new LanDriver(IPAddress.Parse(ipAddr), socketPort);
                var winRu = FiscalCommon.GetEncodingWinRU();

                int txtLen = txtCmd.Length;
                int inx = 0;
                // Example: 1100 characters go out as 535 plus ETB, another 535 plus ETB, then the
                // last 30; a remainder shorter than 537 is sent whole.
                while (txtLen >= MAX_COMMAND_LENGTH + 2)
                {
                    lanDriver.WriteData(winRu.GetBytes(txtCmd.Substring(inx, MAX_COMMAND_LENGTH) + "\x0017"));
                    inx += (MAX_COMMAND_LENGTH);
                    txtLen -= MAX_COMMAND_LENGTH;
                }
                lanDriver.WriteData(winRu.GetBytes(txtCmd.Substring(inx)));
                const int POLL_INTERVAL_MS = 10;
                long t1 = FiscalCommon.GetTickMillis();
                // Polls every 10 ms until data is available or newReadTimeout milliseconds pass;
                // on timeout the read below still runs.
                while (!lanDriver.Available && FiscalCommon.GetTickMillis() < t1 + newReadTimeout)
                {
                    Thread.Sleep(POLL_INTERVAL_MS);
                }
                byte[] buff = new byte[2048];
                int len = 0;
                // Keeps reading until readBytes returns 0 or less, appending each block decoded
                // with the same encoding.
                while (0 < (len = lanDriver.readBytes(buff)))
                {
                    txtAnswer += winRu.GetString(buff, 0, len);
                }
                // If nothing was read, txtAnswer is still null, Length throws, and the catch turns
                // this into false.
                result = 0 < txtAnswer.Length;
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                closeLanDriver();
            }

            return result;
        }

        /// <summary>
        /// Nothing to close here, since exeCmd disposes its own driver on every call.
        /// </summary>
        public void closeFiscalConnection()
        {
            // ethernet no close fiscalDriver
        }
    }
}

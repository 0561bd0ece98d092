/*
 * Serial-port implementation of IFiscalConnection holding one SerialPort in systemSerialPort.
 * openSerialPort must succeed before exeCmd or readLine; without it they throw
 * ArgumentNullException. Text commands are encoded with GetEncodingWinRU and passed to
 * ExeFiscalCmd, which frames the bytes with STX, a two-byte length, ETX and an XOR checksum,
 * writes them, then reads until a reply ending in ETX plus a matching checksum arrives or the read
 * budget runs out.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace ZendeDor.wizard
{
    public class FiscalSerialPort : IFiscalConnection
    {
        private static readonly int[] BaudRates = { 115200, 57600, 38400, 19200, 9600 }; // порядок - важен
        public static readonly byte STX_2 = 0x02;
        public static readonly byte ETX_3 = 0x03;
        public static readonly byte ETB_17 = 0x17;
        public static readonly byte NAK_15 = 0x15;
        /// <summary>
        /// This is the port's ReadTimeout, and ExeFiscalCmd subtracts the same amount from its
        /// budget for each timed-out read.
        /// </summary>
        private static readonly int CMD_READ_TIMEOUT = 200;

        private SerialPort systemSerialPort = null;

        public FiscalSerialPort() : base() { }

        public string[] getPortNames()
        {
            return SerialPort.GetPortNames();
        }

        public string getPortName()
        {
            return systemSerialPort?.PortName ?? "";
        }

        public void closeSerialPort()
        {
            close();
        }

        public void closeFiscalConnection()
        {
            try
            {
                close();
            }
            catch { }
        }

        public bool isOpened()
        {
            return null != systemSerialPort && systemSerialPort.IsOpen;
        }

        public bool setBaudRate(int baudRate)
        {
            if (null == systemSerialPort)
            {
                return false;
            }
            systemSerialPort.BaudRate = baudRate;
            return true;
        }

        public int getBaudRate()
        {
            return systemSerialPort?.BaudRate ?? 0;
        }

        public bool openSerialPort(string serialPortName, int baudRate, int newWriteTimeout=10000)
        {
            // Open throws if the port cannot be opened; the field is assigned only after Open
            // succeeds, so a failed call keeps the previous reference.
            var newSerialPort = new SerialPort(serialPortName, baudRate) { WriteTimeout = newWriteTimeout, ReadTimeout = CMD_READ_TIMEOUT };
            newSerialPort.Open();
            systemSerialPort = newSerialPort;
            return true;
        }

        public string readLine()
        {
            if (null == systemSerialPort)
            {
                throw new ArgumentNullException("Not opened FiscalSerialPort.");
            }
            // With the 200 ms ReadTimeout, this throws TimeoutException if no complete line
            // arrives in time.
            return systemSerialPort.ReadLine();
        }

        public bool getConnectInfo(SolrerexConnectInfo connectInfo)
        {
            // When no port is open this records an empty name and rate 0, which isEnabledCOM
            // reports as not enabled.
            connectInfo.setComPort(getPortName(), getBaudRate());
            return true;
        }

        public bool exeCmd(string txtCmd, out string txtAnswer, int newReadTimeout)
        {
            txtAnswer = "";
            if (null == systemSerialPort)
            {
                throw new ArgumentNullException("Not opened FiscalSerialPort.");
            }
            var windowsEnc = FiscalCommon.GetEncodingWinRU();
            // The answer is decoded with the same encoding and only when ExeFiscalCmd reports
            // success; otherwise txtAnswer stays empty.
            byte[] bytes = windowsEnc.GetBytes(txtCmd);
            byte[] byteAnswer;
            var ret = ExeFiscalCmd(bytes, bytes.Length, out byteAnswer, newReadTimeout, systemSerialPort);
            if (ret)
            {
                txtAnswer = windowsEnc.GetString(byteAnswer);
            }
            return ret;
        }

        public bool exeCmd(byte[] cmdBytes, int cmdByteLen, out byte[] byteAnswer, int newReadTimeout)
        {
            return ExeFiscalCmd(cmdBytes, cmdByteLen, out byteAnswer, newReadTimeout, systemSerialPort);
        }

        private void close()
        {
            try
            {
                // Exceptions from closing are swallowed, so closing never throws to the caller.
                if (null != systemSerialPort && systemSerialPort.IsOpen)
                {
                    systemSerialPort.Close();
                }
            }
            catch (Exception){ }
        }

        /// <summary>
        /// Sends one framed command and waits for its reply; the out answer stays an empty array
        /// unless the reply's checksum matches.
        /// </summary>
        public static bool ExeFiscalCmd(byte[] cmdBytes, int cmdByteLen, out byte[] byteAnswer, int newReadTimeout, SerialPort serialPort)
        {
            byteAnswer = new byte[0];
            if (null == serialPort)
            {
                throw new ArgumentNullException("Not opened FiscalSerialPort.");
            }

            // подготовить буфер команды к отправке
            bool result = false;
            // Five extra bytes hold STX, the two length bytes, ETX and the checksum.
            byte[] request = new byte[cmdByteLen + 5];
            request[0] = STX_2;
            // маркер длины команды
            request[1] = 0;  // cmdByteLen % 256
            request[2] = 0;  // cmdByteLen / 256
            // маркер длины команды

            int iCmdUsr = 0, iRequest = 3;
            int lenCmd = 0;
            for (; iCmdUsr < cmdByteLen; iCmdUsr++)
            {
                // ETB bytes in the input are dropped, so the frame can be shorter than the buffer
                // and iRequest holds the real length.
                if (cmdBytes[iCmdUsr] != ETB_17)
                {
                    request[iRequest] = cmdBytes[iCmdUsr];
                    lenCmd++;
                    iRequest++;
                }
            }
            request[iRequest] = ETX_3;
            iRequest++;
            // маркер длины команды
            request[1] = Convert.ToByte(lenCmd % 256);
            request[2] = Convert.ToByte(lenCmd / 256);
            // включить еще CRC и STX, NAK в обработку не входят
            request[iRequest] = Calc_LRC(request, 0, iRequest);
            iRequest++;

            try
            {
                // A write timeout returns false without reading anything.
                serialPort.Write(request, 0, iRequest);
            }catch(TimeoutException e)
            {
                return false;
            }

            // Reads accumulate into one 16 KB buffer until a complete frame is seen.
            byte[] answerBuffer = new byte[1024 * 16];
            int answerLen = 0, answerStart = 0;
            int timeToOut = newReadTimeout;
            do
            {
                try
                {
                    // Each read appends after the bytes already received.
                    int readLen = serialPort.Read(answerBuffer, answerLen, answerBuffer.Length - answerLen);
                    if (0 < readLen)
                    {
                        answerLen += readLen;
                    }
                    // A reply is complete only when its next-to-last byte is ETX; otherwise
                    // reading continues, and only timed-out reads consume the budget.
                    if (1 >= answerLen || ETX_3 != answerBuffer[answerLen - 2])
                    {
                        // короткий и не с той арты команда
                        continue;
                    }
                    // Leading NAK bytes are skipped, so both the checksum and the returned answer
                    // start after them.
                    for (; answerStart < answerLen && NAK_15 == answerBuffer[answerStart]; answerStart++) { }
                    // The last byte must equal the XOR of everything from the first non-NAK byte
                    // up to, but not including, that byte.
                    result = answerBuffer[answerLen - 1] == Calc_LRC(answerBuffer, answerStart, answerLen - 1);
                    // Drops ETX and the checksum from the returned answer.
                    answerLen -= 2;
                    break;
                }
                catch (TimeoutException e)
                {
                    // Example: newReadTimeout 1000 drops to 800, 600, 400, 200, 0 and then -200,
                    // so six silent 200 ms reads end the wait.
                    timeToOut -= CMD_READ_TIMEOUT;
                }
            } while (0 <= timeToOut); ;

            if (result)
            {
                byteAnswer = FiscalCommon.GetSubArray(answerBuffer, answerStart, answerLen);
            }
            return result;
        }

        /// <summary>
        /// inxEnd is exclusive, and an empty range gives 0.
        /// </summary>
        public static byte Calc_LRC(byte[] buff, int inxStart, int inxEnd)
        {
            byte lrc = 0x00;
            for (int allBytes = inxStart; allBytes < inxEnd; allBytes++)
            {
                lrc ^= buff[allBytes];
            }
            return lrc;
        }
    }
}

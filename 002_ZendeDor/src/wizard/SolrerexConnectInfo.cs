/*
 * Holds the address of one device connection, either LAN host and port or COM port and baud rate.
 * setLAN and setComPort clear the other pair, so at most one pair is filled by them; the isEnabled
 * and getTxt methods test a pair for a non-empty name and a nonzero or positive number, and
 * ToString lists each pair that yields text.
 */
using System.Net.Sockets;

namespace ZendeDor.wizard
{
    public class SolrerexConnectInfo
    {
        public string fiscalIP = null; //tcp
        public int fiscalSocketPort = 0;
        public string fiscalComPort = null; //com
        public int baudRateComPort = 0;

        public SolrerexConnectInfo()
        {
            resetObj();
        }

        public SolrerexConnectInfo(SolrerexConnectInfo other)
        {
            // Null strings become empty, which the isEnabled and getTxt checks treat the same as
            // null.
            this.fiscalIP = other.fiscalIP ?? "";
            this.fiscalSocketPort = other.fiscalSocketPort;
            this.fiscalComPort = other.fiscalComPort ?? "";
            this.baudRateComPort = other.baudRateComPort;
        }

        public void resetObj()
        {
            fiscalIP = null;
            fiscalSocketPort = 0;
            fiscalComPort = null;
            baudRateComPort = 0;
        }


        /// <summary>
        /// Filling one pair clears the other, so isEnabledLAN and isEnabledCOM are not both true
        /// after these setters.
        /// </summary>
        public void setComPort(string comName, int baudRate_)
        {
            this.fiscalIP = null;
            this.fiscalSocketPort = 0;
            this.fiscalComPort = comName;
            this.baudRateComPort = baudRate_;
        }
        public void setLAN(string ipAddr, int socketPort)
        {
            this.fiscalIP = ipAddr;
            this.fiscalSocketPort = socketPort;
            this.fiscalComPort = null;
            this.baudRateComPort = 0;
        }
        
        public bool isEnabledLAN()
        {
            // A pair counts as enabled only with a non-empty name and a nonzero number.
            return !string.IsNullOrEmpty(fiscalIP) && fiscalSocketPort != 0;
        }

        public bool isEnabledCOM()
        {
            return !string.IsNullOrEmpty(fiscalComPort) && baudRateComPort != 0;
        }

        public string getTxtLAN()
        {
            // Returns null rather than text when the host is missing or the port is 0 or negative,
            // so ToString can skip the line.
            if (string.IsNullOrEmpty(this.fiscalIP) || 0 >= this.fiscalSocketPort)
            {
                return null;
            }
            return $"LAN: {this.fiscalIP}:{this.fiscalSocketPort}";
        }

        public string getTxtSerialPort()
        {
            if (string.IsNullOrEmpty(this.fiscalComPort) || 0 >= this.baudRateComPort)
            {
                return null;
            }
            return $"SerialPort: {this.fiscalComPort} {this.baudRateComPort}bps";
        }

        public override string ToString()
        {
            // Each available description ends with a newline; with neither pair set the result is
            // an empty string.
            string retVal = "";
            string txt = null;
            if (!string.IsNullOrEmpty(txt = getTxtLAN()))                 retVal+= txt + "\n"; 
            if (!string.IsNullOrEmpty(txt = getTxtSerialPort())) retVal += txt + "\n"; 

            return retVal;
        }
    }
}

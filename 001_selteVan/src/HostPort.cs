using System;


namespace selteVan
{
    /// <summary>
    /// Server address: host name or IP and a network port (1..65000).
    /// </summary>
    public class HostPort
    {
        public const int MIN_PORT = 1;
        public const int MAX_PORT = 65000;

        public string host { get; set; }
        public int port { get; set; }

        public HostPort()
        {
            this.resetObj();
        }
        public HostPort(string host_, int port_)
        {
            this.host = host_;
            this.port = port_;
        }

        public void resetObj()
        {
            this.host = "";
            this.port = 0;
        }

        public bool isEmpty()
        {
            return string.IsNullOrEmpty(this.host) || MIN_PORT > this.port;
        }

        /// <summary>
        /// Keeps the old port when the text is no valid port.
        /// </summary>
        public bool setPort(string txtPort_)
        {
            int newPort;
            if (!ConvertPort(txtPort_, out newPort)) { return false; }
            this.port = newPort;
            return true;
        }

        public static bool ConvertPort(string txtPort_, out int port_)
        {
            return int.TryParse(txtPort_?.Trim(), out port_) && MIN_PORT <= port_ && port_ <= MAX_PORT;
        }

        /// <summary>
        /// Empty for an empty address.
        /// </summary>
        public override string ToString()
        {
            return this.isEmpty() ? "" : this.host + ":" + this.port;
        }
    }
}

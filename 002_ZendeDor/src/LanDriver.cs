using System;
using System.Net;
using System.Net.Sockets;

namespace ZendeDor
{
    /// <summary>
    /// TCP connection to the register or to the SolrerexPOS service.
    /// </summary>
    public class LanDriver : IDisposable
    {
        private readonly TcpClient client;
        private readonly NetworkStream stream;

        public LanDriver(IPAddress ip, int port)
        {
            client = new TcpClient();
            client.Connect(ip, port);
            stream = client.GetStream();
        }

        public bool Available => client.Available > 0;

        public void WriteData(byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Waits for data; 0 when the other side has closed the connection.
        /// </summary>
        public int readBytes(byte[] buffer)
        {
            return stream.Read(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Null when nothing arrives within timeout ms or the connection has ended.
        /// </summary>
        public byte[] ReadData(int timeout, out int n)
        {
            n = 0;
            if (!client.Client.Poll(timeout * 1000, SelectMode.SelectRead))
                return null;
            byte[] buffer = new byte[Math.Max(client.Available, 1)];
            n = client.Client.Receive(buffer);
            return n > 0 ? buffer : null;
        }

        public void Dispose()
        {
            stream.Dispose();
            client.Close();
        }
    }
}

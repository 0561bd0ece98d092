using System.IO;
using System.Net.Sockets;

namespace ZendeDor
{
    /// <summary>
    /// Exchange with the OFD, OISM and OKP servers: the register's message goes to the server as it
    /// is, and the server's answer message comes back for the register.
    /// </summary>
    public class Fdo
    {
        public enum OPERATOR { OFD, OISM, OKP }

        /// <summary>
        /// OFD session header: signature, versions, FN number, body length (offset 24), flags, CRC.
        /// </summary>
        public const int OFD_HEADER_LENGTH = 30;
        private const int OFD_BODY_LENGTH_OFFSET = 24;
        private const int TIMEOUT_MS = 30000;

        public byte[] SendPacket(byte[] packet, string host, int port, OPERATOR op)
        {
            using TcpClient client = new TcpClient();
            client.ReceiveTimeout = client.SendTimeout = TIMEOUT_MS;
            client.Connect(host, port);
            NetworkStream stream = client.GetStream();
            stream.Write(packet, 0, packet.Length);
            client.Client.Shutdown(SocketShutdown.Send);
            if (op != OPERATOR.OFD)
            {
                using MemoryStream answer = new MemoryStream();
                stream.CopyTo(answer);
                return answer.Length > 0 ? answer.ToArray() : null;
            }
            byte[] header = ReadBytes(stream, OFD_HEADER_LENGTH);
            if (header == null || 0 != selteVan.FiscalCommon.CmpBytes(header, 0, selteVan.FiscalCommon.Signature_OFD, 0, selteVan.FiscalCommon.Signature_OFD.Length))
                return null;
            int bodyLength = BitConverter.ToUInt16(header, OFD_BODY_LENGTH_OFFSET);
            byte[] body = ReadBytes(stream, bodyLength);
            if (body == null)
                return null;
            byte[] message = new byte[OFD_HEADER_LENGTH + bodyLength];
            header.CopyTo(message, 0);
            body.CopyTo(message, OFD_HEADER_LENGTH);
            return message;
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                if (0 >= (n = stream.Read(data, read, count - read)))
                    return null;
            }
            return data;
        }
    }
}

// Stands in for the fiscal register's LAN port: one command per TCP connection, the answer,
// then the connection is closed. Long commands come in 535-character pieces ended by 0x17.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;

namespace FiscalDevice
{
    public static class LanListener
    {
        public const byte ETB = 0x17;

        public static void Start(int port, Register register)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client, register)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private static void Serve(TcpClient client, Register register)
        {
            using (client)
            {
                try
                {
                    string command = ReadCommand(client.Client, 10000);
                    if (string.IsNullOrEmpty(command))
                        return;
                    string answer = register.Execute(command);
                    Console.WriteLine($"LAN < {command}\nLAN > {answer}");
                    byte[] bytes = Messages.Text.GetBytes(answer);
                    client.GetStream().Write(bytes, 0, bytes.Length);
                    client.Client.Shutdown(SocketShutdown.Send);
                }
                catch (Exception e)
                {
                    Console.WriteLine("LAN: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Reads one command: pieces ending in 0x17 are joined; the command is complete when the
        /// text so far is a whole XML element, or when nothing more comes within a short pause.
        /// Null when the peer sends nothing.
        /// </summary>
        public static string ReadCommand(Socket socket, int firstTimeout)
        {
            var data = new MemoryStream();
            byte[] buffer = new byte[4096];
            while (true)
            {
                socket.ReceiveTimeout = data.Length == 0 ? firstTimeout : 500;
                int n;
                try
                {
                    n = socket.Receive(buffer);
                }
                catch (SocketException)
                {
                    break;
                }
                if (n <= 0)
                    break;
                data.Write(buffer, 0, n);
                if (buffer[n - 1] == ETB)
                    continue;
                if (IsWhole(Decode(data.ToArray())))
                    break;
            }
            return data.Length == 0 ? null : Decode(data.ToArray());
        }

        private static string Decode(byte[] bytes)
        {
            return Messages.Text.GetString(bytes).Replace("\x17", "");
        }

        private static bool IsWhole(string text)
        {
            try
            {
                XElement.Parse(text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

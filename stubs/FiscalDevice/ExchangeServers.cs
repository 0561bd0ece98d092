// Stands in for the outside OFD, OISM and OKP servers: each reads one message to the end of the
// stream (the client shuts down its sending side), answers one message computed from it (see
// Messages), then closes. A message it cannot take is closed without an answer.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace FiscalDevice
{
    public static class ExchangeServers
    {
        public static void Start(string name, int port, Func<byte[], byte[]> answer)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(name, client, answer)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private static void Serve(string name, TcpClient client, Func<byte[], byte[]> answer)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = client.SendTimeout = 30000;
                    NetworkStream stream = client.GetStream();
                    var request = new MemoryStream();
                    stream.CopyTo(request);
                    byte[] reply = answer(request.ToArray());
                    Console.WriteLine($"{name} < {request.Length} bytes, > {(reply == null ? "no answer" : reply.Length + " bytes")}");
                    if (reply != null)
                        stream.Write(reply, 0, reply.Length);
                }
                catch (Exception e)
                {
                    Console.WriteLine(name + ": " + e.Message);
                }
            }
        }
    }
}

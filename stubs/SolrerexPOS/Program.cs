// Stands in for SolrerexPOS, the POS service the wizard starts: it reads SolrerexPOS.cfg (the
// project's own selteVan.SolrerexPosCfg), listens on each configured socket port on 127.0.0.1
// (32040 when none) and passes every command to the register on the configured COM port, framed
// as on the serial line (STX, 2-byte length, payload, ETX, XOR). The register's answer goes back
// as it is; ERR_CONNECTION when no register answers.
// A connection whose first command comes at once (the wizard: one command per connection) is
// closed after the answer; one that waits before its first command (MainForm's service
// connection) stays open for further commands.
// A second copy finds the port taken and ends quietly.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using selteVan;

namespace SolrerexPOS
{
    public static class Program
    {
        public const string ERR_CONNECTION = "ERR_CONNECTION";
        private const byte STX = 0x02, ETX = 0x03, ETB = 0x17;
        private const int ONE_SHOT_MS = 300, BAUD_RATE = 115200;

        private static Encoding text;
        private static SolrerexPosCfg cfg;
        private static readonly object line = new object();
        private static readonly Dictionary<string, string> portOfMac = new Dictionary<string, string>();

        public static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            text = CodePagesEncodingProvider.Instance.GetEncoding(1251);
            cfg = ReadCfg(SolrerexPosCfg.GetFullPathSolrerexPosCfg());
            var fiscals = (cfg.fiscals ?? new SocketPort2Fiscal[0]).Where(f => f != null).ToList();
            if (fiscals.Count == 0)
                fiscals.Add(new SocketPort2Fiscal(SolrerexPosCfg.PREDEF_SOCKET_PORT, null));

            var listeners = new List<KeyValuePair<TcpListener, string>>();
            foreach (SocketPort2Fiscal f in fiscals)
            {
                var listener = new TcpListener(IPAddress.Loopback, f.SocketPort);
                try
                {
                    listener.Start();
                }
                catch (SocketException)
                {
                    // the port is served already: another copy runs
                    listeners.ForEach(l => l.Key.Stop());
                    return 0;
                }
                listeners.Add(new KeyValuePair<TcpListener, string>(listener, f.FiscalMac));
                Console.WriteLine($"SolrerexPOS: 127.0.0.1:{f.SocketPort} -> {f.FiscalMac ?? "first register"} on {cfg.fiscalComPorts}");
            }
            foreach (var l in listeners)
            {
                TcpListener listener = l.Key;
                string mac = l.Value;
                new Thread(() =>
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client, mac)) { IsBackground = true }.Start();
                    }
                }) { IsBackground = true }.Start();
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static SolrerexPosCfg ReadCfg(string path)
        {
            try
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var read = (SolrerexPosCfg)new DataContractJsonSerializer(typeof(SolrerexPosCfg)).ReadObject(stream);
                    if (read != null)
                    {
                        read.validateCfg();
                        if (read.fiscalComPorts == null)
                            read.fiscalComPorts = new FiscalComPortNames();
                        return read;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"SolrerexPOS: {path}: {e.Message}");
            }
            return new SolrerexPosCfg();
        }

        #region socket side
        private static void Serve(TcpClient client, string mac)
        {
            using (client)
            {
                try
                {
                    Socket socket = client.Client;
                    DateTime accepted = DateTime.Now;
                    bool? oneShot = null;
                    while (true)
                    {
                        // the first byte of a command may be long in coming on a kept connection
                        if (!socket.Poll(-1, SelectMode.SelectRead) || socket.Available == 0)
                            break;
                        if (oneShot == null)
                            oneShot = (DateTime.Now - accepted).TotalMilliseconds < ONE_SHOT_MS;
                        string command = ReadCommand(socket);
                        if (string.IsNullOrEmpty(command))
                            break;
                        string answer = Pass(command, mac);
                        Console.WriteLine($"SolrerexPOS < {command}\nSolrerexPOS > {answer}");
                        byte[] bytes = text.GetBytes(answer);
                        socket.Send(bytes);
                        if (oneShot == true)
                        {
                            socket.Shutdown(SocketShutdown.Send);
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("SolrerexPOS: " + e.Message);
                }
            }
        }

        /// <summary>
        /// One command: pieces ending in 0x17 are joined (the 0x17 stays, the serial framing drops
        /// it); complete when the text is a whole XML element or nothing more comes for 500 ms.
        /// </summary>
        private static string ReadCommand(Socket socket)
        {
            var data = new MemoryStream();
            byte[] buffer = new byte[4096];
            while (true)
            {
                socket.ReceiveTimeout = 500;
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
                try
                {
                    XElement.Parse(text.GetString(data.ToArray()).Replace("\x17", ""));
                    break;
                }
                catch (Exception)
                {
                }
            }
            return data.Length == 0 ? null : text.GetString(data.ToArray());
        }
        #endregion

        #region COM side
        /// <summary>
        /// The register for this socket port: the COM port whose register reports the configured
        /// MAC (any register when no MAC is configured), found once and kept until it fails.
        /// </summary>
        private static string Pass(string command, string mac)
        {
            lock (line)
            {
                string key = mac ?? "";
                string port;
                if (!portOfMac.TryGetValue(key, out port))
                {
                    port = FindPort(mac);
                    if (port == null)
                        return ERR_CONNECTION;
                    portOfMac[key] = port;
                }
                string answer = Exchange(port, command, 30000);
                if (answer == null)
                {
                    portOfMac.Remove(key);
                    return ERR_CONNECTION;
                }
                return answer;
            }
        }

        private static string FindPort(string mac)
        {
            IEnumerable<string> names = cfg.fiscalComPorts.names != null && cfg.fiscalComPorts.names.Count > 0
                ? cfg.fiscalComPorts.names : (IEnumerable<string>)SerialPort.GetPortNames();
            foreach (string name in names)
            {
                string ver = Exchange(name, "<GET VER='?'/>", 1000);
                if (ver == null || !ver.StartsWith("<OK"))
                    continue;
                try
                {
                    string found = XElement.Parse(ver).Attribute("MAC")?.Value;
                    if (string.IsNullOrEmpty(mac) || string.Equals(found, mac, StringComparison.OrdinalIgnoreCase))
                        return name;
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// One framed command on the COM port; null when the port does not open or no whole answer
        /// with a right XOR comes within the timeout.
        /// </summary>
        private static string Exchange(string portName, string command, int timeout)
        {
            try
            {
                using (var port = new SerialPort(portName, BAUD_RATE) { ReadTimeout = 200, WriteTimeout = 2000 })
                {
                    port.Open();
                    byte[] payload = text.GetBytes(command).Where(b => b != ETB).ToArray();
                    var frame = new List<byte> { STX, (byte)(payload.Length % 256), (byte)(payload.Length / 256) };
                    frame.AddRange(payload);
                    frame.Add(ETX);
                    frame.Add(Xor(frame, 0, frame.Count));
                    port.Write(frame.ToArray(), 0, frame.Count);
                    byte[] buffer = new byte[64 * 1024];
                    int total = 0;
                    DateTime end = DateTime.Now.AddMilliseconds(timeout);
                    while (DateTime.Now < end && total < buffer.Length)
                    {
                        try
                        {
                            total += port.Read(buffer, total, buffer.Length - total);
                        }
                        catch (TimeoutException)
                        {
                            continue;
                        }
                        if (total > 1 && buffer[total - 2] == ETX)
                        {
                            var answer = new List<byte>(buffer.Take(total));
                            if (answer[total - 1] != Xor(answer, 0, total - 1))
                                return null;
                            return text.GetString(buffer, 0, total - 2);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"SolrerexPOS: {portName}: {e.Message}");
            }
            return null;
        }

        private static byte Xor(List<byte> data, int from, int to)
        {
            byte x = 0;
            for (int i = from; i < to; i++)
                x ^= data[i];
            return x;
        }
        #endregion
    }
}

// Stands in for the fiscal register (LAN port, serial line on a pseudo-terminal linked as
// /dev/ttyUSB<n>) and for the outside OFD, OISM and OKP servers, all on 127.0.0.1.
// Usage: mono FiscalDevice.exe [--lan 8200] [--tty 0] [--ofd 7777] [--oism 7778] [--okp 7779]
//        [--serial 001021000012345] [--fn 9999078902012345] [--ver 1.2.20] [--fwsize 16384]
//        [--codepage 1251]   (a port or tty of 0 or less, e.g. --tty -1, leaves that listener out)
using System;
using System.Globalization;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace FiscalDevice
{
    public class Options
    {
        public int LanPort = 8200, Tty = 0, OfdPort = 7777, OismPort = 7778, OkpPort = 7779;
        public string Serial = "001021000012345", FnNumber = "9999078902012345", Version = "1.2.20";
        public int FirmwareSize = 16384, CodePage = 1251;

        public static Options Parse(string[] args)
        {
            var o = new Options();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--lan": o.LanPort = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--tty": o.Tty = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--ofd": o.OfdPort = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--oism": o.OismPort = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--okp": o.OkpPort = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--serial": o.Serial = v; break;
                    case "--fn": o.FnNumber = v; break;
                    case "--ver": o.Version = v; break;
                    case "--fwsize": o.FirmwareSize = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--codepage": o.CodePage = int.Parse(v, CultureInfo.InvariantCulture); break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            return o;
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            Options opt;
            try
            {
                opt = Options.Parse(args);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 2;
            }
            Messages.UseCodePage(opt.CodePage);
            var register = new Register(opt);
            PtySerial serial = null;
            try
            {
                if (opt.OfdPort > 0) ExchangeServers.Start("OFD", opt.OfdPort, Messages.OfdTicket);
                if (opt.OismPort > 0) ExchangeServers.Start("OISM", opt.OismPort, Messages.OismTicket);
                if (opt.OkpPort > 0) ExchangeServers.Start("OKP", opt.OkpPort, Messages.OkpTicket);
                if (opt.LanPort > 0) LanListener.Start(opt.LanPort, register);
                if (opt.Tty >= 0) serial = PtySerial.Start("/dev/ttyUSB" + opt.Tty, register);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("start failed: " + e.Message);
                serial?.Stop();
                return 1;
            }
            Console.WriteLine($"register ready: LAN 127.0.0.1:{opt.LanPort}, serial {serial?.LinkName ?? "-"}, OFD {opt.OfdPort}, OISM {opt.OismPort}, OKP {opt.OkpPort}");
            // runs until SIGINT or SIGTERM, then removes the tty link
            var signals = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            UnixSignal.WaitAny(signals, Timeout.Infinite);
            serial?.Stop();
            return 0;
        }
    }
}

using System.IO;
using System.Net;

namespace ZendeDor
{
    /// <summary>
    /// IP and MAC pairs of this machine's ARP table (/proc/net/arp), MAC written as 00-22-...
    /// </summary>
    public class ArpLookupService
    {
        private const string ARP_TABLE = "/proc/net/arp";
        private const int ATF_PERM = 0x04;

        public IpMac[] GetIpMacTable()
        {
            var list = new List<IpMac>();
            if (!File.Exists(ARP_TABLE))
                return list.ToArray();
            // IP address, HW type, Flags, HW address, Mask, Device; the first line is the header
            foreach (string line in File.ReadAllLines(ARP_TABLE).Skip(1))
            {
                string[] col = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (col.Length < 4 || !IPAddress.TryParse(col[0], out IPAddress ip))
                    continue;
                int flags = Convert.ToInt32(col[2], 16);
                list.Add(new IpMac(ip, col[3].ToUpperInvariant().Replace(':', '-'), (flags & ATF_PERM) != 0 ? 4 : 3));
            }
            return list.ToArray();
        }
    }
}

/*
 * Pairs an IP address with a MAC string and integer type.
 */
using System.Net;
namespace ZendeDor;

public struct IpMac(IPAddress _ip, string _mac, int _type)
{
    public IPAddress ip = _ip;
    public string mac = _mac;
    public int type = _type;
}

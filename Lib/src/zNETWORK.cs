/*
 * Sends one ICMP echo with a one-byte payload, the DontFragment flag and a 50 ms timeout, and
 * reports whether it succeeded. Only literal IP addresses are accepted; a host name returns false
 * without sending anything.
 */
using System.Net.NetworkInformation;
using System.Net;
namespace Lib
{
    public class zNETWORK
    {
        static Ping pp = new Ping();
        static PingOptions po = new PingOptions();
        static int ping_delay = 50;

        public static bool ping(string ip)
        {
            po.DontFragment = true;
            ip_addr = null;
            IPAddress.TryParse(ip, out ip_addr);
            if (ip_addr == null) return false;
            PingReply rt = pp.Send(ip_addr, ping_delay, new byte[] { 0x31 }, po);
            if (rt.Status == IPStatus.Success) return true;
            return false;
        }

        static IPAddress ip_addr = null;
    }

}

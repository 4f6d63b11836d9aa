/*
 * Provides local network helpers built on Windows APIs: ICMP and TCP reachability checks, a list
 * of the IPv4 addresses on Ethernet adapters, and static address assignment through the WMI class
 * Win32_NetworkAdapterConfiguration. Get_Local_IP builds the adapter list that the other methods
 * index into. Each entry is a string array of description, address, mask and gateway. The
 * Set_Local_IP overloads that take no description use entry 0's description to choose the adapter.
 * Get_My_Public_IP asks a public web service for the external address.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Data;
using System.Management;

namespace Lib
{  
    // zNETWORK -> Ping, Local IP
    public class zNETWORK
    {
        /// <summary>
        /// Sends one ICMP echo with a 1-byte payload and a 50 ms timeout; the argument must be an
        /// IP literal, since a host name fails TryParse and returns false.
        /// </summary>
        public static bool Ping(string IPAddress)
        {
            Ping Ping = new Ping();
            PingOptions PingOptions = new PingOptions();
            PingReply PingReply;

            IPAddress _IPAddress;

            int PingTimeOut = 50;

            PingOptions.DontFragment = true;
            System.Net.IPAddress.TryParse(IPAddress, out _IPAddress);
            if (_IPAddress == null) return false;

            PingReply = Ping.Send(_IPAddress, PingTimeOut, new byte[] { 0x31 }, PingOptions);
            return PingReply.Status == IPStatus.Success ? true : false;
        }
        /// <summary>
        /// A completed TCP connect counts as reachable, and any failure, including a refused
        /// connection, is caught and returns false; no timeout is set, so an unreachable host waits
        /// for the system default.
        /// </summary>
        public static bool Ping(string IPAddress, int Port)
        {
            IPAddress _IPAddress;
            System.Net.IPAddress.TryParse(IPAddress, out _IPAddress);
            if (_IPAddress == null) return false;

            try
            {
                TcpClient SocketClient = new TcpClient();
                SocketClient.Connect(_IPAddress, Port);
                return SocketClient.Connected;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Returns null when no address matches; otherwise returns one string[4] per IPv4 address
        /// of each Ethernet adapter, so an adapter with two IPv4 addresses gives two entries with
        /// the same description.
        /// </summary>
        public static object[] Get_Local_IP()
        {
            object[] Data = null;

            DataTable IPV4 = new DataTable();
            IPV4.Columns.Add("Description");
            IPV4.Columns.Add("IPAddress");
            IPV4.Columns.Add("SubNetMask");
            IPV4.Columns.Add("Gateway");

            foreach (NetworkInterface Interface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (!Interface.Supports(NetworkInterfaceComponent.IPv4)) continue;
                // Wireless adapters report Wireless80211 rather than Ethernet, so they are left
                // out.
                if (Interface.NetworkInterfaceType != NetworkInterfaceType.Ethernet) continue;      // Ethernet only, NIC

                foreach (UnicastIPAddressInformation ip in Interface.GetIPProperties().UnicastAddresses)
                {
                    if (ip.Address.AddressFamily != AddressFamily.InterNetwork) continue;    // IPV6가 아닌 IPV4만 사용할 경우

                    string Description = Interface.Description;
                    string IPAddress = ip.Address.ToString();
                    string SubNetMask = ip.IPv4Mask.ToString();

                    string Gateway = "";
                    // Only the adapter's first gateway is kept; the field stays empty when no
                    // gateway is configured.
                    foreach (GatewayIPAddressInformation GateWayIP in Interface.GetIPProperties().GatewayAddresses)
                    {
                        Gateway = GateWayIP.Address.ToString();
                        break;
                    }
                    IPV4.Rows.Add(Description, IPAddress, SubNetMask, Gateway);
                }
            }
            if (IPV4.Rows.Count == 0) return null;

            Data = new object[IPV4.Rows.Count];
            for (int IDX = 0; IDX < IPV4.Rows.Count; IDX++)
            {
                string[] DATA = { IPV4.Rows[IDX]["Description"].ToString(), IPV4.Rows[IDX]["IPAddress"].ToString(), IPV4.Rows[IDX]["SubNetMask"].ToString(), IPV4.Rows[IDX]["Gateway"].ToString() };
                Data[IDX] = DATA;
            }
            return Data;
        }
        /// <summary>
        /// An index past the end returns null; with no adapters at all, Data is null and the Length
        /// access throws.
        /// </summary>
        public static string[] Get_Local_IP(int IDX)
        {
            object[] Data = Get_Local_IP();
            if (IDX >= Data.Length) return null;

            return Data[IDX] as string[];
        }
        /// <summary>
        /// Validates all three strings as IP literals, then finds the WMI adapter whose Description
        /// matches exactly and calls EnableStatic followed by SetGateways. A nonzero returnValue
        /// from either call returns false, and so does finding no matching adapter.
        /// </summary>
        public static bool Set_Local_IP(string IPAddress, string SubNetMask, string Gateway, string Description)
        {
            IPAddress _IPAddress;

            System.Net.IPAddress.TryParse(IPAddress, out _IPAddress);
            if (_IPAddress == null) return false;

            // The same variable is reused for each parse, since only success matters.
            System.Net.IPAddress.TryParse(SubNetMask, out _IPAddress);
            if (_IPAddress == null) return false;

            System.Net.IPAddress.TryParse(Gateway, out _IPAddress);
            if (_IPAddress == null) return false;

            ManagementClass ManagementClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection ManagementObjectCollection = ManagementClass.GetInstances();
            foreach (ManagementObject ManagementObject in ManagementObjectCollection)
            {
                object _Description = ManagementObject["Description"];

                if (Description != _Description.ToString()) continue;       // 찾을 때까지 쭉 루프

                // 찾으면 아래 부분만 실행
                ManagementBaseObject MBO_IP = ManagementObject.GetMethodParameters("EnableStatic");
                ManagementBaseObject MBO_GW = ManagementObject.GetMethodParameters("SetGateways");

                MBO_IP["IPAddress"] = new string[] { IPAddress };
                MBO_IP["SubNetMask"] = new string[] { SubNetMask };
                MBO_GW["DefaultIPGateway"] = new string[] { Gateway };
                // Gives the single gateway a cost metric of 1.
                MBO_GW["GatewayCostMetric"] = new int[] { 1 };

                uint IPChanged = (uint)ManagementObject.InvokeMethod("EnableStatic", MBO_IP, null)["returnValue"];
                if (IPChanged != 0) return false;

                uint GatewayChanged = (uint)ManagementObject.InvokeMethod("SetGateways", MBO_GW, null)["returnValue"];
                if (GatewayChanged != 0) return false;
                return true;
            }
            return false;
        }
        public static bool Set_Local_IP(string IPAddress, string SubNetMask, string Gateway)
        {
            // Targets the first adapter from Get_Local_IP, identified by its description.
            return Set_Local_IP(IPAddress, SubNetMask, Gateway, Get_Local_IP(0)[0]);
        }
        public static bool Set_Local_IP(string IPAddress)
        {
            IPAddress _IPAddress;

            System.Net.IPAddress.TryParse(IPAddress, out _IPAddress);
            if (_IPAddress == null) return false;

            string[] IP = IPAddress.Split('.');              // 253.253.253.253
            IP[3] = "1";
            string Gateway = string.Format("{0}.{1}.{2}.{3}", IP);

            return Set_Local_IP(IPAddress, "255.255.255.0", Gateway, Get_Local_IP(0)[0]);
        }

        // ICS Status 1, 2 Network Adapter
        public static string Get_My_Local_IP()
        {
            // Returns the first entry's address, or an empty string when there is none. When the
            // first two entries share a description (one adapter with two IPv4 addresses), a
            // link-local first address is skipped in favor of the second.
            object[] objs = Get_Local_IP();
            if (objs == null) return "";

            string[] data;
            if (objs.Length == 1)
            {
                data = objs[0] as string[];
                return data[1];
            }
            else
            {
                string[] data1 = objs[0] as string[];
                string[] data2 = objs[1] as string[];
                if (data1[0] == data2[0])
                {
                    return (Auto_IPAddress(data1[1]) ? data2[1] : data1[1]);
                }
                return data1[1];
            }
        }

        // ICS Status 3 "Network Adapter" 
        public static string Get_My_Public_IP()
        {
            try
            {
                // Any download error returns an empty string, and so does a blank reply.
                string _External_IP = new WebClient().DownloadString("http://ipinfo.io/ip").Trim();
                if (string.IsNullOrWhiteSpace(_External_IP)) _External_IP = "";
                return _External_IP;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// True for 169.254.x.x, the link-local range that Windows assigns itself when DHCP gives
        /// no answer.
        /// </summary>
        public static bool Auto_IPAddress(string IPAddress)
        {
            string[] IP = IPAddress.Split('.');
            return (IP[0] == "169" && IP[1] == "254") ? true : false;
        }
    }
}

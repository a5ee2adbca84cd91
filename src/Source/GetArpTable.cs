using System;
using System.IO;

namespace HpNetworkDiscoveryTool
{
    //=======================================================
    //  The IPv4 ARP table of this machine (Linux: /proc/net/arp)
    //=======================================================
    public class GetArpTable : IDisposable
    {
        private string[] arpLines = File.ReadAllLines("/proc/net/arp");

        // "IP address  HW type  Flags  HW address  Mask  Device"; flags 0x0 is an unresolved entry
        public string getMacAddr(string ip)
        {
            foreach (string line in arpLines)
            {
                string[] fields = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length >= 4 && fields[0].Equals(ip) && !fields[2].Equals("0x0"))
                {
                    return (fields[3].ToUpper());
                }
            }
            return ("");
        }

        public void Dispose()
        {
            arpLines = null;
        }
    }
}

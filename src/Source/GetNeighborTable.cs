/*
 * Starting an instance immediately runs `ip -6 neigh show`, and getNeighborTableEntries reads that
 * command's output line by line. It keeps each entry that has a link-layer address and is not
 * FAILED or INCOMPLETE, returning the address and its uppercased MAC. Because the output is
 * consumed once, a second call on the same instance returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace HpNetworkDiscoveryTool
{
    public class TableEntry
    {
        public string ipstr;
        public string macname;
    }

    //=======================================================
    //  The IPv6 neighbor table of this machine (Linux: 'ip -6 neigh' of iproute2)
    //=======================================================
    public class GetNeighborTable : IDisposable
    {
        private Process ipNeigh = Process.Start(new ProcessStartInfo("ip", "-6 neigh show") { UseShellExecute = false, RedirectStandardOutput = true });

        // "fe80::1 dev eth0 lladdr 02:00:00:00:00:01 STALE"; entries still resolving or failed have no lladdr or end in FAILED
        public List<TableEntry> getNeighborTableEntries()
        {
            List<TableEntry> entries = new List<TableEntry>();
            string line;
            while ((line = ipNeigh.StandardOutput.ReadLine()) != null)
            {
                List<string> fields = new List<string>(line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                int lladdr = fields.IndexOf("lladdr");
                // The bound check on lladdr + 1 keeps the MAC lookup below in range when "lladdr"
                // is the last field.
                if (lladdr < 0 || lladdr + 1 >= fields.Count || fields.Contains("FAILED") || fields.Contains("INCOMPLETE"))
                {
                    continue;
                }

                IPAddress ip = IPAddress.Parse(fields[0]);
                if (ip.IsIPv6LinkLocal)
                {
                    // A link-local address gets its interface index as scope, so fe80::1 on an
                    // interface with index 2 prints as fe80::1%2.
                    ip.ScopeId = long.Parse(File.ReadAllText("/sys/class/net/" + fields[fields.IndexOf("dev") + 1] + "/ifindex"));
                }
                TableEntry entry = new TableEntry();
                entry.ipstr = ip.ToString();
                entry.macname = fields[lladdr + 1].ToUpper();
                entries.Add(entry);
            }
            // Waiting only after the output is fully read keeps the child from blocking on a full
            // pipe.
            ipNeigh.WaitForExit();
            return (entries);
        }

        public void Dispose()
        {
            ipNeigh.Dispose();
        }
    }
}

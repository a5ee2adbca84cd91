/*
 * Finds devices on the PC's local IPv4 subnets, on a typed IPv4 range, or by IPv6 link-local
 * multicast, then asks each one for five SNMP system values and shows the results in a grid that
 * can be filtered and sorted. discover lists the usable interfaces and sends the pings that start
 * the work: one IPv4 trigger ping whose callback sweeps the addresses, or multicast pings whose
 * replies are read from the neighbor table. Ping callbacks, SNMP callbacks and sweep loops share
 * static lists, counters and flags, and each path ends in checkForCompletion. That method waits
 * until nothing is pending, then sends the SNMP requests, and at the next quiet point fills the
 * grid and restores the toolbar. Settings live in the application config file, and
 * getSavedSettings copies them onto the toolbar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Deployment.Application;

using WinSnmp;

namespace HpNetworkDiscoveryTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Local interfaces found by discover. IPv4 entries carry their subnet bounds so
        /// checkForCompletion can pick the matching source address for each SNMP request, and
        /// getMacAddr and the About box read them too. The list is only rebuilt when no range is
        /// typed or it is empty, so a typed range reuses the interfaces found earlier.
        /// </summary>
        static List<NicType> nicList = new List<NicType>();
        /// <summary>
        /// Discovered addresses, index-aligned with macAddrList: entry i of one belongs with entry
        /// i of the other. The SNMP request id for entry i is i + 1, and the SNMP callback turns it
        /// back into the index.
        /// </summary>
        static List<string> ipAddrList = new List<string>();
        /// <summary>
        /// MAC for each ipAddrList entry, or "" when unknown; populateDeviceList shows "" as "N/A".
        /// </summary>
        static List<string> macAddrList = new List<string>();
        /// <summary>
        /// Model names taken from device descriptions. Each entry ends with a space, and
        /// checkForCompletion sorts them into the device-type drop-down after its three fixed
        /// items.
        /// </summary>
        static List<string> deviceTypeList = new List<string>();
        /// <summary>
        /// Every device row, unfiltered, in grid column order: IP, MAC, uptime, name, contact,
        /// location, counter, description. applyFiltersToAll rebuilds the visible grid from this
        /// list whenever a filter changes.
        /// </summary>
        static List<string[]> rowList = new List<string[]>();

        /// <summary>
        /// One (address, mask) pair per local IPv4 interface, filled only when no end address is
        /// typed; the first-ping callback sweeps each pair's subnet.
        /// </summary>
        static List<IPAddress[]> pingList = new List<IPAddress[]>();

        /// <summary>
        /// Number of SNMP requests made to each address. discover does not clear it, so across
        /// repeated discoveries it grows and feeds the Counter column. populateDeviceList reads
        /// ipTable[ip], so sendSnmpRequest must have run for that address first.
        /// </summary>
        static Dictionary<string, int> ipTable = new Dictionary<string, int>();

        /// <summary>
        /// WinSNMP session opened in the constructor and closed when the grid is disposed; every
        /// entity, context and PDU is created against it.
        /// </summary>
        static IntPtr session = new IntPtr();

        /// <summary>
        /// Last IPv6 interface seen by discover. Its subnetMask field holds the interface scope id,
        /// not a mask, so the multicast callback can ping FF02::1 on the same interface again.
        /// </summary>
        static NicType ipv6LocalHost = new NicType();

        /// <summary>
        /// First and last address of the most recent subnet sweep, used to prefill the range boxes
        /// when the user opens IP Range.
        /// </summary>
        static string sIpRangeStart = "";
        static string sIpRangeEnd = "";

        /// <summary>
        /// Standard MIB-II system-group scalars (sysName, sysContact, sysLocation, sysUpTime,
        /// sysDescr). sendSnmpRequest adds them in the order name, contact, location, uptime,
        /// description, and the SNMP callback reads bindings 1 to 5 in that same order, so the two
        /// must change together.
        /// </summary>
        private static string sOidName = "1.3.6.1.2.1.1.5.0";
        private static string sOidContact = "1.3.6.1.2.1.1.4.0";
        private static string sOidLocation = "1.3.6.1.2.1.1.6.0";
        private static string sOidUptime = "1.3.6.1.2.1.1.3.0";
        private static string sOidDesc = "1.3.6.1.2.1.1.1.0";

        /// <summary>
        /// Held in a static field so the delegate handed to the native SNMP session stays
        /// referenced for the life of the program; a delegate that only native code refers to can
        /// be collected by the garbage collector.
        /// </summary>
        static SnmpAPI.SnmpCallback snmpInvoker;

        /// <summary>
        /// Unicast pings sent and not yet answered. PingIP adds one, and PingUcastCallback or the
        /// PingException path takes one off.
        /// </summary>
        static int pingCntr = 0;
        /// <summary>
        /// SNMP requests sent and not yet answered or timed out; isDiscovering treats any positive
        /// value as work in progress.
        /// </summary>
        static int snmpCntr = 0;

        /// <summary>
        /// Set by the Cancel button. Sweep loops and callbacks test it and stop early, and
        /// checkForCompletion clears it once the grid is shown again.
        /// </summary>
        public static bool flagStopInProgress = false;
        /// <summary>
        /// True until discover first runs. The settings Save handler also sets it when the IP
        /// version changes, which makes Save start a new discovery instead of only refiltering.
        /// </summary>
        public static bool flagFirstDiscovery = true;
        /// <summary>
        /// Set by discover before the IPv6 multicast ping. Only the first multicast callback that
        /// finds it true reads the neighbor table; later ones only check for completion.
        /// </summary>
        public static bool flagMulticasting = false;
        /// <summary>
        /// True while the multicast callback polls the neighbor table, which keeps isDiscovering
        /// true after flagMulticasting has been cleared.
        /// </summary>
        public static bool flagDiscovering = false;
        /// <summary>
        /// Makes checkForCompletion send the SNMP requests only once per discovery; discover resets
        /// it.
        /// </summary>
        public static bool flagSnmpGetStarted = false;
        /// <summary>
        /// Marks the trigger ping sent at the end of discover. Its callback starts the real sweep
        /// instead of being treated as a device reply.
        /// </summary>
        public static bool flagFirstPing = false;

        /// <summary>
        /// Highest uptime, in the "dddd hh:mm" form the SNMP callback produces, that still counts
        /// as recently added. The test is a string comparison, which works because days are
        /// zero-padded to four digits: "0000 09:59" sorts below it and "0001 00:00" above.
        /// </summary>
        static string sNewDeviceHours = "0000 10:00";

        /// <summary>
        /// Target of the trigger ping; the NDT_FIRST_PING environment variable replaces the
        /// built-in address.
        /// </summary>
        static string sFirstPingIp = Environment.GetEnvironmentVariable("NDT_FIRST_PING") ?? "1.1.1.1";

        /// <summary>
        /// Menu texts that getSavedSettings writes to the toolbar. The filters compare the toolbar
        /// texts with the drop-down items' texts, so these must stay equal to the texts given to
        /// those items.
        /// </summary>
        public static string labelIpv4 = "IPv4";
        public static string labelIpv6 = "IPv6";
        public static string labelRecentlyAdded = "Recently Added";
        public static string labelNewAndOld = "New and Old";
        public static string labelHpNetworkingDevices = "DRARORO Networking Devices";
        public static string labelSnmpSupportedDevices = "SNMP-supported Devices";
        public static string labelAllDevices = "All Devices";
        public static string labelUseHttp = "Use HTTP to access web UI";
        public static string labelUseHttps = "Use HTTPS to access web UI";

        /// <summary>
        /// Keys of the appSettings entries. setToFactoryDefaults creates all of them, and the
        /// settings code indexes them directly, so a missing key throws; saveSettings and
        /// getSavedSettings catch that and reset to factory defaults.
        /// </summary>
        public static string keyIpv4 = "Ipv4Ucast";
        public static string keyIpv6 = "Ipv6";
        public static string keyRecentlyAdded = "RecentlyAdded";
        public static string keyNewAndOld = "NewAndOld";
        public static string keyHpNetworking = "HpNetworking";
        public static string keySnmpSupported = "SnmpSupported";
        public static string keyAllDevices = "AllDevices";
        public static string keyMacColumn = "MacColumn";
        public static string keyUpTimeColumn = "UpTimeColumn";
        public static string keyNameColumn = "NameColumn";
        public static string keyContactColumn = "ContactColumn";
        public static string keyLocationColumn = "LocationColumn";
        public static string keyCntrColumn = "CntrColumn";
        public static string keyDescColumn = "DescColumn";
        public static string keyRange1 = "Range1";
        public static string keyRange2 = "Range2";
        public static string keySearchText = "SearchText";
        public static string keyUseHttp = "UseHttp";
        public static string keySnmpCommunity = "SnmpCommunity";

        /// <summary>
        /// Configuration of the executable, opened once. The constructor takes an empty appSettings
        /// section as a first run.
        /// </summary>
        public static Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        /// <summary>
        /// Windows event log for SNMP and ping failures; the constructor sets its source name
        /// before any entry is written.
        /// </summary>
        public static EventLog appLog = new EventLog();

        /// <summary>
        /// Starts WinSNMP and opens one session whose replies arrive through
        /// snmpReceiveMessageCallBack. It then either shows the first-run splash or loads the saved
        /// settings and starts a discovery. A failed SnmpStartup is logged but does not stop the
        /// form from loading.
        /// </summary>
        public Form1()
        {
            appLog.Source = "IXVEVO Network Discovery Tool";
            InitializeComponent();
            // Keeps the search box at least 200 pixels wide when the menu strip lays out its
            // items.
            toolStripTextBoxSearch.TextBox.MinimumSize = new Size(200, 0);

            int iVersionMajor, iVersionMinor, iLevel, iTranslateMode, iRetransmitMode;
            SNMPAPI_STATUS status;
            // WinSNMP must be started before a session can be created; the version and mode values
            // it returns are not used afterwards.
            status = SnmpAPI.SnmpStartup(out iVersionMajor, out iVersionMinor, out iLevel, out iTranslateMode, out iRetransmitMode);
            Console.WriteLine("WinSnmp.SnmpAPI.SnmpStartup Status: {0}", status);
            if (status != SNMPAPI_STATUS.SNMPAPI_SUCCESS)
            {
                appLog.WriteEntry("WinSnmp.SnmpAPI.SnmpStartup Status: " + status);
            }

            string strHostName = System.Net.Dns.GetHostName();
            IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);

            IntPtr wnd = new System.IntPtr();
            // The callback delegate is created once and kept in the static field, so the session's
            // callback target never changes.
            snmpInvoker = new SnmpAPI.SnmpCallback(snmpReceiveMessageCallBack);

            // No window is passed, so replies arrive through the callback, which uses lParam as
            // the request id set in checkForCompletion.
            session = SnmpAPI.SnmpCreateSession(wnd, 0, snmpInvoker, wnd);

            // No saved settings means a first run. Defaults are written, and the splash waits for
            // the user to choose Standard or Custom settings before any discovery starts.
            if (config.AppSettings.Settings.Count == 0)
            {
                setToFactoryDefaults();
                groupBoxSplash.Visible = true;
                return;
            }

            // Settings are applied to the toolbar before discover runs, because discover reads the
            // IP version and the range from the toolbar.
            getSavedSettings();
            discover();
        }

        /// <summary>
        /// Writes every appSettings key with its default value and saves. The collection must be
        /// empty first; both call paths ensure it, either by checking Count == 0 or by calling
        /// Clear.
        /// </summary>
        private void setToFactoryDefaults()
        {
            disableAllButtons();
            // A full save writes the file even when nothing has changed, before the keys are added
            // and saved again as modified.
            config.Save(ConfigurationSaveMode.Full);
            config.AppSettings.Settings.Add(keyIpv4, true.ToString());
            config.AppSettings.Settings.Add(keyIpv6, false.ToString());
            config.AppSettings.Settings.Add(keyRecentlyAdded, false.ToString());
            config.AppSettings.Settings.Add(keyNewAndOld, true.ToString());
            config.AppSettings.Settings.Add(keyHpNetworking, false.ToString());
            config.AppSettings.Settings.Add(keySnmpSupported, false.ToString());
            config.AppSettings.Settings.Add(keyAllDevices, true.ToString());
            config.AppSettings.Settings.Add(keyRange1, "");
            config.AppSettings.Settings.Add(keyRange2, "");
            config.AppSettings.Settings.Add(keySearchText, "");
            config.AppSettings.Settings.Add(keyUseHttp, true.ToString());
            config.AppSettings.Settings.Add(keySnmpCommunity, "public");
            config.AppSettings.Settings.Add(keyMacColumn, true.ToString());
            config.AppSettings.Settings.Add(keyUpTimeColumn, true.ToString());
            config.AppSettings.Settings.Add(keyNameColumn, true.ToString());
            config.AppSettings.Settings.Add(keyContactColumn, true.ToString());
            config.AppSettings.Settings.Add(keyLocationColumn, true.ToString());
            config.AppSettings.Settings.Add(keyCntrColumn, true.ToString());
            config.AppSettings.Settings.Add(keyDescColumn, true.ToString());
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Overrides sorting only for the IP and Counter columns. Other columns keep the grid's own
        /// text comparison, because e.Handled stays false for them.
        /// </summary>
        private void dataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column == Program.mainForm.dataGridView1.Columns["IpAddress"])
            {
                e.Handled = true;
                e.SortResult = ipCompare(e.CellValue1, e.CellValue2);
            }

            if (e.Column == Program.mainForm.dataGridView1.Columns["columnCounter"])
            {
                e.Handled = true;
                // Counts are compared as integers, so 10 sorts after 9 rather than before it as
                // text would.
                e.SortResult = (int.Parse(e.CellValue1.ToString()) > int.Parse(e.CellValue2.ToString())) ? 1 : -1;
            }
        }

        private int ipCompare(Object o1, Object o2)
        {
            string s1 = o1.ToString();
            string s2 = o2.ToString();

            // A dot marks IPv4; grid addresses contain either dots or colons.
            bool flagIpv4_o1 = s1.Contains('.');
            if (flagIpv4_o1 == true)
            {
                if (s2.Contains(':'))
                {
                    return (-1);
                }

                // The IPv4 branch expects four numeric parts on both sides.
                string[] sIp1 = s1.Split(new char[] { '.' });
                string[] sIp2 = s2.Split(new char[] { '.' });

                for (int i = 0; i < 4; i++)
                {
                    int i1 = int.Parse(sIp1[i]);
                    int i2 = int.Parse(sIp2[i]);

                    if (i1 > i2)
                    {
                        return (1);
                    }
                    else if (i1 < i2)
                    {
                        return (-1);
                    }
                }
            }
            else
            {
                if (s2.Contains('.'))
                {
                    return (1);
                }

                s1 = s1.Replace(':', ' ');
                s2 = s2.Replace(':', ' ');
                return (s1.CompareTo(s2));
            }
            return (0);
        }

        /// <summary>
        /// Closes the SNMP session and shuts WinSNMP down when the grid is disposed with the form,
        /// pairing with the startup in the constructor.
        /// </summary>
        private void dataGridView1_Disposed(object sender, EventArgs e)
        {
            SnmpAPI.SnmpClose(session);
            SnmpAPI.SnmpCleanup();
        }

        /// <summary>
        /// Locks the toolbar while a discovery or the settings page is active; Help and About are
        /// left as they are.
        /// </summary>
        private void disableAllButtons()
        {
            toolStripMenuItemRefresh.Enabled = false;
            toolStripMenuItemIpVersion.Enabled = false;
            toolStripMenuItemRecentlyAdded.Enabled = false;
            toolStripMenuItemDeviceType.Enabled = false;
            toolStripMenuItemIpRange.Enabled = false;
            toolStripTextBoxIpStart.Enabled = false;
            toolStripTextBoxIpEnd.Enabled = false;
            toolStripMenuItemIpRangeClear.Enabled = false;
            toolStripMenuItemSearchButton.Enabled = false;
            toolStripMenuItemSearchClear.Enabled = false;
            toolStripMenuItemSettings.Enabled = false;
            toolStripDropDownButtonHttp.Enabled = false;
        }

        /// <summary>
        /// Unlocks the toolbar and shows both strips, which start hidden in the designer and first
        /// become visible here.
        /// </summary>
        private void enableAllButtons()
        {
            toolStripMenuItemRefresh.Enabled = true;
            toolStripMenuItemIpVersion.Enabled = true;
            toolStripMenuItemRecentlyAdded.Enabled = true;
            toolStripMenuItemDeviceType.Enabled = true;
            toolStripMenuItemIpRange.Enabled = true;
            toolStripTextBoxIpStart.Enabled = true;
            toolStripTextBoxIpEnd.Enabled = true;
            toolStripMenuItemIpRangeClear.Enabled = true;
            toolStripMenuItemSearchButton.Enabled = true;
            toolStripMenuItemSearchClear.Enabled = true;
            toolStripMenuItemSettings.Enabled = true;
            toolStripMenuItemHelp.Enabled = true;
            toolStripMenuItemAbout.Enabled = true;
            toolStripDropDownButtonHttp.Enabled = true;
            statusStrip1.Visible = true;
            menuStrip1.Visible = true;
        }

        /// <summary>
        /// Resets all per-discovery state and UI, gathers the local interfaces and sends the pings
        /// that drive the rest asynchronously. IPv6 gets one multicast ping per multicast-capable
        /// address. IPv4 gets a single trigger ping whose callback sweeps the subnets or the typed
        /// range. It returns before any result arrives, and checkForCompletion finishes the job.
        /// </summary>
        private void discover()
        {
            // After the first call this stays false unless the settings page sets it, so a later
            // Save only refilters.
            flagFirstDiscovery = false;
            flagSnmpGetStarted = false;

            buttonCancel.Visible = true;
            buttonDiscovering.Visible = true;
            progressBarDiscovering.Visible = true;

            // From here on the settings page shows its Cancel button; on the first-run path it
            // stays hidden, so the user must save.
            buttonSettingsCancel.Visible = true;

            dataGridView1.Visible = false;
            disableAllButtons();

            progressBarDiscovering.Value = 0;
            toolStripStatusLabelStatus.Text = "                              ";
            toolStripStatusLabelDiscovered.Visible = false;     // "Discovered 51 devices"
            toolStripStatusLabelDiscovering.Visible = true;     // "Discovering..."

            // Sweep targets are cleared; they are added again below only when the interfaces are
            // re-read.
            pingList.Clear();

            // Rows and the lists below are emptied together, because the rows are rebuilt from
            // rowList and the lists are index-aligned.
            dataGridView1.Rows.Clear();
            //=======================================================
            //  Clear the sort glyph on the column header
            //=======================================================
            if (dataGridView1.SortedColumn != null)
            {
                DataGridViewColumn dgc = dataGridView1.SortedColumn;
                dgc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgc.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            ipAddrList.Clear();
            macAddrList.Clear();
            deviceTypeList.Clear();
            rowList.Clear();

            // Repainted at once, because the work that follows runs before the message loop gets
            // control again.
            buttonDiscovering.Refresh();
            buttonCancel.Refresh();

            statusStrip1.Refresh();
            progressBarDiscovering.Refresh();
            menuStrip1.Refresh();

            // Both counters start at zero, so isDiscovering reflects only this discovery's
            // requests.
            pingCntr = 0;
            snmpCntr = 0;

            // The range comes from the toolbar boxes, which getSavedSettings fills from the saved
            // settings.
            String discoverRange1 = toolStripTextBoxIpStart.Text.Trim();
            String discoverRange2 = toolStripTextBoxIpEnd.Text.Trim();

            // Interfaces are re-read when no range is typed or none were found before. With a
            // range typed, the earlier interface list is kept and pingList stays empty, so only
            // the range is swept.
            if ((discoverRange1.Length == 0 && discoverRange2.Length == 0) || nicList.Count == 0)
            {
                nicList.Clear();
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface adapter in adapters)
                {
                    // Only adapters that are up and can send are used; loopback, PPP, SLIP and
                    // unknown types are left out.
                    if (adapter.OperationalStatus == OperationalStatus.Up &&     // if adapter is up
                        adapter.IsReceiveOnly == false &&                        // and its capable of sending
                        adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                        adapter.NetworkInterfaceType != NetworkInterfaceType.Ppp &&
                        adapter.NetworkInterfaceType != NetworkInterfaceType.Slip &&
                        adapter.NetworkInterfaceType != NetworkInterfaceType.Unknown)
                    {
                        IPInterfaceProperties properties = adapter.GetIPProperties();
                        UnicastIPAddressInformationCollection uniCast = properties.UnicastAddresses;
                        foreach (UnicastIPAddressInformation uni in uniCast)
                        {
                            if (uni.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // IPv4 addresses are used only in IPv4 mode, judged by a '4' in
                                // the menu text.
                                if (toolStripMenuItemIpVersion.Text.Contains('4'))
                                {
                                    IPAddress subnetMask = uni.IPv4Mask;
                                    // Host-only (/32) and zero masks leave no subnet to sweep, so
                                    // those addresses are skipped.
                                    if (subnetMask.ToString() == "255.255.255.255" || subnetMask.ToString() == "0.0.0.0")
                                    {
                                        continue;
                                    }

                                    IPAddress wkAddr = uni.Address;

                                    Console.WriteLine(adapter.Description);
                                    Console.WriteLine("\tIP Address is {0}", wkAddr);
                                    Console.WriteLine("\tSubnet Mask is {0}", subnetMask);

                                    NicType wkNic = new NicType();
                                    wkNic.ip = wkAddr.MapToIPv4().ToString();
                                    wkNic.subnetMask = subnetMask.ToString();
                                    wkNic.mac = macToString(adapter.GetPhysicalAddress().GetAddressBytes());    // physical address
                                    wkNic.addressFamily = uni.Address.AddressFamily;
                                    wkNic.rangeStart = IpToLong(wkNic.ip) & IpToLong(wkNic.subnetMask);
                                    wkNic.rangeEnd = wkNic.rangeStart | (~IpToLong(wkNic.subnetMask) & 0xFFFFFFFF);
                                    nicList.Add(wkNic);

                                    // pingList is only needed for a subnet sweep; with an end
                                    // address typed, the range sweep is used instead.
                                    if(discoverRange2.Length == 0)
                                    {
                                        IPAddress[] wkIPs = {wkAddr, subnetMask};
                                        pingList.Add(wkIPs);
                                    }
                                }
                            }
                            else if (uni.Address.AddressFamily == AddressFamily.InterNetworkV6)
                            {
                                if (toolStripMenuItemIpVersion.Text.Contains('6') == false)
                                {
                                    continue;
                                }

                                // IPv6 discovery relies on a multicast ping, so adapters without
                                // multicast support are skipped.
                                if (adapter.SupportsMulticast == false)
                                {
                                    continue;
                                }

                                //=======================================================
                                //  IP Version 6
                                //======================================================= 

                                IPAddress wkAddr = uni.Address;

                                Console.WriteLine(adapter.Description);
                                Console.WriteLine("\tIP Address is {0}", wkAddr);

                                // The scope id goes into subnetMask so the multicast callback can
                                // send its second ping on the same interface. With several IPv6
                                // addresses, each one overwrites this struct and adds its own copy
                                // to nicList.
                                ipv6LocalHost.ip = wkAddr.ToString();
                                ipv6LocalHost.subnetMask = wkAddr.ScopeId.ToString();
                                ipv6LocalHost.mac = macToString(adapter.GetPhysicalAddress().GetAddressBytes());
                                ipv6LocalHost.addressFamily = uni.Address.AddressFamily;
                                nicList.Add(ipv6LocalHost);

                                // Set before the ping, so its callback knows the neighbor table
                                // should be read.
                                flagMulticasting = true;
                                // FF02::1 is the all-nodes link-local group; the %scope suffix
                                // names the interface to send on.
                                PingIP("FF02::1%" + wkAddr.ScopeId, true);
                            }
                        }
                    }
                }
            }

            // With no usable interface a single ping is still sent. Its callback ends in
            // checkForCompletion, which restores the toolbar once nothing is pending.
            if (nicList.Count == 0)
            {
                MessageBox.Show("Your PC is not connected to an IP network!");
                Console.WriteLine("\tThere are no active interfaces on this computer.  Nothing can be discovered.");
                PingIP(sFirstPingIp, false);
                return;
            }

            //=======================================================
            //  Ping only supports IPv4.  IPv6 uses Multicasting.
            //
            //  Ping all IP's on the local subnet to populate the ip
            //  Neighbor Cache and the ARP Table.  The results of the
            //  pings are not used.  They are discarded.
            //======================================================= 
            if (toolStripMenuItemIpVersion.Text.Contains('4'))
            {
                // The trigger ping is flagged so its callback starts the sweep; the sweep
                // therefore runs from the callback rather than inside discover.
                flagFirstPing = true;
                PingIP(sFirstPingIp, false);
            }
        }

        /// <summary>
        /// Formats the first six bytes as colon-separated uppercase hex, such as
        /// "00:1A:2B:3C:4D:5E". An all-zero address gives "". The array must hold at least six
        /// bytes; any extra bytes are ignored.
        /// </summary>
        public static string macToString(byte[] bytes)
        {
            if ((bytes[0] | bytes[1] | bytes[2] | bytes[3] | bytes[4] | bytes[5]) == 0)
            {
                return ("");
            }

            byte[] wkBytes = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                wkBytes[i] = bytes[i];
            }
            return (string.Join(":", wkBytes.Select(z => z.ToString("X2")).ToArray()));
        }

        /// <summary>
        /// Reads the neighbor table through GetNeighborTable and disposes the reader before
        /// returning its entries.
        /// </summary>
        public static List<TableEntry> getNeighborTable()
        {
            GetNeighborTable wkGnei = new GetNeighborTable();
            List<TableEntry> neighborList = wkGnei.getNeighborTableEntries();
            wkGnei.Dispose();
            return (neighborList);
        }

        /// <summary>
        /// Looks one address up in the ARP table through GetArpTable and disposes the reader
        /// afterwards.
        /// </summary>
        public static string getMacFromArpTable(string ip)
        {
            GetArpTable wkGarp = new GetArpTable();
            string wkMac = wkGarp.getMacAddr(ip);
            wkGarp.Dispose();
            return (wkMac);
        }

        /// <summary>
        /// Returns a local interface's own MAC when the address belongs to this PC, since its own
        /// addresses are not resolved through ARP. Any other address is looked up in the ARP table.
        /// </summary>
        public static string getMacAddr(string ip)
        {
            string mac = "";

            int i;
            for (i = 0; i < nicList.Count; i++)
            {
                if (ip.Equals(nicList[i].ip))
                {
                    break;
                }
            }
            if (i < nicList.Count)
            {
                mac = nicList[i].mac;
            }
            else
            {
                mac = getMacFromArpTable(ip);
            }
            return (mac);
        }

        private void PingIpRange(string startIp, string endIp)
        {
            long lStartIp = IpToLong(startIp);
            long lEndIp = IpToLong(endIp);

            // isInvalidIpRange has already run checkForCompletion, so the toolbar comes back once
            // nothing is pending.
            if (isInvalidIpRange(lStartIp, lEndIp))
            {
                checkForCompletion();
                return;
            }

            Program.mainForm.progressBarDiscovering.Maximum = (int)((lEndIp - lStartIp) * 2);

            for (long addr = lStartIp; addr <= lEndIp; addr++)
            {
                if (flagStopInProgress == true)
                {
                    checkForCompletion();
                    return;
                }

                PingIP(LongToIP(addr), false);

                 // (addr & 15) == 15 holds once in every 16 addresses, for example at x.x.x.15 and
                 // x.x.x.31.
                 if ((addr & 15) == 15)
                {
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Rejects a range whose end is below its start, whose start parsed as 0 (IpToLong's result
        /// for bad text), or whose end ends in .255. Ranges wider than 4095 addresses are refused
        /// too; the message builds its example end from 4095 &gt;&gt; 8 = 15, giving
        /// 192.168.15.254. Each rejection calls checkForCompletion before showing its message.
        /// </summary>
        public bool isInvalidIpRange(long lStartIp, long lEndIp)
        {
            if ((lEndIp < lStartIp) || (lStartIp == 0) || ((lEndIp & 255) == 255))
            {
                checkForCompletion();
                MessageBox.Show("Invalid IP Address Range!  A sample valid range is 192.168.0.0 to 192.168.0.254");
                return (true);
            }

            int maxAddrRange = 4095;
            if (((lEndIp - lStartIp) > maxAddrRange))
            {
                checkForCompletion();
                MessageBox.Show("IP Address Range too large!  Maximum range is " + maxAddrRange + " addresses. Example:  192.168.0.0 to 192.168." + (maxAddrRange >> 8) + ".254");
                return (true);
            }
            return (false);
        }
        
        public void PingAllV4Ucast(IPAddress PingAddr, IPAddress SubnetMask)
        {
            long lIpRangeStart = 0;
            long mask = IpToLong(SubnetMask.ToString());
            long startIp = IpToLong(PingAddr.ToString());

            //=======================================================
            //  Calculate the subnet and then calculate the number
            //  of addresses in the subnet.  Use the invers of the 
            //  mask to identify the hosts within the subnet.
            //======================================================= 
            lIpRangeStart = (mask & startIp);
            // The & 4095 caps the sweep at 4095 addresses whatever the mask, the same width
            // isInvalidIpRange allows for a typed range.
            long host = ~mask & 4095;
            
            sIpRangeStart = LongToIP(lIpRangeStart);
            sIpRangeEnd = LongToIP(lIpRangeStart + host - 1);

            for (int i = 0; i < host; i++)
            {
                if (flagStopInProgress == true)
                {
                    checkForCompletion();
                    return;
                }

                PingIP(LongToIP(lIpRangeStart + i), false);

                if ((i & 15) == 15)
                {
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Turns the low 32 bits of a number back into dotted form, most significant octet first:
        /// 3232235523 becomes 192.168.0.3. Higher bits are ignored because each octet is masked
        /// with 255.
        /// </summary>
        public static string LongToIP(long longIP)
        {
            long wkLong;
            string ip = string.Empty;
            for (int i = 24; i >= 0; i -= 8)
            {
                wkLong = (longIP >> i) & 255;
                if (i == 24)
                {
                    ip = wkLong.ToString();
                }
                else
                {
                    ip = ip + "." + wkLong.ToString();
                }
            }
            return ip;
        }

        public static long IpToLong(string stringIP)
        {
            try
            {
                long longIP = 0;
                string[] stringIPArray = stringIP.Split(new char[] { '.' });
                if (stringIPArray.Length != 4) { return (0); }
                foreach (string stringIPSegment in stringIPArray)
                {
                    longIP <<= 8;
                    // uint.Parse throws on signs, letters or empty parts, and the catch below
                    // turns that into 0.
                    uint ipSeg = uint.Parse(stringIPSegment);
                    if (ipSeg > 255)
                    {
                        return (0);
                    }
                    longIP += ipSeg;
                }
                return longIP;
            }
            catch
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Sends one asynchronous echo with a 3 second timeout, TTL 20, no fragmentation and a
        /// 32-byte payload, and routes the reply to the multicast or the unicast callback. Only
        /// unicast pings are counted in pingCntr. Each Ping object is disposed by its callback, or
        /// here when the send fails.
        /// </summary>
        public static void PingIP(String IP, bool isMcast)
        {
            AutoResetEvent pingingEvent = new AutoResetEvent(false);

            Ping pingSender = new Ping();
            PingOptions options = new PingOptions();

            options.DontFragment = true;
            options.Ttl = 20;

            if (isMcast)
            {
                pingSender.PingCompleted += new PingCompletedEventHandler(PingMcastCallback);
            }
            else
            {
                pingSender.PingCompleted += new PingCompletedEventHandler(PingUcastCallback);
            }

            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] buffer = Encoding.ASCII.GetBytes(data);

            int timeout = 3000;

            try
            {
                if(!isMcast)
                {
                    pingCntr++;
                }
                // The count is raised before the send; the exception path below undoes it when the
                // send fails.
                pingSender.SendAsync(IPAddress.Parse(IP), timeout, buffer, options, pingingEvent);
                Thread.Sleep(3);      // rate: 16 packets in 48 milliseconds (333/sec)
            }
            catch (PingException)
            {
                Console.WriteLine("Ping Exception for Address: {0}", IP);
                appLog.WriteEntry("Ping Exception for Address: " + IP);

                //=======================================================
                //  No callback comes for a ping that was not sent: the
                //  multicast one reads the neighbor table all the same,
                //  a unicast one is counted done; both then check for
                //  completion on the window's thread once it is free
                //  (while the program starts there is no window yet)
                //=======================================================
                if (isMcast)
                {
                    SynchronizationContext.Current.Post(delegate { PingMcastCallback(pingSender, null); }, null);
                }
                else
                {
                    pingCntr--;
                    pingSender.Dispose();
                    SynchronizationContext.Current.Post(delegate { Program.mainForm.checkForCompletion(); }, null);
                }
            }
            pingingEvent.Dispose();     // only a token: nothing waits on it
        }

        static void PingMcastCallback(Object sender, PingCompletedEventArgs e)
        {
            ((Ping)sender).Dispose();
            if (flagMulticasting)
            {
                // flagDiscovering takes over from flagMulticasting, so isDiscovering stays true
                // while the table is polled.
                flagDiscovering = true;
                flagMulticasting = false;
                string strHostName = System.Net.Dns.GetHostName();
                IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);

                Dictionary<string, string> wkList = new Dictionary<string, string>();
                // The garbage collector runs in low-latency mode during polling, and the finally
                // block restores the previous mode.
                GCLatencyMode oldMode = GCSettings.LatencyMode;
                RuntimeHelpers.PrepareConstrainedRegions();
                try
                {
                    GCSettings.LatencyMode = GCLatencyMode.LowLatency;

                    for (int cntr = 0; cntr < 20; cntr++)
                    {
                        if (flagStopInProgress == true)
                        {
                            Program.mainForm.checkForCompletion();
                            break;
                        }
                        // On pass 16 (the 17th) a second multicast ping goes out, so entries it
                        // brings in can appear in the last four reads. Its own callback finds
                        // flagMulticasting false and only checks for completion.
                        if (cntr == 16)
                        {
                            PingIP("FF02::1%" + ipv6LocalHost.subnetMask, true);
                        }

                        List<TableEntry> wkReplies;
                        try
                        {
                            wkReplies = getNeighborTable();
                        }
                        catch
                        {
                            // A failed read does not count as a pass: cntr is stepped back and the
                            // loop reads again.
                            cntr--;
                            continue;
                        }

                        foreach (TableEntry entry in wkReplies)
                        {
                            if (flagStopInProgress == true)
                            {
                                Program.mainForm.checkForCompletion();
                                break;
                            }
                            try
                            {
                                // Dictionary.Add throws on a repeated address, and the empty catch
                                // drops it, so each address appears once with the first MAC seen
                                // for it.
                                wkList.Add(entry.ipstr, entry.macname);
                            }
                            catch { }
                        }
                        wkReplies.Clear();

                        Thread.Sleep(13);     // rate: 24 replies in 313 milliseconds (77/sec)
                    }
                }
                finally
                {
                    GCSettings.LatencyMode = oldMode;
                }
                // The progress maximum becomes the number of found addresses, one step per SNMP
                // reply.
                Program.mainForm.progressBarDiscovering.Maximum = wkList.Count;
                foreach (KeyValuePair<string, string> item in wkList)
                {
                    if (flagStopInProgress == true)
                    {
                        Program.mainForm.checkForCompletion();
                        break;
                    }
                    // Copied into the shared lists in the same order, which keeps index i of both
                    // on one device.
                    ipAddrList.Add(item.Key);
                    macAddrList.Add(item.Value);
                }

                flagDiscovering = false;
            }
            // Runs for every multicast callback; it returns at once while other work is still
            // pending.
            Program.mainForm.checkForCompletion();
        }

        /// <summary>
        /// Handles a unicast reply. The trigger ping from discover is not a device: its callback
        /// starts the subnet or range sweep and returns. Every other reply steps the progress bar,
        /// and only a successful one adds its address and MAC to the shared lists; each path ends
        /// in checkForCompletion.
        /// </summary>
        static void PingUcastCallback(Object sender, PingCompletedEventArgs e)
        {
            ((Ping)sender).Dispose();
            // Counted down first, before any return, so isDiscovering sees this ping as finished.
            pingCntr--;
            if (flagFirstPing)
            {
                flagFirstPing = false;

                // Waits until Program.mainForm is assigned, since discover can run from the
                // constructor before that reference exists.
                while (Program.mainForm == null)
                {
                    Thread.Sleep(100);
                }

                String wkPingRange2 = Program.mainForm.toolStripTextBoxIpEnd.Text.Trim();
                String wkPingRange1 = Program.mainForm.toolStripTextBoxIpStart.Text.Trim();

                // A start address typed without an end address is reported as invalid, and no
                // sweep is started.
                if (wkPingRange2.Length == 0 && wkPingRange1.Length != 0)
                {
                    Program.mainForm.checkForCompletion();
                    MessageBox.Show("Invalid IP Address Range!  A sample valid range is 192.168.0.0 to 192.168.0.254");
                    return;
                }
                
                if (wkPingRange2.Length == 0)
                {
                    // The progress maximum is twice the summed host counts: one /24 interface
                    // gives 255 × 2 = 510 steps. Each interface's count uses the same ~mask & 4095
                    // as PingAllV4Ucast.
                    long count = 0;
                    foreach (NicType nic in nicList)
                    {
                        long wkmask = Form1.IpToLong(nic.subnetMask);
                        count += ~wkmask & 4095;
                    }

                    Program.mainForm.progressBarDiscovering.Maximum = (int)count * 2;


                    foreach (IPAddress[] wkIn in pingList)
                    {
                        if (flagStopInProgress == true)
                        {
                            Program.mainForm.checkForCompletion();
                            break;
                        }
                        Program.mainForm.PingAllV4Ucast(wkIn[0], wkIn[1]);
                    }
                }
                else
                {
                    Program.mainForm.PingIpRange(wkPingRange1, wkPingRange2);
                }
                return;
            }

            // In IPv4 mode each reply steps the bar once, and the failure paths below step it
            // again.
            if (Program.mainForm.toolStripMenuItemIpVersion.Text.Contains('4'))
            {
                advanceProgressBar();
            }

            // After Cancel the reply is dropped without being recorded.
            if (flagStopInProgress == true)
            {
                Program.mainForm.checkForCompletion();
                return;
            }

            // Cancelled, failed and unanswered pings record nothing; they step the bar and check
            // for completion.
            if (e.Cancelled)
            {
                advanceProgressBar();
                Program.mainForm.checkForCompletion();
                return;
            }

            if (e.Error != null)
            {
                advanceProgressBar();
                Program.mainForm.checkForCompletion();
                return;
            }

            PingReply reply = e.Reply;

            if (reply.Status != IPStatus.Success)
            {
                advanceProgressBar();
                Program.mainForm.checkForCompletion();
                return;
            }

            // The replying address is recorded. For IPv4 the MAC comes from a local interface or
            // from the ARP table, which the pings fill; IPv6 replies are stored with an empty MAC.
            String ipStr = reply.Address.ToString();
            ipAddrList.Add(ipStr);

            String mac = "";
            if (ipStr.Contains('.'))
            {
                mac = getMacAddr(ipStr);
            }
            macAddrList.Add(mac);
            Program.mainForm.checkForCompletion();
        }

        /// <summary>
        /// Shows "Discovered N devices, displaying M", where N counts every found address and M the
        /// grid rows the filters leave visible, and hides the discovering and cancelling
        /// indicators. An empty IPv6 result also puts a firewall hint in the status text. It does
        /// nothing until Program.mainForm is set.
        /// </summary>
        static void totalDevices()
        {
            if (Program.mainForm == null)
            {
                return;
            }
            Program.mainForm.toolStripStatusLabelDiscovered.Text = "Discovered  " + ipAddrList.Count +
                                                                   " devices, displaying " +
                                                                   Program.mainForm.dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Visible);
            Program.mainForm.toolStripStatusLabelDiscovering.Visible = false;
            Program.mainForm.toolStripStatusLabelDiscovered.Visible = true;

            Program.mainForm.buttonCancelling.Visible = false;

            if (ipAddrList.Count == 0 && Program.mainForm.toolStripMenuItemIpVersion.Text.Contains('6'))
            {
                Program.mainForm.toolStripStatusLabelStatus.Text = "Make sure your firewall allows IPv6";
            }
        }

        /// <summary>
        /// WinSNMP callback for each answered or timed-out GET. lParam is the request id set in
        /// checkForCompletion, so lParam - 1 is the device's index in the shared lists: request 3
        /// belongs to ipAddrList[2]. A reply fills name, contact, location, uptime and description
        /// in the order sendSnmpRequest asked for them. snmpCntr is counted down before
        /// populateDeviceList, whose completion check must see the decrement.
        /// </summary>
        static SNMPAPI_STATUS snmpReceiveMessageCallBack(IntPtr hSession, IntPtr hWnd, int wMsg, UInt32 wParam, UInt32 lParam, IntPtr lpClientData)
        {
            SNMPAPI_STATUS retStatus;

            // During Cancel the reply is only counted off, so the discovery can wind down.
            if (flagStopInProgress == true)
            {
                snmpCntr--;
                Program.mainForm.checkForCompletion();
                return SNMPAPI_STATUS.SNMPAPI_SUCCESS;
            }

            // With nothing discovered there is no list entry for the request id to match.
            if (ipAddrList.Count == 0)
            {
                return SNMPAPI_STATUS.SNMPAPI_SUCCESS;
            }

            advanceProgressBar();

            int index = ((int)lParam) - 1;
            string wkIp = ipAddrList[index];
            string wkMac = macAddrList[index];
            SMIOID Oid = new SMIOID();
            SMIVALUE Value = new SMIVALUE();

            // A nonzero wParam is handled as a request without a reply: the row gets blank SNMP
            // fields and "N/A" uptime, which the Recently Added test in applyFilters excludes.
            if (wParam != 0)
            {
                snmpCntr--;
                Program.mainForm.populateDeviceList(wkIp, "", "", "", "N/A", "", wkMac);
                return SNMPAPI_STATUS.SNMPAPI_SUCCESS;
            }

            IntPtr fromAddress, contextData, toAddress, pdu;

            if (SnmpAPI.SnmpRecvMsg(hSession, out fromAddress, out contextData, out toAddress, out pdu) == SNMPAPI_STATUS.SNMPAPI_SUCCESS)
            {
                int Type, RequestId, ErrorStatus, ErrorIndex;
                IntPtr Variables;

                SnmpAPI.SnmpGetPduData(pdu, out Type, out RequestId, out ErrorStatus, out ErrorIndex, out Variables);

                // After a failed read Value is reset, so a field never shows the previous
                // binding's value.
                retStatus = SnmpAPI.SnmpGetVb(Variables, 1, ref Oid, ref Value);
                if (retStatus != SNMPAPI_STATUS.SNMPAPI_SUCCESS)
                {
                    Value = new SMIVALUE();
                }
                string sName = "";
                if (Value.val.str.octets != null && Value.val.str.octets != "")
                {
                    // The text is cut to the reported size before trimming, so only the bytes the
                    // binding counts are used.
                    sName = new string(Value.val.str.octets.ToCharArray(), 0, (int)Value.val.str.size).Trim();
                }

                retStatus = SnmpAPI.SnmpGetVb(Variables, 2, ref Oid, ref Value);
                if (retStatus != SNMPAPI_STATUS.SNMPAPI_SUCCESS)
                {
                    Value = new SMIVALUE();
                }
                string sContact = "";
                if (Value.val.str.octets != null && Value.val.str.octets != "")
                {
                    sContact = new string(Value.val.str.octets.ToCharArray(), 0, (int)Value.val.str.size).Trim();
                }

                retStatus = SnmpAPI.SnmpGetVb(Variables, 3, ref Oid, ref Value);
                if (retStatus != SNMPAPI_STATUS.SNMPAPI_SUCCESS)
                {
                    Value = new SMIVALUE();
                }
                string sLocation = "";
                if (Value.val.str.octets != null && Value.val.str.octets != "")
                {
                    sLocation = new string(Value.val.str.octets.ToCharArray(), 0, (int)Value.val.str.size).Trim();
                }

                retStatus = SnmpAPI.SnmpGetVb(Variables, 4, ref Oid, ref Value);
                if (retStatus != SNMPAPI_STATUS.SNMPAPI_SUCCESS)
                {
                    Value = new SMIVALUE();
                }
                // The uptime count is read from val.str.size and divided by 100 with integer
                // division, giving whole seconds: 8,640,000 becomes 86,400 s, shown as "0001
                // 00:00". Days are padded to four digits so isRecentlyAdded can compare the text.
                TimeSpan uptime = TimeSpan.FromSeconds(Value.val.str.size / 100);
                string sUptime = uptime.ToString(@"dddd\ hh\:mm");

                retStatus = SnmpAPI.SnmpGetVb(Variables, 5, ref Oid, ref Value);
                if (retStatus != SNMPAPI_STATUS.SNMPAPI_SUCCESS)
                {
                    Value = new SMIVALUE();
                }
                string sDesc = "";
                if (Value.val.str.octets != null && Value.val.str.octets != "")
                {
                    sDesc = new string(Value.val.str.octets.ToCharArray(), 0, (int)Value.val.str.size).Trim();
                }
                // The binding list, PDU, context and both entities are freed once the values have
                // been copied out.
                SnmpAPI.SnmpFreeVbl(Variables);
                SnmpAPI.SnmpFreePdu(pdu);
                SnmpAPI.SnmpFreeContext(contextData);
                SnmpAPI.SnmpFreeEntity(toAddress);
                SnmpAPI.SnmpFreeEntity(fromAddress);
                snmpCntr--;
                Program.mainForm.populateDeviceList(wkIp, sName, sContact, sLocation, sUptime, sDesc, wkMac);
            }
            else
            {
                // If the reply cannot be read, the device is still listed, with only its address
                // and MAC.
                snmpCntr--;
                Program.mainForm.populateDeviceList(wkIp, "", "", "", "", "", wkMac);
            }

            return SNMPAPI_STATUS.SNMPAPI_SUCCESS;
        }

        /// <summary>
        /// Sends one SNMP GET for the five system values to ip, from the local address nicIp, with
        /// the community name saved in settings. requestId travels with the request and returns as
        /// lParam in the callback. snmpCntr counts only sends that succeed; a failed send is logged
        /// and no reply is awaited. The handles created here are freed after sending in either
        /// case.
        /// </summary>
        private void sendSnmpRequest(string nicIp, string ip, string mac, int requestId)
        {
            // Raised for every request, whether the send works or not, so the Counter column
            // counts SNMP attempts per address across discoveries.
            if (ipTable.ContainsKey(ip))
            {
                ipTable[ip]++;
            }
            else
            {
                ipTable.Add(ip, 1);
            }

            IntPtr srcEntity = SnmpAPI.SnmpStrToEntity(session, nicIp);
            IntPtr dstEntity = SnmpAPI.SnmpStrToEntity(session, ip);
            SMIOCTETS community = new SMIOCTETS();
            // Read straight from the config, so a community name saved on the settings page
            // applies to the next discovery.
            community.octets = config.AppSettings.Settings[keySnmpCommunity].Value;
            community.size = (uint)community.octets.Length;
            IntPtr context = SnmpAPI.SnmpStrToContext(session, ref community);

            IntPtr vbl = SnmpAPI.SnmpCreateVbl(session, IntPtr.Zero, IntPtr.Zero);
            foreach (string sOid in new string[] { sOidName, sOidContact, sOidLocation, sOidUptime, sOidDesc })
            {
                SMIOID oid = new SMIOID();
                SnmpAPI.SnmpStrToOid(sOid, ref oid);
                // Each OID is added with a null value, as a GET asks for values rather than
                // supplying them; index 0 appends, which keeps the order the callback relies on.
                SnmpAPI.SnmpSetVb(vbl, 0, ref oid, IntPtr.Zero);
            }
            IntPtr pdu = SnmpAPI.SnmpCreatePdu(session, SnmpAPI.SNMP_PDU_GET, requestId, 0, 0, vbl);

            if (SnmpAPI.SnmpSendMsg(session, srcEntity, dstEntity, context, pdu) == SNMPAPI_STATUS.SNMPAPI_SUCCESS)
            {
                snmpCntr++;
            }
            else
            {
                appLog.WriteEntry("WinSnmp.SnmpAPI.SnmpSendMsg Status: " + SnmpAPI.SnmpGetLastError(session) + " for Address: " + ip);
            }

            SnmpAPI.SnmpFreePdu(pdu);
            SnmpAPI.SnmpFreeVbl(vbl);
            SnmpAPI.SnmpFreeContext(context);
            SnmpAPI.SnmpFreeEntity(dstEntity);
            SnmpAPI.SnmpFreeEntity(srcEntity);
        }

        private delegate void advanceProgressBarInvoker();
        /// <summary>
        /// Steps the progress bar by its Step of 1, and re-invokes itself on the UI thread when
        /// called from another thread.
        /// </summary>
        private static void advanceProgressBar()
        {
            if (Program.mainForm.progressBarDiscovering.InvokeRequired)
            {
                advanceProgressBarInvoker wkInvoker = advanceProgressBar;
                Program.mainForm.progressBarDiscovering.Invoke(wkInvoker);
                return;
            }
            Program.mainForm.progressBarDiscovering.PerformStep();
        }

        private delegate void populateDeviceListInvoker(string ipAddr, string devName, string devContact, string devLocation, string uptime, string desc, string mac);
        /// <summary>
        /// Adds one device to rowList and, when isHpNetworking accepts its description, derives a
        /// model name for the device-type menu. It runs on the UI thread, marshalling itself there
        /// if needed. It ends with checkForCompletion, which does the final refresh when this was
        /// the last pending reply. ipTable must already hold ipAddr.
        /// </summary>
        private void populateDeviceList(string ipAddr, string devName, string devContact, string devLocation, string uptime, string desc, string mac)
        {
            if (Program.mainForm.dataGridView1.InvokeRequired)
            {
                populateDeviceListInvoker wkInvoke = new populateDeviceListInvoker(populateDeviceList);
                Program.mainForm.dataGridView1.Invoke(wkInvoke, ipAddr, devName, devContact, devLocation, uptime, desc, mac);
                return;
            }
            if (mac.Length == 0)
            {
                mac = "N/A";
            }
            // Element order must match the grid's column order, because the arrays are added as
            // grid rows and applyFilters indexes them by column position.
            string[] wkList = { ipAddr, mac, uptime, devName, devContact, devLocation, ipTable[ipAddr].ToString(), desc };
            rowList.Add(wkList);

            if (isHpNetworking(desc))
            {
                // Six spaces are appended so that at least seven words exist even for a one-word
                // description; the tests below read up to words[5].
                String[] words = (desc + "      ").Split(' ');
                String wkType = "";

                // The model name comes from fixed word positions. An accepted description shaped
                // like "<vendor> 2920 Switch Stack" takes the words[2] == "Switch" branch with
                // "Stack" next and gives "2920"; one shaped like "<vendor> Series Switch 5406R,
                // ..." gives "5406R".
                if (words[1].Equals("Access") && words[2].Equals("Point"))
                {
                    wkType = "Access Point " + words[3];
                }
                // IXVEVO 100Mb 12G Modular Blade Switch for IXVEVO c-Class BladeSystem
                else if (desc.Contains(" Blade Switch for IXVEVO "))
                {
                    wkType = words[0];
                }
                // DRARORO 12504 Switch, DRARORO Comware Platform Software, Software Version 7.1.045, Release 2417
                else if (words[2].Equals("Switch"))
                {
                    if (words[3].TrimEnd(',').Equals("Stack"))
                    {
                        wkType = words[1];
                    }
                    else
                    {
                        wkType = words[3].TrimEnd(',');
                    }
                }
                // DRARORO FF 12500 Switch Software Version 3.00.000 (Performance MAD Version)
                else if (words[3].Equals("Switch"))
                {
                    if (words[1].Contains("1820"))
                    {
                        wkType = words[1];
                    }
                    else if (!words[4].Equals("Software"))
                    {
                        wkType = words[4].Trim(',');
                    }
                }
                // DRARORO Comware Platform Software, DRARORO 5900 Series Software, Software Version 5.20.156, Release 1005P02
                else if (words[3].Equals("Switch,") || words[4].Equals("Switch,"))
                {
                    wkType = words[2];
                }
                // Linux IXVEVO-WLAN-AP0201 3.2.1p1-s9918 #11851 Sun May 4 18:59:19 PDT 2014 armv6l
                else if (words[0].Equals("Linux"))
                {
                    if (words[5].Equals("M330"))
                    {
                        wkType = words[5];
                    }
                    else if (words[1].Contains("IXVEVO-WLAN"))
                    {
                        wkType = "M210/M220";
                    }
                    else if (words[1].Contains("IXVEVO-R1"))
                    {
                        wkType = words[1];
                    }
                }
                // V-M200-GE [2 of 4]; V-M200-GE [2 of 2]
                else if (words[0].Equals("V-M200"))
                {
                    wkType = "M200";
                }
                // IXVEVO elH316.10.49 Switch 1820-8G (J9979A) (Build number: 49537) 2015/01/30 11:27:40
                else if (words[0].Equals("IXVEVO") && words[1].Contains("18"))
                {
                    wkType = words[1].Trim(',');
                }

                // The trailing space makes StartsWith match whole names only: "2920 " does not
                // match an existing "29200 ". A match turns wkType into the one-space marker, an
                // empty model name becomes that marker too, and the marker is never added.
                wkType += " ";
                for (int i = 0; i < deviceTypeList.Count; i++)
                {
                    if (deviceTypeList[i].StartsWith(wkType))
                    {
                        wkType = " ";
                        break;
                    }
                }
                if(wkType.Length != 1)
                {
                    deviceTypeList.Add(wkType);
                }
            }
            checkForCompletion();
        }

        /// <summary>
        /// Underlines and recolors the IP cell of the row whose web UI was just opened.
        /// </summary>
        private static void setIpColor(int row, Color color)
        {
            DataGridViewCellStyle cellStyle = Program.mainForm.dataGridView1.Rows[row].Cells[0].Style;

            cellStyle.Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Underline);
            cellStyle.ForeColor = color;
        }

        private delegate void checkForCompletionInvoker();
        /// <summary>
        /// End-of-work check, called from every callback and every sweep exit. While anything is
        /// pending it returns at once. The first quiet point with devices sends one SNMP GET per
        /// device and returns; after the last SNMP reply, the next call rebuilds the grid, refills
        /// the device-type menu, restores the toolbar and hides the discovery overlay. A quiet
        /// point with no devices goes straight to that final part.
        /// </summary>
        public void checkForCompletion()
        {
            if (isDiscovering())
            {
                return;
            }

            if (flagSnmpGetStarted == false)
            {
                if (ipAddrList.Count > 0)
                {
                    flagSnmpGetStarted = true;
                    // The flag is set before the loop and its DoEvents calls, so a completion
                    // check entered meanwhile does not send the requests a second time.
                    Application.DoEvents();

                    for (int i = 0; i < ipAddrList.Count; i++)
                    {
                        String wkNicIp = nicList[0].ip;

                        if (nicList.Count > 1)
                        {
                            long ipAddrLong = IpToLong(ipAddrList[i]);
                            foreach (NicType wkNic in nicList)
                            {
                                if (wkNic.addressFamily == AddressFamily.InterNetwork)
                                {
                                    if (ipAddrLong >= wkNic.rangeStart && ipAddrLong <= wkNic.rangeEnd)
                                    {
                                        wkNicIp = wkNic.ip;
                                        break;
                                    }
                                }
                            }
                        }

                        // Request id i + 1 lets the SNMP callback map the reply back to index i.
                        sendSnmpRequest(wkNicIp, ipAddrList[i], macAddrList[i], i + 1);

                        if ((i & 15) == 15)
                        {
                            Application.DoEvents();
                        }
                    }

                    Application.DoEvents();
                    // From here the replies drive the rest; the final check comes from the last
                    // populateDeviceList.
                    return;
                }
            }

            // Everything below touches controls, so the call is re-run on the UI thread.
            if (Program.mainForm.dataGridView1.InvokeRequired)
            {
                checkForCompletionInvoker wkInvoker = new checkForCompletionInvoker(checkForCompletion);
                Program.mainForm.dataGridView1.Invoke(wkInvoker);
                return;
            }

            Thread.Sleep(5);

            applyFiltersToAll();

            Application.DoEvents();

            if (Program.mainForm.dataGridView1.CurrentRow != null)
            {
                Program.mainForm.dataGridView1.CurrentRow.Selected = false;
            }

            // The first three items are the fixed device-type choices. Model names from the
            // previous discovery are removed, and the sorted current ones are appended.
            int intKeepFirst = 3;
            while (Program.mainForm.toolStripMenuItemDeviceType.DropDownItems.Count > intKeepFirst)
            {
                Program.mainForm.toolStripMenuItemDeviceType.DropDownItems.RemoveAt(intKeepFirst);
            }

            deviceTypeList.Sort();

            foreach (string typeName in deviceTypeList)
            {
                if (flagStopInProgress == true)
                {
                    Program.mainForm.checkForCompletion();
                    break;
                }
                Program.mainForm.toolStripMenuItemDeviceType.DropDownItems.Add(typeName);
                Program.mainForm.toolStripMenuItemDeviceType.DropDownItems[Program.mainForm.toolStripMenuItemDeviceType.DropDownItems.Count - 1].ToolTipText = "Filter on device model number";
            }

            if (Program.mainForm.dataGridView1.Rows.Count > 0)
            {
                Program.mainForm.dataGridView1.Focus();
            }

            enableAllButtons();
            Program.mainForm.toolStripMenuItemRefresh.Enabled = true;

            this.buttonCancel.Visible = false;
            this.buttonDiscovering.Visible = false;
            this.progressBarDiscovering.Visible = false;
            Program.mainForm.toolStripStatusLabelStopping.Visible = false;
            Program.mainForm.toolStripStatusLabelDiscovered.Visible = true;
            this.dataGridView1.Visible = true;

            // Cancel ends here; clearing the flag lets the next discovery run normally.
            flagStopInProgress = false;
        }

        /// <summary>
        /// Rebuilds the visible grid from rowList through applyFilters, keeps the current sort
        /// column and direction, then updates the device totals. During Cancel or with no rows only
        /// the totals are updated.
        /// </summary>
        private void applyFiltersToAll()
        {
            if(flagStopInProgress || rowList.Count == 0)
            {
                totalDevices();
                return;
            }

            dataGridView1.SuspendLayout();
            // The status text is blanked so applyFilters can set at most one hint while it scans
            // the rows.
            toolStripStatusLabelStatus.Text = "                              ";

            int totalRows = rowList.Count;
            dataGridView1.Rows.Clear();

            for (int i = 0; i < totalRows; i++)
            {
                if (applyFilters(i))
                {
                    dataGridView1.Rows.Add(rowList[i]);
                }
            }


            //=======================================================
            //  Restore the sorting from previous column selection
            //======================================================= 
            if (dataGridView1.SortedColumn != null)
            {
                // The direction is captured before the sort mode is toggled, since the toggle
                // clears the header's sort glyph; sorting again then puts the new rows into the
                // user's order.
                SortOrder sortOrder = dataGridView1.SortOrder;
                if (sortOrder != SortOrder.None)
                {
                    DataGridViewColumn dgc = dataGridView1.SortedColumn;
                    dgc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgc.SortMode = DataGridViewColumnSortMode.Automatic;
                    dataGridView1.Sort(dgc, (sortOrder == SortOrder.Ascending) ? ListSortDirection.Ascending : ListSortDirection.Descending);
                }
            }

            dataGridView1.ResumeLayout();
            totalDevices();
        }

        /// <summary>
        /// Decides whether a row passes the age filter, the device-type filter and the text search,
        /// in that order, and sets a status hint for rows that pass. The device-type filter is All
        /// Devices, the family test in isHpNetworking, SNMP-supported (a non-empty description), or
        /// a discovered model name matched as a whole word in the description.
        /// </summary>
        private bool applyFilters(int row)
        {
            String wkSearchString = toolStripMenuItemDeviceType.Text;

            // Two made-up model names are mapped back to the text that appears in the matching
            // descriptions.
            if(wkSearchString.Equals("M210/M220"))
            {
                wkSearchString = "IXVEVO-WLAN-AP";
            }

            if (wkSearchString.Equals("M200"))
            {
                wkSearchString = "V-M200";
            }

            String desc = rowList[row][7];

            if (toolStripMenuItemRecentlyAdded.Text.Equals(toolStripMenuItemNew.Text))
            {
                String contact = rowList[row][4];
                String location = rowList[row][5];
                String uptime = rowList[row][2];

                // Rows whose uptime is "N/A" had no SNMP reply and are never recently added.
                if (uptime.StartsWith("N") || !isRecentlyAdded(contact, location, uptime, desc))
                {
                    return(false);
                }
            }

            if (!wkSearchString.Equals(Program.mainForm.toolStripMenuItemAllDevices.Text))
            {
                if (wkSearchString.Equals(toolStripMenuItemHpNetworking.Text))
                {
                    if (!isHpNetworking(desc))
                    {
                        return (false);
                    }
                }
                else if (wkSearchString.Equals(toolStripMenuItemSnmpSupported.Text))
                {
                    if (desc.Length == 0)
                    {
                        return (false);
                    }
                }
                else
                {
                    //=======================================================
                    //  look for a word with a space or comma to the right
                    //  and a space to the left
                    //======================================================= 
                    int x = desc.IndexOf(wkSearchString);
                    // Example: model 2920 passes in "... 2920 Switch" (space before and after) and
                    // in "... 2920, rev", but not in "... 29200 Switch", where the next character
                    // is '0'.
                    int end = x + wkSearchString.Length;
                    if (x < 0 || (x != 0 && desc[x - 1] != ' ') || (end < desc.Length && desc[end] != ' ' && desc[end] != ','))
                    {
                        return (false);
                    }
                }
            }

            bool searchPasses = false;
            string searchText = toolStripTextBoxSearch.Text.Trim();
            if (searchText.Length == 0)
            {
                searchPasses = true;
            }
            else
            {
                // Only visible columns are searched, and the column index is used as the rowList
                // index, which relies on rowList's element order. The match is case-sensitive.
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Columns[i].Visible == false)
                    {
                        continue;
                    }

                    if (rowList[row][i].Contains(searchText))
                    {
                        searchPasses = true;
                        break;
                    }
                }
            }

            if (searchPasses == true)
            {
                // The status text is never empty here, because applyFiltersToAll resets it to
                // spaces first. A leading 'M' means the MAC hint is already shown; the SNMP hint
                // is written only while the text is still blank, so the MAC hint takes precedence.
                if (Program.mainForm.toolStripStatusLabelStatus.Text[0] != 'M')
                {
                    String wkMac = rowList[row][1];
                    if (toolStripMenuItemIpRangeClear.Visible == true && wkMac.Equals("N/A"))
                    {
                        Program.mainForm.toolStripStatusLabelStatus.Text = "MAC addresses may not be available for remote subnets";
                    }
                    else if (desc.Length == 0 && toolStripStatusLabelStatus.Text[0] == ' ')
                    {
                        toolStripStatusLabelStatus.Text = "Some fields will be blank without SNMP support";
                    }
                }
            }
            return(searchPasses);
        }

        /// <summary>
        /// Accepts a description that matches one of several fixed substrings or prefixes, tested
        /// in the order shown. An empty description, meaning no SNMP reply, is always rejected, and
        /// a switch-style match that also contains " Console " is rejected.
        /// </summary>
        public static bool isHpNetworking(string desc)
        {
            if(desc.Length == 0)
            {
                return (false);
            }

            // DRARORO 5130 Switch
            // PROCURVE J9019A ProCurve Switch 2510-24, revision GR.10.12, ROM F.01.09 (/ws/swbuildm/rha_qaoff/code/build/cdt(rha_qaoff))
            // IXVEVO 5820 Switch
            // DRARORO Comware Platform Software, DRARORO 5900 Series Software, Software Version 5.20.156, Release 1005P02
            if ((desc.Contains("IXVEVO ") && desc.Contains(" Switch")))
            {
                if (desc.Contains(" Console "))
                {
                    return (false);
                }
                return (true);
            }

            //ProCurve Switch 2626, revision H.10.110, ROM H.08.01 (/hsoft/caribb/AA/sw_main(maint_AA))
            if (desc.StartsWith("ProCurve "))
            {
                return (true);
            }

            //Linux IXVEVO-WLAN-AP0201 3.2.1p1-s9918 #11851 Sun May 4 18:59:19 PDT 2014 armv6l
            if (desc.StartsWith("Linux IXVEVO-WLAN"))
            {
                return (true);
            }

            //Linux arm YVV0109: IXVEVO M330 3.2.1p1-s8590 #8386 Thu May 24 18:53:33 PDT 2012 armv6l
            if (desc.Contains("IXVEVO M330"))
            {
                return (true);
            }

            //V-M200-GE [1 of 2] chassis
            if (desc.Contains("V-M200"))
            {
                return (true);
            }

            //Linux YW0176-R120: IXVEVO-R120-das3.5-p10 3.5.0-p10 #10723 Fri May 16 01:04:02 PDT 2014 armv6l
            if (desc.Contains("IXVEVO-R120"))
            {
                return (true);
            }

            //IXVEVO elH316.10.49 Switch 1820-8G (J9979A) (Build number: 49537) 2015/01/30 11:27:40
            if (desc.Contains("IXVEVO ") && desc.Contains("18"))
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// True only for a device that answered SNMP, has no contact or location other than blank
        /// or "Unknown", and has been up no longer than sNewDeviceHours. Example: blank contact and
        /// location with uptime "0000 09:59" passes, while "0000 10:01" or "0001 00:00" compares
        /// greater and fails.
        /// </summary>
        static public bool isRecentlyAdded(string contact, string location, string uptime, string desc)
        {

            if (desc.Length == 0)
            {
                return (false);
            }

            if ((contact.Length > 0 && !contact.Equals("Unknown")) ||
                (location.Length > 0 && !location.Equals("Unknown")))
            {
                return (false);
            }

            if(uptime.CompareTo(sNewDeviceHours) > 0)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Any pending multicast ping, neighbor-table polling, SNMP request or unicast ping counts
        /// as discovering, and the toolbar handlers return early while it is true.
        /// </summary>
        static bool isDiscovering()
        {
            return (flagMulticasting || flagDiscovering || snmpCntr > 0 || pingCntr > 0);
        }

        /// <summary>
        /// Copies the settings page into appSettings, saves, and reapplies the result to the
        /// toolbar through getSavedSettings. Any failure, such as a missing key, clears the
        /// settings and writes factory defaults. The IP column has no key; its box is always
        /// checked and disabled.
        /// </summary>
        private void saveSettings()
        {
            try
            {
                config.AppSettings.Settings[keyIpv4].Value = radioButtonIPv4.Checked.ToString();
                config.AppSettings.Settings[keyIpv6].Value = radioButtonIPv6.Checked.ToString();
                config.AppSettings.Settings[keyRecentlyAdded].Value = radioButtonRecentlyAdded.Checked.ToString();
                config.AppSettings.Settings[keyNewAndOld].Value = radioButtonNewAndOld.Checked.ToString();
                config.AppSettings.Settings[keyHpNetworking].Value = radioButtonHpNetworkingDevices.Checked.ToString();
                config.AppSettings.Settings[keySnmpSupported].Value = radioButtonSnmpSupportedDevices.Checked.ToString();
                config.AppSettings.Settings[keyAllDevices].Value = radioButtonAllDevices.Checked.ToString();
                config.AppSettings.Settings[keyRange1].Value = textBoxSettingsRange1.Text.Trim();
                config.AppSettings.Settings[keyRange2].Value = textBoxSettingsRange2.Text.Trim();
                config.AppSettings.Settings[keySearchText].Value = textBoxSettingsSearchText.Text.Trim();
                config.AppSettings.Settings[keyUseHttp].Value = radioButtonUseHttp.Checked.ToString();
                config.AppSettings.Settings[keyMacColumn].Value = checkBoxMacAddress.Checked.ToString();
                config.AppSettings.Settings[keyUpTimeColumn].Value = checkBoxUpTime.Checked.ToString();
                config.AppSettings.Settings[keyNameColumn].Value = checkBoxName.Checked.ToString();
                config.AppSettings.Settings[keyContactColumn].Value = checkBoxContact.Checked.ToString();
                config.AppSettings.Settings[keyLocationColumn].Value = checkBoxLocation.Checked.ToString();
                config.AppSettings.Settings[keyCntrColumn].Value = checkBoxCounter.Checked.ToString();
                config.AppSettings.Settings[keyDescColumn].Value = checkBoxDescription.Checked.ToString();
                config.AppSettings.Settings[keySnmpCommunity].Value = textBoxSettingsCommunity.Text.Trim();
                config.Save(ConfigurationSaveMode.Modified);
                getSavedSettings();
            }
            catch
            {
                MessageBox.Show("Error writing to config file!");
                config.AppSettings.Settings.Clear();
                setToFactoryDefaults();
            }
        }

        /// <summary>
        /// Puts the factory defaults on the settings page and shows it; nothing is stored until
        /// Save and Continue is pressed.
        /// </summary>
        private void settingsPageToDefaults()
        {
            radioButtonIPv4.Checked = true;
            radioButtonIPv6.Checked = false;
            radioButtonRecentlyAdded.Checked = false;
            radioButtonNewAndOld.Checked = true;
            radioButtonHpNetworkingDevices.Checked = false;
            radioButtonSnmpSupportedDevices.Checked = false;
            radioButtonAllDevices.Checked = true;
            textBoxSettingsRange1.Text = "";
            textBoxSettingsRange2.Text = "";
            textBoxSettingsSearchText.Text = "";
            textBoxSettingsCommunity.Text = "public";
            checkBoxMacAddress.Checked = true;
            checkBoxUpTime.Checked = true;
            checkBoxName.Checked = true;
            checkBoxContact.Checked = true;
            checkBoxLocation.Checked = true;
            checkBoxCounter.Checked = true;
            checkBoxDescription.Checked = true;

            toolStripStatusLabelStatus.Text = "Enter default settings, then press the 'Save and Continue' button";
            groupBoxSettings.Visible = true;
            buttonSettingsSave.Select();
        }

        /// <summary>
        /// Loads the saved settings onto the settings page. If neither IP version reads as "True",
        /// the saved values are not used and the page shows factory defaults instead.
        /// </summary>
        private void populateSettingsPage()
        {
            radioButtonIPv4.Checked = config.AppSettings.Settings[keyIpv4].Value.Equals(true.ToString());
            // Values are stored as bool.ToString() text, so they are compared with true.ToString()
            // rather than parsed.
            radioButtonIPv6.Checked = config.AppSettings.Settings[keyIpv6].Value.Equals(true.ToString());

            bool recentlyAddedCheck = false;

            if (radioButtonIPv4.Checked || radioButtonIPv6.Checked)
            {
                recentlyAddedCheck = config.AppSettings.Settings[keyRecentlyAdded].Value.Equals(true.ToString());
                radioButtonRecentlyAdded.Checked = recentlyAddedCheck;
                radioButtonNewAndOld.Checked = config.AppSettings.Settings[keyNewAndOld].Value.Equals(true.ToString());
                radioButtonHpNetworkingDevices.Checked = config.AppSettings.Settings[keyHpNetworking].Value.Equals(true.ToString());
                radioButtonSnmpSupportedDevices.Checked = config.AppSettings.Settings[keySnmpSupported].Value.Equals(true.ToString());
                radioButtonAllDevices.Checked = config.AppSettings.Settings[keyAllDevices].Value.Equals(true.ToString());
                textBoxSettingsRange1.Text = config.AppSettings.Settings[keyRange1].Value;
                textBoxSettingsRange2.Text = config.AppSettings.Settings[keyRange2].Value;
                textBoxSettingsSearchText.Text = config.AppSettings.Settings[keySearchText].Value;
                radioButtonUseHttp.Checked = config.AppSettings.Settings[keyUseHttp].Value.Equals(true.ToString());
                // The HTTPS button is set explicitly so the pair always matches the saved value.
                radioButtonUseHttps.Checked = (radioButtonUseHttp.Checked == false);
                textBoxSettingsCommunity.Text = config.AppSettings.Settings[keySnmpCommunity].Value;

                checkBoxMacAddress.Checked = config.AppSettings.Settings[keyMacColumn].Value.Equals(true.ToString());
                checkBoxUpTime.Checked = config.AppSettings.Settings[keyUpTimeColumn].Value.Equals(true.ToString());
                checkBoxName.Checked = config.AppSettings.Settings[keyNameColumn].Value.Equals(true.ToString());
                checkBoxContact.Checked = config.AppSettings.Settings[keyContactColumn].Value.Equals(true.ToString());
                checkBoxLocation.Checked = config.AppSettings.Settings[keyLocationColumn].Value.Equals(true.ToString());
                checkBoxCounter.Checked = config.AppSettings.Settings[keyCntrColumn].Value.Equals(true.ToString());
                checkBoxDescription.Checked = config.AppSettings.Settings[keyDescColumn].Value.Equals(true.ToString());
            }
            else
            {
                settingsPageToDefaults();
            }
        }

        /// <summary>
        /// Loads the settings onto the page, then copies the page onto the toolbar menus, the range
        /// and search boxes and the column visibility. The range controls appear only in IPv4 mode,
        /// opened when a start address is saved. A read failure clears the settings and writes
        /// factory defaults.
        /// </summary>
        private void getSavedSettings()
        {
            try
            {
                populateSettingsPage();

                if (radioButtonIPv4.Checked)
                {
                    toolStripMenuItemIpVersion.Text = labelIpv4;
                }
                if (radioButtonIPv6.Checked)
                {
                    toolStripMenuItemIpVersion.Text = labelIpv6;
                }

                if (radioButtonRecentlyAdded.Checked)
                {
                    toolStripMenuItemRecentlyAdded.Text = labelRecentlyAdded;
                }
                else
                {
                    toolStripMenuItemRecentlyAdded.Text = labelNewAndOld;
                }

                if (radioButtonHpNetworkingDevices.Checked)
                {
                    toolStripMenuItemDeviceType.Text = labelHpNetworkingDevices;
                }
                else if (radioButtonSnmpSupportedDevices.Checked)
                {
                    toolStripMenuItemDeviceType.Text = labelSnmpSupportedDevices;
                }
                else
                {
                    toolStripMenuItemDeviceType.Text = labelAllDevices;
                }

                if (radioButtonUseHttp.Checked)
                {
                    toolStripDropDownButtonHttp.Text = labelUseHttp;
                }
                else
                {
                    toolStripDropDownButtonHttp.Text = labelUseHttps;
                }

                toolStripTextBoxIpStart.Text = textBoxSettingsRange1.Text;
                toolStripTextBoxIpEnd.Text = textBoxSettingsRange2.Text;
                toolStripTextBoxSearch.Text = textBoxSettingsSearchText.Text;


                IpAddress.Visible = checkBoxIpAddress.Checked;
                MacAddress.Visible = checkBoxMacAddress.Checked;
                mySnmpUptime.Visible = checkBoxUpTime.Checked;
                mySnmpName.Visible = checkBoxName.Checked;
                mySnmpContact.Visible = checkBoxContact.Checked;
                mySnmpLocation.Visible = checkBoxLocation.Checked;
                columnCounter.Visible = checkBoxCounter.Checked;
                mySnmpDescription.Visible = checkBoxDescription.Checked;


                if (toolStripMenuItemIpVersion.Text.Contains('6'))
                {
                    toolStripMenuItemIpRange.Visible = false;
                    toolStripMenuItemIpRangeClear.Visible = false;
                    toolStripTextBoxIp2.Visible = false;
                    toolStripTextBoxIpStart.Visible = false;
                    toolStripTextBoxIpEnd.Visible = false;
                }
                else if (toolStripTextBoxIpStart.Text.Length != 0)
                {
                    toolStripMenuItemIpRange.Visible = false;
                    toolStripMenuItemIpRangeClear.Visible = true;
                    toolStripTextBoxIp2.Visible = true;
                    toolStripTextBoxIpStart.Visible = true;
                    toolStripTextBoxIpEnd.Visible = true;
                }
                else
                {
                    toolStripMenuItemIpRange.Visible = true;
                    toolStripMenuItemIpRangeClear.Visible = false;
                    toolStripTextBoxIp2.Visible = false;
                    toolStripTextBoxIpStart.Visible = false;
                    toolStripTextBoxIpEnd.Visible = false;
                }
            }
            catch
            {
                MessageBox.Show("Error reading config file!");
                config.AppSettings.Settings.Clear();
                setToFactoryDefaults();
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < dataGridView1.Rows.Count) {
                // Only column 0, the IP address, acts as a link.
                if (e.ColumnIndex != 0) { return; }

                String wkScheme = "";

                if (toolStripDropDownButtonHttp.Text.Contains("HTTPS"))
                {
                    wkScheme = "s";
                }

                String host = dataGridView1.Rows[e.RowIndex].Cells["ipAddress"].Value.ToString();
                if (host.Contains(':'))
                {
                    host = "[" + host + "]";
                }

                try
                {
                    Process.Start("http" + wkScheme + "://" + host);
                    setIpColor(e.RowIndex, Color.DarkBlue);
                }
                catch
                {
                    MessageBox.Show("Error running browser!");
                }
            }
        }

        /// <summary>
        /// Opens the range boxes, prefilled with the first and last address of the last subnet
        /// sweep; if they are already open it acts as the clear button instead. Ignored while
        /// discovering.
        /// </summary>
        private void toolStripMenuItemIpRange_Click(object sender, EventArgs e)
        {
            if (isDiscovering())
            {
                return;
            }

            if(toolStripMenuItemIpRangeClear.Visible == true)
            {
                toolStripMenuItemIpRangeClear_Click(sender, e);
                return;
            }

            toolStripTextBoxIpStart.Text = sIpRangeStart;
            toolStripTextBoxIpEnd.Text = sIpRangeEnd;

            toolStripMenuItemIpRange.Visible = false;
            toolStripMenuItemIpRangeClear.Visible = true;
            toolStripTextBoxIp2.Visible = true;
            toolStripTextBoxIpStart.Visible = true;
            toolStripTextBoxIpEnd.Visible = true;
        }

        /// <summary>
        /// Closes and empties the range boxes, so the next discovery sweeps the local subnets
        /// again; ignored while discovering.
        /// </summary>
        private void toolStripMenuItemIpRangeClear_Click(object sender, EventArgs e)
        {
            if (isDiscovering())
            {
                return;
            }

            toolStripMenuItemIpRange.Visible = true;
            toolStripMenuItemIpRangeClear.Visible = false;
            toolStripTextBoxIp2.Visible = false;
            toolStripTextBoxIpStart.Visible = false;
            toolStripTextBoxIpEnd.Visible = false;

            toolStripTextBoxIpStart.Clear();
            toolStripTextBoxIpEnd.Clear();
        }

        /// <summary>
        /// Starts a new discovery unless one is running or a cancel is still winding down.
        /// </summary>
        private void toolStripMenuItemRefresh_Click(object sender, EventArgs e)
        {
            if (isDiscovering() || flagStopInProgress)
            {
                return;
            }
            
            discover();
        }

        /// <summary>
        /// Shows the deployment version when the program runs as a network deployment, otherwise a
        /// placeholder, plus each interface from the last discovery. Masks are listed for IPv4
        /// entries only, since IPv6 entries hold a scope id in that field.
        /// </summary>
        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            string version = "x.x.x.x";
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
                version = ad.CurrentVersion.ToString();
            }

            string nicInfo = "";
            foreach(NicType nic in nicList)
            {
                nicInfo += "\nIP: \t" + nic.ip;
                if(nic.addressFamily.Equals(AddressFamily.InterNetwork))
                {
                    nicInfo += "\nMask: \t" + nic.subnetMask;
                }
                nicInfo += "\nMAC: \t" + nic.mac + "\n";
            }
            MessageBox.Show("DRARORO Network Discovery Tool\nVersion " + version + "\n" +
                            "Copyright 2014-2015 Contoso Systems Ltd.\n" +
                            "All rights reserved.\n" +
                            nicInfo);

        }

        /// <summary>
        /// Opens HelpText.htm from the executable's directory with its default program; a missing
        /// file or a failure to start shows a message.
        /// </summary>
        private void toolStripMenuItemHelp_Click(object sender, EventArgs e)
        {
            try
            {
                //=======================================================
                //  Get the directory where this executable file resides
                //======================================================= 
                String binDir = AppDomain.CurrentDomain.BaseDirectory;
                Process.Start(binDir + "HelpText.htm");
            }
            catch
            {
                MessageBox.Show("Unable to load help text file 'HelpText.htm'.  It must reside in the same directory as the executable for this application.");
            }
        }

        /// <summary>
        /// Empties the search box and refilters the rows already found, without a new discovery.
        /// </summary>
        private void toolStripMenuItemSearchClear_Click(object sender, EventArgs e)
        {
            if (isDiscovering())
            {
                return;
            }

            toolStripTextBoxSearch.Clear();
            applyFiltersToAll();
        }

        /// <summary>
        /// Reapplies all filters with the current search text, without any network traffic.
        /// </summary>
        private void toolStripMenuItemSearchButton_Click(object sender, EventArgs e)
        {
            if (isDiscovering())
            {
                return;
            }

            applyFiltersToAll();
        }

        /// <summary>
        /// Enter in the search box refilters, just like the Search button.
        /// </summary>
        private void SearchEnter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (isDiscovering())
                {
                    return;
                }

                applyFiltersToAll();
            }
        }
        
        /// <summary>
        /// Enter in either range box starts a discovery of the typed range.
        /// </summary>
        private void toolStripTextBoxIpEnd_Enter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (isDiscovering())
                {
                    return;
                }

                discover();
            }
        }

        /// <summary>
        /// Sets the device-type menu to the chosen item and refilters. Text after " - " is dropped,
        /// so only the name part is kept. Choosing All Devices also resets the age filter to New
        /// and Old, as the settings page does for its All Devices button.
        /// </summary>
        private void toolStripMenuItemDeviceTypeDropDownItem_Click(object sender, EventArgs e)
        {
            foreach (ToolStripItem tsi in toolStripMenuItemDeviceType.DropDownItems)
            {
                if (tsi.Selected)
                {
                    if (tsi.Text.Contains(" - "))
                    {
                        toolStripMenuItemDeviceType.Text = tsi.Text.Substring(0, tsi.Text.IndexOf(" - "));
                    }
                    else
                    {
                        toolStripMenuItemDeviceType.Text = tsi.Text.Trim();
                    }

                    if (toolStripMenuItemDeviceType.Text.Equals(toolStripMenuItemAllDevices.Text))
                    {
                        toolStripMenuItemRecentlyAdded.Text = toolStripMenuItemNewAndOld.Text;
                    }
                    break;
                }
            }
            applyFiltersToAll();
        }

        /// <summary>
        /// Switches the age filter and refilters; choosing the current value again does nothing.
        /// </summary>
        private void toolStripMenuItemRecentlyAddedDropDownItem_Click(object sender, EventArgs e)
        {
            foreach (ToolStripItem tsi in toolStripMenuItemRecentlyAdded.DropDownItems)
            {
                if (tsi.Selected)
                {
                    if (toolStripMenuItemRecentlyAdded.Text == tsi.Text)
                    {
                        break;
                    }
                    toolStripMenuItemRecentlyAdded.Text = tsi.Text;
                    applyFiltersToAll();
                }
            }
        }

        /// <summary>
        /// Changes only the label; the cell click handler reads it to choose the scheme.
        /// </summary>
        private void toolStripMenuItemHttpDropDownItem_Click(object sender, EventArgs e)
        {
            foreach (ToolStripItem tsi in toolStripDropDownButtonHttp.DropDownItems)
            {
                if (tsi.Selected)
                {
                    toolStripDropDownButtonHttp.Text = tsi.Text;
                    break;
                }
            }
        }

        private void toolStripMenuItemDeviceTypeTick_Click(object sender, EventArgs e)
        {
            toolStripMenuItemDeviceType.ShowDropDown();
        }

        /// <summary>
        /// Switches the IP version and starts a new discovery at once. Leaving IPv4 hides and
        /// empties the range boxes, since range sweeps are IPv4-only; returning to IPv4 only shows
        /// the IP Range item.
        /// </summary>
        private void toolStripMenuItemIpVersion_Click(object sender, EventArgs e)
        {
            foreach (ToolStripItem tsi in toolStripMenuItemIpVersion.DropDownItems)
            {
                if (tsi.Selected)
                {
                    toolStripMenuItemIpVersion.Text = tsi.Text;
                    if (tsi.Text.Contains('4'))
                    {
                        toolStripMenuItemIpRange.Visible = true;
                    }
                    else
                    {
                        toolStripMenuItemIpRange.Visible = false;
                        toolStripMenuItemIpRangeClear.Visible = false;
                        toolStripTextBoxIpStart.Visible = false;
                        toolStripTextBoxIpEnd.Visible = false;
                        toolStripTextBoxIpStart.Text = "";
                        toolStripTextBoxIpEnd.Text = "";
                    }
                    discover();

                    break;
                }
            }
        }

        /// <summary>
        /// Requests cancellation while work is pending. The flag makes sweep loops stop and
        /// callbacks drop their results, and the cancelling banner stays up until totalDevices
        /// hides it.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (isDiscovering())
            {
                flagStopInProgress = true;

                this.buttonCancel.Visible = false;
                this.buttonDiscovering.Visible = false;
                this.progressBarDiscovering.Visible = false;
                this.toolStripStatusLabelDiscovering.Visible = false;
                this.toolStripStatusLabelStopping.Visible = true;
                this.buttonCancelling.Visible = true;
            }
        }

        /// <summary>
        /// Opens the settings page with the saved values and hides both strips, so no toolbar
        /// action can run while the page is open.
        /// </summary>
        private void toolStripMenuItemSettings_Click(object sender, EventArgs e)
        {
            populateSettingsPage();

            groupBoxSettings.Visible = true;
            buttonSettingsSave.Select();
            disableAllButtons();
            statusStrip1.Visible = false;
            menuStrip1.Visible = false;
        }
        
        /// <summary>
        /// Choosing All Devices on the page forces New and Old, matching the rule in the toolbar's
        /// device-type handler.
        /// </summary>
        private void radioButtonAllDevices_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAllDevices.Checked)
            {
                radioButtonNewAndOld.Checked = true;
            }
        }

        /// <summary>
        /// Validates a typed range, saves the page, and either starts a new discovery or only
        /// refilters. A full discovery runs when the IP version changed, or when flagFirstDiscovery
        /// is still true from its initializer because no discovery has run yet, as on the first-run
        /// Custom Settings path.
        /// </summary>
        private void buttonSettingsSave_Click(object sender, EventArgs e)
        {
            String startRange = textBoxSettingsRange1.Text.Trim();
            String endRange = textBoxSettingsRange2.Text.Trim();
            if (startRange.Length != 0 || endRange.Length != 0)
            {
                if(isInvalidIpRange(Form1.IpToLong(startRange), Form1.IpToLong(endRange)))
                {
                    return;
                }
            }

            // An IP version that differs from the toolbar's marks a full rediscovery, since the
            // collected rows belong to the other version.
            if ((toolStripMenuItemIpVersion.Text.Contains('6') && radioButtonIPv4.Checked) || (toolStripMenuItemIpVersion.Text.Contains('4') && radioButtonIPv6.Checked))
            {
                flagFirstDiscovery = true;
            }
            saveSettings();

            groupBoxSettings.Visible = false;

            dataGridView1.Refresh();
            if (flagFirstDiscovery)
            {
                discover();
            }
            else
            {
                applyFiltersToAll();
            }
            enableAllButtons();
        }

        /// <summary>
        /// Leaves the page without saving, and the toolbar comes back as it was.
        /// </summary>
        private void buttonSettingsCancel_Click(object sender, EventArgs e)
        {
            groupBoxSettings.Visible = false;
            enableAllButtons();
        }
        
        /// <summary>
        /// Runs whenever the IPv6 button's state changes: it disables and empties the range boxes,
        /// and the IPv4 handler re-enables them.
        /// </summary>
        private void radioButtonIPv6_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxSettingsRange.Enabled = false;
            textBoxSettingsRange1.Text = "";
            textBoxSettingsRange2.Text = "";
        }

        private void radioButtonIPv4_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxSettingsRange.Enabled = true;
        }

        /// <summary>
        /// Resets only the page; Save and Continue is still needed to store the defaults.
        /// </summary>
        private void buttonSetToFactoryDefaults_Click(object sender, EventArgs e)
        {
            settingsPageToDefaults();
        }

        /// <summary>
        /// First-run path: discovery starts with the toolbar's designer texts, which match the
        /// factory defaults the constructor has already written.
        /// </summary>
        private void buttonStandardSettings_Click(object sender, EventArgs e)
        {
            groupBoxSplash.Visible = false;
            discover();
        }

        /// <summary>
        /// First-run path: shows the settings page filled with defaults. Its Cancel button stays
        /// hidden until a discovery has run, so the user has to save.
        /// </summary>
        private void buttonCustomSettings_Click(object sender, EventArgs e)
        {
            groupBoxSplash.Visible = false;
            settingsPageToDefaults();
        }
    }
}

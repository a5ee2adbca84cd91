/*
 * Runs the program end to end in the lab through the App helper, one scenario per test. Each test
 * starts the program on App's single UI thread, acts on its controls there, waits until discovery
 * has finished, and then checks the visible grid rows, the saved appSettings or the text of a
 * message box. Private fields are read by reflection, and protected grid handlers such as
 * OnSortCompare and OnCellClick are called directly. Dispose closes the window after every test.
 * Parallel runs are switched off for the assembly because the UI thread, the static state of Form1
 * and the config file are shared by all tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using HpNetworkDiscoveryTool;
using WinSnmp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of ../shared/JOBS.md, run in the lab (tests/lab): the program's host 192.168.77.1 and the SNMP agents .2, .3, .4
public class JobTests : IDisposable
{
    /// <summary>
    /// App.Ips and the tests sort addresses as text, and that only matches address order because
    /// these last octets are single digits, so every expected list is written in ascending order.
    /// </summary>
    const string Peer2 = "192.168.77.2", Peer3 = "192.168.77.3", Peer4 = "192.168.77.4", Self = "192.168.77.1";

    /// <summary>
    /// This runs after each test, even one that failed partway, so the next Start finds no window
    /// still open; Stop does nothing when the program is not running.
    /// </summary>
    public void Dispose()
    {
        App.Stop();
    }

    /// <summary>
    /// Plain string concatenation, so Mac(3) gives "02:4E:44:54:00:03"; only hosts 0 to 9 give a
    /// two-digit last group.
    /// </summary>
    static string Mac(int host)
    {
        return "02:4E:44:54:00:0" + host;
    }

    [Fact]
    public void FirstStartShowsTheSplashAndWritesFactoryDefaults()
    {
        App.Start(true);

        Assert.True(App.On(() => App.Get<GroupBox>("groupBoxSplash").Visible));
        // The config file is read from disk rather than through Form1.config, so the check covers
        // what was actually written; the count of 19 covers every factory default key, not only
        // the four checked below.
        var saved = XDocument.Load(Form1.config.FilePath).Descendants("appSettings").Elements("add")
            .ToDictionary(e => (string)e.Attribute("key"), e => (string)e.Attribute("value"));
        Assert.Equal(19, saved.Count);
        Assert.Equal("True", saved["Ipv4Ucast"]);
        Assert.Equal("True", saved["AllDevices"]);
        Assert.Equal("public", saved["SnmpCommunity"]);
        Assert.Equal("", saved["Range1"]);
    }

    [Fact]
    public void StandardSettingsListsEachHostWithItsMacAndSnmpSystemGroup()
    {
        App.StandardSettings();

        // The rows are sorted by IP text, so rows[0] is Self and rows[1] to rows[3] are the peers
        // in order.
        var rows = App.Rows().OrderBy(r => r[0]).ToArray();
        Assert.Equal(new[] { Self, Peer2, Peer3, Peer4 }, rows.Select(r => r[0]));
        Assert.Equal(new[] { Mac(1), Mac(2), Mac(3), Mac(4) }, rows.Select(r => r[1]));
        // Self answers no SNMP here, so its uptime reads "N/A" and the name, contact, location and
        // description stay empty; its counter is "1" after one discovery.
        Assert.Equal(new[] { "N/A", "", "", "", "1", "" }, rows[0].Skip(2));
        Assert.Equal(new[] { "lab-peer2", "netops@lab.example", "Rack 2, lab", "1",
            "IXVEVO elH316.10.49 Switch 1820-8G (J9979A) (Build number: 49537) 2015/01/30 11:27:40" }, rows[1].Skip(3));
        Assert.Equal(new[] { "lab-peer3", "Unknown", "Unknown" }, rows[2].Skip(3).Take(3));
        Assert.Equal(new[] { "lab-peer4", "admin@lab.example", "Lab bench 4", "1", "Linux lab-host 6.1.0 x86_64" }, rows[3].Skip(3));
        // Self is skipped because its uptime is "N/A"; each peer's uptime must match four digits,
        // a space and hh:mm.
        Assert.All(rows.Skip(1), r => Assert.Matches(@"^\d{4} \d\d:\d\d$", r[2]));
    }

    [Fact]
    public void AWrongCommunityLeavesTheSnmpColumnsEmpty()
    {
        App.Start(true);
        App.Do(App.Click("buttonCustomSettings"));
        App.Do(() => App.Get<TextBox>("textBoxSettingsCommunity").Text = "not-public");
        App.Do(App.Click("buttonSettingsSave"));
        App.WaitForDiscovery();

        var rows = App.Rows();
        // All four hosts are still listed without any SNMP answer, so rows can only come from the
        // scan itself, not from SNMP replies.
        Assert.Equal(4, rows.Length);
        Assert.All(rows, r => Assert.Equal(new[] { "N/A", "", "", "" }, r.Skip(2).Take(4)));
        Assert.All(rows, r => Assert.Equal("", r[7]));
    }

    [Fact]
    public void SettingsPageSavesCancelsAndResetsTheDefaultsAndRefusesAnInvalidRange()
    {
        App.Start(true);
        App.Do(App.Click("buttonCustomSettings"));
        App.Do(() =>
        {
            App.Get<RadioButton>("radioButtonSnmpSupportedDevices").Checked = true;
            App.Get<RadioButton>("radioButtonUseHttps").Checked = true;
            App.Get<TextBox>("textBoxSettingsSearchText").Text = "lab-peer";
            App.Get<CheckBox>("checkBoxDescription").Checked = false;
            App.Get<TextBox>("textBoxSettingsRange1").Text = Peer4;
            App.Get<TextBox>("textBoxSettingsRange2").Text = Peer2;
        });
        // The range runs from .4 down to .2, so its start lies after its end; the message box is
        // read and closed, and the unchanged SnmpSupported value ("False") shows that nothing was
        // saved.
        Assert.StartsWith("Invalid IP Address Range!", App.Message(App.Click("buttonSettingsSave")));
        Assert.Equal("False", Form1.config.AppSettings.Settings[Form1.keySnmpSupported].Value);

        App.Do(() => App.Get<TextBox>("textBoxSettingsRange1").Text = Peer3);
        App.Do(() => App.Get<TextBox>("textBoxSettingsRange2").Text = Peer4);
        App.Do(App.Click("buttonSettingsSave"));
        App.WaitForDiscovery();

        Assert.Equal(new[] { Peer3, Peer4 }, App.Ips());
        var saved = Form1.config.AppSettings.Settings;
        // Each saved value is compared in step with its key; UseHttp is "False" because the HTTPS
        // radio button was checked.
        Assert.Equal(new[] { "True", "False", "lab-peer", "False", Peer3, Peer4 }, new[] { saved[Form1.keySnmpSupported].Value,
            saved[Form1.keyUseHttp].Value, saved[Form1.keySearchText].Value, saved[Form1.keyDescColumn].Value, saved[Form1.keyRange1].Value, saved[Form1.keyRange2].Value });
        Assert.Equal("SNMP-supported Devices", App.On(() => App.Get<ToolStripMenuItem>("toolStripMenuItemDeviceType").Text));
        Assert.Equal("Use HTTPS to access web UI", App.On(() => App.Get<ToolStripDropDownButton>("toolStripDropDownButtonHttp").Text));
        Assert.False(App.On(() => App.Get<DataGridViewColumn>("mySnmpDescription").Visible));

        App.Do(App.Click("toolStripMenuItemSettings"));
        Assert.True(App.On(() => App.Get<RadioButton>("radioButtonSnmpSupportedDevices").Checked));
        App.Do(() => App.Get<TextBox>("textBoxSettingsSearchText").Text = "changed");
        // Cancel must only hide the page: the edited search text is dropped and the saved value
        // stays "lab-peer".
        App.Do(App.Click("buttonSettingsCancel"));
        Assert.False(App.On(() => App.Get<GroupBox>("groupBoxSettings").Visible));
        Assert.Equal("lab-peer", saved[Form1.keySearchText].Value);

        App.Do(App.Click("toolStripMenuItemSettings"));
        // Only the controls on the page are checked, so this test says nothing about whether the
        // factory defaults are saved.
        App.Do(App.Click("buttonSetToFactoryDefaults"));
        Assert.True(App.On(() => App.Get<RadioButton>("radioButtonAllDevices").Checked && App.Get<CheckBox>("checkBoxDescription").Checked
            && App.Get<TextBox>("textBoxSettingsRange1").Text == "" && App.Get<TextBox>("textBoxSettingsSearchText").Text == ""));
    }

    [Fact]
    public void DiscoverAgainCountsEachDeviceOnceMore()
    {
        App.StandardSettings();
        Assert.All(App.Rows(), r => Assert.Equal("1", r[6]));

        // A second discovery must update the existing rows rather than add new ones: the row count
        // stays at 4 and each counter goes from 1 to 2.
        App.Do(App.Click("toolStripMenuItemRefresh"));
        App.WaitForDiscovery();

        Assert.Equal(4, App.Rows().Length);
        Assert.All(App.Rows(), r => Assert.Equal("2", r[6]));
    }

    [Fact]
    public void IPv6ListsTheLinkLocalNeighborsWithTheirMacsAndSnmpFields()
    {
        App.StandardSettings();

        App.Do(App.Click("toolStripMenuItemIPv6LinkLocal"));
        App.WaitForDiscovery();

        // The rows are sorted by MAC, because the IPv6 address strings contain the scope suffix.
        var rows = App.Rows().OrderBy(r => r[1]).ToArray();
        Assert.Equal(new[] { Mac(2), Mac(3), Mac(4) }, rows.Select(r => r[1]));
        // The scope id is eth0's interface index read from sysfs; with an index of 2, Peer2's
        // expected address is "fe80::4e:44ff:fe54:2%2". Self is not expected among these rows.
        int scope = int.Parse(File.ReadAllText("/sys/class/net/eth0/ifindex"));
        Assert.Equal(new[] { 2, 3, 4 }.Select(n => "fe80::4e:44ff:fe54:" + n + "%" + scope), rows.Select(r => r[0]));
        Assert.Equal(new[] { "lab-peer2", "lab-peer3", "lab-peer4" }, rows.Select(r => r[3]));
    }

    [Fact]
    public void IpRangeDiscoversATypedRangeRefusesInvalidOnesAndClears()
    {
        App.StandardSettings();

        App.Do(App.Click("toolStripMenuItemIpRange"));
        Assert.Equal(new[] { "192.168.77.0", "192.168.77.14" }, App.On(() => new[] { App.Get<ToolStripTextBox>("toolStripTextBoxIpStart").Text, App.Get<ToolStripTextBox>("toolStripTextBoxIpEnd").Text }));

        App.Do(() => App.Get<ToolStripTextBox>("toolStripTextBoxIpStart").Text = Peer2);
        App.Do(App.Enter("toolStripTextBoxIpEnd", Peer3));
        App.WaitForDiscovery();
        Assert.Equal(new[] { Peer2, Peer3 }, App.Ips());

        foreach (var range in new[] { new[] { Peer3, Peer2, "Invalid IP Address Range!" }, new[] { Peer2, "192.168.77.255", "Invalid IP Address Range!" },
            new[] { "192.168.60.0", Peer2, "IP Address Range too large!" }, new[] { Peer2, "", "Invalid IP Address Range!" } })
        {
            App.Do(() => App.Get<ToolStripTextBox>("toolStripTextBoxIpStart").Text = range[0]);
            Assert.StartsWith(range[2], App.Message(App.Enter("toolStripTextBoxIpEnd", range[1])));
            // Waits after each refused range until the grid and Refresh are available again,
            // before the next range is typed.
            App.WaitForDiscovery();
        }

        App.Do(App.Click("toolStripMenuItemIpRangeClear"));
        Assert.Equal(new object[] { true, false, "", "" }, App.On(() => new object[] { App.Get<ToolStripMenuItem>("toolStripMenuItemIpRange").Visible,
            App.Get<ToolStripTextBox>("toolStripTextBoxIpStart").Visible, App.Get<ToolStripTextBox>("toolStripTextBoxIpStart").Text, App.Get<ToolStripTextBox>("toolStripTextBoxIpEnd").Text }));
    }

    [Fact]
    public void SearchKeepsRowsWithTheTextInAVisibleColumnAndClears()
    {
        App.StandardSettings();
        // The search box must be at least 200 pixels wide.
        Assert.True(App.On(() => App.Get<ToolStripTextBox>("toolStripTextBoxSearch").TextBox.Width) >= 200);

        App.Do(App.Enter("toolStripTextBoxSearch", "ProCurve"));
        // Only Peer3's row holds the text.
        Assert.Equal(new[] { Peer3 }, App.Ips());

        App.Do(() => App.Get<ToolStripTextBox>("toolStripTextBoxSearch").Text = "Lab bench");
        App.Do(App.Click("toolStripMenuItemSearchButton"));
        Assert.Equal(new[] { Peer4 }, App.Ips());

        App.Do(() => App.Get<DataGridViewColumn>("mySnmpLocation").Visible = false);
        App.Do(App.Click("toolStripMenuItemSearchButton"));
        // Peer4 matched only through its location, so once that column is hidden no row matches:
        // the search looks at visible columns only.
        Assert.Empty(App.Ips());

        App.Do(App.Click("toolStripMenuItemSearchClear"));
        Assert.Equal(4, App.Ips().Length);
    }

    [Fact]
    public void DeviceTypeFiltersOnNetworkingSnmpAndModelTypes()
    {
        App.StandardSettings();

        App.Do(App.Click("toolStripMenuItemHpNetworking"));
        // Self is absent from both filters, since it has no SNMP fields.
        Assert.Equal(new[] { Peer2, Peer3 }, App.Ips());
        App.Do(App.Click("toolStripMenuItemSnmpSupported"));
        Assert.Equal(new[] { Peer2, Peer3, Peer4 }, App.Ips());
        App.Do(App.Click("toolStripMenuItemAllDevices"));
        Assert.Equal(4, App.Ips().Length);

        // The model entries follow the first three fixed items of the Device Type menu; their text
        // is trimmed before it is compared.
        var types = App.On(() => App.Get<ToolStripMenuItem>("toolStripMenuItemDeviceType").DropDownItems.Cast<ToolStripItem>().Skip(3).ToArray());
        Assert.Equal(new[] { "1820-8G", "2510-24" }, types.Select(t => t.Text.Trim()));
        App.Do(App.Click(types[1]));
        Assert.Equal(new[] { Peer3 }, App.Ips());

        App.Do(App.Click("toolStripMenuItemSettings"));
        App.Do(() => App.Get<RadioButton>("radioButtonHpNetworkingDevices").Checked = true);
        App.Do(App.Click("buttonSettingsSave"));
        // Start(false) closes the window and restarts the program without clearing the settings,
        // so the saved HP-networking filter must apply to the new discovery.
        App.Start(false);
        App.WaitForDiscovery();
        Assert.Equal(new[] { Peer2, Peer3 }, App.Ips());
    }

    [Fact]
    public void RecentlyAddedKeepsDevicesWithNoContactOrLocationAndAShortUptime()
    {
        App.StandardSettings();

        App.Do(App.Click("toolStripMenuItemNew"));
        // Only Peer3 qualifies; the earlier test shows its contact and location as "Unknown".
        Assert.Equal(new[] { Peer3 }, App.Ips());
        App.Do(App.Click("toolStripMenuItemNewAndOld"));
        Assert.Equal(4, App.Ips().Length);
    }

    [Fact]
    public void SortingComparesIpAddressesInAddressOrderAndCountersInNumberOrder()
    {
        // Mono's DataGridView never raises SortCompare: it is raised here as .NET's Sort raises it for each pair
        App.Start(true);
        var grid = App.Get<DataGridView>("dataGridView1");
        // Gives the sign of SortResult when the program handled the event and 0 otherwise, so an
        // unhandled column fails the asserts below.
        Func<string, string, string, int> compare = (column, a, b) => App.On(() =>
        {
            var e = new DataGridViewSortCompareEventArgs(grid.Columns[column], a, b, 0, 1);
            typeof(DataGridView).GetMethod("OnSortCompare", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { e });
            return e.Handled ? Math.Sign(e.SortResult) : 0;
        });

        // Compared as text, "9" sorts after "1", so -1 here proves that the last octet is compared
        // as a number.
        Assert.Equal(-1, compare("IpAddress", "192.168.77.9", "192.168.77.10"));
        Assert.Equal(1, compare("IpAddress", "192.168.78.1", "192.168.77.10"));
        // IPv4 addresses sort before IPv6 ones in both argument orders, and IPv6 addresses compare
        // by their value, with 1 before a.
        Assert.Equal(-1, compare("IpAddress", "192.168.77.10", "fe80::1%2"));
        Assert.Equal(1, compare("IpAddress", "fe80::1%2", "192.168.77.10"));
        Assert.Equal(-1, compare("IpAddress", "fe80::1%2", "fe80::a%2"));
        // The counter is compared as a number, so 9 sorts before 10.
        Assert.Equal(-1, compare("columnCounter", "9", "10"));
        Assert.Equal(1, compare("columnCounter", "10", "9"));
    }

    [Fact]
    public void ClickingAnIpAddressOpensItsWebUiWithTheChosenScheme()
    {
        // Mono hands Process.Start's URL to exec first, as a path: a recorder at that path shows what was opened
        string dir = Path.Combine(Path.GetTempPath(), "webui-" + Guid.NewGuid());
        string log = Path.Combine(dir, "opened");
        string[] urls = { "https://" + Peer2, "http://[fe80::1%2]" };
        foreach (string url in urls)
        {
            // Path.Combine keeps the URL's "https:" and empty segments, so each script sits at dir
            // + "/" + url and its folders are created first.
            Directory.CreateDirectory(Path.Combine(dir, Path.GetDirectoryName(url)));
            // Each script appends its own path to the log, so the line minus the dir prefix and
            // the slash is the URL that was opened.
            File.WriteAllText(Path.Combine(dir, url), "#!/bin/sh\necho \"$0\" >> " + log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(dir, url) + "\"").WaitForExit();
        }
        // The scripts sit at relative paths, so the current directory must be dir before the
        // program opens anything.
        Environment.CurrentDirectory = dir;
        App.StandardSettings();
        var grid = App.Get<DataGridView>("dataGridView1");
        int peer2 = App.On(() => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == Peer2).Index);
        // An IPv6 row is added by hand because an IPv4 discovery lists none; its counter cell is
        // "1" like the discovered ones.
        int v6 = App.On(() => grid.Rows.Add("fe80::1%2", "", "", "", "", "", "1", ""));
        Action<int> click = row => typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });

        App.Do(App.Click("toolStripMenuItemHTTPS"));
        App.Do(() => click(peer2));
        App.Do(App.Click("toolStripMenuItemHttp"));
        // Under plain HTTP the IPv6 address must appear in brackets, as urls[1] expects.
        App.Do(() => click(v6));

        // Both clicks are checked together after at most 10 seconds, sorted, because the order in
        // which the scripts write is not fixed.
        App.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 2, 10);
        Assert.Equal(urls.OrderBy(u => u), File.ReadAllLines(log).Select(l => l.Substring(dir.Length + 1)).OrderBy(u => u));
    }

    [Fact]
    public void CancelStopsADiscoveryInProgress()
    {
        App.StandardSettings();

        // Both clicks run in one call on the UI thread, so Cancel arrives before the discovery can
        // add any row, and the grid stays empty.
        App.Do(() => { App.Click("toolStripMenuItemRefresh")(); App.Click("buttonCancel")(); });
        App.WaitForDiscovery();

        Assert.Empty(App.Rows());
        // The Stopping label must be hidden again once the cancelled discovery has wound down.
        Assert.False(App.On(() => App.Get<ToolStripStatusLabel>("toolStripStatusLabelStopping").Visible));
    }

    [Fact]
    public void InfoShowsTheVersionAndThisPcsInterfaces()
    {
        App.StandardSettings();

        string info = App.Message(App.Click("toolStripMenuItemAbout"));

        Assert.StartsWith("DRARORO Network Discovery Tool\nVersion x.x.x.x\n", info);
        // Checks Self's address, its /28 mask and its MAC in the tab-separated interface list.
        Assert.Contains("IP: \t" + Self + "\nMask: \t255.255.255.240\nMAC: \t" + Mac(1), info);
    }

    [Fact]
    public void HelpOpensHelpTextFromTheExesFolder()
    {
        App.Start(true);

        // The help file must be copied next to the test assembly, since the program looks for it
        // in the folder of the exe.
        Assert.Contains("<title>Network Discovery Tool - Help</title>", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HelpText.htm")));
        // Mono 6.8 cannot shell-execute an .htm file: the program then says where the file must be
        Assert.Contains("'HelpText.htm'", App.Message(App.Click("toolStripMenuItemHelp")));
    }

    [Fact]
    public void ClosingTheWindowClosesTheSnmpSession()
    {
        App.Start(true);
        // The handle is read before Stop, while the program still holds it.
        IntPtr session = (IntPtr)typeof(Form1).GetField("session", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

        App.Stop();

        // SnmpClose fails only when the handle is no longer known, which shows that the program
        // closed the session itself when its window closed.
        Assert.Equal(SNMPAPI_STATUS.SNMPAPI_FAILURE, SnmpAPI.SnmpClose(session));
    }
}

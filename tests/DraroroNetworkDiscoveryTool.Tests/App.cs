using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HpNetworkDiscoveryTool;

// Runs the program in this process as Program.Main joins it (Form1 on its own UI thread) and drives its controls.
static class App
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static readonly Type program = typeof(Form1).Assembly.GetType("HpNetworkDiscoveryTool.Program");
    static Thread ui;
    static BlockingCollection<bool> starts = new BlockingCollection<bool>();
    static AutoResetEvent ended = new AutoResetEvent(false);
    static bool running;

    public static Form1 Form
    {
        get { return (Form1)program.GetField("mainForm").GetValue(null); }
    }

    // A new start of the program: Form1's static state as in a new process; firstStart: no saved settings.
    // Every start runs on the same UI thread: Mono's WindowsFormsSynchronizationContext posts to the first one.
    public static void Start(bool firstStart)
    {
        Stop();
        // Runs Form1's static initializers again, so statics left by the previous start, such as
        // the SNMP session and the config, begin as in a new process.
        typeof(Form1).TypeInitializer.Invoke(null, null);
        if (firstStart)
        {
            Form1.config.AppSettings.Settings.Clear();
            Form1.config.Save();
        }
        // Cleared so the wait below sees the form of this start, not the closed one from the last
        // start.
        program.GetField("mainForm").SetValue(null, null);
        if (ui == null)
        {
            // Created once and fed through starts: each item runs Main to its end, then signals
            // ended for Stop.
            ui = new Thread(() =>
            {
                foreach (bool start in starts.GetConsumingEnumerable())
                {
                    program.GetMethod("Main", Any).Invoke(null, null);
                    ended.Set();
                }
            });
            ui.IsBackground = true;
            // Windows Forms expects its UI thread to be a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }
        starts.Add(true);
        running = true;
        // Form.Visible is read through On, which needs a window handle, so IsHandleCreated is
        // checked first.
        WaitFor(() => Form != null && Form.IsHandleCreated && On(() => Form.Visible));
    }

    // Closes the window a moment after the last action, as a user would: Mono at times leaves the loop of
    // Application.Run waiting for ever when the window closes right after a message box has
    public static void Stop()
    {
        if (running)
        {
            running = false;
            Thread.Sleep(1000);
            // Close runs on the window's thread. Main then returns, and the UI thread sets ended.
            Form.BeginInvoke(new Action(Form.Close));
            if (!ended.WaitOne(60000))
            {
                throw new TimeoutException("The window did not close");
            }
        }
    }

    // Runs f on the window's thread, as the program's own code runs
    public static T On<T>(Func<T> f)
    {
        // BeginInvoke with a bounded wait, not Invoke, so a hung UI thread fails the test after 60
        // s instead of blocking it.
        IAsyncResult call = Form.BeginInvoke(f);
        if (!call.AsyncWaitHandle.WaitOne(60000))
        {
            throw new TimeoutException("The window's thread did not answer");
        }
        return (T)Form.EndInvoke(call);
    }

    public static void Do(Action a)
    {
        On(() => { a(); return true; });
    }

    public static T Get<T>(string name)
    {
        return (T)typeof(Form1).GetField(name, Any).GetValue(Form);
    }

    public static void WaitFor(Func<bool> condition, int seconds = 120)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            if (DateTime.Now > end)
            {
                throw new TimeoutException();
            }
            Thread.Sleep(100);
        }
    }

    public static void WaitForDiscovery()
    {
        // A discovery is over once the grid shows and Refresh is enabled again.
        WaitFor(() => On(() => Get<DataGridView>("dataGridView1").Visible && Get<ToolStripMenuItem>("toolStripMenuItemRefresh").Enabled));
    }

    // A click on a button or a menu item, as a user's: a menu item's drop-down opened, the item selected, then clicked
    public static Action Click(string name)
    {
        return Click(Get<object>(name));
    }

    public static Action Click(object control)
    {
        return () =>
        {
            ToolStripItem item = control as ToolStripItem;
            if (item == null)
            {
                ((Button)control).PerformClick();
                return;
            }
            ToolStripDropDownItem owner = item.OwnerItem as ToolStripDropDownItem;
            if (owner != null)
            {
                owner.ShowDropDown();
            }
            item.Select();
            item.PerformClick();
        };
    }

    // Text typed into a menu text box, then Enter
    public static Action Enter(string name, string text)
    {
        ToolStripTextBox box = Get<ToolStripTextBox>(name);
        return () =>
        {
            box.Text = text;
            // OnKeyPress is protected, so it is called by reflection. It raises the box's KeyPress
            // with Enter as the program's handler sees it.
            typeof(ToolStripControlHost).GetMethod("OnKeyPress", Any).Invoke(box, new object[] { new KeyPressEventArgs('\r') });
        };
    }

    // Starts the action and returns the text of the message box it leads to, closing the box as a user would
    public static string Message(Action a)
    {
        Func<Form> openBox = () => On(() => Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"));
        // Posted, not run through On, because the action blocks in the modal box until the box is
        // closed below.
        Form.BeginInvoke(a);
        Form box = null;
        WaitFor(() => (box = openBox()) != null, 30);
        string text = (string)box.GetType().GetField("msgbox_text", Any).GetValue(box);
        Do(box.Close);
        WaitFor(() => openBox() == null, 30);
        return text;
    }

    // The visible rows, each in column order: IP, MAC, uptime, name, contact, location, counter, description
    public static string[][] Rows()
    {
        return On(() => Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray());
    }

    public static string[] Ips()
    {
        // Ordinal order, which matches address order only while the last parts have one digit, as
        // in the lab.
        return Rows().Select(r => r[0]).OrderBy(ip => ip).ToArray();
    }

    // First start, then Standard Settings: the factory defaults and a discovery of the local subnet
    public static void StandardSettings()
    {
        Start(true);
        Do(Click("buttonStandardSettings"));
        WaitForDiscovery();
    }
}

/*
 * Runs the Windows Forms app on an STA thread and keeps the main window in static mainForm, where
 * any code can reach it.
 */
using System;
using System.Windows.Forms;

namespace HpNetworkDiscoveryTool
{
    static class Program
    {
        public static Form1 mainForm;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mainForm = new Form1();
            Application.Run(mainForm);
        }
    }
}

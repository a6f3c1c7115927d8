using System;
using System.Windows.Forms;

namespace MA5042
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the main window's message loop on this thread; the process exits when that
            // window closes.
            Application.Run(new MainDlg());
        }
    }
}

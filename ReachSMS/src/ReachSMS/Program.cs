using System;
using System.Windows.Forms;

namespace ReachSMS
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
            // Must run before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            // Run returns once the splash form closes, which ends the program.
            Application.Run(new Splash());
        }
    }
}

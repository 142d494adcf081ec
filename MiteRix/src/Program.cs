using System;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The command-line arguments are passed straight to the main form.
            Application.Run(new frmMain(args));
        }
    }
}

/*
 * Enables visual styles, then runs a dlgJobs window built from the command-line arguments until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
  static class Program
  {
    [STAThread]
    static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new dlgJobs(args));
    }
  }
}

// Stand-in for OpenStoreConfig.exe, another vendor's program that configures an Open Store PC
// and that these machines lack. MiteRix starts it with /remote:<PC> /username:<user>
// /password:<password>; this stand-in only shows in a window the values it was given.
using System;
using System.Windows.Forms;

namespace OpenStoreConfig
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string remote = "", username = "", password = "";
            foreach (string arg in args)
            {
                if (arg.StartsWith("/remote:", StringComparison.OrdinalIgnoreCase))
                    remote = arg.Substring("/remote:".Length);
                else if (arg.StartsWith("/username:", StringComparison.OrdinalIgnoreCase))
                    username = arg.Substring("/username:".Length);
                else if (arg.StartsWith("/password:", StringComparison.OrdinalIgnoreCase))
                    password = arg.Substring("/password:".Length);
            }
            MessageBox.Show("remote: " + remote + "\nusername: " + username + "\npassword: " + password, "OpenStoreConfig");
        }
    }
}

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Garranix.Tools.Network
{
    /// <summary>
    /// Connects to and disconnects from a remote machine's IPC$ share through mpr.dll, so that
    /// its registry and files can be reached with the given Windows credentials.
    /// </summary>
    public class MELMEVIONetwork
    {
        private const int RESOURCETYPE_ANY = 0;
        // Lets Windows ask the user for credentials when the given ones are refused; a cancelled
        // prompt ends in error 1223.
        private const int CONNECT_INTERACTIVE = 0x08;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection3(IntPtr hwndOwner, ref NETRESOURCE lpNetResource, string lpPassword, string lpUserName, int dwFlags);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetCancelConnection2(string lpName, int dwFlags, bool fForce);

        private int hwnd;
        private string remoteName;
        private string userName;
        private string password;

        /// <summary>
        /// hwnd owns any credential prompt. With a domain the user becomes domain\user.
        /// </summary>
        public MELMEVIONetwork(int hwnd, string machine, string domain, string user, string password)
        {
            this.hwnd = hwnd;
            this.remoteName = @"\\" + machine + @"\IPC$";
            this.userName = string.IsNullOrEmpty(domain) ? user : domain + @"\" + user;
            this.password = password;
        }

        /// <summary>
        /// Returns true when connected; a failure code is thrown as Win32Exception.
        /// </summary>
        public bool ConnectIPC()
        {
            NETRESOURCE resource = new NETRESOURCE();
            resource.dwType = RESOURCETYPE_ANY;
            resource.lpRemoteName = remoteName;

            int result = WNetAddConnection3(new IntPtr(hwnd), ref resource, password, userName, CONNECT_INTERACTIVE);
            if (result != 0)
            {
                throw new Win32Exception(result);
            }
            return true;
        }

        /// <summary>
        /// Returns true when the connection is cancelled; a failure code (2250 when there is no
        /// connection) is thrown as Win32Exception.
        /// </summary>
        public bool DisconnectIPC()
        {
            int result = WNetCancelConnection2(remoteName, 0, true);
            if (result != 0)
            {
                throw new Win32Exception(result);
            }
            return true;
        }
    }
}

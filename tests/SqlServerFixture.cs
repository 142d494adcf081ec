using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garranix.Tools.ADO;
using Xunit;

namespace Garranix.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in built with the solution on a fresh data folder, and ends it.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        private readonly Process server;
        public readonly string Data = Path.Combine(Path.GetTempPath(), "garranix-sqltest-" + Guid.NewGuid().ToString("N"));

        public SqlServerFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Garranix.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            string dll = Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --data \"" + Data + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The stand-in prints one line once its databases are seeded and its ports listen.
            string ready = server.StandardOutput.ReadLine();
            if (ready == null || !ready.StartsWith("SQL Server stand-in"))
                throw new InvalidOperationException("The SQL Server stand-in " + dll + " did not start: " + ready);
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Data, true);
        }

        /// <summary>
        /// Connection details as MiteRix builds them; the default instance unless one is named.
        /// </summary>
        public static ConnInfo Conn(string instance = "", string pwd = null)
        {
            string def = instance == "" ? "<sql-password>" : "<sql-password-2>";
            return new ConnInfo("127.0.0.1", instance, "sa", pwd ?? def, "support", "pw", 15, 30);
        }

        /// <summary>
        /// Runs action while a timer hands every other open form (message box, dialog) to answer,
        /// which closes it; returns what action returned.
        /// </summary>
        public static T Answering<T>(Func<Form, bool> answer, Func<T> action)
        {
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (answer(f))
                            f.Close();
                };
                timer.Start();
                return action();
            }
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}

// Stand-in for SQL Server (+ SQL Server Agent + SQL Browser), for running and testing the Garranix
// tools where no SQL Server can be had. One process serves the instances of instances.conf over
// TDS on 127.0.0.1 (named instances found through SSRP on UDP), keeps each database in a SQLite
// file created at start from seed/<DATABASE>.sql (run through its own T-SQL engine), copies
// seed/C to the data folder as the store PC's C: drive, and runs the agent's jobs.
// Usage: dotnet SqlServer.dll [--config FILE] [--data DIR] [--keep]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    class Instance
    {
        public string Name, Version, Level, DataDir, CDrive;
        public int Port;
        public Dictionary<string, string> Logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<string> Databases = new List<string>();
        public Agent Agent;
        public readonly object Lock = new object();
        public bool IsDefault { get { return Name == "MSSQLSERVER"; } }
        public string ServerName { get { return IsDefault ? Environment.MachineName : Environment.MachineName + "\\" + Name; } }
        public string DbPath(string db) { return Path.Combine(DataDir, db + ".db"); }
        public string FindDb(string name) { return Databases.Find(d => string.Equals(d, name, StringComparison.OrdinalIgnoreCase)); }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            string conf = Path.Combine(AppContext.BaseDirectory, "instances.conf");
            string data = Path.Combine(Path.GetTempPath(), "garranix-sqlserver");
            bool keep = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--config") conf = args[++i];
                else if (args[i] == "--data") data = args[++i];
                else if (args[i] == "--keep") keep = true;
                else { Console.Error.WriteLine("usage: SqlServer [--config FILE] [--data DIR] [--keep]"); return 2; }
            }
            var instances = new List<Instance>();
            int browser = 1434;
            foreach (string line in File.ReadAllLines(conf))
            {
                string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0 || f[0].StartsWith("#")) continue;
                var inst = f.Length > 1 ? instances.Find(x => x.Name == f[1]) : null;
                if (f[0] == "browser") browser = int.Parse(f[1]);
                else if (f[0] == "instance") instances.Add(new Instance { Name = f[1], Port = int.Parse(f[2]), Version = f[3], Level = f[4] });
                else if (f[0] == "login") inst.Logins[f[2]] = f[3];
                else if (f[0] == "databases") inst.Databases.AddRange(f.Skip(2));
            }
            string seed = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(conf)), "seed");
            // Unless --keep is given, every start wipes the data folder, so each database is
            // rebuilt from seed; SQL Server keeps its databases between restarts.
            if (!keep && Directory.Exists(data)) Directory.Delete(data, true);
            string cdrive = Path.Combine(data, "C");
            if (!Directory.Exists(cdrive)) Copy(Path.Combine(seed, "C"), cdrive);
            try
            {
                foreach (var inst in instances) Seed(inst, seed, Path.Combine(data, inst.Name), cdrive);
            }
            catch (SqlErr e)
            {
                Console.Error.WriteLine("seed failed: " + e.Message);
                return 1;
            }
            foreach (var inst in instances)
            {
                var listener = new TcpListener(IPAddress.Loopback, inst.Port);
                listener.Start();
                var i2 = inst;
                Background(() =>
                {
                    while (true)
                    {
                        Socket s = listener.AcceptSocket();
                        s.NoDelay = true;
                        Background(() => new TdsConn(i2, s).Run());
                    }
                });
            }
            // SQL Browser takes UDP 1434 on all addresses; here the port comes from the config and
            // only loopback gets answers.
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, browser));
            Background(() => Browser(udp, instances));
            Background(() =>
            {
                while (true)
                {
                    Thread.Sleep(2000);
                    foreach (var inst in instances)
                    {
                        try { inst.Agent.Tick(); }
                        catch (Exception e) { Console.Error.WriteLine("agent " + inst.Name + ": " + e.Message); }
                    }
                }
            });
            Console.WriteLine("SQL Server stand-in: " + string.Join(", ", instances.Select(x => x.Name + " on 127.0.0.1:" + x.Port)) +
                "; browser on UDP 127.0.0.1:" + browser + "; data in " + data);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static void Background(ThreadStart f) { new Thread(f) { IsBackground = true }.Start(); }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            if (!Directory.Exists(from)) return;
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        /// <summary>
        /// Creates the instance's missing database files (master with sysdatabases from the
        /// config), then runs seed/DATABASE.sql in each new one.
        /// </summary>
        static void Seed(Instance inst, string seed, string dir, string cdrive)
        {
            inst.DataDir = dir;
            inst.CDrive = cdrive;
            inst.Agent = new Agent(inst);
            Directory.CreateDirectory(dir);
            var fresh = inst.Databases.Where(db => !File.Exists(inst.DbPath(db))).ToList();
            foreach (string db in fresh)
                using (var c = new SqliteConnection("Data Source=" + inst.DbPath(db) + ";Pooling=False"))
                {
                    c.Open();
                    var sql = new StringBuilder("CREATE TABLE __procedures (name TEXT COLLATE NOCASE PRIMARY KEY, body TEXT);");
                    if (db == "master")
                    {
                        sql.Append("CREATE TABLE sysdatabases (name nvarchar(128) COLLATE NOCASE, dbid smallint, database_id int, crdate datetime, create_date datetime, filename nvarchar(260));");
                        string now = Functions.Date(DateTime.Now);
                        for (int i = 0; i < inst.Databases.Count; i++)
                            sql.AppendFormat("INSERT INTO sysdatabases VALUES ('{0}', {1}, {1}, '{2}', '{2}', 'C:\\Program Files\\Microsoft SQL Server\\MSSQL\\DATA\\{0}.mdf');", inst.Databases[i], i + 1, now);
                    }
                    using (var cmd = c.CreateCommand()) { cmd.CommandText = sql.ToString(); cmd.ExecuteNonQuery(); }
                }
            foreach (string db in fresh)
            {
                string file = Path.Combine(seed, db + ".sql");
                if (!File.Exists(file)) continue;
                var s = new Session(inst, db, "sa");
                try { s.Batch(File.ReadAllText(file), new Scope()); }
                catch (SqlErr e) { throw new SqlErr(e.Number, inst.Name + " " + db + ".sql: " + e.Message); }
                finally { s.Close(); }
            }
        }

        /// <summary>
        /// SQL Browser (SSRP): CLNT_UCAST_INST names one instance, CLNT_BCAST_EX/CLNT_UCAST_EX ask
        /// for all; SVR_RESP gives each instance's tcp port.
        /// </summary>
        static void Browser(UdpClient udp, List<Instance> instances)
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] req = udp.Receive(ref from);
                if (req.Length == 0) continue;
                IEnumerable<Instance> found = instances;
                if (req[0] == 4)
                {
                    string name = Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0');
                    found = instances.Where(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                }
                else if (req[0] != 2 && req[0] != 3) continue;
                string text = string.Concat(found.Select(x => "ServerName;" + Environment.MachineName + ";InstanceName;" + x.Name +
                    ";IsClustered;No;Version;" + x.Version + ";tcp;" + x.Port + ";;"));
                if (text == "") continue;
                byte[] body = Encoding.ASCII.GetBytes(text);
                var resp = new byte[body.Length + 3];
                resp[0] = 5;
                resp[1] = (byte)body.Length;
                resp[2] = (byte)(body.Length >> 8);
                Array.Copy(body, 0, resp, 3, body.Length);
                udp.Send(resp, resp.Length, from);
            }
        }
    }
}

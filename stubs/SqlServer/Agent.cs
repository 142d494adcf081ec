// Stand-in for SQL Server (+ Agent + Browser): SQL Server Agent. msdb's job procedures (sp_help_job,
// sp_help_jobstep, sp_start_job, sp_stop_job, sp_update_job, sp_help_jobhistory,
// sp_update_jobschedule, sp_add_jobschedule), job runs in the background through the T-SQL engine, the check for
// scheduled runs, and master's xp_cmdshell for 'type "<file>"' and 'echo <text> >> <file>'.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    class Agent
    {
        class Run { public volatile bool Stop; }

        readonly Instance inst;
        readonly Dictionary<string, Run> running = new Dictionary<string, Run>(StringComparer.OrdinalIgnoreCase);
        Session ticker;

        public Agent(Instance inst) { this.inst = inst; }

        public static void Register(Dictionary<string, Action<Session, List<Arg>>> p)
        {
            p["sp_help_job"] = HelpJob;
            p["sp_help_jobstep"] = HelpJobStep;
            p["sp_start_job"] = StartJob;
            p["sp_stop_job"] = StopJob;
            p["sp_update_job"] = UpdateJob;
            p["sp_help_jobhistory"] = HelpJobHistory;
            p["sp_update_jobschedule"] = (s, a) => UpdateJobSchedule(s, a, false);
            p["sp_add_jobschedule"] = (s, a) => UpdateJobSchedule(s, a, true);
            p["xp_cmdshell"] = CmdShell;
        }

        static string Id(object guid) { return Session.Str(guid).ToUpperInvariant(); }
        static string Now(string format) { return DateTime.Now.ToString(format, CultureInfo.InvariantCulture); }

        /// <summary>
        /// The job named by @job_id or @job_name: { id, name }; error 14262 when there is none.
        /// </summary>
        static string[] Job(Session s, List<Arg> a, bool required = true)
        {
            object id = Session.Get(a, "@job_id"), name = Session.Get(a, "@job_name", 0);
            if (id == null && name == null)
            {
                if (required) throw new SqlErr(14294, "Supply either @job_id or @job_name to identify the job.");
                return null;
            }
            var t = id != null ? s.Query("msdb", "SELECT job_id, name FROM main.sysjobs WHERE job_id = @v", "@v", Id(id))
                : s.Query("msdb", "SELECT job_id, name FROM main.sysjobs WHERE name = @v", "@v", name);
            if (t.Rows.Count == 0)
                throw new SqlErr(14262, id != null ? "The specified @job_id ('" + id + "') does not exist." : "The specified @job_name ('" + name + "') does not exist.");
            return new[] { Id(t.Rows[0][0]), (string)t.Rows[0][1] };
        }

        static void Send(Session s, Table t)
        {
            s.Out.Table(t);
            s.Out.Done(0xC1, t.Rows.Count);
        }

        static void HelpJob(Session s, List<Arg> a)
        {
            var j = Job(s, a, false);
            const string next = "(SELECT c.{0} FROM main.sysjobschedules c WHERE c.job_id = j.job_id AND c.next_run_date > 0 ORDER BY c.next_run_date, c.next_run_time LIMIT 1)";
            // Gives one result set even when a job is named, with category always '[Uncategorized
            // (Local)]', owner always 'sa' and start_step_id always 1. SQL Server's sp_help_job
            // reports each job's own values and, for a named job, adds result sets for its steps,
            // schedules and target servers.
            var t = s.Query("msdb", "SELECT j.job_id, @srv AS originating_server, j.name, j.enabled, j.description, 1 AS start_step_id, " +
                "'[Uncategorized (Local)]' AS category, 'sa' AS owner, j.date_created, ifnull(v.last_run_date, 0) AS last_run_date, " +
                "ifnull(v.last_run_time, 0) AS last_run_time, ifnull(v.last_run_outcome, 5) AS last_run_outcome, " +
                "ifnull(" + string.Format(next, "next_run_date") + ", 0) AS next_run_date, ifnull(" + string.Format(next, "next_run_time") + ", 0) AS next_run_time, " +
                "4 AS current_execution_status, (SELECT count(*) FROM main.sysjobsteps p WHERE p.job_id = j.job_id) AS has_step " +
                "FROM main.sysjobs j LEFT JOIN main.sysjobservers v ON v.job_id = j.job_id WHERE @id IS NULL OR j.job_id = @id ORDER BY j.name",
                "@srv", s.Inst.ServerName, "@id", j == null ? null : j[0]);
            int k = t.Cols.FindIndex(c => c.Name == "current_execution_status");
            t.Cols[k].Type = CT.Int;
            // Only 1 (executing) or 4 (idle) is reported here. SQL Server Agent also reports the
            // other states, such as between retries.
            foreach (var row in t.Rows) row[k] = s.Inst.Agent.IsRunning(Id(row[0])) ? 1 : 4;
            Send(s, t);
        }

        static void HelpJobStep(Session s, List<Arg> a)
        {
            var j = Job(s, a);
            // flags, on_success_action, on_fail_action and retry_attempts are fixed values here,
            // not the step's stored settings as in SQL Server.
            Send(s, s.Query("msdb", "SELECT step_id, step_name, subsystem, command, 0 AS flags, 1 AS on_success_action, 2 AS on_fail_action, " +
                "database_name, 0 AS retry_attempts FROM main.sysjobsteps WHERE job_id = @id ORDER BY step_id", "@id", j[0]));
        }

        static void StartJob(Session s, List<Arg> a)
        {
            var j = Job(s, a);
            if (!s.Inst.Agent.Start(j[0], j[1], "User " + s.User))
                throw new SqlErr(22022, "SQLServerAgent Error: Request to run job " + j[1] + " (from User " + s.User + ") refused because the job is already running from a request by User " + s.User + ".");
            s.Out.Message(0, "Job '" + j[1] + "' started successfully.");
        }

        static void StopJob(Session s, List<Arg> a)
        {
            var j = Job(s, a);
            if (!s.Inst.Agent.Stop(j[0]))
                throw new SqlErr(22022, "SQLServerAgent Error: Job " + j[1] + " is not currently running.");
            s.Out.Message(0, "Job '" + j[1] + "' stopped successfully.");
        }

        static void UpdateJob(Session s, List<Arg> a)
        {
            var j = Job(s, a);
            // Only @enabled, @description and @new_name take effect, and every other sp_update_job
            // parameter is ignored.
            s.NonQuery("msdb", "UPDATE main.sysjobs SET enabled = ifnull(@e, enabled), description = ifnull(@d, description), name = ifnull(@n, name) WHERE job_id = @id",
                "@e", Session.Get(a, "@enabled"), "@d", Session.Get(a, "@description"), "@n", Session.Get(a, "@new_name"), "@id", j[0]);
        }

        static void HelpJobHistory(Session s, List<Arg> a)
        {
            var j = Job(s, a, false);
            // @mode and SQL Server's other history filters are ignored, so every call gives the
            // full column set, newest first, with empty operator names. SQL Server's default mode
            // gives a summary.
            Send(s, s.Query("msdb", "SELECT h.instance_id, h.job_id, j.name AS job_name, h.step_id, h.step_name, h.sql_message_id, h.sql_severity, " +
                "h.message, h.run_status, h.run_date, h.run_time, h.run_duration, '' AS operator_emailed, '' AS operator_netsent, '' AS operator_paged, " +
                "h.retries_attempted, h.server FROM main.sysjobhistory h JOIN main.sysjobs j ON j.job_id = h.job_id " +
                "WHERE @id IS NULL OR h.job_id = @id ORDER BY h.instance_id DESC", "@id", j == null ? null : j[0]));
        }

        /// <summary>
        /// A one-time schedule: the job's next run becomes @active_start_date/@active_start_time
        /// (cleared with @enabled = 0); sp_add_jobschedule adds it beside the job's other schedules.
        /// </summary>
        static void UpdateJobSchedule(Session s, List<Arg> a, bool add)
        {
            var j = Job(s, a);
            bool off = Convert.ToInt64(Session.Get(a, "@enabled") ?? 1L) == 0;
            object date = off ? 0L : Session.Get(a, "@active_start_date") ?? long.Parse(Now("yyyyMMdd"));
            object time = off ? 0L : Session.Get(a, "@active_start_time") ?? 0L;
            // @name and the frequency arguments are ignored, so an update changes every schedule
            // of the job and none recurs. SQL Server picks the schedule by name.
            if (add || s.NonQuery("msdb", "UPDATE main.sysjobschedules SET next_run_date = @d, next_run_time = @t WHERE job_id = @id", "@d", date, "@t", time, "@id", j[0]) == 0)
                s.NonQuery("msdb", "INSERT INTO main.sysjobschedules (job_id, next_run_date, next_run_time) VALUES (@id, @d, @t)", "@d", date, "@t", time, "@id", j[0]);
        }

        /// <summary>
        /// A Windows path C:\... in the data folder's C drive, matched without regard to case.
        /// </summary>
        static string MapPath(Instance inst, string win)
        {
            if (!Regex.IsMatch(win, @"^[cC]:[\\/]")) throw new SqlErr(50000, "xp_cmdshell: the SQL Server stand-in maps only C:\\ paths, not " + win + ".");
            string cur = inst.CDrive;
            foreach (string seg in win.Substring(3).Split('\\', '/').Where(x => x != ""))
            {
                string found = Directory.Exists(cur) ? Directory.EnumerateFileSystemEntries(cur).FirstOrDefault(e => string.Equals(Path.GetFileName(e), seg, StringComparison.OrdinalIgnoreCase)) : null;
                cur = found ?? Path.Combine(cur, seg);
            }
            return cur;
        }

        static void CmdShell(Session s, List<Arg> a)
        {
            // xp_cmdshell runs here without the sp_configure setting that SQL Server requires
            // before it can be used.
            string cmd = Session.Str(Session.Get(a, "@command_string", 0)) ?? "";
            var t = new Table();
            t.Cols.Add(new Col { Name = "output", Type = CT.NVarChar });
            Match m;
            if ((m = Regex.Match(cmd, "^\\s*type\\s+\"?([^\"]+?)\"?\\s*$", RegexOptions.IgnoreCase)).Success)
            {
                string path = MapPath(s.Inst, m.Groups[1].Value);
                if (File.Exists(path)) foreach (string line in File.ReadAllLines(path)) t.Rows.Add(new object[] { line == "" ? null : line });
                else t.Rows.Add(new object[] { "The system cannot find the file specified." });
            }
            else if ((m = Regex.Match(cmd, "^\\s*echo\\s+(.*?)\\s*(>>?)\\s*\"?([^\">]+?)\"?\\s*$", RegexOptions.IgnoreCase)).Success)
            {
                string path = MapPath(s.Inst, m.Groups[3].Value);
                if (!Directory.Exists(Path.GetDirectoryName(path))) t.Rows.Add(new object[] { "The system cannot find the path specified." });
                else if (m.Groups[2].Value == ">>") File.AppendAllText(path, m.Groups[1].Value + "\r\n");
                else File.WriteAllText(path, m.Groups[1].Value + "\r\n");
            }
            else throw new SqlErr(50000, "xp_cmdshell: the SQL Server stand-in runs only 'type \"<file>\"' and 'echo <text> >> <file>', not: " + cmd);
            t.Rows.Add(new object[] { null });
            Send(s, t);
        }

        public bool IsRunning(string id) { lock (running) return running.ContainsKey(id); }

        public bool Start(string id, string name, string by)
        {
            var run = new Run();
            lock (running)
            {
                if (running.ContainsKey(id)) return false;
                running[id] = run;
            }
            new Thread(() => Execute(id, by, run)) { IsBackground = true }.Start();
            return true;
        }

        public bool Stop(string id)
        {
            lock (running)
            {
                Run r;
                if (!running.TryGetValue(id, out r)) return false;
                r.Stop = true;
                return true;
            }
        }

        static int Hms(TimeSpan t) { return (int)t.TotalHours * 10000 + t.Minutes * 100 + t.Seconds; }

        void History(Session s, string id, object step, object stepName, int msgId, int severity, string msg, int status, DateTime start)
        {
            s.NonQuery("msdb", "INSERT INTO main.sysjobhistory (job_id, step_id, step_name, sql_message_id, sql_severity, message, run_status, run_date, run_time, " +
                "run_duration, operator_id_emailed, operator_id_netsent, operator_id_paged, retries_attempted, server) VALUES (@id, @s, @n, @m, @v, @t, @r, @d, @h, @u, 0, 0, 0, 0, @srv)",
                "@id", id, "@s", step, "@n", stepName, "@m", msgId, "@v", severity, "@t", msg, "@r", status,
                "@d", int.Parse(start.ToString("yyyyMMdd", CultureInfo.InvariantCulture)), "@h", int.Parse(start.ToString("HHmmss", CultureInfo.InvariantCulture)),
                "@u", Hms(DateTime.Now - start), "@srv", inst.ServerName);
        }

        /// <summary>
        /// Runs the job's steps in order, each in its database; a failed or stopped step ends
        /// the job. Every step and the job outcome (step 0) get a history row.
        /// </summary>
        void Execute(string id, string by, Run run)
        {
            var s = new Session(inst, "msdb", "sa") { Cancel = () => run.Stop };
            DateTime start = DateTime.Now;
            int outcome = 1;
            object lastId = 0, last = "";
            try
            {
                var steps = s.Query("msdb", "SELECT step_id, step_name, command, database_name FROM main.sysjobsteps WHERE job_id = @id ORDER BY step_id", "@id", id);
                // Steps always run in step_id order and the first failure ends the job. SQL Server
                // Agent follows each step's on-success and on-failure actions and its retries.
                foreach (var st in steps.Rows)
                {
                    DateTime t0 = DateTime.Now;
                    int status = 1, msgId = 0, severity = 0;
                    string msg = "Executed as user: sa. The step succeeded.";
                    try
                    {
                        s.Db = inst.FindDb(st[3] as string ?? "master") ?? "master";
                        s.Batch((string)st[2], new Scope());
                    }
                    catch (CancelledErr) { status = 3; msg = "The step was cancelled (stopped) as the result of a stop job request."; }
                    catch (SqlErr e) { status = 0; msgId = e.Number; severity = e.Class; msg = "Executed as user: sa. " + e.Message + " [SQLSTATE 42000] (Error " + e.Number + ").  The step failed."; }
                    catch (Exception e) { status = 0; msg = "Executed as user: sa. " + e.Message + "  The step failed."; }
                    History(s, id, st[0], st[1], msgId, severity, msg, status, t0);
                    lastId = st[0];
                    last = st[1];
                    if (status != 1) { outcome = status; break; }
                }
                string text = outcome == 1 ? "The job succeeded." : outcome == 3 ? "The job was stopped prior to completion by User sa." : "The job failed.";
                History(s, id, 0, "(Job outcome)", 0, 0, text + "  The Job was invoked by " + by + ".  The last step to run was step " + lastId + " (" + last + ").", outcome, start);
                s.NonQuery("msdb", "INSERT OR REPLACE INTO main.sysjobservers (job_id, last_run_outcome, last_outcome_message, last_run_date, last_run_time, last_run_duration) " +
                    "VALUES (@id, @o, @m, @d, @t, @u)", "@id", id, "@o", outcome, "@m", text,
                    "@d", int.Parse(start.ToString("yyyyMMdd", CultureInfo.InvariantCulture)), "@t", int.Parse(start.ToString("HHmmss", CultureInfo.InvariantCulture)), "@u", Hms(DateTime.Now - start));
            }
            catch (Exception e) { Console.Error.WriteLine("agent " + inst.Name + ": " + e.Message); }
            finally
            {
                s.Close();
                lock (running) running.Remove(id);
            }
        }

        /// <summary>
        /// Starts the enabled jobs whose next run has come and clears that next run, as a one-time
        /// schedule does.
        /// </summary>
        public void Tick()
        {
            ticker = ticker ?? new Session(inst, "msdb", "sa");
            var due = ticker.Query("msdb", "SELECT c.schedule_id, c.job_id FROM main.sysjobschedules c JOIN main.sysjobs j ON j.job_id = c.job_id " +
                "WHERE j.enabled = 1 AND c.next_run_date > 0 AND c.next_run_date * 1000000 + c.next_run_time <= @now", "@now", long.Parse(Now("yyyyMMddHHmmss")));
            foreach (var r in due.Rows)
            {
                ticker.NonQuery("msdb", "UPDATE main.sysjobschedules SET next_run_date = 0, next_run_time = 0 WHERE schedule_id = @s", "@s", r[0]);
                Start(Id(r[1]), null, "Schedule " + r[0]);
            }
        }
    }
}

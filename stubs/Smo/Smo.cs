// Stand-in for SQL Server Management Objects (SMO), which these machines cannot use with a
// System.Data.SqlClient connection. It holds only the members Garranix.Tools.ADO calls and does
// their work in T-SQL over the given connection, through msdb's job procedures.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;

namespace Microsoft.SqlServer.Management.Common
{
    public class ConnectionFailureException : Exception
    {
        public ConnectionFailureException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class ServerConnection
    {
        private readonly SqlConnection connection;

        public ServerConnection(SqlConnection sqlConnection)
        {
            connection = sqlConnection;
        }

        /// <summary>
        /// Runs one statement with its parameters (name, value pairs) and returns its first result
        /// set. A failed connect becomes ConnectionFailureException, a failed statement
        /// FailedOperationException.
        /// </summary>
        internal DataTable Execute(string sql, params object[] parameters)
        {
            try
            {
                connection.Open();
            }
            catch (SqlException ex)
            {
                throw new ConnectionFailureException("Failed to connect to server " + connection.DataSource + ".", ex);
            }
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, connection))
                {
                    for (int i = 0; i < parameters.Length; i += 2)
                        cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                    DataTable table = new DataTable();
                    new SqlDataAdapter(cmd).Fill(table);
                    return table;
                }
            }
            catch (SqlException ex)
            {
                throw new FailedOperationException(ex.Message, ex);
            }
            finally
            {
                connection.Close();
            }
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;
    using Microsoft.SqlServer.Management.Smo.Agent;

    public class FailedOperationException : Exception
    {
        public FailedOperationException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            JobServer = new JobServer(serverConnection);
        }

        public JobServer JobServer { get; private set; }
    }
}

namespace Microsoft.SqlServer.Management.Smo.Agent
{
    using Microsoft.SqlServer.Management.Common;

    public enum JobExecutionStatus
    {
        Executing = 1, WaitingForWorkerThread = 2, BetweenRetries = 3, Idle = 4, Suspended = 5,
        WaitingForStepToFinish = 6, PerformingCompletionAction = 7
    }

    public enum CompletionResult { Failed = 0, Succeeded = 1, Retry = 2, Cancelled = 3, InProgress = 4, Unknown = 5 }

    public class JobHistoryFilter
    {
        public Guid JobID { get; set; }
        public bool OldestFirst { get; set; }
    }

    public class JobServer
    {
        private JobCollection jobs;

        internal JobServer(ServerConnection connection)
        {
            Connection = connection;
        }

        internal ServerConnection Connection { get; private set; }

        /// <summary>
        /// Loaded on first use, so a bad server or login fails here.
        /// </summary>
        public JobCollection Jobs
        {
            get
            {
                if (jobs == null)
                {
                    jobs = new JobCollection(this);
                    jobs.Refresh();
                }
                return jobs;
            }
        }
    }

    public class JobCollection
    {
        private readonly JobServer parent;
        private readonly List<Job> items = new List<Job>();

        internal JobCollection(JobServer parent)
        {
            this.parent = parent;
        }

        public int Count { get { return items.Count; } }

        public Job this[int index] { get { return items[index]; } }

        public Job this[string name]
        {
            get { return items.Find(j => string.Equals(j.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public Job ItemById(Guid id)
        {
            return items.Find(j => j.JobID == id);
        }

        public void Refresh()
        {
            DataTable table = parent.Connection.Execute("EXEC msdb.dbo.sp_help_job");
            items.Clear();
            foreach (DataRow row in table.Rows)
            {
                Job job = new Job(parent, Convert.ToString(row["name"]));
                job.Load(row);
                items.Add(job);
            }
        }

        public StringCollection Script()
        {
            StringCollection script = new StringCollection();
            foreach (Job job in items)
                foreach (string line in job.Script())
                    script.Add(line);
            return script;
        }
    }

    public class Job
    {
        private readonly JobServer parent;
        private string description;

        public Job(JobServer jobServer, string name)
        {
            parent = jobServer;
            Name = name;
        }

        public Guid JobID { get; private set; }
        public string Name { get; private set; }
        public bool IsEnabled { get; set; }
        public JobExecutionStatus CurrentRunStatus { get; private set; }
        public CompletionResult LastRunOutcome { get; private set; }
        public DateTime LastRunDate { get; private set; }
        public DateTime NextRunDate { get; private set; }

        internal void Load(DataRow row)
        {
            JobID = (Guid)row["job_id"];
            Name = Convert.ToString(row["name"]);
            description = Convert.ToString(row["description"]);
            IsEnabled = Convert.ToInt32(row["enabled"]) != 0;
            CurrentRunStatus = (JobExecutionStatus)Convert.ToInt32(row["current_execution_status"]);
            LastRunOutcome = (CompletionResult)Convert.ToInt32(row["last_run_outcome"]);
            LastRunDate = ToDateTime(row["last_run_date"], row["last_run_time"]);
            NextRunDate = ToDateTime(row["next_run_date"], row["next_run_time"]);
        }

        /// <summary>
        /// msdb keeps dates as int yyyymmdd and times as int hhmmss; 0 means none.
        /// </summary>
        private static DateTime ToDateTime(object date, object time)
        {
            int d = date == DBNull.Value ? 0 : Convert.ToInt32(date);
            int t = time == DBNull.Value ? 0 : Convert.ToInt32(time);
            if (d == 0)
                return DateTime.MinValue;
            return new DateTime(d / 10000, d / 100 % 100, d % 100, t / 10000, t / 100 % 100, t % 100);
        }

        /// <summary>
        /// Reads the job back by its id. A Job made with the constructor is not on the server
        /// yet (no id), so the server refuses it.
        /// </summary>
        public void Refresh()
        {
            DataTable table = parent.Connection.Execute("EXEC msdb.dbo.sp_help_job @job_id = @id", "@id", JobID);
            Load(table.Rows[0]);
        }

        public void Start()
        {
            parent.Connection.Execute("EXEC msdb.dbo.sp_start_job @job_id = @id", "@id", JobID);
        }

        public void Stop()
        {
            parent.Connection.Execute("EXEC msdb.dbo.sp_stop_job @job_id = @id", "@id", JobID);
        }

        public void Alter()
        {
            parent.Connection.Execute("EXEC msdb.dbo.sp_update_job @job_id = @id, @enabled = @e", "@id", JobID, "@e", IsEnabled ? 1 : 0);
        }

        /// <summary>
        /// The T-SQL that recreates the job and its steps as the server reports them.
        /// </summary>
        public StringCollection Script()
        {
            // This stub scripts only sp_add_job and one sp_add_jobstep per step, whereas SMO's
            // Job.Script also scripts the job's schedules and its target server.
            StringCollection script = new StringCollection();
            script.Add(string.Format("EXEC msdb.dbo.sp_add_job @job_name = N'{0}', @enabled = {1}, @description = N'{2}'",
                Quote(Name), IsEnabled ? 1 : 0, Quote(description)));
            DataTable steps = parent.Connection.Execute("EXEC msdb.dbo.sp_help_jobstep @job_id = @id", "@id", JobID);
            foreach (DataRow step in steps.Rows)
                script.Add(string.Format("EXEC msdb.dbo.sp_add_jobstep @job_name = N'{0}', @step_id = {1}, @step_name = N'{2}', @subsystem = N'{3}', @database_name = N'{4}', @command = N'{5}'",
                    Quote(Name), step["step_id"], Quote(Convert.ToString(step["step_name"])), Quote(Convert.ToString(step["subsystem"])),
                    Quote(Convert.ToString(step["database_name"])), Quote(Convert.ToString(step["command"]))));
            return script;
        }

        private static string Quote(string text)
        {
            return (text ?? string.Empty).Replace("'", "''");
        }

        public DataTable EnumHistory(JobHistoryFilter filter)
        {
            DataTable rows = parent.Connection.Execute("EXEC msdb.dbo.sp_help_jobhistory @job_id = @id, @mode = 'FULL'", "@id", filter.JobID);
            DataTable history = new DataTable("History");
            history.Columns.Add("InstanceId", typeof(int));
            history.Columns.Add("JobId", typeof(Guid));
            history.Columns.Add("SqlMessageId", typeof(int));
            history.Columns.Add("JobName", typeof(string));
            history.Columns.Add("StepID", typeof(int));
            history.Columns.Add("StepName", typeof(string));
            history.Columns.Add("RunDate", typeof(DateTime));
            history.Columns.Add("RunDuration", typeof(int));
            history.Columns.Add("RunStatus", typeof(int));
            history.Columns.Add("Message", typeof(string));
            history.Columns.Add("SqlSeverity", typeof(int));
            history.Columns.Add("OperatorEmailed", typeof(string));
            history.Columns.Add("OperatorNetSent", typeof(string));
            history.Columns.Add("OperatorPaged", typeof(string));
            history.Columns.Add("RetriesAttempted", typeof(int));
            history.Columns.Add("Server", typeof(string));
            foreach (DataRow r in rows.Rows)
                history.Rows.Add(r["instance_id"], r["job_id"], r["sql_message_id"], r["job_name"], r["step_id"], r["step_name"],
                    ToDateTime(r["run_date"], r["run_time"]), r["run_duration"], r["run_status"], r["message"], r["sql_severity"],
                    r["operator_emailed"], r["operator_netsent"], r["operator_paged"], r["retries_attempted"], r["server"]);
            history.DefaultView.Sort = "InstanceId " + (filter.OldestFirst ? "ASC" : "DESC");
            return history.DefaultView.ToTable();
        }
    }
}

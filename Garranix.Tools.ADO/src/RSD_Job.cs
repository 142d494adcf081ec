/*
 * Wraps one SQL Server Agent job through SMO. The main constructor copies the given ConnInfo,
 * builds a connection string from it, opens an SMO Server over a SqlConnection and looks the job
 * up by name. The other constructors reuse an existing RSD_Job's connection info or take an SMO
 * Job directly. Constructors and the Enable, Disable, Start and Stop actions call Refresh, which
 * reloads the job and caches its name, enabled flag and run state, so the status accessors show
 * the state as of the last Refresh. Static helpers turn statuses, dates and packed durations into
 * display text.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
// Include SMO namespaces
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Agent;
using System.Windows.Forms;

namespace Garranix.Tools.ADO
{
    public class RSD_Job
    {
        #region Private class members

        private SqlConnection theConn;
        private ServerConnection theServerConn;
        private Server theServer;
        private Job theJob;
        /// <summary>
        /// A private copy in the main constructor, but a shared reference in the copy constructor;
        /// it stays null when the object is built from an SMO Job.
        /// </summary>
        private ConnInfo f_ConnInfo;
        private string connString;
        private string f_JobName;
        private bool f_isEnabled;
        private bool f_isIdle;
        private bool f_isRunning; 
        /// <summary>
        /// Set in Refresh by casting the SMO run status by its numeric value, as is f_histStatus
        /// from the last run outcome.
        /// </summary>
        private E_JobExecutionStatus f_execStatus;
        private E_JobHistoryStatus f_histStatus;

        #endregion

        #region Accessors

        public string JobName
        { get { return f_JobName; } }

        public bool IsEnabled
        { get { return f_isEnabled; } }

        public bool IsIdle
        { get { return f_isIdle; } }

        public bool IsRunning
        { get { return f_isRunning; } }

        public E_JobExecutionStatus ExecutionStatus
        { get { return f_execStatus; } }

        public E_JobHistoryStatus HistoryStatus
        { get { return f_histStatus; } }

        /// <summary>
        /// These read the SMO job live rather than from Refresh's cached fields, so they need a
        /// resolved job; the main constructor leaves theJob null when connection info is
        /// incomplete.
        /// </summary>
        public Guid JobID
        { get { return theJob.JobID; } }

        public DateTime LastRunDateTime
        { get { return theJob.LastRunDate; } }

        public DateTime NextRunDateTime
        { get { return theJob.NextRunDate; } }

        /// <summary>
        /// Generates the job's T-SQL script on every read, which makes a server round trip each
        /// time.
        /// </summary>
        public System.Collections.Specialized.StringCollection Script
        {get {return theJob.Script();}}

        #endregion

        #region Constructors

        /// <summary>
        /// Create object by connecting to server and instance (optional)
        /// and retrieving job related information.
        /// </summary>
        public RSD_Job(ConnInfo connInfo, string jobName)
        {
            f_JobName = jobName;
            // With incomplete info, only the name is stored: no connection is made and every other
            // field keeps its default.
            if (connInfo.IsConnInfoFilled())
            {
                // Copying keeps later changes to the caller's object out of this job;
                // CreateConnString can also rewrite the server and instance names on the copy.
                f_ConnInfo = new ConnInfo(connInfo);
                // Get connection string from  connInfo class
                connString = f_ConnInfo.CreateConnString();
                try
                {
                    // Create the connection
                    theConn = new SqlConnection();
                    theConn.ConnectionString = connString;
                    // Create the SMO objects
                    theServerConn = new ServerConnection(theConn);
                    theServer = new Server(theServerConn);
                    // The Job is the server's existing job of that name. Refresh then loads its
                    // state, so a job name that does not exist (no job) fails here.
                    theJob = theServer.JobServer.Jobs[f_JobName];
                    Refresh();
                }
                catch 
                {
                    // A bare rethrow passes the original exception and stack trace to the caller
                    // unchanged.
                    throw;
                }
            }
        }

        /// <summary>
        /// Copy constructor, using info from another RSD_Job object
        /// </summary>
        public RSD_Job(RSD_Job rsd_Job)
        {
            // Needs the source to hold connection info; the new object opens its own SqlConnection
            // and looks the job up again by name.
            f_ConnInfo = rsd_Job.f_ConnInfo;
            f_JobName = rsd_Job.f_JobName;
            f_isEnabled = rsd_Job.IsEnabled;
            f_isIdle = rsd_Job.IsIdle;
            f_isRunning = rsd_Job.IsRunning;
            connString = f_ConnInfo.CreateConnString();
            theConn = new SqlConnection();
            theConn.ConnectionString = connString;
            theServerConn = new ServerConnection(theConn);
            theServer = new Server(theServerConn);
            theJob = theServer.JobServer.Jobs[f_JobName];
            Refresh();
        }

        /// <summary>
        /// Reference construcor from existing SMO.Job object
        /// </summary>
        /// <param name="job"></param>
        public RSD_Job(Job job)
        {
            theJob = job;
            Refresh();
        }
        #endregion

        #region Public methods

        public void Disable()
        {
            // Alter sends the change to the server, and Refresh then reloads the cached flag from
            // it.
            theJob.IsEnabled = false;
            theJob.Alter();
            Refresh();
        }

        public void Enable()
        {
            theJob.IsEnabled = true;
            theJob.Alter();
            Refresh();
        }

        /// <summary>
        /// Returns false and shows a warning box when SMO refuses to start the job; the cached
        /// state is refreshed only on success.
        /// </summary>
        public bool Start()
        {
            try
            {
                theJob.Start();
            }
            catch (FailedOperationException fE)
            {
                MessageBox.Show(fE.Message, "Job failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            Refresh();
            return true;
        }

        /// <summary>
        /// Unlike Start, the state is refreshed even after a failure is shown.
        /// </summary>
        public void Stop()
        {
            try
            {
                theJob.Stop();
            }
            catch (FailedOperationException fE)
            {
                MessageBox.Show(fE.Message, "Job failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Refresh();
        }

        /// <summary>
        /// Start's boolean result is ignored, so polling begins even if the start failed.
        /// </summary>
        public void StartAndWait()
        {
            try
            {
                Start();
            }
            catch (FailedOperationException fE)
            {
                MessageBox.Show(fE.Message, "Job failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            do
            {
                // Polling once a minute means the method never returns sooner than one minute, and
                // the calling thread is blocked during each sleep.
                Thread.Sleep(TimeSpan.FromMinutes(1));
                Application.DoEvents();
                Refresh(); 
            }
            // Every state but idle, suspended and unknown means the job is still active, e.g.
            // between retries or performing its completion actions.
            while (!IsIdle && ExecutionStatus != E_JobExecutionStatus.JobExec_Suspended && ExecutionStatus != E_JobExecutionStatus.JobExec_Unknown);
        }

        /// <summary>
        /// Pumps pending window messages first, then reloads the job from the server before copying
        /// its state.
        /// </summary>
        public void Refresh()
        {
            Application.DoEvents(); // Process all windows messages
            // Refresh properties
            theJob.Refresh();
            f_JobName = theJob.Name;
            f_isEnabled = theJob.IsEnabled;
            // IsIdle and IsRunning are both false for other states, e.g. BetweenRetries or
            // WaitingForStepFinish.
            f_isIdle = theJob.CurrentRunStatus == JobExecutionStatus.Idle;
            f_isRunning = theJob.CurrentRunStatus == JobExecutionStatus.Executing;
            f_execStatus = (E_JobExecutionStatus)theJob.CurrentRunStatus;
            f_histStatus = (E_JobHistoryStatus)theJob.LastRunOutcome;
        }

        /// <summary>
        /// Filters history by this job's ID, newest entries first, and returns the DataTable that
        /// EnumHistory builds.
        /// </summary>
        public DataTable GetHistory()
        {
            JobHistoryFilter jhf = new JobHistoryFilter();
            jhf.JobID = theJob.JobID;
            jhf.OldestFirst = false;
            return theJob.EnumHistory(jhf);
        }
        public override string ToString()
        {
            string retVal =
                "RSD_Job:\n{0},\nJob name: {1},\nisEnabled: {2},\nisIdle: {3},\nisRunning: {4}";
            // ConnInfo does not override ToString, so the first placeholder shows its type name,
            // or nothing when f_ConnInfo is null.
            return string.Format(retVal,
                f_ConnInfo, f_JobName, f_isEnabled, f_isIdle, f_isRunning);
        }
        #endregion

        #region Status methods and functions

        /// <summary>
        /// Method for converting Executing Status into readble string
        /// </summary>
        /// <param name="execStatus"></param>
        public static string ExecutingStatusAsText(E_JobExecutionStatus execStatus)
        {
            // Any status not listed in the switch yields an empty string.
            string retVal = "";
            switch (execStatus)
            {
                case E_JobExecutionStatus.JobExec_BetweenRetries:
                    retVal = "Between retries";
                    break;
                case E_JobExecutionStatus.JobExec_Executing:
                    retVal = "Executing...";
                    break;
                case E_JobExecutionStatus.JobExec_Idle:
                    retVal = "Idle";
                    break;
                case E_JobExecutionStatus.JobExec_PerformingCompletionActions:
                    retVal = "Completing...";
                    break;
                case E_JobExecutionStatus.JobExec_Suspended:
                    retVal = "Suspended";
                    break;
                case E_JobExecutionStatus.JobExec_Unknown:
                    retVal = "Unknown";
                    break;
                case E_JobExecutionStatus.JobExec_WaitingForStepFinish:
                    retVal = "Finishing...";
                    break;
                case E_JobExecutionStatus.JobExec_WaitingForThread:
                    retVal = "Waiting for thread...";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Method for converting History Status into readble string
        /// </summary>
        /// <param name="histStatus"></param>
        public static string HistoryStatusAsText(E_JobHistoryStatus histStatus)
        {
            string retVal = "";
            switch (histStatus)
            {
                case E_JobHistoryStatus.JobHist_Cancelled:
                    retVal = "Cancelled";
                    break;
                case E_JobHistoryStatus.JobHist_Failed:
                    retVal = "Failed";
                    break;
                case E_JobHistoryStatus.JobHist_InProgress:
                    retVal = "Executing";
                    break;
                case E_JobHistoryStatus.JobHist_RetryStep:
                    retVal = "Retrying";
                    break;
                case E_JobHistoryStatus.JobHist_Succeeded:
                    retVal = "Succeeded";
                    break;
                case E_JobHistoryStatus.JobHist_Unknown:
                    retVal = "Unknown";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Function that returns text for last run value
        /// </summary>
        public static string LastRunAsText(DateTime dt)
        {
            string retVal = "";
            // A year of 1900 or earlier counts as unset, e.g. DateTime.MinValue (year 1) gives
            // "Unknown".
            if (dt.Year > 1900)
            {retVal = dt.ToString();}
            else
            {retVal = "Unknown";}
            return retVal;
        }

        /// <summary>
        /// Function that returns text for next run value
        /// </summary>
        public static string NextRunAsText(DateTime dt)
        {
            string retVal = "";
            // Same 1900 threshold as LastRunAsText.
            if (dt.Year > 1900)
            {retVal = dt.ToString();}
            else
            {retVal = "Unknown";}
            return retVal;
        }

        /// <summary>
        /// Convert running duration to valid TimeSpan format
        /// </summary>
        public static string RunDurationAsText(int runDuration)
        {
            // The input is read as a packed HHMMSS number: 12345 gives hh=1 and rt=2345, then
            // mm=23 and rt=45, so ss=45 and the result is "01:23:45".
            int hh = 0;
            int mm = 0;
            int ss = 0;
            int rt = runDuration;
            if (rt > 9999)
            {
                // Hours are not capped, e.g. 1000000 gives hh=100, which TimeSpan prints as
                // "4.04:00:00".
                hh = rt/10000;
                rt -= (hh*10000);
            }
            if (rt > 99)
            {
                mm = rt/100;
                rt -= (mm*100);
            }
            // Leftover seconds are not range-checked, e.g. 99 becomes TimeSpan(0, 0, 99), printed
            // "00:01:39".
            ss = rt;
            return new TimeSpan(hh, mm, ss).ToString();
        }
        #endregion
    }
}

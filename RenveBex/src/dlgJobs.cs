/*
 * Lists jobs from a database server in a grid and lets the user start, stop, enable or disable,
 * script and view the history of the selected job, with manual and timed refresh. The form is
 * built either from a caller's filled ConnInfo or from command-line arguments, which CheckCmdArgs
 * turns into server, instance, credentials, port, timeouts and security level. f_currentJob holds
 * the GUID of the job that every action targets. Row entry, cell clicks and the grid's context
 * menu set it from the hidden ID column, and actions look the job up in f_jobs by that GUID. Load
 * runs CheckUI and starts a 500 ms one-shot timer that does the first full refresh. UpdateStatus
 * pumps the message loop, so status text and the progress bar stay live during blocking server
 * calls.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.Threading;
using System.Data.SqlClient;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;

namespace Garranix.Tools.MiteRix
{
   public partial class dlgJobs : System.Windows.Forms.Form
   {

      #region Defaults and constants

      // Menu texts
      private const string TEXT_EnableJob = "Enable job";
      /// <summary>
      /// UpdateCurrentJob shows the opposite of the job's current state: an enabled job gets
      /// "Disable job".
      /// </summary>
      private const string TEXT_DisableJob = "Disable job";

      // Defaults for DB Connection
      private const string def_Server = "127.0.0.1";
      /// <summary>
      /// CheckCmdArgs falls back to these when an argument is absent or given as an empty string.
      /// </summary>
      private const string def_Instance = "ACA";
      private const int def_Port = 1433;
      private const string def_SqlUser = "sa";
      private const string def_SqlPwd = "<sql-password>";

      /// <summary>
      /// When a non-empty Instance argument is given, CheckCmdArgs takes the SQL defaults from this
      /// second pair.
      /// </summary>
      private const string def_SqlUser2 = "sa";
      private const string def_SqlPwd2 = "<sql-password-2>";

      /// <summary>
      /// Command and connection timeout defaults, handed to the ConnInfo constructor.
      /// </summary>
      private const int def_CommTo = 60;
      private const int def_ConnTo = 15;

      /// <summary>
      /// No argument sets the Windows account; the constructor picks this pair for a plain server
      /// and the second pair in instance mode.
      /// </summary>
      private const string def_WinUser = "support";
      private const string def_WinPwd = "<windows-password>";

      private const string def_WinUser2 = "support";
      private const string def_WinPwd2 = "<windows-password-2>";

      private const int def_SecLevel = 0;

      #endregion

      /// <summary>
      /// Either a copy of the caller's ConnInfo or one built from the command-line fields below.
      /// </summary>
      private ADO.ConnInfo f_connInfo = null;
      /// <summary>
      /// Indexed by position when the grid is filled and by job GUID everywhere else.
      /// </summary>
      private ADO.RSD_Jobs f_jobs = null;
      /// <summary>
      /// Guid.Empty means no job is selected, and start, stop, enable, script and history then do
      /// nothing.
      /// </summary>
      private Guid f_currentJob;
      /// <summary>
      /// Gates the stop and enable/disable controls and the visibility of the script menu item.
      /// </summary>
      private E_SecurityLevel f_secLevel;

      /// <summary>
      /// True when at least one command-line argument was parsed.
      /// </summary>
      private bool f_argsSupplied = false;
      /// <summary>
      /// Set only by a non-empty Instance argument; it selects the instance ConnInfo constructor
      /// and the second set of default credentials.
      /// </summary>
      private bool f_bUseInstance = false;
      /// <summary>
      /// CheckUI reads it to enable the toolbar and context menu, and RefreshGrid does nothing
      /// while it is false.
      /// </summary>
      private bool f_Connected = false;

      /// <summary>
      /// Filled only by CheckCmdArgs, and used once to build f_connInfo.
      /// </summary>
      private string f_Server;
      private string f_SqlInstance;
      private string f_SqlUser;
      private string f_SqlPwd;
      private int f_SqlPort = 0;
      private int f_SqlCommTimeout = 0;
      private int f_SqlConnTimeout = 0;

      /// <summary>
      /// Time of the next automatic refresh; each refresh moves it 60 seconds ahead.
      /// </summary>
      private DateTime f_RefreshTime;

      /// <summary>
      /// Ctor with connection info and security level.
      /// </summary>
      public dlgJobs(ADO.ConnInfo connInfo, E_SecurityLevel secLevel)
      {
         // Must run first, because everything after it touches the designer's controls.
         InitializeComponent();
         // If the info is not filled, nothing else is set: f_jobs stays null and f_Connected stays
         // false.
         if (connInfo.IsConnInfoFilled())
         {
            f_connInfo = new ADO.ConnInfo(connInfo);
            f_jobs = new ADO.RSD_Jobs(f_connInfo);
            f_Connected = true;
            f_currentJob = Guid.Empty;
            f_secLevel = secLevel;
            this.Text = "RenveBex - <" + f_connInfo.ServerName + ">";
            // Fills the grid from f_jobs as constructed; the Load timer later clears and rebuilds
            // it through RefreshGrid.
            FillGrid();
            CheckUI();
         }
      }

      /// <summary>
      /// Ctor with CmdLine args.
      /// </summary>
      public dlgJobs(string[] args)
      {
         InitializeComponent();

         // CheckCmdArgs reads these by name, treating null as absent and an empty string as a
         // request for the default.
         CmdParams cmdLineArgs = new CmdParams(args);

         f_argsSupplied = (cmdLineArgs.Count > 0);
         // Has to run before ConnInfo is built, since it sets every f_ field used below.
         CheckCmdArgs(cmdLineArgs);

         // Instance mode uses the constructor that takes the instance name, together with the
         // second Windows defaults.
         if (f_bUseInstance)
            f_connInfo = new ADO.ConnInfo(f_Server, f_SqlInstance, f_SqlUser, f_SqlPwd, def_WinUser2, def_WinPwd2, f_SqlConnTimeout, f_SqlCommTimeout);
         else
            f_connInfo = new ADO.ConnInfo(f_Server, f_SqlUser, f_SqlPwd, def_WinUser, def_WinPwd, f_SqlConnTimeout, f_SqlCommTimeout);

         // The port is applied after construction; CheckCmdArgs sets it to 1433 unless a Port
         // argument is given.
         f_connInfo.PortNumber = f_SqlPort;

         // Only ConnectionFailureException is handled; any other exception from building RSD_Jobs
         // leaves the constructor.
         try
         {
            f_jobs = new ADO.RSD_Jobs(f_connInfo);
            f_Connected = true;
            f_currentJob = Guid.Empty;

            // Show server in caption
            if (f_bUseInstance)
            {
               this.Text = @"RenveBex - <" + f_connInfo.ServerName + @"\" + f_connInfo.InstanceName + @">";
            }
            else
               this.Text = @"RenveBex - <" + f_connInfo.ServerName + @">";

         }
         catch (ConnectionFailureException cex)
         {
            // f_jobs stays null and f_Connected false, so CheckUI disables refresh, start and the
            // context menu.
            f_Connected = false;
            string srvName = f_connInfo.ServerName;
            if (f_connInfo.UseInstance)
               srvName += @"\" + f_connInfo.InstanceName;
            this.Text = string.Format(@"Jobs on <{0}>. FAILED TO CONNECT! <{1}>", srvName, cex.Message);
            // Argument {3} is a newline, so each "{3}{3}" puts a blank line between the caption,
            // the error and the inner exception text.
            string everything = string.Format(@"Jobs on <{0}>.{3}{3}FAILED TO CONNECT! <{1}>{3}{3}Additional info <{2}>", srvName, cex.Message, cex.InnerException.ToString(), '\n');
            MessageBox.Show(everything);
         }
      }


      /// <summary>
      /// The connection state sets the buttons first, and the security-level lines that follow
      /// override btnStop, so its final state depends only on the level.
      /// </summary>
      private void CheckUI()
      {
         if (f_Connected)
         {
            btnAutoRefresh.Enabled = true;
            btnRefresh.Enabled = true;
            btnStart.Enabled = true;
            btnStop.Enabled = true;
            cmuGrid.Enabled = true;
         }
         else
         {
            btnAutoRefresh.Enabled = false;
            btnRefresh.Enabled = false;
            btnStart.Enabled = false;
            btnStop.Enabled = false;
            cmuGrid.Enabled = false;
         }

         // With no Security argument the level is SecLevel_Normal, so the label reads "Normal".
         lblSecurity.Text = SecLevelToText(f_secLevel);
         btnEnableDisable.Enabled = f_secLevel > E_SecurityLevel.SecLevel_Normal;
         cmuEnableDisableJob.Enabled = f_secLevel > E_SecurityLevel.SecLevel_Normal;

         btnStop.Enabled = f_secLevel > E_SecurityLevel.SecLevel_Normal;
         cmuStopJob.Enabled = f_secLevel > E_SecurityLevel.SecLevel_Normal;

         // Only the highest level sees the script item; the designer starts it hidden.
         if (f_secLevel == E_SecurityLevel.SecLevel_3rdLevel)
            cmuScriptJob.Visible = true;
         else
            cmuScriptJob.Visible = false;

         // Without rows, or before the form is shown, there is no current cell for
         // UpdateCurrentJob to write into.
         if (grdJobs.RowCount > 0 && grdJobs.CurrentCellAddress.Y >= 0)
            UpdateCurrentJob();
      }
      /// <summary>
      /// A Security argument that casts to a value outside the three named levels shows as
      /// "Unknown".
      /// </summary>
      private string SecLevelToText(E_SecurityLevel secLevel)
      {
         switch (secLevel)
         {
            case E_SecurityLevel.SecLevel_Normal:
               return "Normal";
            case E_SecurityLevel.SecLevel_SuperUser:
               return "SuperUser";
            case E_SecurityLevel.SecLevel_3rdLevel:
               return "3rd Level";
            default:
               return "Unknown";
         }
      }

      /// <summary>
      /// Clear grid.
      /// </summary>
      private void ClearGrid()
      {
         // Rows.Clear cannot run on a data-bound DataGridView, so any binding is removed first.
         if (grdJobs.DataSource != null)
         {
            grdJobs.DataMember = string.Empty;
            grdJobs.DataSource = null;
         }
         grdJobs.Rows.Clear();
      }
      /// <summary>
      /// Add jobs to grid.
      /// </summary>
      private void FillGrid()
      {
         // The grid stays disabled while rows are added, then is re-enabled and focused.
         grdJobs.Enabled = false;

         // Each job becomes one row in column order ID, Name, Enabled, Status, Outcome, LastRun,
         // NextRun, and null entries are skipped.
         for (int i = 0; i < f_jobs.Count; i++)
         {
            ADO.RSD_Job job = f_jobs[i];
            if (job != null)
               grdJobs.Rows.Add(
                     job.JobID,
                     job.JobName,
                     job.IsEnabled,
                     ADO.RSD_Job.ExecutingStatusAsText(job.ExecutionStatus),
                     ADO.RSD_Job.HistoryStatusAsText(job.HistoryStatus),
                     ADO.RSD_Job.LastRunAsText(job.LastRunDateTime),
                     ADO.RSD_Job.NextRunAsText(job.NextRunDateTime)
                  );
         }
         grdJobs.Enabled = true;
         grdJobs.Focus();
         // Column 0 is the hidden col_ID, whose GUID text is parsed back so that the first row's
         // job becomes current.
         if (grdJobs.RowCount > 0)
            f_currentJob = new Guid(grdJobs[0, 0].Value.ToString());
      }
      /// <summary>
      /// Clear grid and refresh jobs.
      /// </summary>
      private void RefreshGrid()
      {
         if (f_Connected)
         {
            // The bar advances only when ProgressTimer ticks, and ticks run only while the message
            // loop runs, for example inside UpdateStatus.
            ProgressTimer.Enabled = true;
            sbrProgress.Visible = true;
            sbrProgress.Value = 0;

            UpdateStatus("Refreshing...");
            // Reloads the whole job list, and the grid is then rebuilt from scratch rather than
            // updated row by row.
            f_jobs.Refresh();

            UpdateStatus("Processing...");
            ClearGrid();
            FillGrid();

            UpdateStatus("");

            ProgressTimer.Enabled = false;
            sbrProgress.Visible = false;
         }
      }
      /// <summary>
      /// Show message in grid.
      /// </summary>
      private void ShowGridMessage(string message)
      {
         ClearGrid();
         grdJobs.Columns.Add("Message", "Message");
         grdJobs.Rows.Add(message);
         grdJobs.AutoResizeColumns();
         grdJobs.Focus();
      }

      /// <summary>
      /// Update repaints the status strip at once, and DoEvents handles pending messages, so other
      /// handlers such as timer ticks or clicks can run inside this call.
      /// </summary>
      private void UpdateStatus(string message)
      {
         sbrText.Text = message;
         StatusBar.Update();
         Application.DoEvents();
      }
      /// <summary>
      /// Refresh current job in grid.
      /// </summary>
      private void UpdateCurrentJob()
      {
         // Writes into the current cell's row, which matches f_currentJob once the selection
         // handlers have set it from that row.
         Point currentCell = grdJobs.CurrentCellAddress;
         UpdateStatus("Refreshing job...");
         ADO.RSD_Job job = f_jobs[f_currentJob];
         // Reloads only this job from the server, which is cheaper than a full RefreshGrid.
         job.Refresh();
         UpdateStatus("Processing...");

         // Cells are addressed by column name, so the user reordering columns does not misplace
         // values.
         grdJobs.Rows[currentCell.Y].Cells["col_ID"].Value = job.JobID;
         grdJobs.Rows[currentCell.Y].Cells["col_Name"].Value = job.JobName;
         grdJobs.Rows[currentCell.Y].Cells["col_Enabled"].Value = job.IsEnabled;
         grdJobs.Rows[currentCell.Y].Cells["col_Status"].Value = ADO.RSD_Job.ExecutingStatusAsText(job.ExecutionStatus);
         grdJobs.Rows[currentCell.Y].Cells["col_Outcome"].Value = ADO.RSD_Job.HistoryStatusAsText(job.HistoryStatus);
         grdJobs.Rows[currentCell.Y].Cells["col_LastRun"].Value = ADO.RSD_Job.LastRunAsText(job.LastRunDateTime);
         grdJobs.Rows[currentCell.Y].Cells["col_NextRun"].Value = ADO.RSD_Job.NextRunAsText(job.NextRunDateTime);

         // Start and stop follow the job's running state here; stop only above level 0, as in
         // CheckUI.
         btnStart.Enabled = !job.IsRunning;
         btnStop.Enabled = job.IsRunning && f_secLevel > E_SecurityLevel.SecLevel_Normal;

         // For example, a disabled job shows "Enable job", and clicking the item calls Enable.
         cmuEnableDisableJob.Text = (job.IsEnabled) ? TEXT_DisableJob : TEXT_EnableJob;
         // The menu items follow the same running-state rules as the toolbar buttons just above.
         cmuStartJob.Enabled = !job.IsRunning;
         cmuStopJob.Enabled = job.IsRunning && f_secLevel > E_SecurityLevel.SecLevel_Normal;

         UpdateStatus("");
      }

      /// <summary>
      /// Process command-line parameters, updating the instance variables.
      /// </summary>
      /// <param name="cmdLineArgs">Parsed command-line parameters.</param>
      private void CheckCmdArgs(CmdParams cmdLineArgs)
      {
         // Without arguments, defaults fill server, credentials, instance, port and timeouts,
         // f_bUseInstance stays false and f_secLevel keeps its field default.
         if (cmdLineArgs.Count > 0)
         {
            // Server, Instance, SqlUsr, [SqlPwd]
            if (cmdLineArgs["Server"] != null)
            {
               // For example, "Server=" with nothing after it falls back to the default host, just
               // as a missing Server does.
               if (cmdLineArgs["Server"] != String.Empty)
                  f_Server = cmdLineArgs["Server"];
               else
                  f_Server = def_Server;
            }
            else
            {
               f_Server = def_Server;
            }

            // Instance mode turns on only for a non-empty value; it must be decided here because
            // the user and password defaults below depend on it.
            if (cmdLineArgs["Instance"] != null)
            {
               if (cmdLineArgs["Instance"] != String.Empty)
               {
                  f_SqlInstance = cmdLineArgs["Instance"];
                  f_bUseInstance = true;
               }
               else
               {
                  f_SqlInstance = def_Instance;
                  f_bUseInstance = false;
               }
            }
            else
            {
               f_SqlInstance = def_Instance;
               f_bUseInstance = false;
            }

            // For example, with Instance set and SqlUsr absent, the user comes from def_SqlUser2.
            if (cmdLineArgs["SqlUsr"] != null)
               if (cmdLineArgs["SqlUsr"] != String.Empty)
                  f_SqlUser = cmdLineArgs["SqlUsr"];
               else if (f_bUseInstance)
                  f_SqlUser = def_SqlUser2;
               else
                  f_SqlUser = def_SqlUser;
            else if (f_bUseInstance)
               f_SqlUser = def_SqlUser2;
            else
               f_SqlUser = def_SqlUser;

            if (cmdLineArgs["SqlPwd"] != null)
               if (cmdLineArgs["SqlPwd"] != String.Empty)
                  f_SqlPwd = cmdLineArgs["SqlPwd"];
               else if (f_bUseInstance)
                  f_SqlPwd = def_SqlPwd2;
               else
                  f_SqlPwd = def_SqlPwd;
            else if (f_bUseInstance)
               f_SqlPwd = def_SqlPwd2;
            else
               f_SqlPwd = def_SqlPwd;

            // Convert.ToUInt16 takes 0 to 65535; text that is not a number or is out of range
            // throws FormatException or OverflowException, and nothing here catches it.
            if (cmdLineArgs["Port"] != null)
               if (cmdLineArgs["Port"] != String.Empty)
                  f_SqlPort = Convert.ToUInt16(cmdLineArgs["Port"]);
               else
                  f_SqlPort = def_Port;
            else
               f_SqlPort = def_Port;

            // Converted with the same UInt16 range and failure behaviour as Port.
            if (cmdLineArgs["ConnectionTimeout"] != null)
               if (cmdLineArgs["ConnectionTimeout"] != String.Empty)
                  f_SqlConnTimeout = Convert.ToUInt16(cmdLineArgs["ConnectionTimeout"]);
               else
                  f_SqlConnTimeout = def_ConnTo;
            else
               f_SqlConnTimeout = def_ConnTo;

            // Converted with the same UInt16 range and failure behaviour as Port.
            if (cmdLineArgs["CommandTimeout"] != null)
               if (cmdLineArgs["CommandTimeout"] != String.Empty)
                  f_SqlCommTimeout = Convert.ToUInt16(cmdLineArgs["CommandTimeout"]);
               else
                  f_SqlCommTimeout = def_CommTo;
            else
               f_SqlCommTimeout = def_CommTo;

            // Security level
            if (cmdLineArgs["Security"] != null)
               if (cmdLineArgs["Security"] != String.Empty)
                  f_secLevel = (E_SecurityLevel)Convert.ToUInt16(cmdLineArgs["Security"]);
               else
                  f_secLevel = E_SecurityLevel.SecLevel_Normal;
            else
               f_secLevel = E_SecurityLevel.SecLevel_Normal;
         }
         else
         {
            // This branch sets no security level and leaves instance mode off.
            f_Server = def_Server;
            f_SqlUser = def_SqlUser;
            f_SqlPwd = def_SqlPwd;
            f_SqlInstance = def_Instance;
            f_SqlPort = def_Port;
            f_SqlConnTimeout = def_ConnTo;
            f_SqlCommTimeout = def_CommTo;
         }
      }

      private void dlgJobs_Load(object sender, EventArgs e)
      {
         // Enables controls and sets the security label before any jobs are shown.
         CheckUI();

         // Fill grid
         tmrFirstRefresh.Enabled = true;
      }

      private void tmrFirstRefresh_Tick(object sender, EventArgs e)
      {
         // Switched off first, so the timer fires once and the refresh runs after Load has
         // returned.
         tmrFirstRefresh.Enabled = false;
         RefreshGrid();
      }

      private void btnClose_Click(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// Each toolbar button forwards to its context-menu handler, so both share one code path.
      /// </summary>
      private void btnRefresh_Click(object sender, EventArgs e)
      {
         cmuRefresh_Click(sender, e);
      }

      private void btnStart_Click(object sender, EventArgs e)
      {
         cmuStartJob_Click(sender, e);
      }

      private void btnStop_Click(object sender, EventArgs e)
      {
         cmuStopJob_Click(sender, e);
      }

      private void btnEnableDisable_Click(object sender, EventArgs e)
      {
         cmuEnableDisableJob_Click(sender, e);
      }

      private void grdJobs_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         // A RowIndex of -1, as for the column header, leaves the current row and its job.
         if (e.RowIndex < 0)
            return;
         // After the guard above, this always keeps e.RowIndex unchanged.
         int rowIdx = (e.RowIndex > 0) ? e.RowIndex : 0;
         // Sets the clicked row's job as current, then re-reads that job from the server.
         f_currentJob = new Guid(grdJobs[0, rowIdx].Value.ToString());
         UpdateCurrentJob();
      }
      private void grdJobs_RowEnter(object sender, DataGridViewCellEventArgs e)
      {
         // A RowIndex below 1 is clamped to the first row; only the current job ID is updated
         // here, without reading it back from the server.
         int rowIdx = (e.RowIndex > 0) ? e.RowIndex : 0;
         // Mono enters a row added by Rows.Add before its values are set; FillGrid then sets the job.
         if (grdJobs[0, rowIdx].Value != null)
            f_currentJob = new Guid(grdJobs[0, rowIdx].Value.ToString());
      }

      private void ProgressTimer_Tick(object sender, EventArgs e)
      {
         // With the default Step of 10 and Maximum of 100, the bar fills in ten ticks and then
         // wraps to 0, so it keeps cycling.
         sbrProgress.PerformStep();
         StatusBar.Update();
         Application.DoEvents();

         if (sbrProgress.Value >= sbrProgress.Maximum)
            sbrProgress.Value = 0;
      }

      private void btnAutoRefresh_Click(object sender, EventArgs e)
      {
         // The toolbar button and the menu item mirror each other's checked state.
         cmuAutoRefresh.Checked = btnAutoRefresh.Checked;

         if (btnAutoRefresh.Checked)
         {
            // The first automatic refresh comes 60 seconds from now, and the 1000 ms timer counts
            // down to it.
            f_RefreshTime = System.DateTime.Now.AddSeconds(60);
            tmrPendingRefresh.Enabled = true;
         }
         else
         {
            // Clears the countdown text left in the status bar.
            tmrPendingRefresh.Enabled = false;
            UpdateStatus("");
         }
      }

      private void tmrPendingRefresh_Tick(object sender, EventArgs e)
      {
         // The timer is stopped during the refresh so that a tick cannot start a second one from
         // DoEvents inside RefreshGrid.
         if (System.DateTime.Now >= f_RefreshTime)
         {
            tmrPendingRefresh.Enabled = false;
            btnRefresh_Click(sender, new EventArgs());
            f_RefreshTime = System.DateTime.Now.AddSeconds(60);
            tmrPendingRefresh.Enabled = true;
         }

         // For example, 59.4 seconds remaining gives Minutes 0 and Seconds 59, which shows
         // "Refreshing in 59 seconds...".
         TimeSpan ts = f_RefreshTime.Subtract(System.DateTime.Now);

         string mess = "";
         if (ts.Minutes > 0)
            mess = string.Format("Refreshing in {0} minutes and {1} seconds...", ts.Minutes, ts.Seconds);
         else
            mess = string.Format("Refreshing in {0} seconds...", ts.Seconds);
         UpdateStatus(mess);
      }

      private void cmuGrid_Opening(object sender, CancelEventArgs e)
      {
         // Right-clicking a cell or row header first moves the current cell and selection to that
         // row, so the menu acts on the row under the mouse.
         Point mouse = grdJobs.PointToClient(Control.MousePosition);
         DataGridView.HitTestInfo hitTestInfo = grdJobs.HitTest(mouse.X, mouse.Y);

         if (hitTestInfo.Type == DataGridViewHitTestType.Cell || hitTestInfo.Type == DataGridViewHitTestType.RowHeader)
         {
            // A ColumnIndex of -1 for the row header, or 0 for the hidden ID column, is replaced
            // by col_Name, because a hidden cell cannot be made current.
            int newColIdx = (hitTestInfo.ColumnIndex <= 0) ? grdJobs.Columns["col_Name"].Index : hitTestInfo.ColumnIndex;
            grdJobs.ClearSelection();
            grdJobs.CurrentCell = grdJobs.Rows[hitTestInfo.RowIndex].Cells[newColIdx];
            grdJobs.Rows[hitTestInfo.RowIndex].Selected = true;

            Guid rowId = new Guid(grdJobs[0, hitTestInfo.RowIndex].Value.ToString());
            // A row whose ID parses to Guid.Empty keeps the previous current job.
            if (rowId != Guid.Empty)
               f_currentJob = rowId;
         }
      }

      private void cmuStartJob_Click(object sender, EventArgs e)
      {
         // With no job selected, this does nothing.
         if (f_currentJob != Guid.Empty)
         {
            UpdateStatus("Starting job, please wait...");
            ADO.RSD_Job job = f_jobs[f_currentJob];
            job.Start();
            // The UI thread waits 500 ms before UpdateCurrentJob re-reads the job and sets start
            // and stop from IsRunning.
            Thread.Sleep(500);
            UpdateCurrentJob();
            UpdateStatus("");
         }
      }

      private void cmuStopJob_Click(object sender, EventArgs e)
      {
         if (f_currentJob != Guid.Empty)
         {
            UpdateStatus("Stopping job, please wait...");
            ADO.RSD_Job job = f_jobs[f_currentJob];
            job.Stop();
            Thread.Sleep(500);
            UpdateCurrentJob();
            UpdateStatus("");
         }
      }

      private void cmuEnableDisableJob_Click(object sender, EventArgs e)
      {
         if (f_currentJob != Guid.Empty)
         {
            UpdateStatus("Updating job, please wait...");
            ADO.RSD_Job job = f_jobs[f_currentJob];
            // The toggle is based on the IsEnabled value cached from the last refresh of this job.
            if (job.IsEnabled)
               job.Disable();
            else
               job.Enable();
            Thread.Sleep(300);
            UpdateCurrentJob();
            UpdateStatus("");
         }
      }

      private void cmuRefreshJob_Click(object sender, EventArgs e)
      {
         UpdateCurrentJob();
      }

      private void cmuScriptJob_Click(object sender, EventArgs e)
      {
         if (f_currentJob != Guid.Empty)
         {
            ADO.RSD_Job job = f_jobs[f_currentJob];
            // For example, server SRV1 and job Backup give "Script - SRV1 - Backup job", and the
            // dialog's DefaultExt adds ".sql".
            string defaultFile = "Script - " + f_connInfo.ServerName + " - " + job.JobName + " job";
            dlgFileSave.FileName = defaultFile;
            if (dlgFileSave.ShowDialog() == DialogResult.OK)
            {
               UpdateStatus("Scripting job, please wait...");
               string scriptFile = dlgFileSave.FileName;
               StringCollection jobScript = job.Script;
               // File.CreateText replaces any existing file, and each string in the collection
               // becomes one line.
               using (StreamWriter scriptStream = File.CreateText(scriptFile))
               {
                  foreach (string line in jobScript)
                     scriptStream.WriteLine(line);
               }
               Thread.Sleep(300);
               UpdateCurrentJob();
               UpdateStatus("");
            }
         }
      }

      private void cmuViewJobHistory_Click(object sender, EventArgs e)
      {
         if (f_currentJob != Guid.Empty)
         {
            ADO.RSD_Job job = f_jobs[f_currentJob];
            // The history dialog is modal and owned by this form.
            dlgJobHistory dlg = new dlgJobHistory(job);
            dlg.ShowDialog(this);
         }
      }

      private void cmuRefresh_Click(object sender, EventArgs e)
      {
         // The cell address is kept across the rebuild and restored if that row index still
         // exists; after changes on the server it may hold a different job.
         Point currentCell = grdJobs.CurrentCellAddress;
         RefreshGrid();
         if (currentCell.Y >= 0 && currentCell.Y < grdJobs.RowCount && currentCell.X >= 0)
            grdJobs.CurrentCell = grdJobs.Rows[currentCell.Y].Cells[currentCell.X];
      }

      private void cmuAutoRefresh_Click(object sender, EventArgs e)
      {
         // Copies the menu item's check state to the button, then reuses the button's handler to
         // start or stop the countdown.
         btnAutoRefresh.Checked = cmuAutoRefresh.Checked;
         btnAutoRefresh_Click(sender, new EventArgs());
      }
   }
}

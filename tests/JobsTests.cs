/*
 * Drives the jobs window and RSD_Job against the live SQL Server of the shared SqlServerFixture
 * collection, whose msdb jobs the tests start, stop, toggle, script and read history from. The
 * window is created and shown on the test thread, and a short message pump waits for its first
 * fill, after which reflection reaches its private grid and toolstrip fields. Message boxes and
 * dialogs are answered through SqlServerFixture.Answering, given a predicate over each form and
 * the action that opens them. The job state is shared: a test that starts or disables a job also
 * stops or re-enables it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Garranix.Tools.ADO;
using Garranix.Tools.MiteRix;
using Xunit;

namespace Garranix.Tests
{
    [Collection("SqlServer")]
    public class JobsTests
    {
        /// <summary>
        /// Its Data folder holds the files that server-side jobs and the script test write.
        /// </summary>
        private readonly SqlServerFixture server;

        public JobsTests(SqlServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// GetField returns null for a wrong name, so a misspelt field fails here with a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Pump(Func<bool> until)
        {
            // Pumps the message loop until the condition holds or about five seconds pass (100
            // rounds of 50 ms); a timeout does not fail here, the caller's next assertion does.
            for (int i = 0; i < 100 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The jobs window as RenveBex's Program starts it, shown until its first fill is done.
        /// </summary>
        private static dlgJobs Open(params string[] args)
        {
            dlgJobs dlg = new dlgJobs(args);
            dlg.Show();
            Pump(() => Field<DataGridView>(dlg, "grdJobs").RowCount > 0);
            return dlg;
        }

        private static DataGridViewRow Select(dlgJobs dlg, string job)
        {
            DataGridView grid = Field<DataGridView>(dlg, "grdJobs");
            // First throws when no row carries that job name.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["col_Name"].Value == job);
            // Making the row current is what the toolbar and menu actions that follow operate on.
            grid.CurrentCell = row.Cells["col_Name"];
            return row;
        }

        private static void Click(dlgJobs dlg, string item)
        {
            Field<ToolStripItem>(dlg, item).PerformClick();
        }

        private static RSD_Job RunToEnd(string name)
        {
            RSD_Job job = new RSD_Job(SqlServerFixture.Conn(), name);
            Assert.True(job.Start());
            // Polls every 100 ms for about ten seconds at most, refreshing IsRunning from the
            // server each round; a job still running then is returned as is and the status asserts
            // fail.
            for (int i = 0; i < 100 && job.IsRunning; i++)
            {
                Thread.Sleep(100);
                job.Refresh();
            }
            return job;
        }

        [Fact]
        public void TheWindowListsTheSeededJobsWithTheirStateAndHidesWhatTheLevelForbids()
        {
            // Started without arguments: the default server, login and level.
            using (dlgJobs dlg = Open())
            {
                // Without arguments the window targets the loopback address and shows it in its
                // caption.
                Assert.Equal("RenveBex - <127.0.0.1>", dlg.Text);
                DataGridView grid = Field<DataGridView>(dlg, "grdJobs");
                Assert.Equal(new[] { "OST_ExecDataComProcsJob", "OST_ExportSalesJob", "OST_PurgeJobHistory", "OST_ReindexJob" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["col_Name"].Value));
                DataGridViewRow purge = Select(dlg, "OST_PurgeJobHistory");
                // A click on a column header leaves the current row as it is.
                typeof(dlgJobs).GetMethod("grdJobs_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { grid, new DataGridViewCellEventArgs(1, -1) });
                Assert.Equal("OST_PurgeJobHistory", purge.Cells["col_Name"].Value);
                Assert.Equal(false, purge.Cells["col_Enabled"].Value);
                // Only the purge job, though disabled, shows a next run time.
                Assert.NotEqual("Unknown", purge.Cells["col_NextRun"].Value);
                Assert.Equal("Unknown", Select(dlg, "OST_ExportSalesJob").Cells["col_NextRun"].Value);
                // At the default level the toggle and stop buttons are disabled and scripting is
                // not offered; Available reflects the item's own setting even while its menu is
                // closed.
                Assert.False(Field<ToolStripItem>(dlg, "btnEnableDisable").Enabled);
                Assert.False(Field<ToolStripItem>(dlg, "btnStop").Enabled);
                Assert.False(Field<ToolStripItem>(dlg, "cmuScriptJob").Available);
            }
        }

        [Fact]
        public void StartShowsTheLongJobExecutingAndStopCancelsItWithHistory()
        {
            // A history row without a run status.
            Query noStatus = new Query(SqlServerFixture.Conn(), "msdb");
            // Inserted before the window opens, a history row with no run_status that the history
            // dialog must later show as Unknown.
            noStatus.SetQueryTekst("INSERT INTO sysjobhistory (job_id, step_id, step_name, run_duration) SELECT job_id, 1, 'No status', 0 FROM sysjobs WHERE name = 'OST_ReindexJob'");
            Assert.Equal(1, noStatus.ExecuteNonQuery());
            // Under /Security:1 start, stop and enable/disable are usable.
            using (dlgJobs dlg = Open("/Server:127.0.0.1", "/Security:1"))
            {
                DataGridViewRow row = Select(dlg, "OST_ReindexJob");
                Click(dlg, "btnStart");
                // The status cell is already updated when the click returns, with no pump in
                // between.
                Assert.Equal("Executing...", row.Cells["col_Status"].Value);
                Assert.True(Field<ToolStripItem>(dlg, "btnStop").Enabled);
                Click(dlg, "btnStop");
                Assert.Equal("Idle", row.Cells["col_Status"].Value);
                Assert.Equal("Cancelled", row.Cells["col_Outcome"].Value);

                string[][] shown = null;
                // The predicate skips every form but the history dialog, copies its step name,
                // status and duration cells, and returns true once read; the action opens the
                // dialog from the context menu.
                SqlServerFixture.Answering(f =>
                {
                    if (!(f is dlgJobHistory))
                        return false;
                    DataGridView hist = Field<DataGridView>(f, "grdJobHist");
                    shown = hist.Rows.Cast<DataGridViewRow>().Select(r => new[] { Convert.ToString(r.Cells["StepName"].Value),
                        (string)r.Cells["col_Status"].Value, (string)r.Cells["col_Duration"].Value }).ToArray();
                    return true;
                }, () => { Click(dlg, "cmuViewJobHistory"); return 0; });
                // Row 0 is the job outcome, whose duration is not compared; row 1 is the cancelled
                // step and row 2 the inserted row with no status.
                Assert.Equal(new[] { "(Job outcome)", "Cancelled" }, shown[0].Take(2));
                Assert.Equal(new[] { "Rebuild indexes", "Cancelled", "00:00:00" }, shown[1]);
                Assert.Equal(new[] { "No status", "Unknown", "00:00:00" }, shown[2]);
            }
        }

        [Fact]
        public void EnableDisableTogglesTheJob()
        {
            using (dlgJobs dlg = Open("/Server:127.0.0.1", "/Security:1"))
            {
                DataGridViewRow row = Select(dlg, "OST_ExportSalesJob");
                Click(dlg, "btnEnableDisable");
                Assert.Equal(false, row.Cells["col_Enabled"].Value);
                // A fresh RSD_Job reads the server, so this proves the toggle reached msdb and not
                // only the grid.
                Assert.False(new RSD_Job(SqlServerFixture.Conn(), "OST_ExportSalesJob").IsEnabled);
                // The second click restores the enabled state the other tests expect.
                Click(dlg, "btnEnableDisable");
                Assert.Equal(true, row.Cells["col_Enabled"].Value);
            }
        }

        [Fact]
        public void TheDataComJobAppendsToItsLogAndTheFailingJobReportsItsError()
        {
            RSD_Job datacom = RunToEnd("OST_ExecDataComProcsJob");
            Assert.Equal(E_JobHistoryStatus.JobHist_Succeeded, datacom.HistoryStatus);
            Assert.Equal(DateTime.Today, datacom.LastRunDateTime.Date);
            DataTable history = datacom.GetHistory();
            Assert.Equal(new[] { "(Job outcome)", "Execute DataCom procedures" }, history.Rows.Cast<DataRow>().Take(2).Select(r => (string)r["StepName"]));
            Assert.Equal(1, history.Rows[0]["RunStatus"]);
            // The job appends to a log in the fixture's data folder whose name ends with today's
            // date as yyyyMMdd.
            string log = Path.Combine(server.Data, "C", "OST", "Datacom", "DCLOG." + DateTime.Today.ToString("yyyyMMdd"));
            Assert.Contains("DataCom procedures executed", File.ReadAllText(log));

            RSD_Job export = RunToEnd("OST_ExportSalesJob");
            Assert.Equal(E_JobHistoryStatus.JobHist_Failed, export.HistoryStatus);
            // History row 1 is the failed step, whose message carries the SQL Server error.
            Assert.Contains("Invalid object name 'ExportQueue'", (string)export.GetHistory().Rows[1]["Message"]);
        }

        [Fact]
        public void StartingARunningJobIsRefusedAndAnUnknownJobThrows()
        {
            RSD_Job job = new RSD_Job(SqlServerFixture.Conn(), "OST_ReindexJob");
            Assert.True(job.Start());
            string warning = null;
            // Starting a running job shows a box captioned Job failure and returns false; the
            // predicate records each form's caption and answers only that box.
            bool again = SqlServerFixture.Answering(f => (warning = f.Text) == "Job failure", () => job.Start());
            // Stopped before the asserts, so a failing assert cannot leave the job running.
            job.Stop();
            Assert.False(again);
            Assert.Equal("Job failure", warning);

            // The server has no job of that name to refresh.
            Assert.Throws<NullReferenceException>(() => new RSD_Job(SqlServerFixture.Conn(), "NoSuchJob"));
        }

        [Fact]
        public void ScriptJobWritesTheJobAndItsStepsToTheChosenFile()
        {
            string file = Path.Combine(server.Data, "script.sql");
            using (dlgJobs dlg = Open("/Server:127.0.0.1", "/Security:2"))
            {
                Select(dlg, "OST_ExecDataComProcsJob");
                SqlServerFixture.Answering(f =>
                {
                    // The window itself passes through the predicate and is left alone.
                    if (f == dlg)
                        return false;
                    // The save dialog, its file name box holding the name the window proposes.
                    f.Controls.OfType<ComboBox>().First(c => c.Text == "Script - 127.0.0.1 - OST_ExecDataComProcsJob job").Text = file;
                    f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    return false;
                }, () => { Click(dlg, "cmuScriptJob"); return 0; });
            }
            string script = File.ReadAllText(file);
            // The script recreates the job with sp_add_job and each step with its subsystem and
            // database.
            Assert.Contains("EXEC msdb.dbo.sp_add_job @job_name = N'OST_ExecDataComProcsJob', @enabled = 1", script);
            Assert.Contains("@step_name = N'Execute DataCom procedures', @subsystem = N'TSQL', @database_name = N'OSTDB'", script);
        }

        [Fact]
        public void AWrongPasswordIsReportedInTheCaption()
        {
            int boxes = 0;
            // Every form other than the window counts as a box and is answered; the connection is
            // tried inside the constructor, so the boxes appear before it returns.
            dlgJobs dlg = SqlServerFixture.Answering(f => !(f is dlgJobs) && ++boxes > 0,
                () => new dlgJobs(new[] { "/Server:127.0.0.1", "/Instance:LORROLIO", "/SqlPwd:wrong" }));
            // A failed connection does not throw: the window still opens and names server and
            // instance in its caption with the failure.
            Assert.StartsWith(@"Jobs on <127.0.0.1\LORROLIO>. FAILED TO CONNECT!", dlg.Text);
            Assert.Equal(2, boxes);
            dlg.Dispose();
        }
    }
}

/*
 * Runs report menu handlers of the main form against the seeded store databases and checks what
 * they put in grdOutput. Run invokes a handler by name while SqlServerFixture.Answering feeds each
 * dialog: a frmInput takes the next queued input, prepare sets up the others, then OK is clicked,
 * and message boxes are recorded and closed. The shown list keeps the type name of every dialog
 * answered and the text of every message box, so tests check which prompts came up and in what
 * order. Column reads one grid column as invariant text for comparison.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Garranix.Tools.ADO;
using Garranix.Tools.MiteRix;
using Microsoft.Win32;
using Xunit;

namespace Garranix.Tests
{
    /// <summary>
    /// MiteRix's report menus, each kind of handler once, running the shipped scripts against the
    /// seeded store databases of the SQL Server stand-in. Each test puts back the MiteRix registry
    /// keys and the settings it found.
    /// </summary>
    [Collection("SqlServer")]
    public class ReportScriptsTests : MiteRixSession
    {
        /// <summary>
        /// Type names of answered dialogs and title: text of message boxes, in the order they came.
        /// </summary>
        private readonly List<string> shown = new List<string>();

        /// <summary>The form as Program starts it, connected to the stand-in, with database selected.</summary>
        private static frmMain Connected(string database, string server = "127.0.0.1", string pwd = "<sql-password>")
        {
            frmMain form = new frmMain(new string[0]);
            form.Show();
            Get<ComboBox>(form, "cbxIP").Text = server;
            Get<TextBox>(form, "edtSqlPwd").Text = pwd;
            Click(form, "btnSqlConnect_Click");
            Get<ComboBox>(form, "cbxDatabase").SelectedItem = database;
            return form;
        }

        /// <summary>
        /// Runs a menu handler while its dialogs are answered: each frmInput gets the next input,
        /// prepare sets up the others, then OK; message boxes are closed. What showed is noted.
        /// </summary>
        private void Run(frmMain form, string handler, Action<Form> prepare, params string[] inputs)
        {
            // Inputs are used in order; a frmInput beyond the end of the queue makes Dequeue
            // throw.
            Queue<string> next = new Queue<string>(inputs);
            // Each form is handled once, even if the fixture reports it again.
            HashSet<Form> answered = new HashSet<Form>();
            SqlServerFixture.Answering(f =>
            {
                // The main form and hidden forms are skipped.
                if (f == form || !f.Visible || !answered.Add(f))
                    return false;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    shown.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    return true;
                }
                shown.Add(f.GetType().Name);
                // Only frmInput takes text; the other dialogs are left to prepare.
                if (f is frmInput)
                    Get<TextBox>(f, "tbxInput").Text = next.Dequeue();
                if (prepare != null)
                    prepare(f);
                // Every dialog is confirmed with OK, so false is returned and the dialog closes
                // itself.
                Get<Button>(f, "btnOK").PerformClick();
                return false;
            }, () => { Click(form, handler); return 0; });
        }

        private void Run(frmMain form, string handler, params string[] inputs)
        {
            Run(form, handler, null, inputs);
        }

        private static void SetDate(Form f, DateTime date)
        {
            Get<DateTimePicker>(f, "dtpDate").Value = date;
        }

        /// <summary>The values of a column of the grid's rows, as text.</summary>
        private static string[] Column(frmMain form, string column)
        {
            // The new-row placeholder is skipped, and Convert.ToString turns null into an empty
            // string.
            return Get<DataGridView>(form, "grdOutput").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => Convert.ToString(r.Cells[column].Value, CultureInfo.InvariantCulture)).ToArray();
        }

        [Fact]
        public void APlainReportFillsTheGridWithTheSeededRows()
        {
            using (frmMain form = Connected("OSTDB"))
            {
                // A plain report needs no dialog, so nothing is queued.
                Run(form, "mnuOSTerminals_Click");
                Assert.Equal(new[] { "Kassa 1", "Kassa 2", "Kassa 3" }, Column(form, "Description"));
                Assert.Equal(new[] { "10.1.1.21", "10.1.1.22", "10.1.1.23" }, Column(form, "IPAddress"));
            }
        }

        [Fact]
        public void ATypedValueIsBoundAndAnEmptyOneRunsNothing()
        {
            using (frmMain form = Connected("OSCDB"))
            {
                Run(form, "mnuSCDataClientLastName_Click", "Cla");
                Assert.Equal(new[] { "Claes", "Claeys" }, Column(form, "LastName"));
                // The empty input still shows frmInput but runs no query, so the grid keeps the
                // Cla rows.
                Run(form, "mnuSCDataClientLastName_Click", "");
                Assert.Equal(new[] { "frmInput", "frmInput" }, shown);
                Assert.Equal(new[] { "Claes", "Claeys" }, Column(form, "LastName"));
            }
        }

        [Fact]
        public void ACalendarReportShowsTheSalesOfTheChosenDay()
        {
            using (frmMain form = Connected("OSTDB"))
            {
                // The calendar is set to yesterday before OK; two terminals with their totals come
                // back.
                Run(form, "mnuOSSalesOfDay_Click", f => SetDate(f, DateTime.Today.AddDays(-1)));
                Assert.Equal(new[] { "frmCalendar" }, shown);
                Assert.Equal(new[] { "1", "2" }, Column(form, "TerminalId"));
                Assert.Equal(new[] { "14.04", "5.49" }, Column(form, "Total"));
            }
        }

        [Fact]
        public void AReceiptNumberIsSplitIntoStoreTerminalAndNumberAndItsTablesAreBrowsed()
        {
            using (frmMain form = Connected("OSTDB"))
            {
                // Store 101, terminal 01, receipt 1002; the tenth digit is not read.
                Run(form, "mnuOSSalesOSHistory_Click", "1010110029");
                // After the input, frmMultipleResultsMessage reports several tables; the grid
                // starts on the first, and Next and Prev page through the item and payment tables.
                Assert.Equal(new[] { "frmInput", "frmMultipleResultsMessage" }, shown);
                Assert.Equal(new[] { "1002" }, Column(form, "TransactionNumber"));
                Assert.Equal(new[] { "16.23" }, Column(form, "Total"));
                Button next = Get<Button>(form, "btnGrdNext"), prev = Get<Button>(form, "btnGrdPrev");
                // On the first table Prev is disabled; on the last, Next is.
                Assert.True(next.Visible && next.Enabled && !prev.Enabled);
                next.PerformClick();
                Assert.Equal(new[] { "1001", "2001", "1002" }, Column(form, "PLU"));
                next.PerformClick();
                Assert.Equal(new[] { "Bancontact", "Cash" }, Column(form, "Description"));
                Assert.False(next.Enabled);
                prev.PerformClick();
                Assert.Equal(new[] { "1001", "2001", "1002" }, Column(form, "PLU"));

                shown.Clear();
                // Both a five-digit number and one with a letter are refused with the same
                // message, and the grid keeps the item table shown before.
                Run(form, "mnuOSSalesOSHistory_Click", "12345");
                Run(form, "mnuOSSalesOSHistory_Click", "10101A0029");
                Assert.Equal(new[] { "frmInput", "Illegal input provided: The length of a receiptnumber must be 10 digits." }, shown.Take(2));
                Assert.Equal(shown.Take(2), shown.Skip(2));
                Assert.Equal(new[] { "1001", "2001", "1002" }, Column(form, "PLU"));
            }
        }

        [Fact]
        public void ResendByDatesMarksThatDaysSessionsAndDropsTheDateTable()
        {
            // The named instances hold a 2004E Store Center, the version that has resend export.
            using (frmMain form = Connected("OSCDB", @"127.0.0.1\LORROLIO", "<sql-password-2>"))
            {
                Assert.Equal("2004E", Get<ToolStripLabel>(form, "lblOesiVersion").Text);
                // prepare picks the date option, sets yesterday and presses Add before OK.
                Run(form, "mnuSCSalesResendExp_Click", f =>
                {
                    Get<RadioButton>(f, "rbnDate").Checked = true;
                    SetDate(f, DateTime.Today.AddDays(-1));
                    Get<Button>(f, "btnAdd").PerformClick();
                });
                Assert.Equal(new[] { "13", "14" }, Column(form, "SessionId"));
                Assert.Equal(new[] { "Resend", "Resend" }, Column(form, "Status"));
            }
            // After the form is disposed, the table the batch used must be gone from the named
            // instance's OSCDB; OBJECT_ID gives null for a missing object.
            Query q = new Query(SqlServerFixture.Conn("LORROLIO"), "OSCDB");
            q.SetQueryTekst("SELECT OBJECT_ID('dbo.TmpMELMEVIOTool')");
            object id;
            Assert.True(q.ExecuteScalar(out id));
            // The null result may come back as null or DBNull, so both are accepted.
            Assert.True(id == null || id is DBNull);
        }

        [Fact]
        public void AStatusFileOfTheStorePCIsShownLineByLine()
        {
            using (frmMain form = Connected("OSTDB"))
            {
                // Version 2004E keeps its init status in StoreBulkInitStatus.txt.
                Run(form, "mnuOSStoreBulkInitStatus_Click");
                // Each line of the file becomes a row in the output column, the last being an
                // empty string.
                Assert.Equal(new[] { "2025-03-11 02:05:00 StoreBulkInit started for store 4711", "2025-03-11 02:05:51 StoreBulkInit status: OK", "" },
                    Column(form, "output"));
            }
        }

        [Fact]
        public void StartAndFollowShowsTodaysDataComLogAndRefreshesIt()
        {
            using (frmMain form = Connected("OSTDB"))
            {
                Run(form, "mnuOSStartDCNowAndFollow_Click");
                // Only a line dated today ending with the DataCom message is required, since the
                // log may hold more.
                Assert.Contains(Column(form, "output"), l => l.StartsWith(DateTime.Today.ToString("yyyy-MM-dd")) && l.EndsWith("DataCom procedures executed"));
                // Following the log turns auto-refresh on, so its per-second timer is running.
                Assert.True(Get<ToolStripButton>(form, "btnAutoRefresh").Checked);
                Assert.True(Get<Timer>(form, "tmrPendingRefresh").Enabled);
            }
        }

        [Fact]
        public void TouchPluAsksStoreThenPluAndTheTouchShowsInTheSkuReport()
        {
            using (frmMain form = Connected("OSCDB"))
            {
                // Store first, then the PLU code, in the order the two frmInput dialogs ask.
                Run(form, "mnuSCDataTouchSku_Click", "4712", "5410001000011");
                Assert.Equal(new[] { "frmInput", "frmInput" }, shown);
                Assert.Equal(new[] { "1001" }, Column(form, "PLU"));
                Run(form, "mnuSCDataPluInfoAll_Click", "1001");
                Assert.Equal(new[] { "101", "102" }, Column(form, "StoreId"));
                // Of the two stores' rows only the second has LastTouched today; comparing dates
                // leaves the time of day out.
                Assert.Equal(new[] { false, true }, Column(form, "LastTouched").Select(d => DateTime.Parse(d, CultureInfo.InvariantCulture).Date == DateTime.Today));
            }
        }
    }
}

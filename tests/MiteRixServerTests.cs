/*
 * Drives the application's main form through reflection against the test SQL Server: each test
 * builds a form, connects, then invokes private handlers, menu items and methods and checks
 * controls, globals and later forms. Dialogs the form opens while a handler runs are answered by
 * Answering, which passes a callback to SqlServerFixture.Answering and records each message box's
 * title and text in boxes for the asserts that follow. Printing is checked through the PDF files
 * that appear in the user's PDF folder, read back as text with pdftotext. The base class restores
 * arguments, settings and registry keys on Dispose, so tests may change Settings freely.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Garranix.Tools.ADO;
using Garranix.Tools.MiteRix;
using Microsoft.Win32;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Garranix.Tests
{
    /// <summary>
    /// MiteRix's main form as Program builds it, against the SQL Server stand-in. Each test puts
    /// back the registry keys and settings it found.
    /// </summary>
    [Collection("SqlServer")]
    public class MiteRixServerTests : MiteRixSession
    {
        /// <summary>
        /// Lists every database on the connected server sorted by name; with the six databases the
        /// first test expects, the filter and auto-refresh tests count six rows from it.
        /// </summary>
        private const string Databases = "SELECT name FROM master.dbo.sysdatabases ORDER BY name";
        /// <summary>
        /// Title and text of each message box seen by Answering, in order; tests clear it between
        /// steps when they compare it as a whole.
        /// </summary>
        private readonly List<string> boxes = new List<string>();

        /// <summary>
        /// Reads the form's private MELMEVIOGlobal field, which holds the connection flags, user
        /// level, auto-refresh time and current result table index these tests inspect.
        /// </summary>
        private static MELMEVIOGlobals Globals(frmMain form)
        {
            return Get<MELMEVIOGlobals>(form, "MELMEVIOGlobal");
        }

        /// <summary>
        /// Finds a private instance method whose parameter types match the runtime types of args,
        /// then invokes it; a frmMain argument is matched as an object parameter. Every argument
        /// must be non-null, since GetType is called on each.
        /// </summary>
        private static void Call(frmMain form, string name, params object[] args)
        {
            typeof(frmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null,
                args.Select(a => a is frmMain ? typeof(object) : a.GetType()).ToArray(), null).Invoke(form, args);
        }

        /// <summary>
        /// Returns a deferred click on a private ToolStripItem field, so it can be passed to
        /// Answering and run while its dialogs are answered.
        /// </summary>
        private static Action Menu(Form form, string item)
        {
            return () => Get<ToolStripItem>(form, item).PerformClick();
        }

        /// <summary>
        /// Runs action while the dialogs it opens are answered: message boxes are noted in boxes
        /// and closed, frmInput and frmMultipleResultsMessage get OK, other(f) handles the rest.
        /// </summary>
        private void Answering(Action action, Func<Form, bool> other = null)
        {
            // A true return is how message boxes get closed; the other dialogs here are closed by
            // their own buttons, so false is returned for them.
            SqlServerFixture.Answering(f =>
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // msgbox_text is read by reflection from the platform's message box form; each
                    // entry is title, colon, space, text, the form the tests match against.
                    boxes.Add(f.Text + ": " + Get<string>(f, "msgbox_text"));
                    return true;
                }
                // Only visible input and multi-result dialogs are confirmed, so a callback for one
                // not yet shown does nothing.
                if ((f is frmInput || f is frmMultipleResultsMessage) && f.Visible)
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                // other is only consulted for forms still visible, so a dialog already closed by
                // OK just above is not passed on.
                return other != null && f.Visible && other(f);
            }, () => { action(); return 0; });
        }

        /// <summary>The form as Program starts it without arguments, shown and connected to the default instance.</summary>
        private static frmMain Connected()
        {
            frmMain form = new frmMain(new string[0]);
            form.Show();
            // The default settings, reset by the base class, must connect; if they don't, the
            // assert ends the test before any form state is used.
            Click(form, "btnSqlConnect_Click");
            Assert.True(Globals(form).SQLConnected);
            return form;
        }

        /// <summary>Runs print, waits for count new PDFs from cups-pdf in ~/PDF, deletes them; returns their texts, a form feed after each page.</summary>
        private static string[] Printed(int count, Action print)
        {
            // cups-pdf writes each job as a PDF here; files present before the print are excluded
            // so only this print's output counts.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Func<string[]> files = () => Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0];
            string[] before = files();
            print();
            string[] added = new string[0];
            // Polls up to 300 times 100 ms, about 30 seconds, until count new files exist and each
            // ends with %%EOF, so a file still being written is not read. If fewer arrive, the
            // loop ends and the assert below fails.
            for (int i = 0; i < 300 && (added.Length < count || !added.All(f => File.ReadAllText(f).TrimEnd().EndsWith("%%EOF"))); i++, Thread.Sleep(100))
                added = files().Except(before).ToArray();
            // pdftotext with - writes to standard output and separates pages with form feeds, so
            // callers count pages by counting '\f'.
            string[] texts = added.Select(f => Process.Start(new ProcessStartInfo("pdftotext", "\"" + f + "\" -")
                { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd()).ToArray();
            // Files are deleted before the count is asserted, so a failing test still leaves the
            // folder as it was.
            foreach (string f in added)
                File.Delete(f);
            Assert.Equal(count, added.Length);
            return texts;
        }

        /// <summary>
        /// Connecting selects OSCDB and shows it in the title; choosing OSTDB changes the version
        /// label and enables the OST menu. Disconnecting empties the list and disables Jobs. A new
        /// form built after the first must list the IP in cbxIP.
        /// </summary>
        [Fact]
        public void SqlConnectListsTheDatabasesSelectsTheFirstGarranixOneAndDisconnects()
        {
            using (frmMain form = Connected())
            {
                ComboBox db = Get<ComboBox>(form, "cbxDatabase");
                Assert.Equal(new[] { "master", "msdb", "OSCDB", "OSTDB", "STORELOGIX", "WINWA" }, db.Items.Cast<string>());
                Assert.Equal("Garranix DB Tool - 127.0.0.1 - OSCDB", form.Text);
                Assert.True(new MELMEVIOSysScript("MELMEVIOSys_GetDatabases.sql").IsOK());
                Assert.Equal("F", Get<ToolStripLabel>(form, "lblOesiVersion").Text);
                Assert.True(Get<ConnInfo>(form, "ConnInfo").IsSql2008R2);

                // Setting SelectedItem raises the combo's change handling, which reloads the
                // version label and the title.
                db.SelectedItem = "OSTDB";
                Assert.Equal("2004E", Get<ToolStripLabel>(form, "lblOesiVersion").Text);
                Assert.Equal("Garranix DB Tool - 127.0.0.1 - OSTDB", form.Text);
                Assert.True(Get<ToolStripMenuItem>(form, "mnuOST").Enabled);

                Click(form, "btnSqlDisconnect_Click");
                Assert.False(Globals(form).SQLConnected);
                Assert.Empty(db.Items);
                Assert.False(Get<ToolStripMenuItem>(form, "mnuJobs").Enabled);
                form.Close();
            }
            // The server joined the history that the next start lists.
            using (frmMain form = new frmMain(new string[0]))
                Assert.Contains("127.0.0.1", Get<ComboBox>(form, "cbxIP").Items.Cast<object>());
        }

        /// <summary>
        /// With Fallback off the wrong password yields a Login failed box and a status line; with
        /// it on, the same click reaches the LORROLIO named instance with the second set of logins.
        /// </summary>
        [Fact]
        public void AWrongPasswordFailsWithoutFallbackAndWithItConnectsToTheNamedInstance()
        {
            using (frmMain form = new frmMain(new string[0]))
            {
                form.Show();
                Get<TextBox>(form, "edtSqlPwd").Text = "wrong";
                // Settings is the object the form reads, so the flag takes effect at the next
                // click; Dispose restores it.
                Settings["Fallback"] = false;
                Answering(() => Click(form, "btnSqlConnect_Click"));
                Assert.False(Globals(form).SQLConnected);
                Assert.Contains(boxes, b => b.Contains("Login failed"));
                Assert.Equal("Connecting to sql failed.", Get<StatusStrip>(form, "statStrip").Items[0].Text);

                Settings["Fallback"] = true;
                Click(form, "btnSqlConnect_Click");
                Assert.True(Globals(form).SQLConnected);
                Assert.True(Get<ConnInfo>(form, "ConnInfo").IsSql2008);
                Assert.Equal("LORROLIO", Get<Label>(form, "lblInstance").Text);
                Assert.Equal(@"Garranix DB Tool - 127.0.0.1\LORROLIO - OSCDB", form.Text);
                // The four boxes now hold SQLUser2 through WinPwd2, so the wrong password typed
                // above has been replaced.
                Assert.Equal(new[] { Settings["SQLUser2"], Settings["SQLPwd2"], Settings["WinUser2"], Settings["WinPwd2"] },
                    new[] { "edtSqlUser", "edtSqlPwd", "edtWinUser", "edtWinPwd" }.Select(n => Get<TextBox>(form, n).Text));
                form.Close();
            }
        }

        [Fact]
        public void WindowsConnectAndDisconnectThroughMprAndARefusedPassword()
        {
            using (frmMain form = Connected())
            {
                // The connect succeeds but the registry read after it fails, so exactly one box is
                // expected.
                Answering(() => Click(form, "btnWinConnect_Click"));
                Assert.True(Globals(form).WinConnected);
                // Mono has no remote registry: the read that follows tells so.
                Assert.StartsWith("Registry access failed: ", Assert.Single(boxes));

                Click(form, "btnWinDisconnect_Click");
                Assert.False(Globals(form).WinConnected);

                // boxes is cleared so the refused connect's box can be compared as the whole list.
                boxes.Clear();
                Get<TextBox>(form, "edtWinPwd").Text = "wrong";
                Answering(() => Click(form, "btnWinConnect_Click"));
                Assert.False(Globals(form).WinConnected);
                // The expected text is built from Win32Exception's message for the same code, with
                // an empty title before the colon, so it follows whatever message the runtime
                // gives.
                Assert.Equal(new[] { ": Win32 Error\nMessage : " + new Win32Exception(1326).Message }, boxes);
                form.Close();
            }
        }

        [Fact]
        public void TheGridIsFilteredThroughTheSearchDialogSavedAsCsvAndCleared()
        {
            // A unique temp file name keeps runs from colliding; the file is deleted once read.
            string file = Path.Combine(Path.GetTempPath(), "miterix-" + Guid.NewGuid().ToString("N") + ".csv");
            using (frmMain form = Connected())
            {
                Call(form, "DoQuery", Databases);
                DataGridView grid = Get<DataGridView>(form, "grdOutput");
                string shown = null, value = "OS";
                // search answers only frmSearch: it saves what the TextBox tagged name held when
                // opened, types value and closes with btnClose, returning false because the button
                // closes the dialog.
                Func<Form, bool> search = f =>
                {
                    if (!(f is frmSearch))
                        return false;
                    TextBox box = f.Controls.OfType<TextBox>().Single(t => "name".Equals(t.Tag));
                    shown = box.Text;
                    box.Text = value;
                    ((Button)f.Controls.Find("btnClose", true)[0]).PerformClick();
                    return false;
                };
                Answering(Menu(form, "mnuEditFilter"), search);
                // Of the six databases only OSCDB and OSTDB contain OS, and the label shows the
                // LIKE filter built from it.
                Assert.Equal(new[] { "OSCDB", "OSTDB" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("[name] like '%OS%'", Get<ToolStripLabel>(form, "lblFilter").Text);
                // Reopened, the dialog shows the filter's value.
                Answering(Menu(form, "mnuEditFilter"), search);
                Assert.Equal("OS", shown);

                SaveFileDialog dlg = Get<SaveFileDialog>(form, "dlgSaveFile");
                // FileDialog's private controls are reached by field name, so the test can type a
                // path and press save itself.
                Func<string, Control> part = n => (Control)typeof(FileDialog).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
                Answering(Menu(form, "mnuFileSaveAs"), f =>
                {
                    // Only the form that hosts the dialog's save button is handled.
                    if (part("openSaveButton").FindForm() != f)
                        return false;
                    shown = part("fileNameComboBox").Text;
                    part("fileNameComboBox").Text = file;
                    ((Button)part("openSaveButton")).PerformClick();
                    return false;
                });
                // The suggested name joins server and database and ends with a dash and a space.
                Assert.Equal("127.0.0.1 - OSCDB - ", shown);
                // Quoted where a cell's ValueType is string: Mono's cells say object.
                Assert.Equal(new[] { "name", "OSCDB", "OSTDB" }, File.ReadAllLines(file).Select(l => l.Trim('\'')));
                File.Delete(file);

                // A value holding the words the filter is made of.
                value = "Brandon and Alike";
                // Set once, then reopened to read back: a value containing the word and must come
                // back unchanged.
                Answering(Menu(form, "mnuEditFilter"), search);
                Answering(Menu(form, "mnuEditFilter"), search);
                Assert.Equal(value, shown);

                // Clearing brings back all six rows and the none label.
                Menu(form, "mnuEditClearFilter")();
                Assert.Equal(6, grid.Rows.Count);
                Assert.Equal("Current filter: none", Get<ToolStripLabel>(form, "lblFilter").Text);
                form.Close();
            }
        }

        [Fact]
        public void JobsMenuOpensTheJobsWindowWithTheUsersLevel()
        {
            using (frmMain form = Connected())
            {
                // Each tuple is ThirdLine, SuperUser and the expected level label; Stop and
                // EnableDisable are expected to follow SuperUser and script-job availability to
                // follow ThirdLine.
                foreach (var level in new[] { Tuple.Create(false, false, "Normal"), Tuple.Create(false, true, "SuperUser"), Tuple.Create(true, true, "3rd Level") })
                {
                    Globals(form).ThirdLine = level.Item1;
                    Globals(form).SuperUser = level.Item2;
                    string seen = null;
                    Answering(Menu(form, "mnuJobs"), f =>
                    {
                        // Once the window's first refresh (tmrFirstRefresh) is done.
                        if (!(f is dlgJobs) || new[] { "tmrFirstRefresh", "ProgressTimer" }.Any(t => Get<Timer>(f, t).Enabled))
                            return false;
                        // Stop is for a running job, above the Normal level.
                        DataGridView grid = Get<DataGridView>(f, "grdJobs");
                        // Selecting OST_ReindexJob before btnStart makes it the running job when
                        // the button states are read.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["col_Name"].Value == "OST_ReindexJob").Cells["col_Name"];
                        Menu(f, "btnStart")();
                        Func<string, ToolStripItem> item = n => Get<ToolStripItem>(f, n);
                        // Title, level label and three item states are joined with | so one assert
                        // covers them.
                        seen = string.Join("|", f.Text, item("lblSecurity").Text, item("btnEnableDisable").Enabled, item("btnStop").Enabled, item("cmuScriptJob").Available);
                        // The job is stopped on the server so the next level starts from an idle
                        // job; returning true then closes the window.
                        new RSD_Job(SqlServerFixture.Conn(), "OST_ReindexJob").Stop();
                        return true;
                    });
                    Assert.Equal(string.Join("|", "RenveBex - <127.0.0.1>", level.Item3, level.Item2, level.Item2, level.Item1), seen);
                }
                form.Close();
            }
        }

        [Fact]
        public void AutoRefreshRunsTheQueryAgainWhenItsTimeHasCome()
        {
            // A 20 second auto-refresh interval, so toggling the button sets the next refresh
            // about 20 seconds ahead.
            Settings["GridAutoRefresh"] = 20;
            using (frmMain form = Connected())
            {
                Call(form, "DoQuery", Databases);
                DataGridView grid = Get<DataGridView>(form, "grdOutput");
                object shown = grid.DataSource;
                Menu(form, "btnAutoRefresh")();
                // Allows up to two seconds between the click and the check, e.g. 20 set and 18.5
                // left.
                Assert.InRange((Globals(form).AutoRefreshTime - DateTime.Now).TotalSeconds, 18, 20);
                Assert.True(Get<ToolStripMenuItem>(form, "conmenuGridAutoRefresh").Checked);

                // Its time has come: tmrPendingRefresh (every second) runs the query again.
                Globals(form).AutoRefreshTime = DateTime.Now;
                // The first status item is where the countdown text appears.
                ToolStripItem status = Get<StatusStrip>(form, "statStrip").Items[0];
                // Pumps messages up to 100 times 50 ms, 5 seconds, so the form's timer can fire on
                // this thread; it waits for both a new DataSource and the countdown text.
                for (int i = 0; i < 100 && (grid.DataSource == shown || !status.Text.StartsWith("Refreshing in")); i++, Thread.Sleep(50))
                    Application.DoEvents();
                // A new DataSource object shows the query ran again rather than the old table
                // being redrawn.
                Assert.NotSame(shown, grid.DataSource);
                Assert.Equal(6, grid.Rows.Count);
                // After the refresh the next time is again about 20 seconds ahead, less the
                // seconds spent waiting.
                Assert.InRange((Globals(form).AutoRefreshTime - DateTime.Now).TotalSeconds, 17, 20);
                // 1\d accepts a countdown from 10 to 19 seconds.
                Assert.Matches(@"^Refreshing in 1\d seconds\.\.\.$", status.Text);

                // Toggling off stops the per-second timer.
                Menu(form, "btnAutoRefresh")();
                Assert.False(Get<Timer>(form, "tmrPendingRefresh").Enabled);
                form.Close();
            }
        }

        [Fact]
        public void OpenStoreConfigIsStartedWithThePCNameAndTheWindowsCredentials()
        {
            string cwd = Directory.GetCurrentDirectory();
            using (frmMain form = Connected())
            {
                Get<ComboBox>(form, "cbxDatabase").SelectedItem = "OSTDB";
                Globals(form).SuperUser = true;
                // OSTDB with SuperUser set, then CheckUI, so the configuration menu item is
                // available to click.
                Call(form, "CheckUI");
                // As the README starts MiteRix: in its own folder, where the stand-in is built.
                Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(frmMain).Assembly.Location));
                // try/finally puts the working directory back even if the click throws, since
                // other code resolves paths against it.
                try
                {
                    Answering(Menu(form, "mnuOSOSConfig"));
                }
                finally
                {
                    Directory.SetCurrentDirectory(cwd);
                }
                // The stand-in runs as this process's child: its pid and command line, then ended.
                Process pgrep = Process.Start(new ProcessStartInfo("pgrep", "-a -f OpenStoreConfig.exe -P " + Process.GetCurrentProcess().Id)
                    { UseShellExecute = false, RedirectStandardOutput = true });
                // Each pgrep -a line is a pid, a space and the full command line; -P limits
                // matches to children of this test process.
                string[] started = pgrep.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                pgrep.WaitForExit();
                // Every match is killed before the asserts, so a failing assert leaves no child
                // running.
                foreach (string c in started)
                    using (Process p = Process.GetProcessById(int.Parse(c.Split(' ')[0])))
                        p.Kill();
                // The command line carries the server, the support user name and the WinPwd
                // setting.
                Assert.EndsWith("OpenStoreConfig.exe /remote:127.0.0.1 /username:support /password:" + Settings["WinPwd"], Assert.Single(started));
                Assert.Equal(new[] { "OpenstoreConfig: OpenstoreConfig was started. It may take a minute to popup" }, boxes);
                form.Close();
            }
        }

        [Fact]
        public void PrintLandsAsAPdfPerResultTableAndPrintPreviewShowsThePages()
        {
            using (frmMain form = Connected())
            {
                // Three result sets give three tables; printing yields one PDF each and leaves
                // CurrentGridTableIndex on the last, index 2.
                Answering(() => Call(form, "DoQuery", "SELECT 1 AS a; SELECT 2 AS b; SELECT 3 AS c"));
                Assert.Equal(3, Printed(3, Menu(form, "mnuFilePrint")).Length);
                Assert.Equal(2, Globals(form).CurrentGridTableIndex);

                // Cross joining the six databases three times gives 6 × 6 × 6 = 216 rows, enough
                // for several pages, with names such as STORELOGIX.STORELOGIX in column a.
                Call(form, "DoQuery", "SELECT a.name + '.' + b.name AS a, c.name AS c FROM master.dbo.sysdatabases a " +
                    "CROSS JOIN master.dbo.sysdatabases b CROSS JOIN master.dbo.sysdatabases c");
                Assert.Equal(216, Get<DataGridView>(form, "grdOutput").Rows.Count);
                string text = Assert.Single(Printed(1, () => Answering(Menu(form, "mnuFilePrint"))));
                int pages = text.Count(ch => ch == '\f');
                // The page count is checked in a range because it depends on fonts and page size.
                Assert.InRange(pages, 3, 20);
                // Each column is as wide as its texts: none is cut short.
                Assert.Contains("STORELOGIX.STORELOGIX", text);
                Assert.DoesNotContain("...", text);

                Array previewed = null;
                // page_infos is the preview control's private list of pages; returning true once
                // it is read closes the preview.
                Answering(Menu(form, "mnuFilePrintPreview"), f => f is PrintPreviewDialog &&
                    (previewed = Get<Array>(((PrintPreviewDialog)f).PrintPreviewControl, "page_infos")) != null);
                Assert.Equal(pages, previewed.Length);
                // A print after the preview still reaches the printer.
                Assert.Equal(pages, Assert.Single(Printed(1, () => Answering(Menu(form, "mnuFilePrint")))).Count(ch => ch == '\f'));
                form.Close();
            }
        }
    }
}

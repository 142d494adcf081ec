/*
 * Exercises MiteRix's main form, its options dialog and its registry-stored dialog positions,
 * reaching private fields, methods and the settings class by reflection. The constructor snapshots
 * which registry subkeys and user.config files already exist, and Dispose compares against that
 * snapshot, so earlier settings survive a test run. Modal dialogs are answered by a WinForms timer
 * that keeps ticking inside the modal loop and acts on the first visible form of the wanted type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garranix.Tools.MiteRix;
using Microsoft.Win32;
using Xunit;

namespace Garranix.Tests
{
    /// <summary>
    /// MiteRix's main form as Program builds it, without a SQL server. Each test removes the registry
    /// keys and the user settings file it left.
    /// </summary>
    public class MiteRixFormTests : IDisposable
    {
        private const string AppKey = @"SOFTWARE\Garranix\MiteRix";
        /// <summary>
        /// Whether the parent key existed before the test, which decides what Dispose may delete.
        /// </summary>
        private readonly bool garranixBefore;
        /// <summary>
        /// Subkey names under the app key at start, or null when the app key was absent, in which
        /// case every subkey counts as new.
        /// </summary>
        private readonly string[] keysBefore;
        /// <summary>
        /// Paths of the user.config files present when the test class was built.
        /// </summary>
        private readonly string[] configsBefore = UserConfigs();

        public MiteRixFormTests()
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Garranix"))
                garranixBefore = k != null;
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(AppKey))
                keysBefore = k == null ? null : k.GetSubKeyNames();
        }

        public void Dispose()
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(AppKey, true))
            {
                if (k != null)
                    foreach (string s in k.GetSubKeyNames().Where(s => keysBefore == null || !keysBefore.Contains(s)))
                        k.DeleteSubKeyTree(s);
            }
            // When the parent key was new, the whole parent goes; when only the app key was new,
            // just the app key; false suppresses the error if the key is already gone.
            if (!garranixBefore || keysBefore == null)
                Registry.CurrentUser.DeleteSubKeyTree(garranixBefore ? AppKey : @"SOFTWARE\Garranix", false);
            string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            foreach (string f in UserConfigs().Except(configsBefore))
            {
                File.Delete(f);
                // Climbs from the deleted file's folder, removing each directory left empty, and
                // stops at the LocalApplicationData root or at the first directory that still has
                // entries.
                for (string d = Path.GetDirectoryName(f); d != root && Directory.GetFileSystemEntries(d).Length == 0; d = Path.GetDirectoryName(d))
                    Directory.Delete(d);
            }
        }

        /// <summary>The user settings files (Mono: ~/.local/share/Company/Product_.../user.config).</summary>
        private static string[] UserConfigs()
        {
            string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Searches every folder under LocalApplicationData except NuGet's, recursively, for
            // user.config files.
            return Directory.GetDirectories(root).Where(d => Path.GetFileName(d) != "NuGet")
                .SelectMany(d => Directory.GetFiles(d, "user.config", SearchOption.AllDirectories)).ToArray();
        }

        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        private static object Settings
        {
            // The settings class lives in the MiteRix assembly; Default is its static shared
            // instance, which these tests read, change, reload and save.
            get { return typeof(frmMain).Assembly.GetType("MiteRix.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        private static object Setting(string name)
        {
            return Settings.GetType().GetProperty(name).GetValue(Settings);
        }

        private static void SetSetting(string name, object value)
        {
            Settings.GetType().GetProperty(name).SetValue(Settings, value);
        }

        /// <summary>Answers the next modal dialog of type T from the test's message loop.</summary>
        private static Timer Answer<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it still fires while ShowDialog runs its
            // own loop inside the click that opened the dialog.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopped before acting, so a later tick cannot answer the same dialog again while
                // act runs.
                t.Stop();
                act(f);
            };
            t.Start();
            // The caller disposes the timer, which ends the watch if no dialog ever appeared.
            return t;
        }

        [Fact]
        public void ArgumentsPrefillTheFieldsAndNoArgumentsTakeTheSettings()
        {
            using (frmMain all = new frmMain(new[] { "/IP:10.1.2.3", "/Instance:LORROLIO", "/SqlUsr:u1", "/SqlPwd:p1",
                "/WinUsr:w1", "/WinPwd:wp1", "/VncUsr:v1", "/VncPwd:vp1" }))
            {
                Assert.True(Get<bool>(all, "bArgsSupplied"));
                // The instance is joined to the address in the combo box as address\instance.
                Assert.Equal(@"10.1.2.3\LORROLIO", Get<ComboBox>(all, "cbxIP").Text);
                Assert.Equal("LORROLIO", Get<Label>(all, "lblInstance").Text);
                Assert.Equal("u1", Get<TextBox>(all, "edtSqlUser").Text);
                Assert.Equal("p1", Get<TextBox>(all, "edtSqlPwd").Text);
                Assert.Equal("w1", Get<TextBox>(all, "edtWinUser").Text);
                Assert.Equal("wp1", Get<TextBox>(all, "edtWinPwd").Text);
                // The VNC credentials are kept in private string fields, not in controls.
                Assert.Equal("v1", Get<string>(all, "UVNCUsr"));
                Assert.Equal("vp1", Get<string>(all, "UVNCPwd"));
            }
            using (frmMain none = new frmMain(new string[0]))
            {
                Assert.False(Get<bool>(none, "bArgsSupplied"));
                // Without arguments the address falls back to the loopback address and the
                // credentials come from the saved settings.
                Assert.Equal("127.0.0.1", Get<ComboBox>(none, "cbxIP").Text);
                Assert.Equal(Setting("SQLUser"), Get<TextBox>(none, "edtSqlUser").Text);
                Assert.Equal(Setting("SQLPwd"), Get<TextBox>(none, "edtSqlPwd").Text);
                Assert.Equal(Setting("WinUser"), Get<TextBox>(none, "edtWinUser").Text);
                Assert.Equal(Setting("WinPwd"), Get<TextBox>(none, "edtWinPwd").Text);
                // Nothing is connected yet, so disconnect and the OST menu are disabled.
                Assert.False(Get<Button>(none, "btnSqlDisconnect").Enabled);
                Assert.False(Get<ToolStripMenuItem>(none, "mnuOST").Enabled);
                Assert.Equal("Current filter: none", Get<ToolStripLabel>(none, "lblFilter").Text);
            }
        }

        [Fact]
        public void OptionsDialogSavesAChangedSettingAndKeepsTheOthers()
        {
            // Kept so the finally block can restore and save the original value.
            int before = (int)Setting("GridAutoRefresh");
            string sqlUser = (string)Setting("SQLUser");
            try
            {
                using (frmMain form = new frmMain(new string[0]))
                {
                    form.Show();
                    using (Answer<frmOptions>(f =>
                    {
                        // The bindings of a tab page start when it is shown, as when the user opens it.
                        ((TabControl)f.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
                        Application.DoEvents();
                        ((NumericUpDown)f.Controls.Find("numUpDwnAutoRefresh", true)[0]).Value = before == 45 ? 46 : 45;
                        ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                    }))
                    {
                        Get<ToolStripMenuItem>(form, "mnuToolsOptions").PerformClick();
                    }
                }
                // Overwriting the value in memory and then reloading from disk proves that OK
                // saved the change to user.config, not only in memory.
                SetSetting("GridAutoRefresh", 0);
                Settings.GetType().GetMethod("Reload").Invoke(Settings, null);
                Assert.Equal(before == 45 ? 46 : 45, (int)Setting("GridAutoRefresh"));
                Assert.Equal(sqlUser, Setting("SQLUser"));
            }
            finally
            {
                SetSetting("GridAutoRefresh", before);
                Settings.GetType().GetMethod("Save").Invoke(Settings, null);
            }
        }

        [Fact]
        public void ResetDialogPositionsRemovesTheSavedFormKeysOnly()
        {
            // A saved position for the options dialog, which the reset must remove.
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(AppKey + @"\frmOptions"))
                k.SetValue("Top", 10);
            // A section named after construction takes the values written.
            Type section = typeof(frmMain).Assembly.GetType("Garranix.Tools.MiteRix.RSDDBTRegSection");
            // The section is created as MRIP; an MRIP key is expected to survive the reset, as it
            // is not a form key.
            object reg = Activator.CreateInstance(section, "MiteRix", "MRIP");
            section.GetProperty("Section").SetValue(reg, "frmSearch");
            section.GetMethod("SetValue").Invoke(reg, new object[] { "Top", 20 });
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(AppKey + @"\frmSearch"))
                Assert.Equal(20, k.GetValue("Top"));
            using (frmMain form = new frmMain(new string[0]))
            {
                Get<ToolStripMenuItem>(form, "mnuToolsResetDlgPos").PerformClick();
                Assert.Equal("Dialog positions reset.", Get<StatusStrip>(form, "statStrip").Items[0].Text);
            }
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(AppKey))
            {
                // Every frm-prefixed key is gone, compared case-insensitively as registry names
                // are.
                Assert.DoesNotContain(k.GetSubKeyNames(), s => s.StartsWith("frm", StringComparison.OrdinalIgnoreCase));
                Assert.Contains(k.GetSubKeyNames(), s => s.Equals("MRIP", StringComparison.OrdinalIgnoreCase));
            }
        }

        [Fact]
        public void ToolbarClearFilterClearsTheGridFilter()
        {
            // Three rows, two of which share the City value used as filter.
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("T");
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("City", typeof(string));
            t.Rows.Add("Anna", "Gent");
            t.Rows.Add("Bert", "Brugge");
            t.Rows.Add("Carl", "Gent");
            using (frmMain form = new frmMain(new string[0]))
            {
                form.Show();
                MELMEVIOGlobals g = Get<MELMEVIOGlobals>(form, "MELMEVIOGlobal");
                // Marks SQL as connected and sets the database list and data set directly, so the
                // form fills its grid without a server.
                g.SQLConnected = true;
                form.GetType().GetField("arrDatabases", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new[] { "master" });
                form.GetType().GetField("_ds", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, ds);
                form.GetType().GetMethod("FillGrid", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(DataSet) }, null).Invoke(form, new object[] { ds });
                DataGridView grid = Get<DataGridView>(form, "grdOutput");
                ToolStripButton clear = Get<ToolStripButton>(form, "btnClearFilter");
                Assert.False(clear.Enabled);

                // An empty value sets no condition, so only City = Gent filters, leaving 2 of 3
                // rows.
                Call(form, "searchgrid_TextChanged", new List<field> {
                    new field { Field = "Name", Value = "" }, new field { Field = "City", Value = "Gent" } });
                // Button states follow the filter only after CheckUI runs.
                Call(form, "CheckUI");
                Assert.Equal(2, grid.Rows.Count);
                Assert.True(clear.Enabled);

                clear.PerformClick();
                Assert.Equal(3, grid.Rows.Count);
                // Clearing empties the RowFilter of the grid's DataView and resets the label.
                Assert.Equal("", ((DataView)grid.DataSource).RowFilter);
                Assert.Equal("Current filter: none", Get<ToolStripLabel>(form, "lblFilter").Text);
                Assert.False(clear.Enabled);
                g.SQLConnected = false;
            }
        }
    }
}

/*
 * Tests single MiteRix parts outside the main form: DataGridViewPrinter's paging, MELMEVIOForm's
 * bounds kept in the registry, frmSearch's change event, and the checks MSSIFaceRegDlg applies to
 * a store terminals list. Private methods are called through reflection, and the message boxes
 * they raise are answered by a timer that reads each box's text from a private field of Mono's
 * MessageBoxForm, so that helper depends on Mono's WinForms internals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garranix.Tools.MiteRix;
using Microsoft.Win32;
using Xunit;

namespace Garranix.Tests
{
    public class MiteRixPartsTests
    {
        /// <summary>
        /// Runs action while a timer answers Yes to every message box it opens; returns their texts.
        /// </summary>
        private static List<string> AnsweringMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // Finds the message box form by type name, reads its text, answers Yes and
                    // closes it; ToList copies the list first because closing changes OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                };
                timer.Start();
                // The action runs on this thread; each box it opens runs its own message loop, and
                // that is where the timer ticks.
                action();
            }
            return texts;
        }

        [Fact]
        public void PrinterDrawsPageAfterPageUntilTheRowsAreDone()
        {
            // Needs a printer (the cups-pdf stand-in): Mono refuses page settings without one.
            DataGridView grid = new DataGridView();
            grid.Columns.Add("Code", "Code");
            grid.Columns.Add("Name", "Name");
            // 120 rows are more than one A4 page holds, so the printer has to page.
            for (int i = 0; i < 120; i++)
            {
                grid.Rows.Add(i.ToString(), "Row " + i);
            }
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
            pd.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            DataGridViewPrinter printer = new DataGridViewPrinter(grid, pd, true, true, "PC - OSTDB - Report", new Font("Tahoma", 12, FontStyle.Bold), Color.Black, true);

            using (Bitmap page = new Bitmap(827, 1169))
            using (Graphics g = Graphics.FromImage(page))
            {
                int pages = 1;
                // Each call draws one page and returns true while more follow, so the count starts
                // at 1 for the last page.
                while (printer.DrawDataGridView(g))
                {
                    pages++;
                    // A bound that stops an endless loop if the printer never reports its end.
                    Assert.True(pages < 20, "the printer never reports its last page");
                }
                Assert.InRange(pages, 2, 10);

                // The next print starts again from the first row.
                int again = 1;
                // After the last page the printer starts over, so a second run gives the same page
                // count.
                while (printer.DrawDataGridView(g))
                {
                    again++;
                }
                Assert.Equal(pages, again);
            }
        }

        /// <summary>
        /// Its Name is the registry subkey under the MiteRix key; manual start position keeps
        /// restored bounds from being overridden.
        /// </summary>
        private class BoundsForm : MELMEVIOForm
        {
            public BoundsForm()
            {
                Name = "frmBoundsTest";
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
            }
        }

        [Fact]
        public void FormBoundsAreSavedOnCloseAndRestoredOnLoad()
        {
            const string key = @"SOFTWARE\Garranix\MiteRix\frmBoundsTest";
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
            // A static switch, so it turns saving on for every MELMEVIOForm.
            MELMEVIOForm.SaveAllDialogPositions = true;
            try
            {
                BoundsForm first = new BoundsForm();
                first.Show();
                first.Bounds = new Rectangle(110, 120, 330, 240);
                // Read back, since the window system may adjust the requested rectangle.
                Rectangle saved = first.Bounds;
                first.Close();

                BoundsForm second = new BoundsForm();
                second.Show();
                Assert.Equal(saved, second.Bounds);
                second.Close();

                BoundsForm upperLeft = new BoundsForm();
                // Only the location is restored; the size set before Show stays.
                upperLeft.RestoreUpperLeftOnly = true;
                upperLeft.Size = new Size(200, 150);
                upperLeft.Show();
                Assert.Equal(saved.Location, upperLeft.Location);
                Assert.Equal(new Size(200, 150), upperLeft.Size);
                upperLeft.Dispose();
            }
            finally
            {
                // Removes the key even when an assertion failed.
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }

        [Fact]
        public void SearchFormRaisesAllFieldsWithTheirTextsOnEveryChange()
        {
            List<field> fields = new List<field>();
            foreach (string name in new[] { "Name", "City" })
            {
                field f = new field();
                f.Field = name;
                f.FriendlyName = name;
                fields.Add(f);
            }
            List<List<field>> raised = new List<List<field>>();
            using (frmSearch search = new frmSearch(fields))
            {
                // Each text change raises the event with the whole field list, not just the
                // changed field.
                search.SearchTextChanged += delegate(List<field> current) { raised.Add(current); };
                // The boxes are found by their Tag, which holds the field name.
                TextBox city = search.Controls.OfType<TextBox>().Single(t => "City".Equals(t.Tag));
                TextBox name = search.Controls.OfType<TextBox>().Single(t => "Name".Equals(t.Tag));
                city.Text = "Gent";
                name.Text = "Jan";
            }
            Assert.Equal(2, raised.Count);
            // The first event, raised by City, already lists Name with an empty value, in the
            // order the fields were given.
            Assert.Equal(new[] { "Name=", "City=Gent" }, raised[0].Select(f => f.Field + "=" + f.Value));
            Assert.Equal(new[] { "Name=Jan", "City=Gent" }, raised[1].Select(f => f.Field + "=" + f.Value));
        }

        /// <summary>
        /// Calls MSSIFaceRegDlg.CheckStoresTerminals; returns whether the list passed, the list as
        /// it would be saved and the messages shown.
        /// </summary>
        private static Tuple<bool, string, List<string>> CheckStoresTerminals(string oesiVersion, string source)
        {
            // The second argument is the version string, which picks the rules for terminal codes.
            using (MSSIFaceRegDlg dlg = new MSSIFaceRegDlg("STORE01", oesiVersion))
            {
                MethodInfo check = typeof(MSSIFaceRegDlg).GetMethod("CheckStoresTerminals", BindingFlags.NonPublic | BindingFlags.Instance);
                // The second parameter is by reference: it stays "unchanged" when the list is
                // refused, otherwise Invoke writes the list to save back into args[1].
                object[] args = new object[] { source, "unchanged" };
                bool ok = false;
                List<string> messages = AnsweringMessageBoxes(() => ok = (bool)check.Invoke(dlg, args));
                return Tuple.Create(ok, (string)args[1], messages);
            }
        }

        [Fact]
        public void StoresTerminalsFourAndFiveDigitCodesPerVersion()
        {
            // From 2004E on a 4-digit code gets a leading zero and 5 digits stay.
            Tuple<bool, string, List<string>> r = CheckStoresTerminals("F", "1234,12345");
            // Version F: 1234 becomes 01234 with one conversion message, and 12345 passes
            // unchanged.
            Assert.True(r.Item1);
            Assert.Equal("01234,12345", r.Item2);
            Assert.Contains("converted to <01234>", Assert.Single(r.Item3));

            // 2002/2003 keep 4 digits; a 5-digit code is reported and dropped, mid-list and at
            // the end alike.
            r = CheckStoresTerminals("2003D", "1234,5678");
            Assert.True(r.Item1);
            Assert.Equal("1234,5678", r.Item2);
            Assert.Empty(r.Item3);

            // A leading 5-digit code is dropped with one message and the rest pass.
            r = CheckStoresTerminals("2003D", "12345,1234,5678");
            Assert.True(r.Item1);
            Assert.Equal("1234,5678", r.Item2);
            Assert.Contains("<12345> is invalid", Assert.Single(r.Item3));

            // Version 2002b drops a trailing 5-digit code the same way.
            r = CheckStoresTerminals("2002b", "1234,12345");
            Assert.True(r.Item1);
            Assert.Equal("1234", r.Item2);
            Assert.Contains("<12345> is invalid", Assert.Single(r.Item3));
        }

        [Fact]
        public void StoresTerminalsStrayCharactersAreDroppedAndBadCodesRefuseTheList()
        {
            // The letter and the space are stripped and one message reports the repair.
            Tuple<bool, string, List<string>> r = CheckStoresTerminals("2003D", "12a34, 5678");
            Assert.True(r.Item1);
            Assert.Equal("1234,5678", r.Item2);
            Assert.Contains("niet in orde maar hersteld", Assert.Single(r.Item3));

            // A six-digit code, an empty entry and a two-digit code each refuse the whole list and
            // leave the by-reference value as it was.
            foreach (string bad in new[] { "123456", "1234,,5678", "12,1234" })
            {
                r = CheckStoresTerminals("F", bad);
                Assert.False(r.Item1);
                Assert.Equal("unchanged", r.Item2);
                Assert.Contains(r.Item3, m => m.Contains("is foutief"));
            }
        }

        [Fact]
        public void AnUnreachableRegistryFailsWithItsOwnError()
        {
            // Mono has no remote registry: load and save fail with that error, not with a null key.
            using (MSSIFaceRegDlg dlg = new MSSIFaceRegDlg("STORE01", "F"))
            {
                // Both handlers are invoked with the dialog as sender and empty event arguments.
                foreach (string handler in new[] { "MSSIFaceRegDlg_Load", "btnOK_Click" })
                {
                    MethodInfo m = typeof(MSSIFaceRegDlg).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
                    TargetInvocationException ex = null;
                    // Boxes shown before the exception are answered so Invoke can return.
                    AnsweringMessageBoxes(() => ex = Assert.Throws<TargetInvocationException>(() => m.Invoke(dlg, new object[] { dlg, EventArgs.Empty })));
                    Assert.IsNotType<NullReferenceException>(ex.InnerException);
                }
            }
        }
    }
}

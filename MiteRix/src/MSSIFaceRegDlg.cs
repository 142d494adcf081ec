/*
 * Shows and edits the values of two registry keys on the named machine, read through the remote
 * LocalMachine hive. On load, each named value of the main key fills an editable text grid, and
 * each named value of its Maatwerken subkey fills a checkbox grid, both sorted by name. Save asks
 * for confirmation, reopens both keys writable and runs the StoresTerminals value through
 * CheckStoresTerminals. The grids are written back only if that list passes. The check depends on
 * the version string given to the constructor, through Uses3PosForFil. Each handler opens its own
 * keys and closes them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data;
using Microsoft.Win32;

namespace Garranix.Tools.MiteRix
{
    public class MSSIFaceRegDlg : MELMEVIOForm
    {
        /// <summary>
        /// Target of the remote registry calls in both handlers, and part of the window title.
        /// </summary>
        private string machineName = "";
        /// <summary>
        /// Only read by Uses3PosForFil, which decides how CheckStoresTerminals treats four- and
        /// five-digit codes.
        /// </summary>
        private string oesiVersion = "";

        /// <summary>
        /// Both values are only stored here; the registry is first read when the Load event fires.
        /// </summary>
        public MSSIFaceRegDlg(string machine, string oesiversion)
        {
            InitializeComponent();
            machineName = machine;
            oesiVersion = oesiversion;
        }

        private void MSSIFaceRegDlg_Load(object sender, EventArgs e)
        {
            RegistryKey remoteBase = null;
            RegistryKey mssIface = null;
            RegistryKey mssMaatwerken = null;

            Text = "MSSInterface registry settings on " + machineName;
            try
            {
                // Both subkeys come from one remote base key; the finally block closes the keys
                // that were opened.
                remoteBase = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, machineName);
                mssIface = remoteBase.OpenSubKey(@"Software\LORROLIO\MSS Interface");
                mssMaatwerken = remoteBase.OpenSubKey(@"Software\LORROLIO\MSS Interface\Maatwerken");
                // If either subkey is missing, OpenSubKey returns null and this loop throws.
                foreach (string mssIfaceItem in mssIface.GetValueNames())
                {
                    // An empty name is the key's unnamed default value, which is left out of the
                    // grid.
                    if (!string.IsNullOrEmpty(mssIfaceItem))
                    {
                        // ToString turns any value kind into text for display; on save the stored
                        // kind is looked up again with GetValueKind.
                        gridMSSIface.Rows.Add(new object[] { mssIfaceItem, mssIface.GetValue(mssIfaceItem).ToString() });
                    }
                }
                gridMSSIface.Sort(gridMSSIface.Columns[0], ListSortDirection.Ascending);

                foreach (string mssMaatwerkItem in mssMaatwerken.GetValueNames())
                {
                    if (!string.IsNullOrEmpty(mssMaatwerkItem))
                    {
                        // A numeric value converts to false for 0 and to true for any other
                        // number, which the checkbox column shows.
                        gridMaatwerken.Rows.Add(new object[] { mssMaatwerkItem, Convert.ToBoolean(mssMaatwerken.GetValue(mssMaatwerkItem)) });
                    }
                }
                gridMaatwerken.Sort(gridMaatwerken.Columns[0], ListSortDirection.Ascending);
            }
            finally
            {
                if (mssIface != null) mssIface.Close();
                if (mssMaatwerken != null) mssMaatwerken.Close();
                if (remoteBase != null) remoteBase.Close();
            }

            // Rows[0] exists only when the grid has rows, so the current cell is set only for a
            // non-empty grid.
            if (gridMaatwerken.RowCount > 0)
            {
                gridMaatwerken.CurrentCell = gridMaatwerken.Rows[0].Cells[0];
            }

            if (gridMSSIface.RowCount > 0)
            {
                gridMSSIface.CurrentCell = gridMSSIface.Rows[0].Cells[0];
            }
            gridMSSIface.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter does not save.
            if (MessageBox.Show("Are you sure you want to save?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                RegistryKey remoteBase = null;
                RegistryKey mssIface = null;
                RegistryKey mssMaatwerken = null;
                bool changesdone = false;

                try
                {
                    remoteBase = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, machineName);
                    // Passing true opens the key writable, which SetValue needs.
                    mssIface = remoteBase.OpenSubKey(@"Software\LORROLIO\MSS Interface", true);
                    mssMaatwerken = remoteBase.OpenSubKey(@"Software\LORROLIO\MSS Interface\Maatwerken", true);

                    // StoresTerminals is checked before any row is written, so a refused list
                    // leaves every value as it was.
                    string validatedList = "";
                    bool listOk = true;
                    foreach (DataGridViewRow row in gridMSSIface.Rows)
                    {
                        if (row.Cells[0].Value.ToString().Equals("StoresTerminals"))
                            listOk = CheckStoresTerminals(row.Cells[1].Value.ToString(), ref validatedList);
                    }

                    foreach (DataGridViewRow row in gridMSSIface.Rows)
                    {
                        // StoresTerminals is only written if it passed CheckStoresTerminals, and
                        // then in its corrected form; nothing is written when it did not.
                        if (!listOk)
                            break;
                        if (row.Cells[0].Value.ToString().Equals("StoresTerminals"))
                        {
                            // The corrected list is written under the value kind that is already
                            // stored, so only the content changes.
                            mssIface.SetValue(row.Cells[0].Value.ToString(), validatedList, mssIface.GetValueKind(row.Cells[0].Value.ToString()));
                            changesdone = true;
                        }
                        else
                        {
                            // Any other value is written with the object the cell holds, under its
                            // existing kind.
                            mssIface.SetValue(row.Cells[0].Value.ToString(), row.Cells[1].Value, mssIface.GetValueKind(row.Cells[0].Value.ToString()));
                        }
                    }

                    // changesdone is set only when a StoresTerminals row was written. Without such
                    // a row the main key values are still saved, but the Maatwerken values are not
                    // and the dialog stays open.
                    if (changesdone)
                    {
                        foreach (DataGridViewRow row in gridMaatwerken.Rows)
                        {
                            // Every Maatwerken row is written as a DWord, whatever kind it had
                            // before.
                            mssMaatwerken.SetValue(row.Cells[0].Value.ToString(), row.Cells[1].Value, RegistryValueKind.DWord);
                        }
                    }
                }
                finally
                {
                    if (mssIface != null) mssIface.Close();
                    if (mssMaatwerken != null) mssMaatwerken.Close();
                    if (remoteBase != null) remoteBase.Close();
                }

                // The dialog closes only after a save that wrote StoresTerminals; a refused list
                // keeps it open for correction.
                if (changesdone)
                {
                    Close();
                }
            }
        }



        /// <summary>
        /// Returns false only for the five listed version strings. Comparison ignores case because
        /// of ToUpper. The four other named versions and any unknown string, including an empty
        /// one, give true.
        /// </summary>
        private bool Uses3PosForFil()
        {
            bool uses3Pos = false;
            switch (oesiVersion.ToUpper())
            {
                case "2002B":
                case "2002B+":
                case "2002C":
                case "2003D":
                case "2003D+":
                    uses3Pos = false;
                    break;
                case "2004E":
                case "EXML":
                case "EXMLSG":
                case "F":
                    uses3Pos = true;
                    break;
                default:
                    uses3Pos = true;
                    break;
            }
            return uses3Pos;
        }
       
        
        /// <summary>
        /// Cleans and checks a comma-separated list of numeric codes. It stores the rebuilt list in
        /// checkedAndChanged and returns true only if the list passes. Characters other than digits
        /// and commas are removed with a warning. Each code must then have four or five digits. For
        /// example, with a version that gives true, "1234,56789" becomes "01234,56789". With an
        /// older version it becomes "1234", and the five-digit code is reported and dropped.
        /// </summary>
        private bool CheckStoresTerminals(string source, ref string checkedAndChanged)
        {
            int i = 0, j = 0, counted = 0;
            bool cont = false;
            string sepnumbs = "";
            string digitsAndCommas = source;
            string storesTerminals = "";
            StringBuilder changed = new StringBuilder("");
            bool iscontinue = true;

            // Stepping i back after each removal makes the character that moves into position i
            // get tested too, so "12a3,4" becomes "123,4".
            for (i = 0; i < digitsAndCommas.Length; i++)
            {
                if (!Char.IsDigit(digitsAndCommas, i) && (digitsAndCommas[i] != ','))
                {
                    iscontinue = false;
                    digitsAndCommas = digitsAndCommas.Remove(i, 1);
                    i--;
                }
            }
            if (!iscontinue)
            {
                MessageBox.Show(string.Format("Registry-setting StoresTerminals <{0}> is niet in orde maar hersteld. Controleer instelling!", source));
            }

            iscontinue = true;

            // sepnumbs collects the digits of the current code and counted their number; the loop
            // stops as soon as iscontinue turns false.
            for (i = 0; (i < digitsAndCommas.Length) && (iscontinue != false); i++)
            {
                if (Char.IsDigit(digitsAndCommas, i))
                {
                    sepnumbs = sepnumbs + digitsAndCommas[i];
                    counted++;

                    // A sixth digit in one code stops the scan, and the list fails.
                    if (counted > 5)
                    {
                        iscontinue = false;
                    }
                }
                else
                {
                    // A comma closes the current code, which is then judged by its digit count.
                    switch (counted)
                    {
                        // With the longer format a four-digit code gets a leading zero, so 1234
                        // becomes 01234; otherwise it is kept as it is. j counts the reported
                        // codes.
                        case 4:
                            if (Uses3PosForFil())
                            {
                                changed.Append(string.Format("The StoreCode value <{0}> was converted to <0{1}>\n", sepnumbs, sepnumbs));
                                j++;
                                storesTerminals = storesTerminals + '0';

                                storesTerminals = storesTerminals + sepnumbs;

                                storesTerminals = storesTerminals + ',';
                                sepnumbs = "";
                                counted = 0;
                                break;
                            }
                            else
                            {
                                storesTerminals = storesTerminals + sepnumbs;
                                storesTerminals = storesTerminals + ',';
                                sepnumbs = "";
                                counted = 0;
                                break;
                            }
                        case 5:
                            if (Uses3PosForFil())
                            {
                                storesTerminals = storesTerminals + sepnumbs;
                                storesTerminals = storesTerminals + ',';
                                sepnumbs = "";
                                counted = 0;
                                break;
                            }
                            else
                            {
                                // The invalid 5-digit code is reported and dropped from the
                                // list, as at the end of the list (there with its comma).
                                changed.Append(string.Format("The StoreCode value <{0}> is invalid for this OESIVersion <{1}>\n", sepnumbs, oesiVersion));
                                j++;
                                sepnumbs = "";
                                counted = 0;
                                break;
                            }
                        // Zero to three digits fail the whole list. This includes a leading comma
                        // or two commas in a row.
                        default:
                            iscontinue = false;
                            break;
                    }
                }

                // The last character also closes the last code, which has no comma after it. If
                // that character was a comma, counted was just reset to 0 and the default case
                // fails, so a trailing comma is refused.
                if (i + 1 == digitsAndCommas.Length)
                {
                    switch (counted)
                    {
                        case 4:
                            if (Uses3PosForFil())
                            {
                                changed.Append(string.Format("The StoreCode value <{0}> was converted to <0{1}>\n", sepnumbs, sepnumbs));
                                j++;
                                storesTerminals = storesTerminals + '0';

                                storesTerminals = storesTerminals + sepnumbs;

                                sepnumbs = "";
                                counted = 0;
                                break;
                            }
                            else
                            {
                                storesTerminals = storesTerminals + sepnumbs;
                                sepnumbs = "";
                                counted = 0;
                                break;
                            }
                        case 5:
                            if (Uses3PosForFil())
                            {
                                storesTerminals = storesTerminals + sepnumbs;
                                sepnumbs = "";
                                counted = 0;
                            }
                            else
                            {
                                // Dropped, with the comma that the code before it left.
                                changed.Append(string.Format("The StoreCode value <{0}> is invalid for this OESIVersion <{1}>\n", sepnumbs, oesiVersion));
                                j++;
                                // Trimming removes the comma left behind by the code before it,
                                // and any other commas at the end of the list.
                                storesTerminals = storesTerminals.TrimEnd(',');
                            }
                            break;
                        default:
                            iscontinue = false;
                            break;
                    }
                }
                // Once more than 25 codes are reported, the collected lines are replaced by one
                // fixed summary message.
                if (j > 25)
                {
                    changed.Remove(0, changed.Length);
                    changed.Append("Several StoreCodes were converted from 2 positions to 3 positions!");
                }
            }

            if (changed.Length > 0)
            {
                MessageBox.Show(changed.ToString());
            }

            // An empty source never enters either loop, so it passes and yields an empty list.
            if (iscontinue)
            {
                cont = true;
            }

            if (cont == false)
            {
                MessageBox.Show(string.Format("Registry-setting StoresTerminals <{0}> is foutief! Controleer instelling!", source));
            }
            else
            {
                // On failure checkedAndChanged keeps the value the caller passed in.
                checkedAndChanged = storesTerminals;
            }

            return cont;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMSSIface = new System.Windows.Forms.DataGridView();
            this.RegistryValueName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegistryValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gridMaatwerken = new System.Windows.Forms.DataGridView();
            this.RegistryMaatwerkenValueNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegistryMaatwerkenValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblMaatwerken = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMSSIface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaatwerken)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMSSIface
            // 
            this.gridMSSIface.AllowUserToAddRows = false;
            this.gridMSSIface.AllowUserToDeleteRows = false;
            this.gridMSSIface.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridMSSIface.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMSSIface.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RegistryValueName,
            this.RegistryValue});
            this.gridMSSIface.Location = new System.Drawing.Point(12, 12);
            this.gridMSSIface.Name = "gridMSSIface";
            this.gridMSSIface.Size = new System.Drawing.Size(708, 274);
            this.gridMSSIface.TabIndex = 0;
            // 
            // RegistryValueName
            // 
            this.RegistryValueName.HeaderText = "Registry ValueName";
            this.RegistryValueName.Name = "RegistryValueName";
            this.RegistryValueName.ReadOnly = true;
            this.RegistryValueName.Width = 150;
            // 
            // RegistryValue
            // 
            this.RegistryValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RegistryValue.HeaderText = "Registry Value";
            this.RegistryValue.Name = "RegistryValue";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(645, 465);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(564, 465);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gridMaatwerken
            // 
            this.gridMaatwerken.AllowUserToAddRows = false;
            this.gridMaatwerken.AllowUserToDeleteRows = false;
            this.gridMaatwerken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gridMaatwerken.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMaatwerken.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RegistryMaatwerkenValueNames,
            this.RegistryMaatwerkenValue});
            this.gridMaatwerken.Location = new System.Drawing.Point(12, 312);
            this.gridMaatwerken.Name = "gridMaatwerken";
            this.gridMaatwerken.Size = new System.Drawing.Size(316, 176);
            this.gridMaatwerken.TabIndex = 3;
            // 
            // RegistryMaatwerkenValueNames
            // 
            this.RegistryMaatwerkenValueNames.HeaderText = "Maatwerk";
            this.RegistryMaatwerkenValueNames.Name = "RegistryMaatwerkenValueNames";
            this.RegistryMaatwerkenValueNames.ReadOnly = true;
            this.RegistryMaatwerkenValueNames.Width = 150;
            // 
            // RegistryMaatwerkenValue
            // 
            this.RegistryMaatwerkenValue.HeaderText = "Status";
            this.RegistryMaatwerkenValue.Name = "RegistryMaatwerkenValue";
            // 
            // lblMaatwerken
            // 
            this.lblMaatwerken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMaatwerken.AutoSize = true;
            this.lblMaatwerken.Location = new System.Drawing.Point(12, 296);
            this.lblMaatwerken.Name = "lblMaatwerken";
            this.lblMaatwerken.Size = new System.Drawing.Size(66, 13);
            this.lblMaatwerken.TabIndex = 4;
            this.lblMaatwerken.Text = "Maatwerken";
            // 
            // MSSIFaceRegDlg
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(732, 500);
            this.Controls.Add(this.lblMaatwerken);
            this.Controls.Add(this.gridMaatwerken);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gridMSSIface);
            this.Name = "MSSIFaceRegDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MSSIFaceRegDlg";
            this.Load += new System.EventHandler(this.MSSIFaceRegDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMSSIface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaatwerken)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Value names are read-only; only the value column can be edited.
        /// </summary>
        private DataGridView gridMSSIface;
        private IContainer components;
        private Button btnCancel;
        private Button btnOK;
        private DataGridView gridMaatwerken;
        private DataGridViewTextBoxColumn RegistryMaatwerkenValueNames;
        private DataGridViewCheckBoxColumn RegistryMaatwerkenValue;
        private Label lblMaatwerken;
        private DataGridViewTextBoxColumn RegistryValueName;
        private DataGridViewTextBoxColumn RegistryValue;
    }
}

/*
 * Handles the main window's menus, toolbar buttons and grid data errors for a form whose other
 * parts live elsewhere. Most query items set MELMEVIOGlobal.GotoGridEnd and pass a script file
 * name to DoQueryByFile, DoQueryWithInput or DoQueryWithCalendar. A few items build a Query by
 * hand from a MELMEVIOScript, add SqlParameters, reset and refill _ds, keep a copy in
 * MELMEVIOGlobal.Query and call FillGrid. Log and status items build a fixed path and pass it to
 * DisplayAFileContent, and job items wrap a named server job in RSD_Job. The data set _ds, the
 * current grid table index and _FilterText are state shared with the rest of the form.
 */
#region Using directives

using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Drawing.Printing;
using Garranix.Tools.ADO;
using MiteRix.Properties;

using System.Collections.Generic;

#endregion

namespace Garranix.Tools.MiteRix
{
    public partial class frmMain : MELMEVIOForm
    {
        #region Grid Stuff...

        /// <summary>
        /// Sorts grid data errors into two groups. A formatting error raised while displaying or
        /// sizing a byte-array cell is silenced by clearing that cell. Any other context shows a
        /// message naming the context, column and row, plus an extra message for commit,
        /// cell-change, parsing and leave-control contexts. A constraint exception then marks the
        /// row and cell with error text and is not rethrown.
        /// </summary>
        private void grdOutput_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            // The context is a flags value compared for equality with two exact pairs, so a
            // context carrying any further flag goes to the message branch. A matching context
            // whose column is not binary falls through with nothing done.
            if (anError.Context == (DataGridViewDataErrorContexts.Formatting |
                                   DataGridViewDataErrorContexts.Display) ||
               (anError.Context == (DataGridViewDataErrorContexts.Formatting |
                            DataGridViewDataErrorContexts.PreferredSize)))
                {
                    DataGridView grd = (DataGridView)sender;
                    Type ColType = grd.Columns[anError.ColumnIndex].ValueType;
                    // Binary columns are recognised by the full name of the column's value type.
                    // The grid cannot render such values as text.
                    if (ColType.FullName == "System.Byte[]")
                    {
                        // Clearing the value leaves the cell empty, and setting ThrowException to
                        // false stops the grid from raising the error.
                        grd.Rows[anError.RowIndex].Cells[anError.ColumnIndex].Value = null;
                        anError.ThrowException = false;
                        return;
                    }
                }
            else
            {
                // The context is shown by its enum text, so a commit error in column 2, row 5
                // reads "ERROR: <Commit>. Column <2>, Row <5>".
                string strMsg = String.Format("ERROR: <{0}>. Column <{1}>, Row <{2}>", anError.Context.ToString(), anError.ColumnIndex, anError.RowIndex);
                MessageBox.Show(strMsg);
                if (anError.Context == DataGridViewDataErrorContexts.Commit)
                {
                    MessageBox.Show("Commit error");
                }
                if (anError.Context == DataGridViewDataErrorContexts.CurrentCellChange)
                {
                    MessageBox.Show("Cell change");
                }
                if (anError.Context == DataGridViewDataErrorContexts.Parsing)
                {
                    MessageBox.Show("parsing error");
                }
                if (anError.Context == DataGridViewDataErrorContexts.LeaveControl)
                {
                    MessageBox.Show("leave control error");
                }
                // The row and its failing cell both get error text so the grid can flag them. The
                // exception is then dropped instead of thrown.
                if ((anError.Exception) is ConstraintException)
                {
                    DataGridView view = (DataGridView)sender;
                    view.Rows[anError.RowIndex].ErrorText = "an error";
                    view.Rows[anError.RowIndex].Cells[anError.ColumnIndex].
                        ErrorText = "an error";
                    anError.ThrowException = false;
                }
            }

        }
        #endregion

        #region File menu actions...
        /// <summary>
        /// The toolbar buttons below only forward to the menu handlers, so each action has a single
        /// code path.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
		{
			mnuFileSaveAs_Click(sender, e);
		}		
		private void btnPrint_Click(object sender, EventArgs e)
		{
			conmenuPrint_Click(sender, e);
		}
        private void conmenuPrint_Click(object sender, EventArgs e)
        {
            mnuFilePrint_Click(sender, e);
        }
        private void btnFind_Click(object sender, EventArgs e)
        {
            mnuEditFilter_Click(sender, e);
        }
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            mnuEditClearFilter_Click(sender, e);
        }
        /// <summary>
        /// Any click on the main menu first turns auto-refresh off through DisableAutoRefresh.
        /// </summary>
        private void menuMain_Click(object sender, EventArgs e)
        {
            DisableAutoRefresh();
        }
        private void mnuFileSaveAs_Click(object sender, EventArgs e)
        {
            // The suggested name starts as "<pc name> - <database> - ", for example "SRV01 - Store
            // - ", for the user to complete. Nothing is written if the dialog is cancelled.
            dlgSaveFile.FileName = this.GetPCName() + " - " + this.cbxDatabase.Text + " - ";
            if (dlgSaveFile.ShowDialog(this) == DialogResult.OK)
            {
                SaveOutputToFile(dlgSaveFile.FileName);
            }		
		}
		/// <summary>
		/// Despite the page-setup name, this opens a print dialog for pdGrid. On OK it copies the
		/// printer and page settings to the document and prints once SetupThePrinting reports
		/// ready.
		/// </summary>
		private void mnuFilePageSetup_Click(object sender, EventArgs e)
		{
            bool ready = false;			

			PrintDialog dlgPrint = new PrintDialog();
			// The dialog allows page ranges, selection and print-to-file, but it opens with
			// print-to-file off and the network button hidden.
			dlgPrint.AllowCurrentPage = true;
			dlgPrint.AllowPrintToFile = true;
			dlgPrint.AllowSelection = true;
			dlgPrint.AllowSomePages = true;
			dlgPrint.ShowNetwork = false;
			dlgPrint.ShowHelp = true;
			dlgPrint.PrintToFile = false;
			dlgPrint.Document = pdGrid;
			DialogResult result = dlgPrint.ShowDialog();
			if (result == DialogResult.OK)
			{
				pdGrid.PrinterSettings = dlgPrint.PrinterSettings;
				pdGrid.DefaultPageSettings = dlgPrint.PrinterSettings.DefaultPageSettings;

                ready = SetupThePrinting();				
                if (ready) pdGrid.Print();
            }
		}
        private void mnuFilePrintPreview_Click(object sender, EventArgs e)
        {
            // The preview opens only when SetupThePrinting succeeds, and the dialog is disposed as
            // soon as it closes.
            bool ready = SetupThePrinting();
            if (ready)
            {
                PrintPreviewDialog dlgPrintPreview = new PrintPreviewDialog();
                dlgPrintPreview.Document = pdGrid;
                // Mono leaves the preview's print controller on the document: the one it had is put back.
                System.Drawing.Printing.PrintController controller = pdGrid.PrintController;
                dlgPrintPreview.ShowDialog();
                pdGrid.PrintController = controller;
                dlgPrintPreview.Dispose();
            }
        }
        /// <summary>
        /// With more than one table, each table is printed as its own job titled "Table N", where N
        /// is the current grid table index. Otherwise only the shown table is printed, with no
        /// title.
        /// </summary>
        private void mnuFilePrint_Click(object sender, EventArgs e)
        {
            bool ready = false;

            if (_ds.Tables.Count > 1)
            { // composite output
                // FirstDataSet moves the grid to the first table, so printing runs in table order
                // whatever table was on screen.
                FirstDataSet();
                String strTitle = String.Format("Table {0}", MELMEVIOGlobal.CurrentGridTableIndex);
                ready = SetupThePrinting(strTitle);

                if (ready) pdGrid.Print();

                // The loop steps through the tables with NextDataSet for as long as the grid's
                // next button stays enabled. The grid stays on the last table reached. If
                // SetupThePrinting fails, only that table's print is skipped and the loop moves
                // on.
                while (btnGrdNext.Enabled == true)
                {
                    NextDataSet();
                    strTitle = String.Format("Table {0}", MELMEVIOGlobal.CurrentGridTableIndex);
                    ready = SetupThePrinting(strTitle);
                    if (ready) pdGrid.Print();
                }
            }
            else
            {
                ready = SetupThePrinting();
                if (ready) pdGrid.Print();
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region search

        /// <summary>
        /// Opens the search form over the string columns of the current table and refills its boxes
        /// from the active filter. The form is disposed after it closes, and CheckUI runs
        /// afterwards.
        /// </summary>
        private void mnuEditFilter_Click(object sender, EventArgs e)
        {
            // _frmSearch is set back to null after every use, so each call builds a new form from
            // the table shown at that moment.
            if (_frmSearch == null)
            {
                List<field> lstOfFields = new List<field>();
                for (int c = 0; c < _ds.Tables[MELMEVIOGlobal.CurrentGridTableIndex].Columns.Count; c++)
                {
                    // Only String columns become search fields, and each uses its column name as
                    // its friendly name. A table with no such column gives an empty list.
                    if (_ds.Tables[MELMEVIOGlobal.CurrentGridTableIndex].Columns[c].DataType == typeof(System.String))
                    {
                        field myfield = new field();						
						myfield.Field = _ds.Tables[MELMEVIOGlobal.CurrentGridTableIndex].Columns[c].ColumnName;
						myfield.FriendlyName = myfield.Field;
						lstOfFields.Add(myfield);
                    }
                }
                _frmSearch = new frmSearch(lstOfFields);
                _frmSearch.RestoreUpperLeftOnly = true;
                // Edits in the search form are reported through SearchTextChanged, which is routed
                // to searchgrid_TextChanged.
                _frmSearch.SearchTextChanged += new SearchContextChangedHandler(searchgrid_TextChanged);						
            }    		

			// When the filter equals _S_EMPTYFILTER, the form opens with blank boxes.
			if (_FilterText.Equals(_S_EMPTYFILTER) == false)
			{ // filter, get to former params		
				String FieldName, FieldValue;
				string [] Split = new string[2];
				// Only a " like " after a field's "]" and an " and " between a value's "%'" and the
				// next "[" split, so the words inside a value do not: a value's own "%" and "'"
				// are escaped.
				Split[0] = @"(?<=\]) like (?='%)";
				Split[1] = @"(?<=%') and (?=\[)";
				// The split turns that example into "[Name]", "'%abc%'", "[City]", "'%x%'". The
				// split is case-sensitive.
				String[] SplitFilter = System.Text.RegularExpressions.Regex.Split(_FilterText, string.Join("|", Split));
				// Each step reads the pair at j and j+1, so the loop stops one short of the end.
				// Value parts are also visited as j but are skipped, because only a field part
				// begins with "[".
				for (int j = 0; j < SplitFilter.GetLength(0) - 1 ; j++)
				{
					FieldName = SplitFilter[j].Trim();
					FieldValue = SplitFilter[j + 1].Trim();
					
					if (FieldName.StartsWith("["))
					{ // got a field
						// One character comes off each end of a field and two off each end of a
						// value. "[Name]" (length 6) gives Substring(1, 4), "Name", and "'%abc%'"
						// (length 7) gives Substring(2, 3), "abc". Escaped characters inside a
						// value are left as the filter holds them.
						FieldName = FieldName.Substring(1, FieldName.Length - 2);
						
						// we got a field, fill value
						FieldValue = FieldValue.Substring(2, FieldValue.Length - 4);
						// Only the form's top-level TextBox controls are checked, matching each
						// one's Tag text against the field name.
						foreach (Control ctrl in _frmSearch.Controls)
						{
							if (ctrl.GetType() == typeof(System.Windows.Forms.TextBox))
							{
								if (FieldName == ctrl.Tag.ToString())
								{
									ctrl.Text = FieldValue;
								}
							}
						}						
					}
				}
			}
			
			_frmSearch.ShowDialog();
			_frmSearch.Dispose();
			_frmSearch = null;
			CheckUI();
        }
        /// <summary>
        /// Casts the grid's data source to a DataView. An empty RowFilter shows every row again.
        /// </summary>
        private void mnuEditClearFilter_Click(object sender, EventArgs e)
        {
            DataView dv = (DataView)this.grdOutput.DataSource;
            this._FilterText = "";
            dv.RowFilter = this._FilterText;			
			CheckUI();
		}
		#endregion
        #region Tools menu...
        private void mnuToolsOptions_Click(object sender, EventArgs e)
        {
            // OK saves the settings (frmOptions.btnOK_Click).
            frmOptions dlgOptions = new frmOptions();
            dlgOptions.ShowDialog(this);
            dlgOptions.Dispose();
        }
        private void mnuToolsResetDlgPos_Click(object sender, EventArgs e)
        {
            // Removes the saved bounds of every frm... form under the MiteRix key.
            RSDDBTRegSection regSection = new RSDDBTRegSection("MiteRix", "MRIP");
            // DeleteAllDialogPositions reports whether the delete worked, and the outcome is shown
            // only on the status line.
            if (regSection.DeleteAllDialogPositions())
            {
                UpdateStatus("Dialog positions reset.");
            }
            else
            {
                UpdateStatus("Resetting dialog positions failed.");
            }
        }
        /// <summary>
        /// Third-line rights win over super-user rights, and a user with neither gets the normal
        /// level in the jobs dialog.
        /// </summary>
        private void mnuJobs_Click(object sender, EventArgs e)
        {
            E_SecurityLevel level = E_SecurityLevel.SecLevel_Normal;
            if (MELMEVIOGlobal.ThirdLine)
            {
                level = E_SecurityLevel.SecLevel_3rdLevel;
            }
            else if (MELMEVIOGlobal.SuperUser)
            {
                level = E_SecurityLevel.SecLevel_SuperUser;
            }
            dlgJobs dlgJobsWindow = new dlgJobs(ConnInfo, level);
            dlgJobsWindow.ShowDialog(this);
            dlgJobsWindow.Dispose();
        }
        private void mnuRemRegMSSIface_Click(object sender, EventArgs e)
        {
            // The registration dialog is given the PC name and the text of the version label.
            MSSIFaceRegDlg dlgMSSIface = new MSSIFaceRegDlg(GetPCName(), lblOesiVersion.Text);
            dlgMSSIface.ShowDialog(this);
            dlgMSSIface.Dispose();
        }
        #endregion
        #region Open Store menu's...
        #region Background

        private void mnuOSSystemId_Click(object sender, EventArgs e)
        {
            // Like most query items, this one sets GotoGridEnd before passing the script file name
            // to DoQueryByFile.
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_SystemId.sql");
		}
        private void mnuOSTerminals_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_Terminals.sql");
		}
        private void mnuOSAllStores_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_Stores.sql");
		}
        private void mnuOSChkOpenClose_Click(object sender, EventArgs e)
        {
            // GotoGridEnd is not touched here, so the value left by the previous command stays in
            // force. The picked date reaches the script as @Datum.
            DoQueryWithCalendar("MELMEVIO_CheckOpenTerminals.sql", "@Datum");
		}

        private void mnuOSChkActiveSuspend_Click(object sender, EventArgs e)
        {
            // Unlike the other background reports, this one sets GotoGridEnd to true.
            MELMEVIOGlobal.GotoGridEnd = true;
            DoQueryByFile("MELMEVIO_Report-ActiveTerminals.sql");
		}
		#endregion
        #region Sales and such...		

        private void mnuOSSalesData_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_CheckVerkopen.sql");
		}
        private void mnuOSSalesOfDay_Click(object sender, EventArgs e)
        {
            DoQueryWithCalendar("MELMEVIO_CheckVerkopenVanDag.sql", "@Datum");			
		}

        private void mnuOSSalesOSHistory_Click(object sender, EventArgs e)
        {
            string strReceiptNumber;
            int iReceiptNumber = 0, iStoreId = 0, iTerminalId = 0;

            // Runs the history report for one receipt number typed by the user. The wait cursor is
            // cleared at the end on every path, including cancel and bad input.
            frmInput frmIn = new frmInput("Report OSHistory", "Enter a ReceiptNumber", "ReceiptNumber", "");
            frmIn.ShowDialog(this);
            if (frmIn.DialogResult == DialogResult.OK)
            {
                strReceiptNumber = frmIn.Input;
                Application.DoEvents();
                if (!string.IsNullOrEmpty(strReceiptNumber))
                {
                    // The receipt number is split by position. For "1230456789": store 123,
                    // terminal 4 (from "04"), receipt 5678. The tenth character is not read.
                    // Anything but ten digits gets the message below.
                    long lReceiptNumber;
                    // NumberStyles.None accepts digits only, with no sign, spaces or separators.
                    // Together with the length check, only exactly ten digits pass.
                    if (strReceiptNumber.Length == 10 && long.TryParse(strReceiptNumber, System.Globalization.NumberStyles.None, null, out lReceiptNumber))
                    {
                        // Three or two digits always fit in Int16 and four digits in Int32, so
                        // these conversions cannot overflow once the check has passed.
                        iStoreId = Convert.ToInt16(strReceiptNumber.Substring(0, 3));
                        iTerminalId = Convert.ToInt16(strReceiptNumber.Substring(3, 2));
                        iReceiptNumber = Convert.ToInt32(strReceiptNumber.Substring(5, 4));

                        Query Qry = new Query(this.ConnInfo, this.cbxDatabase.Text);
                        //SQL
                        MELMEVIOScript script = new MELMEVIOScript(this.cbxDatabase.Text, this.lblOesiVersion.Text, "MELMEVIO_Report-OSHistory.sql", Settings.Default.CentralScriptServerURL);
                        // The script text comes from a MELMEVIOScript built from the database
                        // name, the version label, the file name and the central script server
                        // setting. If ReadFromFile fails, nothing runs and the grid keeps its
                        // data.
                        if (Qry.ReadFromFile(script.ToString()) == true)
                        {
                            MELMEVIOGlobal.GotoGridEnd = false;
                            Application.UseWaitCursor = true; Application.DoEvents();
                            // _ds is reset before the query refills it through the out parameter,
                            // and the three ids go to the script as Int parameters.
                            this._ds.Reset();
                            Qry.AddParam(new SqlParameter("@StoreId", SqlDbType.Int), iStoreId);
                            Qry.AddParam(new SqlParameter("@TerminalId", SqlDbType.Int), iTerminalId);
                            Qry.AddParam(new SqlParameter("@TransactionNumber", SqlDbType.Int), iReceiptNumber);
                            Qry.GetDataSet(out this._ds);
                            this.MELMEVIOGlobal.Query.CopyFrom(Qry);
                            FillGrid();
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "The length of a receiptnumber must be 10 digits.", "Illegal input provided", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            frmIn.Dispose();
            Application.UseWaitCursor = false; Application.DoEvents();
        }
        #endregion
        #region Data...
        private void mnuOSPLUInfobyOS_Click(object sender, EventArgs e)
        {
            // The last four arguments follow the same order as frmInput's title, prompt, label and
            // default text. The typed value is bound to the named parameter, here @BC.
            DoQueryWithInput("MELMEVIO_PLUInfo.sql", "@BC", "Search PLU", "Enter a PLU (e.g. barcode or sortname)", "PLU", "");
		}

        private void mnuOSDataPlu_Click(object sender, EventArgs e)
        {
            // Uses the same prompt as the item above, but a different search script.
            DoQueryWithInput("MELMEVIO_ZoekBarcode.sql", "@BC", "Search PLU", "Enter a PLU (e.g. barcode or sortname)", "PLU", "");
		}

        private void mnuOSDataPluAll_Click(object sender, EventArgs e)
        {
            DoQueryWithInput("MELMEVIO_PLUInfo2.sql", "@BC", "Search PLU", "Enter a PLU (e.g. barcode or sortname)", "PLU", "");
		}
        private void mnuOSDataClientByOS_Click(object sender, EventArgs e)
        {
            // Clients are searched by part of a number, and the text is bound to @Clt.
            DoQueryWithInput("MELMEVIO_ClientByOS.sql", "@Clt", "Search Client", "Enter a number. All clients holding that number(part) will be selected."
                , "Number", "");
		}

        private void mnuOSDataClient_Click(object sender, EventArgs e)
        {
            DoQueryWithInput("MELMEVIO_ZoekKlant.sql", "@klant", "Search Client", "Enter a number. All clients holding that number(part) will be selected."
                , "Number", "");
		}
        private void mnuOSDataPromotions_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_Promotions.sql");
		}
        private void mnuOSDataEmployee_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_Employees.sql");
		}
        private void mnuOSDataKopVoet_Click(object sender, EventArgs e)
        {
            // Leaves GotoGridEnd as the previous command set it.
            DoQueryByFile("MELMEVIO_KopVoetTekst.sql");
		}
        private void mnuOSDataTenderOrder_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_Tenders.sql");
		}
        private void mnuOSDataTaxrates_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_Report-TaxUsage.sql");
		}
        private void mnuOSDataEFTVersion_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_GetEFTVersion.sql");
        }
        #endregion
        #region Data Com

        private void mnuOSStartDCNow_Click(object sender, EventArgs e)
        {
            RSD_Job _Job;

            try
            {
                // The job object is made for the named job. If the constructor throws, its message
                // is shown and the handler stops.
                _Job = new RSD_Job(this.ConnInfo, "OST_ExecDataComProcsJob");
            }
            catch (Exception except)
            {
                MessageBox.Show(this,except.Message, "Job Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The grid message appears only when Start returns true.
            if (_Job.Start() == true)
            {
		        ShowGridMessage("OST_ExecDataComProcsJob job started...");
	        }
		}
        private void mnuOSStartDC5Mins_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            // Unlike the item above, this one runs a script instead of going through RSD_Job.
            DoQueryByFile("MELMEVIO_StartDCIn5.sql");			
		}
        /// <summary>
        /// Starts the data-com job, opens today's data-com log and then switches auto-refresh on.
        /// Nothing happens past the start if Start returns false.
        /// </summary>
        private void mnuOSStartDCNowAndFollow_Click(object sender, EventArgs e)
        {
            RSD_Job _Job;
            try
            {
                _Job = new RSD_Job(this.ConnInfo, "OST_ExecDataComProcsJob");
            }
            catch (Exception except)
            {
                MessageBox.Show(this,except.Message, "Job Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (_Job.Start() == true)
            {               
                // Blocks the UI thread for one second between the job start and reading the log.
                System.Threading.Thread.Sleep(1000);
                
                DateTime dtm = DateTime.Now;
		        StringBuilder DCLog = new StringBuilder();
		        // The log name is "DCLOG." followed by the four-digit year, two-digit month and
		        // two-digit day of the current date, in the fixed data-com folder on drive C.
		        DCLog.Append("C:\\OST\\Datacom\\DCLOG.");
		        DCLog.Append(dtm.ToString("yyyy"));
		        DCLog.Append(dtm.ToString("MM"));
		        DCLog.Append(dtm.ToString("dd"));

                MELMEVIOGlobal.GotoGridEnd = true;
		        DisplayAFileContent(DCLog.ToString());

                System.Threading.Thread.Sleep(300);
                // The button is checked first and its click handler is then called directly, so
                // the handler sees the checked state.
                this.btnAutoRefresh.Checked = true;
                this.btnAutoRefresh_Click(sender, e);				
			}
		}
        private void mnuOSDCJobHistory_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_DCJobHistory.sql");			
		}
        private void mnuOSDCLogFile_Click(object sender, EventArgs e)
        {
            // Opens the same daily log as above, but for a date chosen in the calendar. On cancel
            // nothing is shown, and the starting value of today is replaced by the chosen date.
            DateTime dtm = DateTime.Today;

			frmCalendar MyWindow = new frmCalendar();
			MyWindow.ShowDialog(this);	
			if (MyWindow.DialogResult == DialogResult.OK)
			{
				Application.DoEvents();		
		        StringBuilder DCLog = new StringBuilder();
				dtm = MyWindow.SelectedDate;
		        DCLog.Append("C:\\OST\\Datacom\\DCLOG.");
		        DCLog.Append(dtm.ToString("yyyy"));
		        DCLog.Append(dtm.ToString("MM"));
		        DCLog.Append(dtm.ToString("dd"));

                MELMEVIOGlobal.GotoGridEnd = true;	
                DisplayAFileContent(DCLog.ToString());				
		    }
		    MyWindow.Dispose();
		}
		#endregion
        #region Connectxxx...
        private void mnuOSGenBulkStatus_Click(object sender, EventArgs e)
        {
            // Each status item shows one fixed text file from the data-com folder, with
            // GotoGridEnd set to true.
            string strFilename = "C:\\OST\\Datacom\\GenBulk2OST_Status.txt";
            MELMEVIOGlobal.GotoGridEnd = true;
            DisplayAFileContent(strFilename);
        }

        private void mnuOSStoreBulkInitStatus_Click(object sender, EventArgs e)
        {
            string strFilename;
            // A version label of exactly "2004E" selects the older file name. Any other label,
            // including an empty one, gets the newer name.
            if (lblOesiVersion.Text == "2004E")
            {
                strFilename = "C:\\OST\\Datacom\\StoreBulkInitStatus.txt";
            }
            else
            {
                strFilename = "C:\\OST\\Datacom\\StoreBulk2OST_InitStatus.txt";
            }
            MELMEVIOGlobal.GotoGridEnd = true;
            DisplayAFileContent(strFilename);
        }

        private void mnuOSStoreBulkStatus_Click(object sender, EventArgs e)
        {
            string strFilename = "C:\\OST\\Datacom\\StoreBulk2OST_Status.txt";
            MELMEVIOGlobal.GotoGridEnd = true;
            DisplayAFileContent(strFilename);
        }

        private void mnuOSGenBulk2BOStatus_Click(object sender, EventArgs e)
        {
            string strFilename = "C:\\OST\\Datacom\\GenBulk2BO_Status.txt";
            MELMEVIOGlobal.GotoGridEnd = true;
            DisplayAFileContent(strFilename);
        }

        private void mnuOSStoreBulk2BOStatus_Click(object sender, EventArgs e)
        {
            string strFilename = "C:\\OST\\Datacom\\StoreBulk2BO_Status.txt";
            MELMEVIOGlobal.GotoGridEnd = true;
            DisplayAFileContent(strFilename);
        }

        private void mnuOSDCDoInitialLoad_Click(object sender, EventArgs e)
        {
            // No is the default button, and only an explicit Yes runs the initial-load script.
            if (MessageBox.Show("Are you sure?", "DoInitialLoad", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                MELMEVIOGlobal.GotoGridEnd = false;
                DoQueryByFile("MELMEVIO_OESI_DoInitialLoad.sql");
            }
        }
        private void mnuOSDCEnableDCJob_Click(object sender, EventArgs e)
        {
            RSD_Job _Job;
            try
            {
                _Job = new RSD_Job(this.ConnInfo, "OST_ExecDataComProcsJob");
            }
            catch (Exception except)
            {
                MessageBox.Show(this,except.Message, "Job Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Enable is called without checking a result, so the grid message appears whenever the
            // job object could be made. Disable below follows the same pattern.
            _Job.Enable();
            ShowGridMessage("OST_ExecDataComProcsJob job enabled...");
        }
        private void mnuOSDCDisableDCJob_Click(object sender, EventArgs e)
        {
            RSD_Job _Job;
            try
            {
                _Job = new RSD_Job(this.ConnInfo, "OST_ExecDataComProcsJob");
            }
            catch (Exception except)
            {
                MessageBox.Show(this,except.Message, "Job Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _Job.Disable();
            ShowGridMessage("OST_ExecDataComProcsJob job disabled...");
        }
		#endregion
        #region Configuration...
        private void mnuOSOSConfig_Click(object sender, EventArgs e)
        {
            // Starts the configuration program from the current working directory and passes the
            // PC name and the Windows user and password fields as arguments.
            Process process = new Process();
            String currPath = Directory.GetCurrentDirectory();
            String filePath = Path.Combine(currPath, "OpenStoreConfig.exe");

            StringBuilder sb = new StringBuilder();
            // For example, PC "SRV01", user "u" and password "p" produce "/remote:SRV01
            // /username:u /password:p".
            sb.Append("/remote:");
            sb.Append(GetPCName());
            sb.Append(" /username:");
            sb.Append(this.edtWinUser.Text);
            sb.Append(" /password:");
            sb.Append(this.edtWinPwd.Text);

            try
            {
                process.StartInfo.FileName = filePath;
                process.StartInfo.Arguments = sb.ToString();
                process.Start();
                // This message appears as soon as Start returns, not after the program's window
                // has opened.
                MessageBox.Show("OpenstoreConfig was started. It may take a minute to popup", "OpenstoreConfig", MessageBoxButtons.OK);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Native error 2 is the Windows file-not-found code, so only that case is reported
                // with the full path. Other start failures show the whole exception.
                if (ex.NativeErrorCode == 2)
                {
                    MessageBox.Show("OpenStoreConfig not found! (" + filePath + ")");
                }
                else
                {
                    MessageBox.Show(ex.ToString());
                }
            }
		}
        private void mnuOSIPSC_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_IPNrFromSC.sql");
		}

        private void mnuOSChangeIPSC_Click(object sender, EventArgs e)
        {
            // The new IP number goes to the update script as @IPNR, and the new machine name below
            // goes as @NAME.
            DoQueryWithInput("MELMEVIO_UpdateIPNrFromSC.sql", "@IPNR", "IP number StoreCenter", "Enter the new IP number of StoreCenter.", "IP Number", "");			
		}
        private void mnuOSChangeMachinename_Click(object sender, EventArgs e)
        {
            DoQueryWithInput("MELMEVIO_Machinename.sql", "@NAME", "MachineName OpenStore", "Enter the new MachineName of OpenStore.", "Name", "");
        }	
		        #endregion -- OpenStore
        #region *** Tools ***
        private void mnuOSGenMerchAncestor_Click(object sender, EventArgs e)
        {
            // The SELECT after the exec gives the grid one row to show once the procedure has been
            // called.
            DoQuery("exec GenMerchAncestor; SELECT 'GenMerchAncestor started' AS Message");
		}
        #endregion -- Tools

        #endregion -- OpenStore menu's
        #region Store Center menu's...
        #region Background
		#endregion -- Background
        #region Sales and such...
        private void mnuSCSalesDCCheck_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_Report-OS2SCStatus.sql");
		}
        /// <summary>
        /// Uses the same sales script as the open-store sales item.
        /// </summary>
        private void mnuSCSalesData_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_CheckVerkopen.sql");
		}

        private void mnuSCSalesOfDay_Click(object sender, EventArgs e)
        {
            DoQueryWithCalendar("MELMEVIO_CheckVerkopenVanDag.sql", "@Datum");				
		}

        private void mnuSCSalesReportOSHistory_Click(object sender, EventArgs e)
        {
            // The store-center history item reuses the open-store handler, prompt and checks
            // included.
            mnuOSSalesOSHistory_Click(sender, e);			
		}
        private void mnuSCSalesResendExp_Click(object sender, EventArgs e)
        {
            System.String strSessionNrList;

            // Resends exports either for a list of sessions or for a set of dates. Cancel or empty
            // ResendData does nothing, and the wait cursor is cleared at the end in every case.
            frmResendExport MyWindow = new frmResendExport();
            if (MyWindow.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(MyWindow.ResendData))
                {
                    MELMEVIOGlobal.GotoGridEnd = false;

                    // The whole session list is passed as one VarChar @FillIn value, exactly as
                    // the dialog returned it.
                    if (MyWindow.ResendKind == frmResendExport.ResendType.resendSession)
                    {
                        strSessionNrList = MyWindow.ResendData;
                        Application.DoEvents();

                        Garranix.Tools.ADO.Query Qry;
                        Qry = new Query(this.ConnInfo, this.cbxDatabase.Text);

                        MELMEVIOScript script = new MELMEVIOScript(this.cbxDatabase.Text, this.lblOesiVersion.Text, "MELMEVIO_ResendExport_Session.sql", Settings.Default.CentralScriptServerURL);
                        if (Qry.ReadFromFile(script.ToString()) == true)
                        {
                            Application.UseWaitCursor = true;
                            Application.DoEvents();
                            _ds.Reset();
                            Qry.AddParam(new SqlParameter("@FillIn", SqlDbType.VarChar), strSessionNrList);
                            Qry.GetDataSet(out this._ds);
                            this.MELMEVIOGlobal.Query.CopyFrom(Qry);
                            FillGrid();
                        }
                    }
                    // The two kinds are checked one after the other, so a kind matching neither
                    // runs nothing.
                    if (MyWindow.ResendKind == frmResendExport.ResendType.resendDate)
                    {
                        // The wait cursor is set before the date count is checked, so it also
                        // shows briefly when there are no dates.
                        Application.UseWaitCursor = true;
                        Application.DoEvents();
                        Garranix.Tools.ADO.Query Qry;
                        Qry = new Query(this.ConnInfo, this.cbxDatabase.Text);
                        MELMEVIOScript script = new MELMEVIOScript(this.cbxDatabase.Text, this.lblOesiVersion.Text, "MELMEVIO_ResendExport_Date.sql", Settings.Default.CentralScriptServerURL);
                        // Date resends go through the database table TmpMELMEVIOTool: drop any
                        // leftover table, insert one row per date, run the script that reads it,
                        // then drop it. With no dates, nothing runs and the grid is left
                        // unchanged.
                        if (MyWindow.DateList.Count > 0)
                        {

                            // Create the temp table
                            Garranix.Tools.ADO.Query Temp;
                            Temp = new Query(this.ConnInfo, this.cbxDatabase.Text);
                            // Any table left from an earlier run is dropped first, so the script
                            // reads only this run's dates.
                            Temp.SetQueryTekst(@"IF OBJECT_ID('dbo.TmpMELMEVIOTool', 'U') IS NOT NULL DROP TABLE dbo.TmpMELMEVIOTool");
                            Temp.ExecuteNonQuery();
                            Temp.Dispose();

                            foreach (DateTime item in MyWindow.DateList)
                            {
                                // Fill the Temp Table...
                                StringBuilder sb = new StringBuilder();
                                // Each date is inserted in its own batch. The first batch creates
                                // the table and later ones find it and only insert, so three dates
                                // give three rows.
                                sb.Append(@"IF OBJECT_ID('dbo.TmpMELMEVIOTool', 'U') IS NULL CREATE TABLE TmpMELMEVIOTool (Date DateTime) ");
                                sb.Append(@"INSERT INTO TmpMELMEVIOTool VALUES(@Datum)");
                                Garranix.Tools.ADO.Query Temp1;
                                Temp1 = new Query(this.ConnInfo, this.cbxDatabase.Text);
                                Temp1.SetQueryTekst(sb.ToString());
                                Temp1.AddParam(new SqlParameter("@Datum", System.Data.SqlDbType.DateTime), item);
                                Temp1.ExecuteNonQuery();
                                Temp1.Dispose();
                            }

                            // The drop below runs whether or not the script file could be read.
                            if (Qry.ReadFromFile(script.ToString()) == true)
                            {
                                this._ds.Reset();
                                Qry.GetDataSet(out this._ds);
                                this.MELMEVIOGlobal.Query.CopyFrom(Qry);
                                FillGrid();
                            }

                            { // Drop the temp table...
                                Garranix.Tools.ADO.Query DropTemp = new Query(this.ConnInfo, this.cbxDatabase.Text);
                                DropTemp.SetQueryTekst(@"IF OBJECT_ID('dbo.TmpMELMEVIOTool', 'U') IS NOT NULL DROP TABLE dbo.TmpMELMEVIOTool");
                                DropTemp.ExecuteNonQuery();
                                DropTemp.Dispose();
                            }
                        }

                    }
                }
            }
            Application.UseWaitCursor = false;
            Application.DoEvents();
            MyWindow.Dispose();			
		}
        #endregion
        #region Data...
        private void mnuSCDataStatusRowCount_Click(object sender, EventArgs e)
        {
			MELMEVIOGlobal.GotoGridEnd = false;
			// The store-center data items below mostly follow the same pattern: set GotoGridEnd,
			// then run one script by file name.
			DoQueryByFile("MELMEVIO_Report-RowCountsByStatus.sql");			
		}
        private void mnuSCDataXids_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_Report-XIDs.sql");			
		}
        private void mnuSCDataImportSess_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_ImportSessions.sql");			
		}

        private void mnuSCDataPlu_Click(object sender, EventArgs e)
        {
            // Uses the same PLU search script as the open-store item.
            DoQueryWithInput("MELMEVIO_ZoekBarcode.sql", "@BC", "Search PLU", "Enter a PLU (e.g. barcode or sortname)", "PLU", "");
		}
        private void mnuSCDataPluInfoAll_Click(object sender, EventArgs e)
        {
            DoQueryWithInput("MELMEVIO_SkuInfo.sql", "@BC", "Search PLU", "Enter a PLU (e.g. barcode or sortname)", "PLU", "");
		}

        private void mnuSCDataClientNumber_Click(object sender, EventArgs e)
        {
            DoQueryWithInput("MELMEVIO_ZoekKlantNumber.sql", "@klant", "Search Client", "Enter a number. All clients holding that number(part) will be selected."
                , "Number", "");
		}
        private void mnuSCDataClientLastName_Click(object sender, EventArgs e)
        {
            // Searches clients by part of a last name, and the text is bound to @klant.
            DoQueryWithInput("MELMEVIO_ZoekKlantLastName.sql", "@klant", "Search Client", "Enter a name. All clients holding that name(part) will be selected."
                , "Name", "");			
		}
        private void mnuSCDataLoyaltyCampaigns_Click(object sender, EventArgs e)
        {
		    MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_LoyaltyCampaigns.sql");			
		}
        private void mnuSCDataPromotions_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_Promotions.sql");			
		}

        private void mnuSCDataBrokenDiscMenu_Click(object sender, EventArgs e)
        {
            // Sets GotoGridEnd to true, unlike the neighbouring data items.
            MELMEVIOGlobal.GotoGridEnd = true;
            DoQueryByFile("MELMEVIO_IllegalDiscountMenu.sql");			
		}

        private void mnuSCDataGroups_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_Report-Groups.sql");			
		}

        private void mnuSCDataTaxrates_Click(object sender, EventArgs e)
        {
            // Runs the same tax script as the open-store item, but with GotoGridEnd set to true
            // instead of false.
            MELMEVIOGlobal.GotoGridEnd = true;
            DoQueryByFile("MELMEVIO_Report-TaxUsage.sql");			
		}
		
        private void mnuSCDataTouchSku_Click(object sender, EventArgs e)
        {
            string strBC, strStore;

            // Asks for the store number first and then the PLU, and cancelling the store question
            // skips the PLU question. Both dialogs are disposed at the end.
            frmInput frmIn = new frmInput("Touch PLU", "Enter a PLU (e.g. barcode or sortname)", "PLU", "");
            frmInput frmInStore = new frmInput("Touch PLU", "For which Store do you want to touch a PLU? Enter a store number, not a StoreID", "Store", "");
            frmInStore.ShowDialog(this);

            if (frmInStore.DialogResult == DialogResult.OK)
            {
                strStore = frmInStore.Input;

                frmIn.ShowDialog(this);
                if (frmIn.DialogResult == DialogResult.OK)
                {
                    strBC = frmIn.Input;
                    Application.DoEvents();
                    // Only an empty PLU is rejected. The store text is passed as typed, even when
                    // empty, as VarChar @StoreCode.
                    if (!string.IsNullOrEmpty(strBC))
                    {
                        Query Qry = new Query(this.ConnInfo, this.cbxDatabase.Text);
                        //SQL
                        MELMEVIOScript script = new MELMEVIOScript(this.cbxDatabase.Text, this.lblOesiVersion.Text, "MELMEVIO_TouchSKU.sql", Settings.Default.CentralScriptServerURL);
                        if (Qry.ReadFromFile(script.ToString()) == true)
                        {
                            MELMEVIOGlobal.GotoGridEnd = false;
                            Application.UseWaitCursor = true; Application.DoEvents();
                            this._ds.Reset();
                            Qry.AddParam(new SqlParameter("@StoreCode", SqlDbType.VarChar), strStore);
                            Qry.AddParam(new SqlParameter("@BC", SqlDbType.VarChar), strBC);
                            Qry.GetDataSet(out this._ds);
                            this.MELMEVIOGlobal.Query.CopyFrom(Qry);
                            FillGrid();
                        }
                    }
                }
                Application.UseWaitCursor = false; Application.DoEvents();
            }
            frmIn.Dispose();
            frmInStore.Dispose();

		}

        private void mnuSCDataChkMDSE_Click(object sender, EventArgs e)
        {
            MELMEVIOGlobal.GotoGridEnd = false;
            DoQueryByFile("MELMEVIO_CheckMdse.sql");		
		}
        #endregion -- Data
        #endregion -- Store Center menu's

        }
    }

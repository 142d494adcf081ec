/*
 * Builds a SQL Server connection from settings, command-line arguments and the current Windows
 * account, then runs queries against it and shows the results in grdOutput. SqlConnect tests the
 * connection against master and, when Fallback is on, retries once with the named and default
 * instance swapped. GetDatabases then fills arrDatabases, which SelectedDatabase indexes. The
 * query methods replace the shared _ds, copy the query state into MELMEVIOGlobal.Query and call
 * FillGrid, which binds one table at a time; First, Prev and NextDataSet move
 * CurrentGridTableIndex through the rest. The constructor must create MELMEVIOGlobal and reset its
 * flags before CheckEnvironment raises them, and must set ConnInfo.UseInstance before CheckCmdArgs
 * reads it.
 */
using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using Garranix.Tools;
using Garranix.Tools.ADO;
using System.IO;
using System.Threading;
using MiteRix.Properties;
using Resources=MiteRix.Properties.Resources;
using System.Security.Principal;

namespace Garranix.Tools.MiteRix
{
    public partial class frmMain : MELMEVIOForm
    {
        #region Constant fields
        /// <summary>
        /// Default VNC user and password pairs used by CheckCmdArgs when no non-empty VncUsr or
        /// VncPwd argument is given. Pair 2 is picked when ConnInfo.UseInstance is true, pair 1
        /// otherwise.
        /// </summary>
        private string _defUvncUsr1 = "support";
        private string _defUvncPwd1 = "<VNC_PASSWORD_1>";
        private string _defUvncUsr2 = "support";
        private string _defUvncPwd2 = "<VNC_PASSWORD_2>";
        #endregion
        #region Properties
        /// <summary>
        /// Returns a copy, so a caller editing the returned array cannot change arrDatabases. Its
        /// length follows the resizing done in GetDatabases.
        /// </summary>
        public string[] Databases { get { return (string[])arrDatabases.Clone(); } }
        /// <summary>
        /// The setter stores the position Array.IndexOf finds, which is an exact, case-sensitive
        /// match; a name that is not in the array stores -1.
        /// </summary>
        public string SelectedDatabase { get { return arrDatabases[selectedDatabase]; } set { selectedDatabase = Array.IndexOf<string>(arrDatabases, value); } }
        #endregion
        #region Local fields
        /// <summary>
        /// Reset to _S_EMPTYFILTER by ClearGrid whenever a bound grid is cleared.
        /// </summary>
        private string _FilterText = "";
        /// <summary>
        /// AutoConnect's single object parameter fits a System.Threading.Timer callback, and such
        /// callbacks run on a thread-pool thread rather than the UI thread.
        /// </summary>
        private System.Threading.Timer _AutoConnectTimer;
        #endregion
        #region Constructors
        public frmMain(string[] args)
        {
            // Must run first, because CheckCmdArgs and CheckUI later in this constructor write to
            // the controls it creates.
            InitializeComponent();
            tmrJoke = new System.Windows.Forms.Timer();
            _ds = new DataSet();
            pdGrid = new System.Drawing.Printing.PrintDocument();
            pdGrid.DocumentName = "MiteRix print";
            // Each page is drawn by pd_PrintPage; every page defaults to landscape.
            pdGrid.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);
            pdGrid.DefaultPageSettings.Landscape = true;
            ReadIPs();
            // Starts as ten null slots. GetDatabases later resizes it to the number of names
            // found, or to a single "<None>" entry.
            arrDatabases = new string[10];
            // Created before the flag resets below and before CheckEnvironment, which writes
            // SuperUser, ThirdLine and DBAdmin on this object.
            MELMEVIOGlobal = new MELMEVIOGlobals();

            // Placeholder connection with no server or credentials. Until SqlConnect replaces it,
            // only its instance fields matter: CheckCmdArgs reads UseInstance to pick the VNC
            // pair.
            ConnInfo = new ConnInfo("", "", "", "", "",
                global::MiteRix.Properties.Settings.Default.SqlConnTimeOut,
                global::MiteRix.Properties.Settings.Default.SqlCommTimeOut);
            ConnInfo.Application = "MiteRix";
            // Sets the starting instance choice. SqlConnect's fallback flips this same choice when
            // the first attempt fails.
            if (Settings.Default.PreferNamedLORROLIOInstance)
            {
                ConnInfo.InstanceName = "LORROLIO";
                ConnInfo.UseInstance = true;
            }
            else
            {
                ConnInfo.InstanceName = "";
                ConnInfo.UseInstance = false;
            }
            SaveAllDialogPositions = Settings.Default.SaveDialogPos;

            // These resets must come before CheckEnvironment; run afterwards, they would clear the
            // privileges it grants.
            MELMEVIOGlobal.DBAdmin = false;
            MELMEVIOGlobal.GotoGridEnd = false;
            MELMEVIOGlobal.NoOfGridTables = 0;
            MELMEVIOGlobal.CurrentGridTableIndex = 0;
            MELMEVIOGlobal.SQLConnected = false;
            MELMEVIOGlobal.SuperUser = false;
            MELMEVIOGlobal.ThirdLine = false;
            MELMEVIOGlobal.WinConnected = false;
            MELMEVIOGlobal.AutoRefreshTime = DateTime.Now;
            MELMEVIOGlobal.Query = new Query("", "", "");

            // Reads the Windows account name and may raise the privilege flags that CheckUI later
            // acts on.
            CheckEnvironment();

            CmdParams cmdLineArgs = new CmdParams(args);
            // Records whether any arguments arrived at all; CheckCmdArgs makes the same split
            // through cmdLineArgs.Count.
            bArgsSupplied = cmdLineArgs.Count > 0;

            // Fills the connection fields before CheckUI runs, so the controls it adjusts already
            // hold their starting values.
            CheckCmdArgs(cmdLineArgs);
            CheckUI();
        }
        #endregion
        #region Local methods
        /// <summary>
        /// Returns the text before the first backslash of cbxIP. For example, "STORE01\LORROLIO"
        /// gives "STORE01", and a name with no backslash is returned whole.
        /// </summary>
        private string GetPCName()
        {
            string RV;
            if (cbxIP.Text.Contains(@"\"))
            {
                int pos = cbxIP.Text.IndexOf(@"\");
                RV = cbxIP.Text.Substring(0, pos);
            }
            else
            {
                RV = cbxIP.Text;
            }
            return RV;
        }

        /// <summary>
        /// Returns the text after the first backslash of cbxIP. For example, "STORE01\LORROLIO"
        /// gives "LORROLIO". With no backslash the result is empty, which means the default
        /// instance.
        /// </summary>
        private string GetInstanceName()
        {
            string RV;
            if (cbxIP.Text.Contains(@"\"))
            {
                int pos = cbxIP.Text.IndexOf(@"\");
                // Takes everything after the first backslash. A trailing backslash, as in
                // "STORE01\", gives pos 7 and Substring(8, 0), which is the empty string.
                RV = cbxIP.Text.Substring(pos + 1, cbxIP.Text.Length - (pos + 1));
            }
            else
            {
                RV = "";
            }
            return RV;
        }

        private void AutoConnect(Object state)
        {
            // The button belongs to the same UI thread as the form, so its InvokeRequired tells
            // whether this call came from another thread.
            if (this.btnSqlConnect.InvokeRequired)
            {
                // Invoke blocks the calling thread until Connect has finished on the UI thread,
                // where the controls can be touched.
                this.Invoke(new MethodInvoker(this.Connect));
            }
            else
            {
                this.Connect();
            }
        }

        private void Connect()
        {
            // Passes null as the event arguments, so the click handler must not rely on them.
            btnSqlConnect_Click(this, null);
        }

        private void FirstDataSet()
        {
            // Clears the filter first so it does not carry over to the view of another table.
            mnuEditClearFilter_Click(this, null);
            MELMEVIOGlobal.CurrentGridTableIndex = 0;
            // Rebinds to the first table's DefaultView and depends on _ds holding at least one
            // table.
            grdOutput.DataSource = _ds.Tables[MELMEVIOGlobal.CurrentGridTableIndex].DefaultView;
            grdOutput.AutoResizeColumns();
            CheckUI();
        }

        private void PrevDataSet()
        {
            mnuEditClearFilter_Click(this, null);
            --MELMEVIOGlobal.CurrentGridTableIndex;
            // Clamps at the first table; from index 0 the decrement gives -1, which is put back to
            // 0.
            if (MELMEVIOGlobal.CurrentGridTableIndex < 0) MELMEVIOGlobal.CurrentGridTableIndex = 0;
            grdOutput.DataSource = _ds.Tables[MELMEVIOGlobal.CurrentGridTableIndex].DefaultView;
            grdOutput.AutoResizeColumns();
            CheckUI();
        }

        private void NextDataSet()
        {
            mnuEditClearFilter_Click(this, null);
            ++MELMEVIOGlobal.CurrentGridTableIndex;
            // Clamps at the last table; with three tables, index 2 becomes 3 and is put back to 2.
            if (MELMEVIOGlobal.CurrentGridTableIndex > _ds.Tables.Count - 1) MELMEVIOGlobal.CurrentGridTableIndex = _ds.Tables.Count - 1;
            grdOutput.DataSource = _ds.Tables[MELMEVIOGlobal.CurrentGridTableIndex].DefaultView;
            grdOutput.AutoResizeColumns();
            CheckUI();
        }

        /// <summary>
        /// Precedence for each value: a non-empty command-line argument wins. An argument that is
        /// missing or empty falls back to the setting pair chosen by PreferNamedLORROLIOInstance,
        /// or by ConnInfo.UseInstance for VNC.
        /// </summary>
        private void CheckCmdArgs(CmdParams cmdLineArgs)
        {
            // With arguments, each value is settled separately, so one argument can be given while
            // the rest come from settings.
            if (cmdLineArgs.Count > 0)
            {
                if (cmdLineArgs["IP"] != null)
                {
                    if (cmdLineArgs["IP"] != String.Empty)
                    {
                        cbxIP.Text = cmdLineArgs["IP"];
                    }
                    else
                    {
                        // An IP argument given with an empty value is treated the same as one left
                        // out.
                        cbxIP.Text = _defIP;
                    }
                }
                else
                {
                    cbxIP.Text = _defIP;
                }
                if (cmdLineArgs["Instance"] != null)
                {
                    if (cmdLineArgs["Instance"] != String.Empty)
                    {
                        lblInstance.Text = cmdLineArgs["Instance"];
                        // Appends the instance to the server text, so "STORE01" with Instance
                        // "LORROLIO" becomes "STORE01\LORROLIO". GetPCName and GetInstanceName
                        // split this text again at connect time.
                        cbxIP.Text = cbxIP.Text + @"\" + lblInstance.Text;
                    }
                    else
                    {
                        // An Instance argument given empty clears the label whatever the setting
                        // says.
                        lblInstance.Text = "";
                    }
                }
                else if (Settings.Default.PreferNamedLORROLIOInstance)
                {
                    // Only the label shows LORROLIO here; cbxIP gets no backslash suffix, so
                    // GetInstanceName finds an instance only if the IP text already holds one.
                    lblInstance.Text = "LORROLIO";
                }
                else
                {
                    lblInstance.Text = "";
                }
                // The SQL and Windows user and password fields below repeat the same three-way
                // choice: argument value, then the setting pair 2 or pair 1.
                if (cmdLineArgs["SqlUsr"] != null)
                {
                    if (cmdLineArgs["SqlUsr"] != String.Empty)
                    {
                        edtSqlUser.Text = cmdLineArgs["SqlUsr"];
                    }
                    else if (Settings.Default.PreferNamedLORROLIOInstance)
                    {
                        edtSqlUser.Text = Settings.Default.SQLUser2;
                    }
                    else   
                    {
                        edtSqlUser.Text = Settings.Default.SQLUser;
                    }
                }
                else if (Settings.Default.PreferNamedLORROLIOInstance)
                {
                    edtSqlUser.Text = Settings.Default.SQLUser2;
                }
                else
                {
                    edtSqlUser.Text = Settings.Default.SQLUser;
                }
                if (cmdLineArgs["SqlPwd"] != null)
                {
                    if (cmdLineArgs["SqlPwd"] != String.Empty)
                    {
                        edtSqlPwd.Text = cmdLineArgs["SqlPwd"];
                    }
                    else if (Settings.Default.PreferNamedLORROLIOInstance)
                    {
                        edtSqlPwd.Text = Settings.Default.SQLPwd2;
                    }
                    else
                    {
                        edtSqlPwd.Text = Settings.Default.SQLPwd;
                    }
                }
                else if (Settings.Default.PreferNamedLORROLIOInstance)
                {
                    edtSqlPwd.Text = Settings.Default.SQLPwd2;
                }
                else
                {
                    edtSqlPwd.Text = Settings.Default.SQLPwd;
                }
                if (cmdLineArgs["WinUsr"] != null)
                {
                    if (cmdLineArgs["WinUsr"] != String.Empty)
                    {
                        edtWinUser.Text = cmdLineArgs["WinUsr"];
                    }
                    else if (Settings.Default.PreferNamedLORROLIOInstance)
                    {
                        edtWinUser.Text = Settings.Default.WinUser2;
                    }
                    else
                    {
                        edtWinUser.Text = Settings.Default.WinUser;
                    }
                }
                else if (Settings.Default.PreferNamedLORROLIOInstance)
                {
                    edtWinUser.Text = Settings.Default.WinUser2;
                }
                else
                {
                    edtWinUser.Text = Settings.Default.WinUser;
                }
                if (cmdLineArgs["WinPwd"] != null)
                {
                    if (cmdLineArgs["WinPwd"] != String.Empty)
                    {
                        edtWinPwd.Text = cmdLineArgs["WinPwd"];
                    }
                    else if (Settings.Default.PreferNamedLORROLIOInstance)
                    {
                        edtWinPwd.Text = Settings.Default.WinPwd2;
                    }
                    else
                    {
                        edtWinPwd.Text = Settings.Default.WinPwd;
                    }
                }
                else if (Settings.Default.PreferNamedLORROLIOInstance)
                {
                    edtWinPwd.Text = Settings.Default.WinPwd2;
                }
                else
                {
                    edtWinPwd.Text = Settings.Default.WinPwd;
                }
                // The VNC values are keyed on ConnInfo.UseInstance, which the constructor set from
                // the same PreferNamedLORROLIOInstance setting, so at this point both choices
                // agree.
                if (cmdLineArgs["VncUsr"] != null)
                {
                    if (cmdLineArgs["VncUsr"] != String.Empty)
                    {
                        UVNCUsr = cmdLineArgs["VncUsr"];
                    }
                    else if (ConnInfo.UseInstance)
                    {
                        UVNCUsr = _defUvncUsr2;
                    }
                    else
                    {
                        UVNCUsr = _defUvncUsr1;
                    }
                }
                else if (ConnInfo.UseInstance)
                {
                    UVNCUsr = _defUvncUsr2;
                }
                else
                {
                    UVNCUsr = _defUvncUsr1;
                }
                if (cmdLineArgs["VncPwd"] != null)
                {
                    if (cmdLineArgs["VncPwd"] != String.Empty)
                    {
                        UVNCPwd = cmdLineArgs["VncPwd"];
                    }
                    else if (ConnInfo.UseInstance)
                    {
                        UVNCPwd = _defUvncPwd2;
                    }
                    else
                    {
                        UVNCPwd = _defUvncPwd1;
                    }
                }
                else if (ConnInfo.UseInstance)
                {
                    UVNCPwd = _defUvncPwd2;
                }
                else
                {
                    UVNCPwd = _defUvncPwd1;
                }
            }
            else
            {
                // Without arguments, every field comes from settings and the server text from
                // _defIP, with no instance suffix.
                if (Settings.Default.PreferNamedLORROLIOInstance)
                {
                    edtSqlUser.Text = Settings.Default.SQLUser2;
                    edtSqlPwd.Text = Settings.Default.SQLPwd2;
                    edtWinUser.Text = Settings.Default.WinUser2;
                    edtWinPwd.Text = Settings.Default.WinPwd2;
                }
                else
                {
                    edtSqlUser.Text = Settings.Default.SQLUser;
                    edtSqlPwd.Text = Settings.Default.SQLPwd;
                    edtWinUser.Text = Settings.Default.WinUser;
                    edtWinPwd.Text = Settings.Default.WinPwd;
                }
                cbxIP.Text = _defIP;
                if (ConnInfo.UseInstance)
                {
                    UVNCUsr = _defUvncUsr2;
                    UVNCPwd = _defUvncPwd2;
                }
                else
                {
                    UVNCUsr = _defUvncUsr1;
                    UVNCPwd = _defUvncPwd1;
                }
            }
        }

        /// <summary>
        /// Takes the account name after the domain backslash and uppercases it. For example,
        /// "DOMAIN\xqa" becomes "XQA". The result is stored as GarranixDBUserName. Listed IDs get
        /// SuperUser, ThirdLine and DBAdmin together.
        /// </summary>
        private void CheckEnvironment()
        {
            // First, find out if this user is part of the Global Garranix administration
            WindowsIdentity curLoggedInUser = WindowsIdentity.GetCurrent();
            string curUserName = curLoggedInUser.Name;
            if (!String.IsNullOrEmpty(curUserName))
            {
                string id;
                if (curUserName.Contains(@"\"))
                {
                    // Element [1] of the split is taken, so "A\B\C" yields "B".
                    id = curUserName.Split('\\')[1].ToUpper();
                }
                else
                {
                    id = curUserName.ToUpper();
                }
                Settings.Default.GarranixDBUserName = id;
                // Equals is case-sensitive, but id has already been uppercased, so matching does
                // not depend on the case of the logon name.
                if (id.Equals("XQA") || id.Equals("XQB") || id.Equals("XQC") ||
                    id.Equals("XQD") || id.Equals("XQE") || id.Equals("XQF") ||
                    id.Equals("XQG"))
                {
                    MELMEVIOGlobal.SuperUser = true;
                    MELMEVIOGlobal.ThirdLine = true;
                    MELMEVIOGlobal.DBAdmin = true;
                }
            }
        }

        private bool SqlConnect()
        {
            // Stays false unless the first attempt or the fallback attempt succeeds.
            bool RV = false;
            // Used only to check that the server is reachable and the credentials work;
            // ExecuteNonQuery discards any rows it returns.
            string TestQuery = @"SELECT name FROM sysdatabases WHERE name = 'MASTER'";
            string instName = GetInstanceName();
            // Rebuilt from the current text boxes on every call, with the server taken from the
            // part of cbxIP before the backslash.
            ConnInfo = new ConnInfo(GetPCName(), instName, edtSqlUser.Text, edtSqlPwd.Text, edtWinUser.Text, edtWinPwd.Text,
                                    global::MiteRix.Properties.Settings.Default.SqlConnTimeOut,
                                    global::MiteRix.Properties.Settings.Default.SqlCommTimeOut);
            ConnInfo.Application = "MiteRix";
            // When the connection data is not complete, no query is tried and the method returns
            // false.
            if (ConnInfo.IsConnInfoFilled())
            {
                Query Check = new Query(ConnInfo, "Master");
                if (Settings.Default.Fallback)
                {
                    Check.ShowErrors = false;
                }
                Check.SetQueryTekst(TestQuery);
                Check.ExecuteNonQuery();
                if (Check.QuerySucceeded)
                {
                    RV = true;
                }
                else
                {
                    Check.Dispose();

                    #region Try to connect based on fallback scheme
                    if (Settings.Default.Fallback)
                    {
                        // first try the fallback method
                        UpdateStatus(@"Connecting to SQL failed and fallback enabled, trying fallback...");
                        // Sleeps on the calling thread, which is the UI thread when reached
                        // through the connect button, so the form does not respond for two
                        // seconds.
                        System.Threading.Thread.Sleep(2000);
                        // The fallback flips the first choice. Named instance becomes the default
                        // instance with the first credential set, and the default instance becomes
                        // LORROLIO with the second credential set.
                        if (ConnInfo.UseInstance)
                        {
                            ConnInfo.InstanceName = "";
                            ConnInfo.UseInstance = false;
                            ConnInfo.SqlUserName = Settings.Default.SQLUser;
                            ConnInfo.SqlUserPwd = Settings.Default.SQLPwd;
                            ConnInfo.WinUserName = Settings.Default.WinUser;
                            ConnInfo.WinUserPwd = Settings.Default.WinPwd;
                        }
                        else
                        {
                            ConnInfo.UseInstance = true;
                            ConnInfo.InstanceName = "LORROLIO";
                            ConnInfo.SqlUserName = Settings.Default.SQLUser2;
                            ConnInfo.SqlUserPwd = Settings.Default.SQLPwd2;
                            ConnInfo.WinUserName = Settings.Default.WinUser2;
                            ConnInfo.WinUserPwd = Settings.Default.WinPwd2;
                        }
                        // Shows the instance the fallback actually tried, even if that try fails.
                        lblInstance.Text = ConnInfo.InstanceName;
                        Check = new Query(ConnInfo, "Master");
                        Check.ShowErrors = true;
                        Check.SetQueryTekst(TestQuery);
                        Check.ExecuteNonQuery();
                        if (Check.QuerySucceeded)
                        {
                            // The text boxes take the fallback credentials only on success, so the
                            // next connect starts from the set that worked.
                            edtSqlUser.Text = ConnInfo.SqlUserName;
                            edtSqlPwd.Text = ConnInfo.SqlUserPwd;
                            edtWinUser.Text = ConnInfo.WinUserName;
                            edtWinPwd.Text = ConnInfo.WinUserPwd;
                            RV = true;
                        }
                    }
                    #endregion
                }
                if (Check.QuerySucceeded)
                {
                    // Reads the server details into the query's connection data. The copy below is
                    // what IndicateInstance and SetTitleBar later read.
                    Check.GetSQLInfo();
                    // immutable, so make a copy only
                    ConnInfo = new ConnInfo(Check.ConnInfo);
                }
                // Released only now, after its SQL info and connection info are read.
                Check.Dispose();
            }
            // True means the test query succeeded on one of the two tries; ConnInfo then holds the
            // data of the successful try.
            return RV;
        }

        private bool IsGarranixDatabase(string databasename)
        {
            // Serves as the Predicate for Array.FindIndex in GetDatabases. The name is uppercased
            // before the Contains lookup.
            if (_S_GarranixDBs.Contains(databasename.ToUpper())) return true;
            return false;
        }
        private bool GetDatabases()
        {
            // The database list comes from this script file, not from inline SQL.
            MELMEVIOSysScript script = new MELMEVIOSysScript("MELMEVIOSys_GetDatabases.sql");
            bool RV = false;
            int i = 0;
            DataTable dt = new DataTable();
            Query Q = new Query(ConnInfo, @"master");
            // Clears the shared DataSet before GetDataSet fills it again through the out
            // parameter.
            _ds.Reset();
            Q.ReadFromFile(script.FullFileName);
            Q.GetDataSet(out _ds);
            Q.Dispose();
            // With no result tables, arrDatabases keeps its previous contents and the method
            // returns false.
            if (_ds.Tables.Count > 0)
            {
                // Grows the array to fit the rows with a minimum of 10 slots. For 3 rows it
                // becomes 10 and is trimmed to 3 below; for 25 rows it becomes 25.
                Array.Resize(ref arrDatabases, Math.Max(10, _ds.Tables[0].Rows.Count));
                dt = _ds.Tables[0];
                foreach (DataRow Row in dt.Rows)
                {
                    // Stores the first column of each row, whatever that column is named.
                    arrDatabases.SetValue(Row[dt.Columns[0]], i);
                    i++;
                }
                if (i > 0)
                {
                    RV = true;
                    Array.Resize(ref arrDatabases, i);
                    if (arrDatabases.Length > 1)
                    {
                        // Sorts only when there are two or more names. FirstMELMEVIOPos becomes the
                        // index of the first name in _S_GarranixDBs after sorting, or 0 when none
                        // match.
                        Array.Sort<string>(arrDatabases);
                        FirstMELMEVIOPos = Array.FindIndex<string>(arrDatabases, IsGarranixDatabase);
                        if (FirstMELMEVIOPos == -1) FirstMELMEVIOPos = 0;
                    }
                }
                else
                {
                    // An empty result leaves a single "<None>" entry, selected at index 0, and the
                    // method returns false.
                    selectedDatabase = 0;
                    Array.Resize(ref arrDatabases, 1);
                    arrDatabases.SetValue(@"<None>", 0);
                }
            }
            return RV;
        }

        private bool HasDatabases()
        {
            return (arrDatabases.Length > 0);
        }

        /// <summary>
        /// When connected, cbxIP shows the server name that ConnInfo reports. The instance label is
        /// shown only for a named instance. When not connected, the label visibility follows
        /// PreferNamedLORROLIOInstance but stays disabled.
        /// </summary>
        private void IndicateInstance()
        {
            if (MELMEVIOGlobal.SQLConnected)
            {
                if ((ConnInfo.ServerName != string.Empty) && (ConnInfo.UseInstance))
                {
                    lblInstance.Visible = true;
                    lblInstance.Enabled = true;
                    // Shows the server name from ConnInfo after connecting, replacing what was
                    // typed.
                    cbxIP.Text = ConnInfo.ServerName;
                }
                else
                {
                    lblInstance.Visible = false;
                    lblInstance.Enabled = false;
                    cbxIP.Text = ConnInfo.ServerName;
                }
            }
            else
            {
                if (Settings.Default.PreferNamedLORROLIOInstance)
                {
                    lblInstance.Visible = true;
                    lblInstance.Enabled = false;
                }
                else
                {
                    lblInstance.Visible = false;
                    lblInstance.Enabled = false;
                }
            }
        }

        private void SetOesiVersion()
        {
            // Each call runs its own query against SelectedDatabase, so both need a working
            // ConnInfo.
            lblOesiVersion.Text = GetOESIVersion();
            lblRemDcViaHd.Text = GetExternalSystem();
        }

        private string GetOESIVersion()
        {
            // This placeholder is returned if the scalar query fails or the script cannot be
            // loaded.
            string RV = @"<OESIVersion>";
            // ToUpper makes the name match case-insensitive; only these three names run the OESI
            // version script.
            if (SelectedDatabase.ToUpper().Equals(@"OSCDB") ||
                SelectedDatabase.ToUpper().Equals(@"OSTDB") ||
                SelectedDatabase.ToUpper().Equals(@"STORELOGIX"))
            {
                object result = new object();
                Query QueryLocal = new Query(ConnInfo, SelectedDatabase);
                lblOesiVersion.ToolTipText = @"The OESI version of the selected database";
                try
                {
                    // Locates the version script from the "OESI" folder name, an empty version and
                    // the central script server URL; ToString gives the file that ReadFromFile
                    // loads.
                    MELMEVIOScript Q = new MELMEVIOScript(@"OESI", "", @"MELMEVIO_OESI_Version.sql", Settings.Default.CentralScriptServerURL);
                    QueryLocal.ReadFromFile(Q.ToString());
                    if (QueryLocal.ExecuteScalar(out result))
                    {
                        RV = result.ToString();
                    }
                }
                catch (ScriptException S)
                {
                    // A ScriptException is shown to the user and the placeholder is kept as the
                    // result.
                    MessageBox.Show(S.ToString());
                }
                QueryLocal.Dispose();
            }
            else if (SelectedDatabase.ToUpper().Equals(@"WINWA"))
            {
                // This database uses a separate version script and a different tooltip.
                object result = new object();
                Query QueryLocal = new Query(ConnInfo, SelectedDatabase);
                lblOesiVersion.ToolTipText = @"The version of the WinStore";
                try
                {
                    MELMEVIOScript Q = new MELMEVIOScript(@"WINWA", "", @"MelmeVio_WST00_Version.sql", Settings.Default.CentralScriptServerURL);
                    QueryLocal.ReadFromFile(Q.ToString());
                    if (QueryLocal.ExecuteScalar(out result))
                    {
                        RV = result.ToString();
                    }
                }
                catch (ScriptException S)
                {
                    MessageBox.Show(S.ToString());
                }
                QueryLocal.Dispose();
            }
            else
            {
                // Any other database gets this text and no query is run.
                RV = @"<No (OESI) Version>";
            }
            return RV;
        }

        private string GetExternalSystem()
        {
            // Stays "<XSystem>" for databases outside the three names, because no query runs for
            // them.
            string RV = @"<XSystem>";
            if (SelectedDatabase.ToUpper().Equals(@"OSCDB") ||
                SelectedDatabase.ToUpper().Equals(@"OSTDB") ||
                SelectedDatabase.ToUpper().Equals(@"STORELOGIX"))
            {
                object result = new object();
                Query QueryLocal = new Query(ConnInfo, SelectedDatabase);
                try
                {
                    MELMEVIOScript Q = new MELMEVIOScript(@"OESI", "", @"MELMEVIO_OESI_XSystem.sql", Settings.Default.CentralScriptServerURL);
                    QueryLocal.ReadFromFile(Q.ToString());
                    if (QueryLocal.ExecuteScalar(out result))
                    {
                        RV = result.ToString();
                    }
                }
                catch (ScriptException S)
                {
                    MessageBox.Show(S.ToString());
                }
                QueryLocal.Dispose();
            }
            return RV;
        }

        /// <summary>
        /// Example: PC "STORE01", instance LORROLIO and database OSCDB give "Garranix DB Tool -
        /// STORE01\LORROLIO - OSCDB".
        /// </summary>
        private void SetTitleBar()
        {
            System.Text.StringBuilder barText = new System.Text.StringBuilder();
            barText.Append(@"Garranix DB Tool - ");
            barText.Append(GetPCName());
            // The instance comes from ConnInfo, not from cbxIP, so after a fallback the title
            // shows the instance that was actually used.
            if (ConnInfo.UseInstance)
            {
                barText.Append(@"\");
                barText.Append(ConnInfo.InstanceName);
            }
            barText.Append(@" - ");
            barText.Append(cbxDatabase.Text);
            this.Text = barText.ToString();
        }

        #region Datagrid methods
        private void ClearGrid()
        {
            // Unbinds before clearing, because a DataGridView does not allow Rows.Clear while it
            // is data-bound.
            if (this.grdOutput.DataSource != null)
            {
                // Any active filter text is dropped together with the old binding.
                _FilterText = _S_EMPTYFILTER;

                grdOutput.DataMember = string.Empty;
                grdOutput.DataSource = null;
            }
            grdOutput.Rows.Clear();
            grdOutput.Columns.Clear();
        }

        void FillGrid()
        {
            FillGrid(_ds);
        }

        void FillGrid(System.Data.DataSet ds)
        {
            Application.UseWaitCursor = true;
            UpdateStatus("Processing results...");
            // Lets the wait cursor and status text paint before the binding work starts.
            Application.DoEvents();
            // Records the table count that the dataset navigation and CheckUI use.
            MELMEVIOGlobal.NoOfGridTables = ds.Tables.Count;
            if (MELMEVIOGlobal.NoOfGridTables > 0)
            {
                ClearGrid();
                // A new result always opens on its first table; Next and PrevDataSet move through
                // the others.
                if (MELMEVIOGlobal.CurrentGridTableIndex != 0) MELMEVIOGlobal.CurrentGridTableIndex = 0;
                
                grdOutput.AutoGenerateColumns = true;
                grdOutput.DataSource = ds.Tables[MELMEVIOGlobal.CurrentGridTableIndex].DefaultView;

                grdOutput.AutoResizeColumns();
                grdOutput.Focus();
                // Scrolls to the last full page. With 100 rows and 20 displayed, the first visible
                // row becomes 80.
                if (MELMEVIOGlobal.GotoGridEnd && this.grdOutput.RowCount > this.grdOutput.DisplayedRowCount(true))
                {
                    this.grdOutput.FirstDisplayedScrollingRowIndex = this.grdOutput.RowCount - this.grdOutput.DisplayedRowCount(true);
                }
            }
            // With no tables, the grid and the UI state from the previous result are left as they
            // were.
            if (MELMEVIOGlobal.NoOfGridTables > 0)
            {
                CheckUI();
            }
            grdOutput.Refresh();
            Application.UseWaitCursor = false;
            Application.DoEvents();
            UpdateStatus("");
            // The extra dialog appears only for two or more tables and only while the
            // MultipleResultsMessage setting is on.
            if (MELMEVIOGlobal.NoOfGridTables > 1 && global::MiteRix.Properties.Settings.Default.MultipleResultsMessage)
            {
                frmMultipleResultsMessage dlgMultipleResultsMessage = new frmMultipleResultsMessage();
                dlgMultipleResultsMessage.ShowDialog(this);
            }
        }

        private void ShowGridMessage(string message)
        {
            // ClearGrid unbinds first, so the grid can take an unbound column and row by hand.
            ClearGrid();
            this.grdOutput.Columns.Add(@"Message", @"Message");
            this.grdOutput.Rows.Add(message);
            grdOutput.AutoResizeColumns();
            grdOutput.Refresh();
            grdOutput.Focus();
        }
        #endregion

        #region SQL methods
        /// <summary>
        /// Runs free SQL text against SelectedDatabase. Server messages are added to the DataSet,
        /// and the query state is kept in MELMEVIOGlobal.Query.
        /// </summary>
        private void DoQuery(string queryText)
        {
            // Runs the typed SQL text directly against SelectedDatabase, with no parameters.
            Application.UseWaitCursor = true;
            Application.DoEvents();
            UpdateStatus("Waiting for query result...");
            Query QueryLocal = new Query(ConnInfo, SelectedDatabase);
            this._ds.Reset();
            QueryLocal.AddMessages2DataSet = true;
            QueryLocal.SetQueryTekst(queryText);
            QueryLocal.GetDataSet(out _ds);
            // Copied before Dispose, so the query state stays available after the local query is
            // released.
            MELMEVIOGlobal.Query.CopyFrom(QueryLocal);
            QueryLocal.Dispose();
            FillGrid();
            Application.UseWaitCursor = false;
        }

        private void DoQueryByFile(string fileName)
        {
            // Defaults to the selected database and the version shown in lblOesiVersion.
            DoQueryByFile(fileName, SelectedDatabase, lblOesiVersion.Text);
        }

        private void DoQueryByFile(string fileName, string database)
        {
            DoQueryByFile(fileName, database, lblOesiVersion.Text);
        }

        private void DoQueryByFile(string fileName, string database, string oesi)
        {
            Application.UseWaitCursor = true;
            Application.DoEvents();
            UpdateStatus("Waiting for query result...");
            // The script is looked up by database name and version, which lets one file name
            // resolve to a script for that version.
            MELMEVIOScript Q = new MELMEVIOScript(database, oesi, fileName, Settings.Default.CentralScriptServerURL);
            Query QueryLocal = new Query(ConnInfo, SelectedDatabase);
            // When the script is not OK, nothing runs and the grid keeps the previous result.
            if (Q.IsOK())
            {
                this._ds.Reset();
                QueryLocal.AddMessages2DataSet = true;
                QueryLocal.ReadFromFile(Q.ToString());
                QueryLocal.GetDataSet(out _ds);
                MELMEVIOGlobal.Query.CopyFrom(QueryLocal);
                FillGrid();
            }
            QueryLocal.Dispose();
            Application.UseWaitCursor = false;
            Application.DoEvents();
        }
        
        private void DisplayAFileContent(string File)
        {
            Application.UseWaitCursor = true;
            UpdateStatus(@"Waiting for result...");
            Application.DoEvents();
            Query QueryLocal = new Query(ConnInfo, cbxDatabase.Text);
            try
            {
                // The script comes from the "Remote" folder; the file name is sent as the @File
                // VarChar parameter rather than joined into the SQL text.
                MELMEVIOScript Q = new MELMEVIOScript(@"Remote", "", @"MELMEVIO_TypeAFile.sql", Settings.Default.CentralScriptServerURL);
                if (QueryLocal.ReadFromFile(Q.ToString()))
                {
                    this._ds.Reset();
                    QueryLocal.AddParam(new System.Data.SqlClient.SqlParameter(@"@File", SqlDbType.VarChar), File);
                    QueryLocal.GetDataSet(out _ds);
                    MELMEVIOGlobal.Query.CopyFrom(QueryLocal);
                    FillGrid();
                }
            }
            catch (ScriptException S)
            {
                // Only the exception message is shown here, unlike the full ToString shown
                // elsewhere.
                MessageBox.Show(S.Message);
            }
            QueryLocal.Dispose();
            Application.UseWaitCursor = false;
            Application.DoEvents();
        }

        private void DoQueryWithCalendar(string scriptName, string scriptParamName)
        {
            DateTime SelectedDate = DateTime.Today;
            frmCalendar dlgCalendar = new frmCalendar();
            dlgCalendar.ShowDialog(this);
            // Cancelling skips the query, but the dialog is still disposed below.
            if (dlgCalendar.DialogResult == DialogResult.OK)
            {
                SelectedDate = dlgCalendar.SelectedDate;
                Application.DoEvents();
                Query QueryLocal = new Query(ConnInfo, cbxDatabase.Text);
                MELMEVIOScript Q = new MELMEVIOScript(cbxDatabase.Text, lblOesiVersion.Text, scriptName, Settings.Default.CentralScriptServerURL);
                if (QueryLocal.ReadFromFile(Q.ToString()))
                {
                    // New results open at the top instead of scrolling to the end.
                    MELMEVIOGlobal.GotoGridEnd = false;
                    Application.UseWaitCursor = true;
                    Application.DoEvents();
                    this._ds.Reset();
                    // The caller's parameter name must match the name used inside the script, and
                    // the date is passed as DateTime.
                    QueryLocal.AddParam(new System.Data.SqlClient.SqlParameter(scriptParamName, SqlDbType.DateTime), SelectedDate);
                    QueryLocal.GetDataSet(out _ds);
                    MELMEVIOGlobal.Query.CopyFrom(QueryLocal);
                    FillGrid();
                }
                QueryLocal.Dispose();
            }
            dlgCalendar.Dispose();
            Application.UseWaitCursor = false;
            Application.DoEvents();
        }

        private void DoQueryWithInput(string scriptName, string scriptParamName, string dlgTitle, string dlgMessage, string dlgText, string dlgDefaultValue)
        {
            string Value;
            frmInput dlgInput = new frmInput(dlgTitle, dlgMessage, dlgText, dlgDefaultValue);
            dlgInput.ShowDialog(this);
            if (dlgInput.DialogResult == DialogResult.OK)
            {
                Value = dlgInput.Input;
                Application.DoEvents();
                // Empty input is ignored and no query runs.
                if (!string.IsNullOrEmpty(Value))
                {
                    Query QueryLocal = new Query(ConnInfo, cbxDatabase.Text);
                    MELMEVIOScript Q = new MELMEVIOScript(cbxDatabase.Text, lblOesiVersion.Text, scriptName, Settings.Default.CentralScriptServerURL);
                    if (QueryLocal.ReadFromFile(Q.ToString()))
                    {
                        MELMEVIOGlobal.GotoGridEnd = false;
                        Application.UseWaitCursor = true;
                        Application.DoEvents();
                        this._ds.Reset();
                        // The text is passed as a VarChar parameter, not inserted into the SQL.
                        QueryLocal.AddParam(new System.Data.SqlClient.SqlParameter(scriptParamName, SqlDbType.VarChar), Value);
                        QueryLocal.GetDataSet(out _ds);
                        MELMEVIOGlobal.Query.CopyFrom(QueryLocal);
                        FillGrid();
                    }
                    QueryLocal.Dispose();
                }
            }
            dlgInput.Dispose();
            Application.UseWaitCursor = false;
            Application.DoEvents();
        }

        private void DoQueryWithInput_Int(string scriptName, string scriptParamName, string dlgTitle, string dlgMessage, string dlgText, string dlgDefaultValue)
        {
            string Value;
            int IntValue;
            frmInput dlgInput = new frmInput(dlgTitle, dlgMessage, dlgText, dlgDefaultValue);
            dlgInput.ShowDialog(this);
            if (dlgInput.DialogResult == DialogResult.OK)
            {
                Value = dlgInput.Input;
                Application.DoEvents();
                // Runs only for text int.TryParse accepts with its default style: " 42 " and "-7"
                // pass, "12a" or an out-of-range number do not.
                if (!string.IsNullOrEmpty(Value) && int.TryParse(Value, out IntValue))
                {
                    Query QueryLocal = new Query(ConnInfo, cbxDatabase.Text);
                    MELMEVIOScript Q = new MELMEVIOScript(cbxDatabase.Text, lblOesiVersion.Text, scriptName, Settings.Default.CentralScriptServerURL);
                    if (QueryLocal.ReadFromFile(Q.ToString()))
                    {
                        MELMEVIOGlobal.GotoGridEnd = false;
                        Application.UseWaitCursor = true;
                        Application.DoEvents();
                        this._ds.Reset();
                        QueryLocal.AddParam(new System.Data.SqlClient.SqlParameter(scriptParamName, SqlDbType.Int), IntValue);
                        QueryLocal.GetDataSet(out _ds);
                        MELMEVIOGlobal.Query.CopyFrom(QueryLocal);
                        FillGrid();
                    }
                    QueryLocal.Dispose();
                }
            }
            dlgInput.Dispose();
            Application.UseWaitCursor = false;
            Application.DoEvents();
        }

        
        #endregion
        
        #region Various methods
        private void UpdateStatus(string Text)
        {
            // Writes into the first status strip item; Update repaints it at once.
            statStrip.Items[0].Text = Text;
            statStrip.Update();
            // DoEvents also handles pending input, so other events can run before this method
            // returns.
            Application.DoEvents();
        }
        #endregion
        #endregion
    }
}

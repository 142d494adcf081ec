/*
 * Wraps one SQL Server connection and one query command so callers can set query text and
 * parameters, then run the query as a non-query, a scalar, a DataSet fill or a DataSet update,
 * collecting the server's info messages as it runs. Each execute method follows the same path.
 * InitObjects pushes the connection string, query text and timeout into the shared SqlConnection
 * and SqlCommand and clears the messages. The connection is opened, ChangeDB switches to the
 * configured database, the command runs, and a finally block closes the connection. A SqlException
 * is caught, shown in a message box when ShowErrors is set, and reported as a false or zero
 * result. QuerySucceeded and Messages describe only the most recent call, and GetSQLInfo also
 * writes the server version and service pack into the ConnInfo copy.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Garranix.Tools.ADO
{
    /// <summary>
    /// Holds one connection for its whole life, but each execute call opens and closes it, so no
    /// connection stays open between calls.
    /// </summary>
    public class Query : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// A private ConnInfo instance; every constructor builds or copies its own, so later edits
        /// to a caller's ConnInfo do not reach this query.
        /// </summary>
        private ConnInfo cInfo;
        public ConnInfo ConnInfo
        {
            get { return cInfo; }
        }

        /// <summary>
        /// holds the sqlconnection string
        /// </summary>
        private string connString;
        /// <summary>
        /// Built by ConnInfo.CreateConnString in the constructors and copied as a string in the
        /// copy paths; InitObjects assigns it to the connection before each execute.
        /// </summary>
        public string ConnString
        {
            get { return connString; }
        }

        /// <summary>
        /// determines if errors should be showed or not
        /// default: true
        /// </summary>
        private bool showErrors = true;
        /// <summary>
        /// When false, SqlExceptions from the execute methods pass silently and only the false or
        /// zero result and QuerySucceeded show the failure; ReadFromFile shows its message box
        /// regardless of this flag.
        /// </summary>
        public bool ShowErrors
        {
            get { return this.showErrors; }
            set { this.showErrors = value; }
        }

        /// <summary>
        /// true if the last query succeeded, false otherwise
        /// </summary>
        private bool querySucceeded;
        /// <summary>
        /// Set true only after a command finishes without a SqlException.
        /// </summary>
        public bool QuerySucceeded
        {
            get { return this.querySucceeded; }
        }

        /// <summary>
        /// holds the text of the query
        /// </summary>
        private string queryTekst;
        /// <summary>
        /// Copied into the command only by InitObjects, so a SetQueryTekst call takes effect at the
        /// next execute.
        /// </summary>
        public string QueryTekst
        {
            get { return this.queryTekst; }
        }

        /// <summary>
        /// true if there are messages, false otherwise
        /// </summary>
        private bool hasMessages;
        /// <summary>
        /// Set by qryMessageHandler and cleared by ChangeDB, so after an execute it reflects only
        /// messages raised after the database switch.
        /// </summary>
        public bool HasMessages
        {
            get { return this.hasMessages; }
        }

        private bool addMessages2DataSet;
        /// <summary>
        /// When true, GetDataSet appends a table named Messages with one string row per collected
        /// server message, also when the fill failed.
        /// </summary>
        public bool AddMessages2DataSet
        {
            get { return this.addMessages2DataSet; }
            set { this.addMessages2DataSet = value; }
        }

        /// <summary>
        /// holds the messages returned by the server
        /// </summary>
        private StringCollection FMessages;
        /// <summary>
        /// Cleared by InitObjects and again by ChangeDB, so after an execute it holds only messages
        /// the query itself raised, such as PRINT output. After CopyFrom, this is the same
        /// collection object the source query uses.
        /// </summary>
        public StringCollection Messages
        {
            get { return this.FMessages; }
        }
        /// <summary>
        /// Opened at the start of each execute method and closed in its finally block.
        /// </summary>
        private SqlConnection sconn;

        private SqlCommand scommSelect;
        /// <summary>
        /// InitObjects does not clear these, so a parameter added once is sent with every later
        /// execute of this instance.
        /// </summary>
        public SqlParameterCollection Parameters
        {
            get { return this.scommSelect.Parameters; }
        }

        /// <summary>
        /// used to change the database of the connection
        /// </summary>
        private SqlCommand scommUse;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="serverName">the name of the sql-server</param>
        /// <param name="userName">the username</param>
        /// <param name="userPwd">the password</param>
        public Query(string serverName, string userName, string userPwd)
        {
            // Without a database argument the connection targets master, which also satisfies the
            // Database check in IsConnInfoOK.
            this.cInfo = new ConnInfo(serverName, userName, userPwd, string.Empty, string.Empty);
            this.cInfo.Database = "master";

            // The connection, the commands and the message list are created only when server,
            // database, user name and password are all non-empty; otherwise those fields stay
            // null.
            if (this.IsConnInfoOK())
            {
                this.connString = this.cInfo.CreateConnString();
                this.sconn = new SqlConnection();
                // Server info messages reach Messages through this handler.
                this.sconn.InfoMessage += new SqlInfoMessageEventHandler(this.qryMessageHandler);

                this.scommSelect = new SqlCommand();
                this.scommUse = new SqlCommand();
                this.scommUse.CommandText = string.Empty;

                this.FMessages = new StringCollection();
            }
        }

        public Query(string serverName, string userName, string userPwd, string database)
        {
            this.cInfo = new ConnInfo(serverName, userName, userPwd, string.Empty, string.Empty);
            this.cInfo.Database = database;

            if (this.IsConnInfoOK())
            {
                this.connString = this.cInfo.CreateConnString();
                this.sconn = new SqlConnection();
                this.sconn.InfoMessage += new SqlInfoMessageEventHandler(this.qryMessageHandler);

                this.scommSelect = new SqlCommand();
                this.scommUse = new SqlCommand();

                this.FMessages = new StringCollection();
            }
        }

        public Query(ConnInfo ConnInfo, string database)
        {
            // Nothing is built when the passed ConnInfo reports it is not filled, and all fields
            // then keep their defaults.
            if (ConnInfo.IsConnInfoFilled())
            {
                this.cInfo = new ConnInfo(ConnInfo);
                this.cInfo.Database = database;

                if (this.IsConnInfoOK())
                {
                    this.connString = this.cInfo.CreateConnString();
                    this.sconn = new SqlConnection();
                    this.sconn.InfoMessage += new SqlInfoMessageEventHandler(this.qryMessageHandler);

                    this.scommSelect = new SqlCommand();
                    this.scommUse = new SqlCommand();

                    this.FMessages = new StringCollection();

                    // Writes server, instance and the instance flag from the internal copy back
                    // into the caller's ConnInfo, so this constructor changes the passed object.
                    ConnInfo.ServerName = this.cInfo.ServerName;
                    ConnInfo.InstanceName = this.cInfo.InstanceName;
                    ConnInfo.UseInstance = this.cInfo.UseInstance;
                }
            }
        }

        /// <summary>
        /// Copies connection details, query text and both commands onto a connection of its own;
        /// SqlCommand.Clone carries the select command's parameters along. ShowErrors,
        /// AddMessages2DataSet and the messages are not taken from the source.
        /// </summary>
        public Query(Query SrcQry)
        {
            this.cInfo = new ConnInfo(SrcQry.ConnInfo);

            this.sconn = new SqlConnection();
            this.scommSelect = new SqlCommand();
            this.scommUse = new SqlCommand();
            this.FMessages = new StringCollection();

            this.connString = SrcQry.connString;
            this.queryTekst = SrcQry.queryTekst;

            this.scommSelect = SrcQry.scommSelect.Clone();
            this.scommUse = SrcQry.scommUse.Clone();

            this.sconn.ConnectionString = this.connString;
            this.sconn.InfoMessage += new SqlInfoMessageEventHandler(this.qryMessageHandler);

            this.scommSelect.CommandText = SrcQry.scommSelect.CommandText;
            this.scommSelect.Connection = this.sconn;

            this.scommUse.CommandText = SrcQry.scommUse.CommandText;
            // The use command still points at the source's connection here; InitObjects rebinds it
            // to this instance's connection before any execute.
            this.scommUse.Connection = SrcQry.scommUse.Connection;
        }
        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the connection and both commands; the null checks cover instances whose
        /// constructor skipped creating them.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (this.sconn != null)
                    {
                        this.sconn.Dispose();
                    }

                    if (this.scommSelect != null)
                    {
                        this.scommSelect.Dispose();
                    }

                    if (this.scommUse != null)
                    {
                        this.scommUse.Dispose();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// determines if all the properties are filled
        /// </summary>
        /// <returns>true if the builder is ok, false otherwise</returns>
        private bool IsConnInfoOK()
        {
            // For example, a ConnInfo with a server and user but an empty password yields false,
            // and the constructors then create no connection.
            bool isOk = false;
            if (!this.cInfo.ServerName.Equals(string.Empty) &&
                !this.cInfo.Database.Equals(string.Empty) &&
                !this.cInfo.SqlUserName.Equals(string.Empty) &&
                !this.cInfo.SqlUserPwd.Equals(string.Empty))
            {
                isOk = true;
            }
            return isOk;
        }

        /// <summary>
        /// Every execute method runs this first. It rebinds the current connection string, query
        /// text, timeout and connection, so changes from SetQueryTekst, CopyFrom or the copy
        /// constructor take effect.
        /// </summary>
        private void InitObjects()
        {
            this.sconn.ConnectionString = this.connString;

            this.scommSelect.CommandText = this.QueryTekst;
            this.scommSelect.CommandTimeout = this.cInfo.SqlCommTimeout;
            this.scommSelect.Connection = this.sconn;

            this.scommUse.Connection = this.sconn;

            this.FMessages.Clear();
            // each execute starts unsucceeded, so QuerySucceeded tells of the last query only.
            this.querySucceeded = false;
        }

        /// <summary>
        /// Runs two scalar queries and records the version and service pack in ConnInfo. It
        /// replaces QueryTekst, which afterwards holds the product level query. ExecuteScalar runs
        /// InitObjects again, and that second run copies each newly set text into the command.
        /// </summary>
        public void GetSQLInfo()
        {
            this.InitObjects();
            this.SetQueryTekst("select serverproperty('productversion')");
            object sqlVersion;
            if (this.ExecuteScalar(out sqlVersion))
            {
                string full = sqlVersion.ToString();
                // A version such as 10.50.1600.1 splits into major 10, minor 50 and build 1600,
                // which selects IsSql2008R2 below; the first three parts must be numeric.
                string[] version = full.Split('.');
                int major = Convert.ToInt32(version[0]);
                int minor = Convert.ToInt32(version[1]);
                int build = Convert.ToInt32(version[2]);
                this.cInfo.SQLVersion = full;
                this.cInfo.HasSQLInfo = true;

                // Majors other than 8, 9 and 10, and minors of 10 other than 0 and 50, set no
                // flag; only SQLVersion and HasSQLInfo record them.
                switch (major)
                {
                    case 8:
                        this.cInfo.IsSql2000 = true;
                        break;
                    case 9:
                        this.cInfo.IsSql2005 = true;
                        break;
                    case 10:
                        switch (minor)
                        {
                            case 0:
                                this.cInfo.IsSql2008 = true;
                                break;

                            case 50:
                                this.cInfo.IsSql2008R2 = true;
                                break;

                            default:
                                break;
                        }
                        break;

                    default:
                        break;
                }
            }

            // This query runs even when the version query failed.
            this.SetQueryTekst("select serverproperty('productlevel')");
            object sqlSP;
            if (this.ExecuteScalar(out sqlSP))
            {
                string spString = sqlSP.ToString();
                // A level such as SP3 becomes service pack 3; a level without the SP prefix, such
                // as RTM, leaves SQLServicePack unchanged.
                if (spString.StartsWith("SP"))
                {
                    spString = spString.Remove(0, 2);
                    this.cInfo.SQLServicePack = Convert.ToInt32(spString);
                    this.cInfo.HasSQLInfo = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds this instance from another query. The old connection and select command are
        /// disposed first. Connection details, query text, cloned commands, the message collection
        /// and AddMessages2DataSet are then taken from the source, while ShowErrors keeps this
        /// instance's value.
        /// </summary>
        public void CopyFrom(Query SrcQry)
        {
            // clean up
            if (this.sconn != null)
            {
                this.sconn.Dispose();
            }

            if (this.scommSelect != null)
            {
                this.scommSelect.Dispose();
            }
            // reinstantiate
            this.cInfo = new ConnInfo(SrcQry.ConnInfo);

            this.sconn = new SqlConnection();
            this.scommSelect = new SqlCommand();
            this.scommUse = new SqlCommand();

            this.sconn.InfoMessage += new SqlInfoMessageEventHandler(this.qryMessageHandler);

            this.connString = SrcQry.connString;
            this.queryTekst = SrcQry.queryTekst;

            this.scommSelect = SrcQry.scommSelect.Clone();
            this.scommUse = SrcQry.scommUse.Clone();

            // The source's collection object is shared, not copied, so adding or clearing messages
            // in either query affects both.
            this.FMessages = SrcQry.FMessages;
            this.AddMessages2DataSet = SrcQry.AddMessages2DataSet;

            this.sconn.ConnectionString = this.connString;

            this.scommSelect.CommandText = SrcQry.scommSelect.CommandText;
            this.scommSelect.Connection = this.sconn;

            this.scommUse.CommandText = SrcQry.scommUse.CommandText;
            this.scommUse.Connection = this.sconn;
        }

        /// <summary>
        /// determines if all the query is ready to execute
        /// </summary>
        /// <returns>true if the query is ready to execute, false otherwise</returns>
        public bool IsOK()
        {
            // Each execute method except UpdateDataSet checks this first and returns its failure
            // value without contacting the server when it is false.
            return (!this.queryTekst.Equals(string.Empty) && this.IsConnInfoOK());
        }

        /// <summary>
        /// sets the query text
        /// </summary>
        /// <param name="Text">the new query to use</param>
        public void SetQueryTekst(string Text)
        {
            this.queryTekst = Text;
        }

        /// <summary>
        /// reads the query from a file
        /// </summary>
        /// <param name="FullPathFileName">the filename and full path to read from</param>
        /// <returns>true if reading succeeded, false otherwise</returns>
        public bool ReadFromFile(string FullPathFileName)
        {
            bool readOk = false;

            // A missing file returns false with QueryTekst unchanged; an existing file that cannot
            // be read leaves QueryTekst empty and shows a message box even when ShowErrors is
            // false.
            if (File.Exists(FullPathFileName))
            {
                this.queryTekst = string.Empty;
                try
                {
                    // The reader detects the encoding from a byte order mark and otherwise reads
                    // UTF-8.
                    using (StreamReader sr = new StreamReader(FullPathFileName, true))
                    {
                        this.queryTekst = sr.ReadToEnd();
                        readOk = true;
                    }
                }
                catch (Exception rd)
                {
                    string msg = string.Format("The file {0} could not be read: {1}", FullPathFileName, rd.Message);
                    MessageBox.Show(msg);
                }
            }
            return readOk;
        }


        /// <summary>
        /// adds parameters to the underlying select command
        /// doesn't check if the parameters is already present.
        /// syntax: @paramname, value
        /// </summary>
        /// <param name="sparm">the parameter to add</param>
        /// <param name="value">the value of the parameter to add</param>
        public void AddParam(SqlParameter sparm, object value)
        {
            this.scommSelect.Parameters.Add(sparm);
            // The value is assigned after the add, through a lookup by parameter name, so the
            // value argument replaces any Value already set on the parameter.
            this.scommSelect.Parameters[sparm.ParameterName].Value = value;
        }

        /// <summary>
        /// executes a sqlcommand-string
        /// </summary>
        /// <returns>the number of affected rows, 0 in case of an error</returns>
        public int ExecuteNonQuery()
        {
            // Returns 0 both on failure and when no rows are affected, so QuerySucceeded tells
            // these apart; statements without a row count, such as DDL, give -1 from SqlCommand.
            int nrOfAffRows = 0;

            if (this.IsOK())
            {
                try
                {
                    // initialize SqlCommand and SqlConnection
                    this.InitObjects();

                    // open connection
                    this.sconn.Open();
                    // The USE has to run after Open and before the query, because it sets the
                    // database only for this open session.
                    this.ChangeDB();

                    nrOfAffRows = this.scommSelect.ExecuteNonQuery();

                    // set flag
                    this.querySucceeded = true;
                }
                catch (SqlException sex)
                {
                    // Only SqlException is handled; other exceptions propagate after the finally
                    // block closes the connection. The server name shown includes the instance,
                    // for example SRV\INST, when UseInstance is set.
                    if (this.showErrors)
                    {
                        string srvName;
                        if (this.cInfo.UseInstance)
                        {
                            srvName = this.cInfo.ServerName + "\\" + this.cInfo.InstanceName;
                        }
                        else
                        {
                            srvName = this.cInfo.ServerName;
                        }
                        string msg = string.Format("Error occurred!\n\nSQL Server: {0}\n\nErrorCode: {1}\nErrorMsg: {2}\nErrorNumber: {3}",
                            srvName, sex.ErrorCode, sex.Message, sex.Number);
                        MessageBox.Show(msg, "SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    this.sconn.Close();
                }
            }
            return nrOfAffRows;
        }

        /// <summary>
        /// executes a sqlcommand-string
        /// </summary>
        /// <param name="ScalarValue">the scalar value returned</param>
        /// <returns>true if a value was returned, false otherwise</returns>
        public bool ExecuteScalar(out object ScalarValue)
        {
            object oRet = 0;
            bool oResult = false;

            ScalarValue = oRet;

            if (!this.IsOK())
            {
                return false;
            }

            try
            {
                // initialize SqlCommand and SqlConnection
                this.InitObjects();

                // open connection
                this.sconn.Open();
                this.ChangeDB();

                // SqlCommand.ExecuteScalar returns the first column of the first row, null when
                // there is no row and DBNull when that column is NULL.
                oRet = this.scommSelect.ExecuteScalar();

                // set flag
                this.querySucceeded = true;
            }
            catch (SqlException sex)
            {
                if (this.showErrors)
                {
                    string srvName;
                    if (this.cInfo.UseInstance)
                    {
                        srvName = this.cInfo.ServerName + "\\" + this.cInfo.InstanceName;
                    }
                    else
                    {
                        srvName = this.cInfo.ServerName;
                    }
                    string msg = string.Format("Error occurred!\n\nSQL Server: {0}\n\nErrorCode: {1}\nErrorMsg: {2}\nErrorNumber: {3}",
                        srvName, sex.ErrorCode, sex.Message, sex.Number);
                    MessageBox.Show(msg, "SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.sconn.Close();
            }

            ScalarValue = oRet;
            // false when IsOK fails, the query fails or the command returns no row (null); a
            // DBNull result counts as a value. When IsOK or the query fails ScalarValue is a boxed 0.
            if (ScalarValue != null && this.querySucceeded)
            {
                oResult = true;
            }

            return oResult;
        }

        /// <summary>
        /// executes a sqlcommand-string
        /// </summary>
        /// <param name="ds">the filled dataset on output. the empty on error.</param>
        /// <param name="tableName">custom tablename for the dataset</param>
        /// <returns>true if the query succeeds, false otherwise</returns>
        public bool GetDataSet(out DataSet ds, string tableName)
        {
            bool ret = false;
            // The out DataSet is always a new, non-null instance, left empty when IsOK fails or
            // the fill throws before loading rows.
            DataSet outDS = new DataSet();
            ds = outDS;

            if (!this.IsOK())
            {
                return false;
            }

            try
            {
                // initialize SqlCommand and SqlConnection
                this.InitObjects();

                // open connection
                this.sconn.Open();
                this.ChangeDB();

                // fill the dataset
                SqlDataAdapter da = new SqlDataAdapter(this.scommSelect);
                // With no table name the adapter uses its default names, Table, Table1 and so on
                // for several result sets; a given name is numbered the same way, as Name, Name1.
                if (tableName.Equals(string.Empty))
                {
                    da.Fill(outDS);
                }
                else
                {
                    da.Fill(outDS, tableName);
                }

                // set flag
                this.querySucceeded = true;
                ret = true;
            }
            catch (SqlException sex)
            {
                if (this.showErrors)
                {
                    string srvName;
                    if (this.cInfo.UseInstance)
                    {
                        srvName = this.cInfo.ServerName + "\\" + this.cInfo.InstanceName;
                    }
                    else
                    {
                        srvName = this.cInfo.ServerName;
                    }
                    string msg = string.Format("Error occurred!\n\nSQL Server: {0}\n\nErrorCode: {1}\nErrorMsg: {2}\nErrorNumber: {3}",
                        srvName, sex.ErrorCode, sex.Message, sex.Number);
                    MessageBox.Show(msg, "SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.sconn.Close();
            }
            // Runs after the connection is closed, so messages from a failed fill are added too,
            // to the same DataSet handed back through ds.
            if (this.AddMessages2DataSet && this.FMessages.Count > 0)
            {
                DataTable tab = new DataTable("Messages");
                tab.Columns.Add("Messages", typeof(string));
                for (int i = 0; i < this.FMessages.Count; i++)
                {
                    DataRow trw = tab.NewRow();
                    trw[0] = this.FMessages[i];
                    tab.Rows.Add(trw);
                }
                ds.Tables.Add(tab);
            }
            return ret;
        }

        /// <summary>
        /// executes a sqlcommand-string
        /// </summary>
        /// <param name="ds">the filled dataset on output. the empty on error.</param>
        /// <returns>true if the query succeeds, false otherwise</returns>
        public bool GetDataSet(out DataSet ds)
        {
            return this.GetDataSet(out ds, string.Empty);
        }

        /// <summary>
        /// executes a sqlcommand-string
        /// </summary>
        /// <param name="ds">the dataset with changes</param>
        /// <param name="tableName">the table of the dataset to update</param>
        /// <returns>true if the query succeeds, false otherwise</returns>
        public bool UpdateDataSet(DataSet ds, string tableName)
        {
            // Does not call IsOK and runs with whatever query text is set. SqlCommandBuilder
            // derives the insert, update and delete commands for the changed rows from that select
            // text.
            bool ret = false;
            SqlCommandBuilder bld = null;

            try
            {
                // initialize SqlCommand and SqlConnection
                this.InitObjects();

                // open connection
                this.sconn.Open();
                this.ChangeDB();

                // fill the dataset
                SqlDataAdapter da = new SqlDataAdapter(this.scommSelect);
                bld = new SqlCommandBuilder(da);
                // Asking for the update command here makes the builder read the select's schema at
                // once; a select without key column information throws InvalidOperationException,
                // which the catch below does not handle.
                bld.GetUpdateCommand();
                if (tableName.Equals(string.Empty))
                {
                    // With an empty name the adapter updates the DataSet table mapped to its
                    // default source name, Table.
                    da.Update(ds);
                }
                else
                {
                    da.Update(ds, tableName);
                }

                // set flag
                this.querySucceeded = true;
                ret = true;
            }
            catch (SqlException sex)
            {
                if (this.showErrors)
                {
                    string srvName;
                    if (this.cInfo.UseInstance)
                    {
                        srvName = this.cInfo.ServerName + "\\" + this.cInfo.InstanceName;
                    }
                    else
                    {
                        srvName = this.cInfo.ServerName;
                    }
                    string msg = string.Format("Error occurred!\n\nSQL Server: {0}\n\nErrorCode: {1}\nErrorMsg: {2}\nErrorNumber: {3}",
                        srvName, sex.ErrorCode, sex.Message, sex.Number);
                    MessageBox.Show(msg, "SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // the builder is released on the error path too.
                if (bld != null)
                {
                    bld.Dispose();
                }
                this.sconn.Close();
            }
            return ret;
        }
        
        /// <summary>
        /// executes a sqlcommand-string
        /// </summary>
        /// <param name="ds">the dataset with changes</param>
        /// <returns>true if the query succeeds, false otherwise</returns>
        public bool UpdateDataSet(DataSet ds)
        {
            return this.UpdateDataSet(ds, string.Empty);
        }
        /// <summary>
        /// puts all the messages in a stringcollection
        /// </summary>
        public void qryMessageHandler(object sender, SqlInfoMessageEventArgs e)
        {
            // Attached to InfoMessage in every constructor and in CopyFrom; each event adds one
            // entry holding that event's message text.
            this.FMessages.Add(e.Message);
            this.hasMessages = true;
        }

        public void ChangeDB()
        {
            // Needs an open connection, which is why the execute methods call this right after
            // Open. The name is bracket-quoted with each ] doubled, so a database named a]b yields
            // USE [a]]b].
            this.scommUse.CommandText = "USE [" + (this.cInfo.Database ?? string.Empty).Replace("]", "]]") + "]";
            this.scommUse.ExecuteNonQuery();
            // Clearing here drops the server's changed-database-context notice, so Messages keeps
            // only what the query raises.
            this.FMessages.Clear();
            this.hasMessages = false;
        }
    }
}

using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Garranix.Tools.ADO
{
    /// <summary>
    /// Use this class to store instance connection info (server, instance, logins, etc.)
    /// </summary>
    public class ConnInfo
    {
        #region Constructors

        /// <summary>
        /// Constructor, setting server name, SQL and Windows logins.
        /// </summary>
        public ConnInfo(string serverName, string sqlUserName, string sqlUserPwd, string winUserName, string winUserPwd)
        {
            this.serverName = serverName;
            this.sqlUserName = sqlUserName;
            this.sqlUserPwd = sqlUserPwd;
            this.winUserName = winUserName;
            this.winUserPwd = winUserPwd;
            SqlConnTimeout = 15;
            SqlCommTimeout = 30;
            // Runs after the fields are set, so a server name given as "server\instance" is split
            // here: serverName keeps only the part before the first backslash, and the rest
            // becomes the instance with useInstance turned on.
            CheckServername4InstanceName();
        }

        /// <summary>
        /// Constructor, setting server name, instance name, SQL and Windows logins.
        /// </summary>
        public ConnInfo(string serverName, string instanceName, string sqlUserName, string sqlUserPwd, string winUserName, string winUserPwd)
        {
            this.serverName = serverName;
            this.instanceName = instanceName;
            this.sqlUserName = sqlUserName;
            this.sqlUserPwd = sqlUserPwd;
            this.winUserName = winUserName;
            this.winUserPwd = winUserPwd;
            SqlConnTimeout = 15;
            SqlCommTimeout = 30;
            // The check goes through the property, so a null instance name is not equal to
            // String.Empty and still turns useInstance on. Here the instance name only turns
            // useInstance on and never off.
            if (InstanceName != String.Empty) { useInstance = true; }
            // The split runs after the instance test, so an instance embedded in the server name
            // replaces the one passed in.
            CheckServername4InstanceName();
        }

        /// <summary>
        /// Constructor, setting server name, SQL and Windows logins
        /// and also SQL timeouts.
        /// </summary>
        public ConnInfo(string serverName, string sqlUserName, string sqlUserPwd, string winUserName, string winUserPwd, int psqlConnTimeout, int psqlCommTimeout)
        {
            this.serverName = serverName;
            this.sqlUserName = sqlUserName;
            this.sqlUserPwd = sqlUserPwd;
            this.winUserName = winUserName;
            this.winUserPwd = winUserPwd;
            SqlConnTimeout = psqlConnTimeout;
            SqlCommTimeout = psqlCommTimeout;
            // Without an instance argument, instanceName keeps its field default and useInstance
            // stays false unless the server name holds a backslash.
            CheckServername4InstanceName();
        }

        /// <summary>
        /// Constructor, setting server name, instance name, SQL and Windows logins
        /// and also SQL timeouts.
        /// </summary>
        public ConnInfo(string serverName, string instanceName, string sqlUserName, string sqlUserPwd, string winUserName, string winUserPwd, int psqlConnTimeout, int psqlCommTimeout)
        {
            this.serverName = serverName;
            this.instanceName = instanceName;
            this.sqlUserName = sqlUserName;
            this.sqlUserPwd = sqlUserPwd;
            this.winUserName = winUserName;
            this.winUserPwd = winUserPwd;
            SqlConnTimeout = psqlConnTimeout;
            SqlCommTimeout = psqlCommTimeout;
            if (InstanceName != String.Empty) { useInstance = true; }
            CheckServername4InstanceName();
        }

        /// <summary>
        /// Constructor, that even makes a copy of connInfo object.
        /// </summary>
        /// <param name="connInfo"></param>
        public ConnInfo(ConnInfo connInfo)
        {
            // Each field is copied one by one, so a field added to this class has to be added here
            // as well or copies will lose it.
            this.application = connInfo.Application;
            this.serverName = connInfo.ServerName;
            this.instanceName = connInfo.InstanceName;
            this.useInstance = connInfo.UseInstance;
            this.database = connInfo.Database;
            this.portNumber = connInfo.PortNumber;
            this.sqlCommTimeout = connInfo.SqlCommTimeout;
            this.sqlConnTimeout = connInfo.SqlConnTimeout;
            this.sqlUserName = connInfo.SqlUserName;
            this.sqlUserPwd = connInfo.SqlUserPwd;
            this.winUserName = connInfo.WinUserName;
            this.winUserPwd = connInfo.WinUserPwd;
            this.sqlVerMajor = connInfo.sqlVerMajor;
            this.sqlVerMinor = connInfo.sqlVerMinor;
            this.hasSQLInfo = connInfo.hasSQLInfo;
            this.sqlVersion = connInfo.sqlVersion;
            this.sqlServicePack = connInfo.sqlServicePack;
            this.isSql2000 = connInfo.isSql2000;
            this.isSql2005 = connInfo.isSql2005;
            this.isSql2008 = connInfo.isSql2008;
            this.isSql2008R2 = connInfo.isSql2008R2;
            // The source has already been split, so serverName normally holds no backslash and
            // this call changes nothing.
            CheckServername4InstanceName();
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Name of the application used by the connection (default: RSD).
        /// </summary>
        public string Application
        {
            get { return application; }
            set { application = value; }
        }

        /// <summary>
        /// Name of the SQL server the user wants to connect to
        /// </summary>
        public string ServerName
        {
            get { return serverName; }
            set
            {
                serverName = value;
                // Assigning a name like "host\inst" splits it at once. Reading ServerName
                // afterwards returns only "host", and InstanceName and UseInstance are
                // overwritten.
                CheckServername4InstanceName();
            }
        }

        /// <summary>
        /// Number (port) of the SQL server the user wants to connect to (default: 1433).
        /// </summary>
        public int PortNumber
        {
            get { return portNumber; }
            set { portNumber = value; }
        }

        /// <summary>
        /// Name of the SQL Server instance the user might want to connect to (default: ACA)
        /// </summary>
        public string InstanceName
        {
            get { return instanceName; }
            // Setting the instance name does not set UseInstance; a caller has to set both for the
            // instance to reach the connection string.
            set { instanceName = value; }
        }

        /// <summary>
        /// Attribute, telling if user wants to connect to an instance (default: false)
        /// </summary>
        public bool UseInstance
        {
            get { return useInstance; }
            set { useInstance = value; }
        }

        /// <summary>
        /// Name of database in the instance the user wants to connect to
        /// </summary>
        public string Database
        {
            get { return database; }
            set { database = value; }
        }

        /// <summary>
        /// SQL login name (when using SQL authentication)
        /// </summary>
        public string SqlUserName
        {
            get { return sqlUserName; }
            set { sqlUserName = value; }
        }

        /// <summary>
        /// SQL login password (when using SQL authentication)
        /// </summary>
        public string SqlUserPwd
        {
            get { return sqlUserPwd; }
            set { sqlUserPwd = value; }
        }

        /// <summary>
        /// Windows login name (when using integrated Windows authentication)
        /// </summary>
        public string WinUserName
        {
            get { return winUserName; }
            set { winUserName = value; }
        }

        /// <summary>
        /// Windows login password (when using integrated Windows authentication)
        /// </summary>
        public string WinUserPwd
        {
            get { return winUserPwd; }
            set { winUserPwd = value; }
        }

        /// <summary>
        /// Connection timeout, when using SqlConnection.
        /// </summary>
        public int SqlConnTimeout
        {
            get { return sqlConnTimeout; }
            set { sqlConnTimeout = value; }
        }

        /// <summary>
        /// Command timeout, when using SqlCommamd.
        /// </summary>
        public int SqlCommTimeout
        {
            get { return sqlCommTimeout; }
            set { sqlCommTimeout = value; }
        }

        /// <summary>
        /// Returns server name for client connection, incl. instance if requested.
        /// </summary>
        public string ServerInstanceName
        {
            get 
            { 
                // Create server name for client connection
                if (useInstance)
                { return (serverName + "\\" + instanceName); }
                else
                { return serverName; }
            }
        }

        /// <summary>
        /// True if connection has SQL info loaded
        /// </summary>
        public bool HasSQLInfo
        {
            get { return hasSQLInfo; }
            set { hasSQLInfo = value; }
        }

        /// <summary>
        /// SQL version number of connected edition
        /// </summary>
        public string SQLVersion
        {
            get { return sqlVersion; }
            set { sqlVersion = value; }
        }
        /// <summary>
        /// SQL service pack number of connected edition
        /// </summary>
        public int SQLServicePack
        {
            get { return sqlServicePack; }
            set { sqlServicePack = value; }
        }

        /// <summary>
        /// SQL version number of connected edition
        /// </summary>
        public int SQLVerMajor
        {
            get { return sqlVerMajor; }
            set { sqlVerMajor = value; }
        }

        /// <summary>
        /// SQL version number of connected edition
        /// </summary>
        public int SQLVerMinor
        {
            get { return sqlVerMinor; }
            set { sqlVerMinor = value; }
        }

        /// <summary>
        /// True if SQL version matches Sql2000
        /// </summary>
        public bool IsSql2000
        {
            get { return isSql2000; }
            set { isSql2000 = value; }
        }

        /// <summary>
        /// True if SQL version matches Sql2005
        /// </summary>
        public bool IsSql2005
        {
            get { return isSql2005; }
            set { isSql2005 = value; }
        }

        /// <summary>
        /// True if SQL version matches Sql2008
        /// </summary>
        public bool IsSql2008
        {
            get { return isSql2008; }
            set { isSql2008 = value; }
        }


        /// <summary>
        /// True if SQL version matches Sql2008R2
        /// </summary>
        public bool IsSql2008R2
        {
            get { return isSql2008R2; }
            set { isSql2008R2 = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Verify if connection info has the minimum requirement to make a connection.
        /// </summary>
        public bool IsConnInfoFilled()
        {
            bool hasInfo = false;
            // All five values must be non-empty, including the Windows name and password, even
            // though the connection string uses only the SQL login. A null in any of them throws
            // NullReferenceException here instead of returning false.
            if (!serverName.Equals("") && !sqlUserName.Equals("") && !sqlUserPwd.Equals("") && !winUserName.Equals("") && !winUserPwd.Equals(""))
            { hasInfo = true; }
            return hasInfo;
        }

        /// <summary>
        /// Method that returns a statically built connection string
        /// </summary>
        public string CreateConnString()
        {
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
            sb.ApplicationName = application;
            // Only the connection timeout reaches the string; SqlCommTimeout, PortNumber and
            // Database are never written into it.
            sb.ConnectTimeout = sqlConnTimeout;
            // UserID and Password are set with no IntegratedSecurity flag, so the string always
            // asks for SQL authentication.
            sb.UserID = sqlUserName;
            sb.Password = sqlUserPwd;
            // Verify that instance and server names are correct
            CheckServername4InstanceName();
            // Set instance name using Data source keyword if needed
            if (useInstance)
            { sb.DataSource = serverName + "\\" + instanceName; }
            else
            { sb.DataSource = serverName; }
            // The builder only emits the keywords that were set, for example "Data
            // Source=host\inst;Application Name=RSD;User ID=...;Password=...;Connect Timeout=15".
            return sb.ConnectionString;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Verify if instance name is part of the server name.
        /// </summary>
        void CheckServername4InstanceName()
        {
            int i = 0;
            // Throws NullReferenceException when serverName is null. Every constructor and the
            // ServerName setter call this method, so a null server name fails at construction.
            if (serverName.Contains("\\"))
            {
                // The split is at the first backslash; everything after it, including any further
                // backslashes, becomes the instance name. "a\b\c" gives server "a" and instance
                // "b\c".
                i = serverName.IndexOf('\\');
                instanceName = serverName.Substring(i + 1);
                serverName = serverName.Substring(0, i);
                // Nothing here sets useInstance back to false, so once it is set by a split it
                // stays on.
                useInstance = true;
            }
        }
        #endregion

        /// <summary>
        /// Default App Name value
        /// </summary>
        private string application = "RSD";

        /// <summary>
        /// Name of the SQL server
        /// </summary>
        private string serverName;

        /// <summary>
        /// Default port number of SQL Server instance
        /// </summary>
        private int portNumber = 1433;

        /// <summary>
        /// Default instance name
        /// </summary>
        private string instanceName = "ACA";

        /// <summary>
        /// Boolean value if instance name is present
        /// </summary>
        private bool useInstance;

        /// <summary>
        /// Database name
        /// </summary>
        private string database;

        /// <summary>
        /// SQL authentication user name
        /// </summary>
        private string sqlUserName;

        /// <summary>
        /// SQL authentication user password
        /// </summary>
        private string sqlUserPwd;

        /// <summary>
        /// Integrated Windows authentication user name
        /// </summary>
        private string winUserName;

        /// <summary>
        /// Integrated Windows authentication user password
        /// </summary>
        private string winUserPwd;

        /// <summary>
        /// Connection timeout in seconds (15 sec. default)
        /// </summary>
        private int sqlConnTimeout;

        /// <summary>
        /// Command timeout in seconds (30 sec. default)
        /// </summary>
        private int sqlCommTimeout;

        /// <summary>
        /// True if SQL info is loaded
        /// </summary>
        private bool hasSQLInfo;

        /// <summary>
        /// SQL version, incl. service pack.
        /// </summary>
        private string sqlVersion;

        /// <summary>
        /// SQL service pack (0, 1, 2, etc.)
        /// </summary>
        private int sqlServicePack;

        /// <summary>
        /// SQL version number
        /// </summary>
        private int sqlVerMajor;

        /// <summary>
        /// SQL version number
        /// </summary>
        private int sqlVerMinor;

        /// <summary>
        /// True if SQL version is 2000
        /// </summary>
        private bool isSql2000;

        /// <summary>
        /// True if SQL version is 2005
        /// </summary>
        private bool isSql2005;

        /// <summary>
        /// True if SQL version is 2008
        /// </summary>
        private bool isSql2008;

        /// <summary>
        /// True if SQL version is 2008R2
        /// </summary>
        private bool isSql2008R2;

    }
}

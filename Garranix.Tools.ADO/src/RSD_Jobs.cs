/*
 * Wraps the SQL Server Agent job collection of one server, reached through SMO. The constructor
 * builds, in order, a connection string from the ConnInfo, a SqlConnection, a ServerConnection and
 * a Server, and then reads the server's jobs. Lookups by index, name or Guid each wrap the found
 * SMO job in a new RSD_Job. Refresh reloads the same collection from the server.
 */
namespace Garranix.Tools.ADO
{
  using System;
  using System.Data.SqlClient;
  using Microsoft.SqlServer.Management.Smo;
	using Microsoft.SqlServer.Management.Smo.Agent;
  using Microsoft.SqlServer.Management.Common;
  using System.Windows.Forms;

  public class RSD_Jobs
  {
    #region private data

    private ServerConnection			theServerConn;
    private Server								theServer;
    private JobCollection         theJobs;
    private SqlConnection					theConn;
    /// <summary>
    /// Built from the caller's ConnInfo through its copy constructor.
    /// </summary>
    private ConnInfo							f_ConnInfo;
    private string								connString;

    #endregion

    #region Public Properties

    public int Count
    {
      get
      {
        if (theJobs!=null)
          return theJobs.Count;
        else
          return 0;
      }
    }

		public System.Collections.Specialized.StringCollection Script
		{
			get
			{
				return theJobs.Script();
			}
		}

    #endregion

    #region Construction/Destruction (Constructor)

    public RSD_Jobs(ConnInfo connInfo)
    {
      // When connInfo is not filled, every field stays null and Count reports 0.
      if(connInfo.IsConnInfoFilled())
			{
				f_ConnInfo = new ConnInfo(connInfo);
				// Must follow the assignment of f_ConnInfo, since CreateConnString reads it; the
				// resulting connString is then given to the SqlConnection.
				CreateConnString();

				theConn = new SqlConnection();
				theConn.ConnectionString = connString;

				theServerConn = new ServerConnection(theConn);
				theServer = new Server(theServerConn);

				try
				{
					// A failed connection surfaces here as ConnectionFailureException, which is
					// shown to the user and then rethrown to the caller.
					theJobs = theServer.JobServer.Jobs;
				}
				catch(ConnectionFailureException err)
				{
					MessageBox.Show(err.Message,"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					throw err;
				}

			}
    }
    #endregion

    #region private methods

    private void CreateConnString()
    {
      connString = f_ConnInfo.CreateConnString();
    }

    #endregion

    #region Public Methods 
        
    public RSD_Job GetJob(int index)
    {
      // Valid indexes run from 0 to Count-1; with 3 jobs, index 3 or -1 returns null.
      if (index < theJobs.Count && index >= 0)
      {
        return new RSD_Job(theJobs[index]);
      }
      else
        return null;
    }

    public RSD_Job GetJob(string name)
    {
      // An empty name returns null without a lookup.
      if (name.Length > 0)
      {
        return new RSD_Job(theJobs[name]);
      }
      else
        return null;
    }

    public RSD_Job GetJob(Guid guid)
    {
      return new RSD_Job(theJobs.ItemById(guid));
    }

    #endregion

    #region Public Indexers 

    public RSD_Job this[int index]
    {
      get
      {
        if (index < theJobs.Count && index >= 0)
        {
          return new RSD_Job(theJobs[index]);
        }
        else
          return null;
      }
    }

    public RSD_Job this[string name]
    {
      get
      {
        if (name.Length>0)
        {
          return new RSD_Job(theJobs[name]);
        }
        else
          return null;
      }
    }

    public RSD_Job this[Guid guid]
    {
      get
      {
        return new RSD_Job(theJobs.ItemById(guid));
      }
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Causes the current collection to be refreshed with the latest data from the connected instance of SQL Server.
    /// </summary>
    public void Refresh()
    {
      // Lets pending window messages be processed before the refresh call.
      Application.DoEvents();
      theJobs.Refresh();
    }

    #endregion
	}
}

using System;
using System.Data;
using System.Data.SqlClient;
using Garranix.Tools.ADO;

namespace Garranix.Tools.ADO.Example
{
    /// <summary>
    /// what a caller does with Garranix.Tools.ADO: a query with a parameter, a changed row written
    /// back, and the agent's jobs. Runs against the SQL Server stand-in (see README).
    /// </summary>
    class AdoExample
    {
        static void Main()
        {
            // the default instance, its sa login; the Windows login is not used but must be filled
            ConnInfo connInfo = new ConnInfo("127.0.0.1", "sa", "<sql-password>", "support", "pw");

            Query qry = new Query(connInfo, "OSTDB");
            qry.AddMessages2DataSet = true;
            qry.SetQueryTekst("SELECT EmployeeId, Name, Role, Active FROM Employee WHERE Role = @role PRINT 'employees listed'");
            qry.AddParam(new SqlParameter("@role", SqlDbType.VarChar), "Cashier");
            DataSet ds;
            if (!qry.GetDataSet(out ds))
            {
                return;
            }
            // the rows, then the Messages table with what the server printed
            foreach (DataTable tab in ds.Tables)
            {
                foreach (DataRow row in tab.Rows)
                {
                    Console.WriteLine("{0}: {1}", tab.TableName, string.Join(", ", row.ItemArray));
                }
            }

            // change a name and write it back through the same query, then read it back
            DataRow first = ds.Tables[0].Rows[0];
            first["Name"] = "Checked at " + DateTime.Now.ToLongTimeString();
            Console.WriteLine("UpdateDataSet: {0}", qry.UpdateDataSet(ds));
            Query check = new Query(connInfo, "OSTDB");
            check.SetQueryTekst("SELECT Name FROM Employee WHERE EmployeeId = @id");
            check.AddParam(new SqlParameter("@id", SqlDbType.Int), first["EmployeeId"]);
            object name;
            check.ExecuteScalar(out name);
            Console.WriteLine("read back: {0}", name);

            // the agent's jobs; StartAndWait checks the job once a minute until it is done
            RSD_Jobs jobs = new RSD_Jobs(connInfo);
            for (int i = 0; i < jobs.Count; i++)
            {
                Console.WriteLine("job {0}: {1}", jobs[i].JobName, RSD_Job.ExecutingStatusAsText(jobs[i].ExecutionStatus));
            }
            RSD_Job job = jobs["OST_ExecDataComProcsJob"];
            job.StartAndWait();
            Console.WriteLine("outcome: {0}", RSD_Job.HistoryStatusAsText(job.HistoryStatus));
            foreach (DataRow row in job.GetHistory().Rows)
            {
                Console.WriteLine("history: {0}", string.Join(", ", row.ItemArray));
            }
        }
    }
}

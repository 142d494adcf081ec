/*
 * Exercises the Query class directly against the test SQL Server's databases and named instances:
 * several result sets with PRINT messages, typed parameters, a script read from a file with its
 * changes written back, version detection and failure reporting. Queries are built through Q with
 * ShowErrors off, so failures come back as false or a count instead of a dialog. The SqlServer
 * collection makes these tests share the server with the other classes in it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Garranix.Tools.ADO;
using Xunit;

namespace Garranix.Tests
{
    [Collection("SqlServer")]
    public class QueryTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit set up the server before these tests; nothing else is
        /// needed here.
        /// </summary>
        public QueryTests(SqlServerFixture server)
        {
        }

        /// <summary>
        /// An empty instance means the default one; the database name is passed as it stands.
        /// </summary>
        private static Query Q(string db, string sql, string instance = "")
        {
            Query q = new Query(SqlServerFixture.Conn(instance), db);
            q.ShowErrors = false;
            q.SetQueryTekst(sql);
            return q;
        }

        [Fact]
        public void GetDataSetGivesEveryResultSetAndThePrintedMessagesAndRunsAgainAfterCopyFrom()
        {
            Query q = Q("OSTDB", "SELECT DB_NAME() AS Db; PRINT 'between'; SELECT name FROM sysdatabases WHERE name = 'MASTER'");
            // With messages added, the PRINT output becomes a third table named Messages after the
            // two result tables.
            q.AddMessages2DataSet = true;
            DataSet ds;
            Assert.True(q.GetDataSet(out ds));
            Assert.Equal(new[] { "Table", "Table1", "Messages" }, ds.Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.Equal("OSTDB", ds.Tables[0].Rows[0]["Db"]);
            // The WHERE says MASTER and the row holds master, so the comparison on this server
            // ignores case.
            Assert.Equal("master", ds.Tables[1].Rows[0]["name"]);
            Assert.StartsWith("between", (string)ds.Tables[2].Rows[0][0]);

            // MiteRix keeps the last query in a global one and refreshes the grid from it.
            Query global = new Query(SqlServerFixture.Conn(), "master");
            // After CopyFrom, a query made for master returns the three OSTDB tables, so the SQL,
            // database and message option come across.
            global.CopyFrom(q);
            Assert.True(global.GetDataSet(out ds));
            Assert.Equal(3, ds.Tables.Count);
            Assert.Equal("OSTDB", ds.Tables[0].Rows[0]["Db"]);
        }

        [Fact]
        public void ParametersOfEachBoundTypeReachTheBatchAndNonQueryCountsRows()
        {
            // The resend-by-date batch of MiteRix: create the table if missing, insert the date.
            string insert = @"IF OBJECT_ID('dbo.TmpMELMEVIOTool', 'U') IS NULL CREATE TABLE TmpMELMEVIOTool (Date DateTime) INSERT INTO TmpMELMEVIOTool VALUES(@Datum)";
            // Two inserts, one at midnight and one with a time of day, each counting one affected
            // row.
            foreach (DateTime day in new[] { new DateTime(2024, 3, 1), new DateTime(2024, 3, 2, 13, 14, 15) })
            {
                Query temp = Q("WINWA", insert);
                temp.AddParam(new SqlParameter("@Datum", SqlDbType.DateTime), day);
                Assert.Equal(1, temp.ExecuteNonQuery());
            }
            // Only the second row lies after noon of the first day, and the string and int
            // parameters must make the other two conditions true, so the count is 1.
            Query count = Q("WINWA", "SELECT COUNT(*) FROM TmpMELMEVIOTool WHERE Date > @From AND 'Store ' + @Name = 'Store 12' AND @N + 1 = 6");
            count.AddParam(new SqlParameter("@From", SqlDbType.DateTime), new DateTime(2024, 3, 1, 12, 0, 0));
            count.AddParam(new SqlParameter("@Name", SqlDbType.VarChar), "12");
            count.AddParam(new SqlParameter("@N", SqlDbType.Int), 5);
            object n;
            Assert.True(count.ExecuteScalar(out n));
            Assert.Equal(1, n);
            Query drop = Q("WINWA", "IF OBJECT_ID('dbo.TmpMELMEVIOTool', 'U') IS NOT NULL DROP TABLE dbo.TmpMELMEVIOTool");
            // -1 is expected, as ADO.NET gives for a statement that changes no rows, unlike an
            // insert's 1; QuerySucceeded tells success apart.
            Assert.Equal(-1, drop.ExecuteNonQuery());
            Assert.True(drop.QuerySucceeded);
        }

        [Fact]
        public void AScriptReadFromFileFillsADataSetWhoseChangedRowUpdateDataSetWritesBack()
        {
            // Two inserts give 2 affected rows.
            Assert.Equal(2, Q("STORELOGIX", "CREATE TABLE Items (Id int PRIMARY KEY, Name varchar(20)) " +
                "INSERT INTO Items VALUES (1, 'Apple') INSERT INTO Items VALUES (2, 'Pear')").ExecuteNonQuery());
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "SELECT Id, Name FROM dbo.Items WHERE Name <> @skip ORDER BY Id");
            Query q = new Query(SqlServerFixture.Conn(), "STORELOGIX");
            // The file is deleted right after reading, so the query must keep the SQL text itself.
            Assert.True(q.ReadFromFile(file));
            File.Delete(file);
            q.AddParam(new SqlParameter("@skip", SqlDbType.VarChar), "Apple");
            DataSet ds;
            Assert.True(q.GetDataSet(out ds));
            // With Apple skipped, row 0 is Pear, Id 2, which becomes Plum and is checked by
            // reading Id 2 back.
            ds.Tables[0].Rows[0]["Name"] = "Plum";
            Assert.True(q.UpdateDataSet(ds));
            object name;
            Q("STORELOGIX", "SELECT Name FROM Items WHERE Id = 2").ExecuteScalar(out name);
            Assert.Equal("Plum", name);
        }

        [Fact]
        public void GetSQLInfoSetsTheVersionFlagsOfTheDefaultAndTheNamedInstances()
        {
            // Empty SQL: GetSQLInfo is expected to fill ConnInfo on its own.
            Query q = Q("master", "");
            q.GetSQLInfo();
            Assert.Equal("10.50.1600.1", q.ConnInfo.SQLVersion);
            Assert.True(q.ConnInfo.IsSql2008R2);
            Assert.Equal(1, q.ConnInfo.SQLServicePack);

            Query aca = Q("master", "", "ACA");
            aca.GetSQLInfo();
            Assert.True(aca.ConnInfo.IsSql2000);
            Assert.Equal(4, aca.ConnInfo.SQLServicePack);

            // The query runs first so GetSQLInfo is also checked after an executed query, with the
            // database spelled Master.
            Query lorrolio = Q("Master", "SELECT name FROM sysdatabases WHERE name = 'MASTER'", "LORROLIO");
            lorrolio.ExecuteNonQuery();
            Assert.True(lorrolio.QuerySucceeded);
            lorrolio.GetSQLInfo();
            Assert.True(lorrolio.ConnInfo.IsSql2008);
        }

        [Fact]
        public void ErrorsGiveFalseWithoutADialog()
        {
            DataSet ds;
            Query missing = Q("OSTDB", "SELECT * FROM NoSuchTable");
            Assert.False(missing.GetDataSet(out ds));
            Assert.False(missing.QuerySucceeded);

            Query unknownDb = Q("NoSuchDb", "SELECT 1");
            object value;
            Assert.False(unknownDb.ExecuteScalar(out value));
            Assert.False(unknownDb.QuerySucceeded);

            // A failing query after one that succeeded.
            Query again = Q("OSTDB", "SELECT 1");
            Assert.True(again.ExecuteScalar(out value));
            // Reused with new text after a success, the query must report failure; QuerySucceeded
            // is not left true from the earlier run.
            again.SetQueryTekst("SELECT * FROM NoSuchTable");
            Assert.False(again.ExecuteScalar(out value));
            Assert.False(again.QuerySucceeded);

            // MiteRix's connection test with a wrong password, the case its fallback follows.
            Query wrong = new Query(SqlServerFixture.Conn("LORROLIO", "wrong"), "Master");
            wrong.ShowErrors = false;
            wrong.SetQueryTekst("SELECT name FROM sysdatabases WHERE name = 'MASTER'");
            // A refused login gives 0 here, not the -1 of a successful statement, and
            // QuerySucceeded is false.
            Assert.Equal(0, wrong.ExecuteNonQuery());
            Assert.False(wrong.QuerySucceeded);
        }
    }
}

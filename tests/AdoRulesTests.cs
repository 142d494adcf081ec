/*
 * Checks, without a server, the plain rules of the ADO helpers: how CmdParams turns "/Name:value"
 * arguments into a case-insensitive lookup, how RSD_Job renders statuses, run dates and durations
 * as text, and how ConnInfo splits a server\instance name and builds its connection string. Each
 * test builds its own objects, so the tests share no state.
 */
using System;
using Garranix.Tools;
using Garranix.Tools.ADO;
using Xunit;

namespace Garranix.Tests
{
    public class AdoRulesTests
    {
        [Fact]
        public void CmdParamsGivesValueEmptyOrNullWithoutRegardToCase()
        {
            // The argument without a leading slash and colon is not counted, so three entries
            // remain; "/instance:" with nothing after the colon gives an empty string, while a
            // name never given gives null.
            CmdParams p = new CmdParams(new[] { "/Server:10.1.2.3", "/instance:", "/SQLUSR:sa", "stray" });
            Assert.Equal(3, p.Count);
            Assert.Equal("10.1.2.3", p["server"]);
            Assert.Equal(string.Empty, p["Instance"]);
            Assert.Equal("sa", p["SqlUsr"]);
            Assert.Null(p["SqlPwd"]);
            // An empty argument array yields an empty lookup, not an error.
            Assert.Equal(0, new CmdParams(new string[0]).Count);
        }

        [Fact]
        public void StatusDateAndDurationTexts()
        {
            Assert.Equal("Executing...", RSD_Job.ExecutingStatusAsText(E_JobExecutionStatus.JobExec_Executing));
            Assert.Equal("Idle", RSD_Job.ExecutingStatusAsText(E_JobExecutionStatus.JobExec_Idle));
            Assert.Equal("Cancelled", RSD_Job.HistoryStatusAsText(E_JobHistoryStatus.JobHist_Cancelled));
            Assert.Equal("Failed", RSD_Job.HistoryStatusAsText(E_JobHistoryStatus.JobHist_Failed));
            // Both MinValue and the early sentinel date below read as Unknown; any other date is
            // shown with DateTime's default ToString.
            Assert.Equal("Unknown", RSD_Job.LastRunAsText(DateTime.MinValue));
            Assert.Equal("Unknown", RSD_Job.NextRunAsText(new DateTime(1900, 12, 31)));
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5).ToString(), RSD_Job.LastRunAsText(new DateTime(2026, 1, 2, 3, 4, 5)));
            // The duration is an hhmmss-packed integer: 10203 reads as 1 hour, 02 minutes, 03
            // seconds, and 42 as 42 seconds.
            Assert.Equal("01:02:03", RSD_Job.RunDurationAsText(10203));
            Assert.Equal("00:00:42", RSD_Job.RunDurationAsText(42));
            // 250000 packs 25 hours, which is more than a day, so the text gets a day part: 1 day
            // and 01:00:00.
            Assert.Equal("1.01:00:00", RSD_Job.RunDurationAsText(250000));
        }

        [Fact]
        public void ServerNameWithInstanceIsSplitIntoTheConnectionString()
        {
            // The five-argument form takes server and instance together; the backslash splits them
            // and turns UseInstance on, and ServerInstanceName joins them back.
            ConnInfo ci = new ConnInfo(@"STORE01\LORROLIO", "sa", "pw", "support", "wpw");
            Assert.Equal("STORE01", ci.ServerName);
            Assert.Equal("LORROLIO", ci.InstanceName);
            Assert.True(ci.UseInstance);
            Assert.Equal(@"STORE01\LORROLIO", ci.ServerInstanceName);
            // Parsing the result through SqlConnectionStringBuilder compares keys by meaning, not
            // by text order.
            var sb = new System.Data.SqlClient.SqlConnectionStringBuilder(ci.CreateConnString());
            Assert.Equal(@"STORE01\LORROLIO", sb.DataSource);
            Assert.Equal("sa", sb.UserID);
            Assert.Equal("RSD", sb.ApplicationName);
            Assert.Equal(15, sb.ConnectTimeout);

            // The longer constructor takes the instance separately; an empty one leaves
            // UseInstance off, so the data source is the bare server name.
            ConnInfo plain = new ConnInfo("STORE02", "", "sa", "pw", "support", "wpw", 5, 60);
            Assert.False(plain.UseInstance);
            Assert.Equal("STORE02", new System.Data.SqlClient.SqlConnectionStringBuilder(plain.CreateConnString()).DataSource);
        }

        [Fact]
        public void ConnInfoIsFilledOnlyWithAllFiveValues()
        {
            // Blanking the fourth value or the server name is enough to fail the check.
            Assert.True(new ConnInfo("S", "sa", "pw", "support", "wpw").IsConnInfoFilled());
            Assert.False(new ConnInfo("S", "sa", "pw", "", "wpw").IsConnInfoFilled());
            Assert.False(new ConnInfo("", "sa", "pw", "support", "wpw").IsConnInfoFilled());
        }
    }
}

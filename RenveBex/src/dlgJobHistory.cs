/*
 * Shows a read-only grid of one job's run history. The constructor gets the history table from the
 * job, binds it to the grid and adds two unbound text columns. The Load handler then fills those
 * columns with readable status and duration text, and reorders or hides the raw columns by name,
 * so it needs the binding to be in place first.
 */
namespace Garranix.Tools.MiteRix
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Garranix.Tools.ADO;

    public partial class dlgJobHistory : Form
    {
        /// <summary>
        /// History table returned by the job, kept as the grid's data source.
        /// </summary>
        private DataTable f_data;

        public dlgJobHistory(RSD_Job theJob)
        {
            this.InitializeComponent();
            this.Text = "Jobhistory of job <" + theJob.JobName + ">";
            this.f_data = theJob.GetHistory();

            this.grdJobHist.DataSource = this.f_data;
            // Added after binding, so these columns follow the bound ones; they stay empty until
            // Load fills them.
            grdJobHist.Columns.Add("col_Status", "RunStatus");
            grdJobHist.Columns.Add("col_Duration", "Duration");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dlgJobHistory_Load(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false, so every row counted here is a data row and no empty
            // new-row placeholder is read.
            for (int i = 0; i < grdJobHist.Rows.Count; i++)
            {
                // A missing status (null, or DBNull from the data table) shows as "Unknown". A
                // stored value must be convertible to E_JobHistoryStatus.
                this.grdJobHist.Rows[i].Cells["col_Status"].Value = grdJobHist.Rows[i].Cells["RunStatus"].Value== null || grdJobHist.Rows[i].Cells["RunStatus"].Value == DBNull.Value?"Unknown":RSD_Job.HistoryStatusAsText((E_JobHistoryStatus)grdJobHist.Rows[i].Cells["RunStatus"].Value);
                // The cast requires each RunDuration cell to hold a boxed int.
                this.grdJobHist.Rows[i].Cells["col_Duration"].Value = RSD_Job.RunDurationAsText((int) grdJobHist.Rows[i].Cells["RunDuration"].Value);
            }
            // Each name used here must match a column of the history table.
            grdJobHist.Columns["InstanceId"].DisplayIndex = 0;
            grdJobHist.Columns["InstanceId"].Visible = false;
            grdJobHist.Columns["JobId"].DisplayIndex = 1;
            grdJobHist.Columns["JobId"].Visible = false;
            grdJobHist.Columns["SqlMessageId"].DisplayIndex = 2;
            grdJobHist.Columns["SqlMessageId"].Visible = false;
            grdJobHist.Columns["JobName"].DisplayIndex = 3;
            grdJobHist.Columns["JobName"].Visible = false;
            grdJobHist.Columns["StepID"].DisplayIndex = 4;
            grdJobHist.Columns["StepName"].DisplayIndex = 5;
            grdJobHist.Columns["RunDate"].DisplayIndex = 6;
            grdJobHist.Columns["RunDuration"].DisplayIndex = 7;
            // The raw duration and status columns are hidden, and the text columns take their
            // display slots 7 and 8.
            grdJobHist.Columns["RunDuration"].Visible = false;
            grdJobHist.Columns["col_Duration"].DisplayIndex = 7;
            grdJobHist.Columns["RunStatus"].DisplayIndex = 8;
            grdJobHist.Columns["RunStatus"].Visible = false;
            grdJobHist.Columns["col_Status"].DisplayIndex = 8;
            grdJobHist.Columns["Message"].DisplayIndex = 9;
            grdJobHist.Columns["SqlSeverity"].DisplayIndex = 10;
            grdJobHist.Columns["OperatorEmailed"].DisplayIndex = 11;
            grdJobHist.Columns["OperatorNetSent"].DisplayIndex = 12;
            grdJobHist.Columns["OperatorPaged"].DisplayIndex = 13;
            grdJobHist.Columns["RetriesAttempted"].DisplayIndex = 14;
            grdJobHist.Columns["Server"].DisplayIndex = 15;
            // Runs after the text cells are filled, so the column widths fit the new values.
            grdJobHist.AutoResizeColumns();
        }
    }
}

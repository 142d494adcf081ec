using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
    /// <summary>
    /// Asks what to export again: a list of session numbers as typed, or dates added from the
    /// date picker.
    /// </summary>
    public partial class frmResendExport : MELMEVIOForm
    {
        public enum ResendType { resendSession, resendDate }

        private List<DateTime> dateList = new List<DateTime>();

        public ResendType ResendKind
        {
            get { return rbnDate.Checked ? ResendType.resendDate : ResendType.resendSession; }
        }

        /// <summary>
        /// The session numbers as typed, or for dates the chosen dates as text (empty when none
        /// are chosen).
        /// </summary>
        public string ResendData
        {
            get
            {
                if (ResendKind == ResendType.resendSession)
                {
                    return tbxSessions.Text;
                }
                List<string> dates = new List<string>();
                foreach (DateTime date in dateList)
                {
                    dates.Add(date.ToShortDateString());
                }
                return string.Join(", ", dates.ToArray());
            }
        }

        public List<DateTime> DateList
        {
            get { return dateList; }
        }

        public frmResendExport()
            : base()
        {
            InitializeComponent();
            rbnKind_CheckedChanged(this, EventArgs.Empty);
        }

        private void rbnKind_CheckedChanged(object sender, EventArgs e)
        {
            tbxSessions.Enabled = rbnSession.Checked;
            dtpDate.Enabled = rbnDate.Checked;
            btnAdd.Enabled = rbnDate.Checked;
            lbxDates.Enabled = rbnDate.Checked;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            DateTime date = dtpDate.Value.Date;
            if (!dateList.Contains(date))
            {
                dateList.Add(date);
                lbxDates.Items.Add(date.ToShortDateString());
            }
        }
    }
}

using System;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
    /// <summary>
    /// Asks for one date; the picker starts on today.
    /// </summary>
    public partial class frmCalendar : MELMEVIOForm
    {
        public DateTime SelectedDate
        {
            get { return dtpDate.Value.Date; }
        }

        public frmCalendar()
            : base()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
    /// <summary>
    /// Tells the user that the query gave several result tables; the Options dialog can turn
    /// this note off.
    /// </summary>
    public partial class frmMultipleResultsMessage : MELMEVIOForm
    {
        public frmMultipleResultsMessage()
            : base()
        {
            InitializeComponent();
        }
    }
}

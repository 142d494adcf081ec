/*
 * Options dialog whose controls edit the shared settings object directly through bindings;
 * pressing OK writes those settings to storage.
 */
using System;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
    public partial class frmOptions : MELMEVIOForm
    {
        public frmOptions()
            : base()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each binding already copied its edit into Settings.Default as it changed, so only
            // saving remains here.
            global::MiteRix.Properties.Settings.Default.Save();
        }
    }
}

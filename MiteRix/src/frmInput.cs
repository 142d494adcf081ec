using System;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
    /// <summary>
    /// Asks for one value: the title is the caption, message explains what to enter, text labels
    /// the box and defaultValue prefills it.
    /// </summary>
    public partial class frmInput : MELMEVIOForm
    {
        public string Input
        {
            get { return tbxInput.Text; }
        }

        public frmInput(string title, string message, string text, string defaultValue)
            : base()
        {
            InitializeComponent();
            Text = title;
            lblMessage.Text = message;
            lblText.Text = text;
            tbxInput.Text = defaultValue;
        }
    }
}

/*
 * Builds one label and text box per given field at run time, stacking rows 26 pixels apart and
 * sizing the form to end below the close button. When any box's text changes, each field in order
 * gets its box's current text as Value, and the list goes to SearchTextChanged subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
    /// <summary>
    /// One search box per field, its Tag holding the field name. Every change raises
    /// SearchTextChanged with all fields and the current text of their boxes.
    /// </summary>
    public partial class frmSearch : MELMEVIOForm
    {
        public event SearchContextChangedHandler SearchTextChanged;

        private List<field> fields;
        /// <summary>
        /// Holds the boxes in the same order as fields, so box_TextChanged can pair them by index.
        /// </summary>
        private List<TextBox> boxes = new List<TextBox>();

        public frmSearch(List<field> fields)
            : base()
        {
            InitializeComponent();
            this.fields = fields;

            // The boxes sit directly on the form: the caller finds them in Controls by their Tag.
            int top = 12;
            SuspendLayout();
            foreach (field fld in fields)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(12, top + 3);
                label.Text = fld.FriendlyName;
                Controls.Add(label);

                TextBox box = new TextBox();
                box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                box.Location = new System.Drawing.Point(130, top);
                // 142 is the 130-pixel left offset plus a 12-pixel margin, so the right-anchored
                // box ends 12 pixels from the form's edge.
                box.Size = new System.Drawing.Size(ClientSize.Width - 142, 20);
                box.Tag = fld.Field;
                box.TabIndex = boxes.Count;
                box.TextChanged += new EventHandler(box_TextChanged);
                Controls.Add(box);
                boxes.Add(box);
                top += 26;
            }
            // The boxes took tab indexes 0 to n-1, so the close button comes last.
            btnClose.TabIndex = boxes.Count;
            btnClose.Top = top + 6;
            // With three fields, top ends at 90, the button sits at 96, and the form ends 12
            // pixels below it.
            ClientSize = new System.Drawing.Size(ClientSize.Width, btnClose.Bottom + 12);
            ResumeLayout(false);
            PerformLayout();
        }

        private void box_TextChanged(object sender, EventArgs e)
        {
            // With no subscriber, nothing is copied into the fields.
            if (SearchTextChanged != null)
            {
                List<field> current = new List<field>();
                for (int i = 0; i < fields.Count; i++)
                {
                    field fld = fields[i];
                    fld.Value = boxes[i].Text;
                    current.Add(fld);
                }
                SearchTextChanged(current);
            }
        }
    }
}

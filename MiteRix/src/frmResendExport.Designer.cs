namespace Garranix.Tools.MiteRix
{
    partial class frmResendExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbnSession = new System.Windows.Forms.RadioButton();
            this.tbxSessions = new System.Windows.Forms.TextBox();
            this.rbnDate = new System.Windows.Forms.RadioButton();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbxDates = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbnSession
            // 
            this.rbnSession.AutoSize = true;
            this.rbnSession.Checked = true;
            this.rbnSession.Location = new System.Drawing.Point(12, 12);
            this.rbnSession.Name = "rbnSession";
            this.rbnSession.Size = new System.Drawing.Size(200, 17);
            this.rbnSession.TabIndex = 0;
            this.rbnSession.TabStop = true;
            this.rbnSession.Text = "Sessions (session numbers, comma separated)";
            this.rbnSession.UseVisualStyleBackColor = true;
            this.rbnSession.CheckedChanged += new System.EventHandler(this.rbnKind_CheckedChanged);
            // 
            // tbxSessions
            // 
            this.tbxSessions.Location = new System.Drawing.Point(30, 35);
            this.tbxSessions.Name = "tbxSessions";
            this.tbxSessions.Size = new System.Drawing.Size(342, 20);
            this.tbxSessions.TabIndex = 1;
            // 
            // rbnDate
            // 
            this.rbnDate.AutoSize = true;
            this.rbnDate.Location = new System.Drawing.Point(12, 66);
            this.rbnDate.Name = "rbnDate";
            this.rbnDate.Size = new System.Drawing.Size(53, 17);
            this.rbnDate.TabIndex = 2;
            this.rbnDate.Text = "Dates";
            this.rbnDate.UseVisualStyleBackColor = true;
            this.rbnDate.CheckedChanged += new System.EventHandler(this.rbnKind_CheckedChanged);
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(30, 92);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(180, 20);
            this.dtpDate.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(216, 91);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbxDates
            // 
            this.lbxDates.FormattingEnabled = true;
            this.lbxDates.Location = new System.Drawing.Point(30, 121);
            this.lbxDates.Name = "lbxDates";
            this.lbxDates.Size = new System.Drawing.Size(180, 134);
            this.lbxDates.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 270);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmResendExport
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 305);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbxDates);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.rbnDate);
            this.Controls.Add(this.tbxSessions);
            this.Controls.Add(this.rbnSession);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmResendExport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resend export";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.RadioButton rbnSession;
        private System.Windows.Forms.TextBox tbxSessions;
        private System.Windows.Forms.RadioButton rbnDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListBox lbxDates;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

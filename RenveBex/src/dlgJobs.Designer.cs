namespace Garranix.Tools.MiteRix
{
    partial class dlgJobs
    {
       /// <summary>
       /// Required designer variable.
       /// </summary>
       private System.ComponentModel.IContainer components = null;

       /// <summary> 
       /// Clean up any resources being used.
       /// </summary>
       /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgJobs));
          this.btnClose = new System.Windows.Forms.Button();
          this.grdJobs = new System.Windows.Forms.DataGridView();
          this.col_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.col_Enabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
          this.col_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.col_Outcome = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.col_LastRun = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.col_NextRun = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.cmuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
          this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
          this.cmuViewJobHistory = new System.Windows.Forms.ToolStripMenuItem();
          this.cmuRefreshJob = new System.Windows.Forms.ToolStripMenuItem();
          this.cmuScriptJob = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
          this.cmuJobProperties = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
          this.toolStrip1 = new System.Windows.Forms.ToolStrip();
          this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
          this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
          this.lblSecurity = new System.Windows.Forms.ToolStripLabel();
          this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
          this.StatusBar = new System.Windows.Forms.StatusStrip();
          this.sbrProgress = new System.Windows.Forms.ToolStripProgressBar();
          this.sbrText = new System.Windows.Forms.ToolStripStatusLabel();
          this.ProgressTimer = new System.Windows.Forms.Timer(this.components);
          this.dlgFileSave = new System.Windows.Forms.SaveFileDialog();
          this.tmrFirstRefresh = new System.Windows.Forms.Timer(this.components);
          this.tmrPendingRefresh = new System.Windows.Forms.Timer(this.components);
          this.btnRefresh = new System.Windows.Forms.ToolStripButton();
          this.btnAutoRefresh = new System.Windows.Forms.ToolStripButton();
          this.btnStart = new System.Windows.Forms.ToolStripButton();
          this.btnStop = new System.Windows.Forms.ToolStripButton();
          this.btnEnableDisable = new System.Windows.Forms.ToolStripButton();
          this.cmuStartJob = new System.Windows.Forms.ToolStripMenuItem();
          this.cmuStopJob = new System.Windows.Forms.ToolStripMenuItem();
          this.cmuEnableDisableJob = new System.Windows.Forms.ToolStripMenuItem();
          this.cmuRefresh = new System.Windows.Forms.ToolStripMenuItem();
          this.cmuAutoRefresh = new System.Windows.Forms.ToolStripMenuItem();
          ((System.ComponentModel.ISupportInitialize)(this.grdJobs)).BeginInit();
          this.cmuGrid.SuspendLayout();
          this.toolStrip1.SuspendLayout();
          this.StatusBar.SuspendLayout();
          this.SuspendLayout();
          // 
          // btnClose
          // 
          this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.btnClose.Location = new System.Drawing.Point(615, 298);
          this.btnClose.Name = "btnClose";
          this.btnClose.Size = new System.Drawing.Size(75, 23);
          this.btnClose.TabIndex = 0;
          this.btnClose.Text = "&Close";
          this.btnClose.UseVisualStyleBackColor = true;
          this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
          // 
          // grdJobs
          // 
          this.grdJobs.AllowUserToAddRows = false;
          this.grdJobs.AllowUserToDeleteRows = false;
          this.grdJobs.AllowUserToOrderColumns = true;
          this.grdJobs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
          this.grdJobs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
          this.grdJobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
          this.grdJobs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_ID,
            this.col_Name,
            this.col_Enabled,
            this.col_Status,
            this.col_Outcome,
            this.col_LastRun,
            this.col_NextRun});
          this.grdJobs.ContextMenuStrip = this.cmuGrid;
          this.grdJobs.Location = new System.Drawing.Point(12, 38);
          this.grdJobs.MultiSelect = false;
          this.grdJobs.Name = "grdJobs";
          this.grdJobs.ReadOnly = true;
          this.grdJobs.Size = new System.Drawing.Size(678, 254);
          this.grdJobs.TabIndex = 1;
          this.grdJobs.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdJobs_RowEnter);
          this.grdJobs.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdJobs_CellClick);
          // 
          // col_ID
          // 
          this.col_ID.HeaderText = "ID";
          this.col_ID.Name = "col_ID";
          this.col_ID.ReadOnly = true;
          this.col_ID.Visible = false;
          this.col_ID.Width = 43;
          // 
          // col_Name
          // 
          this.col_Name.HeaderText = "Name";
          this.col_Name.Name = "col_Name";
          this.col_Name.ReadOnly = true;
          this.col_Name.Width = 60;
          // 
          // col_Enabled
          // 
          this.col_Enabled.HeaderText = "Enabled";
          this.col_Enabled.Name = "col_Enabled";
          this.col_Enabled.ReadOnly = true;
          this.col_Enabled.Width = 52;
          // 
          // col_Status
          // 
          this.col_Status.HeaderText = "Status";
          this.col_Status.Name = "col_Status";
          this.col_Status.ReadOnly = true;
          this.col_Status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
          this.col_Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
          this.col_Status.Width = 43;
          // 
          // col_Outcome
          // 
          this.col_Outcome.HeaderText = "Outcome";
          this.col_Outcome.Name = "col_Outcome";
          this.col_Outcome.ReadOnly = true;
          this.col_Outcome.Resizable = System.Windows.Forms.DataGridViewTriState.True;
          this.col_Outcome.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
          this.col_Outcome.Width = 56;
          // 
          // col_LastRun
          // 
          this.col_LastRun.HeaderText = "LastRun";
          this.col_LastRun.Name = "col_LastRun";
          this.col_LastRun.ReadOnly = true;
          this.col_LastRun.Resizable = System.Windows.Forms.DataGridViewTriState.True;
          this.col_LastRun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
          this.col_LastRun.Width = 53;
          // 
          // col_NextRun
          // 
          this.col_NextRun.HeaderText = "NextRun";
          this.col_NextRun.Name = "col_NextRun";
          this.col_NextRun.ReadOnly = true;
          this.col_NextRun.Resizable = System.Windows.Forms.DataGridViewTriState.True;
          this.col_NextRun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
          this.col_NextRun.Width = 55;
          // 
          // cmuGrid
          // 
          this.cmuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmuStartJob,
            this.cmuStopJob,
            this.toolStripMenuItem1,
            this.cmuEnableDisableJob,
            this.cmuViewJobHistory,
            this.cmuRefreshJob,
            this.cmuScriptJob,
            this.toolStripMenuItem2,
            this.cmuJobProperties,
            this.toolStripMenuItem3,
            this.cmuRefresh,
            this.cmuAutoRefresh});
          this.cmuGrid.Name = "cmuGrid";
          this.cmuGrid.Size = new System.Drawing.Size(186, 220);
          this.cmuGrid.Opening += new System.ComponentModel.CancelEventHandler(this.cmuGrid_Opening);
          // 
          // toolStripMenuItem1
          // 
          this.toolStripMenuItem1.Name = "toolStripMenuItem1";
          this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
          // 
          // cmuViewJobHistory
          // 
          this.cmuViewJobHistory.Name = "cmuViewJobHistory";
          this.cmuViewJobHistory.Size = new System.Drawing.Size(185, 22);
          this.cmuViewJobHistory.Text = "&View history...";
          this.cmuViewJobHistory.Click += new System.EventHandler(this.cmuViewJobHistory_Click);
          // 
          // cmuRefreshJob
          // 
          this.cmuRefreshJob.Name = "cmuRefreshJob";
          this.cmuRefreshJob.Size = new System.Drawing.Size(185, 22);
          this.cmuRefreshJob.Text = "Refresh job";
          this.cmuRefreshJob.Click += new System.EventHandler(this.cmuRefreshJob_Click);
          // 
          // cmuScriptJob
          // 
          this.cmuScriptJob.Name = "cmuScriptJob";
          this.cmuScriptJob.Size = new System.Drawing.Size(185, 22);
          this.cmuScriptJob.Text = "Script job";
          this.cmuScriptJob.Visible = false;
          this.cmuScriptJob.Click += new System.EventHandler(this.cmuScriptJob_Click);
          // 
          // toolStripMenuItem2
          // 
          this.toolStripMenuItem2.Name = "toolStripMenuItem2";
          this.toolStripMenuItem2.Size = new System.Drawing.Size(182, 6);
          // 
          // cmuJobProperties
          // 
          this.cmuJobProperties.Enabled = false;
          this.cmuJobProperties.Name = "cmuJobProperties";
          this.cmuJobProperties.Size = new System.Drawing.Size(185, 22);
          this.cmuJobProperties.Text = "Properties";
          // 
          // toolStripMenuItem3
          // 
          this.toolStripMenuItem3.Name = "toolStripMenuItem3";
          this.toolStripMenuItem3.Size = new System.Drawing.Size(182, 6);
          // 
          // toolStrip1
          // 
          this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.btnAutoRefresh,
            this.toolStripSeparator2,
            this.btnStart,
            this.btnStop,
            this.btnEnableDisable,
            this.toolStripSeparator3,
            this.lblSecurity});
          this.toolStrip1.Location = new System.Drawing.Point(0, 0);
          this.toolStrip1.Name = "toolStrip1";
          this.toolStrip1.Size = new System.Drawing.Size(702, 25);
          this.toolStrip1.TabIndex = 2;
          this.toolStrip1.Text = "toolStrip1";
          // 
          // toolStripSeparator2
          // 
          this.toolStripSeparator2.Name = "toolStripSeparator2";
          this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
          // 
          // toolStripSeparator3
          // 
          this.toolStripSeparator3.Name = "toolStripSeparator3";
          this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
          // 
          // lblSecurity
          // 
          this.lblSecurity.Name = "lblSecurity";
          this.lblSecurity.Size = new System.Drawing.Size(49, 22);
          this.lblSecurity.Text = "Security";
          this.lblSecurity.ToolTipText = "Security level";
          // 
          // StatusBar
          // 
          this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbrProgress,
            this.sbrText});
          this.StatusBar.Location = new System.Drawing.Point(0, 324);
          this.StatusBar.Name = "StatusBar";
          this.StatusBar.Size = new System.Drawing.Size(702, 22);
          this.StatusBar.TabIndex = 3;
          // 
          // sbrProgress
          // 
          this.sbrProgress.Name = "sbrProgress";
          this.sbrProgress.Size = new System.Drawing.Size(100, 16);
          this.sbrProgress.Visible = false;
          // 
          // sbrText
          // 
          this.sbrText.Name = "sbrText";
          this.sbrText.Size = new System.Drawing.Size(0, 17);
          // 
          // ProgressTimer
          // 
          this.ProgressTimer.Tick += new System.EventHandler(this.ProgressTimer_Tick);
          // 
          // dlgFileSave
          // 
          this.dlgFileSave.DefaultExt = "sql";
          this.dlgFileSave.Filter = "SQL script files|*.sql|All files|*.*";
          // 
          // tmrFirstRefresh
          // 
          this.tmrFirstRefresh.Interval = 500;
          this.tmrFirstRefresh.Tick += new System.EventHandler(this.tmrFirstRefresh_Tick);
          // 
          // tmrPendingRefresh
          // 
          this.tmrPendingRefresh.Interval = 1000;
          this.tmrPendingRefresh.Tick += new System.EventHandler(this.tmrPendingRefresh_Tick);
          // 
          // btnRefresh
          // 
          this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.btnRefresh.Image = global::RenveBex.Properties.Resources.redo_48x48;
          this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.btnRefresh.Name = "btnRefresh";
          this.btnRefresh.Size = new System.Drawing.Size(23, 22);
          this.btnRefresh.Text = "Refresh All";
          this.btnRefresh.ToolTipText = "Refresh all jobs";
          this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
          // 
          // btnAutoRefresh
          // 
          this.btnAutoRefresh.CheckOnClick = true;
          this.btnAutoRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.btnAutoRefresh.Image = global::RenveBex.Properties.Resources.reload_48x48;
          this.btnAutoRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.btnAutoRefresh.Name = "btnAutoRefresh";
          this.btnAutoRefresh.Size = new System.Drawing.Size(23, 22);
          this.btnAutoRefresh.Text = "toolStripButton1";
          this.btnAutoRefresh.ToolTipText = "AutoRefresh";
          this.btnAutoRefresh.Click += new System.EventHandler(this.btnAutoRefresh_Click);
          // 
          // btnStart
          // 
          this.btnStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.btnStart.Image = global::RenveBex.Properties.Resources.button_play_48x48;
          this.btnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.btnStart.Name = "btnStart";
          this.btnStart.Size = new System.Drawing.Size(23, 22);
          this.btnStart.Text = "toolStripButton1";
          this.btnStart.ToolTipText = "Start job";
          this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
          // 
          // btnStop
          // 
          this.btnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.btnStop.Image = global::RenveBex.Properties.Resources.button_pause_48x48;
          this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.btnStop.Name = "btnStop";
          this.btnStop.Size = new System.Drawing.Size(23, 22);
          this.btnStop.Text = "toolStripButton2";
          this.btnStop.ToolTipText = "Stop job";
          this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
          // 
          // btnEnableDisable
          // 
          this.btnEnableDisable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.btnEnableDisable.Image = global::RenveBex.Properties.Resources.Check;
          this.btnEnableDisable.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.btnEnableDisable.Name = "btnEnableDisable";
          this.btnEnableDisable.Size = new System.Drawing.Size(23, 22);
          this.btnEnableDisable.Text = "toolStripButton1";
          this.btnEnableDisable.ToolTipText = "Enable or disable the job";
          this.btnEnableDisable.Click += new System.EventHandler(this.btnEnableDisable_Click);
          // 
          // cmuStartJob
          // 
          this.cmuStartJob.Image = global::RenveBex.Properties.Resources.button_play_48x48;
          this.cmuStartJob.Name = "cmuStartJob";
          this.cmuStartJob.Size = new System.Drawing.Size(185, 22);
          this.cmuStartJob.Text = "&Start job";
          this.cmuStartJob.Click += new System.EventHandler(this.cmuStartJob_Click);
          // 
          // cmuStopJob
          // 
          this.cmuStopJob.Image = global::RenveBex.Properties.Resources.button_pause_48x48;
          this.cmuStopJob.Name = "cmuStopJob";
          this.cmuStopJob.Size = new System.Drawing.Size(185, 22);
          this.cmuStopJob.Text = "Sto&p job";
          this.cmuStopJob.Click += new System.EventHandler(this.cmuStopJob_Click);
          // 
          // cmuEnableDisableJob
          // 
          this.cmuEnableDisableJob.Image = global::RenveBex.Properties.Resources.Check;
          this.cmuEnableDisableJob.Name = "cmuEnableDisableJob";
          this.cmuEnableDisableJob.Size = new System.Drawing.Size(185, 22);
          this.cmuEnableDisableJob.Text = "&Enable job";
          this.cmuEnableDisableJob.Click += new System.EventHandler(this.cmuEnableDisableJob_Click);
          // 
          // cmuRefresh
          // 
          this.cmuRefresh.Image = global::RenveBex.Properties.Resources.redo_48x48;
          this.cmuRefresh.Name = "cmuRefresh";
          this.cmuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
          this.cmuRefresh.Size = new System.Drawing.Size(185, 22);
          this.cmuRefresh.Text = "&Refresh";
          this.cmuRefresh.Click += new System.EventHandler(this.cmuRefresh_Click);
          // 
          // cmuAutoRefresh
          // 
          this.cmuAutoRefresh.CheckOnClick = true;
          this.cmuAutoRefresh.Image = global::RenveBex.Properties.Resources.reload_48x48;
          this.cmuAutoRefresh.Name = "cmuAutoRefresh";
          this.cmuAutoRefresh.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
          this.cmuAutoRefresh.Size = new System.Drawing.Size(185, 22);
          this.cmuAutoRefresh.Text = "&Auto refresh";
          this.cmuAutoRefresh.Click += new System.EventHandler(this.cmuAutoRefresh_Click);
          // 
          // dlgJobs
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.CancelButton = this.btnClose;
          this.ClientSize = new System.Drawing.Size(702, 346);
          this.Controls.Add(this.StatusBar);
          this.Controls.Add(this.toolStrip1);
          this.Controls.Add(this.btnClose);
          this.Controls.Add(this.grdJobs);
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.Name = "dlgJobs";
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "dlgJobs";
          this.Load += new System.EventHandler(this.dlgJobs_Load);
          ((System.ComponentModel.ISupportInitialize)(this.grdJobs)).EndInit();
          this.cmuGrid.ResumeLayout(false);
          this.toolStrip1.ResumeLayout(false);
          this.toolStrip1.PerformLayout();
          this.StatusBar.ResumeLayout(false);
          this.StatusBar.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

       }

       #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView grdJobs;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Enabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Outcome;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_LastRun;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_NextRun;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnStart;
        private System.Windows.Forms.ToolStripButton btnStop;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton btnEnableDisable;
        private System.Windows.Forms.ContextMenuStrip cmuGrid;
        private System.Windows.Forms.ToolStripMenuItem cmuStartJob;
        private System.Windows.Forms.ToolStripMenuItem cmuStopJob;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cmuEnableDisableJob;
        private System.Windows.Forms.ToolStripMenuItem cmuViewJobHistory;
        private System.Windows.Forms.ToolStripMenuItem cmuRefreshJob;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem cmuJobProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem cmuRefresh;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripProgressBar sbrProgress;
        private System.Windows.Forms.ToolStripStatusLabel sbrText;
        private System.Windows.Forms.Timer ProgressTimer;
        private System.Windows.Forms.ToolStripMenuItem cmuScriptJob;
        private System.Windows.Forms.SaveFileDialog dlgFileSave;
        private System.Windows.Forms.Timer tmrFirstRefresh;
       private System.Windows.Forms.Timer tmrPendingRefresh;
       private System.Windows.Forms.ToolStripButton btnAutoRefresh;
       private System.Windows.Forms.ToolStripMenuItem cmuAutoRefresh;
       private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
       private System.Windows.Forms.ToolStripLabel lblSecurity;
    }
}

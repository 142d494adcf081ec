namespace Garranix.Tools.MiteRix
{
    partial class frmOptions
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbxGarranixDBUserName = new System.Windows.Forms.TextBox();
            this.lblGarranixDBUserName = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxWinUser2 = new System.Windows.Forms.TextBox();
            this.tbxWinPwd2 = new System.Windows.Forms.TextBox();
            this.lblWinPwd2 = new System.Windows.Forms.Label();
            this.lblWinUser2 = new System.Windows.Forms.Label();
            this.chkbxWinAutoConnect = new System.Windows.Forms.CheckBox();
            this.tbxWinUser = new System.Windows.Forms.TextBox();
            this.tbxWinPwd = new System.Windows.Forms.TextBox();
            this.lblWinPwd = new System.Windows.Forms.Label();
            this.lblWinUser = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxFallback = new System.Windows.Forms.CheckBox();
            this.tbxSqlPwd2 = new System.Windows.Forms.TextBox();
            this.tbxSqlUser2 = new System.Windows.Forms.TextBox();
            this.lblSqlPwd2 = new System.Windows.Forms.Label();
            this.lblSqlUser2 = new System.Windows.Forms.Label();
            this.cbxPreferNamedInstance = new System.Windows.Forms.CheckBox();
            this.numUpDwnSqlCommTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblSqlCommTimeout = new System.Windows.Forms.Label();
            this.numUpDwnSqlConnTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblSqlConnTimeout = new System.Windows.Forms.Label();
            this.tbxSqlPwd = new System.Windows.Forms.TextBox();
            this.tbxSqlUser = new System.Windows.Forms.TextBox();
            this.lblSqlPwd = new System.Windows.Forms.Label();
            this.lblSqlUser = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chkMultiResult = new System.Windows.Forms.CheckBox();
            this.chkSaveDlgPos = new System.Windows.Forms.CheckBox();
            this.chkTooltips = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbxColLines = new System.Windows.Forms.CheckBox();
            this.chkbxRowLines = new System.Windows.Forms.CheckBox();
            this.numUpDwnAutoRefresh = new System.Windows.Forms.NumericUpDown();
            this.lblAutoRefresh = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDwnSqlCommTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDwnSqlConnTimeout)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDwnAutoRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(323, 420);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(315, 394);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Logins";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbxGarranixDBUserName);
            this.groupBox4.Controls.Add(this.lblGarranixDBUserName);
            this.groupBox4.Location = new System.Drawing.Point(6, 331);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(302, 56);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "&MiteRix User";
            // 
            // tbxGarranixDBUserName
            // 
            this.tbxGarranixDBUserName.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MiteRix.Properties.Settings.Default, "GarranixDBUserName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbxGarranixDBUserName.Location = new System.Drawing.Point(65, 22);
            this.tbxGarranixDBUserName.Name = "tbxGarranixDBUserName";
            this.tbxGarranixDBUserName.Size = new System.Drawing.Size(100, 20);
            this.tbxGarranixDBUserName.TabIndex = 1;
            this.tbxGarranixDBUserName.Text = global::MiteRix.Properties.Settings.Default.GarranixDBUserName;
            // 
            // lblGarranixDBUserName
            // 
            this.lblGarranixDBUserName.AutoSize = true;
            this.lblGarranixDBUserName.Location = new System.Drawing.Point(6, 25);
            this.lblGarranixDBUserName.Name = "lblGarranixDBUserName";
            this.lblGarranixDBUserName.Size = new System.Drawing.Size(35, 13);
            this.lblGarranixDBUserName.TabIndex = 0;
            this.lblGarranixDBUserName.Text = "&Name";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.tbxWinUser2);
            this.groupBox3.Controls.Add(this.tbxWinPwd2);
            this.groupBox3.Controls.Add(this.lblWinPwd2);
            this.groupBox3.Controls.Add(this.lblWinUser2);
            this.groupBox3.Controls.Add(this.chkbxWinAutoConnect);
            this.groupBox3.Controls.Add(this.tbxWinUser);
            this.groupBox3.Controls.Add(this.tbxWinPwd);
            this.groupBox3.Controls.Add(this.lblWinPwd);
            this.groupBox3.Controls.Add(this.lblWinUser);
            this.groupBox3.Location = new System.Drawing.Point(6, 172);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(302, 153);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "&Win Login";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "SQL Named Instance Machines:";
            // 
            // tbxWinUser2
            // 
            this.tbxWinUser2.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MiteRix.Properties.Settings.Default, "WinUser2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbxWinUser2.Location = new System.Drawing.Point(65, 101);
            this.tbxWinUser2.Name = "tbxWinUser2";
            this.tbxWinUser2.Size = new System.Drawing.Size(100, 20);
            this.tbxWinUser2.TabIndex = 8;
            this.tbxWinUser2.Text = global::MiteRix.Properties.Settings.Default.WinUser2;
            this.toolTip1.SetToolTip(this.tbxWinUser2, "The Windows user to use when connecting to a named instance.");
            // 
            // tbxWinPwd2
            // 
            this.tbxWinPwd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MiteRix.Properties.Settings.Default, "WinPwd2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbxWinPwd2.Location = new System.Drawing.Point(65, 127);
            this.tbxWinPwd2.Name = "tbxWinPwd2";
            this.tbxWinPwd2.Size = new System.Drawing.Size(100, 20);
            this.tbxWinPwd2.TabIndex = 7;
            this.tbxWinPwd2.Text = global::MiteRix.Properties.Settings.Default.WinPwd2;
            this.toolTip1.SetToolTip(this.tbxWinPwd2, "The Windows users password to use when connecting to a named instance.");
            this.tbxWinPwd2.UseSystemPasswordChar = true;
            // 
            // lblWinPwd2
            // 
            this.lblWinPwd2.AutoSize = true;
            this.lblWinPwd2.Location = new System.Drawing.Point(6, 130);
            this.lblWinPwd2.Name = "lblWinPwd2";
            this.lblWinPwd2.Size = new System.Drawing.Size(53, 13);
            this.lblWinPwd2.TabIndex = 6;
            this.lblWinPwd2.Text = "Passw&ord";
            // 
            // lblWinUser2
            // 
            this.lblWinUser2.AutoSize = true;
            this.lblWinUser2.Location = new System.Drawing.Point(6, 104);
            this.lblWinUser2.Name = "lblWinUser2";
            this.lblWinUser2.Size = new System.Drawing.Size(29, 13);
            this.lblWinUser2.TabIndex = 5;
            this.lblWinUser2.Text = "Us&er";
            // 
            // chkbxWinAutoConnect
            // 
            this.chkbxWinAutoConnect.AutoSize = true;
            this.chkbxWinAutoConnect.Checked = global::MiteRix.Properties.Settings.Default.WinAutoConnect;
            this.chkbxWinAutoConnect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxWinAutoConnect.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MiteRix.Properties.Settings.Default, "WinAutoConnect", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkbxWinAutoConnect.Location = new System.Drawing.Point(194, 21);
            this.chkbxWinAutoConnect.Name = "chkbxWinAutoConnect";
            this.chkbxWinAutoConnect.Size = new System.Drawing.Size(90, 17);
            this.chkbxWinAutoConnect.TabIndex = 4;
            this.chkbxWinAutoConnect.Text = "&Auto connect";
            this.toolTip1.SetToolTip(this.chkbxWinAutoConnect, "When connecting to SQL succeeds als connect to Windows.");
            this.chkbxWinAutoConnect.UseVisualStyleBackColor = true;
            // 
            // tbxWinUser
            // 
            this.tbxWinUser.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MiteRix.Properties.Settings.Default, "WinUser", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbxWinUser.Location = new System.Drawing.Point(65, 19);
            this.tbxWinUser.Name = "tbxWinUser";
            this.tbxWinUser.Size = new System.Drawing.Size(100, 20);
            this.tbxWinUser.TabIndex = 3;
            this.tbxWinUser.Text = global::MiteRix.Properties.Settings.Default.WinUser;
            // 
            // tbxWinPwd
            // 
            this.tbxWinPwd.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MiteRix.Properties.Settings.Default, "WinPwd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbxWinPwd.Location = new System.Drawing.Point(65, 45);
            this.tbxWinPwd.Name = "tbxWinPwd";
            this.tbxWinPwd.Size = new System.Drawing.Size(100, 20);
            this.tbxWinPwd.TabIndex = 2;
            this.tbxWinPwd.Text = global::MiteRix.Properties.Settings.Default.WinPwd;
            this.tbxWinPwd.UseSystemPasswordChar = true;
            // 
            // lblWinPwd
            // 
            this.lblWinPwd.AutoSize = true;
            this.lblWinPwd.Location = new System.Drawing.Point(6, 48);
            this.lblWinPwd.Name = "lblWinPwd";
            this.lblWinPwd.Size = new System.Drawing.Size(53, 13);
            this.lblWinPwd.TabIndex = 1;
            this.lblWinPwd.Text = "Passw&ord";
            // 
            // lblWinUser
            // 
            this.lblWinUser.AutoSize = true;
            this.lblWinUser.Location = new System.Drawing.Point(6, 22);
            this.lblWinUser.Name = "lblWinUser";
            this.lblWinUser.Size = new System.Drawing.Size(29, 13);
            this.lblWinUser.TabIndex = 0;
            this.lblWinUser.Text = "Us&er";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxFallback);
            this.groupBox2.Controls.Add(this.tbxSqlPwd2);
            this.groupBox2.Controls.Add(this.tbxSqlUser2);
            this.groupBox2.Controls.Add(this.lblSqlPwd2);
            this.groupBox2.Controls.Add(this.lblSqlUser2);
            this.groupBox2.Controls.Add(this.cbxPreferNamedInstance);
            this.groupBox2.Controls.Add(this.numUpDwnSqlCommTimeout);
            this.groupBox2.Controls.Add(this.lblSqlCommTimeout);
            this.groupBox2.Controls.Add(this.numUpDwnSqlConnTimeout);
            this.groupBox2.Controls.Add(this.lblSqlConnTimeout);
            this.groupBox2.Controls.Add(this.tbxSqlPwd);
            this.groupBox2.Controls.Add(this.tbxSqlUser);
            this.groupBox2.Controls.Add(this.lblSqlPwd);
            this.groupBox2.Controls.Add(this.lblSqlUser);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(302, 160);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "&SQL Login";
            // 
            // cbxFallback
            // 
            this.cbxFallback.AutoSize = true;
            this.cbxFallback.Checked = global::MiteRix.Properties.Settings.Default.Fallback;
            this.cbxFallback.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MiteRix.Properties.Settings.Default, "Fallback", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbxFallback.Location = new System.Drawing.Point(174, 81);
            this.cbxFallback.Name = "cbxFallback";
            this.cbxFallback.Size = new System.Drawing.Size(123, 17);
            this.cbxFallback.TabIndex = 13;
            this.cbxFallback.Text = "Connection &Fallback";
            this.toolTip1.SetToolTip(this.cbxFallback, "If connecting to default or named instance does not succeed try the named or defa" +
                    "ult instance");
            this.cbxFallback.UseVisualStyleBackColor = true;
            // 
            // tbxSqlPwd2
            // 
            this.tbxSqlPwd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MiteRix.Properties.Settings.Default, "SQLPwd2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbxSqlPwd2.Location = new System.Drawing.Point(65, 130);
            this.tbxSqlPwd2.Name = "tbxSqlPwd2";
            this.tbxSqlPwd2.Size = new System.Drawing.Size(100, 20);
            this.tbxSqlPwd2.TabIndex = 12;
            this.tbxSqlPwd2.Text = global::MiteRix.Properties.Settings.Default.SQLPwd2;
            this.toolTip1.SetToolTip(this.tbxSqlPwd2, "The SQL users password to use when connecting to a named instance.");
            this.tbxSqlPwd2.UseSystemPasswordChar = true;
            // 
            // tbxSqlUser2
            // 
            this.tbxSqlUser2.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MiteRix.Properties.Settings.Default, "SQLUser2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbxSqlUser2.Location = new System.Drawing.Point(65, 104);
            this.tbxSqlUser2.Name = "tbxSqlUser2";
            this.tbxSqlUser2.Size = new System.Drawing.Size(100, 20);
            this.tbxSqlUser2.TabIndex = 11;
            this.tbxSqlUser2.Text = global::MiteRix.Properties.Settings.Default.SQLUser2;
            this.toolTip1.SetToolTip(this.tbxSqlUser2, "The SQL user to use when connecting to a named instance.");
            // 
            // lblSqlPwd2
            // 
            this.lblSqlPwd2.AutoSize = true;
            this.lblSqlPwd2.Location = new System.Drawing.Point(6, 133);
            this.lblSqlPwd2.Name = "lblSqlPwd2";
            this.lblSqlPwd2.Size = new System.Drawing.Size(59, 13);
            this.lblSqlPwd2.TabIndex = 10;
            this.lblSqlPwd2.Text = "&Password2";
            // 
            // lblSqlUser2
            // 
            this.lblSqlUser2.AutoSize = true;
            this.lblSqlUser2.Location = new System.Drawing.Point(6, 107);
            this.lblSqlUser2.Name = "lblSqlUser2";
            this.lblSqlUser2.Size = new System.Drawing.Size(35, 13);
            this.lblSqlUser2.TabIndex = 9;
            this.lblSqlUser2.Text = "&User2";
            // 
            // cbxPreferNamedInstance
            // 
            this.cbxPreferNamedInstance.AutoSize = true;
            this.cbxPreferNamedInstance.Checked = global::MiteRix.Properties.Settings.Default.PreferNamedLORROLIOInstance;
            this.cbxPreferNamedInstance.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MiteRix.Properties.Settings.Default, "PreferNamedLORROLIOInstance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbxPreferNamedInstance.Location = new System.Drawing.Point(9, 81);
            this.cbxPreferNamedInstance.Name = "cbxPreferNamedInstance";
            this.cbxPreferNamedInstance.Size = new System.Drawing.Size(159, 17);
            this.cbxPreferNamedInstance.TabIndex = 8;
            this.cbxPreferNamedInstance.Text = "Prefer Named Instance ACA";
            this.toolTip1.SetToolTip(this.cbxPreferNamedInstance, "Connect default to a named instance ACA. User names and passwords change with it." +
                    "");
            this.cbxPreferNamedInstance.UseVisualStyleBackColor = true;
            // 
            // numUpDwnSqlCommTimeout
            // 
            this.numUpDwnSqlCommTimeout.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::MiteRix.Properties.Settings.Default, "SqlCommTimeOut", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numUpDwnSqlCommTimeout.Location = new System.Drawing.Point(250, 45);
            this.numUpDwnSqlCommTimeout.Name = "numUpDwnSqlCommTimeout";
            this.numUpDwnSqlCommTimeout.Size = new System.Drawing.Size(42, 20);
            this.numUpDwnSqlCommTimeout.TabIndex = 7;
            this.toolTip1.SetToolTip(this.numUpDwnSqlCommTimeout, "Command timeout. How long will MiteRix wait for a command to return a res" +
                    "ult.");
            this.numUpDwnSqlCommTimeout.Value = global::MiteRix.Properties.Settings.Default.SqlCommTimeOut;
            // 
            // lblSqlCommTimeout
            // 
            this.lblSqlCommTimeout.AutoSize = true;
            this.lblSqlCommTimeout.Location = new System.Drawing.Point(171, 48);
            this.lblSqlCommTimeout.Name = "lblSqlCommTimeout";
            this.lblSqlCommTimeout.Size = new System.Drawing.Size(77, 13);
            this.lblSqlCommTimeout.TabIndex = 6;
            this.lblSqlCommTimeout.Text = "Comm &Timeout";
            this.toolTip1.SetToolTip(this.lblSqlCommTimeout, "Command timeout. How long will MiteRix wait for a command to return a res" +
                    "ult.");
            // 
            // numUpDwnSqlConnTimeout
            // 
            this.numUpDwnSqlConnTimeout.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::MiteRix.Properties.Settings.Default, "SqlConnTimeOut", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numUpDwnSqlConnTimeout.Location = new System.Drawing.Point(250, 19);
            this.numUpDwnSqlConnTimeout.Name = "numUpDwnSqlConnTimeout";
            this.numUpDwnSqlConnTimeout.Size = new System.Drawing.Size(42, 20);
            this.numUpDwnSqlConnTimeout.TabIndex = 5;
            this.toolTip1.SetToolTip(this.numUpDwnSqlConnTimeout, "The connection timeout. How long will MiteRix wait for a connection to s" +
                    "ucceed");
            this.numUpDwnSqlConnTimeout.Value = global::MiteRix.Properties.Settings.Default.SqlConnTimeOut;
            // 
            // lblSqlConnTimeout
            // 
            this.lblSqlConnTimeout.AutoSize = true;
            this.lblSqlConnTimeout.Location = new System.Drawing.Point(171, 22);
            this.lblSqlConnTimeout.Name = "lblSqlConnTimeout";
            this.lblSqlConnTimeout.Size = new System.Drawing.Size(73, 13);
            this.lblSqlConnTimeout.TabIndex = 4;
            this.lblSqlConnTimeout.Text = "&Conn Timeout";
            this.toolTip1.SetToolTip(this.lblSqlConnTimeout, "The connection timeout. How long will MiteRix wait for a connection to s" +
                    "ucceed");
            // 
            // tbxSqlPwd
            // 
            this.tbxSqlPwd.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MiteRix.Properties.Settings.Default, "SQLPwd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbxSqlPwd.Location = new System.Drawing.Point(65, 45);
            this.tbxSqlPwd.Name = "tbxSqlPwd";
            this.tbxSqlPwd.Size = new System.Drawing.Size(100, 20);
            this.tbxSqlPwd.TabIndex = 3;
            this.tbxSqlPwd.Text = global::MiteRix.Properties.Settings.Default.SQLPwd;
            this.tbxSqlPwd.UseSystemPasswordChar = true;
            // 
            // tbxSqlUser
            // 
            this.tbxSqlUser.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MiteRix.Properties.Settings.Default, "SQLUser", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbxSqlUser.Location = new System.Drawing.Point(65, 19);
            this.tbxSqlUser.Name = "tbxSqlUser";
            this.tbxSqlUser.Size = new System.Drawing.Size(100, 20);
            this.tbxSqlUser.TabIndex = 2;
            this.tbxSqlUser.Text = global::MiteRix.Properties.Settings.Default.SQLUser;
            // 
            // lblSqlPwd
            // 
            this.lblSqlPwd.AutoSize = true;
            this.lblSqlPwd.Location = new System.Drawing.Point(6, 48);
            this.lblSqlPwd.Name = "lblSqlPwd";
            this.lblSqlPwd.Size = new System.Drawing.Size(53, 13);
            this.lblSqlPwd.TabIndex = 1;
            this.lblSqlPwd.Text = "&Password";
            // 
            // lblSqlUser
            // 
            this.lblSqlUser.AutoSize = true;
            this.lblSqlUser.Location = new System.Drawing.Point(6, 22);
            this.lblSqlUser.Name = "lblSqlUser";
            this.lblSqlUser.Size = new System.Drawing.Size(29, 13);
            this.lblSqlUser.TabIndex = 0;
            this.lblSqlUser.Text = "&User";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.chkMultiResult);
            this.tabPage3.Controls.Add(this.chkSaveDlgPos);
            this.tabPage3.Controls.Add(this.chkTooltips);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(315, 394);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Miscellanious";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // chkMultiResult
            // 
            this.chkMultiResult.AutoSize = true;
            this.chkMultiResult.Checked = global::MiteRix.Properties.Settings.Default.MultipleResultsMessage;
            this.chkMultiResult.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMultiResult.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MiteRix.Properties.Settings.Default, "MultipleResultsMessage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkMultiResult.Location = new System.Drawing.Point(15, 120);
            this.chkMultiResult.Name = "chkMultiResult";
            this.chkMultiResult.Size = new System.Drawing.Size(141, 17);
            this.chkMultiResult.TabIndex = 5;
            this.chkMultiResult.Text = "Multiple Result Message";
            this.chkMultiResult.UseVisualStyleBackColor = true;
            // 
            // chkSaveDlgPos
            // 
            this.chkSaveDlgPos.AutoSize = true;
            this.chkSaveDlgPos.Checked = global::MiteRix.Properties.Settings.Default.SaveDialogPos;
            this.chkSaveDlgPos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveDlgPos.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MiteRix.Properties.Settings.Default, "SaveDialogPos", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkSaveDlgPos.Location = new System.Drawing.Point(15, 97);
            this.chkSaveDlgPos.Name = "chkSaveDlgPos";
            this.chkSaveDlgPos.Size = new System.Drawing.Size(128, 17);
            this.chkSaveDlgPos.TabIndex = 4;
            this.chkSaveDlgPos.Text = "Save &Dialog positions";
            this.chkSaveDlgPos.UseVisualStyleBackColor = true;
            // 
            // chkTooltips
            // 
            this.chkTooltips.AutoSize = true;
            this.chkTooltips.Checked = global::MiteRix.Properties.Settings.Default.ShowTooltips;
            this.chkTooltips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTooltips.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MiteRix.Properties.Settings.Default, "ShowTooltips", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkTooltips.Location = new System.Drawing.Point(15, 74);
            this.chkTooltips.Name = "chkTooltips";
            this.chkTooltips.Size = new System.Drawing.Size(93, 17);
            this.chkTooltips.TabIndex = 3;
            this.chkTooltips.Text = "&Show Tooltips";
            this.chkTooltips.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbxColLines);
            this.groupBox1.Controls.Add(this.chkbxRowLines);
            this.groupBox1.Controls.Add(this.numUpDwnAutoRefresh);
            this.groupBox1.Controls.Add(this.lblAutoRefresh);
            this.groupBox1.Location = new System.Drawing.Point(6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(298, 63);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "&Output Grid";
            // 
            // chkbxColLines
            // 
            this.chkbxColLines.AutoSize = true;
            this.chkbxColLines.Checked = global::MiteRix.Properties.Settings.Default.GridShowColLines;
            this.chkbxColLines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxColLines.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MiteRix.Properties.Settings.Default, "GridShowColLines", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkbxColLines.Enabled = false;
            this.chkbxColLines.Location = new System.Drawing.Point(177, 38);
            this.chkbxColLines.Name = "chkbxColLines";
            this.chkbxColLines.Size = new System.Drawing.Size(95, 17);
            this.chkbxColLines.TabIndex = 6;
            this.chkbxColLines.Text = "Show &Col lines";
            this.chkbxColLines.UseVisualStyleBackColor = true;
            // 
            // chkbxRowLines
            // 
            this.chkbxRowLines.AutoSize = true;
            this.chkbxRowLines.Checked = global::MiteRix.Properties.Settings.Default.GridShowRowLines;
            this.chkbxRowLines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxRowLines.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MiteRix.Properties.Settings.Default, "GridShowRowLines", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkbxRowLines.Enabled = false;
            this.chkbxRowLines.Location = new System.Drawing.Point(177, 15);
            this.chkbxRowLines.Name = "chkbxRowLines";
            this.chkbxRowLines.Size = new System.Drawing.Size(102, 17);
            this.chkbxRowLines.TabIndex = 5;
            this.chkbxRowLines.Text = "Show &Row lines";
            this.chkbxRowLines.UseVisualStyleBackColor = true;
            // 
            // numUpDwnAutoRefresh
            // 
            this.numUpDwnAutoRefresh.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::MiteRix.Properties.Settings.Default, "GridAutoRefresh", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numUpDwnAutoRefresh.Location = new System.Drawing.Point(107, 14);
            this.numUpDwnAutoRefresh.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numUpDwnAutoRefresh.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUpDwnAutoRefresh.Name = "numUpDwnAutoRefresh";
            this.numUpDwnAutoRefresh.Size = new System.Drawing.Size(43, 20);
            this.numUpDwnAutoRefresh.TabIndex = 4;
            this.numUpDwnAutoRefresh.Value = global::MiteRix.Properties.Settings.Default.GridAutoRefresh;
            // 
            // lblAutoRefresh
            // 
            this.lblAutoRefresh.AutoSize = true;
            this.lblAutoRefresh.Location = new System.Drawing.Point(6, 16);
            this.lblAutoRefresh.Name = "lblAutoRefresh";
            this.lblAutoRefresh.Size = new System.Drawing.Size(95, 13);
            this.lblAutoRefresh.TabIndex = 2;
            this.lblAutoRefresh.Text = "&Auto refresh (secs)";
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(315, 394);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Connections DB";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(179, 438);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 438);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 470);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDwnSqlCommTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDwnSqlConnTimeout)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDwnAutoRefresh)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numUpDwnAutoRefresh;
        private System.Windows.Forms.Label lblAutoRefresh;
        private System.Windows.Forms.CheckBox chkbxColLines;
        private System.Windows.Forms.CheckBox chkbxRowLines;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tbxSqlPwd;
        private System.Windows.Forms.TextBox tbxSqlUser;
        private System.Windows.Forms.Label lblSqlPwd;
        private System.Windows.Forms.Label lblSqlUser;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbxWinUser;
        private System.Windows.Forms.TextBox tbxWinPwd;
        private System.Windows.Forms.Label lblWinPwd;
        private System.Windows.Forms.Label lblWinUser;
        private System.Windows.Forms.TextBox tbxGarranixDBUserName;
        private System.Windows.Forms.Label lblGarranixDBUserName;
        private System.Windows.Forms.NumericUpDown numUpDwnSqlConnTimeout;
        private System.Windows.Forms.Label lblSqlConnTimeout;
        private System.Windows.Forms.CheckBox chkbxWinAutoConnect;
        private System.Windows.Forms.Label lblSqlCommTimeout;
        private System.Windows.Forms.NumericUpDown numUpDwnSqlCommTimeout;
        private System.Windows.Forms.CheckBox chkTooltips;
        private System.Windows.Forms.CheckBox chkSaveDlgPos;
        private System.Windows.Forms.CheckBox chkMultiResult;
        private System.Windows.Forms.CheckBox cbxPreferNamedInstance;
        private System.Windows.Forms.TextBox tbxSqlPwd2;
        private System.Windows.Forms.TextBox tbxSqlUser2;
        private System.Windows.Forms.Label lblSqlPwd2;
        private System.Windows.Forms.Label lblSqlUser2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxWinUser2;
        private System.Windows.Forms.TextBox tbxWinPwd2;
        private System.Windows.Forms.Label lblWinPwd2;
        private System.Windows.Forms.Label lblWinUser2;
        private System.Windows.Forms.CheckBox cbxFallback;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

namespace DBSynchronizer
{
    partial class FrmDBSynchronizer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDBSynchronizer));
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl9 = new DevExpress.XtraEditors.GroupControl();
            this.radCreate = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.picCompanyDB = new System.Windows.Forms.PictureBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.picCompleted = new System.Windows.Forms.PictureBox();
            this.picStart = new System.Windows.Forms.PictureBox();
            this.cmbServerName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radCreateold = new System.Windows.Forms.RadioButton();
            this.groupControl12 = new DevExpress.XtraEditors.GroupControl();
            this.btnPath = new DevExpress.XtraEditors.SimpleButton();
            this.txtLogFile = new System.Windows.Forms.TextBox();
            this.rgExecutionType = new DevExpress.XtraEditors.RadioGroup();
            this.chkDefault = new DevExpress.XtraEditors.CheckEdit();
            this.button16 = new System.Windows.Forms.Button();
            this.txtScriptPath = new System.Windows.Forms.TextBox();
            this.lblDBFilePath = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.txtDBFilePath = new System.Windows.Forms.TextBox();
            this.button18 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDBVersion = new System.Windows.Forms.TextBox();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.btnProceed = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.rgFileType = new DevExpress.XtraEditors.RadioGroup();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDBName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labProcess = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DBSynchronizer.ERP_Application.WaitForm1), true, true);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).BeginInit();
            this.groupControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCreate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCompanyDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).BeginInit();
            this.groupControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgExecutionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgFileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl8
            // 
            this.groupControl8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl8.Controls.Add(this.groupControl9);
            this.groupControl8.Location = new System.Drawing.Point(2, 1);
            this.groupControl8.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl8.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(734, 480);
            this.groupControl8.TabIndex = 15;
            this.groupControl8.Text = "DataBase Generation";
            // 
            // groupControl9
            // 
            this.groupControl9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl9.Controls.Add(this.radCreate);
            this.groupControl9.Controls.Add(this.groupControl4);
            this.groupControl9.Controls.Add(this.cmbServerName);
            this.groupControl9.Controls.Add(this.radCreateold);
            this.groupControl9.Controls.Add(this.groupControl12);
            this.groupControl9.Controls.Add(this.txtServerName);
            this.groupControl9.Controls.Add(this.txtUserName);
            this.groupControl9.Controls.Add(this.btnProceed);
            this.groupControl9.Controls.Add(this.label4);
            this.groupControl9.Controls.Add(this.rgFileType);
            this.groupControl9.Controls.Add(this.label1);
            this.groupControl9.Controls.Add(this.txtDBName);
            this.groupControl9.Controls.Add(this.label2);
            this.groupControl9.Controls.Add(this.label3);
            this.groupControl9.Controls.Add(this.txtPassword);
            this.groupControl9.Controls.Add(this.groupControl1);
            this.groupControl9.Location = new System.Drawing.Point(5, 21);
            this.groupControl9.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl9.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.ShowCaption = false;
            this.groupControl9.Size = new System.Drawing.Size(724, 454);
            this.groupControl9.TabIndex = 26;
            this.groupControl9.Text = "Central Report Synchronizer";
            // 
            // radCreate
            // 
            this.radCreate.EditValue = "Update DB";
            this.radCreate.Location = new System.Drawing.Point(505, 34);
            this.radCreate.Name = "radCreate";
            this.radCreate.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Create DB", "Create DB"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Update DB", "Update DB")});
            this.radCreate.Size = new System.Drawing.Size(212, 21);
            this.radCreate.TabIndex = 32;
            this.radCreate.EditValueChanged += new System.EventHandler(this.radCreate_EditValueChanged);
            // 
            // groupControl4
            // 
            this.groupControl4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl4.CaptionImage = ((System.Drawing.Image)(resources.GetObject("groupControl4.CaptionImage")));
            this.groupControl4.Controls.Add(this.picCompanyDB);
            this.groupControl4.Controls.Add(this.button10);
            this.groupControl4.Controls.Add(this.button11);
            this.groupControl4.Controls.Add(this.button12);
            this.groupControl4.Controls.Add(this.picCompleted);
            this.groupControl4.Controls.Add(this.picStart);
            this.groupControl4.Location = new System.Drawing.Point(6, 178);
            this.groupControl4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.ShowCaption = false;
            this.groupControl4.Size = new System.Drawing.Size(712, 270);
            this.groupControl4.TabIndex = 97;
            // 
            // picCompanyDB
            // 
            this.picCompanyDB.Image = global::DBSynchronizer.Properties.Resources.DBSynch;
            this.picCompanyDB.Location = new System.Drawing.Point(5, 6);
            this.picCompanyDB.Name = "picCompanyDB";
            this.picCompanyDB.Size = new System.Drawing.Size(701, 260);
            this.picCompanyDB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCompanyDB.TabIndex = 6;
            this.picCompanyDB.TabStop = false;
            this.picCompanyDB.Visible = false;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(235, 395);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(56, 26);
            this.button10.TabIndex = 4;
            this.button10.Text = "&Clear";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            this.button11.Enabled = false;
            this.button11.Location = new System.Drawing.Point(173, 395);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(56, 26);
            this.button11.TabIndex = 3;
            this.button11.Text = "&Save";
            this.button11.UseVisualStyleBackColor = true;
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(297, 395);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(56, 26);
            this.button12.TabIndex = 5;
            this.button12.Text = "E&xit";
            this.button12.UseVisualStyleBackColor = true;
            // 
            // picCompleted
            // 
            this.picCompleted.Image = global::DBSynchronizer.Properties.Resources.Completed1;
            this.picCompleted.Location = new System.Drawing.Point(5, 5);
            this.picCompleted.Name = "picCompleted";
            this.picCompleted.Size = new System.Drawing.Size(701, 260);
            this.picCompleted.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCompleted.TabIndex = 8;
            this.picCompleted.TabStop = false;
            this.picCompleted.Visible = false;
            // 
            // picStart
            // 
            this.picStart.Image = global::DBSynchronizer.Properties.Resources.Start1;
            this.picStart.Location = new System.Drawing.Point(5, 5);
            this.picStart.Name = "picStart";
            this.picStart.Size = new System.Drawing.Size(701, 260);
            this.picStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStart.TabIndex = 7;
            this.picStart.TabStop = false;
            // 
            // cmbServerName
            // 
            this.cmbServerName.Location = new System.Drawing.Point(84, 7);
            this.cmbServerName.Name = "cmbServerName";
            this.cmbServerName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.cmbServerName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbServerName.Size = new System.Drawing.Size(158, 22);
            this.cmbServerName.TabIndex = 96;
            this.cmbServerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbServerName_KeyDown);
            this.cmbServerName.Leave += new System.EventHandler(this.cmbServerName_Leave);
            // 
            // radCreateold
            // 
            this.radCreateold.AutoSize = true;
            this.radCreateold.Checked = true;
            this.radCreateold.Location = new System.Drawing.Point(509, 36);
            this.radCreateold.Name = "radCreateold";
            this.radCreateold.Size = new System.Drawing.Size(131, 17);
            this.radCreateold.TabIndex = 0;
            this.radCreateold.TabStop = true;
            this.radCreateold.Text = "Create New Database";
            this.radCreateold.UseVisualStyleBackColor = true;
            this.radCreateold.Visible = false;
            // 
            // groupControl12
            // 
            this.groupControl12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl12.CaptionImage = ((System.Drawing.Image)(resources.GetObject("groupControl12.CaptionImage")));
            this.groupControl12.Controls.Add(this.btnPath);
            this.groupControl12.Controls.Add(this.txtLogFile);
            this.groupControl12.Controls.Add(this.rgExecutionType);
            this.groupControl12.Controls.Add(this.chkDefault);
            this.groupControl12.Controls.Add(this.button16);
            this.groupControl12.Controls.Add(this.txtScriptPath);
            this.groupControl12.Controls.Add(this.lblDBFilePath);
            this.groupControl12.Controls.Add(this.label6);
            this.groupControl12.Controls.Add(this.button17);
            this.groupControl12.Controls.Add(this.txtDBFilePath);
            this.groupControl12.Controls.Add(this.button18);
            this.groupControl12.Controls.Add(this.label7);
            this.groupControl12.Controls.Add(this.txtDBVersion);
            this.groupControl12.Location = new System.Drawing.Point(5, 106);
            this.groupControl12.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl12.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl12.Name = "groupControl12";
            this.groupControl12.ShowCaption = false;
            this.groupControl12.Size = new System.Drawing.Size(712, 67);
            this.groupControl12.TabIndex = 94;
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(675, 8);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(30, 21);
            this.btnPath.TabIndex = 31;
            this.btnPath.Text = "...";
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // txtLogFile
            // 
            this.txtLogFile.Location = new System.Drawing.Point(547, 36);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.ReadOnly = true;
            this.txtLogFile.Size = new System.Drawing.Size(13, 21);
            this.txtLogFile.TabIndex = 1;
            this.txtLogFile.Visible = false;
            // 
            // rgExecutionType
            // 
            this.rgExecutionType.EditValue = "Bat File Execution";
            this.rgExecutionType.Location = new System.Drawing.Point(17, 33);
            this.rgExecutionType.Name = "rgExecutionType";
            this.rgExecutionType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Bat File Execution", "Bat File Execution"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Normal Execution", "Normal Execution")});
            this.rgExecutionType.Size = new System.Drawing.Size(235, 25);
            this.rgExecutionType.TabIndex = 15;
            this.rgExecutionType.EditValueChanged += new System.EventHandler(this.rgExecutionType_EditValueChanged);
            // 
            // chkDefault
            // 
            this.chkDefault.EditValue = true;
            this.chkDefault.Location = new System.Drawing.Point(17, 8);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Properties.Caption = "Default";
            this.chkDefault.Size = new System.Drawing.Size(59, 17);
            this.chkDefault.TabIndex = 30;
            this.chkDefault.EditValueChanged += new System.EventHandler(this.chkDefault_EditValueChanged);
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(235, 395);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(56, 26);
            this.button16.TabIndex = 4;
            this.button16.Text = "&Clear";
            this.button16.UseVisualStyleBackColor = true;
            // 
            // txtScriptPath
            // 
            this.txtScriptPath.Location = new System.Drawing.Point(356, 36);
            this.txtScriptPath.Name = "txtScriptPath";
            this.txtScriptPath.ReadOnly = true;
            this.txtScriptPath.Size = new System.Drawing.Size(201, 21);
            this.txtScriptPath.TabIndex = 0;
            // 
            // lblDBFilePath
            // 
            this.lblDBFilePath.AutoSize = true;
            this.lblDBFilePath.Location = new System.Drawing.Point(78, 11);
            this.lblDBFilePath.Name = "lblDBFilePath";
            this.lblDBFilePath.Size = new System.Drawing.Size(97, 13);
            this.lblDBFilePath.TabIndex = 3;
            this.lblDBFilePath.Text = "Database File Path";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(263, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Script Root Path";
            // 
            // button17
            // 
            this.button17.Enabled = false;
            this.button17.Location = new System.Drawing.Point(173, 395);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(56, 26);
            this.button17.TabIndex = 3;
            this.button17.Text = "&Save";
            this.button17.UseVisualStyleBackColor = true;
            // 
            // txtDBFilePath
            // 
            this.txtDBFilePath.Location = new System.Drawing.Point(179, 9);
            this.txtDBFilePath.Name = "txtDBFilePath";
            this.txtDBFilePath.ReadOnly = true;
            this.txtDBFilePath.Size = new System.Drawing.Size(489, 21);
            this.txtDBFilePath.TabIndex = 3;
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(297, 395);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(56, 26);
            this.button18.TabIndex = 5;
            this.button18.Text = "E&xit";
            this.button18.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(566, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "DB Version :";
            // 
            // txtDBVersion
            // 
            this.txtDBVersion.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtDBVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDBVersion.Location = new System.Drawing.Point(635, 39);
            this.txtDBVersion.Name = "txtDBVersion";
            this.txtDBVersion.ReadOnly = true;
            this.txtDBVersion.Size = new System.Drawing.Size(71, 14);
            this.txtDBVersion.TabIndex = 4;
            this.txtDBVersion.Text = "1.0.0.0";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(84, 7);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(158, 21);
            this.txtServerName.TabIndex = 0;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(84, 33);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(158, 21);
            this.txtUserName.TabIndex = 15;
            // 
            // btnProceed
            // 
            this.btnProceed.Location = new System.Drawing.Point(505, 6);
            this.btnProceed.Name = "btnProceed";
            this.btnProceed.Size = new System.Drawing.Size(212, 23);
            this.btnProceed.TabIndex = 28;
            this.btnProceed.Text = "&Proceed";
            this.btnProceed.UseVisualStyleBackColor = true;
            this.btnProceed.Click += new System.EventHandler(this.btnProceed_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "User Name";
            // 
            // rgFileType
            // 
            this.rgFileType.EditValue = "Client";
            this.rgFileType.Location = new System.Drawing.Point(505, 7);
            this.rgFileType.Name = "rgFileType";
            this.rgFileType.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.rgFileType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Client", "Client"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Branch", "Branch"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Central", "Central")});
            this.rgFileType.Size = new System.Drawing.Size(212, 21);
            this.rgFileType.TabIndex = 14;
            this.rgFileType.EditValueChanged += new System.EventHandler(this.rgFileType_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Server Name";
            // 
            // txtDBName
            // 
            this.txtDBName.Location = new System.Drawing.Point(341, 7);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Size = new System.Drawing.Size(158, 21);
            this.txtDBName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(251, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Database Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(251, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(341, 33);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(158, 21);
            this.txtPassword.TabIndex = 2;
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.CaptionImage = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImage")));
            this.groupControl1.Controls.Add(this.labProcess);
            this.groupControl1.Controls.Add(this.button1);
            this.groupControl1.Controls.Add(this.button2);
            this.groupControl1.Controls.Add(this.button3);
            this.groupControl1.Controls.Add(this.progress);
            this.groupControl1.Location = new System.Drawing.Point(5, 65);
            this.groupControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(712, 35);
            this.groupControl1.TabIndex = 95;
            // 
            // labProcess
            // 
            this.labProcess.AutoSize = true;
            this.labProcess.BackColor = System.Drawing.Color.Gainsboro;
            this.labProcess.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labProcess.ForeColor = System.Drawing.Color.Maroon;
            this.labProcess.Location = new System.Drawing.Point(316, 13);
            this.labProcess.Name = "labProcess";
            this.labProcess.Size = new System.Drawing.Size(115, 14);
            this.labProcess.TabIndex = 6;
            this.labProcess.Text = "Table Creation ....";
            this.labProcess.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(235, 395);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 26);
            this.button1.TabIndex = 4;
            this.button1.Text = "&Clear";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(173, 395);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 26);
            this.button2.TabIndex = 3;
            this.button2.Text = "&Save";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(297, 395);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(56, 26);
            this.button3.TabIndex = 5;
            this.button3.Text = "E&xit";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(5, 7);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(700, 23);
            this.progress.Step = 1;
            this.progress.TabIndex = 17;
            // 
            // FrmDBSynchronizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 486);
            this.Controls.Add(this.groupControl8);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmDBSynchronizer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataBase Synchronizer";
            this.Load += new System.EventHandler(this.FrmDBSynchronizer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).EndInit();
            this.groupControl9.ResumeLayout(false);
            this.groupControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCreate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCompanyDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).EndInit();
            this.groupControl12.ResumeLayout(false);
            this.groupControl12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgExecutionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgFileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.PictureBox picCompleted;
        private System.Windows.Forms.PictureBox picStart;
        private System.Windows.Forms.PictureBox picCompanyDB;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button12;
        private DevExpress.XtraEditors.ComboBoxEdit cmbServerName;
        private System.Windows.Forms.RadioButton radCreateold;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private System.Windows.Forms.TextBox txtLogFile;
        private DevExpress.XtraEditors.RadioGroup rgExecutionType;
        private DevExpress.XtraEditors.CheckEdit chkDefault;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.TextBox txtScriptPath;
        private System.Windows.Forms.Label lblDBFilePath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.TextBox txtDBFilePath;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDBVersion;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Button btnProceed;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.RadioGroup rgFileType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDBName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPassword;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.Windows.Forms.Label labProcess;
        private DevExpress.XtraEditors.SimpleButton btnPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.RadioGroup radCreate;
    }
}

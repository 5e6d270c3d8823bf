namespace PrinoFen
{
    /// <summary>
    /// PC設定画面
    /// </summary>
    public partial class frmPCSetting : ctl.ChildForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.pnALL = new System.Windows.Forms.Panel();
            this.dgvSelect = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnSetting = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabdefault = new System.Windows.Forms.TabPage();
            this.pndefault = new System.Windows.Forms.Panel();
            this.gpreport = new System.Windows.Forms.GroupBox();
            this.cmbReport = new PrinoFen.ctl.ExComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.gpgraphic = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbgraphic = new PrinoFen.ctl.ExComboBox();
            this.gpBackUp = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numGeneration = new PrinoFen.ExNumericUpDown();
            this.lblBackUppath = new System.Windows.Forms.Label();
            this.ucBackUpTime = new PrinoFen.ucBackUpTime();
            this.txtBackUpPath = new PrinoFen.ExTextBox();
            this.btnSansyou2 = new System.Windows.Forms.Button();
            this.gpItiranMail = new System.Windows.Forms.GroupBox();
            this.ucCSVMailCycle1 = new PrinoFen.uc.ucCSVMailCycle();
            this.gpDataRead = new System.Windows.Forms.GroupBox();
            this.ucLogCycle2 = new PrinoFen.uc.ucLogCycle();
            this.gpWarning = new System.Windows.Forms.GroupBox();
            this.cmbWarningSound = new PrinoFen.ctl.ExComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbReceiverErrMail = new PrinoFen.ctl.ExComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbDataLoss = new PrinoFen.ctl.ExComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbWarningMail = new PrinoFen.ctl.ExComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbWarningFlush = new PrinoFen.ctl.ExComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabRcvName = new System.Windows.Forms.TabPage();
            this.pnRcvName = new System.Windows.Forms.Panel();
            this.gpReceiver = new System.Windows.Forms.GroupBox();
            this.btnDeleteRcv = new System.Windows.Forms.Button();
            this.dgvReceiver = new System.Windows.Forms.DataGridView();
            this.colChkRcv = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceiverNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabTrnName = new System.Windows.Forms.TabPage();
            this.pnTrnName = new System.Windows.Forms.Panel();
            this.gpTransmitter = new System.Windows.Forms.GroupBox();
            this.btnDeleteTrn = new System.Windows.Forms.Button();
            this.dgvTransmitter = new System.Windows.Forms.DataGridView();
            this.colChkTrn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col登録受信器名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col収録データ数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabGroup = new System.Windows.Forms.TabPage();
            this.pnGroup = new System.Windows.Forms.Panel();
            this.gpGroup = new System.Windows.Forms.GroupBox();
            this.dgvGroup = new System.Windows.Forms.DataGridView();
            this.colグループ番号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループカラー = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepotTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col日報出力 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col日報設定 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.col月報出力 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col月報設定 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tabGraphic = new System.Windows.Forms.TabPage();
            this.pnGraphic = new System.Windows.Forms.Panel();
            this.gbGraphic = new System.Windows.Forms.GroupBox();
            this.dgvGraphic = new System.Windows.Forms.DataGridView();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.pnReport = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkFormat3 = new System.Windows.Forms.CheckBox();
            this.chkFormat2 = new System.Windows.Forms.CheckBox();
            this.chkFormat1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtPDFPath = new PrinoFen.ExTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.cmbMonthMin = new PrinoFen.ctl.ExComboBox();
            this.cmbMonthHour = new PrinoFen.ctl.ExComboBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbDayMin = new PrinoFen.ctl.ExComboBox();
            this.lblDays = new System.Windows.Forms.Label();
            this.cmbDayHour = new PrinoFen.ctl.ExComboBox();
            this.cmbMonthDay = new PrinoFen.ctl.ExComboBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.btnPDFSansyou = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cmbReportBaseDay = new PrinoFen.ctl.ExComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbReportBaseHour = new PrinoFen.ctl.ExComboBox();
            this.tabMail1 = new System.Windows.Forms.TabPage();
            this.pnMail1 = new System.Windows.Forms.Panel();
            this.gpSmtpServer = new System.Windows.Forms.GroupBox();
            this.chkSmtpAuth = new System.Windows.Forms.CheckBox();
            this.rdosmtp = new System.Windows.Forms.RadioButton();
            this.rdopop = new System.Windows.Forms.RadioButton();
            this.gpSmtpAuth = new System.Windows.Forms.GroupBox();
            this.gpsmtp = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSmtpUser = new PrinoFen.ExTextBox();
            this.cmbSSLTLS = new PrinoFen.ctl.ExComboBox();
            this.txtSmtpPass = new PrinoFen.ExTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gpPopBeforeSmtp = new System.Windows.Forms.GroupBox();
            this.gpPop = new System.Windows.Forms.GroupBox();
            this.txtPopPort = new NumTextBox();
            this.txtPopServer = new PrinoFen.ExTextBox();
            this.txtPopPassword = new PrinoFen.ExTextBox();
            this.txtPopAccount = new PrinoFen.ExTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtSmtpServer = new PrinoFen.ExTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtSmtpPort = new NumTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtFromAddress = new PrinoFen.ExTextBox();
            this.tabMail2 = new System.Windows.Forms.TabPage();
            this.pnMail2 = new System.Windows.Forms.Panel();
            this.dgvAddress = new PrinoFen.ExDataGridView();
            this.col送信グループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信先1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信先2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信先3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信先4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信先5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gpMail1 = new System.Windows.Forms.GroupBox();
            this.ucSendAddress1 = new PrinoFen.ucSendAddress();
            this.gpMail5 = new System.Windows.Forms.GroupBox();
            this.ucSendAddress5 = new PrinoFen.ucSendAddress();
            this.gpMail4 = new System.Windows.Forms.GroupBox();
            this.ucSendAddress4 = new PrinoFen.ucSendAddress();
            this.gpMail3 = new System.Windows.Forms.GroupBox();
            this.ucSendAddress3 = new PrinoFen.ucSendAddress();
            this.gpMail2 = new System.Windows.Forms.GroupBox();
            this.ucSendAddress2 = new PrinoFen.ucSendAddress();
            this.btnTestMail = new System.Windows.Forms.Button();
            this.tabCsv = new System.Windows.Forms.TabPage();
            this.pnCSV = new System.Windows.Forms.Panel();
            this.rdoCSVPath = new System.Windows.Forms.RadioButton();
            this.rdoNotCSVPath = new System.Windows.Forms.RadioButton();
            this.gpCSV = new System.Windows.Forms.GroupBox();
            this.lblpath = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSansyou1 = new System.Windows.Forms.Button();
            this.ucBackup = new PrinoFen.uc.ucTime();
            this.label2 = new System.Windows.Forms.Label();
            this.ucEnd = new PrinoFen.uc.ucTime();
            this.btnDefault = new System.Windows.Forms.Button();
            this.txtSaveFolder1 = new PrinoFen.ExTextBox();
            this.tabEngineering = new System.Windows.Forms.TabPage();
            this.pnEngineering = new System.Windows.Forms.Panel();
            this.pnHTML = new System.Windows.Forms.Panel();
            this.rdoHTMLSave = new System.Windows.Forms.RadioButton();
            this.rdoHTMLNoSave = new System.Windows.Forms.RadioButton();
            this.gpHTML = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtHTMLPath = new PrinoFen.ExTextBox();
            this.btnSansyou5 = new System.Windows.Forms.Button();
            this.txtHTMLFileName = new PrinoFen.ExTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbRetry = new PrinoFen.ctl.ExComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnFTP = new System.Windows.Forms.Panel();
            this.rdpFTPSend = new System.Windows.Forms.RadioButton();
            this.gpFTP = new System.Windows.Forms.GroupBox();
            this.cmLogDataFtpMode = new PrinoFen.ctl.ExComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbFtpInterval = new PrinoFen.ctl.ExComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnSansyou3 = new System.Windows.Forms.Button();
            this.txtFTPPath = new PrinoFen.ExTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFTPServerFolder = new PrinoFen.ExTextBox();
            this.txtFTPPort = new PrinoFen.NumTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtFTPServer = new PrinoFen.ExTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFTPUserID = new PrinoFen.ExTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtFTPPassword = new PrinoFen.ExTextBox();
            this.rdpFTPNotSend = new System.Windows.Forms.RadioButton();
            this.col画面番号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col画面名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colメニューカラー = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldisp = new System.Windows.Forms.DataGridViewButtonColumn();
            this.coldelete = new PrinoFen.DataGridViewDisableButtonColumn();
            this.pnALL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).BeginInit();
            this.pnSetting.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabdefault.SuspendLayout();
            this.pndefault.SuspendLayout();
            this.gpreport.SuspendLayout();
            this.gpgraphic.SuspendLayout();
            this.gpBackUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGeneration)).BeginInit();
            this.gpItiranMail.SuspendLayout();
            this.gpDataRead.SuspendLayout();
            this.gpWarning.SuspendLayout();
            this.tabRcvName.SuspendLayout();
            this.pnRcvName.SuspendLayout();
            this.gpReceiver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceiver)).BeginInit();
            this.tabTrnName.SuspendLayout();
            this.pnTrnName.SuspendLayout();
            this.gpTransmitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).BeginInit();
            this.tabGroup.SuspendLayout();
            this.pnGroup.SuspendLayout();
            this.gpGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
            this.tabGraphic.SuspendLayout();
            this.pnGraphic.SuspendLayout();
            this.gbGraphic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGraphic)).BeginInit();
            this.tabReport.SuspendLayout();
            this.pnReport.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabMail1.SuspendLayout();
            this.pnMail1.SuspendLayout();
            this.gpSmtpServer.SuspendLayout();
            this.gpSmtpAuth.SuspendLayout();
            this.gpsmtp.SuspendLayout();
            this.gpPopBeforeSmtp.SuspendLayout();
            this.gpPop.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabMail2.SuspendLayout();
            this.pnMail2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddress)).BeginInit();
            this.gpMail1.SuspendLayout();
            this.gpMail5.SuspendLayout();
            this.gpMail4.SuspendLayout();
            this.gpMail3.SuspendLayout();
            this.gpMail2.SuspendLayout();
            this.tabCsv.SuspendLayout();
            this.pnCSV.SuspendLayout();
            this.gpCSV.SuspendLayout();
            this.tabEngineering.SuspendLayout();
            this.pnEngineering.SuspendLayout();
            this.pnHTML.SuspendLayout();
            this.gpHTML.SuspendLayout();
            this.pnFTP.SuspendLayout();
            this.gpFTP.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(623, 341);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(580, 569);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 30);
            this.btnOk.TabIndex = 102;
            this.btnOk.Text = "設定適用";
            this.btnOk.UseCompatibleTextRendering = true;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(705, 569);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 30);
            this.btnCancel.TabIndex = 103;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseCompatibleTextRendering = true;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(752, 582);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "通信設定";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(752, 582);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "メール設定2";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(752, 582);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "メール設定1";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(752, 582);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "CSV自動出力設定";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(752, 582);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "機器名称";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // pnALL
            // 
            this.pnALL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnALL.Controls.Add(this.dgvSelect);
            this.pnALL.Controls.Add(this.pnSetting);
            this.pnALL.Location = new System.Drawing.Point(0, 0);
            this.pnALL.Name = "pnALL";
            this.pnALL.Size = new System.Drawing.Size(863, 562);
            this.pnALL.TabIndex = 141;
            // 
            // dgvSelect
            // 
            this.dgvSelect.AllowUserToAddRows = false;
            this.dgvSelect.AllowUserToDeleteRows = false;
            this.dgvSelect.AllowUserToResizeColumns = false;
            this.dgvSelect.AllowUserToResizeRows = false;
            this.dgvSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvSelect.BackgroundColor = System.Drawing.Color.White;
            this.dgvSelect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSelect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSelect.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSelect.GridColor = System.Drawing.Color.White;
            this.dgvSelect.Location = new System.Drawing.Point(0, 0);
            this.dgvSelect.MultiSelect = false;
            this.dgvSelect.Name = "dgvSelect";
            this.dgvSelect.ReadOnly = true;
            this.dgvSelect.RowHeadersVisible = false;
            this.dgvSelect.RowTemplate.Height = 35;
            this.dgvSelect.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvSelect.Size = new System.Drawing.Size(149, 562);
            this.dgvSelect.TabIndex = 0;
            this.dgvSelect.SelectionChanged += new System.EventHandler(this.dgvSelect_SelectionChanged);
            // 
            // colItem
            // 
            this.colItem.HeaderText = "項目";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.Width = 146;
            // 
            // pnSetting
            // 
            this.pnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnSetting.BackColor = System.Drawing.Color.White;
            this.pnSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSetting.Controls.Add(this.tabControl1);
            this.pnSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnSetting.Location = new System.Drawing.Point(148, 0);
            this.pnSetting.Name = "pnSetting";
            this.pnSetting.Size = new System.Drawing.Size(716, 562);
            this.pnSetting.TabIndex = 138;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabdefault);
            this.tabControl1.Controls.Add(this.tabRcvName);
            this.tabControl1.Controls.Add(this.tabTrnName);
            this.tabControl1.Controls.Add(this.tabGroup);
            this.tabControl1.Controls.Add(this.tabGraphic);
            this.tabControl1.Controls.Add(this.tabReport);
            this.tabControl1.Controls.Add(this.tabMail1);
            this.tabControl1.Controls.Add(this.tabMail2);
            this.tabControl1.Controls.Add(this.tabCsv);
            this.tabControl1.Controls.Add(this.tabEngineering);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(714, 560);
            this.tabControl1.TabIndex = 141;
            // 
            // tabdefault
            // 
            this.tabdefault.Controls.Add(this.pndefault);
            this.tabdefault.Location = new System.Drawing.Point(4, 26);
            this.tabdefault.Name = "tabdefault";
            this.tabdefault.Size = new System.Drawing.Size(706, 530);
            this.tabdefault.TabIndex = 4;
            this.tabdefault.Text = "基本設定";
            this.tabdefault.UseVisualStyleBackColor = true;
            // 
            // pndefault
            // 
            this.pndefault.Controls.Add(this.gpreport);
            this.pndefault.Controls.Add(this.gpgraphic);
            this.pndefault.Controls.Add(this.gpBackUp);
            this.pndefault.Controls.Add(this.gpItiranMail);
            this.pndefault.Controls.Add(this.gpDataRead);
            this.pndefault.Controls.Add(this.gpWarning);
            this.pndefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pndefault.Location = new System.Drawing.Point(0, 0);
            this.pndefault.Name = "pndefault";
            this.pndefault.Size = new System.Drawing.Size(706, 530);
            this.pndefault.TabIndex = 0;
            // 
            // gpreport
            // 
            this.gpreport.Controls.Add(this.cmbReport);
            this.gpreport.Controls.Add(this.label31);
            this.gpreport.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpreport.Location = new System.Drawing.Point(3, 166);
            this.gpreport.Name = "gpreport";
            this.gpreport.Size = new System.Drawing.Size(362, 47);
            this.gpreport.TabIndex = 59;
            this.gpreport.TabStop = false;
            this.gpreport.Text = "日報/月報設定";
            this.gpreport.UseCompatibleTextRendering = true;
            // 
            // cmbReport
            // 
            this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReport.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbReport.FormattingEnabled = true;
            this.cmbReport.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.cmbReport.Location = new System.Drawing.Point(171, 17);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbReport.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbReport.pCheckValue = null;
            this.cmbReport.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbReport.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbReport.Size = new System.Drawing.Size(57, 21);
            this.cmbReport.TabIndex = 142;
            this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label31.Location = new System.Drawing.Point(9, 21);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(154, 18);
            this.label31.TabIndex = 141;
            this.label31.Text = "日報/月報機能を使用する";
            this.label31.UseCompatibleTextRendering = true;
            // 
            // gpgraphic
            // 
            this.gpgraphic.Controls.Add(this.label44);
            this.gpgraphic.Controls.Add(this.cmbgraphic);
            this.gpgraphic.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpgraphic.Location = new System.Drawing.Point(3, 114);
            this.gpgraphic.Name = "gpgraphic";
            this.gpgraphic.Size = new System.Drawing.Size(362, 47);
            this.gpgraphic.TabIndex = 58;
            this.gpgraphic.TabStop = false;
            this.gpgraphic.Text = "グラフィック設定";
            this.gpgraphic.UseCompatibleTextRendering = true;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label44.Location = new System.Drawing.Point(9, 21);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(147, 18);
            this.label44.TabIndex = 143;
            this.label44.Text = "グラフィック機能を使用する";
            this.label44.UseCompatibleTextRendering = true;
            // 
            // cmbgraphic
            // 
            this.cmbgraphic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbgraphic.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbgraphic.FormattingEnabled = true;
            this.cmbgraphic.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.cmbgraphic.Location = new System.Drawing.Point(171, 17);
            this.cmbgraphic.Name = "cmbgraphic";
            this.cmbgraphic.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbgraphic.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbgraphic.pCheckValue = null;
            this.cmbgraphic.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbgraphic.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbgraphic.Size = new System.Drawing.Size(57, 21);
            this.cmbgraphic.TabIndex = 144;
            this.cmbgraphic.SelectedIndexChanged += new System.EventHandler(this.cmbgraphic_SelectedIndexChanged);
            // 
            // gpBackUp
            // 
            this.gpBackUp.Controls.Add(this.label9);
            this.gpBackUp.Controls.Add(this.numGeneration);
            this.gpBackUp.Controls.Add(this.lblBackUppath);
            this.gpBackUp.Controls.Add(this.ucBackUpTime);
            this.gpBackUp.Controls.Add(this.txtBackUpPath);
            this.gpBackUp.Controls.Add(this.btnSansyou2);
            this.gpBackUp.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpBackUp.Location = new System.Drawing.Point(6, 364);
            this.gpBackUp.Name = "gpBackUp";
            this.gpBackUp.Size = new System.Drawing.Size(679, 156);
            this.gpBackUp.TabIndex = 149;
            this.gpBackUp.TabStop = false;
            this.gpBackUp.Text = "自動バックアップ設定";
            this.gpBackUp.UseCompatibleTextRendering = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(15, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 18);
            this.label9.TabIndex = 121;
            this.label9.Text = "バックアップファイルの世代";
            this.label9.UseCompatibleTextRendering = true;
            // 
            // numGeneration
            // 
            this.numGeneration.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numGeneration.Location = new System.Drawing.Point(158, 121);
            this.numGeneration.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numGeneration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGeneration.Name = "numGeneration";
            this.numGeneration.Size = new System.Drawing.Size(65, 20);
            this.numGeneration.TabIndex = 122;
            this.numGeneration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGeneration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblBackUppath
            // 
            this.lblBackUppath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblBackUppath.Location = new System.Drawing.Point(7, 24);
            this.lblBackUppath.Name = "lblBackUppath";
            this.lblBackUppath.Size = new System.Drawing.Size(145, 18);
            this.lblBackUppath.TabIndex = 248;
            this.lblBackUppath.Text = "自動バックアップフォルダ";
            this.lblBackUppath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBackUppath.UseCompatibleTextRendering = true;
            // 
            // ucBackUpTime
            // 
            this.ucBackUpTime.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.ucBackUpTime.Location = new System.Drawing.Point(15, 51);
            this.ucBackUpTime.Name = "ucBackUpTime";
            this.ucBackUpTime.Size = new System.Drawing.Size(282, 59);
            this.ucBackUpTime.TabIndex = 64;
            // 
            // txtBackUpPath
            // 
            this.txtBackUpPath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtBackUpPath.Location = new System.Drawing.Point(156, 22);
            this.txtBackUpPath.MaxLength = 259;
            this.txtBackUpPath.Name = "txtBackUpPath";
            this.txtBackUpPath.pIsPaste = true;
            this.txtBackUpPath.pMaxByteLength = 1000;
            this.txtBackUpPath.Size = new System.Drawing.Size(406, 21);
            this.txtBackUpPath.TabIndex = 82;
            // 
            // btnSansyou2
            // 
            this.btnSansyou2.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnSansyou2.Location = new System.Drawing.Point(566, 22);
            this.btnSansyou2.Name = "btnSansyou2";
            this.btnSansyou2.Size = new System.Drawing.Size(58, 23);
            this.btnSansyou2.TabIndex = 83;
            this.btnSansyou2.Text = "参照";
            this.btnSansyou2.UseCompatibleTextRendering = true;
            this.btnSansyou2.UseVisualStyleBackColor = true;
            this.btnSansyou2.Click += new System.EventHandler(this.btnSansyou2_Click);
            // 
            // gpItiranMail
            // 
            this.gpItiranMail.Controls.Add(this.ucCSVMailCycle1);
            this.gpItiranMail.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpItiranMail.Location = new System.Drawing.Point(6, 220);
            this.gpItiranMail.Name = "gpItiranMail";
            this.gpItiranMail.Size = new System.Drawing.Size(642, 134);
            this.gpItiranMail.TabIndex = 104;
            this.gpItiranMail.TabStop = false;
            this.gpItiranMail.Text = "一覧画面データ  メール送信";
            this.gpItiranMail.UseCompatibleTextRendering = true;
            // 
            // ucCSVMailCycle1
            // 
            this.ucCSVMailCycle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucCSVMailCycle1.Location = new System.Drawing.Point(1, 16);
            this.ucCSVMailCycle1.Margin = new System.Windows.Forms.Padding(4);
            this.ucCSVMailCycle1.Name = "ucCSVMailCycle1";
            this.ucCSVMailCycle1.Size = new System.Drawing.Size(631, 113);
            this.ucCSVMailCycle1.TabIndex = 0;
            // 
            // gpDataRead
            // 
            this.gpDataRead.Controls.Add(this.ucLogCycle2);
            this.gpDataRead.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpDataRead.Location = new System.Drawing.Point(6, 12);
            this.gpDataRead.Name = "gpDataRead";
            this.gpDataRead.Size = new System.Drawing.Size(362, 99);
            this.gpDataRead.TabIndex = 57;
            this.gpDataRead.TabStop = false;
            this.gpDataRead.Text = "収録データ収集周期";
            this.gpDataRead.UseCompatibleTextRendering = true;
            // 
            // ucLogCycle2
            // 
            this.ucLogCycle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucLogCycle2.Location = new System.Drawing.Point(9, 17);
            this.ucLogCycle2.Margin = new System.Windows.Forms.Padding(4);
            this.ucLogCycle2.Name = "ucLogCycle2";
            this.ucLogCycle2.Size = new System.Drawing.Size(342, 75);
            this.ucLogCycle2.TabIndex = 1;
            // 
            // gpWarning
            // 
            this.gpWarning.Controls.Add(this.cmbWarningSound);
            this.gpWarning.Controls.Add(this.label17);
            this.gpWarning.Controls.Add(this.cmbReceiverErrMail);
            this.gpWarning.Controls.Add(this.label8);
            this.gpWarning.Controls.Add(this.cmbDataLoss);
            this.gpWarning.Controls.Add(this.label6);
            this.gpWarning.Controls.Add(this.cmbWarningMail);
            this.gpWarning.Controls.Add(this.label20);
            this.gpWarning.Controls.Add(this.cmbWarningFlush);
            this.gpWarning.Controls.Add(this.label18);
            this.gpWarning.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpWarning.Location = new System.Drawing.Point(380, 12);
            this.gpWarning.Name = "gpWarning";
            this.gpWarning.Size = new System.Drawing.Size(305, 191);
            this.gpWarning.TabIndex = 56;
            this.gpWarning.TabStop = false;
            this.gpWarning.Text = "警報設定";
            this.gpWarning.UseCompatibleTextRendering = true;
            // 
            // cmbWarningSound
            // 
            this.cmbWarningSound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWarningSound.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbWarningSound.FormattingEnabled = true;
            this.cmbWarningSound.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.cmbWarningSound.Location = new System.Drawing.Point(208, 53);
            this.cmbWarningSound.Name = "cmbWarningSound";
            this.cmbWarningSound.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbWarningSound.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbWarningSound.pCheckValue = null;
            this.cmbWarningSound.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbWarningSound.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbWarningSound.Size = new System.Drawing.Size(57, 21);
            this.cmbWarningSound.TabIndex = 152;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label17.Location = new System.Drawing.Point(120, 56);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 18);
            this.label17.TabIndex = 151;
            this.label17.Text = "警報サウンド";
            this.label17.UseCompatibleTextRendering = true;
            // 
            // cmbReceiverErrMail
            // 
            this.cmbReceiverErrMail.AutoCompleteCustomSource.AddRange(new string[] {
            "設定無し",
            "10分",
            "20分",
            "30分",
            "60分"});
            this.cmbReceiverErrMail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReceiverErrMail.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbReceiverErrMail.FormattingEnabled = true;
            this.cmbReceiverErrMail.Items.AddRange(new object[] {
            "設定無し",
            "10分",
            "20分",
            "30分",
            "60分"});
            this.cmbReceiverErrMail.Location = new System.Drawing.Point(208, 154);
            this.cmbReceiverErrMail.Name = "cmbReceiverErrMail";
            this.cmbReceiverErrMail.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbReceiverErrMail.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbReceiverErrMail.pCheckValue = null;
            this.cmbReceiverErrMail.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbReceiverErrMail.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbReceiverErrMail.Size = new System.Drawing.Size(82, 21);
            this.cmbReceiverErrMail.TabIndex = 150;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label8.Location = new System.Drawing.Point(5, 157);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(191, 18);
            this.label8.TabIndex = 149;
            this.label8.Text = "受信器通信エラーメール遅延時間";
            this.label8.UseCompatibleTextRendering = true;
            // 
            // cmbDataLoss
            // 
            this.cmbDataLoss.AutoCompleteCustomSource.AddRange(new string[] {
            "設定無し",
            "残り1000",
            "残り2000",
            "残り4000"});
            this.cmbDataLoss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataLoss.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbDataLoss.FormattingEnabled = true;
            this.cmbDataLoss.Items.AddRange(new object[] {
            "設定無し",
            "残り1000",
            "残り2000",
            "残り4000"});
            this.cmbDataLoss.Location = new System.Drawing.Point(208, 119);
            this.cmbDataLoss.Name = "cmbDataLoss";
            this.cmbDataLoss.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbDataLoss.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbDataLoss.pCheckValue = null;
            this.cmbDataLoss.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbDataLoss.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbDataLoss.Size = new System.Drawing.Size(82, 21);
            this.cmbDataLoss.TabIndex = 148;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label6.Location = new System.Drawing.Point(100, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 18);
            this.label6.TabIndex = 147;
            this.label6.Text = "データ欠損警報";
            this.label6.UseCompatibleTextRendering = true;
            // 
            // cmbWarningMail
            // 
            this.cmbWarningMail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWarningMail.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbWarningMail.FormattingEnabled = true;
            this.cmbWarningMail.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.cmbWarningMail.Location = new System.Drawing.Point(208, 86);
            this.cmbWarningMail.Name = "cmbWarningMail";
            this.cmbWarningMail.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbWarningMail.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbWarningMail.pCheckValue = null;
            this.cmbWarningMail.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbWarningMail.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbWarningMail.Size = new System.Drawing.Size(57, 21);
            this.cmbWarningMail.TabIndex = 52;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label20.Location = new System.Drawing.Point(124, 89);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 18);
            this.label20.TabIndex = 51;
            this.label20.Text = "警報メール";
            this.label20.UseCompatibleTextRendering = true;
            // 
            // cmbWarningFlush
            // 
            this.cmbWarningFlush.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWarningFlush.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbWarningFlush.FormattingEnabled = true;
            this.cmbWarningFlush.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.cmbWarningFlush.Location = new System.Drawing.Point(208, 20);
            this.cmbWarningFlush.Name = "cmbWarningFlush";
            this.cmbWarningFlush.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbWarningFlush.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbWarningFlush.pCheckValue = null;
            this.cmbWarningFlush.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbWarningFlush.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbWarningFlush.Size = new System.Drawing.Size(57, 21);
            this.cmbWarningFlush.TabIndex = 50;
            this.cmbWarningFlush.SelectedIndexChanged += new System.EventHandler(this.cmbWarningFlush_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label18.Location = new System.Drawing.Point(102, 23);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 18);
            this.label18.TabIndex = 49;
            this.label18.Text = "警報フラッシング";
            this.label18.UseCompatibleTextRendering = true;
            // 
            // tabRcvName
            // 
            this.tabRcvName.Controls.Add(this.pnRcvName);
            this.tabRcvName.Location = new System.Drawing.Point(4, 26);
            this.tabRcvName.Name = "tabRcvName";
            this.tabRcvName.Padding = new System.Windows.Forms.Padding(3);
            this.tabRcvName.Size = new System.Drawing.Size(706, 530);
            this.tabRcvName.TabIndex = 0;
            this.tabRcvName.Text = "受信器名称";
            this.tabRcvName.UseVisualStyleBackColor = true;
            // 
            // pnRcvName
            // 
            this.pnRcvName.Controls.Add(this.gpReceiver);
            this.pnRcvName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRcvName.Location = new System.Drawing.Point(3, 3);
            this.pnRcvName.Name = "pnRcvName";
            this.pnRcvName.Size = new System.Drawing.Size(700, 524);
            this.pnRcvName.TabIndex = 0;
            // 
            // gpReceiver
            // 
            this.gpReceiver.Controls.Add(this.btnDeleteRcv);
            this.gpReceiver.Controls.Add(this.dgvReceiver);
            this.gpReceiver.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpReceiver.Location = new System.Drawing.Point(3, 12);
            this.gpReceiver.Name = "gpReceiver";
            this.gpReceiver.Size = new System.Drawing.Size(320, 480);
            this.gpReceiver.TabIndex = 105;
            this.gpReceiver.TabStop = false;
            this.gpReceiver.Text = "受信器";
            this.gpReceiver.UseCompatibleTextRendering = true;
            // 
            // btnDeleteRcv
            // 
            this.btnDeleteRcv.Enabled = false;
            this.btnDeleteRcv.Location = new System.Drawing.Point(183, 430);
            this.btnDeleteRcv.Name = "btnDeleteRcv";
            this.btnDeleteRcv.Size = new System.Drawing.Size(119, 27);
            this.btnDeleteRcv.TabIndex = 106;
            this.btnDeleteRcv.Text = "削除";
            this.btnDeleteRcv.UseCompatibleTextRendering = true;
            this.btnDeleteRcv.UseVisualStyleBackColor = true;
            this.btnDeleteRcv.Click += new System.EventHandler(this.btnDeleteRcv_Click);
            // 
            // dgvReceiver
            // 
            this.dgvReceiver.AllowUserToAddRows = false;
            this.dgvReceiver.AllowUserToDeleteRows = false;
            this.dgvReceiver.AllowUserToResizeColumns = false;
            this.dgvReceiver.AllowUserToResizeRows = false;
            this.dgvReceiver.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReceiver.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvReceiver.ColumnHeadersHeight = 19;
            this.dgvReceiver.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReceiver.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChkRcv,
            this.col受信器ID,
            this.col受信器名称,
            this.colReceiverNo});
            this.dgvReceiver.EnableHeadersVisualStyles = false;
            this.dgvReceiver.Location = new System.Drawing.Point(11, 22);
            this.dgvReceiver.MultiSelect = false;
            this.dgvReceiver.Name = "dgvReceiver";
            this.dgvReceiver.RowHeadersVisible = false;
            this.dgvReceiver.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvReceiver.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvReceiver.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvReceiver.RowTemplate.Height = 20;
            this.dgvReceiver.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvReceiver.Size = new System.Drawing.Size(291, 391);
            this.dgvReceiver.TabIndex = 103;
            this.dgvReceiver.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvReceiver_CellValidating);
            this.dgvReceiver.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReceiver_CellValueChanged);
            this.dgvReceiver.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvReceiver_CurrentCellDirtyStateChanged);
            this.dgvReceiver.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvReceiver_EditingControlShowing);
            // 
            // colChkRcv
            // 
            this.colChkRcv.HeaderText = "";
            this.colChkRcv.Name = "colChkRcv";
            this.colChkRcv.Width = 30;
            // 
            // col受信器ID
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.col受信器ID.DefaultCellStyle = dataGridViewCellStyle5;
            this.col受信器ID.HeaderText = "受信器ID";
            this.col受信器ID.MinimumWidth = 2;
            this.col受信器ID.Name = "col受信器ID";
            this.col受信器ID.ReadOnly = true;
            this.col受信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col受信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col受信器ID.Width = 74;
            // 
            // col受信器名称
            // 
            this.col受信器名称.HeaderText = "受信器名称";
            this.col受信器名称.MaxInputLength = 12;
            this.col受信器名称.Name = "col受信器名称";
            this.col受信器名称.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col受信器名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col受信器名称.Width = 165;
            // 
            // colReceiverNo
            // 
            this.colReceiverNo.HeaderText = "登録受信器No";
            this.colReceiverNo.Name = "colReceiverNo";
            this.colReceiverNo.Visible = false;
            // 
            // tabTrnName
            // 
            this.tabTrnName.Controls.Add(this.pnTrnName);
            this.tabTrnName.Location = new System.Drawing.Point(4, 26);
            this.tabTrnName.Name = "tabTrnName";
            this.tabTrnName.Size = new System.Drawing.Size(706, 530);
            this.tabTrnName.TabIndex = 7;
            this.tabTrnName.Text = "送信器名称";
            this.tabTrnName.UseVisualStyleBackColor = true;
            // 
            // pnTrnName
            // 
            this.pnTrnName.Controls.Add(this.gpTransmitter);
            this.pnTrnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTrnName.Location = new System.Drawing.Point(0, 0);
            this.pnTrnName.Name = "pnTrnName";
            this.pnTrnName.Size = new System.Drawing.Size(706, 530);
            this.pnTrnName.TabIndex = 0;
            // 
            // gpTransmitter
            // 
            this.gpTransmitter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpTransmitter.Controls.Add(this.btnDeleteTrn);
            this.gpTransmitter.Controls.Add(this.dgvTransmitter);
            this.gpTransmitter.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpTransmitter.Location = new System.Drawing.Point(3, 12);
            this.gpTransmitter.Name = "gpTransmitter";
            this.gpTransmitter.Size = new System.Drawing.Size(700, 478);
            this.gpTransmitter.TabIndex = 104;
            this.gpTransmitter.TabStop = false;
            this.gpTransmitter.Text = "送信器";
            this.gpTransmitter.UseCompatibleTextRendering = true;
            // 
            // btnDeleteTrn
            // 
            this.btnDeleteTrn.Enabled = false;
            this.btnDeleteTrn.Location = new System.Drawing.Point(5, 430);
            this.btnDeleteTrn.Name = "btnDeleteTrn";
            this.btnDeleteTrn.Size = new System.Drawing.Size(119, 27);
            this.btnDeleteTrn.TabIndex = 103;
            this.btnDeleteTrn.Text = "削除";
            this.btnDeleteTrn.UseCompatibleTextRendering = true;
            this.btnDeleteTrn.UseVisualStyleBackColor = true;
            this.btnDeleteTrn.Click += new System.EventHandler(this.btnDeleteTrn_Click);
            // 
            // dgvTransmitter
            // 
            this.dgvTransmitter.AllowUserToAddRows = false;
            this.dgvTransmitter.AllowUserToDeleteRows = false;
            this.dgvTransmitter.AllowUserToResizeColumns = false;
            this.dgvTransmitter.AllowUserToResizeRows = false;
            this.dgvTransmitter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTransmitter.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransmitter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvTransmitter.ColumnHeadersHeight = 19;
            this.dgvTransmitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTransmitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChkTrn,
            this.col送信器ID,
            this.col送信器名称,
            this.col登録受信器名称,
            this.colグループ,
            this.col収録データ数,
            this.colReg,
            this.colグループNo});
            this.dgvTransmitter.EnableHeadersVisualStyles = false;
            this.dgvTransmitter.Location = new System.Drawing.Point(4, 22);
            this.dgvTransmitter.MultiSelect = false;
            this.dgvTransmitter.Name = "dgvTransmitter";
            this.dgvTransmitter.RowHeadersVisible = false;
            this.dgvTransmitter.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitter.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvTransmitter.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitter.RowTemplate.Height = 20;
            this.dgvTransmitter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTransmitter.Size = new System.Drawing.Size(692, 391);
            this.dgvTransmitter.TabIndex = 102;
            this.dgvTransmitter.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransmitter_CellEndEdit);
            this.dgvTransmitter.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransmitter_CellEnter);
            this.dgvTransmitter.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvTransmitter_CellValidating);
            this.dgvTransmitter.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransmitter_CellValueChanged);
            this.dgvTransmitter.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvTransmitter_CurrentCellDirtyStateChanged);
            this.dgvTransmitter.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvTransmitter_EditingControlShowing);
            // 
            // colChkTrn
            // 
            this.colChkTrn.HeaderText = "";
            this.colChkTrn.Name = "colChkTrn";
            this.colChkTrn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colChkTrn.Width = 30;
            // 
            // col送信器ID
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.col送信器ID.DefaultCellStyle = dataGridViewCellStyle8;
            this.col送信器ID.HeaderText = "送信器ID";
            this.col送信器ID.MinimumWidth = 2;
            this.col送信器ID.Name = "col送信器ID";
            this.col送信器ID.ReadOnly = true;
            this.col送信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器ID.Width = 74;
            // 
            // col送信器名称
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col送信器名称.DefaultCellStyle = dataGridViewCellStyle9;
            this.col送信器名称.HeaderText = "送信器名称";
            this.col送信器名称.MaxInputLength = 12;
            this.col送信器名称.Name = "col送信器名称";
            this.col送信器名称.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名称.Width = 165;
            // 
            // col登録受信器名称
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col登録受信器名称.DefaultCellStyle = dataGridViewCellStyle10;
            this.col登録受信器名称.HeaderText = "登録受信器名称";
            this.col登録受信器名称.Name = "col登録受信器名称";
            this.col登録受信器名称.ReadOnly = true;
            this.col登録受信器名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col登録受信器名称.Width = 165;
            // 
            // colグループ
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colグループ.DefaultCellStyle = dataGridViewCellStyle11;
            this.colグループ.HeaderText = "グループ";
            this.colグループ.Name = "colグループ";
            this.colグループ.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colグループ.Width = 159;
            // 
            // col収録データ数
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.col収録データ数.DefaultCellStyle = dataGridViewCellStyle12;
            this.col収録データ数.HeaderText = "収録データ数";
            this.col収録データ数.Name = "col収録データ数";
            this.col収録データ数.ReadOnly = true;
            this.col収録データ数.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col収録データ数.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col収録データ数.Width = 87;
            // 
            // colReg
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colReg.DefaultCellStyle = dataGridViewCellStyle13;
            this.colReg.HeaderText = "登録";
            this.colReg.Name = "colReg";
            this.colReg.Visible = false;
            // 
            // colグループNo
            // 
            this.colグループNo.HeaderText = "グループNo";
            this.colグループNo.Name = "colグループNo";
            this.colグループNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colグループNo.Visible = false;
            // 
            // tabGroup
            // 
            this.tabGroup.Controls.Add(this.pnGroup);
            this.tabGroup.Location = new System.Drawing.Point(4, 26);
            this.tabGroup.Name = "tabGroup";
            this.tabGroup.Size = new System.Drawing.Size(706, 530);
            this.tabGroup.TabIndex = 8;
            this.tabGroup.Text = "グループ名称";
            this.tabGroup.UseVisualStyleBackColor = true;
            // 
            // pnGroup
            // 
            this.pnGroup.Controls.Add(this.gpGroup);
            this.pnGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnGroup.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.pnGroup.Location = new System.Drawing.Point(0, 0);
            this.pnGroup.Name = "pnGroup";
            this.pnGroup.Size = new System.Drawing.Size(706, 530);
            this.pnGroup.TabIndex = 1;
            // 
            // gpGroup
            // 
            this.gpGroup.Controls.Add(this.dgvGroup);
            this.gpGroup.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpGroup.Location = new System.Drawing.Point(3, 12);
            this.gpGroup.Name = "gpGroup";
            this.gpGroup.Size = new System.Drawing.Size(695, 365);
            this.gpGroup.TabIndex = 104;
            this.gpGroup.TabStop = false;
            this.gpGroup.Text = "グループ";
            this.gpGroup.UseCompatibleTextRendering = true;
            // 
            // dgvGroup
            // 
            this.dgvGroup.AllowUserToAddRows = false;
            this.dgvGroup.AllowUserToDeleteRows = false;
            this.dgvGroup.AllowUserToResizeColumns = false;
            this.dgvGroup.AllowUserToResizeRows = false;
            this.dgvGroup.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvGroup.ColumnHeadersHeight = 22;
            this.dgvGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colグループ番号,
            this.colグループ名称,
            this.colグループカラー,
            this.colRepotTitle,
            this.col日報出力,
            this.col日報設定,
            this.col月報出力,
            this.col月報設定});
            this.dgvGroup.EnableHeadersVisualStyles = false;
            this.dgvGroup.ImeMode = System.Windows.Forms.ImeMode.On;
            this.dgvGroup.Location = new System.Drawing.Point(4, 20);
            this.dgvGroup.MultiSelect = false;
            this.dgvGroup.Name = "dgvGroup";
            this.dgvGroup.RowHeadersVisible = false;
            this.dgvGroup.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.dgvGroup.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvGroup.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvGroup.Size = new System.Drawing.Size(685, 333);
            this.dgvGroup.TabIndex = 103;
            this.dgvGroup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroup_CellClick);
            this.dgvGroup.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroup_CellContentClick);
            this.dgvGroup.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvGroup_CellValidating);
            this.dgvGroup.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvGroup_CurrentCellDirtyStateChanged);
            this.dgvGroup.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvGroup_EditingControlShowing);
            // 
            // colグループ番号
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colグループ番号.DefaultCellStyle = dataGridViewCellStyle16;
            this.colグループ番号.HeaderText = "グループ番号";
            this.colグループ番号.Name = "colグループ番号";
            this.colグループ番号.ReadOnly = true;
            this.colグループ番号.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colグループ番号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colグループ番号.Width = 85;
            // 
            // colグループ名称
            // 
            this.colグループ名称.HeaderText = "グループ名称";
            this.colグループ名称.MaxInputLength = 12;
            this.colグループ名称.Name = "colグループ名称";
            this.colグループ名称.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colグループ名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colグループ名称.Width = 160;
            // 
            // colグループカラー
            // 
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            this.colグループカラー.DefaultCellStyle = dataGridViewCellStyle17;
            this.colグループカラー.HeaderText = "グループカラー";
            this.colグループカラー.Name = "colグループカラー";
            this.colグループカラー.ReadOnly = true;
            this.colグループカラー.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colグループカラー.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colグループカラー.Width = 95;
            // 
            // colRepotTitle
            // 
            this.colRepotTitle.HeaderText = "日報/月報タイトル";
            this.colRepotTitle.MaxInputLength = 12;
            this.colRepotTitle.Name = "colRepotTitle";
            this.colRepotTitle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRepotTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRepotTitle.Visible = false;
            this.colRepotTitle.Width = 160;
            // 
            // col日報出力
            // 
            this.col日報出力.HeaderText = "日報出力";
            this.col日報出力.Name = "col日報出力";
            this.col日報出力.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col日報出力.Width = 80;
            // 
            // col日報設定
            // 
            this.col日報設定.HeaderText = "日報設定";
            this.col日報設定.Name = "col日報設定";
            this.col日報設定.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col日報設定.Text = "";
            this.col日報設定.Width = 80;
            // 
            // col月報出力
            // 
            this.col月報出力.HeaderText = "月報出力";
            this.col月報出力.Name = "col月報出力";
            this.col月報出力.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col月報出力.Width = 80;
            // 
            // col月報設定
            // 
            this.col月報設定.HeaderText = "月報設定";
            this.col月報設定.Name = "col月報設定";
            this.col月報設定.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col月報設定.Width = 80;
            // 
            // tabGraphic
            // 
            this.tabGraphic.Controls.Add(this.pnGraphic);
            this.tabGraphic.Location = new System.Drawing.Point(4, 26);
            this.tabGraphic.Name = "tabGraphic";
            this.tabGraphic.Size = new System.Drawing.Size(706, 530);
            this.tabGraphic.TabIndex = 11;
            this.tabGraphic.Text = "グラフィックモニタ設定";
            this.tabGraphic.UseVisualStyleBackColor = true;
            // 
            // pnGraphic
            // 
            this.pnGraphic.Controls.Add(this.gbGraphic);
            this.pnGraphic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnGraphic.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.pnGraphic.Location = new System.Drawing.Point(0, 0);
            this.pnGraphic.Name = "pnGraphic";
            this.pnGraphic.Size = new System.Drawing.Size(706, 530);
            this.pnGraphic.TabIndex = 2;
            // 
            // gbGraphic
            // 
            this.gbGraphic.Controls.Add(this.dgvGraphic);
            this.gbGraphic.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gbGraphic.Location = new System.Drawing.Point(3, 12);
            this.gbGraphic.Name = "gbGraphic";
            this.gbGraphic.Size = new System.Drawing.Size(568, 355);
            this.gbGraphic.TabIndex = 104;
            this.gbGraphic.TabStop = false;
            this.gbGraphic.Text = "グラフィックモニタ";
            this.gbGraphic.UseCompatibleTextRendering = true;
            // 
            // dgvGraphic
            // 
            this.dgvGraphic.AllowUserToAddRows = false;
            this.dgvGraphic.AllowUserToDeleteRows = false;
            this.dgvGraphic.AllowUserToResizeColumns = false;
            this.dgvGraphic.AllowUserToResizeRows = false;
            this.dgvGraphic.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGraphic.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvGraphic.ColumnHeadersHeight = 22;
            this.dgvGraphic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGraphic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col画面番号,
            this.col画面名称,
            this.colメニューカラー,
            this.coldisp,
            this.coldelete});
            this.dgvGraphic.EnableHeadersVisualStyles = false;
            this.dgvGraphic.ImeMode = System.Windows.Forms.ImeMode.On;
            this.dgvGraphic.Location = new System.Drawing.Point(18, 19);
            this.dgvGraphic.MultiSelect = false;
            this.dgvGraphic.Name = "dgvGraphic";
            this.dgvGraphic.RowHeadersVisible = false;
            this.dgvGraphic.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.dgvGraphic.RowsDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvGraphic.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvGraphic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvGraphic.Size = new System.Drawing.Size(541, 327);
            this.dgvGraphic.TabIndex = 103;
            this.dgvGraphic.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGraphic_CellClick);
            this.dgvGraphic.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGraphic_CellContentClick);
            this.dgvGraphic.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvGraphic_CellValidating);
            this.dgvGraphic.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvGraphic_CurrentCellDirtyStateChanged);
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.pnReport);
            this.tabReport.Location = new System.Drawing.Point(4, 26);
            this.tabReport.Name = "tabReport";
            this.tabReport.Size = new System.Drawing.Size(706, 530);
            this.tabReport.TabIndex = 12;
            this.tabReport.Text = "日報/月報";
            this.tabReport.UseVisualStyleBackColor = true;
            // 
            // pnReport
            // 
            this.pnReport.Controls.Add(this.groupBox5);
            this.pnReport.Controls.Add(this.groupBox2);
            this.pnReport.Controls.Add(this.label37);
            this.pnReport.Controls.Add(this.groupBox3);
            this.pnReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReport.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.pnReport.Location = new System.Drawing.Point(0, 0);
            this.pnReport.Name = "pnReport";
            this.pnReport.Size = new System.Drawing.Size(706, 530);
            this.pnReport.TabIndex = 3;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkFormat3);
            this.groupBox5.Controls.Add(this.chkFormat2);
            this.groupBox5.Controls.Add(this.chkFormat1);
            this.groupBox5.Location = new System.Drawing.Point(21, 47);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(167, 102);
            this.groupBox5.TabIndex = 189;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "出力フォーマット";
            this.groupBox5.UseCompatibleTextRendering = true;
            // 
            // chkFormat3
            // 
            this.chkFormat3.AutoSize = true;
            this.chkFormat3.Checked = true;
            this.chkFormat3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFormat3.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.chkFormat3.Location = new System.Drawing.Point(20, 70);
            this.chkFormat3.Name = "chkFormat3";
            this.chkFormat3.Size = new System.Drawing.Size(102, 19);
            this.chkFormat3.TabIndex = 143;
            this.chkFormat3.Text = "レポート(集約)";
            this.chkFormat3.UseCompatibleTextRendering = true;
            this.chkFormat3.UseVisualStyleBackColor = true;
            // 
            // chkFormat2
            // 
            this.chkFormat2.AutoSize = true;
            this.chkFormat2.Checked = true;
            this.chkFormat2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFormat2.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.chkFormat2.Location = new System.Drawing.Point(20, 45);
            this.chkFormat2.Name = "chkFormat2";
            this.chkFormat2.Size = new System.Drawing.Size(102, 19);
            this.chkFormat2.TabIndex = 142;
            this.chkFormat2.Text = "レポート(詳細)";
            this.chkFormat2.UseCompatibleTextRendering = true;
            this.chkFormat2.UseVisualStyleBackColor = true;
            // 
            // chkFormat1
            // 
            this.chkFormat1.AutoSize = true;
            this.chkFormat1.Checked = true;
            this.chkFormat1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFormat1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.chkFormat1.Location = new System.Drawing.Point(20, 21);
            this.chkFormat1.Name = "chkFormat1";
            this.chkFormat1.Size = new System.Drawing.Size(53, 19);
            this.chkFormat1.TabIndex = 141;
            this.chkFormat1.Text = "グラフ";
            this.chkFormat1.UseCompatibleTextRendering = true;
            this.chkFormat1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label43);
            this.groupBox2.Controls.Add(this.txtPDFPath);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.btnPDFSansyou);
            this.groupBox2.Location = new System.Drawing.Point(21, 159);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(641, 198);
            this.groupBox2.TabIndex = 154;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "自動出力設定";
            this.groupBox2.UseCompatibleTextRendering = true;
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label43.Location = new System.Drawing.Point(319, 80);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(242, 98);
            this.label43.TabIndex = 252;
            this.label43.Text = "※自動出力時間は、起算日時と同じか後ろの時刻である必要があります。\r\n\r\n「基本設定」の収録データ自動収集時刻を自動出力時間より3時間以上前に設定することを推奨します。";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label43.UseCompatibleTextRendering = true;
            // 
            // txtPDFPath
            // 
            this.txtPDFPath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtPDFPath.Location = new System.Drawing.Point(124, 30);
            this.txtPDFPath.MaxLength = 259;
            this.txtPDFPath.Name = "txtPDFPath";
            this.txtPDFPath.pIsPaste = true;
            this.txtPDFPath.pMaxByteLength = 1000;
            this.txtPDFPath.Size = new System.Drawing.Size(406, 21);
            this.txtPDFPath.TabIndex = 249;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.cmbMonthMin);
            this.groupBox1.Controls.Add(this.cmbMonthHour);
            this.groupBox1.Controls.Add(this.lblMin);
            this.groupBox1.Controls.Add(this.label41);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.cmbDayMin);
            this.groupBox1.Controls.Add(this.lblDays);
            this.groupBox1.Controls.Add(this.cmbDayHour);
            this.groupBox1.Controls.Add(this.cmbMonthDay);
            this.groupBox1.Controls.Add(this.lblHour);
            this.groupBox1.Location = new System.Drawing.Point(17, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(289, 110);
            this.groupBox1.TabIndex = 147;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "自動出力時間";
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label39.Location = new System.Drawing.Point(262, 77);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(24, 21);
            this.label39.TabIndex = 153;
            this.label39.Text = "分";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label39.UseCompatibleTextRendering = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(17, 77);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(32, 18);
            this.label38.TabIndex = 144;
            this.label38.Text = "月報";
            this.label38.UseCompatibleTextRendering = true;
            // 
            // cmbMonthMin
            // 
            this.cmbMonthMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonthMin.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbMonthMin.FormattingEnabled = true;
            this.cmbMonthMin.Location = new System.Drawing.Point(208, 74);
            this.cmbMonthMin.Name = "cmbMonthMin";
            this.cmbMonthMin.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMonthMin.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMonthMin.pCheckValue = null;
            this.cmbMonthMin.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMonthMin.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMonthMin.Size = new System.Drawing.Size(48, 21);
            this.cmbMonthMin.TabIndex = 152;
            // 
            // cmbMonthHour
            // 
            this.cmbMonthHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonthHour.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbMonthHour.FormattingEnabled = true;
            this.cmbMonthHour.Location = new System.Drawing.Point(129, 74);
            this.cmbMonthHour.Name = "cmbMonthHour";
            this.cmbMonthHour.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMonthHour.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMonthHour.pCheckValue = null;
            this.cmbMonthHour.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMonthHour.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMonthHour.Size = new System.Drawing.Size(48, 21);
            this.cmbMonthHour.TabIndex = 150;
            // 
            // lblMin
            // 
            this.lblMin.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMin.Location = new System.Drawing.Point(262, 35);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(24, 21);
            this.lblMin.TabIndex = 149;
            this.lblMin.Text = "分";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMin.UseCompatibleTextRendering = true;
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label41.Location = new System.Drawing.Point(181, 77);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(27, 21);
            this.label41.TabIndex = 151;
            this.label41.Text = "時";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label41.UseCompatibleTextRendering = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(17, 35);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(32, 18);
            this.label40.TabIndex = 143;
            this.label40.Text = "日報";
            this.label40.UseCompatibleTextRendering = true;
            // 
            // cmbDayMin
            // 
            this.cmbDayMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayMin.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbDayMin.FormattingEnabled = true;
            this.cmbDayMin.Location = new System.Drawing.Point(208, 32);
            this.cmbDayMin.Name = "cmbDayMin";
            this.cmbDayMin.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbDayMin.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbDayMin.pCheckValue = null;
            this.cmbDayMin.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbDayMin.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbDayMin.Size = new System.Drawing.Size(48, 21);
            this.cmbDayMin.TabIndex = 146;
            // 
            // lblDays
            // 
            this.lblDays.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblDays.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDays.Location = new System.Drawing.Point(105, 77);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(21, 19);
            this.lblDays.TabIndex = 148;
            this.lblDays.Text = "日";
            this.lblDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDays.UseCompatibleTextRendering = true;
            // 
            // cmbDayHour
            // 
            this.cmbDayHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayHour.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbDayHour.FormattingEnabled = true;
            this.cmbDayHour.Location = new System.Drawing.Point(129, 32);
            this.cmbDayHour.Name = "cmbDayHour";
            this.cmbDayHour.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbDayHour.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbDayHour.pCheckValue = null;
            this.cmbDayHour.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbDayHour.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbDayHour.Size = new System.Drawing.Size(48, 21);
            this.cmbDayHour.TabIndex = 144;
            // 
            // cmbMonthDay
            // 
            this.cmbMonthDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonthDay.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbMonthDay.FormattingEnabled = true;
            this.cmbMonthDay.Location = new System.Drawing.Point(58, 74);
            this.cmbMonthDay.Name = "cmbMonthDay";
            this.cmbMonthDay.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMonthDay.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMonthDay.pCheckValue = null;
            this.cmbMonthDay.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMonthDay.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMonthDay.Size = new System.Drawing.Size(42, 21);
            this.cmbMonthDay.TabIndex = 147;
            // 
            // lblHour
            // 
            this.lblHour.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblHour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHour.Location = new System.Drawing.Point(181, 35);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(27, 21);
            this.lblHour.TabIndex = 145;
            this.lblHour.Text = "時";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHour.UseCompatibleTextRendering = true;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label42.Location = new System.Drawing.Point(11, 32);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(106, 18);
            this.label42.TabIndex = 251;
            this.label42.Text = "PDF出力フォルダ";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label42.UseCompatibleTextRendering = true;
            // 
            // btnPDFSansyou
            // 
            this.btnPDFSansyou.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnPDFSansyou.Location = new System.Drawing.Point(534, 30);
            this.btnPDFSansyou.Name = "btnPDFSansyou";
            this.btnPDFSansyou.Size = new System.Drawing.Size(58, 23);
            this.btnPDFSansyou.TabIndex = 250;
            this.btnPDFSansyou.Text = "参照";
            this.btnPDFSansyou.UseCompatibleTextRendering = true;
            this.btnPDFSansyou.UseVisualStyleBackColor = true;
            this.btnPDFSansyou.Click += new System.EventHandler(this.btnPDFSansyou_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label37.Location = new System.Drawing.Point(12, 17);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(374, 21);
            this.label37.TabIndex = 143;
            this.label37.Text = "※日報/月報の詳細設定はグループ設定で行ってください";
            this.label37.UseCompatibleTextRendering = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this.cmbReportBaseDay);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.label34);
            this.groupBox3.Controls.Add(this.label33);
            this.groupBox3.Controls.Add(this.cmbReportBaseHour);
            this.groupBox3.Location = new System.Drawing.Point(21, 363);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(181, 127);
            this.groupBox3.TabIndex = 140;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "起算日時設定";
            this.groupBox3.UseCompatibleTextRendering = true;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label36.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label36.Location = new System.Drawing.Point(72, 98);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(27, 21);
            this.label36.TabIndex = 146;
            this.label36.Text = "日";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label36.UseCompatibleTextRendering = true;
            // 
            // cmbReportBaseDay
            // 
            this.cmbReportBaseDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportBaseDay.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbReportBaseDay.FormattingEnabled = true;
            this.cmbReportBaseDay.Location = new System.Drawing.Point(20, 95);
            this.cmbReportBaseDay.Name = "cmbReportBaseDay";
            this.cmbReportBaseDay.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbReportBaseDay.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbReportBaseDay.pCheckValue = null;
            this.cmbReportBaseDay.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbReportBaseDay.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbReportBaseDay.Size = new System.Drawing.Size(48, 21);
            this.cmbReportBaseDay.TabIndex = 145;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(17, 77);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(46, 18);
            this.label35.TabIndex = 144;
            this.label35.Text = "起算日";
            this.label35.UseCompatibleTextRendering = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(17, 24);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(46, 18);
            this.label34.TabIndex = 143;
            this.label34.Text = "起算時";
            this.label34.UseCompatibleTextRendering = true;
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label33.Location = new System.Drawing.Point(72, 50);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(27, 21);
            this.label33.TabIndex = 142;
            this.label33.Text = "時";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label33.UseCompatibleTextRendering = true;
            // 
            // cmbReportBaseHour
            // 
            this.cmbReportBaseHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportBaseHour.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbReportBaseHour.FormattingEnabled = true;
            this.cmbReportBaseHour.Location = new System.Drawing.Point(20, 47);
            this.cmbReportBaseHour.Name = "cmbReportBaseHour";
            this.cmbReportBaseHour.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbReportBaseHour.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbReportBaseHour.pCheckValue = null;
            this.cmbReportBaseHour.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbReportBaseHour.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbReportBaseHour.Size = new System.Drawing.Size(48, 21);
            this.cmbReportBaseHour.TabIndex = 141;
            // 
            // tabMail1
            // 
            this.tabMail1.Controls.Add(this.pnMail1);
            this.tabMail1.Location = new System.Drawing.Point(4, 26);
            this.tabMail1.Name = "tabMail1";
            this.tabMail1.Size = new System.Drawing.Size(706, 530);
            this.tabMail1.TabIndex = 3;
            this.tabMail1.Text = "メール設定1";
            this.tabMail1.UseVisualStyleBackColor = true;
            // 
            // pnMail1
            // 
            this.pnMail1.Controls.Add(this.gpSmtpServer);
            this.pnMail1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMail1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.pnMail1.Location = new System.Drawing.Point(0, 0);
            this.pnMail1.Name = "pnMail1";
            this.pnMail1.Size = new System.Drawing.Size(706, 530);
            this.pnMail1.TabIndex = 0;
            // 
            // gpSmtpServer
            // 
            this.gpSmtpServer.Controls.Add(this.chkSmtpAuth);
            this.gpSmtpServer.Controls.Add(this.rdosmtp);
            this.gpSmtpServer.Controls.Add(this.rdopop);
            this.gpSmtpServer.Controls.Add(this.gpSmtpAuth);
            this.gpSmtpServer.Controls.Add(this.gpPopBeforeSmtp);
            this.gpSmtpServer.Controls.Add(this.groupBox4);
            this.gpSmtpServer.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpSmtpServer.Location = new System.Drawing.Point(14, 12);
            this.gpSmtpServer.Name = "gpSmtpServer";
            this.gpSmtpServer.Size = new System.Drawing.Size(667, 476);
            this.gpSmtpServer.TabIndex = 93;
            this.gpSmtpServer.TabStop = false;
            this.gpSmtpServer.Text = "メール設定";
            this.gpSmtpServer.UseCompatibleTextRendering = true;
            // 
            // chkSmtpAuth
            // 
            this.chkSmtpAuth.AutoSize = true;
            this.chkSmtpAuth.Checked = true;
            this.chkSmtpAuth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSmtpAuth.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.chkSmtpAuth.Location = new System.Drawing.Point(17, 148);
            this.chkSmtpAuth.Name = "chkSmtpAuth";
            this.chkSmtpAuth.Size = new System.Drawing.Size(171, 19);
            this.chkSmtpAuth.TabIndex = 108;
            this.chkSmtpAuth.Text = "SMTPサーバは認証が必要";
            this.chkSmtpAuth.UseCompatibleTextRendering = true;
            this.chkSmtpAuth.UseVisualStyleBackColor = true;
            this.chkSmtpAuth.CheckedChanged += new System.EventHandler(this.chkSMTPAuth_CheckedChanged);
            // 
            // rdosmtp
            // 
            this.rdosmtp.AutoSize = true;
            this.rdosmtp.BackColor = System.Drawing.Color.White;
            this.rdosmtp.Checked = true;
            this.rdosmtp.Location = new System.Drawing.Point(50, 179);
            this.rdosmtp.Name = "rdosmtp";
            this.rdosmtp.Size = new System.Drawing.Size(127, 19);
            this.rdosmtp.TabIndex = 105;
            this.rdosmtp.TabStop = true;
            this.rdosmtp.Text = "SMTP送信時認証";
            this.rdosmtp.UseCompatibleTextRendering = true;
            this.rdosmtp.UseVisualStyleBackColor = false;
            this.rdosmtp.CheckedChanged += new System.EventHandler(this.rdosmtp_CheckedChanged);
            // 
            // rdopop
            // 
            this.rdopop.AutoSize = true;
            this.rdopop.BackColor = System.Drawing.Color.White;
            this.rdopop.Location = new System.Drawing.Point(356, 179);
            this.rdopop.Name = "rdopop";
            this.rdopop.Size = new System.Drawing.Size(157, 19);
            this.rdopop.TabIndex = 106;
            this.rdopop.Text = "POP before SMTP設定";
            this.rdopop.UseCompatibleTextRendering = true;
            this.rdopop.UseVisualStyleBackColor = false;
            this.rdopop.CheckedChanged += new System.EventHandler(this.rdopop_CheckedChanged);
            // 
            // gpSmtpAuth
            // 
            this.gpSmtpAuth.Controls.Add(this.gpsmtp);
            this.gpSmtpAuth.Location = new System.Drawing.Point(31, 182);
            this.gpSmtpAuth.Name = "gpSmtpAuth";
            this.gpSmtpAuth.Size = new System.Drawing.Size(290, 137);
            this.gpSmtpAuth.TabIndex = 103;
            this.gpSmtpAuth.TabStop = false;
            this.gpSmtpAuth.UseCompatibleTextRendering = true;
            // 
            // gpsmtp
            // 
            this.gpsmtp.Controls.Add(this.label5);
            this.gpsmtp.Controls.Add(this.txtSmtpUser);
            this.gpsmtp.Controls.Add(this.cmbSSLTLS);
            this.gpsmtp.Controls.Add(this.txtSmtpPass);
            this.gpsmtp.Controls.Add(this.label19);
            this.gpsmtp.Controls.Add(this.label3);
            this.gpsmtp.Location = new System.Drawing.Point(11, 18);
            this.gpsmtp.Name = "gpsmtp";
            this.gpsmtp.Size = new System.Drawing.Size(270, 107);
            this.gpsmtp.TabIndex = 33;
            this.gpsmtp.TabStop = false;
            this.gpsmtp.UseCompatibleTextRendering = true;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label5.Location = new System.Drawing.Point(6, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 23);
            this.label5.TabIndex = 95;
            this.label5.Text = "接続の保護";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.UseCompatibleTextRendering = true;
            // 
            // txtSmtpUser
            // 
            this.txtSmtpUser.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtSmtpUser.Location = new System.Drawing.Point(97, 17);
            this.txtSmtpUser.MaxLength = 256;
            this.txtSmtpUser.Name = "txtSmtpUser";
            this.txtSmtpUser.pIsPaste = true;
            this.txtSmtpUser.Size = new System.Drawing.Size(164, 21);
            this.txtSmtpUser.TabIndex = 4;
            // 
            // cmbSSLTLS
            // 
            this.cmbSSLTLS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSLTLS.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbSSLTLS.FormattingEnabled = true;
            this.cmbSSLTLS.Items.AddRange(new object[] {
            "無し",
            "SSL/TLS",
            "STARTTLS"});
            this.cmbSSLTLS.Location = new System.Drawing.Point(97, 76);
            this.cmbSSLTLS.Name = "cmbSSLTLS";
            this.cmbSSLTLS.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbSSLTLS.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbSSLTLS.pCheckValue = null;
            this.cmbSSLTLS.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbSSLTLS.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbSSLTLS.Size = new System.Drawing.Size(126, 21);
            this.cmbSSLTLS.TabIndex = 94;
            this.cmbSSLTLS.SelectedIndexChanged += new System.EventHandler(this.cmbSSLTLS_SelectedIndexChanged);
            // 
            // txtSmtpPass
            // 
            this.txtSmtpPass.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtSmtpPass.Location = new System.Drawing.Point(97, 46);
            this.txtSmtpPass.MaxLength = 256;
            this.txtSmtpPass.Name = "txtSmtpPass";
            this.txtSmtpPass.PasswordChar = '*';
            this.txtSmtpPass.pIsPaste = true;
            this.txtSmtpPass.Size = new System.Drawing.Size(164, 21);
            this.txtSmtpPass.TabIndex = 5;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label19.Location = new System.Drawing.Point(8, 17);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(86, 23);
            this.label19.TabIndex = 28;
            this.label19.Text = "ユーザID";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label19.UseCompatibleTextRendering = true;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label3.Location = new System.Drawing.Point(11, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 23);
            this.label3.TabIndex = 30;
            this.label3.Text = "パスワード";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.UseCompatibleTextRendering = true;
            // 
            // gpPopBeforeSmtp
            // 
            this.gpPopBeforeSmtp.Controls.Add(this.gpPop);
            this.gpPopBeforeSmtp.Location = new System.Drawing.Point(330, 182);
            this.gpPopBeforeSmtp.Name = "gpPopBeforeSmtp";
            this.gpPopBeforeSmtp.Size = new System.Drawing.Size(318, 177);
            this.gpPopBeforeSmtp.TabIndex = 104;
            this.gpPopBeforeSmtp.TabStop = false;
            this.gpPopBeforeSmtp.UseCompatibleTextRendering = true;
            // 
            // gpPop
            // 
            this.gpPop.Controls.Add(this.txtPopPort);
            this.gpPop.Controls.Add(this.txtPopServer);
            this.gpPop.Controls.Add(this.txtPopPassword);
            this.gpPop.Controls.Add(this.txtPopAccount);
            this.gpPop.Controls.Add(this.label26);
            this.gpPop.Controls.Add(this.label23);
            this.gpPop.Controls.Add(this.label25);
            this.gpPop.Controls.Add(this.label24);
            this.gpPop.Enabled = false;
            this.gpPop.Location = new System.Drawing.Point(6, 18);
            this.gpPop.Name = "gpPop";
            this.gpPop.Size = new System.Drawing.Size(306, 148);
            this.gpPop.TabIndex = 34;
            this.gpPop.TabStop = false;
            this.gpPop.UseCompatibleTextRendering = true;
            // 
            // txtPopPort
            // 
            this.txtPopPort.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtPopPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPopPort.Location = new System.Drawing.Point(111, 49);
            this.txtPopPort.MaxLength = 5;
            this.txtPopPort.Name = "txtPopPort";
            this.txtPopPort.pDecimalLength = 0;
            this.txtPopPort.pMaxNum = 65535D;
            this.txtPopPort.pMinNum = 1D;
            this.txtPopPort.Size = new System.Drawing.Size(175, 21);
            this.txtPopPort.TabIndex = 8;
            this.txtPopPort.Text = "110";
            // 
            // txtPopServer
            // 
            this.txtPopServer.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtPopServer.Location = new System.Drawing.Point(111, 17);
            this.txtPopServer.MaxLength = 256;
            this.txtPopServer.Name = "txtPopServer";
            this.txtPopServer.pIsPaste = true;
            this.txtPopServer.Size = new System.Drawing.Size(175, 21);
            this.txtPopServer.TabIndex = 7;
            // 
            // txtPopPassword
            // 
            this.txtPopPassword.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtPopPassword.Location = new System.Drawing.Point(111, 115);
            this.txtPopPassword.MaxLength = 256;
            this.txtPopPassword.Name = "txtPopPassword";
            this.txtPopPassword.PasswordChar = '*';
            this.txtPopPassword.pIsPaste = true;
            this.txtPopPassword.Size = new System.Drawing.Size(164, 21);
            this.txtPopPassword.TabIndex = 10;
            // 
            // txtPopAccount
            // 
            this.txtPopAccount.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtPopAccount.Location = new System.Drawing.Point(111, 80);
            this.txtPopAccount.MaxLength = 256;
            this.txtPopAccount.Name = "txtPopAccount";
            this.txtPopAccount.pIsPaste = true;
            this.txtPopAccount.Size = new System.Drawing.Size(164, 21);
            this.txtPopAccount.TabIndex = 9;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label26.Location = new System.Drawing.Point(21, 17);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(85, 23);
            this.label26.TabIndex = 11;
            this.label26.Text = "POPサーバ";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label26.UseCompatibleTextRendering = true;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label23.Location = new System.Drawing.Point(4, 47);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(102, 23);
            this.label23.TabIndex = 18;
            this.label23.Text = "POPポート番号";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label23.UseCompatibleTextRendering = true;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label25.Location = new System.Drawing.Point(24, 80);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(82, 23);
            this.label25.TabIndex = 20;
            this.label25.Text = "ユーザID";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label25.UseCompatibleTextRendering = true;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label24.Location = new System.Drawing.Point(17, 115);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(89, 23);
            this.label24.TabIndex = 22;
            this.label24.Text = "パスワード";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label24.UseCompatibleTextRendering = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtSmtpServer);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.txtSmtpPort);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.txtFromAddress);
            this.groupBox4.Location = new System.Drawing.Point(16, 22);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(499, 107);
            this.groupBox4.TabIndex = 96;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "基本設定";
            this.groupBox4.UseCompatibleTextRendering = true;
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtSmtpServer.Location = new System.Drawing.Point(126, 19);
            this.txtSmtpServer.MaxLength = 256;
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.pIsPaste = true;
            this.txtSmtpServer.Size = new System.Drawing.Size(175, 21);
            this.txtSmtpServer.TabIndex = 1;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label28.Location = new System.Drawing.Point(11, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(109, 23);
            this.label28.TabIndex = 3;
            this.label28.Text = "SMTPサーバ";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label28.UseCompatibleTextRendering = true;
            // 
            // txtSmtpPort
            // 
            this.txtSmtpPort.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtSmtpPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpPort.Location = new System.Drawing.Point(126, 48);
            this.txtSmtpPort.MaxLength = 5;
            this.txtSmtpPort.Name = "txtSmtpPort";
            this.txtSmtpPort.pDecimalLength = 0;
            this.txtSmtpPort.pMaxNum = 65535D;
            this.txtSmtpPort.pMinNum = 1D;
            this.txtSmtpPort.Size = new System.Drawing.Size(175, 21);
            this.txtSmtpPort.TabIndex = 2;
            this.txtSmtpPort.Text = "25";
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label21.Location = new System.Drawing.Point(11, 46);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(109, 23);
            this.label21.TabIndex = 30;
            this.label21.Text = "SMTPポート番号";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label21.UseCompatibleTextRendering = true;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label32.Location = new System.Drawing.Point(6, 75);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(114, 23);
            this.label32.TabIndex = 32;
            this.label32.Text = "電子メールアドレス";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label32.UseCompatibleTextRendering = true;
            // 
            // txtFromAddress
            // 
            this.txtFromAddress.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtFromAddress.Location = new System.Drawing.Point(126, 77);
            this.txtFromAddress.MaxLength = 256;
            this.txtFromAddress.Name = "txtFromAddress";
            this.txtFromAddress.pIsPaste = true;
            this.txtFromAddress.pMaxByteLength = 256;
            this.txtFromAddress.Size = new System.Drawing.Size(361, 21);
            this.txtFromAddress.TabIndex = 11;
            // 
            // tabMail2
            // 
            this.tabMail2.Controls.Add(this.pnMail2);
            this.tabMail2.Location = new System.Drawing.Point(4, 26);
            this.tabMail2.Name = "tabMail2";
            this.tabMail2.Size = new System.Drawing.Size(706, 530);
            this.tabMail2.TabIndex = 5;
            this.tabMail2.Text = "メール設定2";
            this.tabMail2.UseVisualStyleBackColor = true;
            // 
            // pnMail2
            // 
            this.pnMail2.Controls.Add(this.dgvAddress);
            this.pnMail2.Controls.Add(this.gpMail1);
            this.pnMail2.Controls.Add(this.gpMail5);
            this.pnMail2.Controls.Add(this.gpMail4);
            this.pnMail2.Controls.Add(this.gpMail3);
            this.pnMail2.Controls.Add(this.gpMail2);
            this.pnMail2.Controls.Add(this.btnTestMail);
            this.pnMail2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMail2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnMail2.Location = new System.Drawing.Point(0, 0);
            this.pnMail2.Name = "pnMail2";
            this.pnMail2.Size = new System.Drawing.Size(706, 530);
            this.pnMail2.TabIndex = 106;
            // 
            // dgvAddress
            // 
            this.dgvAddress.AllowUserToAddRows = false;
            this.dgvAddress.AllowUserToDeleteRows = false;
            this.dgvAddress.AllowUserToResizeColumns = false;
            this.dgvAddress.AllowUserToResizeRows = false;
            this.dgvAddress.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAddress.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvAddress.ColumnHeadersHeight = 30;
            this.dgvAddress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAddress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col送信グループ,
            this.col送信先1,
            this.col送信先2,
            this.col送信先3,
            this.col送信先4,
            this.col送信先5});
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAddress.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvAddress.EnableHeadersVisualStyles = false;
            this.dgvAddress.IsCursor = false;
            this.dgvAddress.IsHeaderCheck = true;
            this.dgvAddress.Location = new System.Drawing.Point(4, 247);
            this.dgvAddress.Name = "dgvAddress";
            this.dgvAddress.RowHeadersVisible = false;
            this.dgvAddress.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvAddress.RowsDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvAddress.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvAddress.RowTemplate.Height = 18;
            this.dgvAddress.Size = new System.Drawing.Size(587, 272);
            this.dgvAddress.TabIndex = 56;
            // 
            // col送信グループ
            // 
            this.col送信グループ.HeaderText = "送信グループ";
            this.col送信グループ.Name = "col送信グループ";
            this.col送信グループ.ReadOnly = true;
            this.col送信グループ.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信グループ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信グループ.Width = 165;
            // 
            // col送信先1
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.NullValue = false;
            this.col送信先1.DefaultCellStyle = dataGridViewCellStyle23;
            this.col送信先1.HeaderText = "送信先1";
            this.col送信先1.Name = "col送信先1";
            this.col送信先1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信先1.Width = 80;
            // 
            // col送信先2
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.NullValue = false;
            this.col送信先2.DefaultCellStyle = dataGridViewCellStyle24;
            this.col送信先2.HeaderText = "送信先2";
            this.col送信先2.Name = "col送信先2";
            this.col送信先2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信先2.Width = 80;
            // 
            // col送信先3
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.NullValue = false;
            this.col送信先3.DefaultCellStyle = dataGridViewCellStyle25;
            this.col送信先3.HeaderText = "送信先3";
            this.col送信先3.Name = "col送信先3";
            this.col送信先3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信先3.Width = 80;
            // 
            // col送信先4
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.NullValue = false;
            this.col送信先4.DefaultCellStyle = dataGridViewCellStyle26;
            this.col送信先4.HeaderText = "送信先4";
            this.col送信先4.Name = "col送信先4";
            this.col送信先4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信先4.Width = 80;
            // 
            // col送信先5
            // 
            this.col送信先5.HeaderText = "送信先5";
            this.col送信先5.Name = "col送信先5";
            this.col送信先5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信先5.Width = 80;
            // 
            // gpMail1
            // 
            this.gpMail1.Controls.Add(this.ucSendAddress1);
            this.gpMail1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpMail1.Location = new System.Drawing.Point(12, 6);
            this.gpMail1.Name = "gpMail1";
            this.gpMail1.Size = new System.Drawing.Size(674, 46);
            this.gpMail1.TabIndex = 31;
            this.gpMail1.TabStop = false;
            this.gpMail1.Text = "送信先1";
            this.gpMail1.UseCompatibleTextRendering = true;
            // 
            // ucSendAddress1
            // 
            this.ucSendAddress1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucSendAddress1.Location = new System.Drawing.Point(7, 13);
            this.ucSendAddress1.Margin = new System.Windows.Forms.Padding(4);
            this.ucSendAddress1.Name = "ucSendAddress1";
            this.ucSendAddress1.Size = new System.Drawing.Size(655, 26);
            this.ucSendAddress1.TabIndex = 51;
            // 
            // gpMail5
            // 
            this.gpMail5.Controls.Add(this.ucSendAddress5);
            this.gpMail5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpMail5.Location = new System.Drawing.Point(12, 193);
            this.gpMail5.Name = "gpMail5";
            this.gpMail5.Size = new System.Drawing.Size(674, 46);
            this.gpMail5.TabIndex = 35;
            this.gpMail5.TabStop = false;
            this.gpMail5.Text = "送信先5";
            this.gpMail5.UseCompatibleTextRendering = true;
            // 
            // ucSendAddress5
            // 
            this.ucSendAddress5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucSendAddress5.Location = new System.Drawing.Point(7, 13);
            this.ucSendAddress5.Margin = new System.Windows.Forms.Padding(4);
            this.ucSendAddress5.Name = "ucSendAddress5";
            this.ucSendAddress5.Size = new System.Drawing.Size(655, 26);
            this.ucSendAddress5.TabIndex = 55;
            // 
            // gpMail4
            // 
            this.gpMail4.Controls.Add(this.ucSendAddress4);
            this.gpMail4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpMail4.Location = new System.Drawing.Point(12, 146);
            this.gpMail4.Name = "gpMail4";
            this.gpMail4.Size = new System.Drawing.Size(674, 46);
            this.gpMail4.TabIndex = 34;
            this.gpMail4.TabStop = false;
            this.gpMail4.Text = "送信先4";
            this.gpMail4.UseCompatibleTextRendering = true;
            // 
            // ucSendAddress4
            // 
            this.ucSendAddress4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucSendAddress4.Location = new System.Drawing.Point(7, 13);
            this.ucSendAddress4.Margin = new System.Windows.Forms.Padding(4);
            this.ucSendAddress4.Name = "ucSendAddress4";
            this.ucSendAddress4.Size = new System.Drawing.Size(655, 26);
            this.ucSendAddress4.TabIndex = 54;
            // 
            // gpMail3
            // 
            this.gpMail3.Controls.Add(this.ucSendAddress3);
            this.gpMail3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpMail3.Location = new System.Drawing.Point(13, 100);
            this.gpMail3.Name = "gpMail3";
            this.gpMail3.Size = new System.Drawing.Size(674, 46);
            this.gpMail3.TabIndex = 33;
            this.gpMail3.TabStop = false;
            this.gpMail3.Text = "送信先3";
            this.gpMail3.UseCompatibleTextRendering = true;
            // 
            // ucSendAddress3
            // 
            this.ucSendAddress3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucSendAddress3.Location = new System.Drawing.Point(7, 13);
            this.ucSendAddress3.Margin = new System.Windows.Forms.Padding(4);
            this.ucSendAddress3.Name = "ucSendAddress3";
            this.ucSendAddress3.Size = new System.Drawing.Size(655, 26);
            this.ucSendAddress3.TabIndex = 53;
            // 
            // gpMail2
            // 
            this.gpMail2.Controls.Add(this.ucSendAddress2);
            this.gpMail2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpMail2.Location = new System.Drawing.Point(12, 53);
            this.gpMail2.Name = "gpMail2";
            this.gpMail2.Size = new System.Drawing.Size(674, 46);
            this.gpMail2.TabIndex = 32;
            this.gpMail2.TabStop = false;
            this.gpMail2.Text = "送信先2";
            this.gpMail2.UseCompatibleTextRendering = true;
            // 
            // ucSendAddress2
            // 
            this.ucSendAddress2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucSendAddress2.Location = new System.Drawing.Point(7, 13);
            this.ucSendAddress2.Margin = new System.Windows.Forms.Padding(4);
            this.ucSendAddress2.Name = "ucSendAddress2";
            this.ucSendAddress2.Size = new System.Drawing.Size(655, 26);
            this.ucSendAddress2.TabIndex = 52;
            // 
            // btnTestMail
            // 
            this.btnTestMail.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTestMail.Location = new System.Drawing.Point(15, 524);
            this.btnTestMail.Name = "btnTestMail";
            this.btnTestMail.Size = new System.Drawing.Size(165, 27);
            this.btnTestMail.TabIndex = 105;
            this.btnTestMail.Text = "テストメール一斉送信";
            this.btnTestMail.UseCompatibleTextRendering = true;
            this.btnTestMail.UseVisualStyleBackColor = true;
            this.btnTestMail.Click += new System.EventHandler(this.btnTestMail_Click);
            // 
            // tabCsv
            // 
            this.tabCsv.Controls.Add(this.pnCSV);
            this.tabCsv.Location = new System.Drawing.Point(4, 26);
            this.tabCsv.Name = "tabCsv";
            this.tabCsv.Size = new System.Drawing.Size(706, 530);
            this.tabCsv.TabIndex = 6;
            this.tabCsv.Text = "CSV出力設定";
            this.tabCsv.UseVisualStyleBackColor = true;
            // 
            // pnCSV
            // 
            this.pnCSV.Controls.Add(this.rdoCSVPath);
            this.pnCSV.Controls.Add(this.rdoNotCSVPath);
            this.pnCSV.Controls.Add(this.gpCSV);
            this.pnCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCSV.Location = new System.Drawing.Point(0, 0);
            this.pnCSV.Name = "pnCSV";
            this.pnCSV.Size = new System.Drawing.Size(706, 530);
            this.pnCSV.TabIndex = 4;
            // 
            // rdoCSVPath
            // 
            this.rdoCSVPath.AutoSize = true;
            this.rdoCSVPath.BackColor = System.Drawing.Color.White;
            this.rdoCSVPath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoCSVPath.Location = new System.Drawing.Point(26, 45);
            this.rdoCSVPath.Name = "rdoCSVPath";
            this.rdoCSVPath.Size = new System.Drawing.Size(175, 19);
            this.rdoCSVPath.TabIndex = 77;
            this.rdoCSVPath.TabStop = true;
            this.rdoCSVPath.Text = "CSVファイルを自動出力する";
            this.rdoCSVPath.UseCompatibleTextRendering = true;
            this.rdoCSVPath.UseVisualStyleBackColor = false;
            this.rdoCSVPath.CheckedChanged += new System.EventHandler(this.rdoCSVPath_CheckedChanged);
            // 
            // rdoNotCSVPath
            // 
            this.rdoNotCSVPath.AutoSize = true;
            this.rdoNotCSVPath.BackColor = System.Drawing.Color.White;
            this.rdoNotCSVPath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoNotCSVPath.Location = new System.Drawing.Point(26, 17);
            this.rdoNotCSVPath.Name = "rdoNotCSVPath";
            this.rdoNotCSVPath.Size = new System.Drawing.Size(186, 19);
            this.rdoNotCSVPath.TabIndex = 76;
            this.rdoNotCSVPath.TabStop = true;
            this.rdoNotCSVPath.Text = "CSVファイルを自動出力しない";
            this.rdoNotCSVPath.UseCompatibleTextRendering = true;
            this.rdoNotCSVPath.UseVisualStyleBackColor = false;
            // 
            // gpCSV
            // 
            this.gpCSV.Controls.Add(this.lblpath);
            this.gpCSV.Controls.Add(this.label1);
            this.gpCSV.Controls.Add(this.label7);
            this.gpCSV.Controls.Add(this.btnSansyou1);
            this.gpCSV.Controls.Add(this.ucBackup);
            this.gpCSV.Controls.Add(this.label2);
            this.gpCSV.Controls.Add(this.ucEnd);
            this.gpCSV.Controls.Add(this.btnDefault);
            this.gpCSV.Controls.Add(this.txtSaveFolder1);
            this.gpCSV.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpCSV.Location = new System.Drawing.Point(18, 50);
            this.gpCSV.Name = "gpCSV";
            this.gpCSV.Size = new System.Drawing.Size(632, 167);
            this.gpCSV.TabIndex = 78;
            this.gpCSV.TabStop = false;
            this.gpCSV.UseCompatibleTextRendering = true;
            // 
            // lblpath
            // 
            this.lblpath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblpath.Location = new System.Drawing.Point(22, 28);
            this.lblpath.Name = "lblpath";
            this.lblpath.Size = new System.Drawing.Size(111, 18);
            this.lblpath.TabIndex = 54;
            this.lblpath.Text = "保存先フォルダ";
            this.lblpath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblpath.UseCompatibleTextRendering = true;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label1.Location = new System.Drawing.Point(335, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 18);
            this.label1.TabIndex = 72;
            this.label1.Text = "までの１日分データ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.UseCompatibleTextRendering = true;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label7.Location = new System.Drawing.Point(28, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(139, 18);
            this.label7.TabIndex = 69;
            this.label7.Text = "保存収録データ範囲";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.UseCompatibleTextRendering = true;
            // 
            // btnSansyou1
            // 
            this.btnSansyou1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnSansyou1.Location = new System.Drawing.Point(551, 26);
            this.btnSansyou1.Name = "btnSansyou1";
            this.btnSansyou1.Size = new System.Drawing.Size(58, 23);
            this.btnSansyou1.TabIndex = 79;
            this.btnSansyou1.Text = "参照";
            this.btnSansyou1.UseCompatibleTextRendering = true;
            this.btnSansyou1.UseVisualStyleBackColor = true;
            this.btnSansyou1.Click += new System.EventHandler(this.btnSansyou1_Click);
            // 
            // ucBackup
            // 
            this.ucBackup.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.ucBackup.Location = new System.Drawing.Point(168, 91);
            this.ucBackup.Margin = new System.Windows.Forms.Padding(14, 9, 14, 9);
            this.ucBackup.Name = "ucBackup";
            this.ucBackup.Size = new System.Drawing.Size(194, 25);
            this.ucBackup.TabIndex = 81;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label2.Location = new System.Drawing.Point(46, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 18);
            this.label2.TabIndex = 68;
            this.label2.Text = "自動保存時間";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.UseCompatibleTextRendering = true;
            // 
            // ucEnd
            // 
            this.ucEnd.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.ucEnd.Location = new System.Drawing.Point(168, 127);
            this.ucEnd.Margin = new System.Windows.Forms.Padding(14, 9, 14, 9);
            this.ucEnd.Name = "ucEnd";
            this.ucEnd.Size = new System.Drawing.Size(168, 25);
            this.ucEnd.TabIndex = 82;
            // 
            // btnDefault
            // 
            this.btnDefault.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnDefault.Location = new System.Drawing.Point(406, 54);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(139, 27);
            this.btnDefault.TabIndex = 57;
            this.btnDefault.Text = "初期設定に戻す";
            this.btnDefault.UseCompatibleTextRendering = true;
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // txtSaveFolder1
            // 
            this.txtSaveFolder1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtSaveFolder1.Location = new System.Drawing.Point(139, 26);
            this.txtSaveFolder1.MaxLength = 259;
            this.txtSaveFolder1.Name = "txtSaveFolder1";
            this.txtSaveFolder1.pIsPaste = true;
            this.txtSaveFolder1.pMaxByteLength = 1000;
            this.txtSaveFolder1.Size = new System.Drawing.Size(406, 21);
            this.txtSaveFolder1.TabIndex = 80;
            // 
            // tabEngineering
            // 
            this.tabEngineering.Controls.Add(this.pnEngineering);
            this.tabEngineering.Location = new System.Drawing.Point(4, 26);
            this.tabEngineering.Name = "tabEngineering";
            this.tabEngineering.Size = new System.Drawing.Size(706, 530);
            this.tabEngineering.TabIndex = 10;
            this.tabEngineering.Text = "エンジニアリング";
            this.tabEngineering.UseVisualStyleBackColor = true;
            // 
            // pnEngineering
            // 
            this.pnEngineering.Controls.Add(this.pnHTML);
            this.pnEngineering.Controls.Add(this.label16);
            this.pnEngineering.Controls.Add(this.cmbRetry);
            this.pnEngineering.Controls.Add(this.label4);
            this.pnEngineering.Controls.Add(this.pnFTP);
            this.pnEngineering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEngineering.Location = new System.Drawing.Point(0, 0);
            this.pnEngineering.Name = "pnEngineering";
            this.pnEngineering.Size = new System.Drawing.Size(706, 530);
            this.pnEngineering.TabIndex = 5;
            // 
            // pnHTML
            // 
            this.pnHTML.Controls.Add(this.rdoHTMLSave);
            this.pnHTML.Controls.Add(this.rdoHTMLNoSave);
            this.pnHTML.Controls.Add(this.gpHTML);
            this.pnHTML.Location = new System.Drawing.Point(12, 358);
            this.pnHTML.Name = "pnHTML";
            this.pnHTML.Size = new System.Drawing.Size(686, 106);
            this.pnHTML.TabIndex = 253;
            // 
            // rdoHTMLSave
            // 
            this.rdoHTMLSave.AutoSize = true;
            this.rdoHTMLSave.BackColor = System.Drawing.Color.White;
            this.rdoHTMLSave.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoHTMLSave.Location = new System.Drawing.Point(23, 25);
            this.rdoHTMLSave.Name = "rdoHTMLSave";
            this.rdoHTMLSave.Size = new System.Drawing.Size(156, 19);
            this.rdoHTMLSave.TabIndex = 258;
            this.rdoHTMLSave.TabStop = true;
            this.rdoHTMLSave.Text = "HTMLファイル保存を行う";
            this.rdoHTMLSave.UseCompatibleTextRendering = true;
            this.rdoHTMLSave.UseVisualStyleBackColor = false;
            // 
            // rdoHTMLNoSave
            // 
            this.rdoHTMLNoSave.AutoSize = true;
            this.rdoHTMLNoSave.BackColor = System.Drawing.Color.White;
            this.rdoHTMLNoSave.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoHTMLNoSave.Location = new System.Drawing.Point(23, 3);
            this.rdoHTMLNoSave.Name = "rdoHTMLNoSave";
            this.rdoHTMLNoSave.Size = new System.Drawing.Size(182, 19);
            this.rdoHTMLNoSave.TabIndex = 257;
            this.rdoHTMLNoSave.TabStop = true;
            this.rdoHTMLNoSave.Text = "HTMLファイル保存を行わない";
            this.rdoHTMLNoSave.UseCompatibleTextRendering = true;
            this.rdoHTMLNoSave.UseVisualStyleBackColor = false;
            this.rdoHTMLNoSave.CheckedChanged += new System.EventHandler(this.rdoHTMLNoSave_CheckedChanged);
            // 
            // gpHTML
            // 
            this.gpHTML.Controls.Add(this.label27);
            this.gpHTML.Controls.Add(this.txtHTMLPath);
            this.gpHTML.Controls.Add(this.btnSansyou5);
            this.gpHTML.Controls.Add(this.txtHTMLFileName);
            this.gpHTML.Controls.Add(this.label29);
            this.gpHTML.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpHTML.Location = new System.Drawing.Point(13, 27);
            this.gpHTML.Name = "gpHTML";
            this.gpHTML.Size = new System.Drawing.Size(655, 77);
            this.gpHTML.TabIndex = 256;
            this.gpHTML.TabStop = false;
            this.gpHTML.UseCompatibleTextRendering = true;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label27.Location = new System.Drawing.Point(6, 48);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(162, 18);
            this.label27.TabIndex = 255;
            this.label27.Text = "HTMLファイル保存フォルダ";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label27.UseCompatibleTextRendering = true;
            // 
            // txtHTMLPath
            // 
            this.txtHTMLPath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtHTMLPath.Location = new System.Drawing.Point(172, 46);
            this.txtHTMLPath.MaxLength = 259;
            this.txtHTMLPath.Name = "txtHTMLPath";
            this.txtHTMLPath.pIsPaste = true;
            this.txtHTMLPath.pMaxByteLength = 1000;
            this.txtHTMLPath.Size = new System.Drawing.Size(406, 21);
            this.txtHTMLPath.TabIndex = 262;
            // 
            // btnSansyou5
            // 
            this.btnSansyou5.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnSansyou5.Location = new System.Drawing.Point(584, 46);
            this.btnSansyou5.Name = "btnSansyou5";
            this.btnSansyou5.Size = new System.Drawing.Size(58, 23);
            this.btnSansyou5.TabIndex = 263;
            this.btnSansyou5.Text = "参照";
            this.btnSansyou5.UseCompatibleTextRendering = true;
            this.btnSansyou5.UseVisualStyleBackColor = true;
            this.btnSansyou5.Click += new System.EventHandler(this.btnSansyou5_Click);
            // 
            // txtHTMLFileName
            // 
            this.txtHTMLFileName.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtHTMLFileName.Location = new System.Drawing.Point(172, 18);
            this.txtHTMLFileName.MaxLength = 256;
            this.txtHTMLFileName.Name = "txtHTMLFileName";
            this.txtHTMLFileName.pIsPaste = true;
            this.txtHTMLFileName.pMaxByteLength = 512;
            this.txtHTMLFileName.Size = new System.Drawing.Size(165, 21);
            this.txtHTMLFileName.TabIndex = 261;
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label29.Location = new System.Drawing.Point(48, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(119, 23);
            this.label29.TabIndex = 260;
            this.label29.Text = "HTMLファイル名";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label29.UseCompatibleTextRendering = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label16.Location = new System.Drawing.Point(260, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 18);
            this.label16.TabIndex = 108;
            this.label16.Text = "回";
            this.label16.UseCompatibleTextRendering = true;
            // 
            // cmbRetry
            // 
            this.cmbRetry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRetry.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbRetry.FormattingEnabled = true;
            this.cmbRetry.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cmbRetry.Location = new System.Drawing.Point(197, 7);
            this.cmbRetry.Name = "cmbRetry";
            this.cmbRetry.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbRetry.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbRetry.pCheckValue = null;
            this.cmbRetry.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbRetry.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbRetry.Size = new System.Drawing.Size(57, 21);
            this.cmbRetry.TabIndex = 81;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label4.Location = new System.Drawing.Point(33, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(156, 18);
            this.label4.TabIndex = 53;
            this.label4.Text = "収録データ収集リトライ回数";
            this.label4.UseCompatibleTextRendering = true;
            // 
            // pnFTP
            // 
            this.pnFTP.Controls.Add(this.rdpFTPSend);
            this.pnFTP.Controls.Add(this.gpFTP);
            this.pnFTP.Controls.Add(this.rdpFTPNotSend);
            this.pnFTP.Location = new System.Drawing.Point(12, 34);
            this.pnFTP.Name = "pnFTP";
            this.pnFTP.Size = new System.Drawing.Size(686, 306);
            this.pnFTP.TabIndex = 259;
            // 
            // rdpFTPSend
            // 
            this.rdpFTPSend.AutoSize = true;
            this.rdpFTPSend.BackColor = System.Drawing.Color.White;
            this.rdpFTPSend.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdpFTPSend.Location = new System.Drawing.Point(26, 26);
            this.rdpFTPSend.Name = "rdpFTPSend";
            this.rdpFTPSend.Size = new System.Drawing.Size(107, 19);
            this.rdpFTPSend.TabIndex = 85;
            this.rdpFTPSend.TabStop = true;
            this.rdpFTPSend.Text = "FTP送信を行う";
            this.rdpFTPSend.UseCompatibleTextRendering = true;
            this.rdpFTPSend.UseVisualStyleBackColor = false;
            // 
            // gpFTP
            // 
            this.gpFTP.Controls.Add(this.cmLogDataFtpMode);
            this.gpFTP.Controls.Add(this.label30);
            this.gpFTP.Controls.Add(this.cmbFtpInterval);
            this.gpFTP.Controls.Add(this.label15);
            this.gpFTP.Controls.Add(this.label14);
            this.gpFTP.Controls.Add(this.btnSansyou3);
            this.gpFTP.Controls.Add(this.txtFTPPath);
            this.gpFTP.Controls.Add(this.label11);
            this.gpFTP.Controls.Add(this.txtFTPServerFolder);
            this.gpFTP.Controls.Add(this.txtFTPPort);
            this.gpFTP.Controls.Add(this.label22);
            this.gpFTP.Controls.Add(this.txtFTPServer);
            this.gpFTP.Controls.Add(this.label10);
            this.gpFTP.Controls.Add(this.txtFTPUserID);
            this.gpFTP.Controls.Add(this.label13);
            this.gpFTP.Controls.Add(this.label12);
            this.gpFTP.Controls.Add(this.txtFTPPassword);
            this.gpFTP.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpFTP.Location = new System.Drawing.Point(14, 29);
            this.gpFTP.Name = "gpFTP";
            this.gpFTP.Size = new System.Drawing.Size(655, 274);
            this.gpFTP.TabIndex = 105;
            this.gpFTP.TabStop = false;
            this.gpFTP.UseCompatibleTextRendering = true;
            // 
            // cmLogDataFtpMode
            // 
            this.cmLogDataFtpMode.BackColor = System.Drawing.SystemColors.Window;
            this.cmLogDataFtpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmLogDataFtpMode.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.cmLogDataFtpMode.FormattingEnabled = true;
            this.cmLogDataFtpMode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmLogDataFtpMode.Items.AddRange(new object[] {
            "収録データの欠損も送信する",
            "収録データの欠損を補填するまで送信しない"});
            this.cmLogDataFtpMode.Location = new System.Drawing.Point(171, 235);
            this.cmLogDataFtpMode.Name = "cmLogDataFtpMode";
            this.cmLogDataFtpMode.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmLogDataFtpMode.pCangingForeColor = System.Drawing.Color.Black;
            this.cmLogDataFtpMode.pCheckValue = null;
            this.cmLogDataFtpMode.pDefaultBackColor = System.Drawing.SystemColors.Window;
            this.cmLogDataFtpMode.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmLogDataFtpMode.Size = new System.Drawing.Size(265, 21);
            this.cmLogDataFtpMode.TabIndex = 250;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label30.Location = new System.Drawing.Point(12, 233);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(153, 23);
            this.label30.TabIndex = 249;
            this.label30.Text = "収録データ送信モード";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label30.UseCompatibleTextRendering = true;
            // 
            // cmbFtpInterval
            // 
            this.cmbFtpInterval.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFtpInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFtpInterval.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.cmbFtpInterval.FormattingEnabled = true;
            this.cmbFtpInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbFtpInterval.Items.AddRange(new object[] {
            "5分",
            "10分",
            "15分",
            "20分",
            "30分",
            "1時間",
            "3時間",
            "6時間",
            "12時間",
            "24時間"});
            this.cmbFtpInterval.Location = new System.Drawing.Point(172, 204);
            this.cmbFtpInterval.Name = "cmbFtpInterval";
            this.cmbFtpInterval.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbFtpInterval.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbFtpInterval.pCheckValue = null;
            this.cmbFtpInterval.pDefaultBackColor = System.Drawing.SystemColors.Window;
            this.cmbFtpInterval.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbFtpInterval.Size = new System.Drawing.Size(71, 21);
            this.cmbFtpInterval.TabIndex = 248;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(65, 202);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 23);
            this.label15.TabIndex = 245;
            this.label15.Text = "履歴送信間隔";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label15.UseCompatibleTextRendering = true;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label14.Location = new System.Drawing.Point(58, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(108, 18);
            this.label14.TabIndex = 242;
            this.label14.Text = "送信元フォルダ";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label14.UseCompatibleTextRendering = true;
            // 
            // btnSansyou3
            // 
            this.btnSansyou3.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnSansyou3.Location = new System.Drawing.Point(584, 23);
            this.btnSansyou3.Name = "btnSansyou3";
            this.btnSansyou3.Size = new System.Drawing.Size(58, 23);
            this.btnSansyou3.TabIndex = 87;
            this.btnSansyou3.Text = "参照";
            this.btnSansyou3.UseCompatibleTextRendering = true;
            this.btnSansyou3.UseVisualStyleBackColor = true;
            this.btnSansyou3.Click += new System.EventHandler(this.btnSansyou3_Click);
            // 
            // txtFTPPath
            // 
            this.txtFTPPath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtFTPPath.Location = new System.Drawing.Point(172, 23);
            this.txtFTPPath.MaxLength = 260;
            this.txtFTPPath.Name = "txtFTPPath";
            this.txtFTPPath.pIsPaste = true;
            this.txtFTPPath.pMaxByteLength = 1000;
            this.txtFTPPath.Size = new System.Drawing.Size(406, 21);
            this.txtFTPPath.TabIndex = 86;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(61, 172);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 23);
            this.label11.TabIndex = 241;
            this.label11.Text = "ホストのフォルダ名";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.UseCompatibleTextRendering = true;
            // 
            // txtFTPServerFolder
            // 
            this.txtFTPServerFolder.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtFTPServerFolder.Location = new System.Drawing.Point(172, 174);
            this.txtFTPServerFolder.MaxLength = 256;
            this.txtFTPServerFolder.Name = "txtFTPServerFolder";
            this.txtFTPServerFolder.pIsPaste = true;
            this.txtFTPServerFolder.pMaxByteLength = 512;
            this.txtFTPServerFolder.Size = new System.Drawing.Size(219, 21);
            this.txtFTPServerFolder.TabIndex = 92;
            // 
            // txtFTPPort
            // 
            this.txtFTPPort.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFTPPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFTPPort.Location = new System.Drawing.Point(171, 146);
            this.txtFTPPort.MaxLength = 5;
            this.txtFTPPort.Name = "txtFTPPort";
            this.txtFTPPort.pMaxNum = 65535D;
            this.txtFTPPort.pMinNum = 1D;
            this.txtFTPPort.Size = new System.Drawing.Size(62, 20);
            this.txtFTPPort.TabIndex = 91;
            this.txtFTPPort.Text = "21";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new System.Drawing.Point(94, 146);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(71, 23);
            this.label22.TabIndex = 238;
            this.label22.Text = "ポート番号";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label22.UseCompatibleTextRendering = true;
            // 
            // txtFTPServer
            // 
            this.txtFTPServer.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtFTPServer.Location = new System.Drawing.Point(171, 54);
            this.txtFTPServer.MaxLength = 256;
            this.txtFTPServer.Name = "txtFTPServer";
            this.txtFTPServer.pIsPaste = true;
            this.txtFTPServer.pMaxByteLength = 512;
            this.txtFTPServer.Size = new System.Drawing.Size(165, 21);
            this.txtFTPServer.TabIndex = 88;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(92, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 23);
            this.label10.TabIndex = 32;
            this.label10.Text = "FTPホスト名";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.UseCompatibleTextRendering = true;
            // 
            // txtFTPUserID
            // 
            this.txtFTPUserID.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtFTPUserID.Location = new System.Drawing.Point(171, 85);
            this.txtFTPUserID.MaxLength = 256;
            this.txtFTPUserID.Name = "txtFTPUserID";
            this.txtFTPUserID.pIsPaste = true;
            this.txtFTPUserID.Size = new System.Drawing.Size(165, 21);
            this.txtFTPUserID.TabIndex = 89;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(94, 115);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 23);
            this.label13.TabIndex = 30;
            this.label13.Text = "パスワード";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label13.UseCompatibleTextRendering = true;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(89, 83);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 23);
            this.label12.TabIndex = 28;
            this.label12.Text = "ユーザID";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.UseCompatibleTextRendering = true;
            // 
            // txtFTPPassword
            // 
            this.txtFTPPassword.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtFTPPassword.Location = new System.Drawing.Point(171, 115);
            this.txtFTPPassword.MaxLength = 256;
            this.txtFTPPassword.Name = "txtFTPPassword";
            this.txtFTPPassword.PasswordChar = '*';
            this.txtFTPPassword.pIsPaste = true;
            this.txtFTPPassword.Size = new System.Drawing.Size(165, 21);
            this.txtFTPPassword.TabIndex = 90;
            // 
            // rdpFTPNotSend
            // 
            this.rdpFTPNotSend.AutoSize = true;
            this.rdpFTPNotSend.BackColor = System.Drawing.Color.White;
            this.rdpFTPNotSend.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdpFTPNotSend.Location = new System.Drawing.Point(26, 3);
            this.rdpFTPNotSend.Name = "rdpFTPNotSend";
            this.rdpFTPNotSend.Size = new System.Drawing.Size(133, 19);
            this.rdpFTPNotSend.TabIndex = 84;
            this.rdpFTPNotSend.TabStop = true;
            this.rdpFTPNotSend.Text = "FTP送信を行わない";
            this.rdpFTPNotSend.UseCompatibleTextRendering = true;
            this.rdpFTPNotSend.UseVisualStyleBackColor = false;
            this.rdpFTPNotSend.CheckedChanged += new System.EventHandler(this.rdpFTPNotSend_CheckedChanged);
            // 
            // col画面番号
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.col画面番号.DefaultCellStyle = dataGridViewCellStyle27;
            this.col画面番号.HeaderText = "画面番号";
            this.col画面番号.Name = "col画面番号";
            this.col画面番号.ReadOnly = true;
            this.col画面番号.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col画面番号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col画面番号.Width = 90;
            // 
            // col画面名称
            // 
            this.col画面名称.HeaderText = "画面名称";
            this.col画面名称.MaxInputLength = 12;
            this.col画面名称.Name = "col画面名称";
            this.col画面名称.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col画面名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col画面名称.Width = 165;
            // 
            // colメニューカラー
            // 
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.Black;
            this.colメニューカラー.DefaultCellStyle = dataGridViewCellStyle28;
            this.colメニューカラー.HeaderText = "メニューカラー";
            this.colメニューカラー.Name = "colメニューカラー";
            this.colメニューカラー.ReadOnly = true;
            this.colメニューカラー.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colメニューカラー.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // coldisp
            // 
            this.coldisp.HeaderText = "";
            this.coldisp.Name = "coldisp";
            this.coldisp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.coldisp.Width = 90;
            // 
            // coldelete
            // 
            this.coldelete.HeaderText = "";
            this.coldelete.Name = "coldelete";
            this.coldelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.coldelete.Width = 90;
            // 
            // frmPCSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 608);
            this.Controls.Add(this.pnALL);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPCSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PC設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPCSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmPCSetting_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPCSetting_KeyDown);
            this.pnALL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).EndInit();
            this.pnSetting.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabdefault.ResumeLayout(false);
            this.pndefault.ResumeLayout(false);
            this.gpreport.ResumeLayout(false);
            this.gpreport.PerformLayout();
            this.gpgraphic.ResumeLayout(false);
            this.gpgraphic.PerformLayout();
            this.gpBackUp.ResumeLayout(false);
            this.gpBackUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGeneration)).EndInit();
            this.gpItiranMail.ResumeLayout(false);
            this.gpDataRead.ResumeLayout(false);
            this.gpWarning.ResumeLayout(false);
            this.gpWarning.PerformLayout();
            this.tabRcvName.ResumeLayout(false);
            this.pnRcvName.ResumeLayout(false);
            this.gpReceiver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceiver)).EndInit();
            this.tabTrnName.ResumeLayout(false);
            this.pnTrnName.ResumeLayout(false);
            this.gpTransmitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).EndInit();
            this.tabGroup.ResumeLayout(false);
            this.pnGroup.ResumeLayout(false);
            this.gpGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
            this.tabGraphic.ResumeLayout(false);
            this.pnGraphic.ResumeLayout(false);
            this.gbGraphic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGraphic)).EndInit();
            this.tabReport.ResumeLayout(false);
            this.pnReport.ResumeLayout(false);
            this.pnReport.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabMail1.ResumeLayout(false);
            this.pnMail1.ResumeLayout(false);
            this.gpSmtpServer.ResumeLayout(false);
            this.gpSmtpServer.PerformLayout();
            this.gpSmtpAuth.ResumeLayout(false);
            this.gpsmtp.ResumeLayout(false);
            this.gpsmtp.PerformLayout();
            this.gpPopBeforeSmtp.ResumeLayout(false);
            this.gpPop.ResumeLayout(false);
            this.gpPop.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabMail2.ResumeLayout(false);
            this.pnMail2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddress)).EndInit();
            this.gpMail1.ResumeLayout(false);
            this.gpMail5.ResumeLayout(false);
            this.gpMail4.ResumeLayout(false);
            this.gpMail3.ResumeLayout(false);
            this.gpMail2.ResumeLayout(false);
            this.tabCsv.ResumeLayout(false);
            this.pnCSV.ResumeLayout(false);
            this.pnCSV.PerformLayout();
            this.gpCSV.ResumeLayout(false);
            this.gpCSV.PerformLayout();
            this.tabEngineering.ResumeLayout(false);
            this.pnEngineering.ResumeLayout(false);
            this.pnEngineering.PerformLayout();
            this.pnHTML.ResumeLayout(false);
            this.pnHTML.PerformLayout();
            this.gpHTML.ResumeLayout(false);
            this.gpHTML.PerformLayout();
            this.pnFTP.ResumeLayout(false);
            this.pnFTP.PerformLayout();
            this.gpFTP.ResumeLayout(false);
            this.gpFTP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel pnALL;
        private System.Windows.Forms.DataGridView dgvSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.Panel pnSetting;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabdefault;
        private System.Windows.Forms.Panel pndefault;
        private System.Windows.Forms.GroupBox gpreport;
        private PrinoFen.ctl.ExComboBox cmbReport;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox gpgraphic;
        private System.Windows.Forms.Label label44;
        private PrinoFen.ctl.ExComboBox cmbgraphic;
        private System.Windows.Forms.GroupBox gpBackUp;
        private System.Windows.Forms.Label label9;
        private PrinoFen.ExNumericUpDown numGeneration;
        private System.Windows.Forms.Label lblBackUppath;
        private PrinoFen.ucBackUpTime ucBackUpTime;
        private PrinoFen.ExTextBox txtBackUpPath;
        private System.Windows.Forms.Button btnSansyou2;
        private System.Windows.Forms.GroupBox gpItiranMail;
        private PrinoFen.uc.ucCSVMailCycle ucCSVMailCycle1;
        private System.Windows.Forms.GroupBox gpDataRead;
        private PrinoFen.uc.ucLogCycle ucLogCycle2;
        private System.Windows.Forms.GroupBox gpWarning;
        private PrinoFen.ctl.ExComboBox cmbWarningSound;
        private System.Windows.Forms.Label label17;
        private PrinoFen.ctl.ExComboBox cmbReceiverErrMail;
        private System.Windows.Forms.Label label8;
        private PrinoFen.ctl.ExComboBox cmbDataLoss;
        private System.Windows.Forms.Label label6;
        private PrinoFen.ctl.ExComboBox cmbWarningMail;
        private System.Windows.Forms.Label label20;
        private PrinoFen.ctl.ExComboBox cmbWarningFlush;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabRcvName;
        private System.Windows.Forms.Panel pnRcvName;
        private System.Windows.Forms.GroupBox gpReceiver;
        private System.Windows.Forms.Button btnDeleteRcv;
        private System.Windows.Forms.DataGridView dgvReceiver;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChkRcv;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiverNo;
        private System.Windows.Forms.TabPage tabTrnName;
        private System.Windows.Forms.Panel pnTrnName;
        private System.Windows.Forms.GroupBox gpTransmitter;
        private System.Windows.Forms.Button btnDeleteTrn;
        private System.Windows.Forms.DataGridView dgvTransmitter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChkTrn;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn col登録受信器名称;
        private System.Windows.Forms.DataGridViewComboBoxColumn colグループ;
        private System.Windows.Forms.DataGridViewTextBoxColumn col収録データ数;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループNo;
        private System.Windows.Forms.TabPage tabGroup;
        private System.Windows.Forms.Panel pnGroup;
        private System.Windows.Forms.GroupBox gpGroup;
        private System.Windows.Forms.DataGridView dgvGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ番号;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループカラー;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepotTitle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col日報出力;
        private System.Windows.Forms.DataGridViewButtonColumn col日報設定;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col月報出力;
        private System.Windows.Forms.DataGridViewButtonColumn col月報設定;
        private System.Windows.Forms.TabPage tabGraphic;
        private System.Windows.Forms.Panel pnGraphic;
        private System.Windows.Forms.GroupBox gbGraphic;
        private System.Windows.Forms.DataGridView dgvGraphic;
        private System.Windows.Forms.TabPage tabReport;
        private System.Windows.Forms.Panel pnReport;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkFormat3;
        private System.Windows.Forms.CheckBox chkFormat2;
        private System.Windows.Forms.CheckBox chkFormat1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label43;
        private PrinoFen.ExTextBox txtPDFPath;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private PrinoFen.ctl.ExComboBox cmbMonthMin;
        private PrinoFen.ctl.ExComboBox cmbMonthHour;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private PrinoFen.ctl.ExComboBox cmbDayMin;
        private System.Windows.Forms.Label lblDays;
        private PrinoFen.ctl.ExComboBox cmbDayHour;
        private PrinoFen.ctl.ExComboBox cmbMonthDay;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button btnPDFSansyou;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label36;
        private PrinoFen.ctl.ExComboBox cmbReportBaseDay;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private PrinoFen.ctl.ExComboBox cmbReportBaseHour;
        private System.Windows.Forms.TabPage tabMail1;
        private System.Windows.Forms.Panel pnMail1;
        private System.Windows.Forms.GroupBox gpSmtpServer;
        private System.Windows.Forms.CheckBox chkSmtpAuth;
        private System.Windows.Forms.RadioButton rdosmtp;
        private System.Windows.Forms.RadioButton rdopop;
        private System.Windows.Forms.GroupBox gpSmtpAuth;
        private System.Windows.Forms.GroupBox gpsmtp;
        private System.Windows.Forms.Label label5;
        private PrinoFen.ExTextBox txtSmtpUser;
        private PrinoFen.ctl.ExComboBox cmbSSLTLS;
        private PrinoFen.ExTextBox txtSmtpPass;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gpPopBeforeSmtp;
        private System.Windows.Forms.GroupBox gpPop;
        private NumTextBox txtPopPort;
        private PrinoFen.ExTextBox txtPopServer;
        private PrinoFen.ExTextBox txtPopPassword;
        private PrinoFen.ExTextBox txtPopAccount;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox4;
        private PrinoFen.ExTextBox txtSmtpServer;
        private System.Windows.Forms.Label label28;
        private NumTextBox txtSmtpPort;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label32;
        private PrinoFen.ExTextBox txtFromAddress;
        private System.Windows.Forms.TabPage tabMail2;
        private System.Windows.Forms.Panel pnMail2;
        private PrinoFen.ExDataGridView dgvAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信グループ;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先5;
        private System.Windows.Forms.GroupBox gpMail1;
        private PrinoFen.ucSendAddress ucSendAddress1;
        private System.Windows.Forms.GroupBox gpMail5;
        private PrinoFen.ucSendAddress ucSendAddress5;
        private System.Windows.Forms.GroupBox gpMail4;
        private PrinoFen.ucSendAddress ucSendAddress4;
        private System.Windows.Forms.GroupBox gpMail3;
        private PrinoFen.ucSendAddress ucSendAddress3;
        private System.Windows.Forms.GroupBox gpMail2;
        private PrinoFen.ucSendAddress ucSendAddress2;
        private System.Windows.Forms.Button btnTestMail;
        private System.Windows.Forms.TabPage tabCsv;
        private System.Windows.Forms.Panel pnCSV;
        private System.Windows.Forms.RadioButton rdoCSVPath;
        private System.Windows.Forms.RadioButton rdoNotCSVPath;
        private System.Windows.Forms.GroupBox gpCSV;
        private System.Windows.Forms.Label lblpath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnSansyou1;
        private PrinoFen.uc.ucTime ucBackup;
        private System.Windows.Forms.Label label2;
        private PrinoFen.uc.ucTime ucEnd;
        private System.Windows.Forms.Button btnDefault;
        private PrinoFen.ExTextBox txtSaveFolder1;
        private System.Windows.Forms.TabPage tabEngineering;
        private System.Windows.Forms.Panel pnEngineering;
        private System.Windows.Forms.Panel pnHTML;
        private System.Windows.Forms.RadioButton rdoHTMLSave;
        private System.Windows.Forms.RadioButton rdoHTMLNoSave;
        private System.Windows.Forms.GroupBox gpHTML;
        private System.Windows.Forms.Label label27;
        private PrinoFen.ExTextBox txtHTMLPath;
        private System.Windows.Forms.Button btnSansyou5;
        private PrinoFen.ExTextBox txtHTMLFileName;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label16;
        private PrinoFen.ctl.ExComboBox cmbRetry;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnFTP;
        private System.Windows.Forms.RadioButton rdpFTPSend;
        private System.Windows.Forms.GroupBox gpFTP;
        private PrinoFen.ctl.ExComboBox cmLogDataFtpMode;
        private System.Windows.Forms.Label label30;
        private PrinoFen.ctl.ExComboBox cmbFtpInterval;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnSansyou3;
        private PrinoFen.ExTextBox txtFTPPath;
        private System.Windows.Forms.Label label11;
        private PrinoFen.ExTextBox txtFTPServerFolder;
        private PrinoFen.NumTextBox txtFTPPort;
        private System.Windows.Forms.Label label22;
        private PrinoFen.ExTextBox txtFTPServer;
        private System.Windows.Forms.Label label10;
        private PrinoFen.ExTextBox txtFTPUserID;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private PrinoFen.ExTextBox txtFTPPassword;
        private System.Windows.Forms.RadioButton rdpFTPNotSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn col画面番号;
        private System.Windows.Forms.DataGridViewTextBoxColumn col画面名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn colメニューカラー;
        private System.Windows.Forms.DataGridViewButtonColumn coldisp;
        private PrinoFen.DataGridViewDisableButtonColumn coldelete;
    }
}

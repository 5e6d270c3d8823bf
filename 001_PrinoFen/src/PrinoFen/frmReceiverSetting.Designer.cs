using System.Drawing;
using System.Windows.Forms;

namespace PrinoFen {
    public partial class frmReceiverSetting {

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            this.btnOk = new System.Windows.Forms.Button();
            this.numTextBox4 = new PrinoFen.NumTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numTextBox5 = new PrinoFen.NumTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.exComboBox2 = new PrinoFen.ctl.ExComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.exTextBox1 = new PrinoFen.ExTextBox();
            this.numTextBox6 = new PrinoFen.NumTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblkomoku1 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmbPointAction = new PrinoFen.ctl.ExComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbPoint2 = new PrinoFen.ctl.ExComboBox();
            this.cmbPoint1 = new PrinoFen.ctl.ExComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtSmtpServer = new System.Windows.Forms.GroupBox();
            this.gpSntp = new System.Windows.Forms.GroupBox();
            this.rdoSntpON = new System.Windows.Forms.RadioButton();
            this.rdoSntpOff = new System.Windows.Forms.RadioButton();
            this.ucSntpServer = new PrinoFen.uc.ucSntpServer();
            this.label32 = new System.Windows.Forms.Label();
            this.txtSenderAddress = new PrinoFen.ExTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.rdoPop = new System.Windows.Forms.RadioButton();
            this.txtSmtp = new PrinoFen.ExTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pnALL = new System.Windows.Forms.Panel();
            this.dgvSelect = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnSetting = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabWarning = new System.Windows.Forms.TabPage();
            this.pnWarning = new System.Windows.Forms.Panel();
            this.gpWarning = new System.Windows.Forms.GroupBox();
            this.cmbWarningMail = new PrinoFen.ctl.ExComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.gpRetryCount = new System.Windows.Forms.GroupBox();
            this.txtRetryCount = new NumTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rdoRetryCount2 = new PrinoFen.ExRadioButtonx();
            this.rdoRetryCount1 = new PrinoFen.ExRadioButtonx();
            this.gpPoint = new System.Windows.Forms.GroupBox();
            this.lblPolarity = new System.Windows.Forms.Label();
            this.btnPointAllotment = new System.Windows.Forms.Button();
            this.cmbPolarity = new PrinoFen.ctl.ExComboBox();
            this.tabMonitor = new System.Windows.Forms.TabPage();
            this.pnMonitor = new System.Windows.Forms.Panel();
            this.dgvPoling = new PrinoFen.DispDataGridView();
            this.colNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col時間 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbMonitorValue = new PrinoFen.ctl.ExComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.btnMonitorAllotment = new System.Windows.Forms.Button();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.pnOther = new System.Windows.Forms.Panel();
            this.gpWarningWeek = new System.Windows.Forms.GroupBox();
            this.chkKeyLockMail = new System.Windows.Forms.CheckBox();
            this.chkKeyLockInit = new System.Windows.Forms.CheckBox();
            this.chkKeyLockNetwork = new System.Windows.Forms.CheckBox();
            this.chkKeyLockReset = new System.Windows.Forms.CheckBox();
            this.chkKeyLockConnect = new System.Windows.Forms.CheckBox();
            this.btnAllLockRelease = new System.Windows.Forms.Button();
            this.chkKeyLockAlarmClear = new System.Windows.Forms.CheckBox();
            this.btnAllLock = new System.Windows.Forms.Button();
            this.cmbSecurityLock = new PrinoFen.ctl.ExComboBox();
            this.lblSecurityLock = new System.Windows.Forms.Label();
            this.tabClock = new System.Windows.Forms.TabPage();
            this.pnClock = new System.Windows.Forms.Panel();
            this.tabNetwork1 = new System.Windows.Forms.TabPage();
            this.pnNetwork1 = new System.Windows.Forms.Panel();
            this.pnDns = new System.Windows.Forms.Panel();
            this.rdoDnsManual = new System.Windows.Forms.RadioButton();
            this.gpDNS = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.ucDNSSecondary = new PrinoFen.uc.ucIPText();
            this.ucDNSPrimary = new PrinoFen.uc.ucIPText();
            this.rdoDnsAuto = new System.Windows.Forms.RadioButton();
            this.txtHostName = new PrinoFen.ExTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pnIpaddr = new System.Windows.Forms.Panel();
            this.rdoIP = new System.Windows.Forms.RadioButton();
            this.rdoDHCP = new System.Windows.Forms.RadioButton();
            this.gpIP = new System.Windows.Forms.GroupBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.ucGatewayIP = new PrinoFen.uc.ucIPText();
            this.ucSubnetIP = new PrinoFen.uc.ucIPText();
            this.ucIPText = new PrinoFen.uc.ucIPText();
            this.tabNetwork2 = new System.Windows.Forms.TabPage();
            this.pnNetwork2 = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.gpMACFilter = new System.Windows.Forms.GroupBox();
            this.pnMACBlock = new System.Windows.Forms.Panel();
            this.ucMACText5 = new PrinoFen.uc.ucMACText();
            this.ucMACText4 = new PrinoFen.uc.ucMACText();
            this.ucMACText3 = new PrinoFen.uc.ucMACText();
            this.ucMACText2 = new PrinoFen.uc.ucMACText();
            this.ucMACText1 = new PrinoFen.uc.ucMACText();
            this.gpIpFilter = new System.Windows.Forms.GroupBox();
            this.pnIPBlock = new System.Windows.Forms.Panel();
            this.ucIPAllow5 = new PrinoFen.uc.ucIPText();
            this.chkIpAllow5 = new System.Windows.Forms.CheckBox();
            this.ucIPAllow4 = new PrinoFen.uc.ucIPText();
            this.chkIpAllow4 = new System.Windows.Forms.CheckBox();
            this.ucIPAllow3 = new PrinoFen.uc.ucIPText();
            this.ucIPAllow1 = new PrinoFen.uc.ucIPText();
            this.ucIPAllow2 = new PrinoFen.uc.ucIPText();
            this.chkIpAllow3 = new System.Windows.Forms.CheckBox();
            this.chkIpAllow2 = new System.Windows.Forms.CheckBox();
            this.chkIpAllow1 = new System.Windows.Forms.CheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tabMail = new System.Windows.Forms.TabPage();
            this.pnMail1 = new System.Windows.Forms.Panel();
            this.rdoSmtp = new System.Windows.Forms.RadioButton();
            this.chkSMTPAuth = new System.Windows.Forms.CheckBox();
            this.txtSmtpPort = new PrinoFen.NumTextBox();
            this.gpPopBeforeSmtp = new System.Windows.Forms.GroupBox();
            this.gpPop = new System.Windows.Forms.GroupBox();
            this.txtPopPort = new NumTextBox();
            this.txtPopServer = new ExTextBox();
            this.txtPopPassword = new ExTextBox();
            this.txtPopAccount = new ExTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.gpSmtpAuth = new System.Windows.Forms.GroupBox();
            this.gpsmtp = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSmtpUser = new PrinoFen.ExTextBox();
            this.cmbSSLTLS = new PrinoFen.ctl.ExComboBox();
            this.txtSmtpPass = new PrinoFen.ExTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tabMailAddr = new System.Windows.Forms.TabPage();
            this.pnMail2 = new System.Windows.Forms.Panel();
            this.pnSendAddress = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.txtaddress1 = new PrinoFen.ExTextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.chkEnable1 = new System.Windows.Forms.CheckBox();
            this.chkEnable5 = new System.Windows.Forms.CheckBox();
            this.txtaddress2 = new PrinoFen.ExTextBox();
            this.txtaddress5 = new PrinoFen.ExTextBox();
            this.chkEnable2 = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.chkEnable4 = new System.Windows.Forms.CheckBox();
            this.txtaddress3 = new PrinoFen.ExTextBox();
            this.txtaddress4 = new PrinoFen.ExTextBox();
            this.chkEnable3 = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.btnMailAllotment = new System.Windows.Forms.Button();
            this.tabMailName = new System.Windows.Forms.TabPage();
            this.pnMail3 = new System.Windows.Forms.Panel();
            this.lblMailReceiverName = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.btnNameWrite = new System.Windows.Forms.Button();
            this.dgvGroupName = new PrinoFen.DispDataGridView();
            this.colグループ番号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTransmitterName = new PrinoFen.DispDataGridView();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabEngineering = new System.Windows.Forms.TabPage();
            this.pnEngineering = new System.Windows.Forms.Panel();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.btnFileSave = new System.Windows.Forms.Button();
            this.dtWriteTime = new System.Windows.Forms.DateTimePicker();
            this.btnWriteTime = new System.Windows.Forms.Button();
            this.btnReadTime = new System.Windows.Forms.Button();
            this.lblReadTime = new System.Windows.Forms.Label();
            this.txtPort = new NumTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbMacLockTime = new PrinoFen.ctl.ExComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.lblRetry = new System.Windows.Forms.Label();
            this.dtSntpTime = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label68 = new System.Windows.Forms.Label();
            this.numSlaveAddr = new System.Windows.Forms.NumericUpDown();
            this.lblStatus = new ExLabel();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gpSntp.SuspendLayout();
            this.pnALL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).BeginInit();
            this.pnSetting.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabWarning.SuspendLayout();
            this.pnWarning.SuspendLayout();
            this.gpWarning.SuspendLayout();
            this.gpRetryCount.SuspendLayout();
            this.gpPoint.SuspendLayout();
            this.tabMonitor.SuspendLayout();
            this.pnMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoling)).BeginInit();
            this.tabOther.SuspendLayout();
            this.pnOther.SuspendLayout();
            this.gpWarningWeek.SuspendLayout();
            this.tabClock.SuspendLayout();
            this.pnClock.SuspendLayout();
            this.tabNetwork1.SuspendLayout();
            this.pnNetwork1.SuspendLayout();
            this.pnDns.SuspendLayout();
            this.gpDNS.SuspendLayout();
            this.pnIpaddr.SuspendLayout();
            this.gpIP.SuspendLayout();
            this.tabNetwork2.SuspendLayout();
            this.pnNetwork2.SuspendLayout();
            this.gpMACFilter.SuspendLayout();
            this.pnMACBlock.SuspendLayout();
            this.gpIpFilter.SuspendLayout();
            this.pnIPBlock.SuspendLayout();
            this.tabMail.SuspendLayout();
            this.pnMail1.SuspendLayout();
            this.gpPopBeforeSmtp.SuspendLayout();
            this.gpPop.SuspendLayout();
            this.gpSmtpAuth.SuspendLayout();
            this.gpsmtp.SuspendLayout();
            this.tabMailAddr.SuspendLayout();
            this.pnMail2.SuspendLayout();
            this.pnSendAddress.SuspendLayout();
            this.tabMailName.SuspendLayout();
            this.pnMail3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterName)).BeginInit();
            this.tabEngineering.SuspendLayout();
            this.pnEngineering.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSlaveAddr)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(464, 592);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 30);
            this.btnOk.TabIndex = 300;
            this.btnOk.Text = "設定適用";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // numTextBox4
            // 
            this.numTextBox4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numTextBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numTextBox4.Location = new System.Drawing.Point(284, 260);
            this.numTextBox4.Name = "numTextBox4";
            this.numTextBox4.pMaxNum = 2.147483647E+09D;
            this.numTextBox4.pMinNum = 0D;
            this.numTextBox4.Size = new System.Drawing.Size(143, 22);
            this.numTextBox4.TabIndex = 26;
            this.numTextBox4.Text = "0";
            this.numTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(290, 386);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 15);
            this.label8.TabIndex = 31;
            this.label8.Text = "接点２";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(290, 350);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 15);
            this.label9.TabIndex = 30;
            this.label9.Text = "接点１";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(177, 350);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 15);
            this.label10.TabIndex = 29;
            this.label10.Text = "接点割り当て";
            // 
            // numTextBox5
            // 
            this.numTextBox5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numTextBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numTextBox5.Location = new System.Drawing.Point(284, 306);
            this.numTextBox5.Name = "numTextBox5";
            this.numTextBox5.pMaxNum = 2.147483647E+09D;
            this.numTextBox5.pMinNum = 0D;
            this.numTextBox5.Size = new System.Drawing.Size(143, 22);
            this.numTextBox5.TabIndex = 28;
            this.numTextBox5.Text = "0";
            this.numTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(175, 309);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 15);
            this.label11.TabIndex = 27;
            this.label11.Text = "ログ収集周期";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(164, 263);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 15);
            this.label12.TabIndex = 25;
            this.label12.Text = "モニタリング周期";
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.Location = new System.Drawing.Point(293, 139);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(173, 45);
            this.button2.TabIndex = 24;
            this.button2.Text = "LAN設定";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.exComboBox2);
            this.groupBox3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3.Location = new System.Drawing.Point(18, 129);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(242, 85);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "USB設定";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(28, 35);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 15);
            this.label13.TabIndex = 15;
            this.label13.Text = "ポート";
            // 
            // exComboBox2
            // 
            this.exComboBox2.FormattingEnabled = true;
            this.exComboBox2.Location = new System.Drawing.Point(71, 31);
            this.exComboBox2.Name = "exComboBox2";
            this.exComboBox2.pCangingBackColor = System.Drawing.Color.Yellow;
            this.exComboBox2.pCangingForeColor = System.Drawing.Color.Black;
            this.exComboBox2.pCheckValue = null;
            this.exComboBox2.pDefaultBackColor = System.Drawing.Color.Empty;
            this.exComboBox2.pDefaultForeColor = System.Drawing.Color.Empty;
            this.exComboBox2.Size = new System.Drawing.Size(143, 20);
            this.exComboBox2.TabIndex = 24;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.exTextBox1);
            this.groupBox4.Controls.Add(this.numTextBox6);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox4.Location = new System.Drawing.Point(18, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(242, 98);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "名称設定";
            // 
            // exTextBox1
            // 
            this.exTextBox1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.exTextBox1.Location = new System.Drawing.Point(71, 22);
            this.exTextBox1.Name = "exTextBox1";
            this.exTextBox1.Size = new System.Drawing.Size(143, 22);
            this.exTextBox1.TabIndex = 0;
            this.exTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numTextBox6
            // 
            this.numTextBox6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numTextBox6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numTextBox6.Location = new System.Drawing.Point(71, 59);
            this.numTextBox6.Name = "numTextBox6";
            this.numTextBox6.pMaxNum = 2.147483647E+09D;
            this.numTextBox6.pMinNum = 0D;
            this.numTextBox6.Size = new System.Drawing.Size(143, 22);
            this.numTextBox6.TabIndex = 14;
            this.numTextBox6.Text = "0";
            this.numTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(28, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 15);
            this.label14.TabIndex = 1;
            this.label14.Text = "名称";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(40, 62);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(25, 15);
            this.label15.TabIndex = 3;
            this.label15.Text = "No";
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.White;
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(75, 23);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(214, 23);
            this.lblName.TabIndex = 208;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNo
            // 
            this.lblNo.BackColor = System.Drawing.Color.White;
            this.lblNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNo.Location = new System.Drawing.Point(75, 62);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(214, 23);
            this.lblNo.TabIndex = 206;
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(11, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 23);
            this.label1.TabIndex = 15;
            this.label1.Text = "ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblkomoku1
            // 
            this.lblkomoku1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblkomoku1.Location = new System.Drawing.Point(11, 23);
            this.lblkomoku1.Name = "lblkomoku1";
            this.lblkomoku1.Size = new System.Drawing.Size(59, 23);
            this.lblkomoku1.TabIndex = 1;
            this.lblkomoku1.Text = "名称";
            this.lblkomoku1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(724, 585);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "受信器基本設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmbPointAction
            // 
            this.cmbPointAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPointAction.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPointAction.FormattingEnabled = true;
            this.cmbPointAction.Items.AddRange(new object[] {
            "自動復帰",
            "ワンショット",
            "保持"});
            this.cmbPointAction.Location = new System.Drawing.Point(160, 85);
            this.cmbPointAction.Name = "cmbPointAction";
            this.cmbPointAction.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbPointAction.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbPointAction.pCheckValue = null;
            this.cmbPointAction.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbPointAction.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbPointAction.Size = new System.Drawing.Size(101, 21);
            this.cmbPointAction.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(91, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 17);
            this.label7.TabIndex = 55;
            this.label7.Text = "接点２";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label16.Location = new System.Drawing.Point(95, 88);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 13);
            this.label16.TabIndex = 46;
            this.label16.Text = "接点動作";
            // 
            // cmbPoint2
            // 
            this.cmbPoint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoint2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPoint2.FormattingEnabled = true;
            this.cmbPoint2.Items.AddRange(new object[] {
            "出力無し",
            "上上限",
            "上限",
            "下限",
            "下下限",
            "上昇変化率",
            "下降変化率",
            "積算警報",
            "上限または下限",
            "上上限または下下限",
            "いずれかの警報"});
            this.cmbPoint2.Location = new System.Drawing.Point(160, 52);
            this.cmbPoint2.Name = "cmbPoint2";
            this.cmbPoint2.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbPoint2.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbPoint2.pCheckValue = null;
            this.cmbPoint2.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbPoint2.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbPoint2.Size = new System.Drawing.Size(143, 21);
            this.cmbPoint2.TabIndex = 2;
            // 
            // cmbPoint1
            // 
            this.cmbPoint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoint1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPoint1.FormattingEnabled = true;
            this.cmbPoint1.Items.AddRange(new object[] {
            "出力無し",
            "上上限",
            "上限",
            "下限",
            "下下限",
            "上昇変化率",
            "下降変化率",
            "積算警報",
            "上限または下限",
            "上上限または下下限",
            "いずれかの警報"});
            this.cmbPoint1.Location = new System.Drawing.Point(160, 21);
            this.cmbPoint1.Name = "cmbPoint1";
            this.cmbPoint1.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbPoint1.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbPoint1.pCheckValue = null;
            this.cmbPoint1.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbPoint1.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbPoint1.Size = new System.Drawing.Size(143, 21);
            this.cmbPoint1.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(91, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 17);
            this.label6.TabIndex = 42;
            this.label6.Text = "接点１";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(589, 592);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 30);
            this.btnCancel.TabIndex = 301;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtSmtpServer);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(724, 585);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "パスワード設定";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Enabled = false;
            this.txtSmtpServer.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSmtpServer.Location = new System.Drawing.Point(246, 32);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(390, 512);
            this.txtSmtpServer.TabIndex = 92;
            this.txtSmtpServer.TabStop = false;
            this.txtSmtpServer.Text = "メール設定";
            this.txtSmtpServer.Visible = false;
            // 
            // gpSntp
            // 
            this.gpSntp.Controls.Add(this.rdoSntpON);
            this.gpSntp.Controls.Add(this.rdoSntpOff);
            this.gpSntp.Controls.Add(this.ucSntpServer);
            this.gpSntp.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpSntp.Location = new System.Drawing.Point(24, 18);
            this.gpSntp.Name = "gpSntp";
            this.gpSntp.Size = new System.Drawing.Size(423, 140);
            this.gpSntp.TabIndex = 94;
            this.gpSntp.TabStop = false;
            this.gpSntp.Text = "SNTPサーバ設定";
            // 
            // rdoSntpON
            // 
            this.rdoSntpON.AutoSize = true;
            this.rdoSntpON.Checked = true;
            this.rdoSntpON.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoSntpON.Location = new System.Drawing.Point(198, 29);
            this.rdoSntpON.Name = "rdoSntpON";
            this.rdoSntpON.Size = new System.Drawing.Size(145, 17);
            this.rdoSntpON.TabIndex = 92;
            this.rdoSntpON.TabStop = true;
            this.rdoSntpON.Text = "SNTPサーバと同期する";
            this.rdoSntpON.UseVisualStyleBackColor = true;
            this.rdoSntpON.CheckedChanged += new System.EventHandler(this.rdoSntpOn_CheckedChanged);
            // 
            // rdoSntpOff
            // 
            this.rdoSntpOff.AutoSize = true;
            this.rdoSntpOff.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoSntpOff.Location = new System.Drawing.Point(24, 29);
            this.rdoSntpOff.Name = "rdoSntpOff";
            this.rdoSntpOff.Size = new System.Drawing.Size(155, 17);
            this.rdoSntpOff.TabIndex = 91;
            this.rdoSntpOff.TabStop = true;
            this.rdoSntpOff.Text = "SNTPサーバと同期しない";
            this.rdoSntpOff.UseVisualStyleBackColor = true;
            this.rdoSntpOff.CheckedChanged += new System.EventHandler(this.rdoSntpOn_CheckedChanged);
            // 
            // ucSntpServer
            // 
            this.ucSntpServer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucSntpServer.Location = new System.Drawing.Point(39, 53);
            this.ucSntpServer.Margin = new System.Windows.Forms.Padding(4);
            this.ucSntpServer.Name = "ucSntpServer";
            this.ucSntpServer.Size = new System.Drawing.Size(372, 68);
            this.ucSntpServer.TabIndex = 93;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label32.Location = new System.Drawing.Point(5, 80);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(129, 23);
            this.label32.TabIndex = 32;
            this.label32.Text = "電子メールアドレス";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSenderAddress
            // 
            this.txtSenderAddress.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtSenderAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSenderAddress.Location = new System.Drawing.Point(140, 80);
            this.txtSenderAddress.MaxLength = 64;
            this.txtSenderAddress.Name = "txtSenderAddress";
            this.txtSenderAddress.pIsPaste = true;
            this.txtSenderAddress.pIsUpper = false;
            this.txtSenderAddress.pMaxByteLength = 64;
            this.txtSenderAddress.Size = new System.Drawing.Size(361, 21);
            this.txtSenderAddress.TabIndex = 31;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label21.Location = new System.Drawing.Point(2, 48);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(132, 23);
            this.label21.TabIndex = 30;
            this.label21.Text = "SMTPポート番号";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdoPop
            // 
            this.rdoPop.AutoSize = true;
            this.rdoPop.Location = new System.Drawing.Point(69, 270);
            this.rdoPop.Name = "rdoPop";
            this.rdoPop.Size = new System.Drawing.Size(161, 18);
            this.rdoPop.TabIndex = 32;
            this.rdoPop.Text = "POP before SMTP設定";
            this.rdoPop.UseVisualStyleBackColor = true;
            this.rdoPop.CheckedChanged += new System.EventHandler(this.rdoSMTPAuth_CheckedChanged);
            // 
            // txtSmtp
            // 
            this.txtSmtp.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtSmtp.Location = new System.Drawing.Point(140, 17);
            this.txtSmtp.MaxLength = 64;
            this.txtSmtp.Name = "txtSmtp";
            this.txtSmtp.pIsPaste = true;
            this.txtSmtp.pIsUpper = false;
            this.txtSmtp.pMaxByteLength = 64;
            this.txtSmtp.Size = new System.Drawing.Size(175, 21);
            this.txtSmtp.TabIndex = 2;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label28.Location = new System.Drawing.Point(2, 17);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(132, 23);
            this.label28.TabIndex = 3;
            this.label28.Text = "SMTPサーバ";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(724, 585);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "通信設定";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pnALL
            // 
            this.pnALL.Controls.Add(this.dgvSelect);
            this.pnALL.Controls.Add(this.pnSetting);
            this.pnALL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnALL.Location = new System.Drawing.Point(13, 124);
            this.pnALL.Name = "pnALL";
            this.pnALL.Size = new System.Drawing.Size(695, 456);
            this.pnALL.TabIndex = 141;
            // 
            // dgvSelect
            // 
            this.dgvSelect.AllowUserToAddRows = false;
            this.dgvSelect.AllowUserToDeleteRows = false;
            this.dgvSelect.AllowUserToResizeColumns = false;
            this.dgvSelect.AllowUserToResizeRows = false;
            this.dgvSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvSelect.BackgroundColor = System.Drawing.Color.White;
            this.dgvSelect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSelect.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvSelect.GridColor = System.Drawing.Color.White;
            this.dgvSelect.Location = new System.Drawing.Point(0, 0);
            this.dgvSelect.MultiSelect = false;
            this.dgvSelect.Name = "dgvSelect";
            this.dgvSelect.ReadOnly = true;
            this.dgvSelect.RowHeadersVisible = false;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvSelect.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvSelect.RowTemplate.Height = 35;
            this.dgvSelect.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvSelect.Size = new System.Drawing.Size(149, 456);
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
            this.pnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnSetting.BackColor = System.Drawing.Color.White;
            this.pnSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSetting.Controls.Add(this.tabControl1);
            this.pnSetting.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnSetting.Location = new System.Drawing.Point(147, 0);
            this.pnSetting.Name = "pnSetting";
            this.pnSetting.Size = new System.Drawing.Size(547, 456);
            this.pnSetting.TabIndex = 138;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabWarning);
            this.tabControl1.Controls.Add(this.tabMonitor);
            this.tabControl1.Controls.Add(this.tabOther);
            this.tabControl1.Controls.Add(this.tabClock);
            this.tabControl1.Controls.Add(this.tabNetwork1);
            this.tabControl1.Controls.Add(this.tabNetwork2);
            this.tabControl1.Controls.Add(this.tabMail);
            this.tabControl1.Controls.Add(this.tabMailAddr);
            this.tabControl1.Controls.Add(this.tabMailName);
            this.tabControl1.Controls.Add(this.tabEngineering);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(545, 454);
            this.tabControl1.TabIndex = 141;
            // 
            // tabWarning
            // 
            this.tabWarning.Controls.Add(this.pnWarning);
            this.tabWarning.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabWarning.Location = new System.Drawing.Point(4, 21);
            this.tabWarning.Name = "tabWarning";
            this.tabWarning.Size = new System.Drawing.Size(537, 429);
            this.tabWarning.TabIndex = 4;
            this.tabWarning.Text = "警報設定";
            this.tabWarning.UseVisualStyleBackColor = true;
            // 
            // pnWarning
            // 
            this.pnWarning.Controls.Add(this.gpWarning);
            this.pnWarning.Controls.Add(this.gpRetryCount);
            this.pnWarning.Controls.Add(this.gpPoint);
            this.pnWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnWarning.Location = new System.Drawing.Point(0, 0);
            this.pnWarning.Name = "pnWarning";
            this.pnWarning.Size = new System.Drawing.Size(537, 429);
            this.pnWarning.TabIndex = 0;
            // 
            // gpWarning
            // 
            this.gpWarning.Controls.Add(this.cmbWarningMail);
            this.gpWarning.Controls.Add(this.label20);
            this.gpWarning.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpWarning.Location = new System.Drawing.Point(12, 183);
            this.gpWarning.Name = "gpWarning";
            this.gpWarning.Size = new System.Drawing.Size(190, 52);
            this.gpWarning.TabIndex = 63;
            this.gpWarning.TabStop = false;
            this.gpWarning.Text = "警報メール設定";
            // 
            // cmbWarningMail
            // 
            this.cmbWarningMail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWarningMail.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbWarningMail.FormattingEnabled = true;
            this.cmbWarningMail.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.cmbWarningMail.Location = new System.Drawing.Point(98, 19);
            this.cmbWarningMail.Name = "cmbWarningMail";
            this.cmbWarningMail.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbWarningMail.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbWarningMail.pCheckValue = null;
            this.cmbWarningMail.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbWarningMail.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbWarningMail.Size = new System.Drawing.Size(57, 21);
            this.cmbWarningMail.TabIndex = 6;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label20.Location = new System.Drawing.Point(28, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 13);
            this.label20.TabIndex = 61;
            this.label20.Text = "警報メール";
            // 
            // gpRetryCount
            // 
            this.gpRetryCount.Controls.Add(this.txtRetryCount);
            this.gpRetryCount.Controls.Add(this.label4);
            this.gpRetryCount.Controls.Add(this.rdoRetryCount2);
            this.gpRetryCount.Controls.Add(this.rdoRetryCount1);
            this.gpRetryCount.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpRetryCount.Location = new System.Drawing.Point(12, 249);
            this.gpRetryCount.Name = "gpRetryCount";
            this.gpRetryCount.Size = new System.Drawing.Size(342, 99);
            this.gpRetryCount.TabIndex = 58;
            this.gpRetryCount.TabStop = false;
            this.gpRetryCount.Text = "無線通信失敗による警報出力";
            // 
            // txtRetryCount
            // 
            this.txtRetryCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRetryCount.Location = new System.Drawing.Point(211, 63);
            this.txtRetryCount.MaxLength = 3;
            this.txtRetryCount.Name = "txtRetryCount";
            this.txtRetryCount.pMaxNum = 30D;
            this.txtRetryCount.pMinNum = 1D;
            this.txtRetryCount.Size = new System.Drawing.Size(39, 20);
            this.txtRetryCount.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(253, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "回";
            // 
            // rdoRetryCount2
            // 
            this.rdoRetryCount2.AutoSize = true;
            this.rdoRetryCount2.Location = new System.Drawing.Point(16, 64);
            this.rdoRetryCount2.Name = "rdoRetryCount2";
            this.rdoRetryCount2.Size = new System.Drawing.Size(189, 17);
            this.rdoRetryCount2.TabIndex = 8;
            this.rdoRetryCount2.TabStop = true;
            this.rdoRetryCount2.Text = "警報出力する 　通信失敗回数";
            this.rdoRetryCount2.UseVisualStyleBackColor = true;
            // 
            // rdoRetryCount1
            // 
            this.rdoRetryCount1.AutoSize = true;
            this.rdoRetryCount1.Location = new System.Drawing.Point(16, 28);
            this.rdoRetryCount1.Name = "rdoRetryCount1";
            this.rdoRetryCount1.Size = new System.Drawing.Size(108, 17);
            this.rdoRetryCount1.TabIndex = 7;
            this.rdoRetryCount1.TabStop = true;
            this.rdoRetryCount1.Text = "警報出力しない";
            this.rdoRetryCount1.UseVisualStyleBackColor = true;
            this.rdoRetryCount1.CheckedChanged += new System.EventHandler(this.rdoRetryCount1_CheckedChanged);
            // 
            // gpPoint
            // 
            this.gpPoint.Controls.Add(this.lblPolarity);
            this.gpPoint.Controls.Add(this.label7);
            this.gpPoint.Controls.Add(this.btnPointAllotment);
            this.gpPoint.Controls.Add(this.cmbPoint2);
            this.gpPoint.Controls.Add(this.cmbPoint1);
            this.gpPoint.Controls.Add(this.cmbPolarity);
            this.gpPoint.Controls.Add(this.cmbPointAction);
            this.gpPoint.Controls.Add(this.label6);
            this.gpPoint.Controls.Add(this.label16);
            this.gpPoint.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpPoint.Location = new System.Drawing.Point(12, 17);
            this.gpPoint.Name = "gpPoint";
            this.gpPoint.Size = new System.Drawing.Size(465, 154);
            this.gpPoint.TabIndex = 55;
            this.gpPoint.TabStop = false;
            this.gpPoint.Text = "接点設定";
            // 
            // lblPolarity
            // 
            this.lblPolarity.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPolarity.Location = new System.Drawing.Point(17, 119);
            this.lblPolarity.Name = "lblPolarity";
            this.lblPolarity.Size = new System.Drawing.Size(138, 21);
            this.lblPolarity.TabIndex = 42;
            this.lblPolarity.Text = "通常時出力論理設定";
            this.lblPolarity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPointAllotment
            // 
            this.btnPointAllotment.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPointAllotment.Location = new System.Drawing.Point(323, 19);
            this.btnPointAllotment.Name = "btnPointAllotment";
            this.btnPointAllotment.Size = new System.Drawing.Size(122, 29);
            this.btnPointAllotment.TabIndex = 3;
            this.btnPointAllotment.Text = "接点割当";
            this.btnPointAllotment.UseVisualStyleBackColor = true;
            this.btnPointAllotment.Click += new System.EventHandler(this.btnPointAllotment_Click);
            // 
            // cmbPolarity
            // 
            this.cmbPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPolarity.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPolarity.FormattingEnabled = true;
            this.cmbPolarity.Items.AddRange(new object[] {
            "短絡",
            "開放"});
            this.cmbPolarity.Location = new System.Drawing.Point(160, 120);
            this.cmbPolarity.Name = "cmbPolarity";
            this.cmbPolarity.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbPolarity.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbPolarity.pCheckValue = null;
            this.cmbPolarity.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbPolarity.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbPolarity.Size = new System.Drawing.Size(143, 21);
            this.cmbPolarity.TabIndex = 5;
            // 
            // tabMonitor
            // 
            this.tabMonitor.Controls.Add(this.pnMonitor);
            this.tabMonitor.Location = new System.Drawing.Point(4, 21);
            this.tabMonitor.Name = "tabMonitor";
            this.tabMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabMonitor.Size = new System.Drawing.Size(537, 429);
            this.tabMonitor.TabIndex = 0;
            this.tabMonitor.Text = "モニタリング周期";
            this.tabMonitor.UseVisualStyleBackColor = true;
            // 
            // pnMonitor
            // 
            this.pnMonitor.Controls.Add(this.dgvPoling);
            this.pnMonitor.Controls.Add(this.cmbMonitorValue);
            this.pnMonitor.Controls.Add(this.label35);
            this.pnMonitor.Controls.Add(this.btnMonitorAllotment);
            this.pnMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMonitor.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnMonitor.Location = new System.Drawing.Point(3, 3);
            this.pnMonitor.Name = "pnMonitor";
            this.pnMonitor.Size = new System.Drawing.Size(531, 423);
            this.pnMonitor.TabIndex = 0;
            // 
            // dgvPoling
            // 
            this.dgvPoling.AllowUserToAddRows = false;
            this.dgvPoling.AllowUserToDeleteRows = false;
            this.dgvPoling.AllowUserToResizeColumns = false;
            this.dgvPoling.AllowUserToResizeRows = false;
            this.dgvPoling.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPoling.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPoling.ColumnHeadersHeight = 20;
            this.dgvPoling.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPoling.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNO,
            this.colID,
            this.col送信器名,
            this.col時間,
            this.colグループ});
            this.dgvPoling.EnableHeadersVisualStyles = false;
            this.dgvPoling.Location = new System.Drawing.Point(14, 55);
            this.dgvPoling.MultiSelect = false;
            this.dgvPoling.Name = "dgvPoling";
            this.dgvPoling.ReadOnly = true;
            this.dgvPoling.RowHeadersVisible = false;
            this.dgvPoling.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.dgvPoling.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPoling.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.dgvPoling.RowTemplate.Height = 20;
            this.dgvPoling.Size = new System.Drawing.Size(453, 345);
            this.dgvPoling.TabIndex = 105;
            this.dgvPoling.TabStop = false;
            this.dgvPoling.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPoling_CellClick);
            // 
            // colNO
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNO.DefaultCellStyle = dataGridViewCellStyle3;
            this.colNO.HeaderText = "モニタリング順";
            this.colNO.Name = "colNO";
            this.colNO.ReadOnly = true;
            this.colNO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNO.Width = 90;
            // 
            // colID
            // 
            this.colID.HeaderText = "送信器ID";
            this.colID.MinimumWidth = 100;
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col送信器名
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.col送信器名.DefaultCellStyle = dataGridViewCellStyle4;
            this.col送信器名.HeaderText = "送信器名称";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 240;
            // 
            // col時間
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.col時間.DefaultCellStyle = dataGridViewCellStyle5;
            this.col時間.HeaderText = "時間(min)";
            this.col時間.Name = "col時間";
            this.col時間.ReadOnly = true;
            this.col時間.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col時間.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col時間.Visible = false;
            // 
            // colグループ
            // 
            this.colグループ.HeaderText = "グループ";
            this.colグループ.Name = "colグループ";
            this.colグループ.ReadOnly = true;
            this.colグループ.Visible = false;
            // 
            // cmbMonitorValue
            // 
            this.cmbMonitorValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitorValue.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbMonitorValue.FormattingEnabled = true;
            this.cmbMonitorValue.Location = new System.Drawing.Point(158, 22);
            this.cmbMonitorValue.Name = "cmbMonitorValue";
            this.cmbMonitorValue.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMonitorValue.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMonitorValue.pCheckValue = null;
            this.cmbMonitorValue.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMonitorValue.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMonitorValue.pMaxByteLength = 2;
            this.cmbMonitorValue.pNumMode = true;
            this.cmbMonitorValue.Size = new System.Drawing.Size(150, 21);
            this.cmbMonitorValue.TabIndex = 81;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label35.Location = new System.Drawing.Point(23, 21);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(127, 22);
            this.label35.TabIndex = 103;
            this.label35.Text = "モニタリング周期";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMonitorAllotment
            // 
            this.btnMonitorAllotment.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMonitorAllotment.Location = new System.Drawing.Point(338, 18);
            this.btnMonitorAllotment.Name = "btnMonitorAllotment";
            this.btnMonitorAllotment.Size = new System.Drawing.Size(122, 29);
            this.btnMonitorAllotment.TabIndex = 82;
            this.btnMonitorAllotment.Text = "モニタリング割当";
            this.btnMonitorAllotment.UseVisualStyleBackColor = true;
            this.btnMonitorAllotment.Click += new System.EventHandler(this.btnMonitorAllotment_Click);
            // 
            // tabOther
            // 
            this.tabOther.Controls.Add(this.pnOther);
            this.tabOther.Location = new System.Drawing.Point(4, 21);
            this.tabOther.Name = "tabOther";
            this.tabOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabOther.Size = new System.Drawing.Size(537, 429);
            this.tabOther.TabIndex = 1;
            this.tabOther.Text = "キーロック設定";
            this.tabOther.UseVisualStyleBackColor = true;
            // 
            // pnOther
            // 
            this.pnOther.Controls.Add(this.gpWarningWeek);
            this.pnOther.Controls.Add(this.cmbSecurityLock);
            this.pnOther.Controls.Add(this.lblSecurityLock);
            this.pnOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOther.Location = new System.Drawing.Point(3, 3);
            this.pnOther.Name = "pnOther";
            this.pnOther.Size = new System.Drawing.Size(531, 423);
            this.pnOther.TabIndex = 0;
            // 
            // gpWarningWeek
            // 
            this.gpWarningWeek.Controls.Add(this.chkKeyLockMail);
            this.gpWarningWeek.Controls.Add(this.chkKeyLockInit);
            this.gpWarningWeek.Controls.Add(this.chkKeyLockNetwork);
            this.gpWarningWeek.Controls.Add(this.chkKeyLockReset);
            this.gpWarningWeek.Controls.Add(this.chkKeyLockConnect);
            this.gpWarningWeek.Controls.Add(this.btnAllLockRelease);
            this.gpWarningWeek.Controls.Add(this.chkKeyLockAlarmClear);
            this.gpWarningWeek.Controls.Add(this.btnAllLock);
            this.gpWarningWeek.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpWarningWeek.Location = new System.Drawing.Point(18, 25);
            this.gpWarningWeek.Name = "gpWarningWeek";
            this.gpWarningWeek.Size = new System.Drawing.Size(353, 170);
            this.gpWarningWeek.TabIndex = 173;
            this.gpWarningWeek.TabStop = false;
            this.gpWarningWeek.Text = "キーロック";
            // 
            // chkKeyLockMail
            // 
            this.chkKeyLockMail.AutoSize = true;
            this.chkKeyLockMail.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkKeyLockMail.Location = new System.Drawing.Point(18, 71);
            this.chkKeyLockMail.Name = "chkKeyLockMail";
            this.chkKeyLockMail.Size = new System.Drawing.Size(148, 17);
            this.chkKeyLockMail.TabIndex = 163;
            this.chkKeyLockMail.Text = "TEST MAILキーのロック";
            this.chkKeyLockMail.UseVisualStyleBackColor = true;
            // 
            // chkKeyLockInit
            // 
            this.chkKeyLockInit.AutoSize = true;
            this.chkKeyLockInit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkKeyLockInit.Location = new System.Drawing.Point(18, 145);
            this.chkKeyLockInit.Name = "chkKeyLockInit";
            this.chkKeyLockInit.Size = new System.Drawing.Size(154, 17);
            this.chkKeyLockInit.TabIndex = 166;
            this.chkKeyLockInit.Text = "工場出荷初期化のロック";
            this.chkKeyLockInit.UseVisualStyleBackColor = true;
            // 
            // chkKeyLockNetwork
            // 
            this.chkKeyLockNetwork.AutoSize = true;
            this.chkKeyLockNetwork.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkKeyLockNetwork.Location = new System.Drawing.Point(18, 120);
            this.chkKeyLockNetwork.Name = "chkKeyLockNetwork";
            this.chkKeyLockNetwork.Size = new System.Drawing.Size(160, 17);
            this.chkKeyLockNetwork.TabIndex = 165;
            this.chkKeyLockNetwork.Text = "ネットワーク初期化のロック";
            this.chkKeyLockNetwork.UseVisualStyleBackColor = true;
            // 
            // chkKeyLockReset
            // 
            this.chkKeyLockReset.AutoSize = true;
            this.chkKeyLockReset.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkKeyLockReset.Location = new System.Drawing.Point(18, 94);
            this.chkKeyLockReset.Name = "chkKeyLockReset";
            this.chkKeyLockReset.Size = new System.Drawing.Size(101, 17);
            this.chkKeyLockReset.TabIndex = 164;
            this.chkKeyLockReset.Text = "RESETのロック";
            this.chkKeyLockReset.UseVisualStyleBackColor = true;
            // 
            // chkKeyLockConnect
            // 
            this.chkKeyLockConnect.AutoSize = true;
            this.chkKeyLockConnect.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkKeyLockConnect.Location = new System.Drawing.Point(18, 23);
            this.chkKeyLockConnect.Name = "chkKeyLockConnect";
            this.chkKeyLockConnect.Size = new System.Drawing.Size(143, 17);
            this.chkKeyLockConnect.TabIndex = 161;
            this.chkKeyLockConnect.Text = "CONNECTキーのロック";
            this.chkKeyLockConnect.UseVisualStyleBackColor = true;
            // 
            // btnAllLockRelease
            // 
            this.btnAllLockRelease.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllLockRelease.Location = new System.Drawing.Point(214, 63);
            this.btnAllLockRelease.Name = "btnAllLockRelease";
            this.btnAllLockRelease.Size = new System.Drawing.Size(119, 31);
            this.btnAllLockRelease.TabIndex = 168;
            this.btnAllLockRelease.Text = "全キーのロック解除";
            this.btnAllLockRelease.UseVisualStyleBackColor = true;
            this.btnAllLockRelease.Click += new System.EventHandler(this.btnAllLockRelease_Click);
            // 
            // chkKeyLockAlarmClear
            // 
            this.chkKeyLockAlarmClear.AutoSize = true;
            this.chkKeyLockAlarmClear.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkKeyLockAlarmClear.Location = new System.Drawing.Point(18, 48);
            this.chkKeyLockAlarmClear.Name = "chkKeyLockAlarmClear";
            this.chkKeyLockAlarmClear.Size = new System.Drawing.Size(165, 17);
            this.chkKeyLockAlarmClear.TabIndex = 162;
            this.chkKeyLockAlarmClear.Text = "ALARMCLEARキーのロック";
            this.chkKeyLockAlarmClear.UseVisualStyleBackColor = true;
            // 
            // btnAllLock
            // 
            this.btnAllLock.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllLock.Location = new System.Drawing.Point(214, 19);
            this.btnAllLock.Name = "btnAllLock";
            this.btnAllLock.Size = new System.Drawing.Size(119, 31);
            this.btnAllLock.TabIndex = 167;
            this.btnAllLock.Text = "全キーのロック";
            this.btnAllLock.UseVisualStyleBackColor = true;
            this.btnAllLock.Click += new System.EventHandler(this.btnAllLock_Click);
            // 
            // cmbSecurityLock
            // 
            this.cmbSecurityLock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecurityLock.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSecurityLock.FormattingEnabled = true;
            this.cmbSecurityLock.Items.AddRange(new object[] {
            "有効",
            "無効"});
            this.cmbSecurityLock.Location = new System.Drawing.Point(253, 201);
            this.cmbSecurityLock.Name = "cmbSecurityLock";
            this.cmbSecurityLock.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbSecurityLock.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbSecurityLock.pCheckValue = null;
            this.cmbSecurityLock.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbSecurityLock.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbSecurityLock.Size = new System.Drawing.Size(66, 21);
            this.cmbSecurityLock.TabIndex = 169;
            // 
            // lblSecurityLock
            // 
            this.lblSecurityLock.AutoSize = true;
            this.lblSecurityLock.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSecurityLock.Location = new System.Drawing.Point(27, 204);
            this.lblSecurityLock.Name = "lblSecurityLock";
            this.lblSecurityLock.Size = new System.Drawing.Size(220, 13);
            this.lblSecurityLock.TabIndex = 58;
            this.lblSecurityLock.Text = "セキュリティ版アプリケーションソフト専用化";
            // 
            // tabClock
            // 
            this.tabClock.Controls.Add(this.pnClock);
            this.tabClock.Location = new System.Drawing.Point(4, 21);
            this.tabClock.Name = "tabClock";
            this.tabClock.Size = new System.Drawing.Size(537, 429);
            this.tabClock.TabIndex = 7;
            this.tabClock.Text = "時計設定";
            this.tabClock.UseVisualStyleBackColor = true;
            // 
            // pnClock
            // 
            this.pnClock.Controls.Add(this.gpSntp);
            this.pnClock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnClock.Location = new System.Drawing.Point(0, 0);
            this.pnClock.Name = "pnClock";
            this.pnClock.Size = new System.Drawing.Size(537, 429);
            this.pnClock.TabIndex = 0;
            // 
            // tabNetwork1
            // 
            this.tabNetwork1.Controls.Add(this.pnNetwork1);
            this.tabNetwork1.Location = new System.Drawing.Point(4, 21);
            this.tabNetwork1.Name = "tabNetwork1";
            this.tabNetwork1.Size = new System.Drawing.Size(537, 429);
            this.tabNetwork1.TabIndex = 5;
            this.tabNetwork1.Text = "ネットワーク設定1";
            this.tabNetwork1.UseVisualStyleBackColor = true;
            // 
            // pnNetwork1
            // 
            this.pnNetwork1.Controls.Add(this.pnDns);
            this.pnNetwork1.Controls.Add(this.txtHostName);
            this.pnNetwork1.Controls.Add(this.label17);
            this.pnNetwork1.Controls.Add(this.pnIpaddr);
            this.pnNetwork1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNetwork1.Location = new System.Drawing.Point(0, 0);
            this.pnNetwork1.Name = "pnNetwork1";
            this.pnNetwork1.Size = new System.Drawing.Size(537, 429);
            this.pnNetwork1.TabIndex = 96;
            // 
            // pnDns
            // 
            this.pnDns.Controls.Add(this.rdoDnsManual);
            this.pnDns.Controls.Add(this.gpDNS);
            this.pnDns.Controls.Add(this.rdoDnsAuto);
            this.pnDns.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnDns.Location = new System.Drawing.Point(21, 183);
            this.pnDns.Name = "pnDns";
            this.pnDns.Size = new System.Drawing.Size(440, 137);
            this.pnDns.TabIndex = 97;
            // 
            // rdoDnsManual
            // 
            this.rdoDnsManual.AutoSize = true;
            this.rdoDnsManual.BackColor = System.Drawing.Color.White;
            this.rdoDnsManual.Location = new System.Drawing.Point(22, 29);
            this.rdoDnsManual.Name = "rdoDnsManual";
            this.rdoDnsManual.Size = new System.Drawing.Size(187, 17);
            this.rdoDnsManual.TabIndex = 4;
            this.rdoDnsManual.Text = "次のDNSサーバのアドレスを使う";
            this.rdoDnsManual.UseVisualStyleBackColor = false;
            this.rdoDnsManual.CheckedChanged += new System.EventHandler(this.rdoDnsAuto_CheckedChanged);
            // 
            // gpDNS
            // 
            this.gpDNS.Controls.Add(this.label36);
            this.gpDNS.Controls.Add(this.label37);
            this.gpDNS.Controls.Add(this.ucDNSSecondary);
            this.gpDNS.Controls.Add(this.ucDNSPrimary);
            this.gpDNS.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpDNS.Location = new System.Drawing.Point(13, 33);
            this.gpDNS.Name = "gpDNS";
            this.gpDNS.Size = new System.Drawing.Size(398, 99);
            this.gpDNS.TabIndex = 92;
            this.gpDNS.TabStop = false;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.Location = new System.Drawing.Point(22, 62);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(205, 23);
            this.label36.TabIndex = 13;
            this.label36.Text = "DNSサーバアドレス(代替)";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label37.Location = new System.Drawing.Point(22, 27);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(208, 23);
            this.label37.TabIndex = 12;
            this.label37.Text = "DNSサーバアドレス(優先)";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucDNSSecondary
            // 
            this.ucDNSSecondary.BackColor = System.Drawing.Color.White;
            this.ucDNSSecondary.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucDNSSecondary.IPAddress = "";
            this.ucDNSSecondary.Location = new System.Drawing.Point(240, 62);
            this.ucDNSSecondary.MaxOctet1 = 223;
            this.ucDNSSecondary.MaxOctet2 = 255;
            this.ucDNSSecondary.MaxOctet3 = 255;
            this.ucDNSSecondary.MaxOctet4 = 255;
            this.ucDNSSecondary.MinOctet1 = 1;
            this.ucDNSSecondary.MinOctet2 = 0;
            this.ucDNSSecondary.MinOctet3 = 0;
            this.ucDNSSecondary.MinOctet4 = 0;
            this.ucDNSSecondary.Name = "ucDNSSecondary";
            this.ucDNSSecondary.Size = new System.Drawing.Size(142, 20);
            this.ucDNSSecondary.SpacePermit = true;
            this.ucDNSSecondary.TabIndex = 213;
            // 
            // ucDNSPrimary
            // 
            this.ucDNSPrimary.BackColor = System.Drawing.Color.White;
            this.ucDNSPrimary.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucDNSPrimary.IPAddress = "";
            this.ucDNSPrimary.Location = new System.Drawing.Point(240, 27);
            this.ucDNSPrimary.MaxOctet1 = 223;
            this.ucDNSPrimary.MaxOctet2 = 255;
            this.ucDNSPrimary.MaxOctet3 = 255;
            this.ucDNSPrimary.MaxOctet4 = 255;
            this.ucDNSPrimary.MinOctet1 = 1;
            this.ucDNSPrimary.MinOctet2 = 0;
            this.ucDNSPrimary.MinOctet3 = 0;
            this.ucDNSPrimary.MinOctet4 = 0;
            this.ucDNSPrimary.Name = "ucDNSPrimary";
            this.ucDNSPrimary.Size = new System.Drawing.Size(142, 20);
            this.ucDNSPrimary.SpacePermit = true;
            this.ucDNSPrimary.TabIndex = 212;
            // 
            // rdoDnsAuto
            // 
            this.rdoDnsAuto.AutoSize = true;
            this.rdoDnsAuto.Location = new System.Drawing.Point(22, 6);
            this.rdoDnsAuto.Name = "rdoDnsAuto";
            this.rdoDnsAuto.Size = new System.Drawing.Size(238, 17);
            this.rdoDnsAuto.TabIndex = 3;
            this.rdoDnsAuto.Text = "DNSサーバのアドレスを自動的に取得する";
            this.rdoDnsAuto.UseVisualStyleBackColor = true;
            this.rdoDnsAuto.CheckedChanged += new System.EventHandler(this.rdoDnsAuto_CheckedChanged);
            // 
            // txtHostName
            // 
            this.txtHostName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHostName.Location = new System.Drawing.Point(89, 335);
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(172, 20);
            this.txtHostName.TabIndex = 95;
            this.txtHostName.Visible = false;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(25, 335);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(58, 23);
            this.label17.TabIndex = 94;
            this.label17.Text = "ホスト名";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label17.Visible = false;
            // 
            // pnIpaddr
            // 
            this.pnIpaddr.Controls.Add(this.rdoIP);
            this.pnIpaddr.Controls.Add(this.rdoDHCP);
            this.pnIpaddr.Controls.Add(this.gpIP);
            this.pnIpaddr.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnIpaddr.Location = new System.Drawing.Point(21, 15);
            this.pnIpaddr.Name = "pnIpaddr";
            this.pnIpaddr.Size = new System.Drawing.Size(440, 162);
            this.pnIpaddr.TabIndex = 96;
            // 
            // rdoIP
            // 
            this.rdoIP.AutoSize = true;
            this.rdoIP.BackColor = System.Drawing.Color.White;
            this.rdoIP.Location = new System.Drawing.Point(22, 30);
            this.rdoIP.Name = "rdoIP";
            this.rdoIP.Size = new System.Drawing.Size(130, 17);
            this.rdoIP.TabIndex = 94;
            this.rdoIP.Text = "次のIPアドレスを使う";
            this.rdoIP.UseVisualStyleBackColor = false;
            this.rdoIP.CheckedChanged += new System.EventHandler(this.rdoDHCP_CheckedChanged);
            // 
            // rdoDHCP
            // 
            this.rdoDHCP.AutoSize = true;
            this.rdoDHCP.Location = new System.Drawing.Point(22, 6);
            this.rdoDHCP.Name = "rdoDHCP";
            this.rdoDHCP.Size = new System.Drawing.Size(267, 17);
            this.rdoDHCP.TabIndex = 93;
            this.rdoDHCP.Text = "DHCPサーバからIPアドレスを自動的に取得する";
            this.rdoDHCP.UseVisualStyleBackColor = true;
            this.rdoDHCP.CheckedChanged += new System.EventHandler(this.rdoDHCP_CheckedChanged);
            // 
            // gpIP
            // 
            this.gpIP.Controls.Add(this.label38);
            this.gpIP.Controls.Add(this.label39);
            this.gpIP.Controls.Add(this.label40);
            this.gpIP.Controls.Add(this.ucGatewayIP);
            this.gpIP.Controls.Add(this.ucSubnetIP);
            this.gpIP.Controls.Add(this.ucIPText);
            this.gpIP.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpIP.Location = new System.Drawing.Point(13, 32);
            this.gpIP.Name = "gpIP";
            this.gpIP.Size = new System.Drawing.Size(398, 124);
            this.gpIP.TabIndex = 91;
            this.gpIP.TabStop = false;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label38.Location = new System.Drawing.Point(22, 84);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(168, 23);
            this.label38.TabIndex = 6;
            this.label38.Text = "デフォルトゲートウェイ";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label39.Location = new System.Drawing.Point(22, 55);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(171, 23);
            this.label39.TabIndex = 5;
            this.label39.Text = "サブネットマスク";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label40.Location = new System.Drawing.Point(22, 26);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(171, 23);
            this.label40.TabIndex = 3;
            this.label40.Text = "IPアドレス";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucGatewayIP
            // 
            this.ucGatewayIP.BackColor = System.Drawing.Color.White;
            this.ucGatewayIP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucGatewayIP.IPAddress = "";
            this.ucGatewayIP.Location = new System.Drawing.Point(240, 85);
            this.ucGatewayIP.MaxOctet1 = 223;
            this.ucGatewayIP.MaxOctet2 = 255;
            this.ucGatewayIP.MaxOctet3 = 255;
            this.ucGatewayIP.MaxOctet4 = 255;
            this.ucGatewayIP.MinOctet1 = 1;
            this.ucGatewayIP.MinOctet2 = 0;
            this.ucGatewayIP.MinOctet3 = 0;
            this.ucGatewayIP.MinOctet4 = 0;
            this.ucGatewayIP.Name = "ucGatewayIP";
            this.ucGatewayIP.Size = new System.Drawing.Size(142, 20);
            this.ucGatewayIP.SpacePermit = true;
            this.ucGatewayIP.TabIndex = 212;
            // 
            // ucSubnetIP
            // 
            this.ucSubnetIP.BackColor = System.Drawing.Color.White;
            this.ucSubnetIP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucSubnetIP.IPAddress = "0.0.0.0";
            this.ucSubnetIP.Location = new System.Drawing.Point(240, 55);
            this.ucSubnetIP.MaxOctet1 = 255;
            this.ucSubnetIP.MaxOctet2 = 255;
            this.ucSubnetIP.MaxOctet3 = 255;
            this.ucSubnetIP.MaxOctet4 = 255;
            this.ucSubnetIP.MinOctet1 = 0;
            this.ucSubnetIP.MinOctet2 = 0;
            this.ucSubnetIP.MinOctet3 = 0;
            this.ucSubnetIP.MinOctet4 = 0;
            this.ucSubnetIP.Name = "ucSubnetIP";
            this.ucSubnetIP.Size = new System.Drawing.Size(142, 20);
            this.ucSubnetIP.TabIndex = 211;
            // 
            // ucIPText
            // 
            this.ucIPText.BackColor = System.Drawing.Color.White;
            this.ucIPText.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucIPText.IPAddress = "0.0.0.0";
            this.ucIPText.Location = new System.Drawing.Point(240, 26);
            this.ucIPText.MaxOctet1 = 223;
            this.ucIPText.MaxOctet2 = 255;
            this.ucIPText.MaxOctet3 = 255;
            this.ucIPText.MaxOctet4 = 255;
            this.ucIPText.MinOctet1 = 1;
            this.ucIPText.MinOctet2 = 0;
            this.ucIPText.MinOctet3 = 0;
            this.ucIPText.MinOctet4 = 0;
            this.ucIPText.Name = "ucIPText";
            this.ucIPText.Size = new System.Drawing.Size(142, 20);
            this.ucIPText.TabIndex = 210;
            // 
            // tabNetwork2
            // 
            this.tabNetwork2.Controls.Add(this.pnNetwork2);
            this.tabNetwork2.Location = new System.Drawing.Point(4, 21);
            this.tabNetwork2.Name = "tabNetwork2";
            this.tabNetwork2.Size = new System.Drawing.Size(537, 429);
            this.tabNetwork2.TabIndex = 9;
            this.tabNetwork2.Text = "ネットワーク設定2";
            this.tabNetwork2.UseVisualStyleBackColor = true;
            // 
            // pnNetwork2
            // 
            this.pnNetwork2.Controls.Add(this.label43);
            this.pnNetwork2.Controls.Add(this.gpMACFilter);
            this.pnNetwork2.Controls.Add(this.gpIpFilter);
            this.pnNetwork2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNetwork2.Location = new System.Drawing.Point(0, 0);
            this.pnNetwork2.Name = "pnNetwork2";
            this.pnNetwork2.Size = new System.Drawing.Size(537, 429);
            this.pnNetwork2.TabIndex = 0;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label43.Location = new System.Drawing.Point(8, 7);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(265, 26);
            this.label43.TabIndex = 145;
            this.label43.Text = "ネットワーク初期化のロックが設定されている場合、\r\nフィルタリング機能を使用しないこと推奨します。";
            // 
            // gpMACFilter
            // 
            this.gpMACFilter.Controls.Add(this.pnMACBlock);
            this.gpMACFilter.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpMACFilter.Location = new System.Drawing.Point(10, 244);
            this.gpMACFilter.Name = "gpMACFilter";
            this.gpMACFilter.Size = new System.Drawing.Size(500, 167);
            this.gpMACFilter.TabIndex = 144;
            this.gpMACFilter.TabStop = false;
            this.gpMACFilter.Text = "MACアドレスフィルタリング設定";
            // 
            // pnMACBlock
            // 
            this.pnMACBlock.Controls.Add(this.ucMACText5);
            this.pnMACBlock.Controls.Add(this.ucMACText4);
            this.pnMACBlock.Controls.Add(this.ucMACText3);
            this.pnMACBlock.Controls.Add(this.ucMACText2);
            this.pnMACBlock.Controls.Add(this.ucMACText1);
            this.pnMACBlock.Location = new System.Drawing.Point(9, 17);
            this.pnMACBlock.Name = "pnMACBlock";
            this.pnMACBlock.Size = new System.Drawing.Size(484, 142);
            this.pnMACBlock.TabIndex = 70;
            // 
            // ucMACText5
            // 
            this.ucMACText5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucMACText5.Location = new System.Drawing.Point(13, 117);
            this.ucMACText5.MACAllowChecked = false;
            this.ucMACText5.MACText = "";
            this.ucMACText5.Name = "ucMACText5";
            this.ucMACText5.Size = new System.Drawing.Size(466, 21);
            this.ucMACText5.StartGroupName = "許可MACアドレス5";
            this.ucMACText5.TabIndex = 149;
            // 
            // ucMACText4
            // 
            this.ucMACText4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucMACText4.Location = new System.Drawing.Point(13, 90);
            this.ucMACText4.MACAllowChecked = false;
            this.ucMACText4.MACText = "";
            this.ucMACText4.Name = "ucMACText4";
            this.ucMACText4.Size = new System.Drawing.Size(466, 21);
            this.ucMACText4.StartGroupName = "許可MACアドレス4";
            this.ucMACText4.TabIndex = 148;
            // 
            // ucMACText3
            // 
            this.ucMACText3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucMACText3.Location = new System.Drawing.Point(13, 63);
            this.ucMACText3.MACAllowChecked = false;
            this.ucMACText3.MACText = "";
            this.ucMACText3.Name = "ucMACText3";
            this.ucMACText3.Size = new System.Drawing.Size(466, 21);
            this.ucMACText3.StartGroupName = "許可MACアドレス3";
            this.ucMACText3.TabIndex = 147;
            // 
            // ucMACText2
            // 
            this.ucMACText2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucMACText2.Location = new System.Drawing.Point(13, 36);
            this.ucMACText2.MACAllowChecked = false;
            this.ucMACText2.MACText = "";
            this.ucMACText2.Name = "ucMACText2";
            this.ucMACText2.Size = new System.Drawing.Size(466, 21);
            this.ucMACText2.StartGroupName = "許可MACアドレス2";
            this.ucMACText2.TabIndex = 146;
            // 
            // ucMACText1
            // 
            this.ucMACText1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucMACText1.Location = new System.Drawing.Point(13, 9);
            this.ucMACText1.MACAllowChecked = false;
            this.ucMACText1.MACText = "";
            this.ucMACText1.Name = "ucMACText1";
            this.ucMACText1.Size = new System.Drawing.Size(466, 21);
            this.ucMACText1.StartGroupName = "許可MACアドレス1";
            this.ucMACText1.TabIndex = 145;
            // 
            // gpIpFilter
            // 
            this.gpIpFilter.Controls.Add(this.pnIPBlock);
            this.gpIpFilter.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpIpFilter.Location = new System.Drawing.Point(10, 45);
            this.gpIpFilter.Name = "gpIpFilter";
            this.gpIpFilter.Size = new System.Drawing.Size(330, 183);
            this.gpIpFilter.TabIndex = 143;
            this.gpIpFilter.TabStop = false;
            this.gpIpFilter.Text = "IPアドレスフィルタリング設定";
            // 
            // pnIPBlock
            // 
            this.pnIPBlock.Controls.Add(this.ucIPAllow5);
            this.pnIPBlock.Controls.Add(this.chkIpAllow5);
            this.pnIPBlock.Controls.Add(this.ucIPAllow4);
            this.pnIPBlock.Controls.Add(this.chkIpAllow4);
            this.pnIPBlock.Controls.Add(this.ucIPAllow3);
            this.pnIPBlock.Controls.Add(this.ucIPAllow1);
            this.pnIPBlock.Controls.Add(this.ucIPAllow2);
            this.pnIPBlock.Controls.Add(this.chkIpAllow3);
            this.pnIPBlock.Controls.Add(this.chkIpAllow2);
            this.pnIPBlock.Controls.Add(this.chkIpAllow1);
            this.pnIPBlock.Controls.Add(this.label33);
            this.pnIPBlock.Location = new System.Drawing.Point(9, 19);
            this.pnIPBlock.Name = "pnIPBlock";
            this.pnIPBlock.Size = new System.Drawing.Size(308, 152);
            this.pnIPBlock.TabIndex = 67;
            // 
            // ucIPAllow5
            // 
            this.ucIPAllow5.BackColor = System.Drawing.Color.White;
            this.ucIPAllow5.Enabled = false;
            this.ucIPAllow5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucIPAllow5.IPAddress = "";
            this.ucIPAllow5.Location = new System.Drawing.Point(153, 125);
            this.ucIPAllow5.MaxOctet1 = 223;
            this.ucIPAllow5.MaxOctet2 = 255;
            this.ucIPAllow5.MaxOctet3 = 255;
            this.ucIPAllow5.MaxOctet4 = 255;
            this.ucIPAllow5.MinOctet1 = 1;
            this.ucIPAllow5.MinOctet2 = 0;
            this.ucIPAllow5.MinOctet3 = 0;
            this.ucIPAllow5.MinOctet4 = 0;
            this.ucIPAllow5.Name = "ucIPAllow5";
            this.ucIPAllow5.Size = new System.Drawing.Size(142, 20);
            this.ucIPAllow5.TabIndex = 215;
            // 
            // chkIpAllow5
            // 
            this.chkIpAllow5.AutoSize = true;
            this.chkIpAllow5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkIpAllow5.Location = new System.Drawing.Point(23, 129);
            this.chkIpAllow5.Name = "chkIpAllow5";
            this.chkIpAllow5.Size = new System.Drawing.Size(109, 17);
            this.chkIpAllow5.TabIndex = 149;
            this.chkIpAllow5.Text = "許可IPアドレス5";
            this.chkIpAllow5.UseVisualStyleBackColor = true;
            this.chkIpAllow5.CheckedChanged += new System.EventHandler(this.chkIpAllow_CheckedChanged);
            // 
            // ucIPAllow4
            // 
            this.ucIPAllow4.BackColor = System.Drawing.Color.White;
            this.ucIPAllow4.Enabled = false;
            this.ucIPAllow4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucIPAllow4.IPAddress = "";
            this.ucIPAllow4.Location = new System.Drawing.Point(153, 95);
            this.ucIPAllow4.MaxOctet1 = 223;
            this.ucIPAllow4.MaxOctet2 = 255;
            this.ucIPAllow4.MaxOctet3 = 255;
            this.ucIPAllow4.MaxOctet4 = 255;
            this.ucIPAllow4.MinOctet1 = 1;
            this.ucIPAllow4.MinOctet2 = 0;
            this.ucIPAllow4.MinOctet3 = 0;
            this.ucIPAllow4.MinOctet4 = 0;
            this.ucIPAllow4.Name = "ucIPAllow4";
            this.ucIPAllow4.Size = new System.Drawing.Size(142, 20);
            this.ucIPAllow4.TabIndex = 214;
            // 
            // chkIpAllow4
            // 
            this.chkIpAllow4.AutoSize = true;
            this.chkIpAllow4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkIpAllow4.Location = new System.Drawing.Point(23, 99);
            this.chkIpAllow4.Name = "chkIpAllow4";
            this.chkIpAllow4.Size = new System.Drawing.Size(109, 17);
            this.chkIpAllow4.TabIndex = 148;
            this.chkIpAllow4.Text = "許可IPアドレス4";
            this.chkIpAllow4.UseVisualStyleBackColor = true;
            this.chkIpAllow4.CheckedChanged += new System.EventHandler(this.chkIpAllow_CheckedChanged);
            // 
            // ucIPAllow3
            // 
            this.ucIPAllow3.BackColor = System.Drawing.Color.White;
            this.ucIPAllow3.Enabled = false;
            this.ucIPAllow3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucIPAllow3.IPAddress = "";
            this.ucIPAllow3.Location = new System.Drawing.Point(153, 66);
            this.ucIPAllow3.MaxOctet1 = 223;
            this.ucIPAllow3.MaxOctet2 = 255;
            this.ucIPAllow3.MaxOctet3 = 255;
            this.ucIPAllow3.MaxOctet4 = 255;
            this.ucIPAllow3.MinOctet1 = 1;
            this.ucIPAllow3.MinOctet2 = 0;
            this.ucIPAllow3.MinOctet3 = 0;
            this.ucIPAllow3.MinOctet4 = 0;
            this.ucIPAllow3.Name = "ucIPAllow3";
            this.ucIPAllow3.Size = new System.Drawing.Size(142, 20);
            this.ucIPAllow3.TabIndex = 213;
            // 
            // ucIPAllow1
            // 
            this.ucIPAllow1.BackColor = System.Drawing.Color.White;
            this.ucIPAllow1.Enabled = false;
            this.ucIPAllow1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucIPAllow1.IPAddress = "";
            this.ucIPAllow1.Location = new System.Drawing.Point(153, 8);
            this.ucIPAllow1.MaxOctet1 = 223;
            this.ucIPAllow1.MaxOctet2 = 255;
            this.ucIPAllow1.MaxOctet3 = 255;
            this.ucIPAllow1.MaxOctet4 = 255;
            this.ucIPAllow1.MinOctet1 = 1;
            this.ucIPAllow1.MinOctet2 = 0;
            this.ucIPAllow1.MinOctet3 = 0;
            this.ucIPAllow1.MinOctet4 = 0;
            this.ucIPAllow1.Name = "ucIPAllow1";
            this.ucIPAllow1.Size = new System.Drawing.Size(142, 20);
            this.ucIPAllow1.TabIndex = 211;
            // 
            // ucIPAllow2
            // 
            this.ucIPAllow2.BackColor = System.Drawing.Color.White;
            this.ucIPAllow2.Enabled = false;
            this.ucIPAllow2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucIPAllow2.IPAddress = "";
            this.ucIPAllow2.Location = new System.Drawing.Point(153, 36);
            this.ucIPAllow2.MaxOctet1 = 223;
            this.ucIPAllow2.MaxOctet2 = 255;
            this.ucIPAllow2.MaxOctet3 = 255;
            this.ucIPAllow2.MaxOctet4 = 255;
            this.ucIPAllow2.MinOctet1 = 1;
            this.ucIPAllow2.MinOctet2 = 0;
            this.ucIPAllow2.MinOctet3 = 0;
            this.ucIPAllow2.MinOctet4 = 0;
            this.ucIPAllow2.Name = "ucIPAllow2";
            this.ucIPAllow2.Size = new System.Drawing.Size(142, 20);
            this.ucIPAllow2.TabIndex = 212;
            // 
            // chkIpAllow3
            // 
            this.chkIpAllow3.AutoSize = true;
            this.chkIpAllow3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkIpAllow3.Location = new System.Drawing.Point(23, 70);
            this.chkIpAllow3.Name = "chkIpAllow3";
            this.chkIpAllow3.Size = new System.Drawing.Size(109, 17);
            this.chkIpAllow3.TabIndex = 147;
            this.chkIpAllow3.Text = "許可IPアドレス3";
            this.chkIpAllow3.UseVisualStyleBackColor = true;
            this.chkIpAllow3.CheckedChanged += new System.EventHandler(this.chkIpAllow_CheckedChanged);
            // 
            // chkIpAllow2
            // 
            this.chkIpAllow2.AutoSize = true;
            this.chkIpAllow2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkIpAllow2.Location = new System.Drawing.Point(23, 39);
            this.chkIpAllow2.Name = "chkIpAllow2";
            this.chkIpAllow2.Size = new System.Drawing.Size(109, 17);
            this.chkIpAllow2.TabIndex = 146;
            this.chkIpAllow2.Text = "許可IPアドレス2";
            this.chkIpAllow2.UseVisualStyleBackColor = true;
            this.chkIpAllow2.CheckedChanged += new System.EventHandler(this.chkIpAllow_CheckedChanged);
            // 
            // chkIpAllow1
            // 
            this.chkIpAllow1.AutoSize = true;
            this.chkIpAllow1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkIpAllow1.Location = new System.Drawing.Point(23, 10);
            this.chkIpAllow1.Name = "chkIpAllow1";
            this.chkIpAllow1.Size = new System.Drawing.Size(109, 17);
            this.chkIpAllow1.TabIndex = 145;
            this.chkIpAllow1.Text = "許可IPアドレス1";
            this.chkIpAllow1.UseVisualStyleBackColor = true;
            this.chkIpAllow1.CheckedChanged += new System.EventHandler(this.chkIpAllow_CheckedChanged);
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label33.Location = new System.Drawing.Point(10, 67);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(121, 23);
            this.label33.TabIndex = 16;
            this.label33.Text = "許可IPアドレス3";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabMail
            // 
            this.tabMail.Controls.Add(this.pnMail1);
            this.tabMail.Location = new System.Drawing.Point(4, 21);
            this.tabMail.Name = "tabMail";
            this.tabMail.Size = new System.Drawing.Size(537, 429);
            this.tabMail.TabIndex = 6;
            this.tabMail.Text = "メール設定1";
            this.tabMail.UseVisualStyleBackColor = true;
            // 
            // pnMail1
            // 
            this.pnMail1.Controls.Add(this.rdoSmtp);
            this.pnMail1.Controls.Add(this.rdoPop);
            this.pnMail1.Controls.Add(this.chkSMTPAuth);
            this.pnMail1.Controls.Add(this.label28);
            this.pnMail1.Controls.Add(this.txtSmtpPort);
            this.pnMail1.Controls.Add(this.label21);
            this.pnMail1.Controls.Add(this.gpPopBeforeSmtp);
            this.pnMail1.Controls.Add(this.txtSenderAddress);
            this.pnMail1.Controls.Add(this.gpSmtpAuth);
            this.pnMail1.Controls.Add(this.txtSmtp);
            this.pnMail1.Controls.Add(this.label32);
            this.pnMail1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMail1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.pnMail1.Location = new System.Drawing.Point(0, 0);
            this.pnMail1.Name = "pnMail1";
            this.pnMail1.Size = new System.Drawing.Size(537, 429);
            this.pnMail1.TabIndex = 107;
            // 
            // rdoSmtp
            // 
            this.rdoSmtp.AutoSize = true;
            this.rdoSmtp.Checked = true;
            this.rdoSmtp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.rdoSmtp.Location = new System.Drawing.Point(71, 137);
            this.rdoSmtp.Name = "rdoSmtp";
            this.rdoSmtp.Size = new System.Drawing.Size(130, 18);
            this.rdoSmtp.TabIndex = 34;
            this.rdoSmtp.TabStop = true;
            this.rdoSmtp.Text = "SMTP送信時認証";
            this.rdoSmtp.UseVisualStyleBackColor = true;
            this.rdoSmtp.CheckedChanged += new System.EventHandler(this.rdoSMTPAuth_CheckedChanged);
            // 
            // chkSMTPAuth
            // 
            this.chkSMTPAuth.AutoSize = true;
            this.chkSMTPAuth.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.chkSMTPAuth.Location = new System.Drawing.Point(30, 113);
            this.chkSMTPAuth.Name = "chkSMTPAuth";
            this.chkSMTPAuth.Size = new System.Drawing.Size(175, 18);
            this.chkSMTPAuth.TabIndex = 107;
            this.chkSMTPAuth.Text = "SMTPサーバは認証が必要";
            this.chkSMTPAuth.UseVisualStyleBackColor = true;
            this.chkSMTPAuth.CheckedChanged += new System.EventHandler(this.chkSMTPAuth_CheckedChanged);
            // 
            // txtSmtpPort
            // 
            this.txtSmtpPort.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtSmtpPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpPort.Location = new System.Drawing.Point(140, 48);
            this.txtSmtpPort.MaxLength = 7;
            this.txtSmtpPort.Name = "txtSmtpPort";
            this.txtSmtpPort.pDecimalLength = 0;
            this.txtSmtpPort.pMaxNum = 65535D;
            this.txtSmtpPort.pMinNum = 1D;
            this.txtSmtpPort.Size = new System.Drawing.Size(65, 21);
            this.txtSmtpPort.TabIndex = 106;
            this.txtSmtpPort.Text = "25";
            // 
            // gpPopBeforeSmtp
            // 
            this.gpPopBeforeSmtp.Controls.Add(this.gpPop);
            this.gpPopBeforeSmtp.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpPopBeforeSmtp.Location = new System.Drawing.Point(60, 273);
            this.gpPopBeforeSmtp.Name = "gpPopBeforeSmtp";
            this.gpPopBeforeSmtp.Size = new System.Drawing.Size(318, 147);
            this.gpPopBeforeSmtp.TabIndex = 105;
            this.gpPopBeforeSmtp.TabStop = false;
            // 
            // gpPop
            // 
            this.gpPop.Controls.Add(this.txtPopPort);
            this.gpPop.Controls.Add(this.txtPopServer);
            this.gpPop.Controls.Add(this.txtPopPassword);
            this.gpPop.Controls.Add(this.txtPopAccount);
            this.gpPop.Controls.Add(this.label23);
            this.gpPop.Controls.Add(this.label25);
            this.gpPop.Controls.Add(this.label24);
            this.gpPop.Controls.Add(this.label26);
            this.gpPop.Location = new System.Drawing.Point(11, 13);
            this.gpPop.Name = "gpPop";
            this.gpPop.Size = new System.Drawing.Size(296, 128);
            this.gpPop.TabIndex = 34;
            this.gpPop.TabStop = false;
            // 
            // txtPopPort
            // 
            this.txtPopPort.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtPopPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPopPort.Location = new System.Drawing.Point(110, 49);
            this.txtPopPort.MaxLength = 7;
            this.txtPopPort.Name = "txtPopPort";
            this.txtPopPort.pDecimalLength = 0;
            this.txtPopPort.pMaxNum = 65535D;
            this.txtPopPort.pMinNum = 1D;
            this.txtPopPort.Size = new System.Drawing.Size(65, 21);
            this.txtPopPort.TabIndex = 8;
            this.txtPopPort.Text = "110";
            // 
            // txtPopServer
            // 
            this.txtPopServer.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtPopServer.Location = new System.Drawing.Point(110, 23);
            this.txtPopServer.MaxLength = 64;
            this.txtPopServer.Name = "txtPopServer";
            this.txtPopServer.pIsPaste = true;
            this.txtPopServer.pIsUpper = false;
            this.txtPopServer.pMaxByteLength = 64;
            this.txtPopServer.Size = new System.Drawing.Size(175, 21);
            this.txtPopServer.TabIndex = 7;
            // 
            // txtPopPassword
            // 
            this.txtPopPassword.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtPopPassword.Location = new System.Drawing.Point(110, 101);
            this.txtPopPassword.MaxLength = 64;
            this.txtPopPassword.Name = "txtPopPassword";
            this.txtPopPassword.PasswordChar = '*';
            this.txtPopPassword.pIsPaste = true;
            this.txtPopPassword.pIsUpper = false;
            this.txtPopPassword.pMaxByteLength = 64;
            this.txtPopPassword.Size = new System.Drawing.Size(164, 21);
            this.txtPopPassword.TabIndex = 10;
            // 
            // txtPopAccount
            // 
            this.txtPopAccount.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtPopAccount.Location = new System.Drawing.Point(110, 75);
            this.txtPopAccount.MaxLength = 64;
            this.txtPopAccount.Name = "txtPopAccount";
            this.txtPopAccount.pIsPaste = true;
            this.txtPopAccount.pIsUpper = false;
            this.txtPopAccount.pMaxByteLength = 64;
            this.txtPopAccount.Size = new System.Drawing.Size(164, 21);
            this.txtPopAccount.TabIndex = 9;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label23.Location = new System.Drawing.Point(7, 45);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(97, 23);
            this.label23.TabIndex = 18;
            this.label23.Text = "POPポート番号";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label25.Location = new System.Drawing.Point(26, 73);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(78, 23);
            this.label25.TabIndex = 20;
            this.label25.Text = "ユーザID";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label24.Location = new System.Drawing.Point(26, 99);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 23);
            this.label24.TabIndex = 22;
            this.label24.Text = "パスワード";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label26.Location = new System.Drawing.Point(22, 23);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(82, 23);
            this.label26.TabIndex = 11;
            this.label26.Text = "POPサーバ";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gpSmtpAuth
            // 
            this.gpSmtpAuth.Controls.Add(this.gpsmtp);
            this.gpSmtpAuth.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpSmtpAuth.Location = new System.Drawing.Point(59, 140);
            this.gpSmtpAuth.Name = "gpSmtpAuth";
            this.gpSmtpAuth.Size = new System.Drawing.Size(319, 126);
            this.gpSmtpAuth.TabIndex = 104;
            this.gpSmtpAuth.TabStop = false;
            // 
            // gpsmtp
            // 
            this.gpsmtp.Controls.Add(this.label3);
            this.gpsmtp.Controls.Add(this.txtSmtpUser);
            this.gpsmtp.Controls.Add(this.cmbSSLTLS);
            this.gpsmtp.Controls.Add(this.txtSmtpPass);
            this.gpsmtp.Controls.Add(this.label19);
            this.gpsmtp.Controls.Add(this.label18);
            this.gpsmtp.Location = new System.Drawing.Point(12, 17);
            this.gpsmtp.Name = "gpsmtp";
            this.gpsmtp.Size = new System.Drawing.Size(298, 103);
            this.gpsmtp.TabIndex = 33;
            this.gpsmtp.TabStop = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(31, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 23);
            this.label3.TabIndex = 95;
            this.label3.Text = "接続の保護";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSmtpUser
            // 
            this.txtSmtpUser.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtSmtpUser.Location = new System.Drawing.Point(111, 19);
            this.txtSmtpUser.MaxLength = 64;
            this.txtSmtpUser.Name = "txtSmtpUser";
            this.txtSmtpUser.pIsPaste = true;
            this.txtSmtpUser.pIsUpper = false;
            this.txtSmtpUser.pMaxByteLength = 64;
            this.txtSmtpUser.Size = new System.Drawing.Size(165, 21);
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
            this.cmbSSLTLS.Location = new System.Drawing.Point(111, 76);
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
            this.txtSmtpPass.Location = new System.Drawing.Point(111, 46);
            this.txtSmtpPass.MaxLength = 64;
            this.txtSmtpPass.Name = "txtSmtpPass";
            this.txtSmtpPass.PasswordChar = '*';
            this.txtSmtpPass.pIsPaste = true;
            this.txtSmtpPass.pIsUpper = false;
            this.txtSmtpPass.pMaxByteLength = 64;
            this.txtSmtpPass.Size = new System.Drawing.Size(165, 21);
            this.txtSmtpPass.TabIndex = 5;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label19.Location = new System.Drawing.Point(43, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 23);
            this.label19.TabIndex = 28;
            this.label19.Text = "ユーザID";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.Location = new System.Drawing.Point(25, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 23);
            this.label18.TabIndex = 30;
            this.label18.Text = "パスワード";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabMailAddr
            // 
            this.tabMailAddr.Controls.Add(this.pnMail2);
            this.tabMailAddr.Location = new System.Drawing.Point(4, 21);
            this.tabMailAddr.Name = "tabMailAddr";
            this.tabMailAddr.Size = new System.Drawing.Size(537, 429);
            this.tabMailAddr.TabIndex = 8;
            this.tabMailAddr.Text = "メール設定2";
            this.tabMailAddr.UseVisualStyleBackColor = true;
            // 
            // pnMail2
            // 
            this.pnMail2.Controls.Add(this.pnSendAddress);
            this.pnMail2.Controls.Add(this.btnMailAllotment);
            this.pnMail2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMail2.Location = new System.Drawing.Point(0, 0);
            this.pnMail2.Name = "pnMail2";
            this.pnMail2.Size = new System.Drawing.Size(537, 429);
            this.pnMail2.TabIndex = 108;
            // 
            // pnSendAddress
            // 
            this.pnSendAddress.Controls.Add(this.label27);
            this.pnSendAddress.Controls.Add(this.txtaddress1);
            this.pnSendAddress.Controls.Add(this.label41);
            this.pnSendAddress.Controls.Add(this.chkEnable1);
            this.pnSendAddress.Controls.Add(this.chkEnable5);
            this.pnSendAddress.Controls.Add(this.txtaddress2);
            this.pnSendAddress.Controls.Add(this.txtaddress5);
            this.pnSendAddress.Controls.Add(this.chkEnable2);
            this.pnSendAddress.Controls.Add(this.label31);
            this.pnSendAddress.Controls.Add(this.label29);
            this.pnSendAddress.Controls.Add(this.chkEnable4);
            this.pnSendAddress.Controls.Add(this.txtaddress3);
            this.pnSendAddress.Controls.Add(this.txtaddress4);
            this.pnSendAddress.Controls.Add(this.chkEnable3);
            this.pnSendAddress.Controls.Add(this.label30);
            this.pnSendAddress.Location = new System.Drawing.Point(2, 3);
            this.pnSendAddress.Name = "pnSendAddress";
            this.pnSendAddress.Size = new System.Drawing.Size(531, 261);
            this.pnSendAddress.TabIndex = 62;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label27.Location = new System.Drawing.Point(4, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 13);
            this.label27.TabIndex = 45;
            this.label27.Text = "送信先1";
            // 
            // txtaddress1
            // 
            this.txtaddress1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtaddress1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtaddress1.Location = new System.Drawing.Point(32, 30);
            this.txtaddress1.MaxLength = 64;
            this.txtaddress1.Name = "txtaddress1";
            this.txtaddress1.pIsPaste = true;
            this.txtaddress1.pIsUpper = false;
            this.txtaddress1.pMaxByteLength = 64;
            this.txtaddress1.Size = new System.Drawing.Size(493, 20);
            this.txtaddress1.TabIndex = 43;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label41.Location = new System.Drawing.Point(4, 209);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(53, 13);
            this.label41.TabIndex = 57;
            this.label41.Text = "送信先5";
            // 
            // chkEnable1
            // 
            this.chkEnable1.AutoSize = true;
            this.chkEnable1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkEnable1.Location = new System.Drawing.Point(7, 35);
            this.chkEnable1.Name = "chkEnable1";
            this.chkEnable1.Size = new System.Drawing.Size(15, 14);
            this.chkEnable1.TabIndex = 44;
            this.chkEnable1.UseVisualStyleBackColor = true;
            // 
            // chkEnable5
            // 
            this.chkEnable5.AutoSize = true;
            this.chkEnable5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkEnable5.Location = new System.Drawing.Point(7, 233);
            this.chkEnable5.Name = "chkEnable5";
            this.chkEnable5.Size = new System.Drawing.Size(15, 14);
            this.chkEnable5.TabIndex = 56;
            this.chkEnable5.UseVisualStyleBackColor = true;
            // 
            // txtaddress2
            // 
            this.txtaddress2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtaddress2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtaddress2.Location = new System.Drawing.Point(32, 80);
            this.txtaddress2.MaxLength = 64;
            this.txtaddress2.Name = "txtaddress2";
            this.txtaddress2.pIsPaste = true;
            this.txtaddress2.pIsUpper = false;
            this.txtaddress2.pMaxByteLength = 64;
            this.txtaddress2.Size = new System.Drawing.Size(493, 20);
            this.txtaddress2.TabIndex = 46;
            // 
            // txtaddress5
            // 
            this.txtaddress5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtaddress5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtaddress5.Location = new System.Drawing.Point(32, 230);
            this.txtaddress5.MaxLength = 64;
            this.txtaddress5.Name = "txtaddress5";
            this.txtaddress5.pIsPaste = true;
            this.txtaddress5.pIsUpper = false;
            this.txtaddress5.pMaxByteLength = 64;
            this.txtaddress5.Size = new System.Drawing.Size(493, 20);
            this.txtaddress5.TabIndex = 55;
            // 
            // chkEnable2
            // 
            this.chkEnable2.AutoSize = true;
            this.chkEnable2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkEnable2.Location = new System.Drawing.Point(7, 82);
            this.chkEnable2.Name = "chkEnable2";
            this.chkEnable2.Size = new System.Drawing.Size(15, 14);
            this.chkEnable2.TabIndex = 47;
            this.chkEnable2.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31.Location = new System.Drawing.Point(4, 159);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 13);
            this.label31.TabIndex = 54;
            this.label31.Text = "送信先4";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label29.Location = new System.Drawing.Point(4, 59);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 13);
            this.label29.TabIndex = 48;
            this.label29.Text = "送信先2";
            // 
            // chkEnable4
            // 
            this.chkEnable4.AutoSize = true;
            this.chkEnable4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkEnable4.Location = new System.Drawing.Point(7, 183);
            this.chkEnable4.Name = "chkEnable4";
            this.chkEnable4.Size = new System.Drawing.Size(15, 14);
            this.chkEnable4.TabIndex = 53;
            this.chkEnable4.UseVisualStyleBackColor = true;
            // 
            // txtaddress3
            // 
            this.txtaddress3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtaddress3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtaddress3.Location = new System.Drawing.Point(32, 130);
            this.txtaddress3.MaxLength = 64;
            this.txtaddress3.Name = "txtaddress3";
            this.txtaddress3.pIsPaste = true;
            this.txtaddress3.pIsUpper = false;
            this.txtaddress3.pMaxByteLength = 64;
            this.txtaddress3.Size = new System.Drawing.Size(493, 20);
            this.txtaddress3.TabIndex = 49;
            // 
            // txtaddress4
            // 
            this.txtaddress4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtaddress4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtaddress4.Location = new System.Drawing.Point(32, 180);
            this.txtaddress4.MaxLength = 64;
            this.txtaddress4.Name = "txtaddress4";
            this.txtaddress4.pIsPaste = true;
            this.txtaddress4.pIsUpper = false;
            this.txtaddress4.pMaxByteLength = 64;
            this.txtaddress4.Size = new System.Drawing.Size(493, 20);
            this.txtaddress4.TabIndex = 52;
            // 
            // chkEnable3
            // 
            this.chkEnable3.AutoSize = true;
            this.chkEnable3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkEnable3.Location = new System.Drawing.Point(7, 133);
            this.chkEnable3.Name = "chkEnable3";
            this.chkEnable3.Size = new System.Drawing.Size(15, 14);
            this.chkEnable3.TabIndex = 50;
            this.chkEnable3.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label30.Location = new System.Drawing.Point(4, 109);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 13);
            this.label30.TabIndex = 51;
            this.label30.Text = "送信先3";
            // 
            // btnMailAllotment
            // 
            this.btnMailAllotment.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMailAllotment.Location = new System.Drawing.Point(36, 270);
            this.btnMailAllotment.Name = "btnMailAllotment";
            this.btnMailAllotment.Size = new System.Drawing.Size(122, 29);
            this.btnMailAllotment.TabIndex = 61;
            this.btnMailAllotment.Text = "送信先割当";
            this.btnMailAllotment.UseVisualStyleBackColor = true;
            this.btnMailAllotment.Click += new System.EventHandler(this.btnMailAllotment_Click);
            // 
            // tabMailName
            // 
            this.tabMailName.Controls.Add(this.pnMail3);
            this.tabMailName.Location = new System.Drawing.Point(4, 21);
            this.tabMailName.Name = "tabMailName";
            this.tabMailName.Size = new System.Drawing.Size(537, 429);
            this.tabMailName.TabIndex = 11;
            this.tabMailName.Text = "メール設定3";
            this.tabMailName.UseVisualStyleBackColor = true;
            // 
            // pnMail3
            // 
            this.pnMail3.Controls.Add(this.lblMailReceiverName);
            this.pnMail3.Controls.Add(this.label42);
            this.pnMail3.Controls.Add(this.btnNameWrite);
            this.pnMail3.Controls.Add(this.dgvGroupName);
            this.pnMail3.Controls.Add(this.dgvTransmitterName);
            this.pnMail3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMail3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnMail3.Location = new System.Drawing.Point(0, 0);
            this.pnMail3.Name = "pnMail3";
            this.pnMail3.Size = new System.Drawing.Size(537, 429);
            this.pnMail3.TabIndex = 109;
            // 
            // lblMailReceiverName
            // 
            this.lblMailReceiverName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lblMailReceiverName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailReceiverName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMailReceiverName.Location = new System.Drawing.Point(96, 18);
            this.lblMailReceiverName.Name = "lblMailReceiverName";
            this.lblMailReceiverName.Size = new System.Drawing.Size(214, 23);
            this.lblMailReceiverName.TabIndex = 210;
            this.lblMailReceiverName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label42.Location = new System.Drawing.Point(8, 18);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(82, 23);
            this.label42.TabIndex = 209;
            this.label42.Text = "受信器名称";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNameWrite
            // 
            this.btnNameWrite.Location = new System.Drawing.Point(288, 350);
            this.btnNameWrite.Name = "btnNameWrite";
            this.btnNameWrite.Size = new System.Drawing.Size(221, 31);
            this.btnNameWrite.TabIndex = 109;
            this.btnNameWrite.Text = "現在PCに設定されている名称を適用";
            this.btnNameWrite.UseVisualStyleBackColor = true;
            this.btnNameWrite.Click += new System.EventHandler(this.btnNameWrite_Click);
            // 
            // dgvGroupName
            // 
            this.dgvGroupName.AllowUserToAddRows = false;
            this.dgvGroupName.AllowUserToDeleteRows = false;
            this.dgvGroupName.AllowUserToResizeColumns = false;
            this.dgvGroupName.AllowUserToResizeRows = false;
            this.dgvGroupName.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroupName.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvGroupName.ColumnHeadersHeight = 20;
            this.dgvGroupName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGroupName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colグループ番号,
            this.colグループ名称});
            this.dgvGroupName.EnableHeadersVisualStyles = false;
            this.dgvGroupName.Location = new System.Drawing.Point(274, 53);
            this.dgvGroupName.MultiSelect = false;
            this.dgvGroupName.Name = "dgvGroupName";
            this.dgvGroupName.ReadOnly = true;
            this.dgvGroupName.RowHeadersVisible = false;
            this.dgvGroupName.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.dgvGroupName.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvGroupName.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvGroupName.RowTemplate.Height = 20;
            this.dgvGroupName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvGroupName.Size = new System.Drawing.Size(260, 263);
            this.dgvGroupName.TabIndex = 108;
            this.dgvGroupName.TabStop = false;
            // 
            // colグループ番号
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colグループ番号.DefaultCellStyle = dataGridViewCellStyle8;
            this.colグループ番号.HeaderText = "グループ番号";
            this.colグループ番号.Name = "colグループ番号";
            this.colグループ番号.ReadOnly = true;
            this.colグループ番号.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colグループ番号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colグループ番号.Width = 90;
            // 
            // colグループ名称
            // 
            this.colグループ名称.HeaderText = "グループ名称";
            this.colグループ名称.MaxInputLength = 12;
            this.colグループ名称.Name = "colグループ名称";
            this.colグループ名称.ReadOnly = true;
            this.colグループ名称.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colグループ名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colグループ名称.Width = 165;
            // 
            // dgvTransmitterName
            // 
            this.dgvTransmitterName.AllowUserToAddRows = false;
            this.dgvTransmitterName.AllowUserToDeleteRows = false;
            this.dgvTransmitterName.AllowUserToResizeColumns = false;
            this.dgvTransmitterName.AllowUserToResizeRows = false;
            this.dgvTransmitterName.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransmitterName.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvTransmitterName.ColumnHeadersHeight = 19;
            this.dgvTransmitterName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTransmitterName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col送信器ID,
            this.col送信器名称,
            this.colGroup});
            this.dgvTransmitterName.EnableHeadersVisualStyles = false;
            this.dgvTransmitterName.Location = new System.Drawing.Point(4, 53);
            this.dgvTransmitterName.MultiSelect = false;
            this.dgvTransmitterName.Name = "dgvTransmitterName";
            this.dgvTransmitterName.ReadOnly = true;
            this.dgvTransmitterName.RowHeadersVisible = false;
            this.dgvTransmitterName.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitterName.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvTransmitterName.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitterName.RowTemplate.Height = 20;
            this.dgvTransmitterName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTransmitterName.Size = new System.Drawing.Size(264, 351);
            this.dgvTransmitterName.TabIndex = 107;
            this.dgvTransmitterName.TabStop = false;
            // 
            // col送信器ID
            // 
            this.col送信器ID.HeaderText = "送信器ID";
            this.col送信器ID.MinimumWidth = 2;
            this.col送信器ID.Name = "col送信器ID";
            this.col送信器ID.ReadOnly = true;
            this.col送信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器ID.Width = 80;
            // 
            // col送信器名称
            // 
            this.col送信器名称.HeaderText = "送信器名称";
            this.col送信器名称.MaxInputLength = 12;
            this.col送信器名称.Name = "col送信器名称";
            this.col送信器名称.ReadOnly = true;
            this.col送信器名称.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名称.Width = 162;
            // 
            // colGroup
            // 
            this.colGroup.HeaderText = "グループ番号";
            this.colGroup.Name = "colGroup";
            this.colGroup.ReadOnly = true;
            this.colGroup.Visible = false;
            // 
            // tabEngineering
            // 
            this.tabEngineering.Controls.Add(this.pnEngineering);
            this.tabEngineering.Location = new System.Drawing.Point(4, 21);
            this.tabEngineering.Name = "tabEngineering";
            this.tabEngineering.Size = new System.Drawing.Size(537, 429);
            this.tabEngineering.TabIndex = 10;
            this.tabEngineering.Text = "エンジニアリング";
            this.tabEngineering.UseVisualStyleBackColor = true;
            // 
            // pnEngineering
            // 
            this.pnEngineering.Controls.Add(this.btnFileOpen);
            this.pnEngineering.Controls.Add(this.btnFileSave);
            this.pnEngineering.Controls.Add(this.dtWriteTime);
            this.pnEngineering.Controls.Add(this.btnWriteTime);
            this.pnEngineering.Controls.Add(this.btnReadTime);
            this.pnEngineering.Controls.Add(this.lblReadTime);
            this.pnEngineering.Controls.Add(this.txtPort);
            this.pnEngineering.Controls.Add(this.label22);
            this.pnEngineering.Controls.Add(this.cmbMacLockTime);
            this.pnEngineering.Controls.Add(this.label34);
            this.pnEngineering.Controls.Add(this.lblRetry);
            this.pnEngineering.Controls.Add(this.dtSntpTime);
            this.pnEngineering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEngineering.Location = new System.Drawing.Point(0, 0);
            this.pnEngineering.Name = "pnEngineering";
            this.pnEngineering.Size = new System.Drawing.Size(537, 429);
            this.pnEngineering.TabIndex = 2;
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFileOpen.Location = new System.Drawing.Point(37, 233);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(165, 29);
            this.btnFileOpen.TabIndex = 1001;
            this.btnFileOpen.Text = "設定をファイルから読み込み";
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            // 
            // btnFileSave
            // 
            this.btnFileSave.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFileSave.Location = new System.Drawing.Point(230, 233);
            this.btnFileSave.Name = "btnFileSave";
            this.btnFileSave.Size = new System.Drawing.Size(167, 29);
            this.btnFileSave.TabIndex = 1000;
            this.btnFileSave.Text = "設定をファイルに保存";
            this.btnFileSave.UseVisualStyleBackColor = true;
            this.btnFileSave.Click += new System.EventHandler(this.btnFileSave_Click);
            // 
            // dtWriteTime
            // 
            this.dtWriteTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtWriteTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtWriteTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtWriteTime.Location = new System.Drawing.Point(27, 379);
            this.dtWriteTime.Name = "dtWriteTime";
            this.dtWriteTime.Size = new System.Drawing.Size(238, 23);
            this.dtWriteTime.TabIndex = 245;
            this.dtWriteTime.Visible = false;
            // 
            // btnWriteTime
            // 
            this.btnWriteTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnWriteTime.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnWriteTime.Location = new System.Drawing.Point(285, 379);
            this.btnWriteTime.Name = "btnWriteTime";
            this.btnWriteTime.Size = new System.Drawing.Size(144, 28);
            this.btnWriteTime.TabIndex = 999;
            this.btnWriteTime.Text = "時計書き込み";
            this.btnWriteTime.UseVisualStyleBackColor = false;
            this.btnWriteTime.Visible = false;
            this.btnWriteTime.Click += new System.EventHandler(this.btnWriteTime_Click);
            // 
            // btnReadTime
            // 
            this.btnReadTime.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReadTime.Location = new System.Drawing.Point(330, 156);
            this.btnReadTime.Name = "btnReadTime";
            this.btnReadTime.Size = new System.Drawing.Size(144, 28);
            this.btnReadTime.TabIndex = 234;
            this.btnReadTime.Text = "時計読み込み";
            this.btnReadTime.UseVisualStyleBackColor = true;
            this.btnReadTime.Click += new System.EventHandler(this.btnReadTime_Click);
            // 
            // lblReadTime
            // 
            this.lblReadTime.BackColor = System.Drawing.Color.White;
            this.lblReadTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReadTime.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReadTime.Location = new System.Drawing.Point(27, 158);
            this.lblReadTime.Name = "lblReadTime";
            this.lblReadTime.Size = new System.Drawing.Size(288, 23);
            this.lblReadTime.TabIndex = 239;
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPort.Location = new System.Drawing.Point(180, 23);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.pMaxNum = 65535D;
            this.txtPort.pMinNum = 1D;
            this.txtPort.Size = new System.Drawing.Size(62, 20);
            this.txtPort.TabIndex = 231;
            this.txtPort.Text = "502";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new System.Drawing.Point(34, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(140, 23);
            this.label22.TabIndex = 236;
            this.label22.Text = "受信器通信ポート";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMacLockTime
            // 
            this.cmbMacLockTime.BackColor = System.Drawing.SystemColors.Window;
            this.cmbMacLockTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMacLockTime.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.cmbMacLockTime.FormattingEnabled = true;
            this.cmbMacLockTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbMacLockTime.Items.AddRange(new object[] {
            "排他制御なし",
            "1min",
            "5min",
            "10min",
            "20min",
            "30min",
            "1hour",
            "3hour",
            "6hour",
            "12hour",
            "24hour"});
            this.cmbMacLockTime.Location = new System.Drawing.Point(182, 94);
            this.cmbMacLockTime.Name = "cmbMacLockTime";
            this.cmbMacLockTime.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMacLockTime.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMacLockTime.pCheckValue = null;
            this.cmbMacLockTime.pDefaultBackColor = System.Drawing.SystemColors.Window;
            this.cmbMacLockTime.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMacLockTime.Size = new System.Drawing.Size(96, 21);
            this.cmbMacLockTime.TabIndex = 233;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.label34.Location = new System.Drawing.Point(13, 92);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(163, 23);
            this.label34.TabIndex = 234;
            this.label34.Text = "MACアドレスによるロック時間";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRetry.Location = new System.Drawing.Point(52, 62);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(124, 13);
            this.lblRetry.TabIndex = 231;
            this.lblRetry.Text = "SNTP問い合わせ時刻";
            // 
            // dtSntpTime
            // 
            this.dtSntpTime.CustomFormat = "HH:mm";
            this.dtSntpTime.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtSntpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSntpTime.Location = new System.Drawing.Point(182, 58);
            this.dtSntpTime.Name = "dtSntpTime";
            this.dtSntpTime.ShowUpDown = true;
            this.dtSntpTime.Size = new System.Drawing.Size(96, 20);
            this.dtSntpTime.TabIndex = 232;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkOrange;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label68);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.numSlaveAddr);
            this.panel1.Controls.Add(this.lblNo);
            this.panel1.Controls.Add(this.lblkomoku1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(13, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(307, 106);
            this.panel1.TabIndex = 142;
            // 
            // label68
            // 
            this.label68.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label68.Location = new System.Drawing.Point(11, 112);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(59, 23);
            this.label68.TabIndex = 62;
            this.label68.Text = "アドレス";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label68.Visible = false;
            // 
            // numSlaveAddr
            // 
            this.numSlaveAddr.Enabled = false;
            this.numSlaveAddr.Location = new System.Drawing.Point(75, 112);
            this.numSlaveAddr.Name = "numSlaveAddr";
            this.numSlaveAddr.Size = new System.Drawing.Size(69, 19);
            this.numSlaveAddr.TabIndex = 61;
            this.numSlaveAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSlaveAddr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSlaveAddr.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(395, 49);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 5;
            this.lblStatus.ProgressText = "収録データ収集中";
            this.lblStatus.Size = new System.Drawing.Size(228, 29);
            this.lblStatus.TabIndex = 209;
            this.lblStatus.Text = "通信待機中";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmReceiverSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(300, 200);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(719, 634);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnALL);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.Name = "frmReceiverSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "受信器設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReceiverSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmReceiverSetting_Load);
            this.Shown += new System.EventHandler(this.frmReceiverSetting_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReceiverSetting_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.gpSntp.ResumeLayout(false);
            this.gpSntp.PerformLayout();
            this.pnALL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).EndInit();
            this.pnSetting.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabWarning.ResumeLayout(false);
            this.pnWarning.ResumeLayout(false);
            this.gpWarning.ResumeLayout(false);
            this.gpWarning.PerformLayout();
            this.gpRetryCount.ResumeLayout(false);
            this.gpRetryCount.PerformLayout();
            this.gpPoint.ResumeLayout(false);
            this.gpPoint.PerformLayout();
            this.tabMonitor.ResumeLayout(false);
            this.pnMonitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoling)).EndInit();
            this.tabOther.ResumeLayout(false);
            this.pnOther.ResumeLayout(false);
            this.pnOther.PerformLayout();
            this.gpWarningWeek.ResumeLayout(false);
            this.gpWarningWeek.PerformLayout();
            this.tabClock.ResumeLayout(false);
            this.pnClock.ResumeLayout(false);
            this.tabNetwork1.ResumeLayout(false);
            this.pnNetwork1.ResumeLayout(false);
            this.pnNetwork1.PerformLayout();
            this.pnDns.ResumeLayout(false);
            this.pnDns.PerformLayout();
            this.gpDNS.ResumeLayout(false);
            this.pnIpaddr.ResumeLayout(false);
            this.pnIpaddr.PerformLayout();
            this.gpIP.ResumeLayout(false);
            this.tabNetwork2.ResumeLayout(false);
            this.pnNetwork2.ResumeLayout(false);
            this.pnNetwork2.PerformLayout();
            this.gpMACFilter.ResumeLayout(false);
            this.pnMACBlock.ResumeLayout(false);
            this.gpIpFilter.ResumeLayout(false);
            this.pnIPBlock.ResumeLayout(false);
            this.pnIPBlock.PerformLayout();
            this.tabMail.ResumeLayout(false);
            this.pnMail1.ResumeLayout(false);
            this.pnMail1.PerformLayout();
            this.gpPopBeforeSmtp.ResumeLayout(false);
            this.gpPop.ResumeLayout(false);
            this.gpPop.PerformLayout();
            this.gpSmtpAuth.ResumeLayout(false);
            this.gpsmtp.ResumeLayout(false);
            this.gpsmtp.PerformLayout();
            this.tabMailAddr.ResumeLayout(false);
            this.pnMail2.ResumeLayout(false);
            this.pnSendAddress.ResumeLayout(false);
            this.pnSendAddress.PerformLayout();
            this.tabMailName.ResumeLayout(false);
            this.pnMail3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterName)).EndInit();
            this.tabEngineering.ResumeLayout(false);
            this.pnEngineering.ResumeLayout(false);
            this.pnEngineering.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSlaveAddr)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button btnOk;
        private PrinoFen.NumTextBox numTextBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private PrinoFen.NumTextBox numTextBox5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label13;
        private PrinoFen.ctl.ExComboBox exComboBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private PrinoFen.ExTextBox exTextBox1;
        private PrinoFen.NumTextBox numTextBox6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblkomoku1;
        private System.Windows.Forms.TabPage tabPage1;
        private PrinoFen.ctl.ExComboBox cmbPointAction;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label16;
        private PrinoFen.ctl.ExComboBox cmbPoint2;
        private PrinoFen.ctl.ExComboBox cmbPoint1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox txtSmtpServer;
        private System.Windows.Forms.GroupBox gpSntp;
        private System.Windows.Forms.RadioButton rdoSntpON;
        private System.Windows.Forms.RadioButton rdoSntpOff;
        private PrinoFen.uc.ucSntpServer ucSntpServer;
        private System.Windows.Forms.Label label32;
        private PrinoFen.ExTextBox txtSenderAddress;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton rdoPop;
        private PrinoFen.ExTextBox txtSmtp;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel pnALL;
        private System.Windows.Forms.DataGridView dgvSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.Panel pnSetting;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabWarning;
        private System.Windows.Forms.Panel pnWarning;
        private System.Windows.Forms.GroupBox gpWarning;
        private PrinoFen.ctl.ExComboBox cmbWarningMail;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox gpRetryCount;
        private NumTextBox txtRetryCount;
        private System.Windows.Forms.Label label4;
        private PrinoFen.ExRadioButtonx rdoRetryCount2;
        private PrinoFen.ExRadioButtonx rdoRetryCount1;
        private System.Windows.Forms.GroupBox gpPoint;
        private System.Windows.Forms.Label lblPolarity;
        private System.Windows.Forms.Button btnPointAllotment;
        private PrinoFen.ctl.ExComboBox cmbPolarity;
        private System.Windows.Forms.TabPage tabMonitor;
        private System.Windows.Forms.Panel pnMonitor;
        private PrinoFen.DispDataGridView dgvPoling;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col時間;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ;
        private PrinoFen.ctl.ExComboBox cmbMonitorValue;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btnMonitorAllotment;
        private System.Windows.Forms.TabPage tabOther;
        private System.Windows.Forms.Panel pnOther;
        private System.Windows.Forms.GroupBox gpWarningWeek;
        private System.Windows.Forms.CheckBox chkKeyLockMail;
        private System.Windows.Forms.CheckBox chkKeyLockInit;
        private System.Windows.Forms.CheckBox chkKeyLockNetwork;
        private System.Windows.Forms.CheckBox chkKeyLockReset;
        private System.Windows.Forms.CheckBox chkKeyLockConnect;
        private System.Windows.Forms.Button btnAllLockRelease;
        private System.Windows.Forms.CheckBox chkKeyLockAlarmClear;
        private System.Windows.Forms.Button btnAllLock;
        private PrinoFen.ctl.ExComboBox cmbSecurityLock;
        private System.Windows.Forms.Label lblSecurityLock;
        private System.Windows.Forms.TabPage tabClock;
        private System.Windows.Forms.Panel pnClock;
        private System.Windows.Forms.TabPage tabNetwork1;
        private System.Windows.Forms.Panel pnNetwork1;
        private System.Windows.Forms.Panel pnDns;
        private System.Windows.Forms.RadioButton rdoDnsManual;
        private System.Windows.Forms.GroupBox gpDNS;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private PrinoFen.uc.ucIPText ucDNSSecondary;
        private PrinoFen.uc.ucIPText ucDNSPrimary;
        private System.Windows.Forms.RadioButton rdoDnsAuto;
        private PrinoFen.ExTextBox txtHostName;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel pnIpaddr;
        private System.Windows.Forms.RadioButton rdoIP;
        private System.Windows.Forms.RadioButton rdoDHCP;
        private System.Windows.Forms.GroupBox gpIP;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private PrinoFen.uc.ucIPText ucGatewayIP;
        private PrinoFen.uc.ucIPText ucSubnetIP;
        private PrinoFen.uc.ucIPText ucIPText;
        private System.Windows.Forms.TabPage tabNetwork2;
        private System.Windows.Forms.Panel pnNetwork2;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.GroupBox gpMACFilter;
        private System.Windows.Forms.Panel pnMACBlock;
        private PrinoFen.uc.ucMACText ucMACText5;
        private PrinoFen.uc.ucMACText ucMACText4;
        private PrinoFen.uc.ucMACText ucMACText3;
        private PrinoFen.uc.ucMACText ucMACText2;
        private PrinoFen.uc.ucMACText ucMACText1;
        private System.Windows.Forms.GroupBox gpIpFilter;
        private System.Windows.Forms.Panel pnIPBlock;
        private PrinoFen.uc.ucIPText ucIPAllow5;
        private System.Windows.Forms.CheckBox chkIpAllow5;
        private PrinoFen.uc.ucIPText ucIPAllow4;
        private System.Windows.Forms.CheckBox chkIpAllow4;
        private PrinoFen.uc.ucIPText ucIPAllow3;
        private PrinoFen.uc.ucIPText ucIPAllow1;
        private PrinoFen.uc.ucIPText ucIPAllow2;
        private System.Windows.Forms.CheckBox chkIpAllow3;
        private System.Windows.Forms.CheckBox chkIpAllow2;
        private System.Windows.Forms.CheckBox chkIpAllow1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TabPage tabMail;
        private System.Windows.Forms.Panel pnMail1;
        private System.Windows.Forms.RadioButton rdoSmtp;
        private System.Windows.Forms.CheckBox chkSMTPAuth;
        private PrinoFen.NumTextBox txtSmtpPort;
        private System.Windows.Forms.GroupBox gpPopBeforeSmtp;
        private System.Windows.Forms.GroupBox gpPop;
        private NumTextBox txtPopPort;
        private ExTextBox txtPopServer;
        private ExTextBox txtPopPassword;
        private ExTextBox txtPopAccount;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox gpSmtpAuth;
        private System.Windows.Forms.GroupBox gpsmtp;
        private System.Windows.Forms.Label label3;
        private PrinoFen.ExTextBox txtSmtpUser;
        private PrinoFen.ctl.ExComboBox cmbSSLTLS;
        private PrinoFen.ExTextBox txtSmtpPass;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabMailAddr;
        private System.Windows.Forms.Panel pnMail2;
        private System.Windows.Forms.Panel pnSendAddress;
        private System.Windows.Forms.Label label27;
        private PrinoFen.ExTextBox txtaddress1;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.CheckBox chkEnable1;
        private System.Windows.Forms.CheckBox chkEnable5;
        private PrinoFen.ExTextBox txtaddress2;
        private PrinoFen.ExTextBox txtaddress5;
        private System.Windows.Forms.CheckBox chkEnable2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox chkEnable4;
        private PrinoFen.ExTextBox txtaddress3;
        private PrinoFen.ExTextBox txtaddress4;
        private System.Windows.Forms.CheckBox chkEnable3;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnMailAllotment;
        private System.Windows.Forms.TabPage tabMailName;
        private System.Windows.Forms.Panel pnMail3;
        private System.Windows.Forms.Label lblMailReceiverName;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button btnNameWrite;
        private PrinoFen.DispDataGridView dgvGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ番号;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ名称;
        private PrinoFen.DispDataGridView dgvTransmitterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroup;
        private System.Windows.Forms.TabPage tabEngineering;
        private System.Windows.Forms.Panel pnEngineering;
        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.Button btnFileSave;
        private System.Windows.Forms.DateTimePicker dtWriteTime;
        private System.Windows.Forms.Button btnWriteTime;
        private System.Windows.Forms.Button btnReadTime;
        private System.Windows.Forms.Label lblReadTime;
        private NumTextBox txtPort;
        private System.Windows.Forms.Label label22;
        private PrinoFen.ctl.ExComboBox cmbMacLockTime;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.DateTimePicker dtSntpTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.NumericUpDown numSlaveAddr;
        private ExLabel lblStatus;
    }
}

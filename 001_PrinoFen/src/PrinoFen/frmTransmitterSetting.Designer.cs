namespace PrinoFen
{
    partial class frmTransmitterSetting
    {
        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblCaution = new System.Windows.Forms.Label();
            this.lblVersioTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.progSetting = new System.Windows.Forms.ProgressBar();
            this.lblTimeOut = new ExLabel();
            this.pnALL = new System.Windows.Forms.Panel();
            this.dgvSelect = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnSetting = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnLog = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbSyuroku = new PrinoFen.ctl.ExComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbSampling = new PrinoFen.ctl.ExComboBox();
            this.lblStartStop = new System.Windows.Forms.Label();
            this.cmbStartStop = new PrinoFen.ctl.ExComboBox();
            this.lblKeyLock = new System.Windows.Forms.Label();
            this.cmbKeyLock = new PrinoFen.ctl.ExComboBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.cmbDecimal = new PrinoFen.ctl.ExComboBox();
            this.tabScaling = new System.Windows.Forms.TabPage();
            this.pnScaling = new System.Windows.Forms.Panel();
            this.chkScaling = new System.Windows.Forms.CheckBox();
            this.lblPreheat = new System.Windows.Forms.Label();
            this.cmbPreheat = new PrinoFen.ctl.ExComboBox();
            this.gpScaling = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtScalingUnit = new ExTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbScalingDecimal = new PrinoFen.ctl.ExComboBox();
            this.chkLowLimit = new System.Windows.Forms.CheckBox();
            this.gpScalingDirect = new System.Windows.Forms.GroupBox();
            this.chkDirect = new System.Windows.Forms.CheckBox();
            this.pnScaling2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtx1 = new NumTextBox();
            this.txty1 = new NumTextBox();
            this.lblScalingUnit1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtx2 = new NumTextBox();
            this.txty2 = new NumTextBox();
            this.lblScalingUnit2 = new System.Windows.Forms.Label();
            this.gpConversion = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtA = new NumTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtB = new NumTextBox();
            this.pnZeroSpan = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSpan = new ExNumLabel();
            this.lblspanunit = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblZero = new ExNumLabel();
            this.lblzerounit = new System.Windows.Forms.Label();
            this.tabCH1 = new System.Windows.Forms.TabPage();
            this.pnCH1 = new System.Windows.Forms.Panel();
            this.ucCH1 = new ucCH();
            this.tabCH2 = new System.Windows.Forms.TabPage();
            this.pnCH2 = new System.Windows.Forms.Panel();
            this.ucCH2 = new ucCH();
            this.tabVolt1 = new System.Windows.Forms.TabPage();
            this.pnVolt1 = new System.Windows.Forms.Panel();
            this.ucCHVolt1 = new ucCH();
            this.tabVolt2 = new System.Windows.Forms.TabPage();
            this.pnVolt2 = new System.Windows.Forms.Panel();
            this.ucCHVolt2 = new ucCH();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pnWarning = new System.Windows.Forms.Panel();
            this.gpWarningMonitor = new System.Windows.Forms.GroupBox();
            this.rdoWatchAlways = new System.Windows.Forms.RadioButton();
            this.rdoPeriod = new System.Windows.Forms.RadioButton();
            this.pnPeriod = new System.Windows.Forms.Panel();
            this.dtKansiStart = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.dtKansiEnd = new System.Windows.Forms.DateTimePicker();
            this.gpWarningWeek = new System.Windows.Forms.GroupBox();
            this.chkSunday = new System.Windows.Forms.CheckBox();
            this.chkMonday = new System.Windows.Forms.CheckBox();
            this.chkTuesday = new System.Windows.Forms.CheckBox();
            this.chkWednesday = new System.Windows.Forms.CheckBox();
            this.chkThursday = new System.Windows.Forms.CheckBox();
            this.chkFriday = new System.Windows.Forms.CheckBox();
            this.chkSaturday = new System.Windows.Forms.CheckBox();
            this.btneveryday = new System.Windows.Forms.Button();
            this.btnnowatch = new System.Windows.Forms.Button();
            this.gpOutWrning = new System.Windows.Forms.GroupBox();
            this.rdoTerminalBlock = new System.Windows.Forms.RadioButton();
            this.rdoOutWarning = new System.Windows.Forms.RadioButton();
            this.tabHidden = new System.Windows.Forms.TabPage();
            this.pnHidden = new System.Windows.Forms.Panel();
            this.lblRetry = new System.Windows.Forms.Label();
            this.cmbRetry = new PrinoFen.ctl.ExComboBox();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.cmbSpeed = new PrinoFen.ctl.ExComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnALL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).BeginInit();
            this.pnSetting.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnLog.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabScaling.SuspendLayout();
            this.pnScaling.SuspendLayout();
            this.gpScaling.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gpScalingDirect.SuspendLayout();
            this.pnScaling2.SuspendLayout();
            this.gpConversion.SuspendLayout();
            this.pnZeroSpan.SuspendLayout();
            this.tabCH1.SuspendLayout();
            this.pnCH1.SuspendLayout();
            this.tabCH2.SuspendLayout();
            this.pnCH2.SuspendLayout();
            this.tabVolt1.SuspendLayout();
            this.pnVolt1.SuspendLayout();
            this.tabVolt2.SuspendLayout();
            this.pnVolt2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pnWarning.SuspendLayout();
            this.gpWarningMonitor.SuspendLayout();
            this.pnPeriod.SuspendLayout();
            this.gpWarningWeek.SuspendLayout();
            this.gpOutWrning.SuspendLayout();
            this.tabHidden.SuspendLayout();
            this.pnHidden.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkOrange;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblGroup);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lblID);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(13, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 106);
            this.panel1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(3, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 23);
            this.label4.TabIndex = 0;
            this.label4.Text = "名称";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.White;
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(87, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(260, 23);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(3, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 23);
            this.label5.TabIndex = 2;
            this.label5.Text = "ID";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.Color.White;
            this.lblID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblID.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblID.Location = new System.Drawing.Point(87, 40);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(120, 23);
            this.lblID.TabIndex = 3;
            this.lblID.Text = "";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(213, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 23);
            this.label7.TabIndex = 4;
            this.label7.Text = "(16進)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(3, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 23);
            this.label6.TabIndex = 5;
            this.label6.Text = "グループ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroup
            // 
            this.lblGroup.BackColor = System.Drawing.Color.White;
            this.lblGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGroup.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup.Location = new System.Drawing.Point(87, 73);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(260, 23);
            this.lblGroup.TabIndex = 6;
            this.lblGroup.Text = "";
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkOrange;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblCaution);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(13, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(360, 106);
            this.panel2.TabIndex = 1;
            this.panel2.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(8, 8);
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "送信器一括設定";
            // 
            // lblCaution
            // 
            this.lblCaution.BackColor = System.Drawing.Color.White;
            this.lblCaution.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCaution.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCaution.ForeColor = System.Drawing.Color.Red;
            this.lblCaution.Location = new System.Drawing.Point(8, 34);
            this.lblCaution.Name = "lblCaution";
            this.lblCaution.Size = new System.Drawing.Size(340, 62);
            this.lblCaution.TabIndex = 1;
            this.lblCaution.Text = "ここで設定した内容を、選択した送信器へ一括で書き込みます。\r\n「設定書込」で設定内容を確定します。";
            this.lblCaution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersioTitle
            // 
            this.lblVersioTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersioTitle.Location = new System.Drawing.Point(385, 14);
            this.lblVersioTitle.Name = "lblVersioTitle";
            this.lblVersioTitle.Size = new System.Drawing.Size(150, 23);
            this.lblVersioTitle.TabIndex = 2;
            this.lblVersioTitle.Text = "ファームバージョン";
            this.lblVersioTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.White;
            this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVersion.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.Location = new System.Drawing.Point(541, 14);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(82, 23);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(395, 49);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(228, 29);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "通信待機中";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progSetting
            // 
            this.progSetting.Location = new System.Drawing.Point(395, 88);
            this.progSetting.Name = "progSetting";
            this.progSetting.Size = new System.Drawing.Size(228, 20);
            this.progSetting.TabIndex = 5;
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTimeOut.Location = new System.Drawing.Point(629, 88);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(79, 20);
            this.lblTimeOut.TabIndex = 6;
            this.lblTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTimeOut.Visible = false;
            // 
            // pnALL
            // 
            this.pnALL.Controls.Add(this.pnSetting);
            this.pnALL.Controls.Add(this.dgvSelect);
            this.pnALL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnALL.Location = new System.Drawing.Point(13, 124);
            this.pnALL.Name = "pnALL";
            this.pnALL.Size = new System.Drawing.Size(695, 456);
            this.pnALL.TabIndex = 7;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSelect.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSelect.GridColor = System.Drawing.Color.White;
            this.dgvSelect.Location = new System.Drawing.Point(0, 0);
            this.dgvSelect.MultiSelect = false;
            this.dgvSelect.Name = "dgvSelect";
            this.dgvSelect.ReadOnly = true;
            this.dgvSelect.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvSelect.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSelect.RowTemplate.Height = 35;
            this.dgvSelect.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvSelect.Size = new System.Drawing.Size(149, 456);
            this.dgvSelect.TabIndex = 0;
            this.dgvSelect.SelectionChanged += new System.EventHandler(this.dgvSelect_SelectionChanged);
            this.dgvSelect.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvSelect_CurrentCellDirtyStateChanged);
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
            this.pnSetting.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabScaling);
            this.tabControl1.Controls.Add(this.tabCH1);
            this.tabControl1.Controls.Add(this.tabCH2);
            this.tabControl1.Controls.Add(this.tabVolt1);
            this.tabControl1.Controls.Add(this.tabVolt2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabHidden);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(545, 454);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnLog);
            this.tabPage1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(537, 429);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnLog
            // 
            this.pnLog.Controls.Add(this.cmbDecimal);
            this.pnLog.Controls.Add(this.lblDecimal);
            this.pnLog.Controls.Add(this.cmbKeyLock);
            this.pnLog.Controls.Add(this.lblKeyLock);
            this.pnLog.Controls.Add(this.groupBox3);
            this.pnLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLog.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnLog.Location = new System.Drawing.Point(0, 0);
            this.pnLog.Name = "pnLog";
            this.pnLog.Size = new System.Drawing.Size(537, 429);
            this.pnLog.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbStartStop);
            this.groupBox3.Controls.Add(this.lblStartStop);
            this.groupBox3.Controls.Add(this.cmbSampling);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.cmbSyuroku);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(330, 130);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "収録設定";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 29);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "収録モード";
            // 
            // cmbSyuroku
            // 
            this.cmbSyuroku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSyuroku.FormattingEnabled = true;
            this.cmbSyuroku.Items.AddRange(new object[] {
            "エンドレス収録",
            "ワンタイム収録"});
            this.cmbSyuroku.Location = new System.Drawing.Point(120, 25);
            this.cmbSyuroku.Name = "cmbSyuroku";
            this.cmbSyuroku.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbSyuroku.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbSyuroku.pCheckValue = null;
            this.cmbSyuroku.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbSyuroku.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbSyuroku.Size = new System.Drawing.Size(180, 21);
            this.cmbSyuroku.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 63);
            this.label17.Name = "label17";
            this.label17.TabIndex = 2;
            this.label17.Text = "収録間隔";
            // 
            // cmbSampling
            // 
            this.cmbSampling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampling.FormattingEnabled = true;
            this.cmbSampling.Items.AddRange(new object[] {
            "5sec",
            "10sec",
            "30sec",
            "1min",
            "5min",
            "10min",
            "15min",
            "30min",
            "1hour",
            "2hour",
            "3hour"});
            this.cmbSampling.Location = new System.Drawing.Point(120, 59);
            this.cmbSampling.Name = "cmbSampling";
            this.cmbSampling.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbSampling.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbSampling.pCheckValue = null;
            this.cmbSampling.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbSampling.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbSampling.Size = new System.Drawing.Size(100, 21);
            this.cmbSampling.TabIndex = 3;
            this.cmbSampling.SelectedIndexChanged += new System.EventHandler(this.cmbSampling_SelectedIndexChanged);
            // 
            // lblStartStop
            // 
            this.lblStartStop.AutoSize = true;
            this.lblStartStop.Location = new System.Drawing.Point(20, 97);
            this.lblStartStop.Name = "lblStartStop";
            this.lblStartStop.TabIndex = 4;
            this.lblStartStop.Text = "収録状態";
            // 
            // cmbStartStop
            // 
            this.cmbStartStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartStop.FormattingEnabled = true;
            this.cmbStartStop.Items.AddRange(new object[] {
            "収録停止",
            "収録開始"});
            this.cmbStartStop.Location = new System.Drawing.Point(120, 93);
            this.cmbStartStop.Name = "cmbStartStop";
            this.cmbStartStop.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbStartStop.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbStartStop.pCheckValue = null;
            this.cmbStartStop.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbStartStop.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbStartStop.Size = new System.Drawing.Size(100, 21);
            this.cmbStartStop.TabIndex = 5;
            // 
            // lblKeyLock
            // 
            this.lblKeyLock.AutoSize = true;
            this.lblKeyLock.Location = new System.Drawing.Point(32, 164);
            this.lblKeyLock.Name = "lblKeyLock";
            this.lblKeyLock.TabIndex = 1;
            this.lblKeyLock.Text = "キーロック";
            // 
            // cmbKeyLock
            // 
            this.cmbKeyLock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyLock.FormattingEnabled = true;
            this.cmbKeyLock.Items.AddRange(new object[] {
            "有効",
            "無効"});
            this.cmbKeyLock.Location = new System.Drawing.Point(152, 160);
            this.cmbKeyLock.Name = "cmbKeyLock";
            this.cmbKeyLock.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbKeyLock.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbKeyLock.pCheckValue = null;
            this.cmbKeyLock.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbKeyLock.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbKeyLock.Size = new System.Drawing.Size(100, 21);
            this.cmbKeyLock.TabIndex = 2;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(32, 198);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "湿度小数点位置";
            // 
            // cmbDecimal
            // 
            this.cmbDecimal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDecimal.FormattingEnabled = true;
            this.cmbDecimal.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmbDecimal.Location = new System.Drawing.Point(152, 194);
            this.cmbDecimal.Name = "cmbDecimal";
            this.cmbDecimal.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbDecimal.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbDecimal.pCheckValue = null;
            this.cmbDecimal.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbDecimal.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbDecimal.Size = new System.Drawing.Size(60, 21);
            this.cmbDecimal.TabIndex = 4;
            this.cmbDecimal.SelectedIndexChanged += new System.EventHandler(this.cmbDecimal_SelectedIndexChanged);
            // 
            // tabScaling
            // 
            this.tabScaling.Controls.Add(this.pnScaling);
            this.tabScaling.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabScaling.Location = new System.Drawing.Point(4, 22);
            this.tabScaling.Name = "tabScaling";
            this.tabScaling.Size = new System.Drawing.Size(537, 429);
            this.tabScaling.TabIndex = 1;
            this.tabScaling.Text = "スケーリング設定";
            this.tabScaling.UseVisualStyleBackColor = true;
            // 
            // pnScaling
            // 
            this.pnScaling.Controls.Add(this.gpScaling);
            this.pnScaling.Controls.Add(this.cmbPreheat);
            this.pnScaling.Controls.Add(this.lblPreheat);
            this.pnScaling.Controls.Add(this.chkScaling);
            this.pnScaling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnScaling.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnScaling.Location = new System.Drawing.Point(0, 0);
            this.pnScaling.Name = "pnScaling";
            this.pnScaling.Size = new System.Drawing.Size(537, 429);
            this.pnScaling.TabIndex = 0;
            // 
            // chkScaling
            // 
            this.chkScaling.AutoSize = true;
            this.chkScaling.Location = new System.Drawing.Point(12, 12);
            this.chkScaling.Name = "chkScaling";
            this.chkScaling.TabIndex = 0;
            this.chkScaling.Text = "スケーリング機能を使用する";
            this.chkScaling.UseVisualStyleBackColor = true;
            this.chkScaling.CheckedChanged += new System.EventHandler(this.chkScaling_CheckedChanged);
            // 
            // lblPreheat
            // 
            this.lblPreheat.AutoSize = true;
            this.lblPreheat.Location = new System.Drawing.Point(300, 13);
            this.lblPreheat.Name = "lblPreheat";
            this.lblPreheat.TabIndex = 1;
            this.lblPreheat.Text = "ヒータータイム";
            // 
            // cmbPreheat
            // 
            this.cmbPreheat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPreheat.FormattingEnabled = true;
            this.cmbPreheat.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cmbPreheat.Location = new System.Drawing.Point(410, 9);
            this.cmbPreheat.Name = "cmbPreheat";
            this.cmbPreheat.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbPreheat.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbPreheat.pCheckValue = null;
            this.cmbPreheat.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbPreheat.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbPreheat.Size = new System.Drawing.Size(80, 21);
            this.cmbPreheat.TabIndex = 2;
            // 
            // gpScaling
            // 
            this.gpScaling.Controls.Add(this.pnZeroSpan);
            this.gpScaling.Controls.Add(this.gpConversion);
            this.gpScaling.Controls.Add(this.gpScalingDirect);
            this.gpScaling.Controls.Add(this.groupBox1);
            this.gpScaling.Enabled = false;
            this.gpScaling.Location = new System.Drawing.Point(12, 38);
            this.gpScaling.Name = "gpScaling";
            this.gpScaling.Size = new System.Drawing.Size(515, 385);
            this.gpScaling.TabIndex = 3;
            this.gpScaling.TabStop = false;
            this.gpScaling.Text = "スケーリング設定";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkLowLimit);
            this.groupBox1.Controls.Add(this.cmbScalingDecimal);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtScalingUnit);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(495, 85);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "表示設定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 25);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "単位";
            // 
            // txtScalingUnit
            // 
            this.txtScalingUnit.Location = new System.Drawing.Point(100, 21);
            this.txtScalingUnit.MaxLength = 8;
            this.txtScalingUnit.Name = "txtScalingUnit";
            this.txtScalingUnit.pIsPaste = true;
            this.txtScalingUnit.pIsUpper = false;
            this.txtScalingUnit.pMaxByteLength = 8;
            this.txtScalingUnit.Size = new System.Drawing.Size(80, 20);
            this.txtScalingUnit.TabIndex = 1;
            this.txtScalingUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScalingUnit_KeyPress);
            this.txtScalingUnit.TextChanged += new System.EventHandler(this.txtScalingUnit_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 25);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "小数点位置";
            // 
            // cmbScalingDecimal
            // 
            this.cmbScalingDecimal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScalingDecimal.FormattingEnabled = true;
            this.cmbScalingDecimal.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmbScalingDecimal.Location = new System.Drawing.Point(290, 21);
            this.cmbScalingDecimal.Name = "cmbScalingDecimal";
            this.cmbScalingDecimal.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbScalingDecimal.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbScalingDecimal.pCheckValue = null;
            this.cmbScalingDecimal.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbScalingDecimal.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbScalingDecimal.Size = new System.Drawing.Size(60, 21);
            this.cmbScalingDecimal.TabIndex = 3;
            this.cmbScalingDecimal.SelectedIndexChanged += new System.EventHandler(this.cmbScalingDecimal_SelectedIndexChanged);
            // 
            // chkLowLimit
            // 
            this.chkLowLimit.AutoSize = true;
            this.chkLowLimit.Location = new System.Drawing.Point(15, 55);
            this.chkLowLimit.Name = "chkLowLimit";
            this.chkLowLimit.TabIndex = 4;
            this.chkLowLimit.Text = "下限をゼロにする";
            this.chkLowLimit.UseVisualStyleBackColor = true;
            this.chkLowLimit.CheckedChanged += new System.EventHandler(this.chkLowLimit_CheckedChanged);
            // 
            // gpScalingDirect
            // 
            this.gpScalingDirect.Controls.Add(this.pnScaling2);
            this.gpScalingDirect.Controls.Add(this.chkDirect);
            this.gpScalingDirect.Location = new System.Drawing.Point(10, 112);
            this.gpScalingDirect.Name = "gpScalingDirect";
            this.gpScalingDirect.Size = new System.Drawing.Size(495, 150);
            this.gpScalingDirect.TabIndex = 1;
            this.gpScalingDirect.TabStop = false;
            this.gpScalingDirect.Text = "2点指定";
            // 
            // chkDirect
            // 
            this.chkDirect.AutoSize = true;
            this.chkDirect.Location = new System.Drawing.Point(15, 22);
            this.chkDirect.Name = "chkDirect";
            this.chkDirect.TabIndex = 0;
            this.chkDirect.Text = "入力値と表示値を直接指定する";
            this.chkDirect.UseVisualStyleBackColor = true;
            this.chkDirect.CheckedChanged += new System.EventHandler(this.chkDirect_CheckedChanged);
            // 
            // pnScaling2
            // 
            this.pnScaling2.Controls.Add(this.lblScalingUnit2);
            this.pnScaling2.Controls.Add(this.txty2);
            this.pnScaling2.Controls.Add(this.txtx2);
            this.pnScaling2.Controls.Add(this.label12);
            this.pnScaling2.Controls.Add(this.lblScalingUnit1);
            this.pnScaling2.Controls.Add(this.txty1);
            this.pnScaling2.Controls.Add(this.txtx1);
            this.pnScaling2.Controls.Add(this.label15);
            this.pnScaling2.Controls.Add(this.label13);
            this.pnScaling2.Controls.Add(this.label11);
            this.pnScaling2.Enabled = false;
            this.pnScaling2.Location = new System.Drawing.Point(15, 46);
            this.pnScaling2.Name = "pnScaling2";
            this.pnScaling2.Size = new System.Drawing.Size(470, 96);
            this.pnScaling2.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(90, 4);
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "入力値(V)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(250, 4);
            this.label13.Name = "label13";
            this.label13.TabIndex = 1;
            this.label13.Text = "表示値";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 31);
            this.label15.Name = "label15";
            this.label15.TabIndex = 2;
            this.label15.Text = "ゼロ";
            // 
            // txtx1
            // 
            this.txtx1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtx1.Location = new System.Drawing.Point(90, 27);
            this.txtx1.MaxLength = 6;
            this.txtx1.Name = "txtx1";
            this.txtx1.pDecimal = true;
            this.txtx1.pDecimalLength = 3;
            this.txtx1.pMaxNum = 9.999D;
            this.txtx1.pMinNum = -9.999D;
            this.txtx1.pMinus = true;
            this.txtx1.Size = new System.Drawing.Size(100, 20);
            this.txtx1.TabIndex = 3;
            this.txtx1.Text = "0";
            this.txtx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtx1.Leave += new System.EventHandler(this.txtx1_Leave);
            // 
            // txty1
            // 
            this.txty1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txty1.Location = new System.Drawing.Point(250, 27);
            this.txty1.MaxLength = 9;
            this.txty1.Name = "txty1";
            this.txty1.pDecimal = true;
            this.txty1.pDecimalLength = 1;
            this.txty1.pMaxNum = 30000D;
            this.txty1.pMinNum = -30000D;
            this.txty1.pMinus = true;
            this.txty1.Size = new System.Drawing.Size(100, 20);
            this.txty1.TabIndex = 4;
            this.txty1.Text = "0";
            this.txty1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // mono は画面を閉じる時に全コントロールを検証し、スケーリング無しの送信器で ZeroSpanCulc が例外になり閉じられない
            this.txty1.CausesValidation = false;
            this.txty1.Validated += new System.EventHandler(this.txty1_Validated);
            // 
            // lblScalingUnit1
            // 
            this.lblScalingUnit1.AutoSize = true;
            this.lblScalingUnit1.Location = new System.Drawing.Point(356, 31);
            this.lblScalingUnit1.Name = "lblScalingUnit1";
            this.lblScalingUnit1.TabIndex = 5;
            this.lblScalingUnit1.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 65);
            this.label12.Name = "label12";
            this.label12.TabIndex = 6;
            this.label12.Text = "スパン";
            // 
            // txtx2
            // 
            this.txtx2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtx2.Location = new System.Drawing.Point(90, 61);
            this.txtx2.MaxLength = 6;
            this.txtx2.Name = "txtx2";
            this.txtx2.pDecimal = true;
            this.txtx2.pDecimalLength = 3;
            this.txtx2.pMaxNum = 9.999D;
            this.txtx2.pMinNum = -9.999D;
            this.txtx2.pMinus = true;
            this.txtx2.Size = new System.Drawing.Size(100, 20);
            this.txtx2.TabIndex = 7;
            this.txtx2.Text = "1";
            this.txtx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtx2.Leave += new System.EventHandler(this.txtx2_Leave);
            // 
            // txty2
            // 
            this.txty2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txty2.Location = new System.Drawing.Point(250, 61);
            this.txty2.MaxLength = 9;
            this.txty2.Name = "txty2";
            this.txty2.pDecimal = true;
            this.txty2.pDecimalLength = 1;
            this.txty2.pMaxNum = 30000D;
            this.txty2.pMinNum = -30000D;
            this.txty2.pMinus = true;
            this.txty2.Size = new System.Drawing.Size(100, 20);
            this.txty2.TabIndex = 8;
            this.txty2.Text = "1";
            this.txty2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txty2.CausesValidation = false;
            this.txty2.Validated += new System.EventHandler(this.txty2_Validated);
            // 
            // lblScalingUnit2
            // 
            this.lblScalingUnit2.AutoSize = true;
            this.lblScalingUnit2.Location = new System.Drawing.Point(356, 65);
            this.lblScalingUnit2.Name = "lblScalingUnit2";
            this.lblScalingUnit2.TabIndex = 9;
            this.lblScalingUnit2.Text = "";
            // 
            // gpConversion
            // 
            this.gpConversion.Controls.Add(this.txtB);
            this.gpConversion.Controls.Add(this.label10);
            this.gpConversion.Controls.Add(this.txtA);
            this.gpConversion.Controls.Add(this.label9);
            this.gpConversion.Location = new System.Drawing.Point(10, 270);
            this.gpConversion.Name = "gpConversion";
            this.gpConversion.Size = new System.Drawing.Size(240, 105);
            this.gpConversion.TabIndex = 2;
            this.gpConversion.TabStop = false;
            this.gpConversion.Text = "換算係数";
            this.gpConversion.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 32);
            this.label9.Name = "label9";
            this.label9.TabIndex = 0;
            this.label9.Text = "係数A";
            // 
            // txtA
            // 
            this.txtA.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtA.Location = new System.Drawing.Point(80, 28);
            this.txtA.MaxLength = 11;
            this.txtA.Name = "txtA";
            this.txtA.pDecimal = true;
            this.txtA.pDecimalLength = 4;
            this.txtA.pMaxNum = 30000D;
            this.txtA.pMinNum = -30000D;
            this.txtA.pMinus = true;
            this.txtA.Size = new System.Drawing.Size(130, 20);
            this.txtA.TabIndex = 1;
            this.txtA.Text = "1";
            this.txtA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtA.Validated += new System.EventHandler(this.txtA_Validated);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 68);
            this.label10.Name = "label10";
            this.label10.TabIndex = 2;
            this.label10.Text = "係数B";
            // 
            // txtB
            // 
            this.txtB.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtB.Location = new System.Drawing.Point(80, 64);
            this.txtB.MaxLength = 11;
            this.txtB.Name = "txtB";
            this.txtB.pDecimal = true;
            this.txtB.pDecimalLength = 4;
            this.txtB.pMaxNum = 30000D;
            this.txtB.pMinNum = -30000D;
            this.txtB.pMinus = true;
            this.txtB.Size = new System.Drawing.Size(130, 20);
            this.txtB.TabIndex = 3;
            this.txtB.Text = "0";
            this.txtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtB.Validated += new System.EventHandler(this.txtB_Validated);
            // 
            // pnZeroSpan
            // 
            this.pnZeroSpan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnZeroSpan.Controls.Add(this.lblzerounit);
            this.pnZeroSpan.Controls.Add(this.lblZero);
            this.pnZeroSpan.Controls.Add(this.label20);
            this.pnZeroSpan.Controls.Add(this.lblspanunit);
            this.pnZeroSpan.Controls.Add(this.lblSpan);
            this.pnZeroSpan.Controls.Add(this.label3);
            this.pnZeroSpan.Location = new System.Drawing.Point(260, 277);
            this.pnZeroSpan.Name = "pnZeroSpan";
            this.pnZeroSpan.Size = new System.Drawing.Size(245, 98);
            this.pnZeroSpan.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 23);
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            this.label3.Text = "スパン";
            // 
            // lblSpan
            // 
            this.lblSpan.BackColor = System.Drawing.Color.White;
            this.lblSpan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSpan.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSpan.Location = new System.Drawing.Point(70, 19);
            this.lblSpan.Name = "lblSpan";
            this.lblSpan.pDecimalLength = 1;
            this.lblSpan.Size = new System.Drawing.Size(100, 23);
            this.lblSpan.TabIndex = 1;
            this.lblSpan.Text = "1";
            this.lblSpan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblspanunit
            // 
            this.lblspanunit.AutoSize = true;
            this.lblspanunit.Location = new System.Drawing.Point(176, 23);
            this.lblspanunit.Name = "lblspanunit";
            this.lblspanunit.TabIndex = 2;
            this.lblspanunit.Text = "(係数A)";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 59);
            this.label20.Name = "label20";
            this.label20.TabIndex = 3;
            this.label20.Text = "ゼロ";
            // 
            // lblZero
            // 
            this.lblZero.BackColor = System.Drawing.Color.White;
            this.lblZero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZero.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblZero.Location = new System.Drawing.Point(70, 55);
            this.lblZero.Name = "lblZero";
            this.lblZero.pDecimalLength = 1;
            this.lblZero.Size = new System.Drawing.Size(100, 23);
            this.lblZero.TabIndex = 4;
            this.lblZero.Text = "0";
            this.lblZero.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblzerounit
            // 
            this.lblzerounit.AutoSize = true;
            this.lblzerounit.Location = new System.Drawing.Point(176, 59);
            this.lblzerounit.Name = "lblzerounit";
            this.lblzerounit.TabIndex = 5;
            this.lblzerounit.Text = "(係数B)";
            // 
            // tabCH1
            // 
            this.tabCH1.Controls.Add(this.pnCH1);
            this.tabCH1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabCH1.Location = new System.Drawing.Point(4, 22);
            this.tabCH1.Name = "tabCH1";
            this.tabCH1.Size = new System.Drawing.Size(537, 429);
            this.tabCH1.TabIndex = 2;
            this.tabCH1.Text = "CH1";
            this.tabCH1.UseVisualStyleBackColor = true;
            // 
            // pnCH1
            // 
            this.pnCH1.Controls.Add(this.ucCH1);
            this.pnCH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCH1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnCH1.Location = new System.Drawing.Point(0, 0);
            this.pnCH1.Name = "pnCH1";
            this.pnCH1.Size = new System.Drawing.Size(537, 429);
            this.pnCH1.TabIndex = 0;
            // 
            // ucCH1
            // 
            this.ucCH1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucCH1.Location = new System.Drawing.Point(3, 3);
            this.ucCH1.Name = "ucCH1";
            this.ucCH1.Size = new System.Drawing.Size(530, 420);
            this.ucCH1.TabIndex = 0;
            // 
            // tabCH2
            // 
            this.tabCH2.Controls.Add(this.pnCH2);
            this.tabCH2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabCH2.Location = new System.Drawing.Point(4, 22);
            this.tabCH2.Name = "tabCH2";
            this.tabCH2.Size = new System.Drawing.Size(537, 429);
            this.tabCH2.TabIndex = 3;
            this.tabCH2.Text = "CH2";
            this.tabCH2.UseVisualStyleBackColor = true;
            // 
            // pnCH2
            // 
            this.pnCH2.Controls.Add(this.ucCH2);
            this.pnCH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCH2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnCH2.Location = new System.Drawing.Point(0, 0);
            this.pnCH2.Name = "pnCH2";
            this.pnCH2.Size = new System.Drawing.Size(537, 429);
            this.pnCH2.TabIndex = 0;
            // 
            // ucCH2
            // 
            this.ucCH2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucCH2.Location = new System.Drawing.Point(3, 3);
            this.ucCH2.Name = "ucCH2";
            this.ucCH2.Size = new System.Drawing.Size(530, 420);
            this.ucCH2.TabIndex = 0;
            // 
            // tabVolt1
            // 
            this.tabVolt1.Controls.Add(this.pnVolt1);
            this.tabVolt1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabVolt1.Location = new System.Drawing.Point(4, 22);
            this.tabVolt1.Name = "tabVolt1";
            this.tabVolt1.Size = new System.Drawing.Size(537, 429);
            this.tabVolt1.TabIndex = 4;
            this.tabVolt1.Text = "電圧";
            this.tabVolt1.UseVisualStyleBackColor = true;
            // 
            // pnVolt1
            // 
            this.pnVolt1.Controls.Add(this.ucCHVolt1);
            this.pnVolt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnVolt1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnVolt1.Location = new System.Drawing.Point(0, 0);
            this.pnVolt1.Name = "pnVolt1";
            this.pnVolt1.Size = new System.Drawing.Size(537, 429);
            this.pnVolt1.TabIndex = 0;
            // 
            // ucCHVolt1
            // 
            this.ucCHVolt1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucCHVolt1.Location = new System.Drawing.Point(3, 3);
            this.ucCHVolt1.Name = "ucCHVolt1";
            this.ucCHVolt1.Size = new System.Drawing.Size(530, 420);
            this.ucCHVolt1.TabIndex = 0;
            // 
            // tabVolt2
            // 
            this.tabVolt2.Controls.Add(this.pnVolt2);
            this.tabVolt2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabVolt2.Location = new System.Drawing.Point(4, 22);
            this.tabVolt2.Name = "tabVolt2";
            this.tabVolt2.Size = new System.Drawing.Size(537, 429);
            this.tabVolt2.TabIndex = 5;
            this.tabVolt2.Text = "スケーリング値";
            this.tabVolt2.UseVisualStyleBackColor = true;
            // 
            // pnVolt2
            // 
            this.pnVolt2.Controls.Add(this.ucCHVolt2);
            this.pnVolt2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnVolt2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnVolt2.Location = new System.Drawing.Point(0, 0);
            this.pnVolt2.Name = "pnVolt2";
            this.pnVolt2.Size = new System.Drawing.Size(537, 429);
            this.pnVolt2.TabIndex = 0;
            // 
            // ucCHVolt2
            // 
            this.ucCHVolt2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucCHVolt2.Location = new System.Drawing.Point(3, 3);
            this.ucCHVolt2.Name = "ucCHVolt2";
            this.ucCHVolt2.Size = new System.Drawing.Size(530, 420);
            this.ucCHVolt2.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pnWarning);
            this.tabPage4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(537, 429);
            this.tabPage4.TabIndex = 6;
            this.tabPage4.Text = "その他設定";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pnWarning
            // 
            this.pnWarning.Controls.Add(this.gpOutWrning);
            this.pnWarning.Controls.Add(this.gpWarningWeek);
            this.pnWarning.Controls.Add(this.gpWarningMonitor);
            this.pnWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnWarning.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnWarning.Location = new System.Drawing.Point(0, 0);
            this.pnWarning.Name = "pnWarning";
            this.pnWarning.Size = new System.Drawing.Size(537, 429);
            this.pnWarning.TabIndex = 0;
            // 
            // gpWarningMonitor
            // 
            this.gpWarningMonitor.Controls.Add(this.pnPeriod);
            this.gpWarningMonitor.Controls.Add(this.rdoPeriod);
            this.gpWarningMonitor.Controls.Add(this.rdoWatchAlways);
            this.gpWarningMonitor.Location = new System.Drawing.Point(12, 12);
            this.gpWarningMonitor.Name = "gpWarningMonitor";
            this.gpWarningMonitor.Size = new System.Drawing.Size(515, 95);
            this.gpWarningMonitor.TabIndex = 0;
            this.gpWarningMonitor.TabStop = false;
            this.gpWarningMonitor.Text = "警報監視時間";
            // 
            // rdoWatchAlways
            // 
            this.rdoWatchAlways.AutoSize = true;
            this.rdoWatchAlways.Checked = true;
            this.rdoWatchAlways.Location = new System.Drawing.Point(15, 25);
            this.rdoWatchAlways.Name = "rdoWatchAlways";
            this.rdoWatchAlways.TabIndex = 0;
            this.rdoWatchAlways.Text = "24時間監視";
            this.rdoWatchAlways.UseVisualStyleBackColor = true;
            this.rdoWatchAlways.CheckedChanged += new System.EventHandler(this.rdoWatchAlways_CheckedChanged);
            // 
            // rdoPeriod
            // 
            this.rdoPeriod.AutoSize = true;
            this.rdoPeriod.Location = new System.Drawing.Point(15, 58);
            this.rdoPeriod.Name = "rdoPeriod";
            this.rdoPeriod.TabIndex = 1;
            this.rdoPeriod.Text = "時間指定";
            this.rdoPeriod.UseVisualStyleBackColor = true;
            this.rdoPeriod.CheckedChanged += new System.EventHandler(this.rdoPeriod_CheckedChanged);
            // 
            // pnPeriod
            // 
            this.pnPeriod.Controls.Add(this.dtKansiEnd);
            this.pnPeriod.Controls.Add(this.label23);
            this.pnPeriod.Controls.Add(this.dtKansiStart);
            this.pnPeriod.Enabled = false;
            this.pnPeriod.Location = new System.Drawing.Point(110, 51);
            this.pnPeriod.Name = "pnPeriod";
            this.pnPeriod.Size = new System.Drawing.Size(300, 32);
            this.pnPeriod.TabIndex = 2;
            // 
            // dtKansiStart
            // 
            this.dtKansiStart.CustomFormat = "HH:mm";
            this.dtKansiStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKansiStart.Location = new System.Drawing.Point(0, 5);
            this.dtKansiStart.Name = "dtKansiStart";
            this.dtKansiStart.ShowUpDown = true;
            this.dtKansiStart.Size = new System.Drawing.Size(80, 20);
            this.dtKansiStart.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(88, 9);
            this.label23.Name = "label23";
            this.label23.TabIndex = 1;
            this.label23.Text = "～";
            // 
            // dtKansiEnd
            // 
            this.dtKansiEnd.CustomFormat = "HH:mm";
            this.dtKansiEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKansiEnd.Location = new System.Drawing.Point(112, 5);
            this.dtKansiEnd.Name = "dtKansiEnd";
            this.dtKansiEnd.ShowUpDown = true;
            this.dtKansiEnd.Size = new System.Drawing.Size(80, 20);
            this.dtKansiEnd.TabIndex = 2;
            // 
            // gpWarningWeek
            // 
            this.gpWarningWeek.Controls.Add(this.btnnowatch);
            this.gpWarningWeek.Controls.Add(this.btneveryday);
            this.gpWarningWeek.Controls.Add(this.chkSaturday);
            this.gpWarningWeek.Controls.Add(this.chkFriday);
            this.gpWarningWeek.Controls.Add(this.chkThursday);
            this.gpWarningWeek.Controls.Add(this.chkWednesday);
            this.gpWarningWeek.Controls.Add(this.chkTuesday);
            this.gpWarningWeek.Controls.Add(this.chkMonday);
            this.gpWarningWeek.Controls.Add(this.chkSunday);
            this.gpWarningWeek.Location = new System.Drawing.Point(12, 115);
            this.gpWarningWeek.Name = "gpWarningWeek";
            this.gpWarningWeek.Size = new System.Drawing.Size(515, 100);
            this.gpWarningWeek.TabIndex = 1;
            this.gpWarningWeek.TabStop = false;
            this.gpWarningWeek.Text = "警報監視曜日";
            // 
            // chkSunday
            // 
            this.chkSunday.AutoSize = true;
            this.chkSunday.Checked = true;
            this.chkSunday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSunday.Location = new System.Drawing.Point(15, 28);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.TabIndex = 0;
            this.chkSunday.Text = "日";
            this.chkSunday.UseVisualStyleBackColor = true;
            // 
            // chkMonday
            // 
            this.chkMonday.AutoSize = true;
            this.chkMonday.Checked = true;
            this.chkMonday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonday.Location = new System.Drawing.Point(75, 28);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.TabIndex = 1;
            this.chkMonday.Text = "月";
            this.chkMonday.UseVisualStyleBackColor = true;
            // 
            // chkTuesday
            // 
            this.chkTuesday.AutoSize = true;
            this.chkTuesday.Checked = true;
            this.chkTuesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTuesday.Location = new System.Drawing.Point(135, 28);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.TabIndex = 2;
            this.chkTuesday.Text = "火";
            this.chkTuesday.UseVisualStyleBackColor = true;
            // 
            // chkWednesday
            // 
            this.chkWednesday.AutoSize = true;
            this.chkWednesday.Checked = true;
            this.chkWednesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWednesday.Location = new System.Drawing.Point(195, 28);
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.TabIndex = 3;
            this.chkWednesday.Text = "水";
            this.chkWednesday.UseVisualStyleBackColor = true;
            // 
            // chkThursday
            // 
            this.chkThursday.AutoSize = true;
            this.chkThursday.Checked = true;
            this.chkThursday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkThursday.Location = new System.Drawing.Point(255, 28);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.TabIndex = 4;
            this.chkThursday.Text = "木";
            this.chkThursday.UseVisualStyleBackColor = true;
            // 
            // chkFriday
            // 
            this.chkFriday.AutoSize = true;
            this.chkFriday.Checked = true;
            this.chkFriday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFriday.Location = new System.Drawing.Point(315, 28);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.TabIndex = 5;
            this.chkFriday.Text = "金";
            this.chkFriday.UseVisualStyleBackColor = true;
            // 
            // chkSaturday
            // 
            this.chkSaturday.AutoSize = true;
            this.chkSaturday.Checked = true;
            this.chkSaturday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaturday.Location = new System.Drawing.Point(375, 28);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.TabIndex = 6;
            this.chkSaturday.Text = "土";
            this.chkSaturday.UseVisualStyleBackColor = true;
            // 
            // btneveryday
            // 
            this.btneveryday.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btneveryday.Location = new System.Drawing.Point(15, 60);
            this.btneveryday.Name = "btneveryday";
            this.btneveryday.Size = new System.Drawing.Size(100, 28);
            this.btneveryday.TabIndex = 7;
            this.btneveryday.Text = "毎日";
            this.btneveryday.UseVisualStyleBackColor = true;
            this.btneveryday.Click += new System.EventHandler(this.btneveryday_Click);
            // 
            // btnnowatch
            // 
            this.btnnowatch.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnnowatch.Location = new System.Drawing.Point(125, 60);
            this.btnnowatch.Name = "btnnowatch";
            this.btnnowatch.Size = new System.Drawing.Size(100, 28);
            this.btnnowatch.TabIndex = 8;
            this.btnnowatch.Text = "監視なし";
            this.btnnowatch.UseVisualStyleBackColor = true;
            this.btnnowatch.Click += new System.EventHandler(this.btnnowatch_Click);
            // 
            // gpOutWrning
            // 
            this.gpOutWrning.Controls.Add(this.rdoOutWarning);
            this.gpOutWrning.Controls.Add(this.rdoTerminalBlock);
            this.gpOutWrning.Location = new System.Drawing.Point(12, 223);
            this.gpOutWrning.Name = "gpOutWrning";
            this.gpOutWrning.Size = new System.Drawing.Size(515, 60);
            this.gpOutWrning.TabIndex = 2;
            this.gpOutWrning.TabStop = false;
            this.gpOutWrning.Text = "警報端子台設定";
            this.gpOutWrning.Visible = false;
            // 
            // rdoTerminalBlock
            // 
            this.rdoTerminalBlock.AutoSize = true;
            this.rdoTerminalBlock.Location = new System.Drawing.Point(15, 25);
            this.rdoTerminalBlock.Name = "rdoTerminalBlock";
            this.rdoTerminalBlock.TabIndex = 0;
            this.rdoTerminalBlock.Text = "警報接点出力";
            this.rdoTerminalBlock.UseVisualStyleBackColor = true;
            // 
            // rdoOutWarning
            // 
            this.rdoOutWarning.AutoSize = true;
            this.rdoOutWarning.Location = new System.Drawing.Point(180, 25);
            this.rdoOutWarning.Name = "rdoOutWarning";
            this.rdoOutWarning.TabIndex = 1;
            this.rdoOutWarning.Text = "警報外部トリガ入力";
            this.rdoOutWarning.UseVisualStyleBackColor = true;
            // 
            // tabHidden
            // 
            this.tabHidden.Controls.Add(this.pnHidden);
            this.tabHidden.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabHidden.Location = new System.Drawing.Point(4, 22);
            this.tabHidden.Name = "tabHidden";
            this.tabHidden.Size = new System.Drawing.Size(537, 429);
            this.tabHidden.TabIndex = 7;
            this.tabHidden.Text = "エンジニアリング";
            this.tabHidden.UseVisualStyleBackColor = true;
            // 
            // pnHidden
            // 
            this.pnHidden.Controls.Add(this.cmbSpeed);
            this.pnHidden.Controls.Add(this.lblSpeed);
            this.pnHidden.Controls.Add(this.cmbRetry);
            this.pnHidden.Controls.Add(this.lblRetry);
            this.pnHidden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnHidden.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnHidden.Location = new System.Drawing.Point(0, 0);
            this.pnHidden.Name = "pnHidden";
            this.pnHidden.Size = new System.Drawing.Size(537, 429);
            this.pnHidden.TabIndex = 0;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.Location = new System.Drawing.Point(32, 26);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.TabIndex = 0;
            this.lblRetry.Text = "リトライ回数";
            // 
            // cmbRetry
            // 
            this.cmbRetry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRetry.FormattingEnabled = true;
            this.cmbRetry.Items.AddRange(new object[] {
            "通常",
            "増加"});
            this.cmbRetry.Location = new System.Drawing.Point(150, 22);
            this.cmbRetry.Name = "cmbRetry";
            this.cmbRetry.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbRetry.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbRetry.pCheckValue = null;
            this.cmbRetry.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbRetry.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbRetry.Size = new System.Drawing.Size(100, 21);
            this.cmbRetry.TabIndex = 1;
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(32, 60);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.TabIndex = 2;
            this.lblSpeed.Text = "通信スピード";
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Items.AddRange(new object[] {
            "通常",
            "高速"});
            this.cmbSpeed.Location = new System.Drawing.Point(150, 56);
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbSpeed.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbSpeed.pCheckValue = null;
            this.cmbSpeed.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbSpeed.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbSpeed.Size = new System.Drawing.Size(100, 21);
            this.cmbSpeed.TabIndex = 3;
            // 
            // tabPage2
            // 
            this.tabPage2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(537, 429);
            this.tabPage2.TabIndex = 8;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRead.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRead.Location = new System.Drawing.Point(339, 592);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(110, 30);
            this.btnRead.TabIndex = 8;
            this.btnRead.Text = "設定読込";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnWrite.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnWrite.Location = new System.Drawing.Point(464, 592);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(110, 30);
            this.btnWrite.TabIndex = 9;
            this.btnWrite.Text = "設定書込";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(589, 592);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmTransmitterSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 634);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.pnALL);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.progSetting);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblVersioTitle);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransmitterSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "送信器設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTransmitterSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmTransmitterSetting_Load);
            this.Shown += new System.EventHandler(this.frmTransmitterSetting_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnALL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).EndInit();
            this.pnSetting.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnLog.ResumeLayout(false);
            this.pnLog.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabScaling.ResumeLayout(false);
            this.pnScaling.ResumeLayout(false);
            this.pnScaling.PerformLayout();
            this.gpScaling.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpScalingDirect.ResumeLayout(false);
            this.gpScalingDirect.PerformLayout();
            this.pnScaling2.ResumeLayout(false);
            this.pnScaling2.PerformLayout();
            this.gpConversion.ResumeLayout(false);
            this.gpConversion.PerformLayout();
            this.pnZeroSpan.ResumeLayout(false);
            this.pnZeroSpan.PerformLayout();
            this.tabCH1.ResumeLayout(false);
            this.pnCH1.ResumeLayout(false);
            this.tabCH2.ResumeLayout(false);
            this.pnCH2.ResumeLayout(false);
            this.tabVolt1.ResumeLayout(false);
            this.pnVolt1.ResumeLayout(false);
            this.tabVolt2.ResumeLayout(false);
            this.pnVolt2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.pnWarning.ResumeLayout(false);
            this.gpWarningMonitor.ResumeLayout(false);
            this.gpWarningMonitor.PerformLayout();
            this.pnPeriod.ResumeLayout(false);
            this.pnPeriod.PerformLayout();
            this.gpWarningWeek.ResumeLayout(false);
            this.gpWarningWeek.PerformLayout();
            this.gpOutWrning.ResumeLayout(false);
            this.gpOutWrning.PerformLayout();
            this.tabHidden.ResumeLayout(false);
            this.pnHidden.ResumeLayout(false);
            this.pnHidden.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace PrinoFen
{
    partial class frmDBRestore
    {
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolbtnRestore;
        private System.Windows.Forms.ToolStripSeparator toolSeparator1;
        private System.Windows.Forms.ToolStripButton toolbtnClose;
        private ExLabel lblStatus;
        private System.Windows.Forms.ProgressBar progbar;
        private System.Windows.Forms.GroupBox grpPeriod;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtStart;
        private PrinoFen.uc.ucTime ucStartTime;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private PrinoFen.uc.ucTime ucEndTime;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPC;
        private System.Windows.Forms.TabPage tabReceiver;
        private System.Windows.Forms.TabPage tabTransmitter;
        private System.Windows.Forms.TabPage tabGroup;
        private System.Windows.Forms.TabPage tabGraphic;
        private System.Windows.Forms.TabPage tabMail;
        private System.Windows.Forms.TabPage tabSecurity;
        private System.Windows.Forms.TabPage tabUser;
        private System.Windows.Forms.DataGridView dgvPCSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPCItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPCValue;
        private System.Windows.Forms.DataGridView dgvReciver;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRcvID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRcvName;
        private System.Windows.Forms.DataGridView dgvTransmitter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrnGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrnLogNum;
        private System.Windows.Forms.DataGridView dgvGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupColor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col日報出力;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col月報出力;
        private System.Windows.Forms.DataGridView dgvGroupReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReportGroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReportType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col帳票自動出力;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPDF出力;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col自動印刷;
        private System.Windows.Forms.DataGridViewTextBoxColumn colプリンタ;
        private System.Windows.Forms.DataGridViewTextBoxColumn col左軸測定種;
        private System.Windows.Forms.DataGridViewTextBoxColumn col左軸範囲;
        private System.Windows.Forms.DataGridViewTextBoxColumn col左軸上限値;
        private System.Windows.Forms.DataGridViewTextBoxColumn col左軸下限値;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col左軸基準線;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col左軸逸脱数の表示;
        private System.Windows.Forms.DataGridViewTextBoxColumn col左軸基準線1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col左軸基準線2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col右軸測定種;
        private System.Windows.Forms.DataGridViewTextBoxColumn col右軸範囲;
        private System.Windows.Forms.DataGridViewTextBoxColumn col右軸上限値;
        private System.Windows.Forms.DataGridViewTextBoxColumn col右軸下限値;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col右軸基準線;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col右軸逸脱数の表示;
        private System.Windows.Forms.DataGridViewTextBoxColumn col右軸基準線1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col右軸基準線2;
        private System.Windows.Forms.DataGridView dgvGraphic;
        private System.Windows.Forms.DataGridViewTextBoxColumn col画面番号;
        private System.Windows.Forms.DataGridViewTextBoxColumn col画面名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn colメニューカラー;
        private System.Windows.Forms.DataGridViewCheckBoxColumn coldata;
        private System.Windows.Forms.DataGridView dgvMailAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMailNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMailEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMailAddress;
        private System.Windows.Forms.DataGridView dgvMailGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信グループ;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先5;
        private System.Windows.Forms.DataGridView dgvSecurity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSecurityItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSecurityValue;
        private System.Windows.Forms.DataGridView dgvUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuth;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colHighLevel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMiddleLevel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colLowLevel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAuthor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLock;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolbtnRestore = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtnClose = new System.Windows.Forms.ToolStripButton();
            this.lblStatus = new ExLabel();
            this.progbar = new System.Windows.Forms.ProgressBar();
            this.grpPeriod = new System.Windows.Forms.GroupBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.ucStartTime = new PrinoFen.uc.ucTime();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.ucEndTime = new PrinoFen.uc.ucTime();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPC = new System.Windows.Forms.TabPage();
            this.tabReceiver = new System.Windows.Forms.TabPage();
            this.tabTransmitter = new System.Windows.Forms.TabPage();
            this.tabGroup = new System.Windows.Forms.TabPage();
            this.tabGraphic = new System.Windows.Forms.TabPage();
            this.tabMail = new System.Windows.Forms.TabPage();
            this.tabSecurity = new System.Windows.Forms.TabPage();
            this.tabUser = new System.Windows.Forms.TabPage();
            this.dgvPCSetting = new System.Windows.Forms.DataGridView();
            this.colPCItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPCValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvReciver = new System.Windows.Forms.DataGridView();
            this.colRcvID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRcvName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTransmitter = new System.Windows.Forms.DataGridView();
            this.colTrnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrnGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrnLogNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvGroup = new System.Windows.Forms.DataGridView();
            this.colGroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col日報出力 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col月報出力 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvGroupReport = new System.Windows.Forms.DataGridView();
            this.colReportGroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReportType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col帳票自動出力 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPDF出力 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col自動印刷 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colプリンタ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col左軸測定種 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col左軸範囲 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col左軸上限値 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col左軸下限値 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col左軸基準線 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col左軸逸脱数の表示 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col左軸基準線1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col左軸基準線2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col右軸測定種 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col右軸範囲 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col右軸上限値 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col右軸下限値 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col右軸基準線 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col右軸逸脱数の表示 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col右軸基準線1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col右軸基準線2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvGraphic = new System.Windows.Forms.DataGridView();
            this.col画面番号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col画面名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colメニューカラー = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldata = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvMailAddress = new System.Windows.Forms.DataGridView();
            this.colMailNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMailEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMailAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMailGroup = new System.Windows.Forms.DataGridView();
            this.col送信グループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信先1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信先2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信先3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信先4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信先5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvSecurity = new System.Windows.Forms.DataGridView();
            this.colSecurityItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSecurityValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvUser = new System.Windows.Forms.DataGridView();
            this.colUserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHighLevel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMiddleLevel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colLowLevel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAuthor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colLock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPC.SuspendLayout();
            this.tabReceiver.SuspendLayout();
            this.tabTransmitter.SuspendLayout();
            this.tabGroup.SuspendLayout();
            this.tabGraphic.SuspendLayout();
            this.tabMail.SuspendLayout();
            this.tabSecurity.SuspendLayout();
            this.tabUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPCSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReciver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGraphic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbtnRestore,
            this.toolSeparator1,
            this.toolbtnClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(944, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolbtnRestore
            // 
            this.toolbtnRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolbtnRestore.Enabled = false;
            this.toolbtnRestore.Name = "toolbtnRestore";
            this.toolbtnRestore.Size = new System.Drawing.Size(60, 22);
            this.toolbtnRestore.Text = "復元";
            this.toolbtnRestore.Click += new System.EventHandler(this.toolbtnRestore_Click);
            // 
            // toolbtnClose
            // 
            this.toolbtnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolbtnClose.Enabled = false;
            this.toolbtnClose.Name = "toolbtnClose";
            this.toolbtnClose.Size = new System.Drawing.Size(60, 22);
            this.toolbtnClose.Text = "閉じる";
            this.toolbtnClose.Click += new System.EventHandler(this.toolbtnClose_Click);
            // 
            // toolSeparator1
            // 
            this.toolSeparator1.Name = "toolSeparator1";
            this.toolSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(12, 34);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 8;
            this.lblStatus.ProgressText = "ファイル復号中";
            this.lblStatus.Size = new System.Drawing.Size(440, 40);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progbar
            // 
            this.progbar.Location = new System.Drawing.Point(12, 80);
            this.progbar.Name = "progbar";
            this.progbar.Size = new System.Drawing.Size(440, 24);
            this.progbar.TabIndex = 2;
            // 
            // grpPeriod
            // 
            this.grpPeriod.Controls.Add(this.lblStart);
            this.grpPeriod.Controls.Add(this.dtStart);
            this.grpPeriod.Controls.Add(this.ucStartTime);
            this.grpPeriod.Controls.Add(this.lblEnd);
            this.grpPeriod.Controls.Add(this.dtEnd);
            this.grpPeriod.Controls.Add(this.ucEndTime);
            this.grpPeriod.Location = new System.Drawing.Point(470, 30);
            this.grpPeriod.Name = "grpPeriod";
            this.grpPeriod.Size = new System.Drawing.Size(462, 76);
            this.grpPeriod.TabIndex = 3;
            this.grpPeriod.TabStop = false;
            this.grpPeriod.Text = "バックアップ日時";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(12, 24);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(31, 13);
            this.lblStart.TabIndex = 0;
            this.lblStart.Text = "開始";
            // 
            // dtStart
            // 
            this.dtStart.Enabled = false;
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStart.Location = new System.Drawing.Point(56, 20);
            this.dtStart.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(120, 20);
            this.dtStart.TabIndex = 1;
            this.dtStart.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            // 
            // ucStartTime
            // 
            this.ucStartTime.Enabled = false;
            this.ucStartTime.Location = new System.Drawing.Point(186, 18);
            this.ucStartTime.Name = "ucStartTime";
            this.ucStartTime.Size = new System.Drawing.Size(150, 24);
            this.ucStartTime.TabIndex = 2;
            this.ucStartTime.SelectedChanged += new PrinoFen.uc.ucTime.SelectedEventHandler(this.ucTime_SelectedChanged);
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(12, 52);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(31, 13);
            this.lblEnd.TabIndex = 3;
            this.lblEnd.Text = "終了";
            // 
            // dtEnd
            // 
            this.dtEnd.Enabled = false;
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEnd.Location = new System.Drawing.Point(56, 48);
            this.dtEnd.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(120, 20);
            this.dtEnd.TabIndex = 4;
            this.dtEnd.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            // 
            // ucEndTime
            // 
            this.ucEndTime.Enabled = false;
            this.ucEndTime.Location = new System.Drawing.Point(186, 46);
            this.ucEndTime.Name = "ucEndTime";
            this.ucEndTime.Size = new System.Drawing.Size(150, 24);
            this.ucEndTime.TabIndex = 5;
            this.ucEndTime.SelectedChanged += new PrinoFen.uc.ucTime.SelectedEventHandler(this.ucTime_SelectedChanged);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPC);
            this.tabMain.Controls.Add(this.tabReceiver);
            this.tabMain.Controls.Add(this.tabTransmitter);
            this.tabMain.Controls.Add(this.tabGroup);
            this.tabMain.Controls.Add(this.tabGraphic);
            this.tabMain.Controls.Add(this.tabMail);
            this.tabMain.Controls.Add(this.tabSecurity);
            this.tabMain.Controls.Add(this.tabUser);
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Location = new System.Drawing.Point(12, 114);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(920, 400);
            this.tabMain.TabIndex = 4;
            // 
            // tabPC
            // 
            this.tabPC.Controls.Add(this.dgvPCSetting);
            this.tabPC.Location = new System.Drawing.Point(4, 22);
            this.tabPC.Name = "tabPC";
            this.tabPC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPC.Size = new System.Drawing.Size(912, 374);
            this.tabPC.TabIndex = 0;
            this.tabPC.Text = "PC設定";
            this.tabPC.UseVisualStyleBackColor = true;
            // 
            // dgvPCSetting
            // 
            this.dgvPCSetting.AllowUserToAddRows = false;
            this.dgvPCSetting.AllowUserToDeleteRows = false;
            this.dgvPCSetting.AllowUserToResizeRows = false;
            this.dgvPCSetting.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPCSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPCSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPCItem,
            this.colPCValue});
            this.dgvPCSetting.Enabled = false;
            this.dgvPCSetting.Location = new System.Drawing.Point(6, 6);
            this.dgvPCSetting.Name = "dgvPCSetting";
            this.dgvPCSetting.ReadOnly = true;
            this.dgvPCSetting.RowHeadersVisible = false;
            this.dgvPCSetting.RowTemplate.Height = 21;
            this.dgvPCSetting.Size = new System.Drawing.Size(900, 360);
            this.dgvPCSetting.TabIndex = 0;
            // 
            // colPCItem
            // 
            this.colPCItem.HeaderText = "項目";
            this.colPCItem.Name = "colPCItem";
            this.colPCItem.ReadOnly = true;
            this.colPCItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPCItem.Width = 200;
            // 
            // colPCValue
            // 
            this.colPCValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPCValue.HeaderText = "設定";
            this.colPCValue.Name = "colPCValue";
            this.colPCValue.ReadOnly = true;
            this.colPCValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabReceiver
            // 
            this.tabReceiver.Controls.Add(this.dgvReciver);
            this.tabReceiver.Location = new System.Drawing.Point(4, 22);
            this.tabReceiver.Name = "tabReceiver";
            this.tabReceiver.Padding = new System.Windows.Forms.Padding(3);
            this.tabReceiver.Size = new System.Drawing.Size(912, 374);
            this.tabReceiver.TabIndex = 1;
            this.tabReceiver.Text = "受信器";
            this.tabReceiver.UseVisualStyleBackColor = true;
            // 
            // dgvReciver
            // 
            this.dgvReciver.AllowUserToAddRows = false;
            this.dgvReciver.AllowUserToDeleteRows = false;
            this.dgvReciver.AllowUserToResizeRows = false;
            this.dgvReciver.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvReciver.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReciver.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRcvID,
            this.colRcvName});
            this.dgvReciver.Enabled = false;
            this.dgvReciver.Location = new System.Drawing.Point(6, 6);
            this.dgvReciver.Name = "dgvReciver";
            this.dgvReciver.ReadOnly = true;
            this.dgvReciver.RowHeadersVisible = false;
            this.dgvReciver.RowTemplate.Height = 21;
            this.dgvReciver.Size = new System.Drawing.Size(900, 360);
            this.dgvReciver.TabIndex = 0;
            // 
            // colRcvID
            // 
            this.colRcvID.HeaderText = "受信器ID";
            this.colRcvID.Name = "colRcvID";
            this.colRcvID.ReadOnly = true;
            this.colRcvID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRcvID.Width = 90;
            // 
            // colRcvName
            // 
            this.colRcvName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRcvName.HeaderText = "受信器名称";
            this.colRcvName.Name = "colRcvName";
            this.colRcvName.ReadOnly = true;
            this.colRcvName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabTransmitter
            // 
            this.tabTransmitter.Controls.Add(this.dgvTransmitter);
            this.tabTransmitter.Location = new System.Drawing.Point(4, 22);
            this.tabTransmitter.Name = "tabTransmitter";
            this.tabTransmitter.Padding = new System.Windows.Forms.Padding(3);
            this.tabTransmitter.Size = new System.Drawing.Size(912, 374);
            this.tabTransmitter.TabIndex = 2;
            this.tabTransmitter.Text = "送信器";
            this.tabTransmitter.UseVisualStyleBackColor = true;
            // 
            // dgvTransmitter
            // 
            this.dgvTransmitter.AllowUserToAddRows = false;
            this.dgvTransmitter.AllowUserToDeleteRows = false;
            this.dgvTransmitter.AllowUserToResizeRows = false;
            this.dgvTransmitter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTransmitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransmitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTrnID,
            this.colTrnName,
            this.colTrnGroup,
            this.colTrnLogNum});
            this.dgvTransmitter.Enabled = false;
            this.dgvTransmitter.Location = new System.Drawing.Point(6, 6);
            this.dgvTransmitter.Name = "dgvTransmitter";
            this.dgvTransmitter.ReadOnly = true;
            this.dgvTransmitter.RowHeadersVisible = false;
            this.dgvTransmitter.RowTemplate.Height = 21;
            this.dgvTransmitter.Size = new System.Drawing.Size(900, 360);
            this.dgvTransmitter.TabIndex = 0;
            // 
            // colTrnID
            // 
            this.colTrnID.HeaderText = "送信器ID";
            this.colTrnID.Name = "colTrnID";
            this.colTrnID.ReadOnly = true;
            this.colTrnID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTrnID.Width = 90;
            // 
            // colTrnName
            // 
            this.colTrnName.HeaderText = "送信器名称";
            this.colTrnName.Name = "colTrnName";
            this.colTrnName.ReadOnly = true;
            this.colTrnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTrnName.Width = 200;
            // 
            // colTrnGroup
            // 
            this.colTrnGroup.HeaderText = "グループ";
            this.colTrnGroup.Name = "colTrnGroup";
            this.colTrnGroup.ReadOnly = true;
            this.colTrnGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTrnGroup.Width = 150;
            // 
            // colTrnLogNum
            // 
            this.colTrnLogNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTrnLogNum.HeaderText = "収録データ数";
            this.colTrnLogNum.Name = "colTrnLogNum";
            this.colTrnLogNum.ReadOnly = true;
            this.colTrnLogNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabGroup
            // 
            this.tabGroup.Controls.Add(this.dgvGroup);
            this.tabGroup.Controls.Add(this.dgvGroupReport);
            this.tabGroup.Location = new System.Drawing.Point(4, 22);
            this.tabGroup.Name = "tabGroup";
            this.tabGroup.Padding = new System.Windows.Forms.Padding(3);
            this.tabGroup.Size = new System.Drawing.Size(912, 374);
            this.tabGroup.TabIndex = 3;
            this.tabGroup.Text = "グループ";
            this.tabGroup.UseVisualStyleBackColor = true;
            // 
            // dgvGroup
            // 
            this.dgvGroup.AllowUserToAddRows = false;
            this.dgvGroup.AllowUserToDeleteRows = false;
            this.dgvGroup.AllowUserToResizeRows = false;
            this.dgvGroup.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGroupNo,
            this.colGroupName,
            this.colGroupColor,
            this.col日報出力,
            this.col月報出力});
            this.dgvGroup.Enabled = false;
            this.dgvGroup.Location = new System.Drawing.Point(6, 6);
            this.dgvGroup.Name = "dgvGroup";
            this.dgvGroup.ReadOnly = true;
            this.dgvGroup.RowHeadersVisible = false;
            this.dgvGroup.RowTemplate.Height = 21;
            this.dgvGroup.Size = new System.Drawing.Size(900, 150);
            this.dgvGroup.TabIndex = 0;
            this.dgvGroup.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroup_CellContentClick);
            // 
            // colGroupNo
            // 
            this.colGroupNo.HeaderText = "No";
            this.colGroupNo.Name = "colGroupNo";
            this.colGroupNo.ReadOnly = true;
            this.colGroupNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGroupNo.Width = 40;
            // 
            // colGroupName
            // 
            this.colGroupName.HeaderText = "グループ名";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.ReadOnly = true;
            this.colGroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGroupName.Width = 200;
            // 
            // colGroupColor
            // 
            this.colGroupColor.HeaderText = "グループ色";
            this.colGroupColor.Name = "colGroupColor";
            this.colGroupColor.ReadOnly = true;
            this.colGroupColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGroupColor.Width = 80;
            // 
            // col日報出力
            // 
            this.col日報出力.HeaderText = "日報出力";
            this.col日報出力.Name = "col日報出力";
            this.col日報出力.ReadOnly = true;
            this.col日報出力.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col日報出力.Width = 80;
            // 
            // col月報出力
            // 
            this.col月報出力.HeaderText = "月報出力";
            this.col月報出力.Name = "col月報出力";
            this.col月報出力.ReadOnly = true;
            this.col月報出力.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col月報出力.Width = 80;
            // 
            // dgvGroupReport
            // 
            this.dgvGroupReport.AllowUserToAddRows = false;
            this.dgvGroupReport.AllowUserToDeleteRows = false;
            this.dgvGroupReport.AllowUserToResizeRows = false;
            this.dgvGroupReport.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvGroupReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroupReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colReportGroupNo,
            this.colReportType,
            this.colTitle,
            this.col帳票自動出力,
            this.colPDF出力,
            this.col自動印刷,
            this.colプリンタ,
            this.col左軸測定種,
            this.col左軸範囲,
            this.col左軸上限値,
            this.col左軸下限値,
            this.col左軸基準線,
            this.col左軸逸脱数の表示,
            this.col左軸基準線1,
            this.col左軸基準線2,
            this.col右軸測定種,
            this.col右軸範囲,
            this.col右軸上限値,
            this.col右軸下限値,
            this.col右軸基準線,
            this.col右軸逸脱数の表示,
            this.col右軸基準線1,
            this.col右軸基準線2});
            this.dgvGroupReport.Location = new System.Drawing.Point(6, 162);
            this.dgvGroupReport.Name = "dgvGroupReport";
            this.dgvGroupReport.ReadOnly = true;
            this.dgvGroupReport.RowHeadersVisible = false;
            this.dgvGroupReport.RowTemplate.Height = 21;
            this.dgvGroupReport.Size = new System.Drawing.Size(900, 204);
            this.dgvGroupReport.TabIndex = 1;
            // 
            // colReportGroupNo
            // 
            this.colReportGroupNo.HeaderText = "グループNo";
            this.colReportGroupNo.Name = "colReportGroupNo";
            this.colReportGroupNo.ReadOnly = true;
            this.colReportGroupNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReportGroupNo.Width = 80;
            // 
            // colReportType
            // 
            this.colReportType.HeaderText = "帳票";
            this.colReportType.Name = "colReportType";
            this.colReportType.ReadOnly = true;
            this.colReportType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReportType.Width = 50;
            // 
            // colTitle
            // 
            this.colTitle.HeaderText = "タイトル";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTitle.Width = 150;
            // 
            // col帳票自動出力
            // 
            this.col帳票自動出力.HeaderText = "帳票自動出力";
            this.col帳票自動出力.Name = "col帳票自動出力";
            this.col帳票自動出力.ReadOnly = true;
            this.col帳票自動出力.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col帳票自動出力.Width = 90;
            // 
            // colPDF出力
            // 
            this.colPDF出力.HeaderText = "PDF出力";
            this.colPDF出力.Name = "colPDF出力";
            this.colPDF出力.ReadOnly = true;
            this.colPDF出力.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPDF出力.Width = 70;
            // 
            // col自動印刷
            // 
            this.col自動印刷.HeaderText = "自動印刷";
            this.col自動印刷.Name = "col自動印刷";
            this.col自動印刷.ReadOnly = true;
            this.col自動印刷.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col自動印刷.Width = 70;
            // 
            // colプリンタ
            // 
            this.colプリンタ.HeaderText = "プリンタ";
            this.colプリンタ.Name = "colプリンタ";
            this.colプリンタ.ReadOnly = true;
            this.colプリンタ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colプリンタ.Width = 150;
            // 
            // col左軸測定種
            // 
            this.col左軸測定種.HeaderText = "左軸測定種";
            this.col左軸測定種.Name = "col左軸測定種";
            this.col左軸測定種.ReadOnly = true;
            this.col左軸測定種.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col左軸測定種.Width = 90;
            // 
            // col左軸範囲
            // 
            this.col左軸範囲.HeaderText = "左軸範囲";
            this.col左軸範囲.Name = "col左軸範囲";
            this.col左軸範囲.ReadOnly = true;
            this.col左軸範囲.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col左軸範囲.Width = 70;
            // 
            // col左軸上限値
            // 
            this.col左軸上限値.HeaderText = "左軸上限値";
            this.col左軸上限値.Name = "col左軸上限値";
            this.col左軸上限値.ReadOnly = true;
            this.col左軸上限値.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col左軸上限値.Width = 80;
            // 
            // col左軸下限値
            // 
            this.col左軸下限値.HeaderText = "左軸下限値";
            this.col左軸下限値.Name = "col左軸下限値";
            this.col左軸下限値.ReadOnly = true;
            this.col左軸下限値.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col左軸下限値.Width = 80;
            // 
            // col左軸基準線
            // 
            this.col左軸基準線.HeaderText = "左軸基準線";
            this.col左軸基準線.Name = "col左軸基準線";
            this.col左軸基準線.ReadOnly = true;
            this.col左軸基準線.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col左軸基準線.Width = 80;
            // 
            // col左軸逸脱数の表示
            // 
            this.col左軸逸脱数の表示.HeaderText = "左軸逸脱数の表示";
            this.col左軸逸脱数の表示.Name = "col左軸逸脱数の表示";
            this.col左軸逸脱数の表示.ReadOnly = true;
            this.col左軸逸脱数の表示.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col左軸逸脱数の表示.Width = 110;
            // 
            // col左軸基準線1
            // 
            this.col左軸基準線1.HeaderText = "左軸基準線1";
            this.col左軸基準線1.Name = "col左軸基準線1";
            this.col左軸基準線1.ReadOnly = true;
            this.col左軸基準線1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col左軸基準線1.Width = 80;
            // 
            // col左軸基準線2
            // 
            this.col左軸基準線2.HeaderText = "左軸基準線2";
            this.col左軸基準線2.Name = "col左軸基準線2";
            this.col左軸基準線2.ReadOnly = true;
            this.col左軸基準線2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col左軸基準線2.Width = 80;
            // 
            // col右軸測定種
            // 
            this.col右軸測定種.HeaderText = "右軸測定種";
            this.col右軸測定種.Name = "col右軸測定種";
            this.col右軸測定種.ReadOnly = true;
            this.col右軸測定種.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col右軸測定種.Width = 90;
            // 
            // col右軸範囲
            // 
            this.col右軸範囲.HeaderText = "右軸範囲";
            this.col右軸範囲.Name = "col右軸範囲";
            this.col右軸範囲.ReadOnly = true;
            this.col右軸範囲.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col右軸範囲.Width = 70;
            // 
            // col右軸上限値
            // 
            this.col右軸上限値.HeaderText = "右軸上限値";
            this.col右軸上限値.Name = "col右軸上限値";
            this.col右軸上限値.ReadOnly = true;
            this.col右軸上限値.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col右軸上限値.Width = 80;
            // 
            // col右軸下限値
            // 
            this.col右軸下限値.HeaderText = "右軸下限値";
            this.col右軸下限値.Name = "col右軸下限値";
            this.col右軸下限値.ReadOnly = true;
            this.col右軸下限値.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col右軸下限値.Width = 80;
            // 
            // col右軸基準線
            // 
            this.col右軸基準線.HeaderText = "右軸基準線";
            this.col右軸基準線.Name = "col右軸基準線";
            this.col右軸基準線.ReadOnly = true;
            this.col右軸基準線.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col右軸基準線.Width = 80;
            // 
            // col右軸逸脱数の表示
            // 
            this.col右軸逸脱数の表示.HeaderText = "右軸逸脱数の表示";
            this.col右軸逸脱数の表示.Name = "col右軸逸脱数の表示";
            this.col右軸逸脱数の表示.ReadOnly = true;
            this.col右軸逸脱数の表示.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col右軸逸脱数の表示.Width = 110;
            // 
            // col右軸基準線1
            // 
            this.col右軸基準線1.HeaderText = "右軸基準線1";
            this.col右軸基準線1.Name = "col右軸基準線1";
            this.col右軸基準線1.ReadOnly = true;
            this.col右軸基準線1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col右軸基準線1.Width = 80;
            // 
            // col右軸基準線2
            // 
            this.col右軸基準線2.HeaderText = "右軸基準線2";
            this.col右軸基準線2.Name = "col右軸基準線2";
            this.col右軸基準線2.ReadOnly = true;
            this.col右軸基準線2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col右軸基準線2.Width = 80;
            // 
            // tabGraphic
            // 
            this.tabGraphic.Controls.Add(this.dgvGraphic);
            this.tabGraphic.Location = new System.Drawing.Point(4, 22);
            this.tabGraphic.Name = "tabGraphic";
            this.tabGraphic.Padding = new System.Windows.Forms.Padding(3);
            this.tabGraphic.Size = new System.Drawing.Size(912, 374);
            this.tabGraphic.TabIndex = 4;
            this.tabGraphic.Text = "グラフィック画面";
            this.tabGraphic.UseVisualStyleBackColor = true;
            // 
            // dgvGraphic
            // 
            this.dgvGraphic.AllowUserToAddRows = false;
            this.dgvGraphic.AllowUserToDeleteRows = false;
            this.dgvGraphic.AllowUserToResizeRows = false;
            this.dgvGraphic.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvGraphic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGraphic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col画面番号,
            this.col画面名称,
            this.colメニューカラー,
            this.coldata});
            this.dgvGraphic.Location = new System.Drawing.Point(6, 6);
            this.dgvGraphic.Name = "dgvGraphic";
            this.dgvGraphic.ReadOnly = true;
            this.dgvGraphic.RowHeadersVisible = false;
            this.dgvGraphic.RowTemplate.Height = 21;
            this.dgvGraphic.Size = new System.Drawing.Size(900, 360);
            this.dgvGraphic.TabIndex = 0;
            // 
            // col画面番号
            // 
            this.col画面番号.HeaderText = "画面番号";
            this.col画面番号.Name = "col画面番号";
            this.col画面番号.ReadOnly = true;
            this.col画面番号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col画面番号.Width = 80;
            // 
            // col画面名称
            // 
            this.col画面名称.HeaderText = "画面名称";
            this.col画面名称.Name = "col画面名称";
            this.col画面名称.ReadOnly = true;
            this.col画面名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col画面名称.Width = 250;
            // 
            // colメニューカラー
            // 
            this.colメニューカラー.HeaderText = "メニューカラー";
            this.colメニューカラー.Name = "colメニューカラー";
            this.colメニューカラー.ReadOnly = true;
            this.colメニューカラー.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colメニューカラー.Width = 100;
            // 
            // coldata
            // 
            this.coldata.HeaderText = "変換データ";
            this.coldata.Name = "coldata";
            this.coldata.ReadOnly = true;
            this.coldata.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.coldata.Width = 90;
            // 
            // tabMail
            // 
            this.tabMail.Controls.Add(this.dgvMailAddress);
            this.tabMail.Controls.Add(this.dgvMailGroup);
            this.tabMail.Location = new System.Drawing.Point(4, 22);
            this.tabMail.Name = "tabMail";
            this.tabMail.Padding = new System.Windows.Forms.Padding(3);
            this.tabMail.Size = new System.Drawing.Size(912, 374);
            this.tabMail.TabIndex = 5;
            this.tabMail.Text = "メール送信先";
            this.tabMail.UseVisualStyleBackColor = true;
            // 
            // dgvMailAddress
            // 
            this.dgvMailAddress.AllowUserToAddRows = false;
            this.dgvMailAddress.AllowUserToDeleteRows = false;
            this.dgvMailAddress.AllowUserToResizeRows = false;
            this.dgvMailAddress.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMailAddress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMailAddress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMailNo,
            this.colMailEnable,
            this.colMailAddress});
            this.dgvMailAddress.Enabled = false;
            this.dgvMailAddress.Location = new System.Drawing.Point(6, 6);
            this.dgvMailAddress.Name = "dgvMailAddress";
            this.dgvMailAddress.ReadOnly = true;
            this.dgvMailAddress.RowHeadersVisible = false;
            this.dgvMailAddress.RowTemplate.Height = 21;
            this.dgvMailAddress.Size = new System.Drawing.Size(900, 140);
            this.dgvMailAddress.TabIndex = 0;
            // 
            // colMailNo
            // 
            this.colMailNo.HeaderText = "送信先";
            this.colMailNo.Name = "colMailNo";
            this.colMailNo.ReadOnly = true;
            this.colMailNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMailNo.Width = 80;
            // 
            // colMailEnable
            // 
            this.colMailEnable.HeaderText = "送信";
            this.colMailEnable.Name = "colMailEnable";
            this.colMailEnable.ReadOnly = true;
            this.colMailEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMailEnable.Width = 50;
            // 
            // colMailAddress
            // 
            this.colMailAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMailAddress.HeaderText = "メールアドレス";
            this.colMailAddress.Name = "colMailAddress";
            this.colMailAddress.ReadOnly = true;
            this.colMailAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvMailGroup
            // 
            this.dgvMailGroup.AllowUserToAddRows = false;
            this.dgvMailGroup.AllowUserToDeleteRows = false;
            this.dgvMailGroup.AllowUserToResizeRows = false;
            this.dgvMailGroup.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMailGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMailGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col送信グループ,
            this.col送信先1,
            this.col送信先2,
            this.col送信先3,
            this.col送信先4,
            this.col送信先5});
            this.dgvMailGroup.Enabled = false;
            this.dgvMailGroup.Location = new System.Drawing.Point(6, 152);
            this.dgvMailGroup.Name = "dgvMailGroup";
            this.dgvMailGroup.ReadOnly = true;
            this.dgvMailGroup.RowHeadersVisible = false;
            this.dgvMailGroup.RowTemplate.Height = 21;
            this.dgvMailGroup.Size = new System.Drawing.Size(900, 214);
            this.dgvMailGroup.TabIndex = 1;
            // 
            // col送信グループ
            // 
            this.col送信グループ.HeaderText = "送信グループ";
            this.col送信グループ.Name = "col送信グループ";
            this.col送信グループ.ReadOnly = true;
            this.col送信グループ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信グループ.Width = 200;
            // 
            // col送信先1
            // 
            this.col送信先1.HeaderText = "送信先1";
            this.col送信先1.Name = "col送信先1";
            this.col送信先1.ReadOnly = true;
            this.col送信先1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信先1.Width = 70;
            // 
            // col送信先2
            // 
            this.col送信先2.HeaderText = "送信先2";
            this.col送信先2.Name = "col送信先2";
            this.col送信先2.ReadOnly = true;
            this.col送信先2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信先2.Width = 70;
            // 
            // col送信先3
            // 
            this.col送信先3.HeaderText = "送信先3";
            this.col送信先3.Name = "col送信先3";
            this.col送信先3.ReadOnly = true;
            this.col送信先3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信先3.Width = 70;
            // 
            // col送信先4
            // 
            this.col送信先4.HeaderText = "送信先4";
            this.col送信先4.Name = "col送信先4";
            this.col送信先4.ReadOnly = true;
            this.col送信先4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信先4.Width = 70;
            // 
            // col送信先5
            // 
            this.col送信先5.HeaderText = "送信先5";
            this.col送信先5.Name = "col送信先5";
            this.col送信先5.ReadOnly = true;
            this.col送信先5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信先5.Width = 70;
            // 
            // tabSecurity
            // 
            this.tabSecurity.Controls.Add(this.dgvSecurity);
            this.tabSecurity.Location = new System.Drawing.Point(4, 22);
            this.tabSecurity.Name = "tabSecurity";
            this.tabSecurity.Padding = new System.Windows.Forms.Padding(3);
            this.tabSecurity.Size = new System.Drawing.Size(912, 374);
            this.tabSecurity.TabIndex = 6;
            this.tabSecurity.Text = "セキュリティ";
            this.tabSecurity.UseVisualStyleBackColor = true;
            // 
            // dgvSecurity
            // 
            this.dgvSecurity.AllowUserToAddRows = false;
            this.dgvSecurity.AllowUserToDeleteRows = false;
            this.dgvSecurity.AllowUserToResizeRows = false;
            this.dgvSecurity.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSecurity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSecurity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSecurityItem,
            this.colSecurityValue});
            this.dgvSecurity.Enabled = false;
            this.dgvSecurity.Location = new System.Drawing.Point(6, 6);
            this.dgvSecurity.Name = "dgvSecurity";
            this.dgvSecurity.ReadOnly = true;
            this.dgvSecurity.RowHeadersVisible = false;
            this.dgvSecurity.RowTemplate.Height = 21;
            this.dgvSecurity.Size = new System.Drawing.Size(900, 360);
            this.dgvSecurity.TabIndex = 0;
            // 
            // colSecurityItem
            // 
            this.colSecurityItem.HeaderText = "項目";
            this.colSecurityItem.Name = "colSecurityItem";
            this.colSecurityItem.ReadOnly = true;
            this.colSecurityItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSecurityItem.Width = 200;
            // 
            // colSecurityValue
            // 
            this.colSecurityValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSecurityValue.HeaderText = "設定";
            this.colSecurityValue.Name = "colSecurityValue";
            this.colSecurityValue.ReadOnly = true;
            this.colSecurityValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabUser
            // 
            this.tabUser.Controls.Add(this.dgvUser);
            this.tabUser.Location = new System.Drawing.Point(4, 22);
            this.tabUser.Name = "tabUser";
            this.tabUser.Padding = new System.Windows.Forms.Padding(3);
            this.tabUser.Size = new System.Drawing.Size(912, 374);
            this.tabUser.TabIndex = 7;
            this.tabUser.Text = "ユーザ";
            this.tabUser.UseVisualStyleBackColor = true;
            // 
            // dgvUser
            // 
            this.dgvUser.AllowUserToAddRows = false;
            this.dgvUser.AllowUserToDeleteRows = false;
            this.dgvUser.AllowUserToResizeRows = false;
            this.dgvUser.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUserID,
            this.colFullName,
            this.colAuth,
            this.colHighLevel,
            this.colMiddleLevel,
            this.colLowLevel,
            this.colAuthor,
            this.colLock});
            this.dgvUser.Location = new System.Drawing.Point(6, 6);
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.ReadOnly = true;
            this.dgvUser.RowHeadersVisible = false;
            this.dgvUser.RowTemplate.Height = 21;
            this.dgvUser.Size = new System.Drawing.Size(900, 360);
            this.dgvUser.TabIndex = 0;
            // 
            // colUserID
            // 
            this.colUserID.HeaderText = "ユーザID";
            this.colUserID.Name = "colUserID";
            this.colUserID.ReadOnly = true;
            this.colUserID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUserID.Width = 100;
            // 
            // colFullName
            // 
            this.colFullName.HeaderText = "フルネーム";
            this.colFullName.Name = "colFullName";
            this.colFullName.ReadOnly = true;
            this.colFullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFullName.Width = 150;
            // 
            // colAuth
            // 
            this.colAuth.HeaderText = "権限";
            this.colAuth.Name = "colAuth";
            this.colAuth.ReadOnly = true;
            this.colAuth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAuth.Width = 80;
            // 
            // colHighLevel
            // 
            this.colHighLevel.HeaderText = "レベル高";
            this.colHighLevel.Name = "colHighLevel";
            this.colHighLevel.ReadOnly = true;
            this.colHighLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHighLevel.Width = 80;
            // 
            // colMiddleLevel
            // 
            this.colMiddleLevel.HeaderText = "レベル中";
            this.colMiddleLevel.Name = "colMiddleLevel";
            this.colMiddleLevel.ReadOnly = true;
            this.colMiddleLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMiddleLevel.Width = 80;
            // 
            // colLowLevel
            // 
            this.colLowLevel.HeaderText = "レベル低";
            this.colLowLevel.Name = "colLowLevel";
            this.colLowLevel.ReadOnly = true;
            this.colLowLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLowLevel.Width = 80;
            // 
            // colAuthor
            // 
            this.colAuthor.HeaderText = "作成者";
            this.colAuthor.Name = "colAuthor";
            this.colAuthor.ReadOnly = true;
            this.colAuthor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAuthor.Width = 80;
            // 
            // colLock
            // 
            this.colLock.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLock.HeaderText = "ロック";
            this.colLock.Name = "colLock";
            this.colLock.ReadOnly = true;
            this.colLock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmDBRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 526);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.grpPeriod);
            this.Controls.Add(this.progbar);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "frmDBRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "バックアップファイルの確認と復元";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDBRestore_FormClosing);
            this.Shown += new System.EventHandler(this.frmDBRestore_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPCSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReciver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGraphic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).EndInit();
            this.tabPC.ResumeLayout(false);
            this.tabReceiver.ResumeLayout(false);
            this.tabTransmitter.ResumeLayout(false);
            this.tabGroup.ResumeLayout(false);
            this.tabGraphic.ResumeLayout(false);
            this.tabMail.ResumeLayout(false);
            this.tabSecurity.ResumeLayout(false);
            this.tabUser.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.grpPeriod.ResumeLayout(false);
            this.grpPeriod.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

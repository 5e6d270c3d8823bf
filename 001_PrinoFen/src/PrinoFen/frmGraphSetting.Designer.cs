namespace PrinoFen
{
    public partial class frmGraphSetting : ctl.ChildForm
    {
        private System.Data.DataTable m_tb;
        public System.Data.DataTable table
        {
            get { return m_tb; }
            set { m_tb = value; }
        }

        private System.Data.DataTable m_tbunit;
        public System.Data.DataTable tbunit
        {
            get { return m_tbunit; }
            set { m_tbunit = value; }
        }


        private ds.dsLogData.送信器単位一覧DataTable m_tbtrunit;
        public ds.dsLogData.送信器単位一覧DataTable tbtrunit
        {
            get { return m_tbtrunit; }
            set { m_tbtrunit = value; }
        }

        private bool[] m_isCheck = new bool[0];
        public bool[] IsCheck
        {
            get { return m_isCheck; }
            set { m_isCheck = value; }
        }

        private TransmitterData[] m_transmitters;
        public TransmitterData[] Transmitters()
        {
            return m_transmitters;
        }
        public void TransmitterId(TransmitterData[] transmitters)
        {
            m_transmitters = transmitters;
        }

        private GraphData m_graph = new GraphData();
        public GraphData Graph
        {
            get { return m_graph; }
            set { m_graph = value; }
        }


        private ucGraph.ViewMode m_isViewMode;
        public ucGraph.ViewMode p_IsViewMode
        {
            get { return m_isViewMode; }
            set { m_isViewMode = value; }
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvGraph = new ExDataGridView();
            this.col時刻 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col機種ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col最新データ時刻 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col登録未登録 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpRange = new System.Windows.Forms.GroupBox();
            this.ucPeriod = new PrinoFen.uc.ucPeriod2();
            this.gpIntertval = new System.Windows.Forms.GroupBox();
            this.txtInterval = new NumTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ucStandardLline1 = new PrinoFen.uc.ucStandardLline();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbMeasurement1 = new PrinoFen.ctl.ExComboBox();
            this.ucGraphRange1 = new PrinoFen.uc.ucGraphRange();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ucStandardLline2 = new PrinoFen.uc.ucStandardLline();
            this.ucGraphRange2 = new PrinoFen.uc.ucGraphRange();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMeasurement2 = new PrinoFen.ctl.ExComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdoPlotOff = new System.Windows.Forms.RadioButton();
            this.rdoPlotOn = new System.Windows.Forms.RadioButton();
            this.gpPeriod = new System.Windows.Forms.GroupBox();
            this.txtPeriod = new NumTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.グループ表示設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabgraph = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnTrendGraph = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnRealTimeGraph = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGraph)).BeginInit();
            this.gpRange.SuspendLayout();
            this.gpIntertval.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gpPeriod.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.tabgraph.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnTrendGraph.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnRealTimeGraph.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvGraph
            // 
            this.dgvGraph.AllowUserToAddRows = false;
            this.dgvGraph.AllowUserToDeleteRows = false;
            this.dgvGraph.AllowUserToResizeColumns = false;
            this.dgvGraph.AllowUserToResizeRows = false;
            this.dgvGraph.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGraph.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGraph.ColumnHeadersHeight = 30;
            this.dgvGraph.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGraph.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col時刻,
            this.col送信器名,
            this.col機種ID,
            this.col最新データ時刻,
            this.colグループ,
            this.col登録未登録,
            this.col受信器ID,
            this.colNo});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGraph.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGraph.EnableHeadersVisualStyles = false;
            this.dgvGraph.IsHeaderCheck = true;
            this.dgvGraph.Location = new System.Drawing.Point(231, 261);
            this.dgvGraph.MaxCheck = 60;
            this.dgvGraph.Name = "dgvGraph";
            this.dgvGraph.RowHeadersVisible = false;
            this.dgvGraph.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvGraph.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGraph.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvGraph.RowTemplate.Height = 21;
            this.dgvGraph.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGraph.Size = new System.Drawing.Size(568, 366);
            this.dgvGraph.TabIndex = 24;
            this.dgvGraph.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGraph_CellContentClick);
            this.dgvGraph.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGraph_CellMouseClick);
            this.dgvGraph.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvGraph_CurrentCellDirtyStateChanged);
            this.dgvGraph.Leave += new System.EventHandler(this.dgvGraph_Leave);
            // 
            // col時刻
            // 
            this.col時刻.HeaderText = "";
            this.col時刻.Name = "col時刻";
            this.col時刻.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col時刻.Width = 30;
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 170;
            // 
            // col機種ID
            // 
            this.col機種ID.HeaderText = "送信器ID";
            this.col機種ID.Name = "col機種ID";
            this.col機種ID.ReadOnly = true;
            this.col機種ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col機種ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col最新データ時刻
            // 
            this.col最新データ時刻.HeaderText = "最新データ時刻";
            this.col最新データ時刻.Name = "col最新データ時刻";
            this.col最新データ時刻.ReadOnly = true;
            this.col最新データ時刻.Width = 150;
            // 
            // colグループ
            // 
            this.colグループ.HeaderText = "グループ";
            this.colグループ.Name = "colグループ";
            this.colグループ.Visible = false;
            // 
            // col登録未登録
            // 
            this.col登録未登録.HeaderText = "登録未登録";
            this.col登録未登録.Name = "col登録未登録";
            this.col登録未登録.Visible = false;
            // 
            // col受信器ID
            // 
            this.col受信器ID.HeaderText = "受信器ID";
            this.col受信器ID.Name = "col受信器ID";
            this.col受信器ID.Visible = false;
            // 
            // colNo
            // 
            this.colNo.HeaderText = "No";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNo.Visible = false;
            // 
            // gpRange
            // 
            this.gpRange.Controls.Add(this.ucPeriod);
            this.gpRange.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpRange.Location = new System.Drawing.Point(3, 3);
            this.gpRange.Name = "gpRange";
            this.gpRange.Size = new System.Drawing.Size(463, 95);
            this.gpRange.TabIndex = 27;
            this.gpRange.TabStop = false;
            this.gpRange.Text = "範囲指定";
            // 
            // ucPeriod
            // 
            this.ucPeriod.EndGroupNameSize = 10F;
            this.ucPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucPeriod.Location = new System.Drawing.Point(3, 16);
            this.ucPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.ucPeriod.Name = "ucPeriod";
            this.ucPeriod.Size = new System.Drawing.Size(454, 77);
            this.ucPeriod.StartGroupNameSize = 10F;
            this.ucPeriod.TabIndex = 2;
            // 
            // gpIntertval
            // 
            this.gpIntertval.Controls.Add(this.txtInterval);
            this.gpIntertval.Controls.Add(this.label4);
            this.gpIntertval.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpIntertval.Location = new System.Drawing.Point(25, 19);
            this.gpIntertval.Name = "gpIntertval";
            this.gpIntertval.Size = new System.Drawing.Size(134, 62);
            this.gpIntertval.TabIndex = 189;
            this.gpIntertval.TabStop = false;
            this.gpIntertval.Text = "更新時間";
            // 
            // txtInterval
            // 
            this.txtInterval.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtInterval.Location = new System.Drawing.Point(13, 25);
            this.txtInterval.MaxLength = 3;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.pDecimalLength = 0;
            this.txtInterval.pMaxNum = 60D;
            this.txtInterval.pMinNum = 1D;
            this.txtInterval.Size = new System.Drawing.Size(61, 20);
            this.txtInterval.TabIndex = 188;
            this.txtInterval.Text = "1";
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(80, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 19);
            this.label4.TabIndex = 187;
            this.label4.Text = "分";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(679, 634);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 33);
            this.btnCancel.TabIndex = 146;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(562, 634);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 33);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "設定適用";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ucStandardLline1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbMeasurement1);
            this.groupBox3.Controls.Add(this.ucGraphRange1);
            this.groupBox3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3.Location = new System.Drawing.Point(5, 128);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(396, 131);
            this.groupBox3.TabIndex = 183;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "左軸設定";
            // 
            // ucStandardLline1
            // 
            this.ucStandardLline1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucStandardLline1.Location = new System.Drawing.Point(200, 21);
            this.ucStandardLline1.Margin = new System.Windows.Forms.Padding(4);
            this.ucStandardLline1.Name = "ucStandardLline1";
            this.ucStandardLline1.Size = new System.Drawing.Size(192, 107);
            this.ucStandardLline1.TabIndex = 184;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 182;
            this.label1.Text = "測定種";
            // 
            // cmbMeasurement1
            // 
            this.cmbMeasurement1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMeasurement1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMeasurement1.FormattingEnabled = true;
            this.cmbMeasurement1.Location = new System.Drawing.Point(63, 18);
            this.cmbMeasurement1.Name = "cmbMeasurement1";
            this.cmbMeasurement1.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMeasurement1.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMeasurement1.pCheckValue = null;
            this.cmbMeasurement1.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMeasurement1.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMeasurement1.Size = new System.Drawing.Size(102, 21);
            this.cmbMeasurement1.TabIndex = 179;
            this.cmbMeasurement1.SelectedIndexChanged += new System.EventHandler(this.cmbMeasurement1_SelectedIndexChanged);
            // 
            // ucGraphRange1
            // 
            this.ucGraphRange1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucGraphRange1.Location = new System.Drawing.Point(6, 43);
            this.ucGraphRange1.Margin = new System.Windows.Forms.Padding(4);
            this.ucGraphRange1.Name = "ucGraphRange1";
            this.ucGraphRange1.Size = new System.Drawing.Size(202, 83);
            this.ucGraphRange1.TabIndex = 183;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ucStandardLline2);
            this.groupBox4.Controls.Add(this.ucGraphRange2);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.cmbMeasurement2);
            this.groupBox4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox4.Location = new System.Drawing.Point(406, 128);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(396, 131);
            this.groupBox4.TabIndex = 184;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "右軸設定";
            // 
            // ucStandardLline2
            // 
            this.ucStandardLline2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucStandardLline2.Location = new System.Drawing.Point(197, 21);
            this.ucStandardLline2.Margin = new System.Windows.Forms.Padding(4);
            this.ucStandardLline2.Name = "ucStandardLline2";
            this.ucStandardLline2.Size = new System.Drawing.Size(192, 107);
            this.ucStandardLline2.TabIndex = 184;
            // 
            // ucGraphRange2
            // 
            this.ucGraphRange2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucGraphRange2.Location = new System.Drawing.Point(6, 43);
            this.ucGraphRange2.Margin = new System.Windows.Forms.Padding(4);
            this.ucGraphRange2.Name = "ucGraphRange2";
            this.ucGraphRange2.Size = new System.Drawing.Size(202, 83);
            this.ucGraphRange2.TabIndex = 183;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(11, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 182;
            this.label2.Text = "測定種";
            // 
            // cmbMeasurement2
            // 
            this.cmbMeasurement2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMeasurement2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMeasurement2.FormattingEnabled = true;
            this.cmbMeasurement2.Location = new System.Drawing.Point(63, 18);
            this.cmbMeasurement2.Name = "cmbMeasurement2";
            this.cmbMeasurement2.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMeasurement2.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMeasurement2.pCheckValue = null;
            this.cmbMeasurement2.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMeasurement2.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMeasurement2.Size = new System.Drawing.Size(102, 21);
            this.cmbMeasurement2.TabIndex = 179;
            this.cmbMeasurement2.SelectedIndexChanged += new System.EventHandler(this.cmbMeasurement2_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdoPlotOff);
            this.groupBox5.Controls.Add(this.rdoPlotOn);
            this.groupBox5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox5.Location = new System.Drawing.Point(6, 267);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(192, 62);
            this.groupBox5.TabIndex = 185;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "プロット表示";
            // 
            // rdoPlotOff
            // 
            this.rdoPlotOff.AutoSize = true;
            this.rdoPlotOff.Location = new System.Drawing.Point(100, 28);
            this.rdoPlotOff.Name = "rdoPlotOff";
            this.rdoPlotOff.Size = new System.Drawing.Size(82, 17);
            this.rdoPlotOff.TabIndex = 187;
            this.rdoPlotOff.TabStop = true;
            this.rdoPlotOff.Text = "表示しない";
            this.rdoPlotOff.UseVisualStyleBackColor = true;
            // 
            // rdoPlotOn
            // 
            this.rdoPlotOn.AutoSize = true;
            this.rdoPlotOn.Location = new System.Drawing.Point(13, 28);
            this.rdoPlotOn.Name = "rdoPlotOn";
            this.rdoPlotOn.Size = new System.Drawing.Size(72, 17);
            this.rdoPlotOn.TabIndex = 186;
            this.rdoPlotOn.TabStop = true;
            this.rdoPlotOn.Text = "表示する";
            this.rdoPlotOn.UseVisualStyleBackColor = true;
            // 
            // gpPeriod
            // 
            this.gpPeriod.Controls.Add(this.txtPeriod);
            this.gpPeriod.Controls.Add(this.label3);
            this.gpPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpPeriod.Location = new System.Drawing.Point(168, 19);
            this.gpPeriod.Name = "gpPeriod";
            this.gpPeriod.Size = new System.Drawing.Size(134, 62);
            this.gpPeriod.TabIndex = 187;
            this.gpPeriod.TabStop = false;
            this.gpPeriod.Text = "表示する期間";
            // 
            // txtPeriod
            // 
            this.txtPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPeriod.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPeriod.Location = new System.Drawing.Point(13, 26);
            this.txtPeriod.MaxLength = 3;
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.pDecimalLength = 0;
            this.txtPeriod.pMaxNum = 7D;
            this.txtPeriod.pMinNum = 1D;
            this.txtPeriod.Size = new System.Drawing.Size(61, 20);
            this.txtPeriod.TabIndex = 188;
            this.txtPeriod.Text = "1";
            this.txtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(80, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 19);
            this.label3.TabIndex = 187;
            this.label3.Text = "日間";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.グループ表示設定ToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip2.Size = new System.Drawing.Size(807, 24);
            this.menuStrip2.TabIndex = 193;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // グループ表示設定ToolStripMenuItem
            // 
            this.グループ表示設定ToolStripMenuItem.Name = "グループ表示設定ToolStripMenuItem";
            this.グループ表示設定ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt)));
            this.グループ表示設定ToolStripMenuItem.Size = new System.Drawing.Size(103, 20);
            this.グループ表示設定ToolStripMenuItem.Text = "グループ表示設定";
            this.グループ表示設定ToolStripMenuItem.Click += new System.EventHandler(this.グループ表示設定ToolStripMenuItem_Click);
            // 
            // tabgraph
            // 
            this.tabgraph.Controls.Add(this.tabPage1);
            this.tabgraph.Controls.Add(this.tabPage2);
            this.tabgraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabgraph.Location = new System.Drawing.Point(0, 0);
            this.tabgraph.Name = "tabgraph";
            this.tabgraph.SelectedIndex = 0;
            this.tabgraph.Size = new System.Drawing.Size(770, 132);
            this.tabgraph.TabIndex = 194;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnTrendGraph);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(762, 106);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnTrendGraph
            // 
            this.pnTrendGraph.Controls.Add(this.gpRange);
            this.pnTrendGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTrendGraph.Location = new System.Drawing.Point(3, 3);
            this.pnTrendGraph.Name = "pnTrendGraph";
            this.pnTrendGraph.Size = new System.Drawing.Size(756, 100);
            this.pnTrendGraph.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnRealTimeGraph);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(762, 106);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnRealTimeGraph
            // 
            this.pnRealTimeGraph.Controls.Add(this.gpIntertval);
            this.pnRealTimeGraph.Controls.Add(this.gpPeriod);
            this.pnRealTimeGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRealTimeGraph.Location = new System.Drawing.Point(3, 3);
            this.pnRealTimeGraph.Name = "pnRealTimeGraph";
            this.pnRealTimeGraph.Size = new System.Drawing.Size(756, 100);
            this.pnRealTimeGraph.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabgraph);
            this.panel1.Location = new System.Drawing.Point(2, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(770, 132);
            this.panel1.TabIndex = 195;
            // 
            // frmGraphSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 671);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgvGraph);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGraphSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "トレンドグラフ設定";
            this.Load += new System.EventHandler(this.frmGraphSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGraph)).EndInit();
            this.gpRange.ResumeLayout(false);
            this.gpIntertval.ResumeLayout(false);
            this.gpIntertval.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gpPeriod.ResumeLayout(false);
            this.gpPeriod.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.tabgraph.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnTrendGraph.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pnRealTimeGraph.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox gpRange;


        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;

        private System.Windows.Forms.GroupBox groupBox3;



        private ctl.ExComboBox cmbMeasurement1;

        private uc.ucStandardLline ucStandardLline1;
        private System.Windows.Forms.GroupBox groupBox4;
        private uc.ucStandardLline ucStandardLline2;
        private uc.ucGraphRange ucGraphRange2;
        private ctl.ExComboBox cmbMeasurement2;
        private uc.ucPeriod2 ucPeriod;

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rdoPlotOn;
        private System.Windows.Forms.RadioButton rdoPlotOff;
        private uc.ucGraphRange ucGraphRange1;
        private System.Windows.Forms.GroupBox gpPeriod;
        private System.Windows.Forms.GroupBox gpIntertval;
        private System.Windows.Forms.TabControl tabgraph;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnTrendGraph;
        private System.Windows.Forms.Panel pnRealTimeGraph;
        private System.Windows.Forms.Panel panel1;
        private ExDataGridView dgvGraph;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private NumTextBox txtPeriod;
        private NumTextBox txtInterval;
        private System.Windows.Forms.ToolStripMenuItem グループ表示設定ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col時刻;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col機種ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col最新データ時刻;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ;
        private System.Windows.Forms.DataGridViewTextBoxColumn col登録未登録;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
    }
}

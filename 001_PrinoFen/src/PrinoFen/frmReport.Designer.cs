namespace PrinoFen
{
    partial class frmReport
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblCreateDay = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.rdonow = new System.Windows.Forms.RadioButton();
            this.rdodate = new System.Windows.Forms.RadioButton();
            this.btnPreview = new System.Windows.Forms.Button();
            this.dgvGroup = new ExDataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colグループ番号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col日報出力 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col月報出力 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdoSummary = new System.Windows.Forms.RadioButton();
            this.rdoDataList = new System.Windows.Forms.RadioButton();
            this.rdoGraph = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoMonthReport = new System.Windows.Forms.RadioButton();
            this.rdoDayReport = new System.Windows.Forms.RadioButton();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(515, 165);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 39);
            this.btnClose.TabIndex = 195;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseCompatibleTextRendering = true;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblCreateDay);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.lblPeriod);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.dtStart);
            this.groupBox3.Controls.Add(this.rdonow);
            this.groupBox3.Controls.Add(this.rdodate);
            this.groupBox3.Location = new System.Drawing.Point(12, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(337, 215);
            this.groupBox3.TabIndex = 197;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "出力日指定";
            this.groupBox3.UseCompatibleTextRendering = true;
            // 
            // lblCreateDay
            // 
            this.lblCreateDay.AutoSize = true;
            this.lblCreateDay.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCreateDay.Location = new System.Drawing.Point(7, 186);
            this.lblCreateDay.Name = "lblCreateDay";
            this.lblCreateDay.Size = new System.Drawing.Size(80, 21);
            this.lblCreateDay.TabIndex = 201;
            this.lblCreateDay.Text = "2022/1/14";
            this.lblCreateDay.UseCompatibleTextRendering = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(6, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 21);
            this.label3.TabIndex = 200;
            this.label3.Text = "帳票出力日";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPeriod.Location = new System.Drawing.Point(6, 132);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(301, 21);
            this.lblPeriod.TabIndex = 199;
            this.lblPeriod.Text = "2022/1/14 0:00:00\u3000～ 2022/1/15 23:59:00";
            this.lblPeriod.UseCompatibleTextRendering = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(6, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 21);
            this.label1.TabIndex = 198;
            this.label1.Text = "集計対象期間";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // dtStart
            // 
            this.dtStart.CalendarFont = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.CustomFormat = "yyyy年MM月dd日";
            this.dtStart.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(15, 74);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(137, 20);
            this.dtStart.TabIndex = 100;
            this.dtStart.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            // 
            // rdonow
            // 
            this.rdonow.AutoSize = true;
            this.rdonow.Checked = true;
            this.rdonow.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdonow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdonow.Location = new System.Drawing.Point(15, 26);
            this.rdonow.Name = "rdonow";
            this.rdonow.Size = new System.Drawing.Size(50, 19);
            this.rdonow.TabIndex = 99;
            this.rdonow.TabStop = true;
            this.rdonow.Text = "現在";
            this.rdonow.UseCompatibleTextRendering = true;
            this.rdonow.UseVisualStyleBackColor = true;
            this.rdonow.CheckedChanged += new System.EventHandler(this.rdonow_CheckedChanged);
            // 
            // rdodate
            // 
            this.rdodate.AutoSize = true;
            this.rdodate.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdodate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdodate.Location = new System.Drawing.Point(15, 50);
            this.rdodate.Name = "rdodate";
            this.rdodate.Size = new System.Drawing.Size(50, 19);
            this.rdodate.TabIndex = 98;
            this.rdodate.Text = "指定";
            this.rdodate.UseCompatibleTextRendering = true;
            this.rdodate.UseVisualStyleBackColor = true;
            this.rdodate.CheckedChanged += new System.EventHandler(this.rdodate_CheckedChanged);
            // 
            // btnPreview
            // 
            this.btnPreview.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPreview.Location = new System.Drawing.Point(393, 165);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(91, 39);
            this.btnPreview.TabIndex = 198;
            this.btnPreview.Text = "プレビュー";
            this.btnPreview.UseCompatibleTextRendering = true;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // dgvGroup
            // 
            this.dgvGroup.AllowUserToAddRows = false;
            this.dgvGroup.AllowUserToDeleteRows = false;
            this.dgvGroup.AllowUserToResizeColumns = false;
            this.dgvGroup.AllowUserToResizeRows = false;
            this.dgvGroup.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGroup.ColumnHeadersHeight = 30;
            this.dgvGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colグループ番号,
            this.colグループ名称,
            this.col日報出力,
            this.col月報出力});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGroup.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGroup.EnableHeadersVisualStyles = false;
            this.dgvGroup.IsRadioButton = true;
            this.dgvGroup.Location = new System.Drawing.Point(12, 233);
            this.dgvGroup.MaxCheck = 360;
            this.dgvGroup.Name = "dgvGroup";
            this.dgvGroup.RowHeadersVisible = false;
            this.dgvGroup.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvGroup.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGroup.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvGroup.RowTemplate.Height = 21;
            this.dgvGroup.Size = new System.Drawing.Size(472, 294);
            this.dgvGroup.TabIndex = 199;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheck.Width = 30;
            // 
            // colグループ番号
            // 
            this.colグループ番号.HeaderText = "グループ番号";
            this.colグループ番号.Name = "colグループ番号";
            this.colグループ番号.ReadOnly = true;
            this.colグループ番号.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colグループ番号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colグループ名称
            // 
            this.colグループ名称.HeaderText = "グループ名称";
            this.colグループ名称.Name = "colグループ名称";
            this.colグループ名称.ReadOnly = true;
            this.colグループ名称.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colグループ名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colグループ名称.Width = 165;
            // 
            // col日報出力
            // 
            this.col日報出力.HeaderText = "日報出力";
            this.col日報出力.Name = "col日報出力";
            this.col日報出力.ReadOnly = true;
            this.col日報出力.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col日報出力.Visible = false;
            // 
            // col月報出力
            // 
            this.col月報出力.HeaderText = "月報出力";
            this.col月報出力.Name = "col月報出力";
            this.col月報出力.ReadOnly = true;
            this.col月報出力.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col月報出力.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdoSummary);
            this.groupBox5.Controls.Add(this.rdoDataList);
            this.groupBox5.Controls.Add(this.rdoGraph);
            this.groupBox5.Location = new System.Drawing.Point(355, 79);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(289, 60);
            this.groupBox5.TabIndex = 200;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "出力フォーマット";
            this.groupBox5.UseCompatibleTextRendering = true;
            // 
            // rdoSummary
            // 
            this.rdoSummary.AutoSize = true;
            this.rdoSummary.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoSummary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoSummary.Location = new System.Drawing.Point(181, 26);
            this.rdoSummary.Name = "rdoSummary";
            this.rdoSummary.Size = new System.Drawing.Size(101, 19);
            this.rdoSummary.TabIndex = 203;
            this.rdoSummary.Text = "レポート(集約)";
            this.rdoSummary.UseCompatibleTextRendering = true;
            this.rdoSummary.UseVisualStyleBackColor = true;
            // 
            // rdoDataList
            // 
            this.rdoDataList.AutoSize = true;
            this.rdoDataList.Checked = true;
            this.rdoDataList.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoDataList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoDataList.Location = new System.Drawing.Point(74, 26);
            this.rdoDataList.Name = "rdoDataList";
            this.rdoDataList.Size = new System.Drawing.Size(101, 19);
            this.rdoDataList.TabIndex = 202;
            this.rdoDataList.TabStop = true;
            this.rdoDataList.Text = "レポート(詳細)";
            this.rdoDataList.UseCompatibleTextRendering = true;
            this.rdoDataList.UseVisualStyleBackColor = true;
            // 
            // rdoGraph
            // 
            this.rdoGraph.AutoSize = true;
            this.rdoGraph.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoGraph.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoGraph.Location = new System.Drawing.Point(16, 26);
            this.rdoGraph.Name = "rdoGraph";
            this.rdoGraph.Size = new System.Drawing.Size(52, 19);
            this.rdoGraph.TabIndex = 201;
            this.rdoGraph.Text = "グラフ";
            this.rdoGraph.UseCompatibleTextRendering = true;
            this.rdoGraph.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoMonthReport);
            this.groupBox1.Controls.Add(this.rdoDayReport);
            this.groupBox1.Location = new System.Drawing.Point(355, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(148, 60);
            this.groupBox1.TabIndex = 204;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "種別";
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // rdoMonthReport
            // 
            this.rdoMonthReport.AutoSize = true;
            this.rdoMonthReport.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoMonthReport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoMonthReport.Location = new System.Drawing.Point(79, 26);
            this.rdoMonthReport.Name = "rdoMonthReport";
            this.rdoMonthReport.Size = new System.Drawing.Size(50, 19);
            this.rdoMonthReport.TabIndex = 202;
            this.rdoMonthReport.Text = "月報";
            this.rdoMonthReport.UseCompatibleTextRendering = true;
            this.rdoMonthReport.UseVisualStyleBackColor = true;
            this.rdoMonthReport.CheckedChanged += new System.EventHandler(this.rdoMonthReport_CheckedChanged);
            // 
            // rdoDayReport
            // 
            this.rdoDayReport.AutoSize = true;
            this.rdoDayReport.Checked = true;
            this.rdoDayReport.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoDayReport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoDayReport.Location = new System.Drawing.Point(16, 26);
            this.rdoDayReport.Name = "rdoDayReport";
            this.rdoDayReport.Size = new System.Drawing.Size(50, 19);
            this.rdoDayReport.TabIndex = 201;
            this.rdoDayReport.TabStop = true;
            this.rdoDayReport.Text = "日報";
            this.rdoDayReport.UseCompatibleTextRendering = true;
            this.rdoDayReport.UseVisualStyleBackColor = true;
            this.rdoDayReport.CheckedChanged += new System.EventHandler(this.rdoDayReport_CheckedChanged);
            // 
            // frmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(500, 200);
            this.ClientSize = new System.Drawing.Size(674, 530);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.dgvGroup);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "日報/月報出力";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReport_FormClosing);
            this.Load += new System.EventHandler(this.frmReport_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.RadioButton rdonow;
        public System.Windows.Forms.RadioButton rdodate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCreateDay;
        private ExDataGridView dgvGroup;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.RadioButton rdoSummary;
        public System.Windows.Forms.RadioButton rdoDataList;
        public System.Windows.Forms.RadioButton rdoGraph;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rdoMonthReport;
        public System.Windows.Forms.RadioButton rdoDayReport;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ番号;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ名称;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col日報出力;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col月報出力;
        private System.Windows.Forms.DateTimePicker dtStart;
    }
}

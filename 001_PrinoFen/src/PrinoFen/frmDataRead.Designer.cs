namespace PrinoFen
{
    partial class frmDataRead
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gpStart = new System.Windows.Forms.GroupBox();
            this.rdoFirst = new System.Windows.Forms.RadioButton();
            this.rdoDate = new System.Windows.Forms.RadioButton();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.dgvDataRead = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col受信器 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col最終収録日時 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col状態 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col残数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colリトライ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAllCheck = new System.Windows.Forms.Button();
            this.btnAllRelease = new System.Windows.Forms.Button();
            this.prgDataRead = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gpStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataRead)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpStart
            // 
            this.gpStart.Controls.Add(this.rdoFirst);
            this.gpStart.Controls.Add(this.rdoDate);
            this.gpStart.Controls.Add(this.dtStartDate);
            this.gpStart.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpStart.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpStart.Location = new System.Drawing.Point(0, 0);
            this.gpStart.Name = "gpStart";
            this.gpStart.Size = new System.Drawing.Size(764, 56);
            this.gpStart.TabIndex = 0;
            this.gpStart.TabStop = false;
            this.gpStart.Text = "収集開始日時";
            // 
            // rdoFirst
            // 
            this.rdoFirst.AutoSize = true;
            this.rdoFirst.Checked = true;
            this.rdoFirst.Location = new System.Drawing.Point(16, 24);
            this.rdoFirst.Name = "rdoFirst";
            this.rdoFirst.Size = new System.Drawing.Size(140, 17);
            this.rdoFirst.TabIndex = 0;
            this.rdoFirst.TabStop = true;
            this.rdoFirst.Text = "先頭データから収集";
            this.rdoFirst.UseVisualStyleBackColor = true;
            // 
            // rdoDate
            // 
            this.rdoDate.AutoSize = true;
            this.rdoDate.Location = new System.Drawing.Point(190, 24);
            this.rdoDate.Name = "rdoDate";
            this.rdoDate.Size = new System.Drawing.Size(140, 17);
            this.rdoDate.TabIndex = 1;
            this.rdoDate.Text = "指定日時から収集";
            this.rdoDate.UseVisualStyleBackColor = true;
            this.rdoDate.CheckedChanged += new System.EventHandler(this.rdoDate_CheckedChanged);
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtStartDate.Enabled = false;
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(340, 21);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(150, 20);
            this.dtStartDate.TabIndex = 2;
            // 
            // dgvDataRead
            // 
            this.dgvDataRead.AllowUserToAddRows = false;
            this.dgvDataRead.AllowUserToDeleteRows = false;
            this.dgvDataRead.AllowUserToResizeRows = false;
            this.dgvDataRead.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDataRead.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDataRead.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataRead.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.col受信器,
            this.col送信器名,
            this.col最終収録日時,
            this.col状態,
            this.col残数,
            this.colリトライ});
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDataRead.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDataRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDataRead.Location = new System.Drawing.Point(0, 56);
            this.dgvDataRead.MultiSelect = false;
            this.dgvDataRead.Name = "dgvDataRead";
            this.dgvDataRead.RowHeadersVisible = false;
            this.dgvDataRead.RowTemplate.Height = 24;
            this.dgvDataRead.Size = new System.Drawing.Size(764, 400);
            this.dgvDataRead.TabIndex = 1;
            this.dgvDataRead.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDataRead_CellBeginEdit);
            this.dgvDataRead.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvDataRead_CurrentCellDirtyStateChanged);
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "収集";
            this.colCheck.Name = "colCheck";
            this.colCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCheck.Width = 50;
            // 
            // col受信器
            // 
            this.col受信器.ReadOnly = true;
            this.col受信器.HeaderText = "受信器";
            this.col受信器.Name = "col受信器";
            this.col受信器.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col受信器.Width = 130;
            // 
            // col送信器名
            // 
            this.col送信器名.ReadOnly = true;
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 180;
            // 
            // col最終収録日時
            // 
            this.col最終収録日時.ReadOnly = true;
            this.col最終収録日時.HeaderText = "最終収録日時";
            this.col最終収録日時.Name = "col最終収録日時";
            this.col最終収録日時.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col最終収録日時.Width = 130;
            // 
            // col状態
            // 
            this.col状態.ReadOnly = true;
            this.col状態.HeaderText = "状態";
            this.col状態.Name = "col状態";
            this.col状態.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col状態.Width = 100;
            // 
            // col残数
            // 
            this.col残数.ReadOnly = true;
            this.col残数.HeaderText = "残数";
            this.col残数.Name = "col残数";
            this.col残数.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col残数.Width = 60;
            // 
            // colリトライ
            // 
            this.colリトライ.ReadOnly = true;
            this.colリトライ.HeaderText = "リトライ";
            this.colリトライ.Name = "colリトライ";
            this.colリトライ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colリトライ.Width = 60;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAllCheck);
            this.panel1.Controls.Add(this.btnAllRelease);
            this.panel1.Controls.Add(this.prgDataRead);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 456);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 80);
            this.panel1.TabIndex = 2;
            // 
            // btnAllCheck
            // 
            this.btnAllCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            this.btnAllCheck.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllCheck.Location = new System.Drawing.Point(12, 8);
            this.btnAllCheck.Name = "btnAllCheck";
            this.btnAllCheck.Size = new System.Drawing.Size(80, 28);
            this.btnAllCheck.TabIndex = 0;
            this.btnAllCheck.Text = "全選択";
            this.btnAllCheck.UseVisualStyleBackColor = true;
            this.btnAllCheck.Click += new System.EventHandler(this.btnAllCheck_Click);
            // 
            // btnAllRelease
            // 
            this.btnAllRelease.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            this.btnAllRelease.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllRelease.Location = new System.Drawing.Point(98, 8);
            this.btnAllRelease.Name = "btnAllRelease";
            this.btnAllRelease.Size = new System.Drawing.Size(80, 28);
            this.btnAllRelease.TabIndex = 1;
            this.btnAllRelease.Text = "全解除";
            this.btnAllRelease.UseVisualStyleBackColor = true;
            this.btnAllRelease.Click += new System.EventHandler(this.btnAllRelease_Click);
            // 
            // prgDataRead
            // 
            this.prgDataRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.prgDataRead.Location = new System.Drawing.Point(192, 12);
            this.prgDataRead.Name = "prgDataRead";
            this.prgDataRead.Size = new System.Drawing.Size(560, 20);
            this.prgDataRead.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(12, 48);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(430, 20);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.UseMnemonic = false;
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnStart.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStart.Location = new System.Drawing.Point(470, 42);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(90, 28);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "収集開始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(566, 42);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "収集中止";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(662, 42);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDataRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 536);
            this.Controls.Add(this.dgvDataRead);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gpStart);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "frmDataRead";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "収録データ収集";
            this.Load += new System.EventHandler(this.frmDataRead_Load);
            this.gpStart.ResumeLayout(false);
            this.gpStart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataRead)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpStart;
        private System.Windows.Forms.RadioButton rdoFirst;
        private System.Windows.Forms.RadioButton rdoDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.DataGridView dgvDataRead;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col最終収録日時;
        private System.Windows.Forms.DataGridViewTextBoxColumn col状態;
        private System.Windows.Forms.DataGridViewTextBoxColumn col残数;
        private System.Windows.Forms.DataGridViewTextBoxColumn colリトライ;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAllCheck;
        private System.Windows.Forms.Button btnAllRelease;
        private System.Windows.Forms.ProgressBar prgDataRead;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClose;
    }
}

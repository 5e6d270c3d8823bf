namespace PrinoFen
{
    partial class frmOpSummary
    {
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpCondition;
        private System.Windows.Forms.CheckBox chkPeriod;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label lblKara;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.Label lblReceiver;
        private System.Windows.Forms.ComboBox cmbReceiver;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.DataGridView dgvOpSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn col日時;
        private System.Windows.Forms.DataGridViewTextBoxColumn colユーザID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colフルネーム;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col種別;
        private System.Windows.Forms.DataGridViewTextBoxColumn col操作内容;
        private System.Windows.Forms.DataGridViewTextBoxColumn colコメント;
        private System.Windows.Forms.DataGridViewTextBoxColumn col詳細情報;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnCSV;
        private System.Windows.Forms.Button btnClose;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpCondition = new System.Windows.Forms.GroupBox();
            this.chkPeriod = new System.Windows.Forms.CheckBox();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.lblKara = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.lblUser = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.lblReceiver = new System.Windows.Forms.Label();
            this.cmbReceiver = new System.Windows.Forms.ComboBox();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.dgvOpSummary = new System.Windows.Forms.DataGridView();
            this.col日時 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colユーザID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colフルネーム = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col種別 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col操作内容 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colコメント = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col詳細情報 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnCSV = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOpSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCondition
            // 
            this.grpCondition.Controls.Add(this.chkPeriod);
            this.grpCondition.Controls.Add(this.dtStart);
            this.grpCondition.Controls.Add(this.lblKara);
            this.grpCondition.Controls.Add(this.dtEnd);
            this.grpCondition.Controls.Add(this.lblUser);
            this.grpCondition.Controls.Add(this.cmbUser);
            this.grpCondition.Controls.Add(this.lblReceiver);
            this.grpCondition.Controls.Add(this.cmbReceiver);
            this.grpCondition.Controls.Add(this.btnDisplay);
            this.grpCondition.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpCondition.Location = new System.Drawing.Point(12, 8);
            this.grpCondition.Name = "grpCondition";
            this.grpCondition.Size = new System.Drawing.Size(960, 84);
            this.grpCondition.TabIndex = 0;
            this.grpCondition.TabStop = false;
            this.grpCondition.Text = "表示条件";
            // 
            // chkPeriod
            // 
            this.chkPeriod.AutoSize = true;
            this.chkPeriod.Location = new System.Drawing.Point(16, 24);
            this.chkPeriod.Name = "chkPeriod";
            this.chkPeriod.Size = new System.Drawing.Size(80, 17);
            this.chkPeriod.TabIndex = 0;
            this.chkPeriod.Text = "期間指定";
            this.chkPeriod.UseVisualStyleBackColor = true;
            this.chkPeriod.CheckedChanged += new System.EventHandler(this.chkPeriod_CheckedChanged);
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(108, 21);
            this.dtStart.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(150, 20);
            this.dtStart.TabIndex = 1;
            // 
            // lblKara
            // 
            this.lblKara.AutoSize = true;
            this.lblKara.Location = new System.Drawing.Point(266, 25);
            this.lblKara.Name = "lblKara";
            this.lblKara.Size = new System.Drawing.Size(20, 13);
            this.lblKara.TabIndex = 2;
            this.lblKara.Text = "～";
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(294, 21);
            this.dtEnd.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(150, 20);
            this.dtEnd.TabIndex = 3;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(16, 55);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(55, 13);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "ユーザID";
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Location = new System.Drawing.Point(108, 51);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(150, 21);
            this.cmbUser.TabIndex = 5;
            // 
            // lblReceiver
            // 
            this.lblReceiver.AutoSize = true;
            this.lblReceiver.Location = new System.Drawing.Point(270, 55);
            this.lblReceiver.Name = "lblReceiver";
            this.lblReceiver.Size = new System.Drawing.Size(55, 13);
            this.lblReceiver.TabIndex = 6;
            this.lblReceiver.Text = "受信器ID";
            // 
            // cmbReceiver
            // 
            this.cmbReceiver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReceiver.FormattingEnabled = true;
            this.cmbReceiver.Location = new System.Drawing.Point(336, 51);
            this.cmbReceiver.Name = "cmbReceiver";
            this.cmbReceiver.Size = new System.Drawing.Size(108, 21);
            this.cmbReceiver.TabIndex = 7;
            // 
            // btnDisplay
            // 
            this.btnDisplay.Location = new System.Drawing.Point(470, 44);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(100, 30);
            this.btnDisplay.TabIndex = 8;
            this.btnDisplay.Text = "表示";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // dgvOpSummary
            // 
            this.dgvOpSummary.AllowUserToAddRows = false;
            this.dgvOpSummary.AllowUserToDeleteRows = false;
            this.dgvOpSummary.AllowUserToResizeRows = false;
            this.dgvOpSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOpSummary.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvOpSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOpSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col日時,
            this.colユーザID,
            this.colフルネーム,
            this.col受信器ID,
            this.col受信器名,
            this.col種別,
            this.col操作内容,
            this.colコメント,
            this.col詳細情報});
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOpSummary.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOpSummary.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvOpSummary.Location = new System.Drawing.Point(12, 100);
            this.dgvOpSummary.MultiSelect = false;
            this.dgvOpSummary.Name = "dgvOpSummary";
            this.dgvOpSummary.ReadOnly = true;
            this.dgvOpSummary.RowHeadersVisible = false;
            this.dgvOpSummary.RowTemplate.Height = 21;
            this.dgvOpSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOpSummary.Size = new System.Drawing.Size(960, 420);
            this.dgvOpSummary.TabIndex = 1;
            // 
            // col日時
            // 
            this.col日時.HeaderText = "日時";
            this.col日時.Name = "col日時";
            this.col日時.ReadOnly = true;
            this.col日時.Width = 130;
            // 
            // colユーザID
            // 
            this.colユーザID.HeaderText = "ユーザID";
            this.colユーザID.Name = "colユーザID";
            this.colユーザID.ReadOnly = true;
            this.colユーザID.Width = 90;
            // 
            // colフルネーム
            // 
            this.colフルネーム.HeaderText = "フルネーム";
            this.colフルネーム.Name = "colフルネーム";
            this.colフルネーム.ReadOnly = true;
            this.colフルネーム.Width = 110;
            // 
            // col受信器ID
            // 
            this.col受信器ID.HeaderText = "受信器ID";
            this.col受信器ID.Name = "col受信器ID";
            this.col受信器ID.ReadOnly = true;
            this.col受信器ID.Width = 70;
            // 
            // col受信器名
            // 
            this.col受信器名.HeaderText = "受信器名称";
            this.col受信器名.Name = "col受信器名";
            this.col受信器名.ReadOnly = true;
            this.col受信器名.Width = 110;
            // 
            // col種別
            // 
            this.col種別.HeaderText = "種別";
            this.col種別.Name = "col種別";
            this.col種別.ReadOnly = true;
            this.col種別.Width = 110;
            // 
            // col操作内容
            // 
            this.col操作内容.HeaderText = "操作内容";
            this.col操作内容.Name = "col操作内容";
            this.col操作内容.ReadOnly = true;
            this.col操作内容.Width = 200;
            // 
            // colコメント
            // 
            this.colコメント.HeaderText = "コメント";
            this.colコメント.Name = "colコメント";
            this.colコメント.ReadOnly = true;
            this.colコメント.Width = 120;
            // 
            // col詳細情報
            // 
            this.col詳細情報.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col詳細情報.HeaderText = "詳細情報";
            this.col詳細情報.Name = "col詳細情報";
            this.col詳細情報.ReadOnly = true;
            this.col詳細情報.Visible = false;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(12, 537);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 13);
            this.lblCount.TabIndex = 2;
            // 
            // btnCSV
            // 
            this.btnCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCSV.Location = new System.Drawing.Point(740, 530);
            this.btnCSV.Name = "btnCSV";
            this.btnCSV.Size = new System.Drawing.Size(111, 32);
            this.btnCSV.TabIndex = 3;
            this.btnCSV.Text = "CSV保存";
            this.btnCSV.UseVisualStyleBackColor = true;
            this.btnCSV.Click += new System.EventHandler(this.btnCSV_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(861, 530);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(111, 32);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmOpSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 574);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCSV);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.dgvOpSummary);
            this.Controls.Add(this.grpCondition);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "frmOpSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作履歴";
            this.Load += new System.EventHandler(this.frmOpSummary_Load);
            this.grpCondition.ResumeLayout(false);
            this.grpCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOpSummary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

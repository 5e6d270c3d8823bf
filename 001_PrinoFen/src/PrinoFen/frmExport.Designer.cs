namespace PrinoFen
{
    partial class frmExport
    {
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.Label lblTransmitter;
        private System.Windows.Forms.DataGridView dgvTransmitter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.Button btnAllRelease;
        private ExLabel lblStatus;
        private System.Windows.Forms.ProgressBar progbar;
        private System.Windows.Forms.Button btnExport;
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
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.lblTransmitter = new System.Windows.Forms.Label();
            this.dgvTransmitter = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.btnAllRelease = new System.Windows.Forms.Button();
            this.lblStatus = new ExLabel();
            this.progbar = new System.Windows.Forms.ProgressBar();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(20, 20);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(91, 13);
            this.lblEnd.TabIndex = 0;
            this.lblEnd.Text = "分割終了日時";
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(130, 16);
            this.dtEnd.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(160, 20);
            this.dtEnd.TabIndex = 1;
            // 
            // lblTransmitter
            // 
            this.lblTransmitter.AutoSize = true;
            this.lblTransmitter.Location = new System.Drawing.Point(20, 52);
            this.lblTransmitter.Name = "lblTransmitter";
            this.lblTransmitter.Size = new System.Drawing.Size(91, 13);
            this.lblTransmitter.TabIndex = 2;
            this.lblTransmitter.Text = "分割する送信器";
            // 
            // dgvTransmitter
            // 
            this.dgvTransmitter.AllowUserToAddRows = false;
            this.dgvTransmitter.AllowUserToDeleteRows = false;
            this.dgvTransmitter.AllowUserToResizeRows = false;
            this.dgvTransmitter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTransmitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransmitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colID,
            this.colName});
            this.dgvTransmitter.Location = new System.Drawing.Point(20, 72);
            this.dgvTransmitter.MultiSelect = false;
            this.dgvTransmitter.Name = "dgvTransmitter";
            this.dgvTransmitter.RowHeadersVisible = false;
            this.dgvTransmitter.RowTemplate.Height = 21;
            this.dgvTransmitter.Size = new System.Drawing.Size(350, 220);
            this.dgvTransmitter.TabIndex = 3;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "分割";
            this.colSelect.Name = "colSelect";
            this.colSelect.Width = 50;
            // 
            // colID
            // 
            this.colID.HeaderText = "送信器ID";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Width = 80;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "送信器名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.Location = new System.Drawing.Point(380, 72);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(90, 30);
            this.btnAllSelect.TabIndex = 4;
            this.btnAllSelect.Text = "全て選択";
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // btnAllRelease
            // 
            this.btnAllRelease.Location = new System.Drawing.Point(380, 110);
            this.btnAllRelease.Name = "btnAllRelease";
            this.btnAllRelease.Size = new System.Drawing.Size(90, 30);
            this.btnAllRelease.TabIndex = 5;
            this.btnAllRelease.Text = "全て解除";
            this.btnAllRelease.UseVisualStyleBackColor = true;
            this.btnAllRelease.Click += new System.EventHandler(this.btnAllRelease_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(20, 304);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 8;
            this.lblStatus.ProgressText = "ファイル分割中";
            this.lblStatus.Size = new System.Drawing.Size(450, 44);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progbar
            // 
            this.progbar.Location = new System.Drawing.Point(20, 358);
            this.progbar.Name = "progbar";
            this.progbar.Size = new System.Drawing.Size(450, 30);
            this.progbar.TabIndex = 7;
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExport.Location = new System.Drawing.Point(238, 402);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(111, 39);
            this.btnExport.TabIndex = 8;
            this.btnExport.Text = "分割";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(359, 402);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(111, 39);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 456);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.progbar);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnAllRelease);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.dgvTransmitter);
            this.Controls.Add(this.lblTransmitter);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.lblEnd);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "収録データファイルの分割";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExport_FormClosing);
            this.Load += new System.EventHandler(this.frmExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

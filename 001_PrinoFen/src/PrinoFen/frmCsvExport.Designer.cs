namespace PrinoFen
{
    partial class frmCsvExport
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

        private void InitializeComponent()
        {
            this.dgvTransmitter = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信器名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col最新日付 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpPeriod = new System.Windows.Forms.GroupBox();
            this.ucPeriod = new PrinoFen.uc.ucPeriod();
            this.btnOutput = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.progCsv = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).BeginInit();
            this.gpPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTransmitter
            // 
            this.dgvTransmitter.AllowUserToAddRows = false;
            this.dgvTransmitter.AllowUserToDeleteRows = false;
            this.dgvTransmitter.AllowUserToResizeRows = false;
            this.dgvTransmitter.BackgroundColor = System.Drawing.Color.White;
            this.dgvTransmitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransmitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.col送信器名称,
            this.col送信器ID,
            this.col最新日付,
            this.colグループ});
            this.dgvTransmitter.Location = new System.Drawing.Point(12, 12);
            this.dgvTransmitter.MultiSelect = false;
            this.dgvTransmitter.Name = "dgvTransmitter";
            this.dgvTransmitter.RowHeadersVisible = false;
            this.dgvTransmitter.RowTemplate.Height = 21;
            this.dgvTransmitter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransmitter.Size = new System.Drawing.Size(520, 400);
            this.dgvTransmitter.TabIndex = 0;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "出力";
            this.colCheck.Name = "colCheck";
            this.colCheck.Width = 40;
            // 
            // col送信器名称
            // 
            this.col送信器名称.HeaderText = "送信器名称";
            this.col送信器名称.Name = "col送信器名称";
            this.col送信器名称.ReadOnly = true;
            this.col送信器名称.Width = 180;
            // 
            // col送信器ID
            // 
            this.col送信器ID.HeaderText = "送信器ID";
            this.col送信器ID.Name = "col送信器ID";
            this.col送信器ID.ReadOnly = true;
            this.col送信器ID.Width = 80;
            // 
            // col最新日付
            // 
            this.col最新日付.HeaderText = "最新日付";
            this.col最新日付.Name = "col最新日付";
            this.col最新日付.ReadOnly = true;
            this.col最新日付.Width = 140;
            // 
            // colグループ
            // 
            this.colグループ.HeaderText = "グループ";
            this.colグループ.Name = "colグループ";
            this.colグループ.ReadOnly = true;
            this.colグループ.Width = 60;
            // 
            // gpPeriod
            // 
            this.gpPeriod.Controls.Add(this.ucPeriod);
            this.gpPeriod.Location = new System.Drawing.Point(544, 12);
            this.gpPeriod.Name = "gpPeriod";
            this.gpPeriod.Size = new System.Drawing.Size(232, 180);
            this.gpPeriod.TabIndex = 1;
            this.gpPeriod.TabStop = false;
            this.gpPeriod.Text = "出力期間";
            // 
            // ucPeriod
            // 
            this.ucPeriod.Location = new System.Drawing.Point(7, 17);
            this.ucPeriod.Name = "ucPeriod";
            this.ucPeriod.Size = new System.Drawing.Size(218, 157);
            this.ucPeriod.TabIndex = 0;
            // 
            // btnOutput
            // 
            this.btnOutput.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOutput.Location = new System.Drawing.Point(544, 378);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(112, 34);
            this.btnOutput.TabIndex = 4;
            this.btnOutput.Text = "CSV出力";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(664, 378);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(112, 34);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progCsv
            // 
            this.progCsv.Location = new System.Drawing.Point(544, 418);
            this.progCsv.Name = "progCsv";
            this.progCsv.Size = new System.Drawing.Size(232, 28);
            this.progCsv.TabIndex = 6;
            // 
            // frmCsvExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 458);
            this.Controls.Add(this.progCsv);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.gpPeriod);
            this.Controls.Add(this.dgvTransmitter);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmCsvExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CSV出力";
            this.Load += new System.EventHandler(this.frmCsvExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).EndInit();
            this.gpPeriod.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvTransmitter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col最新日付;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ;
        private System.Windows.Forms.GroupBox gpPeriod;
        private uc.ucPeriod ucPeriod;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ProgressBar progCsv;
    }
}

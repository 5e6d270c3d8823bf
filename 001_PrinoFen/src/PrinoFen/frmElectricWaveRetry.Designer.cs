namespace PrinoFen
{
    partial class frmElectricWaveRetry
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvRetry = new System.Windows.Forms.DataGridView();
            this.col受信器 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col位置 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colリトライ回数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRetry)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRetry
            // 
            this.dgvRetry.AllowUserToAddRows = false;
            this.dgvRetry.AllowUserToDeleteRows = false;
            this.dgvRetry.AllowUserToResizeRows = false;
            this.dgvRetry.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRetry.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRetry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRetry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col受信器,
            this.col位置,
            this.col送信器ID,
            this.col送信器名,
            this.colリトライ回数});
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvRetry.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRetry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRetry.Location = new System.Drawing.Point(0, 0);
            this.dgvRetry.MultiSelect = false;
            this.dgvRetry.Name = "dgvRetry";
            this.dgvRetry.ReadOnly = true;
            this.dgvRetry.RowHeadersVisible = false;
            this.dgvRetry.RowTemplate.Height = 24;
            this.dgvRetry.Size = new System.Drawing.Size(584, 402);
            this.dgvRetry.TabIndex = 0;
            // 
            // col受信器
            // 
            this.col受信器.HeaderText = "受信器";
            this.col受信器.Name = "col受信器";
            this.col受信器.ReadOnly = true;
            this.col受信器.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col受信器.Width = 140;
            // 
            // col位置
            // 
            this.col位置.HeaderText = "No.";
            this.col位置.Name = "col位置";
            this.col位置.ReadOnly = true;
            this.col位置.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col位置.Width = 50;
            // 
            // col送信器ID
            // 
            this.col送信器ID.HeaderText = "送信器ID";
            this.col送信器ID.Name = "col送信器ID";
            this.col送信器ID.ReadOnly = true;
            this.col送信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器ID.Width = 90;
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 180;
            // 
            // colリトライ回数
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colリトライ回数.DefaultCellStyle = dataGridViewCellStyle3;
            this.colリトライ回数.HeaderText = "電波リトライ回数";
            this.colリトライ回数.Name = "colリトライ回数";
            this.colリトライ回数.ReadOnly = true;
            this.colリトライ回数.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colリトライ回数.Width = 110;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblUpdate);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 402);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 46);
            this.panel1.TabIndex = 1;
            // 
            // lblUpdate
            // 
            this.lblUpdate.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUpdate.Location = new System.Drawing.Point(12, 14);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(300, 20);
            this.lblUpdate.TabIndex = 0;
            this.lblUpdate.Text = "更新日時：";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(482, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmElectricWaveRetry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 448);
            this.Controls.Add(this.dgvRetry);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "frmElectricWaveRetry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "電波リトライ";
            this.Load += new System.EventHandler(this.frmElectricWaveRetry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRetry)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvRetry;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器;
        private System.Windows.Forms.DataGridViewTextBoxColumn col位置;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn colリトライ回数;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblUpdate;
        private System.Windows.Forms.Button btnClose;
    }
}

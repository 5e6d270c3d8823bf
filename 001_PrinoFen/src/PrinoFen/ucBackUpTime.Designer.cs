namespace PrinoFen
{
    partial class ucBackUpTime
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lblCycle = new System.Windows.Forms.Label();
            this.cmbBackup = new System.Windows.Forms.ComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.cmbBackupDay = new System.Windows.Forms.ComboBox();
            this.lblDay = new System.Windows.Forms.Label();
            this.ucBackupTime = new PrinoFen.uc.ucTime();
            this.SuspendLayout();
            // 
            // lblCycle
            // 
            this.lblCycle.AutoSize = true;
            this.lblCycle.Location = new System.Drawing.Point(0, 6);
            this.lblCycle.Name = "lblCycle";
            this.lblCycle.Size = new System.Drawing.Size(35, 14);
            this.lblCycle.Text = "周期";
            // 
            // cmbBackup
            // 
            this.cmbBackup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackup.Items.AddRange(new object[] {
            "無効",
            "1日",
            "1ヶ月"});
            this.cmbBackup.Location = new System.Drawing.Point(40, 2);
            this.cmbBackup.Name = "cmbBackup";
            this.cmbBackup.Size = new System.Drawing.Size(80, 21);
            this.cmbBackup.TabIndex = 0;
            this.cmbBackup.SelectedIndexChanged += new System.EventHandler(this.cmbBackup_SelectedIndexChanged);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(0, 36);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(35, 14);
            this.lblDate.Text = "日時";
            // 
            // cmbBackupDay
            // 
            this.cmbBackupDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackupDay.Location = new System.Drawing.Point(40, 32);
            this.cmbBackupDay.MaxDropDownItems = 12;
            this.cmbBackupDay.Name = "cmbBackupDay";
            this.cmbBackupDay.Size = new System.Drawing.Size(50, 21);
            this.cmbBackupDay.TabIndex = 1;
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(92, 36);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(21, 14);
            this.lblDay.Text = "日";
            // 
            // ucBackupTime
            // 
            this.ucBackupTime.Location = new System.Drawing.Point(114, 30);
            this.ucBackupTime.Name = "ucBackupTime";
            this.ucBackupTime.Size = new System.Drawing.Size(165, 27);
            this.ucBackupTime.TabIndex = 2;
            // 
            // ucBackUpTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCycle);
            this.Controls.Add(this.cmbBackup);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.cmbBackupDay);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.ucBackupTime);
            this.Name = "ucBackUpTime";
            this.Size = new System.Drawing.Size(282, 59);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCycle;
        private System.Windows.Forms.ComboBox cmbBackup;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.ComboBox cmbBackupDay;
        private System.Windows.Forms.Label lblDay;
        private PrinoFen.uc.ucTime ucBackupTime;
    }
}

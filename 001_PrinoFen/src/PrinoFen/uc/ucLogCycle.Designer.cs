namespace PrinoFen.uc
{
    partial class ucLogCycle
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
            this.cmbLogCycle = new System.Windows.Forms.ComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.cmbLogDay = new System.Windows.Forms.ComboBox();
            this.lblDay = new System.Windows.Forms.Label();
            this.ucLogTime = new ucTime();
            this.SuspendLayout();
            // 
            // lblCycle
            // 
            this.lblCycle.AutoSize = true;
            this.lblCycle.Location = new System.Drawing.Point(3, 8);
            this.lblCycle.Name = "lblCycle";
            this.lblCycle.Size = new System.Drawing.Size(53, 12);
            this.lblCycle.Text = "収集周期";
            // 
            // cmbLogCycle
            // 
            this.cmbLogCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogCycle.Items.AddRange(new object[] {
            "収集無し",
            "リピート",
            "3時間",
            "1日",
            "1ヶ月"});
            this.cmbLogCycle.Location = new System.Drawing.Point(70, 4);
            this.cmbLogCycle.Name = "cmbLogCycle";
            this.cmbLogCycle.Size = new System.Drawing.Size(100, 20);
            this.cmbLogCycle.TabIndex = 0;
            this.cmbLogCycle.SelectedIndexChanged += new System.EventHandler(this.cmbLogCycle_SelectedIndexChanged);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(3, 44);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(53, 12);
            this.lblDate.Text = "収集日時";
            // 
            // cmbLogDay
            // 
            this.cmbLogDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogDay.Location = new System.Drawing.Point(70, 40);
            this.cmbLogDay.MaxDropDownItems = 12;
            this.cmbLogDay.Name = "cmbLogDay";
            this.cmbLogDay.Size = new System.Drawing.Size(50, 20);
            this.cmbLogDay.TabIndex = 1;
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(123, 44);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(17, 12);
            this.lblDay.Text = "日";
            // 
            // ucLogTime
            // 
            this.ucLogTime.Location = new System.Drawing.Point(145, 38);
            this.ucLogTime.Name = "ucLogTime";
            this.ucLogTime.Size = new System.Drawing.Size(168, 25);
            this.ucLogTime.TabIndex = 2;
            // 
            // ucLogCycle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCycle);
            this.Controls.Add(this.cmbLogCycle);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.cmbLogDay);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.ucLogTime);
            this.Name = "ucLogCycle";
            this.Size = new System.Drawing.Size(342, 75);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCycle;
        private System.Windows.Forms.ComboBox cmbLogCycle;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.ComboBox cmbLogDay;
        private System.Windows.Forms.Label lblDay;
        private ucTime ucLogTime;
    }
}

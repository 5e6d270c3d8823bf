namespace PrinoFen.uc
{
    partial class ucCSVMailCycle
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
            this.lblMonitorMail = new System.Windows.Forms.Label();
            this.cmbMonitorMail = new System.Windows.Forms.ComboBox();
            this.lblCycle = new System.Windows.Forms.Label();
            this.cmbMonitorTime = new System.Windows.Forms.ComboBox();
            this.lblHours = new System.Windows.Forms.Label();
            this.chkMonitorPeriod = new System.Windows.Forms.CheckBox();
            this.ucPeriodStart = new ucTime();
            this.lblKara = new System.Windows.Forms.Label();
            this.ucPeriodEnd = new ucTime();
            this.lblTime = new System.Windows.Forms.Label();
            this.ucMonitorTime = new ucTime();
            this.SuspendLayout();
            // 
            // lblMonitorMail
            // 
            this.lblMonitorMail.AutoSize = true;
            this.lblMonitorMail.Location = new System.Drawing.Point(8, 8);
            this.lblMonitorMail.Name = "lblMonitorMail";
            this.lblMonitorMail.Size = new System.Drawing.Size(33, 13);
            this.lblMonitorMail.Text = "送信";
            // 
            // cmbMonitorMail
            // 
            this.cmbMonitorMail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitorMail.Items.AddRange(new object[] {
            "送信しない",
            "送信周期",
            "1日"});
            this.cmbMonitorMail.Location = new System.Drawing.Point(90, 4);
            this.cmbMonitorMail.Name = "cmbMonitorMail";
            this.cmbMonitorMail.Size = new System.Drawing.Size(110, 21);
            this.cmbMonitorMail.TabIndex = 0;
            this.cmbMonitorMail.SelectedIndexChanged += new System.EventHandler(this.cmbMonitorMail_SelectedIndexChanged);
            // 
            // lblCycle
            // 
            this.lblCycle.AutoSize = true;
            this.lblCycle.Location = new System.Drawing.Point(8, 36);
            this.lblCycle.Name = "lblCycle";
            this.lblCycle.Size = new System.Drawing.Size(59, 13);
            this.lblCycle.Text = "送信周期";
            // 
            // cmbMonitorTime
            // 
            this.cmbMonitorTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitorTime.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "6",
            "8",
            "12"});
            this.cmbMonitorTime.Location = new System.Drawing.Point(90, 32);
            this.cmbMonitorTime.Name = "cmbMonitorTime";
            this.cmbMonitorTime.Size = new System.Drawing.Size(50, 21);
            this.cmbMonitorTime.TabIndex = 1;
            // 
            // lblHours
            // 
            this.lblHours.AutoSize = true;
            this.lblHours.Location = new System.Drawing.Point(144, 36);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(46, 13);
            this.lblHours.Text = "時間毎";
            // 
            // chkMonitorPeriod
            // 
            this.chkMonitorPeriod.AutoSize = true;
            this.chkMonitorPeriod.Location = new System.Drawing.Point(90, 62);
            this.chkMonitorPeriod.Name = "chkMonitorPeriod";
            this.chkMonitorPeriod.Size = new System.Drawing.Size(80, 17);
            this.chkMonitorPeriod.TabIndex = 2;
            this.chkMonitorPeriod.Text = "送信期間";
            this.chkMonitorPeriod.UseVisualStyleBackColor = true;
            this.chkMonitorPeriod.CheckedChanged += new System.EventHandler(this.chkMonitorPeriod_CheckedChanged);
            // 
            // ucPeriodStart
            // 
            this.ucPeriodStart.Location = new System.Drawing.Point(180, 58);
            this.ucPeriodStart.Name = "ucPeriodStart";
            this.ucPeriodStart.Size = new System.Drawing.Size(168, 25);
            this.ucPeriodStart.TabIndex = 3;
            // 
            // lblKara
            // 
            this.lblKara.AutoSize = true;
            this.lblKara.Location = new System.Drawing.Point(350, 63);
            this.lblKara.Name = "lblKara";
            this.lblKara.Size = new System.Drawing.Size(20, 13);
            this.lblKara.Text = "～";
            // 
            // ucPeriodEnd
            // 
            this.ucPeriodEnd.Location = new System.Drawing.Point(376, 58);
            this.ucPeriodEnd.Name = "ucPeriodEnd";
            this.ucPeriodEnd.Size = new System.Drawing.Size(168, 25);
            this.ucPeriodEnd.TabIndex = 4;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(8, 92);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(59, 13);
            this.lblTime.Text = "送信時刻";
            // 
            // ucMonitorTime
            // 
            this.ucMonitorTime.Location = new System.Drawing.Point(87, 86);
            this.ucMonitorTime.Name = "ucMonitorTime";
            this.ucMonitorTime.Size = new System.Drawing.Size(168, 25);
            this.ucMonitorTime.TabIndex = 5;
            // 
            // ucCSVMailCycle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMonitorMail);
            this.Controls.Add(this.cmbMonitorMail);
            this.Controls.Add(this.lblCycle);
            this.Controls.Add(this.cmbMonitorTime);
            this.Controls.Add(this.lblHours);
            this.Controls.Add(this.chkMonitorPeriod);
            this.Controls.Add(this.ucPeriodStart);
            this.Controls.Add(this.lblKara);
            this.Controls.Add(this.ucPeriodEnd);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.ucMonitorTime);
            this.Name = "ucCSVMailCycle";
            this.Size = new System.Drawing.Size(631, 113);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMonitorMail;
        private System.Windows.Forms.ComboBox cmbMonitorMail;
        private System.Windows.Forms.Label lblCycle;
        private System.Windows.Forms.ComboBox cmbMonitorTime;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.CheckBox chkMonitorPeriod;
        private ucTime ucPeriodStart;
        private System.Windows.Forms.Label lblKara;
        private ucTime ucPeriodEnd;
        private System.Windows.Forms.Label lblTime;
        private ucTime ucMonitorTime;
    }
}

namespace PrinoFen.uc
{
    partial class ucTime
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
            this.cmbHour = new System.Windows.Forms.ComboBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.cmbMin = new System.Windows.Forms.ComboBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbHour
            // 
            this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHour.Location = new System.Drawing.Point(3, 2);
            this.cmbHour.MaxDropDownItems = 12;
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.Size = new System.Drawing.Size(50, 20);
            this.cmbHour.TabIndex = 0;
            this.cmbHour.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Location = new System.Drawing.Point(56, 6);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(17, 12);
            this.lblHour.Text = "時";
            // 
            // cmbMin
            // 
            this.cmbMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMin.Location = new System.Drawing.Point(80, 2);
            this.cmbMin.MaxDropDownItems = 12;
            this.cmbMin.Name = "cmbMin";
            this.cmbMin.Size = new System.Drawing.Size(50, 20);
            this.cmbMin.TabIndex = 1;
            this.cmbMin.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(133, 6);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(17, 12);
            this.lblMin.Text = "分";
            // 
            // ucTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbHour);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.cmbMin);
            this.Controls.Add(this.lblMin);
            this.Name = "ucTime";
            this.Size = new System.Drawing.Size(168, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ComboBox cmbHour;
        private System.Windows.Forms.Label lblHour;
        public System.Windows.Forms.ComboBox cmbMin;
        private System.Windows.Forms.Label lblMin;
    }
}

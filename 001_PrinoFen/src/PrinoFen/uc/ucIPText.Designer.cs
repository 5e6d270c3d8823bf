namespace PrinoFen.uc
{
    partial class ucIPText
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
            this.txtIP1 = new System.Windows.Forms.TextBox();
            this.lblDot1 = new System.Windows.Forms.Label();
            this.txtIP2 = new System.Windows.Forms.TextBox();
            this.lblDot2 = new System.Windows.Forms.Label();
            this.txtIP3 = new System.Windows.Forms.TextBox();
            this.lblDot3 = new System.Windows.Forms.Label();
            this.txtIP4 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtIP1
            // 
            this.txtIP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIP1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIP1.Location = new System.Drawing.Point(3, 3);
            this.txtIP1.MaxLength = 3;
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.Size = new System.Drawing.Size(26, 12);
            this.txtIP1.TabIndex = 0;
            this.txtIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDot1
            // 
            this.lblDot1.Location = new System.Drawing.Point(30, 3);
            this.lblDot1.Name = "lblDot1";
            this.lblDot1.Size = new System.Drawing.Size(7, 12);
            this.lblDot1.Text = ".";
            // 
            // txtIP2
            // 
            this.txtIP2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIP2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIP2.Location = new System.Drawing.Point(38, 3);
            this.txtIP2.MaxLength = 3;
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.Size = new System.Drawing.Size(26, 12);
            this.txtIP2.TabIndex = 1;
            this.txtIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDot2
            // 
            this.lblDot2.Location = new System.Drawing.Point(65, 3);
            this.lblDot2.Name = "lblDot2";
            this.lblDot2.Size = new System.Drawing.Size(7, 12);
            this.lblDot2.Text = ".";
            // 
            // txtIP3
            // 
            this.txtIP3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIP3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIP3.Location = new System.Drawing.Point(73, 3);
            this.txtIP3.MaxLength = 3;
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.Size = new System.Drawing.Size(26, 12);
            this.txtIP3.TabIndex = 2;
            this.txtIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDot3
            // 
            this.lblDot3.Location = new System.Drawing.Point(100, 3);
            this.lblDot3.Name = "lblDot3";
            this.lblDot3.Size = new System.Drawing.Size(7, 12);
            this.lblDot3.Text = ".";
            // 
            // txtIP4
            // 
            this.txtIP4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIP4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIP4.Location = new System.Drawing.Point(108, 3);
            this.txtIP4.MaxLength = 3;
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.Size = new System.Drawing.Size(26, 12);
            this.txtIP4.TabIndex = 3;
            this.txtIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ucIPText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.txtIP1);
            this.Controls.Add(this.lblDot1);
            this.Controls.Add(this.txtIP2);
            this.Controls.Add(this.lblDot2);
            this.Controls.Add(this.txtIP3);
            this.Controls.Add(this.lblDot3);
            this.Controls.Add(this.txtIP4);
            this.Name = "ucIPText";
            this.Size = new System.Drawing.Size(142, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtIP1;
        private System.Windows.Forms.Label lblDot1;
        private System.Windows.Forms.TextBox txtIP2;
        private System.Windows.Forms.Label lblDot2;
        private System.Windows.Forms.TextBox txtIP3;
        private System.Windows.Forms.Label lblDot3;
        private System.Windows.Forms.TextBox txtIP4;
    }
}

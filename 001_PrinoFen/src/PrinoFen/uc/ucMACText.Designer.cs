namespace PrinoFen.uc
{
    partial class ucMACText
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
            this.chkMACAllow = new System.Windows.Forms.CheckBox();
            this.txtMAC = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // chkMACAllow
            // 
            this.chkMACAllow.Location = new System.Drawing.Point(3, 1);
            this.chkMACAllow.Name = "chkMACAllow";
            this.chkMACAllow.Size = new System.Drawing.Size(160, 19);
            this.chkMACAllow.TabIndex = 0;
            this.chkMACAllow.UseVisualStyleBackColor = true;
            this.chkMACAllow.CheckedChanged += new System.EventHandler(this.chkMACAllow_CheckedChanged);
            // 
            // txtMAC
            // 
            this.txtMAC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMAC.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMAC.Location = new System.Drawing.Point(170, 0);
            this.txtMAC.MaxLength = 12;
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.Size = new System.Drawing.Size(150, 20);
            this.txtMAC.TabIndex = 1;
            this.txtMAC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMAC_KeyPress);
            // 
            // ucMACText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkMACAllow);
            this.Controls.Add(this.txtMAC);
            this.Name = "ucMACText";
            this.Size = new System.Drawing.Size(466, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkMACAllow;
        private System.Windows.Forms.TextBox txtMAC;
    }
}

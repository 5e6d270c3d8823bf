namespace PrinoFen.uc
{
    partial class ucSntpServer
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
            this.lblPrimary = new System.Windows.Forms.Label();
            this.txtSntpPrimary = new PrinoFen.ExTextBox();
            this.lblSecondary = new System.Windows.Forms.Label();
            this.txtSntpSecondary = new PrinoFen.ExTextBox();
            this.SuspendLayout();
            // 
            // lblPrimary
            // 
            this.lblPrimary.Location = new System.Drawing.Point(3, 6);
            this.lblPrimary.Name = "lblPrimary";
            this.lblPrimary.Size = new System.Drawing.Size(90, 19);
            this.lblPrimary.Text = "優先サーバ";
            this.lblPrimary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSntpPrimary
            // 
            this.txtSntpPrimary.Location = new System.Drawing.Point(99, 6);
            this.txtSntpPrimary.MaxLength = 64;
            this.txtSntpPrimary.Name = "txtSntpPrimary";
            this.txtSntpPrimary.pIsPaste = true;
            this.txtSntpPrimary.pIsUpper = false;
            this.txtSntpPrimary.pMaxByteLength = 64;
            this.txtSntpPrimary.Size = new System.Drawing.Size(260, 19);
            this.txtSntpPrimary.TabIndex = 0;
            // 
            // lblSecondary
            // 
            this.lblSecondary.Location = new System.Drawing.Point(3, 38);
            this.lblSecondary.Name = "lblSecondary";
            this.lblSecondary.Size = new System.Drawing.Size(90, 19);
            this.lblSecondary.Text = "代替サーバ";
            this.lblSecondary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSntpSecondary
            // 
            this.txtSntpSecondary.Location = new System.Drawing.Point(99, 38);
            this.txtSntpSecondary.MaxLength = 64;
            this.txtSntpSecondary.Name = "txtSntpSecondary";
            this.txtSntpSecondary.pIsPaste = true;
            this.txtSntpSecondary.pIsUpper = false;
            this.txtSntpSecondary.pMaxByteLength = 64;
            this.txtSntpSecondary.Size = new System.Drawing.Size(260, 19);
            this.txtSntpSecondary.TabIndex = 1;
            // 
            // ucSntpServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPrimary);
            this.Controls.Add(this.txtSntpPrimary);
            this.Controls.Add(this.lblSecondary);
            this.Controls.Add(this.txtSntpSecondary);
            this.Name = "ucSntpServer";
            this.Size = new System.Drawing.Size(372, 68);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPrimary;
        private PrinoFen.ExTextBox txtSntpPrimary;
        private System.Windows.Forms.Label lblSecondary;
        private PrinoFen.ExTextBox txtSntpSecondary;
    }
}

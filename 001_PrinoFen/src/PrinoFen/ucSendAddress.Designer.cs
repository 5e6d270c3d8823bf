namespace PrinoFen
{
    partial class ucSendAddress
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
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.txtaddress = new PrinoFen.ExTextBox();
            this.SuspendLayout();
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Location = new System.Drawing.Point(3, 5);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(48, 16);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.Text = "有効";
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // txtaddress
            // 
            this.txtaddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtaddress.Location = new System.Drawing.Point(60, 3);
            this.txtaddress.Name = "txtaddress";
            this.txtaddress.pIsUpper = false;
            this.txtaddress.Size = new System.Drawing.Size(590, 19);
            this.txtaddress.TabIndex = 1;
            // 
            // ucSendAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.txtaddress);
            this.Name = "ucSendAddress";
            this.Size = new System.Drawing.Size(655, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.CheckBox chkEnable;
        public PrinoFen.ExTextBox txtaddress;
    }
}

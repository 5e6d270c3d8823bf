namespace PrinoFen.uc
{
    partial class ucStandardLline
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
            this.chkLine = new System.Windows.Forms.CheckBox();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.txtLine1 = new PrinoFen.NumTextBox();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.txtLine2 = new PrinoFen.NumTextBox();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.chkOverNum = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkLine
            // 
            this.chkLine.AutoSize = true;
            this.chkLine.Location = new System.Drawing.Point(3, 3);
            this.chkLine.Name = "chkLine";
            this.chkLine.Size = new System.Drawing.Size(84, 16);
            this.chkLine.TabIndex = 0;
            this.chkLine.Text = "基準線表示";
            this.chkLine.UseVisualStyleBackColor = true;
            this.chkLine.CheckedChanged += new System.EventHandler(this.chkLine_CheckedChanged);
            // 
            // lblTitle1
            // 
            this.lblTitle1.AutoSize = true;
            this.lblTitle1.Location = new System.Drawing.Point(3, 29);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(47, 12);
            this.lblTitle1.Text = "基準線1";
            // 
            // txtLine1
            // 
            this.txtLine1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLine1.Location = new System.Drawing.Point(56, 25);
            this.txtLine1.MaxLength = 8;
            this.txtLine1.Name = "txtLine1";
            this.txtLine1.pDecimal = true;
            this.txtLine1.pMaxNum = 100000D;
            this.txtLine1.pMinNum = -30000D;
            this.txtLine1.pMinus = true;
            this.txtLine1.Size = new System.Drawing.Size(73, 19);
            this.txtLine1.TabIndex = 1;
            this.txtLine1.Text = "0";
            this.txtLine1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLine1
            // 
            this.lblLine1.AutoSize = true;
            this.lblLine1.Location = new System.Drawing.Point(133, 29);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(17, 12);
            this.lblLine1.Text = "[ ]";
            // 
            // lblTitle2
            // 
            this.lblTitle2.AutoSize = true;
            this.lblTitle2.Location = new System.Drawing.Point(3, 56);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(47, 12);
            this.lblTitle2.Text = "基準線2";
            // 
            // txtLine2
            // 
            this.txtLine2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLine2.Location = new System.Drawing.Point(56, 52);
            this.txtLine2.MaxLength = 8;
            this.txtLine2.Name = "txtLine2";
            this.txtLine2.pDecimal = true;
            this.txtLine2.pMaxNum = 100000D;
            this.txtLine2.pMinNum = -30000D;
            this.txtLine2.pMinus = true;
            this.txtLine2.Size = new System.Drawing.Size(73, 19);
            this.txtLine2.TabIndex = 2;
            this.txtLine2.Text = "0";
            this.txtLine2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLine2
            // 
            this.lblLine2.AutoSize = true;
            this.lblLine2.Location = new System.Drawing.Point(133, 56);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(17, 12);
            this.lblLine2.Text = "[ ]";
            // 
            // chkOverNum
            // 
            this.chkOverNum.AutoSize = true;
            this.chkOverNum.Location = new System.Drawing.Point(3, 82);
            this.chkOverNum.Name = "chkOverNum";
            this.chkOverNum.Size = new System.Drawing.Size(96, 16);
            this.chkOverNum.TabIndex = 3;
            this.chkOverNum.Text = "超過回数表示";
            this.chkOverNum.UseVisualStyleBackColor = true;
            // 
            // ucStandardLline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkLine);
            this.Controls.Add(this.lblTitle1);
            this.Controls.Add(this.txtLine1);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblTitle2);
            this.Controls.Add(this.txtLine2);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.chkOverNum);
            this.Name = "ucStandardLline";
            this.Size = new System.Drawing.Size(192, 107);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.CheckBox chkLine;
        private System.Windows.Forms.Label lblTitle1;
        public PrinoFen.NumTextBox txtLine1;
        public System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblTitle2;
        public PrinoFen.NumTextBox txtLine2;
        public System.Windows.Forms.Label lblLine2;
        public System.Windows.Forms.CheckBox chkOverNum;
    }
}

using PrinoFen.ctl;

namespace PrinoFen.uc
{
    partial class ucGraphRange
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
            this.gpRange = new System.Windows.Forms.GroupBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.txtUp = new NumTextBox();
            this.lblUp = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLower = new NumTextBox();
            this.lblLow = new System.Windows.Forms.Label();
            this.gpRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpRange
            // 
            this.gpRange.Controls.Add(this.chkAuto);
            this.gpRange.Controls.Add(this.txtUp);
            this.gpRange.Controls.Add(this.lblUp);
            this.gpRange.Controls.Add(this.label4);
            this.gpRange.Controls.Add(this.label5);
            this.gpRange.Controls.Add(this.txtLower);
            this.gpRange.Controls.Add(this.lblLow);
            this.gpRange.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpRange.Location = new System.Drawing.Point(3, 2);
            this.gpRange.Name = "gpRange";
            this.gpRange.Size = new System.Drawing.Size(188, 79);
            this.gpRange.TabIndex = 186;
            this.gpRange.TabStop = false;
            this.gpRange.Text = "&範囲";
            this.gpRange.TextChanged += new System.EventHandler(this.gpRange_TextChanged);
            // 
            // chkAuto
            // 
            this.chkAuto.BackColor = System.Drawing.SystemColors.Control;
            this.chkAuto.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAuto.Location = new System.Drawing.Point(110, 0);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(66, 20);
            this.chkAuto.TabIndex = 194;
            this.chkAuto.Text = "自動";
            this.chkAuto.UseVisualStyleBackColor = false;
            this.chkAuto.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
            // 
            // txtUp
            // 
            this.txtUp.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUp.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUp.Location = new System.Drawing.Point(62, 21);
            this.txtUp.MaxLength = 8;
            this.txtUp.Name = "txtUp";
            this.txtUp.pDecimal = true;
            this.txtUp.pMaxNum = 100000D;
            this.txtUp.pMinNum = -30000D;
            this.txtUp.pMinus = true;
            this.txtUp.Size = new System.Drawing.Size(73, 20);
            this.txtUp.TabIndex = 180;
            this.txtUp.Text = "0";
            this.txtUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUp.Validated += new System.EventHandler(this.txtUp_Validated);
            // 
            // lblUp
            // 
            this.lblUp.AutoSize = true;
            this.lblUp.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUp.Location = new System.Drawing.Point(141, 28);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(28, 13);
            this.lblUp.TabIndex = 181;
            this.lblUp.Text = "[℃]";
            this.lblUp.UseMnemonic = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(5, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 183;
            this.label4.Text = "上限値";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(5, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 184;
            this.label5.Text = "下限値";
            // 
            // txtLower
            // 
            this.txtLower.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLower.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLower.Location = new System.Drawing.Point(62, 50);
            this.txtLower.MaxLength = 8;
            this.txtLower.Name = "txtLower";
            this.txtLower.pDecimal = true;
            this.txtLower.pMaxNum = 100000D;
            this.txtLower.pMinNum = -30000D;
            this.txtLower.pMinus = true;
            this.txtLower.Size = new System.Drawing.Size(73, 20);
            this.txtLower.TabIndex = 185;
            this.txtLower.Text = "0";
            this.txtLower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLower.Validated += new System.EventHandler(this.txtLower_Validated);
            // 
            // lblLow
            // 
            this.lblLow.AutoSize = true;
            this.lblLow.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLow.Location = new System.Drawing.Point(141, 54);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(28, 13);
            this.lblLow.TabIndex = 186;
            this.lblLow.Text = "[℃]";
            this.lblLow.UseMnemonic = false;
            // 
            // ucGraphRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpRange);
            this.Name = "ucGraphRange";
            this.Size = new System.Drawing.Size(194, 81);
            this.gpRange.ResumeLayout(false);
            this.gpRange.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.CheckBox chkAuto;
        public NumTextBox txtUp;
        public System.Windows.Forms.Label lblUp;
        public NumTextBox txtLower;
        public System.Windows.Forms.Label lblLow;
        public System.Windows.Forms.GroupBox gpRange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}

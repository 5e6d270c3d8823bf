namespace PrinoFen
{
    partial class ucCH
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
            this.chkHiHi = new System.Windows.Forms.CheckBox();
            this.txtHiHi = new PrinoFen.NumTextBox();
            this.lblunit1 = new System.Windows.Forms.Label();
            this.chkHi = new System.Windows.Forms.CheckBox();
            this.txtHi = new PrinoFen.NumTextBox();
            this.lblunit2 = new System.Windows.Forms.Label();
            this.chkLow = new System.Windows.Forms.CheckBox();
            this.txtLow = new PrinoFen.NumTextBox();
            this.lblunit3 = new System.Windows.Forms.Label();
            this.chkLowLow = new System.Windows.Forms.CheckBox();
            this.txtLowLow = new PrinoFen.NumTextBox();
            this.lblunit4 = new System.Windows.Forms.Label();
            this.chkUpDev = new System.Windows.Forms.CheckBox();
            this.txtUpDev = new PrinoFen.NumTextBox();
            this.lblunit5 = new System.Windows.Forms.Label();
            this.chkDownDev = new System.Windows.Forms.CheckBox();
            this.txtDownDev = new PrinoFen.NumTextBox();
            this.lblunit6 = new System.Windows.Forms.Label();
            this.lblOffset = new System.Windows.Forms.Label();
            this.txtOffset = new PrinoFen.NumTextBox();
            this.lblOffsetunit = new System.Windows.Forms.Label();
            this.lblUpDownNum = new System.Windows.Forms.Label();
            this.numUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblUpDownUnit = new System.Windows.Forms.Label();
            this.lblWarningNum = new System.Windows.Forms.Label();
            this.numWarningNum = new System.Windows.Forms.NumericUpDown();
            this.chkAdditionAlarm = new System.Windows.Forms.CheckBox();
            this.cmbAdditionAlarm = new System.Windows.Forms.ComboBox();
            this.txtAdditionAlarm = new PrinoFen.NumTextBox();
            this.lblAddition = new System.Windows.Forms.Label();
            this.lblAdditionRef = new System.Windows.Forms.Label();
            this.txtAdditionRef = new PrinoFen.NumTextBox();
            this.lblAdditionRefUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWarningNum)).BeginInit();
            this.SuspendLayout();
            // 
            // chkHiHi
            // 
            this.chkHiHi.AutoSize = true;
            this.chkHiHi.Location = new System.Drawing.Point(3, 5);
            this.chkHiHi.Name = "chkHiHi";
            this.chkHiHi.Size = new System.Drawing.Size(110, 16);
            this.chkHiHi.TabIndex = 0;
            this.chkHiHi.Text = "上上限警報";
            this.chkHiHi.UseVisualStyleBackColor = true;
            this.chkHiHi.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // txtHiHi
            // 
            this.txtHiHi.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHiHi.Location = new System.Drawing.Point(130, 3);
            this.txtHiHi.MaxLength = 7;
            this.txtHiHi.Name = "txtHiHi";
            this.txtHiHi.pDecimal = true;
            this.txtHiHi.pMaxNum = 30000D;
            this.txtHiHi.pMinNum = -30000D;
            this.txtHiHi.pMinus = true;
            this.txtHiHi.Size = new System.Drawing.Size(70, 19);
            this.txtHiHi.TabIndex = 1;
            this.txtHiHi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblunit1
            // 
            this.lblunit1.AutoSize = true;
            this.lblunit1.Location = new System.Drawing.Point(205, 7);
            this.lblunit1.Name = "lblunit1";
            this.lblunit1.Size = new System.Drawing.Size(30, 12);
            this.lblunit1.Text = "";
            // 
            // chkHi
            // 
            this.chkHi.AutoSize = true;
            this.chkHi.Location = new System.Drawing.Point(3, 30);
            this.chkHi.Name = "chkHi";
            this.chkHi.Size = new System.Drawing.Size(110, 16);
            this.chkHi.TabIndex = 2;
            this.chkHi.Text = "上限警報";
            this.chkHi.UseVisualStyleBackColor = true;
            this.chkHi.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // txtHi
            // 
            this.txtHi.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHi.Location = new System.Drawing.Point(130, 28);
            this.txtHi.MaxLength = 7;
            this.txtHi.Name = "txtHi";
            this.txtHi.pDecimal = true;
            this.txtHi.pMaxNum = 30000D;
            this.txtHi.pMinNum = -30000D;
            this.txtHi.pMinus = true;
            this.txtHi.Size = new System.Drawing.Size(70, 19);
            this.txtHi.TabIndex = 3;
            this.txtHi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblunit2
            // 
            this.lblunit2.AutoSize = true;
            this.lblunit2.Location = new System.Drawing.Point(205, 32);
            this.lblunit2.Name = "lblunit2";
            this.lblunit2.Size = new System.Drawing.Size(30, 12);
            this.lblunit2.Text = "";
            // 
            // chkLow
            // 
            this.chkLow.AutoSize = true;
            this.chkLow.Location = new System.Drawing.Point(3, 55);
            this.chkLow.Name = "chkLow";
            this.chkLow.Size = new System.Drawing.Size(110, 16);
            this.chkLow.TabIndex = 4;
            this.chkLow.Text = "下限警報";
            this.chkLow.UseVisualStyleBackColor = true;
            this.chkLow.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // txtLow
            // 
            this.txtLow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLow.Location = new System.Drawing.Point(130, 53);
            this.txtLow.MaxLength = 7;
            this.txtLow.Name = "txtLow";
            this.txtLow.pDecimal = true;
            this.txtLow.pMaxNum = 30000D;
            this.txtLow.pMinNum = -30000D;
            this.txtLow.pMinus = true;
            this.txtLow.Size = new System.Drawing.Size(70, 19);
            this.txtLow.TabIndex = 5;
            this.txtLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblunit3
            // 
            this.lblunit3.AutoSize = true;
            this.lblunit3.Location = new System.Drawing.Point(205, 57);
            this.lblunit3.Name = "lblunit3";
            this.lblunit3.Size = new System.Drawing.Size(30, 12);
            this.lblunit3.Text = "";
            // 
            // chkLowLow
            // 
            this.chkLowLow.AutoSize = true;
            this.chkLowLow.Location = new System.Drawing.Point(3, 80);
            this.chkLowLow.Name = "chkLowLow";
            this.chkLowLow.Size = new System.Drawing.Size(110, 16);
            this.chkLowLow.TabIndex = 6;
            this.chkLowLow.Text = "下下限警報";
            this.chkLowLow.UseVisualStyleBackColor = true;
            this.chkLowLow.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // txtLowLow
            // 
            this.txtLowLow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLowLow.Location = new System.Drawing.Point(130, 78);
            this.txtLowLow.MaxLength = 7;
            this.txtLowLow.Name = "txtLowLow";
            this.txtLowLow.pDecimal = true;
            this.txtLowLow.pMaxNum = 30000D;
            this.txtLowLow.pMinNum = -30000D;
            this.txtLowLow.pMinus = true;
            this.txtLowLow.Size = new System.Drawing.Size(70, 19);
            this.txtLowLow.TabIndex = 7;
            this.txtLowLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblunit4
            // 
            this.lblunit4.AutoSize = true;
            this.lblunit4.Location = new System.Drawing.Point(205, 82);
            this.lblunit4.Name = "lblunit4";
            this.lblunit4.Size = new System.Drawing.Size(30, 12);
            this.lblunit4.Text = "";
            // 
            // chkUpDev
            // 
            this.chkUpDev.AutoSize = true;
            this.chkUpDev.Location = new System.Drawing.Point(3, 105);
            this.chkUpDev.Name = "chkUpDev";
            this.chkUpDev.Size = new System.Drawing.Size(110, 16);
            this.chkUpDev.TabIndex = 8;
            this.chkUpDev.Text = "上昇偏差警報";
            this.chkUpDev.UseVisualStyleBackColor = true;
            this.chkUpDev.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // txtUpDev
            // 
            this.txtUpDev.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUpDev.Location = new System.Drawing.Point(130, 103);
            this.txtUpDev.MaxLength = 7;
            this.txtUpDev.Name = "txtUpDev";
            this.txtUpDev.pDecimal = true;
            this.txtUpDev.pMaxNum = 30000D;
            this.txtUpDev.pMinNum = -30000D;
            this.txtUpDev.pMinus = true;
            this.txtUpDev.Size = new System.Drawing.Size(70, 19);
            this.txtUpDev.TabIndex = 9;
            this.txtUpDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblunit5
            // 
            this.lblunit5.AutoSize = true;
            this.lblunit5.Location = new System.Drawing.Point(205, 107);
            this.lblunit5.Name = "lblunit5";
            this.lblunit5.Size = new System.Drawing.Size(30, 12);
            this.lblunit5.Text = "";
            // 
            // chkDownDev
            // 
            this.chkDownDev.AutoSize = true;
            this.chkDownDev.Location = new System.Drawing.Point(3, 130);
            this.chkDownDev.Name = "chkDownDev";
            this.chkDownDev.Size = new System.Drawing.Size(110, 16);
            this.chkDownDev.TabIndex = 10;
            this.chkDownDev.Text = "下降偏差警報";
            this.chkDownDev.UseVisualStyleBackColor = true;
            this.chkDownDev.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // txtDownDev
            // 
            this.txtDownDev.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDownDev.Location = new System.Drawing.Point(130, 128);
            this.txtDownDev.MaxLength = 7;
            this.txtDownDev.Name = "txtDownDev";
            this.txtDownDev.pDecimal = true;
            this.txtDownDev.pMaxNum = 30000D;
            this.txtDownDev.pMinNum = -30000D;
            this.txtDownDev.pMinus = true;
            this.txtDownDev.Size = new System.Drawing.Size(70, 19);
            this.txtDownDev.TabIndex = 11;
            this.txtDownDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblunit6
            // 
            this.lblunit6.AutoSize = true;
            this.lblunit6.Location = new System.Drawing.Point(205, 132);
            this.lblunit6.Name = "lblunit6";
            this.lblunit6.Size = new System.Drawing.Size(30, 12);
            this.lblunit6.Text = "";
            // 
            // lblOffset
            // 
            this.lblOffset.AutoSize = true;
            this.lblOffset.Location = new System.Drawing.Point(3, 157);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(30, 12);
            this.lblOffset.Text = "補正値";
            // 
            // txtOffset
            // 
            this.txtOffset.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOffset.Location = new System.Drawing.Point(130, 153);
            this.txtOffset.MaxLength = 7;
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.pDecimal = true;
            this.txtOffset.pMinus = true;
            this.txtOffset.Size = new System.Drawing.Size(70, 19);
            this.txtOffset.TabIndex = 12;
            this.txtOffset.Text = "0";
            this.txtOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOffset.pMaxNum = 10D;
            this.txtOffset.pMinNum = -10D;
            // 
            // lblOffsetunit
            // 
            this.lblOffsetunit.AutoSize = true;
            this.lblOffsetunit.Location = new System.Drawing.Point(205, 157);
            this.lblOffsetunit.Name = "lblOffsetunit";
            this.lblOffsetunit.Size = new System.Drawing.Size(30, 12);
            this.lblOffsetunit.Text = "";
            // 
            // lblUpDownNum
            // 
            this.lblUpDownNum.AutoSize = true;
            this.lblUpDownNum.Location = new System.Drawing.Point(3, 182);
            this.lblUpDownNum.Name = "lblUpDownNum";
            this.lblUpDownNum.Size = new System.Drawing.Size(30, 12);
            this.lblUpDownNum.Text = "上下限回数";
            // 
            // numUpDown
            // 
            this.numUpDown.Location = new System.Drawing.Point(130, 178);
            this.numUpDown.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numUpDown.Name = "numUpDown";
            this.numUpDown.Size = new System.Drawing.Size(50, 19);
            this.numUpDown.TabIndex = 13;
            this.numUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUpDownUnit
            // 
            this.lblUpDownUnit.AutoSize = true;
            this.lblUpDownUnit.Location = new System.Drawing.Point(185, 182);
            this.lblUpDownUnit.Name = "lblUpDownUnit";
            this.lblUpDownUnit.Size = new System.Drawing.Size(30, 12);
            this.lblUpDownUnit.Text = "回";
            // 
            // lblWarningNum
            // 
            this.lblWarningNum.AutoSize = true;
            this.lblWarningNum.Location = new System.Drawing.Point(3, 207);
            this.lblWarningNum.Name = "lblWarningNum";
            this.lblWarningNum.Size = new System.Drawing.Size(30, 12);
            this.lblWarningNum.Text = "警報検証回数";
            // 
            // numWarningNum
            // 
            this.numWarningNum.Location = new System.Drawing.Point(130, 203);
            this.numWarningNum.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numWarningNum.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numWarningNum.Name = "numWarningNum";
            this.numWarningNum.Size = new System.Drawing.Size(50, 19);
            this.numWarningNum.TabIndex = 14;
            this.numWarningNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkAdditionAlarm
            // 
            this.chkAdditionAlarm.AutoSize = true;
            this.chkAdditionAlarm.Location = new System.Drawing.Point(3, 230);
            this.chkAdditionAlarm.Name = "chkAdditionAlarm";
            this.chkAdditionAlarm.Size = new System.Drawing.Size(110, 16);
            this.chkAdditionAlarm.TabIndex = 15;
            this.chkAdditionAlarm.Text = "積算警報";
            this.chkAdditionAlarm.UseVisualStyleBackColor = true;
            this.chkAdditionAlarm.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // cmbAdditionAlarm
            // 
            this.cmbAdditionAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdditionAlarm.Items.AddRange(new object[] { "下限", "上限" });
            this.cmbAdditionAlarm.Location = new System.Drawing.Point(80, 228);
            this.cmbAdditionAlarm.Name = "cmbAdditionAlarm";
            this.cmbAdditionAlarm.Size = new System.Drawing.Size(45, 20);
            this.cmbAdditionAlarm.TabIndex = 16;
            // 
            // txtAdditionAlarm
            // 
            this.txtAdditionAlarm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAdditionAlarm.Location = new System.Drawing.Point(130, 228);
            this.txtAdditionAlarm.MaxLength = 7;
            this.txtAdditionAlarm.Name = "txtAdditionAlarm";
            this.txtAdditionAlarm.pDecimal = true;
            this.txtAdditionAlarm.Size = new System.Drawing.Size(70, 19);
            this.txtAdditionAlarm.TabIndex = 17;
            this.txtAdditionAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdditionAlarm.pMaxNum = 5000D;
            this.txtAdditionAlarm.pMinNum = 0D;
            this.txtAdditionAlarm.pMinus = false;
            // 
            // lblAddition
            // 
            this.lblAddition.AutoSize = true;
            this.lblAddition.Location = new System.Drawing.Point(205, 232);
            this.lblAddition.Name = "lblAddition";
            this.lblAddition.Size = new System.Drawing.Size(30, 12);
            this.lblAddition.Text = "";
            // 
            // lblAdditionRef
            // 
            this.lblAdditionRef.AutoSize = true;
            this.lblAdditionRef.Location = new System.Drawing.Point(3, 257);
            this.lblAdditionRef.Name = "lblAdditionRef";
            this.lblAdditionRef.Size = new System.Drawing.Size(30, 12);
            this.lblAdditionRef.Text = "基準値";
            // 
            // txtAdditionRef
            // 
            this.txtAdditionRef.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAdditionRef.Location = new System.Drawing.Point(130, 253);
            this.txtAdditionRef.MaxLength = 7;
            this.txtAdditionRef.Name = "txtAdditionRef";
            this.txtAdditionRef.pDecimal = true;
            this.txtAdditionRef.pMaxNum = 30000D;
            this.txtAdditionRef.pMinNum = -30000D;
            this.txtAdditionRef.pMinus = true;
            this.txtAdditionRef.Size = new System.Drawing.Size(70, 19);
            this.txtAdditionRef.TabIndex = 18;
            this.txtAdditionRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAdditionRefUnit
            // 
            this.lblAdditionRefUnit.AutoSize = true;
            this.lblAdditionRefUnit.Location = new System.Drawing.Point(205, 257);
            this.lblAdditionRefUnit.Name = "lblAdditionRefUnit";
            this.lblAdditionRefUnit.Size = new System.Drawing.Size(30, 12);
            this.lblAdditionRefUnit.Text = "";
            // 
            // ucCH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkHiHi);
            this.Controls.Add(this.txtHiHi);
            this.Controls.Add(this.lblunit1);
            this.Controls.Add(this.chkHi);
            this.Controls.Add(this.txtHi);
            this.Controls.Add(this.lblunit2);
            this.Controls.Add(this.chkLow);
            this.Controls.Add(this.txtLow);
            this.Controls.Add(this.lblunit3);
            this.Controls.Add(this.chkLowLow);
            this.Controls.Add(this.txtLowLow);
            this.Controls.Add(this.lblunit4);
            this.Controls.Add(this.chkUpDev);
            this.Controls.Add(this.txtUpDev);
            this.Controls.Add(this.lblunit5);
            this.Controls.Add(this.chkDownDev);
            this.Controls.Add(this.txtDownDev);
            this.Controls.Add(this.lblunit6);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.txtOffset);
            this.Controls.Add(this.lblOffsetunit);
            this.Controls.Add(this.lblUpDownNum);
            this.Controls.Add(this.numUpDown);
            this.Controls.Add(this.lblUpDownUnit);
            this.Controls.Add(this.lblWarningNum);
            this.Controls.Add(this.numWarningNum);
            this.Controls.Add(this.chkAdditionAlarm);
            this.Controls.Add(this.cmbAdditionAlarm);
            this.Controls.Add(this.txtAdditionAlarm);
            this.Controls.Add(this.lblAddition);
            this.Controls.Add(this.lblAdditionRef);
            this.Controls.Add(this.txtAdditionRef);
            this.Controls.Add(this.lblAdditionRefUnit);
            this.Name = "ucCH";
            this.Size = new System.Drawing.Size(260, 281);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWarningNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.CheckBox chkHiHi;
        public PrinoFen.NumTextBox txtHiHi;
        public System.Windows.Forms.Label lblunit1;
        public System.Windows.Forms.CheckBox chkHi;
        public PrinoFen.NumTextBox txtHi;
        private System.Windows.Forms.Label lblunit2;
        public System.Windows.Forms.CheckBox chkLow;
        public PrinoFen.NumTextBox txtLow;
        private System.Windows.Forms.Label lblunit3;
        public System.Windows.Forms.CheckBox chkLowLow;
        public PrinoFen.NumTextBox txtLowLow;
        private System.Windows.Forms.Label lblunit4;
        public System.Windows.Forms.CheckBox chkUpDev;
        public PrinoFen.NumTextBox txtUpDev;
        private System.Windows.Forms.Label lblunit5;
        public System.Windows.Forms.CheckBox chkDownDev;
        public PrinoFen.NumTextBox txtDownDev;
        public System.Windows.Forms.Label lblunit6;
        public System.Windows.Forms.Label lblOffset;
        public PrinoFen.NumTextBox txtOffset;
        public System.Windows.Forms.Label lblOffsetunit;
        public System.Windows.Forms.Label lblUpDownNum;
        public System.Windows.Forms.NumericUpDown numUpDown;
        public System.Windows.Forms.Label lblUpDownUnit;
        private System.Windows.Forms.Label lblWarningNum;
        public System.Windows.Forms.NumericUpDown numWarningNum;
        public System.Windows.Forms.CheckBox chkAdditionAlarm;
        public System.Windows.Forms.ComboBox cmbAdditionAlarm;
        public PrinoFen.NumTextBox txtAdditionAlarm;
        public System.Windows.Forms.Label lblAddition;
        public System.Windows.Forms.Label lblAdditionRef;
        public PrinoFen.NumTextBox txtAdditionRef;
        public System.Windows.Forms.Label lblAdditionRefUnit;
    }
}

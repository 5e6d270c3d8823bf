using PrinoFen.ctl;

namespace PrinoFen.uc
{
    partial class ucLogin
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
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFullName = new System.Windows.Forms.Label();
            this.cmbUserID = new PrinoFen.ctl.ExComboBox();
            this.txtPassward = new ExTextBox();
            this.SuspendLayout();
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label30.Location = new System.Drawing.Point(14, 85);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(84, 23);
            this.label30.TabIndex = 12;
            this.label30.Text = "パスワード";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31.Location = new System.Drawing.Point(17, 8);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(81, 23);
            this.label31.TabIndex = 11;
            this.label31.Text = "ユーザID";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(17, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 23);
            this.label1.TabIndex = 14;
            this.label1.Text = "フルネーム";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFullName
            // 
            this.lblFullName.BackColor = System.Drawing.Color.White;
            this.lblFullName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFullName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullName.Location = new System.Drawing.Point(107, 48);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(272, 23);
            this.lblFullName.TabIndex = 3;
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFullName.UseMnemonic = false;
            // 
            // cmbUserID
            // 
            this.cmbUserID.BackColor = System.Drawing.SystemColors.Window;
            this.cmbUserID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserID.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbUserID.FormattingEnabled = true;
            this.cmbUserID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbUserID.Location = new System.Drawing.Point(107, 8);
            this.cmbUserID.Name = "cmbUserID";
            this.cmbUserID.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbUserID.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbUserID.pCheckValue = null;
            this.cmbUserID.pDefaultBackColor = System.Drawing.SystemColors.Window;
            this.cmbUserID.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbUserID.Size = new System.Drawing.Size(272, 24);
            this.cmbUserID.TabIndex = 1;
            this.cmbUserID.SelectedIndexChanged += new System.EventHandler(this.cmbUserID_SelectedIndexChanged);
            // 
            // txtPassward
            // 
            this.txtPassward.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPassward.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassward.Location = new System.Drawing.Point(107, 85);
            this.txtPassward.MaxLength = 16;
            this.txtPassward.Name = "txtPassward";
            this.txtPassward.PasswordChar = '*';
            this.txtPassward.pIsSpace = false;
            this.txtPassward.pMaxByteLength = 16;
            this.txtPassward.Size = new System.Drawing.Size(272, 23);
            this.txtPassward.TabIndex = 2;
            // 
            // ucLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbUserID);
            this.Controls.Add(this.txtPassward);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label31);
            this.Name = "ucLogin";
            this.Size = new System.Drawing.Size(387, 120);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public PrinoFen.ctl.ExComboBox cmbUserID;
        public System.Windows.Forms.Label lblFullName;
        public ExTextBox txtPassward;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label1;
    }
}

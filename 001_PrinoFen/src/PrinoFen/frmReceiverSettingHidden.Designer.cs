namespace PrinoFen
{
    partial class frmReceiverSettingHidden
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gpSmtpAuth = new System.Windows.Forms.GroupBox();
            this.chkSmtpLogin = new System.Windows.Forms.CheckBox();
            this.chkSmtpPlain = new System.Windows.Forms.CheckBox();
            this.chkSmtpCramMD5 = new System.Windows.Forms.CheckBox();
            this.gpTimeOut = new System.Windows.Forms.GroupBox();
            this.lblSmtpTimeOut = new System.Windows.Forms.Label();
            this.numSmtpTimeOut = new System.Windows.Forms.NumericUpDown();
            this.lblTCPIPTimeOut = new System.Windows.Forms.Label();
            this.numTCPIPTimeOut = new System.Windows.Forms.NumericUpDown();
            this.lblTriggerNum = new System.Windows.Forms.Label();
            this.numTriggerNum = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpSmtpAuth.SuspendLayout();
            this.gpTimeOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpSmtpAuth
            // 
            this.gpSmtpAuth.Controls.Add(this.chkSmtpLogin);
            this.gpSmtpAuth.Controls.Add(this.chkSmtpPlain);
            this.gpSmtpAuth.Controls.Add(this.chkSmtpCramMD5);
            this.gpSmtpAuth.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpSmtpAuth.Location = new System.Drawing.Point(12, 12);
            this.gpSmtpAuth.Size = new System.Drawing.Size(320, 100);
            this.gpSmtpAuth.Text = "SMTP認証方式";
            this.gpSmtpAuth.Name = "gpSmtpAuth";
            this.gpSmtpAuth.TabIndex = 0;
            // 
            // chkSmtpLogin
            // 
            this.chkSmtpLogin.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSmtpLogin.Location = new System.Drawing.Point(20, 24);
            this.chkSmtpLogin.Size = new System.Drawing.Size(200, 20);
            this.chkSmtpLogin.Text = "LOGIN";
            this.chkSmtpLogin.UseVisualStyleBackColor = true;
            this.chkSmtpLogin.Name = "chkSmtpLogin";
            this.chkSmtpLogin.TabIndex = 1;
            // 
            // chkSmtpPlain
            // 
            this.chkSmtpPlain.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSmtpPlain.Location = new System.Drawing.Point(20, 48);
            this.chkSmtpPlain.Size = new System.Drawing.Size(200, 20);
            this.chkSmtpPlain.Text = "PLAIN";
            this.chkSmtpPlain.UseVisualStyleBackColor = true;
            this.chkSmtpPlain.Name = "chkSmtpPlain";
            this.chkSmtpPlain.TabIndex = 2;
            // 
            // chkSmtpCramMD5
            // 
            this.chkSmtpCramMD5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSmtpCramMD5.Location = new System.Drawing.Point(20, 72);
            this.chkSmtpCramMD5.Size = new System.Drawing.Size(200, 20);
            this.chkSmtpCramMD5.Text = "CRAM-MD5";
            this.chkSmtpCramMD5.UseVisualStyleBackColor = true;
            this.chkSmtpCramMD5.Name = "chkSmtpCramMD5";
            this.chkSmtpCramMD5.TabIndex = 3;
            // 
            // gpTimeOut
            // 
            this.gpTimeOut.Controls.Add(this.lblSmtpTimeOut);
            this.gpTimeOut.Controls.Add(this.numSmtpTimeOut);
            this.gpTimeOut.Controls.Add(this.lblTCPIPTimeOut);
            this.gpTimeOut.Controls.Add(this.numTCPIPTimeOut);
            this.gpTimeOut.Controls.Add(this.lblTriggerNum);
            this.gpTimeOut.Controls.Add(this.numTriggerNum);
            this.gpTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpTimeOut.Location = new System.Drawing.Point(12, 120);
            this.gpTimeOut.Size = new System.Drawing.Size(320, 120);
            this.gpTimeOut.Text = "タイムアウト";
            this.gpTimeOut.Name = "gpTimeOut";
            this.gpTimeOut.TabIndex = 4;
            // 
            // lblSmtpTimeOut
            // 
            this.lblSmtpTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSmtpTimeOut.Location = new System.Drawing.Point(10, 26);
            this.lblSmtpTimeOut.Size = new System.Drawing.Size(160, 20);
            this.lblSmtpTimeOut.Text = "SMTPタイムアウト";
            this.lblSmtpTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSmtpTimeOut.Name = "lblSmtpTimeOut";
            this.lblSmtpTimeOut.TabIndex = 5;
            // 
            // numSmtpTimeOut
            // 
            this.numSmtpTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numSmtpTimeOut.Location = new System.Drawing.Point(180, 26);
            this.numSmtpTimeOut.Size = new System.Drawing.Size(90, 20);
            this.numSmtpTimeOut.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numSmtpTimeOut.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numSmtpTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSmtpTimeOut.Name = "numSmtpTimeOut";
            this.numSmtpTimeOut.TabIndex = 6;
            // 
            // lblTCPIPTimeOut
            // 
            this.lblTCPIPTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTCPIPTimeOut.Location = new System.Drawing.Point(10, 56);
            this.lblTCPIPTimeOut.Size = new System.Drawing.Size(160, 20);
            this.lblTCPIPTimeOut.Text = "TCP/IPタイムアウト";
            this.lblTCPIPTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTCPIPTimeOut.Name = "lblTCPIPTimeOut";
            this.lblTCPIPTimeOut.TabIndex = 7;
            // 
            // numTCPIPTimeOut
            // 
            this.numTCPIPTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numTCPIPTimeOut.Location = new System.Drawing.Point(180, 56);
            this.numTCPIPTimeOut.Size = new System.Drawing.Size(90, 20);
            this.numTCPIPTimeOut.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numTCPIPTimeOut.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numTCPIPTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTCPIPTimeOut.Name = "numTCPIPTimeOut";
            this.numTCPIPTimeOut.TabIndex = 8;
            // 
            // lblTriggerNum
            // 
            this.lblTriggerNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTriggerNum.Location = new System.Drawing.Point(10, 86);
            this.lblTriggerNum.Size = new System.Drawing.Size(160, 20);
            this.lblTriggerNum.Text = "ログ取込トリガ数";
            this.lblTriggerNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTriggerNum.Name = "lblTriggerNum";
            this.lblTriggerNum.TabIndex = 9;
            // 
            // numTriggerNum
            // 
            this.numTriggerNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numTriggerNum.Location = new System.Drawing.Point(180, 86);
            this.numTriggerNum.Size = new System.Drawing.Size(90, 20);
            this.numTriggerNum.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numTriggerNum.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numTriggerNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTriggerNum.Name = "numTriggerNum";
            this.numTriggerNum.TabIndex = 10;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(106, 252);
            this.btnOk.Size = new System.Drawing.Size(110, 30);
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(222, 252);
            this.btnCancel.Size = new System.Drawing.Size(110, 30);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 12;
            // 
            // frmReceiverSettingHidden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 294);
            this.Controls.Add(this.gpSmtpAuth);
            this.Controls.Add(this.gpTimeOut);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReceiverSettingHidden";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "受信器隠し設定";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.gpSmtpAuth.ResumeLayout(false);
            this.gpTimeOut.ResumeLayout(false);
            this.gpSmtpAuth.PerformLayout();
            this.gpTimeOut.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpSmtpAuth;
        private System.Windows.Forms.CheckBox chkSmtpLogin;
        private System.Windows.Forms.CheckBox chkSmtpPlain;
        private System.Windows.Forms.CheckBox chkSmtpCramMD5;
        private System.Windows.Forms.GroupBox gpTimeOut;
        private System.Windows.Forms.Label lblSmtpTimeOut;
        private System.Windows.Forms.NumericUpDown numSmtpTimeOut;
        private System.Windows.Forms.Label lblTCPIPTimeOut;
        private System.Windows.Forms.NumericUpDown numTCPIPTimeOut;
        private System.Windows.Forms.Label lblTriggerNum;
        private System.Windows.Forms.NumericUpDown numTriggerNum;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}

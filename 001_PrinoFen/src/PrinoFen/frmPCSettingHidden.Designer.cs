namespace PrinoFen
{
    partial class frmPCSettingHidden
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
            this.chkSmtpAuthLogin = new System.Windows.Forms.CheckBox();
            this.chkSmtpAuthPlain = new System.Windows.Forms.CheckBox();
            this.chkSmtpAuthCramMd5 = new System.Windows.Forms.CheckBox();
            this.gpSSL = new System.Windows.Forms.GroupBox();
            this.chkSSLPermit = new System.Windows.Forms.CheckBox();
            this.chkAllLine = new System.Windows.Forms.CheckBox();
            this.chkAutoSSLTLS = new System.Windows.Forms.CheckBox();
            this.chkSSL2 = new System.Windows.Forms.CheckBox();
            this.chkSSL3 = new System.Windows.Forms.CheckBox();
            this.chkTLS1_0 = new System.Windows.Forms.CheckBox();
            this.chkTLS1_1 = new System.Windows.Forms.CheckBox();
            this.chkTLS1_2 = new System.Windows.Forms.CheckBox();
            this.gpSmtpTime = new System.Windows.Forms.GroupBox();
            this.lblSmtpWaitTime = new System.Windows.Forms.Label();
            this.numSmtpWaitTime = new System.Windows.Forms.NumericUpDown();
            this.lblSmtpTimeOut = new System.Windows.Forms.Label();
            this.numSmtpTimeOut = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpSmtpAuth.SuspendLayout();
            this.gpSSL.SuspendLayout();
            this.gpSmtpTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpSmtpAuth
            // 
            this.gpSmtpAuth.Controls.Add(this.chkSmtpAuthLogin);
            this.gpSmtpAuth.Controls.Add(this.chkSmtpAuthPlain);
            this.gpSmtpAuth.Controls.Add(this.chkSmtpAuthCramMd5);
            this.gpSmtpAuth.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpSmtpAuth.Location = new System.Drawing.Point(12, 12);
            this.gpSmtpAuth.Size = new System.Drawing.Size(200, 100);
            this.gpSmtpAuth.Text = "SMTP認証方式";
            this.gpSmtpAuth.Name = "gpSmtpAuth";
            this.gpSmtpAuth.TabIndex = 0;
            // 
            // chkSmtpAuthLogin
            // 
            this.chkSmtpAuthLogin.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSmtpAuthLogin.Location = new System.Drawing.Point(20, 24);
            this.chkSmtpAuthLogin.Size = new System.Drawing.Size(160, 20);
            this.chkSmtpAuthLogin.Text = "LOGIN";
            this.chkSmtpAuthLogin.UseVisualStyleBackColor = true;
            this.chkSmtpAuthLogin.Name = "chkSmtpAuthLogin";
            this.chkSmtpAuthLogin.TabIndex = 1;
            // 
            // chkSmtpAuthPlain
            // 
            this.chkSmtpAuthPlain.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSmtpAuthPlain.Location = new System.Drawing.Point(20, 48);
            this.chkSmtpAuthPlain.Size = new System.Drawing.Size(160, 20);
            this.chkSmtpAuthPlain.Text = "PLAIN";
            this.chkSmtpAuthPlain.UseVisualStyleBackColor = true;
            this.chkSmtpAuthPlain.Name = "chkSmtpAuthPlain";
            this.chkSmtpAuthPlain.TabIndex = 2;
            // 
            // chkSmtpAuthCramMd5
            // 
            this.chkSmtpAuthCramMd5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSmtpAuthCramMd5.Location = new System.Drawing.Point(20, 72);
            this.chkSmtpAuthCramMd5.Size = new System.Drawing.Size(160, 20);
            this.chkSmtpAuthCramMd5.Text = "CRAM-MD5";
            this.chkSmtpAuthCramMd5.UseVisualStyleBackColor = true;
            this.chkSmtpAuthCramMd5.Name = "chkSmtpAuthCramMd5";
            this.chkSmtpAuthCramMd5.TabIndex = 3;
            // 
            // gpSSL
            // 
            this.gpSSL.Controls.Add(this.chkSSLPermit);
            this.gpSSL.Controls.Add(this.chkAllLine);
            this.gpSSL.Controls.Add(this.chkAutoSSLTLS);
            this.gpSSL.Controls.Add(this.chkSSL2);
            this.gpSSL.Controls.Add(this.chkSSL3);
            this.gpSSL.Controls.Add(this.chkTLS1_0);
            this.gpSSL.Controls.Add(this.chkTLS1_1);
            this.gpSSL.Controls.Add(this.chkTLS1_2);
            this.gpSSL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpSSL.Location = new System.Drawing.Point(224, 12);
            this.gpSSL.Size = new System.Drawing.Size(200, 220);
            this.gpSSL.Text = "SSL/TLS";
            this.gpSSL.Name = "gpSSL";
            this.gpSSL.TabIndex = 4;
            // 
            // chkSSLPermit
            // 
            this.chkSSLPermit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSSLPermit.Location = new System.Drawing.Point(20, 24);
            this.chkSSLPermit.Size = new System.Drawing.Size(170, 20);
            this.chkSSLPermit.Text = "証明書の検証を省略する";
            this.chkSSLPermit.UseVisualStyleBackColor = true;
            this.chkSSLPermit.Name = "chkSSLPermit";
            this.chkSSLPermit.TabIndex = 5;
            // 
            // chkAllLine
            // 
            this.chkAllLine.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAllLine.Location = new System.Drawing.Point(20, 48);
            this.chkAllLine.Size = new System.Drawing.Size(170, 20);
            this.chkAllLine.Text = "応答を全行読み込む";
            this.chkAllLine.UseVisualStyleBackColor = true;
            this.chkAllLine.Name = "chkAllLine";
            this.chkAllLine.TabIndex = 6;
            // 
            // chkAutoSSLTLS
            // 
            this.chkAutoSSLTLS.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAutoSSLTLS.Location = new System.Drawing.Point(20, 72);
            this.chkAutoSSLTLS.Size = new System.Drawing.Size(170, 20);
            this.chkAutoSSLTLS.Text = "自動認識";
            this.chkAutoSSLTLS.UseVisualStyleBackColor = true;
            this.chkAutoSSLTLS.Name = "chkAutoSSLTLS";
            this.chkAutoSSLTLS.TabIndex = 7;
            // 
            // chkSSL2
            // 
            this.chkSSL2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSSL2.Location = new System.Drawing.Point(20, 96);
            this.chkSSL2.Size = new System.Drawing.Size(170, 20);
            this.chkSSL2.Text = "SSL2.0";
            this.chkSSL2.UseVisualStyleBackColor = true;
            this.chkSSL2.Name = "chkSSL2";
            this.chkSSL2.TabIndex = 8;
            // 
            // chkSSL3
            // 
            this.chkSSL3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSSL3.Location = new System.Drawing.Point(20, 120);
            this.chkSSL3.Size = new System.Drawing.Size(170, 20);
            this.chkSSL3.Text = "SSL3.0";
            this.chkSSL3.UseVisualStyleBackColor = true;
            this.chkSSL3.Name = "chkSSL3";
            this.chkSSL3.TabIndex = 9;
            // 
            // chkTLS1_0
            // 
            this.chkTLS1_0.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkTLS1_0.Location = new System.Drawing.Point(20, 144);
            this.chkTLS1_0.Size = new System.Drawing.Size(170, 20);
            this.chkTLS1_0.Text = "TLS1.0";
            this.chkTLS1_0.UseVisualStyleBackColor = true;
            this.chkTLS1_0.Name = "chkTLS1_0";
            this.chkTLS1_0.TabIndex = 10;
            // 
            // chkTLS1_1
            // 
            this.chkTLS1_1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkTLS1_1.Location = new System.Drawing.Point(20, 168);
            this.chkTLS1_1.Size = new System.Drawing.Size(170, 20);
            this.chkTLS1_1.Text = "TLS1.1";
            this.chkTLS1_1.UseVisualStyleBackColor = true;
            this.chkTLS1_1.Name = "chkTLS1_1";
            this.chkTLS1_1.TabIndex = 11;
            // 
            // chkTLS1_2
            // 
            this.chkTLS1_2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkTLS1_2.Location = new System.Drawing.Point(20, 192);
            this.chkTLS1_2.Size = new System.Drawing.Size(170, 20);
            this.chkTLS1_2.Text = "TLS1.2";
            this.chkTLS1_2.UseVisualStyleBackColor = true;
            this.chkTLS1_2.Name = "chkTLS1_2";
            this.chkTLS1_2.TabIndex = 12;
            // 
            // gpSmtpTime
            // 
            this.gpSmtpTime.Controls.Add(this.lblSmtpWaitTime);
            this.gpSmtpTime.Controls.Add(this.numSmtpWaitTime);
            this.gpSmtpTime.Controls.Add(this.lblSmtpTimeOut);
            this.gpSmtpTime.Controls.Add(this.numSmtpTimeOut);
            this.gpSmtpTime.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpSmtpTime.Location = new System.Drawing.Point(12, 120);
            this.gpSmtpTime.Size = new System.Drawing.Size(200, 112);
            this.gpSmtpTime.Text = "SMTP送信";
            this.gpSmtpTime.Name = "gpSmtpTime";
            this.gpSmtpTime.TabIndex = 13;
            // 
            // lblSmtpWaitTime
            // 
            this.lblSmtpWaitTime.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSmtpWaitTime.Location = new System.Drawing.Point(6, 26);
            this.lblSmtpWaitTime.Size = new System.Drawing.Size(90, 20);
            this.lblSmtpWaitTime.Text = "待ち時間(ms)";
            this.lblSmtpWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSmtpWaitTime.Name = "lblSmtpWaitTime";
            this.lblSmtpWaitTime.TabIndex = 14;
            // 
            // numSmtpWaitTime
            // 
            this.numSmtpWaitTime.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numSmtpWaitTime.Location = new System.Drawing.Point(100, 26);
            this.numSmtpWaitTime.Size = new System.Drawing.Size(90, 20);
            this.numSmtpWaitTime.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.numSmtpWaitTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numSmtpWaitTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSmtpWaitTime.Name = "numSmtpWaitTime";
            this.numSmtpWaitTime.TabIndex = 15;
            // 
            // lblSmtpTimeOut
            // 
            this.lblSmtpTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSmtpTimeOut.Location = new System.Drawing.Point(6, 60);
            this.lblSmtpTimeOut.Size = new System.Drawing.Size(90, 20);
            this.lblSmtpTimeOut.Text = "タイムアウト(ms)";
            this.lblSmtpTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSmtpTimeOut.Name = "lblSmtpTimeOut";
            this.lblSmtpTimeOut.TabIndex = 16;
            // 
            // numSmtpTimeOut
            // 
            this.numSmtpTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numSmtpTimeOut.Location = new System.Drawing.Point(100, 60);
            this.numSmtpTimeOut.Size = new System.Drawing.Size(90, 20);
            this.numSmtpTimeOut.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            this.numSmtpTimeOut.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numSmtpTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSmtpTimeOut.Name = "numSmtpTimeOut";
            this.numSmtpTimeOut.TabIndex = 17;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(198, 244);
            this.btnOk.Size = new System.Drawing.Size(110, 30);
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(314, 244);
            this.btnCancel.Size = new System.Drawing.Size(110, 30);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 19;
            // 
            // frmPCSettingHidden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 286);
            this.Controls.Add(this.gpSmtpAuth);
            this.Controls.Add(this.gpSSL);
            this.Controls.Add(this.gpSmtpTime);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPCSettingHidden";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PC隠し設定";
            this.Load += new System.EventHandler(this.frmPCSettingHidden_Load);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.gpSmtpAuth.ResumeLayout(false);
            this.gpSSL.ResumeLayout(false);
            this.gpSmtpTime.ResumeLayout(false);
            this.gpSmtpAuth.PerformLayout();
            this.gpSSL.PerformLayout();
            this.gpSmtpTime.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpSmtpAuth;
        private System.Windows.Forms.CheckBox chkSmtpAuthLogin;
        private System.Windows.Forms.CheckBox chkSmtpAuthPlain;
        private System.Windows.Forms.CheckBox chkSmtpAuthCramMd5;
        private System.Windows.Forms.GroupBox gpSSL;
        private System.Windows.Forms.CheckBox chkSSLPermit;
        private System.Windows.Forms.CheckBox chkAllLine;
        private System.Windows.Forms.CheckBox chkAutoSSLTLS;
        private System.Windows.Forms.CheckBox chkSSL2;
        private System.Windows.Forms.CheckBox chkSSL3;
        private System.Windows.Forms.CheckBox chkTLS1_0;
        private System.Windows.Forms.CheckBox chkTLS1_1;
        private System.Windows.Forms.CheckBox chkTLS1_2;
        private System.Windows.Forms.GroupBox gpSmtpTime;
        private System.Windows.Forms.Label lblSmtpWaitTime;
        private System.Windows.Forms.NumericUpDown numSmtpWaitTime;
        private System.Windows.Forms.Label lblSmtpTimeOut;
        private System.Windows.Forms.NumericUpDown numSmtpTimeOut;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}

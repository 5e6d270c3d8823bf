namespace PrinoFen
{
    partial class frmReceiverReg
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
            this.gpReceiver = new System.Windows.Forms.GroupBox();
            this.lblID = new System.Windows.Forms.Label();
            this.txtID = new PrinoFen.ExTextBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.ucIP = new PrinoFen.uc.ucIPText();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new PrinoFen.NumTextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpReceiver.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpReceiver
            // 
            this.gpReceiver.Controls.Add(this.lblID);
            this.gpReceiver.Controls.Add(this.txtID);
            this.gpReceiver.Controls.Add(this.lblIP);
            this.gpReceiver.Controls.Add(this.ucIP);
            this.gpReceiver.Controls.Add(this.lblPort);
            this.gpReceiver.Controls.Add(this.txtPort);
            this.gpReceiver.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpReceiver.Location = new System.Drawing.Point(12, 12);
            this.gpReceiver.Size = new System.Drawing.Size(330, 130);
            this.gpReceiver.Text = "受信器接続設定";
            this.gpReceiver.Name = "gpReceiver";
            this.gpReceiver.TabIndex = 0;
            // 
            // lblID
            // 
            this.lblID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblID.Location = new System.Drawing.Point(10, 26);
            this.lblID.Size = new System.Drawing.Size(100, 20);
            this.lblID.Text = "受信器ID";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblID.Name = "lblID";
            this.lblID.TabIndex = 1;
            // 
            // txtID
            // 
            this.txtID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtID.Location = new System.Drawing.Point(120, 26);
            this.txtID.Size = new System.Drawing.Size(80, 20);
            this.txtID.MaxLength = 8;
            this.txtID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtID.pIsUpper = true;
            this.txtID.Name = "txtID";
            this.txtID.TabIndex = 2;
            // 
            // lblIP
            // 
            this.lblIP.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIP.Location = new System.Drawing.Point(10, 56);
            this.lblIP.Size = new System.Drawing.Size(100, 20);
            this.lblIP.Text = "IPアドレス";
            this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIP.Name = "lblIP";
            this.lblIP.TabIndex = 3;
            // 
            // ucIP
            // 
            this.ucIP.BackColor = System.Drawing.Color.White;
            this.ucIP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucIP.IPAddress = "0.0.0.0";
            this.ucIP.Location = new System.Drawing.Point(120, 56);
            this.ucIP.MaxOctet1 = 223;
            this.ucIP.MaxOctet2 = 255;
            this.ucIP.MaxOctet3 = 255;
            this.ucIP.MaxOctet4 = 255;
            this.ucIP.MinOctet1 = 1;
            this.ucIP.MinOctet2 = 0;
            this.ucIP.MinOctet3 = 0;
            this.ucIP.MinOctet4 = 0;
            this.ucIP.Size = new System.Drawing.Size(142, 20);
            this.ucIP.Name = "ucIP";
            this.ucIP.TabIndex = 4;
            // 
            // lblPort
            // 
            this.lblPort.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPort.Location = new System.Drawing.Point(10, 86);
            this.lblPort.Size = new System.Drawing.Size(100, 20);
            this.lblPort.Text = "ポート番号";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPort.Name = "lblPort";
            this.lblPort.TabIndex = 5;
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPort.Location = new System.Drawing.Point(120, 86);
            this.txtPort.Size = new System.Drawing.Size(62, 20);
            this.txtPort.MaxLength = 5;
            this.txtPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPort.pMaxNum = 65535D;
            this.txtPort.pMinNum = 1D;
            this.txtPort.Text = "502";
            this.txtPort.Name = "txtPort";
            this.txtPort.TabIndex = 6;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(116, 154);
            this.btnOk.Size = new System.Drawing.Size(110, 30);
            this.btnOk.Text = "登録";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(232, 154);
            this.btnCancel.Size = new System.Drawing.Size(110, 30);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 8;
            // 
            // frmReceiverReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 196);
            this.Controls.Add(this.gpReceiver);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReceiverReg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "受信器手動登録";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.Load += new System.EventHandler(this.frmReceiverReg_Load);
            this.gpReceiver.ResumeLayout(false);
            this.gpReceiver.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpReceiver;
        private System.Windows.Forms.Label lblID;
        private PrinoFen.ExTextBox txtID;
        private System.Windows.Forms.Label lblIP;
        private PrinoFen.uc.ucIPText ucIP;
        private System.Windows.Forms.Label lblPort;
        private PrinoFen.NumTextBox txtPort;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}

namespace PrinoFen
{
    partial class frmTransmitterManualReg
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
            this.gpTransmitter = new System.Windows.Forms.GroupBox();
            this.lblReceiverTitle = new System.Windows.Forms.Label();
            this.lblReceiver = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.txtID = new PrinoFen.ExTextBox();
            this.btnReg = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpTransmitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpTransmitter
            // 
            this.gpTransmitter.Controls.Add(this.lblReceiverTitle);
            this.gpTransmitter.Controls.Add(this.lblReceiver);
            this.gpTransmitter.Controls.Add(this.lblID);
            this.gpTransmitter.Controls.Add(this.txtID);
            this.gpTransmitter.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpTransmitter.Location = new System.Drawing.Point(12, 12);
            this.gpTransmitter.Size = new System.Drawing.Size(330, 100);
            this.gpTransmitter.Text = "送信器登録";
            this.gpTransmitter.Name = "gpTransmitter";
            this.gpTransmitter.TabIndex = 0;
            // 
            // lblReceiverTitle
            // 
            this.lblReceiverTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReceiverTitle.Location = new System.Drawing.Point(10, 26);
            this.lblReceiverTitle.Size = new System.Drawing.Size(100, 20);
            this.lblReceiverTitle.Text = "登録先";
            this.lblReceiverTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReceiverTitle.Name = "lblReceiverTitle";
            this.lblReceiverTitle.TabIndex = 1;
            // 
            // lblReceiver
            // 
            this.lblReceiver.BackColor = System.Drawing.Color.White;
            this.lblReceiver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReceiver.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReceiver.Location = new System.Drawing.Point(120, 26);
            this.lblReceiver.Size = new System.Drawing.Size(190, 20);
            this.lblReceiver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReceiver.Name = "lblReceiver";
            this.lblReceiver.TabIndex = 2;
            // 
            // lblID
            // 
            this.lblID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblID.Location = new System.Drawing.Point(10, 60);
            this.lblID.Size = new System.Drawing.Size(100, 20);
            this.lblID.Text = "送信器ID";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblID.Name = "lblID";
            this.lblID.TabIndex = 3;
            // 
            // txtID
            // 
            this.txtID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtID.Location = new System.Drawing.Point(120, 60);
            this.txtID.Size = new System.Drawing.Size(80, 20);
            this.txtID.MaxLength = 6;
            this.txtID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtID.pIsUpper = true;
            this.txtID.Name = "txtID";
            this.txtID.TabIndex = 4;
            // 
            // btnReg
            // 
            this.btnReg.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReg.Location = new System.Drawing.Point(116, 124);
            this.btnReg.Size = new System.Drawing.Size(110, 30);
            this.btnReg.Text = "登録";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            this.btnReg.Name = "btnReg";
            this.btnReg.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(232, 124);
            this.btnCancel.Size = new System.Drawing.Size(110, 30);
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 6;
            // 
            // frmTransmitterManualReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 166);
            this.Controls.Add(this.gpTransmitter);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransmitterManualReg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "送信器手動登録";
            this.AcceptButton = this.btnReg;
            this.CancelButton = this.btnCancel;
            this.Load += new System.EventHandler(this.frmTransmitterManualReg_Load);
            this.gpTransmitter.ResumeLayout(false);
            this.gpTransmitter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpTransmitter;
        private System.Windows.Forms.Label lblReceiverTitle;
        private System.Windows.Forms.Label lblReceiver;
        private System.Windows.Forms.Label lblID;
        private PrinoFen.ExTextBox txtID;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.Button btnCancel;
    }
}

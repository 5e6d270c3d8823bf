namespace PrinoFen
{
    partial class frmFTPExtraction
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
            this.lblCaution = new System.Windows.Forms.Label();
            this.gpOp = new System.Windows.Forms.GroupBox();
            this.lblOpNowTitle = new System.Windows.Forms.Label();
            this.lblOpNow = new System.Windows.Forms.Label();
            this.lblOpStartTitle = new System.Windows.Forms.Label();
            this.dtOpStart = new System.Windows.Forms.DateTimePicker();
            this.gpAlarm = new System.Windows.Forms.GroupBox();
            this.lblAlarmNowTitle = new System.Windows.Forms.Label();
            this.lblAlarmNow = new System.Windows.Forms.Label();
            this.lblAlarmStartTitle = new System.Windows.Forms.Label();
            this.dtAlarmStart = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpOp.SuspendLayout();
            this.gpAlarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaution
            // 
            this.lblCaution.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCaution.Location = new System.Drawing.Point(12, 9);
            this.lblCaution.Size = new System.Drawing.Size(400, 36);
            this.lblCaution.Text = "FTP送信する操作履歴・警報履歴の抽出開始日時を設定します。\r\n次回のFTP送信で、設定した日時以降の履歴を再送信します。";
            this.lblCaution.Name = "lblCaution";
            this.lblCaution.TabIndex = 0;
            // 
            // gpOp
            // 
            this.gpOp.Controls.Add(this.lblOpNowTitle);
            this.gpOp.Controls.Add(this.lblOpNow);
            this.gpOp.Controls.Add(this.lblOpStartTitle);
            this.gpOp.Controls.Add(this.dtOpStart);
            this.gpOp.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpOp.Location = new System.Drawing.Point(12, 50);
            this.gpOp.Size = new System.Drawing.Size(400, 84);
            this.gpOp.Text = "操作履歴";
            this.gpOp.Name = "gpOp";
            this.gpOp.TabIndex = 1;
            // 
            // lblOpNowTitle
            // 
            this.lblOpNowTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOpNowTitle.Location = new System.Drawing.Point(10, 24);
            this.lblOpNowTitle.Size = new System.Drawing.Size(150, 20);
            this.lblOpNowTitle.Text = "現在の抽出開始日時";
            this.lblOpNowTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOpNowTitle.Name = "lblOpNowTitle";
            this.lblOpNowTitle.TabIndex = 2;
            // 
            // lblOpNow
            // 
            this.lblOpNow.BackColor = System.Drawing.Color.White;
            this.lblOpNow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOpNow.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOpNow.Location = new System.Drawing.Point(170, 24);
            this.lblOpNow.Size = new System.Drawing.Size(150, 20);
            this.lblOpNow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOpNow.Name = "lblOpNow";
            this.lblOpNow.TabIndex = 3;
            // 
            // lblOpStartTitle
            // 
            this.lblOpStartTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOpStartTitle.Location = new System.Drawing.Point(10, 52);
            this.lblOpStartTitle.Size = new System.Drawing.Size(150, 20);
            this.lblOpStartTitle.Text = "新しい抽出開始日時";
            this.lblOpStartTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOpStartTitle.Name = "lblOpStartTitle";
            this.lblOpStartTitle.TabIndex = 4;
            // 
            // dtOpStart
            // 
            this.dtOpStart.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtOpStart.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtOpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOpStart.Location = new System.Drawing.Point(170, 52);
            this.dtOpStart.Size = new System.Drawing.Size(150, 20);
            this.dtOpStart.Name = "dtOpStart";
            this.dtOpStart.TabIndex = 5;
            // 
            // gpAlarm
            // 
            this.gpAlarm.Controls.Add(this.lblAlarmNowTitle);
            this.gpAlarm.Controls.Add(this.lblAlarmNow);
            this.gpAlarm.Controls.Add(this.lblAlarmStartTitle);
            this.gpAlarm.Controls.Add(this.dtAlarmStart);
            this.gpAlarm.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpAlarm.Location = new System.Drawing.Point(12, 142);
            this.gpAlarm.Size = new System.Drawing.Size(400, 84);
            this.gpAlarm.Text = "警報履歴";
            this.gpAlarm.Name = "gpAlarm";
            this.gpAlarm.TabIndex = 6;
            // 
            // lblAlarmNowTitle
            // 
            this.lblAlarmNowTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlarmNowTitle.Location = new System.Drawing.Point(10, 24);
            this.lblAlarmNowTitle.Size = new System.Drawing.Size(150, 20);
            this.lblAlarmNowTitle.Text = "現在の抽出開始日時";
            this.lblAlarmNowTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAlarmNowTitle.Name = "lblAlarmNowTitle";
            this.lblAlarmNowTitle.TabIndex = 7;
            // 
            // lblAlarmNow
            // 
            this.lblAlarmNow.BackColor = System.Drawing.Color.White;
            this.lblAlarmNow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlarmNow.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlarmNow.Location = new System.Drawing.Point(170, 24);
            this.lblAlarmNow.Size = new System.Drawing.Size(150, 20);
            this.lblAlarmNow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAlarmNow.Name = "lblAlarmNow";
            this.lblAlarmNow.TabIndex = 8;
            // 
            // lblAlarmStartTitle
            // 
            this.lblAlarmStartTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlarmStartTitle.Location = new System.Drawing.Point(10, 52);
            this.lblAlarmStartTitle.Size = new System.Drawing.Size(150, 20);
            this.lblAlarmStartTitle.Text = "新しい抽出開始日時";
            this.lblAlarmStartTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAlarmStartTitle.Name = "lblAlarmStartTitle";
            this.lblAlarmStartTitle.TabIndex = 9;
            // 
            // dtAlarmStart
            // 
            this.dtAlarmStart.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtAlarmStart.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtAlarmStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtAlarmStart.Location = new System.Drawing.Point(170, 52);
            this.dtAlarmStart.Size = new System.Drawing.Size(150, 20);
            this.dtAlarmStart.Name = "dtAlarmStart";
            this.dtAlarmStart.TabIndex = 10;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(186, 238);
            this.btnOk.Size = new System.Drawing.Size(110, 30);
            this.btnOk.Text = "設定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(302, 238);
            this.btnCancel.Size = new System.Drawing.Size(110, 30);
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 12;
            // 
            // frmFTPExtraction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 280);
            this.Controls.Add(this.lblCaution);
            this.Controls.Add(this.gpOp);
            this.Controls.Add(this.gpAlarm);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFTPExtraction";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FTP抽出設定";
            this.CancelButton = this.btnCancel;
            this.Load += new System.EventHandler(this.frmFTPExtraction_Load);
            this.gpOp.ResumeLayout(false);
            this.gpAlarm.ResumeLayout(false);
            this.gpOp.PerformLayout();
            this.gpAlarm.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCaution;
        private System.Windows.Forms.GroupBox gpOp;
        private System.Windows.Forms.Label lblOpNowTitle;
        private System.Windows.Forms.Label lblOpNow;
        private System.Windows.Forms.Label lblOpStartTitle;
        private System.Windows.Forms.DateTimePicker dtOpStart;
        private System.Windows.Forms.GroupBox gpAlarm;
        private System.Windows.Forms.Label lblAlarmNowTitle;
        private System.Windows.Forms.Label lblAlarmNow;
        private System.Windows.Forms.Label lblAlarmStartTitle;
        private System.Windows.Forms.DateTimePicker dtAlarmStart;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}

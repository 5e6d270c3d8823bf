namespace PrinoFen
{
    partial class frmManualSaveEleRecord
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBackUppath = new System.Windows.Forms.Label();
            this.txtElePath = new PrinoFen.ExTextBox();
            this.btnSansyou = new System.Windows.Forms.Button();
            this.txtnum = new PrinoFen.NumTextBox16();
            this.label6 = new System.Windows.Forms.Label();
            this.lblStatus = new PrinoFen.ExLabel();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdoSummary = new System.Windows.Forms.RadioButton();
            this.rdoDataList = new System.Windows.Forms.RadioButton();
            this.rdoGraph = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoMonthReport = new System.Windows.Forms.RadioButton();
            this.rdoDayReport = new System.Windows.Forms.RadioButton();
            this.rdoReport = new System.Windows.Forms.RadioButton();
            this.rdoEle = new System.Windows.Forms.RadioButton();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBackUppath
            // 
            this.lblBackUppath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblBackUppath.Location = new System.Drawing.Point(19, 217);
            this.lblBackUppath.Name = "lblBackUppath";
            this.lblBackUppath.Size = new System.Drawing.Size(145, 18);
            this.lblBackUppath.TabIndex = 251;
            this.lblBackUppath.Text = "電子記録・署名ファイル";
            this.lblBackUppath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtElePath
            // 
            this.txtElePath.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.txtElePath.Location = new System.Drawing.Point(167, 215);
            this.txtElePath.MaxLength = 259;
            this.txtElePath.Name = "txtElePath";
            this.txtElePath.pIsPaste = true;
            this.txtElePath.pMaxByteLength = 1000;
            this.txtElePath.Size = new System.Drawing.Size(406, 21);
            this.txtElePath.TabIndex = 249;
            // 
            // btnSansyou
            // 
            this.btnSansyou.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnSansyou.Location = new System.Drawing.Point(579, 215);
            this.btnSansyou.Name = "btnSansyou";
            this.btnSansyou.Size = new System.Drawing.Size(58, 23);
            this.btnSansyou.TabIndex = 250;
            this.btnSansyou.Text = "参照";
            this.btnSansyou.UseVisualStyleBackColor = true;
            this.btnSansyou.Click += new System.EventHandler(this.btnSansyou_Click);
            // 
            // txtnum
            // 
            this.txtnum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtnum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtnum.Location = new System.Drawing.Point(167, 244);
            this.txtnum.MaxLength = 5;
            this.txtnum.Name = "txtnum";
            this.txtnum.Size = new System.Drawing.Size(60, 20);
            this.txtnum.TabIndex = 252;
            this.txtnum.Text = "1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(109, 247);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 253;
            this.label6.Text = "追加数";
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(123, 303);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 6;
            this.lblStatus.ProgressText = "ファイル保存中";
            this.lblStatus.Size = new System.Drawing.Size(249, 44);
            this.lblStatus.TabIndex = 255;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSaveFile.Location = new System.Drawing.Point(401, 302);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(145, 41);
            this.btnSaveFile.TabIndex = 254;
            this.btnSaveFile.Text = "ファイルをDBに保存";
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdoSummary);
            this.groupBox5.Controls.Add(this.rdoDataList);
            this.groupBox5.Controls.Add(this.rdoGraph);
            this.groupBox5.Location = new System.Drawing.Point(129, 131);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(289, 60);
            this.groupBox5.TabIndex = 256;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "出力フォーマット";
            this.groupBox5.UseCompatibleTextRendering = true;
            // 
            // rdoSummary
            // 
            this.rdoSummary.AutoSize = true;
            this.rdoSummary.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoSummary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoSummary.Location = new System.Drawing.Point(181, 26);
            this.rdoSummary.Name = "rdoSummary";
            this.rdoSummary.Size = new System.Drawing.Size(101, 19);
            this.rdoSummary.TabIndex = 203;
            this.rdoSummary.Text = "レポート(集約)";
            this.rdoSummary.UseCompatibleTextRendering = true;
            this.rdoSummary.UseVisualStyleBackColor = true;
            // 
            // rdoDataList
            // 
            this.rdoDataList.AutoSize = true;
            this.rdoDataList.Checked = true;
            this.rdoDataList.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoDataList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoDataList.Location = new System.Drawing.Point(74, 26);
            this.rdoDataList.Name = "rdoDataList";
            this.rdoDataList.Size = new System.Drawing.Size(101, 19);
            this.rdoDataList.TabIndex = 202;
            this.rdoDataList.TabStop = true;
            this.rdoDataList.Text = "レポート(詳細)";
            this.rdoDataList.UseCompatibleTextRendering = true;
            this.rdoDataList.UseVisualStyleBackColor = true;
            // 
            // rdoGraph
            // 
            this.rdoGraph.AutoSize = true;
            this.rdoGraph.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoGraph.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoGraph.Location = new System.Drawing.Point(16, 26);
            this.rdoGraph.Name = "rdoGraph";
            this.rdoGraph.Size = new System.Drawing.Size(52, 19);
            this.rdoGraph.TabIndex = 201;
            this.rdoGraph.Text = "グラフ";
            this.rdoGraph.UseCompatibleTextRendering = true;
            this.rdoGraph.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.rdoReport);
            this.groupBox1.Controls.Add(this.rdoEle);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Location = new System.Drawing.Point(21, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(425, 197);
            this.groupBox1.TabIndex = 257;
            this.groupBox1.TabStop = false;
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoMonthReport);
            this.groupBox2.Controls.Add(this.rdoDayReport);
            this.groupBox2.Location = new System.Drawing.Point(129, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(148, 60);
            this.groupBox2.TabIndex = 258;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "種別";
            this.groupBox2.UseCompatibleTextRendering = true;
            // 
            // rdoMonthReport
            // 
            this.rdoMonthReport.AutoSize = true;
            this.rdoMonthReport.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoMonthReport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoMonthReport.Location = new System.Drawing.Point(79, 26);
            this.rdoMonthReport.Name = "rdoMonthReport";
            this.rdoMonthReport.Size = new System.Drawing.Size(50, 19);
            this.rdoMonthReport.TabIndex = 202;
            this.rdoMonthReport.Text = "月報";
            this.rdoMonthReport.UseCompatibleTextRendering = true;
            this.rdoMonthReport.UseVisualStyleBackColor = true;
            // 
            // rdoDayReport
            // 
            this.rdoDayReport.AutoSize = true;
            this.rdoDayReport.Checked = true;
            this.rdoDayReport.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoDayReport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoDayReport.Location = new System.Drawing.Point(16, 26);
            this.rdoDayReport.Name = "rdoDayReport";
            this.rdoDayReport.Size = new System.Drawing.Size(50, 19);
            this.rdoDayReport.TabIndex = 201;
            this.rdoDayReport.TabStop = true;
            this.rdoDayReport.Text = "日報";
            this.rdoDayReport.UseCompatibleTextRendering = true;
            this.rdoDayReport.UseVisualStyleBackColor = true;
            // 
            // rdoReport
            // 
            this.rdoReport.AutoSize = true;
            this.rdoReport.Checked = true;
            this.rdoReport.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoReport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoReport.Location = new System.Drawing.Point(21, 69);
            this.rdoReport.Name = "rdoReport";
            this.rdoReport.Size = new System.Drawing.Size(85, 19);
            this.rdoReport.TabIndex = 257;
            this.rdoReport.TabStop = true;
            this.rdoReport.Text = "日報/月報";
            this.rdoReport.UseCompatibleTextRendering = true;
            this.rdoReport.UseVisualStyleBackColor = true;
            // 
            // rdoEle
            // 
            this.rdoEle.AutoSize = true;
            this.rdoEle.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoEle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoEle.Location = new System.Drawing.Point(21, 27);
            this.rdoEle.Name = "rdoEle";
            this.rdoEle.Size = new System.Drawing.Size(78, 19);
            this.rdoEle.TabIndex = 204;
            this.rdoEle.Text = "電子記録";
            this.rdoEle.UseCompatibleTextRendering = true;
            this.rdoEle.UseVisualStyleBackColor = true;
            // 
            // frmManualSaveEleRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 381);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtnum);
            this.Controls.Add(this.lblBackUppath);
            this.Controls.Add(this.txtElePath);
            this.Controls.Add(this.btnSansyou);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManualSaveEleRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "電子記録手動保存";
            this.Load += new System.EventHandler(this.frmManualSaveEleRecord_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBackUppath;
        private ExTextBox txtElePath;
        private System.Windows.Forms.Button btnSansyou;
        private NumTextBox16 txtnum;
        private System.Windows.Forms.Label label6;
        private ExLabel lblStatus;
        private System.Windows.Forms.Button btnSaveFile;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.RadioButton rdoSummary;
        public System.Windows.Forms.RadioButton rdoDataList;
        public System.Windows.Forms.RadioButton rdoGraph;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rdoEle;
        public System.Windows.Forms.RadioButton rdoReport;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton rdoMonthReport;
        public System.Windows.Forms.RadioButton rdoDayReport;
    }
}

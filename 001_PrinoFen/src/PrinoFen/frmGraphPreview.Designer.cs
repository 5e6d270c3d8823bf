namespace PrinoFen
{
    partial class frmGraphPreview
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        private System.Windows.Forms.Panel pnMain;
        private System.Windows.Forms.Panel pnESignature;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.GroupBox gpLevel;
        private System.Windows.Forms.Panel pnPreview;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
        private System.Windows.Forms.Button btnESingnature;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.ToolStripButton toolbtnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toollinkESignature;
        private System.Windows.Forms.ToolStripButton toolbtnDataList;
        private System.Windows.Forms.ToolStripComboBox toolcmbMagnification;

        private System.Windows.Forms.Label lblTotalNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.ToolStripButton toolbtnCreate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label label37;


		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraphPreview));
            this.pnMain = new System.Windows.Forms.Panel();
            this.pnESignature = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.gpLevel = new System.Windows.Forms.GroupBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.btnESingnature = new System.Windows.Forms.Button();
            this.pnPreview = new System.Windows.Forms.Panel();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.toolbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolbtnDataList = new System.Windows.Forms.ToolStripButton();
            this.toolbtnCreate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolcmbMagnification = new System.Windows.Forms.ToolStripComboBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toollinkESignature = new System.Windows.Forms.ToolStripLabel();
            this.lblTotalNum = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numPage = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.pnMain.SuspendLayout();
            this.pnESignature.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gpLevel.SuspendLayout();
            this.pnPreview.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnMain.BackColor = System.Drawing.Color.White;
            this.pnMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnMain.Controls.Add(this.pnESignature);
            this.pnMain.Location = new System.Drawing.Point(0, 41);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(984, 612);
            this.pnMain.TabIndex = 4;
            // 
            // pnESignature
            // 
            this.pnESignature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnESignature.BackColor = System.Drawing.Color.White;
            this.pnESignature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnESignature.Controls.Add(this.label37);
            this.pnESignature.Controls.Add(this.groupBox2);
            this.pnESignature.Controls.Add(this.gpLevel);
            this.pnESignature.Location = new System.Drawing.Point(731, 0);
            this.pnESignature.Name = "pnESignature";
            this.pnESignature.Size = new System.Drawing.Size(251, 610);
            this.pnESignature.TabIndex = 2;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label37.Location = new System.Drawing.Point(14, 7);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(134, 31);
            this.label37.TabIndex = 144;
            this.label37.Text = "※全ページを確認後、\r\n　 署名が可能になります";
            this.label37.UseCompatibleTextRendering = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblAuthor);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(9, 187);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 102);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "作成者";
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAuthor.Location = new System.Drawing.Point(6, 31);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(90, 13);
            this.lblAuthor.TabIndex = 0;
            this.lblAuthor.Text = "作成ユーザー名";
            // 
            // gpLevel
            // 
            this.gpLevel.Controls.Add(this.lblUser);
            this.gpLevel.Controls.Add(this.btnESingnature);
            this.gpLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpLevel.Location = new System.Drawing.Point(9, 42);
            this.gpLevel.Name = "gpLevel";
            this.gpLevel.Size = new System.Drawing.Size(230, 91);
            this.gpLevel.TabIndex = 1;
            this.gpLevel.TabStop = false;
            this.gpLevel.Text = "レベル";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUser.Location = new System.Drawing.Point(6, 32);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(90, 13);
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "作成ユーザー名";
            // 
            // btnESingnature
            // 
            this.btnESingnature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnESingnature.Enabled = false;
            this.btnESingnature.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnESingnature.Location = new System.Drawing.Point(157, 55);
            this.btnESingnature.Name = "btnESingnature";
            this.btnESingnature.Size = new System.Drawing.Size(57, 25);
            this.btnESingnature.TabIndex = 8;
            this.btnESingnature.Text = "署名";
            this.btnESingnature.UseVisualStyleBackColor = true;
            this.btnESingnature.Click += new System.EventHandler(this.btnESingnature_Click);
            // 
            // pnPreview
            // 
            this.pnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnPreview.BackColor = System.Drawing.Color.White;
            this.pnPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnPreview.Controls.Add(this.printPreviewControl1);
            this.pnPreview.Location = new System.Drawing.Point(0, 41);
            this.pnPreview.Name = "pnPreview";
            this.pnPreview.Size = new System.Drawing.Size(730, 612);
            this.pnPreview.TabIndex = 4;
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 0);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(728, 610);
            this.printPreviewControl1.TabIndex = 0;
            // 
            // toolbtnPrint
            // 
            this.toolbtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnPrint.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolbtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnPrint.Image")));
            this.toolbtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtnPrint.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolbtnPrint.Name = "toolbtnPrint";
            this.toolbtnPrint.Size = new System.Drawing.Size(36, 35);
            this.toolbtnPrint.Text = "印刷";
            this.toolbtnPrint.Click += new System.EventHandler(this.toolbtnPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbtnPrint,
            this.toolStripSeparator1,
            this.toolbtnDataList,
            this.toolbtnCreate,
            this.toolStripSeparator2,
            this.toolcmbMagnification});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(983, 38);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolbtnDataList
            // 
            this.toolbtnDataList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnDataList.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnDataList.Image")));
            this.toolbtnDataList.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolbtnDataList.Name = "toolbtnDataList";
            this.toolbtnDataList.Size = new System.Drawing.Size(36, 35);
            this.toolbtnDataList.Text = "トレンドグラフデータの表示";
            this.toolbtnDataList.Click += new System.EventHandler(this.toolbtnDataList_Click);
            // 
            // toolbtnCreate
            // 
            this.toolbtnCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;

            this.toolbtnCreate.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnCreate.Image")));
            this.toolbtnCreate.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolbtnCreate.Name = "toolbtnCreate";
            this.toolbtnCreate.Size = new System.Drawing.Size(36, 35);
            this.toolbtnCreate.Text = "電子記録の作成";
            this.toolbtnCreate.Click += new System.EventHandler(this.toolbtnCreate_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // toolcmbMagnification
            // 
            this.toolcmbMagnification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolcmbMagnification.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolcmbMagnification.Items.AddRange(new object[] {
            "自動調整",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%",
            "100%",
            "125%",
            "150%",
            "175%",
            "200%",
            "300%"});
            this.toolcmbMagnification.Name = "toolcmbMagnification";
            this.toolcmbMagnification.Size = new System.Drawing.Size(121, 38);
            this.toolcmbMagnification.SelectedIndexChanged += new System.EventHandler(this.toolcmbMagnification_SelectedIndexChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.toollinkESignature});
            this.toolStrip2.Location = new System.Drawing.Point(732, 1);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(251, 38);
            this.toolStrip2.TabIndex = 10;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // toollinkESignature
            // 
            this.toollinkESignature.ActiveLinkColor = System.Drawing.Color.Black;
            this.toollinkESignature.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toollinkESignature.IsLink = true;
            this.toollinkESignature.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.toollinkESignature.LinkColor = System.Drawing.Color.RoyalBlue;
            this.toollinkESignature.Name = "toollinkESignature";
            this.toollinkESignature.Size = new System.Drawing.Size(71, 35);
            this.toollinkESignature.Text = "電子署名";
            this.toollinkESignature.Click += new System.EventHandler(this.toolbtnESignature_Click);
            // 
            // lblTotalNum
            // 
            this.lblTotalNum.AutoSize = true;
            this.lblTotalNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTotalNum.Location = new System.Drawing.Point(384, 14);
            this.lblTotalNum.Name = "lblTotalNum";
            this.lblTotalNum.Size = new System.Drawing.Size(14, 13);
            this.lblTotalNum.TabIndex = 27;
            this.lblTotalNum.Text = "1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(369, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "/";
            // 
            // numPage
            // 
            this.numPage.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numPage.Location = new System.Drawing.Point(317, 10);
            this.numPage.Name = "numPage";
            this.numPage.Size = new System.Drawing.Size(45, 20);
            this.numPage.TabIndex = 25;
            this.numPage.ValueChanged += new System.EventHandler(this.numPage_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(274, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "ページ";
            // 
            // btnRight
            // 
            this.btnRight.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRight.Location = new System.Drawing.Point(499, 8);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(44, 23);
            this.btnRight.TabIndex = 24;
            this.btnRight.Text = "→";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnLeft.Location = new System.Drawing.Point(449, 8);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(44, 23);
            this.btnLeft.TabIndex = 23;
            this.btnLeft.Text = "←";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // frmGraphPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 654);
            this.Controls.Add(this.lblTotalNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numPage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.pnPreview);
            this.Controls.Add(this.pnMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmGraphPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "印刷プレビュー";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGraphPreview_FormClosed);
            this.Load += new System.EventHandler(this.frmGraphPreview_Load);
            this.Shown += new System.EventHandler(this.frmGraphPreview_Shown);
            this.pnMain.ResumeLayout(false);
            this.pnESignature.ResumeLayout(false);
            this.pnESignature.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gpLevel.ResumeLayout(false);
            this.gpLevel.PerformLayout();
            this.pnPreview.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}

namespace PrinoFen
{
    partial class frmGraph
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

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.電子記録署名用グラフの保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.印刷プレビューToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.トレンドグラフデータ設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.トレンドグラフ軸ラベル設定EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.トレンドグラフデータの表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStatus = new ExLabel();
            this.progGraph = new System.Windows.Forms.ProgressBar();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.ucGraph1 = new ucGraph();
            this.lblTotalNum = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numPage = new System.Windows.Forms.NumericUpDown();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPage)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowMerge = false;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.設定ToolStripMenuItem,
            this.表示ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(994, 24);
            this.menuStrip1.TabIndex = 14;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.電子記録署名用グラフの保存ToolStripMenuItem,
            this.toolStripSeparator1,
            this.印刷プレビューToolStripMenuItem,
            this.印刷PToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.ShowShortcutKeys = false;
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 電子記録署名用グラフの保存ToolStripMenuItem
            // 
            this.電子記録署名用グラフの保存ToolStripMenuItem.Name = "電子記録署名用グラフの保存ToolStripMenuItem";
            this.電子記録署名用グラフの保存ToolStripMenuItem.ShowShortcutKeys = false;
            this.電子記録署名用グラフの保存ToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.電子記録署名用グラフの保存ToolStripMenuItem.Text = "電子記録・署名用トレンドグラフの保存";
            this.電子記録署名用グラフの保存ToolStripMenuItem.Click += new System.EventHandler(this.電子記録署名用グラフToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(247, 6);
            // 
            // 印刷プレビューToolStripMenuItem
            // 
            this.印刷プレビューToolStripMenuItem.Name = "印刷プレビューToolStripMenuItem";
            this.印刷プレビューToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.B)));
            this.印刷プレビューToolStripMenuItem.ShowShortcutKeys = false;
            this.印刷プレビューToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.印刷プレビューToolStripMenuItem.Text = "印刷プレビュー";
            this.印刷プレビューToolStripMenuItem.Click += new System.EventHandler(this.印刷プレビューToolStripMenuItem_Click);
            // 
            // 印刷PToolStripMenuItem
            // 
            this.印刷PToolStripMenuItem.Name = "印刷PToolStripMenuItem";
            this.印刷PToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.P)));
            this.印刷PToolStripMenuItem.ShowShortcutKeys = false;
            this.印刷PToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.印刷PToolStripMenuItem.Text = "印刷";
            this.印刷PToolStripMenuItem.Click += new System.EventHandler(this.印刷ToolStripMenuItem_Click);
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.トレンドグラフデータ設定ToolStripMenuItem,
            this.トレンドグラフ軸ラベル設定EToolStripMenuItem});
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            this.設定ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.設定ToolStripMenuItem.Text = "設定";
            // 
            // トレンドグラフデータ設定ToolStripMenuItem
            // 
            this.トレンドグラフデータ設定ToolStripMenuItem.Name = "トレンドグラフデータ設定ToolStripMenuItem";
            this.トレンドグラフデータ設定ToolStripMenuItem.ShowShortcutKeys = false;
            this.トレンドグラフデータ設定ToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.トレンドグラフデータ設定ToolStripMenuItem.Text = "トレンドグラフ設定";
            this.トレンドグラフデータ設定ToolStripMenuItem.Click += new System.EventHandler(this.トレンドグラフ設定ToolStripMenuItem_Click);
            // 
            // トレンドグラフ軸ラベル設定EToolStripMenuItem
            // 
            this.トレンドグラフ軸ラベル設定EToolStripMenuItem.Name = "トレンドグラフ軸ラベル設定EToolStripMenuItem";
            this.トレンドグラフ軸ラベル設定EToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.トレンドグラフ軸ラベル設定EToolStripMenuItem.Text = "トレンドグラフ軸ラベル設定";
            this.トレンドグラフ軸ラベル設定EToolStripMenuItem.Click += new System.EventHandler(this.トレンドグラフ軸ラベル設定EToolStripMenuItem_Click);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.トレンドグラフデータの表示ToolStripMenuItem});
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.ShowShortcutKeys = false;
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.表示ToolStripMenuItem.Text = "表示";
            // 
            // トレンドグラフデータの表示ToolStripMenuItem
            // 
            this.トレンドグラフデータの表示ToolStripMenuItem.Name = "トレンドグラフデータの表示ToolStripMenuItem";
            this.トレンドグラフデータの表示ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.トレンドグラフデータの表示ToolStripMenuItem.Text = "トレンドグラフデータの表示";
            this.トレンドグラフデータの表示ToolStripMenuItem.Click += new System.EventHandler(this.トレンドグラフデータの表示ToolStripMenuItem_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(610, 2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 6;
            this.lblStatus.ProgressText = "";
            this.lblStatus.Size = new System.Drawing.Size(190, 21);
            this.lblStatus.TabIndex = 29;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progGraph
            // 
            this.progGraph.Location = new System.Drawing.Point(804, 1);
            this.progGraph.Name = "progGraph";
            this.progGraph.Size = new System.Drawing.Size(184, 23);
            this.progGraph.TabIndex = 28;
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBack.Location = new System.Drawing.Point(440, 1);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 35;
            this.btnBack.Text = "←";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNext.Location = new System.Drawing.Point(529, 1);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 34;
            this.btnNext.Text = "→";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ucGraph1
            // 
            this.ucGraph1.GraphTransmitter = null;
            this.ucGraph1.InstanceName = ".\\MD8ETH";
            this.ucGraph1.IsData = false;
            this.ucGraph1.IsOverFlow = false;
            this.ucGraph1.Location = new System.Drawing.Point(3, 25);
            this.ucGraph1.Name = "ucGraph1";
            this.ucGraph1.p_IsViewMode = ucGraph.ViewMode.NORMAL;
            this.ucGraph1.Size = new System.Drawing.Size(987, 680);
            this.ucGraph1.strError = "";
            this.ucGraph1.TabIndex = 36;
            this.ucGraph1.GraphBeforeEvent += new ucGraph.GraphBeforeEventHandler(this.GraphBeforeEvent);
            this.ucGraph1.GraphAfterEvent += new ucGraph.GraphAfterEventHandler(this.GraphAfterEvent);
            this.ucGraph1.GraphLineColorChangeEvent += new ucGraph.GraphLineColorChangeEventHandler(this.GraphLineColorChangeEvent);
            // 
            // lblTotalNum
            // 
            this.lblTotalNum.AutoSize = true;
            this.lblTotalNum.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTotalNum.Location = new System.Drawing.Point(404, 4);
            this.lblTotalNum.Name = "lblTotalNum";
            this.lblTotalNum.Size = new System.Drawing.Size(16, 16);
            this.lblTotalNum.TabIndex = 39;
            this.lblTotalNum.Text = "1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(389, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 16);
            this.label2.TabIndex = 38;
            this.label2.Text = "/";
            // 
            // numPage
            // 
            this.numPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numPage.Location = new System.Drawing.Point(339, 1);
            this.numPage.Name = "numPage";
            this.numPage.Size = new System.Drawing.Size(45, 23);
            this.numPage.TabIndex = 37;
            this.numPage.ValueChanged += new System.EventHandler(this.numPage_ValueChanged);
            // 
            // frmGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(994, 704);
            this.Controls.Add(this.ucGraph1);
            this.Controls.Add(this.lblTotalNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numPage);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progGraph);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1010, 743);
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "frmGraph";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "トレンドグラフ";
            this.Activated += new System.EventHandler(this.frmGraph_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGraph_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGraph_FormClosed);
            this.Load += new System.EventHandler(this.frmGraph_Load);
            this.Shown += new System.EventHandler(this.frmGraph_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGraph_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        private ExLabel lblStatus;
        private System.Windows.Forms.ProgressBar progGraph;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 印刷プレビューToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 印刷PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 電子記録署名用グラフの保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem トレンドグラフデータの表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem トレンドグラフデータ設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem トレンドグラフ軸ラベル設定EToolStripMenuItem;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private ucGraph ucGraph1;
        private System.Windows.Forms.Label lblTotalNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numPage;
    }
}

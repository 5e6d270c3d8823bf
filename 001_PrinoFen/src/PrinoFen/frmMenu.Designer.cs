using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using PrinoFen.ctl;
using System.Timers;
using System.Media;
using Microsoft.VisualBasic.FileIO;
using Timer = System.Timers.Timer;

namespace PrinoFen
{
    public partial class frmMenu : BaseForm
    {
        /// <summary>
        /// Builds the menus, network tree, routing list and status bar; KeyPreview lets the form
        /// see keys before child controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripMenuItem モニタリングデータ取得ToolStripMenuItem;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenu));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.操作ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一覧ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.収録データ収集DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.グラフィックモニタToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.CSV出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.トレンドグラフToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.日報月報出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.電子記録署名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.収録データファイルの分割ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.収録データファイルの結合ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.自動システムバックアップファイルの出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.システムバックアップToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バックアップファイルの確認と復元ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.履歴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作履歴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.警報履歴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ログインアウトToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ユーザ管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.セキュリティToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取扱説明書の表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デバッグToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Modbus出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.送信器手動登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.警報データToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.収録データテキストToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.通信トリガ監視ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.リセットToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.SQLServerDb手動保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.履歴一括追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SQLServer電子記録保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnWarning = new PrinoFen.ctl.FlushButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.treeNetwork = new ExTreeView(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.cmsPC = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PC設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.受信器手動登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.受信器自動登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.収録データ自動収集停止開始ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.ログ出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTransmitterMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.送信器設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.中継器に設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.無線テスト通信ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.切り取りToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.削除ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsReceiverMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.受信器設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.受信器接続再設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.無線経路保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.無線経路を元に戻すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.送信器を全て削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.受信器接点警報クリアRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.送信器登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.テストメール送信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.メール履歴表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.時計履歴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.送信器一括設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.無線経路をファイルに保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.無線経路をファイルから取り込むToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.追加toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.受信器削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.削除ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.lstRooting = new System.Windows.Forms.ListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statuslabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statuslabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statuslabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statuslabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statuslabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statuslabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusgraphic = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusreport = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.送信メールテキストToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            モニタリングデータ取得ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.cmsPC.SuspendLayout();
            this.cmsTransmitterMenu.SuspendLayout();
            this.cmsReceiverMenu.SuspendLayout();
            this.cmsList.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // モニタリングデータ取得ToolStripMenuItem
            // 
            モニタリングデータ取得ToolStripMenuItem.Name = "モニタリングデータ取得ToolStripMenuItem";
            モニタリングデータ取得ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            モニタリングデータ取得ToolStripMenuItem.Text = "モニタリングデータ取得";
            モニタリングデータ取得ToolStripMenuItem.Click += new System.EventHandler(this.モニタリングデータ取得ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.操作ToolStripMenuItem,
            this.履歴ToolStripMenuItem,
            this.管理ToolStripMenuItem,
            this.ヘルプToolStripMenuItem,
            this.デバッグToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(1007, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.MenuDeactivate += new System.EventHandler(this.menuStrip1_MenuDeactivate);
            // 
            // 操作ToolStripMenuItem
            // 
            this.操作ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一覧ToolStripMenuItem,
            this.収録データ収集DToolStripMenuItem,
            this.グラフィックモニタToolStripMenuItem,
            this.toolStripSeparator5,
            this.CSV出力ToolStripMenuItem,
            this.トレンドグラフToolStripMenuItem,
            this.日報月報出力ToolStripMenuItem,
            this.電子記録署名ToolStripMenuItem,
            this.toolStripSeparator2,
            this.収録データファイルの分割ToolStripMenuItem,
            this.収録データファイルの結合ToolStripMenuItem,
            this.toolStripSeparator1,
            this.自動システムバックアップファイルの出力ToolStripMenuItem,
            this.システムバックアップToolStripMenuItem,
            this.バックアップファイルの確認と復元ToolStripMenuItem,
            this.toolStripSeparator11,
            this.終了ToolStripMenuItem});
            this.操作ToolStripMenuItem.Name = "操作ToolStripMenuItem";
            this.操作ToolStripMenuItem.ShowShortcutKeys = false;
            this.操作ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.操作ToolStripMenuItem.Text = "操作";
            // 
            // 一覧ToolStripMenuItem
            // 
            this.一覧ToolStripMenuItem.Name = "一覧ToolStripMenuItem";
            this.一覧ToolStripMenuItem.ShowShortcutKeys = false;
            this.一覧ToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.一覧ToolStripMenuItem.Text = "一覧";
            this.一覧ToolStripMenuItem.Click += new System.EventHandler(this.一覧ToolStripMenuItem_Click);
            this.一覧ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // 収録データ収集DToolStripMenuItem
            // 
            this.収録データ収集DToolStripMenuItem.Name = "収録データ収集DToolStripMenuItem";
            this.収録データ収集DToolStripMenuItem.ShowShortcutKeys = false;
            this.収録データ収集DToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.収録データ収集DToolStripMenuItem.Text = "収録データ収集";
            this.収録データ収集DToolStripMenuItem.Click += new System.EventHandler(this.収録データ収集ToolStripMenuItem_Click);
            this.収録データ収集DToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // グラフィックモニタToolStripMenuItem
            // 
            this.グラフィックモニタToolStripMenuItem.Name = "グラフィックモニタToolStripMenuItem";
            this.グラフィックモニタToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.グラフィックモニタToolStripMenuItem.Text = "グラフィックモニタ";
            this.グラフィックモニタToolStripMenuItem.Click += new System.EventHandler(this.グラフィックモニタToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(253, 6);
            // 
            // CSV出力ToolStripMenuItem
            // 
            this.CSV出力ToolStripMenuItem.Name = "CSV出力ToolStripMenuItem";
            this.CSV出力ToolStripMenuItem.ShowShortcutKeys = false;
            this.CSV出力ToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.CSV出力ToolStripMenuItem.Text = "CSV出力";
            this.CSV出力ToolStripMenuItem.Click += new System.EventHandler(this.CSV出力ToolStripMenuItem_Click);
            this.CSV出力ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // トレンドグラフToolStripMenuItem
            // 
            this.トレンドグラフToolStripMenuItem.Name = "トレンドグラフToolStripMenuItem";
            this.トレンドグラフToolStripMenuItem.ShowShortcutKeys = false;
            this.トレンドグラフToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.トレンドグラフToolStripMenuItem.Text = "トレンドグラフ";
            this.トレンドグラフToolStripMenuItem.Click += new System.EventHandler(this.トレンドグラフToolStripMenuItem_Click);
            this.トレンドグラフToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // 日報月報出力ToolStripMenuItem
            // 
            this.日報月報出力ToolStripMenuItem.Name = "日報月報出力ToolStripMenuItem";
            this.日報月報出力ToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.日報月報出力ToolStripMenuItem.Text = "日報/月報出力";
            this.日報月報出力ToolStripMenuItem.Click += new System.EventHandler(this.日報月報出力ToolStripMenuItem_Click);
            this.日報月報出力ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // 電子記録署名ToolStripMenuItem
            // 
            this.電子記録署名ToolStripMenuItem.Name = "電子記録署名ToolStripMenuItem";
            this.電子記録署名ToolStripMenuItem.ShowShortcutKeys = false;
            this.電子記録署名ToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.電子記録署名ToolStripMenuItem.Text = "電子記録・署名";
            this.電子記録署名ToolStripMenuItem.Click += new System.EventHandler(this.電子記録署名ToolStripMenuItem_Click);
            this.電子記録署名ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(253, 6);
            // 
            // 収録データファイルの分割ToolStripMenuItem
            // 
            this.収録データファイルの分割ToolStripMenuItem.Name = "収録データファイルの分割ToolStripMenuItem";
            this.収録データファイルの分割ToolStripMenuItem.ShowShortcutKeys = false;
            this.収録データファイルの分割ToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.収録データファイルの分割ToolStripMenuItem.Text = "収録データファイルの分割";
            this.収録データファイルの分割ToolStripMenuItem.Click += new System.EventHandler(this.収録データファイルの分割ToolStripMenuItem_Click);
            this.収録データファイルの分割ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // 収録データファイルの結合ToolStripMenuItem
            // 
            this.収録データファイルの結合ToolStripMenuItem.Name = "収録データファイルの結合ToolStripMenuItem";
            this.収録データファイルの結合ToolStripMenuItem.ShowShortcutKeys = false;
            this.収録データファイルの結合ToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.収録データファイルの結合ToolStripMenuItem.Text = "収録データファイルの結合";
            this.収録データファイルの結合ToolStripMenuItem.Click += new System.EventHandler(this.収録データファイルの結合IToolStripMenuItem_Click);
            this.収録データファイルの結合ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(253, 6);
            // 
            // 自動システムバックアップファイルの出力ToolStripMenuItem
            // 
            this.自動システムバックアップファイルの出力ToolStripMenuItem.Name = "自動システムバックアップファイルの出力ToolStripMenuItem";
            this.自動システムバックアップファイルの出力ToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.自動システムバックアップファイルの出力ToolStripMenuItem.Text = "自動システムバックアップファイルの出力";
            this.自動システムバックアップファイルの出力ToolStripMenuItem.Click += new System.EventHandler(this.自動システムバックアップファイルの出力ToolStripMenuItem_Click);
            this.自動システムバックアップファイルの出力ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // システムバックアップToolStripMenuItem
            // 
            this.システムバックアップToolStripMenuItem.Name = "システムバックアップToolStripMenuItem";
            this.システムバックアップToolStripMenuItem.ShowShortcutKeys = false;
            this.システムバックアップToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.システムバックアップToolStripMenuItem.Text = "システムバックアップ";
            this.システムバックアップToolStripMenuItem.Click += new System.EventHandler(this.システムバックアップToolStripMenuItem_Click);
            this.システムバックアップToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // バックアップファイルの確認と復元ToolStripMenuItem
            // 
            this.バックアップファイルの確認と復元ToolStripMenuItem.Name = "バックアップファイルの確認と復元ToolStripMenuItem";
            this.バックアップファイルの確認と復元ToolStripMenuItem.ShowShortcutKeys = false;
            this.バックアップファイルの確認と復元ToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.バックアップファイルの確認と復元ToolStripMenuItem.Text = "バックアップファイルの確認と復元";
            this.バックアップファイルの確認と復元ToolStripMenuItem.Click += new System.EventHandler(this.バックアップファイルの確認と復元ToolStripMenuItem_Click);
            this.バックアップファイルの確認と復元ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(253, 6);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.ShowShortcutKeys = false;
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            this.終了ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // 履歴ToolStripMenuItem
            // 
            this.履歴ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.操作履歴ToolStripMenuItem,
            this.警報履歴ToolStripMenuItem});
            this.履歴ToolStripMenuItem.Name = "履歴ToolStripMenuItem";
            this.履歴ToolStripMenuItem.ShowShortcutKeys = false;
            this.履歴ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.履歴ToolStripMenuItem.Text = "履歴";
            // 
            // 操作履歴ToolStripMenuItem
            // 
            this.操作履歴ToolStripMenuItem.Name = "操作履歴ToolStripMenuItem";
            this.操作履歴ToolStripMenuItem.ShowShortcutKeys = false;
            this.操作履歴ToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.操作履歴ToolStripMenuItem.Text = "操作履歴";
            this.操作履歴ToolStripMenuItem.Click += new System.EventHandler(this.操作履歴ToolStripMenuItem_Click);
            this.操作履歴ToolStripMenuItem.MouseEnter += new System.EventHandler(this.操作履歴ToolStripMenuItem_MouseEnter);
            this.操作履歴ToolStripMenuItem.MouseLeave += new System.EventHandler(this.操作履歴ToolStripMenuItem_MouseLeave);
            this.操作履歴ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // 警報履歴ToolStripMenuItem
            // 
            this.警報履歴ToolStripMenuItem.Name = "警報履歴ToolStripMenuItem";
            this.警報履歴ToolStripMenuItem.ShowShortcutKeys = false;
            this.警報履歴ToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.警報履歴ToolStripMenuItem.Text = "警報履歴";
            this.警報履歴ToolStripMenuItem.Click += new System.EventHandler(this.警報履歴ToolStripMenuItem_Click);
            this.警報履歴ToolStripMenuItem.MouseEnter += new System.EventHandler(this.警報履歴ToolStripMenuItem_MouseEnter);
            this.警報履歴ToolStripMenuItem.MouseLeave += new System.EventHandler(this.警報履歴ToolStripMenuItem_MouseLeave);
            this.警報履歴ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // 管理ToolStripMenuItem
            // 
            this.管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ログインアウトToolStripMenuItem,
            this.toolStripSeparator4,
            this.ユーザ管理ToolStripMenuItem,
            this.セキュリティToolStripMenuItem});
            this.管理ToolStripMenuItem.Name = "管理ToolStripMenuItem";
            this.管理ToolStripMenuItem.ShowShortcutKeys = false;
            this.管理ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.管理ToolStripMenuItem.Text = "管理";
            // 
            // ログインアウトToolStripMenuItem
            // 
            this.ログインアウトToolStripMenuItem.Name = "ログインアウトToolStripMenuItem";
            this.ログインアウトToolStripMenuItem.ShowShortcutKeys = false;
            this.ログインアウトToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ログインアウトToolStripMenuItem.Text = "ログアウト";
            this.ログインアウトToolStripMenuItem.Click += new System.EventHandler(this.ログインアウトToolStripMenuItem_Click);
            this.ログインアウトToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(116, 6);
            // 
            // ユーザ管理ToolStripMenuItem
            // 
            this.ユーザ管理ToolStripMenuItem.Name = "ユーザ管理ToolStripMenuItem";
            this.ユーザ管理ToolStripMenuItem.ShowShortcutKeys = false;
            this.ユーザ管理ToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ユーザ管理ToolStripMenuItem.Text = "ユーザ管理";
            this.ユーザ管理ToolStripMenuItem.Click += new System.EventHandler(this.ユーザ管理ToolStripMenuItem_Click);
            this.ユーザ管理ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // セキュリティToolStripMenuItem
            // 
            this.セキュリティToolStripMenuItem.Name = "セキュリティToolStripMenuItem";
            this.セキュリティToolStripMenuItem.ShowShortcutKeys = false;
            this.セキュリティToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.セキュリティToolStripMenuItem.Text = "セキュリティ";
            this.セキュリティToolStripMenuItem.Click += new System.EventHandler(this.セキュリティToolStripMenuItem_Click);
            this.セキュリティToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.取扱説明書の表示ToolStripMenuItem,
            this.toolStripSeparator10,
            this.バージョン情報ToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.ShowShortcutKeys = false;
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ";
            // 
            // 取扱説明書の表示ToolStripMenuItem
            // 
            this.取扱説明書の表示ToolStripMenuItem.Name = "取扱説明書の表示ToolStripMenuItem";
            this.取扱説明書の表示ToolStripMenuItem.ShowShortcutKeys = false;
            this.取扱説明書の表示ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.取扱説明書の表示ToolStripMenuItem.Text = "取扱説明書の表示";
            this.取扱説明書の表示ToolStripMenuItem.Click += new System.EventHandler(this.取扱説明書の表示ToolStripMenuItem_Click);
            this.取扱説明書の表示ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(158, 6);
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.ShowShortcutKeys = false;
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            this.バージョン情報ToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItem_Paint);
            // 
            // デバッグToolStripMenuItem
            // 
            this.デバッグToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Modbus出力ToolStripMenuItem,
            this.送信器手動登録ToolStripMenuItem,
            this.警報データToolStripMenuItem,
            this.送信メールテキストToolStripMenuItem,
            this.収録データテキストToolStripMenuItem,
            this.通信トリガ監視ToolStripMenuItem,
            モニタリングデータ取得ToolStripMenuItem,
            this.toolStripSeparator3,
            this.リセットToolStripMenuItem,
            this.toolStripSeparator9,
            this.SQLServerDb手動保存ToolStripMenuItem,
            this.履歴一括追加ToolStripMenuItem,
            this.SQLServer電子記録保存ToolStripMenuItem});
            this.デバッグToolStripMenuItem.Name = "デバッグToolStripMenuItem";
            this.デバッグToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.デバッグToolStripMenuItem.Text = "デバッグ";
            // 
            // Modbus出力ToolStripMenuItem
            // 
            this.Modbus出力ToolStripMenuItem.Name = "Modbus出力ToolStripMenuItem";
            this.Modbus出力ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.Modbus出力ToolStripMenuItem.Text = "Modbus出力";
            this.Modbus出力ToolStripMenuItem.Click += new System.EventHandler(this.Modbus出力ToolStripMenuItem_Click);
            // 
            // 送信器手動登録ToolStripMenuItem
            // 
            this.送信器手動登録ToolStripMenuItem.Name = "送信器手動登録ToolStripMenuItem";
            this.送信器手動登録ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.送信器手動登録ToolStripMenuItem.Text = "送信器手動登録";
            this.送信器手動登録ToolStripMenuItem.Click += new System.EventHandler(this.送信器手動登録ToolStripMenuItem_Click);
            // 
            // 警報データToolStripMenuItem
            // 
            this.警報データToolStripMenuItem.Name = "警報データToolStripMenuItem";
            this.警報データToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.警報データToolStripMenuItem.Text = "警報データテキスト";
            this.警報データToolStripMenuItem.Click += new System.EventHandler(this.警報データテキストToolStripMenuItem_Click);
            // 
            // 収録データテキストToolStripMenuItem
            // 
            this.収録データテキストToolStripMenuItem.Name = "収録データテキストToolStripMenuItem";
            this.収録データテキストToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.収録データテキストToolStripMenuItem.Text = "収録データテキスト";
            this.収録データテキストToolStripMenuItem.Click += new System.EventHandler(this.収録データテキストToolStripMenuItem_Click);
            // 
            // 通信トリガ監視ToolStripMenuItem
            // 
            this.通信トリガ監視ToolStripMenuItem.Name = "通信トリガ監視ToolStripMenuItem";
            this.通信トリガ監視ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.通信トリガ監視ToolStripMenuItem.Text = "通信トリガ監視";
            this.通信トリガ監視ToolStripMenuItem.Click += new System.EventHandler(this.通信トリガ監視ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(196, 6);
            // 
            // リセットToolStripMenuItem
            // 
            this.リセットToolStripMenuItem.Name = "リセットToolStripMenuItem";
            this.リセットToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.リセットToolStripMenuItem.Text = "リセット";
            this.リセットToolStripMenuItem.Click += new System.EventHandler(this.リセットToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(196, 6);
            // 
            // SQLServerDb手動保存ToolStripMenuItem
            // 
            this.SQLServerDb手動保存ToolStripMenuItem.Name = "SQLServerDb手動保存ToolStripMenuItem";
            this.SQLServerDb手動保存ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.SQLServerDb手動保存ToolStripMenuItem.Text = "SQLServerDb手動保存";
            this.SQLServerDb手動保存ToolStripMenuItem.Click += new System.EventHandler(this.SQLServerDb手動保存ToolStripMenuItem_Click);
            // 
            // 履歴一括追加ToolStripMenuItem
            // 
            this.履歴一括追加ToolStripMenuItem.Name = "履歴一括追加ToolStripMenuItem";
            this.履歴一括追加ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.履歴一括追加ToolStripMenuItem.Text = "履歴一括追加";
            this.履歴一括追加ToolStripMenuItem.Click += new System.EventHandler(this.履歴一括追加ToolStripMenuItem_Click);
            // 
            // SQLServer電子記録保存ToolStripMenuItem
            // 
            this.SQLServer電子記録保存ToolStripMenuItem.Name = "SQLServer電子記録保存ToolStripMenuItem";
            this.SQLServer電子記録保存ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.SQLServer電子記録保存ToolStripMenuItem.Text = "SQLServer電子記録保存";
            this.SQLServer電子記録保存ToolStripMenuItem.Click += new System.EventHandler(this.SQLServer電子記録保存ToolStripMenuItem_Click);
            // 
            // btnWarning
            // 
            this.btnWarning.BackColor = System.Drawing.Color.Bisque;
            this.btnWarning.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWarning.FlushColor = System.Drawing.Color.Tomato;
            this.btnWarning.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnWarning.ForeColor = System.Drawing.Color.Black;
            this.btnWarning.Interval = 1000;
            this.btnWarning.Location = new System.Drawing.Point(402, 1);
            this.btnWarning.Name = "btnWarning";
            this.btnWarning.OffColor = System.Drawing.Color.DarkGray;
            this.btnWarning.Size = new System.Drawing.Size(238, 23);
            this.btnWarning.TabIndex = 28;
            this.btnWarning.Text = "警報監視停止中";
            this.btnWarning.TextOffColor = System.Drawing.Color.White;
            this.btnWarning.UseVisualStyleBackColor = false;
            this.btnWarning.Click += new System.EventHandler(this.btnWarning_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 7000;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 100;
            // 
            // treeNetwork
            // 
            this.treeNetwork.AllowDrop = true;
            this.treeNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeNetwork.BackColor = System.Drawing.SystemColors.Control;
            this.treeNetwork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeNetwork.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeNetwork.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.treeNetwork.ForeColor = System.Drawing.SystemColors.WindowText;
            this.treeNetwork.Indent = 42;
            this.treeNetwork.ItemHeight = 50;
            this.treeNetwork.Location = new System.Drawing.Point(144, 26);
            this.treeNetwork.Name = "treeNetwork";
            this.treeNetwork.Size = new System.Drawing.Size(863, 654);
            this.treeNetwork.TabIndex = 1;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "icon_PC.ico");
            this.imgList.Images.SetKeyName(1, "icon_親.ico");
            this.imgList.Images.SetKeyName(2, "icon_子.ico");
            // 
            // cmsPC
            // 
            this.cmsPC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PC設定ToolStripMenuItem,
            this.toolStripSeparator14,
            this.受信器手動登録ToolStripMenuItem,
            this.受信器自動登録ToolStripMenuItem,
            this.toolStripSeparator15,
            this.収録データ自動収集停止開始ToolStripMenuItem,
            this.toolStripSeparator18,
            this.ログ出力ToolStripMenuItem});
            this.cmsPC.Name = "contextMenuStrip1";
            this.cmsPC.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsPC.ShowImageMargin = false;
            this.cmsPC.Size = new System.Drawing.Size(172, 132);
            this.cmsPC.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPC_Opening);
            // 
            // PC設定ToolStripMenuItem
            // 
            this.PC設定ToolStripMenuItem.Name = "PC設定ToolStripMenuItem";
            this.PC設定ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.PC設定ToolStripMenuItem.Text = "PC設定";
            this.PC設定ToolStripMenuItem.Click += new System.EventHandler(this.PC設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(168, 6);
            // 
            // 受信器手動登録ToolStripMenuItem
            // 
            this.受信器手動登録ToolStripMenuItem.Name = "受信器手動登録ToolStripMenuItem";
            this.受信器手動登録ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.受信器手動登録ToolStripMenuItem.Text = "受信器手動登録";
            this.受信器手動登録ToolStripMenuItem.Click += new System.EventHandler(this.受信器手動登録ToolStripMenuItem_Click);
            // 
            // 受信器自動登録ToolStripMenuItem
            // 
            this.受信器自動登録ToolStripMenuItem.Name = "受信器自動登録ToolStripMenuItem";
            this.受信器自動登録ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.受信器自動登録ToolStripMenuItem.Text = "受信器自動登録";
            this.受信器自動登録ToolStripMenuItem.Click += new System.EventHandler(this.受信器自動登録ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(168, 6);
            // 
            // 収録データ自動収集停止開始ToolStripMenuItem
            // 
            this.収録データ自動収集停止開始ToolStripMenuItem.Name = "収録データ自動収集停止開始ToolStripMenuItem";
            this.収録データ自動収集停止開始ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.収録データ自動収集停止開始ToolStripMenuItem.Text = "収録データ自動収集停止";
            this.収録データ自動収集停止開始ToolStripMenuItem.Click += new System.EventHandler(this.収録データ自動収集停止開始ToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(168, 6);
            this.toolStripSeparator18.Visible = false;
            // 
            // ログ出力ToolStripMenuItem
            // 
            this.ログ出力ToolStripMenuItem.Name = "ログ出力ToolStripMenuItem";
            this.ログ出力ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.ログ出力ToolStripMenuItem.Text = "ログ出力";
            this.ログ出力ToolStripMenuItem.Visible = false;
            this.ログ出力ToolStripMenuItem.Click += new System.EventHandler(this.エラーログ出力ToolStripMenuItem_Click);
            // 
            // cmsTransmitterMenu
            // 
            this.cmsTransmitterMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.送信器設定ToolStripMenuItem,
            this.toolStripSeparator6,
            this.中継器に設定ToolStripMenuItem,
            this.toolStripSeparator7,
            this.追加ToolStripMenuItem,
            this.無線テスト通信ToolStripMenuItem1,
            this.切り取りToolStripMenuItem,
            this.貼り付けToolStripMenuItem,
            this.削除ToolStripMenuItem1});
            this.cmsTransmitterMenu.Name = "contextMenuStrip1";
            this.cmsTransmitterMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsTransmitterMenu.ShowImageMargin = false;
            this.cmsTransmitterMenu.Size = new System.Drawing.Size(124, 170);
            this.cmsTransmitterMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTransmitterMenu_Opening);
            this.cmsTransmitterMenu.Opened += new System.EventHandler(this.cmsTransmitterMenu_Opened);
            // 
            // 送信器設定ToolStripMenuItem
            // 
            this.送信器設定ToolStripMenuItem.Name = "送信器設定ToolStripMenuItem";
            this.送信器設定ToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.送信器設定ToolStripMenuItem.Text = "送信器設定";
            this.送信器設定ToolStripMenuItem.Click += new System.EventHandler(this.送信器設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(120, 6);
            // 
            // 中継器に設定ToolStripMenuItem
            // 
            this.中継器に設定ToolStripMenuItem.Name = "中継器に設定ToolStripMenuItem";
            this.中継器に設定ToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.中継器に設定ToolStripMenuItem.Text = "中継器に変更";
            this.中継器に設定ToolStripMenuItem.Click += new System.EventHandler(this.中継器に設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(120, 6);
            // 
            // 追加ToolStripMenuItem
            // 
            this.追加ToolStripMenuItem.Name = "追加ToolStripMenuItem";
            this.追加ToolStripMenuItem.ShowShortcutKeys = false;
            this.追加ToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.追加ToolStripMenuItem.Text = "追加";
            this.追加ToolStripMenuItem.Visible = false;
            // 
            // 無線テスト通信ToolStripMenuItem1
            // 
            this.無線テスト通信ToolStripMenuItem1.Enabled = false;
            this.無線テスト通信ToolStripMenuItem1.Name = "無線テスト通信ToolStripMenuItem1";
            this.無線テスト通信ToolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
            this.無線テスト通信ToolStripMenuItem1.Text = "無線テスト通信";
            this.無線テスト通信ToolStripMenuItem1.Click += new System.EventHandler(this.無線テスト通信ToolStripMenuItem1_Click);
            // 
            // 切り取りToolStripMenuItem
            // 
            this.切り取りToolStripMenuItem.Name = "切り取りToolStripMenuItem";
            this.切り取りToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.切り取りToolStripMenuItem.Text = "切り取り";
            this.切り取りToolStripMenuItem.Visible = false;
            // 
            // 貼り付けToolStripMenuItem
            // 
            this.貼り付けToolStripMenuItem.Name = "貼り付けToolStripMenuItem";
            this.貼り付けToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.貼り付けToolStripMenuItem.Text = "貼り付け";
            this.貼り付けToolStripMenuItem.Visible = false;
            // 
            // 削除ToolStripMenuItem1
            // 
            this.削除ToolStripMenuItem1.Name = "削除ToolStripMenuItem1";
            this.削除ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.削除ToolStripMenuItem1.ShowShortcutKeys = false;
            this.削除ToolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
            this.削除ToolStripMenuItem1.Text = "削除";
            this.削除ToolStripMenuItem1.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
            // 
            // cmsReceiverMenu
            // 
            this.cmsReceiverMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.受信器設定ToolStripMenuItem,
            this.受信器接続再設定ToolStripMenuItem,
            this.toolStripSeparator13,
            this.無線経路保存ToolStripMenuItem,
            this.無線経路を元に戻すToolStripMenuItem,
            this.送信器を全て削除ToolStripMenuItem,
            this.toolStripSeparator12,
            this.受信器接点警報クリアRToolStripMenuItem,
            this.送信器登録ToolStripMenuItem,
            this.テストメール送信ToolStripMenuItem,
            this.toolStripSeparator16,
            this.メール履歴表示ToolStripMenuItem,
            this.時計履歴ToolStripMenuItem,
            this.toolStripSeparator17,
            this.送信器一括設定ToolStripMenuItem,
            this.無線経路をファイルに保存ToolStripMenuItem,
            this.無線経路をファイルから取り込むToolStripMenuItem,
            this.toolStripSeparator8,
            this.追加toolStripMenuItem1,
            this.貼り付けPToolStripMenuItem,
            this.受信器削除ToolStripMenuItem});
            this.cmsReceiverMenu.Name = "contextMenuStrip1";
            this.cmsReceiverMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsReceiverMenu.ShowImageMargin = false;
            this.cmsReceiverMenu.Size = new System.Drawing.Size(224, 386);
            this.cmsReceiverMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsReceiverMenu_Opening);
            // 
            // 受信器設定ToolStripMenuItem
            // 
            this.受信器設定ToolStripMenuItem.Name = "受信器設定ToolStripMenuItem";
            this.受信器設定ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.受信器設定ToolStripMenuItem.Text = "受信器設定";
            this.受信器設定ToolStripMenuItem.Click += new System.EventHandler(this.受信器設定ToolStripMenuItem_Click);
            // 
            // 受信器接続再設定ToolStripMenuItem
            // 
            this.受信器接続再設定ToolStripMenuItem.Name = "受信器接続再設定ToolStripMenuItem";
            this.受信器接続再設定ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.受信器接続再設定ToolStripMenuItem.Text = "受信器接続再設定";
            this.受信器接続再設定ToolStripMenuItem.Click += new System.EventHandler(this.受信器接続再設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(220, 6);
            // 
            // 無線経路保存ToolStripMenuItem
            // 
            this.無線経路保存ToolStripMenuItem.Name = "無線経路保存ToolStripMenuItem";
            this.無線経路保存ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.無線経路保存ToolStripMenuItem.Text = "無線経路保存";
            this.無線経路保存ToolStripMenuItem.Click += new System.EventHandler(this.無線経路保存ToolStripMenuItem_Click);
            this.無線経路保存ToolStripMenuItem.MouseEnter += new System.EventHandler(this.無線経路保存ToolStripMenuItem_MouseEnter);
            this.無線経路保存ToolStripMenuItem.MouseLeave += new System.EventHandler(this.無線経路保存ToolStripMenuItem_MouseLeave);
            // 
            // 無線経路を元に戻すToolStripMenuItem
            // 
            this.無線経路を元に戻すToolStripMenuItem.Enabled = false;
            this.無線経路を元に戻すToolStripMenuItem.Name = "無線経路を元に戻すToolStripMenuItem";
            this.無線経路を元に戻すToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.無線経路を元に戻すToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.無線経路を元に戻すToolStripMenuItem.Text = "無線経路を元に戻す";
            this.無線経路を元に戻すToolStripMenuItem.Click += new System.EventHandler(this.無線経路を元に戻すToolStripMenuItem_Click);
            this.無線経路を元に戻すToolStripMenuItem.MouseEnter += new System.EventHandler(this.無線経路を元に戻すToolStripMenuItem_MouseEnter);
            this.無線経路を元に戻すToolStripMenuItem.MouseLeave += new System.EventHandler(this.無線経路を元に戻すToolStripMenuItem_MouseLeave);
            // 
            // 送信器を全て削除ToolStripMenuItem
            // 
            this.送信器を全て削除ToolStripMenuItem.Name = "送信器を全て削除ToolStripMenuItem";
            this.送信器を全て削除ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.送信器を全て削除ToolStripMenuItem.Text = "送信器を全て削除（デバッグ専用）";
            this.送信器を全て削除ToolStripMenuItem.Visible = false;
            this.送信器を全て削除ToolStripMenuItem.Click += new System.EventHandler(this.送信器を全て削除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(220, 6);
            // 
            // 受信器接点警報クリアRToolStripMenuItem
            // 
            this.受信器接点警報クリアRToolStripMenuItem.Name = "受信器接点警報クリアRToolStripMenuItem";
            this.受信器接点警報クリアRToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.受信器接点警報クリアRToolStripMenuItem.Text = "受信器接点警報クリア";
            this.受信器接点警報クリアRToolStripMenuItem.Click += new System.EventHandler(this.受信器接点警報クリアToolStripMenuItem_Click);
            // 
            // 送信器登録ToolStripMenuItem
            // 
            this.送信器登録ToolStripMenuItem.Name = "送信器登録ToolStripMenuItem";
            this.送信器登録ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.送信器登録ToolStripMenuItem.Text = "送信器手動登録";
            this.送信器登録ToolStripMenuItem.Click += new System.EventHandler(this.送信器登録ToolStripMenuItem_Click);
            // 
            // テストメール送信ToolStripMenuItem
            // 
            this.テストメール送信ToolStripMenuItem.Name = "テストメール送信ToolStripMenuItem";
            this.テストメール送信ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.テストメール送信ToolStripMenuItem.Text = "テストメール送信";
            this.テストメール送信ToolStripMenuItem.Click += new System.EventHandler(this.テストメール送信ToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(220, 6);
            // 
            // メール履歴表示ToolStripMenuItem
            // 
            this.メール履歴表示ToolStripMenuItem.Name = "メール履歴表示ToolStripMenuItem";
            this.メール履歴表示ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.メール履歴表示ToolStripMenuItem.Text = "メール履歴";
            this.メール履歴表示ToolStripMenuItem.Click += new System.EventHandler(this.メール履歴表示ToolStripMenuItem_Click);
            // 
            // 時計履歴ToolStripMenuItem
            // 
            this.時計履歴ToolStripMenuItem.Name = "時計履歴ToolStripMenuItem";
            this.時計履歴ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.時計履歴ToolStripMenuItem.Text = "時計履歴";
            this.時計履歴ToolStripMenuItem.Click += new System.EventHandler(this.時計履歴ToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(220, 6);
            // 
            // 送信器一括設定ToolStripMenuItem
            // 
            this.送信器一括設定ToolStripMenuItem.Name = "送信器一括設定ToolStripMenuItem";
            this.送信器一括設定ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.送信器一括設定ToolStripMenuItem.Text = "送信器一括設定";
            this.送信器一括設定ToolStripMenuItem.Click += new System.EventHandler(this.送信器一括設定ToolStripMenuItem_Click);
            // 
            // 無線経路をファイルに保存ToolStripMenuItem
            // 
            this.無線経路をファイルに保存ToolStripMenuItem.Name = "無線経路をファイルに保存ToolStripMenuItem";
            this.無線経路をファイルに保存ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.無線経路をファイルに保存ToolStripMenuItem.Text = "無線経路をファイルに保存";
            this.無線経路をファイルに保存ToolStripMenuItem.Click += new System.EventHandler(this.無線経路をファイルに保存ToolStripMenuItem_Click);
            // 
            // 無線経路をファイルから取り込むToolStripMenuItem
            // 
            this.無線経路をファイルから取り込むToolStripMenuItem.Name = "無線経路をファイルから取り込むToolStripMenuItem";
            this.無線経路をファイルから取り込むToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.無線経路をファイルから取り込むToolStripMenuItem.Text = "無線経路をファイルから読み込み";
            this.無線経路をファイルから取り込むToolStripMenuItem.Click += new System.EventHandler(this.無線経路をファイルから取り込むToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(220, 6);
            // 
            // 追加toolStripMenuItem1
            // 
            this.追加toolStripMenuItem1.Name = "追加toolStripMenuItem1";
            this.追加toolStripMenuItem1.Size = new System.Drawing.Size(223, 22);
            this.追加toolStripMenuItem1.Text = "追加";
            this.追加toolStripMenuItem1.Visible = false;
            // 
            // 貼り付けPToolStripMenuItem
            // 
            this.貼り付けPToolStripMenuItem.Name = "貼り付けPToolStripMenuItem";
            this.貼り付けPToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.貼り付けPToolStripMenuItem.Text = "貼り付け";
            this.貼り付けPToolStripMenuItem.Visible = false;
            // 
            // 受信器削除ToolStripMenuItem
            // 
            this.受信器削除ToolStripMenuItem.Name = "受信器削除ToolStripMenuItem";
            this.受信器削除ToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.受信器削除ToolStripMenuItem.Text = "削除";
            this.受信器削除ToolStripMenuItem.Click += new System.EventHandler(this.受信器削除ToolStripMenuItem_Click);
            // 
            // cmsList
            // 
            this.cmsList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.削除ToolStripMenuItem2});
            this.cmsList.Name = "contextMenuStrip1";
            this.cmsList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsList.ShowImageMargin = false;
            this.cmsList.Size = new System.Drawing.Size(67, 26);
            this.cmsList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cmsList_Closed);
            this.cmsList.Opened += new System.EventHandler(this.cmsList_Opened);
            // 
            // 削除ToolStripMenuItem2
            // 
            this.削除ToolStripMenuItem2.Name = "削除ToolStripMenuItem2";
            this.削除ToolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.削除ToolStripMenuItem2.ShowShortcutKeys = false;
            this.削除ToolStripMenuItem2.Size = new System.Drawing.Size(66, 22);
            this.削除ToolStripMenuItem2.Text = "削除";
            this.削除ToolStripMenuItem2.Click += new System.EventHandler(this.削除ToolStripMenuItem2_Click);
            // 
            // lstRooting
            // 
            this.lstRooting.AllowDrop = true;
            this.lstRooting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstRooting.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lstRooting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstRooting.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstRooting.HideSelection = false;
            this.lstRooting.LargeImageList = this.imgList;
            this.lstRooting.Location = new System.Drawing.Point(0, 26);
            this.lstRooting.MultiSelect = false;
            this.lstRooting.Name = "lstRooting";
            this.lstRooting.Size = new System.Drawing.Size(144, 654);
            this.lstRooting.TabIndex = 2;
            this.lstRooting.UseCompatibleStateImageBehavior = false;
            this.lstRooting.View = System.Windows.Forms.View.List;
            this.lstRooting.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstRooting_ItemSelectionChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel1,
            this.statuslabel2,
            this.statuslabel3,
            this.statuslabel4,
            this.statuslabel5,
            this.statuslabel6,
            this.statusgraphic,
            this.statusreport});
            this.statusStrip1.Location = new System.Drawing.Point(0, 680);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1007, 22);
            this.statusStrip1.TabIndex = 41;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statuslabel1
            // 
            this.statuslabel1.AutoSize = false;
            this.statuslabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statuslabel1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.statuslabel1.Name = "statuslabel1";
            this.statuslabel1.Size = new System.Drawing.Size(350, 17);
            this.statuslabel1.Text = "メッセージ1";
            this.statuslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statuslabel2
            // 
            this.statuslabel2.Name = "statuslabel2";
            this.statuslabel2.Size = new System.Drawing.Size(56, 17);
            this.statuslabel2.Text = "メッセージ2";
            this.statuslabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statuslabel3
            // 
            this.statuslabel3.Name = "statuslabel3";
            this.statuslabel3.Size = new System.Drawing.Size(56, 17);
            this.statuslabel3.Text = "メッセージ3";
            // 
            // statuslabel4
            // 
            this.statuslabel4.Name = "statuslabel4";
            this.statuslabel4.Size = new System.Drawing.Size(56, 17);
            this.statuslabel4.Text = "メッセージ4";
            // 
            // statuslabel5
            // 
            this.statuslabel5.Name = "statuslabel5";
            this.statuslabel5.Size = new System.Drawing.Size(56, 17);
            this.statuslabel5.Text = "メッセージ5";
            // 
            // statuslabel6
            // 
            this.statuslabel6.Name = "statuslabel6";
            this.statuslabel6.Size = new System.Drawing.Size(56, 17);
            this.statuslabel6.Text = "メッセージ6";
            // 
            // statusgraphic
            // 
            this.statusgraphic.Name = "statusgraphic";
            this.statusgraphic.Size = new System.Drawing.Size(56, 17);
            this.statusgraphic.Text = "メッセージ7";
            // 
            // statusreport
            // 
            this.statusreport.Name = "statusreport";
            this.statusreport.Size = new System.Drawing.Size(56, 17);
            this.statusreport.Text = "メッセージ8";
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AutoSize = true;
            this.lblTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTimeOut.Location = new System.Drawing.Point(846, 8);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(103, 12);
            this.lblTimeOut.TabIndex = 42;
            this.lblTimeOut.Text = "無操作経過時間：";
            this.lblTimeOut.Visible = false;
            // 
            // 送信メールテキストToolStripMenuItem
            // 
            this.送信メールテキストToolStripMenuItem.Name = "送信メールテキストToolStripMenuItem";
            this.送信メールテキストToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.送信メールテキストToolStripMenuItem.Text = "送信メールテキスト";
            this.送信メールテキストToolStripMenuItem.Click += new System.EventHandler(this.送信メールテキストToolStripMenuItem_Click);
            // 
            // frmMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1007, 702);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.btnWarning);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.treeNetwork);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.lstRooting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmMenu";
            this.Text = "MD8srセキュリティ機能付きアプリケーションソフト Ethernet版";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMenu_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMenu_FormClosed);
            this.Load += new System.EventHandler(this.frmMenu_Load);
            this.Shown += new System.EventHandler(this.frmMenu_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMenu_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cmsPC.ResumeLayout(false);
            this.cmsTransmitterMenu.ResumeLayout(false);
            this.cmsReceiverMenu.ResumeLayout(false);
            this.cmsList.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

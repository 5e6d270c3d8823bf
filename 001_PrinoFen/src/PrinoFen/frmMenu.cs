/*
 * Runs the main menu window that starts the monitoring program, watches it on a timer and shuts it
 * down. Load shows a wait dialog and prepares the database according to the start mode; it closes
 * the form at once if a check or init step fails, then reads settings into the shared GlobalData
 * and builds the routing tree. Shown calls StartSystem and re-enables the window. tmrWatchLan_Tick
 * runs its watch steps in a fixed order on a timer thread, while many bool fields record which
 * jobs are running. Child forms are created on demand and handed the same GlobalData, ThreadDB and
 * routing tree. Closing asks for confirmation, waits for automatic collection and saves state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;

namespace PrinoFen
{
    public partial class frmMenu : ctl.BaseForm
    {
        #region フォームクラス

        /// <summary>
        /// 各フォームクラスを格納する変数
        /// </summary>
        public ChildForm m_frm;

        #endregion

        #region カウンタクラス

        /// <summary>
        /// カウンタクラスを格納する変数
        /// </summary>
        public Counter m_counter;

        #endregion

        #region 内部状態

        /// <summary>
        /// Set back to false when the user stops alarm flashing from the warning button.
        /// </summary>
        bool m_oneflush;

        ExTreeNode[] m_nodNoneTransmitter;

        /// <summary>
        /// Routing tree that receives the auto and manual logging flags and is handed to the
        /// data-read form. It must be assigned before p_IsLogAutoCollected or
        /// p_IsLogManualCollected is set, because their setters write into it.
        /// </summary>
        RoutingTree m_tree;

        /// <summary>
        /// Shared global data passed to the constructor; the same instance is handed to every child
        /// form opened from this menu and is read by the timer callback.
        /// </summary>
        GlobalData m_data;

        /// <summary>
        /// Message-box helper used for the exit confirmation, the alarm-flashing prompt and the
        /// missing-executable notice.
        /// </summary>
        Message m_msg = new Message();

        /// <summary>
        /// Watch timer disposed in FormClosing. If Dispose throws there, the exception is only
        /// logged and m_isautoreport is left unchanged.
        /// </summary>
        System.Threading.Timer m_tmrWatch;

        /// <summary>
        /// Set when Windows sends WM_QUERYENDSESSION. FormClosing then returns once without
        /// prompting or saving, and resets the flag so a later close is handled normally.
        /// </summary>
        bool m_systemShutdown;

        bool m_iskey;

        ExTreeNode m_nodeCopy;

        /// <summary>
        /// Set to true as soon as closing is confirmed, before child forms are told to close.
        /// </summary>
        bool m_isrBloadCastReConnEnd;

        bool m_isrBloadCastAutoReg;

        bool m_isItiranHtml;

        bool m_isItiranCSV;

        bool m_isautomailstart;

        bool m_islogOneCollect;

        bool m_islogDataAuto;

        bool m_islogcollectwatch;

        bool m_isLoginForm;

        bool m_isFtpOne;

        bool m_isFtpFtpStart;

        bool m_isFtpDataSend;

        bool m_isBackUpOne;

        bool m_isBackUpStart;

        bool m_isautodayreportstart;

        bool m_isautomonthreportstart;

        bool m_isAutoReport;

        bool m_isautocsvstart;

        bool m_IsRestore;

        bool m_IsRestoreOK;

        #endregion

        #region コントロール

        /// <summary>
        /// Designer-created controls. ToolStripMenuItem_Paint compares their Name values to choose
        /// the status-bar text, so renaming an item also changes which text it gets.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 終了ToolStripMenuItem;
        private ctl.FlushButton btnWarning;
        private ToolStripSeparator toolStripSeparator5;
        private ToolTip toolTip1;
        private ToolStripMenuItem Modbus出力ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem 警報データToolStripMenuItem;
        private ImageList imgList;
        private ContextMenuStrip cmsPC;
        private ToolStripMenuItem PC設定ToolStripMenuItem;
        private ToolStripMenuItem 送信器設定ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem 中継器に設定ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem 追加ToolStripMenuItem;
        private ToolStripMenuItem 無線テスト通信ToolStripMenuItem1;
        private ToolStripMenuItem 切り取りToolStripMenuItem;
        private ToolStripMenuItem 貼り付けToolStripMenuItem;
        private ToolStripMenuItem 削除ToolStripMenuItem1;
        private ContextMenuStrip cmsReceiverMenu;
        private ToolStripMenuItem 受信器設定ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem 追加toolStripMenuItem1;
        private ToolStripMenuItem 貼り付けPToolStripMenuItem;
        private ToolStripMenuItem 受信器削除ToolStripMenuItem;
        private ToolStripMenuItem 削除ToolStripMenuItem2;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statuslabel1;
        private ToolStripMenuItem 収録データテキストToolStripMenuItem;
        private ToolStripMenuItem 通信トリガ監視ToolStripMenuItem;
        private ToolStripMenuItem リセットToolStripMenuItem;
        private ToolStripStatusLabel statuslabel4;
        private ToolStripStatusLabel statuslabel3;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem SQLServerDb手動保存ToolStripMenuItem;
        private ToolStripMenuItem ヘルプToolStripMenuItem;
        private ToolStripMenuItem 取扱説明書の表示ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private ToolStripMenuItem 収録データファイルの分割ToolStripMenuItem;
        private ToolStripMenuItem 収録データファイルの結合ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem ユーザ管理ToolStripMenuItem;
        private ToolStripMenuItem ログインアウトToolStripMenuItem;
        private ToolStripMenuItem 履歴ToolStripMenuItem;
        private ToolStripMenuItem 操作履歴ToolStripMenuItem;
        private ToolStripMenuItem 警報履歴ToolStripMenuItem;
        private ToolStripMenuItem セキュリティToolStripMenuItem;
        private ToolStripMenuItem 電子記録署名ToolStripMenuItem;
        private Label lblTimeOut;
        private ToolStripMenuItem 履歴一括追加ToolStripMenuItem;
        private ToolStripMenuItem 送信器手動登録ToolStripMenuItem;
        private ToolStripMenuItem システムバックアップToolStripMenuItem;
        private ToolStripMenuItem バックアップファイルの確認と復元ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem テストメール送信ToolStripMenuItem;
        private ToolStripMenuItem 受信器接続再設定ToolStripMenuItem;
        private ToolStripMenuItem 受信器自動登録ToolStripMenuItem;
        private ToolStripMenuItem 受信器手動登録ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem 無線経路保存ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem 収録データ自動収集停止開始ToolStripMenuItem;
        private ToolStripMenuItem 自動システムバックアップファイルの出力ToolStripMenuItem;
        private ToolStripMenuItem メール履歴表示ToolStripMenuItem;
        private ToolStripMenuItem 時計履歴ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripStatusLabel statuslabel5;
        private ToolStripMenuItem 送信器を全て削除ToolStripMenuItem;
        private ContextMenuStrip cmsList;
        private ContextMenuStrip cmsTransmitterMenu;
        private ToolStripMenuItem CSV出力ToolStripMenuItem;
        private ToolStripMenuItem 一覧ToolStripMenuItem;
        private ToolStripMenuItem 収録データ収集DToolStripMenuItem;
        private ListView lstRooting;
        private ExTreeView treeNetwork;
        private MenuStrip menuStrip1;
        public ToolStripStatusLabel statuslabel2;
        private ToolStripMenuItem 操作ToolStripMenuItem;
        private ToolStripMenuItem トレンドグラフToolStripMenuItem;
        private ToolStripMenuItem 管理ToolStripMenuItem;
        private ToolStripMenuItem デバッグToolStripMenuItem;
        private ToolStripMenuItem 受信器接点警報クリアRToolStripMenuItem;
        private ToolStripMenuItem 送信器登録ToolStripMenuItem;
        private ToolStripMenuItem 無線経路を元に戻すToolStripMenuItem;
        private ToolStripMenuItem 送信器一括設定ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem 無線経路をファイルに保存ToolStripMenuItem;
        private ToolStripMenuItem 無線経路をファイルから取り込むToolStripMenuItem;
        private ToolStripMenuItem ログ出力ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem SQLServer電子記録保存ToolStripMenuItem;
        private ToolStripStatusLabel statuslabel6;
        private ToolStripMenuItem グラフィックモニタToolStripMenuItem;
        private ToolStripMenuItem 日報月報出力ToolStripMenuItem;
        private ToolStripStatusLabel statusgraphic;
        private ToolStripStatusLabel statusreport;
        private ToolStripMenuItem 送信メールテキストToolStripMenuItem;

        #endregion

        #region フラグ

        /// <summary>
        /// 収録データ自動収集状態を格納する変数
        /// </summary>
        bool m_islogautocollected = false;

        /// <summary>
        /// 収録データ自動収集状態を格納するプロパティ
        /// </summary>
        public bool p_IsLogAutoCollected
        {
            // Returns only the backing field; the copy held by the routing tree is not read back.
            get { return m_islogautocollected; }
            set 
            { 
                // FormClosing polls this backing field and waits until it turns false, so the
                // collecting code has to clear it through this property when it ends.
                m_islogautocollected = value;
                // Mirrored into the routing tree so it sees the same automatic collection state as
                // the menu; m_tree must be non-null at this point.
                m_tree.p_isAutoLogging = m_islogautocollected;
            }
        }

        /// <summary>
        /// 収録データ手動収集状態を格納する変数
        /// </summary>
        bool m_islogmanualcollected = false;

        /// <summary>
        /// 収録データ手動収集状態を格納するするプロパティ
        /// </summary>
        public bool p_IsLogManualCollected
        {
            get { return m_islogmanualcollected; }
            set 
            { 
                // Stored here first, then copied to the routing tree, so both always hold the same
                // manual collection state.
                m_islogmanualcollected = value;
                // Same mirroring as the automatic flag; m_tree must be non-null when this setter
                // runs.
                m_tree.p_isManualLogging = m_islogmanualcollected;
            }
        }

        /// <summary>
        /// CSV出力中状態を格納する変数
        /// </summary>
        bool m_iscsvwrite = false;

        /// <summary>
        /// CSV出力中状態を格納するプロパティ
        /// </summary>
        public bool p_IsCSVWrite
        {
            get { return m_iscsvwrite; }
            set { m_iscsvwrite = value; }
        }

        /// <summary>
        /// システムトバックアップ中状態を格納する変数
        /// </summary>
        bool m_isBackUpAuto = false;

        /// <summary>
        /// システムバックアップ中状態を格納するプロパティ
        /// </summary>
        public bool p_IsBackUpAuto
        {
            get { return m_isBackUpAuto; }
            set { m_isBackUpAuto = value; }
        }

        /// <summary>
        /// データベースサイズチェック中状態を格納する変数
        /// </summary>
        bool m_isDBSize = false;

        /// <summary>
        /// データベースサイズチェック中状態を格納するプロパティ
        /// </summary>
        public bool p_IsDBSize
        {
            get { return m_isDBSize; }
            set { m_isDBSize = value; }
        }


        /// <summary>
        /// グラフの印刷中状態を格納する変数
        /// </summary>
        bool m_isgraphprint = false;

        /// <summary>
        /// グラフの印刷中状態を格納するプロパティ
        /// </summary>
        public bool p_IsGraphPrint
        {
            get { return m_isgraphprint; }
            set { m_isgraphprint = value; }
        }

        /// <summary>
        /// インポート中状態を格納する変数
        /// </summary>
        bool m_isimport = false;

        /// <summary>
        /// インポート中状態を格納するプロパティ
        /// </summary>
        public bool p_IsImport
        {
            get { return m_isimport; }
            set { m_isimport = value; }
        }

        /// <summary>
        /// エクスポート中状態を格納する変数
        /// </summary>
        bool m_isexport = false;

        /// <summary>
        /// エクスポート中状態を格納するプロパティ
        /// </summary>
        public bool p_IsExport
        {
            get { return m_isexport; }
            set { m_isexport = value; }
        }

        /// <summary>
        /// テキスト収録停止中状態を格納する変数
        /// </summary>
        bool m_logcancel = false;

        /// <summary>
        /// テキスト収録停止中状態を格納するプロパティ
        /// </summary>
        public bool p_IsLogCancel
        {
            get { return m_logcancel; }
            set { m_logcancel = value; }
        }

        /// <summary>
        /// 監視の動作/停止状態を格納するプロパティ
        /// </summary>
        public bool p_IsWatch
        {
            // Forwards to the counter object, so m_counter must exist before this property is read
            // or set; frmMenu_Shown clears it before StartSystem.
            get { return m_counter.isWatch; }
            set { m_counter.isWatch = value; }
        }

        /// <summary>
        /// 監視力ウンタの停止状態を格納する変数
        /// </summary>
        bool m_isWatchStop = false;

        /// <summary>
        /// 定時刻監視カウンタの停止状態を格納するプロパティ
        /// </summary>
        public bool p_IsWatchStop
        {
            // When true, tmrWatchLan_Tick returns before refreshing BaseTime or running any watch
            // step, so the counter does not advance either.
            get { return m_isWatchStop; }
            set { m_isWatchStop = value; }
        }

        /// <summary>
        /// 監視エラー状態を格納する変数
        /// </summary>
        bool m_isWatchError = false;

        /// <summary>
        /// 監視エラー状態を格納するプロパティ
        /// </summary>
        public bool p_IsWatchError
        {
            // Read-only here; only code inside the class can change it.
            get { return m_isWatchError; }
        }

        /// <summary>
        /// 端末フラグ取得状態を格納する変数
        /// </summary>
        bool m_isTerminalFlagRead = false;

        /// <summary>
        /// 端末フラグ取得状態を格納するプロパティ
        /// </summary>
        public bool p_IsTerminalFlagRead
        {
            get { return m_isTerminalFlagRead; }
            set { m_isTerminalFlagRead = value; }
        }

        #endregion

        #region ユーザタイムアウト設定

        /// <summary>
        /// ユーザタイムアウト時刻を格納する変数
        /// </summary>
        DateTime m_dtUserTimeOut = DateTime.Now;

        /// <summary>
        /// ユーザの操作によるタイムアウト時刻を格納するプロパティ
        /// </summary>
        public DateTime dtUserTimeOut
        {
            // Holds the time used for the no-operation check; the setter lets other forms move it
            // forward.
            get { return m_dtUserTimeOut; }
            set { m_dtUserTimeOut = value; }
        }

        #endregion

        #region 一覧のメール通知設定

        /// <summary>
        /// Starts as true, meaning one-time mail notice for the list screen is on until someone
        /// turns it off.
        /// </summary>
        bool m_isitiranonemail = true;

        /// <summary>
        /// 一覧の受信時メール通知の有無を格納するプロパティ
        /// </summary>
        public bool IsItiranOneMail
        {
            get { return m_isitiranonemail; }
            set { m_isitiranonemail = value; }
        }

        #endregion

        #region 各クラスの定義

        /// <summary>
        /// データベース処理用スレッドクラスを格納する変数
        /// </summary>
        ThreadDB m_dbthread = new ThreadDB();

        /// <summary>
        /// バックアップ用ノード情報格納する変数
        /// </summary>
        ExTreeNode m_nodPC = new ExTreeNode();

        #endregion

        #region 再起動フラグ

        /// <summary>
        /// 再起動取得用変数
        /// </summary>
        bool m_isRestart = false;

        /// <summary>
        /// 再起動取得用プロパティ
        /// </summary>
        public bool IsRestart
        {
            get { return m_isRestart; }
            set { m_isRestart = value; }
        }
        #endregion
        
        #region フォームクローズ時の問合せフラグ変数

        /// <summary>
        /// フォームクローズ時の問合せフラグ変数
        /// </summary>
        bool m_isCloseCheck = true;

        #endregion

        #region 変数

        string m_strversion = string.Empty;

        /// <summary>
        /// Used as the caption of the exit confirmation box in FormClosing.
        /// </summary>
        string m_title = string.Empty;

        /// <summary>
        /// Message filter given this form as MenuForm and registered application-wide during Load.
        /// </summary>
        MessageFilter m_messageFiletr = new MessageFilter();

        /// <summary>
        /// Starts as Normal but is always overwritten by the constructor. Load uses it to choose
        /// between table checks, InitProcess and a direct read of the database.
        /// </summary>
        STARTMODE m_startmode = STARTMODE.Normal;

        /// <summary>
        /// Backup path handed to InitProcess together with the start mode.
        /// </summary>
        string m_restorepath = string.Empty;

        #endregion

        #region　クラス変数

        //PC設定フォームクラスを格納する変数
        frmPCSetting m_frmPCSetting = new frmPCSetting();

        //受信器設定フォームクラスを格納する変数
        frmReceiverSetting m_frmReceiverSetting = new frmReceiverSetting();

        //送信器設定一括フォームクラスを格納する変数
        frmTransmitterSettingAll m_frmTransmitterAll = new frmTransmitterSettingAll();

        //送信器設定フォームクラスを格納する変数
        frmTransmitterSetting m_frmTransmitter = new frmTransmitterSetting();

        //無線テスト通信フォームクラスを格納する変数
        frmManualCom m_frmManual = new frmManualCom();

        //メニューボタンの有効/無効の動作フラグ変数
        bool m_isListEnable = true;

        //送信器登録フォームクラスを格納する変数
        frmTransmitterManualReg m_frmTransmitterManualReg = new frmTransmitterManualReg();

        //収録データ処理用フォームクラス出力する変数
        ArrayList _arReceiver = new ArrayList();

        //警報出力オブジェクト
        AlarmOutput m_alarmoutput = new AlarmOutput();

        //プログラム内情報格納オブジェクト
        LogDataCollection m_logdatacollection = new LogDataCollection();

        #endregion

        #region 時刻トリガによる日/月報自動出力用変数

        //日報月報自動作成チェック用フラグ
        bool m_isautoreport = true;

        //グラフ表示フォーム
        frmGraph m_graphreport = new frmGraph();

        //日報用変数
        bool m_isonedayreport = true;

        //月報用変数
        bool m_isonemonthreport = true;

        //日報対象の24時間単位履歴リスト
        List<int> m_daymonth = new List<int>();

        //日報月報時刻トリガ監視用フラグ
        bool m_isreportwatch = true;

        //収録データ用グラフ表示形式　
        GraphData m_graph = new GraphData();

        //日報月報用周辺情報
        ReportSetting m_rts = new ReportSetting();

        //収録データ用表示形式
        ReportData m_rpt = new ReportData();

        #endregion

        bool m_isonecsv = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        /// <param name="startmode"></param>
        /// <param name="restorepath"></param>
        public frmMenu(GlobalData data, STARTMODE startmode, string restorepath)
        {
            // Must run before any control is touched, because the lines below hide menu items and
            // change the caption.
            InitializeComponent();

            // The instance passed in is kept, not copied, so child forms and this menu share and
            // change the same data.
            m_data = data;

            m_startmode = startmode;

            m_restorepath = restorepath;

            // Logs logoff and shutdown. The handler is removed again in frmMenu_FormClosed,
            // because SystemEvents is static and would otherwise keep a reference to this form.
            SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);

            // Records suspend and resume of the PC in the operation history.
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

            // Requires at least three dot-separated parts; a version with fewer parts makes
            // version[2] throw.
            string[] version = Application.ProductVersion.Split('.');

            this.m_strversion = String.Format(" {0}.{1}{2}", version[0], version[1], version[2]);

            this.Text += this.m_strversion;

            // These menu items start hidden, whatever the designer settings are.
            デバッグToolStripMenuItem.Visible = false;
            自動システムバックアップファイルの出力ToolStripMenuItem.Visible = false;
            管理ToolStripMenuItem.Visible = false;
            バックアップファイルの確認と復元ToolStripMenuItem.Visible = false;
            電子記録署名ToolStripMenuItem.Visible = false;

            // The timeout label starts hidden.
            lblTimeOut.Visible = false;

            Title();

            // Three exception handlers are registered: two on AppDomain.UnhandledException
            // (MyHandler and CurrentDomain_UnhandledException), so each such exception is logged
            // twice, and one on Application.ThreadException for UI-thread exceptions.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new System.UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        /// <summary>
        /// スレッドエラー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Logs the exception only; with a ThreadException handler attached, Windows Forms does
            // not show its default error dialog.
            m_debug.DebugLog("ThreadException", e.Exception);
        }

        /// <summary>
        /// 全般的なデバッグ用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Marshals the logging onto the UI thread with BeginInvoke, so it runs later and needs
            // the form's window handle to exist.
            this.BeginInvoke(
                (MethodInvoker)(() =>
                {
                    // ExceptionObject is typed object; the cast assumes it is an Exception.
                    Exception ex = (Exception)e.ExceptionObject;
                    m_debug.DebugLog("UnhandledException", ex);
                }
                ));
        }

        /// <summary>
        /// 全般的なデバッグ用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // Same asynchronous UI-thread logging as CurrentDomain_UnhandledException, with a
            // different tag in the log.
            this.BeginInvoke(
                (MethodInvoker)(() =>
                {
                    Exception ex = (Exception)args.ExceptionObject;
                    m_debug.DebugLog("MyHandler caught", ex);
                }
                ));
        }


        /// <summary>
        /// ＯＳイベント ユーザ操作/ＯＳシャットダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            string strWork = string.Empty;
            string str = string.Empty;
            // Only Logoff and SystemShutdown produce a text; any other reason leaves str empty and
            // nothing is recorded.
            if (e.Reason == SessionEndReasons.Logoff)
            {
                str = "PCユーザログオフ";
            }
            else if (e.Reason == SessionEndReasons.SystemShutdown)
            {
                str = "PCシャットダウン";
            }
            else
            {
                str = string.Empty;
            }

            if (str != string.Empty)
            {
                // Writes to both the debug log and, through the DB thread, the operation history.
                m_debug.LogWrite("OS動作", str);
                // User ID and name are left empty because the entry is an OS event, not tied to a
                // logged-in user.
                string sWork1 = string.Empty;
                string sWork2 = string.Empty;
                m_dbthread.OperationHistoryThread(sWork1, sWork2, "OS動作", str, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// ＯＳイベント ユーザ操作中断/復帰
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            string str = string.Empty;

            // Only Suspend and Resume set str; StatusChange writes to the console and is not
            // recorded.
            switch (e.Mode)
            {
                case PowerModes.StatusChange:
                    Console.WriteLine("電源の状態が変化しました。");
                    break;

                case PowerModes.Suspend:
                    str = "PCが中断状態";
                    break;
                case PowerModes.Resume:
                    str = "PCが中断状態から復帰";
                    break;
            }

            // An empty str, as with StatusChange, skips the history entry.
            if (str != string.Empty)
            {
                string sWork1 = string.Empty;
                string sWork2 = string.Empty;
                m_dbthread.OperationHistoryThread(sWork1, sWork2, "OS動作", str, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// フォームメッセージ
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Standard Win32 message codes: WM_QUERYENDSESSION asks whether Windows may end the
            // session, and WM_DEVICECHANGE carries device events named by the DBT_ values in
            // WParam.
            const int WM_QUERYENDSESSION = 0x0011;
            const int WM_DEVICECHANGE = 0x0219;
            const int DBT_DEVICEARRIVAL = 0x8000;
            const int DBT_DEVICEQUERYREMOVE = 0x8001;
            const int DBT_DEVICEQUERYREMOVEFAILED = 0x8002;
            const int DBT_DEVICEREMOVEPENDING = 0x8003;
            const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

            try
            {
                string strlog = string.Empty;
                switch (m.Msg)
                {
                    // Only flags the shutdown; the message still goes to base.WndProc, so the
                    // normal close sequence follows and FormClosing sees the flag.
                    case WM_QUERYENDSESSION:
                        m_systemShutdown = true;
                        break;
                    case WM_DEVICECHANGE:
                        // The inner switch breaks for every listed device event, so device
                        // messages reach the base handler unchanged.
                        Int32 val32 = m.WParam.ToInt32();
                        switch (val32)
                        {
                            case DBT_DEVICEARRIVAL:
                            case DBT_DEVICEQUERYREMOVE:
                            case DBT_DEVICEQUERYREMOVEFAILED:
                            case DBT_DEVICEREMOVEPENDING:
                            case DBT_DEVICEREMOVECOMPLETE:
                                break;
                        }
                        break;
                }
                // Every message has to reach the base handler, or the form loses default painting,
                // input and close handling.
                base.WndProc(ref m);
            }
            catch (ObjectDisposedException objex)
            {

                // A message arriving while the form is being disposed is logged in the same way as
                // any other exception rather than rethrown.
                m_debug.DebugLog("WndProc", objex);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("WndProc", ex);
            }
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMenu_Load(object sender, EventArgs e)
        {
            LogDataDb cls = new LogDataDb();

            #region メッセージフィルター

            // The filter is given this form before it is registered, so it can reach the menu once
            // it starts receiving messages.
            m_messageFiletr.MenuForm = this;

            Application.AddMessageFilter(m_messageFiletr);

            #endregion

            // Disables input during startup; frmMenu_Shown re-enables it on both its normal path
            // and its aborted-load path.
            this.Enabled = false;

            frmStartWait frmDump = new frmStartWait();
            // TopMost keeps the wait dialog above other windows while the long startup steps run.
            frmDump.TopMost = true;
            frmDump.Show();

            // A restore start skips the table checks, since the restore itself rebuilds the
            // database contents.
            if (m_startmode != STARTMODE.Restore)
            {
                cls.ItiranTableCheck();

                if (!InitTableCheck())
                {
                    // Clearing m_isCloseCheck lets FormClosing close without the exit prompt or
                    // shutdown work, and makes frmMenu_Shown return early.
                    m_isCloseCheck = false;
                    frmDump.Close();
                    this.Visible = false;

                    this.Close();

                    return;
                }
            }

            //サーバ自動起動処理
            if (m_startmode != STARTMODE.Exist)
            {
                // A new database (Normal) gets the default settings, a restore start restores the
                // backup; only an existing database goes straight to reading its data.
                if (!InitProcess(frmDump, m_startmode, m_restorepath))
                {
                    // Same abort path as a failed table check: the close prompt is suppressed and
                    // the form closes.
                    m_isCloseCheck = false;
                    frmDump.Close();

                    this.Close();

                    return;
                }
            }

            // These calls run after the database has been checked or initialised and before
            // InitGetDBData reads from it.
            cls.TransmitterSettingColumnAdd();
            cls.GraphColumnAdd();

            // A failed read aborts startup like the earlier checks, since the later steps rely on
            // the loaded data.
            if (!InitGetDBData())
            {
                m_isCloseCheck = false;
                frmDump.Close();

                this.Close();

                return;
            }

            //データベースバージョン確認
            if (m_data.PC.DBVersion < 512)
            {
                // Versions below 512 are raised to 512; equal or higher versions are left as they
                // are.
                cls.UpdateDBVersion(512);
            }



            // Runs after the database read, so it works on the loaded settings.
            InitData();

            // These two items are hidden after data is loaded, so the graphic monitor and report
            // menus do not appear at startup.
            グラフィックモニタToolStripMenuItem.Visible = false;
            日報月報出力ToolStripMenuItem.Visible = false;

            //ノード・IDを取得する
            m_dbthread.ReadIDThread(m_data.PC);

            // Gives BaseTime a start value; each timer tick overwrites it with the current time.
            m_data.PC.BaseTime = DateTime.Now;

            // Makes the same AralrmFulshingUpdate(false) call as stopping alarm flashing by hand,
            // so startup begins with that state cleared before WarningState(Alarm.Start).
            cls.AralrmFulshingUpdate(false);

            WarningState(Alarm.Start);

            // The wait dialog is passed in and closed only after the tree is built, so it stays
            // visible during the build.
            RootingTreeInitLAN(frmDump);
            frmDump.Close();

            // Blocks the UI thread for 200 ms before the menu is activated.
            System.Threading.Thread.Sleep(200);

            this.Activate();
        }


        /// <summary>
        /// サーバ自動起動処理 表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMenu_Shown(object sender, EventArgs e)
        {
            // Load aborted and is already closing the form; only re-enable it and skip system
            // start.
            if (m_isCloseCheck == false)
            {
                this.Enabled = true;
                return;
            }

            // Counter is zeroed and watching turned off before StartSystem, so the system starts
            // from a clean count.
            m_counter.CountZero();
            m_counter.isWatch = false;
            StartSystem();

            System.Threading.Thread.Sleep(200);

            this.Focus();

            // Runs the SQL database check with this form as owner; the false argument is passed
            // through as it stands.
            SQLDBCheck(this, false);

            // Input is enabled only after start and the database check finish, so no menu can be
            // used earlier.
            this.Enabled = true;

            // Clears the user, so no one is logged in once startup ends.
            m_data.User.UserID = string.Empty;
            m_data.User.FullName = string.Empty;

        }

        #region フォームクローズ

        /// <summary>
        /// フォームクローズ中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // During a Windows shutdown the form closes without a prompt, without waiting for
            // collection and without saving state.
            if (m_systemShutdown)
            {
                m_systemShutdown = false;
                return;
            }

            // Set when Load aborted; closing proceeds with no prompt and no shutdown steps.
            if (m_isCloseCheck == false)
            {
                e.Cancel = false;
                return;
            }

            //終了ボタン使用不可時にはクローズしない
            if (終了ToolStripMenuItem.Enabled == false)
            {
                // A disabled exit item blocks every close here, including the title-bar close
                // button.
                e.Cancel = true;
                return;
            }

            // A restart closes without asking the user.
            if (!m_isRestart)
            {
                // A centred, owned dummy form is the message box owner, so the prompt appears
                // centred on the screen.
                m_frm.Dummy = new Form();
                m_frm.Dummy.StartPosition = FormStartPosition.CenterScreen;
                m_frm.Dummy.Owner = this;
                // Answering No cancels the close, and none of the shutdown steps below run.
                if (m_msg.MessageShowDefault1(m_frm.Dummy,
                    "アプリケーションソフトを終了してよろしいですか？", m_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            m_isrBloadCastReConnEnd = true;//受信器再設定解除

            // Tells the shared log collection object to stop, so a running collection can end
            // before the wait loop below.
            m_logdatacollection.p_IsLogCancel = true;

            // Disabling the form blocks user input while DoEvents runs in the wait loop.
            this.Enabled = false;

            //子フォームの処理を中止し、クローズさせる
            m_frm.IsClose = true;

            #region 自動収録終了までの待ち時間

            DateTime dtwaittime = DateTime.Now;
            if (m_islogautocollected)
            {
                // Only a running automatic collection is asked to stop through the PC settings as
                // well.
                m_data.PC.IsLogCollectStop = true;
                m_logdatacollection.p_IsLogCancel = true;
            }

            dtwaittime = DateTime.Now;
            // Polls every 100 ms and pumps messages with DoEvents so collection code that runs on
            // the UI thread can finish and clear the flag. If it ends after 5 s the loop exits
            // after about 50 passes; if it never ends, the loop gives up after 180 s and closing
            // goes on.
            while (m_islogautocollected)
            {
                if ((DateTime.Now - dtwaittime).TotalSeconds > 180)
                {
                    break;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            #endregion

            try
            {
                // Stops further tmrWatchLan_Tick calls; ticks already running are not waited for.
                m_tmrWatch.Dispose();

                m_isautoreport = false;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            finally
            {
                // The finally block runs even when disposing the timer throws, so the saving steps
                // below always run.
                m_counter.isWatch = false;

                // A restart skips saving unregistered transmitters and receiver event times.
                if (!m_isRestart)
                {
                    SaveUnRegTransmitterLAN();//未登録送信器を一時的に保存

                    #region 受信器イベント時刻情報を最新に更新

                    using (LogDataDb db = new LogDataDb())
                    {
                        // Updates each receiver's event time in turn; an empty receiver array
                        // writes nothing.
                        for (int i = 0; i < m_data.Receiver.Length; i++)
                        {
                            db.UpdateEventTime(m_data.Receiver[i]);
                        }
                    }

                    #endregion
                }

                #region アプリケーションの終了動作ログ

                using (LogDataDb db = new LogDataDb())
                {
                    // The exit entry is written on every close that gets this far, restart
                    // included; user ID and name may be empty when no one is logged in.
                    db.InsertOperationHistory(
                         m_data.User.UserID,
                         m_data.User.FullName,
                         "アプリケーションの起動/終了",
                         "アプリケーションの終了",
                         "");
                }

                #endregion
            }
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes only the SessionEnding handler.
            SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);
        }

        #endregion

        #region 警報フラッシング

        /// <summary>
        /// 警報フラッシング停止クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWarning_Click(object sender, EventArgs e)
        {
            // The confirmation appears only while the button reads "警報発生"; because &&
            // short-circuits, any other text returns without a dialog.
            if (btnWarning.Text == "警報発生" && m_msg.MessageShowDefault2(this,
                    "警報フラッシングを停止しますか？", "警報フラッシング", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
            {
                // Release is shown first, then the batch call is made on a new AlarmOutput
                // instance, not on m_alarmoutput.
                WarningState(Alarm.Release);
                new AlarmOutput().CallBatchExe(false);
                m_oneflush = false;
                LogDataDb db = new LogDataDb();
                // Clears the flashing state in the database so a restart does not bring flashing
                // back.
                db.AralrmFulshingUpdate(false);
                // The stop is recorded under the current user, who may be empty if no one is
                // logged in.
                db.InsertOperationHistory(
                   m_data.User.UserID,
                   m_data.User.FullName,
                   "PC設定",
                   "警報フラッシングの停止",
                   string.Empty,
                   string.Empty);
            }
        }

        #endregion

        #region ネットワーク監視処理

        /// <summary>
        /// タイマー監視処理(LANバージョン)
        /// </summary>
        private void tmrWatchLan_Tick(Object StateObj)
        {
            // Runs on a timer thread, not the UI thread. An exception in any step skips the steps
            // after it and the counter update, and is only logged.
            try
            {
                // Set by FormClosing, so ticks during shutdown do nothing.
                if (m_frm.IsClose)
                {
                    return;
                }

                //定時刻監視停止用
                if (m_isWatchStop)
                {
                    return;
                }

                // BaseTime is refreshed once per tick before the watch steps, so all steps in the
                // same tick see the same time.
                m_data.PC.BaseTime = DateTime.Now;

                // The steps run one after another in this order on each tick. A step that takes
                // long delays the later ones, and a step that throws stops the rest of the tick.
                WatchStatus();

                WatchAutoLogCollect();

                //警報発生指示用
                LogDataLossWarningWatch();

                //収録データのFTP送信
                WatchFTPSend();

                WriteMonitorDataMail();

                WatchCSVAutoSave();

                WatchAlarmFulshing();

                //自動バックアップ
                WatchBackupCheck();

                //無操作ログアウト・ユーザーロック解除
                UserLogOutCheck();
                UserLockOutCheck();

                // The counter advances by the receiver count only after every step has finished
                // without an exception.
                m_counter.CountUp(m_data.Receiver.Length);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            finally
            {
                //少しだけウエイトを与える（タイマーのスレッドなので DoEvents は呼ばない：mono では画面のスレッドと競合して落ちる）
                System.Threading.Thread.Sleep(1);
            }
        }

        #endregion

        #region メニューバーステータスメッセージ

        /// <summary>
        /// ステータスメニューバー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuStrip1_MenuDeactivate(object sender, EventArgs e)
        {
            // Clears the status text when the menu closes, undoing whatever
            // ToolStripMenuItem_Paint last wrote.
            Status1Clear();
        }

        /// <summary>
        /// ステータスメニューバー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Paint(object sender, PaintEventArgs e)
        {
            // The cast requires that this handler is attached only to ToolStripMenuItem controls.
            ToolStripMenuItem tmi = (ToolStripMenuItem)sender;

            // Only the highlighted item sets text. Items are matched by Name and the first match
            // returns, while unmatched items leave the status text unchanged.
            if (tmi.Selected)
            {
                if (tmi.Name == 一覧ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "一覧画面を表示する";
                    return;
                }

                if (tmi.Name == CSV出力ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "収録データのCSV出力を行う";
                    return;
                }

                if (tmi.Name == トレンドグラフToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "トレンドグラフを表示する";
                    return;
                }

                if (tmi.Name == 電子記録署名ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "電子記録に署名を追加する";
                    return;
                }

                if (tmi.Name == 収録データ収集DToolStripMenuItem.Name)
                {
                    // The hint depends on whether the data-read window is open, matching what the
                    // click handler does in each case.
                    if (!m_frm.DataRead.Visible)
                    {
                        this.statuslabel1.Text = "収録データの収集を手動で行う";
                        return;
                    }
                    else
                    {
                        this.statuslabel1.Text = "収録データ収集画面を表示する";
                        return;
                    }
                }

                if (tmi.Name == 収録データファイルの分割ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "収録データファイルの分割を行う";
                    return;
                }

                if (tmi.Name == 収録データファイルの結合ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "収録データファイルの結合を行う";
                    return;
                }

                if (tmi.Name == 自動システムバックアップファイルの出力ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "自動システムバックアップファイルを出力する";
                    return;
                }

                if (tmi.Name == 日報月報出力ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "日報/月報出力を行う";
                    return;
                }

                if (tmi.Name == システムバックアップToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "システムバックアップを行う";
                    return;
                }

                if (tmi.Name == バックアップファイルの確認と復元ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "バックアップファイルの確認と復元を行う";
                    return;
                }

                if (tmi.Name == 終了ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "アプリケーションを終了する";
                    return;
                }

                if (tmi.Name == 操作履歴ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "操作履歴を表示する";
                    return;
                }

                if (tmi.Name == 警報履歴ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "警報履歴を表示する";
                    return;
                }

                if (tmi.Name == ログインアウトToolStripMenuItem.Name)
                {
                    // Chosen from the item's current caption, so the hint follows the login state
                    // that the caption shows.
                    if (this.ログインアウトToolStripMenuItem.Text == "ログイン")
                    {
                        this.statuslabel1.Text = "ログインを行う";
                        return;
                    }
                    else
                    {
                        this.statuslabel1.Text = "現在のユーザをログアウトする";
                        return;
                    }
                }

                if (tmi.Name == ユーザ管理ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "ユーザの設定を行う";
                    return;
                }

                if (tmi.Name == セキュリティToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "セキュリティ設定を行う";
                    return;
                }

                if (tmi.Name == 取扱説明書の表示ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "取扱説明書(pdf形式)を開く";
                    return;
                }

                if (tmi.Name == バージョン情報ToolStripMenuItem.Name)
                {
                    this.statuslabel1.Text = "アプリケーションソフトのバージョンを表示する";
                    return;
                }
            }
        }

        #endregion

        #region メニューバー一覧

        /// <summary>
        /// 一覧画面(見掛け)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 一覧ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An open list window is restored and focused instead of opening a second one;
            // m_frm.Itiran must already hold an instance for this check.
            if (m_frm.Itiran.Visible)
            {
                m_frm.Itiran.WindowState = FormWindowState.Normal;
                m_frm.Itiran.Focus();
                return;
            }

            // A new form is created every time the old one is not visible.
            m_frm.Itiran = new frmItiran();

            // The opening is recorded before the form is shown.
            m_dbthread.OperationHistoryThread(
                m_data.User.UserID,
                m_data.User.FullName,
                "画面表示",
                "一覧画面を表示",
                string.Empty,
                string.Empty);

            // Menu, DB thread and data are set before Show, so the form's own load code can use
            // them.
            this.m_frm.Itiran.p_MenuForm = this;
            this.m_frm.Itiran.p_DBThread = this.m_dbthread;
            this.m_frm.Itiran.p_data = this.m_data;
            m_frm.Itiran.Show();
        }

        /// <summary>
        /// 一覧ボタン使用不可
        /// </summary>
        /// <param name="isenable"></param>
        public void ItiranEnable(bool isenable)
        {
            // Lets other forms turn the list menu item on or off.
            一覧ToolStripMenuItem.Enabled = isenable;
        }

        #endregion

        #region メニューバー収録データ収集

        /// <summary>
        /// 収録データ収集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 収録データ収集ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An open data-read window is focused and restored instead of opening a second one;
            // m_frm.DataRead must already hold an instance.
            if (m_frm.DataRead.Visible)
            {
                m_frm.DataRead.Focus();
                m_frm.DataRead.WindowState = FormWindowState.Normal;
                return;
            }

            m_frm.DataRead = new frmDataRead();

            // The form gets the same log collection object, routing tree, data and DB thread as
            // the menu, so its collection state is shared with the timer watch and FormClosing.
            this.m_frm.DataRead.p_MenuForm = this;
            this.m_frm.DataRead.p_logdatacollection = this.m_logdatacollection;
            this.m_frm.DataRead.p_Tree = this.m_tree;
            this.m_frm.DataRead.p_data = this.m_data;
            this.m_frm.DataRead.p_DBThread = this.m_dbthread;
            m_frm.DataRead.Show();
        }

        #endregion

        #region グラフィックモニタ

        /// <summary>
        /// グラフィックモニタ（外部アプリ起動）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void グラフィックモニタToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A relative file name, so File.Exists and Process.Start resolve it against the
            // current working directory.
            string strexeName = @"MD8.GraphicMonitorBase.exe";

            // Null means this menu has not started the monitor process; a stored process is
            // brought to the front instead of starting another.
            if (m_GraphicMonitorProcess == null)
            {
                string sPath = strexeName;

                if (File.Exists(sPath))
                {
                    // Starts the monitor with a fixed command-line argument taken as it stands.
                    m_GraphicMonitorProcess = Process.Start(sPath, " --key=nRx0013cB");//連携用コマンド実行引数
                    // EnableRaisingEvents has to be true for the Exited event to fire.
                    m_GraphicMonitorProcess.EnableRaisingEvents = true;
                    m_GraphicMonitorProcess.Exited += new EventHandler(GraphicMonitorProcess_Exited);
                }
                else
                {
                    // If the executable is missing, an information box appears and nothing is
                    // started.
                    m_msg.MessageShowDefault1(this,
                        "グラフィックモニタの実行ファイルがありません。", "グラフィックモニタ",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Activates the running monitor window by its process ID.
                Microsoft.VisualBasic.Interaction.AppActivate(m_GraphicMonitorProcess.Id);
            }
        }

        /// <summary>
        /// グラフィックモニタ起動プロセス情報
        /// </summary>
        Process m_GraphicMonitorProcess = null;
        /// <summary>
        /// グラフィックモニタ定義ツール起動プロセス情報
        /// </summary>
        public Process m_GraphicMonitorDesignerProcess = null;

        #endregion
    }
}

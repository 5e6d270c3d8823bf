/*
 * Drives the trend-graph window. It splits the selected transmitters into pages of up to six and
 * draws each page in its own ucGraph panel, all stacked at the same spot. The user can then flip
 * pages, scroll, print, preview, open the data view and save e-record graphs. The mode set through
 * p_IsViewMode before showing decides the path: normal and real-time modes open the settings
 * dialog on Shown, while report and e-signature modes draw everything, capture each page as a
 * bitmap into lsGraph and close. GraphAllView builds m_ucGraph and sets m_page, and the paging,
 * printing and data-display handlers all read those two fields. While a draw runs, the menu form's
 * p_IsGraphPrint flag is raised, controls are locked and FormClosing refuses to close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace PrinoFen
{
    public partial class frmGraph : PrinoFen.ctl.ChildForm
    {

        private struct DrawGraphData
        {
            public DateTime date;
            public String value;
        }

        // グラフのサイズ
        private const int GRAPHOFFSET = 5;
        private const int GRAPHTOP = 0;
        private const int GRAPHBOTTOM = 45;
        private const int GRAPHLEFT = 50;
        private const int GRAPHRIGHT = 50;

        // 時間軸間隔
        private int m_xlinenum = 10;

        // 計測値＋水位間隔、グラフ印刷種別
        private int m_ylinenum = 5;

        // 最大トランスミッタ数
        private const int MAXTRANSMITTERNUM = 10;

        // グラフ種別
        public enum ViewMode
        {
            NORMAL = 0,         // 表示（作成元棟Viewer表示）
            ESIGNATURE = 1,     // 電子記録・署名
            ESIGNATUREBACKUP = 2,    // 任意期間電子記録・署名
            REALTIME = 3,           // リアルタイム
            VIEWER = 4               // Viewer
        }

        // データ最大値
        private const int MAXDATANUM = 45000;

        // 最大X軸数
        private const int MAXXLINENUM = 10;
        // 最大Y軸数
        private const int MAXYLINENUM = 5;

        // グラフ表示ステータス
        private const int DATAREAD = 3;
        private const int GRAPH = 4;
        /// <summary>
        /// GraphStatus switches on these four codes; GraphAllView passes the literal 5, which is
        /// CANCEL, when a page reports an error or when no page holds data.
        /// </summary>
        private const int CANCEL = 5;
        private const int COMPLETE = 6;

        // 表示データ数
        private int m_xmax = 0;

        // グラフ表示最小値１
        private float m_ymin1 = 0;

        // グラフ表示最大値１
        private float m_ymax1 = 0;

        // グラフ表示最小値２
        private float m_ymin2 = 0;

        // グラフ表示最大値２
        private float m_ymax2 = 0;

        // グラフデータ
        private GraphData m_graph = new GraphData();

        // グラフデータ再描画用
        private GraphData m_graphBackUp = new GraphData();

        // トランスミッタ
        private TransmitterData[] m_transmitter = null;

        // トランスミッタCopy
        private TransmitterData[] m_transmitterCopy = null;

        // トランスミッタ表示用
        private TransmitterData[] m_graphtransmitter = null;

        // 描画データ
        private DrawGraphData[][][] m_graphs = new DrawGraphData[0][][];

        // 描画トランスミッタ
        private bool[] m_displayEnable = new bool[0];

        // 30Sｺｰﾄﾞ入力開始時刻
        private DateTime m_dtstart;

        // 30Sｺｰﾄﾞ入力終了時刻
        private DateTime m_dtend;

        // 30Sｺｰﾄﾞ入力開始時刻退避
        private DateTime m_dtstartinit;

        // 30Sｺｰﾄﾞ入力終了時刻退避
        private DateTime m_dtendinit;

        private LogDataDb m_log = new LogDataDb();

        // 送信器チェックボックス
        private bool[] m_isCheck = new bool[0];

        // 受信機名
        private string m_ReciverName = string.Empty;

        // グラフ表示中フラグ
        private bool m_isDrawGraph = false;

        // グラフ描画中フラグ
        private bool m_drawend = false;

        // グラフ拡大用フラグ
        private bool m_isGraphExpansion = false;

        // グラフ拡大用フラグ(拡大後のグラフデータ)
        private GraphData m_graphExpansion = new GraphData();

        // グラフ拡大用フラグ(拡大後のグラフサイドが複数になった場合用（右）)
        private ArrayList[] m_argraphListex = new ArrayList[3];

        // グラフ拡大用フラグ(拡大後のグラフサイドが複数になった場合用)
        private ArrayList m_argraphList = new ArrayList();

        private bool m_isMouseDown = false;
        private PointF m_OldPoint;
        private PointF m_NewPoint;

        // タブ用に使用
        private ucGraph.ViewMode m_isViewMode = ucGraph.ViewMode.NORMAL;

        // 初期表示時の幅を保存
        private int m_beforeylinenum = 5;

        /// <summary>
        /// Must be set before the form is shown: Load, Activated and Shown branch on it, and
        /// GraphAllView, the preview and the settings dialog each receive it.
        /// </summary>
        public ucGraph.ViewMode p_IsViewMode
        {
            get { return m_isViewMode; }
            set { m_isViewMode = value; }
        }

        // グラフ画面情報
        public GraphData p_Graph
        {
            // In modes other than normal, the graph assigned here is what Shown draws, and its
            // FileName is appended to the title bar by Load.
            get { return m_graph; }
            set { m_graph = value; }
        }

        // セキュリティ情報
        private Security m_Security = new Security();

        /// <summary>
        /// Handed to each page panel through InitData and to the preview form.
        /// </summary>
        public Security p_Security
        {
            get { return m_Security; }
            set { m_Security = value; }
        }

        // 電子署名画面管理用
        private frmEsignature m_EsignatureForm = new frmEsignature();

        /// <summary>
        /// Passed on to the preview form whenever the preview is opened.
        /// </summary>
        public frmEsignature EsignatureForm
        {
            get { return m_EsignatureForm; }
            set { m_EsignatureForm = value; }
        }

        // 印刷プレビュー画面管理用
        private frmGraphPreview m_frmpreview = new frmGraphPreview();

        /// <summary>
        /// The preview menu replaces this with a new instance each time it opens a preview, so a
        /// reference taken earlier may not be the form on screen.
        /// </summary>
        public frmGraphPreview PreviewForm
        {
            get { return m_frmpreview; }
            set { m_frmpreview = value; }
        }

        // インスタンス名
        private string m_InstanceName = ".\\MD8ETH";

        /// <summary>
        /// Passed to the axis-label dialog as it stands.
        /// </summary>
        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        // グラフ項目
        private List<GraphData> m_lsgraph = new List<GraphData>();

        /// <summary>
        /// Filled by GraphBmp in Shown and AutoReportGraph with one cloned GraphData per page, each
        /// carrying a bitmap of that page and its pixel size.
        /// </summary>
        public List<GraphData> lsGraph
        {
            get { return m_lsgraph; }
            set { m_lsgraph = value; }
        }

        // レポートデータ
        private ReportData m_rpt = new ReportData();

        /// <summary>
        /// Report data read by Shown when it calls AutoReport; AutoReportGraph takes its report
        /// data and settings as arguments instead.
        /// </summary>
        public ReportData Rpt
        {
            get { return m_rpt; }
            set { m_rpt = value; }
        }

        // レポート設定情報
        private ReportSetting m_rts = new ReportSetting();

        /// <summary>
        /// Report settings read by Shown for AutoReport; they decide whether e-record output, PDF
        /// output and printing happen.
        /// </summary>
        public ReportSetting Rts
        {
            get { return m_rts; }
            set { m_rts = value; }
        }


        // 日報/月報用のフォーム
        private frmProgressDlg m_frmprog = new frmProgressDlg();

        /// <summary>
        /// One panel per page. After GraphAllView, index 0 is the designer's ucGraph1 and the rest
        /// are created at run time with the same location and size, with only one visible at a
        /// time.
        /// </summary>
        private ucGraph[] m_ucGraph = new ucGraph[0];

        /// <summary>
        /// Rebuilt by the data-display menu each time it opens a new window, and closed when a new
        /// graph setting is confirmed or the form closes.
        /// </summary>
        private frmGraphDataDisplay m_frmGraphDataDisplay = new frmGraphDataDisplay();

        // 現在のページ番号
        private int m_page = 1;
        
        //----------------------------------------------------------------------
        //	機能：初期処理
        //	引数：無し
        //	戻値：無し
        //----------------------------------------------------------------------
        public frmGraph()
        {
            // Only builds the designer controls; page panels come later from GraphAllView, so
            // p_IsViewMode, p_Graph and the other properties can still be set before Show.
            InitializeComponent();
        }

        //----------------------------------------------------------------------
        //	機能：画面ロード
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void frmGraph_Load(object sender, EventArgs e)
        {

            // Report modes run without showing the window, so it is minimized and hidden before it
            // first appears.
            if ((m_isViewMode == ucGraph.ViewMode.AUTOREPORT) || (m_isViewMode == ucGraph.ViewMode.REPORT))
            {
                // タブ表示で測定できない不具合の対応
                this.WindowState = FormWindowState.Minimized;
                this.Visible = false;
            }



            // 全グループ表示
            for (int i = 0; i < m_data.Group.Length; i++)
            {
                // Marks every group as in use before any graph is drawn.
                m_data.Group[i].GroupUse = true;
            }

            // グラフ拡大用パネルの退避
            m_argraphListex[0] = new ArrayList();
            m_argraphListex[1] = new ArrayList();
            m_argraphListex[2] = new ArrayList();

            // 期限付きの電子記録署名用グラフの保存は非表示に
            電子記録署名用グラフの保存ToolStripMenuItem.Visible = false;
            // Hides the e-record save item and its separator; nothing in this class makes them
            // visible again.
            toolStripSeparator1.Visible = false;

            // グラフを表示しないモードは、メニューのグラフは出来ないように
            // 開始時は不可
            ファイルToolStripMenuItem.Enabled = false;
            // File and data-display stay off until a draw finishes with data, when GraphAllView
            // calls MenuEnable(true).
            トレンドグラフデータの表示ToolStripMenuItem.Enabled = false;

            // メニュー初期表示
            if (m_isViewMode == ucGraph.ViewMode.NORMAL)
            {
                // Normal mode starts from blank settings: both measurement names get the 'not set'
                // label, auto range is on, limits are zero, no standard lines are set, and IsData
                // is true.
                m_graph.Measurement1 = "設定無し";
                m_graph.Measurement2 = "設定無し";
                m_graph.Point1 = 0;
                m_graph.Point2 = 0;
                m_graph.AutoRange1 = true;
                m_graph.Max1 = 0;
                m_graph.Min1 = 0;
                m_graph.AutoRange2 = true;
                m_graph.Max2 = 0;
                m_graph.Min2 = 0;
                m_graph.IsStandardLineStart1 = false;
                m_graph.IsStandardLineStart2 = false;
                m_graph.StandardLineStart1_1 = 0;
                m_graph.StandardLineStart1_2 = 0;
                m_graph.StandardLineStart2_1 = 0;
                m_graph.StandardLineStart2_2 = 0;
                m_graph.IsData = true;
            }
            else
            {
                // タイトルバーに収録ファイル名を表示
                this.Text = Text + "  " + m_graph.FileName;
            }

            // Message boxes raised through m_msg are owned by this form from here on.
            m_msg.p_Ownerform = this;
        }

        //----------------------------------------------------------------------
        //	機能：画面Activated
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void frmGraph_Activated(object sender, EventArgs e)
        {

            // In e-signature and report modes the window hides itself every time it becomes
            // active, so it does not come forward while those flows run.
            if ((m_isViewMode == ucGraph.ViewMode.ESIGNATURE) || (m_isViewMode == ucGraph.ViewMode.ESIGNATUREBACKUP) || ((m_isViewMode == ucGraph.ViewMode.AUTOREPORT) || (m_isViewMode == ucGraph.ViewMode.REPORT)))
            {
                // 電子記録・署名表示から再度表示するとパネルがなくなってしまう不具合の対応
                // 非表示にする
                this.Hide();
            }
        }

        //----------------------------------------------------------------------
        //	機能：画面ロード後
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void frmGraph_Shown(object sender, EventArgs e)
        {
            // Normal and real-time modes begin by opening the settings dialog, which draws the
            // graph only if the user confirms.
            if (m_isViewMode == ucGraph.ViewMode.NORMAL || m_isViewMode == ucGraph.ViewMode.REALTIME)
            {
                トレンドグラフ設定ToolStripMenuItem_Click(sender, e);
            }
            else
            {
                // Every other mode except AUTOREPORT draws the graph it was given, captures it and
                // closes itself; AUTOREPORT is driven through AutoReportGraph instead.
                if (m_isViewMode != ucGraph.ViewMode.AUTOREPORT)
                {
                    // グラフ表示
                    m_graphtransmitter = m_graph.GetTransmitterData();
                    // REPORT and both e-signature modes report progress on the separate progress
                    // dialog; any other mode uses the bar on this form.
                    ProgressBar prog = new ProgressBar();
                    if (m_isViewMode == ucGraph.ViewMode.REPORT || m_isViewMode == ucGraph.ViewMode.ESIGNATUREBACKUP || m_isViewMode == ucGraph.ViewMode.ESIGNATURE)
                    {
                        if (m_isViewMode == ucGraph.ViewMode.REPORT)
                        {
                            m_frmprog.Text = "日報/月報";
                            m_frmprog.MainMsg = "表示処理中";
                        }
                        else
                        {
                            m_frmprog.Text = "電子記録・署名";
                            m_frmprog.MainMsg = "表示処理中";
                        }
                        // Shown with this form as owner so the dialog stays above it while pages
                        // are drawn.
                        m_frmprog.Show(this);
                        m_frmprog.Focus();
                        prog = m_frmprog.progress;
                    }
                    else
                    {
                        prog = progGraph;
                    }
                    // Returns only after every page has been drawn or the build has stopped on an
                    // error; see GraphAllView.
                    GraphAllView(m_graph, prog);


                    // Only REPORT and ESIGNATUREBACKUP close the progress dialog here; for
                    // ESIGNATURE it is left open.
                    if ((m_isViewMode == ucGraph.ViewMode.REPORT) || (m_isViewMode == ucGraph.ViewMode.ESIGNATUREBACKUP))
                    {
                        // mono では表示直後の描画要求を残したまま閉じると、破棄後も描画要求が繰り返し届き画面が描かれなくなるため、先に処理する
                        Application.DoEvents();
                        m_frmprog.Close();
                    }

                    // 印刷処理用のグラフを生成
                    m_lsgraph = GraphBmp();

                    // Settings stay disabled because the window is about to close.
                    設定ToolStripMenuItem.Enabled = false;

                    if (m_isViewMode == ucGraph.ViewMode.AUTOREPORT)
                    {
                        AutoReport(m_rts, m_rpt, m_lsgraph);
                    }

                    // パネルを破棄する
                    Close();

                }
            }
        }

        /// <summary>
        /// Entry point for automatic reports. It draws the given graph with this form's progress
        /// bar and captures every page. In AUTOREPORT mode it then prints or exports through
        /// AutoReport, swaps each page panel for a fresh, undrawn ucGraph and empties m_lsgraph. It
        /// may run off the UI thread, which is why each UI step goes through Invoke when
        /// InvokeRequired. Any exception is caught and dropped, so the caller gets no sign of
        /// failure.
        /// </summary>
        public void AutoReportGraph(GraphData graph, ReportSetting _rts, ReportData _rpt)
        {
            try
            {
                // グラフ表示
                m_graphtransmitter = graph.GetTransmitterData();

                // グラフ表示
                GraphAllView(graph, progGraph);

                // 印刷処理用のグラフを生成
                if (InvokeRequired)
                {
                    // Capturing runs on the UI thread because GraphBmp changes panel visibility
                    // and calls DrawToBitmap on controls.
                    Invoke(new MethodInvoker(() =>
                    {
                        m_lsgraph = GraphBmp();

                        設定ToolStripMenuItem.Enabled = false;
                    }));
                }
                else
                {
                    m_lsgraph = GraphBmp();

                    設定ToolStripMenuItem.Enabled = false;
                }

                if (m_isViewMode == ucGraph.ViewMode.AUTOREPORT)
                {
                    AutoReport(_rts, _rpt, m_lsgraph);

                    // Drops the references to the drawn panels; the replacement panels are not
                    // added to Controls or drawn.
                    Invoke(new MethodInvoker(() =>
                    {
                        for (int i = 0; i < m_ucGraph.Length; i++)
                        {
                            m_ucGraph[i] = null;
                            m_ucGraph[i] = new ucGraph();
                        }
                        m_lsgraph.Clear();
                    }));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns captured pages into output according to the report settings. IsAutoReport writes
        /// an e-record graph file, IsAutoPDF writes a PDF under the configured PDF folder, and
        /// IsAutoPrint sends a job to the chosen printer. Any of the three can run in one call, in
        /// that order, sharing one PrintGraph. Exceptions are logged through m_debug and not
        /// rethrown.
        /// </summary>
        private void AutoReport(ReportSetting _rts, ReportData _rpt, List<GraphData> _lsgraph)
        {
            ReportFunction rf = new ReportFunction();
            clsFile csfile = new clsFile();
            // GroupNo is 1-based: group 1 reads grpdata[0] for the group name passed below.
            GroupData[] grpdata = m_data.Group;
            // PDF出力
            try
            {
                if (_rts.IsAutoReport)
                {
                    UserData user = new UserData();
                    // Automatic runs have no logged-in user, so a placeholder user carries the
                    // fixed 'automatic' label as both ID and full name.
                    user.UserID = "自動作成";
                    user.FullName = "自動作成";
                    // 電子記録・署名用グラフを作成する
                    // このフォームでグラフを書く
                    rf.GraphDataOutPut(null, m_data.PC.DEFAULT_SETTINGPATH, "gdo.csv", _lsgraph.ToArray(), m_data.Security, user, _rpt, _rpt.GroupNo, grpdata[_rpt.GroupNo - 1].GroupName, true);
                }

                // One PrintGraph carries the pages for both PDF and printer output; its printer
                // settings are overwritten between the two.
                PrintGraph pg = new PrintGraph();
                // StandardPrintController prints without the on-screen progress dialog that the
                // default controller shows.
                pg.PrintController = new System.Drawing.Printing.StandardPrintController();
                // 印刷処理用のグラフ情報に、グラフ描画情報を設定
                pg.p_Graph = _lsgraph.ToArray();
                pg.Title = _rpt.p_Title;
                pg.ReportType = _rpt.p_ReportType;
                pg.p_IsViewMode = ucGraph.ViewMode.REPORT;
                pg.CreateDateTime = _rpt.CreateDateTime;
                // グラフ出力用のオフセット（単位mm）
                pg.OffsetX = m_data.PC.GraphOffsetX;
                pg.OffsetY = m_data.PC.GraphOffsetY;
                String _strfilename = String.Empty;

                // Name prefix example: group 3 on a daily report gives A_G03_D_G_ followed by the
                // eight-digit day and an underscore. A monthly report uses _M_G_ and a six-digit
                // month, and any other report type leaves the prefix empty.
                if (_rpt.p_ReportType == (int)ReportData.ReportType.DAILYREPORT)
                {
                    // ファイル名を設定
                    _strfilename = "A_G" + _rpt.GroupNo.ToString("00") + "_D_G_" + pg.CreateDateTime.ToString("yyyyMMdd") + "_";
                }
                else if (_rpt.p_ReportType == (int)ReportData.ReportType.MONTHREPORT)
                {
                    // ファイル名を設定
                    _strfilename = "A_G" + _rpt.GroupNo.ToString("00") + "_M_G_" + pg.CreateDateTime.ToString("yyyyMM") + "_";
                }


                if (_rts.IsAutoPDF)
                {
                    // PDF出力する
                    // 印刷処理用のグラフ情報に、グラフ描画情報を設定

                    int _year = _rpt.CreateDateTime.Year; ;
                    int _month = _rpt.CreateDateTime.Month; ;
                    String pdfPath = String.Empty;
                    // Daily PDFs go into a month folder inside the year folder, and monthly PDFs
                    // go straight into the year folder, both under PC.PDFPath.
                    if (_rpt.p_ReportType == (int)ReportData.ReportType.DAILYREPORT)
                    {
                        pdfPath = m_data.PC.PDFPath + @"\" + _year + "年 月報" + @"\" + _month + "月 日報";
                    }
                    else
                    {
                        pdfPath = m_data.PC.PDFPath + @"\" + _year + "年 月報";
                    }
                    // フォルダがなかったら作る
                    if (csfile.CreateDirectory(pdfPath))
                    {
                        // The sequence count comes from the prefix plus a wildcard and is
                        // formatted to two digits, so a result of 4 yields prefix plus 04_0.pdf.
                        Int32 _iseqnum = csfile.FileInSequenceCheck(pdfPath, _strfilename + "*.pdf");
                        pdfPath = pdfPath + @"\" + _strfilename + _iseqnum.ToString("00") + "_0.pdf";
                        // Printing to file through the PDF printer named by ReportFunction makes
                        // the job land at pdfPath rather than on paper.
                        pg.PrinterSettings.PrinterName = ReportFunction.PDFPrinterName;
                        pg.PrinterSettings.PrintFileName = pdfPath;
                        pg.PrinterSettings.PrintToFile = true;

                        Console.WriteLine("PDF出力処理中");
                        // Print runs on a pool thread while the calling thread polls every 10 ms
                        // and pumps messages, so windows keep repainting until the job ends.
                        System.Threading.Tasks.Task taskPDF = System.Threading.Tasks.Task.Run(() =>
                        {
                            pg.Print();
                        });
                        //完了を待つ
                        while (taskPDF.IsCompleted == false)
                        {
                            Thread.Sleep(10);
                            Application.DoEvents();
                        }
                        Console.WriteLine("PDF出力処理終了");
                    }
                }

                if (_rts.IsAutoPrint)
                {

                    // Printer output files go directly into PC.PDFPath, without the year and month
                    // folders used for PDFs above, and are joined with a forward slash.
                    String printPath = m_data.PC.PDFPath;
                    pg.PrinterSettings.PrinterName = _rts.PrinterName;
                    // DocumentName is set to the name prefix, which is the name the job carries in
                    // the print queue.
                    pg.DocumentName = _strfilename;
                    // The printer name comparison is exact and case-sensitive, so only an exact
                    // match selects the file-output branch.
                    if (_rts.PrinterName == "Microsoft Print to PDF")
                    {
                        // File-writing printers get a sequenced file name built like the PDF
                        // branch, ending in .pdf or .xps to match the printer.
                        Int32 _iseqnum = csfile.FileInSequenceCheck(printPath, _strfilename + "*.pdf");
                        printPath = printPath + @"/" + _strfilename + _iseqnum.ToString("00") + "_0.pdf";
                        pg.PrinterSettings.PrintFileName = printPath;
                        pg.PrinterSettings.PrintToFile = true;
                    }
                    else if (_rts.PrinterName == "Microsoft XPS Document Writer")
                    {
                        Int32 _iseqnum = csfile.FileInSequenceCheck(printPath, _strfilename + "*.xps");
                        printPath = printPath + @"/" + _strfilename + _iseqnum.ToString("00") + "_0.xps";
                        pg.PrinterSettings.PrintFileName = printPath;
                        pg.PrinterSettings.PrintToFile = true;
                    }
                    else
                    {
                        // Any other printer name produces normal printer output.
                        pg.PrinterSettings.PrintToFile = false;
                    }


                    Console.WriteLine("グラフ印刷処理中");
                    try
                    {
                        // Same poll-and-pump wait as the PDF output above.
                        System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Run(() =>
                        {
                            pg.Print();
                        });
                        // 完了を待つ
                        while (task.IsCompleted == false)
                        {
                            Thread.Sleep(10);
                            Application.DoEvents();
                        }
                    }
                    catch (Exception ex)
                    {
                        m_debug.DebugLog("AutoReport Print", ex);
                    }
                    Console.WriteLine("グラフ印刷終了");
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("AutoReport", ex);
            }
        }

        //----------------------------------------------------------------------
        //	機能：画面クローズ
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void frmGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a draw is running (p_IsGraphPrint is raised by GraphAllView
            // and GraphBeforeEvent) or while the graph expansion flag is set.
            if (p_MenuForm.p_IsGraphPrint)
            {
                e.Cancel = true;
                return;
            }
            if (m_isGraphExpansion)
            {
                e.Cancel = true;
                return;
            }

            // The data window and preview opened from this form are closed and disposed with it.
            if (m_frmGraphDataDisplay.Visible)
            {
                m_frmGraphDataDisplay.Close();
                m_frmGraphDataDisplay.Dispose();
            }


            // 印刷プレビュー画面も破棄する
            if (m_frmpreview.Visible)
            {
                m_frmpreview.Close();
                m_frmpreview.Dispose();
            }

            m_graphtransmitter = null;

            m_graphExpansion = null;
            // Disposes every page panel, including ucGraph1 because it is element 0, and clears
            // each slot.
            for (int i = 0; i < m_ucGraph.Length; i++)
            {
                m_ucGraph[i].Dispose();
                m_ucGraph[i] = null;
            }
        }

        //----------------------------------------------------------------------
        //	機能：画面が閉じた後の処理
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void frmGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            // スレッド終了フラグにtrueを指定
            m_drawend = true;
        }


        //----------------------------------------------------------------------
        //	機能：グラフ設定メニュー
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void トレンドグラフ設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the transmitter and graph settings dialog and, if the user confirms, replaces
            // the current graph and redraws every page.
            LogDataDb log = new LogDataDb();
            string _errmsg = string.Empty;
            GraphData _graphdata = new GraphData();
            frmGraphSetting frmGraphSetting = new frmGraphSetting();

            // グラフ表示する送信器数
            if (m_data.PC.TbTrn.Rows.Count <= 0)
            {
                // With no rows in the trend table there is nothing to choose, so settings are
                // disabled and the dialog never opens.
                設定ToolStripMenuItem.Enabled = false;
                // メッセージ表示
                m_msg.MessageShowDefault1(this, "グラフ表示可能なデータがありませんでした。", "トレンドグラフ設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            // 前回の設定がDBしかないので印刷設定だけDBから取ってくる
            _graphdata = log.ReadGraphData();


            // 送信器選択画面
            frmGraphSetting.IsCheck = m_isCheck;
            // The dialog receives the checkbox state saved from the previous confirmation and
            // hands it back on OK.
            frmGraphSetting.p_IsViewMode = m_isViewMode;

            frmGraphSetting.table = m_data.PC.TbTrn;    // トレンドグラフ表示用テーブル
            frmGraphSetting.tbtrunit = m_data.PC.TbTrUnit;  // トレンドグラフ軸ラベル単位テーブル
            frmGraphSetting.tbunit = m_data.PC.TbUnit;  // トレンドグラフ軸ラベルテーブル
            // The GraphData read from the database is passed in here, and that same object becomes
            // m_graph on OK and is what GraphAllView draws.
            frmGraphSetting.Graph = _graphdata;
            frmGraphSetting.p_data = m_data;
            // 子画面表示
            if (frmGraphSetting.ShowDialog(this) == DialogResult.OK)
            {
                m_graph = null;
                m_graph = _graphdata;

                // Open data and preview windows were built from the old pages, so they are closed
                // before the redraw.
                if (m_frmGraphDataDisplay.Visible)
                {
                    m_frmGraphDataDisplay.Close();
                }

                // 印刷プレビュー画面も閉じる
                if (m_frmpreview.Visible)
                {
                    m_frmpreview.Close();

                }
                // Data, checkbox state and transmitter list are taken from the dialog before
                // drawing, because GraphAllView pages over m_graphtransmitter.
                m_data = frmGraphSetting.GetData();
                m_isCheck = frmGraphSetting.IsCheck;
                m_graphtransmitter = null;
                m_graphtransmitter = frmGraphSetting.Transmitters();
                GraphAllView(_graphdata, progGraph);
            }
            frmGraphSetting.Dispose();
        }

        //----------------------------------------------------------------------
        //	機能：軸ラベル単位設定メニュー
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void トレンドグラフ軸ラベル設定EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal axis-label editor; the unit table it edits is copied back only when it reports
            // a change.
            frmGraphUnit frmGraphUnit = new frmGraphUnit();

            frmGraphUnit.p_data = m_data;
            frmGraphUnit.p_MenuForm = p_MenuForm;
            frmGraphUnit.InstanceName = m_InstanceName;

            // グラフ軸ラベル用テーブル
            frmGraphUnit.tbUnit = m_data.PC.TbUnit;

            frmGraphUnit.ShowDialog();

            if (frmGraphUnit.IsChange)
            {
                // テーブルを場合によっては変えているので保持
                m_data.PC.TbUnit = frmGraphUnit.tbUnit;
            }

            frmGraphUnit.Dispose();
        }

        //----------------------------------------------------------------------
        //	機能：トレンドグラフデータの表示
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void トレンドグラフデータの表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // If the preview owns a visible data window, that window is brought back and no new
            // one is opened.
            if (m_frmpreview.Visible)
            {
                if (m_frmpreview.p_GraphDataDisplayForm.Visible)
                {
                    // 表示してたら、最小化から戻してフォーカスする
                    m_frmpreview.p_GraphDataDisplayForm.Focus();
                    m_frmpreview.p_GraphDataDisplayForm.WindowState = FormWindowState.Normal;
                    return;
                }
            }

            if (m_frmGraphDataDisplay.Visible)
            {
                // 表示してたら、最小化から戻してフォーカスする
                m_frmGraphDataDisplay.Focus();
                m_frmGraphDataDisplay.WindowState = FormWindowState.Normal;
                return;
            }
            // The menu item is disabled while the window is assembled, so a second click cannot
            // start another one.
            トレンドグラフデータの表示ToolStripMenuItem.Enabled = false;
            int _page = 1;
            GraphData _graph = new GraphData();
            List<TransmitterData> _trn = new List<TransmitterData>();
            // Collects transmitters from the visible page. Because paging shows one panel at a
            // time, _page ends as that page's 1-based number and _graph as a clone of its
            // settings.
            for (int i = 0; i < m_ucGraph.Length; i++)
            {
                if (m_ucGraph[i].Visible)
                {
                    _graph = m_ucGraph[i].p_Graph.Clone();
                    TransmitterData[] _trnarr = _graph.GetTransmitterData();
                    for (int j = 0; j < _trnarr.Length; j++)
                    {
                        _trn.Add(_trnarr[j]);
                    }
                    _page = i + 1;
                }
            }
            _graph.SetTransmitterData(_trn.ToArray());
            // The previous instance is disposed and a fresh one built, because a closed modeless
            // form cannot be shown again.
            m_frmGraphDataDisplay.Dispose();
            m_frmGraphDataDisplay = new frmGraphDataDisplay();
            m_frmGraphDataDisplay.p_MenuForm = p_MenuForm;
            m_frmGraphDataDisplay.p_data = m_data;
            m_frmGraphDataDisplay.p_Page = _page;
            m_frmGraphDataDisplay.p_Graph = _graph;
            m_frmGraphDataDisplay.Show();
            トレンドグラフデータの表示ToolStripMenuItem.Enabled = true;

        }


        //----------------------------------------------------------------------
        //	機能：ページ変更イベント
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void numPage_ValueChanged(object sender, EventArgs e)
        {
            // GraphAllView and the arrow buttons set m_page before changing numPage.Value, so for
            // them _value equals m_page and nothing is swapped; only a user edit reaches the swap.
            // Example: on page 2 of 3, entering 3 hides panel index 1 and shows index 2.
            int _value = Convert.ToInt32(numPage.Value);
            if (_value != m_page)
            {
                // Ignores values above the built page count, which can happen when GraphAllView
                // stops early and trims m_ucGraph below numPage.Maximum.
                if (_value <= m_ucGraph.Length)
                {
                    m_ucGraph[m_page - 1].Visible = false;
                    m_ucGraph[_value - 1].Visible = true;
                    m_page = _value;
                }
            }
        }

        //----------------------------------------------------------------------
        //	機能：次ページボタン
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Moves one page forward; m_page is updated before numPage.Value, so the ValueChanged
            // handler sees no change and does no second swap.
            if (m_page < m_ucGraph.Length)
            {
                m_ucGraph[m_page - 1].Visible = false;
                m_ucGraph[m_page].Visible = true;
                m_page++;
                numPage.Value = m_page;
            }
        }

        //----------------------------------------------------------------------
        //	機能：前ページボタン
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Moves one page back; on page 1 nothing happens.
            if (m_page > 1)
            {
                m_ucGraph[m_page - 1].Visible = false;
                m_ucGraph[m_page - 2].Visible = true;
                m_page--;
                numPage.Value = m_page;
            }
        }


        //----------------------------------------------------------------------
        //	機能：グラフ描画中メニュー稼働停止
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void GraphBeforeEvent(object sender, EventArgs e)
        {
            // Raised by a page panel before it redraws: p_IsGraphPrint blocks closing, and paging
            // and menus stay locked until GraphAfterEvent.
            p_MenuForm.p_IsGraphPrint = true;
            p_MenuForm.ImportExportMenuDisable();
            numPage.Enabled = false;
            btnBack.Enabled = false;
            btnNext.Enabled = false;
            MenuEnable(false);
        }

        //----------------------------------------------------------------------
        //	機能：グラフ描画完了時のメニュー稼働
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void GraphAfterEvent(object sender, EventArgs e)
        {
            // Undoes GraphBeforeEvent; the key handler also calls both around keyboard scrolling.
            p_MenuForm.p_IsGraphPrint = false;
            p_MenuForm.ImportExportMenuEnable();
            numPage.Enabled = true;
            btnBack.Enabled = true;
            btnNext.Enabled = true;
            MenuEnable(true);
        }


        //----------------------------------------------------------------------
        //	機能：グラフの線の色を変更する
        //	引数：
        //		int columnindex p1   [in]列番号
        //		Color color		p2   [in]線の色
        //	戻値：無し
        //----------------------------------------------------------------------
        private void GraphLineColorChangeEvent(int columnindex, Color color)
        {

            // 全てのパネルに対し、色を変更する処理をする
            for (int i = 0; i < m_ucGraph.Length; i++)
            {
                // 表示されているものはすでに色をかえているので
                if (!m_ucGraph[i].Visible)
                {
                    // Hidden pages receive the same column index and colour so every page matches
                    // when it is shown.
                    m_ucGraph[i].LineColorChange(columnindex, color);
                }
            }
        }



        /// <summary>
        /// Form-level key handler (KeyPreview is on) that scrolls the visible page left or right,
        /// wrapped in the before and after events so menus are locked during the redraw. With no
        /// pages, m_page &lt;= 0 is false and the array is never indexed.
        /// </summary>
        private void frmGraph_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Left) && (m_page <= m_ucGraph.Length) && (m_ucGraph[m_page - 1].Visible))
            {
                GraphBeforeEvent(sender, e);
                m_ucGraph[m_page - 1].LeftScroll();
                GraphAfterEvent(sender, e);
            }

            if ((e.KeyCode == Keys.Right) && (m_page <= m_ucGraph.Length) && (m_ucGraph[m_page - 1].Visible))
            {
                GraphBeforeEvent(sender, e);
                m_ucGraph[m_page - 1].RightScroll();
                GraphAfterEvent(sender, e);
            }
        }

        //----------------------------------------------------------------------
        //	機能：電子記録署名用グラフ作成
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void 電子記録署名用グラフToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // 警告メッセージ
            if (m_msg.MessageShowDefault1(this, "電子記録・署名用トレンドグラフを新規作成しますがよろしいですか？", "電子記録・署名用トレンドグラフの保存", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                return;
            }


            // ※このメニューでは、新規で保存する
            // メッセージの表示
            if (!p_MenuForm.HardDiskCheckMessage(this, true, "電子記録・署名用トレンドグラフの保存ができません。\r\n\r\n"))
            {
                return;
            }


            // The disk check and the database check must both pass before the comment prompt
            // appears.
            if (!p_MenuForm.SQLFILEDBCheck(this, true))
            {
                return;
            }


            // 入力用のフォームを作る
            String _strcment = String.Empty;
            _strcment = p_MenuForm.CommentForm(this);
            // Only a null result stops here; an empty comment still goes on to the save.
            if (_strcment == null)
            {
                return;
            }

            m_data.User.Comment = _strcment;


            // ****グラフの保存

            ReportFunction rf = new ReportFunction();

            // Saves the p_GraphBack clone of every page, not only the visible one, with report
            // type 0xff and file name temp.csv in the default settings path.
            GraphData[] _graph = new GraphData[m_ucGraph.Length];
            for (int i = 0; i < m_ucGraph.Length; i++)
            {
                _graph[i] = m_ucGraph[i].p_GraphBack.Clone();
            }
            ReportData rpt = new ReportData();
            rpt.p_ReportType = 0xff;
            // This form is passed as owner here, unlike AutoReport, which passes null.
            rf.GraphDataOutPut(this, m_data.PC.DEFAULT_SETTINGPATH, "temp.csv", _graph, m_data.Security, m_data.User, rpt, false);
        }

        //----------------------------------------------------------------------
        //	機能：印刷プレビューの表示ボタン
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void 印刷プレビューToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 表示してたら、フォーカスする
            if (m_frmpreview.Visible)
            {
                // Restores and focuses an already open preview rather than opening a second one.
                m_frmpreview.Focus();
                m_frmpreview.WindowState = FormWindowState.Normal;
                return;
            }

            PrintGraph pg = new PrintGraph();
            // If the printer settings are not valid, the failure is logged to operation history
            // and shown to the user, and no preview opens.
            if (pg.PrinterSettings.IsValid)
            {
                m_frmpreview = new frmGraphPreview();

                // 印刷処理用のグラフ情報に、グラフ描画情報を設定
                List<GraphData> _lsgraph = new List<GraphData>();
                for (int i = 0; i < m_ucGraph.Length; i++)
                {
                    GraphData graph = m_ucGraph[i].p_Graph.Clone();
                    Panel panel = m_ucGraph[i].GraphPanel;
                    bool _visible = m_ucGraph[i].Visible;
                    // Hidden pages are made visible just for the capture and then set back to
                    // their earlier visibility.
                    if (!_visible)
                    {
                        m_ucGraph[i].Visible = true;
                    }
                    Bitmap bmp = new Bitmap(panel.Width, panel.Height);
                    panel.DrawToBitmap(bmp, new Rectangle(0, 0, panel.Width, panel.Height));
                    graph.BmpGraph = (Bitmap)bmp.Clone();

                    graph.GraphWidth = panel.Width;
                    graph.GraphHeight = panel.Height;
                    m_ucGraph[i].Visible = _visible;
                    _lsgraph.Add(graph.Clone());
                }

                m_frmpreview.Graph = _lsgraph.ToArray();
                m_frmpreview.p_data = m_data;
                m_frmpreview.p_IsViewMode = m_isViewMode;
                m_frmpreview.p_Security = m_Security;
                m_frmpreview.p_MenuForm = p_MenuForm;
                m_frmpreview.p_EsignatureForm = m_EsignatureForm;
                m_frmpreview.p_GraphDataDisplayForm = m_frmGraphDataDisplay;

                // 開く時の管理
                if (m_isViewMode == ucGraph.ViewMode.NORMAL)
                {
                    // In normal mode the preview is modeless and owned by this form; in other
                    // modes it is modal and this window closes once it returns.
                    m_frmpreview.Show(this);
                }
                else
                {
                    m_frmpreview.ShowDialog();
                    Close();
                }
            }
            else
            {
                string _strjob = "印刷プレビュー";
                string _straction = String.Empty;
                // Outside normal mode, the log entry and message name the e-signature job instead
                // of the preview.
                if (m_isViewMode == ucGraph.ViewMode.NORMAL)
                {
                    _strjob = "印刷プレビュー";
                    _straction = "トレンドグラフ印刷プレビュー";
                }
                else
                {
                    _strjob = "電子署名";
                    _straction = "電子署名";
                }
                using (LogDataDb log = new LogDataDb())
                {
                    m_data.User.Comment = string.Empty;
                    log.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, _strjob, _straction + "の表示失敗", m_data.User.Comment, "使用可能なプリンタのドライバがありません。");
                }
                m_msg.MessageShowDefault1(this, "使用可能なプリンタのドライバがありません。", _straction, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        //----------------------------------------------------------------------
        //	機能：印刷メニュー
        //	引数：
        //		object sender   p1   [in]イベント発生オブジェクト
        //		EventArgs e		p2   [in]イベントデータ
        //	戻値：無し
        //----------------------------------------------------------------------
        private void 印刷ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prints every page through the print dialog and records the result, success or
            // exception, in operation history.
            PrintGraph pg = new PrintGraph();
            pg.PrintController = new StandardPrintController();

            string _strlognamestr = "トレンドグラフ印刷失敗";

            // Without a usable printer, the failure is logged and the method stops before any page
            // is captured.
            if (!pg.PrinterSettings.IsValid)
            {
                using (LogDataDb log = new LogDataDb())
                {
                    m_data.User.Comment = string.Empty;
                    log.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "印刷", _strlognamestr, m_data.User.Comment, "使用可能なプリンタのドライバがありません。");
                }
                m_msg.MessageShowDefault1(this, "使用可能なプリンタのドライバがありません。", _strlognamestr, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<GraphData> _lsgraph = new List<GraphData>();

            // 印刷処理用のグラフを生成
            _lsgraph = GraphBmp();

            // 印刷処理用のグラフ情報に、グラフ描画情報を設定
            pg.p_Graph = _lsgraph.ToArray();
            pg.p_IsViewMode = m_isViewMode;
            m_data.User.Comment = string.Empty;
            using (LogDataDb log = new LogDataDb())
            {
                // プリントダイアログを表示して印刷する
                try
                {
                    using (PrintDialog pd = new PrintDialog())
                    {
                        // The dialog edits pg's printer settings because pg is its Document, so
                        // Print uses the printer the user picked.
                        pd.UseEXDialog = true;
                        pd.Document = pg;
                        pd.PrintToFile = false;
                        if (pd.ShowDialog() == DialogResult.OK)
                        {
                            pg.Print();
                            log.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "トレンドグラフ", "トレンドグラフ印刷", m_data.User.Comment, string.Empty);
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog("印刷ToolStripMenuItem_Click", ex);
                    log.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "印刷", _strlognamestr, m_data.User.Comment, ex.Message);
                }
                finally
                {
                    // pg is disposed whether the user printed, cancelled or an exception was
                    // logged.
                    pg.Dispose();
                }
            }
        }

        /// <summary>
        /// Captures every page panel to a bitmap and returns one GraphData clone per page, holding
        /// the bitmap and its pixel width and height. Hidden panels are made visible for the
        /// capture and then restored. Shown, AutoReportGraph and the print menu use it, and
        /// AutoReportGraph marshals the call to the UI thread.
        /// </summary>
        private List<GraphData> GraphBmp()
        {
            List<GraphData> _lsgraph = new List<GraphData>();
            for (int i = 0; i < m_ucGraph.Length; i++)
            {
                GraphData graph = m_ucGraph[i].p_Graph.Clone();
                Panel panel = m_ucGraph[i].GraphPanel;
                bool _visible = m_ucGraph[i].Visible;
                if (!_visible)
                {
                    m_ucGraph[i].Visible = true;
                }
                Bitmap bmp = new Bitmap(panel.Width, panel.Height);
                panel.DrawToBitmap(bmp, new Rectangle(0, 0, panel.Width, panel.Height));
                graph.BmpGraph = (Bitmap)bmp.Clone();

                graph.GraphWidth = panel.Width;
                graph.GraphHeight = panel.Height;
                m_ucGraph[i].Visible = _visible;
                _lsgraph.Add(graph.Clone());
            }
            return _lsgraph;
        }

        /// <summary>
        /// Rebuilds all pages from graph. It splits m_graphtransmitter into pages of six, reuses
        /// ucGraph1 as page 1, creates further panels at the same place, has each panel draw its
        /// slice and then hides it. On the way it raises p_IsGraphPrint and locks the menus. The
        /// finally block trims the panel array to what was built, shows page 1 and unlocks the
        /// controls. Every UI step has an Invoke branch because AutoReportGraph can call this from
        /// another thread.
        /// </summary>
        private void GraphAllView(GraphData graph, ProgressBar prog)
        {
            bool _isdata = false;
            // Raised first so FormClosing refuses to close while pages are built.
            p_MenuForm.p_IsGraphPrint = true;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    p_MenuForm.ImportExportMenuDisable();
                    設定ToolStripMenuItem.Enabled = false;
                    ファイルToolStripMenuItem.Enabled = false;
                    numPage.Enabled = false;
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    MenuEnable(false);
                }));
            }
            else
            {
                p_MenuForm.ImportExportMenuDisable();
                設定ToolStripMenuItem.Enabled = false;
                ファイルToolStripMenuItem.Enabled = false;
                numPage.Enabled = false;
                btnBack.Enabled = false;
                btnNext.Enabled = false;
                MenuEnable(false);
            }

            clsCulc culc = new clsCulc();

            // Page count: 14 transmitters give 14 / 6.0 = 2.33, which ToRoundUp with 0 digits must
            // turn into 3 for the page slices below (6, 6, 2) to add up.
            int _count = (Int32)culc.ToRoundUp(m_graphtransmitter.Length / 6.0, 0);

            // 以降のパネルは削除
            for (int i = 0; i < m_ucGraph.Length; i++)
            {
                // Removes every panel except index 0 from the form's controls; ucGraph1 stays, and
                // with one page nothing is removed.
                if (i < m_ucGraph.Length - 1)
                {
                    if (InvokeRequired)
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            Controls.Remove(m_ucGraph[i + 1]);
                        }));
                    }
                    else
                    {
                        Controls.Remove(m_ucGraph[i + 1]);
                    }
                }
            }

            // 連続してやるとエラーが出るときがあるようなので
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    numPage.Minimum = 1;
                    numPage.Maximum = _count;
                    lblTotalNum.Text = _count.ToString();
                }));
            }
            else
            {
                numPage.Minimum = 1;
                numPage.Maximum = _count;
                lblTotalNum.Text = _count.ToString();
            }
            // The array is sized to the page count, and its slots stay null until each page is
            // built; the finally block relies on this to see how far the build got.
            m_ucGraph = new ucGraph[_count];
            if (_count > 0)
            {
                m_ucGraph[0] = this.ucGraph1;
            }
            _isdata = false;
            bool _isOverFlow = false;

            try
            {
                for (int i = 0; i < m_ucGraph.Length; i++)
                {
                    // The dialog message counts pages as current/total, for example 2/3.
                    if (m_frmprog.Visible)
                    {
                        m_frmprog.MainMsg = "表示処理中 " + (i + 1).ToString() + "/" + _count.ToString();
                    }

                    // m_page is set before numPage.Value, so the ValueChanged handler sees no
                    // change and swaps nothing during the build.
                    m_page = i + 1;
                    p_MenuForm.dtUserTimeOut = DateTime.Now;
                    if (InvokeRequired)
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            numPage.Value = i + 1;
                        }));
                    }
                    else
                    {
                        numPage.Value = i + 1;
                    }
                    // Page 1 reuses the designer panel; later pages get a new ucGraph wired to the
                    // same three handlers and added to the form.
                    if (i != 0)
                    {
                        if (InvokeRequired)
                        {
                            Invoke(new MethodInvoker(() =>
                            {
                                // パネルのインスタンスの生成
                                m_ucGraph[i] = new ucGraph();
                                m_ucGraph[i].Name = "ucGraph" + (i + 1).ToString();
                                m_ucGraph[i].Location = ucGraph1.Location;
                                m_ucGraph[i].Size = ucGraph1.Size;
                                m_ucGraph[i].Visible = true;
                                m_ucGraph[i].GraphBeforeEvent += new ucGraph.GraphBeforeEventHandler(GraphBeforeEvent);
                                m_ucGraph[i].GraphAfterEvent += new ucGraph.GraphAfterEventHandler(GraphAfterEvent);
                                m_ucGraph[i].GraphLineColorChangeEvent += new ucGraph.GraphLineColorChangeEventHandler(GraphLineColorChangeEvent);
                                Controls.Add(m_ucGraph[i]);
                            }));
                        }
                        else
                        {
                            // パネルのインスタンスの生成
                            m_ucGraph[i] = new ucGraph();
                            m_ucGraph[i].Name = "ucGraph" + (i + 1).ToString();
                            m_ucGraph[i].Location = ucGraph1.Location;
                            m_ucGraph[i].Size = ucGraph1.Size;
                            m_ucGraph[i].Visible = true;
                            m_ucGraph[i].GraphBeforeEvent += new ucGraph.GraphBeforeEventHandler(GraphBeforeEvent);
                            m_ucGraph[i].GraphAfterEvent += new ucGraph.GraphAfterEventHandler(GraphAfterEvent);
                            m_ucGraph[i].GraphLineColorChangeEvent += new ucGraph.GraphLineColorChangeEventHandler(GraphLineColorChangeEvent);
                            Controls.Add(m_ucGraph[i]);
                        }

                    }

                    // ucGraphのインスタンスは生成し終えている。今回表示するトランスミッタの数を生成
                    // 最大6個表示
                    int _trncount = 6;

                    // The last page takes what is left: with 14 transmitters, page index 2 gets 14
                    // − 12 = 2, while earlier pages each take six copied from offset i * 6.
                    if (i == (_count - 1))
                    {
                        // 最終回表示グラフ番号が少なかったら
                        _trncount = m_graphtransmitter.Length - (i * 6);
                    }
                    else
                    {
                        _trncount = 6;
                    }
                    m_ucGraph[i].GraphTransmitter = new TransmitterData[_trncount];
                    Array.Copy(m_graphtransmitter, i * 6, m_ucGraph[i].GraphTransmitter, 0, _trncount);
                    _trncount -= 6;

                    m_ucGraph[i].p_IsViewMode = m_isViewMode;

                    // プログレスバーとステータスラベルを関連づける
                    m_ucGraph[i].ProgGraph = prog;
                    m_ucGraph[i].lblStatus = lblStatus;

                    // 設定用のデータを渡す
                    m_ucGraph[i].InitData(m_data.PC, m_Security, p_MenuForm, this);

                    // Draws this page from its own clone of the settings, after InitData has
                    // handed over PC data, security, the menu form and this form.
                    m_ucGraph[i].GraphPrint(graph.Clone());

                    if (InvokeRequired)
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            // Each page is hidden after drawing; the finally block shows page 1
                            // once the loop ends.
                            m_ucGraph[i].Visible = false;
                        }));
                    }
                    else
                    {
                        m_ucGraph[i].Visible = false;
                    }
                    // エラーがあると表示できないので
                    if (m_ucGraph[i].strError != string.Empty)
                    {
                        // An error on a page stops the build: the status shows CANCEL, a message
                        // appears outside report modes, and the finally block trims m_ucGraph to
                        // the pages built so far.
                        GraphStatus(5);

                        // エラーメッセージ表示
                        if ((m_isViewMode != ucGraph.ViewMode.AUTOREPORT) && (m_isViewMode != ucGraph.ViewMode.REPORT))
                        {
                            m_msg.MessageShowDefault1(null, "データが取得できませんでした。\r\n" + m_ucGraph[i].strError, "トレンドグラフ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return;
                    }
                    else
                    {
                        if (m_ucGraph[i].IsData)
                        {
                            _isdata = true;
                        }
                    }
                    // An overflow on any page is remembered and reported once after the loop.
                    if (m_ucGraph[i].IsOverFlow)
                    {
                        _isOverFlow = true;
                    }

                }

                // グラフデータがなかったらエラーメッセージ
                if (!_isdata)
                {
                    // No page had data: the status shows CANCEL and, outside report modes, a
                    // warning appears.
                    GraphStatus(5);
                    // エラーメッセージ表示
                    if ((m_isViewMode != ucGraph.ViewMode.AUTOREPORT) && (m_isViewMode != ucGraph.ViewMode.REPORT))
                    {
                        m_msg.MessageShowDefault1(null, "グラフ表示可能なデータがありませんでした。", "トレンドグラフ設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // グラフ表示用のオーバーフローメッセージ
                if (_isOverFlow)
                {
                    if ((m_isViewMode != ucGraph.ViewMode.AUTOREPORT) && (m_isViewMode != ucGraph.ViewMode.REPORT))
                    {
                        m_msg.MessageShowDefault1(null, "45,000データを超えている収録データは表示できませんでした。", "トレンドグラフ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                // IndexOf finds the first unbuilt slot; an error on page 2 of 4 leaves slots 2 and
                // 3 null, so the array is cut to 2 entries.
                int _built = Array.IndexOf<ucGraph>(m_ucGraph, null);
                if (_built >= 0)
                {
                    Array.Resize(ref m_ucGraph, _built);
                }
                // With at least one page built, page 1 is shown and m_page is reset to match
                // numPage.
                if (m_ucGraph.Length != 0)
                {
                    m_page = 1;
                    if (InvokeRequired)
                    {
                        Invoke(new MethodInvoker(() =>
                          {
                              m_ucGraph[0].Visible = true;
                              numPage.Value = 1;
                          }));
                    }
                    else
                    {
                        m_ucGraph[0].Visible = true;
                        numPage.Value = 1;
                    }
                }

                // 保持しているトランスミッタ数
                if (m_graphtransmitter != null)
                {
                    // Copies m_dtstart and m_dtend into the saved start and end fields whenever a
                    // transmitter list exists.
                    m_dtstartinit = m_dtstart;
                    m_dtendinit = m_dtend;

                }

                // グラフ表示中でないから
                p_MenuForm.p_IsGraphPrint = false;

                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                      {
                          p_MenuForm.ImportExportMenuEnable();
                          numPage.Enabled = true;
                          btnBack.Enabled = true;
                          btnNext.Enabled = true;
                          // With data, all menus are enabled; without it, File stays off and only
                          // Settings is enabled so a new selection can be made.
                          if (_isdata)
                          {
                              MenuEnable(true);
                          }
                          else
                          {
                              ファイルToolStripMenuItem.Enabled = false;
                              設定ToolStripMenuItem.Enabled = true;
                          }
                          Focus();
                      }));
                }
                else
                {
                    p_MenuForm.ImportExportMenuEnable();
                    numPage.Enabled = true;
                    btnBack.Enabled = true;
                    btnNext.Enabled = true;
                    if (_isdata)
                    {
                        MenuEnable(true);
                    }
                    else
                    {
                        ファイルToolStripMenuItem.Enabled = false;
                        設定ToolStripMenuItem.Enabled = true;
                    }
                    Focus();
                }
            }
        }

        /// <summary>
        /// グラフ表示のステータスラベル
        /// </summary>
        /// <param name="index"></param>
        private void GraphStatus(Int32 index)
        {
            // Posts the update with BeginInvoke, so it runs later on the UI thread and the caller
            // does not wait; codes other than 3 to 6 change nothing.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                switch (index)
                {
                    default:
                        break;
                    //******************
                    // データ取得中
                    //******************
                    case DATAREAD:
                        lblStatus.Text = "データ取得中";

                        lblStatus.ProgressText = "データ取得中";
                        lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                        lblStatus.StopWatch();
                        lblStatus.BackColor = Color.Orange;
                        break;
                    //******************
                    // グラフ表示中
                    //******************
                    case GRAPH:
                        lblStatus.Text = "グラフ表示中";
                        lblStatus.ProgressText = "グラフ表示中";
                        lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                        // GRAPH is the only code that starts the label's watch, with 700 as its
                        // argument; every other case stops it.
                        lblStatus.StartWatch(700);
                        lblStatus.BackColor = Color.Orange;
                        break;
                    //******************
                    // 表示中止
                    //******************
                    case CANCEL:
                        lblStatus.Text = "グラフ表示中止";
                        lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                        lblStatus.StopWatch();
                        // Cancel resets this form's own progress bar to 0, even when the draw
                        // reported on the progress dialog's bar.
                        progGraph.Value = 0;
                        lblStatus.BackColor = Color.Yellow;
                        break;
                    //******************
                    // 表示完了
                    //******************
                    case COMPLETE:
                        lblStatus.Text = "グラフ表示完了";
                        lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                        lblStatus.StopWatch();
                        lblStatus.BackColor = Color.DodgerBlue;
                        break;
                }

            }));
        }

        /// <summary>
        /// Switches the File, Settings and View menus and the data-display item on or off together.
        /// </summary>
        private void MenuEnable(bool isenable)
        {
            ファイルToolStripMenuItem.Enabled = isenable;
            トレンドグラフデータの表示ToolStripMenuItem.Enabled = isenable;
            設定ToolStripMenuItem.Enabled = isenable;
            表示ToolStripMenuItem.Enabled = isenable;
        }
    }
}

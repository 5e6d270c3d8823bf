/*
 * Draws one page of trend graph for up to six transmitters with two channels each, and handles
 * zoom, scroll and line colour changes on it. GraphPrint resets state and reads each transmitter's
 * log rows, or in the e-signature modes uses data already loaded. SetChannel builds the
 * per-channel statistics, and Redraw renders a bitmap through DrawGraph and swaps it into the
 * panel. m_dtstart and m_dtend hold the period shown, m_graphBack holds the period read, and
 * m_expansion stacks earlier periods for undoing zooms. Screen work goes through UI, so GraphPrint
 * can run from another thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// トレンドグラフ1ページ分（送信器最大6台、1台2CH）の描画コントロール
    /// </summary>
    public partial class ucGraph : UserControl
    {
        #region 定義

        // グラフ種別
        public enum ViewMode
        {
            /// <summary>
            /// ESIGNATURE and ESIGNATUREBACKUP make ReadData skip the database. NORMAL without zoom
            /// makes scrolling reload data instead of shifting in memory.
            /// </summary>
            NORMAL = 0,             // トレンドグラフ表示
            ESIGNATURE = 1,         // 電子記録・署名
            ESIGNATUREBACKUP = 2,   // 任意期間電子記録・署名
            REALTIME = 3,           // リアルタイム
            REPORT = 4,             // 日報/月報
            AUTOREPORT = 5          // 日報/月報自動出力
        }

        // 描画前後イベント（親画面のメニュー制御用）
        public delegate void GraphBeforeEventHandler(object sender, EventArgs e);
        public delegate void GraphAfterEventHandler(object sender, EventArgs e);
        // 線の色変更イベント（他ページへの反映用）
        public delegate void GraphLineColorChangeEventHandler(int columnindex, Color color);

        /// <summary>
        /// Raised around each zoom, zoom undo and colour change so the parent screen can control
        /// its menus; GraphPrint does not raise them.
        /// </summary>
        public event GraphBeforeEventHandler GraphBeforeEvent;
        public event GraphAfterEventHandler GraphAfterEvent;
        /// <summary>
        /// Raised only from ChangeColor, with the legend column index (transmitter×2+CH).
        /// LineColorChange does not raise it, so a page that applies a colour from another page
        /// does not echo it back.
        /// </summary>
        public event GraphLineColorChangeEventHandler GraphLineColorChangeEvent;

        // グラフのサイズ
        private const int GRAPHOFFSET = 5;
        /// <summary>
        /// Pixel margins around the plot area; with LEGENDHEIGHT and UNITHEIGHT they fix the plot
        /// rectangle in DrawGraph. For example, a 987×680 panel gives a plot at left 55 and top 70,
        /// 877 wide and 565 high.
        /// </summary>
        private const int GRAPHTOP = 0;
        private const int GRAPHBOTTOM = 45;
        private const int GRAPHLEFT = 50;
        private const int GRAPHRIGHT = 50;
        // 凡例の高さ（送信器名＋CH1＋CH2）と軸単位の行
        private const int LEGENDHEIGHT = 54;
        private const int UNITHEIGHT = 16;

        // 1ページの送信器数
        private const int PAGETRANSMITTERNUM = 6;
        // データ最大値
        private const int MAXDATANUM = 45000;
        // 時間軸間隔、計測値間隔
        private const int XLINENUM = 10;
        /// <summary>
        /// XLINENUM splits the time axis into ten ticks and sets the scroll step to a tenth of the
        /// period. YLINENUM gives five value ticks and is the step count AxisRange fits the data
        /// into.
        /// </summary>
        private const int YLINENUM = 5;

        // グラフ表示ステータス
        private const int DATAREAD = 3;
        /// <summary>
        /// Status indices passed to GraphStatus, which sets the label text and colour for each.
        /// </summary>
        private const int GRAPH = 4;
        private const int CANCEL = 5;
        private const int COMPLETE = 6;

        // 画面の背景色と軸・文字色（印刷時に PrintGraph が白と黒に置き換える）
        private static readonly Color BACKCOLOR = Color.FromArgb(0, 0, 5);
        private static readonly Color FORECOLOR = Color.FromArgb(255, 255, 254);
        private static readonly Color GRIDCOLOR = Color.Gray;
        // 基準線の色（左軸、右軸）
        private static readonly Color STANDARDCOLOR1 = Color.Red;
        private static readonly Color STANDARDCOLOR2 = Color.Orange;

        /// <summary>
        /// Measurement name meaning no axis; DrawGraph treats it like an empty name and hides that
        /// axis.
        /// </summary>
        private const string NOSETTING = "設定無し";

        #endregion

        #region 変数宣言

        /// <summary>
        /// Transmitters on this page. ReadData replaces each one's channels via SetChs, and drawing
        /// uses at most the first six.
        /// </summary>
        private TransmitterData[] m_transmitter = new TransmitterData[0];
        private string m_InstanceName = ".\\MD8ETH";
        /// <summary>
        /// m_isdata is set when any channel has log data; without it DrawGraph shows the no-data
        /// message and mouse input is ignored. m_isoverflow marks a read where a transmitter
        /// exceeded MAXDATANUM rows.
        /// </summary>
        private bool m_isdata = false;
        private bool m_isoverflow = false;
        private ViewMode m_isViewMode = ViewMode.NORMAL;
        /// <summary>
        /// Set from a database error or an exception; GraphPrint checks it after ReadData to stop
        /// before drawing.
        /// </summary>
        private string m_strerror = string.Empty;

        /// <summary>
        /// Optional progress bar and status label. Both may stay null, and each use checks for
        /// that.
        /// </summary>
        private ProgressBar m_prog;
        private ExLabel m_lblstatus;

        /// <summary>
        /// m_pc supplies the transmitter table and database timeout to ReadData, and m_owner owns
        /// the colour dialog.
        /// </summary>
        private PCData m_pc = new PCData();
        private Security m_security = new Security();
        private frmMenu m_menuform;
        private frmGraph m_owner;

        // 表示中のグラフ（表示期間は拡大・スクロールで変わる）
        private GraphData m_graph = new GraphData();
        // 読込んだ期間のグラフ（拡大前）
        private GraphData m_graphBack = new GraphData();

        // 表示期間
        private DateTime m_dtstart;
        /// <summary>
        /// The period currently drawn. Zoom and in-memory scroll change only these, and Redraw
        /// copies them into m_graph.
        /// </summary>
        private DateTime m_dtend;
        // 拡大前の表示期間（戻す用）
        private Stack<DateTime[]> m_expansion = new Stack<DateTime[]>();

        // 描画済みの画像
        private Bitmap m_bmp;
        // 描画範囲
        private Rectangle m_plot;
        // 凡例の色の位置（列番号 = 送信器番号×2＋CH）
        private Rectangle[] m_legend = new Rectangle[PAGETRANSMITTERNUM * 2];

        // 拡大範囲選択
        private bool m_isMouseDown = false;
        /// <summary>
        /// Drag start and current point in panel coordinates; only their X values set the zoom
        /// period.
        /// </summary>
        private Point m_OldPoint;
        private Point m_NewPoint;

        #endregion

        #region public プロパティ

        /// <summary>
        /// The setter stores the array reference itself, and ReadData writes names, types and
        /// channels into its elements.
        /// </summary>
        public TransmitterData[] GraphTransmitter
        {
            get { return m_transmitter; }
            set { m_transmitter = value; }
        }

        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        public bool IsData
        {
            get { return m_isdata; }
            set { m_isdata = value; }
        }

        public bool IsOverFlow
        {
            get { return m_isoverflow; }
            set { m_isoverflow = value; }
        }

        public ViewMode p_IsViewMode
        {
            get { return m_isViewMode; }
            set { m_isViewMode = value; }
        }

        /// <summary>エラー内容（空文字 = 正常）</summary>
        public string strError
        {
            get { return m_strerror; }
            set { m_strerror = value; }
        }

        /// <summary>表示中のグラフ（このページの送信器付き）</summary>
        public GraphData p_Graph
        {
            get { return m_graph; }
        }

        /// <summary>拡大前のグラフ（電子記録保存用）</summary>
        public GraphData p_GraphBack
        {
            get { return m_graphBack; }
        }

        /// <summary>描画パネル（印刷用の画像取得先）</summary>
        public Panel GraphPanel
        {
            get { return pnlGraph; }
        }

        public ProgressBar ProgGraph
        {
            set { m_prog = value; }
        }

        public ExLabel lblStatus
        {
            set { m_lblstatus = value; }
        }

        #endregion

        //----------------------------------------------------------------------
        //	機能：初期処理
        //----------------------------------------------------------------------
        public ucGraph()
        {
            InitializeComponent();
        }

        //----------------------------------------------------------------------
        //	機能：設定用データの受け取り
        //	引数：PC情報、セキュリティ情報、メニュー画面、グラフ画面
        //----------------------------------------------------------------------
        public void InitData(PCData pc, Security security, frmMenu menu, frmGraph owner)
        {
            // Stores references only. ReadData uses m_pc for the transmitter table and timeout,
            // and ChangeColor uses m_owner as the dialog owner.
            m_pc = pc;
            m_security = security;
            m_menuform = menu;
            m_owner = owner;
        }

        //----------------------------------------------------------------------
        //	機能：グラフ表示（データ取得と描画。描画を終えてから戻る）
        //	引数：GraphData graph   [in]表示期間、軸、基準線の設定
        //----------------------------------------------------------------------
        public void GraphPrint(GraphData graph)
        {
            // Clears the error, the data flags and the zoom history, so each read starts unzoomed;
            // scrolling in NORMAL mode comes back through here too.
            m_strerror = string.Empty;
            m_isdata = false;
            m_isoverflow = false;
            m_expansion.Clear();

            // m_graph keeps the caller's object and is linked to this page's transmitters.
            // m_graphBack is a clone taken before reading; it keeps the loaded period and settings
            // for scroll reloads and in-memory scroll limits.
            m_graph = graph;
            m_graph.SetTransmitterData(m_transmitter);
            m_graphBack = graph.Clone();
            m_dtstart = graph.StartDate;
            m_dtend = graph.EndDate;

            try
            {
                GraphStatus(DATAREAD);
                UI(() =>
                {
                    if (m_prog != null)
                    {
                        m_prog.Minimum = 0;
                        // One progress step per transmitter in ReadData, plus a final step after
                        // drawing.
                        m_prog.Maximum = m_transmitter.Length + 1;
                        m_prog.Value = 0;
                    }
                });

                ReadData(graph);
                // A database error leaves earlier transmitters updated and later ones untouched;
                // nothing is redrawn and the status shows cancelled.
                if (m_strerror != string.Empty)
                {
                    GraphStatus(CANCEL);
                    return;
                }

                GraphStatus(GRAPH);
                Redraw();
                UI(() =>
                {
                    if (m_prog != null)
                    {
                        m_prog.Value = m_prog.Maximum;
                    }
                });
                // Ends as cancelled when no channel had data, even though the empty frame with its
                // message was drawn.
                GraphStatus(m_isdata ? COMPLETE : CANCEL);
            }
            catch (Exception ex)
            {
                // Any exception from reading or drawing becomes the error text instead of reaching
                // the caller.
                m_strerror = ex.Message;
                GraphStatus(CANCEL);
            }
        }

        //----------------------------------------------------------------------
        //	機能：線の色の変更（他のページで変更された色を反映）
        //----------------------------------------------------------------------
        public void LineColorChange(int columnindex, Color color)
        {
            // An index outside the colour array is ignored, but the page is still redrawn.
            if (columnindex < m_graph.GraphColor.Length)
            {
                m_graph.GraphColor[columnindex] = color;
            }
            Redraw();
        }

        //----------------------------------------------------------------------
        //	機能：左スクロール（表示期間を1目盛前へ）
        //----------------------------------------------------------------------
        public void LeftScroll()
        {
            // Moves back by a tenth of the shown period; ScrollGraph decides whether to reload or
            // shift in memory.
            ScrollGraph(-1);
        }

        //----------------------------------------------------------------------
        //	機能：右スクロール（表示期間を1目盛後へ）
        //----------------------------------------------------------------------
        public void RightScroll()
        {
            ScrollGraph(1);
        }

        #region データ取得

        /// <summary>
        /// 送信器ごとの収録データを読込み、CHごとのグラフデータを作る
        /// </summary>
        private void ReadData(GraphData graph)
        {
            // 電子記録は、ファイルから読込んだデータをそのまま表示する
            bool isfile = (m_isViewMode == ViewMode.ESIGNATURE || m_isViewMode == ViewMode.ESIGNATUREBACKUP);

            for (int i = 0; i < m_transmitter.Length; i++)
            {
                TransmitterData tran = m_transmitter[i];
                // Invoke runs synchronously, so the bar advances before this transmitter is read;
                // the value is checked against Maximum before it is set.
                int progress = i + 1;
                UI(() =>
                {
                    if (m_prog != null && progress <= m_prog.Maximum)
                    {
                        m_prog.Value = progress;
                    }
                });

                // File-based modes only check whether any channel already holds log data; names,
                // channels and statistics stay as loaded.
                if (isfile)
                {
                    foreach (CHData c in tran.GetChs())
                    {
                        if (c.Graph.GetLogData().Length > 0)
                        {
                            m_isdata = true;
                        }
                    }
                    continue;
                }

                // 送信器設定から名称・グループ
                DataRow[] rows = m_pc.TbTrn.Select("送信器ID = " + tran.ID.ToString());
                if (rows.Length > 0)
                {
                    tran.Name = rows[0]["送信器名称"].ToString();
                    tran.GroupNo = Convert.ToInt32(rows[0]["グループ番号"]);
                }
                // The type is bits 16 to 23 of the ID, e.g. ID 0x123456 gives 0x12.
                tran.Type = Convert.ToByte((tran.ID >> 16) & 0xFF);

                string strerr = string.Empty;
                DataTable tb;
                // A new database object for each transmitter, disposed after the period query;
                // failure comes back in strerr rather than as an exception.
                using (LogDataDb db = new LogDataDb())
                {
                    db.InstanceName = m_InstanceName;
                    db.DbType = LogDataDb.DATABASETYPE.MAIN;
                    db.DBTimeOut = m_pc.DBTimeOut;
                    tb = db.LogDataPeriodExtractEx(graph.StartDate, graph.EndDate, tran, ref strerr);
                }
                // Stops at the first failing transmitter; the caller sees m_strerror and cancels.
                if (strerr != string.Empty)
                {
                    m_strerror = strerr;
                    return;
                }

                // Fresh channels are always assigned. An overflowing transmitter therefore ends
                // with two disabled, empty channels and keeps no data from a previous read.
                CHData[] ch = new CHData[] { new CHData(), new CHData() };
                // 45,000データを超えるものは表示しない
                if (tb.Rows.Count > MAXDATANUM)
                {
                    // The row count decides overflow, so both channels of this transmitter are
                    // dropped together.
                    m_isoverflow = true;
                }
                else
                {
                    for (int k = 0; k < ch.Length; k++)
                    {
                        SetChannel(ch[k], k, tb, rows, graph);
                        if (ch[k].Enabled)
                        {
                            m_isdata = true;
                        }
                    }
                }
                tran.SetChs(ch);
            }
        }

        /// <summary>
        /// 1CH分のログデータと集計値（最高、最低、平均、欠損数、逸脱数）を設定する
        /// </summary>
        private void SetChannel(CHData ch, int k, DataTable tb, DataRow[] trnrows, GraphData graph)
        {
            // Columns CH1/CH2 and 単位1/単位2 match k = 0/1; a table without the CH column leaves the
            // channel disabled.
            string col = "CH" + (k + 1).ToString();
            string ucol = "単位" + (k + 1).ToString();
            if (!tb.Columns.Contains(col))
            {
                return;
            }

            // 小数点位置と単位は送信器設定から、単位は収録データにあればそちらを使う
            short dec = 1;
            // dec stays 1 when there is no transmitter row or 小数点位置 is null. The unit starts from
            // the transmitter setting.
            string unit = string.Empty;
            if (trnrows.Length > 0)
            {
                if (trnrows[0]["小数点位置" + (k + 1).ToString()] != DBNull.Value)
                {
                    dec = Convert.ToInt16(trnrows[0]["小数点位置" + (k + 1).ToString()]);
                }
                unit = trnrows[0][ucol].ToString().Trim();
            }

            List<GraphData.LogValue> list = new List<GraphData.LogValue>();
            foreach (DataRow dr in tb.Rows)
            {
                // Null values are skipped entirely and are not counted as missing.
                if (dr[col] == DBNull.Value)
                {
                    continue;
                }
                // Each row with a non-blank unit overrides the unit, so the last such row sets it
                // for the whole channel.
                if (tb.Columns.Contains(ucol) && dr[ucol].ToString().Trim() != string.Empty)
                {
                    unit = dr[ucol].ToString().Trim();
                }
                GraphData.LogValue lv = new GraphData.LogValue();
                // Rows are taken in table order; the time axis and the gap-based loss count both
                // use that order.
                lv.LogDate = Convert.ToDateTime(dr["日付"]);
                lv.LogData = Convert.ToDouble(dr[col]);
                lv.Point = dec;
                list.Add(lv);
            }
            // With no non-null rows, the channel stays disabled and is left out of the legend.
            if (list.Count == 0)
            {
                return;
            }

            // The recording interval is taken from the first row only, in seconds. It is 0 when
            // the column is missing or null, and 0 turns gap-based loss counting off.
            int interval = tb.Columns.Contains("収録間隔") && tb.Rows[0]["収録間隔"] != DBNull.Value ? Convert.ToInt32(tb.Rows[0]["収録間隔"]) : 0;

            // 逸脱数を数える基準線（このCHの単位の軸）
            bool isover = false;
            double lineup = 0, linelow = 0;
            // Axis 1 is checked first, so if both measurement names equal this unit, axis 1's
            // reference lines count. Max and Min accept the two lines in either order.
            if (unit == graph.Measurement1 && graph.IsOverNum1)
            {
                isover = true;
                lineup = Math.Max(graph.StandardLineStart1_1, graph.StandardLineStart1_2);
                linelow = Math.Min(graph.StandardLineStart1_1, graph.StandardLineStart1_2);
            }
            else if (unit == graph.Measurement2 && graph.IsOverNum2)
            {
                isover = true;
                lineup = Math.Max(graph.StandardLineStart2_1, graph.StandardLineStart2_2);
                linelow = Math.Min(graph.StandardLineStart2_1, graph.StandardLineStart2_2);
            }

            int num = 0, errnum = 0, overnum = 0;
            // Starting max at MinValue and min at MaxValue lets the first value set both; they are
            // reported as 0 when no value was counted.
            double max = double.MinValue, min = double.MaxValue, sum = 0;
            for (int j = 0; j < list.Count; j++)
            {
                list[j].Unit = unit;
                double v = list[j].LogData;
                // An unconnected value counts missing samples from the time gap to the next row.
                // For example, a 600-second gap with a 60-second interval adds 10; the last row,
                // or an interval of 0, adds 1.
                if (v == 65536)
                {
                    // 未接続：次のデータまでの間隔分を欠損とする（最後は1）
                    int loss = 1;
                    if (j + 1 < list.Count && interval > 0)
                    {
                        loss = Math.Max(1, Convert.ToInt32((list[j + 1].LogDate - list[j].LogDate).TotalSeconds / interval));
                    }
                    errnum += loss;
                    continue;
                }
                // Other status codes are left out of the statistics, and only code 32763 also adds
                // one to the error count.
                if (IsStatusCode(v))
                {
                    if (StatusCode(v) == 32763)
                    {
                        errnum++;
                    }
                    continue;
                }
                num++;
                sum += v;
                max = Math.Max(max, v);
                min = Math.Min(min, v);
                // The out-of-range test is strict: a value equal to a reference line is not
                // counted.
                if (isover && (v > lineup || v < linelow))
                {
                    overnum++;
                }
            }

            // Enabled is set whenever at least one non-null row exists, even if every row was a
            // status code; max, min and average are then 0.
            ch.Enabled = true;
            ch.Unit = unit;
            ch.Decimal = dec;
            ch.LogDataNum = num;
            ch.LogErrorNum = errnum;
            // The full list, status codes included, is kept for drawing; DrawSeries and AxisRange
            // filter status codes themselves.
            ch.Graph.SetLogData(list.ToArray());
            ch.Graph.LogSamplingInterval = TimeSpan.FromSeconds(interval);
            ch.Graph.LogMaxValue = num > 0 ? max : 0;
            ch.Graph.LogMinValue = num > 0 ? min : 0;
            // The average is rounded to the decimal places. For example, with dec 1, the values
            // 10.1, 10.2 and 10.4 give 30.7/3 = 10.233, which rounds to 10.2; a negative dec
            // rounds to whole numbers.
            ch.Graph.LogAveValue = num > 0 ? Math.Round(sum / num, Math.Max((int)dec, 0)) : 0;
            // Start and end times come from the first and last non-null rows.
            ch.Graph.StartDispTime = list[0].LogDate.ToString("yyyy/MM/dd HH:mm:ss");
            ch.Graph.EndDispTime = list[list.Count - 1].LogDate.ToString("yyyy/MM/dd HH:mm:ss");
            ch.Graph.OverCount = overnum;
        }

        /// <summary>
        /// 計測値ではない状態コード（↑↑↑、↓↓↓、ERR、---、***、未接続）か
        /// </summary>
        private static bool IsStatusCode(double value)
        {
            // The status codes lie between 32763 and 32771 once StatusCode drops the decimal
            // point, so the test does not depend on where the point sits. The unconnected value
            // 65536 is compared on the raw value.
            int code = StatusCode(value);
            return (code >= 32763 && code <= 32771) || value == 65536;
        }

        /// <summary>
        /// 小数点を除いた整数値（状態コードの判定用、例：3276.7 → 32767）
        /// </summary>
        private static int StatusCode(double value)
        {
            int code;
            // Goes through float and its default string form, e.g. 25.5 becomes "25.5" and then
            // 255. A string that does not parse as an int, such as exponent notation, gives 0.
            if (int.TryParse(Convert.ToSingle(value).ToString().Replace(".", ""), out code))
            {
                return code;
            }
            return 0;
        }

        #endregion

        #region 描画

        /// <summary>
        /// 表示期間のグラフを画像に描いてパネルに表示する
        /// </summary>
        private void Redraw()
        {
            // Reads the panel size on the UI thread. A panel too small for the margins, for
            // example one of zero size, falls back to the designer size 987×680.
            Size size = Size.Empty;
            UI(() => { size = pnlGraph.ClientSize; });
            if (size.Width <= GRAPHLEFT + GRAPHRIGHT || size.Height <= LEGENDHEIGHT + GRAPHBOTTOM)
            {
                size = new Size(987, 680);
            }

            // The bitmap is drawn off-screen on the calling thread, so only the size read and the
            // swap need the UI thread.
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                DrawGraph(g, size.Width, size.Height);
            }

            UI(() =>
            {
                // The swap happens on the UI thread. The new image is shown and painted before the
                // old bitmap is disposed, so the panel is not left holding a disposed image.
                Bitmap old = m_bmp;
                m_bmp = bmp;
                // Copies the shown period into m_graph, so p_Graph reflects zoom and scroll while
                // m_graphBack keeps the loaded period.
                m_graph.StartDate = m_dtstart;
                m_graph.EndDate = m_dtend;
                pnlGraph.BackgroundImage = m_bmp;
                pnlGraph.Invalidate();
                pnlGraph.Update();
                if (old != null)
                {
                    old.Dispose();
                }
            });
        }

        /// <summary>
        /// 凡例、軸、目盛、基準線、計測値の線を描く
        /// </summary>
        private void DrawGraph(Graphics g, int width, int height)
        {
            g.Clear(BACKCOLOR);
            g.SmoothingMode = SmoothingMode.None;
            // 文字も画面色のままにする（印刷時の色の置き換えが効くように）
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            using (Font font = new Font("MS UI Gothic", 9F))
            using (SolidBrush brush = new SolidBrush(FORECOLOR))
            using (Pen pen = new Pen(FORECOLOR, 1))
            using (Pen gridpen = new Pen(GRIDCOLOR, 1))
            {
                gridpen.DashStyle = DashStyle.Dot;

                int top = GRAPHTOP + LEGENDHEIGHT + UNITHEIGHT;
                // m_plot is stored for the mouse handlers and Paint, so they use the same
                // rectangle as the last drawn bitmap.
                m_plot = new Rectangle(GRAPHLEFT + GRAPHOFFSET, top, width - GRAPHLEFT - GRAPHRIGHT - GRAPHOFFSET * 2, height - top - GRAPHBOTTOM);

                DrawLegend(g, font, brush, width);

                // 軸の範囲
                bool isaxis1 = m_graph.Measurement1 != NOSETTING && m_graph.Measurement1 != string.Empty;
                bool isaxis2 = m_graph.Measurement2 != NOSETTING && m_graph.Measurement2 != string.Empty;
                double min1, max1, min2, max2;
                // Ranges are computed for both axes even when an axis is hidden; a hidden axis
                // simply gets no labels, reference lines or series.
                AxisRange(1, out min1, out max1);
                AxisRange(2, out min2, out max2);

                // 時間軸の目盛
                double span = (m_dtend - m_dtstart).TotalSeconds;
                // A zero or negative period is treated as one second, so the tick and scale
                // arithmetic never divides by zero.
                if (span <= 0)
                {
                    span = 1;
                }
                StringFormat center = new StringFormat();
                center.Alignment = StringAlignment.Center;
                // i runs from 0 to 10, so both edges get labels but only the nine inner ticks get
                // grid lines. Periods under 600 seconds add seconds to the time label.
                for (int i = 0; i <= XLINENUM; i++)
                {
                    float x = m_plot.Left + m_plot.Width * i / (float)XLINENUM;
                    if (i > 0 && i < XLINENUM)
                    {
                        g.DrawLine(gridpen, x, m_plot.Top, x, m_plot.Bottom);
                    }
                    // Labels are spaced evenly in time from m_dtstart, with the date on the first
                    // line and the time on the second.
                    DateTime dt = m_dtstart.AddSeconds(span * i / XLINENUM);
                    g.DrawString(dt.ToString("yyyy/MM/dd"), font, brush, x, m_plot.Bottom + 4, center);
                    g.DrawString(dt.ToString(span < XLINENUM * 60 ? "HH:mm:ss" : "HH:mm"), font, brush, x, m_plot.Bottom + 18, center);
                }

                // 計測値の目盛（左軸：測定種1、右軸：測定種2）
                StringFormat right = new StringFormat();
                right.Alignment = StringAlignment.Far;
                right.LineAlignment = StringAlignment.Center;
                StringFormat left = new StringFormat();
                left.LineAlignment = StringAlignment.Center;
                for (int i = 0; i <= YLINENUM; i++)
                {
                    // Value ticks run bottom-up. For example, a range of 12 to 22 is labelled 12,
                    // 14, 16, 18, 20 and 22, formatted with that axis's decimal places.
                    float y = m_plot.Bottom - m_plot.Height * i / (float)YLINENUM;
                    if (i > 0 && i < YLINENUM)
                    {
                        g.DrawLine(gridpen, m_plot.Left, y, m_plot.Right, y);
                    }
                    if (isaxis1)
                    {
                        g.DrawString((min1 + (max1 - min1) * i / YLINENUM).ToString(PointFormat(m_graph.Point1)), font, brush, m_plot.Left - 3, y, right);
                    }
                    if (isaxis2)
                    {
                        g.DrawString((min2 + (max2 - min2) * i / YLINENUM).ToString(PointFormat(m_graph.Point2)), font, brush, m_plot.Right + 3, y, left);
                    }
                }
                if (isaxis1)
                {
                    // Axis names sit in the UNITHEIGHT row just above the plot: right-aligned to
                    // the left edge, and left-aligned from the right edge.
                    g.DrawString(m_graph.Measurement1, font, brush, m_plot.Left, top - UNITHEIGHT + 2, right);
                }
                if (isaxis2)
                {
                    g.DrawString(m_graph.Measurement2, font, brush, m_plot.Right, top - UNITHEIGHT + 2, left);
                }
                g.DrawRectangle(pen, m_plot);

                // Without data, the frame, axes and message are drawn, but no lines.
                if (!m_isdata)
                {
                    center.LineAlignment = StringAlignment.Center;
                    g.DrawString("グラフ表示可能なデータがありません", font, brush, m_plot.Left + m_plot.Width / 2, m_plot.Top + m_plot.Height / 2, center);
                    return;
                }

                // 計測値の線は描画範囲内だけに描く（clsGraphic は描画範囲の左下を原点にする）
                GraphicsState state = g.Save();
                // Clipping keeps lines that go beyond the axis range inside the plot.
                g.SetClip(m_plot);
                // The x scale runs in seconds, matching DrawSeries, which passes x as seconds
                // since m_dtstart.
                clsGraphic cg = new clsGraphic(g, width, height, 0, (float)span, (float)min1, (float)max1,
                    m_plot.Left, m_plot.Top, width - m_plot.Right, height - m_plot.Bottom);
                cg.SetScale1(0, (float)span, (float)min1, (float)max1);
                cg.SetScale2(0, (float)span, (float)min2, (float)max2);

                // 基準線
                if (isaxis1 && m_graph.IsStandardLineStart1)
                {
                    StandardLine(cg, 1, (float)min1, (float)max1, (float)span, m_graph.StandardLineStart1_1, m_graph.StandardLineStart1_2, STANDARDCOLOR1);
                }
                if (isaxis2 && m_graph.IsStandardLineStart2)
                {
                    StandardLine(cg, 2, (float)min2, (float)max2, (float)span, m_graph.StandardLineStart2_1, m_graph.StandardLineStart2_2, STANDARDCOLOR2);
                }

                // Only the first six transmitters, and two channels of each, are drawn, matching
                // the legend slots.
                for (int i = 0; i < m_transmitter.Length && i < PAGETRANSMITTERNUM; i++)
                {
                    CHData[] ch = m_transmitter[i].GetChs();
                    for (int k = 0; k < ch.Length && k < 2; k++)
                    {
                        int axis = 0;
                        // A channel goes on axis 1 if its unit matches Measurement1, otherwise on
                        // axis 2 if it matches Measurement2; a channel matching neither is not
                        // drawn.
                        if (isaxis1 && ch[k].Unit == m_graph.Measurement1)
                        {
                            axis = 1;
                        }
                        else if (isaxis2 && ch[k].Unit == m_graph.Measurement2)
                        {
                            axis = 2;
                        }
                        if (axis == 0)
                        {
                            continue;
                        }
                        // 軸ごとに倍率と最小値を切り替える
                        if (axis == 1)
                        {
                            // The chosen axis's scale is reapplied and selected before each
                            // series, because ScaleSelect is state shared on cg across series and
                            // reference lines.
                            cg.SetScale1(0, (float)span, (float)min1, (float)max1);
                        }
                        else
                        {
                            cg.SetScale2(0, (float)span, (float)min2, (float)max2);
                        }
                        cg.ScaleSelect = axis;
                        // Colour index i×2+k matches the legend swatch and the m_legend slot.
                        DrawSeries(cg, ch[k].Graph.GetLogData(), LineColor(i * 2 + k), i + 1);
                    }
                }
                // Restores the clip and other graphics state saved before the series.
                g.Restore(state);
            }
        }

        /// <summary>
        /// 凡例：送信器ごとに ID と名称、CH ごとの線の色と単位
        /// </summary>
        private void DrawLegend(Graphics g, Font font, Brush brush, int width)
        {
            // Six equal legend columns across the width between the margins, e.g. (987−100)/6 =
            // 147 pixels.
            int colwidth = (width - GRAPHLEFT - GRAPHRIGHT) / PAGETRANSMITTERNUM;
            for (int i = 0; i < m_legend.Length; i++)
            {
                // All slots are cleared first, so clicks only hit swatches drawn in this pass;
                // disabled channels keep an empty rectangle.
                m_legend[i] = Rectangle.Empty;
            }
            for (int i = 0; i < m_transmitter.Length && i < PAGETRANSMITTERNUM; i++)
            {
                int x = GRAPHLEFT + colwidth * i;
                RectangleF rc = new RectangleF(x, GRAPHTOP + 2, colwidth - 4, 14);
                // The ID is shown in hexadecimal before the name.
                g.DrawString(m_transmitter[i].ID.ToString("X") + " " + m_transmitter[i].Name, font, brush, rc);
                CHData[] ch = m_transmitter[i].GetChs();
                for (int k = 0; k < ch.Length && k < 2; k++)
                {
                    if (!ch[k].Enabled)
                    {
                        continue;
                    }
                    // CH1 sits 19 pixels below the top and CH2 16 pixels lower, inside
                    // LEGENDHEIGHT.
                    int y = GRAPHTOP + 19 + k * 16;
                    Rectangle sw = new Rectangle(x, y + 2, 24, 9);
                    using (SolidBrush cb = new SolidBrush(LineColor(i * 2 + k)))
                    {
                        g.FillRectangle(cb, sw);
                    }
                    m_legend[i * 2 + k] = sw;
                    g.DrawString("CH" + (k + 1).ToString() + " " + ch[k].Unit, font, brush, x + 28, y);
                }
            }
        }

        /// <summary>
        /// 1CH分の線（状態コードで途切れる）とプロット
        /// </summary>
        private void DrawSeries(clsGraphic cg, GraphData.LogValue[] data, Color color, int plotindex)
        {
            List<PointF> run = new List<PointF>();
            using (Pen pen = new Pen(color, 1))
            {
                // Runs one index past the end so the last run is flushed. Status codes and samples
                // outside the shown period end a run, which leaves a gap in the line.
                for (int j = 0; j <= data.Length; j++)
                {
                    bool isvalue = j < data.Length && !IsStatusCode(data[j].LogData) && data[j].LogDate >= m_dtstart && data[j].LogDate <= m_dtend;
                    if (isvalue)
                    {
                        // x is seconds from m_dtstart and y is the raw value; cg maps both to
                        // pixels with the selected scale.
                        run.Add(new PointF((float)(data[j].LogDate - m_dtstart).TotalSeconds, (float)data[j].LogData));
                        continue;
                    }
                    if (run.Count > 0)
                    {
                        cg.Lines(run.ToArray(), pen);
                        if (m_graph.IsPlot)
                        {
                            // Markers are drawn only when the graph's IsPlot setting is on.
                            cg.Plot(plotindex, run.ToArray(), color, 2);
                        }
                        run.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// 基準線（2本、範囲内のもの）
        /// </summary>
        private void StandardLine(clsGraphic cg, int axis, float min, float max, float span, double line1, double line2, Color color)
        {
            // Selects the given axis scale, then draws each reference line across the whole period
            // only if it lies within that axis's range.
            if (axis == 1)
            {
                cg.SetScale1(0, span, min, max);
            }
            else
            {
                cg.SetScale2(0, span, min, max);
            }
            cg.ScaleSelect = axis;
            using (Pen pen = new Pen(color, 1))
            {
                pen.DashStyle = DashStyle.Dash;
                foreach (double v in new double[] { line1, line2 })
                {
                    if (v >= min && v <= max)
                    {
                        cg.Line(0, (float)v, span, (float)v, pen);
                    }
                }
            }
        }

        /// <summary>
        /// 軸の表示範囲（オートレンジは表示期間のデータから5目盛で決める）
        /// </summary>
        private void AxisRange(int axis, out double min, out double max)
        {
            string unit = axis == 1 ? m_graph.Measurement1 : m_graph.Measurement2;
            int point = axis == 1 ? m_graph.Point1 : m_graph.Point2;
            // For a fixed range, a maximum not above the minimum is widened to min + 1, so the
            // scale never has zero height.
            if (!(axis == 1 ? m_graph.AutoRange1 : m_graph.AutoRange2))
            {
                min = axis == 1 ? m_graph.Min1 : m_graph.Min2;
                max = axis == 1 ? m_graph.Max1 : m_graph.Max2;
                if (max <= min)
                {
                    max = min + 1;
                }
                return;
            }

            double dmin = double.MaxValue, dmax = double.MinValue;
            // Auto range scans every channel on the page whose unit matches this axis, skipping
            // status codes and samples outside the shown period.
            foreach (TransmitterData tran in m_transmitter)
            {
                foreach (CHData ch in tran.GetChs())
                {
                    if (ch.Unit != unit)
                    {
                        continue;
                    }
                    foreach (GraphData.LogValue lv in ch.Graph.GetLogData())
                    {
                        if (!IsStatusCode(lv.LogData) && lv.LogDate >= m_dtstart && lv.LogDate <= m_dtend)
                        {
                            dmin = Math.Min(dmin, lv.LogData);
                            dmax = Math.Max(dmax, lv.LogData);
                        }
                    }
                }
            }
            // When no value matched, dmin stays above dmax, and the axis then shows 0 to 5.
            if (dmin > dmax)
            {
                min = 0;
                max = YLINENUM;
                return;
            }

            // 1目盛は 1,2,5×10^n（小数点位置の桁より細かくしない）
            double least = Math.Pow(10, -Math.Max(point, 0));
            double step = Math.Max(least, NiceStep((dmax - dmin) / YLINENUM));
            // Widens the step until five steps from the floored minimum cover the maximum. For
            // data from 9 to 19, step 2 gives 8 to 18, which is too short, so step 5 gives 5 to
            // 30. Reaching dmax exactly is accepted unless all values are equal, which needs max
            // above them.
            while (true)
            {
                min = Math.Floor(dmin / step) * step;
                max = min + step * YLINENUM;
                if (max > dmax || (max == dmax && dmax > dmin))
                {
                    break;
                }
                // Multiplying by 1.01 makes NiceStep return the next larger 1-2-5 step instead of
                // the same one.
                step = NiceStep(step * 1.01);
            }
        }

        /// <summary>
        /// value 以上の 1,2,5×10^n
        /// </summary>
        private static double NiceStep(double value)
        {
            // Non-positive input, as when all values are equal, returns 1.
            if (value <= 0)
            {
                return 1;
            }
            // p is the power of ten at or below value; for 0.37, p is 0.1 and the result is 0.5.
            // The 0.999999 factor keeps rounding error from skipping an exact 1, 2 or 5.
            double p = Math.Pow(10, Math.Floor(Math.Log10(value)));
            foreach (double m in new double[] { 1, 2, 5, 10 })
            {
                if (m * p >= value * 0.999999)
                {
                    return m * p;
                }
            }
            return 10 * p;
        }

        private static string PointFormat(int point)
        {
            // Point 2 gives "0.00"; zero or a negative point gives whole numbers.
            return point > 0 ? "0." + new string('0', point) : "0";
        }

        private Color LineColor(int index)
        {
            Color[] colors = m_graph.GraphColor;
            // Indexes wrap around when the colour array is shorter than the 12 legend slots.
            return colors[index % colors.Length];
        }

        #endregion

        #region 操作（拡大、スクロール、色変更）

        /// <summary>
        /// 表示期間を1目盛ずらす。通常表示で拡大していなければ、ずらした期間を読み直す
        /// </summary>
        private void ScrollGraph(int direction)
        {
            // There is nothing to scroll without transmitters or with an empty period.
            if (m_transmitter.Length == 0 || m_dtend <= m_dtstart)
            {
                return;
            }
            // One step is a tenth of the shown period, so a 24-hour view moves 2.4 hours;
            // direction −1 moves back.
            TimeSpan step = TimeSpan.FromTicks((m_dtend - m_dtstart).Ticks / XLINENUM * direction);

            // Unzoomed NORMAL mode rereads the database for the shifted period, starting from
            // m_graphBack's settings, and GraphPrint clears the zoom stack again.
            if (m_isViewMode == ViewMode.NORMAL && m_expansion.Count == 0)
            {
                GraphData graph = m_graphBack.Clone();
                graph.StartDate = m_dtstart + step;
                graph.EndDate = m_dtend + step;
                GraphPrint(graph);
                return;
            }

            // 読込んだ期間の中でずらす
            DateTime start = m_dtstart + step;
            DateTime end = m_dtend + step;
            // Otherwise the shift stays inside the data already read; a step that would leave that
            // period is refused rather than shortened.
            if (start < m_graphBack.StartDate || end > m_graphBack.EndDate)
            {
                return;
            }
            // Only the in-memory period changes. m_expansion is untouched, so a later right click
            // still returns to the period saved before the last zoom.
            m_dtstart = start;
            m_dtend = end;
            Redraw();
        }

        private void pnlGraph_Paint(object sender, PaintEventArgs e)
        {
            // 拡大範囲の選択枠
            if (m_isMouseDown)
            {
                // The frame is drawn over the background bitmap at each paint, so dragging only
                // invalidates the panel and never rebuilds the graph image. The frame spans the
                // plot's full height.
                using (Pen pen = new Pen(FORECOLOR, 1))
                {
                    pen.DashStyle = DashStyle.Dash;
                    int x = Math.Min(m_OldPoint.X, m_NewPoint.X);
                    e.Graphics.DrawRectangle(pen, x, m_plot.Top, Math.Abs(m_NewPoint.X - m_OldPoint.X), m_plot.Height);
                }
            }
        }

        private void pnlGraph_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse input is ignored until a graph with data has been drawn.
            if (!m_isdata || m_bmp == null)
            {
                return;
            }

            // 凡例の色をクリック：線の色の変更
            if (e.Button == MouseButtons.Left)
            {
                // Legend swatches are tested before zoom, so a left click on a swatch changes
                // colour and never starts a selection.
                for (int i = 0; i < m_legend.Length; i++)
                {
                    if (m_legend[i].Contains(e.Location))
                    {
                        ChangeColor(i);
                        return;
                    }
                }
            }

            // 右クリック：拡大を1つ戻す
            if (e.Button == MouseButtons.Right && m_expansion.Count > 0)
            {
                // Each right click restores the period saved by the most recent zoom without
                // rereading data. The before and after events bracket the change and the redraw.
                DateTime[] before = m_expansion.Pop();
                OnGraphBefore();
                m_dtstart = before[0];
                m_dtend = before[1];
                Redraw();
                OnGraphAfter();
                return;
            }

            // A selection starts only inside the plot area.
            if (e.Button == MouseButtons.Left && m_plot.Contains(e.Location))
            {
                m_isMouseDown = true;
                m_OldPoint = e.Location;
                m_NewPoint = e.Location;
            }
        }

        private void pnlGraph_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                // X is clamped to the plot edges; Y is kept but plays no part in the zoom.
                m_NewPoint = new Point(Math.Max(m_plot.Left, Math.Min(m_plot.Right, e.X)), e.Y);
                pnlGraph.Invalidate();
            }
        }

        private void pnlGraph_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_isMouseDown)
            {
                return;
            }
            // The flag is cleared and the panel invalidated first, so the dashed frame disappears
            // whether or not the selection becomes a zoom.
            m_isMouseDown = false;
            pnlGraph.Invalidate();

            // 選択した時間の範囲に拡大する（幅の狭い選択は無視）
            int x1 = Math.Min(m_OldPoint.X, m_NewPoint.X) - m_plot.Left;
            int x2 = Math.Max(m_OldPoint.X, m_NewPoint.X) - m_plot.Left;
            // Selections less than 5 pixels wide are treated as plain clicks.
            if (x2 - x1 < 5)
            {
                return;
            }
            double span = (m_dtend - m_dtstart).TotalSeconds;
            // Pixel offsets map to time in proportion. On an 877-pixel plot showing 86,400
            // seconds, x1 of 0 and x2 of 438 zoom to about the first 43,151 seconds.
            DateTime start = m_dtstart.AddSeconds(span * x1 / m_plot.Width);
            DateTime end = m_dtstart.AddSeconds(span * x2 / m_plot.Width);
            // Periods shorter than one second are not zoomed into.
            if ((end - start).TotalSeconds < 1)
            {
                return;
            }
            OnGraphBefore();
            // The previous period is pushed before it changes, so right clicks undo zooms one
            // level at a time.
            m_expansion.Push(new DateTime[] { m_dtstart, m_dtend });
            m_dtstart = start;
            m_dtend = end;
            Redraw();
            OnGraphAfter();
        }

        /// <summary>
        /// 線の色の変更（色の選択画面）
        /// </summary>
        private void ChangeColor(int columnindex)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                // The dialog opens on the current colour and is owned by the graph screen.
                cd.Color = LineColor(columnindex);
                // Cancelling the dialog changes nothing and raises no events.
                if (cd.ShowDialog(m_owner) != DialogResult.OK)
                {
                    return;
                }
                OnGraphBefore();
                LineColorChange(columnindex, cd.Color);
                OnGraphAfter();
                // Raised after this page has redrawn with the new colour.
                if (GraphLineColorChangeEvent != null)
                {
                    GraphLineColorChangeEvent(columnindex, cd.Color);
                }
            }
        }

        private void OnGraphBefore()
        {
            if (GraphBeforeEvent != null)
            {
                GraphBeforeEvent(this, EventArgs.Empty);
            }
        }

        private void OnGraphAfter()
        {
            if (GraphAfterEvent != null)
            {
                GraphAfterEvent(this, EventArgs.Empty);
            }
        }

        #endregion

        #region ステータス

        /// <summary>
        /// グラフ表示のステータスラベル
        /// </summary>
        private void GraphStatus(int index)
        {
            UI(() =>
            {
                // Status updates are skipped when no label was assigned.
                if (m_lblstatus == null)
                {
                    return;
                }
                // GRAPH left-aligns the text and calls StartWatch with 700, while the other states
                // centre the text and call StopWatch. CANCEL and COMPLETE leave ProgressText as it
                // was.
                switch (index)
                {
                    case DATAREAD:
                        m_lblstatus.Text = "データ取得中";
                        m_lblstatus.ProgressText = "データ取得中";
                        m_lblstatus.TextAlign = ContentAlignment.MiddleCenter;
                        m_lblstatus.StopWatch();
                        m_lblstatus.BackColor = Color.Orange;
                        break;
                    case GRAPH:
                        m_lblstatus.Text = "グラフ表示中";
                        m_lblstatus.ProgressText = "グラフ表示中";
                        m_lblstatus.TextAlign = ContentAlignment.MiddleLeft;
                        m_lblstatus.StartWatch(700);
                        m_lblstatus.BackColor = Color.Orange;
                        break;
                    case CANCEL:
                        m_lblstatus.Text = "グラフ表示中止";
                        m_lblstatus.TextAlign = ContentAlignment.MiddleCenter;
                        m_lblstatus.StopWatch();
                        m_lblstatus.BackColor = Color.Yellow;
                        break;
                    case COMPLETE:
                        m_lblstatus.Text = "グラフ表示完了";
                        m_lblstatus.TextAlign = ContentAlignment.MiddleCenter;
                        m_lblstatus.StopWatch();
                        m_lblstatus.BackColor = Color.DodgerBlue;
                        break;
                }
            });
        }

        /// <summary>
        /// 画面の操作は画面のスレッドで行う（自動出力は別スレッドから呼ばれる）
        /// </summary>
        private void UI(Action action)
        {
            // Invoke is synchronous, so a caller on another thread waits for each screen step;
            // that is why GraphPrint returns only after drawing.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        #endregion
    }
}

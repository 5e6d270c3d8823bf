/*
 * Shows the trend-graph logs held in a GraphData as a read-only grid with three columns per
 * transmitter: date, CH1 text and CH2 text. Load reads the first two channel logs of every
 * transmitter and pairs them row by row into one LogMatrix array per transmitter, kept in
 * m_matrix. It then sizes the grid to the longest of these arrays. dgvData_CellValueNeeded picks
 * each cell's text from m_matrix by column and row. The print menu first uses PrinterCheck to
 * confirm a usable printer, then hands the same GraphData to PrintGraphData and records the result
 * in the operation history.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// トレンドグラフデータの表示画面（表示中ページの送信器ごとの日時、CH1、CH2）
    /// </summary>
    public partial class frmGraphDataDisplay : PrinoFen.ctl.ChildForm
    {
        #region 変数宣言

        // 表示するグラフ
        private GraphData m_graph = new GraphData();

        // 表示するページ番号
        private int m_page = 1;

        // 送信器ごとの表示データ
        private GraphData.LogMatrix[][] m_matrix = new GraphData.LogMatrix[0][];

        // 1送信器の列数（日時、CH1、CH2）
        private const int COLUMNNUM = 3;

        #endregion

        #region プロパティ

        /// <summary>
        /// Load reads this, so it must be set before the form is shown. Assigning it later does not
        /// rebuild the grid.
        /// </summary>
        public GraphData p_Graph
        {
            get { return m_graph; }
            set { m_graph = value; }
        }

        /// <summary>
        /// Used only in the window title.
        /// </summary>
        public int p_Page
        {
            get { return m_page; }
            set { m_page = value; }
        }

        #endregion

        public frmGraphDataDisplay()
        {
            InitializeComponent();
        }

        //----------------------------------------------------------------------
        //	機能：画面ロード（送信器ごとに列を作り、値を小数点位置と単位で表示する）
        //----------------------------------------------------------------------
        private void frmGraphDataDisplay_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            Text = "トレンドグラフデータ  " + m_page.ToString() + "ページ";

            TransmitterData[] trans = m_graph.GetTransmitterData();
            // There is one slot per transmitter, and index t matches the column block for
            // transmitter t in the grid.
            m_matrix = new GraphData.LogMatrix[trans.Length][];
            int rowcount = 0;
            dgvData.Columns.Clear();
            // A single export form is created here and reused for every value passed to ValueText.
            // It is disposed once all transmitters are processed.
            using (frmCsvExport f = new frmCsvExport())
            {
                for (int t = 0; t < trans.Length; t++)
                {
                    // Only channels 0 and 1 are read, so each transmitter is expected to supply at
                    // least two channels.
                    CHData[] ch = trans[t].GetChs();
                    GraphData.LogValue[] lv1 = ch[0].Graph.GetLogData();
                    GraphData.LogValue[] lv2 = ch[1].Graph.GetLogData();
                    // The row count is the longer of the two logs. For example, 10 CH1 entries and
                    // 7 CH2 entries give 10 rows, and rows 7 to 9 carry no CH2 text.
                    GraphData.LogMatrix[] m = new GraphData.LogMatrix[Math.Max(lv1.Length, lv2.Length)];
                    for (int i = 0; i < m.Length; i++)
                    {
                        m[i] = new GraphData.LogMatrix();
                        if (i < lv1.Length)
                        {
                            m[i].LogDate = lv1[i].LogDate;
                            m[i].CH1LogData = ValueText(f, lv1[i], ch[0].Unit);
                        }
                        if (i < lv2.Length)
                        {
                            // When both channels have an entry at index i, this CH2 date
                            // overwrites the CH1 date set just above.
                            m[i].LogDate = lv2[i].LogDate;
                            m[i].CH2LogData = ValueText(f, lv2[i], ch[1].Unit);
                        }
                    }
                    m_matrix[t] = m;
                    // rowcount ends as the length of the longest transmitter array, which becomes
                    // the grid's row count.
                    rowcount = Math.Max(rowcount, m.Length);

                    // The ID is shown in uppercase hexadecimal before the name. For example, ID
                    // 255 gives "FF".
                    string title = trans[t].ID.ToString("X") + " " + trans[t].Name;
                    dgvData.Columns.Add("colDate" + t.ToString(), title + "\r\n日時");
                    dgvData.Columns.Add("colCH1" + t.ToString(), "CH1");
                    dgvData.Columns.Add("colCH2" + t.ToString(), "CH2");
                    // Column t*3 is the date column of transmitter t, t*3+1 is CH1 and t*3+2 is
                    // CH2. CellValueNeeded relies on this same layout when it divides the column
                    // index by COLUMNNUM.
                    dgvData.Columns[t * COLUMNNUM].Width = 130;
                    dgvData.Columns[t * COLUMNNUM + 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvData.Columns[t * COLUMNNUM + 2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            foreach (DataGridViewColumn col in dgvData.Columns)
            {
                // Every column is made non-sortable, so grid row i always maps to m_matrix index
                // i.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Transmitters with fewer entries than rowcount show blank cells below their last
            // entry, because CellValueNeeded returns early for those rows.
            dgvData.RowCount = rowcount;
        }

        /// <summary>
        /// 値の表示文字列（数値なら単位を付ける）
        /// </summary>
        private string ValueText(frmCsvExport f, GraphData.LogValue lv, string unit)
        {
            clsCulc culc = new clsCulc();
            // The raw LogData is converted to float and formatted by DBParametersChange using the
            // entry's Point. The unit is appended only when the resulting text tests as numeric,
            // so non-numeric text is shown without a unit.
            string s = f.DBParametersChange(Convert.ToSingle(lv.LogData), lv.Point);
            if (culc.IsNumeric(s))
            {
                s = s + unit;
            }
            return s;
        }

        private void dgvData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // For example, column 7 gives transmitter 7/3 = 2, and 7%3 = 1 selects that
            // transmitter's CH1 value.
            GraphData.LogMatrix[] m = m_matrix[e.ColumnIndex / COLUMNNUM];
            // Rows past this transmitter's last entry leave the cell value unset, so the cell
            // shows empty.
            if (e.RowIndex >= m.Length)
            {
                return;
            }
            switch (e.ColumnIndex % COLUMNNUM)
            {
                case 0:
                    e.Value = m[e.RowIndex].LogDate.ToString("yyyy/MM/dd HH:mm:ss");
                    break;
                case 1:
                    e.Value = m[e.RowIndex].CH1LogData;
                    break;
                default:
                    e.Value = m[e.RowIndex].CH2LogData;
                    break;
            }
        }

        //----------------------------------------------------------------------
        //	機能：印刷（PrintGraphData で一覧を印刷する）
        //----------------------------------------------------------------------
        private void 印刷ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintGraphData pg = new PrintGraphData();
            // StandardPrintController prints without the print-progress status dialog.
            pg.PrintController = new StandardPrintController();
            // The printer check runs before the document gets its data or any dialog is shown.
            if (!PrinterCheck(pg, "トレンドグラフデータ印刷失敗"))
            {
                return;
            }
            pg.p_Graph = m_graph;
            using (LogDataDb log = new LogDataDb())
            {
                try
                {
                    using (PrintDialog pd = new PrintDialog())
                    {
                        pd.UseEXDialog = true;
                        pd.Document = pg;
                        pd.PrintToFile = false;
                        if (pd.ShowDialog() == DialogResult.OK)
                        {
                            pg.Print();
                            // A success entry is written to the history only after Print returns
                            // without throwing. Cancelling the dialog writes nothing.
                            log.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "トレンドグラフ", "トレンドグラフデータ印刷", string.Empty, string.Empty);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the dialog or from printing goes to the debug log. It is
                    // also written to the history as a print failure, with the exception message.
                    m_debug.DebugLog("印刷ToolStripMenuItem_Click", ex);
                    log.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "印刷", "トレンドグラフデータ印刷失敗", string.Empty, ex.Message);
                }
                finally
                {
                    // The print document is disposed whether printing succeeded, failed or was
                    // cancelled.
                    pg.Dispose();
                }
            }
        }

        /// <summary>
        /// 使えるプリンタが無ければ履歴とメッセージを出す
        /// </summary>
        private bool PrinterCheck(PrintDocument pg, string action)
        {
            // IsValid is false when the printer settings do not name a usable printer.
            if (pg.PrinterSettings.IsValid)
            {
                return true;
            }
            using (LogDataDb log = new LogDataDb())
            {
                // With no usable printer, the failure is written to the history under the caller's
                // action text and a message is shown. Returning false then stops the caller.
                log.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "印刷", action, string.Empty, "使用可能なプリンタのドライバがありません。");
            }
            m_msg.MessageShowDefault1(this, "使用可能なプリンタのドライバがありません。", action, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        private void 閉じるToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

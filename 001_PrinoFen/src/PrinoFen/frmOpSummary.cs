/*
 * Lists operation-history records filtered by optional user ID, receiver ID and date range, and
 * saves the visible columns to a Shift_JIS CSV file. On load, the filter combo boxes are filled
 * from the user and receiver IDs read from LogDataDb, each list headed by 全て. m_receiverid is kept
 * in step with the receiver combo indices so that Display can map a selection back to a number.
 * Display picks one of eight read methods from the active filters and refills the grid. WriteCSV
 * then walks that grid through CSVLine, so the file matches what is shown, including whether the
 * engineering-only detail column is visible.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 操作履歴
    /// </summary>
    /// <remarks>
    /// 期間・ユーザID・受信器IDで絞り込んだ操作履歴を一覧表示し、CSVファイルに保存する(モードレス)。
    /// 詳細情報はエンジニアリングモードのときだけ表示する。
    /// </remarks>
    public partial class frmOpSummary : PrinoFen.ctl.ChildForm
    {
        #region 定数

        /// <summary>絞り込み無しの選択肢</summary>
        private const string ALL = "全て";

        #endregion

        #region メンバ変数

        /// <summary>コンボボックスの受信器ID(先頭は全て)</summary>
        private int[] m_receiverid = new int[0];

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmOpSummary()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// 初期化
        /// </summary>
        private void frmOpSummary_Load(object sender, EventArgs e)
        {
            // Both group reads report errors through this one string, and a single message is
            // shown if it is non-empty after both.
            string strerr = string.Empty;

            // 期間の初期値は当日0時から現在まで
            dtStart.Value = DateTime.Today;
            // The pickers get defaults even though the period filter starts off, so checking the
            // box starts from today 00:00 up to the moment the form loaded.
            dtEnd.Value = DateTime.Now;
            chkPeriod.Checked = false;
            // Called directly because setting Checked to false when it is already false raises no
            // CheckedChanged, which would leave the pickers enabled.
            PeriodEnable();

            using (LogDataDb db = new LogDataDb())
            {
                // ユーザID一覧
                cmbUser.Items.Clear();
                cmbUser.Items.Add(ALL);
                string[] users = db.ReadOpHistoryGroupUserID(ref strerr);
                for (int i = 0; i < users.Length; i++)
                {
                    cmbUser.Items.Add(users[i]);
                }
                // Index 0 is 全て, so the first display is not filtered by user.
                cmbUser.SelectedIndex = 0;

                // 受信器ID一覧(16進表示、0はN/A)
                int[] ids = db.ReadOpHistoryGroupReceiverID(ref strerr);
                // One extra slot so that array index i matches combo index i; slot 0 stays 0 for
                // 全て. For example, IDs {0, 26} give the array {0, 0, 26} and the entries 全て, N/A,
                // 1A.
                m_receiverid = new int[ids.Length + 1];
                cmbReceiver.Items.Clear();
                cmbReceiver.Items.Add(ALL);
                for (int i = 0; i < ids.Length; i++)
                {
                    m_receiverid[i + 1] = ids[i];
                    cmbReceiver.Items.Add(ReceiverIDString(ids[i]));
                }
                cmbReceiver.SelectedIndex = 0;
            }

            if (strerr != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "操作履歴を読み込めませんでした。\r\n" + strerr, "操作履歴", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Column visibility is set before the first Display, so both the grid and later CSV
            // output follow the mode.
            VisibleControl(m_data.PC.IsEngineering);
            // The first load uses all users, all receivers and no period.
            Display();
        }

        /// <summary>
        /// 期間指定の切り替え
        /// </summary>
        private void chkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            PeriodEnable();
        }

        /// <summary>
        /// 表示
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            // The order check applies only when the period is used, because Display ignores the
            // pickers when the box is unchecked.
            if (chkPeriod.Checked && dtEnd.Value < dtStart.Value)
            {
                m_msg.MessageShowDefault1(this, "終了日時は開始日時以降を指定してください。", "操作履歴", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Display();
        }

        /// <summary>
        /// CSV保存
        /// </summary>
        private void btnCSV_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            fd.p_InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            fd.p_Filter = "CSVファイル(*.csv)|*.csv";
            fd.p_CheckFileExists = false;
            fd.p_Title = "操作履歴の保存";
            // The timestamped default name, in the form 操作履歴_yyyyMMddHHmmss.csv, makes repeated
            // saves unlikely to collide.
            fd.p_FileName = "操作履歴_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

            string path = fd.fnc_strSaveFile(this);
            // An empty path is treated as a cancelled dialog, and nothing is written.
            if (path == string.Empty)
            {
                return;
            }

            if (WriteCSV(path))
            {
                m_msg.MessageShowDefault1(this, "操作履歴を保存しました。", "操作履歴", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                m_msg.MessageShowDefault1(this, "操作履歴を保存できませんでした。", "操作履歴", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// エンジニアリングモードの表示切替
        /// </summary>
        /// <param name="isEngineering">エンジニアリングモード</param>
        public void VisibleControl(bool isEngineering)
        {
            // The same flag controls the CSV, since CSVLine skips hidden columns.
            col詳細情報.Visible = isEngineering;
        }

        /// <summary>
        /// 期間指定の有効・無効
        /// </summary>
        private void PeriodEnable()
        {
            dtStart.Enabled = chkPeriod.Checked;
            dtEnd.Enabled = chkPeriod.Checked;
        }

        /// <summary>
        /// 受信器IDの表示文字列
        /// </summary>
        private string ReceiverIDString(int id)
        {
            // An ID of 0 (or a DBNull mapped to 0 in Display) shows as N/A. Any other ID is
            // uppercase hex without padding, e.g. 255 gives "FF".
            if (id == 0)
            {
                return "N/A";
            }
            return id.ToString("X");
        }

        /// <summary>
        /// 絞り込み条件で操作履歴を読み込んで表示する
        /// </summary>
        private void Display()
        {
            // Index 0 is 全て, so only a later index turns a filter on.
            bool isuser = cmbUser.SelectedIndex > 0;
            bool isreceiver = cmbReceiver.SelectedIndex > 0;
            bool isperiod = chkPeriod.Checked;
            // With DropDownList style, Text is the selected user ID.
            string userid = isuser ? cmbUser.Text : string.Empty;
            // Uses the lookup built at load, because the combo shows hex text rather than the
            // number.
            int receiverid = isreceiver ? m_receiverid[cmbReceiver.SelectedIndex] : 0;
            DateTime start = dtStart.Value;
            DateTime end = dtEnd.Value;

            dsLogData.操作履歴DataTable tb;

            // The default cursor is restored in finally, even if the read fails.
            Cursor = Cursors.WaitCursor;
            try
            {
                using (LogDataDb db = new LogDataDb())
                {
                    if (isuser && isreceiver)
                    {
                        tb = isperiod ? db.ReadOpHistoryUserIDReceiverIDPeriod(userid, receiverid, start, end)
                                      : db.ReadOpHistoryUserIDReceiverID(userid, receiverid);
                    }
                    else if (isuser)
                    {
                        tb = isperiod ? db.ReadOpHistoryUserIDPeriod(userid, start, end)
                                      : db.ReadOpHistoryUserID(userid);
                    }
                    else if (isreceiver)
                    {
                        tb = isperiod ? db.ReadOpHistoryReceiverIDPeriod(receiverid, start, end)
                                      : db.ReadOpHistoryReceiverID(receiverid);
                    }
                    else
                    {
                        // 条件無しは最新2000件
                        tb = isperiod ? db.ReadOpHistoryPeriod(start, end)
                                      : db.ReadOpHistory();
                    }
                }

                // The grid is cleared only after a read succeeds, so an exception leaves the
                // previous rows and count on screen.
                dgvOpSummary.Rows.Clear();
                foreach (DataRow row in tb.Rows)
                {
                    int id = (row["受信器ID"] == DBNull.Value) ? 0 : Convert.ToInt32(row["受信器ID"]);
                    dgvOpSummary.Rows.Add(
                        (row["日時"] == DBNull.Value) ? string.Empty : Convert.ToDateTime(row["日時"]).ToString("yyyy/MM/dd HH:mm:ss"),
                        row["ユーザID"].ToString(),
                        row["フルネーム"].ToString(),
                        ReceiverIDString(id),
                        row["受信器名"].ToString(),
                        row["種別"].ToString(),
                        row["操作内容"].ToString(),
                        row["コメント"].ToString(),
                        row["詳細情報"].ToString());
                }
                // Without this call, the first row would show as selected after the refill.
                dgvOpSummary.ClearSelection();
                lblCount.Text = tb.Rows.Count.ToString() + "件";
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("frmOpSummary.Display", ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 表示中の操作履歴をCSVに書き込む(表示している列のみ)
        /// </summary>
        /// <param name="path">保存先</param>
        /// <returns>成功:true 失敗:false</returns>
        private bool WriteCSV(string path)
        {
            try
            {
                // Passing false overwrites any existing file. Shift_JIS keeps the Japanese text
                // readable to tools that expect that encoding.
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Row -1 produces the header line from the visible column titles.
                    sw.Write(CSVLine(dgvOpSummary, -1) + "\r\n");
                    for (int i = 0; i < dgvOpSummary.Rows.Count; i++)
                    {
                        sw.Write(CSVLine(dgvOpSummary, i) + "\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("frmOpSummary.WriteCSV", ex);
                // The caller shows the failure message, and the exception itself is only logged
                // here.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 一覧の1行をCSVの1行にする(row=-1は見出し)
        /// </summary>
        internal static string CSVLine(DataGridView dgv, int row)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Hidden columns are skipped, so 詳細情報 is saved only in engineering mode.
                if (!col.Visible)
                {
                    continue;
                }
                // Convert.ToString turns a null cell into an empty string rather than throwing.
                string text = (row < 0) ? col.HeaderText : Convert.ToString(dgv.Rows[row].Cells[col.Index].Value);
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                // カンマ・改行・引用符を含む項目は引用符で囲む
                if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                {
                    // Embedded quotes are doubled inside the wrapping quotes, e.g. a"b,c becomes
                    // "a""b,c".
                    text = "\"" + text.Replace("\"", "\"\"") + "\"";
                }
                sb.Append(text);
            }
            return sb.ToString();
        }

        #endregion
    }
}

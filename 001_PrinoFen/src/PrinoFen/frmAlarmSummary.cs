/*
 * Shows alarm history in a read-only grid, filtered by receiver, transmitter and an optional date
 * range, and saves the shown rows to a CSV file. Load fills the two combo boxes along with the
 * parallel arrays m_receiverid and m_transmitterid, whose index 0 stands for 全て, and then calls
 * Display. Display picks one of eight LogDataDb reads from the chosen filters and passes each
 * returned row to AddRows, which can turn one alarm into several grid rows. WriteCSV writes
 * whatever the grid holds, so the file matches the last display.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 警報履歴
    /// </summary>
    /// <remarks>
    /// 期間・受信器ID・送信器IDで絞り込んだ警報履歴を一覧表示し、CSVファイルに保存する(モードレス)。
    /// 1件の警報をCH1・CH2・機器異常・データ欠損・共通警報の行に分けて表示する(FTP送信の警報履歴ファイルと同じ行)。
    /// 警報コードはエンジニアリングモードのときだけ表示する。
    /// </remarks>
    public partial class frmAlarmSummary : PrinoFen.ctl.ChildForm
    {
        #region 定数

        /// <summary>絞り込み無しの選択肢</summary>
        private const string ALL = "全て";

        #endregion

        #region メンバ変数

        /// <summary>コンボボックスの受信器ID(先頭は全て)</summary>
        private int[] m_receiverid = new int[0];

        /// <summary>コンボボックスの送信器ID(先頭は全て)</summary>
        private int[] m_transmitterid = new int[0];

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmAlarmSummary()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// 初期化
        /// </summary>
        private void frmAlarmSummary_Load(object sender, EventArgs e)
        {
            string strerr = string.Empty;

            // 期間の初期値は当日0時から現在まで
            dtStart.Value = DateTime.Today;
            // The period starts at midnight today and ends at the current time; while the checkbox
            // is cleared, PeriodEnable disables both pickers and Display ignores them.
            dtEnd.Value = DateTime.Now;
            chkPeriod.Checked = false;
            PeriodEnable();

            using (LogDataDb db = new LogDataDb())
            {
                // 受信器ID一覧
                int[] ids = db.ReadWarningHistoryGroupReceiverID(ref strerr);
                // The array is one slot longer than ids so that array index matches combo index.
                // Slot 0 stays 0 beside the 全て item and is never read, because Display only
                // indexes when SelectedIndex is above 0. Example: ids {3, 10} gives m_receiverid
                // {0, 3, 10} and items 全て, 3, A.
                m_receiverid = new int[ids.Length + 1];
                cmbReceiver.Items.Clear();
                cmbReceiver.Items.Add(ALL);
                for (int i = 0; i < ids.Length; i++)
                {
                    m_receiverid[i + 1] = ids[i];
                    cmbReceiver.Items.Add(IDString(ids[i]));
                }
                cmbReceiver.SelectedIndex = 0;

                // 送信器ID一覧(-1は受信器の警報)
                ids = db.ReadWarningHistoryGroupTransmitterID(ref strerr);
                // Same layout as the receiver list; a -1 in ids shows as --- because IDString
                // turns any id of 0 or below into ---.
                m_transmitterid = new int[ids.Length + 1];
                cmbTransmitter.Items.Clear();
                cmbTransmitter.Items.Add(ALL);
                for (int i = 0; i < ids.Length; i++)
                {
                    m_transmitterid[i + 1] = ids[i];
                    cmbTransmitter.Items.Add(IDString(ids[i]));
                }
                cmbTransmitter.SelectedIndex = 0;
            }

            // Both reads share strerr, so one message appears if it is non-empty after the two
            // calls, and the form still goes on to show the grid.
            if (strerr != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "警報履歴を読み込めませんでした。\r\n" + strerr, "警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Column visibility follows the PC's engineering flag. Display then runs without the
            // date check from btnDisplay_Click, which is not needed here because the period
            // checkbox has just been cleared.
            VisibleControl(m_data.PC.IsEngineering);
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
            // This check only runs while the period filter is on. An equal start and end is
            // accepted, and an end before the start stops before any read or grid change.
            if (chkPeriod.Checked && dtEnd.Value < dtStart.Value)
            {
                m_msg.MessageShowDefault1(this, "終了日時は開始日時以降を指定してください。", "警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
            fd.p_Title = "警報履歴の保存";
            fd.p_FileName = "警報履歴_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

            // An empty string is taken as a cancelled dialog, so nothing is written.
            string path = fd.fnc_strSaveFile(this);
            if (path == string.Empty)
            {
                return;
            }

            if (WriteCSV(path))
            {
                m_msg.MessageShowDefault1(this, "警報履歴を保存しました。", "警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                m_msg.MessageShowDefault1(this, "警報履歴を保存できませんでした。", "警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
            // Only visibility changes; AddRows fills the 警報コード cells either way, so showing the
            // column later needs no reload.
            col警報コード.Visible = isEngineering;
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
        /// 受信器・送信器IDの表示文字列(16進、0以下は---)
        /// </summary>
        private string IDString(int id)
        {
            if (id <= 0)
            {
                return "---";
            }
            // Uppercase hex without padding, e.g. 255 becomes FF and 16 becomes 10.
            return id.ToString("X");
        }

        /// <summary>
        /// 絞り込み条件で警報履歴を読み込んで表示する
        /// </summary>
        private void Display()
        {
            bool isreceiver = cmbReceiver.SelectedIndex > 0;
            bool istransmitter = cmbTransmitter.SelectedIndex > 0;
            bool isperiod = chkPeriod.Checked;
            // Array index equals combo index, so item 2 maps to m_receiverid[2]. The 0 used when
            // no filter is chosen is never passed to a read.
            int receiverid = isreceiver ? m_receiverid[cmbReceiver.SelectedIndex] : 0;
            int transmitterid = istransmitter ? m_transmitterid[cmbTransmitter.SelectedIndex] : 0;
            DateTime start = dtStart.Value;
            DateTime end = dtEnd.Value;

            dsLogData.警報履歴DataTable tb;

            Cursor = Cursors.WaitCursor;
            try
            {
                using (LogDataDb db = new LogDataDb())
                {
                    // Each of the eight combinations of receiver, transmitter and period filter
                    // maps to its own LogDataDb read.
                    if (isreceiver && istransmitter)
                    {
                        tb = isperiod ? db.ReadWarningHistoryRIDTIDPeriod(receiverid, transmitterid, start, end)
                                      : db.ReadWarningHistoryReceiverTransmitterID(receiverid, transmitterid);
                    }
                    else if (isreceiver)
                    {
                        tb = isperiod ? db.ReadWarningHistoryRIDPeriod(receiverid, start, end)
                                      : db.ReadWarningHistoryReceiverID(receiverid);
                    }
                    else if (istransmitter)
                    {
                        tb = isperiod ? db.ReadWarningHistoryTIDPeriod(transmitterid, start, end)
                                      : db.ReadWarningHistoryTransmitterID(transmitterid);
                    }
                    else
                    {
                        // 条件無しは最新2000件
                        tb = isperiod ? db.ReadWarningHistoryPeriod(start, end)
                                      : db.ReadWarningHistory();
                    }
                }

                // The grid is cleared only after the read returns, so an exception thrown by a
                // read leaves the previous rows on screen.
                dgvAlarmSummary.Rows.Clear();
                // Select with an empty filter returns every row and sorts it again by 発生日時 newest
                // first, so the grid order does not depend on which read ran.
                dsLogData.警報履歴Row[] rows = (dsLogData.警報履歴Row[])tb.Select(string.Empty, "発生日時 DESC");
                for (int i = 0; i < rows.Length; i++)
                {
                    AddRows(rows[i]);
                }
                dgvAlarmSummary.ClearSelection();
                // This counts alarms, not grid rows, because one alarm can add several rows.
                lblCount.Text = rows.Length.ToString() + "件";
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the finally block restores the cursor either way.
                m_debug.DebugLog("frmAlarmSummary.Display", ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 警報1件分の行を追加する
        /// </summary>
        /// <param name="row">警報履歴の行</param>
        private void AddRows(dsLogData.警報履歴Row row)
        {
            string date = row.発生日時.ToString("yyyy/MM/dd HH:mm:ss");
            string rcvid = IDString(row.受信器ID);
            // Names are read by column name, and an id of 0 or below shows --- in both the id cell
            // and the name cell.
            string rcvname = (row.受信器ID > 0) ? row["受信器名"].ToString() : "---";
            string trnid = IDString(row.送信器ID);
            string trnname = (row.送信器ID > 0) ? row["送信器名"].ToString() : "---";

            // 測定日時
            string mesdate = "---";
            if (row["測定日時"] != DBNull.Value)
            {
                mesdate = row.測定日時.ToString("yyyy/MM/dd HH:mm:ss");
            }

            // 機器異常
            string abnormal = string.Empty;
            if (row["機器異常警報"] != DBNull.Value)
            {
                abnormal = p_MenuForm.WarningAbnormalType(row.機器異常警報);
            }

            // 無線通信不通のときは測定値が無いのでCHの行を出さない
            if (abnormal.IndexOf("無線通信不通") < 0)
            {
                if (row["CH1"] != DBNull.Value)
                {
                    // A missing alarm code counts as 0, which is passed to WarningType and shown
                    // as 0 in the code column.
                    int code = (row["CH1測定警報"] == DBNull.Value) ? 0 : row.CH1測定警報;
                    // The eleven values follow the order of the grid columns, from 受信日時 to 警報コード,
                    // so adding or moving a column means changing every Rows.Add in this method.
                    dgvAlarmSummary.Rows.Add(date, rcvid, rcvname, trnid, trnname, mesdate, "1",
                        p_MenuForm.ParametersChange(Convert.ToSingle(row.CH1.ToString()), -1, string.Empty),
                        row["単位1"].ToString(), p_MenuForm.WarningType(code), code.ToString("X"));
                }
                if (row["CH2"] != DBNull.Value)
                {
                    int code = (row["CH2測定警報"] == DBNull.Value) ? 0 : row.CH2測定警報;
                    dgvAlarmSummary.Rows.Add(date, rcvid, rcvname, trnid, trnname, mesdate, "2",
                        p_MenuForm.ParametersChange(Convert.ToSingle(row.CH2.ToString()), -1, string.Empty),
                        row["単位2"].ToString(), p_MenuForm.WarningType(code), code.ToString("X"));
                }
            }
            else
            {
                // When the abnormal text contains 無線通信不通, no CH rows are added, and the abnormal,
                // data loss and common rows that follow show --- for 測定日時.
                mesdate = "---";
            }

            // abnormal stays empty when 機器異常警報 is DBNull or WarningAbnormalType returns an empty
            // string, and in either case no row is added.
            if (abnormal != string.Empty)
            {
                dgvAlarmSummary.Rows.Add(date, rcvid, rcvname, trnid, trnname, mesdate, "---", "---", "---",
                    abnormal, row.機器異常警報.ToString("X"));
            }

            if (row["データ欠損警報"] != DBNull.Value)
            {
                dgvAlarmSummary.Rows.Add(date, rcvid, rcvname, trnid, trnname, mesdate, "---", "---", "---",
                    p_MenuForm.WarningDataLossType(row.データ欠損警報), row.データ欠損警報.ToString("X"));
            }

            // 共通警報(受信器の警報)
            if (row.送信器ID == -1)
            {
                // A 送信器ID of -1 adds this row even when other rows were already added for the same
                // alarm, and its code cell is left empty.
                dgvAlarmSummary.Rows.Add(date, rcvid, rcvname, "---", "---", mesdate, "---", "---", "---",
                    row["警報内容"].ToString(), string.Empty);
            }
        }

        /// <summary>
        /// 表示中の警報履歴をCSVに書き込む(表示している列のみ)
        /// </summary>
        /// <param name="path">保存先</param>
        /// <returns>成功:true 失敗:false</returns>
        private bool WriteCSV(string path)
        {
            try
            {
                // Passing false overwrites any existing file, and the text is written in
                // Shift_JIS.
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // -1 is passed for the first line, followed by row indices 0 up to
                    // Rows.Count-1, and each line ends with CR LF.
                    sw.Write(frmOpSummary.CSVLine(dgvAlarmSummary, -1) + "\r\n");
                    for (int i = 0; i < dgvAlarmSummary.Rows.Count; i++)
                    {
                        sw.Write(frmOpSummary.CSVLine(dgvAlarmSummary, i) + "\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("frmAlarmSummary.WriteCSV", ex);
                // Any exception is logged and returned as false, which btnCSV_Click turns into the
                // failure message.
                return false;
            }
            return true;
        }

        #endregion
    }
}

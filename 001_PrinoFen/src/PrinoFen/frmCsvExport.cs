/*
 * Fills a grid from the PC's transmitter table and sets a default period. On output, it turns the
 * checked rows into TransmitterData, reads their logs for the period through
 * p_MenuForm.LogDataTableAll, and hands them to WriteCSV. WriteCSV reports failure as a returned
 * message rather than an exception, and btnOutput_Click records either outcome in the operation
 * history. Each stored value is turned into text by DBParametersChange, which maps listed codes to
 * symbols and formats everything else to the transmitter's decimal places.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// CSV出力画面（選択した送信器の期間内の収録データを1つのCSVファイルに出力する）。
    /// CSV自動出力（frmMenu.CSVAutoSave）も WriteCSV でファイルを書く
    /// </summary>
    public partial class frmCsvExport : PrinoFen.ctl.ChildForm
    {
        public frmCsvExport()
        {
            InitializeComponent();
        }

        private void frmCsvExport_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // On load the default period is always set, from the newest 最新日付 in the table.
            TransmitterInfoSetting(m_data.PC.TbTrn, true);
        }

        #region 送信器一覧

        /// <summary>
        /// 送信器一覧の設定（選択状態は送信器IDで引き継ぐ）
        /// </summary>
        /// <param name="tbtrn">送信器設定</param>
        /// <param name="isperiod">true:出力期間を最新日付までの1日間にする</param>
        public void TransmitterInfoSetting(DataTable tbtrn, bool isperiod)
        {
            // Checked rows are remembered by their hex ID text before the grid is cleared, so a
            // re-listing keeps each transmitter's check even if rows move.
            List<string> check = new List<string>();
            foreach (DataGridViewRow row in dgvTransmitter.Rows)
            {
                if (Convert.ToBoolean(row.Cells[colCheck.Index].Value))
                {
                    check.Add(row.Cells[col送信器ID.Index].Value.ToString());
                }
            }

            dgvTransmitter.Rows.Clear();
            DateTime dtlast = DateTime.MinValue;
            // Sorting on 送信器ID lists the rows in ascending ID order.
            foreach (DataRow dr in tbtrn.Select("", "送信器ID"))
            {
                // IDs appear as unpadded uppercase hex, e.g. 255 becomes "FF"; btnOutput_Click
                // parses this text back with base 16.
                string id = Convert.ToInt32(dr["送信器ID"]).ToString("X");
                string last = string.Empty;
                if (dr["最新日付"] != DBNull.Value)
                {
                    DateTime dt = Convert.ToDateTime(dr["最新日付"]);
                    last = dt.ToString("yyyy/MM/dd HH:mm:ss");
                    // dtlast keeps the newest date over all transmitters; it stays MinValue only
                    // when every 最新日付 is null.
                    if (dt > dtlast)
                    {
                        dtlast = dt;
                    }
                }
                int grpid = Convert.ToInt32(dr["グループ番号"]);
                int i = dgvTransmitter.Rows.Add(check.Contains(id), dr["送信器名称"].ToString().Trim(), id, last, grpid);
                // Group numbers are 1-based indexes into m_data.Group, so 0 or a number past the
                // array end leaves the row uncoloured.
                if (m_data != null && grpid >= 1 && grpid <= m_data.Group.Length)
                {
                    dgvTransmitter.Rows[i].DefaultCellStyle.BackColor = m_data.Group[grpid - 1].GroupColor;
                }
            }

            if (isperiod)
            {
                // 最新日付（無ければ現在）までの1日間、終了は分に切り上げる
                DateTime dtend = dtlast == DateTime.MinValue ? DateTime.Now : dtlast;
                DateTime dtstart = dtend.AddDays(-1);
                // Seconds are dropped when the period is shown in hour and minute boxes. For a
                // latest time of 14:30:15, the start reads 14:30 on the previous day and the end
                // is raised to 14:31, so the newest record still falls inside the period.
                if (dtend.Second > 0)
                {
                    dtend = dtend.AddMinutes(1);
                }
                ucPeriod.dtStart.Value = dtstart.Date;
                ucPeriod.ucStartTime.cmbHour.Text = dtstart.Hour.ToString("00");
                ucPeriod.ucStartTime.cmbMin.Text = dtstart.Minute.ToString("00");
                ucPeriod.dtEnd.Value = dtend.Date;
                ucPeriod.ucEndTime.cmbHour.Text = dtend.Hour.ToString("00");
                ucPeriod.ucEndTime.cmbMin.Text = dtend.Minute.ToString("00");
            }
        }

        #endregion

        #region CSV出力

        private void btnOutput_Click(object sender, EventArgs e)
        {
            List<TransmitterData> terminals = new List<TransmitterData>();
            foreach (DataGridViewRow row in dgvTransmitter.Rows)
            {
                if (Convert.ToBoolean(row.Cells[colCheck.Index].Value))
                {
                    TransmitterData t = new TransmitterData();
                    // The ID cell holds hex text written by TransmitterInfoSetting, so it is
                    // parsed with base 16.
                    t.ID = Convert.ToInt32(row.Cells[col送信器ID.Index].Value.ToString(), 16);
                    t.Name = row.Cells[col送信器名称.Index].Value.ToString();
                    t.GroupNo = Convert.ToInt32(row.Cells[colグループ.Index].Value);
                    terminals.Add(t);
                }
            }
            if (terminals.Count == 0)
            {
                m_msg.MessageShowDefault1(this, "送信器が選択されていません。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Seconds are always 00, and the text is parsed with the current culture's
            // DateTime.Parse.
            DateTime st = DateTime.Parse(ucPeriod.dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucStartTime.cmbHour.Text + ":" + ucPeriod.ucStartTime.cmbMin.Text + ":00");
            DateTime et = DateTime.Parse(ucPeriod.dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucEndTime.cmbHour.Text + ":" + ucPeriod.ucEndTime.cmbMin.Text + ":00");
            // An equal start and end is rejected as well, since the period would be empty.
            if (st >= et)
            {
                m_msg.MessageShowDefault1(this, "開始日時は終了日時より前に設定して下さい。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string path;
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "CSV出力";
                sfd.Filter = "CSVファイル(*.csv)|*.csv";
                sfd.FileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (sfd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                path = sfd.FileName;
            }

            // Stays disabled while the read and write run, and the finally block turns it back on
            // even if either one throws.
            btnOutput.Enabled = false;
            Cursor = Cursors.WaitCursor;
            string strerr = string.Empty;
            try
            {
                TransmitterData[] trans = terminals.ToArray();
                // WriteCSV pairs data[i] with trans[i], so it relies on the tables coming back in
                // the same order as trans.
                DataTable[] dt = p_MenuForm.LogDataTableAll(m_dbthread, st, et, trans, ref strerr);
                // A read error skips writing, and strerr carries the read error through to the
                // failure branch below.
                if (strerr == string.Empty)
                {
                    strerr = WriteCSV(path, dt, trans, m_data.PC, true);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                btnOutput.Enabled = true;
            }

            // Failures are logged with the error text; successes are logged with the output path.
            if (strerr != string.Empty)
            {
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "CSV出力", "CSV出力失敗", string.Empty, strerr);
                m_msg.MessageShowDefault1(this, "CSV出力ができませんでした。\r\n" + strerr, "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "CSV出力", "CSV出力", string.Empty, path);
            m_msg.MessageShowDefault1(this, "CSV出力が完了しました。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 収録データのCSV書き出し（Shift_JIS）。送信器ごとに見出しと
        /// 「日付, CH1, 単位1, CH2, 単位2」の行を書き、値は送信器の小数点位置で表す
        /// </summary>
        /// <param name="path">出力ファイル</param>
        /// <param name="data">送信器ごとの収録データ（日付, CH1, 単位1, CH2, 単位2, 収録間隔）</param>
        /// <param name="terminals">送信器</param>
        /// <param name="pc">PC情報（送信器設定の名称、小数点位置）</param>
        /// <param name="isprogress">true:画面のプログレスバーを進める</param>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        public string WriteCSV(string path, DataTable[] data, TransmitterData[] terminals, PCData pc, bool isprogress)
        {
            try
            {
                if (isprogress)
                {
                    // Math.Max keeps Maximum at least 1 when there are no terminals.
                    progCsv.Maximum = Math.Max(terminals.Length, 1);
                    progCsv.Value = 0;
                }
                // The second argument is false, so an existing file at path is overwritten rather
                // than appended to.
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // The loop stops at the shorter of the two arrays, so extra entries in either
                    // one are ignored.
                    for (int i = 0; i < terminals.Length && i < data.Length; i++)
                    {
                        // A transmitter with no table or no rows gets no section at all and does
                        // not move the progress bar; the next written one sets the bar to its own
                        // i + 1.
                        if (data[i] == null || data[i].Rows.Count == 0)
                        {
                            continue;
                        }
                        string name = terminals[i].Name;
                        int group = terminals[i].GroupNo;
                        // When there is no matching transmitter row or the column is null, one
                        // decimal place is used.
                        short[] dec = new short[] { 1, 1 };
                        // The filter uses the decimal ID. Name and group from the current table
                        // override the values carried in terminals.
                        DataRow[] trn = pc.TbTrn.Select("送信器ID = " + terminals[i].ID.ToString());
                        if (trn.Length > 0)
                        {
                            name = trn[0]["送信器名称"].ToString();
                            group = Convert.ToInt32(trn[0]["グループ番号"]);
                            for (int k = 0; k < dec.Length; k++)
                            {
                                if (trn[0]["小数点位置" + (k + 1).ToString()] != DBNull.Value)
                                {
                                    dec[k] = Convert.ToInt16(trn[0]["小数点位置" + (k + 1).ToString()]);
                                }
                            }
                        }

                        sw.Write("送信器ID, 送信器名称, グループ" + "\r\n");
                        sw.Write(terminals[i].ID.ToString("X") + "," + name + "," + group.ToString() + "\r\n");
                        sw.Write("日付, CH1, 単位1, CH2, 単位2" + "\r\n");
                        // Rows are written sorted by 日付, whatever order LogDataTableAll returned
                        // them in.
                        foreach (DataRow dr in data[i].Select("", "日付"))
                        {
                            sw.Write(Convert.ToDateTime(dr["日付"]).ToString("yyyy/MM/dd HH:mm:ss") + ","
                                + CsvValue(dr["CH1"], dec[0]) + "," + dr["単位1"].ToString() + ","
                                + CsvValue(dr["CH2"], dec[1]) + "," + dr["単位2"].ToString() + "\r\n");
                        }
                        // A blank line separates one transmitter's section from the next.
                        sw.Write("\r\n");

                        if (isprogress)
                        {
                            progCsv.Value = i + 1;
                            // DoEvents lets the progress bar repaint during a long write.
                            Application.DoEvents();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including file access errors, is logged and returned as its
                // message. Whatever was written before the failure is left in the file when the
                // writer is disposed.
                m_debug.DebugLog("WriteCSV", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        private string CsvValue(object value, short dec)
        {
            // A null cell becomes an empty CSV field.
            if (value == DBNull.Value)
            {
                return string.Empty;
            }
            return DBParametersChange(Convert.ToSingle(value), dec);
        }

        /// <summary>
        /// DBの計測値の表示文字列（状態コードは記号、それ以外は小数点位置の桁数）
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="dec">小数点位置</param>
        public string DBParametersChange(float value, short dec)
        {
            string strParameters = string.Empty;
            try
            {
                // 未接続（欠損）
                if (value == 65536)
                {
                    return "---";
                }
                // Removing the decimal point compares only the digits. For example, 3276.7 becomes
                // "32767" and matches the first case, and 32.767 matches it too; 12.3 becomes 123
                // and goes to default. Text that is not a plain integer once the point is removed,
                // such as exponent notation, makes Convert throw, and the catch below then returns
                // an empty string.
                int target = Convert.ToInt32(value.ToString().Replace(".", ""));
                switch (target)
                {
                    case 32767:         //上昇オーバーラン
                        strParameters = "↑↑↑";
                        break;
                    case 32769:         //下降オーバーラン
                        strParameters = "↓↓↓";
                        break;
                    case 32764:
                    case 32765:
                    case 32766:         // データエラー値
                        strParameters = "ERR";
                        break;
                    case 32771:         // 未接続
                        strParameters = "---";
                        break;
                    case 32763:
                        strParameters = "***";
                        break;
                    default:
                        // For dec 2 the format is "0.00", so 12.3 prints as "12.30". For dec 0 or
                        // less the value is rounded to a whole number.
                        strParameters = dec > 0 ? value.ToString("0." + new string('0', dec)) : value.ToString("0");
                        break;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            return strParameters;
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

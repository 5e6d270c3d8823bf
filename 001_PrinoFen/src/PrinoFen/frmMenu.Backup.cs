/*
 * Builds the alarm-history CSV and runs the automatic system backup and the periodic daily/monthly
 * report loop for the main menu form. AlarmSummaryFileCreate reads alarm rows for a period and
 * writes them as Shift_JIS CSV, one output line per channel reading or alarm kind in each row.
 * WatchBackupCheck uses BackUpTrigger and the m_isBackUpStart/m_isBackUpOne flags so a backup
 * starts once per scheduled minute. It checks disk space on the UI thread, copies the
 * electronic-record files with BackUpEsignatureAuto, then runs either BackUpFullAuto or
 * BackUpDiffAuto. Old backups are pruned by creation time against BackupGeneration. p_IsBackUpAuto
 * is true for the whole backup run.
 */
using PrinoFen.ctl;
using PrinoFen.ds;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

namespace PrinoFen
{
    using System.Data;

    public partial class frmMenu : BaseForm
    {
        /// <summary>
        /// 警報履歴ファイル作成
        /// </summary>
        /// <param name="_startdate">出力開始日時</param>
        /// <param name="_enddate">出力終了日時</param>
        /// <param name="strfilepath">出力ファイル名(フルパス)</param>
        /// <param name="lastdate">出力開始日時の算出用</param>
        /// <returns>成功:true 失敗:false</returns>
        private bool AlarmSummaryFileCreate(DateTime _startdate, DateTime _enddate, string strfilepath, ref DateTime lastdate)
        {
            // A fresh LogDataDb is created on every call. The read below and the encoding lookup
            // sit outside the try, so their exceptions reach the caller instead of producing a
            // false result.
            LogDataDb logDataDb = new LogDataDb();

            // 警報履歴データの読み込み
            dsLogData.警報履歴DataTable ds定期記録 = logDataDb.ReadWarningHistoryPeriod(_startdate, _enddate);

            // Headings, receiver and sender names, and alarm texts are written in the Shift_JIS
            // code page.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            try
            {
                // Append is false, so an existing file at strfilepath is overwritten, not
                // extended.
                StreamWriter sw = new StreamWriter(strfilepath, false, enc);

                // With no alarm rows in the period, the file holds only the heading line and the
                // method still returns true, leaving lastdate unchanged.
                if (ds定期記録.Rows.Count <= 0)
                {
                    sw.Write("受信日時, 受信器ID, 受信器名, 送信器ID, 送信器名, 測定日時, CH, 測定値, 単位, 警報内容\r\n");
                    sw.Close();
                    return true;
                }

                // 定期記録
                dsLogData.警報履歴Row[] rows = (dsLogData.警報履歴Row[])ds定期記録.Select(string.Empty, "発生日時");
                // Rows are sorted ascending by 発生日時 through Select with an empty filter. Each row
                // can emit up to five lines, in this order: CH1, CH2, device abnormality, data
                // loss and common alarm.
                for (int i = 0; i < rows.Length; i++)
                {
                    // CSVテーブルの項目見出し
                    if (i == 0)
                    {
                        // This runs only for the first row, and the list is non-empty here, so the
                        // heading appears exactly once.
                        sw.Write("受信日時, 受信器ID, 受信器名, 送信器ID, 送信器名, 測定日時, CH, 測定値, 単位, 警報内容\r\n");
                    }

                    // After sorting, the last row has the latest occurrence time. lastdate gets
                    // that time plus one second, e.g. 10:15:30 becomes 10:15:31.
                    if(i == rows.Length - 1)
                    {
                        lastdate = rows[i].発生日時.AddSeconds(1);
                    }

                    // 測定日時の設定
                    string strMesDate = string.Empty;
                    // Nullable columns are tested through the untyped indexer first, because
                    // reading a DBNull value through the typed property of a typed DataSet throws.
                    if (rows[i]["測定日時"] != System.DBNull.Value)
                    {
                        strMesDate = rows[i].測定日時.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        strMesDate = "---";
                    }

                    // 機器異常状態
                    string strAbnormal = string.Empty;
                    if (rows[i]["機器異常警報"] != System.DBNull.Value)
                    {
                        // The numeric abnormality code becomes display text through ComMDTCPIP.
                        // That text is tested for the radio-failure wording below and printed as
                        // its own line.
                        strAbnormal = WarningAbnormalType(rows[i].機器異常警報);
                    }
                    else
                    {
                        strAbnormal = string.Empty;
                    }

                    string strDetail = string.Empty;
                    if (rows[i]["警報内容"] != System.DBNull.Value)
                    {
                        strDetail = rows[i].警報内容;
                    }

                    // If the abnormality text contains the radio-communication-failure wording,
                    // both channel lines are skipped and the measurement date is forced to "---"
                    // for the lines that follow.
                    if (strAbnormal.IndexOf("無線通信不通") < 0)
                    {
                        if (rows[i]["CH1"] != System.DBNull.Value)
                        {
                            // The reading goes through its string form to a float and is formatted
                            // by ParametersChange before it is written.
                            float reading = Convert.ToSingle(rows[i].CH1.ToString());
                            sw.Write(rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
                            // The receiver ID is printed in uppercase hexadecimal, e.g. 26 becomes
                            // "1A". An ID of zero or less prints "---" in both the ID and the name
                            // columns, and the same rule repeats for every line kind below.
                            if (rows[i].受信器ID > 0)
                            { sw.Write(rows[i].受信器ID.ToString("X") + ","); }
                            else
                            { sw.Write("---,"); }

                            if (rows[i].受信器ID > 0)
                            { sw.Write(rows[i].受信器名 + ","); }
                            else
                            { sw.Write("---,"); }

                            // The sender ID is always printed in hexadecimal on channel lines.
                            // Only the common-alarm line replaces it with "---".
                            sw.Write(rows[i].送信器ID.ToString("X") + ",");

                            sw.Write(rows[i].送信器名 + ",");
                            sw.Write(strMesDate + ",");
                            // The CH column is the fixed channel number, with unit and measurement
                            // alarm taken from the channel-1 columns.
                            sw.Write("1,");
                            sw.Write(ParametersChange(reading, -1, string.Empty) + ",");
                            sw.Write(rows[i].単位1 + ",");
                            sw.Write(WarningType(rows[i].CH1測定警報) + "\r\n");
                        }

                        // Same layout as the CH1 line, but with channel "2", 単位2 and CH2測定警報.
                        if (rows[i]["CH2"] != System.DBNull.Value)
                        {
                            float reading = Convert.ToSingle(rows[i].CH2.ToString());
                            sw.Write(rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
                            if (rows[i].受信器ID > 0)
                            { sw.Write(rows[i].受信器ID.ToString("X") + ","); }
                            else
                            { sw.Write("---,"); }

                            if (rows[i].受信器ID > 0)
                                sw.Write(rows[i].受信器名 + ",");
                            else
                                sw.Write("---,");

                            sw.Write(rows[i].送信器ID.ToString("X") + ",");
                            sw.Write(rows[i].送信器名 + ",");
                            sw.Write(strMesDate + ",");
                            sw.Write("2,");
                            sw.Write(ParametersChange(reading, -1, string.Empty) + ",");
                            sw.Write(rows[i].単位2 + ",");
                            sw.Write(WarningType(rows[i].CH2測定警報) + "\r\n");
                        }
                    }
                    else    // 送信器無線通信不通の場合は、測定日時を---表示にする。
                    {
                        // This only affects the abnormality, data-loss and common-alarm lines
                        // written later for this row.
                        strMesDate = "---";
                    }

                    // Empty text means no abnormality column value, so no line is written.
                    // Otherwise CH, value and unit are "---" and the last column holds the
                    // abnormality text.
                    if (strAbnormal != string.Empty)
                    {
                        sw.Write(rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
                        if (rows[i].受信器ID > 0)
                        { sw.Write(rows[i].受信器ID.ToString("X") + ","); }
                        else
                        { sw.Write("---,"); }

                        if (rows[i].受信器ID > 0)
                            sw.Write(rows[i].受信器名 + ",");
                        else
                            sw.Write("---,");

                        sw.Write(rows[i].送信器ID.ToString("X") + ",");
                        sw.Write(rows[i].送信器名 + ",");
                        sw.Write(strMesDate + ",");
                        sw.Write("---,");
                        sw.Write("---,");
                        sw.Write("---,");
                        sw.Write(strAbnormal + "\r\n");
                    }

                    // A data-loss line is written whenever the column is non-null. Codes other
                    // than 0 and 1 map to an empty alarm text.
                    if (rows[i]["データ欠損警報"] != System.DBNull.Value)
                    {
                        sw.Write(rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
                        if (rows[i].受信器ID > 0)
                        { sw.Write(rows[i].受信器ID.ToString("X") + ","); }
                        else
                        { sw.Write("---,"); }

                        if (rows[i].受信器ID > 0)
                            sw.Write(rows[i].受信器名 + ",");
                        else
                            sw.Write("---,");

                        sw.Write(rows[i].送信器ID.ToString("X") + ",");
                        sw.Write(rows[i].送信器名 + ",");
                        sw.Write(strMesDate + ",");
                        sw.Write("---,");
                        sw.Write("---,");
                        sw.Write("---,");
                        sw.Write(WarningDataLossType(rows[i].データ欠損警報) + "\r\n");
                    }

                    // 共通警報
                    if (rows[i].送信器ID == -1)
                    {
                        // A sender ID of -1 marks a common alarm. Sender ID and name print "---",
                        // and the content column is 警報内容, or empty when that column is null.
                        sw.Write(rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
                        if (rows[i].受信器ID > 0)
                        { sw.Write(rows[i].受信器ID.ToString("X") + ","); }
                        else
                        { sw.Write("---,"); }

                        if (rows[i].受信器ID > 0)
                            sw.Write(rows[i].受信器名 + ",");
                        else
                            sw.Write("---,");

                        sw.Write("---,");
                        sw.Write("---,");
                        sw.Write(strMesDate + ",");
                        sw.Write("---,");
                        sw.Write("---,");
                        sw.Write("---,");
                        sw.Write(strDetail + "\r\n");
                    }
                }

                // Closing the writer flushes the buffered lines to the file.
                sw.Close();
            }
            catch (Exception ex)
            {
                // Any exception while writing is logged and reported as false.
                m_debug.DebugLog(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 測定警報種別表示
        /// </summary>
        /// <param name="data">対象値</param>
        /// <returns>測定警報種別文字列</returns>
        internal string WarningType(int data)
        {
            // Passes the measurement alarm code straight to ComMDTCPIP for its display text.
            return ComMDTCPIP.WarningType(data);
        }

        /// <summary>
        /// 機器異常警報種別表示
        /// </summary>
        /// <param name="data">対象値</param>
        /// <returns>機器異常警報種別文字列</returns>
        internal string WarningAbnormalType(int data)
        {
            // Passes the device abnormality code straight to ComMDTCPIP for its display text.
            return ComMDTCPIP.WarningAbnormalType(data);
        }

        /// <summary>
        /// データ欠損警報種別表示
        /// </summary>
        /// <param name="data">対象値</param>
        /// <returns>測定警報種別文字列</returns>
        internal string WarningDataLossType(int data)
        {
            string strret = string.Empty;

            // 0 maps to the cleared text and 1 to the raised text. Any other value returns the
            // empty strret.
            if (data == 0)
                return "データ欠損警報解除";
            else if (data == 1) // 警報あり
                return "データ欠損警報発生";

            return strret;
        }

        /// <summary>
        /// ファイルバックアップ確認
        /// </summary>
        private void WatchBackupCheck()
        {
            // 自動バックアップトリガ
            m_isBackUpStart = BackUpTrigger(m_data.PC);

            // バックアップTrigger初回判定用
            if (m_isBackUpStart == false && m_isBackUpOne == false)
            {
                // A false trigger re-arms m_isBackUpOne. BackUpTrigger stays true for the whole
                // scheduled minute, so clearing both flags at the start of a run means later calls
                // in that minute do nothing. At least one false result is needed before the next
                // run.
                m_isBackUpStart = false;
                m_isBackUpOne = true;
            }

            // Runs only when the trigger fired and the one-shot flag was armed by an earlier false
            // result.
            if (m_isBackUpStart && m_isBackUpOne)   // バックアップ実行
            {
                m_isBackUpStart = false;
                m_isBackUpOne = false;

                // Set before any work and cleared in the finally, so it stays true even while the
                // space checks show their messages.
                p_IsBackUpAuto = true;

                bool _ret = true;
                try
                {
                    // Invoke runs the delegate on the UI thread and blocks until it ends. That
                    // makes _ret set inside it readable afterwards, and lets the status label and
                    // message boxes be touched safely from here.
                    this.Invoke((MethodInvoker)(delegate ()
                    {
                        statuslabel6.Text = "自動バックアップ中";

                        // 保存先の空き容量チェック
                        _ret = HardDiskCheckMessage(this, false, "自動バックアップができません。\r\n\r\n");

                        // This return only leaves the delegate. The check after Invoke is what
                        // stops the backup.
                        if (!_ret)
                        {
                            return;
                        }

                        // 自動バックアップフォルダが存在するか確認
                        if (Directory.Exists(m_data.PC.BackUpPath))
                        {
                            // clsCulc supplies the round-up used for the byte totals below.
                            clsCulc culc = new clsCulc();

                            // バックアップファイルの総サイズを取得(byte)
                            long lfilesize = m_dbthread.TotalFileSizeThread();

                            // バックアップファイルの全体サイズを取得(byte)
                            float DBsize = 0;
                            // DBSizeThread reports the database size in megabytes, and the next
                            // line turns it into bytes. For example, 1.5 becomes 1,572,864.
                            m_dbthread.DBSizeThread(ref DBsize);
                            DBsize = DBsize * 1024 * 1024;

                            // The database size, rounded up to whole bytes, is checked against the
                            // system drive first.
                            long lmdlsum = Convert.ToInt64(culc.ToRoundUp(DBsize, 0));
                            _ret = SystemDriveDBSizeCheckMessage(this, false, "自動バックアップができません。\r\n\r\n", lmdlsum);
                            if (!_ret)
                            {
                                return;
                            }

                            // 保存先の空き容量判断
                            lmdlsum = Convert.ToInt64(culc.ToRoundUp(DBsize + lfilesize, 0));
                            // The target must hold the database plus all existing backup files.
                            // For example, 1,572,864 + 10,000,000 requires 11,572,864 free bytes.
                            if (IsSavePathCheck(m_data.PC.BackUpPath, lmdlsum) == false)
                            {
                                // The required size is formatted for both the message box and the
                                // operation-history detail.
                                string strsum = GetFormatSizeString(lmdlsum, 1024, "#,##0.##");
                                _ret = false;
                                string strmsg = "保存先の空き容量が足りません。\r\n" + strsum + "の空き容量が必要です。";

                                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ失敗", string.Empty, "[エラー内容]\r\n保存先の空き容量が足りません\r\nバックアップファイルサイズ：" + strsum);

                                m_msg.MessageShowDefault1(null, strmsg, "自動バックアップ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            }
                        }
                        else
                        {
                            // A missing backup folder is recorded in the operation history, shown
                            // to the user, and ends the run through _ret.
                            _ret = false;
                            m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ失敗", string.Empty, "[エラー内容]\r\n設定された自動バックアップフォルダは存在しません");
                            string stmp = "設定された自動バックアップフォルダは存在しません。\r\n";
                            m_msg.MessageShowDefault1(null, stmp, "自動バックアップ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }));
                    // Returning here still runs the finally, which clears the status label and
                    // p_IsBackUpAuto.
                    if (!_ret)
                    {
                        return;
                    }
                    // Full backups and the timestamped ER folders both live under this subfolder.
                    // The differential files sit directly in BackUpPath.
                    string savepath = m_data.PC.BackUpPath + @"\MD8Backup";
                    if (Directory.Exists(savepath) == false)    // フォルダがなければ作成
                    {
                        Directory.CreateDirectory(savepath);
                    }

                    // Filled with one line per copied record file, then appended to the
                    // operation-history detail of this run.
                    string EsignatureListTitle = String.Empty;

                    // 電子記録ファイルのバックアップ
                    // 日報月報は、フルバックアップ内に保存先を作成
                    if (BackUpEsignatureAuto(ref EsignatureListTitle) != String.Empty)
                        return;

                    // This 14-digit timestamp names the full backup file. It is taken after the ER
                    // folder was created, so the two timestamps can differ.
                    string strdate = DateTime.Now.ToString("yyyyMMddHHmmss");

                    // Full mode writes a new timestamped file each run. Otherwise the two fixed
                    // differential files are rotated.
                    if (m_data.PC.IsFullBackUp)  // フルバックアップ
                    {
                        // The extension is passed on so BackUpFullAuto prunes only files of this
                        // kind.
                        string sExtension = ".md8ebak";
                        string strfilename = strdate + sExtension;
                        string strfilepath = m_data.PC.BackUpPath + @"\MD8Backup\" + strfilename;
                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ操作", string.Empty, "[バックアップフォルダパス]\r\n" + savepath + "\r\n[バックアップファイル]\r\n" + strfilename + EsignatureListTitle);
                        // Despite the parameter name, strfilepath is the complete target file
                        // path.
                        BackUpFullAuto(strfilepath, sExtension);
                    }
                    else
                    {
                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ操作", string.Empty, "[バックアップフォルダパス]\r\n" + savepath + "\r\n[バックアップファイル]\r\n" + EsignatureListTitle);
                        // Differential mode logs only the folder and the record-file list, because
                        // its target files have fixed names.
                        BackUpDiffAuto();
                    }

                    // BeginInvoke queues the list refresh without waiting for it, and only when
                    // the record window is shown.
                    if (m_frm.Esignature.Visible)
                    {
                        m_frm.Esignature.BeginInvoke((MethodInvoker)(delegate ()
                        {
                            // バックアップフォルダの最新状態を表示
                            m_frm.Esignature.FileListViewUpdate();
                        }));
                    }
                }
                catch (Exception ex)
                {
                    // debugログ
                    m_debug.DebugLog(ex);
                }
                finally
                {
                    // Runs after success, early return or exception, so the status label never
                    // keeps the in-progress text.
                    this.Invoke((MethodInvoker)(delegate ()
                    {
                        statuslabel6.Text = string.Empty;
                    }));

                    // 自動バックアアップ状態を終了
                    p_IsBackUpAuto = false;
                }
            }
        }

        /// <summary>
        /// 電子記録ファイル　自動バックアップ
        /// </summary>
        private string BackUpEsignatureAuto3()
        {
            // Copies every stored record file into a flat GraphData folder. It returns an empty
            // string on success or the exception message on failure.
            try
            {
                // The folder is created when missing. Existing files of the same name are
                // overwritten by WriteAllBytes.
                string savepath = m_data.PC.BackUpPath + @"\GraphData";
                if (Directory.Exists(savepath) == false)    // フォルダがなければ作成
                {
                    Directory.CreateDirectory(savepath);
                }

                LogDataDb logDataDb = new LogDataDb();

                // ファイルリスト取得
                DataTable dt = new DataTable();
                dt = logDataDb.FileInfoRead();

                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    string filename = dt.Rows[r]["ファイル名"].ToString();
                    // Files whose names contain "&1" or "&2" are not copied.
                    if (filename.IndexOf("&1") >= 0 || filename.IndexOf("&2") >= 0)
                        continue;

                    // バイナリ読込
                    byte[] bytebuffer = new byte[0];
                    logDataDb.FileRead(filename, ref bytebuffer);
                    try
                    {
                        // A failed write is logged and the loop continues with the next file.
                        File.WriteAllBytes(savepath + @"\" + filename, bytebuffer);
                    }
                    catch (Exception ex)
                    {
                        m_debug.DebugLog("データベースから電子記録ファイル復元", ex);
                    }
                }

            }
            catch (Exception ex)
            {
                // Only failures outside the per-file writes, such as listing files or creating the
                // folder, reach here. They are recorded as a failed backup.
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ失敗", string.Empty, "[エラー内容]\r\n電子署名ファイルのバックアップ失敗\r\n" + ex.Message);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// 電子記録ファイル　自動バックアップ (日に変更し、年月はフォルダ構成に反映)
        /// </summary>
        private string BackUpEsignatureAuto(ref string detail)
        {
            // The caller aborts the whole backup whenever this returns a non-empty string, which
            // happens only when an exception escapes the per-file try.
            try
            {
                LogDataDb logDataDb = new LogDataDb();

                // ファイルリスト取得
                DataTable dt = new DataTable();
                clsFile file = new clsFile();
                dt = logDataDb.FileInfoRead();

                // With no stored files, no ER folder is created and no pruning is done.
                if (dt.Rows.Count <= 0)
                    return string.Empty;

                // Each run gets its own folder, named with the current timestamp plus "ER". The
                // pruning below finds these folders by that suffix.
                string savepath = m_data.PC.BackUpPath + @"\MD8Backup\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "ER";
                string filepath = string.Empty;
                if (Directory.Exists(savepath) == false)    // フォルダがなければ作成
                {
                    Directory.CreateDirectory(savepath);
                }

                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    string filename = dt.Rows[r]["ファイル名"].ToString();

                    string year = string.Empty;
                    string day = string.Empty;

                    // バイナリ読込
                    byte[] bytebuffer = new byte[0];
                    logDataDb.FileRead(filename, ref bytebuffer);

                    try
                    {
                        filepath = savepath;
                        if (dt.Rows[r]["年グループ"] != System.DBNull.Value)
                        {
                            year = dt.Rows[r]["年グループ"].ToString();
                        }
                        if (dt.Rows[r]["月グループ"] != System.DBNull.Value)
                        {
                            day = dt.Rows[r]["月グループ"].ToString();
                        }
                        // 255 is the default when the type is null, so such files go straight into
                        // the ER folder.
                        short type = 255;
                        if (dt.Rows[r]["ファイル種別"] != DBNull.Value)
                        {
                            type = Convert.ToInt16(dt.Rows[r]["ファイル種別"]);
                        }

                        // Types 0 and 1 go into a "<year>年 月報" subfolder, but only when the year
                        // group is present.
                        if (type == (short)1 || type == (short)0) // 月報
                        {
                            if (year != string.Empty)
                                filepath = filepath + @"\" + year + "年 " + "月報";
                        }

                        // 月報があれば以下を実行
                        if (type == (short)0 && day != string.Empty)
                        {
                            // Type 0 nests one level deeper under "<month>月 日報". If the year group
                            // is empty, this folder sits directly under the ER folder.
                            filepath = filepath + @"\" + day + "月 " + "日報";
                        }

                        // The file is written only when clsFile.CreateDirectory returns true. Its
                        // name is added to detail either way.
                        if (file.CreateDirectory(filepath))
                        {
                            File.WriteAllBytes(filepath + @"\" + filename, bytebuffer);
                        }
                        detail = detail + "\r\n" + filename.ToString();
                    }
                    catch (Exception ex)
                    {
                        // A failure on one file is logged and does not stop the other files or the
                        // pruning.
                        m_debug.DebugLog("電子記録ファイル自動バックアップ", ex);
                    }
                }

                // バックアップ世代数オーバーしたらフォルダを削除する
                string[] files = Directory.GetDirectories(m_data.PC.BackUpPath + @"\MD8Backup", "*ER", SearchOption.TopDirectoryOnly);
                // The folder just created is counted too. For example, with generation 5 and 7 ER
                // folders, the 2 oldest by creation time are deleted. Exactly 5 gives a margin of
                // 0, so nothing is deleted.
                if (files.Length >= m_data.PC.BackupGeneration)
                {
                    int margin = files.Length - m_data.PC.BackupGeneration;
                    DataTable query = new DataTable();
                    query.Columns.Add("filename", typeof(string));
                    query.Columns.Add("CreationTime", typeof(DateTime));
                    for (int i = 0; i < files.Length; i++)
                    {
                        DataRow dr = query.NewRow();
                        DateTime date = File.GetCreationTime(files[i]);
                        dr["filename"] = files[i];
                        dr["CreationTime"] = date;
                        query.Rows.Add(dr);
                    }
                    DataRow[] dataArray = query.Select(String.Empty, "CreationTime ASC");
                    for (int i = 0; i < dataArray.Length; i++)
                    {
                        if (i >= margin)
                            break;
                        // Deletion is recursive, so the nested 月報 and 日報 folders go with it.
                        Directory.Delete(dataArray[i]["filename"].ToString(), true);
                    }
                }


            }
            catch (Exception ex)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ失敗", string.Empty, "[エラー内容]\r\n電子署名ファイルのバックアップ失敗\r\n" + ex.Message);
                return ex.Message;
            }
            return string.Empty;
        }
        /// <summary>
        /// フルバックアップ 
        /// </summary>
        /// <param name="_savepath">保存先フォルダ</param>
        /// <param name="_extension">拡張子</param>
        private void BackUpFullAuto(string _savepath, string _extension)
        {
            // バックアップ
            if (m_data.PC.IsBackUpEncryption)   // 暗号化バックアップON
            {
                // The encrypted path first writes a plain database backup to this temporary file
                // in the settings folder.
                string tmpBakPath = m_data.PC.DEFAULT_SETTINGPATH + @"\\MD8SecurityEth.bak";

                // 一時バックアップ
                m_dbthread.BackUpDataBaseThread(tmpBakPath, true, false);

                // 暗号化バックアップ
                m_dbthread.FileEncryptionThread(tmpBakPath, _savepath);

                // 一時削除
                if(File.Exists(tmpBakPath))
                {
                    // The temporary plain backup is removed once the encrypted copy exists, when
                    // the file is still present.
                    System.IO.FileInfo Fi = new FileInfo(tmpBakPath);
                    Fi.Delete();
                }
            }
            else
            {
                // 通常バックアップ
                m_dbthread.BackUpDataBaseThread(_savepath, true, false);
            }

            // バックアップ世代数オーバーしたらファイルを削除する
            string[] files = Directory.GetFiles(m_data.PC.BackUpPath + @"\MD8Backup", "*" + _extension, SearchOption.TopDirectoryOnly);

            // Unlike the ER folders, this uses a strict greater-than. For example, with generation
            // 3 and 5 matching files including the new one, margin is 2 and the 2 oldest are
            // deleted.
            if (files.Length > m_data.PC.BackupGeneration)
            {
                int margin = files.Length - m_data.PC.BackupGeneration;
                DataTable query = new DataTable();
                query.Columns.Add("filename", typeof(string));
                query.Columns.Add("CreationTime", typeof(DateTime));
                for (int i = 0; i < files.Length; i++)
                {
                    DataRow dr = query.NewRow();
                    DateTime date = File.GetCreationTime(files[i]);
                    dr["filename"] = files[i];
                    dr["CreationTime"] = date;
                    query.Rows.Add(dr);
                }
                DataRow[] dataArray = query.Select(String.Empty, "CreationTime ASC");
                for (int i = 0; i < dataArray.Length; i++)
                {
                    if (i >= margin)
                        break;
                    // Only top-level files with the given extension in MD8Backup are considered,
                    // so ER folders and other files are untouched.
                    File.Delete(dataArray[i]["filename"].ToString());
                }
            }
        }

        /// <summary>
        /// 差分バックアップ
        /// </summary>
        private void BackUpDiffAuto()
        {
            // Keeps two fixed differential files, picks which to write from the highest Position
            // in each file's header, and logs any exception.
            try
            {
                /// MD8パスのフォルダ内にバックアップファイルを2つ削除しない様に保存する。
                // バックアップファイル①、②を取得する。
                string filepath1 = m_data.PC.BackUpPath + @"\" + "MD8SecurityEth.bak";
                string filepath2 = m_data.PC.BackUpPath + @"\" + "MD8SecurityEth2.bak";
                DataTable dt1 = new DataTable();
                DataTable dt2 = new DataTable();
                string file = string.Empty;

                if (File.Exists(filepath1)) // ファイル有無チェック
                {
                    // A missing file leaves its table empty, so its highest Position stays 0.
                    m_dbthread.ReadHeaderbackUpFileThread(filepath1, ref dt1);
                }

                if (File.Exists(filepath2)) // ファイル有無チェック
                {
                    m_dbthread.ReadHeaderbackUpFileThread(filepath2, ref dt2);
                }
                // バックアップファイル①、②から最新と古いファイルを取得する。
                DataRow[] rows1 = dt1.Select();
                DataRow[] rows2 = dt2.Select();

                int file1Index = 0;
                for (int index = 0; index < rows1.Length; index += 1)
                {
                    // Position values are compared numerically, and the largest one is kept as
                    // that file's index.
                    int count = Convert.ToInt32(rows1[index]["Position"]);
                    if (count > file1Index)
                        file1Index = count;
                }

                int file2Index = 0;
                for (int index = 0; index < rows2.Length; index += 1)
                {
                    int count = Convert.ToInt32(rows2[index]["Position"]);
                    if (count > file2Index)
                        file2Index = count;
                }

                // Integer division: a generation of 5 gives 2, and a generation of 1 gives 0.
                int increase = m_data.PC.BackupGeneration / 2;
                // Once file 1 reaches the generation count it is deleted before writing.
                // file1Index still holds the old value for the choices below.
                if(file1Index >= m_data.PC.BackupGeneration)
                {
                    File.Delete(filepath1);
                }

                // The file with the larger index is written. If that index is above half the
                // generation, the other file is written too. For example, with generation 10,
                // indexes 6 and 0 write file 1, and because 6 > 5 file 2 is written as well.
                if(file1Index > file2Index)
                {
                    m_dbthread.BackUpDataBaseThread(filepath1, false, false);
                    if (file1Index > increase)
                        m_dbthread.BackUpDataBaseThread(filepath2, false, false);
                }
                else if(file2Index > file1Index)
                {
                    m_dbthread.BackUpDataBaseThread(filepath2, false, false);
                    if (file2Index > increase)
                        m_dbthread.BackUpDataBaseThread(filepath1, false, false);
                }
                else
                {
                    // Equal indexes, including the case where neither file exists, write only file
                    // 1.
                    m_dbthread.BackUpDataBaseThread(filepath1, false, false);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("差分バックアップ", ex);
            }
        }

        /// <summary>
        /// 自動バックアップトリガー
        /// </summary>
        /// <returns>true:自動バックアップ開始 false:開始せず</returns>
        private bool BackUpTrigger(PCData pc)
        {
            PCData pcdata = pc;

            // The time compared is pcdata.BaseTime, not the clock read here. Seconds are never
            // compared.
            DateTime dttimenow = pcdata.BaseTime;
            bool ret = false;

            // Only the setting strings for disabled, one day and one month are recognised. Any
            // other value returns false.
            if (pcdata.BackUp == "無効")
            {
                ret = false;
                return ret;
            }
            else if (pcdata.BackUp == "1日")
            {
                // A daily backup matches for the whole minute at the configured hour and minute.
                if (dttimenow.Hour == pcdata.dtBackUpTime.Hour)
                {
                    if (dttimenow.Minute == pcdata.dtBackUpTime.Minute)
                    {
                        ret = true;
                    }
                }
            }
            else if (pcdata.BackUp == "1ヶ月")
            {
                int tmpday = pcdata.BackUpDay;

                // 30日、31日が指定されていたとき、その月にない日付を月末日にする
                if (tmpday == 31 || tmpday == 30)
                {
                    // The month comes from DateTime.Now, while the leap-year test and the day
                    // comparison use BaseTime. For example, 31 in April becomes 30, and 30 or 31
                    // in February becomes 28, or 29 in a leap year.
                    switch (DateTime.Now.Month)
                    {
                        case 1:     // 1月日付あり
                        case 3:     // 3月日付あり
                        case 5:     // 5月日付あり
                        case 7:     // 7月日付あり
                        case 8:     // 8月日付あり
                        case 10:    // 10月日付あり
                        case 12:    // 12月日付あり
                            break;
                        case 2:     // 2月日付あり
                            if (DateTime.IsLeapYear(dttimenow.Year))
                                tmpday = 29;
                            else
                                tmpday = 28;
                            break;
                        case 4:     // 4月日付あり
                        case 6:     // 6月日付あり
                        case 9:     // 9月日付あり
                        case 11:    // 11月日付あり
                            tmpday = 30;
                            break;
                    }
                }

                // The monthly trigger needs the day, hour and minute to match, so it is true for
                // one minute a month.
                if (dttimenow.Day == tmpday)
                {
                    if (dttimenow.Hour == pcdata.dtBackUpTime.Hour)
                    {
                        if (dttimenow.Minute == pcdata.dtBackUpTime.Minute)
                        {
                            ret = true;
                        }
                    }
                }

            }
            else
            {
                ret = false;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// 日報月報の定期作成
        /// </summary>
        private async void WatchReportCreate()
        {
            // Counts 10 ms passes. The first ReportCreate call comes after 32 passes, then one
            // every 31 passes.
            int _i = 0;
            while (m_isautoreport)
            {

                // _i is reset before the call and then incremented to 1, so the next call comes
                // when it reaches 31 again.
                if (_i > 30)
                {
                    _i = 0;
                    try
                    {
                        ReportCreate();
                    }
                    catch (Exception ex)
                    {
                        // On failure, the pending day/month entries are cleared, the status text
                        // is emptied and m_isAutoReport is set false. The loop itself keeps
                        // running as long as m_isautoreport stays true.
                        m_debug.DebugLog("WatchReportCreate", ex);
                        m_daymonth.Clear();
                        ReportAutoStatus(string.Empty);
                        m_isAutoReport = false;
                    }
                }
                _i++;
                // The await gives the thread back between passes instead of blocking it. Each pass
                // waits at least 10 ms.
                await System.Threading.Tasks.Task.Delay(10); // 10ms周期
            }
        }
    }
}

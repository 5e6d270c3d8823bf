/*
 * Reads and writes the application's settings in SQL Server: the key/value table 設定データ, groups,
 * the trend graph, units, alarm state, FTP send times and spare transmitters. Three small helpers,
 * FillTable, ExecNonQuery and ExecScalar, build a new connection for each call with the given
 * timeout and bind parameters through AddParameters from name/value pairs. GetALLSettingData loads
 * each setting into m_data with the current value as fallback, then switches m_dbtimeout to the
 * loaded timeouts before reading the remaining tables. The single-row tables keyed by No = 1 and
 * the per-ID tables are written with an UPDATE, followed by an INSERT when @@ROWCOUNT is 0. Most
 * public methods log exceptions and return an empty or default result instead of throwing.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;

namespace PrinoFen
{
    /// <summary>
    /// 設定データ（PC設定・グループ・グラフ・単位・警報状態）の読み書き
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region 共通
        /// <summary>
        /// SELECT 結果を指定テーブルへ読み込む（型付きテーブル可）
        /// </summary>
        private T FillTable<T>(T tb, string sql, int timeout, params object[] prms) where T : DataTable
        {
            // FillTable never opens the connection itself. SqlDataAdapter.Fill opens a closed
            // connection and closes it again, and the using block disposes it afterwards.
            using (SqlConnection conn = new SqlConnection(ConnectionSQLServer(timeout)))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                // CommandTimeout limits the query itself; the same value also goes to
                // ConnectionSQLServer.
                cmd.CommandTimeout = timeout;
                AddParameters(cmd, prms);
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                // Fill appends rows to tb, so passing a typed table gives typed rows. The same
                // instance is returned, which lets callers create the table inline in the call.
                adapter.Fill(tb);
            }
            return tb;
        }

        /// <summary>
        /// 更新系 SQL を実行する
        /// </summary>
        /// <returns>影響行数</returns>
        private int ExecNonQuery(string sql, int timeout, params object[] prms)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionSQLServer(timeout)))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandTimeout = timeout;
                AddParameters(cmd, prms);
                // Returns the affected-row count. For the UPDATE ... IF @@ROWCOUNT = 0 INSERT
                // batches used here, that is the rows changed by whichever statement ran; the
                // callers in this file ignore it.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 単一値を返す SQL を実行する
        /// </summary>
        private object ExecScalar(string sql, int timeout, params object[] prms)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionSQLServer(timeout)))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandTimeout = timeout;
                AddParameters(cmd, prms);
                // ExecuteScalar yields null when no row comes back and DBNull.Value when the first
                // column is NULL, which is why callers test for both.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// パラメータ追加（名前, 値, 名前, 値 ... の順、null は DBNull）
        /// </summary>
        private void AddParameters(SqlCommand cmd, object[] prms)
        {
            // Arguments come in name, value pairs. The condition i + 1 < Length binds only
            // complete pairs, so no arguments add nothing and a trailing name without a value is
            // ignored.
            for (int i = 0; i + 1 < prms.Length; i += 2)
            {
                // A null value becomes DBNull.Value, so the column is written as SQL NULL.
                object value = prms[i + 1] ?? DBNull.Value;
                SqlParameter p = cmd.Parameters.AddWithValue(prms[i].ToString(), value);
                if (value is DateTime)
                {
                    // DateTime values are typed as SQL datetime to match the datetime columns, so
                    // a value outside that type's range makes the command fail.
                    p.SqlDbType = SqlDbType.DateTime;
                }
                else if (value is byte[])
                {
                    // varbinary with Size -1 is varbinary(max), so byte arrays longer than 8000
                    // bytes are sent whole, matching the varbinary(max) columns in the schema.
                    p.SqlDbType = SqlDbType.VarBinary;
                    p.Size = -1;
                }
            }
        }
        #endregion

        #region 設定データ読込
        //---------------------------------------------------
        // 機　能 ： 設定データ読込（項目名称の行の値、無ければ現在値）
        //---------------------------------------------------
        private string SettingReadData(ds.dsLogData.設定データDataTable tbsetting, string name, string data)
        {
            // The overload is chosen by the type of the default. The string, int, bool and
            // DateTime versions each read their own 設定値 column from the row for name. When there
            // is no row or that column is NULL, the passed current value comes back unchanged, so
            // a missing key keeps whatever the object already held.
            ds.dsLogData.設定データRow row = SettingRow(tbsetting, name);
            if (row == null || row["設定値string"] == DBNull.Value)
            {
                return data;
            }
            return row.設定値string;
        }

        /// <summary>
        /// For example, when the row for a key has NULL in 設定値int, data is returned, and the
        /// property it is assigned to stays as it was.
        /// </summary>
        private int SettingReadData(ds.dsLogData.設定データDataTable tbsetting, string name, int data)
        {
            ds.dsLogData.設定データRow row = SettingRow(tbsetting, name);
            if (row == null || row["設定値int"] == DBNull.Value)
            {
                return data;
            }
            return row.設定値int;
        }

        private bool SettingReadData(ds.dsLogData.設定データDataTable tbsetting, string name, bool data)
        {
            ds.dsLogData.設定データRow row = SettingRow(tbsetting, name);
            if (row == null || row["設定値bool"] == DBNull.Value)
            {
                return data;
            }
            return row.設定値bool;
        }

        private DateTime SettingReadData(ds.dsLogData.設定データDataTable tbsetting, string name, DateTime data)
        {
            ds.dsLogData.設定データRow row = SettingRow(tbsetting, name);
            if (row == null || row["設定値DateTime"] == DBNull.Value)
            {
                return data;
            }
            return row.設定値DateTime;
        }

        /// <summary>
        /// オフセット（文字列で保存）の読込
        /// </summary>
        private float SettingReadData(ds.dsLogData.設定データDataTable tbsetting, string name, float data)
        {
            float value;
            // The float is stored as text in 設定値string. The string overload is called with
            // data.ToString() as its fallback and the result is parsed, both in the current
            // culture. Stored "2.5" gives 2.5f, while text that does not parse returns data
            // itself.
            if (float.TryParse(SettingReadData(tbsetting, name, data.ToString()), out value))
            {
                return value;
            }
            return data;
        }

        //-----------------------------------------------------------------------------
        // 機　能： 全設定データ取得（PC設定・セキュリティ・グループ・グラフィック・各テーブル）
        //-----------------------------------------------------------------------------
        public void GetALLSettingData()
        {
            ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            ds.dsLogData.設定データDataTable tbSetting;
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            taSetting.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);
            // The table adapter gets its own connection, built with the settings timeout, and
            // ChangeTimeout receives the same value before GetData runs.
            taSetting.Connection = cnn;

            // 設定データ（読めない場合は呼び出し元へ例外）
            tbSetting = taSetting.GetData();

            PCData pc = m_data.PC;
            Security security = m_data.Security;

            #region PC設定
                // Each line passes the property's current value as the fallback, so keys missing
                // from 設定データ leave the in-memory value in place. The key text must match the
                // stored 項目名称 exactly, spelling included.
                pc.IsWarningFlush = SettingReadData(tbSetting, "警報フラッシング", pc.IsWarningFlush);
                pc.IsWarningSound = SettingReadData(tbSetting, "警報サウンド", pc.IsWarningSound);
                pc.IsWarningMail = SettingReadData(tbSetting, "警報メール", pc.IsWarningMail);
                pc.DataLoss = SettingReadData(tbSetting, "収録データ欠損警報数", pc.DataLoss);
                pc.RecieverErrMail = SettingReadData(tbSetting, "受信器通信エラーメール", pc.RecieverErrMail);
                pc.LogCycle = SettingReadData(tbSetting, "収録データ収集周期", pc.LogCycle);
                pc.LogDay = SettingReadData(tbSetting, "収録データ収集日付", pc.LogDay);
                pc.LogTime = SettingReadData(tbSetting, "収録データ収集時間", pc.LogTime);
                pc.ClockSync = SettingReadData(tbSetting, "時計同期設定", pc.ClockSync);
                pc.IsSmtpPop = SettingReadData(tbSetting, "SMTP認証有無", pc.IsSmtpPop);
                pc.SmtpServer = SettingReadData(tbSetting, "SMTPサーバー名", pc.SmtpServer);
                pc.SmtpPort = SettingReadData(tbSetting, "SMTPポート番号", pc.SmtpPort);
                pc.IsSmtpAuth = SettingReadData(tbSetting, "SMTP送信時認証", pc.IsSmtpAuth);
                pc.SmtpUserID = SettingReadData(tbSetting, "SMTP認証ユーザID", pc.SmtpUserID);
                pc.SmtpPassword = SettingReadData(tbSetting, "SMTP認証パスワード", pc.SmtpPassword);
                pc.IsPopbeforeSmtp = SettingReadData(tbSetting, "POP beore SMTP有無", pc.IsPopbeforeSmtp);
                pc.PopServer = SettingReadData(tbSetting, "POPサーバー名", pc.PopServer);
                pc.PopUserID = SettingReadData(tbSetting, "POPユーザID", pc.PopUserID);
                pc.PopPassword = SettingReadData(tbSetting, "POPパスワード", pc.PopPassword);
                pc.PopPort = SettingReadData(tbSetting, "POPポート番号", pc.PopPort);
                pc.SSLTSL = SettingReadData(tbSetting, "SSL/TSL", pc.SSLTSL);
                pc.FromAddress = SettingReadData(tbSetting, "送信電子メールアドレス", pc.FromAddress);
                pc.IsCSVAuto = SettingReadData(tbSetting, "CSV自動保存の可否", pc.IsCSVAuto);
                pc.CsvAutoPath = SettingReadData(tbSetting, "CSV自動保存パス", pc.CsvAutoPath);
                pc.CSVAutoSaveTime = SettingReadData(tbSetting, "CSV自動保存時間", pc.CSVAutoSaveTime);
                pc.dtCSVEnd = SettingReadData(tbSetting, "CSV自動保存範囲時間", pc.dtCSVEnd);
                pc.dtLogAutoTime = SettingReadData(tbSetting, "収録データ自動収集時間", pc.dtLogAutoTime);
                pc.MonitorMail = SettingReadData(tbSetting, "モニタリングデータメール送信", pc.MonitorMail);
                pc.MonitorMailTime = SettingReadData(tbSetting, "モニタリングデータメール送信周期", pc.MonitorMailTime);
                pc.dtMonitorMailTime = SettingReadData(tbSetting, "モニタリングデータメール送信時間", pc.dtMonitorMailTime);
                pc.IsMonitorPeriod = SettingReadData(tbSetting, "モニタリングデータメール送信期間有効無効", pc.IsMonitorPeriod);
                pc.dtMonitorMailStartTime = SettingReadData(tbSetting, "モニタリングデータメール送信開始時間", pc.dtMonitorMailStartTime);
                pc.dtMonitorMailEndTime = SettingReadData(tbSetting, "モニタリングデータメール送信終了時間", pc.dtMonitorMailEndTime);
                pc.BackUp = SettingReadData(tbSetting, "自動バックアップ", pc.BackUp);
                pc.BackUpDay = SettingReadData(tbSetting, "自動バックアップ送信日付", pc.BackUpDay);
                pc.dtBackUpTime = SettingReadData(tbSetting, "自動バックアップ送信時間", pc.dtBackUpTime);
                pc.DataReadRetry = SettingReadData(tbSetting, "収録データ収集リトライ回数", pc.DataReadRetry);
                pc.BackUpPath = SettingReadData(tbSetting, "自動バックアップフォルダ", pc.BackUpPath);
                pc.IsBackUpEncryption = SettingReadData(tbSetting, "自動バックアップ暗号化ファイル出力", pc.IsBackUpEncryption);
                pc.BackupGeneration = SettingReadData(tbSetting, "バックアップ世代数", pc.BackupGeneration);
                pc.IsFTP = SettingReadData(tbSetting, "FTP送信の可否", pc.IsFTP);
                pc.FTPPath = SettingReadData(tbSetting, "FTPクライアントパス", pc.FTPPath);
                pc.FTPServer = SettingReadData(tbSetting, "FTPサーバー", pc.FTPServer);
                pc.FTPUserId = SettingReadData(tbSetting, "FTPユーザID", pc.FTPUserId);
                pc.FTPPassword = SettingReadData(tbSetting, "FTPパスワード", pc.FTPPassword);
                pc.FTPPort = SettingReadData(tbSetting, "FTPポート", pc.FTPPort);
                pc.FTPServerFolder = SettingReadData(tbSetting, "FTPサーバーフォルダ", pc.FTPServerFolder);
                pc.FTPInterval = SettingReadData(tbSetting, "FTP履歴送信間隔", pc.FTPInterval);
                pc.FTPLogDataMode = SettingReadData(tbSetting, "FTP収録データ送信モード", pc.FTPLogDataMode);
                pc.IsHTML = SettingReadData(tbSetting, "HTMLファイル送信の可否", pc.IsHTML);
                pc.HTMLFileName = SettingReadData(tbSetting, "HTMLファイル名", pc.HTMLFileName);
                pc.HTMLPath = SettingReadData(tbSetting, "HTML保存フォルダ", pc.HTMLPath);
                pc.IsSmtpAuthLogin = SettingReadData(tbSetting, "SMTP-AUTH LOGIN", pc.IsSmtpAuthLogin);
                pc.IsSmtpAuthPlain = SettingReadData(tbSetting, "SMTP-AUTH PLAIN", pc.IsSmtpAuthPlain);
                pc.IsSmtpAuthCramMd5 = SettingReadData(tbSetting, "SMTP-AUTH CRAM-MD5", pc.IsSmtpAuthCramMd5);
                pc.SmtpWaitTime = SettingReadData(tbSetting, "SMTPWaitTime", pc.SmtpWaitTime);
                pc.SmtpTimeOut = SettingReadData(tbSetting, "SMTPTimeOut", pc.SmtpTimeOut);
                pc.IsSSLPermit = SettingReadData(tbSetting, "SMTPSSLPermit", pc.IsSSLPermit);
                pc.IsAllLine = SettingReadData(tbSetting, "SMTPAllLine", pc.IsAllLine);
                pc.IsAutoSSLTLS = SettingReadData(tbSetting, "AutoSSLTLS", pc.IsAutoSSLTLS);
                pc.IsSSL2 = SettingReadData(tbSetting, "SSL2", pc.IsSSL2);
                pc.IsSSL3 = SettingReadData(tbSetting, "SSL3", pc.IsSSL3);
                pc.IsTLS1_0 = SettingReadData(tbSetting, "TLS1_0", pc.IsTLS1_0);
                pc.IsTLS1_1 = SettingReadData(tbSetting, "TLS1_1", pc.IsTLS1_1);
                pc.IsTLS1_2 = SettingReadData(tbSetting, "TLS1_2", pc.IsTLS1_2);
                // The DB timeouts read here take effect only when m_dbtimeout is assigned below;
                // 設定データ itself was read with the previous settings timeout.
                pc.DBTimeOut.ndbSettingTimeOut = SettingReadData(tbSetting, "設定データDBタイムアウト", pc.DBTimeOut.ndbSettingTimeOut);
                pc.DBTimeOut.ndbLogReadTimeOut = SettingReadData(tbSetting, "収録データ読み込みDBタイムアウト", pc.DBTimeOut.ndbLogReadTimeOut);
                pc.DBTimeOut.ndbLogWriteTimeOut = SettingReadData(tbSetting, "収録データ書き込みDBタイムアウト", pc.DBTimeOut.ndbLogWriteTimeOut);
                pc.DBTimeOut.ndbLogExtractionTimeOut = SettingReadData(tbSetting, "収録データ抽出DBタイムアウト", pc.DBTimeOut.ndbLogExtractionTimeOut);
                pc.DBTimeOut.ndbSummaryTimeOut = SettingReadData(tbSetting, "履歴DBタイムアウト", pc.DBTimeOut.ndbSummaryTimeOut);
                pc.DBTimeOut.ndbEventTimeOut = SettingReadData(tbSetting, "イベントDBタイムアウト", pc.DBTimeOut.ndbEventTimeOut);
                pc.IsIndex = SettingReadData(tbSetting, "インデックス再構成/再構築", pc.IsIndex);
                // FILLFACTOR is read through the int overload and narrowed to byte, so only stored
                // values from 0 to 255 come back as written.
                pc.FillFactor = (byte)SettingReadData(tbSetting, "FILLFACTOR", (int)pc.FillFactor);
                pc.IsFullBackUp = SettingReadData(tbSetting, "バックアップ方法", pc.IsFullBackUp);
                pc.PolingTime = SettingReadData(tbSetting, "受信器監視時間", pc.PolingTime);
                pc.TcpRetry = SettingReadData(tbSetting, "TCPリトライ回数", pc.TcpRetry);
                pc.TcpTimeOut = SettingReadData(tbSetting, "TCPタイムアウト時間", pc.TcpTimeOut);
                pc.IsJavaScript = SettingReadData(tbSetting, "HTMLファイルJavaScript", pc.IsJavaScript);
                pc.IsMonitorCSVID = SettingReadData(tbSetting, "Monitor_DataID表示", pc.IsMonitorCSVID);
                pc.IsBloadCast = SettingReadData(tbSetting, "ブロードキャスト", pc.IsBloadCast);
                pc.IsBloadCastDirected = SettingReadData(tbSetting, "使用するブロードキャストアドレス", pc.IsBloadCastDirected);
                pc.BloadCastWaitTime = SettingReadData(tbSetting, "ブロードキャスト待ち時間", pc.BloadCastWaitTime);
                pc.IPWait = SettingReadData(tbSetting, "IP自動設定変更時待ち時間", pc.IPWait);
                pc.LogTriggerNum = SettingReadData(tbSetting, "収録データ収集トリガ数", pc.LogTriggerNum);
                pc.IsMonitorCancel = SettingReadData(tbSetting, "モニタリングキャンセル", pc.IsMonitorCancel);
                pc.MonitorWait = SettingReadData(tbSetting, "モニタリングキャンセルウェイト", pc.MonitorWait);
                pc.IsGraphic = SettingReadData(tbSetting, "グラフィック機能", pc.IsGraphic);
                pc.GraphicMonitorInterval = SettingReadData(tbSetting, "グラフィックモニタ表示更新周期", pc.GraphicMonitorInterval);
                pc.IsAutoReport = SettingReadData(tbSetting, "日報/月報", pc.IsAutoReport);
                pc.PDFPath = SettingReadData(tbSetting, "PDF出力パス", pc.PDFPath);
                pc.dtAutoDayReport = SettingReadData(tbSetting, "日報自動出力時間", pc.dtAutoDayReport);
                pc.dtAutoMonthReport = SettingReadData(tbSetting, "月報自動出力時間", pc.dtAutoMonthReport);
                // 起算時刻 and 起算日 also use the int overload and are narrowed to short.
                pc.ReportBaseHour = (short)SettingReadData(tbSetting, "起算時刻", (int)pc.ReportBaseHour);
                pc.ReportBaseDay = (short)SettingReadData(tbSetting, "起算日", (int)pc.ReportBaseDay);
                pc.IsFomat1 = SettingReadData(tbSetting, "日報月報フォーマット1", pc.IsFomat1);
                pc.IsFomat2 = SettingReadData(tbSetting, "日報月報フォーマット2", pc.IsFomat2);
                pc.IsFomat3 = SettingReadData(tbSetting, "日報月報フォーマット3", pc.IsFomat3);
                // The offsets use the float overload, so they are stored as text in 設定値string and
                // not in a numeric column.
                pc.GraphOffsetX = SettingReadData(tbSetting, "グラフXオフセット", pc.GraphOffsetX);
                pc.GraphOffsetY = SettingReadData(tbSetting, "グラフYオフセット", pc.GraphOffsetY);
                pc.DetailOffsetX = SettingReadData(tbSetting, "レポート(詳細)Xオフセット", pc.DetailOffsetX);
                pc.DetailOffsetY = SettingReadData(tbSetting, "レポート(詳細)Yオフセット", pc.DetailOffsetY);
                pc.TotalOffsetX = SettingReadData(tbSetting, "レポート(集計)Xオフセット", pc.TotalOffsetX);
                pc.TotalOffsetY = SettingReadData(tbSetting, "レポート(集計)Yオフセット", pc.TotalOffsetY);
            #endregion

            #region セキュリティ
                // Security settings follow the same fallback rule as the PC settings.
                security.PassPeriod = SettingReadData(tbSetting, "パスワード有効期間", security.PassPeriod);
                security.PassHistory = SettingReadData(tbSetting, "パスワード履歴", security.PassHistory);
                security.TimeOut = SettingReadData(tbSetting, "操作タイムアウト", security.TimeOut);
                security.UserLockNum = SettingReadData(tbSetting, "ユーザロック回数", security.UserLockNum);
                security.UserLockPeriod = SettingReadData(tbSetting, "ユーザロック期間", security.UserLockPeriod);
                security.UserHistory = SettingReadData(tbSetting, "ユーザ履歴", security.UserHistory);
                security.IsUserIDView = SettingReadData(tbSetting, "電子署名の表示", security.IsUserIDView);
                security.HighLevel = SettingReadData(tbSetting, "レベル高名称", security.HighLevel);
                security.IsHighLevel = SettingReadData(tbSetting, "レベル高有無", security.IsHighLevel);
                security.MiddleLevel = SettingReadData(tbSetting, "レベル中名称", security.MiddleLevel);
                security.IsMiddleLevel = SettingReadData(tbSetting, "レベル中有無", security.IsMiddleLevel);
                security.LowLevel = SettingReadData(tbSetting, "レベル低名称", security.LowLevel);
                security.IsLowLevel = SettingReadData(tbSetting, "レベル低有無", security.IsLowLevel);
                security.Author = SettingReadData(tbSetting, "作成者名称", security.Author);
                security.IsAuthor = SettingReadData(tbSetting, "作成者有無", security.IsAuthor);
                security.PassNum = SettingReadData(tbSetting, "パスワードの長さ", security.PassNum);
                security.PassComplexity = SettingReadData(tbSetting, "パスワードの複雑さ", security.PassComplexity);
            #endregion

            // データベースバージョン
            pc.DBVersion = SettingReadData(tbSetting, "データベースバージョン", pc.DBVersion);
            // FTP抽出日時
            m_data.DtFTPOpExtractTime = SettingReadData(tbSetting, "FTP送信抽出日時_操作履歴", m_data.DtFTPOpExtractTime);
            // The FTP extraction times go straight into m_data and not into pc; a missing key
            // keeps the prior m_data value.
            m_data.DtFTPAlarmExtractTime = SettingReadData(tbSetting, "FTP送信抽出日時_警報履歴", m_data.DtFTPAlarmExtractTime);

            // 以降の読込は読込んだタイムアウトで行う
            m_dbtimeout = pc.DBTimeOut;

            // メールアドレス
            ReadMailAddress();
            // グループ
            string strerr = string.Empty;
            // ReadGroupData reports errors through strerr instead of throwing. That text is
            // discarded here, so loading continues, and any group not yet read keeps its earlier
            // data.
            ReadGroupData(ref strerr);
            // グラフィックモニタ
            ReadGraphicData();

            // 各テーブル
            pc.TbUser = ReadUserData();
            // Each reader runs with the timeouts just loaded into m_dbtimeout and replaces a whole
            // table in pc. The readers defined in this file, ReadUnRegTransmitterData, ReadUnit
            // and ReadUnitListData, return an empty table on error.
            pc.TbRcv = ReadReciverData();
            pc.TbRcvReg = ReadReceiverRegData();
            pc.TbTrn = ReadTransmitterData();
            pc.TbUnRegtrn = ReadUnRegTransmitterData();
            pc.TbTrUnit = ReadUnit();
            pc.TbUnit = ReadUnitListData();
            // This FillTable call has no catch of its own, so a failure here propagates out of
            // GetALLSettingData.
            pc.TbScreenSetting = FillTable(new ds.dsLogData.画面設定DataTable(), "SELECT [画面名称], [グループ] FROM [画面設定]", m_dbtimeout.ndbSettingTimeOut);

            // 警報更新回数
            DataTable dt = AralrmFulshingRead();
            // AralrmFulshingRead returns an empty table on error. The count is therefore taken
            // only from an existing No = 1 row with a non-NULL value; otherwise pc.AlarmUpdateCnt
            // keeps its value.
            if (dt.Rows.Count > 0 && dt.Rows[0]["警報更新回数"] != DBNull.Value)
            {
                pc.AlarmUpdateCnt = Convert.ToInt32(dt.Rows[0]["警報更新回数"]);
            }
        }

        //-----------------------------------------------------------------------------
        // 機　能： PC設定画面の全設定更新
        // 引　数： pc : PC設定, tbrcv : 受信器設定, tbtrn : 送信器設定, delid : 削除送信器ID
        // 戻り値： True = 成功  False = 失敗
        //-----------------------------------------------------------------------------
        public bool UpdateALLSettingData(PCData pc, ds.dsLogData.受信器設定DataTable tbrcv, ds.dsLogData.送信器設定DataTable tbtrn, ArrayList delid)
        {
            try
            {
                // 設定データ・メール
                UpdateSettingData(pc);
                UpdateMailAddress(pc);

                // Every statement below uses the settings timeout and opens its own connection,
                // and no transaction spans them. An exception partway leaves the earlier writes in
                // place and the method returns false.
                int timeout = m_dbtimeout.ndbSettingTimeOut;

                // 受信器名称（削除行は削除）
                for (int i = 0; i < tbrcv.Rows.Count; i++)
                {
                    DataRow row = tbrcv.Rows[i];
                    // A deleted DataRow no longer exposes its current values, so the ID is read
                    // from the Original version; reading row["受信器ID"] here would throw.
                    if (row.RowState == DataRowState.Deleted)
                    {
                        ExecNonQuery("DELETE FROM [受信器設定] WHERE [受信器ID] = @id", timeout,
                            "@id", row["受信器ID", DataRowVersion.Original]);
                        continue;
                    }
                    // Added, modified and unchanged rows are all written: an UPDATE by ID, then an
                    // INSERT when no row matched, so new receivers are created here.
                    ExecNonQuery("UPDATE [受信器設定] SET [受信器名称] = @name WHERE [受信器ID] = @id\r\n" +
                        "IF @@ROWCOUNT = 0\r\nINSERT INTO [受信器設定] ([受信器ID], [受信器名称]) VALUES (@id, @name)", timeout,
                        "@id", row["受信器ID"], "@name", row["受信器名称"]);
                }

                // 送信器名称・グループ番号
                for (int i = 0; i < tbtrn.Rows.Count; i++)
                {
                    DataRow row = tbtrn.Rows[i];
                    // Deleted transmitter rows are skipped, not removed; transmitters are removed
                    // only through delid below.
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // Transmitters get an UPDATE only, so a row whose ID is not yet in 送信器設定 is
                    // not inserted.
                    ExecNonQuery("UPDATE [送信器設定] SET [送信器名称] = @name, [グループ番号] = @grp WHERE [送信器ID] = @id", timeout,
                        "@id", row["送信器ID"], "@name", row["送信器名称"], "@grp", row["グループ番号"]);
                }

                // 非表示にした送信器の削除
                for (int i = 0; i < delid.Count; i++)
                {
                    // Each delid entry is converted with Convert.ToInt32 and removed from both
                    // 送信器設定 and 送信器単位一覧, so the unit list keeps no rows for IDs that are gone from
                    // the settings.
                    int id = Convert.ToInt32(delid[i]);
                    ExecNonQuery("DELETE FROM [送信器設定] WHERE [送信器ID] = @id", timeout, "@id", id);
                    ExecNonQuery("DELETE FROM [送信器単位一覧] WHERE [送信器ID] = @id", timeout, "@id", id);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateALLSettingData", ex);
                return false;
            }
            return true;
        }
        #endregion

        #region 警報状態
        /// <summary>
        /// 警報状態（フラッシング状態・警報更新回数）の読込
        /// </summary>
        public DataTable AralrmFulshingRead()
        {
            try
            {
                // Reads only the No = 1 row that table creation seeds. If that row is missing, the
                // result has zero rows; on error an empty DataTable without columns comes back.
                // Callers therefore check Rows.Count before indexing.
                return FillTable(new DataTable(), "SELECT [フラッシング状態], [警報更新回数] FROM [警報状態] WHERE [No] = 1", m_dbtimeout.ndbEventTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("AralrmFulshingRead", ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// フラッシング状態の更新
        /// </summary>
        public void AralrmFulshingUpdate(bool isflush)
        {
            try
            {
                // Upsert on No = 1. A missing row is inserted with 警報更新回数 0, so a flush change
                // never needs an earlier UpdateAlarmCount.
                ExecNonQuery("UPDATE [警報状態] SET [フラッシング状態] = @flush WHERE [No] = 1\r\n" +
                    "IF @@ROWCOUNT = 0\r\nINSERT INTO [警報状態] ([No], [フラッシング状態], [警報更新回数]) VALUES (1, @flush, 0)",
                    m_dbtimeout.ndbEventTimeOut, "@flush", isflush);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("AralrmFulshingUpdate", ex);
            }
        }

        /// <summary>
        /// 警報更新回数の更新
        /// </summary>
        public void UpdateAlarmCount(int count)
        {
            try
            {
                // Mirrors the flush update: a missing row is inserted with フラッシング状態 0 and the
                // given count.
                ExecNonQuery("UPDATE [警報状態] SET [警報更新回数] = @count WHERE [No] = 1\r\n" +
                    "IF @@ROWCOUNT = 0\r\nINSERT INTO [警報状態] ([No], [フラッシング状態], [警報更新回数]) VALUES (1, 0, @count)",
                    m_dbtimeout.ndbEventTimeOut, "@count", count);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateAlarmCount", ex);
            }
        }
        #endregion

        #region FTP送信日時
        /// <summary>
        /// 送信器ごとのFTP送信済み日時の読込（無ければ SQL Server の日時の最小値: 全収録データが未送信）
        /// </summary>
        public DateTime ReadFtpDateTime(int id)
        {
            try
            {
                // Uses the settings timeout, as UpdateFtpDateTime does, not the event timeout.
                object value = ExecScalar("SELECT [送信日時] FROM [FTP送信日時] WHERE [送信器ID] = @id", m_dbtimeout.ndbSettingTimeOut, "@id", id);
                // null means there is no row for this transmitter, and DBNull means a row whose
                // 送信日時 is NULL. Both fall through to the minimum value below.
                if (value != null && value != DBNull.Value)
                {
                    return Convert.ToDateTime(value);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadFtpDateTime", ex);
            }
            // Errors also reach this line, so a failed read gives the same result as a transmitter
            // that was never sent.
            return System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }

        /// <summary>
        /// 送信器ごとのFTP送信済み日時の更新
        /// </summary>
        public void UpdateFtpDateTime(int id, DateTime dt)
        {
            try
            {
                // Per-transmitter upsert: the first call for an ID inserts its row, and later
                // calls overwrite 送信日時. dt is bound as SQL datetime, so it must lie within that
                // type's range.
                ExecNonQuery("UPDATE [FTP送信日時] SET [送信日時] = @dt WHERE [送信器ID] = @id\r\n" +
                    "IF @@ROWCOUNT = 0\r\nINSERT INTO [FTP送信日時] ([送信器ID], [送信日時]) VALUES (@id, @dt)",
                    m_dbtimeout.ndbSettingTimeOut, "@id", id, "@dt", dt);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateFtpDateTime", ex);
            }
        }
        #endregion

        #region グループ
        /// <summary>
        /// グループ設定（名称・色・使用）と日報月報設定の読込
        /// </summary>
        public void ReadGroupData(ref string strerr)
        {
            // strerr is cleared first, so an empty string on return means no exception reached
            // this method.
            strerr = string.Empty;
            try
            {
                DataTable dt = FillTable(new DataTable(), "SELECT [グループ番号], [グループ名称], [グループ色], [使用] FROM [グループ設定]", m_dbtimeout.ndbSettingTimeOut);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Stored numbers start at 1 and the array starts at 0, so グループ番号 1 goes to
                    // Group[0] and 3 goes to Group[2].
                    int no = Convert.ToInt32(dt.Rows[i]["グループ番号"]) - 1;
                    // Numbers of 0 or below, or beyond the array length, are skipped and not
                    // stored.
                    if (no < 0 || no >= m_data.Group.Length)
                    {
                        continue;
                    }
                    // An empty slot gets a new GroupData, so every group read from the database
                    // has an object; groups with no row keep what they had.
                    if (m_data.Group[no] == null)
                    {
                        m_data.Group[no] = new GroupData();
                    }
                    m_data.Group[no].GroupName = ColumnCheckStr(dt.Rows[i], "グループ名称");
                    if (dt.Rows[i]["グループ色"] != DBNull.Value)
                    {
                        // The color is stored as the ARGB integer that UpdateALLGroupData writes
                        // with ToArgb and is rebuilt here with FromArgb. A NULL column leaves the
                        // current color.
                        m_data.Group[no].GroupColor = Color.FromArgb(Convert.ToInt32(dt.Rows[i]["グループ色"]));
                    }
                    m_data.Group[no].GroupUse = ColumnCheckBool(dt.Rows[i], "使用");
                }

                // Runs only after every group row has been applied; an exception above skips it.
                ReadGroupReportData(ref strerr);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadGroupData", ex);
                // The exception text goes back to the caller through strerr instead of being
                // thrown.
                strerr = ex.Message;
            }
        }

        /// <summary>
        /// グループ設定の更新と送信器のグループ番号の更新
        /// </summary>
        public void UpdateALLGroupData(GroupData[] group, ds.dsLogData.送信器設定DataTable tbtrn)
        {
            try
            {
                int timeout = m_dbtimeout.ndbSettingTimeOut;
                for (int i = 0; i < group.Length; i++)
                {
                    // Array index i is stored as グループ番号 i + 1, the inverse of ReadGroupData, so
                    // Group[0] becomes group 1. Missing rows are inserted and existing ones
                    // overwritten.
                    ExecNonQuery("UPDATE [グループ設定] SET [グループ名称] = @name, [グループ色] = @color, [使用] = @use WHERE [グループ番号] = @no\r\n" +
                        "IF @@ROWCOUNT = 0\r\nINSERT INTO [グループ設定] ([グループ番号], [グループ名称], [グループ色], [使用]) VALUES (@no, @name, @color, @use)",
                        timeout, "@no", i + 1, "@name", group[i].GroupName, "@color", group[i].GroupColor.ToArgb(), "@use", group[i].GroupUse);
                }

                for (int i = 0; i < tbtrn.Rows.Count; i++)
                {
                    DataRow row = tbtrn.Rows[i];
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // 送信器設定.グループ番号 is a tinyint column, so group numbers must be 0 to 255; deleted
                    // rows are skipped.
                    ExecNonQuery("UPDATE [送信器設定] SET [グループ番号] = @grp WHERE [送信器ID] = @id", timeout,
                        "@id", row["送信器ID"], "@grp", row["グループ番号"]);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateALLGroupData", ex);
            }
        }
        #endregion

        #region トレンドグラフ設定
        /// <summary>
        /// トレンドグラフ設定の読込（前回値）
        /// </summary>
        public GraphData ReadGraphData()
        {
            GraphData graph = new GraphData();
            try
            {
                // The trend graph settings live in a single row with No = 1, which UpdateGraphData
                // writes.
                DataTable dt = FillTable(new DataTable(), "SELECT * FROM [トレンドグラフ設定] WHERE [No] = 1", m_dbtimeout.ndbSettingTimeOut);
                if (dt.Rows.Count <= 0)
                {
                    // 前回値が無い（IsData の既定は true）: 設定画面は期間・チェックを復元せず既定値で開く
                    graph.IsData = false;
                    return graph;
                }
                DataRow row = dt.Rows[0];

                // 送信器（IDをカンマ区切りで保存）
                string[] ids = ColumnCheckStr(row, "送信器ID").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // IDs are saved as one comma-separated string and empty pieces are dropped. "3,7"
                // yields two transmitters with IDs 3 and 7, and an empty string yields none.
                TransmitterData[] transmitters = new TransmitterData[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                {
                    transmitters[i] = new TransmitterData();
                    // Only ID is filled in. A non-numeric piece makes Convert.ToInt32 throw, which
                    // ends the read at the catch below.
                    transmitters[i].ID = Convert.ToInt32(ids[i]);
                }
                graph.SetTransmitterData(transmitters);

                graph.IsPlot = ColumnCheckBool(row, "プロット表示");
                // NULL dates leave StartDate and EndDate at the values that GraphData starts with.
                if (row["開始日時"] != DBNull.Value) graph.StartDate = Convert.ToDateTime(row["開始日時"]);
                if (row["終了日時"] != DBNull.Value) graph.EndDate = Convert.ToDateTime(row["終了日時"]);
                graph.Range = ColumnCheckInt(row, "表示範囲");
                graph.Period = ColumnCheckInt(row, "表示期間");
                graph.Interval = ColumnCheckInt(row, "表示間隔");
                graph.Measurement1 = ColumnCheckStr(row, "左軸単位");
                graph.Point1 = ColumnCheckInt(row, "左軸小数点");
                graph.AutoRange1 = ColumnCheckBool(row, "左軸自動範囲");
                graph.Max1 = ColumnCheckDbl(row, "左軸上限");
                graph.Min1 = ColumnCheckDbl(row, "左軸下限");
                graph.IsStandardLineStart1 = ColumnCheckBool(row, "左軸基準線表示");
                graph.StandardLineStart1_1 = ColumnCheckDbl(row, "左軸基準線1");
                graph.StandardLineStart1_2 = ColumnCheckDbl(row, "左軸基準線2");
                graph.IsOverNum1 = ColumnCheckBool(row, "左軸逸脱数");
                graph.Measurement2 = ColumnCheckStr(row, "右軸単位");
                graph.Point2 = ColumnCheckInt(row, "右軸小数点");
                graph.AutoRange2 = ColumnCheckBool(row, "右軸自動範囲");
                graph.Max2 = ColumnCheckDbl(row, "右軸上限");
                graph.Min2 = ColumnCheckDbl(row, "右軸下限");
                graph.IsStandardLineStart2 = ColumnCheckBool(row, "右軸基準線表示");
                graph.StandardLineStart2_1 = ColumnCheckDbl(row, "右軸基準線1");
                graph.StandardLineStart2_2 = ColumnCheckDbl(row, "右軸基準線2");
                graph.IsOverNum2 = ColumnCheckBool(row, "右軸逸脱数");
            }
            catch (Exception ex)
            {
                // After an exception, the graph is returned with the fields assigned before it and
                // with IsData left at its initial value.
                m_debug.DebugLog("ReadGraphData", ex);
            }
            return graph;
        }

        /// <summary>
        /// トレンドグラフ設定の保存
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        public string UpdateGraphData(GraphData graph)
        {
            try
            {
                // The IDs are joined with commas, the format that ReadGraphData splits: IDs 3 and
                // 7 become "3,7", and a null array gives an empty string.
                TransmitterData[] transmitters = graph.GetTransmitterData();
                string ids = string.Empty;
                for (int i = 0; transmitters != null && i < transmitters.Length; i++)
                {
                    if (i > 0) ids += ",";
                    ids += transmitters[i].ID.ToString();
                }

                string sets = "[送信器ID] = @ids, [プロット表示] = @plot, [開始日時] = @start, [終了日時] = @end, [表示範囲] = @range, " +
                    "[表示期間] = @period, [表示間隔] = @interval, [左軸単位] = @unit1, [左軸小数点] = @point1, [左軸自動範囲] = @auto1, " +
                    "[左軸上限] = @max1, [左軸下限] = @min1, [左軸基準線表示] = @std1, [左軸基準線1] = @std1_1, [左軸基準線2] = @std1_2, " +
                    "[左軸逸脱数] = @over1, [右軸単位] = @unit2, [右軸小数点] = @point2, [右軸自動範囲] = @auto2, [右軸上限] = @max2, " +
                    "[右軸下限] = @min2, [右軸基準線表示] = @std2, [右軸基準線1] = @std2_1, [右軸基準線2] = @std2_2, [右軸逸脱数] = @over2";
                // Upsert into the No = 1 row. The SET list and the INSERT column list name the
                // same columns, so a column added to one must also go into the other and into the
                // parameter list below.
                string sql = "UPDATE [トレンドグラフ設定] SET " + sets + " WHERE [No] = 1\r\n" +
                    "IF @@ROWCOUNT = 0\r\nINSERT INTO [トレンドグラフ設定] ([No], [送信器ID], [プロット表示], [開始日時], [終了日時], [表示範囲], [表示期間], [表示間隔], " +
                    "[左軸単位], [左軸小数点], [左軸自動範囲], [左軸上限], [左軸下限], [左軸基準線表示], [左軸基準線1], [左軸基準線2], [左軸逸脱数], " +
                    "[右軸単位], [右軸小数点], [右軸自動範囲], [右軸上限], [右軸下限], [右軸基準線表示], [右軸基準線1], [右軸基準線2], [右軸逸脱数]) " +
                    "VALUES (1, @ids, @plot, @start, @end, @range, @period, @interval, @unit1, @point1, @auto1, @max1, @min1, @std1, @std1_1, @std1_2, @over1, " +
                    "@unit2, @point2, @auto2, @max2, @min2, @std2, @std2_1, @std2_2, @over2)";

                // The parameter names must match the @ names in the SQL above. StartDate and
                // EndDate are bound as SQL datetime through AddParameters.
                ExecNonQuery(sql, m_dbtimeout.ndbSettingTimeOut,
                    "@ids", ids, "@plot", graph.IsPlot, "@start", graph.StartDate, "@end", graph.EndDate,
                    "@range", graph.Range, "@period", graph.Period, "@interval", graph.Interval,
                    "@unit1", graph.Measurement1, "@point1", graph.Point1, "@auto1", graph.AutoRange1,
                    "@max1", graph.Max1, "@min1", graph.Min1, "@std1", graph.IsStandardLineStart1,
                    "@std1_1", graph.StandardLineStart1_1, "@std1_2", graph.StandardLineStart1_2, "@over1", graph.IsOverNum1,
                    "@unit2", graph.Measurement2, "@point2", graph.Point2, "@auto2", graph.AutoRange2,
                    "@max2", graph.Max2, "@min2", graph.Min2, "@std2", graph.IsStandardLineStart2,
                    "@std2_1", graph.StandardLineStart2_1, "@std2_2", graph.StandardLineStart2_2, "@over2", graph.IsOverNum2);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateGraphData", ex);
                return ex.Message;
            }
            return string.Empty;
        }
        #endregion

        #region 単位
        /// <summary>
        /// 送信器ごとの単位一覧の読込
        /// </summary>
        public ds.dsLogData.送信器単位一覧DataTable ReadUnit()
        {
            string strerr = string.Empty;
            // This overload discards the error text and returns an empty table on failure.
            return ReadUnit(ref strerr);
        }

        public ds.dsLogData.送信器単位一覧DataTable ReadUnit(ref string strerr)
        {
            strerr = string.Empty;
            try
            {
                // Rows come ordered by 送信器ID, so each transmitter's units sit next to each other.
                return FillTable(new ds.dsLogData.送信器単位一覧DataTable(),
                    "SELECT [送信器ID], [単位] FROM [送信器単位一覧] ORDER BY [送信器ID]", m_dbtimeout.ndbSettingTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadUnit", ex);
                strerr = ex.Message;
                return new ds.dsLogData.送信器単位一覧DataTable();
            }
        }

        /// <summary>
        /// トレンドグラフ単位一覧の読込
        /// </summary>
        public ds.dsLogData.トレンドグラフ単位一覧DataTable ReadUnitListData()
        {
            string strerr = string.Empty;
            // Like ReadUnit(), this overload drops the error text.
            return ReadUnitListData(ref strerr);
        }

        public ds.dsLogData.トレンドグラフ単位一覧DataTable ReadUnitListData(ref string strerr)
        {
            strerr = string.Empty;
            try
            {
                // Ordered by NO, which AddTransmitterUnit assigns in increasing order.
                return FillTable(new ds.dsLogData.トレンドグラフ単位一覧DataTable(),
                    "SELECT [NO], [単位], [少数点位置] FROM [トレンドグラフ単位一覧] ORDER BY [NO]", m_dbtimeout.ndbSettingTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadUnitListData", ex);
                strerr = ex.Message;
                return new ds.dsLogData.トレンドグラフ単位一覧DataTable();
            }
        }

        /// <summary>
        /// 送信器の単位を単位一覧へ追加（既にあれば何もしない）
        /// </summary>
        public void UpdateTransmitterUnit(int id, string unit)
        {
            try
            {
                // Passes null for the decimal position, so a newly added trend graph unit gets
                // 少数点位置 1.
                AddTransmitterUnit(id, unit, null);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateTransmitterUnit", ex);
            }
        }

        /// <summary>
        /// 送信器単位一覧・トレンドグラフ単位一覧へ単位を登録する
        /// </summary>
        private void AddTransmitterUnit(int id, string unit, object dec)
        {
            // A null or empty unit is ignored, so neither list gets a blank entry.
            if (string.IsNullOrEmpty(unit))
            {
                return;
            }
            int timeout = m_dbtimeout.ndbSettingTimeOut;
            // 送信器単位一覧
            if (Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM [送信器単位一覧] WHERE [送信器ID] = @id AND [単位] = @unit", timeout, "@id", id, "@unit", unit)) <= 0)
            {
                // The per-transmitter list is keyed by (送信器ID, 単位); the COUNT check above avoids a
                // primary key violation for a pair that already exists.
                ExecNonQuery("INSERT INTO [送信器単位一覧] ([送信器ID], [単位]) VALUES (@id, @unit)", timeout, "@id", id, "@unit", unit);
            }
            // トレンドグラフ単位一覧（NO は最大値+1）
            if (Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM [トレンドグラフ単位一覧] WHERE [単位] = @unit", timeout, "@unit", unit)) <= 0)
            {
                // The trend graph list is matched by unit alone, so a unit already known from any
                // transmitter is not added again.
                object max = ExecScalar("SELECT MAX([NO]) FROM [トレンドグラフ単位一覧]", timeout);
                // The next NO is the current maximum plus one, or 1 when the table is empty; with
                // NO values 1 to 5, the new unit gets 6.
                int no = (max == null || max == DBNull.Value) ? 1 : Convert.ToInt32(max) + 1;
                // dec defaults to the short value 1, so it matches the smallint 少数点位置 column.
                ExecNonQuery("INSERT INTO [トレンドグラフ単位一覧] ([NO], [単位], [少数点位置]) VALUES (@no, @unit, @dec)", timeout,
                    "@no", no, "@unit", unit, "@dec", dec ?? (object)(short)1);
            }
        }
        #endregion

        #region 予備送信器
        /// <summary>
        /// 予備送信器の読込
        /// </summary>
        private ds.dsLogData.予備送信器DataTable ReadUnRegTransmitterData()
        {
            try
            {
                // On error an empty typed table is returned, which GetALLSettingData stores in
                // pc.TbUnRegtrn.
                return FillTable(new ds.dsLogData.予備送信器DataTable(), "SELECT [No], [送信器ID] FROM [予備送信器] ORDER BY [No]", m_dbtimeout.ndbSettingTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadUnRegTransmitterData", ex);
                return new ds.dsLogData.予備送信器DataTable();
            }
        }

        /// <summary>
        /// 予備送信器の全削除
        /// </summary>
        public void DeleteUnRegTransmitter()
        {
            try
            {
                // Removes every spare transmitter row. UpdateUnRegTransmitterData only inserts, so
                // this is the step that clears old rows before new ones are written.
                ExecNonQuery("DELETE FROM [予備送信器]", m_dbtimeout.ndbSettingTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteUnRegTransmitter", ex);
            }
        }

        /// <summary>
        /// 予備送信器の登録
        /// </summary>
        public void UpdateUnRegTransmitterData(ds.dsLogData.予備送信器DataTable tb)
        {
            try
            {
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    if (tb.Rows[i].RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // No is the primary key, so a No already in the table throws. The exception is
                    // logged and the remaining rows are not inserted.
                    ExecNonQuery("INSERT INTO [予備送信器] ([No], [送信器ID]) VALUES (@no, @id)", m_dbtimeout.ndbSettingTimeOut,
                        "@no", tb.Rows[i]["No"], "@id", tb.Rows[i]["送信器ID"]);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateUnRegTransmitterData", ex);
            }
        }
        #endregion
    }
}

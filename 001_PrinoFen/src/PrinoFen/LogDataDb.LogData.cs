/*
 * Stores the readings collected from transmitters, two channels per time stamp, and reads them
 * back for periods, hourly or daily summaries, loss detection and the monitor list table. Saving
 * and import use the same UPDATE-then-INSERT statement keyed by transmitter ID and date, so
 * writing the same time stamp again replaces the row instead of adding one. A CH1 value equal to
 * LOGDATA_LOSS marks a missing reading, and summaries skip any value at or above LOGDATA_ERROR.
 * InsertImportTable reads back the CSV columns that ExportData writes, and reports progress in
 * m_percent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;

namespace PrinoFen
{
    /// <summary>
    /// 収録データ（保存・抽出・集計・欠損・一覧・分割・結合）
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region 定数
        // 収録データの列（この順で返す：日付, CH1, 単位1, CH2, 単位2, 収録間隔）
        const string LOGDATA_COLUMNS = "[日付], [CH1], [単位1], [CH2], [単位2], [収録間隔]";
        // 未接続（欠損）を表す値
        const float LOGDATA_LOSS = 65536f;
        // これ以上の値は測定値ではない（エラー表示）
        const float LOGDATA_ERROR = 32763f;
        // 分割・結合ファイルの日付書式
        const string LOGDATA_DATEFORMAT = "yyyy/MM/dd HH:mm:ss";
        #endregion

        #region 保存
        /// <summary>
        /// 収集した収録データの保存（同じ日時の行は更新）
        /// </summary>
        public void LogDataUpdateAndInsert(TransmitterData transmitter, PCData pc)
        {
            // A failure is raised as an exception that carries the message from LogDataSave.
            string strerr = LogDataSave(transmitter);
            if (strerr != string.Empty)
            {
                throw new Exception(strerr);
            }
        }

        /// <summary>
        /// 全送信器の収録データの保存
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        public string LogDataAllUpdateAndInsert(TransmitterData[] transmitters, PCData pc)
        {
            // Every transmitter is attempted even after a failure, and only the message of the
            // last failure is returned.
            string strerr = string.Empty;
            for (int i = 0; i < transmitters.Length; i++)
            {
                string err = LogDataSave(transmitters[i]);
                if (err != string.Empty)
                {
                    strerr = err;
                }
            }
            return strerr;
        }

        /// <summary>
        /// 送信器1台分の保存
        /// </summary>
        private string LogDataSave(TransmitterData transmitter)
        {
            BufferData.LogData log = transmitter.LogData;
            CHData[] ch = log.GetChs();
            // A missing sampling setting stores an interval of 0 rather than NULL.
            int interval = log.Sampling == null ? 0 : log.Sampling.TotalSec;

            try
            {
                // One connection and one command serve every time stamp of this transmitter; only
                // the per-row parameter values change inside the loop.
                using (SqlConnection conn = new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut)))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(
                        "UPDATE [収録データ] SET [CH1] = @ch1, [単位1] = @unit1, [CH2] = @ch2, [単位2] = @unit2, [収録間隔] = @interval " +
                        "WHERE [送信器ID] = @id AND [日付] = @dt\r\n" +
                        "IF @@ROWCOUNT = 0\r\nINSERT INTO [収録データ] ([送信器ID], [日付], [CH1], [単位1], [CH2], [単位2], [収録間隔]) " +
                        "VALUES (@id, @dt, @ch1, @unit1, @ch2, @unit2, @interval)", conn);
                    cmd.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                    // The ID and the interval are the same for every row, so they are set once,
                    // before the loop.
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = transmitter.ID;
                    cmd.Parameters.Add("@dt", SqlDbType.DateTime);
                    cmd.Parameters.Add("@ch1", SqlDbType.Real);
                    cmd.Parameters.Add("@unit1", SqlDbType.NVarChar, 20);
                    cmd.Parameters.Add("@ch2", SqlDbType.Real);
                    cmd.Parameters.Add("@unit2", SqlDbType.NVarChar, 20);
                    cmd.Parameters.Add("@interval", SqlDbType.Int).Value = interval;

                    // LogRecordDate sets the number of rows, and channel data shorter than it
                    // gives NULL at the missing positions through ChValue. No transaction wraps
                    // the loop, so rows written before an exception stay written.
                    for (int i = 0; i < log.LogRecordDate.Count; i++)
                    {
                        cmd.Parameters["@dt"].Value = Convert.ToDateTime(log.LogRecordDate[i]);
                        cmd.Parameters["@ch1"].Value = ChValue(ch, 0, i);
                        cmd.Parameters["@unit1"].Value = ChUnit(ch, 0);
                        cmd.Parameters["@ch2"].Value = ChValue(ch, 1, i);
                        cmd.Parameters["@unit2"].Value = ChUnit(ch, 1);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogDataUpdateAndInsert", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// ch の i 番目の値（無効な ch・データ無しは NULL）
        /// </summary>
        private object ChValue(CHData[] ch, int no, int i)
        {
            // Returns NULL instead of throwing when the array, the channel, its data or the index
            // is missing, or when the channel is disabled. For example, with only CH1 enabled, CH2
            // and its unit are stored as NULL.
            if (ch == null || no >= ch.Length || ch[no] == null || !ch[no].Enabled || ch[no].Data == null || i >= ch[no].Data.Count)
            {
                return DBNull.Value;
            }
            return Convert.ToSingle(ch[no].Data[i]);
        }

        private object ChUnit(CHData[] ch, int no)
        {
            if (ch == null || no >= ch.Length || ch[no] == null || !ch[no].Enabled)
            {
                return DBNull.Value;
            }
            // An enabled channel with a null unit also gives NULL.
            return (object)ch[no].Unit ?? DBNull.Value;
        }
        #endregion

        #region 抽出
        /// <summary>
        /// 期間内の収録データ（開始・終了を含む）
        /// </summary>
        public DataTable LogDataPeriodExtractEx(DateTime dtstart, DateTime dtend, TransmitterData transmitter, ref string strerr)
        {
            try
            {
                // Both ends are inclusive. On failure the method returns an empty table and sets
                // strerr, so callers need strerr to tell an error apart from no data.
                return FillTable(new DataTable(), "SELECT " + LOGDATA_COLUMNS + " FROM [収録データ] WHERE [送信器ID] = @id AND [日付] >= @start AND [日付] <= @end ORDER BY [日付]",
                    m_dbtimeout.ndbLogExtractionTimeOut, "@id", transmitter.ID, "@start", dtstart, "@end", dtend);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogDataPeriodExtractEx", ex);
                strerr = ex.Message;
                return new DataTable();
            }
        }

        /// <summary>
        /// 全送信器の期間内の収録データ
        /// </summary>
        public DataTable[] LogDataPeriodAllExtractEx(DateTime dtstart, DateTime dtend, TransmitterData[] transmitters, ref string strerr)
        {
            // Each transmitter's table is stored at that transmitter's index. strerr keeps the
            // message of the last failed query, because a later success does not clear it.
            DataTable[] tbs = new DataTable[transmitters.Length];
            for (int i = 0; i < transmitters.Length; i++)
            {
                tbs[i] = LogDataPeriodExtractEx(dtstart, dtend, transmitters[i], ref strerr);
            }
            return tbs;
        }

        /// <summary>
        /// 開始日時より後、終了日時までの収録データ（送信済みの開始日時を含まない）
        /// </summary>
        public DataTable LogDataPeriodExtractLess(DateTime dtstart, DateTime dtend, TransmitterData transmitter, ref string strerr)
        {
            try
            {
                // The start is excluded, so a row exactly at dtstart, which was already sent, is
                // not returned again; the end stays inclusive.
                return FillTable(new DataTable(), "SELECT " + LOGDATA_COLUMNS + " FROM [収録データ] WHERE [送信器ID] = @id AND [日付] > @start AND [日付] <= @end ORDER BY [日付]",
                    m_dbtimeout.ndbLogExtractionTimeOut, "@id", transmitter.ID, "@start", dtstart, "@end", dtend);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogDataPeriodExtractLess", ex);
                strerr = ex.Message;
                return new DataTable();
            }
        }

        /// <summary>
        /// 送信器の全収録データ
        /// </summary>
        public DataTable LogDataID(int id)
        {
            try
            {
                return FillTable(new DataTable(), "SELECT " + LOGDATA_COLUMNS + " FROM [収録データ] WHERE [送信器ID] = @id ORDER BY [日付]",
                    m_dbtimeout.ndbLogReadTimeOut, "@id", id);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogDataID", ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// 指定日時より前の最後の収録データ（1行）
        /// </summary>
        public DataTable LogDataBeforeData(int id, DateTime dtstart)
        {
            try
            {
                // Rows strictly before dtstart, newest first, so TOP 1 is the last record before
                // the period; the table is empty if there is none.
                return FillTable(new DataTable(), "SELECT TOP 1 " + LOGDATA_COLUMNS + " FROM [収録データ] WHERE [送信器ID] = @id AND [日付] < @start ORDER BY [日付] DESC",
                    m_dbtimeout.ndbLogReadTimeOut, "@id", id, "@start", dtstart);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogDataBeforeData", ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// 日報（1時間ごと）・月報（1日ごと）の集計（最大・最小・平均）
        /// </summary>
        /// <param name="ch">ch番号（1/2）</param>
        /// <param name="reportType">0 = 日報, 1 = 月報</param>
        /// <param name="decimals">平均の小数点以下桁数</param>
        /// <returns>日時（'yyyy-MM-dd HH' / 'yyyy-MM-dd'）, CHnMAX, CHnMIN, CHnAVG</returns>
        public DataTable LogDataPeriodTotal(DateTime dtstart, DateTime dtend, TransmitterData transmitter, ref string strerr, int ch, int reportType, int decimals)
        {
            // ch 1 or 2 selects the source column CH1 or CH2 and names the result columns, for
            // example CH2MAX.
            string strch = "CH" + ch.ToString();
            DataTable result = new DataTable();
            result.Columns.Add("日時", typeof(string));
            result.Columns.Add(strch + "MAX", typeof(float));
            result.Columns.Add(strch + "MIN", typeof(float));
            result.Columns.Add(strch + "AVG", typeof(double));

            // A query error leaves dt empty and strerr set, so the result is then a table with
            // only its columns.
            DataTable dt = LogDataPeriodExtractEx(dtstart, dtend, transmitter, ref strerr);
            // Any reportType other than 0 groups by day.
            string format = (reportType == 0) ? "yyyy-MM-dd HH" : "yyyy-MM-dd";

            // 測定値のみを日時ごとにまとめる（出現順）
            List<string> keys = new List<string>();
            // keys keeps the order in which each key first appears, which is date order because
            // the extract is sorted by date; the dictionary alone does not guarantee an
            // enumeration order.
            Dictionary<string, List<float>> groups = new Dictionary<string, List<float>>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                object cell = dt.Rows[i][strch];
                if (cell == DBNull.Value)
                {
                    continue;
                }
                float value = Convert.ToSingle(cell);
                // Values at or above LOGDATA_ERROR, including the LOGDATA_LOSS marker, are not
                // measurements and are left out of the maximum, minimum and average.
                if (value >= LOGDATA_ERROR)
                {
                    continue;
                }
                // In a daily report, readings at 10:05 and 10:55 of the same day share the hour
                // key, while 11:00 starts a new key.
                string key = Convert.ToDateTime(dt.Rows[i]["日付"]).ToString(format, CultureInfo.InvariantCulture);
                // A time slot with no valid values never gets a key, so it has no row in the
                // result, rather than a row of zeros.
                if (!groups.ContainsKey(key))
                {
                    groups[key] = new List<float>();
                    keys.Add(key);
                }
                groups[key].Add(value);
            }

            foreach (string key in keys)
            {
                List<float> values = groups[key];
                // Starting at the opposite extremes makes the first value replace both; no group
                // is empty at this point.
                float max = float.MinValue;
                float min = float.MaxValue;
                // The sum is kept in double to limit the rounding drift from adding many floats.
                double sum = 0;
                foreach (float v in values)
                {
                    if (v > max) max = v;
                    if (v < min) min = v;
                    sum += v;
                }
                // Example: values 1, 2 and 2 give max 2, min 1 and average 1.666…, which rounds to
                // 1.67 with decimals 2. AwayFromZero turns 1.125 into 1.13 rather than 1.12. A
                // decimals value outside 0 to 15 makes Math.Round throw, and nothing here catches
                // it.
                result.Rows.Add(key, max, min, Math.Round(sum / values.Count, decimals, MidpointRounding.AwayFromZero));
            }
            return result;
        }
        #endregion

        #region 欠損
        /// <summary>
        /// 保存済みの最新日時を BeforeDate に設定する（無ければ MinValue）
        /// </summary>
        public void GetBeforeDate(BufferData.LogData log, PCData pc)
        {
            // Set before the query, so a failed or empty query leaves MinValue instead of an
            // earlier date.
            log.BeforeDate = DateTime.MinValue;
            try
            {
                // MAX over no rows gives NULL, which keeps the MinValue.
                object value = ExecScalar("SELECT MAX([日付]) FROM [収録データ] WHERE [送信器ID] = @id", m_dbtimeout.ndbLogReadTimeOut, "@id", log.ID);
                if (value != null && value != DBNull.Value)
                {
                    log.BeforeDate = Convert.ToDateTime(value);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("GetBeforeDate", ex);
            }
        }

        /// <summary>
        /// 最終収録日時・収録間隔・欠損開始日時の取得
        /// LossStartDate は最後に続く欠損行（未接続）の先頭の日時、欠損が無ければ既定値
        /// </summary>
        public void GetDataLossInfo(TransmitterData transmitter)
        {
            BufferData.LogData log = transmitter.LogData;
            try
            {
                // Only the newest 2000 rows are read, newest first, so a loss run longer than that
                // reports the date of the 2000th row as its start.
                DataTable dt = FillTable(new DataTable(), "SELECT TOP 2000 " + LOGDATA_COLUMNS + " FROM [収録データ] WHERE [送信器ID] = @id ORDER BY [日付] DESC",
                    m_dbtimeout.ndbLogReadTimeOut, "@id", transmitter.ID);
                // Reset before the checks, so a transmitter with no loss or no data reports
                // default(DateTime).
                log.LossStartDate = default(DateTime);
                if (dt.Rows.Count <= 0)
                {
                    // With no rows, LastDate becomes default and LastSampling is not touched.
                    log.LastDate = default(DateTime);
                    return;
                }

                log.LastDate = Convert.ToDateTime(dt.Rows[0]["日付"]);
                // A NULL interval also leaves LastSampling as it was.
                if (dt.Rows[0]["収録間隔"] != DBNull.Value)
                {
                    int sec = Convert.ToInt32(dt.Rows[0]["収録間隔"]);
                    log.LastSampling = new Samplings();
                    log.LastSampling.TotalSec = sec;
                    log.LastSampling.Text = SamplingText(sec);
                }

                // Walks back from the newest row while CH1 equals LOGDATA_LOSS, moving
                // LossStartDate each step, so it ends at the oldest row of the unbroken run. For
                // example, loss at 10:30 and 10:20 followed by a real value at 10:10 gives 10:20.
                // If the newest row is not a loss, the loop stops at once.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    object cell = dt.Rows[i]["CH1"];
                    if (cell == DBNull.Value || Convert.ToSingle(cell) != LOGDATA_LOSS)
                    {
                        break;
                    }
                    log.LossStartDate = Convert.ToDateTime(dt.Rows[i]["日付"]);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("GetDataLossInfo", ex);
            }
        }

        /// <summary>
        /// 収録間隔の表示文字列
        /// </summary>
        private string SamplingText(int sec)
        {
            // Uses the largest unit that divides the value exactly: 7200 gives 2hour, 300 gives
            // 5min, 90 gives 90sec, and 0 or a negative value gives an empty string.
            if (sec <= 0) return string.Empty;
            if (sec % 3600 == 0) return (sec / 3600).ToString() + "hour";
            if (sec % 60 == 0) return (sec / 60).ToString() + "min";
            return sec.ToString() + "sec";
        }

        /// <summary>
        /// 送信器1台の欠損情報の抽出
        /// </summary>
        public void DataLossExtract(TransmitterData transmitter, PCData pc)
        {
            // The ID is copied into LogData first, because GetBeforeDate queries by log.ID, while
            // GetDataLossInfo uses transmitter.ID directly.
            transmitter.LogData.ID = transmitter.ID;
            GetBeforeDate(transmitter.LogData, pc);
            GetDataLossInfo(transmitter);
        }

        /// <summary>
        /// 全送信器の欠損情報の抽出
        /// </summary>
        public void DataLossAllExtract(TransmitterData[] transmitters, PCData pc)
        {
            for (int i = 0; i < transmitters.Length; i++)
            {
                DataLossExtract(transmitters[i], pc);
            }
        }
        #endregion

        #region 一覧データ
        /// <summary>
        /// 一覧データ（送信器ごとの最新モニタ値）の更新
        /// </summary>
        public void UpdateItiranData(TransmitterData[] transmitters)
        {
            // One try block surrounds the whole loop, so an error on one transmitter skips the
            // rest, and the error is only logged.
            try
            {
                for (int i = 0; i < transmitters.Length; i++)
                {
                    TransmitterData t = transmitters[i];
                    // Without monitor data the channel array is null, which MonitorValue and
                    // ChUnit turn into NULL.
                    CHData[] ch = t.Monitor == null ? null : t.Monitor.GetChs();
                    object measure = DBNull.Value;
                    if (t.Monitor != null && t.Monitor.RecordDate != null && t.Monitor.RecordDate.Length > 0)
                    {
                        // The last RecordDate entry is stored as the measurement time.
                        measure = t.Monitor.RecordDate[t.Monitor.RecordDate.Length - 1];
                    }
                    ExecNonQuery("UPDATE [一覧データ] SET [送信器名称] = @name, [グループ番号] = @grp, [測定日時] = @measure, [CH1] = @ch1, [単位1] = @unit1, " +
                        "[CH2] = @ch2, [単位2] = @unit2, [更新日時] = @now WHERE [送信器ID] = @id\r\n" +
                        "IF @@ROWCOUNT = 0\r\nINSERT INTO [一覧データ] ([送信器ID], [送信器名称], [グループ番号], [測定日時], [CH1], [単位1], [CH2], [単位2], [更新日時]) " +
                        "VALUES (@id, @name, @grp, @measure, @ch1, @unit1, @ch2, @unit2, @now)", m_dbtimeout.ndbLogWriteTimeOut,
                        "@id", t.ID, "@name", t.Name, "@grp", t.GroupNo, "@measure", measure,
                        "@ch1", MonitorValue(ch, 0), "@unit1", ChUnit(ch, 0), "@ch2", MonitorValue(ch, 1), "@unit2", ChUnit(ch, 1),
                        "@now", DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateItiranData", ex);
            }
        }

        /// <summary>
        /// モニタ値（最後の値）
        /// </summary>
        private object MonitorValue(CHData[] ch, int no)
        {
            // Only the channel's last value goes into the list table; missing or disabled channels
            // give NULL.
            if (ch == null || no >= ch.Length || ch[no] == null || !ch[no].Enabled || ch[no].Data == null || ch[no].Data.Count <= 0)
            {
                return DBNull.Value;
            }
            return Convert.ToSingle(ch[no].Data[ch[no].Data.Count - 1]);
        }

        /// <summary>
        /// 一覧データの全削除
        /// </summary>
        public void DeleteItiranData()
        {
            try
            {
                // Removes every row; a failure is only logged.
                ExecNonQuery("DELETE FROM [一覧データ]", m_dbtimeout.ndbLogWriteTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteItiranData", ex);
            }
        }
        #endregion

        #region 分割・結合
        /// <summary>
        /// 終了日時までの収録データ件数（分割前の確認）
        /// </summary>
        /// <param name="id">送信器ID（戻り）</param>
        public int ExportDataNumCheckSQLServer(TransmitterData transmitter, DateTime dt, ref int id)
        {
            // id is set before the query, so the caller receives it even when the count fails and
            // 0 is returned.
            id = transmitter.ID;
            try
            {
                // Uses the same transmitter filter and inclusive end as ExportData and
                // DeleteExportData.
                return Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM [収録データ] WHERE [送信器ID] = @id AND [日付] <= @end",
                    m_dbtimeout.ndbLogExtractionTimeOut, "@id", transmitter.ID, "@end", dt));
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ExportDataNumCheckSQLServer", ex);
                return 0;
            }
        }

        /// <summary>
        /// 分割で出力した収録データ（終了日時まで）の削除
        /// （送信器設定のデータ数・最新日付・単位は、呼び出し側が小数点位置を保って全送信器分更新する）
        /// </summary>
        public void DeleteExportData(DateTime enddt, TransmitterData transmitter, PCData pc)
        {
            try
            {
                // The end bound is inclusive, so a row exactly at enddt is removed too; errors are
                // logged, not returned.
                ExecNonQuery("DELETE FROM [収録データ] WHERE [送信器ID] = @id AND [日付] <= @end", m_dbtimeout.ndbLogWriteTimeOut,
                    "@id", transmitter.ID, "@end", enddt);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteExportData", ex);
            }
        }

        /// <summary>
        /// 結合：folder/temp.csv（ExportData の形式）の収録データを登録する、進捗は Percent（0～300）
        /// </summary>
        /// <returns>登録件数</returns>
        public int InsertImportTable(string folder, PCData pc)
        {
            int count = 0;
            // Progress is reset here and set to 300 after the try block, also after an error.
            m_percent = 0;
            try
            {
                // The whole file is read at once; a missing file is caught, and the method returns
                // 0.
                string[] lines = File.ReadAllLines(Path.Combine(folder, "temp.csv"), Encoding.UTF8);
                List<int> ids = new List<int>();

                using (SqlConnection conn = new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut)))
                {
                    conn.Open();
                    // Same upsert as LogDataSave, so an imported row whose transmitter and date
                    // already exist overwrites the stored one.
                    SqlCommand cmd = new SqlCommand(
                        "UPDATE [収録データ] SET [CH1] = @ch1, [単位1] = @unit1, [CH2] = @ch2, [単位2] = @unit2, [収録間隔] = @interval " +
                        "WHERE [送信器ID] = @id AND [日付] = @dt\r\n" +
                        "IF @@ROWCOUNT = 0\r\nINSERT INTO [収録データ] ([送信器ID], [日付], [CH1], [単位1], [CH2], [単位2], [収録間隔]) " +
                        "VALUES (@id, @dt, @ch1, @unit1, @ch2, @unit2, @interval)", conn);
                    cmd.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                    cmd.Parameters.Add("@id", SqlDbType.Int);
                    cmd.Parameters.Add("@dt", SqlDbType.DateTime);
                    cmd.Parameters.Add("@ch1", SqlDbType.Real);
                    cmd.Parameters.Add("@unit1", SqlDbType.NVarChar, 20);
                    cmd.Parameters.Add("@ch2", SqlDbType.Real);
                    cmd.Parameters.Add("@unit2", SqlDbType.NVarChar, 20);
                    cmd.Parameters.Add("@interval", SqlDbType.Int);

                    for (int i = 0; i < lines.Length; i++)
                    {
                        string[] f = lines[i].Split(',');
                        // Lines with fewer than seven fields, such as blank lines, are skipped;
                        // extra fields are ignored.
                        if (f.Length < 7)
                        {
                            continue;
                        }
                        // A malformed ID, date or number throws and ends the import. Rows already
                        // written stay, and count still includes them.
                        int id = Convert.ToInt32(f[0]);
                        cmd.Parameters["@id"].Value = id;
                        cmd.Parameters["@dt"].Value = DateTime.ParseExact(f[1], LOGDATA_DATEFORMAT, CultureInfo.InvariantCulture);
                        // An empty field becomes NULL, which reverses what CsvValue writes for
                        // NULL.
                        cmd.Parameters["@ch1"].Value = f[2] == string.Empty ? (object)DBNull.Value : float.Parse(f[2], CultureInfo.InvariantCulture);
                        cmd.Parameters["@unit1"].Value = f[3];
                        cmd.Parameters["@ch2"].Value = f[4] == string.Empty ? (object)DBNull.Value : float.Parse(f[4], CultureInfo.InvariantCulture);
                        cmd.Parameters["@unit2"].Value = f[5];
                        cmd.Parameters["@interval"].Value = f[6] == string.Empty ? (object)DBNull.Value : Convert.ToInt32(f[6]);
                        cmd.ExecuteNonQuery();
                        count++;
                        if (!ids.Contains(id))
                        {
                            ids.Add(id);
                        }
                        m_percent = (int)((long)(i + 1) * 300 / lines.Length);
                    }
                }

                // 取り込んだ送信器を送信器設定へ登録
                InsertTransmitterData(ids.ToArray());
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertImportTable", ex);
            }
            m_percent = 300;
            return count;
        }
        #endregion
    }
}

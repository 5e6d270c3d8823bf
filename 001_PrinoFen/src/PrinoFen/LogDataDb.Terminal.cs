/*
 * Reads and maintains the receiver, receiver-registration, transmitter and receiver event-time
 * tables in SQL Server through the shared FillTable, ExecScalar and ExecNonQuery helpers, with
 * timeouts taken from m_dbtimeout. Most methods catch exceptions, log them through m_debug and
 * return an empty table or nothing, so callers see no exception. Several writes are single batches
 * that run an UPDATE and then INSERT when @@ROWCOUNT is 0, so one call both creates and updates a
 * row. Transmitter statistics are recomputed from the 収録データ table, written back to 送信器設定 and
 * mirrored into the caller's DataTable. Deleting a receiver renumbers the remaining registrations.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace PrinoFen
{
    /// <summary>
    /// 受信器・送信器の登録情報とイベント日時
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region 受信器設定
        /// <summary>
        /// 受信器設定（ID・名称）の読込
        /// </summary>
        public ds.dsLogData.受信器設定DataTable ReadReciverData()
        {
            // On any failure the exception is logged and an empty typed table is returned, so an
            // error looks to the caller like a table with no receivers.
            try
            {
                return FillTable(new ds.dsLogData.受信器設定DataTable(),
                    "SELECT [受信器ID], [受信器名称] FROM [受信器設定] ORDER BY [受信器ID]", m_dbtimeout.ndbSettingTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadReciverData", ex);
                return new ds.dsLogData.受信器設定DataTable();
            }
        }

        /// <summary>
        /// 受信器IDの抽出
        /// </summary>
        public ds.dsLogData.受信器設定DataTable RecieverIdExtract()
        {
            // Only delegates, so it returns the same ordered ID and name table, or an empty table
            // on failure.
            return ReadReciverData();
        }

        /// <summary>
        /// 受信器IDの登録（既にあれば何もしない）
        /// </summary>
        public void InsertReceiverData(int id)
        {
            try
            {
                int timeout = m_dbtimeout.ndbSettingTimeOut;
                // Existence is checked by COUNT first, so calling twice with the same ID inserts
                // only once; a new receiver gets an empty name.
                if (Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM [受信器設定] WHERE [受信器ID] = @id", timeout, "@id", id)) <= 0)
                {
                    ExecNonQuery("INSERT INTO [受信器設定] ([受信器ID], [受信器名称]) VALUES (@id, @name)", timeout, "@id", id, "@name", string.Empty);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertReceiverData", ex);
            }
        }
        #endregion

        #region 受信器登録情報
        /// <summary>
        /// 受信器登録情報の読込
        /// </summary>
        public ds.dsLogData.受信器登録情報DataTable ReadReceiverRegData()
        {
            // The error text from the overload below is discarded here.
            string strerr = string.Empty;
            return ReadReceiverRegData(ref strerr);
        }

        public ds.dsLogData.受信器登録情報DataTable ReadReceiverRegData(ref string strerr)
        {
            // strerr is cleared before the query, so after the call it is empty on success and
            // holds the exception message on failure.
            strerr = string.Empty;
            try
            {
                return FillTable(new ds.dsLogData.受信器登録情報DataTable(),
                    "SELECT * FROM [受信器登録情報] ORDER BY [No]", m_dbtimeout.ndbSettingTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadReceiverRegData", ex);
                strerr = ex.Message;
                return new ds.dsLogData.受信器登録情報DataTable();
            }
        }

        /// <summary>
        /// 受信器登録情報の登録
        /// </summary>
        /// <param name="count">登録済みの受信器数（新しい受信器の No は count + 1）</param>
        public void InsertReceiverRegData(int id, string mac, string ip, int port, int count)
        {
            try
            {
                // An existing row for the ID keeps its No, 機器異常 and 接続状態, and only MAC, IP and
                // port change. Only a missing row is inserted, with No = count + 1, 機器異常 0 and
                // 接続状態 1; for example count 3 gives No 4.
                ExecNonQuery("UPDATE [受信器登録情報] SET [MACアドレス] = @mac, [IPアドレス] = @ip, [ポート] = @port WHERE [受信器ID] = @id\r\n" +
                    "IF @@ROWCOUNT = 0\r\nINSERT INTO [受信器登録情報] ([No], [受信器ID], [IPアドレス], [MACアドレス], [ポート], [機器異常], [接続状態]) " +
                    "VALUES (@no, @id, @ip, @mac, @port, 0, 1)", m_dbtimeout.ndbSettingTimeOut,
                    "@no", count + 1, "@id", id, "@ip", ip, "@mac", mac, "@port", port);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertReceiverRegData", ex);
            }
        }

        /// <summary>
        /// 受信器登録情報の削除（後ろの受信器の No を詰める）
        /// </summary>
        public void DeleteReceiverRegData(int receiverNo, int id)
        {
            try
            {
                int timeout = m_dbtimeout.ndbSettingTimeOut;
                // The three statements run separately in this order, and an exception stops the
                // remaining ones and is only logged.
                ExecNonQuery("DELETE FROM [受信器登録情報] WHERE [受信器ID] = @id", timeout, "@id", id);
                // Closes the gap left by the deleted row: with Nos 1 to 4 and receiverNo 2, rows 3
                // and 4 become 2 and 3.
                ExecNonQuery("UPDATE [受信器登録情報] SET [No] = [No] - 1 WHERE [No] > @no", timeout, "@no", receiverNo);
                // The receiver's event-time row is removed too, so a later registration of the
                // same ID starts without old times.
                ExecNonQuery("DELETE FROM [受信器イベント日時] WHERE [受信器ID] = @id", timeout, "@id", id);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteReceiverRegData", ex);
            }
        }

        /// <summary>
        /// 受信器の IP アドレス・ポートの更新
        /// </summary>
        public void UpdateReceiverRegData(int id, string ip, int port)
        {
            try
            {
                // Only address and port change, and connection state, error flag and No stay as
                // they are.
                ExecNonQuery("UPDATE [受信器登録情報] SET [IPアドレス] = @ip, [ポート] = @port WHERE [受信器ID] = @id",
                    m_dbtimeout.ndbSettingTimeOut, "@id", id, "@ip", ip, "@port", port);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateReceiverRegData", ex);
            }
        }

        /// <summary>
        /// 受信器の IP アドレス・ポート・接続状態・機器異常の更新
        /// </summary>
        /// <param name="isRegTime">True = 再登録日時を現在日時にする</param>
        public void UpdateReceiverRegData(int id, string ip, int port, bool isConn, short err, bool isRegTime)
        {
            try
            {
                // @now is always passed as a parameter but is referenced only when isRegTime
                // appends the 再登録日時 assignment.
                string sql = "UPDATE [受信器登録情報] SET [IPアドレス] = @ip, [ポート] = @port, [接続状態] = @conn, [機器異常] = @err";
                if (isRegTime)
                {
                    sql += ", [再登録日時] = @now";
                }
                ExecNonQuery(sql + " WHERE [受信器ID] = @id", m_dbtimeout.ndbSettingTimeOut,
                    "@id", id, "@ip", ip, "@port", port, "@conn", isConn, "@err", err, "@now", DateTime.Now);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateReceiverRegData", ex);
            }
        }

        /// <summary>
        /// 受信器の接続状態・機器異常の更新
        /// </summary>
        public void UpdateReceiverRegConnData(int id, bool isConn, short err)
        {
            try
            {
                // Touches only connection state and error code, and leaves address, port and 再登録日時
                // unchanged.
                ExecNonQuery("UPDATE [受信器登録情報] SET [接続状態] = @conn, [機器異常] = @err WHERE [受信器ID] = @id",
                    m_dbtimeout.ndbSettingTimeOut, "@id", id, "@conn", isConn, "@err", err);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateReceiverRegConnData", ex);
            }
        }
        #endregion

        #region 送信器設定
        /// <summary>
        /// 送信器設定の読込
        /// </summary>
        public ds.dsLogData.送信器設定DataTable ReadTransmitterData()
        {
            string strerr = string.Empty;
            return ReadTransmitterData(ref strerr);
        }

        public ds.dsLogData.送信器設定DataTable ReadTransmitterData(ref string strerr)
        {
            // Same contract as the receiver overload: strerr is empty on success and holds the
            // exception message on failure, together with an empty table.
            strerr = string.Empty;
            try
            {
                return FillTable(new ds.dsLogData.送信器設定DataTable(),
                    "SELECT * FROM [送信器設定] ORDER BY [送信器ID]", m_dbtimeout.ndbSettingTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadTransmitterData", ex);
                strerr = ex.Message;
                return new ds.dsLogData.送信器設定DataTable();
            }
        }

        /// <summary>
        /// 送信器IDの抽出
        /// </summary>
        public ds.dsLogData.送信器設定DataTable TransmitteridIdExtractSQLServer()
        {
            // Only delegates to ReadTransmitterData, so failures also give an empty table.
            return ReadTransmitterData();
        }

        /// <summary>
        /// 送信器IDの登録（既にある ID は何もしない）
        /// </summary>
        public void InsertTransmitterData(int[] ids)
        {
            try
            {
                int timeout = m_dbtimeout.ndbSettingTimeOut;
                for (int i = 0; i < ids.Length; i++)
                {
                    // Each ID is checked just before its insert, so an ID repeated in the array is
                    // inserted once and its later occurrences see the new row and skip.
                    if (Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM [送信器設定] WHERE [送信器ID] = @id", timeout, "@id", ids[i])) > 0)
                    {
                        continue;
                    }
                    // New transmitters start in group 1 with a data count of 0 and an empty name.
                    ExecNonQuery("INSERT INTO [送信器設定] ([送信器ID], [送信器名称], [グループ番号], [収録データ数]) VALUES (@id, @name, 1, 0)",
                        timeout, "@id", ids[i], "@name", string.Empty);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertTransmitterData", ex);
            }
        }

        /// <summary>
        /// ネットワーク上の送信器が送信器設定にあるか確認し、無いものを登録して読み直す
        /// </summary>
        public void CheckTransmitterData(TransmitterData[] transmitters)
        {
            if (transmitters == null)
            {
                return;
            }
            // An element of the array that is null would throw here, because this method has no
            // try block.
            int[] ids = new int[transmitters.Length];
            for (int i = 0; i < transmitters.Length; i++)
            {
                ids[i] = transmitters[i].ID;
            }
            InsertTransmitterData(ids);
            // The shared table in m_data.PC.TbTrn is replaced by a fresh read, which is an empty
            // table if that read fails.
            m_data.PC.TbTrn = ReadTransmitterData();
        }

        /// <summary>
        /// 収録後の送信器設定の更新（データ数・最新日付・単位・小数点位置）
        /// </summary>
        public void UpdateTransmitterData(ds.dsLogData.送信器設定DataTable tbtrn, int id, int decimal1, int decimal2)
        {
            try
            {
                // The private helper throws on failure, and this wrapper logs and swallows the
                // exception.
                UpdateTransmitterNumUnit(tbtrn, id, decimal1, decimal2);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateTransmitterData", ex);
            }
        }

        /// <summary>
        /// 全送信器の送信器設定の更新（データ数・最新日付・単位）
        /// </summary>
        public void UpdateAllTransmitterDataNumUnit(ds.dsLogData.送信器設定DataTable tbtrn)
        {
            try
            {
                for (int i = 0; i < tbtrn.Rows.Count; i++)
                {
                    DataRow row = tbtrn.Rows[i];
                    // Deleted rows are skipped because reading their current column values throws
                    // in ADO.NET.
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // A missing decimal position defaults to 1 before it is passed on and written
                    // back.
                    int dec1 = row["小数点位置1"] == DBNull.Value ? 1 : Convert.ToInt32(row["小数点位置1"]);
                    int dec2 = row["小数点位置2"] == DBNull.Value ? 1 : Convert.ToInt32(row["小数点位置2"]);
                    UpdateTransmitterNumUnit(tbtrn, Convert.ToInt32(row["送信器ID"]), dec1, dec2);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateAllTransmitterDataNumUnit", ex);
            }
        }

        /// <summary>
        /// 送信器1台分のデータ数・最新日付・単位・小数点位置を収録データから求めて更新する
        /// （tbtrn の該当行も更新する）
        /// </summary>
        private void UpdateTransmitterNumUnit(ds.dsLogData.送信器設定DataTable tbtrn, int id, int decimal1, int decimal2)
        {
            // Queries on 収録データ use the log-write timeout, while the final 送信器設定 write uses the
            // settings timeout.
            int timeout = m_dbtimeout.ndbLogWriteTimeOut;
            DataTable dt = FillTable(new DataTable(),
                "SELECT COUNT(*) AS [件数], MAX([日付]) AS [最新] FROM [収録データ] WHERE [送信器ID] = @id", timeout, "@id", id);
            // COUNT(*) with MAX always yields exactly one row; with no recorded data the count is
            // 0 and 最新 is DBNull, so the units stay null.
            int count = Convert.ToInt32(dt.Rows[0]["件数"]);
            object last = dt.Rows[0]["最新"];

            string unit1 = null;
            string unit2 = null;
            if (last != DBNull.Value)
            {
                // Units are read from the records at the latest date, and when several records
                // share that date the first returned row is used.
                DataTable dtunit = FillTable(new DataTable(),
                    "SELECT [単位1], [単位2] FROM [収録データ] WHERE [送信器ID] = @id AND [日付] = @dt", timeout, "@id", id, "@dt", Convert.ToDateTime(last));
                if (dtunit.Rows.Count > 0)
                {
                    unit1 = ColumnCheckStr(dtunit.Rows[0], "単位1");
                    unit2 = ColumnCheckStr(dtunit.Rows[0], "単位2");
                }
            }

            // Updates the row for the ID or inserts one with an empty name and group 1. The
            // decimal positions are cast to short for both the database and the DataTable.
            ExecNonQuery("UPDATE [送信器設定] SET [収録データ数] = @count, [最新日付] = @last, [単位1] = @unit1, [単位2] = @unit2, " +
                "[小数点位置1] = @dec1, [小数点位置2] = @dec2 WHERE [送信器ID] = @id\r\n" +
                "IF @@ROWCOUNT = 0\r\nINSERT INTO [送信器設定] ([送信器ID], [送信器名称], [グループ番号], [収録データ数], [最新日付], [単位1], [単位2], [小数点位置1], [小数点位置2]) " +
                "VALUES (@id, @name, 1, @count, @last, @unit1, @unit2, @dec1, @dec2)", m_dbtimeout.ndbSettingTimeOut,
                "@id", id, "@name", string.Empty, "@count", count, "@last", last, "@unit1", unit1, "@unit2", unit2,
                "@dec1", (short)decimal1, "@dec2", (short)decimal2);

            // 画面側のテーブルも合わせる
            DataRow[] rows = tbtrn.Select("送信器ID = " + id.ToString());
            // Only the first row whose 送信器ID matches is updated, and if the table has no such row
            // it is left as it is.
            if (rows.Length > 0)
            {
                rows[0]["収録データ数"] = count;
                rows[0]["最新日付"] = last;
                // A unit that was not found is stored in the row as DBNull.
                rows[0]["単位1"] = (object)unit1 ?? DBNull.Value;
                rows[0]["単位2"] = (object)unit2 ?? DBNull.Value;
                rows[0]["小数点位置1"] = (short)decimal1;
                rows[0]["小数点位置2"] = (short)decimal2;
            }

            // 単位一覧
            AddTransmitterUnit(id, unit1, (short)decimal1);
            AddTransmitterUnit(id, unit2, (short)decimal2);
        }
        #endregion

        #region イベント日時
        /// <summary>
        /// 受信器のイベント日時の読込（receiver.p_TotalStatus へ設定）
        /// </summary>
        public void ReadEventTime(ReceiverData receiver)
        {
            try
            {
                // Uses the event timeout, and a receiver with no event row returns without
                // changing its status.
                DataTable dt = FillTable(new DataTable(), "SELECT * FROM [受信器イベント日時] WHERE [受信器ID] = @id",
                    m_dbtimeout.ndbEventTimeOut, "@id", receiver.ID);
                if (dt.Rows.Count <= 0)
                {
                    return;
                }
                DataRow row = dt.Rows[0];
                StatusData.Status status = receiver.p_TotalStatus;
                // Each time is copied only when its column is not NULL, so NULL columns leave the
                // existing status values in place.
                if (row["収録日時"] != DBNull.Value) status.dtLog = Convert.ToDateTime(row["収録日時"]);
                if (row["警報日時"] != DBNull.Value) status.dtWarning = Convert.ToDateTime(row["警報日時"]);
                if (row["設定読込日時"] != DBNull.Value) status.dtSetteingRead = Convert.ToDateTime(row["設定読込日時"]);
                if (row["設定書込日時"] != DBNull.Value) status.dtSetteingWrite = Convert.ToDateTime(row["設定書込日時"]);
                if (row["エラー日時"] != DBNull.Value) status.dtError = Convert.ToDateTime(row["エラー日時"]);
                if (row["モニタ日時"] != DBNull.Value) status.dtMonitor = Convert.ToDateTime(row["モニタ日時"]);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadEventTime", ex);
            }
        }

        /// <summary>
        /// 受信器の全イベント日時の更新
        /// </summary>
        public void UpdateEventTime(ReceiverData receiver)
        {
            StatusData.Status status = receiver.p_TotalStatus;
            // The column names and values are matched by index, so both arrays must have the same
            // length and order.
            EventTimeUpdate(receiver.ID, new string[] { "収録日時", "警報日時", "設定読込日時", "設定書込日時", "エラー日時", "モニタ日時" },
                new DateTime[] { status.dtLog, status.dtWarning, status.dtSetteingRead, status.dtSetteingWrite, status.dtError, status.dtMonitor });
        }

        public void UpdateLogEventTime(ReceiverData receiver)
        {
            // The single-column variants update only their own column, which leaves the other
            // stored times as they are; if no row exists yet, the new row holds just this one
            // time.
            EventTimeUpdate(receiver.ID, new string[] { "収録日時" }, new DateTime[] { receiver.p_TotalStatus.dtLog });
        }

        public void UpdateWarningEventTime(ReceiverData receiver)
        {
            EventTimeUpdate(receiver.ID, new string[] { "警報日時" }, new DateTime[] { receiver.p_TotalStatus.dtWarning });
        }

        public void UpdateSettingReadEventTime(ReceiverData receiver)
        {
            EventTimeUpdate(receiver.ID, new string[] { "設定読込日時" }, new DateTime[] { receiver.p_TotalStatus.dtSetteingRead });
        }

        public void UpdateSettingWriteEventTime(ReceiverData receiver)
        {
            EventTimeUpdate(receiver.ID, new string[] { "設定書込日時" }, new DateTime[] { receiver.p_TotalStatus.dtSetteingWrite });
        }

        public void UpdateReceiverErrEventTime(ReceiverData receiver)
        {
            EventTimeUpdate(receiver.ID, new string[] { "エラー日時" }, new DateTime[] { receiver.p_TotalStatus.dtError });
        }

        public void UpdateMonitorEventTime(ReceiverData receiver)
        {
            EventTimeUpdate(receiver.ID, new string[] { "モニタ日時" }, new DateTime[] { receiver.p_TotalStatus.dtMonitor });
        }

        /// <summary>
        /// イベント日時の列を更新（行が無ければ作成）、未設定の日時（MinValue）は NULL
        /// </summary>
        private void EventTimeUpdate(int id, string[] columns, DateTime[] values)
        {
            try
            {
                // Parameters are collected as alternating name and value entries, the same shape
                // the other calls pass inline.
                ArrayList prms = new ArrayList();
                prms.Add("@id");
                prms.Add(id);
                string sets = string.Empty;
                string cols = "[受信器ID]";
                string vals = "@id";
                // For two columns such as 収録日時 and 警報日時, this builds sets "[収録日時] = @p0, [警報日時] =
                // @p1", cols "[受信器ID], [収録日時], [警報日時]" and vals "@id, @p0, @p1".
                for (int i = 0; i < columns.Length; i++)
                {
                    if (i > 0) sets += ", ";
                    sets += "[" + columns[i] + "] = @p" + i.ToString();
                    cols += ", [" + columns[i] + "]";
                    vals += ", @p" + i.ToString();
                    prms.Add("@p" + i.ToString());
                    // DateTime.MinValue marks a time that was never set and is written as NULL;
                    // any other value is stored as it is.
                    prms.Add(values[i] == DateTime.MinValue ? (object)DBNull.Value : values[i]);
                }
                // Column names are joined into the SQL text, while the ID and the times are passed
                // as parameters.
                ExecNonQuery("UPDATE [受信器イベント日時] SET " + sets + " WHERE [受信器ID] = @id\r\n" +
                    "IF @@ROWCOUNT = 0\r\nINSERT INTO [受信器イベント日時] (" + cols + ") VALUES (" + vals + ")",
                    m_dbtimeout.ndbEventTimeOut, prms.ToArray());
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("EventTimeUpdate", ex);
            }
        }
        #endregion
    }
}

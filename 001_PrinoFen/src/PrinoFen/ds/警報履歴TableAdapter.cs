/*
 * Queries the 警報履歴 table and writes rows back to it. The filtered reads build a WHERE clause for
 * FillBy from 受信器ID, 送信器ID and an inclusive 発生日時 range, and sort newest first. The exception is
 * GetDataByKey, which looks up one alarm by its three key columns and adds no ORDER. Update writes
 * back a single row and uses those same three columns as its key.
 */
using System;

namespace PrinoFen.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// 警報履歴 の TableAdapter（読込みは新しい順）
    /// </summary>
    public class 警報履歴TableAdapter : TableAdapterBase
    {
        private const string ORDER = " ORDER BY [発生日時] DESC";

        /// <summary>新しい方から 2000 件を読む</summary>
        public dsLogData.警報履歴DataTable GetDataBy2000()
        {
            dsLogData.警報履歴DataTable tbl = new dsLogData.警報履歴DataTable();
            // This is a full statement rather than a FillBy suffix: TOP 2000 after sorting by 発生日時
            // descending keeps the 2000 most recent alarms.
            return Fill(tbl, "SELECT TOP 2000 " + ColumnList(tbl) + " FROM [警報履歴]" + ORDER);
        }

        /// <summary>発生日時・受信器ID・送信器IDが一致する行を読む</summary>
        public dsLogData.警報履歴DataTable GetDataByKey(DateTime 発生日時, int 受信器ID, int 送信器ID)
        {
            // All three columns must match exactly, including the full 発生日時 value, so a time that
            // differs at all finds no row.
            return FillBy<dsLogData.警報履歴DataTable>(" WHERE [発生日時] = @p0 AND [受信器ID] = @p1 AND [送信器ID] = @p2", 発生日時, 受信器ID, 送信器ID);
        }

        public dsLogData.警報履歴DataTable GetDataByTransmitterID(int 送信器ID)
        {
            return FillBy<dsLogData.警報履歴DataTable>(" WHERE [送信器ID] = @p0" + ORDER, 送信器ID);
        }

        public dsLogData.警報履歴DataTable GetDataByReceiverID(int 受信器ID)
        {
            return FillBy<dsLogData.警報履歴DataTable>(" WHERE [受信器ID] = @p0" + ORDER, 受信器ID);
        }

        public dsLogData.警報履歴DataTable GetDataByReceiverIDTransmitterID(int 受信器ID, int 送信器ID)
        {
            return FillBy<dsLogData.警報履歴DataTable>(" WHERE [受信器ID] = @p0 AND [送信器ID] = @p1" + ORDER, 受信器ID, 送信器ID);
        }

        /// <summary>発生日時が開始～終了（両端を含む）の行を読む</summary>
        public dsLogData.警報履歴DataTable GetDataByPeriod(DateTime 開始, DateTime 終了)
        {
            return FillBy<dsLogData.警報履歴DataTable>(" WHERE [発生日時] >= @p0 AND [発生日時] <= @p1" + ORDER, 開始, 終了);
        }

        public dsLogData.警報履歴DataTable GetDataByTransmitterIDPeriod(int 送信器ID, DateTime 開始, DateTime 終了)
        {
            return FillBy<dsLogData.警報履歴DataTable>(" WHERE [送信器ID] = @p0 AND [発生日時] >= @p1 AND [発生日時] <= @p2" + ORDER, 送信器ID, 開始, 終了);
        }

        public dsLogData.警報履歴DataTable GetDataByReceiverIDPeriod(int 受信器ID, DateTime 開始, DateTime 終了)
        {
            return FillBy<dsLogData.警報履歴DataTable>(" WHERE [受信器ID] = @p0 AND [発生日時] >= @p1 AND [発生日時] <= @p2" + ORDER, 受信器ID, 開始, 終了);
        }

        public dsLogData.警報履歴DataTable GetDataByReceiverIDTransmitterIDPeriod(int 受信器ID, int 送信器ID, DateTime 開始, DateTime 終了)
        {
            return FillBy<dsLogData.警報履歴DataTable>(" WHERE [受信器ID] = @p0 AND [送信器ID] = @p1 AND [発生日時] >= @p2 AND [発生日時] <= @p3" + ORDER, 受信器ID, 送信器ID, 開始, 終了);
        }

        /// <summary>追加した行を書き戻す</summary>
        public int Update(dsLogData.警報履歴Row dataRow)
        {
            // The row is wrapped in a one-element array so only that row is written. The table is
            // taken from the row itself, and 発生日時, 受信器ID and 送信器ID are the key columns.
            return UpdateRows(dataRow.Table, new System.Data.DataRow[] { dataRow }, "発生日時", "受信器ID", "送信器ID");
        }
    }
}

/*
 * Writes and queries the 操作履歴 table, and every read method appends ORDER so the rows with the
 * largest No come first. The filtered reads give FillBy a WHERE clause whose @p0, @p1 and later
 * placeholders take the arguments in the order given. GetDataBy2000 instead builds a full SELECT
 * limited to 2000 rows. Period filters use >= and <= on 日時, so both ends are included.
 */
using System;

namespace PrinoFen.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// 操作履歴 の TableAdapter（読込みは新しい順）
    /// </summary>
    public class 操作履歴TableAdapter : TableAdapterBase
    {
        private const string ORDER = " ORDER BY [No] DESC";

        /// <summary>1 行を追加する（No は自動採番）</summary>
        public int Insert(DateTime 日時, string ユーザID, string フルネーム, int 受信器ID, string 受信器名, string 種別, string 操作内容, string コメント, string 詳細情報)
        {
            // No is left out of the column list, so the database assigns it, and the nine values
            // bind in order to @p0 through @p8.
            return Execute("INSERT INTO [操作履歴] ([日時], [ユーザID], [フルネーム], [受信器ID], [受信器名], [種別], [操作内容], [コメント], [詳細情報])"
                + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                日時, ユーザID, フルネーム, 受信器ID, 受信器名, 種別, 操作内容, コメント, 詳細情報);
        }

        /// <summary>新しい方から 2000 件を読む</summary>
        public dsLogData.操作履歴DataTable GetDataBy2000()
        {
            dsLogData.操作履歴DataTable tbl = new dsLogData.操作履歴DataTable();
            // Unlike the FillBy calls, this passes a complete statement, with the columns taken
            // from the typed table and TOP 2000 applied after sorting by No descending.
            return Fill(tbl, "SELECT TOP 2000 " + ColumnList(tbl) + " FROM [操作履歴]" + ORDER);
        }

        public dsLogData.操作履歴DataTable GetDataByUserID(string ユーザID)
        {
            return FillBy<dsLogData.操作履歴DataTable>(" WHERE [ユーザID] = @p0" + ORDER, ユーザID);
        }

        /// <summary>日時が開始～終了（両端を含む）の行を読む</summary>
        public dsLogData.操作履歴DataTable GetDataByPeriod(DateTime 開始, DateTime 終了)
        {
            // Example: a start of 00:00 and an end of 12:30 on the same day keep a row stamped
            // exactly 12:30 but drop one stamped 12:30:01.
            return FillBy<dsLogData.操作履歴DataTable>(" WHERE [日時] >= @p0 AND [日時] <= @p1" + ORDER, 開始, 終了);
        }

        public dsLogData.操作履歴DataTable GetDataByReceiverID(int 受信器ID)
        {
            return FillBy<dsLogData.操作履歴DataTable>(" WHERE [受信器ID] = @p0" + ORDER, 受信器ID);
        }

        public dsLogData.操作履歴DataTable GetDataByUserIDPeriod(string ユーザID, DateTime 開始, DateTime 終了)
        {
            return FillBy<dsLogData.操作履歴DataTable>(" WHERE [ユーザID] = @p0 AND [日時] >= @p1 AND [日時] <= @p2" + ORDER, ユーザID, 開始, 終了);
        }

        public dsLogData.操作履歴DataTable GetDataByReceiverIDPeriod(int 受信器ID, DateTime 開始, DateTime 終了)
        {
            return FillBy<dsLogData.操作履歴DataTable>(" WHERE [受信器ID] = @p0 AND [日時] >= @p1 AND [日時] <= @p2" + ORDER, 受信器ID, 開始, 終了);
        }

        public dsLogData.操作履歴DataTable GetDataByUserIDReceiverID(string ユーザID, int 受信器ID)
        {
            return FillBy<dsLogData.操作履歴DataTable>(" WHERE [ユーザID] = @p0 AND [受信器ID] = @p1" + ORDER, ユーザID, 受信器ID);
        }

        public dsLogData.操作履歴DataTable GetDataByUserIDReceiverIDPeriod(string ユーザID, int 受信器ID, DateTime 開始, DateTime 終了)
        {
            return FillBy<dsLogData.操作履歴DataTable>(" WHERE [ユーザID] = @p0 AND [受信器ID] = @p1 AND [日時] >= @p2 AND [日時] <= @p3" + ORDER, ユーザID, 受信器ID, 開始, 終了);
        }
    }
}

/*
 * Queries, trims and rewrites the per-user パスワード履歴 rows with SQL built on the TableAdapterBase
 * helpers FillBy, Fill and Execute. Values go in as @p0 and @p1 in the order they are passed.
 */
namespace PrinoFen.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// パスワード履歴 の TableAdapter
    /// </summary>
    public class パスワード履歴TableAdapter : TableAdapterBase
    {
        /// <summary>ユーザIDとパスワードが一致する行を読む</summary>
        public dsLogData.パスワード履歴DataTable GetDataByPassward(string ユーザID, string パスワード)
        {
            // The match is a plain SQL equality on the stored パスワード column, so the value passed
            // must be in the same form as the stored one.
            return FillBy<dsLogData.パスワード履歴DataTable>(" WHERE [ユーザID] = @p0 AND [パスワード] = @p1", ユーザID, パスワード);
        }

        /// <summary>ユーザIDの行を No の順に読む</summary>
        public dsLogData.パスワード履歴DataTable GetDataByOrderBy(string ユーザID)
        {
            return FillBy<dsLogData.パスワード履歴DataTable>(" WHERE [ユーザID] = @p0 ORDER BY [No]", ユーザID);
        }

        /// <summary>履歴のあるユーザIDを読む（ユーザID列のみ）</summary>
        public dsLogData.パスワード履歴DataTable GetDataByUseIDGroup()
        {
            // Only ユーザID is selected, so No and any other column in the returned rows stays
            // DBNull.
            return Fill(new dsLogData.パスワード履歴DataTable(), "SELECT [ユーザID] FROM [パスワード履歴] GROUP BY [ユーザID]");
        }

        /// <summary>ユーザIDの No の行を削除する</summary>
        public int DeleteUserNo(string ユーザID, int No)
        {
            return Execute("DELETE FROM [パスワード履歴] WHERE [ユーザID] = @p0 AND [No] = @p1", ユーザID, No);
        }

        /// <summary>ユーザIDの No が指定以下（古い方から）の行を削除する</summary>
        public int DeleteNo(string ユーザID, int No)
        {
            // For example, with rows No 1 to 5 for a user, DeleteNo(user, 2) removes rows 1 and 2
            // and leaves 3 to 5.
            return Execute("DELETE FROM [パスワード履歴] WHERE [ユーザID] = @p0 AND [No] <= @p1", ユーザID, No);
        }

        /// <summary>ユーザIDの行を削除する</summary>
        public int DeleteUserID(string ユーザID)
        {
            return Execute("DELETE FROM [パスワード履歴] WHERE [ユーザID] = @p0", ユーザID);
        }

        /// <summary>全行を削除する</summary>
        public int Delete()
        {
            return Execute("DELETE FROM [パスワード履歴]");
        }

        /// <summary>追加・変更（No の振り直し）した行を書き戻す</summary>
        public int Update(dsLogData.パスワード履歴DataTable dataTable)
        {
            return UpdateRows(dataTable, null, "ユーザID", "No");
        }
    }
}

/*
 * Reads, updates and deletes rows of the ユーザ一覧 table through the TableAdapterBase helpers, passing
 * values as @p0-style parameters instead of putting them into the SQL text.
 */
namespace PrinoFen.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// ユーザ一覧 の TableAdapter
    /// </summary>
    public class ユーザ一覧TableAdapter : TableAdapterBase
    {
        /// <summary>全ユーザを読む</summary>
        public dsLogData.ユーザ一覧DataTable GetData()
        {
            return FillBy<dsLogData.ユーザ一覧DataTable>(string.Empty);
        }

        /// <summary>ユーザIDの行を読む</summary>
        public dsLogData.ユーザ一覧DataTable GetDataByUserData(string ユーザID)
        {
            return FillBy<dsLogData.ユーザ一覧DataTable>(" WHERE [ユーザID] = @p0", ユーザID);
        }

        /// <summary>全ユーザの入力失敗回数を設定し、ロックアウトを解除する</summary>
        public int UpdateLockNum(int 入力失敗回数)
        {
            // There is no WHERE clause, so every user row gets the same failure count and a NULL
            // lockout time in one statement.
            return Execute("UPDATE [ユーザ一覧] SET [入力失敗回数] = @p0, [ロックアウト日時] = NULL", 入力失敗回数);
        }

        /// <summary>ユーザIDの行を削除する</summary>
        public int DeleteUserID(string ユーザID)
        {
            return Execute("DELETE FROM [ユーザ一覧] WHERE [ユーザID] = @p0", ユーザID);
        }

        /// <summary>追加・変更した行を書き戻す（ユーザIDの変更も可）</summary>
        public int Update(dsLogData.ユーザ一覧DataTable dataTable)
        {
            // Null is passed in place of a row list, and ユーザID is named as the key column.
            return UpdateRows(dataTable, null, "ユーザID");
        }
    }
}

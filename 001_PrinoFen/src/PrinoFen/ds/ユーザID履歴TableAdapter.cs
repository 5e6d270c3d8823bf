/*
 * Reads, prunes and rewrites the ユーザID履歴 list, where No gives the order, through the
 * TableAdapterBase helpers FillBy, Execute and UpdateRows.
 */
namespace PrinoFen.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// ユーザID履歴 の TableAdapter
    /// </summary>
    public class ユーザID履歴TableAdapter : TableAdapterBase
    {
        /// <summary>全行を読む</summary>
        public dsLogData.ユーザID履歴DataTable GetData()
        {
            // Without ORDER BY, the rows come back in whatever order SQL Server returns them, so
            // use GetDataByOrder when order matters.
            return FillBy<dsLogData.ユーザID履歴DataTable>(string.Empty);
        }

        /// <summary>ユーザIDの行を読む</summary>
        public dsLogData.ユーザID履歴DataTable GetDataByUserHistory(string ユーザID)
        {
            return FillBy<dsLogData.ユーザID履歴DataTable>(" WHERE [ユーザID] = @p0", ユーザID);
        }

        /// <summary>全行を No の順に読む</summary>
        public dsLogData.ユーザID履歴DataTable GetDataByOrder()
        {
            return FillBy<dsLogData.ユーザID履歴DataTable>(" ORDER BY [No]");
        }

        /// <summary>No が指定以下（古い方から）の行を削除する</summary>
        public int DeleteNo(int No)
        {
            // Since No runs from 1, DeleteNo(3) removes the three oldest entries, No 1 to 3.
            return Execute("DELETE FROM [ユーザID履歴] WHERE [No] <= @p0", No);
        }

        /// <summary>全行を削除する</summary>
        public int Delete()
        {
            return Execute("DELETE FROM [ユーザID履歴]");
        }

        /// <summary>追加・変更（No の振り直し）した行を書き戻す</summary>
        public int Update(dsLogData.ユーザID履歴DataTable dataTable)
        {
            return UpdateRows(dataTable, null, "No");
        }
    }
}

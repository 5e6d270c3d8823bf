/*
 * Loads the メールアドレス設定 rows ordered by No and writes added or changed rows back, using the
 * TableAdapterBase helpers FillBy and UpdateRows.
 */
namespace PrinoFen.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// メールアドレス設定 の TableAdapter
    /// </summary>
    public class メールアドレス設定TableAdapter : TableAdapterBase
    {
        /// <summary>全行を No の順に読む</summary>
        public dsLogData.メールアドレス設定DataTable GetData()
        {
            return FillBy<dsLogData.メールアドレス設定DataTable>(" ORDER BY [No]");
        }

        /// <summary>追加・変更した行を書き戻す（No は自動採番）</summary>
        public int Update(dsLogData.メールアドレス設定DataTable dataTable)
        {
            return UpdateRows(dataTable, null, "No");
        }
    }
}

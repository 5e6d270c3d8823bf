/*
 * Loads every row of the 設定データ table and writes changed or added rows back, giving UpdateRows 項目名称
 * as the column that identifies each row.
 */
namespace PrinoFen.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// 設定データ の TableAdapter
    /// </summary>
    public class 設定データTableAdapter : TableAdapterBase
    {
        /// <summary>全行を読む</summary>
        public dsLogData.設定データDataTable GetData()
        {
            return FillBy<dsLogData.設定データDataTable>(string.Empty);
        }

        /// <summary>追加・変更した行を書き戻す（項目名称で行を特定）</summary>
        public int Update(dsLogData.設定データDataTable dataTable)
        {
            return UpdateRows(dataTable, null, "項目名称");
        }
    }
}

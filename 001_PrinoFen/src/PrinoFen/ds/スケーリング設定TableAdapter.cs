/*
 * Reads and writes the スケーリング設定 table through the shared TableAdapterBase helpers, either all rows
 * or one 送信器ID at a time.
 */
namespace PrinoFen.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// スケーリング設定 の TableAdapter
    /// </summary>
    public class スケーリング設定TableAdapter : TableAdapterBase
    {
        /// <summary>全行を読む</summary>
        public dsLogData.スケーリング設定DataTable GetData()
        {
            // An empty clause adds no filter, so every row is returned.
            return FillBy<dsLogData.スケーリング設定DataTable>(string.Empty);
        }

        /// <summary>送信器IDの行を読む</summary>
        public dsLogData.スケーリング設定DataTable GetDataByID(int 送信器ID)
        {
            // @p0 takes 送信器ID, the first value passed after the clause.
            return FillBy<dsLogData.スケーリング設定DataTable>(" WHERE [送信器ID] = @p0", 送信器ID);
        }

        /// <summary>追加・変更した行を書き戻す</summary>
        public int Update(dsLogData.スケーリング設定DataTable dataTable)
        {
            return UpdateRows(dataTable, null, "送信器ID");
        }
    }
}

/*
 * Writes every stored record up to an end time, for each given transmitter node, into one UTF-8
 * CSV file with one line per record, in the column order that InsertImportTable reads back. Rows
 * come from FillTable per transmitter, sorted by date, and the channel values pass through
 * CsvValue so that empty channels stay as empty fields.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace PrinoFen
{
    /// <summary>
    /// 収録データの分割出力（送信器ノード指定）
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region 分割
        /// <summary>
        /// 終了日時までの収録データをファイルへ出力する（CSV：送信器ID,日付,CH1,単位1,CH2,単位2,収録間隔）
        /// </summary>
        /// <returns>出力件数</returns>
        public int ExportData(string path, DateTime enddt, ExTreeNode[] terminals)
        {
            int count = 0;
            try
            {
                // The false argument overwrites any existing file, so each export starts from an
                // empty file.
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
                {
                    for (int i = 0; i < terminals.Length; i++)
                    {
                        int id = terminals[i].Transmitter.ID;
                        // The end bound is inclusive, as in DeleteExportData and
                        // ExportDataNumCheckSQLServer, so the rows written here are the ones those
                        // count and remove.
                        DataTable dt = FillTable(new DataTable(), "SELECT " + LOGDATA_COLUMNS + " FROM [収録データ] WHERE [送信器ID] = @id AND [日付] <= @end ORDER BY [日付]",
                            m_dbtimeout.ndbLogExtractionTimeOut, "@id", id, "@end", enddt);
                        for (int r = 0; r < dt.Rows.Count; r++)
                        {
                            DataRow row = dt.Rows[r];
                            sw.WriteLine(string.Join(",", new string[] {
                                id.ToString(),
                                Convert.ToDateTime(row["日付"]).ToString(LOGDATA_DATEFORMAT, CultureInfo.InvariantCulture),
                                CsvValue(row["CH1"]), row["単位1"].ToString(),
                                CsvValue(row["CH2"]), row["単位2"].ToString(),
                                row["収録間隔"].ToString() }));
                            count++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure returns 0, even if some lines were already written, rather than
                // returning the partial count.
                m_debug.DebugLog("ExportData", ex);
                return 0;
            }
            return count;
        }

        private string CsvValue(object value)
        {
            // A NULL channel becomes an empty field, which InsertImportTable turns back into NULL.
            if (value == DBNull.Value)
            {
                return string.Empty;
            }
            // The round-trip "R" format keeps the float's exact value, and the invariant culture
            // writes a dot decimal separator, so a comma never appears inside a value.
            return Convert.ToSingle(value).ToString("R", CultureInfo.InvariantCulture);
        }
        #endregion
    }
}

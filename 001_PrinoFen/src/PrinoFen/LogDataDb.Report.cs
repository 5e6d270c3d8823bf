/*
 * Loads and saves report, graphic-screen, login, scaling and mail settings between SQL Server
 * tables and the shared in-memory settings object m_data. Every method opens its own connection,
 * built by ConnectionSQLServer with a timeout from m_dbtimeout. Readers copy table rows into
 * m_data arrays or return DataTables, and writers read those same structures back into SQL. Most
 * writers send one batch in which an UPDATE is followed by an INSERT guarded by @@ROWCOUNT, so a
 * missing row is created. Errors are logged through m_debug or returned as the exception message,
 * with an empty string meaning success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using PrinoFen.ds;
using PrinoFen.ds.dsLogDataTableAdapters;

namespace PrinoFen
{
    /// <summary>
    /// 日報、月報などのデータベース処理を行う
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        /// <summary>
        /// グループ日報月報設定情報
        /// </summary>
        /// <param name="strerror"></param>
        public void ReadGroupReportData(ref string strerror)
        {
            // Reads every group report setting row into m_data.Group[n].Report[m], filling
            // defaults where columns are NULL or empty; on failure the exception is logged and its
            // message is put in strerror, and m_data keeps whatever rows were already copied.
            SqlConnection conn = new SqlConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataTable dt = new DataTable();

            try
            {
                // Both the connection string and the fill below use the write timeout from
                // m_dbtimeout.
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                conn.Open();

                string query = "SELECT * FROM グループ日報月報設定";
                // FillDataAdapter runs the SELECT on the already open connection and returns the
                // filled table, so conn must be opened first.
                dt = FillDataAdapter(ref adapter, query, conn, m_dbtimeout.ndbLogWriteTimeOut);

                string printname = string.Empty;
                // The default printer name is looked up once before the loop and used as the
                // fallback for every row with no stored printer. If the lookup throws, the error
                // is only logged and printname stays empty, so such rows get an empty printer
                // name.
                try
                {
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    printname = pd.PrinterSettings.PrinterName;
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                }

                // Each row sets exactly one report slot, and slots with no row keep their previous
                // values in m_data.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // グループ番号 is 1-based and 日報月報 is used as the report index as stored. For
                    // example, a row with グループ番号 3 and 日報月報 1 fills m_data.Group[2].Report[1]; a
                    // number outside the array bounds throws and ends the whole read in the catch
                    // below.
                    int grpno = Convert.ToInt32(dt.Rows[i]["グループ番号"]);
                    short report = Convert.ToInt16(dt.Rows[i]["日報月報"]);

                    // No.15643②-４対応 Ver1.10.0.1
                    m_data.Group[grpno - 1].Report[report].ReportType = report;
                    // ColumnCheckBool and the other helpers turn NULL into false, 0 or an empty
                    // string, so a NULL flag reads as switched off.
                    m_data.Group[grpno - 1].Report[report].IsDayMonthReport = ColumnCheckBool(dt.Rows[i], "有効無効");
                    m_data.Group[grpno - 1].Report[report].Title = ColumnCheckStr(dt.Rows[i], "タイトル");
                    m_data.Group[grpno - 1].Report[report].IsGraphFormat = ColumnCheckBool(dt.Rows[i], "フォーマット1");
                    m_data.Group[grpno - 1].Report[report].IsDataList = ColumnCheckBool(dt.Rows[i], "フォーマット2");
                    m_data.Group[grpno - 1].Report[report].IsSummary = ColumnCheckBool(dt.Rows[i], "フォーマット3");
                    m_data.Group[grpno - 1].Report[report].IsAutoReport = ColumnCheckBool(dt.Rows[i], "電子記録自動出力");
                    m_data.Group[grpno - 1].Report[report].IsAutoPDF = ColumnCheckBool(dt.Rows[i], "PDF出力");
                    m_data.Group[grpno - 1].Report[report].IsAutoPrint = ColumnCheckBool(dt.Rows[i], "自動印刷");
                    m_data.Group[grpno - 1].Report[report].PrinterName = ColumnCheckStr(dt.Rows[i], "プリンタ名");
                    // An empty stored name, whether NULL or an empty string, is replaced by the
                    // default printer found above.
                    if (m_data.Group[grpno - 1].Report[report].PrinterName == string.Empty)
                    {
                        m_data.Group[grpno - 1].Report[report].PrinterName = printname;
                    }
                    m_data.Group[grpno - 1].Report[report].IsPlot = ColumnCheckBool(dt.Rows[i], "プロット表示");
                    m_data.Group[grpno - 1].Report[report].Measurement1 = ColumnCheckStr(dt.Rows[i], "左軸単位");
                    // An empty left-axis unit falls back to "℃".
                    if (m_data.Group[grpno - 1].Report[report].Measurement1 == string.Empty)
                    {
                        m_data.Group[grpno - 1].Report[report].Measurement1 = "℃";
                    }
                    m_data.Group[grpno - 1].Report[report].Measureindex1 = ColumnCheckInt(dt.Rows[i], "左軸単位No");
                    // A NULL auto-range column means auto range is on, which differs from
                    // ColumnCheckBool, where NULL gives false; the explicit DBNull check keeps
                    // that default.
                    if(dt.Rows[i]["左軸自動範囲"] != System.DBNull.Value)
                    {
                        m_data.Group[grpno - 1].Report[report].AutoRange1 = ColumnCheckBool(dt.Rows[i], "左軸自動範囲");
                    }
                    else
                    {
                        m_data.Group[grpno - 1].Report[report].AutoRange1 = true;
                    }
                    // NULL limits and reference lines read as 0 through ColumnCheckDbl.
                    m_data.Group[grpno - 1].Report[report].Max1 = ColumnCheckDbl(dt.Rows[i], "左軸上限");
                    m_data.Group[grpno - 1].Report[report].Min1 = ColumnCheckDbl(dt.Rows[i], "左軸下限");
                    m_data.Group[grpno - 1].Report[report].IsStandardLineStart1 = ColumnCheckBool(dt.Rows[i], "左軸基準線表示");
                    m_data.Group[grpno - 1].Report[report].StandardLineStart1_1 = ColumnCheckDbl(dt.Rows[i], "左軸基準線1");
                    m_data.Group[grpno - 1].Report[report].StandardLineStart1_2 = ColumnCheckDbl(dt.Rows[i], "左軸基準線2");
                    m_data.Group[grpno - 1].Report[report].IsOverNum1 = ColumnCheckBool(dt.Rows[i], "左軸逸脱数");
                    m_data.Group[grpno - 1].Report[report].Measurement2 = ColumnCheckStr(dt.Rows[i], "右軸単位");
                    if (m_data.Group[grpno - 1].Report[report].Measurement2 == string.Empty)
                    {
                        // An empty right-axis unit falls back to "設定無し".
                        m_data.Group[grpno - 1].Report[report].Measurement2 = "設定無し";
                    }
                    m_data.Group[grpno - 1].Report[report].Measureindex2 = ColumnCheckInt(dt.Rows[i], "右軸単位No");
                    if (dt.Rows[i]["右軸自動範囲"] != System.DBNull.Value)
                    {
                        m_data.Group[grpno - 1].Report[report].AutoRange2 = ColumnCheckBool(dt.Rows[i], "右軸自動範囲");
                    }
                    else
                    {
                        m_data.Group[grpno - 1].Report[report].AutoRange2 = true;
                    }
                    m_data.Group[grpno - 1].Report[report].Max2 = ColumnCheckDbl(dt.Rows[i], "右軸上限");
                    m_data.Group[grpno - 1].Report[report].Min2 = ColumnCheckDbl(dt.Rows[i], "右軸下限");
                    m_data.Group[grpno - 1].Report[report].IsStandardLineStart2 = ColumnCheckBool(dt.Rows[i], "右軸基準線表示");
                    m_data.Group[grpno - 1].Report[report].StandardLineStart2_1 = ColumnCheckDbl(dt.Rows[i], "右軸基準線1");
                    m_data.Group[grpno - 1].Report[report].StandardLineStart2_2 = ColumnCheckDbl(dt.Rows[i], "右軸基準線2");
                    m_data.Group[grpno - 1].Report[report].IsOverNum2 = ColumnCheckBool(dt.Rows[i], "右軸逸脱数");
                }
                // The connection is closed here only on the success path.
                conn.Close();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // Callers learn of a failure only through strerror, and it keeps its incoming
                // value when no exception occurs.
                strerror = ex.Message;
            }
        }

        /// <summary>
        /// Returns the column value as text, or an empty string when the column holds DBNull.
        /// </summary>
        private string ColumnCheckStr(DataRow row, string tblcolumn)
        {
            string buf = string.Empty;
            // The column name must exist in the row's table, or the indexer throws before the
            // DBNull check.
            if (row[tblcolumn] != System.DBNull.Value)
            {
                buf = row[tblcolumn].ToString();
            }
            return buf;
        }
        private double ColumnCheckDbl(DataRow row, string tblcolumn)
        {
            double buf = 0;
            if (row[tblcolumn] != System.DBNull.Value)
            {
                buf = Convert.ToDouble(row[tblcolumn]);
            }
            return buf;
        }
        /// <summary>
        /// Returns the column as a bool, or false when it holds DBNull; numeric columns convert
        /// with nonzero meaning true.
        /// </summary>
        private bool ColumnCheckBool(DataRow row, string tblcolumn)
        {
            bool buf = false;
            if (row[tblcolumn] != System.DBNull.Value)
            {
                buf = Convert.ToBoolean(row[tblcolumn]);
            }
            return buf;
        }
        /// <summary>
        /// Returns the column as an int, or 0 when it holds DBNull; a value out of Int32 range
        /// throws to the caller.
        /// </summary>
        private int ColumnCheckInt(DataRow row, string tblcolumn)
        {
            int buf = 0;
            if (row[tblcolumn] != System.DBNull.Value)
            {
                buf = Convert.ToInt32(row[tblcolumn]);
            }
            return buf;
        }
        /// <summary>
        /// グループ日報月報設定の更新
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public string GroupReportSettingUpdate(GroupData[] group)
        {
            // Writes both reports of every group in one SQL batch, and returns an empty string on
            // success or the exception message on failure.
            SqlConnection conn = new SqlConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            StringBuilder strSQL = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();

            try
            {
                ReportSetting report;

                for (int i = 0; i < group.Length; i++)
                {
                    // Each group contributes exactly two reports, indexes 0 and 1, and each one
                    // produces an UPDATE followed by a guarded INSERT.
                    for (int no = 0; no < 2; no++)
                    {
                        report = group[i].Report[no];

                        // The key makes parameter names unique within the batch. For example, i =
                        // 2 and no = 1 give "2_1", so the parameters are @title2_1, @printer2_1,
                        // @unit1_2_1 and @unit2_2_1.
                        string key = i.ToString() + "_" + no.ToString();
                        // Only the four text values are passed as parameters, and a null becomes
                        // an empty string so the column is never written as NULL. Flags and
                        // numbers are written into the SQL text directly.
                        parameters.Add(new SqlParameter("@title" + key, report.Title ?? string.Empty));
                        parameters.Add(new SqlParameter("@printer" + key, report.PrinterName ?? string.Empty));
                        parameters.Add(new SqlParameter("@unit1_" + key, report.Measurement1 ?? string.Empty));
                        parameters.Add(new SqlParameter("@unit2_" + key, report.Measurement2 ?? string.Empty));

                        strSQL.Append("UPDATE [グループ日報月報設定] ");
                        strSQL.Append("SET [有効無効] = ");
                        // Convert.ToInt16 turns a bool into 1 or 0 for the bit-style columns.
                        strSQL.Append(Convert.ToInt16(report.IsDayMonthReport).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[タイトル] = @title");
                        strSQL.Append(key);
                        strSQL.Append(",");
                        strSQL.Append("[フォーマット1] = ");
                        strSQL.Append(Convert.ToInt16(report.IsGraphFormat).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[フォーマット2] = ");
                        strSQL.Append(Convert.ToInt16(report.IsDataList).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[フォーマット3] = ");
                        strSQL.Append(Convert.ToInt16(report.IsSummary).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[電子記録自動出力] = ");
                        strSQL.Append(Convert.ToInt16(report.IsAutoReport).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[PDF出力] = ");
                        strSQL.Append(Convert.ToInt16(report.IsAutoPDF).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[自動印刷] = ");
                        strSQL.Append(Convert.ToInt16(report.IsAutoPrint).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[プリンタ名] = @printer");
                        strSQL.Append(key);
                        strSQL.Append(",");
                        strSQL.Append("[プロット表示] = ");
                        strSQL.Append(Convert.ToInt16(report.IsPlot).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[左軸単位] = @unit1_");
                        strSQL.Append(key);
                        strSQL.Append(",");
                        // The unit index is written as a quoted literal in the UPDATE but unquoted
                        // in the INSERT values further down.
                        strSQL.Append("[左軸単位No] = '");
                        strSQL.Append(report.Measureindex1.ToString());
                        strSQL.Append("',");
                        strSQL.Append("[左軸自動範囲] = ");
                        strSQL.Append(Convert.ToInt16(report.AutoRange1).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[左軸上限] = ");
                        // Doubles are written with ToString() using the current culture's number
                        // format.
                        strSQL.Append(report.Max1.ToString());
                        strSQL.Append(",");
                        strSQL.Append("[左軸下限] = ");
                        strSQL.Append(report.Min1.ToString());
                        strSQL.Append(",");
                        strSQL.Append("[左軸基準線表示] = ");
                        strSQL.Append(Convert.ToInt16(report.IsStandardLineStart1).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[左軸基準線1] = ");
                        strSQL.Append(report.StandardLineStart1_1.ToString());
                        strSQL.Append(",");
                        strSQL.Append("[左軸基準線2] = ");
                        strSQL.Append(report.StandardLineStart1_2.ToString());
                        strSQL.Append(",");
                        strSQL.Append("[右軸単位] = @unit2_");
                        strSQL.Append(key);
                        strSQL.Append(",");
                        strSQL.Append("[右軸単位No] = '");
                        strSQL.Append(report.Measureindex2.ToString());
                        strSQL.Append("',");
                        strSQL.Append("[右軸自動範囲] = ");
                        strSQL.Append(Convert.ToInt16(report.AutoRange2).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[右軸上限] = ");
                        strSQL.Append(report.Max2.ToString());
                        strSQL.Append(",");
                        strSQL.Append("[右軸下限] = ");
                        strSQL.Append(report.Min2.ToString());
                        strSQL.Append(",");
                        strSQL.Append("[右軸基準線表示] = ");
                        strSQL.Append(Convert.ToInt16(report.IsStandardLineStart2).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[右軸基準線1] = ");
                        strSQL.Append(report.StandardLineStart2_1.ToString());
                        strSQL.Append(",");
                        strSQL.Append("[右軸基準線2] = ");
                        strSQL.Append(report.StandardLineStart2_2.ToString());
                        strSQL.Append(",");
                        strSQL.Append("[左軸逸脱数] = ");
                        strSQL.Append(Convert.ToInt16(report.IsOverNum1).ToString());
                        strSQL.Append(",");
                        strSQL.Append("[右軸逸脱数] = ");
                        strSQL.Append(Convert.ToInt16(report.IsOverNum2).ToString());
                        // The group number written to SQL is i + 1, the reverse of the grpno - 1
                        // used when reading.
                        strSQL.Append(" WHERE [グループ番号] = ");
                        strSQL.Append((i + 1).ToString());
                        strSQL.Append(" AND 日報月報 = ");
                        strSQL.Append(no.ToString());
                        // The line break ends the UPDATE so the next statement can test its row
                        // count.
                        strSQL.Append("\r\n");

                        /////////////// Insert Phase ///////////////////////
                        strSQL.Append(" IF @@ROWCOUNT = 0\r\n");
                        // @@ROWCOUNT reflects the UPDATE just before it, so the INSERT runs only
                        // when no row matched that group and report. Placing any other statement
                        // between the two would change what the test sees.
                        strSQL.Append("INSERT INTO [グループ日報月報設定] ");
                        strSQL.Append("(グループ番号, 日報月報, 有効無効, タイトル, フォーマット1, フォーマット2, フォーマット3,");
                        strSQL.Append("電子記録自動出力, PDF出力, 自動印刷, プリンタ名, プロット表示,");
                        strSQL.Append("左軸単位, 左軸単位No, 左軸自動範囲, 左軸上限, 左軸下限, ");
                        strSQL.Append("左軸基準線表示, 左軸基準線1, 左軸基準線2, ");
                        strSQL.Append("右軸単位, 右軸単位No, 右軸自動範囲, 右軸上限, 右軸下限, ");
                        strSQL.Append("右軸基準線表示, 右軸基準線1, 右軸基準線2, ");
                        strSQL.Append("左軸逸脱数, 右軸逸脱数");
                        strSQL.Append(")");
                        strSQL.Append(" VALUES(");
                        // The VALUES list must stay in the same order as the column list above;
                        // the group number and report index come first here, although they are the
                        // WHERE keys in the UPDATE.
                        strSQL.Append((i + 1).ToString()); strSQL.Append(",");
                        strSQL.Append(no.ToString()); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsDayMonthReport).ToString()); strSQL.Append(",");
                        strSQL.Append("@title"); strSQL.Append(key); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsGraphFormat).ToString()); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsDataList).ToString()); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsSummary).ToString()); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsAutoReport).ToString()); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsAutoPDF).ToString()); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsAutoPrint).ToString()); strSQL.Append(",");
                        strSQL.Append("@printer"); strSQL.Append(key); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsPlot).ToString()); strSQL.Append(",");
                        strSQL.Append("@unit1_"); strSQL.Append(key); strSQL.Append(",");
                        strSQL.Append(report.Measureindex1); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.AutoRange1).ToString()); strSQL.Append(",");
                        strSQL.Append(report.Max1.ToString()); strSQL.Append(",");
                        strSQL.Append(report.Min1.ToString()); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsStandardLineStart1).ToString()); strSQL.Append(",");
                        strSQL.Append(report.StandardLineStart1_1.ToString()); strSQL.Append(",");
                        strSQL.Append(report.StandardLineStart1_2.ToString()); strSQL.Append(",");
                        strSQL.Append("@unit2_"); strSQL.Append(key); strSQL.Append(",");
                        strSQL.Append(report.Measureindex2); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.AutoRange2).ToString()); strSQL.Append(",");
                        strSQL.Append(report.Max2.ToString()); strSQL.Append(",");
                        strSQL.Append(report.Min2.ToString()); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsStandardLineStart2).ToString()); strSQL.Append(",");
                        strSQL.Append(report.StandardLineStart2_1.ToString()); strSQL.Append(",");
                        strSQL.Append(report.StandardLineStart2_2.ToString()); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsOverNum1).ToString()); strSQL.Append(",");
                        strSQL.Append(Convert.ToInt16(report.IsOverNum2).ToString());
                        strSQL.Append(")");
                    }
                    // Adds a line break after each group's pair of statements.
                    strSQL.Append("\r\n");
                }

                // The connection is opened only after the whole batch text is built, so a failure
                // while building the text never touches the database.
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                conn.Open();

                SqlCommand command = new SqlCommand(strSQL.ToString(), conn);
                command.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                // The parameter list must contain every @name used in the batch, and all of them
                // are added before execution.
                command.Parameters.AddRange(parameters.ToArray());
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The exception message becomes the return value; the finally block still closes
                // the connection.
                return ex.Message;
            }
            finally
            {
                // The connection is closed only if Open succeeded.
                if(conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            // An empty string tells the caller the batch ran without an exception.
            return "";
        }


        /// <summary>
        /// グラフィック管理者ログイン
        /// </summary>
        /// <param name="usrid"></param>
        /// <param name="username"></param>
        /// <param name="auth"></param>
        /// <returns></returns>
        public string LoginUpdate(string usrid, string username, string auth)
        {
            // Stores one set of login details, returning an empty string on success or the
            // exception message.
            SqlConnection conn = new SqlConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            StringBuilder strSQL = new StringBuilder();
            try
            {
                /////////////// Update Phase ///////////////

                strSQL.Append("UPDATE [ログイン情報] ");
                // The UPDATE has no WHERE clause, so it rewrites every row in ログイン情報.
                strSQL.Append("SET [ユーザID] = @usrid,");
                strSQL.Append("[フルネーム] = @username,");
                strSQL.Append("[権限] = @auth");

                /////////////// Insert Phase ///////////////
                strSQL.Append(" IF @@ROWCOUNT = 0\r\n");
                // The INSERT runs only when the UPDATE changed no rows, that is, when the table
                // was empty.
                strSQL.Append("INSERT INTO [ログイン情報] ");
                strSQL.Append("(ユーザID, フルネーム, 権限) ");
                strSQL.Append("VALUES(");
                strSQL.Append("@usrid,");
                strSQL.Append("@username,");
                strSQL.Append("@auth); ");

                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                conn.Open();

                SqlCommand command = new SqlCommand(strSQL.ToString(), conn);
                command.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                // Null arguments are stored as empty strings.
                command.Parameters.AddWithValue("@usrid", usrid ?? string.Empty);
                command.Parameters.AddWithValue("@username", username ?? string.Empty);
                command.Parameters.AddWithValue("@auth", auth ?? string.Empty);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return "";
        }


        /// <summary>
        /// グラフィック管理者情報の削除
        /// </summary>
        /// <returns></returns>
        public string LoginDelete()
        {
            // Removes every row from ログイン情報 and returns an empty string on success or the
            // exception message.
            SqlConnection conn = new SqlConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            StringBuilder strSQL = new StringBuilder();

            try
            {
                strSQL.Append("DELETE FROM [ログイン情報]");      // 削除
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                conn.Open();

                SqlCommand command = new SqlCommand(strSQL.ToString(), conn);
                command.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return "";
        }

        /// <summary>
        /// グラフィック起動ユーザ ライターユニット
        /// </summary>
        /// <param name="type"></param>
        /// <param name="usrid"></param>
        /// <param name="username"></param>
        /// <param name="auth"></param>
        /// <returns></returns>
        public string GraphicUserUpdate(int type, string usrid, string username, string auth)
        {
            // Creates or updates the user row for one 種別 value in グラフィック起動ユーザ, returning an empty
            // string or the exception message.
            SqlConnection conn = new SqlConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            StringBuilder strSQL = new StringBuilder();
            try
            {
                /////////////// Update Phase ///////////////

                strSQL.Append("UPDATE [グラフィック起動ユーザ] ");
                strSQL.Append("SET [ユーザID] = @usrid,");
                strSQL.Append("[フルネーム] = @username,");
                strSQL.Append("[権限] = @auth");
                // The type number is written into the SQL text, and only the user fields are
                // passed as parameters.
                strSQL.Append(" WHERE [種別] = ");
                strSQL.Append(type.ToString());
                strSQL.Append("\r\n");

                /////////////// Insert Phase ///////////////
                strSQL.Append(" IF @@ROWCOUNT = 0\r\n");
                strSQL.Append("INSERT INTO [グラフィック起動ユーザ] ");
                strSQL.Append("(ユーザID, フルネーム, 権限, 種別) ");
                strSQL.Append("VALUES(");
                strSQL.Append("@usrid,");
                strSQL.Append("@username,");
                strSQL.Append("@auth,");
                strSQL.Append(type.ToString()).Append(")");

                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                conn.Open();

                SqlCommand command = new SqlCommand(strSQL.ToString(), conn);
                command.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                command.Parameters.AddWithValue("@usrid", usrid ?? string.Empty);
                command.Parameters.AddWithValue("@username", username ?? string.Empty);
                command.Parameters.AddWithValue("@auth", auth ?? string.Empty);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return "";
        }


        /// <summary>
        /// グラフィック起動ユーザの削除
        /// </summary>
        /// <returns></returns>
        public string GraphicUserDelete(int type)
        {
            // Deletes the グラフィック起動ユーザ rows whose 種別 equals type; an absent type deletes nothing
            // and still returns an empty string.
            SqlConnection conn = new SqlConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            StringBuilder strSQL = new StringBuilder();

            try
            {
                strSQL.Append("DELETE FROM [グラフィック起動ユーザ] WHERE ");
                strSQL.Append("種別 = ").Append(type.ToString());      // 削除
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                conn.Open();

                SqlCommand command = new SqlCommand(strSQL.ToString(), conn);
                command.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return "";
        }



        /// <summary>
        /// グラフィック起動ユーザ
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public System.Data.DataTable GraphicUserRead(int type)
        {
            // Returns the グラフィック起動ユーザ rows for one type. On error it logs and returns the empty
            // table created here, so an empty result does not separate "no row" from "failed".
            SqlConnection conn = new SqlConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                conn.Open();

                string query = "SELECT * FROM [グラフィック起動ユーザ] WHERE 種別 = " + type.ToString();
                // FillDataAdapter fills and returns a table from the query on the already open
                // connection.
                dt = FillDataAdapter(ref adapter, query, conn, m_dbtimeout.ndbLogWriteTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// グラフィックモニタ設定情報
        /// </summary>
        public void ReadGraphicData()
        {
            // Same as the overload below, but any error message is discarded after logging.
            string strerror = string.Empty;
            ReadGraphicData(ref strerror);
        }
        /// <summary>
        /// グラフィックモニタ設定情報
        /// </summary>
        /// <param name="strerror"></param>
        public void ReadGraphicData(ref string strerror)
        {
            // Copies name, menu colour and design of each stored screen into m_data.Graphic,
            // logging and reporting errors through strerror as ReadGroupReportData does.
            SqlConnection conn = new SqlConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataTable dt = new DataTable();

            try
            {
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                conn.Open();

                string query = "SELECT * FROM グラフィックモニタ設定";
                dt = FillDataAdapter(ref adapter, query, conn, m_dbtimeout.ndbLogWriteTimeOut);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // 画面番号 is 1-based; for example, screen 4 fills m_data.Graphic[3], and a number
                    // beyond the array throws into the catch.
                    int dispno = Convert.ToInt32(dt.Rows[i]["画面番号"]);

                    m_data.Graphic[dispno - 1].GraphicName = dt.Rows[i]["画面名称"].ToString();
                    // メニューColor holds a packed ARGB integer, the same form written by
                    // GraphicColor.ToArgb() in GraphicDataInsertOrUpdate.
                    m_data.Graphic[dispno - 1].GraphicColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dt.Rows[i]["メニューColor"]));
                    if (dt.Rows[i]["デザイン"] != DBNull.Value)
                    {
                        // The design column is stored as the raw column object without conversion,
                        // and NULL becomes a C# null.
                        m_data.Graphic[dispno - 1].GraphicDesign = dt.Rows[i]["デザイン"];
                    }
                    else
                    {
                        m_data.Graphic[dispno - 1].GraphicDesign = null;
                    }
                }

                // As in ReadGroupReportData, the close here runs only on the success path.
                conn.Close();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                strerror = ex.Message;
            }
        }

        /// <summary>
        /// グラフィックモニタ設定の更新
        /// </summary>
        /// <param name="graphic"></param>
        /// <returns></returns>
        public string GraphicDataInsertOrUpdate(GraphicData[] graphic)
        {
            // Writes the name and menu colour of every screen in one batch of UPDATE statements.
            // No INSERT is sent, so a screen whose row does not exist is not added.
            SqlConnection conn = new SqlConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            StringBuilder strSQL = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            try
            {
                for (int i = 0; i < graphic.Length; i++)
                {
                    // Parameter names carry the array index, for example @name0, @name1, so they
                    // stay unique in the batch.
                    parameters.Add(new SqlParameter("@name" + i.ToString(), graphic[i].GraphicName ?? string.Empty));
                    strSQL.Append("UPDATE[グラフィックモニタ設定] SET [画面名称] = @name").Append(i.ToString());
                    strSQL.Append(", [メニューColor] = ").Append(graphic[i].GraphicColor.ToArgb());
                    // Array index i maps to 画面番号 i + 1, matching the dispno - 1 used in
                    // ReadGraphicData.
                    strSQL.Append(" WHERE 画面番号 = ").Append((i + 1).ToString());
                    // Statements are separated by line breaks, with none after the last.
                    if (i != graphic.Length - 1)
                    {
                        strSQL.Append("\r\n");
                    }
                }

                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                conn.Open();

                SqlCommand command = new SqlCommand(strSQL.ToString(), conn);
                command.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                command.Parameters.AddRange(parameters.ToArray());
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return "";
        }

        /// <summary>
        /// グラフィック用データ削除とIDクリア
        /// </summary>
        /// <param name="dispno"></param>
        /// <returns></returns>
        public string GraphicDataDelete(string dispno)
        {
            // Clears the stored design of one screen by setting デザイン to NULL, returning an empty
            // string or the exception message.
            SqlConnection conn = new SqlConnection();
            SqlDataAdapter adapter = new SqlDataAdapter();
            StringBuilder strSQL = new StringBuilder();
            try
            {
                strSQL.Append("UPDATE[グラフィックモニタ設定] SET [デザイン] = null");
                strSQL.Append(" WHERE 画面番号 = @dispno");

                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                conn.Open();

                SqlCommand command = new SqlCommand(strSQL.ToString(), conn);
                command.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                // The screen number is passed as a parameter; a null argument is sent as DBNull,
                // and under standard SQL null comparison that matches no row.
                command.Parameters.AddWithValue("@dispno", (object)dispno ?? DBNull.Value);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return "";
        }

        /// <summary>
        /// スケーリング値更新
        /// </summary>
        /// <param name="id"></param>
        /// <param name="x1"></param>
        /// <param name="x2"></param>
        public void UpdateScaring(int id, float x1, float x2)
        {
            // Sets the two scaling values for one sender ID, updating its row when found and
            // adding a new row otherwise. Errors are only logged.
            スケーリング設定TableAdapter adapter = new スケーリング設定TableAdapter();

            try
            {
                SqlConnection db = new SqlConnection();
                db.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                // The adapter gets a fresh connection using the settings timeout rather than the
                // write timeout used elsewhere in this class.
                adapter.Connection = db;

                dsLogData.スケーリング設定DataTable dt = adapter.GetDataByID(id);
                dsLogData.スケーリング設定Row myrow;
                // The first row returned for the ID is changed in place; with no row, a new one is
                // built with the ID and both values.
                if (dt.Rows.Count > 0)
                {
                    myrow = (dsLogData.スケーリング設定Row)dt.Rows[0];

                    myrow.x1 = x1;
                    myrow.x2 = x2;
                }
                else
                {   // 新規
                    myrow = dt.Newスケーリング設定Row();

                    myrow.送信器ID = id;
                    myrow.x1 = x1;
                    myrow.x2 = x2;

                    dt.Addスケーリング設定Row(myrow);
                }

                // Update sends an UPDATE for the modified row or an INSERT for the added one,
                // based on each row's state.
                adapter.Update(dt);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Closes the connection only if the adapter left it open.
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// スケーリング情報読み込み
        /// </summary>
        public dsLogData.スケーリング設定DataTable ReadScaringData()
        {
            // Returns all スケーリング設定 rows, or an empty table of the same type if reading fails,
            // after logging the error.
            スケーリング設定TableAdapter adapter = new スケーリング設定TableAdapter();
            dsLogData.スケーリング設定DataTable dt = new dsLogData.スケーリング設定DataTable();

            try
            {
                SqlConnection db = new SqlConnection();
                db.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = db;

                // GetData replaces the empty table created above only when it succeeds.
                dt = adapter.GetData();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }

            return dt;
        }

        /// <summary>
        /// メールアドレス設定書き込み
        /// </summary>
        public void InsertMailAddress()
        {
            // Adds one new row per entry in m_data.PC.Mails. Every row is in the Added state, so
            // Update sends only INSERTs, and existing rows are neither changed nor removed.
            メールアドレス設定TableAdapter adapter = new メールアドレス設定TableAdapter();
            dsLogData.メールアドレス設定DataTable dt = new dsLogData.メールアドレス設定DataTable();
            dsLogData.メールアドレス設定Row dr = null;

            try
            {
                SqlConnection db = new SqlConnection();
                // This uses the parameterless ConnectionSQLServer overload, unlike the
                // timeout-based calls in the other methods.
                db.ConnectionString = ConnectionSQLServer();
                adapter.Connection = db;

                MailSetting[] mail = m_data.PC.Mails;
                for(int i = 0; i < mail.Length; i++)
                {
                    dr = dt.Newメールアドレス設定Row();
                    dr.送信先アドレス送信可否 = mail[i].IsSendAddress;
                    dr.送信先アドレス = mail[i].SendAddress;
                    // IsGroup indexes 0 to 11 map to the columns 送信先グループ1 to 送信先グループ12, so each
                    // IsGroup array needs at least 12 entries.
                    dr.送信先グループ1 = mail[i].IsGroup[0];
                    dr.送信先グループ2 = mail[i].IsGroup[1];
                    dr.送信先グループ3 = mail[i].IsGroup[2];
                    dr.送信先グループ4 = mail[i].IsGroup[3];
                    dr.送信先グループ5 = mail[i].IsGroup[4];
                    dr.送信先グループ6 = mail[i].IsGroup[5];
                    dr.送信先グループ7 = mail[i].IsGroup[6];
                    dr.送信先グループ8 = mail[i].IsGroup[7];
                    dr.送信先グループ9 = mail[i].IsGroup[8];
                    dr.送信先グループ10 = mail[i].IsGroup[9];
                    dr.送信先グループ11 = mail[i].IsGroup[10];
                    dr.送信先グループ12 = mail[i].IsGroup[11];
                    dr.収録データ欠損時 = mail[i].IsLossLogDataMail;
                    dt.Addメールアドレス設定Row(dr);
                }

                // All rows built in the loop are written in this one call.
                adapter.Update(dt);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }
        /// <summary>
        /// メールアドレス設定読み込み
        /// </summary>
        public void ReadMailAddress()
        {
            // Copies stored mail settings into m_data.PC.Mails, placing each row by its No column.
            // Entries with no matching row keep their previous values, and errors are only logged.
            メールアドレス設定TableAdapter adapter = new メールアドレス設定TableAdapter();
            dsLogData.メールアドレス設定DataTable dt = new dsLogData.メールアドレス設定DataTable();
            dsLogData.メールアドレス設定Row[] rows = null;

            try
            {
                SqlConnection db = new SqlConnection();
                db.ConnectionString = ConnectionSQLServer();
                adapter.Connection = db;

                dt = adapter.GetData();
                // Select() with no filter returns every row, and the cast gives typed row access.
                rows = (dsLogData.メールアドレス設定Row[])dt.Select();

                MailSetting[] set = m_data.PC.Mails;
                for(int i = 0; i < rows.Length; i++)
                {
                    // No is 1-based; for example, No 3 fills set[2], and a No beyond the array
                    // throws into the catch, leaving later rows unread.
                    int no = rows[i].No - 1;
                    set[no].IsSendAddress = rows[i].送信先アドレス送信可否;
                    set[no].SendAddress = rows[i].送信先アドレス;
                    set[no].IsGroup[0] = rows[i].送信先グループ1;
                    set[no].IsGroup[1] = rows[i].送信先グループ2;
                    set[no].IsGroup[2] = rows[i].送信先グループ3;
                    set[no].IsGroup[3] = rows[i].送信先グループ4;
                    set[no].IsGroup[4] = rows[i].送信先グループ5;
                    set[no].IsGroup[5] = rows[i].送信先グループ6;
                    set[no].IsGroup[6] = rows[i].送信先グループ7;
                    set[no].IsGroup[7] = rows[i].送信先グループ8;
                    set[no].IsGroup[8] = rows[i].送信先グループ9;
                    set[no].IsGroup[9] = rows[i].送信先グループ10;
                    set[no].IsGroup[10] = rows[i].送信先グループ11;
                    set[no].IsGroup[11] = rows[i].送信先グループ12;
                    // The flag for mail on missing log data is copied last, completing the entry
                    // for this No.
                    set[no].IsLossLogDataMail = rows[i].収録データ欠損時;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }
    }
}

/*
 * Shared base for TableAdapters that run parameterized SQL on a SqlConnection supplied by the
 * caller. CreateCommand binds values in order to @p0, @p1 …, with types chosen by ToSqlDbType.
 * Fill and FillBy read through a SqlDataAdapter, and Execute runs a non-query. UpdateRows builds
 * INSERT, UPDATE and DELETE statements from a table's columns and key names, and a SqlDataAdapter
 * applies them by row state. A connection that was closed before a call is opened only for that
 * call. The timeout from ChangeTimeout is copied into each command when it is created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace PrinoFen.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// TableAdapter の共通部
    /// 呼び出し側が設定した Connection で SQL を実行する。閉じた接続は実行の間だけ開く。
    /// </summary>
    public abstract class TableAdapterBase
    {
        #region メンバ変数
        /// <summary>
        /// Created lazily by the Connection getter when nothing has been assigned.
        /// </summary>
        private SqlConnection m_connection;
        /// <summary>
        /// The timeout in seconds, copied into each command when CreateCommand builds it.
        /// </summary>
        private int m_timeout = 30;
        #endregion

        #region プロパティ
        /// <summary>接続（未設定なら接続文字列なしの閉じた接続）</summary>
        public SqlConnection Connection
        {
            get
            {
                if (m_connection == null)
                {
                    // This placeholder has no connection string, so opening it fails until the
                    // caller assigns a real connection.
                    m_connection = new SqlConnection();
                }
                return m_connection;
            }
            set { m_connection = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 以後のコマンドのタイムアウト（秒）を変更する
        /// </summary>
        public void ChangeTimeout(int timeout)
        {
            // Commands that were already created keep their old timeout.
            m_timeout = timeout;
        }

        /// <summary>パラメータ（@p0, @p1 … の順）を付けたコマンドを作る</summary>
        protected SqlCommand CreateCommand(string sql, params object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, this.Connection);
            cmd.CommandTimeout = m_timeout;
            for (int i = 0; i < values.Length; i++)
            {
                // Null becomes DBNull.Value. DBNull is not listed in ToSqlDbType, so the parameter
                // is typed NVarChar.
                object value = values[i] ?? DBNull.Value;
                // Example: values (5, "abc") give @p0 as Int = 5 and @p1 as NVarChar = "abc", so
                // the SQL text must use these names in the same order.
                SqlParameter prm = cmd.Parameters.Add("@p" + i, ToSqlDbType(value.GetType()));
                prm.Value = value;
            }
            return cmd;
        }

        /// <summary>SELECT の結果でテーブルを埋める</summary>
        protected T Fill<T>(T table, string sql, params object[] values) where T : DataTable
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(CreateCommand(sql, values)))
            {
                // SqlDataAdapter.Fill opens a closed connection for the read and closes it again,
                // and it leaves an open connection open.
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>「SELECT 全列 FROM テーブル」に条件 sql を付けて新しいテーブルに読み込む</summary>
        protected T FillBy<T>(string sql, params object[] values) where T : DataTable, new()
        {
            T table = new T();
            // sql is appended as is, so it must start with a space. Example: for スケーリング設定 with "
            // WHERE [送信器ID] = @p0", the statement is SELECT [送信器ID], [x1], [x2] FROM [スケーリング設定]
            // WHERE [送信器ID] = @p0.
            return Fill(table, "SELECT " + ColumnList(table) + " FROM [" + table.TableName + "]" + sql, values);
        }

        /// <summary>列名の並び（[列1], [列2] …）</summary>
        protected static string ColumnList(DataTable table)
        {
            List<string> names = new List<string>();
            foreach (DataColumn col in table.Columns)
            {
                names.Add("[" + col.ColumnName + "]");
            }
            return string.Join(", ", names.ToArray());
        }

        /// <summary>更新系 SQL を実行し、処理行数を返す</summary>
        protected int Execute(string sql, params object[] values)
        {
            SqlCommand cmd = CreateCommand(sql, values);
            // Recording the prior state lets a caller keep a connection open across several calls
            // without this method closing it.
            bool isOpen = (this.Connection.State & ConnectionState.Open) == ConnectionState.Open;
            if (!isOpen)
            {
                this.Connection.Open();
            }
            try
            {
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                if (!isOpen)
                {
                    // This runs even when ExecuteNonQuery throws, so a connection opened here is
                    // not left open.
                    this.Connection.Close();
                }
            }
        }

        /// <summary>
        /// 追加・変更・削除された行をデータベースに書き戻す
        /// keys の列（元の値）で行を特定する。自動採番の列は書き込まない。
        /// </summary>
        protected int UpdateRows(DataTable table, DataRow[] rows, params string[] keys)
        {
            List<string> cols = new List<string>();
            List<string> prms = new List<string>();
            List<string> sets = new List<string>();
            List<string> wheres = new List<string>();
            // The commands start with empty text so parameters can be added while the columns are
            // walked; the text is set afterwards.
            SqlCommand insert = CreateCommand(string.Empty);
            SqlCommand update = CreateCommand(string.Empty);
            SqlCommand delete = CreateCommand(string.Empty);

            foreach (DataColumn col in table.Columns)
            {
                // Auto-increment columns are left out of both the INSERT and the SET list so the
                // database assigns them. Numbering from cols.Count keeps the @p names contiguous.
                if (col.AutoIncrement) continue;
                string prm = "@p" + cols.Count;
                cols.Add("[" + col.ColumnName + "]");
                prms.Add(prm);
                sets.Add("[" + col.ColumnName + "] = " + prm);
                // Size 0 plus the column name as source column binds each parameter to that
                // column's current value in the row being written.
                insert.Parameters.Add(prm, ToSqlDbType(col.DataType), 0, col.ColumnName);
                update.Parameters.Add(prm, ToSqlDbType(col.DataType), 0, col.ColumnName);
            }
            for (int i = 0; i < keys.Length; i++)
            {
                DataColumn col = table.Columns[keys[i]];
                wheres.Add("[" + col.ColumnName + "] = @o" + i);
                // Original values are used so a row whose key was edited is still found by its old
                // key.
                update.Parameters.Add("@o" + i, ToSqlDbType(col.DataType), 0, col.ColumnName).SourceVersion = DataRowVersion.Original;
                delete.Parameters.Add("@o" + i, ToSqlDbType(col.DataType), 0, col.ColumnName).SourceVersion = DataRowVersion.Original;
            }
            string where = " WHERE " + string.Join(" AND ", wheres.ToArray());
            insert.CommandText = "INSERT INTO [" + table.TableName + "] (" + string.Join(", ", cols.ToArray()) + ") VALUES (" + string.Join(", ", prms.ToArray()) + ")";
            update.CommandText = "UPDATE [" + table.TableName + "] SET " + string.Join(", ", sets.ToArray()) + where;
            delete.CommandText = "DELETE FROM [" + table.TableName + "]" + where;

            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                adapter.InsertCommand = insert;
                adapter.UpdateCommand = update;
                adapter.DeleteCommand = delete;
                // When rows is null, the whole table is written. The adapter picks INSERT, UPDATE
                // or DELETE from each row's RowState, skips unchanged rows and returns the number
                // of rows it wrote.
                return (rows != null) ? adapter.Update(rows) : adapter.Update(table);
            }
        }

        /// <summary>.NET の型に対応する SQL Server の型</summary>
        private static SqlDbType ToSqlDbType(Type type)
        {
            // float maps to Real and double maps to Float. Any type not listed here, such as
            // string, long or DBNull, maps to NVarChar.
            if (type == typeof(int)) return SqlDbType.Int;
            if (type == typeof(short)) return SqlDbType.SmallInt;
            if (type == typeof(byte)) return SqlDbType.TinyInt;
            if (type == typeof(bool)) return SqlDbType.Bit;
            if (type == typeof(float)) return SqlDbType.Real;
            if (type == typeof(double)) return SqlDbType.Float;
            if (type == typeof(DateTime)) return SqlDbType.DateTime2;
            return SqlDbType.NVarChar;
        }
        #endregion
    }
}

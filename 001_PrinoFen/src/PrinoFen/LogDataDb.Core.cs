/*
 * Shared base of the database class: it builds SQL Server connection strings from fixed parts, the
 * instance name and the database chosen by DbType, and provides helpers used by the other parts.
 * ConnectionSQLServer uses the chosen database as its catalog, while ConnectionInstance leaves the
 * catalog out and only records the target name for KillUser. It also checks for and creates the
 * list table, reads the server version, turns backup and restore progress messages into percent
 * events, and updates typed values in a setting table by item name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace PrinoFen
{
    /// <summary>
    /// データベース処理の共通部（接続子・フィールド・共通処理）
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region 定数
        // SQL Server 接続子（MD8SQLDataDelrun と同じ組み立て）
        const string SQLSERVERSOURCE = "Persist Security Info=False;Connection Timeout=";
        const string SQLSERVERLOGIN = "User ID=sa;Password=";
        const string SQLSERVERINSTANCE = @".\MD8ETH";
        const string SQLSERVERDATASOURCE = ";Data Source=";
        const string SQLSERVERCATALOG = ";Initial Catalog=";

        /// <summary>運用データベース名</summary>
        public const string SQLSERVERDATABASE = "MD8Eth";
        /// <summary>ロールバック用（復元確認用）データベース名</summary>
        public const string SQLSERVERDATABASE_BACKUP = "MD8Eth_bak";

        // sa パスワード（ps() を通して使う、MD8SQLDataDelrun と同じ値）
        public const string PasswardSQLServer = "ENCODED_SA_PASSWORD_PLACEHOLDER";

        // 接続タイムアウトの既定値（秒）
        const int DEFAULT_TIMEOUT = 30;
        #endregion

        #region フィールド
        private GlobalData m_data;
        private DBTimeOut m_dbtimeout;
        private clsDebugLog m_debug;
        private DATABASETYPE m_dbtype = DATABASETYPE.MAIN;
        /// <summary>
        /// An empty InstanceName is not rejected here; DataSource falls back to SQLSERVERINSTANCE
        /// when it is null or empty.
        /// </summary>
        private string m_InstanceName = SQLSERVERINSTANCE;
        /// <summary>
        /// Overwritten by every ConnectionSQLServer and ConnectionInstance call, so KillUser
        /// targets whatever name the latest call stored.
        /// </summary>
        private string m_DataBaseName = SQLSERVERDATABASE;
        /// <summary>
        /// Holds the decoded password after each LoginString call.
        /// </summary>
        private string PAS = string.Empty;

        // 取込進捗（0～300）
        private int m_percent;
        // テーブル作成中フラグ（作成スレッドが終了時に落とす）
        private bool m_isDBTableCreate;
        // 初期データ登録中フラグ（登録スレッドが終了時に落とす）
        private bool m_isUpdateStartStop;
        // 旧形式データベースの有無
        private bool m_isMDBExist;

        /// <summary>復元・バックアップ時の進捗通知（STATS の InfoMessage）</summary>
        public event SqlConnectInfoMassageEventHandler onSqlConnectInfoMassage;
        #endregion

        #region コンストラクタ
        public LogDataDb()
        {
            m_data = new GlobalData();
            m_debug = new clsDebugLog();
            m_dbtimeout = new DBTimeOut();
        }
        #endregion

        #region プロパティ
        public GlobalData Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public DBTimeOut DBTimeOut
        {
            get { return m_dbtimeout; }
            set { m_dbtimeout = value; }
        }

        public DATABASETYPE DbType
        {
            get { return m_dbtype; }
            set { m_dbtype = value; }
        }

        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        public int Percent
        {
            get { return m_percent; }
        }

        public bool IsDBTableCreate
        {
            get { return m_isDBTableCreate; }
            set { m_isDBTableCreate = value; }
        }

        public bool IsUpdateStartStop
        {
            get { return m_isUpdateStartStop; }
            set { m_isUpdateStartStop = value; }
        }

        public bool IsMDBExist
        {
            set { m_isMDBExist = value; }
        }
        #endregion

        #region 接続子
        /// <summary>
        /// 1バイト変換（MD8SQLDataDelrun の ps() と同じ）
        /// </summary>
        private byte ps(byte c)
        {
            // Printable ASCII 0x21–0x7E is split into two halves that are swapped by adding or
            // subtracting 0x2F: 0x21 becomes 0x50 and 0x50 becomes 0x21. Applying the function
            // twice gives back the original byte, and any other byte passes through unchanged.
            if ((0x21 <= c) && (0x7E >= c))
            {
                if ((0x21 <= c) && (0x4F >= c))
                {
                    c += 0x2F;
                    return c;
                }
                else
                {
                    if ((0x50 <= c) && (0x7E >= c))
                    {
                        c -= (0x2F);
                        return c;
                    }
                }
            }
            return c;
        }

        /// <summary>
        /// ログイン部分（User ID=sa;Password=...）を作成する
        /// </summary>
        private string LoginString()
        {
            // Every call decodes the constant again byte by byte; ASCII encoding keeps one byte
            // per character, so the result has the same length as the constant.
            byte[] b = Encoding.ASCII.GetBytes(PasswardSQLServer);
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = ps(b[i]);
            }
            PAS = Encoding.ASCII.GetString(b);

            return SQLSERVERLOGIN + PAS;
        }

        /// <summary>
        /// データソース（インスタンス名）
        /// </summary>
        private string DataSource()
        {
            if (string.IsNullOrEmpty(m_InstanceName))
            {
                return SQLSERVERINSTANCE;
            }
            return m_InstanceName;
        }

        /// <summary>
        /// DbType に対応するデータベース名
        /// </summary>
        private string DataBaseName()
        {
            // Any DbType other than BACKUP, including MAIN, maps to the operational database.
            switch (m_dbtype)
            {
                case DATABASETYPE.BACKUP:
                    return SQLSERVERDATABASE_BACKUP;
                default:
                    return SQLSERVERDATABASE;
            }
        }

        /// <summary>
        /// 接続文字列（既定タイムアウト）
        /// </summary>
        public string ConnectionSQLServer()
        {
            return ConnectionSQLServer(DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// 接続文字列（タイムアウト指定）
        /// </summary>
        /// <param name="timeout">接続タイムアウト（秒）、0以下は既定値</param>
        public string ConnectionSQLServer(int timeout)
        {
            // A zero or negative timeout falls back to 30 seconds. The result has the form Persist
            // Security Info=False;Connection Timeout=30;User ID=sa;Password=…;Data
            // Source=…;Initial Catalog=…
            if (timeout <= 0)
            {
                timeout = DEFAULT_TIMEOUT;
            }
            // Recomputed from DbType on every call, so changing DbType between calls switches the
            // target database.
            m_DataBaseName = DataBaseName();

            return SQLSERVERSOURCE + timeout.ToString() + ";" + LoginString()
                + SQLSERVERDATASOURCE + DataSource()
                + SQLSERVERCATALOG + m_DataBaseName;
        }

        /// <summary>
        /// インスタンス指定時の接続子（master へ接続、対象データベース名は m_DataBaseName に保持）
        /// </summary>
        /// <param name="db">対象データベース名</param>
        public string ConnectionInstance(string db)
        {
            // The timeout comes from the DBTimeOut setting rather than a parameter, with the same
            // fallback to 30 seconds.
            int timeout = m_dbtimeout.ndbSettingTimeOut;
            if (timeout <= 0)
            {
                timeout = DEFAULT_TIMEOUT;
            }
            // db is not put into the connection string; it is only remembered for KillUser, and
            // the statements that use this connection name the database themselves.
            m_DataBaseName = db;

            return SQLSERVERSOURCE + timeout.ToString() + ";" + LoginString()
                + SQLSERVERDATASOURCE + DataSource();
        }
        #endregion

        #region 共通処理
        /// <summary>
        /// 暗号化バックアップファイルのキー
        /// </summary>
        public static string PSS()
        {
            // Returns a fixed string, which is the key that BackupDBEncryption passes to
            // EncryptFile.
            return "<DB_BACKUP_KEY>";
        }

        /// <summary>
        /// 接続中の他ユーザ（m_DataBaseName のセッション）を切断する
        /// </summary>
        private void KillUser(SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand(
                "SELECT spid FROM master..sysprocesses WHERE dbid = DB_ID(@dbname) AND spid <> @@SPID", conn);
            cmd.Parameters.AddWithValue("@dbname", m_DataBaseName);

            System.Collections.Generic.List<int> spids = new System.Collections.Generic.List<int>();
            // All session ids are read and the reader is closed before any KILL, because the
            // connection cannot run another command while a reader is open on it.
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    spids.Add(Convert.ToInt32(reader[0]));
                }
            }

            for (int i = 0; i < spids.Count; i++)
            {
                try
                {
                    // KILL takes no parameter, so the id is written into the text. A session that
                    // has already ended makes KILL throw; the error is logged and the loop moves
                    // on to the next id.
                    new SqlCommand("KILL " + spids[i].ToString(), conn).ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    m_debug.DebugLog("KillUser", ex);
                }
            }
        }

        /// <summary>
        /// SELECT 文を実行してテーブルを返す
        /// </summary>
        private DataTable FillDataAdapter(ref SqlDataAdapter adapter, string sql, SqlConnection conn, int timeout)
        {
            // The caller supplies the adapter and the connection. Fill opens a closed connection
            // and closes it again, and the adapter keeps this command as its SelectCommand
            // afterwards.
            DataTable dt = new DataTable();
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.CommandTimeout = timeout;
            adapter.SelectCommand = cmd;
            adapter.Fill(dt);

            return dt;
        }

        /// <summary>
        /// テーブルの存在確認
        /// </summary>
        /// <param name="table">テーブル名（dbo.付き可）</param>
        /// <returns>True = 存在する</returns>
        private bool SqlServerTableCreateCheck(string table)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut)))
            {
                conn.Open();
                // OBJECT_ID returns NULL for a missing name, so the count is 0 and the method
                // returns false; a failure to connect throws to the caller.
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID(@table)", conn);
                cmd.Parameters.AddWithValue("@table", table);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// 一覧データテーブルの確認（無ければ作成する）
        /// </summary>
        public bool ItiranTableCheck()
        {
            string strerror = string.Empty;
            // データベースが未だ無ければ(新規起動)、作成時に全テーブルを作るので確認しない
            // (無いデータベースへの接続失敗は接続プールに残り、続く作成を妨げる)
            if (!MDBExistCheck())
            {
                return false;
            }
            // The three outcomes of the check overload are kept apart: true passes, false with a
            // message fails, and false with an empty message leads to table creation.
            if (ItiranTableCheck(ref strerror))
            {
                return true;
            }
            if (strerror != string.Empty)
            {
                return false;
            }

            // テーブルが無い場合は作成
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut)))
                {
                    conn.Open();
                    // Creation runs on a new connection to the database chosen by DbType, and any
                    // exception is logged and reported as false.
                    ExecuteCreateTable(conn, "一覧データ");
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ItiranTableCheck", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// インスタンス接続確認
        /// </summary>
        /// <returns>空文字 = 接続可、それ以外はエラー内容</returns>
        public string SqlServerInstanceCheck()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionInstance(DataBaseName())))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("SELECT @@VERSION", conn);
                    object version = cmd.ExecuteScalar();
                    // The version is stored in m_data, the GlobalData this object holds, which is
                    // the one assigned through Data if the caller replaced it.
                    m_data.SQLserverVersion = SqlServerVersionName(version == null ? string.Empty : version.ToString());
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("SqlServerInstanceCheck", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// @@VERSION の先頭から "SQL Server 20xx" を取り出す
        /// </summary>
        private string SqlServerVersionName(string version)
        {
            // For a value starting "Microsoft SQL Server 2019 (RTM)…", the search finds "SQL
            // Server " and the first 15 characters give "SQL Server 2019"; text without that
            // phrase is returned whole.
            int idx = version.IndexOf("SQL Server ");
            if (idx < 0)
            {
                return version;
            }
            string name = version.Substring(idx);
            if (name.Length > 15)
            {
                name = name.Substring(0, 15);
            }
            return name;
        }

        /// <summary>
        /// InfoMessage（STATS の進捗）を通知する
        /// </summary>
        private void OnInfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            // 1回の通知に複数のメッセージ（"n percent processed."）が入ることがある
            foreach (SqlError err in e.Errors)
            {
                int percent = 0;
                int idx = err.Message.IndexOf(" percent");
                // "10 percent processed." gives idx 2 and percent 10; messages without " percent",
                // or with it at the very start, are skipped.
                if (idx <= 0 || !int.TryParse(err.Message.Substring(0, idx).Trim(), out percent))
                {
                    continue;
                }
                // The event passes on the original sender and arguments together with the parsed
                // value, once per matching message.
                onSqlConnectInfoMassage?.Invoke(sender, e, percent);
            }
        }

        /// <summary>
        /// Releases nothing; every connection opened in this part is opened in a using block and
        /// closed by it.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region 設定データ更新
        //---------------------------------------------------
        // 機　能 ： 設定データ更新（項目名称で行を探して値を設定、無ければ追加）
        // 引　数 ： tbSetting      ：   処理対象テーブル
        //           name           :   項目名
        //           data           :   設定値
        //---------------------------------------------------
        private void SettingUpdateData(ds.dsLogData.設定データDataTable tbsetting, string name, string data)
        {
            // Each overload writes only its own typed column. A missing item is added through
            // SettingInsertData; otherwise the first live row with that name is updated in place.
            ds.dsLogData.設定データRow row = SettingRow(tbsetting, name);
            if (row == null)
            {
                SettingInsertData(tbsetting, name, data);
                return;
            }
            row.設定値string = data;
        }

        private void SettingUpdateData(ds.dsLogData.設定データDataTable tbsetting, string name, int data)
        {
            ds.dsLogData.設定データRow row = SettingRow(tbsetting, name);
            if (row == null)
            {
                SettingInsertData(tbsetting, name, data);
                return;
            }
            row.設定値int = data;
        }

        private void SettingUpdateData(ds.dsLogData.設定データDataTable tbsetting, string name, bool data)
        {
            ds.dsLogData.設定データRow row = SettingRow(tbsetting, name);
            if (row == null)
            {
                SettingInsertData(tbsetting, name, data);
                return;
            }
            row.設定値bool = data;
        }

        private void SettingUpdateData(ds.dsLogData.設定データDataTable tbsetting, string name, DateTime data)
        {
            ds.dsLogData.設定データRow row = SettingRow(tbsetting, name);
            if (row == null)
            {
                SettingInsertData(tbsetting, name, data);
                return;
            }
            row.設定値DateTime = data;
        }

        /// <summary>
        /// 項目名称の行を探す（無ければ null）
        /// </summary>
        private ds.dsLogData.設定データRow SettingRow(ds.dsLogData.設定データDataTable tbsetting, string name)
        {
            for (int i = 0; i < tbsetting.Count; i++)
            {
                // Deleted rows are skipped because reading a column of a deleted row throws
                // DeletedRowInaccessibleException. The search is linear and returns the first
                // match, so a duplicate name updates only the first row.
                if (tbsetting[i].RowState != DataRowState.Deleted && tbsetting[i].項目名称 == name)
                {
                    return tbsetting[i];
                }
            }
            return null;
        }
        #endregion
    }
}

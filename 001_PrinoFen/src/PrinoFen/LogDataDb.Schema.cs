/*
 * Creates the SQL Server database and its tables for the logging software, and seeds the first
 * rows that the settings code reads. NewSqlServerDBCreate checks sysdatabases and creates the
 * database when it is absent. CreateAllTables then walks m_tables in array order, and
 * ExecuteCreateTable creates only the tables that OBJECT_ID does not find, adding a fixed first
 * row to 警報状態 and 画面設定 when it creates those tables. ColumnAdd and its wrappers add a column only
 * when sys.columns lacks it, so every create and add step can be repeated on an existing database.
 * The thread entry points NewSqlServerDBCreate and InsertDataBase log failures and clear their
 * status flag in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace PrinoFen
{
    /// <summary>
    /// データベース・テーブル作成、初期データ登録
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region テーブル定義
        /// <summary>
        /// 本ソフトが使用する全テーブル（作成順）
        /// </summary>
        private static readonly string[][] m_tables = new string[][]
        {
            new string[] { "設定データ",
                "CREATE TABLE [設定データ] ([項目名称] nvarchar(100) NOT NULL, " +
                "[設定値string] nvarchar(max) NULL, [設定値int] int NULL, [設定値bool] bit NULL, [設定値DateTime] datetime2 NULL)" },
            new string[] { "スケーリング設定",
                "CREATE TABLE [スケーリング設定] ([送信器ID] int NOT NULL PRIMARY KEY, [x1] real NULL, [x2] real NULL)" },
            new string[] { "メールアドレス設定",
                "CREATE TABLE [メールアドレス設定] ([No] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [送信先アドレス送信可否] bit NULL, [送信先アドレス] nvarchar(256) NULL, " +
                "[送信先グループ1] bit NULL, [送信先グループ2] bit NULL, [送信先グループ3] bit NULL, [送信先グループ4] bit NULL, " +
                "[送信先グループ5] bit NULL, [送信先グループ6] bit NULL, [送信先グループ7] bit NULL, [送信先グループ8] bit NULL, " +
                "[送信先グループ9] bit NULL, [送信先グループ10] bit NULL, [送信先グループ11] bit NULL, [送信先グループ12] bit NULL, " +
                "[収録データ欠損時] bit NULL)" },
            new string[] { "ユーザ一覧",
                "CREATE TABLE [ユーザ一覧] ([ユーザID] nvarchar(50) NOT NULL PRIMARY KEY, [フルネーム] nvarchar(100) NULL, [パスワード] nvarchar(100) NULL, " +
                "[画像番号] tinyint NULL, [権限] nvarchar(50) NULL, [入力失敗回数] smallint NULL, [パスワード作成日時] datetime NULL, " +
                "[ロックアウト日時] datetime NULL, [電子署名権限] tinyint NULL DEFAULT 15)" },
            new string[] { "ユーザID履歴",
                "CREATE TABLE [ユーザID履歴] ([No] int NOT NULL PRIMARY KEY, [ユーザID] nvarchar(50) NULL)" },
            new string[] { "パスワード履歴",
                "CREATE TABLE [パスワード履歴] ([ユーザID] nvarchar(50) NOT NULL, [No] int NOT NULL, [パスワード] nvarchar(100) NULL, " +
                "PRIMARY KEY ([ユーザID], [No]))" },
            new string[] { "警報履歴",
                "CREATE TABLE [警報履歴] ([発生日時] datetime NOT NULL, [受信器ID] int NOT NULL, [受信器名] nvarchar(100) NULL, " +
                "[送信器ID] int NOT NULL, [送信器名] nvarchar(100) NULL, [測定日時] datetime NULL, [CH1] real NULL, [CH2] real NULL, " +
                "[単位1] nvarchar(20) NULL, [単位2] nvarchar(20) NULL, [CH1測定警報] int NULL, [CH2測定警報] int NULL, " +
                "[機器異常警報] int NULL, [データ欠損警報] int NULL, [警報内容] nvarchar(200) NULL)" },
            new string[] { "操作履歴",
                "CREATE TABLE [操作履歴] ([No] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [日時] datetime NOT NULL, [ユーザID] nvarchar(50) NULL, " +
                "[フルネーム] nvarchar(100) NULL, [受信器ID] int NULL, [受信器名] nvarchar(100) NULL, [種別] nvarchar(100) NULL, " +
                "[操作内容] nvarchar(max) NULL, [コメント] nvarchar(max) NULL, [詳細情報] nvarchar(max) NULL)" },
            new string[] { "グループ日報月報設定",
                "CREATE TABLE [グループ日報月報設定] ([グループ番号] int NOT NULL, [日報月報] smallint NOT NULL, [有効無効] bit NULL, " +
                "[タイトル] nvarchar(100) NULL, [フォーマット1] bit NULL, [フォーマット2] bit NULL, [フォーマット3] bit NULL, " +
                "[電子記録自動出力] bit NULL, [PDF出力] bit NULL, [自動印刷] bit NULL, [プリンタ名] nvarchar(256) NULL, [プロット表示] bit NULL, " +
                "[左軸単位] nvarchar(20) NULL, [左軸単位No] int NULL, [左軸自動範囲] bit NULL, [左軸上限] float NULL, [左軸下限] float NULL, " +
                "[左軸基準線表示] bit NULL, [左軸基準線1] float NULL, [左軸基準線2] float NULL, " +
                "[右軸単位] nvarchar(20) NULL, [右軸単位No] int NULL, [右軸自動範囲] bit NULL, [右軸上限] float NULL, [右軸下限] float NULL, " +
                "[右軸基準線表示] bit NULL, [右軸基準線1] float NULL, [右軸基準線2] float NULL, [左軸逸脱数] bit NULL, [右軸逸脱数] bit NULL, " +
                "PRIMARY KEY ([グループ番号], [日報月報]))" },
            new string[] { "グループ設定",
                "CREATE TABLE [グループ設定] ([グループ番号] int NOT NULL PRIMARY KEY, [グループ名称] nvarchar(100) NULL, " +
                "[グループ色] int NULL, [使用] bit NULL)" },
            new string[] { "ログイン情報",
                "CREATE TABLE [ログイン情報] ([ユーザID] nvarchar(50) NULL, [フルネーム] nvarchar(100) NULL, [権限] nvarchar(50) NULL)" },
            new string[] { "グラフィック起動ユーザ",
                "CREATE TABLE [グラフィック起動ユーザ] ([ユーザID] nvarchar(50) NULL, [フルネーム] nvarchar(100) NULL, [権限] nvarchar(50) NULL, [種別] int NOT NULL)" },
            new string[] { "グラフィックモニタ設定",
                "CREATE TABLE [グラフィックモニタ設定] ([画面番号] int NOT NULL PRIMARY KEY, [画面名称] nvarchar(100) NULL, " +
                "[メニューColor] int NULL, [デザイン] varbinary(max) NULL)" },
            new string[] { "一覧データ",
                "CREATE TABLE [一覧データ] ([送信器ID] int NOT NULL PRIMARY KEY, [送信器名称] nvarchar(100) NULL, [グループ番号] int NULL, " +
                "[測定日時] datetime NULL, [CH1] real NULL, [単位1] nvarchar(20) NULL, [CH2] real NULL, [単位2] nvarchar(20) NULL, " +
                "[更新日時] datetime NULL)" },
            new string[] { "送信器設定",
                "CREATE TABLE [送信器設定] ([送信器ID] int NOT NULL PRIMARY KEY, [送信器名称] nvarchar(100) NULL, [グループ番号] tinyint NULL, " +
                "[収録データ数] int NULL, [最新日付] datetime NULL, [単位1] nvarchar(20) NULL, [単位2] nvarchar(20) NULL, " +
                "[小数点位置1] smallint NULL, [小数点位置2] smallint NULL)" },
            new string[] { "受信器設定",
                "CREATE TABLE [受信器設定] ([受信器ID] int NOT NULL PRIMARY KEY, [受信器名称] nvarchar(100) NULL)" },
            new string[] { "受信器登録情報",
                "CREATE TABLE [受信器登録情報] ([No] int NOT NULL, [受信器ID] int NOT NULL PRIMARY KEY, [IPアドレス] nvarchar(50) NULL, " +
                "[MACアドレス] nvarchar(50) NULL, [ポート] int NULL, [機器異常] smallint NULL, [接続状態] bit NULL, [再登録日時] datetime NULL)" },
            new string[] { "受信器イベント日時",
                "CREATE TABLE [受信器イベント日時] ([受信器ID] int NOT NULL PRIMARY KEY, [収録日時] datetime NULL, [警報日時] datetime NULL, " +
                "[設定読込日時] datetime NULL, [設定書込日時] datetime NULL, [エラー日時] datetime NULL, [モニタ日時] datetime NULL)" },
            new string[] { "予備送信器",
                "CREATE TABLE [予備送信器] ([No] int NOT NULL PRIMARY KEY, [送信器ID] int NOT NULL)" },
            new string[] { "送信器単位一覧",
                "CREATE TABLE [送信器単位一覧] ([送信器ID] int NOT NULL, [単位] nvarchar(20) NOT NULL, PRIMARY KEY ([送信器ID], [単位]))" },
            new string[] { "トレンドグラフ単位一覧",
                "CREATE TABLE [トレンドグラフ単位一覧] ([NO] int NOT NULL PRIMARY KEY, [単位] nvarchar(20) NULL, [少数点位置] smallint NULL)" },
            new string[] { "画面設定",
                "CREATE TABLE [画面設定] ([画面名称] nvarchar(100) NOT NULL PRIMARY KEY, [グループ] int NULL)" },
            new string[] { "トレンドグラフ設定",
                "CREATE TABLE [トレンドグラフ設定] ([No] int NOT NULL PRIMARY KEY, [送信器ID] nvarchar(max) NULL, [プロット表示] bit NULL, " +
                "[開始日時] datetime NULL, [終了日時] datetime NULL, [表示範囲] int NULL, [表示期間] int NULL, [表示間隔] int NULL, " +
                "[左軸単位] nvarchar(20) NULL, [左軸小数点] int NULL, [左軸自動範囲] bit NULL, [左軸上限] float NULL, [左軸下限] float NULL, " +
                "[左軸基準線表示] bit NULL, [左軸基準線1] float NULL, [左軸基準線2] float NULL, [左軸逸脱数] bit NULL, " +
                "[右軸単位] nvarchar(20) NULL, [右軸小数点] int NULL, [右軸自動範囲] bit NULL, [右軸上限] float NULL, [右軸下限] float NULL, " +
                "[右軸基準線表示] bit NULL, [右軸基準線1] float NULL, [右軸基準線2] float NULL, [右軸逸脱数] bit NULL)" },
            new string[] { "警報状態",
                "CREATE TABLE [警報状態] ([No] int NOT NULL PRIMARY KEY, [フラッシング状態] bit NULL, [警報更新回数] int NULL)" },
            new string[] { "収録データ",
                "CREATE TABLE [収録データ] ([送信器ID] int NOT NULL, [日付] datetime NOT NULL, [CH1] real NULL, [単位1] nvarchar(20) NULL, " +
                "[CH2] real NULL, [単位2] nvarchar(20) NULL, [収録間隔] int NULL, PRIMARY KEY ([送信器ID], [日付]))" },
            new string[] { "FTP送信日時",
                "CREATE TABLE [FTP送信日時] ([送信器ID] int NOT NULL PRIMARY KEY, [送信日時] datetime NULL)" },
            new string[] { "電子記録ファイル",
                "CREATE TABLE [電子記録ファイル] ([ファイル名] nvarchar(256) NOT NULL PRIMARY KEY, [サイズ] bigint NULL, [作成日時] datetime NULL, " +
                "[更新日時] datetime NULL, [ファイル種別] smallint NULL, [ファイルフォーマット] smallint NULL, [作成手段] smallint NULL, " +
                "[年グループ] int NULL, [月グループ] int NULL, [日グループ] int NULL, [ファイルデータ] varbinary(max) NULL)" },
        };
        #endregion

        #region データベース作成
        /// <summary>
        /// データベースと全テーブルを作成する（既にあるものはそのまま）
        /// 終了時に IsDBTableCreate を落とす（スレッド実行用）
        /// </summary>
        public void NewSqlServerDBCreate()
        {
            // Any exception from the existence check, table creation or column step lands in the
            // catch below. A failure at one step therefore skips every later step, and the caller
            // learns of it only through the debug log.
            try
            {
                // The same name is used for the sysdatabases lookup and for the CREATE DATABASE
                // statement, so both refer to one database.
                string dbname = DataBaseName();

                // データベース作成
                using (SqlConnection conn = new SqlConnection(ConnectionInstance(dbname)))
                {
                    conn.Open();
                    // The name is bound as a parameter here, but T-SQL cannot take a parameter for
                    // the database name in CREATE DATABASE, so the next statement builds that
                    // identifier by concatenation.
                    SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sysdatabases WHERE name = @name", conn);
                    cmd.Parameters.AddWithValue("@name", dbname);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) <= 0)
                    {
                        // Each "]" is doubled inside the brackets so the whole name stays one
                        // identifier; for example, a name a]b becomes [a]]b].
                        cmd = new SqlCommand("CREATE DATABASE [" + dbname.Replace("]", "]]") + "]", conn);
                        // In ADO.NET a CommandTimeout of 0 means no limit, so a slow CREATE
                        // DATABASE is not cut off by the default 30 seconds.
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }
                }

                // テーブル作成
                CreateAllTables();

                // 旧データベースの列追加
                UserEsignatureColumun();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so NewSqlServerDBCreate returns
                // normally even when nothing was created.
                m_debug.DebugLog("NewSqlServerDBCreate", ex);
            }
            finally
            {
                // This runs on success and on failure alike, so m_isDBTableCreate drops once the
                // method ends whether or not creation worked.
                m_isDBTableCreate = false;
            }
        }

        /// <summary>
        /// データベースがインスタンスにあるか確認する（IsMDBExist に入れる）
        /// </summary>
        /// <returns>True：ある</returns>
        public bool MDBExistCheck()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionInstance(DataBaseName())))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sysdatabases WHERE name = @name", conn);
                    cmd.Parameters.AddWithValue("@name", DataBaseName());
                    // The result is stored in m_isMDBExist as well as returned, so later reads of
                    // that field reflect the latest check.
                    m_isMDBExist = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("MDBExistCheck", ex);
                // A connection or query failure is reported as "not found" instead of being
                // thrown, so false can mean either a missing database or an unreachable server.
                m_isMDBExist = false;
            }
            return m_isMDBExist;
        }

        /// <summary>
        /// 無いテーブルを全て作成する
        /// </summary>
        private void CreateAllTables()
        {
            // One connection serves every table, and there is no catch here. The first CREATE or
            // INSERT that throws stops the loop, and the exception reaches NewSqlServerDBCreate or
            // VersionUpAddVTable.
            using (SqlConnection conn = new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut)))
            {
                conn.Open();
                // Tables are handled in m_tables order. No definition there contains a FOREIGN
                // KEY, so the order only decides which tables already exist if a failure stops the
                // loop partway.
                for (int i = 0; i < m_tables.Length; i++)
                {
                    ExecuteCreateTable(conn, m_tables[i][0]);
                }
            }
        }

        /// <summary>
        /// テーブルが無ければ作成する
        /// </summary>
        private void ExecuteCreateTable(SqlConnection conn, string table)
        {
            // OBJECT_ID gets the dbo-qualified name and sys.objects is matched by id alone, so any
            // dbo object with that name counts as present, not only a table.
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID(@table)", conn);
            cmd.Parameters.AddWithValue("@table", "dbo." + table);
            if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
            {
                // An existing table is left as it is. Its columns are not compared with the
                // definition and the seed rows below are not inserted again; column changes to
                // existing tables are made with ColumnAdd.
                return;
            }

            // The DDL is found by scanning m_tables for the name. Each name must therefore be
            // unique and match the bracketed name in its CREATE TABLE text, and a name that is not
            // in the array creates nothing.
            for (int i = 0; i < m_tables.Length; i++)
            {
                if (m_tables[i][0] == table)
                {
                    new SqlCommand(m_tables[i][1], conn).ExecuteNonQuery();
                    // 1行だけのテーブルは初期行を作る
                    if (table == "警報状態")
                    {
                        // The single row with No = 1 is the one that the alarm-state read and
                        // updates address. Those updates also insert it when it is missing.
                        new SqlCommand("INSERT INTO [警報状態] ([No], [フラッシング状態], [警報更新回数]) VALUES (1, 0, 0)", conn).ExecuteNonQuery();
                    }
                    else if (table == "画面設定")
                    {
                        // Seeds one 画面設定 row with fixed values. Like the row above, it is written
                        // only when the table is created in this same call.
                        new SqlCommand("INSERT INTO [画面設定] ([画面名称], [グループ]) VALUES (N'トレンドグラフ設定', 4095)", conn).ExecuteNonQuery();
                    }
                    // Stops after the first matching entry, so only one CREATE TABLE runs for each
                    // name.
                    return;
                }
            }
        }

        /// <summary>
        /// 列が無ければ追加する
        /// </summary>
        private void ColumnAdd(string table, string column, string definition)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut)))
                {
                    conn.Open();
                    // Uses the same existence pattern as the tables: the column is looked up in
                    // sys.columns under the dbo-qualified table, which makes each ColumnAdd call
                    // repeatable.
                    SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID(@table) AND name = @column", conn);
                    cmd.Parameters.AddWithValue("@table", "dbo." + table);
                    cmd.Parameters.AddWithValue("@column", column);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    {
                        return;
                    }
                    // The definition text is appended as given after the bracketed column name, so
                    // it carries the type, the nullability and any DEFAULT.
                    new SqlCommand("ALTER TABLE [" + table + "] ADD [" + column + "] " + definition, conn).ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, including a missing table, which leaves the
                // count at 0 and makes the ALTER fail. The caller gets no signal that the column
                // was not added.
                m_debug.DebugLog("ColumnAdd", ex);
            }
        }

        /// <summary>
        /// 送信器設定に MSPL の有無の列を追加する
        /// </summary>
        public void TransmitterSettingColumnAdd()
        {
            // In SQL Server, adding a nullable column with DEFAULT 0 and no WITH VALUES leaves
            // existing rows NULL in MSPL. Only rows inserted later that omit the column get 0.
            ColumnAdd("送信器設定", "MSPL", "bit NULL DEFAULT 0");
        }

        /// <summary>
        /// トレンドグラフ設定に下面色の列を追加する
        /// </summary>
        public void GraphColumnAdd()
        {
            // The new column has no default, so existing rows and new rows hold NULL until a value
            // is written.
            ColumnAdd("トレンドグラフ設定", "下面色", "int NULL");
        }

        /// <summary>
        /// バージョンアップで増えたテーブルを追加する（復元した旧データベース用）
        /// </summary>
        public void VersionUpAddVTable()
        {
            try
            {
                // Reuses the table walk. Tables already present are skipped, so only the tables
                // missing from a restored database are created, and 警報状態 or 画面設定 get their seed
                // row only if they are among those.
                CreateAllTables();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("VersionUpAddVTable", ex);
            }
        }
        #endregion

        #region 初期データ登録
        /// <summary>
        /// 初期設定（ウィザード結果）を登録する
        /// 終了時に IsUpdateStartStop を落とす（スレッド実行用）
        /// </summary>
        public void InsertDataBase()
        {
            // The four steps run in this order. An exception in one skips the rest; for example, a
            // failure in InsertMailAddress leaves the group report settings unwritten.
            try
            {
                // 設定データ
                InsertSettingData();
                // 更新時のみの項目も登録しておく
                UpdateSettingData(m_data.PC);
                // メールアドレス
                InsertMailAddress();
                // グループ日報月報
                GroupReportSettingUpdate(m_data.Group);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertDataBase", ex);
            }
            finally
            {
                // Cleared in finally, so m_isUpdateStartStop drops whether or not registration
                // succeeded.
                m_isUpdateStartStop = false;
            }
        }
        #endregion
    }
}

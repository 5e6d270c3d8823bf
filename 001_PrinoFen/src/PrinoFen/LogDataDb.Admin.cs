/*
 * Runs SQL Server maintenance for the database chosen by DbType: full or differential backups
 * (optionally encrypted through a temporary file), certificate export, listing and restoring
 * backup sets, index maintenance and size reporting. Backup and restore connect without a catalog
 * through ConnectionInstance, which also records the target name that KillUser reads, and they
 * forward STATS progress through OnInfoMessage. Most methods catch every exception, log it, and
 * report failure as an error string or false, or only log it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace PrinoFen
{
    /// <summary>
    /// バックアップ・復元・インデックス・容量
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region 定数
        // 進捗通知の間隔（%）
        const int BACKUP_STATS = 10;
        // 証明書名
        const string SQLSERVERCERTIFICATE = "MD8EthCertificate";
        #endregion

        #region バックアップ
        /// <summary>
        /// 完全バックアップ
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        public string BackupDB(string path)
        {
            return BackupDB(path, true);
        }

        /// <summary>
        /// バックアップ（完全はファイルを作り直し、差分は同じファイルへ追加）
        /// </summary>
        /// <param name="isFull">True = 完全, False = 差分</param>
        public string BackupDB(string path, bool isFull)
        {
            try
            {
                string dbname = DataBaseName();
                // ConnectionInstance sets no Initial Catalog, so the session starts in the login's
                // default database and the target database is named in the statement itself.
                using (SqlConnection conn = new SqlConnection(ConnectionInstance(dbname)))
                {
                    conn.Open();
                    // Subscribed after Open; SQL Server sends a progress message every
                    // BACKUP_STATS percent, which OnInfoMessage turns into percent events.
                    conn.InfoMessage += OnInfoMessage;
                    // INIT overwrites the backup sets already in the file. DIFFERENTIAL with
                    // NOINIT appends a set holding only the changes since the last full backup, so
                    // restoring a differential needs that full backup.
                    string with = isFull ? "INIT" : "DIFFERENTIAL, NOINIT";
                    // A database name cannot be a parameter, so it is bracketed with any ]
                    // doubled, while the path goes in as @path.
                    SqlCommand cmd = new SqlCommand("BACKUP DATABASE [" + dbname.Replace("]", "]]") + "] TO DISK = @path WITH " + with +
                        ", STATS = " + BACKUP_STATS.ToString(), conn);
                    // Zero removes the command timeout, since a backup can run far longer than the
                    // default 30 seconds.
                    cmd.CommandTimeout = 0;
                    // The path is opened by the SQL Server service on the server machine, so it
                    // must be reachable and writable from there.
                    cmd.Parameters.AddWithValue("@path", path);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("BackupDB", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// 暗号化バックアップ（一時ファイルへバックアップして暗号化）
        /// </summary>
        public string BackupDBEncryption(string path)
        {
            return BackupDBEncryption(path, true);
        }

        public string BackupDBEncryption(string path, bool isFull)
        {
            // The plain backup is written next to the target with a .tmp suffix, and only its
            // encrypted form is kept.
            string temp = path + ".tmp";
            try
            {
                string strerr = BackupDB(temp, isFull);
                // On backup failure the error is returned before encryption, and the finally block
                // still removes any partial temp file.
                if (strerr != string.Empty)
                {
                    return strerr;
                }
                clsCommonKey commonKey = new clsCommonKey();
                // EncryptFile reads the temp file and writes the result to path, using the key
                // returned by PSS.
                commonKey.EncryptFile(temp, path, PSS());
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("BackupDBEncryption", ex);
                return ex.Message;
            }
            finally
            {
                // Runs on success, error and exception alike. Because the temp file is removed
                // after each call, a differential written here starts a fresh temp file, and the
                // encrypted output holds only that differential set.
                if (File.Exists(temp))
                {
                    File.Delete(temp);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 証明書のバックアップ
        /// </summary>
        public string BackupCertificate(string path)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionInstance(DataBaseName())))
                {
                    conn.Open();
                    // Exports the certificate named by SQLSERVERCERTIFICATE to @path; the same
                    // server-side path rule applies as for the database backup.
                    SqlCommand cmd = new SqlCommand("BACKUP CERTIFICATE [" + SQLSERVERCERTIFICATE + "] TO FILE = @path", conn);
                    cmd.Parameters.AddWithValue("@path", path);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("BackupCertificate", ex);
                return ex.Message;
            }
            return string.Empty;
        }
        #endregion

        #region 復元
        /// <summary>
        /// バックアップファイルのバックアップセット一覧（Position, BackupFinishDate, CompressedBackupSize ...）
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        public string ReadHeaderbackUpFile(string path, ref DataTable tb)
        {
            // RESTORE HEADERONLY returns one row per backup set in the file; its Position column
            // is the pos value that RestoreDB expects.
            return RestoreOnly("RESTORE HEADERONLY FROM DISK = @path", path, ref tb);
        }

        /// <summary>
        /// バックアップファイル内のファイル一覧（LogicalName, FileGroupName ...）
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        public string ReadFileListOnlybackUpFile(string path, ref DataTable tb)
        {
            // The LogicalName values from this list are what RestoreDB takes as mdf and ldf.
            return RestoreOnly("RESTORE FILELISTONLY FROM DISK = @path", path, ref tb);
        }

        private string RestoreOnly(string sql, string path, ref DataTable tb)
        {
            try
            {
                DataTable dt = new DataTable();
                using (SqlConnection conn = new SqlConnection(ConnectionInstance(DataBaseName())))
                {
                    // The connection is never opened here; SqlDataAdapter.Fill opens it and closes
                    // it again.
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandTimeout = 0;
                    cmd.Parameters.AddWithValue("@path", path);
                    new SqlDataAdapter(cmd).Fill(dt);
                }
                // tb is replaced only after Fill succeeds, so on error the caller's table is left
                // as it was.
                tb = dt;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("RestoreOnly", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// 復元（バックアップセット pos を DbType のデータベースへ、ファイルはバックアップ時の場所）
        /// </summary>
        public bool RestoreDB(string path, int pos)
        {
            return RestoreDB(path, pos, string.Empty, string.Empty);
        }

        /// <summary>
        /// 復元（論理名指定時は運用データベースと別の物理ファイルへ移す）
        /// </summary>
        /// <param name="mdf">データファイルの論理名</param>
        /// <param name="ldf">ログファイルの論理名</param>
        public bool RestoreDB(string path, int pos, string mdf, string ldf)
        {
            try
            {
                string dbname = DataBaseName();
                string[] files = null;
                // Both logical names must be given to move the files; if either is empty, the
                // restore keeps the physical paths recorded in the backup.
                if (mdf != string.Empty && ldf != string.Empty)
                {
                    files = RestoreFileNames();
                }

                // 自プロセスのプール中の接続も復元の妨げになるので解放する
                SqlConnection.ClearAllPools();
                // ConnectionInstance must run before KillUser, because it stores dbname in
                // m_DataBaseName, and that is the database whose sessions KillUser ends.
                using (SqlConnection conn = new SqlConnection(ConnectionInstance(dbname)))
                {
                    conn.Open();
                    conn.InfoMessage += OnInfoMessage;
                    // RESTORE needs exclusive use of the database, so other sessions on it are
                    // ended first; this session sits in the login's default database, not the
                    // target.
                    KillUser(conn);

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandTimeout = 0;
                    string sql = "RESTORE DATABASE [" + dbname.Replace("]", "]]") + "] FROM DISK = @path WITH FILE = @pos, ";
                    if (files != null)
                    {
                        sql += "MOVE @mdf TO @mdfpath, MOVE @ldf TO @ldfpath, ";
                        cmd.Parameters.AddWithValue("@mdf", mdf);
                        cmd.Parameters.AddWithValue("@mdfpath", files[0]);
                        cmd.Parameters.AddWithValue("@ldf", ldf);
                        cmd.Parameters.AddWithValue("@ldfpath", files[1]);
                    }
                    // REPLACE lets the restore overwrite an existing database even when the backup
                    // came from a different one; STATS reports progress through OnInfoMessage.
                    cmd.CommandText = sql + "REPLACE, STATS = " + BACKUP_STATS.ToString();
                    cmd.Parameters.AddWithValue("@path", path);
                    cmd.Parameters.AddWithValue("@pos", pos);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("RestoreDB", ex);
                // The exception is only logged, so callers learn only that the restore failed.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 復元先の物理ファイル名（運用データベースと同じフォルダの MD8Eth[n].mdf/.ldf、n は運用中の次）
        /// </summary>
        private string[] RestoreFileNames()
        {
            string[] main = GetPhysicalDatabaseName(SQLSERVERDATABASE);
            // folder keeps the trailing separator: for D:\Data\MD8Eth3.mdf, folder is D:\Data\ and
            // current is "3". A null path leaves both empty and gives bare file names. A file name
            // shorter than SQLSERVERDATABASE makes Substring throw, which RestoreDB catches.
            string folder = (main[0] == null) ? string.Empty : main[0].Substring(0, main[0].Length - Path.GetFileName(main[0]).Length);
            string current = (main[0] == null) ? string.Empty : Path.GetFileNameWithoutExtension(main[0]).Substring(SQLSERVERDATABASE.Length);
            int no;
            int.TryParse(current, out no);
            // The number cycles from 1 to 10: 3 gives 4, 9 gives 10 and 10 gives 1. An empty or
            // non-numeric suffix fails TryParse, leaves 0, and so gives 1.
            no = no % 10 + 1;

            return new string[] {
                folder + SQLSERVERDATABASE + no.ToString() + ".mdf",
                folder + SQLSERVERDATABASE + no.ToString() + ".ldf" };
        }
        #endregion

        #region インデックス・容量
        /// <summary>
        /// インデックスの再構築（fillfactor 1～100）、それ以外は再構成
        /// </summary>
        public void IndexRebuildReorganize(byte fillfactor)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut)))
                {
                    conn.Open();
                    for (int i = 0; i < m_tables.Length; i++)
                    {
                        string sql = "ALTER INDEX ALL ON [" + m_tables[i][0] + "] ";
                        // A fillfactor from 1 to 100 rebuilds each index with that page fill
                        // percentage; 0 or 101 to 255 reorganizes instead, which keeps the
                        // existing fill factor.
                        if (fillfactor >= 1 && fillfactor <= 100)
                        {
                            sql += "REBUILD WITH (FILLFACTOR = " + fillfactor.ToString() + ")";
                        }
                        else
                        {
                            sql += "REORGANIZE";
                        }
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandTimeout = 0;
                        // One shared connection runs the tables in order. An exception on any
                        // table ends the loop, so the later tables are skipped and the error is
                        // only logged.
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("IndexRebuildReorganize", ex);
            }
        }

        /// <summary>
        /// データベースの容量（MB）
        /// </summary>
        /// <param name="total">データとログの合計（MB）</param>
        /// <returns>データファイルの容量（MB）</returns>
        public float SqlGetDBSize(ref float total)
        {
            // sys.database_files describes the database named in the connection's catalog, which
            // follows DbType.
            DataTable dt = FillTable(new DataTable(), "SELECT [name], [physical_name], [size] FROM sys.database_files", m_dbtimeout.ndbSettingTimeOut);
            float data = 0f;
            total = 0f;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // size は 8KB ページ数
                float mb = Convert.ToSingle(dt.Rows[i]["size"]) * 8f / 1024f;
                // A file of 12800 pages counts as 12800 × 8 / 1024 = 100 MB.
                total += mb;
                // Files whose physical name ends in .ldf are treated as log and counted only in
                // total; every other file counts as data.
                if (!dt.Rows[i]["physical_name"].ToString().EndsWith(".ldf", StringComparison.OrdinalIgnoreCase))
                {
                    data += mb;
                }
            }
            return data;
        }
        #endregion
    }
}

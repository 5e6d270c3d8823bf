/*
 * Stores electronic record files as binary data in one table keyed by file name, and reads them
 * back, lists their metadata, renames them and deletes them. Each method runs one parameterized
 * query through ExecNonQuery, ExecScalar or FillTable, using the log read or write timeout. All
 * methods except FileSizeRead catch exceptions, log them through m_debug, and return an empty
 * result or the error message instead of throwing. The listing queries select only
 * FILEINFO_COLUMNS, so the file content itself is fetched only by FileRead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace PrinoFen
{
    /// <summary>
    /// 電子記録ファイル（バイナリ保存・読込・一覧・名称変更・削除）
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region 定数
        // 一覧で返す列（ファイルデータは含まない）
        const string FILEINFO_COLUMNS = "[ファイル名], [サイズ], [作成日時], [更新日時], [ファイル種別], [ファイルフォーマット], [作成手段], [年グループ], [月グループ], [日グループ]";
        #endregion

        #region 電子記録ファイル
        /// <summary>
        /// ファイルの登録（同名があれば内容を更新）
        /// </summary>
        /// <param name="name">登録するファイル名</param>
        /// <param name="size">サイズ</param>
        /// <param name="created">作成日時</param>
        /// <param name="type">ファイル種別（0 日報, 1 月報, 255 その他）</param>
        /// <param name="format">ファイルフォーマット</param>
        /// <param name="auto">作成手段（0 手動）</param>
        /// <param name="year">年グループ</param>
        /// <param name="month">月グループ</param>
        /// <param name="day">日グループ</param>
        /// <param name="path">内容を読むファイルのパス</param>
        /// <returns>登録したファイル名、空文字 = 失敗</returns>
        public string FileBinaryUpdate(string name, long size, DateTime created, int type, int format, int auto, int year, int month, int day, string path)
        {
            try
            {
                // The content comes from the file at path, while the size argument is stored as
                // given. The created time, type, format, creation mode and groups take effect only
                // when @@ROWCOUNT shows that no row with this name existed.
                byte[] data = File.ReadAllBytes(path);
                // 登録済みのファイル（署名の追加）は内容だけを更新し、種別と年月日グループはそのまま
                ExecNonQuery("UPDATE [電子記録ファイル] SET [サイズ] = @size, [更新日時] = @now, [ファイルデータ] = @data WHERE [ファイル名] = @name\r\n" +
                    "IF @@ROWCOUNT = 0\r\nINSERT INTO [電子記録ファイル] ([ファイル名], [サイズ], [作成日時], [更新日時], [ファイル種別], [ファイルフォーマット], " +
                    "[作成手段], [年グループ], [月グループ], [日グループ], [ファイルデータ]) " +
                    "VALUES (@name, @size, @created, @now, @type, @format, @auto, @year, @month, @day, @data)",
                    m_dbtimeout.ndbLogWriteTimeOut,
                    "@name", name, "@size", size, "@created", created, "@now", DateTime.Now, "@type", (short)type, "@format", (short)format,
                    "@auto", (short)auto, "@year", year, "@month", month, "@day", day, "@data", data);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("FileBinaryUpdate", ex);
                // Callers detect failure by the empty string, because success returns the name
                // they passed in.
                return string.Empty;
            }
            return name;
        }

        /// <summary>
        /// ファイル内容の読込（無ければ空）
        /// </summary>
        public void FileRead(string name, ref byte[] data)
        {
            try
            {
                // A null result and DBNull both become an empty array, so an empty array means
                // that no content was found, whatever the reason.
                object value = ExecScalar("SELECT [ファイルデータ] FROM [電子記録ファイル] WHERE [ファイル名] = @name", m_dbtimeout.ndbLogReadTimeOut, "@name", name);
                data = (value == null || value == DBNull.Value) ? new byte[0] : (byte[])value;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("FileRead", ex);
                // data is assigned on the error path too, so the ref argument never keeps the
                // value it was passed with.
                data = new byte[0];
            }
        }

        /// <summary>
        /// ファイルの削除
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        public string FileDelete(string name)
        {
            try
            {
                // A name with no matching row deletes nothing and still returns success.
                ExecNonQuery("DELETE FROM [電子記録ファイル] WHERE [ファイル名] = @name", m_dbtimeout.ndbLogWriteTimeOut, "@name", name);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("FileDelete", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// ファイル名の変更（署名済みの印など）
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        public string FileNameUpdate(string oldname, string newname)
        {
            try
            {
                // The update time changes together with the name. An old name with no row changes
                // nothing and still returns the empty success string.
                ExecNonQuery("UPDATE [電子記録ファイル] SET [ファイル名] = @new, [更新日時] = @now WHERE [ファイル名] = @old", m_dbtimeout.ndbLogWriteTimeOut,
                    "@old", oldname, "@new", newname, "@now", DateTime.Now);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("FileNameUpdate", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// 先頭が一致するファイル名の一覧（連番決定用）
        /// </summary>
        public DataTable FileNameCheck(string prefix)
        {
            // A null prefix throws inside the try, so it yields an empty table.
            try
            {
                // LIKE の特殊文字はエスケープする
                string pattern = prefix.Replace("!", "!!").Replace("[", "![").Replace("%", "!%").Replace("_", "!_") + "%";
                // '!' is doubled first, so the escape characters added afterwards are not escaped
                // again. For example, the prefix "Log_1" becomes "Log!_1%", where the underscore
                // matches only itself and the trailing % matches any name that starts with the
                // prefix.
                return FillTable(new DataTable(), "SELECT [ファイル名] FROM [電子記録ファイル] WHERE [ファイル名] LIKE @pattern ESCAPE '!'",
                    m_dbtimeout.ndbLogReadTimeOut, "@pattern", pattern);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("FileNameCheck", ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// 全ファイルの情報
        /// </summary>
        public DataTable FileInfoRead()
        {
            try
            {
                // Sorted by creation time, oldest first; the result has no file content column.
                return FillTable(new DataTable(), "SELECT " + FILEINFO_COLUMNS + " FROM [電子記録ファイル] ORDER BY [作成日時]", m_dbtimeout.ndbLogReadTimeOut);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("FileInfoRead", ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// 種別・年のファイルの情報
        /// </summary>
        public DataTable FileInfoYearRead(int type, int year)
        {
            try
            {
                // The type is sent as a short, the same way FileBinaryUpdate writes it.
                return FillTable(new DataTable(), "SELECT " + FILEINFO_COLUMNS + " FROM [電子記録ファイル] WHERE [ファイル種別] = @type AND [年グループ] = @year ORDER BY [作成日時]",
                    m_dbtimeout.ndbLogReadTimeOut, "@type", (short)type, "@year", year);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("FileInfoYearRead", ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// 種別・年月のファイルの情報
        /// </summary>
        public DataTable FileInfoMonthRead(int type, int year, int month)
        {
            try
            {
                // Same as the year query with the month group added; the day group is not
                // filtered.
                return FillTable(new DataTable(), "SELECT " + FILEINFO_COLUMNS + " FROM [電子記録ファイル] WHERE [ファイル種別] = @type AND [年グループ] = @year AND [月グループ] = @month ORDER BY [作成日時]",
                    m_dbtimeout.ndbLogReadTimeOut, "@type", (short)type, "@year", year, "@month", month);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("FileInfoMonthRead", ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// 保存ファイルの合計サイズ（バイト）
        /// </summary>
        public long FileSizeRead()
        {
            // There is no try block here, so a database error reaches the caller, unlike the other
            // methods in this file.
            object value = ExecScalar("SELECT SUM([サイズ]) FROM [電子記録ファイル]", m_dbtimeout.ndbLogReadTimeOut);
            // SUM over an empty table gives NULL, which is returned as 0.
            return (value == null || value == DBNull.Value) ? 0 : Convert.ToInt64(value);
        }
        #endregion
    }
}

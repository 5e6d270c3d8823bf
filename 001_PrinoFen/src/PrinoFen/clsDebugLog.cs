/*
 * Appends timestamped error, debug and operation entries to one text file under the user's
 * application-data folder. Every public method ends in the static Write, which serializes writers
 * with a shared lock, creates the folder if needed and appends in UTF-8.
 */
using System;
using System.IO;
using System.Text;

namespace PrinoFen
{
    /// <summary>
    /// エラー・デバッグログ
    /// 設定フォルダの Log\DebugLog.txt に日時付きで追記する（frmLogSave が保存するログ）。
    /// </summary>
    public class clsDebugLog
    {
        #region "定数"
        /// <summary>ログファイル名</summary>
        public const string LOGFILE = "DebugLog.txt";
        #endregion

        #region "変数宣言"
        /// <summary>書き込みの排他</summary>
        private static readonly object m_lock = new object();
        #endregion

        #region "public プロパティ"
        /// <summary>ログフォルダ（アプリケーションデータ\CHINO\MDSeries8\Log）</summary>
        public static string LogFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CHINO", "MDSeries8", "Log"); }
        }
        #endregion

        #region "public メソッド"
        /// <summary>例外の記録（発生場所付き）</summary>
        public void DebugLog(string where, Exception ex)
        {
            // ex must not be null: ToString runs here, outside Write's try block, so a null would
            // throw to the caller.
            Write("ERROR", where, ex.ToString());
        }

        /// <summary>例外の記録</summary>
        public void DebugLog(Exception ex)
        {
            // TargetSite is null for an exception that was never thrown, and in that case the
            // location is left empty.
            Write("ERROR", ex.TargetSite != null ? ex.TargetSite.Name : string.Empty, ex.ToString());
        }

        /// <summary>エラー内容の記録</summary>
        public void DebugLog(string where, string text)
        {
            DebugLog(where, text, true);
        }

        /// <summary>内容の記録（iserror が false ならデバッグ情報として記録）</summary>
        public void DebugLog(string where, string text, bool iserror)
        {
            Write(iserror ? "ERROR" : "DEBUG", where, text);
        }

        /// <summary>動作の記録</summary>
        public void LogWrite(string title, string text)
        {
            Write("LOG", title, text);
        }
        #endregion

        #region "内部処理"
        /// <summary>ログファイルへの追記（書けない時は何もしない）</summary>
        private static void Write(string kind, string where, string text)
        {
            // Any failure, such as a locked file, is swallowed, so logging never throws into the
            // caller.
            try
            {
                // The lock is static, so entries from every instance and thread are appended one
                // at a time and never interleave.
                lock (m_lock)
                {
                    Directory.CreateDirectory(LogFolder);
                    // Each entry is two CRLF-terminated lines. The first holds the time to the
                    // millisecond, the kind in brackets and the location; the second holds the
                    // text.
                    File.AppendAllText(Path.Combine(LogFolder, LOGFILE),
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " [" + kind + "] " + where + "\r\n" + text + "\r\n",
                        Encoding.UTF8);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}

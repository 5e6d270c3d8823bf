/*
 * Appends text to a file under clsDebugLog.LogFolder and creates the folder first. One static lock
 * makes writes from every instance and thread take turns. Any failure, including a null path, is
 * swallowed, so a write can be lost without the caller knowing.
 */
using System;
using System.IO;
using System.Text;

namespace PrinoFen
{
    /// <summary>
    /// 収録データ収集のログ（ログフォルダ内のファイルへ追記）
    /// </summary>
    public class clsLogFile
    {
        /// <summary>書き込みの排他</summary>
        private static readonly object m_lock = new object();

        /// <summary>
        /// ログフォルダ（clsDebugLog.LogFolder）からの相対パス（"/LogCollect.txt" など）のファイルへ追記する
        /// </summary>
        public void FiletWrite(string path, string text)
        {
            try
            {
                lock (m_lock)
                {
                    Directory.CreateDirectory(clsDebugLog.LogFolder);
                    // Leading separators are trimmed because Path.Combine returns a rooted second
                    // part unchanged, so "/LogCollect.txt" becomes LogCollect.txt inside
                    // LogFolder.
                    File.AppendAllText(Path.Combine(clsDebugLog.LogFolder, path.TrimStart('/', '\\')), text, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

/*
 * Reads and writes single key values in INI text files encoded as Shift_JIS. Each call reads the
 * whole file into lines. Read scans the first section whose name matches and returns the first
 * matching key; Write edits or inserts one line and then rewrites the whole file. Section and key
 * names match regardless of case, and lines starting with ';' are treated as comments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PrinoFen
{
    /// <summary>
    /// INIファイルの読み書き（GetPrivateProfileString / WritePrivateProfileString と同じ形式、Shift_JIS）
    /// </summary>
    public class clsIni
    {
        /// <summary>文字コード</summary>
        private static readonly Encoding m_enc = Encoding.GetEncoding("Shift_JIS");

        // ==================================
        // 読み込み
        //
        // 引数 : section セクション、key キー、path ファイル
        // 戻り値 : <i>値（無い時は空文字）</i>
        // ==================================
        public string Read(string section, string key, string path)
        {
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            string[] lines = File.ReadAllLines(path, m_enc);
            int start = FindSection(lines, section);
            if (start < 0)
            {
                return string.Empty;
            }
            // The scan stops at the next section header, so a key in a later section is never
            // returned. If a key appears twice, its first value is returned.
            for (int i = start + 1; i < lines.Length && !IsSection(lines[i]); i++)
            {
                string name;
                string value;
                if (SplitKey(lines[i], out name, out value) && string.Equals(name, key, StringComparison.OrdinalIgnoreCase))
                {
                    return value;
                }
            }
            return string.Empty;
        }

        // ==================================
        // 書き込み
        //
        // 引数 : section セクション、key キー、value 値、path ファイル
        // 戻り値 : なし
        // 備考 : ファイル、セクション、キーが無ければ追加する
        // ==================================
        public void Write(string section, string key, string value, string path)
        {
            List<string> lines = new List<string>();
            if (File.Exists(path))
            {
                lines.AddRange(File.ReadAllLines(path, m_enc));
            }
            int start = FindSection(lines.ToArray(), section);
            if (start < 0)
            {
                // A missing section is appended at the very end of the file, together with its
                // first key.
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = start + 1;
                bool found = false;
                for (; end < lines.Count && !IsSection(lines[end]); end++)
                {
                    string name;
                    string old;
                    if (SplitKey(lines[end], out name, out old) && string.Equals(name, key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The whole line is replaced with key=value, so the old spacing, the old
                        // key's letter case and any quotes are not kept.
                        lines[end] = key + "=" + value;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    // セクションの最後の値の後ろに追加する
                    int pos = end;
                    // Backs up over blank lines so the new key lands after the section's last
                    // non-blank line. For example, with the lines [A], x=1, a blank line and [B],
                    // end is 3 and pos becomes 2, so y=v is inserted between x=1 and the blank
                    // line.
                    while (pos > start + 1 && lines[pos - 1].Trim() == string.Empty)
                    {
                        pos--;
                    }
                    lines.Insert(pos, key + "=" + value);
                }
            }
            File.WriteAllLines(path, lines.ToArray(), m_enc);
        }

        #region "内部処理"
        private static bool IsSection(string line)
        {
            string s = line.Trim();
            return s.StartsWith("[") && s.EndsWith("]");
        }

        private static int FindSection(string[] lines, string section)
        {
            for (int i = 0; i < lines.Length; i++)
            {
                string s = lines[i].Trim();
                // The section text is trimmed inside the brackets, so "[ A ]" matches "A".
                if (IsSection(s) && string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static bool SplitKey(string line, out string name, out string value)
        {
            int pos = line.IndexOf('=');
            name = pos < 0 ? string.Empty : line.Substring(0, pos).Trim();
            value = pos < 0 ? string.Empty : line.Substring(pos + 1).Trim();
            // Surrounding double quotes are removed only when both are present; a lone quote is
            // kept.
            if (value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\""))
            {
                value = value.Substring(1, value.Length - 2);
            }
            // Lines without '=' and comment lines return false, but name and value are still set.
            return pos >= 0 && !line.TrimStart().StartsWith(";");
        }
        #endregion
    }
}

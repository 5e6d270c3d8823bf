// T-SQL の字句解析、文の区切り、SQLite への書き換え
using System.Globalization;
using System.Text;

namespace SqlServerStub
{
    /// <summary>
    /// Tokenizes T-SQL text, splits the tokens into statements that carry their IF/ELSE/BEGIN..END
    /// conditions, and rewrites the tokens as SQLite SQL for the session.
    /// </summary>
    enum TK { Word, Quoted, Str, Num, Hex, Var, Op, LP, RP, Comma, Dot, Semi }

    sealed class Tok
    {
        public TK K;
        public string V;
        public Tok(TK k, string v) { K = k; V = v; }
        public bool Is(string w) => K == TK.Word && string.Equals(V, w, StringComparison.OrdinalIgnoreCase);
        public string U => V.ToUpperInvariant();
        public override string ToString() => V;
    }

    sealed class Stmt
    {
        public List<Tok> T = new List<Tok>();
        public Stmt If;        // この文を実行する条件（IF 文）
        public bool Else;      // ELSE 側
        public bool? Result;   // IF 文の評価結果
        public string W => T.Count > 0 && T[0].K == TK.Word ? T[0].U : "";
        public string W2 => T.Count > 1 && T[1].K == TK.Word ? T[1].U : "";
    }

    static class TSql
    {
        public const string NOW = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
        static readonly HashSet<string> STARTERS = new HashSet<string> {
            "SELECT", "INSERT", "UPDATE", "DELETE", "IF", "USE", "EXEC", "EXECUTE", "CREATE", "ALTER", "DROP",
            "BACKUP", "RESTORE", "DBCC", "KILL", "SET", "DECLARE", "TRUNCATE", "PRINT" };
        static readonly HashSet<string> HINTS = new HashSet<string> {
            "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "READPAST" };

        #region 字句
        public static List<Tok> Tokenize(string s)
        {
            var res = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == close)
                        {
                            if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    if (i >= n) throw new SqlError(105, $"Unclosed quotation mark after the character string '{sb}'.");
                    i++;
                    res.Add(new Tok(c == '\'' ? TK.Str : TK.Quoted, sb.ToString()));
                    continue;
                }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    int st = i + 2; i = st;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                    res.Add(new Tok(TK.Hex, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E'))
                    {
                        int j = i + 1;
                        if (j < n && (s[j] == '+' || s[j] == '-')) j++;
                        if (j < n && char.IsDigit(s[j])) { i = j; while (i < n && char.IsDigit(s[i])) i++; }
                    }
                    res.Add(new Tok(TK.Num, s.Substring(st, i - st)));
                    continue;
                }
                if (c == '@' || IsIdent(c))
                {
                    int st = i;
                    i++;
                    while (i < n && (IsIdent(s[i]) || char.IsDigit(s[i]) || s[i] == '@' || s[i] == '$')) i++;
                    res.Add(new Tok(c == '@' ? TK.Var : TK.Word, s.Substring(st, i - st)));
                    continue;
                }
                switch (c)
                {
                    case '(': res.Add(new Tok(TK.LP, "(")); i++; continue;
                    case ')': res.Add(new Tok(TK.RP, ")")); i++; continue;
                    case ',': res.Add(new Tok(TK.Comma, ",")); i++; continue;
                    case '.': res.Add(new Tok(TK.Dot, ".")); i++; continue;
                    case ';': res.Add(new Tok(TK.Semi, ";")); i++; continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "!<" || two == "!>" || two == "||")
                {
                    res.Add(new Tok(TK.Op, two)); i += 2; continue;
                }
                res.Add(new Tok(TK.Op, c.ToString()));
                i++;
            }
            return res;
        }

        static bool IsIdent(char c) => char.IsLetter(c) || c == '_' || c == '#' || c > 0x7F && !char.IsWhiteSpace(c) && !char.IsPunctuation(c);
        #endregion

        #region 文の区切り
        // ';' と文頭のキーワードで文に分け、IF / ELSE / BEGIN..END の条件を付ける
        public static List<Stmt> Split(List<Tok> toks)
        {
            var res = new List<Stmt>();
            var blocks = new Stack<(Stmt, bool)>();
            Stmt cur = null, pendingIf = null, lastIf = null;
            bool pendingElse = false;
            int depth = 0;
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                if (depth == 0 && (t.K == TK.Word || t.K == TK.Semi))
                {
                    string u = t.K == TK.Word ? t.U : ";";
                    bool tran = u == "BEGIN" && i + 1 < toks.Count && (toks[i + 1].Is("TRAN") || toks[i + 1].Is("TRANSACTION"));
                    // GO is treated as a statement separator inside the text, whereas SQL Server
                    // has no GO statement, since GO is a batch separator used by client tools.
                    bool structural = u == "GO" || u == ";" || u == "ELSE" || (u == "BEGIN" && !tran) || (u == "END" && blocks.Count > 0);
                    bool starter = structural || IsStarter(u, cur, i > 0 ? toks[i - 1] : null);
                    if (starter && cur != null && cur.W == "IF" && u != ";")
                    {
                        pendingIf = lastIf = cur; pendingElse = false;
                    }
                    if (starter) cur = null;
                    if (structural)
                    {
                        if (u == "ELSE") { pendingIf = lastIf; pendingElse = true; }
                        else if (u == "BEGIN")
                        {
                            var b = pendingIf != null ? (pendingIf, pendingElse) : blocks.Count > 0 ? blocks.Peek() : ((Stmt)null, false);
                            blocks.Push(b);
                            pendingIf = null;
                        }
                        else if (u == "END") blocks.Pop();
                        continue;
                    }
                }
                if (cur == null)
                {
                    cur = new Stmt();
                    res.Add(cur);
                    if (pendingIf != null) { cur.If = pendingIf; cur.Else = pendingElse; pendingIf = null; }
                    else if (blocks.Count > 0) (cur.If, cur.Else) = blocks.Peek();
                }
                cur.T.Add(t);
                if (t.K == TK.LP) depth++;
                else if (t.K == TK.RP) depth--;
            }
            return res;
        }

        static bool IsStarter(string u, Stmt cur, Tok prev)
        {
            if (!STARTERS.Contains(u) || cur == null) return STARTERS.Contains(u);
            string w = cur.W;
            if (w == "IF" && prev != null && prev.K == TK.Op) return false;
            switch (u)
            {
                case "SELECT":
                    if (w == "INSERT" && !cur.T.Exists(x => x.Is("VALUES"))) return false;
                    if (w == "CREATE") return false;
                    if (prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) return false;
                    return true;
                case "SET": return w != "UPDATE" && w != "ALTER";
                case "DROP": return w != "ALTER";
                case "UPDATE": case "DELETE": return !(prev != null && prev.Is("ON"));
                default: return true;
            }
        }
        #endregion

        #region 書き換え
        public static string Ident(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";
        public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

        // 名前の字句（識別子か文字列）の値
        public static string Name(Tok t) => t.V;

        // "dbo.t" "[dbo].[t]" "master..t" を最後の名前にする（OBJECT_ID などの文字列にも使う）
        public static string ObjName(string s)
        {
            if (s == null) return null;
            var parts = Tokenize(s).Where(t => t.K != TK.Dot).Select(t => t.V).ToList();
            return parts.Count == 0 ? s : parts[^1];
        }

        // 表名（[dbo].[t] など）を読み進めて名前を返す
        public static string ReadName(List<Tok> t, ref int i)
        {
            string name = t[i].V;
            while (i + 2 < t.Count && t[i + 1].K == TK.Dot)
            {
                i += t[i + 2].K == TK.Dot ? 2 : 1;
                if (i + 1 < t.Count) { i++; name = t[i].V; }
            }
            i++;
            return name;
        }

        sealed class Frame { public int Depth; public string Close; public string Limit; public bool Cast; }

        // 文（または式）の字句を SQLite の文にする。@引数は @p0.. に置き換え、used に元の名前を足す
        public static string Translate(List<Tok> t, Session s, List<string> used, int from = 0, int to = -1)
        {
            if (to < 0) to = t.Count;
            var o = new List<string>();
            var frames = new List<Frame>();
            int depth = 0;
            for (int i = from; i < to; i++)
            {
                var k = t[i];
                Tok next = i + 1 < to ? t[i + 1] : null, next2 = i + 2 < to ? t[i + 2] : null;
                switch (k.K)
                {
                    case TK.Word:
                    case TK.Quoted:
                        {
                            string u = k.U;
                            if (u == "DBO" && next?.K == TK.Dot) { i++; continue; }
                            if (u == "MASTER" && next?.K == TK.Dot)
                            {
                                // master..sysprocesses / master.sys.x は一時表・一時ビュー、master..sysdatabases は master の表
                                int j = i + 1;
                                while (j < to && (t[j].K == TK.Dot || t[j].Is("DBO"))) j++;
                                if (j < to && !(t[j].Is("SYSPROCESSES") || t[j].Is("SYS"))) o.Add("master .");
                                i = j - 1;
                                continue;
                            }
                            if (next?.K == TK.Dot && next2?.K == TK.Dot) { o.Add(Ident(k.V)); o.Add("."); i++; continue; }
                            if (k.K == TK.Quoted) { o.Add(Ident(k.V)); continue; }
                            if (u == "SYS" && next?.K == TK.Dot && next2 != null) { o.Add("sys_" + next2.V.ToLowerInvariant()); i += 2; continue; }
                            if (u == "TOP" && i > from && (t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT") || t[i - 1].Is("ALL")))
                            {
                                int j = i + 1;
                                string lim;
                                if (t[j].K == TK.LP) { int e = Match(t, j); lim = Translate(t, s, used, j + 1, e); j = e + 1; }
                                else { lim = Translate(t, s, used, j, j + 1); j++; }
                                // PERCENT and WITH TIES are dropped, so TOP 10 PERCENT gives at
                                // most 10 rows and tied rows beyond the limit are left out, unlike
                                // SQL Server.
                                if (j < to && t[j].Is("PERCENT")) j++;
                                if (j < to && t[j].Is("WITH") && j + 1 < to && t[j + 1].Is("TIES")) j += 2;
                                frames.Add(new Frame { Depth = depth, Limit = lim });
                                i = j - 1;
                                continue;
                            }
                            // Table hints such as NOLOCK are removed here and have no effect,
                            // while SQL Server applies them.
                            if (u == "WITH" && next?.K == TK.LP && next2 != null && HINTS.Contains(next2.U)) { i = Match(t, i + 1); continue; }
                            if (u == "COLLATE" && next != null) { o.Add(next.U.Contains("_CS") || next.U.Contains("BIN") ? "COLLATE BINARY" : "COLLATE NOCASE"); i++; continue; }
                            if (u == "CURRENT_TIMESTAMP") { o.Add(NOW); continue; }
                            if (u == "AS" && next != null && frames.Count > 0 && frames[^1].Cast && frames[^1].Depth == depth)
                            {
                                o.Add("AS"); o.Add(SqliteType(next.V)); i++;
                                if (i + 1 < to && t[i + 1].K == TK.LP) i = Match(t, i + 1);
                                continue;
                            }
                            if (next?.K == TK.LP)
                            {
                                string fn = Function(t, ref i, s, frames, depth + 1, next2);
                                if (fn != null) { o.Add(fn); if (t[i].K != TK.RP) depth++; continue; }
                            }
                            o.Add(k.V);
                            continue;
                        }
                    case TK.Str: o.Add(Lit(k.V)); continue;
                    case TK.Num: o.Add(k.V); continue;
                    case TK.Hex: o.Add("X'" + (k.V.Length % 2 == 1 ? "0" : "") + k.V + "'"); continue;
                    case TK.Var:
                        o.Add(Variable(k.V, s, used));
                        continue;
                    case TK.Op:
                        // '+' becomes string concatenation only when a neighbouring token is a
                        // string literal or a string parameter; SQL Server decides by the operand
                        // types, so two string columns joined with '+' are not concatenated here.
                        if (k.V == "+" && (IsStr(i > from ? t[i - 1] : null, s) || IsStr(next, s))) o.Add("||");
                        else if (k.V == "!<") o.Add(">=");
                        else if (k.V == "!>") o.Add("<=");
                        else o.Add(k.V);
                        continue;
                    case TK.LP: depth++; o.Add("("); continue;
                    case TK.RP:
                        {
                            string close = ")";
                            for (int f = frames.Count - 1; f >= 0 && frames[f].Depth >= depth; f--)
                            {
                                var fr = frames[f];
                                frames.RemoveAt(f);
                                if (fr.Limit != null) o.Add("LIMIT " + fr.Limit);
                                else if (fr.Close != null && fr.Depth == depth) close = fr.Close;
                            }
                            depth--;
                            o.Add(close);
                            continue;
                        }
                    case TK.Comma: o.Add(","); continue;
                    case TK.Dot: o.Add("."); continue;
                    case TK.Semi: continue;
                }
            }
            foreach (var fr in frames.Where(f => f.Limit != null && f.Depth == 0)) o.Add("LIMIT " + fr.Limit);
            return string.Join(" ", o);
        }

        static bool IsStr(Tok t, Session s) => t != null && (t.K == TK.Str || t.K == TK.Var && s.IsStringParam(t.V));

        static string Variable(string v, Session s, List<string> used)
        {
            switch (v.ToUpperInvariant())
            {
                case "@@ROWCOUNT": return s.RowCount.ToString(CultureInfo.InvariantCulture);
                case "@@IDENTITY": return "last_insert_rowid()";
                case "@@SPID": return s.Spid.ToString();
                case "@@VERSION": return Lit(Session.VERSIONTEXT);
                case "@@SERVERNAME": return Lit(Environment.MachineName + "\\" + Program.INSTANCE);
                case "@@SERVICENAME": return Lit(Program.INSTANCE);
                // @@TRANCOUNT and @@ERROR are always 0 here, whereas SQL Server reports the open
                // transaction count and the last error number; @@LANGUAGE is also fixed rather
                // than following the session language.
                case "@@TRANCOUNT": case "@@ERROR": return "0";
                case "@@LANGUAGE": return "'us_english'";
            }
            if (!s.HasParam(v)) throw new SqlError(137, $"Must declare the scalar variable \"{v}\".", 15);
            int idx = used.FindIndex(x => string.Equals(x, v, StringComparison.OrdinalIgnoreCase));
            if (idx < 0) { used.Add(v); idx = used.Count - 1; }
            return "@p" + idx;
        }

        static int Match(List<Tok> t, int lp)
        {
            int d = 0;
            for (int j = lp; j < t.Count; j++)
            {
                if (t[j].K == TK.LP) d++;
                else if (t[j].K == TK.RP && --d == 0) return j;
            }
            throw new SqlError(102, "Incorrect syntax near '('.", 15);
        }

        // 関数呼び出し。書き換えたら先頭の文字列を返し、i を '(' の位置（またはその先）まで進める
        static string Function(List<Tok> t, ref int i, Session s, List<Frame> frames, int argDepth, Tok arg1)
        {
            bool empty = arg1?.K == TK.RP;
            string u = t[i].U;
            void Closer(string c) => frames.Add(new Frame { Depth = argDepth, Close = c });
            switch (u)
            {
                case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP":
                    i += 2; return NOW;
                case "GETUTCDATE":
                    i += 2; return "strftime('%Y-%m-%d %H:%M:%f','now')";
                case "SCOPE_IDENTITY": case "IDENT_CURRENT":
                    // The table argument of IDENT_CURRENT is skipped, so it gives the connection's
                    // last inserted rowid, while SQL Server returns the last identity value of
                    // that table from any session.
                    i = Match(t, i + 1); return "last_insert_rowid()";
                case "ISNULL": i++; return "ifnull(";
                case "LEN": i++; return "length(";
                case "SUBSTRING": i++; return "substr(";
                case "COUNT_BIG": i++; return "count(";
                case "SERVERPROPERTY": i++; return "serverproperty(";
                case "OBJECT_ID":
                    i++; Closer("))"); return "(SELECT object_id FROM sys_objects WHERE name = objname(";
                case "DB_ID":
                    if (empty) { i += 2; return s.DbId.ToString(); }
                    i++; Closer("))"); return "(SELECT dbid FROM master.sysdatabases WHERE name = (";
                case "DB_NAME":
                    if (empty) { i += 2; return Lit(s.DbName); }
                    i++; Closer("))"); return "(SELECT name FROM master.sysdatabases WHERE dbid = (";
                case "CAST":
                    i++; frames.Add(new Frame { Depth = argDepth, Cast = true }); return "CAST(";
                case "CONVERT":
                    {
                        int j = i + 2;
                        string type = t[j].V.ToLowerInvariant();
                        j++;
                        if (t[j].K == TK.LP) { int e = Match(t, j); type += "(" + string.Join("", t.Skip(j + 1).Take(e - j - 1).Select(x => x.V)) + ")"; j = e + 1; }
                        i = j; // ',' まで読んだ
                        return "tsql_convert(" + Lit(type) + ",";
                    }
                case "DATEPART": case "DATEADD": case "DATEDIFF":
                    i += 2;
                    return "tsql_" + u.ToLowerInvariant() + "(" + Lit(t[i].V.ToLowerInvariant());
                case "YEAR": case "MONTH": case "DAY":
                    i++; return "tsql_datepart(" + Lit(u.ToLowerInvariant()) + ",";
            }
            return null;
        }

        public static string SqliteType(string type)
        {
            string u = type.ToUpperInvariant();
            if (u.Contains("INT") || u == "BIT") return "INTEGER";
            // DECIMAL, NUMERIC and MONEY become floating REAL, so exact decimal values can lose
            // precision, unlike in SQL Server.
            if (u == "REAL" || u == "FLOAT" || u == "DECIMAL" || u == "NUMERIC" || u.Contains("MONEY")) return "REAL";
            if (u.Contains("BINARY") || u == "IMAGE") return "BLOB";
            return "TEXT";
        }
        #endregion

        #region CREATE TABLE / ALTER TABLE ADD
        // 列定義を SQLite の列定義にする（宣言した型名は小文字でそのまま残す: 結果の型に使う）
        public static string Column(List<Tok> d, Session s, out string name, out bool identity, out bool nullable, out bool hasDefault, out bool pk)
        {
            name = d[0].V;
            identity = pk = hasDefault = false;
            nullable = true;
            int j = 1;
            string type = d[j].V.ToLowerInvariant();
            j++;
            if (j < d.Count && d[j].K == TK.LP)
            {
                int e = Match(d, j);
                type += "(" + string.Join(",", d.Skip(j + 1).Take(e - j - 1).Where(x => x.K != TK.Comma).Select(x => x.Is("MAX") ? "-1" : x.V)) + ")";
                j = e + 1;
            }
            var rest = new List<Tok>();
            bool collate = false;
            for (; j < d.Count; j++)
            {
                var k = d[j];
                // The seed and increment of IDENTITY(seed, increment) are skipped, so numbering
                // follows SQLite's AUTOINCREMENT rather than the declared values.
                if (k.Is("IDENTITY")) { identity = true; if (j + 1 < d.Count && d[j + 1].K == TK.LP) j = Match(d, j + 1); continue; }
                if (k.Is("PRIMARY") && j + 1 < d.Count && d[j + 1].Is("KEY")) { pk = true; j++; continue; }
                if (k.Is("CLUSTERED") || k.Is("NONCLUSTERED") || k.Is("ROWGUIDCOL") || k.Is("SPARSE")) continue;
                if (k.Is("CONSTRAINT")) { j++; continue; }
                if (k.Is("NOT") && j + 1 < d.Count && d[j + 1].Is("NULL")) nullable = false;
                if (k.Is("DEFAULT")) hasDefault = true;
                if (k.Is("COLLATE")) collate = true;
                rest.Add(k);
            }
            // Microsoft.Data.Sqlite は宣言 "real" を "REAL" と返し、式の列と見分けられないので "real4" と書く（REAL 親和性のまま）
            if (type == "real") type = "real4";
            string sql = Ident(name) + " " + (identity ? "integer PRIMARY KEY AUTOINCREMENT" : type);
            if (pk && !identity) sql += " PRIMARY KEY";
            sql += " " + Translate(rest, s, new List<string>());
            string bt = type.Split('(')[0];
            if (!collate && (bt.Contains("char") || bt.Contains("text") || bt == "sysname")) sql += " COLLATE NOCASE";
            return sql;
        }

        public static List<List<Tok>> SplitTop(List<Tok> t, int from, int to)
        {
            var res = new List<List<Tok>> { new List<Tok>() };
            int d = 0;
            for (int i = from; i < to; i++)
            {
                if (t[i].K == TK.LP) d++;
                else if (t[i].K == TK.RP) d--;
                if (t[i].K == TK.Comma && d == 0) { res.Add(new List<Tok>()); continue; }
                res[^1].Add(t[i]);
            }
            return res.Where(x => x.Count > 0).ToList();
        }

        public static string CreateTable(List<Tok> t, Session s)
        {
            int i = 2;
            string table = ReadName(t, ref i);
            if (i >= t.Count || t[i].K != TK.LP) throw new SqlError(102, $"Incorrect syntax near '{table}'.", 15);
            int e = Match(t, i);
            var defs = SplitTop(t, i + 1, e);
            var cols = new List<string>();
            var cons = new List<List<Tok>>();
            string identCol = null;
            foreach (var d in defs)
            {
                if (d[0].Is("CONSTRAINT") || d[0].Is("PRIMARY") || d[0].Is("UNIQUE") || d[0].Is("FOREIGN") || d[0].Is("CHECK")) { cons.Add(d); continue; }
                cols.Add(Column(d, s, out string n, out bool ident, out _, out _, out _));
                if (ident) identCol = n;
            }
            foreach (var c in cons)
            {
                var d = c.SkipWhile((x, k) => k < 2 && c[0].Is("CONSTRAINT")).ToList();
                if (d[0].Is("PRIMARY") || d[0].Is("UNIQUE"))
                {
                    int lp = d.FindIndex(x => x.K == TK.LP);
                    int rp = Match(d, lp);
                    var keys = d.Skip(lp + 1).Take(rp - lp - 1).Where(x => x.K == TK.Word || x.K == TK.Quoted).Where(x => !x.Is("ASC") && !x.Is("DESC")).Select(x => x.V).ToList();
                    if (identCol != null && keys.Count == 1 && keys[0] == identCol) continue;
                    string kind = d[0].Is("PRIMARY") && identCol == null ? "PRIMARY KEY" : "UNIQUE";
                    cols.Add(kind + " (" + string.Join(", ", keys.Select(Ident)) + ")");
                }
                else cols.Add(Translate(d, s, new List<string>()));
            }
            return "CREATE TABLE " + Ident(table) + " (" + string.Join(", ", cols) + ")";
        }
        #endregion
    }
}

// 1 接続（TDS セッション）: ログイン、バッチと RPC の実行、結果の返送
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    sealed class Session
    {
        public const string VERSIONTEXT = "Microsoft SQL Server 2019 (RTM) - " + Program.VERSION + " (X64) \n\tExpress Edition (64-bit) (stand-in)";
        static readonly Regex DATETEXT = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");

        readonly TcpClient m_tcp;
        TdsIO m_io;
        SqliteConnection m_conn;
        TdsWriter m_out;
        bool m_inProc, m_nocount, m_fmtonly;
        string m_loginDb = "master";
        Dictionary<string, object> m_params = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        HashSet<string> m_strParams = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public int Spid;
        public int DbId;
        public string DbName, App = "", Host = "";
        public long RowCount;

        public Session(TcpClient c) { m_tcp = c; Spid = Server.NewSpid(); }

        public bool HasParam(string n) => m_params.ContainsKey(n);
        public bool IsStringParam(string n) => m_strParams.Contains(n);
        public void Kill() { DbId = 0; try { m_tcp.Close(); } catch { } }

        #region 接続の流れ
        public void Run()
        {
            lock (Server.Sessions) Server.Sessions.Add(this);
            try
            {
                m_io = new TdsIO(m_tcp.GetStream());
                while (true)
                {
                    byte[] msg = m_io.Read(out byte type, out byte status);
                    if (msg == null) break;
                    switch (type)
                    {
                        case 0x12: Prelogin(); break;
                        case 0x10: if (!Login(msg)) return; break;
                        case 0x01:
                        case 0x03:
                            if ((status & 0x18) != 0) Reset();
                            else m_out = new TdsWriter();
                            if (type == 0x01)
                            {
                                var r = new TdsReader(msg);
                                r.SkipAllHeaders();
                                Batch(Encoding.Unicode.GetString(msg, r.Pos, msg.Length - r.Pos), false);
                            }
                            else Rpc(msg);
                            m_io.Send(0x04, m_out.ToArray());
                            break;
                        case 0x06:
                            m_out = new TdsWriter();
                            m_out.Done(0xFD, 0x20, 0);
                            m_io.Send(0x04, m_out.ToArray());
                            break;
                        default:
                            m_out = new TdsWriter();
                            // Transaction manager requests, which SqlClient sends for
                            // SqlConnection.BeginTransaction, also land here and get error 50000,
                            // while SQL Server handles them.
                            m_out.Message(true, 50000, 16, $"TDS message type 0x{type:X2} is not supported by this server.");
                            m_out.Done(0xFD, 0x02, 0);
                            m_io.Send(0x04, m_out.ToArray());
                            break;
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine($"session {Spid}: {e}"); }
            finally
            {
                lock (Server.Sessions) Server.Sessions.Remove(this);
                lock (Server.Lock) m_conn?.Dispose();
                m_tcp.Close();
            }
        }

        void Prelogin()
        {
            // VERSION, ENCRYPTION(NOT_SUP), INSTOPT, THREADID, MARS
            var w = new TdsWriter();
            byte[] data = { 15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 };
            int off = 5 * 5 + 1;
            (int tok, int len)[] opts = { (0, 6), (1, 1), (2, 1), (3, 0), (4, 1) };
            int pos = off;
            foreach (var (tok, len) in opts)
            {
                w.U8(tok); w.U8(pos >> 8); w.U8(pos); w.U8(0); w.U8(len);
                pos += len;
            }
            w.U8(0xFF);
            w.Bytes(data);
            m_io.Send(0x04, w.ToArray());
        }

        bool Login(byte[] msg)
        {
            var r = new TdsReader(msg);
            string Str(int at) { r.Pos = at; int ib = r.U16(), cch = r.U16(); r.Pos = ib; return r.Unicode(cch); }
            r.Pos = 4;
            uint tdsver = (uint)r.I32();
            int packet = r.I32();
            bool integrated = (msg[25] & 0x80) != 0;
            Host = Str(36);
            string user = Str(40);
            App = Str(48);
            string db = Str(68);
            m_out = new TdsWriter();
            Db d = null;
            lock (Server.Lock) d = Server.Find(string.IsNullOrEmpty(db) ? "master" : db);
            // Windows authentication and every login name other than sa fail with 18456 here,
            // whereas SQL Server accepts any login defined on the instance. A missing database
            // adds message 4060 before it.
            if (integrated || !string.Equals(user, "sa", StringComparison.OrdinalIgnoreCase) || d == null)
            {
                if (d == null) m_out.Message(true, 4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.");
                m_out.Message(true, 18456, 14, $"Login failed for user '{user}'.");
                m_out.Done(0xFD, 0x02, 0);
                m_io.Send(0x04, m_out.ToArray());
                return false;
            }
            m_loginDb = d.Name;
            lock (Server.Lock) Use(d);
            if (packet >= 512 && packet <= 32767) m_io.PacketSize = packet;
            m_out.Message(false, 5703, 0, "Changed language setting to us_english.");
            // The language and collation in the reply are fixed, whatever language the login asked
            // for. SQL Server honours the language sent in LOGIN7.
            m_out.EnvChange(2, "us_english", "");
            m_out.EnvChangeBytes(7, TdsWriter.COLLATION);
            m_out.EnvChange(4, m_io.PacketSize.ToString(), "4096");
            m_out.LoginAck();
            m_out.Done(0xFD, 0, 0);
            m_io.Send(0x04, m_out.ToArray());
            return true;
        }

        // プールからの再利用: ログイン時の状態に戻す
        void Reset()
        {
            m_out = new TdsWriter();
            // A reset puts back only NOCOUNT, FMTONLY and the current database. SQL Server's
            // connection reset also drops temporary objects and restores every other session
            // option.
            m_nocount = m_fmtonly = false;
            lock (Server.Lock)
            {
                var d = Server.Find(m_loginDb) ?? Server.Find(1);
                if (d.Id != DbId) Use(d);
            }
            m_out.EnvChange(18, null, null);
        }

        void Rpc(byte[] msg)
        {
            var r = new TdsReader(msg);
            r.SkipAllHeaders();
            while (!r.End)
            {
                int nl = r.U16();
                // Only procedure id 10 is known. Any other id becomes "?" and fails with 2812,
                // whereas SQL Server runs sp_prepare, sp_execute and the other procedures it knows
                // by id.
                string proc = nl == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Unicode(nl);
                r.U16();
                var names = new List<string>();
                var values = new List<object>();
                var strs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                try
                {
                    while (!r.End && r.U8() is int peek && peek != 0x80 && peek != 0xFF)
                    {
                        r.Pos--;
                        string name = r.BVarChar();
                        r.U8();
                        object v = r.Value(out bool isStr);
                        names.Add(name);
                        values.Add(v);
                        if (isStr) strs.Add(name);
                    }
                }
                catch (SqlError e)
                {
                    m_out.Message(true, e.Number, e.Class, e.Message);
                    m_out.Done(0xFE, 0x02, 0);
                    return;
                }
                m_params.Clear();
                m_strParams = strs;
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    // The parameter declaration in the second argument is skipped, so values keep
                    // the types the client sent rather than the declared types.
                    for (int i = 2; i < names.Count; i++) m_params[names[i]] = values[i];
                    Batch(values.Count > 0 ? values[0] as string ?? "" : "", true);
                }
                else
                {
                    m_inProc = true;
                    Run(() => Proc(proc, values), out bool err);
                    m_out.ReturnStatus(err ? -6 : 0);
                    m_out.Done(0xFE, err ? 0x02 : 0, 0);
                }
                m_params.Clear();
            }
        }
        #endregion

        #region バッチの実行
        void Batch(string sql, bool inProc)
        {
            m_inProc = inProc;
            // Any error ends the whole batch at that statement. In SQL Server, errors such as a
            // key violation end only that statement, and later statements still run.
            Run(() =>
            {
                foreach (var st in TSql.Split(TSql.Tokenize(sql)))
                    if (Cond(st)) Statement(st);
            }, out bool err);
            if (inProc) m_out.ReturnStatus(err ? -6 : 0);
            m_out.Done(inProc ? 0xFE : 0xFD, err ? 0x02 : 0, 0);
            m_params.Clear();
        }

        void Run(Action a, out bool err)
        {
            err = false;
            try { lock (Server.Lock) a(); }
            catch (SqlError e) { m_out.Message(true, e.Number, e.Class, e.Message); err = true; }
            catch (SqliteException e) { var x = FromSqlite(e); m_out.Message(true, x.Number, x.Class, x.Message); err = true; }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException || e is ArgumentException || e is InvalidOperationException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException)
            {
                m_out.Message(true, 50000, 16, e.Message);
                err = true;
            }
        }

        static SqlError FromSqlite(SqliteException e)
        {
            string m = e.Message.Replace("SQLite Error " + e.SqliteErrorCode + ": ", "").Trim('\'', ' ', '.');
            if (m.StartsWith("no such table: ")) return new SqlError(208, $"Invalid object name '{m.Substring(15)}'.");
            if (m.StartsWith("no such column: ")) return new SqlError(207, $"Invalid column name '{m.Substring(16)}'.");
            // Every UNIQUE failure becomes 2627 with a primary-key message. SQL Server reports
            // 2627 for PRIMARY KEY and UNIQUE constraints, and 2601 for a unique index.
            if (m.StartsWith("UNIQUE constraint failed")) return new SqlError(2627, $"Violation of PRIMARY KEY constraint. Cannot insert duplicate key ({m}). The statement has been terminated.", 14);
            if (m.StartsWith("NOT NULL constraint failed: ")) return new SqlError(515, $"Cannot insert the value NULL into column '{m.Substring(28)}'; column does not allow nulls. The statement has been terminated.");
            if (m.StartsWith("table") && m.EndsWith("already exists")) return new SqlError(2714, $"There is already an object named {m.Substring(6, m.Length - 21)} in the database.");
            if (m.Contains("syntax error")) return new SqlError(102, "Incorrect syntax: " + m, 15);
            return new SqlError(50000, m);
        }

        bool Cond(Stmt st)
        {
            var f = st.If;
            if (f == null) return true;
            if (!Cond(f)) return false;
            if (f.Result == null)
            {
                var used = new List<string>();
                string e = TSql.Translate(f.T, this, used, 1);
                f.Result = Convert.ToInt64(Scalar("SELECT CASE WHEN (" + e + ") THEN 1 ELSE 0 END", used)) == 1;
            }
            return f.Result.Value ^ st.Else;
        }

        void Statement(Stmt st)
        {
            var t = st.T;
            switch (st.W)
            {
                case "IF": return;
                case "USE":
                    {
                        var d = Server.Find(t[1].V) ?? throw new SqlError(911, $"Database '{t[1].V}' does not exist. Make sure that the name is entered correctly.");
                        Use(d);
                        Done(null);
                        return;
                    }
                case "EXEC":
                case "EXECUTE":
                    Exec(t, 1); return;
                case "CREATE":
                    if (st.W2 == "DATABASE") CreateDatabase(t);
                    else if (st.W2 == "TABLE") Sql(TSql.CreateTable(t, this), new List<string>(), false);
                    else Generic(t.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList());
                    return;
                case "DROP":
                    if (st.W2 == "DATABASE") DropDatabase(t); else Generic(t);
                    return;
                case "ALTER":
                    if (st.W2 == "DATABASE") AlterDatabase(t);
                    else if (st.W2 == "TABLE") AlterTable(t);
                    else Done(null); // ALTER INDEX ... REBUILD / REORGANIZE: SQLite では何もしない
                    return;
                case "TRUNCATE":
                    {
                        int i = 2;
                        string table = TSql.ReadName(t, ref i);
                        Sql("DELETE FROM " + TSql.Ident(table), new List<string>(), false);
                        if (Scalar("SELECT count(*) FROM sqlite_master WHERE name = 'sqlite_sequence'", new List<string>()) is long n && n > 0)
                            Sql("DELETE FROM sqlite_sequence WHERE name = " + TSql.Lit(table), new List<string>(), false, quiet: true);
                        return;
                    }
                case "DBCC": Dbcc(t); return;
                case "KILL": KillSession(t); return;
                case "BACKUP": Backup.BackupDatabase(this, t); return;
                case "RESTORE": Backup.Restore(this, t); return;
                case "SET": SetOption(t); return;
                case "PRINT": Info(0, Convert.ToString(Scalar("SELECT " + TSql.Translate(t, this, new List<string>(), 1), new List<string>()), CultureInfo.InvariantCulture)); return;
                // DECLARE is refused, so variables exist only as RPC parameters, while SQL Server
                // supports local variables in batches.
                case "DECLARE": throw new SqlError(50000, "DECLARE is not supported by the SQL Server stand-in.");
            }
            if (st.W.StartsWith("SP_")) { Exec(t, 0); return; }
            Generic(t);
        }

        void Generic(List<Tok> t)
        {
            var used = new List<string>();
            string sql = TSql.Translate(t, this, used);
            string w = t[0].U;
            Sql(sql, used, w == "SELECT" || w == "INSERT" || w == "UPDATE" || w == "DELETE" || w == "WITH");
        }

        // SQLite で 1 文を実行し、結果と DONE を書く
        public void Sql(string sql, List<string> used, bool counted, bool quiet = false)
        {
            if (sql.Contains("sysprocesses")) FillProcesses();
            using var cmd = m_conn.CreateCommand();
            cmd.CommandText = sql;
            Bind(cmd, used);
            using var r = cmd.ExecuteReader();
            long count;
            if (r.FieldCount > 0)
            {
                var rows = new List<object[]>();
                var decl = new string[r.FieldCount];
                for (int i = 0; i < decl.Length; i++) try { decl[i] = r.GetDataTypeName(i); } catch { }
                while (r.Read())
                {
                    var v = new object[r.FieldCount];
                    for (int i = 0; i < v.Length; i++)
                    {
                        v[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                        if (rows.Count == 0) try { decl[i] = r.GetDataTypeName(i); } catch { }
                    }
                    // With FMTONLY on, the statement is still executed, including INSERT, UPDATE
                    // and DELETE, and only its rows are dropped. SQL Server returns the metadata
                    // without running the statement.
                    if (!m_fmtonly) rows.Add(v);
                }
                var cols = new List<Col>();
                for (int i = 0; i < decl.Length; i++) cols.Add(new Col(ColumnName(r.GetName(i)), TypeOf(decl[i], rows, i)));
                Rows(cols, rows);
                count = rows.Count;
            }
            else count = r.RecordsAffected;
            if (quiet) return;
            RowCount = counted ? count : 0;
            // curcmd: クライアントは SELECT(0xC1) の結果のない件数を数えない
            string w = sql.Length >= 6 ? sql.Substring(0, 6).ToUpperInvariant() : "";
            Done(counted ? count : null, w == "INSERT" ? 0xC3 : w == "DELETE" ? 0xC4 : w == "UPDATE" ? 0xC5 : 0xC1);
        }

        public object Scalar(string sql, List<string> used)
        {
            if (sql.Contains("sysprocesses")) FillProcesses();
            using var cmd = m_conn.CreateCommand();
            cmd.CommandText = sql;
            Bind(cmd, used);
            return cmd.ExecuteScalar();
        }

        void Bind(SqliteCommand cmd, List<string> used)
        {
            for (int i = 0; i < used.Count; i++) cmd.Parameters.AddWithValue("@p" + i, m_params[used[i]] ?? DBNull.Value);
        }

        // 式の列（SQLite が名前に式の文字を返すもの）は SQL Server と同じく名前なし
        static string ColumnName(string n) => n.IndexOfAny(new[] { '(', '\'', ' ', '*' }) >= 0 || n.Length > 0 && (char.IsDigit(n[0]) || n[0] == '-') ? "" : n;

        // 宣言した型（CREATE TABLE で小文字のまま残したもの）から TDS の型を決める。宣言がなければ値から
        static CT TypeOf(string decl, List<object[]> rows, int i)
        {
            var vals = rows.Select(x => x[i]).Where(x => x != null).ToList();
            string d = decl == null || decl == "INTEGER" || decl == "REAL" || decl == "TEXT" || decl == "BLOB" ? "" : decl.ToLowerInvariant();
            int p = d.IndexOf('(');
            string b = (p < 0 ? d : d.Substring(0, p)).Trim();
            bool longText = vals.Exists(v => v is string s && s.Length > 4000);
            switch (b)
            {
                case "tinyint": return CT.Int1;
                case "smallint": return CT.Int2;
                case "int": case "integer": return CT.Int4;
                case "bigint": return CT.Int8;
                case "bit": return CT.Bit;
                case "real4": return CT.Real;
                case "float": return p > 0 && int.TryParse(d.Substring(p + 1).TrimEnd(')'), out int n) && n <= 24 ? CT.Real : CT.Float;
                // decimal, numeric, money and smallmoney are sent as float rather than as the
                // exact types SQL Server would send.
                case "decimal": case "numeric": case "money": case "smallmoney": return CT.Float;
                // date and smalldatetime are sent as datetime rather than as their own TDS types.
                case "datetime": case "smalldatetime": case "date": return CT.DateTime;
                case "datetime2": return CT.DateTime2;
                // timestamp and rowversion go out as varbinary(max) instead of binary(8).
                case "image": case "varbinary": case "binary": case "timestamp": case "rowversion": return CT.VarBinMax;
                case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text": case "sysname": case "uniqueidentifier": case "xml":
                    // char, varchar, uniqueidentifier and xml columns are all sent as nvarchar.
                    // The text types, a declared length of -1 and any value over 4000 characters
                    // are sent as nvarchar(max) instead.
                    return longText || d.Contains("-1") || b.EndsWith("text") ? CT.NVarMax : CT.NVarChar;
            }
            if (vals.Count == 0) return CT.Int4;
            if (vals.TrueForAll(v => v is long)) return vals.TrueForAll(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? CT.Int4 : CT.Int8;
            if (vals.TrueForAll(v => v is long || v is double)) return CT.Float;
            if (vals.TrueForAll(v => v is string s && DATETEXT.IsMatch(s))) return CT.DateTime;
            if (vals[0] is byte[]) return CT.VarBinMax;
            return longText ? CT.NVarMax : CT.NVarChar;
        }

        static object ToTds(object v, CT t, string col)
        {
            if (v == null) return null;
            var inv = CultureInfo.InvariantCulture;
            try
            {
                switch (t)
                {
                    case CT.Int1: case CT.Int2: case CT.Int4: case CT.Int8:
                        return v is string s0 ? long.Parse(s0, inv) : Convert.ToInt64(v, inv);
                    case CT.Bit:
                        if (v is string s1) return s1 == "1" || s1.Equals("true", StringComparison.OrdinalIgnoreCase);
                        return Convert.ToDouble(v, inv) != 0;
                    case CT.Real: return (float)Convert.ToDouble(v, inv);
                    case CT.Float: return Convert.ToDouble(v, inv);
                    case CT.DateTime: case CT.DateTime2:
                        return DateTime.Parse((string)v, inv);
                    case CT.NVarChar: case CT.NVarMax:
                        return v is double dd ? dd.ToString("R", inv) : v is byte[] bb ? Encoding.Unicode.GetString(bb) : Convert.ToString(v, inv);
                    default:
                        return v as byte[] ?? throw new InvalidCastException();
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new SqlError(245, $"Conversion failed when converting the value '{v}' of column '{col}' to data type {t}.");
            }
        }
        #endregion

        #region 結果の書き出し（Backup からも使う）
        public void Rows(List<Col> cols, List<object[]> rows)
        {
            foreach (var row in rows)
                for (int i = 0; i < cols.Count; i++) row[i] = ToTds(row[i], cols[i].Type, cols[i].Name);
            m_out.ColMetadata(cols);
            foreach (var row in rows) m_out.Row(cols, row);
        }

        public void Done(long? count, int curcmd = 0xC1)
        {
            int status = 0x01 | (count.HasValue && !m_nocount ? 0x10 : 0);
            m_out.Done(m_inProc ? 0xFF : 0xFD, status, count ?? 0, curcmd);
        }

        public void Info(int number, string msg) => m_out.Message(false, number, 0, msg);
        public void Error(int number, string msg) => m_out.Message(true, number, 16, msg);

        // 文字列・名前・数・@引数の字句の値
        public string Text(Tok k) => k.K == TK.Var
            ? Convert.ToString(m_params.TryGetValue(k.V, out var v) ? v : throw new SqlError(137, $"Must declare the scalar variable \"{k.V}\".", 15), CultureInfo.InvariantCulture)
            : k.V;
        #endregion

        #region データベースの切り替えと接続
        public void Use(Db d)
        {
            string old = DbName ?? "";
            m_conn?.Dispose();
            m_conn = Open(d);
            DbId = d.Id;
            DbName = d.Name;
            if (m_out != null)
            {
                m_out.EnvChange(1, d.Name, old);
                Info(5701, $"Changed database context to '{d.Name}'.");
            }
        }

        // データベースの SQLite 接続: master.mdf を master として付け、sys.* の一時ビューを作る
        static SqliteConnection Open(Db d)
        {
            if (d.Id != 1 && !File.Exists(d.Mdf)) throw new SqlError(5120, $"Unable to open the physical file \"{d.Mdf}\". Operating system error 2: \"2(The system cannot find the file specified.)\".");
            // The master database is an in-memory SQLite database with master.mdf attached as
            // master. Tables created while in master therefore vanish when the session changes
            // database or disconnects, while in SQL Server they persist.
            var c = new SqliteConnection(d.Id == 1 ? "Data Source=:memory:" : $"Data Source={d.Mdf};Mode=ReadWrite;Pooling=False");
            c.Open();
            c.CreateFunction("objname", (string s) => TSql.ObjName(s));
            c.CreateFunction("objname", (string s, string type) => TSql.ObjName(s));
            c.CreateFunction("filesize", (string p) => File.Exists(p) ? new FileInfo(p).Length : 0L);
            c.CreateFunction("serverproperty", (string p) => ServerProperty(p));
            c.CreateFunction("tsql_convert", (string type, object v) => Functions.Convert(type, v, -1));
            c.CreateFunction("tsql_convert", (string type, object v, long style) => Functions.Convert(type, v, (int)style));
            c.CreateFunction("tsql_datepart", (string part, object v) => Functions.DatePart(part, v));
            c.CreateFunction("tsql_dateadd", (string part, long n, object v) => Functions.DateAdd(part, n, v));
            c.CreateFunction("tsql_datediff", (string part, object a, object b) => Functions.DateDiff(part, a, b));
            using var cmd = c.CreateCommand();
            // These views hold only the columns listed. sys_objects covers only tables, views and
            // triggers, takes object_id from the rowid in sqlite_master and gives every object
            // schema_id 1. sys_master_files gives size in 8-KB pages with a minimum of 1, so the
            // empty log files always show size 1.
            cmd.CommandText =
                $"ATTACH DATABASE {TSql.Lit(Path.Combine(Server.DataDir, "master.mdf"))} AS master;" +
                "CREATE TEMP VIEW sys_objects AS SELECT rowid AS object_id, name, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'TR' END AS type, " +
                "CASE type WHEN 'table' THEN 'USER_TABLE' WHEN 'view' THEN 'VIEW' ELSE 'SQL_TRIGGER' END AS type_desc, 1 AS schema_id FROM main.sqlite_master " +
                "WHERE type IN ('table', 'view', 'trigger') AND name NOT LIKE 'sqlite%';" +
                "CREATE TEMP VIEW sys_tables AS SELECT * FROM sys_objects WHERE type = 'U';" +
                "CREATE TEMP VIEW sysobjects AS SELECT name, object_id AS id, type AS xtype, type FROM sys_objects;" +
                "CREATE TEMP VIEW sys_columns AS SELECT o.object_id, c.name, c.cid + 1 AS column_id FROM sys_objects o JOIN pragma_table_info(o.name) c;" +
                "CREATE TEMP VIEW sys_databases AS SELECT name, dbid AS database_id, crdate AS create_date FROM master.sysdatabases;" +
                "CREATE TEMP VIEW sys_master_files AS SELECT dbid AS database_id, fileid AS file_id, name, filename AS physical_name, fileid - 1 AS type, max(filesize(filename) / 8192, 1) AS size FROM master.sysaltfiles;" +
                $"CREATE TEMP VIEW sys_database_files AS SELECT file_id, name, physical_name, type, CASE type WHEN 0 THEN 'ROWS' ELSE 'LOG' END AS type_desc, size FROM sys_master_files WHERE database_id = {d.Id};" +
                "CREATE TEMP TABLE sysprocesses (spid smallint, dbid smallint, loginame nvarchar(128), hostname nvarchar(128), program_name nvarchar(128), status nvarchar(30));" +
                "PRAGMA busy_timeout = 5000;";
            cmd.ExecuteNonQuery();
            return c;
        }

        void FillProcesses()
        {
            using var cmd = m_conn.CreateCommand();
            cmd.CommandText = "DELETE FROM temp.sysprocesses";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "INSERT INTO temp.sysprocesses VALUES (@s, @d, 'sa', @h, @a, @st)";
            List<Session> all;
            lock (Server.Sessions) all = Server.Sessions.ToList();
            foreach (var s in all)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@s", s.Spid);
                cmd.Parameters.AddWithValue("@d", s.DbId);
                cmd.Parameters.AddWithValue("@h", s.Host);
                cmd.Parameters.AddWithValue("@a", s.App);
                // Every other session appears as sleeping and every login as sa, rather than the
                // state and login SQL Server would show.
                cmd.Parameters.AddWithValue("@st", s == this ? "runnable" : "sleeping");
                cmd.ExecuteNonQuery();
            }
        }

        static string ServerProperty(string p)
        {
            switch ((p ?? "").ToUpperInvariant())
            {
                case "PRODUCTVERSION": return Program.VERSION;
                case "PRODUCTLEVEL": return "RTM";
                case "EDITION": return "Express Edition (64-bit)";
                case "ENGINEEDITION": return "4";
                case "INSTANCENAME": return Program.INSTANCE;
                case "MACHINENAME": return Environment.MachineName;
                case "SERVERNAME": return Environment.MachineName + "\\" + Program.INSTANCE;
                case "COLLATION": return "Japanese_CI_AS";
                // Any other property name gives null here, including names that SQL Server
                // answers, such as ProductMajorVersion.
                default: return null;
            }
        }
        #endregion

        #region 管理の文
        // EXEC proc 引数, ... （引数は文字列・数・@引数・名前）
        void Exec(List<Tok> t, int from)
        {
            int i = from;
            string proc = TSql.ReadName(t, ref i);
            var args = new List<object>();
            foreach (var a in TSql.SplitTop(t, i, t.Count))
            {
                var v = a.Count >= 3 && a[0].K == TK.Var && a[1].V == "=" ? a[2] : a[0];
                args.Add(v.K == TK.Var ? m_params.TryGetValue(v.V, out var pv) ? pv : throw new SqlError(137, $"Must declare the scalar variable \"{v.V}\".", 15)
                       : v.K == TK.Num ? double.Parse(v.V, CultureInfo.InvariantCulture) : v.V);
            }
            Proc(proc, args);
        }

        void Proc(string proc, List<object> args)
        {
            string Arg(int i) => i < args.Count ? Convert.ToString(args[i], CultureInfo.InvariantCulture) : null;
            switch (proc.ToLowerInvariant())
            {
                case "sp_detach_db":
                    {
                        var d = Server.Find(Arg(0));
                        if (d == null || d.Id == 1) throw new SqlError(15010, $"The database '{Arg(0)}' does not exist. Supply a valid database name. To see available databases, use sys.databases.");
                        if (Server.InUse(d.Id, null)) throw new SqlError(3703, $"Cannot detach the database '{d.Name}' because it is currently in use.");
                        Server.Unregister(d.Id);
                        break;
                    }
                case "sp_renamedb":
                    Rename(Arg(0), Arg(1));
                    break;
                default:
                    // Any other procedure, including system procedures that SQL Server provides
                    // such as sp_who, fails here with 2812.
                    throw new SqlError(2812, $"Could not find stored procedure '{proc}'.");
            }
            Done(null);
        }

        void CreateDatabase(List<Tok> t)
        {
            string name = t[2].V;
            if (Server.Find(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
            string mdf = Path.Combine(Server.DataDir, name + ".mdf"), ldf = Path.Combine(Server.DataDir, name + ".ldf");
            string mdfName = name, ldfName = name + "_log";
            bool attach = t.Exists(x => x.Is("ATTACH"));
            // ON ( NAME = .., FILENAME = '..' ) LOG ON ( ... )
            int log = t.FindIndex(x => x.Is("LOG"));
            for (int i = 3; i < t.Count; i++)
            {
                if (t[i].K != TK.LP) continue;
                bool isLog = log >= 0 && i > log;
                for (int j = i + 1; j + 2 < t.Count && t[j].K != TK.RP; j++)
                {
                    if (t[j + 1].V != "=") continue;
                    if (t[j].Is("NAME")) { if (isLog) ldfName = t[j + 2].V; else mdfName = t[j + 2].V; }
                    if (t[j].Is("FILENAME")) { if (isLog) ldf = Server.MapPath(t[j + 2].V); else mdf = Server.MapPath(t[j + 2].V); }
                }
                while (i < t.Count && t[i].K != TK.RP) i++;
            }
            if (!Directory.Exists(Path.GetDirectoryName(mdf)))
                throw new SqlError(5133, $"Directory lookup for the file \"{mdf}\" failed with the operating system error 3(The system cannot find the path specified.).");
            if (attach)
            {
                if (!File.Exists(mdf)) throw new SqlError(5120, $"Unable to open the physical file \"{mdf}\". Operating system error 2: \"2(The system cannot find the file specified.)\".");
            }
            else
            {
                if (File.Exists(mdf) || Server.FindByFile(mdf) != null)
                    throw new SqlError(5170, $"Cannot create file '{mdf}' because it already exists. Change the file path or the file name, and retry the operation.");
                using (var c = new SqliteConnection($"Data Source={mdf};Pooling=False"))
                {
                    c.Open();
                    using var cmd = c.CreateCommand();
                    cmd.CommandText = "PRAGMA user_version = 1";
                    cmd.ExecuteNonQuery();
                }
            }
            if (!File.Exists(ldf)) File.WriteAllBytes(ldf, new byte[0]);
            Server.Register(name, mdf, ldf, mdfName, ldfName);
            Done(null);
        }

        void DropDatabase(List<Tok> t)
        {
            bool ifExists = t.Count > 3 && t[2].Is("IF");
            foreach (var n in TSql.SplitTop(t, ifExists ? 4 : 2, t.Count))
            {
                var d = Server.Find(n[0].V);
                if (d == null || d.Id == 1)
                {
                    if (ifExists) continue;
                    throw new SqlError(3701, $"Cannot drop the database '{n[0].V}', because it does not exist or you do not have permission.");
                }
                if (Server.InUse(d.Id, null)) throw new SqlError(3702, $"Cannot drop database \"{d.Name}\" because it is currently in use.");
                Server.Unregister(d.Id);
                File.Delete(d.Mdf);
                File.Delete(d.Ldf);
            }
            Done(null);
        }

        void AlterDatabase(List<Tok> t)
        {
            string name = t[2].V;
            var d = Server.Find(name) ?? throw new SqlError(5011, $"User does not have permission to alter database '{name}', the database does not exist, or the database is not in a state that allows access checks.", 14);
            // Apart from MODIFY NAME, ALTER DATABASE only disconnects other sessions when ROLLBACK
            // appears. SINGLE_USER or OFFLINE is never enforced, so new connections can still use
            // the database, and other options are accepted with no effect.
            if (t.Count > 6 && t[3].Is("MODIFY") && t[4].Is("NAME")) Rename(d.Name, t[6].V);
            else if (t.Exists(x => x.Is("ROLLBACK")))
            {
                // SET SINGLE_USER / OFFLINE WITH ROLLBACK IMMEDIATE: 他の接続を切る
                List<Session> others;
                lock (Server.Sessions) others = Server.Sessions.Where(s => s != this && s.DbId == d.Id).ToList();
                foreach (var s in others) s.Kill();
            }
            Done(null);
        }

        void Rename(string from, string to)
        {
            var d = Server.Find(from) ?? throw new SqlError(5011, $"User does not have permission to alter database '{from}', the database does not exist, or the database is not in a state that allows access checks.", 14);
            if (Server.Find(to) != null) throw new SqlError(1801, $"Database '{to}' already exists. Choose a different database name.");
            if (Server.InUse(d.Id, this)) throw new SqlError(5030, "The database could not be exclusively locked to perform the operation.");
            Server.Rename(d.Id, to);
            if (DbId == d.Id) DbName = to;
            Info(5021, $"The database name '{to}' has been set.");
        }

        void AlterTable(List<Tok> t)
        {
            int i = 2;
            string table = TSql.ReadName(t, ref i);
            if (i < t.Count && t[i].Is("ADD") && !(i + 1 < t.Count && (t[i + 1].Is("CONSTRAINT") || t[i + 1].Is("PRIMARY"))))
            {
                bool withValues = t.Exists(x => x.Is("VALUES"));
                foreach (var def in TSql.SplitTop(t, i + 1, t.Count))
                {
                    var d = def.TakeWhile(x => !x.Is("WITH")).ToList();
                    string col = TSql.Column(d, this, out string name, out _, out bool nullable, out bool hasDefault, out _);
                    Sql($"ALTER TABLE {TSql.Ident(table)} ADD COLUMN {col}", new List<string>(), false, quiet: true);
                    // SQL Server は NULL を許す列の既定値を既存の行に入れない（WITH VALUES のときだけ入れる）
                    if (nullable && hasDefault && !withValues)
                        Sql($"UPDATE {TSql.Ident(table)} SET {TSql.Ident(name)} = NULL", new List<string>(), false, quiet: true);
                }
                Done(null);
                return;
            }
            if (i < t.Count && t[i].Is("DROP") && i + 1 < t.Count && t[i + 1].Is("COLUMN"))
            {
                Generic(t);
                return;
            }
            Done(null); // ADD CONSTRAINT などは SQLite では持たない
        }

        void Dbcc(List<Tok> t)
        {
            // Only CHECKIDENT does anything; every other DBCC command just prints message 2528.
            if (t.Count > 3 && t[1].Is("CHECKIDENT"))
            {
                string table = TSql.ObjName(t[3].V);
                var sql = Convert.ToString(Scalar($"SELECT sql FROM sqlite_master WHERE type = 'table' AND name = {TSql.Lit(table)}", new List<string>()));
                if (sql == null || !sql.Contains("AUTOINCREMENT")) throw new SqlError(7997, $"'{table}' does not contain an identity column.");
                long cur = Convert.ToInt64(Scalar($"SELECT ifnull((SELECT seq FROM sqlite_sequence WHERE name = {TSql.Lit(table)}), 0)", new List<string>()));
                int r = t.FindIndex(x => x.Is("RESEED"));
                // This message gives only the current identity value, while SQL Server also
                // reports the current column value.
                Info(7998, $"Checking identity information: current identity value '{cur}'.");
                if (r > 0)
                {
                    string n = r + 2 < t.Count && t[r + 1].K == TK.Comma ? t[r + 2].V : Convert.ToString(Scalar($"SELECT ifnull(max(rowid), 0) FROM {TSql.Ident(table)}", new List<string>()));
                    Sql($"DELETE FROM sqlite_sequence WHERE name = {TSql.Lit(table)}", new List<string>(), false, quiet: true);
                    Sql($"INSERT INTO sqlite_sequence (name, seq) VALUES ({TSql.Lit(table)}, {long.Parse(n, CultureInfo.InvariantCulture)})", new List<string>(), false, quiet: true);
                }
            }
            Info(2528, "DBCC execution completed. If DBCC printed error messages, contact your system administrator.");
            Done(null);
        }

        void KillSession(List<Tok> t)
        {
            int spid = int.Parse(t[1].K == TK.Var ? Convert.ToString(m_params[t[1].V]) : t[1].V, CultureInfo.InvariantCulture);
            if (spid == Spid) throw new SqlError(6104, "Cannot use KILL to kill your own process.");
            Session s;
            lock (Server.Sessions) s = Server.Sessions.Find(x => x.Spid == spid);
            if (s == null) throw new SqlError(6106, $"Process ID {spid} is not an active process ID.");
            s.Kill();
            Done(null);
        }

        void SetOption(List<Tok> t)
        {
            if (t.Count >= 3 && t[1].K == TK.Word)
            {
                // Only NOCOUNT and FMTONLY are kept. Other options, such as XACT_ABORT, DATEFORMAT
                // or LANGUAGE, are accepted and ignored.
                bool on = t[^1].Is("ON");
                if (t[1].Is("NOCOUNT")) m_nocount = on;
                else if (t[1].Is("FMTONLY")) m_fmtonly = on;
            }
            else if (t.Count > 1 && t[1].K == TK.Var) throw new SqlError(137, $"Must declare the scalar variable \"{t[1].V}\".", 15);
            Done(null);
        }
        #endregion
    }
}

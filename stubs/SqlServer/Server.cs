// インスタンス全体: データフォルダ、データベースの一覧（master.mdf の sysdatabases / sysaltfiles）、セッション
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    sealed class SqlError : Exception
    {
        public int Number;
        public byte Class;
        public SqlError(int number, string msg, byte cls = 16) : base(msg) { Number = number; Class = cls; }
    }

    sealed class Db
    {
        public int Id;
        public string Name, Mdf, Ldf, MdfName, LdfName;
        public DateTime Created;
    }

    static class Server
    {
        public static string DataDir;
        // 文の実行は 1 つずつ（SQLite のロック競合を避ける）
        public static readonly object Lock = new object();
        public static readonly List<Session> Sessions = new List<Session>();
        static SqliteConnection m_master;
        static int m_spid = 51;

        public static void Open(string dir)
        {
            Directory.CreateDirectory(dir);
            DataDir = dir;
            string mdf = Path.Combine(dir, "master.mdf"), ldf = Path.Combine(dir, "mastlog.ldf");
            m_master = new SqliteConnection($"Data Source={mdf};Pooling=False");
            m_master.Open();
            Exec("CREATE TABLE IF NOT EXISTS sysdatabases (name nvarchar(128) COLLATE NOCASE, dbid smallint, crdate datetime, cmptlevel tinyint, filename nvarchar(260));" +
                 "CREATE TABLE IF NOT EXISTS sysaltfiles (dbid smallint, fileid smallint, name nvarchar(128), filename nvarchar(260));");
            if (Find(1) == null)
            {
                if (!File.Exists(ldf)) File.WriteAllBytes(ldf, new byte[0]);
                Register("master", mdf, ldf, "master", "mastlog", 1);
            }
        }

        static int Exec(string sql, params object[] p)
        {
            using var cmd = m_master.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < p.Length; i++) cmd.Parameters.AddWithValue("@" + i, p[i] ?? DBNull.Value);
            return cmd.ExecuteNonQuery();
        }

        public static List<Db> All()
        {
            var res = new List<Db>();
            using var cmd = m_master.CreateCommand();
            cmd.CommandText = "SELECT d.dbid, d.name, d.crdate, a.filename, a.name, l.filename, l.name FROM sysdatabases d " +
                              "JOIN sysaltfiles a ON a.dbid = d.dbid AND a.fileid = 1 JOIN sysaltfiles l ON l.dbid = d.dbid AND l.fileid = 2 ORDER BY d.dbid";
            using var r = cmd.ExecuteReader();
            while (r.Read())
                res.Add(new Db { Id = r.GetInt32(0), Name = r.GetString(1), Created = DateTime.Parse(r.GetString(2)), Mdf = r.GetString(3), MdfName = r.GetString(4), Ldf = r.GetString(5), LdfName = r.GetString(6) });
            return res;
        }

        public static Db Find(string name) => All().Find(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
        public static Db Find(int id) => All().Find(d => d.Id == id);
        public static Db FindByFile(string mdf) => All().Find(d => d.Mdf == mdf || d.Ldf == mdf);

        public static Db Register(string name, string mdf, string ldf, string mdfName, string ldfName, int id = 0)
        {
            // New ids start at 5, as user databases do in SQL Server, so the first database
            // created after master gets 5. Ids 2 to 4, which SQL Server gives to tempdb, model and
            // msdb, are never registered here.
            if (id == 0) id = Math.Max(5, All().Max(d => d.Id) + 1);
            var now = DateTime.Now;
            Exec("INSERT INTO sysdatabases VALUES (@0, @1, @2, 150, @3)", name, id, TdsReader.Canon(now), mdf);
            Exec("INSERT INTO sysaltfiles VALUES (@0, 1, @1, @2), (@0, 2, @3, @4)", id, mdfName, mdf, ldfName, ldf);
            return Find(id);
        }

        public static void Unregister(int id)
        {
            Exec("DELETE FROM sysdatabases WHERE dbid = @0", id);
            Exec("DELETE FROM sysaltfiles WHERE dbid = @0", id);
        }

        public static void Rename(int id, string name) => Exec("UPDATE sysdatabases SET name = @1 WHERE dbid = @0", id, name);

        // 他のセッションがそのデータベースを使っているか
        public static bool InUse(int id, Session except)
        {
            lock (Sessions) return Sessions.Exists(s => s != except && s.DbId == id);
        }

        public static int NewSpid() => Interlocked.Increment(ref m_spid);

        // クライアント（MONO_IOMAP=all の mono）と同じにパスを読む: '\' は '/'、ドライブ名は落とす
        public static string MapPath(string p)
        {
            p = p.Replace('\\', '/');
            if (p.Length >= 2 && char.IsLetter(p[0]) && p[1] == ':') p = p.Substring(2);
            return p;
        }
    }
}

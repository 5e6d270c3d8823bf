// BACKUP DATABASE / RESTORE HEADERONLY・FILELISTONLY・DATABASE
// バックアップファイルはこのスタンドインの形式: バックアップセットを順に並べる
//   "SBK1" + int32 見出しの長さ + 見出し（UTF-8 の "名前\t値\n"） + int64 データの長さ + データ（SQLite ファイルの写し）
// 差分バックアップもデータベース全体の写しを持つ（どのセットからでもそのまま復元できる）
using System.Diagnostics;
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    static class Backup
    {
        static readonly byte[] MAGIC = Encoding.ASCII.GetBytes("SBK1");

        sealed class BackupSet
        {
            public Dictionary<string, string> H = new Dictionary<string, string>();
            public long Offset, Length;
            public string this[string k] => H.TryGetValue(k, out var v) ? v : null;
            public int Position => int.Parse(this["Position"]);
        }

        #region ファイル
        static List<BackupSet> ReadSets(Session s, string path, string what)
        {
            if (!File.Exists(path))
            {
                s.Error(3201, $"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).");
                throw new SqlError(3013, $"{what} is terminating abnormally.");
            }
            var res = new List<BackupSet>();
            using var f = File.OpenRead(path);
            var br = new BinaryReader(f);
            while (f.Position < f.Length)
            {
                if (f.Length - f.Position < 16 || !br.ReadBytes(4).AsSpan().SequenceEqual(MAGIC))
                {
                    s.Error(3241, $"The media family on device '{path}' is incorrectly formed. SQL Server cannot process this media family.");
                    throw new SqlError(3013, $"{what} is terminating abnormally.");
                }
                var set = new BackupSet();
                foreach (var line in Encoding.UTF8.GetString(br.ReadBytes(br.ReadInt32())).Split('\n', StringSplitOptions.RemoveEmptyEntries))
                {
                    int tab = line.IndexOf('\t');
                    set.H[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
                set.Length = br.ReadInt64();
                set.Offset = f.Position;
                f.Position += set.Length;
                res.Add(set);
            }
            return res;
        }

        // SQLite のオンラインバックアップで写しを取る
        static byte[] Copy(string mdf)
        {
            string tmp = Path.GetTempFileName();
            try
            {
                using (var src = new SqliteConnection($"Data Source={mdf};Mode=ReadOnly;Pooling=False"))
                using (var dst = new SqliteConnection($"Data Source={tmp};Pooling=False"))
                {
                    src.Open();
                    dst.Open();
                    src.BackupDatabase(dst);
                }
                return File.ReadAllBytes(tmp);
            }
            finally { File.Delete(tmp); }
        }
        #endregion

        #region 文の読み取り
        // "DISK = 'path'" の値
        static string Disk(Session s, List<Tok> t)
        {
            int i = t.FindIndex(x => x.Is("DISK"));
            if (i < 0 || i + 2 >= t.Count) throw new SqlError(102, "Incorrect syntax: only DISK = '<file>' is supported.", 15);
            return Server.MapPath(s.Text(t[i + 2]));
        }

        // WITH の後ろの選択肢（名前 → 値。MOVE は "MOVE:論理名" → 移動先）
        static Dictionary<string, string> Options(Session s, List<Tok> t)
        {
            var res = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int w = t.FindIndex(x => x.Is("WITH"));
            if (w < 0) return res;
            foreach (var o in TSql.SplitTop(t, w + 1, t.Count))
            {
                if (o[0].Is("MOVE") && o.Count >= 4) res["MOVE:" + s.Text(o[1])] = Server.MapPath(s.Text(o[3]));
                else res[o[0].V] = o.Count >= 3 && o[1].V == "=" ? s.Text(o[2]) : "";
            }
            return res;
        }

        static void Stats(Session s, Dictionary<string, string> opt)
        {
            if (!opt.TryGetValue("STATS", out var v)) return;
            int step = int.TryParse(v, out int n) && n > 0 ? n : 10;
            // Every "percent processed" message is written after the copy has finished, one per
            // step up to 100. SQL Server sends these messages while the work is in progress. For
            // example, STATS = 25 gives 25, 50, 75 and 100.
            for (int p = step; p <= 100; p += step) s.Info(3211, $"{p} percent processed.");
        }
        #endregion

        public static void BackupDatabase(Session s, List<Tok> t)
        {
            // Only BACKUP DATABASE is handled here. BACKUP LOG and the other forms that SQL Server
            // supports end with error 50000.
            if (!t[1].Is("DATABASE")) throw new SqlError(50000, $"BACKUP {t[1].V} is not supported by the SQL Server stand-in.");
            var sw = Stopwatch.StartNew();
            var d = Server.Find(t[2].V) ?? throw new SqlError(911, $"Database '{t[2].V}' does not exist. Make sure that the name is entered correctly.");
            string path = Disk(s, t);
            var opt = Options(s, t);
            bool diff = opt.ContainsKey("DIFFERENTIAL");
            string what = "BACKUP DATABASE";
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))))
            {
                s.Error(3201, $"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).");
                throw new SqlError(3013, $"{what} is terminating abnormally.");
            }
            bool init = opt.ContainsKey("INIT") || opt.ContainsKey("FORMAT");
            var sets = !init && File.Exists(path) && new FileInfo(path).Length > 0 ? ReadSets(s, path, what) : new List<BackupSet>();
            var start = DateTime.Now;
            byte[] data = Copy(d.Mdf);
            int pos = init ? 1 : sets.Count + 1;
            var h = new StringBuilder();
            void Put(string k, object v) => h.Append(k).Append('\t').Append(Convert.ToString(v, CultureInfo.InvariantCulture)).Append('\n');
            Put("Position", pos);
            Put("BackupType", diff ? 5 : 1);
            Put("BackupName", opt.TryGetValue("NAME", out var nm) ? nm : "");
            Put("BackupDescription", opt.TryGetValue("DESCRIPTION", out var ds) ? ds : "");
            Put("DatabaseName", d.Name);
            Put("DatabaseCreationDate", TdsReader.Canon(d.Created));
            Put("BackupStartDate", TdsReader.Canon(start));
            Put("BackupFinishDate", TdsReader.Canon(DateTime.Now));
            Put("MdfLogical", d.MdfName);
            Put("LdfLogical", d.LdfName);
            Put("MdfPhysical", d.Mdf);
            Put("LdfPhysical", d.Ldf);
            var hb = Encoding.UTF8.GetBytes(h.ToString());
            using (var f = new FileStream(path, init ? FileMode.Create : FileMode.Append))
            {
                var bw = new BinaryWriter(f);
                bw.Write(MAGIC);
                bw.Write(hb.Length);
                bw.Write(hb);
                bw.Write((long)data.Length);
                bw.Write(data);
            }
            Stats(s, opt);
            // The page count is the copy's byte length divided by 8192, plus one. The log file is
            // always reported as 1 page, whereas SQL Server reports the pages it actually read.
            // For a 65,536-byte copy this prints 9 data pages and 10 in total.
            long pages = data.Length / 8192 + 1;
            s.Info(4035, $"Processed {pages} pages for database '{d.Name}', file '{d.MdfName}' on file {pos}.");
            s.Info(4035, $"Processed 1 pages for database '{d.Name}', file '{d.LdfName}' on file {pos}.");
            s.Info(3014, $"{what}{(diff ? " WITH DIFFERENTIAL" : "")} successfully processed {pages + 1} pages in {sw.Elapsed.TotalSeconds:0.000} seconds ({data.Length / 1048576.0 / Math.Max(sw.Elapsed.TotalSeconds, 0.001):0.000} MB/sec).");
            s.Done(null);
        }

        public static void Restore(Session s, List<Tok> t)
        {
            string kind = t[1].U;
            string path = Disk(s, t);
            var opt = Options(s, t);
            string what = kind == "DATABASE" ? "RESTORE DATABASE" : kind == "HEADERONLY" ? "RESTORE HEADERONLY" : "RESTORE FILELIST";
            var sets = ReadSets(s, path, what);
            int pos = opt.TryGetValue("FILE", out var fv) ? int.Parse(fv, CultureInfo.InvariantCulture) : 1;
            var inv = CultureInfo.InvariantCulture;
            if (kind == "HEADERONLY")
            {
                var cols = new List<Col> {
                    new Col("BackupName", CT.NVarChar), new Col("BackupDescription", CT.NVarChar), new Col("BackupType", CT.Int2),
                    new Col("ExpirationDate", CT.DateTime), new Col("Compressed", CT.Int1), new Col("Position", CT.Int2),
                    new Col("DeviceType", CT.Int1), new Col("UserName", CT.NVarChar), new Col("ServerName", CT.NVarChar),
                    new Col("DatabaseName", CT.NVarChar), new Col("DatabaseVersion", CT.Int4), new Col("DatabaseCreationDate", CT.DateTime),
                    new Col("BackupSize", CT.Int8), new Col("BackupStartDate", CT.DateTime), new Col("BackupFinishDate", CT.DateTime),
                    new Col("SortOrder", CT.Int2), new Col("CodePage", CT.Int2), new Col("CompatibilityLevel", CT.Int1),
                    new Col("MachineName", CT.NVarChar), new Col("RecoveryModel", CT.NVarChar), new Col("CompressedBackupSize", CT.Int8) };
                // RESTORE HEADERONLY returns only these 21 columns, with fixed values for
                // UserName, Compressed, DeviceType, DatabaseVersion, SortOrder, CodePage and
                // CompatibilityLevel and a SIMPLE recovery model. SQL Server returns many more
                // columns, with values read from the backup. Here BackupSize and
                // CompressedBackupSize both give the stored copy's byte length.
                var rows = sets.Select(b => new object[] {
                    b["BackupName"], b["BackupDescription"], b["BackupType"], null, 0L, b["Position"], 2L, "sa",
                    Environment.MachineName + "\\" + Program.INSTANCE, b["DatabaseName"], 904L, b["DatabaseCreationDate"],
                    b.Length, b["BackupStartDate"], b["BackupFinishDate"], 52L, 0L, 150L, Environment.MachineName, "SIMPLE", b.Length }).ToList();
                s.Rows(cols, rows);
                s.Done(rows.Count);
                return;
            }
            var set = sets.Find(b => b.Position == pos);
            if (set == null)
            {
                s.Error(3206, $"No entry in sysfiles for backup set {pos} on device '{path}'.");
                throw new SqlError(3013, $"{what} is terminating abnormally.");
            }
            if (kind == "FILELISTONLY")
            {
                var cols = new List<Col> {
                    new Col("LogicalName", CT.NVarChar), new Col("PhysicalName", CT.NVarChar), new Col("Type", CT.NVarChar),
                    new Col("FileGroupName", CT.NVarChar), new Col("Size", CT.Int8), new Col("MaxSize", CT.Int8),
                    new Col("FileId", CT.Int8), new Col("BackupSizeInBytes", CT.Int8), new Col("FileGroupId", CT.Int4) };
                // RESTORE FILELISTONLY returns 9 of SQL Server's columns. The data file's size
                // comes from the stored copy, and the log file is always shown with size 0.
                var rows = new List<object[]> {
                    new object[] { set["MdfLogical"], set["MdfPhysical"], "D", "PRIMARY", set.Length, 35184372080640L, 1L, set.Length, 1L },
                    new object[] { set["LdfLogical"], set["LdfPhysical"], "L", null, 0L, 2199023255552L, 2L, 0L, 0L } };
                s.Rows(cols, rows);
                s.Done(rows.Count);
                return;
            }
            // RESTORE LOG, VERIFYONLY, LABELONLY and the other forms that SQL Server accepts end
            // here with error 50000.
            if (kind != "DATABASE") throw new SqlError(50000, $"RESTORE {t[1].V} is not supported by the SQL Server stand-in.");
            RestoreDatabase(s, t[2].V, path, set, opt, what);
        }

        static void RestoreDatabase(Session s, string name, string path, BackupSet set, Dictionary<string, string> opt, string what)
        {
            var sw = Stopwatch.StartNew();
            var old = Server.Find(name);
            void Fail(int n, string msg) { s.Error(n, msg); throw new SqlError(3013, $"{what} is terminating abnormally."); }
            if (old != null && old.Id == s.DbId)
                Fail(3102, $"RESTORE cannot process database '{old.Name}' because it is in use by this session. It is recommended that the master database be used when performing this operation.");
            if (old != null && Server.InUse(old.Id, s)) Fail(3101, "Exclusive access could not be obtained because the database is in use.");
            if (old != null && !opt.ContainsKey("REPLACE") && !string.Equals(old.Name, set["DatabaseName"], StringComparison.OrdinalIgnoreCase))
                Fail(3154, $"The backup set holds a backup of a database other than the existing '{old.Name}' database.");
            string mdf = opt.TryGetValue("MOVE:" + set["MdfLogical"], out var m1) ? m1 : old?.Mdf ?? set["MdfPhysical"];
            string ldf = opt.TryGetValue("MOVE:" + set["LdfLogical"], out var m2) ? m2 : old?.Ldf ?? set["LdfPhysical"];
            foreach (var (file, logical) in new[] { (mdf, set["MdfLogical"]), (ldf, set["LdfLogical"]) })
            {
                var other = Server.FindByFile(file);
                if (other != null && (old == null || other.Id != old.Id))
                {
                    s.Error(1834, $"The file '{file}' cannot be overwritten.  It is being used by database '{other.Name}'.");
                    Fail(3156, $"File '{logical}' cannot be restored to '{file}'. Use WITH MOVE to identify a valid location for the file.");
                }
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(file))))
                {
                    s.Error(5133, $"Directory lookup for the file \"{file}\" failed with the operating system error 3(The system cannot find the path specified.).");
                    Fail(3156, $"File '{logical}' cannot be restored to '{file}'. Use WITH MOVE to identify a valid location for the file.");
                }
            }
            var data = new byte[set.Length];
            using (var f = File.OpenRead(path))
            {
                f.Position = set.Offset;
                f.ReadExactly(data);
            }
            if (old != null)
            {
                Server.Unregister(old.Id);
                if (old.Mdf != mdf) File.Delete(old.Mdf);
                if (old.Ldf != ldf) File.Delete(old.Ldf);
            }
            File.WriteAllBytes(mdf, data);
            // The log file is recreated empty, so a restore never brings back any log content.
            File.WriteAllBytes(ldf, new byte[0]);
            Server.Register(name, mdf, ldf, set["MdfLogical"], set["LdfLogical"], old?.Id ?? 0);
            Stats(s, opt);
            long pages = data.Length / 8192 + 1;
            s.Info(4035, $"Processed {pages} pages for database '{name}', file '{set["MdfLogical"]}' on file {set.Position}.");
            s.Info(4035, $"Processed 1 pages for database '{name}', file '{set["LdfLogical"]}' on file {set.Position}.");
            s.Info(3014, $"{what} successfully processed {pages + 1} pages in {sw.Elapsed.TotalSeconds:0.000} seconds ({data.Length / 1048576.0 / Math.Max(sw.Elapsed.TotalSeconds, 0.001):0.000} MB/sec).");
            s.Done(null);
        }
    }
}

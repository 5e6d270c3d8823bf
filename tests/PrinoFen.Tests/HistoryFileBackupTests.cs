/*
 * Drives the operation and alarm history lists, splitting and merging of log files, backup and
 * restore, and error-log saving against the fixture's SQL Server, using the same forms the menu
 * opens. For each test the constructor resets the server, clears connection pools, makes a new
 * temporary folder m_dir and builds the schema. Form work runs through Ui on its own STA thread,
 * where a timer closes any message box so a modal notice cannot block the test. Private controls
 * and handlers are reached by reflection through Field and Call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PrinoFen.Tests
{
    // 操作履歴・警報履歴・収録データファイルの分割と結合・システムバックアップと復元・エラーログ出力を、
    // 画面と同じ呼び方で SQL Server スタンドインに対して行う
    [Collection("SqlServer")]
    public class HistoryFileBackupTests
    {
        /// <summary>
        /// Only non-public instance members match these flags, so giving Field or Call a public
        /// name yields a null lookup and then a NullReferenceException.
        /// </summary>
        const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly SqlServerFixture m_sql;
        /// <summary>
        /// A new Guid in the name gives each test instance its own folder.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "md8hist-" + Guid.NewGuid().ToString("N"));

        public HistoryFileBackupTests(SqlServerFixture sql)
        {
            m_sql = sql;
            m_sql.Reset();
            SqlConnection.ClearAllPools();
            Directory.CreateDirectory(m_dir);
            // Every test here expects the tables to exist, so the schema is built right after the
            // reset.
            CreateDatabase();
        }

        // frmMenu.InitTableCheck と同じ：作成スレッドを起動し IsDBTableCreate が落ちるまで待つ
        static void CreateDatabase()
        {
            LogDataDb db = new LogDataDb();
            // The flag is raised before the thread starts. If it were raised afterwards, the
            // creator might already have cleared it, and the wait would then never end.
            db.IsDBTableCreate = true;
            new Thread(db.NewSqlServerDBCreate) { IsBackground = true }.Start();
            DateTime until = DateTime.Now.AddSeconds(60);
            while (db.IsDBTableCreate)
            {
                // Fails the test after 60 seconds instead of hanging if the flag is never cleared.
                Assert.True(DateTime.Now < until, "timeout");
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Reads a private instance field by name, usually a control the form designer created.
        /// </summary>
        static object Field(object o, string name) => o.GetType().GetField(name, Inst).GetValue(o);
        /// <summary>
        /// Invokes a private instance method by name; an exception thrown inside it arrives wrapped
        /// in a TargetInvocationException.
        /// </summary>
        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Inst).Invoke(o, args);

        // 画面は STA のスレッドで開く。メッセージボックスはタイマーで閉じる（OK のみの通知）
        static void Ui(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                // A WinForms timer ticks on this thread's message loop, which keeps running while
                // a form or message box is modal. So every 200 ms it gets a chance to close an
                // open message box.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        // Finalization is suppressed before closing. The break leaves the loop
                        // because Close changes Application.OpenForms while it is being
                        // enumerated.
                        if (f.GetType().Name.Contains("MessageBox")) { GC.SuppressFinalize(f); f.Close(); break; }
                    }
                };
                timer.Start();
                // An exception on this thread would not fail the test, so it is kept and rethrown,
                // wrapped, after Join.
                try { action(); }
                catch (Exception ex) { error = ex; }
                timer.Stop();
            });
            // The apartment state must be set before Start; WinForms forms and dialogs need a
            // single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception("ui failed", error);
        }

        // メニューは開かず、子画面が p_MenuForm として使う部分だけを持つ
        static frmMenu Menu(GlobalData data) => new frmMenu(data, STARTMODE.Exist, string.Empty);

        [Fact]
        public void OperationHistoryListsActionsAndFiltersByPeriod()
        {
            // 起動と設定変更の履歴（frmMenu・frmPCSetting が書くのと同じ ThreadDB の呼び方）
            var dbthread = new ThreadDB();
            // Two history rows are written: one with an empty user for the startup and one for
            // admin's settings change. The form is expected to list both.
            dbthread.OperationHistoryThread(string.Empty, string.Empty, "アプリケーション", "アプリケーションの起動", string.Empty, string.Empty);
            dbthread.OperationHistoryThread("admin", "管理者", "PC設定", "PC設定変更", "コメント", "収集周期：1分");
            Ui(() =>
            {
                var data = new GlobalData();
                var frm = new frmOpSummary { p_data = data, p_MenuForm = Menu(data) };
                frm.Show();
                var dgv = (DataGridView)Field(frm, "dgvOpSummary");
                Assert.Equal(2, dgv.Rows.Count);
                // The two rows may come back in either order, so both orders of column 6 are
                // accepted. r then picks the PC設定変更 row for the user and date checks.
                Assert.Contains(dgv.Rows[0].Cells[6].Value + "|" + dgv.Rows[1].Cells[6].Value, new[] { "アプリケーションの起動|PC設定変更", "PC設定変更|アプリケーションの起動" });
                int r = (string)dgv.Rows[0].Cells[6].Value == "PC設定変更" ? 0 : 1;
                Assert.Equal("admin", dgv.Rows[r].Cells[1].Value);
                // Column 0 holds the date text; only its yyyy/MM/dd prefix is compared.
                Assert.StartsWith(DateTime.Now.ToString("yyyy/MM/dd"), (string)dgv.Rows[r].Cells[0].Value);

                // 期間指定: 昨日までなら無し、今を含めば2件
                ((CheckBox)Field(frm, "chkPeriod")).Checked = true;
                var start = (DateTimePicker)Field(frm, "dtStart");
                var end = (DateTimePicker)Field(frm, "dtEnd");
                // A window from two days ago up to one second before today excludes the rows just
                // written today, so the grid must be empty. Moving the end an hour past now brings
                // both rows back.
                start.Value = DateTime.Today.AddDays(-2);
                end.Value = DateTime.Today.AddSeconds(-1);
                ((Button)Field(frm, "btnDisplay")).PerformClick();
                Assert.Equal(0, dgv.Rows.Count);
                end.Value = DateTime.Now.AddHours(1);
                ((Button)Field(frm, "btnDisplay")).PerformClick();
                Assert.Equal(2, dgv.Rows.Count);
                frm.Close();
            });
        }

        [Fact]
        public void AlarmFromTheWatchIsListed()
        {
            // 常時監視（AlarmOutput）が受信器の警報を書くのと同じ InsertWarningHistory
            DateTime at = DateTime.Now.AddMinutes(-1);
            var receiver = new ReceiverData { ID = 0xA00001, Name = "受信器1" };
            var warning = new BufferData.WarningData { ID = 0x010001, Name = "送信器1", AlarmDate = at, EndDate = at };
            // Writes one warning row for receiver 0xA00001 and transmitter 0x010001. The grid is
            // expected to show both IDs as hex without a prefix, so the transmitter appears as
            // 10001 with its leading zero dropped.
            Assert.True(new LogDataDb().InsertWarningHistory(receiver, warning));
            Ui(() =>
            {
                var data = new GlobalData();
                var frm = new frmAlarmSummary { p_data = data, p_MenuForm = Menu(data) };
                frm.Show();
                var dgv = (DataGridView)Field(frm, "dgvAlarmSummary");
                // The check allows more than one row but reads row 0, so the new warning must be
                // listed first.
                Assert.True(dgv.Rows.Count >= 1);
                Assert.Equal("A00001", dgv.Rows[0].Cells[1].Value);
                Assert.Equal("受信器1", dgv.Rows[0].Cells[2].Value);
                Assert.Equal("10001", dgv.Rows[0].Cells[3].Value);
                frm.Close();
            });
        }

        [Fact]
        public void ExportedTwoDaysImportIntoAFreshDatabaseUnchanged()
        {
            // 2日分の収録データ（1時間ごと）
            const int id = 0x010001;
            // Inserts 48 hourly rows starting three days before today. CH1 rises from 20.5 and CH2
            // falls from 40.25, each by 1 per hour; for example, hour 47 gives 67.5 and -6.75.
            DateTime from = DateTime.Today.AddDays(-3);
            using (var cn = new SqlConnection(new LogDataDb().ConnectionSQLServer()))
            {
                cn.Open();
                for (int h = 0; h < 48; h++)
                {
                    var cmd = new SqlCommand("INSERT INTO [収録データ] ([送信器ID], [日付], [CH1], [単位1], [CH2], [単位2], [収録間隔]) VALUES (@id, @dt, @ch1, N'℃', @ch2, N'%', 3600)", cn);
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.Parameters.AddWithValue("@dt", from.AddHours(h));
                    // Real parameters send the float values as 4-byte floats.
                    cmd.Parameters.Add("@ch1", SqlDbType.Real).Value = 20.5f + h;
                    cmd.Parameters.Add("@ch2", SqlDbType.Real).Value = 40.25f - h;
                    cmd.ExecuteNonQuery();
                }
            }
            var transmitter = new TransmitterData { ID = id };
            // enddt is the last second of the two days (from plus 2 days minus 1 second), so all
            // 48 rows fall inside the period.
            DateTime enddt = from.AddDays(2).AddSeconds(-1);
            string err = string.Empty;
            // This extract is taken before the export and compared row by row with the extract
            // read after the import into the new database.
            DataTable before = new LogDataDb().LogDataPeriodExtractEx(from, enddt, transmitter, ref err);

            // 分割（frmExport: 件数確認 → 書き出し → 暗号化）
            int exportid = 0;
            // The count check must see all 48 rows up to enddt. exportid is filled by ref and not
            // used afterwards.
            Assert.Equal(48, new ThreadDB().LogDataExportNumCheckThread(enddt, transmitter, ref exportid));
            string csv = Path.Combine(m_dir, "temp.csv"), md8e = Path.Combine(m_dir, "two-days.md8e");
            // Writes the transmitter node's rows to the temporary CSV; the return value is the
            // number of rows written.
            Assert.Equal(48, new ThreadDB().LogDataInsertExportThread(csv, enddt, new[] { new ExTreeNode { Transmitter = transmitter } }));
            Assert.True(new clsCommonKey().EncryptFile(csv, md8e, "YOUR_FILE_PASSWORD"));
            // Only the encrypted .md8e file remains to carry the data into the import.
            File.Delete(csv);

            // 新しいデータベースへ結合（frmImport: 復号 → InsertImportTable）
            m_sql.Reset();
            SqlConnection.ClearAllPools();
            CreateDatabase();
            Assert.True(new clsCommonKey().DecryptFile(md8e, csv, "YOUR_FILE_PASSWORD"));
            // InsertImportTable receives the folder, not the file. It is expected to report the 48
            // rows from the decrypted temp.csv placed there.
            Assert.Equal(48, new LogDataDb().InsertImportTable(m_dir, new PCData()));

            DataTable after = new LogDataDb().LogDataPeriodExtractEx(from, enddt, transmitter, ref err);
            Assert.Equal(string.Empty, err);
            Assert.Equal(before.Rows.Count, after.Rows.Count);
            // Rows are compared by index, so both extracts must come back in the same order.
            for (int i = 0; i < before.Rows.Count; i++)
            {
                Assert.Equal(before.Rows[i]["日付"], after.Rows[i]["日付"]);
                Assert.Equal(before.Rows[i]["CH1"], after.Rows[i]["CH1"]);
                Assert.Equal(before.Rows[i]["CH2"], after.Rows[i]["CH2"]);
            }
        }

        [Fact]
        public void DamagedImportFileIsRefused()
        {
            string md8e = Path.Combine(m_dir, "damaged.md8e");
            // A single plain line for transmitter 65537, which is later checked to be absent from
            // the database.
            File.WriteAllText(Path.Combine(m_dir, "plain.csv"), "65537,2024/05/01 00:00:00,1,℃,2,%,60\r\n");
            Assert.True(new clsCommonKey().EncryptFile(Path.Combine(m_dir, "plain.csv"), md8e, "YOUR_FILE_PASSWORD"));
            byte[] bytes = File.ReadAllBytes(md8e);
            // Flips bits in the middle byte of the encrypted file, so it no longer decrypts to the
            // original content.
            bytes[bytes.Length / 2] ^= 0x55;
            File.WriteAllBytes(md8e, bytes);
            Ui(() =>
            {
                var data = new GlobalData();
                var frm = new frmImport { p_data = data, p_MenuForm = Menu(data), p_ImportPath = md8e };
                // frmImport_Shown is called directly, with the form as sender, instead of showing
                // the form.
                Call(frm, "frmImport_Shown", frm, EventArgs.Empty);
                Assert.Equal("結合可能なデータが存在しませんでした", ((Control)Field(frm, "lblStatus")).Text);
            });
            // Nothing for 65537 may be stored, and the refusal must appear in the operation
            // history.
            Assert.Empty(new LogDataDb().LogDataID(65537).Rows);
            Assert.Contains(new LogDataDb().ReadOpHistory().Select(), r => (string)r["操作内容"] == "収録データファイルに結合可能データ無し");
        }

        [Fact]
        public void BackupWithTwoSetsRestoresTheChosenSet()
        {
            // 完全バックアップ（設定 600）と差分（設定 700）を1つのファイルに、frmDBBackUp と同じに暗号化する
            var db = new LogDataDb();
            var dbthread = new ThreadDB();
            string bak = Path.Combine(m_dir, "set.bak"), md8pebak = Path.Combine(m_dir, "two-sets.md8pebak");
            Assert.True(db.UpdateDBVersion(600));
            // An empty string means the backup succeeded. Both backups write to the same .bak
            // file, so it ends up holding two sets.
            Assert.Equal(string.Empty, dbthread.BackUpDataBaseThread(bak, true, false));
            Assert.True(db.UpdateDBVersion(700));
            Assert.Equal(string.Empty, dbthread.BackUpDataBaseThread(bak, false, false));
            dbthread.FileEncryptionThread(bak, md8pebak);
            Assert.True(db.UpdateDBVersion(800));

            // frmDBRestore の復号と、選んだセットの運用データベースへの復元
            foreach (int set in new[] { 1, 2 })
            {
                // Each set is restored inside its own Ui call. m_temppath is set to a file in
                // m_dir before Decrypt runs.
                Ui(() =>
                {
                    var data = new GlobalData();
                    var frm = new frmDBRestore { p_data = data, p_MenuForm = Menu(data), p_Path = md8pebak };
                    frm.GetType().GetField("m_temppath", Inst).SetValue(frm, Path.Combine(m_dir, "restore.bak"));
                    Assert.True((bool)Call(frm, "Decrypt"));
                    // The header table m_tb must list two sets, one for each backup.
                    Assert.Equal(2, ((DataTable)Field(frm, "m_tb")).Rows.Count);
                    // m_fileno selects set 1 or 2. Pools are cleared right before the restore so
                    // that no pooled connection is left to the database.
                    frm.GetType().GetField("m_fileno", Inst).SetValue(frm, set);
                    SqlConnection.ClearAllPools();
                    Assert.True((bool)Call(frm, "Restore", false));
                });
                var read = new LogDataDb();
                read.GetALLSettingData();
                // Set 1 must give 600 and set 2 must give 700; reading 800 would mean no restore
                // took place.
                Assert.Equal(set == 1 ? 600 : 700, read.Data.PC.DBVersion);
            }
        }

        [Fact]
        public void AutomaticFullBackupDeletesTheOldestGenerations()
        {
            // 自動システムバックアップ（フル）: 世代数 3 を超えた 2 つは作成日時の古いものから消える。日時は一覧の順の逆に付ける
            string folder = Path.Combine(m_dir, "MD8Backup"), made = Path.Combine(folder, "e.md8ebak");
            Directory.CreateDirectory(folder);
            foreach (string name in new[] { "a", "b", "c", "d" }) File.WriteAllText(Path.Combine(folder, name + ".md8ebak"), name);
            string[] listed = Directory.GetFiles(folder);
            // listed[0] gets the newest date and each later entry is one day older (10th, 9th,
            // 8th, 7th). So listed[2] and listed[3] are the two oldest.
            for (int i = 0; i < listed.Length; i++)
            {
                File.SetCreationTime(listed[i], new DateTime(2026, 12, 10).AddDays(-i));
                File.SetLastWriteTime(listed[i], new DateTime(2026, 12, 10).AddDays(-i));
            }
            Ui(() =>
            {
                var data = new GlobalData();
                data.PC.BackUpPath = m_dir;
                data.PC.BackupGeneration = 3;
                data.PC.IsBackUpEncryption = false;
                // Generation 3 with four old files plus the new one means two files go. The
                // expectation keeps listed[0], listed[1] and made.
                Call(Menu(data), "BackUpFullAuto", made, ".md8ebak");
            });
            // Names are sorted ordinally on both sides, so the order of the directory listing does
            // not matter.
            Assert.Equal(new[] { listed[0], listed[1], made }.Select(Path.GetFileName).OrderBy(p => p, StringComparer.Ordinal),
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(p => p, StringComparer.Ordinal));
        }

        [Fact]
        public void FreeSpaceCheckBeforeRestoreAcceptsTheRootDrive()
        {
            // バックアップファイルの確認と復元が空き容量を確かめる。ルート "/" の Uri は mono で例外になり復元が止まった
            Ui(() => Assert.True(Menu(new GlobalData()).IsSavePathCheck(m_dir, 1)));
        }

        [Fact]
        public void ErrorLogIsSavedInTheChosenFolder()
        {
            // Writes an entry first, so the saved log has known text to look for.
            new clsDebugLog().DebugLog("HistoryFileBackupTests", "エラーログ出力のテスト");
            Ui(() =>
            {
                var frm = new frmLogSave { p_data = new GlobalData() };
                // The folder is typed into txtFolder and btnSave is clicked, as a user would do.
                // Any message box is closed by the Ui timer.
                frm.Show();
                ((TextBox)Field(frm, "txtFolder")).Text = m_dir;
                ((Button)Field(frm, "btnSave")).PerformClick();
            });
            string[] saved = Directory.GetFiles(m_dir, "DebugLog_*.txt");
            // Exactly one DebugLog_*.txt file is expected, since m_dir is new for this test.
            Assert.Single(saved);
            Assert.Contains("エラーログ出力のテスト", File.ReadAllText(saved[0]));
        }
    }
}

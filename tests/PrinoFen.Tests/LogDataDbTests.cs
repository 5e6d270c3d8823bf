/*
 * Exercises LogDataDb against the fixture's SQL Server, covering schema creation, default
 * settings, alarm and operation history, receiver and transmitter registration, stored files, full
 * backup and restore, and failure while the server is stopped. The constructor resets the server
 * and clears pools, and each test builds the schema itself. CreateDatabase and InsertDefaults
 * start background thread work the same way the menu does. They then poll a busy flag through
 * WaitWhile until it clears, failing after 60 seconds.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using Xunit;

namespace PrinoFen.Tests
{
    // データベース層（LogDataDb）の仕事を、画面と同じ呼び方で SQL Server スタンドインに対して行う
    [Collection("SqlServer")]
    public class LogDataDbTests
    {
        private readonly SqlServerFixture m_sql;

        public LogDataDbTests(SqlServerFixture sql)
        {
            m_sql = sql;
            // 空のスタンドインから始める（前のテストのプール接続は捨てる）
            m_sql.Reset();
            SqlConnection.ClearAllPools();
        }

        // frmMenu.InitTableCheck と同じ：作成スレッドを起動し IsDBTableCreate が落ちるまで待つ
        internal static void CreateDatabase()
        {
            LogDataDb db = new LogDataDb();
            // The flag is raised before the thread starts; otherwise WaitWhile could see it
            // already false and return too early.
            db.IsDBTableCreate = true;
            new Thread(db.NewSqlServerDBCreate) { IsBackground = true }.Start();
            WaitWhile(() => db.IsDBTableCreate);
        }

        // frmMenu.InitProcess と同じ：初期値を InsertDataBase で登録
        internal static void InsertDefaults(GlobalData data)
        {
            LogDataDb db = new LogDataDb();
            // Data carries the values to insert. IsUpdateStartStop is raised here and is the flag
            // WaitWhile watches until the thread clears it.
            db.IsMDBExist = false;
            db.Data = data;
            db.IsUpdateStartStop = true;
            new Thread(db.InsertDataBase) { IsBackground = true }.Start();
            WaitWhile(() => db.IsUpdateStartStop);
        }

        /// <summary>
        /// Polls every 10 ms and fails with "timeout" once 60 seconds have passed.
        /// </summary>
        private static void WaitWhile(Func<bool> busy)
        {
            DateTime until = DateTime.Now.AddSeconds(60);
            while (busy())
            {
                Assert.True(DateTime.Now < until, "timeout");
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Returns a new LogDataDb whose Data holds every setting read back from the database.
        /// </summary>
        private static LogDataDb ReadAll()
        {
            LogDataDb db = new LogDataDb();
            db.GetALLSettingData();
            return db;
        }

        [Fact]
        public void FirstStartCreatesSchemaAndDefaultsReadBack()
        {
            CreateDatabase();
            GlobalData data = new GlobalData();
            // Uses one value of each kind (string, int, bool, DateTime, float, path and a security
            // setting) so each type's round trip is checked.
            data.PC.SmtpServer = "smtp.example.jp";
            data.PC.LogDay = 7;
            data.PC.IsBackUpEncryption = true;
            data.PC.dtBackUpTime = new DateTime(2024, 5, 1, 3, 30, 0);
            data.PC.GraphOffsetX = 1.5f;
            data.PC.HTMLPath = "/srv/html";
            data.Security.UserLockNum = 4;
            InsertDefaults(data);

            LogDataDb db = ReadAll();
            Assert.Equal("smtp.example.jp", db.Data.PC.SmtpServer);
            Assert.Equal(7, db.Data.PC.LogDay);
            Assert.True(db.Data.PC.IsBackUpEncryption);
            Assert.Equal(new DateTime(2024, 5, 1, 3, 30, 0), db.Data.PC.dtBackUpTime);
            Assert.Equal(1.5f, db.Data.PC.GraphOffsetX);
            Assert.Equal("/srv/html", db.Data.PC.HTMLPath);
            Assert.Equal(4, db.Data.Security.UserLockNum);
        }

        [Fact]
        public void AlarmAndOperationHistoryReadBackForPeriod()
        {
            CreateDatabase();
            LogDataDb db = new LogDataDb();
            DateTime at = new DateTime(2024, 5, 1, 10, 0, 0);
            // Two receiver warnings three days apart; the one-hour window around at catches only
            // the first.
            Assert.True(db.InsertReciverWarningHistory(at, 0x12, "受信器A", "受信器接続エラー"));
            Assert.True(db.InsertReciverWarningHistory(at.AddDays(3), 0x12, "受信器A", "受信器接続復帰"));
            // frmTransmitterSettingAll の呼び方（名前付き引数）
            Assert.True(db.InsertOperationHistory(user_id: "admin", user_name: "管理者", kind: "送信器設定",
                behavior: "送信器一括設定変更 キャンセル", detail: "利用者コメント", machineDetail: "送信器名称：「A」"));

            ds.dsLogData.警報履歴DataTable alarms = db.ReadWarningHistoryPeriod(at.AddHours(-1), at.AddHours(1));
            Assert.Single(alarms.Rows);
            Assert.Equal("受信器接続エラー", alarms[0].警報内容);
            // A receiver warning carries no transmitter and reads back with transmitter ID -1.
            Assert.Equal(-1, alarms[0].送信器ID);

            // The operation row gets no explicit time, so it is searched for in a window around
            // the current time.
            ds.dsLogData.操作履歴DataTable ops = db.ReadOpHistoryPeriod(DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));
            Assert.Single(ops.Rows);
            Assert.Equal("送信器一括設定変更 キャンセル", ops[0].操作内容);
            Assert.Equal("利用者コメント", ops[0].コメント);
            // 詳細情報 is read through the untyped column indexer.
            Assert.Equal("送信器名称：「A」", ops.Rows[0]["詳細情報"]);
        }

        [Fact]
        public void ReceiverAndTransmitterRegistrationSavedByPCSettings()
        {
            CreateDatabase();
            InsertDefaults(new GlobalData());
            LogDataDb db = new LogDataDb();
            // Registers receiver 0x12 with an address and port 502, then sets its connection state
            // to false and its error value to 4. The read-back expects registration No 1.
            db.InsertReceiverData(0x12);
            db.InsertReceiverRegData(0x12, "001122334455", "192.168.1.10", 502, 0);
            db.UpdateReceiverRegConnData(0x12, false, (short)4);
            db.InsertTransmitterData(new int[] { 0x101, 0x102 });

            // PC設定画面（UpdateSettingDataThread）と同じ引数
            PCData pc = ReadAll().Data.PC;
            pc.HTMLPath = "/srv/html2";
            ds.dsLogData.受信器設定DataTable tbrcv = db.ReadReciverData();
            tbrcv[0].受信器名称 = "1階";
            ds.dsLogData.送信器設定DataTable tbtrn = db.ReadTransmitterData();
            // 0x101 is 257, so this Select finds the first transmitter.
            ds.dsLogData.送信器設定Row trn = ((ds.dsLogData.送信器設定Row[])tbtrn.Select("送信器ID = 257"))[0];
            trn.送信器名称 = "冷蔵庫";
            trn.グループ番号 = 3;
            // The ArrayList names 0x102, and afterwards only one transmitter remains, renamed 冷蔵庫
            // with group 3.
            Assert.True(db.UpdateALLSettingData(pc, tbrcv, tbtrn, new ArrayList { 0x102 }));

            ds.dsLogData.受信器登録情報DataTable reg = db.ReadReceiverRegData();
            Assert.Single(reg.Rows);
            Assert.Equal(1, reg[0].No);
            Assert.Equal("192.168.1.10", reg[0].IPアドレス);
            Assert.Equal(502, reg[0].ポート);
            Assert.Equal((short)4, reg[0].機器異常);
            Assert.False(reg[0].接続状態);
            Assert.Equal("1階", db.ReadReciverData()[0].受信器名称);
            ds.dsLogData.送信器設定DataTable trns = db.ReadTransmitterData();
            Assert.Single(trns.Rows);
            Assert.Equal("冷蔵庫", trns[0].送信器名称);
            Assert.Equal((byte)3, trns[0].グループ番号);
            Assert.Equal("/srv/html2", ReadAll().Data.PC.HTMLPath);
        }

        [Fact]
        public void ERecordFileStoredAndReadBack()
        {
            CreateDatabase();
            string path = Path.GetTempFileName();
            // Uses 70000 random bytes from a fixed seed, so the content is the same on every run.
            byte[] content = new byte[70000];
            new Random(1).NextBytes(content);
            File.WriteAllBytes(path, content);
            try
            {
                LogDataDb db = new LogDataDb();
                string name = "A_G01_D_G_20240501_01_0.mdes";
                // FileBinaryUpdate returns the stored name. The year, month and day 2024, 5, 1
                // match the month query FileInfoMonthRead(0, 2024, 5) below.
                Assert.Equal(name, db.FileBinaryUpdate(name, content.Length, DateTime.Now, 0, 0, 0, 2024, 5, 1, path));

                byte[] read = new byte[0];
                db.FileRead(name, ref read);
                Assert.Equal(content, read);
                DataTable month = db.FileInfoMonthRead(0, 2024, 5);
                Assert.Single(month.Rows);
                Assert.Equal(content.Length, Convert.ToInt64(month.Rows[0]["サイズ"]));
                // FileNameCheck is given the name up to and including the date, and finds the one
                // file.
                Assert.Single(db.FileNameCheck("A_G01_D_G_20240501_").Rows);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FullBackupThenRestoreBringsBackedUpRowsBack()
        {
            CreateDatabase();
            InsertDefaults(new GlobalData());
            LogDataDb db = new LogDataDb();
            // 512 marks the state captured in the backup. The later 999 and transmitter 0x201 are
            // the changes the restore must undo.
            Assert.True(db.UpdateDBVersion(512));
            string bak = Path.Combine(Path.GetTempPath(), "md8test-" + Guid.NewGuid().ToString("N") + ".bak");
            try
            {
                Assert.Equal(string.Empty, db.BackupDB(bak));
                DataTable header = new DataTable();
                Assert.Equal(string.Empty, db.ReadHeaderbackUpFile(bak, ref header));
                Assert.Single(header.Rows);
                // The file holds a single backup set at Position 1, and that is the set number
                // RestoreDB receives.
                Assert.Equal(1, Convert.ToInt32(header.Rows[0]["Position"]));

                // 変更してから復元
                Assert.True(db.UpdateDBVersion(999));
                db.InsertTransmitterData(new int[] { 0x201 });
                int progress = 0;
                // The handler keeps the highest percent reported; reaching 100 shows that progress
                // ran to the end.
                db.onSqlConnectInfoMassage += (s, e, percent) => progress = Math.Max(progress, percent);
                Assert.True(db.RestoreDB(bak, 1));

                Assert.Equal(512, ReadAll().Data.PC.DBVersion);
                Assert.Empty(new LogDataDb().ReadTransmitterData().Rows);
                Assert.Equal(100, progress);
            }
            finally
            {
                File.Delete(bak);
            }
        }

        [Fact]
        public void SettingsReadFailsWithServerErrorWhenServerIsDown()
        {
            CreateDatabase();
            // The server is stopped only after the schema exists, so the failure comes from the
            // server being down. Pools are cleared so no pooled connection is reused.
            m_sql.Stop();
            SqlConnection.ClearAllPools();
            try
            {
                LogDataDb db = new LogDataDb();
                // A small setting timeout keeps the failing read short.
                db.DBTimeOut.ndbSettingTimeOut = 3;
                // frmMenu.InitGetDBData はこの例外の Message を起動時エラーとして表示する
                Assert.Throws<SqlException>(() => db.GetALLSettingData());
                // A non-empty string from SqlServerInstanceCheck reports the instance as
                // unavailable.
                Assert.NotEqual(string.Empty, db.SqlServerInstanceCheck());
            }
            finally
            {
                // The server is restarted in finally, so later tests in the collection find it
                // running.
                m_sql.Start();
            }
        }
    }
}

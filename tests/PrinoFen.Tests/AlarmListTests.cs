/*
 * Runs the alarm path and the list export the way the program does, against a reset SQL Server
 * database and a receiver fixture. The alarm test writes a high limit onto the second channel of
 * the transmitter and waits for the alarm bit. It then reads the warning record into the
 * transmitter's Warning and runs the warning message, the history insert and the mail, in that
 * order. Finally it checks the stored row and the ISO-2022-JP mail caught by a loopback SMTP
 * server. The list test reads monitoring data, calls the private WriteItiranHtmlCSV by reflection
 * and checks the Shift_JIS HTML and CSV it leaves in a temporary folder.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace PrinoFen.Tests
{
    // 警報（受信器スタンドインの警報レコード → AlarmOutput の警報メッセージ・警報履歴・警報メール）と
    // 一覧画面の HTML/CSV 出力（frmMenu.WriteItiranHtmlCSV）を、プログラムと同じ呼び方で行う
    [Collection("SqlServer")]
    public class AlarmListTests : IClassFixture<ReceiverFixture>
    {
        /// <summary>
        /// The captured mail file and the Base64 part of its encoded subject are both read with
        /// this encoding, matching the ISO-2022-JP charset named in the subject.
        /// </summary>
        private static readonly Encoding Jis = Encoding.GetEncoding("ISO-2022-JP");
        private readonly SqlServerFixture m_sql;
        private readonly ReceiverFixture m_rcv;

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts from a reset database.
        /// ClearAllPools discards pooled connections opened before the reset.
        /// </summary>
        public AlarmListTests(SqlServerFixture sql, ReceiverFixture rcv)
        {
            m_sql = sql;
            m_rcv = rcv;
            m_sql.Reset();
            SqlConnection.ClearAllPools();
        }

        /// <summary>送信器 020002 の CH2（21.25℃ 一定）に上限を書き込む（送信器設定の書込と同じ呼び方）</summary>
        private TransmitterData WriteHighLimit(float limit)
        {
            // Read, modify, write: the transmitter's current settings are loaded into tx first.
            // Only the high-limit check and value of one channel change before everything is
            // written back.
            ComMDTCPIP com = m_rcv.Connect();
            var tx = new TransmitterData { ID = ReceiverFixture.Tx2, GroupNo = 1 };
            Assert.Equal("", com.TcpPortOpen());
            try { Assert.Equal("", com.SettingReadTrigger(tx.ID)); } finally { com.TcpPortClose(); }
            Thread.Sleep(600);
            Assert.Equal("", com.TransmitterDataRead(new PCData(), tx));
            // Index 1 of GetChs is the second channel, the same one CHDataWrite is given as
            // channel number 2 below.
            CHData ch = tx.GetChs()[1];
            ch.HiChk = true;
            ch.HiValue = limit;
            Assert.Equal("", com.TcpPortOpen());
            try
            {
                // Transmitter info, then channel 2, then the write trigger are sent over one open
                // port. The finally block closes that port even when an assertion fails.
                Assert.Equal("", com.TransmitterInfo1Write(tx));
                Assert.Equal("", com.CHDataWrite(tx, 2));
                Assert.Equal("", com.SettingWriteTrigger(tx.ID));
            }
            finally { com.TcpPortClose(); }
            // スタンドインは 0.5 秒ごとに閾値と読み値を比べて警報ビットを立てる
            Thread.Sleep(1500);
            // The returned tx still holds the limit it wrote, and the mail check later expects
            // that limit to appear as 上限:20.00℃.
            return tx;
        }

        [Fact]
        public void AlarmFromTheWarningRecordIsStoredAndMailedWithTransmitterChannelValueAndTime()
        {
            // A limit of 20 lies below the constant reading of 21.25, so the high alarm is raised.
            TransmitterData tx = WriteHighLimit(20f);
            // ComWarningData と同じ: 端末 2 の警報レコードを読む
            ComMDTCPIP com = m_rcv.Connect();
            Assert.Equal("", com.TcpPortOpen());
            try
            {
                // The alarm time is Now with its sub-second part removed: subtracting Ticks modulo
                // TicksPerSecond turns …:05.734 into …:05.
                tx.Warning.AlarmDate = DateTime.Now.AddTicks(-(DateTime.Now.Ticks % TimeSpan.TicksPerSecond));
                // Terminal 2 and the transmitter ID select the record, which is decoded into
                // tx.Warning. Its second channel entry is then expected to carry the
                // high-alarm-update type.
                Assert.Equal("", new ComData().ComLANTerminalWarningData(com, 2, tx.ID, tx.Warning));
            }
            finally { com.TcpPortClose(); }
            Assert.Equal("上限警報更新", tx.Warning.GetChs()[1].WarningType);

            using (var smtp = LoopbackServer.Smtp())
            {
                // The SMTP settings point at the loopback server. Only the first address is
                // enabled, with its first group flag set, while tx has GroupNo 1.
                var data = new GlobalData();
                data.PC.SmtpServer = "127.0.0.1";
                data.PC.SmtpPort = smtp.Port;
                data.PC.SmtpTimeOut = 5000;
                data.PC.FromAddress = "md8@example.jp";
                data.PC.IsWarningMail = true;
                data.PC.Mails[0].IsSendAddress = true;
                data.PC.Mails[0].SendAddress = "kanri@example.jp";
                data.PC.Mails[0].IsGroup[0] = true;
                var receiver = new ReceiverData { ID = ReceiverFixture.ReceiverId, Transmitter = new[] { tx } };
                // The history insert below needs the database and tables, and the constructor's
                // reset leaves none, so they are created here.
                CreateDatabase();

                // ComWarningData の後半と同じ: 警報メッセージ → 警報履歴 → メール
                var alarm = new AlarmOutput();
                alarm.WarningMessage(data.PC, data.Group, receiver, tx);
                using (var db = new LogDataDb())
                {
                    Assert.True(db.InsertWarningHistory(receiver, tx.Warning));
                }
                // Both flags are set just before SendWarningMail, giving it the state after a
                // fresh warning read.
                tx.Status.IsNewWarning = true;
                alarm.IsGetWarningData = true;
                alarm.SendWarningMail(data.PC, receiver, null);

                // Exactly one history row must exist after the single insert.
                Assert.Equal(1L, Convert.ToInt64(m_sql.Scalar("USE MD8Eth; SELECT COUNT(*) FROM 警報履歴")));
                // WaitFiles waits for one file in the server's maildir/new. CRLF is turned into LF
                // so the Contains checks below can use \n.
                string[] files = smtp.WaitFiles("maildir/new", 1);
                string mail = Jis.GetString(File.ReadAllBytes(Assert.Single(files))).Replace("\r\n", "\n");
                // The subject is a MIME encoded word; group 1 captures its Base64 text, which is
                // decoded and read as ISO-2022-JP.
                Match subject = Regex.Match(mail, @"^Subject:\s*=\?ISO-2022-JP\?B\?([^?]+)\?=", RegexOptions.Multiline);
                Assert.Equal("「ID:A00001」からの警報", Jis.GetString(Convert.FromBase64String(subject.Groups[1].Value)));
                // The transmitter ID appears in the mail as 20002, without a leading zero.
                Assert.Contains("「ID:20002」\n", mail);
                Assert.Contains("チャネル\n「2」\n有効警報種:警報値\n「上限:20.00℃」\n発生中の警報種\n「上限警報更新」\n", mail);
                // The first record time of the warning, formatted yyyy/MM/dd HH:mm:ss, must appear
                // in entry 1 together with the reading 21.25℃.
                string time = tx.Warning.RecordDate[0].ToString("yyyy/MM/dd HH:mm:ss");
                Assert.Contains(" 1：「" + time + "」, 「21.25℃」\n", mail);
            }
        }

        // frmMenu.InitTableCheck と同じ：作成スレッドを起動し IsDBTableCreate が落ちるまで待つ
        internal static void CreateDatabase()
        {
            // IsDBTableCreate is set before the thread starts, so the loop cannot see false before
            // creation has run. The loop polls every 10 ms and fails the test after 60 seconds.
            var db = new LogDataDb();
            db.IsDBTableCreate = true;
            new Thread(db.NewSqlServerDBCreate) { IsBackground = true }.Start();
            DateTime until = DateTime.Now.AddSeconds(60);
            while (db.IsDBTableCreate)
            {
                Assert.True(DateTime.Now < until, "timeout");
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void ListHtmlAndCsvCarryTheCurrentReadings()
        {
            // 一覧更新と同じ: モニタリングで読んだ値を書く
            var tx = new TransmitterData { ID = ReceiverFixture.Tx2, GroupNo = 1 };
            ComMDTCPIP com = m_rcv.Connect();
            Assert.Equal("", com.TcpPortOpen());
            // The monitoring read for terminal 2 fills tx.Monitor. The HTML and CSV checks compare
            // against its EndDate and its value.
            try { Assert.Equal("", com.MonitoringData(2, tx.ID, tx.Monitor)); } finally { com.TcpPortClose(); }

            var data = new GlobalData();
            data.PC.HTMLFileName = "Monitor.html";
            data.Transmitter = new[] { tx };
            // Each run gets its own temporary folder, and the finally block deletes it with its
            // contents.
            string dir = Path.Combine(Path.GetTempPath(), "html-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (var menu = new frmMenu(data, STARTMODE.Exist, string.Empty))
                {
                    // WriteItiranHtmlCSV is private, so it is looked up as a non-public instance
                    // method and invoked on the form, which is disposed afterwards.
                    MethodInfo write = typeof(frmMenu).GetMethod("WriteItiranHtmlCSV", BindingFlags.Instance | BindingFlags.NonPublic);
                    // The call with true and the call with false must each return an empty string.
                    // Together they leave Monitor.html and, beside it, Monitor_Data.csv.
                    Assert.Equal("", write.Invoke(menu, new object[] { dir, true }));
                    Assert.Equal("", write.Invoke(menu, new object[] { dir, false }));
                }
                Encoding sjis = Encoding.GetEncoding("Shift_JIS");
                string html = File.ReadAllText(Path.Combine(dir, "Monitor.html"), sjis);
                // The transmitter's row must carry its ID, the monitor end time as MM/dd HH:mm and
                // the reading on a white cell. CRLF is normalised before matching.
                Assert.Contains("\">ID:20002</td>\n<td>" + tx.Monitor.EndDate.ToString("MM/dd HH:mm") + "</td>\n<td bgcolor=\"#FFFFFF\">21.25℃</td>", html.Replace("\r\n", "\n"));
                string[] csv = File.ReadAllLines(Path.Combine(dir, "Monitor_Data.csv"), sjis);
                // The CSV has two lines, a header and the single transmitter row. That row starts
                // with the ID twice, the time, the value 21.25 and the unit ℃.
                Assert.Equal(2, csv.Length);
                Assert.StartsWith("ID:20002,ID:20002," + tx.Monitor.EndDate.ToString("MM/dd HH:mm") + ",21.25,℃,", csv[1]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

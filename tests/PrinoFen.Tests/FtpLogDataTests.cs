/*
 * Runs frmMenu.FTPLogDataSend twice against a loopback FTP server for one transmitter and checks
 * the files that reach the server. Rows are written straight into the 収録データ table, and the
 * transmitter's LastDate is moved forward between the two calls. The two uploaded CSV files are
 * then read back as Shift_JIS. The constructor resets the fixture's SQL Server and clears pooled
 * connections, so each test starts from an empty server.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PrinoFen.Tests
{
    // FTP の収録データ送信: 収集の終わりに frmMenu.FTPLogDataSend が送信器ごとの CSV を作って FTP サーバーへ送り、
    // 送信済み日時を進める。まだ送っていない送信器は全データを、次の回は新しい行だけを送る
    [Collection("SqlServer")]
    public class FtpLogDataTests
    {
        private readonly SqlServerFixture m_sql;

        public FtpLogDataTests(SqlServerFixture sql)
        {
            m_sql = sql;
            m_sql.Reset();
            SqlConnection.ClearAllPools();
        }

        /// <summary>
        /// Builds the INSERT as plain text. The date is written as yyyy-MM-dd HH:mm:ss and the
        /// value with its default ToString, so 21.25f becomes 21.25. Every row belongs to
        /// ReceiverFixture.Tx2, with unit ℃ and interval 60.
        /// </summary>
        private void Insert(DateTime date, float value)
        {
            m_sql.Scalar("USE MD8Eth; INSERT INTO [収録データ] ([送信器ID], [日付], [CH1], [単位1], [収録間隔]) VALUES (" + ReceiverFixture.Tx2 + ", '" + date.ToString("yyyy-MM-dd HH:mm:ss") + "', " + value + ", N'℃', 60)");
        }

        [Fact]
        public void FirstUploadHoldsAllRowsAndTheNextOnlyNewRows()
        {
            AlarmListTests.CreateDatabase();
            var t0 = new DateTime(2026, 12, 14, 10, 0, 0);
            Insert(t0, 21.25f);
            Insert(t0.AddMinutes(1), 21.5f);
            string local = Path.Combine(Path.GetTempPath(), "ftpsrc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(local);
            try
            {
                using (var ftp = LoopbackServer.Ftp())
                {
                    var data = new GlobalData();
                    data.PC.IsFTP = true;
                    data.PC.FTPServer = "127.0.0.1";
                    data.PC.FTPPort = ftp.Port;
                    data.PC.FTPUserId = LoopbackServer.FtpUser;
                    data.PC.FTPPassword = LoopbackServer.FtpPass;
                    data.PC.FTPPath = local;
                    var tx = new TransmitterData { ID = ReceiverFixture.Tx2, GroupNo = 1 };
                    // A sampling time of 60 seconds matches the 60 interval stored with the
                    // inserted rows.
                    tx.LogData.Sampling.TotalSec = 60;
                    tx.LogData.LastDate = t0.AddMinutes(1);
                    // The menu form is only constructed, never shown; FTPLogDataSend is called on
                    // it directly.
                    using (var menu = new frmMenu(data, STARTMODE.Exist, string.Empty))
                    {
                        // 収録データ収集の終わりと同じ呼び方
                        menu.FTPLogDataSend(new[] { tx });
                        // A third row, two minutes after t0, is added after the first upload, and
                        // LastDate is moved to it. The second call therefore has exactly one new
                        // row to send.
                        Insert(t0.AddMinutes(2), 21.75f);
                        tx.LogData.LastDate = t0.AddMinutes(2);
                        menu.FTPLogDataSend(new[] { tx });
                    }

                    string[] files = ftp.WaitFiles(".", 2).OrderBy(f => f).ToArray();
                    Assert.Equal(2, files.Length);
                    Assert.All(files, f => Assert.EndsWith("_20002.csv", f));
                    Encoding sjis = Encoding.GetEncoding("Shift_JIS");
                    // Skip(3) drops the first three lines of each file. Each remaining line is
                    // date, CH1 and unit, followed by three empty fields. The first file must hold
                    // the two original rows in order, and the second file only the later row.
                    Assert.Equal(new[] { t0.ToString() + ",21.25,℃,,,", t0.AddMinutes(1).ToString() + ",21.5,℃,,," }, File.ReadAllLines(files[0], sjis).Skip(3));
                    Assert.Equal(new[] { t0.AddMinutes(2).ToString() + ",21.75,℃,,," }, File.ReadAllLines(files[1], sjis).Skip(3));
                }
            }
            finally
            {
                Directory.Delete(local, true);
            }
        }
    }
}

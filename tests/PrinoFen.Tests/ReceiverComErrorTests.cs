/*
 * Drives the receiver communication-error path of frmMenu without showing the form.
 * WatchComErrorLAN clears IsConn, SendReceiverComError sends the error mail and sets
 * IsReturnComMail, and WatchComUsualLAN, called by reflection after IsConn is set back, clears
 * that flag. Mail goes to a LoopbackServer SMTP listener. The test then expects exactly one alarm
 * history row per event and decodes the two delivered mails from ISO-2022-JP.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace PrinoFen.Tests
{
    // 受信器の通信エラーと復帰: 監視がリトライ回数を越えると frmMenu.WatchComErrorLAN が警報履歴・操作履歴に残し、
    // 遅延時間の後に通信エラーメール（AlarmOutput.SendReceiverComError）、再接続で WatchComUsualLAN が復帰の履歴と復帰メール
    [Collection("SqlServer")]
    public class ReceiverComErrorTests
    {
        /// <summary>
        /// Both the mail bodies and the Base64 subject word are decoded with this encoding.
        /// </summary>
        private static readonly Encoding Jis = Encoding.GetEncoding("ISO-2022-JP");
        private readonly SqlServerFixture m_sql;

        public ReceiverComErrorTests(SqlServerFixture sql)
        {
            m_sql = sql;
            m_sql.Reset();
            SqlConnection.ClearAllPools();
        }

        [Fact]
        public void ErrorAndRecoveryAreWrittenToTheAlarmHistoryAndMailed()
        {
            using (var smtp = LoopbackServer.Smtp())
            {
                var data = new GlobalData();
                data.PC.SmtpServer = "127.0.0.1";
                data.PC.SmtpPort = smtp.Port;
                data.PC.SmtpTimeOut = 5000;
                data.PC.FromAddress = "md8@example.jp";
                data.PC.IsWarningMail = true;
                data.PC.RecieverErrMail = 10;
                data.PC.Mails[0].IsSendAddress = true;
                data.PC.Mails[0].SendAddress = "kanri@example.jp";
                // 0xA00001 is 10485761 in decimal, the 受信器ID the history query filters on; its hex
                // form A00001 is what appears in the mail text.
                var recv = new ReceiverData { ID = 0xA00001, IsConn = true };
                data.Receiver = new[] { recv };
                AlarmListTests.CreateDatabase();

                using (var menu = new frmMenu(data, STARTMODE.Exist, string.Empty))
                {
                    // Load と同じく子画面を用意し、ハンドルだけ作る（画面更新は BeginInvoke で積まれるだけ）
                    Invoke(menu, "InitData");
                    // Reading Handle forces the window handle to be created; without it,
                    // BeginInvoke calls made by the menu's methods would throw.
                    Assert.NotEqual(IntPtr.Zero, menu.Handle);
                    menu.WatchComErrorLAN(recv, "接続が拒否されました");
                    Assert.False(recv.IsConn);
                    // 監視が遅延時間を過ぎて送るのと同じ呼び方
                    new AlarmOutput().SendReceiverComError(data.PC, recv, menu, null);
                    Assert.True(recv.IsReturnComMail);
                    recv.IsConn = true;
                    Invoke(menu, "WatchComUsualLAN", recv);
                    Assert.False(recv.IsReturnComMail);
                }

                foreach (string text in new[] { "受信器接続エラー", "受信器接続復帰" })
                {
                    // 送信器ID = -1 selects rows that belong to the receiver itself rather than to a
                    // transmitter.
                    Assert.Equal(1L, Convert.ToInt64(m_sql.Scalar("USE MD8Eth; SELECT COUNT(*) FROM 警報履歴 WHERE 送信器ID = -1 AND 受信器ID = 10485761 AND 警報内容 = N'" + text + "'")));
                }
                // Waits for two files in maildir/new, then turns CRLF into LF so the Contains
                // checks below can use \n.
                string[] mails = smtp.WaitFiles("maildir/new", 2).Select(f => Jis.GetString(File.ReadAllBytes(f)).Replace("\r\n", "\n")).ToArray();
                Assert.Equal(2, mails.Length);
                Assert.All(mails, m => Assert.Equal("「ID:A00001」からの警報", Subject(m)));
                Assert.Single(mails, m => m.Contains("受信器「ID:A00001」で通信エラーが発生しました。\nエラー内容\n接続が拒否されました"));
                Assert.Single(mails, m => m.Contains("受信器「ID:A00001」で通信を開始しました。"));
            }
        }

        private static void Invoke(frmMenu menu, string name, params object[] args)
        {
            typeof(frmMenu).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, args);
        }

        private static string Subject(string mail)
        {
            // Multiline makes ^ match the start of the Subject header line rather than only the
            // start of the whole mail; group 1 captures the Base64 text of the encoded word.
            Match m = Regex.Match(mail, @"^Subject:\s*=\?ISO-2022-JP\?B\?([^?]+)\?=", RegexOptions.Multiline);
            Assert.True(m.Success, mail);
            return Jis.GetString(Convert.FromBase64String(m.Groups[1].Value));
        }
    }
}

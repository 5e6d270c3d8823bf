/*
 * Tests the mail and FTP sending paths end to end against local servers from LoopbackServer. The
 * mail tests build PCData with SmtpPC and send through MailRun.SendMailData, which returns an
 * empty string on success and an error text otherwise. They then read the stored message back:
 * ReadMail decodes the file as ISO-2022-JP, turns CRLF into LF and unfolds continuation lines, and
 * Subject decodes the Base64-encoded subject. The FTP test uploads a Shift_JIS CSV with
 * clsFTPClient and compares the stored file.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using ZensaNex;

namespace PrinoFen.Tests
{
    // 警報メール・一覧画面データメール（MailRun → clsMailClient、ISO-2022-JP）と FTP 送信（clsFTPClient）を、
    // テストが起動したループバックの aiosmtpd / pyftpdlib に対して、プログラムと同じ呼び方で行う
    public class MailFtpTests
    {
        private static readonly Encoding Jis = Encoding.GetEncoding("ISO-2022-JP");

        /// <summary>PC 設定の SMTP をこの機械のサーバーに向ける（他は既定値: 認証なし、SSL/TLS 自動）</summary>
        private static PCData SmtpPC(int port) => new PCData { SmtpServer = "127.0.0.1", SmtpPort = port, SmtpTimeOut = 5000, FromAddress = "md8@example.jp" };

        /// <summary>受けたメール 1 通を（改行を LF にそろえ、折り返しをほどいて）文字列で返す</summary>
        private static string ReadMail(LoopbackServer smtp)
        {
            string[] files = smtp.WaitFiles("maildir/new", 1);
            Assert.Single(files);
            // Folded header lines, where a line break is followed by a space or tab, become one
            // line joined by a single space. This lets the Subject regex and the Contains checks
            // see the text unbroken.
            return Regex.Replace(Jis.GetString(File.ReadAllBytes(files[0])).Replace("\r\n", "\n"), @"\n[ \t]+", " ");
        }

        private static string Subject(string mail)
        {
            // Only the first encoded word after "Subject:" is decoded, which is enough while the
            // whole subject fits in one word.
            Match m = Regex.Match(mail, @"^Subject:\s*=\?ISO-2022-JP\?B\?([^?]+)\?=", RegexOptions.Multiline);
            Assert.True(m.Success, mail);
            return Jis.GetString(Convert.FromBase64String(m.Groups[1].Value));
        }

        [Fact]
        public void AlarmMailArrivesWithJapaneseSubjectAndBody()
        {
            using (var smtp = LoopbackServer.Smtp())
            {
                PCData pc = SmtpPC(smtp.Port);
                string body = "2024/01/01 00:00:00送信\r\n「ID:1A」で警報を更新しました。\r\n送信器名称\r\n「冷蔵庫１」";
                // AlarmOutput.SendWarningMail と同じ呼び方
                string ret = new MailRun().SendMailData(pc, pc.FromAddress, new[] { "kanri@example.jp" }, "「受信器１」からの警報", body);

                Assert.Equal(string.Empty, ret);
                string mail = ReadMail(smtp);
                Assert.Equal("「受信器１」からの警報", Subject(mail));
                Assert.Contains("charset=\"ISO-2022-JP\"", mail);
                // The body is compared with LF line endings because ReadMail has already converted
                // CRLF to LF.
                Assert.Contains(body.Replace("\r\n", "\n"), mail);
            }
        }

        [Fact]
        public void ListDataMailCarriesTheCsvAsAttachment()
        {
            using (var smtp = LoopbackServer.Smtp())
            {
                PCData pc = SmtpPC(smtp.Port);
                string csv = Path.Combine(smtp.Dir, "Monitor_Data.csv");
                byte[] data = Encoding.GetEncoding("Shift_JIS").GetBytes("送信器ID,送信器名,日付,\r\n1A,冷蔵庫１,01/01 00:00,\r\n");
                File.WriteAllBytes(csv, data);
                // frmMenu.WriteMonitorDataMail と同じ呼び方
                string ret = new MailRun().SendMailData(pc, pc.FromAddress, new[] { "a@example.jp", "b@example.jp" }, "一覧画面データ", "一覧画面データ添付", csv);

                Assert.Equal(string.Empty, ret);
                string mail = ReadMail(smtp);
                Assert.Equal("一覧画面データ", Subject(mail));
                Assert.Contains("一覧画面データ添付", mail);
                // The pattern fixes the attachment layout that the client writes: the filename, a
                // Base64 transfer encoding, a blank line, the data lines, and then the closing
                // boundary_str. The decoded bytes must equal the Shift_JIS file byte for byte.
                Match m = Regex.Match(mail, "filename = \"Monitor_Data.csv\"\nContent-Transfer-Encoding: Base64\n\n([A-Za-z0-9+/=\n]+)\n--boundary_str--");
                Assert.True(m.Success, mail);
                Assert.Equal(data, Convert.FromBase64String(m.Groups[1].Value.Replace("\n", "")));
            }
        }

        [Fact]
        public void SmtpsServerWhoseCertificateIsNotTrustedGetsNoMail()
        {
            using (var smtp = LoopbackServer.Smtps())
            {
                // SMTP 認証あり・最初から SSL/TLS、「証明書の検証を省略する」は既定（しない）のまま
                PCData pc = SmtpPC(smtp.Port);
                pc.IsSmtpAuth = true;
                pc.IsSmtpPop = true;
                pc.SSLTSL = 1;
                string ret = new MailRun().SendMailData(pc, pc.FromAddress, new[] { "kanri@example.jp" }, "件名", "本文");

                // Any non-empty return counts as a failure. WaitFiles then waits its full 10
                // seconds to show that no mail was stored.
                Assert.NotEqual(string.Empty, ret);
                Assert.Empty(smtp.WaitFiles("maildir/new", 1));
            }
        }

        [Fact]
        public void WrongSmtpPortReturnsTheConnectError()
        {
            // FreePort gives a port that nobody listens on, so the connect is refused. The
            // expected text is the message of a SocketException built for ConnectionRefused.
            PCData pc = SmtpPC(LoopbackServer.FreePort());
            string ret = new MailRun().SendMailData(pc, pc.FromAddress, new[] { "kanri@example.jp" }, "件名", "本文");
            // 呼び出し側はこの文字列を「送信失敗」として履歴に残す
            Assert.Equal(new SocketException((int)SocketError.ConnectionRefused).Message, ret);
        }

        [Fact]
        public void HistoryCsvIsUploadedToTheFtpServer()
        {
            using (var ftp = LoopbackServer.Ftp())
            {
                // The file name contains Japanese characters, and it goes into the URI unescaped.
                string local = Path.Combine(Path.GetTempPath(), "20240101120000_操作履歴.csv");
                File.WriteAllText(local, "日時,操作\r\n2024/01/01 12:00,ログイン\r\n", Encoding.GetEncoding("Shift_JIS"));
                try
                {
                    var pc = new PCData { FTPServer = "127.0.0.1", FTPPort = ftp.Port, FTPUserId = LoopbackServer.FtpUser, FTPPassword = LoopbackServer.FtpPass };
                    // frmMenu.WatchFTPSend と同じ URI（FTP サーバー側フォルダの指定なし）
                    string uri = "ftp://" + pc.FTPServer + ":" + pc.FTPPort + "/" + Path.GetFileName(local);
                    string ret = new clsFTPClient().FTPUpload(local, uri, pc.FTPUserId, pc.FTPPassword);

                    Assert.Equal(string.Empty, ret);
                    // Passing "." makes WaitFiles watch Dir itself, which is the FTP root. Exactly
                    // one file must be there, and it must have the local file's name.
                    string[] files = ftp.WaitFiles(".", 1);
                    Assert.Equal(Path.GetFileName(local), Path.GetFileName(Assert.Single(files)));
                    Assert.Equal("2024/01/01 12:00,ログイン", File.ReadAllLines(files[0], Encoding.GetEncoding("Shift_JIS"))[1]);
                }
                finally
                {
                    File.Delete(local);
                }
            }
        }
    }
}

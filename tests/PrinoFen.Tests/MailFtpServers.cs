/*
 * Runs a real SMTP or FTP server for tests as a /usr/bin/python3 child process, on a free loopback
 * port with a fresh temporary folder. Each factory passes a function that turns the port into an
 * argument string with a {0} slot, and the constructor fills that slot with Dir. The constructor
 * then polls the port by connecting until the server listens, the process exits, or 20 seconds
 * pass. Output and error lines are collected into a locked log that goes into the start-up
 * exception. Dispose kills the process if it is still running and deletes Dir.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PrinoFen.Tests
{
    /// <summary>
    /// Debian のパッケージの SMTP/FTP サーバーを空きループバックポートと一時フォルダで起動し、Dispose で止める。
    /// SMTP: python3-aiosmtpd（Mailbox ハンドラで受けたメールを Dir/maildir に保存。Maildir は無いフォルダにしか作られない）、FTP: python3-pyftpdlib（書き込み可のユーザー 1 つ）。
    /// pyenv などの python3 ではなく、パッケージの入る /usr/bin/python3 で起動する。
    /// </summary>
    public sealed class LoopbackServer : IDisposable
    {
        public const string FtpUser = "md8";
        public const string FtpPass = "md8pass";

        private readonly Process m_proc;
        /// <summary>
        /// Filled from the process's output-reading threads, so every access takes the lock on the
        /// list.
        /// </summary>
        private readonly List<string> m_log = new List<string>();

        public int Port { get; }
        /// <summary>SMTP: Maildir のフォルダ、FTP: ルートフォルダ</summary>
        public string Dir { get; } = Path.Combine(Path.GetTempPath(), "srv-" + Guid.NewGuid().ToString("N"));

        /// <summary>aiosmtpd（受けたメールは Dir/maildir/new に 1 通 1 ファイル）</summary>
        public static LoopbackServer Smtp() => new LoopbackServer(p => $"-m aiosmtpd -n -l 127.0.0.1:{p} -c aiosmtpd.handlers.Mailbox \"{{0}}/maildir\"");

        /// <summary>aiosmtpd の SMTPS（openssl でその場で作った、どこにも信頼されない自己署名の証明書）</summary>
        public static LoopbackServer Smtps()
        {
            string pem = Path.Combine(Path.GetTempPath(), "smtps-" + Guid.NewGuid().ToString("N"));
            var openssl = new ProcessStartInfo("openssl", $"req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=127.0.0.1 -keyout \"{pem}.key\" -out \"{pem}.crt\"")
            { UseShellExecute = false, RedirectStandardError = true };
            using (Process p = Process.Start(openssl)) { p.StandardError.ReadToEnd(); p.WaitForExit(); }
            // After interpolation, {{0}} remains as {0}, which the constructor's string.Format
            // replaces with Dir.
            var server = new LoopbackServer(p => $"-m aiosmtpd -n -l 127.0.0.1:{p} --smtpscert \"{pem}.crt\" --smtpskey \"{pem}.key\" -c aiosmtpd.handlers.Mailbox \"{{0}}/maildir\"");
            // 待ち受けを始めたサーバーは証明書を読み込み済み
            File.Delete(pem + ".crt");
            File.Delete(pem + ".key");
            return server;
        }

        /// <summary>pyftpdlib（ユーザー FtpUser/FtpPass、Dir に書き込み）</summary>
        public static LoopbackServer Ftp() => new LoopbackServer(p => $"-m pyftpdlib -i 127.0.0.1 -p {p} -w -d \"{{0}}\" -u {FtpUser} -P {FtpPass}");

        private LoopbackServer(Func<int, string> args)
        {
            Directory.CreateDirectory(Dir);
            Port = FreePort();
            var psi = new ProcessStartInfo("/usr/bin/python3", string.Format(args(Port), Dir))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            m_proc = Process.Start(psi);
            // e.Data is null when a stream ends, so the log can hold null entries; string.Join
            // writes these as empty lines.
            m_proc.OutputDataReceived += (s, e) => { lock (m_log) m_log.Add(e.Data); };
            m_proc.ErrorDataReceived += (s, e) => { lock (m_log) m_log.Add(e.Data); };
            m_proc.BeginOutputReadLine();
            m_proc.BeginErrorReadLine();
            var until = DateTime.Now.AddSeconds(20);
            while (!Listening(Port))
            {
                if (m_proc.HasExited || DateTime.Now > until)
                {
                    // Disposes before throwing, because a failing constructor leaves the caller no
                    // object to dispose.
                    Dispose();
                    lock (m_log) throw new InvalidOperationException("server did not start: " + psi.Arguments + "\n" + string.Join("\n", m_log));
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>Dir の下のフォルダ（SMTP は maildir/new）にファイルが count 個そろうまで待ち、それを返す</summary>
        public string[] WaitFiles(string sub, int count)
        {
            // Returns whatever files exist after 10 seconds, even if there are fewer than count,
            // so callers check the length themselves. A missing folder counts as empty.
            string dir = Path.Combine(Dir, sub);
            var until = DateTime.Now.AddSeconds(10);
            string[] files = new string[0];
            while (DateTime.Now < until)
            {
                files = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
                if (files.Length >= count) break;
                Thread.Sleep(100);
            }
            return files;
        }

        public void Dispose()
        {
            if (!m_proc.HasExited)
            {
                m_proc.Kill();
                m_proc.WaitForExit(10000);
            }
            m_proc.Dispose();
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
        }

        /// <summary>誰も待ち受けていないループバックの空きポート</summary>
        public static int FreePort()
        {
            // Binding port 0 lets the system choose a free port. The listener is stopped so that
            // the server process can bind that port itself.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            try
            {
                // A successful connect means something is listening, and the connection is closed
                // at once. A refused connect surfaces as a SocketException.
                using (var c = new TcpClient())
                {
                    c.Connect(IPAddress.Loopback, port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}

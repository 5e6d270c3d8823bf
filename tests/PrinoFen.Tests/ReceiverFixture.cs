/*
 * Writes a receiver configuration to a unique temp file and starts the Receiver program from stubs
 * with dotnet on a free loopback port. It then waits up to 30 seconds until that port accepts TCP
 * connections, and Dispose kills the process and deletes the file. Connect builds a ComMDTCPIP for
 * that port. The static helpers Dll, Start and FreePort are also used by the broadcast discovery
 * test to launch the program inside a network namespace.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PrinoFen.Tests
{
    /// <summary>
    /// 受信器スタンドイン（stubs/Receiver）を空きポートと一時設定ファイルで起動し、終わりに止める。
    /// 受信器 A00001、送信器 010001（温度 1CH: ℃ 小数1桁 5.0、5 秒周期、リトライ 3）と 020002（温湿度 2CH: %RH 小数0桁 60、℃ 小数2桁 21.25、1 分周期、リトライ 12）、
    /// メール履歴 2 件と時計履歴 1 件。
    /// </summary>
    public sealed class ReceiverFixture : IDisposable
    {
        public const int ReceiverId = 0xA00001;
        public const int Tx1 = 0x010001;
        public const int Tx2 = 0x020002;

        /// <summary>
        /// history 200 is the per-transmitter record count that the collection test in
        /// ReceiverJobTests checks against with its 200 to 230 range.
        /// </summary>
        private const string Config = @"{ ""id"": ""A00001"", ""address"": ""127.0.0.1"", ""mac"": ""0090C7000001"", ""history"": 200, ""busyMs"": 200,
  ""transmitters"": [
    { ""id"": ""010001"", ""sampling"": 1, ""retry"": 3, ""channels"": [ { ""unit"": 1, ""dec"": 1, ""value"": 5.0 } ] },
    { ""id"": ""020002"", ""sampling"": 4, ""retry"": 12, ""channels"": [ { ""unit"": 2, ""dec"": 0, ""value"": 60 }, { ""unit"": 1, ""dec"": 2, ""value"": 21.25 } ] } ],
  ""mailHistory"": [ { ""time"": ""2025-04-01T09:00:00"", ""type"": 0, ""to"": 1, ""results"": [ 0 ] },
                    { ""time"": ""2025-04-02T13:30:15"", ""type"": 1, ""to"": 2, ""results"": [ 0, 1025 ] } ],
  ""clockHistory"": [ { ""before"": ""2025-04-03T00:00:07"", ""after"": ""2025-04-03T00:00:00"", ""method"": 1 } ] }";

        private Process m_proc;
        /// <summary>
        /// The GUID in the name keeps concurrent runs from sharing one configuration file.
        /// </summary>
        private readonly string m_config = Path.Combine(Path.GetTempPath(), "receiver-" + Guid.NewGuid().ToString("N") + ".json");

        public int Port { get; private set; }

        public ReceiverFixture()
        {
            File.WriteAllText(m_config, Config);
            // The port number is passed on the command line with --port, so Listening and Connect
            // both target the same port.
            Port = FreePort();
            m_proc = Start(Dll() + " \"" + m_config + "\" --port " + Port + " --udp 0", "dotnet");
            var until = DateTime.Now.AddSeconds(30);
            // Polls every 100 ms by opening a TCP connection, and throws if the process exits or
            // 30 s pass first.
            while (!Listening(Port))
            {
                if (m_proc.HasExited || DateTime.Now > until) throw new InvalidOperationException("receiver stand-in did not start");
                Thread.Sleep(100);
            }
        }

        /// <summary>プログラムと同じように作った通信オブジェクト</summary>
        public ComMDTCPIP Connect()
        {
            var com = new ComMDTCPIP("127.0.0.1", Port);
            com.ID = ReceiverId;
            com.pRetryCount = 3;
            com.pTimeOut = 10;
            return com;
        }

        public static string Dll()
        {
            return "\"" + Path.Combine(SqlServerFixture.RepoRoot, "stubs", "Receiver", "bin", "Debug", "net10.0", "Receiver.dll") + "\"";
        }

        public static Process Start(string args, string file)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            var p = Process.Start(psi);
            // Reading asynchronously drains the redirected stdout and stderr, so the child process
            // cannot block on a full pipe buffer.
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            // Binding to port 0 lets the operating system choose an unused port, which is read
            // back and then released with Stop.
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            try
            {
                using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return true; }
            }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            // The process is killed only if it is still running, and the wait of up to 10 s lets
            // it end before its handle is disposed.
            if (!m_proc.HasExited) { m_proc.Kill(); m_proc.WaitForExit(10000); }
            m_proc.Dispose();
            File.Delete(m_config);
        }
    }
}

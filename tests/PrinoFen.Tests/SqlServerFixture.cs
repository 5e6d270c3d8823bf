/*
 * Starts a SQL Server compatible server process from the repository's build output on a free
 * loopback port, with its own data folder, and kills it when the tests finish. It waits until the
 * process accepts TCP connections before returning. Tests call Reset to restart it on an emptied
 * folder, and run statements through Execute and Scalar, each on its own connection. The
 * collection definition at the end makes xUnit create one fixture for all classes in the
 * "SqlServer" collection and run them one after another.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace PrinoFen.Tests
{
    /// <summary>
    /// SQL Server スタンドイン（stubs/SqlServer、インスタンス MD8ETH）を空きポートと新しいデータフォルダで起動し、
    /// 終わりに止める。ビルドはしない（build-and-test.sh が PrinoFen.slnx でビルド済み）。
    /// SSRP の UDP 1434 は決まったポートなので、使うテストはすべてコレクション "SqlServer" に入れる。
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        /// <summary>プログラムと同じ接続先（インスタンス名で SSRP を引く）。プールしない: 切った接続はすぐサーバーから消える</summary>
        public const string ConnectionString = @"Persist Security Info=False;Connection Timeout=10;User ID=sa;Password=sa;Data Source=.\MD8ETH;Pooling=false";

        /// <summary>
        /// Null when no server process is running; Start and Stop check for that.
        /// </summary>
        private Process m_proc;
        /// <summary>
        /// Default data folder, unique per fixture and removed in Dispose.
        /// </summary>
        private readonly string m_temp = Path.Combine(Path.GetTempPath(), "sqlstub-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Output and error lines from the server process; they arrive on reader threads, so every
        /// access locks the list.
        /// </summary>
        private readonly List<string> m_log = new List<string>();

        public static string RepoRoot { get; } = FindRoot();
        public int Port { get; private set; }
        public string DataDir { get; private set; }

        public SqlServerFixture()
        {
            Start();
        }

        /// <summary>空にしたデータフォルダで起動し直す（省略時は自分の一時フォルダ）</summary>
        public void Start(string dataDir = null)
        {
            // Any earlier process is stopped first, so Start also serves as a restart.
            Stop();
            dataDir = dataDir ?? m_temp;
            // Deleting and recreating the folder gives the server empty storage, which is what
            // Reset relies on for a fresh database.
            if (Directory.Exists(dataDir)) Directory.Delete(dataDir, true);
            Directory.CreateDirectory(dataDir);
            DataDir = dataDir;
            // Port 0 lets the OS choose a port, which is released again before the server binds
            // it.
            Port = FreePort();
            string dll = Path.Combine(RepoRoot, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll");
            var psi = new ProcessStartInfo("dotnet", $"\"{dll}\" --port {Port} --data \"{dataDir}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            m_log.Clear();
            m_proc = Process.Start(psi);
            // The handlers are attached before BeginOutputReadLine and BeginErrorReadLine start
            // delivering lines.
            m_proc.OutputDataReceived += (s, e) => { lock (m_log) m_log.Add(e.Data); };
            m_proc.ErrorDataReceived += (s, e) => { lock (m_log) m_log.Add(e.Data); };
            m_proc.BeginOutputReadLine();
            m_proc.BeginErrorReadLine();
            var until = DateTime.Now.AddSeconds(30);
            // Polls every 100 ms until a TCP connect succeeds; if the process exits or 30 seconds
            // pass, it throws with the collected output.
            while (!Listening())
            {
                if (m_proc.HasExited || DateTime.Now > until)
                {
                    lock (m_log) throw new InvalidOperationException("SQL Server stand-in did not start: " + string.Join("\n", m_log));
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>データフォルダを空にして起動し直す</summary>
        public void Reset() => Start(DataDir);

        public void Stop()
        {
            if (m_proc == null) return;
            if (!m_proc.HasExited)
            {
                m_proc.Kill();
                // Waits up to 10 seconds for the killed process to exit before releasing the
                // handle.
                m_proc.WaitForExit(10000);
            }
            m_proc.Dispose();
            m_proc = null;
        }

        public void Dispose()
        {
            Stop();
            // Only the fixture's own folder is removed; a folder passed to Start is left in place.
            if (Directory.Exists(m_temp)) Directory.Delete(m_temp, true);
        }

        /// <summary>T-SQL を 1 バッチ実行し、影響した行数を返す</summary>
        public int Execute(string sql)
        {
            // A new unpooled connection for each call, closed when the method returns.
            using (var cn = new SqlConnection(ConnectionString))
            using (var cmd = new SqlCommand(sql, cn))
            {
                cn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>T-SQL を実行し、最初の値を返す</summary>
        public object Scalar(string sql)
        {
            using (var cn = new SqlConnection(ConnectionString))
            using (var cmd = new SqlCommand(sql, cn))
            {
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        private bool Listening()
        {
            try
            {
                using (var c = new TcpClient())
                {
                    // A successful connect means the server is listening; a refused connection
                    // throws SocketException, which is read as not ready yet.
                    c.Connect(IPAddress.Loopback, Port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "PrinoFen.slnx"))) dir = dir.Parent;
            return dir?.FullName ?? throw new DirectoryNotFoundException("PrinoFen.slnx not found above the test assembly");
        }
    }

    /// <summary>SQL Server スタンドインを使うテスト（UDP 1434 を共有するので同時には走らせない）</summary>
    [CollectionDefinition("SqlServer")]
    public sealed class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}

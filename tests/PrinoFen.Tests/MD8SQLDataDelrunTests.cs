/*
 * Runs the uninstall tool under mono with the MD8LAN_SQLData_Del argument against the shared SQL
 * Server, started so that its data directory lies under ROOT. It checks two cases: the MD8Eth
 * database is detached and its .mdf and .ldf files removed, and a leftover file pair with no
 * database is left alone. InDataDir starts the server on DATADIR before each test body and calls
 * Start again with no directory afterwards, even when the body throws. RunDelrun gives the tool
 * one minute and fails the test if it is still running then.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace PrinoFen.Tests
{
    // アンインストール時の MD8Eth の削除（MD8SQLDataDelrun.exe MD8LAN_SQLData_Del）
    [Collection("SqlServer")]
    public class MD8SQLDataDelrunTests
    {
        // mono では ProgramFiles が空、MONO_IOMAP=all で '\' が '/' になるので、
        // 2019 のデータフォルダ "\Microsoft SQL Server\MSSQL15.MD8ETH\MSSQL\DATA" はここになる
        private const string ROOT = "/Microsoft SQL Server";
        private const string DATADIR = ROOT + "/MSSQL15.MD8ETH/MSSQL/DATA";
        private readonly SqlServerFixture m_sql;

        public MD8SQLDataDelrunTests(SqlServerFixture sql)
        {
            m_sql = sql;
        }

        private int RunDelrun()
        {
            string exe = Path.Combine(SqlServerFixture.RepoRoot, "002_MD8SQLDataDelrun", "bin", "Debug", "net48", "MD8SQLDataDelrun.exe");
            var psi = new ProcessStartInfo("mono", $"\"{exe}\" MD8LAN_SQLData_Del") { UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(psi))
            {
                // A tool that stays open, for example waiting on a dialog, would otherwise block
                // the run; after 60000 ms it is killed and the test fails.
                if (!p.WaitForExit(60000))
                {
                    p.Kill();
                    Assert.Fail("MD8SQLDataDelrun did not exit (an error dialog?)");
                }
                return p.ExitCode;
            }
        }

        private void InDataDir(System.Action test)
        {
            // Recorded before Start so that the cleanup deletes ROOT only when it did not exist
            // before this test ran.
            bool made = !Directory.Exists(ROOT);
            m_sql.Start(DATADIR);
            try
            {
                test();
            }
            finally
            {
                // Runs in finally, so the server is restarted without the DATADIR argument even
                // when an assertion inside test throws.
                m_sql.Start();
                if (made) Directory.Delete(ROOT, true);
            }
        }

        [Fact]
        public void UninstallDetachesMD8EthAndDeletesItsFiles()
        {
            InDataDir(() =>
            {
                m_sql.Execute("CREATE DATABASE MD8Eth");
                m_sql.Execute("USE MD8Eth; CREATE TABLE 設定データ (No int IDENTITY(1,1) NOT NULL, 項目名称 nvarchar(50), 設定値int int NULL);" +
                              "INSERT INTO 設定データ (項目名称, 設定値int) VALUES (N'SMTPポート番号', 25), (N'FTPポート', 21)");
                // Precondition: the database files must really be in DATADIR, or the absence
                // checks after the run would pass without proving anything.
                Assert.True(File.Exists(DATADIR + "/MD8Eth.mdf") && File.Exists(DATADIR + "/MD8Eth.ldf"));

                Assert.Equal(0, RunDelrun());

                Assert.Equal(0, (int)m_sql.Scalar("select count(*) from sysdatabases where name = 'MD8Eth'"));
                Assert.False(File.Exists(DATADIR + "/MD8Eth.mdf"));
                Assert.False(File.Exists(DATADIR + "/MD8Eth.ldf"));
            });
        }

        [Fact]
        public void WithoutTheDatabaseNothingIsDeleted()
        {
            InDataDir(() =>
            {
                // デタッチ済みのファイルの組が残っていても、データベースがなければ消さない
                File.WriteAllBytes(DATADIR + "/MD8Eth.mdf", new byte[] { 1 });
                File.WriteAllBytes(DATADIR + "/MD8Eth.ldf", new byte[] { 2 });

                Assert.Equal(0, RunDelrun());

                // Both files still existing, with exit code 0, shows that a missing database is
                // not an error and that files are not deleted just because they are present.
                Assert.True(File.Exists(DATADIR + "/MD8Eth.mdf"));
                Assert.True(File.Exists(DATADIR + "/MD8Eth.ldf"));
            });
        }
    }
}

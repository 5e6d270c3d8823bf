/*
 * Checks that the alarm relay programs are started from the current folder. The two built relay
 * executables are copied into a fresh temporary folder, the current directory is switched there,
 * and CallBatchExe(true) then CallBatchExe(false) is called. The launches are not awaited, so the
 * log the relays write is polled until it has one line and then two. The second tab-separated
 * field of each line names the program that ran.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace PrinoFen.Tests
{
    /// <summary>カレントフォルダを変えるテスト（他のテストと並べて走らせない）</summary>
    [CollectionDefinition("CurrentDirectory", DisableParallelization = true)]
    public class CurrentDirectoryCollection
    {
    }

    // 警報リレー: 警報発生（FlushWarning）と解除（警報フラッシングの停止）で AlarmOutput.CallBatchExe が
    // プログラムの横の MD8EthAlarm.exe / MD8EthAlarmClear.exe を起動する（ビルドが置いたスタンドイン、AlarmRelay.log に 1 行）
    [Collection("CurrentDirectory")]
    public class AlarmRelayTests
    {
        [Fact]
        public void AlarmAndReleaseStartTheRelayProgramsInTheCurrentFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "relay-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The executables come from the program's Debug net48 output under the repository
            // root, so that build must exist before this test runs.
            string built = Path.Combine(SqlServerFixture.RepoRoot, "001_PrinoFen", "bin", "Debug", "net48");
            foreach (string name in new[] { "MD8EthAlarm.exe", "MD8EthAlarmClear.exe" })
            {
                File.Copy(Path.Combine(built, name), Path.Combine(dir, name));
            }
            string log = Path.Combine(dir, "AlarmRelay.log");
            // The current directory is process-wide, so it is saved here and restored in finally.
            // The collection with parallelization disabled keeps other tests from running
            // meanwhile.
            string cwd = Environment.CurrentDirectory;
            try
            {
                // プログラムは自分のフォルダをカレントにして起動する
                Environment.CurrentDirectory = dir;
                var alarm = new AlarmOutput();
                alarm.CallBatchExe(true);
                Assert.Single(WaitLines(log, 1));
                alarm.CallBatchExe(false);
                string[] lines = WaitLines(log, 2);
                // Order is checked as well: the alarm program's line must come before the clear
                // program's line.
                Assert.Equal(new[] { "MD8EthAlarm", "MD8EthAlarmClear" }, lines.Select(l => l.Split('\t')[1]));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>起動されたリレーが書く行が count 行そろうまで待つ（起動は待たれない）</summary>
        private static string[] WaitLines(string log, int count)
        {
            // A missing log counts as no lines. After 20 seconds whatever lines exist are
            // returned, even fewer than count, and the caller's assertion then fails.
            DateTime until = DateTime.Now.AddSeconds(20);
            string[] lines = new string[0];
            while (DateTime.Now < until)
            {
                lines = File.Exists(log) ? File.ReadAllLines(log) : new string[0];
                if (lines.Length >= count) break;
                Thread.Sleep(100);
            }
            return lines;
        }
    }
}

// stubs/AlarmRelay: 警報リレー装置を駆動するプログラム MD8EthAlarm.exe（警報発生）/ MD8EthAlarmClear.exe（警報解除）の代わり。
// 本物はプロジェクトに無い。AlarmOutput.CallBatchExe が警報発生時と解除時に "./MD8EthAlarm.exe" / "./MD8EthAlarmClear.exe"
// （カレントフォルダ基準）を引数なしで起動する。このスタンドインはリレーを動かす代わりに、呼ばれた名前・引数・時刻を
// 自分の横の AlarmRelay.log に 1 行追記して終わる。同じ exe を 2 つの名前でビルド出力に置く（AlarmRelay.csproj）。
using System;
using System.IO;
using System.Reflection;

namespace AlarmRelay
{
    static class Program
    {
        static int Main(string[] args)
        {
            // 起動されたファイル名（MD8EthAlarm / MD8EthAlarmClear）
            string location = Assembly.GetEntryAssembly().Location;
            string name = Path.GetFileNameWithoutExtension(location);
            string log = Path.Combine(Path.GetDirectoryName(location), "AlarmRelay.log");
            string line = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "\t" + name + "\t" + string.Join(" ", args);
            File.AppendAllText(log, line + Environment.NewLine);
            return 0;
        }
    }
}

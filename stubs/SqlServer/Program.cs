// stubs/SqlServer: Microsoft SQL Server（名前付きインスタンス MD8ETH）の代わりをするスタンドイン。
// PrinoFen と MD8SQLDataDelrun は System.Data.SqlClient で "Data Source=.\MD8ETH" に接続する。
//   - SSRP（SQL Server Browser, UDP 127.0.0.1:1434）: インスタンス名の問い合わせに TCP ポートを答える
//   - TDS 7.4（TCP 127.0.0.1:ポート）: PRELOGIN（暗号化なし）、LOGIN7（sa はパスワードを問わず受け付ける）、
//     SQL バッチ、RPC（sp_executesql）、結果、エラー、情報メッセージ
//   - データベースはデータフォルダに 1 つずつ SQLite ファイル（<名前>.mdf、空の <名前>.ldf を添える）
//     T-SQL は SQLite に直して実行する（TSql.cs）。BACKUP/RESTORE はファイルの写し（Backup.cs）
// 起動: dotnet run --project stubs/SqlServer -- --port 14330 --data DIR
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStub
{
    static class Program
    {
        public const string INSTANCE = "MD8ETH";
        public const string VERSION = "15.0.2000.5";

        static int Main(string[] args)
        {
            int port = 14330;
            string data = "data";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
            }
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Server.Open(Path.GetFullPath(data));

            // SSRP: 先に UDP 1434 を開く（開けなければ起動しない）
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
            var tcp = new TcpListener(IPAddress.Loopback, port);
            tcp.Start();
            new Thread(() => Ssrp(udp, port)) { IsBackground = true }.Start();
            Console.WriteLine($"SQL Server stand-in {INSTANCE}: tcp 127.0.0.1:{port}, udp 127.0.0.1:1434, data {Server.DataDir}");
            while (true)
            {
                var c = tcp.AcceptTcpClient();
                c.NoDelay = true;
                new Thread(() => new Session(c).Run()) { IsBackground = true }.Start();
            }
        }

        // SSRP: 0x04 + インスタンス名（CLNT_UCAST_INST）, 0x03（CLNT_UCAST_EX）, 0x02（CLNT_BCAST_EX）に SVR_RESP で答える
        static void Ssrp(UdpClient udp, int port)
        {
            string rec = $"ServerName;{Environment.MachineName};InstanceName;{INSTANCE};IsClustered;No;Version;{VERSION};tcp;{port};;";
            while (true)
            {
                IPEndPoint from = null;
                byte[] req;
                try { req = udp.Receive(ref from); } catch (SocketException) { continue; }
                if (req.Length == 0) continue;
                if (req[0] == 0x04)
                {
                    string name = Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0');
                    if (!name.Equals(INSTANCE, StringComparison.OrdinalIgnoreCase)) continue;
                }
                else if (req[0] != 0x02 && req[0] != 0x03) continue;
                byte[] body = Encoding.ASCII.GetBytes(rec);
                var resp = new byte[3 + body.Length];
                resp[0] = 0x05;
                resp[1] = (byte)body.Length;
                resp[2] = (byte)(body.Length >> 8);
                body.CopyTo(resp, 3);
                udp.Send(resp, resp.Length, from);
            }
        }
    }
}

// 受信器スタンドイン（stubs/Receiver）
//
// LAN 上の無線データロガー受信器（親機）1 台の代わりをする。PrinoFen は TCP クライアントとして
// Modbus/TCP（MBAP ヘッダ、標準 03/04/05/06/10 とベンダ 46-49）で接続し、受信器は送信器（子機）の
// 読み値・警報・収録データを保持する。このプログラムは設定ファイル（receiver.json）の送信器を
// 1 台の受信器として提供する。書き込まれたもの（設定、時計、名称、経路、閾値）は保持し、モニタリング・
// 警報・収録バッファは時刻とともに変わる（収録周期ごとに記録が増える）。書かれた閾値を読み値が
// 越えると警報ビットを立てる。UDP の検索ブロードキャストに応答する。
//
// 起動: dotnet stubs/Receiver/bin/Debug/net10.0/Receiver.dll [設定ファイル] [--port N] [--address A] [--udp N]
//   address が 127.x ならそのアドレスで、それ以外（ネットワーク名前空間 netns.sh）なら全アドレスで待つ。
//
// ---------------------------------------------------------------------------------------------
// 取り決めたフレーム（shared/gaps/communication.md §3 "PROPOSED" を一度だけ確定したもの）
// ComMDTCPIP のクライアントメソッドとこのスタンドインは、この表にだけ従う。番号はすべて 0 起点の
// 電文上のリファレンス。
//
//  受信器ID     ReceiverIDCheck     fn04 ref 0, 2 レジスタ: r0 下位バイト = ID>>16, r1 = ID & 0xFFFF
//  バージョン   ReceiverVersion     fn04 ref 80, 1 レジスタ: 上位バイト.下位バイト（0x0105 = "1.05"）
//  経路         RootingAllRead/RootingRead  fn03 ref 4100+14(t-1), 端末 t ごとに 14 レジスタ
//               RootingAllWrite             fn10 同じ場所。7 スロット × [00|型][ID 下位16]、
//               スロット 0 が端末自身、続くスロットが受信器側へ向かう中継器（4000 の手動経路と同じ形）。
//               空きスロット = 0x8003 0x8003。端末数を越える書込は空経路で端末を消す。
//  中継フラグ   SendRelayRead/Write  fn03/fn10 ref 900+(t-1)、1 = 端末（末端）, 0 = 中継
//  経路保存     SendRouteSaveRun     fn06 ref 4099 ← 1。SendRouteSaveRead: fn03 ref 4099（≠0 = 保存中）。
//               保存完了で登録端末数（入力 20）を先頭から続く空でない経路の数にする。
//  機器情報     ComInfoReadAll/One   fn04 ref 10000+21(t-1), 21 レジスタ（8800 の手動機器情報と同じ形）:
//               7 スロット × 3 レジスタ、スロット j = 経路のノード j。
//               w0 = 電波(b0-3) | 電池(b4-7) | AC(b8) | 収録(b12-15)、0x8003 = 空きスロット
//               w1 = CH1 警報ビット(上位バイト) | CH2 警報ビット(下位バイト)、w2 = 機器異常ビット
//  検索         UDP 60499 へ "PRINOFEN-SEARCH"（UTF-8）。応答 ASCII "ID=<hex> MAC=<12hex> PORT=<n>"、
//               IP は応答の送信元アドレス。
//  エラー応答   [MBAP][01][fn|0x80][コード]（クライアントは "エラーコード" を含む文を返す）
//
// それ以外はコードに書かれた表のとおり（communication.md §2-§3）。主なもの:
//  入力 12 受信器異常, 20-30 端末数/接点警報, 800-880 最後に読んだ送信器設定, 2001/2361/2721/3081/3441
//  +6(t-1) 端末別イベント時刻, 3801-3836 総合イベント時刻, 3837-3843 マニュアル, 3844+(t-1) 端末状態,
//  8800-8820 マニュアル機器情報, 9000+(t-1) 無線リトライ数（設定の retry）。
//  保持 10/20/60 設定読込/設定書込/収録トリガ, 200 マニュアル, 250 キャンセル, 260 送信器登録, 300-306 時計,
//  5010-/5020+30(c-1) 送信器設定の書込域, 6000- ネットワーク（6000-6001 は実際に待つ IP, 6150 ポート）。
//  ベンダ 0x47 モニタリング ref 70(t-1) 66 レジスタ, 0x48 警報 ref 80(t-1) 72 レジスタ,
//  0x49 収録バッファ（0 情報, 18 ユニークID, 20+2020(c-1) CH情報, 37+n+2020(c-1) データ, 4999 削除,
//  5000 切替）, 0x46 履歴（設定の mailHistory / clockHistory:
//  メール 0-389 と 390 先頭番号、時計 8300-8689 と 8690 先頭番号）。
// ---------------------------------------------------------------------------------------------

using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;

namespace ReceiverStub;

public static class Program
{
    public static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        string path = Path.Combine(AppContext.BaseDirectory, "receiver.json");
        int port = -1;
        string address = null;
        int udpPort = -1;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[++i]);
            else if (args[i] == "--address") address = args[++i];
            else if (args[i] == "--udp") udpPort = int.Parse(args[++i]);
            else path = args[i];
        }
        var cfg = JsonSerializer.Deserialize<Config>(File.ReadAllText(path),
            new JsonSerializerOptions { IncludeFields = true, PropertyNameCaseInsensitive = true });
        if (port >= 0) cfg.port = port;
        if (address != null) cfg.address = address;
        if (udpPort >= 0) cfg.udpPort = udpPort;

        var dev = new Device(cfg);
        IPAddress ip = IPAddress.Parse(cfg.address);
        bool loop = IPAddress.IsLoopback(ip);
        var listener = new TcpListener(loop ? ip : IPAddress.Any, cfg.port);
        listener.Start();
        int actual = ((IPEndPoint)listener.LocalEndpoint).Port;
        dev.SetPort(actual);

        // UDP 検索応答（名前空間ではブロードキャストを受けるため全アドレスで待つ）
        var udp = new UdpClient(new IPEndPoint(loop ? ip : IPAddress.Any, cfg.udpPort));
        new Thread(() => UdpLoop(udp, dev)) { IsBackground = true }.Start();

        Console.WriteLine("receiver " + cfg.id + " listening on " + cfg.address + ":" + actual + " udp " + cfg.udpPort);
        while (true)
        {
            TcpClient c = listener.AcceptTcpClient();
            new Thread(() => Serve(c, dev)) { IsBackground = true }.Start();
        }
    }

    /// <summary>1 接続ぶんの要求→応答（並行接続可）</summary>
    static void Serve(TcpClient client, Device dev)
    {
        try
        {
            using (client)
            {
                NetworkStream ns = client.GetStream();
                byte[] head = new byte[6];
                while (ReadFull(ns, head, 6))
                {
                    int len = (head[4] << 8) | head[5];
                    byte[] frame = new byte[6 + len];
                    Array.Copy(head, frame, 6);
                    byte[] body = new byte[len];
                    if (!ReadFull(ns, body, len)) break;
                    Array.Copy(body, 0, frame, 6, len);
                    byte[] reply = dev.Handle(frame);
                    ns.Write(reply, 0, reply.Length);
                }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception ex) { Console.Error.WriteLine(ex); }
    }

    static bool ReadFull(NetworkStream ns, byte[] buf, int n)
    {
        int got = 0;
        while (got < n)
        {
            int r = ns.Read(buf, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }

    static void UdpLoop(UdpClient udp, Device dev)
    {
        while (true)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            byte[] data = udp.Receive(ref from);
            if (Encoding.UTF8.GetString(data).Trim() != "PRINOFEN-SEARCH") continue;
            byte[] reply = Encoding.ASCII.GetBytes(dev.SearchReply());
            udp.Send(reply, reply.Length, from);
        }
    }
}

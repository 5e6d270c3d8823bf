// 受信器の中身：レジスタ、送信器、経路、イベント時刻、収録バッファ（表は Program.cs の先頭）
using System.Text;

namespace ReceiverStub;

public class Config
{
    public string id = "A00001";
    public string name = "";
    public string address = "127.0.0.1";
    public int port = 502;
    public int udpPort = 60499;
    public string mac = "0090C7000001";
    public string version = "1.05";
    public int history = 200;
    public int busyMs = 500;
    public List<TxConfig> transmitters = new();
    public List<MailHist> mailHistory = new();      // 0x46 メール履歴（古い順）
    public List<ClockHist> clockHistory = new();    // 0x46 時計履歴（古い順）
}

/// <summary>メール履歴 1 件: 送信時刻、種別（0 = テスト, 他 = 警報）、送信先ビット、送信先ごとの結果コード</summary>
public class MailHist
{
    public DateTime time;
    public int type;
    public int to = 1;
    public List<int> results = new();
}

/// <summary>時計履歴 1 件: 変更前・変更後の時刻、手段（0 = MODBUS, 1 = SNTP, 他 = SNTP エラーコード）</summary>
public class ClockHist
{
    public DateTime before;
    public DateTime after;
    public int method;
}

public class TxConfig
{
    public string id;
    public string name = "";
    public int sampling = 1;
    public int retry;                                // 無線リトライ数（入力 9000+(t-1)）
    public List<ChConfig> channels = new();
}

public class ChConfig
{
    public int unit = 1;
    public int dec = 1;
    public double value;
    public double swing;
    public double period = 600;
}

/// <summary>送信器 1 台：設定（5010/5020 の形）と読み値の元</summary>
public class Tx
{
    public int Id;
    public int Retry;
    public ushort[] Info1 = new ushort[7];
    public ushort[][] Ch = { new ushort[23], new ushort[23] };
    public ChConfig[] Src = new ChConfig[2];
    public int ChNum => Math.Min((int)Info1[1], 2);
    public int Sec => Device.SamplingSec(Info1[2] & 0x0F);
}

/// <summary>収録バッファ 1 つ</summary>
public class LogBuf
{
    public ushort UniqueId;
    public Tx Tx;
    public DateTime Start;
    public short[][] Data = new short[2][];
}

public class Device
{
    const int MaxTerminal = 60;
    const ushort Empty = 0x8003;
    static readonly DateTime Epoch = new DateTime(2000, 1, 1);
    static readonly int[] SamplingTable = { 0, 5, 10, 30, 60, 300, 600, 900, 1800, 3600, 7200, 10800 };

    readonly object m_lock = new();
    readonly Config m_cfg;
    readonly int m_id;
    readonly ushort[] H = new ushort[65536];          // 保持レジスタ
    readonly ushort[] In800 = new ushort[110];          // 入力 800-909（最後に読んだ送信器設定）
    readonly ushort[] Manual = new ushort[21];          // 入力 8800-8820
    readonly List<Tx> m_tx = new();
    readonly DateTime[,] m_event = new DateTime[6, MaxTerminal + 1];   // [種別, 端末(0 = 総合)]
    readonly ushort[] m_busy = new ushort[MaxTerminal + 1];
    readonly int[] m_alarm = new int[MaxTerminal + 1];
    DateTime m_manualTime;
    ushort m_manualStatus;
    int m_terminalCount;
    bool m_routeSaving;
    TimeSpan m_clockOffset = TimeSpan.Zero;
    readonly DateTime m_started = DateTime.Now;
    readonly List<LogBuf> m_bufs = new();
    int m_cur;
    ushort m_unique;

    public static int SamplingSec(int code) => code >= 1 && code <= 11 ? SamplingTable[code] : 60;

    public Device(Config cfg)
    {
        m_cfg = cfg;
        m_id = Convert.ToInt32(cfg.id, 16);
        foreach (var tc in cfg.transmitters) m_tx.Add(NewTx(Convert.ToInt32(tc.id, 16), tc));
        for (int i = 0; i < 60 * 14; i++) H[4100 + i] = Empty;
        for (int t = 1; t <= m_tx.Count; t++)
        {
            SetOneHop(t, m_tx[t - 1].Id);
            WriteName(2000 + 16 * (t - 1), cfg.transmitters[t - 1].name);
        }
        m_terminalCount = m_tx.Count;
        WriteName(430, cfg.name);
        // ネットワーク設定（6000-6001 は実際に待つアドレス）
        byte[] ip = System.Net.IPAddress.Parse(cfg.address).GetAddressBytes();
        H[6000] = (ushort)(ip[0] << 8 | ip[1]); H[6001] = (ushort)(ip[2] << 8 | ip[3]);
        H[6002] = 0xFFFF; H[6003] = 0xFF00;
        H[6151] = 10;
        // 許可 MAC アドレス 5 件（6201-6215）は未設定 = FF-FF-FF-FF-FF-FF（プログラムは空欄で表示する）
        for (int r = 6201; r <= 6215; r++) H[r] = 0xFFFF;
        H[399] = 0x06; H[421] = 3; H[7565] = 0x7F00;
        DateTime now = Now();
        for (int k = 0; k < 6; k++) for (int t = 0; t <= MaxTerminal; t++) m_event[k, t] = now;
        m_manualTime = now;
        new Thread(AlarmWatch) { IsBackground = true }.Start();
    }

    Tx NewTx(int id, TxConfig tc)
    {
        var tx = new Tx { Id = id, Retry = tc == null ? 0 : tc.retry };
        int n = tc == null ? 1 : Math.Min(tc.channels.Count, 2);
        tx.Info1 = new ushort[] { 1, (ushort)n, (ushort)(tc == null ? 4 : tc.sampling), 0x7F00, 0x7F00, 0x7F, 0 };
        for (int c = 0; c < 2; c++)
        {
            var cc = tc != null && c < tc.channels.Count ? tc.channels[c] : new ChConfig();
            tx.Src[c] = cc;
            tx.Ch[c][0] = (ushort)(((cc.unit & 0x1F) << 3) | (cc.dec & 0x03));
            for (int r = 10; r <= 15; r++) tx.Ch[c][r] = Empty;
            tx.Ch[c][18] = Empty; tx.Ch[c][19] = Empty;
        }
        return tx;
    }

    void SetOneHop(int t, int id)
    {
        int b = 4100 + 14 * (t - 1);
        for (int i = 0; i < 14; i++) H[b + i] = Empty;
        H[b] = (ushort)((id >> 16) & 0xFF); H[b + 1] = (ushort)(id & 0xFFFF);
        H[900 + t - 1] = 1;
    }

    void WriteName(int reg, string name)
    {
        byte[] b = Encoding.GetEncoding(932).GetBytes(name ?? "");
        for (int i = 0; i < 16; i++)
            H[reg + i] = (ushort)((2 * i < b.Length ? b[2 * i] << 8 : 0) | (2 * i + 1 < b.Length ? b[2 * i + 1] : 0));
    }

    public void SetPort(int port) { lock (m_lock) H[6150] = (ushort)port; }

    public string SearchReply()
    {
        lock (m_lock) return "ID=" + m_id.ToString("X") + " MAC=" + m_cfg.mac + " PORT=" + H[6150];
    }

    DateTime Now() => DateTime.Now + m_clockOffset;

    // ---------------------------------------------------------------- 送信器と経路
    Tx FindTx(int type, int low) => m_tx.FirstOrDefault(x => ((x.Id >> 16) & 0xFF) == type && (x.Id & 0xFFFF) == low);

    List<Tx> Path(int b)
    {
        var l = new List<Tx>();
        for (int s = 0; s < 7; s++)
        {
            if (H[b + 2 * s] == Empty && H[b + 2 * s + 1] == Empty) break;
            l.Add(FindTx(H[b + 2 * s] & 0xFF, H[b + 2 * s + 1]));
        }
        return l;
    }

    /// <summary>端末 t の送信器＝経路の先頭のノード</summary>
    Tx Terminal(int t)
    {
        if (t < 1 || t > m_terminalCount) return null;
        var p = Path(4100 + 14 * (t - 1));
        return p.Count == 0 ? null : p[0];
    }

    int TerminalNo(int id)
    {
        for (int t = 1; t <= m_terminalCount; t++) if (Terminal(t)?.Id == id) return t;
        return 0;
    }

    // ---------------------------------------------------------------- 読み値
    DateTime Latest(Tx tx)
    {
        long s = tx.Sec;
        long secs = (long)(Now() - Epoch).TotalSeconds;
        return Epoch.AddSeconds(secs / s * s);
    }

    short Raw(Tx tx, int c, DateTime t)
    {
        var src = tx.Src[c];
        double v = src.value + src.swing * Math.Sin(2 * Math.PI * (t - Epoch).TotalSeconds / Math.Max(src.period, 1));
        return (short)Math.Round(v * Math.Pow(10, tx.Ch[c][0] & 0x03));
    }

    /// <summary>警報ビット（閾値は書き込まれた CH 設定）</summary>
    int AlarmBits(Tx tx, int c)
    {
        if (tx == null || c >= tx.ChNum) return 0;
        ushort[] ch = tx.Ch[c];
        int en = ch[9] & 0xFF, bits = 0;
        DateTime last = Latest(tx);
        int v = Raw(tx, c, last), prev = Raw(tx, c, last.AddSeconds(-tx.Sec));
        bool Set(int r) => ch[r] != Empty;
        if ((en & 0x01) != 0 && Set(10) && v > (short)ch[10]) bits |= 0x01;
        if ((en & 0x02) != 0 && Set(11) && v < (short)ch[11]) bits |= 0x02;
        if ((en & 0x04) != 0 && Set(12) && v > (short)ch[12]) bits |= 0x04;
        if ((en & 0x08) != 0 && Set(13) && v < (short)ch[13]) bits |= 0x08;
        if ((en & 0x10) != 0 && Set(14) && v - prev > (short)ch[14]) bits |= 0x10;
        if ((en & 0x20) != 0 && Set(15) && prev - v > (short)ch[15]) bits |= 0x20;
        return bits;
    }

    /// <summary>警報状態の変化で警報イベント時刻を進める</summary>
    void AlarmWatch()
    {
        while (true)
        {
            lock (m_lock)
            {
                for (int t = 1; t <= m_terminalCount; t++)
                {
                    Tx tx = Terminal(t);
                    int a = AlarmBits(tx, 0) << 8 | AlarmBits(tx, 1);
                    if (a != m_alarm[t]) { m_alarm[t] = a; Bump(1, t); }
                }
            }
            Thread.Sleep(500);
        }
    }

    void Bump(int kind, int t)
    {
        DateTime v = Now();
        v = v.AddTicks(-(v.Ticks % TimeSpan.TicksPerSecond));
        if (v <= m_event[kind, t]) v = m_event[kind, t].AddSeconds(1);
        m_event[kind, t] = v;
        if (v > m_event[kind, 0]) m_event[kind, 0] = v; else m_event[kind, 0] = m_event[kind, 0].AddSeconds(1);
    }

    static void PutTime(byte[] b, int off, DateTime t)
    {
        byte[] s = Encoding.ASCII.GetBytes(t.ToString("yyMMddHHmmss"));
        Array.Copy(s, 0, b, off, 12);
    }

    static ushort TimeReg(DateTime t, int k)
    {
        string s = t.ToString("yyMMddHHmmss");
        return (ushort)(s[2 * k] << 8 | s[2 * k + 1]);
    }

    // ---------------------------------------------------------------- 要求の処理
    public byte[] Handle(byte[] f)
    {
        lock (m_lock)
        {
            byte fn = f[7];
            int refno = f[8] << 8 | f[9];
            int cnt = f[10] << 8 | f[11];
            try
            {
                switch (fn)
                {
                    // No quantity check is made, so a count of 0 or above 125 is answered with
                    // data for any range inside the arrays, unlike a Modbus server, which replies
                    // to such a count for functions 03 and 04 with exception code 03.
                    case 0x03: return ReadReply(f, Regs(refno, cnt, HoldingRead));
                    case 0x04: return ReadReply(f, Regs(refno, cnt, InputRead));
                    // The coil write is only echoed back; the value in the request is neither
                    // stored nor acted on, unlike a Modbus device, which sets the addressed coil
                    // before echoing the request.
                    case 0x05: return f[..12];
                    case 0x06:
                        H[refno] = (ushort)cnt;
                        Written(refno, 1);
                        return f[..12];
                    case 0x10:
                        for (int i = 0; i < cnt; i++) H[refno + i] = (ushort)(f[13 + 2 * i] << 8 | f[14 + 2 * i]);
                        Written(refno, cnt);
                        byte[] r = f[..12];
                        r[4] = 0; r[5] = 6;
                        return r;
                    case 0x46: return ReadReply(f, Regs(refno, cnt, HistoryRead));
                    case 0x47: return ReadReply(f, Fit(Monitoring(refno / 70 + 1), cnt));
                    case 0x48: return ReadReply(f, Fit(Warning(refno / 80 + 1), cnt));
                    case 0x49: return ReadReply(f, Regs(refno, cnt, LogRead));
                    default: return Error(f, 0x01);
                }
            }
            catch (IndexOutOfRangeException) { return Error(f, 0x02); }
        }
    }

    /// <summary>
    /// Bytes 0 to 3 are left zero here and in ReadReply, so every reply carries transaction
    /// identifier 0, unlike Modbus/TCP, where the server copies the transaction identifier from the
    /// request.
    /// </summary>
    static byte[] Error(byte[] f, byte code) => new byte[] { 0, 0, 0, 0, 0, 3, f[6], (byte)(f[7] | 0x80), code };

    static byte[] ReadReply(byte[] f, byte[] data)
    {
        byte[] r = new byte[9 + data.Length];
        int len = 3 + data.Length;
        r[4] = (byte)(len >> 8); r[5] = (byte)len; r[6] = f[6]; r[7] = f[7]; r[8] = (byte)data.Length;
        Array.Copy(data, 0, r, 9, data.Length);
        return r;
    }

    static byte[] Regs(int refno, int cnt, Func<int, ushort> get)
    {
        byte[] d = new byte[cnt * 2];
        for (int i = 0; i < cnt; i++) { ushort v = get(refno + i); d[2 * i] = (byte)(v >> 8); d[2 * i + 1] = (byte)v; }
        return d;
    }

    static byte[] Fit(byte[] rec, int cnt) { byte[] d = new byte[cnt * 2]; Array.Copy(rec, d, Math.Min(rec.Length, d.Length)); return d; }

    ushort HoldingRead(int a)
    {
        if (a >= 300 && a <= 305) return TimeReg(Now(), a - 300);
        if (a == 306) return (ushort)(0x3000 | '0' + (int)Now().DayOfWeek);
        if (a == 4099) return (ushort)(m_routeSaving ? 1 : 0);
        return H[a];
    }

    ushort InputRead(int a)
    {
        switch (a)
        {
            case 0: return (ushort)((m_id >> 16) & 0xFF);
            case 1: return (ushort)(m_id & 0xFFFF);
            case 20: return (ushort)m_terminalCount;
            case 30: return (ushort)(m_alarm.Any(x => x != 0) ? 1 : 0);
            case 80:
                var v = m_cfg.version.Split('.');
                return (ushort)(int.Parse(v[0]) << 8 | int.Parse(v[1]));
            case 3843: return m_manualStatus;
        }
        if (a >= 800 && a < 910) return In800[a - 800];
        if (a >= 2001 && a < 3801)
        {
            int kind = (a - 2001) / 360, t = (a - 2001) % 360 / 6 + 1;
            return TimeReg(kind == 0 ? MonitorTime(t) : m_event[kind, t], (a - 2001) % 6);
        }
        if (a >= 3801 && a < 3837)
        {
            int kind = (a - 3801) / 6;
            DateTime t = m_event[kind, 0];
            if (kind == 0) for (int i = 1; i <= m_terminalCount; i++) if (MonitorTime(i) > t) t = MonitorTime(i);
            return TimeReg(t, (a - 3801) % 6);
        }
        if (a >= 3837 && a < 3843) return TimeReg(m_manualTime, a - 3837);
        if (a >= 3844 && a < 3844 + MaxTerminal)
        {
            int t = a - 3843;
            return (ushort)(m_busy[t] | (m_alarm[t] != 0 ? 0x2000 : 0));
        }
        if (a >= 8800 && a < 8821) return Manual[a - 8800];
        if (a >= 9000 && a < 9000 + MaxTerminal) return (ushort)(Terminal(a - 8999)?.Retry ?? 0);
        if (a >= 10000 && a < 10000 + 21 * MaxTerminal)
        {
            int t = (a - 10000) / 21 + 1, k = (a - 10000) % 21;
            return Info(t > m_terminalCount ? new List<Tx>() : Path(4100 + 14 * (t - 1)), k);
        }
        return 0;
    }

    /// <summary>0x46 履歴: メール 0-389（13 レジスタ × 30 件）と 390 先頭番号、時計 8300-8689 と 8690 先頭番号</summary>
    ushort HistoryRead(int a)
    {
        if (a == 390) return (ushort)(m_cfg.mailHistory.Count % 30);
        if (a == 8690) return (ushort)(m_cfg.clockHistory.Count % 30);
        if (a >= 390 && (a < 8300 || a >= 8690)) return 0;
        int b = a < 390 ? 0 : 8300, i = (a - b) / 13, k = (a - b) % 13;
        if (b == 0 && i < m_cfg.mailHistory.Count)
        {
            MailHist m = m_cfg.mailHistory[i];
            if (k < 6) return TimeReg(m.time, k);
            if (k == 6) return (ushort)m.type;
            if (k == 7) return (ushort)m.to;
            return (ushort)(k - 8 < m.results.Count ? m.results[k - 8] : 0);
        }
        if (b == 8300 && i < m_cfg.clockHistory.Count)
        {
            ClockHist c = m_cfg.clockHistory[i];
            return k < 6 ? TimeReg(c.before, k) : k < 12 ? TimeReg(c.after, k - 6) : (ushort)c.method;
        }
        return 0;
    }

    DateTime MonitorTime(int t)
    {
        Tx tx = Terminal(t);
        return tx == null ? m_event[0, t] : Latest(tx);
    }

    /// <summary>機器情報 7 スロット × 3 レジスタの k 番目</summary>
    ushort Info(List<Tx> path, int k)
    {
        int slot = k / 3, w = k % 3;
        if (slot >= path.Count || path[slot] == null) return Empty;
        Tx tx = path[slot];
        int t = TerminalNo(tx.Id);
        if (w == 0) return (ushort)(4 | 4 << 4 | 1 << 12);
        if (w == 1) return (ushort)(t > 0 ? m_alarm[t] : 0);
        return 0;
    }

    // ---------------------------------------------------------------- 書込の働き
    void Written(int refno, int cnt)
    {
        bool Hit(int r) => refno <= r && r < refno + cnt;
        if (Hit(12)) Later(3, 0x0008, Id(10), tx => ReadSettings(tx));
        if (Hit(22)) Later(4, 0x0800, Id(20), tx => WriteSettings(tx));
        if (Hit(69)) LogTrigger();
        if (Hit(200) && H[200] == 1) ManualStart();
        if (Hit(250)) { Array.Clear(m_busy); m_manualStatus = 0; }
        if (Hit(262)) Register(Id(260));
        if (Hit(306)) ClockWrite();
        if (Hit(4099) && H[4099] == 1) RouteSave();
    }

    int Id(int r) => (H[r] & 0xFF) << 16 | H[r + 1];

    /// <summary>無線通信の間だけ busy ビットを立て、終わったら処理してイベント時刻を進める</summary>
    void Later(int kind, ushort bit, int id, Action<Tx> done)
    {
        int t = TerminalNo(id);
        if (t == 0) return;
        m_busy[t] |= bit;
        Task.Delay(m_cfg.busyMs).ContinueWith(_ =>
        {
            lock (m_lock)
            {
                if ((m_busy[t] & bit) == 0) return;     // キャンセル済み
                done(Terminal(t));
                m_busy[t] &= (ushort)~bit;
                Bump(kind, t);
            }
        });
    }

    void ReadSettings(Tx tx)
    {
        In800[0] = (ushort)(0x01 << 8 | (tx.Id >> 16) & 0xFF);
        In800[1] = (ushort)(tx.Id & 0xFFFF);
        Array.Copy(tx.Info1, 0, In800, 10, 7);
        Array.Copy(tx.Ch[0], 0, In800, 20, 23);
        Array.Copy(tx.Ch[1], 0, In800, 50, 23);
        In800[80] = 0x0100;
    }

    void WriteSettings(Tx tx)
    {
        Array.Copy(H, 5010, tx.Info1, 0, 7);
        Array.Copy(H, 5020, tx.Ch[0], 0, 23);
        Array.Copy(H, 5050, tx.Ch[1], 0, 23);
    }

    void Register(int id)
    {
        if (TerminalNo(id) != 0 || m_terminalCount >= MaxTerminal) return;
        Tx tx = m_tx.FirstOrDefault(x => x.Id == id);
        if (tx == null) { tx = NewTx(id, null); m_tx.Add(tx); }
        m_terminalCount++;
        SetOneHop(m_terminalCount, id);
    }

    void ClockWrite()
    {
        var s = new StringBuilder();
        for (int i = 0; i < 6; i++) s.Append((char)(H[300 + i] >> 8)).Append((char)(H[300 + i] & 0xFF));
        if (DateTime.TryParseExact(s.ToString(), "yyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out DateTime t))
            m_clockOffset = t - DateTime.Now;
    }

    void RouteSave()
    {
        m_routeSaving = true;
        Task.Delay(m_cfg.busyMs).ContinueWith(_ =>
        {
            lock (m_lock)
            {
                int n = 0;
                while (n < MaxTerminal && Path(4100 + 14 * n).Count > 0) n++;
                m_terminalCount = n;
                m_routeSaving = false;
                H[4099] = 0;
            }
        });
    }

    void ManualStart()
    {
        m_manualStatus = 0x01;
        Task.Delay(m_cfg.busyMs).ContinueWith(_ =>
        {
            lock (m_lock)
            {
                if (m_manualStatus == 0) return;
                var path = Path(4000);
                for (int k = 0; k < 21; k++) Manual[k] = Info(path, k);
                m_manualStatus = 0;
                m_manualTime = m_manualTime.AddSeconds(1) > Now() ? m_manualTime.AddSeconds(1) : Now();
            }
        });
    }

    // ---------------------------------------------------------------- 収録
    void LogTrigger()
    {
        int id = Id(60), num = Math.Min((int)H[69], 2000);
        var s = new StringBuilder();
        for (int i = 0; i < 6; i++) s.Append((char)(H[62 + i] >> 8)).Append((char)(H[62 + i] & 0xFF));
        DateTime? from = null;
        if (DateTime.TryParseExact(s.ToString(), "yyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out DateTime d)) from = d;
        Later(2, 0x0002, id, tx =>
        {
            // 記録は起動時点から history 回前より収録周期ごとにある
            long sec = tx.Sec;
            DateTime oldest = Epoch.AddSeconds(((long)(m_started + m_clockOffset - Epoch).TotalSeconds / sec - m_cfg.history) * sec);
            DateTime start = from ?? oldest;
            long k0 = (long)Math.Ceiling((start - Epoch).TotalSeconds / sec);
            start = Epoch.AddSeconds(k0 * sec);
            if (start < oldest) start = oldest;
            DateTime last = Latest(tx);
            int n = start > last ? 0 : (int)Math.Min(num, (last - start).TotalSeconds / sec + 1);
            var buf = new LogBuf { UniqueId = m_unique = (ushort)(m_unique % 100 + 1), Tx = tx, Start = start };
            for (int c = 0; c < 2; c++)
            {
                buf.Data[c] = new short[n];
                for (int i = 0; i < n; i++) buf.Data[c][i] = Raw(tx, c, start.AddSeconds(i * sec));
            }
            if (m_bufs.Count >= 6) m_bufs.RemoveAt(0);
            m_bufs.Add(buf);
            m_cur = m_bufs.Count - 1;
        });
    }

    ushort LogRead(int a)
    {
        if (a == 4999)
        {
            if (m_bufs.Count > 0) m_bufs.RemoveAt(m_cur);
            if (m_cur >= m_bufs.Count) m_cur = 0;
            return 0;
        }
        if (a == 5000)
        {
            if (m_bufs.Count > 0) m_cur = (m_cur + 1) % m_bufs.Count;
            return (ushort)(m_cur + 1);
        }
        LogBuf b = m_bufs.Count > 0 ? m_bufs[m_cur] : null;
        if (a == 18) return b?.UniqueId ?? 0;
        if (b == null) return (ushort)(a == 16 ? Empty : 0);
        Tx tx = b.Tx;
        int n = b.Data[0].Length;
        if (a < 18)
        {
            switch (a)
            {
                case 0: return (ushort)((tx.Id >> 16) & 0xFF);
                case 1: return (ushort)(tx.Id & 0xFFFF);
                case 2: return tx.Info1[0];
                case 3: return tx.Info1[1];
                case 4: return tx.Info1[2];
                case 16: return (ushort)n;
                case 17: return 0;
            }
            if (a >= 9 && a < 15) return TimeReg(b.Start, a - 9);
            return 0;
        }
        int c = (a - 20) / 2020, off = (a - 20) % 2020;
        if (c > 1 || c >= tx.ChNum) return 0;
        if (off == 0) return tx.Ch[c][0];
        if (off >= 17 && off - 17 < n) return (ushort)b.Data[c][off - 17];
        return 0;
    }

    // ---------------------------------------------------------------- 0x47 / 0x48 レコード
    byte[] Monitoring(int t)
    {
        byte[] r = new byte[132];
        Tx tx = Terminal(t);
        if (tx == null) { r[6] = 0x80; r[7] = 0x03; return r; }
        Head(r, 0, tx);
        DateTime first = Latest(tx).AddSeconds(-5 * tx.Sec);
        PutTime(r, 18, first);
        for (int c = 0; c < 2; c++) Channel(r, 32 + 50 * c, tx, c, first);
        return r;
    }

    byte[] Warning(int t)
    {
        byte[] r = new byte[144];
        Tx tx = Terminal(t);
        if (tx == null) { r[12] = 0x80; r[13] = 0x03; return r; }
        int a = m_alarm[t];
        r[1] = (byte)(a >> 8); r[3] = (byte)a;
        Head(r, 6, tx);
        DateTime first = Latest(tx).AddSeconds(-5 * tx.Sec);
        PutTime(r, 24, first);
        for (int c = 0; c < 2; c++) Channel(r, 38 + 50 * c, tx, c, first);
        return r;
    }

    /// <summary>ID・収録方式・CH数・周期・監視時間・曜日・警報出力（o = ID の 1 バイト前）</summary>
    static void Head(byte[] r, int o, Tx tx)
    {
        r[o + 1] = (byte)(tx.Id >> 16); r[o + 2] = (byte)(tx.Id >> 8); r[o + 3] = (byte)tx.Id;
        ushort[] v = { tx.Info1[0], tx.Info1[1], tx.Info1[2], tx.Info1[3], tx.Info1[4], tx.Info1[5], (ushort)(tx.Info1[6] & 1) };
        for (int i = 0; i < v.Length; i++) { r[o + 4 + 2 * i] = (byte)(v[i] >> 8); r[o + 5 + 2 * i] = (byte)v[i]; }
    }

    void Channel(byte[] r, int o, Tx tx, int c, DateTime first)
    {
        void W(int off, int v) { r[o + off] = (byte)(v >> 8); r[o + off + 1] = (byte)v; }
        if (c >= tx.ChNum) { W(0, Empty); for (int j = 0; j < 6; j++) W(34 + 2 * j, Empty); return; }
        ushort[] ch = tx.Ch[c];
        W(0, ch[0]);
        W(8, ch[9]);
        for (int i = 0; i < 6; i++) W(10 + 2 * i, ch[10 + i]);
        W(22, ch[16]); W(24, ch[17]); W(26, ch[18]); W(28, ch[19]); W(32, ch[21]);
        for (int j = 0; j < 6; j++) W(34 + 2 * j, Raw(tx, c, first.AddSeconds(j * tx.Sec)));
    }
}

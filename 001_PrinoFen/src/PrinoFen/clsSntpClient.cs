/*
 * Asks an SNTP server over UDP for the current time and returns it as local time. GetCurrentTime
 * sends a 48-byte client request stamped with the send time and waits up to TIMEOUT for one reply.
 * It checks the reply's mode and stratum, then corrects the local receive time by the NTP clock
 * offset. ReadTimestamp and WriteTimestamp convert between DateTime and the big-endian NTP
 * timestamp: 32-bit seconds since NTP_EPOCH plus a 32-bit binary fraction. Every failure yields
 * false and leaves dt unchanged.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace PrinoFen
{
    /// <summary>
    /// SNTPクライアント（RFC 4330、UDP 123）
    /// </summary>
    public class clsSntpClient
    {
        #region "定数"
        /// <summary>SNTPポート</summary>
        private const int SNTP_PORT = 123;
        /// <summary>受信タイムアウト（ミリ秒）</summary>
        private const int TIMEOUT = 3000;
        /// <summary>NTP時刻の起点</summary>
        private static readonly DateTime NTP_EPOCH = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        #endregion

        #region "public プロパティ"
        /// <summary>SNTPサーバ</summary>
        public string Server { get; set; }
        #endregion

        // ==================================
        // コンストラクタ
        //
        // 引数 : server SNTPサーバ
        // ==================================
        public clsSntpClient(string server)
        {
            Server = server;
        }

        // ==================================
        // 現在時刻の取得
        //
        // 引数 : dt 取得した現在時刻（ローカル時刻）
        // 戻り値 : <i>成功時 true</i>
        // ==================================
        public bool GetCurrentTime(ref DateTime dt)
        {
            // An empty server name fails at once, without any network traffic.
            if (string.IsNullOrEmpty(Server))
            {
                return false;
            }
            try
            {
                using (UdpClient udp = new UdpClient())
                {
                    // If no reply arrives within 3000 ms, Receive throws and the catch below turns
                    // that into false.
                    udp.Client.ReceiveTimeout = TIMEOUT;
                    udp.Connect(Server, SNTP_PORT);

                    // LI=0, VN=4, Mode=3（クライアント）、送信時刻を入れる
                    byte[] request = new byte[48];
                    request[0] = 0x23;
                    DateTime t1 = DateTime.UtcNow;
                    // Bytes 40–47 hold the transmit timestamp, and t1 is also kept locally for the
                    // offset calculation.
                    WriteTimestamp(request, 40, t1);
                    udp.Send(request, request.Length);

                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    byte[] reply = udp.Receive(ref remote);
                    DateTime t4 = DateTime.UtcNow;

                    // Mode=4（サーバ）または5（ブロードキャスト）、Stratum 0 は Kiss-o'-Death
                    int mode = reply[0] & 0x07;
                    // A reply shorter than 48 bytes cannot hold the two timestamps read below at
                    // offsets 32 and 40.
                    if (reply.Length < 48 || (mode != 4 && mode != 5) || reply[1] == 0)
                    {
                        return false;
                    }
                    // t2 is the server's receive time (bytes 32–39) and t3 its transmit time
                    // (bytes 40–47).
                    DateTime t2 = ReadTimestamp(reply, 32);
                    DateTime t3 = ReadTimestamp(reply, 40);
                    // The offset is ((t2 − t1) + (t3 − t4)) / 2, halved in ticks. Example: t1 =
                    // 10.000 s, t2 = 10.600, t3 = 10.610 and t4 = 10.020 give (0.600 + 0.590) / 2
                    // = 0.595 s, so the result is 10.615 s.
                    TimeSpan offset = TimeSpan.FromTicks(((t2 - t1) + (t3 - t4)).Ticks / 2);
                    dt = (t4 + offset).ToLocalTime();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region "内部処理"
        private static DateTime ReadTimestamp(byte[] buf, int pos)
        {
            // The seconds are read big-endian, and the ulong casts keep the shift of the top byte
            // from turning into a negative int.
            ulong sec = ((ulong)buf[pos] << 24) | ((ulong)buf[pos + 1] << 16) | ((ulong)buf[pos + 2] << 8) | buf[pos + 3];
            ulong frac = ((ulong)buf[pos + 4] << 24) | ((ulong)buf[pos + 5] << 16) | ((ulong)buf[pos + 6] << 8) | buf[pos + 7];
            // The fraction counts units of 2^-32 s, so multiplying by 10,000,000 ticks and
            // shifting right 32 gives ticks. For example, 0x80000000 becomes 5,000,000 ticks (0.5
            // s). Both products stay below 2^56, so the ulong math does not overflow.
            return NTP_EPOCH.AddTicks((long)(sec * TimeSpan.TicksPerSecond + (frac * TimeSpan.TicksPerSecond >> 32)));
        }

        private static void WriteTimestamp(byte[] buf, int pos, DateTime time)
        {
            long ticks = (time - NTP_EPOCH).Ticks;
            ulong sec = (ulong)(ticks / TimeSpan.TicksPerSecond);
            // This is the inverse of ReadTimestamp. The remainder under one second, less than
            // 10,000,000 ticks, is scaled to units of 2^-32 s, so 0.25 s (2,500,000 ticks) becomes
            // 0x40000000.
            ulong frac = ((ulong)(ticks % TimeSpan.TicksPerSecond) << 32) / TimeSpan.TicksPerSecond;
            for (int i = 0; i < 4; i++)
            {
                // i = 0 writes the most significant byte first, which gives network byte order.
                buf[pos + i] = (byte)(sec >> (24 - 8 * i));
                buf[pos + 4 + i] = (byte)(frac >> (24 - 8 * i));
            }
        }
        #endregion
    }
}

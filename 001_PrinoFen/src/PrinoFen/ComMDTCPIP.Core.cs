/*
 * Talks Modbus/TCP to a receiver. ReadRequest and WriteRequest build the frames, ReceiveWait sends
 * them with retries, and SendReceive collects exactly one reply frame into m_bytbuf. Each public
 * operation then decodes register values from that buffer with ReplyRegister. The socket's receive
 * callback and the waiting code share m_bytbuf and lock on it. Only the latest reply is kept, so
 * it must be read before the next request is sent. Operations work on a port opened with
 * TcpPortOpen, or on a closed one, which ReceiveWait opens and closes around the exchange.
 * Broadcast search runs over UDP and reports each receiver through the ReceiverBloadCastData
 * event; the remaining helpers convert between register values, measured values, threshold flags
 * and alarm text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinoFen
{
    /// <summary>
    /// 受信器との LAN 通信（Modbus/TCP）。クラスの先頭：フィールド、接続と送受信、受信器ID・バージョン、
    /// 無線経路・中継・経路保存、機器情報、ブロードキャスト検索、値の変換。
    /// 電文の取り決めは stubs/Receiver/Program.cs の先頭の表。
    /// </summary>
    public partial class ComMDTCPIP
    {
        #region 定数
        /// <summary>受信器IDの不一致</summary>
        public const string ID_MISMATCH = "受信器IDが一致しません。";
        /// <summary>ブロードキャスト検索のUDPポート</summary>
        public const int BLOADCAST_PORT = 60499;
        /// <summary>ブロードキャスト検索の要求文字列</summary>
        public const string BLOADCAST_TEXT = "PRINOFEN-SEARCH";
        #endregion

        #region フィールド
        /// <summary>最後に受けた応答フレーム（byte のみ）</summary>
        private ArrayList m_bytbuf = new ArrayList();
        /// <summary>受信器ID</summary>
        private int m_id;
        /// <summary>IPアドレス</summary>
        private string m_ipaddr;
        /// <summary>ポート番号</summary>
        private int m_portNo;
        /// <summary>TCP 送受信（開いていない時は null）</summary>
        private TCPIP.TcpIpSendReceive m_tcp;
        /// <summary>リトライ回数</summary>
        private int m_retryCount = 3;
        /// <summary>タイムアウト（秒）</summary>
        private int m_timeOut = 10;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ（("", 0) はブロードキャスト検索だけに使う）
        /// </summary>
        public ComMDTCPIP(string ip, int port)
        {
            // Only stores the address; nothing connects until TcpPortOpen or ReceiveWait is
            // called.
            m_ipaddr = ip;
            m_portNo = port;
        }
        #endregion

        #region プロパティ
        /// <summary>受信器ID</summary>
        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>リトライ回数</summary>
        public int pRetryCount
        {
            get { return m_retryCount; }
            set { m_retryCount = value; }
        }

        /// <summary>タイムアウト（秒）</summary>
        public int pTimeOut
        {
            get { return m_timeOut; }
            set { m_timeOut = value; }
        }
        #endregion

        #region 接続・送受信
        /// <summary>
        /// ポートを開く（前の接続は閉じる）。エラー文字列、成功時は空
        /// </summary>
        public string TcpPortOpen()
        {
            // Any previous connection is closed first, so calling this twice still leaves a single
            // connection.
            TcpPortClose();
            TCPIP.TcpIpSendReceive tcp = new TCPIP.TcpIpSendReceive(m_ipaddr, m_portNo);
            // Incoming bytes reach m_bytbuf through OnTcpReceive.
            tcp.onTcpReceive += OnTcpReceive;
            string ret = tcp.TCPConect(m_timeOut);
            // m_tcp is set only on success, so after a failed open it stays null and the next
            // ReceiveWait attempt tries to open again.
            if (ret == string.Empty)
            {
                m_tcp = tcp;
            }
            return ret;
        }

        /// <summary>
        /// ポートを閉じる
        /// </summary>
        public void TcpPortClose()
        {
            if (m_tcp != null)
            {
                // Reception is stopped before the socket is closed, and m_tcp becomes null so
                // later calls know the port is closed.
                m_tcp.StopReceive();
                m_tcp.TCPClose();
                m_tcp = null;
            }
        }

        /// <summary>
        /// 受信データを溜める
        /// </summary>
        private void OnTcpReceive(byte[] buf)
        {
            // Locks on the buffer itself, which is the same lock SendReceive holds while polling
            // and parsing.
            lock (m_bytbuf)
            {
                m_bytbuf.AddRange(buf);
            }
        }

        /// <summary>
        /// 要求を送り、応答 1 フレームを m_bytbuf に受ける。成功時は空
        /// </summary>
        /// <param name="bytSend">要求フレーム</param>
        /// <param name="syoriMei">処理名（エラー文に付ける）</param>
        /// <param name="mode">"Read" / "Write"</param>
        public string ReceiveWait(byte[] bytSend, string syoriMei, string mode)
        {
            string ret = string.Empty;
            // ポートを開かずに呼ばれる処理（時計読込・書込、テストメール）は、ここで開いて閉じる
            bool autoopen = (m_tcp == null);
            // At least one attempt is made even when pRetryCount is 0 or negative; a value of 3
            // gives up to 3 tries, and a failed open uses up a try as well.
            for (int i = 0; i < Math.Max(m_retryCount, 1); i++)
            {
                if (m_tcp == null)
                {
                    ret = TcpPortOpen();
                    if (ret != string.Empty)
                    {
                        continue;
                    }
                }
                // SendReceive closes the port on a send error or timeout, so the next attempt
                // reopens it in the branch above.
                ret = SendReceive(bytSend, syoriMei, mode);
                // 成功と受信器のエラー応答はリトライしない
                if (ret == string.Empty || ret.IndexOf("エラーコード") >= 0)
                {
                    break;
                }
            }
            // Only a connection opened by this call is closed here; a port that was open on entry
            // stays as the attempts left it.
            if (autoopen)
            {
                TcpPortClose();
            }
            return ret;
        }

        /// <summary>
        /// 1 回の送受信
        /// </summary>
        private string SendReceive(byte[] bytSend, string syoriMei, string mode)
        {
            // Drops any earlier reply so the wait below sees only this request's bytes.
            lock (m_bytbuf)
            {
                m_bytbuf.Clear();
            }
            // A non-empty result is the transport's error text.
            string ret = m_tcp.SendandReceive(bytSend, true);
            if (ret != string.Empty)
            {
                // 送信エラーでは接続が閉じられるので、次の試行で開き直す
                TcpPortClose();
                return syoriMei + "\r\n" + ret;
            }

            // Polls once a millisecond until a full frame has arrived or pTimeOut seconds have
            // passed.
            DateTime limit = DateTime.Now.AddSeconds(m_timeOut);
            int length = -1;
            while (DateTime.Now < limit)
            {
                lock (m_bytbuf)
                {
                    if (m_bytbuf.Count >= 6)
                    {
                        // Bytes 4–5 of the Modbus/TCP header count the bytes that follow them, so
                        // the frame is 6 bytes longer. A read of 2 registers replies with 1 unit +
                        // 1 function + 1 count + 4 data = 7, so length = 13.
                        length = 6 + ((byte)m_bytbuf[4] << 8 | (byte)m_bytbuf[5]);
                        if (m_bytbuf.Count >= length)
                        {
                            break;
                        }
                    }
                }
                Thread.Sleep(1);
            }
            // 受信スレッドを止める（次の送信で別のスレッドが同じストリームを読まないように）
            m_tcp.StopReceive();
            Thread.Sleep(10);

            lock (m_bytbuf)
            {
                // No header yet (length still -1) or a short frame counts as no reply; the port is
                // closed so that the retry reopens it.
                if (length < 0 || m_bytbuf.Count < length)
                {
                    TcpPortClose();
                    return syoriMei + "\r\n受信器からの応答がありません。";
                }
                // Bytes after the first frame are discarded, leaving exactly one frame for
                // ReplyRegister.
                m_bytbuf.RemoveRange(length, m_bytbuf.Count - length);
                byte fn = (byte)m_bytbuf[7];
                // A set high bit in the function code marks a Modbus exception reply, and byte 8
                // is the exception code. Its text contains エラーコード, which makes ReceiveWait stop
                // retrying.
                if ((fn & 0x80) == 0x80)
                {
                    return syoriMei + "\r\nエラーコード：" + ((byte)m_bytbuf[8]).ToString("X2");
                }
                // A reply with a different function code is rejected but, unlike an exception
                // reply, it is retried.
                if (fn != bytSend[7])
                {
                    return syoriMei + "\r\n応答が正しくありません。";
                }
            }
            // The Conditional attribute removes this call outside DEBUG builds.
            DebugText(mode + " " + syoriMei);
            return string.Empty;
        }

        /// <summary>
        /// 通信の確認用テキスト（デバッグ時のみ）
        /// </summary>
        [Conditional("DEBUG")]
        public void DebugText(string text)
        {
            Debug.WriteLine(text);
        }

        /// <summary>
        /// 読込要求（ファンクション 03/04）を作る
        /// </summary>
        private byte[] ReadRequest(byte fn, int reference, int count)
        {
            // 12 bytes: 6-byte Modbus/TCP header, unit, function, 2-byte start address, 2-byte
            // count.
            byte[] bytSend = new byte[12];
            bytSend[5] = MessageLength(bytSend);
            // Unit identifier 1.
            bytSend[6] = 0x01;
            bytSend[7] = fn;
            AddReference(bytSend, reference);
            // The count is big-endian, so 14 registers give 0x00, 0x0E.
            bytSend[10] = Convert.ToByte((count >> 8) & 0xFF);
            bytSend[11] = Convert.ToByte(count & 0xFF);
            return bytSend;
        }

        /// <summary>
        /// 複数レジスタ書込（ファンクション 10）を作る
        /// </summary>
        private byte[] WriteRequest(int reference, int[] values)
        {
            // 13 bytes of header, address, count and byte count, plus two bytes per register; 14
            // values make 41 bytes.
            byte[] bytSend = new byte[13 + values.Length * 2];
            bytSend[5] = MessageLength(bytSend);
            bytSend[6] = 0x01;
            bytSend[7] = 0x10;
            AddReference(bytSend, reference);
            bytSend[10] = Convert.ToByte((values.Length >> 8) & 0xFF);
            bytSend[11] = Convert.ToByte(values.Length & 0xFF);
            // The byte count is twice the register count; Convert.ToByte throws for more than 127
            // values.
            bytSend[12] = Convert.ToByte(values.Length * 2);
            for (int i = 0; i < values.Length; i++)
            {
                // Each value is written high byte first, and only its low 16 bits are kept.
                bytSend[13 + i * 2] = Convert.ToByte((values[i] >> 8) & 0xFF);
                bytSend[14 + i * 2] = Convert.ToByte(values[i] & 0xFF);
            }
            return bytSend;
        }

        /// <summary>
        /// 応答のレジスタ値（0 起点）
        /// </summary>
        private int ReplyRegister(int index)
        {
            // Register data in a 03/04 reply starts at byte 9, after the byte count at byte 8;
            // index 1 reads bytes 11 and 12.
            return TwoByteToInt32((byte)m_bytbuf[9 + index * 2], (byte)m_bytbuf[10 + index * 2]);
        }
        #endregion

        #region 受信器ID・バージョン
        /// <summary>
        /// 受信器IDの確認。不一致は "受信器IDが一致しません。"
        /// </summary>
        public string ReceiverIDCheck(int id)
        {
            string ret = ReceiveWait(ReadRequest(0x04, 0, 2), "[受信器ID読み込み]", "Read");
            if (ret != string.Empty)
            {
                return ret;
            }
            // Input registers 0–1: the low byte of the first becomes bits 16–23 and the second
            // gives the low 16 bits, so 0x0012 and 0x3456 give 0x123456.
            int recvid = ((ReplyRegister(0) & 0xFF) << 16) + ReplyRegister(1);
            if (recvid != id)
            {
                return ID_MISMATCH;
            }
            return string.Empty;
        }

        /// <summary>
        /// 受信器バージョン（上位.下位）
        /// </summary>
        public string ReceiverVersion(ReceiverData receiver)
        {
            // Input register 80 holds the version; receiver.Version is changed only on success.
            string ret = ReceiveWait(ReadRequest(0x04, 80, 1), "[受信器バージョン読み込み]", "Read");
            if (ret == string.Empty)
            {
                receiver.Version = ReplyRegister(0);
            }
            return ret;
        }
        #endregion

        #region 無線経路
        /// <summary>
        /// 全端末の経路読込（端末 1～terminalcount）
        /// </summary>
        public string RootingAllRead(int terminalcount, List<TransmitterData[]> roots)
        {
            // Terminals are read in the order 1..terminalcount, and the first error stops the
            // loop, leaving roots with the paths read so far.
            for (int t = 1; t <= terminalcount; t++)
            {
                string ret = RootingRead(t, roots);
                if (ret != string.Empty)
                {
                    return ret;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 端末 terminal の経路を 1 つ読む。受信器のスロットは端末が先頭なので、
        /// 返す配列は受信器側から端末へ（最後が端末）に並べ替える。
        /// </summary>
        public string RootingRead(int terminal, List<TransmitterData[]> roots)
        {
            // Each terminal owns 14 holding registers starting at 4100, two per slot for 7 slots;
            // terminal 3 starts at 4100+28 = 4128.
            string ret = ReceiveWait(ReadRequest(0x03, 4100 + 14 * (terminal - 1), 14), "[無線経路読み込み] 端末" + terminal.ToString(), "Read");
            if (ret != string.Empty)
            {
                return ret;
            }
            List<TransmitterData> path = new List<TransmitterData>();
            for (int i = 0; i < 7; i++)
            {
                int type = ReplyRegister(i * 2);
                int low = ReplyRegister(i * 2 + 1);
                // A slot with both registers equal to DummyData ends the path, and the slots after
                // it are not read.
                if (type == ModbusCommand.DummyData && low == ModbusCommand.DummyData)
                {
                    break;
                }
                TransmitterData transmitter = new TransmitterData();
                // The type is the low byte of the first register and also the top byte of the ID:
                // 0x0005 and 0x1234 give Type 5 and ID 0x051234.
                transmitter.Type = Convert.ToByte(type & 0xFF);
                transmitter.ID = ((type & 0xFF) << 16) + low;
                // Inserting at the front reverses the slot order, so the node nearest the receiver
                // comes first and the terminal last.
                path.Insert(0, transmitter);
            }
            // One array is added per successful call; it is empty when the first slot is already
            // DummyData.
            roots.Add(path.ToArray());
            return string.Empty;
        }

        /// <summary>
        /// 全端末の経路書込。roots[t-1] は端末 t の経路（先頭が端末）。roots より後の端末は空にする。
        /// </summary>
        public string RootingAllWrite(int terminalcount, List<ExTreeNode[]> roots)
        {
            for (int t = 1; t <= terminalcount; t++)
            {
                // All 14 registers of every terminal are written, so terminals beyond roots.Count
                // and slots past the end of a path are set to DummyData.
                int[] values = new int[14];
                for (int i = 0; i < 7; i++)
                {
                    if (t <= roots.Count && i < roots[t - 1].Length)
                    {
                        TransmitterData transmitter = roots[t - 1][i].Transmitter;
                        // The high register takes bits 16–23 of the ID, which is the byte
                        // RootingRead reads back as the type, and the low register takes the low
                        // 16 bits. Nodes are written in array order, slot 0 first.
                        values[i * 2] = (transmitter.ID >> 16) & 0xFF;
                        values[i * 2 + 1] = transmitter.ID & 0xFFFF;
                    }
                    else
                    {
                        values[i * 2] = ModbusCommand.DummyData;
                        values[i * 2 + 1] = ModbusCommand.DummyData;
                    }
                }
                // One write per terminal; the first failure returns at once and leaves later
                // terminals unwritten.
                string ret = ReceiveWait(WriteRequest(4100 + 14 * (t - 1), values), "[無線経路書き込み] 端末" + t.ToString(), "Write");
                if (ret != string.Empty)
                {
                    return ret;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 中継・端末の区別を読む（端末 start から transmitter.Length 台）
        /// </summary>
        public string SendRelayRead(int start, TransmitterData[] transmitter)
        {
            if (transmitter.Length == 0)
            {
                return string.Empty;
            }
            // Holding registers from 900 hold one flag per terminal, so start 3 reads from 902.
            string ret = ReceiveWait(ReadRequest(0x03, 900 + start - 1, transmitter.Length), "[中継設定読み込み]", "Read");
            if (ret == string.Empty)
            {
                for (int i = 0; i < transmitter.Length; i++)
                {
                    // Only the value 1 sets Terminal; any other value, 0 included, leaves it
                    // false.
                    transmitter[i].Terminal = (ReplyRegister(i) == 1);
                }
            }
            return ret;
        }

        /// <summary>
        /// 中継・端末の区別を書く（端末 1 から）
        /// </summary>
        public string SendRelayWrite(TransmitterData[] transmitter)
        {
            if (transmitter.Length == 0)
            {
                return string.Empty;
            }
            int[] values = new int[transmitter.Length];
            for (int i = 0; i < transmitter.Length; i++)
            {
                // Always starts at register 900, so transmitter[0] is terminal 1; true is written
                // as 1 and false as 0.
                values[i] = transmitter[i].Terminal ? 1 : 0;
            }
            return ReceiveWait(WriteRequest(900, values), "[中継設定書き込み]", "Write");
        }

        /// <summary>
        /// 経路保存の開始
        /// </summary>
        public string SendRouteSaveRun()
        {
            // Function 06 writes a single register. ReadRequest puts the count 1 into bytes 10–11,
            // which function 06 takes as the value, so this writes 1 to register 4099.
            byte[] bytSend = ReadRequest(0x06, 4099, 1);
            return ReceiveWait(bytSend, "[無線経路保存要求]", "Write");
        }

        /// <summary>
        /// 経路保存中か（saving = true で保存中）
        /// </summary>
        public string SendRouteSaveRead(ref bool saving)
        {
            string ret = ReceiveWait(ReadRequest(0x03, 4099, 1), "[無線経路保存状態読み込み]", "Read");
            if (ret == string.Empty)
            {
                // Any nonzero value means saving; saving is left untouched on error.
                saving = (ReplyRegister(0) != 0);
            }
            return ret;
        }
        #endregion

        #region 機器情報
        /// <summary>
        /// 全端末の機器情報（経路のノードごと）
        /// </summary>
        public string ComInfoReadAll(int terminalcount, List<TransmitterInfo[]> infos)
        {
            for (int t = 1; t <= terminalcount; t++)
            {
                string ret = ComInfoReadOne(t, infos);
                if (ret != string.Empty)
                {
                    return ret;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 端末 terminal の機器情報
        /// </summary>
        public string ComInfoReadOne(int terminal, List<TransmitterInfo[]> infos)
        {
            // 21 input registers per terminal from 10000 give 42 bytes, covering 7 slots of 3
            // registers each; terminal 2 starts at 10021.
            string ret = ReceiveWait(ReadRequest(0x04, 10000 + 21 * (terminal - 1), 21), "[機器情報読み込み] 端末" + terminal.ToString(), "Read");
            if (ret == string.Empty)
            {
                // The reply's data starts at byte 9, after the header, function and byte count.
                byte[] func = (byte[])m_bytbuf.ToArray(typeof(byte));
                byte[] data = new byte[42];
                Array.Copy(func, 9, data, 0, 42);
                ReciveEquipmentInfo(data, infos);
            }
            return ret;
        }

        /// <summary>
        /// 機器情報 7 スロット × 3 ワード（電波・電池・AC・収録 / CH1・CH2 警報 / 機器異常）を取り込む
        /// </summary>
        public void ReciveEquipmentInfo(byte[] data, List<TransmitterInfo[]> infos)
        {
            // Each slot takes 6 bytes: status word, CH1 alarm byte, CH2 alarm byte and abnormal
            // word.
            TransmitterInfo[] info = new TransmitterInfo[7];
            for (int i = 0; i < 7; i++)
            {
                info[i] = new TransmitterInfo();
                // A DummyData status word marks an empty slot: Denpa is set to -1 and the other
                // fields keep their defaults.
                int w0 = TwoByteToInt32(data[i * 6], data[i * 6 + 1]);
                if (w0 == ModbusCommand.DummyData)
                {
                    info[i].Denpa = -1;
                    continue;
                }
                // Status word bits are 0–3 Denpa, 4–7 Battery, 8 AC and 12–15 Recording, so 0x3123
                // gives Denpa 3, Battery 2, AC connected and Recording 3.
                info[i].Denpa = Convert.ToInt16(w0 & 0x0F);
                info[i].Battery = Convert.ToInt16((w0 >> 4) & 0x0F);
                info[i].IsACConn = ((w0 & 0x0100) == 0x0100);
                info[i].Recording = Convert.ToInt16((w0 >> 12) & 0x0F);
                // A zero alarm byte leaves the CH type unset instead of storing the no-alarm text.
                if (data[i * 6 + 2] != 0)
                {
                    info[i].WarningTypeCH1 = WarningType(data[i * 6 + 2]);
                }
                if (data[i * 6 + 3] != 0)
                {
                    info[i].WarningTypeCH2 = WarningType(data[i * 6 + 3]);
                }
                int abnormal = TwoByteToInt32(data[i * 6 + 4], data[i * 6 + 5]);
                // An abnormal word of 0 or DummyData leaves WarningAbnormal unset.
                if (abnormal != 0 && abnormal != ModbusCommand.DummyData)
                {
                    info[i].WarningAbnormal = WarningAbnormalType(abnormal);
                }
            }
            // Exactly one 7-element array is appended per call, empty slots included.
            infos.Add(info);
        }
        #endregion

        #region ブロードキャスト検索
        /// <summary>
        /// 検索で見つかった受信器
        /// </summary>
        public class ReceiverUdpEventArgs : EventArgs
        {
            public ReceiverData Receiver;
        }

        public delegate void BloadCastEventHandler(object sender, ReceiverUdpEventArgs e);

        /// <summary>
        /// 受信器の応答ごとに発生
        /// </summary>
        public event BloadCastEventHandler ReceiverBloadCastData;

        /// <summary>
        /// 受信器をブロードキャストで探す（directed = サブネット宛、false = 255.255.255.255）。
        /// 送信できなければ false。応答は ReceiverBloadCastData、終了は udp.BloadCastEnd。
        /// </summary>
        public bool ReceiverBloadCastSearch(TCPIP.UdpSendReceive udp, int waitsec, bool directed)
        {
            // The wait time and handler are set before sending, so replies that arrive during the
            // wait reach ReceiveBloadCast. The result is true only when udp.BloadCast returns an
            // empty string.
            udp.BloadCastWaitTime = waitsec;
            udp.BloadCastData += ReceiveBloadCast;
            // The directed address comes from DirectedBroadcastAddress, which falls back to the
            // limited broadcast address when no interface qualifies.
            string addr = directed ? DirectedBroadcastAddress() : IPAddress.Broadcast.ToString();
            return udp.BloadCast(addr, BLOADCAST_PORT, BLOADCAST_TEXT) == string.Empty;
        }

        /// <summary>
        /// 応答 "ID=&lt;hex&gt; MAC=&lt;12hex&gt; PORT=&lt;n&gt;" を受信器データにする
        /// </summary>
        private void ReceiveBloadCast(object sender, TCPIP.UdpSendReceive.UdpEventArgs e)
        {
            ReceiverData receiver = new ReceiverData();
            try
            {
                // Each reply is split on spaces and then on '=', and unknown keys are ignored.
                foreach (string item in Encoding.ASCII.GetString(e.UdpData.Data).Split(' '))
                {
                    string[] kv = item.Split('=');
                    // ID is parsed as hexadecimal (ID=1A2B3C gives 0x1A2B3C), PORT as decimal, and
                    // MAC is kept as text.
                    if (kv[0] == "ID") receiver.ID = Convert.ToInt32(kv[1], 16);
                    else if (kv[0] == "MAC") receiver.MAC = kv[1];
                    else if (kv[0] == "PORT") receiver.TCPPort = Convert.ToInt32(kv[1]);
                }
            }
            catch (Exception)
            {
                // A token without '=' or a number that fails to parse throws, and the whole reply
                // is dropped.
                return;
            }
            // A reply without an ID, which leaves ID at 0, is dropped as well.
            if (receiver.ID == 0)
            {
                return;
            }
            // The IP comes from the sender of the UDP reply, not from its text.
            receiver.IP = e.UdpData.IPaddr;
            if (ReceiverBloadCastData != null)
            {
                ReceiverBloadCastData(this, new ReceiverUdpEventArgs { Receiver = receiver });
            }
        }

        /// <summary>
        /// 最初の稼働中 IPv4 インターフェース（ループバック以外）のサブネット宛ブロードキャストアドレス
        /// </summary>
        private string DirectedBroadcastAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Interfaces that are down or loopback are skipped, and the first IPv4 address
                // with a mask found is used.
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation ua in nic.GetIPProperties().UnicastAddresses)
                {
                    if (ua.Address.AddressFamily != AddressFamily.InterNetwork || ua.IPv4Mask == null)
                    {
                        continue;
                    }
                    byte[] ip = ua.Address.GetAddressBytes();
                    byte[] mask = ua.IPv4Mask.GetAddressBytes();
                    for (int i = 0; i < 4; i++)
                    {
                        ip[i] = (byte)(ip[i] | ~mask[i]);
                    }
                    return new IPAddress(ip).ToString();
                }
            }
            // When nothing suitable is found, falls back to the limited broadcast address.
            return IPAddress.Broadcast.ToString();
        }
        #endregion

        #region 値の変換
        /// <summary>
        /// 計測値（符号付き 16 ビット / 10^dec）。予約コード（32771 など）はそのまま返す
        /// </summary>
        public float GetMeasurementData(int value, short dec)
        {
            // Values accepted by IsErrorData are returned as their raw number, unscaled.
            if (IsErrorData(value))
            {
                return value;
            }
            // The low 16 bits are read as signed: 0xFFF6 with dec 1 gives -10/10 = -1.0.
            return (float)((short)(value & 0xFFFF) / Math.Pow(10, dec));
        }

        /// <summary>
        /// 積算値（32 ビット / 10^dec）
        /// </summary>
        public float GetMeasurementData(long value, short dec)
        {
            // There is no reserved-code check here; 123456 with dec 2 gives 1234.56.
            return (float)(value / Math.Pow(10, dec));
        }

        /// <summary>
        /// 積算警報値（符号なし 16 ビット / 10^dec）。0x8003 は 32771
        /// </summary>
        public float GetAddAlarmData(int value, short dec)
        {
            if (value == ModbusCommand.DummyData)
            {
                return ModbusCommand.DummyData;
            }
            // Unsigned, unlike GetMeasurementData(int): 40000 with dec 1 gives 4000.0.
            return (float)(value / Math.Pow(10, dec));
        }

        /// <summary>
        /// 設定値をレジスタ値に（32771 = 未設定は 0x8003）
        /// </summary>
        public UInt16 GetByteData(float value, short dec)
        {
            if (value == ModbusCommand.DummyData)
            {
                return ModbusCommand.DummyData;
            }
            // Scales, rounds with Math.Round's default round-half-to-even rule, then reinterprets
            // the result as unsigned: -1.5 with dec 1 gives -15, stored as 0xFFF1 (65521).
            return unchecked((UInt16)(short)Math.Round(value * Math.Pow(10, dec)));
        }

        /// <summary>
        /// 閾値の有効ビット（警報ビットと同じ並び）を CH に
        /// </summary>
        public void ValueToThreshold(int value, CHData ch)
        {
            // The bit order matches ThresholdToByte and WarningType: 0x01 Hi, 0x02 Low, 0x04 HiHi,
            // 0x08 LowLow, 0x10 up-rate, 0x20 down-rate, 0x40 addition low, 0x80 addition high.
            // Higher bits are ignored.
            ch.HiChk = ((value & 0x01) == 0x01);
            ch.LowChk = ((value & 0x02) == 0x02);
            ch.HiHiChk = ((value & 0x04) == 0x04);
            ch.LowLowChk = ((value & 0x08) == 0x08);
            ch.UpDevChk = ((value & 0x10) == 0x10);
            ch.DownDevChk = ((value & 0x20) == 0x20);
            ch.AdditionLowChk = ((value & 0x40) == 0x40);
            ch.AdditionHighChk = ((value & 0x80) == 0x80);
        }

        /// <summary>
        /// CH の閾値の有効をビットに
        /// </summary>
        public byte ThresholdToByte(CHData ch)
        {
            // The inverse of ValueToThreshold: HiChk and HiHiChk set give 0x05.
            int value = 0;
            if (ch.HiChk) value |= 0x01;
            if (ch.LowChk) value |= 0x02;
            if (ch.HiHiChk) value |= 0x04;
            if (ch.LowLowChk) value |= 0x08;
            if (ch.UpDevChk) value |= 0x10;
            if (ch.DownDevChk) value |= 0x20;
            if (ch.AdditionLowChk) value |= 0x40;
            if (ch.AdditionHighChk) value |= 0x80;
            return Convert.ToByte(value);
        }

        /// <summary>
        /// 警報接点の文字列をデータに（PointToValue の逆）
        /// </summary>
        private byte PointToByte(string point)
        {
            // A linear search over indices 0–10 using PointToValue; text that matches no index
            // returns 0, the same as a match at index 0.
            for (int i = 0; i <= 10; i++)
            {
                if (PointToValue(i) == point)
                {
                    return Convert.ToByte(i);
                }
            }
            return 0;
        }
        #endregion

        #region 警報種別
        /// <summary>
        /// 測定警報種別表示（frmMenu と共用）
        /// </summary>
        /// <param name="data">対象値</param>
        /// <returns>測定警報種別文字列</returns>
        public static string WarningType(int data)
        {
            string strret = string.Empty;
            int icount = 0;

            // 0 and DummyData both mean no alarm.
            if (data == ModbusCommand.DummyData || data == 0) // 警報なし
            {
                return "測定警報無し";
            }
            if ((data & 1) == 1)
            {
                strret += "上限";
                icount++;
            }
            if ((data & 2) == 2)
            {
                // The separator before 下限 is 、 and all later ones are /, so 3 gives 上限、下限警報更新 and
                // 5 gives 上限/上上限警報更新.
                if (icount > 0)
                    strret += "、";

                strret += "下限";
                icount++;
            }
            if ((data & 4) == 4)
            {
                if (icount > 0)
                    strret += "/";

                strret += "上上限";
                icount++;
            }
            if ((data & 8) == 8)
            {
                if (icount > 0)
                    strret += "/";

                strret += "下下限";
                icount++;
            }
            if ((data & 16) == 16)
            {
                if (icount > 0)
                    strret += "/";

                strret += "上昇変化率";
                icount++;
            }
            if ((data & 32) == 32)
            {
                if (icount > 0)
                    strret += "/";

                strret += "下降変化率";
                icount++;
            }
            if ((data & 64) == 64)
            {
                if (icount > 0)
                    strret += "/";

                strret += "積算警報Low";
                icount++;
            }
            if ((data & 128) == 128)
            {
                if (icount > 0)
                    strret += "/";

                strret += "積算警報High";
                icount++;
            }
            // The suffix is added once after the names; a value with only bits above 0x80 set
            // returns an empty string.
            if (icount > 0)
                strret += "警報更新";

            return strret;
        }

        /// <summary>
        /// 機器異常警報種別表示（frmMenu と共用）
        /// </summary>
        /// <param name="data">対象値</param>
        /// <returns>機器異常警報種別文字列</returns>
        public static string WarningAbnormalType(int data)
        {
            string strret = string.Empty;
            int icount = 0;

            // 0 and DummyData both mean no equipment alarm.
            if (data == ModbusCommand.DummyData || data == 0) // 設定無し
            {
                return "機器異常警報無し";
            }
            if ((data & 1) == 1)
            {
                strret += "上限値オーバー";
                icount++;
            }
            if ((data & 2) == 2)
            {
                if (icount > 0)
                    strret += "/";

                strret += "下限値オーバー";
                icount++;
            }
            if ((data & 4) == 4)
            {
                if (icount > 0)
                    strret += "/";

                strret += "バーンアウト";
                icount++;
            }
            if ((data & 8) == 8)
            {
                if (icount > 0)
                    strret += "/";

                strret += "RJエラー";
                icount++;
            }
            if ((data & 16) == 16)
            {
                if (icount > 0)
                    strret += "/";

                strret += "無線ICエラー";
                icount++;
            }
            if ((data & 32) == 32)
            {
                if (icount > 0)
                    strret += "/";

                strret += "EEPROM_ICエラー";
                icount++;
            }
            if ((data & 64) == 64)
            {
                if (icount > 0)
                    strret += "/";

                strret += "ADコンバータエラー";
                icount++;
            }
            if ((data & 128) == 128)
            {
                if (icount > 0)
                    strret += "/";

                strret += "バッテリ残量低下";
                icount++;
            }
            if ((data & 256) == 256)
            {
                if (icount > 0)
                    strret += "/";

                strret += "AC未接続";
                icount++;
            }
            if ((data & 512) == 512)
            {
                if (icount > 0)
                    strret += "/";

                strret += "無線通信不通";
                icount++;
            }
            // Ten bits are named, all joined with /: 0x180 gives バッテリ残量低下/AC未接続警報更新, and a value
            // with only higher bits set returns an empty string.
            if (icount > 0)
                strret += "警報更新";

            return strret;
        }
        #endregion
    }
}

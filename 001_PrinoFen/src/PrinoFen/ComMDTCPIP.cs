/*
 * Builds Modbus TCP style request frames for a receiver unit, sends them, and decodes the register
 * values in the replies into ReceiverData, TransmitterData and StatusData objects. Each request
 * method fills a byte array with a seven-byte header, a function code, a start address set through
 * AddReference, and a count or value. It then passes the array and a label to ReceiveWait. The
 * header holds zero transaction and protocol identifiers, a length byte and unit ID 1. An empty
 * reply string means success, and only then does the matching parser copy the shared m_bytbuf and
 * read register data from byte 9 onward, two bytes per register. ReceiverDataRead and
 * ReceiverDataWrite open the TCP port, run their steps in a fixed order, stop at the first
 * non-empty reply and close the port in a finally block; TerminalAllStatus reads every terminal's
 * status, then reads event times in batches of 20 terminals.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections;

namespace PrinoFen
{
    public partial class ComMDTCPIP
    {
        #region 送信機登録
        /// <summary>
        /// 端末登録
        /// </summary>
        public string TerminalRegWrite(TransmitterData transmitter)
        {
            // Label handed to ReceiveWait together with the frame, as every request method in this
            // class does with its own label.
            string syoriMei = "[送信器手動登録]";

            // 19 bytes: 7 header bytes, function code 0x10, a 2-byte start address, a 2-byte
            // register count, 1 byte count and 6 data bytes for three registers.
            byte[] arbytSend = new byte[19];

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            // The length byte comes from MessageLength rather than the constant 6 used by the
            // 12-byte read frames, because this frame carries data bytes after the count.
            arbytSend[5] = MessageLength(arbytSend);//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x10;
            //形態識別
            int kaitaiStart = 8;
            //起点番号
            AddReference(arbytSend, 260);
            //点数
            arbytSend[kaitaiStart + 2] = 0x00;
            // Register count 0x0003; the byte after it is the data byte count, 6 for three
            // two-byte registers starting at address 260.
            arbytSend[kaitaiStart + 3] = 0x03;
            arbytSend[kaitaiStart + 4] = 0x06;
            //データを作成
            int startdata = 13;
            //識別1
            arbytSend[startdata + 0] = 0x00;
            //識別2.3
            arbytSend[startdata + 1] = Convert.ToByte(transmitter.ID >> 16 & 0x00FF);
            // Together with its neighbours, splits the ID into three bytes from high to low, each
            // masked to 0-255 so Convert.ToByte never overflows; ID 0x123456 puts 0x12, 0x34, 0x56
            // into bytes 14 to 16.
            arbytSend[startdata + 2] = Convert.ToByte(transmitter.ID >> 8 & 0x00FF);
            arbytSend[startdata + 3] = Convert.ToByte(transmitter.ID & 0x00FF);
            //予約
            arbytSend[startdata + 4] = 0x00;
            //終端
            arbytSend[startdata + 5] = 0x01;

            // Write frames pass "Write" and read frames pass "Read" to ReceiveWait; its reply
            // string is returned unchanged, empty meaning the request succeeded.
            return ReceiveWait(arbytSend, syoriMei, "Write");
        }
        #endregion 送信機登録

        #region 端末台数
        /// <summary>
        /// 登録済み端末台数
        /// </summary>
        public string TerminalCountRead(StatusData.Status flag)
        {
            string syoriMei = "[登録済み端末台数、受信器警報，異常発生フラグ(LEDの状態)]";
            // 12-byte read frame: header, function 0x04, a 2-byte start address and a 2-byte
            // register count.
            byte[] arbytSend = new byte[12];

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            // 6 counts the bytes after the length field: unit ID, function code, two address bytes
            // and two count bytes.
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x04;
            //形態識別
            int kaitaiStart = 8;
            //起点番号
            AddReference(arbytSend, 20);
            //点数
            arbytSend[kaitaiStart + 2] = 0x00;
            // Asks for 11 registers from address 20, so the reply data runs from byte 9 to byte 30
            // (22 bytes), which ReciveTermnalCount and ReceiverWarning index into.
            arbytSend[kaitaiStart + 3] = 0x0B;


            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            // The parsers read m_bytbuf, so they run only when ReceiveWait returned empty; on an
            // error reply the flag object keeps its old values and the reply text is returned.
            if (reply == string.Empty)
            {
                flag.TerminalCount = ReciveTermnalCount();
                flag.IsReceiverWarning = ReceiverWarning();
            }
            return reply;

        }
        /// <summary>
        /// 登録済み端末台数
        /// </summary>
        public int ReciveTermnalCount()
        {
            // Copies the shared receive buffer into a byte array; it is expected to hold the reply
            // to the 11-register read sent by TerminalCountRead.
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));
            // The first register of the reply, at address 20, is the registered terminal count.
            return TwoByteToInt32(arbytRecv[9], arbytRecv[10]);
        }
        /// <summary>
        /// 受信器警報情報
        /// </summary>
        public bool ReceiverWarning()
        {
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));
            // Bytes 29-30 are the eleventh register, at index 10 and address 30 in the block
            // starting at 20; any non-zero value becomes true.
            return Convert.ToBoolean(TwoByteToInt32(arbytRecv[29], arbytRecv[30]));
        }
        #endregion 端末台数

        #region 総合ステータス
        /// <summary>
        /// 総合ステータスを受け入れ
        /// </summary>
        public void RecieveTotalStatus(ReceiverData receiver)
        {
            // No request is sent here, so the caller must have just received a reply whose first
            // register is the total status; only bytes 9 and 10 are read.
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));
            // Bit layout: 0x0001 near collect, 0x0002 log collect, 0x0004 monitor timeout, 0x0008
            // setting-read timeout, 0x0010 warning-root timeout, 0x2000 warning, 0x4000
            // IsUnusualEquipment; other bits are ignored. Status 0x2003 sets IsNearCollect,
            // IsLogCollect and IsWarning.
            int status = TwoByteToInt32(arbytRecv[9],arbytRecv[10]);
            receiver.p_TotalStatus.IsNearCollect = Convert.ToBoolean((status & 0x0001) == 0x0001);
            receiver.p_TotalStatus.IsLogCollect = Convert.ToBoolean((status & 0x0002) == 0x0002);
            receiver.p_TotalStatus.IsMonitorTimeout = Convert.ToBoolean((status & 0x0004) == 0x0004);
            receiver.p_TotalStatus.IsSettingReadTimeout = Convert.ToBoolean((status & 0x0008) == 0x0008);
            receiver.p_TotalStatus.IsWarningRootTimeout = Convert.ToBoolean((status & 0x0010) == 0x0010);
            // The old IsWarning is copied into IsWarningBefore before it is overwritten, so
            // afterwards both the previous and the current value can be compared; swapping the two
            // lines would make them always equal.
            receiver.p_TotalStatus.IsWarningBefore = receiver.p_TotalStatus.IsWarning;
            receiver.p_TotalStatus.IsWarning = Convert.ToBoolean((status & 0x2000) == 0x2000);
            // Same previous-value copy for the equipment error flag, again done before the new bit
            // is stored.
            receiver.p_TotalStatus.IsUnusualEquipmentBefore = receiver.p_TotalStatus.IsUnusualEquipment;
            receiver.p_TotalStatus.IsUnusualEquipment = Convert.ToBoolean((status & 0x4000) == 0x4000);
        }
        #endregion 総合ステータス

        #region 端末別ステータス
        /// <summary>
        /// 端末ステータスを読み込む
        /// </summary>
        public string TerminalAllStatus(ReceiverData receiver)
        {

            //受信器にある端末データを取得
            string reply = string.Empty;
            // Index order gives the terminal numbers: index 0 is terminal 1, which is why startno
            // + 1 is passed to the event-time reads.
            TransmitterData[] transmitter = receiver.Transmitter;

            // Statuses of the current batch of up to 20 terminals; it is cleared after each batch
            // has been processed.
            ArrayList status = new ArrayList();

            // Zero-based index of the first terminal in the current batch.
            int startno = 0;
            // Number of terminals collected into the current batch so far.
            int count = 0;

            //端末ステータス取得
            reply = StatusRead(transmitter);
            // The communication statuses of all terminals are read first in one request. If that
            // fails, nothing else is read and the start flags stay set, because the try/finally
            // only begins below.
            if (reply != string.Empty)
            {
                return reply;
            }

            // The finally block clears the five start flags whether the batches finish, stop at an
            // error reply or throw, so flags set before this call trigger event-time reads during
            // this call only.
            try
            {
                //端末ステータス
                for (int i = 0; i < transmitter.Length; i++)
                {
                    count++;
                    // A batch closes when it reaches 20 terminals or at the last terminal; with 45
                    // terminals the batches cover terminals 1-20, 21-40 and 41-45.
                    status.Add(transmitter[i].Status);

                    //20個または最後まで行けばイベント日時読み込み
                    if (i == transmitter.Length - 1 || count == 20)
                    {
                        //モニタリングデータイベント時刻の読み込み
                        if (receiver.p_TotalStatus.IsMonitorStart == true)
                        {
                            // Each event-time read runs only while its start flag is set, and all
                            // of them use the same batch and 1-based first terminal number. The
                            // first non-empty reply ends the whole method, and the finally block
                            // still runs.
                            reply = EventDateMonitorRead((StatusData.Status[])status.ToArray(typeof(StatusData.Status)), startno + 1);
                            if (reply != string.Empty)
                            {
                                return reply;
                            }
                        }
                        //警報データイベント時刻の読み込み
                        if (receiver.p_TotalStatus.IsWarningUpdate == true)
                        {
                            reply = EventDateWarningRead((StatusData.Status[])status.ToArray(typeof(StatusData.Status)), startno + 1);
                            if (reply != string.Empty)
                            {
                                return reply;
                            }
                        }
                        //収録データイベント時刻の読み込み
                        if (receiver.p_TotalStatus.IsLogCollectStart == true)
                        {
                            // The reads run in a fixed order: monitoring, warning, log, setting
                            // read, setting write. A failure skips the later reads for this batch
                            // and for all remaining batches.
                            reply = EventDateLogRead((StatusData.Status[])status.ToArray(typeof(StatusData.Status)), startno + 1);
                            if (reply != string.Empty)
                            {
                                return reply;
                            }
                        }
                        //設定データ読み込みイベント時刻の読み込み
                        if (receiver.p_TotalStatus.IsSettingReadStart == true)
                        {
                            reply = EventDateSetteingReadRead((StatusData.Status[])status.ToArray(typeof(StatusData.Status)), startno + 1);
                            if (reply != string.Empty)
                            {
                                return reply;
                            }
                        }
                        //設定データ書き込みイベント時刻の読み込み
                        if (receiver.p_TotalStatus.IsSettingWriteStart == true)
                        {
                            reply = EventDateSetteingWriteRead((StatusData.Status[])status.ToArray(typeof(StatusData.Status)), startno + 1);
                            if (reply != string.Empty)
                            {
                                return reply;
                            }
                        }

                        // Moves on to the next batch; for full batches startno goes 0, 20, 40.
                        startno = startno + count;
                        count = 0;
                        // Clearing keeps each batch's status array to at most 20 entries, which
                        // the event-time reads turn into at most 120 registers.
                        status.Clear();
                    }

                    //ループ中にモニタリング、警報、データ収録したかどうか
                    receiver.p_TotalStatus.IsMonitor |= transmitter[i].Status.IsMonitor;
                    receiver.p_TotalStatus.IsWarning |= transmitter[i].Status.IsWarning;
                    receiver.p_TotalStatus.IsLogCollect |= transmitter[i].Status.IsLogCollect;

                }
            }
            finally
            {
                // Because the flags are cleared here, the caller has to set them again before the
                // next call to get those event times read again.
                if (receiver.p_TotalStatus.IsMonitorStart == true)
                {
                    receiver.p_TotalStatus.IsMonitorStart = false;
                }
                //警報更新開始フラグ
                if (receiver.p_TotalStatus.IsWarningUpdate == true)
                {
                    receiver.p_TotalStatus.IsWarningUpdate = false;
                }
                //収録データ取得開始フラグ
                if (receiver.p_TotalStatus.IsLogCollectStart == true)
                {
                    receiver.p_TotalStatus.IsLogCollectStart = false;
                }
                //端末設定情報読込みデータ取得開始フラグ
                if (receiver.p_TotalStatus.IsSettingReadStart == true)
                {
                    receiver.p_TotalStatus.IsSettingReadStart = false;
                }
                //端末設定情報書込みデータ取得開始フラグ
                if (receiver.p_TotalStatus.IsSettingWriteStart == true)
                {
                    receiver.p_TotalStatus.IsSettingWriteStart = false;
                }
            }
            // Holds the last reply, which is empty when every request made in this call succeeded.
            return reply;
        }

        /// <summary>
        /// 通信ステータス
        /// </summary>
        public string StatusRead(TransmitterData[] transmitter)
        {
            string syoriMei = "[通信ステータス取得]";
            byte[] arbytSend = new byte[12];
            int startno;
            // Input register 3844 starts the per-terminal communication status block, one register
            // per terminal.
            startno = 3844;
            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x04;
            //起点番号
            AddReference(arbytSend, startno);
            //点数
            arbytSend[10] = 0x00;
            // One register per terminal. Byte 10 stays 0, and Convert.ToByte throws
            // OverflowException for more than 255 terminals.
            arbytSend[11] = System.Convert.ToByte(transmitter.Length);


            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                // Decodes the statuses only after a successful read, in the same order as the
                // transmitter array.
                ReciveStatus(transmitter);
            }
            return reply;



        }
        /// <summary>
        /// 通信ステータスの処理
        /// </summary>
        public void ReciveStatus(TransmitterData[] transmitter)
        {
            // Expects the reply to StatusRead, with one register per transmitter starting at byte
            // 9.
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));
            int status;

            for (int i = 0; i < transmitter.Length; i++)
            {
                StatusData.Status statusdata = transmitter[i].Status;

                int start;
                // Terminal i's register sits at bytes 9 + 2i and 10 + 2i; for index 3 that is
                // bytes 15 and 16.
                start = i * 2;
                status = TwoByteToInt32(arbytRecv[9 + start], arbytRecv[10 + start]);
                // Bits 0x01-0x10 flag the activities and bits 0x20-0x200 their timeouts, in the
                // same order: near collect, log collect, monitor, setting read, warning root.
                // Setting write uses 0x800/0x1000, 0x2000 and 0x4000 are the warning and equipment
                // error flags, and 0x400 is not decoded.
                statusdata.IsNearCollect = Convert.ToBoolean((status & 0x0001) == 0x0001);
                statusdata.IsNearTimeout = Convert.ToBoolean((status & 0x0020) == 0x0020);
                statusdata.IsLogCollect = Convert.ToBoolean((status & 0x0002) == 0x0002);
                statusdata.IsLogTimeout = Convert.ToBoolean((status & 0x0040) == 0x0040);
                statusdata.IsMonitor = Convert.ToBoolean((status & 0x0004) == 0x0004);
                statusdata.IsMonitorTimeout = Convert.ToBoolean((status & 0x0080) == 0x0080);
                statusdata.IsSettingRead = Convert.ToBoolean((status & 0x0008) == 0x0008);
                statusdata.IsSettingReadTimeout = Convert.ToBoolean((status & 0x0100) == 0x0100);
                statusdata.IsWarningRoot = Convert.ToBoolean((status & 0x0010) == 0x0010);
                statusdata.IsWarningRootTimeout = Convert.ToBoolean((status & 0x0200) == 0x0200);
                statusdata.IsSettingWrite = Convert.ToBoolean((status & 0x0800) == 0x0800);
                statusdata.IsSettingWriteTimeout = Convert.ToBoolean((status & 0x1000) == 0x1000);
                // Previous warning and equipment error values are saved before being overwritten,
                // so callers can see which terminals changed state since the last read.
                statusdata.IsWarningBefore = statusdata.IsWarning;
                statusdata.IsWarning = Convert.ToBoolean((status & 0x2000) == 0x2000);
                statusdata.IsUnusualEquipmentBefore = statusdata.IsUnusualEquipment;
                statusdata.IsUnusualEquipment = Convert.ToBoolean((status & 0x4000) == 0x4000);
            }

        }
        #endregion 端末別ステータス

        #region 総合イベント日時
        /// <summary>
        /// 総合ステータスイベント時刻読込
        /// </summary>
        public string EventDateRead(StatusData.Status status)
        {
            string syoriMei = "[総合イベント時刻取得]";
            byte[] arbytSend = new byte[12];
            int startno;
            // Input register 3801 starts six event timestamps of six registers each.
            startno = 3801;
            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x04;
            //起点番号
            AddReference(arbytSend, startno);
            //点数
            arbytSend[10] = 0x00;
            // 36 registers are six timestamps of six registers, 72 data bytes from byte 9 to byte
            // 80 of the reply.
            arbytSend[11] = System.Convert.ToByte(36);

            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                ReciveUpdateDate(status);
            }
            return reply;
        }
        /// <summary>
        /// 総合ステータスイベント時刻の処理
        /// </summary>
        public void ReciveUpdateDate(StatusData.Status status)
        {
            // Each timestamp takes 12 bytes, so the offsets step by 12 from byte 9: monitor 9,
            // warning 21, log 33, setting read 45, setting write 57, error 69.
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));
            status.dtMonitor = DateTimeReturn(arbytRecv, 9);
            status.dtWarning = DateTimeReturn(arbytRecv, 21);
            status.dtLog = DateTimeReturn(arbytRecv, 33);
            status.dtSetteingRead = DateTimeReturn(arbytRecv, 45);
            status.dtSetteingWrite = DateTimeReturn(arbytRecv, 57);
            status.dtError = DateTimeReturn(arbytRecv, 69);
        }
        #endregion 総合イベント日時

        #region モニタリングイベント日時
        /// <summary>
        /// 端末別ステータスイベント時刻読込
        /// </summary>
        public string EventDateMonitorRead(StatusData.Status[] status,int startterminal)
        {
            // The label names the terminal range; for startterminal 21 and 20 statuses it reads
            // terminals 21 to 40.
            string syoriMei = "\n\n端末" + startterminal.ToString() + "～" + (startterminal + status.Length - 1).ToString()+"\r\n";
            syoriMei = syoriMei + "[モニタリングイベント時刻取得]";
            byte[] arbytSend = new byte[12];
            int startno ;
            
            // Each terminal has six registers, and subtracting 30001 turns the 3xxxx input
            // register number into a zero-based address. Terminal 1 starts at 32002 - 30001 =
            // 2001, and terminal 21 starts at 2001 + 120 = 2121.
            startno = 32002 + 6 * (startterminal - 1) - 30001;
            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x04;
            //起点番号
            AddReference(arbytSend, startno);
            //点数
            arbytSend[10] = 0x00;
            // Six registers per terminal: a full batch of 20 asks for 120. More than 42 statuses
            // would exceed 255 and make Convert.ToByte throw.
            arbytSend[11] = System.Convert.ToByte(6 * status.Length);

            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                // Times are written only after a successful read; on an error reply the batch's
                // dtMonitor values are left unchanged.
                ReciveEventDateMonitor(status);
            }
            return reply;
        }
        /// <summary>
        /// 端末別ステータスイベント時刻の処理
        /// </summary>
        public void ReciveEventDateMonitor(StatusData.Status[] status)
        {
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));

            for (int i = 0; i < status.Length; i++)
            {
                int plusno;
                // Terminal i's timestamp starts 12 bytes (6 registers × 2) after the previous one,
                // so i = 2 reads from byte 33.
                plusno = i * 6 * 2;
                status[i].dtMonitor = DateTimeReturn(arbytRecv, 9 + plusno);
            }
        }
        #endregion モニタリングイベント日時

        #region 警報データイベント日時
        /// <summary>
        /// 警報データイベント時刻読込
        /// </summary>
        public string EventDateWarningRead(StatusData.Status[] status,int startterminal)
        {
            string syoriMei = "\n\n端末" + startterminal.ToString() + "～" + (startterminal + status.Length - 1).ToString() + "\r\n";
            syoriMei = syoriMei + "[警報イベント時刻取得]";
            byte[] arbytSend = new byte[12];
            int startno;

            // The warning block starts 360 registers after the monitoring block, room for 60
            // terminals of six registers; terminal 1 maps to address 2361.
            startno = 32362 + 6 * (startterminal - 1) - 30001;

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x04;
            //起点番号
            AddReference(arbytSend, startno);
            //点数
            arbytSend[10] = 0x00;
            // Same six-registers-per-terminal count as the monitoring read.
            arbytSend[11] = System.Convert.ToByte(6 * status.Length);

            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                ReciveEventDateWarning(status);
            }
            return reply;
        }
        /// <summary>
        /// 警報データイベント時刻の処理
        /// </summary>
        public void ReciveEventDateWarning(StatusData.Status[] status)
        {
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));

            for (int i = 0; i < status.Length; i++)
            {
                int plusno;
                // Same 12-byte stride as ReciveEventDateMonitor; only dtWarning is written.
                plusno = i * 6 * 2;
                status[i].dtWarning = DateTimeReturn(arbytRecv, 9 + plusno);
            }
        }
        #endregion 警報データイベント日時

        #region 収録データイベント日時
        /// <summary>
        /// 収録データイベント時刻読込
        /// </summary>
        public string EventDateLogRead(StatusData.Status[] status, int startterminal)
        {
            string syoriMei = "\n\n端末" + startterminal.ToString() + "～" + (startterminal + status.Length - 1).ToString() + "\r\n";
            syoriMei = syoriMei + "[収録データイベント時刻取得]";
            byte[] arbytSend = new byte[12];
            int startno;

            // The log event block follows 360 registers after the warning block; terminal 1 maps
            // to address 2721.
            startno = 32722 + 6 * (startterminal - 1) - 30001;

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x04;
            //起点番号
            AddReference(arbytSend, startno);
            //点数
            arbytSend[10] = 0x00;
            // Six registers per terminal, as in the other event-time reads.
            arbytSend[11] = System.Convert.ToByte(6 * status.Length);

            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                ReciveEventDateLog(status);
            }
            return reply;
        }
        /// <summary>
        /// 収録データイベント時刻の処理
        /// </summary>
        public void ReciveEventDateLog(StatusData.Status[] status)
        {
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));

            for (int i = 0; i < status.Length; i++)
            {
                int plusno;
                // Same stride as the other event-time parsers; only dtLog is written.
                plusno = i * 6 * 2;
                status[i].dtLog = DateTimeReturn(arbytRecv, 9 + plusno);
            }
        }
        #endregion 収録データイベント日時

        #region 設定データ読込みイベント日時
        /// <summary>
        /// 収設定データ読込みイベント時刻読込
        /// </summary>
        public string EventDateSetteingReadRead(StatusData.Status[] status, int startterminal)
        {
            string syoriMei = "\n\n端末" + startterminal.ToString() + "～" + (startterminal + status.Length - 1).ToString() + "\r\n";
            syoriMei = syoriMei + "[設定データ読み込みデータイベント時刻取得]";
            byte[] arbytSend = new byte[12];
            int startno;

            // Setting-read event block, another 360 registers on; terminal 1 maps to address 3081.
            startno = 33082 + 6 * (startterminal - 1) - 30001;

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x04;
            //起点番号
            AddReference(arbytSend, startno);
            //点数
            arbytSend[10] = 0x00;
            // Six registers per terminal, capped by Convert.ToByte at 42 terminals per request.
            arbytSend[11] = System.Convert.ToByte(6 * status.Length);

            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                ReciveEventDateSetteingRead(status);
            }
            return reply;
        }
        /// <summary>
        /// 収設定データ読込みイベント時刻の処理
        /// </summary>
        public void ReciveEventDateSetteingRead(StatusData.Status[] status)
        {
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));

            for (int i = 0; i < status.Length; i++)
            {
                int plusno;
                // Only dtSetteingRead is written, with the shared 12-byte stride.
                plusno = i * 6 * 2;
                status[i].dtSetteingRead = DateTimeReturn(arbytRecv, 9 + plusno);
            }
        }
        #endregion 設定データ読込みイベント日時

        #region  設定データ書込みイベント日時
        /// <summary>
        /// 設定データ書込みイベント時刻読込
        /// </summary>
        public string EventDateSetteingWriteRead(StatusData.Status[] status, int startterminal)
        {
            string syoriMei = "\n\n端末" + startterminal.ToString() + "～" + (startterminal + status.Length - 1).ToString() + "\r\n";
            syoriMei = syoriMei + "[設定データ書き込みデータイベント時刻取得]";
            byte[] arbytSend = new byte[12];
            int startno;

            // Setting-write event block, the fifth block spaced 360 registers apart; terminal 1
            // maps to address 3441.
            startno = 33442 + 6 * (startterminal - 1) - 30001;
            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x04;
            //起点番号
            AddReference(arbytSend, startno);
            //点数
            arbytSend[10] = 0x00;
            // Six registers per terminal, like the other four event-time reads.
            arbytSend[11] = System.Convert.ToByte(6 * status.Length);

            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                ReciveEventDateSetteingWrite(status);
            }
            return reply;
        }

        /// <summary>
        /// 設定データ書込みイベント時刻の処理
        /// </summary>
        public void ReciveEventDateSetteingWrite(StatusData.Status[] status)
        {
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));

            for (int i = 0; i < status.Length; i++)
            {
                int plusno;
                // Only dtSetteingWrite is written, again one timestamp every 12 bytes.
                plusno = i * 6 * 2;
                status[i].dtSetteingWrite = DateTimeReturn(arbytRecv, 9 + plusno);
            }
        }
        #endregion 設定データ書込みイベント日時

        #region 受信器
        /// <summary>
        /// Reads the single input register 12, which holds the receiver's error bits, and on
        /// success decodes it with the ReceiverData overload of ReciveStatus.
        /// </summary>
        public string ReceiverErrorRead(ReceiverData receiver)
        {
            string syoriMei = "[受信器異常発生情報]";
            byte[] arbytSend = new byte[12];

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x04;
            //起点番号
            AddReference(arbytSend, 12);
            //点数
            arbytSend[10] = 0x00;
            // One register: the reply has two data bytes, at bytes 9 and 10.
            arbytSend[11] = 0x01;

            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                // The ReceiverData argument selects the receiver overload here, not the
                // per-terminal array version.
                ReciveStatus(receiver);
            }
            return reply;
        }
        /// <summary>
        /// 受信器ステータスの処理
        /// </summary>
        public void ReciveStatus(ReceiverData receiver)
        {
            ReceiverData.ReceiverFlag flag = receiver.Flag;
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));
            // Only the first register of the reply is used.
            int status = TwoByteToInt32(arbytRecv[9], arbytRecv[10]);
            // Bits 0x01 flash error, 0x02 EEPROM access, 0x04 battery, 0x08 alarm mail, 0x10 other
            // hardware, 0x80 CRC; bits 0x20 and 0x40 are not decoded.
            flag.IsFlashError = Convert.ToBoolean((status & 0x0001) == 0x0001);
            flag.IsEEpromAccsess = Convert.ToBoolean((status & 0x0002) == 0x0002);
            flag.IsBattery = Convert.ToBoolean((status & 0x0004) == 0x0004);
            flag.IsAlarmMail = Convert.ToBoolean((status & 0x0008) == 0x0008);
            flag.IsOtherHardwareError = Convert.ToBoolean((status & 0x0010) == 0x0010);
            flag.IsCRCError = Convert.ToBoolean((status & 0x0080) == 0x0080);
            // 0x009F keeps exactly the six decoded bits, so ErrorData is non-zero only when one of
            // the flags above is true. Status 0x0085 gives ErrorData 0x85 with IsFlashError,
            // IsBattery and IsCRCError set.
            receiver.ErrorData = Convert.ToInt16(status & 0x009F);
        }


        #region 受信器設定データ読込
        /// <summary>
        /// 受信器設定登録
        /// </summary>
        public string ReceiverDataRead(PCData pc, ReceiverData receiver)
        {
            string reply = string.Empty;
            // The port is opened before the try, so an open failure returns at once without
            // TcpPortClose being called.
            reply = this.TcpPortOpen();
            if (reply != string.Empty)
            {
                return reply;
            }
            try
            {
                // The receiver ID check comes first; m_id is copied into receiver.ID only after it
                // passes.
                reply = ReceiverIDCheck(m_id);
                if (reply != string.Empty)
                {
                    return reply;
                }
                receiver.ID = m_id;

                //モニタリング周期
                reply = MonitorRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //警報接点動作
                reply = WarningPointRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //キーロック極性切替
                reply = KeyLockPolarityRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //送信器データの読込み
                reply = ReceiverDataAllotmentRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }

                //受信器名読込
                reply = ReceiverNameRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                // Group names are read seven at a time. For 10 names the calls are
                // GroupNameRead(names, 0, 7) and GroupNameRead(names, 7, 3), and an empty
                // GroupName array makes no call.
                int startno = 0;
                int counter = 0;
                for (int i = 0; i < receiver.GroupName.Length; i++)
                {
                    counter++;
                    if (counter >= 7 || i == receiver.GroupName.Length - 1)
                    {
                        reply = GroupNameRead(receiver.GroupName, startno, counter);
                        if (reply != string.Empty)
                        {
                            return reply;
                        }
                        // The next group begins right after the last name just read.
                        startno = i + 1;
                        counter = 0;
                    }
                }
                //時計設定
                reply = ClockSettingRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //ネットワーク設定１
                reply = NetworkSetting1Read(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //ネットワーク設定2
                reply = NetworkSetting2Read(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //ネットワーク設定3
                reply = NetworkSetting3Read(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信設定1
                reply = MailSetting1Read(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信設定2
                reply = MailSetting2Read(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信設定3
                reply = MailSetting3Read(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信設定4
                reply = MailSetting4Read(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信設定5
                reply = MailSetting5Read(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信SMPTリトライ設定1
                reply = SMTPWaitTimeRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
            }
            finally
            {
                // Runs on every exit from the try, including the early returns on error replies,
                // so the port is closed after any failed step.
                this.TcpPortClose();
            }
            return reply;
        }

        /// <summary>
        /// 送信器データの読込み
        /// </summary>
        public string ReceiverDataAllotmentRead(ReceiverData receiver)
        {
            string reply = string.Empty;
            // With no transmitters, all per-transmitter reads are skipped and empty is returned.
            if (receiver.Transmitter.Length != 0)
            {
                reply = WarningPointAllotmentRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }


                reply = WarningMailAllotmentRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }

                reply = MonitorAllotmentRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }

                // GroupNo is allocated at the transmitter count before GroupAllotmentRead runs,
                // replacing any earlier array.
                receiver.GroupNo = new int[receiver.Transmitter.Length];
                reply = GroupAllotmentRead(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }

                // TranmitterName gets a fresh array of the transmitter count before the names are
                // read into it.
                receiver.TransmitterName = new string[receiver.Transmitter.Length];
                int TransmitterCnt = receiver.Transmitter.Length;
                int startno = 0;
                int conter = 0;
                for (int i = 0; i < TransmitterCnt; i++)
                {
                    conter++;
                    // Names are read in groups of up to seven, with the same batching as group
                    // names; startno is the zero-based index of the first name in each group.
                    if (conter >= 7 || i == TransmitterCnt - 1)
                    {
                        reply = TransmitterNameRead(receiver, startno, conter);
                        if (reply != string.Empty)
                        {
                            return reply;
                        }
                        startno = i + 1;
                        conter = 0;
                    }
                }
            }
            return reply;
        }

        #endregion 受信器設定データ読込

        #region 受信器設定書込み
        /// <summary>
        /// 受信器設定登録
        /// </summary>
        public string ReceiverDataWrite(ReceiverData receiver)
        {
            string reply = string.Empty;
            try
            {
                // Unlike ReceiverDataRead, the open call is inside the try, so TcpPortClose runs
                // even when the open fails.
                reply = this.TcpPortOpen();
                if (reply != string.Empty)
                {
                    return reply;
                }

                // Nothing is written unless the ID check passes.
                reply = ReceiverIDCheck(m_id);
                if (reply != string.Empty)
                {
                    return reply;
                }

                //モニタリング周期
                reply = MonitorWrite(receiver.Monitor);
                if (reply != string.Empty)
                {
                    return reply;
                }

                //警報接点動作
                reply = WarningPointWrite(receiver.PointAction, receiver.Point1, receiver.Point2);
                if (reply != string.Empty)
                {
                    return reply;
                }

                //キーロック極性切替
                reply = KeyLockPolarityWrite(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }

                //送信器データの書込み
                reply = ReceiverDataAllomentWrite(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }

                int startno = 0;
                int counter = 0;
                // Group names are written in groups of up to seven; unlike the read order, they
                // are written before the receiver name.
                for (int i = 0; i < receiver.GroupName.Length; i++)
                {
                    counter++;
                    if (counter >= 7 || i == receiver.GroupName.Length - 1)
                    {
                        reply = GroupNameWrite(receiver.GroupName, startno, counter);
                        if (reply != string.Empty)
                        {
                            return reply;
                        }
                        startno = i + 1;
                        counter = 0;
                    }
                }
                //受信器名書込み
                reply = ReceiverNameWrite(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }

                //時計設定
                reply = ClockSettingWrite(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }

                //ネットワーク設定１
                if (receiver.IsDHCP == false && receiver.IsDNS == false)
                {
                    // Three cases: DHCP off with DNS off, DHCP on with DNS off, and every other
                    // combination, including DHCP off with DNS on, which goes to the
                    // DHCP-on/DNS-on writer.
                    reply = NetoworkSetting1DHCPOffDNSOffWrite(receiver);
                    if (reply != string.Empty)
                    {
                        return reply;
                    }
                }
                else if (receiver.IsDHCP == true && receiver.IsDNS == false)
                {
                    reply = NetoworkSetting1DHCPOnDnsOffWrite(receiver);
                    if (reply != string.Empty)
                    {
                        return reply;
                    }
                }
                else
                {
                    reply = NetoworkSetting1DHCPOnDnsOnWrite(receiver);
                    if (reply != string.Empty)
                    {
                        return reply;
                    }
                }
                //IP読込み
                m_ipaddr = receiver.IP;
                //ポート読込み
                m_portNo = receiver.TCPPort;

                //ネットワーク設定2
                reply = NetoworkSetting2Write(receiver);
                // m_ipaddr and m_portNo were set above to receiver.IP and receiver.TCPPort once
                // network setting 1 succeeded; the connection already open is not reopened in this
                // method.
                if (reply != string.Empty)
                {
                    return reply;
                }
                //ネットワーク設定3
                reply = NetoworkSetting3Write(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信設定1
                reply = MailSetting1Write(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信設定2
                reply = MailSetting2Write(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信設定3
                reply = MailSetting3Write(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信設定4
                reply = MailSetting4Write(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信設定5
                reply = MailSetting5Write(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
                //メール送信SMPTリトライ設定1
                reply = SMTPWaitTimeWrite(receiver);
                if (reply != string.Empty)
                {
                    return reply;
                }
            }
            finally
            {
                // Closes the port after success, after any early return and after an exception.
                TcpPortClose();
            }
            return reply;
        }
        /// <summary>
        /// Writes the per-transmitter settings in order: warning point allotment, warning mail
        /// allotment, GroupAllotmentWrite, monitor allotment, GroupAllotmentWrite a second time,
        /// then names in groups of seven. It has no check for an empty transmitter list.
        /// </summary>
        public string ReceiverDataAllomentWrite(ReceiverData receiver)
        {
            string reply = string.Empty;

            reply = WarningPointAllotmentWrite(receiver);
            if (reply != string.Empty)
            {
                return reply;
            }

            reply = WarningMailAllotmentWrite(receiver);
            if (reply != string.Empty)
            {
                return reply;
            }

            reply = GroupAllotmentWrite(receiver);
            if (reply != string.Empty)
            {
                return reply;
            }

            reply = MonitorAllotmentWrite(receiver);
            if (reply != string.Empty)
            {
                return reply;
            }

            reply = GroupAllotmentWrite(receiver);
            if (reply != string.Empty)
            {
                return reply;
            }
            // Same groups of up to seven as the read side; with zero transmitters the loop makes
            // no call.
            int iTTCnt = receiver.Transmitter.Length;
            int startno = 0;
            int conter = 0;
            for (int i = 0; i < iTTCnt; i++)
            {
                conter++;
                if (conter >= 7 || i == iTTCnt - 1)
                {
                    reply = TransmitterNameWrite(receiver, startno, conter);
                    if (reply != string.Empty)
                    {
                        return reply;
                    }
                    startno = i + 1;
                    conter = 0;
                }
            }

            return reply;
        }

        #endregion 受信器設定書込み
        #region 受信器基本設定

        #region モニタリング周期
        /// <summary>
        /// モニタリング周期
        /// </summary>
        public string MonitorRead(ReceiverData receiver)
        {
            string syoriMei = "[モニタリング周期読み込み]";
            byte[] arbytSend = new byte[12];

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            // 6 = unit ID, function code, two address bytes and two count bytes.
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x03;
            //起点番号
            AddReference(arbytSend, 399);
            //点数
            arbytSend[10] = 0x00;
            // Function 0x03 reads one holding register at address 399, the monitoring interval
            // code.
            arbytSend[11] = 0x01;

            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                // An unknown code leaves receiver.Monitor as an empty string.
                receiver.Monitor = ReceiveMonitor();
            }
            return reply;
        }
        /// <summary>
        /// モニタリング周期受取り
        /// </summary>
        public string ReceiveMonitor()
        {
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));
            // Only the low byte of the register (byte 10) is used; the high byte at byte 9 is
            // ignored.
            byte monitor = arbytRecv[10];

            string value = string.Empty;

            // Codes 0x01, 0x02 and 0x04 have no entry and fall to default, as does any value above
            // 0x0E.
            switch (monitor)
            {
                case 0x00:
                    value = "設定無し";
                    break;
                case 0x03:
                    value = "15sec";
                    break;
                case 0x05:
                    value = "30sec";
                    break;
                case 0x06:
                    value = "1min";
                    break;
                case 0x07:
                    value = "5min";
                    break;
                case 0x08:
                    value = "10min";
                    break;
                case 0x09:
                    value = "15min";
                    break;
                case 0x0A:
                    value = "20min";
                    break;
                case 0x0B:
                    value = "30min";
                    break;
                case 0x0C:
                    value = "1hour";
                    break;
                case 0x0D:
                    value = "3hour";
                    break;
                case 0x0E:
                    value = "6hour";
                    break;
                default:
                    value = string.Empty;
                    break;

            }
            return value;
        }
        /// <summary>
        /// モニタリング周期書き込み
        /// </summary>
        public string MonitorWrite(string monitor)
        {
            string syoriMei = "[モニタリング周期書き込み]";
            byte[] arbytSend = new byte[12];

            // Stays 0 when the text matches no case, including "設定無し", so an unknown string writes
            // code 0, which ReceiveMonitor reads back as "設定無し".
            byte write = 0;

            switch (monitor)
            {
                case "15sec":
                    write = 0x03;
                    break;
                case "30sec":
                    write = 0x05;
                    break;
                case "1min":
                    write = 0x06;
                    break;
                case "5min":
                    write = 0x07;
                    break;
                case "10min":
                    write = 0x08;
                    break;
                case "15min":
                    write = 0x09;
                    break;
                case "20min":
                    write = 0x0A;
                    break;
                case "30min":
                    write = 0x0B;
                    break;
                case "1hour":
                    write = 0x0C;
                    break;
                case "3hour":
                    write = 0x0D;
                    break;
                case "6hour":
                    write = 0x0E;
                    break;
            }
            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x06;
            //起点番号
            AddReference(arbytSend, 399);
            //点数
            arbytSend[10] = 0x00;
            // With function 0x06, bytes 10-11 carry the register value, not a count: "5min" sends
            // 00 07 to register 399.
            arbytSend[11] = write;

            return ReceiveWait(arbytSend, syoriMei, "Write");
        }
        #endregion モニタリング周期

        #region 警報接点動作
        /// <summary>
        /// 警報接点動作情報読込み
        /// </summary>
        public string WarningPointRead(ReceiverData receiver)
        {
            string syoriMei = "[警報接点読み込み]";
            byte[] arbytSend = new byte[12];

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x03;
            //起点番号
            AddReference(arbytSend, 350);
            //点数
            arbytSend[10] = 0x00;
            // Three registers from 350: the action code, a reserved register, and the two
            // alarm-point codes packed into one register.
            arbytSend[11] = 0x03;

            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                ReceiveWarningPoint(receiver);
            }
            return reply;
        }

        /// <summary>
        /// 警報接点動作情報受取り
        /// </summary>
        public void ReceiveWarningPoint(ReceiverData receiver)
        {
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));
            // Register 350 (bytes 9-10) holds the action code; register 351 at bytes 11-12 is
            // skipped.
            Int16 straction = TwoByteToInt16(arbytRecv[9], arbytRecv[10]);
            // Bytes 13 and 14 are the high and low byte of register 352.
            byte point1 = arbytRecv[13];
            byte point2 = arbytRecv[14];
            // Codes 0, 1 and 2 map to the three action names; anything else leaves PointAction
            // empty.
            switch (straction)
            {
                case 0:
                    receiver.PointAction = "自動復帰";
                    break;
                case 1:
                    receiver.PointAction = "ワンショット";
                    break;
                case 2:
                    receiver.PointAction = "保持";
                    break;
                default:
                    receiver.PointAction = string.Empty;
                    break;
            }


            // The low byte goes to Point1 and the high byte to Point2, matching
            // WarningPointWrite's layout. Register value 0x0301 gives Point1 "上限" and Point2
            // "上上限".
            receiver.Point1 = PointToValue(point2);
            receiver.Point2 = PointToValue(point1);
            
        }

        /// <summary>
        /// データをPointの文字列に変換
        /// </summary>
        private string PointToValue(int data)
        {
            // Codes 0 to 10 map to texts; any other code gives an empty string.
            switch (data)
            {
                case 0:
                    return "出力無し";

                case 1:
                    return "上限";
                case 2:
                    return "下限";
                case 3:
                    return "上上限";
                case 4:
                    return "下下限";
                case 5:
                    return "上昇変化率";
                case 6:
                    return "下降変化率";
                case 7:
                    return "積算警報";
                case 8:
                    return "上限または下限";
                case 9:
                    return "上上限または下下限";
                case 10:
                    return "いずれかの警報";
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// 警報情報書込み
        /// </summary>
        public string WarningPointWrite(string straction, string point1, string point2)
        {
            string syoriMei = "[警報接点動作書き込み]";
            // 19 bytes: header, function 0x10, address 350, count 3, byte count 6 and the data for
            // registers 350, 351 and 352.
            byte[] arbytSend = new byte[19];
            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            // As in TerminalRegWrite, the length byte comes from MessageLength because this frame
            // is longer than a plain read.
            arbytSend[5] = MessageLength(arbytSend);//メッセージ長

            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x10;
            //起点番号
            AddReference(arbytSend, 350);
            //点数
            arbytSend[10] = 0x00;
            arbytSend[11] = 0x03;
            // 6 data bytes for three two-byte registers; byte 13 is the high byte of register 350.
            arbytSend[12] = 0x06; //バイト数
            arbytSend[13] = 0x00; //データ1（無効データ）
            //アラーム接点動作
            switch (straction)
            {
                case "自動復帰":
                    arbytSend[14] = 0x00;
                    break;
                case "ワンショット":
                    arbytSend[14] = 0x01;
                    break;
                case "保持":
                    arbytSend[14] = 0x02;
                    break;

            }
            arbytSend[15] = 0x00;           //予約
            arbytSend[16] = 0x00;           //予約
            // PointToByte turns the texts back into codes; point2 goes into the high byte and
            // point1 into the low byte of register 352.
            arbytSend[17] = PointToByte(point2);//2点警報   
            arbytSend[18] = PointToByte(point1);//1点警報

            return ReceiveWait(arbytSend, syoriMei, "Write");
        }

        /// <summary>
        /// 機器異常警報出力
        /// </summary>
        public string WarningAbnormalityOutputWrite(bool warning)
        {
            string syoriMei = "[機器異常警報出力]";
            byte[] arbytSend = new byte[12];

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            // 6 = unit ID, function code, two address bytes and two value bytes.
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x05;
            //起点番号
            AddReference(arbytSend, 30);
            //点数
            if (warning)
            {
                // With function 0x05 (write single coil at address 30), 0xFF00 switches the coil
                // on and 0x0000 switches it off; bytes 10-11 hold this value, not a count.
                arbytSend[10] = 0xFF;
                arbytSend[11] = 0x00;
            }
            else
            {
                //Off
                arbytSend[10] = 0x00;
                arbytSend[11] = 0x00;
            }
            return ReceiveWait(arbytSend, syoriMei, "Write");
        }
        #endregion 警報接点動作

        #region 送信器別警報接点
        /// <summary>
        /// 送信器別警報接点割当情報読込み
        /// </summary>
        public string WarningPointAllotmentRead(ReceiverData receiver)
        {
            string syoriMei = "[送信器別警報接点割当読み込み]";
            byte[] arbytSend = new byte[12];

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = 0x06;//メッセージ長
            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x03;
            //起点番号
            AddReference(arbytSend, 510);
            //点数
            arbytSend[10] = 0x00;
            // One holding register per transmitter from address 510; Convert.ToByte throws past
            // 255 transmitters.
            arbytSend[11] = System.Convert.ToByte(receiver.Transmitter.Length);

            string reply = ReceiveWait(arbytSend, syoriMei, "Read");
            if (reply == string.Empty)
            {
                // Allotments are decoded only on a successful reply, in transmitter array order.
                ReceiveWarningPointAllotment(receiver);
            }
            return reply;
        }
        /// <summary>
        /// 送信器別警報接点割当て情報受取り
        /// </summary>
        public void ReceiveWarningPointAllotment(ReceiverData receiver)
        {
            byte[] arbytRecv = ((byte[])m_bytbuf.ToArray(typeof(byte)));
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                // Terminal i's register is at bytes 9 + 2i and 10 + 2i; bit 0 is Point1, bit 1 is
                // Point2, and other bits are ignored.
                Int32 point = TwoByteToInt32(arbytRecv[9 + i * 2], arbytRecv[10 + i * 2]);
                transmitter[i].Point1 = Convert.ToBoolean((point & 0x0001) == 0x0001);
                transmitter[i].Point2 = Convert.ToBoolean((point & 0x0002) == 0x0002);
            }
        }
        /// <summary>
        /// 送信器別警報接点割当設定
        /// </summary>
        public string WarningPointAllotmentWrite(ReceiverData receiver)
        {
            string syoriMei = "[送信器別警報接点割当設定書き込み]";
            // 13 fixed bytes (header, function, address, count, byte count) plus two per
            // transmitter, so 5 transmitters give 23 bytes.
            byte[] arbytSend = new byte[13 + receiver.Transmitter.Length * 2];

            //トランザクション識別
            arbytSend[0] = 0x00;
            arbytSend[1] = 0x00;
            //プロトコル識別
            arbytSend[2] = 0x00;
            arbytSend[3] = 0x00;
            //データ長
            arbytSend[4] = 0x00;
            arbytSend[5] = MessageLength(arbytSend);//メッセージ長

            //ユニットID
            arbytSend[6] = 0x01;
            //コマンド
            arbytSend[7] = 0x10;
            //起点番号
            AddReference(arbytSend, 510);
            //点数
            arbytSend[10] = 0x00;
            arbytSend[11] = System.Convert.ToByte(receiver.Transmitter.Length);
            // Byte count 2n; Convert.ToByte throws once there are more than 127 transmitters.
            arbytSend[12] = System.Convert.ToByte(receiver.Transmitter.Length * 2);//バイト長

            //書込みデータ
            int start = 13;
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                byte point1 = Convert.ToByte(transmitter[i].Point1);
                // Point2 is shifted to bit 1 and added to Point1 in bit 0, the reverse of
                // ReceiveWarningPointAllotment: both true gives register value 0x0003.
                byte shift = Convert.ToByte(Convert.ToByte(transmitter[i].Point2) << 1);

                // The high byte is always 0; only the low byte carries the two flags.
                arbytSend[start + i * 2] = 0x00;
                arbytSend[start + 1 + i * 2] = Convert.ToByte(point1 + shift);
            }
            // The reply is returned unchanged; empty means the device accepted the multi-register
            // write.
            return ReceiveWait(arbytSend, syoriMei, "Write");
        }
        #endregion 送信器別警報接点

        #endregion  受信器基本設定
        #endregion 受信器
    }
}

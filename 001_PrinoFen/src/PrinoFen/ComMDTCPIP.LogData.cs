/*
 * Builds request frames for a logger's parent unit and decodes its replies: warnings and channel
 * settings, logged-data buffers, retry counts, and the cancel, process-mode and reset commands.
 * Each request method fills a byte array with header bytes, a unit byte at 6, a function code at
 * 7, a big-endian reference at 8–9 and a quantity or payload, then passes it to ReceiveWait. An
 * empty string from ReceiveWait counts as success. After that, a Recive method decodes the bytes
 * held in m_bytbuf, whose data starts at index 9. LogDataReadProcess chains the buffer commands in
 * a fixed order: find the buffer for an ID by reading its header and switching buffers, read the
 * unique ID, channel info and samples, rebuild record times, then delete and switch. The helpers
 * at the end join big-endian bytes into unsigned numbers and map codes to units, sampling periods
 * and recording modes and back.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;

namespace PrinoFen
{
    public partial class ComMDTCPIP
    {
        //
        //       警報コマンド用
        //
        public void ReciveWarningInfo1(BufferData.WarningData warningbuf, bool iswarning)
        {
            // Decodes a warning reply from m_bytbuf into warningbuf and its channels, using fixed
            // offsets from index. Each two-byte field is big-endian and unsigned. A field equal to
            // ModbusCommand.DummyData counts as unset, so its text is left empty instead of being
            // looked up.
            int x = 0;
            byte[] _buf = (byte[])m_bytbuf.ToArray(typeof(byte));

            // The offset 9 matches the other decoders, which treat buf[8] as the reply's byte
            // count and start data right after it.
            int index = 9;
            CHData[] arychs = warningbuf.GetChs();

            //測定チャンネル1
            x = TwoByteToInt32(_buf[index], _buf[index + 1]);
            arychs[0].WarningMea = x;
            // A measured word equal to DummyData means this channel has no warning value, so the
            // type text is cleared.
            if (x != ModbusCommand.DummyData) { arychs[0].WarningType = WarningType(x); }
            else { arychs[0].WarningType = string.Empty; }

            //測定チャンネル2
            x = TwoByteToInt32(_buf[index + 2], _buf[index + 3]);
            arychs[1].WarningMea = x;
            if (x != ModbusCommand.DummyData) { arychs[1].WarningType = WarningType(x); }
            else { arychs[1].WarningType = string.Empty; }

            //異常機器チャンネル
            x = TwoByteToInt32(_buf[index + 4], _buf[index + 5]);
            // The abnormal-equipment word is kept as a number in WarningEqu and becomes text only
            // when it is not DummyData.
            warningbuf.WarningEqu = x;
            if (x != ModbusCommand.DummyData) { warningbuf.WarningAbnormal = WarningAbnormalType(x); }
            else { warningbuf.WarningAbnormal = string.Empty; }


            //IDの検索
            warningbuf.Type = _buf[index + 7];
            // ID is the 24-bit big-endian value of bytes index+7 to index+9; for example 01 23 45
            // gives 0x012345.
            warningbuf.ID = ThreeByteToInt32(_buf[index + 7], _buf[index + 8], _buf[index + 9]);

            //収録方式
            x = TwoByteToInt32(_buf[index + 10], _buf[index + 11]);
            // Codes 1 and 2 become the two recording-mode names; any other value gives an empty
            // string.
            warningbuf.Syuroku = shortToSyuroku(x);

            //収録ch数
            warningbuf.ChNum = TwoByteToInt32(_buf[index + 12], _buf[index + 13]);

            //サンプリング周期
            warningbuf.Sampling = shortToSampling(Convert.ToInt32(_buf[index + 15] & 0x0F));

            // The start time is twelve ASCII digits YYMMDDhhmmss at index+24 to index+35. The
            // century comes from the first two digits of the current year, giving CCYY/MM/DD
            // hh:mm:ss for FormatDateString. Any failure is swallowed and StartDate keeps its
            // previous value.
            try
            {
                //収録開始日時
                string strdt = System.DateTime.Now.Year.ToString().Substring(0, 2)
                    + Convert.ToChar(_buf[index + 24]).ToString()
                    + Convert.ToChar(_buf[index + 25]).ToString() + "/"
                    + Convert.ToChar(_buf[index + 26]).ToString()
                    + Convert.ToChar(_buf[index + 27]).ToString() + "/"
                    + Convert.ToChar(_buf[index + 28]).ToString()
                    + Convert.ToChar(_buf[index + 29]).ToString() + " "
                    + Convert.ToChar(_buf[index + 30]).ToString()
                    + Convert.ToChar(_buf[index + 31]).ToString() + ":"
                    + Convert.ToChar(_buf[index + 32]).ToString()
                    + Convert.ToChar(_buf[index + 33]).ToString() + ":"
                    + Convert.ToChar(_buf[index + 34]).ToString()
                    + Convert.ToChar(_buf[index + 35]).ToString();
                warningbuf.StartDate = System.DateTime.Parse(FormatDateString(strdt));
            }
            catch (Exception) { }

            //CH情報
            CHData[] arych = warningbuf.GetChs();
            // A channel count equal to DummyData means no channel data: every channel is disabled
            // and decoding stops.
            if (warningbuf.ChNum == ModbusCommand.DummyData)
            {
                for (int i = 0; i < arych.Length; i++)
                {
                    arych[i].Enabled = false;
                }
                return;
            }

            for (int i = 0; i < arych.Length; i++)
            {
                // Each channel has a 50-byte block starting at index+38, and its fields run from
                // offset 38 to 87, so the next block follows directly. For i = 1, k = 50 and the
                // unit word is at _buf[97] and _buf[98].
                int k = i * 50;

                // Only the first ChNum channels are decoded; the rest are disabled and lose their
                // warning text in the else branch, while their other fields stay as they were.
                if (i < warningbuf.ChNum)
                {
                    byte high = _buf[k + index + 38];
                    byte low = _buf[k + index + 39];
                    int z = TwoByteToInt32(high, low);
                    arych[i].Enabled = true;
                    // A DummyData unit word leaves the channel enabled with no unit and zero
                    // decimals, and skips every threshold and data field.
                    if (z == ModbusCommand.DummyData)
                    {
                        arych[i].Unit = string.Empty;
                        arych[i].Decimal = 0;
                    }
                    else
                    {

                        //CH単位
                        arych[i].Unit = valueToUnit(Convert.ToInt16((low >> 3) & 0x1F));
                        // The low byte packs the unit code in bits 3–7 (taken on the line above)
                        // and the decimal count in bits 0–1. For low = 0x0A that is unit code 1
                        // (℃) and 2 decimals.
                        arych[i].Decimal = Convert.ToInt16(low & 0x3);
                        // dec is passed to every conversion below, so all values of this channel
                        // share one decimal count.
                        short dec = arych[i].Decimal;
                        long l;
                        // An unknown unit code maps to an empty string. The unit is then read as
                        // three Shift-JIS bytes (code page 932) at offsets 41–43, in reverse
                        // order, with NUL padding stripped.
                        if (arych[i].Unit == string.Empty)
                        {
                            byte[] b1 = new byte[] { _buf[index + k + 43], _buf[index + k + 42], _buf[index + k + 41] };
                            arych[i].Unit = Encoding.GetEncoding(932).GetString(b1).Trim('\0');
                        }
                        // 各閾値
                        z = TwoByteToInt32(_buf[k + index + 46], _buf[k + index + 47]);
                        // ValueToThreshold gets the raw word at offsets 46–47 and the channel
                        // itself; the six limits that follow are word pairs at 48–59, each scaled
                        // with dec.
                        ValueToThreshold(z, arych[i]);
                        z = TwoByteToInt32(_buf[k + index + 48], _buf[k + index + 49]);
                        arych[i].HiValue = GetMeasurementData(z, dec);
                        z = TwoByteToInt32(_buf[k + index + 50], _buf[k + index + 51]);
                        arych[i].LowValue = GetMeasurementData(z, dec);
                        z = TwoByteToInt32(_buf[k + index + 52], _buf[k + index + 53]);
                        arych[i].HiHiValue = GetMeasurementData(z, dec);
                        z = TwoByteToInt32(_buf[k + index + 54], _buf[k + index + 55]);
                        arych[i].LowLowValue = GetMeasurementData(z, dec);
                        z = TwoByteToInt32(_buf[k + index + 56], _buf[k + index + 57]);
                        arych[i].UpDevValue = GetMeasurementData(z, dec);
                        z = TwoByteToInt32(_buf[k + index + 58], _buf[k + index + 59]);
                        arych[i].DownDevValue = GetMeasurementData(z, dec);

                        //警報通知回数
                        arych[i].WarningNum = TwoByteToInt16(_buf[k + index + 60], _buf[k + index + 61]);
                        //上下限検出している回数
                        arych[i].UpandDownNum = TwoByteToInt16(_buf[k + index + 62], _buf[k + index + 63]);

                        // The two counters just read go through TwoByteToInt16, so any word of
                        // 0x8000 or more becomes 0. The additional-alarm low and high words at
                        // 64–67 use GetAddAlarmData instead.
                        z = TwoByteToInt32(_buf[k + index + 64], _buf[k + index + 65]);
                        arych[i].AdditionLowValue = GetAddAlarmData(z, dec);
                        z = TwoByteToInt32(_buf[k + index + 66], _buf[k + index + 67]);
                        arych[i].AdditionHighValue = GetAddAlarmData(z, dec);
                        // The reference word at 70–71 also goes through TwoByteToInt16 before
                        // scaling, so words of 0x8000 and above give 0; bytes 68–69 are not read.
                        z = TwoByteToInt16(_buf[k + index + 70], _buf[k + index + 71]);
                        arych[i].AdditionRefValue = GetMeasurementData(z, dec);

                        // Data is cleared first, so after each decode it holds exactly the six
                        // values from offsets 72–83 of this reply.
                        arych[i].Data.Clear();
                        for (int j = 0; j < 6; j++)
                        {
                            int q = TwoByteToInt32(_buf[k + index + (j * 2) + 72], _buf[k + index + (j * 2) + 73]);

                            arych[i].Data.Add(GetMeasurementData(q, dec));

                            // The sixth value (j = 5) is also stored as NearValue, converted to
                            // float.
                            if (j == 5)
                            {
                                arych[i].NearValue = Convert.ToSingle(arych[i].Data[j]);
                            }
                        }

                        // Bytes 84–87 form an unsigned 32-bit value. Anything from 0x80038003
                        // upward, such as the bytes 80 03 80 03, is replaced with 0 before
                        // scaling.
                        l = FourByteTolong(_buf[k + index + 84], _buf[k + index + 85], _buf[k + index + 86], _buf[k + index + 87]);
                        if (l >= 0x80038003)
                        {
                            l = 0;
                        }
                        arych[i].AdditionValue = GetMeasurementData(l, dec);
                    }

                }
                else
                {
                    // Channels past ChNum keep their other fields; only Enabled and WarningType
                    // change.
                    arych[i].Enabled = false;
                    arych[i].WarningType = string.Empty;
                }
            }

        }

        //
        //       収集コマンド用
        //  対象の地点ID、サンプリング回数をトリガする。
        public string LogCollectionBeginDateTrigger(int id, int num)
        {
            // Sends a write with function 16 to reference 0x3C carrying station id, fourteen zero
            // start-date bytes and the record count num. The 35-byte frame declares eleven
            // registers (0x0B) and 22 data bytes (0x16), which are bytes 13–34.
            byte[] bytes = new byte[35];
            string str = string.Empty;
            string now = System.DateTime.Now.ToString();
            int reference = 0x3C;

            // The log text is built before num is adjusted, so it shows the caller's value even
            // when it is negative.
            str = "[収録データ収集トリガ]\r\nID:" + id.ToString("X") + "\r\nトリガ送信日時" + now
                + "\r\n要求データ数:" + num.ToString();

            // Negative counts are sent as 1; counts above 65535 keep only their low 16 bits in
            // bytes 31–32.
            if (num < 0) { num = 1; }

            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;
            bytes[3] = 0x00;
            bytes[4] = 0x00;
            // MessageLength depends only on the array length, so calling it before the body is
            // filled is fine: 35 − 6 gives 29.
            bytes[5] = MessageLength(bytes);
            bytes[6] = 1;
            bytes[7] = 16;
            // The reference goes big-endian into bytes 8 and 9, here 0x00 and 0x3C.
            AddReference(bytes, reference);
            bytes[10] = 0x00;
            bytes[11] = 0x0b;
            bytes[12] = 0x16;
            bytes[13] = Convert.ToByte(0x00);//地点指定方式
            // The station ID is sent as three big-endian bytes, so only its low 24 bits reach the
            // unit.
            bytes[14] = Convert.ToByte((id >> 16) & 0xff);//地点ID
            bytes[15] = Convert.ToByte((id >> 8) & 0xff);
            bytes[16] = Convert.ToByte((id >> 0) & 0xff);
            bytes[17] = Convert.ToByte(0x00);//要求開始日時0
            bytes[18] = Convert.ToByte(0x00);//要求開始日時1
            bytes[19] = Convert.ToByte(0x00);//要求開始日時2
            bytes[20] = Convert.ToByte(0x00);//要求開始日時3
            bytes[21] = Convert.ToByte(0x00);//要求開始日時4
            bytes[22] = Convert.ToByte(0x00);//要求開始日時5
            bytes[23] = Convert.ToByte(0x00);//要求開始日時6
            bytes[24] = Convert.ToByte(0x00);//要求開始日時7
            bytes[25] = Convert.ToByte(0x00);//要求開始日時8
            bytes[26] = Convert.ToByte(0x00);//要求開始日時9
            bytes[27] = Convert.ToByte(0x00);//要求開始日時10
            bytes[28] = Convert.ToByte(0x00);//要求開始日時11
            bytes[29] = Convert.ToByte(0x00);//要求開始日時12
            bytes[30] = Convert.ToByte(0x00);//要求開始日時13
            bytes[31] = Convert.ToByte((num >> 8) & 0xff);//収録回数Hi
            bytes[32] = Convert.ToByte((num >> 0) & 0xff);//収録回数Lo
            bytes[33] = Convert.ToByte(0x00);//要求開始番号Hi
            bytes[34] = Convert.ToByte(0x01);//要求開始番号Lo

            return ReceiveWait(bytes, str, "Write");
        }
        // 対象の地点ID、開始日時、サンプリング回数をだす
        public string LogCollectionTrigger(int id, DateTime startdt, int num)
        {
            // Builds the same frame as LogCollectionBeginDateTrigger, except that the start time
            // goes out as fourteen ASCII digits YYMMDDhhmmssww and num is sent without the
            // negative-count adjustment.
            byte[] bytes = new byte[35];
            string str = string.Empty;
            string now = DateTime.Now.ToString();
            int reference = 0x3C;

            //ログ用文字列
            str = "[収録データ収集トリガ]\r\nID:" + id.ToString("X") + "\r\nトリガ送信日時" + now
                + "\r\n要求開始日時:" + startdt.ToString()
                + "\r\n要求データ数:" + num.ToString();

            //トリガパケット
            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;
            bytes[3] = 0x00;
            bytes[4] = 0x00;
            bytes[5] = MessageLength(bytes);
            bytes[6] = 1; //単局(0)・同報(1)モード
            bytes[7] = 16; //ファンクションコード
            AddReference(bytes, reference);
            bytes[10] = 0x00;
            bytes[11] = 0x0b;
            bytes[12] = 0x16;
            bytes[13] = Convert.ToByte(0x00);//地点指定方式
            bytes[14] = Convert.ToByte((id >> 16) & 0xff);//地点ID
            bytes[15] = Convert.ToByte((id >> 8) & 0xff);
            bytes[16] = Convert.ToByte((id >> 0) & 0xff);


            // Only the last two year digits (y[2], y[3]) are sent. Every part is zero-padded so it
            // fills exactly two bytes.
            char[] y = startdt.Year.ToString("0000").ToCharArray();
            char[] _month = startdt.Month.ToString("00").ToCharArray();
            char[] _day = startdt.Day.ToString("00").ToCharArray();
            char[] h = startdt.Hour.ToString("00").ToCharArray();
            char[] m = startdt.Minute.ToString("00").ToCharArray();
            char[] s = startdt.Second.ToString("00").ToCharArray();
            char[] _week;
            DayOfWeek dw = startdt.DayOfWeek;
            // The weekday is matched by its enum name and sent as "00" for Sunday through "06" for
            // Saturday; the default branch also gives "00".
            switch (dw.ToString())
            {
                case "Sunday":
                    _week = 0.ToString("00").ToCharArray();
                    break;
                case "Monday":
                    _week = 1.ToString("00").ToCharArray();
                    break;
                case "Tuesday":
                    _week = 2.ToString("00").ToCharArray();
                    break;
                case "Wednesday":
                    _week = 3.ToString("00").ToCharArray();
                    break;
                case "Thursday":
                    _week = 4.ToString("00").ToCharArray();
                    break;
                case "Friday":
                    _week = 5.ToString("00").ToCharArray();
                    break;
                case "Saturday":
                    _week = 6.ToString("00").ToCharArray();
                    break;
                default:
                    _week = 0.ToString("00").ToCharArray();
                    break;
            }
            // For example, 09:05:07 on a Monday fills bytes 23–30 with the ASCII codes of "09",
            // "05", "07" and "01".
            bytes[17] = (byte)y[2];//要求開始日時0
            bytes[18] = (byte)y[3];//要求開始日時1
            bytes[19] = (byte)_month[0];//要求開始日時2
            bytes[20] = (byte)_month[1];//要求開始日時3
            bytes[21] = (byte)_day[0];//要求開始日時4
            bytes[22] = (byte)_day[1];//要求開始日時5
            bytes[23] = (byte)h[0];//要求開始日時6
            bytes[24] = (byte)h[1];//要求開始日時7
            bytes[25] = (byte)m[0];//要求開始日時8
            bytes[26] = (byte)m[1];//要求開始日時9
            bytes[27] = (byte)s[0];//要求開始日時10
            bytes[28] = (byte)s[1];//要求開始日時11
            bytes[29] = (byte)_week[0];//要求開始日時12
            bytes[30] = (byte)_week[1];//要求開始日時13
            bytes[31] = Convert.ToByte((num >> 8) & 0xff);//収録回数Hi
            bytes[32] = Convert.ToByte((num >> 0) & 0xff);//収録回数Lo
            bytes[33] = Convert.ToByte(0x00);//要求開始番号Hi
            bytes[34] = Convert.ToByte(0x01);//要求開始番号Lo

            return ReceiveWait(bytes, str, "Write");
        }

        //コマンド:0070
        // 収録データバッファ 内容読み出し [全体(回線4)]
        public string LogDataReadProcess(BufferData.LogData log, BufferData.LogData templog, int id, ref string ids)
        {
            // Finds the buffer holding station id, copies its header into log, reads every enabled
            // channel's samples, then deletes that buffer and switches to the next. templog
            // receives each buffer's header during the search. Returns the first non-empty error
            // string from any step. It returns an empty string both on success and when no buffer
            // matches. ids collects the IDs and buffer numbers that were skipped.
            string result = string.Empty;

            templog.BufferUniqueID = 0;
            log.BufferUniqueID = 0;

            // At most six buffers are examined. On a mismatch the unit is told to switch buffers
            // and the skipped entry is appended to ids; on the sixth mismatch the switch is still
            // sent before the loop ends.
            for (int i = 0; i <= 5; i++)
            {
                // バッファ情報を要求
                result = LogDataInfoRead(templog);
                if (result != string.Empty)
                {
                    return result;
                }
                if (templog.ID == id)
                {
                    break;
                }
                else {
                    result = LogDataBufferChange(templog);
                    if (result != string.Empty)
                    {
                        return result;
                    }
                    ids = ids + "ID:" + templog.ID.ToString("X") + "/バッファNo:" + templog.BufferNum.ToString() + "\r\n";
                }
            }

            //要求したIDが無い場合
            if (templog.ID != id)
            {
                // A missing ID is not reported as an error: nothing is read, deleted or switched
                // here.
                return string.Empty;
            }

            // バッファユニークID取得
            result = LogDataBufferUniqueIDRead(templog);
            // The unique ID is read once here into templog and once more into log after the data,
            // and both values go to DebugText.
            if (result != string.Empty)
            {
                return result;
            }
            DebugText("\r\n\r\nバッファユニークID前：" + templog.BufferUniqueID.ToString() + "\r\n");

            //地点ID
            log.ID = templog.ID;
            // DataNum is added rather than assigned, so a log object passed in again keeps a
            // running total. The header fields below are overwritten with this buffer's values.
            log.DataNum += templog.DataNum;
            // 収録ch数
            log.ChNum = templog.ChNum;
            // サンプリング周期
            log.Sampling = templog.Sampling;
            //収録開始日時
            log.StartDate = templog.StartDate;
            //欠落開始番号
            log.LossStartNum = templog.LossStartNum;
            // Counts records from the loss start to the end inclusive: DataNum 100 and
            // LossStartNum 91 give LossNum 10. When LossStartNum is 0 or less, LossNum keeps its
            // earlier value.
            if (templog.LossStartNum > 0) { log.LossNum = templog.DataNum - templog.LossStartNum + 1; }

            //Chデータ
            CHData[] aryCh = log.GetChs();
            for (int i = 0; i < aryCh.Length; i++)
            {
                // Channels up to ChNum are enabled and read. The loop bound is the channel array,
                // so a larger ChNum reads no more channels than the array holds.
                if (i < log.ChNum)
                {
                    aryCh[i].Enabled = true;
                    // Channel numbers sent to the unit are 1-based. The info must be read first
                    // because it sets the Decimal that ReciveLogData uses to scale this channel's
                    // samples.
                    result = LogDataChInfo(i + 1, aryCh[i]);         //ch情報を取得する。
                    if (result != string.Empty)
                    {
                        return result;
                    }

                    // Samples are fetched in chunks of at most 120 registers, whose 240-byte reply
                    // fits the one count byte that ReciveLogData reads. DataNum 250 gives the
                    // requests (0, 120), (120, 120) and (240, 10); DataNum 0 sends none.
                    int length = templog.DataNum;       // 要求データ数
                    int no = 0;                         // 要求開始番号
                    int reads = 0;
                    while (length > 0)
                    {
                        int len;
                        if (length >= 120)
                        {
                            len = 120;
                            length -= 120;
                        }
                        else
                        {
                            len = length;
                            length = 0;
                        }

                        result = LogDataRead(aryCh[i], i + 1, no, len);
                        if (result != string.Empty)
                        {
                            return result;
                        }

                        no += len;
                        reads++;

                        // DoEvents lets the Windows Forms message loop run between chunks, so the
                        // window keeps handling messages during a long read.
                        Application.DoEvents();
                    }               //while文
                }
                else
                {
                    aryCh[i].Enabled = false;
                }
            }

            //収録時刻を手動生成
            if (log.ChNum > 0)
            {
                // Record times are generated rather than read: one per record, starting at
                // StartDate and spaced by Sampling.TotalSec. With 60 seconds and three records
                // they are start, +1 min and +2 min. A sampling period of 0 gives every record the
                // start time.
                DateTime dt = log.StartDate;
                DateTime mindt = new DateTime(2000, 1, 1, 0, 0, 0);
                // A StartDate still at DateTime's default value is below this limit too, so such a
                // buffer's count is taken back out of DataNum.
                if (dt >= mindt)
                {
                    for (int k = 0; k < templog.DataNum; k++)
                    {
                        log.LogRecordDate.Add(dt);
                        TimeSpan ts = new TimeSpan(0, 0, log.Sampling.TotalSec);
                        dt = dt.Add(ts);
                    }
                }
                else
                {
                    // データの開始日時が2000年より前はエラー表示がなされていると判定して読み飛ばし
                    log.DataNum -= templog.DataNum;
                }
                
            }
            else
            {
                // chデータ存在なしを判定し、読み飛ばし
                log.DataNum -= templog.DataNum;
            }

            // バッファユニークID取得
            result = LogDataBufferUniqueIDRead(log);
            if (result != string.Empty)
            {
                return result;
            }
            DebugText("\r\n\r\nバッファユニークID後：" + log.BufferUniqueID.ToString() + "\r\n");

            //「バッファ削除」
            result = LogDataBufferDelete();
            // Deletion happens only after every channel is read; an error in any earlier step
            // returns first and leaves the buffer on the unit.
            if (result != string.Empty)
            {
                return result;
            }

            // The final switch stores the new buffer number in log.BufferNum, and its status
            // becomes the method's result.
            result = LogDataBufferChange(log);

            return result;
        }

        // 「バッファ削除」コマンド
        public string LogDataBufferDelete()
        {
            // Sends function 0x49 to reference 0x1387 with a quantity of 1. It returns an empty
            // string whatever ReceiveWait reports.
            string result = string.Empty;
            string str = string.Empty;
            byte[] bytes = new byte[12];
            int reference = 0x1387;

            str = "[収録データバッファ削除]";

            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;
            bytes[3] = 0x00;
            bytes[4] = 0x00;
            bytes[5] = 0x06;
            bytes[6] = 1;
            bytes[7] = 0x49;
            AddReference(bytes, reference);
            bytes[10] = 0x00;
            bytes[11] = 0x01;

            result = ReceiveWait(bytes, str, "Read");

            return string.Empty;
        }

        // 「バッファ切替」コマンド
        public string LogDataBufferChange(BufferData.LogData log)
        {
            // Sends function 0x49 to reference 0x1388 with a quantity of 1. On success, the
            // reply's first data word (bytes 9–10) becomes log.BufferNum; otherwise BufferNum is
            // unchanged.
            string result = string.Empty;
            string str = string.Empty;
            byte[] bytes = new byte[12];
            int reference = 0x1388;

            str = "[収録データバッファ切替]";

            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;
            bytes[3] = 0x00;
            bytes[4] = 0x00;
            bytes[5] = 0x06;
            bytes[6] = 1;
            bytes[7] = 0x49;
            AddReference(bytes, reference);
            bytes[10] = 0x00;
            bytes[11] = 0x01;

            result = ReceiveWait(bytes, str, "Read");
            if (result == string.Empty)
            {
                byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));
                log.BufferNum = TwoByteToInt32(buf[9], buf[10]); ;
            }

            return result;
        }

        //ch情報を取得する
        public string LogDataChInfo(int chno, CHData ch)
        {
            string result = string.Empty;
            string str = string.Empty;
            byte[] bytes = new byte[12];
            // Each channel's area spans 2020 registers, with its information 20 registers in.
            // Channel 1 gives reference 20, and channel 3 gives 80021 + 4040 − 80001 = 4060.
            // Eighteen registers (0x12) are requested.
            int addr = ((80021 + ((chno - 1) * 2020)));
            int reference = addr - 80001;

            str = "[収録データCH情報]";

            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;
            bytes[3] = 0x00;
            bytes[4] = 0x00;
            bytes[5] = 0x06;
            bytes[6] = 1;
            bytes[7] = 0x49;
            AddReference(bytes, reference);
            bytes[10] = 0x00;
            bytes[11] = 0x12;

            result = ReceiveWait(bytes, str, "Read");
            if (result == string.Empty)
            {
                ReciveLogChInfo(ch);
            }

            return result;
        }

        /// <summary>
        /// Decodes the channel-info reply: bits 3–7 of buf[10] give the unit code and bits 0–1 the
        /// decimal count. A code valueToUnit does not know falls back to three Shift-JIS bytes at
        /// buf[12..14], read in reverse and stripped of NULs.
        /// </summary>
        private void ReciveLogChInfo(CHData ch)
        {
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));

            short _unit = Convert.ToInt16((buf[10] >> 3) & 0x7F);
            ch.Unit = valueToUnit(_unit);
            ch.Decimal = Convert.ToInt16(buf[10] & 0x3);
            if (ch.Unit == string.Empty)
            {
                byte[] b = new byte[] { buf[14], buf[13], buf[12] };
                ch.Unit = Encoding.GetEncoding(932).GetString(b).Trim('\0');
            }
        }

        // 「収録データ情報」
        public string LogDataInfoRead(BufferData.LogData log)
        {
            // Reads 18 registers from reference 0, the current buffer's header, and decodes them
            // into log only when ReceiveWait succeeds.
            string result = string.Empty;
            string str = string.Empty;
            byte[] bytes = new byte[12];

            int reference = 0;
            str = "[収録データ情報]";

            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;
            bytes[3] = 0x00;
            bytes[4] = 0x00;
            bytes[5] = 0x06;
            bytes[6] = 1;
            bytes[7] = 0x49;
            AddReference(bytes, reference);
            bytes[10] = 0x00;
            bytes[11] = 0x12;

            result = ReceiveWait(bytes, str, "Read");
            if (result == string.Empty)
            {
                ReciveLogDataInfo1(log);
            }

            return result;
        }

        /// <summary>
        /// buf[10] serves both as Type and as the top byte of the 24-bit ID in buf[10..12]. The
        /// recording mode, channel count and the low four bits of buf[18] as sampling code follow.
        /// </summary>
        public void ReciveLogDataInfo1(BufferData.LogData log)
        {
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));

            log.Type = buf[10];
            log.ID = ThreeByteToInt32(buf[10], buf[11], buf[12]);
            log.Syuroku = shortToSyuroku(TwoByteToInt32(buf[13], buf[14]));
            log.ChNum = TwoByteToInt32(buf[15], buf[16]);
            log.Sampling = shortToSampling(Convert.ToInt32(buf[18] & 0x0F));

            // The counts are set before the date is parsed, so a bad date leaves them in place and
            // only StartDate keeps its old value. A DummyData count is read as zero records. The
            // date is twelve ASCII digits at buf[27..38], with the current century prepended.
            try
            {
                //収録数
                log.DataNum = TwoByteToInt32(buf[41], buf[42]);
                if (log.DataNum == ModbusCommand.DummyData) { log.DataNum = 0; }

                //欠落開始番号
                log.LossStartNum = TwoByteToInt32(buf[43], buf[44]);

                //収録開始日時
                string strdt = System.DateTime.Now.Year.ToString().Substring(0, 2)
                    + Convert.ToChar(buf[27]).ToString()
                    + Convert.ToChar(buf[28]).ToString() + "/"
                    + Convert.ToChar(buf[29]).ToString()
                    + Convert.ToChar(buf[30]).ToString() + "/"
                    + Convert.ToChar(buf[31]).ToString()
                    + Convert.ToChar(buf[32]).ToString() + " "
                    + Convert.ToChar(buf[33]).ToString()
                    + Convert.ToChar(buf[34]).ToString() + ":"
                    + Convert.ToChar(buf[35]).ToString()
                    + Convert.ToChar(buf[36]).ToString() + ":"
                    + Convert.ToChar(buf[37]).ToString()
                    + Convert.ToChar(buf[38]).ToString();
                log.StartDate = System.DateTime.Parse(FormatDateString(strdt));

            }
            catch (Exception) { }
        }

        // 「バッファユニークID」コマンド
        public string LogDataBufferUniqueIDRead(BufferData.LogData log)
        {
            // Reads one register from reference 18 and stores it as the buffer's unique ID.
            string result = string.Empty;
            string str = string.Empty;
            byte[] bytes = new byte[12];

            int reference = 18;
            str = "[バッファユニークID取得]";

            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;
            bytes[3] = 0x00;
            bytes[4] = 0x00;
            bytes[5] = 0x06;
            bytes[6] = 1;
            bytes[7] = 0x49;
            AddReference(bytes, reference);
            bytes[10] = 0x00;
            bytes[11] = 0x01;

            result = ReceiveWait(bytes, str, "Read");
            if (result == string.Empty)
            {
                ReciveBufferUniqueID(log);
            }

            return result;
        }

        /// <summary>
        /// The unique ID is the reply's first data word, bytes 9 and 10, as an unsigned 16-bit
        /// value.
        /// </summary>
        public void ReciveBufferUniqueID(BufferData.LogData log)
        {
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));

            log.BufferUniqueID = TwoByteToInt32(buf[9], buf[10]);
        }

        // 「収録データ」コマンド
        public string LogDataRead(CHData ch, int chno, int no, int length)
        {
            string result = string.Empty;
            string str = string.Empty;
            byte[] bytes = new byte[12];

            // Samples start 37 registers into the channel's 2020-register area, offset by the
            // first record number no. Channel 2 from record 120 gives 37 + 120 + 2020 = 2177. The
            // count goes big-endian into bytes 10–11.
            int reference = (80038 + no + ((chno - 1) * 2020)) - 80001;

            str = "[収録データ]";

            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;
            bytes[3] = 0x00;
            bytes[4] = 0x00;
            bytes[5] = 0x06;
            bytes[6] = 1;
            bytes[7] = 0x49;
            AddReference(bytes, reference);
            bytes[10] = Convert.ToByte((length >> 8) & 0xff);
            bytes[11] = Convert.ToByte((length >> 0) & 0xff);

            result = ReceiveWait(bytes, str, "Read");
            if (result == string.Empty)
            {
                ReciveLogData(ch);
            }

            return result;
        }

        public void ReciveLogData(CHData ch)
        {
            // Appends one value per returned word: buf[8] is the byte count, so 240 bytes give 120
            // values from buf[9] onward, each scaled with the channel's decimals. Data is not
            // cleared, so successive chunks add up. An exception stops the loop and keeps the
            // values already added.
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));

            short dec = ch.Decimal;

            try
            {
                //収録値
                for (int i = 0; i < (buf[8] / 2); i++)
                {
                    int value = TwoByteToInt32(buf[(i * 2) + 9], buf[(i * 2) + 10]);
                    ch.Data.Add(GetMeasurementData(value, dec));
                }

            }
            catch (Exception) { }
        }

        //
        //       親機設定コマンド用
        //
        public string ReadWirelessComCount(int terminal, ReceiverData receiver)
        {
            // Reads with function 0x04 from 39001 + terminal − 1 − 30001, so terminal 1 starts at
            // 9000, one register per transmitter. Convert.ToByte throws OverflowException for more
            // than 255 transmitters.
            string str = "[リトライカウント値取得]";
            byte[] bytes = new byte[12];

            string result = string.Empty;
            int reference = (39001 + (terminal - 1)) - 30001;

            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;
            bytes[3] = 0x00;
            bytes[4] = 0x00;
            bytes[5] = 0x06;
            bytes[6] = 1;
            bytes[7] = 0x04;
            AddReference(bytes, reference);
            bytes[10] = 0x00;
            bytes[11] = Convert.ToByte(receiver.Transmitter.Length);

            result = ReceiveWait(bytes, str, "Read");
            if (result == string.Empty)
            {
                ReciveRetryCount(receiver.Transmitter);
            }

            return result;
        }

        // 通信リトライカウント
        public void ReciveRetryCount(TransmitterData[] transmitter)
        {

            // Transmitter i takes the word at buf[9 + 2i] and buf[10 + 2i] as its count. The reply
            // must hold at least one word per array entry.
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));

            for (int i = 0; i < transmitter.Length; i++)
            {
                int datano = TwoByteToInt32(buf[9 + (i * 2)], buf[10 + (i * 2)]);
                transmitter[i].ComCount = datano;
            }
        }
        // キャンセルトリガ
        public string CancelTrigger(byte cancel)
        {
            // Writes one register (function 0x10, quantity 1, byte count 2) at reference 0xFA,
            // holding 0x00 followed by the cancel code. The codes 0x01, 0x02, 0x10 and 0x40 only
            // choose the log label; any other code is still sent, with a bare label.
            byte[] bytes = new byte[15];
            string str = string.Empty;
            switch (cancel)
            {
                case 0x01: str = "送信器設定読み込み"; break;
                case 0x02: str = "送信器設定書き込み"; break;
                case 0x10: str = "収録データ読み込み"; break;
                case 0x40: str = "マニュアル通信のキャンセル"; break;
                default: break;
            }
            str = "[" + str + "キャンセルトリガ]";
            string now = System.DateTime.Now.ToString();
            int reference = 0x00FA;

            bytes[0] = 0x00;
            bytes[1] = 0x00;     //id
            bytes[2] = 0;        //局アドレス
            bytes[3] = 0x00;
            bytes[4] = 0x00;     //プロトコル識別
            // The 15-byte frame gives a length byte of 9.
            bytes[5] = MessageLength(bytes);
            bytes[6] = 1;
            bytes[7] = 0x10;     //Write
            AddReference(bytes, reference);
            bytes[10] = 0x00;
            bytes[11] = 0x01;
            bytes[12] = 0x02;
            int i = 13;
            bytes[i] = 0x00;
            bytes[i + 1] = Convert.ToByte(cancel & 0xff); // 0x10 収録データ読取り

            return ReceiveWait(bytes, str, "Write");
        }

        // 工程モードON
        public string WriteProcess(bool isprocess)
        {
            // Uses function 0x05 at reference 0xC8: the value 0xFF00 turns the mode on and 0x0000
            // turns it off. The length byte is 12 − 6 = 6.
            string str = "[工程モード]";
            byte[] bytes = new byte[12];
            string result = string.Empty;

            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;         //アドレス
            bytes[3] = 0x00;
            bytes[4] = 0x00;      //PDU長
            bytes[5] = MessageLength(bytes);
            bytes[6] = 1;
            bytes[7] = 0x05;      //Write
            AddReference(bytes, 0xc8);

            int i = 10;//0x0a
            if (isprocess)
            {
                bytes[i] = 0xff;
                bytes[i + 1] = 0x00;
            }
            else
            {
                bytes[i] = 0x00;
                bytes[i + 1] = 0x00;
            }

            return ReceiveWait(bytes, str, "Write");
        }

        // リセット
        public string Reset()
        {
            // Uses the same single-write frame as WriteProcess, at reference 0x0A and always with
            // 0xFF00; here the length byte 6 is written directly.
            string str = "[リセット]";
            byte[] bytes = new byte[12];
            string result = string.Empty;

            bytes[0] = 0x00;
            bytes[1] = 0x00;
            bytes[2] = 0;         //アドレス
            bytes[3] = 0x00;
            bytes[4] = 0x00;      //PDU長
            bytes[5] = 0x06;
            bytes[6] = 1;
            bytes[7] = 0x05;      //Write
            AddReference(bytes, 0x0a);

            bytes[10] = 0xff;
            bytes[11] = 0x00;

            return ReceiveWait(bytes, str, "Write");
        }

        /// <summary>
        /// The length byte counts everything after the first six bytes. A frame longer than 261
        /// bytes makes Convert.ToByte throw OverflowException.
        /// </summary>
        private byte MessageLength(byte[] bytes)
        {
            return Convert.ToByte(bytes.Length - 6);
        }

        /// <summary>
        /// Writes the low 16 bits of reference big-endian into bytes 8 and 9. It returns the same
        /// array, so callers may ignore the result.
        /// </summary>
        private byte[] AddReference(byte[] bytes, int reference)
        {
            bytes[8] = Convert.ToByte((reference >> 8) & 0xFF);
            bytes[9] = Convert.ToByte((reference >> 0) & 0xFF);
            return bytes;
        }

        /// <summary>
        /// Writes a 32-bit address big-endian into bytes 9 to 12, so it overwrites byte 9 if
        /// AddReference ran first.
        /// </summary>
        private byte[] AddEEPAddr_R(byte[] bytes, int eepaddr)
        {
            bytes[9] = Convert.ToByte((eepaddr >> 24) & 0xFF);
            bytes[10] = Convert.ToByte((eepaddr >> 16) & 0xFF);
            bytes[11] = Convert.ToByte((eepaddr >> 8) & 0xFF);
            bytes[12] = Convert.ToByte(eepaddr & 0xFF);
            return bytes;
        }

        private Int64 FourByteTolong(byte hihigh, byte hiLow, byte high, byte low)
        {
            // Joins four big-endian bytes into an unsigned 32-bit value held in an Int64. hihigh
            // << 24 is a negative int once hihigh is 0x80 or more; masking with the uint constant
            // widens it to long without the sign, so 80 03 80 03 gives 0x80038003.
            return Convert.ToInt64(((hihigh << 24) & 0xFFFFFFFF)) + Convert.ToInt64(((hiLow << 16) & 0x00FFFFFF)) + Convert.ToInt64((Int64)TwoByteToInt32(high, low));
        }

        /// <summary>
        /// Joins three big-endian bytes into a value from 0 to 0xFFFFFF.
        /// </summary>
        private int ThreeByteToInt32(byte hihigh, byte high, byte low)
        {
            return ((hihigh << 16) & 0x00FFFFFF) + TwoByteToInt32(high, low);
        }

        /// <summary>
        /// Joins two big-endian bytes into a value from 0 to 65535, so 0x80 0x03 gives 32771 rather
        /// than a negative number.
        /// </summary>
        private int TwoByteToInt32(byte high, byte low)
        {
            return Convert.ToInt32(((high << 8) & 0xFFFF) + low);
        }

        // 受信データの大小によっては上位にFFが付くためユニットが正常に取得できないことがある
        private short TwoByteToInt16(byte high, byte low)
        {
            // Only words below 0x8000 are returned as they are. Every word from 0x8000 up,
            // including 0x8003, gives 0, so the result is never negative.
            if (high == 0x80 && low == 0x03) return 0;
            if (((high << 8) & 0xFFFF) + low >= 0x8000) return 0;
            return Convert.ToInt16(((high << 8) & 0xFFFF) + low);
        }

        public string FormatDateString(string strDate)
        {

            // Rewrites a date string so that DateTime.Parse under the current culture can read it.
            // If TryParse fails, DTDate holds DateTime's default and the ToString of that value is
            // returned instead.
            DateTime DTDate;

            //和暦の場合
            if (System.Globalization.CultureInfo.CurrentCulture.Calendar.GetType().Name == "JapaneseCalendar")
            {
                //和暦から取得する
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("ja-JP", true);
                // With the Japanese era calendar active, the Gregorian digits are parsed by a
                // ja-JP culture forced to the Gregorian calendar. The result is then formatted
                // with the current culture's era (gg) and era year (yy), so DateTime.Parse under
                // that culture reads it back.
                ci.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();

                DateTime.TryParse(strDate, ci, System.Globalization.DateTimeStyles.None, out DTDate);

                //共通のフォーマットに変換
                DateTime sDT = new DateTime();
                if (sDT.CompareTo(DTDate) != 0)
                {
                    strDate = DTDate.ToString("ggyy/MM/dd HH:mm:ss");
                }
                else
                {
                    strDate = DTDate.ToString();
                }
            }
            else
            {
                // In every other culture the string is parsed with the current culture and
                // rewritten as yyyy/MM/dd HH:mm:ss.
                DateTime.TryParse(strDate, out DTDate);
                DateTime sDT = new DateTime();
                if (sDT.CompareTo(DTDate) != 0)
                {
                    strDate = DTDate.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    strDate = DTDate.ToString();
                }
            }

            return strDate;
        }

        private DateTime DateTimeReturn(byte[] buf, int index)
        {
            // Shared form of the inline date decoding: twelve ASCII digits from buf[index] on,
            // with the current century prepended. Any failure is written to the console and
            // returns DateTime's default.
            DateTime dt = new DateTime();
            try
            {
                string dtstr = System.DateTime.Now.Year.ToString().Substring(0, 2)
                    + Convert.ToChar(buf[index]).ToString()
                    + Convert.ToChar(buf[index + 1]).ToString() + "/"
                    + Convert.ToChar(buf[index + 2]).ToString()
                    + Convert.ToChar(buf[index + 3]).ToString() + "/"
                    + Convert.ToChar(buf[index + 4]).ToString()
                    + Convert.ToChar(buf[index + 5]).ToString() + " "
                    + Convert.ToChar(buf[index + 6]).ToString()
                    + Convert.ToChar(buf[index + 7]).ToString() + ":"
                    + Convert.ToChar(buf[index + 8]).ToString()
                    + Convert.ToChar(buf[index + 9]).ToString() + ":"
                    + Convert.ToChar(buf[index + 10]).ToString()
                    + Convert.ToChar(buf[index + 11]).ToString();
                dt = System.DateTime.Parse(FormatDateString(dtstr));
            }
            catch (Exception ex)
            {
                Console.WriteLine("\n" + ex + "\n");
            }
            return dt;
        }

        public bool IsErrorData(int data)
        {
            // True for exactly seven words, 0x8001, 0x8003 and 0x7FFB to 0x7FFF inclusive; false
            // for everything else.
            switch (data)
            {
                case 0x8003: return true;
                case 0x8001: return true;
                case 0x7FFF: return true;
                case 0x7FFE: return true;
                case 0x7FFD: return true;
                case 0x7FFC: return true;
                case 0x7FFB: return true;
                default: return false;
            }
        }

        private string ValueToEquipmentType(int value)
        {
            // Maps equipment codes 100 to 104 and 0xFFDD to type names; any other code gives an
            // empty string.
            string str;
            switch (value)
            {
                case 100:
                    str = "温度";
                    break;
                case 101:
                    str = "温湿度";
                    break;
                case 102:
                    str = "中継機";
                    break;
                case 103:
                    str = "電圧";
                    break;
                case 104:
                    str = "パルス";
                    break;
                case 0xFFDD:
                    str = "機器登録なし";
                    break;
                default:
                    str = string.Empty;
                    break;
            }
            return str;
        }

        private string valueToUnit(short value)
        {
            // Codes 1 to 9 give fixed unit texts. 0 or any other code gives an empty string, which
            // the decoders above treat as the signal to read a text unit.
            string str = string.Empty;
            switch (value)
            {
                case 0x0001:
                    str = "℃";
                    break;
                case 0x0002:
                    str = "%RH";
                    break;
                case 0x0003:
                    str = "mV";
                    break;
                case 0x0004:
                    str = "V";
                    break;
                case 0x0005:
                    str = "cnt";
                    break;
                case 0x0006:
                    str = "ppm";
                    break;
                case 0x0007:
                    str = "%O2";
                    break;
                case 0x0008:
                    str = "kWh";
                    break;
                case 0x0009:
                    str = "Wh";
                    break;
                default:
                    str = string.Empty;
                    break;
            }
            return str;
        }

        private byte UnitToByte(string str)
        {
            // Inverse of valueToUnit: the nine known texts give codes 1 to 9, and anything else
            // gives 0.
            byte value = 0;
            switch (str)
            {
                case "℃": value = 1; break;
                case "%RH": value = 2; break;
                case "mV": value = 3; break;
                case "V": value = 4; break;
                case "cnt": value = 5; break;
                case "ppm": value = 6; break;
                case "%O2": value = 7; break;
                case "kWh": value = 8; break;
                case "Wh": value = 9; break;
                default: break;
            }
            return value;
        }

        private string shortToSyuroku(int value)
        {
            // 1 and 2 give the endless and one-time recording names, and anything else gives an
            // empty string; SyurokuTobyte below maps the names back, with 0 for unknown text.
            string str = string.Empty;
            if (value == 1) { str = "エンドレス収録"; }
            else if (value == 2) { str = "ワンタイム収録"; }

            return str;
        }

        private byte SyurokuTobyte(string value)
        {
            byte b = 0;
            if (value == "エンドレス収録") { b = 1; }
            else if (value == "ワンタイム収録") { b = 2; }
            return b;
        }

        private Samplings shortToSampling(int value)
        {
            // Codes 1 to 11 give a label and a period in seconds; for example, code 4 gives "1min"
            // and 60. Any other code gives empty text and 0 seconds.
            Samplings _sampling = new Samplings();
            switch (value)
            {
                case 1: _sampling.Text = "5sec"; _sampling.TotalSec = 5; break;
                case 2: _sampling.Text = "10sec"; _sampling.TotalSec = 10; break;
                case 3: _sampling.Text = "30sec"; _sampling.TotalSec = 30; break;
                case 4: _sampling.Text = "1min"; _sampling.TotalSec = 60; break;
                case 5: _sampling.Text = "5min"; _sampling.TotalSec = 300; break;
                case 6: _sampling.Text = "10min"; _sampling.TotalSec = 600; break;
                case 7: _sampling.Text = "15min"; _sampling.TotalSec = 900; break;
                case 8: _sampling.Text = "30min"; _sampling.TotalSec = 1800; break;
                case 9: _sampling.Text = "1hour"; _sampling.TotalSec = 3600; break;
                case 10: _sampling.Text = "2hour"; _sampling.TotalSec = 7200; break;
                case 11: _sampling.Text = "3hour"; _sampling.TotalSec = 10800; break;
                default: _sampling.Text = string.Empty; _sampling.TotalSec = 0; break;
            }
            return _sampling;
        }

        private byte SamplingTobyte(string _sampling)
        {
            // Inverse of shortToSampling: a label gives its code from 1 to 11, and an unknown
            // label gives 0.
            byte b = 0;
            switch (_sampling)
            {
                case "5sec": b = 1; break;
                case "10sec": b = 2; break;
                case "30sec": b = 3; break;
                case "1min": b = 4; break;
                case "5min": b = 5; break;
                case "10min": b = 6; break;
                case "15min": b = 7; break;
                case "30min": b = 8; break;
                case "1hour": b = 9; break;
                case "2hour": b = 10; break;
                case "3hour": b = 11; break;
                default: break;
            }
            return b;
        }
    }
}

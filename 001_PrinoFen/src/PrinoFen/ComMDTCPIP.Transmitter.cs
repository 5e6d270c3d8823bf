/*
 * Builds Modbus/TCP request frames for a receiver and sends each one through ReceiveWait. The code
 * treats an empty result string as success, and only then decodes the reply held in m_bytbuf into
 * TransmitterData, CHData, monitoring, warning or receiver-status objects. Each frame starts with
 * the 7-byte MBAP header (transaction id, protocol id, length, unit id), then a function code, a
 * 2-byte reference set by AddReference, and a register count or a value. Write frames also carry a
 * byte count and register data, high byte first. Read parsers index the reply from byte 9, where
 * register data begins after the header, function code and byte count. The manual-mode entry
 * points open the TCP port, check the receiver id and then run their requests in a fixed order.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Net.Sockets;

namespace PrinoFen
{
    public partial class ComMDTCPIP
    {
        #region 送信器情報1取得
        /// <summary>
        /// 送信器情報1取得
        /// </summary>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        public string TransmitterInfo1Read(TransmitterData transmitter)
        {
            // Reads 7 input registers (function 0x04) from reference 810. If ReceiveWait reports
            // an error, transmitter is left unchanged and the error text is returned. Otherwise
            // ReceiveTransmitterInfo1 decodes the reply into transmitter.
            string strmsg = "[送信器情報1取得]";
            string str = string.Empty;
            //送信器情報取得
            byte[] bytSend = new byte[12]
            {
                0x00,
                0x00,// トランザクション識別子TID
                0x00,
                0x00, //プロトコル識別子PID
                0x00,0x06,// メッセージ長L

                //ここからPDU(L分)
                0x01,//ユニット識別子UID
                0x04,//ファンクション

                //リファレンス
                0x00,0x00, //送信器ID(1)
                0x00,0x00,
            };
            //送信器情報1設定
            AddReference(bytSend, 810);

            //バイト数
            bytSend[10] = 0x00;// バイト数上
            // A count of 7 registers makes the reply carry 14 data bytes, at indices 9 to 22, and
            // ReceiveTransmitterInfo1 reads all of them.
            bytSend[11] = 0x07; // バイト数下

            // Parsing happens only when ReceiveWait returns an empty string, because m_bytbuf is
            // read as this request's reply.
            str = ReceiveWait(bytSend, strmsg, "Read");
            if (str == String.Empty)
                ReceiveTransmitterInfo1(transmitter);
            return str;
        }

        /// <summary>
        /// 送信器情報1取込
        /// </summary>
        /// <param name="transmitter"></param>
        private void ReceiveTransmitterInfo1(TransmitterData transmitter)
        {
            // Register data starts at index 9 and each register takes two bytes, so register n of
            // the 7 sits at bytes 9+2n and 10+2n. For example, the sampling register (n = 2) is at
            // 13–14, and only the low nibble of byte 14 is used.
            byte[] funcbuf = (byte[])m_bytbuf.ToArray(typeof(byte));
            //u16 Syuroku //集録データ
            transmitter.Syuroku = shortToSyuroku(TwoByteToInt32(funcbuf[9], funcbuf[10]));
            //u16 ChNum	//CH数					
            transmitter.ChNum = TwoByteToInt32(funcbuf[11], funcbuf[12]);
            //u16 sampling:4//集録周期					
            transmitter.Sampling = shortToSampling(Convert.ToInt32(funcbuf[14] & 0xf));
            //u16 Warning1Time:12//警報監視時間1					
            int sec;
            // The two warning watch times are minute counts since midnight.
            // ModbusCommand.DummyData and 0x7F00 both mean there is no time window, and
            // TransmitterInfo1Write sends 0x7F00 for WatchAlways.
            TimeSpan ts = new TimeSpan();
            sec = TwoByteToInt32(funcbuf[15], funcbuf[16]);
            // A real minute count clears WatchAlways here. The second time field below can set it
            // back to true, so the final flag depends on both registers.
            if (sec != ModbusCommand.DummyData && sec != 0x7F00)
            {
                transmitter.WatchAlways = false;
                // A value of 1500 or more is not converted and leaves WarninWatchTime1 as it was.
                // A smaller value becomes a TimeSpan, whose "hh:mm:ss" text is parsed back as a
                // DateTime on today's date. For example, 90 gives "01:30:00", which is 01:30.
                if (sec < 1500)
                {
                    ts = new TimeSpan(0, sec, 0);
                    transmitter.WarninWatchTime1 = DateTime.ParseExact(ts.ToString(), "HH:mm:ss", null);
                }
            }
            else
            {
                // On either sentinel the stored time becomes midnight of today and WatchAlways is
                // set.
                transmitter.WarninWatchTime1 = DateTime.Parse("00:00:00");
                transmitter.WatchAlways = true;
            }

            //u16 Warning2Time:12	//警報監視時間2					
            sec = TwoByteToInt32(funcbuf[17], funcbuf[18]);
            if (sec != ModbusCommand.DummyData && sec != 0x7F00)
            {
                if (sec < 1500)
                {
                    ts = new TimeSpan(0, sec, 0);
                    transmitter.WarninWatchTime2 = DateTime.ParseExact(ts.ToString(), "HH:mm:ss", null);
                }
            }
            else
            {
                transmitter.WarninWatchTime2 = DateTime.Parse("00:00:00");
                // A sentinel in the second field forces WatchAlways to true, even when the first
                // field held a real time.
                transmitter.WatchAlways = true;
            }
            //u16 WarningWatchWeek	//警報監視曜日					
            transmitter.WarningWatchWeek = TwoByteToInt16(funcbuf[19], funcbuf[20]);
            //機能選択スイッチ
            short sw = TwoByteToInt16(funcbuf[21], funcbuf[22]);
            // The function-select word maps its bits to flags in the same positions
            // TransmitterInfo1Write uses: bit 0 OutWarning through bit 5 IsRetry, then bit 7
            // IsStartStop; bit 6 is not read. Shift binds tighter than &, so each test is (sw >>
            // n) & 1. For example, sw = 0x0085 sets OutWarning, IsHiSpeed and IsStartStop.
            transmitter.OutWarning = Convert.ToBoolean(sw & 0b00000001);
            transmitter.TerminalBlock = Convert.ToBoolean(sw >> 1 & 0b0000001);
            transmitter.IsHiSpeed = Convert.ToBoolean(sw >> 2 & 0b00000001);
            transmitter.Is230Enable = Convert.ToBoolean(sw >> 3 & 0b00000001);
            transmitter.KeyLock = Convert.ToBoolean(sw >> 4 & 0b00000001);
            transmitter.IsRetry = Convert.ToBoolean(sw >> 5 & 0b00000001);
            transmitter.IsStartStop = Convert.ToBoolean(sw >> 7 & 0b00000001);
        }
        #endregion

        #region 送信器情報1書込
        /// <summary>
        /// 送信器情報1書込
        /// </summary>
        public string TransmitterInfo1Write(TransmitterData transmitter)
        {
            // Writes 7 holding registers (function 0x10) at reference 5010 from transmitter's
            // settings, in the same order TransmitterInfo1Read decodes them. Returns ReceiveWait's
            // result.
            string strmsg = "[送信器情報1書き込み]";
            //送信器情報書き込み
            byte[] bytSend = new byte[27]
            {
                //トランザクション識別子TID
                0x00,0x00,
                //プロトコル識別子PID
                0x00, 0x00,
                //メッセージ長
                0x00,0x00,
                //ここからPDU(L分)
                //ユニット識別子UID, ファンクション
                0x01, 0x10,
                //リファレンス
                0x00,0x00,//送信器ID

                //バイト数
                0x00,
                //レジスタ数
                0x07,
                //バイト数
                0x0e,
                //集録データ
                0x00,0x00,
                //CH数　
                0x00,0x00,
                //集録周期
                0x00,0x00,
                //警報監視時間１　
                0x7F,0x00,	//u16 Warning1Time:12
                //警報監視時間２ 	
                0x7F,0x00,	//u16 Warning2Time:12
                //警報監視曜日	   
                0x00,0x00,	//u16 WarningWatchWeek
                //機能選択スイッチ（ステータスとして扱う） 
                0x00,0x00,	//u16 	WarningSw
            };

            //送信器情報1設定		
            AddReference(bytSend, 5010);
            //メッセージ長
            bytSend[5] = MessageLength(bytSend); // バイト数下

            //プロトコルデータユニット部
            bytSend[10] = 0x00;// バイト数上
            // The register count of 7 and the byte count of 14 (0x0e) must agree with the 14 data
            // bytes at indices 13 to 26. Byte 5 gets the value MessageLength computes for this
            // array.
            bytSend[11] = 0x07; // バイト数下

            //バイト数
            bytSend[12] = 0x0e;// バイト数上
            //集録データ
            bytSend[13] = 0x00;
            // Each register is written high byte first. Here only the low byte carries the code
            // from SyurokuTobyte, and the high byte stays 0.
            bytSend[14] = SyurokuTobyte(transmitter.Syuroku);

            //CH数
            bytSend[15] = 0x00;
            // Convert.ToByte throws OverflowException when ChNum is negative or above 255, so only
            // a one-byte channel count can be sent.
            bytSend[16] = Convert.ToByte(transmitter.ChNum);

            //集録周期
            bytSend[17] = 0x00;
            // The sampling register gets SamplingTobyte's code for Sampling.Text in its low byte.
            // ReceiveTransmitterInfo1 reads back only the low nibble of that byte.
            bytSend[18] = SamplingTobyte(transmitter.Sampling.Text);

            //警報監視時間　
            TimeSpan ts;
            int sec;
            // With a time window, each time is turned back into minutes since midnight, with
            // seconds dropped, and split into high byte then low byte. For example, 01:30 gives 90
            // = 0x00,0x5A, and 23:59 gives 1439 = 0x05,0x9F.
            if (!transmitter.WatchAlways)
            {
                ts = new TimeSpan(transmitter.WarninWatchTime1.Hour, transmitter.WarninWatchTime1.Minute, 0);
                sec = (int)ts.TotalMinutes;
                bytSend[19] = Convert.ToByte((sec >> 8) & 0xff);
                bytSend[20] = Convert.ToByte(sec & 0xff);

                //警報監視時間２
                ts = new TimeSpan(transmitter.WarninWatchTime2.Hour, transmitter.WarninWatchTime2.Minute, 0);
                sec = (int)ts.TotalMinutes;
                bytSend[21] = Convert.ToByte((sec >> 8) & 0xff);
                bytSend[22] = Convert.ToByte(sec & 0xff);
            }
            else
            {
                //always
                //7F00
                bytSend[19] = 0x7F;
                // WatchAlways writes the 0x7F00 sentinel to both time registers, which
                // ReceiveTransmitterInfo1 reads back as WatchAlways = true.
                bytSend[20] = 0x00;
                bytSend[21] = 0x7F;
                bytSend[22] = 0x00;
            }

            //警報監視曜日
            bytSend[23] = Convert.ToByte((transmitter.WarningWatchWeek >> 8) & 0xff);
            // The watch-day word is split high byte first.
            bytSend[24] = Convert.ToByte(transmitter.WarningWatchWeek & 0xff);

            // The switch word's high byte is always 0. The low byte adds each flag, as 0 or 1 from
            // Convert.ToByte(bool), shifted to its bit. The positions are distinct, so the
            // addition acts like OR and never carries. With all flags true the byte is 0xBF, and
            // bit 6 stays 0.
            bytSend[25] = 0x00;
            bytSend[26] = Convert.ToByte(Convert.ToByte(transmitter.OutWarning) & 0xff);
            bytSend[26] += Convert.ToByte(Convert.ToByte(transmitter.TerminalBlock) << 1 & 0xff);
            bytSend[26] += Convert.ToByte(Convert.ToByte(transmitter.IsHiSpeed) << 2 & 0xff);
            bytSend[26] += Convert.ToByte(Convert.ToByte(transmitter.Is230Enable) << 3 & 0xff);
            bytSend[26] += Convert.ToByte(Convert.ToByte(transmitter.KeyLock) << 4 & 0xff);
            bytSend[26] += Convert.ToByte(Convert.ToByte(transmitter.IsRetry) << 5 & 0xff);
            bytSend[26] += Convert.ToByte(Convert.ToByte(transmitter.IsStartStop) << 7 & 0xff);

            // Returns an empty string when ReceiveWait accepted the write, otherwise its error
            // text.
            return ReceiveWait(bytSend, strmsg, "Write");
        }
        #endregion

        #region CH情報取得
        /// <summary>
        /// Reads 23 input registers for one channel, where chnum starts at 1, from reference 820 +
        /// 30 × (chnum − 1). The 30001 term turns the 3xxxx input-register number into a zero-based
        /// reference, so channel 1 reads from 820 and channel 2 from 850. On success ReceiveCH
        /// decodes the reply into that channel's CHData.
        /// </summary>
        public string CHRead(TransmitterData transmitter, int chnum)
        {
            string strmsg = "[CH" + chnum.ToString() + "情報取得]";
            string str = string.Empty;
            //CH情報取得
            byte[] bytSend = new byte[12]
            {
                0x00,
                0x00,// トランザクション識別子TID
                0x00,
                0x00, //プロトコル識別子PID
                0x00,0x06,// メッセージ長L

                //ここからPDU(L分)
                0x01,//ユニット識別子UID
                0x04,//ファンクション

                //リファレンス
                0x00,0x00, //送信器ID(1)
                0x00,0x00,
            };
            //CH情報設定
            AddReference(bytSend, 30821 + ((chnum - 1) * 30) - 30001);

            //バイト数
            bytSend[10] = 0x00;// バイト数上
            // 0x17 = 23 registers, which gives 46 data bytes at indices 9 to 54. ReceiveCH reads
            // as far as byte 54.
            bytSend[11] = 0x17; // バイト数下

            str = ReceiveWait(bytSend, strmsg, "Read");
            if (str == String.Empty)
                ReceiveCH(transmitter, chnum);
            return str;
        }

        /// <summary>
        /// Decodes a CHRead reply from m_bytbuf into transmitter.GetChs()[chnum − 1], so chnum must
        /// be at least 1 and within that array. Reply bytes line up with CHDataWrite's frame
        /// shifted down by 4. For example, the write puts the unit word at 13–14 and the threshold
        /// word at 31–32, and this method reads them at 9–10 and 27–28.
        /// </summary>
        public void ReceiveCH(TransmitterData transmitter, int chnum)
        {
            byte[] funcbuf = (byte[])m_bytbuf.ToArray(typeof(byte));
            CHData[] chs = transmitter.GetChs();
            Int16 unit = 0;
            CHData ch = chs[chnum - 1];
            //u16 Unitsel:5	//単位設定	×	２		
            unit = Convert.ToInt16(funcbuf[10] >> 0b00000011 & 0b00011111);
            //u16 Decimal:2	//小数点位置設定	×	２		
            ch.Decimal = Convert.ToInt16(funcbuf[10] & 0b00000011);
            // The low byte of the first register packs the unit code in bits 3–7 and the
            // decimal-point position in bits 0–1; the shift literal 0b00000011 is 3. For example,
            // 0x2A gives unit 5 and decimal 2. dec is then used to scale every measurement field
            // below.
            Int16 dec = ch.Decimal;
            int val;
            // Transmitter types 0x05 and 0x15 use the coefficient registers at bytes 11–14 and the
            // heater byte. Other types only get a unit from the 5-bit code.
            if (((transmitter.Type == 0x05) || (transmitter.Type == 0x15)))
            {
                // For channel 1 the raw coefficient values are stored on chs[chnum], the entry
                // after this channel, so chs needs at least two entries. The branch for later
                // channels takes whatever CoefficientB and CoefficientA already hold as its raw
                // input and scales them with decimal positions from its own reply. Channel 1
                // therefore has to be read before channel 2 for that scaling to use these values.
                if (chnum == 1)
                {
                    //送信器タイプがFR－350Aの場合
                    //CH1のみ設定可能
                    //Unitは単位設定
                    //1byte目下位5ビットを取り出す
                    ch.Unit = valueToUnit(unit);
                    //---------------------------------------------------------------
                    //係数B	DBCoef1	DBCoef1	x	２	工場出しにて使用
                    val = TwoByteToInt32(funcbuf[11], funcbuf[12]);
                    chs[chnum].CoefficientB = val;
                    //係数A	DBCoef2	DBCoef2	x	２	工場出しにて使用
                    val = TwoByteToInt32(funcbuf[13], funcbuf[14]);
                    chs[chnum].CoefficientA = val;
                    //---------------------------------------------------------------
                }
                else
                {
                    //送信器タイプがFR－350Aの場合
                    //CH2以降は1byte目4,3ビット目はCoefB小数点位置
                    //2ｂｙｔｅ目は上位4ビットがCoefA小数点位置
                    //3byte目から3byte分がCH名
                    int value = Convert.ToInt32(ch.CoefficientB);
                    // For later channels, byte 11 holds the coefficient decimal positions: the
                    // high nibble for B and the low nibble for A. For example, 0x21 gives 2 and 1.
                    // Each coefficient is passed with its own position to GetMeasurementData, and
                    // CHDataWrite packs the positions back the same way.
                    ch.CoefficientBDecimal = Convert.ToInt16(funcbuf[11] >> 0b00000100 & 0b00001111);
                    ch.CoefficientB = GetMeasurementData(value, ch.CoefficientBDecimal);

                    value = Convert.ToInt32(ch.CoefficientA);
                    ch.CoefficientADecimal = Convert.ToInt16(funcbuf[11] & 0b00001111);
                    ch.CoefficientA = GetMeasurementData(value, ch.CoefficientADecimal);

                    // Bytes 12–14 hold a three-character channel name stored in reverse order.
                    // They are reassembled as 14, 13, 12, decoded with code page 932 (Shift_JIS)
                    // and stripped of NUL padding, and the text replaces the unit. CHDataWrite
                    // writes them in the same reversed order.
                    byte[] bytes = new Byte[3];
                    bytes[0] = funcbuf[14];
                    bytes[1] = funcbuf[13];
                    bytes[2] = funcbuf[12];

                    ch.Unit = Encoding.GetEncoding(932).GetString(bytes).Trim('\0');
                }
            }
            else
            {
                // Types other than 0x05/0x15 always take the unit from the 5-bit code, whatever
                // the channel number.
                ch.Unit = valueToUnit(unit);
            }
            // The offset register at 15–16 comes next. Bytes 17–26 are skipped; in the write
            // layout these are two spares, the repeated unit/decimal, and the dry- and wet-bulb
            // settings.
            val = TwoByteToInt32(funcbuf[15], funcbuf[16]);
            ch.Offset = GetMeasurementData(val, dec);

            //u16 ThreshUpval:1 	上側閾値				
            //u16 ThreshDownval:1 	下側閾値				
            //u16 ThreshUpand:1	上＆下側閾値				
            val = TwoByteToInt32(funcbuf[27], funcbuf[28]);
            // ValueToThreshold decodes the threshold flags from the whole word at 27–28.
            // CHDataWrite sends them as the single low byte from ThresholdToByte.
            ValueToThreshold(val, ch);

            //------------------------------
            //高値
            val = TwoByteToInt32(funcbuf[29], funcbuf[30]);
            // The high, low, high-high, low-low and deviation values are consecutive registers,
            // and all of them are scaled with the channel's decimal position dec.
            ch.HiValue = GetMeasurementData(val, dec);

            //低値
            val = TwoByteToInt32(funcbuf[31], funcbuf[32]);
            ch.LowValue = GetMeasurementData(val, dec);

            //高高値
            val = TwoByteToInt32(funcbuf[33], funcbuf[34]);
            ch.HiHiValue = GetMeasurementData(val, dec);

            //低低値
            val = TwoByteToInt32(funcbuf[35], funcbuf[36]);
            ch.LowLowValue = GetMeasurementData(val, dec);

            //上限変化値
            val = TwoByteToInt32(funcbuf[37], funcbuf[38]);
            ch.UpDevValue = GetMeasurementData(val, dec);

            //下限変化値
            val = TwoByteToInt32(funcbuf[39], funcbuf[40]);
            ch.DownDevValue = GetMeasurementData(val, dec);

            // The contact-output counts are stored as plain 16-bit integers, while CHDataWrite
            // sends only their low byte.
            ch.WarningNum = TwoByteToInt16(funcbuf[41], funcbuf[42]);
            ch.UpandDownNum = TwoByteToInt16(funcbuf[43], funcbuf[44]);

            //累計値下限設定３
            val = TwoByteToInt32(funcbuf[45], funcbuf[46]);
            // The two cumulative limits at 45–48 are converted with GetAddAlarmData instead of
            // GetMeasurementData, still using dec.
            ch.AdditionLowValue = GetAddAlarmData(val, dec);

            //累計値上限設定３
            val = TwoByteToInt32(funcbuf[47], funcbuf[48]);
            ch.AdditionHighValue = GetAddAlarmData(val, dec);

            //累計参照値	
            val = TwoByteToInt32(funcbuf[51], funcbuf[52]);
            // Bytes 49–50 are a spare register, so the cumulative reference value is read from
            // 51–52.
            ch.AdditionRefValue = GetMeasurementData(val, dec);

            //---------------------------------------------------------------
            //ヒータータイム					
            if (((transmitter.Type == 0x05) || (transmitter.Type == 0x15)))
            {
                if (chnum == 1)
                {
                    // For channel 1 of types 0x05/0x15, the last reply byte (54) packs the preheat
                    // time in bits 0–2 and the lower-limit-zero flag in bits 4–7, where any
                    // nonzero value counts as true. For example, 0x13 gives Preheat 3 and
                    // LowerLimitZero true.
                    val = funcbuf[54] & 0b00000111;
                    ch.Preheat = val;

                    val = funcbuf[54] >> 0b00000100 & 0b00001111;
                    ch.LowerLimitZero = Convert.ToBoolean(val);
                }
            }
            //---------------------------------------------------------------
        }
        #endregion
        #region CH情報書込
        /// <summary>
        /// CH情報書込
        /// </summary>
        /// <param name="chnum"></param>
        public string CHDataWrite(TransmitterData transmitter, int chnum)
        {
            //------------------------------
            //CH１情報設定
            string strmsg = "[送信器CH1情報書き込み]";
            //CH1情報設定
            byte[] bytSend = new byte[59]
            {	//トランザクション識別子TID
                0x00,0x00,
                //プロトコル識別子PID
                0x00, 0x00,
                //メッセージ長
                0x00,0x00,
                //ここからPDU(L分)
                //ユニット識別子UID, ファンクション
                0x01, 0x10,
                //リファレンス
                0x00,0x00,//送信器ID

                //バイト数
                0x00,
                //レジスタ数
                0x17,
                //バイト数
                0x2E,

                0x00,0x00,//u16 Unitsel:5,u16 Decimal:2 単位情報設定
                0x00,0x00,//DBCoef1
                0x00,0x00,//DBCoef2
                0x00,0x00,//Offset
                0x00,0x00,//予備DA
                0x00,0x00,//予備DA
                0x00,0x00,//単位/小数点位置(リピート)
                0x00,0x00,//乾球設定
                0x00,0x00,//湿球設定
                0x00,0x00,//閾値設定
                0x00,0x00,// 高値
                0x00,0x00,// 低値
                0x00,0x00,// 高高値
                0x00,0x00,// 低低値
                0x00,0x00,// 上限変化値
                0x00,0x00,// 下限変化値
                0x00,0x00,//警報接点出力数
                0x00,0x00,//上下限警報接点出力数
                0x00,0x00,// 累計値下限設定３
                0x00,0x00,// 累計値上限設定３
                0x00,0x00,//予備
                0x00,0x00,//累計参照値
                0x00,0x00 //閉区間設定 (u16 Heat:4(下位4use), u16 LowerLimit:4(上位4use))
            };

            //---------------------------------------------------------------
            //メッセージ１
            //---------------------------------------------------------------
            int count;
            //リファレンスアドレス計算
            //45021	CH1情報設定
            //トランザクション識別子TID/プロトコル識別子PIDは飛ばす
            //メッセージ長
            bytSend[5] = MessageLength(bytSend);// バイト数下
                                                //プロトコルデータユニット部
            AddReference(bytSend, 45021 + ((chnum - 1) * 30) - 40001);
            // Writes the channel's 23 holding registers at reference 5020 + 30 × (chnum − 1); the
            // 40001 term turns the 4xxxx number into a zero-based reference. Channel 1 is written
            // at 5020 and channel 3 at 5080. The 0x17 registers and the byte count 0x2E = 46 match
            // the data at indices 13 to 58.
            bytSend[10] = 0x00;// バイト数上
            bytSend[11] = 0x17; // バイト数下
                                //バイト数
            bytSend[12] = 0x2E;// バイト数上

            // count marks where register data starts. Every field below is written at count plus
            // its offset within the 46-byte block, and each offset is 4 above the reply index
            // ReceiveCH reads.
            count = 13;
            //機器情報1

            CHData[] data = transmitter.GetChs();
            byte unit = UnitToByte(data[chnum - 1].Unit);
            byte Dec = Convert.ToByte(data[chnum - 1].Decimal);
            // val holds each 16-bit value from GetByteData, and each one is written as two
            // consecutive bytes, high byte first.
            UInt16 val;
            bytSend[count + 0] = 0x00;
            // The first register has a high byte of 0 and a low byte that packs the unit code into
            // bits 3–7 and the decimal position into bits 0–1, the layout ReceiveCH unpacks. For
            // example, unit 5 and decimal 2 give (5 << 3) + 2 = 0x2A.
            bytSend[count + 1] = Convert.ToByte((unit << 0b011) + Dec);
            if (((transmitter.Type == 0x05) || (transmitter.Type == 0x15)))
            {
                // Channel 1 of types 0x05/0x15 sends coefficients B and A, each encoded with its
                // own decimal position, and then the offset encoded with the channel's decimal.
                if (chnum - 1 == 0)
                {
                    //係数B					
                    val = GetByteData(data[chnum - 1].CoefficientB, data[chnum - 1].CoefficientBDecimal);
                    bytSend[count + 2] = Convert.ToByte((val >> 8) & 0xff);
                    bytSend[count + 3] = Convert.ToByte(val & 0xff);

                    //係数A					
                    val = GetByteData(data[chnum - 1].CoefficientA, data[chnum - 1].CoefficientADecimal);
                    bytSend[count + 4] = Convert.ToByte((val >> 8) & 0xff);
                    bytSend[count + 5] = Convert.ToByte(val & 0xff);

                    val = GetByteData(data[chnum - 1].Offset, Dec);
                    bytSend[count + 6] = Convert.ToByte((val >> 8) & 0xff);
                    bytSend[count + 7] = Convert.ToByte(val & 0xff);
                    //---------------------------------------------------------------
                }
                else
                {
                    // For later channels, a CoefficientA equal to ModbusCommand.DummyData zeroes
                    // bytes count+2 to count+5, so no decimal positions or name are sent.
                    if (data[chnum - 1].CoefficientA == ModbusCommand.DummyData)
                    {
                        val = 0;
                        bytSend[count + 2] = Convert.ToByte((val >> 8) & 0xff);
                        bytSend[count + 3] = Convert.ToByte(val & 0xff);
                        bytSend[count + 4] = Convert.ToByte((val >> 8) & 0xff);
                        bytSend[count + 5] = Convert.ToByte(val & 0xff);
                    }
                    else
                    {
                        //1byte目4,3ビット目はCoefB小数点位置
                        //2ｂｙｔｅ目は上位4ビットがCoefA小数点位置
                        //0010 1110
                        byte biby = Convert.ToByte((data[chnum - 1].CoefficientBDecimal << 4) + data[chnum - 1].CoefficientADecimal);
                        // Otherwise count+2 carries B's decimal position in the high nibble and
                        // A's in the low nibble. For example, 2 and 1 give 0x21, which ReceiveCH
                        // splits back.
                        bytSend[count + 2] = biby;

                        //3byte目から3byte分がCH名
                        //0x2e,0x43,0x4f,0x32  →分割して指定単位をセット→.CO2
                        byte[] bytes = Encoding.GetEncoding(932).GetBytes(data[chnum - 1].Unit);
                        // The unit text is encoded in code page 932, and its first three bytes go
                        // out in reverse order, third byte first, mirroring ReceiveCH. Shorter
                        // text leaves the unused positions 0, and any bytes past the third are not
                        // sent.
                        if (bytes.Length >= 3)
                            bytSend[count + 3] = bytes[2];
                        if (bytes.Length >= 2)
                            bytSend[count + 4] = bytes[1];
                        if (bytes.Length >= 1)
                            bytSend[count + 5] = bytes[0];

                    }
                    // The offset is always sent with the channel's decimal position, whichever
                    // coefficient branch ran.
                    val = GetByteData(data[chnum - 1].Offset, Dec);
                    bytSend[count + 6] = Convert.ToByte((val >> 8) & 0xff);
                    bytSend[count + 7] = Convert.ToByte(val & 0xff);
                }
            }
            else
            {
                //ダミー
                bytSend[count + 2] = 0;
                // Other transmitter types send both coefficient registers as zero and only fill
                // the offset.
                bytSend[count + 3] = 0;
                bytSend[count + 4] = 0;
                bytSend[count + 5] = 0;
                val = GetByteData(data[chnum - 1].Offset, Dec);
                bytSend[count + 6] = Convert.ToByte((val >> 8) & 0xff);
                bytSend[count + 7] = Convert.ToByte(val & 0xff);
            }

            //予備１
            bytSend[count + 8] = 0;
            // Bytes count+8 to count+17 are always sent as zero. They cover two spares, the
            // repeated unit/decimal, and the dry- and wet-bulb settings.
            bytSend[count + 9] = 0;
            //予備２
            bytSend[count + 10] = 0;
            bytSend[count + 11] = 0;
            //単位/小数点位置
            bytSend[count + 12] = 0;
            bytSend[count + 13] = 0;
            //乾球設定
            bytSend[count + 14] = 0;
            bytSend[count + 15] = 0;
            //湿球設定
            bytSend[count + 16] = 0;
            bytSend[count + 17] = 0;
            bytSend[count + 18] = 0;
            // The threshold register sends a 0 high byte and ThresholdToByte's result as the low
            // byte.
            bytSend[count + 19] = ThresholdToByte(data[chnum - 1]);
            //高値
            val = GetByteData(data[chnum - 1].HiValue, Dec);
            // Every alarm value from here on is encoded with Dec, the same decimal ReceiveCH uses
            // to decode it.
            bytSend[count + 20] = Convert.ToByte((val >> 8) & 0xff);
            bytSend[count + 21] = Convert.ToByte(val & 0xff);
            //低値
            val = GetByteData(data[chnum - 1].LowValue, Dec);
            bytSend[count + 22] = Convert.ToByte((val >> 8) & 0xff);
            bytSend[count + 23] = Convert.ToByte(val & 0xff);
            //高高値
            val = GetByteData(data[chnum - 1].HiHiValue, Dec);
            bytSend[count + 24] = Convert.ToByte((val >> 8) & 0xff);
            bytSend[count + 25] = Convert.ToByte(val & 0xff);
            //低低値
            val = GetByteData(data[chnum - 1].LowLowValue, Dec);
            bytSend[count + 26] = Convert.ToByte((val >> 8) & 0xff);
            bytSend[count + 27] = Convert.ToByte(val & 0xff);
            //上限変化値
            val = GetByteData(data[chnum - 1].UpDevValue, Dec);
            bytSend[count + 28] = Convert.ToByte((val >> 8) & 0xff);
            bytSend[count + 29] = Convert.ToByte(val & 0xff);
            //下限変化値
            val = GetByteData(data[chnum - 1].DownDevValue, Dec);
            bytSend[count + 30] = Convert.ToByte((val >> 8) & 0xff);
            bytSend[count + 31] = Convert.ToByte(val & 0xff);
            //警報接点出力数上
            bytSend[count + 32] = 0;
            //警報接点出力数下
            bytSend[count + 33] = Convert.ToByte(data[chnum - 1].WarningNum & 0xff);
            //警報接点出力数上
            bytSend[count + 34] = 0;
            //警報接点出力数下
            bytSend[count + 35] = Convert.ToByte(data[chnum - 1].UpandDownNum & 0xff);
            //----------------------
            //累計値下限設定３
            val = GetByteData(data[chnum - 1].AdditionLowValue, Dec);

            // The cumulative limits are encoded with GetByteData and Dec, like the other values.
            bytSend[count + 36] = Convert.ToByte((val >> 8) & 0xff);
            bytSend[count + 37] = Convert.ToByte(val & 0xff);
            //累計値上限設定３
            val = GetByteData(data[chnum - 1].AdditionHighValue, Dec);
            bytSend[count + 38] = Convert.ToByte((val >> 8) & 0xff);
            bytSend[count + 39] = Convert.ToByte(val & 0xff);
            // Spare register sent as zero, keeping the cumulative reference value at count+42, the
            // position ReceiveCH reads as 51–52.
            bytSend[count + 40] = 0;
            bytSend[count + 41] = 0;
            //累計参照値
            //-------------------------
            val = GetByteData(data[chnum - 1].AdditionRefValue, Dec);
            bytSend[count + 42] = Convert.ToByte((val >> 8) & 0xff);
            bytSend[count + 43] = Convert.ToByte(val & 0xff);

            //--------------------------
            //ヒータータイム
            //(u16 Heat:4,u16 LowerLimit:4)
            if (!((transmitter.Type == 0x05) || (transmitter.Type == 0x15)))
            {
                // Types other than 0x05/0x15 send a zero heater word. For those two types,
                // channels after the first keep the zeros from the initializer.
                bytSend[count + 44] = 0;
                bytSend[count + 45] = 0;
            }
            else if ((chnum - 1) == 0)
            {
                //ヒータータイム
                byte heat = Convert.ToByte(data[chnum - 1].Preheat);
                byte lower = Convert.ToByte(data[chnum - 1].LowerLimitZero);
                bytSend[count + 44] = 0;
                // Channel 1 packs the lower-limit flag (0 or 1) into bit 4 and adds the preheat
                // value below it. For example, Preheat 3 and the flag true give 0x13, which
                // ReceiveCH decodes back.
                bytSend[count + 45] = Convert.ToByte((lower << 4) + heat);

            }

            // Returns an empty string when ReceiveWait accepted the write, otherwise its error
            // text.
            return ReceiveWait(bytSend, strmsg, "Write");
        }
        #endregion
        #region モニタリング情報取得
        /// <summary>
        /// モニタリング情報取得
        /// </summary>
        /// <param name="terminalno"></param>
        /// <param name="id"></param>
        /// <param name="_monitor"></param>
        /// <returns></returns>
        public string MonitoringData(int terminalno, int id, BufferData.MonitorData _monitor)
        {
            // Reads the monitoring block for terminal terminalno into _monitor and checks it
            // against the expected id. If channels remain, it fills RecordDate with the six
            // timestamps that the six samples per channel belong to.
            string str = string.Empty;
            //モニタリング情報取得
            str = SendMonitoringInfo(terminalno, id, _monitor);
            // A read error is returned at once, so the id check and timestamps are skipped.
            if (str != string.Empty)
                return str;
            //チャネル数が含まれていないときはChをすべて無効にする
            CHData[] chs = _monitor.GetChs();
            for (int i = 0; i < chs.Length; i++)
            {
                // An id mismatch disables every channel and sets ChNum to 0, which also skips the
                // timestamp step below.
                if (_monitor.ID != id)
                {
                    chs[i].Enabled = false;
                    _monitor.ChNum = 0;
                }
            }
            if (_monitor.ChNum > 0)
            {
                // Timestamps start at StartDate and step by Sampling.TotalSec seconds. With
                // TotalSec 60, the six entries are the start plus 0, 1, 2, 3, 4 and 5 minutes, and
                // EndDate is the sixth one (+5 min).
                DateTime time = _monitor.StartDate;
                _monitor.RecordDate = new DateTime[6];
                for (int j = 0; j < 6; j++)
                {
                    if (j == 5)
                        _monitor.EndDate = time;
                    _monitor.RecordDate[j] = time;
                    TimeSpan ts = new TimeSpan(0, 0, _monitor.Sampling.TotalSec);
                    time = time.Add(ts);
                }
            }
            return str;
        }
        /// <summary>
        /// モニタリング情報送信
        /// </summary>
        /// <param name="transmitter"></param>
        private string SendMonitoringInfo(int terminal, int id, BufferData.MonitorData monitor)
        {
            // Requests 66 registers (0x42) with function code 0x47, not one of the standard
            // read/write codes used elsewhere in this class. The reference is 70 × (terminal − 1)
            // because the 60001 terms cancel, so terminal 1 reads from 0 and terminal 3 from 140.
            string strmsg = string.Empty;
            string strerr = string.Empty;
            //モニタリング情報取得
            byte[] bytSendTrans = new byte[12]
            {
                0x00,
                0x00,// トランザクション識別子TID
                0x00,
                0x00, //プロトコル識別子PID
                0x00,0x06,// メッセージ長L

                //ここからPDU(L分)
                0x01,//ユニット識別子UID
                0x47,//ファンクション

                //リファレンス
                0x00,0x00, //送信器ID(1)
                0x00,0x00,
            };

            //モニタリング情報１設定
            AddReference(bytSendTrans, 60001 + (70 * (terminal - 1)) - 60001);

            //プロトコルデータユニット部
            bytSendTrans[10] = 0x00;// バイト数上
            bytSendTrans[11] = 0x42; // バイト数下

            strmsg = "[モニタリング情報読み込み] 送信器" + terminal.ToString();
            // ReceiveMonitoringInfo1 decodes the reply only when ReceiveWait returned an empty
            // string. Otherwise monitor is untouched and the error text goes back to
            // MonitoringData.
            strerr = ReceiveWait(bytSendTrans, strmsg, "Read");
            if (strerr == String.Empty)
                ReceiveMonitoringInfo1(id, monitor);
            return strerr;
        }

        /// <summary>
        /// モニタリング情報１取込
        /// </summary>
        /// <param name="transmitter"></param>
        public void ReceiveMonitoringInfo1(int id, BufferData.MonitorData monitor)
        {
            // s = 9 is the start of register data. Fixed header fields come first, then one
            // 50-byte block per channel whose fields sit at fixed offsets from cc + s.
            byte[] func = (byte[])m_bytbuf.ToArray(typeof(byte));
            int s = 9;
            //----------------------
            //監視情報型式,単位はByte型取得
            monitor.Type = func[s + 1];
            //管理ＮＯ
            monitor.ID = ThreeByteToInt32(func[s + 1], func[s + 2], func[s + 3]);
            CHData[] chs = monitor.GetChs();
            // When the reply's management number is not the expected id, all channels are disabled
            // and nothing else is read, so the remaining monitor fields keep their earlier values.
            if (monitor.ID != id)
            {
                chs = monitor.GetChs();
                for (int i = 0; i < chs.Length; i++)
                {
                    chs[i].Enabled = false;
                }
                return;
            }
            //集録データ
            monitor.Syuroku = shortToSyuroku(TwoByteToInt32(func[s + 4], func[s + 5]));
            //CH数
            Int32 chnum = TwoByteToInt32(func[s + 6], func[s + 7]);
            // chnum limits how many channel blocks are decoded below, and DummyData here disables
            // every channel.
            monitor.ChNum = chnum;
            //集録周期
            monitor.Sampling = shortToSampling(Convert.ToInt32(func[s + 9] & 0xf));
            //警報監視時間１
            int sec;
            TimeSpan ts = new TimeSpan();
            sec = TwoByteToInt32(func[s + 10], func[s + 11]);
            // Uses the same sentinels as ReceiveTransmitterInfo1, with two differences. The first
            // field sets WatchAlways only for 0x7F00, not for DummyData, and neither sentinel
            // resets the stored time to midnight.
            if (sec != ModbusCommand.DummyData && sec != 0x7F00)
            {
                monitor.WatchAlways = false;
                if (sec < 1500)
                {
                    ts = new TimeSpan(0, sec, 0);
                    monitor.WarninWatchTime1 = DateTime.ParseExact(ts.ToString(), "HH:mm:ss", null);
                }
            }
            else
            {
                if (sec == 0x7F00)
                {
                    monitor.WatchAlways = true;
                }
            }

            //警報監視時間２
            sec = TwoByteToInt32(func[s + 12], func[s + 13]);
            if (sec != ModbusCommand.DummyData && sec != 0x7F00)
            {
                if (sec < 1500)
                {
                    ts = new TimeSpan(0, sec, 0);
                    monitor.WarninWatchTime2 = DateTime.ParseExact(ts.ToString(), "HH:mm:ss", null);
                }
            }
            else
            {
                monitor.WatchAlways = true;
            }
            //警報監視曜日
            monitor.WarningWatchWeek = TwoByteToInt16(func[s + 14], func[s + 15]);
            //警報設定
            monitor.OutWarning = System.Convert.ToBoolean(TwoByteToInt16(func[s + 16], func[s + 17]));
            //---------------------------------
            //開始年月日時分秒 6byte
            //yy/mm/dd hh:nn:ss
            //年（半角）/月/日 ・時：分：秒
            try
            {
                // The start time arrives as 12 ASCII digits in yy mm dd hh nn ss order. The
                // century comes from the first two digits of the current year, and the text is
                // built as "yyyy/mm/dd hh:nn:ss", passed through FormatDateString and parsed. Any
                // failure is swallowed, and StartDate keeps its earlier value.
                string d1 = DateTime.Now.Year.ToString().Substring(0, 2) + Convert.ToChar(func[s + 18]).ToString() + Convert.ToChar(func[s + 19]).ToString() + "/" +
                            Convert.ToChar(func[s + 20]).ToString() + Convert.ToChar(func[s + 21]).ToString() + "/" +
                            Convert.ToChar(func[s + 22]).ToString() + Convert.ToChar(func[s + 23]).ToString() + " " +
                            Convert.ToChar(func[s + 24]).ToString() + Convert.ToChar(func[s + 25]).ToString() + ":" +
                            Convert.ToChar(func[s + 26]).ToString() + Convert.ToChar(func[s + 27]).ToString() + ":" +
                            Convert.ToChar(func[s + 28]).ToString() + Convert.ToChar(func[s + 29]).ToString();
                monitor.StartDate = DateTime.Parse(FormatDateString(d1));
            }
            catch (Exception ex)
            { }
            //==========================
            //計測データ
            //全チャネルCh一覧50byteループ
            //1ch当たり50byte

            try
            {
                // A channel count equal to DummyData disables every channel without reading any
                // channel block.
                if (chnum == ModbusCommand.DummyData)
                {
                    for (int i = 0; i < chs.Length; i++)
                    {
                        chs[i].Enabled = false;
                    }
                }
                else
                {
                    for (int i = 0; i < chs.Length; i++)
                    {

                        // Channel i's block begins i × 50 bytes after the first. Its unit word is
                        // at cc + s + 32/33, the name bytes at +35 to +37, the six samples at +66
                        // to +77 and a four-byte cumulative value at +78 to +81.
                        int cc = i * 50;
                        if (i < chnum)
                        {
                            byte b1 = func[cc + s + 32];
                            byte b2 = func[cc + s + 33];
                            int sss = TwoByteToInt32(b1, b2);

                            // Channels below chnum are enabled even when the unit word is
                            // DummyData, which means no sensor is connected. In that case only the
                            // unit and decimal are cleared, and Data and AdditionValue keep their
                            // earlier contents.
                            chs[i].Enabled = true;
                            if (sss == ModbusCommand.DummyData)
                            {
                                //接続なしの場合
                                chs[i].Unit = string.Empty;
                                chs[i].Decimal = 0;
                            }
                            else
                            {
                                // Otherwise the low byte is decoded like ReceiveCH's first
                                // register: unit code in bits 3–7 and decimal in bits 0–1. If
                                // valueToUnit returns an empty unit, the unit falls back to the
                                // three reversed Shift_JIS name bytes.
                                chs[i].Unit = valueToUnit(Convert.ToInt16(b2 >> 3 & 0b00011111));
                                chs[i].Decimal = Convert.ToInt16(b2 & 0b00000011);
                                if (chs[i].Unit == string.Empty)
                                {
                                    //文字コードを取得する
                                    //単位が0の場合はチャンネル名をセット
                                    //3byte目
                                    byte[] bytes = new Byte[3];
                                    bytes[0] = func[cc + s + 37];
                                    bytes[1] = func[cc + s + 36];
                                    bytes[2] = func[cc + s + 35];
                                    chs[i].Unit = Encoding.GetEncoding(932).GetString(bytes).Trim('\0');
                                }
                                // Data is cleared and refilled with six samples, each scaled by
                                // the channel's decimal position. The sixth sample (j = 5) is also
                                // kept as NearValue, and it matches RecordDate[5] and EndDate from
                                // MonitoringData.
                                chs[i].Data.Clear();
                                short val = chs[i].Decimal;
                                for (int j = 0; j < 6; j++)
                                {
                                    int value = TwoByteToInt32(func[cc + (j * 2) + s + 66], func[cc + (j * 2) + s + 67]);
                                    chs[i].Data.Add(GetMeasurementData(value, val));
                                    if (j == 5)
                                    {
                                        //NEARDATA(最新データ)
                                        chs[i].NearValue = System.Convert.ToSingle(chs[i].Data[j]);
                                    }
                                }
                                // The cumulative value is four bytes. Values at or above
                                // 0x80038003 are replaced by 0 before scaling with the same
                                // decimal position.
                                long val2 = FourByteTolong(func[cc + s + 78], func[cc + s + 79], func[cc + s + 80], func[cc + s + 81]);
                                if (val2 >= 0x80038003L)
                                    val2 = 0;
                                chs[i].AdditionValue = GetMeasurementData(val2, val);

                            }
                        }
                        else
                        {
                            // Channels at or beyond chnum are disabled. Any exception in this loop
                            // is swallowed, and the channels not yet reached keep their earlier
                            // state.
                            chs[i].Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #region マニュアルステータスの読み取り実行
        /// <summary>
        /// マニュアルステータスの読み取り実行
        /// </summary>
        /// <param name="receiver"></param>
        /// <returns></returns>
        public string ManualStatusReadExe(ReceiverData receiver)
        {
            // Opens the TCP port, verifies the receiver id in m_id and reads the manual status,
            // returning the first non-empty error text. The port is closed after a successful
            // read.
            string strerr = string.Empty;
            strerr = TcpPortOpen();
            if (strerr != String.Empty) return strerr;
            //receiverIdをチェック
            strerr = ReceiverIDCheck(m_id);
            if (strerr != String.Empty) return strerr;

            strerr = ManualStatusRead(receiver);
            if (strerr != String.Empty)
                return strerr;
            TcpPortClose();
            return string.Empty;
        }
        #endregion
        #region ラインモード（マニュアル用）
        /// <summary>
        /// ラインモード実行
        /// </summary>
        /// <param name="receiver">受信機情報</param>
        /// <param name="terminalRoot">経路設定</param>
        /// <param name="terminal">対象端子</param>
        /// <returns></returns>
        public string ManualCommStart(ReceiverData receiver, ExTreeNode[] terminalRoot, ExTreeNode terminal)
        {
            // Runs a manual communication in this order: open the port, check the receiver id,
            // write the route of up to seven transmitters, fire the trigger for the target
            // transmitter, then read the status. The finally block closes the port on every return
            // and on exceptions. An exception's message is returned instead of being rethrown.
            string strerr = string.Empty;
            try
            {
                strerr = TcpPortOpen();
                if (strerr != String.Empty) return strerr;
                //receiverIdをチェック
                strerr = ReceiverIDCheck(m_id);
                if (strerr != String.Empty) return strerr;

                //経路設定
                strerr = SendManualRootingWrite(terminalRoot);
                if (strerr != String.Empty) return strerr;
                //送信器選択
                strerr = ManulReadTrigger(terminal.Transmitter.ID);
                if (strerr != String.Empty) return strerr;
                //通信ステータス情報取得
                strerr = ManualStatusRead(receiver);
                if (strerr != String.Empty)
                    return strerr;
                return strerr;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                TcpPortClose();
            }
        }
        #endregion


        #region 通信ステータス取得 マニュアルイベント時刻などなど
        /// <summary>
        /// 通信ステータス取得 マニュアルイベント時刻などなど
        /// </summary>
        /// <param name="receiver"></param>
        /// <returns></returns>
        public string ManualStatusRead(ReceiverData receiver)
        {
            // Reads 7 input registers at reference 3837 (3525 + 312). RecieveManualStatus decodes
            // them into receiver.p_TotalStatus only on success.
            string strmsg = "[マニュアルイベント時刻、ステータス取得]";
            string str = string.Empty;
            //送信器情報取得
            byte[] bytSend = new byte[12]
            {
                0x00,
                0x00,// トランザクション識別子TID
                0x00,
                0x00, //プロトコル識別子PID
                0x00,0x06,// メッセージ長L

                //ここからPDU(L分)
                0x01,//ユニット識別子UID
                0x04,//ファンクション

                //リファレンス
                0x00,0x00, 0x00,0x00,
            };
            //リファレンスアドレスセット
            //3525　SW設定
            int ad = (3525 + 312);
            AddReference(bytSend, ad);

            //バイト数
            bytSend[10] = 0x00;// バイト数上
            bytSend[11] = 0x07; // バイト数下

            str = ReceiveWait(bytSend, strmsg, "Read");
            if (str == String.Empty)
                RecieveManualStatus(receiver);
            return str;
        }

        /// <summary>
        /// 通信ステータス取得 マニュアルステータスから得られます
        /// </summary>
        /// <param name="receiver"></param>
        public void RecieveManualStatus(ReceiverData receiver)
        {
            // DateTimeReturn decodes the manual event time starting at the first data byte (9).
            // The seventh register (bytes 21–22) is the switch word: bit 0 (0x0001) means manual
            // collection is running, and bit 5 (0x0020) means a manual command has not yet been
            // collected.
            byte[] func = (byte[])m_bytbuf.ToArray(typeof(byte));
            receiver.p_TotalStatus.dtManual = DateTimeReturn(func, 9);
            //機能選択スイッチを取り出す
            int funcsw = TwoByteToInt32(func[21], func[22]);
            //手動集録中
            receiver.p_TotalStatus.IsManualCollect = Convert.ToBoolean((funcsw & 0x0001) == 0x0001);
            //マニュアル通信ｺﾏﾝﾄﾞ未集録
            receiver.p_TotalStatus.IsManualTimeout = Convert.ToBoolean((funcsw & 0x0020) == 0x0020);
        }
        #endregion

        #region マニュアル通信経路書込設定
        /// <summary>
        /// マニュアル通信経路書込設定
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public string SendManualRootingWrite(ExTreeNode[] node)
        {
            // Writes 14 holding registers (28 bytes, 0x1c) at reference 4000. The data is seven
            // 4-byte route slots, one per transmitter in node order.
            string strmsg = "[マニュアル通信経路書き込み]";
            //送信器情報書き込み
            byte[] bytSend = new byte[41]
            {//トランザクション識別子TID
                0x00,0x00,
                //プロトコル識別子PID
                0x00, 0x00,
                //メッセージ長
                0x00,0x00,
                //ここからPDU(L分)
                //ユニット識別子UID, ファンクション
                0x01, 0x10,
                //リファレンス
                0x00,0x00,
                //レジスタ数
                0x00,
                0x0e,

                //レジスタ数
                0x1c,

                0x00,0x00,	//DA端子台
				0x00,0x00,	//ID_DA
				0x00,0x00,	//端子台
				0x00,0x00,	//ID
				0x00,0x00,
				0x00,0x00,
				0x00,0x00,
				0x00,0x00,
				0x00,0x00,
				0x00,0x00,
				0x00,0x00,
				0x00,0x00,
				0x00,0x00,
				0x00,0x00,
            };
            //経路設定
            int ad = (4000);
            AddReference(bytSend, ad);
            //バイト数
            bytSend[5] = MessageLength(bytSend);// バイト数下
                                                //プロトコルデータユニット部
            bytSend[10] = 0x00;// バイト数上
            bytSend[11] = 0x0e;// バイト数下

            //レジスタ数
            bytSend[12] = 0x1c;// バイト数上
            // c is the start of the route data, and slot i occupies bytes c + 4i to c + 4i + 3.
            int c = 13;
            //機器情報1	
            for (int i = 0; i < 7; i++)
            {
                // Each used slot is 0x00, the transmitter type, then the ID's high and low byte;
                // for example, type 0x05 with ID 258 gives 00 05 01 02. As a side effect, each
                // sent node's Transmitter.Info is replaced by a new TransmitterInfo. Unused slots
                // get 0x80,0x03,0x80,0x03, and nodes after the seventh are not sent.
                if (i < node.Length)
                {
                    node[i].Transmitter.Info = new TransmitterInfo();
                    bytSend[c + (i * 4) + 0] = 0x00;
                    bytSend[c + (i * 4) + 1] = node[i].Transmitter.Type;
                    bytSend[c + (i * 4) + 2] = Convert.ToByte((node[i].Transmitter.ID >> 8) & 0xff);
                    bytSend[c + (i * 4) + 3] = Convert.ToByte(node[i].Transmitter.ID & 0xff);
                }
                else
                {
                    bytSend[c + (i * 4) + 0] = 0x80;//未設定常時接続エリア
                    bytSend[c + (i * 4) + 1] = 0x03;
                    bytSend[c + (i * 4) + 2] = 0x80;
                    bytSend[c + (i * 4) + 3] = 0x03;
                }
            }
            return ReceiveWait(bytSend, strmsg, "Write");
        }
        #endregion

        #region マニュアル用トリガー通知処理
        /// <summary>
        /// マニュアル用トリガー通知
        /// </summary>
        /// <returns></returns>
        public string ManulReadTrigger(int id)
        {
            // Writes the single register 200 (function 0x06) with the value 1 to start manual
            // communication. With function 0x06, bytes 10–11 hold that value, not a register
            // count.
            byte[] byteSend = new byte[12]
            {
                //トランザクション識別子TID
                0x00,0x00,
                //プロトコル識別子PID
                0x00, 0x00,
                //メッセージ長
                0x00,0x00,
                //ここからPDU(12分)
                //ユニット識別子UID, ファンクション
                0x01, 0x06,
                //リファレンス
                0x00,0x00,
                //データ
                0x00,0x01,
            };
            //ログ出力文字列
            string strmsg = "[マニュアル通信実行]";
            //------------------------------
            //送信電文情報作成
            //マニュアル通信トリガ200
            int ad = (200);
            //トランザクション識別子TID/プロトコル識別子PIDは飛ばす
            //メッセージ長
            byteSend[5] = MessageLength(byteSend);// バイト数下
                                                  //プロトコルデータユニット部
            AddReference(byteSend, ad);
            //データ
            int c = 10;
            byteSend[c] = 0x00;
            byteSend[c + 1] = 0x01;


            // Returns an empty string when ReceiveWait accepted the trigger, otherwise its error
            // text.
            return ReceiveWait(byteSend, strmsg, "Write");

        }
        #endregion
        /// <summary>
        /// マニュアル通信で得た機器情報取得
        /// </summary>
        /// <returns></returns>
        public string ManualEquipmentInfoRead(int terminal, System.Collections.Generic.List<TransmitterInfo[]> _infos)
        {
            // Reads 21 input registers (0x15) from reference 8800. On success, the 42 data bytes
            // at reply indices 9 to 50 are copied out and passed to ReciveEquipmentInfo along with
            // _infos.
            byte[] bytSend = new byte[12]
            {	//トランザクション識別子TID
                0x00,0x00,
                //プロトコル識別子PID
                0x00, 0x00,
                //メッセージ長
                0x00,0x06,
                //ここからPDU(L分)
                //ユニット識別子UID, ファンクション
                0x01, 0x04,

                0x00,0x00,//送信機器情報(8800)

                //バイト数
                0x00,
                //レジスタ数
                0x15,
            };
            string err = string.Empty;
            string str = string.Empty;
            // str is the log label handed to ReceiveWait, and it names the terminal being read.
            str = "\n\n端末" + terminal.ToString() + "機器情報\n\n[マニュアル通信で得た機器情報]";

            int ad = (8800);
            AddReference(bytSend, ad);

            //プロトコルデータユニット部
            bytSend[10] = 0x00;// バイト数上
            bytSend[11] = 0x15; // バイト数下

            err = ReceiveWait(bytSend, str, "Read");
            if (err == String.Empty)
            {
                byte[] func = (byte[])m_bytbuf.ToArray(typeof(byte));

                byte[] data = new byte[42];
                Array.Copy(func, 9, data, 0, 42);

                //----------------------------
                ReciveEquipmentInfo(data, _infos);
            }
            return string.Empty;
        }
        #region 警報情報１読込
        /// <summary>
        /// 警報情報１読込
        /// </summary>
        /// <param name="_warning"></param>
        public string ReadWarningData(int terminalno, int id, BufferData.WarningData _warning)
        {
            // Follows the same flow as MonitoringData, for the warning block. It reads the block,
            // disables all channels and zeroes ChNum if the reply id differs, then builds six
            // timestamps from StartDate at Sampling.TotalSec intervals. The id is checked only
            // here and is not passed to the reader.
            string str = string.Empty;
            //警報情報１取得
            str = ReadWarningInfo(terminalno, _warning);
            if (str != string.Empty)
                return str;
            //チャネル数が含まれていないときはChをすべて無効にする
            var chs = _warning.GetChs();
            for (int i = 0; i < chs.Length; i++)
            {
                if (_warning.ID != id)
                {
                    chs[i].Enabled = false;
                    _warning.ChNum = 0;
                }
            }
            // Example: with TotalSec 600, RecordDate holds the start plus 0, 10, 20, 30, 40 and 50
            // minutes, and EndDate is the start plus 50 minutes.
            if (_warning.ChNum > 0)
            {
                DateTime time = _warning.StartDate;
                _warning.RecordDate = new DateTime[6];
                for (int j = 0; j < 6; j++)
                {
                    if (j == 5)
                        _warning.EndDate = time;
                    _warning.RecordDate[j] = time;
                    TimeSpan ts = new TimeSpan(0, 0, _warning.Sampling.TotalSec);
                    time = time.Add(ts);
                }
            }
            return str;
        }

        /// <summary>
        /// 警報情報１読込
        /// </summary>
        /// <param name="warning"></param>
        private string ReadWarningInfo(int terminal, BufferData.WarningData warning)
        {
            // Requests 72 registers (0x48) with function code 0x48 at reference 80 × (terminal −
            // 1), because the 70001 terms cancel; terminal 2 reads from 80. ReciveWarningInfo1
            // decodes the reply only when ReceiveWait returned an empty string.
            string strmsg = string.Empty;
            string strerr = string.Empty;
            //警報情報取得
            byte[] bytSendTrans = new byte[12]
            {
                0x00,
                0x00,// トランザクション識別子TID
                0x00,
                0x00, //プロトコル識別子PID
                0x00,0x06,// メッセージ長L

                //ここからPDU(L分)
                0x01,//ユニット識別子UID
                0x48,//ファンクション

                //リファレンス
                0x00,0x00, //送信器ID(1)
                0x00,0x00,
            };

            //警報情報１設定
            AddReference(bytSendTrans, 70001 + (((terminal - 1) * 80)) - 70001);

            //プロトコルデータユニット部
            bytSendTrans[10] = 0x00;// バイト数上
            bytSendTrans[11] = 0x48; // バイト数下

            strmsg = "[警報情報1] 送信器" + terminal.ToString();
            strerr = ReceiveWait(bytSendTrans, strmsg, "Read");
            if (strerr == String.Empty)
                ReciveWarningInfo1(warning, true);
            return strerr;
        }
        #endregion

    }
}

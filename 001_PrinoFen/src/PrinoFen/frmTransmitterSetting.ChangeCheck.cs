/*
 * Compares two transmitter settings and builds a Japanese change summary, and also runs the
 * scaling part of the transmitter settings form. TransmitterSettingChangeCheck works through
 * device flags, then each channel's scaling, alarm, integration-alarm, offset and count fields,
 * then watch time, weekdays, terminal and communication flags. For every difference it adds one
 * "label: before → after" line, using WarningWatchChangeCheck for weekday bits and ValueDecimal
 * and Warningtext to format numbers. The scaling methods check coefficients A and B against ±30000
 * divided by a power of ten, derive A and B from two points, and pass the resulting limits to the
 * second channel control's alarm boxes. Per-channel "after" values come from the form's
 * m_transmitter, not from the second argument.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PrinoFen.ctl;

namespace PrinoFen
{
    public partial class frmTransmitterSetting : ChildForm
    {
        #region 比較処理
        /// <summary>
        /// 比較処理
        /// </summary>
        /// <param name="transmitter">比較元</param>
        /// <param name="transmittertarget">比較対象</param>
        /// <returns>差分</returns>
        private string TransmitterSettingChangeCheck(TransmitterData transmitter, TransmitterData transmittertarget)
        {
            // The result gains one CRLF-terminated line per difference found, so an empty string
            // means none of the compared fields differed.
            string change = string.Empty;
            // Device-level fields are compared directly between the two arguments, and the text is
            // always written in before → after order.
            if (transmitter.Syuroku != transmittertarget.Syuroku)
            {
                change += "収録モード設定：";
                change += transmitter.Syuroku + " → " + transmittertarget.Syuroku + "\r\n";
            }
            // Sampling is compared by its display Text, so two intervals that show the same text
            // count as unchanged.
            if (transmitter.Sampling.Text != transmittertarget.Sampling.Text)
            {
                change += "収録間隔：";
                change += transmitter.Sampling.Text + " → " + transmittertarget.Sampling.Text + "\r\n";
            }
            if (transmitter.IsStartStop != transmittertarget.IsStartStop)
            {
                change += "収録状態：";
                // The flag has only two states, so fixed text is used: true before means started →
                // stopped, false before means stopped → started.
                if (transmitter.IsStartStop == true)
                {
                    change += "収録開始 → 収録停止" + "\r\n";
                }
                else
                {
                    change += "収録停止 → 収録開始" + "\r\n";
                }
            }
            if (transmitter.KeyLock != transmittertarget.KeyLock)
            {
                change += "キーロック：";
                // Same two-state pattern: a true KeyLock before prints enabled → disabled, and
                // false prints the reverse.
                if (transmitter.KeyLock == true)
                {
                    change += "有効 → 無効" + "\r\n";
                }
                else
                {
                    change += "無効 → 有効" + "\r\n";
                }
            }
            // The before channels come from the first argument and the after channels from
            // this.m_transmitter; both arrays are indexed with the same i below, so they are
            // expected to be at least as long as the loop runs.
            CHData[] befchdata = transmitter.GetChs();
            CHData[] aftchdata = this.m_transmitter.GetChs();
            // For Type 6 or 22 only channel index 0's Decimal is compared, and it is reported
            // under the humidity decimal-position label.
            if (transmitter.Type == 6 || transmitter.Type == 22)
            {
                if (befchdata[0].Decimal != aftchdata[0].Decimal)
                {
                    change += "湿度小数点位置：";
                    change += befchdata[0].Decimal.ToString() + " → " + aftchdata[0].Decimal.ToString() + "\r\n";
                }
            }

            #region CH間
            // The loop stops at the array length or at transmitter.ChNum, whichever is reached
            // first; e.g. with ChNum 1 and a two-element array only i = 0 is examined, so only CH1
            // lines can appear.
            for (short i = 0; i < befchdata.Length; i++)
            {
                if (i + 1 > transmitter.ChNum)
                {
                    break;
                }
                
                // Scaling fields are compared only for channel index 1, and only when the form's
                // own transmitter has Type 5 or 21; other types skip straight to the alarm checks.
                if (this.m_transmitter.Type == 5 || this.m_transmitter.Type == 21)
                {
                    if (i == 1)
                    {
                        if (befchdata[i].CoefficientA != aftchdata[i].CoefficientA)
                        {
                            // ValueDecimal takes stored decimal + 1 digits; e.g. a
                            // CoefficientADecimal of 2 gives 3 and the "0.000" format, so 1.5
                            // prints as "1.500".
                            short befadigit = (short)(befchdata[i].CoefficientADecimal + 1);
                            short befbdigit = (short)(befchdata[i].CoefficientBDecimal + 1);
                            short ftadigit = (short)(aftchdata[i].CoefficientADecimal + 1);
                            short ftbdigit = (short)(aftchdata[i].CoefficientBDecimal + 1);
                            // ModbusCommand.DummyData in CoefficientA marks scaling as off. Dummy
                            // before prints scaling turned on with the new A and B, dummy after
                            // prints the old A and B with scaling turned off, and otherwise only
                            // the A value change is printed.
                            if (befchdata[i].CoefficientA == ModbusCommand.DummyData)
                            {
                                change += "スケーリング機能を使用しない → スケーリング機能を使用する";
                                change += " 係数A：" + ValueDecimal(aftchdata[i].CoefficientA, ftadigit, "") + " 係数B：" + ValueDecimal(aftchdata[i].CoefficientB, ftbdigit, "") + "\r\n";
                            }
                            else if (aftchdata[i].CoefficientA == ModbusCommand.DummyData)
                            {
                                change += "スケーリング機能を使用する";
                                change += " 係数A：" + ValueDecimal(befchdata[i].CoefficientA, befadigit, "") + " 係数B：" + ValueDecimal(befchdata[i].CoefficientB, befbdigit, "") + " → スケーリング機能を使用しない" + "\r\n";
                            }
                            else
                            {
                                change += " 係数A：" + ValueDecimal(befchdata[i].CoefficientA, befadigit, "") + " → " + ValueDecimal(aftchdata[i].CoefficientA, ftadigit, "") + "\r\n";
                            }
                        }
                        // A B change is printed here only when neither side holds DummyData, so a
                        // switch to or from the dummy value is never reported on this line.
                        if (befchdata[i].CoefficientB != aftchdata[i].CoefficientB)
                        {
                            short bebdigit = (short)(befchdata[i].CoefficientBDecimal + 1);
                            short aftbdigit = (short)(aftchdata[i].CoefficientBDecimal + 1);
                            if (befchdata[i].CoefficientB != ModbusCommand.DummyData && aftchdata[i].CoefficientB != ModbusCommand.DummyData)
                            {
                                change += " 係数B：" + ValueDecimal(befchdata[i].CoefficientB, bebdigit, "") + " → " + ValueDecimal(aftchdata[i].CoefficientB, aftbdigit, "") + "\r\n";
                            }
                        }
                        // Decimal, Unit and LowerLimitZero of the scaled channel are printed
                        // without a CH prefix, unlike the alarm lines below.
                        if (befchdata[i].Decimal != aftchdata[i].Decimal)
                        {
                            change += "小数点位置：" + befchdata[i].Decimal + " → " + aftchdata[i].Decimal + "\r\n";
                        }
                        if (befchdata[i].Unit != aftchdata[i].Unit)
                        {
                            change += "スケーリング単位：" + befchdata[i].Unit + " → " + aftchdata[i].Unit + "\r\n";
                        }
                        if (befchdata[i].LowerLimitZero != aftchdata[i].LowerLimitZero)
                        {
                            change += "下限をゼロにする：";
                            // A true LowerLimitZero before prints enabled → disabled, and false
                            // prints the reverse.
                            if (befchdata[i].LowerLimitZero == true)
                            {
                                change += "有効 → 無効" + "\r\n";
                            }
                            else
                            {
                                change += "無効 → 有効" + "\r\n";
                            }
                        }
                    }
                }
                // bef and aft are reused as the formatted before/after text for every item that
                // follows in this channel.
                string bef = String.Empty, aft = string.Empty;
                // Slot j of the value and flag arrays matches alarmname[j] below, so all three
                // must keep the same order.
                float[] befch = new float[6], aftch = new float[6];
                bool[] befbool = new bool[6], aftbool = new bool[6];
                //HiHi,Hi,Low,LowLow,UpDev,DownDev  6項目

                befch[0] = befchdata[i].HiHiValue;
                aftch[0] = aftchdata[i].HiHiValue;

                befch[1] = befchdata[i].HiValue;
                aftch[1] = aftchdata[i].HiValue;

                befch[2] = befchdata[i].LowValue;
                aftch[2] = aftchdata[i].LowValue;

                befch[3] = befchdata[i].LowLowValue;
                aftch[3] = aftchdata[i].LowLowValue;

                befch[4] = befchdata[i].UpDevValue;
                aftch[4] = aftchdata[i].UpDevValue;
                //降下は＋値に変換
                befch[5] = Math.Abs(befchdata[i].DownDevValue);
                // Both sides are stored as absolute values, so a change only in sign, e.g. -1.5 to
                // 1.5, is not reported as a value change.
                aftch[5] = Math.Abs(aftchdata[i].DownDevValue);

                //↓アラーム処理
                //有効/無効
                befbool[0] = befchdata[i].HiHiChk;
                aftbool[0] = aftchdata[i].HiHiChk;
                befbool[1] = befchdata[i].HiChk;
                aftbool[1] = aftchdata[i].HiChk;
                befbool[2] = befchdata[i].LowChk;
                aftbool[2] = aftchdata[i].LowChk;
                befbool[3] = befchdata[i].LowLowChk;
                aftbool[3] = aftchdata[i].LowLowChk;
                befbool[4] = befchdata[i].UpDevChk;
                aftbool[4] = aftchdata[i].UpDevChk;
                befbool[5] = befchdata[i].DownDevChk;
                aftbool[5] = aftchdata[i].DownDevChk;

                // These labels index in step with befch/aftch and befbool/aftbool.
                string[] alarmname = { "上上限警報", "上限警報", "下限警報", "下下限警報", "上昇変化率", "下降変化率" };
                // The enable check and the value check for each item run independently, so one
                // item can add two lines in one pass.
                for (int j = 0; j < befch.Length; j++)
                {
                    bef = this.Warningtext(befbool[j], befch[j], befchdata[i].Decimal);
                    aft = this.Warningtext(aftbool[j], aftch[j], befchdata[i].Decimal);
                    if (befbool[j] != aftbool[j])
                    {
                        // Any channel index other than 0 is labelled CH2.
                        if (i == 0)
                        {
                            change += "CH1";
                        }
                        else
                        {
                            change += "CH2";
                        }
                        change += alarmname[j] + "：";
                        // Enabled before shows the old threshold and unit before → 無効. Disabled
                        // before shows 無効 → the new threshold and unit.
                        if (befbool[j] == true)
                        {
                            change += "有効 " + "警報値[" + bef + befchdata[i].Unit + "]";
                            change += " → 無効\r\n";
                        }
                        else
                        {
                            change += "無効 → ";
                            change += "有効 " + "警報値[" + aft + aftchdata[i].Unit + "]" + "\r\n";
                        }
                    }

                    // A value line needs non-empty Warningtext on both sides and differing raw
                    // floats, so equal floats never produce a line even if their text would
                    // differ.
                    if (bef != string.Empty && aft != string.Empty)
                    {
                        if (befch[j] != aftch[j])
                        {
                            if (i == 0)
                            {
                                change += "CH1";
                            }
                            else
                            {
                                change += "CH2";
                            }
                            change += alarmname[j] + "値：";
                            change += " [" + bef + befchdata[i].Unit + "]" + " → [" + aft + aftchdata[i].Unit + "]\r\n";
                        }
                    }
                }

                #region 積算警報
                // Integration alarms are handled in order: Low, then High, then the shared
                // reference value. Their values carry a "・Day" unit suffix.
                bef = Warningtext(befchdata[i].AdditionLowChk, befchdata[i].AdditionLowValue, befchdata[i].Decimal);
                aft = Warningtext(aftchdata[i].AdditionLowChk, aftchdata[i].AdditionLowValue, befchdata[i].Decimal);
                // When the enable flag changed, the after flag decides the text: after false shows
                // the old value → 無効, after true shows 無効 → the new value.
                if (befchdata[i].AdditionLowChk != aftchdata[i].AdditionLowChk)
                {
                    if (i == 0)
                    {
                        change += "CH1";
                    }
                    else
                    {
                        change += "CH2";
                    }
                    change += "積算警報Low：";
                    if (aftchdata[i].AdditionLowChk == false)
                    {
                        change += "有効 " + "警報値[" + bef + befchdata[i].Unit + "・Day]";
                        change += " → 無効\r\n";
                    }
                    else
                    {
                        change += "無効 → ";
                        change += "有効 " + "警報値[" + aft + aftchdata[i].Unit + "・Day]" + "\r\n";
                    }
                }
                // A value change is printed only when the flag is unchanged and enabled after, so
                // editing the value of an alarm that stays disabled adds nothing.
                if (befchdata[i].AdditionLowChk == aftchdata[i].AdditionLowChk && befchdata[i].AdditionLowValue != aftchdata[i].AdditionLowValue&&aftchdata[i].AdditionLowChk==true)
                {
                    if (i == 0)
                    {
                        change += "CH1";
                    }
                    else
                    {
                        change += "CH2";
                    }
                    change += "積算警報値Low：";
                    change += "[" + bef + befchdata[i].Unit + "・Day]";
                    change += " → [" + aft + aftchdata[i].Unit + "・Day]" + "\r\n";
                }
                bef = Warningtext(befchdata[i].AdditionHighChk, befchdata[i].AdditionHighValue, befchdata[i].Decimal);
                aft = Warningtext(aftchdata[i].AdditionHighChk, aftchdata[i].AdditionHighValue, befchdata[i].Decimal);
                if (befchdata[i].AdditionHighChk != aftchdata[i].AdditionHighChk)
                {
                    if (i == 0)
                    {
                        change += "CH1";
                    }
                    else
                    {
                        change += "CH2";
                    }
                    change += "積算警報High：";
                    if (aftchdata[i].AdditionHighChk == false)
                    {
                        change += "有効 " + "警報値[" + bef + befchdata[i].Unit + "・Day]";
                        change += " → 無効\r\n";
                    }
                    else
                    {
                        change += "無効 → ";
                        change += "有効 " + "警報値[" + aft + aftchdata[i].Unit + "・Day]" + "\r\n";
                    }
                }
                // Same rule as the Low check above: the High value is reported only when the flag
                // is unchanged and still enabled.
                if (befchdata[i].AdditionHighChk == aftchdata[i].AdditionHighChk && befchdata[i].AdditionHighValue != aftchdata[i].AdditionHighValue && aftchdata[i].AdditionHighChk == true)
                {
                    if (i == 0)
                    {
                        change += "CH1";
                    }
                    else
                    {
                        change += "CH2";
                    }
                    change += "積算警報値High：";
                    change += "[" + bef + befchdata[i].Unit + "・Day]";
                    change += " → [" + aft + aftchdata[i].Unit + "・Day]" + "\r\n";
                }
                // The reference value is compared only when at least one of the after Low/High
                // integration alarms is enabled.
                if (aftchdata[i].AdditionLowChk == true || aftchdata[i].AdditionHighChk == true)
                {
                    bef = Warningtext(befchdata[i].AdditionLowChk || befchdata[i].AdditionHighChk, befchdata[i].AdditionRefValue, befchdata[i].Decimal);
                    aft = Warningtext(aftchdata[i].AdditionLowChk || aftchdata[i].AdditionHighChk, aftchdata[i].AdditionRefValue, befchdata[i].Decimal);
                    if (befchdata[i].AdditionRefValue != aftchdata[i].AdditionRefValue)
                    {
                        if (i == 0)
                        {
                            change += "CH1";
                        }
                        else
                        {
                            change += "CH2";
                        }
                        change += "積算基準値：";
                        // If neither integration alarm was enabled before, the before side is
                        // shown as [無効] instead of a number.
                        if (befchdata[i].AdditionLowChk == false && befchdata[i].AdditionHighChk == false)
                        {
                            change += " [無効] → [" + aft + aftchdata[i].Unit + "]" + "\r\n";
                        }
                        else
                        {
                            change += " [" + bef + befchdata[i].Unit + "] → [" + aft + aftchdata[i].Unit + "]" + "\r\n";
                        }
                    }
                }
                #endregion

                // The flag passed is true, so the offset is always formatted on both sides, and
                // each side uses its own channel's Decimal.
                bef = Warningtext(true, befchdata[i].Offset, befchdata[i].Decimal);
                aft = Warningtext(true, aftchdata[i].Offset, aftchdata[i].Decimal);
                if (befchdata[i].Offset != aftchdata[i].Offset)
                {
                    if (i == 0)
                    {
                        change += "CH1";
                    }
                    else
                    {
                        change += "CH2";
                    }
                    change += "オフセット：";
                    change += "[" + bef + befchdata[i].Unit + "]";
                    change += " → [" + aft + aftchdata[i].Unit + "]" + "\r\n";
                }
                //警報遅延回数
                bef = befchdata[i].WarningNum.ToString();
                aft = aftchdata[i].WarningNum.ToString();
                // The delay count is a plain count, shown with a 回 suffix and no unit.
                if (befchdata[i].WarningNum != aftchdata[i].WarningNum)
                {
                    if (i == 0)
                    {
                        change += "CH1";
                    }
                    else
                    {
                        change += "CH2";
                    }
                    change += "警報遅延回数：";
                    change += "[" + bef + "回]";
                    change += " → [" + aft + "回]" + "\r\n";
                }
                //変化率警報成立条件
                bef = befchdata[i].UpandDownNum.ToString();
                aft = aftchdata[i].UpandDownNum.ToString();
                // Same pattern as the delay count: the rate-alarm condition count is printed with
                // 回 when it differs.
                if (befchdata[i].UpandDownNum != aftchdata[i].UpandDownNum)
                {
                    if (i == 0)
                    {
                        change += "CH1";
                    }
                    else
                    {
                        change += "CH2";
                    }
                    change += "変化率警報成立条件：";
                    change += "[" + bef + "回]";
                    change += " → [" + aft + "回]" + "\r\n";
                }

            }
            #endregion

            // std records that the monitoring mode flipped. The time range below is then printed
            // once as the new setting rather than as a before → after pair.
            bool std = false;
            if (transmitter.WatchAlways != transmittertarget.WatchAlways)
            {
                change += "警報監視時間：";
                if (transmitter.WatchAlways == true)
                {
                    change += "24時間監視設定 → 時間指定\r\n";
                }
                else
                {
                    change += "時間指定 → 24時間監視設定\r\n";
                }
                std = true;
            }
            // Times are printed only when the target uses a time range, so switching to 24-hour
            // monitoring adds only the mode line above.
            if (transmittertarget.WatchAlways == false)
            {
                if (std == true)
                {
                    change += "警報監視時間指定：";
                    change += transmittertarget.WarninWatchTime1.ToString("HH:mm") + "～" + transmittertarget.WarninWatchTime2.ToString("HH:mm") + "\r\n";
                }
                else
                {
                    // Only hour and minute are compared, so seconds or date parts of the two
                    // DateTime values never cause a line.
                    if (transmitter.WarninWatchTime1.Hour != transmittertarget.WarninWatchTime1.Hour || transmitter.WarninWatchTime1.Minute != transmittertarget.WarninWatchTime1.Minute
                        || transmitter.WarninWatchTime2.Hour != transmittertarget.WarninWatchTime2.Hour || transmitter.WarninWatchTime2.Minute != transmittertarget.WarninWatchTime2.Minute)
                    {
                        change += "警報監視時間指定：";
                        change += transmitter.WarninWatchTime1.ToString("HH:mm") + "～" + transmitter.WarninWatchTime2.ToString("HH:mm")
                            + " → " + transmittertarget.WarninWatchTime1.ToString("HH:mm") + "～" + transmittertarget.WarninWatchTime2.ToString("HH:mm") + "\r\n";
                    }
                }
            }
            // WarningWatchWeek is a bit mask. On any difference, each of the seven single bits 1
            // through 64 is listed with its state, unchanged days included.
            if (transmitter.WarningWatchWeek != transmittertarget.WarningWatchWeek)
            {
                change += "警報監視曜日：" + "\r\n";
                change += WarningWatchChangeCheck(1, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                change += WarningWatchChangeCheck(2, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                change += WarningWatchChangeCheck(4, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                change += WarningWatchChangeCheck(8, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                change += WarningWatchChangeCheck(16, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                change += WarningWatchChangeCheck(32, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                change += WarningWatchChangeCheck(64, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
            }
            // The terminal block setting is compared only when bit 16 of the before Type is set.
            if ((transmitter.Type & 16) == 16 && transmitter.TerminalBlock != transmittertarget.TerminalBlock)
            {
                change += "警報端子台設定：";
                if (transmitter.TerminalBlock == true)
                {
                    change += "警報接点出力 → 警報外部トリガ入力" + "\r\n";
                }
                else
                {
                    change += "警報外部トリガ入力 → 警報接点出力" + "\r\n";
                }
            }
            if (transmitter.IsRetry != transmittertarget.IsRetry)
            {
                change += "リトライ回数：";
                // False before means normal → increased retries, and true means the reverse; the
                // communication speed line below follows the same pattern.
                if (transmitter.IsRetry == false)
                {
                    change += "通常 → 増加" + "\r\n";
                }
                else
                {
                    change += "増加 → 通常" + "\r\n";
                }
            }
            if (transmitter.IsHiSpeed != transmittertarget.IsHiSpeed)
            {
                change += "通信スピード：";
                if (transmitter.IsHiSpeed == false)
                {
                    change += "通常 → 高速" + "\r\n";
                }
                else
                {
                    change += "高速 → 通常" + "\r\n";
                }
            }
            // The caller gets the concatenated lines. Their order follows the checks above: device
            // flags, per-channel details, then watch settings and communication flags.
            return change;
        }

        /// <summary>
        /// 監視曜日比較処理
        /// </summary>
        /// <param name="chkday">比較曜日数値</param>
        /// <param name="bef">変更前</param>
        /// <param name="aft">変更後</param>
        /// <returns></returns>
        private string WarningWatchChangeCheck(int chkday, int bef, int aft)
        {
            // Both masks are compared with chkday itself, so chkday must be one bit; e.g. bef 3,
            // aft 1, chkday 2 gives bd 2, ad 0 and "月曜:監視 → 監視しない".
            string change = string.Empty;
            int bd = bef & chkday;
            int ad = aft & chkday;

            // The last two cases use the named constants FRIDAY and SATURDAY. Any chkday not
            // matched returns an empty string, which adds nothing to the caller's text.
            switch (chkday)
            {
                case 1:
                    change = "日曜:";
                    break;
                case 2:
                    change = "月曜:";
                    break;
                case 4:
                    change = "火曜:";
                    break;
                case 8:
                    change = "水曜:";
                    break;
                case 16:
                    change = "木曜:";
                    break;
                case FRIDAY:
                    change = "金曜:";
                    break;
                case SATURDAY:
                    change = "土曜:";
                    break;
                default:
                    change = string.Empty;
                    return change;
            }

            // All four before/after combinations give a line, including unchanged ones, so the
            // caller's list always shows every matched day.
            if (bd == chkday && ad != chkday)
            {
                change += "監視 → 監視しない" + "\r\n";
            }
            else if (bd != chkday && ad == chkday)
            {
                change += "監視しない → 監視" + "\r\n"; 
            }
            else if (bd == chkday && ad == chkday)
            {
                change += "監視 → 監視" + "\r\n";
            }
            else
            {
                change += "監視しない → 監視しない" + "\r\n";
            }

            return change;
        }

        /// <summary>
        /// 小数点加工
        /// </summary>
        /// <param name="value">小数点加工する値</param>
        /// <param name="dec"></param>
        /// <returns>加工後文字列</returns>
        private string ValueDecimal(float value, short dec, string unit)
        {
            // dec 1 to 4 picks a fixed-digit format, e.g. 1.23456 with dec 3 gives "1.235" plus
            // unit. Any other dec leaves an empty format, which float formats in its general form.
            string d = String.Empty, str = string.Empty;
            switch (dec)
            {
                case 1:
                    d = "0.0";
                    break;
                case 2:
                    d = "0.00";
                    break;
                case 3:
                    d = "0.000";
                    break;
                case 4:
                    d = "0.0000";
                    break;
                default:
                    d = string.Empty;
                    break;
            }
            str = value.ToString(d) + unit;
            return str;
        }
        #endregion

        #region スケーリング制御
        private void LowerLimitZeroCheck()
        {
            // Convert.ToDecimal throws FormatException on non-numeric text, so both labels must
            // already hold numbers. AlarmMaxMinScalingSetting parses the same labels again.
            decimal sp = Convert.ToDecimal(this.lblSpan.Text);
            decimal ze = Convert.ToDecimal(this.lblZero.Text);

            // This refreshes the alarm box limits, which also applies the current state of
            // chkLowLimit through ScalingAlarmLimit.
            AlarmMaxMinScalingSetting();
        }

        /// <summary>
        /// スケーリング選択処理
        /// </summary>
        private void ScalingSelect()
        {
            // Only Type 5 or 21, or all-mode, changes the scaling UI; for other types the panel is
            // left as it is.
            if (m_transmitter.Type == 5 || m_transmitter.Type == 21 || m_isAllMode == true)
            {
                if (chkScaling.Checked == true)
                {
                    // Index 1 must exist in the channel array, because the coefficients are read
                    // from chdata[1].
                    CHData[] chdata = m_transmitter.GetChs();
                    if (this.m_isAllMode == false)
                    {
                        // The scaling row is row 3 of dgvSelect in single mode and row 5 in
                        // all-mode; the hide branch below uses the same index rule.
                        this.dgvSelect.Rows[3].Visible = true;
                    }
                    else
                    {
                        this.dgvSelect.Rows[5].Visible = true;
                    }
                    this.gpScaling.Enabled = true;
                    // The check and the text boxes both use channel 1's coefficients. When 32771
                    // is found, the boxes start at 0.
                    if (chdata[1].CoefficientA != ModbusCommand.DummyData)
                    {
                        this.txtA.Text = chdata[1].CoefficientA.ToString();
                        // FormatPrepares runs after each Text assignment so the box reformats the
                        // raw float text; the "0" fallback below skips it.
                        this.txtA.FormatPrepares();
                        this.txtB.Text = chdata[1].CoefficientB.ToString();
                        this.txtB.FormatPrepares();
                    }
                    else
                    {
                        this.txtA.Text = "0";
                        this.txtB.Text = "0";
                    }
                }
                else
                {
                    // If the current cell sits on the row about to be hidden, selection moves to
                    // row 1 first, so the current cell is not left on an invisible row.
                    if (this.dgvSelect.CurrentCell.RowIndex == (this.m_isAllMode == false ? 3 : 5))
                    {
                        this.dgvSelect.CurrentCell = this.dgvSelect.Rows[1].Cells[0];
                    }
                    if (this.m_isAllMode == false)
                    {
                        this.dgvSelect.Rows[3].Visible = false;
                    }
                    else
                    {
                        this.dgvSelect.Rows[5].Visible = false;
                    }
                    this.gpScaling.Enabled = false;
                    // Clearing A and B leaves empty text, which Convert.ToSingle/ToDecimal in
                    // ABlimit and ScalingDatalimit would reject, so those checks are expected to
                    // run only with scaling enabled.
                    this.txtA.Text = string.Empty;
                    this.txtB.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// スケーリング単位小数値下限
        /// </summary>
        private void txtScalingUnit_TextChanged(object sender, EventArgs e)
        {
            // The unit is copied into both labels and passed to the second channel control, so its
            // alarm boxes show the same unit.
            this.lblScalingUnit1.Text = this.txtScalingUnit.Text;
            this.lblScalingUnit2.Text = this.txtScalingUnit.Text;

            ucCH childucch = new ucCH();
            if (this.m_isAllMode == false)
            {
                // The target control is ucCH2 in single mode and ucCHVolt2 in all-mode;
                // AlarmMaxMinScalingSetting makes the same choice.
                childucch = ucCH2;
            }
            else
            {
                childucch = ucCHVolt2;
            }

            childucch.Unit(this.txtScalingUnit.Text);
        }

        /// <summary>
        /// 係数AB値制限
        /// </summary>
        /// <returns>結果</returns>
        private bool ABlimit()
        {
            //数値取得
            float a = Convert.ToSingle(this.txtA.Text);
            // Non-numeric text throws here instead of returning false, so callers get either a
            // valid bool or an exception.
            float b = Convert.ToSingle(this.txtB.Text);
            // The combo value gets + 1 here, matching the +1 digit offset used for coefficients in
            // the change check.
            int scalingdec = Convert.ToInt32(cmbScalingDecimal.Text) + 1;
            
            //計算用
            int tentosuu = (int)Math.Pow(10.0f, scalingdec);
            // Integer division of 30000 by the power of ten; e.g. combo "1" gives scalingdec 2,
            // tentosuu 100, limits ±300, and messages formatted "F2" as 300.00.
            double maxlimit = 30000 / tentosuu;
            double minlimit = -30000 / tentosuu;
            // A is checked before B, and the first bound that fails shows one message and returns
            // false, so at most one message appears per call.
            if (a > maxlimit)
            {
                m_msg.MessageShowDefault1(this, "係数Aが最大値" + maxlimit.ToString("F" + scalingdec) + "を超えています。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return false;
            }
            else if (a < minlimit)
            {
                m_msg.MessageShowDefault1(this, "係数Aが最小値" + minlimit.ToString("F" + scalingdec) + "を超えています。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return false;
            }

            if (b > maxlimit)
            {
                m_msg.MessageShowDefault1(this, "係数Bが最大値" + maxlimit.ToString("F" + scalingdec) + "を超えています。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return false;
            }
            else if (b < minlimit)
            {
                m_msg.MessageShowDefault1(this, "係数Bが最小値" + minlimit.ToString("F" + scalingdec) + "を超えています。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return false;
            }
            //その他はOK
            return true;
        }

        private bool ScalingDatalimit()
        {
            clsCulc culc = new clsCulc();
            // Unlike ABlimit, scalingdec here is the combo value without + 1, and the limits are
            // computed in double; e.g. combo "2" gives ±300.
            decimal a = Convert.ToDecimal(txtA.Text);
            decimal b = Convert.ToDecimal(txtB.Text);
            int scalingdec = Convert.ToInt32(cmbScalingDecimal.Text);
            double tentosuu = System.Math.Pow(10.0f, scalingdec);
            double scalingMaxLimit = 30000d / tentosuu;
            double scalingMinLimit = -30000d / tentosuu;

            // The scaled value a·V + b is tested at both ends of ±9.999 V. Positive a has its
            // maximum at +9.999 and its minimum at -9.999; negative a swaps them. With a equal to
            // 0 both checks are skipped and true is returned.
            if (a > 0)
            {
                // Worked example: a 10, b 5, scalingdec 2 gives 10·9.999 + 5 = 104.99, under 300,
                // then 10·-9.999 + 5 = -94.99, above -300, so it passes.
                decimal scaling_data = a * 9.999m + b;
                // The comparison uses the value after culc.ToHalfAdjust to scalingdec places, not
                // the raw decimal product.
                scaling_data = (decimal)culc.ToHalfAdjust((double)scaling_data, scalingdec);

                if (scaling_data > (decimal)scalingMaxLimit)
                {
                    m_msg.MessageShowDefault1(this, "設定した係数では電圧が最大値9.999Vになった時、"
                                          + "\r\n" + "スケーリング値が上限値" + scalingMaxLimit.ToString("F" + scalingdec) 
                                          + "を超えてしまいます。" + "\r\n" + "再度係数を設定して下さい。",
                                          "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return false;
                }
                scaling_data = a * -9.999m + b;
                scaling_data = (decimal)culc.ToHalfAdjust((double)scaling_data, scalingdec);

                if (scaling_data < (decimal)scalingMinLimit)
                {
                    this.m_msg.MessageShowDefault1(this, "設定した係数では電圧が最小値-9.999Vになった時、"
                                          + "\r\n" + "スケーリング値が下限値" + scalingMinLimit.ToString("F" + scalingdec)
                                          + "を超えてしまいます。" + "\r\n" + "再度係数を設定して下さい。",
                                          "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return false;
                }
            } 
            else if (a < 0)
            {
                // For negative a the -9.999 V end gives the largest value, so it is checked
                // against the upper limit first.
                decimal scaling_data = a * -9.999m + b;
                scaling_data = (decimal)culc.ToHalfAdjust((double)scaling_data, scalingdec);

                if (scaling_data > (decimal)scalingMaxLimit)
                {
                    m_msg.MessageShowDefault1(this, "設定した係数では電圧が最小値-9.999Vになった時、"
                                          + "\r\n" + "スケーリング値が上限値" + scalingMaxLimit.ToString("F" + scalingdec)
                                          + "を超えてしまいます。" + "\r\n" + "再度係数を設定して下さい。",
                                          "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return false;
                }
                scaling_data = a * 9.999m + b;
                scaling_data = (decimal)culc.ToHalfAdjust((double)scaling_data, scalingdec);

                if (scaling_data < (decimal)scalingMinLimit)
                {
                    m_msg.MessageShowDefault1(this, "設定した係数では電圧が最大値9.999Vになった時、"
                                          + "\r\n" + "スケーリング値が下限値" + scalingMinLimit.ToString("F" + scalingdec)
                                          + "を超えてしまいます。" + "\r\n" + "再度係数を設定して下さい。",
                                          "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ZeroSpan計算処理
        /// </summary>
        private void ZeroSpanCulc()
        {
            // Slope a and intercept b come from the two points (x1, y1) and (x2, y2) read from the
            // boxes' dValue.
            decimal x1 = (decimal)this.txtx1.dValue;
            decimal y1 = (decimal)this.txty1.dValue;
            decimal x2 = (decimal)this.txtx2.dValue;
            decimal y2 = (decimal)this.txty2.dValue;
            decimal a = 0, b = 0;
            clsCulc culc = new clsCulc();
            // A and B are rounded to combo value + 1 places, the same digit count used by ABlimit.
            int scalingdec = Convert.ToInt32(cmbScalingDecimal.Text) + 1;
            // Equal x values would divide by zero, so x2 is raised by 1 and written back; e.g. x1
            // = x2 = 5 becomes x2 = 6.
            if ((x2 - x1) == 0)
            {
                x2 += 1;
                this.txtx2.Text = x2.ToString();
            }
            a = (y2 - y1) / (x2 - x1);
            // Worked example: points (0, 0) and (10, 100) give a = 100 / 10 = 10, then b = 0 -
            // 10·0 = 0.
            a = (decimal)culc.ToHalfAdjust((double)((y2 - y1) / (x2 - x1)), scalingdec);
            // b is computed from the already rounded a, so the displayed intercept matches the
            // displayed slope.
            b = (decimal)culc.ToHalfAdjust((double)(y1 - (a * x1)), scalingdec);

            // A zero slope is rejected: all four boxes are reset from the fields x1, y1, x2 and
            // y2, which hold the last accepted points.
            if (a == 0)
            {
                this.txtx1.Text = this.x1.ToString();
                this.txtx1.FormatPrepares();
                this.txty1.Text = this.y1.ToString();
                this.txty1.FormatPrepares();
                this.txtx2.Text = this.x2.ToString();
                this.txtx2.FormatPrepares();
                this.txty2.Text = this.y2.ToString();
                this.txty2.FormatPrepares();
            }
            else
            {
                // Accepted points are stored so a later zero-slope attempt can restore them.
                this.x1 = x1;
                this.y1 = y1;
                this.x2 = x2;
                this.y2 = y2;

                // lblSpan and lblZero must be set before AlarmMaxMinScalingSetting runs, because
                // it parses a and b back from these label texts.
                this.lblSpan.Text = culc.ToHalfAdjust((double)a, this.lblSpan.pDecimalLength).ToString();
                this.lblSpan.FormatTrim();
                this.lblZero.Text = culc.ToHalfAdjust((double)b, this.lblZero.pDecimalLength).ToString();
                this.lblZero.FormatTrim();
                this.txtB.Text = culc.ToHalfAdjust((double)b, this.txtB.pDecimalLength).ToString();
                this.txtB.FormatPrepares();
                this.txtA.Text = culc.ToHalfAdjust((double)a, this.txtA.pDecimalLength).ToString();
                this.txtA.FormatPrepares();

                this.AlarmMaxMinScalingSetting();
            }
        }



        /// <summary>
        /// スケーリング変換結果MAX/MINを取得する
        /// </summary>
        /// <param name="_decimal">小数点</param>
        private void ScalingMaxMinSsetting(int _decimal)
        {
            // Worked example: _decimal 1 gives tentosuu 10 and y limits of ±3000 for both point
            // boxes.
            double tentosuu = System.Math.Pow(10.0f, _decimal);
            double max = 30000d / tentosuu;
            double min = -30000d / tentosuu;
            this.txty1.pMaxNum = max;
            this.txty1.pMinNum = min;
            this.txty2.pMaxNum = max;
            this.txty2.pMinNum = min;
        }

        /// <summary>
        /// 警報ゼロスパン値変換処理
        /// </summary>
        private void AlarmMaxMinScalingSetting()
        {
            // A and B are read from the label text, so the labels must hold numeric text, as
            // ZeroSpanCulc leaves them.
            decimal a = Convert.ToDecimal(this.lblSpan.Text);
            decimal b = Convert.ToDecimal(this.lblZero.Text);

            // The limit digits come from txty1's decimal length, so both point boxes and the alarm
            // bounds use one precision.
            double[] scalingspan = this.ScalingAlarmLimit(a, b, this.txty1.pDecimalLength);

            ucCH childucch = new ucCH();
            if (this.m_isAllMode == false)
            {
                childucch = ucCH2;
            }
            else
            {
                childucch = ucCHVolt2;
            }

            // limit[0] and [1] bound the four level alarms; limit[2] and [3] bound both
            // rate-of-change boxes.
            childucch.txtHiHi.pMinNum = scalingspan[0];
            childucch.txtHiHi.pMaxNum = scalingspan[1];
            childucch.txtHiHi.FormatMaxMin();

            childucch.txtHi.pMinNum = scalingspan[0];
            childucch.txtHi.pMaxNum = scalingspan[1];
            childucch.txtHi.FormatMaxMin();

            childucch.txtLow.pMinNum = scalingspan[0];
            childucch.txtLow.pMaxNum = scalingspan[1];
            childucch.txtLow.FormatMaxMin();

            childucch.txtLowLow.pMinNum = scalingspan[0];
            childucch.txtLowLow.pMaxNum = scalingspan[1];
            childucch.txtLowLow.FormatMaxMin();

            childucch.txtUpDev.pMinNum = scalingspan[2];
            childucch.txtUpDev.pMaxNum = scalingspan[3];
            childucch.txtUpDev.FormatMaxMin();

            childucch.txtDownDev.pMinNum = scalingspan[2];
            childucch.txtDownDev.pMaxNum = scalingspan[3];
            childucch.txtDownDev.FormatMaxMin();
        }

        /// <summary>
        /// スケーリング変換後のリミットを計算する
        /// </summary>
        /// <param name="a">表示変換係数A</param>
        /// <param name="b">表示変換係数B</param>
        /// <returns>リミット</returns>
        private double[] ScalingAlarmLimit(decimal a, decimal b, int decimalLength)
        {
            clsCulc culc = new clsCulc();
            decimal scaling_max_c;
            decimal scaling_min_c;
            decimal upDev;
            decimal downDev;

            double min = 0;
            double max = 0;
            double[] limit = new double[4];

           
            // The two ends are evaluated at -9.999 V and +9.999 V, and the branch below sorts
            // them; e.g. a 10, b 0 gives -99.99 and 99.99, so min is -99.99 and max 99.99.
            scaling_max_c = a * -9.999m + b;
            scaling_min_c = a * 9.999m + b;

            // Rate bounds are a·0.002 and a·2, made positive below; e.g. a 10 gives 0.02 and 20.
            upDev = a * (decimal)0.002;
            downDev = a * (decimal)2;


            double tentosuu = System.Math.Pow(10.0f, decimalLength);
            double scalingMaxLimit = 30000d / tentosuu;
            double scalingMinLimit = -30000d / tentosuu;

            if (scaling_max_c > scaling_min_c)
            {
                min = culc.ToHalfAdjust((double)scaling_min_c, decimalLength);
                max = culc.ToHalfAdjust((double)scaling_max_c, decimalLength);
            }
            else
            {
                min = culc.ToHalfAdjust((double)scaling_max_c, decimalLength);
                max = culc.ToHalfAdjust((double)scaling_min_c, decimalLength);
            }


            // Level bounds are clamped to ±30000 / 10^decimalLength; e.g. decimalLength 2 allows
            // -300 to 300.
            if (min < scalingMinLimit)
            {
                min = scalingMinLimit;
            }
            if (max > scalingMaxLimit)
            {
                max = scalingMaxLimit;
            }

            // With chkLowLimit checked, negative bounds are raised to zero; e.g. -99.99..99.99
            // becomes 0..99.99.
            if (this.chkLowLimit.Checked == true)
            {
                if (max < 0)
                {
                    max = 0;
                }
                if (min < 0)
                {
                    min = 0;
                }
            }

            limit[0] = min;
            limit[1] = max;


            upDev = Math.Abs(upDev);
            downDev = Math.Abs(downDev);

            if (upDev > downDev)
            {
                min = culc.ToHalfAdjust((double)upDev, decimalLength);
                max = culc.ToHalfAdjust((double)downDev, decimalLength);
            }
            else
            {
                min = culc.ToHalfAdjust((double)upDev, decimalLength);
                max = culc.ToHalfAdjust((double)downDev, decimalLength);
            }


            // Each rate bound is clamped on both sides to the same ±limit range as the level
            // bounds.
            if (min < scalingMinLimit)
            {
                min = scalingMinLimit;
            }
            else if (min > scalingMaxLimit)
            {
                min = scalingMaxLimit;
            }

            if (max > scalingMaxLimit)
            {
                max = scalingMaxLimit;
            }
            else if (max < scalingMinLimit)
            {
                max = scalingMinLimit;
            }

            // The array layout is fixed: [0] level min, [1] level max, [2] rate min, [3] rate max,
            // matching the indices used in AlarmMaxMinScalingSetting.
            limit[2] = min;
            limit[3] = max;


            return limit;
        }

        /// <summary>
        /// Y計算処理
        /// </summary>
        /// <param name="a">直線基本計算式A</param>
        /// <param name="b">直線基本計算式B</param>
        /// <param name="x1">ゼロ位置</param>
        /// <param name="x2">スパン位置</param>
        private void YCulc(decimal a, decimal b, decimal x1, decimal x2)
        {
            // This is the reverse of ZeroSpanCulc: it computes y at both x positions; e.g. a 10, b
            // 5, x1 0, x2 10 gives y1 5 and y2 105.
            decimal y1 = a * x1 + b;
            decimal y2 = a * x2 + b;
            clsCulc culc = new clsCulc();
            this.txty1.Text = culc.ToHalfAdjust((double)y1, txty1.pDecimalLength).ToString();
            this.txty1.FormatPrepares();
            // Both y values are rounded with txty1's decimal length, including the value written
            // to txty2.
            this.txty2.Text = culc.ToHalfAdjust((double)y2, txty1.pDecimalLength).ToString();
            this.txty2.FormatPrepares();
        }
        #endregion

        /// <summary>
        /// Handles the CheckedChanged event of the chkDirect control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void chkDirect_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of the two panels is enabled: direct entry enables pnScaling2, and point
            // conversion enables gpConversion.
            if (this.chkDirect.Checked == true)
            {
                this.gpConversion.Enabled = false;
                this.pnScaling2.Enabled = true;
            }
            else
            {
                this.gpConversion.Enabled = true;
                this.pnScaling2.Enabled = false;
            }
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on the Dispose(true) path and only if it
            // exists; base.Dispose then always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Copies the transmitter settings screen's controls into m_transmitter and its channel data,
 * checks the entered values, and runs the loops that wait for a settings read or write to finish
 * over LAN or GPRS. SamplingPointCheck, WarningDataCheck and DataCheck each return false to stop
 * an operation, showing a message box in most cases. SetTransmitter turns control text into
 * numbers, and TextWarning maps blank alarm fields to ModbusCommand.DummyData. FlagWaitLAN and
 * FlagWait poll the transmitter's Status flags on the UI thread, pumping messages so cancel can be
 * seen. They drive the progress bar and status label through ComStatus and return false on
 * timeout, cancel or shutdown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace PrinoFen
{
    /// <summary>
    /// 送信器設定画面
    /// </summary>
    public partial class frmTransmitterSetting : ctl.ChildForm
    {
        /// <summary>
        /// 送信器データ変更
        /// </summary>
        private void SetTransmitter()
        {
            // Fills m_transmitter from the form. Number fields are parsed with Convert, so any
            // non-numeric text (other than a blank alarm field) throws a FormatException rather
            // than being skipped.
            m_transmitter.Type = m_transmitter.Type;
            m_transmitter.ID = pID;
            m_transmitter.GroupName = pGroup;
            m_transmitter.Syuroku = cmbSyuroku.Text;
            m_transmitter.Sampling.Text = cmbSampling.Text;
            // The sampling text is reduced to a count of seconds by its unit suffix: "10sec" gives
            // 10, "5min" gives 5 * 60 = 300, "2hour" gives 2 * 3600 = 7200. Text with none of the
            // suffixes gives 0.
            if (m_transmitter.Sampling.Text.IndexOf("sec") != -1)
                m_transmitter.Sampling.TotalSec = Convert.ToInt32(m_transmitter.Sampling.Text.Replace("sec", ""));
            else if (m_transmitter.Sampling.Text.IndexOf("min") != -1)
                m_transmitter.Sampling.TotalSec = Convert.ToInt32(m_transmitter.Sampling.Text.Replace("min", "")) * 60;
            else if (m_transmitter.Sampling.Text.IndexOf("hour") != -1)
                m_transmitter.Sampling.TotalSec = Convert.ToInt32(m_transmitter.Sampling.Text.Replace("hour", "")) * 60 * 60;
            else
                m_transmitter.Sampling.TotalSec = 0;

            // Channel i of the transmitter is paired with the control at the same index: two
            // measurement channels followed by the two voltage/scaling channels.
            ucCH[] _ucCH = { ucCH1, ucCH2, ucCHVolt1, ucCHVolt2 };
            CHData[] _chs = m_transmitter.GetChs();
            short _day;
            for (short i = 0; i < _chs.Length; i++)
            {
                _chs[i].Unit = _ucCH[i].lblunit1.Text;
                // Preheat and scaling apply to every channel of types 5 and 21, and to channels 2
                // and 3 of any other type. Only the odd channels (1 and 3) take the operating
                // decimal position from cmbScalingDecimal.
                if (m_transmitter.Type == 5 || m_transmitter.Type == 21 || i == 2 || i == 3)             //SEIKEN3000未到の場合
                {
                    _chs[i].Preheat = cmbPreheat.SelectedIndex;
                    if (i == 1 || i == 3)
                    {
                        _chs[i].Decimal = Convert.ToInt16(cmbScalingDecimal.Text);       //運用小数点位置
                    }
                    if (chkScaling.Checked)         //換算する場合
                    {
                        // Span and zero are read from the labels. Their decimal places are then
                        // counted by GetPrecision, so a span of 1.25 records CoefficientADecimal =
                        // 2.
                        _chs[i].CoefficientA = Convert.ToSingle(lblSpan.Text);           //S値を格納
                        _chs[i].CoefficientB = Convert.ToSingle(lblZero.Text);           //Z値を格納
                        _chs[i].CoefficientADecimal = GetPrecision((decimal)_chs[i].CoefficientA);        //S値小数点位置確認
                        _chs[i].CoefficientBDecimal = GetPrecision((decimal)_chs[i].CoefficientB);        //Z値小数点位置確認
                        _chs[i].LowerLimitZero = chkLowLimit.Checked;                   //0以下で下限する場合
                        _chs[i].x1 = Convert.ToSingle(txtx1.Text);
                        _chs[i].x2 = Convert.ToSingle(txtx2.Text);
                    }
                    else
                    {
                        // With scaling off, both coefficients become the DummyData marker.
                        _chs[i].CoefficientA = ModbusCommand.DummyData;
                        _chs[i].CoefficientB = ModbusCommand.DummyData;
                        // For channel 1, every alarm checkbox is cleared here, before the alarm
                        // flags are read further down. As a result, that channel is stored with
                        // all its alarms off.
                        if (i == 1)
                        {
                            _ucCH[i].chkHiHi.Checked = false;
                            _ucCH[i].chkHi.Checked = false;
                            _ucCH[i].chkLowLow.Checked = false;
                            _ucCH[i].chkLow.Checked = false;
                            _ucCH[i].chkUpDev.Checked = false;
                            _ucCH[i].chkDownDev.Checked = false;
                        }
                    }
                }
                else if (m_transmitter.Type == 6 || m_transmitter.Type == 22)
                {
                    // Types 6 and 22 take channel 0's decimal position from the humidity decimal
                    // combo. Their other channels, like all remaining types, use the decimal
                    // length of the HiHi text box.
                    if (i == 0)
                    {
                        _chs[i].Decimal = Convert.ToInt16(this.cmbDecimal.Text);
                    }
                    else
                    {
                        _chs[i].Decimal = (short)_ucCH[i].txtHiHi.pDecimalLength;
                    }
                }
                else
                {
                    _chs[i].Decimal = (short)_ucCH[i].txtHiHi.pDecimalLength;
                }
                // Alarm thresholds go through TextWarning, so an empty box stores DummyData, not
                // zero. The offset has no such fallback, and an empty offset throws.
                _chs[i].Offset = Convert.ToSingle(_ucCH[i].txtOffset.Text);
                _chs[i].HiHiChk = _ucCH[i].chkHiHi.Checked;
                _chs[i].HiHiValue = TextWarning(_ucCH[i].txtHiHi.Text);
                _chs[i].HiChk = _ucCH[i].chkHi.Checked;
                _chs[i].HiValue = TextWarning(_ucCH[i].txtHi.Text);
                _chs[i].LowLowChk = _ucCH[i].chkLowLow.Checked;
                _chs[i].LowLowValue = TextWarning(_ucCH[i].txtLowLow.Text);
                _chs[i].LowChk = _ucCH[i].chkLow.Checked;
                _chs[i].LowValue = TextWarning(_ucCH[i].txtLow.Text);
                _chs[i].UpDevChk = _ucCH[i].chkUpDev.Checked;
                _chs[i].UpDevValue = TextWarning(_ucCH[i].txtUpDev.Text);
                _chs[i].DownDevChk = _ucCH[i].chkDownDev.Checked;
                // The single additional-alarm input serves one side at a time. Index 0 makes it a
                // low alarm; any other index makes it a high alarm. The unused side is forced off
                // and set to DummyData.
                if (_ucCH[i].cmbAdditionAlarm.SelectedIndex == 0)
                {
                    _chs[i].AdditionLowChk = _ucCH[i].chkAdditionAlarm.Checked;
                    _chs[i].AdditionLowValue = TextWarning(_ucCH[i].txtAdditionAlarm.Text);
                    _chs[i].AdditionHighChk = false;
                    _chs[i].AdditionHighValue = ModbusCommand.DummyData;
                }
                else
                {
                    _chs[i].AdditionHighChk = _ucCH[i].chkAdditionAlarm.Checked;
                    _chs[i].AdditionHighValue = TextWarning(_ucCH[i].txtAdditionAlarm.Text);
                    _chs[i].AdditionLowChk = false;
                    _chs[i].AdditionLowValue = ModbusCommand.DummyData;
                }
                _chs[i].AdditionRefValue = TextWarning(_ucCH[i].txtAdditionRef.Text);
                _chs[i].UpandDownNum = Convert.ToInt16(_ucCH[i].numUpDown.Value);
                // The down-deviation is typed as a positive amount and stored negated: entering 2
                // stores -2. The DummyData marker is kept as is so a blank field stays
                // recognisable.
                float _d = TextWarning(_ucCH[i].txtDownDev.Text);
                if (_d != ModbusCommand.DummyData)
                    _chs[i].DownDevValue = -_d;
                else
                    _chs[i].DownDevValue = _d;
                _chs[i].WarningNum = Convert.ToInt16(_ucCH[i].numWarningNum.Value);
            }

            // Only when bit 16 of Type is set does the terminal block / output warning choice
            // matter. The two flags are always opposite there and both false otherwise.
            if ((m_transmitter.Type & 16) == 16)            //薬剤送信器の場合
            {
                if (this.rdoTerminalBlock.Checked)
                {
                    m_transmitter.TerminalBlock = true;
                    m_transmitter.OutWarning = false;
                }
                else
                {
                    m_transmitter.TerminalBlock = false;
                    m_transmitter.OutWarning = true;
                }
            }
            else
            {
                m_transmitter.TerminalBlock = false;
                m_transmitter.OutWarning = false;
            }
            // Combo index 0 means key lock on. For start/stop, index 0 means continuous sending
            // (IsStartStop false).
            if (cmbKeyLock.SelectedIndex == 0)
            {
                m_transmitter.KeyLock = true;
            }
            else
            {
                m_transmitter.KeyLock = false;
            }
            if (cmbStartStop.SelectedIndex == 0)
            {
                m_transmitter.IsStartStop = false;      //常時送信
            }
            else
            {
                m_transmitter.IsStartStop = true;       //記録間隔ごと
            }
            m_transmitter.Is230Enable = true;           //2.30初期化
            // Convert.ToBoolean on an index gives false for 0 and true for any other index, so the
            // first entry of each combo means off.
            m_transmitter.IsRetry = Convert.ToBoolean(cmbRetry.SelectedIndex);
            m_transmitter.IsHiSpeed = Convert.ToBoolean(cmbSpeed.SelectedIndex);
            m_transmitter.WarninWatchTime1 = dtKansiStart.Value;
            m_transmitter.WarninWatchTime2 = dtKansiEnd.Value;
            // The monitored weekdays are packed into one bit field. Sunday adds 1, Monday 2,
            // Tuesday 4, Wednesday 8, Thursday 16, then Friday and Saturday add the FRIDAY and
            // SATURDAY constants. Example: Sunday plus Tuesday gives 1 + 4 = 5.
            _day = 0;
            if (chkSunday.Checked)
            {
                _day += 1;
            }
            if (chkMonday.Checked)
            {
                _day += 2;
            }
            if (chkTuesday.Checked)
            {
                _day += 4;
            }
            if (chkWednesday.Checked)
            {
                _day += 8;
            }
            if (chkThursday.Checked)
            {
                _day += 16;
            }
            if (chkFriday.Checked)
            {
                _day += FRIDAY;
            }
            if (chkSaturday.Checked)
            {
                _day += SATURDAY;
            }
            m_transmitter.WarningWatchWeek = _day;
            m_transmitter.WatchAlways = rdoWatchAlways.Checked;
        }

        /// <summary>
        /// An empty string maps to the DummyData marker, which the rest of the form treats as "no
        /// value". Anything else must parse as a float or Convert.ToSingle throws.
        /// </summary>
        private float TextWarning(string text)
        {
            if (text == string.Empty) return ModbusCommand.DummyData;
            else return Convert.ToSingle(text);
        }

        /// <summary>
        /// ウェイト　LANver
        /// </summary>
        /// <param name="_transmitter"></param>
        /// <param name="isread"></param>
        /// <returns></returns>
        private bool FlagWaitLAN(TransmitterData _transmitter, bool isread)
        {
            // Picks the progress bar's full-scale time in seconds from m_terminallevel. Levels 1
            // to 7 each have their own value, and any other level keeps 3. The value only scales
            // the bar: it does not end the wait.
            int _Waittime = 3;
            switch (m_terminallevel)
            {
                case 1:
                    _Waittime = 223;
                    break;
                case 2:
                    _Waittime = 418;
                    break;
                case 3:
                    _Waittime = 504;
                    break;
                case 4:
                    _Waittime = 589;
                    break;
                case 5:
                    _Waittime = 730;
                    break;
                case 6:
                    _Waittime = 815;
                    break;
                case 7:
                    _Waittime = 900;
                    break;
            }

            // Two clocks run here. st counts only from the moment the transmitter reports the
            // transfer has begun and drives the progress bar. st2 runs from entry and aborts the
            // whole wait after WAITMAX seconds (one hour).
            const int WAITMAX = 3600;                               //最大
            int _waitTime;
            System.Diagnostics.Stopwatch st;
            System.Diagnostics.Stopwatch st2;
            st = new System.Diagnostics.Stopwatch();
            st2 = new System.Diagnostics.Stopwatch();

            //プログレスバー初期化
            this.progSetting.Maximum = _Waittime;
            this.progSetting.Minimum = 0;
            this.progSetting.Value = 0;
            this.progSetting.Step = 1;
            st2.Start();
            // ElapsedMilliseconds / 1000 is never negative, so this condition always holds. The
            // loop ends only through the break on completion or one of the returns.
            while ((_waitTime = (int)(st.ElapsedMilliseconds / 1000)) >= 0)
            {
                // dtUserTimeOut is refreshed on every pass, so the time stored there keeps
                // tracking the present for as long as the wait runs.
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                // Once st passes _Waittime the bar stops moving but the wait continues. Example:
                // with level 1 the bar fills at 223 s and stays full until the transfer ends.
                if (_waitTime <= _Waittime && _waitTime >= 0)
                {
                    progSetting.Value = _waitTime;
                }
                // On the one-hour limit the status shows a timeout. After a read, the settings
                // panel and Write stay disabled because no valid data arrived. After a write, the
                // panel is re-enabled so the user can retry.
                if ((int)(st2.ElapsedMilliseconds / 1000) > WAITMAX)
                {
                    ComStatus(StatusCom.COMTIMEOUT);
                    progSetting.Value = 0;
                    btnCancel.Enabled = true;
                    btnCancel.Text = "ツリーに戻る";
                    //条件付き成功
                    if (isread)
                    {
                        this.pnALL.Enabled = false;
                        btnWrite.Enabled = false;
                        btnRead.Enabled = true;
                    }
                    else
                    {
                        this.pnALL.Enabled = true;
                        btnWrite.Enabled = true;
                        btnRead.Enabled = true;
                    }
                    return false;
                }
                if (isread)
                {
                    // Calling Start on a running Stopwatch has no effect, so repeating this on
                    // each pass while IsSettingRead is set does not reset the progress time.
                    if (_transmitter.Status.IsSettingRead)
                    {
                        st.Start();
                        ComStatus(StatusCom.COMMUNICATION);
                    }
                    if (_transmitter.Status.IsSettingReadStart)
                    {
                        // The start flag is cleared as soon as it is seen, so one completion
                        // signal is handled once. The timeout flag then decides success or
                        // failure.
                        _transmitter.Status.IsSettingReadStart = false;
                        if (!_transmitter.Status.IsSettingReadTimeout)
                        {
                            ComStatus(StatusCom.READ);
                            break;
                        }
                        else
                        {
                            ComStatus(StatusCom.COMTIMEOUT);
                            progSetting.Value = 0;
                            pnALL.Enabled = false;
                            btnWrite.Enabled = false;
                            btnRead.Enabled = true;
                            return false;
                        }
                    }
                }
                else
                {
                    if (_transmitter.Status.IsSettingWrite)
                    {
                        st.Start();
                        ComStatus(StatusCom.COMMUNICATION);
                    }
                    if (_transmitter.Status.IsSettingWriteStart)
                    {
                        _transmitter.Status.IsSettingWriteStart = false;
                        if (!_transmitter.Status.IsSettingWriteTimeout)
                        {
                            ComStatus(StatusCom.WRITE);
                            break;
                        }
                        else
                        {
                            // ComStatus disables pnALL for a timeout. pnALL must be re-enabled
                            // after that call, not before, or the panel would stay locked.
                            ComStatus(StatusCom.COMTIMEOUT);
                            progSetting.Value = 0;
                            pnALL.Enabled = true;
                            btnWrite.Enabled = true;
                            btnRead.Enabled = true;
                            return false;
                        }
                    }
                }
                // m_cancel and m_systemShutdown are set outside this loop. They can only be seen
                // because Application.DoEvents below lets button clicks and other messages run
                // between polls.
                if (m_cancel || m_systemShutdown)
                {
                    st.Stop();
                    if (isread)
                    {
                        _transmitter.Status.IsSettingRead = false;
                        // On cancel the in-progress flag is cleared and the event time is still
                        // written through m_dbthread for m_Receiver, as on success.
                        this.m_dbthread.UpdateSettingReadEventTimeThread(m_Receiver);
                    }
                    else
                    {
                        _transmitter.Status.IsSettingWrite = false;
                        this.m_dbthread.UpdateSettingWriteEventTimeThread(m_Receiver);
                    }
                    return false;
                }
                // DoEvents keeps the form responsive during the wait, and the 10 ms sleep limits
                // how fast the flags are polled.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            st.Stop();
            if (isread)
                this.m_dbthread.UpdateSettingReadEventTimeThread(m_Receiver);
            else
                this.m_dbthread.UpdateSettingWriteEventTimeThread(m_Receiver);
            // On success the bar is forced to full, even if the transfer finished before the
            // estimated time.
            progSetting.Value = _Waittime;
            return true;
        }
        //GPRS
        /// <summary>
        /// ウェイトタイマー
        /// </summary>
        /// <param name="_transmitter"></param>
        /// <param name="isread"></param>
        /// <returns></returns>
        private bool FlagWait(TransmitterData _transmitter, bool isread)
        {
            // Same full-scale table as the LAN wait, except for levels 1 and 2, with 3 for any
            // other level.
            int _Waittime = 3;
            switch (m_terminallevel)
            {
                case 1:
                    _Waittime = 113;
                    break;
                case 2:
                    _Waittime = 363;
                    break;
                case 3:
                    _Waittime = 504;
                    break;
                case 4:
                    _Waittime = 589;
                    break;
                case 5:
                    _Waittime = 730;
                    break;
                case 6:
                    _Waittime = 815;
                    break;
                case 7:
                    _Waittime = 900;
                    break;
            }

            const int WAITMAX = 3600;                               //最大
            // The wait is a small state machine. In STOP it waits for IsSettingRead to rise, which
            // starts the progress clock. In READ it waits for that flag to fall again without a
            // timeout. READ_OK ends the loop.
            const int STOP = 0, READ = 1, READ_OK = 2;   //判定用
            int _waitTime;
            int _index = 0;
            System.Diagnostics.Stopwatch st;
            System.Diagnostics.Stopwatch st2;
            st = new System.Diagnostics.Stopwatch();
            st2 = new System.Diagnostics.Stopwatch();

            //プログレスバー初期化
            this.progSetting.Maximum = _Waittime;
            this.progSetting.Minimum = 0;
            this.progSetting.Value = 0;
            this.progSetting.Step = 1;
            st2.Start();
            while ((_waitTime = (int)(st.ElapsedMilliseconds / 1000)) >= 0)
            {
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                if (_waitTime <= _Waittime && _waitTime >= 0)
                {
                    progSetting.Value = _waitTime;
                }
                // Same one-hour limit on st2 as the LAN wait, with the same button states for read
                // and write.
                if ((int)(st2.ElapsedMilliseconds / 1000) > WAITMAX)
                {
                    ComStatus(StatusCom.COMTIMEOUT);
                    progSetting.Value = 0;
                    btnCancel.Enabled = true;
                    btnCancel.Text = "ツリーに戻る";
                    //条件付き成功
                    if (isread)
                    {
                        this.pnALL.Enabled = false;
                        btnWrite.Enabled = false;
                        btnRead.Enabled = true;
                    }
                    else
                    {
                        this.pnALL.Enabled = true;
                        btnWrite.Enabled = true;
                        btnRead.Enabled = true;
                    }
                    return false;
                }
                switch (_index)
                {
                    case STOP:      //データ要求
                        // Both read and write calls advance on the IsSettingRead flags; isread
                        // only changes the final status text and the button states on failure.
                        if (_transmitter.Status.IsSettingRead)
                        {
                            st.Start();
                            ComStatus(StatusCom.COMMUNICATION);
                            _index = READ;
                        }
                        break;
                    case READ:      //転送中以外
                        // A timeout reported during the transfer ends the wait with the same
                        // screen state as the one-hour limit.
                        if (_transmitter.Status.IsSettingReadTimeout)
                        {
                            ComStatus(StatusCom.COMTIMEOUT);
                            progSetting.Value = 0;
                            btnCancel.Enabled = true;
                            btnCancel.Text = "ツリーに戻る";
                            //条件付き成功
                            if (isread)
                            {
                                this.pnALL.Enabled = false;
                                btnWrite.Enabled = false;
                                btnRead.Enabled = true;
                            }
                            else
                            {
                                this.pnALL.Enabled = true;
                                btnWrite.Enabled = true;
                                btnRead.Enabled = true;
                            }
                            return false;
                        }
                        //データ転送終了
                        if (!_transmitter.Status.IsSettingRead && !_transmitter.Status.IsSettingReadTimeout)
                        {
                            if (isread)
                                ComStatus(StatusCom.READ);
                            else
                                ComStatus(StatusCom.WRITE);
                            _index = READ_OK;
                        }
                        break;
                }
                if (_index == READ_OK)
                {
                    break;
                }
                else if (m_cancel || m_systemShutdown)
                {
                    st.Stop();
                    _transmitter.Status.IsSettingRead = false;
                    return false;
                }
                else
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            // On success the bar is set to full and the cancel button becomes the way back to the
            // tree.
            st.Stop();
            progSetting.Value = _Waittime;
            this.btnCancel.Text = "ツリーに戻る";
            this.btnCancel.Enabled = true;
            return true;
        }

        /// <summary>
        /// 通信結果状態を色付で表示
        /// </summary>
        /// <param name="index">通信状態</param>
        private void ComStatus(StatusCom index)
        {
            // Sets the status label's text and colour for each communication state. COMTIMEOUT
            // also disables the settings panel, and CANCEL also resets the form for another
            // attempt.
            switch (index)
            {
                case StatusCom.COMMUNICATION:
                    lblStatus.Text = "通信中";
                    lblStatus.BackColor = Color.Orange;
                    break;
                case StatusCom.COMTIMEOUT:
                    lblStatus.Text = "通信タイムアウト";
                    lblStatus.BackColor = Color.Yellow;
                    pnALL.Enabled = false;
                    break;
                case StatusCom.WAIT:
                    lblStatus.Text = "通信待機中";
                    lblStatus.BackColor = Color.White;
                    break;
                case StatusCom.READ:
                    lblStatus.Text = "読込完了";
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
                case StatusCom.WRITE:
                    lblStatus.Text = "書込完了";
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
                case StatusCom.COMERROR:
                    lblStatus.Text = "通信エラー";
                    lblStatus.BackColor = Color.Red;
                    break;
                case StatusCom.CANCEL:
                    // m_cancel is reset here so the next wait loop does not see the old request
                    // and stop at once.
                    m_cancel = false;
                    btnRead.Enabled = true;
                    btnCancel.Text = "ツリーに戻る";
                    lblStatus.Text = "キャンセル";
                    progSetting.Value = 0;
                    lblStatus.BackColor = Color.Yellow;
                    break;
                // Any state without its own case blanks the label on a white background.
                default:
                    lblStatus.Text = string.Empty;
                    lblStatus.BackColor = Color.White;
                    break;
            }
        }

        /// <summary>
        /// 送信器設定情報が書き変わりますがよろしいですか？
        /// </summary>
        /// <returns></returns>
        private bool SamplingPointCheck()
        {
            // Returns true only when the user confirms. An empty sampling choice stops the
            // operation with a notice.
            if (cmbSampling.Text != string.Empty)
            {
                // A sampling interval different from m_initsmapling gets a stronger warning that
                // recorded data will be reset. An unchanged interval still asks for a general
                // confirmation.
                if (cmbSampling.Text != m_initsmapling)
                {
                    if (this.m_msg.MessageShowDefault1(this, "収録間隔が変更されています。\n収録データが初期化されますがよろしいですか？", "送信器設定", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
                else
                {
                    if (this.m_msg.MessageShowDefault1(this, "送信器設定情報が書き変わりますがよろしいですか？", "送信器設定", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            else
            {
                this.m_msg.MessageShowDefault1(this, "収録間隔が選択されていません。", "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            #region 22310 湿度小数点 追加
            // For types 6 and 22, a humidity decimal position that differs from channel 0's stored
            // Decimal needs one more confirmation, since recorded data is also reset. The two are
            // compared as text, so "1" against 1 matches.
            if ((this.m_transmitter.Type == 6) || (this.m_transmitter.Type == 22))
            {
                CHData[] _chs = m_transmitter.GetChs();
                if (cmbDecimal.Text != _chs[0].Decimal.ToString())
                {
                    if (this.m_msg.MessageShowDefault1(this, "湿度小数点位置が変更されています。\n収録データが初期化されますがよろしいですか？", "送信器設定", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 警報値 - 警報値
        /// </summary>
        /// <returns></returns>
        private bool WarningDataCheck()
        {
            // Checks that alarm levels on each channel are ordered HiHi > Hi > Low > LowLow,
            // comparing only pairs whose checkboxes are both on. All conflicts are gathered into
            // one message before returning false.
            ucCH[] _ucCH;

            string[] _warningMessage;
            // In all-mode the two voltage/scaling channels are checked as well, and the message
            // names each channel by its quantity instead of CH1/CH2.
            if (!m_isAllMode)
            {
                _ucCH = new ucCH[] { ucCH1, ucCH2 };
                _warningMessage = new string[] { "CH1", "CH2" };
            }
            else
            {
                _ucCH = new ucCH[] { ucCH1, ucCH2, ucCHVolt1, ucCHVolt2 };
                _warningMessage = new string[] { "温度", "湿度", "電圧", "スケーリング値" };
            }

            string _msg = string.Empty;
            for (int i = 0; i < _ucCH.Length; i++)
            {
                // Disabled channel controls are skipped entirely, whatever their checkboxes show.
                if (_ucCH[i].Enabled == false)
                {
                    continue;
                }
                bool _flag = false;
                //HiHi - Hi
                if (_ucCH[i].chkHiHi.Checked && _ucCH[i].chkHi.Checked)
                {
                    // Equal values count as a conflict: HiHi 50 with Hi 50 is reported, while 50.1
                    // over 50 passes.
                    if (Convert.ToDouble(_ucCH[i].txtHiHi.Text) <= Convert.ToDouble(_ucCH[i].txtHi.Text))
                        _flag = true;
                }
                //Low - LowLow
                if (_ucCH[i].chkLow.Checked && _ucCH[i].chkLowLow.Checked)
                {
                    if (Convert.ToDouble(_ucCH[i].txtLow.Text) <= Convert.ToDouble(_ucCH[i].txtLowLow.Text))
                        _flag = true;
                }
                //HiHi - Low
                if (_ucCH[i].chkHiHi.Checked && _ucCH[i].chkLow.Checked)
                {
                    if (Convert.ToDouble(_ucCH[i].txtHiHi.Text) <= Convert.ToDouble(_ucCH[i].txtLow.Text))
                        _flag = true;
                }
                //HiHi - LowLow
                if (_ucCH[i].chkHiHi.Checked && _ucCH[i].chkLowLow.Checked)
                {
                    if (Convert.ToDouble(_ucCH[i].txtHiHi.Text) <= Convert.ToDouble(_ucCH[i].txtLowLow.Text))
                        _flag = true;
                }
                //Hi - Low
                if (_ucCH[i].chkHi.Checked && _ucCH[i].chkLow.Checked)
                {
                    if (Convert.ToDouble(_ucCH[i].txtHi.Text) <= Convert.ToDouble(_ucCH[i].txtLow.Text))
                        _flag = true;
                }
                //Hi - LowLow
                if (_ucCH[i].chkHi.Checked && _ucCH[i].chkLowLow.Checked)
                {
                    if (Convert.ToDouble(_ucCH[i].txtHi.Text) <= Convert.ToDouble(_ucCH[i].txtLowLow.Text))
                        _flag = true;
                }

                if (_flag)
                {
                    // Each bad channel adds one line, however many of its pairs conflict.
                    _msg = _msg + _warningMessage[i] + "の設定警報値に矛盾があります\n";
                }
            }

            if (_msg != string.Empty)
            {
                this.m_msg.MessageShowDefault1(this, _msg, "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定正当性
        /// </summary>
        /// <returns></returns>
        private bool DataCheck()
        {
            // Range-checks the alarm, deviation, offset and count inputs of the first two
            // channels. It returns false at the first value out of range without showing a
            // message; the caller decides what to tell the user.
            double _maxValue = 0;
            double _minValue = 0;
            double _maxDevValue = 0;
            double _minDevValue = 0;
            ucCH[] _ucCH;

            _ucCH = new ucCH[] { ucCH1, ucCH2 };
            bool _checkOffset = true;

            for (int i = 0; i < _ucCH.Length; i++)
            {
                // Types 5 and 21 take their limits from the scaling settings. Other types use
                // fixed limits chosen by the unit label.
                switch (m_transmitter.Type)
                {
                    //本体スケーリング
                    case 5:
                    case 21:

                        // A volt channel 0 on these types gets fixed ±9.999 limits and a 0.002 to
                        // 2 deviation range. The offset check is also switched off. _checkOffset
                        // is never set back to true, so channel 1 skips it as well.
                        if (_ucCH[i].lblunit1.Text == "V" && i == 0)
                        {
                            _maxValue = 9.999;
                            _minValue = -9.999;
                            _maxDevValue = 2;
                            _minDevValue = 0.002;
                            _checkOffset = false;
                            break;
                        }

                        decimal _coefficientA = Convert.ToDecimal(this.lblSpan.Text);
                        decimal _coefficientB = Convert.ToDecimal(this.lblZero.Text);

                        double[] _alarmlimit;
                        // ScalingAlarmLimit returns its bounds in the order minimum, maximum,
                        // minimum deviation, maximum deviation, as the indices below read them.
                        _alarmlimit = this.ScalingAlarmLimit(_coefficientA, _coefficientB, this.txty1.pDecimalLength);

                        _minValue = _alarmlimit[0];
                        _maxValue = _alarmlimit[1];
                        _minDevValue = _alarmlimit[2];
                        _maxDevValue = _alarmlimit[3];
                        break;

                    default:

                        // Fixed ranges: ℃ accepts -200 to 2000 with deviation 0.2 to 20. %RH
                        // accepts 0 to 100 with deviation 2 to 20. Any other unit accepts ±30000
                        // with deviation 0.2 to 20.
                        switch (_ucCH[i].lblunit1.Text)
                        {
                            case "℃":
                                _maxValue = 2000;
                                _minValue = -200;
                                _maxDevValue = 20;
                                _minDevValue = 0.2;
                                break;
                            case "%RH":
                                _maxValue = 100;
                                _minValue = 0;
                                _maxDevValue = 20;
                                _minDevValue = 2;
                                break;
                            default:
                                _maxValue = 30000;
                                _minValue = -30000;
                                _maxDevValue = 20;
                                _minDevValue = 0.2;
                                break;
                        }
                        break;
                }

                //HiHi
                if (_ucCH[i].chkHiHi.Checked)
                {
                    // Bounds are inclusive: with ℃, a HiHi of exactly 2000 passes and 2000.1
                    // fails.
                    if (Convert.ToDouble(_ucCH[i].txtHiHi.Text) > _maxValue || Convert.ToDouble(_ucCH[i].txtHiHi.Text) < _minValue)
                    {
                        return false;
                    }
                }
                //Hi
                if (_ucCH[i].chkHi.Checked)
                {
                    if (Convert.ToDouble(_ucCH[i].txtHi.Text) > _maxValue || Convert.ToDouble(_ucCH[i].txtHi.Text) < _minValue)
                    {
                        return false;
                    }
                }
                //Low
                if (_ucCH[i].chkLow.Checked)
                {
                    if (Convert.ToDouble(_ucCH[i].txtLow.Text) > _maxValue || Convert.ToDouble(_ucCH[i].txtLow.Text) < _minValue)
                    {
                        return false;
                    }
                }
                if (_ucCH[i].chkLowLow.Checked)
                {
                    if (Convert.ToDouble(_ucCH[i].txtLowLow.Text) > _maxValue || Convert.ToDouble(_ucCH[i].txtLowLow.Text) < _minValue)
                    {
                        return false;
                    }
                }
                //Up偏差
                if (_ucCH[i].chkUpDev.Checked)
                {
                    if (Convert.ToDouble(_ucCH[i].txtUpDev.Text) > _maxDevValue || Convert.ToDouble(_ucCH[i].txtUpDev.Text) < _minDevValue)
                    {
                        return false;
                    }
                }
                //Down偏差
                if (_ucCH[i].chkDownDev.Checked)
                {
                    // The down-deviation is checked as the positive number typed, before
                    // SetTransmitter negates it.
                    if (Convert.ToDouble(_ucCH[i].txtDownDev.Text) > _maxDevValue || Convert.ToDouble(_ucCH[i].txtDownDev.Text) < _minDevValue)
                    {
                        return false;
                    }
                }
                //教正値
                if (_checkOffset)
                {
                    // The offset must lie within ±10 inclusive.
                    if (Convert.ToDouble(_ucCH[i].txtOffset.Text) > 10 || Convert.ToDouble(_ucCH[i].txtOffset.Text) < -10)
                    {
                        return false;
                    }
                }
                //検証値
                if (_ucCH[i].numWarningNum.Value > 10)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// スケーリングの小数点位置を求める
        /// </summary>
        /// <param name="price">桁</param>
        /// <returns>小数点位置</returns>
        private Int16 GetPrecision(decimal price)
        {
            // Counts digits after the decimal point once trailing zeros are dropped. For 1.2500,
            // "1.2500" becomes "1.25", the point is at index 1, and "25" gives 2. A whole number
            // such as 100 has no point and gives 0. The string comes from the current culture's
            // ToString.
            string strPrice = price.ToString().TrimEnd('0');
            int precision = strPrice.IndexOf('.');
            return precision == -1 ? (Int16)0 : (Int16)strPrice.Substring(precision + 1).Length;
        }

        /// <summary>
        /// データ読み込み時に通信エラー
        /// </summary>
        private void WriteComError()
        {
            // Shows a communication error and re-enables Write and Cancel so the user can try
            // again or leave.
            ComStatus(StatusCom.COMERROR);
            this.btnWrite.Enabled = true;
            this.btnCancel.Enabled = true;
        }

        /// <summary>
        /// データ無効
        /// </summary>
        /// <param name="data">データ</param>
        /// <returns></returns>
        private bool InvalidData(double data)
        {
            // Returns false only when data equals -32765 and true for every other value. The int
            // is converted exactly to double for the comparison.
            int _invalid_1_2 = -32765;
            if (data == _invalid_1_2)
                return false;
            else
                return true;
        }
    }
}

/*
 * Fills the transmitter settings form from a TransmitterData object and writes the edited settings
 * back over LAN. SetControl loads the name and group from m_PC.TbTrn and fills each channel
 * control's alarm bounds and values; it uses Warningtext to turn stored floats into text with the
 * channel's decimal places. TransmitterSettingLANWrite validates the form and snapshots the
 * current settings into m_backTransmitter. It then waits out any running read, sends the data and
 * a write trigger through p_ComMdTCPIP, and waits on FlagWaitLAN for the result. The flags
 * m_iswritetimeout, m_issettingwrite, m_cancel and m_closeform carry state between repeated write
 * attempts and the rest of the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrinoFen.ctl;

namespace PrinoFen
{
    /// <summary>
    /// 送信器設定
    /// </summary>
    public partial class frmTransmitterSetting : ctl.ChildForm
    {
        #region 無線設定書込関数
        /// <summary>
        /// 無線設定書込関数
        /// </summary>
        private void TransmitterSettingLANWrite()
        {
            // The scaling range checks run only when scaling is enabled. Any failed check stops
            // the write before any control or flag is changed.
            if (chkScaling.Checked)
            {
                if (!ABlimit())
                {
                    return;
                }

                if (!ScalingDatalimit())
                {
                    return;
                }
            }

            if (!WarningDataCheck())
            {
                return;
            }

            if (!SamplingPointCheck())
            {
                return;
            }

            // Only this last check shows its message here. The earlier checks return without a
            // message from this method.
            if (!DataCheck())
            {
                m_msg.MessageShowDefault1(this, "設定するパラメーターに矛盾があります。\r\nパラメーターを確認してください。", "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The snapshot is skipped after a timed-out write. m_backTransmitter then keeps the
            // values from before that attempt, so the change log still compares against the last
            // confirmed settings rather than the half-sent ones.
            if (!m_iswritetimeout)
            {
                m_backTransmitter = m_transmitter.Clone();
            }

            // From here the form is in write mode, and the cancel button is relabelled so that it
            // aborts the wait loop below.
            m_issettingwrite = true;
            btnCancel.Text = "キャンセル";
            // SetTransmitter runs before the change check, so the comparison sees m_transmitter as
            // it stands after this call. The resulting text is reused in every log entry below:
            // cancel, timeout and success.
            SetTransmitter();
            var settingChangedLog = string.Empty;

            //送信器の設定変更をチェック後、ログの文言を作成
            settingChangedLog = TransmitterSettingChangeCheck(m_backTransmitter, m_transmitter);

            // The inputs and the read/write buttons are locked for the whole exchange. Only the
            // cancel, timeout and success paths re-enable some of them.
            pnALL.Enabled = false;
            btnRead.Enabled = false;
            btnWrite.Enabled = false;

            progSetting.Value = 0;
            ComStatus(StatusCom.WAIT);

            m_closeform = false;

            LogDataDb log = new LogDataDb();

            // Polls every 10 ms while a settings read is still flagged on the transmitter. The
            // user timeout stamp is refreshed on each pass, and DoEvents keeps the form processing
            // messages, so m_cancel can be seen as true inside the loop.
            while (m_transmitter.Status.IsSettingRead)
            {
                // On cancel, only the panel and the write button are re-enabled, and a cancel
                // entry with the pending change text is logged before returning.
                if (m_cancel)
                {
                    ComStatus(StatusCom.CANCEL);
                    pnALL.Enabled = true;
                    btnWrite.Enabled = true;

                    btnCancel.Text = "ツリーに戻る";
                    log.InsertOperationHistory(m_user.UserID,//ユーザーID
                                               m_user.FullName,//ユーザー氏名
                                               "送信器設定",
                                               "送信器ID：「" + m_transmitter.ID.ToString("X") + "」" +
                                               " 設定変更 キャンセル",
                                               m_data.User.Comment,
                                               "送信器名称：「" + pName + "」\r\n" + settingChangedLog);
                    return;
                }
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }

            // If the receiver cannot be reserved, the method returns with the panel still disabled
            // and no log entry. Only the cancel button is made usable again.
            if (!p_MenuForm.ComWait(m_Receiver))
            {
                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
                return;
            }
            // ret is declared outside the try so that the finally block can tell whether a step
            // reported an error.
            string ret = string.Empty;
            ReceiverData recv = m_Receiver;

            try
            {
                ret = string.Empty;

                // Each call returns an empty string on success. Any non-empty text returns at
                // once, but the finally block still closes the port, shows the text and reports
                // it, and the method then ends without waiting on the flag.
                m_transmitter.Status.IsSettingWriteStart = false;
                ret = p_ComMdTCPIP.TcpPortOpen();
                if (ret != string.Empty)
                {
                    return;
                }

                ret = p_ComMdTCPIP.TransmitterDataWrite(m_transmitter);
                if (ret != string.Empty)
                {
                    return;
                }

                ret = p_ComMdTCPIP.SettingWriteTrigger(m_transmitter.ID);
                if (ret != string.Empty)
                {
                    return;
                }

                // Status is read for every transmitter array of the receiver, not only the one
                // being written.
                TransmitterData[] trans = recv.Transmitter;
                ret = p_ComMdTCPIP.StatusRead(trans);
                if (ret != string.Empty)
                {
                    return;
                }
                
                // This flag is set only when all four steps succeed, and it is cleared again right
                // after the finally block.
                p_MenuForm.p_IsTerminalFlagRead = true;
            }
            catch (Exception ex)
            {
                // An exception is only logged. ret may still be empty then, so no message is shown
                // and execution continues into FlagWaitLAN below.
                m_debug.DebugLog("送信器データ書き込み", ex);
            }
            finally
            {
                // The port is closed and the receiver released on every path out of the try,
                // pairing the ComWait call above.
                p_ComMdTCPIP.TcpPortClose();
                if (ret != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "送信器設定値読み込みに失敗しました。\r\n" + ret, "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    p_MenuForm.WatchComErrorLAN(recv, ret);
                }

                p_MenuForm.ComEnd(m_Receiver);
            }

            p_MenuForm.p_IsTerminalFlagRead = false;

            // A false result means either the user cancelled or the wait timed out. Each case gets
            // its own log entry, and both end with the cancel button relabelled and write mode
            // cleared.
            if (!FlagWaitLAN(m_transmitter, false))
            {
                if (m_cancel)
                {
                    ComStatus(StatusCom.CANCEL);
                    pnALL.Enabled = true;
                    btnWrite.Enabled = true;

                    log.InsertOperationHistory(m_user.UserID,//ユーザーID
                                               m_user.FullName,//ユーザー氏名
                                               "送信器設定",
                                               "送信器ID：「" + m_transmitter.ID.ToString("X") + "」" +
                                               " 設定変更 キャンセル",
                                               m_data.User.Comment,
                                               "送信器名称：「" + pName + "」\r\n" + settingChangedLog);
                }
                //タイムアウトの場合は、書込データが読み込めない状態となるため、ユーザーに注意喚起する
                else
                {
                    // On timeout, m_iswritetimeout is set to true. The next write attempt then
                    // keeps the old m_backTransmitter instead of snapshotting the unconfirmed
                    // values.
                    log.InsertOperationHistory(m_user.UserID,//ユーザーID
                                               m_user.FullName,//ユーザー氏名
                                               "送信器設定",
                                               "送信器ID：「" + m_transmitter.ID.ToString("X") + "」" +
                                               " 設定変更 タイムアウト",
                                               m_data.User.Comment,
                                               "送信器名称：「" + pName + "」\r\n" + settingChangedLog);


                    m_msg.MessageShowDefault1(this, "無線通信がタイムアウトしました。\n設定が書き込まれない可能性があります。", "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    p_MenuForm.p_IsTerminalFlagRead = false;
                    m_iswritetimeout = true;
                }

                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";

                m_issettingwrite = false;
                return;
            }

            // Reaching here means the flag wait succeeded, so the next write will take a fresh
            // snapshot again.
            m_iswritetimeout = false;
            // For types 5 and 21, the scaling unit and the x1/x2 inputs are stored in the
            // database. The transmitter table is then reread so m_PC.TbTrn matches.
            // Convert.ToSingle throws on text that does not parse as a number.
            if (m_transmitter.Type == 5 ||
                m_transmitter.Type == 21)
            {
                log.UpdateTransmitterUnit(m_transmitter.ID, txtScalingUnit.Text);
                log.UpdateScaring(m_transmitter.ID, Convert.ToSingle(txtx1.Text), Convert.ToSingle(txtx2.Text));

                m_PC.TbTrn = p_DBThread.ReadTransmitterDataThread();
            }
            
            //条件変更時にログに記入
            
            if (settingChangedLog != string.Empty)
            {
                // A success entry is logged only when the change check found differences, so an
                // unchanged write leaves no history entry.
                log.InsertOperationHistory(m_user.UserID,//ユーザーID
                                           m_user.FullName,//ユーザー氏名
                                           "送信器設定",
                                           "送信器ID：「" + m_transmitter.ID.ToString("X") + "」" +
                                           " 設定変更",
                                           m_data.User.Comment,
                                           "送信器名称：「" + pName + "」\r\n" + settingChangedLog);
            }

            // The written sampling text becomes the new baseline, replacing the one SetControl
            // stored at load time.
            m_initsmapling = m_transmitter.Sampling.Text;

            m_issettingwrite = false;
            btnCancel.Enabled = true;
            btnCancel.Text = "ツリーに戻る";

            pnALL.Enabled = true;
            btnRead.Enabled = true;
            btnWrite.Enabled = true;
            m_isTreeupdate = true;

            // m_closeform is true only after a fully successful write. Every early return leaves
            // it false, as set before the exchange began.
            m_closeform = true;


        }

        #endregion

        #region 制御設定

        /// <summary>
        /// 画面の設定を行う
        /// </summary>
        /// <param name="transmitter">送信器のデータ TransmitterData型</param>
        private void SetControl(TransmitterData transmitter)
        {
            // The handlers are added on each call, with no matching removal in this method.
            dtKansiStart.LostFocus += dtKansiStart_LostFocus;
            dtKansiEnd.LostFocus += dtKansiEnd_LostFocus;

            // Looks up this transmitter's row by its decimal ID. The name is taken only when not
            // null, and the group fields are read only when a row exists.
            PrinoFen.ds.dsLogData.送信器設定Row[] row = (PrinoFen.ds.dsLogData.送信器設定Row[])m_PC.TbTrn.Select("送信器ID  = '" + transmitter.ID.ToString() + "'");
            if (row.Length != 0)
            {
                if (row[0]["送信器名称"] != DBNull.Value)
                {
                    pName = row[0].送信器名称;
                }
                // The group number is 1-based, so group 1 maps to m_group[0] and supplies both the
                // label text and its colour.
                pGroup = m_group[row[0].グループ番号 - 1].GroupName;
                lblGroup.BackColor = m_group[row[0].グループ番号 - 1].GroupColor;
            }

            this.pID = transmitter.ID;

            cmbSyuroku.Text = transmitter.Syuroku;
            m_transmitter.Sampling = transmitter.Sampling;
            cmbSampling.Text = transmitter.Sampling.Text;
            // The sampling text loaded here is the baseline that the write method later replaces
            // after a successful write.
            m_initsmapling = transmitter.Sampling.Text;
            //CHに表示する番号設定

            ucCH[] uc = { ucCH1, ucCH2, ucCHVolt1, ucCHVolt2 };

            // uc maps channel index 0 to 3 onto the four channel controls, and the loop below
            // fills the first ChNum of them.
            CHData[] ch;
            ch = transmitter.GetChs();

            // 熱電対２点以下の場合、熱電サーモメーター設定を隠す
            if (transmitter.ChNum < 2 && !m_isAllMode)
            {
                // Row 3 of the selector is hidden for single-channel transmitters unless the
                // all-in-one mode is active.
                dgvSelect.Rows[3].Visible = false;
            }

            //全て揃っている送信器はO.METタブとミリアンペア式; O.LTHタブのみ追加、
            if (m_isAllMode)
            {
                // In all-in-one mode, rows 1, 4 and 5 are forced visible, and the offset input of
                // the second voltage control is hidden.
                dgvSelect.Rows[1].Visible = true;//O.MET
                dgvSelect.Rows[4].Visible = true;//ミリアンペア抵抗式
                dgvSelect.Rows[5].Visible = true;//ミリアンペア式
                //O.MET非表示
                ucCHVolt2.lblOffset.Visible = false;
                ucCHVolt2.txtOffset.Visible = false;
                ucCHVolt2.lblOffsetunit.Visible = false;
            }

            // Each pass picks alarm limits (maxnum, minnum), deviation limits (downdevMin,
            // downdevMax) and offset limits (addMax, upDown) for the channel. It then applies them
            // to that channel's control. Limits left at 0 give a range of 0 to 0.
            for (short i = 0; i < transmitter.ChNum; i++)
            {

                double maxnum = 0;
                double minnum = 0;
                double downdevMax = 0;
                double downdevMin = 0;
                double upDown = 0;
                double addMax = 0;

                // decimal power
                double decimalPower = Math.Pow(10, ch[i].Decimal);

                // This branch covers types 5 and 21, and channels 2 and 3 in all-in-one mode. A
                // voltage channel at index 0 or 2 gets fixed limits; any other channel here is set
                // up for scaling.
                if (transmitter.Type == 5 ||
                    transmitter.Type == 21 ||
                    (m_isAllMode && (i == 2 || i == 3)))
                {
                    if (ch[i].Unit == "V" && (i == 0 || i == 2))
                    {
                        // Voltage channels allow -9.999 to 9.999, deviations from 0.002 to 2, and
                        // an offset from -1 to 1.
                        maxnum = 9.999;
                        minnum = -9.999;
                        downdevMax = 2;
                        downdevMin = 0.002;
                        upDown = 1;
                        addMax = -1;
                    }
                    else
                    {
                        dgvSelect.Rows[1].Visible = true;//O.MET
                        // The preheat index always comes from channel 0. A stored value beyond the
                        // combo's item count falls back to index 0.
                        if (ch[0].Preheat < cmbPreheat.Items.Count)
                        {
                            cmbPreheat.SelectedIndex = ch[0].Preheat;
                        }
                        else
                        {
                            cmbPreheat.SelectedIndex = 0;
                        }
                        cmbScalingDecimal.SelectedIndex = ch[i].Decimal;

                        chkLowLimit.Checked = ch[0].LowerLimitZero;
                        if (!m_isAllMode)
                        {
                            //O.MET非表示
                            ucCH2.lblOffset.Visible = false;
                            ucCH2.txtOffset.Visible = false;
                            ucCH2.lblOffsetunit.Visible = false;
                        }
                        txtScalingUnit.Text = ch[i].Unit;
                        lblScalingUnit1.Text = txtScalingUnit.Text;
                        lblScalingUnit2.Text = txtScalingUnit.Text;

                        ds.dsLogData.スケーリング設定DataTable t = new PrinoFen.ds.dsLogData.スケーリング設定DataTable();
                        LogDataDb logData = new LogDataDb();
                        t = logData.ReadScaringData();
                        // すでに存在する送信器IDと等しいとき
                        ds.dsLogData.スケーリング設定Row[] row1 = (PrinoFen.ds.dsLogData.スケーリング設定Row[])t.Select("送信器ID  = '" + transmitter.ID.ToString() + "'");

                        // x1 and x2 come from the scaling table when this transmitter has a row
                        // there. Otherwise they default to 0 and 1, so with A=1 and B=0 the
                        // displayed zero and span are 0 and 1.
                        if (row1.Length != 0)
                        {
                            ch[i].x1 = row1[0].x1;
                            ch[i].x2 = row1[0].x2;
                        }
                        else
                        {
                            ch[i].x1 = 0;
                            ch[i].x2 = 1;
                        }

                        txtx1.Text = ch[i].x1.ToString();
                        txtx1.FormatPrepares();
                        txtx2.Text = ch[i].x2.ToString();
                        txtx2.FormatPrepares();

                        decimal CoefficientA;
                        decimal CoefficientB;

                        // A coefficient equal to ModbusCommand.DummyData marks scaling as off. The
                        // form then shows and uses 1 and 0 as the coefficients.
                        if ( ch[i].CoefficientA != ModbusCommand.DummyData ) // スケリングチェック "使用しない"
                        {
                            chkScaling.Checked = true;
                            lblSpan.Text = ch[i].CoefficientA.ToString();
                            lblSpan.FormatTrim();
                            lblZero.Text = ch[i].CoefficientB.ToString();
                            lblZero.FormatTrim();
                            CoefficientA = (decimal)ch[i].CoefficientA;
                            CoefficientB = (decimal)ch[i].CoefficientB;
                        }
                        else
                        {
                            chkScaling.Checked = false;
                            lblSpan.Text = "1"; // スケリングチェック "使用しない" 明白な 1：0 であることを考慮
                            lblSpan.FormatTrim();
                            lblZero.Text = "0";
                            lblZero.FormatTrim();
                            CoefficientA = 1;  // スケリングチェック "使用しない" 明白な 1：0 であることを考慮
                            CoefficientB = 0;
                        }

                        clsCulc clsCulc = new clsCulc();
                        // ch[i].CoefficientA/B の値は float型
                        double zero = (double)((decimal)ch[i].x1 * CoefficientA + CoefficientB);
                        // zero and span are computed in decimal and then converted to double,
                        // using value = x * A + B. For example, x1=4, x2=20, A=0.5 and B=-2 give
                        // zero 0 and span 8.
                        double span = (double)((decimal)ch[i].x2 * CoefficientA + CoefficientB);
                        

                        //表示値を丸め込み
                        zero = clsCulc.ToHalfAdjust(zero, ch[i].Decimal);
                        // Both results are rounded to the channel's decimal count before display
                        // and before being copied into the x1, y1, x2 and y2 fields.
                        span = clsCulc.ToHalfAdjust(span, ch[i].Decimal);

                        txty1.Text = zero.ToString();
                        txty1.FormatPrepares();
                        txty2.Text = span.ToString();
                        txty2.FormatPrepares();

                        x1 = (decimal)ch[i].x1;
                        y1 = (decimal)zero;
                        x2 = (decimal)ch[i].x2;
                        y2 = (decimal)span;

                        // The returned array is read as [0] minimum, [1] maximum, [2] deviation
                        // minimum and [3] deviation maximum. addMax and upDown stay 0 on this
                        // path, so the offset range is 0 to 0.
                        var alarmlimit = ScalingAlarmLimit(CoefficientA, CoefficientB, txty1.pDecimalLength);
                        minnum = alarmlimit[0];
                        maxnum = alarmlimit[1];
                        downdevMin = alarmlimit[2];
                        downdevMax = alarmlimit[3];

                        // With the lower-limit-zero box checked, the alarm minimum is clamped to 0
                        // whatever the scaling gives.
                        if (chkLowLimit.Checked) { minnum = 0; }

                        gpConversion.Visible = true;
                    }
                }
                else
                {
                    //CHによって最大値、最小値を変更する
                    switch (ch[i].Unit)
                    {
                        case "℃":

                            switch (transmitter.Type)
                            {
                                case 0:
                                    //マルチch対応で、ch番はやめて、温度センサIDでチェックするように
                                    int Senid = transmitter.ID & 0xFFFF;
                                    // For type 0, the low 16 bits of the ID choose the range. For
                                    // example, ID 0x12345678 gives 0x5678 = 22136, which falls in
                                    // 22000 to 39999, so the range is -30 to 60. IDs 0 to 32 and
                                    // 65501 to 65535 fall to the -200 to 800 case.
                                    if ((Senid >= 33 && Senid < 22000) ||
                                        (Senid >= 40000 && Senid <= 65500))
                                    {
                                        maxnum = 50;
                                        minnum = -10;
                                    }
                                    else if (Senid >= 22000 && Senid < 40000)
                                    {
                                        maxnum = 60;
                                        minnum = -30;
                                    }
                                    else
                                    {
                                        maxnum = 800;
                                        minnum = -200;
                                    }
                                    break;

                                case 16:
                                    // Type 16 always uses -10 to 50, without the ID check done for
                                    // type 0.
                                    maxnum = 50;
                                    minnum = -10;
                                    break;

                                // The paired cases differ by 16: 1/17, 2/18, 6/22, 3/19 and 4/20.
                                // This matches the (Type & 16) test used further down.
                                case 1:
                                case 17:
                                    maxnum = 80;
                                    minnum = -40;
                                    break;

                                case 2:
                                case 6:
                                case 18:
                                case 22:
                                    maxnum = 60;
                                    minnum = -20;
                                    break;

                                case 3:
                                case 19:
                                    maxnum = 800;
                                    minnum = -200;
                                    break;

                                case 4:
                                case 20:
                                    maxnum = 400;
                                    minnum = -200;
                                    break;
                                default:
                                    maxnum = 800;
                                    minnum = -200;
                                    break;
                            }
                            // Every temperature type shares deviation limits of 0.2 to 20 and an
                            // offset range of -10 to 10.
                            downdevMax = 20;
                            downdevMin = 0.2;
                            upDown = 10;
                            addMax = -10;


                            break;

                        case "%RH":
                            maxnum = 100;
                            minnum = 0;
                            downdevMax = 20;
                            downdevMin = 2;
                            upDown = 10;
                            addMax = -10;
                            break;

                        default:
                            // Other units get ±30000 scaled by the decimal count. For example,
                            // Decimal=2 gives a divisor of 100 and a range of -300 to 300. The
                            // deviation and offset limits stay 0 here.
                            maxnum = 30000 / decimalPower;
                            minnum = (-30000 / decimalPower);
                            break;
                    }
                }

                uc[i].Unit(ch[i].Unit);

                // The same alarm range is applied to all four level alarms. MaxLength is widened
                // by the decimal digit count on top of its current value.
                uc[i].txtHiHi.pMaxNum = maxnum;
                uc[i].txtHiHi.pMinNum = minnum;
                uc[i].txtHiHi.MaxLength += ch[i].Decimal;
                uc[i].txtHiHi.pDecimalLength = ch[i].Decimal;
                uc[i].chkHiHi.Checked = ch[i].HiHiChk;
                uc[i].txtHiHi.Text = Warningtext(ch[i].HiHiChk, ch[i].HiHiValue, ch[i].Decimal);
                uc[i].txtHiHi.FormatPrepares();

                uc[i].txtHi.pMaxNum = maxnum;
                uc[i].txtHi.pMinNum = minnum;
                uc[i].txtHi.MaxLength += ch[i].Decimal;
                uc[i].txtHi.pDecimalLength = ch[i].Decimal;
                uc[i].chkHi.Checked = ch[i].HiChk;
                uc[i].txtHi.Text = Warningtext(ch[i].HiChk, ch[i].HiValue, ch[i].Decimal);
                uc[i].txtHi.FormatPrepares();

                uc[i].txtLowLow.pMaxNum = maxnum;
                uc[i].txtLowLow.pMinNum = minnum;
                uc[i].txtLowLow.MaxLength += ch[i].Decimal;
                uc[i].txtLowLow.pDecimalLength = ch[i].Decimal;
                uc[i].chkLowLow.Checked = ch[i].LowLowChk;
                uc[i].txtLowLow.Text = Warningtext(ch[i].LowLowChk, ch[i].LowLowValue, ch[i].Decimal);
                uc[i].txtLowLow.FormatPrepares();

                uc[i].txtLow.pMaxNum = maxnum;
                uc[i].txtLow.pMinNum = minnum;
                uc[i].txtLow.MaxLength += ch[i].Decimal;
                uc[i].txtLow.pDecimalLength = ch[i].Decimal;
                uc[i].chkLow.Checked = ch[i].LowChk;
                uc[i].txtLow.Text = Warningtext(ch[i].LowChk, ch[i].LowValue, ch[i].Decimal);
                uc[i].txtLow.FormatPrepares();

                // Both deviation inputs share the deviation limits rather than the alarm range.
                uc[i].txtUpDev.pMaxNum = downdevMax;
                uc[i].txtUpDev.pMinNum = downdevMin;
                uc[i].txtUpDev.MaxLength += ch[i].Decimal;
                uc[i].txtUpDev.pDecimalLength = ch[i].Decimal;
                uc[i].chkUpDev.Checked = ch[i].UpDevChk;
                uc[i].txtUpDev.Text = Warningtext(ch[i].UpDevChk, ch[i].UpDevValue, ch[i].Decimal);
                uc[i].txtUpDev.FormatPrepares();

                uc[i].txtDownDev.pMaxNum = downdevMax;
                uc[i].txtDownDev.pMinNum = downdevMin;
                uc[i].txtDownDev.MaxLength += ch[i].Decimal;
                uc[i].txtDownDev.pDecimalLength = ch[i].Decimal;
                uc[i].chkDownDev.Checked = ch[i].DownDevChk;
                //送信器DBでは負数にして保存している
                uc[i].txtDownDev.Text = Warningtext(ch[i].DownDevChk, -ch[i].DownDevValue, ch[i].Decimal);
                // A stored down deviation of -1.5, for example, is displayed as 1.5.
                uc[i].txtDownDev.FormatPrepares();

                //単位をセット
                uc[i].lblunit6.Text = ch[i].Unit;

                //℃表示時のみ　24項目追加数値アラームのセットアップ
                if (ch[i].Unit == "℃" && ch[0].Unit != "V")
                {
                    // The addition alarm is offered only when this channel is in ℃ and channel 0
                    // is not a voltage channel. Its value range is 0 to 5000.
                    uc[i].chkAdditionAlarm.Visible = true;
                    uc[i].cmbAdditionAlarm.Visible = true;
                    uc[i].txtAdditionAlarm.Visible = true;
                    uc[i].lblAdditionRefUnit.Visible = true;
                    uc[i].txtAdditionRef.Visible = true;
                    uc[i].lblAddition.Visible = true;
                    uc[i].lblAdditionRef.Visible = true;

                    uc[i].txtAdditionAlarm.pMaxNum = 5000;
                    uc[i].txtAdditionAlarm.pMinNum = 0;
                    uc[i].txtAdditionAlarm.MaxLength += ch[i].Decimal;
                    uc[i].txtAdditionAlarm.pDecimalLength = ch[i].Decimal;

                    // The checkbox is ticked if either direction is enabled. Combo index 0 means
                    // low and index 1 means high, so with neither enabled, index 1 is selected and
                    // the text is empty.
                    uc[i].chkAdditionAlarm.Checked = (ch[i].AdditionLowChk || ch[i].AdditionHighChk);

                    if (ch[i].AdditionLowChk)
                    {
                        uc[i].cmbAdditionAlarm.SelectedIndex = 0;
                        uc[i].txtAdditionAlarm.Text = Warningtext(ch[i].AdditionLowChk, ch[i].AdditionLowValue, ch[i].Decimal);
                    }
                    else
                    {
                        uc[i].cmbAdditionAlarm.SelectedIndex = 1;
                        uc[i].txtAdditionAlarm.Text = Warningtext(ch[i].AdditionHighChk, ch[i].AdditionHighValue, ch[i].Decimal);
                    }
                    uc[i].txtAdditionAlarm.FormatPrepares();

                    uc[i].lblAddition.Text = ch[i].Unit + "・Day";

                    if (ch[i].AdditionLowChk || ch[i].AdditionHighChk)
                    {
                        uc[i].txtAdditionRef.Enabled = true;
                    }

                    // The reference value uses the same range as the channel's alarms, and its
                    // text is blank unless one addition direction is enabled.
                    uc[i].txtAdditionRef.pMaxNum = maxnum;
                    uc[i].txtAdditionRef.pMinNum = minnum;
                    uc[i].txtAdditionRef.MaxLength += ch[i].Decimal;
                    uc[i].txtAdditionRef.pDecimalLength = ch[i].Decimal;
                    uc[i].txtAdditionRef.Text = Warningtext(ch[i].AdditionLowChk || ch[i].AdditionHighChk, ch[i].AdditionRefValue, ch[i].Decimal);
                    uc[i].txtAdditionRef.FormatPrepares();
                  
                    uc[i].lblAdditionRefUnit.Text = ch[i].Unit;
                }
                else // for others unit
                {
                    uc[i].chkAdditionAlarm.Visible = false;
                    uc[i].cmbAdditionAlarm.Visible = false;
                    uc[i].txtAdditionAlarm.Visible = false;
                    uc[i].lblAdditionRefUnit.Visible = false;
                    uc[i].txtAdditionRef.Visible = false;
                    uc[i].lblAddition.Visible = false;
                    uc[i].lblAdditionRef.Visible = false;
                    uc[i].lblUpDownNum.Visible = false;
                    uc[i].lblAddition.Text = string.Empty;
                    uc[i].lblAdditionRefUnit.Text = string.Empty;
                }

                // These controls are made visible for every channel, so lblUpDownNum is shown even
                // after the branch above hid it.
                uc[i].lblUpDownNum.Visible = true;
                uc[i].numUpDown.Visible = true;
                uc[i].lblUpDownUnit.Visible = true;
                uc[i].lblUpDownUnit.Visible = true;

                uc[i].numUpDown.Text = ch[i].UpandDownNum.ToString();

                uc[i].txtOffset.pMaxNum = upDown;
                uc[i].txtOffset.pMinNum = addMax;
                uc[i].txtOffset.MaxLength += ch[i].Decimal;
                uc[i].txtOffset.pDecimalLength = ch[i].Decimal;
                // The offset is always formatted, because chk is passed as true, within the offset
                // limits chosen above.
                uc[i].txtOffset.Text = Warningtext(true, ch[i].Offset, ch[i].Decimal);
                uc[i].txtOffset.FormatPrepares();
                uc[i].lblOffsetunit.Text = ch[i].Unit;

                //アラーム警報出力回数
                uc[i].numWarningNum.Text = ch[i].WarningNum.ToString();

            }

            //キーロック
            lblKeyLock.Visible = true;
            // The combo order is inverted against the flag: locked selects index 0 and unlocked
            // selects index 1.
            cmbKeyLock.Visible = true;
            if (transmitter.KeyLock == true)
            {
                cmbKeyLock.SelectedIndex = 0;
            }
            else
            {
                cmbKeyLock.SelectedIndex = 1;
            }

            //端子台ブロックステータス出力設定
            if (transmitter.TerminalBlock == true)
            {
                // The terminal block flag takes precedence. Output warning is checked only when
                // the terminal block flag is false, and with neither flag set, both radio buttons
                // are cleared.
                rdoTerminalBlock.Checked = true;
            }
            else if (transmitter.OutWarning == true)
            {
                rdoOutWarning.Checked = true;
            }
            else
            {
                rdoTerminalBlock.Checked = false;
                rdoOutWarning.Checked = false;
            }

            //熱流束の小数点表示
            if (transmitter.Type == 6 ||
                transmitter.Type == 22 ||
                m_isAllMode)
            {
                // The decimal selector appears for types 6 and 22 and in all-in-one mode. It reads
                // channel 1 in all-in-one mode and channel 0 otherwise.
                lblDecimal.Visible = true;
                cmbDecimal.Visible = true;
                if (m_isAllMode)//全て揃った送信器は１チャンネルを参照
                {
                    cmbDecimal.Text = ch[1].Decimal.ToString();
                }
                else
                {
                    cmbDecimal.Text = ch[0].Decimal.ToString();
                }

            }
            else
            {
                lblDecimal.Visible = false;
                cmbDecimal.Visible = false;
            }

            //WMの場合は通信速度を非表示に
            if ((transmitter.Type & 16) == 16)
            {
                // Bit 4 of the type marks types 16 and up in this set. They always show the output
                // warning group, and show the speed setting only in all-in-one mode.
                gpOutWrning.Visible = true;

                //新型でも通信速度設定変更を可能に
                if (m_isAllMode)
                {
                    lblSpeed.Visible = true;
                    cmbSpeed.Visible = true;
                }
                else
                {
                    lblSpeed.Visible = false;
                    cmbSpeed.Visible = false;
                }
            }
            else
            {
                lblSpeed.Visible = true;
                cmbSpeed.Visible = true;
            }

            //開始停止
            if (m_transmitter.IsStartStop)
            {
                // Start/stop and retry both map true to index 1 and false to index 0. The speed
                // combo uses the same mapping through Convert.ToInt32 of the bool.
                cmbStartStop.SelectedIndex = 1;
            }
            else
            {
                cmbStartStop.SelectedIndex = 0;
            }

            //リトライ
            cmbRetry.Visible = true;
            lblRetry.Visible = true;
            if (m_transmitter.IsRetry)
            {
                cmbRetry.SelectedIndex = 1;
            }
            else
            {
                cmbRetry.SelectedIndex = 0;
            }


            //通信速度
            cmbSpeed.SelectedIndex = Convert.ToInt32( m_transmitter.IsHiSpeed);

            //ファームのバージョン表示
            int uVER = (m_transmitter.Version >> 8) & 0xFF;
            // The high byte is the major version and the low byte the two-digit minor. For
            // example, 0x0105 shows "1.05" and 0x010A shows "1.10".
            int lVER = m_transmitter.Version & 0xFF;
            lblVersion.Text = uVER.ToString() + "." + (lVER).ToString("00");

            //時間を監視
            if (transmitter.WarninWatchTime1 >= dtKansiStart.MinDate && transmitter.WarninWatchTime1 <= dtKansiStart.MaxDate)//1753/1/1以降のときのみValueセット
            {
                // Both times are compared against dtKansiStart's bounds, and a value outside them
                // is replaced so the picker does not reject it.
                dtKansiStart.Value = transmitter.WarninWatchTime1;
            }
            else
            {
                dtKansiStart.Value = DateTime.Parse("1753/01/01 00:00:00");
            }

            if (transmitter.WarninWatchTime2 >= dtKansiStart.MinDate && transmitter.WarninWatchTime2 <= dtKansiStart.MaxDate)//1753/1/1以降のときのみValueセット
            {
                dtKansiEnd.Value = transmitter.WarninWatchTime2;
            }
            else
            {
                dtKansiEnd.Value = DateTime.Parse("1753/01/01 00:00:00");
            }

            //日
            if ((transmitter.WarningWatchWeek & 0x01) != 0)
            {
                // Each weekday is one bit of WarningWatchWeek, starting with Sunday at 0x01. For
                // example, 0x03 ticks Sunday and Monday. Friday and Saturday use the named
                // constants.
                chkSunday.Checked = true;
            }
            else
            {
                chkSunday.Checked = false;
            }

            //月
            if ((transmitter.WarningWatchWeek & 0x02) != 0)
            {
                chkMonday.Checked = true;
            }
            else
            {
                chkMonday.Checked = false;
            }

            //火
            if ((transmitter.WarningWatchWeek & 0x04) != 0)
            {
                chkTuesday.Checked = true;
            }
            else
            {
                chkTuesday.Checked = false;
            }

            //水
            if ((transmitter.WarningWatchWeek & 0x08) != 0)
            {
                chkWednesday.Checked = true;
            }
            else
            {
                chkWednesday.Checked = false;
            }

            //木
            if ((transmitter.WarningWatchWeek & 0x10) != 0)
            {
                chkThursday.Checked = true;
            }
            else
            {
                chkThursday.Checked = false;
            }

            //金
            if ((transmitter.WarningWatchWeek & FRIDAY) != 0)
            {
                chkFriday.Checked = true;
            }
            else
            {
                chkFriday.Checked = false;
            }

            //土
            if ((transmitter.WarningWatchWeek & SATURDAY) != 0)
            {
                chkSaturday.Checked = true;
            }
            else
            {
                chkSaturday.Checked = false;
            }

            //状態
            rdoWatchAlways.Checked = transmitter.WatchAlways;
            // The two radio buttons are set as opposites from one flag. ScalingSelect then runs
            // after every control above has been filled.
            rdoPeriod.Checked = !transmitter.WatchAlways;

            //スケーリング時三つ目のタブを変更
            ScalingSelect();
        }

        /// <summary>
        /// T.CC計算時、モニター値を切り捨てないように小数点の桁数を利用
        /// </summary>
        /// <param name="chk">チェックされているか</param>
        /// <param name="data">モニター値</param>
        /// <param name="dec">小数点の桁数</param>
        /// <returns></returns>
        private string Warningtext(bool chk, float data, int dec)
        {
            // An unchecked alarm returns an empty string whatever the value.
            if (chk)
            {
                string kagenstr = string.Empty;
                if (dec > 0)
                {
                    string ketasu = string.Empty;
                    // A positive dec builds a fixed format with that many zeros. For example,
                    // dec=2 turns 12.5 into "12.50". Zero or a negative dec uses the float's
                    // default ToString. Both follow the current culture's decimal separator.
                    for (int a = 0; a < dec; a++)
                    {
                        ketasu += "0";
                    }
                    kagenstr = data.ToString("0." + ketasu);
                }
                else
                {
                    kagenstr = data.ToString();
                }

                return kagenstr;
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion
    }
}

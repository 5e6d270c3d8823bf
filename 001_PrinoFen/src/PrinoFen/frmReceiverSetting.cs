/*
 * Lets an operator read a LAN receiver's settings into this form, edit them, validate them and
 * write them back over TCP/IP. ReceiverSettingLANRead pulls the settings into m_ReadReceiver, and
 * SetControl spreads them onto the controls. btnOk_Click validates the input, then
 * ReceiverSettingLANWrite calls SetReceiver to gather the controls into m_WriteReceiver, compares
 * it with m_ReadReceiver and writes it; after a switch to DHCP it finds the receiver's new address
 * by UDP broadcast. Each exchange is bracketed by p_MenuForm.ComWait and ComEnd, and m_writeread
 * marks a write in progress so that Cancel does not close the form mid-write.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Data;


using PrinoFen.cmp;
using PrinoFen.cmp.ComMD;
using PrinoFen.cmp.ComMD.TCPIP;
using PrinoFen.ctl;
using PrinoFen.uc;
using PrinoFen.cmp.Schedule;
using PrinoFen.ds.WinFormExtentions;
using PrinoFen.ct;
using PrinoFen.cmp.Schedule.Interface;
using PrinoFen.ctl.Validations;
using PrinoFen.ds;
using System.Text.RegularExpressions;

namespace PrinoFen
{
    /// <summary>
    /// 受信器設定ウィンドウクラス
    /// 
    /// 履歴  2008/10/30
    /// </summary>
    public partial class frmReceiverSetting : ChildForm
    {
        #region OKボタンの押下処理
        /// <summary>
        /// OK ボタンの押下処理 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A fresh ReceiverData is created on every click, so nothing from an earlier rejected
            // or written attempt carries into the data that SetReceiver fills later.
            m_WriteReceiver = new ReceiverData();

            // The two contact outputs may share a value only when that value is "出力無し". For
            // example, both set to "出力無し" passes, while both set to the same alarm type is
            // refused.
            if (this.pPoint1 != "出力無し" && this.pPoint2 != "出力無し")
            {
                if (this.pPoint1 == this.pPoint2)
                {
                    m_msg.MessageShowDefault1(this, "接点1、接点2の警報種が同じです。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //モニタリングの監視周期は　１０ｓｅｃ以上、１ｓｅｃ間隔　
            string min = MonitorCheck();
            // MonitorCheck returns an empty string when the monitoring period is acceptable;
            // otherwise it returns the minimum period text that is shown in the warning.
            if (min != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "モニタリング周期を「" + min + "」以上で設定して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //ＤＨＣＰ設定・DNS設定・静的IPアドレス時のIPアドレス・ポート番号入力がゼロの場合エラー
            if (!IPAddressCheck()) return;

            #region IPフィルタリング入力チェック
            // IPフィルタリング設定の有効チェック
            CheckBox[] _chkboxip = { chkIpAllow1, chkIpAllow2, chkIpAllow3, chkIpAllow4, chkIpAllow5 };
            // Each checked allow slot must hold an address whose first octet is not 127; unchecked
            // slots are not inspected, whatever they contain. The checkboxes and address boxes are
            // paired by index, so both arrays must keep the same order.
            ucIPText[] _ipallow = { ucIPAllow1, ucIPAllow2, ucIPAllow3, ucIPAllow4, ucIPAllow5 };
            for (int i = 0; i < _chkboxip.Length; i++)
            {
                if (_chkboxip[i].Checked)
                {
                    if (_ipallow[i].IsSpace)
                    {
                        m_msg.MessageShowDefault1(this, "IPフィルタリング設定に有効な許可IPアドレスを入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        if (_ipallow[i].IP1 == "127")
                        {
                            m_msg.MessageShowDefault1(this, "127で始まるIPアドレスは、ループバックアドレス用に予約されているため設定できません。\r\n有効な許可IPアドレスを入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
            }
            #endregion

            #region MACフィルタリング入力チェック
            // MACフィルタリングの入力チェック
            ucMACText[] infoMAC = { ucMACText1, ucMACText2, ucMACText3, ucMACText4, ucMACText5 };
            // The five MAC boxes are checked in turn, and the first failing rule stops the click.
            // Apart from the first rule, these checks apply whether or not the slot's allow box is
            // ticked: a 5-character entry is refused even in an unticked slot, while an empty
            // unticked slot passes.
            for (int i = 0; i < infoMAC.Length; i++)
            {
                //許可MACアドレスを入力で12桁の入力がされていない場合はエラー
                if (infoMAC[i].MACAllowChecked && infoMAC[i].MACText.Length <= 0)
                {
                    m_msg.MessageShowDefault1(this, "MACフィルタリング設定の許可MACアドレスを入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (infoMAC[i].MACText.Length > 0 && infoMAC[i].MACText.Length < 12)
                {
                    m_msg.MessageShowDefault1(this, "MACフィルタリング設定の許可MACアドレスは12桁設定して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The all-F value is refused as input because SetReceiver writes it for an empty
                // slot and SetControl shows it as blank, so a typed all-F would read back as an
                // empty slot.
                if (infoMAC[i].MACText == "FFFFFFFFFFFF")
                {
                    m_msg.MessageShowDefault1(this, "MACフィルタリング設定の許可MACアドレスに\r\n「FF-FF-FF-FF-FF-FF」は設定できません。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (infoMAC[i].MACText == "000000000000")
                {
                    m_msg.MessageShowDefault1(this, "MACフィルタリング設定の許可MACアドレスに\r\n「00-00-00-00-00-00」は設定できません。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            #endregion

            #region 送信元電子メールアドレス入力チェック
            //送信元アドレス入力チェック
            if (this.txtSenderAddress.Text.Length > 0 && !IsMailFormatCheck(this.txtSenderAddress.Text))
            {
                // An empty sender address is accepted; only non-empty text is matched against the
                // mail pattern.
                m_msg.MessageShowDefault1(this, "送信元電子メールアドレスの入力形式が正しくありません。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #endregion

            #region 送信先（1～5）アドレス入力チェック
            //送信先アドレス入力チェック
            bool[] _checkmail = {chkEnable1.Checked, chkEnable2.Checked, chkEnable3.Checked, chkEnable4.Checked, chkEnable5.Checked};
            // Unlike the sender address, an enabled destination with empty text fails, because
            // IsMailFormatCheck returns false for an empty string. All failing slots are collected
            // before one message is shown: with slots 2 and 4 invalid, the prefix becomes 送信先2、4.
            string[] _chkstr = { txtaddress1.Text, txtaddress2.Text, txtaddress3.Text, txtaddress4.Text, txtaddress5.Text };
            string strError = string.Empty;

            for (int i = 0; i < _chkstr.Length; i++)
            {
                if (_checkmail[i])
                {
                    if (!IsMailFormatCheck(_chkstr[i]))
                    {
                        if (strError == string.Empty)
                            strError = strError + "送信先" + (i + 1).ToString();
                        else
                            strError = strError + "、" + (i + 1).ToString();
                        
                    }
                }
            }
            // The write below is reached only when every check above has passed; any failure has
            // already returned with nothing sent to the receiver.
            if (strError != string.Empty)
            {
                m_msg.MessageShowDefault1(this, strError + "電子メールアドレスの入力形式が正しくありません。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #endregion

            // 受信器書き込みの設定
            ReceiverSettingLANWrite();
        }
        #endregion


        /// <summary>
        /// キャンセルボタンの押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 止める場合の設定
            m_Receiver.IsCancel = true;

            // IsCancel is set in every case, but the form closes only when no write is under way;
            // while m_writeread is true, the form stays open and only the flag is set.
            if (!m_writeread) Close();
        }

        #region 送信器名称取得ボタンの押下
        /// <summary>
        /// 送信器名称取得ボタンの押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNameWrite_Click(object sender, EventArgs e)
        {
            // Restores the names from the stored data rather than from the receiver: the receiver
            // name label, each transmitter row's name, group number and colour, and each group
            // row's name and colour.
            this.lblMailReceiverName.Text = this.m_Receiver.Name;

            // データベースより設定された送信器名称をDataGridViewに反映
            TransmitterData[] tr = this.m_transmitter;
            // Grid rows and the m_transmitter array are matched by index, so there must be no more
            // grid rows than transmitters. The colour lookup uses GroupNo - 1, so group 1 takes
            // m_data.Group[0].
            for (int i = 0; i < this.dgvTransmitterName.Rows.Count; i++)
            {
                this.dgvTransmitterName.Rows[i].Cells[1].Value = tr[i].Name;
                this.dgvTransmitterName.Rows[i].Cells["colGroup"].Value = tr[i].GroupNo;
                // グループ色をセルに反映
                dgvTransmitterName.Rows[i].DefaultCellStyle.BackColor = m_data.Group[tr[i].GroupNo - 1].GroupColor;
            }

            // Group rows are likewise matched by index with m_data.Group.
            GroupData[] gp = m_data.Group;
            for (int i = 0; i < this.dgvGroupName.Rows.Count; i++)
            {
                this.dgvGroupName.Rows[i].Cells[1].Value = gp[i].GroupName;
                this.dgvGroupName.Rows[i].DefaultCellStyle.BackColor = gp[i].GroupColor;
            }
        }
        #endregion

        #region SNTP時刻指定画面の時計読み込み
        /// <summary>
        /// SNTP時刻指定画面の時計読み込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadTime_Click(object sender, EventArgs e)
        {
            // The button is disabled during the clock read, and the finally block re-enables it
            // whether the read succeeds, fails or throws.
            btnReadTime.Enabled = false;

            // ThreadingMonitorEnter is paired with ThreadingMonitorExit in the finally block, so
            // the exit runs even on the early return or an exception.
            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                var _rcv = new ReceiverData();

                // ClockRead fills the new ReceiverData with the receiver's clock and weekday, and
                // returns an empty string on success or an error text otherwise.
                var strResult = p_ComMdTCPIP.ClockRead(_rcv);

                if (strResult != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(m_Receiver, strResult);
                    ControlEnable(true);
                    return;
                }

                // Shows the clock followed by the weekday and 曜日; for example, a Week value of 月
                // gives 月曜日 after the time.
                this.lblReadTime.Text = _rcv.Clock.ToString() + " "
                    + _rcv.Week + "曜日";
            }
            catch (Exception _ex)
            {
                // Exceptions are only logged; no message is shown, and the label keeps its
                // previous text.
                m_debug.DebugLog("時計読み込みボタン", _ex);
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
                btnReadTime.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// ＬＡＮ受信器設定読み込み処理
        /// </summary>
        private void ReceiverSettingLANRead()
        {
            // Clearing m_writeread lets the Cancel button close the form. Cancel stays enabled
            // while ComWait waits and is disabled only once the transfer itself starts.
            m_writeread = false;

            btnCancel.Enabled = true;
            #region Control Enabled

            ControlEnable(false);

            #endregion

            ComStatus(StatusCom.WAIT);

            // If ComWait returns false, the read ends with the CANCEL status and no ComEnd call,
            // since the finally block below has not yet been entered.
            if (!this.p_MenuForm.ComWait(m_Receiver))
            {
                ComStatus(StatusCom.CANCEL);
                return;
            }

            // Each read builds a new ReceiverData that keeps this form's receiver number and a
            // clone of each transmitter. The read therefore fills copies, and m_transmitter is
            // updated only later, in SetControl.
            this.m_ReadReceiver = new ReceiverData();

            m_ReadReceiver.ReceiverNo = this.m_ReceiverNo;

            //送信器情報取得
            m_ReadReceiver.Transmitter = new TransmitterData[this.m_transmitter.Length];
            for (int i = 0; i < this.m_transmitter.Length; i++)
            {
                this.m_ReadReceiver.Transmitter[i] = this.m_transmitter[i].Clone();
                this.m_ReadReceiver.Transmitter[i] = this.m_transmitter[i].Clone();
            }

            btnCancel.Enabled = false;

            string _errorMsg = string.Empty;

            try
            {
                ComStatus(StatusCom.READBUSY);

                // ReceiverDataRead returns an empty string on success; any other text is the error
                // that is shown to the user and reported through WatchComErrorLAN.
                _errorMsg = p_ComMdTCPIP.ReceiverDataRead(m_data.PC, this.m_ReadReceiver);

                if (_errorMsg != string.Empty)
                {
                    // On failure, OK is disabled and Cancel is enabled before the message is
                    // shown; the finally block still runs ComEnd.
                    this.btnOk.Enabled = false;
                    this.btnCancel.Enabled = true;
                    m_msg.MessageShowDefault1(this, "受信器設定値読み込みに失敗しました。\r\n" + _errorMsg, "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.p_MenuForm.WatchComErrorLAN(m_Receiver, _errorMsg);
                    return;
                }

            }
            catch (Exception _e)
            {
                // An exception is logged and reported like a failed read, but without a
                // WatchComErrorLAN call.
                m_debug.DebugLog("ReceiverSettingLANRead", _e);
                this.btnOk.Enabled = false;
                m_msg.MessageShowDefault1(this, "受信器設定値読み込みに失敗しました。\r\n" + _e.Message, "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            finally
            {
                // ComEnd runs on every path that passed ComWait, including the early returns
                // above.
                this.p_MenuForm.ComEnd(m_Receiver);
                #region Control Enabled

                ControlEnable(true);

                #endregion

                btnCancel.Enabled = true;
            }

            // データ転送処理
            SetControl(this.m_ReadReceiver);

            // SetControl runs only after a clean read, and READCOMP is set once the controls show
            // the new values.
            ComStatus(StatusCom.READCOMP);
        }

        /// <summary>
        /// ＬＡＮ受信器設定書き込み処理
        /// </summary>
        private void ReceiverSettingLANWrite()
        {
            string _beforess = string.Empty;

            //変更前後の『設定変更ログ』作成
            SetReceiver();
            // SetReceiver fills m_WriteReceiver from the controls, and ReceiverSettingChangeCheck
            // compares it with the last read data. A non-empty result is used below both as the
            // change-log text and as the sign that something changed.
            _beforess = ReceiverSettingChangeCheck(this.m_ReadReceiver, this.m_WriteReceiver);

            #region Control Enabled
            ControlEnable(false);
            #endregion

            btnCancel.Enabled = true;

            // The value of m_data.PC.Clock after GetDateTime is sent with the settings as the
            // receiver's clock.
            p_MenuForm.GetDateTime();
            this.m_WriteReceiver.Clock = m_data.PC.Clock;


            ComStatus(StatusCom.WAIT);
            // m_writeread is set before ComWait, so from here on Cancel only sets IsCancel; every
            // exit path below clears the flag again.
            m_writeread = true;

            if (!this.p_MenuForm.ComWait(m_Receiver))
            {
                m_writeread = false;
                ControlEnable(true);
                btnCancel.Enabled = true;
                ComStatus(StatusCom.CANCEL);
                return;
            }

            // _written becomes true only once ReceiverDataWrite has succeeded. The finally block
            // uses it to decide whether the log, the stored address and the local copies are
            // updated.
            bool _written = false;

            btnCancel.Enabled = false;

            try
            {
                ComStatus(StatusCom.WRITEBUSY);

                // ReceiverDataWrite returns an empty string on success. On error the message is
                // shown, and the return still passes through the finally block, which, with
                // _written false, only clears m_writeread and calls ComEnd.
                string wr = p_ComMdTCPIP.ReceiverDataWrite(this.m_WriteReceiver);

                if (wr != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "受信器設定値書き込みに失敗しました。\r\n" + wr, "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.p_MenuForm.WatchComErrorLAN(m_Receiver, wr);
                    #region Control Enabled
                    ControlEnable(true);
                    #endregion

                    return;
                }
                _written = true;
                // The broadcast search runs only when this write switched the receiver from a
                // static address to DHCP, since its address may then have changed. A switch the
                // other way keeps the address written in m_WriteReceiver.
                if (m_ReadReceiver.IsDHCP != m_WriteReceiver.IsDHCP
                    && m_WriteReceiver.IsDHCP)
                {
                    // cnt counts failed searches, and the loop repeats while cnt is at most
                    // BloadCastRetry, so a retry setting of 2 allows up to three searches. Each
                    // attempt first sleeps for IPWait seconds; for example, 5 gives a 5000 ms
                    // pause before the search.
                    int cnt = 0;

                    do
                    {
                        Thread.Sleep(m_data.PC.IPWait * 1000);

                        // Both flags are cleared before each search. ReceiverBloadCastData sets
                        // m_isBloadCast when the receiver with this ID answers, and BloadCastEnd
                        // sets m_isBloadCastNg when the wait ends without that answer.
                        this.m_isBloadCast = false;
                        this.m_isBloadCastNg = false;

                        var _sendrecieve = new TCPIP.UdpSendReceive();
                        _sendrecieve.BloadCastEnd += new TCPIP.UdpSendReceive.BloadCastEndEventHandler(this.BloadCastEnd);

                        p_ComMdTCPIP.ReceiverBloadCastData += new ComMDTCPIP.BloadCastEventHandler(this.ReceiverBloadCastData);
                        // The search uses the PC's BloadCastWaitTime and IsBloadCastDirected
                        // settings, and its results arrive through the two handlers attached just
                        // above.
                        p_ComMdTCPIP.ReceiverBloadCastSearch(_sendrecieve, m_data.PC.BloadCastWaitTime, m_data.PC.IsBloadCastDirected);

                        // The UI thread polls the two flags, pumping window messages with DoEvents
                        // between 1 ms sleeps, until one of them is set.
                        while (!this.m_isBloadCast && !this.m_isBloadCastNg)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                        if (this.m_isBloadCast)
                        {
                            // On success, the handler has already copied the found IP and port
                            // into m_Receiver and m_WriteReceiver; here they are also shown in the
                            // form.
                            this.pIP = m_Receiver.IP;
                            this.txtPort.Text = m_Receiver.TCPPort.ToString();
                            break;
                        }

                        cnt++;

                    } while (cnt <= m_data.PC.BloadCastRetry);
                }
            }
            catch (Exception _e)
            {
                // The catch shows the error and returns, but the finally block still runs before
                // the method exits. A write that succeeded before a later exception is therefore
                // still logged and stored.
                m_debug.DebugLog("受信器OKボタン", _e);
                m_msg.MessageShowDefault1(this, "受信器設定値書き込みに失敗しました。\r\n" + _e.Message, "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                #region Control Enabled
                ControlEnable(true);
                #endregion
                btnCancel.Enabled = true;
                return;
            }
            finally
            {
                // Once the write succeeds, the setting-change history and the stored IP and port
                // are updated when any setting changed, and also when only the DHCP mode changed,
                // because the address may have moved.
                if (_written && (_beforess != string.Empty || m_ReadReceiver.IsDHCP != m_WriteReceiver.IsDHCP))
                {
                    // UpdateReceiverRegData stores the written IP and TCP port against the
                    // receiver ID, and the using block disposes the LogDataDb afterwards.
                    using (var _DbAccess = new LogDataDb())
                    {
                        _DbAccess.UpdateReceiverRegData(m_Receiver.ID,m_WriteReceiver.IP,m_WriteReceiver.TCPPort);
                    }
                    
                    // The history entry records the operator, the receiver and _beforess as the
                    // detail of what changed; when only the DHCP mode switched, this text may be
                    // empty.
                    p_DBThread.OperationHistoryThread(m_data.User.UserID,
                    m_data.User.FullName,
                    "受信器設定",
                    m_Receiver.ID,
                    m_Receiver.Name,
                    "受信器設定変更",
                    m_data.User.Comment,
                    _beforess);
                }

                if (_written)
                {
                    // After a successful write, the written object itself becomes the read
                    // baseline, with this form's receiver number and fresh clones of the
                    // transmitters, so the next OK compares against the data just written.
                    this.m_ReadReceiver = m_WriteReceiver;

                    this.m_ReadReceiver.ReceiverNo = this.m_ReceiverNo;

                    //送信器情報取得
                    this.m_ReadReceiver.Transmitter = new TransmitterData[this.m_transmitter.Length];
                    for (int i = 0; i < this.m_transmitter.Length; i++)
                    {
                        this.m_ReadReceiver.Transmitter[i] = this.m_transmitter[i].Clone();
                        this.m_ReadReceiver.Transmitter[i] = this.m_transmitter[i].Clone();
                    }
                    // The TCP/IP connection is rebuilt from the written data and tagged with its
                    // ID, so later reads, writes and clock reads go to the new IP and port.
                    this.p_ComMdTCPIP = m_ReadReceiver.GetTcpIpConnect();
                    p_ComMdTCPIP.ID = this.m_ReadReceiver.ID;

                    // m_Receiver takes the new address too; it is the object passed to ComWait,
                    // ComEnd and WatchComErrorLAN.
                    this.m_Receiver.IP = m_ReadReceiver.IP;
                    m_Receiver.TCPPort = m_ReadReceiver.TCPPort;
                }

                // These two steps run on every path that passed ComWait, whether the write
                // succeeded, returned an error or threw.
                m_writeread = false;

                this.p_MenuForm.ComEnd(m_Receiver);
            }

            #region Control Enabled
            ControlEnable(true);
            #endregion

            btnCancel.Enabled = true;

            // m_apply is set only on this path, after a write that finished with no error text and
            // no exception.
            this.m_apply = true;

            ComStatus(StatusCom.WRITECOMP);

            m_msg.MessageShowDefault1(this, "受信器の設定を適用しました", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 電子メールアドレスの書式チェック（SMTPサーバも検索可）
        /// </summary>
        /// <param name="strmail">電子メールアドレス</param>
        /// <returns>書式が正しい場合：true</returns>
        private bool IsMailFormatCheck(string strmail)
        {
            System.Text.RegularExpressions.Regex rex = new System.Text.RegularExpressions.Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            try
            {
                if (!rex.Match(strmail).Success)
                    return false;
            }
            catch (Exception)
            {
                // Any exception from matching is treated as a bad format rather than passed to the
                // caller.
                return false;
            }

            return true;
        }

        /// <summary>
        /// ブロードキャスト通信での受信器応答
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReceiverBloadCastData(object sender, ComMDTCPIP.ReceiverUdpEventArgs e)
        {
            // Answers from other receivers are ignored. Only a reply whose ID equals m_Receiver.ID
            // updates the address in both m_Receiver and m_WriteReceiver and ends the wait loop in
            // ReceiverSettingLANWrite.
            ReceiverData _receiver = e.Receiver;
            if (this.m_Receiver.ID == _receiver.ID)
            {
                this.m_Receiver.IP = _receiver.IP;
                this.m_Receiver.TCPPort = _receiver.TCPPort;
                this.m_WriteReceiver.IP = _receiver.IP;
                this.m_WriteReceiver.TCPPort = _receiver.TCPPort;
                this.m_isBloadCast = true;
            }
        }

        /// <summary>
        /// ブロードキャストレスポンスWait時間の終了・未終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BloadCastEnd(object sender, System.EventArgs e)
        {
            // The timeout counts as a failure only if no matching reply has arrived, so a reply
            // that came first is not overridden.
            if (!this.m_isBloadCast)
            {
                this.m_isBloadCastNg = true;
            }
        }

        /// <summary>
        /// 受信器設定値を画面に反映
        /// </summary>
        /// <param name="_receiver">受信器データ</param>
        private void SetControl(ReceiverData _receiver)
        {
            // The display name comes from the PC's receiver table, looked up by the decimal ID;
            // when no row matches, pName keeps its previous value.
            dsLogData.受信器設定Row[] row = (dsLogData.受信器設定Row[])m_data.PC.TbRcv.Select("受信器ID = '" + _receiver.ID.ToString() + "'");
            if (row.Length > 0)
            {
                this.pName = row[0].受信器名称;
            }

            this.pID = _receiver.ID;
            this.pPoint1 = _receiver.Point1;
            this.pPoint2 = _receiver.Point2;
            this.pPointAction = _receiver.PointAction;

            //送信器情報
            for (int i = 0; i < _receiver.Transmitter.Length; i++)
            {
                // Only the contact, mail and monitor flags are copied from the read data into the
                // form's existing transmitter objects; their other fields stay as they were. The
                // loop walks the read data's length, which must not exceed the length of
                // m_transmitter.
                this.m_transmitter[i].Point1 = _receiver.Transmitter[i].Point1;
                this.m_transmitter[i].Point2 = _receiver.Transmitter[i].Point2;
                this.m_transmitter[i].IsMail1 = _receiver.Transmitter[i].IsMail1;
                this.m_transmitter[i].IsMail2 = _receiver.Transmitter[i].IsMail2;
                this.m_transmitter[i].IsMail3 = _receiver.Transmitter[i].IsMail3;
                this.m_transmitter[i].IsMail4 = _receiver.Transmitter[i].IsMail4;
                this.m_transmitter[i].IsMail5 = _receiver.Transmitter[i].IsMail5;
                this.m_transmitter[i].IsMonitor = _receiver.Transmitter[i].IsMonitor;
            }

            //キーロック
            chkKeyLockConnect.Checked = _receiver.IsKeyLockConnect;
            chkKeyLockAlarmClear.Checked = _receiver.IsKeyLockAlarmClear;
            chkKeyLockReset.Checked = _receiver.IsKeyLockReset;
            chkKeyLockMail.Checked = _receiver.IsKeyLockMail;
            chkKeyLockNetwork.Checked = _receiver.IsKeyLockNetwork;
            chkKeyLockInit.Checked = _receiver.IsKeyLockInit;

            this.pPolarity = _receiver.Polarity;
            this.pRetryCount = _receiver.InterruptionCount;

            //モニタリング順
            MonitoringOrder(this.m_transmitter);
            // The monitoring list is rebuilt from the updated transmitters before ChangeMonitor
            // receives the transmitter count.
            dgvPoling.ScrollBars = ScrollBars.Both;
            dgvPoling.ClearSelection();
            ChangeMonitor(this.m_transmitter.Length);

            this.pMonitor = _receiver.Monitor;
            this.pIsWarningMail = _receiver.IsWarningMail;

            //ネットワーク設定
            this.pIP = _receiver.IP;
            this.pSubNetMask = _receiver.SubnetMask;
            this.pDefaultGatewayIp = _receiver.DefaultGatewayIP;
            this.pDnsPrimary = _receiver.DnsPrimary;
            this.pDnsSecondary = _receiver.DnsSecondary;
            this.txtHostName.Text = _receiver.Hostname;
            this.txtPort.Text = _receiver.TCPPort.ToString();

            // With a static address, DNS is always shown as manual; only with DHCP does IsDNS
            // choose the automatic DNS button.
            if (_receiver.IsDHCP)
            {
                rdoDnsAuto.Checked = _receiver.IsDNS;
                rdoDnsManual.Checked = !_receiver.IsDNS;
            }
            else
            {
                rdoDnsAuto.Checked = false;
                rdoDnsManual.Checked = true;
            }
            // The DHCP and static buttons are set from the same flag and its negation, so exactly
            // one of them ends up checked.
            rdoDHCP.Checked = _receiver.IsDHCP;
            rdoIP.Checked = !_receiver.IsDHCP;

            //メール設定
            this.pSmtpServer = _receiver.SmtpServer;
            this.pSmtpUser = _receiver.SmtpUserID;
            this.pSmtpPassword = _receiver.SmtpPassword;
            this.pSenderAddress = _receiver.FromAddress;
            this.pSSLTLS = _receiver.SSLTSL;

            //SNTP設定
            rdoSntpON.Checked = _receiver.IsSntp;
            rdoSntpOff.Checked = !_receiver.IsSntp;
            this.pSntpPrimary = _receiver.SntpServerPrimary;
            this.pSntpSecondary = _receiver.SntpServerSecondary;

            this.pSmtpLogin = _receiver.IsSmtpAuthLogin;
            this.pSmtpPlain = _receiver.IsSmtpAuthPlain;
            this.pSmtpCramMD5 = _receiver.IsSmtpAuthCramMd5;
            this.pPopServer = _receiver.PopServer;
            this.pPopPort = _receiver.PopPort;
            this.pPopUser = _receiver.PopUserId;
            this.pPopPassword = _receiver.PopPassword;

            // SMTP authentication counts as on when either SMTP or POP-before-SMTP is set; when
            // both are off, the box is cleared and the SMTP button is still preselected.
            if (_receiver.IsSmtp || _receiver.IsPopbeforeSmtp)
            {
                chkSMTPAuth.Checked = true;
                rdoSmtp.Checked = _receiver.IsSmtp;
                rdoPop.Checked = _receiver.IsPopbeforeSmtp;
            }
            else
            {
                chkSMTPAuth.Checked = false;
                rdoSmtp.Checked = true;
                rdoPop.Checked = false;
            }
            this.pSmtpPort = _receiver.SmtpPort;

            //IPフィルタリング
            CheckBox[] _chkboxip = { chkIpAllow1, chkIpAllow2, chkIpAllow3, chkIpAllow4, chkIpAllow5 };
            ucIPText[] _ipallow = { ucIPAllow1, ucIPAllow2, ucIPAllow3, ucIPAllow4, ucIPAllow5 };
            // The IP and MAC loops run over the receiver's array lengths and index the
            // five-control arrays, so those lengths must be at most five.
            for (int i = 0; i < _receiver.IpFiltering.Length; i++)
            {
                _chkboxip[i].Checked = _receiver.IsIpFiltering[i];
                _ipallow[i].IPAddress = _receiver.IpFiltering[i];
            }

            //MACフィルタリング
            ucMACText[] infoMAC = { ucMACText1, ucMACText2, ucMACText3, ucMACText4, ucMACText5 };
            for (int i = 0; i < _receiver.MACFiltering.Length; i++)
            {
                infoMAC[i].MACAllowChecked = _receiver.IsMACFiltering[i];
                // The all-F MAC value marks an empty slot and is shown as blank; SetReceiver turns
                // a blank slot back into all-F.
                if (_receiver.MACFiltering[i] != "FFFFFFFFFFFF")
                    infoMAC[i].MACText = _receiver.MACFiltering[i];
                else
                    infoMAC[i].MACText = string.Empty;
            }

            //送信先アドレス
            MailSetting[] _mails = _receiver.Mails;
            // Destination slots are filled from Mails by index, with the same five-slot limit.
            CheckBox[] _chkmail = { chkEnable1, chkEnable2, chkEnable3, chkEnable4, chkEnable5 };
            ExTextBox[] _txtaddress = { txtaddress1, txtaddress2, txtaddress3, txtaddress4, txtaddress5 };
            for (int i = 0; i < _mails.Length; i++)
            {
                _chkmail[i].Checked = _mails[i].IsSendAddress;
                _txtaddress[i].Text = _mails[i].SendAddress;
            }

            this.lblMailReceiverName.Text = _receiver.Name;

            //送信器名称
            TransmitterData[] tr = _receiver.Transmitter;
            // Rows are added and then addressed by the loop index, so the transmitter and group
            // grids must be empty on entry. The transmitter ID is shown in hexadecimal, for
            // example 26 as 1A. A group number of 0 keeps the default row colour, while group n
            // takes m_data.Group[n - 1].
            for (int i = 0; i < _receiver.Transmitter.Length; i++)
            {
                this.dgvTransmitterName.Rows.Add();
                this.dgvTransmitterName.Rows[i].Cells["col送信器ID"].Value = tr[i].ID.ToString("X");
                this.dgvTransmitterName.Rows[i].Cells["col送信器名称"].Value = _receiver.TransmitterName[i];
                this.dgvTransmitterName.Rows[i].Cells["colGroup"].Value = _receiver.GroupNo[i];
                if (_receiver.GroupNo[i] > 0)
                {
                    // グループ色をセルに反映
                    this.dgvTransmitterName.Rows[i].DefaultCellStyle.BackColor = m_data.Group[_receiver.GroupNo[i] - 1].GroupColor;
                }
            }
            this.dgvTransmitterName.ClearSelection();

            //グループ名称
            string[] gp = _receiver.GroupName;
            // One group row is created per name, numbered from 1, with its colour taken from
            // m_data.Group at the same index.
            for (int i = 0; i < gp.Length; i++)
            {
                this.dgvGroupName.Rows.Add();
                this.dgvGroupName.Rows[i].Cells["colグループ番号"].Value = i + 1;
                this.dgvGroupName.Rows[i].Cells["colグループ名称"].Value = gp[i];
                this.dgvGroupName.Rows[i].DefaultCellStyle.BackColor = m_data.Group[i].GroupColor;
            }
            this.dgvGroupName.ClearSelection();

            this.pdtSntpTime = _receiver.SntpTime;
            this.pTriggerNum = _receiver.TriggerNum;
            this.pTCPIPTimeOut = _receiver.TCPIPTimeOut;
            this.pSmtpTimeOut = _receiver.SmtpTimeOut;
            this.pMacLockTime = _receiver.MacLockTime;
        }

        /// <summary>
        /// モニタリング順の一覧作成
        /// </summary>
        /// <param name="transmitter">送信器データ</param>
        private void MonitoringOrder(TransmitterData[] transmitter)
        {
            // row counts only the transmitters that are added, so the list is numbered 1, 2, 3
            // without gaps even when transmitters in between are skipped.
            int row = 0;

            dgvPoling.Rows.Clear();

            for (int i = 0; i < transmitter.Length; i++)
            {
                // Only transmitters that are both Terminal and IsMonitor appear in the monitoring
                // order, and they appear in array order.
                if (transmitter[i].Terminal && transmitter[i].IsMonitor)
                {
                    dgvPoling.Rows.Add();
                    dgvPoling.Rows[row].Cells[0].Value = (row + 1).ToString();
                    dgvPoling.Rows[row].Cells[1].Value = transmitter[i].ID.ToString("X");

                    // Name and group are looked up in the PC's transmitter table by decimal ID,
                    // while the grid shows the ID in hex. Without a matching row, the name, colour
                    // and group cells stay unset. A group number of 1 selects m_data.Group[0].
                    DataRow[] trn = m_data.PC.TbTrn.Select("送信器ID = '" + transmitter[i].ID.ToString() + "'");
                    if (trn.Length > 0)
                    {
                        object name = trn[0]["送信器名称"];
                        // An empty name is left unset rather than written into the cell as an
                        // empty string.
                        if (name != null && name.ToString() != string.Empty)
                        {
                            dgvPoling.Rows[row].Cells[2].Value = trn[0]["送信器名称"].ToString();
                        }
                        int groupNo = Convert.ToInt32(trn[0]["グループ番号"]);
                        // グループ色をセルに反映
                        dgvPoling.Rows[row].DefaultCellStyle.BackColor = m_data.Group[groupNo - 1].GroupColor;
                        dgvPoling.Rows[row].Cells["colグループ"].Value = groupNo;
                    }
                    row++;
                }
            }
        }

        /// <summary>
        /// 画面の設定値を書き込み用受信器データに反映
        /// </summary>
        private void SetReceiver()
        {
            // Gathers every control into m_WriteReceiver, which btnOk_Click has just recreated;
            // the receiver number is taken from the last read data, not from the form.
            m_WriteReceiver.ID = this.pID;
            m_WriteReceiver.ReceiverNo = m_ReadReceiver.ReceiverNo;
            m_WriteReceiver.Monitor = this.pMonitor;
            m_WriteReceiver.Point1 = this.pPoint1;
            m_WriteReceiver.Point2 = this.pPoint2;
            m_WriteReceiver.PointAction = this.pPointAction;
            // Array.Clone copies only the array, so m_WriteReceiver.Transmitter holds the same
            // transmitter objects as m_transmitter.
            m_WriteReceiver.Transmitter = (TransmitterData[])this.m_transmitter.Clone();

            //キーロック
            m_WriteReceiver.IsKeyLockConnect = chkKeyLockConnect.Checked;
            m_WriteReceiver.IsKeyLockAlarmClear = chkKeyLockAlarmClear.Checked;
            m_WriteReceiver.IsKeyLockReset = chkKeyLockReset.Checked;
            m_WriteReceiver.IsKeyLockMail = chkKeyLockMail.Checked;
            m_WriteReceiver.IsKeyLockNetwork = chkKeyLockNetwork.Checked;
            m_WriteReceiver.IsKeyLockInit = chkKeyLockInit.Checked;

            m_WriteReceiver.Polarity = this.pPolarity;
            m_WriteReceiver.InterruptionCount = this.pRetryCount;
            m_WriteReceiver.IsWarningMail = this.pIsWarningMail;

            //ネットワーク設定
            m_WriteReceiver.IP = this.pIP;
            m_WriteReceiver.SubnetMask = this.pSubNetMask;
            m_WriteReceiver.DefaultGatewayIP = this.pDefaultGatewayIp;

            if (this.pSubNetMask != "0.0.0.0")
                m_WriteReceiver.SubnetMask = this.pSubNetMask;
            else
                m_WriteReceiver.SubnetMask = string.Empty;

            if (this.pDefaultGatewayIp != "0.0.0.0")
                m_WriteReceiver.DefaultGatewayIP = this.pDefaultGatewayIp;
            else
                m_WriteReceiver.DefaultGatewayIP = string.Empty;

            m_WriteReceiver.IsDHCP = rdoDHCP.Checked;

            if (this.pDnsPrimary != "0.0.0.0")
                m_WriteReceiver.DnsPrimary = this.pDnsPrimary;
            else
                m_WriteReceiver.DnsPrimary = string.Empty;

            if (this.pDnsSecondary != "0.0.0.0")
                m_WriteReceiver.DnsSecondary = this.pDnsSecondary;
            else
                m_WriteReceiver.DnsSecondary = string.Empty;

            m_WriteReceiver.IsDNS = rdoDnsAuto.Checked;
            m_WriteReceiver.Hostname = txtHostName.Text;
            // Convert.ToInt32 throws a FormatException when the port text is not an integer.
            m_WriteReceiver.TCPPort = Convert.ToInt32(txtPort.Text);

            //メール設定
            m_WriteReceiver.SmtpServer = this.pSmtpServer;
            m_WriteReceiver.SmtpPort = this.pSmtpPort;
            m_WriteReceiver.SmtpUserID = this.pSmtpUser;
            m_WriteReceiver.SmtpPassword = this.pSmtpPassword;
            m_WriteReceiver.FromAddress = this.pSenderAddress;
            m_WriteReceiver.PopServer = this.pPopServer;
            m_WriteReceiver.PopPort = this.pPopPort;
            m_WriteReceiver.PopUserId = this.pPopUser;
            m_WriteReceiver.PopPassword = this.pPopPassword;

            //SNTP設定
            m_WriteReceiver.SntpServerPrimary = this.pSntpPrimary;
            m_WriteReceiver.SntpServerSecondary = this.pSntpSecondary;
            m_WriteReceiver.IsSntp = rdoSntpON.Checked;

            //SMTP認証
            if (chkSMTPAuth.Checked)
            {
                // SMTP authentication takes one of three shapes. Off clears every auth flag,
                // POP-before-SMTP clears the three SMTP methods, and SMTP keeps the chosen
                // methods. The form properties are updated along with the data, so the screen
                // matches what is sent.
                m_WriteReceiver.IsSmtp = rdoSmtp.Checked;
                m_WriteReceiver.IsPopbeforeSmtp = rdoPop.Checked;

                if (m_WriteReceiver.IsSmtp)
                {
                    m_WriteReceiver.IsSmtpAuthLogin = this.pSmtpLogin;
                    m_WriteReceiver.IsSmtpAuthPlain = this.pSmtpPlain;
                    m_WriteReceiver.IsSmtpAuthCramMd5 = this.pSmtpCramMD5;

                    // 認証方式が未選択の場合は全て有効
                    if (!m_WriteReceiver.IsSmtpAuthLogin && !m_WriteReceiver.IsSmtpAuthPlain && !m_WriteReceiver.IsSmtpAuthCramMd5)
                    {
                        // With SMTP auth chosen but no method ticked, all three methods are
                        // enabled: Login, Plain and CRAM-MD5 all false become all three true, both
                        // in the data and on screen.
                        m_WriteReceiver.IsSmtpAuthLogin = true;
                        m_WriteReceiver.IsSmtpAuthPlain = true;
                        m_WriteReceiver.IsSmtpAuthCramMd5 = true;
                        this.pSmtpLogin = true;
                        this.pSmtpPlain = true;
                        this.pSmtpCramMD5 = true;
                    }
                }
                else
                {
                    this.pSmtpLogin = false;
                    this.pSmtpPlain = false;
                    this.pSmtpCramMD5 = false;
                    m_WriteReceiver.IsSmtpAuthLogin = false;
                    m_WriteReceiver.IsSmtpAuthPlain = false;
                    m_WriteReceiver.IsSmtpAuthCramMd5 = false;
                }
            }
            else
            {
                m_WriteReceiver.IsSmtp = false;
                m_WriteReceiver.IsSmtpAuthLogin = false;
                m_WriteReceiver.IsSmtpAuthPlain = false;
                m_WriteReceiver.IsSmtpAuthCramMd5 = false;
                m_WriteReceiver.IsPopbeforeSmtp = false;
                this.pSmtpLogin = false;
                this.pSmtpPlain = false;
                this.pSmtpCramMD5 = false;
            }

            // The SSL/TLS mode is written as the combo box's selected index, so the order of the
            // items in cmbSSLTLS decides the value that is sent.
            m_WriteReceiver.SSLTSL = cmbSSLTLS.SelectedIndex;

            //IPフィルタリング
            CheckBox[] _chkboxip = { chkIpAllow1, chkIpAllow2, chkIpAllow3, chkIpAllow4, chkIpAllow5 };
            ucIPText[] _ipallow = { ucIPAllow1, ucIPAllow2, ucIPAllow3, ucIPAllow4, ucIPAllow5 };
            for (int i = 0; i < m_WriteReceiver.IpFiltering.Length; i++)
            {
                m_WriteReceiver.IsIpFiltering[i] = _chkboxip[i].Checked;
                if (_ipallow[i].IPAddress != "0.0.0.0")
                    m_WriteReceiver.IpFiltering[i] = _ipallow[i].IPAddress;
                else
                    _ipallow[i].Text = string.Empty;
            }

            //MACフィルタリング
            ucMACText[] infoMAC = { ucMACText1, ucMACText2, ucMACText3, ucMACText4, ucMACText5 };
            // An empty MAC box is written as all-F, the value that SetControl turns back into a
            // blank.
            for (int i = 0; i < m_WriteReceiver.MACFiltering.Length; i++)
            {
                m_WriteReceiver.IsMACFiltering[i] = infoMAC[i].MACAllowChecked;
                if (infoMAC[i].MACText != string.Empty)
                    m_WriteReceiver.MACFiltering[i] = infoMAC[i].MACText;
                else
                    m_WriteReceiver.MACFiltering[i] = "FFFFFFFFFFFF";
            }

            //送信先アドレス
            MailSetting[] _mails = m_WriteReceiver.Mails;
            // Destination flags and texts are written straight into the Mails entries of
            // m_WriteReceiver by slot index.
            bool[] _checkmail = { chkEnable1.Checked, chkEnable2.Checked, chkEnable3.Checked, chkEnable4.Checked, chkEnable5.Checked };
            string[] _address = { txtaddress1.Text, txtaddress2.Text, txtaddress3.Text, txtaddress4.Text, txtaddress5.Text };
            for (int i = 0; i < _mails.Length; i++)
            {
                _mails[i].IsSendAddress = _checkmail[i];
                _mails[i].SendAddress = _address[i];
            }

            m_WriteReceiver.Name = lblMailReceiverName.Text;

            //送信器名称
            m_WriteReceiver.TransmitterName = new string[dgvTransmitterName.Rows.Count];
            // Names and group numbers are rebuilt from the grid rows, so their length follows the
            // row count. A null name cell makes ToString throw, while an empty group cell becomes
            // 0 through Convert.ToInt32.
            m_WriteReceiver.GroupNo = new int[dgvTransmitterName.Rows.Count];
            for (int i = 0; i < dgvTransmitterName.Rows.Count; i++)
            {
                m_WriteReceiver.TransmitterName[i] = dgvTransmitterName.Rows[i].Cells["col送信器名称"].Value.ToString();
                m_WriteReceiver.GroupNo[i] = Convert.ToInt32(dgvTransmitterName.Rows[i].Cells["colGroup"].Value);
            }

            //グループ名称
            for (int i = 0; i < dgvGroupName.Rows.Count; i++)
            {
                // Group names are written into the existing GroupName array by row index, so that
                // array must have at least as many entries as the group grid has rows.
                m_WriteReceiver.GroupName[i] = dgvGroupName.Rows[i].Cells["colグループ名称"].Value.ToString();
            }

            m_WriteReceiver.TriggerNum = this.pTriggerNum;
            m_WriteReceiver.TCPIPTimeOut = this.pTCPIPTimeOut;
            m_WriteReceiver.SmtpTimeOut = this.pSmtpTimeOut;
            m_WriteReceiver.MacLockTime = this.pMacLockTime;
            m_WriteReceiver.SntpTime = this.pdtSntpTime;
        }
    }
}

/*
 * Drives the receiver settings form's status label and clock write, and saves or loads the whole
 * settings screen as an encrypted .rmd8 file. Loading decrypts the chosen file into a temporary
 * receiver.ini under the PC setting path. It then reads each section key by key into form
 * properties and controls and deletes the temporary file. Saving writes every on-screen value to
 * that same temporary INI, encrypts it to the chosen path and deletes it, and both paths log an
 * operation history entry on success. The clock write sits between p_MenuForm.ComWait and ComEnd,
 * so the communication line is taken and released in pairs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PrinoFen.ctl;
using PrinoFen.uc;
using PrinoFen;

using DmlComon;

using COM;

using ADDON.ctl;
using System.IO;
using ADDON;

namespace PrinoFen
{
    /// <summary>
    /// 受信器設定
    /// </summary>
    public partial class frmReceiverSetting : ChildForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal (disposing true), while
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Maps a communication state to the status label's text, alignment, background colour and
        /// progress display. The two busy states left-align the text, set ProgressNum 6 and an
        /// orange background. The completion states and CANCEL centre the text and use blue or
        /// yellow. WAIT gives a white centred label, and any other value clears the text.
        /// </summary>
        private void ComStatus(StatusCom index)
        {
            switch (index)
            {
                case StatusCom.WAIT:
                    lblStatus.Text = "通信待機中";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.BackColor = Color.White;
                    break;
                case StatusCom.READBUSY:
                    lblStatus.Text = "設定取得中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.ProgressText = "設定取得中";
                    lblStatus.ProgressNum = 6;
                    // A busy state calls StartWatch(500), and the matching completion or cancel
                    // state calls StopWatch.
                    lblStatus.StartWatch(500);
                    lblStatus.BackColor = Color.Orange;
                    break;
                case StatusCom.READCOMP:
                    lblStatus.Text = "設定取得完了";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.ProgressText = "設定取得完了";
                    lblStatus.ProgressNum = 6;
                    lblStatus.StopWatch();
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
                case StatusCom.WRITEBUSY:
                    lblStatus.Text = "設定書込中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.ProgressText = "設定書込中";
                    lblStatus.ProgressNum = 6;
                    lblStatus.StartWatch(500);
                    lblStatus.BackColor = Color.Orange;
                    break;
                case StatusCom.WRITECOMP:
                    lblStatus.Text = "設定書込完了";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.ProgressText = "設定書込完了";
                    lblStatus.ProgressNum = 6;
                    lblStatus.StopWatch();
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
                case StatusCom.CANCEL:
                    lblStatus.Text = "キャンセル";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.ProgressText = "キャンセル";
                    lblStatus.ProgressNum = 6;
                    lblStatus.StopWatch();
                    lblStatus.BackColor = Color.Yellow;
                    break;
                default:
                    lblStatus.Text = string.Empty;
                    lblStatus.BackColor = Color.White;
                    break;
            }
        }

        /// <summary>
        /// Enables or disables the whole settings panel together with the OK button; disabling
        /// pnALL also disables every control inside it, as WinForms containers do.
        /// </summary>
        private void ControlEnable(bool isenable)
        {
            this.pnALL.Enabled = isenable;
            btnOk.Enabled = isenable;
        }

        /// <summary>
        /// Writes the date and time chosen in dtWriteTime to the receiver over TCP/IP. The button
        /// stays disabled for the whole transfer, so a second click cannot start another write
        /// while this one holds the line.
        /// </summary>
        private void btnWriteTime_Click(object sender, EventArgs e)
        {
            btnWriteTime.Enabled = false;
            // ComWait returning false means the line could not be taken, so the status shows
            // cancelled and nothing is sent. In that case the early return skips the finally, so
            // the button is re-enabled here.
            if (p_MenuForm.ComWait(m_Receiver) == false)
            {
                ComStatus(StatusCom.CANCEL);
                btnWriteTime.Enabled = true;
                return;
            }
            // From here on the line is held, so the finally block must call ComEnd in every case,
            // including when ClockWrite throws and the exception is only logged.
            try
            {
                var rData = new ReceiverData();
                rData.Clock = dtWriteTime.Value;
                // The code treats an empty return as success; any other string is taken as error
                // text and passed to WatchComErrorLAN together with the receiver.
                var rt = p_ComMdTCPIP.ClockWrite(rData.Clock);
                if (rt != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(m_Receiver, rt);
                    // After an error is reported, the panel and OK button are enabled again so the
                    // form can be edited.
                    ControlEnable(true);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("時計書き込みボタン", ex);
            }
            finally
            {
                // Releases the line taken by ComWait, whether the write succeeded, returned an
                // error string or threw.
                p_MenuForm.ComEnd(m_Receiver);
                btnWriteTime.Enabled = true;
            }
        }

        /// <summary>
        /// Opens one of two extra dialogs from the keyboard. m_iskey is set while a dialog is open
        /// and is checked first, so key presses that reach this handler in the meantime are ignored
        /// rather than opening a second dialog.
        /// </summary>
        private void frmReceiverSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_iskey) return;
            // Shift+Alt+R works only while the engineering panel is visible. The six SMTP and
            // TCP/IP values are copied into the dialog and copied back only if it closes with OK,
            // so Cancel leaves the form's values unchanged.
            if (pnEngineering.Visible && e.KeyCode == Keys.R && e.Shift && e.Alt)
            {
                m_iskey = true;
                var f = new frmReceiverSettingHidden();
                f.pSmtpLogin = pSmtpLogin;
                f.pSmtpPlain = pSmtpPlain;
                f.pSmtpCramMD5 = pSmtpCramMD5;
                f.pSmtpTimeOut = pSmtpTimeOut;
                f.pTriggerNum = pTriggerNum;
                f.pTCPIPTimeOut = pTCPIPTimeOut;
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    pSmtpLogin = f.pSmtpLogin;
                    pSmtpPlain = f.pSmtpPlain;
                    pSmtpCramMD5 = f.pSmtpCramMD5;
                    pSmtpTimeOut = f.pSmtpTimeOut;
                    pTriggerNum = f.pTriggerNum;
                    pTCPIPTimeOut = f.pTCPIPTimeOut;
                }
                m_iskey = false;
            }
            // F1 while either mail panel is visible opens the mail summary dialog, passing the
            // menu form, TCP/IP object, receiver and data. Nothing is read back from that dialog.
            if (pnMail1.Visible || pnMail2.Visible)
            {
                if (e.KeyCode == Keys.F1)
                {
                    m_iskey = true;
                    var f = new frmReceiverSummaryMail();
                    f.p_MenuForm = this.p_MenuForm;
                    f.p_ComMdTCPIP = this.p_ComMdTCPIP;
                    f.Receiver = m_Receiver;
                    f.p_data = m_data;
                    f.ShowDialog(this);
                    m_iskey = false;
                }
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for the five IP-allow check boxes; the sender is matched
        /// by reference to find its paired ucIPText. Checking enables the address box. Unchecking
        /// disables it and clears its address, so a slot the user unchecks is later saved with an
        /// empty address.
        /// </summary>
        private void chkIpAllow_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes the sender is a CheckBox; any other sender leaves chk null and the
            // Checked read below throws.
            var chk = sender as CheckBox;
            if (chk.Checked)
            {
                if (chk == chkIpAllow1)
                {
                    ucIPAllow1.Enabled = true;
                    return;
                }
                if (chk == chkIpAllow2)
                {
                    ucIPAllow2.Enabled = true;
                    return;
                }
                if (chk == chkIpAllow3)
                {
                    ucIPAllow3.Enabled = true;
                    return;
                }
                if (chk == chkIpAllow4)
                {
                    ucIPAllow4.Enabled = true;
                    return;
                }
                if (chk == chkIpAllow5)
                {
                    ucIPAllow5.Enabled = true;
                    return;
                }
            }
            else
            {
                if (chk == chkIpAllow1)
                {
                    ucIPAllow1.Enabled = false;
                    ucIPAllow1.IPAddress = string.Empty;
                    return;
                }
                if (chk == chkIpAllow2)
                {
                    ucIPAllow2.Enabled = false;
                    ucIPAllow2.IPAddress = string.Empty;
                    return;
                }
                if (chk == chkIpAllow3)
                {
                    ucIPAllow3.Enabled = false;
                    ucIPAllow3.IPAddress = string.Empty;
                    return;
                }
                if (chk == chkIpAllow4)
                {
                    ucIPAllow4.Enabled = false;
                    ucIPAllow4.IPAddress = string.Empty;
                    return;
                }
                if (chk == chkIpAllow5)
                {
                    ucIPAllow5.Enabled = false;
                    ucIPAllow5.IPAddress = string.Empty;
                    return;
                }
            }
        }

        /// <summary>
        /// Loads a saved .rmd8 file into the form's properties and controls only; nothing is sent
        /// to the receiver here.
        /// </summary>
        private void btnFileOpen_Click(object sender, EventArgs e)
        {
            var c = new clsFileDialog();
            string strPath = string.Empty;
            c.p_Filter = "無線経路ファイル|*.rmd8";
            // Suggests the receiver ID in upper-case hex as the file name, e.g. ID 255 gives
            // FF.rmd8. The save dialog builds its name from pID instead.
            c.p_FileName = m_Receiver.ID.ToString("X") + ".rmd8";
            c.p_CheckFileExists = false;
            c.p_Title = "受信器設定ファイルを選択してください";
            strPath = c.fnc_strOpenFile(this);
            // An empty path is treated as no file chosen, and the method returns before any
            // temporary file is created.
            if (strPath == string.Empty) return;
            try
            {
                //ファイルから受信器設定情報を取得する
                var key = new clsCommonKey();
                var u = new clsIni();
                // The same temporary path is used by btnFileSave_Click and by both catch blocks,
                // and each of them deletes the file when it finishes.
                string strTempPath = m_data.PC.DEFAULT_SETTINGPATH + @"\receiver.ini";
                // DecryptFile gets the chosen file, the temporary path and PSR, and every read
                // below comes from the temporary INI, so this call must come first.
                // btnFileSave_Click passes the same PSR to EncryptFile, so the two routines read
                // and write the same format.
                key.DecryptFile(strPath, strTempPath, PSR);
                string buf = string.Empty;
                // b, i and dt receive the TryParse results. Each bool or int value is assigned
                // only when its text parses, so a missing or malformed key leaves the current form
                // value in place.
                bool b = false;
                int i = 0;
                DateTime dt = new DateTime();
                //警報設定
                pPoint1 = u.Read("警報設定", "接点1", strTempPath);
                pPoint2 = u.Read("警報設定", "接点2", strTempPath);
                pPointAction = u.Read("警報設定", "接点動作", strTempPath);
                pPolarity = u.Read("警報設定", "通常時出力論理設定", strTempPath);
                buf = u.Read("警報設定", "警報メール", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    pIsWarningMail = b;
                }
                buf = u.Read("警報設定", "無線通信失敗による警報出力", strTempPath);
                if (int.TryParse(buf, out i))
                {
                    pRetryCount = i;
                }
                pMonitor = u.Read("モニタリング周期", "モニタリング周期", strTempPath);
                buf = u.Read("キーロック設定", "CONNECTキーのロック", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    chkKeyLockConnect.Checked = b;
                }
                buf = u.Read("キーロック設定", "ALARMCLEARキーのロック", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    chkKeyLockAlarmClear.Checked = b;
                }
                buf = u.Read("キーロック設定", "TEST MAILキーのロック", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    chkKeyLockMail.Checked = b;
                }
                buf = u.Read("キーロック設定", "RESETのロック", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    chkKeyLockReset.Checked = b;
                }
                buf = u.Read("キーロック設定", "ネットワーク初期化のロック", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    chkKeyLockNetwork.Checked = b;
                }
                buf = u.Read("キーロック設定", "工場出荷初期化のロック", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    chkKeyLockInit.Checked = b;
                }
                buf = u.Read("キーロック設定", "セキュリティ版アプリケーションソフト専用化", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    pSecurityLock = b;
                }

                //時計設定
                buf = u.Read("時計設定", "SNTPサーバ有効/無効", strTempPath);
                // The stored flag sets both radio buttons, so exactly one is checked; e.g. True
                // checks rdoSntpON and clears rdoSntpOff.
                if (bool.TryParse(buf, out b))
                {
                    rdoSntpON.Checked = b;
                    rdoSntpOff.Checked = !b;
                }
                pSntpPrimary = u.Read("時計設定", "SNTPサーバ(優先)", strTempPath);
                pSntpSecondary = u.Read("時計設定", "SNTPサーバ(代替)", strTempPath);
                //ネットワーク設定1
                buf = u.Read("ネットワーク設定1", "IP自動取得", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    rdoDHCP.Checked = b;
                    rdoIP.Checked = !b;
                }
                pIP = u.Read("ネットワーク設定1", "IPアドレス", strTempPath);
                pSubNetMask = u.Read("ネットワーク設定1", "サブネットマスク", strTempPath);
                pDefaultGatewayIp = u.Read("ネットワーク設定1", "デフォルトゲートウェイ", strTempPath);
                buf = u.Read("ネットワーク設定1", "DNSサーバアドレス自動取得", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    rdoDnsAuto.Checked = b;
                    rdoDnsManual.Checked = !b;
                }
                // With a fixed IP address, manual DNS is forced whatever the file says, so
                // automatic DNS can only come back together with DHCP.
                if (!rdoDHCP.Checked)
                {
                    rdoDnsManual.Checked = true;
                }
                pDnsPrimary = u.Read("ネットワーク設定1", "DNSサーバアドレス(優先)", strTempPath);
                pDnsSecondary = u.Read("ネットワーク設定1", "DNSサーバアドレス(代替)", strTempPath);
                //ネットワーク設定2
                var chks = new CheckBox[] { chkIpAllow1, chkIpAllow2, chkIpAllow3, chkIpAllow4, chkIpAllow5 };
                var ucs = new ucIPText[] { ucIPAllow1, ucIPAllow2, ucIPAllow3, ucIPAllow4, ucIPAllow5 };
                for (int j = 0; j < ucs.Length; j++)
                {
                    buf = u.Read("ネットワーク設定2", "許可IPアドレス" + (j + 1).ToString(), strTempPath);
                    if (buf.IndexOf("*") > -1)
                    {
                        ucs[j].IPAddress = buf.Replace("*", "");
                        ucs[j].Enabled = true;
                        chks[j].Checked = true;
                    }
                    else
                    {
                        ucs[j].Enabled = false;
                        chks[j].Checked = false;
                    }
                }
                // MAC entries follow the same asterisk rule, but the check state lives inside each
                // ucMACText instead of a separate CheckBox.
                var ucM = new ucMACText[] { ucMACText1, ucMACText2, ucMACText3, ucMACText4, ucMACText5 };
                for (int j = 0; j < ucM.Length; j++)
                {
                    buf = u.Read("ネットワーク設定2", "許可MACアドレス" + (j + 1).ToString(), strTempPath);
                    if (buf.IndexOf("*") > -1)
                    {
                        ucM[j].MACText = buf.Replace("*", "");
                        ucM[j].Enabled = true;
                        ucM[j].MACAllowChecked = true;
                    }
                    else
                    {
                        ucM[j].Enabled = false;
                        ucM[j].MACAllowChecked = false;
                    }
                }
                
                pSmtpServer = u.Read("メール設定1", "SMTPサーバ", strTempPath);
                buf = u.Read("メール設定1", "SMTPポート番号", strTempPath);
                // Port numbers are applied only when they parse as int; no range check is made
                // here.
                if (int.TryParse(buf, out i))
                {
                    pSmtpPort = i;
                }
                pSenderAddress = u.Read("メール設定1", "電子メールアドレス", strTempPath);
                buf = u.Read("メール設定1", "SMTP認証有効無効", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    rdoSmtp.Checked = b;
                }
                buf = u.Read("メール設定1", "LOGIN", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    pSmtpLogin = b;
                }
                buf = u.Read("メール設定1", "PLAIN", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    pSmtpPlain = b;
                }
                buf = u.Read("メール設定1", "CRAMMD5", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    pSmtpCramMD5 = b;
                }
                pSmtpUser = u.Read("メール設定1", "SMTPユーザID", strTempPath);
                pSmtpPassword = u.Read("メール設定1", "SMTPパスワード", strTempPath);
                buf = u.Read("メール設定1", "接続の保護", strTempPath);
                if (int.TryParse(buf, out i))
                {
                    pSSLTLS = i;
                }
                buf = u.Read("メール設定1", "POP Before SMTP", strTempPath);
                if (bool.TryParse(buf, out b))
                {
                    rdoPop.Checked = b;
                }
                pPopServer = u.Read("メール設定1", "POPサーバ", strTempPath);
                buf = u.Read("メール設定1", "POPポート番号", strTempPath);
                if (int.TryParse(buf, out i))
                {
                    pPopPort = i;
                }
                pPopUser = u.Read("メール設定1", "POPユーザID", strTempPath);
                pPopPassword = u.Read("メール設定1", "POPパスワード", strTempPath);
                // The SMTP authentication switch is turned on when either method was stored as on.
                // The save writes both as False when the switch is off, so a file saved with it
                // off does not turn it back on, although this code never unchecks it either.
                if (rdoSmtp.Checked || rdoPop.Checked)
                {
                    chkSMTPAuth.Checked = true;
                }
                // For each of five recipients, the enable flag is applied only when it parses, but
                // the address text is always overwritten with whatever Read returns.
                var chk = new CheckBox[] { chkEnable1, chkEnable2, chkEnable3, chkEnable4, chkEnable5 };
                var txt = new ExTextBox[] { txtaddress1, txtaddress2, txtaddress3, txtaddress4, txtaddress5 };
                for (int k = 0; k < txt.Length; k++)
                {
                    buf = u.Read("メール設定2", "送信先" + (k + 1).ToString() + "有効無効", strTempPath);
                    if (bool.TryParse(buf, out b))
                    {
                        chk[k].Checked = b;
                    }
                    txt[k].Text = u.Read("メール設定2", "送信先" + (k + 1).ToString(), strTempPath);
                }
                lblMailReceiverName.Text = u.Read("メール設定3", "受信器名称", strTempPath);
                // Names are read only for rows that already exist in the grids. The save always
                // writes 60 transmitter and 12 group keys, so keys beyond the current row count
                // are ignored.
                for (int k = 0; k < dgvTransmitterName.Rows.Count; k++)
                {
                    dgvTransmitterName.Rows[k].Cells["col送信器名称"].Value = u.Read("メール設定3", "送信器名称" + (k + 1).ToString(), strTempPath);
                }
                for (int k = 0; k < dgvGroupName.Rows.Count; k++)
                {
                    dgvGroupName.Rows[k].Cells["colグループ名称"].Value = u.Read("メール設定3", "グループ名称" + (k + 1).ToString(), strTempPath);
                }
                // Every transmitter flag defaults to true when its key is missing or is not a
                // bool. The earlier settings keep their current value instead, so a transmitter
                // section absent from the file turns all eight flags on.
                for (int k = 0; k < m_transmitter.Length; k++)
                {
                    buf = u.Read("送信器" + (k + 1).ToString(), "接点1", strTempPath);
                    if (bool.TryParse(buf, out b))
                    {
                        m_transmitter[k].Point1 = b;
                    }
                    else
                    {
                        m_transmitter[k].Point1 = true;
                    }
                    buf = u.Read("送信器" + (k + 1).ToString(), "接点2", strTempPath);
                    if (bool.TryParse(buf, out b))
                    {
                        m_transmitter[k].Point2 = b;
                    }else
                    {
                        m_transmitter[k].Point2 = true;
                    }
                    buf = u.Read("送信器" + (k + 1).ToString(), "モニタリング", strTempPath);
                    if (bool.TryParse(buf, out b))
                    {
                        m_transmitter[k].IsMonitor = b;
                    }
                    else
                    {
                        m_transmitter[k].IsMonitor = true;
                    }
                    buf = u.Read("送信器" + (k + 1).ToString(), "送信先1", strTempPath);
                    if (bool.TryParse(buf, out b))
                    {
                        m_transmitter[k].IsMail1 = b;
                    }
                    else
                    {
                        m_transmitter[k].IsMail1 = true;
                    }
                    buf = u.Read("送信器" + (k + 1).ToString(), "送信先2", strTempPath);
                    if (bool.TryParse(buf, out b))
                    {
                        m_transmitter[k].IsMail2 = b;
                    }
                    else
                    {
                        m_transmitter[k].IsMail2 = true;
                    }
                    buf = u.Read("送信器" + (k + 1).ToString(), "送信先3", strTempPath);
                    if (bool.TryParse(buf, out b))
                    {
                        m_transmitter[k].IsMail3 = b;
                    }
                    else
                    {
                        m_transmitter[k].IsMail3 = true;
                    }
                    buf = u.Read("送信器" + (k + 1).ToString(), "送信先4", strTempPath);
                    if (bool.TryParse(buf, out b))
                    {
                        m_transmitter[k].IsMail4 = b;
                    }
                    else
                    {
                        m_transmitter[k].IsMail4 = true;
                    }
                    buf = u.Read("送信器" + (k + 1).ToString(), "送信先5", strTempPath);
                    if (bool.TryParse(buf, out b))
                    {
                        m_transmitter[k].IsMail5 = b;
                    }
                    else
                    {
                        m_transmitter[k].IsMail5 = true;
                    }

                }
                // The port goes into the text box only if it parses as an int, so the box never
                // receives non-numeric text from the file.
                buf = u.Read("エンジニアリング", "受信器通信ポート", strTempPath);
                if (int.TryParse(buf, out i))
                {
                    txtPort.Text = i.ToString();
                }
                buf = u.Read("エンジニアリング", "SNTP問い合わせ時刻", strTempPath);
                // Parsed with DateTime.TryParse in the current culture; the save writes this value
                // as yyyy/MM/dd HH:mm:ss.
                if (DateTime.TryParse(buf, out dt))
                {
                    pdtSntpTime = dt;
                }
                cmbMacLockTime.Text = u.Read("エンジニアリング", "MACアドレスによるロック時間", strTempPath);
                // These three use Convert rather than TryParse, so a value that is not a number in
                // range throws. Control then goes to the catch block, which deletes the temporary
                // INI and shows the failure message. Convert.ToByte, for example, throws for 256.
                pTriggerNum = Convert.ToByte(u.Read("エンジニアリング", "同時送信トリガ数", strTempPath));
                pTCPIPTimeOut = Convert.ToInt32(u.Read("エンジニアリング", "TCP/IP接続タイムアウト時間", strTempPath));
                pSmtpTimeOut = Convert.ToInt32(u.Read("エンジニアリング", "メールタイムアウト時間", strTempPath));
                // The decrypted plain copy is removed once every value has been read.
                if (File.Exists(strTempPath))
                {
                    var fi = new FileInfo(strTempPath);
                    fi.Delete();
                }
                // The history entry records the user, the receiver and the path of the loaded
                // file.
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "受信器設定",
                    m_Receiver.ID, m_Receiver.Name, "受信器設定をファイルから読み込み",
                    m_data.User.Comment, "[読み込んだファイルパス]\r\n" + strPath);
                // The message tells the user that the loaded values still have to be applied
                // before they reach the receiver.
                m_msg.MessageShowDefault1(this, "受信器の設定を読み込みました。\r\n設定を受信器反映するには設定適用ボタンを押してください。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Decryption failures and Convert failures both land here. The temporary path is
                // built again because strTempPath is scoped to the try block.
                m_debug.DebugLog("btnFileOpen_Click", ex);
                string strErrTempPath = m_data.PC.DEFAULT_SETTINGPATH + @"\receiver.ini";
                if (File.Exists(strErrTempPath))
                {
                    File.Delete(strErrTempPath);
                }
                m_msg.MessageShowDefault1(this, "受信器設定ファイルの読み込みに失敗しました。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes the values currently on screen, not those held by the receiver, to an encrypted
        /// .rmd8 file; the notice below says this before the save dialog opens.
        /// </summary>
        private void btnFileSave_Click(object sender, EventArgs e)
        {
            string sPath = string.Empty;
            m_msg.MessageShowDefault1(this, "受信器に設定している内容ではなく、\r\n現在画面に表示している内容を保存します。\r\n", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            var c = new clsFileDialog();
            var pcData = new PCData();
            c.p_FileName = pID.ToString("X") + ".rmd8";
            c.p_Filter = "受信器設定ファイル|*.rmd8";
            c.p_CheckFileExists = false;
            sPath = c.fnc_strSaveFile();
            if (sPath == string.Empty) return;
            // The extension is appended only when '.rmd8' appears nowhere in the path, e.g. 'site'
            // becomes 'site.rmd8' while 'a.rmd8' is kept.
            if (!sPath.Contains(".rmd8")) sPath += ".rmd8";
            var key = new clsCommonKey();
            var u = new clsIni();

            // The free-space check runs before any file is written; when it returns false, a
            // warning is shown and the method stops.
            if (p_MenuForm.IsSavePathCheck(sPath) == false)
            {
                m_msg.MessageShowDefault1(this, "保存先の空き容量が足りません", "受信器設定ファイル", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                //設定ファイルを作成する
                string strTempPath = m_data.PC.DEFAULT_SETTINGPATH + @"\receiver.ini";
                
                // The plain INI is built at the shared temporary path and encrypted to the target
                // only at the end. btnFileOpen_Click does not read back the receiver ID and
                // version keys written here.
                u.Write("受信器情報", "受信器ID", pID.ToString("X"),strTempPath);
                u.Write("受信器情報", "バージョン", m_Receiver.Version.ToString(), strTempPath);
                //警報設定
                u.Write("警報設定", "接点1", pPoint1, strTempPath);
                u.Write("警報設定", "接点2", pPoint2, strTempPath);
                u.Write("警報設定", "接点動作", pPointAction, strTempPath);
                u.Write("警報設定", "通常時出力論理設定", pPolarity, strTempPath);
                u.Write("警報設定", "警報メール", pIsWarningMail.ToString(), strTempPath);
                u.Write("警報設定", "無線通信失敗による警報出力", pRetryCount.ToString(), strTempPath);
                u.Write("モニタリング周期", "モニタリング周期", pMonitor, strTempPath);
                u.Write("キーロック設定", "CONNECTキーのロック", chkKeyLockConnect.Checked.ToString(), strTempPath);
                u.Write("キーロック設定", "ALARMCLEARキーのロック", chkKeyLockAlarmClear.Checked.ToString(), strTempPath);
                u.Write("キーロック設定", "TEST MAILキーのロック", chkKeyLockMail.Checked.ToString(), strTempPath);
                u.Write("キーロック設定", "RESETのロック", chkKeyLockReset.Checked.ToString(), strTempPath);
                u.Write("キーロック設定", "ネットワーク初期化のロック", chkKeyLockNetwork.Checked.ToString(), strTempPath);
                u.Write("キーロック設定", "工場出荷初期化のロック", chkKeyLockInit.Checked.ToString(), strTempPath);
                u.Write("キーロック設定", "セキュリティ版アプリケーションソフト専用化", pSecurityLock.ToString(), strTempPath);
                //時計設定
                u.Write("時計設定", "SNTPサーバ有効/無効", rdoSntpON.Checked.ToString(), strTempPath);
                u.Write("時計設定", "SNTPサーバ(優先)", pSntpPrimary, strTempPath);
                u.Write("時計設定", "SNTPサーバ(代替)", pSntpSecondary, strTempPath);
                //ネットワーク設定１
                u.Write("ネットワーク設定1", "IP自動取得", rdoDHCP.Checked.ToString(), strTempPath);
                u.Write("ネットワーク設定1", "IPアドレス", pIP, strTempPath);
                u.Write("ネットワーク設定1", "サブネットマスク", pSubNetMask, strTempPath);
                u.Write("ネットワーク設定1", "デフォルトゲートウェイ", pDefaultGatewayIp, strTempPath);
                u.Write("ネットワーク設定1", "DNSサーバアドレス自動取得", rdoDnsAuto.Checked.ToString(), strTempPath);
                u.Write("ネットワーク設定1", "DNSサーバアドレス(優先)", pDnsPrimary, strTempPath);
                u.Write("ネットワーク設定1", "DNSサーバアドレス(代替)", pDnsSecondary, strTempPath);
                //ネットワーク設定２
                string[] ips = new string[5];
                var chks = new CheckBox[] { chkIpAllow1, chkIpAllow2, chkIpAllow3, chkIpAllow4, chkIpAllow5 };
                var ucs = new ucIPText[] { ucIPAllow1, ucIPAllow2, ucIPAllow3, ucIPAllow4, ucIPAllow5 };
                for (int i = 0; i < ucs.Length; i++ )
                {
                    if (chks[i].Checked)
                    {
                        ips[i] = "*" + ucs[i].IPAddress;
                    }else
                    {
                        ips[i] = ucs[i].IPAddress;
                    }
                }
                u.Write("ネットワーク設定2", "許可IPアドレス1", ips[0], strTempPath);
                u.Write("ネットワーク設定2", "許可IPアドレス2", ips[1], strTempPath);
                u.Write("ネットワーク設定2", "許可IPアドレス3", ips[2], strTempPath);
                u.Write("ネットワーク設定2", "許可IPアドレス4", ips[3], strTempPath);
                u.Write("ネットワーク設定2", "許可IPアドレス5", ips[4], strTempPath);
                string[] MACAllow = new string[5];
                var ucM = new ucMACText[] { ucMACText1, ucMACText2, ucMACText3, ucMACText4, ucMACText5 };
                // MAC slots use the same asterisk marker, taken from each control's own allow
                // flag.
                for (int i = 0; i < ucM.Length; i++)
                {
                    if (ucM[i].MACAllowChecked)
                    {
                        MACAllow[i] = "*" + ucM[i].MACText;
                    }else
                    {
                        MACAllow[i] = ucM[i].MACText;
                    }
                    
                }
                u.Write("ネットワーク設定2", "許可MACアドレス1", MACAllow[0], strTempPath);
                u.Write("ネットワーク設定2", "許可MACアドレス2", MACAllow[1], strTempPath);
                u.Write("ネットワーク設定2", "許可MACアドレス3", MACAllow[2], strTempPath);
                u.Write("ネットワーク設定2", "許可MACアドレス4", MACAllow[3], strTempPath);
                u.Write("ネットワーク設定2", "許可MACアドレス5", MACAllow[4], strTempPath);
                //メール設定１
                u.Write("メール設定1", "SMTPサーバ", pSmtpServer, strTempPath);
                u.Write("メール設定1", "SMTPポート番号", pSmtpPort.ToString(), strTempPath);
                u.Write("メール設定1", "電子メールアドレス", pSenderAddress, strTempPath);
                // When the SMTP authentication switch is off, both method flags are stored as
                // False whatever the radio buttons show, which is what the loader relies on to
                // leave the switch off.
                bool smtpAuth = rdoSmtp.Checked;
                bool popBeforeSmtp = rdoPop.Checked;
                if (!chkSMTPAuth.Checked)
                {
                    smtpAuth = false;
                    popBeforeSmtp = false;
                }
                u.Write("メール設定1", "SMTP認証有効無効", smtpAuth.ToString(), strTempPath);
                u.Write("メール設定1", "LOGIN", pSmtpLogin.ToString(), strTempPath);
                u.Write("メール設定1", "PLAIN", pSmtpPlain.ToString(), strTempPath);
                u.Write("メール設定1", "CRAMMD5", pSmtpCramMD5.ToString(), strTempPath);
                u.Write("メール設定1", "SMTPユーザID", pSmtpUser, strTempPath);
                // Passwords are written as plain values in the temporary INI; only the file that
                // EncryptFile produces below holds them encrypted.
                u.Write("メール設定1", "SMTPパスワード", pSmtpPassword, strTempPath);
                u.Write("メール設定1", "接続の保護", pSSLTLS.ToString(), strTempPath);
                u.Write("メール設定1", "POP Before SMTP", popBeforeSmtp.ToString(), strTempPath);
                u.Write("メール設定1", "POPサーバ", pPopServer, strTempPath);
                u.Write("メール設定1", "POPポート番号", pPopPort.ToString(), strTempPath);
                u.Write("メール設定1", "POPユーザID", pPopUser, strTempPath);
                u.Write("メール設定1", "POPパスワード", pPopPassword, strTempPath);
                //メール設定２
                var chk = new CheckBox[] { chkEnable1, chkEnable2, chkEnable3, chkEnable4, chkEnable5 };
                var txt = new ExTextBox[] { txtaddress1, txtaddress2, txtaddress3, txtaddress4, txtaddress5 };
                for (int i = 0; i < txt.Length; i++)
                {
                    u.Write("メール設定2", "送信先" + (i + 1).ToString() + "有効無効", chk[i].Checked.ToString(), strTempPath);
                    u.Write("メール設定2", "送信先" + (i + 1).ToString(), txt[i].Text, strTempPath);
                }
                //メール設定３
                u.Write("メール設定3", "受信器名称", lblMailReceiverName.Text, strTempPath);
                // Always writes 60 transmitter-name keys, and slots past the grid's rows get empty
                // values; e.g. with 40 rows, keys 41 to 60 are blank. Every existing cell must
                // hold a non-null value for ToString to succeed, or the catch block runs.
                for (int i = 0; i < 60; i++)
                {
                    if (i < dgvTransmitterName.Rows.Count)
                    {
                        u.Write("メール設定3", "送信器名称" + (i + 1).ToString(), dgvTransmitterName.Rows[i].Cells["col送信器名称"].Value.ToString(), strTempPath);
                    }else
                    {
                        u.Write("メール設定3", "送信器名称" + (i + 1).ToString(), string.Empty, strTempPath);
                    }
                }
                // Group names follow the same pattern with a fixed 12 keys.
                for (int i = 0; i < 12; i++)
                {
                    if (i < dgvGroupName.Rows.Count)
                    {
                        u.Write("メール設定3", "グループ名称" + (i + 1).ToString(), dgvGroupName.Rows[i].Cells["colグループ名称"].Value.ToString(), strTempPath);
                    }else
                    {
                        u.Write("メール設定3", "グループ名称" + (i + 1).ToString(), string.Empty, strTempPath);
                    }
                }
                //送信器設定
                for (int i = 0; i < m_transmitter.Length; i++)
                {
                    // Each transmitter gets its own section, numbered from 1, holding the eight
                    // flags the loader defaults to true when absent.
                    u.Write("送信器" + (i + 1).ToString(), "接点1", m_transmitter[i].Point1.ToString(), strTempPath);
                    u.Write("送信器" + (i + 1).ToString(), "接点2", m_transmitter[i].Point2.ToString(), strTempPath);
                    u.Write("送信器" + (i + 1).ToString(), "モニタリング", m_transmitter[i].IsMonitor.ToString(), strTempPath);
                    u.Write("送信器" + (i + 1).ToString(), "送信先1", m_transmitter[i].IsMail1.ToString(), strTempPath);
                    u.Write("送信器" + (i + 1).ToString(), "送信先2", m_transmitter[i].IsMail2.ToString(), strTempPath);
                    u.Write("送信器" + (i + 1).ToString(), "送信先3", m_transmitter[i].IsMail3.ToString(), strTempPath);
                    u.Write("送信器" + (i + 1).ToString(), "送信先4", m_transmitter[i].IsMail4.ToString(), strTempPath);
                    u.Write("送信器" + (i + 1).ToString(), "送信先5", m_transmitter[i].IsMail5.ToString(), strTempPath);
                }
                u.Write("エンジニアリング", "受信器通信ポート", txtPort.Text, strTempPath);
                // A fixed format is used so that DateTime.TryParse on load can read the value
                // back.
                u.Write("エンジニアリング", "SNTP問い合わせ時刻", pdtSntpTime.ToString("yyyy/MM/dd HH:mm:ss"), strTempPath);
                u.Write("エンジニアリング", "MACアドレスによるロック時間", cmbMacLockTime.Text, strTempPath);
                u.Write("エンジニアリング", "同時送信トリガ数", pTriggerNum.ToString(), strTempPath);
                u.Write("エンジニアリング", "TCP/IP接続タイムアウト時間", pTCPIPTimeOut.ToString(), strTempPath);
                u.Write("エンジニアリング", "メールタイムアウト時間", pSmtpTimeOut.ToString(), strTempPath);

                // Encryption must follow all the writes because it reads the finished temporary
                // INI; the plain copy is deleted right after.
                key.EncryptFile(strTempPath, sPath, PSR);
                if (File.Exists(strTempPath))
                {
                    var fi = new FileInfo(strTempPath);
                    fi.Delete();
                }
                // Logs the save with the user, the receiver and the target path, mirroring the
                // load path's history entry.
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "受信器設定",
                    m_Receiver.ID, m_Receiver.Name, "受信器設定をファイルに保存",
                    m_data.User.Comment, "[保存したファイルパス]\r\n" + sPath);
                m_msg.MessageShowDefault1(this, "現在表示されている設定を保存しました。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // The failure is logged and the temporary INI removed; unlike the load path, no
                // message is shown to the user.
                m_debug.DebugLog("btnFileSave_Click", ex);
                string strErrTempPath = m_data.PC.DEFAULT_SETTINGPATH + @"\receiver.ini";
                if (File.Exists(strErrTempPath))
                {
                    File.Delete(strErrTempPath);
                }
            }
        }


    }
}

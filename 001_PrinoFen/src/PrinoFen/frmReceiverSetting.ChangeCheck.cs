/*
 * Backs the receiver settings form with checks and helpers. It fills the list of monitoring
 * periods, and it suggests a longer period when the chosen one is shorter than the number of
 * monitored transmitters. It checks the static IP, subnet, gateway and DNS entries. It sets which
 * mail-authentication controls are enabled and sets their default SMTP port. It also builds a
 * readable summary of every difference between the settings read from the receiver and those about
 * to be written. IPAddressCheck reports problems through m_msg message boxes and returns false,
 * while MonitorCheck and ReceiverSettingChangeCheck only return strings; all of them read the
 * form's controls or the ReceiverData values they are given.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;

using PrinoFen.ctl;

namespace PrinoFen
{
    public partial class frmReceiverSetting : ctl.ChildForm
    {
        #region パブリックメソッド
        /// <summary>
        /// Rebuilds the monitoring-period drop-down with a fixed list of ten entries. MonitorCheck
        /// matches cmbMonitorValue.Text against these exact strings, so any text changed here must
        /// be changed in its switch as well.
        /// </summary>
        public void ChangeMonitor(int terminalcnt)
        {
            // Clearing first keeps repeated calls from stacking duplicate entries.
            cmbMonitorValue.Items.Clear();

            // Index 0 is the no-setting entry; the rest follow in increasing length, matching the
            // minute values used in MonitorCheck.
            cmbMonitorValue.Items.Add("設定無し");
            cmbMonitorValue.Items.Add("1min");
            cmbMonitorValue.Items.Add("5min");
            cmbMonitorValue.Items.Add("10min");
            cmbMonitorValue.Items.Add("15min");
            cmbMonitorValue.Items.Add("20min");
            cmbMonitorValue.Items.Add("30min");
            cmbMonitorValue.Items.Add("1hour");
            cmbMonitorValue.Items.Add("3hour");
            cmbMonitorValue.Items.Add("6hour");
        }

        #endregion

        #region プライベートメソッド
        //条件:1.モニタリング周期 2.モニタリング対象の送信器登録台数
        //理由:モニタリング周期>モニタリングに登録している送信器台数という関係が成り立っていうこと
        private string MonitorCheck()
        {
           // Returns a longer period name when the selected period, in minutes, is shorter than
           // the number of monitored transmitters, or an empty string when the selection is
           // acceptable.
           int monitortime = 0;
           string newmonitorvalue =string.Empty;

            // The text is matched exactly and turned into minutes, with hour entries multiplied by
            // 60, so 3hour becomes 180.
            switch (cmbMonitorValue.Text)
            {
                case "1min":
                    monitortime = 1;
                    break;
                case "5min":
                    monitortime = 5;
                    break;
                case "10min":
                    monitortime = 10;
                    break;
                case "15min":
                    monitortime = 15;
                    break;
                case "20min":
                    monitortime = 20;
                    break;
                case "30min":
                    monitortime = 30;
                    break;
                case "1hour":
                    monitortime = 60;
                    break;
                case "3hour":
                    monitortime = 180;
                    break;
                case "6hour":
                    monitortime = 360;
                    break;
                // Any other text, including the no-setting entry, is treated as 100 minutes, so a
                // suggestion is still made once more than 100 transmitters are monitored.
                default:
                    monitortime = 100;
                    break;
            }

            //モニタリング送信器登録台数
            int monitorcnt = m_Receiver.p_TotalStatus.TerminalCount;
            // The monitored count is the terminal total minus every transmitter whose IsMonitor is
            // false. The loop runs to m_transmitter.Length but reads m_Receiver.Transmitter, so
            // that array must have at least that many entries. Example: TerminalCount 12 with 2
            // transmitters excluded gives 10.
            int nonmonitorcnt = 0;
            for (int i = 0; i < m_transmitter.Length; i++)
            {
                if (m_Receiver.Transmitter[i].IsMonitor == false)
                {
                    nonmonitorcnt++;
                }
            }
            monitorcnt = monitorcnt - nonmonitorcnt;

            //条件1
            if (monitortime < monitorcnt)
            {
                // The ladder picks the smallest listed period whose minutes are at least the
                // count. For example, 12 monitored under 10min passes 10 < 12 and lands on the >10
                // branch, giving 15min; 150 under the no-setting value of 100 gives 3hour;
                // anything above 180 gives 6hour.
                if (monitorcnt > 180)
                {
                    newmonitorvalue = "6hour";
                }
                else if (monitorcnt > 60)
                {
                    newmonitorvalue = "3hour";
                }
                else if (monitorcnt > 30)
                {
                    newmonitorvalue = "1hour";
                }
                else if (monitorcnt > 20)
                {
                    newmonitorvalue = "30min";
                }
                else if (monitorcnt > 15)
                {
                    newmonitorvalue = "20min";
                }
                else if (monitorcnt > 10)
                {
                    newmonitorvalue = "15min";
                }
                else if (monitorcnt > 5)
                {
                    newmonitorvalue = "10min";
                }
                else if (monitorcnt > 1)
                {
                    // Only counts of 2 and above can reach this ladder, because the smallest
                    // period is 1 minute, so newmonitorvalue is always set whenever the outer test
                    // passes.
                    newmonitorvalue = "5min";
                }
            }

            //条件
            if (monitorcnt > monitortime)
            {
                // This repeats the outer condition, so a suggestion comes back exactly when the
                // period is shorter than the count; equal values, such as 10 monitored under
                // 10min, are accepted.
                return newmonitorvalue;
            }
            return string.Empty;
        }


        /// <summary>
        /// Checks the static network fields in order and stops at the first problem. When both DHCP
        /// and automatic DNS are selected, no field is examined and the result is true.
        /// </summary>
        private bool IPAddressCheck()
        {
            #region DHCPでない時の各項目のチェック(DHCPのとき)
            if (rdoDHCP.Checked==false)
            {
                // IsSpace and IP1 come from the address control. The first octet is compared as
                // text, so only an exact "127" is rejected as loopback.
                if (ucIPText.IsSpace)
                {
                    // Every failure shows a warning with the same caption, an OK button and the
                    // exclamation icon, then returns at once, so later fields are not checked.
                    m_msg.MessageShowDefault1(this,"有効なIPアドレスを入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (ucIPText.IP1=="127")
                {
                    m_msg.MessageShowDefault1(this,"127で始まるIPアドレスは、ループバックアドレス用に予約されているため設定できません。\r\n有効なIPアドレスを入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                // The subnet mask must be filled in and its first octet must have its top bit set
                // before the full contiguity test runs; for example, 255 or 128 pass, while 127 or
                // 0 fail.
                if (ucSubnetIP.IsSpace)
                {
                    m_msg.MessageShowDefault1(this,"有効なサブネットマスクを入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                //'★先頭ビットが1(10進数なら128)になっているか
                if ((Convert.ToInt32(ucSubnetIP.IP1) & 128) != 128)
                {
                    m_msg.MessageShowDefault1(this,"サブネットマスクはビット列で表した時1が連続した値である必要があります。\r\n有効なサブネットマスクを入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                // GetAddressBytes gives the octets most significant first; reversing them puts the
                // least significant octet first, which is the layout BitConverter reads on a
                // little-endian machine.
                byte[] bytA = System.Net.IPAddress.Parse(ucSubnetIP.IPAddress).GetAddressBytes().Reverse().ToArray();

                //inet_aton変換
                byte[] bytB = new byte[8];
                System.Array.Copy(bytA, bytB, bytA.Length);
                long lngC = BitConverter.ToInt64(bytB, 0);

                //'★本当は長いが、IPアドレスを32のビット列とみなしたとき連続して1が続いているか
                bool boo1tmp = true;
                // boo1tmp records whether the previous bit was 1, and boo1ok turns false once a 1
                // appears after a 0.
                bool boo1ok = true;
                long lngsubnet = 0;

                for (int i = 0; i < 32; i++)
                {
                    lngsubnet = 1L << ((64 - 32) - (i + 1));
                    if ((lngC & lngsubnet) == lngsubnet)
                    {
                        if (!boo1tmp)
                        {
                            boo1ok = false;
                            break;
                        }
                        boo1tmp = true;
                    }
                    else
                    {
                        boo1tmp = false;
                    }
                }

                if (!boo1ok)
                {
                    m_msg.MessageShowDefault1(this,"サブネットマスクはビット列で表した時1が連続した値である必要があります。\r\n有効なサブネットマスクを入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // The gateway is optional: an empty address is accepted, and only a non-empty one
                // is checked for blanks and for the loopback prefix.
                if (ucGatewayIP.IPAddress != string.Empty)
                {
                    if (ucGatewayIP.IsSpace)
                    {
                        m_msg.MessageShowDefault1(this,"有効なデフォルトゲートウェイを入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    if (ucGatewayIP.IP1 == "127")
                    {
                        m_msg.MessageShowDefault1(this,"127で始まるIPアドレスは、ループバックアドレス用に予約されているため設定できません。\r\n有効なデフォルトゲートウェイを入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }
            #endregion

            #region DNSがDHCPでない時の各項目のチェック(DHCPのとき)
            // DNS servers are checked only when automatic DNS is off, and each of the two is
            // optional in the same way as the gateway.
            if (rdoDnsAuto.Checked==false)
            {
                if (ucDNSPrimary.IPAddress != string.Empty)
                {
                    if (ucDNSPrimary.IsSpace)
                    {
                        m_msg.MessageShowDefault1(this,"有効なDNSサーバアドレス(優先)を入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                if (ucDNSSecondary.IPAddress != string.Empty)
                {
                    if (ucDNSSecondary.IsSpace)
                    {
                        m_msg.MessageShowDefault1(this,"有効なDNSサーバアドレス(代替)を入力して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }
            #endregion

            // Reached only when every check that applies has passed.
            return true;
        }

        /// <summary>
        /// Matches the mail-authentication controls to chkSMTPAuth and the rdoSmtp choice. It
        /// overwrites txtSmtpPort with a default every time it runs, so any port typed earlier is
        /// replaced.
        /// </summary>
        private void MailContorlSetting()
        {
            //メール利用しない: ポート番号のみ変更可能で、以外はすべて入力できない

            if (chkSMTPAuth.Checked==true)
            {
                //メール利用の場合は、認証タイプが選択できる
                rdoSmtp.Enabled = true;
                rdoPop.Enabled = true;

                //SMTPで送信時認証
                if (rdoSmtp.Checked==true)
                {
                    // SMTP authentication enables only its own group. cmbSSLTLS index 1 sets port
                    // 465, while index 0, index 2 and no selection (-1) all fall through to 587.
                    gpsmtp.Enabled = true;
                    gpPop.Enabled = false;
                    switch (cmbSSLTLS.SelectedIndex)
                    {
                        case 1:
                            txtSmtpPort.Text = "465";
                            break;
                        default:
                            txtSmtpPort.Text = "587";
                            break;
                    }
                    
                }
                else
                {
                    //Pop Before SMTP
                    gpsmtp.Enabled = false;
                    // POP before SMTP enables only the POP group and resets the port to 25.
                    gpPop.Enabled = true;
                    txtSmtpPort.Text = "25";
                }
            }
            else
            {
                //メール送信しない
                rdoSmtp.Enabled = false;
                // With authentication off, both method buttons and both groups are disabled and
                // the port goes back to 25.
                rdoPop.Enabled = false;
                gpsmtp.Enabled = false;
                gpPop.Enabled = false;

                txtSmtpPort.Text = "25";
           }
   
        }
        



        #region 変更点検出用
        /// <summary>
        /// Compares the settings read from the receiver with those about to be written and returns
        /// one line per difference, mostly in the form label：old → new followed by CRLF. It returns
        /// an empty string when nothing differs. Sections are written in a fixed order;
        /// per-transmitter assignment lines are gathered first and placed at the position of their
        /// own section.
        /// </summary>
        private string ReceiverSettingChangeCheck(ReceiverData readreceiver,ReceiverData writereceiver)
        {
            // buf collects the result by concatenation, section by section in the order below.
            string buf = string.Empty;

            //接点1/接点2設定
            if (readreceiver.Point1 != writereceiver.Point1)
            {
                // Contact settings print both values as they are, through their ToString.
                buf += "接点1：";
                buf += readreceiver.Point1 + " → " + writereceiver.Point1 + "\r\n";
            }
            if (readreceiver.Point2 != writereceiver.Point2)
            {
                buf += "接点2：";
                buf += readreceiver.Point2 + " → " + writereceiver.Point2 + "\r\n";
            }
            if (readreceiver.PointAction!=writereceiver.PointAction)
            {
                buf += "接点動作：";
                buf += readreceiver.PointAction + " → " + writereceiver.PointAction + "\r\n";
            }
            if (readreceiver.Polarity!=writereceiver.Polarity)
            {
                buf += "通常時出力論理設定：";
                buf += readreceiver.Polarity + " → " + writereceiver.Polarity + "\r\n";
            }

            // The transmitter loop uses the read side's length to index both arrays, so
            // writeTransmitter must have at least as many entries as readTransmitter.
            TransmitterData[] readTransmitter = readreceiver.Transmitter;
            TransmitterData[] writeTransmitter = writereceiver.Transmitter;

            // Per-transmitter changes are held in separate buffers so each kind can be placed
            // later under its own header. Contact changes follow the receiver contacts, monitoring
            // changes follow the monitoring period, and each Mailput entry follows its own
            // destination's lines.
            string Point1Put = string.Empty;
            string Point2Put = string.Empty;
            string Monitorput= string.Empty;
            // There is one buffer per destination flag, IsMail1 to IsMail5. Each starts empty
            // because the empty test decides when its header is written.
            string[] Mailput = new string[5];
            for (int i = 0; i < Mailput.Length; i++)
            {
                Mailput[i] = string.Empty;
            }

            for (int i = 0; i < readTransmitter.Length; i++)
            {
                //接点１
                if (readTransmitter[i].Point1 != writeTransmitter[i].Point1)
                {
                    // The header is written only before the first changed transmitter, because the
                    // buffer is empty only at that point.
                    if (Point1Put == string.Empty)
                    {
                        Point1Put += "[接点1割当]\r\n";
                    }
                    // IDs are shown in uppercase hexadecimal, so ID 26 appears as 1A.
                    Point1Put += "送信器ID " + readTransmitter[i].ID.ToString("X") + "：";
                    // Since the two values differ, the old value alone picks the direction text:
                    // true on the read side is printed as enabled becoming disabled.
                    if (readTransmitter[i].Point1==true)
                    {
                        Point1Put += "有効 → 無効\r\n";
                    }
                    else
                    {
                        Point1Put += "無効 → 有効\r\n";
                    }
                }
                //接点２
                if (readTransmitter[i].Point2 != writeTransmitter[i].Point2)
                {
                    if (Point2Put == string.Empty)
                    {
                        Point2Put += "[接点2割当]\r\n";
                    }
                    Point2Put += "送信器ID " + readTransmitter[i].ID.ToString("X") + "：";
                    if (readTransmitter[i].Point2==true)
                    {
                        Point2Put += "有効 → 無効\r\n";
                    }
                    else
                    {
                        Point2Put += "無効 → 有効\r\n";
                    }
                }
                //モニタリング
                if (readTransmitter[i].IsMonitor != writeTransmitter[i].IsMonitor)
                {
                    if (Monitorput == string.Empty)
                    {
                        Monitorput += "[モニタリング割当]\r\n";
                    }
                    Monitorput += "送信器ID " + readTransmitter[i].ID.ToString("X") + "：";
                    if (readTransmitter[i].IsMonitor == true)
                    {
                        Monitorput += "有効 → 無効\r\n";
                    }
                    else
                    {
                        Monitorput += "無効 → 有効\r\n";
                    }
                }
                //送信先１～５
                if (readTransmitter[i].IsMail1 != writeTransmitter[i].IsMail1)
                {
                    // The five destination flags follow the same pattern, each with the buffer of
                    // the same index.
                    if (Mailput[0] == string.Empty)
                    {
                        Mailput[0] += "[送信先1割当]\r\n";
                    }
                    Mailput[0] += "送信器ID " + readTransmitter[i].ID.ToString("X") + "：";
                    if (readTransmitter[i].IsMail1 == true)
                    {
                        Mailput[0] += "有効 → 無効\r\n";
                    }
                    else
                    {
                        Mailput[0] += "無効 → 有効\r\n";
                    }
                }
                if (readTransmitter[i].IsMail2 != writeTransmitter[i].IsMail2)
                {
                    if (Mailput[1] == string.Empty)
                    {
                        Mailput[1] += "[送信先2割当]\r\n";
                    }
                    Mailput[1] += "送信器ID " + readTransmitter[i].ID.ToString("X") + "：";
                    if (readTransmitter[i].IsMail2 == true)
                    {
                        Mailput[1] += "有効 → 無効\r\n";
                    }
                    else
                    {
                        Mailput[1] += "無効 → 有効\r\n";
                    }
                }
                if (readTransmitter[i].IsMail3 != writeTransmitter[i].IsMail3)
                {
                    if (Mailput[2] == string.Empty)
                    {
                        Mailput[2] += "[送信先3割当]\r\n";
                    }
                    Mailput[2] += "送信器ID " + readTransmitter[i].ID.ToString("X") + "：";
                    if (readTransmitter[i].IsMail3 == true)
                    {
                        Mailput[2] += "有効 → 無効\r\n";
                    }
                    else
                    {
                        Mailput[2] += "無効 → 有効\r\n";
                    }
                }
                if (readTransmitter[i].IsMail4 != writeTransmitter[i].IsMail4)
                {
                    if (Mailput[3] == string.Empty)
                    {
                        Mailput[3] += "[送信先4割当]\r\n";
                    }
                    Mailput[3] += "送信器ID " + readTransmitter[i].ID.ToString("X") + "：";
                    if (readTransmitter[i].IsMail4 == true)
                    {
                        Mailput[3] += "有効 → 無効\r\n";
                    }
                    else
                    {
                        Mailput[3] += "無効 → 有効\r\n";
                    }
                }
                if (readTransmitter[i].IsMail5 != writeTransmitter[i].IsMail5)
                {
                    if (Mailput[4] == string.Empty)
                    {
                        Mailput[4] += "[送信先5割当]\r\n";
                    }
                    Mailput[4] += "送信器ID " + readTransmitter[i].ID.ToString("X") + "：";
                    if (readTransmitter[i].IsMail5 == true)
                    {
                        Mailput[4] += "有効 → 無効\r\n";
                    }
                    else
                    {
                        Mailput[4] += "無効 → 有効\r\n";
                    }
                }
            }
            // Only the contact buffers are added here; Monitorput and Mailput are added in later
            // sections.
            buf += Point1Put + Point2Put;

            //警報メール
            if (readreceiver.IsWarningMail != writereceiver.IsWarningMail)
            {
                buf += "警報メール：";
                if (readreceiver.IsWarningMail==true)
                {
                    buf += "ON → OFF\r\n";
                }
                else
                {
                    buf += "OFF → ON\r\n";
                }
            }

            //無線通信失敗による警報出力
            if (readreceiver.InterruptionCount != writereceiver.InterruptionCount)
            {
                buf += "無線通信失敗による警報出力：";
                string tmp = string.Empty;
                // An InterruptionCount of 0 is shown as no alarm output; any other value is shown
                // with its count. For example, going from 0 to 3 prints the no-alarm text, an
                // arrow, then the alarm text with 3回.
                if (readreceiver.InterruptionCount == 0)
                {
                    tmp = "警報出力しない";
                }
                else
                {
                    tmp = "警報出力する　通信失敗回数" + readreceiver.InterruptionCount.ToString() + "回 ";
                }
                string tmp2 = string.Empty;
                if (writereceiver.InterruptionCount == 0)
                {
                    tmp2 = "警報出力しない";
                }
                else
                {
                    tmp2 = "警報出力する　通信失敗回数" + writereceiver.InterruptionCount.ToString() + "回 ";
                }
                buf += tmp + " → " + tmp2 + "\r\n";
            }

            //モニタリング周期
            if (readreceiver.Monitor != writereceiver.Monitor)
            {
                buf += "モニタリング周期：";
                buf += readreceiver.Monitor + " → " + writereceiver.Monitor + "\r\n";
            } 
            // Per-transmitter monitoring changes follow the period line, or appear alone when the
            // period is unchanged.
            buf += Monitorput;

            //CONNECT
            if (readreceiver.IsKeyLockConnect!=writereceiver.IsKeyLockConnect)
            {
                // Each key-lock flag is reported on its own; true on the read side is printed as
                // enabled becoming disabled.
                buf += "CONNECTキーのロック：";
                if (readreceiver.IsKeyLockConnect==true)
                {
                    buf += "有効 → 無効\r\n";
                }
                else
                {
                    buf += "無効 → 有効\r\n";
                }
            }
            //ALARMCLEAR
            if (readreceiver.IsKeyLockAlarmClear != writereceiver.IsKeyLockAlarmClear)
            {
                buf += "ALARMCLEARキーのロック：";
                if (readreceiver.IsKeyLockAlarmClear == true)
                {
                    buf += "有効 → 無効\r\n";
                }
                else
                {
                    buf += "無効 → 有効\r\n";
                }
            }
            //TEST MAIL
            if (readreceiver.IsKeyLockMail != writereceiver.IsKeyLockMail)
            {
                buf += "TEST MAILキーのロック：";
                if (readreceiver.IsKeyLockMail==true)
                {
                    buf += "有効 → 無効\r\n";
                }
                else
                {
                    buf += "無効 → 有効\r\n";
                }
            }
            //RESET
            if (readreceiver.IsKeyLockReset != writereceiver.IsKeyLockReset)
            {
                buf += "RESETのロック：";
                if (readreceiver.IsKeyLockReset == true)
                {
                    buf += "有効 → 無効\r\n";
                }
                else
                {
                    buf += "無効 → 有効\r\n";
                }
            }
            //ネットワーク初期化/工場出荷初期化
            if (readreceiver.IsKeyLockNetwork != writereceiver.IsKeyLockNetwork)
            {
                buf += "ネットワーク初期化のロック：";
                if (readreceiver.IsKeyLockNetwork == true)
                {
                    buf += "有効 → 無効\r\n";
                }
                else
                {
                    buf += "無効 → 有効\r\n";
                }
            }
            if (readreceiver.IsKeyLockInit != writereceiver.IsKeyLockInit)
            {
                buf += "工場出荷初期化のロック：";
                if (readreceiver.IsKeyLockInit == true)
                {
                    buf += "有効 → 無効\r\n";
                }
                else
                {
                    buf += "無効 → 有効\r\n";
                }
            }



            //SNTPサーバ

            if (readreceiver.IsSntp!=writereceiver.IsSntp)
            {
                buf += "SNTPサーバと同期：";
                if (readreceiver.IsSntp==true)
                {
                    buf += "同期する → 同期しない\r\n";
                }
                else
                {
                    buf += "同期しない → 同期する\r\n";
                }
            }

            // SNTP server names are compared even when synchronisation is off on both sides.
            if (readreceiver.SntpServerPrimary != writereceiver.SntpServerPrimary)
            {
                buf += "SNTPサーバ(優先)：";
                buf += readreceiver.SntpServerPrimary + " → " + writereceiver.SntpServerPrimary + "\r\n";
            }
            if (readreceiver.SntpServerSecondary != writereceiver.SntpServerSecondary)
            {
                buf += "SNTPサーバ(代替)：";
                buf += readreceiver.SntpServerSecondary + " → " + writereceiver.SntpServerSecondary + "\r\n";
            }

            // A DHCP switch prints a full sentence for each direction instead of label：old → new.
            if (readreceiver.IsDHCP!=writereceiver.IsDHCP)
            {
                if (readreceiver.IsDHCP==true)
                {
                    buf += "DHCPサーバからIPアドレスを自動的に取得する → 次のIPアドレスを使う\r\n";
                }
                else
                {
                    buf += "次のIPアドレスを使う → DHCPサーバからIPアドレスを自動的に取得する\r\n";
                }
            }
            // Static address fields are compared only when the new setting is static. Switching to
            // DHCP therefore lists no address changes, and switching from DHCP lists every field
            // whose text differs.
            if (writereceiver.IsDHCP==false)
            {
                if (readreceiver.IP!=writereceiver.IP)
                {
                    buf += "IPアドレス：";
                    buf += readreceiver.IP + " → " + writereceiver.IP + "\r\n";
                }
                if (readreceiver.SubnetMask!=writereceiver.SubnetMask)
                {
                    buf += "サブネットマスク：";
                    buf += readreceiver.SubnetMask + " → " + writereceiver.SubnetMask + "\r\n";
                }
                if (readreceiver.DefaultGatewayIP!=writereceiver.DefaultGatewayIP)
                {
                    buf += "デフォルトゲートウェイ：";
                    buf += readreceiver.DefaultGatewayIP + " → " + writereceiver.DefaultGatewayIP + "\r\n";
                }
            }

            if (readreceiver.IsDNS!=writereceiver.IsDNS)
            {
                if (readreceiver.IsDNS==true)
                {
                    buf += "DNSサーバのアドレスを自動的に取得する → 次のDNSサーバのアドレスを使う\r\n";
                }
                else
                {
                    buf += "次のDNSサーバのアドレスを使う → DNSサーバのアドレスを自動的に取得する\r\n";
                 }
             }
            // DNS follows the same rule: server addresses are compared only when the new setting
            // uses fixed servers, that is, when IsDNS is false.
            if (writereceiver.IsDNS==false)
            {
                if (readreceiver.DnsPrimary != writereceiver.DnsPrimary)
                {
                    buf += "DNSサーバアドレス(優先)：";
                    buf += readreceiver.DnsPrimary + " → " + writereceiver.DnsPrimary + "\r\n";
                }
                if (readreceiver.DnsSecondary!=writereceiver.DnsSecondary)
                {
                    buf += "DNSサーバアドレス(代替)：";
                    buf += readreceiver.DnsSecondary + " → " + writereceiver.DnsSecondary + "\r\n";
                }
            }

            //IPフィルタリング
            for (int i = 0; i < readreceiver.IpFiltering.Length; i++)
            {
                // The loop length comes from IpFiltering, and the same index is used on
                // IsIpFiltering for both sides. An enable change shows only the address of the
                // side that is enabled. An address change is reported only when the entry stays
                // enabled, and entries disabled on both sides are ignored.
                if (readreceiver.IsIpFiltering[i] != writereceiver.IsIpFiltering[i])
                {
                    buf += "許可IPアドレス" + (i + 1).ToString() + "：";
                    if (readreceiver.IsIpFiltering[i]==true)
                    {
                        buf +="有効 "+readreceiver.IpFiltering[i] + " → 無効\r\n";
                    }
                    else
                    {
                        buf += "無効 → 有効 " + writereceiver.IpFiltering[i] +"\r\n";
                    }

                }
                else if ((readreceiver.IsIpFiltering[i] == true) && (readreceiver.IpFiltering[i] != writereceiver.IpFiltering[i]))
                {
                    buf += "許可IPアドレス" + (i + 1).ToString() + "：有効 ";
                    buf += readreceiver.IpFiltering[i] + " → " + writereceiver.IpFiltering[i] + "\r\n";
                }
            }
            //MACアドレスフィルタリング
            for (int i = 0; i < readreceiver.MACFiltering.Length; i++)
            {
                // MAC entries follow the IP rule, with both values passed through MACDisplay for
                // hyphenated display; entries are numbered from 1.
                if (readreceiver.IsMACFiltering[i] != writereceiver.IsMACFiltering[i])
                {
                    string prev = MACDisplay(readreceiver.MACFiltering[i]);
                    string now = MACDisplay(writereceiver.MACFiltering[i]);
                    buf += "許可MACアドレス" + (i + 1).ToString() + "：";
                    if (readreceiver.IsMACFiltering[i] == true)
                    {
                        buf += "有効 " + prev + " → 無効\r\n";
                    }
                    else
                    {
                        buf += "無効 → 有効 " + now + "\r\n";
                    }
                }
                else if((readreceiver.MACFiltering[i] != writereceiver.MACFiltering[i])&&(readreceiver.IsMACFiltering[i]==true))
                {
                    string prev = MACDisplay(readreceiver.MACFiltering[i]);
                    string now = MACDisplay(writereceiver.MACFiltering[i]);
                    buf += "許可MACアドレス" + (i + 1).ToString() + "：有効 ";
                    buf += prev + " → " + now + "\r\n";
                }
            }

            //SMTPサーバ
            if (readreceiver.SmtpServer != writereceiver.SmtpServer)
            {
                buf += "SMTPサーバ：";
                buf += readreceiver.SmtpServer + " → " +writereceiver.SmtpServer + "\r\n";
            }
            //SMTPポート番号
            if (readreceiver.SmtpPort != writereceiver.SmtpPort)
            {
                buf += "SMTPポート番号：";
                buf += readreceiver.SmtpPort + " → " + writereceiver.SmtpPort + "\r\n";
            }
            //メールアドレス
            if (readreceiver.FromAddress != writereceiver.FromAddress)
            {
                buf += "電子メールアドレス：";
                buf += readreceiver.FromAddress.ToString() + " → " + writereceiver.FromAddress.ToString() + "\r\n";
            }
            //システムが認証必要?
            bool nowsys = (readreceiver.IsSmtp == true || readreceiver.IsPopbeforeSmtp == true);
            bool chgsys = (writereceiver.IsSmtp == true || writereceiver.IsPopbeforeSmtp == true);
            if (nowsys != chgsys)
            {
                buf += "SMTPサーバは認証が必要：";
                if (nowsys == true)
                {
                    buf += "必要 → 不必要\r\n";
                }
                else
                {
                    // When authentication is switched on, IsSmtp takes precedence: its user ID and
                    // protection are listed; otherwise the POP server, port and user ID are
                    // listed. The password label is written without a value, so no password
                    // appears in the text.
                    buf += "不必要 → 必要\r\n";
                    if (writereceiver.IsSmtp==true)
                    {
                        buf += "SMTP送信時認証：有効\r\n";
                        buf += "(ユーザID)：" + writereceiver.SmtpUserID + "\r\n";
                        buf += "(パスワード)：\r\n";
                        buf += "(接続の保護)：";
                        // SSLTSL values 0, 1 and 2 map to none, SSL/TLS and STARTTLS; any other
                        // value adds nothing before the line break.
                        switch (writereceiver.SSLTSL)
                        {
                            case 0:
                                buf += "無し";
                                break;
                            case 1:
                                buf += "SSL/TLS";
                                break;
                            case 2:
                                buf += "STARTTLS";
                                break;
                        } 
                        buf += "\r\n"; 
                    }
                    else
                    {
                        buf += "POP before SMTP設定：有効\r\n";
                        buf += "(POPサーバ)："+writereceiver.PopServer + "\r\n";
                        buf += "(POPポート番号)："+writereceiver.PopPort+"\r\n";
                        buf += "(ユーザID)："+writereceiver.PopUserId + "\r\n";
                        buf += "(パスワード)：\r\n";
                    }
                }
            }
            else
            {
                // Authentication as a whole is unchanged here, but the method may still change. A
                // change in IsSmtp prints the SMTP line, and the POP before SMTP line that follows
                // takes its direction from the new IsPopbeforeSmtp value alone.
                if (readreceiver.IsSmtp != writereceiver.IsSmtp)
                {
                    buf += "SMTP送信時認証：";
                    if (readreceiver.IsSmtp==true)
                    {
                        buf += "有効 → 無効\r\n";
                    }
                    else
                    {
                        buf += "無効 → 有効\r\n";
                        buf += "(ユーザID)：" + writereceiver.SmtpUserID + "\r\n";
                        buf += "(パスワード)：\r\n";
                        buf += "(接続の保護)：";
                        switch (writereceiver.SSLTSL)
                        {
                            case 0:
                                buf += "無し";
                                break;
                            case 1:
                                buf += "SSL/TLS";
                                break;
                            case 2:
                                buf += "STARTTLS";
                                break;
                        }
                        buf += "\r\n"; 
                    }
                    buf += "POP before SMTP設定：";
                    if (writereceiver.IsPopbeforeSmtp==false)
                    {
                        buf += "有効 → 無効\r\n";
                    }
                    else
                    {
                        buf += "無効 → 有効\r\n";
                        buf += "(POPサーバ)：" + writereceiver.PopServer + "\r\n";
                        buf += "(POPポート番号)：" + writereceiver.PopPort + "\r\n";
                        buf += "(ユーザID)：" + writereceiver.PopUserId + "\r\n";
                        buf += "(パスワード)：\r\n";
                    }
                }
                else
                {
                    // With the method unchanged, each differing field is listed. flagsmtp and
                    // flagpop ensure that the SMTP or POP heading is written once, just before the
                    // first of its fields.
                    bool flagsmtp = false;
                    if (readreceiver.SmtpUserID != writereceiver.SmtpUserID)
                    {
                        if (flagsmtp == false)
                        {
                            buf += "SMTP送信時認証：有効\r\n";
                            flagsmtp = true;
                        }
                        buf += "(ユーザID)：";
                        buf += readreceiver.SmtpUserID.ToString() + " → "+ writereceiver.SmtpUserID.ToString() + "\r\n";
                    }
                    if (readreceiver.SmtpPassword != writereceiver.SmtpPassword)
                    {
                        if (flagsmtp == false)
                        {
                            buf += "SMTP送信時認証：有効\r\n";
                            flagsmtp = true;
                        }
                        // A password difference is reported only as changed, never with its
                        // values.
                        buf += "(パスワード)：変更\r\n";
                    }
                    if (readreceiver.SSLTSL != writereceiver.SSLTSL)
                    {
                        if (flagsmtp == false)
                        {
                            buf += "SMTP送信時認証：有効\r\n";
                            flagsmtp = true;
                        }
                        string prev = string.Empty;
                        string now = string.Empty;
                        // Both protection values go through the same 0/1/2 mapping; an unmapped
                        // value shows as empty text.
                        switch (readreceiver.SSLTSL)
                        {
                            case 0:
                                prev = "無し";
                                break;
                            case 1:
                                prev = "SSL/TLS";
                                break;
                            case 2:
                                prev = "STARTTLS";
                                break;
                        }
                        switch (writereceiver.SSLTSL)
                        {
                            case 0:
                                now = "無し";
                                break;
                            case 1:
                                now = "SSL/TLS";
                                break;
                            case 2:
                                now = "STARTTLS";
                                break;
                        }
                        buf += "(接続の保護)：";
                        buf += prev + " → " + now + "\r\n";
                    }
                    bool flagpop = false;
                    if (readreceiver.PopServer != writereceiver.PopServer)
                    {
                        if (flagpop == false)
                        {
                            buf += "POP before SMTP設定：有効\r\n";
                            flagpop = true;
                        }
                        buf += "(POPサーバ)：";
                        buf += readreceiver.PopServer + " → " + writereceiver.PopServer + "\r\n";
                    }
                    if (readreceiver.PopPort != writereceiver.PopPort)
                    {
                        if (flagpop == false)
                        {
                            buf += "POP before SMTP設定：有効\r\n";
                            flagpop = true;
                        }
                        buf += "(POPポート番号)：";
                        buf += readreceiver.PopPort + " → " + writereceiver.PopPort + "\r\n";
                    }
                    if (readreceiver.PopUserId != writereceiver.PopUserId)
                    {
                        if (flagpop == false)
                        {
                            buf += "POP before SMTP設定：有効\r\n";
                            flagpop = true;
                        }
                        buf += "(ユーザID)：";
                        buf += readreceiver.PopUserId + " → " +writereceiver.PopUserId + "\r\n";
                    }
                    if (readreceiver.PopPassword != writereceiver.PopPassword)
                    {
                        if (flagpop == false)
                        {
                            buf += "POP before SMTP設定：有効\r\n";
                            flagpop = true;
                        }
                        buf += "(パスワード)：変更\r\n";
                    }
                }
            }
            //メールアドレス
            MailSetting[] readmail=readreceiver.Mails;
            // The destination loop takes its length from readmail and uses the same index on
            // writemail and on Mailput. Mailput holds five entries, so readmail must have no more
            // than five.
            MailSetting[] writemail = writereceiver.Mails; 

            //送信先アドレス
             for (int i = 0; i < readmail.Length; i++)
            {
                // The enable flag and the address are compared separately, so a destination that
                // is both switched and readdressed produces two lines.
                if (readmail[i].IsSendAddress != writemail[i].IsSendAddress)
                {
                    buf += "送信先"+(i+1).ToString()+"：";
                    if (readmail[i].IsSendAddress == true)
                    {
                        buf += "有効 → 無効\r\n";
                    }
                    else
                    {
                         buf += "無効 → 有効\r\n";
                    }
                }
                if (readmail[i].SendAddress != writemail[i].SendAddress)
                {
                    buf += "送信先" + (i + 1).ToString() + "アドレス： ";
                    buf += readmail[i].SendAddress + " → " + writemail[i].SendAddress + "\r\n";
                }
                // The transmitter assignment lines gathered earlier for this destination are
                // inserted right after its own flag and address lines.
                buf += Mailput[i];
            }

            //受信器ID
            if (readreceiver.Name != writereceiver.Name)
            {
                // The receiver ID is printed in hexadecimal beside the name change.
                buf += "受信器ID：";
                buf += readreceiver.ID.ToString("X") + " 名称変更：";
                buf += readreceiver.Name + " → " + writereceiver.Name + "\r\n";
            }
            //送信器ID設定
            for (int i = 0; i < readreceiver.TransmitterName.Length; i++)
            {
                // Each name is labelled with the ID at the same index in the read side's
                // Transmitter array, so that array must be at least as long as TransmitterName.
                if (readreceiver.TransmitterName[i] != writereceiver.TransmitterName[i])
                {
                    buf += "送信器ID：";
                    buf += readreceiver.Transmitter[i].ID.ToString("X") + " 名称変更：";
                    buf += readreceiver.TransmitterName[i] + " → " + writereceiver.TransmitterName[i] + "\r\n";
                }
             }
            //グループ
            for (int i = 0; i < readreceiver.GroupName.Length; i++)
            {
                if (readreceiver.GroupName[i] != writereceiver.GroupName[i])
                {
                    buf += "グループ番号：";
                    // Evaluation runs left to right, so i + 1 is added as numbers before the text
                    // is joined: index 0 prints 1.
                    buf += i + 1 + " 名称変更：";
                    buf += readreceiver.GroupName[i] + " → " + writereceiver.GroupName[i] + "\r\n";
                }
            }

            if (readreceiver.TCPPort != writereceiver.TCPPort)
            {
                buf += "受信器通信ポート：";
                buf += readreceiver.TCPPort + " → " + writereceiver.TCPPort + "\r\n";
            }
            if (readreceiver.SntpTime != writereceiver.SntpTime)
            {
                buf += "SNTP問い合わせ時刻：";
                // Both times are shown as hours, minutes and seconds on a 24-hour clock.
                buf += readreceiver.SntpTime.ToString("HH:mm:ss") + " → " + writereceiver.SntpTime.ToString("HH:mm:ss") + "\r\n";
            }
            if (readreceiver.TriggerNum != writereceiver.TriggerNum)
            {
                buf += "同時送信トリガ数：";
                buf += readreceiver.TriggerNum.ToString() + " → " + writereceiver.TriggerNum.ToString() + "\r\n";
            }
            if (readreceiver.MacLockTime != writereceiver.MacLockTime)
            {
                buf += "MACアドレスによるロック時間：";
                // MacLockTime is used as an index into cmbMacLockTime.Items to show the item's
                // text, so both the old and new values must be valid indexes into that list.
                buf += cmbMacLockTime.Items[readreceiver.MacLockTime].ToString();
                buf += " → ";
                buf += cmbMacLockTime.Items[writereceiver.MacLockTime].ToString() + "\r\n";
            }
            // Empty when no compared field differs.
            return buf;
        }
        #endregion

        /// <summary>
        /// Formats a MAC string as up to six two-character groups joined by hyphens, reading pairs
        /// from the start; 001A2B3C4D5E becomes 00-1A-2B-3C-4D-5E.
        /// </summary>
        private string MACDisplay(string mac)
        {
            string DisPlayMac = string.Empty;
            string onemac = string.Empty;
            for (int i = 0; i < 6; i++)
            {
                // A pair is taken only if both its characters exist, so characters past the
                // twelfth are ignored and a short input keeps a trailing hyphen: 001A2 gives
                // 00-1A-.
                if ((mac.Length >= ((i*2) + 2)))
                {
                    onemac = mac.Substring((i * 2), 2);
                    // Only the sixth group is written without a hyphen after it.
                    if (i != 5)
                    {
                        DisPlayMac += onemac + "-";
                    }
                    else
                    {
                        DisPlayMac += onemac;
                    }
                }
            }
             // An empty input skips every pair and gives an empty result.
             return DisPlayMac;
        }
        #endregion
    }
}

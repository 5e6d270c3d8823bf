/*
 * Registers a receiver by hand, or points an already registered receiver at a new IP address and
 * port, depending on IsRegEdit. The caller sets IsRegEdit, and Receiver when re-pointing, before
 * the form loads. Load fills the fields for the chosen mode, and the OK handler validates the hex
 * ID, IP and port before calling ReceiverRegist or ReceiverConnEdit. Both open a TCP connection
 * using the PC's timeout and retry settings and confirm that the receiver answers with the
 * expected ID before anything is saved. The dialog closes with OK only when the chosen routine
 * returns true.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 受信器手動登録 / 受信器接続再設定
    /// </summary>
    /// <remarks>
    /// IsRegEdit = true : 受信器ID、IPアドレス、ポート番号を入力して受信器を登録する
    ///                    (受信器自動登録で見つかった受信器と同じ手順でツリーに加える)。
    /// IsRegEdit = false: 登録済みの受信器(Receiver)のIPアドレス、ポート番号を設定し直す。
    /// どちらも受信器に接続してIDを確かめてから保存する。
    /// </remarks>
    public partial class frmReceiverReg : ctl.ChildForm
    {
        #region メンバ変数
        /// <summary>true:新規登録 false:接続再設定</summary>
        private bool m_isRegEdit = true;
        /// <summary>接続を設定し直す受信器</summary>
        private ReceiverData m_receiver;
        /// <summary>登録できる受信器の台数</summary>
        private const int RECEIVER_MAX = 6;
        #endregion

        public frmReceiverReg()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>
        /// true:受信器手動登録 false:受信器接続再設定
        /// </summary>
        public bool IsRegEdit
        {
            get { return m_isRegEdit; }
            set { m_isRegEdit = value; }
        }

        /// <summary>
        /// 接続を設定し直す受信器
        /// </summary>
        public ReceiverData Receiver
        {
            get { return m_receiver; }
            set { m_receiver = value; }
        }
        #endregion

        private void frmReceiverReg_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            if (m_isRegEdit)
            {
                this.Text = "受信器手動登録";
                btnOk.Text = "登録";
            }
            else
            {
                // Re-setting needs Receiver to be set beforehand. Its ID is shown in hex and made
                // read-only because only the connection target may change here.
                this.Text = "受信器接続再設定";
                btnOk.Text = "設定";
                txtID.Text = m_receiver.ID.ToString("X");
                txtID.ReadOnly = true;
                ucIP.IPAddress = m_receiver.IP;
                txtPort.Text = m_receiver.TCPPort.ToString();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int id;
            // The ID is entered in hex: "1A" parses to 26. Empty text, non-hex characters and 0
            // are rejected, and so is "FFFFFFFF", which parses to -1.
            if (!int.TryParse(txtID.Text, NumberStyles.HexNumber, null, out id) || id <= 0)
            {
                m_msg.MessageShowDefault1(this, "有効な受信器IDを入力して下さい。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (ucIP.IsSpace)
            {
                m_msg.MessageShowDefault1(this, "有効なIPアドレスを入力して下さい。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            int port;
            // The port must be 1–65535; empty text fails TryParse and is rejected.
            if (!int.TryParse(txtPort.Text, out port) || port < 1 || port > 65535)
            {
                m_msg.MessageShowDefault1(this, "有効なポート番号を入力して下さい。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The parsed id is used only for new registration; re-setting keeps m_receiver.ID.
            bool ret = m_isRegEdit ? ReceiverRegist(id, ucIP.IPAddress, port) : ReceiverConnEdit(ucIP.IPAddress, port);
            if (ret)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 受信器手動登録 (受信器自動登録 BloadCastAutoRegEnd と同じ手順)
        /// </summary>
        private bool ReceiverRegist(int id, string ip, int port)
        {
            // The count limit is checked before duplicates, so with 6 rows already registered the
            // limit message appears even for a duplicate ID.
            if (m_data.PC.TbRcvReg.Rows.Count >= RECEIVER_MAX)
            {
                m_msg.MessageShowDefault1(this, "登録できる受信器は" + RECEIVER_MAX.ToString() + "台までです。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // The registration table is matched on the decimal form of the ID (26, not "1A"),
            // while messages show the ID in hex.
            if (m_data.PC.TbRcvReg.Select("受信器ID = '" + id.ToString() + "'").Length > 0)
            {
                m_msg.MessageShowDefault1(this, "受信器ID「" + id.ToString("X") + "」は登録済みです。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            ReceiverData receiverData = new ReceiverData();
            receiverData.ID = id;
            receiverData.IP = ip;
            receiverData.TCPPort = port;
            // Numbers the new receiver one past the current receiver array, e.g. 3 receivers give
            // ReceiverNo 4.
            receiverData.ReceiverNo = m_data.Receiver.Length + 1;
            receiverData.IsNewReg = true;
            ExTreeNode exTreeNode = new ExTreeNode();
            exTreeNode.Receiver = receiverData;

            string errmsg = string.Empty;
            // The form is disabled and the menu form's monitor is entered before communication
            // starts. The finally block closes the port, exits the monitor and re-enables the form
            // on every exit, including the early return on a connection failure.
            this.Enabled = false;
            p_MenuForm.ThreadingMonitorEnter();
            ComMDTCPIP tcpIpConnect = receiverData.GetTcpIpConnect();
            try
            {
                tcpIpConnect.pTimeOut = m_data.PC.TcpTimeOut;
                tcpIpConnect.pRetryCount = m_data.PC.TcpRetry;
                tcpIpConnect.ID = id;
                errmsg = tcpIpConnect.TcpPortOpen();
                if (errmsg == string.Empty)
                {
                    // The ID check runs only if the port opened; whichever step fails first
                    // supplies the message shown to the user.
                    errmsg = tcpIpConnect.ReceiverIDCheck(id);
                }
                if (errmsg != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "受信器に接続できませんでした。\r\n" + errmsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                LogDataDb logDB = new LogDataDb();
                // The database row is written and the cached table reloaded before the node is
                // added to the tree.
                logDB.InsertReceiverRegData(id, receiverData.MAC, ip, port, m_data.PC.TbRcvReg.Count);
                m_data.PC.TbRcvReg = logDB.ReadReceiverRegData();
                errmsg = p_MenuForm.TreeAddReceiver(tcpIpConnect, exTreeNode, receiverData, id, false);
                if (errmsg != string.Empty)
                {
                    // Errors from adding to the tree or from sending parameters are reported
                    // through WatchComErrorLAN but do not stop the registration.
                    p_MenuForm.WatchComErrorLAN(exTreeNode.Receiver, errmsg);
                }
                logDB.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "受信器設定", exTreeNode.Receiver.ID, exTreeNode.Receiver.Name, "受信器登録", string.Empty, string.Empty);
                errmsg = p_MenuForm.ReceiverParamSetting(tcpIpConnect, receiverData, false);
                if (errmsg != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(receiverData, errmsg);
                }
                exTreeNode.Receiver.Transmitter = receiverData.Transmitter;
                // IsNewReg was true while registering and is cleared once setup has run.
                exTreeNode.Receiver.IsNewReg = false;
                // After the global data is refreshed, event times are written for every receiver,
                // then the list and data views are redrawn.
                p_MenuForm.GlobalDataUpdate();
                for (int i = 0; i < m_data.Receiver.Length; i++)
                {
                    logDB.UpdateEventTime(m_data.Receiver[i]);
                }
                p_MenuForm.UpdateItiran(true);
                p_MenuForm.UpdateDataRead(true);
            }
            catch (Exception ex)
            {
                // An exception is logged and returns false, which leaves the dialog open. The
                // success message appears only after finally has released the port and the
                // monitor.
                m_debug.DebugLog("受信器手動登録", ex);
                return false;
            }
            finally
            {
                tcpIpConnect.TcpPortClose();
                p_MenuForm.ThreadingMonitorExit();
                this.Enabled = true;
            }
            m_msg.MessageShowDefault1(this, "受信器「" + id.ToString("X") + "」を登録しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// 受信器接続再設定 (新しいIPアドレス・ポート番号で受信器IDを確かめてから保存する)
        /// </summary>
        private bool ReceiverConnEdit(string ip, int port)
        {
            // An unchanged IP and port count as success without contacting the receiver.
            if (ip == m_receiver.IP && port == m_receiver.TCPPort)
            {
                return true;
            }
            // 受信器の通信を止めてから新しい接続先を試す
            if (!p_MenuForm.ComWait(m_receiver))
            {
                return false;
            }
            string errmsg = string.Empty;
            this.Enabled = false;
            // A separate connection to the new address is tested. ComWait has paused the
            // receiver's own traffic, and ComEnd in finally resumes it whatever the outcome.
            ComMDTCPIP tcpIpConnect = new ComMDTCPIP(ip, port);
            try
            {
                tcpIpConnect.pTimeOut = m_data.PC.TcpTimeOut;
                tcpIpConnect.pRetryCount = m_data.PC.TcpRetry;
                tcpIpConnect.ID = m_receiver.ID;
                errmsg = tcpIpConnect.TcpPortOpen();
                if (errmsg == string.Empty)
                {
                    errmsg = tcpIpConnect.ReceiverIDCheck(m_receiver.ID);
                }
                // The test port is closed right after the ID check, before the result is judged,
                // so it is closed on both paths.
                tcpIpConnect.TcpPortClose();
                if (errmsg != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "受信器に接続できませんでした。\r\n" + errmsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // The history detail records old → new for the IP and the port. It must be built
                // before m_receiver is overwritten below.
                string detail = "IPアドレス：" + m_receiver.IP + " → " + ip + "\r\n" + "ポート番号：" + m_receiver.TCPPort.ToString() + " → " + port.ToString();
                using (LogDataDb db = new LogDataDb())
                {
                    db.UpdateReceiverRegData(m_receiver.ID, ip, port);
                    m_data.PC.TbRcvReg = db.ReadReceiverRegData();
                }
                // The in-memory receiver changes only after the database update has succeeded. The
                // history is written through the background thread helper.
                m_receiver.IP = ip;
                m_receiver.TCPPort = port;
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "受信器設定", m_receiver.ID, m_receiver.Name, "受信器接続再設定", m_data.User.Comment, detail);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("受信器接続再設定", ex);
                return false;
            }
            finally
            {
                p_MenuForm.ComEnd(m_receiver);
                this.Enabled = true;
            }
            m_msg.MessageShowDefault1(this, "受信器の接続先を設定しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}

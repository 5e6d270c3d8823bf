/*
 * Registers one hex-entered transmitter ID, either on a receiver over TCP or in the saved
 * spare-transmitter list. The same IsDebug/null-receiver test picks the path, both on Load for the
 * label and on registration. The caller sets p_NoTransmitterNode, Receiver and IsDebug before
 * showing the form. btnReg_Click validates the ID, rejects it if IsRegistered finds it, then calls
 * TransmitterRegLAN or UnRegTransmitterAdd; on success it clears the field for another entry. Both
 * paths record operation history through m_dbthread, and the spare path also replaces
 * m_data.PC.TbUnRegtrn.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using PrinoFen.ds;

namespace PrinoFen
{
    /// <summary>
    /// 送信器手動登録
    /// </summary>
    /// <remarks>
    /// 受信器のメニューから開いた場合(IsDebug = false): 入力した送信器IDを受信器へ書き込んで登録する
    /// (ComMDTCPIP.TerminalRegWrite)。ツリーへは受信器監視が新しい送信器として加える。
    /// デバッグメニューから開いた場合(IsDebug = true): 予備送信器(未登録ノード)の一覧に加えて保存する。
    /// </remarks>
    public partial class frmTransmitterManualReg : ctl.ChildForm
    {
        #region メンバ変数
        /// <summary>予備送信器(未登録)のノード</summary>
        private ExTreeNode[] m_nodNoneTransmitter = new ExTreeNode[0];
        /// <summary>登録先の受信器</summary>
        private ReceiverData m_receiver;
        /// <summary>true:予備送信器へ登録 false:受信器へ登録</summary>
        private bool m_isDebug = true;
        #endregion

        public frmTransmitterManualReg()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>
        /// 予備送信器(未登録)のノード
        /// </summary>
        public ExTreeNode[] p_NoTransmitterNode
        {
            get { return m_nodNoneTransmitter; }
            set { m_nodNoneTransmitter = value; }
        }

        /// <summary>
        /// 登録先の受信器
        /// </summary>
        public ReceiverData Receiver
        {
            get { return m_receiver; }
            set { m_receiver = value; }
        }

        /// <summary>
        /// true:予備送信器へ登録 false:受信器へ登録
        /// </summary>
        public bool IsDebug
        {
            get { return m_isDebug; }
            set { m_isDebug = value; }
        }
        #endregion

        private void frmTransmitterManualReg_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // A null receiver falls back to the spare-list path, matching the same test in
            // btnReg_Click, so the label always names where the ID goes.
            if (m_isDebug || m_receiver == null)
            {
                lblReceiver.Text = "予備送信器";
            }
            else
            {
                // The receiver ID is shown in hex, as IDs are entered, e.g. ID 6699 shows as 1A2B.
                lblReceiver.Text = "受信器 " + m_receiver.ID.ToString("X") + " " + m_receiver.Name;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            int id;
            // 送信器IDは24ビット (TerminalRegWriteが3バイトで送る)
            if (!int.TryParse(txtID.Text, NumberStyles.HexNumber, null, out id) || id <= 0 || id > 0xFFFFFF)
            {
                m_msg.MessageShowDefault1(this, "有効な送信器IDを入力して下さい。", "送信器手動登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Duplicates are checked before either path, so the receiver is not contacted for an
            // ID that is already present.
            if (IsRegistered(id))
            {
                m_msg.MessageShowDefault1(this, "送信器ID「" + id.ToString("X") + "」は登録済みです。", "送信器手動登録", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            bool ret = (m_isDebug || m_receiver == null) ? UnRegTransmitterAdd(id) : TransmitterRegLAN(id);
            if (ret)
            {
                m_msg.MessageShowDefault1(this, "送信器ID「" + id.ToString("X") + "」を登録しました。", "送信器手動登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The dialog stays open after success, and clearing the field readies it for the
                // next ID.
                txtID.Text = string.Empty;
            }
        }

        /// <summary>
        /// 受信器または予備送信器に同じIDがあるか
        /// </summary>
        private bool IsRegistered(int id)
        {
            // Three sources are searched: every receiver's transmitters, counted only when
            // Terminal is set, then the spare nodes passed in, then the saved spare table.
            for (int r = 0; r < m_data.Receiver.Length; r++)
            {
                TransmitterData[] trn = m_data.Receiver[r].Transmitter;
                for (int t = 0; t < trn.Length; t++)
                {
                    if (trn[t].Terminal && trn[t].ID == id) return true;
                }
            }
            for (int i = 0; i < m_nodNoneTransmitter.Length; i++)
            {
                if (m_nodNoneTransmitter[i].Transmitter.ID == id) return true;
            }
            // The filter uses the decimal form because 送信器ID holds the integer itself; since
            // m_nodNoneTransmitter is not updated after a spare registration, this check is what
            // catches an ID added earlier in the same dialog.
            return m_data.PC.TbUnRegtrn.Select("送信器ID = '" + id.ToString() + "'").Length > 0;
        }

        /// <summary>
        /// 受信器へ送信器を登録
        /// </summary>
        private bool TransmitterRegLAN(int id)
        {
            // If the receiver cannot be claimed for communication, this returns false without a
            // message; ComWait and ComEnd bracket the exchange.
            if (!p_MenuForm.ComWait(m_receiver))
            {
                return false;
            }
            string errorMessage = string.Empty;
            // The form is disabled during the blocking TCP exchange so no further clicks arrive,
            // and the finally block re-enables it.
            this.Enabled = false;
            try
            {
                // An empty string from TcpPortOpen or TerminalRegWrite means success; any other
                // text is the error, and an exception's message is treated the same way.
                errorMessage = p_ComMdTCPIP.TcpPortOpen();
                if (errorMessage == string.Empty)
                {
                    TransmitterData transmitter = new TransmitterData();
                    transmitter.ID = id;
                    // Only ID is set on the new TransmitterData, and it is the value written to
                    // the receiver.
                    errorMessage = p_ComMdTCPIP.TerminalRegWrite(transmitter);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("TransmitterRegLAN", ex);
                errorMessage = ex.Message;
            }
            finally
            {
                // This runs on every outcome, including a failed open or an exception, so the port
                // is closed and the receiver released before any message box appears.
                p_ComMdTCPIP.TcpPortClose();
                p_MenuForm.ComEnd(m_receiver);
                this.Enabled = true;
            }
            if (errorMessage != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "送信器の登録に失敗しました。\r\n" + errorMessage, "送信器手動登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // After the user is told, the error also goes to the menu form's LAN error
                // handling for this receiver.
                p_MenuForm.WatchComErrorLAN(m_receiver, errorMessage);
                return false;
            }
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "送信器設定", m_receiver.ID, m_receiver.Name,
                "送信器手動登録", m_data.User.Comment, "送信器ID：「" + id.ToString("X") + "」");
            return true;
        }

        /// <summary>
        /// 予備送信器の一覧に加えて保存 (一覧の並びはそのまま、新しい送信器は最後)
        /// メニュー画面のツリーには次の起動時に表示される (CreateNoneTransmitterListLANがTbUnRegtrnから作る)
        /// </summary>
        private bool UnRegTransmitterAdd(int id)
        {
            try
            {
                // The table is rebuilt from scratch and replaces the stored rows as a whole,
                // rather than one row being inserted.
                dsLogData.予備送信器DataTable tbUnregtrn = new dsLogData.予備送信器DataTable();
                // 保存されている並びはメニュー画面の予備送信器ノードの並び (SaveUnRegTransmitterLANと同じ)
                int no = 1;
                // Rows are numbered from 1 in node order and the new ID takes the next number,
                // e.g. with two nodes the rows are No 1 and 2 and the new ID is No 3.
                for (int i = 0; i < m_nodNoneTransmitter.Length; i++)
                {
                    dsLogData.予備送信器Row row = tbUnregtrn.New予備送信器Row();
                    row.No = no++;
                    row.送信器ID = m_nodNoneTransmitter[i].Transmitter.ID;
                    tbUnregtrn.Add予備送信器Row(row);
                }
                dsLogData.予備送信器Row newrow = tbUnregtrn.New予備送信器Row();
                newrow.No = no;
                newrow.送信器ID = id;
                tbUnregtrn.Add予備送信器Row(newrow);

                using (LogDataDb db = new LogDataDb())
                {
                    // Deleting and then writing replaces the stored list with this table; if
                    // either call throws, the catch reports failure and the in-memory table is
                    // left as it was.
                    db.DeleteUnRegTransmitter();
                    db.UpdateUnRegTransmitterData(tbUnregtrn);
                }
                // Replacing the in-memory table lets IsRegistered see the new ID at once.
                m_data.PC.TbUnRegtrn = tbUnregtrn;
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "送信器設定",
                    "送信器手動登録", m_data.User.Comment, "予備送信器 送信器ID：「" + id.ToString("X") + "」");
            }
            catch (Exception ex)
            {
                // Any exception while building, saving or logging is written to the debug log and
                // reported, and returning false stops btnReg_Click from showing success.
                m_debug.DebugLog("予備送信器追加", ex);
                m_msg.MessageShowDefault1(this, "送信器の登録に失敗しました。", "送信器手動登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}

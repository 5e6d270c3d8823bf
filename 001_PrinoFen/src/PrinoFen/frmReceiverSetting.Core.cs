/*
 * Holds the receiver settings form's setup, panel switching, control event handlers and typed
 * accessors over the controls. Load moves every settings panel into pnSetting and fills the
 * left-hand list in the same order as SettingPanels, so a selected row index picks the panel to
 * show. Shown then starts the LAN read of the receiver's settings. The p-prefixed accessors
 * convert between control states and values: a selected index becomes a bool, blank number text
 * becomes 0, and an out-of-range index becomes 0. TransmitterAllotment builds a modal grid at run
 * time to edit per-transmitter flags through get/set delegates. Closing marks the receiver
 * cancelled and returns OK if a write was applied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PrinoFen.ctl;

namespace PrinoFen
{
    /// <summary>
    /// 受信器設定 (コンストラクタ、画面表示、画面のイベント、設定値のアクセサ)
    /// </summary>
    public partial class frmReceiverSetting : ChildForm
    {
        #region メンバ変数
        /// <summary>設定する受信器(ツリーの受信器)</summary>
        private ReceiverData m_Receiver = new ReceiverData();
        /// <summary>受信器から読み込んだ設定</summary>
        private ReceiverData m_ReadReceiver = new ReceiverData();
        /// <summary>受信器へ書き込む設定</summary>
        private ReceiverData m_WriteReceiver = new ReceiverData();
        /// <summary>受信器登録番号</summary>
        private int m_ReceiverNo;
        /// <summary>受信器に登録されている送信器</summary>
        private TransmitterData[] m_transmitter = new TransmitterData[0];
        /// <summary>書き込み中(読み込み時にfalse)</summary>
        private bool m_writeread = false;
        /// <summary>ブロードキャストで受信器が見つかった</summary>
        private bool m_isBloadCast = false;
        /// <summary>ブロードキャストの待ち時間が過ぎた</summary>
        private bool m_isBloadCastNg = false;
        /// <summary>設定を書き込んだ(閉じる時にDialogResult.OKにする)</summary>
        private bool m_apply = false;
        /// <summary>隠し画面表示中</summary>
        private bool m_iskey = false;

        /// <summary>受信器ID</summary>
        private int m_id;
        //隠し画面で設定する値
        private bool m_smtpLogin;
        /// <summary>
        /// These fields have no controls of their own; they are read and written only through the
        /// p-accessors near the end of the file.
        /// </summary>
        private bool m_smtpPlain;
        private bool m_smtpCramMD5;
        private int m_smtpTimeOut;
        private int m_tcpipTimeOut;
        private byte m_triggerNum;

        /// <summary>
        /// 受信器設定ファイル(.rmd8)の暗号鍵 (実際の鍵はこのソースに置かない)
        /// </summary>
        private const string PSR = "<RECEIVER_FILE_KEY>";
        #endregion

        #region コンストラクタ
        public frmReceiverSetting()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 受信器登録番号
        /// </summary>
        public int ReceiverNo
        {
            get { return m_ReceiverNo; }
            set { m_ReceiverNo = value; }
        }

        /// <summary>
        /// 受信器に登録されている送信器
        /// </summary>
        public TransmitterData[] Transmitter
        {
            get { return m_transmitter; }
            set { m_transmitter = value; }
        }

        /// <summary>
        /// 設定する受信器
        /// </summary>
        public ReceiverData Receiver
        {
            get { return m_Receiver; }
            set { m_Receiver = value; }
        }

        /// <summary>
        /// 最後に読み書きした受信器の設定
        /// </summary>
        public ReceiverData WriteReadReceiver
        {
            // Returns m_ReadReceiver; m_WriteReceiver is not exposed.
            get { return m_ReadReceiver; }
        }
        #endregion

        #region 画面表示
        private void frmReceiverSetting_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;

            //設定パネルをpnSettingに載せ替えて一つずつ表示する
            Panel[] pn = SettingPanels();
            // Every panel is docked to fill pnSetting and hidden. Only the first panel is then
            // shown, and tabControl1 is hidden.
            for (int i = 0; i < pn.Length; i++)
            {
                pn[i].Parent = pnSetting;
                pn[i].Dock = DockStyle.Fill;
                pn[i].Visible = false;
            }
            pn[0].Visible = true;
            tabControl1.Visible = false;

            dgvSelect.ColumnHeadersVisible = false;
            // The row order must match SettingPanels because the row index selects the panel, e.g.
            // row 4 "ネットワーク設定1" shows pnNetwork1.
            dgvSelect.Rows.Add("警報設定");
            dgvSelect.Rows.Add("モニタリング周期");
            dgvSelect.Rows.Add("キーロック設定");
            dgvSelect.Rows.Add("時計設定");
            dgvSelect.Rows.Add("ネットワーク設定1");
            dgvSelect.Rows.Add("ネットワーク設定2");
            dgvSelect.Rows.Add("メール設定1");
            dgvSelect.Rows.Add("メール設定2");
            dgvSelect.Rows.Add("メール設定3");
            // The engineering row is added only in engineering mode. Without it no row maps to
            // pnEngineering, so that panel is never shown.
            if (m_data.PC.IsEngineering)
            {
                dgvSelect.Rows.Add("エンジニアリング");
            }

            // The name and hex ID labels are filled and the status is set to waiting before the
            // first row is selected.
            ChangeMonitor(m_transmitter.Length);
            pName = m_Receiver.Name;
            pID = m_Receiver.ID;
            ComStatus(StatusCom.WAIT);
            // Selecting row 0 shows pnWarning through SelectionChanged.
            dgvSelect.Rows[0].Selected = true;
        }

        private void frmReceiverSetting_Shown(object sender, EventArgs e)
        {
            // Processes pending window messages so the form finishes painting before the blocking
            // LAN read starts.
            Application.DoEvents();
            ReceiverSettingLANRead();
        }

        private void frmReceiverSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sets IsCancel on the receiver however the form is closed.
            m_Receiver.IsCancel = true;
            // 設定を書き込んだ時はメニュー画面がツリーの表示を更新する
            if (m_apply) this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 設定パネル (項目一覧の行の順)
        /// </summary>
        private Panel[] SettingPanels()
        {
            // The index order here must match the rows added in Load; a new panel needs a new row
            // at the same position.
            return new Panel[] { pnWarning, pnMonitor, pnOther, pnClock, pnNetwork1, pnNetwork2, pnMail1, pnMail2, pnMail3, pnEngineering };
        }

        private void dgvSelect_SelectionChanged(object sender, EventArgs e)
        {
            // Takes the row of the last selected cell. With nothing selected, row stays -1 and the
            // current panel stays visible.
            int row = -1;
            foreach (DataGridViewCell dc in dgvSelect.SelectedCells)
            {
                row = dc.RowIndex;
            }
            if (row < 0) return;
            Panel[] pn = SettingPanels();
            for (int i = 0; i < pn.Length; i++)
            {
                pn[i].Visible = (i == row);
            }
        }
        #endregion

        #region 画面のイベント
        private void rdoSntpOn_CheckedChanged(object sender, EventArgs e)
        {
            ucSntpServer.Enabled = rdoSntpON.Checked;
        }

        private void rdoSMTPAuth_CheckedChanged(object sender, EventArgs e)
        {
            // 2つのラジオボタンで呼ばれるので、選ばれた方の時だけ切り替える
            if (((RadioButton)sender).Checked) MailContorlSetting();
        }

        private void chkSMTPAuth_CheckedChanged(object sender, EventArgs e)
        {
            MailContorlSetting();
        }

        private void cmbSSLTLS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-arranges the mail controls only when authentication is on and rdoSmtp is chosen.
            if (chkSMTPAuth.Checked && rdoSmtp.Checked) MailContorlSetting();
        }

        private void rdoRetryCount1_CheckedChanged(object sender, EventArgs e)
        {
            // The count box is editable only for the second option; pRetryCount reads 0 when the
            // first option is chosen.
            txtRetryCount.Enabled = rdoRetryCount2.Checked;
        }

        private void rdoDnsAuto_CheckedChanged(object sender, EventArgs e)
        {
            ucDNSPrimary.Enabled = !rdoDnsAuto.Checked;
            ucDNSSecondary.Enabled = !rdoDnsAuto.Checked;
        }

        private void rdoDHCP_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing static addressing disables automatic DNS and forces manual DNS. The DNS
            // handler then runs, so for example switching to static enables both DNS fields.
            bool dhcp = rdoDHCP.Checked;
            ucIPText.Enabled = !dhcp;
            ucSubnetIP.Enabled = !dhcp;
            ucGatewayIP.Enabled = !dhcp;
            // DNSの自動取得はDHCPの時だけ
            rdoDnsAuto.Enabled = dhcp;
            if (!dhcp) rdoDnsManual.Checked = true;
            rdoDnsAuto_CheckedChanged(sender, e);
        }

        private void btnAllLock_Click(object sender, EventArgs e)
        {
            SetKeyLock(true);
        }

        private void btnAllLockRelease_Click(object sender, EventArgs e)
        {
            SetKeyLock(false);
        }

        private void SetKeyLock(bool islock)
        {
            // Applies one state to all six key lock boxes.
            chkKeyLockConnect.Checked = islock;
            chkKeyLockAlarmClear.Checked = islock;
            chkKeyLockReset.Checked = islock;
            chkKeyLockMail.Checked = islock;
            chkKeyLockNetwork.Checked = islock;
            chkKeyLockInit.Checked = islock;
        }

        private void dgvPoling_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //表示だけの一覧
            dgvPoling.ClearSelection();
        }

        private void btnPointAllotment_Click(object sender, EventArgs e)
        {
            // Edits Point1 and Point2 as two columns, with index 0 mapping to Point1. After OK the
            // status returns to waiting.
            if (TransmitterAllotment("接点割当", new string[] { "接点1", "接点2" },
                (t, i) => i == 0 ? t.Point1 : t.Point2,
                (t, i, v) => { if (i == 0) t.Point1 = v; else t.Point2 = v; }))
            {
                ComStatus(StatusCom.WAIT);
            }
        }

        private void btnMonitorAllotment_Click(object sender, EventArgs e)
        {
            // After OK, the monitoring order is recomputed from the new IsMonitor flags and the
            // poll list is deselected.
            if (TransmitterAllotment("モニタリング割当", new string[] { "モニタリング" },
                (t, i) => t.IsMonitor,
                (t, i, v) => t.IsMonitor = v))
            {
                MonitoringOrder(m_transmitter);
                dgvPoling.ClearSelection();
            }
        }

        private void btnMailAllotment_Click(object sender, EventArgs e)
        {
            // Five destination columns: the getter indexes a fresh array on each call, and the
            // setter maps 0–3 to IsMail1–4 and any other index to IsMail5.
            TransmitterAllotment("送信先割当", new string[] { "送信先1", "送信先2", "送信先3", "送信先4", "送信先5" },
                (t, i) => new bool[] { t.IsMail1, t.IsMail2, t.IsMail3, t.IsMail4, t.IsMail5 }[i],
                (t, i, v) =>
                {
                    switch (i)
                    {
                        case 0: t.IsMail1 = v; break;
                        case 1: t.IsMail2 = v; break;
                        case 2: t.IsMail3 = v; break;
                        case 3: t.IsMail4 = v; break;
                        default: t.IsMail5 = v; break;
                    }
                });
        }

        /// <summary>
        /// 送信器ごとの割当 (接点、モニタリング、メール送信先) を一覧で編集する
        /// 設定適用で受信器へ書き込まれる
        /// </summary>
        /// <returns>OKで閉じた場合true</returns>
        private bool TransmitterAllotment(string title, string[] columns, Func<TransmitterData, int, bool> get, Action<TransmitterData, int, bool> set)
        {
            // The using blocks dispose the dialog and its controls when the method returns on
            // either path.
            using (Form f = new Form())
            using (DataGridView dgv = new DataGridView())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                f.Text = title;
                f.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = false;
                f.MaximizeBox = false;
                f.ShowInTaskbar = false;
                // The width grows by 80 per flag column: two columns give 420 and five give 660.
                f.ClientSize = new Size(260 + 80 * columns.Length, 420);

                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.AllowUserToResizeRows = false;
                dgv.RowHeadersVisible = false;
                dgv.BackgroundColor = Color.White;
                dgv.Location = new Point(10, 10);
                dgv.Size = new Size(f.ClientSize.Width - 20, 360);
                dgv.Columns.Add("colID", "送信器ID");
                dgv.Columns.Add("colName", "送信器名称");
                dgv.Columns[0].ReadOnly = true;
                dgv.Columns[0].Width = 80;
                dgv.Columns[1].ReadOnly = true;
                dgv.Columns[1].Width = 150;
                for (int c = 0; c < columns.Length; c++)
                {
                    DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
                    col.HeaderText = columns[c];
                    col.Width = 75;
                    dgv.Columns.Add(col);
                }
                // Only terminal transmitters get rows. index maps each grid row to its position in
                // m_transmitter; e.g. if element 1 is skipped, grid row 1 refers to element 2.
                int[] index = new int[m_transmitter.Length];
                int rows = 0;
                for (int i = 0; i < m_transmitter.Length; i++)
                {
                    if (!m_transmitter[i].Terminal) continue;
                    object[] values = new object[2 + columns.Length];
                    values[0] = m_transmitter[i].ID.ToString("X");
                    values[1] = m_transmitter[i].Name;
                    for (int c = 0; c < columns.Length; c++)
                    {
                        values[2 + c] = get(m_transmitter[i], c);
                    }
                    dgv.Rows.Add(values);
                    index[rows++] = i;
                }

                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Size = new Size(100, 30);
                ok.Location = new Point(f.ClientSize.Width - 220, 380);
                cancel.Text = "キャンセル";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Size = new Size(100, 30);
                cancel.Location = new Point(f.ClientSize.Width - 110, 380);
                f.Controls.Add(dgv);
                f.Controls.Add(ok);
                f.Controls.Add(cancel);
                f.AcceptButton = ok;
                f.CancelButton = cancel;

                // Cancel returns false without changing any transmitter.
                if (f.ShowDialog(this) != DialogResult.OK) return false;
                // Commits a checkbox cell still in edit so its last click is read.
                dgv.EndEdit();
                // Convert.ToBoolean turns a null cell value into false.
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < columns.Length; c++)
                    {
                        set(m_transmitter[index[r]], c, Convert.ToBoolean(dgv.Rows[r].Cells[2 + c].Value));
                    }
                }
                return true;
            }
        }
        #endregion

        #region 設定値のアクセサ
        private string pName { get { return lblName.Text; } set { lblName.Text = value; } }
        /// <summary>
        /// Setting the ID also shows it in hex, e.g. 26 → "1A".
        /// </summary>
        private int pID { get { return m_id; } set { m_id = value; lblNo.Text = value.ToString("X"); } }

        //警報設定
        private string pPoint1 { get { return cmbPoint1.Text; } set { cmbPoint1.Text = value; } }
        private string pPoint2 { get { return cmbPoint2.Text; } set { cmbPoint2.Text = value; } }
        private string pPointAction { get { return cmbPointAction.Text; } set { cmbPointAction.Text = value; } }
        private string pPolarity { get { return cmbPolarity.Text; } set { cmbPolarity.Text = value; } }
        /// <summary>
        /// Index 0 means mail on; any other index, including -1 when nothing is selected, reads as
        /// false.
        /// </summary>
        private bool pIsWarningMail { get { return cmbWarningMail.SelectedIndex == 0; } set { cmbWarningMail.SelectedIndex = value ? 0 : 1; } }

        /// <summary>無線通信失敗による警報出力 (通信失敗回数、0:警報出力しない)</summary>
        private int pRetryCount
        {
            get
            {
                int count;
                // Returns 0 when the first option is chosen or the text is not a number, so 0
                // means no alarm in both cases.
                if (rdoRetryCount1.Checked || !int.TryParse(txtRetryCount.Text, out count)) return 0;
                return count;
            }
            set
            {
                // A value of 0 selects the first option and leaves the old text in place. Any
                // other value fills the box, e.g. 5 checks the second option and shows "5".
                rdoRetryCount1.Checked = (value == 0);
                rdoRetryCount2.Checked = (value != 0);
                if (value != 0) txtRetryCount.Text = value.ToString();
                txtRetryCount.Enabled = (value != 0);
            }
        }

        //モニタリング周期
        private string pMonitor { get { return cmbMonitorValue.Text; } set { cmbMonitorValue.Text = value; } }

        //ネットワーク設定
        private string pIP { get { return ucIPText.IPAddress; } set { ucIPText.IPAddress = value; } }
        private string pSubNetMask { get { return ucSubnetIP.IPAddress; } set { ucSubnetIP.IPAddress = value; } }
        private string pDefaultGatewayIp { get { return ucGatewayIP.IPAddress; } set { ucGatewayIP.IPAddress = value; } }
        private string pDnsPrimary { get { return ucDNSPrimary.IPAddress; } set { ucDNSPrimary.IPAddress = value; } }
        private string pDnsSecondary { get { return ucDNSSecondary.IPAddress; } set { ucDNSSecondary.IPAddress = value; } }

        //メール設定
        private string pSmtpServer { get { return txtSmtp.Text; } set { txtSmtp.Text = value; } }
        private string pSmtpUser { get { return txtSmtpUser.Text; } set { txtSmtpUser.Text = value; } }
        private string pSmtpPassword { get { return txtSmtpPass.Text; } set { txtSmtpPass.Text = value; } }
        private string pSenderAddress { get { return txtSenderAddress.Text; } set { txtSenderAddress.Text = value; } }
        /// <summary>
        /// The setter falls back to item 0 for -1 or an index past the list; the getter can still
        /// return -1 when nothing is selected.
        /// </summary>
        private int pSSLTLS { get { return cmbSSLTLS.SelectedIndex; } set { cmbSSLTLS.SelectedIndex = (value >= 0 && value < cmbSSLTLS.Items.Count) ? value : 0; } }
        /// <summary>
        /// Blank or non-numeric port text reads as 0 through TextNumber.
        /// </summary>
        private int pSmtpPort { get { return TextNumber(txtSmtpPort.Text); } set { txtSmtpPort.Text = value.ToString(); } }
        private string pPopServer { get { return txtPopServer.Text; } set { txtPopServer.Text = value; } }
        private int pPopPort { get { return TextNumber(txtPopPort.Text); } set { txtPopPort.Text = value.ToString(); } }
        private string pPopUser { get { return txtPopAccount.Text; } set { txtPopAccount.Text = value; } }
        private string pPopPassword { get { return txtPopPassword.Text; } set { txtPopPassword.Text = value; } }

        //SNTP設定
        private string pSntpPrimary { get { return ucSntpServer.pSntpPrimary; } set { ucSntpServer.pSntpPrimary = value; } }
        private string pSntpSecondary { get { return ucSntpServer.pSntpSecondary; } set { ucSntpServer.pSntpSecondary = value; } }
        /// <summary>
        /// Times outside the picker's range are ignored and the previous value is kept, since
        /// assigning them to Value would throw.
        /// </summary>
        private DateTime pdtSntpTime { get { return dtSntpTime.Value; } set { if (value >= dtSntpTime.MinDate && value <= dtSntpTime.MaxDate) dtSntpTime.Value = value; } }

        //エンジニアリング
        /// <summary>MACアドレスによるロック時間 (選択肢の番号)</summary>
        private int pMacLockTime { get { return Math.Max(0, cmbMacLockTime.SelectedIndex); } set { cmbMacLockTime.SelectedIndex = (value >= 0 && value < cmbMacLockTime.Items.Count) ? value : 0; } }
        /// <summary>セキュリティ版アプリケーションソフト専用化 (項目0:有効)</summary>
        private bool pSecurityLock { get { return cmbSecurityLock.SelectedIndex == 0; } set { cmbSecurityLock.SelectedIndex = value ? 0 : 1; } }

        //隠し画面で設定する値
        private bool pSmtpLogin { get { return m_smtpLogin; } set { m_smtpLogin = value; } }
        /// <summary>
        /// These accessors only wrap the fields; no control displays their values.
        /// </summary>
        private bool pSmtpPlain { get { return m_smtpPlain; } set { m_smtpPlain = value; } }
        private bool pSmtpCramMD5 { get { return m_smtpCramMD5; } set { m_smtpCramMD5 = value; } }
        private int pSmtpTimeOut { get { return m_smtpTimeOut; } set { m_smtpTimeOut = value; } }
        private int pTCPIPTimeOut { get { return m_tcpipTimeOut; } set { m_tcpipTimeOut = value; } }
        private byte pTriggerNum { get { return m_triggerNum; } set { m_triggerNum = value; } }

        /// <summary>
        /// 数値入力欄の値 (空欄は0)
        /// </summary>
        private static int TextNumber(string text)
        {
            int value;
            // "25" → 25, "" → 0, "abc" → 0; text beyond the int range also fails TryParse and
            // gives 0.
            return int.TryParse(text, out value) ? value : 0;
        }
        #endregion
    }
}

/*
 * Shows the settings of one transmitter, or, in all-channel mode, a shared set of settings held in
 * memory. A list grid on the left picks which of eight panels is shown; Load moves those panels
 * into one host panel. In individual mode, the Shown event reads the settings over TCP in three
 * steps, each under the receiver lock, and then fills the controls. In all-channel mode the
 * controls are filled from the Transmitter object, and writing checks the inputs, stores them with
 * SetTransmitter, updates the scaling through LogDataDb and closes. The flags m_closeform,
 * m_cancel and m_isTreeupdate link the communication code to FormClosing, which blocks closing
 * during an exchange and returns OK when the caller should refresh its tree.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PrinoFen.ctl;

namespace PrinoFen
{
    public partial class frmTransmitterSetting : ctl.ChildForm
    {
        /// <summary>
        /// Property setters such as pName, pID and pGroup write straight into labels, so they only
        /// work after InitializeComponent has run here.
        /// </summary>
        public frmTransmitterSetting()
        {
            InitializeComponent();
        }

        #region 宣言
        /// <summary>
        /// Chooses all-channel mode. Load reads it to build the list rows and to pick panels, so it
        /// must be set before the form loads. It also changes what Shown, Write and Cancel do.
        /// </summary>
        private bool m_isAllMode = false;
        public bool IsAllMode
        {
            get { return m_isAllMode; }
            set { m_isAllMode = value; }
        }
        /// <summary>
        /// 送信器名称
        /// </summary>
        public string pName
        {
            // No backing field: the name exists only as the label's text.
            set { lblName.Text = value; }
            get { return lblName.Text; }
        }
        /// <summary>
        /// 送信器 ＩＤ
        /// </summary>
        public int pID
        {
            // The ID is kept only in lblID as uppercase hexadecimal. Setting 255 shows "FF", and
            // the getter parses "FF" back to 255 with base 16.
            set { lblID.Text = value.ToString("X"); }
            get { return Convert.ToInt32(lblID.Text, 16); }
        }
        /// <summary>
        /// 送信器グループ
        /// </summary>
        public string pGroup
        {
            set { lblGroup.Text = value; }
            get { return lblGroup.Text; }
        }
        GroupData[] m_group;
        public GroupData[] Group
        {
            set { m_group = value; }
        }
        /// <summary>
        /// ツリー表示更新有無
        /// </summary>
        private bool m_isTreeupdate = false;
        /// <summary>
        /// Set after a successful read or an all-channel write. FormClosing turns it into
        /// DialogResult.OK.
        /// </summary>
        public bool p_isTreeupdate
        {
            get { return m_isTreeupdate; }
            set { m_isTreeupdate = value; }
        }
        /// <summary>
        /// PC情報
        /// </summary>
        private PCData m_PC = new PCData();
        public PCData PC
        {
            get { return m_PC; }
            // The setter stores value.Clone() rather than the caller's object, while the getter
            // hands out the form's own instance. Load reads IsEngineering from it.
            set { m_PC = value.Clone(); }
        }
        /// <summary>
        /// ログイン情報
        /// </summary>
        private UserData m_user = new UserData();
        public UserData User
        {
            get { return m_user; }
            set { m_user = value; }
        }
        /// <summary>
        /// 端末レベル
        /// </summary>
        private int m_terminallevel;
        public int TerminalLevel
        {
            get { return m_terminallevel; }
            set { m_terminallevel = value; }
        }
        /// <summary>
        /// 送信器情報
        /// </summary>
        private TransmitterData m_transmitter = new TransmitterData();
        public TransmitterData Transmitter
        {
            get { return m_transmitter; }
            // Stored as given, not copied. The LAN read fills this object in place, and its ID is
            // put back if the read returns data for another transmitter.
            set { m_transmitter = value; }
        }
        /// <summary>
        /// 受取器情報
        /// </summary>
        private ReceiverData m_Receiver = new ReceiverData();
        public ReceiverData Receiver
        {
            // Passed to ComWait and ComEnd, which the code's own comments call taking and
            // releasing the receiver's exclusivity. Its Transmitter array is what StatusRead
            // polls.
            set { m_Receiver = value; }
        }

        /// <summary>
        /// フォームを閉じる指示があったか
        /// </summary>
        private bool m_closeform = false;
        public bool IsCloseForm
        {
            get { return m_closeform; }
            // FormClosing cancels any close, other than at session end, while this is false. The
            // LAN read clears it at the start of an exchange and sets it again when the exchange
            // ends.
            set { m_closeform = value; }
        }

        /// <summary>
        /// ユーザー名チェック用
        /// </summary>
        string m_chkusername = string.Empty;
        string m_chkupassward = string.Empty;

        string m_initsmapling = string.Empty;

        /// <summary>
        /// Holds a copy of the transmitter taken before an all-channel write. After each successful
        /// read it is replaced with a fresh, empty object.
        /// </summary>
        TransmitterData m_backTransmitter = new TransmitterData();

        /// <summary>
        /// Set by the cancel button and by FormClosing. After a failed completion wait, it decides
        /// between showing the cancelled status and simply allowing the form to close.
        /// </summary>
        private bool m_cancel = false;
        /// <summary>
        /// While true, the cancel button first asks the user to confirm.
        /// </summary>
        private bool m_issettingwrite = false;
        /// <summary>
        /// While true, an all-channel write keeps the existing backup instead of cloning again. A
        /// successful read clears it.
        /// </summary>
        private bool m_iswritetimeout = false;
        /// <summary>
        /// Holds the transmitter ID captured at load. If a read returns data carrying another ID,
        /// it is treated as a timeout and this ID is written back.
        /// </summary>
        private int m_backTransmitterID;

        /// <summary>
        /// スケーリング値
        /// </summary>
        private decimal x1;
        private decimal x2;
        private decimal y1;
        private decimal y2;
        #endregion

        #region Windowイベント
        /// <summary>
        /// Each weekday is one bit, with Sunday lowest. Monday plus Friday is 0x02 | 0x20 = 0x22,
        /// and all seven days together give 0x7F.
        /// </summary>
        private const int SUNDAY = 0x0001;
        private const int MONDAY = 0x0002;
        private const int TUESDAY = 0x0004;
        private const int WEDNESDAY = 0x0008;
        private const int THURSDAY = 0x0010;
        private const int FRIDAY = 0x0020;
        private const int SATURDAY = 0x0040;
        /// <summary>
        /// Set from WndProc so that FormClosing lets the window close when Windows is ending the
        /// session, even while m_closeform is false.
        /// </summary>
        bool m_systemShutdown = false;

        /// <summary>
        /// Watches only for message 0x11 and never consumes any message. base.WndProc runs after
        /// the try block for every message, including when an exception was logged.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    case 0x11:   // WM_ENDSESSION 
                        m_systemShutdown = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("WndProc", ex);
            }
            base.WndProc(ref m);
        }

        private void frmTransmitterSetting_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            Panel[] pn;
            // These panels live on the pages of tabControl1. Moving them onto pnSetting and hiding
            // the tab control lets the list grid switch between them. Their array order matches
            // the list rows: index 0 is pnLog and index 7 is pnHidden.
            pn = new Panel[8] { pnLog, pnScaling, pnCH1, pnCH2, pnVolt1, pnVolt2, pnWarning, pnHidden };
            for (int i = 0; i < 8; i++)
            {
                pn[i].Parent = pnSetting;
                pn[i].Visible = false;
            }
            pn[0].Visible = true;
            tabControl1.Visible = false;

            dgvSelect.ColumnHeadersVisible = false;
            // Row indexes must match the panel switches in SelectionChanged and CellContentClick.
            // Individual mode gives 0 basic, 1 scaling, 2 CH1, 3 CH2, 4 voltage, 5 scaling values,
            // 6 other settings, and 7 engineering when present. All-channel mode puts temperature
            // and humidity at 2 and 3 instead.
            dgvSelect.Rows.Add("基本設定");
            dgvSelect.Rows.Add("スケーリング設定");
            if (!m_isAllMode)
            {
                //送信器個別画面
                dgvSelect.Rows.Add("CH1");
                dgvSelect.Rows.Add("CH2");
                lblCaution.Visible = false;
                panel1.Visible = true;
                panel2.Visible = false;
            }
            else
            {
                //不具合No:1345
                //拡張7・8・10も含めてAllChで設定する可能性がある
                //送信器種別で制限しない
                btnRead.Visible = false;
                dgvSelect.Rows.Add("温度");
                dgvSelect.Rows.Add("湿度");
                lblCaution.Visible = true;
                panel1.Visible = false;
                panel2.Visible = true;

                btnCancel.Text = "ツリーに戻る";
            }
            dgvSelect.Rows.Add("電圧");
            dgvSelect.Rows.Add("スケーリング値");
            dgvSelect.Rows.Add("その他設定");

            // Hidden rows keep their positions, so the rows after them still sit at indexes 6 and
            // 7 and the panel mapping does not shift.
            dgvSelect.Rows[1].Visible = false;
            dgvSelect.Rows[4].Visible = false; // 新タイプ送信器ではアドオンＩＤを0x13で設定不可のため非表示
            dgvSelect.Rows[5].Visible = false; // 新タイプ送信器ではアドオンＩＤを0x13で設定不可のため非表示

            // The status display is set before any exchange starts. Shown then begins the read in
            // individual mode.
            ComStatus(StatusCom.COMMUNICATION);

            if (m_PC.IsEngineering)
            {
                dgvSelect.Rows.Add("エンジニアリング");
            }

            // Remembered here so that TransmitterSettingLANRead can detect data returned for a
            // different ID.
            m_backTransmitterID = m_transmitter.ID;
            m_msg.p_Ownerform = this;
        }

        /// <summary>
        /// The row comes from the last selected cell. With no selection it stays -1, no case
        /// matches, and the panels are left as they are. Row 7 exists only when Load added the
        /// engineering row.
        /// </summary>
        private void dgvSelect_SelectionChanged(object sender, EventArgs e)
        {
            int row = -1;
            foreach (DataGridViewCell dc in dgvSelect.SelectedCells)
            {
                row = dc.RowIndex;
            }
            switch (row)
            {
                case 0:
                    {
                        pnLog.Visible = true;
                        pnScaling.Visible = false;
                        pnCH1.Visible = false;
                        pnCH2.Visible = false;
                        pnVolt1.Visible = false;
                        pnVolt2.Visible = false;
                        pnWarning.Visible = false;
                        break;
                    }
                case 1:
                    {
                        pnLog.Visible = false;
                        pnScaling.Visible = true;
                        pnCH1.Visible = false;
                        pnCH2.Visible = false;
                        pnVolt1.Visible = false;
                        pnVolt2.Visible = false;
                        pnWarning.Visible = false;
                        break;
                    }
                case 2:
                    {
                        pnLog.Visible = false;
                        pnScaling.Visible = false;
                        pnCH1.Visible = true;
                        pnCH2.Visible = false;
                        pnVolt1.Visible = false;
                        pnVolt2.Visible = false;
                        pnWarning.Visible = false;
                        break;
                    }
                case 3:
                    {
                        pnLog.Visible = false;
                        pnScaling.Visible = false;
                        pnCH1.Visible = false;
                        pnCH2.Visible = true;
                        pnVolt1.Visible = false;
                        pnVolt2.Visible = false;
                        pnWarning.Visible = false;
                        break;
                    }
                case 4:
                    {
                        pnLog.Visible = false;
                        pnScaling.Visible = false;
                        pnCH1.Visible = false;
                        pnCH2.Visible = false;
                        pnVolt1.Visible = true;
                        pnVolt2.Visible = false;
                        pnWarning.Visible = false;
                        break;
                    }
                case 5:
                    {
                        pnLog.Visible = false;
                        pnScaling.Visible = false;
                        pnCH1.Visible = false;
                        pnCH2.Visible = false;
                        pnVolt1.Visible = false;
                        pnVolt2.Visible = true;
                        pnWarning.Visible = false;
                        break;
                    }
                case 6:
                    {
                        pnLog.Visible = false;
                        pnScaling.Visible = false;
                        pnCH1.Visible = false;
                        pnCH2.Visible = false;
                        pnVolt1.Visible = false;
                        pnVolt2.Visible = false;
                        pnWarning.Visible = true;
                        break;
                    }
                case 7:
                    {
                        pnLog.Visible = false;
                        pnScaling.Visible = false;
                        pnCH1.Visible = false;
                        pnCH2.Visible = false;
                        pnVolt1.Visible = false;
                        pnVolt2.Visible = false;
                        pnWarning.Visible = false;
                        pnHidden.Visible = true;
                        break;
                    }
            }
        }

        private void dgvSelect_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // チェックボックスのコミット
            if (dgvSelect.IsCurrentCellDirty)
                dgvSelect.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvSelect_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row indexes are those of SelectionChanged: 0 basic, 2 CH1, 3 CH2, 6 other.
            switch (e.RowIndex)
            {
                case 0:
                    {
                        pnLog.Visible = true;
                        pnCH1.Visible = false;
                        pnCH2.Visible = false;
                        pnWarning.Visible = false;
                        break;
                    }
                case 2:
                    {
                        pnLog.Visible = false;
                        pnCH1.Visible = true;
                        pnCH2.Visible = false;
                        pnWarning.Visible = false;
                        break;
                    }
                case 3:
                    {
                        pnLog.Visible = false;
                        pnCH1.Visible = false;
                        pnCH2.Visible = true;
                        pnWarning.Visible = false;
                        break;
                    }
                case 6:
                    {
                        pnLog.Visible = false;
                        pnCH1.Visible = false;
                        pnCH2.Visible = false;
                        pnWarning.Visible = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs once the form is visible, so the LAN read can show its progress and messages over
        /// it. In all-channel mode nothing is read: the controls come from the Transmitter object,
        /// the version and progress items are hidden, and closing is allowed at once.
        /// </summary>
        private void frmTransmitterSetting_Shown(object sender, EventArgs e)
        {
            if (m_isAllMode == false)
            {
                TransmitterSettingLANRead();
            }
            else
            {
                SetControl(m_transmitter);

                lblVersioTitle.Visible = false;
                lblVersion.Visible = false;
                lblStatus.Visible = false;
                progSetting.Visible = false;

                m_closeform = true;
            }
        }

        /// <summary>
        /// At session end it returns without touching DialogResult. Otherwise a close is cancelled
        /// while m_closeform is false. The result is OK when a read or write set m_isTreeupdate,
        /// which tells the caller to refresh.
        /// </summary>
        private void frmTransmitterSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_systemShutdown)
            {
                return;
            }
            if (m_closeform == false)
            {
                e.Cancel = true;
                return;
            }

            m_cancel = true;
            if (m_isTreeupdate)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region ログタブイベント
        private void chkWatchAlways_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The period panel can be edited only while the always-watch option is not selected.
        /// </summary>
        private void rdoWatchAlways_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoWatchAlways.Checked)
            {
                pnPeriod.Enabled = false;
            }
            else
            {
                pnPeriod.Enabled = true;
            }
        }

        private void rdoPeriod_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region 送信器設定読み込み/書き込みボタン
        private void btnRead_Click(object sender, EventArgs e)
        {
            TransmitterSettingLANRead();
        }

        /// <summary>
        /// All-channel mode sends nothing to the device. The checks run in the order shown, and the
        /// first one that returns false ends the click. The two range checks run only when scaling
        /// is enabled.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (m_isAllMode)
            {
                //全チャンネルモードのWrite
                if (chkScaling.Checked)
                {
                    if (!ABlimit()) return;
                    if (!ScalingDatalimit()) return;
                }

                //警報設定とスケーリング設定の矛盾チェック
                if (!WarningDataCheck()) return;

                //サンプリング
                if (!SamplingPointCheck()) return;

                if (!DataCheck())
                {
                    m_msg.MessageShowDefault1(this, "設定するパラメーターに矛盾があります。\r\nパラメーターを確認してください。", "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);    //046
                    return;
                }

                // While a write timeout is pending, the earlier backup is kept, so the saved copy
                // stays the one taken before the timed-out write.
                if (!m_iswritetimeout)
                {
                    #region トランザクション処理
                    //エラーが発生した場合に備えて現在の送信器情報を退避する。
                    m_backTransmitter = m_transmitter.Clone();
                    #endregion
                }

                //全CHとして確定
                SetTransmitter();
                LogDataDb ld = new LogDataDb();
                // The scaling inputs x1 and x2 are converted to single precision and stored
                // against this transmitter's ID.
                ld.UpdateScaring(m_transmitter.ID, Convert.ToSingle(txtx1.Text), Convert.ToSingle(txtx2.Text));

                // Marks the tree for refresh and allows closing, so the Close call passes
                // FormClosing with DialogResult.OK.
                m_isTreeupdate = true;
                m_closeform = true;
                this.Close();
            }
            else
            {
                //通常モードのWrite
                TransmitterSettingLANWrite();
            }
        }
        #endregion

        #region キャンセルボタン
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only while a settings write is running. Answering Cancel
            // leaves every flag and button untouched.
            if (m_issettingwrite == true)
            {
                if (m_msg.MessageShowDefault2(this, "送信器設定をキャンセルしますか？\n設定内容が反映されない可能性があります。\nキャンセル後は設定読み込みにより送信器設定の確認を行ってください。"
                                                , "送信器設定", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }
            // With the button disabled, a second click cannot start another cancel while the
            // receiver is busy.
            btnCancel.Enabled = false;
            m_cancel = true;
            if (!m_isAllMode)
            {
                // In individual mode the cancel request goes out under the receiver lock. ComEnd
                // sits in finally, so the lock is released even if CancelTrigger throws.
                if (p_MenuForm.ComWait(m_Receiver) == false)
                {
                    return;
                }
                try
                {
                    p_ComMdTCPIP.CancelTrigger(3);

                }
                finally
                {
                    //Receiver排他解除
                    p_MenuForm.ComEnd(m_Receiver);
                }
            }

            m_closeform = true;
            // The form closes only when the button shows the tree-return text, which Load sets in
            // all-channel mode and the LAN read sets when it ends. Otherwise the click only sets
            // the flags and the form stays open.
            if (btnCancel.Text == "ツリーに戻る")
            {
                this.Close();
            }
            btnCancel.Enabled = true;
        }
        #endregion

        #region カスケーディングパルスカウント数イベント
        /// <summary>
        /// Choosing a sampling value that differs from the transmitter's stored one forces
        /// cmbStartStop to index 1.
        /// </summary>
        private void cmbSampling_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSampling.Text != this.m_transmitter.Sampling.Text)
            {
                cmbStartStop.SelectedIndex = 1;
            }
        }
        #endregion

        #region 警報判定小数点イベント
        /// <summary>
        /// Applies only to transmitter types 6 and 22, or to all-channel mode. It targets ucCH2 in
        /// all-channel mode and ucCH1 otherwise. A choice of "0" turns off decimal input on the
        /// seven alarm and offset boxes. Any other count, for example "2", turns it on with a
        /// length of 2, and FormatPrepares then reformats each box.
        /// </summary>
        private void cmbDecimal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_transmitter.Type == 6 || m_transmitter.Type == 22 || m_isAllMode)
            {
                int decimalLength = System.Convert.ToInt32(cmbDecimal.Text);
                ucCH uc = new ucCH();
                if (m_isAllMode == true)
                    uc = this.ucCH2;
                else
                    uc = ucCH1;

                if (cmbDecimal.Text == "0")
                {
                    //警報
                    uc.txtHiHi.pDecimal = false;
                    uc.txtHi.pDecimal = false;
                    uc.txtLow.pDecimal = false;
                    uc.txtLowLow.pDecimal = false;
                    uc.txtUpDev.pDecimal = false;
                    uc.txtDownDev.pDecimal = false;
                    uc.txtOffset.pDecimal = false;
                }
                else
                {
                    //警報
                    uc.txtHiHi.pDecimal = true;
                    uc.txtHi.pDecimal = true;
                    uc.txtLow.pDecimal = true;
                    uc.txtLowLow.pDecimal = true;
                    uc.txtUpDev.pDecimal = true;
                    uc.txtDownDev.pDecimal = true;
                    uc.txtOffset.pDecimal = true;
                }
                //警報
                uc.txtHiHi.pDecimalLength = decimalLength;
                uc.txtHi.pDecimalLength = decimalLength;
                uc.txtLow.pDecimalLength = decimalLength;
                uc.txtLowLow.pDecimalLength = decimalLength;
                uc.txtUpDev.pDecimalLength = decimalLength;
                uc.txtDownDev.pDecimalLength = decimalLength;
                uc.txtOffset.pDecimalLength = decimalLength;

                uc.txtHiHi.FormatPrepares();
                uc.txtHi.FormatPrepares();
                uc.txtLow.FormatPrepares();
                uc.txtLowLow.FormatPrepares();
                uc.txtUpDev.FormatPrepares();
                uc.txtDownDev.FormatPrepares();
                uc.txtOffset.FormatPrepares();
            }
        }
        #endregion

        #region カンシ時間チェック
        /// <summary>
        /// If start and end show the same hour and minute, the end moves one minute later, so 08:30
        /// to 08:30 becomes 08:30 to 08:31. Only the hour and minute are compared.
        /// </summary>
        private void dtKansiStart_LostFocus(object sender, EventArgs e)
        {
            if ((dtKansiStart.Value.Hour == dtKansiEnd.Value.Hour) && (dtKansiStart.Value.Minute == dtKansiEnd.Value.Minute))
            {
                dtKansiEnd.Value = dtKansiEnd.Value.AddMinutes(1);
            }
        }

        /// <summary>
        /// Same rule as for the start picker, so the check runs whichever picker loses focus. It
        /// always moves the end, never the start.
        /// </summary>
        private void dtKansiEnd_LostFocus(object sender, EventArgs e)
        {
            if ((dtKansiStart.Value.Hour == dtKansiEnd.Value.Hour) && (dtKansiStart.Value.Minute == dtKansiEnd.Value.Minute))
            {
                dtKansiEnd.Value = dtKansiEnd.Value.AddMinutes(1);
            }
        }
        #endregion

        private void btneveryday_Click(object sender, EventArgs e)
        {
            chkSunday.Checked = true;
            chkMonday.Checked = true;
            chkTuesday.Checked = true;
            chkWednesday.Checked = true;
            chkThursday.Checked = true;
            chkFriday.Checked = true;
            chkSaturday.Checked = true;
        }

        private void btnnowatch_Click(object sender, EventArgs e)
        {
            chkSunday.Checked = false;
            chkMonday.Checked = false;
            chkTuesday.Checked = false;
            chkWednesday.Checked = false;
            chkThursday.Checked = false;
            chkFriday.Checked = false;
            chkSaturday.Checked = false;
        }

        /// <summary>
        /// Selected items are filled pink and all others light blue. The default text is then drawn
        /// over that fill.
        /// </summary>
        private void lstSelect_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.Item.Selected)
            {
                e.Graphics.FillRectangle(Brushes.Pink, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.LightBlue, e.Bounds);
            }

            e.DrawText();
        }

        #region Scaling
        /// <summary>
        /// Commas are refused. So is any character for which IsShiftJis returns true, which happens
        /// when the character does not survive a Shift_JIS round trip.
        /// </summary>
        private void txtScalingUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ',')
            {   //カンマ
                e.Handled = true;
                return;
            }
            // Shift_JISで表せない文字は入力不可
            if (IsShiftJis(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns true when the round trip changes the text. A string that Shift_JIS can hold
        /// comes back equal and gives false.
        /// </summary>
        private bool IsShiftJis(string checkString)
        {
            // Shit_JISに文字変換(Shift_JISに変換できない文字は'?'に変換される)
            byte[] chk_s = Encoding.GetEncoding("shift_jis").GetBytes(checkString);

            // Shit_JISから文字に変換し直す
            string conv_s = Encoding.GetEncoding("shift_jis").GetString(chk_s);

            // 変換時に文字が変わればShift_JISではない。
            return (checkString != conv_s);
        }

        private void chkScaling_CheckedChanged(object sender, EventArgs e)
        {
            ScalingSelect();
        }

        /// <summary>
        /// In all-channel mode the alarm boxes of ucCHVolt2 follow the scaling digit count;
        /// otherwise those of ucCH2 do. A choice of "0" makes the y inputs and those alarm boxes
        /// whole-number only.
        /// </summary>
        private void cmbScalingDecimal_SelectedIndexChanged(object sender, EventArgs e)
        {
            int decimalLength = System.Convert.ToInt32(cmbScalingDecimal.Text);
            ucCH uc = new ucCH();
            if (this.IsAllMode == true)
            {
                uc = ucCHVolt2;
            }
            else
            {
                uc = ucCH2;
            }
            if (cmbScalingDecimal.Text == "0")
            {
                //スケーリング
                txty1.pDecimal = false;
                txty2.pDecimal = false;
                //警報
                uc.txtHiHi.pDecimal = false;
                uc.txtHi.pDecimal = false;
                uc.txtLow.pDecimal = false;
                uc.txtLowLow.pDecimal = false;
                uc.txtUpDev.pDecimal = false;
                uc.txtDownDev.pDecimal = false;
            }
            else
            {
                //スケーリング
                txty1.pDecimal = true;
                txty2.pDecimal = true;
                //警報
                uc.txtHiHi.pDecimal = true;
                uc.txtHi.pDecimal = true;
                uc.txtLow.pDecimal = true;
                uc.txtLowLow.pDecimal = true;
                uc.txtUpDev.pDecimal = true;
                uc.txtDownDev.pDecimal = true;
            }
            clsCulc culc = new clsCulc();
            // The y limits are reset for the new digit count before y1 and y2 are rounded with
            // ToRoundUp and reformatted against those limits.
            ScalingMaxMinSsetting(decimalLength);
            //スケーリング-再演算
            txty1.pDecimalLength = decimalLength; //小数
            txty1.Text = culc.ToRoundUp(System.Convert.ToDouble(txty1.Text.ToString()), decimalLength).ToString();
            txty1.FormatPrepares();

            txty2.pDecimalLength = decimalLength;
            txty2.Text = culc.ToRoundUp(System.Convert.ToDouble(txty2.Text.ToString()), decimalLength).ToString();
            txty2.FormatPrepares();
            // Zero and span show one more digit than the scaling values, so choosing 2 gives them
            // 3.
            lblSpan.pDecimalLength = decimalLength + 1;
            lblSpan.FormatTrim();
            lblZero.pDecimalLength = decimalLength + 1;
            lblZero.FormatTrim();

            //警報
            uc.txtHiHi.pDecimalLength = decimalLength;
            uc.txtHi.pDecimalLength = decimalLength;
            uc.txtLow.pDecimalLength = decimalLength;
            uc.txtLowLow.pDecimalLength = decimalLength;
            uc.txtUpDev.pDecimalLength = decimalLength;
            uc.txtDownDev.pDecimalLength = decimalLength;

            // Zero and span are recomputed from the reformatted points. The alarm limits are then
            // taken from the scaling before the alarm boxes are reformatted.
            ZeroSpanCulc();
            AlarmMaxMinScalingSetting();

            uc.txtHiHi.FormatPrepares();
            uc.txtHi.FormatPrepares();
            uc.txtLow.FormatPrepares();
            uc.txtLowLow.FormatPrepares();
            uc.txtUpDev.FormatPrepares();
            uc.txtDownDev.FormatPrepares();

        }

        /// <summary>
        /// Keeps the two input points apart. If x1 now equals x2, x2 moves 0.001 away: down when it
        /// is at or above its maximum, otherwise up. With x1 = x2 = 4 and a higher maximum, x2
        /// becomes 4.001.
        /// </summary>
        private void txtx1_Leave(object sender, EventArgs e)
        {
            if (txtx1.dValue == txtx2.dValue)
            {
                if (txtx2.dValue >= txtx2.pMaxNum)
                {
                    txtx2.Text = (txtx2.dValue - 0.001).ToString();
                }
                else
                {
                    txtx2.Text = (txtx2.dValue + 0.001).ToString();
                }
                txtx2.FormatPrepares();
            }
            ZeroSpanCulc();
        }

        private void txty1_Validated(object sender, EventArgs e)
        {
            ZeroSpanCulc();
        }

        /// <summary>
        /// Works like txtx1_Leave but moves x1: up by 0.001 when x2 is at or below its own minimum,
        /// otherwise down. With both at a minimum of 0, x1 becomes 0.001.
        /// </summary>
        private void txtx2_Leave(object sender, EventArgs e)
        {
            if (txtx1.dValue == txtx2.dValue)
            {
                if (txtx2.dValue <= txtx2.pMinNum)
                {
                    txtx1.Text = (txtx2.dValue + 0.001).ToString();
                }
                else
                {
                    txtx1.Text = (txtx2.dValue - 0.001).ToString();
                }
                txtx1.FormatPrepares();
            }
            ZeroSpanCulc();
        }

        private void txty2_Validated(object sender, EventArgs e)
        {
            ZeroSpanCulc();
        }

        /// <summary>
        /// Checking the box sets the lower bound of both y inputs to 0. Unchecking it recomputes
        /// both bounds from the scaling digit count. FormatMaxMin then applies the bounds, and if
        /// that leaves y1 equal to y2, y2 is set to 1; for example, both clamped to 0 give a range
        /// of 0 to 1.
        /// </summary>
        private void chkLowLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLowLimit.Checked == true)
            {
                this.txty1.pMinNum = 0;
                this.txty2.pMinNum = 0;
            }
            else
            {
                int scalingDecimal = System.Convert.ToInt32(cmbScalingDecimal.Text);
                ScalingMaxMinSsetting(scalingDecimal);
            }
            txty1.FormatMaxMin();
            txty2.FormatMaxMin();
            if (txty1.dValue == txty2.dValue)
            {
                txty2.Text = "1";
                txty2.FormatPrepares();
            }
            ZeroSpanCulc();
        }


        private void txtA_Validated(object sender, EventArgs e)
        {

        }

        private void txtB_Validated(object sender, EventArgs e)
        {

        }
        #endregion

        #region 送信器設定読み込み(LAN)
        /// <summary>
        /// Reads the settings in three stages, each taking the receiver lock on its own. First it
        /// triggers the read and polls status, then it waits for completion with FlagWaitLAN, and
        /// finally it fetches the data and fills the controls. Read, write and the settings panel
        /// stay disabled until the outcome is known, and only full success turns them back on.
        /// </summary>
        private void TransmitterSettingLANRead()
        {
            string errorMessage = string.Empty;
            btnCancel.Text = "キャンセル";
            pnALL.Enabled = false;
            btnRead.Enabled = false;
            btnWrite.Enabled = false;
            m_closeform = false;
            ComStatus(StatusCom.WAIT);
            btnCancel.Enabled = false;

            //Receiver排他
            if (!p_MenuForm.ComWait(m_Receiver))
            {
                // If the lock cannot be taken, nothing is sent and closing is allowed again.
                m_closeform = true;
                return;
            }
            ReceiverData receiver = m_Receiver;
            try
            {
                m_transmitter.Status.IsSettingReadStart = false;
                // Each call reports failure as a non-empty string rather than an exception. A
                // return here still runs the finally block, which reports the message and releases
                // the lock, and then the method ends without waiting.
                p_ComMdTCPIP.pRetryCount = 3;
                errorMessage = p_ComMdTCPIP.TcpPortOpen();
                if (errorMessage != string.Empty)
                {
                    return;
                }
                //設定読み込み要求
                errorMessage = p_ComMdTCPIP.SettingReadTrigger(m_transmitter.ID);
                if (errorMessage != string.Empty)
                {
                    return;
                }
                TransmitterData[] transmitters = receiver.Transmitter;
                errorMessage = p_ComMdTCPIP.StatusRead(transmitters);
                if (errorMessage != string.Empty)
                {
                    return;
                }
                // Set only after all three calls succeed. It is cleared on every path out of the
                // completion wait below.
                p_MenuForm.p_IsTerminalFlagRead = true;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("TransmitterSettingLANRead", ex);
                p_MenuForm.WatchComErrorLAN(receiver, errorMessage);
                return;
            }
            finally
            {
                // Runs on success, failure and exception alike. The port is closed and the lock
                // released before the wait below, so the receiver is not held while waiting.
                p_ComMdTCPIP.TcpPortClose();
                if (errorMessage != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "送信器設定値読み込みに失敗しました。\r\n" + errorMessage, "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    p_MenuForm.WatchComErrorLAN(receiver, errorMessage);
                }
                //Receiver排他解除
                p_MenuForm.ComEnd(m_Receiver);
                btnCancel.Enabled = true;
            }

            //読み込み完了待ち
            if (!FlagWaitLAN(m_transmitter, true))
            {
                // A false result either follows a cancel, shown as the cancelled status with the
                // form left open, or another failure, in which case closing is simply allowed.
                p_MenuForm.p_IsTerminalFlagRead = false;
                if (m_cancel)
                {
                    ComStatus(StatusCom.CANCEL);
                }
                else
                {
                    m_closeform = true;
                }
                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
                return;
            }

            btnCancel.Enabled = false;
            // A successful wait starts a fresh transaction: the backup becomes an empty object and
            // any pending write timeout is forgotten.
            m_backTransmitter = new TransmitterData();
            m_iswritetimeout = false;
            p_MenuForm.p_IsTerminalFlagRead = false;

            //Receiver排他
            if (!p_MenuForm.ComWait(m_Receiver))
            {
                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
                return;
            }
            try
            {
                errorMessage = p_ComMdTCPIP.TransmitterDataRead(m_PC, m_transmitter);
                if (errorMessage != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "送信器設定値読み込みに失敗しました。\r\n" + errorMessage, "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    p_MenuForm.WatchComErrorLAN(receiver, errorMessage);
                    btnCancel.Enabled = true;
                    btnCancel.Text = "ツリーに戻る";
                    return;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("TransmitterSettingRead", ex);
                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
                return;
            }
            finally
            {
                //Receiver排他解除
                p_MenuForm.ComEnd(m_Receiver);
            }

            // The controls are filled before the ID check. If the returned ID differs from the one
            // captured at load, that ID is written back and the status reports a timeout.
            SetControl(m_transmitter);
            if (m_transmitter.ID != m_backTransmitterID)
            {
                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
                m_transmitter.ID = m_backTransmitterID;
                ComStatus(StatusCom.COMTIMEOUT);
                return;
            }

            // Full success: every button and the panel are enabled again, the caller is told to
            // refresh, and the form may close.
            btnCancel.Enabled = true;
            btnCancel.Text = "ツリーに戻る";
            btnRead.Enabled = true;
            btnWrite.Enabled = true;
            pnALL.Enabled = true;
            m_isTreeupdate = true;
            m_closeform = true;
        }
        #endregion

        #region コントロール
        /// <summary>
        /// These fields hold the form's controls and are assigned by InitializeComponent, called
        /// from the constructor. Load and every handler rely on them being set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private PrinoFen.ctl.ExComboBox cmbSyuroku;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private PrinoFen.ctl.ExComboBox cmbSampling;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnWrite;
        private ucCH ucCH1;
        private System.Windows.Forms.ProgressBar progSetting;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.CheckBox chkSunday;
        private System.Windows.Forms.CheckBox chkMonday;
        private System.Windows.Forms.CheckBox chkTuesday;
        private System.Windows.Forms.CheckBox chkSaturday;
        private System.Windows.Forms.CheckBox chkWednesday;
        private System.Windows.Forms.CheckBox chkFriday;
        private System.Windows.Forms.CheckBox chkThursday;
        private System.Windows.Forms.Button btnnowatch;
        private System.Windows.Forms.Button btneveryday;
        private System.Windows.Forms.DateTimePicker dtKansiEnd;
        private System.Windows.Forms.DateTimePicker dtKansiStart;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// Host panel that Load moves the eight setting panels onto.
        /// </summary>
        private System.Windows.Forms.Panel pnSetting;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCH1;
        private System.Windows.Forms.TabPage tabCH2;
        private ucCH ucCH2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnCH1;
        private System.Windows.Forms.Panel pnCH2;
        private System.Windows.Forms.Panel pnWarning;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel pnLog;
        private System.Windows.Forms.Panel pnALL;
        private System.Windows.Forms.GroupBox gpWarningWeek;
        private System.Windows.Forms.GroupBox gpWarningMonitor;
        /// <summary>
        /// Selection list whose row index chooses the visible panel.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private PrinoFen.ctl.ExComboBox cmbKeyLock;
        private System.Windows.Forms.Label lblKeyLock;
        private System.Windows.Forms.RadioButton rdoWatchAlways;
        private System.Windows.Forms.RadioButton rdoPeriod;
        private System.Windows.Forms.Panel pnPeriod;
        private System.Windows.Forms.RadioButton rdoOutWarning;
        private System.Windows.Forms.RadioButton rdoTerminalBlock;
        private System.Windows.Forms.GroupBox gpOutWrning;
        private ExLabel lblTimeOut;
        private System.Windows.Forms.Panel panel1;
        private PrinoFen.ctl.ExComboBox cmbStartStop;
        private System.Windows.Forms.Label lblStartStop;
        private PrinoFen.ctl.ExComboBox cmbPreheat;
        private System.Windows.Forms.TabPage tabScaling;
        private System.Windows.Forms.Panel pnScaling;
        private System.Windows.Forms.CheckBox chkScaling;
        private System.Windows.Forms.GroupBox gpScaling;
        private System.Windows.Forms.GroupBox gpConversion;
        private System.Windows.Forms.GroupBox gpScalingDirect;
        private System.Windows.Forms.CheckBox chkDirect;
        private System.Windows.Forms.CheckBox chkLowLimit;
        private System.Windows.Forms.GroupBox groupBox1;
        private ExTextBox txtScalingUnit;
        private PrinoFen.ctl.ExComboBox cmbScalingDecimal;
        private System.Windows.Forms.TabPage tabHidden;
        private System.Windows.Forms.Panel pnHidden;
        private PrinoFen.ctl.ExComboBox cmbRetry;
        private System.Windows.Forms.Label lblRetry;
        private PrinoFen.ctl.ExComboBox cmbSpeed;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblVersioTitle;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label10;
        private NumTextBox txtB;
        private System.Windows.Forms.Label label9;
        private NumTextBox txtA;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The only storage of the transmitter ID, shown in hexadecimal. pID reads and writes it.
        /// </summary>
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPreheat;
        private System.Windows.Forms.Panel pnZeroSpan;
        private System.Windows.Forms.Label lblScalingUnit2;
        private System.Windows.Forms.Label lblScalingUnit1;
        private System.Windows.Forms.Label lblspanunit;
        private System.Windows.Forms.Label lblzerounit;
        private ExNumLabel lblZero;
        private ExNumLabel lblSpan;
        private System.Windows.Forms.Panel pnScaling2;
        private NumTextBox txty2;
        private NumTextBox txtx2;
        private NumTextBox txty1;
        /// <summary>
        /// The points (x1, y1) and (x2, y2) define the scaling. The Leave handlers keep x1 and x2
        /// apart, and chkLowLimit keeps y1 and y2 apart.
        /// </summary>
        private NumTextBox txtx1;
        private System.Windows.Forms.TabPage tabVolt1;
        private System.Windows.Forms.Panel pnVolt1;
        private ucCH ucCHVolt1;
        private System.Windows.Forms.TabPage tabVolt2;
        private System.Windows.Forms.Panel pnVolt2;
        /// <summary>
        /// Takes the alarm settings from the scaling digit count in all-channel mode, in place of
        /// ucCH2.
        /// </summary>
        private ucCH ucCHVolt2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCaution;
        /// <summary>
        /// Its digit count sets decimal input on the alarm and offset boxes, for types 6 and 22 or
        /// in all-channel mode.
        /// </summary>
        private PrinoFen.ctl.ExComboBox cmbDecimal;
        private System.Windows.Forms.Label lblDecimal;
        #endregion
    }
}

/*
 * Builds and runs a settings dialog that edits private copies of the shared PC, group and
 * graphic-monitor settings. On load it moves every settings panel into one host panel and fills
 * the item list and time combo boxes. It then copies the settings from m_data into m_pc, m_group
 * and m_graphic, and SetControl writes those copies into the controls. Selecting a row in the item
 * list shows the panel at the same index, so the row order and panel order must stay aligned. Grid
 * events handle name checks, color picking, group choice and marking rows for deletion, and the
 * graphic designer can be launched as a separate process. The p-prefixed accessors map each
 * setting to and from its control.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PrinoFen.ds;

namespace PrinoFen
{
    /// <summary>
    /// 基本設定画面 (コンストラクタ、画面表示、一覧のイベント、設定値のアクセサ)
    /// </summary>
    public partial class frmPCSetting : PrinoFen.ctl.ChildForm
    {
        #region メンバ変数
        /// <summary>編集中のPC設定</summary>
        private PCData m_pc;
        /// <summary>編集中のグループ設定</summary>
        private GroupData[] m_group;
        /// <summary>編集中のグラフィックモニタ画面設定</summary>
        private GraphicData[] m_graphic;
        /// <summary>削除する送信器ID</summary>
        private ArrayList m_delid = new ArrayList();
        /// <summary>隠し画面表示中</summary>
        private bool m_iskey = false;
        /// <summary>グラフィックモニタデザイナ</summary>
        private Process m_designerProcess;
        /// <summary>グラフィックモニタ</summary>
        private Process m_baseProcess;

        /// <summary>グラフィックモニタデザイナの実行ファイル(グラフィックモニタと同じフォルダ)</summary>
        private const string GRAPHIC_DESIGNER_EXE = @"MD8.GraphicMonitorDesigner.exe";
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Holds the panel/list setup, copies of the settings, and event handlers; loading happens
        /// in frmPCSetting_Load, not here.
        /// </summary>
        public frmPCSetting()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// グラフィックモニタデザイナのプロセス(メニュー画面と受け渡す)
        /// </summary>
        public Process GraphicMonitorDesignerProcess
        {
            // Non-null while a designer launched from this screen is running; GraphicDesignerStart
            // uses it to refuse a second launch.
            get { return m_designerProcess; }
            set { m_designerProcess = value; }
        }

        /// <summary>
        /// グラフィックモニタのプロセス(メニュー画面から受け取る)
        /// </summary>
        public Process GraphicMonitorBaseProcess
        {
            // When this is non-null, GraphicDesignerStart refuses to open the designer, so the
            // monitor and the designer never run at the same time from this screen.
            get { return m_baseProcess; }
            set { m_baseProcess = value; }
        }
        #endregion

        #region 画面表示
        /// <summary>
        /// The order matters: the panels are laid out first, then the combo items are filled, then
        /// the working copies are made, and only after that does SetControl read those copies into
        /// the controls.
        /// </summary>
        private void frmPCSetting_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;

            //設定パネルをpnSettingに載せ替えて一つずつ表示する
            Panel[] pn = new Panel[] { pndefault, pnRcvName, pnTrnName, pnGroup, pnGraphic, pnReport, pnMail1, pnMail2, pnCSV, pnEngineering };
            for (int i = 0; i < pn.Length; i++)
            {
                // Each panel is moved into pnSetting and fills it, so all panels share one area
                // and only the visible one is seen.
                pn[i].Parent = pnSetting;
                pn[i].Dock = DockStyle.Fill;
                pn[i].Visible = false;
            }
            // The first panel shows on open, which matches row 0 being selected at the end of the
            // load.
            pn[0].Visible = true;
            tabControl1.Visible = false;

            //項目一覧 (行の順はパネルの順と同じ)
            dgvSelect.ColumnHeadersVisible = false;
            dgvSelect.Rows.Add("基本設定");
            dgvSelect.Rows.Add("受信器名称");
            dgvSelect.Rows.Add("送信器名称");
            dgvSelect.Rows.Add("グループ名称");
            dgvSelect.Rows.Add("グラフィックモニタ設定");
            dgvSelect.Rows.Add("日報/月報");
            dgvSelect.Rows.Add("メール設定1");
            dgvSelect.Rows.Add("メール設定2");
            dgvSelect.Rows.Add("CSV出力設定");
            // The engineering row is the only optional row. Without it the list has nine rows, so
            // index 9 (pnEngineering) can never be selected.
            if (m_data.PC.IsEngineering)
            {
                dgvSelect.Rows.Add("エンジニアリング");
            }

            //日報/月報の時刻
            for (int i = 1; i <= 31; i++)
            {
                // Two-digit labels such as "01" and "31" let saved values formatted with "00" be
                // matched as item text.
                cmbMonthDay.Items.Add(i.ToString("00"));
            }
            for (int i = 1; i <= 28; i++)
            {
                // The base-day combo stops at 28, unlike the 31 days offered for the month combo.
                cmbReportBaseDay.Items.Add(i.ToString("00"));
            }
            for (int i = 0; i < 24; i++)
            {
                cmbMonthHour.Items.Add(i.ToString("00"));
                cmbDayHour.Items.Add(i.ToString("00"));
                cmbReportBaseHour.Items.Add(i.ToString("00"));
            }
            for (int i = 0; i < 60; i++)
            {
                cmbMonthMin.Items.Add(i.ToString("00"));
                cmbDayMin.Items.Add(i.ToString("00"));
            }

            //編集用のコピー
            m_pc = m_data.PC.Clone();
            // The tables are replaced with DataTable.Copy results, so grid edits and deletions
            // work on separate tables and m_data's own tables stay unchanged until the settings
            // are applied.
            m_pc.TbRcv = (dsLogData.受信器設定DataTable)m_data.PC.TbRcv.Copy();
            m_pc.TbTrn = (dsLogData.送信器設定DataTable)m_data.PC.TbTrn.Copy();
            m_pc.Mails = new MailSetting[m_data.PC.Mails.Length];
            for (int i = 0; i < m_pc.Mails.Length; i++)
            {
                // Each mail setting is cloned, and its IsGroup array is also replaced by an array
                // copy, so toggling a group flag here does not change m_data's array.
                m_pc.Mails[i] = m_data.PC.Mails[i].Clone();
                m_pc.Mails[i].IsGroup = (bool[])m_data.PC.Mails[i].IsGroup.Clone();
            }
            m_group = new GroupData[m_data.Group.Length];
            for (int i = 0; i < m_group.Length; i++)
            {
                // Groups use clsClone.CloneDeep, while graphic settings below use their own Clone.
                m_group[i] = clsClone.CloneDeep(m_data.Group[i]);
            }
            m_graphic = new GraphicData[m_data.Graphic.Length];
            for (int i = 0; i < m_graphic.Length; i++)
            {
                m_graphic[i] = m_data.Graphic[i].Clone();
            }

            // SetControl must run after the copies exist, because it reads m_pc, m_group and
            // m_graphic.
            SetControl();
            // Marks the first item row as selected so the list agrees with the default panel shown
            // above.
            dgvSelect.Rows[0].Selected = true;
        }

        /// <summary>
        /// 編集中の設定(m_pc, m_group, m_graphic)を画面に反映
        /// </summary>
        private void SetControl()
        {
            //一覧は作り直すので削除予定も無くなる
            m_delid = new ArrayList();

            //共通設定
            pLogCycle = m_pc.LogCycle;
            // Day, hour and minute are passed as two-digit strings, e.g. LogDay 5 becomes "05" and
            // a 7:30 LogTime gives "07" and "30".
            pLogDay = m_pc.LogDay.ToString("00");
            pLogHour = m_pc.LogTime.Hour.ToString("00");
            pLogMin = m_pc.LogTime.Minute.ToString("00");
            // In these combos index 1 means on and index 0 means off; the warning combos below use
            // the opposite order.
            cmbgraphic.SelectedIndex = m_pc.IsGraphic ? 1 : 0;
            cmbReport.SelectedIndex = m_pc.IsAutoReport ? 1 : 0;

            //警報設定
            pWarningFlush = m_pc.IsWarningFlush;
            pWarningSound = m_pc.IsWarningSound;
            pWarningMail = m_pc.IsWarningMail;
            pDataLoss = m_pc.DataLoss;
            pReceiverErrMail = m_pc.RecieverErrMail;

            //一覧画面データ メール送信
            pMonitorMail = m_pc.MonitorMail;
            pMonitorTime = m_pc.MonitorMailTime;
            pIsMonitorPeriod = m_pc.IsMonitorPeriod;
            pMonitorMailPeriodStart = m_pc.dtMonitorMailStartTime;
            pMonitorMailPeriodEnd = m_pc.dtMonitorMailEndTime;
            pMonitorHour = m_pc.dtMonitorMailTime.Hour.ToString("00");
            pMonitorMin = m_pc.dtMonitorMailTime.Minute.ToString("00");

            //自動バックアップ
            pBackup = m_pc.BackUp;
            pBackupDay = m_pc.BackUpDay.ToString("00");
            pBackupHour = m_pc.dtBackUpTime.Hour.ToString("00");
            pBackupMin = m_pc.dtBackUpTime.Minute.ToString("00");
            pBackupPath = m_pc.BackUpPath;
            // Clamps the stored generation count into the control's range, since NumericUpDown
            // rejects values outside it. Example: with Minimum 1 and Maximum 10, a stored 0 shows
            // as 1 and 15 shows as 10.
            numGeneration.Value = Math.Max(numGeneration.Minimum, Math.Min(numGeneration.Maximum, m_pc.BackupGeneration));

            //名称
            ReceiverControl(m_pc);
            // TransmitterControl reads the m_group field for its group list and colors, so the
            // group copy must already exist when it runs.
            TransmitterControl(m_pc);
            GroupControl(m_group);
            GraphicMonitorControl(m_graphic);

            //日報/月報
            ReportControl();

            //メール設定
            pSmtpServer = m_pc.SmtpServer;
            pSmtpPortNo = m_pc.SmtpPort;
            pSmtpUserName = m_pc.SmtpUserID;
            pSmtpPass = m_pc.SmtpPassword;
            pPopServer = m_pc.PopServer;
            pPopPortNo = m_pc.PopPort;
            pPopUserID = m_pc.PopUserID;
            pPopPassword = m_pc.PopPassword;
            pFromAddress = m_pc.FromAddress;
            pSSLTSL = m_pc.SSLTSL;
            pSmtpAuth = m_pc.IsSmtpAuth;
            // 認証の種類は、どちらも選ばれていなければSMTP認証
            pSmtpPop = m_pc.IsSmtpPop || !m_pc.IsPopbeforeSmtp;
            pPopbeforeSmtp = !pSmtpPop;
            // The handler is called directly to bring the controls in line with the auth check
            // box. It overwrites the port box with a default, which is why the saved port is
            // written again right after.
            chkSMTPAuth_CheckedChanged(chkSmtpAuth, EventArgs.Empty);
            // 保存されたポート番号を優先する(上のイベントは既定のポート番号を入れる)
            pSmtpPortNo = m_pc.SmtpPort;
            MailAddressControl(m_pc);

            //CSV出力
            pCsvAuto = m_pc.IsCSVAuto;
            pCsvAutoPath = m_pc.CsvAutoPath;
            pAutoDate = m_pc.CSVAutoSaveTime;
            pEndDate = m_pc.dtCSVEnd;
            // rdoCSVPath was just set by pCsvAuto, so the CSV controls are enabled to match the
            // saved auto-output flag.
            CsvControlEnable(rdoCSVPath.Checked);

            //エンジニアリング
            pDataReadRetry = m_pc.DataReadRetry;
            pFTPSend = m_pc.IsFTP;
            pFTPPath = m_pc.FTPPath;
            pFTPServer = m_pc.FTPServer;
            pFTPUserID = m_pc.FTPUserId;
            pFTPPassword = m_pc.FTPPassword;
            pFTPPortNo = m_pc.FTPPort;
            pFTPServerFolder = m_pc.FTPServerFolder;
            pFTPInterbal = m_pc.FTPInterval;
            // The log-data mode number is turned into its display text by FTPDataLogString and
            // shown in the combo.
            cmLogDataFtpMode.Text = FTPDataLogString(m_pc.FTPLogDataMode);
            // The FTP and HTML groups start enabled only when their feature is on in the saved
            // settings.
            gpFTP.Enabled = m_pc.IsFTP;
            pHTML = m_pc.IsHTML;
            pHTMLFileName = m_pc.HTMLFileName;
            pHTMLSaveFolder = m_pc.HTMLPath;
            gpHTML.Enabled = m_pc.IsHTML;
        }

        /// <summary>
        /// 受信器名称の一覧
        /// </summary>
        private void ReceiverControl(PCData pc)
        {
            // Rebuilding from scratch gives a list where every row is visible and unchecked, so
            // rows hidden for deletion earlier are shown again.
            dgvReceiver.Rows.Clear();
            // All receiver rows are taken sorted by receiver ID, so the grid row index i matches
            // rows[i].
            dsLogData.受信器設定Row[] rows = (dsLogData.受信器設定Row[])pc.TbRcv.Select("", "受信器ID");
            for (int i = 0; i < rows.Length; i++)
            {
                dgvReceiver.Rows.Add();
                dgvReceiver.Rows[i].Cells["colChkRcv"].Value = false;
                // IDs are shown in hexadecimal, e.g. 255 appears as "FF".
                dgvReceiver.Rows[i].Cells["col受信器ID"].Value = rows[i].受信器ID.ToString("X");
                dgvReceiver.Rows[i].Cells["col受信器名称"].Value = rows[i]["受信器名称"] == DBNull.Value ? string.Empty : rows[i].受信器名称;
                //登録中の受信器は登録番号を持つ
                DataRow[] reg = pc.TbRcvReg.Select("受信器ID = '" + rows[i].受信器ID + "'");
                dgvReceiver.Rows[i].Cells["colReceiverNo"].Value = reg.Length > 0 ? reg[0]["No"] : null;
            }
            // No row is checked after the rebuild, so the delete button starts disabled until a
            // check box is ticked.
            btnDeleteRcv.Enabled = false;
            dgvReceiver.ClearSelection();
        }

        /// <summary>
        /// 送信器名称の一覧
        /// </summary>
        private void TransmitterControl(PCData pc)
        {
            dgvTransmitter.Rows.Clear();
            // The group combo's items are rebuilt from m_group as "number:name" text, and cell
            // values set below must match one of these strings exactly.
            colグループ.Items.Clear();
            for (int i = 0; i < m_group.Length; i++)
            {
                colグループ.Items.Add(GroupItemText(i + 1));
            }
            dsLogData.送信器設定Row[] rows = (dsLogData.送信器設定Row[])pc.TbTrn.Select("", "送信器ID");
            for (int i = 0; i < rows.Length; i++)
            {
                int id = rows[i].送信器ID;
                // A missing or out-of-range group number falls back to group 1. Example: with 5
                // groups, a stored 7 or 0 becomes 1. This clamp keeps the later m_group[groupno -
                // 1] lookup in range.
                int groupno = rows[i]["グループ番号"] == DBNull.Value ? 1 : rows[i].グループ番号;
                if (groupno < 1 || groupno > m_group.Length) groupno = 1;
                dgvTransmitter.Rows.Add();
                DataGridViewRow row = dgvTransmitter.Rows[i];
                row.Cells["colChkTrn"].Value = false;
                row.Cells["col送信器ID"].Value = id.ToString("X");
                row.Cells["col送信器名称"].Value = rows[i]["送信器名称"] == DBNull.Value ? string.Empty : rows[i].送信器名称;
                row.Cells["colグループ"].Value = GroupItemText(groupno);
                row.Cells["colグループNo"].Value = groupno;
                // A missing record count is shown as 0.
                row.Cells["col収録データ数"].Value = rows[i]["収録データ数"] == DBNull.Value ? 0 : rows[i].収録データ数;
                //登録受信器 (受信器に登録されていない送信器は空欄)
                string rcvname = string.Empty;
                bool reg = false;
                // Searches every receiver's transmitter list for a terminal entry with this ID.
                // The inner break and the !reg loop condition stop at the first match.
                for (int r = 0; r < m_data.Receiver.Length && !reg; r++)
                {
                    TransmitterData[] trn = m_data.Receiver[r].Transmitter;
                    for (int t = 0; t < trn.Length; t++)
                    {
                        if (trn[t].Terminal && trn[t].ID == id)
                        {
                            reg = true;
                            // The receiver's name comes from the working table m_pc.TbRcv, so a
                            // name edited here but not yet saved is not used; the lookup reads the
                            // loaded copy.
                            DataRow[] rcv = pc.TbRcv.Select("受信器ID = '" + m_data.Receiver[r].ID + "'");
                            rcvname = rcv.Length > 0 ? rcv[0]["受信器名称"].ToString() : string.Empty;
                            // If the receiver has no name row or an empty name, its hex ID is
                            // shown instead, e.g. receiver 16 shows as "10".
                            if (rcvname == string.Empty) rcvname = m_data.Receiver[r].ID.ToString("X");
                            break;
                        }
                    }
                }
                row.Cells["col登録受信器名称"].Value = rcvname;
                row.Cells["colReg"].Value = reg;
                // Each row takes its group's color as the background; groupno was clamped above,
                // so the index is valid.
                row.DefaultCellStyle.BackColor = m_group[groupno - 1].GroupColor;
            }
            btnDeleteTrn.Enabled = false;
            dgvTransmitter.ClearSelection();
        }

        /// <summary>
        /// グループ選択欄の表示文字 (番号:名称)
        /// </summary>
        private string GroupItemText(int groupno)
        {
            // Takes a 1-based group number, e.g. group 2 named "A" gives "2:A". A number below 1
            // or above the group count would index outside m_group.
            return groupno.ToString() + ":" + m_group[groupno - 1].GroupName;
        }

        private void dgvSelect_SelectionChanged(object sender, EventArgs e)
        {
            // Ends with the row of the last selected cell; with no selection it stays -1 and
            // nothing changes.
            int row = -1;
            foreach (DataGridViewCell dc in dgvSelect.SelectedCells)
            {
                row = dc.RowIndex;
            }
            if (row < 0) return;
            // This panel order must match the item rows added on load, because row index i shows
            // panel i.
            Panel[] pn = new Panel[] { pndefault, pnRcvName, pnTrnName, pnGroup, pnGraphic, pnReport, pnMail1, pnMail2, pnCSV, pnEngineering };
            for (int i = 0; i < pn.Length; i++)
            {
                pn[i].Visible = (i == row);
            }
        }
        #endregion

        #region 基本設定
        private void cmbWarningFlush_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 警報サウンドは警報フラッシングと共に鳴るので、フラッシングOFFでは選べない
            cmbWarningSound.Enabled = (cmbWarningFlush.SelectedIndex == 0);
        }
        #endregion

        #region 受信器名称
        private void btnDeleteRcv_Click(object sender, EventArgs e)
        {
            // Deletion goes ahead only when the user presses OK.
            if (m_msg.MessageShowDefault1(this, "選択した受信器を削除します。よろしいですか？", "受信器名称", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            //非表示の行はReceiverTableSetで削除される
            for (int r = 0; r < dgvReceiver.Rows.Count; r++)
            {
                // Checked rows are hidden, not removed, so they stay in the grid until the list is
                // rebuilt.
                if (Convert.ToBoolean(dgvReceiver.Rows[r].Cells["colChkRcv"].Value))
                {
                    // The check is cleared and the current cell dropped before hiding, so a hidden
                    // row is not counted by IsChecked and does not keep the current cell.
                    dgvReceiver.Rows[r].Cells["colChkRcv"].Value = false;
                    dgvReceiver.CurrentCell = null;
                    dgvReceiver.Rows[r].Visible = false;
                }
            }
            btnDeleteRcv.Enabled = false;
        }

        private void dgvReceiver_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the name column is checked. Cancelling keeps the focus in the cell until the
            // text passes IsCellNameCheck.
            if (dgvReceiver.Columns[e.ColumnIndex].Name == "col受信器名称" && !IsCellNameCheck(e, "受信器名称"))
            {
                e.Cancel = true;
            }
        }

        private void dgvReceiver_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (dgvReceiver.Columns[e.ColumnIndex].Name == "colChkRcv")
            {
                // IsChecked skips hidden rows, so rows already marked for deletion do not keep the
                // button enabled.
                btnDeleteRcv.Enabled = IsChecked(dgvReceiver, "colChkRcv");
            }
        }

        private void dgvReceiver_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //チェックボックスはすぐに確定する
            if (dgvReceiver.IsCurrentCellDirty && dgvReceiver.CurrentCell is DataGridViewCheckBoxCell)
            {
                // Committing at once raises CellValueChanged right away, so the delete button
                // follows each click instead of waiting for the cell to lose focus.
                dgvReceiver.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvReceiver_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBoxEditing(e);
        }
        #endregion

        #region 送信器名称
        private void btnDeleteTrn_Click(object sender, EventArgs e)
        {
            // The confirmation warns that recorded data is deleted along with the transmitter.
            if (m_msg.MessageShowDefault1(this, "選択した送信器を削除します。\r\n送信器の収録データも削除されます。よろしいですか？", "送信器名称", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            //非表示の行はTransmitterTableSetでm_delidに集められる
            for (int r = 0; r < dgvTransmitter.Rows.Count; r++)
            {
                // Works like the receiver delete: checked rows are unchecked, the current cell is
                // cleared, and the row is hidden rather than removed.
                if (Convert.ToBoolean(dgvTransmitter.Rows[r].Cells["colChkTrn"].Value))
                {
                    dgvTransmitter.Rows[r].Cells["colChkTrn"].Value = false;
                    dgvTransmitter.CurrentCell = null;
                    dgvTransmitter.Rows[r].Visible = false;
                }
            }
            btnDeleteTrn.Enabled = false;
        }

        private void dgvTransmitter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (dgvTransmitter.Columns[e.ColumnIndex].Name == "colグループ")
            {
                //選んだグループの番号と色
                int groupno = colグループ.Items.IndexOf(dgvTransmitter.Rows[e.RowIndex].Cells["colグループ"].Value) + 1;
                if (groupno > 0)
                {
                    dgvTransmitter.Rows[e.RowIndex].Cells["colグループNo"].Value = groupno;
                    dgvTransmitter.Rows[e.RowIndex].DefaultCellStyle.BackColor = m_group[groupno - 1].GroupColor;
                }
            }
        }

        private void dgvTransmitter_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //グループ欄は一度のクリックで選択肢を開く
            if (e.RowIndex >= 0 && dgvTransmitter.Columns[e.ColumnIndex].Name == "colグループ")
            {
                // Starts editing and opens the drop-down at once, so a group can be picked with
                // one click instead of first clicking into the cell.
                dgvTransmitter.BeginEdit(false);
                DataGridViewComboBoxEditingControl cmb = dgvTransmitter.EditingControl as DataGridViewComboBoxEditingControl;
                if (cmb != null) cmb.DroppedDown = true;
            }
        }

        private void dgvTransmitter_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvTransmitter.Columns[e.ColumnIndex].Name == "col送信器名称" && !IsCellNameCheck(e, "送信器名称"))
            {
                e.Cancel = true;
            }
        }

        private void dgvTransmitter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (dgvTransmitter.Columns[e.ColumnIndex].Name == "colChkTrn")
            {
                // Same rule as for receivers: the button is enabled only while a visible row is
                // checked.
                btnDeleteTrn.Enabled = IsChecked(dgvTransmitter, "colChkTrn");
            }
        }

        private void dgvTransmitter_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvTransmitter.IsCurrentCellDirty && dgvTransmitter.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgvTransmitter.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvTransmitter_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBoxEditing(e);
        }
        #endregion

        #region グループ名称
        private void dgvGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (dgvGroup.Columns[e.ColumnIndex].Name == "colグループカラー")
            {
                DataGridViewCell cell = dgvGroup.Rows[e.RowIndex].Cells[e.ColumnIndex];
                Color color;
                // The new color is stored only when the dialog returns OK. SelectionBackColor is
                // set too, so the cell still shows the chosen color while it is selected.
                if (ColorSelect(cell.Style.BackColor, out color))
                {
                    cell.Style.BackColor = color;
                    cell.Style.SelectionBackColor = color;
                }
            }
        }

        private void dgvGroup_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            //日報/月報出力のチェックはすぐに確定する
            if (dgvGroup.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                // A check box column's value is committed on the click itself, so the new value is
                // set before the next event.
                dgvGroup.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvGroup_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvGroup.Columns[e.ColumnIndex].Name == "colグループ名称" && !IsCellNameCheck(e, "グループ名称"))
            {
                e.Cancel = true;
            }
        }

        private void dgvGroup_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvGroup.IsCurrentCellDirty && dgvGroup.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgvGroup.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvGroup_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBoxEditing(e);
        }
        #endregion

        #region グラフィックモニタ設定
        private void dgvGraphic_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (dgvGraphic.Columns[e.ColumnIndex].Name == "colメニューカラー")
            {
                DataGridViewCell cell = dgvGraphic.Rows[e.RowIndex].Cells[e.ColumnIndex];
                Color color;
                if (ColorSelect(cell.Style.BackColor, out color))
                {
                    cell.Style.BackColor = color;
                    cell.Style.SelectionBackColor = color;
                }
            }
        }

        private void dgvGraphic_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string col = dgvGraphic.Columns[e.ColumnIndex].Name;
            if (col == "coldisp")
            {
                // Opens the designer on the screen for this row; the row index becomes the 1-based
                // screen number.
                GraphicDesignerStart(e.RowIndex);
            }
            else if (col == "coldelete")
            {
                DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)dgvGraphic.Rows[e.RowIndex].Cells["coldelete"];
                // A disabled delete button (a design already removed) ignores clicks.
                if (!cell.Enabled) return;
                if (m_msg.MessageShowDefault1(this, "画面" + (e.RowIndex + 1).ToString() + "のデザインを削除します。よろしいですか？", "グラフィックモニタ設定", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
                //設定適用で保存される
                m_graphic[e.RowIndex].GraphicDesign = null;
                cell.Enabled = false;
                dgvGraphic.InvalidateCell(cell);
            }
        }

        private void dgvGraphic_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvGraphic.Columns[e.ColumnIndex].Name == "col画面名称" && !IsCellNameCheck(e, "画面名称"))
            {
                e.Cancel = true;
            }
        }

        private void dgvGraphic_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvGraphic.IsCurrentCellDirty && dgvGraphic.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgvGraphic.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// グラフィックモニタデザイナの起動 (終了はメニュー画面のProcess_Exitedが受ける)
        /// </summary>
        private void GraphicDesignerStart(int index)
        {
            // The checks run in order: a designer already running, then a running graphic monitor,
            // then a missing executable; each shows a message and stops.
            if (m_designerProcess != null)
            {
                m_msg.MessageShowDefault1(this, "グラフィックモニタデザイナは起動中です。", "グラフィックモニタ設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (m_baseProcess != null)
            {
                m_msg.MessageShowDefault1(this, "グラフィックモニタを終了してから画面を編集して下さい。", "グラフィックモニタ設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The executable name has no folder, so File.Exists and Process.Start look for it
            // relative to the current working directory.
            if (!File.Exists(GRAPHIC_DESIGNER_EXE))
            {
                m_msg.MessageShowDefault1(this, "グラフィックモニタデザイナの実行ファイルがありません。", "グラフィックモニタ設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                //起動中のユーザを記録する(ログイン画面が参照する)
                LogDataDb db = new LogDataDb();
                // The user record is written before the process starts; if the write throws, the
                // catch below runs and the designer is not launched.
                db.GraphicUserUpdate(0, m_data.User.UserID, m_data.User.FullName, m_data.User.Auth);
                // The screen number is passed as a command-line argument, e.g. row index 2 gives "
                // --screen=3".
                m_designerProcess = Process.Start(GRAPHIC_DESIGNER_EXE, " --screen=" + (index + 1).ToString());
                // EnableRaisingEvents must be true, or the Exited event is never raised when the
                // designer closes.
                m_designerProcess.EnableRaisingEvents = true;
                m_designerProcess.Exited += new EventHandler(p_MenuForm.Process_Exited);
            }
            catch (Exception ex)
            {
                // Clearing the field after a failure keeps a failed launch from blocking later
                // attempts with the "already running" message.
                m_designerProcess = null;
                m_debug.DebugLog("GraphicDesignerStart", ex);
            }
        }
        #endregion

        #region 一覧の共通処理
        /// <summary>
        /// 名称セルの入力チェック (設定適用時のIsNameCheckと同じ条件)
        /// </summary>
        private bool IsCellNameCheck(DataGridViewCellValidatingEventArgs e, string title)
        {
            clsString cls = new clsString();
            // Uses the formatted text the user typed, with null treated as an empty string.
            string txt = e.FormattedValue == null ? string.Empty : e.FormattedValue.ToString();
            // When cls.IsShiftJis returns true, a message is shown and false is returned, and the
            // caller then cancels validation.
            if (cls.IsShiftJis(txt))
            {
                m_msg.MessageShowDefault1(this, title + "はShift JISコードで入力してください。", title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// チェックされた行があるか
        /// </summary>
        private bool IsChecked(DataGridView dgv, string column)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Hidden rows, which are already marked for deletion, are ignored; one visible
                // checked row is enough to return true.
                if (row.Visible && Convert.ToBoolean(row.Cells[column].Value)) return true;
            }
            return false;
        }

        /// <summary>
        /// 名称の編集欄は日本語入力を使える
        /// </summary>
        private void TextBoxEditing(DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txt = e.Control as TextBox;
            if (txt != null)
            {
                // Applies only when the editing control is a TextBox; combo and check box cells
                // pass through unchanged.
                txt.ImeMode = ImeMode.On;
            }
        }

        /// <summary>
        /// 色の選択
        /// </summary>
        private bool ColorSelect(Color init, out Color color)
        {
            // The dialog starts at the cell's current color and opens with the custom-color area
            // shown.
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = init;
                dlg.FullOpen = true;
                bool ok = dlg.ShowDialog(this) == DialogResult.OK;
                // The dialog color is always written to the out value, but callers use it only
                // when the method returns true (OK).
                color = dlg.Color;
                return ok;
            }
        }
        #endregion

        #region 設定値のアクセサ
        //収録データ収集周期
        private string pLogCycle { get { return ucLogCycle2.pLogCycle; } set { ucLogCycle2.pLogCycle = value; } }
        private string pLogDay { get { return ucLogCycle2.pLogDay; } set { ucLogCycle2.pLogDay = value; } }
        private string pLogHour { get { return ucLogCycle2.pLogHour; } set { ucLogCycle2.pLogHour = value; } }
        private string pLogMin { get { return ucLogCycle2.pLogMin; } set { ucLogCycle2.pLogMin = value; } }

        //警報 (項目0:ON 1:OFF)
        private bool pWarningFlush { get { return cmbWarningFlush.SelectedIndex == 0; } set { cmbWarningFlush.SelectedIndex = value ? 0 : 1; } }
        private bool pWarningSound { get { return cmbWarningSound.SelectedIndex == 0; } set { cmbWarningSound.SelectedIndex = value ? 0 : 1; } }
        private bool pWarningMail { get { return cmbWarningMail.SelectedIndex == 0; } set { cmbWarningMail.SelectedIndex = value ? 0 : 1; } }

        /// <summary>データ欠損警報 (残りデータ数、0:設定無し)</summary>
        private int pDataLoss
        {
            get { return ComboNumber(cmbDataLoss.Text); }
            // The getter reads the number from the shown text. The setter looks up the matching
            // item text, e.g. 1000 finds "残り1000" and 0 finds "設定無し". A value with no matching
            // item makes IndexOf return -1, and Math.Max turns that into index 0.
            set { cmbDataLoss.SelectedIndex = Math.Max(0, cmbDataLoss.Items.IndexOf(value == 0 ? "設定無し" : "残り" + value.ToString())); }
        }

        /// <summary>受信器通信エラーメール遅延時間 (分、0:設定無し)</summary>
        private int pReceiverErrMail
        {
            get { return ComboNumber(cmbReceiverErrMail.Text); }
            // Same scheme as pDataLoss with a minutes suffix, e.g. 10 selects "10分"; an unlisted
            // value falls back to index 0.
            set { cmbReceiverErrMail.SelectedIndex = Math.Max(0, cmbReceiverErrMail.Items.IndexOf(value == 0 ? "設定無し" : value.ToString() + "分")); }
        }

        //SMTP
        private bool pSmtpAuth { get { return chkSmtpAuth.Checked; } set { chkSmtpAuth.Checked = value; } }
        private bool pSmtpPop { get { return rdosmtp.Checked; } set { rdosmtp.Checked = value; } }
        private bool pPopbeforeSmtp { get { return rdopop.Checked; } set { rdopop.Checked = value; } }
        private string pSmtpServer { get { return txtSmtpServer.Text; } set { txtSmtpServer.Text = value; } }
        /// <summary>
        /// Non-numeric or empty text reads as the default port, e.g. an empty SMTP box gives 25,
        /// POP gives 110 and FTP gives 21.
        /// </summary>
        private int pSmtpPortNo { get { return TextNumber(txtSmtpPort.Text, 25); } set { txtSmtpPort.Text = value.ToString(); } }
        private string pSmtpUserName { get { return txtSmtpUser.Text; } set { txtSmtpUser.Text = value; } }
        private string pSmtpPass { get { return txtSmtpPass.Text; } set { txtSmtpPass.Text = value; } }
        private string pFromAddress { get { return txtFromAddress.Text; } set { txtFromAddress.Text = value; } }
        /// <summary>
        /// A saved index outside the item range selects item 0 instead.
        /// </summary>
        private int pSSLTSL { get { return cmbSSLTLS.SelectedIndex; } set { cmbSSLTLS.SelectedIndex = (value >= 0 && value < cmbSSLTLS.Items.Count) ? value : 0; } }

        //POP before SMTP
        private string pPopServer { get { return txtPopServer.Text; } set { txtPopServer.Text = value; } }
        private int pPopPortNo { get { return TextNumber(txtPopPort.Text, 110); } set { txtPopPort.Text = value.ToString(); } }
        private string pPopUserID { get { return txtPopAccount.Text; } set { txtPopAccount.Text = value; } }
        private string pPopPassword { get { return txtPopPassword.Text; } set { txtPopPassword.Text = value; } }

        //CSV自動出力
        private bool pCsvAuto { get { return rdoCSVPath.Checked; } set { rdoCSVPath.Checked = value; rdoNotCSVPath.Checked = !value; } }
        private string pCsvAutoPath { get { return txtSaveFolder1.Text; } set { txtSaveFolder1.Text = value; } }
        /// <summary>
        /// Only the hour and minute are kept; the date part is always the current day.
        /// </summary>
        private DateTime pAutoDate { get { return TimeOf(ucBackup); } set { SetTime(ucBackup, value); } }
        private DateTime pEndDate { get { return TimeOf(ucEnd); } set { SetTime(ucEnd, value); } }

        //一覧画面データ メール送信
        private string pMonitorMail { get { return ucCSVMailCycle1.pMonitorMail; } set { ucCSVMailCycle1.pMonitorMail = value; } }
        private int pMonitorTime { get { return ucCSVMailCycle1.pMonitorTime; } set { ucCSVMailCycle1.pMonitorTime = value; } }
        private bool pIsMonitorPeriod { get { return ucCSVMailCycle1.pIsMonitorPeriod; } set { ucCSVMailCycle1.pIsMonitorPeriod = value; } }
        private DateTime pMonitorMailPeriodStart { get { return ucCSVMailCycle1.pMonitorMailPeriodStart; } set { ucCSVMailCycle1.pMonitorMailPeriodStart = value; } }
        private DateTime pMonitorMailPeriodEnd { get { return ucCSVMailCycle1.pMonitorMailPeriodEnd; } set { ucCSVMailCycle1.pMonitorMailPeriodEnd = value; } }
        private string pMonitorHour { get { return ucCSVMailCycle1.pMonitorHour; } set { ucCSVMailCycle1.pMonitorHour = value; } }
        private string pMonitorMin { get { return ucCSVMailCycle1.pMonitorMin; } set { ucCSVMailCycle1.pMonitorMin = value; } }

        //自動バックアップ
        private string pBackup { get { return ucBackUpTime.pBackup; } set { ucBackUpTime.pBackup = value; } }
        private string pBackupDay { get { return ucBackUpTime.pBackupDay; } set { ucBackUpTime.pBackupDay = value; } }
        private string pBackupHour { get { return ucBackUpTime.pBackupHour; } set { ucBackUpTime.pBackupHour = value; } }
        private string pBackupMin { get { return ucBackUpTime.pBackupMin; } set { ucBackUpTime.pBackupMin = value; } }
        private string pBackupPath { get { return txtBackUpPath.Text; } set { txtBackUpPath.Text = value; } }

        //データベース読込リトライ
        private int pDataReadRetry { get { return Math.Max(0, cmbRetry.SelectedIndex); } set { cmbRetry.SelectedIndex = (value >= 0 && value < cmbRetry.Items.Count) ? value : 0; } }

        //FTP送信
        private bool pFTPSend { get { return rdpFTPSend.Checked; } set { rdpFTPSend.Checked = value; rdpFTPNotSend.Checked = !value; } }
        private string pFTPPath { get { return txtFTPPath.Text; } set { txtFTPPath.Text = value; } }
        private string pFTPServer { get { return txtFTPServer.Text; } set { txtFTPServer.Text = value; } }
        private string pFTPUserID { get { return txtFTPUserID.Text; } set { txtFTPUserID.Text = value; } }
        private string pFTPPassword { get { return txtFTPPassword.Text; } set { txtFTPPassword.Text = value; } }
        private string pFTPServerFolder { get { return txtFTPServerFolder.Text; } set { txtFTPServerFolder.Text = value; } }
        private int pFTPPortNo { get { return TextNumber(txtFTPPort.Text, 21); } set { txtFTPPort.Text = value.ToString(); } }

        /// <summary>FTP送信間隔 (分)</summary>
        private int pFTPInterbal
        {
            get
            {
                string txt = cmbFtpInterval.Text;
                // Intervals given in hours are turned into minutes, e.g. "2時間" gives 2 × 60 = 120,
                // while "30分" gives 30.
                if (txt.EndsWith("時間")) return ComboNumber(txt) * 60;
                return ComboNumber(txt);
            }
            // The minute value is turned back into combo text by FTPIntervalString.
            set { cmbFtpInterval.Text = FTPIntervalString(value); }
        }

        //HTML出力
        private bool pHTML { get { return rdoHTMLSave.Checked; } set { rdoHTMLSave.Checked = value; rdoHTMLNoSave.Checked = !value; } }
        private string pHTMLFileName { get { return txtHTMLFileName.Text; } set { txtHTMLFileName.Text = value; } }
        private string pHTMLSaveFolder { get { return txtHTMLPath.Text; } set { txtHTMLPath.Text = value; } }

        /// <summary>
        /// 選択肢の文字の数字部分 ("残り1000"→1000、"10分"→10、"設定無し"→0)
        /// </summary>
        private static int ComboNumber(string text)
        {
            // Joins every digit character in order, wherever it appears, e.g. "残り1000" gives
            // "1000" and returns 1000. Text with no digits returns 0. A digit run too large for
            // int makes Convert.ToInt32 throw OverflowException.
            string digits = string.Empty;
            foreach (char c in text)
            {
                if (char.IsDigit(c)) digits += c;
            }
            return digits == string.Empty ? 0 : Convert.ToInt32(digits);
        }

        /// <summary>
        /// 数値入力欄の値 (空欄は既定値)
        /// </summary>
        private static int TextNumber(string text, int defaultvalue)
        {
            int value;
            // TryParse also accepts a signed value such as "-1", which is returned as it is; only
            // text that is not an integer gets the default.
            return int.TryParse(text, out value) ? value : defaultvalue;
        }

        /// <summary>
        /// 時刻入力の値 (当日の時:分)
        /// </summary>
        private static DateTime TimeOf(uc.ucTime time)
        {
            // Builds text such as "2024/01/05 07:30:00" from today's date and the two combo texts
            // and parses it. Because DateTime.Parse depends on the current culture, this relies on
            // the combos holding hour and minute numbers.
            return DateTime.Parse(DateTime.Now.Date.ToString("yyyy/MM/dd ") + time.cmbHour.Text + ":" + time.cmbMin.Text + ":00");
        }

        private static void SetTime(uc.ucTime time, DateTime value)
        {
            // Writes two-digit text, e.g. 7:05 gives "07" and "05", which matches the combo item
            // format.
            time.cmbHour.Text = value.Hour.ToString("00");
            time.cmbMin.Text = value.Minute.ToString("00");
        }
        #endregion
    }
}

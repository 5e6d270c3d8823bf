/*
 * Runs one manual collection of logged data at a time, on a background thread, for the
 * transmitters checked in the grid. DataReadStart reads the checked rows, resets their log fields,
 * raises the menu form's manual flag and calls the shared LogDataCollection. When that call
 * returns, DataReadEnd runs on the menu form's thread: it lowers the flag, writes the operation
 * history and shows the outcome. m_collectid and m_result carry state between these calls, holding
 * the IDs started here and a final text per ID, which UpdateDataGridView prefers over live status.
 * ControlEnable sets the buttons from the collecting flag, a pending cancel and the two permission
 * setters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 収録データ収集画面
    /// </summary>
    /// <remarks>
    /// 選んだ送信器の収録データを手動で収集する。モードレスで表示する。
    /// 収集はメニュー画面と共有のLogDataCollection(LogDataReadStartLAN)を別スレッドで動かし、
    /// 実際の通信は常時監視スレッドが行う。進み具合はLogDataReadStartLANがプログレスバー、
    /// ComStatus、UpdateStatusで、メニュー画面がUpdateDataGridView、UpdateDateFlag、ErrMessageで知らせる。
    /// 収集中に画面を閉じても収集は続く(メニュー画面のp_IsLogManualCollectedが収集中を表す)。
    /// </remarks>
    public partial class frmDataRead : ctl.ChildForm
    {
        #region 列挙体

        /// <summary>
        /// 収録データ収集状態
        /// </summary>
        public enum DataReadStatus
        {
            /// <summary>収集開始</summary>
            DATAREADSTART,
            /// <summary>収集終了</summary>
            DATAREADEND,
            /// <summary>収集キャンセル</summary>
            DATAREADCANCEL,
            /// <summary>収集タイムアウト</summary>
            DATAREADTIMEOUT
        }

        #endregion

        #region 定数

        /// <summary>1台あたりの収集要求データ数(自動収集と同じ)</summary>
        private const int LOG_TOTAL_NUM = 16000;

        /// <summary>画面タイトル</summary>
        private const string TITLE = "収録データ収集";

        #endregion

        #region メンバ変数

        /// <summary>収録データ収集(メニュー画面と共有)</summary>
        private LogDataCollection m_logdatacollection;

        /// <summary>無線経路ツリー(メニュー画面と共有)</summary>
        private RoutingTree m_tree;

        /// <summary>キャンセルボタンの使用可否(ユーザ権限)</summary>
        private bool m_iscancelbutton = true;

        /// <summary>収集開始の使用可否(ユーザ権限)</summary>
        private bool m_isdataread = true;

        /// <summary>この画面で収集を始めた送信器ID</summary>
        private List<int> m_collectid = new List<int>();

        /// <summary>送信器ごとの収集結果(送信器ID→状態)</summary>
        private Dictionary<int, string> m_result = new Dictionary<int, string>();

        #endregion

        #region プロパティ

        /// <summary>
        /// 収録データ収集
        /// </summary>
        public LogDataCollection p_logdatacollection
        {
            get { return m_logdatacollection; }
            set { m_logdatacollection = value; }
        }

        /// <summary>
        /// 無線経路ツリー
        /// </summary>
        public RoutingTree p_Tree
        {
            get { return m_tree; }
            set { m_tree = value; }
        }

        /// <summary>
        /// キャンセルボタンの使用可否
        /// </summary>
        public bool p_CancelButton
        {
            // Setting either permission reapplies ControlEnable at once, so the buttons follow the
            // change even during a run; neither property has a getter.
            set
            {
                m_iscancelbutton = value;
                ControlEnable();
            }
        }

        /// <summary>
        /// 収録データ収集の使用可否
        /// </summary>
        public bool p_DataRead
        {
            // Same pattern as p_CancelButton: store the value, then recompute the enabled states.
            set
            {
                m_isdataread = value;
                ControlEnable();
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmDataRead()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// Loadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDataRead_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;

            // Defaults the picker to midnight today; it stays disabled until rdoDate is checked.
            dtStartDate.Value = DateTime.Now.Date;
            rdoFirst.Checked = true;
            // The form can be opened while a run started earlier is still active, so the label
            // follows the menu form's flag rather than assuming idle.
            lblStatus.Text = p_MenuForm.p_IsLogManualCollected ? "収録データ収集中" : string.Empty;

            VisibleControl(m_data.PC.IsEngineering);
            // Passing true forces the row rebuild; on first load the grid is empty, so no check
            // carries over, and SetCheckAll then checks every Terminal transmitter.
            UpdateDataGridView(true);

            // 収集できる送信器を全て選択しておく
            SetCheckAll(true);
            UpdateDateFlag();
        }

        /// <summary>
        /// 収集開始日時の指定方法変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoDate_CheckedChanged(object sender, EventArgs e)
        {
            dtStartDate.Enabled = rdoDate.Checked;
        }

        /// <summary>
        /// 全選択ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllCheck_Click(object sender, EventArgs e)
        {
            SetCheckAll(true);
        }

        /// <summary>
        /// 全解除ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllRelease_Click(object sender, EventArgs e)
        {
            SetCheckAll(false);
        }

        /// <summary>
        /// チェック編集を即時確定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDataRead_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box edit otherwise stays pending until the cell loses focus, so
            // DataReadStart could read a stale Value; committing on each dirty change makes every
            // click visible at once.
            if (dgvDataRead.IsCurrentCellDirty)
            {
                dgvDataRead.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 収集中と収集できない送信器(中継のみ)は選択を変えさせない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDataRead_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Row i is paired with transmitter i by position; an index outside the array is
            // refused rather than read.
            if (e.RowIndex < 0 || e.RowIndex >= m_data.Transmitter.Length)
            {
                e.Cancel = true;
                return;
            }
            // Blocks editing in every column of the row while a manual run is active, and always
            // for non-Terminal transmitters, whose check UpdateDataGridView forces to false.
            e.Cancel = p_MenuForm.p_IsLogManualCollected || !m_data.Transmitter[e.RowIndex].Terminal;
        }

        /// <summary>
        /// 収集開始ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            DataReadStart();
        }

        /// <summary>
        /// 収集中止ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With no manual run active there is nothing to cancel.
            if (!p_MenuForm.p_IsLogManualCollected)
            {
                return;
            }
            if (m_msg.MessageShowDefault1(this, "収録データ収集を中止しますか？", TITLE,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Only raises the flag; the run ends later, when LogDataReadStartLAN returns and
            // DataReadEnd reports it. ControlEnable keeps cancel disabled while the flag is set,
            // and DataReadStart clears it for the next run.
            m_logdatacollection.p_IsLogCancel = true;
            btnCancel.Enabled = false;
            lblStatus.Text = "収録データ収集を中止しています";
        }

        /// <summary>
        /// 閉じるボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 収集

        /// <summary>
        /// 手動収集の開始
        /// </summary>
        private void DataReadStart()
        {
            // A second start during a run does nothing.
            if (p_MenuForm.p_IsLogManualCollected)
            {
                return;
            }
            // 自動収集と同じ収集処理を使うため、自動収集中は始めない
            if (p_MenuForm.p_IsLogAutoCollected)
            {
                m_msg.MessageShowDefault1(this, "収録データ自動収集中のため、収集できません。", TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            #region 収集する送信器

            // The loop stops at the shorter of rows and transmitters, and a checked row is still
            // dropped when its transmitter is not Terminal.
            TransmitterData[] transmitter = m_data.Transmitter;
            List<TransmitterData> logtransmitter = new List<TransmitterData>();
            for (int i = 0; i < dgvDataRead.Rows.Count && i < transmitter.Length; i++)
            {
                if (Convert.ToBoolean(dgvDataRead.Rows[i].Cells[colCheck.Index].Value) && transmitter[i].Terminal)
                {
                    logtransmitter.Add(transmitter[i]);
                }
            }
            if (logtransmitter.Count == 0)
            {
                m_msg.MessageShowDefault1(this, "収集する送信器を選択して下さい。", TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            #endregion

            #region 収集開始日時

            // In first-data mode startdate stays the default DateTime and is passed on unchanged;
            // the mode itself travels as IsData00 on each transmitter below.
            bool isdata00 = rdoFirst.Checked;
            DateTime startdate = new DateTime();
            if (!isdata00)
            {
                startdate = dtStartDate.Value;
                // Only future times are refused; a picker value equal to or before now passes.
                if (startdate > DateTime.Now)
                {
                    m_msg.MessageShowDefault1(this, "収集開始日時は現在日時より前を設定して下さい。", TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            #endregion

            if (m_msg.MessageShowDefault1(this, "選択した送信器の収録データを収集します。よろしいですか？", TITLE,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            #region 送信器の初期化

            string ids = string.Empty;
            // Results of the previous run are discarded, so rows outside this run show an empty
            // status from now on.
            m_collectid.Clear();
            m_result.Clear();
            m_logdatacollection.p_IsLogCancel = false;
            m_logdatacollection.LogTotalCount = 0;
            // Every transmitter is first marked not collected, so only this selection carries
            // IsCollect, which UpdateDataGridView uses for live status and the 残数 and リトライ
            // columns.
            for (int i = 0; i < transmitter.Length; i++)
            {
                transmitter[i].LogData.IsCollect = false;
            }
            foreach (TransmitterData trn in logtransmitter)
            {
                // Each selected transmitter starts with the full request count and cleared
                // trigger, end and step fields; LogTotalCount sums the requests, e.g. three
                // transmitters give 3 × 16000 = 48000.
                trn.LogData.TotalNum = LOG_TOTAL_NUM;
                trn.LogData.IsData00 = isdata00;
                trn.Status.IsLogTrigger = false;
                trn.Status.IsLogEnd = false;
                trn.Status.LogStep = 0;
                trn.LogData.IsCollect = true;
                trn.LogData.IsLogSave = false;
                m_logdatacollection.LogTotalCount += LOG_TOTAL_NUM;
                m_collectid.Add(trn.ID);
                // IDs are written in hex on separate lines after the start-time entry, e.g. ID 26
                // appears as 1A.
                ids += "\r\n送信器ID:" + trn.ID.ToString("X");
            }

            #endregion

            // Raised before the thread starts, so ControlEnable, CellBeginEdit and a repeated
            // DataReadStart already see the run as active.
            p_MenuForm.p_IsLogManualCollected = true;
            p_MenuForm.ImportExportMenuDisable();
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データ収集", "収録データ手動収集開始",
                string.Empty, "[収集開始日時]" + (isdata00 ? "先頭データ" : startdate.ToString("yyyy/MM/dd HH:mm")) + ids);

            UpdateDataGridView(false);
            ControlEnable();

            // These values are read here, on the UI thread, and captured by the lambda, so the
            // worker does not reach them through the form's properties.
            ReceiverData[] receivers = m_data.Receiver;
            TransmitterData[] logtrn = logtransmitter.ToArray();
            frmMenu menu = p_MenuForm;
            ToolStripLabel statuslabel = menu.statuslabel2;
            PCData pc = m_data.PC;
            UserData user = m_data.User;

            Thread thread = new Thread(() =>
            {
                string result = string.Empty;
                try
                {
                    // The returned text, not an exception, tells DataReadEnd how the run ended.
                    result = m_logdatacollection.LogDataReadStartLAN(receivers, logtrn, startdate, prgDataRead,
                        menu, this, statuslabel, m_tree, pc, user, false);
                }
                catch (Exception ex)
                {
                    // An exception is logged and leaves result empty, which DataReadEnd then
                    // records as a normal end.
                    m_debug.DebugLog("収録データ手動収集", ex);
                }
                // Posted to the menu form rather than this one, so the flag is cleared and the
                // history written even if this window was closed during the run.
                menu.BeginInvoke(new MethodInvoker(() => DataReadEnd(menu, result, user)));
            });
            // A background thread does not keep the process alive when the application exits.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 手動収集の終了(メニュー画面のスレッドで実行)
        /// </summary>
        /// <param name="menu">メニュー画面</param>
        /// <param name="result">LogDataReadStartLANの結果("" 正常、"キャンセル"、"タイムアウト")</param>
        /// <param name="user">収集を始めたユーザ</param>
        private void DataReadEnd(frmMenu menu, string result, UserData user)
        {
            // Cleared first so that ComStatus and the menu's refresh below see the run as finished
            // and re-enable the controls.
            menu.p_IsLogManualCollected = false;
            menu.ImportExportMenuEnable();

            // Empty text is a normal end and "キャンセル" a cancel; any other text is logged with the
            // LogTrigger list of transmitters that timed out and is shown as a timeout.
            if (result == string.Empty)
            {
                m_dbthread.OperationHistoryThread(user.UserID, user.FullName, "収録データ収集", "収録データ手動収集終了",
                    string.Empty, string.Empty);
            }
            else if (result == "キャンセル")
            {
                m_dbthread.OperationHistoryThread(user.UserID, user.FullName, "収録データ収集", "収録データ手動収集" + result,
                    string.Empty, string.Empty);
            }
            else
            {
                m_dbthread.OperationHistoryThread(user.UserID, user.FullName, "収録データ収集", "収録データ手動収集" + result,
                    string.Empty, "[タイムアウトした送信器]" + m_logdatacollection.LogTrigger);
            }

            // If this window was already closed, only the menu flag and the history are updated.
            if (!IsDisposed)
            {
                if (result == string.Empty) ComStatus(DataReadStatus.DATAREADEND);
                else if (result == "キャンセル") ComStatus(DataReadStatus.DATAREADCANCEL);
                else ComStatus(DataReadStatus.DATAREADTIMEOUT);
            }

            // 開いている収録データ収集画面を更新する
            menu.UpdateDataRead(false);
        }

        #endregion

        #region 表示

        /// <summary>
        /// エンジニアリング用の列の表示切替
        /// </summary>
        /// <param name="isEngineering">エンジニアリングモード</param>
        public void VisibleControl(bool isEngineering)
        {
            // Only the two diagnostic columns change; the rest stay visible.
            col残数.Visible = isEngineering;
            colリトライ.Visible = isEngineering;
        }

        /// <summary>
        /// 収集状態の表示
        /// </summary>
        /// <param name="status">収集状態</param>
        public void ComStatus(DataReadStatus status)
        {
            // Calls from the collection thread are re-posted to this form's thread with
            // BeginInvoke, so the caller does not wait for the UI.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ComStatus(status)));
                return;
            }

            string text = string.Empty;
            string remain = string.Empty;
            switch (status)
            {
                case DataReadStatus.DATAREADSTART:
                    text = "収録データ収集中";
                    // Dropping the results for this run's IDs lets UpdateDataGridView show their
                    // live status until UpdateStatus stores a final text.
                    foreach (int id in m_collectid)
                    {
                        m_result.Remove(id);
                    }
                    break;
                case DataReadStatus.DATAREADEND:
                    text = "収録データ収集が終了しました";
                    remain = "欠損あり";        //受信器との通信が切れて終わった送信器
                    break;
                case DataReadStatus.DATAREADCANCEL:
                    text = "収録データ収集を中止しました";
                    remain = "中止";
                    break;
                case DataReadStatus.DATAREADTIMEOUT:
                    text = "収録データ収集がタイムアウトしました";
                    remain = "タイムアウト";
                    break;
            }

            // 結果の出ていない送信器
            if (status != DataReadStatus.DATAREADSTART)
            {
                // Transmitters that never reported through UpdateStatus get the run's outcome;
                // e.g. if IDs 1 and 2 were collected, 1 already shows 正常終了 and the run is
                // cancelled, then 2 becomes 中止 and 1 keeps its result.
                foreach (int id in m_collectid)
                {
                    if (!m_result.ContainsKey(id))
                    {
                        m_result[id] = remain;
                    }
                }
                // Emptied so a later ComStatus cannot overwrite this run's results; the bar is
                // filled whatever the outcome.
                m_collectid.Clear();
                prgDataRead.Value = prgDataRead.Maximum;
            }

            lblStatus.Text = text;
            UpdateDataGridView(false);
            ControlEnable();
        }

        /// <summary>
        /// 送信器ごとの収集結果の表示
        /// </summary>
        /// <param name="terminalIndex">受信器内の送信器の位置(0から)</param>
        /// <param name="transmitter">収集を終えた送信器</param>
        public void UpdateStatus(int terminalIndex, TransmitterData transmitter)
        {
            if (InvokeRequired)
            {
                // 収集スレッドが次の区間で状態を変える前に、この時点の結果を取る
                string status = LogStatusText(transmitter.LogData.LogStatus, true);
                BeginInvoke(new MethodInvoker(() => SetResult(terminalIndex, transmitter, status)));
                return;
            }
            // On the UI thread the text is built and applied directly; with isend true, Com,
            // Success and unlisted states all become 正常終了.
            SetResult(terminalIndex, transmitter, LogStatusText(transmitter.LogData.LogStatus, true));
        }

        /// <summary>
        /// 収集結果を行に設定
        /// </summary>
        private void SetResult(int terminalIndex, TransmitterData transmitter, string status)
        {
            // Keyed by ID, so UpdateDataGridView keeps showing the result on later refreshes, even
            // after the rows are rebuilt.
            m_result[transmitter.ID] = status;

            TransmitterData[] trn = m_data.Transmitter;
            for (int i = 0; i < trn.Length && i < dgvDataRead.Rows.Count; i++)
            {
                // terminalIndex counts from 0 and TerminalNo from 1: index 0 on receiver 2 matches
                // the row with ReceiverNo 2 and TerminalNo 1. Only the first match is updated, and
                // no row changes when none matches.
                if (trn[i].ReceiverNo == transmitter.ReceiverNo && trn[i].TerminalNo - 1 == terminalIndex)
                {
                    SetStatusCell(dgvDataRead.Rows[i], status);
                    break;
                }
            }
        }

        /// <summary>
        /// 受信器との通信切れなどのエラー表示
        /// </summary>
        /// <param name="message">メッセージ</param>
        public void ErrMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ErrMessage(message)));
                return;
            }
            // The message also replaces the status line, so it stays on the form as well as in the
            // message box.
            lblStatus.Text = message;
            m_msg.MessageShowDefault1(this, message, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 収集中の状態フラグの表示(受信器が収集中と報告している送信器を色で示す)
        /// </summary>
        public void UpdateDateFlag()
        {
            TransmitterData[] transmitter = m_data.Transmitter;

            for (int i = 0; i < transmitter.Length; i++)
            {
                // Stops at the last row when the grid has fewer rows than transmitters.
                if (dgvDataRead.Rows.Count < i + 1)
                    break;

                // Only the background of the status cell is set here; its text color comes from
                // SetStatusCell.
                if (transmitter[i].Status.IsLogCollect)
                    dgvDataRead.Rows[i].Cells[col状態.Index].Style.BackColor = Color.Orange;
                else
                    dgvDataRead.Rows[i].Cells[col状態.Index].Style.BackColor = Color.White;
            }
        }

        /// <summary>
        /// 送信器一覧の更新
        /// </summary>
        /// <param name="isterminalcount">送信器の台数を更新する場合はtrue、データのみの更新はfalse</param>
        public void UpdateDataGridView(bool isterminalcount)
        {
            TransmitterData[] transmitter = m_data.Transmitter;
            ReceiverData[] receiver = m_data.Receiver;

            try
            {
                // 送信器数変更
                if (dgvDataRead.Rows.Count != transmitter.Length)
                    isterminalcount = true;

                if (isterminalcount)
                {
                    // 選択は送信器IDで引き継ぐ
                    List<int> checkid = new List<int>();
                    // Checked IDs are read from the row Tags before clearing. After the rebuild a
                    // transmitter is checked only if its ID was checked before and it is Terminal,
                    // so new IDs start unchecked.
                    foreach (DataGridViewRow row in dgvDataRead.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells[colCheck.Index].Value) && row.Tag != null)
                        {
                            checkid.Add((int)row.Tag);
                        }
                    }
                    dgvDataRead.Rows.Clear();
                    for (int i = 0; i < transmitter.Length; i++)
                    {
                        int index = dgvDataRead.Rows.Add();
                        dgvDataRead.Rows[index].Tag = transmitter[i].ID;
                        dgvDataRead.Rows[index].Cells[colCheck.Index].Value = checkid.Contains(transmitter[i].ID) && transmitter[i].Terminal;
                    }
                }

                for (int i = 0; i < transmitter.Length && i < dgvDataRead.Rows.Count; i++)
                {
                    DataGridViewRow row = dgvDataRead.Rows[i];
                    TransmitterData trn = transmitter[i];

                    // 受信器(ReceiverNoは1から)
                    if (trn.ReceiverNo > 0 && trn.ReceiverNo <= receiver.Length)
                        row.Cells[col受信器.Index].Value = p_MenuForm.ReceiverIDMessage(m_data.PC, receiver[trn.ReceiverNo - 1]);
                    else
                        row.Cells[col受信器.Index].Value = string.Empty;

                    row.Cells[col送信器名.Index].Value = p_MenuForm.TransmitterIDMessage(trn);

                    // A default DateTime means no record date yet and is shown as empty.
                    if (new DateTime().CompareTo(trn.LogData.LastDate) != 0)
                        row.Cells[col最終収録日時.Index].Value = trn.LogData.LastDate.ToString("yyyy/MM/dd HH:mm");
                    else
                        row.Cells[col最終収録日時.Index].Value = string.Empty;

                    // 状態：収集中は通信状態、終わったものは結果
                    string status;
                    // Live text is used only for a transmitter in the active manual run that has
                    // no final result yet; otherwise the stored result, else empty. E.g. during a
                    // run a selected transmitter with LogStatus Success shows 収集中, and once
                    // UpdateStatus stores 正常終了 that text wins.
                    if (trn.LogData.IsCollect && p_MenuForm.p_IsLogManualCollected && !m_result.ContainsKey(trn.ID))
                        status = LogStatusText(trn.LogData.LogStatus, false);
                    else if (m_result.ContainsKey(trn.ID))
                        status = m_result[trn.ID];
                    else
                        status = string.Empty;
                    SetStatusCell(row, status);

                    // Counts appear only for IsCollect transmitters, and DataReadStart clears that
                    // field on all others, so only the latest run's selection shows them.
                    row.Cells[col残数.Index].Value = trn.LogData.IsCollect ? trn.LogData.TotalNum.ToString() : string.Empty;
                    row.Cells[colリトライ.Index].Value = trn.LogData.IsCollect ? trn.LogData.Retry.ToString() : string.Empty;

                    // 収集できない送信器(中継のみ)は選択させない
                    if (!trn.Terminal)
                    {
                        // Set after the check value above, so a non-Terminal row always ends up
                        // unchecked and grayed, even right after a rebuild.
                        row.Cells[colCheck.Index].Value = false;
                        row.DefaultCellStyle.BackColor = Color.Gainsboro;
                    }
                }
                dgvDataRead.ClearSelection();
            }
            catch (Exception ex)
            {
                // A failure while filling rows is only logged with both counts; ControlEnable
                // below still runs.
                m_debug.DebugLog("UpdateDataGridView ( _transmitter = " + transmitter.Length + " _ dgvDataRead.Rows.Count = " + dgvDataRead.Rows.Count.ToString() + ")", ex);
            }

            ControlEnable();
        }

        /// <summary>
        /// 状態セルの設定
        /// </summary>
        private void SetStatusCell(DataGridViewRow row, string status)
        {
            row.Cells[col状態.Index].Value = status;
            // Red marks 収集失敗 and タイムアウト, dark orange marks 欠損あり and 中止, and any other text,
            // including empty, is black.
            switch (status)
            {
                case "収集失敗":
                case "タイムアウト":
                    row.Cells[col状態.Index].Style.ForeColor = Color.Red;
                    break;
                case "欠損あり":
                case "中止":
                    row.Cells[col状態.Index].Style.ForeColor = Color.DarkOrange;
                    break;
                default:
                    row.Cells[col状態.Index].Style.ForeColor = Color.Black;
                    break;
            }
        }

        /// <summary>
        /// 収集状態の文字列
        /// </summary>
        /// <param name="status">収集区間の状態</param>
        /// <param name="isend">送信器の収集が終わった時はtrue</param>
        private string LogStatusText(BufferData.LogData.LogStatusIndex status, bool isend)
        {
            // Com and Success map alike; isend picks the finished or the in-progress wording, and
            // Failure and Deficit give the same text either way. Unlisted states read 待機中 while
            // running.
            switch (status)
            {
                case BufferData.LogData.LogStatusIndex.Com:
                    return isend ? "正常終了" : "収集中";
                case BufferData.LogData.LogStatusIndex.Success:
                    return isend ? "正常終了" : "収集中";
                case BufferData.LogData.LogStatusIndex.Failure:
                    return "収集失敗";
                case BufferData.LogData.LogStatusIndex.Deficit:
                    return "欠損あり";
                default:
                    return isend ? "正常終了" : "待機中";
            }
        }

        /// <summary>
        /// 全送信器の選択・解除
        /// </summary>
        private void SetCheckAll(bool ischeck)
        {
            TransmitterData[] transmitter = m_data.Transmitter;
            for (int i = 0; i < dgvDataRead.Rows.Count && i < transmitter.Length; i++)
            {
                // Non-Terminal rows stay unchecked even for select all.
                dgvDataRead.Rows[i].Cells[colCheck.Index].Value = ischeck && transmitter[i].Terminal;
            }
        }

        /// <summary>
        /// 収集中かどうかとユーザ権限によるボタン等の使用可否
        /// </summary>
        private void ControlEnable()
        {
            // A null p_MenuForm counts as not collecting.
            bool iscollect = (p_MenuForm != null) && p_MenuForm.p_IsLogManualCollected;

            btnStart.Enabled = m_isdataread && !iscollect;
            // Cancel needs permission, an active run and no cancel already requested; a null
            // m_logdatacollection does not block it.
            btnCancel.Enabled = m_iscancelbutton && iscollect
                                && (m_logdatacollection == null || !m_logdatacollection.p_IsLogCancel);
            // The start-time group and both selection buttons are locked during a run so the
            // selection cannot change under it; start also needs its permission.
            gpStart.Enabled = !iscollect;
            btnAllCheck.Enabled = !iscollect;
            btnAllRelease.Enabled = !iscollect;
        }

        #endregion
    }
}

/*
 * Reads one receiver's history table over TCP and shows it in a grid, newest first. The Shown
 * event and the read button both run SummaryRead. It waits for the receiver's communication slot,
 * opens the port, checks the receiver ID, then asks the derived class for the head number and for
 * the records in chunks. The finally block closes the port and releases the slot. SummaryDisplay
 * then uses the head number to reorder the records into the grid.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 受信器の履歴表示画面(メール履歴・時計履歴の共通部分)
    /// </summary>
    /// <remarks>
    /// 受信器内の30件のリングバッファ(機能コード0x46)の履歴を、受信器から読み込んで新しい順に表示する。
    /// 先頭番号は次に書き込む位置。月が00の記録で履歴は終わる。読み込みは派生クラスの受信器通信で行う。
    /// 受信器との接続が切れると、メニュー画面がこの画面を閉じる。
    /// </remarks>
    public abstract partial class frmReceiverSummary : ctl.ChildForm
    {
        #region 定数

        /// <summary>受信器が保持する履歴の件数</summary>
        private const int SUMMARY_MAX = 30;

        /// <summary>1回に読み込む履歴の件数(13レジスタ×件数が1バイトに収まる数)</summary>
        private const int READ_MAX = 15;

        #endregion

        #region メンバ変数

        /// <summary>対象の受信器</summary>
        private ReceiverData m_Receiver = new ReceiverData();

        #endregion

        #region プロパティ

        /// <summary>
        /// 対象の受信器
        /// </summary>
        public ReceiverData Receiver
        {
            get { return m_Receiver; }
            set { m_Receiver = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected frmReceiverSummary()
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
        private void frmReceiverSummary_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // The ID is shown in hexadecimal, so an ID of 26 appears as "1A".
            lblReceiver.Text = "受信器：" + p_MenuForm.ReceiverIDMessage(m_data.PC, m_Receiver)
                             + "（ID:" + m_Receiver.ID.ToString("X") + "）";
            lblStatus.Text = string.Empty;
        }

        /// <summary>
        /// Shownイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmReceiverSummary_Shown(object sender, EventArgs e)
        {
            // Shown fires after the form is first displayed, so the status text and wait cursor of
            // the first read are visible to the user.
            SummaryRead();
        }

        /// <summary>
        /// 読み込みボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRead_Click(object sender, EventArgs e)
        {
            SummaryRead();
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

        #region 受信器通信

        /// <summary>
        /// 履歴の先頭番号(次に書き込む位置)の読み込み
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        protected abstract string ReceiverSummaryNumRead(ref int head);

        /// <summary>
        /// 履歴の読み込み(受信器内の位置 index から num 件、空の記録で終わり)
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        protected abstract string ReceiverSummaryRead(ArrayList arsummary, int index, int num);

        #endregion

        #region 履歴読み込み

        /// <summary>
        /// 履歴の読み込みと表示
        /// </summary>
        private void SummaryRead()
        {
            ArrayList arsummary = new ArrayList();
            int head = 0;
            string ret = string.Empty;

            // The button stays disabled until the read ends, so a second click cannot start a
            // nested read.
            btnRead.Enabled = false;
            dgvSummary.Rows.Clear();
            lblStatus.Text = "読み込み中";
            // The read blocks the UI thread, so Refresh paints the status text before
            // communication starts.
            lblStatus.Refresh();
            Cursor = Cursors.WaitCursor;

            // This check sits outside the try, so when the slot is not obtained neither
            // TcpPortClose nor ComEnd is called.
            if (!p_MenuForm.ComWait(m_Receiver))
            {
                lblStatus.Text = "受信器と通信できませんでした。";
                Cursor = Cursors.Default;
                btnRead.Enabled = true;
                return;
            }
            try
            {
                // Each early return below still passes through finally, which closes the port,
                // reports a non-empty ret and releases the slot.
                ret = p_ComMdTCPIP.TcpPortOpen();
                if (ret != string.Empty)
                {
                    return;
                }

                ret = p_ComMdTCPIP.ReceiverIDCheck(m_Receiver.ID);
                if (ret != string.Empty)
                {
                    return;
                }

                //先頭番号
                ret = ReceiverSummaryNumRead(ref head);
                if (ret != string.Empty)
                {
                    return;
                }

                //履歴(空の記録が出たところで終わり)
                for (int index = 0; index < SUMMARY_MAX; index += READ_MAX)
                {
                    int num = Math.Min(READ_MAX, SUMMARY_MAX - index);
                    int before = arsummary.Count;
                    ret = ReceiverSummaryRead(arsummary, index, num);
                    if (ret != string.Empty)
                    {
                        return;
                    }
                    // Fewer records than requested means a blank record ended the history. For
                    // example, with 20 records the first pass adds 15 and the second adds 5, so
                    // the loop stops.
                    if (arsummary.Count - before < num)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged, and ret keeps the value of the last step that
                // returned.
                m_debug.DebugLog(Text + "読み込み", ex);
            }
            finally
            {
                p_ComMdTCPIP.TcpPortClose();
                if (ret != string.Empty) p_MenuForm.WatchComErrorLAN(m_Receiver, ret);
                p_MenuForm.ComEnd(m_Receiver);
                Cursor = Cursors.Default;
                btnRead.Enabled = true;
            }

            // The status is set after finally, so it reflects ret once the port is closed and the
            // slot released.
            if (ret != string.Empty)
            {
                lblStatus.Text = "受信器と通信できませんでした。";
                return;
            }

            SummaryDisplay(arsummary, head);
        }

        /// <summary>
        /// 履歴を新しい順に表示
        /// </summary>
        /// <param name="arsummary">受信器内の位置順の履歴</param>
        /// <param name="head">先頭番号(次に書き込む位置)</param>
        private void SummaryDisplay(ArrayList arsummary, int head)
        {
            int n = arsummary.Count;

            dgvSummary.Rows.Clear();
            // The message uses the form title, for example "時計履歴はありません。".
            if (n == 0)
            {
                lblStatus.Text = Text + "はありません。";
                return;
            }

            // 一周していなければ最後に読めた記録が最新、一周していれば先頭番号の一つ前が最新
            int start = (n < SUMMARY_MAX) ? n : head % SUMMARY_MAX;

            for (int k = 0; k < n; k++)
            {
                // The double modulo keeps the index non-negative because C# % can return
                // negatives. With n 30, start 7 and k 7: (-1 % 30 + 30) % 30 = 29.
                ReceiverSummary summary = (ReceiverSummary)arsummary[((start - 1 - k) % n + n) % n];
                // The number column counts from 1 in display order, not by buffer position.
                dgvSummary.Rows.Add(k + 1, summary.Dt.ToString("yyyy/MM/dd HH:mm:ss"), summary.ErrContent, summary.Detail);
            }
            dgvSummary.ClearSelection();

            lblStatus.Text = n.ToString() + "件";
        }

        #endregion
    }
}

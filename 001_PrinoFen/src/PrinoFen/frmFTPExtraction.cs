/*
 * Lets an engineer move the FTP extraction start times for operation history and alarm history
 * back to an earlier point. Load shows the current times from the shared m_data in labels and
 * prefills the two date pickers. OK rejects future times and asks for confirmation. It then writes
 * both times to the log database. Only if both writes succeed does it copy the new values into
 * m_data, record an operation-history entry with the before and after values, and refresh the
 * labels.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// FTP抽出設定 (エンジニアリング)
    /// </summary>
    /// <remarks>
    /// PC設定のエンジニアリング画面でShift+Alt+Fで開く。
    /// FTP送信(WatchFTPSend)は操作履歴・警報履歴を抽出開始日時から抽出して送り、送信できた所まで日時を進める。
    /// この画面で抽出開始日時を戻すと、その日時以降の履歴が次回のFTP送信で再送信される。
    /// </remarks>
    public partial class frmFTPExtraction : ctl.ChildForm
    {
        public frmFTPExtraction()
        {
            InitializeComponent();
        }

        private void frmFTPExtraction_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // These labels keep the times from before any change; btnOk_Click reads them back as
            // the "before" half of the history detail.
            lblOpNow.Text = m_data.DtFTPOpExtractTime.ToString("yyyy/MM/dd HH:mm:ss");
            lblAlarmNow.Text = m_data.DtFTPAlarmExtractTime.ToString("yyyy/MM/dd HH:mm:ss");
            dtOpStart.Value = PickerValue(m_data.DtFTPOpExtractTime);
            dtAlarmStart.Value = PickerValue(m_data.DtFTPAlarmExtractTime);
        }

        /// <summary>
        /// 入力欄に出せる日時 (範囲外は現在日時)
        /// </summary>
        private DateTime PickerValue(DateTime value)
        {
            // Only dtOpStart's MinDate and MaxDate are checked, and the result is used for both
            // pickers. A DateTimePicker throws ArgumentOutOfRangeException for a Value outside its
            // range, so a stored DateTime.MinValue is shown as the current time instead.
            if (value < dtOpStart.MinDate || value > dtOpStart.MaxDate) return DateTime.Now;
            return value;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DateTime opstart = dtOpStart.Value;
            DateTime alarmstart = dtAlarmStart.Value;
            if (opstart > DateTime.Now || alarmstart > DateTime.Now)
            {
                m_msg.MessageShowDefault1(this, "抽出開始日時は現在日時より前を設定して下さい。", "FTP抽出設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (m_msg.MessageShowDefault1(this, "設定した日時以降の履歴を次回のFTP送信で再送信します。よろしいですか？", "FTP抽出設定", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            bool ret;
            using (LogDataDb db = new LogDataDb())
            {
                // With && the alarm time is written only after the operation time is written; if
                // the operation write fails, the alarm write is skipped and ret is false.
                ret = db.UpdateFtpOpExtractTime(opstart) && db.UpdateFtpAlarmExtractTime(alarmstart);
            }
            if (!ret)
            {
                m_msg.MessageShowDefault1(this, "抽出開始日時の設定に失敗しました。", "FTP抽出設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The detail string is built before the labels are overwritten below, so lblOpNow and
            // lblAlarmNow still hold the old times, e.g. "2020/01/01 00:00:00 → 2019/12/01
            // 00:00:00".
            string detail = "操作履歴：" + lblOpNow.Text + " → " + opstart.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n"
                + "警報履歴：" + lblAlarmNow.Text + " → " + alarmstart.ToString("yyyy/MM/dd HH:mm:ss");
            // m_data is changed only after the database writes have succeeded, so a failed write
            // leaves the in-memory times unchanged.
            m_data.DtFTPOpExtractTime = opstart;
            m_data.DtFTPAlarmExtractTime = alarmstart;
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "FTP送信", "FTP抽出開始日時変更", m_data.User.Comment, detail);
            lblOpNow.Text = opstart.ToString("yyyy/MM/dd HH:mm:ss");
            lblAlarmNow.Text = alarmstart.ToString("yyyy/MM/dd HH:mm:ss");
            m_msg.MessageShowDefault1(this, "抽出開始日時を設定しました。", "FTP抽出設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

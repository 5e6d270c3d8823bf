/*
 * Edits the mail-send settings: the mode (no send, cycle or daily), a cycle in hours, an optional
 * send period and a daily send time. The properties read and write the child controls directly.
 * Every setter goes through SelectItem, so an unknown value picks the first item instead of
 * throwing. Both change events call MailChanged, which enables only the inputs the current mode
 * uses.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen.uc
{
    /// <summary>
    /// 一覧画面データ メール送信周期
    /// 送信の文字列は frmMenu の一覧画面データメール送信が判定する値（"送信しない"・"送信周期"・"1日"）そのもの。
    /// 送信周期は時間（時が周期で割り切れる毎時0分に送るので、1日を割り切る時間）。
    /// 送信期間（開始・終了）と1日の送信時刻は時・分のみ使われる。
    /// </summary>
    public partial class ucCSVMailCycle : UserControl
    {
        #region コンストラクタ
        public ucCSVMailCycle()
        {
            InitializeComponent();
            // The handler is wired in InitializeComponent, so selecting index 0 already raises
            // MailChanged; the explicit call at the end keeps the enabled state right either way.
            cmbMonitorMail.SelectedIndex = 0;
            cmbMonitorTime.SelectedIndex = 0;
            MailChanged();
        }
        #endregion

        #region プロパティ
        /// <summary>メール送信</summary>
        public string pMonitorMail
        {
            get { return cmbMonitorMail.Text; }
            set { SelectItem(cmbMonitorMail, value); }
        }

        /// <summary>送信周期（時間）</summary>
        public int pMonitorTime
        {
            // Every item is an integer string and an item is selected from construction on, so
            // this parses; for example, "6" gives 6.
            get { return Convert.ToInt32(cmbMonitorTime.Text); }
            // A value that is not in the list, such as 5, selects the first item, "1".
            set { SelectItem(cmbMonitorTime, value.ToString()); }
        }

        /// <summary>送信期間の指定有無</summary>
        public bool pIsMonitorPeriod
        {
            get { return chkMonitorPeriod.Checked; }
            // Setting Checked raises CheckedChanged, and so MailChanged, only when the value
            // actually changes.
            set { chkMonitorPeriod.Checked = value; }
        }

        /// <summary>送信期間（開始時刻）</summary>
        public DateTime pMonitorMailPeriodStart
        {
            // Only the hour and minute are meaningful, and the date part comes from
            // DateTime.Parse, which uses the current date for a time-only string.
            get { return TimeOf(ucPeriodStart); }
            set { SetTime(ucPeriodStart, value); }
        }

        /// <summary>送信期間（終了時刻）</summary>
        public DateTime pMonitorMailPeriodEnd
        {
            get { return TimeOf(ucPeriodEnd); }
            // The date and the seconds of the assigned value are dropped; only the hour and minute
            // are selected.
            set { SetTime(ucPeriodEnd, value); }
        }

        /// <summary>送信時刻 時（"00"～"23"、1日の時）</summary>
        public string pMonitorHour
        {
            get { return ucMonitorTime.cmbHour.Text; }
            set { SelectItem(ucMonitorTime.cmbHour, value); }
        }

        /// <summary>送信時刻 分（"00"～"59"、1日の時）</summary>
        public string pMonitorMin
        {
            get { return ucMonitorTime.cmbMin.Text; }
            set { SelectItem(ucMonitorTime.cmbMin, value); }
        }
        #endregion

        #region イベント
        private void cmbMonitorMail_SelectedIndexChanged(object sender, EventArgs e)
        {
            MailChanged();
        }

        private void chkMonitorPeriod_CheckedChanged(object sender, EventArgs e)
        {
            MailChanged();
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 送信の選択に応じて入力可否を切り替える
        /// （周期・送信期間は送信周期のみ、送信時刻は1日のみ使われる）
        /// </summary>
        private void MailChanged()
        {
            // The comparison is against the exact item text, so renaming an item in the designer
            // silently disables these inputs.
            bool cycle = (cmbMonitorMail.Text == "送信周期");
            cmbMonitorTime.Enabled = cycle;
            chkMonitorPeriod.Enabled = cycle;
            // The period pickers need both the cycle mode and the checkbox, which is why the
            // checkbox event also calls this method.
            ucPeriodStart.Enabled = cycle && chkMonitorPeriod.Checked;
            ucPeriodEnd.Enabled = cycle && chkMonitorPeriod.Checked;
            // In the no-send mode, every input except the mode list is disabled.
            ucMonitorTime.Enabled = (cmbMonitorMail.Text == "1日");
        }

        /// <summary>
        /// 時・分の選択を時刻にする（秒は0）
        /// </summary>
        private static DateTime TimeOf(ucTime uc)
        {
            // For example, "07" and "30" become "07:30:00". If either combo has no selection, the
            // string is malformed and Parse throws FormatException.
            return DateTime.Parse(uc.cmbHour.Text + ":" + uc.cmbMin.Text + ":00");
        }

        /// <summary>
        /// 時刻の時・分を選ぶ
        /// </summary>
        private static void SetTime(ucTime uc, DateTime value)
        {
            // Zero-padding, for example 9 to "09", makes the value match the two-digit item text.
            SelectItem(uc.cmbHour, value.Hour.ToString("00"));
            SelectItem(uc.cmbMin, value.Minute.ToString("00"));
        }

        /// <summary>
        /// 値と同じ項目を選ぶ。無い値の時は先頭の項目を選ぶ
        /// </summary>
        private static void SelectItem(ComboBox cmb, string value)
        {
            int index = cmb.Items.IndexOf(value);
            // IndexOf compares items with Equals, so the value must be the identical string.
            cmb.SelectedIndex = (index >= 0) ? index : 0;
        }
        #endregion
    }
}

/*
 * Edits the data-collection schedule: a cycle choice, a day of the month from "01" to "31", and an
 * hour and minute from an embedded ucTime. Setters go through SelectItem, so an unknown value
 * selects the first item. Changing the cycle calls CycleChanged, which enables the day only for
 * the monthly cycle and the time only for the daily and monthly cycles.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen.uc
{
    /// <summary>
    /// 収録データ収集周期（周期・日付・時刻）
    /// 周期の文字列は LogDataCollection.LogAutoCollectionTrigger / frmMenu.WatchAutoLogCollect が
    /// 判定する値（"収集無し"・"リピート"・"3時間"・"1日"・"1ヶ月"）そのもの。
    /// 日付は"01"～"31"（30日・31日・29日は収集側で月末に丸める）、時・分は"00"形式。
    /// </summary>
    public partial class ucLogCycle : UserControl
    {
        #region コンストラクタ
        public ucLogCycle()
        {
            InitializeComponent();
            // The day list must be filled before index 0 is selected below, because selecting an
            // index in an empty list throws.
            for (int i = 1; i <= 31; i++)
            {
                cmbLogDay.Items.Add(i.ToString("00"));
            }
            cmbLogCycle.SelectedIndex = 0;
            cmbLogDay.SelectedIndex = 0;
            // Selecting index 0 already raises the change handler; the explicit call makes sure
            // the enabled state matches "収集無し" before the control is shown.
            CycleChanged();
        }
        #endregion

        #region プロパティ
        /// <summary>収集周期</summary>
        public string pLogCycle
        {
            get { return cmbLogCycle.Text; }
            set { SelectItem(cmbLogCycle, value); }
        }

        /// <summary>収集日付（"01"～"31"、1ヶ月の時）</summary>
        public string pLogDay
        {
            get { return cmbLogDay.Text; }
            // A value without padding, such as "5", does not match "05" and falls back to "01".
            set { SelectItem(cmbLogDay, value); }
        }

        /// <summary>収集時刻 時（"00"～"23"）</summary>
        public string pLogHour
        {
            get { return ucLogTime.cmbHour.Text; }
            set { SelectItem(ucLogTime.cmbHour, value); }
        }

        /// <summary>収集時刻 分（"00"～"59"）</summary>
        public string pLogMin
        {
            get { return ucLogTime.cmbMin.Text; }
            set { SelectItem(ucLogTime.cmbMin, value); }
        }
        #endregion

        #region イベント
        private void cmbLogCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            CycleChanged();
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 周期に応じて日付・時刻の入力可否を切り替える
        /// （日付は1ヶ月のみ、時刻は1日・1ヶ月のみ使われる）
        /// </summary>
        private void CycleChanged()
        {
            // The comparison is against the exact item text, so renaming an item in the designer
            // leaves the day disabled.
            cmbLogDay.Enabled = (cmbLogCycle.Text == "1ヶ月");
            ucLogTime.Enabled = (cmbLogCycle.Text == "1日" || cmbLogCycle.Text == "1ヶ月");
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

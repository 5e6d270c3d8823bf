/*
 * Lets the user pick a backup cycle, a day of the month, and an hour and minute, all held as
 * strings. The chosen cycle decides which of the other inputs are enabled. BackupChanged applies
 * this when the control is built and on every cycle change. Each setter selects the list item that
 * exactly matches the given string, or the first item if none does.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 自動バックアップ周期（周期・日付・時刻）
    /// 周期の文字列は frmMenu.BackUpTrigger が判定する値（"無効"・"1日"・"1ヶ月"）そのもの。
    /// 日付は"01"～"31"（30日・31日はトリガー側で月末に丸める）、時・分は"00"形式。
    /// </summary>
    public partial class ucBackUpTime : UserControl
    {
        #region コンストラクタ
        public ucBackUpTime()
        {
            InitializeComponent();
            for (int i = 1; i <= 31; i++)
            {
                // Items run from "01" to "31". For example, setting pBackupDay to "5" finds no
                // match and falls back to "01".
                cmbBackupDay.Items.Add(i.ToString("00"));
            }
            cmbBackup.SelectedIndex = 0;
            cmbBackupDay.SelectedIndex = 0;
            // With the cycle at index 0 ("無効"), this leaves both the day list and the time control
            // disabled.
            BackupChanged();
        }
        #endregion

        #region プロパティ
        /// <summary>自動バックアップ周期</summary>
        public string pBackup
        {
            get { return cmbBackup.Text; }
            set { SelectItem(cmbBackup, value); }
        }

        /// <summary>バックアップ日付（"01"～"31"、1ヶ月の時）</summary>
        public string pBackupDay
        {
            get { return cmbBackupDay.Text; }
            set { SelectItem(cmbBackupDay, value); }
        }

        /// <summary>バックアップ時刻 時（"00"～"23"）</summary>
        public string pBackupHour
        {
            get { return ucBackupTime.cmbHour.Text; }
            set { SelectItem(ucBackupTime.cmbHour, value); }
        }

        /// <summary>バックアップ時刻 分（"00"～"59"）</summary>
        public string pBackupMin
        {
            get { return ucBackupTime.cmbMin.Text; }
            set { SelectItem(ucBackupTime.cmbMin, value); }
        }
        #endregion

        #region イベント
        private void cmbBackup_SelectedIndexChanged(object sender, EventArgs e)
        {
            BackupChanged();
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 周期に応じて日付・時刻の入力可否を切り替える
        /// （日付は1ヶ月のみ、時刻は1日・1ヶ月のみ使われる）
        /// </summary>
        private void BackupChanged()
        {
            cmbBackupDay.Enabled = (cmbBackup.Text == "1ヶ月");
            // Disabling the ucTime control also disables its hour and minute lists.
            ucBackupTime.Enabled = (cmbBackup.Text == "1日" || cmbBackup.Text == "1ヶ月");
        }

        /// <summary>
        /// 値と同じ項目を選ぶ。無い値の時は先頭の項目を選ぶ
        /// </summary>
        private static void SelectItem(ComboBox cmb, string value)
        {
            int index = cmb.Items.IndexOf(value);
            // The fallback needs at least one item, and every list here is filled when its control
            // is built. An unknown value such as "24" for the hour selects "00".
            cmb.SelectedIndex = (index >= 0) ? index : 0;
        }
        #endregion
    }
}

/*
 * Edits the alarm settings for one channel. Each check box enables its paired number box, and the
 * shared combo box follows the additional-alarm check. Every check change reruns one routine over
 * all boxes. That routine blanks the unchecked boxes and starts any newly checked blank box at 0
 * before range formatting.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 送信器の1チャンネル分の警報設定（上上限・上限・下限・下下限・上昇偏差・下降偏差・補正値・積算警報）
    /// 各警報のチェックで値を入力可能にし、チェックを外すと値を空欄にする（空欄は「設定なし」）。
    /// </summary>
    public partial class ucCH : UserControl
    {
        //-------------------------------------------------------
        //　コンストラクタ
        //-------------------------------------------------------
        public ucCH()
        {
            InitializeComponent();
            // The combo box starts on its first entry, and CheckEnabled then applies the current
            // check states to every box.
            cmbAdditionAlarm.SelectedIndex = 0;
            CheckEnabled();
        }

        //-------------------------------------------------------
        //　PUBLIC処理
        //-------------------------------------------------------
        /// <summary>
        /// 単位の表示
        /// </summary>
        /// <param name="unit">単位</param>
        public void Unit(string unit)
        {
            lblunit1.Text = unit;
            lblunit2.Text = unit;
            lblunit3.Text = unit;
            lblunit4.Text = unit;
            lblunit5.Text = unit;
            lblunit6.Text = unit;
        }

        //--------------------------------------------------------
        //　イベント
        //--------------------------------------------------------
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckEnabled();
        }

        /// <summary>
        /// チェックに合わせて入力欄を有効にする。チェックした時の空欄は0（範囲内に丸める）、外した時は空欄。
        /// </summary>
        private void CheckEnabled()
        {
            // The two arrays pair by index, so chkAdditionAlarm appears twice and enables both
            // txtAdditionAlarm and txtAdditionRef. Both arrays must keep the same length and
            // order.
            CheckBox[] chks = { chkHiHi, chkHi, chkLow, chkLowLow, chkUpDev, chkDownDev, chkAdditionAlarm, chkAdditionAlarm };
            NumTextBox[] txts = { txtHiHi, txtHi, txtLow, txtLowLow, txtUpDev, txtDownDev, txtAdditionAlarm, txtAdditionRef };
            for (int i = 0; i < chks.Length; i++)
            {
                txts[i].Enabled = chks[i].Checked;
                if (chks[i].Checked)
                {
                    // Only blank boxes get 0, so a value in a checked box survives when another
                    // check reruns this loop. An unchecked box was blanked, so checking it again
                    // always starts from 0.
                    if (txts[i].Text == string.Empty)
                    {
                        txts[i].Text = "0";
                        txts[i].FormatMaxMin();
                        txts[i].FormatPrepares();
                    }
                }
                else
                {
                    txts[i].Text = string.Empty;
                }
            }
            cmbAdditionAlarm.Enabled = chkAdditionAlarm.Checked;
        }
    }
}

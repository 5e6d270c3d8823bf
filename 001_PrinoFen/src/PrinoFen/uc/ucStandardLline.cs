/*
 * The two reference-line values and the over-count checkbox can be edited only while chkLine is
 * ticked. One routine, LineEnabled, sets this when the control is built and on every tick change.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen.uc
{
    /// <summary>
    /// グラフの基準線設定
    /// chkLineのチェックで基準線1・2の値と超過数表示(chkOverNum)を入力可能にする。
    /// </summary>
    public partial class ucStandardLline : UserControl
    {
        //-------------------------------------------------------
        //　コンストラクタ
        //-------------------------------------------------------
        public ucStandardLline()
        {
            InitializeComponent();
            // chkLine starts unticked without raising CheckedChanged, so without this call all
            // three inputs would start enabled.
            LineEnabled();
        }

        //--------------------------------------------------------
        //　イベント
        //--------------------------------------------------------
        private void chkLine_CheckedChanged(object sender, EventArgs e)
        {
            LineEnabled();
        }

        private void LineEnabled()
        {
            txtLine1.Enabled = chkLine.Checked;
            txtLine2.Enabled = chkLine.Checked;
            chkOverNum.Enabled = chkLine.Checked;
        }
    }
}

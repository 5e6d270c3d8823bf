/*
 * Pairs an enable checkbox with an address text box, which accepts input only while the checkbox
 * is checked.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 送信先メールアドレス（有効チェックとアドレス）
    /// chkEnableのチェックでアドレスを入力可能にする。
    /// </summary>
    public partial class ucSendAddress : UserControl
    {
        //-------------------------------------------------------
        //　コンストラクタ
        //-------------------------------------------------------
        public ucSendAddress()
        {
            InitializeComponent();
            // Applies the checkbox's initial state, since CheckedChanged has not fired yet at
            // construction.
            txtaddress.Enabled = chkEnable.Checked;
        }

        //--------------------------------------------------------
        //　イベント
        //--------------------------------------------------------
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every toggle and applies the same rule.
            txtaddress.Enabled = chkEnable.Checked;
        }
    }
}

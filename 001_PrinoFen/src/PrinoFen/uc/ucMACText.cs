/*
 * Keeps a MAC address text box usable only while its checkbox is ticked, both when the control is
 * built and on every change of the tick. Typed keys other than hex digits and control keys are
 * dropped, and the designer makes the box upper-case and caps it at 12 characters. The properties
 * read and write the two child controls directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrinoFen.uc
{
    /// <summary>
    /// 許可MACアドレス入力
    /// チェックボックス（見出しStartGroupName）で有効にし、MACアドレスを区切りなしの16進12桁（大文字）で入力する。
    /// </summary>
    public partial class ucMACText : UserControl
    {
        //-------------------------------------------------------
        //　コンストラクタ
        //-------------------------------------------------------
        public ucMACText()
        {
            InitializeComponent();
            // Constructing the control does not raise CheckedChanged, so without this line the box
            // would start enabled beside an unticked checkbox.
            txtMAC.Enabled = chkMACAllow.Checked;
        }

        #region "プロパティ"
        [Category("オリジナル"), DefaultValue(""), Description("MACアドレス（16進12桁）")]
        public string MACText
        {
            get { return txtMAC.Text; }
            // Null becomes an empty box. Text set here does not go through the KeyPress filter.
            set { txtMAC.Text = (value ?? string.Empty).ToUpper(); }
        }

        [Category("オリジナル"), DefaultValue(false), Description("MACアドレスの許可")]
        public bool MACAllowChecked
        {
            get { return chkMACAllow.Checked; }
            set { chkMACAllow.Checked = value; }
        }

        [Category("オリジナル"), DefaultValue(""), Description("見出し")]
        public string StartGroupName
        {
            get { return chkMACAllow.Text; }
            set { chkMACAllow.Text = value; }
        }
        #endregion

        #region "イベント"
        private void chkMACAllow_CheckedChanged(object sender, EventArgs e)
        {
            // 許可のチェックで入力可能にする
            txtMAC.Enabled = chkMACAllow.Checked;
        }

        private void txtMAC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 16進数の文字のみ
            char c = e.KeyChar;
            // Control characters such as Backspace pass so editing still works. For example, 'g'
            // is discarded, while 'a' is kept and shown as 'A'.
            if (!char.IsControl(c) && !((c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f')))
            {
                e.Handled = true;
            }
        }
        #endregion
    }
}

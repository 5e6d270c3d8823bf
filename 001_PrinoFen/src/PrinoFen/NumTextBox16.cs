/*
 * A TextBox that lets only digit keys and control characters through. When focus leaves, it
 * rewrites the text as a whole number from 0 to 65535.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 16ビット符号なし整数（0～65535）入力用TextBox
    /// 数字のみ受け付け、フォーカスを離れる時に空欄は0、65535を超える値は65535にする。
    /// </summary>
    public class NumTextBox16 : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // 制御文字（BackSpace等）と数字のみ許可
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            long num;
            if (!long.TryParse(this.Text, out num) || num < 0)
            {
                num = 0;
            }
            if (num > ushort.MaxValue)
            {
                num = ushort.MaxValue;
            }
            // Writing the text back from num also drops leading zeros: "00070000" becomes "65535"
            // and "007" becomes "7".
            this.Text = num.ToString();
            base.OnValidating(e);
        }
    }
}

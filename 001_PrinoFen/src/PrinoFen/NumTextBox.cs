/*
 * Numeric TextBox with two layers of checking. OnKeyPress rejects typed characters that would not
 * form a number, and OnValidating normalises whatever text is present when focus leaves.
 * Normalisation runs in a fixed order: non-numbers become "0", FormatMaxMin clamps to the range,
 * then FormatPrepares fixes the decimal places. Both format steps go through Format, which rounds
 * on decimal. dValue is a read-only view that parses the text again on each access.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 数値入力用TextBox
    /// 数字のみ受け付け、小数点(pDecimal)とマイナス(pMinus)は許可された時だけ受け付ける。
    /// フォーカスを離れる時に範囲(pMinNum～pMaxNum)へ丸め、小数点以下pDecimalLength桁で表示する。
    /// </summary>
    public class NumTextBox : TextBox
    {
        #region "プロパティ"
        private bool m_decimal = false;
        [Category("オリジナル"), DefaultValue(false), Description("小数点の入力可否を設定します。")]
        public bool pDecimal
        {
            get { return m_decimal; }
            set { m_decimal = value; }
        }

        private int m_decimalLength = 0;
        [Category("オリジナル"), DefaultValue(0), Description("小数点以下の桁数を設定します。")]
        public int pDecimalLength
        {
            get { return m_decimalLength; }
            // Negative lengths are stored as 0, so Math.Round and the "F" format string in Format
            // never receive a negative digit count.
            set { m_decimalLength = value < 0 ? 0 : value; }
        }

        private double m_maxNum = 2147483647D;
        [Category("オリジナル"), DefaultValue(2147483647D), Description("入力できる最大値を設定します。")]
        public double pMaxNum
        {
            get { return m_maxNum; }
            set { m_maxNum = value; }
        }

        private double m_minNum = 0D;
        [Category("オリジナル"), DefaultValue(0D), Description("入力できる最小値を設定します。")]
        public double pMinNum
        {
            get { return m_minNum; }
            set { m_minNum = value; }
        }

        private bool m_minus = false;
        [Category("オリジナル"), DefaultValue(false), Description("マイナスの入力可否を設定します。")]
        public bool pMinus
        {
            get { return m_minus; }
            set { m_minus = value; }
        }

        /// <summary>
        /// 入力値（数値でない時は0）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double dValue
        {
            get
            {
                double d;
                // Parsing uses the current culture; empty or partial text such as "-" or "."
                // yields 0.
                if (double.TryParse(this.Text, out d)) return d;
                return 0;
            }
        }
        #endregion

        #region "Public Method"
        /// <summary>
        /// 入力値を最小値～最大値の範囲に収める（空欄はそのまま）
        /// </summary>
        public void FormatMaxMin()
        {
            double d;
            if (!double.TryParse(this.Text, out d)) return;
            // Values already in range are left exactly as typed, and only out-of-range values are
            // replaced by the formatted bound. For example, pMaxNum 100 with pDecimalLength 1
            // turns "150" into "100.0".
            if (d > m_maxNum)
            {
                this.Text = Format(m_maxNum);
            }
            else if (d < m_minNum)
            {
                this.Text = Format(m_minNum);
            }
        }

        /// <summary>
        /// 小数点以下をpDecimalLength桁に揃えて表示する（例：2桁で"12.5"→"12.50"）
        /// </summary>
        public void FormatPrepares()
        {
            double d;
            if (!double.TryParse(this.Text, out d)) return;
            this.Text = Format(d);
        }
        #endregion

        #region "イベント"
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // 制御文字（BackSpace等）は許可
            if (!char.IsControl(e.KeyChar))
            {
                // after is the text that remains if this key replaces the current selection.
                // Because of this, selecting an existing '.' or '-' lets a new one be typed over
                // it.
                string after = this.Text.Remove(this.SelectionStart, this.SelectionLength);
                // Example: with text "-5" and the caret at 0, typing '7' is rejected. If the "-"
                // is selected, '7' is allowed, because after is then "5".
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                    // マイナスの前には数字を入れない
                    if (this.SelectionStart == 0 && after.StartsWith("-")) e.Handled = true;
                }
                else if (e.KeyChar == '.')
                {
                    // 小数点は1つだけ
                    if (!m_decimal || after.IndexOf('.') >= 0) e.Handled = true;
                }
                else if (e.KeyChar == '-')
                {
                    // マイナスは先頭に1つだけ
                    if (!m_minus || this.SelectionStart != 0 || after.IndexOf('-') >= 0) e.Handled = true;
                }
                else
                {
                    // Any other printable character, such as a comma or '+', is swallowed. Control
                    // characters skip all checks and reach the base class unchanged.
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// フォーカスを離れる時：空欄・数値でない入力（貼り付け等）は0とし、範囲外は範囲内へ丸めて桁を揃える
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            double d;
            if (!double.TryParse(this.Text, out d))
            {
                // Because "0" is set first, a blank box ends at the formatted pMinNum when 0 lies
                // below the range. For example, pMinNum 1 with two decimals gives "1.00".
                this.Text = "0";
            }
            FormatMaxMin();
            FormatPrepares();
            base.OnValidating(e);
        }
        #endregion

        #region "Private Method"
        private string Format(double value)
        {
            // 四捨五入（0から遠い方へ）して桁を揃える
            decimal dec = Math.Round((decimal)value, m_decimalLength, MidpointRounding.AwayFromZero);
            // Example: with pDecimalLength 2, -2.345 rounds away from zero to -2.35 and prints
            // "-2.35".
            return dec.ToString("F" + m_decimalLength.ToString());
        }
        #endregion
    }
}

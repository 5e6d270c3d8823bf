/*
 * Rounds a numeric label text to pDecimalLength places and strips trailing zeros; text that does
 * not parse as a decimal is left unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 数値表示用Label
    /// FormatTrimで小数点以下pDecimalLength桁に丸め、末尾の0を取り除いて表示する。
    /// </summary>
    public class ExNumLabel : Label
    {
        private int m_decimalLength = 0;
        [Category("オリジナル"), DefaultValue(0), Description("小数点以下の桁数を設定します。")]
        public int pDecimalLength
        {
            get { return m_decimalLength; }
            set { m_decimalLength = value < 0 ? 0 : value; }
        }

        /// <summary>
        /// 表示値の整形（例：3桁で"2.50000"→"2.5"、"1.23456"→"1.235"）
        /// 数値でない時はそのまま
        /// </summary>
        public void FormatTrim()
        {
            decimal d;
            // Parsing uses the current culture, and a failed parse returns before Text is touched.
            if (!decimal.TryParse(this.Text, System.Globalization.NumberStyles.Float, null, out d)) return;
            d = Math.Round(d, m_decimalLength, MidpointRounding.AwayFromZero);
            string s = d.ToString("F" + m_decimalLength.ToString());
            // The check keeps integers intact: with 0 places, 100 formats as "100" and would
            // otherwise be trimmed to "1"; with 3 places, 10 becomes "10.000", then "10.", then
            // "10".
            if (s.IndexOf('.') >= 0)
            {
                s = s.TrimEnd('0').TrimEnd('.');
            }
            this.Text = s;
        }
    }
}

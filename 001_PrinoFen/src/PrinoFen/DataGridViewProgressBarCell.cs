/*
 * A text-box cell that shows its integer value as a bar filled in proportion to where the value
 * lies between Minimum and Maximum, instead of showing the number. Clone copies both bounds, so
 * cells created from a column's template share its range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 値(int)をMinimum～Maximumの割合のプログレスバーで表示するセル
    /// </summary>
    public class DataGridViewProgressBarCell : DataGridViewTextBoxCell
    {
        private int m_maximum = 100;
        private int m_minimum = 0;

        public DataGridViewProgressBarCell()
        {
            // Values are typed as int, and DefaultNewRowValue starts new rows at 0.
            this.ValueType = typeof(int);
        }

        public int Maximum
        {
            get { return m_maximum; }
            set { m_maximum = value; }
        }

        public int Minimum
        {
            get { return m_minimum; }
            set { m_minimum = value; }
        }

        public override object DefaultNewRowValue
        {
            get { return 0; }
        }

        public override object Clone()
        {
            DataGridViewProgressBarCell cell = (DataGridViewProgressBarCell)base.Clone();
            cell.Maximum = m_maximum;
            cell.Minimum = m_minimum;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // 背景と枠は通常どおり、文字は描かない
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, string.Empty, errorText,
                cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            int val = 0;
            // A null or DBNull value draws as 0, and a string that is not a number is also treated
            // as 0.
            if (value != null && value != DBNull.Value)
            {
                try { val = Convert.ToInt32(value); } catch (FormatException) { val = 0; }
            }
            double rate = 0;
            // When Maximum is not above Minimum the rate stays 0, so the bar is empty and there is
            // no division by zero. With 0 to 100, a value of 40 gives 0.4, and 150 is clamped to
            // 100, giving 1.0.
            if (m_maximum > m_minimum)
            {
                rate = (double)(Math.Min(Math.Max(val, m_minimum), m_maximum) - m_minimum) / (m_maximum - m_minimum);
            }

            Rectangle border = BorderWidths(advancedBorderStyle);
            // The bar sits 2 pixels inside the cell border on every side.
            Rectangle rect = new Rectangle(
                cellBounds.X + border.Left + 2,
                cellBounds.Y + border.Top + 2,
                cellBounds.Width - border.Left - border.Right - 4,
                cellBounds.Height - border.Top - border.Bottom - 4);
            // A cell too small for the inset draws no bar at all.
            if (rect.Width <= 0 || rect.Height <= 0) return;

            graphics.FillRectangle(Brushes.White, rect);
            // The fill width is truncated; for example, a 96-pixel bar at rate 0.4 fills 38
            // pixels.
            int width = (int)(rect.Width * rate);
            if (width > 0)
            {
                graphics.FillRectangle(Brushes.LimeGreen, new Rectangle(rect.X, rect.Y, width, rect.Height));
            }
            graphics.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
        }
    }
}

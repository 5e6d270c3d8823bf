/*
 * A DataGridView button cell that can be switched off: while disabled it drops mouse and key input
 * so the button is never pressed, and paints itself as a grey, inactive button. The Enabled setter
 * repaints the cell once it sits in a grid row. Clone carries the flag over, so copies made from a
 * column's template keep the same state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// Enabled=falseの時は灰色で描画し、マウス・キー操作を受け付けないボタンセル
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        private bool m_enabled = true;

        public bool Enabled
        {
            get { return m_enabled; }
            set
            {
                m_enabled = value;
                // RowIndex is negative for a cell that is not in a displayed row, such as a column
                // template, so the repaint is only requested when there is a real row to redraw.
                if (this.DataGridView != null && this.RowIndex >= 0)
                {
                    this.DataGridView.InvalidateCell(this);
                }
            }
        }

        public override object Clone()
        {
            // A subclass's own fields are not copied by the base Clone, so the flag is set by
            // hand; without it every clone would come back enabled.
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = m_enabled;
            return cell;
        }

        // 無効の時はマウス・キー操作を無視（ボタンが押されずクリックも発生しない）
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (!m_enabled) return;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            if (!m_enabled) return;
            base.OnMouseUp(e);
        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            if (!m_enabled) return;
            base.OnKeyDown(e, rowIndex);
        }

        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
            if (!m_enabled) return;
            base.OnKeyUp(e, rowIndex);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Enabled cells draw exactly like a standard button cell.
            if (m_enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue,
                    errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            // 背景・枠を描いてから、灰色のボタンと文字を描く
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                using (SolidBrush brush = new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(brush, cellBounds);
                }
            }
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
            // The button face is placed inside the border just painted, by offsetting and
            // shrinking the cell bounds using the widths from BorderWidths.
            Rectangle button = cellBounds;
            Rectangle border = BorderWidths(advancedBorderStyle);
            button.X += border.X;
            button.Y += border.Y;
            button.Width -= border.Left + border.Right;
            button.Height -= border.Top + border.Bottom;
            ControlPaint.DrawButton(graphics, button, ButtonState.Inactive);
            // Only a non-empty string is drawn, always grey and centred; any other formatted value
            // leaves a blank inactive button.
            string text = formattedValue as string;
            if (!string.IsNullOrEmpty(text))
            {
                TextRenderer.DrawText(graphics, text, cellStyle.Font, button, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}

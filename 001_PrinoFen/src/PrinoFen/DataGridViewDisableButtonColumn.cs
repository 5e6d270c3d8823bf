/*
 * A button column whose new cells are cloned from a DataGridViewDisableButtonCell template, so
 * each cell can be disabled.
 */
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 無効にできるボタンの列（セルはDataGridViewDisableButtonCell）
    /// </summary>
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            this.CellTemplate = new DataGridViewDisableButtonCell();
        }
    }
}

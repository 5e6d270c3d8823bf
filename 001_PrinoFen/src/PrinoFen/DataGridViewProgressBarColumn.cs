/*
 * A text-box column that shows progress bars. Its template must be a DataGridViewProgressBarCell.
 * Maximum and Minimum are stored on the template, and setting them also pushes the value to every
 * existing cell in the column, so rows already present and rows cloned later share one range.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 進捗をプログレスバーで表示するDataGridViewの列
    /// </summary>
    public class DataGridViewProgressBarColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewProgressBarColumn()
        {
            this.CellTemplate = new DataGridViewProgressBarCell();
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Rejecting other cell types keeps the casts in Maximum and Minimum valid.
                if (!(value is DataGridViewProgressBarCell))
                {
                    throw new InvalidCastException("DataGridViewProgressBarCellを指定してください。");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// プログレスバーの最大値（列の全セルに設定）
        /// </summary>
        [DefaultValue(100)]
        public int Maximum
        {
            get { return ((DataGridViewProgressBarCell)this.CellTemplate).Maximum; }
            set
            {
                ((DataGridViewProgressBarCell)this.CellTemplate).Maximum = value;
                SetAllCells(cell => cell.Maximum = value);
            }
        }

        /// <summary>
        /// プログレスバーの最小値（列の全セルに設定）
        /// </summary>
        [DefaultValue(0)]
        public int Minimum
        {
            get { return ((DataGridViewProgressBarCell)this.CellTemplate).Minimum; }
            set
            {
                ((DataGridViewProgressBarCell)this.CellTemplate).Minimum = value;
                SetAllCells(cell => cell.Minimum = value);
            }
        }

        private void SetAllCells(Action<DataGridViewProgressBarCell> set)
        {
            // Before the column is added to a grid, only the template is updated.
            if (this.DataGridView == null) return;
            foreach (DataGridViewRow row in this.DataGridView.Rows)
            {
                // Cells of another type in this column are skipped; afterwards the whole column is
                // repainted so the new range shows at once.
                DataGridViewProgressBarCell cell = row.Cells[this.Index] as DataGridViewProgressBarCell;
                if (cell != null) set(cell);
            }
            this.DataGridView.InvalidateColumn(this.Index);
        }
    }
}

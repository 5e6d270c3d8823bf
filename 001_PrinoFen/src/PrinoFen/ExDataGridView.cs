/*
 * A DataGridView that extends checkbox columns. Checkbox edits are committed at once, so
 * OnCellValueChanged sees each click: in radio mode it unchecks the other rows, and in header mode
 * it recounts the visible checked rows to set that column's header state. Clicking a checkbox
 * column header checks visible rows up to MaxCheck, or clears them all. OnCellPainting draws the
 * header box from the per-column state map. The m_isUpdating flag keeps the grid's own value
 * writes from re-entering this logic, and when IsCursor is false every selection is cleared as
 * soon as it is made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// チェックボックス列の操作を拡張したDataGridView
    /// ・IsHeaderCheck：チェックボックス列のヘッダにチェックボックスを描き、クリックで全行（MaxCheck行まで）をチェック／解除する
    /// ・IsRadioButton：チェックボックス列で1行だけチェックできる（ラジオボタン動作）
    /// ・IsCursor：falseの時は選択カーソルを表示しない
    /// </summary>
    public class ExDataGridView : DataGridView
    {
        #region "プロパティ"
        private bool m_isHeaderCheck = false;
        [Category("オリジナル"), DefaultValue(false), Description("チェックボックス列のヘッダにチェックボックスを表示します。")]
        public bool IsHeaderCheck
        {
            get { return m_isHeaderCheck; }
            // The whole grid is invalidated so header boxes appear or disappear at once.
            set { m_isHeaderCheck = value; this.Invalidate(); }
        }

        private bool m_isRadioButton = false;
        [Category("オリジナル"), DefaultValue(false), Description("チェックボックス列を1行のみチェック可能にします。")]
        public bool IsRadioButton
        {
            get { return m_isRadioButton; }
            // Rows already checked are not reconciled when this is turned on, and while it is on a
            // header click does not bulk-toggle.
            set { m_isRadioButton = value; }
        }

        /// <summary>
        /// The int.MaxValue default means a header click has no row limit.
        /// </summary>
        private int m_maxCheck = int.MaxValue;
        [Category("オリジナル"), DefaultValue(int.MaxValue), Description("ヘッダのチェックで一括チェックする最大行数")]
        public int MaxCheck
        {
            get { return m_maxCheck; }
            set { m_maxCheck = value; }
        }

        private bool m_isCursor = true;
        [Category("オリジナル"), DefaultValue(true), Description("選択カーソルの表示有無")]
        public bool IsCursor
        {
            get { return m_isCursor; }
            set { m_isCursor = value; }
        }
        #endregion

        // 列ごとのヘッダチェック状態
        private Dictionary<int, CheckState> m_headerState = new Dictionary<int, CheckState>();
        // 値変更の連鎖を防ぐ
        private bool m_isUpdating = false;

        #region "Public Method"
        /// <summary>
        /// ヘッダのチェック状態を設定する
        /// </summary>
        /// <param name="column">列番号</param>
        /// <param name="state">チェック状態</param>
        public void CheckHeader(int column, CheckState state)
        {
            // The state is stored even for a column index outside the current columns; only the
            // repaint of the header cell (row -1) is guarded.
            m_headerState[column] = state;
            if (column >= 0 && column < this.Columns.Count)
            {
                this.InvalidateCell(column, -1);
            }
        }
        #endregion

        #region "イベント"
        protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
        {
            // チェックボックスの変更はすぐに確定させる
            if (this.IsCurrentCellDirty && this.CurrentCell is DataGridViewCheckBoxCell)
            {
                // Without this commit, a checkbox click would only mark the cell dirty, and
                // CellValueChanged would not fire until the cell lost focus.
                this.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            base.OnCurrentCellDirtyStateChanged(e);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            // When m_isUpdating is set, the change comes from this class's own writes, so it goes
            // straight to base; otherwise each row unchecked here would start another full scan.
            if (!m_isUpdating && e.RowIndex >= 0 && e.ColumnIndex >= 0
                && this.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                m_isUpdating = true;
                try
                {
                    // ラジオボタン動作：チェックされた行以外を解除
                    if (m_isRadioButton && IsChecked(this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                    {
                        // Only a change to checked clears the other rows, so unchecking the single
                        // checked row leaves none checked.
                        for (int i = 0; i < this.Rows.Count; i++)
                        {
                            if (i != e.RowIndex && IsChecked(this.Rows[i].Cells[e.ColumnIndex].Value))
                            {
                                this.Rows[i].Cells[e.ColumnIndex].Value = false;
                            }
                        }
                    }
                    if (m_isHeaderCheck)
                    {
                        // The header state is recomputed after the radio clearing, so it reflects
                        // the final counts.
                        UpdateHeaderState(e.ColumnIndex);
                    }
                }
                finally
                {
                    m_isUpdating = false;
                }
            }
            base.OnCellValueChanged(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // Bulk toggling needs header mode without radio mode, and only applies to an editable
            // column in an editable grid.
            if (m_isHeaderCheck && !m_isRadioButton && e.ColumnIndex >= 0
                && this.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn
                && !this.Columns[e.ColumnIndex].ReadOnly && !this.ReadOnly)
            {
                // Any pending edit is committed first, so the count below reads current values.
                this.EndEdit();
                // まだチェックできる行がある時は表示行をMaxCheck行までチェック、それ以外は全解除
                int visible = 0;
                int count = 0;
                for (int i = 0; i < this.Rows.Count; i++)
                {
                    if (!this.Rows[i].Visible) continue;
                    visible++;
                    if (IsChecked(this.Rows[i].Cells[e.ColumnIndex].Value)) count++;
                }
                // With 5 visible rows and MaxCheck 3, 0 to 2 checked rows gives true, checking the
                // first 3 visible rows and unchecking the rest; 3 checked rows is not below min(5,
                // 3), so everything is cleared.
                bool check = count < Math.Min(visible, m_maxCheck);
                count = 0;
                m_isUpdating = true;
                try
                {
                    for (int i = 0; i < this.Rows.Count; i++)
                    {
                        // Hidden rows keep their values.
                        if (!this.Rows[i].Visible) continue;
                        bool value = check && count < m_maxCheck;
                        if (value) count++;
                        this.Rows[i].Cells[e.ColumnIndex].Value = value;
                    }
                }
                finally
                {
                    m_isUpdating = false;
                }
                // The header is updated once, because m_isUpdating suppressed the per-cell
                // updates; in the example above it becomes Indeterminate.
                UpdateHeaderState(e.ColumnIndex);
            }
            base.OnColumnHeaderMouseClick(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Base runs first, so a CellPainting handler that already painted the cell and set
            // Handled takes priority.
            base.OnCellPainting(e);
            if (e.Handled) return;
            if (m_isHeaderCheck && e.RowIndex == -1 && e.ColumnIndex >= 0
                && this.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                // Only the background is painted, so the box replaces the header text.
                e.PaintBackground(e.ClipBounds, false);
                // A 13x13 box is centred; for a 60x24 header it is offset by 23 and 5.
                Size size = new Size(13, 13);
                Rectangle rect = new Rectangle(
                    e.CellBounds.X + (e.CellBounds.Width - size.Width) / 2,
                    e.CellBounds.Y + (e.CellBounds.Height - size.Height) / 2,
                    size.Width, size.Height);
                // Columns never set through CheckHeader read as Unchecked.
                switch (GetHeaderState(e.ColumnIndex))
                {
                    case CheckState.Checked:
                        ControlPaint.DrawCheckBox(e.Graphics, rect, ButtonState.Checked | ButtonState.Flat);
                        break;
                    case CheckState.Indeterminate:
                        ControlPaint.DrawMixedCheckBox(e.Graphics, rect, ButtonState.Checked | ButtonState.Flat);
                        break;
                    default:
                        ControlPaint.DrawCheckBox(e.Graphics, rect, ButtonState.Normal | ButtonState.Flat);
                        break;
                }
                e.Handled = true;
            }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            // カーソル非表示の時は選択を解除する
            if (!m_isCursor && this.SelectedCells.Count > 0)
            {
                // ClearSelection raises SelectionChanged again, but with no cells selected this
                // branch is skipped, so there is no loop.
                this.ClearSelection();
            }
        }
        #endregion

        #region "Private Method"
        private CheckState GetHeaderState(int column)
        {
            CheckState state;
            return m_headerState.TryGetValue(column, out state) ? state : CheckState.Unchecked;
        }

        /// <summary>
        /// 表示行のチェック数からヘッダの状態を決める（全行：Checked、0行：Unchecked、それ以外：Indeterminate）
        /// </summary>
        private void UpdateHeaderState(int column)
        {
            int visible = 0;
            int check = 0;
            for (int i = 0; i < this.Rows.Count; i++)
            {
                if (!this.Rows[i].Visible) continue;
                visible++;
                if (IsChecked(this.Rows[i].Cells[column].Value)) check++;
            }
            CheckState state = CheckState.Indeterminate;
            // With no visible rows, check is 0, so the header reads Unchecked rather than Checked.
            if (check == 0) state = CheckState.Unchecked;
            else if (check == visible) state = CheckState.Checked;
            CheckHeader(column, state);
        }

        private static bool IsChecked(object value)
        {
            // A CheckState counts only when Checked, so Indeterminate is false; other values go
            // through Convert.ToBoolean, so a nonzero number is true, and a string other than true
            // or false is false.
            if (value == null || value == DBNull.Value) return false;
            if (value is bool) return (bool)value;
            if (value is CheckState) return (CheckState)value == CheckState.Checked;
            try
            {
                return Convert.ToBoolean(value);
            }
            catch (FormatException)
            {
                return false;
            }
        }
        #endregion
    }
}

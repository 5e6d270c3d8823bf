/*
 * A DataGridView that only switches on the protected DoubleBuffered property in its constructor.
 */
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 表示用DataGridView
    /// 頻繁に更新される一覧のちらつきを抑えるためダブルバッファで描画する。
    /// </summary>
    public class DispDataGridView : DataGridView
    {
        public DispDataGridView()
        {
            this.DoubleBuffered = true;
        }
    }
}

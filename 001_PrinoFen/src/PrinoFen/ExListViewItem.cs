/*
 * Adds one settable reference from a list row to its ExTreeNode, so code that holds the row can
 * reach the tree node and its data.
 */
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 経路一覧の項目（対応するツリーの送信器ノードを持つ。ドラッグ＆ドロップのデータにもなる）
    /// </summary>
    public class ExListViewItem : ListViewItem
    {
        private ExTreeNode m_terminal;

        /// <summary>
        /// 対応するツリーのノード
        /// </summary>
        public ExTreeNode Terminal
        {
            get { return m_terminal; }
            set { m_terminal = value; }
        }
    }
}

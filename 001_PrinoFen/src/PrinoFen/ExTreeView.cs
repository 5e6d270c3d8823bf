/*
 * A TreeView subclass that adds only constructors, one of which registers the view with an
 * IContainer.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// ネットワークツリー（ExTreeNode を表示する TreeView）
    /// </summary>
    public class ExTreeView : TreeView
    {
        public ExTreeView()
        {
        }

        /// <summary>
        /// コンテナに登録する（フォームの破棄と共に破棄される）
        /// </summary>
        public ExTreeView(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}

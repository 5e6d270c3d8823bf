using System;
using System.Windows.Forms;

namespace PrinoFen.ctl
{
    /// <summary>
    /// ログイン画面基底クラス
    /// </summary>
    /// <remarks>
    /// 枠(panel3)の中に表示領域(panel2)とボタン領域(panel1)を持つ。
    /// 派生画面がpanel2に入力コントロールを追加し、btnOk、btnCancelの動作を決める。
    /// </remarks>
    public partial class LoginBaseForm : ChildForm
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoginBaseForm()
        {
            InitializeComponent();
        }

        #endregion
    }
}

using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// ユーザロック警告画面
    /// </summary>
    /// <remarks>
    /// ログイン画面がユーザロック時(入力失敗回数がユーザロック回数に達した時、ロックアウトでログイン画面を開いた時)に表示する。
    /// ロック期間が過ぎてロックが解除されると、ログイン画面(UserLockMessageCheck)からUserLockCheck(true)で閉じる。
    /// ログイン画面は同じ画面を何度も表示するので、表示の都度メッセージを作り直す。
    /// </remarks>
    public partial class frmWarnigMessage : ctl.ChildForm
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmWarnigMessage()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ユーザロック状態の反映
        /// </summary>
        /// <param name="isrelease">true = ロック解除</param>
        public void UserLockCheck(bool isrelease)
        {
            if (isrelease)
            {
                //ロック解除で画面を閉じる
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 表示切替イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWarnigMessage_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;

            string msg = "このユーザはロックされています。" + "\r\n\r\n";

            //ロック期間
            if (m_data != null && m_data.Security.UserLockPeriod != 0)
            {
                msg += m_data.Security.UserLockPeriod.ToString() + "分経過するとロックが解除されます。";
            }
            else
            {
                msg += "管理者にロックの解除を依頼して下さい。";
            }
            lblMessage.Text = msg;
        }

        /// <summary>
        /// OKボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}

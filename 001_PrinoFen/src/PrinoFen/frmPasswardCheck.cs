/*
 * Re-checks the signed-in user's password before an electronic signature. The OK handler looks up
 * the user ID and the typed password together in the cached user table. On a match it clears the
 * failure count through LogDataDb, reloads the table and closes with OK. On a mismatch it warns
 * and writes the operation history. When a lock count is configured, it also raises the failure
 * count, reloads the table and closes with Abort once the stored count reaches the limit.
 * Otherwise the password box is cleared for another try, and Cancel closes with Cancel.
 */
using System;
using System.Windows.Forms;
using PrinoFen.ds;

namespace PrinoFen
{
    /// <summary>
    /// パスワード再確認画面
    /// </summary>
    /// <remarks>
    /// 電子署名の前に、ログイン中のユーザのパスワードを再入力させる。
    /// 正しければDialogResult.OK、キャンセルはDialogResult.Cancel。
    /// 間違いはログインと同じく入力失敗回数を数え、ロック回数に達したらユーザをロックして
    /// DialogResult.Abortを返す(呼び出し側がロックアウトのログイン画面を出す)。
    /// </remarks>
    public partial class frmPasswardCheck : ctl.ChildForm
    {
        #region プロパティ

        /// <summary>
        /// 画面タイトル(確認の目的)
        /// </summary>
        public string Title
        {
            // The caption is also used as the operation name in the history and as the message box
            // title in btnOk_Click.
            get { return this.Text; }
            set { this.Text = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmPasswardCheck()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// Loadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPasswardCheck_Load(object sender, EventArgs e)
        {
            // Message boxes from m_msg are owned by this form. The labels show the signed-in user
            // held in m_data, and the password box always starts empty.
            m_msg.p_Ownerform = this;
            lblUserID.Text = m_data.User.UserID;
            lblFullName.Text = m_data.User.FullName;
            txtPassward.Text = string.Empty;
        }

        /// <summary>
        /// OKボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Makes the Select filter compare ID and password case-sensitively, so "abc" does not
            // match "ABC".
            m_data.PC.TbUser.CaseSensitive = true;

            // Single quotes are doubled so that a quote in the ID or password stays a literal
            // inside the filter string instead of ending it, e.g. O'Neil becomes 'O''Neil'.
            dsLogData.ユーザ一覧Row[] user = (dsLogData.ユーザ一覧Row[])m_data.PC.TbUser.Select(
                "ユーザID = '" + m_data.User.UserID.Replace("'", "''") + "' AND パスワード = '" + txtPassward.Text.Replace("'", "''") + "'");

            if (user.Length > 0)
            {
                #region パスワード一致

                using (LogDataDb ldb = new LogDataDb())
                {
                    //入力失敗回数のクリア
                    ldb.UpdateUserDataLockRelease(m_data.User.UserID);
                    // Reloads the cached user table so it reflects the cleared failure count.
                    m_data.PC.TbUser = ldb.ReadUserData();
                }

                DialogResult = DialogResult.OK;
                Close();
                return;

                #endregion
            }

            #region パスワード間違い

            m_msg.MessageShowDefault1(this, "パスワードが違います。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            using (LogDataDb ldb = new LogDataDb())
            {
                //操作履歴
                ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName,
                    this.Text, this.Text + "時パスワード間違い");

                // A lock count of 0 turns locking off: the failure is only logged and the user may
                // retry without limit.
                if (m_data.Security.UserLockNum > 0)//設定値が0以外の場合入力失敗回数を更新
                {
                    ldb.UpdateUserDataLock(m_data.User.UserID, m_data.Security.UserLockNum);
                    m_data.PC.TbUser = ldb.ReadUserData();

                    // The user's row is read back from the reloaded table. The count column is
                    // tested for DBNull first because the typed property throws on a null value.
                    dsLogData.ユーザ一覧Row[] user2 = (dsLogData.ユーザ一覧Row[])m_data.PC.TbUser.Select(
                        "ユーザID = '" + m_data.User.UserID.Replace("'", "''") + "'");

                    // Locks once the stored count is at least UserLockNum, e.g. a count of 3 with
                    // a limit of 3.
                    if (user2.Length > 0 && user2[0]["入力失敗回数"] != DBNull.Value
                        && user2[0].入力失敗回数 >= m_data.Security.UserLockNum)
                    {
                        //操作履歴
                        ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName,
                            "ログイン/ログアウト", "ユーザロック");

                        //ロックされたのでログイン画面へ
                        DialogResult = DialogResult.Abort;
                        Close();
                        return;
                    }
                }
            }

            // Clears the wrong entry and returns focus so the user can retype without reopening
            // the dialog.
            txtPassward.Text = string.Empty;
            txtPassward.Focus();

            #endregion
        }

        /// <summary>
        /// キャンセルボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}

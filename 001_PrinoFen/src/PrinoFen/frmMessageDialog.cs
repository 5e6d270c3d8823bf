/*
 * Shows a message with a detail text and, when the user confirms, records one operation-history
 * entry through the assigned ThreadDB before closing with OK. The caller sets Message, DetailMsg,
 * Class, ContentMsg, DBThread and User before showing the form. DetailMsg is both stored for the
 * history record and copied into the detail text box. The record is written only when IsHistory is
 * true and both DBThread and User are set; otherwise the button just closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 警告メッセージ画面
    /// </summary>
    /// <remarks>
    /// 容量警告・ファイル作成エラーを表示する。モーダル・モードレスどちらでも表示できる。
    /// 確認ボタンで操作履歴(分類：Class、内容：ContentMsg、詳細：DetailMsg)を書き込む。
    /// IsHistoryがfalseの場合は書き込まない。
    /// </remarks>
    public partial class frmMessageDialog : ctl.BaseForm
    {
        #region メンバ変数

        /// <summary>操作履歴の分類</summary>
        private string m_class = string.Empty;

        /// <summary>操作履歴の詳細(画面にも表示)</summary>
        private string m_detailMsg = string.Empty;

        /// <summary>操作履歴の内容</summary>
        private string m_contentMsg = string.Empty;

        /// <summary>データベーススレッド</summary>
        private ThreadDB m_dbthread;

        /// <summary>操作ユーザ</summary>
        private UserData m_user;

        /// <summary>操作履歴を書き込むか</summary>
        private bool m_isHistory = true;

        #endregion

        #region プロパティ

        /// <summary>
        /// 画面タイトル
        /// </summary>
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// 操作履歴の分類
        /// </summary>
        public string Class
        {
            get { return m_class; }
            set { m_class = value; }
        }

        /// <summary>
        /// 詳細メッセージ(操作履歴の詳細)
        /// </summary>
        public string DetailMsg
        {
            get { return m_detailMsg; }
            set
            {
                m_detailMsg = value;
                // Setting DetailMsg also fills the on-screen detail box, so the text the user sees
                // and the detail that is recorded stay the same; writing m_detailMsg directly
                // would let them differ.
                txtDetail.Text = value;
            }
        }

        /// <summary>
        /// 操作履歴の内容
        /// </summary>
        public string ContentMsg
        {
            get { return m_contentMsg; }
            set { m_contentMsg = value; }
        }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        /// <summary>
        /// データベーススレッド
        /// </summary>
        public ThreadDB DBThread
        {
            get { return m_dbthread; }
            set { m_dbthread = value; }
        }

        /// <summary>
        /// 操作ユーザ
        /// </summary>
        public UserData User
        {
            get { return m_user; }
            set { m_user = value; }
        }

        /// <summary>
        /// 確認時に操作履歴を書き込むか
        /// </summary>
        public bool IsHistory
        {
            get { return m_isHistory; }
            set { m_isHistory = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMessageDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// 確認ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                //操作履歴
                if (m_isHistory && m_dbthread != null && m_user != null)
                {
                    // Arguments go in this order: user ID, full name, class, content, the user's
                    // comment, then the detail text.
                    m_dbthread.OperationHistoryThread(m_user.UserID, m_user.FullName, m_class, m_contentMsg, m_user.Comment, m_detailMsg);
                }
            }
            catch (Exception ex)
            {
                // A failed write is only logged, so the dialog can still be closed.
                m_debug.DebugLog("btnOk_Click", ex);
            }

            // DialogResult gives a modal caller OK from ShowDialog, while Close is what ends a
            // modeless display, where setting DialogResult does not close the form.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}

/*
 * A wait screen whose label shows a progress message while the caller keeps working on the UI
 * thread. Setting Message writes the text into both the label's Text and its ProgressText and
 * repaints the label at once. ProgressNum passes straight through to the label. Load copies the
 * designer text into ProgressText and starts the label's watch with 500, and FormClosed stops that
 * watch, so the watch runs only between loading and closing. The forced repaints on Message and on
 * VisibleChanged are needed because the form's own message loop gets no turn while the caller's
 * work runs.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 処理待ち画面
    /// </summary>
    /// <remarks>
    /// モードレスで表示し、処理中のメッセージを表示する。処理が終わったら呼び出し側が閉じる。
    /// </remarks>
    public partial class frmWaitForm : ctl.BaseForm
    {
        #region プロパティ

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message
        {
            get { return lblMessage.Text; }
            set
            {
                lblMessage.Text = value;
                lblMessage.ProgressText = value;
                // 呼び出し側がUIスレッドで処理を続けるため、すぐに再描画する
                lblMessage.Refresh();
            }
        }

        /// <summary>
        /// メッセージ後の進捗表示数
        /// </summary>
        public int ProgressNum
        {
            get { return lblMessage.ProgressNum; }
            set { lblMessage.ProgressNum = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmWaitForm()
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
        private void frmWaitForm_Load(object sender, EventArgs e)
        {
            lblMessage.ProgressText = lblMessage.Text;
            lblMessage.StartWatch(500);
        }

        /// <summary>
        /// 表示状態変更イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWaitForm_VisibleChanged(object sender, EventArgs e)
        {
            // 表示直後に呼び出し側の処理が始まるため、ここで描画しておく
            if (Visible)
            {
                Refresh();
            }
        }

        /// <summary>
        /// FormClosedイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWaitForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            lblMessage.StopWatch();
        }

        #endregion
    }
}

/*
 * Implements a fixed-size wait window with one docked label and no control box. The caller sets
 * p_Message as startup proceeds. Both the setter and the VisibleChanged handler repaint
 * synchronously, because the caller keeps the UI thread busy and queued paint messages would not
 * be handled in the meantime.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 起動中画面
    /// </summary>
    /// <remarks>
    /// メニュー画面のLoad処理中に表示し、起動処理の進み具合を表示する。
    /// Load処理はUIスレッドを止めるため、メッセージ設定時にすぐ再描画する。
    /// </remarks>
    public partial class frmStartWait : ctl.BaseForm
    {
        #region プロパティ

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string p_Message
        {
            get { return lblMessage.Text; }
            set
            {
                lblMessage.Text = value;
                // Refresh paints the label immediately rather than waiting for a paint message.
                lblMessage.Refresh();
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmStartWait()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// 表示状態変更イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmStartWait_VisibleChanged(object sender, EventArgs e)
        {
            // 表示直後に起動処理が始まるため、ここで描画しておく
            if (Visible)
            {
                Refresh();
            }
        }

        #endregion
    }
}

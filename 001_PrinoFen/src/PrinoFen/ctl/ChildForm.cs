/*
 * Base for child screens opened from the menu. It carries the shared GlobalData, the menu form, a
 * database thread and a receiver connection as plain properties that the opener sets. It can also
 * stop the user from closing the window. When p_IsClose is false, CreateParams greys out the close
 * box and WndProc drops the system close command, while a Close() call from code still closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrinoFen.ctl
{
    /// <summary>
    /// 子画面基底クラス
    /// </summary>
    /// <remarks>
    /// メニュー画面から開かれる各画面の共通部分。
    /// 開く側がp_data、p_MenuForm、p_DBThread、p_ComMdTCPIPを設定してから表示する。
    /// </remarks>
    public class ChildForm : BaseForm
    {
        #region 定数

        /// <summary>WM_SYSCOMMAND</summary>
        private const int WM_SYSCOMMAND = 0x0112;

        /// <summary>SC_CLOSE(閉じるボタン、Alt+F4、システムメニューの閉じる)</summary>
        private const int SC_CLOSE = 0xF060;

        /// <summary>CS_NOCLOSE(閉じるボタンを無効表示)</summary>
        private const int CS_NOCLOSE = 0x0200;

        #endregion

        #region メンバ変数

        /// <summary>全体データ</summary>
        protected GlobalData m_data;

        /// <summary>メニュー画面</summary>
        protected frmMenu m_menuform;

        /// <summary>メッセージ表示</summary>
        protected PrinoFen.Message m_msg = new PrinoFen.Message();

        /// <summary>データベーススレッド</summary>
        protected ThreadDB m_dbthread = new ThreadDB();

        /// <summary>受信器通信</summary>
        protected ComMDTCPIP m_commdtcpip;

        /// <summary>ユーザによる画面終了の可否</summary>
        private bool m_isClose = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChildForm()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 全体データ
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GlobalData p_data
        {
            // Browsable(false) and hidden serialization keep the designer from writing this
            // property into InitializeComponent. The value is null until the opener assigns it.
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>
        /// メニュー画面
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public frmMenu p_MenuForm
        {
            get { return m_menuform; }
            set { m_menuform = value; }
        }

        /// <summary>
        /// データベーススレッド
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ThreadDB p_DBThread
        {
            // Unlike the other references, m_dbthread starts as a new ThreadDB, so this getter
            // returns an instance even if the opener never assigns one.
            get { return m_dbthread; }
            set { m_dbthread = value; }
        }

        /// <summary>
        /// 受信器通信
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ComMDTCPIP p_ComMdTCPIP
        {
            get { return m_commdtcpip; }
            set { m_commdtcpip = value; }
        }

        /// <summary>
        /// ユーザによる画面終了の可否
        /// </summary>
        /// <remarks>
        /// falseの場合、閉じるボタン・Alt+F4では閉じない(プログラムからのClose()は閉じる)。
        /// </remarks>
        [DefaultValue(true)]
        public bool p_IsClose
        {
            // WndProc reads this field on every message, so a change takes effect at once for the
            // close command.
            get { return m_isClose; }
            set { m_isClose = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 全体データの取得
        /// </summary>
        /// <returns>全体データ</returns>
        public GlobalData GetData()
        {
            // Returns the same reference as p_data.
            return m_data;
        }

        #endregion

        #region ウィンドウ処理

        /// <summary>
        /// 閉じるボタンの無効化
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // CreateParams is read when the window handle is created, so the close-box style
                // follows m_isClose at that moment. Later changes to p_IsClose do not restyle an
                // existing window until its handle is recreated.
                CreateParams cp = base.CreateParams;
                if (!m_isClose)
                {
                    cp.ClassStyle |= CS_NOCLOSE;
                }
                return cp;
            }
        }

        /// <summary>
        /// ユーザによる終了操作の抑止
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The low four bits of WParam are used by the system, so WParam is masked with 0xFFF0
            // before it is compared with SC_CLOSE.
            if (!m_isClose && m.Msg == WM_SYSCOMMAND && (m.WParam.ToInt64() & 0xFFF0) == SC_CLOSE)
            {
                // Dropping the message means FormClosing is never raised for the user's close.
                // Close() sends WM_CLOSE rather than WM_SYSCOMMAND, so it is not affected.
                return;
            }
            base.WndProc(ref m);
        }

        #endregion
    }
}

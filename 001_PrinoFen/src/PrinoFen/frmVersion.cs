using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    /// <remarks>
    /// プログラム名と、メニュー画面のタイトルと同じ書式のバージョン(Application.ProductVersion)を表示する。
    /// </remarks>
    public partial class frmVersion : ctl.ChildForm
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmVersion()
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
        private void frmVersion_Load(object sender, EventArgs e)
        {
            //メニュー画面のタイトルと同じ書式(例 1.2.3 → 1.23)
            string[] version = Application.ProductVersion.Split('.');
            lblVersion.Text = String.Format("バージョン {0}.{1}{2}", version[0], version[1], version[2]);
        }

        /// <summary>
        /// OKボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}

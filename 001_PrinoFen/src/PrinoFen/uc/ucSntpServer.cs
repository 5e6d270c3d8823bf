/*
 * Two labelled text boxes hold the primary and alternate SNTP server names. Each property passes
 * the box text through as it is, with no trimming or checking.
 */
using System.Windows.Forms;

namespace PrinoFen.uc
{
    /// <summary>
    /// SNTPサーバ（優先・代替）
    /// 受信器の時計設定に1バイト文字64文字までのサーバ名として書き込まれる（ComMDTCPIP.ClockSettingWrite）。
    /// </summary>
    public partial class ucSntpServer : UserControl
    {
        #region コンストラクタ
        public ucSntpServer()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>SNTPサーバ(優先)</summary>
        public string pSntpPrimary
        {
            get { return txtSntpPrimary.Text; }
            // Setting null shows an empty box.
            set { txtSntpPrimary.Text = value; }
        }

        /// <summary>SNTPサーバ(代替)</summary>
        public string pSntpSecondary
        {
            get { return txtSntpSecondary.Text; }
            set { txtSntpSecondary.Text = value; }
        }
        #endregion
    }
}

/*
 * Collects text that callers append and lets the user save it to a .txt file or clear it. Callers
 * add text through PrintWarningText, and the save button writes the whole text box, not just new
 * text, to a path the user picks. FileTitle is shared by the dialog title, the proposed file name
 * and the failure message, so it should be set before the user saves.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 警報データテキスト画面
    /// </summary>
    /// <remarks>
    /// 出力テキストを追記表示し、テキストファイルに保存する。
    /// 収録データテキスト画面(frmLogDataText)の基底画面。
    /// </remarks>
    public partial class frmWarning : ctl.ChildForm
    {
        #region メンバ変数

        /// <summary>保存時のファイル名・タイトル</summary>
        private string m_fileTitle = "警報データ";

        #endregion

        #region プロパティ

        /// <summary>
        /// 保存時のファイル名・タイトル
        /// </summary>
        public string FileTitle
        {
            get { return m_fileTitle; }
            set { m_fileTitle = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmWarning()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// テキストの追記表示
        /// </summary>
        /// <param name="text">出力テキスト</param>
        public void PrintWarningText(string text)
        {
            // AppendText adds the text as given with no line break, so callers must supply their
            // own newlines.
            txtWarnngText.AppendText(text);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 保存ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                clsFileDialog dialog = new clsFileDialog();
                dialog.p_Title = m_fileTitle + "の保存";
                dialog.p_InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // The stamp has fourteen digits running from the year to the second, so two saves
                // within the same second propose the same name.
                dialog.p_FileName = m_fileTitle + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                dialog.p_Filter = "テキストファイル(*.txt)|*.txt";
                dialog.p_CheckFileExists = false;

                string path = dialog.fnc_strSaveFile(this);
                // キャンセル
                if (path == string.Empty)
                {
                    return;
                }

                clsFile outfile = new clsFile();
                outfile.FilePath = path;
                // FileWrite reports failure by returning false, and only that case shows a message
                // box.
                if (!outfile.FileWrite(txtWarnngText.Text))
                {
                    m_msg.MessageShowDefault1(this, m_fileTitle + "の保存に失敗しました。", m_fileTitle + "の保存", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialog or the write are only logged, and the user sees no
                // message for them.
                m_debug.DebugLog("btSave_Click", ex);
            }
        }

        /// <summary>
        /// クリアボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Unsaved text is discarded with no prompt.
            txtWarnngText.Clear();
        }

        #endregion
    }
}

/*
 * Selects a file or a folder in one of three modes: folder, open an existing file, or save a file.
 * The caller sets the properties before showing the form. Load fills the path box from those
 * settings. The browse button opens a file or folder dialog through helper classes and copies the
 * chosen path into the box. OK checks the path against the mode's rules and stores it in
 * m_filepath before closing with DialogResult.OK. Cancel clears it, so FilePath is empty unless OK
 * has passed validation.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// ファイル・フォルダ選択画面
    /// </summary>
    /// <remarks>
    /// IsFile：true＝ファイル、false＝フォルダを選択する。
    /// IsReadWrite：true＝既存ファイルを開く、false＝ファイルを保存する。
    /// 選択結果はFilePath(キャンセル時は空文字)で返す。
    /// </remarks>
    public partial class frmFileDialog : ctl.ChildForm
    {
        #region メンバ変数

        /// <summary>true：読み込み、false：書き込み</summary>
        private bool m_isReadWrite = true;

        /// <summary>true：ファイル、false：フォルダ</summary>
        private bool m_isFile = true;

        /// <summary>画面タイトル</summary>
        private string m_title = string.Empty;

        /// <summary>表示メッセージ</summary>
        private string m_message = string.Empty;

        /// <summary>ファイルの種類</summary>
        private string m_fileTypeMessage = string.Empty;

        /// <summary>拡張子(".md8ebak"など)</summary>
        private string m_extention = string.Empty;

        /// <summary>保存時の初期ファイル名</summary>
        private string m_filename = string.Empty;

        /// <summary>初期フォルダ</summary>
        private string m_initialDirectory = string.Empty;

        /// <summary>選択したパス</summary>
        private string m_filepath = string.Empty;

        #endregion

        #region プロパティ

        /// <summary>
        /// true：既存ファイルを開く、false：保存する
        /// </summary>
        public bool IsReadWrite
        {
            get { return m_isReadWrite; }
            set { m_isReadWrite = value; }
        }

        /// <summary>
        /// true：ファイルを選択、false：フォルダを選択
        /// </summary>
        public bool IsFile
        {
            get { return m_isFile; }
            set { m_isFile = value; }
        }

        /// <summary>
        /// 画面タイトル
        /// </summary>
        public string Title
        {
            get { return m_title; }
            set { m_title = value; }
        }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message
        {
            get { return m_message; }
            set { m_message = value; }
        }

        /// <summary>
        /// ファイルの種類
        /// </summary>
        public string FileTypeMessage
        {
            get { return m_fileTypeMessage; }
            set { m_fileTypeMessage = value; }
        }

        /// <summary>
        /// 拡張子
        /// </summary>
        public string Extention
        {
            get { return m_extention; }
            set { m_extention = value; }
        }

        /// <summary>
        /// 保存時の初期ファイル名
        /// </summary>
        public string Filename
        {
            get { return m_filename; }
            set { m_filename = value; }
        }

        /// <summary>
        /// 初期フォルダ
        /// </summary>
        public string p_InitialDirectory
        {
            get { return m_initialDirectory; }
            set { m_initialDirectory = value; }
        }

        /// <summary>
        /// 選択したパス(キャンセル時は空文字)
        /// </summary>
        public string FilePath
        {
            get { return m_filepath; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmFileDialog()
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
        private void frmFileDialog_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // Cleared on every Load, so a reused instance does not return an earlier selection if
            // it is closed without OK.
            m_filepath = string.Empty;

            this.Text = m_title;
            lblMessage.Text = m_message;
            lblFileType.Text = m_isFile ? m_fileTypeMessage : "フォルダ";

            // 初期表示
            if (!m_isFile)
            {
                // Folder mode shows the initial folder. Save mode with both a folder and a name
                // shows them joined, e.g. "C:\Backup" and "a.md8ebak" give "C:\Backup\a.md8ebak".
                // Open mode, or save mode with a missing part, starts empty.
                txtPath.Text = m_initialDirectory;
            }
            else if (!m_isReadWrite && m_initialDirectory != string.Empty && m_filename != string.Empty)
            {
                txtPath.Text = Path.Combine(m_initialDirectory, m_filename);
            }
            else
            {
                txtPath.Text = string.Empty;
            }
        }

        /// <summary>
        /// 参照ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSansyou_Click(object sender, EventArgs e)
        {
            string path = string.Empty;

            if (m_isFile)
            {
                clsFileDialog dialog = new clsFileDialog();
                dialog.p_Title = m_title;
                dialog.p_InitialDirectory = m_initialDirectory;
                if (m_extention != string.Empty)
                {
                    // The filter takes the form "description|pattern", e.g. "Backup" and
                    // ".md8ebak" give "Backup(*.md8ebak)|*.md8ebak".
                    dialog.p_Filter = m_fileTypeMessage + "(*" + m_extention + ")|*" + m_extention;
                }
                else
                {
                    dialog.p_Filter = "すべてのファイル(*.*)|*.*";
                }

                if (m_isReadWrite)
                {
                    path = dialog.fnc_strOpenFile(this);
                }
                else
                {
                    dialog.p_FileName = m_filename;
                    dialog.p_CheckFileExists = false;
                    path = dialog.fnc_strSaveFile(this);
                }
            }
            else
            {
                ZensaNex.clsFolderDialog dialog = new ZensaNex.clsFolderDialog();
                if (m_message != string.Empty)
                {
                    dialog.p_Title = m_message;
                }
                // The folder browser starts from whatever is already typed, and falls back to the
                // initial folder only when the box is empty.
                dialog.p_SelectedPath = (txtPath.Text != string.Empty) ? txtPath.Text : m_initialDirectory;
                path = dialog.fnc_OpenFolder();
            }

            // キャンセル時は変更しない
            if (path != string.Empty)
            {
                // An empty result is taken as a cancelled browse, so the typed path stays as it
                // was.
                txtPath.Text = path;
            }
        }

        /// <summary>
        /// OKボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimming makes a path of only spaces count as empty.
            string path = txtPath.Text.Trim();

            if (path == string.Empty)
            {
                m_msg.MessageShowDefault1(this, (m_isFile ? "ファイル" : "フォルダ") + "を選択して下さい。", m_title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (!m_isFile)
            {
                //フォルダ
                if (!Directory.Exists(path))
                {
                    m_msg.MessageShowDefault1(this, "指定されたフォルダが存在しません。", m_title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else if (m_isReadWrite)
            {
                //既存ファイルを開く
                if (!File.Exists(path))
                {
                    m_msg.MessageShowDefault1(this, "指定されたファイルが存在しません。", m_title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The extension check ignores case, so "DATA.MD8EBAK" passes for ".md8ebak". It
                // runs after the existence check, so a missing file is reported first.
                if (m_extention != string.Empty && !path.EndsWith(m_extention, StringComparison.OrdinalIgnoreCase))
                {
                    m_msg.MessageShowDefault1(this, m_fileTypeMessage + "(*" + m_extention + ")を選択して下さい。", m_title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                //保存
                if (m_extention != string.Empty && !path.EndsWith(m_extention, StringComparison.OrdinalIgnoreCase))
                {
                    // In save mode a missing extension is appended instead of rejected, e.g.
                    // "C:\Backup\a" becomes "C:\Backup\a.md8ebak" and "a.txt" becomes
                    // "a.txt.md8ebak".
                    path = path + m_extention;
                }
                // A bare name such as "a.md8ebak" has an empty directory part and is rejected, so
                // a save path must name an existing folder. Whether the file itself exists is not
                // checked.
                string dir = Path.GetDirectoryName(path);
                if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                {
                    m_msg.MessageShowDefault1(this, "保存先のフォルダが存在しません。", m_title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // Only a path that passed its mode's checks reaches this point, including any appended
            // extension.
            m_filepath = path;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセルボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // This also runs for Esc, because the designer sets btnCancel as the form's
            // CancelButton.
            m_filepath = string.Empty;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}

/*
 * Copies the log file that clsDebugLog keeps in its log folder into a folder the user picks, under
 * a timestamped name. Load shows the file's path, size and last write time, and enables Save only
 * when the file exists. The folder button changes the target folder. Save checks that the folder
 * exists, copies the file and closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// エラーログ出力
    /// </summary>
    /// <remarks>
    /// clsDebugLogが書くエラー・デバッグログ(ログフォルダのファイル)を、指定したフォルダに保存する。
    /// エンジニアリングモードのメニューから開く。
    /// </remarks>
    public partial class frmLogSave : PrinoFen.ctl.ChildForm
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmLogSave()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// 初期化
        /// </summary>
        private void frmLogSave_Load(object sender, EventArgs e)
        {
            // The desktop is the default target until the user picks another folder.
            txtFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            string logpath = Path.Combine(clsDebugLog.LogFolder, clsDebugLog.LOGFILE);
            if (File.Exists(logpath))
            {
                FileInfo info = new FileInfo(logpath);
                // The size is shown with thousands separators, so 1234567 bytes displays as
                // "1,234,567".
                lblLogFile.Text = logpath + "\r\n(" + info.Length.ToString("#,##0") + "バイト　最終更新 " + info.LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
                btnSave.Enabled = true;
            }
            else
            {
                lblLogFile.Text = "エラーログはありません。";
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// 保存先フォルダの選択
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            clsFolderDialog fd = new clsFolderDialog();
            fd.p_Title = "エラーログの保存先フォルダを選択してください";
            fd.p_SelectedPath = txtFolder.Text;

            string folder = fd.fnc_OpenFolder();
            // An empty result means no folder was chosen, and the previous folder is kept.
            if (folder != string.Empty)
            {
                txtFolder.Text = folder;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The folder is checked at save time because the text may name a folder that no longer
            // exists.
            if (!Directory.Exists(txtFolder.Text))
            {
                m_msg.MessageShowDefault1(this, "保存先フォルダが存在しません。", "エラーログ出力", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // An underscore and a 14-digit yyyyMMddHHmmss stamp are inserted between the base name
            // and the extension, so saves made in different seconds get different names.
            string savepath = Path.Combine(txtFolder.Text,
                Path.GetFileNameWithoutExtension(clsDebugLog.LOGFILE) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(clsDebugLog.LOGFILE));
            try
            {
                // Overwrite is on, so a second save within the same second replaces the earlier
                // copy.
                File.Copy(Path.Combine(clsDebugLog.LogFolder, clsDebugLog.LOGFILE), savepath, true);
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and the form stays open so another
                // folder can be tried.
                m_debug.DebugLog("frmLogSave.btnSave_Click", ex);
                m_msg.MessageShowDefault1(this, "エラーログを保存できませんでした。\r\n" + ex.Message, "エラーログ出力", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            m_msg.MessageShowDefault1(this, "エラーログを保存しました。\r\n" + savepath, "エラーログ出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The form closes only after a successful copy.
            Close();
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}

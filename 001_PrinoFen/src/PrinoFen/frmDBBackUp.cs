/*
 * Runs a database backup in one of two modes, chosen through p_isAutoManual before the form is
 * shown. On Load it asks for confirmation (true mode only) and lets the user pick a target file
 * (true) or folder (false) through frmFileDialog. It then estimates the bytes needed, checks free
 * space, and in true mode stops the system. On Shown it does the work: true mode backs the
 * database up to a temporary .bak under the settings path and encrypts it into the chosen file,
 * while false mode encrypts the existing .bak under BackUpPath into a timestamped file in the
 * chosen folder.
 */
namespace PrinoFen
{
    using PrinoFen.ctl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class frmDBBackUp : ChildForm
    {
        private IContainer components = null;
        /// <summary>
        /// Defaults to true and selects the branch taken in Load, Shown and the status texts; only
        /// in the true case is the system stopped and restarted.
        /// </summary>
        private bool m_isAutoManual = true;
        /// <summary>
        /// Set true in Load once both space checks pass and cleared by BackUpFailed, so after the
        /// form closes it is true only for work that started and did not fail.
        /// </summary>
        private bool m_IsBackUp;
        /// <summary>
        /// Path returned by the file dialog: a file path in true mode, a folder path in false mode,
        /// or empty when the dialog gave none.
        /// </summary>
        private string m_backuppath = string.Empty;
        private string m_Extension = string.Empty;
        private ExLabel lblStatus;
        private System.Windows.Forms.Button btnClose;

        public frmDBBackUp()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Index 0 shows the in-progress text and starts the label's progress animation; index 1
        /// shows the finished text in blue and stops it. Any other index changes nothing.
        /// </summary>
        private void BackUpStatus(int index)
        {
            switch (index)
            {
                case 0:
                    if (this.m_isAutoManual)
                    {
                        this.lblStatus.Text = "システムバックアップ中";
                        this.lblStatus.ProgressText = "システムバックアップ中";
                    }
                    else
                    {
                        this.lblStatus.Text = "バックアップファイル出力中";
                        this.lblStatus.ProgressText = "バックアップファイル出力中";
                    }
                    this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    this.lblStatus.BackColor = System.Drawing.Color.Orange;
                    this.lblStatus.StartWatch(500);
                    break;

                case 1:
                    if (this.m_isAutoManual)
                    {
                        this.lblStatus.Text = "システムバックアップを完了しました";
                        this.lblStatus.BackColor = System.Drawing.Color.DodgerBlue;
                    }
                    else
                    {
                        this.lblStatus.Text = "バックアップファイルの出力を完了しました";
                        this.lblStatus.BackColor = System.Drawing.Color.DodgerBlue;
                    }
                    this.lblStatus.StopWatch();
                    break;
            }
        }

        /// <summary>
        /// Shared by the error-string and exception paths of Shown. It restarts the system only in
        /// true mode, which balances the StopSystem call made in Load.
        /// </summary>
        private void BackUpFailed()
        {
            this.m_IsBackUp = false;
            this.lblStatus.Text = "バックアップ時にエラーが発生しました。";
            this.lblStatus.StopWatch();
            if (this.m_isAutoManual)
            {
                p_MenuForm.StartSystem();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each failed check closes the form and returns; only a full pass sets m_IsBackUp and, in
        /// true mode, stops the system.
        /// </summary>
        private void frmDBBackUp_Load(object sender, EventArgs e)
        {
            clsFileDialog dialog = new clsFileDialog();
            clsCommonKey key = new clsCommonKey();
            this.m_Extension = ".md8ebak";
            // Set to false in export mode so the dialog picks a folder; Shown then builds the file
            // name inside that folder.
            bool isfile = true;
            string strMod = "システムバックアップ";
            if (this.m_isAutoManual)
            {
                DialogResult result = m_msg.MessageShow(this, "システムバックアップを行います。\r\nバックアップ中は、アプリケーションの全ての機能が停止しますがよろしいですか？", strMod, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                {
                    this.Close();
                    return;
                }
            }
            else
            {
                strMod = "自動システムバックアップファイル";
                isfile = false;
            }
            using (frmFileDialog dialog2 = new frmFileDialog())
            {
                dialog2.IsReadWrite = false;
                dialog2.IsFile = isfile;
                // The suggested name is the 14-digit yyyyMMddHHmmss timestamp plus .md8ebak. Shown
                // takes its own timestamp, so the temporary .bak name can differ from it.
                dialog2.Filename = DateTime.Now.ToString("yyyyMMddHHmmss") + this.m_Extension;
                dialog2.Title = "フォルダの保存";
                dialog2.Message = strMod + "保存";
                dialog2.FileTypeMessage = strMod;
                dialog2.Extention = this.m_Extension;
                dialog2.p_InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                dialog2.ShowDialog();
                this.m_backuppath = dialog2.FilePath;
            }
            if (this.m_backuppath == string.Empty)
            {
                this.Close();
            }
            else
            {
                clsCulc culc = new clsCulc();
                float LogSize = 0f;
                // DBSizeThread fills LogSize by reference, and the two multiplications by 1024
                // scale it; for example, 12.5 becomes 13,107,200 before ToRoundUp with zero
                // decimals.
                m_dbthread.DBSizeThread(ref LogSize);
                long requiredBytes = 0L;
                if (this.m_isAutoManual)
                {
                    LogSize *= 1024.0f;
                    LogSize *= 1024.0f;
                    requiredBytes = Convert.ToInt64(culc.ToRoundUp((double)LogSize, 0));
                    string pathRoot = Path.GetPathRoot(m_data.PC.DEFAULT_SETTINGPATH);
                    string d = Path.GetPathRoot(this.m_backuppath);
                    // When the settings path and the target share a drive root, both the temporary
                    // .bak and the encrypted copy land on that drive, so the figure doubles; for
                    // example, 13,107,200 becomes 26,214,400.
                    if (pathRoot == d)
                    {
                        requiredBytes *= 2L;
                    }
                    // The settings drive has to hold the temporary .bak that Shown writes.
                    if (!p_MenuForm.IsSavePathCheck(m_data.PC.DEFAULT_SETTINGPATH, requiredBytes))
                    {
                        string formatSizeString = p_MenuForm.GetFormatSizeString((float)requiredBytes, 0x400, "#,##0.##");
                        string message = "システムドライブの空き容量が足りません。\r\n" + formatSizeString + "の空き容量が必要です。";
                        m_msg.MessageShowDefault1(this, message, strMod, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.Close();
                        return;
                    }
                }
                else
                {
                    clsFile file = new clsFile();
                    DirectoryInfo info = new DirectoryInfo(m_data.FileDirectry);
                    // The export size is the total of the *.mdes files in FileDirectry plus the
                    // scaled database size.
                    long bytes = file.GetFileSize(info, "*.mdes");
                    m_dbthread.DBSizeThread(ref LogSize);
                    LogSize *= 1024.0f;
                    LogSize *= 1024.0f;
                    requiredBytes = Convert.ToInt64(culc.ToRoundUp((double)(LogSize + bytes), 0));
                }
                // For manual mode, requiredBytes may already be doubled, so the destination check uses the
                // same-drive figure.
                if (!p_MenuForm.IsSavePathCheck(this.m_backuppath, requiredBytes))
                {
                    string formatSizeString = p_MenuForm.GetFormatSizeString((float)requiredBytes, 0x400, "#,##0.##");
                    string message = "保存先の空き容量が足りません。\r\n" + formatSizeString + "の空き容量が必要です。";
                    m_msg.MessageShowDefault1(this, message, strMod, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.Close();
                }
                else
                {
                    // StopSystem here is paired with StartSystem in Shown on success and in
                    // BackUpFailed on error, so any new exit path added between them has to
                    // restart the system.
                    this.m_IsBackUp = true;
                    if (this.m_isAutoManual)
                    {
                        p_MenuForm.StopSystem();
                    }
                }
            }
        }

        private void frmDBBackUp_Shown(object sender, EventArgs e)
        {
            this.BackUpStatus(0);
            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string bakPath = string.Empty;
            try
            {
                // Kept disabled for the whole operation, so the form cannot be closed mid-backup;
                // finally re-enables it on every exit.
                this.btnClose.Enabled = false;
                ThreadDB odb = new ThreadDB();
                string destinationFileName = this.m_backuppath;
                if (this.m_isAutoManual)
                {
                    // The temporary backup is named by the timestamp under the settings path, and
                    // finally deletes it after encryption or failure.
                    bakPath = m_data.PC.DEFAULT_SETTINGPATH + @"\" + timestamp + ".bak";
                    // History is recorded before the backup runs, so it is logged even when the
                    // backup then fails.
                    odb.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "システムバックアップ", "システムバックアップ完了", m_data.User.Comment, "[作成したファイルパス]\r\n" + this.m_backuppath);
                    if (m_data.PC.IsIndex)
                    {
                        odb.IndexDataBaseThread(m_data.PC.FillFactor);
                    }
                    // An empty string means success; any other text is the error reported to the
                    // user.
                    string error = odb.BackUpDataBaseThread(bakPath, true, false);
                    if (error != string.Empty)
                    {
                        m_msg.MessageShowDefault1(this, "バックアップ時にエラーが発生しました。\r\n" + error, "システムバックアップ", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        // After this return, the completion status below is skipped; the system
                        // is restarted here instead.
                        this.BackUpFailed();
                        return;
                    }
                    odb.FileEncryptionThread(bakPath, destinationFileName);
                }
                else
                {
                    // In export mode the source is an existing backup file, and only the encrypted
                    // copy is written, into the chosen folder under a timestamp name.
                    bakPath = m_data.PC.BackUpPath + @"\MD8SecurityEth.bak";
                    destinationFileName = destinationFileName + @"\" + timestamp + this.m_Extension;
                    odb.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "システムバックアップ", "自動システムバックアップファイルの出力", m_data.User.Comment, "[出力したフォルダパス]\r\n" + this.m_backuppath);
                    odb.FileEncryptionThread(bakPath, destinationFileName);
                }
            }
            catch (Exception exception)
            {
                m_debug.DebugLog(exception);
                m_msg.MessageShowDefault1(this, "バックアップ時にエラーが発生しました。\r\n" + exception.Message, "システムバックアップ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.BackUpFailed();
                return;
            }
            finally
            {
                // Also runs after the early return on a backup error and after the catch block.
                // Only true mode deletes, because in export mode bakPath is the existing backup
                // file.
                if (this.m_isAutoManual && File.Exists(bakPath))
                {
                    new FileInfo(bakPath).Delete();
                }
                this.btnClose.Enabled = true;
            }
            // Reached only when the work finished without an error.
            this.BackUpStatus(1);
            // Error paths restart the system through BackUpFailed instead, so StartSystem runs
            // once per operation.
            if (this.m_isAutoManual)
            {
                p_MenuForm.StartSystem();
            }
        }

        private void InitializeComponent()
        {
            this.lblStatus = new ExLabel();
            this.btnClose = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.lblStatus.BackColor = Color.White;
            this.lblStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblStatus.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.lblStatus.Location = new Point(0x23, 0x44);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 6;
            this.lblStatus.ProgressText = "システムバックアップ中";
            this.lblStatus.Size = new Size(0x144, 0x2c);
            this.lblStatus.TabIndex = 0x41;
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.btnClose.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnClose.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.btnClose.Location = new Point(0x8d, 0xac);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x6f, 0x27);
            this.btnClose.TabIndex = 0x42;
            this.btnClose.Text = "戻る";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoScrollMinSize = new Size(100, 100);
            base.ClientSize = new Size(0x187, 0xfd);
            base.ControlBox = false;
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.lblStatus);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmDBBackUp";
            base.p_IsClose = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "システムバックアップ ";
            base.Load += new EventHandler(this.frmDBBackUp_Load);
            base.Shown += new EventHandler(this.frmDBBackUp_Shown);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Has to be set before the form is shown, since Load and Shown read it.
        /// </summary>
        public bool p_isAutoManual
        {
            get
            {
                return this.m_isAutoManual;
            }
            set
            {
                this.m_isAutoManual = value;
            }
        }

        /// <summary>
        /// Any value set before showing is replaced in Load by the dialog's result.
        /// </summary>
        public string p_BackUpPath
        {
            get
            {
                return this.m_backuppath;
            }
            set
            {
                this.m_backuppath = value;
            }
        }

        public bool p_IsBackUp
        {
            get
            {
                return this.m_IsBackUp;
            }
            set
            {
                this.m_IsBackUp = value;
            }
        }
    }
}

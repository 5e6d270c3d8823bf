/*
 * Runs each long step on a background thread while the UI thread waits in a DoEvents loop that
 * polls a flag. Decrypt waits on m_IsDecrypt and judges success by whether m_tb has rows; Restore
 * waits on m_IsRestoreBak and returns m_IsRestoreOK. Both the preview in Shown and the final
 * restore decrypt afresh into a timestamped temporary file, which finally blocks delete.
 * m_isRestore blocks closing while work runs, and closing without OK drops the preview database.
 * The set number in m_fileno comes from the header table or frmDBManagement and is used by both
 * restores and the history entry.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// バックアップファイルの確認と復元
    /// </summary>
    /// <remarks>
    /// 表示時にバックアップファイルを復号してバックアップ用データベース(MD8Eth_bak)へ復元し、その設定内容を表示する。
    /// 復元ボタンで同じバックアップセットを運用データベースへ復元し、DialogResult.OKで閉じる(メニューが再起動する)。
    /// </remarks>
    public partial class frmDBRestore : PrinoFen.ctl.ChildForm
    {
        /// <summary>復元状態</summary>
        private enum enRestoreStatus { Decryption = 0, Restore = 1, Display = 2, Completion = 3, Error = 4 }

        #region メンバ変数

        /// <summary>共通クラス</summary>
        private clsCommonKey m_common = new clsCommonKey();

        /// <summary>バックアップセット一覧(RESTORE HEADERONLY)</summary>
        private DataTable m_tb = new DataTable();

        /// <summary>復号中</summary>
        private bool m_IsDecrypt = false;

        /// <summary>復元結果</summary>
        private bool m_IsRestoreOK = false;

        /// <summary>復元中</summary>
        private bool m_IsRestoreBak = false;

        /// <summary>
        /// 復元するファイルがSQL Serverの暗号化バックアップそのものか(trueなら復元後に削除しない)
        /// </summary>
        /// <remarks>この画面は常に復号した一時ファイルから復元する。</remarks>
        private bool m_isSQLEncrypt = false;

        /// <summary>復元処理中(メニューの全画面クローズで閉じない)</summary>
        private bool m_isRestore = false;

        /// <summary>選択したバックアップファイル</summary>
        private string m_path = string.Empty;

        /// <summary>復号した一時ファイル</summary>
        private string m_temppath = string.Empty;

        /// <summary>復元するバックアップセット番号</summary>
        private int m_fileno = 1;

        #endregion

        #region プロパティ

        /// <summary>
        /// 選択したバックアップファイル
        /// </summary>
        public string p_Path
        {
            get { return m_path; }
            // Must be set before the form is shown, since Shown decrypts m_path straight away.
            set { m_path = value; }
        }

        /// <summary>
        /// 復元処理中
        /// </summary>
        public bool p_IsRestore
        {
            get { return m_isRestore; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmDBRestore()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// バックアップファイルの読み込みと内容表示
        /// </summary>
        private void frmDBRestore_Shown(object sender, EventArgs e)
        {
            // Set before any work so FormClosing cancels attempts to close while decrypting or
            // restoring.
            m_isRestore = true;
            ControlEnable(false);
            try
            {
                // The name has one-second resolution and is created under the settings folder.
                m_temppath = Path.Combine(m_data.PC.DEFAULT_SETTINGPATH, DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");

                #region 復号

                RestoreStatus(enRestoreStatus.Decryption);
                if (!Decrypt())
                {
                    RestoreStatus(enRestoreStatus.Error);
                    m_msg.MessageShowDefault1(this, "バックアップファイルを読み込めませんでした。", "バックアップファイルの確認と復元", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                #endregion

                #region バックアップセットの選択

                // With several sets the user picks one. Cancelling, or a FileNo of 0, cleans up
                // and closes; m_isRestore is cleared first, otherwise FormClosing would cancel
                // that Close.
                if (m_tb.Rows.Count > 1)
                {
                    using (frmDBManagement _frm = new frmDBManagement())
                    {
                        _frm.Tb = m_tb;
                        if (_frm.ShowDialog(this) != DialogResult.OK || _frm.FileNo == 0)
                        {
                            DeleteTempFile();
                            m_isRestore = false;
                            Close();
                            return;
                        }
                        m_fileno = _frm.FileNo;
                    }
                }
                else
                {
                    // This branch has exactly one row, because Decrypt returns false when m_tb is
                    // empty.
                    m_fileno = Convert.ToInt32(m_tb.Rows[0]["Position"]);
                }
                BackupPeriodDisplay();

                #endregion

                #region バックアップ用データベースへ復元

                RestoreStatus(enRestoreStatus.Restore);
                // The set is restored into the backup database here, so its settings can be read
                // without touching the live database.
                if (!Restore(true))
                {
                    RestoreStatus(enRestoreStatus.Error);
                    m_msg.MessageShowDefault1(this, "バックアップファイルを読み込めませんでした。", "バックアップファイルの確認と復元", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                #endregion

                #region 内容表示

                using (LogDataDb db = new LogDataDb())
                {
                    db.DbType = LogDataDb.DATABASETYPE.BACKUP;
                    db.GetALLSettingData();
                    GlobalData data = db.Data;

                    Pc2Display(data.PC, data.Group, data.Graphic);
                    PCSettingDisplay(data.PC);
                    SecurityDisplay(data.Security);
                    UserDisplay(data.PC, data.Security.UserLockNum);
                }

                RestoreStatus(enRestoreStatus.Display);
                // The restore button is enabled only after the contents display without error; on
                // failure only the close button comes back.
                toolbtnRestore.Enabled = true;

                #endregion
            }
            catch (Exception ex)
            {
                RestoreStatus(enRestoreStatus.Error);
                m_debug.DebugLog("frmDBRestore_Shown", ex);
            }
            finally
            {
                // The finally block also runs on each early return above, so the temp file never
                // outlives this handler; the restore button decrypts again for that reason.
                m_isRestore = false;
                DeleteTempFile();
                toolbtnClose.Enabled = true;
            }
        }

        /// <summary>
        /// 復元
        /// </summary>
        private void toolbtnRestore_Click(object sender, EventArgs e)
        {
            // Button2 makes "No" the default answer.
            if (m_msg.MessageShow(this,
                                  "表示しているバックアップの内容で復元します。\r\n復元後、アプリケーションを再起動しますがよろしいですか？",
                                  "バックアップファイルの確認と復元",
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question,
                                  MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            m_isRestore = true;
            ControlEnable(false);
            // The menu's system is stopped before the live database is overwritten, and on failure
            // it is restarted below.
            p_MenuForm.StopSystem();

            bool isok = false;
            try
            {
                // A new temp path is needed because Shown deleted its decrypted file.
                m_temppath = Path.Combine(m_data.PC.DEFAULT_SETTINGPATH, DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");

                // 復号時にバックアップ用データベースは削除される
                RestoreStatus(enRestoreStatus.Decryption);
                if (Decrypt())
                {
                    RestoreStatus(enRestoreStatus.Restore);
                    // false targets the live database, using the same m_fileno chosen in Shown.
                    isok = Restore(false);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("toolbtnRestore_Click", ex);
            }
            finally
            {
                DeleteTempFile();
                m_isRestore = false;
            }

            if (!isok)
            {
                RestoreStatus(enRestoreStatus.Error);
                // The system is resumed only on failure; on success the menu restarts the
                // application after the dialog returns OK.
                p_MenuForm.StartSystem();
                m_msg.MessageShowDefault1(this, "復元できませんでした。", "バックアップファイルの確認と復元", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                toolbtnClose.Enabled = true;
                return;
            }

            RestoreStatus(enRestoreStatus.Completion);
            using (LogDataDb ldb = new LogDataDb())
            {
                // The history records the source file and the set number that was restored.
                ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName,
                    "バックアップファイルの確認と復元", "バックアップファイルからの復元",
                    m_data.User.Comment,
                    "[復元したファイルパス]\r\n" + m_path + "\r\n[バックアップ順]\r\n" + m_fileno.ToString());
            }
            m_msg.MessageShowDefault1(this, "復元を完了しました。\r\nアプリケーションを再起動します。", "バックアップファイルの確認と復元", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Setting DialogResult closes the modal form, and FormClosing then skips dropping the
            // backup database.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void toolbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 処理中は閉じない。閉じるときは確認用に復元したデータベースを削除する
        /// </summary>
        private void frmDBRestore_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels every close request while work is running, including the menu's close-all.
            if (m_isRestore)
            {
                e.Cancel = true;
                return;
            }
            if (DialogResult != DialogResult.OK)
            {
                // The backup database is dropped on every close except one that follows a
                // successful restore.
                DeleteDB(true);
            }
        }

        /// <summary>
        /// 開始・終了日時の変更
        /// </summary>
        private void dtStart_ValueChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        /// <summary>
        /// 開始・終了時刻の変更
        /// </summary>
        private void ucTime_SelectedChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        /// <summary>
        /// 復元の進捗(STATS)
        /// </summary>
        private void OnSqlConnectInfoMassage(object sender, SqlInfoMessageEventArgs e, int percent)
        {
            // BeginInvoke needs a window handle, so progress that arrives before the handle exists
            // is dropped.
            if (!IsHandleCreated)
            {
                return;
            }
            // The callback may run off the UI thread, so the bar update is queued to the UI
            // thread.
            BeginInvoke(new MethodInvoker(delegate ()
            {
                // Out-of-range percentages are skipped, because ProgressBar.Value throws outside
                // Minimum..Maximum.
                if (percent >= progbar.Minimum && percent <= progbar.Maximum)
                {
                    progbar.Value = percent;
                }
            }));
        }

        #endregion

        #region メソッド

        /// <summary>
        /// バックアップファイルを一時ファイルへ復号し、バックアップセット一覧を読む
        /// </summary>
        /// <returns>成功:true</returns>
        private bool Decrypt()
        {
            int iwhile = 0;
            try
            {
                FileInfo info = new FileInfo(m_path);
                // The bar counts kilobytes, e.g. a 10,485,760-byte file gives 10240. A missing or
                // unreadable file leaves 0, which becomes a Maximum of 1.
                iwhile = Convert.ToInt32(info.Length / 1024); //KByte
            }
            catch (Exception) { };
            progbar.Maximum = Math.Max(iwhile, 1);
            progbar.Value = 0;

            // A fresh empty table means rows from an earlier call cannot be mistaken for success.
            m_tb = new DataTable();
            m_IsDecrypt = true;
            Thread th = new Thread(new ParameterizedThreadStart(DecryptFileDB));
            th.IsBackground = true;
            // The worker receives the destination temp path first, then the source backup file.
            th.Start(new object[] { m_temppath, m_path });

            // The loop ends only when m_IsDecrypt is cleared somewhere else. DoEvents keeps the
            // form responsive, and the 10 ms sleep limits polling.
            while (m_IsDecrypt)
            {
                Application.DoEvents();

                // m_common.Count is converted to kilobytes to match the Maximum set above; the bar
                // is not updated once it passes Maximum.
                int i = Convert.ToInt32(m_common.Count / 1024);
                if (i <= progbar.Maximum)
                {
                    progbar.Value = i;
                }

                // The menu's user timeout stamp is refreshed on each pass, so a long wait does not
                // count as idle time.
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                Thread.Sleep(10);
            }
            progbar.Value = progbar.Maximum;

            // 復号とヘッダの読み込みができた場合のみバックアップセットがある
            return m_tb.Rows.Count > 0;
        }

        /// <summary>
        /// 復号した一時ファイルから選択したバックアップセットを復元する
        /// </summary>
        /// <param name="isbackup">true:バックアップ用データベース false:運用データベース</param>
        /// <returns>成功:true</returns>
        private bool Restore(bool isbackup)
        {
            // The restore reports a percentage, so the scale is 0 to 100 here rather than
            // kilobytes.
            progbar.Maximum = 100;
            progbar.Value = 0;

            // Cleared before the worker starts, so a worker that ends without success yields
            // false.
            m_IsRestoreOK = false;
            m_IsRestoreBak = true;
            Thread th = new Thread(new ParameterizedThreadStart(RestoreDB));
            th.IsBackground = true;
            th.Start(new object[] { m_temppath, isbackup, m_fileno });

            // Same waiting pattern as Decrypt, ending when m_IsRestoreBak is cleared.
            while (m_IsRestoreBak)
            {
                Application.DoEvents();
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                Thread.Sleep(10);
            }
            progbar.Value = progbar.Maximum;

            return m_IsRestoreOK;
        }

        /// <summary>
        /// データベースの削除
        /// </summary>
        /// <param name="isbackup">true:バックアップ用データベース(MD8Eth_bak) false:運用データベース(MD8Eth)</param>
        private void DeleteDB(bool isbackup)
        {
            string dbname = isbackup ? LogDataDb.SQLSERVERDATABASE_BACKUP : "MD8Eth";
            // Closing brackets are doubled for a bracket-quoted identifier, e.g. a]b becomes
            // [a]]b].
            string quoted = "[" + dbname.Replace("]", "]]") + "]";

            try
            {
                // 自プロセスのプール中の接続も削除の妨げになるので解放する
                SqlConnection.ClearAllPools();

                using (LogDataDb db = new LogDataDb())
                using (SqlConnection cn = new SqlConnection(db.ConnectionInstance(dbname)))
                {
                    cn.Open();

                    // DB_ID returns NULL for a database that does not exist, so a missing database
                    // is a silent no-op.
                    SqlCommand cmd = new SqlCommand("SELECT DB_ID(@dbname)", cn);
                    cmd.Parameters.AddWithValue("@dbname", dbname);
                    object id = cmd.ExecuteScalar();
                    if (id == null || id == DBNull.Value)
                    {
                        return;
                    }

                    // 接続中のセッションを切ってから削除する
                    cmd = new SqlCommand("ALTER DATABASE " + quoted + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE", cn);
                    // A CommandTimeout of 0 means no limit, since rolling back other sessions can
                    // take a long time.
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();

                    cmd = new SqlCommand("DROP DATABASE " + quoted, cn);
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so callers cannot tell whether the drop happened.
                m_debug.DebugLog("DeleteDB", ex);
            }
        }

        /// <summary>
        /// 一時ファイルの削除
        /// </summary>
        private void DeleteTempFile()
        {
            try
            {
                // An empty path or an already deleted file is skipped, so the repeated calls in
                // the finally blocks are harmless.
                if (m_temppath != string.Empty && File.Exists(m_temppath))
                {
                    File.Delete(m_temppath);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteTempFile", ex);
            }
        }

        /// <summary>
        /// 選択したバックアップセットの開始・終了日時を表示する
        /// </summary>
        private void BackupPeriodDisplay()
        {
            DataRow[] rows = m_tb.Select();
            for (int i = 0; i < rows.Length; i++)
            {
                // Only the row whose Position equals the chosen set is used.
                if (Convert.ToInt32(rows[i]["Position"]) != m_fileno)
                {
                    continue;
                }
                // Each column and value is checked, so a missing or null date leaves that side of
                // the period unchanged.
                if (m_tb.Columns.Contains("BackupStartDate") && rows[i]["BackupStartDate"] != DBNull.Value)
                {
                    DateTime dt = Convert.ToDateTime(rows[i]["BackupStartDate"]);
                    dtStart.Value = dt.Date;
                    ucStartTime.cmbHour.Text = dt.ToString("HH");
                    ucStartTime.cmbMin.Text = dt.ToString("mm");
                }
                if (m_tb.Columns.Contains("BackupFinishDate") && rows[i]["BackupFinishDate"] != DBNull.Value)
                {
                    DateTime dt = Convert.ToDateTime(rows[i]["BackupFinishDate"]);
                    dtEnd.Value = dt.Date;
                    ucEndTime.cmbHour.Text = dt.ToString("HH");
                    ucEndTime.cmbMin.Text = dt.ToString("mm");
                }
                // Stops after the first matching row.
                break;
            }
        }

        /// <summary>
        /// PC設定の表示
        /// </summary>
        private void PCSettingDisplay(PCData pc)
        {
            ParentControlEnableTrue(dgvPCSetting);
            // The grid is cleared first, so showing it again does not duplicate rows.
            dgvPCSetting.Rows.Clear();

            dgvPCSetting.Rows.Add("収録データ収集周期", pc.LogCycle);
            dgvPCSetting.Rows.Add("警報フラッシング", pc.IsWarningFlush ? "有効" : "無効");
            dgvPCSetting.Rows.Add("警報サウンド", pc.IsWarningSound ? "有効" : "無効");
            dgvPCSetting.Rows.Add("警報メール", pc.IsWarningMail ? "有効" : "無効");
            dgvPCSetting.Rows.Add("収録データ欠損警報数", pc.DataLoss.ToString());
            dgvPCSetting.Rows.Add("SMTPサーバー名", pc.SmtpServer);
            dgvPCSetting.Rows.Add("送信電子メールアドレス", pc.FromAddress);
            dgvPCSetting.Rows.Add("CSV自動保存", pc.IsCSVAuto ? "保存する　" + pc.CsvAutoPath : "保存しない");
            dgvPCSetting.Rows.Add("自動バックアップ", pc.BackUp);
            dgvPCSetting.Rows.Add("自動バックアップフォルダ", pc.BackUpPath);
            dgvPCSetting.Rows.Add("FTP送信", pc.IsFTP ? "送信する　" + pc.FTPServer + "　" + FTPIntervalString(pc.FTPInterval) : "送信しない");
            dgvPCSetting.Rows.Add("HTMLファイル保存", pc.IsHTML ? "保存する　" + pc.HTMLPath : "保存しない");

            dgvPCSetting.ClearSelection();
        }

        /// <summary>
        /// 操作の有効・無効
        /// </summary>
        private void ControlEnable(bool enable)
        {
            toolbtnRestore.Enabled = enable;
            toolbtnClose.Enabled = enable;
        }

        /// <summary>
        /// 復元状態表示
        /// </summary>
        private void RestoreStatus(enRestoreStatus index)
        {
            switch (index)
            {
                case enRestoreStatus.Decryption:
                    // StopWatch runs in every state; only Decryption and Restore start it again,
                    // with 500.
                    lblStatus.StopWatch();
                    lblStatus.Text = "ファイル復号中";
                    lblStatus.ProgressText = "ファイル復号中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.BackColor = Color.Orange;
                    lblStatus.StartWatch(500);
                    break;

                case enRestoreStatus.Restore:
                    lblStatus.StopWatch();
                    lblStatus.Text = "データベース復元中";
                    lblStatus.ProgressText = "データベース復元中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.BackColor = Color.Orange;
                    lblStatus.StartWatch(500);
                    break;

                case enRestoreStatus.Display:
                    lblStatus.StopWatch();
                    lblStatus.Text = "バックアップファイルの内容を表示しています";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;

                case enRestoreStatus.Completion:
                    lblStatus.StopWatch();
                    lblStatus.Text = "復元を完了しました";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;

                case enRestoreStatus.Error:
                    lblStatus.StopWatch();
                    lblStatus.Text = "バックアップファイルを読み込めませんでした";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.BackColor = Color.Yellow;
                    break;
            }
        }

        #endregion
    }
}

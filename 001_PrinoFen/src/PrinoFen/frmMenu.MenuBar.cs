/*
 * These are the menu bar and key handlers of the partial frmMenu form. Most menu clicks follow one
 * pattern. If the child form held in m_frm is already visible, it is brought forward. Otherwise a
 * new one is built, given the shared m_data, m_dbthread and this form as p_MenuForm, and shown
 * modal or modeless. LoginForm drives permissions: it records the logout, closes every child form
 * through AllFormClose, and runs the login dialog. It then locks the menus or applies the user's
 * Auth level through UserAuthLock. Two graphic monitor processes are tracked in fields that their
 * Exited handlers clear and pass on to an open PC setting form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.IO.Compression;
using System.Diagnostics;
using System.Data.SqlClient;

namespace PrinoFen
{
    public partial class frmMenu : ctl.BaseForm
    {
        /// <summary>
        /// Runs when the graphic monitor process exits. It unhooks itself from that process, drops
        /// the field, and reloads graphic data into the shared m_data. If the PC setting form is
        /// open, it passes the cleared field on so that form no longer holds the ended process.
        /// </summary>
        public void GraphicMonitorProcess_Exited(object sender, EventArgs e)
        {
            Process process = sender as Process;
            process.Exited -= new EventHandler(GraphicMonitorProcess_Exited);
            m_GraphicMonitorProcess = null;

            // The shared m_data is attached to Data before ReadGraphicData is called.
            LogDataDb db = new LogDataDb();
            db.Data = m_data;
            db.ReadGraphicData();

            if (m_frmPCSetting.Visible)
            {
                // The field was set to null a few lines above, so the setting form receives null
                // here.
                m_frmPCSetting.GraphicMonitorBaseProcess = m_GraphicMonitorProcess;
            }

        }

        /// <summary>
        /// Runs when the graphic monitor designer process exits. It clears the kind-0 graphic user
        /// records, drops the field, reloads graphic data, clears the designer notice, and
        /// refreshes an open PC setting form.
        /// </summary>
        public void Process_Exited(object sender, EventArgs e)
        {
            Process process = sender as Process;
            process.Exited -= new EventHandler(Process_Exited);
            m_GraphicMonitorDesignerProcess = null;

            LogDataDb db = new LogDataDb();
            // Argument 0 matches the GraphicUserRead(0) call in LoginForm. Once these records are
            // gone, a later login finds no designer owner.
            db.GraphicUserDelete(0);
            db.Data = m_data;
            db.ReadGraphicData();
            // Clears the "designer running under user ..." notice that LoginForm may have set.
            // Exited is raised off the UI thread, so the status bar is updated through BeginInvoke.
            BeginInvoke(new MethodInvoker(delegate() { statusgraphic.Text = string.Empty; }));

            if (m_frmPCSetting.Visible)
            {
                // The setting form receives the now-null designer field so it does not keep the
                // ended process.
                m_frmPCSetting.GraphicMonitorDesignerProcess = m_GraphicMonitorDesignerProcess;
                
                // The refresh is queued on the setting form's own thread, for the same reason as
                // the status bar update. It uses m_data.Graphic, which was just reloaded above.
                m_frmPCSetting.BeginInvoke(new MethodInvoker(delegate() {
                    m_frmPCSetting.GraphicMonitorControl(m_data.Graphic);
                }));
            }

        }

        /// <summary>
        /// Keeps a single report form. A visible one is focused and restored from minimized.
        /// Otherwise a new frmReport is shown modally, owned by this form.
        /// </summary>
        private void 日報月報出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(m_frm.Report.Visible)
            {
                m_frm.Report.Focus();
                m_frm.Report.WindowState = FormWindowState.Normal;
                return;
            }
            m_frm.Report = new frmReport();
            m_frm.Report.p_data = m_data;
            m_frm.Report.p_MenuForm = this;
            m_frm.Report.ShowDialog(this);
        }

        /// <summary>
        /// Keeps a single CSV export form, shown modeless. The visible case is handled the same way
        /// as the report form.
        /// </summary>
        private void CSV出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (m_frm.CsvExport.Visible)
            {
                m_frm.CsvExport.Focus();
                m_frm.CsvExport.WindowState = FormWindowState.Normal;
                return;
            }
            m_frm.CsvExport = new frmCsvExport();
            m_frm.CsvExport.p_data = m_data;
            m_frm.CsvExport.p_MenuForm = this;
            m_frm.CsvExport.Show();
        }

        /// <summary>
        /// Also called from outside this form to switch the CSV export item. UserAuthLock and
        /// UserALLLockorUnlock set the same item, so the next login or lock replaces whatever was
        /// set here.
        /// </summary>
        public void CSVMenuEnable(bool isenable)
        {
            this.CSV出力ToolStripMenuItem.Enabled = isenable;
        }

        /// <summary>
        /// Keeps a single trend graph form, opened in NORMAL view mode. It receives the current
        /// Esignature form along with the shared data and DB thread.
        /// </summary>
        private void トレンドグラフToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(m_frm.TrendGraph.Visible)
            {
                m_frm.TrendGraph.Focus();
                m_frm.TrendGraph.WindowState = FormWindowState.Normal;

                return;
            }
            // Only this handler disposes the previous hidden instance before replacing it. For
            // that, m_frm.TrendGraph must already hold a form.
            m_frm.TrendGraph.Dispose();
            m_frm.TrendGraph = new frmGraph();
            m_frm.TrendGraph.p_IsViewMode = ucGraph.ViewMode.NORMAL;
            m_frm.TrendGraph.p_data = m_data;
            m_frm.TrendGraph.p_DBThread = m_dbthread;
            m_frm.TrendGraph.EsignatureForm = m_frm.Esignature;
            m_frm.TrendGraph.p_MenuForm = this;
            m_frm.TrendGraph.Show();

        }

        /// <summary>
        /// Keeps a single electronic record and signature form, shown modeless with the DB thread
        /// attached.
        /// </summary>
        private void 電子記録署名ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.Esignature.Visible)
            {
                m_frm.Esignature.Focus();
                m_frm.Esignature.WindowState = FormWindowState.Normal;
                return;
            }
            m_frm.Esignature = new frmEsignature();
            m_frm.Esignature.p_data = m_data;
            m_frm.Esignature.p_DBThread = m_dbthread;
            m_frm.Esignature.p_MenuForm = this;
            m_frm.Esignature.Show();
        }

        /// <summary>
        /// Export form is shown modally. A visible instance is only focused; its window state is
        /// left unchanged.
        /// </summary>
        private void 収録データファイルの分割ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.Export.Visible)
            {
                m_frm.Export.Focus();
                return;
            }
            m_frm.Export = new frmExport();
            m_frm.Export.p_MenuForm = this;
            m_frm.Export.p_data = m_data;
            m_frm.Export.p_DBThread = m_dbthread;
            m_frm.Export.ShowDialog();
        }

        /// <summary>
        /// Import opens only after both the disk check and the SQL DB check pass. Each check
        /// receives this form and true, and a false result stops the handler. Unlike export, no
        /// visible check is made, so a new form is built on every call.
        /// </summary>
        private void 収録データファイルの結合IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!HardDiskCheckMessage(this, true, "収録データファイルの結合ができません。\r\n\r\n")) return;
            if (!SQLDBCheck(this, true)) return;
            m_frm.Import = new frmImport();
            m_frm.Import.p_MenuForm = this;
            m_frm.Import.p_data = m_data;
            m_frm.Import.p_DBThread = m_dbthread;
            m_frm.Import.ShowDialog();
        }

        /// <summary>
        /// Runs three guards in order before opening the backup form: the backup file must exist
        /// under PC.BackUpPath, the disk check must pass, and no automatic backup may be running.
        /// Only then is frmDBBackUp opened with p_isAutoManual false.
        /// </summary>
        private void 自動システムバックアップファイルの出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!File.Exists(m_data.PC.BackUpPath + "\\MD8SecurityEth.bak"))
            {
                m_msg.MessageShowDefault1(this, "自動システムバックアップ出力ファイルが存在しません。", "自動システムバックアップファイルの出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!HardDiskCheckMessage(this, true, "自動システムバックアップ出力ファイルができません。\r\n\r\n"))
            {
                return;
            }

            if (p_IsBackUpAuto)
            {
                m_msg.MessageShowDefault1(this, "自動システムバックアップ中のため出力できません。", "自動システムバックアップファイルの出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            m_frm.DBBackUp = new frmDBBackUp();
            m_frm.DBBackUp.p_MenuForm = this;
            m_frm.DBBackUp.p_DBThread = m_dbthread;
            m_frm.DBBackUp.p_data = m_data;
            m_frm.DBBackUp.p_isAutoManual = false;
            m_frm.DBBackUp.ShowDialog();
        }

        /// <summary>
        /// Manual system backup checks only the disk before opening frmDBBackUp. Here
        /// p_isAutoManual is true, the opposite of the automatic-backup output handler.
        /// </summary>
        private void システムバックアップToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!HardDiskCheckMessage(this, true, "システムバックアップができません。\r\n\r\n")) return;
            m_frm.DBBackUp = new frmDBBackUp();
            m_frm.DBBackUp.p_MenuForm = this;
            m_frm.DBBackUp.p_data = m_data;
            m_frm.DBBackUp.p_isAutoManual = true;
            m_frm.DBBackUp.p_DBThread = m_dbthread;
            m_frm.DBBackUp.ShowDialog();
        }

        /// <summary>
        /// Any Auth value other than "管理者" returns silently, with no message.
        /// </summary>
        private void バックアップファイルの確認と復元ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_data.User.Auth != "管理者") return;

            if (!HardDiskCheckMessage(this, true, "バックアップファイルの確認と復元ができません。\r\n\r\n"))
            {
                return;
            }

            if (p_IsBackUpAuto)
            {
                m_msg.MessageShowDefault1(this, "自動システムバックアップ中のためバックアップファイルの確認と復元ができません。", "バックアップファイルの確認と復元", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Selection goes through the custom file dialog, limited to the .md8ebak extension.
            string backupPath = string.Empty;
            m_frm.File = new frmFileDialog();
            m_frm.File.IsReadWrite = true;
            m_frm.File.Title = "ファイルの選択";
            m_frm.File.Message = "MD8srアプリケーションソフトバックアップファイルの選択";
            m_frm.File.FileTypeMessage = "バックアップファイル";
            m_frm.File.Extention = ".md8ebak";
            m_frm.File.ShowDialog();
            backupPath = m_frm.File.FilePath;
            // An empty FilePath, as after cancelling the dialog, ends the handler.
            if (backupPath == string.Empty)
            {
                return;
            }

            // Free space required is twice the backup file's size. For example, a 300 MB backup
            // needs 600 MB free on the drive of DEFAULT_SETTINGPATH.
            long len = 0;
            FileInfo file = new FileInfo(backupPath);
            len = file.Length * 2;

            if (!IsSavePathCheck(m_data.PC.DEFAULT_SETTINGPATH, len))
            {
                // GetFormatSizeString receives the required byte count, the divisor 1024 and a
                // number pattern, and its result is inserted into the shortage message.
                string strGetSize = GetFormatSizeString(len, 1024, "#,##0.##");
                string msgText = "システムドライブの空き容量が足りません。\r\n" + strGetSize + "の空き容量が必要です。";

                m_msg.MessageShowDefault1(this, msgText, "バックアップファイルの確認と復元", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            m_frm.DBRetore = new frmDBRestore();
            m_frm.DBRetore.p_DBThread = m_dbthread;
            m_frm.DBRetore.p_Path = backupPath;
            m_frm.DBRetore.p_data = m_data;

            m_frm.DBRetore.p_MenuForm = this;
            // A restore confirmed with OK sets m_isRestart and turns off m_isautoreport before
            // Close, so the closing of this form sees both values.
            if (m_frm.DBRetore.ShowDialog() == DialogResult.OK)
            {
                m_isRestart = true;
                m_isautoreport = false;
                Close();
                return;
            }
        }

        /// <summary>
        /// Closes the menu form. This item is enabled only by UserALLLockorUnlock(true): each named
        /// user level and a failed login disable it.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Keeps a single operation history form. A visible one is restored before it is focused.
        /// </summary>
        private void 操作履歴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(m_frm.OperationSummary.Visible)
            {
                m_frm.OperationSummary.WindowState = FormWindowState.Normal;
                m_frm.OperationSummary.Focus();
                return;
            }
            m_frm.OperationSummary = new frmOpSummary();
            m_frm.OperationSummary.p_MenuForm = this;
            m_frm.OperationSummary.p_data = m_data;
            m_frm.OperationSummary.Show();
        }

        /// <summary>
        /// Status bar hint while the pointer is over the item; MouseLeave clears it through
        /// Status1Clear.
        /// </summary>
        private void 操作履歴ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "操作履歴を表示する";
        }

        private void 操作履歴ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        /// <summary>
        /// Keeps a single alarm history form, handled the same way as the operation history form.
        /// </summary>
        private void 警報履歴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.AlarmSummary.Visible)
            {
                m_frm.AlarmSummary.WindowState = FormWindowState.Normal;
                m_frm.AlarmSummary.Focus();
                return;
            }
            m_frm.AlarmSummary = new frmAlarmSummary();
            m_frm.AlarmSummary.p_data = m_data;
            m_frm.AlarmSummary.p_MenuForm = this;
            m_frm.AlarmSummary.Show();
        }

        private void 警報履歴ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "警報履歴を表示する";
        }

        private void 警報履歴ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        /// <summary>
        /// Logging out first checks whether any receiver is in a route change. If one is,
        /// ReturnTree is called once after the whole loop. Engineering mode is then switched off
        /// and the title refreshed before the login dialog opens.
        /// </summary>
        private void ログインアウトToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isroot = false;
            for (int i = 0; i < m_data.Receiver.Length; i++)
            {
                if (m_data.Receiver[i].IsRootChange)
                {
                    isroot = true;
                }
            }
            if (isroot)
            {
                ReturnTree();
            }
            m_data.PC.IsEngineering = false;
            Title();
            LoginForm(false);
        }

        /// <summary>
        /// Ends the current session and runs the login dialog. It is also reachable from outside,
        /// with islockout passed to the dialog's IsLockOut. On failure every menu is locked. On
        /// success, permissions, caption and tree data are set for the new user, and the designer
        /// window is shown again only to its owner.
        /// </summary>
        public void LoginForm(bool islockout)
        {
            // A logout is recorded, and the login record deleted, only when a user ID is present.
            // The first login after start passes through this when UserID is empty.
            if (m_data.User.UserID != string.Empty)
            {
                using (LogDataDb db = new LogDataDb())
                {
                    db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "ログイン/ログアウト", "ログアウト", "");
                    db.LoginDelete();
                }
            }

            // Clears any notice about another user running the designer before the next login can
            // set a new one.
            this.statusgraphic.Text = string.Empty;

            // Child forms are closed before the dialog so nothing from the previous user stays
            // open. The designer is only hidden, so its process keeps running across the login.
            AllFormClose();
            if (m_GraphicMonitorDesignerProcess != null)
            {
                m_GraphicMonitorDesignerProcess.HideMainWindow();
            }
            // The menu drops TopMost and the login dialog takes it, keeping the dialog in front.
            this.TopMost = false;
            m_frm.Login = new frmLogin();
            m_frm.Login.Activate();
            m_frm.Login.TopMost = true;
            m_frm.Login.p_data = m_data;
            m_frm.Login.p_MenuForm = this;
            m_frm.Login.IsLockOut = islockout;
            DialogResult result = m_frm.Login.ShowDialog();
            // The idle timer is restarted once the dialog returns. m_data is then replaced with
            // the dialog's p_data, which carries the user who logged in.
            m_dtUserTimeOut = DateTime.Now;
            m_data = m_frm.Login.p_data;
            m_frm.Login.Dispose();
            // Any result other than OK leaves everything disabled, including 終了 and the 操作 menu.
            // The caption then shows no user.
            if (result != DialogResult.OK)
            {
                UserALLLockorUnlock(false);
                終了ToolStripMenuItem.Enabled = false;
                this.操作ToolStripMenuItem.Enabled = false;
                this.ログインアウトToolStripMenuItem.Text = "ログイン";
                this.Text = "MD8srセキュリティ機能付きアプリケーションソフト Ethernet版" + m_strversion;
            }
            else
            {
                // When the designer is still running, its window is shown only to the user
                // recorded for it. Given rows for another user, the status bar names the first
                // row's user instead. With no rows, the window simply stays hidden.
                if (m_GraphicMonitorDesignerProcess != null)
                {
                    LogDataDb db = new LogDataDb();
                    bool goodUser = false;

                    DataTable dtGraphic;

                    dtGraphic = db.GraphicUserRead(0);
                    if (dtGraphic.Rows.Count > 0)
                    {
                        // Single quotes in the user ID are doubled for the DataTable.Select
                        // expression. For example, O'Neil becomes 'O''Neil'. A null ID is treated
                        // as empty.
                        if (dtGraphic.Select("種別 = 0 AND ユーザID = '" + (m_data.User.UserID ?? string.Empty).Replace("'", "''") + "'").Length != 0)
                        {
                            goodUser = true;
                        }
                        else
                        {
                            this.statusgraphic.Text = "ユーザID:" + dtGraphic.Rows[0]["ユーザID"].ToString() + " でグラフィックモニタデザイナが起動中です。";
                        }
                    }

                    if (goodUser)
                    {
                        m_GraphicMonitorDesignerProcess.ShowMainWindow();
                    }
                }

                // Applies the user's level. The caption then gets the user ID appended in 『』
                // brackets.
                UserAuthLock();
                this.操作ToolStripMenuItem.Enabled = true;
                this.ログインアウトToolStripMenuItem.Text = "ログアウト";
                this.Text = "MD8srセキュリティ機能付きアプリケーションソフト Ethernet版" + m_strversion + "  『" + m_data.User.UserID + "』";

                // The tree receives the new m_data. DoEvents lets pending messages run before
                // Activate brings the menu forward, and the idle timer is restarted once more.
                m_tree.p_data = m_data;
                Application.DoEvents();
                Activate();
                m_dtUserTimeOut = DateTime.Now;
            }
        }

        /// <summary>
        /// Closes message boxes by their titles, then each child form that is visible. Some forms
        /// are closed and disposed; others are only closed. Backup and restore forms stay open
        /// while p_IsBackUp or p_IsRestore is true, so a running job continues.
        /// </summary>
        private void AllFormClose()
        {
            m_msg.Close("無線経路設定");
            m_msg.Close("無線経路変更確認");
            m_msg.Close("無線経路保存時確認");
            m_msg.Close("確認");
            m_msg.Close("エンジニアリングモード");
            m_msg.Close(m_title);
            m_msg.Close("システムバックアップ");

            if (m_frm.DataRead.Visible)
            {
                m_frm.DataRead.Close();
            }
            if (m_frm.Security.Visible)
            {
                m_frm.Security.Close();
                m_frm.Security.Dispose();
            }
            if (m_frm.Version.Visible)
            {
                m_frm.Version.Close();
                m_frm.Version.Dispose();
            }
            if (m_frm.TrendGraph.Visible)
            {
                m_frm.TrendGraph.Close();
            }
            // The trend graph's preview form is checked on its own, after the graph form.
            if (m_frm.TrendGraph.PreviewForm.Visible)
            {
                m_frm.TrendGraph.PreviewForm.Close();
            }
            if (m_frm.Import.Visible)
            {
                m_frm.Import.Close();
                m_frm.Import.Dispose();
            }
            if (m_frm.Export.Visible)
            {
                m_frm.Export.Close();
                m_frm.Export.Dispose();
            }
            if (m_frm.File.Visible)
            {
                m_frm.File.Close();
                m_frm.File.Dispose();
            }
            if (m_frm.DBBackUp.Visible)
            {
                if (!m_frm.DBBackUp.p_IsBackUp)
                {
                        m_frm.DBBackUp.Close();
                        m_frm.DBBackUp.Dispose();
                }
            }
            if (m_frm.DBRetore.Visible)
            {
                if (!m_frm.DBRetore.p_IsRestore)
            {
                        m_frm.DBRetore.Close();
                        m_frm.DBRetore.Dispose();
                    }
            }
            if (m_frm.CsvExport.Visible)
            {
                m_frm.CsvExport.Close();
            }
            if (m_frm.OperationSummary.Visible)
            {
                m_frm.OperationSummary.Close();
            }
            if (m_frm.AlarmSummary.Visible)
            {
                m_frm.AlarmSummary.Close();
            }
            if (m_frm.ReceiverSummaryMail.Visible)
            {
                m_frm.ReceiverSummaryMail.Close();
                m_frm.ReceiverSummaryMail.Dispose();
            }
            if (m_frm.ReceiverSummaryClock.Visible)
            {
                m_frm.ReceiverSummaryClock.Close();
                m_frm.ReceiverSummaryClock.Dispose();
            }
            if (m_frmPCSetting.Visible)
            {
                m_frmPCSetting.Close();
                // The setting form's designer process reference is read back before Dispose, so
                // the process it may have started or replaced stays tracked here.
                m_GraphicMonitorDesignerProcess = m_frmPCSetting.GraphicMonitorDesignerProcess;
                m_frmPCSetting.Dispose();
            }
            if (m_frmReceiverSetting.Visible)
            {
                m_frmReceiverSetting.Close();
                m_frmReceiverSetting.Dispose();
            }
            if (m_frmTransmitter.Visible)
            {
                m_frmTransmitter.Close();
                m_frmTransmitter.Dispose();
            }
            if (m_frmTransmitterAll.Visible)
            {
                m_frmTransmitterAll.Close();
                m_frmTransmitterAll.Dispose();
            }
            if (m_frm.UserAccount.Visible)
            {
                m_frm.UserAccount.Close();
                m_frm.UserAccount.Dispose();
            }
            if (m_frm.Esignature.Visible)
            {
                m_frm.Esignature.Close();
                m_frm.Esignature.Dispose();
            }
            if (m_frm.Report.Visible)
            {
                m_frm.Report.ControlBox = true;
                m_frm.Report.Close();
                m_frm.Report.Dispose();
            }
            if (m_frm.DataRead.Visible && m_islogmanualcollected == false) m_frm.DataRead.Close();
            if (m_frm.Itiran.Visible) m_frm.Itiran.Close();
            if (m_frm.ElectricWaveRetry.Visible) m_frm.ElectricWaveRetry.Close();
            // The manual registration form and the Dummy form are tested only for null, not for
            // Visible, before being closed and disposed.
            if (m_frmTransmitterManualReg != null)
            {
                m_frmTransmitterManualReg.Close();
                m_frmTransmitterManualReg.Dispose();
            }
            if (m_frmManual != null)
            {
                if (m_frmManual.Visible)
                {
                    // IsCancel is set before Close, so the manual form is closing as cancelled.
                    m_frmManual.IsCancel = true;
                    m_frmManual.Close();
                    m_frmManual.Dispose();
                }
            }
            if (m_frm.Dummy != null)
            {
                m_frm.Dummy.Close();
                m_frm.Dummy.Dispose();
            }
        }

        /// <summary>
        /// Maps the Auth string to menu states. Levels 3 and 2 get identical settings: data views
        /// and outputs are enabled, while file split and merge, every backup and restore item,
        /// security and 終了 are disabled. Level 1 also loses collection, CSV, trend, report and
        /// e-signature. Any other value unlocks everything. btnWarning is changed only in that last
        /// case.
        /// </summary>
        private void UserAuthLock()
        {
            switch (m_data.User.Auth)
            {
                case "ユーザレベル3": //セキュア用管理者
                    this.一覧ToolStripMenuItem.Enabled = true;
                    this.収録データ収集DToolStripMenuItem.Enabled = true;
                    this.CSV出力ToolStripMenuItem.Enabled = true;
                    this.トレンドグラフToolStripMenuItem.Enabled = true;
                    this.日報月報出力ToolStripMenuItem.Enabled = true;
                    this.電子記録署名ToolStripMenuItem.Enabled = true;
                    this.収録データファイルの結合ToolStripMenuItem.Enabled = false;
                    this.収録データファイルの分割ToolStripMenuItem.Enabled = false;
                    this.自動システムバックアップファイルの出力ToolStripMenuItem.Enabled = false;
                    this.システムバックアップToolStripMenuItem.Enabled = false;
                    this.バックアップファイルの確認と復元ToolStripMenuItem.Enabled = false;
                    this.treeNetwork.Enabled = true;
                    this.lstRooting.Enabled = true;
                    this.ユーザ管理ToolStripMenuItem.Enabled = true;
                    this.履歴ToolStripMenuItem.Enabled = true;
                    this.操作履歴ToolStripMenuItem.Enabled = true;
                    this.警報履歴ToolStripMenuItem.Enabled = true;
                    this.セキュリティToolStripMenuItem.Enabled = false;
                    if (m_frm.DataRead.Visible) m_frm.DataRead.p_CancelButton = true;
                    this.終了ToolStripMenuItem.Enabled = false;
                    break;
                case "ユーザレベル2": //管理者
                    this.一覧ToolStripMenuItem.Enabled = true;
                    this.収録データ収集DToolStripMenuItem.Enabled = true;
                    this.CSV出力ToolStripMenuItem.Enabled = true;
                    this.トレンドグラフToolStripMenuItem.Enabled = true;
                    this.日報月報出力ToolStripMenuItem.Enabled = true;
                    this.電子記録署名ToolStripMenuItem.Enabled = true;
                    this.収録データファイルの結合ToolStripMenuItem.Enabled = false;
                    this.収録データファイルの分割ToolStripMenuItem.Enabled = false;
                    this.自動システムバックアップファイルの出力ToolStripMenuItem.Enabled = false;
                    this.システムバックアップToolStripMenuItem.Enabled = false;
                    this.バックアップファイルの確認と復元ToolStripMenuItem.Enabled = false;
                    this.treeNetwork.Enabled = true;
                    this.lstRooting.Enabled = true;
                    this.ユーザ管理ToolStripMenuItem.Enabled = true;
                    this.履歴ToolStripMenuItem.Enabled = true;
                    this.操作履歴ToolStripMenuItem.Enabled = true;
                    this.警報履歴ToolStripMenuItem.Enabled = true;
                    this.セキュリティToolStripMenuItem.Enabled = false;
                    if (m_frm.DataRead.Visible) m_frm.DataRead.p_CancelButton = true;
                    this.終了ToolStripMenuItem.Enabled = false;
                    break;
                case "ユーザレベル1": //一般ユーザ
                    this.一覧ToolStripMenuItem.Enabled = true;
                    this.収録データ収集DToolStripMenuItem.Enabled = false;
                    this.CSV出力ToolStripMenuItem.Enabled = false;
                    this.トレンドグラフToolStripMenuItem.Enabled = false;
                    this.日報月報出力ToolStripMenuItem.Enabled = false;
                    this.電子記録署名ToolStripMenuItem.Enabled = false;
                    this.収録データファイルの結合ToolStripMenuItem.Enabled = false;
                    this.収録データファイルの分割ToolStripMenuItem.Enabled = false;
                    this.自動システムバックアップファイルの出力ToolStripMenuItem.Enabled = false;
                    this.システムバックアップToolStripMenuItem.Enabled = false;
                    this.バックアップファイルの確認と復元ToolStripMenuItem.Enabled = false;
                    this.treeNetwork.Enabled = true;
                    this.lstRooting.Enabled = true;
                    this.ユーザ管理ToolStripMenuItem.Enabled = true;
                    this.履歴ToolStripMenuItem.Enabled = true;
                    this.操作履歴ToolStripMenuItem.Enabled = true;
                    this.警報履歴ToolStripMenuItem.Enabled = true;
                    this.セキュリティToolStripMenuItem.Enabled = false;
                    // For a level 1 user, an open data read form is also stopped from reading, and
                    // its cancel button is turned off.
                    if (m_frm.DataRead.Visible)
                    {
                        m_frm.DataRead.p_DataRead = false;
                        m_frm.DataRead.p_CancelButton = false;
                    }
                    this.終了ToolStripMenuItem.Enabled = false;
                    break;
                default:
                    UserALLLockorUnlock(true);
                    if (m_frm.DataRead.Visible) m_frm.DataRead.p_CancelButton = true;
                    break;
            }
        }



        /// <summary>
        /// Sets nearly every menu item and the tree, routing list and warning button to one state.
        /// The report, operation history and alarm history items are not touched here.
        /// </summary>
        private void UserALLLockorUnlock(bool isenable)
        {
            this.一覧ToolStripMenuItem.Enabled = isenable;
            this.収録データ収集DToolStripMenuItem.Enabled = isenable;
            this.CSV出力ToolStripMenuItem.Enabled = isenable;
            this.トレンドグラフToolStripMenuItem.Enabled = isenable;
            this.電子記録署名ToolStripMenuItem.Enabled = isenable;
            // Split, merge, system backup and restore change only when no manual or automatic log
            // collection, CSV write or graph print is running. During such work they keep their
            // current state.
            if (!m_islogmanualcollected && !m_islogautocollected && !m_iscsvwrite && !m_isgraphprint)
            {
                this.収録データファイルの分割ToolStripMenuItem.Enabled = isenable;
                this.収録データファイルの結合ToolStripMenuItem.Enabled = isenable;
                this.システムバックアップToolStripMenuItem.Enabled = isenable;
                this.バックアップファイルの確認と復元ToolStripMenuItem.Enabled = isenable;
            }
            this.自動システムバックアップファイルの出力ToolStripMenuItem.Enabled = isenable;
            this.履歴ToolStripMenuItem.Enabled = isenable;
            this.ユーザ管理ToolStripMenuItem.Enabled = isenable;
            this.treeNetwork.Enabled = isenable;
            this.lstRooting.Enabled = isenable;
            btnWarning.Enabled = isenable;
            this.セキュリティToolStripMenuItem.Enabled = isenable;
            this.終了ToolStripMenuItem.Enabled = isenable;
        }

        /// <summary>
        /// Reloads the user table into PC.TbUser before the modal dialog opens, and records the
        /// Auth value first. If the dialog changes the logged-in user's level, all child forms are
        /// closed and the permissions are applied again. The title is refreshed in either case.
        /// </summary>
        private void ユーザ管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string userauth = string.Empty;
            m_frm.UserAccount = new frmUserAccount();
            userauth = m_data.User.Auth;
            m_frm.UserAccount.p_data = m_data;
            using (LogDataDb db = new LogDataDb())
            {
                m_data.PC.TbUser = db.ReadUserData();
            }
            m_frm.UserAccount.p_MenuForm = this;

            m_frm.UserAccount.ShowDialog(this);
            if (m_data.User.Auth != userauth)
            {
                AllFormClose();
                UserAuthLock();
            }
            Title();
        }

        /// <summary>
        /// Opens the security settings modally, owned by this form, and builds a new instance each
        /// time.
        /// </summary>
        private void セキュリティToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_frm.Security = new frmSecurity();
            m_frm.Security.p_MenuForm = this;
            m_frm.Security.p_data = m_data;
            m_frm.Security.ShowDialog(this);
        }

        /// <summary>
        /// Opens MD8App.pdf from Environment.CurrentDirectory, which is the process working
        /// directory rather than always the program folder. Any exception from Start, such as a
        /// missing file or no associated viewer, is answered with a message box.
        /// </summary>
        private void 取扱説明書の表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (System.Diagnostics.Process process = new System.Diagnostics.Process())
            {
                string curDir = System.Environment.CurrentDirectory;
                process.StartInfo.FileName = curDir + "/MD8App.pdf";

                try
                {
                    process.Start();
                }
                catch (Exception)
                {
                    MessageBox.Show("取扱説明書が開けません!\r\nファイルが既定の場所に存在しないか、\r\nAcrobatReaderのインストールが必要です。", m_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }


        /// <summary>
        /// Version information is rebuilt on each call and shown modally.
        /// </summary>
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_frm.Version = new frmVersion();
            m_frm.Version.p_MenuForm = this;
            m_frm.Version.p_data = m_data;
            m_frm.Version.ShowDialog();
        }

        /// <summary>
        /// While m_iskey is set, keys are ignored. Shift+Alt+E asks to toggle engineering mode,
        /// which shows or hides the log output item and its separator. Open history and data read
        /// forms are then updated, and the title is refreshed even when the answer is No. In
        /// engineering mode, Ctrl+Alt+8 opens a single electric wave retry form.
        /// </summary>
        private void frmMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_iskey) { return; }
            if (e.KeyCode == Keys.E && e.Shift && e.Alt)
            {
                if (m_data.PC.IsEngineering == false)
                {
                    if (m_msg.MessageShow(this, "エンジニアリングモードに変更しますか？", "エンジニアリングモード", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        m_data.PC.IsEngineering = true;
                        toolStripSeparator18.Visible = true;
                        this.ログ出力ToolStripMenuItem.Visible = true;
                    }
                }
                else
                {
                    if (m_msg.MessageShow(this, "通常モードに変更しますか？", "エンジニアリングモード", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        m_data.PC.IsEngineering = false;
                        toolStripSeparator18.Visible = false;
                        this.ログ出力ToolStripMenuItem.Visible = false;
                    }
                }
                if (m_frm.AlarmSummary.Visible)
                {
                    m_frm.AlarmSummary.VisibleControl(m_data.PC.IsEngineering);
                }
                if (m_frm.OperationSummary.Visible)
                {
                    m_frm.OperationSummary.VisibleControl(m_data.PC.IsEngineering);
                }
                if (m_frm.DataRead.Visible) m_frm.DataRead.VisibleControl(m_data.PC.IsEngineering);
                Title();
            }
            if (m_data.PC.IsEngineering)
            {
                if (e.KeyCode == Keys.D8 && e.Control && e.Alt)
                {
                    if (m_frm.ElectricWaveRetry.Visible)
                    {
                        m_frm.ElectricWaveRetry.Focus();
                        m_frm.ElectricWaveRetry.WindowState = FormWindowState.Normal;
                        return;
                    }
                    // m_iskey is held during creation and Show, so key events raised during that
                    // time cannot open a second form.
                    m_iskey = true;
                    m_frm.ElectricWaveRetry = new frmElectricWaveRetry();
                    m_frm.ElectricWaveRetry.p_MenuForm = this;
                    m_frm.ElectricWaveRetry.p_data = m_data;
                    m_frm.ElectricWaveRetry.Show();
                    m_iskey = false;
                }
            }
        }



        private void Modbus出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void モニタリングデータ取得ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }




        private void 送信器手動登録ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 警報データテキストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 警報出力に渡す警報データテキスト画面を表示する
            if (m_frm.Warning.IsDisposed) m_frm.Warning = new frmWarning();
            // A form that is hidden but not disposed is reused with its existing state.
            m_frm.Warning.p_MenuForm = this;
            m_frm.Warning.Show();
        }

        private void 送信メールテキストToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a new log data text form on every click, with no check for an open one.
        /// </summary>
        private void 収録データテキストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogDataText logdatatext = new frmLogDataText();
            logdatatext.p_MenuForm = this;
            logdatatext.p_data = m_data;
            logdatatext.Show();
        }
        public void DebugLogData(TransmitterData transmitter)
        {

        }

        private void リセットToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 通信トリガ監視ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        public void DebugFlagCheck()
        {

        }

        private void SQLServerDb手動保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 履歴一括追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Manual save of electronic records to SQL Server, shown modally, with a new instance each
        /// time.
        /// </summary>
        private void SQLServer電子記録保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmManualSaveEleRecord saveelerecord = new frmManualSaveEleRecord();
            saveelerecord.p_MenuForm = this;
            saveelerecord.p_data = m_data;
            saveelerecord.ShowDialog();
        }

        /// <summary>
        /// Sets the PC context menu each time it opens. Automatic collection is always enabled. The
        /// receiver registration items are enabled only when broadcast auto registration is not
        /// running; otherwise they keep their current state. Any receiver in a route change then
        /// disables PC settings and both registration items.
        /// </summary>
        private void cmsPC_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.収録データ自動収集停止開始ToolStripMenuItem.Enabled = true;
            if(!m_isrBloadCastAutoReg)
            {
                this.受信器手動登録ToolStripMenuItem.Enabled = true;
                this.受信器自動登録ToolStripMenuItem.Enabled = true;
            }
            this.PC設定ToolStripMenuItem.Enabled = true;
            for (int i = 0; i < m_data.Receiver.Length; i++)
            {
                if (m_data.Receiver[i].IsRootChange)
                {
                    this.PC設定ToolStripMenuItem.Enabled = false;
                    this.受信器手動登録ToolStripMenuItem.Enabled = false;
                    this.受信器自動登録ToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Acts only when the selected tree node's image index is TerminalKind.PC. InsertData runs
        /// first, then the setting form opens modally with the result of m_data.Clone() instead of
        /// m_data itself.
        /// </summary>
        private void PC設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (((ExTreeNode)this.treeNetwork.SelectedNode).ImageIndex == TerminalKind.PC)
            {
                InsertData();
                MailSetting[] mail = new MailSetting[5];
                for (int i = 0; i < mail.Length; i++)
                {
                    mail[i] = m_data.PC.Mails[i].Clone();
                }
                m_frmPCSetting = new frmPCSetting();
                m_frmPCSetting.p_MenuForm = this;
                m_frmPCSetting.p_data = m_data.Clone();
                m_frmPCSetting.p_DBThread = m_dbthread;
                m_frmPCSetting.GraphicMonitorDesignerProcess = m_GraphicMonitorDesignerProcess;
                m_frmPCSetting.GraphicMonitorBaseProcess = m_GraphicMonitorProcess;
                m_frmPCSetting.ShowDialog();
                // After the modal form closes, the designer process is read back, because the
                // setting form may have started or stopped it. The form is then disposed.
                m_GraphicMonitorDesignerProcess = m_frmPCSetting.GraphicMonitorDesignerProcess;
                m_frmPCSetting.Dispose();
            }
        }
    }
}

/*
 * Backs a PC settings screen: it fills grids and controls from group, graphic, mail and report
 * settings, and on OK writes them back into the working objects m_pc, m_group and m_graphic.
 * btnOk_Click checks names and mail addresses first, then SetPC copies the screen into those
 * objects and the database thread saves them. Only after that save succeeds are the working
 * objects copied into m_data, which holds the committed settings. The rest of the code keeps SMTP
 * port defaults in step with the authentication and SSL/TLS choices, opens folder pickers, sends a
 * test mail from the unsaved inputs, and opens two hidden dialogs from key shortcuts.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using PrinoFen.ds;
using Microsoft.VisualBasic;

namespace PrinoFen
{
    public partial class frmPCSetting : ctl.ChildForm
    {
        /// <summary>
        /// Reloads the receiver table from the database into pc.TbRcv, then matches each grid row
        /// to a table row by its ID. A visible row copies its name into the table row, with a null
        /// cell stored as an empty string. A hidden row marks its table row for deletion. Grid rows
        /// with no matching table row are skipped.
        /// </summary>
        private void ReceiverTableSet(PCData pc)
        {
            LogDataDb db = new LogDataDb();
            pc.TbRcv = db.ReadReciverData();
            //受信器id
            for (int r = 0; r < dgvReceiver.Rows.Count; r++) {
                // The ID cell holds hexadecimal text, so "1A" becomes 26. A null cell makes
                // ToString throw; SetPC catches and logs that, so the remaining rows are left
                // unapplied.
                int rcvno = Convert.ToInt32(dgvReceiver.Rows[r].Cells["col受信器ID"].Value.ToString(), 16);
                dsLogData.受信器設定Row[] selectrow = (dsLogData.受信器設定Row[]) pc.TbRcv.Select("受信器ID = '" + rcvno + "'");
                if (selectrow.Length == 0) {
                    continue;
                }

                // Row visibility is what tells a kept receiver from a removed one.
                if (dgvReceiver.Rows[r].Visible) {
                    if (dgvReceiver.Rows[r].Cells["col受信器名称"].Value == null) {
                        selectrow[0].受信器名称 = string.Empty;
                    } else {
                        selectrow[0].受信器名称 = dgvReceiver.Rows[r].Cells["col受信器名称"].Value.ToString();
                    }

                } else {
                    // DataRow.Delete only sets the row's RowState to Deleted. The row stays in the
                    // table, so a later update of the table can remove it from the database.
                    selectrow[0].Delete();
                }

            }

        }
        /// <summary>
        /// Works like ReceiverTableSet, with three differences: it uses the transmitter table
        /// already in pc.TbTrn without rereading it, it also copies the group number, and it queues
        /// hidden rows' IDs in m_delid rather than deleting the rows. btnOk_Click passes m_delid to
        /// the database update. Any exception is logged here and not passed on, so the rows before
        /// the failing one stay updated.
        /// </summary>
        private void TransmitterTableSet(PCData pc)
        {
            try {
                //送信機id
                for (int r = 0; r < dgvTransmitter.Rows.Count; r++) {
                    int trnno = Convert.ToInt32(dgvTransmitter.Rows[r].Cells["col送信器ID"].Value.ToString(), 16);
                    dsLogData.送信器設定Row[] selectrow = (dsLogData.送信器設定Row[]) pc.TbTrn.Select("送信器ID  = '" + trnno + "'");
                    if (selectrow.Length == 0) {
                        continue;
                    }

                    if (dgvTransmitter.Rows[r].Visible) {
                        if (dgvTransmitter.Rows[r].Cells["col送信器名称"].Value != null) {
                            selectrow[0].送信器名称 = dgvTransmitter.Rows[r].Cells["col送信器名称"].Value.ToString();
                        } else {
                            selectrow[0].送信器名称 = string.Empty;
                        }

                        // Convert.ToByte turns a null cell into 0. A value above 255 throws, which
                        // ends the loop through the catch below.
                        selectrow[0].グループ番号 = Convert.ToByte(dgvTransmitter.Rows[r].Cells["colグループNo"].Value);
                    } else {
                        // Nothing in this method clears m_delid, so IDs build up across calls.
                        m_delid.Add(trnno);
                    }

                }
            } catch (Exception ex) {
                m_debug.DebugLog("送信器名称", ex);
            }
        }

        /// <summary>
        /// Rebuilds the group grid with one row per group, numbered from 1. Report[0] feeds the
        /// daily-report column and Report[1] the monthly one. The settings columns only get their
        /// button captions.
        /// </summary>
        private void GroupControl(GroupData[] group)
        {
            dgvGroup.Rows.Clear();
            for (int i = 0; i < group.Length; i++) {
                dgvGroup.Rows.Add();
                dgvGroup.Rows[i].Cells["colグループ番号"].Value = i + 1;
                dgvGroup.Rows[i].Cells["colグループ名称"].Value = group[i].GroupName;
                dgvGroup.Rows[i].Cells["colグループカラー"].Style.BackColor = group[i].GroupColor;
                dgvGroup.Rows[i].Cells["col日報出力"].Value = group[i].Report[0].IsDayMonthReport;
                dgvGroup.Rows[i].Cells["col日報設定"].Value = "日報設定";
                dgvGroup.Rows[i].Cells["col月報出力"].Value = group[i].Report[1].IsDayMonthReport;
                dgvGroup.Rows[i].Cells["col月報設定"].Value = "月報設定";
            }

        }

        /// <summary>
        /// The reverse of GroupControl: row i is written to group[i]. This relies on the grid still
        /// having the row count and order that GroupControl built. Checkbox cells that are null
        /// become false through Convert.ToBoolean.
        /// </summary>
        private void GroupDataSet(GroupData[] group)
        {
            for (int i = 0; i < dgvGroup.Rows.Count; i++) {

                if (dgvGroup.Rows[i].Cells["colグループ名称"].Value != null) {
                    group[i].GroupName = dgvGroup.Rows[i].Cells["colグループ名称"].Value.ToString();
                } else {
                    group[i].GroupName = string.Empty;
                }

                group[i].GroupColor = dgvGroup.Rows[i].Cells["colグループカラー"].Style.BackColor;
                group[i].Report[0].IsDayMonthReport = Convert.ToBoolean(dgvGroup.Rows[i].Cells["col日報出力"].Value);
                group[i].Report[1].IsDayMonthReport = Convert.ToBoolean(dgvGroup.Rows[i].Cells["col月報出力"].Value);
            }

        }

        /// <summary>
        /// Rebuilds the graphic screen grid. The delete button of a row is enabled only when that
        /// screen already has a design, that is, when GraphicDesign is not null.
        /// </summary>
        public void GraphicMonitorControl(GraphicData[] graphic)
        {
            dgvGraphic.Rows.Clear();
            for (int i = 0; i < graphic.Length; i++) {
                dgvGraphic.Rows.Add();
                dgvGraphic.Rows[i].Cells["col画面番号"].Value = i + 1;
                dgvGraphic.Rows[i].Cells["col画面名称"].Value = graphic[i].GraphicName;
                dgvGraphic.Rows[i].Cells["colメニューカラー"].Style.BackColor = graphic[i].GraphicColor;
                dgvGraphic.Rows[i].Cells["coldisp"].Value = "画面編集";
                dgvGraphic.Rows[i].Cells["coldelete"].Value = "画面削除";
                // This cast requires the coldelete column to be built from
                // DataGridViewDisableButtonCell cells.
                DataGridViewDisableButtonCell deleteButton = (DataGridViewDisableButtonCell) dgvGraphic.Rows[i].Cells["coldelete"];
                if (graphic[i].GraphicDesign == null) {
                    deleteButton.Enabled = false;
                } else {
                    deleteButton.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Writes the screen names and menu colours back by row index, matching the layout
        /// GraphicMonitorControl built. A null name becomes an empty string.
        /// </summary>
        private void GraphicMonitorDataSet(GraphicData[] graphic)
        {
            for (int i = 0; i < dgvGraphic.Rows.Count; i++) {
                if (dgvGraphic.Rows[i].Cells["col画面名称"].Value != null) {
                    graphic[i].GraphicName = dgvGraphic.Rows[i].Cells["col画面名称"].Value.ToString();
                } else {
                    graphic[i].GraphicName = string.Empty;
                }

                graphic[i].GraphicColor = dgvGraphic.Rows[i].Cells["colメニューカラー"].Style.BackColor;
            }

        }

        /// <summary>
        /// Loads from m_data.PC, the committed settings, not from the working m_pc. Values use
        /// two-digit format so the text matches combo items: day 5 shows as "05".
        /// </summary>
        private void ReportControl()
        {
            this.cmbMonthDay.Text = m_data.PC.dtAutoMonthReport.Day.ToString("00");
            this.cmbMonthHour.Text = m_data.PC.dtAutoMonthReport.Hour.ToString("00");
            this.cmbMonthMin.Text = m_data.PC.dtAutoMonthReport.Minute.ToString("00");
            this.cmbDayHour.Text = m_data.PC.dtAutoDayReport.Hour.ToString("00");
            this.cmbDayMin.Text = m_data.PC.dtAutoDayReport.Minute.ToString("00");
            this.cmbReportBaseDay.Text = m_data.PC.ReportBaseDay.ToString("00");
            this.cmbReportBaseHour.Text = m_data.PC.ReportBaseHour.ToString("00");
            this.txtPDFPath.Text = m_data.PC.PDFPath;
            this.chkFormat1.Checked = m_data.PC.IsFomat1;
            this.chkFormat2.Checked = m_data.PC.IsFomat2;
            this.chkFormat3.Checked = m_data.PC.IsFomat3;

        }

        /// <summary>
        /// FileSelectDialog returns an empty string when nothing is chosen, and the current path is
        /// then kept.
        /// </summary>
        private void btnPDFSansyou_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            path = FileSelectDialog(txtPDFPath.Text, "日報/月報 PDF出力フォルダの選択");
            if (!(path == string.Empty)) {
                txtPDFPath.Text = path;
            }
        }

        /// <summary>
        /// Builds the recipient grid: one row per group, plus a final row for the data-loss mail,
        /// and one checkbox column col送信先N for each of the up to five addresses. allcheck counts
        /// the ticked boxes of each address to set its column header. For example, with 3 groups an
        /// address has 4 rows: 0 ticked gives Unchecked, 4 ticked gives Checked, and 2 ticked gives
        /// Indeterminate.
        /// </summary>
        private void MailAddressControl(PCData pc)
        {
            ucSendAddress[] addresscontrol = new ucSendAddress[] {
                this.ucSendAddress1, this.ucSendAddress2, this.ucSendAddress3, this.ucSendAddress4, this.ucSendAddress5
            };
            MailSetting[] address = pc.Mails;
            dgvAddress.Rows.Clear();
            for (int i = 0; i < m_group.Length; i++) {
                dgvAddress.Rows.Add();
                dgvAddress.Rows[i].Cells["col送信グループ"].Value = m_group[i].GroupName;
                dgvAddress.Rows[i].Cells["col送信グループ"].Style.BackColor = m_group[i].GroupColor;
            }
            dgvAddress.Rows.Add();
            dgvAddress.Rows[dgvAddress.Rows.Count - 1].Cells["col送信グループ"].Value = "収録データ欠損時";
            int[] allcheck = new int[6];

            // Assumes pc.Mails has no more entries than the five address controls, and that each
            // IsGroup has as many entries as m_group, so index IsGroup.Length lands on the
            // data-loss row.
            for (int i = 0; i < address.Length; i++) {
                addresscontrol[i].chkEnable.Checked = address[i].IsSendAddress;
                addresscontrol[i].txtaddress.Text = address[i].SendAddress;
                for (int x = 0; x < address[i].IsGroup.Length + 1; x++) {
                    // The index one past the group flags is the extra data-loss row added above.
                    if (x == address[i].IsGroup.Length) {
                        dgvAddress.Rows[x].Cells["col送信先" + (i + 1).ToString()].Value = address[i].IsLossLogDataMail ? true : false;
                        if (address[i].IsLossLogDataMail) {
                            allcheck[i] += 1;
                        }
                    } else {
                        dgvAddress.Rows[x].Cells["col送信先" + (i + 1).ToString()].Value = address[i].IsGroup[x] ? true : false;
                        if (address[i].IsGroup[x]) {
                            allcheck[i] += 1;
                        }
                    }

                }

                if (allcheck[i] == 0) {
                    dgvAddress.CheckHeader(i + 1, CheckState.Unchecked);
                } else if (allcheck[i] == address[i].IsGroup.Length + 1) {
                    dgvAddress.CheckHeader(i + 1, CheckState.Checked);
                } else {
                    dgvAddress.CheckHeader(i + 1, CheckState.Indeterminate);
                }
            }

            // Clears the selection so the rebuilt grid shows no cell as selected.
            dgvAddress.ClearSelection();

        }

        /// <summary>
        /// Copies every setting on the screen into m_pc, and the grid names into m_group and
        /// m_graphic. It must run before the change check and the database save in btnOk_Click.
        /// </summary>
        private void SetPC()
        {
            PCData pcset = m_pc;
            //受信器名称、送信器名称、グループ名称、画面名称を確定する
            try {
                ReceiverTableSet(pcset);
                TransmitterTableSet(pcset);
                GroupDataSet(m_group);
                GraphicMonitorDataSet(m_graphic);
            } catch (Exception ex) {
                m_debug.DebugLog("送受信器名称", ex);
            }

            //共通設定
            pcset.LogCycle = pLogCycle;
            pcset.LogDay = Convert.ToInt32(pLogDay);
            // Parsing time-only text gives today's date with that time: hour "7" and minute "30"
            // give today at 07:30:00. Text that cannot be parsed throws here; this method does not
            // catch it, so btnOk_Click's handler does.
            pcset.LogTime = DateTime.Parse(pLogHour + ":" + pLogMin + ":00");
            // SelectedIndex 0 becomes false. Any other index, including -1 for no selection,
            // becomes true.
            pcset.IsGraphic = Convert.ToBoolean(cmbgraphic.SelectedIndex);
            pcset.IsAutoReport = Convert.ToBoolean(cmbReport.SelectedIndex);
            //警報設定
            pcset.IsWarningFlush = pWarningFlush;
            pcset.IsWarningSound = pWarningSound;
            pcset.IsWarningMail = pWarningMail;
            pcset.DataLoss = pDataLoss;
            pcset.RecieverErrMail = pReceiverErrMail;
            //メール設定
            pcset.IsSmtpAuth = pSmtpAuth;
            pcset.IsSmtpPop = pSmtpPop;
            pcset.SmtpServer = pSmtpServer;
            pcset.SmtpPort = pSmtpPortNo;
            pcset.SmtpUserID = pSmtpUserName;
            pcset.SmtpPassword = pSmtpPass;
            pcset.IsPopbeforeSmtp = pPopbeforeSmtp;
            pcset.PopServer = pPopServer;
            pcset.PopUserID = pPopUserID;
            pcset.PopPassword = pPopPassword;
            pcset.PopPort = pPopPortNo;
            pcset.SSLTSL = pSSLTSL;
            pcset.FromAddress = pFromAddress;
            pcset.CsvAutoPath = pCsvAutoPath;
            pcset.IsCSVAuto = pCsvAuto;
            pcset.CSVAutoSaveTime = pAutoDate;
            pcset.dtCSVEnd = pEndDate;
            pcset.MonitorMail = pMonitorMail;
            pcset.MonitorMailTime = pMonitorTime;
            pcset.IsMonitorPeriod = pIsMonitorPeriod;
            pcset.dtMonitorMailStartTime = pMonitorMailPeriodStart;
            pcset.dtMonitorMailEndTime = pMonitorMailPeriodEnd;
            pcset.dtMonitorMailTime = DateTime.Parse(pMonitorHour + ":" + pMonitorMin + ":00");

            pcset.BackUp = pBackup;
            pcset.BackUpDay = Convert.ToInt32(pBackupDay);
            pcset.dtBackUpTime = DateTime.Parse(pBackupHour + ":" + pBackupMin + ":00");
            pcset.BackUpPath = pBackupPath;
            pcset.BackupGeneration = Convert.ToInt32(numGeneration.Value);

            //日報・月報
            pcset.dtAutoDayReport = DateTime.Parse(DateTime.Now.Date.ToString("yyyy/MM/dd ") + cmbDayHour.Text + ":" + cmbDayMin.Text + ":00");
            // The month report is stored in January of year 1, so only the day, hour and minute
            // carry meaning, and they are what ReportControl reads back. Combo values "15", "08"
            // and "30" give 0001/01/15 08:30:00. Because January has 31 days, days 1 to 31 all
            // parse.
            pcset.dtAutoMonthReport = DateTime.Parse("0001/01/" + cmbMonthDay.Text + " " + cmbMonthHour.Text + ":" + cmbMonthMin.Text + ":00");
            pcset.ReportBaseDay = Convert.ToInt16(cmbReportBaseDay.Text);
            pcset.ReportBaseHour = Convert.ToInt16(cmbReportBaseHour.Text);
            pcset.PDFPath = txtPDFPath.Text;
            pcset.IsFomat1 = chkFormat1.Checked;
            pcset.IsFomat2 = chkFormat2.Checked;
            pcset.IsFomat3 = chkFormat3.Checked;
            ucSendAddress[] addresscontrol = new ucSendAddress[] {
                ucSendAddress1, ucSendAddress2, ucSendAddress3, ucSendAddress4, ucSendAddress5
            };

            //メール送信先
            MailSetting[] address = pcset.Mails;
            // Reads the grid with the same layout MailAddressControl used: row x holds group flag
            // x, and row IsGroup.Length holds the data-loss flag. A null cell reads as false.
            for (int i = 0; i < address.Length; i++) {
                address[i].IsSendAddress = addresscontrol[i].chkEnable.Checked;
                address[i].SendAddress = addresscontrol[i].txtaddress.Text;
                for (int x = 0; x < address[i].IsGroup.Length; x++) {
                    address[i].IsGroup[x] = Convert.ToBoolean(dgvAddress.Rows[x].Cells["col送信先" + (i + 1).ToString()].Value);
                }
                address[i].IsLossLogDataMail = Convert.ToBoolean(dgvAddress.Rows[address[i].IsGroup.Length].Cells["col送信先" + (i + 1).ToString()].Value);
            }

            pcset.CsvAutoPath = pCsvAutoPath;
            pcset.DataReadRetry = pDataReadRetry;
            pcset.IsFTP = pFTPSend;
            pcset.FTPPath = pFTPPath;
            pcset.FTPServer = pFTPServer;
            pcset.FTPUserId = pFTPUserID;
            pcset.FTPPassword = pFTPPassword;
            pcset.FTPPort = pFTPPortNo;
            pcset.FTPServerFolder = pFTPServerFolder;
            pcset.FTPInterval = pFTPInterbal;
            // The FTP mode is stored as the combo's raw index.
            pcset.FTPLogDataMode = cmLogDataFtpMode.SelectedIndex;
            pcset.HTMLFileName = pHTMLFileName;
            pcset.IsHTML = pHTML;
            pcset.HTMLPath = pHTMLSaveFolder;

        }

        /// <summary>
        /// Validates before anything is saved. Names come first, then the sender address (left
        /// empty is allowed), then each enabled recipient. Failing recipients are gathered into one
        /// message, so slots 1 and 3 give "送信先1、3". Each failure returns with nothing written.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsNameCheck()) {
                return;
            }
            if (!(txtFromAddress.Text.Length == 0)) {
                if (!IsMailFormatCheck(txtFromAddress.Text)) {
                    m_msg.MessageShowDefault1(this, "送信元電子メールアドレスの入力形式が正しくありません。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            ucSendAddress[] addresscontrol = new ucSendAddress[] {
                this.ucSendAddress1,
                this.ucSendAddress2,
                this.ucSendAddress3,
                this.ucSendAddress4,
                this.ucSendAddress5
            };
            string mailformat = string.Empty;
            for (int r = 0; r < addresscontrol.Length; r++) {
                if (addresscontrol[r].chkEnable.Checked) {
                    if (IsMailFormatCheck(addresscontrol[r].txtaddress.Text) == false) {
                        if (mailformat == string.Empty) {
                            mailformat += "送信先" + (r + 1).ToString();
                        } else {
                            mailformat += "、" + (r + 1).ToString();
                        }
                    }
                }
            }
            if (mailformat != string.Empty) {
                m_msg.MessageShowDefault1(this, mailformat + "電子メールアドレスの入力形式が正しくありません。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //メールの内容は、送信スレッド始まるの前に取るので、ディープコピーをとっておく(声をもらったので対応）
            MailSetting[] oldmail = new MailSetting[5];
            for (int i = 0; i < oldmail.Length; i++) {
                oldmail[i] = m_pc.Mails[i].Clone();
                oldmail[i].IsGroup = (bool[]) m_pc.Mails[i].IsGroup.Clone();
            }
            this.Enabled = false;
            frmWaitForm f = new frmWaitForm();
            try {
                // The menu form is told that settings are being changed, and the finally block
                // tells it the change has ended, even after an error or an early return.
                p_MenuForm.PCSettingReport(false);
                this.SetPC();
                // Compares the committed settings in m_data with the edited m_pc and m_group to
                // build the operation log text. An empty result means no history entry is written.
                string opelog = PCSettingChangeCheck(m_data.PC, m_pc, m_data.Group, m_group, oldmail);
                // A non-empty return means the save failed. The transmitter table is read again
                // and the grid names are reapplied to it so the user's edits remain. m_data is not
                // touched, so the committed settings are unchanged.
                string ret = m_dbthread.UpdateSettingDataThread(m_pc, m_pc.TbRcv, m_pc.TbTrn, m_delid);
                if (ret != string.Empty) {
                    m_msg.MessageShowDefault1(this, "PCの設定に失敗しました。", "PC設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_pc.TbTrn = m_dbthread.ReadTransmitterDataThread();
                    TransmitterTableSet(m_pc);
                    return;
                }

                // Groups and graphics are saved only after the main update succeeds. The
                // transmitter table is then read again so m_pc holds the database's current rows.
                m_dbthread.UpdateALLGroupDataThread(m_group, m_pc.TbTrn);
                m_dbthread.UpdateALLGraphicDataThread(m_graphic);
                m_pc.TbTrn = m_dbthread.ReadTransmitterDataThread();

                //操作ログ
                if (opelog != string.Empty) {
                    m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "PC設定", "PC設定変更", m_data.User.Comment, opelog);
                }
                //とっておいた情報を更新
                m_data.PC = m_pc.Clone();
                m_data.PC.TbRcv = (dsLogData.受信器設定DataTable) m_pc.TbRcv.Copy();
                m_data.PC.TbTrn = (dsLogData.送信器設定DataTable) m_pc.TbTrn.Copy();
                for (int i = 0; i < m_group.Length; i++) {
                    m_data.Group[i] = clsClone.CloneDeep(m_group[i]);
                }
                for (int i = 0; i < m_graphic.Length; i++) {
                    m_data.Graphic[i] = m_graphic[i].Clone();
                }

                p_MenuForm.PCSettingComplete(m_data);
                m_msg.MessageShowDefault1(this, "PCの設定を適用しました", "PC設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // SetControl refreshes the controls from the state just committed. The CSV update
                // is triggered only after that.
                SetControl();
                p_MenuForm.UpdateCSV(true);
            } catch (Exception ex) {
                m_debug.DebugLog("btnOk_Click", ex);
            } finally {
                if (f.Visible) {
                    f.Close();
                    f.Dispose();
                }

                p_MenuForm.PCSettingReport(true);
                this.Enabled = true;
            }

        }

        /// <summary>
        /// Turning authentication on enables the mode choices and sets the default port for the
        /// selected mode: 587 for SMTP authentication, 25 for POP before SMTP. Turning it off
        /// resets the port to 25. A port the user typed is overwritten in either case.
        /// </summary>
        private void chkSMTPAuth_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSmtpAuth.Checked) {
                rdosmtp.Enabled = true;
                rdopop.Enabled = true;
                gpSmtpAuth.Enabled = true;
                gpPopBeforeSmtp.Enabled = true;
                if (rdosmtp.Checked) {
                    txtSmtpPort.Text = "587";
                    gpsmtp.Enabled = true;
                    gpPop.Enabled = false;
                } else {
                    txtSmtpPort.Text = "25";
                    gpsmtp.Enabled = false;
                    gpPop.Enabled = true;
                }
            } else {
                txtSmtpPort.Text = "25";
                rdosmtp.Enabled = false;
                gpSmtpAuth.Enabled = false;
                rdopop.Enabled = false;
                gpPopBeforeSmtp.Enabled = false;
            }

        }

        /// <summary>
        /// With SMTP authentication selected, the port follows the SSL/TLS combo: index 1 gives
        /// 465, and any other index, including -1 for no selection, gives 587. Choosing POP before
        /// SMTP switches the enabled groups and sets port 25.
        /// </summary>
        private void rdosmtp_CheckedChanged(object sender, EventArgs e)
        {
            if (rdosmtp.Checked) {
                gpsmtp.Enabled = true;
                gpPop.Enabled = false;
                int itemidx = this.cmbSSLTLS.SelectedIndex;
                switch (itemidx) {
                    case 0: {
                            txtSmtpPort.Text = "587";
                            break;
                        }
                    case 1: {
                            txtSmtpPort.Text = "465";
                            break;
                        }
                    case 2:
                    default: {
                            txtSmtpPort.Text = "587";
                            break;
                        }
                }
            } else {
                gpsmtp.Enabled = false;
                gpPop.Enabled = true;
                txtSmtpPort.Text = "25";
            }

        }

        /// <summary>
        /// Uses the same port mapping as rdosmtp_CheckedChanged, but only while SMTP authentication
        /// is selected, so a POP-before-SMTP port stays as it is.
        /// </summary>
        private void cmbSSLTLS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdosmtp.Checked) {
                int itemidx = this.cmbSSLTLS.SelectedIndex;
                switch (itemidx) {
                    case 0: {
                            txtSmtpPort.Text = "587";
                            break;
                        }
                    case 1: {
                            txtSmtpPort.Text = "465";
                            break;
                        }
                    case 2:
                    default: {
                            txtSmtpPort.Text = "587";
                            break;
                        }
                }
            }

        }

        /// <summary>
        /// m_iskey blocks these shortcuts while a dialog opened by one of them is still showing.
        /// The shortcuts work only while pnEngineering is visible.
        /// </summary>
        private void frmPCSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_iskey) {
                return;
            }

            if (pnEngineering.Visible) {
                //隠し設定画面を表示するための操作
                if (e.KeyCode == Keys.O && e.Shift && e.Alt) {
                    m_iskey = true;
                    frmPCSettingHidden hideform = new frmPCSettingHidden();
                    // The hidden settings dialog edits a clone, and m_pc is replaced only when
                    // that dialog returns OK, so Cancel leaves the working settings as they were.
                    hideform.PC = m_pc.Clone();
                    if (hideform.ShowDialog(this) == DialogResult.OK) {
                        m_pc = hideform.PC;
                    }
                    m_iskey = false;
                }
                //FTP抽出画面を表示するための操作
                if (e.KeyCode == Keys.F && e.Shift && e.Alt) {
                    m_iskey = true;
                    frmFTPExtraction frmext = new frmFTPExtraction();
                    // The FTP extraction dialog gets a clone of the committed data, so it cannot
                    // change m_data.
                    frmext.p_data = m_data.Clone();
                    frmext.ShowDialog(this);
                    m_iskey = false;
                }
            }

        }

        /// <summary>
        /// Choosing POP before SMTP enables its group and resets the port to 25. Clearing it only
        /// swaps which group is enabled.
        /// </summary>
        private void rdopop_CheckedChanged(object sender, EventArgs e)
        {
            if (rdopop.Checked) {
                gpPop.Enabled = true;
                gpsmtp.Enabled = false;
                txtSmtpPort.Text = "25";
            } else {
                gpPop.Enabled = false;
                gpsmtp.Enabled = true;
            }

        }

        /// <summary>
        /// The CSV folder, its buttons and the two schedule controls are usable only while the
        /// folder option is selected.
        /// </summary>
        private void rdoCSVPath_CheckedChanged(object sender, EventArgs e)
        {
            this.CsvControlEnable(rdoCSVPath.Checked);
        }

        private void btnSansyou1_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            path = this.FileSelectDialog(txtSaveFolder1.Text, "CSVファイル自動保存フォルダの選択");
            if (!(path == string.Empty)) {
                txtSaveFolder1.Text = path;
            }
        }

        /// <summary>
        /// Resets the CSV folder to m_pc's default path.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            txtSaveFolder1.Text = m_pc.DEFAULT_SAVEPATH;
        }

        /// <summary>
        /// Opens a folder picker set to start at InitDir. Callers treat an empty return as nothing
        /// chosen.
        /// </summary>
        private string FileSelectDialog(string InitDir, string message)
        {
            clsFolderDialog save = new clsFolderDialog();
            save.p_Title = "保存先フォルダを選択して下さい。";
            save.p_SelectedPath = InitDir;
            return save.fnc_OpenFolder();
        }

        private void CsvControlEnable(bool isenable)
        {
            this.txtSaveFolder1.Enabled = isenable;
            this.btnSansyou1.Enabled = isenable;
            this.btnDefault.Enabled = isenable;
            this.ucBackup.Enabled = isenable;
            this.ucEnd.Enabled = isenable;
        }

        private void btnTestMail_Click(object sender, EventArgs e)
        {
            this.TestMail();
        }

        /// <summary>
        /// Builds a temporary PCData from the unsaved inputs on screen, adding the advanced SMTP
        /// and SSL options from m_pc, so the test uses the current entries without saving them.
        /// Every enabled recipient with a valid format gets the same single mail. Afterwards the
        /// user is told in turn about no recipients selected, addresses with a bad format, and
        /// success or failure.
        /// </summary>
        private void TestMail()
        {
            PCData pc = new PCData();
            string fromaddress = txtFromAddress.Text;
            string body = "このメールはテストメールです。";
            ArrayList mail = new ArrayList();
            ucSendAddress[] addresscontrol = new ucSendAddress[] {
                ucSendAddress1, ucSendAddress2, ucSendAddress3, ucSendAddress4, ucSendAddress5
            };
            this.Enabled = false;
            frmWaitForm f = new frmWaitForm();
            f.Message = "メール送信中";
            f.ProgressNum = 4;
            f.TopMost = true;
            f.Show(this);
            try {
            //メール送信
            pc.SmtpServer = pSmtpServer;
            // Taken straight from the text box; non-numeric text throws here, and the finally
            // block still closes the wait form and enables the form again.
            pc.SmtpPort = Convert.ToInt32(txtSmtpPort.Text);
            pc.IsSmtpAuth = pSmtpAuth;
            pc.IsSmtpPop = pSmtpPop;
            pc.SSLTSL = pSSLTSL;
            pc.IsSmtpAuthLogin = m_pc.IsSmtpAuthLogin;
            pc.IsSmtpAuthPlain = m_pc.IsSmtpAuthPlain;
            pc.IsSmtpAuthCramMd5 = m_pc.IsSmtpAuthCramMd5;
            pc.SmtpUserID = pSmtpUserName;
            pc.SmtpPassword = pSmtpPass;
            pc.SmtpWaitTime = m_pc.SmtpWaitTime;
            pc.SmtpTimeOut = m_pc.SmtpTimeOut;
            pc.IsSSLPermit = m_pc.IsSSLPermit;
            pc.IsAllLine = m_pc.IsAllLine;
            pc.IsAutoSSLTLS = m_pc.IsAutoSSLTLS;
            pc.IsSSL3 = m_pc.IsSSL3;
            pc.IsSSL2 = m_pc.IsSSL2;
            pc.IsTLS1_0 = m_pc.IsTLS1_0;
            pc.IsTLS1_1 = m_pc.IsTLS1_1;
            pc.IsTLS1_2 = m_pc.IsTLS1_2;
            pc.PopServer = pPopServer;
            pc.PopPort = pPopPortNo;
            pc.IsPopbeforeSmtp = pPopbeforeSmtp;
            pc.PopUserID = pPopUserID;
            pc.PopPassword = pPopPassword;
            //成功した送信先
            string success = string.Empty;
            //フォーマットにあわない送信先
            string error = string.Empty;
            //成功エラー以外の情報
            string ret = string.Empty;
            string debuginfo = string.Empty;
            bool mailcheck = false;
                // An invalid sender address closes the top-most wait form before the message box
                // appears, so the message is not hidden behind it. The return still passes through
                // the finally block.
                if (!(fromaddress == string.Empty)) {
                    if (!IsMailFormatCheck(fromaddress)) {
                        if (f.Visible) {
                            f.Close();
                            f.Dispose();
                        }
                        m_msg.MessageShowDefault1(this, "送信元電子メールアドレスの入力形式が正しくありません。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Each enabled slot sets mailcheck. A valid address joins the send list and the
                // success text, an invalid one joins the error text, so valid slots 1 and 3
                // produce "送信先1、3".
                for (int i = 0; i < addresscontrol.Length; i++) {
                    if (addresscontrol[i].chkEnable.Checked) {
                        mailcheck = true;
                        if (IsMailFormatCheck(addresscontrol[i].txtaddress.Text)) {
                            mail.Add(addresscontrol[i].txtaddress.Text);
                            if (success == string.Empty) {
                                success += "送信先" + (i + 1).ToString();
                            } else {
                                success += "、" + (i + 1).ToString();
                            }
                        } else {
                            if (error == string.Empty) {
                                error += "送信先" + (i + 1).ToString();
                            } else {
                                error += "、" + (i + 1).ToString();
                            }
                        }
                    }
                }
                // The mail is sent only when at least one address is valid. Otherwise ret stays
                // empty and, because success is also empty, no success message appears.
                if (mail.Count > 0) {
                    string[] mailaddress = (string[]) mail.ToArray(Type.GetType("System.String"));
                    MailRun mailrun = new MailRun();
                    ret = mailrun.SendMailData(pc, fromaddress, mailaddress, "MD8srテストメール", body, ref debuginfo);

                }

                if (f.Visible) {
                    f.Close();
                    f.Dispose();
                }

                if (!mailcheck) {
                    m_msg.MessageShowDefault1(this, "送信先が選択されていません。\r\n送信先を選択してテストメール一括送信を行って下さい。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (error != string.Empty) {
                    m_msg.MessageShowDefault1(this, error + "電子メールアドレスの入力形式が正しくありません。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // An empty ret means the send succeeded. Debug details are logged only in that
                // case, and a failure shows the returned text to the user.
                if (ret == string.Empty) {
                    if (success != string.Empty) {
                        m_msg.MessageShowDefault1(this, success + "へテストメールを送信しました。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (debuginfo != string.Empty) {
                        m_debug.DebugLog("btnTestMail_Click", debuginfo, false);
                    }
                } else {
                    m_msg.MessageShowDefault1(this, "テストメールの送信に失敗しました。\r\n\r\n" + ret, "テストメール一斉送信", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } finally {
                if (f.Visible) {
                    f.Close();
                    f.Dispose();
                }
                this.Enabled = true;
            }

        }

        /// <summary>
        /// Picks the automatic backup folder. An empty result keeps the current path.
        /// </summary>
        private void btnSansyou2_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            path = this.FileSelectDialog(txtBackUpPath.Text, "自動バックアップフォルダの選択");
            if (!(path == string.Empty)) {
                txtBackUpPath.Text = path;
            }
        }

        /// <summary>
        /// The FTP settings group is disabled while the do-not-send option is selected.
        /// </summary>
        private void rdpFTPNotSend_CheckedChanged(object sender, EventArgs e)
        {
            if (rdpFTPNotSend.Checked) {
                gpFTP.Enabled = false;
            } else {
                gpFTP.Enabled = true;
            }

        }

        /// <summary>
        /// Picks the FTP source folder. An empty result keeps the current path.
        /// </summary>
        private void btnSansyou3_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            path = this.FileSelectDialog(txtFTPPath.Text, "FTP送信元フォルダの選択");
            if (!(path == string.Empty)) {
                txtFTPPath.Text = path;
            }
        }

        /// <summary>
        /// The HTML settings group is disabled while the do-not-save option is selected.
        /// </summary>
        private void rdoHTMLNoSave_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoHTMLNoSave.Checked) {
                gpHTML.Enabled = false;
            } else {
                gpHTML.Enabled = true;
            }

        }

        /// <summary>
        /// Picks the HTML output folder. An empty result keeps the current path.
        /// </summary>
        private void btnSansyou5_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            path = FileSelectDialog(txtHTMLPath.Text, " HTMLファイル保存フォルダの選択");
            if (!(path == string.Empty)) {
                txtHTMLPath.Text = path;
            }
        }
    }
}

/*
 * Moves the selected transmitters' recorded data, up to a chosen end time, out of the database
 * into an encrypted file. btnExport_Click collects the checked rows, counts the matching records,
 * asks for confirmation and a save path, then calls Export. Export writes the records to a
 * temporary CSV and encrypts it on a background thread while the UI thread polls progress. It then
 * deletes the exported records and refreshes the main form. m_isexport blocks closing and
 * ControlEnable disables input for the whole run, while ExportStatus moves the status label
 * through each phase.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 収録データファイルの分割
    /// </summary>
    /// <remarks>
    /// 選んだ送信器の分割終了日時までの収録データをファイルに書き出し(暗号化)、データベースから削除する。
    /// 書き出したファイルは収録データファイルの結合(frmImport)で読み戻す。
    /// </remarks>
    public partial class frmExport : PrinoFen.ctl.ChildForm
    {
        /// <summary>分割状態</summary>
        private enum enExportStatus { No = 0, Export = 1, Encryption = 2, Delete = 3, Completion = 4, Without = 5, Error = 6 }

        #region メンバ変数

        /// <summary>ファイル暗号化中</summary>
        private bool m_iscsvchange = false;
        /// <summary>ファイル暗号化OKNGフラグ</summary>
        private bool m_isexportokng = false;
        /// <summary>分割中</summary>
        private bool m_isexport = false;

        /// <summary>分割時のファイルパス</summary>
        private string m_exportpath = string.Empty;
        /// <summary>分割時の一時ファイルパス</summary>
        private string m_temppath = string.Empty;

        /// <summary>共通クラス</summary>
        private clsCommonKey m_common = new clsCommonKey();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmExport()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// 初期化
        /// </summary>
        private void frmExport_Load(object sender, EventArgs e)
        {
            // 分割終了日時の初期値は前日の終わり
            dtEnd.Value = DateTime.Today.AddMinutes(-1);

            // Each transmitter gets a row that starts checked, with its hex ID and name, and the
            // TransmitterData in Tag is what btnExport_Click reads back; a null array leaves the
            // grid empty.
            dgvTransmitter.Rows.Clear();
            TransmitterData[] trn = m_data.Transmitter;
            if (trn != null)
            {
                for (int i = 0; i < trn.Length; i++)
                {
                    dgvTransmitter.Rows.Add(true, trn[i].ID.ToString("X"), trn[i].Name);
                    dgvTransmitter.Rows[i].Tag = trn[i];
                }
            }
            dgvTransmitter.ClearSelection();

            // Starts with a blank white status label and no running animation.
            ExportStatus(enExportStatus.No);
        }

        /// <summary>
        /// 分割中は閉じない
        /// </summary>
        private void frmExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers the window's own close box, which ControlEnable does not disable.
            if (m_isexport)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 全て選択
        /// </summary>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            CheckAll(true);
        }

        /// <summary>
        /// 全て解除
        /// </summary>
        private void btnAllRelease_Click(object sender, EventArgs e)
        {
            CheckAll(false);
        }

        /// <summary>
        /// 分割
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Commits a pending checkbox edit so the current cell's new state is read below.
            dgvTransmitter.EndEdit();

            #region 対象送信器

            List<TransmitterData> terminals = new List<TransmitterData>();
            for (int i = 0; i < dgvTransmitter.Rows.Count; i++)
            {
                // Convert.ToBoolean turns a null cell value into false, so an unset cell counts as
                // unchecked.
                if (Convert.ToBoolean(dgvTransmitter.Rows[i].Cells[colSelect.Name].Value))
                {
                    terminals.Add((TransmitterData)dgvTransmitter.Rows[i].Tag);
                }
            }
            if (terminals.Count == 0)
            {
                m_msg.MessageShowDefault1(this, "送信器が選択されていません。", "収録データファイル分割", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            #endregion

            // Seconds are forced to 59 so the whole chosen minute is included; a picker showing
            // 23:59 gives 23:59:59.
            DateTime enddt = new DateTime(dtEnd.Value.Year, dtEnd.Value.Month, dtEnd.Value.Day, dtEnd.Value.Hour, dtEnd.Value.Minute, 59);

            #region 分割するデータ数の確認

            Cursor = Cursors.WaitCursor;
            int total = 0;
            for (int i = 0; i < terminals.Count; i++)
            {
                int id = 0;
                // The counts are summed over all selected transmitters; the id filled in by
                // reference is not used here.
                total += m_dbthread.LogDataExportNumCheckThread(enddt, terminals[i], ref id);
            }
            Cursor = Cursors.Default;

            // When nothing matches, the method stops before any confirmation or file dialog.
            if (total == 0)
            {
                ExportStatus(enExportStatus.Without);
                m_msg.MessageShowDefault1(this, "分割可能な収録データが存在しません。", "収録データファイル分割", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The total is shown with thousands separators (12345 becomes "12,345"), and only Yes
            // continues.
            if (m_msg.MessageShowDefault2(this,
                                           total.ToString("#,##0") + "件の収録データをファイルに分割します。\r\n分割した収録データはデータベースから削除されますがよろしいですか？",
                                           "収録データファイル分割",
                                           MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Asterisk)
                                           != DialogResult.Yes)
            {
                return;
            }

            #endregion

            #region 保存先

            clsFileDialog fd = new clsFileDialog();
            fd.p_InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            fd.p_Filter = "収録データファイル(*.md8e)|*.md8e";
            fd.p_CheckFileExists = false;
            fd.p_Title = "分割するファイルを指定してください";
            // The suggested file name is the current time as yyyyMMddHHmmss plus ".md8e".
            fd.p_FileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".md8e";

            m_exportpath = fd.fnc_strSaveFile(this);
            // An empty path ends the click here, and nothing is exported.
            if (m_exportpath == string.Empty)
            {
                return;
            }

            #endregion

            Export(terminals.ToArray(), enddt);
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 分割
        /// </summary>
        /// <param name="terminals">対象送信器</param>
        /// <param name="enddt">分割終了日時</param>
        private void Export(TransmitterData[] terminals, DateTime enddt)
        {
            // Set first so FormClosing refuses to close; the finally block clears it on every exit
            // path.
            m_isexport = true;
            ControlEnable(false);
            m_temppath = Path.Combine(m_data.PC.DEFAULT_SETTINGPATH, "temp.csv");

            try
            {
                #region 収録データの書き出し

                ExportStatus(enExportStatus.Export);
                // dtUserTimeOut is reset to the current time after each long step, and inside the
                // polling loop, for the whole run.
                p_MenuForm.dtUserTimeOut = DateTime.Now;

                List<ExTreeNode> nodes = new List<ExTreeNode>();
                for (int i = 0; i < terminals.Length; i++)
                {
                    // Transmitters with no tree node are dropped here, so they are neither
                    // exported nor deleted later.
                    ExTreeNode node = p_MenuForm.TransmitterNodeSearch(terminals[i]);
                    if (node != null)
                    {
                        nodes.Add(node);
                    }
                }
                // Writes the records to the temporary CSV and returns their count; a count of zero
                // or less shows Without and returns, and the finally block still runs.
                int count = m_dbthread.LogDataInsertExportThread(m_temppath, enddt, nodes.ToArray());
                p_MenuForm.dtUserTimeOut = DateTime.Now;

                if (count <= 0)
                {
                    ExportStatus(enExportStatus.Without);
                    return;
                }

                #endregion

                #region ファイル暗号化

                ExportStatus(enExportStatus.Encryption);

                int iwhile = 0;
                try
                {
                    FileInfo info = new FileInfo(m_temppath);
                    // File size in KB sets the progress range; if the size cannot be read, it
                    // stays 0.
                    iwhile = Convert.ToInt32(info.Length / 1024); //KByte
                }
                catch (Exception) { };

                // At least 1 keeps the bar valid for an empty or unreadable file; a 500 KB file
                // gives a maximum of 500.
                progbar.Maximum = Math.Max(iwhile, 1);
                progbar.Value = 0;

                // The flag is raised before the thread starts so the polling loop cannot exit at
                // once; CSVFileChange lowers it when encryption returns.
                m_iscsvchange = true;
                Thread th1 = new Thread(new ThreadStart(CSVFileChange));
                th1.IsBackground = true;
                th1.Start();

                // DoEvents keeps the form painting while m_common.Count is turned into KB, so
                // 262144 becomes 256; readings above Maximum are skipped.
                while (m_iscsvchange)
                {
                    Application.DoEvents();

                    int i = Convert.ToInt32(m_common.Count / 1024);
                    if (i <= progbar.Maximum)
                    {
                        progbar.Value = i;
                    }

                    p_MenuForm.dtUserTimeOut = DateTime.Now;
                    Thread.Sleep(10);
                }
                progbar.Value = progbar.Maximum;

                // If encryption fails, the run stops with Error before any record is deleted.
                if (!m_isexportokng)
                {
                    ExportStatus(enExportStatus.Error);
                    return;
                }

                #endregion

                #region 分割したデータの削除

                // Deletion uses the same end time and node list as the export, so only the records
                // written out are removed.
                ExportStatus(enExportStatus.Delete);
                for (int i = 0; i < nodes.Count; i++)
                {
                    m_dbthread.LogDataDeleteThread(enddt, nodes[i].Transmitter, m_data.PC);
                    p_MenuForm.dtUserTimeOut = DateTime.Now;
                }

                // After deletion, the transmitter table is re-read into m_data.PC.TbTrn and the
                // main form's UpdateItiran, UpdateDataRead and UpdateCSV are called.
                m_dbthread.UpdateAllTransmitterNumUnitThread(m_data.PC);
                m_data.PC.TbTrn = m_dbthread.ReadTransmitterDataThread();
                p_MenuForm.UpdateItiran(false);
                p_MenuForm.UpdateDataRead(true);
                p_MenuForm.UpdateCSV(true);

                #endregion

                ExportStatus(enExportStatus.Completion);

                // The history entry records the user, the output file path and the end time to the
                // minute.
                using (LogDataDb ldb = new LogDataDb())
                {
                    ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName,
                        "収録データファイル分割", "収録データファイルの分割",
                        m_data.User.Comment,
                        "[分割したファイルパス]\r\n" + m_exportpath + "\r\n[分割終了日時]\r\n" + enddt.ToString("yyyy/MM/dd HH:mm"));
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above shows Error and is logged, so a failure during
                // deletion can leave some records removed.
                ExportStatus(enExportStatus.Error);
                m_debug.DebugLog("frmExport.Export", ex);
            }
            finally
            {
                // Runs on every exit, including the early Without and Error returns, so the
                // temporary CSV is removed and the controls come back.
                if (File.Exists(m_temppath))
                {
                    File.Delete(m_temppath);
                }
                m_isexport = false;
                ControlEnable(true);
            }
        }

        /// <summary>
        /// CSVファイル暗号化
        /// </summary>
        private void CSVFileChange()
        {
            // Runs on the worker thread; the result is stored before the flag is cleared, so the
            // polling loop sees the final result once the flag is false.
            m_isexportokng = m_common.EncryptFile(m_temppath, m_exportpath, "YOUR_FILE_PASSWORD");
            m_iscsvchange = false;
        }

        /// <summary>
        /// 送信器の選択を全て切り替える
        /// </summary>
        private void CheckAll(bool ischeck)
        {
            // Sets every row's checkbox to the same value.
            for (int i = 0; i < dgvTransmitter.Rows.Count; i++)
            {
                dgvTransmitter.Rows[i].Cells[colSelect.Name].Value = ischeck;
            }
        }

        /// <summary>
        /// 操作の有効・無効
        /// </summary>
        private void ControlEnable(bool enable)
        {
            dtEnd.Enabled = enable;
            dgvTransmitter.Enabled = enable;
            btnAllSelect.Enabled = enable;
            btnAllRelease.Enabled = enable;
            btnExport.Enabled = enable;
            btnClose.Enabled = enable;
        }

        /// <summary>
        /// 分割状態表示
        /// </summary>
        private void ExportStatus(enExportStatus index)
        {
            // In-progress states stop the previous animation, set orange with matching
            // ProgressText and restart it at 500; final states stop it and centre the text, in
            // blue for Completion and yellow for Without and Error.
            switch (index)
            {
                case enExportStatus.No:
                    lblStatus.Text = string.Empty;
                    lblStatus.BackColor = Color.White;
                    lblStatus.StopWatch();
                    break;

                case enExportStatus.Export: //書き出し
                    lblStatus.Text = "ファイル分割中";
                    lblStatus.ProgressText = "ファイル分割中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.BackColor = Color.Orange;
                    lblStatus.StartWatch(500);
                    break;

                case enExportStatus.Encryption: //暗号化
                    lblStatus.StopWatch();
                    lblStatus.Text = "ファイル暗号化中";
                    lblStatus.ProgressText = "ファイル暗号化中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.BackColor = Color.Orange;
                    lblStatus.StartWatch(500);
                    break;

                case enExportStatus.Delete: //削除
                    lblStatus.StopWatch();
                    lblStatus.Text = "分割したデータの削除中";
                    lblStatus.ProgressText = "分割したデータの削除中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.BackColor = Color.Orange;
                    lblStatus.StartWatch(500);
                    break;

                case enExportStatus.Completion: //正常終了
                    lblStatus.StopWatch();
                    lblStatus.Text = "ファイル分割を完了しました";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;

                case enExportStatus.Without: //分割するデータがなかった
                    lblStatus.StopWatch();
                    lblStatus.Text = "分割可能なデータが存在しませんでした";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.BackColor = Color.Yellow;
                    break;

                case enExportStatus.Error: //失敗
                    lblStatus.StopWatch();
                    lblStatus.Text = "ファイル分割に失敗しました";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.BackColor = Color.Yellow;
                    break;
            }
        }

        #endregion
    }
}

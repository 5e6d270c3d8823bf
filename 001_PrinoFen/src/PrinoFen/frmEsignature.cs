/*
 * Lists the electronic record files kept in the database, lets the user open, delete and archive
 * them, and opens archived copies from disk. FileListView fills the list from LogDataDb for the
 * year or month chosen in the tree, and TreeViewCreate builds that tree from the rows the first
 * FileListView call loads. To open a record, its encrypted bytes are written to a local file and
 * decrypted by clsCommonKey into fixed temp files under m_data.FileDirectry. ReadGraphData or
 * ReadReportData then parses those temp files into GraphData or TransmitterData objects for
 * frmGraph and frmGraphPreview. The selection fields and m_Security are shared state, set by the
 * tree handler and the two readers and used again by every refresh and viewer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 電子記録用フォーム
    /// </summary>
    public partial class frmEsignature : ctl.ChildForm
    {

        /// <summary>
        /// Base path for TreeNodeAdd: the parent directory of this path, joined with a node's
        /// FullPath, is the folder whose subfolders are scanned.
        /// </summary>
        private string m_path;
        /// <summary>
        /// Level of the last selected tree node: 0 for the "電子記録" root and for year nodes, 1 for
        /// month nodes. FileListView uses it to choose its database query.
        /// </summary>
        private int m_hierarchy;
        /// <summary>
        /// Year of the current selection, or 0 when the root node is selected. It is set only in
        /// treePath_AfterSelect, together with month and day, and passed again on every refresh.
        /// </summary>
        private int m_year;
        /// <summary>
        /// Month of the current selection; it is 0 unless a month node was chosen.
        /// </summary>
        private int m_month;
        /// <summary>
        /// Day of the current selection; every assignment in this class sets it to 0.
        /// </summary>
        private int m_day;
        /// <summary>
        /// Filled from the "ユーザID表記" row by ReadGraphData and ReadReportData, so each file read
        /// overwrites the values of the previous one. frmGraph receives this object.
        /// </summary>
        private Security m_Security = new Security();
        /// <summary>
        /// Table from the last FileListView call. At load it holds every row from FileInfoRead, and
        /// TreeViewCreate groups those rows by 年グループ into year nodes.
        /// </summary>
        private DataTable m_dtreport = new DataTable();
        /// <summary>
        /// Suffixes appended to year and month node texts. treePath_AfterSelect recognizes a node
        /// by them and strips them to recover the number, so building and parsing of node texts
        /// must use the same constants.
        /// </summary>
        private const string TREE_YEAR = "年 月報";
        private const string TREE_MONTH = "月 日報";

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public frmEsignature()
        {
            InitializeComponent();
        }

        #region フォームイベント

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">送信先</param>
        /// <param name="e">イベント</param>
        private void frmEsignature_Load(object sender, EventArgs e)
        {
            // The order matters: this call loads all rows into m_dtreport before TreeViewCreate
            // reads it. Reversed, the tree would be built from the empty table created with the
            // field.
            FileListView(0, 0, 0, 0);
            // TreeViewCreate ends by selecting the first node, which raises treePath_AfterSelect
            // and loads the list a second time for that node.
            TreeViewCreate(m_dtreport);

            // ユーザーレベル制限
            if (m_data.User.Auth == "ユーザレベル3" || m_data.User.Auth == "ユーザレベル2" || m_data.User.Auth == "ユーザレベル1")
            {
                // User levels 1 to 3 lose archiving and deleting. The Delete shortcut is removed
                // as well. The selection handlers re-enable deleting only for 管理者, so for these
                // levels it stays off.
                btnBackUp.Enabled = false;
                toolStripDelete.Enabled = false;
                toolStripDelete.ShortcutKeys = Keys.None;
            }
        }

        #endregion


        #region ファイル

        /// <summary>
        /// ファイルひらく
        /// </summary>
        /// <param name="sender">送信先</param>
        /// <param name="e">イベント</param>
        private void toolStripOpen_Click(object sender, EventArgs e)
        {
            // The menu item and a double-click on the list take the same path through
            // OpenGraphDataFile.
            OpenGraphDataFile();
        }

        /// <summary>
        /// ファイル削除
        /// </summary>
        /// <param name="sender">送信先</param>
        /// <param name="e">イベント</param>
        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            // Without a selected item there is no file name to delete.
            if (lsvFile.SelectedItems.Count <= 0)
            {
                return;
            }

            // Any answer other than Yes cancels, and nothing is touched.
            if (m_msg.MessageShowDefault1(this, "このファイルを削除してよろしいですか？", "ファイルの削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // コメント入力
            string input = string.Empty;
            // CommentForm returning null is treated as cancel. Only null is checked, so an empty
            // comment still goes ahead.
            input = p_MenuForm.CommentForm(this);
            if (input == null)
            {
                return;
            }

            // あらためてユーザーにコメントを取得
            m_data.User.Comment = input;

            // The first column holds the stored file name, which LogDataDb uses as the key for the
            // record.
            string filename = lsvFile.SelectedItems[0].Text;

            using (LogDataDb db = new LogDataDb())
            {
                // FileDelete returns an empty string on success and a message otherwise. The
                // operation history is written only on success, and the message is shown to the
                // user on failure.
                string msgrtn = db.FileDelete(filename);
                if (msgrtn == string.Empty)
                {
                    ////---------------------
                    ////操作履歴ログ
                    db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "電子記録・署名", "電子記録の削除", m_data.User.Comment,
                        "[削除したファイル名]" + "\r\n" + filename);
                }
                else
                {
                    m_msg.MessageShowDefault1(this, "電子署名ファイルの削除に失敗しました。" + "\r\n" + msgrtn, "電子記録・署名",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // The list is reloaded with the stored selection whether or not the delete succeeded.
            FileListView(m_hierarchy, m_year, m_month, m_day);
        }

        /// <summary>
        /// ファイルダブルクリック
        /// </summary>
        /// <param name="sender">送信先</param>
        /// <param name="e">イベント</param>
        private void lsvFile_DoubleClick(object sender, EventArgs e)
        {
            OpenGraphDataFile();
        }

        /// <summary>
        /// ツリーノード選択
        /// </summary>
        /// <param name="sender">送信先</param>
        /// <param name="e">イベント</param>
        private void treePath_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A null node leaves no selection to show, so the list is emptied.
            if (e.Node == null)
            {
                lsvFile.Items.Clear();
                return;
            }

            // Level 0 covers both the root node and year nodes, so the node text decides below
            // which of the two it is.
            m_hierarchy = e.Node.Level;

            // A year node's text is the year plus TREE_YEAR. Removing the suffix leaves the digits
            // for Convert.ToInt32, and month and day are reset so the year query is used.
            if (e.Node.Text.Contains(TREE_YEAR))
            {
                m_year = Convert.ToInt32(e.Node.Text.Replace(TREE_YEAR, ""));
                m_month = 0;
                m_day = 0;
            }
            else if (e.Node.Text.Contains(TREE_MONTH))
            {
                // A month node sits under its year node, so the year comes from the parent's text.
                // For example, the text "12月 日報" gives month 12.
                m_year = Convert.ToInt32(e.Node.Parent.Text.Replace(TREE_YEAR, ""));
                m_month = Convert.ToInt32(e.Node.Text.Replace(TREE_MONTH, ""));
                m_day = 0;
            }
            else
            {
                // The root node, or any text without either suffix, selects everything, and
                // FileListView then runs its unfiled query.
                m_year = 0;
                m_month = 0;
                m_day = 0;
            }

            FileListView(m_hierarchy, m_year, m_month, m_day);
        }

        /// <summary>
        /// アーカイブ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackUp_Click(object sender, EventArgs e)
        {
            // The archive covers every item currently in the list, not only the selected one, so
            // an empty list has nothing to write.
            if (lsvFile.Items.Count <= 0)
            {
                m_msg.MessageShowDefault1(this, "電子記録ファイルがありません。", "電子記録・署名", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // 保存ディレクトリ選択
            string backuppath = string.Empty;
            // The dialog is used as a folder picker (IsFile false). Its FilePath is read after it
            // closes.
            using (frmFileDialog dlg = new frmFileDialog())
            {
                dlg.IsFile = false;
                dlg.Title = "電子記録のアーカイブ";
                dlg.Message = "保存フォルダを選択して下さい";
                dlg.Extention = string.Empty;
                dlg.ShowDialog();
                backuppath = dlg.FilePath;
                // An empty path means the dialog was cancelled.
                if (backuppath == string.Empty)
                {
                    return;
                }
            }

            // IsSavePathCheck returning false is reported as a lack of free space at the target,
            // and the archive stops.
            if (!p_MenuForm.IsSavePathCheck(backuppath))
            {
                string strMsg = "保存先の空き容量が足りません。" + "\r\n\r\n";
                m_msg.MessageShowDefault1(this, strMsg, "電子記録のアーカイブ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            // 削除確認
            bool isdel = false;
            // MessageBoxDefaultButton.Button2 makes No the default, so deleting after archiving
            // has to be chosen on purpose.
            if (m_msg.MessageShow(this, "アーカイブした電子記録ファイルを削除しますか？", "電子記録・署名",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                isdel = true;
            }

            // コメント入力
            string input = string.Empty;
            // The comment is asked for after the delete question. Cancelling here still leaves the
            // database and the folder unchanged.
            input = p_MenuForm.CommentForm(this);
            if (input == null)
            {
                return;
            }

            // あらためてユーザーにコメントを取得
            m_data.User.Comment = input;

            string filename = string.Empty;
            string filelist = string.Empty;

            // The items are walked in list order. Each one is read from the database by the name
            // shown in its first column.
            for (int i = 0; i < lsvFile.Items.Count; i++)
            {
                filename = lsvFile.Items[i].Text;

                // Each item gets its own LogDataDb. FileRead fills data with the stored bytes for
                // filename.
                LogDataDb db = new LogDataDb();
                byte[] data = new byte[0];
                db.FileRead(filename, ref data);
                try
                {
                    // The file is written under its current name, before the rename below. An
                    // existing file of that name in the folder is overwritten.
                    File.WriteAllBytes(backuppath + "/" + filename, data);  // バイナリデータをファイルに書き込む
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog("データベースからファイル作成", ex);
                    continue;
                }

                // Names without "&2" are marked as archived in the database. For example,
                // "abc&1.mdes" and "abc.mdes" both become "abc&2.mdes", because every "&1" and
                // ".mdes" is removed before "&2.mdes" is appended.
                if (filename.IndexOf("&2") < 0)
                {
                    // 編集不可フラグを設定 
                    db.FileNameUpdate(filename, filename.Replace("&1", "").Replace(".mdes", "") + "&2.mdes");
                    // filename is updated to match the renamed record, so the delete and the
                    // history list below use the new name.
                    filename = filename.Replace("&1", "").Replace(".mdes", "") + "&2.mdes";
                }

                // The record is written out first and deleted afterwards. A failed write is
                // logged and the record is skipped, so it is neither renamed nor deleted.
                if (isdel)
                {
                    // The record is deleted under its new "&2" name, since the rename above has
                    // already been applied in the database.
                    db.FileDelete(filename);
                }

                // The history text gets one name per line, after renaming. Items whose write
                // failed were skipped by continue and are not listed.
                filelist = filelist + filename + "\r\n";
            }

            // 一覧更新
            FileListView(m_hierarchy, m_year, m_month, m_day);

            ////---------------------
            ////操作履歴ログ
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "電子記録・署名", "電子記録のアーカイブ", m_data.User.Comment,
                 "[アーカイブしたファイル名]" + "\r\n" + filelist);

            // When records were also deleted, a second history entry with the same list of names
            // is written.
            if (isdel)
            {
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "電子記録・署名", "電子記録の削除", m_data.User.Comment,
                     "[削除したファイル名]" + "\r\n" + filelist);
            }
            // The completion message is shown even when some writes failed. Those failures appear
            // only in the debug log.
            m_msg.MessageShowDefault1(this, "電子記録のアーカイブを完了しました", "電子記録・署名", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 電子記録ファイルオープン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackUpOpen_Click(object sender, EventArgs e)
        {
            GraphData gd = new GraphData();     // 表示用のグラフオブジェクト
            List<GraphData> glist = new List<GraphData>();  // 表示用のグラフオブジェクトリスト
            string filepath = string.Empty;

            // Opens an archived .mdes file from disk, starting at the desktop. The database is not
            // involved in this path.
            using (frmFileDialog dlg = new frmFileDialog())
            {
                dlg.IsReadWrite = true;
                dlg.p_InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                dlg.IsFile = true;
                dlg.Title = "電子記録バックアップファイルの選択";
                dlg.Message = "バックアップファイルを選択して下さい";
                dlg.FileTypeMessage = "電子記録ファイル";
                dlg.Extention = ".mdes";
                dlg.ShowDialog();

                filepath = dlg.FilePath;
                // An empty path means the user cancelled.
                if (filepath == string.Empty)
                {
                    return;
                }
            }

            // レポートデータを取得
            ReportData rpt = new ReportData();

            //----------------------------
            // ファイル日報/月報チェック
            if (!DecryptFileFormatCheck(filepath, rpt))
            {
                // DecryptFileFormatCheck fills rpt with the type and format. It also leaves the
                // decrypted temp files in m_data.FileDirectry, which the reader below uses with
                // isdecrypt false.
                return;
            }

            // グラフデータ
            if (rpt.p_ReportFomat == 0)
            {
                // Format 0 is a graph file. Formats 1 and 2 go to the report branch.
                List<GraphData> lsGraph = new List<GraphData>();

                // isdecrypt is false because decryption already happened. The reader finds
                // temp.zip (BMP report) or temp.csv (graph CSV) where DecryptFileFormatCheck left
                // them.
                if (!ReadGraphData(lsGraph, rpt, filepath, false))
                {
                    return;
                }
                // BMP reports have no curves to edit, so frmGraph is skipped and the images go
                // straight to the preview.
                if (!rpt.IsBmpGraph)
                {
                    // グラフ表示
                    p_MenuForm.TopMost = true;
                    // Both forms are raised to TopMost so the viewer and its owners stay above
                    // other windows while the modal graph is open.
                    TopMost = true;
                    PrinoFen.frmGraph form = new frmGraph();
                    form.p_data = m_data;
                    // Report type 0 opens in REPORT mode; any other type opens in ESIGNATUREBACKUP
                    // mode.
                    if (rpt.p_ReportType == 0)
                    {
                        form.p_IsViewMode = ucGraph.ViewMode.REPORT;
                    }
                    else
                    {
                        form.p_IsViewMode = ucGraph.ViewMode.ESIGNATUREBACKUP;
                    }

                    // lsGraph[0] exists here: for a graph CSV, ReadGraphData returns true only
                    // when at least one transmitter was read, and every transmitter's "End" row
                    // also adds a graph.
                    form.p_Graph = lsGraph[0];
                    form.p_Security = m_Security;
                    form.p_MenuForm = p_MenuForm;
                    form.EsignatureForm = this;
                    form.ShowDialog(this);
                    // The graphs as frmGraph holds them after closing replace the list, so the
                    // preview shows any changes made there.
                    lsGraph = form.lsGraph;
                }

                // プレビュー表示
                p_MenuForm.TopMost = false;
                // The preview gets its own data display form. It uses m_data.Security, while
                // frmGraph above received m_Security.
                frmGraphPreview preview = new frmGraphPreview();
                frmGraphDataDisplay display = new frmGraphDataDisplay();
                preview.Graph = lsGraph.ToArray();
                preview.Rpt = rpt;
                preview.p_data = m_data;
                preview.p_IsViewMode = ucGraph.ViewMode.REPORT;
                preview.p_Security = m_data.Security;
                preview.p_MenuForm = p_MenuForm;
                preview.p_GraphDataDisplayForm = display;
                preview.ShowDialog(this);
                // The TopMost raised before frmGraph is dropped only after the preview closes.
                TopMost = false;
            }
            else
            {
                List<TransmitterData> lsTran = new List<TransmitterData>();
                // Report files are plain CSV, and the reader takes temp.csv as
                // DecryptFileFormatCheck left it.
                if (!ReadReportData(lsTran, rpt, filepath, false))
                {
                    return;
                }
                // Report previews get the transmitter list instead of graphs.
                frmGraphPreview frm = new frmGraphPreview();
                frm.Rpt = rpt;
                frm.TranGroup = lsTran;
                frm.p_data = m_data;
                frm.p_IsViewMode = ucGraph.ViewMode.ESIGNATUREBACKUP;
                frm.p_Security = m_data.Security;
                frm.p_MenuForm = p_MenuForm;
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// ZIPファイル内に指定したファイルがあるか調べる
        /// </summary>
        /// <param name="zipPath"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool ZipExists(string zipPath, string name)
        {
            try
            {
                using (ZipArchive za = ZipFile.OpenRead(zipPath))
                {
                    // ZipArchiveEntry.Name is the entry's file name without its folder, so a match
                    // anywhere in the archive counts.
                    return za.Entries.FirstOrDefault(p => p.Name == name) != null;
                }
            }
            catch (Exception)
            {
                // Any failure, including a file that is not a ZIP or does not exist, returns
                // false. The readers rely on this to tell a decrypted CSV from a decrypted ZIP.
                return false;
            }
        }

        /// <summary>
        /// リストビュー選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is selected, so the current enabled state of Delete is left as it is.
            if (lsvFile.SelectedItems.Count <= 0)
            {
                return;
            }

            // 編集不可(署名に含めた日報/月報の再オープン不可)
            if (lsvFile.SelectedItems[0].Text.IndexOf("&2") > -1)
            {
                // 管理者の場合は、削除
                if (m_data.User.Auth == "管理者")
                {
                    // Only items whose name contains "&2" can be deleted, and only by 管理者. For
                    // other users on such an item the previous state stays.
                    toolStripDelete.Enabled = true;
                }
            }
            else
            {
                // Items without "&2" can never be deleted from this menu.
                toolStripDelete.Enabled = false;
            }
        }

        /// <summary>
        /// リストビューコンテキストメニュー開く前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Runs just before the menu appears, with the same rule as
            // lsvFile_SelectedIndexChanged, so Delete reflects the selection at that moment.
            if (lsvFile.SelectedItems.Count <= 0)
            {
                return;
            }

            // 編集不可(署名に含めた日報/月報の再オープン不可)
            if (lsvFile.SelectedItems[0].Text.IndexOf("&2") > -1)
            {
                // 管理者の場合は、削除
                if (m_data.User.Auth == "管理者")
                {
                    toolStripDelete.Enabled = true;
                }
            }
            else
            {
                toolStripDelete.Enabled = false;
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// ファイル情報を更新する
        /// </summary>
        public void FileListViewUpdate()
        {
            // Reloads the list for the stored selection. This form passes itself to frmGraph and
            // frmGraphPreview as EsignatureForm and p_EsignatureForm.
            FileListView(m_hierarchy, m_year, m_month, m_day);
        }

        /// <summary>
        /// ファイル情報を取得する
        /// </summary>
        private void FileListView(int hierarchy, int year, int month, int day)
        {
            // データベースアクセスクラス宣言
            LogDataDb LogData = new LogDataDb();
            // Reloads m_dtreport and the list for one tree node. Column 1's header changes with
            // the level: "---" for the root, "月" for a year, "日" for a month.
            DataRow[] row;

            // 選択されたノードのデータを取得する
            if (hierarchy == 0)
            {
                // Level 0 with year 0 is the root node, which lists only rows that belong to no
                // year.
                if (year == 0)
                {
                    lsvFile.Columns[1].Text = "---";
                    m_dtreport = LogData.FileInfoRead();
                    // Rows with file type 255 or no type, or with no 年グループ, count as unfiled and
                    // appear only under the root node.
                    row = m_dtreport.Select("ファイル種別 = 255 OR ファイル種別 is NULL OR 年グループ is NULL");
                }
                else
                {
                    lsvFile.Columns[1].Text = "月";
                    // For a year node, FileInfoYearRead gets 1, the same code this method shows as
                    // 月報. Rows are sorted by 月グループ, then 作成日時 ascending.
                    m_dtreport = LogData.FileInfoYearRead(1, year);
                    row = m_dtreport.Select("", "月グループ, 作成日時 ASC");

                }
            }
            else
            {
                lsvFile.Columns[1].Text = "日";
                // For a month node, FileInfoMonthRead gets 0, the code this method shows as 日報.
                // Rows are sorted by month group, day group, then creation time.
                m_dtreport = LogData.FileInfoMonthRead(0, year, month);
                row = m_dtreport.Select("", "月グループ, 日グループ, 作成日時 ASC");
            }

            if (row.Length != 0)
            {
                int row_index = 0;
                // The focused row's index is taken before the list is cleared, so the same
                // position can be selected again after the reload.
                if (lsvFile.FocusedItem != null)
                {
                    row_index = lsvFile.FocusedItem.Index;
                }

                string monthday = "---";
                // The list is cleared only after a non-empty result is known. An empty result is
                // handled in the else branch.
                lsvFile.Items.Clear();

                for (int i = 0; i < row.Length; i++)
                {
                    string type = "---";
                    string format;
                    string createmethod;

                    // ファイル種別
                    if (row[i]["ファイル種別"] != DBNull.Value)
                    {
                        // ファイル種別 0 is shown as 日報 and 1 as 月報. Any other value, like NULL, shows
                        // "---".
                        Int16 _type = Convert.ToInt16(row[i]["ファイル種別"]);
                        if (_type == 0)
                        {
                            type = "日報";
                        }
                        else if (_type == 1)
                        {
                            type = "月報";
                        }
                        else
                        {
                            type = "---";
                        }
                    }

                    // 日グループ
                    if (type == "日報")
                    {
                        if (row[i]["日グループ"] != DBNull.Value)
                        {
                            monthday = row[i]["日グループ"].ToString() + "日";
                        }
                    }
                    // 月報
                    else if (type == "月報")
                    {
                        if (row[i]["月グループ"] != DBNull.Value)
                        {
                            monthday = row[i]["月グループ"].ToString() + "月";
                        }
                    }

                    // レポートフォーマット
                    format = "グラフ";
                    // NULL and unknown format codes both show グラフ. OpenGraphDataFile later chooses
                    // its reader by comparing these exact strings.
                    if (row[i]["ファイルフォーマット"] != DBNull.Value)
                    {
                        Int16 _format = Convert.ToInt16(row[i]["ファイルフォーマット"]);
                        if (_format == 0)
                        {
                            format = "グラフ";
                        }
                        else if (_format == 1)
                        {
                            format = "レポート(詳細)";
                        }
                        else if (_format == 2)
                        {
                            format = "レポート(集約)";
                        }
                    }

                    // 作成手段
                    createmethod = string.Empty;
                    // 作成手段 0 shows 手動; any other non-null value shows 自動; NULL leaves the cell
                    // empty.
                    if (row[i]["作成手段"] != DBNull.Value)
                    {
                        if (Convert.ToInt16(row[i]["作成手段"]) == 0)
                        {
                            createmethod = "手動";
                        }
                        else
                        {
                            createmethod = "自動";
                        }
                    }

                    // The order of values must match the column order set in the designer (name,
                    // month/day, type, format, method, created, updated, size). OpenGraphDataFile
                    // reads the format at index 3.
                    string[] file = { row[i]["ファイル名"].ToString()
                                                ,monthday
                                                ,type
                                                ,format
                                                ,createmethod
                                                ,Convert.ToDateTime(row[i]["作成日時"]).ToString("yyyy/MM/dd HH:mm:ss")
                                                ,Convert.ToDateTime(row[i]["更新日時"]).ToString("yyyy/MM/dd HH:mm:ss")
                                                ,GetFormatSizeString(Convert.ToSingle(row[i]["サイズ"]), 1024, "#,##0.##")
                    };
                    lsvFile.Items.Add(new ListViewItem(file));
                }
                lsvFile.Focus();
                // The earlier index is reused when it still exists. For example, a focus on row 5
                // followed by a 3-row result selects row 0.
                if (lsvFile.Items.Count > row_index)
                {
                    lsvFile.Items[row_index].Selected = true;
                }
                else
                {
                    lsvFile.Items[0].Selected = true;
                }

                lsvFile.ContextMenuStrip = contextMenu;
                lsvFile.Enabled = true;
            }
            else
            {
                lsvFile.Items.Clear();
                // With no rows, the context menu is detached and the list disabled, so Open and
                // Delete cannot act on an empty list.
                lsvFile.ContextMenuStrip = null;
                lsvFile.Enabled = false;
            }
        }


        /// <summary>
        /// グラフデータファイルを読み込む
        /// </summary>
        private void OpenGraphDataFile()
        {
            // Restores the selected record from the database to a local file, decrypts and parses
            // it, shows it, and deletes the restored copy again.
            GraphData gd = new GraphData();     // 表示用のグラフオブジェクト
            string filename = string.Empty;
            string filetype = string.Empty;

            if (lsvFile.SelectedItems.Count <= 0)
            {
                return;
            }

            ListViewItem row = lsvFile.SelectedItems[0];
            filename = row.Text;
            // SubItems[3] is the フォーマット column. Its text decides below whether the graph or the
            // report reader runs.
            filetype = row.SubItems[3].Text;

            // ファイルパス
            string path = m_data.PC.DEFAULT_SETTINGPATH + "/" + filename;

            // レポートデータを取得
            ReportData rpt = new ReportData();

            LogDataDb LogData = new LogDataDb();
            byte[] filedata = new byte[0];
            // The encrypted bytes are written to DEFAULT_SETTINGPATH under the record's name. A
            // failed write is only logged, and the reader then works on whatever is at that path.
            LogData.FileRead(filename, ref filedata);
            try
            {
                File.WriteAllBytes(path, filedata);  // バイナリデータをファイルに書き込む
            }
            catch (Exception err)
            {
                m_debug.DebugLog("データベースからファイル復元", err);
            }

            try
            {
                // グラフデータ
                if (filetype == "グラフ")
                {
                    List<GraphData> lsGraph = new List<GraphData>();

                    // isdecrypt true makes ReadGraphData decrypt the restored file into
                    // m_data.FileDirectry itself.
                    if (!ReadGraphData(lsGraph, rpt, path, true))
                    {
                        return;
                    }

                    if (!rpt.IsBmpGraph)
                    {
                        // グラフ表示
                        p_MenuForm.TopMost = true;
                        TopMost = true;
                        PrinoFen.frmGraph form = new frmGraph();
                        form.p_data = m_data;

                        // Report types below 255 open in REPORT mode; 255 and above open in
                        // ESIGNATURE mode.
                        if (rpt.p_ReportType < 255)
                        {
                            form.p_IsViewMode = ucGraph.ViewMode.REPORT;
                        }
                        else
                        {
                            form.p_IsViewMode = ucGraph.ViewMode.ESIGNATURE;
                        }

                        // A BMP-only result skips this block. The check still protects against an
                        // empty list before index 0 is used.
                        if (lsGraph.Count > 0)
                        {
                            form.p_Graph = lsGraph[0];
                        }
                        form.p_Security = m_Security;
                        form.p_MenuForm = p_MenuForm;
                        form.EsignatureForm = this;
                        form.ShowDialog(this);
                        lsGraph = form.lsGraph;
                    }
                    // TopMost is released on both forms before the preview, unlike the
                    // archived-file path, which keeps this form on top until its preview closes.
                    p_MenuForm.TopMost = false;
                    TopMost = false;

                    // プレビュー表示
                    frmGraphPreview preview = new frmGraphPreview();
                    frmGraphDataDisplay display = new frmGraphDataDisplay();

                    // Graph previews use the graph print offsets from the PC settings. Report
                    // previews below use the detail or summary offsets instead.
                    rpt.OffsetX = m_data.PC.GraphOffsetX;
                    rpt.OffsetY = m_data.PC.GraphOffsetY;


                    preview.Graph = lsGraph.ToArray();
                    preview.Rpt = rpt;
                    preview.p_data = m_data;
                    preview.p_IsViewMode = ucGraph.ViewMode.ESIGNATURE;
                    preview.p_Security = m_data.Security;

                    preview.p_MenuForm = p_MenuForm;
                    preview.p_EsignatureForm = this;
                    preview.p_GraphDataDisplayForm = display;
                    preview.ShowDialog(this);

                    // After the preview, path follows the name the first graph carries, so the
                    // finally block deletes the file under that name.
                    if (preview.Graph.Length != 0)
                    {
                        path = m_data.PC.DEFAULT_SETTINGPATH + "/" + preview.Graph[0].FileName;
                    }
                    TopMost = false;
                }
                else if (filetype == "レポート(詳細)" || filetype == "レポート(集約)")
                {
                    List<TransmitterData> lsTran = new List<TransmitterData>();
                    if (!ReadReportData(lsTran, rpt, path, true))
                    {
                        return;
                    }
                    frmGraphPreview frm = new frmGraphPreview();
                    // Format 1 (detail) and format 2 (summary) each take their own offsets. Other
                    // values leave rpt's offsets unchanged.
                    if (rpt.p_ReportFomat == 1)
                    {
                        rpt.OffsetX = m_data.PC.DetailOffsetX;
                        rpt.OffsetY = m_data.PC.DetailOffsetY;
                    }
                    else if (rpt.p_ReportFomat == 2)
                    {
                        rpt.OffsetX = m_data.PC.TotalOffsetX;
                        rpt.OffsetY = m_data.PC.TotalOffsetY;
                    }

                    frm.Rpt = rpt;


                    frm.TranGroup = lsTran;
                    frm.p_data = m_data;
                    frm.p_IsViewMode = ucGraph.ViewMode.ESIGNATURE;
                    frm.p_Security = m_data.Security;
                    frm.p_MenuForm = p_MenuForm;
                    frm.p_EsignatureForm = this;

                    frm.ShowDialog(this);

                    // ReadReportData set Rpt.FileName to the record's name, so an empty name after
                    // the preview leaves path as it was.
                    if (frm.Rpt.FileName != string.Empty)
                    {
                        path = m_data.PC.DEFAULT_SETTINGPATH + "/" + frm.Rpt.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            finally
            {
                // 存在するファイルの場合は削除する
                FileInfo fi = new FileInfo(path);
                // The finally block runs on the early returns above too, so the restored encrypted
                // copy is removed even when reading fails.
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }

        }

        /// <summary>
        /// 暗号化ファイルのフォーマットを調べる
        /// </summary>
        /// <param name="sourcefilepath"></param>
        /// <param name="rpt"></param>
        /// <returns></returns>
        private bool DecryptFileFormatCheck(string sourcefilepath, ReportData rpt)
        {
            // Decrypts an archived file into m_data.FileDirectry and reads only its "日報/月報" header
            // into rpt. It leaves temp.zip (BMP report) or temp.csv (CSV) in place for the reader
            // that follows.
            string temppath = m_data.FileDirectry;
            clsCommonKey myClsCommonKey = new clsCommonKey();
            Encoding enc = Encoding.GetEncoding("Shift_JIS");    //文字コード
            // Decryption output always goes to temp.zip, whether the content is a ZIP or a plain
            // CSV.
            string path = temppath + "/temp.zip";

            try
            {
                // The temp folder is created if needed. Failing to create it ends the check with
                // false.
                if (!Directory.Exists(temppath))
                {
                    Directory.CreateDirectory(temppath);
                }
                if (!Directory.Exists(temppath))
                {
                    m_msg.MessageShowDefault1(this, "ファイルパス:" + m_data.FileDirectry + " が存在しません。", "電子記録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return false;
            }

            // ZIPファイル復号化
            bool rtn = myClsCommonKey.DecryptFile(sourcefilepath, path, "<FILE_ENCRYPTION_KEY>");

            // ZIPファイル内にBMPがあるか調べる
            bool bmpflag = false;
            try
            {
                // rtn, the result of DecryptFile, is kept as the return value. The header is still
                // parsed when decryption reported failure, but the caller then stops.
                bmpflag = ZipExists(path, "graph1.bmp");

                // BMPレポートの場合
                if (bmpflag)
                {
                    // ファイル置き場
                    temppath = temppath + "\\" + "temp";

                    // ディレクトリがあったら削除
                    if (Directory.Exists(temppath))
                    {
                        // ZipArchiveEntry.ExtractToFile without an overwrite flag throws when the
                        // target exists, so the temp folder is emptied and recreated first.
                        Directory.Delete(temppath, true);
                    }
                    if (!Directory.Exists(temppath))
                    {
                        Directory.CreateDirectory(temppath);
                    }

                    // Zipファイル解凍
                    using (var za = ZipFile.OpenRead(path))
                    {
                        foreach (var entry in za.Entries)
                        {
                            // Entry.Name drops folder parts, so all entries land flat in the temp
                            // folder.
                            entry.ExtractToFile(Path.Combine(temppath, entry.Name));
                        }
                    }

                    // 復号化元のファイルパス設定
                    path = temppath + "/" + "graph.csv";
                }
                // グラフの場合
                else
                {
                    // 復号化元のファイルパス設定
                    FileInfo fi = new FileInfo(path);
                    // A non-ZIP result is a CSV. It is moved from temp.zip to temp.csv and read
                    // from there.
                    path = temppath + "/" + "temp.csv";
                    // An existing temp.csv is removed first so that MoveTo can succeed.
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    fi.MoveTo(path);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return false;
            }
            // ファイル読み込み
            StreamReader sr;
            try
            {
                // Shift_JIS is the encoding both readers use for these CSV files.
                sr = new StreamReader(path, enc);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return false;
            }

            string line = string.Empty;
            string work = string.Empty;
            string[] columns = new string[0];
            string[] beforecolumns = new string[0];
            try
            {
                // The files are read in label/value pairs: a row whose first column is a label is
                // followed by the row holding its values, so each row is checked against the
                // previous row's first column.
                while ((line = sr.ReadLine()) != null)
                {
                    columns = line.Split(',');
                    if (columns.Length != 0 && beforecolumns.Length != 0)
                    {

                        // For example, a row "0,1" after a "日報/月報" row gives type 0 and format 1.
                        // A third column, when present, is the creation time.
                        if (beforecolumns[0] == "日報/月報")
                        {
                            rpt.p_ReportType = Convert.ToInt16(columns[0]);
                            rpt.p_ReportFomat = Convert.ToInt16(columns[1]);
                            if (columns.Length >= 3)
                            {
                                rpt.CreateDateTime = Convert.ToDateTime(columns[2]);
                            }
                            work = string.Empty;
                        }
                    }
                    // The current row becomes the label candidate for the next row.
                    beforecolumns = columns;
                }
                sr.Close();

                // The extracted BMP folder is removed, but temp.zip stays, and ReadGraphData
                // extracts it again. In the CSV case temp.csv stays for the reader.
                if (bmpflag && Directory.Exists(temppath))
                {
                    Directory.Delete(temppath, true);	// ディレクトリを再帰的に削除
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return false;
            }

            // True needs both decryption and parsing to succeed. Any exception above has already
            // returned false.
            return rtn;
        }

        /// <summary>
        /// グラフデータの読込
        /// </summary>
        /// <param name="graphlist"></param>
        /// <param name="rpt"></param>
        /// <returns></returns>
        private bool ReadGraphData(List<GraphData> graphlist, ReportData rpt, string sourcefilepath, bool isdecrypt)
        {
            // 暗号クラスの初期化
            clsCommonKey myClsCommonKey = new clsCommonKey();

            // Parses a decrypted graph file into graphlist and fills rpt and m_Security from its
            // header rows. With isdecrypt false, it expects temp.zip or temp.csv to be in
            // m_data.FileDirectry already.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");    //文字コード

            string temppath = m_data.FileDirectry;
            // temp.zip is the same fixed name DecryptFileFormatCheck uses, which is what lets the
            // two methods share the decrypted output.
            string path = temppath + "/" + "temp.zip";

            // The source name without its folder is later given to every GraphData as its
            // FileName.
            string filename = Path.GetFileName(sourcefilepath);

            StreamReader sr;

            //////////////////////////////////////////////////
            // 暗号解除処理
            if (isdecrypt)
            {
                // フォルダが無かったら作成
                try
                {
                    if (!Directory.Exists(temppath))
                    {
                        Directory.CreateDirectory(temppath);
                    }
                    if (!Directory.Exists(temppath))
                    {
                        m_msg.MessageShowDefault1(this, "ファイルパス:" + m_data.FileDirectry + " が存在しません。", "電子記録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog(ex);
                    return false;
                }

                // Unlike DecryptFileFormatCheck, the result of DecryptFile is not kept here.
                // Failures show up later when the file is opened.
                myClsCommonKey.DecryptFile(sourcefilepath, path, "<FILE_ENCRYPTION_KEY>");
            }

            // ZIPファイル内にBMPがあるか調べる
            bool bmpflag = false;
            try
            {
                // A ZIP holding graph1.bmp marks an image report. Anything else, including a plain
                // CSV, takes the graph branch.
                bmpflag = ZipExists(path, "graph1.bmp");

                // BMPレポートの場合
                if (bmpflag)
                {
                    GraphData gd = new GraphData();

                    // ファイル置き場
                    temppath = temppath + "\\" + "temp";

                    // ディレクトリがあったら削除
                    if (Directory.Exists(temppath))
                    {
                        // ExtractToFile would throw on files left from an earlier run, so the
                        // folder is cleared and recreated.
                        Directory.Delete(temppath, true);
                    }
                    if (!Directory.Exists(temppath))
                    {
                        Directory.CreateDirectory(temppath);
                    }

                    // Zipファイル解凍
                    using (var za = ZipFile.OpenRead(path))
                    {
                        foreach (var entry in za.Entries)
                        {
                            entry.ExtractToFile(Path.Combine(temppath, entry.Name));
                        }
                    }

                    // Zipファイル削除
                    if (File.Exists(path))
                    {
                        // The decrypted ZIP is deleted once extracted. Only the loose files remain
                        // until the folder is removed at the end.
                        File.Delete(path);
                    }

                    // ファイルを探して表示
                    string[] inputfiles = Directory.GetFiles(temppath, "*.bmp", SearchOption.AllDirectories);
                    foreach (string w in inputfiles)
                    {
                        // ファイル読み込み
                        FileStream fs = new FileStream(w, FileMode.Open, FileAccess.Read);
                        // Image.FromStream needs its stream to stay open, so the image is copied
                        // into a new Bitmap before fs is closed.
                        System.Drawing.Image bmp = System.Drawing.Image.FromStream(fs);
                        gd = new GraphData();
                        gd.BmpGraph = new Bitmap(bmp);
                        gd.GraphWidth = bmp.Width;
                        gd.GraphHeight = bmp.Height;
                        // 閉じる
                        fs.Close();
                        // A clone of each image graph is stored, one entry per .bmp found.
                        graphlist.Add(gd.Clone());
                    }

                    // IsBmpGraph tells both callers to skip frmGraph and go straight to the
                    // preview.
                    rpt.IsBmpGraph = true;

                    // 復号化元のファイルパス設定
                    path = temppath + "/" + "graph.csv";
                }
                // グラフの場合
                else
                {
                    // The decrypted file is a CSV. With isdecrypt it is moved from temp.zip to
                    // temp.csv; without it, DecryptFileFormatCheck has already done that move.
                    rpt.IsBmpGraph = false;
                    if (isdecrypt)
                    {
                        // 復号化元のファイルパス設定
                        FileInfo fi = new FileInfo(path);
                        path = temppath + "/" + "temp.csv";

                        //ファイルがあれば削除
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                        // MoveTo fails when the target exists, hence the delete just above.
                        fi.MoveTo(path);
                    }
                    else
                    {
                        // 復号化元のファイルパス設定
                        path = temppath + "/" + "temp.csv";
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return false;
            }
            // ファイル読み込み

            try
            {
                // path is graph.csv from the extracted ZIP for BMP reports, or temp.csv for graph
                // files.
                sr = new StreamReader(path, enc);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return false;
            }

            string line = string.Empty;
            string work = string.Empty;
            string[] columns = new string[0];
            string[] beforecolumns = new string[0];

            // 生成データ
            ArrayList trangroup = new ArrayList();      // 送信器グループ
            TransmitterData tran = new TransmitterData();   // 送信器データ
            // ch is reused for every transmitter. Each "CH1計測値" or "CH2計測値" row replaces its slot
            // with a new CHData.
            CHData[] ch = new CHData[2];    // ch別データ配列 0:CH1 1:CH2
            bool readFlag = false;  // データ読込フラグ

            ArrayList ch1list = new ArrayList();    // ch1のログデータリスト
            ArrayList ch2list = new ArrayList();    // ch2のログデータリスト

            // Four signature lines: creator, then low, middle and high level. Unfound entries stay
            // empty strings.
            string[] esignature = new string[4];
            for (int i = 0; i < esignature.Length; i++)
            {
                esignature[i] = string.Empty;
            }

            try
            {
                // gd is replaced at each "開始日時" row, and the finished object is added to graphlist
                // at each "End" row.
                GraphData gd = new GraphData();
                while ((line = sr.ReadLine()) != null)
                {
                    columns = line.Split(',');
                    if (columns.Length != 0 && beforecolumns.Length != 0)
                    {
                        // work holds the label from the previous row. Each handled section clears
                        // it so no later check in the same pass matches again.
                        work = beforecolumns[0];


                        if (work == "ユーザID表記")
                        {
                            // The second column is parsed as hexadecimal. For example, "1A" gives
                            // version 26.
                            m_Security.IsUserIDView = Convert.ToBoolean(columns[0]);
                            if (columns.Length > 1)
                            {
                                // バージョン
                                m_Security.Version = Convert.ToInt32(columns[1], 16);
                            }
                        }

                        // 日報/月報種別ヘッダ(レポートヘッダ)
                        if (work == "日報/月報")
                        {
                            // Same header as in DecryptFileFormatCheck, plus an optional title in
                            // the fourth column.
                            rpt.p_ReportType = Convert.ToInt16(columns[0]);
                            rpt.p_ReportFomat = Convert.ToInt16(columns[1]);
                            if (columns.Length >= 3)
                            {
                                rpt.CreateDateTime = Convert.ToDateTime(columns[2]);
                            }
                            if (columns.Length >= 4)
                            {
                                rpt.p_Title = columns[3].ToString();
                            }
                            work = string.Empty;
                        }

                        // Image reports contain no curve data, so only the header and signature
                        // rows are read for them.
                        if (!bmpflag)
                        {
                            // グラフヘッダ
                            if (work == "開始日時")
                            {
                                // A graph header row needs at least 17 columns. Empty numeric
                                // fields keep GraphData's defaults instead of failing to parse.
                                gd = new GraphData();
                                gd.FileName = filename;
                                gd.StartDate = Convert.ToDateTime(columns[0]);
                                gd.EndDate = Convert.ToDateTime(columns[1]);
                                gd.IsPlot = Convert.ToBoolean(columns[2]);
                                gd.Measurement1 = columns[3];
                                gd.Measurement2 = columns[4];
                                if (columns[5] != string.Empty)
                                {
                                    gd.Point1 = Convert.ToInt32(columns[5]);
                                }
                                if (columns[6] != string.Empty)
                                {
                                    gd.Point2 = Convert.ToInt32(columns[6]);
                                }
                                if (columns[7] != string.Empty)
                                {
                                    gd.Max1 = Convert.ToDouble(columns[7]);
                                }
                                if (columns[8] != string.Empty)
                                {
                                    gd.Min1 = Convert.ToDouble(columns[8]);
                                }
                                if (columns[9] != string.Empty)
                                {
                                    gd.Max2 = Convert.ToDouble(columns[9]);
                                }
                                if (columns[10] != string.Empty)
                                {
                                    gd.Min2 = Convert.ToDouble(columns[10]);
                                }

                                if (columns[11] != string.Empty)
                                {
                                    gd.IsStandardLineStart1 = Convert.ToBoolean(columns[11]);
                                }
                                if (columns[12] != string.Empty)
                                {
                                    gd.StandardLineStart1_1 = Convert.ToDouble(columns[12]);
                                }
                                if (columns[13] != string.Empty)
                                {
                                    gd.StandardLineStart1_2 = Convert.ToDouble(columns[13]);
                                }

                                if (columns[14] != string.Empty)
                                {
                                    gd.IsStandardLineStart2 = Convert.ToBoolean(columns[14]);
                                }
                                if (columns[15] != string.Empty)
                                {
                                    gd.StandardLineStart2_1 = Convert.ToDouble(columns[15]);
                                }
                                if (columns[16] != string.Empty)
                                {
                                    gd.StandardLineStart2_2 = Convert.ToDouble(columns[16]);
                                }

                                // V1.08.10から
                                if (columns.Length > 17)
                                {
                                    // The two flags are read only when the row has more than 17
                                    // columns.
                                    if (columns[17] != string.Empty)
                                    {
                                        gd.IsOverNum1 = Convert.ToBoolean(columns[17]);
                                    }

                                    if (columns[18] != string.Empty)
                                    {
                                        gd.IsOverNum2 = Convert.ToBoolean(columns[18]);
                                    }
                                }

                                work = string.Empty;
                            }

                            // 送信器IDヘッダ
                            if (work == "送信器ID")
                            {
                                // A new transmitter starts here, and its channels are filled from
                                // the CH rows that follow.
                                tran = new TransmitterData();
                                tran.ID = Convert.ToInt32(columns[0]);
                                tran.Name = columns[1];
                                work = string.Empty;
                            }

                            // グラフ色設定
                            if (work == "ラインColor")
                            {
                                // Each column is one color as an ARGB integer, stored by position
                                // in gd.GraphColor.
                                for (int i = 0; i < columns.Length; i++)
                                {
                                    int color = Convert.ToInt32(columns[i]);
                                    gd.GraphColor[i] = Color.FromArgb(color);
                                }
                                work = string.Empty;
                            }

                            // CH1計測データ
                            if (work == "CH1計測値")
                            {
                                // An empty third column means the channel was not used. Its CHData
                                // then stays disabled with default values.
                                ch[0] = new CHData();
                                if (columns[2] != string.Empty)
                                {
                                    ch[0].Enabled = true;
                                    ch[0].Unit = columns[1];
                                    ch[0].LogDataNum = Convert.ToInt32(columns[2]);
                                    ch[0].LogErrorNum = Convert.ToInt32(columns[3]);

                                    ch[0].Graph.LogSamplingInterval = TimeSpan.Parse(columns[4]);
                                    ch[0].Graph.LogMaxValue = Convert.ToDouble(columns[5]);
                                    ch[0].Graph.LogMinValue = Convert.ToDouble(columns[6]);
                                    ch[0].Graph.LogAveValue = Convert.ToDouble(columns[7]);

                                    if (columns[8] != string.Empty)
                                    {
                                        ch[0].Decimal = Convert.ToInt16(columns[8]);
                                    }
                                    else
                                    {
                                        // An empty decimal field is stored as -1, and each log
                                        // value below copies this into its Point.
                                        ch[0].Decimal = -1;
                                    }

                                    // 表示用のタイトルと開始時間の追加 2015.05.07
                                    if (columns.Length > 10)
                                    {
                                        // With more than 10 columns, columns 9 to 11 hold the
                                        // display start, display end and over count.
                                        ch[0].Graph.StartDispTime = columns[9];
                                        ch[0].Graph.EndDispTime = columns[10];
                                        ch[0].Graph.OverCount = Convert.ToInt32(columns[11]);
                                    }
                                }
                                work = string.Empty;
                            }

                            // CH2計測データ
                            if (work == "CH2計測値")
                            {
                                ch[1] = new CHData();
                                if (columns[2] != string.Empty)
                                {
                                    ch[1].Enabled = true;
                                    ch[1].Unit = columns[1];
                                    ch[1].LogDataNum = Convert.ToInt32(columns[2]);
                                    ch[1].LogErrorNum = Convert.ToInt32(columns[3]);

                                    ch[1].Graph.LogSamplingInterval = TimeSpan.Parse(columns[4]);
                                    ch[1].Graph.LogMaxValue = Convert.ToDouble(columns[5]);
                                    ch[1].Graph.LogMinValue = Convert.ToDouble(columns[6]);
                                    ch[1].Graph.LogAveValue = Convert.ToDouble(columns[7]);
                                    if (columns[8] != string.Empty)
                                    {
                                        ch[1].Decimal = Convert.ToInt16(columns[8]);
                                    }
                                    else
                                    {
                                        ch[1].Decimal = -1;
                                    }

                                    // 表示用のタイトルと開始時間の追加 2015.05.07
                                    if (columns.Length > 10)
                                    {
                                        ch[1].Graph.StartDispTime = columns[9];
                                        ch[1].Graph.EndDispTime = columns[10];
                                        ch[1].Graph.OverCount = Convert.ToInt32(columns[11]);
                                    }
                                }
                                work = string.Empty;
                            }

                            // CH1ログデータヘッダ
                            if (work == "日時")
                            {
                                // The "日時" label starts the data block. Because readFlag is set
                                // before the readFlag check further down, the row right after the
                                // label is already read as data.
                                readFlag = true;
                                ch1list = new ArrayList();
                                ch2list = new ArrayList();
                            }

                            // 1送信器データ読み込み終了ヘッダ
                            if (columns[0] == "End")
                            {
                                // "End" is matched on the current row, and readFlag is cleared
                                // first, so the End row itself is never parsed as a log value.
                                readFlag = false;
                                if (ch1list.Count > 0)
                                {
                                    ch[0].Graph.SetLogData((GraphData.LogValue[])ch1list.ToArray(typeof(GraphData.LogValue)));
                                }
                                if (ch2list.Count > 0)
                                {
                                    ch[1].Graph.SetLogData((GraphData.LogValue[])ch2list.ToArray(typeof(GraphData.LogValue)));
                                }

                                // Array.Clone gives a new array holding the same CHData objects.
                                // Later rows assign new objects to ch's slots, so the stored
                                // channels are not overwritten.
                                tran.SetChs((CHData[])ch.Clone());     // ch配列取得
                                trangroup.Add(tran.Clone());       // 1送信器分の手信号データ

                                work = string.Empty;
                                // trangroup is never reset, so at each "End" gd receives all
                                // transmitters collected so far in the file, not only the last
                                // one.
                                if (trangroup.Count > 0)
                                {
                                    gd.IsData = true;
                                }
                                TransmitterData[] trans = (TransmitterData[])trangroup.ToArray(typeof(TransmitterData));
                                gd.SetTransmitterData(trans);
                                // gd is added once per "End" row. The same object can be added
                                // again if no new "開始日時" row comes between two ends.
                                graphlist.Add(gd);
                            }

                            if (readFlag)
                            {
                                GraphData.LogValue log1 = new GraphData.LogValue();
                                GraphData.LogValue log2 = new GraphData.LogValue();

                                // Empty value columns are skipped, so a channel gets entries only
                                // at the timestamps where it has data.
                                if (columns[1] != string.Empty)
                                {
                                    log1.LogDate = Convert.ToDateTime(columns[0]);
                                    log1.LogData = Convert.ToDouble(columns[1]);
                                    log1.Unit = ch[0].Unit;

                                    log1.Point = ch[0].Decimal;
                                    ch1list.Add(log1.Clone());
                                }

                                if (columns[2] != string.Empty)
                                {
                                    log2.LogDate = Convert.ToDateTime(columns[0]);
                                    log2.LogData = Convert.ToDouble(columns[2]);
                                    log2.Unit = ch[1].Unit;
                                    log2.Point = ch[1].Decimal;
                                    ch2list.Add(log2.Clone());
                                }
                            }
                        }

                        // 作成者
                        if (work == "作成者")
                        {
                            // Signature rows are stored as the whole raw line. They are read for
                            // image reports as well, since this check is outside the graph-only
                            // block.
                            esignature[0] = line;
                            work = string.Empty;
                        }
                        if (work == "レベル低")
                        {
                            esignature[1] = line;
                            work = string.Empty;
                        }
                        if (work == "レベル中")
                        {
                            esignature[2] = line;
                            work = string.Empty;
                        }
                        if (work == "レベル高")
                        {
                            esignature[3] = line;
                            work = string.Empty;
                        }
                    }
                    // The current row becomes the label for the next row.
                    beforecolumns = columns;
                }
                sr.Close();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return false;
            }
            finally
            {
                // The decrypted CSV is deleted whether parsing succeeded or not, so the plaintext
                // does not stay on disk.
                sr.Close();
                // 処理が終わったら、改ざん防止のため復号化したファイルを削除する
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }

            // For graph files, having no transmitter means there is nothing to draw. Callers also
            // rely on this check before using the first graph.
            if (!bmpflag)
            {
                // チャンネルデータ無しの場合
                if (trangroup.Count <= 0)
                {
                    m_msg.MessageShowDefault1(this, "表示可能なデータがありませんでした。", "電子記録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                // フォルダ削除
                if (Directory.Exists(temppath))
                {
                    // For image reports, the extracted folder with the bitmaps is removed. The
                    // bitmaps are already copied into memory.
                    Directory.Delete(temppath, true);	// ディレクトリを再帰的に削除
                }
            }

            // Esinature設定
            foreach (var w in graphlist)
            {
                // All graphs get the source name and the same esignature array instance.
                w.FileName = filename;
                w.Esignature = esignature;
            }
            return true;
        }

        /// <summary>
        /// レポートデータの読込
        /// </summary>
        /// <param name="trn"></param>
        /// <param name="rpt"></param>
        /// <returns></returns>
        private bool ReadReportData(List<TransmitterData> trn, ReportData rpt, string sourcefilepath, bool isdecrypt)
        {
            // 暗号クラスの初期化
            clsCommonKey myClsCommonKey = new clsCommonKey();

            // Parses a decrypted report CSV into one TransmitterData per transmitter and fills rpt
            // with header, row count, page count and signatures. A progress dialog stays open
            // while it runs.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");    //文字コード

            string temppath = m_data.FileDirectry;
            // Report files are read straight from temp.csv with no ZIP step. Decryption writes
            // there, or, with isdecrypt false, DecryptFileFormatCheck has already moved its output
            // there.
            string path = temppath + "/" + "temp.csv";

            string filename = Path.GetFileName(sourcefilepath);

            // 帳票プログレス
            List<TransmitterData> printdata = new List<TransmitterData>();
            // The progress value counts lines read, capped at ProgressMax of 10000, so longer
            // files show a full bar from then on.
            frmProgressDlg progress = new frmProgressDlg();
            progress.Text = "日報/月報";
            progress.MainMsg = "表示処理中";
            progress.ProgressMax = 10000;
            progress.ProgressMin = 0;
            progress.Show();

            //////////////////////////////////////////////////
            // 暗号解除処理
            if (isdecrypt)
            {
                // フォルダが無かったら作成
                try
                {
                    if (!Directory.Exists(temppath))
                    {
                        Directory.CreateDirectory(temppath);
                    }
                    if (!Directory.Exists(temppath))
                    {
                        m_msg.MessageShowDefault1(this, "ファイルパス:" + m_data.FileDirectry + " が存在しません。", "電子記録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog(ex);
                    progress.Close();
                    return false;
                }
                // DecryptFile overwrites temp.csv with the decrypted content of the restored file.
                myClsCommonKey.DecryptFile(sourcefilepath, path, "<FILE_ENCRYPTION_KEY>");
            }

            // ファイル読み込み
            StreamReader sr;
            try
            {
                sr = new StreamReader(path, enc);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                progress.Close();
                return false;
            }

            string line = string.Empty;
            string work = string.Empty;
            string[] columns = new string[0];
            string[] beforecolumns = new string[0];

            // 生成データ
            TransmitterData tran = new TransmitterData();   // 送信器データ
            CHData[] ch = new CHData[2];    // ch別データ配列 0:CH1 1:CH2

            // esignature
            string[] esignature = new string[4];
            for (int i = 0; i < esignature.Length; i++)
            {
                esignature[i] = string.Empty;
            }

            // 読込フラグ
            bool readFlag = false;  // データ読込フラグ
            bool ch1read = false;  // ch1データ読込フラグ
            bool ch2read = false;  // ch2データ読込フラグ
            List<ReportCHData> ch1list = new List<ReportCHData>();    // ch1のデータリスト
            List<ReportCHData> ch2list = new List<ReportCHData>();    // ch2のデータリスト


            // 演算用
            clsCulc culc = new clsCulc();

            try
            {
                // ch_start counts every enabled CH1 and CH2 over all transmitters and later sets
                // the page count.
                int ch_start = 0;
                int progContMax = 1;
                // OpenGraphDataFile reads FileName after the preview to find which local file to
                // delete.
                rpt.FileName = filename;
                while ((line = sr.ReadLine()) != null)
                {
                    // プログレス進捗
                    if (progContMax > progress.ProgressMax)
                    {
                        // Once more than 10000 lines have been read, the bar stays at its maximum.
                        progress.ProgressValue = progress.ProgressMax;
                    }
                    else
                    {
                        progress.ProgressValue = progContMax;
                    }
                    // DoEvents lets the progress dialog repaint during the read loop on the UI
                    // thread.
                    Application.DoEvents();
                    progContMax++;

                    columns = line.Split(',');
                    if (columns.Length != 0 && beforecolumns.Length != 0)
                    {
                        work = beforecolumns[0];

                        if (work == "ユーザID表記")
                        {
                            m_Security.IsUserIDView = Convert.ToBoolean(columns[0]);
                            if (columns.Length > 1)
                            {
                                // バージョン
                                m_Security.Version = Convert.ToInt32(columns[1], 16);
                            }
                            // Clearing work here means this label's values row triggers no other
                            // section.
                            work = string.Empty;
                        }



                        // 日報/月報種別ヘッダ(レポートヘッダ)
                        if (work == "日報/月報")
                        {
                            rpt.p_ReportType = Convert.ToInt16(columns[0]);
                            rpt.p_ReportFomat = Convert.ToInt16(columns[1]);

                            // V1.05.0に作った日報/月報の作成日時を精緻化した
                            if (columns.Length >= 3)
                            {
                                rpt.CreateDateTime = Convert.ToDateTime(columns[2]);
                            }
                            // Daily reports (type 0) take the creation time's hour as
                            // StartDayTime, and other types take its day. For example, 08:00 on
                            // day 15 gives 8 for a daily report and 15 for a monthly one.
                            if (rpt.p_ReportType == 0)
                            {
                                rpt.StartDayTime = Convert.ToInt16(rpt.CreateDateTime.Hour);
                            }
                            else
                            {
                                rpt.StartDayTime = Convert.ToInt16(rpt.CreateDateTime.Day);
                            }

                            //タイトル文字対応
                            if (columns.Length >= 4)
                            {
                                rpt.p_Title = columns[3].ToString();
                            }
                            work = string.Empty;
                        }


                        // 送信器IDデータヘッダ
                        if (work == "送信器ID")
                        {
                            // A new transmitter clears all reading flags, so no data rows are
                            // collected until a channel date header appears.
                            tran = new TransmitterData();

                            tran.ID = Convert.ToInt32(columns[0]);
                            tran.Name = columns[1];

                            work = string.Empty;
                            readFlag = false;
                            ch1read = false;
                            ch2read = false;
                            work = string.Empty;
                        }

                        if (work == "CH1")
                        {
                            // The report channel row keeps max, min and average as text. The third
                            // column is the decimal count and decides whether the channel is
                            // enabled.
                            ch[0] = new CHData();
                            if (columns[2] != string.Empty)
                            {
                                // Only enabled channels are counted toward the page calculation.
                                ch_start++;
                                ch[0].Enabled = true;
                                ch[0].Unit = columns[1];
                                ch[0].Decimal = Convert.ToInt16(columns[2]);
                                ch[0].LogMaxValue = columns[3].ToString();
                                ch[0].LogMinValue = columns[4].ToString();
                                ch[0].LogAveValue = columns[5].ToString();
                                ch[0].LogDataNum = Convert.ToInt32(columns[6]);
                                ch[0].LogErrorNum = Convert.ToInt32(columns[7]);
                            }
                            work = string.Empty;
                        }

                        if (work == "CH2")
                        {
                            ch[1] = new CHData();
                            if (columns[2] != string.Empty)
                            {
                                ch_start++;
                                ch[1].Enabled = true;
                                ch[1].Unit = columns[1];
                                ch[1].Decimal = Convert.ToInt16(columns[2]);
                                ch[1].LogMaxValue = columns[3].ToString();
                                ch[1].LogMinValue = columns[4].ToString();
                                ch[1].LogAveValue = columns[5].ToString();
                                ch[1].LogDataNum = Convert.ToInt32(columns[6]);
                                ch[1].LogErrorNum = Convert.ToInt32(columns[7]);
                            }
                            work = string.Empty;
                            ch1read = false;
                        }

                        if (columns[0] == "CH1" || columns[0] == "CH2")
                        {
                            // A row whose own first column is "CH1" or "CH2" stops any channel
                            // data reading that is active.
                            ch1read = false;
                            ch2read = false;
                        }

                        // 1送信器データ読み込み終了ヘッダ
                        if (columns[0] == "End")
                        {
                            ch1read = false;
                            ch2read = false;
                            // End copies the collected rows into the current channels. ToArray
                            // makes new arrays, so the Clear below does not empty what was stored.
                            ch[0].Report = ch1list.ToArray();
                            ch[1].Report = ch2list.ToArray();

                            // 行数
                            rpt.p_ReportRowCount = ch1list.Count;
                            // The channel array is cloned and the transmitter is cloned, so the
                            // later reuse of tran and ch does not change entries already in trn.
                            tran.SetChs((CHData[])ch.Clone());     // ch配列取得
                            trn.Add(tran.Clone());       // 1送信器分の手信号データ

                            // The lists are emptied so the next transmitter starts with no rows.
                            ch1list.Clear();
                            ch2list.Clear();
                            work = string.Empty;
                        }

                        // CH1ログデータヘッダ
                        if (work == "CH1日時")
                        {
                            // Data after the "CH1日時" label goes to CH1 until another label or End
                            // switches reading off.
                            ch1read = true;
                            ch2read = false;
                        }

                        // CH2ログデータヘッダ
                        if (work == "CH2日時")
                        {
                            ch1read = false;
                            ch2read = true;
                        }

                        // CH1ログ
                        if (ch1read)
                        {
                            // データ読み込み
                            ReportCHData chData = new ReportCHData();
                            // Each data row is a timestamp followed by max, min and average kept
                            // as text.
                            chData.p_DateTime = Convert.ToDateTime(columns[0]);
                            chData.Max = columns[1];
                            chData.Min = columns[2];
                            chData.Ave = columns[3];

                            // 時間切れて消す処理を後で行うことになるので、常に追加して、表示時に間引くことにする
                            ch1list.Add(chData);
                        }

                        // CH2ログ
                        if (ch2read)
                        {
                            // データ読み込み
                            ReportCHData chData = new ReportCHData();
                            chData.p_DateTime = Convert.ToDateTime(columns[0]);
                            chData.Max = columns[1];
                            chData.Min = columns[2];
                            chData.Ave = columns[3];

                            // 時間切れて消す処理を後で行うことになるので、常に追加して、表示時に間引くことにする
                            ch2list.Add(chData);
                        }

                        // 作成者
                        if (work == "作成者")
                        {
                            // Signature rows are stored as the raw line, in the same four slots as
                            // in ReadGraphData.
                            esignature[0] = line;
                            work = string.Empty;
                        }
                        if (work == "レベル低")
                        {
                            esignature[1] = line;
                            work = string.Empty;
                        }
                        if (work == "レベル中")
                        {
                            esignature[2] = line;
                            work = string.Empty;
                        }
                        if (work == "レベル高")
                        {
                            esignature[3] = line;
                            work = string.Empty;
                        }

                    }
                    beforecolumns = columns;
                }
                sr.Close();

                // 全チャンネル表示の場合
                if (rpt.p_ReportFomat == 1)
                {
                    // Detail reports fit 8 channels per page and summary reports fit 52. With 10
                    // enabled channels the quotient is 1.25 for detail and about 0.19 for summary,
                    // and each is passed through culc.ToRoundUp with 0 digits.
                    rpt.p_ReportPage = (int)culc.ToRoundUp(Convert.ToSingle(ch_start / 8f), 0);
                }
                // 集約レポート表示の場合
                else if (rpt.p_ReportFomat == 2)
                {
                    rpt.p_ReportPage = (int)culc.ToRoundUp(Convert.ToSingle(ch_start / 52f), 0);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return false;
            }
            finally
            {
                // The decrypted CSV is deleted in all cases, and the progress dialog is closed
                // even when parsing throws.
                sr.Close();
                // 処理が終わったら、改ざん防止のため復号化したファイルを削除する
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                // Signatures are set even when parsing failed partway, with any lines not yet read
                // left as empty strings.
                rpt.Esignature = esignature;

                // ﾌﾟﾛｸﾞﾚｽ
                progress.ProgressValue = progress.ProgressMax;
                progress.Close();
            }

            return true;
        }

        /// <summary>
        /// ファイルサイズの文字列を生成する
        /// </summary>
        /// <param name="size"></param>
        /// <param name="p"></param>
        /// <param name="specifier"></param>
        /// <returns></returns>
        private string GetFormatSizeString(float size, int p, string specifier)
        {
            // Unit prefixes by the number of divisions. Past the last prefix, "-" is used.
            string[] unit = { "", "K", "M", "G", "T", "P", "E", "Z", "Y" };

            int n = 0;
            // Size is divided by p until it drops below p. For example, 1536 with p = 1024 gives
            // 1.5 after one step and "1.5KB"; 500 needs no step and gives "500B".
            while (size >= p)
            {
                size = size / p;
                n++;
            }
            return string.Format("{0}{1}B", size.ToString(specifier), (n < unit.Length) ? unit[n] : "-");
        }
        #endregion

        #region ツリー

        /// <summary>
        /// TreeViewに年月のノード一覧を作成する
        /// </summary>
        /// <param name="tb">ファイル情報テーブル</param>
        private void TreeViewCreate(DataTable tb)
        {
            // Rows are grouped by 年グループ, and a NULL year forms its own group. GroupBy keeps the
            // order of first appearance, so year nodes follow the table order.
            DataTable[] yearTable = tb.Rows.Cast<DataRow>().GroupBy(a => a.Field<object>("年グループ"))
                .Select(a => a.CopyToDataTable()).ToArray();

            // x年ごとに、TreeNodeを格納する配列
            TreeNode[] yearNodes = new TreeNode[yearTable.Length];

            for (int i = 0; i < yearTable.Length; i++)
            {
                if (yearTable[i].Rows.Count > 0)
                {
                    // A NULL year converts to an empty string, so it is skipped below along with
                    // "0".
                    string year = yearTable[i].Rows[0]["年グループ"].ToString();

                    if (year != String.Empty && year != "0")
                    {
                        // x年x月のノードを格納する配列
                        TreeNode[] monthNodes = new TreeNode[12];

                        // All twelve month nodes are created for every year, whether or not files
                        // exist for those months.
                        for (int j = 0; j < 12; j++)
                        {
                            // x月ノード作成
                            monthNodes[j] = new TreeNode((j + 1).ToString() + TREE_MONTH);
                            // Node names combine year and month with "_". treePath_AfterSelect
                            // uses node texts, not these names, to find the year and month.
                            monthNodes[j].Name = year + "_" + (j + 1).ToString();
                        }

                        // x年ノードに、x月ノードの配列を格納する
                        yearNodes[i] = new TreeNode(year + TREE_YEAR, monthNodes);


                        // ネストした配列を順に追加したら完成
                        treePath.Nodes.Add(yearNodes[i]);
                    }
                }
            }

            // 先頭のノードを開いて選択する
            if (treePath.Nodes.Count > 0)
            {
                // The first node is the "電子記録" root added in the designer, ahead of the year
                // nodes. Selecting it raises treePath_AfterSelect and loads the unfiled rows.
                treePath.Nodes[0].Expand();
                treePath.SelectedNode = treePath.Nodes[0];
            }
        }

        /// <summary>
        /// TreeNodeに作成したファイルを格納する処理
        /// </summary>
        /// <param name="tn"></param>
        private void TreeNodeAdd(TreeNode tn)
        {
            // ローカルデバイスから、再起的にデータグラフフォルダを取り込み
            DirectoryInfo di = new DirectoryInfo(Directory.GetParent(m_path) + "/" + tn.FullPath);

            // Adds one node per subfolder under the folder for tn, with image indices 1 and 2, and
            // recurses into each new node to cover deeper folders.
            foreach (DirectoryInfo new_di in di.GetDirectories())
            {
                // ノード生成
                TreeNode findTn = new TreeNode(new_di.Name, 1, 2);
                // TreeNodeにネストしていく
                tn.Nodes.Add(findTn);
                // 再起的に作成するフォルダを探していく
                TreeNodeAdd(findTn);
            }
        }
        #endregion

    }
}

/*
 * Decrypts a recorded data file the user picks and merges its records into the main log database,
 * with progress shown on a modal dialog. Load asks for the file and for confirmation, and closes
 * the form if either is declined. Shown then runs two worker threads one after the other:
 * decryption first, then the insert. Each worker clears a shared bool flag when it finishes, and
 * the UI thread polls that flag with DoEvents, updating the progress bar until the flag drops. The
 * decrypt result, the insert count and the cancel flag together decide the final status, the
 * operation-history entry and which menu views are refreshed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.IO.Compression;
using System.Threading;

namespace PrinoFen
{
    /// <summary>
    /// 収録データファイルの結合
    /// </summary>
    public partial class frmImport : PrinoFen.ctl.ChildForm
    {
        /// <summary>結合状態</summary>
        private enum enImportStatus { No = 0, Decryption = 1, Import = 2, Completion = 3, Without = 4, Canceling = 5, Cancel = 6 }

        #region メンバ変数

        /// <summary>結合をキャンセルしたかどうか</summary>
        private bool m_isimportcancel = false;
        /// <summary>CSV変更フラグ</summary>
        private bool m_iscsvchange = false;
        /// <summary>ファイル結合OKNGフラグ</summary>
        private bool m_isimportokng = false;
        /// <summary>LogDataファイル結合</summary>
        private bool m_isLogDataImport = false;

        /// <summary>結合したレコード数</summary>
        private int m_importcount = 0;

        /// <summary>結合時のファイルパス</summary>
        private string m_importpath = string.Empty;

        /// <summary>共通クラス</summary>
        private clsCommonKey m_common = new clsCommonKey();

        /// <summary>LogData関連のデータベース操作クラス</summary>
        private LogDataDb m_logdb = new LogDataDb();

        #endregion

        #region プロパティ
        /// <summary>結合時のファイルパス</summary>
        public string p_ImportPath
        {
            set { this.m_importpath = value; }
            get { return this.m_importpath; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmImport()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント
        /// <summary>
        /// 初期化
        /// </summary>
        private void frmImport_Load(object sender, System.EventArgs e)
        {
            #region クラス

            clsFileDialog fd = new clsFileDialog();
            clsCommonKey common = new clsCommonKey();

            #endregion

            #region 変数

            string msg = string.Empty;

            #endregion

            
            fd.p_InitialDirectory = @"C:\";         // 初期位置
            fd.p_Filter = "収録データファイル(*.md8e;*.md8)|*.md8e;*.md8";    // Filterを設定
            fd.p_CheckFileExists = false;           // 存在しないパスの場合エラーを発生させるかどうか
            fd.p_Title = "結合するファイルを選択してください";

            // An empty string from the dialog means no file was chosen. Both that and a No to the
            // duration warning close the form during Load.
            m_importpath = fd.fnc_strOpenFile(this);

            if (m_importpath == string.Empty)
            {
                Close();
                return;
            }
            else
            {
                if (m_msg.MessageShowDefault2(this,
                                               "ファイルのデータ容量によっては結合に30分以上かかる場合がありますがよろしいですか？",
                                               "収録データファイル結合", 
                                               MessageBoxButtons.YesNo, 
                                               MessageBoxIcon.Asterisk) 
                                               != DialogResult.Yes)
                {
                    Close();
                    return;
                }
            }
        }


            #region 結合

        /// <summary>
        /// 結合
        /// </summary>
        private void frmImport_Shown(object sender, System.EventArgs e)
        {
            clsCommonKey common = new clsCommonKey();

            // The progress maximum comes from the size of temp.csv in kilobytes, read before the
            // decryption thread starts. If the file cannot be read, FileInfo.Length throws and the
            // maximum stays 0.
            string temppath = m_data.PC.DEFAULT_SETTINGPATH + @"\temp.csv";

            ImportStatus(enImportStatus.Decryption);
            // p_IsImport stays true for the whole run and is cleared on both exits: the early
            // return after a failed decryption and the end of the method.
            p_MenuForm.p_IsImport = true;

            #region ファイル複合化

            int iwhile = 0;

            try
            {
                FileInfo info = new FileInfo(temppath);
                // Integer division gives whole kilobytes, so 10,500 bytes gives 10.
                iwhile = Convert.ToInt32(info.Length / 1024); //KByte

            }
            catch (Exception) { };

            progbar.Maximum = iwhile;
            progbar.Value = 0;

            // The flag is set before the thread starts, so the polling loop below cannot see it
            // false before the worker has run. CSVFileChange clears it when decryption returns.
            m_iscsvchange = true;
            Thread th1 = new System.Threading.Thread(new ThreadStart(CSVFileChange));
            // As a background thread it does not keep the process alive if the application exits.
            th1.IsBackground = true;
            th1.Start();

            // The UI thread waits here rather than joining the thread. DoEvents keeps the dialog
            // painting, the menu form's activity timestamp is refreshed on each pass, and the 10
            // ms sleep stops the loop from spinning the CPU.
            while (m_iscsvchange)
            {
                Application.DoEvents();

                // Count is divided by 1024 to match the kilobyte units of Maximum. A value above
                // Maximum is skipped, because ProgressBar.Value throws ArgumentOutOfRangeException
                // outside Minimum..Maximum.
                int i = Convert.ToInt32(m_common.Count / 1024);

                if (i <= progbar.Maximum)
                {
                    progbar.Value = i;                
                }

                p_MenuForm.dtUserTimeOut = DateTime.Now;
                Thread.Sleep(10);
            }
            // The bar is filled to the end no matter where the last poll left it.
            progbar.Value = progbar.Maximum;

            #endregion


            #region Logdataファイル作成

            // m_isimportokng holds DecryptFile's result. When it is false, nothing is inserted, a
            // no-data entry goes to the operation history, and the method returns with the button
            // turned into a close button.
            if (!m_isimportokng)//結合NG
            {
                ImportStatus(enImportStatus.Without);

                using (LogDataDb ldb = new LogDataDb())
                {
                    ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, 
                        "収録データファイル結合", "収録データファイルに結合可能データ無し", 
                        m_data.User.Comment, "[ファイルパス]\r\n" + m_importpath);
                }

                btnCancel.Text = "閉じる";
                btnCancel.Enabled = true;

                p_MenuForm.p_IsImport = false;

                return;
            }
            else
            {
                ImportStatus(enImportStatus.Import);

                // The insert phase reports on a 0 to 300 scale, polled from m_logdb.Percent.
                progbar.Maximum = 300;
                progbar.Value = 0;

                // Path and PC data travel as one object array because ParameterizedThreadStart
                // takes a single argument. LogDataInsertImport reads index 0 as the path and index
                // 1 as the PCData, so the order must match.
                object[] arg = { m_data.PC.DEFAULT_SETTINGPATH ,

                                 m_data.PC}; ;

                // Reset before the worker starts; the worker overwrites it with the insert result.
                m_importcount = 0;

                m_isLogDataImport = true;
                Thread th2 = new System.Threading.Thread(new ParameterizedThreadStart(LogDataInsertImport));
                // Unlike the decryption thread, this one is not a background thread, so the
                // process waits for the insert to finish before exiting.
                th2.Start(arg);

                while (m_isLogDataImport)
                {
                    Application.DoEvents();
                    p_MenuForm.dtUserTimeOut = DateTime.Now;

                    // The worker replaces m_logdb with a new instance. Until it does, this reads
                    // Percent from the instance created with the form.
                    if (m_logdb.Percent <= progbar.Maximum)
                    {
                        progbar.Value = m_logdb.Percent;                  
                    }
                    Thread.Sleep(10);
                }
                progbar.Value = progbar.Maximum;

                #region イベントセット

                // Transmitter data and the menu's list views are reloaded only when at least one
                // record was inserted.
                if (m_importcount > 0)
                {
                    m_dbthread.UpdateAllTransmitterNumUnitThread(m_data.PC);
                    m_data.PC.TbTrn = m_dbthread.ReadTransmitterDataThread();
                    p_MenuForm.LogDataLossWarningAll(m_data.Transmitter, m_data.PC);
                    p_MenuForm.UpdateItiran(false);
                    p_MenuForm.UpdateDataRead(false);
                }

                #endregion

                string msg = string.Empty;

                // The cancel flag is checked first, so a cancelled run shows the cancelled state
                // even if some records were inserted. Otherwise a positive count means completion
                // and zero means there was nothing to merge.
                if (m_isimportcancel)
                {
                    ImportStatus(enImportStatus.Cancel);
                }
                else if (m_importcount > 0)
                {
                    ImportStatus(enImportStatus.Completion);

                    using (LogDataDb ldb = new LogDataDb())
                    {
                        ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, 
                            "収録データファイル結合", "収録データファイルの結合", 
                            m_data.User.Comment, 
                            "[結合したファイルパス]\r\n" + m_importpath);
                    }
                }
                else
                {
                    ImportStatus(enImportStatus.Without);

                    using (LogDataDb ldb = new LogDataDb())
                    {
                        ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, 
                            "収録データファイル結合", "収録データファイルに結合可能データ無し", 
                            m_data.User.Comment, 
                            "[ファイルパス]\r\n" + m_importpath);
                    }
                }
            }

            #endregion

            // Reached after every insert outcome, but not after a failed decryption, which
            // returned earlier.
            p_MenuForm.UpdateDataRead(true);
            p_MenuForm.UpdateCSV(true);

            p_MenuForm.p_IsImport = false;

            btnCancel.Text = "閉じる";
            btnCancel.Enabled = true;
        }
            #endregion

        #endregion

        #region メソッド

        /// <summary>
        /// CSVファイル復号
        /// </summary>
        private void CSVFileChange()
        {
            // Runs on th1. DecryptFile's result becomes the success flag that Shown reads, and
            // m_iscsvchange is cleared only after that result is stored, which ends the UI polling
            // loop.
            string temppath = m_data.PC.DEFAULT_SETTINGPATH + @"/temp.csv";

            m_isimportokng = m_common.DecryptFile(m_importpath, temppath, "YOUR_FILE_PASSWORD");
            m_iscsvchange = false;
        }

        /// <summary>
        /// Import結合処理
        /// </summary>
        private void LogDataInsertImport(object obj)
        {
            // Runs on th2 and unpacks the argument array in the order it was built in Shown.
            object[] arg = (object[])obj;
            string defaulpath = arg[0].ToString();
            PCData pc = (PCData)arg[1];

            string msg = string.Empty;
            m_logdb = new LogDataDb();
            m_logdb.DbType = LogDataDb.DATABASETYPE.MAIN;
            // The returned count drives the completion, no-data and refresh choices in Shown.
            // m_isLogDataImport is cleared only after the count is stored.
            m_importcount = m_logdb.InsertImportTable(defaulpath, pc);

            m_isLogDataImport = false;
        }

        /// <summary>
        /// 結合状態表示
        /// </summary>
        private void ImportStatus(enImportStatus index)
        {
            // The running states (Decryption, Import, Canceling) set an orange, left-aligned label
            // and call StartWatch(500). The end states (Completion, Without, Cancel) set blue or
            // yellow and call StopWatch. Canceling stops before starting again, and No has no
            // case, so it leaves the label unchanged.
            switch (index)
            {
                case enImportStatus.Decryption: //複合化
                    lblStatus.Text = "ファイル複合中";
                    lblStatus.ProgressText = "ファイル複合中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.BackColor = Color.Orange;
                    lblStatus.StartWatch(500);
                    break;

                case enImportStatus.Import: //結合
                    lblStatus.Text = "ファイル結合中";
                    lblStatus.ProgressText = "ファイル結合中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.BackColor = Color.Orange;
                    lblStatus.StartWatch(500);
                    break;


                case enImportStatus.Completion: //正常終了
                    lblStatus.Text = "ファイル結合を完了しました";
                    lblStatus.BackColor = Color.DodgerBlue;
                    lblStatus.StopWatch(); 
                    break;

                case enImportStatus.Without: //結合するデータがなかった
                    lblStatus.Text = "結合可能なデータが存在しませんでした";
                    lblStatus.BackColor = Color.Yellow;
                    lblStatus.StopWatch(); 
                    break;

                case enImportStatus.Canceling://キャンセル中
                    lblStatus.Text = "キャンセルしています";
                    lblStatus.ProgressText = "キャンセルしています";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.BackColor = Color.Orange;
                    lblStatus.StopWatch(); 
                    lblStatus.StartWatch(500);
                    break;

                case enImportStatus.Cancel://キャンセルしました
                    lblStatus.Text = "結合をキャンセルしました";
                    lblStatus.BackColor = Color.Yellow;
                    lblStatus.StopWatch(); 
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 閉じる・キャンセル
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only the caption キャンセル requests cancellation, setting the flag that Shown checks
            // after the insert phase; any other caption closes the form. The button is disabled so
            // a second click cannot repeat the request.
            if (btnCancel.Text == "キャンセル")
            {
                btnCancel.Enabled = false;
                m_isimportcancel = true;
                ImportStatus(enImportStatus.Canceling);
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">Managedリソースを破棄する場合はtrue、そうでない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose rather than a
            // finalizer, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

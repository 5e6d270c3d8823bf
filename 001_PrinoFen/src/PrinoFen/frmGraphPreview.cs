/*
 * Shows trend graph pages or report pages in a PrintPreviewControl, prints them, and lets a user
 * add an electronic signature to the encrypted record file behind them. Load picks the print
 * document by p_ReportFomat: 0 builds a PrintGraph over m_graph, and 1 or 2 use the shared
 * PrintReport m_pr. It sizes the page counter and m_isSignature to the page count and, in the
 * e-signature view modes, reads the stored signature rows to choose the level that can sign next.
 * Moving through the pages marks each one as viewed through SignatureCheck, and the sign button is
 * enabled once every page has been seen. Signing decrypts the file, appends a signature row,
 * re-packs and re-encrypts the file, updates the database and rebuilds the preview. Graph or
 * TranGroup, Rpt and p_IsViewMode must be set before the form loads, because Load reads them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.IO.Compression;

using PrinoFen.ctl;
 
using static PrinoFen.ucGraph;

namespace PrinoFen
{
	/// <summary>
	/// <para>日報/月報印刷プレビュー実装クラス</para>
	/// </summary>
	public partial class frmGraphPreview : ChildForm    //ChildFormから派生
	{
        /// <summary>
        /// Trend graph pages used when p_ReportFomat is 0. Each element becomes one preview page,
        /// and element 0 also supplies the file name and the signature list used when signing.
        /// </summary>
        private GraphData[] m_graph = new GraphData[0];
        /// <summary>
        /// Transmitter data handed to the report document for formats 1 and 2.
        /// </summary>
        private List<TransmitterData> m_trngroup = new List<TransmitterData>();
        private Bitmap m_bmpgraph;

        /// <summary>
        /// Signature list form. InsertSingnature only asks it to refresh its list when it is
        /// already visible.
        /// </summary>
        frmEsignature m_EsignatureForm = new frmEsignature();
        /// <summary>
        /// Data display form. toolbtnDataList_Click replaces it with a new instance whenever it is
        /// not visible.
        /// </summary>
        frmGraphDataDisplay m_frmGraphDataDisplayForm = new frmGraphDataDisplay();

        /// <summary>
        /// Sets the window title, whether the signature UI appears, and which operation-history
        /// entry printing writes.
        /// </summary>
        private ViewMode m_isViewMode;

        private bool m_isLedgerSheet;

        /// <summary>
        /// セキュリティクラス
        /// </summary>
        Security m_Security = new Security();

        /// <summary>
        /// Report description. p_ReportFomat picks graph handling (0) or report handling (1, 2)
        /// throughout the form, and p_ReportType 255 hides the create button but keeps the data
        /// list button.
        /// </summary>
        private ReportData m_rpt = new ReportData();

        /// <summary>
        /// One flag per page, set true once that page has been shown. The sign button is enabled
        /// only when all flags are true. The array stays empty until Load sizes it.
        /// </summary>
        private bool[] m_isSignature = new bool[] { };
        /// <summary>
        /// Toggle state for the signature panel link. ESignatureView stores the opposite of what it
        /// just showed, so the next click reverses the layout.
        /// </summary>
        private bool m_isEsignature;
        /// <summary>
        /// A single report print document shared by the preview and by printing for formats 1 and
        /// 2, so offsets set in toolbtnPrint_Click also apply to it.
        /// </summary>
        PrintReport m_pr = new PrintReport();

        /// <summary>
        /// 表示トレンドグラフ
        /// </summary>
        public GraphData[] Graph { get { return m_graph; } set { m_graph = value; } }

        /// <summary>
        /// 表示帳票
        /// </summary>
        public List<TransmitterData> TranGroup { get { return m_trngroup; } set { m_trngroup = value; } }
        
        public Bitmap BmpGraph { get { return m_bmpgraph; } set { m_bmpgraph = value; } }

        public frmEsignature p_EsignatureForm { get { return m_EsignatureForm; } set { m_EsignatureForm = value; } }

        public frmGraphDataDisplay p_GraphDataDisplayForm { get { return m_frmGraphDataDisplayForm; } set { m_frmGraphDataDisplayForm = value; } }

        public ViewMode p_IsViewMode { get { return m_isViewMode; } set { m_isViewMode = value; } }
        public bool p_IsLedgerSheet { get { return m_isLedgerSheet; } set { m_isLedgerSheet = value; } }
        public Security p_Security { get { return m_Security; } set { m_Security = value; } }
        public ReportData Rpt { get { return m_rpt; } set { m_rpt = value; } }

		public frmGraphPreview() { InitializeComponent(); }

		void frmGraphPreview_Load(object sender, EventArgs e)
		{
			// Start with the signature panel hidden and the preview in pnMain. This call also sets
			// m_isEsignature to true, and the view-mode branch further down overwrites it.
			ESignatureView(false);

            // numPage shows pages counted from 1, while StartPage counts from 0. The handlers
            // below subtract or add 1 to move between the two.
            numPage.Minimum = 1;

            //電子記録ならトレンドグラフデータはツールボタンは非表示
            if (m_rpt.p_ReportType == 255) { toolbtnCreate.Visible = false; }
            else { toolbtnDataList.Visible = false; }

            // Receives the signature rows of the chosen source. SelectSingnature reads entries 0
            // to 3 as the creator, low, middle and high level rows.
            string[] signlist = new string[0];
            //印刷物の設定用
			if (m_rpt.p_ReportFomat == 0)
			{
				// This PrintGraph is used only for the preview. toolbtnPrint_Click builds its own
				// instance for printing.
				PrintGraph pg = new PrintGraph();
				pg.p_Graph = m_graph;
				pg.Title = m_rpt.p_Title;
                pg.ReportType = m_rpt.p_ReportType;
				pg.p_IsViewMode = m_isViewMode;
                pg.CreateDateTime = m_rpt.CreateDateTime;
                pg.OffsetX = m_data.PC.GraphOffsetX;
                pg.OffsetY = m_data.PC.GraphOffsetY;
                // Signatures are read from the first graph only. The page count equals the number
                // of graph elements.
                signlist = m_graph[0].Esignature;
                m_isSignature = new bool[m_graph.Length];
                printPreviewControl1.Document = pg;
                numPage.Maximum = m_graph.Length;
                lblTotalNum.Text = m_graph.Length.ToString();
			}
			else if (m_rpt.p_ReportFomat == 1 || m_rpt.p_ReportFomat == 2)
			{
                toolbtnDataList.Visible = false;
                signlist = m_rpt.Esignature;
                m_pr.Rpt = m_rpt;
				m_pr.TranGroup = m_trngroup;
                // Report formats take their page count from p_ReportPage instead of from the data
                // arrays.
                m_isSignature = new bool[m_rpt.p_ReportPage];
                numPage.Maximum = m_rpt.p_ReportPage;
                lblTotalNum.Text = m_rpt.p_ReportPage.ToString();

                // Format 1 uses the detail offsets from the PC settings and format 2 uses the
                // total offsets.
                if (m_rpt.p_ReportFomat == 1) { m_pr.OffsetX = m_data.PC.DetailOffsetX; m_pr.OffsetY = m_data.PC.DetailOffsetY; }
                else if (m_rpt.p_ReportFomat == 2) { m_pr.OffsetX = m_data.PC.TotalOffsetX; m_pr.OffsetY = m_data.PC.TotalOffsetY; }

                printPreviewControl1.Document = m_pr;
			}

            // Every page starts as not yet viewed.
            for (int i = 0; i < m_isSignature.Length; i++) { m_isSignature[i] = false; }
            // The first page is visible on opening, so it counts as viewed. For a one-page
            // document this alone enables the sign button.
            if(m_isSignature.Length > 0) { SignatureCheck(0); }

			//プレビューの表示
			printPreviewControl1.InvalidatePreview();
            printPreviewControl1.StartPage = 0;

            // Index 0 is the auto-fit entry, so the preview opens in AutoZoom through
            // toolcmbMagnification_SelectedIndexChanged.
            toolcmbMagnification.SelectedIndex = 0;

            if (m_isViewMode == ViewMode.ESIGNATURE || m_isViewMode == ViewMode.ESIGNATUREBACKUP)
            {
                this.Text = "電子記録・署名";
                m_isEsignature = true;

                toolbtnCreate.Visible = false;
                toollinkESignature.Visible = true;

                // The author label changes only when the creator row has a non-empty first field.
                // Field 2 holds the name, matching the level, date, name, comment layout that
                // InsertSingnature writes.
                string[] user = signlist[0].Split(',');
                if (user[0] != string.Empty)
                {
                    lblAuthor.Text = user[2];
                }
                
                // Decides which level the current user may add next and whether the signing group
                // stays visible.
                SelectSingnature(signlist);  //署名可能なレベルの判定

                // In backup mode the toggle link and its separator are hidden, so the signature
                // panel stays closed.
                if (m_isViewMode == ViewMode.ESIGNATUREBACKUP)
                {
                    toollinkESignature.Visible = false;
                    toolStripSeparator3.Visible = false;
                }
            }
            else
            {
                this.Text = "印刷プレビュー";
                toollinkESignature.Visible = false;
                m_isEsignature = false;
            }
		}

		void frmGraphPreview_Shown(object sender, System.EventArgs e)
		{

		}

		void _pg_EndPrint(object sender, PrintEventArgs e)
		{

		}

        /// <summary>
        /// 現在のページ数の表示
        /// </summary>
        void numPage_ValueChanged(object sender, EventArgs e)
        {
            // Converts the 1-based page number to a 0-based index. For example, a value of 3 gives
            // StartPage 2 and marks index 2 as viewed.
            int page = Convert.ToInt32(numPage.Value) - 1;
            printPreviewControl1.StartPage = Convert.ToInt32(numPage.Value) - 1;

            SignatureCheck(page);
        }

        /// <summary>
        /// 前のページを表示
        /// </summary>
        void btnLeft_Click(object sender, EventArgs e)
        {
            // Stops at the first page. Setting numPage.Value also raises numPage_ValueChanged,
            // which sets the same StartPage and marks the same page again.
            int page = printPreviewControl1.StartPage - 1;
            if (page >= 0)
            {
                printPreviewControl1.StartPage = page;
                numPage.Value = page + 1;

                SignatureCheck(page);
            }
        }

        /// <summary>
        /// 次のページを表示
        /// </summary>
        void btnRight_Click(object sender, EventArgs e)
        {
            // numPage follows only while the index is inside the page count. For example, with 5
            // pages and StartPage 3 the index becomes 4, and since 4 < 5 numPage shows 5.
            int page = printPreviewControl1.StartPage + 1;
            printPreviewControl1.StartPage = page;
            if (page < numPage.Maximum)
            {
                numPage.Value = page + 1;

                SignatureCheck(page);
            }
        }

		/// <summary>
		/// 印刷（ダイアログ表示）
		/// </summary>
		void toolbtnPrint_Click(object sender, EventArgs e)
		{
            //印刷ダイアログ
			PrintDialog pdia = new PrintDialog();

            //印刷物の設定用
			if (m_rpt.p_ReportFomat == 0)
			{
				// A fresh PrintGraph is built for printing, configured from the same graph data,
				// view mode and offsets as the preview.
				PrintGraph pg = new PrintGraph();
				pg.p_Graph = m_graph;
                pg.p_IsViewMode = m_isViewMode;
                pg.ReportType = m_rpt.p_ReportType;
                pg.OffsetX = m_data.PC.GraphOffsetX;
                pg.OffsetY = m_data.PC.GraphOffsetY;
                pg.CreateDateTime = m_rpt.CreateDateTime;
				pdia.Document = pg;
			}
			else if (m_rpt.p_ReportFomat == 1 || m_rpt.p_ReportFomat == 2)
			{
                // Re-applies the offsets for the current format to the shared report document
                // before it is handed to the dialog.
                if (m_rpt.p_ReportFomat == 1) { m_pr.OffsetX = m_data.PC.DetailOffsetX; m_pr.OffsetY = m_data.PC.DetailOffsetY; }
                else if (m_rpt.p_ReportFomat == 2) { m_pr.OffsetX = m_data.PC.TotalOffsetX; m_pr.OffsetY = m_data.PC.TotalOffsetY; }
                pdia.Document = m_pr;
                
			}
            // mono のプレビューは文書に PreviewPrintController を残す（.NET は戻す）ので、プリンタへ出す既定に戻す
            if (pdia.Document.PrintController.IsPreview) pdia.Document.PrintController = new StandardPrintController();

            // A TopMost menu window would stay above the print dialog, so TopMost is cleared
            // first.
            p_MenuForm.TopMost = false;
			pdia.UseEXDialog = true;
			pdia.PrintToFile = false;
			//OKかキャンセルで分岐
			if (pdia.ShowDialog() == DialogResult.OK)
			{
                // Any exception from printing or from writing the history entry ends in the single
                // failure message below.
                try
                {
                    string fname = string.Empty;
                    //印刷の実行
                    if (m_rpt.p_ReportFomat == 0)
                    {
                        // The graph file name becomes the print job name. When it is empty, a name
                        // of Report_G_ followed by the yyyyMMddHHmmss time is made.
                        fname = m_graph[0].FileName;
                        if (fname == string.Empty)
                        {
                            fname = "Report_G_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        }
                        pdia.PrinterSettings.PrintFileName = fname;
                        pdia.Document.DocumentName = fname ;
                        pdia.Document.Print();
                    }
                    else if (m_rpt.p_ReportFomat == 1 || m_rpt.p_ReportFomat == 2)
                    {
                        // fname is always empty at this point, so report formats always get a
                        // timestamped name: Report_R_ for format 1 and Report_C_ for format 2.
                        fname = string.Empty;
                        //履歴記録用
                        if (fname == string.Empty)
                        {
                            if (m_rpt.p_ReportFomat == 1) { fname = "Report_R_" + DateTime.Now.ToString("yyyyMMddHHmmss"); }
                            else { fname = "Report_C_" + DateTime.Now.ToString("yyyyMMddHHmmss"); }
                        }
                        m_pr.PrinterSettings.PrintFileName = fname;
                        m_pr.DocumentName = fname;
                        m_pr.Print();
                    }

                    // Only the e-signature modes record the printed file name. REPORT mode and all
                    // other modes write fixed texts.
                    using (LogDataDb m_logdb = new LogDataDb())
                    {
                        //操作履歴DB
                        if (m_isViewMode == ViewMode.ESIGNATURE || m_isViewMode == ViewMode.ESIGNATUREBACKUP)
                        {
                            m_logdb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "電子署名", "電子記録・署名ファイル印刷"
                                                            , m_data.User.Comment, "[印刷したファイル名]\r\n" + fname);
                        }
                        else if (m_isViewMode == ViewMode.REPORT)
                        {
                            m_logdb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "印刷プレビュー", "日報/月報 印刷"
                                                            , m_data.User.Comment, string.Empty);
                        }
                        else
                        {
                            m_logdb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "印刷プレビュー", "トレンドグラフ印刷"
                                                            , m_data.User.Comment, string.Empty);
                        }
                    }
                }
                catch (Exception)
                {
                    m_msg.MessageShowDefault1(this, "印刷に失敗しました。", "印刷", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

			}
		}

        /// <summary>
        /// A visible form is only focused. Otherwise a new form is built, and it receives only the
        /// first graph element.
        /// </summary>
        void toolbtnDataList_Click(object sender, EventArgs e)
        {
            if (m_frmGraphDataDisplayForm.Visible)
            {
                m_frmGraphDataDisplayForm.Focus();
            }
            else
            {
                m_frmGraphDataDisplayForm = new frmGraphDataDisplay();
                m_frmGraphDataDisplayForm.p_data = m_data;
                m_frmGraphDataDisplayForm.p_MenuForm = this.p_MenuForm;
                m_frmGraphDataDisplayForm.p_Graph = m_graph[0];
                m_frmGraphDataDisplayForm.Show();
            }
        }

        /// <summary>
        /// The steps run in order: confirmation, disk check, DB check, then the comment prompt. Any
        /// refusal returns before anything is written.
        /// </summary>
        void toolbtnCreate_Click(object sender, EventArgs e)
        {
            ReportFunction fun = new ReportFunction();

            p_MenuForm.TopMost = false;

            if (m_msg.MessageShowDefault1(this, "電子記録・署名用ファイルを新規作成しますがよろしいですか？",
                "電子記録・署名用ファイルの保存", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            if (!p_MenuForm.HardDiskCheckMessage(this, true, "電子記録・署名用ファイルの保存ができません。\r\n\r\n")) { return; }
            if (!p_MenuForm.SQLFILEDBCheck(this, true))                       { return; }

            string strComment = string.Empty;
            strComment = p_MenuForm.CommentForm(this);
            // A null comment means the prompt was cancelled. An empty string still goes ahead.
            if (strComment == null) { return; }
            m_data.User.Comment = strComment;

            //トレンドグラフデータ記録
            if (m_rpt.p_ReportFomat == 0)
            {
                // The group name is looked up with GroupNo - 1, so GroupNo counts from 1. For
                // example, GroupNo 2 reads m_data.Group[1].
                fun.GraphDataOutPut(this, m_data.PC.DEFAULT_SETTINGPATH, "temp.csv", m_graph, 
                    m_data.Security, m_data.User, m_rpt, m_rpt.GroupNo, m_data.Group[m_rpt.GroupNo - 1].GroupName, false);
            }
            //帳票データ記録
            else if (m_rpt.p_ReportFomat == 1 || m_rpt.p_ReportFomat == 2)
            {

                fun.ReportDataOutPut(this, m_data.PC.DEFAULT_SETTINGPATH, "temp.csv", m_trngroup, 
                    m_data.Security, m_data.User, m_rpt, m_rpt.GroupNo, false);
            }

        }

        /// <summary>
        /// The auto-fit entry turns on AutoZoom. Every other entry has its percent sign removed and
        /// is divided by 100, so "125%" gives a Zoom of 1.25.
        /// </summary>
        void toolcmbMagnification_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolcmbMagnification.Text == "自動調整") { printPreviewControl1.AutoZoom = true; }
            else { printPreviewControl1.Zoom = (Convert.ToDouble(toolcmbMagnification.Text.Replace("%", ""))) / 100; }
        }

        /// <summary>
        /// Passing the toggle flag shows the panel when it is true and hides it when it is false.
        /// ESignatureView then flips the flag, so repeated clicks alternate.
        /// </summary>
        void toolbtnESignature_Click(object sender, EventArgs e)
        {
            ESignatureView(m_isEsignature);
        }

        void toollinkESignature_Click(object sender, EventArgs e)
        {
            ESignatureView(m_isEsignature);
        }

        //電子署名追加
        void btnESingnature_Click(object sender, EventArgs e)
        {
            // The confirmation defaults to No. A password check and a comment prompt must both
            // succeed before the file is changed.
            p_MenuForm.TopMost = false;
            if (m_msg.MessageShow(this, "この電子記録データに「" + gpLevel.Text + "」の署名を追加しますがよろしいですか？",
                "電子署名", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            DialogResult result = new frmPasswardCheck() { Title = "電子署名", p_data = this.m_data }.ShowDialog();
            if (result != DialogResult.OK)
            {
                // An Abort result from the password check returns the user to the login form.
                if (result == DialogResult.Abort) { p_MenuForm.LoginForm(true); }
                return;
            }

            string strComment = string.Empty;
            strComment = p_MenuForm.CommentForm(this);
            if (strComment == null) { return; }
            m_data.User.Comment = strComment;

            string filename = string.Empty;
            if (m_rpt.p_ReportFomat == 0)
            {
                // InsertSingnature returns the file name, which may have been renamed by the
                // database update. It is stored back so that a later signature opens the right
                // file.
                filename = InsertSingnature(m_graph[0].FileName, true);
                if (filename != m_graph[0].FileName)
                {
                    m_graph[0].FileName = filename;
                }
            }
            else if (m_rpt.p_ReportFomat == 1 || m_rpt.p_ReportFomat == 2)
            {
                filename = InsertSingnature(m_rpt.FileName, false);
                if (filename != m_rpt.FileName)
                {
                    m_rpt.FileName = filename;
                }
            }
        }

        /// <summary>
        /// Only in the e-signature modes is a visible data display form closed and disposed
        /// together with this form.
        /// </summary>
        private void frmGraphPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(m_isViewMode == ViewMode.ESIGNATURE || m_isViewMode == ViewMode.ESIGNATUREBACKUP)
            {
                if (m_frmGraphDataDisplayForm.Visible)
                {
                    m_frmGraphDataDisplayForm.Close();
                    m_frmGraphDataDisplayForm.Dispose();
                }
            }
        }

        //プロシージャ

        /// <summary>
        /// 電子署名表示切り替え
        /// </summary>
        /// <param name="isView">表示するかの値</param>
        private void ESignatureView(bool isView)
        {
            // The single printPreviewControl1 moves between the full-width pnMain and the narrower
            // pnPreview, which sits at the same position as pnMain and leaves room for the
            // 251-pixel signature panel.
            if (isView)
            {
                //画面デザイン切り替え
                pnESignature.Visible = true; //署名表示
                pnMain.Controls.Remove(printPreviewControl1); //プレビュー非表示
                pnPreview.Visible = true;
                pnPreview.Controls.Add(printPreviewControl1); //プレビュー拡張
                toollinkESignature.LinkColor = Color.LightSlateGray;
                // Stored as the opposite of the state just shown, so the next toggle hides the
                // panel again.
                m_isEsignature = false;
            }
            else
            {
                //画面デザイン切り替え
                pnESignature.Visible = false; //署名非表示
                pnPreview.Controls.Remove(printPreviewControl1);　//プレビュー縮小
                pnPreview.Visible = false;
                pnMain.Controls.Add(printPreviewControl1); //プレビュー表示
                toollinkESignature.LinkColor = Color.RoyalBlue;
                // Stored as the opposite of the state just shown, so the next toggle shows the
                // panel.
                m_isEsignature = true;
            }
        }


        /// <summary>
        /// Marks the page as viewed and enables the sign button once every flag is true. It never
        /// disables the button. Callers pass an index below the page count. For example, with 3
        /// pages, visiting 0 and 2 leaves index 1 false, and visiting 1 then enables the button.
        /// </summary>
        private void SignatureCheck(int page)
        {
            if (m_isSignature.Length == 0) { return; }

            if (page >= 0)
            {
                m_isSignature[page] = true;
            }

            bool flg = true;
            for (int i = 0; i < m_isSignature.Length; i++)
            {
                if (!m_isSignature[i])
                {
                    flg = false;
                }
            }

            if (flg) { btnESingnature.Enabled = true; }
        }

        //電子記録・署名ファイルに署名追加
        private string InsertSingnature(string filename, bool isgraph)
        {
            // All work happens under DEFAULT_SETTINGPATH. The method decrypts the source into a
            // work file, appends a row, re-packs and re-encrypts the result over the source, then
            // updates memory, the database and the preview. On any failure it returns the name it
            // was given.
            clsCommonKey cryption = new clsCommonKey();

            // The appended header and signature rows are written in Shift_JIS.
            const string sEncoding = "Shift_JIS";
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(sEncoding);

            StreamWriter sw;
            string signfilePath = m_data.PC.DEFAULT_SETTINGPATH + "/" + filename;//履歴元ファイル
            string settingpath = m_data.PC.DEFAULT_SETTINGPATH;
            string stemppath = m_data.PC.DEFAULT_SETTINGPATH + "/temp.csv";//解凍ファイル名 
            if (!Directory.Exists(settingpath)) { Directory.CreateDirectory(settingpath); }

            bool isziped = false;

            try
            {
                //グラフなら解凍する
                if (isgraph == true)
                {
                    // A decrypted graph file is either a zip archive or a plain CSV. It counts as
                    // a zip only if an entry named graph1.bmp can be found in it.
                    stemppath = settingpath + "/temp.zip";
                    cryption.DecryptFile(signfilePath, stemppath, "<FILE_ENCRYPTION_KEY>");//作業用ファイルに復号化

                    //ファイル解凍
                    try
                    {
                        //zipファイル判定する
                        if (ZipExists(stemppath, "graph1.bmp"))
                        {
                            isziped = true;
                            // The work folder is cleared first so that files from an earlier run
                            // are not packed again. Entries are extracted by Name only, so folder
                            // paths inside the archive are flattened.
                            settingpath += @"\temp";
                            //フォルダがすでに存在していたら、
                            if (Directory.Exists(settingpath)) { Directory.Delete(settingpath, true); }
                            //;　作業用フォルダが存在しない場合、
                            if (!Directory.Exists(settingpath)) { Directory.CreateDirectory(settingpath); }

                            //Zipファイルを解凍して、ファイルを取り出す
                            using (ZipArchive archive = ZipFile.OpenRead(stemppath))
                            {
                                foreach (ZipArchiveEntry entry in archive.Entries)
                                {
                                    entry.ExtractToFile(Path.Combine(settingpath, entry.Name));
                                }
                            }
                            // The signature row is appended to graph.csv among the extracted
                            // files.
                            stemppath = settingpath + "/graph.csv";//解凍ファイルは、グラフデータ
                        }
                        else
                        {
                            // A non-zip graph is renamed to temp.csv and signed directly.
                            // File.Move throws if temp.csv already exists, and the catch below
                            // then returns the unchanged name.
                            File.Move(stemppath, settingpath + "/temp.csv");
                            stemppath = settingpath + "/temp.csv";
                        }
                    }
                    catch (Exception ex)
                    {
                        m_debug.DebugLog(ex);
                        return filename;
                    }

                }
                else//帳票ファイルなら直接読み込む
                {
                    cryption.DecryptFile(signfilePath, stemppath, "<FILE_ENCRYPTION_KEY>");
                }

                // The file is opened in append mode, so its existing content is kept and the rows
                // go at the end.
                sw = new StreamWriter(stemppath, true, enc);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return filename;
            }

            string signlist = string.Empty;
            bool signed = false;
            try
            {
                string strUser = string.Empty;
                // The signer appears as the user ID or the full name, depending on the security
                // setting.
                if (m_Security.IsUserIDView) { strUser = m_data.User.UserID; }
                else { strUser = m_data.User.FullName; }

                string[] signature = new string[] { }; //署名内容
                if (m_rpt.p_ReportFomat == 0) { signature = m_graph[0].Esignature; }
                else { signature = m_rpt.Esignature; }

                string dt = DateTime.Now.ToString("yyyy年MM月dd日 HH時mm分ss秒");
                // gpLevel.Text, set earlier by SelectSingnature, picks the slot: index 1 for low,
                // 2 for middle and 3 for high. Each row is the level, date, user and an empty
                // comment. If the text matches no level, nothing is written, but the file is still
                // re-encrypted below.
                if (gpLevel.Text == m_Security.LowLevel)
                {
                    signature[1] = m_Security.LowLevel + "," + dt + "," + strUser + "," + string.Empty + "\r\n";
                    sw.Write("レベル低" + ", 日付" + ", 名前" + ", コメント" + "\r\n");
                    sw.Write(signature[1]);
                    signlist = "　　名称：" + m_Security.LowLevel
                                            + "\r\n　　日付：" + dt
                                            + "\r\n　　名前：" + strUser
                                            + "\r\nコメント：" + m_data.User.Comment;
                }
                else if (gpLevel.Text == m_Security.MiddleLevel)
                {
                    signature[2] = m_Security.MiddleLevel + "," + dt + "," + strUser + "," + string.Empty + "\r\n";
                    sw.Write("レベル中" + ", 日付" + ", 名前" + ", コメント" + "\r\n");
                    sw.Write(signature[2]);
                    signlist = "　　名称：" + m_Security.MiddleLevel
                                            + "\r\n　　日付：" + dt
                                            + "\r\n　　名前：" + strUser
                                            + "\r\nコメント：" + m_data.User.Comment;
                }
                else if (gpLevel.Text == m_Security.HighLevel)
                {
                    signature[3] = m_Security.HighLevel + "," + dt + "," + strUser + "," + string.Empty + "\r\n";
                    sw.Write("レベル高" + ", 日付" + ", 名前" + ", コメント" + "\r\n");
                    sw.Write(signature[3]);
                    signlist = "　　名称：" + m_Security.HighLevel
                                            + "\r\n　　日付：" + dt
                                            + "\r\n　　名前：" + strUser
                                            + "\r\nコメント：" + m_data.User.Comment;
                }
                sw.Close();

                if (isgraph)
                {
                    if (isziped)
                    {
                        // The archive is rebuilt from every file in the work folder, and the
                        // folder is removed afterwards. stemppath now points at the zip, so the
                        // zip is what gets encrypted.
                        stemppath = m_data.PC.DEFAULT_SETTINGPATH + "/temp.zip";
                        if (File.Exists(stemppath))
                        {
                            File.Delete(stemppath);
                        }

                        using (var ziparchive = ZipFile.Open(stemppath, ZipArchiveMode.Update))
                        {
                            foreach (var x in Directory.GetFiles(settingpath))
                                ziparchive.CreateEntryFromFile(x, Path.GetFileName(x), CompressionLevel.Optimal);
                        }

                        if (Directory.Exists(settingpath)) { Directory.Delete(settingpath, true); }
                    }
                }

                // Depending on the branch taken, the work file here is temp.zip or temp.csv. It is
                // encrypted back over the original path before being deleted.
                cryption.EncryptFile(stemppath, signfilePath, "<FILE_ENCRYPTION_KEY>");//ファイルを暗号化されたので立ち戻す
                if (File.Exists(stemppath)) {File.Delete(stemppath);}//作業用ファイルの削除

                if (m_rpt.p_ReportFomat == 0) { m_graph[0].Esignature = signature; }
                else { m_rpt.Esignature = signature; }

                //署名OKのレベルを更新
                SelectSingnature(signature);

                // ファイル情報を取得し、DBを更新してファイル名が変わった場合はリネームする
                FileInfo drInfo = new FileInfo(signfilePath);
                // The database update records the new file length and the current time. If it
                // returns a non-empty, different name, the file on disk is renamed to match and
                // that name is returned.
                if (drInfo.Exists)
                {
                    string strResult = string.Empty;
                    LogDataDb m_mstdb = new LogDataDb();
                    strResult = m_mstdb.FileBinaryUpdate(filename, drInfo.Length, DateTime.Now, 0, 0, 0, 0, 0, 0, signfilePath);
                    if (strResult != string.Empty && strResult != filename)
                    {
                        //ファイル名変更
                        File.Move(m_data.PC.DEFAULT_SETTINGPATH + "/" + filename, 
                                    m_data.PC.DEFAULT_SETTINGPATH + "/" + strResult);
                        filename = strResult;
                    }
                }

                //プレビューの更新
                if (m_rpt.p_ReportFomat == 0)
                {
                    // The preview document is rebuilt so that the new signature shows without
                    // reopening the form.
                    PrintGraph pg = new PrintGraph();
                    pg.p_Graph = m_graph;
                    pg.Title = m_rpt.p_Title;
                    pg.ReportType = m_rpt.p_ReportType;
                    pg.p_IsViewMode = m_isViewMode;
                    pg.CreateDateTime = m_rpt.CreateDateTime;

                    printPreviewControl1.Document = pg;
                }
                else
                {
                    PrintReport pr = new PrintReport();
                    pr.Rpt = m_rpt;
                    pr.TranGroup = m_trngroup;

                    printPreviewControl1.Document = pr;
                }

                printPreviewControl1.InvalidatePreview();

                //署名一覧画面がすでに立ち上がっているなら、その画面に一覧を再取得する
                if(m_EsignatureForm.Visible)
                {
                    m_EsignatureForm.FileListViewUpdate();
                }

                // This is set only after every step has succeeded. The finally block uses it to
                // decide whether to log the signature and report success.
                signed = true;


                return filename;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return filename;
            }
            finally
            {
                // Runs on every path after the writer opened; the history entry and the "added"
                // message appear only when signing completed.
                if (signed)
                {
                    // The history entry records the final file name and the signature text,
                    // including the user's comment.
                    using (LogDataDb logdb = new LogDataDb())
                    {
                        //操作履歴DB
                        logdb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "電子記録・署名",
                            "電子記録に署名追加", m_data.User.Comment,
                            "[署名したファイル名]\r\n" + filename + "\r\n[署名内容]\r\n" + signlist);
                    }

                    // Pending window messages are processed before the modal success message
                    // appears.
                    Application.DoEvents();
                    m_msg.MessageShowDefault1(this, "署名を追加しました", "電子署名", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        }

        /// <summary>
        /// Returns true only when an entry's Name, without its folder path, equals the given name.
        /// Any error, such as a file that is not a zip, gives false, and the caller then treats the
        /// file as plain CSV.
        /// </summary>
        private bool ZipExists(string zipPath, string name)
        {
            try
            {
                //フォルダ名を含むファイル名が取得する
                using (var archive = ZipFile.OpenRead(zipPath))
                {

                    // ターゲットファイル名
                    string fname = name;

                    // エントリを検索
                    var entry =
                        archive.Entries
                            .FirstOrDefault(p => p.Name == fname);

                    // エントリがあれば true、なければ false
                    return entry != null;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 署名可能なレベルの選択
        /// </summary>
        private void SelectSingnature(string[] _esignaturelist)
        {
            // At least four rows are required, each split on commas. A non-empty first field marks
            // that row as signed or present.
            string[] signature = _esignaturelist[0].Split(',');
            string[] signlow = _esignaturelist[1].Split(',');
            string[] signmiddle = _esignaturelist[2].Split(',');
            string[] signhigh = _esignaturelist[3].Split(',');

            string strUser1 = string.Empty;
            if (m_Security.IsUserIDView) { strUser1 = m_data.User.UserID; }
            else { strUser1 = m_data.User.FullName; }

            //最上位レベルの署名済みなら、署名できないようにする
            if (signhigh[0] != string.Empty)
            {
                // The top level is already signed, so the signing group is hidden and no further
                // signature can be added.
                gpLevel.Text = signhigh[0];                                //署名対象表示
                lblUser.Text = m_data.User.UserID;
                gpLevel.Visible = false;//署名変更
                return;
            }

            if (signature[0] != string.Empty)
            {
                // The lowest unsigned level that is enabled in the security settings is offered.
                // The group is hidden when the current user lacks that level. For example, with
                // low signed and middle enabled, middle is offered, and the group stays visible
                // only for a user with IsMiddleLevel. If the creator row is empty, nothing here
                // changes.
                if (signlow[0] == string.Empty && m_Security.IsLowLevel)
                {
                    gpLevel.Text = m_Security.LowLevel;                                //署名対象表示
                    lblUser.Text = strUser1;
                    if (!m_data.User.IsLowLevel)
                    { gpLevel.Visible = false; }//署名変更
                }
                else if (signmiddle[0] == string.Empty && m_Security.IsMiddleLevel)
                {
                    gpLevel.Text = m_Security.MiddleLevel;
                    lblUser.Text = strUser1;
                    if (!m_data.User.IsMiddleLevel)
                    { gpLevel.Visible = false; }//署名変更
                }
                else if (signhigh[0] == string.Empty && m_Security.IsHighLevel)
                {
                    gpLevel.Text = m_Security.HighLevel;
                    lblUser.Text = strUser1;
                    if (!m_data.User.IsHighLevel)
                    { gpLevel.Visible = false; }//署名変更
                }
                else
                {
                    // Reached when no enabled level is left unsigned, so nothing can be signed.
                    gpLevel.Visible = false;
                }
            }
        }
    }
}

/*
 * Lets the user pick one group, a daily or monthly period and an output format, then builds a
 * ReportData and opens a print preview. Load fills the grid from copies of the groups and computes
 * the period; every change to the now/specified choice, the date picker or the day/month choice
 * recomputes m_startdt and m_enddt through ChangePeriodDate. Preview copies that period and either
 * reads graph data and passes it through the graph form, or reads list data on a background task
 * while ReportProgress updates a progress dialog. While a preview runs, ControlEnable(false)
 * blocks the buttons and the close box, and FormClosing refuses to close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading.Tasks;

namespace PrinoFen
{
    public partial class frmReport : PrinoFen.ctl.ChildForm
    {
        private string m_createdate = string.Empty;     //帳票作成時刻
        /// <summary>
        /// Set by ChangePeriodDate to the start day it actually used, after clamping to the
        /// previous month's length, and passed as StartDayTime for monthly reports.
        /// </summary>
        private int m_reportbaseday = 1;                //帳票月報締時分
        /// <summary>
        /// Indexed by group number minus one, matching the number shown in the grid.
        /// </summary>
        private GroupData[] m_group;                    //グループデータ
        /// <summary>
        /// m_startdt and m_enddt are recomputed on every period-related control change; preview
        /// works on local copies of them.
        /// </summary>
        private DateTime m_startdt;                     //出力開始日時
        private DateTime m_enddt;                       //出力終了日時
        private ReportFunction m_rf = new ReportFunction();
        /// <summary>
        /// Replaced with a new dialog on each list or summary preview; ReportProgress reads this
        /// field when its queued update runs.
        /// </summary>
        private frmProgressDlg m_frmprog = new frmProgressDlg();    //プログレス表示
        /// <summary>
        /// Filled by ReadReportData through ref and cleared before each read; a non-empty value
        /// after the read means failure.
        /// </summary>
        private string m_strerr = string.Empty;

        public frmReport()
        {
            InitializeComponent();
        }

        #region " フォームイベント "
        /// <summary> フォームのロードイベント </summary>
        private void frmReport_Load(object sender, EventArgs e)
        {
            //グループ情報をコピー
            m_group = new GroupData[m_data.Group.Length];
            for (int i = 0; i < m_data.Group.Length; i++)
            {
                m_group[i] = m_data.Group[i].Clone();
            }

            //グループ一覧表示
            this.dgvGroup.Rows.Clear();
            // Row i shows group i, and the number column holds i + 1, which preview turns back
            // into an index.
            for (int i = 0; i < m_group.Length; i++)
            {
                this.dgvGroup.Rows.Add();
                if (i == 0)
                {
                    // The first row starts checked, so a group is selected even if the user
                    // changes nothing.
                    this.dgvGroup.Rows[i].Cells[colCheck.Name].Value = true;
                }
                this.dgvGroup.Rows[i].Cells[colグループ番号.Name].Value = i + 1;
                this.dgvGroup.Rows[i].Cells[colグループ名称.Name].Value = m_group[i].GroupName;
                this.dgvGroup.Rows[i].DefaultCellStyle.BackColor = m_group[i].GroupColor;
                // The hidden columns hold the daily flag from Report[0] and the monthly flag from
                // Report[1].
                this.dgvGroup.Rows[i].Cells[col日報出力.Name].Value = m_group[i].Report[0].IsDayMonthReport;
                this.dgvGroup.Rows[i].Cells[col月報出力.Name].Value = m_group[i].Report[1].IsDayMonthReport;
            }

            //出力開始日時/終了日時
            ChangePeriodDate();

            //ダイアログ表示中にフォーム全体の進捗状況を表示させる
            m_rf.ReportProgress += new ReportFunction.ReportProgressEventHandler(ReportProgress);
        }

        /// <summary> フォームが閉じられる時 </summary>
        private void frmReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            //メニューの最前面表示停止
            p_MenuForm.TopMost = false;

            //右上の×ボタンを使用不可(上の切り替えでは動かない)
            if (!ControlBox)
            {
                // ControlBox is false only while ControlEnable(false) is in effect during a
                // preview, so this blocks closing (such as Alt+F4) until the preview finishes.
                e.Cancel = true;
                return;
            }
        }
        #endregion

        #region " ボタンイベント "
        /// <summary> プレビューボタンが押された時 </summary>
        private async void btnPreview_Click(object sender, EventArgs e)
        {
            string MSGTITLE = "日報/月報";
            ReportFunction myRptFunction = new ReportFunction();
            ReportData rptdata = new ReportData();
            List<TransmitterData> lstTrnGrp = new List<TransmitterData>();

            //プリンタをチェック
            PrintReport prnpreview = new PrintReport();
            // Returns before the controls are disabled, so nothing needs re-enabling here.
            if (prnpreview.PrinterSettings.IsValid == false)
            {
                m_msg.MessageShowDefault1(this, "使用可能なプリンタのドライバがありません。", MSGTITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //選択行のグループを取得
            for (int i = 0; i < dgvGroup.RowCount; i++)
            {
                // An unchecked cell may hold null, which Convert.ToBoolean turns into false; if
                // several rows were checked, the last one wins.
                bool chk = Convert.ToBoolean(dgvGroup.Rows[i].Cells[0].Value);
                if (chk)
                {
                    rptdata.GroupNo = i + 1;
                }
            }
            GroupData group = m_group[rptdata.GroupNo - 1];
            ReportSetting report = new ReportSetting();
            // The date controls stay enabled during the await below, and changing them rewrites
            // m_startdt and m_enddt, so the preview works from these copies.
            DateTime _startdt = m_startdt;
            DateTime _enddt = m_enddt;

            this.ControlEnable(false);

            //フォーマット種類
            if (this.rdoGraph.Checked == true)
            {
                // Format codes: 0 graph, 1 detailed list, 2 summary.
                rptdata.p_ReportFomat = 0;
            }
            else if (this.rdoDataList.Checked == true)
            {
                rptdata.p_ReportFomat = 1;
            }
            else if (this.rdoSummary.Checked == true)
            {
                rptdata.p_ReportFomat = 2;
            }
            //日報/月報
            if (this.rdoDayReport.Checked == true)
            {
                rptdata.p_Title = m_group[rptdata.GroupNo - 1].Report[0].Title;
                rptdata.p_ReportType = 0;
                rptdata.StartDayTime = m_data.PC.ReportBaseHour;

                // A daily report always has 24 rows and uses the base hour as StartDayTime.
                rptdata.p_ReportRowCount = 24;
                report = group.Report[0];
            }
            else if (this.rdoMonthReport.Checked == true)
            {
                rptdata.p_Title = m_group[rptdata.GroupNo - 1].Report[1].Title;
                rptdata.p_ReportType = 1;
                // Monthly reports use the clamped start day computed by ChangePeriodDate.
                rptdata.StartDayTime = Convert.ToInt16(m_reportbaseday);

                DateTime startDate = new DateTime(_startdt.Year, _startdt.Month, _startdt.Day);
                DateTime endDate = new DateTime(_enddt.Year, _enddt.Month, _enddt.Day);
                TimeSpan diff = endDate - startDate;
                // Counts whole days between the date parts. Start 2021/12/10 00:00 and end
                // 2022/1/09 23:59:59 give 30 days, plus one for base hour 0, so 31; with base hour
                // 8 the period ends 2022/1/10 07:59:59, giving 31 with no increment.
                int DailyReportCount = Convert.ToInt32(diff.TotalDays);
                if (m_data.PC.ReportBaseHour <= 0)
                {
                    DailyReportCount++;
                }
                rptdata.p_ReportRowCount = DailyReportCount;
                report = group.Report[1];
            }
            rptdata.CreateDateTime = _startdt;

            if (rptdata.p_ReportFomat == 0)
            {
                GraphData graph = new GraphData();
                //グラフのデータを取得
                string TrnBxNos = string.Empty;
                // Graph format reads its data directly on the UI thread, with no progress dialog.
                graph = m_rf.ReadGraphData(rptdata, m_data.PC, _startdt, _enddt, rptdata.GroupNo, m_data.PC.TbTrn, report, m_data.PC.TbUnit,ref TrnBxNos);
                if (graph.GetTransmitterData().Length == 0)
                {
                    m_msg.MessageShowDefault1(this, "グループに登録されている送信器がありません。", MSGTITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ControlEnable(true);
                    return;
                }
                //レポート用グラフ図作成
                p_MenuForm.TopMost = true;
                // The menu form is made topmost for the two dialogs and set back afterwards.
                frmGraph frmgrpGrp = new frmGraph();
                frmgrpGrp.p_data = m_data;
                frmgrpGrp.p_IsViewMode = ucGraph.ViewMode.REPORT;
                frmgrpGrp.p_Graph = graph;
                frmgrpGrp.p_Security = m_data.Security;
                frmgrpGrp.p_MenuForm = p_MenuForm;
                frmgrpGrp.Visible = false;

                frmgrpGrp.ShowDialog(this);
                //印刷する用のコピーを受け取います(受け取り先必須)
                List<GraphData> lsGrp = new List<GraphData>();
                // lsGraph is read after the graph dialog closes, and its graphs become the pages
                // of the preview.
                lsGrp = frmgrpGrp.lsGraph;
                //印刷する用のコピーを渡します(最初から必須)
                frmGraphPreview frmPrnPrvw = new frmGraphPreview();
                frmGraphDataDisplay frmGrpDataDisp = new frmGraphDataDisplay();

                frmPrnPrvw.Graph = lsGrp.ToArray();
                frmPrnPrvw.Rpt = rptdata;
                // In the graph path this list is still the empty one created at the top of the
                // method.
                frmPrnPrvw.TranGroup = lstTrnGrp;
                frmPrnPrvw.p_data = m_data;
                frmPrnPrvw.p_IsViewMode = ucGraph.ViewMode.REPORT;
                frmPrnPrvw.p_Security = m_data.Security;
                frmPrnPrvw.p_MenuForm = p_MenuForm;
                frmPrnPrvw.p_GraphDataDisplayForm = frmGrpDataDisp;

                frmPrnPrvw.ShowDialog(this);
                p_MenuForm.TopMost = false;
            }
            else if (rptdata.p_ReportFomat == 1 || rptdata.p_ReportFomat == 2)
            {
                //DB切替
                LogDataDb logdb = new LogDataDb();
                logdb.DbType = LogDataDb.DATABASETYPE.MAIN;
                logdb.DBTimeOut = m_data.PC.DBTimeOut;

                //作成プログレス表示
                m_frmprog = new frmProgressDlg();
                // Progress runs from 0 to the number of transmitter rows, the same scale
                // ReportProgress reports in.
                m_frmprog.ProgressMax = m_data.PC.TbTrn.Rows.Count;
                m_frmprog.ProgressMin = 0;
                m_frmprog.ProgressValue = 0;
                m_frmprog.Text = "日報/月報";
                m_frmprog.MainMsg = "表示処理中";
                m_frmprog.Show(this);

                m_strerr = string.Empty;
                // The await keeps the UI responsive and resumes on the UI thread, so the controls
                // below are touched from the right thread.
                lstTrnGrp = await ReadReportDataTask(rptdata, m_data.PC, _startdt, _enddt, rptdata.GroupNo, m_data.PC.TbTrn);

                // Errors are checked before the empty-result case, so a failed read reports its
                // message rather than "no transmitters".
                if (m_strerr != string.Empty)
                {
                    m_frmprog.Close();
                    m_msg.MessageShowDefault1(this, "エラー\r\n" + m_strerr, MSGTITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ControlEnable(true);
                    return;
                }
                if (lstTrnGrp.Count <= 0)
                {
                    m_frmprog.Close();
                    m_msg.MessageShowDefault1(this, "グループに登録されている送信器がありません。", MSGTITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ControlEnable(true);
                    return;
                }

                //表示完了処理
                m_frmprog.ProgressValue = m_data.PC.TbTrn.Rows.Count;
                // The bar is set to its maximum just before closing, so it ends full even if the
                // last progress report had not yet arrived.
                m_frmprog.Close();

                frmGraphPreview frmPrnPrvw = new frmGraphPreview();
                frmPrnPrvw.Rpt = rptdata;
                frmPrnPrvw.TranGroup = lstTrnGrp;
                frmPrnPrvw.p_data = m_data;
                frmPrnPrvw.p_IsViewMode = ucGraph.ViewMode.REPORT;
                frmPrnPrvw.p_Security = m_data.Security;
                frmPrnPrvw.p_MenuForm = p_MenuForm;
                frmPrnPrvw.ShowDialog(this);
            }
            // Reached after either preview dialog closes; every early return after the disable
            // re-enables on its own path.
            this.ControlEnable(true);
        }

        /// <summary> 閉じるボタンが押された時 </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //フォームを閉じる
            this.Close();
        }

        /// <summary> 「現在」ボタンの状態が変化した時 </summary>
        private void rdonow_CheckedChanged(object sender, EventArgs e)
        {
            ChangePeriodDate();
        }

        /// <summary> 「指定」ボタンの状態が変化した時 </summary>
        private void rdodate_CheckedChanged(object sender, EventArgs e)
        {
            ChangePeriodDate();
        }

        /// <summary> 指定日時が変化した時 </summary>
        private void dtStart_ValueChanged(object sender, EventArgs e)
        {
            ChangePeriodDate();
        }

        /// <summary> 日報ボタンの状態が変化した時 </summary>
        private void rdoDayReport_CheckedChanged(object sender, EventArgs e)
        {
            ChangePeriodDate();
        }

        /// <summary> 月報ボタンの状態が変化した時 </summary>
        private void rdoMonthReport_CheckedChanged(object sender, EventArgs e)
        {
            ChangePeriodDate();
        }
        #endregion

        #region " 職能別メソッド"
        /// <summary>コントロールの状態を変更する</summary>
        /// <param name="enable">変更後の状態を指定</param>
        private void ControlEnable(bool enable)
        {
            this.btnPreview.Enabled = enable;
            this.btnClose.Enabled = enable;
            // Hiding the control box also makes FormClosing cancel any close request.
            this.ControlBox = enable;
        }

        /// <summary>日報/月報データ計算 スレッド処理関数</summary>
        private async Task<List<TransmitterData>> ReadReportDataTask(ReportData _rpt, PCData pc, DateTime _dtstart, DateTime _dtend, int _groupno, DataTable tbtrn)
        {
            List<TransmitterData> _trngroup = new List<TransmitterData>();

            // ReadReportData runs on a thread-pool thread; m_strerr is written there and read by
            // the caller only after the await completes.
            await Task.Run(() => { _trngroup = m_rf.ReadReportData(_rpt, m_data.PC, _dtstart, _dtend, _rpt.GroupNo, m_data.PC.TbTrn,ref m_strerr); });

            return _trngroup;
        }

        /// <summary>ダイアログ表示中にフォーム全体の進行状況を表示する</summary>
        private void ReportProgress(object sender, ReportFunction.ReportProgressEventArgs e)
        {
            //フォーム表示スレッド内から操作
            int value = e.Progress;
            // BeginInvoke posts the update to the form's UI thread without blocking the caller,
            // and the value is copied first so the lambda does not hold on to the event args.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // Updates still queued after the dialog has closed are skipped.
                if (m_frmprog.Visible)
                {
                    m_frmprog.ProgressValue = value;
                }
            }));
        }

        /// <summary>
        /// 出力開始日時と終了日時を設定する
        /// </summary>
        private void ChangePeriodDate()
        {
            //月報締時(以後、月報基点時刻とする)を得る
            int baseTime = m_data.PC.ReportBaseHour;
            //月報締日(以後、月報基点日とする)を得る
            int baseDay = m_data.PC.ReportBaseDay;
            //月報基点日を設定
            m_reportbaseday = m_data.PC.ReportBaseDay;

            //指定された日付を取得する
            DateTime tagtdt = DateTime.Now;
            //選択したラジオボタンにより対象期間を変更する
            if (this.rdonow.Checked == true)
            {
                //現在日時を対象期間とする
                this.dtStart.Enabled = false;
                tagtdt = DateTime.Now;
            }
            else  //指定ボタン
            {
                //選択日時を対象期間とする
                this.dtStart.Enabled = true;
                // Both cases use only the date part of the target below. With target 2022/1/14 and
                // base hour 8, a daily report runs from 2022/01/13 08:00 to 2022/01/14 07:59:59.
                tagtdt = dtStart.Value.Date;
            }

            //選択したラジオボタンにより出力開始日時と終了日時を変更する
            if (this.rdoDayReport.Checked == true)
            {
                //日報
                //開始日時は「前日の日付 + 月報締時」とする
                this.m_startdt = tagtdt.Date.AddDays(-1).AddHours(m_data.PC.ReportBaseHour);
                //終了日時は「開始日時の1日後の1秒前」とする
                this.m_enddt = m_startdt.AddDays(1).AddSeconds(-1);
            }
            else
            { //月報境界日が実在するかを判定
                //前月末日
                int tagetMonthDay = DateTime.DaysInMonth(tagtdt.Year, tagtdt.AddMonths(-1).Month);
                //当月末日
                int baseMonthday = DateTime.DaysInMonth(tagtdt.Year, tagtdt.Month);
                // useday sets the start day in the previous month, and baseDay sets the end day in
                // the target month.
                int useday = baseDay;
                // Clamps the end day to the target month's length, for example base day 31 becomes
                // 30 in a 30-day month.
                if (baseMonthday <= m_reportbaseday)
                {
                    baseDay = baseMonthday;             //当月末日
                }
                // Clamps the start day to the previous month's length. With base day 10, base hour
                // 8 and target 2022/1/14, no clamp applies and the period is 2021/12/10 08:00 to
                // 2022/1/10 07:59:59.
                if(tagetMonthDay <= useday)
                {
                    useday = tagetMonthDay;             //前月末日
                }

                //月報
                //開始日時は「指定された日付の前月「月報締日 月報締時分00秒」とする
                this.m_startdt = Convert.ToDateTime(tagtdt.Year.ToString() + "/" + tagtdt.Month.ToString() + "/01").AddMonths(-1).AddDays(useday - 1).AddHours(baseTime);
                //終了日時は「指定された日付の、「月報締日 月報締時分-1秒00秒」とする
                this.m_enddt = Convert.ToDateTime(tagtdt.Year.ToString() + "/" + tagtdt.Month.ToString() + "/" + baseDay.ToString("00")).AddHours(baseTime).AddSeconds(-1);
                // Monthly preview later passes this clamped start day on as StartDayTime.
                m_reportbaseday = useday;
            }

            //ラベルに出力期間を表示する
            this.lblPeriod.Text = this.m_startdt.ToString("yyyy/MM/dd HH:mm") + " ～ " + this.m_enddt.ToString("yyyy/MM/dd HH:mm");

            //作成日時を画面に表示、出力期間に合わせる
            m_createdate = m_startdt.Date.ToString("yyyy/MM/dd");
            // The creation date shown is the start date of the period, not today.
            this.lblCreateDay.Text = m_createdate;
        }
        #endregion
    }
}

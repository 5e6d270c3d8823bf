/*
 * Backs the main menu form with four kinds of work: keeping menu items enabled or disabled, with a
 * reason in their text; producing scheduled day and month reports; handling a receiver's LAN
 * disconnection and reconnection; and a few clock and database helpers. ReportCreate compares the
 * base time with the configured report times on each call. When a time matches, it queues report
 * kinds in m_daymonth and, once past the disk check, writes graphs, CSV, PDF and printed reports
 * for every group. The m_isAutoReport flag marks a run in progress; ImportExportMenuDisable reads
 * it to pick the reason it shows. Disconnection handling records the failure, then closes on the
 * UI thread any open form tied to that receiver.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Windows.Forms;

using TCPIP;
using GlobalCommon;
using LogData;
using ExcelCreator;
using System.Media;
using System.Drawing.Imaging;
using System.Reflection;

namespace PrinoFen
{
    /// <summary>
    /// フォームメニュークラス
    /// </summary>
    /// <remarks>
    /// アプリケーションのフォームを表示、管理する。
    /// 
    /// </remarks>
    public partial class frmMenu : ctl.BaseForm
    {
        #region "メニューバー制御"
        /// <summary>
        /// CSV出力メニューの制御
        /// </summary>
        public void CsvExportMenuEnable()
        {
            // Resets the caption as well as the enabled state, because CsvExportMenuDisable writes
            // its reason into the same text.
            this.CSV出力ToolStripMenuItem.Enabled = true;
            this.CSV出力ToolStripMenuItem.Text = "CSV出力";
        }

        /// <summary>
        /// CSV出力メニューの制御
        /// </summary>
        public void CsvExportMenuDisable(string text)
        {
            // The caption carries the reason: a text of "一覧" yields "CSV出力：一覧は表示できません。".
            // CsvExportMenuEnable restores the plain caption.
            this.CSV出力ToolStripMenuItem.Enabled = false;
            this.CSV出力ToolStripMenuItem.Text = "CSV出力：" + text + "は表示できません。";
        }
        /// <summary>
        /// 一覧表メニューの制御
        /// </summary>
        public void ItiranMenuEnable()
        {
            this.一覧ToolStripMenuItem.Enabled = true;
            this.一覧ToolStripMenuItem.Text = "一覧";
        }

        /// <summary>
        /// Restores the trend graph item to its plain caption and enables it, undoing
        /// TrendGraphMenuDisable.
        /// </summary>
        public void TrendGraphMenuEnable()
        {
            this.トレンドグラフToolStripMenuItem.Enabled = true;
            this.トレンドグラフToolStripMenuItem.Text = "トレンドグラフ";
        }
        /// <summary>
        /// Disables the trend graph item and appends the given reason to its caption, in the same
        /// pattern as the CSV item.
        /// </summary>
        public void TrendGraphMenuDisable(string text)
        {
            this.トレンドグラフToolStripMenuItem.Enabled = false;
            this.トレンドグラフToolStripMenuItem.Text = "トレンドグラフ：" + text + "は表示できません。";
        }

        /// <summary>
        /// 収録データ収集Dメニューの制御
        /// </summary>
        public void DataReadMenuEnable()
        {
            // Restores the plain caption that DataReadMenuDisable replaces with a reason.
            this.収録データ収集DToolStripMenuItem.Enabled = true;
            this.収録データ収集DToolStripMenuItem.Text = "収録データ収集";
        }

        /// <summary>
        /// 収録データ収集Dメニューの制御
        /// </summary>
        public void DataReadMenuDisable(string text)
        {
            // Disables the data collection item, with the given reason placed in its caption.
            this.収録データ収集DToolStripMenuItem.Enabled = false;
            this.収録データ収集DToolStripMenuItem.Text = "収録データ収集：" + text + "はを表示できません。";
        }
        /// <summary>
        /// 取込・取出メニューの制御
        /// </summary>
        public void ImportExportMenuEnable()
        {
            // The four file and backup items may only run while nothing else uses the recorded
            // data: no manual or automatic collection, no CSV export and no graph output. If any
            // of those is active, the disable path runs instead, so the caller does not need to
            // check the flags first.
            if (!m_islogmanualcollected && !m_islogautocollected && !m_iscsvwrite && !m_isgraphprint)
            {
                this.収録データファイルの分割ToolStripMenuItem.Enabled = true;
                this.収録データファイルの結合ToolStripMenuItem.Enabled = true;
                this.システムバックアップToolStripMenuItem.Enabled = true;
                this.バックアップファイルの確認と復元ToolStripMenuItem.Enabled = true;

                this.収録データファイルの分割ToolStripMenuItem.Text = "収録データファイルの分割";
                this.収録データファイルの結合ToolStripMenuItem.Text = "収録データファイルの結合";
                this.システムバックアップToolStripMenuItem.Text = "システムバックアップ";
                this.バックアップファイルの確認と復元ToolStripMenuItem.Text = "バックアップファイルの確認と復元";
            }
            else
            {
                // Delegating here lets the disable method pick the reason from the same flags.
                ImportExportMenuDisable();
            }
        }
        /// <summary>
        /// 取込・取出メニューの制御
        /// </summary>
        public void ImportExportMenuDisable()
        {
            // Stays empty if no busy flag is set, which can only happen when this method is called
            // directly; the captions then read "…：はできません。".
            string message = string.Empty;

            // The checks run in priority order and only the first busy flag wins: manual
            // collection, then automatic collection, then CSV output, then graph output.
            if (m_islogmanualcollected)
            {
                message = "収録データ収集中";
            }
            else if (m_islogautocollected)
            {
                message = "収録データ自動収集中";
            }
            else if (m_iscsvwrite)
            {
                message = "CSV出力中";
            }
            else if (m_isgraphprint)
            {
                // The graph flag covers two activities. If an automatic report run is in progress
                // the reason reads as report output; otherwise it reads as trend graph display.
                if (m_isAutoReport)
                {
                    message = "グラフ帳票出力中";
                }
                else
                {
                    message = "トレンドグラフ表示中";
                }
            }

            this.収録データファイルの分割ToolStripMenuItem.Enabled = false;
            // For example, during CSV output this caption becomes "収録データファイルの分割：CSV出力中はできません。".
            this.収録データファイルの分割ToolStripMenuItem.Text = "収録データファイルの分割：" + message + "はできません。";
            this.収録データファイルの結合ToolStripMenuItem.Enabled = false;
            this.収録データファイルの結合ToolStripMenuItem.Text = "収録データファイルの結合：" + message + "はできません。";
            this.システムバックアップToolStripMenuItem.Enabled = false;
            this.システムバックアップToolStripMenuItem.Text = "システムバックアップ：" + message + "はできません。";
            this.バックアップファイルの確認と復元ToolStripMenuItem.Enabled = false;
            this.バックアップファイルの確認と復元ToolStripMenuItem.Text = "バックアップファイルの確認と復元：" + message + "はできません。";

        }
        #endregion
        #region 自動帳票処理

        /// <summary>
        /// 自動帳票作成
        /// </summary>
        private bool ReportCreate()
        {
            // When automatic reports are switched off the method does nothing and still reports
            // success, so callers get true on every path.
            if (!m_data.PC.IsAutoReport)
            {
                return true;
            }
            // The schedule is judged against the shared base time, not the system clock, and only
            // to the minute.
            DateTime dt = m_data.PC.BaseTime;
            int day = 0;
            int monthday = 0;

            //自動日報が設定されているか
            if (dt.Hour == m_data.PC.dtAutoDayReport.Hour &&
                dt.Minute == m_data.PC.dtAutoDayReport.Minute)
            {
                // m_isonedayreport acts as an arm flag and m_isautodayreportstart as a fired flag.
                // The day kind (0) is queued only once while the configured minute lasts.
                if (m_isonedayreport)
                {
                    if(!m_isautodayreportstart)
                    {
                        m_daymonth.Add(0);
                    }
                    m_isautodayreportstart = true;
                }
            }
            else
            {
                // Outside the configured minute the day trigger is re-armed. After a run both
                // flags are cleared, so the trigger cannot fire twice within the same minute; it
                // re-arms only once that minute has passed.
                if(!m_isonedayreport)
                {
                    m_isautodayreportstart = false;
                    m_isonedayreport = true;
                }
            }


            // The configured month-report day is clamped to the length of the current month. A
            // setting of 31 fires on the 30th in a 30-day month and on the last day of February.
            monthday = m_data.PC.dtAutoMonthReport.Day;
            day = DateTime.DaysInMonth(dt.Year, dt.Month);
            if (day <= m_data.PC.dtAutoMonthReport.Day)
            {
                monthday = day;
            }

            //自動月報が設定されているか
            if (dt.Day == monthday &&
                dt.Hour == m_data.PC.dtAutoMonthReport.Hour &&
                dt.Minute == m_data.PC.dtAutoMonthReport.Minute)
            {
                // Same arm and fire scheme as the day report; kind 1 in m_daymonth means a month
                // report.
                if (m_isonemonthreport && !m_isautomonthreportstart)
                {
                    m_daymonth.Add(1);
                    m_isautomonthreportstart = true;
                }
            }
            else
            {
                // Re-arms the month trigger once the configured minute is no longer current.
                if (!m_isonemonthreport)
                {
                    m_isautomonthreportstart = false;
                    m_isonemonthreport = true;
                }
            }

            // A month run also needs no report run already active and report watching switched on.
            // A day run needs only its own flags.
            if ((m_isautodayreportstart && m_isonedayreport) ||
                (m_isautomonthreportstart && m_isonemonthreport && !m_isAutoReport && m_isreportwatch))
            {
                bool hdsize = true;
                bool dbsize = true;
                // Invoke, not BeginInvoke, because the disk check shows UI on the form and its
                // result must be known before the output starts.
                this.Invoke(new MethodInvoker(delegate()
                {
                    hdsize = HardDiskCheckMessage(this, false, "日報/月報自動出力を停止します。\r\n\r\n");

                    // When disk space is short, every flag and the queue are cleared. The next
                    // condition then fails and nothing is produced until the triggers re-arm.
                    if (hdsize == false)
                    {
                        m_isautodayreportstart = false;
                        m_isonedayreport = false;
                        m_isautomonthreportstart = false;
                        m_isonemonthreport = false;

                        m_daymonth.Clear();
                    }

                    dbsize = SQLFILEDBCheck(this, false);
                }));
            }


            // Rechecked after the disk check because that check may have cleared the flags.
            if ((m_isautodayreportstart && m_isonedayreport) ||
                (m_isautomonthreportstart && m_isonemonthreport && !m_isAutoReport && m_isreportwatch))
            {
                // Clearing the flags before output prevents a second run from starting in the same
                // minute. m_isAutoReport marks the run for the menu logic and the month condition
                // until the finally block resets it.
                m_isautodayreportstart = false;
                m_isonedayreport = false;
                m_isautomonthreportstart = false;
                m_isonemonthreport = false;
                m_isAutoReport = true;
                ReportFunction rf = new ReportFunction();
                ReportData rd = new ReportData();
                ReportSetting rs = new ReportSetting();
                clsFile cf = new clsFile();
                // The group array is read once; each group gets its own numbered set of reports.
                GroupData[] g = m_data.Group;
                
                try
                {
                    //ステータスバーにメッセージ表示
                    ReportAutoStatus("日報/月報自動出力中");

                    bool isdaystart = false;
                    bool ismonthstart = false;
                    bool istotalstart = false;
                    bool istotalstart2 = false;
                    // The report formats to produce: 1 when IsFomat2 is set, 2 when IsFomat3 is
                    // set. The graph output is governed separately by IsFomat1.
                    List<short> fomat = new List<short>();
                    if (m_data.PC.IsFomat2)
                    {
                        fomat.Add(1);
                    }
                    if (m_data.PC.IsFomat3)
                    {
                        fomat.Add(2);
                    }

                    // Before the reports, the hidden graph form is discarded and rebuilt in
                    // auto-report mode on the UI thread, so every run (the first included) starts with a fresh form.
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        m_graphreport.Close();
                        m_graphreport.Dispose();

                        GC.Collect();

                        m_graphreport = new frmGraph();
                        m_graphreport.Visible = false;
                        m_graphreport.p_data = m_data;
                        m_graphreport.p_IsViewMode = ucGraph.ViewMode.AUTOREPORT;
                        m_graphreport.p_Security = m_data.Security;
                        m_graphreport.p_MenuForm = this;
                        m_graphreport.Show();
                        // mono では Load・Activated での非表示が効かず画面を覆うので、表示後に隠す
                        m_graphreport.Hide();
                    }));

                    //グループを選択し、グループ範囲の時間に帳票データが存在したら自動で帳票出力
                    for (int _group = 0; _group < g.Length; _group++)
                    {

                        // Group numbers are 1-based while the loop index is 0-based.
                        rd.GroupNo = _group + 1;
                        //日報＋月報
                        for (int _myday = 0; _myday < m_daymonth.Count; _myday++)
                        {
                            // Each queued entry selects a report setting slot: index 0 for the day
                            // report, 1 for the month report. An entry present for both kinds
                            // gives both reports for this group.
                            int index = m_daymonth[_myday];

                            if (g[_group].Report[index].IsDayMonthReport)
                            {
                                int basedays = m_data.PC.ReportBaseDay;
                                int basetime = m_data.PC.ReportBaseHour;

                                //システム時刻
                                DateTime now = DateTime.Now;

                                //期間
                                DateTime dtsta = DateTime.Now;
                                DateTime dtend = DateTime.Now;

                                // Day report: from yesterday at the base hour to one second before
                                // the base hour today. With base hour 8 that is 08:00:00 yesterday
                                // to 07:59:59 today, laid out as 24 hourly rows.
                                if (m_daymonth[_myday] == 0)
                                {
                                    dtsta = now.Date.AddDays(-1).AddHours(basetime);
                                    dtend = dtsta.AddDays(1).AddSeconds(-1);
                                    rd.p_Title = g[_group].Report[0].Title;
                                    rd.p_ReportType = (int)ReportFunction.ReportType.DAY;
                                    rd.StartDayTime = Convert.ToInt16(basetime);
                                    rd.p_ReportRowCount = 24;
                                    rs = g[_group].Report[0];
                                }
                                else
                                {
                                    // m1 and m2 are the lengths of the previous and the current
                                    // month. They clamp the base day at each end of the period, so
                                    // a base day of 31 does not produce an invalid date.
                                    int m1 = DateTime.DaysInMonth(now.Year, now.AddMonths(-1).Month);
                                    int m2 = DateTime.DaysInMonth(now.Year, now.Month);

                                    int month = basedays;
                                    if (m2 <= basedays)
                                    {
                                        basedays = m2;
                                    }
                                    if (m1 <= month)
                                    {
                                        month = m1;
                                    }
                                    
                                    // The start is the base day (clamped to the previous month) of
                                    // the previous month at the base hour. The end is one second
                                    // before the base hour on the base day of the current month.
                                    dtsta = Convert.ToDateTime(now.Year.ToString() + "/" + now.Month.ToString() + "/01").
                                                            AddMonths(-1).
                                                            AddDays((month - 1));

                                    //開始
                                    dtsta = dtsta.AddHours(basetime);
                                    //終了
                                    dtend = Convert.ToDateTime(now.Year.ToString() + "/" + now.Month.ToString() + "/" + basedays.ToString("00"));
                                    dtend = dtend.AddHours(basetime);
                                    dtend = dtend.AddSeconds(-1);
                                    rd.p_Title = g[_group].Report[1].Title;
                                    rd.p_ReportType = (int)ReportFunction.ReportType.MONTH;
                                    rd.StartDayTime = Convert.ToInt16(month);

                                    System.DateTime bsta = new DateTime(dtsta.Year, dtsta.Month, dtsta.Day);
                                    int jcnt = 0;
                                    if (basetime > 0)
                                    {
                                        // Row count is the number of days in the period. With base
                                        // day 1 and base hour 8 in a 30-day previous month, the
                                        // dates differ by 30, giving 30 rows. With base hour 0 the
                                        // end falls at 23:59:59 of the prior day, so one day is
                                        // added back: 29 + 1 = 30.
                                        jcnt = Convert.ToInt32(((new DateTime(dtend.Year, dtend.Month, dtend.Day)) - bsta).TotalDays);
                                    }
                                    else
                                    {
                                        jcnt = Convert.ToInt32(((new DateTime(dtend.Year, dtend.Month, dtend.Day)) - bsta).TotalDays) + 1;
                                    }
                                    rd.p_ReportRowCount = jcnt;
                                    rs = g[_group].Report[1];

                                }
                                // The period start also dates the report and forms part of the
                                // output file names.
                                rd.CreateDateTime = dtsta;

                                //帳票出力設定が有効か
                                if (rs.IsAutoReport ||
                                    rs.IsAutoPDF ||
                                    rs.IsAutoPrint)
                                {
                                    // The start of day and month output is written to the
                                    // operation history once per run, not once per group. The
                                    // matching completion entries after the loops depend on these
                                    // flags.
                                    if (istotalstart == false && m_daymonth[_myday] == 0)
                                    {
                                        istotalstart = true;
                                        isdaystart = true;
                                        //操作履歴書込
                                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, "電子記録・署名", "日報自動出力開始", string.Empty, string.Empty);
                                    }
                                    if (istotalstart2 == false && m_daymonth[_myday] == 1)
                                    {
                                        istotalstart2 = true;
                                        ismonthstart = true;
                                        //操作履歴書込
                                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, "電子記録・署名", "月報自動出力開始", string.Empty, string.Empty);
                                    }

                                    #region グラフ
                                    if (m_data.PC.IsFomat1)
                                    {
                                        //グラフデータ取得
                                        GraphData graphdata = new GraphData();
                                        string strerr = string.Empty;

                                        rd.GroupNo = _group + 1;
                                        // Graph data is read for the same period and group.
                                        // Nothing is drawn when no transmitter data comes back.
                                        graphdata = rf.ReadGraphData(rd, m_data.PC, dtsta, dtend, rd.GroupNo, m_data.PC.TbTrn, rs, m_data.PC.TbUnit, ref strerr);

                                        if (graphdata.GetTransmitterData().Length != 0)
                                        {
                                            try
                                            {
                                                // Deep copies are passed because rd and rs are
                                                // overwritten on later loop passes. The graph form
                                                // thus works on objects that stay fixed.
                                                m_graphreport.AutoReportGraph(clsClone.CloneDeep<GraphData>(graphdata), clsClone.CloneDeep<ReportSetting>(rs), clsClone.CloneDeep<ReportData>(rd));
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failing graph is logged and skipped so the
                                                // tabular reports for this group still run.
                                                m_debug.DebugLog("AutoReportGraph", ex);
                                            }
                                        }
                                    }
                                    #endregion グラフ

                                    #region 帳票
                                    foreach (short fm in fomat)
                                    {
                                        //帳票データ取得
                                        List<TransmitterData> tb = new List<TransmitterData>();
                                        string strerr = string.Empty;

                                        // rd is shared across formats and groups, so the format
                                        // and group are set again before each read.
                                        rd.p_ReportFomat = fm;
                                        rd.GroupNo = _group + 1;
                                        tb = rf.ReadReportData(rd, m_data.PC, dtsta, dtend, rd.GroupNo, m_data.PC.TbTrn, ref strerr);

                                        // Groups or formats with no data in the period produce no
                                        // CSV, PDF or printout.
                                        if (tb.Count > 0)
                                        {
                                            //csv出力
                                            if (rs.IsAutoReport)
                                            {
                                                UserData ud = new UserData();
                                                ud.UserID = "自動作成";
                                                ud.FullName = "自動作成";
                                                // CSV output is credited to a fixed automatic user,
                                                // since no operator is logged in to this action.
                                                rf.ReportDataOutPut(null, 
                                                    m_data.PC.DEFAULT_SETTINGPATH, 
                                                    "rdo.csv", 
                                                    tb, 
                                                    m_data.Security, 
                                                    ud,
                                                    rd, 
                                                    rd.GroupNo,
                                                    true);
                                            }

                                            PrintReport pr = new PrintReport();
                                            // StandardPrintController prints without the progress
                                            // dialog the default controller shows.
                                            pr.PrintController = new System.Drawing.Printing.StandardPrintController();
                                            pr.Rpt = rd;
                                            pr.TranGroup = tb;
                                            string ftype = "R";
                                            // Format 2 is tagged "C" and uses the total offsets;
                                            // every other format is tagged "R" and uses the detail
                                            // offsets.
                                            if (rd.p_ReportFomat == 2)
                                            {
                                                ftype = "C";
                                                pr.OffsetX = m_data.PC.TotalOffsetX;
                                                pr.OffsetY = m_data.PC.TotalOffsetY;
                                            }
                                            else
                                            {
                                                pr.OffsetX = m_data.PC.DetailOffsetX;
                                                pr.OffsetY = m_data.PC.DetailOffsetY;
                                            }

                                            string addtitle = string.Empty;
                                            if (rd.p_ReportType == 0)
                                            {
                                                // For example, group 3, day report, format 1 gives a
                                                // prefix of "A_G03_D_R_" followed by the start date
                                                // as yyyyMMdd and "_". Month reports use "_M_" and
                                                // only yyyyMM.
                                                addtitle = "A_G" + rd.GroupNo.ToString("00") + "_D_" + ftype + "_" + rd.CreateDateTime.ToString("yyyyMMdd") + "_";
                                            }
                                            else if (rd.p_ReportType == 1)
                                            {
                                                addtitle = "A_G" + rd.GroupNo.ToString("00") + "_M_" + ftype + "_" + rd.CreateDateTime.ToString("yyyyMM") + "_";
                                            }

                                            //自動PDF出力
                                            if (rs.IsAutoPDF)
                                            {
                                                int pyear = rd.CreateDateTime.Year;
                                                int pmonth = rd.CreateDateTime.Month;

                                                string pdfpath = string.Empty;

                                                if (rd.p_ReportType == 0)
                                                {
                                                    // Day PDFs are filed under a year folder and then a
                                                    // month folder; month PDFs sit directly in the year
                                                    // folder.
                                                    pdfpath = m_data.PC.PDFPath + "\\" + pyear + "年 月報\\" + pmonth + "月 日報";
                                                }
                                                else
                                                {
                                                    pdfpath = m_data.PC.PDFPath + "\\" + pyear + "年 月報";
                                                }
                                                if (cf.CreateDirectory(pdfpath))
                                                {
                                                    // The sequence number from the existing matching
                                                    // files is appended as two digits with the suffix
                                                    // "_0.pdf", giving each run its own file name in the
                                                    // folder.
                                                    int seqnum = cf.FileInSequenceCheck(pdfpath, addtitle + " *.pdf");
                                                    pdfpath = pdfpath + "\\" + addtitle + seqnum.ToString("00") + "_0.pdf";

                                                    try
                                                    {
                                                        // PDF output is made by printing to the PDF printer
                                                        // with print-to-file set, so the same PrintReport
                                                        // drawing code serves paper and file.
                                                        pr.PrinterSettings.PrinterName = ReportFunction.PDFPrinterName;
                                                        pr.PrinterSettings.PrintFileName = pdfpath;
                                                        pr.PrinterSettings.PrintToFile = true;
                                                        pr.Print();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        m_debug.DebugLog("帳票自動PDF出力", ex);
                                                    }
                                                }
                                            }

                                            //自動印刷実行
                                            if (rs.IsAutoPrint)
                                            {
                                                string pdfpath = m_data.PC.PDFPath;

                                                string prntname = string.Empty;
                                                //通常使うプリンタの場合
                                                if (rs.PrinterName == "通常使うプリンター")
                                                {
                                                    PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                                                    prntname = pd.PrinterSettings.PrinterName;
                                                }
                                                else
                                                {
                                                    prntname = rs.PrinterName;
                                                }
                                                pr.PrinterSettings.PrinterName = prntname;
                                                //PDFプリンタで出力の場合
                                                if (prntname == "Microsoft Print to PDF")
                                                {
                                                    int seqnum = cf.FileInSequenceCheck(pdfpath, addtitle + "*.pdf");
                                                    addtitle += seqnum.ToString("00") + "_0.pdf";
                                                    pdfpath = pdfpath + "/" + addtitle;
                                                    pr.PrinterSettings.PrintFileName = pdfpath;
                                                    pr.PrinterSettings.PrintToFile = true;
                                                }
                                                //XPSプリンタで出力の場合
                                                else if (prntname == "Microsoft XPS Document Writer")
                                                {
                                                    int seqnum = cf.FileInSequenceCheck(pdfpath, addtitle + "*.xps");
                                                    addtitle += seqnum.ToString("00") + "_0.xps";
                                                    pdfpath = pdfpath + "/" + addtitle;
                                                    pr.PrinterSettings.PrintFileName = pdfpath;
                                                    pr.PrinterSettings.PrintToFile = true;
                                                }
                                                else
                                                {
                                                    pr.PrinterSettings.PrintToFile = false;
                                                }
                                                try
                                                {
                                                    // The document name is the prefix, or the full file
                                                    // name when a file printer is used.
                                                    pr.DocumentName = addtitle;
                                                    pr.Print();
                                                }
                                                catch (Exception ex)
                                                {
                                                    m_debug.DebugLog("帳票自動印刷", ex);
                                                }
                                            }
                                        }
                                    }

                                    #endregion 帳票

                                }
                            }
                        }
                    }

                    // The queue is emptied after all groups, so the queued kinds apply to every
                    // group in this run.
                    m_daymonth.Clear();

                    //ステータスバーにメッセージ表示
                    ReportAutoStatus(string.Empty);

                    //操作履歴書込
                    if (isdaystart)
                    {
                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, "電子記録・署名", "日報自動出力完了", string.Empty, string.Empty);
                    }
                    if(ismonthstart)
                    {
                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, "電子記録・署名", "月報自動出力完了", string.Empty, string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure ends the run and is logged. The finally block still clears
                    // m_isAutoReport so menus and later runs are not blocked.
                    m_debug.DebugLog("ReportCreate", ex);
                }
                finally
                {
                    m_isAutoReport = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Prints the given document to the PDF printer as a file, to a fixed output path, as soon
        /// as it is called.
        /// </summary>
        private void AutoPrinting(ReportSetting report,PrintDocument pd)
        {
            pd.PrinterSettings.PrinterName = "Microsoft Print To PDF";
            pd.PrinterSettings.PrintFileName = @"C:\Users\sampleuser\Documents\JALVALOR\MDSeries8\test.pdf";
            pd.PrinterSettings.PrintToFile = true;
            pd.Print();
        }

        private void ReportAutoStatus(string message)
        {
            // BeginInvoke posts the status update without waiting, so the report thread is not
            // held up by the UI thread.
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                statusreport.Text = message;
            }));
        }

        //印刷ドキュメントの印刷ページイベントハンドラ
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {           
            // Draws the image file scaled into the page margins, then disposes it so the file
            // handle is released.
            Image img = Image.FromFile(@"D:\image0.jpeg");

            e.Graphics.DrawImage(img, e.MarginBounds);

            //イメージを解放する
            img.Dispose();
        }


        #endregion 自動帳票処理

        #region "ネットワーク通信Loadcast"
        /// <summary>
        /// 受信器通信再開(ブロードキャスト)
        /// </summary>
        private bool WatchReceiverReconnection(ReceiverData receiver, ExTreeNode nodReceiver, bool isReconn)
        {
            // Cleared before the broadcast search; the wait loop below runs until it becomes true
            // again.
            m_isrBloadCastReConnEnd = false;
            //ブロードキャスト受信器検索
            UdpSendReceive com = new UdpSendReceive();
            com.BloadCastEnd += new UdpSendReceive.BloadCastEndEventHandler(BloadCastAutoReConnEnd);
            ComMDTCPIP tcp = new ComMDTCPIP(string.Empty, 0);
            tcp.ReceiverBloadCastData += new ComMDTCPIP.BloadCastEventHandler(ReceiverBloadCastReConn);
            // If the broadcast search cannot start, the flag is set here so the wait loop ends at
            // once.
            if (!tcp.ReceiverBloadCastSearch(com, m_data.PC.BloadCastWaitTime, m_data.PC.IsBloadCastDirected))
            {
                m_isrBloadCastReConnEnd = true;
            }

            // DoEvents keeps the form's message loop running while the search completes, so UI
            // events and the completion callback can be handled on this thread.
            while (!m_isrBloadCastReConnEnd)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(0);
            }

            // Only a receiver not flagged as failed after the search is contacted again; otherwise
            // the method returns false.
            if (!receiver.IsComFail)
            {
                #region 受信器通信再開
                // The monitor is held for the whole TCP exchange. The finally block releases it
                // even on the early returns inside.
                ThreadingMonitorEnter();
                try
                {
                    ComMDTCPIP tcpip = receiver.GetTcpIpConnect();
                    tcpip.pRetryCount = m_data.PC.TcpRetry;
                    tcpip.pTimeOut = m_data.PC.TcpTimeOut;
                    nodReceiver.Receiver = receiver;

                    string strerr = string.Empty;


                    // A reconnection only opens the port and confirms the receiver ID. Any other
                    // call runs the full reconnection and sets the communication parameters.
                    if (isReconn)
                    {
                        try
                        {
                            strerr = tcpip.TcpPortOpen();
                            if (strerr != string.Empty)
                            {
                                return false;
                            }
                            strerr = tcpip.ReceiverIDCheck(receiver.ID);
                            // An ID mismatch marks the receiver as disconnected, because a
                            // different device answers at that address.
                            if (strerr == "受信器IDが一致しません。")
                            {
                                receiver.IsConn = false;
                                return false;
                            }

                            if (strerr != string.Empty)
                            {
                                return false;
                            }

                        }
                        finally
                        {
                            // The port is closed on every exit from the try block, including the
                            // early returns.
                            tcpip.TcpPortClose();
                        }
                    }
                    else
                    {
                        try
                        {
                            strerr = tcpip.TcpPortOpen();
                            
                            if (strerr != string.Empty)
                            {
                                return false;
                            }

                            strerr = ComReceiverReconnection(tcpip, receiver, nodReceiver, false, false);
                        
                            //グローバル登録の場合は通信パラメータ更新あり
                            if (strerr == string.Empty)
                            {
                                // Parameters are sent only after the reconnection succeeded; an
                                // error from either step leaves strerr non-empty.
                                strerr = ReceiverParamSetting(tcpip, receiver, false);
                            }
                        }
                        finally
                        {
                            tcpip.TcpPortClose();
                        }
                    }

                    // Success is recorded in three places: the flag in memory, the receiver
                    // registration row, and the global terminal data.
                    if (strerr == string.Empty)
                    {
                        receiver.IsConn = true;
                        LogDataDb db = new LogDataDb();
                        db.UpdateReceiverRegData(receiver.ID, receiver.IP, receiver.TCPPort, true, receiver.ErrorData, false);
                        GlobalTerminalsDataUpdate(receiver);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and end in a false return after the monitor is
                    // released.
                    m_debug.DebugLog(ex);
                }
                finally
                {
                    ThreadingMonitorExit();
                }
                #endregion
            }
            return false;
        }
        #endregion 

        #region "LAN切れの処理"
        /// <summary>
        /// 受信器通信切れ時の処理
        /// </summary>
        public void WatchComErrorLAN(ReceiverData receiver, string strerr)
        {
            // The alias and the parameter name refer to the same object; changes through either
            // one alter the caller's receiver.
            ReceiverData _receiver = receiver;
            LogDataDb logdb = new LogDataDb();

            #region 受信器切れ操作履歴書込
            // The history entry and the warning record are written only when the receiver was
            // still marked connected. Later failures of a receiver already marked down add no
            // duplicate entries.
            if (_receiver.IsConn)
            {
                string existdata = string.Empty;

                #region 警報時の記録
                // The receiver ID is shown in hexadecimal, padded to eight characters.
                existdata = "[接続エラー受信器]\r\n受信器ID：" + _receiver.ID.ToString("X").PadRight(8) + "　受信器名称：" +　_receiver.Name + "\r\n" +
                            "エラー内容：" + strerr;
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "受信器接続", _receiver.ID, _receiver.Name, "受信器接続エラー", string.Empty, existdata);
                logdb.InsertReciverWarningHistory(System.DateTime.Now, _receiver.ID, _receiver.Name, "受信器接続エラー");
                #endregion
            }

            #endregion
             
            
            // The flags below mark the receiver as cut off and disconnected and queue the
            // communication-error mail. They are set before the database update so it stores the
            // disconnected state.
            _receiver.IsRootChange = false;
            //切れた
            _receiver.IsCancel = true;
            //接続NG
            _receiver.IsConn = false;
            //メール送信通信エラー
            _receiver.IsErrComMail = true;

            //フラグ切れアイコンの表示
            _receiver.p_TotalStatus.IsWarningFlusing = true;
            _receiver.ErrMsg = strerr;
            _receiver.dtErrTime = System.DateTime.Now;
            logdb.UpdateReceiverRegData(receiver.ID, receiver.IP, receiver.TCPPort, _receiver.IsConn, receiver.ErrorData, false);
            // All form and tree work is posted to the UI thread, because this method may be called
            // from a worker thread.
            this.BeginInvoke(new MethodInvoker(delegate ()
            {
                // ReceiverNo is 1-based, and 0 means the receiver has no node under the PC node.
                // Its transmitter child nodes are cleared before the tree is rebuilt.
                if (_receiver.ReceiverNo > 0)
                {
                    ((ExTreeNode)m_nodPC.Nodes[_receiver.ReceiverNo - 1]).Nodes.Clear();
                    GlobalTerminalsDataUpdate(_receiver);
                }

                //ツリーの作り直し
                m_tree.CompleteSetting();
                //ツリーの表示を更新
                m_tree.TreeRefresh();

                //ツールバーのアイコンクリア
                Status2Clear();

                m_oneflush = false;

                #region 一覧
                if (m_frm.Itiran.Visible)
                {
                    UpdateItiran(true);
                }
                #endregion
                #region CSV出力
                if (m_frm.CsvExport.Visible)
                {
                    UpdateCSV(false);
                }
                #endregion
                #region 収録データ収集
                // Automatic collection suppresses the error message on the data collection form,
                // so an unattended run does not stop on a dialog.
                if (m_frm.DataRead.Visible)
                {
                    //一覧データ更新
                    UpdateDataRead(true);
                    if (!m_islogautocollected)
                    {
                        if (m_frm.DataRead.Visible)
                        {
                            this.m_frm.DataRead.ErrMessage("受信器" + _receiver.ID.ToString("X") + " との通信が切れました。");
                        }
                    }

                }
                #endregion
                #region 受信器設定
                // Receiver dialogs are closed only when they show this receiver's ID. Transmitter
                // dialogs further down are matched by receiver number.
                if (m_frmReceiverSetting.Visible &&
                    m_frmReceiverSetting.Receiver.ID == _receiver.ID)
                {
                    m_frmReceiverSetting.Close();
                    m_frmReceiverSetting.Dispose();
                    m_msg.MessageShowDefault1(this, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                #endregion 受信器設定
                #region 受信器メール送信警報履歴
                if (m_frm.ReceiverSummaryMail.Visible == true &&
                    m_frm.ReceiverSummaryMail.Receiver.ID == receiver.ID)
                {
                    m_frm.ReceiverSummaryMail.Close();
                    m_frm.ReceiverSummaryMail.Dispose();
                    m_msg.MessageShowDefault1(this, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "受信器メール警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                #endregion 受信器メール送信警報履歴
                #region 受信器時計警報履歴
                if (m_frm.ReceiverSummaryClock.Visible == true &&
                    m_frm.ReceiverSummaryClock.Receiver.ID == receiver.ID)
                {
                    m_frm.ReceiverSummaryClock.Close();
                    m_frm.ReceiverSummaryClock.Dispose();
                    m_msg.MessageShowDefault1(this, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "受信器時計警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                #endregion 受信器時計警報履歴
                #region 無線テスト通信
                if (m_frmManual != null)
                {
                    if (m_frmManual.Visible &&
                        m_frmManual.Receiver.ID == receiver.ID)
                    {
                        m_frmManual.IsCancel = true;
                        m_frmManual.Close();
                        m_frmManual.Dispose();
                        m_msg.MessageShowDefault1(this, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "無線テスト通信", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                #endregion 無線テスト通信
                #region 送信器設定
                if (m_frmTransmitter.Visible &&
                    m_frmTransmitter.Transmitter.ReceiverNo == receiver.ReceiverNo)
                {
                    // A second BeginInvoke defers closing the transmitter form to a later pass of
                    // the message loop rather than closing it within this queued call.
                    this.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        m_frmTransmitter.IsCloseForm = true;
                        m_frmTransmitter.Close();
                        m_frmTransmitter.Dispose();
                        m_msg.MessageShowDefault1(null, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }));
                }
                #endregion 送信器設定
                #region 送信器一括設定
                if (m_frmTransmitterAll.Visible &&
                    m_frmTransmitterAll.Receiver.ReceiverNo == receiver.ReceiverNo)
                {
                    this.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        m_frmTransmitterAll.Close();
                        m_frmTransmitterAll.Dispose();
                        m_msg.MessageShowDefault1(null, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "送信器一括設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }));
                }
                #endregion 送信器一括設定
                #region 送信器手動登録
                if (m_frmTransmitterManualReg.Visible &&
                    m_frmTransmitterManualReg.Receiver.ReceiverNo == receiver.ReceiverNo)
                {
                    this.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        m_frmTransmitterManualReg.Close();
                        m_frmTransmitterManualReg.Dispose();
                        m_msg.MessageShowDefault1(this, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "送信器手動登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }));
                }
                #endregion 送信器手動登録
            }));
        }

        /// <summary>
        /// 受信器通信正常になった時の処理
        /// </summary>
        private void WatchComUsualLAN(ReceiverData receiver)
        {
            //フラグ切れ検出復帰(受信器異常回復)
            receiver.IsComFail = false;
            //エラーリトライカウント初期化
            receiver.ErrRetryCount = 0;
            //フラグ切れアイコンの表示
            receiver.p_TotalStatus.IsWarningFlusing = true;
            // A zero-tick DateTime clears the error time to its minimum value.
            receiver.ErrMsg = string.Empty;
            receiver.dtErrTime = new DateTime(0);
            receiver.IsRootChange = false;

            // Clears the shared watch error state as soon as this receiver recovers.
            m_isWatchError = false;

            // Loss warnings are recomputed for this receiver's transmitters before the list and
            // the collection views are refreshed.
            LogDataLossWarningAll(receiver.Transmitter, m_data.PC);
            UpdateItiran(true);
            UpdateDataRead(true);

            LogDataDb logdb = new LogDataDb();
            #region 受信器接続復帰
            if (m_data.Receiver.Length != 0)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "受信器接続", receiver.ID, receiver.Name, "受信器接続復帰", string.Empty, string.Empty);
                logdb.InsertReciverWarningHistory(System.DateTime.Now, receiver.ID, receiver.Name, "受信器接続復帰");
            }
            #endregion
            #region 受信器接続エラーメール送信
            // The recovery mail is sent only when receiver error mail is configured and a return
            // mail is pending. The flag is then cleared, so one mail goes out per recovery.
            if (m_data.PC.RecieverErrMail > 0)
            {
                if (receiver.IsReturnComMail)
                {
                    m_alarmoutput.DbThread = m_dbthread;
                    m_alarmoutput.SendReceiverComError(m_data.PC, receiver, this, m_frm.Warning);
                    //戻りメール送信済
                    receiver.IsReturnComMail = false;
                }
            }
            #endregion
        }
        #endregion
        #region "ツールバー制御"
        /// <summary>
        /// 共通データの取得での時間を取得
        /// </summary>
        public void GetDateTime()
        {
            PCData pc = m_data.PC;

            // With clock sync on, the primary SNTP server is tried first and the secondary after
            // it. If both fail, a message is shown and the PC clock is used.
            if (pc.ClockSync)
            {
                DateTime dt = new DateTime(0);
                clsSntpClient sntp = new clsSntpClient(pc.SntpPrimary);
                if (sntp.GetCurrentTime(ref dt))
                {
                    pc.Clock = dt;
                }
                else
                {
                    sntp.Server = pc.SntpSecondary;
                    if (sntp.GetCurrentTime(ref dt))
                    {
                        pc.Clock = dt;
                        // When the secondary server answers, the OS date and time are also set
                        // from the fetched value through the Visual Basic DateAndTime properties.
                        DateAndTime.TimeOfDay = dt;
                        DateAndTime.Today = dt;
                    }
                    else
                    {
                        m_msg.MessageShowDefault1(null, "Sntpサーバーから時刻が取得できませんでした。\nPCの時刻を設定します。", "日付取得", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        pc.Clock = DateTime.Now;
                    }
                }
            }
            else
            {
                pc.Clock = DateTime.Now;
            }
        }
        #endregion

        #region "共通データ"

        /// <summary>
        /// データベースの情報バックアップ、保存
        /// </summary>
        public void InsertData()
        {
            // Each receiver ID is inserted and the receiver table re-read, so TbRcv holds the
            // table as of the last insert.
            if (m_data.Receiver.Length != 0)
            {
                ReceiverData[] receiver = m_data.Receiver;
                for (int i = 0; i < receiver.Length; i++)
                {
                    using (LogDataDb lsq = new LogDataDb())
                    {
                        lsq.InsertReceiverData(receiver[i].ID);
                        m_data.PC.TbRcv = lsq.ReadReciverData();
                    }
                }
            }
            TransmitterData[] terminals = m_data.Transmitter;
            ArrayList ary = new ArrayList();
            // Transmitter IDs go into an untyped list and are converted to an int array in one
            // call for the threaded insert. An empty set skips the insert, but the table is always
            // re-read.
            for (int i = 0; i < terminals.Length; i++)
            {
                ary.Add(terminals[i].ID);
            }
            if (ary.Count > 0)
            {
                m_dbthread.InsertTransmitterDataThread((int[])ary.ToArray(typeof(int)));
            }
            m_data.PC.TbTrn = m_dbthread.ReadTransmitterDataThread();
        }
        #endregion

        /// <summary>
        /// 全送信器の期間内の収録データを取得
        /// </summary>
        public System.Data.DataTable[] LogDataTableAll(ThreadDB thread, DateTime startdate, DateTime enddate, TransmitterData[] terminals, ref string strErrMsg)
        {
            // Same as the full overload with an empty instance name.
            return LogDataTableAll(thread, startdate, enddate, terminals, ref strErrMsg, string.Empty);
        }
        public System.Data.DataTable[] LogDataTableAll(ThreadDB thread, DateTime startdate, DateTime enddate, TransmitterData[] terminals, ref string strErrMsg, string InstanceName)
        {
            // Applies the configured database timeout before any per-transmitter query.
            thread.DBTimeOut = m_data.PC.DBTimeOut;
            System.Data.DataTable[] tbTran = new System.Data.DataTable[terminals.Length];
            // One table per transmitter, in the order given, from the main database.
            for (int _terminals = 0; _terminals < terminals.Length; _terminals++)
            {
                tbTran[_terminals] = thread.LogDataPeriodThread(startdate, enddate, terminals[_terminals], LogDataDb.DATABASETYPE.MAIN, ref strErrMsg);

                // Stops at the first error; the entries after it stay null, and strErrMsg holds
                // the message.
                if(strErrMsg != string.Empty)
                {
                    break;
                }
            }
            return tbTran;
        }
        #region "共通処理"
        public bool UpdateTerminalsData(TransmitterData[] terminals)
        {
            // Reloads the IDs into the PC data first, so the loss-warning check works on current
            // values; its result is returned unchanged.
            m_dbthread.ReadIDThread(m_data.PC);
            return LogDataLossWarningAll(terminals, m_data.PC);
        }
        #endregion
    }
}

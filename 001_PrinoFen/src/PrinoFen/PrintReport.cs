/*
 * Prints a report of per-transmitter channel statistics as a System.Drawing.Printing document. The
 * constructor hooks the page-settings, begin-print and print-page events. Each PrintPage call
 * draws a header and then one page of a table: the wide per-row data list (landscape) for most
 * formats, or the portrait summary for format Type2, with signatures below it. Paging state lives
 * in m_TransmitterNo, m_CHNo and m_nPageNumber; BeginPrint resets it, and each table method stores
 * where it stopped and returns true when data remains, which PrintPage turns into HasMorePages.
 * All drawing goes through clsDrawText.DrawAlignString and Graphics.DrawLine at coordinates
 * measured mostly from XBASE and YBASE.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PrinoFen
{
    /// <summary>
    /// 印刷帳票クラス
    /// </summary>
    public class PrintReport : PrintDocument
    {
        /// <summary>
        /// 帳票データ
        /// </summary>
        private ReportData m_rpt = new ReportData();
        /// <summary>
        /// ページ数
        /// </summary>
        private int m_nPageNumber = 1;
        /// <summary>
        /// 送信器データリスト
        /// </summary>
        private List<TransmitterData> m_trngroup = new List<TransmitterData>();
        /// <summary>
        /// デバック用ログ
        /// </summary>
        private clsDebugLog m_debug = new clsDebugLog();
        /// <summary>
        /// Y偏異値
        /// </summary>
        private float m_OffsetY;
        /// <summary>
        /// X偏異値
        /// </summary>
        private float m_OffsetX;

        /// <summary>
        /// Channel of m_trngroup[m_TransmitterNo] at which the next data-list page resumes: 1 means
        /// start with CH1, and 2 means CH1 was already printed on the previous page so only CH2
        /// remains. BeginPrint sets it back to 1.
        /// </summary>
        private short m_CHNo = 1;
        /// <summary>
        /// スタート行
        /// </summary>
        private int m_startnum = 0;
        /// <summary>
        /// 送信機番号
        /// </summary>
        private int m_TransmitterNo = 0;

        /// <summary>
        /// X基準
        /// </summary>
        private const int XBASE = 35;
        /// <summary>
        /// Y基準
        /// </summary>
        private const int YBASE = 136;

        /// <summary>
        /// 帳票データ
        /// </summary>
        public ReportData Rpt
        {
            // Read on every page and in both orientation handlers for its format and type, so it
            // has to be assigned before printing starts.
            set { m_rpt = value; }
            get { return this.m_rpt; }
        }
        /// <summary>
        /// ページ数
        /// </summary>
        public int p_nPageNumber
        {
            // BeginPrint resets this to 1, so a value set before printing is overwritten; during
            // printing it holds the number of the page being drawn.
            set { m_nPageNumber = value; }
            get { return m_nPageNumber; }
        }
        /// <summary>
        /// 送信器一覧
        /// </summary>
        public List<TransmitterData> TranGroup
        {
            // m_TransmitterNo indexes into this list across pages, so it should only be replaced
            // between print jobs. Both tables read channel index 1 of every entry, so each entry's
            // GetChs must return at least two channels.
            set { m_trngroup = value; }
            get { return m_trngroup; }
        }
        /// <summary>
        /// Y偏異値
        /// </summary>
        public float OffsetY
        {
            // Added to the vertical translation in PrintDoc_PrintPage, and only when the output is
            // not a preview; OffsetX works the same way for the horizontal axis.
            set { m_OffsetY = value; }
            get { return m_OffsetY; }
        }
        /// <summary>
        /// X偏異値
        /// </summary>
        public float OffsetX
        {
            set { m_OffsetX = value; }
            get { return m_OffsetX; }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintReport()
        {
            // Orientation is decided in two places: per page in QueryPageSettings, and for the
            // whole document in BeginPrint.
            PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);
            BeginPrint += new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
            QueryPageSettings += new QueryPageSettingsEventHandler(PrintDoc_QueryPageSettings);
        }

        /// <summary>
        /// ページ設定変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintDoc_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            // Type2 is the portrait summary layout and every other format is the landscape data
            // list. BeginPrint applies the same rule to DefaultPageSettings, so the two never
            // disagree.
            if (m_rpt.p_ReportFomat == ReportData.ReportFromat.Type2)
            {
                e.PageSettings.Landscape = false;
            }
            else
            {
                e.PageSettings.Landscape = true;
            }
        }

        /// <summary>
        /// 印刷開始時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Resets the paging state so that a second Print or preview of the same instance
            // starts again at page 1 with the first transmitter's CH1. Without this, a reused
            // instance would continue from where the last job stopped.
            m_nPageNumber = 1;
            m_startnum = 0;
            m_TransmitterNo = 0;
            m_CHNo = 1;
            // mono は QueryPageSettings の向きを用紙に使わない（文書の既定の向きで用紙を作る）ので、既定も同じ向きに
            DefaultPageSettings.Landscape = m_rpt.p_ReportFomat != ReportData.ReportFromat.Type2;
        }

        /// <summary>
        /// ページ印刷イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            clsDrawText drawtext = new clsDrawText();
            Font txtf = new Font("MS UI Gothic", 19f);
            Font mintxtf = new Font("MS UI Gothic", 12f);
            Pen pen = new Pen(Brushes.Black);
            try
            {
                //印刷エリア 
                int width = e.PageBounds.Width;
                int height = e.PageBounds.Height;
                // On real output, the origin is moved up by the printer's hard top margin and then
                // shifted by the user offsets. A preview skips this step, so the offsets have no
                // effect there.
                if (!PrintController.IsPreview)
                {
                    e.Graphics.TranslateTransform(0 + m_OffsetX, -e.PageSettings.HardMarginY + m_OffsetY);
                }
                bool ret = false;
                // Left edge of the header block: 35 + 10 = 45 for the landscape list, or 35 + 30 =
                // 65 for Type2, which matches the x where PrintReportSummary starts its table.
                float XBnagouX = 10.0f;
                //タイトル描画
                if (m_rpt.p_ReportFomat == ReportData.ReportFromat.Type2)
                {
                    XBnagouX = 30.0f;
                }
                float startX = XBASE + XBnagouX;
                float startY = 56.0f;

                // The header lines stack at y 46, 76 and 106: the title, then the date with the
                // report kind, then the current/total page count. The total comes from
                // p_ReportPage rather than from counting pages here.
                drawtext.DrawAlignString(e.Graphics, m_rpt.p_Title, startX, startY - 10, 200, 60, txtf, Brushes.Black, clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Top);


                // Daily reports print the date as yyyy/MM/dd with 日報, monthly reports as yyyy/MM
                // with 月報.
                string strType = "日報";

                string strdate = m_rpt.CreateDateTime.ToString("yyyy/MM/dd");

                if (m_rpt.p_ReportType == ReportData.ReportTypes.Monthly)
                {
                    strType = "月報";
                    strdate = m_rpt.CreateDateTime.ToString("yyyy/MM");
                }
                drawtext.DrawAlignString(e.Graphics, strdate + " " + strType, startX, startY + 20, 200, 60, txtf, Brushes.Black, clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Top);

                //ページ数
                drawtext.DrawAlignString(e.Graphics, "ページ数：" + m_nPageNumber + "/" + m_rpt.p_ReportPage.ToString(), startX, startY + 50, 200, 60, txtf, Brushes.Black, clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Top);

                // Type2 draws the summary table, which places the signatures itself below the
                // table. Other formats draw the signatures at the top right using the header's y
                // of 56, then draw the data list. Either method returns true when transmitters
                // remain for another page.
                if (m_rpt.p_ReportFomat == ReportData.ReportFromat.Type2)
                {
                    ret = PrintReportSummary(m_startnum, e);
                }
                else
                {
                    PrintEsignature(e, startY, width);
                    ret = PrintReportDataList(m_startnum, e);
                }

                //ページ数
                mintxtf = new Font("MS UI Gothic", 10f);
                // Bare page number centred at the bottom, in a box as wide as the page whose
                // bottom edge sits 17 units above the page bottom (height - 67 + 50).
                drawtext.DrawAlignString(e.Graphics, this.m_nPageNumber.ToString(), 0, height - 67, width, 50, mintxtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

                // Only the table methods decide whether more pages follow; the counter advances
                // here so the next PrintPage call shows the next number.
                if (ret)
                {
                    e.HasMorePages = true;
                    m_nPageNumber++;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            catch (Exception exc)
            {
                // Any failure while drawing, such as a transmitter with fewer than two channels,
                // is only logged. HasMorePages is then not set to true in this call, so no further
                // page is requested.
                m_debug.DebugLog("PrintDoc_PrintPage", exc);
            }
        }
        /// <summary>
        /// 電子サインの印刷
        /// </summary>
        /// <param name="e"></param>
        /// <param name="daymonthy"></param>
        /// <param name="width"></param>
        private void PrintEsignature(System.Drawing.Printing.PrintPageEventArgs e, float daymonthy, int width)
        {
            // Draws one row per Esignature entry whose first comma-separated field is non-empty:
            // field 0 at the left, field 2 beside it, field 1 right-aligned, and an underline 548
            // units long. Entries with an empty first field are skipped without using a slot; any
            // other entry needs at least three fields.
            clsDrawText drawtext = new clsDrawText();
            Font mintxtf = new Font("MS UI Gothic", 12f);
            Pen pen = new Pen(Brushes.Black);
            // i counts only the rows actually drawn, and each drawn row sits 25 units higher than
            // the last. With daymonthy 56 the first underline is at y 133 and the second at 108.
            int i = 0;

            //eSignature
            for (int j = 0; j < m_rpt.Esignature.Length; j++)
            {

                string[] strArray = m_rpt.Esignature[j].Split(',');
                if (strArray[0] != string.Empty)
                {
                    //eSignature
                    drawtext.DrawAlignString(e.Graphics, strArray[0], width - 595, daymonthy + 29 - i * 25, 100, 50, mintxtf, Brushes.Black, clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Bottom);
                    drawtext.DrawAlignString(e.Graphics, strArray[2], width - 555, daymonthy + 29 - i * 25, 180, 50, mintxtf, Brushes.Black, clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Bottom);
                    drawtext.DrawAlignString(e.Graphics, strArray[1], width - 175, daymonthy + 29 - i * 25, 130, 50, mintxtf, Brushes.Black, clsDrawText.WidthAlign.Right, clsDrawText.HeightAlign.Bottom);
                    //線
                    e.Graphics.DrawLine(pen, width - 595, daymonthy + 77 - i * 25, width - 595 + 548, daymonthy + 77 - i * 25);
                    i++;
                }
            }
        }

        /// <summary>
        /// Draws one page of the landscape table: a 62-wide label column at x 35, then up to eight
        /// 129-wide channel columns, each split into max, min and average sub-columns. It resumes
        /// at m_TransmitterNo and m_CHNo, stores the stopping point back into them, and returns
        /// true when channels remain for another page.
        /// </summary>
        private bool PrintReportDataList(int _start, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //印刷 
            Pen pen = new Pen(Brushes.Black);
            Font txtf = new Font("MS UI Gothic", 8f);
            Font txt2f = new Font("MS UI Gothic", 8f);
            clsDrawText drawtext = new clsDrawText();

            int sendnum = this.m_trngroup.Count;
            bool ret = false;

            float pointx = XBASE;
            float pointy = YBASE + 1;
            PointF start;
            PointF end;

            //項目の印刷
            start = new PointF(pointx, YBASE + 1);
            // The label column is 16 * (rows + 7) tall. The seven fixed rows are name, CH, unit,
            // period label, summary, recorded count and missing count; with 24 rows that is 16 *
            // 31 = 496 units down from y 137.
            end = new PointF(pointx, YBASE + 1 + 16 * (m_rpt.p_ReportRowCount + 7));
            e.Graphics.DrawLine(pen, start, end);

            start = new PointF(pointx + 62, YBASE + 1);
            end = new PointF(pointx + 62, YBASE + 1 + 16 * (m_rpt.p_ReportRowCount + 7));
            e.Graphics.DrawLine(pen, start, end);

            //送信器
            drawtext.DrawAlignString(e.Graphics, "送信器名称", pointx, pointy, 62, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
            pointy += 16;
            //CH番号
            drawtext.DrawAlignString(e.Graphics, "CH番号", pointx, pointy, 62, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
            pointy += 16;
            //単位
            drawtext.DrawAlignString(e.Graphics, "単位", pointx, pointy, 62, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
            pointy += 16;

            //日・時
            string DayHourName = string.Empty;
            string DayMonthName = string.Empty;

            // Row labels wrap once, from sendEndNum back to forAdd. A daily report wraps at
            // p_ReportRowCount to 0, so with 24 rows and StartDayTime 8 the labels run 8..23 and
            // then 0..7.
            int sendEndNum = m_rpt.p_ReportRowCount;
            int forAdd = 1;
            int nHourToDay = 0;
            if (m_rpt.p_ReportType == ReportData.ReportTypes.Daily)
            {
                DayHourName = "時";
                DayMonthName = "日";
                forAdd = 0;
                nHourToDay = m_rpt.StartDayTime;
            }
            else
            {
                // Days in CreateDateTime's month plus one, so the month's last day is still
                // printed before the wrap. For a 30-day month starting at 20, the labels run
                // 20..30 and then restart at 1.
                sendEndNum = DateTime.DaysInMonth(m_rpt.CreateDateTime.Year, m_rpt.CreateDateTime.Month);
                sendEndNum++;
                DayHourName = "日付";
                DayMonthName = "月";
                forAdd = 1;
                nHourToDay = m_rpt.StartDayTime - 1;
                if (nHourToDay < 0)
                {
                    nHourToDay = 0;
                }
            }
            //時・日
            drawtext.DrawAlignString(e.Graphics, DayHourName, pointx, pointy, 62, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

            int hournum = this.m_rpt.StartDayTime;

            // weekchange lets the wrap happen only once, so labels keep rising after it even if
            // they reach sendEndNum again.
            bool weekchange = false;
            // Data rows start at y 201, just below the four header rows that begin at 137, and
            // each is 16 units tall with a rule under its label cell.
            for (int rows = 0; rows < m_rpt.p_ReportRowCount; rows++)
            {
                pointy += 16;

                if (hournum >= sendEndNum && weekchange == false)
                {
                    hournum = forAdd;
                    weekchange = true;
                }

                drawtext.DrawAlignString(e.Graphics, hournum.ToString(), pointx, pointy, 62, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                //枠
                e.Graphics.DrawLine(pen, new PointF(pointx, pointy + 16), new PointF(pointx + 62, pointy + 16));
                hournum++;
            }

            //集計　
            pointy += 16;
            drawtext.DrawAlignString(e.Graphics, DayMonthName + "集計", pointx, pointy, 62, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
            pointy += 16;
            drawtext.DrawAlignString(e.Graphics, "収録データ数", pointx, pointy, 62, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
            pointy += 16;
            drawtext.DrawAlignString(e.Graphics, "欠損データ数", pointx, pointy, 62, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
            pointy += 16;

            // Channel columns begin right of the label column at x 97, and each one draws from the
            // top of the table at y 137.
            pointx += 62;
            pointy = 137;

            // strcount counts the channel columns drawn on this page. The limit is eight, and a
            // ninth channel ends the page with the resume state saved.
            int strcount = 0;
            for (int i = m_TransmitterNo; i < sendnum; i++)
            {
                //送信機分のCH作る
                TransmitterData td = this.m_trngroup[i];


                // The page filled up before this transmitter, so it starts on the next page from
                // CH1.
                if (strcount >= 8)
                {
                    m_TransmitterNo = i;
                    m_CHNo = 1;
                    ret = true;
                    break;
                }
                CHData[] _ch = td.GetChs();
                string name = td.Name;

                if (name == string.Empty)
                {
                    // An unnamed transmitter is labelled with its ID in hexadecimal; for example,
                    // ID 255 gives ID:FF.
                    name = "ID:" + td.ID.ToString("X");
                }

                //送信機の名前
                bool outflg = false;
                // k = 0 is CH1, printed unless the previous page already did it (m_CHNo 2); k = 1
                // is CH2, printed only when it has report rows. Example: one single-channel
                // transmitter then two-channel ones fill columns 1, 3, 5 and 7. The fifth
                // transmitter prints CH1 as column 8, finds the page full at CH2, and the next
                // page starts with its CH2.
                for (int k = 0; k < 2; k++)
                {
                    outflg = false;
                    if (k == 0)
                    {
                        if (m_CHNo == 1)
                        {
                            outflg = true;
                        }

                    }
                    else
                    {
                        // A second channel with no report rows gets no column, so such a
                        // transmitter uses only one of the eight slots.
                        if (_ch[1].Report.Length == 0)
                        {
                            outflg = false;
                        }
                        else
                        {
                            // The page filled up after this transmitter's CH1, so only its CH2 is
                            // left for the next page.
                            if (strcount >= 8)
                            {
                                m_TransmitterNo = i;
                                m_CHNo = 2;
                                ret = true;
                                break;
                            }
                            outflg = true;
                        }

                    }

                    if (outflg)
                    {
                        CHData _ch1 = _ch[k];
                        //Start
                        pointy = YBASE + 1;


                        drawtext.DrawAlignString(e.Graphics, name, pointx, pointy, 129, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        drawtext.DrawAlignString(e.Graphics, "CH" + (k + 1).ToString(), pointx, pointy + 16, 129, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        string ch2unit = _ch1.Unit;
                        if (_ch1.Unit == string.Empty)
                        {
                            ch2unit = "---";
                        }
                        drawtext.DrawAlignString(e.Graphics, ch2unit, pointx, pointy + 32, 129, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        //最高値
                        drawtext.DrawAlignString(e.Graphics, "最高値", pointx, pointy + 48, 43, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        //最低値　
                        e.Graphics.DrawLine(pen, new PointF(pointx + 43, pointy + 48), new PointF(pointx + 43, pointy + 80 + 16 * _ch1.Report.Length));
                        // The sub-column dividers run from the header row at +48 to +80 + 16 *
                        // rows, which is the bottom of the summary row. The right border runs the
                        // full height, to +112 + 16 * rows. These rows line up with the label
                        // column only when Report.Length equals p_ReportRowCount.
                        drawtext.DrawAlignString(e.Graphics, "最低値", pointx + 43, pointy + 48, 43, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        //平均値
                        e.Graphics.DrawLine(pen, new PointF(pointx + 86, pointy + 48), new PointF(pointx + 86, pointy + 80 + 16 * _ch1.Report.Length));
                        drawtext.DrawAlignString(e.Graphics, "平均値", pointx + 86, pointy + 48, 43, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        //終了
                        e.Graphics.DrawLine(pen, new PointF(pointx + 129, pointy), new PointF(pointx + 129, pointy + 112 + 16 * _ch1.Report.Length));

                        // Counted as soon as the column is drawn, so the next page-full check
                        // includes this column.
                        strcount++;
                        //内容
                        float txtrow = pointy + 64;
                        // One row per Report entry, in array order; nHourToDay is just the row
                        // index here, and any empty Max, Min or Ave value prints as ---.
                        for (int txt = 0; txt < _ch1.Report.Length; txt++)
                        {
                            nHourToDay = txt;
                            string maxstr = "---";
                            if (_ch1.Report[nHourToDay].Max != string.Empty)
                            {
                                maxstr = _ch1.Report[nHourToDay].Max;
                            }

                            string minstr = "---";
                            if (_ch1.Report[nHourToDay].Min != string.Empty)
                            {
                                minstr = _ch1.Report[nHourToDay].Min;
                            }

                            string avestr = "---";
                            if (_ch1.Report[nHourToDay].Ave != string.Empty)
                            {
                                avestr = _ch1.Report[nHourToDay].Ave;
                            }

                            //最高値
                            drawtext.DrawAlignString(e.Graphics, maxstr, pointx, txtrow, 43, 16, txt2f, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                            //最低値　
                            drawtext.DrawAlignString(e.Graphics, minstr, pointx + 43, txtrow, 43, 16, txt2f, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                            //平均値
                            drawtext.DrawAlignString(e.Graphics, avestr, pointx + 86, txtrow, 43, 16, txt2f, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                            //横line
                            e.Graphics.DrawLine(pen, new PointF(pointx, txtrow + 16), new PointF(pointx + 129, txtrow + 16));
                            txtrow += 16;
                            nHourToDay++;
                        }

                        //集計　
                        string _logmax = "---";
                        string _logmin = "---";
                        string _logave = "---";

                        // The channel's Log values for the whole period fill the row after the
                        // last data row, and empty ones print as ---.
                        if (_ch1.LogMaxValue != string.Empty)
                        {
                            _logmax = _ch1.LogMaxValue;
                        }
                        if (_ch1.LogMinValue != string.Empty)
                        {
                            _logmin = _ch1.LogMinValue;
                        }
                        if (_ch1.LogAveValue != string.Empty)
                        {
                            _logave = _ch1.LogAveValue;
                        }

                        //最高値
                        drawtext.DrawAlignString(e.Graphics, _logmax, pointx, txtrow, 43, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        //最低値　
                        drawtext.DrawAlignString(e.Graphics, _logmin, pointx + 43, txtrow, 43, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        //平均値
                        drawtext.DrawAlignString(e.Graphics, _logave, pointx + 86, txtrow, 43, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        txtrow += 16;
                        drawtext.DrawAlignString(e.Graphics, _ch1.LogDataNum.ToString(), pointx, txtrow, 129, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        txtrow += 16;
                        drawtext.DrawAlignString(e.Graphics, _ch1.LogErrorNum.ToString(), pointx, txtrow, 129, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);


                        // The next channel column starts 129 units to the right; after eight
                        // columns the right edge is 97 + 8 * 129 = 1129.
                        pointx += 129;
                    }
                }

                // A full page ends the transmitter loop at once. Otherwise this transmitter is
                // finished, so the next one starts at CH1, and m_TransmitterNo records the last
                // finished index.
                if (ret)
                {

                    break;
                }
                else
                {
                    m_CHNo = 1;
                    m_TransmitterNo = i;
                }

            }

            //最上段
            start = new PointF(XBASE, YBASE + 1);
            // Horizontal rules run across the label column and every channel column drawn, ending
            // at the final pointx. They mark the top edge and fall under the CH row, the unit row,
            // the header row, the summary row and each count row.
            end = new PointF(pointx, YBASE + 1);
            e.Graphics.DrawLine(pen, start, end);

            pointy = YBASE + 1;
            pointy += 32;
            start = new PointF(XBASE, pointy);
            end = new PointF(pointx, pointy);
            e.Graphics.DrawLine(pen, start, end);

            pointy += 16;
            start = new PointF(XBASE, pointy);
            end = new PointF(pointx, pointy);
            e.Graphics.DrawLine(pen, start, end);

            pointy += 16;
            start = new PointF(XBASE, pointy);
            end = new PointF(pointx, pointy);
            e.Graphics.DrawLine(pen, start, end);

            // Skips the data rows and the summary row in one step (16 * rows + 16); each data
            // row's own rule was already drawn with its column.
            pointy += 16 * m_rpt.p_ReportRowCount + 16;
            start = new PointF(XBASE, pointy);
            end = new PointF(pointx, pointy);
            e.Graphics.DrawLine(pen, start, end);

            pointy += 16;
            start = new PointF(XBASE, pointy);
            end = new PointF(pointx, pointy);
            e.Graphics.DrawLine(pen, start, end);

            pointy += 16;
            start = new PointF(XBASE, pointy);
            end = new PointF(pointx, pointy);
            e.Graphics.DrawLine(pen, start, end);
            return ret;
        }

        /// <summary>
        /// Draws one page of the portrait summary: a header row at y 136, then one row per channel.
        /// For a two-channel transmitter, the name and both count cells span both rows. It resumes
        /// at m_TransmitterNo and stops before a transmitter whose rows would go past 52 on this
        /// page. On every page it then draws the signatures below the last row.
        /// </summary>
        private bool PrintReportSummary(int _start, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //印刷 
            Pen pen = new Pen(Brushes.Black);
            Font txtf = new Font("MS UI Gothic", 8f);
            Font txt2f = new Font("MS UI Gothic", 6f);
            clsDrawText drawtext = new clsDrawText();

            int sendnum = this.m_trngroup.Count;
            bool ret = false;

            // Column edges: name 65 to 245, CH to 301, unit to 357, then max, min and average at
            // 66 each to 555, then recorded and missing counts at 105 each to 765, which equals
            // width.
            float pointx = 65;
            float pointy = YBASE;
            PointF start;
            PointF end;

            int width = 765;

            //項目の印刷
            start = new PointF(pointx, pointy);
            end = new PointF(width, pointy);
            e.Graphics.DrawLine(pen, start, end);

            start = new PointF(pointx, pointy + 16);
            end = new PointF(width, pointy + 16);
            e.Graphics.DrawLine(pen, start, end);

            start = new PointF(pointx, pointy);
            end = new PointF(pointx, pointy + 16);
            e.Graphics.DrawLine(pen, start, end);
            drawtext.DrawAlignString(e.Graphics, "送信器名称", pointx, pointy, 180, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

            pointx += 180;

            start = new PointF(pointx, pointy);
            end = new PointF(pointx, pointy + 16);
            e.Graphics.DrawLine(pen, start, end);
            drawtext.DrawAlignString(e.Graphics, "CH番号", pointx, pointy, 56, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

            pointx += 56;

            start = new PointF(pointx, pointy);
            end = new PointF(pointx, pointy + 16);
            e.Graphics.DrawLine(pen, start, end);
            drawtext.DrawAlignString(e.Graphics, "単位", pointx, pointy, 56, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

            pointx += 56;

            start = new PointF(pointx, pointy);
            end = new PointF(pointx, pointy + 16);
            e.Graphics.DrawLine(pen, start, end);
            drawtext.DrawAlignString(e.Graphics, "最高値", pointx, pointy, 66, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

            pointx += 66;

            start = new PointF(pointx, pointy);
            end = new PointF(pointx, pointy + 16);
            e.Graphics.DrawLine(pen, start, end);
            drawtext.DrawAlignString(e.Graphics, "最低値", pointx, pointy, 66, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

            pointx += 66;

            start = new PointF(pointx, pointy);
            end = new PointF(pointx, pointy + 16);
            e.Graphics.DrawLine(pen, start, end);
            drawtext.DrawAlignString(e.Graphics, "平均値", pointx, pointy, 66, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

            pointx += 66;

            start = new PointF(pointx, pointy);
            end = new PointF(pointx, pointy + 16);
            e.Graphics.DrawLine(pen, start, end);
            drawtext.DrawAlignString(e.Graphics, "収録データ数", pointx, pointy, 105, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

            pointx += 105;

            start = new PointF(pointx, pointy);
            end = new PointF(pointx, pointy + 16);
            e.Graphics.DrawLine(pen, start, end);
            drawtext.DrawAlignString(e.Graphics, "欠損データ数", pointx, pointy, 105, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

            pointx += 105;

            start = new PointF(pointx, pointy);
            end = new PointF(pointx, pointy + 16);
            e.Graphics.DrawLine(pen, start, end);
            pointy += 16;

            int strcount = 0;
            for (int i = m_TransmitterNo; i < sendnum; i++)
            {
                //送信機分のCH作る
                TransmitterData td = this.m_trngroup[i];
                // Each transmitter block starts back at the left edge, x 65.
                pointx = 65;


                CHData[] _ch = td.GetChs();
                string name = td.Name;

                if (name == string.Empty)
                {
                    name = "ID:" + td.ID.ToString("X");
                }
                // Recorded before the page-full check, so that when the loop breaks, this
                // transmitter is the first one printed on the next page.
                m_TransmitterNo = i;
                //送信機の名前
                strcount++;
                int chcount = 1;
                // CH2 gets its own row whenever its Enabled flag is set, whether or not it has
                // report rows.
                if (_ch[1].Enabled==true)
                {
                    chcount = 2;
                    strcount++;
                }
                if (strcount>52)
                {
                    m_TransmitterNo = i;
                    ret = true;
                    break;
                }
                //CH1
                start = new PointF(pointx, pointy);
                // The left border and the bottom rule cover the block's full height of 16 *
                // chcount, and the name is centred vertically across it.
                end = new PointF(pointx, (pointy + 16 * chcount));
                e.Graphics.DrawLine(pen, start, end);
                start = new PointF(pointx, pointy + 16 * chcount);
                end = new PointF(width, pointy + 16 * chcount);
                e.Graphics.DrawLine(pen, start, end);
                drawtext.DrawAlignString(e.Graphics, name, pointx, pointy, 180, 16*chcount, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                pointx += 180;

                start = new PointF(pointx, pointy);
                end = new PointF(pointx, (pointy + 16*chcount));
                e.Graphics.DrawLine(pen, start, end);
                drawtext.DrawAlignString(e.Graphics, "CH1", pointx, pointy, 56, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                pointx += 56;

                start = new PointF(pointx, pointy);
                end = new PointF(pointx, pointy + 16);
                e.Graphics.DrawLine(pen, start, end);
                drawtext.DrawAlignString(e.Graphics, _ch[0].Unit, pointx, pointy, 56, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                pointx += 56;

                start = new PointF(pointx, pointy);
                end = new PointF(pointx, pointy + 16);
                e.Graphics.DrawLine(pen, start, end);
                string _maxvalue = "---";
                if (_ch[0].LogMaxValue!=string.Empty)
                {
                    _maxvalue = _ch[0].LogMaxValue;
                }
                drawtext.DrawAlignString(e.Graphics, _maxvalue, pointx, pointy, 66, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                pointx += 66;

                start = new PointF(pointx, pointy);
                end = new PointF(pointx, pointy + 16);
                e.Graphics.DrawLine(pen, start, end);
                string _minvalue = "---";
                if (_ch[0].LogMinValue != string.Empty)
                {
                    _minvalue = _ch[0].LogMinValue;
                }
                drawtext.DrawAlignString(e.Graphics, _minvalue, pointx, pointy, 66, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                pointx += 66;

                start = new PointF(pointx, pointy);
                end = new PointF(pointx, pointy + 16);
                e.Graphics.DrawLine(pen, start, end);
                string _aveValue = "---";
                if (_ch[0].LogAveValue != string.Empty)
                {
                    _aveValue = _ch[0].LogAveValue;
                }
                drawtext.DrawAlignString(e.Graphics, _aveValue, pointx, pointy, 66, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                pointx += 66;

                start = new PointF(pointx, pointy);
                end = new PointF(pointx, pointy + 16 * chcount);
                e.Graphics.DrawLine(pen, start, end);
                // The recorded and missing counts come from CH1 only and are centred across the
                // whole block, so a CH2 row has no count cells of its own.
                drawtext.DrawAlignString(e.Graphics, _ch[0].LogDataNum.ToString(), pointx, pointy, 105, 16 * chcount, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                pointx += 105;

                start = new PointF(pointx, pointy);
                end = new PointF(pointx, pointy + 16 * chcount);
                e.Graphics.DrawLine(pen, start, end);
                drawtext.DrawAlignString(e.Graphics, _ch[0].LogErrorNum.ToString(), pointx, pointy, 105, 16 * chcount, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                pointx += 105;

                start = new PointF(pointx, pointy);
                end = new PointF(pointx, pointy + 16 * chcount);
                e.Graphics.DrawLine(pen, start, end);
                // Moves down to the CH2 row; the block's bottom rule was already drawn at full
                // height.
                pointy += 16;

                if (chcount==2)
                {
                    // CH2 starts in the CH column at x 245. The rule from 245 to width - 210 = 555
                    // separates the CH1 and CH2 rows only under the CH, unit and value columns,
                    // leaving the name and count cells merged.
                    pointx = 245;
                    start = new PointF(pointx, pointy);
                    end = new PointF(width-210, pointy);
                    e.Graphics.DrawLine(pen, start, end);
                    drawtext.DrawAlignString(e.Graphics, "CH2", pointx, pointy, 56, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                    pointx += 56;
                    start = new PointF(pointx, pointy);
                    end = new PointF(pointx, pointy + 16);
                    e.Graphics.DrawLine(pen, start, end);
                    string ch2unit = _ch[1].Unit;
                    if (_ch[1].Unit==string.Empty)
                    {
                        ch2unit = "---";
                    }
                    drawtext.DrawAlignString(e.Graphics, ch2unit, pointx, pointy, 56, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                    pointx += 56;

                    start = new PointF(pointx, pointy);
                    end = new PointF(pointx, pointy + 16);
                    e.Graphics.DrawLine(pen, start, end);
                    string _maxvalue2 = "---";
                    if (_ch[1].LogMaxValue != string.Empty)
                    {
                        _maxvalue2 = _ch[1].LogMaxValue;
                    }
                    drawtext.DrawAlignString(e.Graphics, _maxvalue2, pointx, pointy, 66, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                    pointx += 66;

                    start = new PointF(pointx, pointy);
                    end = new PointF(pointx, pointy + 16);
                    e.Graphics.DrawLine(pen, start, end);
                    string _minvalue2 = "---";
                    if (_ch[1].LogMinValue != string.Empty)
                    {
                        _minvalue2 = _ch[1].LogMinValue;
                    }
                    drawtext.DrawAlignString(e.Graphics, _minvalue2, pointx, pointy, 66, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                    pointx += 66;

                    start = new PointF(pointx, pointy);
                    end = new PointF(pointx, pointy + 16);
                    e.Graphics.DrawLine(pen, start, end);
                    string _aveValue2 = "---";
                    if (_ch[1].LogAveValue != string.Empty)
                    {
                        _aveValue2 = _ch[1].LogAveValue;
                    }
                    drawtext.DrawAlignString(e.Graphics, _aveValue2, pointx, pointy, 66, 16, txtf, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Center);

                    pointy += 16;
                }
                
            }

            // Signatures start 26 units below the table, with their right edge 20 units further
            // left than in the landscape layout. For example, ten single-channel transmitters end
            // the table at y 312, so the first underline is at 338 + 77 = 415.
            pointy += 26;
            PrintEsignature(e, pointy, e.PageBounds.Width - 20);


            return ret;
        }
    }
}

/*
 * Prints the logged readings in p_Graph as a table, with one column block per transmitter placed
 * side by side; each block has a date column and two channel columns. PrintPage calls
 * PrintGraphDataList with the index of the first row still to print. That method draws up to
 * m_maxpagenum rows for each transmitter and returns true when any transmitter reached that limit.
 * PrintPage then advances m_startnum by the row count and asks for another page. BeginPrint resets
 * the page counter and start row, so each run begins at the first reading.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrinoFen
{
    public class PrintGraphData : PrintDocument
    {
        private clsDebugLog m_debug = new clsDebugLog();

        /// <summary>
        /// Row limit for the current page. PrintGraphDataList sets it to 71 on the first page,
        /// which starts lower, and to MAXPAGENUM on later pages.
        /// </summary>
        private int m_maxpagenum = 73;
        /// <summary>
        /// Index of the first log row to print on the current page; all transmitters share it.
        /// </summary>
        private int m_startnum;
        private const int MAXPAGENUM = 73;
        /// <summary>
        /// _arname and _ar gain one entry per transmitter, its ID and its row matrix, each time a
        /// page is laid out.
        /// </summary>
        private ArrayList _arname = new ArrayList();
        private ArrayList _ar = new ArrayList();

        private GraphData m_graph = new GraphData();
        public GraphData p_Graph
        {
            get { return m_graph; }
            set { m_graph = value; }
        }
        private int m_nPageNumber = 1;
        /// <summary>
        /// Callers can read and set this, but BeginPrint sets it back to 1 at the start of each
        /// run.
        /// </summary>
        public int p_nPageNumber
        {
            get { return m_nPageNumber; }
            set { m_nPageNumber = value; }
        }
        public PrintGraphData()
        {
            PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);
            BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
            QueryPageSettings += new QueryPageSettingsEventHandler(PrintDoc_QueryPageSettings);
        }

        private void PrintDoc_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            e.PageSettings.Landscape = true;
        }

        private void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            m_nPageNumber = 1;
            m_startnum = 0;
        }

        private void PrintDoc_EndPrint(object sender, PrintEventArgs e)
        {
        }

        private void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            clsDrawText m_cls = new clsDrawText();
            try
            {
                int pw = e.PageBounds.Width;
                int ph = e.PageBounds.Height;
                Font f2 = new Font("MS UI Gothic", (float)12.00, FontStyle.Regular);

                // The row limit is read after the call because PrintGraphDataList sets it for this
                // page. Page 1 prints rows 0 to 70, so page 2 starts at 71; page 2 prints rows 71
                // to 143, so page 3 starts at 144.
                if (PrintGraphDataList(m_startnum, e) == true)
                {
                    m_startnum = m_startnum + m_maxpagenum;
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }

                f2 = new Font("MS UI Gothic", 10, FontStyle.Regular);
                // The page number is centred across the page width near the bottom.
                m_cls.DrawAlignString(e.Graphics, m_nPageNumber.ToString(), 0, ph - 87, pw, 50, f2, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

                m_nPageNumber++;
            }
            catch (Exception ex)
            {
                // An exception from PrintGraphDataList comes before HasMorePages is set, so it
                // keeps its default false and the job ends with this page. The page counter is not
                // advanced.
                m_debug.DebugLog("PrintDoc_PrintPage", ex);
            }
        }

        /// <summary>
        /// Returns true when at least one transmitter reached the row limit, meaning rows remain
        /// for another page. As the DrawLine calls show, PrintYOffset and tY are horizontal
        /// positions, while Xpos and Ypos are vertical ones.
        /// </summary>
        private bool PrintGraphDataList(int _start, PrintPageEventArgs e)
        {
            TransmitterData[] TArr = m_graph.GetTransmitterData();
            GraphData.LogMatrix[] m;
            clsCulc cCulc = new clsCulc();
            clsDrawText m_cls = new clsDrawText();
            Pen p1 = new Pen(Brushes.Black);
            Font f3 = new Font("MS UI Gothic", 6, FontStyle.Regular);
            int x = 25;

            // The first page starts 20 units lower, so it holds two fewer rows.
            if (m_nPageNumber <= 1)
            {
                x = x + 20;
                m_maxpagenum = 71;
            }
            else
            {
                m_maxpagenum = MAXPAGENUM;
            }

            float Xpos = x;
            float Ypos = x;
            float PrintYOffset = 27;
            float tY = 27;
            bool FG = false;
            frmCsvExport f = new frmCsvExport();
            try
            {
                int count = 0;
                // Each transmitter gets a block 186 units wide. PrintYOffset moves to that block's
                // right edge at the end of the loop, so the next block follows on its right.
                for (int Tx = 0; Tx < TArr.Length; Tx++)
                {
                    // Only the first two channels are read, so each transmitter needs at least
                    // two.
                    CHData[] CHArr = TArr[Tx].GetChs();
                    GraphData.LogValue[] LV1 = CHArr[0].Graph.GetLogData();
                    GraphData.LogValue[] LV2 = CHArr[1].Graph.GetLogData();
                    // The matrix has as many rows as the longer channel; rows past the end of the
                    // shorter channel leave that channel's cell empty.
                    if (LV1.Length > LV2.Length)
                    {
                        m = new GraphData.LogMatrix[LV1.Length];
                    }
                    else
                    {
                        m = new GraphData.LogMatrix[LV2.Length];
                    }
                    if (m.Length > count)
                    {
                        count = m.Length;
                    }
                    Xpos = x;
                    // Header rows: the transmitter name across the block, then the ID in
                    // hexadecimal over the date column, and the CH1 and CH2 labels over the value
                    // columns.
                    m_cls.DrawAlignString(e.Graphics, TArr[Tx].Name, PrintYOffset + 10, Xpos, 164, 10, f3, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                    Xpos = Xpos + 10;

                    tY = PrintYOffset + 7;
                    m_cls.DrawAlignString(e.Graphics, TArr[Tx].ID.ToString("X"), tY, Xpos, 70, 10, f3, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                    tY = tY + 79;
                    m_cls.DrawAlignString(e.Graphics, "CH1", tY, Xpos, 47, 10, f3, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                    tY = tY + 51;
                    m_cls.DrawAlignString(e.Graphics, "CH2", tY, Xpos, 47, 10, f3, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                    Ypos = Xpos + 10;

                    int j = 0;
                    // Every transmitter starts at the same _start, so rows stay aligned across
                    // blocks. A transmitter with no more than _start rows draws none on this page.
                    for (int i = _start; i < m.Length; i++)
                    {
                        DateTime logdate = new DateTime();
                        string s1 = string.Empty;
                        string s2 = string.Empty;
                        if (i < LV1.Length)
                        {
                            // When both channels have a row, the CH2 date overwrites the CH1 date.
                            logdate = LV1[i].LogDate;
                            float a = Convert.ToSingle(LV1[i].LogData);
                            // The reading is formatted by frmCsvExport's DBParametersChange using
                            // its point value. The channel unit is appended only when the result
                            // is numeric.
                            s1 = f.DBParametersChange(a, LV1[i].Point);
                            if (cCulc.IsNumeric(s1))
                            {
                                s1 = s1 + CHArr[0].Unit;
                            }
                        }
                        if (i < LV2.Length)
                        {
                            logdate = LV2[i].LogDate;
                            float a = Convert.ToSingle(LV2[i].LogData);
                            s2 = f.DBParametersChange(a, LV2[i].Point);
                            if (cCulc.IsNumeric(s2))
                            {
                                s2 = s2 + CHArr[1].Unit;
                            }
                        }

                        m[i] = new GraphData.LogMatrix();
                        m[i].LogDate = logdate;
                        m[i].CH1LogData = s1;
                        m[i].CH2LogData = s2;

                        // Rows are 10 units apart. With x = 45 on page 1, the name row is at 45,
                        // the header at 55 and the first data row at 65.
                        int cnt = j + 1;

                        tY = PrintYOffset + 9;

                        m_cls.DrawAlignString(e.Graphics, logdate.ToString("yyyy/MM/dd HH:mm:ss"), tY, Xpos + (10 * cnt), 70, 10, f3, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                        tY = tY + 79;
                        m_cls.DrawAlignString(e.Graphics, s1, tY, Xpos + (10 * cnt), 47, 10, f3, Brushes.Black, clsDrawText.WidthAlign.Right, clsDrawText.HeightAlign.Bottom);
                        tY = tY + 51;
                        m_cls.DrawAlignString(e.Graphics, s2, tY, Xpos + (10 * cnt), 47, 10, f3, Brushes.Black, clsDrawText.WidthAlign.Right, clsDrawText.HeightAlign.Bottom);
                        tY = tY + 47;
                        // A horizontal rule crosses the block at this row's top, ending at the
                        // block's right edge, 186 units from PrintYOffset.
                        e.Graphics.DrawLine(p1, PrintYOffset, Xpos + (10 * cnt), tY, Xpos + (10 * cnt));
                        Ypos = Ypos + 10;
                        j++;
                        // Reaching the limit flags another page but stops only this transmitter;
                        // later transmitters still print their rows for this page.
                        if (j >= m_maxpagenum)
                        {
                            FG = true;
                            break;
                        }
                    }
                    // Frames the block: a box around the name row, vertical lines from the header
                    // row down to Ypos at the block's left edge and at 84, 135 and 186 units from
                    // it, and lines under the name row and under the last row.
                    Xpos = x;
                    tY = PrintYOffset + 84 + 51 + 51;
                    e.Graphics.DrawLine(p1, PrintYOffset, Xpos, tY, Xpos);
                    e.Graphics.DrawLine(p1, PrintYOffset, Xpos, PrintYOffset, Xpos + 10);
                    e.Graphics.DrawLine(p1, tY, Xpos, tY, Xpos + 10);
                    Xpos = Xpos + 10;
                    tY = PrintYOffset;
                    e.Graphics.DrawLine(p1, tY, Xpos, tY, Ypos);
                    tY = tY + 84;
                    e.Graphics.DrawLine(p1, tY, Xpos, tY, Ypos);
                    tY = tY + 51;
                    e.Graphics.DrawLine(p1, tY, Xpos, tY, Ypos);
                    tY = tY + 51;
                    e.Graphics.DrawLine(p1, tY, Xpos, tY, Ypos);
                    e.Graphics.DrawLine(p1, PrintYOffset, Xpos, tY, Xpos);
                    e.Graphics.DrawLine(p1, PrintYOffset, Ypos, tY, Ypos);

                    PrintYOffset = tY;
                    _arname.Add(TArr[Tx].ID);
                    _ar.Add(m);
                }
            }
            finally
            {
                // The form is disposed even when drawing throws.
                if (f != null) ((IDisposable)f).Dispose();
            }
            TArr = null;

            return FG;
        }
    }
}

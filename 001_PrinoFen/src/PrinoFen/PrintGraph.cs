/*
 * Prints one landscape page per GraphData entry in p_Graph, showing that entry's bitmap graph, an
 * optional header of title, date and page count, optional signature rows, and a centred page
 * number. The PrintDocument events drive the work: BeginPrint resets the shared page counter,
 * QueryPageSettings forces landscape for each sheet, and each PrintPage call renders the graph at
 * index counter minus one, sets HasMorePages and advances the counter. Callers must set p_Graph to
 * a non-empty array before printing. The header and signature block appear only for the ReportType
 * and p_IsViewMode values checked in PrintPage.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrinoFen
{
    public class PrintGraph : PrintDocument
    {
        private clsDebugLog m_debug = new clsDebugLog();

        private string m_Title = string.Empty;

        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        /// <summary>
        /// The default 255 matches neither 0 nor 1, so no title, date or page-count header is
        /// printed until a caller sets it.
        /// </summary>
        private short m_ReportType = 255;       //0=daily report, 1=monthly report
        public short ReportType
        {
            get { return m_ReportType; }
            set { m_ReportType = value; }
        }
        /// <summary>
        /// One-based number of the page being printed; page N draws p_Graph[N - 1]. It is shared
        /// across PrintPage calls and reset by BeginPrint.
        /// </summary>
        private int m_nPageNumber = 1;

        private const float XBASE = 20;
        private const float YBASE = 30;

        private ucGraph.ViewMode m_isViewMode;
        public ucGraph.ViewMode p_IsViewMode
        {
            get { return m_isViewMode; }
            set { m_isViewMode = value; }
        }
        private GraphData[] m_graph;
        public GraphData[] p_Graph
        {
            get { return m_graph; }
            set { m_graph = value; }
        }

        private DateTime m_CreateDateTime;
        public DateTime CreateDateTime
        {
            get { return m_CreateDateTime; }
            set { m_CreateDateTime = value; }
        }
        /// <summary>
        /// OffsetX and OffsetY shift the whole page drawing, and only for real printing, not for
        /// preview (see PrintPage).
        /// </summary>
        private float m_OffsetY;
        public float OffsetY
        {
            get { return m_OffsetY; }
            set { m_OffsetY = value; }
        }

        private float m_OffsetX;
        public float OffsetX
        {
            get { return m_OffsetX; }
            set { m_OffsetX = value; }
        }
        /// <summary>
        /// The handlers are hooked once, so every print or preview of this instance runs
        /// BeginPrint, then QueryPageSettings and PrintPage for each page, then EndPrint.
        /// </summary>
        public PrintGraph()
        {
            PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);
            BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
            EndPrint += new PrintEventHandler(PrintDoc_EndPrint);
            QueryPageSettings += new QueryPageSettingsEventHandler(PrintDoc_QueryPageSettings);
        }

        private void PrintDoc_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            // Set for every page, so each sheet is landscape whatever the printer's default is.
            e.PageSettings.Landscape = true;
        }

        private void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resetting here lets the same instance be printed again, for example after a preview,
            // starting from the first graph rather than past the end of p_Graph.
            m_nPageNumber = 1;
            // mono は QueryPageSettings の向きを用紙に使わない（文書の既定の向きで用紙を作る）ので、既定も横向きに
            DefaultPageSettings.Landscape = true;
        }

        private void PrintDoc_EndPrint(object sender, PrintEventArgs e)
        {
        }

        private void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            clsDrawText m_cls = new clsDrawText();
            Pen p1 = new Pen(Brushes.Black);

            // This read sits before the try, so a null or empty p_Graph, or a counter beyond its
            // length, throws out of the handler instead of being logged.
            Bitmap Bmp = m_graph[m_nPageNumber - 1].BmpGraph;
            try
            {
                int pw = e.PageBounds.Width;

                Font f, f2;

                f = new Font("MS UI Gothic", (float)19, FontStyle.Regular);
                f2 = new Font("MS UI Gothic", (float)12.00, FontStyle.Regular);

                float Xpos = 90;
                float Ypos = 110;

                int i;

                // On a printer the drawing is moved up by the vertical hard margin, so y positions
                // count from the paper edge as they do in preview, and then shifted by the user
                // offsets. Preview is drawn unshifted.
                if (PrintController.IsPreview == false)
                {
                    e.Graphics.TranslateTransform(0 + m_OffsetX, -e.PageSettings.HardMarginY + m_OffsetY);
                }

                // The bitmap is scaled into GraphWidth by GraphHeight at (90, 110), whatever its
                // own pixel size is.
                BmpDraw(e, Bmp, Xpos, Ypos, m_graph[m_nPageNumber - 1].GraphWidth, m_graph[m_nPageNumber - 1].GraphHeight);

                if (m_ReportType == 0 || m_ReportType == 1)
                {
                    // Header for daily or monthly reports: the title, then the date with its
                    // report label, then current/total pages, placed at offsets 20, 50 and 80.
                    m_cls.DrawAlignString(e.Graphics, m_Title, Xpos, XBASE, 200, 60, f, Brushes.Black, clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Top);

                    string repname = "日報";
                    // Daily reports show the full date as yyyy/MM/dd, and monthly reports show
                    // only yyyy/MM.
                    string dataformat = CreateDateTime.ToString("yyyy/MM/dd");
                    if (m_ReportType == 1)
                    {
                        repname = "月報";
                        dataformat = CreateDateTime.ToString("yyyy/MM");
                    }

                    m_cls.DrawAlignString(e.Graphics, dataformat + " " + repname, Xpos, 50, 200, 60, f, Brushes.Black, clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Top);
                    m_cls.DrawAlignString(e.Graphics, "ページ数：" + m_nPageNumber.ToString() + "/" + m_graph.Length.ToString(), Xpos, 80, 200, 60, f, Brushes.Black, clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Top);
                }

                // Signature rows are drawn only in the e-signature, e-signature backup and report
                // view modes.
                if (m_isViewMode == ucGraph.ViewMode.ESIGNATURE || m_isViewMode == ucGraph.ViewMode.ESIGNATUREBACKUP || m_isViewMode == ucGraph.ViewMode.REPORT)
                {
                    int YP = 0;
                    for (i = 0; i < m_graph[m_nPageNumber - 1].Esignature.Length; i++)
                    {
                        // Each entry is a comma-separated record. Entries whose first field is
                        // empty are skipped and take no row. Fields 0, 2 and 1 are drawn left to
                        // right near the right edge, so a drawn entry needs at least three fields,
                        // or the index throws and the catch handles the page.
                        string[] adata = m_graph[m_nPageNumber - 1].Esignature[i].Split(',');
                        if (adata[0] != string.Empty)
                        {
                            // YP counts drawn rows, and each row sits 23 units higher than the one
                            // before: the first is at 59 with its underline at 107, the second at
                            // 36 with its underline at 84.
                            m_cls.DrawAlignString(e.Graphics, adata[0], (float)pw - 650, 59 - YP * 23, 100, 50, f2, Brushes.Black, clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Bottom);
                            m_cls.DrawAlignString(e.Graphics, adata[2], (float)pw - 610, 59 - YP * 23, 200, 50, f2, Brushes.Black, clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Bottom);
                            m_cls.DrawAlignString(e.Graphics, adata[1], (float)pw - 230, 59 - YP * 23, 130, 50, f2, Brushes.Black, clsDrawText.WidthAlign.Right, clsDrawText.HeightAlign.Bottom);
                            e.Graphics.DrawLine(p1, (float)pw - 650, 107 - YP * 23, (float)pw - 102, 107 - YP * 23);
                            YP++;
                        }
                    }
                }
                // More pages follow while graphs remain: with three graphs, pages 1 and 2 set true
                // and page 3 sets false.
                if (m_nPageNumber < m_graph.Length)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }

                int ph = e.PageBounds.Height;

                f2 = new Font("MS UI Gothic", 10, FontStyle.Regular);
                // The page number is centred across the full page width near the bottom edge.
                m_cls.DrawAlignString(e.Graphics, m_nPageNumber.ToString(), 0, ph - 67, pw, 50, f2, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

                // Must stay last in the try block. If an exception is thrown earlier, the catch
                // block sets HasMorePages and advances the counter instead.
                m_nPageNumber++;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("PrintDoc_PrintPage", ex);
                // A failed page still applies the same more-pages rule and moves on to the next
                // graph, so the rest of the job prints.
                e.HasMorePages = m_nPageNumber < m_graph.Length;
                m_nPageNumber++;
            }
        }

        /// <summary>
        /// Draws the bitmap onto the page, remapping its colors for printing.
        /// </summary>
        private void BmpDraw(PrintPageEventArgs e, Bitmap bmp, float x, float y, int width, int height)
        {
            Color oldcolor = new Color();
            Color newcolor = new Color();
            PointF[] destinationPoints = new PointF[5];

            int w = width;
            int h = height;

            destinationPoints[0].X = x;
            destinationPoints[0].Y = y;
            destinationPoints[1].X = x + w;
            destinationPoints[1].Y = y;
            destinationPoints[2].X = x + w;
            destinationPoints[2].Y = y + h;
            destinationPoints[3].X = x;
            destinationPoints[3].Y = y + h;
            destinationPoints[4].X = x;
            destinationPoints[4].Y = y;

            // Only exact colours are swapped: pixels of (0, 0, 5) print white and pixels of (255,
            // 255, 254) print black. Every other colour, including pure black, is drawn unchanged.
            oldcolor = Color.FromArgb(0, 0, 5);
            newcolor = Color.White;
            ColorMap m1 = new ColorMap();
            m1.OldColor = oldcolor;
            m1.NewColor = newcolor;

            oldcolor = Color.Black;
            newcolor = Color.Black;
            ColorMap m2 = new ColorMap();
            m2.OldColor = oldcolor;
            m2.NewColor = newcolor;

            oldcolor = Color.Black;
            newcolor = Color.Black;
            ColorMap m3 = new ColorMap();
            m3.OldColor = oldcolor;
            m3.NewColor = newcolor;

            oldcolor = Color.FromArgb(255, 255, 254);
            newcolor = Color.Black;
            ColorMap m4 = new ColorMap();
            m4.OldColor = oldcolor;
            m4.NewColor = newcolor;

            ColorMap[] remapTable = { m1, m2, m3, m4 };
            ImageAttributes imageAttr = new ImageAttributes();
            imageAttr.SetRemapTable(remapTable);
            // The whole source bitmap is scaled into the w by h rectangle at (x, y), with the
            // remap applied to each pixel.
            e.Graphics.DrawImage(bmp, new Rectangle(int.Parse(x.ToString()), int.Parse(y.ToString()), w, h), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, imageAttr);
        }
    }
}

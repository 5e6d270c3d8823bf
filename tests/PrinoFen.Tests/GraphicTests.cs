/*
 * One xUnit test draws onto a 200x200 white bitmap through clsGraphic and checks pixel colours. It
 * covers a separate minimum for each scale, that Lines leaves the caller's point array as given,
 * that a colour-only LineTo draws in that colour, and that a zero-width X range does not throw.
 */
using System;
using System.Drawing;
using Xunit;
using ZensaNex;

namespace PrinoFen.Tests
{
    // トレンドグラフの線を描く clsGraphic: 軸ごとの倍率と最小値、呼び出し側の点、色だけの LineTo、幅 0 の X 範囲
    public class GraphicTests
    {
        /// <summary>
        /// Looks for the colour in a vertical band of five pixels around (x, y), so a line that
        /// lands a pixel or two off still counts. y must stay at least 2 pixels from the top and
        /// bottom edges, or GetPixel throws.
        /// </summary>
        static bool Near(Bitmap bmp, int x, int y, Color cl)
        {
            for (int dy = -2; dy <= 2; dy++)
            {
                if (bmp.GetPixel(x, y + dy).ToArgb() == cl.ToArgb()) return true;
            }
            return false;
        }

        [Fact]
        public void ScalesKeepTheirOwnMinimumAndTheCallersPointsStayAsGiven()
        {
            using (var bmp = new Bitmap(200, 200))
            using (Graphics g = Graphics.FromImage(bmp))
            using (var pen = new Pen(Color.Red, 1))
            {
                g.Clear(Color.White);
                // 描画範囲 200x200、左下が原点
                var cg = new clsGraphic(g, 200, 200, 0, 100, 0, 100, 0, 0, 0, 0);
                cg.SetScale1(0, 100, 0, 100);
                cg.SetScale2(0, 100, 50, 150);

                // 軸1 の 50 は下から 100 ピクセル（軸2 の最小値 50 を引くと下端になった）
                cg.ScaleSelect = 1;
                cg.Line(0, 50, 100, 50, pen);
                Assert.True(Near(bmp, 100, 100, Color.Red));

                // 同じ配列を 2 度描いても点は呼び出し側の値のまま
                var points = new[] { new Point(0, 0), new Point(10, 10) };
                cg.Lines(points, pen);
                cg.Lines(points, pen);
                Assert.Equal(new[] { new Point(0, 0), new Point(10, 10) }, points);

                // 色だけの LineTo はその色で引く
                cg.PutAPoint(0, 100, Color.Black);
                cg.LineTo(100, 100, Color.Green);
                Assert.True(Near(bmp, 100, 3, Color.Green));

                // X の範囲が幅 0 でも描ける（無限大の倍率で OverflowException になった）
                cg.SetScale1(10, 10, 0, 100);
                cg.ScaleSelect = 1;
                cg.Plot(1, 10, 50, Color.Blue, 2);
            }
        }
    }
}

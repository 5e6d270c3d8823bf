using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZensaNex
{
	/// <summary>
	/// MonthlyDataLogのグラフを描画するためのクラス
	/// </summary>
	public class clsGraphic
	{
		/// <summary>
		/// Plots graphs in a coordinate system placed on the given Graphics; kx and ky convert data
		/// units to pixels.
		/// </summary>
		private Graphics m_g;
		private float m_xold;
		private float m_yold;
		private int m_width;
		private int m_height;
		private float m_xmin;
		private float m_xmax;
		private float m_ymin;
		private float m_ymax;
		private float m_ymin1;
		private float m_ymin2;
		private float m_dx1;
		private float m_dy1;
		private float m_dx2;
		private float m_dy2;
		private float kx;
		private double ky;
		private float kx1;
		private double ky1;
		private float kx2;
		private double ky2;
		private int m_drawheight;
		private int m_drawwidth;
		//グラフの設定に倍率を変更
		public int ScaleSelect
		{
			set
			{
				// 1 or any other value selects scale 1; only 2 selects scale 2.
				if (value == 1)
				{
					kx = kx1;
					ky = ky1;
					m_ymin = m_ymin1;
				}
				else if (value == 2)
				{
					kx = kx2;
					ky = ky2;
					m_ymin = m_ymin2;
				}
				else
				{
					kx = kx1;
					ky = ky1;
					m_ymin = m_ymin1;
				}
			}
		}
		/// <summary>
		/// グラフの高さ
		/// </summary>
		public int DrawHeight
		{
			get
			{
				return m_drawheight;
			}
			set
			{
				m_drawheight = value;
			}
		}
		/// <summary>
		/// グラフの幅
		/// </summary>
		public int DrawWidth
		{
			get
			{
				return m_drawwidth;
			}
			set
			{
				m_drawwidth = value;
			}
		}
		private Pen m_myPen = new Pen(System.Drawing.Color.Black, 1);
		private SolidBrush m_myBrush = new SolidBrush(System.Drawing.Color.Black);
		private Font myFont = new Font("ＭＳ Ｐゴシック", 20);

		/// <summary>
		/// グラフ描画用のメソッド
		/// </summary>
		/// <param name="g">描画先</param>
		/// <param name="width">幅</param>
		/// <param name="height">高さ</param>
		/// <param name="xmin">ＸＭＩＮ＿値</param>
		/// <param name="xmax">ＸＭＡＸ＿値</param>
		/// <param name="ymin">ＹＭＩＮ＿値</param>
		/// <param name="ymax">ＹＭＡＸ＿値</param>
		/// <param name="dx1">グラフ表示域のＸ軸ズレ量＿値</param>
		/// <param name="dy1">グラフ表示域のＹ軸ズレ量＿値</param>
		/// <param name="dx2">グラフ表示域のＸ軸高さ＿値</param>
		/// <param name="dy2">グラフ表示域のＹ軸高さ＿値</param>
		public clsGraphic(Graphics g, int width, int height, float xmin, float xmax, float ymin, float ymax, float dx1, float dy1, int dx2, int dy2)
		{
			m_g = g;
			m_width = width;
			m_height = height;
			// The plot area is the full size less the margins dx1+dx2 across and dy1+dy2 down.
			// Example: width 500, dx1 40, dx2 10 gives 450.
			m_drawwidth = System.Convert.ToInt32(width - dx1 - dx2);
			m_drawheight = System.Convert.ToInt32(height - dy1 - dy2);
			m_dx1 = dx1;
			m_dy1 = dy1;
			m_dx2 = dx2;
			m_dy2 = dy2;
			m_xmin = xmin;
			m_xmax = xmax;
			m_ymin = ymin;
			m_ymin1 = ymin;
			m_ymax = ymax;
			if ((xmax - xmin) != 0)
			{
				// Pixels per X unit: 450 pixels over a range of 0..90 gives kx 5. A zero range
				// gives 0, so all points collapse to the origin.
				kx1 = m_drawwidth / (xmax - xmin);
			}
			else
			{
				kx1 = 0;
			}

			if ((ymax - ymin) != 0)
			{
				ky1 = m_drawheight / (ymax - ymin);
			}
			else
			{
				ky1 = 0;
			}
			kx = kx1;
			ky = ky1;
			// The origin moves to the bottom-left of the plot area and Y is flipped so values grow
			// upward. Every later drawing on this Graphics is in this system, including text,
			// which is why the text methods flip it back.
			m_g.TranslateTransform(dx1, height - dy2);
			m_g.ScaleTransform(1, -1);
		}
		/// <summary>
		/// フォント設定
		/// </summary>
		/// <value></value>
		public Font TextFont
		{
			set
			{
				myFont = value;
			}
		}
		/// <summary>
		/// グラフの表示倍率１
		/// </summary>
		/// <param name="xmin">X MIN</param>
		/// <param name="xmax">X MAX</param>
		/// <param name="ymin">Y MIN</param>
		/// <param name="ymax">Y MAX</param>
		public void SetScale1(float xmin, float xmax, float ymin, float ymax)
		{
			// A zero X range gives 0, as in the constructor.
			if ((xmax - xmin) != 0)
			{
				kx1 = m_drawwidth / (xmax - xmin);
			}
			else
			{
				kx1 = 0;
			}
			if ((ymax - ymin) != 0)
			{
				ky1 = m_drawheight / (ymax - ymin);
			}
			else
			{
				// A zero Y range gives a scale of 1 here but 0 in the constructor.
				ky1 = 1;
			}
			// Each scale keeps its own ymin; ScaleSelect makes it the ymin that Plot and Line
			// subtract.
			m_xmin = xmin;
			m_xmax = xmax;
			m_ymin = ymin;
			m_ymin1 = ymin;
			m_ymax = ymax;
		}
		/// <summary>
		/// グラフの表示倍率２
		/// </summary>
		/// <param name="xmin">X MIN</param>
		/// <param name="xmax">X MAX</param>
		/// <param name="ymin">Y MIN</param>
		/// <param name="ymax">Y MAX</param>
		public void SetScale2(float xmin, float xmax, float ymin, float ymax)
		{
			if ((xmax - xmin) != 0)
			{
				kx2 = m_drawwidth / (xmax - xmin);
			}
			else
			{
				kx2 = 0;
			}
			if ((ymax - ymin) != 0)
			{
				ky2 = m_drawheight / (ymax - ymin);
			}
			else
			{
				ky2 = 1;
			}
			m_xmin = xmin;
			m_xmax = xmax;
			m_ymin = ymin;
			m_ymin2 = ymin;
			m_ymax = ymax;
		}
		/// <summary>
		/// グラフ描画
		/// </summary>
		/// <param name="x1">表示25X軸始点</param>
		/// <param name="x2">表示25X軸終点</param>
		/// <param name="y1">0%ずらし値</param>
		/// <param name="y2">1330ずらし値</param>
		/// <param name="cl">グラフラインの色</param>
		/// <param name="index">軸の描画パターン（1～5）</param>
		public void Axis(double x1, double x2, double y1, double y2, Color cl, int index)
		{
			// Patterns 1 to 4 draw a horizontal and a vertical line; pattern 5 draws a box. Any
			// other index draws nothing.
			switch (index)
			{
				case 1:
					//簡易グラフ最大値点線
					m_myPen.Color = cl;
					// Neither line here subtracts ymin, unlike Plot and Line, so y1 and y2 must
					// already be measured from the bottom of the plot.
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(ky * 0), System.Convert.ToInt32(kx * x2), System.Convert.ToInt32(ky * 0));
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(ky * y1), System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(ky * y2));
					break;
				case 2:
					//簡易グラフ最大値点線
					m_myPen.Color = cl;
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(ky * y1), System.Convert.ToInt32(kx * x2), System.Convert.ToInt32(ky * y1));
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(ky * y2), System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(ky * y1));
					break;
				case 3:
					//簡易グラフ最大値点線
					m_myPen.Color = cl;
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(ky * y2), System.Convert.ToInt32(kx * x2), System.Convert.ToInt32(ky * y2));
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(ky * y2), System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(ky * y1));
					break;
				case 4:
					//簡易グラフ最大値点線
					m_myPen.Color = cl;
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(ky * 0), System.Convert.ToInt32(kx * x2), System.Convert.ToInt32(ky * 0));
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * 0), System.Convert.ToInt32(ky * y1), System.Convert.ToInt32(kx * 0), System.Convert.ToInt32(ky * y2));
					break;
				case 5:
					//簡易グラフ最大値点線
					m_myPen.Color = cl;
					// This width stays on the shared pen and carries over to later calls that use
					// it.
					m_myPen.Width = 2;
					// height-dy1-dy2 is the full plot height in pixels, so the box spans the whole
					// area whatever the Y scale is.
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(m_height - m_dy1 - m_dy2), System.Convert.ToInt32(kx * x2), System.Convert.ToInt32(m_height - m_dy1 - m_dy2));
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1), 0, System.Convert.ToInt32(kx * x2), 0);
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1), 0, System.Convert.ToInt32(kx * x1), System.Convert.ToInt32(m_height - m_dy1 - m_dy2));
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x2), 0, System.Convert.ToInt32(kx * x2), System.Convert.ToInt32(m_height - m_dy1 - m_dy2));
					break;
			}
		}
		/// <summary>
		/// ヒストグラム描画用
		/// </summary>
		/// <param name="x1"></param>
		/// <param name="x2"></param>
		/// <param name="cl"></param>
		public void AxisPixcel(double x1, double x2, Color cl)
		{
			//簡易グラフ最大値点線
			m_myPen.Color = cl;
			m_myPen.Width = 2;
			// Half a unit on each side widens the box; y runs from 1 to drawheight-1 so the
			// 2-pixel edges stay inside the area.
			m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1 - 0.5), System.Convert.ToInt32(m_drawheight - 1), System.Convert.ToInt32(kx * x2 + 0.5), System.Convert.ToInt32(m_drawheight - 1));
			m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1 - 0.5), System.Convert.ToInt32(1), System.Convert.ToInt32(kx * x2 + 0.5), System.Convert.ToInt32(1));
			m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x1 - 0.5), System.Convert.ToInt32(1), System.Convert.ToInt32(kx * x1 - 0.5), System.Convert.ToInt32(m_drawheight - 1));
			m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x2 + 0.5), System.Convert.ToInt32(1), System.Convert.ToInt32(kx * x2 + 0.5), System.Convert.ToInt32(m_drawheight - 1));
		}
		/// <summary>
		/// ポイント描画
		/// </summary>
		/// <param name="index">ポイント形状</param>
		/// <param name="p">ポイント値</param>
		/// <param name="cl">ポイント色</param>
		/// <param name="size">ポイント大きさ</param>
		public void Plot(int index, PointF[] p, Color cl, int size)
		{
			int i = 0;
			for (i = 0; i <= p.Length - 1; i++)
			{
				Plot(index, System.Convert.ToDouble(p[i].X), System.Convert.ToDouble(p[i].Y), cl, size);
			}
		}
		/// <summary>
		/// ポイント描画
		/// </summary>
		/// <param name="index">ポイント形状</param>
		/// <param name="x">ポイントＸ値</param>
		/// <param name="y">ポイントＹ値</param>
		/// <param name="cl">ポイント色</param>
		/// <param name="size">ポイント大きさ</param>
		public void Plot(int index, double x, double y, Color cl, int size)
		{
			// Colour is set on the shared pen and brush, so it also applies to later drawing that
			// uses them.
			m_myBrush.Color = cl;
			m_myPen.Color = cl;

			switch (index)
			{
				case 1:
					// Shapes are centred on the scaled point; size is in pixels and does not scale
					// with the data.
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x) - size, System.Convert.ToInt32(ky * (y - m_ymin)), System.Convert.ToInt32(kx * x) + size, System.Convert.ToInt32(ky * (y - m_ymin)));
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x), System.Convert.ToInt32(ky * (y - m_ymin)) + size, System.Convert.ToInt32(kx * x), System.Convert.ToInt32(ky * (y - m_ymin)) - size);
					break;
				case 2:
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x) - size, System.Convert.ToInt32(ky * (y - m_ymin)) - size, System.Convert.ToInt32(kx * x) + size, System.Convert.ToInt32(ky * (y - m_ymin)) + size);
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x) - size, System.Convert.ToInt32(ky * (y - m_ymin)) + size, System.Convert.ToInt32(kx * x) + size, System.Convert.ToInt32(ky * (y - m_ymin)) - size);
					break;
				case 3:
					//中空きの四角形
					m_g.DrawRectangle(m_myPen, System.Convert.ToInt32(kx * x) - size, System.Convert.ToInt32(ky * (y - m_ymin)) - size, 2 * size, 2 * size);
					break;
				case 4:
					//塗りつぶしの四角形
					m_g.FillRectangle(m_myBrush, System.Convert.ToInt32(kx * x) - size, System.Convert.ToInt32(ky * (y - m_ymin)) - size, 2 * size, 2 * size);
					break;
				case 5:
					//中空きの丸
					m_g.DrawEllipse(m_myPen, System.Convert.ToInt32(kx * x) - size, System.Convert.ToInt32(ky * (y - m_ymin)) - size, 2 * size, 2 * size);
					break;
				case 6:
					//塗りつぶしの丸
					m_g.FillEllipse(m_myBrush, System.Convert.ToInt32(kx * x) - size, System.Convert.ToInt32(ky * (y - m_ymin)) - size, 2 * size, 2 * size);
					break;
				// Any unknown index draws the same cross as index 1.
				default:
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x) - size, System.Convert.ToInt32(ky * (y - m_ymin)), System.Convert.ToInt32(kx * x) + size, System.Convert.ToInt32(ky * (y - m_ymin)));
					m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * x), System.Convert.ToInt32(ky * (y - m_ymin)) + size, System.Convert.ToInt32(kx * x), System.Convert.ToInt32(ky * (y - m_ymin)) - size);
					break;
			}
		}

		#region カーブ描画

		/// <summary>
		/// データの色付け形状指定なし
		/// </summary>
		/// <param name="x">データ値Ｘ</param>
		/// <param name="y">データ値Ｙ</param>
		/// <param name="cl">色</param>
		public void PutAPoint(float x, float y, Color cl)
		{

			m_myBrush.Color = cl;
			// Unlike Plot, ymin is not subtracted here. The point becomes the start for the next
			// LineTo.
			m_g.FillRectangle(m_myBrush, System.Convert.ToInt32(kx * x), System.Convert.ToInt32(ky * y), 1, 1);

			//グラフの表示位置を更新	
			m_xold = x;
			m_yold = y;
		}

		/// <summary>
		/// 直線描画線色のみ設定
		/// </summary>
		/// <param name="x">次のＸ位置</param>
		/// <param name="y">次のＹ位置</param>
		/// <param name="cl">カーブの色</param>
		public void LineTo(float x, float y, Color cl)
		{

			float lineWidth = 10.1f;
			System.Drawing.Drawing2D.DashStyle ds = System.Drawing.Drawing2D.DashStyle.Solid;
			System.Drawing.Drawing2D.LineCap lineCap = System.Drawing.Drawing2D.LineCap.Flat;
			Pen myPen = null;

			LineTo(x, y, cl, lineWidth, ds, lineCap, myPen);
		}

		/// <summary>
		/// 直線描画（カーブ）
		/// </summary>
		/// <param name="x">次のＸ位置</param>
		/// <param name="y">次のＹ位置</param>
		/// <param name="cl">カーブの色</param>
		/// <param name="lineWidth">線の幅</param>
		/// <param name="ds">線の作成</param>
		/// <param name="lineCap">線の始点終点形状</param>
		/// <param name="myPen">ペン</param>
		public void LineTo(float x, float y, Color cl, float lineWidth, DashStyle ds, LineCap lineCap, Pen myPen)
		{
			//データの指定が無い場合
			if (myPen == null)
			{
				// Only the shared pen is changed; a pen the caller passes is not used, as m_myPen
				// is always the one drawn with.
				myPen = m_myPen;
				Pen p = m_myPen;

				p.Color = cl;
				p.DashStyle = ds;
				p.StartCap = lineCap;
				p.Width = lineWidth;
			}

			//グラフを描画
			m_g.DrawLine(m_myPen, System.Convert.ToInt32(kx * m_xold), System.Convert.ToInt32(ky * m_yold), System.Convert.ToInt32(kx * x), System.Convert.ToInt32(ky * y));

			//グラフの表示位置を更新	
			m_xold = x;
			m_yold = y;
		}

		/// <summary>
		/// 直線描画（カーブ）線色のみ決定
		/// </summary>
		/// <param name="x1">前のＸ位置</param>
		/// <param name="y1">前のＹ位置</param>
		/// <param name="x2">次のＸ位置</param>
		/// <param name="y2">次のＹ位置</param>
		/// <param name="cl">カーブの色</param>
		public void Line(float x1, float y1, float x2, float y2, Color cl)
		{

			float lineWidth = 0.1f;
			System.Drawing.Drawing2D.DashStyle ds = System.Drawing.Drawing2D.DashStyle.Solid;
			System.Drawing.Drawing2D.LineCap lineCap = System.Drawing.Drawing2D.LineCap.Flat;
			float linePattern = 0.1f;
			Pen myPen = new Pen(cl, 0.1f);

			Line(x1, y1, x2, y2, cl, lineWidth, ds, lineCap, linePattern, myPen);
		}
		/// <summary>
		/// 直線描画（カーブ）
		/// </summary>
		/// <param name="x1">前のＸ位置</param>
		/// <param name="y1">前のＹ位置</param>
		/// <param name="x2">次のＸ位置</param>
		/// <param name="y2">次のＹ位置</param>
		/// <param name="cl">カーブの色</param>
		/// <param name="lineWidth">線の幅</param>
		/// <param name="ds">線の作成</param>
		/// <param name="lineCap">線の始点終点形状</param>
		/// <param name="linePattern">線の作成ピッチ</param>
		public void Line(float x1, float y1, float x2, float y2, Color cl, float lineWidth, DashStyle ds, LineCap lineCap, float linePattern)
		{
			Pen myPen = null;
			Line(x1, y1, x2, y2, cl, lineWidth, ds, lineCap, linePattern, myPen);
		}

		/// <summary>
		/// 直線描画（カーブ）
		/// </summary>
		/// <param name="x1">前のＸ位置</param>
		/// <param name="y1">前のＹ位置</param>
		/// <param name="x2">次のＸ位置</param>
		/// <param name="y2">次のＹ位置</param>
		/// <param name="cl">カーブの色</param>
		/// <param name="lineWidth">線の幅</param>
		/// <param name="ds">線の作成</param>
		/// <param name="lineCap">線の始点終点形状</param>
		/// <param name="linePattern">線の作成ピッチ</param>
		/// <param name="myPen">ペン</param>
		public void Line(float x1, float y1, float x2, float y2, Color cl, float lineWidth, DashStyle ds, LineCap lineCap, float linePattern, Pen myPen)
		{
			float a;
			float b;
			float ee;
			float g;

			//データの指定が無い場合
			if (myPen == null)
			{
				myPen = m_myPen;
				Pen p = m_myPen;

				p.Color = cl;
				p.DashStyle = ds;
				p.StartCap = lineCap;
				p.EndCap = lineCap;
				p.Width = lineWidth;

				if ((p.DashStyle != DashStyle.Solid))
				{
					p.DashPattern = new float[] { linePattern, linePattern };
				}
			}

			a = System.Convert.ToSingle(kx * x1);
			b = System.Convert.ToSingle(kx * x2);
			ee = System.Convert.ToSingle(ky * (y1 - m_ymin));
			g = System.Convert.ToSingle(ky * (y2 - m_ymin));

			//エラー防止
			if (a > m_width)
			{
				a = m_width;
			}
			if (b > m_width)
			{
				b = m_width;
			}
			if (ee > m_height)
			{
				ee = m_height;
			}
			if (g > m_height)
			{
				g = m_height;
			}

			//グラフを描画
			m_g.DrawLine(myPen, a, ee, b, g);

			//グラフの表示位置を更新	
			m_xold = x2;
			m_yold = y2;
		}

		/// <summary>
		/// 直線描画（カーブ）
		/// </summary>
		/// <param name="x1">前のＸ位置</param>
		/// <param name="y1">前のＹ位置</param>
		/// <param name="x2">次のＸ位置</param>
		/// <param name="y2">次のＹ位置</param>
		/// <param name="myPen">ペン</param>
		public void Line(float x1, float y1, float x2, float y2, Pen myPen)
		{

			//グラフを描画
			m_g.DrawLine(myPen, System.Convert.ToSingle(kx * x1), System.Convert.ToSingle(ky * (y1 - m_ymin)), System.Convert.ToSingle(kx * x2), System.Convert.ToSingle(ky * (y2 - m_ymin)));

			//グラフの表示位置を更新	
			m_xold = x2;
			m_yold = y2;
		}

		/// <summary>
		/// ヒストグラム作成
		/// </summary>
		/// <param name="x1">前のＸ位置</param>
		/// <param name="y1">前のＹ位置</param>
		/// <param name="x2">次のＸ位置</param>
		/// <param name="y2">次のＹ位置</param>
		public void LinePixcel(float x1, float y1, float x2, float y2, Color cl)
		{

			float lineWidth = 0.1f;
			System.Drawing.Drawing2D.DashStyle ds = System.Drawing.Drawing2D.DashStyle.Solid;
			System.Drawing.Drawing2D.LineCap lineCap = System.Drawing.Drawing2D.LineCap.Flat;
			float linePattern = 0.1f;
			Pen myPen = new Pen(System.Drawing.Color.Black, 0.1f);

			//データを指定
			LinePixcel(x1, y1, x2, y2, cl, lineWidth, ds, lineCap, linePattern, myPen);
		}

		/// <summary>
		/// ヒストグラム作成
		/// </summary>
		/// <param name="x1">前のＸ位置</param>
		/// <param name="y1">前のＹ位置</param>
		/// <param name="x2">次のＸ位置</param>
		/// <param name="y2">次のＹ位置</param>
		/// <param name="cl">カーブの色</param>
		/// <param name="lineWidth">線の幅</param>
		/// <param name="ds">線の作成</param>
		/// <param name="lineCap">線の始点終点形状</param>
		/// <param name="linePattern">線の作成ピッチ</param>
		public void LinePixcel(float x1, float y1, float x2, float y2, Color cl, float lineWidth, DashStyle ds, LineCap lineCap, float linePattern)
		{
			Pen myPen = null;
			LinePixcel(x1, y1, x2, y2, cl, lineWidth, ds, lineCap, linePattern, myPen);
		}

		/// <summary>
		/// ヒストグラム作成
		/// </summary>
		/// <param name="x1">前のＸ位置</param>
		/// <param name="y1">前のＹ位置</param>
		/// <param name="x2">次のＸ位置</param>
		/// <param name="y2">次のＹ位置</param>
		/// <param name="cl">カーブの色</param>
		/// <param name="lineWidth">線の幅</param>
		/// <param name="ds">線の作成</param>
		/// <param name="lineCap">線の始点終点形状</param>
		/// <param name="linePattern">線の作成ピッチ</param>
		/// <param name="myPen">ペン</param>
		public void LinePixcel(float x1, float y1, float x2, float y2, Color cl, float lineWidth, DashStyle ds, LineCap lineCap, float linePattern, Pen myPen)
		{
			// A new dashed pen of width 0.01 is always used; only cl and linePattern are taken
			// from the arguments.
			Pen p = new Pen(cl);

			p.DashStyle = DashStyle.Dash;
			p.StartCap = LineCap.Flat;
			p.EndCap = LineCap.Flat;
			p.Width = 0.01f;

			if ((p.DashStyle != DashStyle.Solid))
			{
				p.DashPattern = new float[] { linePattern, linePattern };
			}
			// Coordinates are drawn as given, in pixels of the flipped system, with no scaling.
			m_g.DrawLine(p, x1, y1, x2, y2);
		}

		/// <summary>
		/// ヒストグラム作成
		/// </summary>
		/// <param name="points">位置</param>
		/// <param name="myPen">ペン</param>
		public void Lines(PointF[] points, Pen myPen)
		{
			{

				float a;
				float b;
				float ee;
				float g;

				int i = 0;

				// Draws consecutive pairs, so 0 or 1 points draw nothing.
				for (i = 0; i <= points.Length - 2; i++)
				{
					a = (float)(points[i].X * kx);
					b = (float)((points[i].Y - m_ymin) * ky);
					ee = (float)(points[i + 1].X * kx);
					g = (float)((points[i + 1].Y - m_ymin) * ky);

					m_g.DrawLine(myPen, a, b, ee, g);
				}
			}
		}

		/// <summary>
		/// 複線描画(Point指定）した配列内すべてのポイントを線で引く
		/// </summary>
		/// <param name="points">ポイント配列</param>
		/// <param name="myPen">カーブの開始位置</param>
		public void Lines(Point[] points, Pen myPen)
		{
			// A copy is scaled, so the caller's array is left as it was. ymin is not subtracted.
			points = (Point[])points.Clone();
			for (int i = 0; i < points.Length; i++)
			{
				points[i].X = (int)(points[i].X * kx);
				points[i].Y = (int)(points[i].Y * ky);
			}
			// DrawLines needs at least two points.
			m_g.DrawLines(myPen, points);
		}

		/// <summary>
		/// 文字描画
		/// </summary>
		/// <param name="s">文字</param>
		/// <param name="x">文字の座標</param>
		/// <param name="y">文字の座標</param>
		/// <param name="cl">文字の色</param>
		/// <param name="ft">文字のフォント</param>
		/// <param name="sf">文字の配置左寄せから数える位置か</param>
		/// <param name="blnrevers">縦も泡にひっくり返す</param>
		public void Drawtext(string s, float x, float y, Color cl, Font ft, StringFormat sf, bool blnrevers)
		{

			m_myBrush.Color = cl;

			if (blnrevers == false)
			{
				// Y is flipped back so the text is not upside down; since y then points down, the
				// position is the negated plot y.
				m_g.ScaleTransform(1, -1);

				m_g.DrawString(s, ft, m_myBrush, kx * x, (float)(-ky * (y - m_ymin)), sf);

				// The second flip restores the graph transform; dropping it would leave later
				// drawing upside down.
				m_g.ScaleTransform(1, -1);
			}
			else
			{
				SizeF sz = default(SizeF);
				sz = m_g.MeasureString(s, ft, 1000);
				// Flipping X with an upright Y mirrors the text; its X is then shifted left by the
				// measured text width (up to 1000 pixels).
				m_g.ScaleTransform(-1, 1);
				m_g.DrawString(s, ft, m_myBrush, -kx * x, (float)(ky * (y - m_ymin)) - sz.Width, sf);
				m_g.ScaleTransform(-1, 1);
			}
		}

		/// <summary>
		/// ヒストグラムの目盛描画用
		/// </summary>
		/// <param name="s"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="cl"></param>
		/// <param name="myFont"></param>
		/// <param name="align"></param>
		public void DrawtextPixcel(string s, float x, float y, Color cl, Font myFont, int align)
		{

			clsDrawGraphic drawGraphClass = new clsDrawGraphic();
			clsDrawGraphic.WidthAlign widthPosition = new clsDrawGraphic.WidthAlign();

			switch (align)
			{
				case 1:
					widthPosition = clsDrawGraphic.WidthAlign.Left;
					break;
				case 2:
					widthPosition = clsDrawGraphic.WidthAlign.Center;
					break;
				case 3:
					widthPosition = clsDrawGraphic.WidthAlign.Right;
					break;
				default:
					widthPosition = clsDrawGraphic.WidthAlign.Left;
					break;
			}

			m_g.ScaleTransform(1, -1);

			// The text is placed in a 30 by 5 box at (x, -y); x and y are pixels, not data units.
			drawGraphClass.DrawAlignString(m_g, s, x, -y, 30, 5, myFont, Brushes.Black, widthPosition, clsDrawGraphic.HeightAlign.Center, false);

			m_g.ScaleTransform(1, -1);

		}
		#endregion

	}
}

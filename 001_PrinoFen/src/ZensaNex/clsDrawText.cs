namespace ZensaNex
{
	/// <summary>
	/// Draws a string aligned inside a rectangle given by x, y, width and height.
	/// </summary>
	public class clsDrawText
	{
		#region 列挙型
		/// <summary>
		/// 文字列の描画基点(縦方向と横方向)列挙型
		/// </summary>
		public enum WidthAlign
		{
			Right = 1,  //右側
			Center = 2,  //真ん中（描画位置をx軸から＜幅／２＞の位置に移動）
			Left = 3   //文字列の左端
		}
		public enum HeightAlign
		{
			Top = 1,    //文字列の上端
			Center = 2,  //真ん中（描画位置をy軸から＜高さ／２＞の位置に移動）
			Bottom = 3  //下端
		}
		#endregion

		#region 文字列の配置（VB版）

		/// <summary>
		/// 文字列の配置
		/// </summary>
		/// <param name="g">描画デバイス</param>
		/// <param name="value">描画文字列</param>
		/// <param name="x">ｘ座標</param>
		/// <param name="y">ｙ座標</param>
		/// <param name="width">幅</param>
		/// <param name="height">高さ</param>
		/// <param name="font">フォント</param>
		/// <param name="b">ブラシ</param>
		public void DrawAlignString(System.Drawing.Graphics g, string value, float x, float y, float width, float height, System.Drawing.Font font, System.Drawing.Brush b)
		{
			// Overloads that leave out an axis centre the text on that axis.
			WidthAlign widthPosition = WidthAlign.Center;
			HeightAlign heightPosition = HeightAlign.Center;
			DrawAlignString(g, value, x, y, width, height, font, b, widthPosition, heightPosition);
		}

		/// <summary>
		/// 文字列の配置
		/// </summary>
		/// <param name="g">描画デバイス</param>
		/// <param name="value">描画文字列</param>
		/// <param name="x">ｘ座標</param>
		/// <param name="y">ｙ座標</param>
		/// <param name="width">幅</param>
		/// <param name="height">高さ</param>
		/// <param name="font">フォント</param>
		/// <param name="b">ブラシ</param>
		public void DrawAlignString(System.Drawing.Graphics g, string value, float x, float y, float width, float height, System.Drawing.Font font, System.Drawing.Brush b, WidthAlign widthPosition)
		{
			HeightAlign heightPosition = HeightAlign.Center;
			DrawAlignString(g, value, x, y, width, height, font, b, widthPosition, heightPosition);
		}

		/// <summary>
		/// 文字列の配置
		/// </summary>
		/// <param name="g">描画デバイス</param>
		/// <param name="value">描画文字列</param>
		/// <param name="x">ｘ座標</param>
		/// <param name="y">ｙ座標</param>
		/// <param name="width">幅</param>
		/// <param name="height">高さ</param>
		/// <param name="font">フォント</param>
		/// <param name="b">ブラシ</param>
		public void DrawAlignString(System.Drawing.Graphics g, string value, float x, float y, float width, float height, System.Drawing.Font font, System.Drawing.Brush b, HeightAlign heightposition)
		{
			WidthAlign widthPosition = WidthAlign.Center;
			DrawAlignString(g, value, x, y, width, height, font, b, widthPosition, heightposition);
		}

		/// <summary>
		/// 文字列の配置
		/// </summary>
		/// <param name="g">描画デバイス</param>
		/// <param name="value">描画文字列</param>
		/// <param name="x">ｘ座標</param>
		/// <param name="y">ｙ座標</param>
		/// <param name="width">幅</param>
		/// <param name="height">高さ</param>
		/// <param name="font">フォント</param>
		/// <param name="b">ブラシ</param>
		public void DrawAlignString(System.Drawing.Graphics g, string value, float x, float y, float width, float height, System.Drawing.Font font, System.Drawing.Brush b, WidthAlign widthPosition, HeightAlign heightPosition)
		{
			// Alignment uses the size measured with this Graphics and font, so it follows the
			// current transform.
			System.Drawing.SizeF size = g.MeasureString(value, font);
			float plusX;
			float plusY;

			//文字列の描画座標を調整
			if (widthPosition == WidthAlign.Center)
				plusX = x + ((width - size.Width) / 2);
			else if (widthPosition == WidthAlign.Right)
				plusX = x + ((width - size.Width));
			else
				plusX = x;

			// A string larger than the box gives a negative offset, so it spills out before x or
			// above y rather than being clipped.
			if (heightPosition == HeightAlign.Center)
				plusY = y + ((height - size.Height) / 2);
			else if (heightPosition == HeightAlign.Bottom)
				plusY = y + ((height - size.Height));
			else
				plusY = y;

			//文字列を描画
			g.DrawString(value, font, b, plusX, plusY);
		}
		#endregion

	}
}

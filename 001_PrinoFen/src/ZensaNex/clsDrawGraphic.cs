/*
 * Adds a vertical-text switch to clsDrawText's aligned string drawing: horizontal requests go to
 * the overload without the flag, and vertical ones are drawn straight from the given origin.
 */
namespace ZensaNex
{
	/// <summary>
	/// clsDrawText の描画に、縦書き指定の引数を加えたもの
	/// </summary>
	public class clsDrawGraphic : clsDrawText
	{
		/// <summary>
		/// 文字列の配置（縦書き指定付き）
		/// </summary>
		/// <param name="isVertical">true:縦書き</param>
		public void DrawAlignString(System.Drawing.Graphics g, string value, float x, float y, float width, float height, System.Drawing.Font font, System.Drawing.Brush b, WidthAlign widthPosition, HeightAlign heightPosition, bool isVertical)
		{
			if (isVertical == false)
			{
				DrawAlignString(g, value, x, y, width, height, font, b, widthPosition, heightPosition);
				return;
			}
			// On this path the box size and both alignment arguments are not used.
			using (System.Drawing.StringFormat sf = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.DirectionVertical))
			{
				g.DrawString(value, font, b, x, y, sf);
			}
		}
	}
}

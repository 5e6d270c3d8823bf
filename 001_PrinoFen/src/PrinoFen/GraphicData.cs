/*
 * Holds a name, a colour and an untyped design object for one graphic display; the name starts as
 * a fixed label and the constructor sets the colour. Clone copies fields memberwise, so the clone
 * shares the GraphicDesign object with its source.
 */
namespace PrinoFen
{
  public class GraphicData
  {
    #region "変数宣言"
    /// <summary>グラフィック名</summary>
    private string m_graphicName = "グラフィックモニタ";

    /// <summary>グラフィック色</summary>
    private System.Drawing.Color m_graphicColor;

    /// <summary>グラフィック設定</summary>
    private object m_graphicdesign;

    #endregion

    #region "public プロパティ"

    /// <summary>グラフィック名</summary>
    public string GraphicName
    {
      get { return m_graphicName; }
      set { m_graphicName = value; }
    }

    /// <summary>グラフィック色</summary>
    public System.Drawing.Color GraphicColor
    {
      get { return m_graphicColor; }
      set { m_graphicColor = value; }
    }

    /// <summary>グラフィック設定</summary>
    public object GraphicDesign
    {
      get { return m_graphicdesign; }
      set { m_graphicdesign = value; }
    }
    #endregion

    // ==================================
    // コンストラクタ
    //
    // 引数 : なし
    // 戻り値 : なし
    // 備考 : 変数の初期化
    // ==================================
    public GraphicData()
    {
      // FromArgb with three arguments gives an opaque colour with red 255, green 224 and blue 192,
      // the same default that GroupData uses.
      m_graphicColor = System.Drawing.Color.FromArgb(255, 224, 192);
    }

    // ==================================
    // コピー
    //
    // 引数 : なし
    // 戻り値 : <i>GraphicDataのオブジェクト</i>
    // 備考 : シャローコピー
    // ==================================
    public GraphicData Clone()
    {
      //自身のMemberwiseCloneメソッドを呼び出す
      return (GraphicData)MemberwiseClone();
    }
  }
}

/*
 * Describes one group: a name, a colour, a use flag, two boolean flags and a pair of ReportSetting
 * objects created in the constructor. Clone copies fields memberwise, so the copy and the original
 * share one ReportSetting array and the objects in it, and a change made through either affects
 * both.
 */
using System;
using System.Drawing;

namespace PrinoFen
{
  [Serializable()]
  public class GroupData
  {
    #region "変数宣言"
    /// <summary>グループ名称</summary>
    private string m_groupName = "グループ1";
    /// <summary>グループ色の設定</summary>
    private Color m_groupColor;
    /// <summary>使用有無</summary>
    private bool m_groupUse;
    /// <summary>レギュラー</summary>
    private bool m_reg;
    /// <summary>非レギュラー</summary>
    private bool m_noreg;

    ///<summary>ReportSettingの配列</summary>
    private ReportSetting[] m_report = new ReportSetting[2];
    #endregion

    #region "public プロパティ"

    /// <summary>グループ名称</summary>
    public string GroupName
    {
      get { return m_groupName; }
      set { m_groupName = value; }
    }

    /// <summary>グループ色</summary>
    public Color GroupColor
    {
      get { return m_groupColor; }
      set { m_groupColor = value; }
    }

    /// <summary>使用有無</summary>
    public bool GroupUse
    {
      get { return m_groupUse; }
      set { m_groupUse = value; }
    }

    /// <summary>レギュラー</summary>
    public bool Reg
    {
      get { return m_reg; }
      set { m_reg = value; }
    }

    /// <summary>非レギュラー</summary>
    public bool NoReg
    {
      get { return m_noreg; }
      set { m_noreg = value; }
    }

    /// <summary>ReportSetting配列</summary>
    public ReportSetting[] Report
    {
      // The setter replaces the array without checks, so the two-element length set up at
      // construction may not hold afterwards.
      get { return m_report; }
      set { m_report = value; }
    }

    #endregion

    // ==================================
    // コンストラクタ
    //
    // 引数 : なし
    // 戻り値 : なし
    // 備考 : 変数の初期化
    // ==================================
    public GroupData()
    {
      m_groupColor = Color.FromArgb(255, 224, 192);
      // Both slots are filled here, so Report[0] and Report[1] are not null on a newly constructed
      // object.
      m_report[0] = new ReportSetting();
      m_report[1] = new ReportSetting();

    }

    // ==================================
    // コピー
    //
    // 引数 : なし
    // 戻り値 : <i>グループ結合クラスのオブジェクト</i>
    // 備考 : シャローコピー
    // ==================================
    public GroupData Clone()
    {
      //自身のMemberwiseCloneメソッドを呼び出す
      return (GroupData)this.MemberwiseClone();
    }
  }
}

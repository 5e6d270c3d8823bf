/*
 * Holds the settings and results for one two-channel graph. These include a file name and
 * start/end times shared by both channels, per-channel max/min and reference-line values, summary
 * statistics, colours, a rendered bitmap and the raw sample arrays. Nearly every value is a plain
 * field behind a get/set property with no checks, so whoever fills the object must keep related
 * values consistent, such as Max1 and Min1. Clone copies fields memberwise, so a clone shares the
 * log array, colour array, bitmap and transmitter array with its source. UnitGroup merges the 単位1
 * and 単位2 columns of a table into one distinct list. The nested LogValue carries one sample and
 * LogMatrix one text row.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace PrinoFen
{
  /// <summary>
  /// [Serializable] lets the whole object, including its arrays and bitmap, go through the
  /// runtime's binary serialization; each field type it holds must itself be serializable for that
  /// to succeed.
  /// </summary>
  [Serializable()]
  public class GraphData
  {
    /// <summary>収録データの有無表示</summary>
    private bool m_isdata = true;

    #region "変数宣言"
    /// <summary>Overflow検出の有無</summary>
    private bool m_isoverflow;

    /// <summary>1,2ch共通のデータファイル名</summary>
    private string m_filename = string.Empty;

    /// <summary>グラフ印刷の有無</summary>
    private bool m_plot = true;

    /// <summary>1,2ch共通の収録開始日時</summary>
    private System.DateTime m_startDate;

    /// <summary>1,2ch共通の収録終了日時</summary>
    private System.DateTime m_endDate;

    /// <summary>収録レンジ数 (収録クライアント:1)</summary>
    private int m_range = 1;

    /// <summary>ch1の収録設定名</summary>
    private string m_measurement1 = "設定無し";

    /// <summary>ch2の収録設定名</summary>
    private string m_measurement2 = "設定無し";

    /// <summary>データが小数点以下の桁かを判定するインデックス</summary>
    private int m_point1;

    /// <summary>データが小数点以下の桁かを判定するインデックス　(Ch2用)</summary>
    private int m_point2;

    /// <summary>ch1のオートレンジチェックボックスチェック有無</summary>
    private bool m_autoRange1 = true;

    /// <summary>ch2のオートレンジチェックボックスチェック有無</summary>
    private bool m_autoRange2 = true;

    /// <summary>logdataの現在最大値</summary>
    private double m_max1;

    /// <summary>ch2用logdataの現在最大値</summary>
    private double m_max2;

    /// <summary>logdataの現在最小値</summary>
    private double m_min1;

    /// <summary>ch2用logdataの現在最小値</summary>
    private double m_min2;

    /// <summary>第1基準線使用の有無</summary>
    private bool m_isstadardLineStart1;

    /// <summary>第1基準線範囲超の有無</summary>
    private bool m_isOverNum1;

    /// <summary>第1基準線のレベル1</summary>
    private double m_stadardLineStart1_1;

    /// <summary>第1基準線のレベル2</summary>
    private double m_stadardLineStart1_2;

    /// <summary>ch2用の第2基準線使用の有無</summary>
    private bool m_isstadardLineStart2;

    /// <summary>ch2用の第2基準線範囲超の有無</summary>
    private bool m_isOverNum2;

    /// <summary>ch2用の第2基準線のレベル1</summary>
    private double m_stadardLineStart2_1;

    /// <summary>ch2用の第2基準線のレベル2</summary>
    private double m_stadardLineStart2_2;

    /// <summary>グラフの更新間隔</summary>
    private int m_interbal;

    /// <summary>グラフの更新サンプリング長</summary>
    private int m_period;

    /// <summary>第1,第2基準線超えの回数記録用</summary>
    private int m_OverCount;

    /// <summary>logdata中の最大値</summary>
    private double m_logmaxValue;

    /// <summary>logdata中の最小値</summary>
    private double m_logminValue;

    /// <summary>logdata中の平均値</summary>
    private double m_logaveValue;

    /// <summary>ロギング間隔</summary>
    private TimeSpan m_logSamplingInterval;

    /// <summary>グラフで使用する色の配列</summary>
    private Color[] m_graphcolor;
    #endregion

    #region "public プロパティ"

    /// <summary>収録データの有無</summary>
    public bool IsData
    {
      // Starts true because the field is initialised to true, so a new object reports that it
      // holds recorded data until a caller clears it.
      get { return m_isdata; }
      set { m_isdata = value; }
    }

    public bool IsOverFlow
    {
      get { return m_isoverflow; }
      set { m_isoverflow = value; }
    }

    public string FileName
    {
      get { return m_filename; }
      set { m_filename = value; }
    }

    public bool IsPlot
    {
      // Also defaults to true, so a new graph is marked for printing unless a caller turns it off.
      get { return m_plot; }
      set { m_plot = value; }
    }

    /// <summary>収録開始日時</summary>
    public DateTime StartDate
    {
      get { return m_startDate; }
      set { m_startDate = value; }
    }

    /// <summary>収録終了日時</summary>
    public DateTime EndDate
    {
      get { return m_endDate; }
      set { m_endDate = value; }
    }

    public int Range
    {
      // Defaults to 1; the field comment ties that value to the recording client.
      get { return m_range; }
      set { m_range = value; }
    }

    public string Measurement1
    {
      // Both channel setting names start as the same placeholder string rather than empty, so an
      // unset channel still has a name to show.
      get { return m_measurement1; }
      set { m_measurement1 = value; }
    }

    public string Measurement2
    {
      get { return m_measurement2; }
      set { m_measurement2 = value; }
    }

    public int Point1
    {
      get { return m_point1; }
      set { m_point1 = value; }
    }

    public int Point2
    {
      get { return m_point2; }
      set { m_point2 = value; }
    }

    public bool AutoRange1
    {
      // Auto range is on by default for both channels, while Max1/Min1 and Max2/Min2 start at 0.0
      // as ordinary double defaults.
      get { return m_autoRange1; }
      set { m_autoRange1 = value; }
    }

    public bool AutoRange2
    {
      get { return m_autoRange2; }
      set { m_autoRange2 = value; }
    }

    public Double Max1
    {
      get { return m_max1; }
      set { m_max1 = value; }
    }

    public double Max2
    {
      get { return m_max2; }
      set { m_max2 = value; }
    }

    public double Min1
    {
      get { return m_min1; }
      set { m_min1 = value; }
    }

    public double Min2
    {
      get { return m_min2; }
      set { m_min2 = value; }
    }

    public bool IsStandardLineStart1
    {
      get { return m_isstadardLineStart1; }
      set { m_isstadardLineStart1 = value; }
    }

    public bool IsOverNum1
    {
      // The over-range flags and the reference levels are stored independently; nothing here
      // recomputes IsOverNum1 when the levels change, so callers must keep them in step.
      get { return m_isOverNum1; }
      set { m_isOverNum1  = value; }
    }

    public double StandardLineStart1_1
    {
      get { return m_stadardLineStart1_1; }
      set { m_stadardLineStart1_1 = value; }
    }

    public double StandardLineStart1_2
    {
      get { return m_stadardLineStart1_2; }
      set { m_stadardLineStart1_2 = value; }
    }

    public bool IsStandardLineStart2
    {
      get { return m_isstadardLineStart2; }
      set { m_isstadardLineStart2 = value; }
    }

    public bool IsOverNum2
    {
      get { return m_isOverNum2; }
      set { m_isOverNum2 = value; }
    }

    public double StandardLineStart2_1
    {
      get { return m_stadardLineStart2_1; }
      set { m_stadardLineStart2_1 = value; }
    }

    public double StandardLineStart2_2
    {
      get { return m_stadardLineStart2_2; }
      set { m_stadardLineStart2_2 = value; }
    }

    public int Interval
    {
      // Interval and Period are plain ints that default to 0; no unit or range is enforced here.
      get { return m_interbal; }
      set { m_interbal = value; }
    }

    public int Period
    {
      get { return m_period; }
      set { m_period = value; }
    }

    /// <summary>logdata配列を返す</summary>
    private LogValue[] m_logData = new LogValue[0];
    /// <summary>
    /// Returns the stored array itself, not a copy, so changing an element changes this object's
    /// data; a new object returns an empty array rather than null.
    /// </summary>
    public LogValue[] GetLogData()
    {
      return m_logData;
    }

    /// <summary>logdata配列を登録する</summary>
    public void SetLogData(LogValue[] logData)
    {
      // Keeps the caller's array reference without copying or validation; passing null makes
      // GetLogData return null afterwards.
      m_logData = logData;
    }

    private string m_startdisptime = "";
    /// <summary>
    /// ロギング示中のスタート時間を返す
    /// </summary>
    public string StartDispTime
    {
      // Display times are kept as preformatted strings that start empty, separate from the
      // StartDate and EndDate values.
      get { return m_startdisptime; }
      set { m_startdisptime = value; }
    }

    private string m_enddisptime = "";
    /// <summary>
    /// ロギング示中の終了時間を返す
    /// </summary>
    public string EndDispTime
    {
      get { return m_enddisptime; }
      set { m_enddisptime = value; }
    }

    /// <summary>
    /// 第1、第2基準線オーバーカウント回数の取得と設定
    /// </summary>
    public int OverCount
    {
      // One tally covers both reference lines, per the field comment; this class only stores it
      // and never increments it.
      get { return m_OverCount; }
      set { m_OverCount = value; }
    }

    /// <summary>
    /// 最大値の取得と設定
    /// </summary>
    public double LogMaxValue
    {
      // LogMaxValue, LogMinValue and LogAveValue are stored results only; nothing in this class
      // computes them from the log array.
      get { return m_logmaxValue; }
      set { m_logmaxValue = value; }
    }

    /// <summary>
    /// 最小値の取得と設定
    /// </summary>
    public double LogMinValue
    {
      get { return m_logminValue; }
      set { m_logminValue = value; }
    }

    /// <summary>
    /// 平均値の取得と設定
    /// </summary>
    public double LogAveValue
    {
      get { return m_logaveValue; }
      set { m_logaveValue = value; }
    }

    /// <summary>
    /// ロギング間隔の取得と設定
    /// </summary>
    public TimeSpan LogSamplingInterval
    {
      // Defaults to TimeSpan.Zero until set.
      get { return m_logSamplingInterval; }
      set { m_logSamplingInterval = value; }
    }

    /// <summary>
    /// グラフに割当てる色の取得と設定
    /// </summary>
    public Color[] GraphColor
    {
      // Returns the internal array, which the constructor fills with 18 colours; a clone shares
      // the same array, so editing an element through one object changes it for both.
      get { return m_graphcolor; }
      set { m_graphcolor = value; }
    }

    /// <summary>
    /// E-signature名の配列
    /// </summary>
    private string[] m_esignature = new string[0];
    /// <summary>
    /// E-signature名の取得と設定
    /// </summary>
    public string[] Esignature
    {
      // Starts as an empty array, not null.
      get { return m_esignature; }
      set { m_esignature = value; }
    }

    private Bitmap m_bmp;
    /// <summary>
    /// 描画グラフの取得と設定
    /// </summary>
    public Bitmap BmpGraph
    {
      // Null until assigned; a Clone holds the same Bitmap instance, so disposing it through one
      // object affects the other.
      get { return m_bmp; }
      set { m_bmp = value; }
    }

    private int m_width;
    /// <summary>グラフの横の大きさ</summary>
    public int GraphWidth
    {
      // Width and height are stored values only and are not tied to the size of BmpGraph.
      get { return m_width; }
      set { m_width = value; }
    }

    private int m_height;
    /// <summary>グラフの縦の大きさ</summary>
    public int GraphHeight
    {
      get { return m_height; }
      set { m_height = value; }
    }

    private TransmitterData[] m_transmitter = new TransmitterData[0];
    /// <summary>
    /// Like the log array, the transmitter array is stored and returned by reference and defaults
    /// to empty rather than null.
    /// </summary>
    public void SetTransmitterData(TransmitterData[] transmitter)
    {
      m_transmitter = transmitter;
    }
    public TransmitterData[] GetTransmitterData()
    {
      return m_transmitter;
    }

    #endregion

    // ==================================
    // コンストラクタ
    //
    // 引数 : なし
    // 戻り値 : なし
    // 備考 : 変数の初期化
    // ==================================
    public GraphData()
    {
      // Eighteen fixed colours in this order make up the palette, so valid indexes run from 0 to
      // 17.
      m_graphcolor = new Color[] {Color.Maroon, Color.DarkBlue, Color.Purple, Color.DarkCyan,Color.Green,
                                 Color.Orange, Color.Magenta, Color.SlateGray, Color.Turquoise, Color.Chartreuse,
                                 Color.Chocolate, Color.Coral, Color.CornflowerBlue, Color.ForestGreen, Color.GreenYellow,
                                 Color.DarkSalmon, Color.Firebrick,Color.Teal };
    }

    // ==================================
    // コピー
    //
    // 引数 : なし
    // 戻り値 : <i>GraphDataのオブジェクト</i>
    // 備考 : シャローコピー
    // ==================================
    public GraphData Clone()
    {
      //自身のMemberwiseCloneメソッドを呼び出す
      return (GraphData)this.MemberwiseClone();
    }

    //paraからunitを取得して
    //新しいDataTableの各列にSetしていく
    public DataTable UnitGroup(DataTable tb)
    {
      //最終的な決定を行うDataTableRegに入れるDataTableを作成
      DataTable dtReg = new DataTable();
 

      //収録データが無い場合は空のテーブルを返す
      if (tb.Select("収録データ数 > '0'").Length == 0)
      {
        // When no row passes the 収録データ数 filter, the result is a DataTable with no columns at all,
        // not even 単位.
        return dtReg;
      }

      //初期化処理
      DataView dv = new DataView(tb);

      // The result has a single string column, 単位, that collects values from both 単位1 and 単位2.
      dtReg.Columns.Add("単位");

      //Loopで単位1,単位2の一覧を作る
      for (int i = 0; i < 2; i++)
      {
        // For i = 0 and 1 this reads 単位1 and then 単位2 through ToTable with distinct set to true,
        // so each column contributes each distinct raw value once. The view has no row filter, so
        // every row of tb is read, including rows the earlier check did not match.
        foreach (DataRow dr in dv.ToTable("送信器グループ", true, new string[] { "単位" + (i + 1).ToString() }).Rows)
        {
          //空でなければ登録する
          if (dr["単位" + (i + 1).ToString()].ToString().Trim() != string.Empty)
          {
            // Values are trimmed before they are stored and blank ones are skipped, so ' mm' and
            // 'mm' both arrive as 'mm' and can appear twice at this point.
            dtReg.Rows.Add(new object[] { dr["単位" + (i + 1).ToString()].ToString().Trim() });
          }
        }
      }

      //格納結果を元に重複しないテーブル作成
      dv = new DataView(dtReg);
      // A second distinct pass merges duplicates across the two columns and those created by
      // trimming. For example, 単位1 {'mm', ' mm', 'kPa'} and 単位2 {'kPa', ''} give rows mm, mm, kPa,
      // kPa, which end as mm and kPa.
      dtReg = dv.ToTable("送信器グループ", true, new string[] { "単位" });

      return dtReg;
    }

    // ==================================
    // クラス
    //
    // 引数 : なし
    // 戻り値 : 
    // 備考 : ロギングファイル表示用(表示用)
    // ==================================
    public class LogMatrix
    {
      //logdate型の変数の設定
      private DateTime m_date;

      //CH１で使用する文字列
      private string m_ch1logdata = string.Empty;

      //CH１で使用する文字列のプロパティ設定
      public string CH1LogData
      {
        // LogMatrix holds one display row: each channel's value as text, both starting empty, plus
        // a timestamp. Unlike LogValue it is not marked serializable and has no Clone.
        get { return m_ch1logdata; }
        set { m_ch1logdata = value; }
      }



      //CH2で使用する文字列
      private string m_ch2logdata = string.Empty;

      //CH2で使用する文字列のプロパティ設定
      public string CH2LogData
      {
        get { return m_ch2logdata; }
        set { m_ch2logdata = value; }
      }



      //ロギングデータの記録時間のプロパティ設定
      public DateTime LogDate
      {
        get { return m_date; }
        set { m_date = value; }
      }
    }

    // ==================================
    // クラス
    //
    // 引数 : なし
    // 戻り値 : 
    // 備考 : ロギングデータの値保持用
    // ==================================
    [Serializable()]
    public class LogValue
    {
      //コピー
      public LogValue Clone()
      {
          //自身のMemberwiseCloneメソッドを呼び出す
          return (LogValue)this.MemberwiseClone();
      }
   
      //値を入れる変数。logdata
      private double m_logdata;
   
      //logdateの値
      private DateTime m_date;
   
      //ロギングデータの値のプロパティ設定
      public double LogData
      {
          // LogValue pairs one numeric sample with its timestamp, decimal-point setting and unit.
          // Every field is a value type or a string, so its memberwise Clone yields an independent
          // copy.
          get { return m_logdata; }
          set { m_logdata = value; }
      }
   
      //ロギングデータの記録時間のプロパティ設定
      public DateTime LogDate
      {
          get { return m_date; }
          set { m_date = value; }
      }    

      //小数点位置
      private short m_point = 1;
   
      //小数点位置のプロパティ設定
      public short Point
      {
          // Point is a short that defaults to 1, not 0.
          get { return m_point; }
          set { m_point = value; }
      }
   
      //単位
      private string m_unit = string.Empty;
   
      //単位のプロパティ設定
      public string Unit
      {
          // Unit starts as an empty string rather than null.
          get { return m_unit; }
          set { m_unit = value; }
      }
    }
  }
}

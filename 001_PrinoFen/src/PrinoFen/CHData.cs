/*
 * Holds one channel's settings and results as plain serializable properties: unit and decimals,
 * measured values in an untyped list, scaling points and coefficients, eight threshold flags each
 * paired with a value, alarm counters and bit fields, and per-channel graph and report data. The
 * scaling coefficients and the addition alarm values default to 32771, which the type's own
 * comments define as not set; the other thresholds default to 0. ComMDTCPIP.ValueToThreshold and
 * ThresholdToByte map the eight flags to and from one byte, and Clone makes a shallow copy.
 */
using System;
using System.Collections;

namespace PrinoFen
{
    /// <summary>
    /// 送信器の1チャンネル分の設定と測定値。32771（0x8003）は「未設定／データ無し」。
    /// </summary>
    [Serializable()]
    public class CHData
    {
        #region "測定"
        /// <summary>チャンネル有効</summary>
        public bool Enabled { get; set; }
        /// <summary>単位</summary>
        public string Unit { get; set; } = string.Empty;
        /// <summary>小数点位置</summary>
        public short Decimal { get; set; }
        /// <summary>測定値（float の ArrayList）</summary>
        public ArrayList Data { get; set; } = new ArrayList();
        /// <summary>近傍値</summary>
        public float NearValue { get; set; }
        /// <summary>積算値</summary>
        public float AdditionValue { get; set; }
        /// <summary>オフセット</summary>
        public float Offset { get; set; }
        /// <summary>下限ゼロ</summary>
        public bool LowerLimitZero { get; set; }
        /// <summary>プレヒート</summary>
        public int Preheat { get; set; }
        #endregion

        #region "スケーリング"
        /// <summary>スケーリング点1</summary>
        public float x1 { get; set; }
        /// <summary>スケーリング点2</summary>
        public float x2 { get; set; }
        /// <summary>係数A（32771:スケーリング使用しない）</summary>
        public float CoefficientA { get; set; } = 32771;
        /// <summary>係数Aの小数点位置</summary>
        public short CoefficientADecimal { get; set; }
        /// <summary>係数B（32771:スケーリング使用しない）</summary>
        public float CoefficientB { get; set; } = 32771;
        /// <summary>係数Bの小数点位置</summary>
        public short CoefficientBDecimal { get; set; }
        #endregion

        #region "警報設定"
        /// <summary>上上限</summary>
        public bool HiHiChk { get; set; }
        /// <summary>
        /// Each value pairs with the Chk flag just above it, and only the flags travel in the
        /// threshold byte. The value stays stored while its flag is off.
        /// </summary>
        public float HiHiValue { get; set; }
        /// <summary>上限</summary>
        public bool HiChk { get; set; }
        public float HiValue { get; set; }
        /// <summary>下限</summary>
        public bool LowChk { get; set; }
        public float LowValue { get; set; }
        /// <summary>下下限</summary>
        public bool LowLowChk { get; set; }
        public float LowLowValue { get; set; }
        /// <summary>上昇変化率</summary>
        public bool UpDevChk { get; set; }
        public float UpDevValue { get; set; }
        /// <summary>下降変化率</summary>
        public bool DownDevChk { get; set; }
        public float DownDevValue { get; set; }
        /// <summary>積算警報High（32771:設定無し）</summary>
        public bool AdditionHighChk { get; set; }
        /// <summary>
        /// Defaults to 32771, meaning not set, unlike the plain thresholds above, which default to
        /// 0.
        /// </summary>
        public float AdditionHighValue { get; set; } = 32771;
        /// <summary>積算警報Low（32771:設定無し）</summary>
        public bool AdditionLowChk { get; set; }
        public float AdditionLowValue { get; set; } = 32771;
        /// <summary>積算基準値</summary>
        public float AdditionRefValue { get; set; }
        /// <summary>警報判定回数</summary>
        public short WarningNum { get; set; }
        /// <summary>変化率判定回数</summary>
        public short UpandDownNum { get; set; }
        /// <summary>測定警報（ビット）</summary>
        public int WarningMea { get; set; }
        /// <summary>測定警報種別（文字列）</summary>
        public string WarningType { get; set; } = string.Empty;
        #endregion

        #region "日報月報・グラフ"
        /// <summary>グラフデータ</summary>
        public GraphData Graph { get; set; } = new GraphData();
        /// <summary>日報月報の行データ</summary>
        public ReportCHData[] Report { get; set; } = new ReportCHData[0];
        /// <summary>収録データ数</summary>
        public int LogDataNum { get; set; }
        /// <summary>エラーデータ数</summary>
        public int LogErrorNum { get; set; }
        /// <summary>最大値（文字列）</summary>
        public string LogMaxValue { get; set; } = string.Empty;
        /// <summary>最小値（文字列）</summary>
        public string LogMinValue { get; set; } = string.Empty;
        /// <summary>平均値（文字列）</summary>
        public string LogAveValue { get; set; } = string.Empty;
        #endregion

        // ==================================
        // コピー
        //
        // 引数 : なし
        // 戻り値 : <i>CHDataのオブジェクト</i>
        // 備考 : シャローコピー
        // ==================================
        public CHData Clone()
        {
            // A shallow copy: the Data list, Graph and the Report array are the same objects in
            // both copies, so adding to clone.Data also changes the original.
            return (CHData)MemberwiseClone();
        }
    }
}

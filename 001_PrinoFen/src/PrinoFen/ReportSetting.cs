/*
 * Holds one group's daily or monthly report setup: whether it is enabled, which of the three
 * formats are produced, and automatic record, PDF and print output with the target printer. It
 * also holds the scaling of the graph's left and right axes. The two axis regions repeat the same
 * field set, with suffix 1 for the left axis and 2 for the right.
 */
using System;

namespace PrinoFen
{
    /// <summary>
    /// グループの日報（GroupData.Report[0]）または月報（GroupData.Report[1]）の設定
    /// （グループ日報月報設定）。clsClone.CloneDeep で複製されるため [Serializable]。
    /// </summary>
    [Serializable()]
    public class ReportSetting
    {
        #region "出力"
        /// <summary>日報月報（0:日報、1:月報）</summary>
        public short ReportType { get; set; }
        /// <summary>有効無効</summary>
        public bool IsDayMonthReport { get; set; }
        /// <summary>タイトル</summary>
        public string Title { get; set; } = string.Empty;
        /// <summary>フォーマット1（グラフ）</summary>
        public bool IsGraphFormat { get; set; }
        /// <summary>フォーマット2（データ一覧）</summary>
        public bool IsDataList { get; set; }
        /// <summary>フォーマット3（サマリー）</summary>
        public bool IsSummary { get; set; }
        /// <summary>電子記録自動出力</summary>
        public bool IsAutoReport { get; set; }
        /// <summary>PDF出力</summary>
        public bool IsAutoPDF { get; set; }
        /// <summary>自動印刷</summary>
        public bool IsAutoPrint { get; set; }
        /// <summary>プリンタ名（空は通常使うプリンター）</summary>
        public string PrinterName { get; set; } = string.Empty;
        /// <summary>プロット表示</summary>
        public bool IsPlot { get; set; }
        #endregion

        #region "左軸"
        // 自動範囲の既定はオン（ReadGroupReportData も未設定 NULL をオンと読む）
        public string Measurement1 { get; set; } = "℃";
        public int Measureindex1 { get; set; }
        /// <summary>
        /// Starts true, like AutoRange2, so a newly created setting has automatic scaling on while
        /// Max1 and Min1 are still 0.
        /// </summary>
        public bool AutoRange1 { get; set; } = true;
        public double Max1 { get; set; }
        public double Min1 { get; set; }
        public bool IsStandardLineStart1 { get; set; }
        public double StandardLineStart1_1 { get; set; }
        public double StandardLineStart1_2 { get; set; }
        public bool IsOverNum1 { get; set; }
        #endregion

        #region "右軸"
        /// <summary>
        /// Unlike the left axis, which starts with ℃ as its unit, the right axis starts with the
        /// text meaning "no setting".
        /// </summary>
        public string Measurement2 { get; set; } = "設定無し";
        public int Measureindex2 { get; set; }
        public bool AutoRange2 { get; set; } = true;
        public double Max2 { get; set; }
        public double Min2 { get; set; }
        public bool IsStandardLineStart2 { get; set; }
        public double StandardLineStart2_1 { get; set; }
        public double StandardLineStart2_2 { get; set; }
        public bool IsOverNum2 { get; set; }
        #endregion
    }
}

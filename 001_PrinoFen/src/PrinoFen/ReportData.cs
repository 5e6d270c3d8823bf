/*
 * Carries one request to build a daily or monthly report or an electronic record: kind, format,
 * title, page and row counts, group, base hour, output file name, signatures and print offsets.
 * The nested constants are the values that p_ReportType and p_ReportFomat are compared against.
 * p_ReportType starts at 255, so a new instance matches neither Daily nor Monthly until it is set.
 */
using System;

namespace PrinoFen
{
    /// <summary>
    /// 日報月報・電子記録の作成要求1件分。clsClone.CloneDeep で複製されるため [Serializable]。
    /// </summary>
    [Serializable()]
    public class ReportData
    {
        #region "定義"
        /// <summary>帳票種類（p_ReportType と比較）</summary>
        public enum ReportType
        {
            /// <summary>
            /// These are the same numbers as ReportTypes.Daily and ReportTypes.Monthly. The enum
            /// form needs a cast to short before it is compared with p_ReportType.
            /// </summary>
            DAILYREPORT = 0,
            MONTHREPORT = 1
        }

        /// <summary>帳票種類（p_ReportType と比較、255 はトレンドグラフ）</summary>
        public static class ReportTypes
        {
            public const short Daily = 0;
            public const short Monthly = 1;
        }

        /// <summary>フォーマット（p_ReportFomat と比較）</summary>
        public static class ReportFromat
        {
            /// <summary>
            /// Only the summary format (2) has a named constant here.
            /// </summary>
            public const short Type2 = 2;
        }
        #endregion

        #region "public プロパティ"
        /// <summary>帳票種類（0:日報、1:月報、255:トレンドグラフ）</summary>
        public short p_ReportType { get; set; } = 255;
        /// <summary>フォーマット（0:グラフ、1:データ一覧、2:サマリー）</summary>
        public short p_ReportFomat { get; set; }
        /// <summary>タイトル</summary>
        public string p_Title { get; set; } = string.Empty;
        /// <summary>ページ数</summary>
        public int p_ReportPage { get; set; }
        /// <summary>行数（日報24、月報は日数）</summary>
        public int p_ReportRowCount { get; set; }
        /// <summary>グループ番号</summary>
        public int GroupNo { get; set; } = 1;
        /// <summary>基準時刻</summary>
        public short StartDayTime { get; set; }
        /// <summary>作成日時</summary>
        public DateTime CreateDateTime { get; set; }
        /// <summary>ファイル名</summary>
        public string FileName { get; set; } = string.Empty;
        /// <summary>電子署名</summary>
        public string[] Esignature { get; set; } = new string[0];
        /// <summary>BMPグラフ</summary>
        public bool IsBmpGraph { get; set; }
        /// <summary>印刷オフセット</summary>
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
        #endregion
    }
}

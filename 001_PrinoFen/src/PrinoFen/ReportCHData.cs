using System;

namespace PrinoFen
{
    /// <summary>
    /// 日報月報の1行分（1時間または1日）のチャンネル値
    /// </summary>
    [Serializable()]
    public class ReportCHData
    {
        #region "public プロパティ"
        /// <summary>日時</summary>
        public DateTime p_DateTime { get; set; }
        /// <summary>最大値</summary>
        public string Max { get; set; } = string.Empty;
        /// <summary>最小値</summary>
        public string Min { get; set; } = string.Empty;
        /// <summary>平均値</summary>
        public string Ave { get; set; } = string.Empty;
        #endregion
    }
}

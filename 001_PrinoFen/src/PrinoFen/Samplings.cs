using System;

namespace PrinoFen
{
    /// <summary>
    /// 収録周期（表示文字列と秒数）
    /// </summary>
    [Serializable()]
    public class Samplings
    {
        #region "public プロパティ"
        /// <summary>収録周期（"10min" など）</summary>
        public string Text { get; set; } = string.Empty;
        /// <summary>収録周期（秒）</summary>
        public int TotalSec { get; set; }
        #endregion
    }
}

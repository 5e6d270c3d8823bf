using System;

namespace PrinoFen
{
    /// <summary>
    /// 受信器の履歴1件（テストメール結果、警報メール結果、時計変更）
    /// </summary>
    public class ReceiverSummary
    {
        #region "public プロパティ"
        /// <summary>日時</summary>
        public DateTime Dt { get; set; }
        /// <summary>内容</summary>
        public string ErrContent { get; set; } = string.Empty;
        /// <summary>詳細</summary>
        public string Detail { get; set; } = string.Empty;
        #endregion
    }
}

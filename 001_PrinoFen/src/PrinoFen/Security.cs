/*
 * Holds the security settings as plain values: display names and on/off flags for the four
 * electronic-signature levels, the record file version, password rules, user lock limits and the
 * operation timeout. Clone returns an independent copy that can be changed without touching the
 * original.
 */
namespace PrinoFen
{
    /// <summary>
    /// セキュリティ設定（電子署名、パスワード規則、ユーザロック、操作タイムアウト）
    /// </summary>
    public class Security
    {
        #region "電子署名"
        /// <summary>作成者名称と有無</summary>
        public string Author { get; set; } = string.Empty;
        /// <summary>
        /// Each level is a name string paired with the flag of the same name prefixed with Is.
        /// </summary>
        public bool IsAuthor { get; set; }
        /// <summary>レベル高名称と有無</summary>
        public string HighLevel { get; set; } = string.Empty;
        public bool IsHighLevel { get; set; }
        /// <summary>レベル中名称と有無</summary>
        public string MiddleLevel { get; set; } = string.Empty;
        public bool IsMiddleLevel { get; set; }
        /// <summary>レベル低名称と有無</summary>
        public string LowLevel { get; set; } = string.Empty;
        public bool IsLowLevel { get; set; }
        /// <summary>電子署名の表示</summary>
        public bool IsUserIDView { get; set; }
        /// <summary>電子記録ファイルのバージョン</summary>
        public int Version { get; set; }
        #endregion

        #region "パスワードとユーザ"
        /// <summary>パスワードの複雑さ</summary>
        public int PassComplexity { get; set; }
        /// <summary>パスワードの履歴</summary>
        public int PassHistory { get; set; }
        /// <summary>パスワードの長さ</summary>
        public int PassNum { get; set; }
        /// <summary>パスワードの有効期間</summary>
        public int PassPeriod { get; set; }
        /// <summary>ユーザ履歴</summary>
        public int UserHistory { get; set; }
        /// <summary>ユーザロック回数</summary>
        public int UserLockNum { get; set; }
        /// <summary>ユーザロック期間</summary>
        public int UserLockPeriod { get; set; }
        /// <summary>操作タイムアウト</summary>
        public int TimeOut { get; set; }
        #endregion

        // ==================================
        // コピー
        //
        // 引数 : なし
        // 戻り値 : <i>Securityのオブジェクト</i>
        // 備考 : シャローコピー
        // ==================================
        public Security Clone()
        {
            // A memberwise copy is enough because every field is a string, bool or int. Strings
            // are immutable, so changing the copy never alters the original.
            return (Security)MemberwiseClone();
        }
    }
}

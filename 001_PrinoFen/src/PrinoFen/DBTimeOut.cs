namespace PrinoFen
{
    /// <summary>
    /// データベースのタイムアウト（秒）。設定データに保存される。
    /// </summary>
    public class DBTimeOut
    {
        #region "public フィールド"
        /// <summary>設定データDBタイムアウト</summary>
        public int ndbSettingTimeOut = 30;
        /// <summary>履歴DBタイムアウト</summary>
        public int ndbSummaryTimeOut = 30;
        /// <summary>収録データ書き込みDBタイムアウト</summary>
        public int ndbLogWriteTimeOut = 30;
        /// <summary>収録データ読み込みDBタイムアウト</summary>
        public int ndbLogReadTimeOut = 30;
        /// <summary>収録データ抽出DBタイムアウト</summary>
        public int ndbLogExtractionTimeOut = 30;
        /// <summary>イベントDBタイムアウト</summary>
        public int ndbEventTimeOut = 30;
        #endregion
    }
}

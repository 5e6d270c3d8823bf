using System;

namespace StatusData
{
    /// <summary>
    /// 送信器（TransmitterData.Status）と受信器（ReceiverData.p_TotalStatus）の状態
    /// 状態ワードのビットとイベント時刻を保持する。clsClone.CloneDeep で複製するため [Serializable]。
    /// </summary>
    [Serializable()]
    public class Status
    {
        #region "イベント時刻"
        /// <summary>機器異常イベント時刻</summary>
        public DateTime dtError { get; set; }
        /// <summary>収録データイベント時刻</summary>
        public DateTime dtLog { get; set; }
        /// <summary>手動収集イベント時刻</summary>
        public DateTime dtManual { get; set; }
        /// <summary>モニタリングイベント時刻</summary>
        public DateTime dtMonitor { get; set; }
        /// <summary>設定読込イベント時刻</summary>
        public DateTime dtSetteingRead { get; set; }
        /// <summary>設定書込イベント時刻</summary>
        public DateTime dtSetteingWrite { get; set; }
        /// <summary>警報イベント時刻</summary>
        public DateTime dtWarning { get; set; }
        #endregion

        #region "状態ワード（ビット）"
        /// <summary>近距離収集 0x0001</summary>
        public bool IsNearCollect { get; set; }
        /// <summary>収録データ収集 0x0002</summary>
        public bool IsLogCollect { get; set; }
        /// <summary>モニタリング 0x0004</summary>
        public bool IsMonitor { get; set; }
        /// <summary>設定読込 0x0008</summary>
        public bool IsSettingRead { get; set; }
        /// <summary>警報経路 0x0010</summary>
        public bool IsWarningRoot { get; set; }
        /// <summary>近距離収集タイムアウト 0x0020</summary>
        public bool IsNearTimeout { get; set; }
        /// <summary>収録データタイムアウト 0x0040</summary>
        public bool IsLogTimeout { get; set; }
        /// <summary>モニタリングタイムアウト 0x0080</summary>
        public bool IsMonitorTimeout { get; set; }
        /// <summary>設定読込タイムアウト 0x0100</summary>
        public bool IsSettingReadTimeout { get; set; }
        /// <summary>警報経路タイムアウト 0x0200</summary>
        public bool IsWarningRootTimeout { get; set; }
        /// <summary>設定書込 0x0800</summary>
        public bool IsSettingWrite { get; set; }
        /// <summary>設定書込タイムアウト 0x1000</summary>
        public bool IsSettingWriteTimeout { get; set; }
        /// <summary>警報 0x2000</summary>
        public bool IsWarning { get; set; }
        /// <summary>前回の警報</summary>
        public bool IsWarningBefore { get; set; }
        /// <summary>機器異常 0x4000</summary>
        public bool IsUnusualEquipment { get; set; }
        /// <summary>前回の機器異常</summary>
        public bool IsUnusualEquipmentBefore { get; set; }
        /// <summary>手動収集</summary>
        public bool IsManualCollect { get; set; }
        /// <summary>手動収集タイムアウト</summary>
        public bool IsManualTimeout { get; set; }
        /// <summary>受信器警報</summary>
        public bool IsReceiverWarning { get; set; }
        #endregion

        #region "処理状態"
        /// <summary>収録データ収集開始</summary>
        public bool IsLogCollectStart { get; set; }
        /// <summary>収録データ収集終了</summary>
        public bool IsLogEnd { get; set; }
        /// <summary>トリガ収集</summary>
        public bool IsLogTrigger { get; set; }
        /// <summary>トリガ収集開始</summary>
        public bool IsLogTriggerStart { get; set; }
        /// <summary>収録データ欠損</summary>
        public bool IsLossLogData { get; set; }
        /// <summary>収録データ欠損メール</summary>
        public bool IsLossLogDataMail { get; set; }
        /// <summary>手動収集開始</summary>
        public bool IsManualStart { get; set; }
        /// <summary>モニタリング開始</summary>
        public bool IsMonitorStart { get; set; }
        /// <summary>設定読込開始</summary>
        public bool IsSettingReadStart { get; set; }
        /// <summary>設定書込開始</summary>
        public bool IsSettingWriteStart { get; set; }
        /// <summary>新規警報</summary>
        public bool IsNewWarning { get; set; }
        /// <summary>警報更新</summary>
        public bool IsWarningUpdate { get; set; }
        /// <summary>警報エラー更新</summary>
        public bool IsWarningErrUpdate { get; set; }
        /// <summary>警報点滅</summary>
        public bool IsWarningFlusing { get; set; }
        /// <summary>収録データ経過数</summary>
        public int LogDataElapsedNum { get; set; }
        /// <summary>収集ステップ</summary>
        public int LogStep { get; set; }
        /// <summary>送信器数</summary>
        public int TerminalCount { get; set; }
        #endregion
    }
}

/*
 * Holds the latest device readings for a transmitter: battery or AC state, radio strength for the
 * unit and for the weakest link on its route, recording state, and the three alarm texts. Battery
 * starts at -1, the "not read" value.
 */
using System;

namespace PrinoFen
{
    /// <summary>
    /// 送信器の機器情報（電池、電波、収録状態、警報種別）
    /// </summary>
    [Serializable()]
    public class TransmitterInfo
    {
        #region "public プロパティ"
        /// <summary>電池（-1:読取無し、0:電池切れ、1～4:残量、14/15:AC）</summary>
        public short Battery { get; set; } = -1;
        /// <summary>AC接続</summary>
        public bool IsACConn { get; set; }
        /// <summary>電波強度</summary>
        public short Denpa { get; set; }
        /// <summary>経路上の最弱電波強度</summary>
        public short DispDenpa { get; set; }
        /// <summary>収録状態（1:測定中、2:測定停止中）</summary>
        public short Recording { get; set; }
        /// <summary>機器異常警報</summary>
        public string WarningAbnormal { get; set; } = string.Empty;
        /// <summary>CH1測定警報</summary>
        public string WarningTypeCH1 { get; set; } = string.Empty;
        /// <summary>CH2測定警報</summary>
        public string WarningTypeCH2 { get; set; } = string.Empty;
        #endregion

        // ==================================
        // コピー
        //
        // 引数 : なし
        // 戻り値 : <i>TransmitterInfoのオブジェクト</i>
        // 備考 : シャローコピー
        // ==================================
        public TransmitterInfo Clone()
        {
            // Every field is a short, bool or string, so this shallow copy shares nothing mutable
            // with the original.
            return (TransmitterInfo)MemberwiseClone();
        }
    }
}

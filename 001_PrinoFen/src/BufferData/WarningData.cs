/*
 * Serializable record of one alarm event for a transmitter: name, settings, alarm and measurement
 * times, the equipment-abnormal code and text, a message and two CHData channels. ChNum starts at
 * 32771, which its comment defines as no data, so an unfilled record can be told apart from a real
 * channel count.
 */
using System;
using PrinoFen;

namespace BufferData
{
    /// <summary>
    /// 送信器の警報データ（TransmitterData.Warning、警報履歴）
    /// </summary>
    [Serializable()]
    public class WarningData
    {
        #region "変数宣言"
        /// <summary>CHデータ</summary>
        private CHData[] m_chs = new CHData[2] { new CHData(), new CHData() };
        #endregion

        #region "public プロパティ"
        /// <summary>送信器ID</summary>
        public int ID { get; set; }
        /// <summary>送信器名称</summary>
        public string Name { get; set; } = string.Empty;
        /// <summary>型式</summary>
        public byte Type { get; set; }
        /// <summary>CH数（32771:データ無し）</summary>
        public int ChNum { get; set; } = 32771;
        /// <summary>収録モード</summary>
        public string Syuroku { get; set; } = string.Empty;
        /// <summary>収録周期</summary>
        public Samplings Sampling { get; set; } = new Samplings();
        /// <summary>警報発生日時</summary>
        public DateTime AlarmDate { get; set; }
        /// <summary>収録開始日時</summary>
        public DateTime StartDate { get; set; }
        /// <summary>最終測定日時</summary>
        public DateTime EndDate { get; set; }
        /// <summary>測定日時</summary>
        public DateTime[] RecordDate { get; set; } = new DateTime[0];
        /// <summary>機器異常警報</summary>
        public int WarningEqu { get; set; }
        /// <summary>機器異常警報（文字列）</summary>
        public string WarningAbnormal { get; set; } = string.Empty;
        /// <summary>警報メッセージ</summary>
        public string Message { get; set; } = string.Empty;
        #endregion

        #region "CHデータ"
        /// <summary>CHデータの取得</summary>
        public CHData[] GetChs()
        {
            // Returns the internal array, not a copy.
            return m_chs;
        }
        #endregion

        // ==================================
        // コピー
        //
        // 引数 : なし
        // 戻り値 : <i>WarningDataのオブジェクト</i>
        // 備考 : シャローコピー
        // ==================================
        public WarningData Clone()
        {
            // MemberwiseClone shares the private channel array, RecordDate and Sampling with the
            // original, so setting clone.GetChs()[0].HiValue also changes the original; only
            // value-type and string properties can be changed independently.
            return (WarningData)MemberwiseClone();
        }
    }
}

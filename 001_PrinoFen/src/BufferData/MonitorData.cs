/*
 * Serializable holder for one transmitter's monitoring state: identity, recording settings,
 * measurement timestamps, an alarm-watch schedule and two CHData channels. It has no logic;
 * callers set and read the properties directly.
 */
using System;
using PrinoFen;

namespace BufferData
{
    /// <summary>
    /// 送信器のモニタリングデータ（TransmitterData.Monitor）
    /// </summary>
    [Serializable()]
    public class MonitorData
    {
        #region "変数宣言"
        /// <summary>CHデータ</summary>
        private CHData[] m_chs = new CHData[2] { new CHData(), new CHData() };
        #endregion

        #region "public プロパティ"
        /// <summary>送信器ID</summary>
        public int ID { get; set; }
        /// <summary>型式</summary>
        public byte Type { get; set; }
        /// <summary>CH数</summary>
        public int ChNum { get; set; }
        /// <summary>収録モード</summary>
        public string Syuroku { get; set; } = string.Empty;
        /// <summary>収録周期</summary>
        public Samplings Sampling { get; set; } = new Samplings();
        /// <summary>収録開始日時</summary>
        public DateTime StartDate { get; set; }
        /// <summary>最終測定日時</summary>
        public DateTime EndDate { get; set; }
        /// <summary>測定日時</summary>
        public DateTime[] RecordDate { get; set; } = new DateTime[0];
        /// <summary>警報出力</summary>
        public bool OutWarning { get; set; }
        /// <summary>警報監視曜日（ビット）</summary>
        public short WarningWatchWeek { get; set; }
        /// <summary>警報監視時刻1</summary>
        public DateTime WarninWatchTime1 { get; set; }
        /// <summary>警報監視時刻2</summary>
        public DateTime WarninWatchTime2 { get; set; }
        /// <summary>常時監視</summary>
        public bool WatchAlways { get; set; }
        #endregion

        #region "CHデータ"
        /// <summary>CHデータの取得</summary>
        public CHData[] GetChs()
        {
            // Returns the internal array rather than a copy; with no setter, the two default
            // channels created with the object are the ones filled.
            return m_chs;
        }
        #endregion
    }
}

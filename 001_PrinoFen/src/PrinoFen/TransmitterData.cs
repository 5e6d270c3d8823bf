/*
 * Describes one transmitter: its identity and position in a receiver's wireless route, its
 * recording and alarm settings, and which receiver outputs it is assigned to. It also holds the
 * latest device info, status and data buffers. Its two channel objects live in a private array
 * that is reached only through GetChs and SetChs. Clone makes a copy in which Status, Sampling and
 * the channel array are separate objects, while Info and the LogData, Monitor and Warning buffers
 * stay shared with the original.
 */
using System;

namespace PrinoFen
{
    /// <summary>
    /// 送信器（子機）1台分の設定と状態。2チャンネルの CHData を持つ。
    /// GraphData から clsClone.CloneDeep で複製されるため [Serializable]。
    /// </summary>
    [Serializable()]
    public class TransmitterData
    {
        #region "列挙体"
        /// <summary>送信器の型式番号（Type と比較）</summary>
        public enum TransmitterTypeNo
        {
            /// <summary>電流電圧記録計</summary>
            G150B_W = 0x05,
            /// <summary>電流電圧記録計（警報端子付き）</summary>
            G150B_WS = 0x15
        }
        #endregion

        #region "変数宣言"
        /// <summary>CHデータ</summary>
        private CHData[] m_chs = new CHData[2] { new CHData(), new CHData() };
        #endregion

        #region "送信器情報"
        /// <summary>送信器ID</summary>
        public int ID { get; set; }
        /// <summary>送信器名称</summary>
        public string Name { get; set; } = string.Empty;
        /// <summary>型式</summary>
        public byte Type { get; set; }
        /// <summary>バージョン</summary>
        public int Version { get; set; }
        /// <summary>CH数</summary>
        public int ChNum { get; set; }
        /// <summary>グループ番号（1～12）</summary>
        public int GroupNo { get; set; } = 1;
        /// <summary>グループ名称</summary>
        public string GroupName { get; set; } = string.Empty;
        /// <summary>受信器番号</summary>
        public int ReceiverNo { get; set; }
        /// <summary>受信器内の位置番号（1～）</summary>
        public int TerminalNo { get; set; }
        /// <summary>無線経路の階層（1～）</summary>
        public int Level { get; set; }
        /// <summary>末端（false:中継）</summary>
        public bool Terminal { get; set; } = true;
        /// <summary>通信回数</summary>
        public int ComCount { get; set; }
        #endregion

        #region "送信器設定"
        /// <summary>収録周期</summary>
        public Samplings Sampling { get; set; } = new Samplings();
        /// <summary>収録モード</summary>
        public string Syuroku { get; set; } = string.Empty;
        /// <summary>収録開始停止</summary>
        public bool IsStartStop { get; set; }
        /// <summary>高速通信</summary>
        public bool IsHiSpeed { get; set; }
        /// <summary>リトライ</summary>
        public bool IsRetry { get; set; }
        /// <summary>キーロック</summary>
        public bool KeyLock { get; set; }
        /// <summary>警報端子</summary>
        public bool TerminalBlock { get; set; }
        /// <summary>警報出力</summary>
        public bool OutWarning { get; set; }
        /// <summary>230機能</summary>
        public bool Is230Enable { get; set; }
        /// <summary>警報監視曜日（ビット）</summary>
        public int WarningWatchWeek { get; set; }
        /// <summary>警報監視時刻1</summary>
        public DateTime WarninWatchTime1 { get; set; }
        /// <summary>警報監視時刻2</summary>
        public DateTime WarninWatchTime2 { get; set; }
        /// <summary>常時監視</summary>
        public bool WatchAlways { get; set; }
        #endregion

        #region "受信器割付"
        /// <summary>モニタリング</summary>
        public bool IsMonitor { get; set; }
        /// <summary>接点1</summary>
        public bool Point1 { get; set; }
        /// <summary>接点2</summary>
        public bool Point2 { get; set; }
        /// <summary>メール1～5</summary>
        public bool IsMail1 { get; set; }
        /// <summary>
        /// IsMail1 to IsMail5 are separate flags. Nothing here ties them together or limits how
        /// many are set.
        /// </summary>
        public bool IsMail2 { get; set; }
        public bool IsMail3 { get; set; }
        public bool IsMail4 { get; set; }
        public bool IsMail5 { get; set; }
        #endregion

        #region "状態とバッファ"
        /// <summary>機器情報</summary>
        public TransmitterInfo Info { get; set; } = new TransmitterInfo();
        /// <summary>状態</summary>
        public StatusData.Status Status { get; set; } = new StatusData.Status();
        /// <summary>収録データ</summary>
        public BufferData.LogData LogData { get; set; } = new BufferData.LogData();
        /// <summary>モニタリングデータ</summary>
        public BufferData.MonitorData Monitor { get; set; } = new BufferData.MonitorData();
        /// <summary>警報データ</summary>
        public BufferData.WarningData Warning { get; set; } = new BufferData.WarningData();
        #endregion

        #region "CHデータ"
        /// <summary>CHデータの取得</summary>
        public CHData[] GetChs()
        {
            // Returns the live array, not a copy. Changing an element, or a CHData reached through
            // it, changes this transmitter.
            return m_chs;
        }

        /// <summary>CHデータの設定</summary>
        public void SetChs(CHData[] chs)
        {
            // Stores the caller's array itself, so later changes to that array show through here.
            // Clone calls Clone on every element, so it needs this array and each of its elements
            // to be non-null.
            m_chs = chs;
        }
        #endregion

        // ==================================
        // コピー
        //
        // 引数 : なし
        // 戻り値 : <i>TransmitterDataのオブジェクト</i>
        // 備考 : シャローコピー。状態（Status）と収録周期・CHデータは複製し、
        //        ポーリング前後と送信器設定の変更前後の比較で元の値が変わらないようにする
        // ==================================
        public TransmitterData Clone()
        {
            // MemberwiseClone copies value fields and takes reference fields as they are. At this
            // point both objects point at the same Status, Sampling, channel array, Info and
            // buffers.
            TransmitterData data = (TransmitterData)MemberwiseClone();
            // Status and Sampling are replaced with deep copies, so later changes to the
            // original's objects do not reach the clone.
            data.Status = clsClone.CloneDeep(Status);
            data.Sampling = clsClone.CloneDeep(Sampling);
            // ConvertAll builds a new array of the same length, which is two unless SetChs
            // replaced it. Each slot holds that channel's own Clone, so the copy's channel array
            // is a separate array.
            data.m_chs = Array.ConvertAll(m_chs, ch => ch.Clone());
            // Info, LogData, Monitor and Warning are still shared: a change to one of those
            // objects through either instance is seen by both.
            return data;
        }
    }
}

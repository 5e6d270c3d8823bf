/*
 * Holds one transmitter's collection state as plain serializable properties: identity and sampling
 * settings, counters for requested, collected and missing data, the related timestamps, status
 * flags and two CHData channels. It has no logic of its own; callers set and read the properties
 * directly. The channel array is handed out by reference through GetChs and replaced as a whole
 * through SetChs. LogRecordDate is an untyped ArrayList, so nothing enforces that it holds only
 * DateTime values.
 */
using System;
using System.Collections;
using PrinoFen;

namespace BufferData
{
    /// <summary>
    /// 送信器ごとの収録データ収集バッファと収集状態（TransmitterData.LogData）
    /// </summary>
    [Serializable()]
    public class LogData
    {
        #region "列挙体"
        /// <summary>収集区間の状態</summary>
        public enum LogStatusIndex
        {
            /// <summary>初期状態</summary>
            Default,
            /// <summary>通信中</summary>
            Com,
            /// <summary>正常終了</summary>
            Success,
            /// <summary>異常終了</summary>
            Failure,
            /// <summary>欠損あり</summary>
            Deficit
        }
        #endregion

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
        /// <summary>前回の収録周期</summary>
        public Samplings LastSampling { get; set; } = new Samplings();
        /// <summary>送信器の収録データ数</summary>
        public int DataNum { get; set; }
        /// <summary>バッファ数</summary>
        public int BufferNum { get; set; }
        /// <summary>バッファ固有ID</summary>
        public int BufferUniqueID { get; set; }
        /// <summary>欠落開始番号</summary>
        public int LossStartNum { get; set; }
        /// <summary>欠落数</summary>
        public int LossNum { get; set; }
        /// <summary>要求データ数</summary>
        public int Num { get; set; }
        /// <summary>収集済みデータ総数</summary>
        public int TotalNum { get; set; }
        /// <summary>リトライ回数</summary>
        public int Retry { get; set; }
        /// <summary>タイムアウト</summary>
        public int TimeOut { get; set; }
        /// <summary>経路上の位置番号</summary>
        public int TerminalNo { get; set; }
        /// <summary>収録開始日時</summary>
        public DateTime StartDate { get; set; }
        /// <summary>表示するNOの前の番号</summary>
        public int StartText { get; set; }
        /// <summary>前回の収集日時</summary>
        public DateTime BeforeDate { get; set; }
        /// <summary>最終収録日時</summary>
        public DateTime LastDate { get; set; }
        /// <summary>最終FTP送信日時</summary>
        public DateTime LastFtpdate { get; set; }
        /// <summary>欠損開始日時</summary>
        public DateTime LossStartDate { get; set; }
        /// <summary>トリガ日時</summary>
        public DateTime TriggertDate { get; set; }
        /// <summary>収録日時の一覧（DateTime）</summary>
        public ArrayList LogRecordDate { get; set; } = new ArrayList();
        /// <summary>収集区間の状態</summary>
        public LogStatusIndex LogStatus { get; set; }
        /// <summary>収集中</summary>
        public bool IsCollect { get; set; }
        /// <summary>00データ</summary>
        public bool IsData00 { get; set; }
        /// <summary>欠損判定有効</summary>
        public bool IsEnableDeficit { get; set; }
        /// <summary>最初のデータ</summary>
        public bool IsFirstData { get; set; }
        /// <summary>ID不一致</summary>
        public bool IsLogIDMiss { get; set; }
        /// <summary>DB保存</summary>
        public bool IsLogSave { get; set; }
        /// <summary>全収集終了</summary>
        public bool IsTotalEnd { get; set; }
        #endregion

        #region "CHデータ"
        /// <summary>CHデータの取得</summary>
        public CHData[] GetChs()
        {
            // Returns the internal array itself, not a copy, so changes to its elements are seen
            // by every holder of this object.
            return m_chs;
        }

        /// <summary>CHデータの設定</summary>
        public void SetChs(CHData[] chs)
        {
            // Stores the caller's array reference as given, with no copy and no length check;
            // later changes the caller makes to that array show up here.
            m_chs = chs;
        }
        #endregion
    }
}

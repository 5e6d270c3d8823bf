/*
 * Data for one receiver, held as auto-properties: identity, alarm, key-lock, network, mail and
 * clock settings, plus runtime communication state. After construction every string is
 * string.Empty and every array is non-null: no transmitters, twelve empty group names, five empty
 * IP and five empty MAC filter entries each with five false flags, and five separate MailSetting
 * objects. ErrorData's mask 0x009F equals 0x80|0x10|0x08|0x04|0x02|0x01, which is exactly the six
 * ReceiverFlag bits. TCPPort starts at 502. Clone gives a member-wise copy that shares these
 * arrays and objects with the source.
 */
using System;

namespace PrinoFen
{
    /// <summary>
    /// LAN上の受信器（親機）1台分の設定と状態。送信器の配列を持つ。
    /// </summary>
    [Serializable()]
    public partial class ReceiverData : TerminalData
    {
        #region "入れ子クラス"
        /// <summary>
        /// 受信器ステータスワードのフラグ（ComMDTCPIP.ReciveStatus で設定）
        /// </summary>
        [Serializable()]
        public class ReceiverFlag
        {
            /// <summary>フラッシュエラー 0x01</summary>
            public bool IsFlashError { get; set; }
            /// <summary>EEPROMアクセス 0x02</summary>
            public bool IsEEpromAccsess { get; set; }
            /// <summary>電池 0x04</summary>
            public bool IsBattery { get; set; }
            /// <summary>警報メール 0x08</summary>
            public bool IsAlarmMail { get; set; }
            /// <summary>その他ハードウェアエラー 0x10</summary>
            public bool IsOtherHardwareError { get; set; }
            /// <summary>CRCエラー 0x80</summary>
            public bool IsCRCError { get; set; }
        }
        #endregion

        #region "受信器情報"
        /// <summary>受信器ID</summary>
        public int ID { get; set; }
        /// <summary>受信器名称</summary>
        public string Name { get; set; } = string.Empty;
        /// <summary>受信器番号（ツリー順 1～）</summary>
        public int ReceiverNo { get; set; }
        /// <summary>バージョン（上位.下位）</summary>
        public int Version { get; set; }
        /// <summary>MACアドレス</summary>
        public string MAC { get; set; } = string.Empty;
        /// <summary>機器異常（ステータス &amp; 0x009F）</summary>
        public short ErrorData { get; set; }
        /// <summary>ステータスフラグ</summary>
        public ReceiverFlag Flag { get; set; } = new ReceiverFlag();
        /// <summary>受信器全体の状態</summary>
        public StatusData.Status p_TotalStatus { get; set; } = new StatusData.Status();
        /// <summary>送信器</summary>
        public TransmitterData[] Transmitter { get; set; } = new TransmitterData[0];
        /// <summary>送信器名称（割付順）</summary>
        public string[] TransmitterName { get; set; } = new string[0];
        /// <summary>グループ番号（割付順）</summary>
        public int[] GroupNo { get; set; } = new int[0];
        /// <summary>グループ名称（12グループ）</summary>
        public string[] GroupName { get; set; } = EmptyStrings(12);
        #endregion

        #region "警報設定"
        /// <summary>接点1</summary>
        public string Point1 { get; set; } = string.Empty;
        /// <summary>接点2</summary>
        public string Point2 { get; set; } = string.Empty;
        /// <summary>接点動作（自動復帰／ワンショット／保持）</summary>
        public string PointAction { get; set; } = string.Empty;
        /// <summary>通常時出力論理</summary>
        public string Polarity { get; set; } = string.Empty;
        /// <summary>警報メール</summary>
        public bool IsWarningMail { get; set; }
        /// <summary>無線不通の警報回数（0:警報無し）</summary>
        public int InterruptionCount { get; set; }
        /// <summary>モニタリング周期</summary>
        public string Monitor { get; set; } = string.Empty;
        /// <summary>トリガ数</summary>
        public byte TriggerNum { get; set; }
        /// <summary>ALARM3 LED</summary>
        public bool ALARM3LED { get; set; }
        #endregion

        #region "キーロック設定"
        /// <summary>
        /// Six independent key-lock flags with no initialiser, so each starts false.
        /// </summary>
        public bool IsKeyLockAlarmClear { get; set; }
        public bool IsKeyLockConnect { get; set; }
        public bool IsKeyLockInit { get; set; }
        public bool IsKeyLockMail { get; set; }
        public bool IsKeyLockNetwork { get; set; }
        public bool IsKeyLockReset { get; set; }
        #endregion

        #region "ネットワーク設定"
        /// <summary>IPアドレス</summary>
        public string IP { get; set; } = string.Empty;
        /// <summary>TCPポート</summary>
        public int TCPPort { get; set; } = 502;
        /// <summary>サブネットマスク</summary>
        public string SubnetMask { get; set; } = string.Empty;
        /// <summary>デフォルトゲートウェイ</summary>
        public string DefaultGatewayIP { get; set; } = string.Empty;
        /// <summary>DHCP</summary>
        public bool IsDHCP { get; set; }
        /// <summary>DNS</summary>
        public bool IsDNS { get; set; }
        /// <summary>
        /// Primary and secondary DNS server strings; both start empty. IsDNS above is a separate
        /// flag that this class does not tie to them.
        /// </summary>
        public string DnsPrimary { get; set; } = string.Empty;
        public string DnsSecondary { get; set; } = string.Empty;
        /// <summary>ホスト名</summary>
        public string Hostname { get; set; } = string.Empty;
        /// <summary>TCP/IPタイムアウト</summary>
        public int TCPIPTimeOut { get; set; }
        /// <summary>MACロック時間（cmbMacLockTime のインデックス）</summary>
        public int MacLockTime { get; set; }
        /// <summary>IPフィルタリング（5件）</summary>
        public string[] IpFiltering { get; set; } = EmptyStrings(5);
        /// <summary>
        /// Five flags, the same length as IpFiltering, all false on construction. If either array
        /// is replaced, keeping their lengths in step is left to the caller.
        /// </summary>
        public bool[] IsIpFiltering { get; set; } = new bool[5];
        /// <summary>MACフィルタリング（5件）</summary>
        public string[] MACFiltering { get; set; } = EmptyStrings(5);
        /// <summary>
        /// Five false flags, matching the five MACFiltering entries in length.
        /// </summary>
        public bool[] IsMACFiltering { get; set; } = new bool[5];
        #endregion

        #region "メール設定"
        /// <summary>送信先（5件）</summary>
        public MailSetting[] Mails { get; set; } = NewMails();
        /// <summary>SMTP</summary>
        public bool IsSmtp { get; set; }
        /// <summary>
        /// SMTP server, port, credentials and timeout. The ints start at 0 and the strings empty,
        /// and IsSmtp is kept as a separate switch.
        /// </summary>
        public string SmtpServer { get; set; } = string.Empty;
        public int SmtpPort { get; set; }
        public string SmtpUserID { get; set; } = string.Empty;
        public string SmtpPassword { get; set; } = string.Empty;
        public int SmtpTimeOut { get; set; }
        /// <summary>
        /// Three separate authentication flags rather than one choice, so any combination can be
        /// stored, including none or all three.
        /// </summary>
        public bool IsSmtpAuthCramMd5 { get; set; }
        public bool IsSmtpAuthLogin { get; set; }
        public bool IsSmtpAuthPlain { get; set; }
        /// <summary>0:無し、1:SSL/TLS、2:STARTTLS</summary>
        public int SSLTSL { get; set; }
        /// <summary>送信元アドレス</summary>
        public string FromAddress { get; set; } = string.Empty;
        /// <summary>POP before SMTP</summary>
        public bool IsPopbeforeSmtp { get; set; }
        /// <summary>
        /// POP server settings grouped with IsPopbeforeSmtp; the port is 0 and the strings are
        /// empty until set.
        /// </summary>
        public string PopServer { get; set; } = string.Empty;
        public int PopPort { get; set; }
        public string PopUserId { get; set; } = string.Empty;
        public string PopPassword { get; set; } = string.Empty;
        #endregion

        #region "時計設定"
        /// <summary>受信器時計</summary>
        public DateTime Clock { get; set; }
        /// <summary>曜日（日～土）</summary>
        public string Week { get; set; } = string.Empty;
        /// <summary>SNTP</summary>
        public bool IsSntp { get; set; }
        /// <summary>
        /// The SNTP server names start empty. SntpTime has no initialiser, so it holds
        /// default(DateTime) until assigned, as does Clock above.
        /// </summary>
        public string SntpServerPrimary { get; set; } = string.Empty;
        public string SntpServerSecondary { get; set; } = string.Empty;
        public DateTime SntpTime { get; set; }
        #endregion

        #region "通信状態"
        /// <summary>接続中</summary>
        public bool IsConn { get; set; }
        /// <summary>通信失敗</summary>
        public bool IsComFail { get; set; }
        /// <summary>エラー時刻</summary>
        public DateTime dtErrTime { get; set; }
        /// <summary>エラーメッセージ</summary>
        public string ErrMsg { get; set; } = string.Empty;
        /// <summary>エラーリトライ回数</summary>
        public int ErrRetryCount { get; set; }
        /// <summary>
        /// Runtime flags and counters rather than stored settings. None has an initialiser, so a
        /// new receiver starts with every flag false and every count at 0.
        /// </summary>
        public bool IsErrComMail { get; set; }
        public bool IsReturnComMail { get; set; }
        public bool IsBloadCast { get; set; }
        public bool IsCancel { get; set; }
        public bool IsClockWriteOne { get; set; }
        public bool IsClockWriteStart { get; set; }
        public bool IsDelete { get; set; }
        public bool IsLogBufferClear { get; set; }
        public bool IsLogCancel { get; set; }
        public bool IsManual { get; set; }
        public bool IsNewReg { get; set; }
        public bool IsRegDuring { get; set; }
        public bool IsWatch { get; set; }
        public int LogTriggerCnt { get; set; }
        public int WarningCount { get; set; }
        public int Warningrecount { get; set; }
        #endregion

        #region "内部処理"
        /// <summary>
        /// Builds an array of count empty strings so that no element starts as null; a count of 0
        /// gives an empty array.
        /// </summary>
        private static string[] EmptyStrings(int count)
        {
            string[] ary = new string[count];
            for (int i = 0; i < count; i++)
            {
                ary[i] = string.Empty;
            }
            return ary;
        }

        /// <summary>
        /// Creates a new MailSetting for each of the five slots, so editing one recipient does not
        /// change another. Each recipient also gets its own twelve-element IsGroup array.
        /// </summary>
        private static MailSetting[] NewMails()
        {
            MailSetting[] mails = new MailSetting[5];
            for (int i = 0; i < mails.Length; i++)
            {
                mails[i] = new MailSetting();
            }
            return mails;
        }
        #endregion

        // ==================================
        // コピー
        //
        // 引数 : なし
        // 戻り値 : <i>ReceiverDataのオブジェクト</i>
        // 備考 : シャローコピー（呼び出し側が p_TotalStatus を複製する）
        // ==================================
        public ReceiverData Clone()
        {
            // Besides p_TotalStatus, Flag and every array property (Transmitter, Mails, GroupName,
            // the filter arrays and the rest) are shared by reference with the source. Element
            // changes made on the copy therefore show in the original until the caller replaces
            // them.
            return (ReceiverData)MemberwiseClone();
        }
    }
}

/*
 * Holds one mail recipient entry: an address with its on/off flag, twelve group flags and a flag
 * for mail when recorded data is lost. Clone copies fields member by member, so the copy and the
 * source share one IsGroup array until it is replaced.
 */
using System;

namespace PrinoFen
{
    /// <summary>
    /// メール送信先1件分の設定（メールアドレス設定）
    /// </summary>
    [Serializable()]
    public class MailSetting
    {
        #region "public プロパティ"
        /// <summary>送信先アドレス送信可否</summary>
        public bool IsSendAddress { get; set; }
        /// <summary>送信先アドレス</summary>
        public string SendAddress { get; set; } = string.Empty;
        /// <summary>送信先グループ1～12</summary>
        public bool[] IsGroup { get; set; } = new bool[12];
        /// <summary>収録データ欠損時</summary>
        public bool IsLossLogDataMail { get; set; }
        #endregion

        // ==================================
        // コピー
        //
        // 引数 : なし
        // 戻り値 : <i>MailSettingのオブジェクト</i>
        // 備考 : シャローコピー（IsGroup は呼び出し側が複製する）
        // ==================================
        public MailSetting Clone()
        {
            return (MailSetting)MemberwiseClone();
        }
    }
}

/*
 * Holds one user's account: ID, full name, password string, picture number, authority, password
 * creation time, the four signature-level permissions, and a comment for the operation log. Clone
 * returns a separate copy.
 */
using System;

namespace PrinoFen
{
    /// <summary>
    /// ログイン中のユーザ（ユーザ一覧）
    /// </summary>
    public class UserData
    {
        #region "public プロパティ"
        /// <summary>ユーザID</summary>
        public string UserID { get; set; } = string.Empty;
        /// <summary>フルネーム</summary>
        public string FullName { get; set; } = string.Empty;
        /// <summary>パスワード</summary>
        public string Passward { get; set; } = string.Empty;
        /// <summary>画像番号</summary>
        public byte Picture { get; set; }
        /// <summary>権限</summary>
        public string Auth { get; set; } = string.Empty;
        /// <summary>パスワード作成日時</summary>
        public DateTime DtCreatePass { get; set; }
        /// <summary>電子署名権限（作成者、高、中、低）</summary>
        public bool IsAuthor { get; set; }
        /// <summary>
        /// Each flag grants one signature level and matches the Security flag of the same name.
        /// </summary>
        public bool IsHighLevel { get; set; }
        public bool IsMiddleLevel { get; set; }
        public bool IsLowLevel { get; set; }
        /// <summary>操作履歴のコメント</summary>
        public string Comment { get; set; } = string.Empty;
        #endregion

        // ==================================
        // コピー
        //
        // 引数 : なし
        // 戻り値 : <i>UserDataのオブジェクト</i>
        // 備考 : シャローコピー
        // ==================================
        public UserData Clone()
        {
            // All fields are strings, bytes, bools or a DateTime, so the shallow copy can be
            // edited freely without affecting the original.
            return (UserData)MemberwiseClone();
        }
    }
}

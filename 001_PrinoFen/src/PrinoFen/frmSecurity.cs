/*
 * Loads the shared Security settings into the numeric, combo, radio, check and text controls on
 * Load. On OK it copies the control values into a clone, builds a text diff against the current
 * settings, and saves only when that diff is non-empty. Saving uses one LogDataDb: the two
 * settings updates first, then history trimming when a retention count changed, then an
 * operation-history entry that carries the diff text. m_data.Security is replaced by the clone
 * only after both updates succeed, so a failed save keeps the old in-memory settings and leaves
 * the dialog open.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// セキュリティ設定画面
    /// </summary>
    /// <remarks>
    /// 全体データのSecurity(パスワードの有効期間・履歴・長さ・複雑さ、ユーザのロック回数・ロック期間、
    /// ユーザ履歴、操作タイムアウト、電子署名)を編集し、OKで設定データに保存する。
    /// パスワード履歴、ユーザID履歴は新しい保管数に合わせて削除する。
    /// </remarks>
    public partial class frmSecurity : ctl.ChildForm
    {
        #region 定数

        /// <summary>パスワードの複雑さ(cmbPassComplexityの並び順)</summary>
        private static readonly int[] PASS_COMPLEXITY = { 0, 2, 3, 4 };

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSecurity()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// Loadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSecurity_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;

            Security security = m_data.Security;

            #region パスワード
            // SetNumeric clamps each stored value into the control's range, so an out-of-range
            // value in the data shows as the nearest limit instead of throwing.
            SetNumeric(numPassPeriod, security.PassPeriod);
            SetNumeric(numPassHistory, security.PassHistory);
            SetNumeric(numPassNum, security.PassNum);
            // Maps the stored complexity value to its combo position, e.g. a stored 2 selects
            // index 1; a value not in PASS_COMPLEXITY makes IndexOf return -1, which Math.Max
            // turns into index 0.
            cmbPassComplexity.SelectedIndex = Math.Max(0, Array.IndexOf(PASS_COMPLEXITY, security.PassComplexity));
            #endregion

            #region ユーザ
            SetNumeric(numUserLockNum, security.UserLockNum);
            SetNumeric(numUserLockPeriod, security.UserLockPeriod);
            SetNumeric(numUserHistory, security.UserHistory);
            SetNumeric(numTimeOut, security.TimeOut);
            #endregion

            #region 電子署名
            // Both radios are set explicitly so exactly one is checked, whatever the designer
            // default.
            rdoUserID.Checked = security.IsUserIDView;
            rdoFullName.Checked = !security.IsUserIDView;
            chkHighLevel.Checked = security.IsHighLevel;
            txtHighLevel.Text = security.HighLevel;
            chkMiddleLevel.Checked = security.IsMiddleLevel;
            txtMiddleLevel.Text = security.MiddleLevel;
            chkLowLevel.Checked = security.IsLowLevel;
            txtLowLevel.Text = security.LowLevel;
            chkAuthor.Checked = security.IsAuthor;
            txtAuthor.Text = security.Author;
            #endregion
        }

        /// <summary>
        /// OKボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Security before = m_data.Security;
            // Edits go into a clone so m_data.Security stays untouched until the database writes
            // succeed; before also serves as the baseline for the diff and for the history-count
            // checks.
            Security security = before.Clone();

            security.PassPeriod = Convert.ToInt32(numPassPeriod.Value);
            security.PassHistory = Convert.ToInt32(numPassHistory.Value);
            security.PassNum = Convert.ToInt32(numPassNum.Value);
            // This reverses the Load mapping; Math.Max turns the -1 SelectedIndex of a combo with
            // no selection into 0, which would otherwise index outside PASS_COMPLEXITY.
            security.PassComplexity = PASS_COMPLEXITY[Math.Max(0, cmbPassComplexity.SelectedIndex)];
            security.UserLockNum = Convert.ToInt32(numUserLockNum.Value);
            security.UserLockPeriod = Convert.ToInt32(numUserLockPeriod.Value);
            security.UserHistory = Convert.ToInt32(numUserHistory.Value);
            security.TimeOut = Convert.ToInt32(numTimeOut.Value);
            // Only the UserID radio is read, because the full-name radio is always its complement.
            security.IsUserIDView = rdoUserID.Checked;
            security.IsHighLevel = chkHighLevel.Checked;
            security.HighLevel = txtHighLevel.Text;
            security.IsMiddleLevel = chkMiddleLevel.Checked;
            security.MiddleLevel = txtMiddleLevel.Text;
            security.IsLowLevel = chkLowLevel.Checked;
            security.LowLevel = txtLowLevel.Text;
            security.IsAuthor = chkAuthor.Checked;
            security.Author = txtAuthor.Text;

            // An empty diff means no field differs, so nothing is written and no history is
            // recorded.
            string opelog = SecurityChangeCheck(before, security);
            if (opelog == string.Empty)
            {
                //変更なし
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            using (LogDataDb ldb = new LogDataDb())
            {
                //設定データ更新(パスワードの長さ、複雑さは別メソッド)
                if (!ldb.UpdateSecurityData(security) || !ldb.UpdatePasswardLimitData(security))
                {
                    m_msg.MessageShowDefault1(this, "セキュリティ設定の保存に失敗しました。", "セキュリティ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //パスワード履歴を保管数に合わせる
                if (security.PassHistory != before.PassHistory)
                {
                    // Trimming runs whenever the count changed in either direction; 0 clears all
                    // password history, otherwise the new count is passed on, e.g. 5→3 calls
                    // DeleteBeginNumPasswardHistory(3).
                    if (security.PassHistory == 0) ldb.DeleteAllPasswardHistory();
                    else ldb.DeleteBeginNumPasswardHistory(security.PassHistory);
                }

                //ユーザID履歴を保管数に合わせる
                if (security.UserHistory != before.UserHistory)
                {
                    // This uses the same rule as password history: 0 clears all user ID history,
                    // otherwise the new count is passed.
                    if (security.UserHistory == 0) ldb.DeleteAllUserIDHistory();
                    else ldb.DeleteBeginNumUserIDHistory(security.UserHistory);
                }

                //操作履歴
                ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "セキュリティ", "セキュリティ設定変更", opelog);
            }

            // The clone is published only after the writes, so other screens reading m_data see
            // the new settings once they are stored.
            m_data.Security = security;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセルボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 数値入力に範囲内の値を設定
        /// </summary>
        private void SetNumeric(NumericUpDown num, int value)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // the int is clamped first; with Maximum 99, a stored 120 shows as 99 and is saved as
            // 99 on OK.
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        /// <summary>
        /// 変更内容の操作履歴文
        /// </summary>
        /// <param name="before">変更前</param>
        /// <param name="after">変更後</param>
        /// <returns>変更項目(変更なしは空文字)</returns>
        private string SecurityChangeCheck(Security before, Security after)
        {
            // Concatenates one line per changed field in a fixed order; the result is both the
            // no-change test in btnOk_Click and the operation-history text.
            string log = string.Empty;

            log += ChangeText("パスワードの有効期間", before.PassPeriod, after.PassPeriod);
            log += ChangeText("パスワードの履歴", before.PassHistory, after.PassHistory);
            log += ChangeText("パスワードの長さ", before.PassNum, after.PassNum);
            log += ChangeText("パスワードの複雑さ", before.PassComplexity, after.PassComplexity);
            log += ChangeText("ユーザロック回数", before.UserLockNum, after.UserLockNum);
            log += ChangeText("ユーザロック期間", before.UserLockPeriod, after.UserLockPeriod);
            log += ChangeText("ユーザ履歴", before.UserHistory, after.UserHistory);
            log += ChangeText("操作タイムアウト", before.TimeOut, after.TimeOut);
            // The view flag is compared as its display words, so the log reads e.g. ユーザID→フルネーム
            // rather than True→False.
            log += ChangeText("電子署名の表示", before.IsUserIDView ? "ユーザID" : "フルネーム", after.IsUserIDView ? "ユーザID" : "フルネーム");
            log += ChangeText("レベル高有無", before.IsHighLevel, after.IsHighLevel);
            log += ChangeText("レベル高名称", before.HighLevel, after.HighLevel);
            log += ChangeText("レベル中有無", before.IsMiddleLevel, after.IsMiddleLevel);
            log += ChangeText("レベル中名称", before.MiddleLevel, after.MiddleLevel);
            log += ChangeText("レベル低有無", before.IsLowLevel, after.IsLowLevel);
            log += ChangeText("レベル低名称", before.LowLevel, after.LowLevel);
            log += ChangeText("作成者有無", before.IsAuthor, after.IsAuthor);
            log += ChangeText("作成者名称", before.Author, after.Author);

            return log;
        }

        /// <summary>
        /// 1項目の変更文(「項目:前→後」)
        /// </summary>
        private string ChangeText(string item, object before, object after)
        {
            // The static object.Equals compares the boxed ints, bools and strings by value, so
            // equal values give an empty string; e.g. PassPeriod 90 to 60 gives パスワードの有効期間:90→60
            // followed by CRLF.
            if (Equals(before, after)) return string.Empty;
            return item + ":" + before + "→" + after + "\r\n";
        }

        #endregion
    }
}

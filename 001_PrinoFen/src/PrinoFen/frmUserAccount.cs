/*
 * Manages user accounts in one of two modes, chosen through Type before the form loads. In Normal
 * mode it fills a grid from the cached user table m_data.PC.TbUser and copies the selected row
 * into the edit fields. From there it adds, updates, deletes or unlocks users, opening a new
 * LogDataDb for each action. In Pass mode it shows only the password panel, for the logged-in
 * user. Every write first validates its input (passwords through PasswardCheck), then writes the
 * user row, history rows and an operation-log entry, reloads TbUser from the database and redraws
 * the grid through UserListDisplay, while electronic-signature rights travel as four bits of one
 * byte, high level in bit 3 down to author in bit 0.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrinoFen.ds;

namespace PrinoFen
{
    /// <summary>
    /// ユーザ管理画面
    /// </summary>
    /// <remarks>
    /// OpenType.Normal : ユーザ一覧の表示、ユーザの追加・変更・削除・ロック解除(管理メニューのユーザ管理)。
    /// OpenType.Pass   : パスワードの有効期限切れ時のパスワード変更(ログイン画面から)。
    ///                   パスワードを変更した時だけDialogResult.OKを返す。
    /// パスワードはSecurityの長さ・複雑さ・履歴の規則に従うものだけを受け付け、
    /// パスワード履歴・ユーザID履歴はSecurityの保管数で記録する。
    /// </remarks>
    public partial class frmUserAccount : ctl.ChildForm
    {
        #region 列挙型

        /// <summary>
        /// 画面の開き方
        /// </summary>
        public enum OpenType
        {
            /// <summary>ユーザ管理</summary>
            Normal,
            /// <summary>パスワード変更(有効期限切れ)</summary>
            Pass,
        }

        #endregion

        #region 定数

        /// <summary>権限</summary>
        private static readonly string[] AUTH = { "管理者", "ユーザレベル3", "ユーザレベル2", "ユーザレベル1" };

        /// <summary>操作履歴の分類</summary>
        private const string CLASS = "ユーザ管理";

        #endregion

        #region メンバ変数

        /// <summary>画面の開き方</summary>
        private OpenType m_type = OpenType.Normal;

        #endregion

        #region プロパティ

        /// <summary>
        /// 画面の開き方
        /// </summary>
        public OpenType Type
        {
            get { return m_type; }
            // The value is read only in the Load handler, so it must be set before the form is
            // shown; changing it afterwards does not change the layout.
            set { m_type = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmUserAccount()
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
        private void frmUserAccount_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;

            // Pass mode swaps the account panel for the password panel and returns before the
            // combo box, signature columns and grid are set up, so none of the Normal-mode
            // controls are filled in this mode.
            if (m_type == OpenType.Pass)
            {
                #region パスワード変更
                pnlAccount.Visible = false;
                pnlPass.Visible = true;
                // The window is sized so that the password cancel button sits 12 pixels in from
                // the right and bottom edges of the client area.
                ClientSize = new System.Drawing.Size(btnPassCancel.Right + 12, btnPassCancel.Bottom + 12);
                Text = "パスワードの変更";
                // Enter triggers the password OK handler and Esc triggers the cancel handler.
                AcceptButton = btnPassOk;
                CancelButton = btnPassCancel;
                // A password change from this panel always applies to the logged-in user held in
                // m_data.User.
                lblPassUserID.Text = m_data.User.UserID;
                #endregion
                return;
            }

            // The combo box items are the AUTH strings, and the selection handler finds an item by
            // matching the stored authority text, so a stored value that is not in AUTH leaves no
            // item selected.
            cmbAuth.Items.AddRange(AUTH);

            #region 電子署名権限(有効なものだけ)
            Security security = m_data.Security;
            // Each disabled level has its grid column and check box hidden. SignatureGet still
            // reads every check box, so a hidden one keeps whatever Checked value it was last
            // given.
            SignatureSetting(colHighLevel, chkHighLevel, security.IsHighLevel, security.HighLevel);
            SignatureSetting(colMiddleLevel, chkMiddleLevel, security.IsMiddleLevel, security.MiddleLevel);
            SignatureSetting(colLowLevel, chkLowLevel, security.IsLowLevel, security.LowLevel);
            SignatureSetting(colAuthor, chkAuthor, security.IsAuthor, security.Author);
            #endregion

            // Starts with the logged-in user's row selected; if that ID is not in the list,
            // UserListDisplay falls back to the new-input state.
            UserListDisplay(m_data.User.UserID);
        }

        /// <summary>
        /// ユーザ一覧選択変更イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUser_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvUser.SelectedRows.Count == 0) return;

            dsLogData.ユーザ一覧Row row = SelectedUser();
            if (row == null) return;

            // Nullable columns are tested through the indexer first because the generated
            // typed-row property throws on DBNull.
            string auth = row["権限"] == DBNull.Value ? string.Empty : row.権限;
            byte esignature = row["電子署名権限"] == DBNull.Value ? (byte)0 : row.電子署名権限;

            txtUserID.Text = row.ユーザID;
            // The ID box is locked while an existing row is selected, because update, delete and
            // unlock take the ID from the selected row and not from this text box.
            txtUserID.ReadOnly = true;
            txtFullName.Text = row["フルネーム"] == DBNull.Value ? string.Empty : row.フルネーム;
            // IndexOf gives -1 for an empty or unknown authority, and setting SelectedIndex to -1
            // clears the combo box.
            cmbAuth.SelectedIndex = cmbAuth.Items.IndexOf(auth);
            txtPassward.Text = string.Empty;
            txtPasswardConfirm.Text = string.Empty;
            // For example, a stored byte of 0x0A (binary 1010) checks high level and low level and
            // leaves middle level and author unchecked.
            chkHighLevel.Checked = ((esignature >> 3) & 1) == 1;
            chkMiddleLevel.Checked = ((esignature >> 2) & 1) == 1;
            chkLowLevel.Checked = ((esignature >> 1) & 1) == 1;
            chkAuthor.Checked = (esignature & 1) == 1;

            btnAdd.Enabled = false;
            btnUpdate.Enabled = true;
            btnDelete.Enabled = true;
            // Unlock is offered only while the row's failure count has reached the lock limit.
            btnLockRelease.Enabled = IsLock(row);
        }

        /// <summary>
        /// 新規入力ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            NewInput();
        }

        /// <summary>
        /// 追加ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string userid = txtUserID.Text;

            // Checks run in this order and stop at the first failure: ID, full name, authority,
            // then the database checks for duplicate ID, reused ID and password rules.
            if (userid == string.Empty)
            {
                m_msg.MessageShowDefault1(this, "ユーザIDを入力して下さい。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txtFullName.Text == string.Empty)
            {
                m_msg.MessageShowDefault1(this, "フルネームを入力して下さい。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cmbAuth.SelectedIndex < 0)
            {
                m_msg.MessageShowDefault1(this, "権限を選択して下さい。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The database object is disposed at the end of the block, including on every early
            // return.
            using (LogDataDb ldb = new LogDataDb())
            {
                //ユーザIDの重複
                if (!ldb.UserIDCheck(userid))
                {
                    m_msg.MessageShowDefault1(this, "同じユーザIDが登録されています。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //ユーザの一意性
                if (m_data.Security.UserHistory != 0 && !ldb.UserIDHistoryCheck(userid))
                {
                    m_msg.MessageShowDefault1(this, "過去に使用したユーザIDは使用できません。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //パスワードの規則
                string strerr = PasswardCheck(ldb, userid, txtPassward.Text, txtPasswardConfirm.Text);
                // PasswardCheck returns an empty string when the password is accepted. An empty
                // password therefore passes only when PassNum is 0 or less, PassComplexity is
                // below 2, and the history check, if enabled, also passes.
                if (strerr != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, strerr, CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                UserData user = new UserData();
                user.UserID = userid;
                user.FullName = txtFullName.Text;
                user.Passward = txtPassward.Text;
                // The authority is stored as the combo box text, one of the AUTH strings.
                user.Auth = cmbAuth.Text;
                SignatureGet(user);

                // If the insert fails, nothing further is written and TbUser is not reloaded.
                if (!ldb.InsertUserData(user))
                {
                    m_msg.MessageShowDefault1(this, "ユーザの登録に失敗しました。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //ユーザID履歴・パスワード履歴
                ldb.InsertUserIDHistory(userid, m_data.Security.UserHistory);
                ldb.InsertPasswardHistory(userid, user.Passward, m_data.Security.PassHistory);

                //操作履歴
                ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, CLASS, "ユーザ追加",
                    "ユーザID:" + userid + " フルネーム:" + user.FullName + " 権限:" + user.Auth);

                // TbUser is reloaded from the database instead of being edited in place, so the
                // grid shows what was stored; UserListDisplay then reselects the new user by ID.
                m_data.PC.TbUser = ldb.ReadUserData();
            }

            UserListDisplay(userid);
        }

        /// <summary>
        /// 変更ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            dsLogData.ユーザ一覧Row row = SelectedUser();
            if (row == null) return;

            string userid = row.ユーザID;
            UserData user = new UserData();
            // updateno collects change bits: 0x04 full name, 0x10 authority, 0x100 signature
            // rights, and 0x02 together with 0x80 for password and its creation time. For example,
            // changing only the authority and the password gives 0x92, and the same bits are
            // tested later to refresh m_data.User.
            int updateno = 0;
            string detail = string.Empty;

            //フルネーム
            string fullname = row["フルネーム"] == DBNull.Value ? string.Empty : row.フルネーム;
            if (txtFullName.Text != fullname)
            {
                // Only a changed full name is written; clearing it is rejected before anything is
                // stored.
                if (txtFullName.Text == string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "フルネームを入力して下さい。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                user.FullName = txtFullName.Text;
                updateno |= 0x04;
                detail += "フルネーム:" + fullname + "→" + user.FullName + "\r\n";
            }

            //権限
            string auth = row["権限"] == DBNull.Value ? string.Empty : row.権限;
            // With no authority selected, the stored authority is left as it is.
            if (cmbAuth.SelectedIndex >= 0 && cmbAuth.Text != auth)
            {
                user.Auth = cmbAuth.Text;
                updateno |= 0x10;
                detail += "権限:" + auth + "→" + user.Auth + "\r\n";
            }

            //電子署名権限
            {
                byte esignature = row["電子署名権限"] == DBNull.Value ? (byte)0 : row.電子署名権限;
                SignatureGet(user);
                // Rebuilds the byte with the same bit layout used to display it. For example, a
                // stored 0x05 (middle level and author) with high level and author now checked
                // gives 0x09, which differs, so 0x100 is set.
                byte newsignature = (byte)((Convert.ToByte(user.IsHighLevel) << 3) + (Convert.ToByte(user.IsMiddleLevel) << 2)
                    + (Convert.ToByte(user.IsLowLevel) << 1) + Convert.ToByte(user.IsAuthor));
                if (newsignature != esignature)
                {
                    updateno |= 0x100;
                    detail += "電子署名権限変更\r\n";
                }
            }

            using (LogDataDb ldb = new LogDataDb())
            {
                //パスワード(入力した時だけ変更)
                bool ispass = txtPassward.Text != string.Empty || txtPasswardConfirm.Text != string.Empty;
                if (ispass)
                {
                    string strerr = PasswardCheck(ldb, userid, txtPassward.Text, txtPasswardConfirm.Text);
                    if (strerr != string.Empty)
                    {
                        m_msg.MessageShowDefault1(this, strerr, CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    user.Passward = txtPassward.Text;
                    user.DtCreatePass = DateTime.Now;
                    updateno |= 0x02 | 0x80;
                    detail += "パスワード変更\r\n";
                }

                // This test comes after the password step so that a password-only change still
                // counts as a change.
                if (updateno == 0)
                {
                    m_msg.MessageShowDefault1(this, "変更された項目がありません。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (!ldb.UpdateUserData(user, userid, updateno, 0))
                {
                    m_msg.MessageShowDefault1(this, "ユーザ情報の更新に失敗しました。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The password history row is written only after the user row was updated
                // successfully.
                if (ispass)
                {
                    ldb.InsertPasswardHistory(userid, user.Passward, m_data.Security.PassHistory);
                }

                //操作履歴
                ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, CLASS, "ユーザ情報変更",
                    "ユーザID:" + userid + "\r\n" + detail);

                m_data.PC.TbUser = ldb.ReadUserData();
            }

            //ログイン中のユーザ
            if (userid == m_data.User.UserID)
            {
                // When the edited user is the one logged in, the changed fields, chosen by the
                // bits in updateno, are copied into m_data.User so the session matches the
                // database.
                if ((updateno & 0x04) == 0x04) m_data.User.FullName = user.FullName;
                if ((updateno & 0x10) == 0x10) m_data.User.Auth = user.Auth;
                if ((updateno & 0x02) == 0x02)
                {
                    m_data.User.Passward = user.Passward;
                    m_data.User.DtCreatePass = user.DtCreatePass;
                }
                if ((updateno & 0x100) == 0x100)
                {
                    m_data.User.IsHighLevel = user.IsHighLevel;
                    m_data.User.IsMiddleLevel = user.IsMiddleLevel;
                    m_data.User.IsLowLevel = user.IsLowLevel;
                    m_data.User.IsAuthor = user.IsAuthor;
                }
            }

            // The edited user stays selected after the grid is rebuilt.
            UserListDisplay(userid);
        }

        /// <summary>
        /// 削除ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            dsLogData.ユーザ一覧Row row = SelectedUser();
            if (row == null) return;

            string userid = row.ユーザID;
            // No is the default button, and any answer other than Yes cancels the delete.
            if (m_msg.MessageShow(this, "ユーザID「" + userid + "」を削除しますか？", CLASS,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            using (LogDataDb ldb = new LogDataDb())
            {
                //パスワード履歴も削除される
                if (!ldb.DeleteUserData(userid))
                {
                    m_msg.MessageShowDefault1(this, "ユーザの削除に失敗しました。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //操作履歴
                ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, CLASS, "ユーザ削除", "ユーザID:" + userid);

                // The list is reloaded so the deleted user disappears from the grid.
                m_data.PC.TbUser = ldb.ReadUserData();
            }

            // After a delete, the logged-in user is reselected; if that was the deleted user, no
            // row matches and the form switches to new input.
            UserListDisplay(m_data.User.UserID);
        }

        /// <summary>
        /// ロック解除ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLockRelease_Click(object sender, EventArgs e)
        {
            dsLogData.ユーザ一覧Row row = SelectedUser();
            if (row == null) return;

            string userid = row.ユーザID;
            using (LogDataDb ldb = new LogDataDb())
            {
                if (!ldb.UpdateUserDataLockRelease(userid))
                {
                    m_msg.MessageShowDefault1(this, "ロックの解除に失敗しました。", CLASS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //操作履歴
                ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "ログイン/ログアウト", "ユーザID 「" + userid + "」ロック解除", "");

                // After the reload, IsLock re-reads the failure count, so the lock mark and the
                // unlock button follow the stored state. The log entry above is filed under a
                // login category rather than CLASS.
                m_data.PC.TbUser = ldb.ReadUserData();
            }

            UserListDisplay(userid);
        }

        /// <summary>
        /// 閉じるボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// パスワード変更ボタンイベントハンドラ(有効期限切れ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPassOk_Click(object sender, EventArgs e)
        {
            // The ID comes from the session, not from a selected row, and the handler does not
            // check the open mode.
            string userid = m_data.User.UserID;
            string passward = txtNewPassward.Text;

            using (LogDataDb ldb = new LogDataDb())
            {
                string strerr = PasswardCheck(ldb, userid, passward, txtNewPasswardConfirm.Text);
                if (strerr != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, strerr, "パスワードの変更", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only the password and its creation time are set, with the same 0x02|0x80 bits
                // that btnUpdate_Click uses for a password change.
                UserData user = new UserData();
                user.Passward = passward;
                user.DtCreatePass = DateTime.Now;

                //パスワードとパスワード作成日時
                if (!ldb.UpdateUserData(user, userid, 0x02 | 0x80, 0))
                {
                    m_msg.MessageShowDefault1(this, "パスワードの変更に失敗しました。", "パスワードの変更", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The history row is written after the update succeeds, with the retention count
                // taken from Security.
                ldb.InsertPasswardHistory(userid, passward, m_data.Security.PassHistory);

                //操作履歴
                ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "パスワードの有効期限", "パスワード変更", "");

                m_data.PC.TbUser = ldb.ReadUserData();

                // The session copy is updated so later password-expiry checks against m_data.User
                // see the new creation time.
                m_data.User.Passward = user.Passward;
                m_data.User.DtCreatePass = user.DtCreatePass;
            }

            // OK is returned only on this success path; every failure above returns early and
            // leaves the dialog open.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// パスワード変更キャンセルボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPassCancel_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that no password was changed.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ユーザ一覧表示
        /// </summary>
        /// <param name="userid">選択するユーザID(なければ新規入力)</param>
        private void UserListDisplay(string userid)
        {
            // Select() with no filter returns every row of the cached table, cast to the typed row
            // array.
            dsLogData.ユーザ一覧Row[] rows = (dsLogData.ユーザ一覧Row[])m_data.PC.TbUser.Select();
            int select = -1;

            // The handler is detached while the grid is rebuilt, so clearing and adding rows
            // cannot reload the edit fields from a half-filled grid. It is reattached before the
            // target row is selected.
            dgvUser.SelectionChanged -= dgvUser_SelectionChanged;
            dgvUser.Rows.Clear();
            for (int i = 0; i < rows.Length; i++)
            {
                byte esignature = rows[i]["電子署名権限"] == DBNull.Value ? (byte)0 : rows[i].電子署名権限;

                // The values must follow the grid column order: ID, full name, authority, the four
                // signature flags from high level to author, then the lock mark.
                dgvUser.Rows.Add(rows[i].ユーザID,
                    rows[i]["フルネーム"] == DBNull.Value ? string.Empty : rows[i].フルネーム,
                    rows[i]["権限"] == DBNull.Value ? string.Empty : rows[i].権限,
                    ((esignature >> 3) & 1) == 1,
                    ((esignature >> 2) & 1) == 1,
                    ((esignature >> 1) & 1) == 1,
                    (esignature & 1) == 1,
                    IsLock(rows[i]) ? "ロック" : string.Empty);

                // select ends as the index of the row whose ID matches, or -1 if none does.
                if (rows[i].ユーザID == userid) select = i;
            }
            // Any row the grid selected while filling is cleared, so only the chosen row ends up
            // selected.
            dgvUser.ClearSelection();
            dgvUser.SelectionChanged += dgvUser_SelectionChanged;

            if (select >= 0)
            {
                dgvUser.CurrentCell = dgvUser.Rows[select].Cells[0];
                dgvUser.Rows[select].Selected = true;
                // The handler is also called directly so the edit fields and buttons are filled
                // from the chosen row.
                dgvUser_SelectionChanged(dgvUser, EventArgs.Empty);
            }
            else
            {
                NewInput();
            }
        }

        /// <summary>
        /// 新規入力状態
        /// </summary>
        private void NewInput()
        {
            // Resets every edit field and leaves only Add enabled, so the next action can only
            // create a user.
            dgvUser.ClearSelection();
            txtUserID.Text = string.Empty;
            // The ID box becomes editable again because a new user's ID is typed in.
            txtUserID.ReadOnly = false;
            txtFullName.Text = string.Empty;
            cmbAuth.SelectedIndex = -1;
            txtPassward.Text = string.Empty;
            txtPasswardConfirm.Text = string.Empty;
            chkHighLevel.Checked = false;
            chkMiddleLevel.Checked = false;
            chkLowLevel.Checked = false;
            chkAuthor.Checked = false;

            btnAdd.Enabled = true;
            btnUpdate.Enabled = false;
            btnDelete.Enabled = false;
            btnLockRelease.Enabled = false;
        }

        /// <summary>
        /// 選択中のユーザ
        /// </summary>
        /// <returns>ユーザ一覧の行(選択なしはnull)</returns>
        private dsLogData.ユーザ一覧Row SelectedUser()
        {
            // The grid cell gives the ID, and the current row is then looked up in TbUser, so a
            // row removed from the table returns null.
            if (dgvUser.SelectedRows.Count == 0) return null;

            string userid = dgvUser.SelectedRows[0].Cells[colUserID.Index].Value.ToString();
            // Single quotes are doubled to fit the DataTable.Select filter syntax; an ID of a'b
            // becomes the literal 'a''b'.
            dsLogData.ユーザ一覧Row[] rows = (dsLogData.ユーザ一覧Row[])m_data.PC.TbUser.Select("ユーザID = '" + userid.Replace("'", "''") + "'");

            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// ロック中か
        /// </summary>
        private bool IsLock(dsLogData.ユーザ一覧Row row)
        {
            int failCount = row["入力失敗回数"] == DBNull.Value ? 0 : row.入力失敗回数;
            // A UserLockNum of 0 turns locking off. With a limit of 3, a count of 3 or more is
            // locked and a count of 2 is not; a missing count counts as 0.
            return m_data.Security.UserLockNum != 0 && failCount >= m_data.Security.UserLockNum;
        }

        /// <summary>
        /// 電子署名権限の列と選択の表示
        /// </summary>
        private void SignatureSetting(DataGridViewColumn col, CheckBox chk, bool isenable, string name)
        {
            col.Visible = isenable;
            chk.Visible = isenable;
            // An empty name keeps the designer's header and check box text.
            if (name != string.Empty)
            {
                col.HeaderText = name;
                chk.Text = name;
            }
        }

        /// <summary>
        /// 電子署名権限の取得
        /// </summary>
        private void SignatureGet(UserData user)
        {
            // Every check box is read whether or not it is visible.
            user.IsHighLevel = chkHighLevel.Checked;
            user.IsMiddleLevel = chkMiddleLevel.Checked;
            user.IsLowLevel = chkLowLevel.Checked;
            user.IsAuthor = chkAuthor.Checked;
        }

        /// <summary>
        /// パスワードの規則の確認
        /// </summary>
        /// <param name="ldb">データベース</param>
        /// <param name="userid">ユーザID</param>
        /// <param name="passward">パスワード</param>
        /// <param name="confirm">パスワード(確認)</param>
        /// <returns>エラー文(規則に合えば空文字)</returns>
        private string PasswardCheck(LogDataDb ldb, string userid, string passward, string confirm)
        {
            Security security = m_data.Security;

            // The checks run in a fixed order (match, length, complexity, history), and only the
            // first failure is returned.
            if (passward != confirm)
            {
                return "パスワードが一致しません。";
            }

            //パスワードの長さ
            if (passward.Length < security.PassNum)
            {
                return "パスワードは" + security.PassNum.ToString() + "文字以上で入力して下さい。";
            }

            //パスワードの複雑さ
            if (security.PassComplexity >= 2 && CharKindCount(passward) < security.PassComplexity)
            {
                // A complexity setting below 2 is not checked at all. With 3, a password such as
                // Abc123 passes because it has three kinds, while abc123 fails with two.
                return "パスワードは大文字英字(A～Z)、小文字英字(a～z)、数字(0～9)、" + "\r\n" +
                    "記号(!、$、#、% など)のうち" + security.PassComplexity.ToString() + "つ以上を組合わせて下さい。";
            }

            //パスワードの一意性
            if (security.PassHistory != 0 && !ldb.PasswardHistoryCheck(userid, passward))
            {
                // The history check needs the database, so it runs last, and only when a history
                // count is configured.
                return "過去に使用したパスワードは使用できません。";
            }

            return string.Empty;
        }

        /// <summary>
        /// 文字の種類の数(大文字英字、小文字英字、数字、記号)
        /// </summary>
        private int CharKindCount(string passward)
        {
            bool upper = false, lower = false, digit = false, symbol = false;

            foreach (char c in passward)
            {
                // Any character that is not an ASCII letter or digit counts as a symbol, including
                // spaces and non-ASCII letters; for example, abc!1 gives lower, symbol and digit,
                // so 3.
                if (c >= 'A' && c <= 'Z') upper = true;
                else if (c >= 'a' && c <= 'z') lower = true;
                else if (c >= '0' && c <= '9') digit = true;
                else symbol = true;
            }

            // Each flag converts to 0 or 1, so the result ranges from 0 for an empty string up to
            // 4.
            return Convert.ToInt32(upper) + Convert.ToInt32(lower) + Convert.ToInt32(digit) + Convert.ToInt32(symbol);
        }

        #endregion
    }
}

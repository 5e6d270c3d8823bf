/*
 * Shows the login dialog and checks the entered ID and password against the user table in
 * m_data.PC.TbUser, filling m_data.User on success. The user-ID combo is filled in table row
 * order, so a combo index is used directly as a row index when reading names, failure counts and
 * lockout times. A wrong password writes history, may raise the failure count and may show a lock
 * warning. UserLockCheck enables or disables input for the selected user. The dialog only closes
 * with DialogResult.OK, unless Windows is ending the session.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using PrinoFen.ds;

using PrinoFen.uc;
using PrinoFen.ctl;

namespace PrinoFen
{
    public partial class frmLogin: LoginBaseForm
    {
        #region プロパティ,クラス名

        /// <summary>
        /// Set by the caller before showing the form. AutoInput with ChkUserName and ChkPassWard
        /// prefills the fields in Load, and IsLockOut shows the lock warning in Shown.
        /// </summary>
        public bool AutoInput { set { this.m_autoInput = value; } }
        public string ChkUserName { set { this.m_chkusername = value; } }
        public string ChkPassWard { set { this.m_chkpass = value; } }
        public bool IsLockOut { set { this.m_islockout = value; } }
        #endregion
        #region メンバ変数

        private bool m_autoInput = false;

        private bool m_islockout = false;

        /// <summary>チェックユーザID</summary>
        private string m_chkusername = string.Empty;

        /// <summary>チェックユーザパス</summary>
        private string m_chkpass = string.Empty;

        /// <summary>警告文表示画面</summary>
        private frmWarnigMessage m_frm = new frmWarnigMessage();
        private bool m_systemShutdown = false;
        #endregion



        #region コンストラクタ
        public frmLogin()
        {
            InitializeComponent();
    }

        #endregion
        

        #region イベント

        /// <summary>
        /// Message 17 marks that the session is ending, after which FormClosing lets the form close
        /// without OK. Every message, including these, is passed on to the base class.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                string strerr = string.Empty;
                switch (m.Msg)
                {
                    case 17: //WM_QUERY_ENDSESSION
                        m_systemShutdown = true;
                        break;
                    case 22: //WM_ENDSESSION
                        break;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("WndProc", ex);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Loadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            // Items are added in TbUser row order, which keeps each combo index equal to the
            // matching row index used elsewhere in this class.
            ucLogin.ChangedUserID += new ucLogin.UserIDSelectedIndexChanged(ChangedUserID);

            m_msg.p_Ownerform = this;
            for (int i = 0; i < m_data.PC.TbUser.Rows.Count; i++)
            {
                ucLogin.cmbUserID.Items.Add(m_data.PC.TbUser[i].ユーザID);
            }

            // LastLogin is the combo index saved after the last successful login. If it is past
            // the end, for example 5 with three users, the first user is selected instead; with no
            // users, nothing is selected.
            int combo = PrinoFen.Properties.Settings.Default.LastLogin;

            if (combo < ucLogin.cmbUserID.Items.Count) ucLogin.cmbUserID.SelectedIndex = combo;
            else if(ucLogin.cmbUserID.Items.Count > 0) ucLogin.cmbUserID.SelectedIndex = 0;

            //ログアウトした際にコンボボックスに設定後解除
            if(m_data.User.UserID != string.Empty)
            {
                // After a logout, m_data.User still holds the previous user. Its ID is put in the
                // combo and then m_data.User is cleared, so no user counts as logged in while the
                // dialog is up.
                ucLogin.cmbUserID.Text = m_data.User.UserID;
                ucLogin.lblFullName.Text = m_data.User.FullName;

                m_data.User.UserID = string.Empty;
                m_data.User.FullName = string.Empty;
            }

            // Applied last, so the prefilled ID overrides both the saved index and the logged-out
            // user.
            if (m_autoInput)
            {
                ucLogin.cmbUserID.Text = m_chkusername;
                ucLogin.txtPassward.Text = m_chkpass;
            }
        }
        
        /// <summary>
        /// Shownイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLogin_Shown(object sender, EventArgs e)
        {
            TopMost = false;

            // With IsLockOut set, the lock warning form opens as soon as the dialog is shown.
            if (m_islockout)
            {
                m_frm.p_data = m_data; 
                m_frm.ShowDialog();
            }
        }

        private void frmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled unless btnOk_Click has set DialogResult to OK, except after
            // message 17 arrived in WndProc.
            if (!m_systemShutdown)
            {
                if (DialogResult != DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// ユーザID変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangedUserID(object sender, EventArgs e)
        {
            //ユーザー変更時にパス・フルネームの表示を切り替える
            ucLogin.txtPassward.Text = string.Empty;

            UserLockCheck();    //アカウントロック表示
        }
        /// <summary>
        /// OKボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Makes the Select filters below compare ID and password case-sensitively.
            m_data.PC.TbUser.CaseSensitive = true;

            #region ユーザID・パスワード判別

            // Single quotes are doubled because they delimit strings in the DataTable filter
            // expression. The ID is checked alone first so the two error messages can be told
            // apart.
            dsLogData.ユーザ一覧Row[] user2 = (dsLogData.ユーザ一覧Row[])m_data.PC.TbUser.Select("ユーザID = '" + ucLogin.cmbUserID.Text.Replace("'", "''") + "'");
            //ユーザーIDチェック

            if (user2.Length == 0)
            {
                m_msg.MessageShowDefault1(this, "ユーザIDが違います。", "ログイン", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;

            }
            dsLogData.ユーザ一覧Row[] user = (dsLogData.ユーザ一覧Row[])m_data.PC.TbUser.Select("ユーザID = '" + ucLogin.cmbUserID.Text.Replace("'", "''") + "' AND パスワード = '" + ucLogin.txtPassward.Text.Replace("'", "''") + "'");
            //パスワードチェック

            if (user.Length == 0)
            {
                m_msg.MessageShowDefault1(this, "パスワードが違います。", "ログイン", MessageBoxButtons.OK, MessageBoxIcon.Warning);


                UserData idData = new UserData();
                idData.UserID = ucLogin.cmbUserID.Text;

                using (LogDataDb ldb = new LogDataDb())
                {
                    //操作履歴
                    ldb.InsertOperationHistory(ucLogin.cmbUserID.Text, ucLogin.lblFullName.Text, 
                        "ログイン/ログアウト", "ログイン時パスワード間違い");

                    // With UserLockNum 0 the failure count is neither updated nor checked, so
                    // locking is off. Otherwise the count is updated and TbUser reloaded, so the
                    // test below sees the new value.
                    if (m_data.Security.UserLockNum > 0)//設定値が0以外の場合入力失敗回数を更新
                    {
                        ldb.UpdateUserDataLock(ucLogin.cmbUserID.Text, m_data.Security.UserLockNum);
                        m_data.PC.TbUser = ldb.ReadUserData();
                    }

                    // The row is found by combo index, which matches row order. With UserLockNum
                    // 3, a reloaded count of 3 or more records the lock in history and shows the
                    // warning form.
                    if ((m_data.PC.TbUser[ucLogin.cmbUserID.SelectedIndex].入力失敗回数
                            >= m_data.Security.UserLockNum) && m_data.Security.UserLockNum != 0)
                    {
                        //操作履歴
                        ldb.InsertOperationHistory(ucLogin.cmbUserID.Text, ucLogin.lblFullName.Text,
                            "ログイン/ログアウト", "ユーザロック");

                        m_frm.p_data = m_data; 
                        m_frm.p_MenuForm = p_MenuForm;
                        m_frm.ShowDialog();
                    }
                }
                //画面更新
                int index = ucLogin.cmbUserID.SelectedIndex;
                // Setting the index to -1 and back changes SelectedIndex twice, so handlers bound
                // to selection changes run again against the reloaded table.
                ucLogin.cmbUserID.SelectedIndex = -1;
                ucLogin.cmbUserID.SelectedIndex = index;

                return;
            }
            #endregion

            m_data.User.UserID = ucLogin.cmbUserID.Text;
            m_data.User.FullName = ucLogin.lblFullName.Text;
            m_data.User.Passward = ucLogin.txtPassward.Text;
            m_data.User.Auth = user[0].権限;
            m_data.User.Picture = user[0].画像番号;
            m_data.User.DtCreatePass = user[0].パスワード作成日時;

            //電子署名権限
            if (user[0]["電子署名権限"] != DBNull.Value)
            {
                // Bits of the signature authority value, from bit 3 down to bit 0, are high,
                // middle, low and author. Example: 10 (binary 1010) sets high and low and clears
                // middle and author. A null value leaves all four flags as they were.
                m_data.User.IsHighLevel = Convert.ToBoolean((user[0].電子署名権限 >> 3) & 1);
                m_data.User.IsMiddleLevel = Convert.ToBoolean((user[0].電子署名権限 >> 2) & 1);
                m_data.User.IsLowLevel = Convert.ToBoolean((user[0].電子署名権限 >> 1) & 1);
                m_data.User.IsAuthor = Convert.ToBoolean(user[0].電子署名権限 & 1);
            }

            #region 結パスワード期限

            // PassPeriod 0 disables expiry. Otherwise a password created 90 days ago with a period
            // of 90 gives today's date, and a date on or before today counts as expired.
            if (m_data.Security.PassPeriod != 0)
            {
                DateTime dt = user[0].パスワード作成日時
                              .AddDays(m_data.Security.PassPeriod);

                if (dt.Date <= DateTime.Now.Date)
                {
                    m_msg.MessageShow(this,
                        "パスワードの有効期限が切れました。" + "\r\n" +
                        "パスワードを変更して下さい。",
                        "パスワードの有効期限", MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);

                    //操作履歴
                    using (LogDataDb ldb = new LogDataDb())
                    {
                        ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName,
                           "パスワードの有効期限", "パスワードの有効期限切れ", "");
                    }


                    frmUserAccount frmua = new frmUserAccount();
                    frmua.Type = frmUserAccount.OpenType.Pass;

                    frmua.p_MenuForm = p_MenuForm;
                    frmua.p_data = m_data;

                    // If the change-password form does not return OK, login stops here, with
                    // m_data.User already filled but the dialog still open.
                    if (frmua.ShowDialog() != DialogResult.OK)
                        return;
                }
            }
            #endregion

            // Reached only with a correct password that is unexpired or was just changed. The
            // failure count is released, the login recorded and the last login time updated.
            using (LogDataDb ldb = new LogDataDb())
            {
                //ロック解除
                ldb.UpdateUserDataLockRelease(ucLogin.cmbUserID.Text);

                //操作履歴
                ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName,
                   "ログイン/ログアウト", "ログイン", "");

                // 最終ログイン日時更新
                ldb.LoginUpdate(m_data.User.UserID, m_data.User.FullName,
                    m_data.User.Auth);
            }

            try
            {
                // Saving the index is best effort; any exception is ignored and the login still
                // succeeds.
                PrinoFen.Properties.Settings.Default.LastLogin = ucLogin.cmbUserID.SelectedIndex;
                PrinoFen.Properties.Settings.Default.Save();
            }
            catch (Exception) { }

            // Setting OK is what lets FormClosing allow the close.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセルボタンイベントハンドラ（ユーザ変更後）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears the current user before closing with Cancel. The designer hides this button.
            m_data.User.UserID = string.Empty;
            m_data.User.FullName = string.Empty;
            m_data.User.Auth = string.Empty;

            m_msg.MessageShowDefault1(this, "操作ができません。再ログインしてください。",
                  "ログイン", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// アカウントロック表示
        /// </summary>
        public void UserLockCheck()
        {
            

            // Nothing changes when no user is selected (index -1).
            if (ucLogin.cmbUserID.SelectedIndex >= 0)
            {
                ucLogin.lblFullName.Text = m_data.PC.TbUser[ucLogin.cmbUserID.SelectedIndex].フルネーム;

                // The user counts as locked when the failure count has reached UserLockNum and
                // UserLockNum is not 0.
                if ((m_data.PC.TbUser[ucLogin.cmbUserID.SelectedIndex].入力失敗回数
                            >= m_data.Security.UserLockNum) && m_data.Security.UserLockNum != 0)
                {
                    #region 現在時刻と比較しロックの解除

                    if (m_data.PC.TbUser[ucLogin.cmbUserID.SelectedIndex]["ロックアウト日時"] != DBNull.Value)
                    {
                        TimeSpan span = DateTime.Now -
                            m_data.PC.TbUser[ucLogin.cmbUserID.SelectedIndex].ロックアウト日時;

                        // Elapsed minutes are truncated before comparing: with UserLockPeriod 30,
                        // 29.9 minutes gives 29 and the user stays locked, while 30.0 unlocks. A
                        // period of 0 means the lock never expires by time. On expiry, input is
                        // enabled and TbUser is reloaded.
                        if ((int)span.TotalMinutes >= m_data.Security.UserLockPeriod
                            && m_data.Security.UserLockPeriod != 0)
                        {
                            ucLogin.txtPassward.Enabled = true;

                            toolTip.RemoveAll();
                            btnOk.Enabled = true;

                            using (LogDataDb ldb = new LogDataDb())
                            {
                                m_data.PC.TbUser = ldb.ReadUserData();
                            }

                            return;
                        }
                    }
                    #region ロック時

                    // Reached when there is no lockout time or it has not expired. The password is
                    // cleared, input and OK are disabled, and a tooltip is set on the ID combo.
                    ucLogin.txtPassward.Text = string.Empty;
                    ucLogin.txtPassward.Enabled = false;
                    toolTip.SetToolTip(ucLogin.cmbUserID,
                        "このユーザはロックされています。");
                    btnOk.Enabled = false;

                    #endregion
                    #endregion

                }
                else
                {
                    #region ロック解除時

                    ucLogin.txtPassward.Enabled = true;
                    toolTip.RemoveAll();
                    btnOk.Enabled = true;

                    #endregion
                }
            }


        }

        /// <summary>
        /// ユーザーロック時に表示するフォームのロック解除の中継
        /// </summary>
        public void UserLockMessageCheck(bool isrelease)
        {
            
            // Forwards the release state to the warning form only while that form is visible;
            // otherwise the call does nothing.
            if (m_frm.Visible)//タイミングによっては
            {

                 m_frm.UserLockCheck(isrelease);
            }
        }

        #endregion

        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">Managedリソースを破棄する場合はtrue、そうでない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose rather than a
            // finalizer, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmLogin_Paint(object sender, PaintEventArgs e)
        {
            //背景上部ハーフトーン追加
            System.Drawing.Drawing2D.HatchBrush sdb 
                = new System.Drawing.Drawing2D.HatchBrush(
                System.Drawing.Drawing2D.HatchStyle.LightHorizontal
                , Color.Gray, Color.White);

            // Fills the top 260 pixels across the form width with a gray-on-white horizontal
            // hatch. A new brush is made on every paint and disposed right after.
            e.Graphics.FillRectangle(sdb, 0, 0, Width, 260);
        
            sdb.Dispose();
            
        }
    }
}

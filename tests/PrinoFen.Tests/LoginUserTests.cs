/*
 * Drives login, user management, the security setting and the version window through their own
 * forms and button handlers. Each test runs against the fixture's SQL Server with a freshly built
 * schema. Ui runs each scenario on an STA thread whose timer closes message boxes and the warning
 * form, records what they showed in m_shown, and can hand one named dialog to a callback once.
 * Login opens frmLogin the way the menu does and presses OK once per password, so a series of
 * wrong passwords fits in one call. Reflection helpers reach private fields, including those
 * declared in base classes, and private handlers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PrinoFen.Tests
{
    // ログイン・ユーザ管理・セキュリティ・バージョン情報を、frmMenu が開くのと同じに画面を開き、
    // ボタンのハンドラを呼んで SQL Server スタンドインに対して行う
    [Collection("SqlServer")]
    public class LoginUserTests
    {
        /// <summary>
        /// Public members are included as well, so Get and Click work for designer fields and for
        /// public ones.
        /// </summary>
        const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly SqlServerFixture m_sql;
        /// <summary>閉じたメッセージボックスの文と警告画面の名前</summary>
        private readonly List<string> m_shown = new List<string>();

        public LoginUserTests(SqlServerFixture sql)
        {
            m_sql = sql;
            m_sql.Reset();
            SqlConnection.ClearAllPools();
            // frmMenu.InitTableCheck と同じ：作成スレッドが IsDBTableCreate を落とすまで待つ
            LogDataDb db = new LogDataDb();
            db.IsDBTableCreate = true;
            new Thread(db.NewSqlServerDBCreate) { IsBackground = true }.Start();
            DateTime until = DateTime.Now.AddSeconds(60);
            while (db.IsDBTableCreate)
            {
                Assert.True(DateTime.Now < until, "timeout");
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Walks up the base types until the field is found. A name found in no class ends with a
        /// NullReferenceException once BaseType becomes null.
        /// </summary>
        static FieldInfo FieldOf(Type t, string name) => t.GetField(name, Inst) ?? FieldOf(t.BaseType, name);
        static object Get(object o, string name) => FieldOf(o.GetType(), name).GetValue(o);
        static void Text(object o, string name, string text) => ((Control)Get(o, name)).Text = text;
        /// <summary>
        /// Calls a handler by name with a null sender and empty EventArgs, as a click would.
        /// </summary>
        static void Click(object o, string name) => o.GetType().GetMethod(name, Inst).Invoke(o, new object[] { null, EventArgs.Empty });

        // 画面は STA のスレッドで開く。メッセージボックスと警告画面はタイマーで閉じて記録し、
        // 画面 dialog が開いたら一度だけ onDialog を呼ぶ
        void Ui(Action action, string dialog = null, Action<Form> onDialog = null)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                // The timer ticks every 100 ms on this thread's message loop, which keeps running
                // while a modal form is open.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        string name = f.GetType().Name;
                        if (name.Contains("MessageBox") || name == "frmWarnigMessage")
                        {
                            // Records the text from the message box's msgbox_text field, or only
                            // the name for the warning form.
                            m_shown.Add(name == "frmWarnigMessage" ? name : (string)Get(f, "msgbox_text"));
                            GC.SuppressFinalize(f); // mono: 所有者付きの画面のファイナライザが終了時に落ちるため
                            f.Close();
                            // Returns after closing one form, because closing changes OpenForms
                            // during the loop; the next tick handles the next form.
                            return;
                        }
                        if (name == dialog && f.Visible && onDialog != null)
                        {
                            // タイマーの外で（その中のメッセージボックスを次の Tick が閉じられるように）
                            var run = onDialog;
                            // onDialog is cleared before queueing, so later ticks never run it a
                            // second time while the dialog stays open.
                            onDialog = null;
                            // An error from the callback is stored in error and rethrown after
                            // Join.
                            f.BeginInvoke((Action)(() => { try { run(f); } catch (Exception ex) { error = ex; } }));
                            return;
                        }
                    }
                };
                timer.Start();
                try { action(); }
                catch (Exception ex) { error = error ?? ex; }
                timer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception("ui failed", error);
        }

        static frmMenu Menu(GlobalData data) => new frmMenu(data, STARTMODE.Exist, string.Empty);

        /// <summary>
        /// Writes the user and its password-history entry directly through LogDataDb, without going
        /// through the account form.
        /// </summary>
        static void AddUser(string userid, string auth, string passward, int history)
        {
            using (LogDataDb ldb = new LogDataDb())
            {
                ldb.InsertUserData(new UserData { UserID = userid, FullName = userid, Passward = passward, Auth = auth });
                ldb.InsertPasswardHistory(userid, passward, history);
            }
        }

        // frmMenu.LoginForm と同じに開き、ユーザを選んでパスワードを入れ、ログインボタン
        static frmLogin Login(frmMenu menu, GlobalData data, string userid, params string[] passwards)
        {
            // TbUser is reloaded before the form opens, so users written just before are known to
            // it.
            using (LogDataDb ldb = new LogDataDb()) data.PC.TbUser = ldb.ReadUserData();
            var login = new frmLogin { p_data = data, p_MenuForm = menu };
            login.Show();
            var uc = (uc.ucLogin)Get(login, "ucLogin");
            // IndexOf returns -1 for an unknown user, which leaves nothing selected.
            uc.cmbUserID.SelectedIndex = uc.cmbUserID.Items.IndexOf(userid);
            foreach (string passward in passwards)
            {
                uc.txtPassward.Text = passward;
                // Each password is typed and OK pressed in turn. The form is returned still open,
                // so the caller can read DialogResult and controls.
                Click(login, "btnOk_Click");
            }
            return login;
        }

        [Fact]
        public void UsersAddedInUserAccountLogInAndTheLevelDecidesTheMenus()
        {
            var menus = new List<string>();
            Ui(() =>
            {
                var data = new GlobalData();
                var menu = Menu(data);
                // Load が作るメニューの子画面（権限のメニュー制限が収集画面を見る）
                menu.m_frm = new frmMenu.ChildForm { DataRead = new frmDataRead() };
                // ユーザ管理（frmMenu のユーザ管理と同じ開き方）で二人を追加
                var account = new frmUserAccount { p_data = data, p_MenuForm = menu };
                account.Show();
                // Each pass clears the form, fills in ID, name, level and the password twice, then
                // adds the user: user1 with ユーザレベル1 and admin1 with 管理者.
                foreach (var u in new[] { new[] { "user1", "ユーザレベル1", "pass1" }, new[] { "admin1", "管理者", "adminpw" } })
                {
                    Click(account, "btnClear_Click");
                    Text(account, "txtUserID", u[0]);
                    Text(account, "txtFullName", u[0]);
                    ((ComboBox)Get(account, "cmbAuth")).SelectedItem = u[1];
                    Text(account, "txtPassward", u[2]);
                    Text(account, "txtPasswardConfirm", u[2]);
                    Click(account, "btnAdd_Click");
                }
                account.Close();
                foreach (var u in new[] { new[] { "user1", "pass1" }, new[] { "admin1", "adminpw" } })
                {
                    var login = Login(menu, data, u[0], u[1]);
                    // A DialogResult of OK marks a successful login.
                    Assert.Equal(DialogResult.OK, login.DialogResult);
                    // ログイン後に frmMenu.LoginForm が呼ぶ権限のメニュー制限
                    menu.GetType().GetMethod("UserAuthLock", Inst).Invoke(menu, null);
                    string enabled = u[0] + ":";
                    foreach (string item in new[] { "一覧", "CSV出力", "トレンドグラフ", "ユーザ管理", "セキュリティ", "終了" })
                    {
                        // Menu items are found by the field name made from the label plus
                        // ToolStripMenuItem, and only enabled items are appended to the line.
                        if (((ToolStripItem)Get(menu, item + "ToolStripMenuItem")).Enabled) enabled += " " + item;
                    }
                    menus.Add(enabled);
                }
            });
            // The level decides the menus: ユーザレベル1 keeps 一覧 and ユーザ管理, while 管理者 keeps all six.
            Assert.Equal(new[] { "user1: 一覧 ユーザ管理", "admin1: 一覧 CSV出力 トレンドグラフ ユーザ管理 セキュリティ 終了" }, menus);
            // No message box or warning may appear while adding users or logging in.
            Assert.Empty(m_shown);
        }

        [Fact]
        public void WrongPasswardsLockTheUserWithTheWarningUntilTheLockPeriodHasPassed()
        {
            AddUser("user1", "ユーザレベル1", "pass1", 0);
            bool locked = true, released = false;
            Ui(() =>
            {
                var data = new GlobalData();
                // The user is locked after 2 failures, with a lock period of 1, so the two bad
                // passwords reach the limit.
                data.Security.UserLockNum = 2;
                data.Security.UserLockPeriod = 1;
                var login = Login(Menu(data), data, "user1", "bad1", "bad2");
                // A disabled OK button shows the login is locked, so locked is expected to be
                // false.
                locked = ((Button)Get(login, "btnOk")).Enabled;
                // ロック期間（1 分）が過ぎた：ユーザを選び直すと解除され、正しいパスワードでログインできる
                m_sql.Execute("USE MD8Eth; UPDATE ユーザ一覧 SET ロックアウト日時 = '2000-01-01 00:00:00' WHERE ユーザID = 'user1'");
                // A new form and a fresh selection of the user let the release check compare
                // against the past lockout date.
                login = Login(Menu(data), data, "user1", "pass1");
                released = login.DialogResult == DialogResult.OK;
            });
            // Two wrong-password messages appear, then the warning form once the second failure
            // locks the user.
            Assert.Equal(new[] { "パスワードが違います。", "パスワードが違います。", "frmWarnigMessage" }, m_shown);
            Assert.False(locked);
            Assert.True(released);
            // The failure count must be back to 0 at the end.
            Assert.Equal(0L, Convert.ToInt64(m_sql.Scalar("USE MD8Eth; SELECT 入力失敗回数 FROM ユーザ一覧 WHERE ユーザID = 'user1'")));
        }

        [Fact]
        public void ExpiredPasswardForcesTheChangeAndRefusesShortAndReusedOnes()
        {
            AddUser("user1", "ユーザレベル1", "pass111", 3);
            // A creation date in 2000 makes the password older than the one-period limit set
            // below.
            m_sql.Execute("USE MD8Eth; UPDATE ユーザ一覧 SET パスワード作成日時 = '2000-01-01 00:00:00' WHERE ユーザID = 'user1'");
            DialogResult result = DialogResult.None;
            Ui(() =>
            {
                var data = new GlobalData();
                data.Security.PassPeriod = 1;
                data.Security.PassNum = 6;
                // New passwords need at least 6 characters and must not repeat any of the last 3.
                data.Security.PassHistory = 3;
                result = Login(Menu(data), data, "user1", "pass111").DialogResult;
            }, "frmUserAccount", change =>
            {
                foreach (string passward in new[] { "abc", "pass111", "newpass1" })
                {
                    Text(change, "txtNewPassward", passward);
                    Text(change, "txtNewPasswardConfirm", passward);
                    Click(change, "btnPassOk_Click");
                }
            });
            // The expiry notice comes first, then one message for each refused password; the
            // accepted one shows none.
            Assert.Equal(new[] { "パスワードの有効期限が切れました。\r\nパスワードを変更して下さい。",
                "パスワードは6文字以上で入力して下さい。", "過去に使用したパスワードは使用できません。" }, m_shown);
            Assert.Equal(DialogResult.OK, result);
            // The stored password column must read back as newpass1.
            Assert.Equal("newpass1", m_sql.Scalar("USE MD8Eth; SELECT パスワード FROM ユーザ一覧 WHERE ユーザID = 'user1'"));
        }

        [Fact]
        public void SecurityLockCountIsSavedAndShownWhenReopened()
        {
            decimal reopened = -1;
            Ui(() =>
            {
                var data = new GlobalData();
                var security = new frmSecurity { p_data = data, p_MenuForm = Menu(data) };
                security.Show();
                ((NumericUpDown)Get(security, "numUserLockNum")).Value = 5;
                // The lock count of 5 is saved through the OK handler.
                Click(security, "btnOk_Click");
                // 次の起動と同じに設定データから読み直して開き直す
                var db = new LogDataDb();
                db.GetALLSettingData();
                // The second form gets data read back from the database, so the 5 it shows must
                // have been saved there.
                var again = new frmSecurity { p_data = db.Data, p_MenuForm = Menu(db.Data) };
                again.Show();
                reopened = ((NumericUpDown)Get(again, "numUserLockNum")).Value;
            });
            Assert.Equal(5m, reopened);
        }

        [Fact]
        public void VersionShowsTheVersionOfTheMenuTitle()
        {
            string shown = null, title = null;
            Ui(() =>
            {
                var data = new GlobalData();
                var menu = Menu(data);
                var version = new frmVersion { p_data = data, p_MenuForm = menu };
                version.Show();
                shown = ((Label)Get(version, "lblVersion")).Text;
                // m_strversion is a private menu field, and the label must read バージョン followed by
                // it.
                title = (string)Get(menu, "m_strversion");
            });
            Assert.Equal("バージョン" + title, shown);
        }
    }
}

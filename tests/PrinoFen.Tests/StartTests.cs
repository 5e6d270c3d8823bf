/*
 * Runs the application's startup against a freshly reset database. Start builds the menu form
 * through the program's own factory on an STA thread, pumps messages until the form is enabled,
 * and lets the test read state from it; it then stops and closes the form. Private fields are read
 * by reflection. The first test starts twice over the same database, registering a receiver in
 * between, and the second checks the default collection cycle against the settings control.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrinoFen.uc;
using Xunit;

namespace PrinoFen.Tests
{
    // 起動（Program.Main と同じにメニュー画面を作り、Load・Shown を通す）を SQL Server スタンドインに対して行う
    [Collection("SqlServer")]
    public class StartTests : IClassFixture<ReceiverFixture>
    {
        /// <summary>
        /// Selects frmMenu's private instance fields.
        /// </summary>
        const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly SqlServerFixture m_sql;
        private readonly ReceiverFixture m_rcv;

        public StartTests(SqlServerFixture sql, ReceiverFixture rcv)
        {
            m_sql = sql;
            m_rcv = rcv;
            // Reset runs once per test, so the two starts inside one test share the database the
            // first one creates.
            m_sql.Reset();
            SqlConnection.ClearAllPools();
        }

        static object Field(object o, string name) => typeof(frmMenu).GetField(name, Inst).GetValue(o);

        // Main と同じにメニュー画面を作って表示し、常時監視が始まる（Shown）まで回す。終わりは確認なしで閉じる
        internal static T Start<T>(Func<frmMenu, T> look)
        {
            T result = default(T);
            Exception error = null;
            // Windows Forms needs a single-threaded apartment, so the form lives on its own STA
            // thread, which is joined before returning.
            var thread = new Thread(() =>
            {
                try
                {
                    // CreateMenu is a non-public static method of Program, reached by reflection.
                    var create = typeof(frmMenu).Assembly.GetType("PrinoFen.Program").GetMethod("CreateMenu", BindingFlags.Static | BindingFlags.NonPublic);
                    var menu = (frmMenu)create.Invoke(null, null);
                    Exception uiError = null;
                    // Exceptions raised in UI event handlers are routed here; the first one is
                    // kept and fails the wait loop.
                    Application.ThreadException += (s, e) => uiError = uiError ?? e.Exception;
                    menu.Show();
                    // Shown の終わりで画面が使えるようになる
                    DateTime until = DateTime.Now.AddSeconds(60);
                    // DoEvents lets Load and Shown run; the loop also ends if the form was
                    // disposed during startup.
                    while (!menu.Enabled && !menu.IsDisposed)
                    {
                        Assert.True(uiError == null, uiError?.ToString());
                        Assert.True(DateTime.Now < until, "Shown not reached");
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    result = look(menu);
                    if (!menu.IsDisposed)
                    {
                        menu.StopSystem();
                        // StopSystem ends monitoring before the form closes, and the private
                        // m_isRestart field is set to true by reflection before Close.
                        typeof(frmMenu).GetField("m_isRestart", Inst).SetValue(menu, true);
                        menu.Close();
                        menu.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a failed assertion, is carried back and rethrown on
                    // the test thread as the inner exception.
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception("start failed", error);
            return result;
        }

        // ツリー: PC の下の受信器と、その下の送信器の ID
        static string Tree(frmMenu menu)
        {
            var tree = (TreeView)Field(menu, "treeNetwork");
            var pc = (ExTreeNode)tree.Nodes[0];
            // Example result: PC:True A00001(010001,020002,), with the receiver ID in hex and each
            // transmitter ID as six hex digits followed by a comma.
            string text = pc.Name + ":" + (pc.PC != null);
            foreach (ExTreeNode receiver in pc.Nodes)
            {
                text += " " + receiver.Receiver.ID.ToString("X") + "(";
                foreach (ExTreeNode transmitter in receiver.Nodes)
                {
                    text += transmitter.Transmitter.ID.ToString("X6") + ",";
                }
                text += ")";
            }
            return text;
        }

        [Fact]
        public void FirstStartCreatesTheDatabaseWithDefaultsAndSecondStartOpensItWithTheReceiver()
        {
            // 空のサーバー: 新規(Normal)でデータベース・テーブル・初期設定を作り、PC のツリーまで起動する
            var first = Start(m => Tuple.Create((STARTMODE)Field(m, "m_startmode"), m.IsDisposed, Tree(m)));
            Assert.Equal(STARTMODE.Normal, first.Item1);
            Assert.False(first.Item2);
            Assert.Equal("PC:True", first.Item3);

            // 受信器を登録しておく（受信器手動登録が書くのと同じ行）
            using (var db = new LogDataDb())
            {
                db.InsertReceiverRegData(ReceiverFixture.ReceiverId, "0090C7000001", "127.0.0.1", m_rcv.Port, 0);
            }

            // 2度目: 既存(Exist)で開き、設定を読み、登録された受信器につないでその送信器までツリーにする
            var second = Start(m => Tuple.Create((STARTMODE)Field(m, "m_startmode"), m.IsDisposed, Tree(m), ((GlobalData)Field(m, "m_data")).PC.LogCycle));
            Assert.Equal(STARTMODE.Exist, second.Item1);
            Assert.False(second.Item2);
            // The second start lists the transmitters under the registered receiver.
            Assert.Equal("PC:True A00001(010001,020002,)", second.Item3);
            Assert.Equal("収集無し", second.Item4);
        }

        [Fact]
        public void DefaultCollectionCycleIsOneThePCSettingOffers()
        {
            // 初回起動で作られた収集周期を PC 設定の周期コントロールがそのまま選べる（収集スケジューラの判定する文字列）
            string cycle = Start(m => ((GlobalData)Field(m, "m_data")).PC.LogCycle);
            var uc = new ucLogCycle();
            // A value the control did not offer would not come back unchanged.
            uc.pLogCycle = cycle;
            Assert.Equal(cycle, uc.pLogCycle);
        }
    }
}

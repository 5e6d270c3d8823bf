/*
 * Drives screens that frmMenu opens while connected to the receiver program from ReceiverFixture,
 * with results read back from SQL Server. WithReceiver recreates the database, inserts default
 * rows and registers the receiver before StartTests.Start runs the body on the menu's UI thread.
 * Private handlers and fields are reached by reflection. Pump runs the message loop until a
 * condition holds or a deadline passes, and Grid flattens a DataGridView to text. WhileModal
 * starts a timer that answers message boxes and reads, then closes, a modal form while ShowDialog
 * blocks. Results are checked in grids, labels and the 収録データ table.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PrinoFen.Tests
{
    // 受信器につないだメニュー画面から開く画面の仕事（収録データ収集・一覧・メール/時計履歴・電波リトライ）を、
    // メニュー画面のハンドラから受信器・SQL Server の両スタンドインに対して行う
    [Collection("SqlServer")]
    public class ReceiverJobTests : IClassFixture<ReceiverFixture>
    {
        /// <summary>
        /// Includes both public and private members, so Get and Call can reach designer fields and
        /// event handlers.
        /// </summary>
        const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly SqlServerFixture m_sql;
        private readonly ReceiverFixture m_rcv;

        public ReceiverJobTests(SqlServerFixture sql, ReceiverFixture rcv)
        {
            m_sql = sql;
            m_rcv = rcv;
            m_sql.Reset();
            SqlConnection.ClearAllPools();
        }

        // データベースを作り、受信器を登録して（受信器手動登録が書く行）メニュー画面を起動し、look を画面のスレッドで行う
        T WithReceiver<T>(Func<frmMenu, T> look)
        {
            LogDataDbTests.CreateDatabase();
            LogDataDbTests.InsertDefaults(new GlobalData());
            using (var db = new LogDataDb())
            {
                // Uses the same ID, MAC and port the receiver program was started with, so the
                // menu connects to it.
                db.InsertReceiverRegData(ReceiverFixture.ReceiverId, "0090C7000001", "127.0.0.1", m_rcv.Port, 0);
            }
            return StartTests.Start(look);
        }

        static object Get(object o, string name) => o.GetType().GetField(name, Inst).GetValue(o);
        /// <summary>
        /// The handler receives a null sender and EventArgs.Empty.
        /// </summary>
        static void Call(object o, string handler) => o.GetType().GetMethod(handler, Inst).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Application.DoEvents processes queued messages, including timer ticks and posted
        /// callbacks, so work sent to this thread keeps moving during the wait. The method returns
        /// at the deadline even if done is still false, so Pump(() =&gt; false, n) is a plain
        /// n-second wait that keeps the messages flowing.
        /// </summary>
        static void Pump(Func<bool> done, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static string Grid(Form f, string name)
        {
            var g = (DataGridView)f.Controls.Find(name, true)[0];
            // For example, two rows of three cells become "a,b,c|d,e,f", and a null cell value
            // becomes an empty string through Convert.ToString.
            return string.Join("|", g.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))));
        }

        // モーダルの間も回るタイマーで、開いた画面 T を読めたら閉じる（メッセージボックスには answer で答える）
        static Func<string> WhileModal<T>(Func<T, string> read, DialogResult answer = DialogResult.Yes) where T : Form
        {
            string text = null;
            // A System.Windows.Forms.Timer ticks through the message loop, and a modal dialog runs
            // its own loop, so ticks keep arriving while ShowDialog blocks the caller.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Setting DialogResult on a modal form closes it with that answer. A form of
                    // type T is read until read returns non-null; a null result leaves the form
                    // open for the next tick.
                    if (f.GetType().Name == "MessageBoxForm") { GC.SuppressFinalize(f); f.DialogResult = answer; }
                    else if (f is T t && text == null && (text = read(t)) != null) t.Close();
                }
            };
            timer.Start();
            return () => text ?? "";
        }

        [Fact]
        public void ManualCollectionStoresTheSamplesOfBothTransmitters()
        {
            // 操作 > 収録データ収集 > 収集開始（確認に Yes）。収集は LogDataCollection.LogDataReadStartLAN と常時監視の通信
            string status = WithReceiver(menu =>
            {
                Call(menu, "収録データ収集ToolStripMenuItem_Click");
                var form = (frmDataRead)Get(Get(menu, "m_frm"), "DataRead");
                // Waits up to 10 s for the collection form to become visible before pressing
                // start.
                Pump(() => form.Visible, 10);
                // Because read always returns null, this timer only answers the confirmation
                // message boxes with Yes and never closes a form.
                WhileModal<Form>(f => null);
                Call(form, "btnStart_Click");
                // Waits up to 120 s for the collection to end; the extra second of pumping lets
                // messages still pending, such as grid updates, be processed.
                Pump(() => !menu.p_IsLogManualCollected, 120);
                Pump(() => false, 1);
                return Grid(form, "dgvDataRead");
            });
            // One status row per transmitter must contain 正常終了.
            Assert.Equal(2, status.Split('|').Count(r => r.Contains("正常終了")));
            // 受信器は収録周期ごとに 200 回前からの記録を持つ: 途切れずに、値と単位のまま
            foreach (var t in new[] { Tuple.Create(ReceiverFixture.Tx1, 5, "5", "℃"), Tuple.Create(ReceiverFixture.Tx2, 60, "60", "%RH") })
            {
                string where = " FROM 収録データ WHERE 送信器ID = " + t.Item1;
                int count = Convert.ToInt32(m_sql.Scalar("USE MD8Eth; SELECT COUNT(*)" + where));
                DateTime first = Convert.ToDateTime(m_sql.Scalar("USE MD8Eth; SELECT MIN(日付)" + where));
                DateTime last = Convert.ToDateTime(m_sql.Scalar("USE MD8Eth; SELECT MAX(日付)" + where));
                Assert.InRange(count, 200, 230);
                // The rows must have no gaps. For Tx1, with 5 s sampling and 200 rows, last minus
                // first must be 5 × 199 = 995 s; for Tx2 each step is 60 s.
                Assert.Equal(TimeSpan.FromSeconds(t.Item2 * (count - 1)), last - first);
                Assert.Equal(t.Item3, Convert.ToString(m_sql.Scalar("USE MD8Eth; SELECT MAX(CH1)" + where)));
                Assert.Equal(t.Item4, Convert.ToString(m_sql.Scalar("USE MD8Eth; SELECT MIN(単位1)" + where)));
            }
        }

        [Fact]
        public void CancelStopsARunningCollection()
        {
            // 収集開始のすぐ後に収集中止（確認に Yes）: 収集は中止で終わり、その後は行が増えない
            Func<object> rows = () => m_sql.Scalar("USE MD8Eth; SELECT COUNT(*) FROM 収録データ");
            var seen = WithReceiver(menu =>
            {
                Call(menu, "収録データ収集ToolStripMenuItem_Click");
                var form = (frmDataRead)Get(Get(menu, "m_frm"), "DataRead");
                Pump(() => form.Visible, 10);
                WhileModal<Form>(f => null);
                Call(form, "btnStart_Click");
                // Cancel is clicked right after start; the timer answers its confirmation with Yes
                // too.
                Call(form, "btnCancel_Click");
                Pump(() => !menu.p_IsLogManualCollected, 60);
                // The row count is taken as soon as the collection flag clears, and it must be
                // unchanged after 5 more seconds of pumping.
                object stored = rows();
                Pump(() => false, 5);
                return Tuple.Create(((Label)Get(form, "lblStatus")).Text, Grid(form, "dgvDataRead"), stored);
            });
            Assert.Equal("収録データ収集を中止しました", seen.Item1);
            Assert.Contains(",中止", seen.Item2);
            Assert.Equal(seen.Item3, rows());
        }

        [Fact]
        public void ListShowsReadingsOfBothTransmitters()
        {
            // 操作 > 一覧: 常時監視のモニタリングで読み値・単位が入る
            string grid = WithReceiver(menu =>
            {
                Call(menu, "一覧ToolStripMenuItem_Click");
                var form = (Form)Get(Get(menu, "m_frm"), "Itiran");
                string g = "";
                // Monitoring fills the grid over time, so this waits up to 60 s for 21.25, the
                // second channel of Tx2, to appear.
                Pump(() => (g = Grid(form, "dgvItiran")).Contains("21.25"), 60);
                return g;
            });
            Assert.Contains("5.0℃", grid);
            Assert.Contains("60%RH", grid);
            Assert.Contains("21.25℃", grid);
        }

        [Fact]
        public void ReadingsOfATransmitterBehindARelayArriveAfterTheRouteIsSaved()
        {
            // 20002 を 10001 の下へドラッグ（確認に OK）、10001 を中継器に変更、受信器ノードで無線経路保存、その後の一覧
            string grid = WithReceiver(menu =>
            {
                var tree = (TreeView)Get(menu, "treeNetwork");
                object routing = Get(menu, "m_tree");
                // The first node is the PC node, and its first child is the receiver; the
                // receiver's first child becomes the relay, and its second child is dragged under
                // it.
                TreeNode receiver = tree.Nodes[0].Nodes[0], relay = receiver.Nodes[0];
                WhileModal<Form>(f => null, DialogResult.OK);
                // The drop point, a little inside the relay node's bounds, is converted to screen
                // coordinates because DragEventArgs carries screen X and Y.
                Point drop = tree.PointToScreen(new Point(relay.Bounds.X + 10, relay.Bounds.Y + 5));
                var drag = new DragEventArgs(new DataObject(receiver.Nodes[1]), 0, drop.X, drop.Y, DragDropEffects.All, DragDropEffects.Move);
                routing.GetType().GetMethod("treeNetwork_DragDrop", Inst).Invoke(routing, new object[] { tree, drag });
                tree.SelectedNode = relay;
                Call(menu, "中継器に設定ToolStripMenuItem_Click");
                tree.SelectedNode = receiver;
                Call(menu, "無線経路保存ToolStripMenuItem_Click");
                Call(menu, "一覧ToolStripMenuItem_Click");
                var form = (Form)Get(Get(menu, "m_frm"), "Itiran");
                string g = "";
                Pump(() => (g = Grid(form, "dgvItiran")).Contains("21.25"), 60);
                return Describe(tree.Nodes[0]) + "|" + g;
            });
            // Describe gives PC(Receiver(10001(20002))) only when 20002 ends up nested under
            // 10001.
            Assert.StartsWith("PC(Receiver(10001(20002)))|", grid);
            Assert.Contains("21.25℃", grid);
        }

        /// <summary>
        /// Nodes with ImageIndex 2 that carry a transmitter print as the transmitter's hex ID, and
        /// all other nodes print their Name. Children follow in parentheses, separated by commas.
        /// </summary>
        static string Describe(TreeNode n) => (n is ExTreeNode x && x.Transmitter != null && n.ImageIndex == 2 ? x.Transmitter.ID.ToString("X") : n.Name) + (n.Nodes.Count > 0 ? "(" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(Describe)) + ")" : "");

        [Fact]
        public void MailAndClockHistoriesListTheReceiversRecordsNewestFirst()
        {
            // 受信器ノードの右クリック > メール履歴 / 時計履歴（モーダル）
            var texts = WithReceiver(menu =>
            {
                var tree = (TreeView)Get(menu, "treeNetwork");
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // Each timer is started before its menu command, because Call then blocks in
                // ShowDialog until the timer closes the form once its grid is not empty.
                var mail = WhileModal<frmReceiverSummaryMail>(f => Grid(f, "dgvSummary") is string g && g != "" ? g : null);
                Call(menu, "メール履歴表示ToolStripMenuItem_Click");
                var clock = WhileModal<frmReceiverSummaryClock>(f => Grid(f, "dgvSummary") is string g && g != "" ? g : null);
                Call(menu, "時計履歴ToolStripMenuItem_Click");
                return Tuple.Create(mail(), clock());
            });
            string[] mails = texts.Item1.Split('|');
            Assert.Equal(2, mails.Length);
            // Newest first: the later mail record is numbered 1 and listed before the earlier one.
            Assert.StartsWith("1,2025/04/02 13:30:15,警報メール結果,送信先2：エラーコード：0x401", mails[0]);
            Assert.Equal("2,2025/04/01 09:00:00,テストメール結果,送信先1：送信成功", mails[1]);
            Assert.Equal("1,2025/04/03 00:00:07,時計変更,変更手段：SNTP\r\n2025/04/03 00:00:07 → 2025/04/03 00:00:00", texts.Item2);
        }

        [Fact]
        public void RadioRetryScreenShowsTheReceiversCounters()
        {
            // エンジニアリングモードで Ctrl+Alt+8: 常時監視が画面の開いている間カウンタを読む
            string grid = WithReceiver(menu =>
            {
                ((GlobalData)Get(menu, "m_data")).PC.IsEngineering = true;
                // Keys.D8 together with Control and Alt is the Ctrl+Alt+8 shortcut, passed
                // straight to the KeyDown handler.
                menu.GetType().GetMethod("frmMenu_KeyDown", Inst).Invoke(menu, new object[] { menu, new KeyEventArgs(Keys.D8 | Keys.Control | Keys.Alt) });
                var form = (Form)Get(Get(menu, "m_frm"), "ElectricWaveRetry");
                string g = "";
                // Waits for the last row to end with ",12", the retry count of Tx2; Tx1 has 3.
                Pump(() => (g = Grid(form, "dgvRetry")).EndsWith(",12"), 60);
                return g;
            });
            // Replace makes the receiver column compare the same whether or not it is shown with
            // the "ID:" prefix.
            Assert.Equal("A00001,1,10001,ID:10001,3|A00001,2,20002,ID:20002,12", grid.Replace("ID:A00001", "A00001"));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PrinoFen.Tests
{
    // 設定画面の仕事（PC 設定・受信器設定・送信器設定・一括設定・手動登録・無線テスト通信）を、メニュー画面の
    // ハンドラから開いた画面の OK/書込のハンドラで、受信器・SQL Server の両スタンドインに対して行う
    [Collection("SqlServer")]
    public class SettingsJobTests : IDisposable
    {
        const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        // 受信器の IP が 127 で始まると受信器設定は書けないので、スタンドインには別のアドレスを名乗らせる（全アドレスで待つ）
        private const string Config = @"{ ""id"": ""A00001"", ""address"": ""192.0.2.10"", ""mac"": ""0090C7000001"", ""busyMs"": 200,
  ""transmitters"": [
    { ""id"": ""010001"", ""sampling"": 1, ""channels"": [ { ""unit"": 1, ""dec"": 1, ""value"": 5.0 } ] },
    { ""id"": ""020002"", ""sampling"": 4, ""channels"": [ { ""unit"": 2, ""dec"": 0, ""value"": 60 }, { ""unit"": 1, ""dec"": 2, ""value"": 21.25 } ] } ] }";
        private readonly SqlServerFixture m_sql;
        /// <summary>
        /// The name is unique for each test instance, so no two tests share a config file.
        /// </summary>
        private readonly string m_config = Path.Combine(Path.GetTempPath(), "receiver-" + Guid.NewGuid().ToString("N") + ".json");
        private readonly int m_port = ReceiverFixture.FreePort();
        private readonly Process m_rcv;

        public SettingsJobTests(SqlServerFixture sql)
        {
            m_sql = sql;
            // Pooled connections are cleared after the reset, so later opens go to the server
            // afresh.
            m_sql.Reset();
            SqlConnection.ClearAllPools();
            File.WriteAllText(m_config, Config);
            // "--udp 0" lets the system pick the search port, since none of these tests searches
            // over UDP. The config describes two transmitters: 010001 with one channel and 020002
            // with two. Later tests expect exactly these two nodes under the receiver.
            m_rcv = ReceiverFixture.Start(ReceiverFixture.Dll() + " \"" + m_config + "\" --port " + m_port + " --udp 0", "dotnet");
            // Waits up to 30 seconds for a TCP connect to succeed. The result is ignored, so a
            // receiver that never comes up only shows later as a failing read.
            Pump(() => { try { using (new TcpClient("127.0.0.1", m_port)) return true; } catch (SocketException) { return false; } }, 30);
        }

        public void Dispose()
        {
            // Some tests kill the receiver themselves, which is why HasExited is checked first.
            if (!m_rcv.HasExited) { m_rcv.Kill(); m_rcv.WaitForExit(10000); }
            File.Delete(m_config);
        }

        // データベースを作り、receiver なら受信器を登録して起動し、look を画面のスレッドで行う
        T Run<T>(bool receiver, Func<frmMenu, T> look)
        {
            LogDataDbTests.CreateDatabase();
            LogDataDbTests.InsertDefaults(new GlobalData());
            if (receiver)
            {
                using (var db = new LogDataDb()) db.InsertReceiverRegData(ReceiverFixture.ReceiverId, "0090C7000001", "127.0.0.1", m_port, 0);
            }
            return StartTests.Start(look);
        }

        /// <summary>
        /// Get reads a field, Set writes a property, and Call invokes an event handler with a null
        /// sender and EventArgs.Empty, each by name through reflection. A misspelt name fails with
        /// a NullReferenceException.
        /// </summary>
        static object Get(object o, string name) => o.GetType().GetField(name, Inst).GetValue(o);
        static void Set(object o, string name, object v) => o.GetType().GetProperty(name, Inst).SetValue(o, v);
        static void Call(object o, string handler) => o.GetType().GetMethod(handler, Inst).Invoke(o, new object[] { null, EventArgs.Empty });
        /// <summary>
        /// Reads the text of lblStatus, the status line that the tests poll to know when reads and
        /// writes have finished.
        /// </summary>
        static string Status(Form f) => ((Control)Get(f, "lblStatus")).Text;

        /// <summary>
        /// Keeps the message loop running with DoEvents every 20 ms until done returns true. It
        /// returns false once the given seconds have passed, but no caller here uses the result.
        /// </summary>
        static bool Pump(Func<bool> done, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > until) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        // モーダルの間も回るタイマー: メッセージボックスは文を messages に残して answer で閉じ、開いた画面 T に act を一度行う
        // （mono のタイマーは Tick の中では再び回らないので、act の中で出るメッセージボックスには別のタイマーで答える。
        //   画面のメソッドの中の DoEvents で回った時は act を後にする）
        static void Modal<T>(Action<T> act, List<string> messages, DialogResult answer = DialogResult.OK) where T : Form
        {
            bool done = false;
            var boxes = new System.Windows.Forms.Timer { Interval = 100 };
            boxes.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Boxes are found by type name and only while still unanswered, so each one is
                    // recorded once. Its text comes from the private msgbox_text field.
                    if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                    {
                        messages.Add((string)Get(f, "msgbox_text"));
                        // Setting DialogResult closes the box and hands answer back to the code
                        // that showed it.
                        f.DialogResult = answer;
                    }
                }
            };
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T t = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // 画面の Shown（読込・通信）の最中に回った時は待つ: 画面のメソッドが終わってから操作する
                if (t == null || done || new StackTrace().GetFrames().Any(fr => fr.GetMethod()?.DeclaringType == typeof(T))) return;
                done = true;
                timer.Stop();
                // done and timer.Stop make act run only once. If act throws, the exception goes
                // into messages with a leading "!", and the form is cancelled so that the blocked
                // modal call returns.
                try { act(t); }
                catch (Exception ex) { messages.Add("!" + ex.GetBaseException()); t.DialogResult = DialogResult.Cancel; }
            };
            // Both timers start before the caller invokes the menu handler, because that handler
            // blocks until the modal form closes.
            boxes.Start();
            timer.Start();
        }

        /// <summary>
        /// Walks child indices from the first root node. No index selects the PC node, (0) selects
        /// the first receiver, and (0, i) selects that receiver's i-th transmitter.
        /// </summary>
        static ExTreeNode Select(frmMenu menu, params int[] path)
        {
            var tree = (TreeView)Get(menu, "treeNetwork");
            TreeNode node = tree.Nodes[0];
            foreach (int i in path) node = node.Nodes[i];
            tree.SelectedNode = node;
            return (ExTreeNode)node;
        }

        // 受信器の保持レジスタ 1 個を Modbus/TCP（fn 03）で読む
        int Holding(int reference)
        {
            using (var c = new TcpClient("127.0.0.1", m_port))
            {
                var s = c.GetStream();
                // The MBAP header carries transaction 1, protocol 0 and length 6. It is followed
                // by unit 1, function 3, the big-endian reference and a register count of 1.
                s.Write(new byte[] { 0, 1, 0, 0, 0, 6, 1, 3, (byte)(reference >> 8), (byte)reference, 0, 1 }, 0, 12);
                // The reply is 9 bytes of header, function and byte count plus 2 data bytes. The
                // register value is bytes 9 and 10, high byte first.
                var b = new byte[11];
                // Loops because a single Read may return fewer bytes than were asked for.
                for (int n = 0; n < b.Length;) n += s.Read(b, n, b.Length - n);
                return b[9] << 8 | b[10];
            }
        }

        /// <summary>
        /// Reads one column of the settings row with the given item name from MD8Eth. The name is
        /// inserted into the SQL text as it is.
        /// </summary>
        string Setting(string name, string column) => Convert.ToString(m_sql.Scalar("USE MD8Eth; SELECT " + column + " FROM 設定データ WHERE 項目名称 = N'" + name + "'"));

        [Fact]
        public void PCSettingOkSavesCycleCsvFolderAndSmtpServerAndTheyComeBack()
        {
            // PC ノードの右クリック > PC設定: 収集周期・CSV 自動保存フォルダ・SMTP サーバーを変えて 設定適用
            var messages = new List<string>();
            string reopened = Run(false, menu =>
            {
                Select(menu);
                Modal<frmPCSetting>(f =>
                {
                    Set(f, "pLogCycle", "3時間");
                    Set(f, "pCsvAuto", true);
                    Set(f, "pCsvAutoPath", "/tmp/md8-csvauto");
                    Set(f, "pSmtpServer", "smtp.example.test");
                    Call(f, "btnOk_Click");
                    f.Close();
                }, messages);
                // The first handler call opens frmPCSetting for the edit. The second Modal is
                // armed before the second call, so the reopened form only has its properties read
                // back.
                Call(menu, "PC設定ToolStripMenuItem_Click");
                // 開き直すと、保存された値が画面にある
                string text = null;
                Modal<frmPCSetting>(f => { text = string.Join(",", new[] { "pLogCycle", "pCsvAutoPath", "pSmtpServer" }.Select(p => f.GetType().GetProperty(p, Inst).GetValue(f))); f.Close(); }, messages);
                Call(menu, "PC設定ToolStripMenuItem_Click");
                return text;
            });
            Assert.Contains("PCの設定を適用しました", messages);
            Assert.Equal("3時間,/tmp/md8-csvauto,smtp.example.test", reopened);
            Assert.Equal("3時間", Setting("収録データ収集周期", "設定値string"));
            Assert.Equal("/tmp/md8-csvauto", Setting("CSV自動保存パス", "設定値string"));
            Assert.Equal("smtp.example.test", Setting("SMTPサーバー名", "設定値string"));
            // 月報の時刻は 0001 年で書かれる（datetime では更新がここで止まり、後の行が保存されない）
            Assert.Equal(1, Convert.ToDateTime(m_sql.Scalar("USE MD8Eth; SELECT 設定値DateTime FROM 設定データ WHERE 項目名称 = N'月報自動出力時間'")).Year);
        }

        [Fact]
        public void PCSettingRefusesAMalformedSenderAddress()
        {
            var messages = new List<string>();
            Run(false, menu =>
            {
                Select(menu);
                Modal<frmPCSetting>(f => { Set(f, "pSmtpServer", "smtp.example.test"); Set(f, "pFromAddress", "pc@@example"); Call(f, "btnOk_Click"); f.Close(); }, messages);
                Call(menu, "PC設定ToolStripMenuItem_Click");
                return 0;
            });
            // Only the sender address is malformed, so the single message must be the format
            // error. The SMTP server name still being empty in the database shows that nothing was
            // saved.
            Assert.Equal(new[] { "送信元電子メールアドレスの入力形式が正しくありません。" }, messages);
            Assert.Equal("", Setting("SMTPサーバー名", "設定値string"));
        }

        [Fact]
        public void ReceiverSettingWritesNameAndAlarmAddressReadsThemBackAndRelabelsTheNode()
        {
            // 受信器ノード > 受信器設定: 受信器名に PC の名称を適用し、警報メールの送信先 1 を入れて 設定適用。
            // 書いた後のメニュー画面は受信器の IP（192.0.2.10）につなぎ直すので、読み戻しは画面と同じ ReceiverDataRead で 127.0.0.1 から行う
            var messages = new List<string>();
            string tag = Run(true, menu =>
            {
                var node = Select(menu, 0);
                var pc = ((GlobalData)Get(menu, "m_data")).PC;
                // PC 設定で受信器名称を RCV8 にした後（PCSettingComplete が表と受信器データに入れる）
                pc.TbRcv.Select("受信器ID = '" + ReceiverFixture.ReceiverId + "'")[0]["受信器名称"] = "RCV8";
                node.Receiver.Name = "RCV8";
                Modal<frmReceiverSetting>(f =>
                {
                    // Waits for the form's own read of the receiver to finish before any control
                    // is touched.
                    Pump(() => Status(f) == "設定取得完了", 60);
                    Call(f, "btnNameWrite_Click");
                    ((CheckBox)Get(f, "chkEnable1")).Checked = true;
                    ((Control)Get(f, "txtaddress1")).Text = "alarm8@example.test";
                    Call(f, "btnOk_Click");
                    f.Close();
                }, messages);
                Call(menu, "受信器設定ToolStripMenuItem_Click");
                return (string)node.Tag;
            });
            Assert.Contains("受信器の設定を適用しました", messages);
            // The node tag is the receiver ID and its name on two lines.
            Assert.Equal("A00001\nRCV8", tag);
            var com = new ComMDTCPIP("127.0.0.1", m_port) { ID = ReceiverFixture.ReceiverId, pRetryCount = 3, pTimeOut = 10 };
            var read = new ReceiverData();
            Assert.Equal("", com.ReceiverDataRead(new PCData(), read));
            Assert.Equal("RCV8,True,alarm8@example.test", read.Name + "," + read.Mails[0].IsSendAddress + "," + read.Mails[0].SendAddress);
        }

        [Fact]
        public void ReceiverSettingRefusesALoopbackAddress()
        {
            var messages = new List<string>();
            string ip = Run(true, menu =>
            {
                Select(menu, 0);
                Modal<frmReceiverSetting>(f =>
                {
                    Pump(() => Status(f) == "設定取得完了", 60);
                    Set(f, "pIP", "127.0.0.5");
                    Call(f, "btnOk_Click");
                    Call(f, "btnCancel_Click");
                }, messages);
                Call(menu, "受信器設定ToolStripMenuItem_Click");
                return "";
            });
            Assert.StartsWith("127で始まるIPアドレスは、ループバックアドレス用に予約されているため設定できません。", Assert.Single(messages));
            // Holding register 6000 is the first half of the listening IP. It still holds 192 and
            // 0 as its high and low bytes (49152), so no address was written.
            Assert.Equal(192 << 8 | 0, Holding(6000));
        }

        [Fact]
        public void ReceiverSettingThatCannotBeWrittenKeepsTheRegisteredAddress()
        {
            // 読込の後に受信器が止まると 設定適用 は書けない: 書けなかった IP は登録に入らず、履歴も残らない
            var messages = new List<string>();
            Run(true, menu =>
            {
                Select(menu, 0);
                Modal<frmReceiverSetting>(f =>
                {
                    Pump(() => Status(f) == "設定取得完了", 60);
                    // The receiver is killed only after the form's read has finished, so it is
                    // just the write that fails.
                    m_rcv.Kill();
                    m_rcv.WaitForExit(10000);
                    Set(f, "pIP", "192.0.2.20");
                    Call(f, "btnOk_Click");
                    f.Close();
                }, messages);
                Call(menu, "受信器設定ToolStripMenuItem_Click");
                return 0;
            });
            Assert.Contains(messages, m => m.StartsWith("受信器設定値書き込みに失敗しました。"));
            Assert.Equal("127.0.0.1", Convert.ToString(m_sql.Scalar("USE MD8Eth; SELECT IPアドレス FROM 受信器登録情報")));
            Assert.Equal(0, Convert.ToInt32(m_sql.Scalar("USE MD8Eth; SELECT COUNT(*) FROM 操作履歴 WHERE 操作内容 = N'受信器設定変更'")));
        }

        [Fact]
        public void TransmitterSettingWritesThresholdAndIntervalThatReadBack()
        {
            // 送信器ノード > 送信器設定: CH1 上限警報と収録間隔を変えて 設定書込、値を消してから 設定読込
            var messages = new List<string>();
            string read = Run(true, menu =>
            {
                Select(menu, 0, 0);
                string text = null;
                Modal<frmTransmitterSetting>(f =>
                {
                    Pump(() => Status(f) == "読込完了", 60);
                    var ch = (ucCH)Get(f, "ucCH1");
                    var sampling = (ComboBox)Get(f, "cmbSampling");
                    ch.chkHi.Checked = true;
                    ch.txtHi.Text = "30.0";
                    sampling.Text = "1min";
                    Call(f, "btnWrite_Click");
                    Pump(() => Status(f) == "書込完了", 60);
                    // The fields are changed after the write, so they show the written values
                    // again only if the read really overwrites them.
                    ch.txtHi.Text = "0.0";
                    sampling.Text = "5sec";
                    Call(f, "btnRead_Click");
                    Pump(() => Status(f) == "読込完了", 60);
                    text = ch.chkHi.Checked + "," + ch.txtHi.Text + "," + sampling.Text;
                    Call(f, "btnCancel_Click");
                }, messages, DialogResult.Yes);
                Call(menu, "送信器設定ToolStripMenuItem_Click");
                return text;
            });
            Assert.Equal("True,30.0,1min", read);
            // 操作履歴の行は変えた収録間隔と CH1 上限警報を挙げる（変更前の控えが収録周期・CH データを画面の送信器と共有すると載らなかった）
            string detail = (string)Assert.Single(new LogDataDb().ReadOpHistory().Select("操作内容 = '送信器ID：「10001」 設定変更'"))["詳細情報"];
            Assert.Matches("収録間隔：\\S+ → 1min", detail);
            Assert.Contains("CH1上限警報：無効 → 有効", detail);
        }

        [Fact]
        public void TransmitterSettingRefusesAnUpperLimitBelowTheLowerOne()
        {
            var messages = new List<string>();
            string status = Run(true, menu =>
            {
                Select(menu, 0, 0);
                string s = null;
                Modal<frmTransmitterSetting>(f =>
                {
                    Pump(() => Status(f) == "読込完了", 60);
                    var ch = (ucCH)Get(f, "ucCH1");
                    ch.chkHi.Checked = true; ch.txtHi.Text = "10.0";
                    ch.chkLow.Checked = true; ch.txtLow.Text = "20.0";
                    Call(f, "btnWrite_Click");
                    s = Status(f);
                    Call(f, "btnCancel_Click");
                }, messages);
                Call(menu, "送信器設定ToolStripMenuItem_Click");
                return s;
            });
            // Validation stops before any write. The only message is the CH1 contradiction, and
            // the status stays at 読込完了 from the load.
            Assert.Equal(new[] { "CH1の設定警報値に矛盾があります\n" }, messages);
            Assert.Equal("読込完了", status);
        }

        // エンジニアリングモードの 送信器一括設定: 全送信器にチェックし、設定画面で edit してから書き、一括設定の状態を返す
        static string BulkSetting(frmMenu menu, Action<frmTransmitterSetting> edit, List<string> messages)
        {
            ((GlobalData)Get(menu, "m_data")).PC.IsEngineering = true;
            Select(menu, 0);
            string done = null;
            Modal<frmTransmitterSettingAll>(all =>
            {
                // Column 0 is the check box column, and every row is checked.
                foreach (DataGridViewRow row in ((DataGridView)Get(all, "dgvTransmitterItiran")).Rows) row.Cells[0].Value = true;
                // Armed here, before btnSetting_Click opens the setting form, so that edit and the
                // write run inside that form.
                Modal<frmTransmitterSetting>(f => { edit(f); Call(f, "btnWrite_Click"); }, messages, DialogResult.Yes);
                Call(all, "btnSetting_Click");
                // This status, read after btnSetting_Click returns, is the result the bulk tests
                // compare.
                done = Status(all);
                all.Close();
            }, messages, DialogResult.Yes);
            Call(menu, "送信器一括設定ToolStripMenuItem_Click");
            return done;
        }

        [Fact]
        public void BulkSettingWritesTheIntervalToTheCheckedTransmitters()
        {
            // エンジニアリングモードの 送信器一括設定: 2 台に収録間隔 1min を書き、送信器設定で読む
            var messages = new List<string>();
            string read = Run(true, menu =>
            {
                // The result starts with the bulk status, and the interval read back from each
                // transmitter is appended, giving 設定完了,1min,1min.
                string text = BulkSetting(menu, f => ((ComboBox)Get(f, "cmbSampling")).Text = "1min", messages);
                foreach (int i in new[] { 0, 1 })
                {
                    Select(menu, 0, i);
                    Modal<frmTransmitterSetting>(f => { Pump(() => Status(f) == "読込完了", 60); text += "," + ((ComboBox)Get(f, "cmbSampling")).Text; Call(f, "btnCancel_Click"); }, messages);
                    Call(menu, "送信器設定ToolStripMenuItem_Click");
                }
                return text;
            });
            Assert.Equal("設定完了,1min,1min", read);
        }

        [Fact]
        public void BulkSettingToAStoppedReceiverEndsAsACommunicationError()
        {
            // 受信器が止まっていると一括設定は書けない: 「設定完了」ではなく「通信エラー」
            var messages = new List<string>();
            // edit kills the receiver, so the bulk write that follows meets a stopped receiver.
            string done = Run(true, menu => BulkSetting(menu, f => { m_rcv.Kill(); m_rcv.WaitForExit(10000); }, messages));
            Assert.Equal("通信エラー", done);
        }

        [Fact]
        public void ManualRegistrationAddsAReceiverThatConnectsAndATransmitterOnIt()
        {
            // PC ノード > 受信器手動登録（ID・IP・ポート）、その受信器ノード > 送信器手動登録（ID）
            var messages = new List<string>();
            string tree = Run(false, menu =>
            {
                Select(menu);
                Modal<frmReceiverReg>(f =>
                {
                    ((Control)Get(f, "txtID")).Text = "A00001";
                    ((uc.ucIPText)Get(f, "ucIP")).IPAddress = "127.0.0.1";
                    ((Control)Get(f, "txtPort")).Text = m_port.ToString();
                    Call(f, "btnOk_Click");
                    // Cancel is needed only if OK left the form open.
                    if (f.Visible) Call(f, "btnCancel_Click");
                }, messages);
                Call(menu, "受信器手動登録ToolStripMenuItem_Click");
                var tv = (TreeView)Get(menu, "treeNetwork");
                // Waits until the new receiver node is connected and shows the config's two
                // transmitters.
                Pump(() => tv.Nodes[0].Nodes.Count == 1 && ((ExTreeNode)tv.Nodes[0].Nodes[0]).Receiver.IsConn && tv.Nodes[0].Nodes[0].Nodes.Count == 2, 60);
                Select(menu, 0);
                Modal<frmTransmitterManualReg>(f => { ((Control)Get(f, "txtID")).Text = "030003"; Call(f, "btnReg_Click"); Call(f, "btnCancel_Click"); }, messages);
                Call(menu, "送信器登録ToolStripMenuItem_Click");
                Pump(() => tv.Nodes[0].Nodes[0].Nodes.Count == 3, 30);
                var rcv = (ExTreeNode)tv.Nodes[0].Nodes[0];
                // IDs are formatted as hex: A00001 for the receiver and six digits for each
                // transmitter.
                return rcv.Receiver.ID.ToString("X") + ":" + rcv.Receiver.IsConn + ":" + string.Join(",", rcv.Nodes.Cast<ExTreeNode>().Select(n => n.Transmitter.ID.ToString("X6")));
            });
            Assert.Equal("A00001:True:010001,020002,030003", tree);
        }

        [Fact]
        public void RadioTestShowsTheResultAndItsCancelSendsTheCancelTrigger()
        {
            // 送信器ノード > 無線テスト通信: 通信完了まで待って閉じる（キャンセルボタン）と、受信器にキャンセル指令が行く
            var messages = new List<string>();
            string status = Run(true, menu =>
            {
                Select(menu, 0, 1);
                string s = null;
                // Allows up to 120 seconds for the radio test to finish before pressing the cancel
                // button.
                Modal<frmManualCom>(f => { Pump(() => Status(f) == "通信完了", 120); s = Status(f); Call(f, "btnCancel_Click"); }, messages);
                Call(menu, "無線テスト通信ToolStripMenuItem1_Click");
                return s;
            });
            Assert.Equal("通信完了", status);
            // Holding register 250 is the cancel register. After the cancel button, it must hold
            // the value of TriggerNo.SendTest.
            Assert.Equal((int)ComData.TriggerNo.SendTest, Holding(250));
        }
    }
}

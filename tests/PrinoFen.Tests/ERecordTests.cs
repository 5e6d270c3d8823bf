/*
 * Runs the electronic record flow against a database that each test instance resets, creates and
 * fills with defaults. The first test creates a daily graph record from a small bitmap through
 * GraphDataOutPut and finds it by type and month. It reads the stored bytes back into a file, has
 * frmEsignature's private ReadGraphData load it, then updates the record as a signature does and
 * checks it stays in the same month. The second test shows frmPasswardCheck on an STA thread,
 * drives it with a form timer and checks that a wrong password is refused and logged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PrinoFen.Tests
{
    // 電子記録・署名: 日報グラフのプレビューからの作成（ReportFunction.GraphDataOutPut → FileBinaryUpdate）と、
    // 一覧から開くときの読み出し（FileRead → ReadGraphData）、署名前のパスワード確認
    [Collection("SqlServer")]
    public class ERecordTests
    {
        /// <summary>
        /// Each test instance gets its own work folder, used both by GraphDataOutPut and for the
        /// file written back for opening.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "erecord-" + Guid.NewGuid().ToString("N"));

        public ERecordTests(SqlServerFixture sql)
        {
            sql.Reset();
            SqlConnection.ClearAllPools();
            LogDataDbTests.CreateDatabase();
            LogDataDbTests.InsertDefaults(new GlobalData());
        }

        [Fact]
        public void DailyGraphRecordIsStoredUnderItsMonthAndOpensToTheSameGraphAndData()
        {
            var bmp = new Bitmap(8, 8);
            // One red pixel marks the bitmap so the graph read back can be shown to hold the same
            // image.
            bmp.SetPixel(3, 4, Color.Red);
            var graph = new GraphData { StartDate = new DateTime(2026, 3, 5), BmpGraph = bmp };
            var report = new ReportData { p_ReportType = 0, CreateDateTime = new DateTime(2026, 3, 5), p_Title = "冷蔵庫日報" };
            var user = new UserData { UserID = "u1", FullName = "検査者", Comment = "作成" };
            // frmGraphPreview.toolbtnCreate_Click と同じ呼び方（画面なし: メッセージと履歴は出さない）
            new ReportFunction().GraphDataOutPut(null, m_dir, "temp.csv", new[] { graph }, new Security(), user, report, 1, "グループ1", false);

            // frmEsignature の一覧: 日報(種別 0)の 2026 年 3 月の下に、連番 01 の名前で
            var db = new LogDataDb();
            // Single requires exactly one record of daily type 0 in that year and month.
            DataRow row = db.FileInfoMonthRead(0, 2026, 3).Rows.Cast<DataRow>().Single();
            string name = (string)row["ファイル名"];
            // The expected name carries the group number, the graph's start date and serial 01.
            // The work file itself must not be left in the folder.
            Assert.Equal("M_G01_D_G_20260305_01_0.mdes", name);
            Assert.False(File.Exists(Path.Combine(m_dir, name)));

            // 開く（frmEsignature.OpenGraphDataFile）: 読み出したファイルを ReadGraphData が作業フォルダで復号して読む。
            // 2 回目からの起動では CreateFolder は呼ばれないので、作業フォルダは読み込んだ PC 設定のまま
            byte[] data = null;
            // FileRead fills the array passed by ref with the stored content, which is written to
            // a file for opening.
            db.FileRead(name, ref data);
            string enc = Path.Combine(m_dir, "open.mdes");
            File.WriteAllBytes(enc, data);
            var graphs = new List<GraphData>();
            var rpt = new ReportData();
            var form = new frmEsignature { p_data = new GlobalData() };
            // ReadGraphData is private and reached by reflection. It must return true, fill rpt
            // and graphs, and put the creator's full name after a comma in the first signature
            // entry.
            Assert.True((bool)typeof(frmEsignature).GetMethod("ReadGraphData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { graphs, rpt, enc, true }));
            Assert.Equal("冷蔵庫日報", rpt.p_Title);
            Assert.Equal(Color.Red.ToArgb(), graphs.Single().BmpGraph.GetPixel(3, 4).ToArgb());
            Assert.Contains(",検査者", graphs[0].Esignature[0]);
            // 署名の追加（frmGraphPreview.InsertSingnature）は種別と年月日を 0 で渡して内容を更新する: 同じ月の一覧に残る
            db.FileBinaryUpdate(name, 1, DateTime.Now, 0, 0, 0, 0, 0, 0, enc);
            // Even with zeros passed for type and date, the record is still listed once under its
            // original month.
            Assert.Equal(name, (string)db.FileInfoMonthRead(0, 2026, 3).Rows.Cast<DataRow>().Single()["ファイル名"]);
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndRecorded()
        {
            // frmGraphPreview.btnESingnature_Click の確認: 違うパスワードでは OK にならず、操作履歴に残る
            var data = new GlobalData();
            data.User = new UserData { UserID = "sig1", FullName = "署名者", Passward = "right-1" };
            using (var db = new LogDataDb())
            {
                // The user is registered and the user table is read into the PC settings that the
                // check form receives through p_data.
                Assert.True(db.InsertUserData(data.User));
                data.PC.TbUser = db.ReadUserData();
            }
            DialogResult result = DialogResult.None;
            // The dialog runs on its own STA thread with its own message loop, and the test waits
            // up to 60 seconds for that thread.
            var th = new Thread(() =>
            {
                var form = new frmPasswardCheck { Title = "電子署名", p_data = data };
                // Every 100 ms the timer first answers any open message box with OK. On the first
                // tick with the form visible, it types the wrong password and queues the OK click.
                // On a later tick it closes the form.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f.GetType().Name == "MessageBoxForm") { GC.SuppressFinalize(f); f.DialogResult = DialogResult.OK; return; }
                    }
                    if (!form.Visible) return;
                    if (form.Tag == null)
                    {
                        form.Tag = 1;
                        ((TextBox)typeof(frmPasswardCheck).GetField("txtPassward", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = "wrong";
                        // タイマーの外で押す（メッセージボックスの間もこのタイマーが回るように）
                        form.BeginInvoke((MethodInvoker)(() => typeof(frmPasswardCheck).GetMethod("btnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty })));
                    }
                    else form.Close();
                };
                timer.Start();
                result = form.ShowDialog();
                timer.Stop();
            });
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
            Assert.True(th.Join(60000));
            // The dialog must end with a result other than OK, and the operation history must hold
            // a wrong-password entry for this user ID.
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Contains(new LogDataDb().ReadOpHistory().Rows.Cast<DataRow>(), r => r["ユーザID"].Equals("sig1") && Convert.ToString(r["操作内容"]) == "電子署名時パスワード間違い");
        }
    }
}

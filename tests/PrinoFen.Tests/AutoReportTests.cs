using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PrinoFen.Tests
{
    // 日報の定期自動出力（StartSystem が始める WatchReportCreate）を、起動したメニュー画面で行う
    [Collection("SqlServer")]
    public class AutoReportTests
    {
        private class FormContext : SynchronizationContext
        {
            private readonly Control m_form;
            public FormContext(Control form) { m_form = form; }
            public override void Post(SendOrPostCallback d, object state) { m_form.BeginInvoke(d, state); }
        }

        public AutoReportTests(SqlServerFixture sql)
        {
            sql.Reset();
            SqlConnection.ClearAllPools();
        }

        [Fact]
        public void FirstScheduledDailyReportPrintsTheGroupGraphToThePdfPrinter()
        {
            // 初回起動でデータベースを作り、グループ1の送信器に前日の収録データを入れる
            StartTests.Start(m => 0);
            new LogDataDb().InsertTransmitterData(new int[] { 0x010001 });
            using (var cn = new SqlConnection(SqlServerFixture.ConnectionString + ";Initial Catalog=MD8Eth"))
            {
                cn.Open();
                var cmd = new SqlCommand("INSERT INTO [収録データ] ([送信器ID],[日付],[CH1],[単位1],[収録間隔]) VALUES (65537,@dt,@c1,N'℃',600)", cn);
                cmd.Parameters.Add("@dt", SqlDbType.DateTime);
                cmd.Parameters.Add("@c1", SqlDbType.Real);
                for (int k = 0; k < 6; k++)
                {
                    cmd.Parameters["@dt"].Value = DateTime.Today.AddDays(-1).AddHours(k);
                    cmd.Parameters["@c1"].Value = 20f + k;
                    cmd.ExecuteNonQuery();
                }
            }

            // 2度目の起動: 日報の時刻を今に、グループ1の日報を PDF 出力に。最初の自動出力でグラフが PDF プリンタへ出る
            string dir = Path.Combine(Path.GetTempPath(), "autoreport-" + Guid.NewGuid().ToString("N"));
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                bool printed = StartTests.Start(m =>
                {
                    // mono の WindowsFormsSynchronizationContext は最初の UI スレッド（前の起動の、終わったスレッド）へ送るので、
                    // この画面のスレッドへ送るものにして、バックアップ復元の後と同じに止めて始め直す
                    SynchronizationContext.SetSynchronizationContext(new FormContext(m));
                    m.StopSystem();
                    m.StartSystem();
                    var data = (GlobalData)typeof(frmMenu).GetField("m_data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m);
                    data.PC.IsAutoReport = true;
                    data.PC.IsFomat2 = false;
                    data.PC.IsFomat3 = false;
                    data.PC.PDFPath = dir;
                    data.Group[0].Report[0].IsDayMonthReport = true;
                    data.Group[0].Report[0].IsAutoPDF = true;
                    DateTime until = DateTime.Now.AddSeconds(60);
                    while (!output.ToString().Contains("PDF出力処理終了") && DateTime.Now < until)
                    {
                        data.PC.dtAutoDayReport = data.PC.BaseTime;
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    return output.ToString().Contains("PDF出力処理終了");
                });
                Assert.True(printed, output.ToString());
            }
            finally
            {
                Console.SetOut(console);
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
    }
}

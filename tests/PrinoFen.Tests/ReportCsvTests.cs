/*
 * Builds a fresh database for each test and fills it with two transmitters' readings over two
 * days. It then calls the report, graph and CSV routines the way the screens call them, and checks
 * the text they produce. CreateData must run first in each database test, because it creates the
 * tables and rows the reads depend on. The CSV tests go through WriteCsv, which writes a temporary
 * file and reads it back. The last test needs no database and checks the value-to-text rule the
 * CSV output uses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace PrinoFen.Tests
{
    // 日報・CSV出力の仕事を、画面と同じ呼び方（ReportFunction.ReadReportData、frmCsvExport.WriteCSV）で行う
    [Collection("SqlServer")]
    public class ReportCsvTests
    {
        /// <summary>
        /// One instance is shared by every class in the SqlServer collection; this class only
        /// restarts it.
        /// </summary>
        private readonly SqlServerFixture m_sql;

        public ReportCsvTests(SqlServerFixture sql)
        {
            m_sql = sql;
            // Restarts the server on an emptied data folder, so each test begins with no database;
            // ClearAllPools then drops any pooled connections that belonged to the previous server
            // process.
            m_sql.Reset();
            SqlConnection.ClearAllPools();
        }

        // frmMenu.InitTableCheck と同じに表を作り、送信器 2 台（温度 0x010001、温湿度 0x020002）の 2 日分を入れる。
        // 2026/12/12 の 1 時台: 温度 4.0..4.5、湿度 50..55、湿湿度計の温度 21.2..21.7。12/13 は +2 / +20 / +1。12/12 01:30 の温度は未接続 (32771)
        private static void CreateData()
        {
            LogDataDb db = new LogDataDb();
            // NewSqlServerDBCreate runs on its own thread, so the flag is set first and then
            // polled every 10 ms until it turns false; waiting more than 60 seconds fails the
            // test.
            db.IsDBTableCreate = true;
            new Thread(db.NewSqlServerDBCreate) { IsBackground = true }.Start();
            DateTime until = DateTime.Now.AddSeconds(60);
            while (db.IsDBTableCreate)
            {
                Assert.True(DateTime.Now < until, "timeout");
                Thread.Sleep(10);
            }
            // Registers the two transmitters whose settings ReadTransmitterData returns in the
            // tests below.
            db.InsertTransmitterData(new int[] { 0x010001, 0x020002 });
            using (var cn = new SqlConnection(SqlServerFixture.ConnectionString + ";Initial Catalog=MD8Eth"))
            {
                cn.Open();
                // One parameterised command is reused for all 24 inserts (2 days × 6 times × 2
                // transmitters); only the parameter values change between ExecuteNonQuery calls.
                var cmd = new SqlCommand("INSERT INTO [収録データ] ([送信器ID],[日付],[CH1],[単位1],[CH2],[単位2],[収録間隔]) VALUES (@id,@dt,@c1,@u1,@c2,@u2,600)", cn);
                cmd.Parameters.Add("@id", SqlDbType.Int); cmd.Parameters.Add("@dt", SqlDbType.DateTime);
                cmd.Parameters.Add("@c1", SqlDbType.Real); cmd.Parameters.Add("@u1", SqlDbType.NVarChar, 20);
                cmd.Parameters.Add("@c2", SqlDbType.Real); cmd.Parameters.Add("@u2", SqlDbType.NVarChar, 20);
                for (int d = 0; d < 2; d++)
                {
                    for (int k = 0; k < 6; k++)
                    {
                        // k = 0..5 gives minutes 00 to 50 of the 1 o'clock hour; d = 1 moves the
                        // same times to the next day.
                        cmd.Parameters["@dt"].Value = new DateTime(2026, 12, 12, 1, 10 * k, 0).AddDays(d);
                        cmd.Parameters["@id"].Value = 0x010001;
                        // Temperature example: d = 1, k = 5 gives 4.0 + 2 + 0.5 = 6.5. The single
                        // 32771 is the first day's 1:30 reading (d = 0, k = 3).
                        cmd.Parameters["@c1"].Value = (d == 0 && k == 3) ? 32771f : (float)(4.0 + 2 * d + 0.1 * k);
                        cmd.Parameters["@u1"].Value = "℃"; cmd.Parameters["@c2"].Value = DBNull.Value; cmd.Parameters["@u2"].Value = DBNull.Value;
                        cmd.ExecuteNonQuery();
                        cmd.Parameters["@id"].Value = 0x020002;
                        // Humidity is 50 + k on the first day and 70 + k on the second; the second
                        // channel is 21.2 + 0.1k, plus 1 on the second day.
                        cmd.Parameters["@c1"].Value = (float)(50 + 20 * d + k); cmd.Parameters["@u1"].Value = "%RH";
                        cmd.Parameters["@c2"].Value = (float)(21.2 + d + 0.1 * k); cmd.Parameters["@u2"].Value = "℃";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        private static ReportData Daily()
        {
            // Daily report of group 1 with 24 rows; StartDayTime keeps its default unless a test
            // sets it.
            return new ReportData { GroupNo = 1, p_ReportType = 0, p_ReportFomat = 1, p_ReportRowCount = 24 };
        }

        [Fact]
        public void DailyReportHasHourlyAndDayFiguresOfItsDayOnly()
        {
            CreateData();
            LogDataDb db = new LogDataDb();
            PCData pc = new PCData();
            pc.TbTrn = db.ReadTransmitterData();
            string err = string.Empty;
            // Reads the first day only: the end argument is the following midnight.
            var trans = new ReportFunction().ReadReportData(Daily(), pc, new DateTime(2026, 12, 12), new DateTime(2026, 12, 13), 1, pc.TbTrn, ref err);

            Assert.Equal(string.Empty, err);
            Assert.Equal(2, trans.Count);
            CHData t = trans.Find(x => x.ID == 0x010001).GetChs()[0];
            // 未接続 (32771) は最大・最小・平均から除かれ、欠損に数えられる。翌日の値は入らない
            Assert.Equal(new[] { "4.5", "4.0", "4.2" }, new[] { t.LogMaxValue, t.LogMinValue, t.LogAveValue });
            // Row 1 holds the 1 o'clock hour; row 2 has no readings, so its maximum is an empty
            // string.
            Assert.Equal(new[] { "4.5", "4.0" }, new[] { t.Report[1].Max, t.Report[1].Min });
            Assert.Equal(string.Empty, t.Report[2].Max);
            CHData[] th = trans.Find(x => x.ID == 0x020002).GetChs();
            // Humidity 50..55 averages 52.5 and is shown without decimals as 53; the second
            // channel 21.2..21.7 averages 21.45 and is shown as 21.5.
            Assert.Equal(new[] { "55", "50", "53" }, new[] { th[0].LogMaxValue, th[0].LogMinValue, th[0].LogAveValue });
            Assert.Equal(new[] { "21.7", "21.2", "21.5" }, new[] { th[1].Report[1].Max, th[1].Report[1].Min, th[1].Report[1].Ave });
        }

        [Fact]
        public void DailyReportFromItsBaseHourDatesTheEmptyHoursByTheirRow()
        {
            // 日報の基準時刻 1 時: 行 j は 1 + j 時。データのない 2 時台と翌日 0 時台の行もその日時になる
            CreateData();
            PCData pc = new PCData();
            pc.TbTrn = new LogDataDb().ReadTransmitterData();
            string err = string.Empty;
            ReportData rpt = Daily();
            // Moves row 0 to 1 o'clock, so the 24 rows run past midnight into the next day.
            rpt.StartDayTime = 1;
            var trans = new ReportFunction().ReadReportData(rpt, pc, new DateTime(2026, 12, 12), new DateTime(2026, 12, 13), 1, pc.TbTrn, ref err);

            ReportCHData[] rows = trans.Find(x => x.ID == 0x010001).GetChs()[0].Report;
            // Row 23 is 1 + 23 = 24 o'clock, which becomes 0:00 of the following day.
            Assert.Equal(new[] { new DateTime(2026, 12, 12, 1, 0, 0), new DateTime(2026, 12, 12, 2, 0, 0), new DateTime(2026, 12, 13, 0, 0, 0) },
                new[] { rows[0].p_DateTime, rows[1].p_DateTime, rows[23].p_DateTime });
        }

        [Fact]
        public void MonthlyReportPutsEachDayInItsRow()
        {
            CreateData();
            LogDataDb db = new LogDataDb();
            PCData pc = new PCData();
            pc.TbTrn = db.ReadTransmitterData();
            string err = string.Empty;
            ReportData rpt = Daily();
            // Type 1 with 31 rows and StartDayTime 1 gives a monthly report whose row 0 is day 1;
            // the period runs up to the first day of the next month.
            rpt.p_ReportType = 1;
            rpt.p_ReportRowCount = 31;
            rpt.StartDayTime = 1;
            var trans = new ReportFunction().ReadReportData(rpt, pc, new DateTime(2026, 12, 1), new DateTime(2027, 1, 1), 1, pc.TbTrn, ref err);

            CHData t = trans.Find(x => x.ID == 0x010001).GetChs()[0];
            // 行 j は StartDayTime + j 日。12 日 = 行 11、13 日 = 行 12
            Assert.Equal(new[] { "4.5", "4.0" }, new[] { t.Report[11].Max, t.Report[11].Min });
            // The second day's temperatures 6.0..6.5 land in the next row, and the month maximum
            // of 6.5 comes from that day.
            Assert.Equal(new[] { "6.5", "6.0" }, new[] { t.Report[12].Max, t.Report[12].Min });
            Assert.Equal("6.5", t.LogMaxValue);
        }

        [Fact]
        public void ReportGraphOfANewDatabaseScalesItsAxesToTheData()
        {
            // 日報/月報のグラフ形式（frmReport と同じ呼び方）。初期設定のグループ帳票は自動範囲（0～0 の固定範囲では線が描かれない）
            CreateData();
            LogDataDb db = new LogDataDb();
            // Loads the settings created with the new database, including the first group's first
            // report definition passed below.
            db.GetALLSettingData();
            PCData pc = db.Data.PC;
            pc.TbTrn = db.ReadTransmitterData();
            string err = string.Empty;
            GraphData graph = new ReportFunction().ReadGraphData(Daily(), pc, new DateTime(2026, 12, 12), new DateTime(2026, 12, 13), 1, pc.TbTrn, db.Data.Group[0].Report[0], pc.TbUnit, ref err);

            Assert.Equal(2, graph.GetTransmitterData().Length);
            // Both axes are expected on automatic range, which the default report setting must
            // provide.
            Assert.True(graph.AutoRange1);
            Assert.True(graph.AutoRange2);
        }

        [Fact]
        public void TrendGraphSettingsWithoutPreviousValuesOpenOnTheirDefaults()
        {
            // 前回値が無いとき、設定画面は期間を復元しない（開始日時 0001/01/01 は日付の選択範囲外で Load が止まった）
            CreateData();
            // A fresh database has no saved trend-graph setting, so IsData is false and the screen
            // keeps its defaults.
            Assert.False(new LogDataDb().ReadGraphData().IsData);
        }

        // CSV出力と同じに frmCsvExport.WriteCSV で書き、行を読み返す
        static string[] WriteCsv(GlobalData data, DataTable[] dt, TransmitterData[] trans)
        {
            // A unique temporary file name keeps repeated runs from reading each other's output.
            string path = Path.Combine(Path.GetTempPath(), "csvtest-" + Guid.NewGuid().ToString("N") + ".csv");
            using (frmCsvExport frm = new frmCsvExport())
            {
                frm.p_data = data;
                // WriteCSV returns an error text, and an empty string means success; the form is
                // disposed before the file is read.
                Assert.Equal(string.Empty, frm.WriteCSV(path, dt, trans, data.PC, false));
            }
            // Reads the file back as Shift_JIS and then deletes it.
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS"));
            File.Delete(path);
            return lines;
        }

        [Fact]
        public void CsvExportWritesThePeriodWithEachChannelsDecimalsAndNoDataMark()
        {
            CreateData();
            LogDataDb db = new LogDataDb();
            GlobalData data = new GlobalData();
            data.PC.TbTrn = db.ReadTransmitterData();
            var trans = new[] { new TransmitterData { ID = 0x010001 }, new TransmitterData { ID = 0x020002 } };
            // Sets the decimal places per channel: 1 and 0 for the temperature transmitter; the
            // next line sets 0 and 1 for the humidity transmitter.
            db.UpdateTransmitterData(data.PC.TbTrn, 0x010001, 1, 0);
            db.UpdateTransmitterData(data.PC.TbTrn, 0x020002, 0, 1);
            string err = string.Empty;
            // First day only, up to 23:59:59, so none of the second day's rows may appear.
            DataTable[] dt = db.LogDataPeriodAllExtractEx(new DateTime(2026, 12, 12), new DateTime(2026, 12, 12, 23, 59, 59), trans, ref err);
            string[] lines = WriteCsv(data, dt, trans);

            Assert.Equal("10001,,1", lines[1]);
            Assert.Equal("2026/12/12 01:00:00,4.0,℃,,", lines[3]);
            Assert.Equal("2026/12/12 01:30:00,---,℃,,", lines[6]);
            Assert.Equal("2026/12/12 01:50:00,55,%RH,21.7,℃", lines[18]);
            Assert.Equal(20, lines.Length);
        }

        [Fact]
        public void SplitKeepsTheTransmittersDecimalsForTheCsv()
        {
            // 収録データファイルの分割: frmExport と同じに 12/12 までを削除し、全送信器の件数を更新して読み直す
            CreateData();
            GlobalData data = new GlobalData();
            data.PC.TbTrn = new LogDataDb().ReadTransmitterData();
            // Gives the humidity transmitter 0 and 2 decimals, which must still be there after the
            // split.
            new LogDataDb().UpdateTransmitterData(data.PC.TbTrn, 0x020002, 0, 2);
            var trans = new[] { new TransmitterData { ID = 0x020002 } };
            var dbthread = new ThreadDB();
            // Deletes this transmitter's readings up to the end of the first day, leaving its six
            // second-day rows.
            dbthread.LogDataDeleteThread(new DateTime(2026, 12, 12, 23, 59, 59), trans[0], data.PC);
            dbthread.UpdateAllTransmitterNumUnitThread(data.PC);
            data.PC.TbTrn = dbthread.ReadTransmitterDataThread();

            // The ID 0x020002 is concatenated into the filter as its decimal value, 131074.
            var row = data.PC.TbTrn.Select("送信器ID = " + 0x020002)[0];
            // Expects 6 remaining readings, with the decimals 0 and 2 unchanged.
            Assert.Equal("6,0,2", row["収録データ数"] + "," + row["小数点位置1"] + "," + row["小数点位置2"]);
            string err = string.Empty;
            DataTable[] dt = new LogDataDb().LogDataPeriodAllExtractEx(new DateTime(2026, 12, 13), new DateTime(2026, 12, 13, 23, 59, 59), trans, ref err);
            string[] lines = WriteCsv(data, dt, trans);
            // The second day's 1:00 row: 50 + 20 = 70 with no decimals, and 21.2 + 1 = 22.2
            // written with two decimals as 22.20.
            Assert.Contains("2026/12/13 01:00:00,70,%RH,22.20,℃", lines);
        }

        [Fact]
        public void MeasuredValueTextFollowsDecimalsAndStatusCodes()
        {
            frmCsvExport frm = new frmCsvExport();
            // Values print with exactly the given number of decimals, so 5 with one decimal
            // becomes 5.0.
            Assert.Equal("21.25", frm.DBParametersChange(21.25f, 2));
            Assert.Equal("60", frm.DBParametersChange(60f, 0));
            Assert.Equal("5.0", frm.DBParametersChange(5f, 1));
            // Status codes are replaced by fixed marks whatever the decimals argument is.
            Assert.Equal("---", frm.DBParametersChange(32771f, 1));
            Assert.Equal("↑↑↑", frm.DBParametersChange(32767f, 1));
            Assert.Equal("↓↓↓", frm.DBParametersChange(32769f, 1));
            Assert.Equal("ERR", frm.DBParametersChange(32765f, 1));
        }
    }
}

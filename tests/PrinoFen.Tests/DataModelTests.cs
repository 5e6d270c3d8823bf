/*
 * Checks data-model rules that other code relies on. Clone must give a transmitter its own Status,
 * and CloneDeep must copy a graph's transmitters into new objects. A file encrypted with
 * clsCommonKey must decrypt only with the same key string. The arrays that callers index by
 * position must be allocated at construction. GlobalData.Dispose must empty the receivers while
 * keeping the graphic, SQL Server version and FTP extract time.
 */
using System.IO;
using Xunit;

namespace PrinoFen.Tests
{
    // データモデルの規則（ポーリング前後の状態比較、グラフの複製、ファイル暗号化、呼び出し側が添字で使う既定値）
    public class DataModelTests
    {
        [Fact]
        public void ClonedTransmitterHasItsOwnStatus()
        {
            var transmitter = new TransmitterData();
            // Changes to the original's Status after Clone must not show in the copy, or a
            // before-and-after comparison would see no difference.
            TransmitterData before = transmitter.Clone();
            transmitter.Status.IsWarning = true;
            transmitter.Status.dtLog = new System.DateTime(2024, 1, 1);
            Assert.False(before.Status.IsWarning);
            Assert.NotEqual(transmitter.Status.dtLog, before.Status.dtLog);
        }

        [Fact]
        public void GraphWithTransmittersIsDeepCopied()
        {
            var graph = new GraphData();
            graph.SetTransmitterData(new[] { new TransmitterData { Name = "子機1" } });
            GraphData copy = clsClone.CloneDeep(graph);
            Assert.NotNull(copy);
            Assert.Equal("子機1", copy.GetTransmitterData()[0].Name);
            // NotSame proves the transmitter was copied rather than shared between the two graphs.
            Assert.NotSame(graph.GetTransmitterData()[0], copy.GetTransmitterData()[0]);
        }

        [Fact]
        public void EncryptedFileComesBackOnlyWithItsKey()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string src = Path.Combine(dir, "route.csv"), enc = Path.Combine(dir, "route.routemd8"), dec = Path.Combine(dir, "out.csv");
                File.WriteAllText(src, "*10A,20B\r\n");
                var key = new clsCommonKey();
                // The encrypted bytes must differ from the source. A different key makes
                // DecryptFile return false and write no output, while the same key restores the
                // exact text including CRLF.
                key.EncryptFile(src, enc, "KEY_PLACEHOLDER_");
                Assert.NotEqual(File.ReadAllBytes(src), File.ReadAllBytes(enc));

                Assert.False(key.DecryptFile(enc, dec, "YOUR_FILE_KEY"));
                Assert.False(File.Exists(dec));
                Assert.True(key.DecryptFile(enc, dec, "KEY_PLACEHOLDER_"));
                Assert.Equal("*10A,20B\r\n", File.ReadAllText(dec));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ArraysThatCallersIndexAreAllocated()
        {
            var receiver = new ReceiverData();
            // Callers index these arrays directly, so their lengths are fixed at construction.
            // Twelve matches the twelve groups that data.Group[11] reaches.
            Assert.Equal(5, receiver.Mails.Length);
            Assert.Equal(12, receiver.Mails[4].IsGroup.Length);
            Assert.Equal(12, receiver.GroupName.Length);
            Assert.Equal(5, receiver.IpFiltering.Length);
            Assert.Equal(5, receiver.IsMACFiltering.Length);
            Assert.Equal(2, new TransmitterData().GetChs().Length);
            // The report type starts at 255 and a warning record's ChNum at 32771, not at zero.
            Assert.Equal(255, new ReportData().p_ReportType);
            Assert.Equal(32771, new BufferData.WarningData().ChNum);
            var data = new GlobalData();
            Assert.NotNull(data.Group[11].Report[1]);
            Assert.NotNull(data.PC.Mails[4]);
        }

        [Fact]
        public void DisposeKeepsGraphicAndFtpTimes()
        {
            var data = new GlobalData { SQLserverVersion = "SQL Server 2019", DtFTPOpExtractTime = new System.DateTime(2024, 1, 1) };
            data.Graphic[0].GraphicName = "画面1";
            data.Receiver = new[] { new ReceiverData() };
            data.Dispose();
            Assert.Equal("画面1", data.Graphic[0].GraphicName);
            Assert.Equal("SQL Server 2019", data.SQLserverVersion);
            Assert.Equal(new System.DateTime(2024, 1, 1), data.DtFTPOpExtractTime);
            // After Dispose the receiver array is empty rather than null.
            Assert.Empty(data.Receiver);
        }
    }
}

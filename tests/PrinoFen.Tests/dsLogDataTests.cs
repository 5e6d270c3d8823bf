/*
 * Checks that the generated typed tables keep their typed classes through Select and Copy, so the
 * casts that callers make do not fail.
 */
using PrinoFen.ds;
using Xunit;

namespace PrinoFen.Tests
{
    // 型付きテーブル：呼び出し側が頼るキャスト（Select() の結果、Copy() の結果）
    public class dsLogDataTests
    {
        [Fact]
        public void SelectReturnsTypedRowsEvenWhenNothingMatches()
        {
            var tbl = new dsLogData.送信器設定DataTable();
            var row = tbl.New送信器設定Row();
            row.送信器ID = 5;
            row.グループ番号 = 2;
            tbl.Add送信器設定Row(row);

            // frmPCSetting.cs などと同じ、文字列で書いた ID の条件
            var rows = (dsLogData.送信器設定Row[])tbl.Select("送信器ID  = '5'");
            Assert.Equal((byte)2, Assert.Single(rows).グループ番号);
            Assert.Empty((dsLogData.送信器設定Row[])tbl.Select("送信器ID = '6'"));
        }

        [Fact]
        public void CopyKeepsTheTypedTableAndRows()
        {
            var tbl = new dsLogData.受信器設定DataTable();
            var row = tbl.New受信器設定Row();
            row.受信器ID = 0x10;
            row.受信器名称 = "一階";
            tbl.Add受信器設定Row(row);

            // frmPCSetting.cs:416 と同じキャスト
            var copy = (dsLogData.受信器設定DataTable)tbl.Copy();
            copy[0].受信器名称 = "二階";
            Assert.Equal("一階", tbl[0].受信器名称);
            // 0x10 is 16, the value used in the filter.
            Assert.Equal("二階", ((dsLogData.受信器設定Row[])copy.Select("受信器ID = 16"))[0].受信器名称);
        }
    }
}

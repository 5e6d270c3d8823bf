/*
 * Pins down clsCulc's rules: rounding up moves away from zero and rounding down toward it for both
 * signs, and half adjust takes .5 away from zero.
 */
using ZensaNex;
using Xunit;

namespace PrinoFen.Tests
{
    // 数値の丸め（帳票・グラフの値の表示が頼る規則）
    public class CulcTests
    {
        [Fact]
        public void RoundingGoesAwayFromOrTowardZeroOnBothSides()
        {
            var culc = new clsCulc();
            Assert.Equal(1.24, culc.ToRoundUp(1.231, 2), 10);
            Assert.Equal(-1.24, culc.ToRoundUp(-1.231, 2), 10);
            Assert.Equal(1300, culc.ToRoundUp(1234, 2), 10);
            Assert.Equal(-1.23, culc.ToRoundDown(-1.239, 2), 10);
            Assert.Equal(3, culc.ToHalfAdjust(2.5, 0), 10);
            Assert.Equal(-3, culc.ToHalfAdjust(-2.5, 0), 10);
        }

        [Fact]
        public void ShiftJisLengthCountsDoubleByteCharactersTwice()
        {
            // In Shift_JIS, "ab" counts 2 bytes and the two kanji count 4, giving 6.
            Assert.Equal(6, new clsCulc().LenB("ab受信"));
        }
    }
}

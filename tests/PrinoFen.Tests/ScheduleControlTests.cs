/*
 * Checks that the cycle controls of the basic settings screen hand back exactly the strings they
 * are given, so a value the schedulers test for survives a round trip through the UI.
 */
using PrinoFen;
using PrinoFen.uc;
using Xunit;

namespace PrinoFen.Tests
{
    // 基本設定画面の周期コントロールが、自動収集・一覧画面データメール・自動バックアップの
    // スケジューラが判定する文字列をそのまま受け渡すこと
    public class ScheduleControlTests
    {
        [Fact]
        public void CycleControlsCarryTheValuesTheSchedulersTestFor()
        {
            var log = new ucLogCycle();
            // LogDataCollection.LogAutoCollectionTrigger / frmMenu.WatchAutoLogCollect
            foreach (var s in new[] { "収集無し", "リピート", "3時間", "1日", "1ヶ月" })
            {
                log.pLogCycle = s;
                Assert.Equal(s, log.pLogCycle);
            }
            // PCData.LogDay の初期値 0 ("00") でも frmPCSetting.SetPC の Convert.ToInt32 が通る日付になる
            log.pLogDay = "00";
            // The day control turns 00 into 01, the lowest day, while 31 is kept as given.
            Assert.Equal("01", log.pLogDay);
            log.pLogDay = "31";
            Assert.Equal("31", log.pLogDay);

            var backup = new ucBackUpTime();
            // frmMenu.BackUpTrigger
            foreach (var s in new[] { "無効", "1日", "1ヶ月" })
            {
                backup.pBackup = s;
                Assert.Equal(s, backup.pBackup);
            }

            var mail = new ucCSVMailCycle();
            // frmMenu の一覧画面データメール送信
            foreach (var s in new[] { "送信しない", "送信周期", "1日" })
            {
                mail.pMonitorMail = s;
                Assert.Equal(s, mail.pMonitorMail);
            }
            // The monitor mail time is an integer and round-trips unchanged.
            mail.pMonitorTime = 3;
            Assert.Equal(3, mail.pMonitorTime);
        }
    }
}

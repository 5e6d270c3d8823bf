/*
 * Shows a busy indicator on a WinForms label: StartWatch resets the dot count and starts a
 * UI-thread timer, each Tick rewrites Text as ProgressText followed by a growing run of dots, and
 * StopWatch halts the timer without touching Text. The timer is created in the constructor and
 * released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 処理中表示用Label
    /// StartWatchで一定間隔ごとにProgressTextの後ろへ「.」を1つずつ（ProgressNum個まで）付けて表示する。
    /// StopWatchで止める（表示は呼び出し側が設定したTextのまま）。
    /// </summary>
    public class ExLabel : Label
    {
        private Timer m_timer;
        private int m_count = 0;

        private string m_progressText = string.Empty;
        [Category("オリジナル"), DefaultValue(""), Description("処理中に表示する文字列")]
        public string ProgressText
        {
            get { return m_progressText; }
            set { m_progressText = value ?? string.Empty; }
        }

        private int m_progressNum = 10;
        [Category("オリジナル"), DefaultValue(10), Description("処理中に付ける「.」の最大数")]
        public int ProgressNum
        {
            get { return m_progressNum; }
            set { m_progressNum = value; }
        }

        public ExLabel()
        {
            m_timer = new Timer();
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        /// <summary>
        /// 処理中表示の開始
        /// </summary>
        /// <param name="interval">更新間隔(ms)</param>
        public void StartWatch(int interval)
        {
            // Stopping first lets StartWatch be called again while running; the new interval takes
            // effect and the count restarts, so the next tick shows one dot.
            m_timer.Stop();
            m_count = 0;
            // Timer.Interval rejects values below 1 with ArgumentOutOfRangeException, so interval
            // must be at least 1 ms.
            m_timer.Interval = interval;
            m_timer.Start();
        }

        /// <summary>
        /// 処理中表示の停止
        /// </summary>
        public void StopWatch()
        {
            m_timer.Stop();
            m_count = 0;
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            // 0～ProgressNum個の「.」を繰り返す
            m_count = (m_count >= m_progressNum) ? 0 : m_count + 1;
            // With ProgressNum 3, successive ticks show 1, 2, 3, 0, 1… dots; a zero or negative
            // ProgressNum keeps the count at 0, so only ProgressText appears.
            this.Text = m_progressText + new string('.', m_count);
        }

        protected override void Dispose(bool disposing)
        {
            // m_timer is set to null after disposal, so a second Dispose call skips the timer.
            if (disposing && m_timer != null)
            {
                m_timer.Stop();
                m_timer.Dispose();
                m_timer = null;
            }
            base.Dispose(disposing);
        }
    }
}

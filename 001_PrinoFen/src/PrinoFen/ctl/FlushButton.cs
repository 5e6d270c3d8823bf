/*
 * A button that blinks between two colour pairs while started. FlushStart begins an async loop
 * that wakes every 100 ms and, on every seventh wake, swaps between FlushColor/TextColor and
 * OffColor/TextOffColor if Blink is set, optionally beeping when switching on. FlushStop clears
 * the flags the loop polls, so the loop ends at its next wake and restores TextColor. m_FlushMode
 * holds the current phase across ticks and across a stop and restart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PrinoFen.ctl
{
    public class FlushButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// Checked on every toggle, so turning it off while running freezes the colours at the
        /// current phase while the loop keeps waking.
        /// </summary>
        private bool m_Blink = false;
        [Category("Flush"),
         Description("点滅するかどうか"),
         DefaultValue(false)]
        public bool Blink
        {
            get
            {
                return m_Blink;
            }
            set
            {
                m_Blink = value;
                //点滅設定変更時の再描画
                if (this.IsHandleCreated && this.Visible)
                {
                    Invalidate();
                }
            }
        }

        private bool m_Sound = false;
        [Category("Sound"),
         Description("点滅時の音のON/OFF"),
         DefaultValue(false)]
        public bool Sound
        {
            get
            {
                return m_Sound;
            }
            set
            {
                m_Sound = value;
            }
        }


        private Color m_FlushColor = Color.GreenYellow;

        /// <summary>
        ///点灯時の色
        /// </summary>
        [Category("Flush"),
         Description("点滅時の色"),
         DefaultValue(typeof(Color), "GreenYellow")]
        public Color FlushColor
        {
            get
            {
                return m_FlushColor;
            }
            set
            {
                m_FlushColor = value;
            }
        }

        private Color m_offColor = Color.Black;
        /// <summary>
        /// 消灯時の色
        /// </summary>
        [Category("Flush"),
         Description("点滅Offの色"),
         DefaultValue(typeof(Color), "Black")]
        public Color OffColor
        {
            get
            {
                return m_offColor;
            }
            set
            {
                m_offColor = value;
            }
        }


        private Color m_TextColor = Color.Black;

        /// <summary>
        ///点灯時の色
        /// </summary>
        [Category("Flush"),
         Description("点滅時の色"),
         DefaultValue(typeof(Color), "Black")]
        public Color TextColor
        {
            get
            {
                return m_TextColor;
            }
            set
            {
                m_TextColor = value;
            }
        }

        private Color m_TextOffColor = Color.Black;
        /// <summary>
        /// 消灯時文字色
        /// </summary>
        [Category("Flush"),
         Description("点滅Offの色"),
         DefaultValue(typeof(Color), "Black")]
        public Color TextOffColor
        {
            get
            {
                return m_TextOffColor;
            }
            set
            {
                m_TextOffColor = value;
            }
        }

        private int m_interval = 100;
        /// <summary>
        /// タイマー間隔(mSec)
        /// </summary>
        [Category("Flush"),
         Description("時間間隔(mSec)"),
         DefaultValue(100)]
        public int Interval
        {
            get
            {
                return m_interval;
            }
            set
            {
                m_interval = value;
            }
        }

        public FlushButton()
            : base() // assures base constructor is called
        {
        }
        /// <summary>
        /// Polled by FlushTask before and after each wait; clearing it is how FlushStop ends the
        /// loop.
        /// </summary>
        private bool m_isflush = true;

        private bool m_isStart;
        /// <summary>
        /// Current phase, true once the on colours are painted. It is not reset by stop or start,
        /// so a restart continues from the last phase.
        /// </summary>
        private bool m_FlushMode;

        public void FlushStart()
        {
            // Keeps a second loop from starting while one is marked as running.
            if (m_isStart) return;
            m_isStart = true;
            m_isflush = true;
            // The loop starts on the calling thread and resumes there after each wait, so
            // BackColor and ForeColor are set on the UI thread.
            FlushTask();
        }

        public void FlushStop()
        {
            // Only the text colour is reset here; the back colour keeps whichever phase was last
            // painted. The loop ends at its next wake, up to 100 ms later, and then sets TextColor
            // again.
            this.ForeColor = TextColor;
            m_isflush = false;
            m_isStart = false;
        }

        private async void FlushTask()
        {
            // Counts 100 ms waits. The check at the top sees 7 after seven waits, so with Blink on
            // the colours swap about every 700 ms and a full on/off cycle takes about 1.4 s.
            int _count = 0;
            while (m_isflush)
            {
                if (_count >= 7)
                {
                    _count = 0;
                    if (Blink)
                    {
                        if (m_FlushMode)
                        {
                            this.BackColor = OffColor;
                            this.ForeColor = TextOffColor;
                            m_FlushMode = false;
                        }
                        else
                        {
                            this.BackColor = FlushColor;
                            this.ForeColor = TextColor;
                                // The beep is awaited, so when Sound is on each switch to the on
                                // colours stretches that phase by about 400 ms.
                                if (m_Sound)
                                {
                                    await Task.Run(() => Console.Beep(2500, 400));
                                }
                            m_FlushMode = true;
                        }
                    }
                }
                // Re-checked after a possible beep so a FlushStop during the beep ends the loop
                // without another wait.
                if (!m_isflush) break;
                _count++;
                await Task.Delay(100);
            }
            this.ForeColor = TextColor;
        }
        /// <summary>
        /// 点滅機能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnTimer(object sender, System.EventArgs e)
        {
            if (Blink)
            {
                if (m_FlushMode)
                {
                    this.BackColor = OffColor;
                    this.ForeColor = TextOffColor;
                    m_FlushMode = false;
                }
                else
                {
                    this.BackColor = FlushColor;
                    this.ForeColor = TextColor;
                    if (m_Sound)
                    {
                        Console.Beep(2500, 400);
                    }

                    m_FlushMode = true;
                }
            }
            await Task.Delay(10);
        }
    }
}

/*
 * Fills the hour and minute lists with zero-padded strings. A selection change in either list is
 * passed on as one SelectedChanged event. Callers read and set cmbHour and cmbMin directly.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen.uc
{
    /// <summary>
    /// 時刻（時・分）選択
    /// cmbHourは"00"～"23"、cmbMinは"00"～"59"。どちらかの選択が変わるとSelectedChangedを発生する。
    /// </summary>
    public partial class ucTime : UserControl
    {
        public delegate void SelectedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// 時または分の選択が変わった時に発生するイベント
        /// </summary>
        public event SelectedEventHandler SelectedChanged;

        //-------------------------------------------------------
        //　コンストラクタ
        //-------------------------------------------------------
        public ucTime()
        {
            InitializeComponent();
            for (int i = 0; i < 24; i++)
            {
                // "00" pads single digits, so 7 becomes "07". Callers that pick items by string
                // must use this form.
                cmbHour.Items.Add(i.ToString("00"));
            }
            for (int i = 0; i < 60; i++)
            {
                cmbMin.Items.Add(i.ToString("00"));
            }
            // This raises SelectedIndexChanged, but no one can subscribe before the constructor
            // returns, so nothing is relayed yet.
            cmbHour.SelectedIndex = 0;
            cmbMin.SelectedIndex = 0;
        }

        //--------------------------------------------------------
        //　イベント
        //--------------------------------------------------------
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event is null when there are no subscribers.
            if (SelectedChanged != null)
            {
                // The sender is this control, so a handler cannot tell which list changed.
                SelectedChanged(this, e);
            }
        }
    }
}

/*
 * Lets the user pick a start and an end point, each as a calendar date plus a ucTime hour and
 * minute, and keeps the end from falling before the start. A change in any of the four parts
 * routes to DateTimeChanged. That method rebuilds both moments and copies the start into the end
 * when needed. The designer-visible properties rename and resize the two group captions.
 */
using PrinoFen.fnc;
using System;
using System.Windows.Forms;
using PrinoFen.ctl;
using PrinoFen.frm;


namespace PrinoFen.uc
{
    public partial class ucPeriod : System.Windows.Forms.UserControl
    {
        [System.ComponentModel.Category("オリジナル")]
        [System.ComponentModel.DefaultValue("開始日時")]
        [System.ComponentModel.Description("開始グループ名称")]
        public string StartGroupName
        {
            get { return this.gpStart.Text; }
            set { this.gpStart.Text = value; }
        }

        /// <summary>
        /// Assigns a new Font that keeps the current family and style and changes only the size;
        /// the end caption's size property works the same way.
        /// </summary>
        [System.ComponentModel.Category("オリジナル")]
        [System.ComponentModel.DefaultValue(12)]
        [System.ComponentModel.Description("開始グループ名称サイズ")]
        public float StartGroupNameSize
        {
            get { return this.gpStart.Font.Size; }
            set { this.gpStart.Font = new System.Drawing.Font(this.gpStart.Font.FontFamily, value, this.gpStart.Font.Style); }
        }

        [System.ComponentModel.Category("オリジナル")]
        [System.ComponentModel.DefaultValue("終了日時")]
        [System.ComponentModel.Description("終了グループ名称")]
        public string EndGroupName
        {
            get { return this.gpEnd.Text; }
            set { this.gpEnd.Text = value; }
        }

        [System.ComponentModel.Category("オリジナル")]
        [System.ComponentModel.DefaultValue(12)]
        [System.ComponentModel.Description("終了グループ名称サイズ")]
        public float EndGroupNameSize
        {
            get { return this.gpEnd.Font.Size; }
            set { this.gpEnd.Font = new System.Drawing.Font(this.gpEnd.Font.FontFamily, value, this.gpEnd.Font.Style); }
        }
        //-------------------------------------------------------
        //　コンストラクタ
        //-------------------------------------------------------
        public ucPeriod()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------
        //　イベント
        //--------------------------------------------------------
        private void ucPeriod_Load(object sender, EventArgs e)
        {
        }

        private void dtStart_ValueChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void ucStartTime_SelectedChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void dtEnd_ValueChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void ucEndTime_SelectedChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        /// <summary>
        /// Waits until all four hour and minute combos have text, because both moments are parsed
        /// from that text.
        /// </summary>
        private void DateTimeChanged()
        {
            if (this.ucStartTime.cmbHour.Text == string.Empty || this.ucStartTime.cmbMin.Text == string.Empty)
            {
                return;
            }
            if (this.ucEndTime.cmbHour.Text == string.Empty || this.ucEndTime.cmbMin.Text == string.Empty)
            {
                return;
            }
            // Joins the picker's date text with the hour, the minute and ":00" into one string and
            // parses it as a full date and time.
            DateTime dtsDateTime = System.DateTime.Parse(
               this.dtStart.Value.Date.ToString("yyyy/MM/dd ")
               + this.ucStartTime.cmbHour.Text + ":" + this.ucStartTime.cmbMin.Text + ":00");
            DateTime dteDateTime = System.DateTime.Parse(
               this.dtEnd.Value.Date.ToString("yyyy/MM/dd ")
               + this.ucEndTime.cmbHour.Text + ":" + this.ucEndTime.cmbMin.Text + ":00");
            // A year above 2099 sets the picker back to 2099 with the same month and day, dropping
            // the time of day; the parsed values used below are not updated.
            if (dtsDateTime.Year > 2099)
            {
                this.dtStart.Value = new System.DateTime(2099, dtsDateTime.Month, dtsDateTime.Day);
            }
            if (dteDateTime.Year > 2099)
            {
                this.dtEnd.Value = new System.DateTime(2099, dteDateTime.Month, dteDateTime.Day);
            }

            // An end before the start is replaced by the start's date, hour and minute. Setting
            // dtEnd.Value can raise dtEnd_ValueChanged and run this method again before the combos
            // are copied; that nested pass only repeats the same copy.
            if (dteDateTime < dtsDateTime)
            {
                this.dtEnd.Value = this.dtStart.Value;
                this.ucEndTime.cmbHour.Text = this.ucStartTime.cmbHour.Text;
                this.ucEndTime.cmbMin.Text = this.ucStartTime.cmbMin.Text;
            }
        }
    }
}

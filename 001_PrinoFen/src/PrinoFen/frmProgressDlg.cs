/*
 * Shows a modeless progress dialog whose properties pass message text and bar settings straight to
 * the label and bar. On Load, the label takes its current text as ProgressText, copies
 * ProgressNum, and starts its watch with 500. Show sets DialogResult to OK before showing, and
 * Close clears bShowing before closing.
 */
using PrinoFen.ctl;
using System;
using System.Windows.Forms;
using PrinoFen.util;

namespace PrinoFen
{
    public partial class frmProgressDlg : BaseForm
    {
        public string MainMsg
        {
            set
            {
                lblMainMsg.Text = value;
                // Setting ProgressText as well keeps the label's progress text matching the new
                // message.
                lblMainMsg.ProgressText = value;
            }
        }

        private bool bAborting = false;
        private bool bShowing = false;

        /// <summary>
        /// This is copied to the label only in Load, so set it before the first Show.
        /// </summary>
        private int m_ProgressNum = 4;
        public int ProgressNum
        {
            get { return m_ProgressNum; }
            set { m_ProgressNum = value; }
        }

        public int ProgressValue
        {
            set
            {
                // ProgressBar rejects values outside Minimum to Maximum with an
                // ArgumentOutOfRangeException.
                progress.Value = value;
            }
        }
        public int ProgressMax
        {
            get
            {
                return progress.Maximum;
            }
            set
            {
                progress.Maximum = value;
            }
        }
        public int ProgressMin
        {
            set
            {
                progress.Minimum = value;
            }
        }

        public int ProgressStep
        {
            set
            {
                progress.Step = value;
            }
        }
        /// <summary>
        /// Progress BarをStepの値だけインクリメントする
        /// </summary>
        public void PerformStep()
        {
            // Value rises by Step but stops at Maximum.
            progress.PerformStep();
        }

        public frmProgressDlg()
        {
            InitializeComponent();
            // ハンドル作成前に指定する（Load で変えると mono はウィンドウを作り直し、閉じた後も古いウィンドウが残って描画のたびに例外になる）
            ShowInTaskbar = false;
        }

        public new void Show()
        {
            DialogResult = DialogResult.OK;
            base.Show();
        }

        public new void Close()
        {
            bShowing = false;
            base.Close();
        }

        private void frmProgressDlg_Load(object sender, EventArgs e)
        {
            lblMainMsg.ProgressText = lblMainMsg.Text;
            lblMainMsg.ProgressNum = m_ProgressNum;
            lblMainMsg.StartWatch(500);
        }

        private void frmProgressDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}

/*
 * Shows SMTP authentication choices and three numeric limits as properties bound directly to the
 * controls, so a caller writes them before showing the dialog and reads them back afterwards.
 * Numeric setters pass values through Limit, and both buttons record a DialogResult before
 * closing.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 受信器設定 隠し設定画面 (SMTP認証方式、タイムアウト、トリガ数)
    /// </summary>
    /// <remarks>
    /// 受信器設定のエンジニアリング画面でShift+Alt+Rで開く。OKで閉じた時だけ呼び出し元が値を戻す。
    /// </remarks>
    public partial class frmReceiverSettingHidden : ctl.ChildForm
    {
        public frmReceiverSettingHidden()
        {
            // Must run before any property is used, because every property reads or writes a
            // control created here.
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>SMTP認証 LOGIN</summary>
        public bool pSmtpLogin { get { return chkSmtpLogin.Checked; } set { chkSmtpLogin.Checked = value; } }
        /// <summary>SMTP認証 PLAIN</summary>
        public bool pSmtpPlain { get { return chkSmtpPlain.Checked; } set { chkSmtpPlain.Checked = value; } }
        /// <summary>SMTP認証 CRAM-MD5</summary>
        public bool pSmtpCramMD5 { get { return chkSmtpCramMD5.Checked; } set { chkSmtpCramMD5.Checked = value; } }
        /// <summary>SMTPタイムアウト</summary>
        public int pSmtpTimeOut { get { return Convert.ToInt32(numSmtpTimeOut.Value); } set { numSmtpTimeOut.Value = Limit(numSmtpTimeOut, value); } }
        /// <summary>TCP/IPタイムアウト</summary>
        public int pTCPIPTimeOut { get { return Convert.ToInt32(numTCPIPTimeOut.Value); } set { numTCPIPTimeOut.Value = Limit(numTCPIPTimeOut, value); } }
        /// <summary>ログ取込トリガ数</summary>
        public byte pTriggerNum { get { return Convert.ToByte(numTriggerNum.Value); } set { numTriggerNum.Value = Limit(numTriggerNum, value); } }
        #endregion

        /// <summary>
        /// 入力範囲に収める
        /// </summary>
        private static decimal Limit(NumericUpDown num, int value)
        {
            // Clamps into the control's range, since setting NumericUpDown.Value outside it
            // throws; for example 70000 becomes 65535 and -5 becomes 0.
            return Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Lets ShowDialog return OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Lets ShowDialog return Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

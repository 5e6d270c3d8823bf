/*
 * Shows and edits the hidden SMTP settings of one PCData: the Load handler copies its
 * authentication, SSL/TLS and timing values into the controls, OK writes every control back and
 * closes with DialogResult.OK, and Cancel closes without writing anything. PC must be assigned
 * before the form is shown, because Load reads m_pc; otherwise the form shows a freshly
 * constructed PCData.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// PC設定 隠し設定画面 (メール送信のSMTP認証方式、SSL/TLS、待ち時間)
    /// </summary>
    /// <remarks>
    /// PC設定のエンジニアリング画面でShift+Alt+Oで開く。
    /// 呼び出し元はPCのコピーを渡し、OKで閉じた時だけ受け取ったPCに置き換える。
    /// </remarks>
    public partial class frmPCSettingHidden : ctl.ChildForm
    {
        /// <summary>編集するPC設定</summary>
        private PCData m_pc = new PCData();

        public frmPCSettingHidden()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 編集するPC設定
        /// </summary>
        public PCData PC
        {
            get { return m_pc; }
            set { m_pc = value; }
        }

        /// <summary>
        /// Runs once when the form first loads, so later changes to PC are not shown in the
        /// controls.
        /// </summary>
        private void frmPCSettingHidden_Load(object sender, EventArgs e)
        {
            chkSmtpAuthLogin.Checked = m_pc.IsSmtpAuthLogin;
            chkSmtpAuthPlain.Checked = m_pc.IsSmtpAuthPlain;
            chkSmtpAuthCramMd5.Checked = m_pc.IsSmtpAuthCramMd5;
            chkSSLPermit.Checked = m_pc.IsSSLPermit;
            chkAllLine.Checked = m_pc.IsAllLine;
            chkAutoSSLTLS.Checked = m_pc.IsAutoSSLTLS;
            chkSSL2.Checked = m_pc.IsSSL2;
            chkSSL3.Checked = m_pc.IsSSL3;
            chkTLS1_0.Checked = m_pc.IsTLS1_0;
            chkTLS1_1.Checked = m_pc.IsTLS1_1;
            chkTLS1_2.Checked = m_pc.IsTLS1_2;
            // Clamps the stored value into the control's range, because assigning an out-of-range
            // Value throws; for example, 90000 becomes 60000 and -5 becomes 0.
            numSmtpWaitTime.Value = Math.Max(numSmtpWaitTime.Minimum, Math.Min(numSmtpWaitTime.Maximum, m_pc.SmtpWaitTime));
            // Same clamp with a 600000 ceiling, so 900000 is shown as 600000.
            numSmtpTimeOut.Value = Math.Max(numSmtpTimeOut.Minimum, Math.Min(numSmtpTimeOut.Maximum, m_pc.SmtpTimeOut));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            m_pc.IsSmtpAuthLogin = chkSmtpAuthLogin.Checked;
            m_pc.IsSmtpAuthPlain = chkSmtpAuthPlain.Checked;
            m_pc.IsSmtpAuthCramMd5 = chkSmtpAuthCramMd5.Checked;
            m_pc.IsSSLPermit = chkSSLPermit.Checked;
            m_pc.IsAllLine = chkAllLine.Checked;
            m_pc.IsAutoSSLTLS = chkAutoSSLTLS.Checked;
            m_pc.IsSSL2 = chkSSL2.Checked;
            m_pc.IsSSL3 = chkSSL3.Checked;
            m_pc.IsTLS1_0 = chkTLS1_0.Checked;
            m_pc.IsTLS1_1 = chkTLS1_1.Checked;
            m_pc.IsTLS1_2 = chkTLS1_2.Checked;
            // Both controls are limited to 0 to 600000, so the conversion to int cannot overflow.
            m_pc.SmtpWaitTime = Convert.ToInt32(numSmtpWaitTime.Value);
            m_pc.SmtpTimeOut = Convert.ToInt32(numSmtpTimeOut.Value);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

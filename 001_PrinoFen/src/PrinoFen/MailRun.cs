/*
 * Sends one mail through clsMailClient, using connection and authentication settings copied from a
 * PCData object. The outcome comes back as a string that is empty on success and holds an error
 * message otherwise. The three shorter SendMailData overloads fill in an empty attachment path, a
 * throwaway echo variable, or both, and pass the call to the full overload. That overload can
 * Base64-encode a file attachment, then calls SmtpConnect in a retry loop, then SendMail, then
 * SmtpClose. It stops at the first step that returns a non-empty result.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.Threading;
using System.IO;

namespace PrinoFen
{
    /// <summary>
    /// メールRun実装クラス
    /// </summary>
    public class MailRun
    {
        /// <summary>
        /// Backing text for SendMailFormat, empty until a caller assigns it.
        /// </summary>
        private string m_sendmailformat = string.Empty;

        /// <summary>
        /// メール送信のフォーマット
        /// </summary>
        public string SendMailFormat
        {
            get { return m_sendmailformat; }
            set { m_sendmailformat = value; }
        }

        /// <summary>
        /// メール送信文の組立て
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="senderaddr"></param>
        /// <param name="recipientaddr"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public string SendMailData(PCData pc, string senderaddr, string[] recipientaddr, string subject, string body)
        {
            // The echo text collected during the session is dropped here; callers that want it use
            // an overload with a ref parameter.
            string m_strEcho = string.Empty;
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, string.Empty, ref m_strEcho);

        }
        /// <summary>
        /// メール送信文の組立て
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="senderaddr"></param>
        /// <param name="recipientaddr"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public string SendMailData(PCData pc, string senderaddr, string[] recipientaddr, string subject, string body, string filepath)
        {
            string m_strEcho = string.Empty;
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, filepath, ref m_strEcho);

        }

        /// <summary>
        /// メール送信文の組立て
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="senderaddr"></param>
        /// <param name="recipientaddr"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public string SendMailData(PCData pc, string senderaddr, string[] recipientaddr, string subject, string body, ref string m_strEcho)
        {
            // Passing an empty filepath means no attachment is read.
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, string.Empty, ref m_strEcho);
            
        }

        /// <summary>
        /// メール送信文の組立て
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="filepath"></param>
        /// <param name="senderaddr"></param>
        /// <param name="recipientaddr"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public string SendMailData(PCData pc, string senderaddr, string[] recipientaddr, string subject, string body, string filepath, ref string m_strEcho)
        {

            // A new client is built on each call, so no connection state carries over between
            // sends; every setting below is copied from pc before connecting.
            clsMailClient m_mailclient = new clsMailClient();
            string rst = string.Empty;
            string rst1 = string.Empty;
            m_mailclient.SmtpUserID = pc.SmtpUserID;
            m_mailclient.SmtpPassward = pc.SmtpPassword;
            m_mailclient.PopUserID = pc.PopUserID;
            m_mailclient.PopPassward = pc.PopPassword;
            m_mailclient.SmtpServer = pc.SmtpServer;
            m_mailclient.SmtpPort = pc.SmtpPort;
            m_mailclient.IsSSLTLS = pc.SSLTSL;
            m_mailclient.IsLogin = pc.IsSmtpAuthLogin;
            m_mailclient.IsPlain = pc.IsSmtpAuthPlain;
            m_mailclient.IsCramMd5 = pc.IsSmtpAuthCramMd5;
            m_mailclient.SmtpWaitTime = pc.SmtpWaitTime;
            m_mailclient.SmtpTimeOut = pc.SmtpTimeOut;
            m_mailclient.IsSSLPermit = pc.IsSSLPermit;
            m_mailclient.IsAllLine = pc.IsAllLine;
            m_mailclient.IsAutoSSLTLS = pc.IsAutoSSLTLS;
            // Candidate protocols are collected newest first, from TLS 1.2 down to SSL 2, and the
            // connect loop tries them in this order when automatic selection is off.
            List<System.Security.Authentication.SslProtocols> s_up= new List<System.Security.Authentication.SslProtocols>();
            if (pc.IsTLS1_2)
            {
                s_up.Add(System.Security.Authentication.SslProtocols.Tls12);
            }
            if (pc.IsTLS1_1)
            {
                s_up.Add(System.Security.Authentication.SslProtocols.Tls11);
            }
            if (pc.IsTLS1_0)
            {
                s_up.Add(System.Security.Authentication.SslProtocols.Tls);
            }
            if (pc.IsSSL3)
            {
                s_up.Add(System.Security.Authentication.SslProtocols.Ssl3);
            }
            if (pc.IsSSL2)
            {
                s_up.Add(System.Security.Authentication.SslProtocols.Ssl2);
            }
            m_mailclient.PopServer = pc.PopServer;
            m_mailclient.PopPort = pc.PopPort;
         
            try
            {
                string m_fname = string.Empty;
                string m_fdata = string.Empty;
                // Only a non-empty path causes a read; the whole file is loaded into memory and
                // Base64-encoded, and its bare file name goes to SendMail along with the data.
                if (filepath != string.Empty)
                {
                    m_fname = System.IO.Path.GetFileName(filepath);
                    System.IO.FileStream fs = new System.IO.FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    byte[] byData = new byte[fs.Length];
                    fs.Read(byData, 0, byData.Length);
                    fs.Close();
                    m_fdata = System.Convert.ToBase64String(byData);
                }
                // Reset so the caller's echo reflects only this session.
                m_strEcho = string.Empty;
                int m_count = 0;
                // With automatic SSL/TLS the client chooses the protocol and up to three attempts
                // are made; otherwise there is one attempt per selected protocol, so selecting
                // Tls12 and Tls11 gives m_max 2.
                int m_max = 3;
                if (!(pc.IsAutoSSLTLS))
                {
                    m_max = s_up.Count;
                }
                do
                {
                    // The 200 ms pause comes before every attempt, the first one included.
                    System.Threading.Thread.Sleep(200);
                    if (!(pc.IsAutoSSLTLS))
                    {
                        m_mailclient.SSLProtocols = s_up[m_count];
                    }
                    m_count++;
                    rst1 = string.Empty;
                    rst1 = m_mailclient.SmtpConnect(pc.IsSmtpAuth, pc.IsSmtpPop, ref m_strEcho);
                    // Keeps the first attempt's error: if Tls12 fails with A and Tls11 then fails
                    // with B, the caller receives A.
                    if (m_count == 1)
                    {
                        rst = rst1;
                    }
                    // A POP user name or password error will not change with another protocol, so
                    // retrying stops at once.
                    if (rst1.IndexOf("POPサーバーのユーザ名またはパスワード") > -1)
                    {
                        break;
                    }
                } while (rst1 != string.Empty && m_count < m_max);
                // A non-empty value here means the last attempt failed or was cut short, so the
                // first attempt's result is returned and SendMail is never called.
                if (rst1 != string.Empty)
                {
                   return rst;
                }
                // Runs only after a successful connect; if it fails, the method returns before
                // SmtpClose is called.
                rst1 = m_mailclient.SendMail(senderaddr,recipientaddr, subject, body, m_fname, m_fdata,pc.IsSmtpAuth, ref m_strEcho);
                if (rst1 != string.Empty)
                {
                    return rst1;
                }
                rst1 = m_mailclient.SmtpClose();
                if (rst1 != string.Empty)
                {
                    return rst1;
                }

            }
            catch (System.Exception ex)
            {
                // File read errors and client exceptions are turned into their message instead of
                // being thrown, so callers still only need to check for an empty string.
                return ex.Message;
            }

            // An empty string means success. An exception returns its message, otherwise the last
            // recorded result is returned.
            return rst1;
        }

    }
}

/*
 * Sends mail by speaking SMTP directly over a TcpClient stream, which can be wrapped in an
 * SslStream from the start or after STARTTLS, and which can be preceded by a POP login. Callers
 * set the public properties, call SmtpConnect, then call SendMail, then SmtpClose; all three share
 * the stream kept in m_smtpstream. Each command goes out through SendCommand, and each reply comes
 * back through ReceiveData, which starts a background read and polls the shared m_isread and
 * m_iserror flags until the read finishes or times out. CheckResponse or CheckResponsePop turns
 * the reply into a string that is empty on success and holds a message on failure, and the public
 * methods return that string instead of throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Authentication;

using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.Threading;

/// <summary>
/// SMTP,POPのメール送信プログラム
/// sslProtocolsにTls12を指定できます。
/// SMTP認証(LOGIN,PLAIN,CRAM-MD5)に対応しています。
/// 複数の宛て先に送れます。
/// 応答を最後の行まで読み出してから処理するオプションがあります。
/// </summary>
public class clsMailClient
{
    #region ユーザー指定の値

    /// <summary>
    /// These are the selector values that AuthCheck returns and SmtpAuthCheck switches on;
    /// AuthCheck returns -1 when nothing fits, and SmtpAuthCheck's default branch then sends no
    /// AUTH command.
    /// </summary>
    private const int LOGIN = 0;
    private const int PLAIN = 1;
    private const int CRAM_MD5 = 2;

    public string FQDN //FQDNは送信時にSMTP認証で必要となる文字になります。
    {
        get
        {
            // When no name has been set, each read returns the local host name, so EHLO and HELO
            // carry that name; assigning null brings the fallback back.
            if (this.m_fqdn == null)
            {
                return Dns.GetHostName();
            }
            return this.m_fqdn;
        }
        set { this.m_fqdn = value; }
    }

    public string SmtpServer
    {
        get { return m_smtpserver; }
        set { m_smtpserver = value; }
    }

    public int SmtpPort
    {
        get { return m_smtpport; }
        set { m_smtpport = value; }
    }

    public string SmtpUserID
    {
        get { return m_smtpuserid; }
        set { m_smtpuserid = value; }
    }

    public string SmtpPassward
    {
        get { return m_smtppassward; }
        set { m_smtppassward = value; }
    }

    public string PopServer
    {
        get { return m_popserver; }
        set { m_popserver = value; }
    }

    public int PopPort
    {
        get { return m_popport; }
        set { m_popport = value; }
    }

    public string PopUserID
    {
        get { return m_popuserid; }
        set { m_popuserid = value; }
    }

    public string PopPassward
    {
        get { return m_poppassward; }
        set { m_poppassward = value; }
    }

    /// <summary>
    /// SSLTLSの状態を指定します。
    /// 0 通信経路は暗号化されません。
    /// 1 通信経路は最初から暗号化されます。
    /// 2 通信経路は途中(STARTTLS)から暗号化されます。
    /// </summary>
    public int IsSSLTLS
    {
        // SmtpConnect reads this only when authentication is requested, and its switch assigns no
        // stream for values other than 0, 1 and 2.
        get { return m_ssltls; }
        set { m_ssltls = value; }
    }


    /// <summary>
    /// trueの場合は既定のプロトコルでSSLTLS認証を行います。
    /// falseの場合はSSLProtocolsで指定した形式で認証を行います。
    /// </summary>
    public bool IsAutoSSLTLS
    {
        // Read only by SSLTLSAuth, where true selects the one-argument AuthenticateAsClient and
        // false selects the overload that takes SSLProtocols.
        get { return m_isautossltls; }
        set { m_isautossltls = value; }
    }

    /// <summary>
    /// SSLTLSの暗号化形式を指定します。
    /// </summary>
    public SslProtocols SSLProtocols
    {
        // Takes effect only while IsAutoSSLTLS is false; the backing field starts at Tls12.
        get { return m_sslProtocols; }
        set { m_sslProtocols = value; }
    }
    /// <summary>
    /// These flags filter the mechanisms that the server advertises before AuthCheck picks one;
    /// when all three are false, AuthCheck can still fall back to LOGIN if the server lists it.
    /// </summary>
    public bool IsLogin { get { return this.m_isLogin; } set { this.m_isLogin = value; } }
    public bool IsPlain { get { return this.m_isPlain; } set { this.m_isPlain = value; } }
    public bool IsCramMd5 { get { return this.m_isCramMd5; } set { this.m_isCramMd5 = value; } }

    /// <summary>
    /// Both values are in milliseconds; for example, a wait time of 300 gives 30 checks of
    /// DataAvailable, 10 ms apart, and a timeout of 10000 gives 1000 checks while connecting, and
    /// also bounds each reply wait.
    /// </summary>
    public int SmtpWaitTime { get { return this.m_smtpwaittime; } set { this.m_smtpwaittime = value; } }
    public int SmtpTimeOut { get { return this.m_smtptimeout; } set { this.m_smtptimeout = value; } }
    /// <summary>
    /// IsSSLPermit adds the validation callback to every SslStream built in SmtpConnect, and
    /// IsAllLine chooses in ReceiveData between a line-by-line reader thread and a single BeginRead
    /// into the receive buffer.
    /// </summary>
    public bool IsSSLPermit { get { return this.m_isSSLPermit; } set { this.m_isSSLPermit = value; } }
    public bool IsAllLine { get { return this.m_isAllLine; } set { this.m_isAllLine = value; } }

    #endregion

    #region 値更新情報通知用のプロパティ

    /// <summary>
    /// Sendmail送信用文
    /// </summary>
    public string SendMailFormat
    {
        // Holds the whole DATA text that the last SendMail built, including the final dot; it is
        // set just before that text is sent, and stays empty until the first send.
        get { return m_sendmailformat; }
    }

    #endregion

    #region 通信用コネクション

    /// <summary>
    /// TCPコネクション
    /// </summary>
    private void ConnectTcpClient()
    {
        // Runs on the worker thread that SmtpConnect starts; the connected client replaces
        // m_tcpClient, and the outcome is reported only through m_errconnect and m_isconnect.
        try
        {
            m_tcpClient = new TcpClient();
            m_tcpClient.Connect(m_smtpserver, m_smtpport);
        }
        catch (Exception e)
        {
            // The message is stored before the flag is raised below, so the polling loop stops
            // early and SmtpConnect returns this text.
            m_errconnect = e.Message;
        }
        // The flag is set after both success and failure, so m_errconnect is the only thing that
        // tells the two apart.
        m_isconnect = true;
    }

    /// <summary>
    /// 接続用コネクション
    /// </summary>
    /// <param name="issmtp"></param>
    /// <param name="issmtpauth"></param>
    /// <param name="strref"></param>
    /// <returns></returns>
    public string SmtpConnect(bool issmtp, bool issmtpauth, ref string strref)
    {
        // When issmtp is false, only the greeting and HELO are exchanged. When issmtp is true and
        // issmtpauth is false, a POP login runs first and the session stays unencrypted. When both
        // are true, the TLS mode, the EHLO capabilities, optional STARTTLS and AUTH are handled
        // here. strref receives the greeting command plus the server's reply, and an empty return
        // means the stream is ready for SendMail.
        string strret = string.Empty;

        string strres = string.Empty;
        string strheloehlo = string.Empty;

        // The stream is cleared first, so a call that fails before a stream is assigned does not
        // leave the previous session's stream in place.
        m_smtpstream = null;

        try
        {
            m_isconnect = false;
            m_errconnect = string.Empty;
            // The connect runs on its own thread so that this thread can keep pumping UI messages
            // while it waits; the thread is not stopped if the wait below gives up.
            Thread thread = new Thread(ConnectTcpClient);
            thread.Start();
            // The loop runs m_smtptimeout / 10 times with a 10 ms sleep each time; a timeout below
            // 10 runs no iterations, so a connect that has not already finished is reported as a
            // timeout.
            for (int n = 0; n < (m_smtptimeout / 10); n++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
                if (m_isconnect)
                {
                    break;
                }
            }

            // The timeout text is stored in m_errconnect, so the check below returns it just like
            // a connect exception.
            if (!m_isconnect)
            {
                m_errconnect = "SMTPサーバー接続タイムアウト" + "\r\n";
            }

            if (m_errconnect != string.Empty)
            {
                return m_errconnect;
            }

    
            if (issmtp)
            {
                if (issmtpauth)
                {
                    // Modes 0 and 2 start on the plain stream, and mode 2 upgrades after STARTTLS
                    // further down. Mode 1 completes the TLS handshake before the greeting is
                    // read.
                    switch (m_ssltls)
                    {
                        case 0:
                        case 2:
                            m_smtpstream = this.m_tcpClient.GetStream();
                            break;
                        case 1:
                            //電子証明書が設定されていないメールサーバーは拒絶されます。
                            SslStream sslStream;
                            // With IsSSLPermit set, the callback returns true for every
                            // certificate, so the handshake succeeds whatever the policy errors
                            // are.
                            if (this.m_isSSLPermit)
                            {
                                sslStream = new SslStream(this.m_tcpClient.GetStream(), false, OnRemoteCertificateValidationCallback);
                            }
                            else
                            {
                                sslStream = new SslStream(this.m_tcpClient.GetStream());
                            }
                            
                            strret = SSLTLSAuth(sslStream);
                            if (strret != string.Empty)
                            {
                                return strret;
                            }
                            m_smtpstream = sslStream;
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    //smtpだけど認証なし。
                    strret = this.PopBeforeSmtpCheck(m_popuserid, m_poppassward);
                    // The POP session is opened, authenticated and closed before the SMTP greeting
                    // is read on the connection that is already open.
                    if (strret != string.Empty)
                    {
                        return strret;
                    }

                    m_smtpstream = this.m_tcpClient.GetStream();
                }
                


                // The server sends its greeting without being asked, so it must be read before
                // EHLO; CheckResponse accepts any reply starting with 2 or 3.
                strret = this.CheckResponse(this.ReceiveDataSmtp(m_smtpstream,m_smtptimeout));
                if (strret != string.Empty)
                {
                    return strret;
                }

                // The command is encoded with m_enc and no flush, through the overload that takes
                // an encoding name.
                this.SendCommand(m_smtpstream, "EHLO " + FQDN, this.m_enc);

                // If EHLO is refused with a 4xx or 5xx reply, HELO is tried next. In that case
                // strres still holds the refused EHLO reply, so CheckSmtpAuth later returns -1 and
                // no AUTH is sent.
                if (this.CheckResponse(this.ReceiveDataSmtp(m_smtpstream, m_smtptimeout),ref strres) != string.Empty)
                {
                    this.SendCommand(this.m_smtpstream,"HELO " + this.FQDN, this.m_enc);
                    strret = this.CheckResponse(this.ReceiveDataSmtp(m_smtpstream, m_smtptimeout),ref strheloehlo);
                    if (strret != string.Empty)
                    {
                        return strret;
                    }
                    // strref records the greeting command that succeeded, followed by the server's
                    // full reply text.
                    strref = "HELO " + FQDN + "\r\n" + strheloehlo;
                }
                else
                {
                    strref = "EHLO " + FQDN + "\r\n" + strres;
                }

                if (issmtpauth)
                {
                    // This branch is reached only in mode 2, where the stream is the raw
                    // NetworkStream from GetStream, so the cast below holds.
                    if (this.m_ssltls == 2)
                    {
                        //STARTTLSが成功した場合は強制的にSSLTLSになります。
                        this.SendCommand(m_smtpstream, "STARTTLS", this.m_enc);

                        // The TLS handshake starts only after the server accepts STARTTLS with a
                        // 2xx reply; any other reply ends the connection attempt with that reply
                        // as the message.
                        strret = this.CheckResponse(this.ReceiveDataSmtp(m_smtpstream, m_smtptimeout));
                        if (strret != string.Empty)
                        {
                            return strret;
                        }

                        SslStream sslStream;
                        if (this.m_isSSLPermit)
                        {
                            // The new SslStream wraps the same NetworkStream, and from here on all
                            // traffic goes through it.
                            sslStream = new SslStream((NetworkStream)m_smtpstream, false, OnRemoteCertificateValidationCallback);
                        }
                        else
                        {
                            sslStream = new SslStream((NetworkStream)m_smtpstream);
                        }
                        strret = SSLTLSAuth(sslStream);
                        if (strret != string.Empty)
                        {
                            return strret;
                        }

                        // From here on, SendCommand and ReceiveData see an SslStream and take
                        // their TLS branches.
                        m_smtpstream = sslStream;

                        //SSLTLS通信開始後に再度EHLOする必要があります。
                        this.SendCommand(m_smtpstream, "EHLO " + FQDN, this.m_enc);
                        // The second EHLO reply overwrites strres, so the AUTH list is taken from
                        // the encrypted session.
                        strret = this.CheckResponse(this.ReceiveDataSmtp(m_smtpstream, m_smtptimeout),ref strres);
                        if (strret != string.Empty)
                        {
                            return strret;
                        }
                    }
                }

                if (issmtpauth)
                {
                    // The mechanism comes from the last EHLO reply, and -1 makes SmtpAuthCheck
                    // return success without sending AUTH.
                    int auth = CheckSmtpAuth(strres);
                    strret = this.SmtpAuthCheck(m_smtpstream, auth, m_smtpuserid, this.SmtpPassward, m_smtptimeout);
                    if (strret != string.Empty)
                    {
                        return strret;
                    }
                }
            }
            else
            {
                //メッセージだけ送る場合
                m_smtpstream = m_tcpClient.GetStream();
                // In the message-only path there is no TLS, no POP login and no AUTH, and strref
                // is left unchanged.
                strret = this.CheckResponse(this.ReceiveDataSmtp(m_smtpstream, m_smtptimeout));
                if (strret != string.Empty)
                {
                    return strret;
                }

                // Only HELO is sent here, so the EHLO capability list is never requested in this
                // path.
                this.SendCommand(m_smtpstream, "HELO " + FQDN, this.m_enc);
                strret = this.CheckResponse(this.ReceiveDataSmtp(m_smtpstream, m_smtptimeout),ref strheloehlo);
                if (strret != string.Empty)
                {
                    return strret;
                }

            }
        }
        catch (Exception e)
        {
            // Exceptions from the casts, stream I/O or parsing are returned as their message,
            // matching the string-result convention.
            strret = e.Message;
        }
        return strret;
    }

    /// <summary>
    /// SSLTLS通信開始
    /// </summary>
    /// <param name="sslstream"></param>
    /// <returns></returns>
    private string SSLTLSAuth(SslStream sslstream)
    {
        string strret = string.Empty;

        try
        {
            // The target host given to the handshake is m_smtpserver, and the stream checks the
            // server certificate against that name unless the permissive callback is attached.
            if (this.m_isautossltls)
            {
                sslstream.AuthenticateAsClient(this.m_smtpserver);
            }
            else
            {
                // This overload passes no client certificates, the chosen protocols, and false,
                // which turns off the revocation check.
                sslstream.AuthenticateAsClient(this.m_smtpserver, null, this.m_sslProtocols, false);
            }
        }
        catch (Exception e)
        {
            strret = e.Message;
        }
        return strret;
    }

   
    /// <summary>
    /// サーバーの証明書をチェックしないように指示。OpenSSLの場合に指定せよ。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="certificate"></param>
    /// <param name="chain"></param>
    /// <param name="sslPolicyErrors"></param>
    /// <returns></returns>
    private bool OnRemoteCertificateValidationCallback(
        Object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
    {
        //すべてのサーバー証明書を受け入れる
        return true;
    }


    /// <summary>
    /// metod smtp close
    /// </summary>
    public string SmtpClose()
    {
        // QUIT is sent and its reply read first; if the reply is an error, the method returns
        // before the stream is closed. When m_smtpstream is null, the write is skipped and the
        // cleared buffer counts as success.
        string strret = string.Empty;

        this.SendCommand(this.m_smtpstream, "QUIT", this.m_enc);
        strret = this.CheckResponse(this.ReceiveDataSmtp(this.m_smtpstream, m_smtptimeout));
        if (strret != string.Empty)
        {
            return strret;
        }

        if (this.m_smtpstream != null)
        {
            //NetworkStreamならストリームを閉じる      
            if (this.m_smtpstream.GetType() == typeof(NetworkStream))
            {
                // The exact-type checks mean that only a NetworkStream or an SslStream is closed;
                // any other object stored in m_smtpstream is left open.
                NetworkStream ns = (NetworkStream)m_smtpstream;
                ns.Close();
                ns.Dispose();
            }
            else if (this.m_smtpstream.GetType() == typeof(SslStream))
            {
                SslStream sslstream = (SslStream)m_smtpstream;
                sslstream.Close();
                sslstream.Dispose();
            }
        }

        return strret;
    }

    /// <summary>
    /// SMTP送信メソッドハンドラ
    /// SMTPコネクション成功時に本処理を実行してください。
    /// method send mail
    /// </summary>
    /// <param name="senderaddr"></param>
    /// <param name="recipientaddr"></param>
    /// <param name="subject"></param>
    /// <param name="body"></param>
    /// <param name="filename"></param>
    /// <param name="filedata"></param>
    /// <returns></returns>
    public string SendMail(string senderaddr, string[] recipientaddr, string subject, string body, string filename, string filedata)
    {
        string strref = string.Empty;

        // This overload forwards with smtpauth set to false and a local strref whose value is
        // discarded.
        return this.SendMail(senderaddr, recipientaddr, subject, body, filename, filedata, false, ref strref);
    }

    /// <summary>
    /// SMTP送信メソッドハンドラ
    /// SMTPコネクション成功時に本処理を実行してください。
    /// method send mail
    /// </summary>
    /// <param name="senderaddr"></param>
    /// <param name="recipientaddr"></param>
    /// <param name="subject"></param>
    /// <param name="body"></param>
    /// <param name="filename"></param>
    /// <param name="filedata"></param>
    /// <param name="smtpauth"></param>
    /// <param name="strref"></param>
    /// <returns></returns>
    public string SendMail(string senderaddr, 
                           string[] recipientaddr, 
                           string subject, 
                           string body,
                           string filename,
                           string filedata,
                           bool smtpauth,
                           ref string strref)
    {
        // SendMail requires the stream from a successful SmtpConnect. It sends MAIL FROM, one RCPT
        // TO per address, DATA and then the message, checking each reply, and stops at the first
        // failure.
        string strfromaddr = senderaddr;

        string strsendmail = string.Empty;

        string strres = string.Empty;

        SendCommand(this.m_smtpstream, "MAIL FROM:<" + strfromaddr + ">", this.m_enc);
        strres = CheckResponse(ReceiveDataSmtp(this.m_smtpstream,m_smtptimeout));
        if (strres != string.Empty)
        {
            //ここでエラー発生時はRCPT TOをしても無意味です。
            return strres;
        }
        //スレッドスリープは強制的にやらないと失敗が発生します。
        Thread.Sleep(500);

        //複数の宛先を追加できるようにしました。
        for (int n = 0; n < recipientaddr.Length; n ++)
        {
            // If a recipient is refused, the method returns at once, with no further command and
            // no DATA, and the recipients already accepted stay in the server's open transaction.
            SendCommand(this.m_smtpstream, "RCPT TO:<" + recipientaddr[n] + ">",this.m_enc);
            strres = CheckResponse(ReceiveDataSmtp(this.m_smtpstream,m_smtptimeout));
            if (strres != string.Empty)
            {
                //宛先を修正してください
                return strres;
            }

            //スレッドスリープは強制的にやらないと失敗が発生します。
            Thread.Sleep(500);
        }

        // The server normally answers DATA with a 354 reply, which CheckResponse accepts because
        // it starts with 3.
        SendCommand(this.m_smtpstream, "DATA",this.m_enc);
        strres = CheckResponse(ReceiveDataSmtp(this.m_smtpstream,m_smtptimeout));
        if (strres != string.Empty)
        {
            return strres;
        }

        //スレッドスリープは強制的にやらないと失敗が発生します。
        Thread.Sleep(500);

        //ここから送信データ
        strsendmail = "From:<" + strfromaddr + ">" + "\r\n";
        // The To header joins the addresses in angle brackets, separated by commas; for example,
        // {"a","b"} gives "To:<a>,<b>". An empty array gives a bare "To:" and sends no RCPT
        // commands.
        strsendmail += "To:";
        for (int n = 0; n < recipientaddr.Length; n ++)
        {
            strsendmail += "<" + recipientaddr[n] + ">";
            if (n + 1 < recipientaddr.Length)
            {
                strsendmail += ",";
            }
        }
        //Date情報
        strsendmail += "\r\n";
        // The "r" format writes the local time with the literal suffix GMT and does not convert
        // the time, and the Replace below puts a fixed +0900 offset in its place.
        string date2 = DateTime.Now.ToString("r");
        date2 = date2.Replace("GMT", "+0900");
        strsendmail += "Date: " + date2 + "\r\n";

        //サブジェクト
        strsendmail += "Subject:" + this.Enc_Base64_2(subject, m_enc) + "\r\n";

        //ヘッダ部作成
        strsendmail += "MIME-Version: 1.0\r\n";

        {
            //メッセージIDの作成
            string s1 = "MD8A";
            // The Message-ID domain starts as "MD8A", and the text after the first '@' is
            // appended; for sender "x@y", hoge is {"x","y"} and s1 becomes "MD8A.y". A sender with
            // no '@' keeps plain "MD8A".
            string[] hoge = strfromaddr.Split(new char[] { '@' });
            if (hoge.Length > 1)
            {
                s1 = s1 + "." + hoge[1];
            }

            Process p1 = Process.GetCurrentProcess();

            // The ID is a timestamp to the millisecond, an underscore, the process id, then '@'
            // and s1, written without angle brackets.
            strsendmail += "Message-ID:" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + p1.Id + "@" + s1 + "\r\n";
        }

        //添付ファイルが存在する場合、否は処理しない
        if (filename != string.Empty)
        {
            // A null filename also passes the empty-string check. With an attachment, the message
            // becomes multipart/mixed with the fixed boundary "boundary_str", and the text part
            // follows the first delimiter.
            strsendmail += "Content-Type: multipart/mixed; boundary=\"boundary_str\"\r\n\r\n";
            strsendmail += "--boundary_str\r\n";
        }

        //テキスト部作成
        strsendmail += "Content-Type: text/plain; charset=\"" + m_enc + "\"\r\n";
        // The whole DATA text is later encoded with m_enc, so the 7bit label fits while m_enc is a
        // 7-bit encoding such as the default ISO-2022-JP.
        strsendmail += "Content-Transfer-Encoding: 7bit\r\n\r\n";
        //ドット問題の解決
        body = body.Replace("\r\n.\r\n", "\r\n..\r\n");
        // Before this append, each line holding only a dot, with a CRLF on each side, gets a
        // second dot; for example, "a\r\n.\r\nb" becomes "a\r\n..\r\nb", so the server does not
        // take it as the end of the data.
        strsendmail += body + "\r\n";

        //添付ファイルが存在する場合、否は処理しない
        if (filename != string.Empty)
        {
            // The attachment part follows the text part, and its closing delimiter
            // "--boundary_str--" ends the multipart body.
            strsendmail += "--boundary_str\r\n";
            strsendmail += "Content-Type: application/octet-stream; name=\"" + filename + "\"";
            strsendmail += " charset=\"" + m_enc + "\"\r\n";

            // The filename is inserted as given, inside quotes, in both Content-Type and
            // Content-Disposition.
            strsendmail += "Content-Disposition: attachment; filename = \"" + filename + "\"\r\n";
            strsendmail += "Content-Transfer-Encoding: Base64\r\n\r\n";
            // filedata must already be Base64 text; SmtpFileBody only breaks it into 72-character
            // lines.
            strsendmail += this.SmtpFileBody(filedata) + "\r\n";
            strsendmail += "--boundary_str--\r\n";

        }

        // メールデータの終了
        // ピリオド １つの行で表す。
        strsendmail += ".";

        // At this point the text ends in ".", and the preceding text ends in CRLF, so after
        // SendCommand adds its CRLF the data ends with the line "\r\n.\r\n".
        m_sendmailformat = strsendmail;

        // Headers, body and attachment go out in a single write, encoded with m_enc.
        SendCommand(this.m_smtpstream, strsendmail, m_enc);

        // This reply, normally 250, confirms that the server accepted the whole message.
        strres = CheckResponse(this.ReceiveDataSmtp(this.m_smtpstream,m_smtptimeout));
        if (strres != string.Empty)
        {
            return strres;
        }
        //スレッドスリープは強制的にやらないと失敗が発生します。
        Thread.Sleep(500);
        return string.Empty;
    }

    /// <summary>
    /// SMTP認証で使用できる方式を取得します。
    /// </summary>
    /// <param name="strres"></param>
    /// <returns></returns>
    private int CheckSmtpAuth(string strres)
    {
        string[] retbuf = new string[0];

        // An empty reply makes Substring throw, and SmtpConnect's catch returns that exception
        // message.
        string strbuf = strres.Substring(0, 1);

        string[] aryext;

        switch (strbuf)
        {
            case "2":
            case "3":

                // The reply is split on LF, and the CR is removed from each line so that the
                // prefix checks work on both the continuation ("250-") and final ("250 ") forms.
                aryext = strres.Split('\n');

                for (int n = 0; n < aryext.Length; n++)
                {
                    string line = aryext[n].Replace("\r", string.Empty);
                    if (line.StartsWith("250-AUTH "))
                    {
                        // The mechanisms start after the 9-character prefix; for example,
                        // "250-AUTH LOGIN PLAIN CRAM-MD5" gives {"LOGIN","PLAIN","CRAM-MD5"}. Only
                        // the first AUTH line is used, and a reply with no such line leaves an
                        // empty array, for which AuthCheck returns -1.
                        retbuf = line.Substring(9).Split(new char[] { ' ', '\0' });
                        break;
                    }
                    else if (line.StartsWith("250 AUTH "))
                    {
                        retbuf = line.Substring(9).Split(new char[] { ' ', '\0' });
                        break;
                    }
                }


                break;
            case "4":
            case "5":
            default:
                return -1;
        }

        // Replies starting with 4, 5 or any other character have already returned -1, so only 2xx
        // and 3xx replies reach this call.
        return this.AuthCheck(retbuf);

    }

    /// <summary>
    /// LOGIN
    /// 0
    /// PLAIN
    /// 1
    /// CRAM-MD5
    /// 2
    /// などの値を返します。
    /// </summary>
    /// <param name="retbuf"></param>
    /// <returns></returns>
    private int AuthCheck(string[] strbuf)
    {
        //このクラス内で使用不可能もしくはユーザーが拒否する認証方式を検出します。
        int ret = -1;
        // The server's order does not matter: LOGIN always wins, then PLAIN, then CRAM-MD5. With
        // all flags on, {"CRAM-MD5","PLAIN"} first gives 2, and then PLAIN lowers it to 1. Names
        // that are not recognized are skipped.
        for (int n = 0; n < strbuf.Length; n++)
        {
            string authmosto = strbuf[n];
            if (authmosto == "LOGIN" && this.m_isLogin)
            {
                ret = 0;
                continue;
            }
            else if (authmosto == "PLAIN" && this.m_isPlain)
            {
                // PLAIN can replace only -1 or 2, so LOGIN, once found, keeps priority.
                if (ret != 0)
                {
                    ret = 1;
                }
                continue;
            }
            else if (authmosto == "CRAM-MD5" && this.m_isCramMd5)
            {
                if ((ret != 0) && (ret != 1))
                {
                    ret = 2;
                }
                continue;
            }
            else
            {
                //予期しない文字列
                bool isbadauth = this.m_isLogin || this.m_isPlain || this.m_isCramMd5;
                // This fallback applies only when the user has turned off all three flags, and
                // then an advertised LOGIN is still chosen.
                if (authmosto == "LOGIN" && !isbadauth)
                {
                    ret = 0;
                    continue;
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// SMTP認証を行います。
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="user"></param>
    /// <param name="pass"></param>
    /// <returns></returns>
    private string SmtpAuthCheck(Object stream, int auth, string userid, string passward, int timeout)
    {

        // SmtpAuthCheck runs the exchange for the chosen mechanism, using the ASCII SendCommand
        // with a flush after each write. Each step must get a 2xx or 3xx reply, and the first
        // failure is returned.
        string strbuf = string.Empty;

        string strafter = string.Empty;

        string strres = string.Empty;

        try
        {
            switch (auth)
            {
                case LOGIN:
                    // For LOGIN, the server normally answers each step with 334 and finally with
                    // 235, which CheckResponse accepts as a 3 and a 2.
                    this.SendCommand(stream, "AUTH LOGIN");
                    strres = this.CheckResponse(this.ReceiveDataSmtp(stream,timeout));
                    if (strres != string.Empty)
                    {
                        return strres;
                    }

                    // The user id and password are Base64 of their ASCII bytes, so any character
                    // outside ASCII is sent as '?'.
                    strbuf = System.Convert.ToBase64String(Encoding.ASCII.GetBytes(userid));
                    this.SendCommand(stream, strbuf);
                    strres = this.CheckResponse(this.ReceiveDataSmtp(stream,timeout));
                    if (strres != string.Empty)
                    {
                        return strres;
                    }

                    strbuf = System.Convert.ToBase64String(Encoding.ASCII.GetBytes(passward));
                    this.SendCommand(stream, strbuf);
                    strres = this.CheckResponse(this.ReceiveDataSmtp(stream, timeout));
                    if (strres != string.Empty)
                    {
                        return strres;
                    }

                    break;
                case PLAIN:
                    // AUTH PLAIN is sent without credentials, and the credentials go out only
                    // after the server's continuation reply.
                    this.SendCommand(stream, "AUTH PLAIN");
                    strres = this.CheckResponse(this.ReceiveDataSmtp(stream, timeout));
                    if (strres != string.Empty)
                    {
                        return strres;
                    }

                    // The user id is sent as both the authorization and the authentication
                    // identity, with a NUL before each following field; for example, user "u" with
                    // password "p" gives "u\0u\0p".
                    strbuf = userid + "\0" + userid + "\0" + passward;
                    strbuf = System.Convert.ToBase64String(Encoding.ASCII.GetBytes(strbuf));
                    this.SendCommand(stream, strbuf);
                    strres = this.CheckResponse(this.ReceiveDataSmtp(stream, timeout));
                    if (strres != string.Empty)
                    {
                        return strres;
                    }
                    break;
                case CRAM_MD5:
                    // strafter receives the whole 334 reply, which carries the Base64 challenge.
                    this.SendCommand(stream, "AUTH CRAM-MD5");
                    string[] strcutup;
                    strres = this.CheckResponse(this.ReceiveDataSmtp(stream, timeout),ref strafter);
                    if (strres != string.Empty)
                    {
                        return strres;
                    }

                    //334応答の空白区切りで2番目の値(チャレンジ)を取り出す

                    string stragain = null;
                    // From "334 <challenge>\r\n", index 1 is the challenge together with its
                    // trailing CRLF, which FromBase64String skips as whitespace. A reply with no
                    // space makes the indexing throw, and the catch below returns that message.
                    strcutup = strafter.Split(new char[] { ' ' });
                    stragain = strcutup[1];

                    // The response is Base64 of the user id, a space, and the lowercase hex
                    // HMAC-MD5 of the decoded challenge, keyed with the password.
                    strbuf = AsciiToBase64(string.Format("{0} {1}", userid, GetAsciiToHMACMD5(Base64ToAscii(stragain), passward)));
                    this.SendCommand(stream, strbuf);
                    strres = this.CheckResponse(this.ReceiveDataSmtp(stream, timeout));
                    if (strres != string.Empty)
                    {
                        return strres;
                    }
                    break;
                // An auth value of -1 lands here, so the session continues without authenticating.
                default:
                    //処理をしない
                    return string.Empty;
            }
        }
        catch (Exception e)
        {
            return e.Message;
        }

        return string.Empty;
    }

    #endregion 接続回り

    #region 特殊通信メソッド

    /// <summary>
    /// POP before SMTP ユーザー、パスワードを送信して認証します。
    /// method pop before smtp
    /// </summary>
    /// <param name="user"></param>
    /// <param name="pass"></param>
    /// <returns></returns>
    public string PopBeforeSmtpCheck(string user, string pass)
    {
        Object stream = null;
        TcpClient tcp = null;

        string strres = string.Empty;
        try
        {
            // The POP connection is opened synchronously, with no timeout thread and no TLS, on
            // PopServer:PopPort.
            tcp = new TcpClient();
            tcp.Connect(m_popserver, m_popport);

            stream = tcp.GetStream();

            // Writing an empty string with no CRLF sends no bytes, so this read simply collects
            // the server's greeting.
            SendCommand(stream, string.Empty, false);
            strres = this.CheckResponsePop(ReceiveDataPop(stream));
            if (strres != string.Empty)
            {
                return "POPサーバー接続エラー\r\n" + strres;
            }

            SendCommand(stream, "USER " + user);
            strres = this.CheckResponsePop(ReceiveDataPop(stream));
            if (strres != string.Empty)
            {
                // Messages containing that phrase come from CheckResponsePop's wait-failure texts
                // and are passed through unchanged; a -ERR reply from the server gets the
                // credentials message in front.
                if (strres.IndexOf("POPサーバーからの応答") >= 0)
                {
                    return strres;
                }
                else
                {
                    return "POPサーバーのユーザ名またはパスワードが違います。" + "\r\n" + strres; 
                }
                
            }

            SendCommand(stream, "PASS " + pass);
            strres = this.CheckResponsePop(ReceiveDataPop(stream));
            if (strres != string.Empty)
            {
                if (strres.IndexOf("POPサーバーからの応答") >= 0)
                {
                    return strres;
                }
                else
                {
                    return "POPサーバーのユーザ名またはパスワードが違います。" + "\r\n" + strres;
                }
            }

            // STAT and QUIT must each start their reply with +OK, or their reply text is returned.
            SendCommand(stream, "STAT");
            strres = this.CheckResponsePop(ReceiveDataPop(stream));
            if (strres != string.Empty)
            {
                return strres;
            }

            SendCommand(stream, "QUIT");
            strres = this.CheckResponsePop(ReceiveDataPop(stream));
            if (strres != string.Empty)
            {
                return strres;
            }
        }
        catch (System.Net.Sockets.SocketException se)
        {
            // Host-not-found and timeout socket errors get fixed messages, and other socket errors
            // return their own message.
            switch (se.SocketErrorCode)
            {
                case SocketError.HostNotFound:
                    return "POPサーバーが見つかりません。";
                case SocketError.TimedOut:
                    return "POPサーバーへの接続がタイムアウトしました。";
                default:
                    return se.Message;
            }
        }
        catch (Exception createex)
        {
            return createex.Message;
        }
        finally
        {
            // The finally block closes the stream and the client on every path, including the
            // early returns inside the try block.
            if (stream != null)
            {
                //NetworkStreamならストリームを閉じる      
                if (stream.GetType() == typeof(NetworkStream))
                {
                    NetworkStream ns = (NetworkStream)stream;
                    ns.Close();
                    ns.Dispose();
                }
            }
            if (tcp != null)
            {
                tcp.Close();
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// method send command pop
    /// </summary>
    /// <param name="stream"></param>
    /// <param name="command"></param>
    private void SendCommand(Object obj, string command)
    {
        // This overload always appends a CRLF, which the POP commands and the AUTH steps rely on.
        this.SendCommand(obj, command, true);
    }


    /// <summary>
    /// SMTPコマンド送信を行います。
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="command"></param>
    /// <param name="iskaigyou"></param>
    private void SendCommand(Object obj, string command, bool iskaigyou)
    {
        // The command is ASCII, so non-ASCII characters become '?'; the CRLF is added only when
        // iskaigyou is true.
        byte[] bytBuffer;
        if (iskaigyou)
        {
            bytBuffer = Encoding.ASCII.GetBytes(command + "\r\n");
        }
        else
        {
            bytBuffer = Encoding.ASCII.GetBytes(command);
        }

        NetworkStream ns = null;
        SslStream ss = null;

        if (obj != null)
        {
            // The exact-type checks mean that a null stream or a derived stream type sets neither
            // local, and the write below then throws on the null ss; the callers' catch blocks
            // turn that into a message.
            if (obj.GetType() == typeof(NetworkStream))
            {
                ns = (NetworkStream)obj;
            }
            else if (obj.GetType() == typeof(SslStream))
            {
                ss = (SslStream)obj;
            }
        }


        // Each write here is followed by a flush.
        if (ns != null)
        {
            //ESMTP
            ns.Write(bytBuffer, 0, bytBuffer.Length);
            ns.Flush();
        }
        else
        {
            //sslstream
            ss.Write(bytBuffer, 0, bytBuffer.Length);
            ss.Flush();
            
        }
    }

    private void SendCommand(Object obj, string command, string encoding)
    {
        byte[] bytBuffer;

        // The named encoding is used for the whole command plus CRLF, so the DATA text becomes
        // m_enc bytes rather than ASCII.
        bytBuffer = Encoding.GetEncoding(encoding).GetBytes(command + "\r\n");

        NetworkStream ns = null;
        SslStream ss = null;

        if (obj != null)
        {
            if (obj.GetType() == typeof(NetworkStream))
            {
                ns = (NetworkStream)obj;
            }
            else if (obj.GetType() == typeof(SslStream))
            {
                ss = (SslStream)obj;
            }
        }


        // Unlike the ASCII overload, a null or unrecognized stream is skipped without error, and
        // no flush is done.
        if (ns != null)
        {
            //ESMTP
            ns.Write(bytBuffer, 0, bytBuffer.Length);
        }
        else if (ss != null)
        {
            //sslstream
            ss.Write(bytBuffer, 0, bytBuffer.Length);
        }
    }

    /// <summary>
    /// POP受け取りメソッドハンドラ
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    private byte[] ReceiveDataPop(Object stream)
    {
        // POP reads use a fixed 5000 ms timeout and the POP line reader when IsAllLine is set.
        return this.ReceiveData(stream, 5000, false);
    }

    /// <summary>
    /// POP受け取りメソッドハンドラ
    /// </summary>
    /// <param name="stream"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    private byte[] ReceiveDataPop(Object stream, int timeout)
    {
        return this.ReceiveData(stream, timeout, true);
    }

    /// <summary>
    /// SMTP受け取りメソッドハンドラ
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    private byte[] ReceiveDataSmtp(Object stream)
    {
        // This overload uses a fixed 5000 ms timeout, while SmtpConnect, SendMail and SmtpClose
        // pass SmtpTimeOut through the overload below.
        return this.ReceiveData(stream, 5000, true);
    }

    /// <summary>
    /// SMTP受け取りメソッドハンドラ
    /// </summary>
    /// <param name="stream"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    private byte[] ReceiveDataSmtp(Object stream, int timeout)
    {
        return this.ReceiveData(stream, timeout, true);
    }
    /// <summary>
    /// ReceiveData starts a read on the given stream, then waits by polling m_isread. It returns
    /// the received bytes, the marker "ERR1" if the reader failed, or "ERR2" if the timeout passed.
    /// A null stream falls through both branches and returns the zero-filled buffer, which
    /// CheckResponse treats as success.
    /// </summary>
    private byte[] ReceiveData(Object stream, int timeout, bool issmtp)
    {
        NetworkStream ns = null;
        SslStream ss = null;

        if (stream != null)
        {
            if (stream.GetType() == typeof(NetworkStream))
            {
                ns = (NetworkStream)stream;
            }
            else if (stream.GetType() == typeof(SslStream))
            {
                ss = (SslStream)stream;
            }
        }

        // The buffer is zeroed first, so bytes left over from an earlier reply cannot be mixed in;
        // CheckResponse removes the NUL padding afterwards.
        Array.Clear(m_bytReceiveBuff, 0, m_bytReceiveBuff.Length);



        if (ns != null)
        {
            // The wait before reading exists only on the plain stream; it gives up after
            // SmtpWaitTime ms and starts the read anyway.
            for (int n = 0; n < (m_smtpwaittime / 10); n++)
            {
                if (ns.DataAvailable)
                {
                    break;
                }
                Thread.Sleep(10);
            }

            m_iserror = false;
            ns.ReadTimeout = timeout;

            // The reader threads and BeginRead report back only through m_bytReceiveBuff, m_isread
            // and m_iserror, which the loop below watches.
            if (m_isAllLine)
            {
                if (issmtp)
                {
                    Thread thread = new Thread(ReadMessageSmtp);
                    thread.Start(ns);
                }
                else
                {
                    Thread thread = new Thread(ReadMessagePop);
                    thread.Start(ns);
                }
            }
            else
            {
                //読みだし。
                ns.BeginRead(m_bytReceiveBuff, 0, m_bytReceiveBuff.Length, new AsyncCallback(ReadCallback), ns);
            }

            // The loop keeps running until the reader sets m_isread, the reader sets m_iserror, or
            // more than the timeout in ms has passed since the loop started.
            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (!m_isread)
            {
                int msec = (int)sw.ElapsedMilliseconds;
                if (m_iserror)
                {
                    // The "ERR1" and "ERR2" markers take the place of the reply. CheckResponse
                    // sees an E as the first character, and CheckResponsePop sees a reply without
                    // +OK, and each turns the marker into a readable message.
                    m_bytReceiveBuff = Encoding.ASCII.GetBytes("ERR1");
                    break;
                }
                if (msec > timeout)
                {
                    m_bytReceiveBuff = Encoding.ASCII.GetBytes("ERR2");
                    break;
                }

                // DoEvents lets the calling UI thread handle queued messages, so event handlers
                // can run during the wait.
                System.Windows.Forms.Application.DoEvents();

                Thread.Sleep(0);
            }

            sw.Stop();

            // The flag is reset so that the next call waits for its own read and not for this
            // one's completion.
            m_isread = false;
        }
        else if (ss != null)
        {
            // The TLS branch skips the DataAvailable wait, because SslStream has no such property;
            // otherwise it mirrors the plain branch.
            m_iserror = false;
            //念のためタイムアウトを設定する
            ss.ReadTimeout = timeout;


            // The reader threads get the SslStream itself, so they read decrypted text.
            if (m_isAllLine)
            {
                if (issmtp)
                {
                    //スレッドを使用して最後まで読み出す
                    Thread thread = new Thread(ReadMessageSmtpSSL);
                    thread.Start(ss);
                }
                else
                {
                    Thread thread = new Thread(ReadMessagePopSSL);
                    thread.Start(ss);
                }
            }
            else
            {
                //読みだし。
                ss.BeginRead(m_bytReceiveBuff, 0, m_bytReceiveBuff.Length, new AsyncCallback(ReadCallback), ss);
            }


            //読み出しが完了するまで待機
            Stopwatch sw = new Stopwatch();
            // On timeout or error, the background read is not cancelled.
            sw.Start();
            while (!m_isread)
            {
                int msec = (int)sw.ElapsedMilliseconds;
                if (m_iserror)
                {
                    m_bytReceiveBuff = Encoding.ASCII.GetBytes("ERR1");
                    break;
                }
                if (msec > timeout)
                {
                    m_bytReceiveBuff = Encoding.ASCII.GetBytes("ERR2");
                    break;
                }
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(0);
            }

            sw.Stop();

            m_isread = false;
        }

        // Readers and error paths swap in new arrays of their own length, so the array returned
        // here, and the one the next BeginRead fills, is not always 2048 bytes long.
        return m_bytReceiveBuff;
    }

    /// <summary>
    /// SMTPの回答を最後まで読み出します
    /// </summary>
    /// <param name="obj"></param>
    private void ReadMessageSmtp(Object obj)
    {
        // The reader is not disposed, because disposing a StreamReader would close the network
        // stream underneath it.
        try
        {
            NetworkStream ns = (NetworkStream)obj;

            StringBuilder sb = new StringBuilder();
            string strbuf = string.Empty;
            //StreamReaderの方が致命的なエラーが少ない　BeginReadは致命的なエラーが発生する
            StreamReader sr = new StreamReader(ns, Encoding.ASCII);
            // The loop stops at the final line of a multi-line reply; for example, "250-AUTH
            // LOGIN" continues and "250 OK" ends. If the stream ends first, the lines collected so
            // far still count as the reply.
            while ((strbuf = sr.ReadLine()) != null)
            {
                // The parsed code is not used, but a line that does not start with three digits
                // throws here and sets m_iserror.
                int code = int.Parse(strbuf.Substring(0, 3));
                sb.Append(strbuf + "\r\n");
                // A line shorter than 4 characters, such as a bare "250", makes Substring throw
                // and is reported as an error.
                if (strbuf.Substring(3, 1).Equals(" "))
                {
                    break;
                }
            }
            // The buffer is assigned before m_isread is set, so the waiting loop sees the full
            // reply when it wakes up.
            m_bytReceiveBuff = Encoding.ASCII.GetBytes(sb.ToString());
            m_isread = true;
        }
        catch (Exception)
        {
            m_iserror = true;
        }
    }

    /// <summary>
    /// SMTP:SSLの回答を最後まで読み出します
    /// </summary>
    /// <param name="obj"></param>
    private void ReadMessageSmtpSSL(Object obj)
    {
        // Same logic as ReadMessageSmtp, reading decrypted text from the SslStream.
        try
        {
            SslStream ss = (SslStream)obj;

            StringBuilder sb = new StringBuilder();
            string strbuf = string.Empty;
            //StreamReaderの方が致命的なエラーが少ない　BeginReadは致命的なエラーが発生する
            StreamReader sr = new StreamReader(ss, Encoding.ASCII);
            while ((strbuf = sr.ReadLine()) != null)
            {
                int code = int.Parse(strbuf.Substring(0, 3));
                sb.Append(strbuf + "\r\n");
                if (strbuf.Substring(3, 1).Equals(" "))
                {
                    break;
                }
            }
            m_bytReceiveBuff = Encoding.ASCII.GetBytes(sb.ToString());
            m_isread = true;
        }
        catch (Exception)
        {
            m_iserror = true;
        }
    }

    /// <summary>
    /// POPの回答を最後まで読み出します
    /// </summary>
    /// <param name="obj"></param>
    private void ReadMessagePop(Object obj)
    {
        // The POP reader has the same buffer and flag rules as the SMTP reader, but stops at the
        // first status line.
        try
        {
            NetworkStream ns = (NetworkStream)obj;

            StringBuilder sb = new StringBuilder();
            string strbuf = string.Empty;
            //StreamReaderの方が致命的なエラーが少ない　BeginReadは致命的なエラーが発生する
            StreamReader sr = new StreamReader(ns, Encoding.ASCII);
            while ((strbuf = sr.ReadLine()) != null)
            {
                sb.Append(strbuf + "\r\n");
                // A status line starting with +OK or -ERR ends the read; the POP commands sent
                // here all have single-line replies, so the first line is enough.
                if (strbuf.StartsWith("+OK") || strbuf.StartsWith("-ERR"))
                {
                    break;
                }
            }
            m_bytReceiveBuff = Encoding.ASCII.GetBytes(sb.ToString());
            m_isread = true;
        }
        catch(Exception)
        {
            m_iserror = true;
        }
    }

    /// <summary>
    /// POP:SSLの回答を最後まで読み出します
    /// </summary>
    /// <param name="obj"></param>
    private void ReadMessagePopSSL(Object obj)
    {
        try
        {
            SslStream ss = (SslStream)obj;

            StringBuilder sb = new StringBuilder();
            string strbuf = string.Empty;
            //StreamReaderの方が致命的なエラーが少ない　BeginReadは致命的なエラーが発生する
            StreamReader sr = new StreamReader(ss, Encoding.ASCII);
            while ((strbuf = sr.ReadLine()) != null)
            {
                sb.Append(strbuf + "\r\n");
                if (strbuf.StartsWith("+OK") || strbuf.StartsWith("-ERR"))
                {
                    break;
                }
            }
            m_bytReceiveBuff = Encoding.ASCII.GetBytes(sb.ToString());
            m_isread = true;
        }
        catch (Exception)
        {
            m_iserror = true;
        }
    }

    /// <summary>
    /// readコールバックは複数回実行される場合がある。
    /// </summary>
    /// <param name="ar"></param>
    private void ReadCallback(IAsyncResult ar)
    {
        // Completes the BeginRead started in ReceiveData, and the bytes land directly in
        // m_bytReceiveBuff. One read may hold only part of a multi-line reply.
        NetworkStream ns = null;
        SslStream ss = null;
        try
        {
            if (ar.AsyncState != null)
            {
                if (ar.AsyncState.GetType() == typeof(NetworkStream))
                {
                    ns = (NetworkStream)ar.AsyncState;
                }
                else if (ar.AsyncState.GetType() == typeof(SslStream))
                {
                    ss = (SslStream)ar.AsyncState;
                }
            }

            if (ns != null)
            {

                if (ns == null)
                {
                    m_isread = true;
                    return;
                }
                //読み込みが0の場合はきっと接続が切れたのだとは思いますが・・
                int m_bytRead = ns.EndRead(ar);
                // A read of zero bytes, meaning the connection closed, does not set m_isread, so
                // ReceiveData runs until its timeout and returns "ERR2".
                if (m_bytRead > 0)
                {
                    m_isread = true;
                }
            }
            else if (ss != null)
            {
                if (ss == null)
                {
                    m_isread = true;
                    return;
                }
                //読み込みが0の場合はきっと接続が切れたのだとは思いますが・・
                int m_bytRead = ss.EndRead(ar);
                if (m_bytRead > 0)
                {
                    m_isread = true;
                }
            }
        }
        catch (Exception)
        {
            m_iserror = true;
        }
    }

    /// <summary>
    /// SMTP回答の回答コードを判別する。
    /// </summary>
    /// <param name="strmail"></param>
    /// <returns></returns>
    private string CheckResponse(byte[] receivedbytes)
    {
        // This overload discards the reply text and keeps only the error decision.
        string strres = string.Empty;
        return this.CheckResponse(receivedbytes, ref strres);
    }

    private string CheckResponse(byte[] receivedbytes, ref string strres)
    {
        // The buffer is zero-filled beyond the bytes received, so removing NULs leaves only the
        // reply text.
        string strresponse = Encoding.ASCII.GetString(receivedbytes).Replace("\0", string.Empty);

        strres = strresponse;

        // An empty reply, such as a cleared buffer from a null stream, counts as success.
        if (strresponse == string.Empty)
        {
            //何も返事がなかった場合は正しく処理を終えているものとします。
            return strresponse;
        }

        // Only the first character is checked. A 4xx or 5xx reply is returned as raw text, for
        // example "550 ...", and any other first character also returns the text, which callers
        // treat as a failure because it is not empty.
        switch (strresponse.Substring(0, 1))
        {
            //“2”は成功、“3”は続行要求、“4”は一時的な失敗、“5”は恒久的な失敗を意味します。
            case "2":
            case "3":
                return string.Empty;
            case "4":
            case "5":
            // The E case catches the "ERR1" and "ERR2" markers from ReceiveData and replaces them
            // with readable messages.
            case "E":
                if (strresponse.IndexOf("ERR1") >= 0)
                {
                    strresponse = "SMTPサーバーからの応答を待機中に例外エラーが発生しました。";
                }
                else if (strresponse.IndexOf("ERR2") >= 0)
                {
                    strresponse = "SMTPサーバーからの応答を待機中に操作がタイムアウトになりました。";
                }
                break;
            default:
                break;
        }

        return strresponse;
    }

    /// <summary>
    /// POP回答の回答コードを判別する。
    /// 成功の場合は回答が（+OK）文字列で始まる。
    /// エラーの場合はERRによる回答があるようだ
    /// </summary>
    /// <param name="strmail"></param>
    /// <returns></returns>
    private string CheckResponsePop(byte[] receivedbytes)
    {
        // A reply counts as success only when "+OK" is at position 0; anything else, including
        // "-ERR ...", is returned as the error text.
        string strresponse = Encoding.ASCII.GetString(receivedbytes).Replace("\0", string.Empty);

        if (strresponse == string.Empty)
        {
            //何も返事がなかった場合は正しく処理を終えているものとします。
            return strresponse;
        }

        if (strresponse.IndexOf("+OK") == 0)
        {
            return string.Empty;
        }
        else
        {
            if (strresponse.IndexOf("ERR1") >= 0)
            {
                strresponse = "POPサーバーからの応答を待機中に例外エラーが発生しました。";
            }
            else if (strresponse.IndexOf("ERR2") >= 0)
            {
                strresponse = "POPサーバーからの応答を待機中に操作がタイムアウトになりました。";
            }

            return strresponse;
        }
    }

 

    #endregion 通信回り

    #region その他のメソッド

    //HMAC-MD5変換
    private static string GetAsciiToHMACMD5(string value, string key)
    {
        // The password's ASCII bytes are the key, and the challenge is the data; the 16-byte
        // digest becomes 32 lowercase hex characters with the dashes removed.
        HMACMD5 hmac = new HMACMD5(Encoding.ASCII.GetBytes(key));
        return BitConverter.ToString(hmac.ComputeHash(Encoding.ASCII.GetBytes(value))).Replace("-", "").ToLower();
    }



    private static string Base64ToAscii(string base64)
    {
        // The decoded bytes are read as ASCII, so any byte above 127 in the challenge becomes '?'.
        byte[] base64bytes = System.Convert.FromBase64String(base64);
        return System.Text.Encoding.ASCII.GetString(base64bytes);
    }
    private static string AsciiToBase64(string s)
    {
        return System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(s));
    }

    //件名のMIMEエンコード変換
    private string Enc_Base64_2(string subject, string encoding)
    {
        // The whole subject goes into a single encoded-word; for example, "abc" with ISO-2022-JP
        // gives "=?ISO-2022-JP?B?YWJj?=". The charset label comes from m_enc, and the bytes come
        // from the encoding argument.
        String returnstr = string.Empty;
        Encoding enc = Encoding.GetEncoding(encoding);

        //文字列がなければ空を返す
        if (subject == string.Empty)
        {
            return string.Empty;
        }

        returnstr = "=?" + m_enc + "?B?" + System.Convert.ToBase64String(enc.GetBytes(subject)) + "?=";

        return returnstr;
    }


    //本文の文字コード変換
    private string SmtpAuthBody(string body, string encoding)
    {
        byte[] bytes;

        // The body is encoded with m_enc, and those bytes are then read back with the system
        // default encoding.
        bytes = System.Text.Encoding.GetEncoding(m_enc).GetBytes(body);
        return System.Text.Encoding.Default.GetString(bytes, 0, bytes.Length);

    }

    //ファイルデータ整理
    private string SmtpFileBody(string filedata)
    {
        // SmtpFileBody splits filedata into 72-character lines, each ending in CRLF. A
        // 150-character input gives lines of 72, 72 and 6 characters; exactly 72 characters give
        // one line; an empty string gives a single CRLF.
        string strreturn = string.Empty;

        int hits = 0;
        //1行あたりの文字数
        int siage = 72;

        do
        {
            //残りの文字数がsiageを上回る時
            if (hits + siage < filedata.Length)
            {
                // This branch runs only when more than 72 characters remain after hits, so
                // Substring never reads past the end.
                strreturn = strreturn + filedata.Substring(hits, siage) + "\r\n";
            }
            else
            {
                // The last piece takes whatever remains, from 1 to 72 characters.
                strreturn = strreturn + filedata.Substring(hits) + "\r\n";
            }

            //文字列位置を更新
            hits = hits + siage;
        } while (hits < filedata.Length);
        return strreturn;
    }

   

    #endregion その他のメソッド

    #region 変数の実体化

    //接続用情報(サーバー、ポート番号)
    private string m_fqdn;
    private string m_smtpserver;
    private string m_smtpuserid;
    private string m_smtppassward;
    private string m_popserver;
    private string m_popuserid;
    private string m_poppassward;
    private int m_ssltls;
    /// <summary>
    /// Both ports start at 25, and SmtpConnect and PopBeforeSmtpCheck use whatever the properties
    /// hold.
    /// </summary>
    private int m_smtpport = 25;
    private int m_popport = 25;

    //SSLTLS用ローカルロジック
    private bool m_isautossltls = true;
    /// <summary>
    /// TLS defaults: the automatic handshake is on, and Tls12 is used once the automatic mode is
    /// turned off.
    /// </summary>
    private SslProtocols m_sslProtocols = SslProtocols.Tls12;

    //Auth設定 Auth文の戻り文字列から取得して、その中から任意の認証方式を使用する。
    private bool m_isLogin = true;
    /// <summary>
    /// All three mechanisms are allowed by default, so AuthCheck's priority order alone decides
    /// which one is used.
    /// </summary>
    private bool m_isPlain = true;
    private bool m_isCramMd5 = true;

    //スレッド非同期での通信を行う
    private int m_smtpwaittime = 300;
    /// <summary>
    /// Both values are in milliseconds: the pre-read wait on plain streams, and the bound on
    /// connecting and on each reply.
    /// </summary>
    private int m_smtptimeout = 10000;//10sec

    //サーバー証明書を検証せずに受け入れるかどうか(既定は検証する)
    private bool m_isSSLPermit = false;

    //応答を最後の行まで読み出すかどうか
    private bool m_isAllLine = true;

    //通信記録
    private string m_sendmailformat = string.Empty;

    //送信に使用する文字コード
    private string m_enc = "ISO-2022-JP";

    //コネクション向け
    private TcpClient m_tcpClient = new TcpClient();

    //コネクション向け
    private byte[] m_bytReceiveBuff = new byte[2048];

    //接続スレッドで発生したエラー内容
    private string m_errconnect = string.Empty;

    //バッファ受信サイズ
    private const int RECEVIE_BUFFER_SIZE = 2048;

    /// <summary>
    /// These flags are shared between the background readers and ReceiveData's waiting loop, which
    /// resets m_isread after each reply and m_iserror before each read.
    /// </summary>
    private bool m_isread = false;
    private bool m_iserror = false;

    //接続完了待ちを行うのに使用する。
    private bool m_isconnect = false;

    /// <summary>
    /// Holds either a NetworkStream or an SslStream, and every user tells them apart by exact
    /// GetType comparison.
    /// </summary>
    private Object m_smtpstream;

    #endregion 変数の実体化
}

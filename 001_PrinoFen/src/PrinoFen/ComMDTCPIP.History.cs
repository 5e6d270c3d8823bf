/*
 * Drives a device over a Modbus TCP style link. Each request method fills an MBAP header
 * (transaction and protocol IDs zero, a length, unit ID 1), a function code, a reference number
 * and a count or value. It then passes the frame to ReceiveWait, whose empty return means success.
 * After a successful read, a private Receive helper decodes the reply from whatever the shared
 * m_bytbuf list holds at that moment. The two history readers unpack 26-byte records into
 * ReceiverSummary entries with Japanese labels and known error texts. Composite methods chain
 * requests and stop at the first non-empty error string.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Collections;

namespace PrinoFen
{
    /// <summary>
    /// プロトコル通信用クラス
    /// </summary>
    public partial class ComMDTCPIP
    {
        /// <summary>
        /// 受信報告の取得。
        /// </summary>
        /// <param name="arsummary"></param>
        /// <param name="index"></param>
        /// <param name="num"></param>
        private void ReceiveMailSummary(ArrayList arsummary, int index, int num)
        {
            // Decodes up to num mail-result records from the reply into arsummary. Offset 9 is the
            // first data byte after the 7-byte MBAP header, the function code and the byte count,
            // and records follow every 26 bytes. Nothing checks the reply length, so the reply
            // must really hold num records or indexing throws IndexOutOfRangeException.
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));

            // Recalculated for every record below, so this value is never used for reading. If num
            // is zero the loop does not run and arsummary is left unchanged.
            int ref_ptr = 9; // 開始位置
            int ref_data = 0;
            string str;
            // Walks the records in buffer order. A record whose two month characters are both zero
            // bytes ends the walk early.
            for (int i = 0; i < num; i++)
            {
                // A fresh ReceiverSummary per record, added to the list only after the no-data
                // check passes.
                ReceiverSummary summary = new ReceiverSummary();


                // Record i starts at 9 + i * 26. For example, record 2 begins at offset 61, with
                // its result-type word at 73, its destination flags at 75 and destination 3's
                // status word at 81.
                ref_ptr = 9 + i * 26;

                //送信年月日_時刻(送信年月日を取得し、送信時刻の文字列を作る。あとでDateTime型にする)
                ref_data = Convert.ToInt32(buf[ref_ptr + 2] | buf[ref_ptr + 3]);

                // The month bytes at record offsets 2 and 3 were OR-ed into ref_data just above,
                // so ref_data is zero only when both are zero. The twelve bytes at offsets 0 to 11
                // are ASCII digit pairs for year, month, day, hour, minute and second. The century
                // comes from the first two digits of the local current year, and the text goes
                // through FormatDateString before DateTime.Parse.
                try
                {
                    str = DateTime.Now.Year.ToString().Substring(0, 2) + Convert.ToChar(buf[ref_ptr + 0]).ToString() + Convert.ToChar(buf[ref_ptr + 1]).ToString() + "/" +
                                            Convert.ToChar(buf[ref_ptr + 2]).ToString() + Convert.ToChar(buf[ref_ptr + 3]).ToString() + "/" +
                                            Convert.ToChar(buf[ref_ptr + 4]).ToString() + Convert.ToChar(buf[ref_ptr + 5]).ToString() + " " +
                                            Convert.ToChar(buf[ref_ptr + 6]).ToString() + Convert.ToChar(buf[ref_ptr + 7]).ToString() + ":" +
                                            Convert.ToChar(buf[ref_ptr + 8]).ToString() + Convert.ToChar(buf[ref_ptr + 9]).ToString() + ":" +
                                            Convert.ToChar(buf[ref_ptr + 10]).ToString() + Convert.ToChar(buf[ref_ptr + 11]).ToString();
                    // A parse or conversion failure is swallowed by the empty catch, so the record
                    // keeps the Dt that ReceiverSummary already had and decoding continues.
                    summary.Dt = DateTime.Parse(FormatDateString(str));
                }
                catch (Exception)
                {
                }
                // Checked after the date parse, so an empty slot still goes through the parse
                // attempt first. The break ends the whole loop, so later slots are skipped even if
                // they hold data.
                if (ref_data == 0x0000)
                {
                    break;        //データ無しの場合、終了
                }
                else
                {
                    // Offset 12 of the record holds the result-type word: zero marks a test mail
                    // result and any other value an alarm mail result.
                    ref_ptr = 9 + i * 26 + 12;
                    ref_data = TwoByteToInt32(buf[ref_ptr + 0], buf[ref_ptr + 1]);
                    if (ref_data == 0)
                    {
                        summary.ErrContent = "テストメール結果";
                    }
                    else
                    {
                        summary.ErrContent = "警報メール結果";
                    }
                    // Offset 14 holds a mask of up to five destinations; bit j set means
                    // destination j+1 has a status word at offset 16 + j * 2. For example, a mask
                    // of 0x05 reports destinations 1 and 3 and skips 2, 4 and 5. Bits above bit 4
                    // are never examined.
                    ref_ptr = 9 + i * 26 + 14;
                    int ref_flag = TwoByteToInt32(buf[ref_ptr + 0], buf[ref_ptr + 1]);

                    for (int j = 0; j < 5; j++)
                    {
                        // Single-bit masks 1, 2, 4, 8 and 16 for j = 0 to 4.
                        int t = Convert.ToInt32(0x01 << j);
                        if (Convert.ToInt32(ref_flag & t) > 0)
                        {
                            ref_ptr = 9 + i * 26 + 16 + j * 2;
                            ref_data = TwoByteToInt32(buf[ref_ptr + 0], buf[ref_ptr + 1]);
                            // Entries for successive destinations are separated by CRLF. The first
                            // entry gets no leading separator when Detail is still empty.
                            if (summary.Detail != string.Empty)
                            {
                                summary.Detail += "\r\n";
                            }
                            // Destination numbers are shown 1-based, equal to the bit position
                            // plus one.
                            summary.Detail += "送信先" + (j + 1).ToString() + "：";
                            // A zero status word means the mail to this destination went out. Any
                            // other value is printed as hex without leading zeros, so 0x008C
                            // appears as 0x8C.
                            if (ref_data == 0x0000)
                            {
                                //送信成功の場合
                                summary.Detail += "送信成功";
                            }
                            else
                            {
                                //送信失敗の場合
                                summary.Detail += "エラーコード：0x" + ref_data.ToString("X");
                                // Codes listed here add a second line with a fixed message; any
                                // other code leaves only the hex line. The 0x04xx cases carry
                                // SMTP_ and DNSMBX texts, the 0x05xx cases POP3_ and DNSMBX texts,
                                // and 0x008C and 0x008D stand apart.
                                switch (ref_data)
                                {
                                    case 0x008C:
                                        summary.Detail += "\r\nメッセージ：EHLO command send error";
                                        break;
                                    case 0x008D:
                                        summary.Detail += "\r\nメッセージ：STARTTLS command send error";
                                        break;
                                    case 0x0400:
                                        summary.Detail += "\r\nメッセージ：DNSMBX snd_mbx NG";
                                        break;
                                    case 0x0401:
                                        summary.Detail += "\r\nメッセージ：DNSMBX rcv_mbx NG";
                                        break;
                                    case 0x0402:
                                        summary.Detail += "\r\nメッセージ：SMTP_start:EMAIL_MEMSIZ";
                                        break;
                                    case 0x0403:
                                        summary.Detail += "\r\nメッセージ：SMTP_start:EMAIL_ID";
                                        break;
                                    case 0x0404:
                                        summary.Detail += "\r\nメッセージ：SMTP_start:EMAIL_ILTIME";
                                        break;
                                    case 0x0405:
                                        summary.Detail += "\r\nメッセージ：SMTP_start:E_OBJ";
                                        break;
                                    case 0x0406:
                                        summary.Detail += "\r\nメッセージ：SMTP_start:E_SYS";
                                        break;
                                    case 0x0407:
                                        summary.Detail += "\r\nメッセージ：SMTP_start:E_RSFN";
                                        break;
                                    case 0x0408:
                                        summary.Detail += "\r\nメッセージ：SMTP_createMailInfo:E_PAR";
                                        break;
                                    case 0x0409:
                                        summary.Detail += "\r\nメッセージ：SMTP_createMailInfo:E_NOMEM";
                                        break;
                                    case 0x040A:
                                        summary.Detail += "\r\nメッセージ：SMTP_createMailInfo:E_OBJ";
                                        break;
                                    case 0x040B:
                                        summary.Detail += "\r\nメッセージ：SMTP_addRcpt:EMAIL_ILTYPE";
                                        break;
                                    case 0x040C:
                                        summary.Detail += "\r\nメッセージ：SMTP_addRcpt:EMAIL_RCPTADR";
                                        break;
                                    case 0x040D:
                                        summary.Detail += "\r\nメッセージ：SMTP_addRcpt:EMAIL_STROVR";
                                        break;
                                    case 0x040E:
                                        summary.Detail += "\r\nメッセージ：SMTP_addRcpt:E_NOMEM";
                                        break;
                                    case 0x040F:
                                        summary.Detail += "\r\nメッセージ：SMTP_addRcpt:E_OBJ";
                                        break;
                                    case 0x0410:
                                        summary.Detail += "\r\nメッセージ：SMTP_addRcpt:E_QOVR";
                                        break;
                                    case 0x0411:
                                        summary.Detail += "\r\nメッセージ：SMTP_addFile:EMAIL_ATNAMEADR";
                                        break;
                                    case 0x0412:
                                        summary.Detail += "\r\nメッセージ：SMTP_addFile:EMAIL_ILMODE";
                                        break;
                                    case 0x0413:
                                        summary.Detail += "\r\nメッセージ：SMTP_addFile:EMAIL_STROVR";
                                        break;
                                    case 0x0414:
                                        summary.Detail += "\r\nメッセージ：SMTP_addFile:E_NOMEM";
                                        break;
                                    case 0x0415:
                                        summary.Detail += "\r\nメッセージ：SMTP_addFile:E_OBJ";
                                        break;
                                    case 0x0416:
                                        summary.Detail += "\r\nメッセージ：SMTP_addFile:E_QOVR";
                                        break;
                                    case 0x0417:
                                        summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:EMAIL_FIELDADR";
                                        break;
                                    case 0x0418:
                                        summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:EMAIL_CNTNTADR";
                                        break;
                                    case 0x0419:
                                        summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:EMAIL_STROVR";
                                        break;
                                    case 0x041A:
                                        summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:E_NOMEM";
                                        break;
                                    case 0x041B:
                                        summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:E_OBJ";
                                        break;
                                    case 0x041C:
                                        summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:E_QOVR";
                                        break;
                                    case 0x041D:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_ILTYPER";
                                        break;
                                    case 0x041E:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_ATCHADR";
                                        break;
                                    case 0x041F:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_BODYADR";
                                        break;
                                    case 0x0420:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_OUTBADR";
                                        break;
                                    case 0x0421:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_OUTBLEN";
                                        break;
                                    case 0x0422:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_NOCONTENTS";
                                        break;
                                    case 0x0423:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_SUBJECTOVR";
                                        break;
                                    case 0x0424:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_FROMOVR";
                                        break;
                                    case 0x0425:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_VMPL";
                                        break;
                                    case 0x0426:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_BUFOVR";
                                        break;
                                    case 0x0427:
                                        summary.Detail += "\r\nメッセージ：SMTP_encode:E_OBJ";
                                        break;
                                    case 0x0428:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_ILTIME";
                                        break;
                                    case 0x0429:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_NUMOFRCPT";
                                        break;
                                    case 0x042A:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_DATBADR";
                                        break;
                                    case 0x042B:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_TIMBADR";
                                        break;
                                    case 0x042C:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_STROVR";
                                        break;
                                    case 0x042D:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_NOCONTENTS";
                                        break;
                                    case 0x042E:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_WINBUF";
                                        break;
                                    case 0x042F:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_DOMAINOVR";
                                        break;
                                    case 0x0430:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_USNAMEOVR";
                                        break;
                                    case 0x0431:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_PASSWDOVR";
                                        break;
                                    case 0x0432:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_AUTHTYPE";
                                        break;
                                    case 0x0433:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:E_NOMEM";
                                        break;
                                    case 0x0434:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:E_OBJ";
                                        break;
                                    case 0x0435:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:E_TMOUT";
                                        break;
                                    case 0x0436:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_CONNECT";
                                        break;
                                    case 0x0437:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_HELOCMD";
                                        break;
                                    case 0x0438:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_MAILCMD";
                                        break;
                                    case 0x0439:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_RCPTCMD";
                                        break;
                                    case 0x043A:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_DATACMD";
                                        break;
                                    case 0x043B:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_QUITCMD";
                                        break;
                                    case 0x043C:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_AUTHCMD";
                                        break;
                                    case 0x043D:
                                        summary.Detail += "\r\nメッセージ：SMTP_deleteMailInfo:E_PAR";
                                        break;
                                    case 0x043E:
                                        summary.Detail += "\r\nメッセージ：SMTP_deleteMailInfo:E_OBJ";
                                        break;
                                    case 0x043F:
                                        summary.Detail += "\r\nメッセージ：SMTP_deleteMailInfo:E_SYS";
                                        break;
                                    case 0x0440:
                                        summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_STARTTLSCMD";
                                        break;

                                    // 0x0500 and 0x0501 repeat the DNSMBX texts used for 0x0400
                                    // and 0x0401, in the POP3 range.
                                    case 0x0500:
                                        summary.Detail += "\r\nメッセージ：DNSMBX snd_mbx NG";
                                        break;
                                    case 0x0501:
                                        summary.Detail += "\r\nメッセージ：DNSMBX rcv_mbx NG";
                                        break;
                                    case 0x0502:
                                        summary.Detail += "\r\nメッセージ：POP3_start:EMAIL_MEMSIZ";
                                        break;
                                    case 0x0503:
                                        summary.Detail += "\r\nメッセージ：POP3_start:EMAIL_ID";
                                        break;
                                    case 0x0504:
                                        summary.Detail += "\r\nメッセージ：POP3_start:EMAIL_ILTIME";
                                        break;
                                    case 0x0505:
                                        summary.Detail += "\r\nメッセージ：POP3_start:E_OBJ";
                                        break;
                                    case 0x0506:
                                        summary.Detail += "\r\nメッセージ：POP3_start:E_SYS";
                                        break;
                                    case 0x0507:
                                        summary.Detail += "\r\nメッセージ：POP3_start:E_RSFN";
                                        break;
                                    // Placed out of numeric order; a switch matches by value, so
                                    // its position has no effect on which case runs.
                                    case 0x051C:
                                        summary.Detail += "\r\nメッセージ：POP3_stop:E_OBJ";
                                        break;
                                    case 0x0508:
                                        summary.Detail += "\r\nメッセージ：POP3_createPop3Info:E_PAR";
                                        break;
                                    case 0x0509:
                                        summary.Detail += "\r\nメッセージ：POP3_createPop3Info:E_NOMEM";
                                        break;
                                    case 0x050A:
                                        summary.Detail += "\r\nメッセージ：POP3_createPop3Info:E_OBJ";
                                        break;
                                    case 0x050B:
                                        summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_ILTIME";
                                        break;
                                    case 0x050C:
                                        summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_STROVR";
                                        break;
                                    case 0x050D:
                                        summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_WINBUF";
                                        break;
                                    case 0x050E:
                                        summary.Detail += "\r\nメッセージ：POP3_openConnection:E_NOMEM";
                                        break;
                                    case 0x050F:
                                        summary.Detail += "\r\nメッセージ：POP3_openConnection:E_OBJ";
                                        break;
                                    case 0x0510:
                                        summary.Detail += "\r\nメッセージ：POP3_openConnection:E_TMOUT";
                                        break;
                                    case 0x0511:
                                        summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_CONNECT";
                                        break;
                                    case 0x0512:
                                        summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_POPUSER";
                                        break;
                                    case 0x0513:
                                        summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_POPPASS";
                                        break;
                                    case 0x0514:
                                        summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_POPAPOP";
                                        break;
                                    case 0x0515:
                                        summary.Detail += "\r\nメッセージ：POP3_closeConnection:EMAIL_ILTIME";
                                        break;
                                    case 0x0516:
                                        summary.Detail += "\r\nメッセージ：POP3_closeConnection:E_OBJ";
                                        break;
                                    case 0x0517:
                                        summary.Detail += "\r\nメッセージ：POP3_closeConnection:E_TMOUT";
                                        break;
                                    case 0x0518:
                                        summary.Detail += "\r\nメッセージ：POP3_closeConnection:EMAIL_POPQUIT";
                                        break;
                                    case 0x0519:
                                        summary.Detail += "\r\nメッセージ：POP3_deletePop3Info:E_PAR";
                                        break;
                                    case 0x051A:
                                        summary.Detail += "\r\nメッセージ：POP3_deletePop3Info:E_OBJ";
                                        break;
                                    case 0x051B:
                                        summary.Detail += "\r\nメッセージ：POP3_deletePop3Info:E_SYS";
                                        break;
                                }
                            }
                        }
                    }
                    // Only records past the no-data check reach the list, so arsummary may gain
                    // fewer than num entries.
                    arsummary.Add(summary);
                }
            }
        }

        /// <summary>
        /// 時計変更履歴先頭番号の取得。
        /// </summary>
        /// <param name="num">時計変更件数　最大値：0x00EE</param>
        /// <returns>エラー文字列</returns>
        public string ReceiverClockSummaryNumRead(ref int num)
        {
            // mess labels this exchange and is handed to ReceiveWait together with the frame.
            string mess = "[時計履歴先頭番号] ";
            byte[] buf_ref = new byte[12];

            //送受信前処理
            string ret = string.Empty;

            //送信データ作成(データ読み(ファンクションコード：0x46))
            buf_ref[0] = 0x00;							//トランザクションID
            buf_ref[1] = 0x00;							//トランザクションID
            buf_ref[2] = 0x00;							//プロトコルID
            buf_ref[3] = 0x00;							//プロトコルID
            buf_ref[4] = 0x00;							//長さ：上位
            // Read requests hard-code length 6: the unit ID, the function code, two reference
            // bytes and two count bytes that follow the length field.
            buf_ref[5] = 0x06;							//長さ：下位
            buf_ref[6] = 1;								//ユニットID
            buf_ref[7] = 0x46;							//ファンクションコード
            // AddReference fills bytes 8 and 9, the only header bytes this method does not set
            // directly.
            AddReference(buf_ref, 8690);				//参照番号
            buf_ref[10] = 0x00;							//参照データ：上位
            // Asks for a single register, whose word ReceiveClockSummaryNum takes from reply bytes
            // 9 and 10.
            buf_ref[11] = 0x01;							//参照データ：下位
            // An empty return means the exchange succeeded. Any other string is returned
            // unchanged, and in that case num keeps the value the caller passed.
            ret = ReceiveWait(buf_ref, mess, "Read");
            if (ret == string.Empty)
            {
                num = ReceiveClockSummaryNum();
            }
            return ret;
        }
        /// <summary>
        /// 時計変更履歴先頭番号の受信データ解析。
        /// </summary>
        /// <returns></returns>
        private int ReceiveClockSummaryNum()
        {
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));
            // Bytes 9 and 10 are the first data bytes after header, function code and byte count;
            // TwoByteToInt32 combines them into the returned number.
            return TwoByteToInt32(buf[9], buf[10]);
        }

        /// <summary>
        /// 時計変更履歴の取得。
        /// </summary>
        /// <param name="arsummary"></param>
        /// <param name="index"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public string ReceiverClockSummaryRead(ArrayList arsummary, int index, int num)
        {
            // The label carries the start index and the record count, so an error message shows
            // which slice failed.
            string mess = "[時計履歴読み込み] " + index + " ～ " + num;
            // Each clock-change record takes 13 registers, that is 26 bytes, which matches the
            // 26-byte stride in ReceiveClockSummary. For example, num 5 asks for 65 registers.
            int len = num * 13;
            byte[] buf_ref = new byte[12];

            //送受信前処理
            string ret = string.Empty;

            //送信データ作成(データ読み(ファンクションコード：0x46))
            buf_ref[0] = 0x00;								//トランザクションID
            buf_ref[1] = 0x00;								//トランザクションID
            buf_ref[2] = 0x00;								//プロトコルID
            buf_ref[3] = 0x00;								//プロトコルID
            buf_ref[4] = 0x00;								//長さ：上位
            buf_ref[5] = 0x06;								//長さ：下位
            buf_ref[6] = 1;									//ユニットID
            buf_ref[7] = 0x46;								//ファンクションコード
            // Record index maps to reference 8300 + index * 13 (58301 - 50001 = 8300), so index 2
            // starts at reference 8326.
            AddReference(buf_ref, 58301 + (index * 13) - 50001);	//参照番号
            buf_ref[10] = 0x00;								//参照データ：上位
            // The count goes out in one byte with the high byte fixed at zero. Convert.ToByte
            // throws OverflowException once len passes 255, so num can be at most 19 (19 * 13 =
            // 247).
            buf_ref[11] = Convert.ToByte(len);				//参照データ：下位
            ret = ReceiveWait(buf_ref, mess, "Read");
            if (ret == string.Empty)
            {
                // Runs only after a successful read, decoding the records of this reply into
                // arsummary.
                ReceiveClockSummary(arsummary, index, num);
            }
            return ret;
        }

        /// <summary>
        /// 時計変更履歴の取得。
        /// </summary>
        /// <param name="arsummary"></param>
        /// <param name="index"></param>
        /// <param name="num"></param>
        private void ReceiveClockSummary(ArrayList arsummary, int index, int num)
        {
            // Uses the same 26-byte stride as ReceiveMailSummary. Bytes 0 to 11 of a record are
            // the first timestamp, shown left of the arrow; bytes 12 to 23 are the new time; bytes
            // 24 and 25 are a status word.
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));

            int ref_ptr = 9; // 開始位置
            int ref_data = 0;
            string str;
            // Stops at the first record whose month bytes are both zero; records decoded before it
            // stay in arsummary.
            for (int i = 0; i < num; i++)
            {
                ReceiverSummary summary = new ReceiverSummary();

                ref_ptr = 9 + i * 26;									//ref_ptrは、送受信の何番目のデータから
                //送信年月日_時刻(送信年月日を取得し、送信時刻の文字列を作る。あとでDateTime型にする)
                ref_data = Convert.ToInt32(buf[ref_ptr + 2] | buf[ref_ptr + 3]);
                // ref_data holds the month bytes OR-ed together as the empty-slot marker. The
                // first timestamp is rebuilt as CCyy/MM/dd HH:mm:ss, with CC from the current
                // year, and parsed into summary.Dt; failures are ignored.
                try
                {
                    str = DateTime.Now.Year.ToString().Substring(0, 2) + Convert.ToChar(buf[ref_ptr + 0]).ToString() + Convert.ToChar(buf[ref_ptr + 1]).ToString() + "/" +
                                            Convert.ToChar(buf[ref_ptr + 2]).ToString() + Convert.ToChar(buf[ref_ptr + 3]).ToString() + "/" +
                                            Convert.ToChar(buf[ref_ptr + 4]).ToString() + Convert.ToChar(buf[ref_ptr + 5]).ToString() + " " +
                                            Convert.ToChar(buf[ref_ptr + 6]).ToString() + Convert.ToChar(buf[ref_ptr + 7]).ToString() + ":" +
                                            Convert.ToChar(buf[ref_ptr + 8]).ToString() + Convert.ToChar(buf[ref_ptr + 9]).ToString() + ":" +
                                            Convert.ToChar(buf[ref_ptr + 10]).ToString() + Convert.ToChar(buf[ref_ptr + 11]).ToString();
                    summary.Dt = DateTime.Parse(FormatDateString(str));
                }
                catch (Exception)
                {
                }

                // 変更後時刻
                DateTime new_Dt = new DateTime();
                // new_Dt starts as the default DateTime (0001/01/01 00:00:00) and keeps that value
                // if parsing the second timestamp fails. That default then appears right of the
                // arrow in Detail.
                try
                {
                    str = DateTime.Now.Year.ToString().Substring(0, 2) + Convert.ToChar(buf[ref_ptr + 12]).ToString() + Convert.ToChar(buf[ref_ptr + 13]).ToString() + "/" +
                                            Convert.ToChar(buf[ref_ptr + 14]).ToString() + Convert.ToChar(buf[ref_ptr + 15]).ToString() + "/" +
                                            Convert.ToChar(buf[ref_ptr + 16]).ToString() + Convert.ToChar(buf[ref_ptr + 17]).ToString() + " " +
                                            Convert.ToChar(buf[ref_ptr + 18]).ToString() + Convert.ToChar(buf[ref_ptr + 19]).ToString() + ":" +
                                            Convert.ToChar(buf[ref_ptr + 20]).ToString() + Convert.ToChar(buf[ref_ptr + 21]).ToString() + ":" +
                                            Convert.ToChar(buf[ref_ptr + 22]).ToString() + Convert.ToChar(buf[ref_ptr + 23]).ToString();
                    new_Dt = DateTime.Parse(FormatDateString(str));
                }
                catch (Exception)
                {
                }
                // The empty-slot test uses only the first timestamp's month bytes, captured before
                // either parse ran.
                if (ref_data == 0x0000)
                {
                    break;        //データ無しの場合、終了
                }
                else
                {
                    summary.ErrContent = "時計変更";
                    // The status word at record offset 24 picks the entry kind: 0 is a change made
                    // over MODBUS, 1 a change made by SNTP, and any larger value an SNTP error
                    // code.
                    ref_ptr = 9 + i * 26 + 24;
                    ref_data = TwoByteToInt32(buf[ref_ptr + 0], buf[ref_ptr + 1]);
                    if (ref_data <= 0x0001)
                    {
                        if (ref_data == 0x0000)
                        {
                            // The kind line ends with CRLF so the time change sits on its own line
                            // below it.
                            summary.Detail = "変更手段：MODBUS" + "\r\n";
                        }
                        else
                        {
                            summary.Detail = "変更手段：SNTP" + "\r\n";
                        }
                        // Writes old time, arrow and new time, both in yyyy/MM/dd HH:mm:ss form.
                        summary.Detail += summary.Dt.ToString("yyyy/MM/dd HH:mm:ss") + " → " + new_Dt.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        // Error entries carry no times in Detail. The code is printed in hex, and
                        // for 0x0600 to 0x0610 a message line follows; other codes get the hex
                        // line only.
                        summary.Detail = "SNTPエラーコード：0x" + ref_data.ToString("X");
                        switch (ref_data)
                        {
                            case 0x0600:
                                summary.Detail += "\r\nメッセージ：DNSMBX snd_mbx NG";
                                break;
                            case 0x0601:
                                summary.Detail += "\r\nメッセージ：DNSMBX rcv_mbx NG";
                                break;
                            case 0x0602:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_PARADR";
                                break;
                            case 0x0603:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_MYIP";
                                break;
                            case 0x0604:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_RMIP";
                                break;
                            case 0x0605:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_MODE";
                                break;
                            case 0x0606:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_CEPID";
                                break;
                            case 0x0607:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_WAIT";
                                break;
                            case 0x0608:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_RCNT";
                                break;
                            case 0x0609:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_TIME";
                                break;
                            case 0x060A:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_SYS";
                                break;
                            case 0x060B:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_CRECEP";
                                break;
                            case 0x060C:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_CREFLG";
                                break;
                            case 0x060D:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_CRETSK";
                                break;
                            case 0x060E:
                                summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_STATSK";
                                break;
                            case 0x060F:
                                summary.Detail += "\r\nメッセージ：SNTP_start:E_OBJ";
                                break;
                            case 0x0610:
                                summary.Detail += "\r\nメッセージ：SNTP_start:E_ILUSE";
                                break;
                        }
                    }
                    // Every stored record has ErrContent set to "時計変更", whether it is a change or
                    // an error.
                    arsummary.Add(summary);
                }
            }
        }

        /// <summary>
        /// 受信器警報出力解除指示
        /// </summary>
        /// <returns></returns>
        public string AlarmOutpuReleaseWrite()
        {
            // Writes coil reference 20 with function 0x05. A Modbus single-coil write takes 0xFF00
            // for on and 0x0000 for off, and this method sends only 0xFF00.
            string mess = "[受信器警報出力解除]";
            byte[] buf_ref = new byte[12];

            //送受信前処理
            string ret = string.Empty;

            //送信データ作成(データ書き込み(ファンクションコード：0x05))
            buf_ref[0] = 0x00;							//トランザクションID
            buf_ref[1] = 0x00;							//トランザクションID
            buf_ref[2] = 0x00;							//プロトコルID
            buf_ref[3] = 0x00;							//プロトコルID
            buf_ref[4] = 0x00;							//長さ：上位
            // MessageLength is called while bytes 6 onward are still zero, so its result can
            // depend only on the buffer's size, not on the body filled in below.
            buf_ref[5] = MessageLength(buf_ref);		//長さ：下位
            buf_ref[6] = 1;								//ユニットID
            buf_ref[7] = 0x05;							//ファンクションコード
            AddReference(buf_ref, 20);					//参照番号
            // ref_data here is the index 0xA (10) of the value field, right after the two
            // reference bytes, not a data value.
            int ref_data = 0xA;
            buf_ref[ref_data + 0] = 0xFF;				//参照データ：上位
            buf_ref[ref_data + 1] = 0x00;				//参照データ：下位
            // Write replies are not decoded; only the error string from ReceiveWait is passed
            // back.
            ret = ReceiveWait(buf_ref, mess, "Write");

            return ret;
        }

        /// <summary>
        /// 機器異常警報出力を行います
        /// </summary>
        /// <param name="warning"></param>
        /// <returns></returns>
        public string AlarmAbnormalOutputWrite(bool warning)
        {
            // Same frame as AlarmOutpuReleaseWrite, but with coil reference 30 and the value
            // chosen by warning.
            string mess = "[機器異常警報出力]";
            byte[] buf_ref = new byte[12];

            //送受信前処理
            string ret = string.Empty;

            //送信データ作成(データ書き込み(ファンクションコード：0x05))
            buf_ref[0] = 0x00;							//トランザクションID
            buf_ref[1] = 0x00;							//トランザクションID
            buf_ref[2] = 0x00;							//プロトコルID
            buf_ref[3] = 0x00;							//プロトコルID
            buf_ref[4] = 0x00;							//長さ：上位
            buf_ref[5] = MessageLength(buf_ref);		//長さ：下位
            buf_ref[6] = 1;								//ユニットID
            buf_ref[7] = 0x05;							//ファンクションコード
            AddReference(buf_ref, 30);					//参照番号
            int ref_data = 0xA;
            // true sends 0xFF00 (coil on) and false sends 0x0000 (coil off).
            if (warning)
            {
                buf_ref[ref_data + 0] = 0xFF;				//参照データ：上位
                buf_ref[ref_data + 1] = 0x00;				//参照データ：下位
            }
            else
            {
                buf_ref[ref_data + 0] = 0x00;				//参照データ：上位
                buf_ref[ref_data + 1] = 0x00;				//参照データ：下位
            }
            ret = ReceiveWait(buf_ref, mess, "Write");

            return ret;
        }

        /// <summary>
        /// Reads the Alarm3 LED state into receiver, between WriteProcess(true) and
        /// WriteProcess(false). If the first call or the read returns an error, the method returns
        /// it at once and the closing WriteProcess(false) is not sent.
        /// </summary>
        public string ReceiverAlarm3ProcessModeRead(ReceiverData receiver)
        {
            string ret = string.Empty;

            ret = WriteProcess(true);
            if (ret != string.Empty)
            {
                return ret;
            }

            ret = Alarm3LEDRead(receiver);
            if (ret != string.Empty)
            {
                return ret;
            }

            ret = WriteProcess(false);

            return ret;
        }
        /// <summary>
        /// Sets the Alarm3 LED and terminal contact 3 to the same isonoff state in a fixed order:
        /// WriteProcess(true), LED operation mode on, LED write, terminal write, LED operation mode
        /// off, WriteProcess(false). The first failure returns its message immediately, and all
        /// later steps, including the closing ones, are skipped.
        /// </summary>
        public string ReceiverAlarm3ProcessModeWrite(bool isonoff)
        {
            string ret = string.Empty;

            ret = WriteProcess(true);
            if (ret != string.Empty)
            {
                return ret;
            }

            ret = LEDOperationWrite(true);
            if (ret != string.Empty)
            {
                return ret;
            }

            ret = Alarm3LEDWrite(isonoff);
            if (ret != string.Empty)
            {
                return ret;
            }

            ret = TerminalBlockWrite(isonoff);
            if (ret != string.Empty)
            {
                return ret;
            }

            ret = LEDOperationWrite(false);
            if (ret != string.Empty)
            {
                return ret;
            }

            ret = WriteProcess(false);

            return ret;
        }

        /// <summary>
        /// Alarm3LED点灯/消灯書き込み
        /// </summary>
        /// <param name="isOnOff"></param>
        /// <returns></returns>
        public string Alarm3LEDWrite(bool isOnOff)
        {
            // Writes register 9013 with function 0x06. The value word is 0x0000 or 0x0001, because
            // Convert.ToByte on a bool gives 0 or 1. Alarm3LEDRead reads the same register.
            string mess = "[Alarm3LED点灯/消灯書き込み]";
            byte[] buf_ref = new byte[12];

            //送受信前処理
            string ret = string.Empty;

            //送信データ作成(データ書き込み(ファンクションコード：0x06))
            buf_ref[0] = 0x00;							//トランザクションID
            buf_ref[1] = 0x00;							//トランザクションID
            buf_ref[2] = 0x00;							//プロトコルID
            buf_ref[3] = 0x00;							//プロトコルID
            buf_ref[4] = 0x00;							//長さ：上位
            buf_ref[5] = MessageLength(buf_ref);		//長さ：下位
            buf_ref[6] = 1;								//ユニットID
            buf_ref[7] = 0x06;							//ファンクションコード
            AddReference(buf_ref, 9013);				//参照番号
            int ref_data = 0xA;
            buf_ref[ref_data + 0] = 0x00;				//参照データ：上位			//書き込むデータ
            buf_ref[ref_data + 1] = Convert.ToByte(isOnOff); //参照データ：下位		//書き込むデータ
            ret = ReceiveWait(buf_ref, mess, "Write");

            return ret;
        }

        /// <summary>
        /// LED操作モード
        /// </summary>
        /// <param name="isOnOff"></param>
        /// <returns></returns>
        public string LEDOperationWrite(bool isOnOff)
        {
            // Register 9031 takes 0 or 1. ReceiverAlarm3ProcessModeWrite sets it to 1 before the
            // LED and terminal writes and back to 0 after them.
            string mess = "[LED操作モード]";
            byte[] buf_ref = new byte[12];

            //送受信前処理
            string ret = string.Empty;

            //送信データ作成(データ書き込み(ファンクションコード：0x06))
            buf_ref[0] = 0x00;							//トランザクションID
            buf_ref[1] = 0x00;							//トランザクションID
            buf_ref[2] = 0x00;							//プロトコルID
            buf_ref[3] = 0x00;							//プロトコルID
            buf_ref[4] = 0x00;							//長さ：上位
            buf_ref[5] = MessageLength(buf_ref);		//長さ：下位
            buf_ref[6] = 1;								//ユニットID
            buf_ref[7] = 0x06;							//ファンクションコード
            AddReference(buf_ref, 9031);				//参照番号
            int ref_data = 0xA;
            buf_ref[ref_data + 0] = 0x00;				//参照データ：上位			//書き込むデータ
            buf_ref[ref_data + 1] = Convert.ToByte(isOnOff); //参照データ：下位		//書き込むデータ
            ret = ReceiveWait(buf_ref, mess, "Write");

            return ret;
        }

        /// <summary>
        /// Alarm3LED点灯/消灯読み込み
        /// </summary>
        /// <param name="receiver"></param>
        /// <returns></returns>
        public string Alarm3LEDRead(ReceiverData receiver)
        {
            // Reads one holding register (function 0x03) at 9013, the register Alarm3LEDWrite
            // sets.
            string mess = "[Alarm3LED点灯/消灯読み込み]";
            byte[] buf_ref = new byte[12];

            //送受信前処理
            string ret = string.Empty;

            //送信データ作成(データ読み(ファンクションコード：0x03))
            buf_ref[0] = 0x00;							//トランザクションID
            buf_ref[1] = 0x00;							//トランザクションID
            buf_ref[2] = 0x00;							//プロトコルID
            buf_ref[3] = 0x00;							//プロトコルID
            buf_ref[4] = 0x00;							//長さ：上位
            // Hard-coded 6 as in the other read requests, while the write methods take the length
            // from MessageLength.
            buf_ref[5] = 0x06;				            //長さ：下位
            buf_ref[6] = 1;								//ユニットID
            buf_ref[7] = 0x03;							//ファンクションコード
            AddReference(buf_ref, 9013);				//参照番号
            buf_ref[10] = 0x00;							//参照データ：上位
            buf_ref[11] = 0x01;							//参照データ：下位
            ret = ReceiveWait(buf_ref, mess, "Read");
            if (ret == string.Empty)
            {
                // receiver.ALARM3LED changes only on a successful exchange; on error it keeps its
                // earlier value.
                receiver.ALARM3LED = ReceiveAlarm3LED();
            }

            return ret;
        }

        /// <summary>
        /// Alarm3LED点灯状態の受信データ解析
        /// </summary>
        /// <returns></returns>
        private bool ReceiveAlarm3LED()
        {

            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));
            // True only for the exact value 1; 0 and any other value, such as 2, give false.
            return Convert.ToBoolean(TwoByteToInt32(buf[9], buf[10]) == 0x0001);
        }

        /// <summary>
        /// 端子台接点3 開放/短絡書き込み
        /// </summary>
        /// <param name="isOnOff"></param>
        /// <returns></returns>
        public string TerminalBlockWrite(bool isOnOff)
        {
            // Register 9022 takes 0 or 1 from isOnOff and is written with function 0x06, like the
            // LED registers.
            string mess = "[端子台接点3 開放/短絡書き込み]";
            byte[] buf_ref = new byte[12];

            //送受信前処理
            string ret = string.Empty;

            //送信データ作成(データ書き込み(ファンクションコード：0x06))
            buf_ref[0] = 0x00;							//トランザクションID
            buf_ref[1] = 0x00;							//トランザクションID
            buf_ref[2] = 0x00;							//プロトコルID
            buf_ref[3] = 0x00;							//プロトコルID
            buf_ref[4] = 0x00;							//長さ：上位
            buf_ref[5] = MessageLength(buf_ref);		//長さ：下位
            buf_ref[6] = 1;								//ユニットID
            buf_ref[7] = 0x06;							//ファンクションコード
            AddReference(buf_ref, 9022);				//参照番号
            int ref_data = 0xA;
            buf_ref[ref_data + 0] = 0x00;				//参照データ：上位			//書き込むデータ
            buf_ref[ref_data + 1] = Convert.ToByte(isOnOff); //参照データ：下位		//書き込むデータ
            ret = ReceiveWait(buf_ref, mess, "Write");

            return ret;
        }

        /// <summary>
        /// 送信器設定値読み込みトリガ
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string SettingReadTrigger(int id)
        {
            // Builds a 19-byte write-multiple-registers frame (function 0x10): header, reference
            // 10, register count 3, byte count 6, then six data bytes at offsets 13 to 18.
            string mess = "[送信器設定値読み込みトリガ]";

            //送信データ作成(データ書き込み(ファンクションコード：0x10))
            byte[] buf_ref = new byte[12 + 7];
            //送受信前処理
            string ret = string.Empty;

            // The reference number passed to AddReference, not an array offset;
            // SettingWriteTrigger uses 20 instead.
            int buf_ref_offset = 10;
            buf_ref[0] = 0x00; 							//トランザクションID
            buf_ref[1] = 0x00; 							//トランザクションID
            buf_ref[2] = 0x00; 							//プロトコルID
            buf_ref[3] = 0x00; 							//プロトコルID
            buf_ref[4] = 0x00; 							//長さ：上位
            buf_ref[5] = MessageLength(buf_ref);		//長さ：下位
            buf_ref[6] = 1;								//ユニットID
            buf_ref[7] = 0x10; 							//ファンクションコード
            AddReference(buf_ref, buf_ref_offset);		//参照番号
            buf_ref[10] = 0x00;
            // Three registers are written, matching the six data bytes that follow the byte count.
            buf_ref[11] = 0x03;

            // 書込みデータ長
            buf_ref[12] = 0x06;
            // Start of the data bytes, right after the byte-count field at 12.
            int bufindx = 13;
            // システム番号
            buf_ref[bufindx] = 0x00;
            // The system number goes out big-endian in four bytes, with the top byte forced to
            // zero, so only the low 24 bits of id are sent. For example, id 0x123456 becomes 00 12
            // 34 56.
            buf_ref[bufindx + 1] = Convert.ToByte((id >> 16) & 0x00FF);
            buf_ref[bufindx + 2] = Convert.ToByte((id >> 8) & 0x00FF);
            buf_ref[bufindx + 3] = Convert.ToByte((id >> 0) & 0x00FF);
            // 要求指示
            buf_ref[bufindx + 4] = 0x00;
            // The third register, the request word, is always 0x0001.
            buf_ref[bufindx + 5] = 0x01;
            // Only the error string is returned; no reply data is decoded.
            ret = ReceiveWait(buf_ref, mess, "Write");

            return ret;
        }

        /// <summary>
        /// 送信器設定値書込みトリガ
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string SettingWriteTrigger(int id)
        {
            // Builds the same frame as SettingReadTrigger except for reference number 20.
            string mess = "[送信器設定値書き込みトリガ]";

            //送信データ作成(データ書き込み(ファンクションコード：0x10))
            byte[] buf_ref = new byte[19];

            //送受信前処理
            string ret = string.Empty;

            // Reference number for AddReference; the array is 19 bytes here too, sized with a
            // literal instead of 12 + 7.
            int buf_ref_offset = 20;
            buf_ref[0] = 0x00;							//トランザクションID
            buf_ref[1] = 0x00;							//トランザクションID
            buf_ref[2] = 0x00;							//プロトコルID
            buf_ref[3] = 0x00;							//プロトコルID
            buf_ref[4] = 0x00;							//長さ：上位
            buf_ref[5] = MessageLength(buf_ref);		//長さ：下位
            buf_ref[6] = 1;								//ユニットID
            buf_ref[7] = 0x10;							//ファンクションコード
            AddReference(buf_ref, buf_ref_offset);		//参照番号
            buf_ref[10] = 0x00;							// 参照データ：上位
            buf_ref[11] = 0x03;							// 参照データ：下位

            // 書込みデータ長
            buf_ref[12] = 0x06;
            int bufindx = 13;
            // システム番号
            buf_ref[bufindx] = 0x00;
            buf_ref[bufindx + 1] = Convert.ToByte((id >> 16) & 0x00FF);
            buf_ref[bufindx + 2] = Convert.ToByte((id >> 8) & 0x00FF);
            buf_ref[bufindx + 3] = Convert.ToByte((id >> 0) & 0x00FF);
            // 要求指示
            buf_ref[bufindx + 4] = 0x00;
            buf_ref[bufindx + 5] = 0x01;

            ret = ReceiveWait(buf_ref, mess, "Write");

            return ret;
        }

        /// <summary>
        /// 送信器データの取得。
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        public string TransmitterDataRead(PCData pc, TransmitterData transmitter)
        {
            string ret = string.Empty;

            // The finally block runs on every exit from the try, including each early error
            // return. TcpPortClose is therefore called even when TcpPortOpen itself reported an
            // error.
            try
            {
                ret = TcpPortOpen();
                if (ret != string.Empty)
                {
                    return ret;
                }

                // ID, version and info1 are read in this order. TransmitterVersionRead replaces
                // the Version value that TransmitterIDRead set from the low nibble of its reply.
                ret = TransmitterIDRead(transmitter);
                if (ret != string.Empty)
                {
                    return ret;
                }

                ret = TransmitterVersionRead(transmitter);
                if (ret != string.Empty)
                {
                    return ret;
                }

                ret = TransmitterInfo1Read(transmitter);
                if (ret != string.Empty)
                {
                    return ret;
                }

                // Channels 1 to ChNum are read with 1-based numbers and the rest are marked
                // disabled. With four entries in chs and ChNum 2, channels 1 and 2 are read and
                // chs[2] and chs[3] get Enabled = false. An error ends the loop, so later entries
                // keep their previous Enabled state.
                CHData[] chs = transmitter.GetChs();
                for (int i = 0; i < chs.Length; ++i)
                {
                    if (transmitter.ChNum >= (i + 1))
                    {
                        ret = CHRead(transmitter, i + 1);
                        if (ret != string.Empty)
                        {
                            return ret;
                        }
                    }
                    else
                    {
                        chs[i].Enabled = false;
                    }
                }
            }
            finally
            {
                // Runs whether the try ends normally, through a return or through an exception.
                TcpPortClose();
            }

            // Reached only when every step succeeded, so the result is always an empty string.
            ret = ret = string.Empty;
            return ret;
        }

        /// <summary>
        /// 送信器データの書き込み。
        /// </summary>
        /// <param name="_transmitter"></param>
        /// <returns></returns>
        public string TransmitterDataWrite(TransmitterData _transmitter)
        {
            // Unlike TransmitterDataRead, this method neither opens nor closes the TCP port
            // itself.
            string ret = string.Empty;

            // Info1 is written before any channel, and an error here ends the method before any
            // channel is touched.
            ret = TransmitterInfo1Write(_transmitter);
            if (ret != string.Empty)
            {
                return ret;
            }

            CHData[] chs = _transmitter.GetChs();
            // Every entry of chs is written with a 1-based channel number, whatever ChNum or
            // Enabled hold. The first failing channel stops the loop, and later channels are not
            // written.
            for (int i = 0; i < chs.Length; ++i)
            {
                ret = CHDataWrite(_transmitter, i + 1);
                if (ret != string.Empty)
                {
                    return ret;
                }
            }

            // An empty string signals that info1 and every channel were written.
            ret = ret = string.Empty;
            return ret;
        }

        /// <summary>
        /// 送信器IDの読み込み
        /// </summary>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        public string TransmitterIDRead(TransmitterData transmitter)
        {
            // Reads two input registers (function 0x04) at reference 800. ReceiveTransmitterID
            // splits the four returned data bytes into version and ID.
            string mess = "[送信器ID取得]";
            byte[] buf_ref = new byte[12];									//送受信バッファ

            //送受信前処理
            string ret = string.Empty;

            //送信データ作成(データ読み(ファンクションコード：0x04))
            buf_ref[0] = 0x00;								//トランザクションID
            buf_ref[1] = 0x00;								//トランザクションID
            buf_ref[2] = 0x00;								//プロトコルID
            buf_ref[3] = 0x00;								//プロトコルID
            buf_ref[4] = 0x00;								//長さ：上位
            buf_ref[5] = 0x06;								//長さ：下位
            buf_ref[6] = 1;									//ユニットID
            buf_ref[7] = 0x04;								//ファンクションコード
            AddReference(buf_ref, 800);						//参照番号
            buf_ref[10] = 0x00;								// 参照データ：上位
            buf_ref[11] = 0x02;								// 参照データ：下位
            ret = ReceiveWait(buf_ref, mess, "Read");
            if (ret == string.Empty)
            {
                ReceiveTransmitterID(transmitter);
            }
            return ret;
        }

        /// <summary>
        /// The low nibble of byte 9 becomes Version and its upper nibble is dropped; bytes 10 to 12
        /// go through ThreeByteToInt32 into ID.
        /// </summary>
        private void ReceiveTransmitterID(TransmitterData transmitter)
        {
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));
            transmitter.Version = Convert.ToByte(buf[9] & 0x0F);
            transmitter.ID = ThreeByteToInt32(buf[10], buf[11], buf[12]);
        }


        /// <summary>
        /// 送信器バージョンの取得。
        /// </summary>
        /// <param name="_transmitter"></param>
        /// <returns></returns>
        public string TransmitterVersionRead(TransmitterData _transmitter)
        {
            // Reads one input register (function 0x04) at reference 880 and stores the word as the
            // transmitter's Version. When both reads run in TransmitterDataRead, this replaces the
            // nibble set by ReceiveTransmitterID.
            string mess = "[送信器バージョン取得]";

            byte[] buf_ref = new byte[12];									//送受信バッファ

            //送受信前処理
            string ret = string.Empty;

            //送信データ作成(データ読み(ファンクションコード：0x04))
            buf_ref[0] = 0x00;								//トランザクションID
            buf_ref[1] = 0x00;								//トランザクションID
            buf_ref[2] = 0x00;								//プロトコルID
            buf_ref[3] = 0x00;								//プロトコルID
            buf_ref[4] = 0x00;								//長さ：上位
            buf_ref[5] = 0x06;								//長さ：下位
            buf_ref[6] = 1;									//ユニットID
            buf_ref[7] = 0x04;								//ファンクションコード
            AddReference(buf_ref, 880);			//参照番号
            buf_ref[10] = 0x00;								// 参照データ：上位
            buf_ref[11] = 0x01;								// 参照データ：下位
            ret = ReceiveWait(buf_ref, mess, "Read");
            if (ret == string.Empty)
            {
                // Version is assigned only after a successful exchange; on error it keeps its
                // earlier value.
                _transmitter.Version = ReceiveTransmitterVersion(_transmitter);
            }

            return ret;
        }

        /// <summary>
        /// Returns the single register word from reply bytes 9 and 10, as read from m_bytbuf.
        /// </summary>
        private int ReceiveTransmitterVersion(TransmitterData transmitter)
        {
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));
            return TwoByteToInt32(buf[9], buf[10]);
        }
    }
}

/*
 * Builds Modbus TCP style request frames for a receiver device's clock, mail, SMTP, POP, name and
 * mail-history settings, and sends each one through ReceiveWait. On reads, it copies the reply out
 * of the shared receive buffer m_bytbuf into a ReceiverData object or into an array the caller
 * passes in. Every request starts with five zero bytes and a length in byte 5, then unit ID 1, a
 * function code in byte 7 (0x03 read, 0x10 multi-register write, 0x06 single-register write, 0x46
 * mail history), a register address set by AddReference and a register count in bytes 10–11. Each
 * Read method parses the reply only when ReceiveWait returns an empty string, and that parse must
 * follow the call directly because it reads whatever m_bytbuf holds at that moment. Text fields
 * are fixed 64-byte or 32-byte slots padded with zeros; write data starts at byte 13, and the same
 * fields start at byte 9 of a read reply.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Collections;

namespace PrinoFen
{
    public partial class ComMDTCPIP
    {
        // %% 時計設定 書き込み
        public string ClockSettingWrite(ReceiverData receiver)
        {
            string message = "[時計設定書き込み]";
            // The frame is 151 bytes: 13 header bytes plus 138 data bytes (0x8A) that fill 69
            // registers (0x45). The data is a 2-byte SNTP flag, two 64-byte server names and a
            // 2-byte minute count, which uses 132 bytes and leaves the last 6 at zero.
            byte[] bytread = new byte[151];
            // Bytes 0–4 stay zero in every frame here, so the length lives only in byte 5 and the
            // part after it can be at most 255 bytes. The largest frame in this file, 209 bytes,
            // needs 203.
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x10;
            //　アドレス
            AddReference(bytread, 7500);
            //　リードサイズ
            bytread[10] = 0x00;
            // For a 0x10 write, bytes 10–11 hold the register count and byte 12 the data byte
            // count, which in this file is always twice the register count: here 69 registers and
            // 138 bytes.
            bytread[11] = 0x45;
            bytread[12] = 0x8A;
            int offset = 13;
            // The SNTP flag fills one register: the high byte is zero and the low byte is 1 when
            // SNTP is on, 0 when it is off.
            bytread[offset] = 0x00;
            bytread[offset + 1] = Convert.ToByte(receiver.IsSntp);
            // Each server name goes into a 64-byte slot, one byte per character. A name must be at
            // most 64 characters, each below 256, or Convert.ToByte throws; unused bytes of the
            // slot stay zero.
            char[] addr = receiver.SntpServerPrimary.ToCharArray();
            for (int i = 0; i < addr.Length; i++)
            {
                bytread[offset + 2 + i] = Convert.ToByte(addr[i]);
            }
            addr = receiver.SntpServerSecondary.ToCharArray();
            for (int i = 0; i < addr.Length; i++)
            {
                bytread[offset + 66 + i] = Convert.ToByte(addr[i]);
            }
            // Only hour and minute are kept: 13:30 gives 810 minutes, which is sent high byte
            // first as 0x03, 0x2A.
            TimeSpan ts = new TimeSpan(receiver.SntpTime.Hour, receiver.SntpTime.Minute, 0);
            int sntpMinute = (int)ts.TotalMinutes;
            bytread[offset + 130] = Convert.ToByte((sntpMinute >> 8) & 0xFF);
            bytread[offset + 131] = Convert.ToByte(sntpMinute & 0xFF);
            return ReceiveWait(bytread, message, "Write");
        }

        // %% メール設定１ 読み込み
        public string MailSetting1Read(ReceiverData receiver)
        {
            string message = "[メール設定１読み込み]";
            // Read requests here are always 12 bytes, so byte 5 is the fixed 6 that covers unit
            // ID, function code, address and count.
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x03;
            //　アドレス
            AddReference(bytread, 6500);
            //　リードサイズ
            bytread[10] = 0x00;
            // 0x62 asks for 98 registers (196 bytes), the same block that MailSetting1Write fills
            // at address 6500.
            bytread[11] = 0x62;

            // The reply is parsed only when ReceiveWait returns an empty string. Any other string
            // goes back to the caller and the receiver is left unchanged.
            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                ReceiveMailSetting1(receiver);
            }
            return result;
        }
        // %% メール設定１ 受信時の処理
        // %% 受信用バッファの値を受信器変数に設定
        public void ReceiveMailSetting1(ReceiverData receiver)
        {
            // The reply data starts at byte 9, after the 6 header bytes, unit ID, function code
            // and byte count. So register n occupies bytes 9+2n and 10+2n, which is also write
            // offset plus 9.
            byte[] bytebuf = (byte[])(m_bytbuf.ToArray(typeof(byte)));
            int val = TwoByteToInt32(bytebuf[9], bytebuf[10]);
            // Only a value of exactly 1 turns warning mail on; 0 or any other value leaves it off.
            receiver.IsWarningMail = Convert.ToBoolean(val == 1);
            val = TwoByteToInt32(bytebuf[11], bytebuf[12]);
            // メール送信有無
            for (int i = 0; i < receiver.Mails.Length; i++)
            {
                // %% 指定配列番号のbit値を抽出
                receiver.Mails[i].IsSendAddress = Convert.ToBoolean((val & (1 << i)) == (1 << i));
            }
            // %% 送信アドレス
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 64; j++)
                {
                    // Three 64-byte slots at bytes 13, 77 and 141 fill Mails[0] to Mails[2]. Zero
                    // bytes are skipped wherever they occur, not only at the end, and each byte
                    // becomes a char directly with no text encoding.
                    byte ad = bytebuf[13 + i * 64 + j];
                    if (ad > (byte)0)
                    {
                        char ch = (char)ad;
                        // Characters are appended to the existing SendAddress, so it should be
                        // empty before this runs; otherwise the device's address is added onto the
                        // old text.
                        receiver.Mails[i].SendAddress += ch.ToString();
                    }
                }
            }
        }

        // %% メール設定１ 書き込み時の処理
        // %% 受信器変数から送信器比較用配列への値の設定
        public string MailSetting1Write(ReceiverData receiver)
        {
            string message = "[メール設定１書き込み]";
            // The frame is 209 bytes: 13 plus 196 data bytes, made of the warning flag register,
            // the mail-select register and three 64-byte addresses (4 + 192).
            byte[] bytread = new byte[209];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x10;
            //　アドレス
            AddReference(bytread, 6500);
            //　リードサイズ
            bytread[10] = 0x00;
            bytread[11] = 0x62;
            bytread[12] = 0xC4;
            int offset = 13;
            bytread[offset] = 0x00;
            bytread[offset + 1] = Convert.ToByte(receiver.IsWarningMail);
            // This is the high byte of the mail-select register; all the flags go into the low
            // byte.
            bytread[offset + 2] = Convert.ToByte(0);
            byte mailsel = 0;
            for (int i = 0; i < receiver.Mails.Length; i++)
            {
                // Each flag becomes bit i, so true, false, true gives 1 + 0 + 4 = 5. A set flag at
                // index 8 or higher shifts to 256 or more, and Convert.ToByte throws.
                mailsel +=
                    Convert.ToByte(Convert.ToByte(receiver.Mails[i].IsSendAddress) << i);
            }
            bytread[offset + 3] = mailsel;
            for (int i = 0; i < 3; i++)
            {
                // Mails 0–2 fill 64-byte slots starting at offsets 4, 68 and 132; Mails 3 and 4
                // are sent by MailSetting2Write.
                char[] addr = receiver.Mails[i].SendAddress.ToCharArray();
                for (int j = 0; j < addr.Length; j++)
                {
                    bytread[offset + 4 + i * 64 + j] = Convert.ToByte(addr[j]);
                }
            }
            return ReceiveWait(bytread, message, "Write");
        }

        // %% メール設定２ 読み込み
        public string MailSetting2Read(ReceiverData receiver)
        {
            string message = "[メール設定２読み込み]";
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x03;
            //　アドレス
            AddReference(bytread, 6598);
            //　リードサイズ
            bytread[10] = 0x00;
            // Address 6598 is 6500 + 98, the register right after the MailSetting1 block. The
            // count 0x40 (64 registers) holds two 64-byte addresses.
            bytread[11] = 0x40;

            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                ReceiveMailSetting2(receiver);
            }
            return result;
        }
        // %% メール設定２ 受信時の処理
        // %% 受信用バッファの値を受信器変数に設定
        public void ReceiveMailSetting2(ReceiverData receiver)
        {
            byte[] bytebuf = (byte[])(m_bytbuf.ToArray(typeof(byte)));
            // %% 送信アドレス
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 64; j++)
                {
                    // Reply slots start at bytes 9 and 73 and fill Mails[3] and Mails[4], so Mails
                    // needs at least five entries. As in ReceiveMailSetting1, zero bytes are
                    // skipped and characters are appended to the current text.
                    byte ad = bytebuf[9 + i * 64 + j];
                    if (ad > (byte)0)
                    {
                        char ch = (char)ad;
                        receiver.Mails[3 + i].SendAddress += ch.ToString();
                    }
                }
            }
        }

        // %% メール設定２ 書き込み時の処理
        // %% 受信器変数から送信器比較用配列への値の設定
        public string MailSetting2Write(ReceiverData receiver)
        {
            string message = "[メール設定２書き込み]";
            // The frame is 141 bytes: 13 plus 128 (0x80) data bytes for two 64-byte addresses. No
            // flag registers come first, so the first slot starts right at offset 13.
            byte[] bytread = new byte[141];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x10;
            //　アドレス
            AddReference(bytread, 6598);
            //　リードサイズ
            bytread[10] = 0x00;
            bytread[11] = 0x40;
            bytread[12] = 0x80;
            int offset = 13;
            // %% 送信アドレス
            for (int i = 0; i < 2; i++)
            {
                // Index i + 3 maps slots 0 and 1 to Mails[3] and Mails[4], the same mapping
                // ReceiveMailSetting2 uses on read.
                char[] addr = receiver.Mails[i + 3].SendAddress.ToCharArray();
                for (int j = 0; j < addr.Length; j++)
                {
                    bytread[offset + i * 64 + j] = Convert.ToByte(addr[j]);
                }
            }
            return ReceiveWait(bytread, message, "Write");
        }

        // %% メール設定３ 読み込み
        public string MailSetting3Read(ReceiverData receiver)
        {
            string message = "[メール設定３読み込み]";
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x03;
            //　アドレス
            AddReference(bytread, 6700);
            //　リードサイズ
            bytread[10] = 0x00;
            // 0x60 asks for 96 registers (192 bytes): three 64-byte strings.
            bytread[11] = 0x60;

            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                ReceiveMailSetting3(receiver);
            }
            return result;
        }

        // %% メール設定３ 受信時の処理
        // %% 受信用バッファの値を受信器変数に設定
        public void ReceiveMailSetting3(ReceiverData receiver)
        {
            byte[] bytebuf = (byte[])(m_bytbuf.ToArray(typeof(byte)));
            // %% SMTPサーバー
            // %% SMTPユーザーID
            // %% SMTPパスワード
            for (int i = 0; i < 64; i++)
            {
                // One loop walks the three 64-byte slots side by side: byte 9+i for the server,
                // 73+i for the user ID and 137+i for the password. Each zero byte is skipped, and
                // text is appended to the existing field values.
                byte ad = bytebuf[9 + i];
                if (ad > (byte)0)
                {
                    char ch = (char)ad;
                    receiver.SmtpServer += ch.ToString();
                }
                ad = bytebuf[73 + i];
                if (ad > (byte)0)
                {
                    char ch = (char)ad;
                    receiver.SmtpUserID += ch.ToString();
                }
                ad = bytebuf[137 + i];
                if (ad > (byte)0)
                {
                    char ch = (char)ad;
                    receiver.SmtpPassword += ch.ToString();
                }
            }
        }

        // %% メール設定３ 書き込み時の処理
        // %% 受信器変数から送信器比較用配列への値の設定
        public string MailSetting3Write(ReceiverData receiver)
        {
            string message = "[メール設定３書き込み]";
            // The frame is 205 bytes: 13 plus 192 (0xC0) data bytes. The server goes at offset 0,
            // the user ID at 64 and the password at 128, each up to 64 single-byte characters.
            byte[] bytread = new byte[205];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x10;
            //　アドレス
            AddReference(bytread, 6700);
            //　リードサイズ
            bytread[10] = 0x00;
            bytread[11] = 0x60;
            bytread[12] = 0xC0;
            int offset = 13;
            // %% SMTPサーバー
            char[] str = receiver.SmtpServer.ToCharArray();
            for (int i = 0; i < str.Length; i++)
            {
                bytread[offset + i] = Convert.ToByte(str[i]);
            }
            // %% SMTPユーザーID
            str = receiver.SmtpUserID.ToCharArray();
            for (int i = 0; i < str.Length; i++)
            {
                bytread[offset + 64 + i] = Convert.ToByte(str[i]);
            }
            // %% SMTPパスワード
            str = receiver.SmtpPassword.ToCharArray();
            for (int i = 0; i < str.Length; i++)
            {
                bytread[offset + 128 + i] = Convert.ToByte(str[i]);
            }
            return ReceiveWait(bytread, message, "Write");
        }

        // %% メール設定４ 読み込み
        public string MailSetting4Read(ReceiverData receiver)
        {
            string message = "[メール設定４読み込み]";
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x03;
            //　アドレス
            AddReference(bytread, 6800);
            //　リードサイズ
            bytread[10] = 0x00;
            // 0x31 asks for 49 registers (98 bytes): a 64-byte sender address, 16 bytes not used
            // here, then the authentication bits, the port, the SSL/TLS value and 12 trailing
            // bytes.
            bytread[11] = 0x31;

            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                ReceiveMailSetting4(receiver);
            }
            return result;
        }

        // %% メール設定４ 受信時の処理
        // %% 受信用バッファの値を受信器変数に設定
        public void ReceiveMailSetting4(ReceiverData receiver)
        {
            byte[] bytebuf = (byte[])(m_bytbuf.ToArray(typeof(byte)));
            int val;
            // %% 差出人アドレス
            for (int i = 0; i < 64; i++)
            {
                // The sender address is the 64 bytes from 9 to 72, read with the same
                // zero-skipping append as the other text fields.
                byte ad = bytebuf[9 + i];
                if (ad > (byte)0)
                {
                    char ch = (char)ad;
                    receiver.FromAddress += ch.ToString();
                }
            }
            // %% SMTP認証方法
            // %% 使用する
            // %% ポート
            // %% SSL / TLS
            val = TwoByteToInt32(bytebuf[89], bytebuf[90]);
            // Byte 89 is data offset 80, right after the 16 unused bytes. Its bits are 0x1 PLAIN,
            // 0x2 LOGIN and 0x4 CRAM-MD5, so a value of 5 turns on PLAIN and CRAM-MD5.
            receiver.IsSmtpAuthPlain = Convert.ToBoolean((val & 0x0001) == 0x0001);
            receiver.IsSmtpAuthLogin = Convert.ToBoolean((val & 0x0002) == 0x0002);
            receiver.IsSmtpAuthCramMd5 = Convert.ToBoolean((val & 0x0004) == 0x0004);
            // IsSmtp is not read from the device. It is derived here as true when any
            // authentication bit is set, and MailSetting4Write sends only the three bits.
            receiver.IsSmtp = receiver.IsSmtpAuthLogin || receiver.IsSmtpAuthPlain || receiver.IsSmtpAuthCramMd5;
            val = TwoByteToInt32(bytebuf[91], bytebuf[92]);
            // The port and the SSL/TLS value are full 16-bit registers at data offsets 82 and 84
            // (bytes 91–94).
            receiver.SmtpPort = val;
            val = TwoByteToInt32(bytebuf[93], bytebuf[94]);
            receiver.SSLTSL = val;
        }

        // %% メール設定４ 書き込み時の処理
        // %% 受信器変数から送信器比較用配列への値の設定
        public string MailSetting4Write(ReceiverData receiver)
        {
            string message = "[メール設定４書き込み]";
            // The frame is 111 bytes: 13 plus 98 (0x62) data bytes. Offsets 64–79 and 86–97 are
            // never written, so they go out as zero.
            byte[] bytread = new byte[111];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x10;
            //　アドレス
            AddReference(bytread, 6800);
            //　リードサイズ
            bytread[10] = 0x00;
            bytread[11] = 0x31;
            bytread[12] = 0x62;
            int offset = 13;
            // %% 差出人アドレス
            char[] str = receiver.FromAddress.ToCharArray();
            for (int i = 0; i < str.Length; i++)
            {
                bytread[offset + i] = Convert.ToByte(str[i]);
            }
            // %% SMTP認証方法
            // %% 使用する
            // %% ポート
            // %% SSL / TLS
            bytread[offset + 80] = 0x00;
            // Shift binds tighter than &, so each term is the flag moved to its bit. PLAIN and
            // CRAM-MD5 on gives 1 + 0 + 4 = 5, the same mask ReceiveMailSetting4 decodes.
            bytread[offset + 81] = Convert.ToByte(
                Convert.ToByte(receiver.IsSmtpAuthPlain) +
                (Convert.ToByte(receiver.IsSmtpAuthLogin) << 1 & 0x0002) +
                (Convert.ToByte(receiver.IsSmtpAuthCramMd5) << 2 & 0x0004)
                );
            // Ports are sent high byte first, so 587 becomes 0x02, 0x4B. The masks keep only the
            // low 16 bits.
            bytread[offset + 82] = Convert.ToByte((receiver.SmtpPort >> 8) & 0xFF);
            bytread[offset + 83] = Convert.ToByte(receiver.SmtpPort & 0xFF);
            bytread[offset + 84] = Convert.ToByte((receiver.SSLTSL >> 8) & 0xFF);
            bytread[offset + 85] = Convert.ToByte(receiver.SSLTSL & 0xFF);
            return ReceiveWait(bytread, message, "Write");
        }

        // %% メール設定５ 読み込み
        public string MailSetting5Read(ReceiverData receiver)
        {
            string message = "[メール設定５読み込み]";
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x03;
            //　アドレス
            AddReference(bytread, 6900);
            //　リードサイズ
            bytread[10] = 0x00;
            // 0x62 asks for 98 registers (196 bytes): the flag register, three 64-byte strings and
            // the port register.
            bytread[11] = 0x62;

            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                ReceiveMailSetting5(receiver);
            }
            return result;
        }

        // %% メール設定５ 受信時の処理
        // %% 受信用バッファの値を受信器変数に設定
        public void ReceiveMailSetting5(ReceiverData receiver)
        {
            byte[] bytebuf = (byte[])(m_bytbuf.ToArray(typeof(byte)));
            int val;
            // %% POPbeforSMTP認証を使用する
            val = TwoByteToInt32(bytebuf[9], bytebuf[10]);
            // As with the warning-mail flag, only a value of exactly 1 enables POP before SMTP.
            receiver.IsPopbeforeSmtp = Convert.ToBoolean(val == 1);
            // %% POPサーバー
            // %% POPユーザーID
            // %% POPパスワード
            for (int i = 0; i < 64; i++)
            {
                // POP server, user ID and password occupy 64 bytes each from bytes 11, 75 and 139,
                // decoded with the same zero-skipping append as the SMTP fields.
                byte ad = bytebuf[11 + i];
                if (ad > (byte)0)
                {
                    char ch = (char)ad;
                    receiver.PopServer += ch.ToString();
                }
                ad = bytebuf[75 + i];
                if (ad > (byte)0)
                {
                    char ch = (char)ad;
                    receiver.PopUserId += ch.ToString();
                }
                ad = bytebuf[139 + i];
                if (ad > (byte)0)
                {
                    char ch = (char)ad;
                    receiver.PopPassword += ch.ToString();
                }
            }
            // %% POPポート
            val = TwoByteToInt32(bytebuf[203], bytebuf[204]);
            // The port register follows the password slot at data offset 194, which is bytes
            // 203–204 of the reply.
            receiver.PopPort = val;
        }

        // %% メール設定５ 書き込み時の処理
        // %% 受信器変数から送信器比較用配列への値の設定
        public string MailSetting5Write(ReceiverData receiver)
        {
            string message = "[メール設定５書き込み]";
            // The frame is 209 bytes: 13 plus 196 (0xC4). The flag register sits at 0, the strings
            // at 2, 66 and 130, and the port at 194–195, which fills the block exactly (194 + 2 =
            // 196).
            byte[] bytread = new byte[209];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x10;
            //　アドレス
            AddReference(bytread, 6900);
            //　リードサイズ
            bytread[10] = 0x00;
            bytread[11] = 0x62;
            bytread[12] = 0xC4;
            int offset = 13;
            // 使用する
            bytread[offset] = 0x00;
            bytread[offset + 1] = Convert.ToByte(Convert.ToByte(receiver.IsPopbeforeSmtp));
            // %% POPサーバー
            char[] str = receiver.PopServer.ToCharArray();
            for (int i = 0; i < str.Length; i++)
            {
                bytread[offset + 2 + i] = Convert.ToByte(str[i]);
            }
            // %% POPユーザーID
            str = receiver.PopUserId.ToCharArray();
            for (int i = 0; i < str.Length; i++)
            {
                bytread[offset + 66 + i] = Convert.ToByte(str[i]);
            }
            // %% POPパスワード
            str = receiver.PopPassword.ToCharArray();
            for (int i = 0; i < str.Length; i++)
            {
                bytread[offset + 130 + i] = Convert.ToByte(str[i]);
            }
            // %% POPポート
            bytread[offset + 194] = Convert.ToByte((receiver.PopPort >> 8) & 0xFF);
            bytread[offset + 195] = Convert.ToByte(receiver.PopPort & 0xFF);
            return ReceiveWait(bytread, message, "Write");
        }

        // %% テストメール送信 書き込み時の処理
        public string TestMailWrite(ReceiverData receiver)
        {
            string message = "[テストメール送信]";
            // A 0x06 single-register write has no byte count, so the frame ends at 12 bytes and
            // bytes 10–11 carry the value instead of a size.
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x06;
            //　アドレス
            AddReference(bytread, 7100);
            //　リードサイズ
            bytread[10] = 0x00;
            // Writes the value 1 to register 7100.
            bytread[11] = 0x01;
            return ReceiveWait(bytread, message, "Write");
        }

        // %% SMTPサーバからの応答待ち時間 読み込み
        public string SMTPWaitTimeRead(ReceiverData receiver)
        {
            string message = "[SMTPサーバからの応答待ち時間読み込み]";
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x03;
            //　アドレス
            AddReference(bytread, 7010);
            //　リードサイズ
            bytread[10] = 0x00;
            // Reads one register; the reply holds the timeout in bytes 9–10.
            bytread[11] = 0x01;

            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                ReceiveSMTPWaitTime(receiver);
            }
            return result;
        }

        // %% 受信器変数に値の設定
        private void ReceiveSMTPWaitTime(ReceiverData receiver)
        {
            byte[] bytebuf = (byte[])(m_bytbuf.ToArray(typeof(byte)));
            int val;
            val = TwoByteToInt32(bytebuf[9], bytebuf[10]);
            receiver.SmtpTimeOut = val;
        }

        // %% SMTPサーバからの応答待ち時間 書き込み
        public string SMTPWaitTimeWrite(ReceiverData receiver)
        {
            string message = "[SMTPサーバからの応答待ち時間書き込み]";
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x06;
            //　アドレス
            AddReference(bytread, 7010);
            bytread[10] = 0x00;
            // Only the low byte of SmtpTimeOut is sent, with a zero high byte, so values 0–255 are
            // kept as given; 300 would go out as 44 (300 & 0xFF).
            bytread[11] = (byte)(receiver.SmtpTimeOut & 0xFF);
            return ReceiveWait(bytread, message, "Write");
        }

        // %% 受信器名称 読み込み
        public string ReceiverNameRead(ReceiverData receiver)
        {
            string message = "[受信器読み込み]";
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x03;
            //　アドレス
            AddReference(bytread, 430);
            //　リードサイズ
            bytread[10] = 0x00;
            // 0x10 asks for 16 registers, which is 32 bytes of name.
            bytread[11] = 0x10;

            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                ReceiveReceiverName(receiver);
            }
            return result;
        }

        // %% 受信器変数に値の設定
        private void ReceiveReceiverName(ReceiverData receiver)
        {
            byte[] bytebuf = (byte[])(m_bytbuf.ToArray(typeof(byte)));
            int val;
            val = TwoByteToInt32(bytebuf[9], bytebuf[10]);
            // Name is cleared first, unlike the mail text fields, so an all-zero reply leaves it
            // empty instead of keeping the old value.
            receiver.Name = String.Empty;
            ArrayList arname = new ArrayList();
            for (int i = 0; i < 32; i++)
            {
                // The nonzero bytes of the 32-byte slot are gathered first and decoded together,
                // because a Shift_JIS character can span two bytes and casting each byte to a char
                // would split it.
                byte ad = bytebuf[9 + i];
                if (ad > (byte)0)
                {
                    arname.Add(ad);
                }
            }
            if (arname.Count > 0)
            {
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                receiver.Name = enc.GetString((byte[])arname.ToArray(typeof(byte)));
            }
        }

        // %% 受信器名称 書き込み
        public string ReceiverNameWrite(ReceiverData receiver)
        {
            string message = "[受信器名称書き込み]";
            // The frame is 45 bytes: 13 plus 32 data bytes. The Shift_JIS bytes of Name must fit
            // in 32, so it holds up to 32 single-byte or 16 double-byte characters.
            byte[] bytread = new byte[45];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x10;
            //　アドレス
            AddReference(bytread, 430);
            //　リードサイズ
            bytread[10] = 0x00;
            bytread[11] = Convert.ToByte(16);
            bytread[12] = Convert.ToByte(32);
            int offset = 13;

            // The same Shift_JIS encoding is used here and in ReceiveReceiverName, and bytes past
            // the encoded name stay zero, which the read side drops.
            byte[] bytebuf = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(receiver.Name);
            for (int i = 0; i < bytebuf.Length; i++)
            {
                bytread[offset + i] = bytebuf[i];
            }
            return ReceiveWait(bytread, message, "Write");
        }

        // %% 送信器名称 読み込み
        public string TransmitterNameRead(ReceiverData receiver, int index, int num)
        {
            string message = "[送信器名称読み込み]";
            // Each name takes 16 registers (32 bytes), so num names need num * 16 registers. Byte
            // 11 holds that count, so num up to 15 fits (240), while 16 makes Convert.ToByte
            // throw.
            int settingnum = num * 16;
            // The address works out to 2000 + index * 16, so index 3 starts at register 2048.
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x03;
            //　アドレス
            AddReference(bytread, 42001 + ((index * 16) - 40001));
            //　リードサイズ
            bytread[10] = 0x00;
            bytread[11] = Convert.ToByte(settingnum);

            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                ReceiveTransmitterName(receiver, index, num);
            }
            return result;
        }

        // %% 受信器変数に値の設定
        private void ReceiveTransmitterName(ReceiverData receiver, int index, int num)
        {
            byte[] bytebuf = (byte[])(m_bytbuf.ToArray(typeof(byte)));
            int val;
            val = TwoByteToInt32(bytebuf[9], bytebuf[10]);
            for (int i = 0; i < num; i++)
            {
                // Name i of the reply fills TransmitterName[index + i] from bytes 9 + 32i through
                // 40 + 32i. Each entry is reset to empty first, its nonzero bytes are decoded as
                // Shift_JIS, and the array must hold index + num entries.
                receiver.TransmitterName[i + index] = String.Empty;
                ArrayList arname = new ArrayList();
                for (int j = 0; j < 32; j++)
                {
                    byte ad = bytebuf[9 + i * 32 + j];
                    if (ad > (byte)0)
                    {
                        arname.Add(ad);
                    }
                }
                if (arname.Count > 0)
                {
                    Encoding enc = Encoding.GetEncoding("Shift_JIS");
                    receiver.TransmitterName[i + index] = enc.GetString((byte[])arname.ToArray(typeof(byte)));
                }
            }
        }

        // %% 送信器名称 書き込み
        public string TransmitterNameWrite(ReceiverData receiver, int index, int num)
        {
            string message = "[送信器名称書き込み]";
            int settingnum = num * 16;
            // The frame size is 13 + 32 * num and byte 12 holds 32 * num, so at most 7 names fit
            // in one call: 7 gives 224, while 8 gives 256 and Convert.ToByte throws.
            byte[] bytread = new byte[13 + settingnum * 2];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x10;
            //　アドレス
            AddReference(bytread, 42001 + ((index * 16) - 40001));
            //　リードサイズ
            bytread[10] = 0x00;
            bytread[11] = Convert.ToByte(settingnum);
            bytread[12] = Convert.ToByte(settingnum * 2);
            int offset = 13;

            for (int i = 0; i < num; i++)
            {
                // Each name's Shift_JIS bytes go into its 32-byte slot at offset 32i and must not
                // exceed 32 bytes.
                byte[] bytebuf = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(receiver.TransmitterName[i + index]);
                for (int j = 0; j < bytebuf.Length; j++)
                {
                    bytread[offset + i * 32 + j] = bytebuf[j];
                }
            }
            return ReceiveWait(bytread, message, "Write");
        }

        // %% グループ名称 読み込み
        public string GroupNameRead(string[] group, int index, int num)
        {
            string message = "[グループ名称読み込み]";
            // Group names use the same 16-register slots as transmitter names, starting at 3000 +
            // index * 16; for example, index 2 starts at 3032.
            int settingnum = num * 16;
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x03;
            //　アドレス
            AddReference(bytread, 43001 + ((index * 16) - 40001));
            //　リードサイズ
            bytread[10] = 0x00;
            bytread[11] = Convert.ToByte(settingnum);

            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                ReceiveGroupName(group, index, num);
            }
            return result;
        }

        // %% 受信器変数に値の設定
        private void ReceiveGroupName(string[] group, int index, int num)
        {
            // Decoding matches ReceiveTransmitterName but writes into the caller's array at index
            // + i, which must hold index + num entries.
            byte[] bytebuf = (byte[])(m_bytbuf.ToArray(typeof(byte)));
            int val;
            val = TwoByteToInt32(bytebuf[9], bytebuf[10]);
            for (int i = 0; i < num; i++)
            {
                group[i + index] = String.Empty;
                ArrayList arname = new ArrayList();
                for (int j = 0; j < 32; j++)
                {
                    byte ad = bytebuf[9 + i * 32 + j];
                    if (ad > (byte)0)
                    {
                        arname.Add(ad);
                    }
                }
                if (arname.Count > 0)
                {
                    Encoding enc = Encoding.GetEncoding("Shift_JIS");
                    group[i + index] = enc.GetString((byte[])arname.ToArray(typeof(byte)));
                }
            }
        }

        // %% グループ名称 書き込み
        public string GroupNameWrite(string[] groupname, int index, int num)
        {
            string message = "[グループ名称書き込み]";
            int settingnum = num * 16;
            // Sizing matches TransmitterNameWrite: 13 + 32 * num bytes, with num at most 7 so the
            // value in byte 12 fits.
            byte[] bytread = new byte[13 + settingnum * 2];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = MessageLength(bytread);
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x10;
            //　アドレス
            AddReference(bytread, 43001 + ((index * 16) - 40001));
            //　リードサイズ
            bytread[10] = 0x00;
            bytread[11] = Convert.ToByte(settingnum);
            bytread[12] = Convert.ToByte(settingnum * 2);
            int offset = 13;

            for (int i = 0; i < num; i++)
            {
                // Each group name's Shift_JIS bytes must fit the 32-byte slot at offset 32i.
                byte[] bytebuf = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(groupname[i + index]);
                for (int j = 0; j < bytebuf.Length; j++)
                {
                    bytread[offset + i * 32 + j] = bytebuf[j];
                }
            }
            return ReceiveWait(bytread, message, "Write");
        }

        // %% メール履歴先頭番号 読み込み時
        public string ReceiverMailSummaryNumRead(ref int num)
        {
            string message = "[メール履歴先頭番号] ";
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x46;
            //　アドレス
            AddReference(bytread, 390);
            //　リードサイズ
            bytread[10] = 0x00;
            // Reads one register at address 390 with function 0x46, the same code
            // ReceiverMailSummaryRead uses.
            bytread[11] = 0x01;
            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                // num is changed only on success; when the result is not empty it keeps the
                // caller's value.
                num = ReceiveMailSummaryNum();
            }
            return result;
        }

        // %% メール履歴先頭番号 受信データ
        // %% 受信用バッファの値を受信器変数に設定
        private int ReceiveMailSummaryNum()
        {
            byte[] bytebuf = (byte[])(m_bytbuf.ToArray(typeof(byte)));
            // The start number is the single register at bytes 9–10 of the reply.
            return TwoByteToInt32(bytebuf[9], bytebuf[10]);
        }

        // %% メール履歴 読み込み時
        public string ReceiverMailSummaryRead(ArrayList arsummary, int index, int num)
        {
            // The label shows a 1-based range: index 0 with num 10 reads "1 ～ 10".
            string message = "[メール履歴読み込み] " + (index + 1) + " ～ " + (index + num);
            // Each history record takes 13 registers and byte 11 holds num * 13, so at most 19
            // records fit in one call (247); 20 gives 260 and Convert.ToByte throws.
            int recsize = num * 13;
            byte[] bytread = new byte[12];
            bytread[0] = 0x00;
            bytread[1] = 0x00;
            bytread[2] = 0x00;
            bytread[3] = 0x00;
            bytread[4] = 0x00;
            //　要求データ長 = 要求データ長以降のデータ長
            bytread[5] = 0x06;
            //　ユニットID
            bytread[6] = 0x01;
            //　ファンクションコード
            bytread[7] = 0x46;
            //　アドレス
            AddReference(bytread, (50001 + index * 13) - 50001);
            //　リードサイズ
            bytread[10] = 0x00;
            // The address reduces to index * 13, so record 5 starts at register 65.
            bytread[11] = Convert.ToByte(recsize);
            string result = ReceiveWait(bytread, message, "Read");
            if (result == String.Empty)
            {
                // ReceiveMailSummary fills arsummary from the reply only when ReceiveWait returned
                // an empty string.
                ReceiveMailSummary(arsummary, index, num);
            }
            return result;
        }
    }
}

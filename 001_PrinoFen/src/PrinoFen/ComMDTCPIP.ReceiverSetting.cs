/*
 * Reads and writes a receiver's settings over Modbus TCP, with one Read/Write method pair for each
 * settings block: warning-mail, group and monitoring assignment per transmitter, clock, key lock
 * and contact polarity, three network blocks and SNTP clock settings. Every request fills the
 * Modbus TCP header, sets the start register through AddReference and hands the frame to
 * ReceiveWait. ReceiveWait returns an empty string on success. Each Read method then calls a
 * matching Receive/Recive method, which decodes the reply bytes that ReceiveWait left in m_bytbuf
 * into the ReceiverData fields. Those decoders therefore give meaningful results only right after
 * a successful ReceiveWait for the same block. The Write methods encode the same fields back into
 * the same register layout.
 */
namespace PrinoFen
{
    using System;
    using System.Net.Sockets;
    using System.Windows.Forms;

    public partial class ComMDTCPIP
    {
        /// <summary>
        /// Requests one holding register per transmitter, starting at register 600, and on success
        /// stores each transmitter's five mail flags. Returns ReceiveWait's result unchanged, so an
        /// empty string means the flags were updated and any other value means they were left as
        /// they were.
        /// </summary>
        public string WarningMailAllotmentRead(ReceiverData receiver)
        {
            string logdata = "[警報メール割当読み込み]";
            byte[] sendData = new byte[12];
            string cMessage = string.Empty;
            // Bytes 0–5 are the Modbus TCP header: transaction id, protocol id 0, and a length of
            // 6. That length counts the unit id, the function code, the two start-address bytes
            // and the two quantity bytes.
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = 6;
            // Unit id 1 and function code 3, read holding registers.
            sendData[6] = 1;
            sendData[7] = 3;
            // AddReference is given the start register. Bytes 8 and 9 are not written anywhere
            // else here, so the address is left to that call.
            this.AddReference(sendData, 600);
            sendData[10] = 0;
            // Register count is one per transmitter. Convert.ToByte throws OverflowException when
            // there are more than 255 transmitters.
            sendData[11] = Convert.ToByte(receiver.Transmitter.Length);
            string returnName = this.ReceiveWait(sendData, logdata, "Read");
            // The reply is decoded only when ReceiveWait reports no error, so a failed read leaves
            // the receiver data untouched.
            if (returnName == string.Empty)
            {
                this.ReceiveWarningMailAllotment(receiver);
            }
            return returnName;
        }

        /// <summary>
        /// Decodes the reply of WarningMailAllotmentRead from m_bytbuf. In a read reply, bytes 0–6
        /// are the header, byte 7 is the function code and byte 8 is the byte count, so register i
        /// occupies bytes 9+2i and 10+2i.
        /// </summary>
        public void ReceiveWarningMailAllotment(ReceiverData receiver)
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                // For transmitter 2, for example, this reads bytes 13 and 14.
                int mailBits = this.TwoByteToInt32(recv[9 + (i * 2)], recv[10 + (i * 2)]);
                // Bits 0–4 of the register map to mail 1–5. A value of 0x05 sets IsMail1 and
                // IsMail3 and clears the other three.
                transmitter[i].IsMail1 = Convert.ToBoolean((mailBits & 1) == 1);
                transmitter[i].IsMail2 = Convert.ToBoolean((mailBits & 2) == 2);
                transmitter[i].IsMail3 = Convert.ToBoolean((mailBits & 4) == 4);
                transmitter[i].IsMail4 = Convert.ToBoolean((mailBits & 8) == 8);
                transmitter[i].IsMail5 = Convert.ToBoolean((mailBits & 0x10) == 0x10);
            }
        }

        /// <summary>
        /// Writes the five mail flags of every transmitter back to register 600 onward with
        /// function 16, one register per transmitter. This is the inverse of
        /// ReceiveWarningMailAllotment.
        /// </summary>
        public string WarningMailAllotmentWrite(ReceiverData receiver)
        {
            string logdata = "[警報メール割当書き込み]";
            // 13 header bytes plus two per register. With 8 transmitters, for example, the frame
            // is 13 + 16 = 29 bytes.
            byte[] sendData = new byte[13 + (receiver.Transmitter.Length * 2)];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            // MessageLength is called after the array already has its final size but before the
            // payload is filled in.
            sendData[5] = this.MessageLength(sendData);
            sendData[6] = 1;
            // Function code 0x10 writes multiple registers. It adds byte 12, the payload byte
            // count, after the quantity.
            sendData[7] = 0x10;
            this.AddReference(sendData, 600);
            sendData[10] = 0;
            sendData[11] = Convert.ToByte(receiver.Transmitter.Length);
            // Byte count is twice the register count. Convert.ToByte throws once there are more
            // than 127 transmitters.
            sendData[12] = Convert.ToByte(receiver.Transmitter.Length * 2);
            int index = 13;
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                byte mail1 = Convert.ToByte(transmitter[i].IsMail1);
                byte mail2 = Convert.ToByte(Convert.ToByte(transmitter[i].IsMail2) << 1);
                byte mail3 = Convert.ToByte(Convert.ToByte(transmitter[i].IsMail3) << 2);
                byte mail4 = Convert.ToByte(Convert.ToByte(transmitter[i].IsMail4) << 3);
                byte mail5 = Convert.ToByte(Convert.ToByte(transmitter[i].IsMail5) << 4);
                sendData[index + (i * 2)] = 0;
                // The high byte stays 0 and the low byte holds the flags as bits 0–4. With IsMail1
                // and IsMail3 set, for example, the byte is 1 + 4 = 5.
                sendData[(index + 1) + (i * 2)] = Convert.ToByte((((mail1 + mail2) + mail3) + mail4) + mail5);
            }

            return this.ReceiveWait(sendData, logdata, "Write");
        }

        /// <summary>
        /// Same request shape as WarningMailAllotmentRead, but starting at register 700. On success
        /// it fills receiver.GroupNo, one entry per transmitter.
        /// </summary>
        public string GroupAllotmentRead(ReceiverData receiver)
        {
            string logdata = "[送信器グループ割当読み込み]";
            byte[] sendData = new byte[12];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = 6;
            sendData[6] = 1;
            sendData[7] = 3;
            this.AddReference(sendData, 700);
            sendData[10] = 0;
            sendData[11] = Convert.ToByte(receiver.Transmitter.Length);
            string returnName = this.ReceiveWait(sendData, logdata, "Read");
            if (returnName == string.Empty)
            {
                this.ReceiveGroupAllotment(receiver);
            }
            return returnName;
        }

        /// <summary>
        /// GroupNo is indexed by transmitter position, so it must have at least as many entries as
        /// Transmitter, or the assignment throws.
        /// </summary>
        public void ReceiveGroupAllotment(ReceiverData receiver)
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                receiver.GroupNo[i] = this.TwoByteToInt32(recv[9 + (i * 2)], recv[10 + (i * 2)]);
            }
        }

        /// <summary>
        /// Writes GroupNo back to register 700 onward, one register per transmitter.
        /// </summary>
        public string GroupAllotmentWrite(ReceiverData receiver)
        {
            string logdata = "[送信器グループ割当書き込み]";
            byte[] sendData = new byte[13 + (receiver.Transmitter.Length * 2)];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = this.MessageLength(sendData);
            sendData[6] = 1;
            sendData[7] = 0x10;
            this.AddReference(sendData, 700);
            sendData[10] = 0;
            sendData[11] = Convert.ToByte(receiver.Transmitter.Length);
            sendData[12] = Convert.ToByte(receiver.Transmitter.Length * 2);
            int index = 13;
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                sendData[index + (i * 2)] = 0;
                // Only the low byte carries the group number. A GroupNo outside 0–255 makes
                // Convert.ToByte throw, and then nothing is sent.
                sendData[(index + 1) + (i * 2)] = Convert.ToByte(receiver.GroupNo[i]);
            }

            return this.ReceiveWait(sendData, logdata, "Write");
        }

        /// <summary>
        /// Same request shape as the other allotment reads, but starting at register 800. On
        /// success it fills each transmitter's IsMonitor.
        /// </summary>
        public string MonitorAllotmentRead(ReceiverData receiver)
        {
            string logdata = "[モニタリング割当読み込み]";
            byte[] sendData = new byte[12];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = 6;
            sendData[6] = 1;
            sendData[7] = 3;
            this.AddReference(sendData, 800);
            sendData[10] = 0;
            sendData[11] = Convert.ToByte(receiver.Transmitter.Length);
            string returnName = this.ReceiveWait(sendData, logdata, "Read");
            if (returnName == string.Empty)
            {
                this.ReceiveMonitorAllotment(receiver);
            }
            return returnName;
        }

        public void ReceiveMonitorAllotment(ReceiverData receiver)
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                int monitorBits = this.TwoByteToInt32(recv[9 + (i * 2)], recv[10 + (i * 2)]);
                // Only bit 0 of each register is used. Any other bits in the reply are ignored.
                transmitter[i].IsMonitor = Convert.ToBoolean((monitorBits & 1) == 1);
            }
        }

        /// <summary>
        /// Writes each transmitter's monitor flag to register 800 onward. Transmitters whose
        /// Terminal is false are always written as 0.
        /// </summary>
        public string MonitorAllotmentWrite(ReceiverData receiver)
        {
            string logdata = "[モニタリング割当書き込み]";
            byte[] sendData = new byte[13 + (receiver.Transmitter.Length * 2)];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = this.MessageLength(sendData);
            sendData[6] = 1;
            sendData[7] = 0x10;
            this.AddReference(sendData, 800);
            sendData[10] = 0;
            sendData[11] = Convert.ToByte(receiver.Transmitter.Length);
            sendData[12] = Convert.ToByte(receiver.Transmitter.Length * 2);
            int index = 13;
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                // Only transmitters with Terminal set may carry a monitor flag.
                if (transmitter[i].Terminal)
                {
                    sendData[index + (i * 2)] = 0;
                    sendData[(index + 1) + (i * 2)] = Convert.ToByte(transmitter[i].IsMonitor);
                }
                else
                {
                    sendData[index + (i * 2)] = 0;
                    sendData[(index + 1) + (i * 2)] = 0;
                    // Clears the flag on the in-memory transmitter as well, so the model matches
                    // what was sent even if ReceiveWait later fails.
                    transmitter[i].IsMonitor = false;
                }
            }
            return this.ReceiveWait(sendData, logdata, "Write");
        }

        /// <summary>
        /// Reads the device clock: 7 registers starting at 300. That is 14 bytes of ASCII digit
        /// pairs for year, month, day, hour, minute, second and weekday, the layout ClockWrite
        /// produces.
        /// </summary>
        public string ClockRead(ReceiverData receiver)
        {
            string logdata = "[時計情報読み込み]";
            byte[] sendData = new byte[12];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = 6;
            sendData[6] = 1;
            sendData[7] = 3;
            this.AddReference(sendData, 300);
            sendData[10] = 0;
            sendData[11] = 7;
            string returnName = this.ReceiveWait(sendData, logdata, "Read");
            if (returnName == string.Empty)
            {
                this.ReciveDateTime(receiver);
            }
            return returnName;
        }

        /// <summary>
        /// Turns the clock reply into receiver.Clock and receiver.Week. Any failure, such as a
        /// parse error or a reply too short for index 22, is caught, and Clock is reset to
        /// default(DateTime).
        /// </summary>
        public void ReciveDateTime(ReceiverData receiver)
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            String clockData;
            try
            {
                // Only the last two year digits travel on the wire, so the century is taken from
                // the first two digits of the local computer's current year. Bytes 9–20 hold the
                // year, month, day, hour, minute and second digits in pairs, joined as "yyyy/MM/dd
                // HH:mm:ss".
                clockData = DateTime.Now.Year.ToString().Substring(0, 2) + Convert.ToChar(recv[9]).ToString() + Convert.ToChar(recv[10]).ToString() + "/" + Convert.ToChar(recv[11]).ToString() + Convert.ToChar(recv[12]).ToString() + "/" + Convert.ToChar(recv[13]).ToString() + Convert.ToChar(recv[14]).ToString() + " " + Convert.ToChar(recv[15]).ToString() + Convert.ToChar(recv[16]).ToString() + ":" + Convert.ToChar(recv[17]).ToString() + Convert.ToChar(recv[18]).ToString() + ":" + Convert.ToChar(recv[19]).ToString() + Convert.ToChar(recv[20]).ToString();
                receiver.Clock = DateTime.Parse(this.FormatDateString(clockData));
                // Masking with 15 keeps the low four bits of the weekday register. An ASCII digit
                // such as 0x33, the character '3', becomes 3, which maps to 水 (Wednesday).
                switch ((this.TwoByteToInt16(recv[21], recv[22]) & 15))
                {
                    case 0:
                        receiver.Week = "日";
                        break;

                    case 1:
                        receiver.Week = "月";
                        break;

                    case 2:
                        receiver.Week = "火";
                        break;

                    case 3:
                        receiver.Week = "水";
                        break;

                    case 4:
                        receiver.Week = "木";
                        break;

                    case 5:
                        receiver.Week = "金";
                        break;

                    case 6:
                        receiver.Week = "土";
                        break;

                    // A value 7–15 clears the weekday instead of raising an error.
                    default:
                        receiver.Week = string.Empty;
                        break;
                }
            }
            catch (Exception exception)
            {
                // If parsing fails, the switch is skipped, so Week keeps whatever value it held
                // before.
                Console.WriteLine("\n" + exception.Message + "\n");
                receiver.Clock = new DateTime();
            }
        }

        /// <summary>
        /// Sets the device clock from dt, writing the same 7-register ASCII layout at register 300
        /// that ReciveDateTime decodes.
        /// </summary>
        public string ClockWrite(DateTime dt)
        {
            string logdata = "[時計情報書き込み]";
            byte[] sendData = new byte[0x1b];
            // ToString("00") on a four-digit year yields four characters. Only elements 2 and 3,
            // the last two digits, are sent.
            char[] chArray = dt.Year.ToString("00").ToCharArray();
            char[] chArray2 = dt.Month.ToString("00").ToCharArray();
            char[] chArray3 = dt.Day.ToString("00").ToCharArray();
            char[] chArray4 = dt.Hour.ToString("00").ToCharArray();
            char[] chArray5 = dt.Minute.ToString("00").ToCharArray();
            char[] chArray6 = dt.Second.ToString("00").ToCharArray();
            char[] chArray7;
            // Weekday codes run 0 for Sunday through 6 for Saturday, the same mapping
            // ReciveDateTime reverses. Each code is sent as two ASCII digits, for example "03" for
            // Wednesday.
            switch (dt.DayOfWeek.ToString())
            {
                case "Sunday":
                    chArray7 = 0.ToString("00").ToCharArray();
                    break;

                case "Monday":
                    chArray7 = 1.ToString("00").ToCharArray();
                    break;

                case "Tuesday":
                    chArray7 = 2.ToString("00").ToCharArray();
                    break;

                case "Wednesday":
                    chArray7 = 3.ToString("00").ToCharArray();
                    break;

                case "Thursday":
                    chArray7 = 4.ToString("00").ToCharArray();
                    break;

                case "Friday":
                    chArray7 = 5.ToString("00").ToCharArray();
                    break;

                case "Saturday":
                    chArray7 = 6.ToString("00").ToCharArray();
                    break;

                default:
                    chArray7 = 0.ToString("00").ToCharArray();
                    break;
            }
        
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = this.MessageLength(sendData);
            sendData[6] = 1;
            sendData[7] = 0x10;
            this.AddReference(sendData, 300);
            sendData[10] = 0;
            sendData[11] = 7;
            // 7 registers make 14 payload bytes, so the frame is 13 + 14 = 27 bytes (0x1b).
            sendData[12] = 14;
            int index = 13;
            // Each field occupies one register as two ASCII characters: year, month, day, hour,
            // minute, second, then weekday.
            sendData[index] = (byte) chArray[2];
            sendData[index + 1] = (byte) chArray[3];
            sendData[index + 2] = (byte) chArray2[0];
            sendData[index + 3] = (byte) chArray2[1];
            sendData[index + 4] = (byte) chArray3[0];
            sendData[index + 5] = (byte) chArray3[1];
            sendData[index + 6] = (byte) chArray4[0];
            sendData[index + 7] = (byte) chArray4[1];
            sendData[index + 8] = (byte) chArray5[0];
            sendData[index + 9] = (byte) chArray5[1];
            sendData[index + 10] = (byte) chArray6[0];
            sendData[index + 11] = (byte) chArray6[1];
            sendData[index + 12] = (byte) chArray7[0];
            sendData[index + 13] = (byte) chArray7[1];
            return this.ReceiveWait(sendData, logdata, "Write");
        }

        /// <summary>
        /// Reads 12 registers starting at 410 in one request. These hold the key-lock bits, the
        /// contact output polarity, an interruption count and the trigger count. All four are
        /// decoded from the same reply.
        /// </summary>
        public string KeyLockPolarityRead(ReceiverData receiver)
        {
            string logdata = "[受信器キーロック、警報接点出力論理、トリガ数読み込み]";
            byte[] sendData = new byte[12];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = 6;
            sendData[6] = 1;
            sendData[7] = 3;
            this.AddReference(sendData, 410);
            sendData[10] = 0;
            sendData[11] = 12;
            string returnName = this.ReceiveWait(sendData, logdata, "Read");
            if (returnName == string.Empty)
            {
                // All four decoders re-read m_bytbuf, so they must run before any other request
                // replaces the buffer.
                this.ReciveKeyLock(receiver);
                receiver.Polarity = this.RecivePolarity();
                receiver.InterruptionCount = this.ReciveInterruptionCount();
                // Convert.ToByte throws if the device reports a trigger count above 255.
                receiver.TriggerNum = Convert.ToByte(this.ReciveTrigger());
            }
            return returnName;
        }

        /// <summary>
        /// Register 410 is a bit field: bits 0–3 map to connect, alarm clear, reset and mail, and
        /// bits 5 and 6 map to network and init. Bit 4 (0x10) is not read.
        /// </summary>
        public void ReciveKeyLock(ReceiverData receiver)
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            int keyLock = this.TwoByteToInt32(recv[9], recv[10]);
            receiver.IsKeyLockConnect = Convert.ToBoolean((keyLock & 1) == 1);
            receiver.IsKeyLockAlarmClear = Convert.ToBoolean((keyLock & 2) == 2);
            receiver.IsKeyLockReset = Convert.ToBoolean((keyLock & 4) == 4);
            receiver.IsKeyLockMail = Convert.ToBoolean((keyLock & 8) == 8);
            receiver.IsKeyLockNetwork = Convert.ToBoolean((keyLock & 0x20) == 0x20);
            receiver.IsKeyLockInit = Convert.ToBoolean((keyLock & 0x40) == 0x40);
        }

        /// <summary>
        /// Register 411 holds the contact logic: 0 means short-circuit (短絡) and 1 means open (開放).
        /// </summary>
        public string RecivePolarity()
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            switch (this.TwoByteToInt32(recv[11], recv[12]))
            {
                case 0:
                    return "短絡";

                case 1:
                    return "開放";
            }
            // Any other value yields an empty string, which SendPolarity later writes as 0.
            return string.Empty;
        }

        /// <summary>
        /// Bytes 29–30 are register 10 of the block, that is register 420.
        /// </summary>
        public int ReciveInterruptionCount()
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            return this.TwoByteToInt32(recv[29], recv[30]);
        }

        /// <summary>
        /// Bytes 31–32 (0x1f, 0x20) are register 11 of the block, that is register 421.
        /// </summary>
        public int ReciveTrigger()
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            return this.TwoByteToInt32(recv[0x1f], recv[0x20]);
        }

        /// <summary>
        /// Writes the whole 12-register block at 410. Registers 2–9 are sent as zeros, so whatever
        /// the device held there is overwritten.
        /// </summary>
        public string KeyLockPolarityWrite(ReceiverData receiver)
        {
            string logdata = "[受信器キーロック、警報接点出力論理、トリガ数書き込み]";
            byte[] sendData = new byte[0x25];
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = this.MessageLength(sendData);
            sendData[6] = 1;
            sendData[7] = 0x10;
            this.AddReference(sendData, 410);
            sendData[10] = 0;
            sendData[11] = 12;
            // 12 registers make 24 (0x18) payload bytes, for a frame of 13 + 24 = 37 (0x25) bytes.
            sendData[12] = 0x18;
            int index = 13;
            sendData[index] = 0;
            // Register 410: high byte 0, low byte is the key-lock bit field built by SendKeyLock.
            sendData[index + 1] = this.SendKeyLock(receiver);
            sendData[index + 2] = 0;
            sendData[index + 3] = this.SendPolarity(receiver.Polarity);
            sendData[index + 20] = 0;
            // Register 420. InterruptionCount above 255 makes Convert.ToByte throw, and then
            // nothing is sent.
            sendData[index + 21] = Convert.ToByte(receiver.InterruptionCount);
            sendData[index + 22] = 0;
            sendData[index + 23] = Convert.ToByte(receiver.TriggerNum);
            return this.ReceiveWait(sendData, logdata, "Write");
        }

        /// <summary>
        /// Packs the six key-lock flags into one byte, the inverse of ReciveKeyLock. Bit 4 is
        /// always left clear. With Connect and Network set, for example, the byte is 1 + 32 = 33.
        /// </summary>
        public byte SendKeyLock(ReceiverData receiver)
        {
            return (byte) (((((Convert.ToByte(receiver.IsKeyLockConnect) + Convert.ToByte(Convert.ToByte(receiver.IsKeyLockAlarmClear) << 1)) + Convert.ToByte(Convert.ToByte(receiver.IsKeyLockReset) << 2)) + Convert.ToByte(Convert.ToByte(receiver.IsKeyLockMail) << 3)) + Convert.ToByte(Convert.ToByte(receiver.IsKeyLockNetwork) << 5)) + Convert.ToByte(Convert.ToByte(receiver.IsKeyLockInit) << 6));
        }

        /// <summary>
        /// Maps the polarity text back to its register value. Any unknown or empty string falls
        /// back to 0, the same as short-circuit.
        /// </summary>
        public byte SendPolarity(string polarity)
        {
            switch (polarity)
            {
                case "短絡":
                    return 0;

                case "開放":
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Reads 62 (0x3e) registers starting at 6000 (0x1770). Together they cover the IP address,
        /// subnet mask, gateway, DHCP flag, DNS flag, both DNS servers and a 64-byte host name.
        /// </summary>
        public string NetworkSetting1Read(ReceiverData receiver)
        {
            string logdata = "[ネットワーク設定1読み込み]";
            byte[] sendData = new byte[12];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = 6;
            sendData[6] = 1;
            sendData[7] = 3;
            this.AddReference(sendData, 0x1770);
            sendData[10] = 0;
            sendData[11] = 0x3e;
            string returnName = this.ReceiveWait(sendData, logdata, "Read");
            if (returnName == string.Empty)
            {
                this.ReceiveNetoworkSetting1(receiver);
            }
            return returnName;
        }

        /// <summary>
        /// Decodes the network block. Relative to the data start at byte 9: bytes 0–11 are IP, mask
        /// and gateway; register 10 is DHCP; register 20 is DNS; bytes 42–49 are the two DNS
        /// servers; bytes 60–123 are the host name.
        /// </summary>
        public void ReceiveNetoworkSetting1(ReceiverData receiver)
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            if (((recv[9] != 0) || (recv[10] != 0)) || ((recv[11] != 0) || (recv[12] != 0)))
            {
                receiver.IP = string.Concat(new object[] { recv[9], ".", recv[10], ".", recv[11], ".", recv[12] });
            }
            else
            {
                receiver.IP = string.Empty;
            }
            if (((recv[13] != 0) || (recv[14] != 0)) || ((recv[15] != 0) || (recv[16] != 0)))
            {
                receiver.SubnetMask = string.Concat(new object[] { recv[13], ".", recv[14], ".", recv[15], ".", recv[16] });
            }
            else
            {
                receiver.SubnetMask = string.Empty;
            }
            if (((recv[17] != 0) || (recv[18] != 0)) || ((recv[19] != 0) || (recv[20] != 0)))
            {
                receiver.DefaultGatewayIP = string.Concat(new object[] { recv[17], ".", recv[18], ".", recv[19], ".", recv[20] });
            }
            else
            {
                receiver.DefaultGatewayIP = string.Empty;
            }
            // Only a register value of exactly 1 counts as enabled. Any other value means
            // disabled.
            receiver.IsDHCP = Convert.ToBoolean(this.TwoByteToInt32(recv[0x1d], recv[30]) == 1);
            receiver.IsDNS = Convert.ToBoolean(this.TwoByteToInt32(recv[0x31], recv[50]) == 1);
            if (((recv[0x33] != 0) || (recv[0x34] != 0)) || ((recv[0x35] != 0) || (recv[0x36] != 0)))
            {
                receiver.DnsPrimary = string.Concat(new object[] { recv[0x33], ".", recv[0x34], ".", recv[0x35], ".", recv[0x36] });
            }
            else
            {
                receiver.DnsPrimary = string.Empty;
            }
            if (((recv[0x37] != 0) || (recv[0x38] != 0)) || ((recv[0x39] != 0) || (recv[0x3a] != 0)))
            {
                receiver.DnsSecondary = string.Concat(new object[] { recv[0x37], ".", recv[0x38], ".", recv[0x39], ".", recv[0x3a] });
            }
            else
            {
                receiver.DnsSecondary = string.Empty;
            }
            // Host name characters are appended to the current receiver.Hostname, which is not
            // cleared first. Zero bytes are skipped rather than ending the name.
            for (int i = 0; i < 0x40; i++)
            {
                if (recv[0x45 + i] > 0)
                {
                    char ch = (char)recv[0x45 + i];
                    receiver.Hostname = receiver.Hostname + ch.ToString();
                }
            }
        }

        /// <summary>
        /// Writes the first 25 registers (50 bytes) of the block at 6000 in one request: the static
        /// IP, mask, gateway, DHCP flag, DNS flag and both DNS servers.
        /// </summary>
        public string NetoworkSetting1DHCPOffDNSOffWrite(ReceiverData receiver)
        {
            string logdata = "[ネットワーク設定1DHCPOffDNSOff書き込み]";
            byte[] sendData = new byte[0x3f];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = this.MessageLength(sendData);
            sendData[6] = 1;
            sendData[7] = 0x10;
            this.AddReference(sendData, 0x1770);
            sendData[10] = 0;
            sendData[11] = 0x19;
            sendData[12] = 50;
            int index = 13;
            // An empty address leaves its four bytes as zero. A non-empty one must split into at
            // least four dot-separated numbers 0–255; otherwise Split indexing or Convert.ToByte
            // throws.
            if (receiver.IP != string.Empty)
            {
                string[] strArray = receiver.IP.Split(new char[] { '.' });
                sendData[index] = Convert.ToByte(strArray[0]);
                sendData[index + 1] = Convert.ToByte(strArray[1]);
                sendData[index + 2] = Convert.ToByte(strArray[2]);
                sendData[index + 3] = Convert.ToByte(strArray[3]);
            }
            if (receiver.SubnetMask != string.Empty)
            {
                string[] strArray2 = receiver.SubnetMask.Split(new char[] { '.' });
                sendData[index + 4] = Convert.ToByte(strArray2[0]);
                sendData[index + 5] = Convert.ToByte(strArray2[1]);
                sendData[index + 6] = Convert.ToByte(strArray2[2]);
                sendData[index + 7] = Convert.ToByte(strArray2[3]);
            }
            if (receiver.DefaultGatewayIP != string.Empty)
            {
                string[] strArray3 = receiver.DefaultGatewayIP.Split(new char[] { '.' });
                sendData[index + 8] = Convert.ToByte(strArray3[0]);
                sendData[index + 9] = Convert.ToByte(strArray3[1]);
                sendData[index + 10] = Convert.ToByte(strArray3[2]);
                sendData[index + 11] = Convert.ToByte(strArray3[3]);
            }
            // The DHCP flag goes in register 10 and the DNS flag in register 20, each as 0 or 1 in
            // the low byte.
            sendData[index + 20] = 0;
            sendData[index + 21] = Convert.ToByte(receiver.IsDHCP);
            sendData[index + 40] = 0;
            sendData[index + 41] = Convert.ToByte(receiver.IsDNS);
            // The DNS servers occupy block bytes 42–49, the same offsets ReceiveNetoworkSetting1
            // reads them from.
            if (receiver.DnsPrimary != string.Empty)
            {
                string[] strArray4 = receiver.DnsPrimary.Split(new char[] { '.' });
                sendData[index + 42] = Convert.ToByte(strArray4[0]);
                sendData[index + 43] = Convert.ToByte(strArray4[1]);
                sendData[index + 44] = Convert.ToByte(strArray4[2]);
                sendData[index + 45] = Convert.ToByte(strArray4[3]);
            }
            if (receiver.DnsSecondary != string.Empty)
            {
                string[] strArray5 = receiver.DnsSecondary.Split(new char[] { '.' });
                sendData[index + 46] = Convert.ToByte(strArray5[0]);
                sendData[index + 47] = Convert.ToByte(strArray5[1]);
                sendData[index + 48] = Convert.ToByte(strArray5[2]);
                sendData[index + 0x31] = Convert.ToByte(strArray5[3]);
            }
            return this.ReceiveWait(sendData, logdata, "Write");
        }

        /// <summary>
        /// Starts at register 6010 (0x177a), so the IP, mask and gateway registers are not written.
        /// It sends 15 registers: the DHCP flag, the DNS flag and both DNS servers.
        /// </summary>
        public string NetoworkSetting1DHCPOnDnsOffWrite(ReceiverData receiver)
        {
            string logdata = "[ネットワーク設定1DHCPOnDNSOff書き込み]";
            byte[] sendData = new byte[0x2b];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = this.MessageLength(sendData);
            sendData[6] = 1;
            sendData[7] = 0x10;
            this.AddReference(sendData, 0x177a);
            sendData[10] = 0;
            sendData[11] = 15;
            sendData[12] = 30;
            int index = 13;
            // Bytes 0–1 here are register 6010, the DHCP flag, and bytes 20–21 are register 6020,
            // the DNS flag.
            sendData[index] = 0;
            sendData[index + 1] = Convert.ToByte(receiver.IsDHCP);
            sendData[index + 20] = 0;
            sendData[index + 21] = Convert.ToByte(receiver.IsDNS);
            // Bytes 22–29 are registers 6021–6024, which match block bytes 42–49 read by
            // ReceiveNetoworkSetting1.
            if (receiver.DnsPrimary != string.Empty)
            {
                string[] strArray = receiver.DnsPrimary.Split(new char[] { '.' });
                sendData[index + 22] = Convert.ToByte(strArray[0]);
                sendData[index + 23] = Convert.ToByte(strArray[1]);
                sendData[index + 24] = Convert.ToByte(strArray[2]);
                sendData[index + 25] = Convert.ToByte(strArray[3]);
            }
            if (receiver.DnsSecondary != string.Empty)
            {
                string[] strArray2 = receiver.DnsSecondary.Split(new char[] { '.' });
                sendData[index + 26] = Convert.ToByte(strArray2[0]);
                sendData[index + 27] = Convert.ToByte(strArray2[1]);
                sendData[index + 28] = Convert.ToByte(strArray2[2]);
                sendData[index + 0x1d] = Convert.ToByte(strArray2[3]);
            }
            return this.ReceiveWait(sendData, logdata, "Write");
        }

        /// <summary>
        /// Writes only registers 6010–6020 (11 registers, 22 bytes). Only the DHCP and DNS flags
        /// are set; registers 6011–6019 are sent as zeros and the DNS server addresses are left
        /// out.
        /// </summary>
        public string NetoworkSetting1DHCPOnDnsOnWrite(ReceiverData receiver)
        {
            string logdata = "[ネットワーク設定1DHCPOnDNSOn書き込み]";
            byte[] sendData = new byte[0x23];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = this.MessageLength(sendData);
            sendData[6] = 1;
            sendData[7] = 0x10;
            this.AddReference(sendData, 0x177a);
            sendData[10] = 0;
            sendData[11] = 11;
            sendData[12] = 0x16;
            int index = 13;
            sendData[index] = 0;
            sendData[index + 1] = Convert.ToByte(receiver.IsDHCP);
            sendData[index + 20] = 0;
            sendData[index + 21] = Convert.ToByte(receiver.IsDNS);
            return this.ReceiveWait(sendData, logdata, "Write");
        }

        /// <summary>
        /// Reads 11 registers starting at 6150 (0x1806): the TCP port, the TCP/IP timeout and the
        /// MAC lock time.
        /// </summary>
        public string NetworkSetting2Read(ReceiverData receiver)
        {
            string logdata = "[ネットワーク設定2読み込み]";
            byte[] sendData = new byte[12];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = 6;
            sendData[6] = 1;
            sendData[7] = 3;
            this.AddReference(sendData, 0x1806);
            sendData[10] = 0;
            sendData[11] = 11;
            string returnName = this.ReceiveWait(sendData, logdata, "Read");
            if (returnName == string.Empty)
            {
                this.ReceiveNetoworkSetting2(receiver);
            }
            return returnName;
        }

        /// <summary>
        /// The port and timeout are registers 0 and 1. MacLockTime is register 10, bytes 29–30 of
        /// the reply.
        /// </summary>
        public void ReceiveNetoworkSetting2(ReceiverData receiver)
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            receiver.TCPPort = this.TwoByteToInt32(recv[9], recv[10]);
            receiver.TCPIPTimeOut = this.TwoByteToInt32(recv[11], recv[12]);
            receiver.MacLockTime = this.TwoByteToInt32(recv[0x1d], recv[30]);
        }

        /// <summary>
        /// Writes the same 11 registers. Registers 2–9 are sent as zeros.
        /// </summary>
        public string NetoworkSetting2Write(ReceiverData receiver)
        {
            string logdata = "[ネットワーク設定2書き込み]";
            byte[] sendData = new byte[0x23];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = this.MessageLength(sendData);
            sendData[6] = 1;
            sendData[7] = 0x10;
            this.AddReference(sendData, 0x1806);
            sendData[10] = 0;
            sendData[11] = 11;
            sendData[12] = 0x16;
            int index = 13;
            // Each value is sent high byte first. Port 502 (0x01F6), for example, becomes 0x01
            // then 0xF6. Bits above 16 are dropped by the masks rather than causing an overflow.
            sendData[index] = Convert.ToByte((receiver.TCPPort >> 8) & 0xff);
            sendData[index + 1] = Convert.ToByte(receiver.TCPPort & 0xff);
            sendData[index + 2] = Convert.ToByte((receiver.TCPIPTimeOut >> 8) & 0xff);
            sendData[index + 3] = Convert.ToByte(receiver.TCPIPTimeOut & 0xff);
            sendData[index + 20] = Convert.ToByte((receiver.MacLockTime >> 8) & 0xff);
            sendData[index + 21] = Convert.ToByte(receiver.MacLockTime & 0xff);
            return this.ReceiveWait(sendData, logdata, "Write");
        }

        /// <summary>
        /// Reads 46 (0x2e) registers starting at 6170 (0x181a), which hold the IP-filter list and
        /// the MAC-filter list with their enable masks.
        /// </summary>
        public string NetworkSetting3Read(ReceiverData receiver)
        {
            string logdata = "[ネットワーク設定3読み込み]";
            byte[] sendData = new byte[12];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = 6;
            sendData[6] = 1;
            sendData[7] = 3;
            this.AddReference(sendData, 0x181a);
            sendData[10] = 0;
            sendData[11] = 0x2e;
            string returnName = this.ReceiveWait(sendData, logdata, "Read");
            if (returnName == string.Empty)
            {
                this.ReceiveNetoworkSetting3(receiver);
            }
            return returnName;
        }

        /// <summary>
        /// Relative to the data start at byte 9: register 0 is the IP-filter enable mask, entries
        /// of 4 bytes start at byte 2, register 30 (bytes 60–61) is the MAC-filter enable mask, and
        /// entries of 6 bytes start at byte 62. The entry counts come from the lengths of the
        /// receiver's arrays.
        /// </summary>
        public void ReceiveNetoworkSetting3(ReceiverData receiver)
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            int mask = this.TwoByteToInt32(recv[9], recv[10]);
            for (int i = 0; i < receiver.IsIpFiltering.Length; i++)
            {
                // Bit i of the mask enables entry i. Masking i with 0x1f keeps the shift within
                // 0–31.
                receiver.IsIpFiltering[i] = Convert.ToBoolean((mask & (1 << (i & 0x1f))) == (1 << (i & 0x1f)));
                int zeroCount = 0;
                for (int j = 0; j < 4; j++)
                {
                    byte octet = recv[11 + ((i * 4) + j)];
                    if (octet == 0)
                    {
                        zeroCount++;
                    }
                    if (j < 3)
                    {
                        // The octets are appended to the current IpFiltering[i] text, producing
                        // "a.b.c.d".
                        receiver.IpFiltering[i] = receiver.IpFiltering[i] + octet.ToString() + ".";
                        continue;
                    }
                    receiver.IpFiltering[i] = receiver.IpFiltering[i] + octet.ToString();
                }
                // An all-zero entry is stored as an empty string, which NetoworkSetting3Write then
                // leaves as zeros.
                if (zeroCount >= 4)
                {
                    receiver.IpFiltering[i] = string.Empty;
                }
            }
            // Bytes 69–70 (0x45, 70) are the MAC-filter enable mask.
            mask = this.TwoByteToInt32(recv[0x45], recv[70]);
            string mac = string.Empty;
            for (int j = 0; j < receiver.IsMACFiltering.Length; j++)
            {
                mac = string.Empty;
                receiver.IsMACFiltering[j] = Convert.ToBoolean((mask & (1 << (j & 0x1f))) == (1 << (j & 0x1f)));
                for (int k = 0; k < 6; k++)
                {
                    byte macByte = recv[0x47 + ((j * 6) + k)];
                    // Each MAC is stored as 12 uppercase hex digits with no separators. Bytes 0A
                    // 0B 0C 0D 0E 0F, for example, give "0A0B0C0D0E0F".
                    mac = mac + macByte.ToString("X2");
                }
                receiver.MACFiltering[j] = mac;
            }
        }

        /// <summary>
        /// Writes all 46 registers (92, 0x5c, bytes) of the filter block, using the same offsets
        /// that ReceiveNetoworkSetting3 reads.
        /// </summary>
        public string NetoworkSetting3Write(ReceiverData receiver)
        {
            string logdata = "[ネットワーク設定3書き込み]";
            byte[] sendData = new byte[0x69];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = this.MessageLength(sendData);
            sendData[6] = 1;
            sendData[7] = 0x10;
            this.AddReference(sendData, 0x181a);
            sendData[10] = 0;
            sendData[11] = 0x2e;
            sendData[12] = 0x5c;
            int index = 13;
            for (int i = 0; i < receiver.IpFiltering.Length; i++)
            {
                byte ipOn = Convert.ToByte(receiver.IsIpFiltering[i]);
                sendData[index] = 0;
                // Enable bits are summed into the low byte of register 0. With entries 0 and 2
                // enabled, for example, the byte becomes 1 + 4 = 5.
                sendData[index + 1] += Convert.ToByte(ipOn << i);
                if (receiver.IpFiltering[i] != string.Empty)
                {
                    string[] strArray = receiver.IpFiltering[i].Split(new char[] { '.' });
                    // Entry i goes at block byte 2 + 4i, so an empty entry stays all zero.
                    sendData[(index + 2) + (i * 4)] = Convert.ToByte(strArray[0]);
                    sendData[(index + 3) + (i * 4)] = Convert.ToByte(strArray[1]);
                    sendData[(index + 4) + (i * 4)] = Convert.ToByte(strArray[2]);
                    sendData[(index + 5) + (i * 4)] = Convert.ToByte(strArray[3]);
                }
            }
            for (int j = 0; j < receiver.MACFiltering.Length; j++)
            {
                byte macOn = Convert.ToByte(receiver.IsMACFiltering[j]);
                sendData[index + 60] = 0;
                // The MAC enable bits accumulate in the low byte of register 30 the same way as
                // the IP bits.
                sendData[(index + 60) + 1] += Convert.ToByte(macOn << j);
                if (receiver.MACFiltering[j] != string.Empty)
                {
                    char[] chArray = receiver.MACFiltering[j].ToCharArray();
                    string hex = string.Empty;
                    for (int k = 0; k < 6; k++)
                    {
                        // Only complete hex pairs are written. A shorter string such as "0A0B0C"
                        // fills the first three bytes and leaves the rest zero. A non-hex pair
                        // makes Convert.ToByte throw.
                        if (receiver.MACFiltering[j].Length >= ((k * 2) + 2))
                        {
                            hex = receiver.MACFiltering[j].Substring(k * 2, 2);
                            sendData[(0x3e + index) + (j * 6) + k] = Convert.ToByte(hex, 0x10);
                        }
                    }
                }
            }
            return this.ReceiveWait(sendData, logdata, "Write");
        }

        /// <summary>
        /// Reads 69 (0x45) registers starting at 7500 (0x1d4c): the SNTP on/off flag, two 64-byte
        /// server names and a synchronisation time in minutes.
        /// </summary>
        public string ClockSettingRead(ReceiverData receiver)
        {
            string logdata = "[時計設定読み込み]";
            byte[] sendData = new byte[12];
            string cMessage = string.Empty;
            sendData[0] = 0;
            sendData[1] = 0;
            sendData[2] = 0;
            sendData[3] = 0;
            sendData[4] = 0;
            sendData[5] = 6;
            sendData[6] = 1;
            sendData[7] = 3;
            this.AddReference(sendData, 0x1d4c);
            sendData[10] = 0;
            sendData[11] = 0x45;
            string returnName = this.ReceiveWait(sendData, logdata, "Read");
            if (returnName == string.Empty)
            {
                this.ReceiveClockSetting(receiver);
            }
            return returnName;
        }

        /// <summary>
        /// Register 0 is the SNTP flag, and only a value of 1 enables it. Bytes 2–65 of the data
        /// hold the primary server name, bytes 66–129 the secondary, and register 65 (bytes
        /// 139–140) the minutes.
        /// </summary>
        public void ReceiveClockSetting(ReceiverData receiver)
        {
            byte[] recv = (byte[]) this.m_bytbuf.ToArray(typeof(byte));
            receiver.IsSntp = Convert.ToBoolean(this.TwoByteToInt32(recv[9], recv[10]) == 1);
            // Both names are filled in one pass and appended to their current values. Zero bytes
            // are skipped rather than ending the name.
            for (int i = 0; i < 0x40; i++)
            {
                byte ascii = recv[11 + i];
                if (ascii > 0)
                {
                    char ch = (char)ascii;
                    receiver.SntpServerPrimary = receiver.SntpServerPrimary + ch.ToString();
                }
                ascii = recv[11 + (0x40 + i)];
                if (ascii > 0)
                {
                    char ch2 = (char)ascii;
                    receiver.SntpServerSecondary = receiver.SntpServerSecondary + ch2.ToString();
                }
            }
            TimeSpan span = new TimeSpan();
            int minutes = this.TwoByteToInt32(recv[0x8b], recv[140]);
            // ModbusCommand.DummyData and 0x7f00 both mean no time is set, and each gives
            // midnight.
            if ((minutes != ModbusCommand.DummyData) && (minutes != 0x7f00))
            {
                // Only values below 1500 (0x5dc) are converted. Larger values leave SntpTime
                // unchanged.
                if (minutes < 0x5dc)
                {
                    span = new TimeSpan(0, minutes, 0);
                    // The minutes become a TimeSpan and are parsed back as a time of day. 90
                    // minutes, for example, becomes "01:30:00".
                    receiver.SntpTime = DateTime.ParseExact(span.ToString(), "HH:mm:ss", null);
                }
            }
            else
            {
                receiver.SntpTime = DateTime.Parse("00:00:00");
            }
        }
    }
}

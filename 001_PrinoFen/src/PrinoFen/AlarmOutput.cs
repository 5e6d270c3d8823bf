/*
 * Turns receiver and transmitter alarm states into outside signals. It reads alarm details over
 * the TCP/IP link, writes them to the alarm history database, refreshes the main form and mails
 * the configured recipients, and it can also launch an alarm batch file or executable.
 * TransmitterOutputLAN drives the transmitter path: ComWarningData records each updated
 * transmitter and builds its text with WarningMessage, then MailWarning decides through
 * SendWarningMail whether a mail goes out. ReceiverErrorAlarmOutput handles receiver hardware
 * faults and mails them through SendDataReceiverErr, while SendReceiverComError and SendDataLoss
 * are called on their own for link and data-loss events. IsGetWarningData, IsWarningMail and
 * IsOneMail carry state from recording to mailing, so one instance must serve both steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace PrinoFen
{
    /// <summary>
    /// 警報の外部出力を行うクラス
    /// </summary>
    public class AlarmOutput
    {
        /// <summary>
        /// データベースのスレッド
        /// </summary>
        private ThreadDB m_dbthread = new ThreadDB();
		//デバッグ用
		clsDebugLog m_debug=new clsDebugLog();
		//メッセージ
		Message m_msg=new Message();

        /// <summary>
        /// 通信用のTCPIP
        /// </summary>
        private ComMDTCPIP m_comtcpip;
        /// <summary>
        /// 通信用のTCPIP
        /// </summary>
        public ComMDTCPIP p_ComTCPIP
        {
            // Read by ReceiverErrorAlarmOutput and ComWarningData for every link access. Nothing
            // in this class creates it, so it has to be assigned through this property before
            // either of them runs, or their first read dereferences null.
            get
            {
                return m_comtcpip;
            }
            set
            {
                this.m_comtcpip = value;
            }
        }
        /// <summary>
        /// 更新された保存データを所得したかどうか
        /// </summary>
        private Boolean m_isGetWarningData;
        /// <summary>
        /// 更新された保存データを所得したかどうか
        /// </summary>
        public Boolean IsGetWarningData
        {
            // Reset by TransmitterOutputLAN before each recording pass and set true by
            // ComWarningData when a history insert succeeds. SendWarningMail adds a transmitter's
            // message to a mail only while this is true, and clears it after the last configured
            // recipient.
            get
            {
                return m_isGetWarningData;
            }
            set
            {
                this.m_isGetWarningData = value;
            }
        }
        /// <summary>
        /// 警報メール送信フラグ
        /// </summary>
        private Boolean m_iswarningMail;
        /// <summary>
        /// 警報メール送信フラグ
        /// </summary>
        public Boolean IsWarningMail
        {
            // Raised together with IsOneMail by TransmitterOutputLAN after new history rows were
            // stored. MailWarning sends only while both are true, and lowers both before sending.
            get
            {
                return m_iswarningMail;
            }
            set
            {
                this.m_iswarningMail = value;
            }
        }
        /// <summary>
        /// 警報メール再検査フラグ
        /// </summary>
        private Boolean m_onemail;
        /// <summary>
        /// 警報メール再検査フラグ
        /// </summary>
        public Boolean IsOneMail
        {
            // Second half of the pair with IsWarningMail. When the pair is not fully set,
            // MailWarning also lowers both once the receiver status shows neither a warning nor
            // unusual equipment.
            get
            {
                return m_onemail;
            }
            set
            {
                this.m_onemail = value;
            }
        }
        /// <summary>
        /// データベースのスレッド
        /// </summary>
        public ThreadDB DbThread
        {
            // The database worker used for event-time updates and operation-history entries.
            // Replacing it redirects every later log write made by this instance.
            get
            {
                return m_dbthread;
            }
            set
            {
                this.m_dbthread = value;
            }
        }
        /// <summary>
        /// 受信器の異常警報状態を通報部に送り出します
        /// </summary>
        /// <param name="_receiver">受信器情報</param>
        /// <param name="pc">設定情報</param>
        /// <param name="ownerform">親フォーム</param>
        /// <param name="warningform">警報フォーム</param>
        /// <returns>ステータス</returns>
        public string ReceiverErrorAlarmOutput(ReceiverData _receiver, PCData pc, frmMenu ownerform, frmWarning warningform)
        {
			ReceiverFlag flag = _receiver.Flag;
			string _errmsg = string.Empty;
			// errordata is copied before ReceiverErrorRead refreshes the receiver, so the
			// comparison below sees whether the read changed the error code.
			short errordata = _receiver.ErrorData;
			//受信器の異常情報取得
			_errmsg = m_comtcpip.ReceiverErrorRead(_receiver);
			// A non-empty string from the link is an error message. It is handed straight back to
			// the caller and nothing is written to the database.
			if (_errmsg != string.Empty)
			{
				return _errmsg;
			}
			// The log database is disposed when the block ends, also on the early return after a
			// failed clock read.
			using (LogDataDb dbLogData = new LogDataDb())
			{
				// The registration row is rewritten only when the error code differs from the
				// value before the read, for example 0 before and 4 after. An unchanged code
				// leaves it alone.
				if (errordata != _receiver.ErrorData)
				{
					//受信器の再登録日時付きデータの更新
					dbLogData.UpdateReceiverRegConnData(_receiver.ID, _receiver.IsConn, _receiver.ErrorData);
				}
				// IsWarningErrUpdate is cleared first, so a failure later in this block still
				// consumes the update and the same fault is not recorded again on the next call.
				if (_receiver.p_TotalStatus.IsWarningErrUpdate)
				{
					try
					{
						_receiver.p_TotalStatus.IsWarningErrUpdate = false;
						//フォームを更新
						ownerform.TreeViewUpdate();
						// The set fault flags are joined with "/" in a fixed order, for example
						// battery plus CRC gives 内蔵電池残量低下/ROM_CRCエラー, and 更新 is appended. With no
						// flags set, a newly registered receiver yields an empty text and records
						// nothing, while any other receiver records the no-alarm text.
						string _text = string.Empty;
						if (flag.IsFlashError)
						{
							_text += "FLASH_ICエラー";
						}
						if (flag.IsEEpromAccsess)
						{
							if (_text != string.Empty)
							{
								_text += "/";
							}
							_text += "EEPROM_ICエラー";
						}
						if (flag.IsBattery)
						{
							if (_text != string.Empty)
							{
								_text += "/";
							}
							_text += "内蔵電池残量低下";
						}
						if (flag.IsAlarmMail)
						{
							if (_text != string.Empty)
							{
								_text += "/";
							}
							_text += "警報メールエラー";
						}
						if (flag.IsOtherHardwareError)
						{
							if (_text != string.Empty)
							{
								_text += "/";
							}
							_text += "ハードウェアエラー";
						}
						if (flag.IsCRCError)
						{
							if (_text != string.Empty)
							{
								_text += "/";
							}
							_text += "ROM_CRCエラー";
						}
						if (_text != string.Empty)
						{
							_text += "更新";
						}
						else if (_receiver.IsNewReg)
						{
							_text = string.Empty;
						}
						else
						{
							_text = "受信器異常警報無し";
						}
						// Only a non-empty text leads to the clock read, the history insert, the
						// mail and the event-time update, in that order. A failed clock read
						// returns its message before anything is stored.
						if (_text != string.Empty)
						{
							//受信時刻取得
							_errmsg = m_comtcpip.ClockRead(_receiver);
							if (_errmsg != string.Empty)
							{
								return _errmsg;
							}
							//警報履歴テーブルに保存
							dbLogData.InsertReciverWarningHistory(_receiver.Clock, _receiver.ID, _receiver.Name, _text);
							//メールの送信
							SendDataReceiverErr(pc, _receiver, ownerform, warningform);
							//受信器の警報時刻更新
							m_dbthread.UpdateReceiverErrEventTimeThread(_receiver);
						}
					}
					catch (Exception _e)
					{
						// Exceptions are only logged. The method still returns an empty string, so
						// the caller sees success.
						m_debug.DebugLog(_e);
                    }
				}
			}
			return string.Empty;
        }

        /// <summary>
        /// (Ver2.1.3.0変更)送信器の警報状態を通報部に送り出します
        /// </summary>
		/// <param name="receiver">受信器情報</param>
        /// <param name="pc">設定情報</param>
        /// <param name="group">グループ情報</param>
        /// <returns>ステータス</returns>
        public Boolean TransmitterOutputLAN(ReceiverData receiver, PCData pc,
            GroupData[] group,frmMenu ownerform,frmWarning warningform)
        {
            // Work runs when the receiver flags an update or when its warning state differs from
            // the previous one. Otherwise only the mail check at the end runs.
            if (receiver.p_TotalStatus.IsWarningUpdate || receiver.p_TotalStatus.IsWarning != receiver.p_TotalStatus.IsWarningBefore)
            {
                try
                {
                    // Both flags are reset before recording, so IsGetWarningData afterwards
                    // reflects only rows inserted in this pass.
                    receiver.p_TotalStatus.IsWarningUpdate = false;
                    IsGetWarningData = false;
                    // A false result means a link read failed. The method then returns false
                    // without the mail check, and IsWarningUpdate stays cleared.
                    if (!ComWarningData(receiver, pc,  group, ownerform,warningform))
                    {
                        return false;
                    }
                    // Mail is armed only when ComWarningData actually inserted a history row, not
                    // merely when the receiver flagged an update.
                    if (IsGetWarningData)
                    {
                        IsWarningMail = true;
                        IsOneMail = true;
                    }
                }
                catch (Exception e)
                {
                    // Logged only. The mail check below still runs and the method reports true.
                    m_debug.DebugLog(e);
                }
            }

            // Called on every pass that did not fail a read, also when nothing was recorded, so
            // the flags can be lowered once the status shows no warning.
            MailWarning(receiver,  receiver.p_TotalStatus, pc,ownerform);
            return true;
        }

        /// <summary>
        /// 警報用データを所得して警報データベースに記録する
        /// </summary>
        /// <param name="receiver">受信器情報</param>
		/// <param name="pc">設定情報</param>
        /// <param name="group">グループ情報</param>
        /// <param name="ownerform">呼び出し元のフォーム</param>
        private Boolean ComWarningData(ReceiverData receiver, PCData pc, GroupData[] group, frmMenu ownerform, frmWarning warninngform)
        {
            string _errmsg = string.Empty;
            // One ComData helper serves every transmitter in the loop.
            ComData comdata = new ComData();
            try
            {
                TransmitterData[] trans = receiver.Transmitter;
                // Transmitters are walked by index, and i + 1 is the 1-based terminal number
                // passed to the link reads: the third transmitter is requested as number 3.
                for (Int32 i = 0; i < trans.Length; i++)
                {
                    if (trans[i].Status.IsWarningUpdate)
                    {
                        // The update flag is cleared before any read, so after a failed read below
                        // this transmitter is not processed again until its flag is raised again.
                        trans[i].Status.IsWarningUpdate = false;
                        //警報メール機能がある場合更新のフラグを立てる
                        if (pc.IsWarningMail)
                        {
                            // IsNewWarning marks the transmitter for SendWarningMail, which adds
                            // its message only while this is set and clears it after the last
                            // recipient.
                            trans[i].Status.IsNewWarning = true;
                        }
                        //受信器の警報時間を警報日時にする
                        ReceiverData _rtus = new ReceiverData();
                
                        // The clock is read into a fresh ReceiverData, so the receiver passed in
                        // is not touched. Only its Clock is kept, as the alarm date.
                        _errmsg = m_comtcpip.ClockRead(_rtus);
                        if (_errmsg != string.Empty)
                        {
                            return false;
                        }
                        trans[i].Warning.AlarmDate = _rtus.Clock;
                        //警報ｴﾘｱの収録
                        _errmsg = comdata.ComLANTerminalWarningData(m_comtcpip, i + 1, trans[i].ID, trans[i].Warning);
                        // Any failed link read returns false at once, and transmitters later in
                        // the array are left for a later call.
                        if (_errmsg != string.Empty)
                        {
                            return false;
                        }
						// statuss is filled by ComStatusLANOne with the periodic channel data and
						// then passed on to the tree update.
						List<TransmitterInfo[]> statuss = new List<TransmitterInfo[]>();
						//各ch定周期データを収録
						_errmsg = comdata.ComStatusLANOne(m_comtcpip, i + 1, trans[i], ownerform, statuss);
						if (_errmsg != string.Empty)
						{
							return false;
						}
                        //送受信一覧のステータス表示更新
                        ExTreeNode nodeTerminal = ownerform.TransmitterNodeSearch(trans[i]);
                        // The node found for this transmitter is given the freshly read data
                        // before the tree entry and the list view are refreshed.
                        nodeTerminal.Transmitter = trans[i];
						ownerform.UpdateTransmitterInfoOne(nodeTerminal, statuss);
						//一覧警報ログ表示を更新
						ownerform.UpdateItiran(false);

                        // default(DateTime) is the marker here. An EndDate equal to it counts as
                        // an alarm still being recorded, and the method returns true without
                        // building a message or writing history. Transmitters after this one are
                        // not visited in this call.
                        DateTime _time = new DateTime();
                        if (_time.CompareTo(trans[i].Warning.EndDate) == 0)
                        {
                            //収録中の警報の場合メッセージを更新せずに終了
                            return true;
                        }

                        // The name is taken from the configured transmitter table row that matches
                        // the alarm ID. With no row, the existing name is kept.
                        DataRow[] _dr = pc.TbTrn.Select("送信器ID = '" + trans[i].Warning.ID.ToString() + "'");
                        if (_dr.Length != 0)
                        {
                            trans[i].Warning.Name = _dr[0]["送信器名称"].ToString();
                        }
                        //警報メッセージを作る
                        WarningMessage(pc,  group, receiver, trans[i], true, warninngform);
                        //警報履歴に収録
                        using (LogDataDb dbLogData = new LogDataDb())
                        {
                            // isWarning starts true. Only a newly registered receiver whose alarm
                            // has no abnormal text and no warning type on its first two channels
                            // skips the history row, and even then its event time is updated.
                            Boolean isWarning = true;
                            if (receiver.IsNewReg) //受信器が新規登録の時
                            {
                                // chs[0] and chs[1] are read directly, so GetChs must return at
                                // least two channels for a newly registered receiver.
                                CHData[] chs = trans[i].Warning.GetChs();
                                if (trans[i].Warning.WarningAbnormal == string.Empty && chs[0].WarningType == string.Empty && chs[1].WarningType == string.Empty)
                                {
                                    isWarning = false;
                                    //受信器の警報時刻更新
                                    m_dbthread.UpdateWarningEventTimeThread(receiver);
                                }
                            }
                            if (isWarning)
                            {
                                // IsGetWarningData turns true only when the insert reports
                                // success. The event time and the counter below are updated either
                                // way.
                                if (dbLogData.InsertWarningHistory(receiver, trans[i].Warning))
                                {
                                    IsGetWarningData = true;
                                }

                                //送信器の警報時刻更新
                                m_dbthread.UpdateWarningEventTimeThread(receiver);
                                //警報のカウントアップ
                                if (pc.AlarmUpdateCnt > 32767)
                                {
                                    pc.AlarmUpdateCnt = 0;
                                }
                                // The counter wraps after passing 32767. From 32767 it becomes
                                // 32768, and the next alarm resets it to 0 and then 1, so the
                                // stored value runs from 1 to 32768.
                                pc.AlarmUpdateCnt++;
                                dbLogData.UpdateAlarmCount(pc.AlarmUpdateCnt);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception ends the loop and is only logged. The method still returns true,
                // so the caller treats it like success.
                m_debug.DebugLog(e);
            }
            return true;
        }

        /// <summary>
        /// Formats a channel alarm setting with the configured number of decimals. dec 2 builds the
        /// pattern "0.00", so 1.5 with unit V gives 1.50V. A dec of 0 or less uses the default
        /// ToString.
        /// </summary>
        private string ChDataCheck(Single chdata, string unit, Int32 dec)
        {
            string ret = string.Empty;
            // The comparison with ModbusCommand.DummyData is exact, so only that exact value
            // prints as ---.
            if (chdata == ModbusCommand.DummyData)
            {
                ret = "---";
            }
            else
            {
                string diff = string.Empty;
                string data;
                if (dec > 0)
                {
                    for (Int32 i = 0; i < dec; i++)
                    {
                        diff += "0";
                    }
                    data = chdata.ToString("0." + diff);
                }
                else
                {
                    data = chdata.ToString();
                }
                ret = data + unit;
            }
            return ret;

        }

        /// <summary>
        /// 警報・地震・復帰メールの送信をします。
        /// </summary>
        /// <param name="receiver">受信器情報</param>
        /// <param name="flag">発生警報</param>
        /// <param name="pc">設定情報</param>
        /// <param name="ownerform">親フォーム</param>
		private void MailWarning(ReceiverData receiver, Status flag, PCData pc,  frmMenu ownerform)
        {
            DateTime _minDateTime = pc.BaseTime;
            // Both flags must be set. They are lowered before sending, so each arming by
            // TransmitterOutputLAN produces one SendWarningMail call.
            if (IsWarningMail && IsOneMail)//メール警報中で警報更新フラグが真の時
            {
                IsWarningMail = false;
                IsOneMail = false;
                //警報更新メールの送信
                SendWarningMail(pc, receiver, ownerform);
            }
            else
            {
                // When the pair is not fully armed, a status with neither warning nor unusual
                // equipment clears both flags, so a half-set pair does not linger.
                if (!flag.IsWarning && !flag.IsUnusualEquipment)
                {
                    IsWarningMail = false;
                    IsOneMail = false;
                }
            }

        }

        /// <summary>
        /// 警報メールの送信
        /// </summary>
        /// <param name="pc">設定情報</param>
        /// <param name="receiver">受信器情報</param>
        /// <param name="ownerform">親フォーム</param>
        public void SendWarningMail(PCData pc, ReceiverData receiver, frmMenu ownerform)
        {
            // Without the mail feature nothing is sent, and IsNewWarning and IsGetWarningData stay
            // as they are.
            if (!pc.IsWarningMail)
            {
                //メール機能を持っていない場合は終了
                return;
            }
			TransmitterData[] trans = receiver.Transmitter;
			string _successaddress = string.Empty;
			string errmsg = string.Empty;
			string _notaddress = string.Empty;
            MailSetting[] _mails = pc.Mails;
			// The pattern has no anchors, so Match succeeds when an address-like part appears
			// anywhere in the configured text.
			Regex r = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
			//全ての送信相手に送信
			for (Int32 i = 0; i < _mails.Length; i++)
            {
				// Disabled or blank entries are skipped for sending, but they still count for the
				// clearing step at the last index.
				if (_mails[i].IsSendAddress && _mails[i].SendAddress != string.Empty)
				{
					string _content = string.Empty;
					string _general = string.Empty;
					Boolean mailsendflag = false;
					// Subject and body are rebuilt for each recipient. The body starts with the
					// current time in yyyy/MM/dd HH:mm:ss followed by 送信.
					_content = "「" + ReceiverIDMessage(pc, receiver, true) + "」からの警報";
					string time = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
					_general = _general + time + "送信\r\n";
					//送信器ごとで警報を送信
					for (Int32 j = 0; j < trans.Length; j++)
					{
						//CH種別を見て送信するかを判断
						trans[j].Warning.GetChs();
						// A transmitter's message joins the body only when new history was stored,
						// the transmitter is flagged IsNewWarning, and the recipient has its group
						// enabled. mailsendflag records whether anything was added.
						Boolean isstatus = false;
						if (IsGetWarningData && trans[j].Status.IsNewWarning)
						{
							isstatus = true;
						}
						if (isstatus && IsMailGroupCheck(_mails[i], trans[j].GroupNo))
						{
							_general += trans[j].Warning.Message;
							mailsendflag = true;
						}
					}
					//警報メール送信の判定
					if (mailsendflag)
					{
						// A recipient whose address fails the pattern is listed in _notaddress
						// instead of being mailed.
						if (r.Match(_mails[i].SendAddress).Success == true)
						{
							//送信先メールアドレスが正しい場合
							string[] addresses = { _mails[i].SendAddress };
							//2015/05/27 Ver2.0.2.2警報メールのbefore機能
							MailRun _mailobj = new MailRun();
							// SendMailData returns an empty string on success and an error text
							// otherwise.
							errmsg = _mailobj.SendMailData(pc, pc.FromAddress, addresses, _content, _general); ;
							if (errmsg != string.Empty) //メール送信失敗
							{
								// The first failure stops the loop, so later recipients are not
								// tried. The clearing at the last index is also skipped, leaving
								// IsNewWarning and IsGetWarningData set.
								break;
							}
							else
							{
								// Successful addresses are collected with their 1-based slot, so
								// the second entry is listed as 送信先2.
								_successaddress += "送信先" + (i + 1).ToString() + "：" + _mails[i].SendAddress + "\r\n";
								_general = string.Empty;
								//検査中のデータが無くなるアクセス権が待機するスリープ
								System.Threading.Thread.Sleep(500);
							}
						}
						else
						{
							_notaddress += "送信先" + (i + 1).ToString() + "：" + _mails[i].SendAddress + "\r\n";
						}
					}
				}
				// After the last configured entry, every transmitter's IsNewWarning and
				// IsGetWarningData are cleared, so the same alarms are not mailed again on the
				// next call.
				if (i == _mails.Length - 1)
				{
					//送信器の新規警報フラグを解除
					for (Int32 j = 0; j < trans.Length; j++)
					{
						trans[j].Status.IsNewWarning = false;
					}
					IsGetWarningData = false;
				}
				// Every entry, sent or not, adds a 300 ms pause, on top of 500 ms after each
				// successful send. Ten entries therefore take at least three seconds.
				System.Threading.Thread.Sleep(300);
            }
            //警報メールの送信失敗が以上の場合はメッセージを出す
            if (errmsg != string.Empty)
            {
                //確認ダイアログ
                ownerform.BeginInvoke((MethodInvoker)(() =>
                {
                    // This lambda runs later on the owner form's thread through BeginInvoke. The
                    // sending thread does not wait for the dialog to close.
                    string _t;
                    _t = System.DateTime.Now.ToString() + "\r\n" + errmsg
                        + "\r\n" + "警報メールの送信に失敗しました。";
                    m_msg.MessageShowDefault1(null,_t, "警報メール", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
                //警報メールエラーの保存
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "警報メール",
                    receiver.ID, receiver.Name, "警報メール送信失敗", string.Empty, errmsg);

            }
            // The failure, bad-address and success entries are logged independently, so one call
            // can write all three.
            if (_notaddress != string.Empty)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "警報メール",
                     receiver.ID, receiver.Name, "警報メール送信不可",
                     string.Empty, "送信先電子メールアドレスの入力形式が正しくない\r\n[送信先電子メールアドレス]\r\n" + _notaddress);

            }

            if (_successaddress != string.Empty)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "警報メール",
                    receiver.ID, receiver.Name, "警報メール送信",
                    string.Empty, "[送信先電子メールアドレス]\r\n" + _successaddress);
            }
        }

        /// <summary>
        /// 警報メッセージを作ります
        /// </summary>
        /// <param name="pc">設定情報</param>
        /// <param name="group">グループ情報</param>
        /// <param name="receiver">受信器情報</param>
        /// <param name="terminal">送信器情報</param>
        public void WarningMessage(PCData pc, GroupData[] group,  ReceiverData receiver, TransmitterData terminal)
        {
            // A new warning form is passed because this overload does not update history. The text
            // is built exactly as in the six-argument overload.
            frmWarning warningform = new frmWarning();
            WarningMessage(pc, group,  receiver, terminal, false, warningform);
        }     
        /// <summary>
        /// 警報メッセージを作ります
        /// </summary>
        /// <param name="pc">設定情報</param>
        /// <param name="group">グループ情報</param>
        /// <param name="receiver">受信器情報</param>
        /// <param name="transmitter">送信器情報</param>
        /// <param name="iswarningupdate">警報履歴のアップデートする</param>
        /// <param name="warningform">警報フォーム</param>
        public void WarningMessage(PCData pc, GroupData[] group,  ReceiverData receiver,
            TransmitterData transmitter, Boolean iswarningupdate, frmWarning warningform)
        {

            // The message is built on a clone, and only the finished text is copied back at the
            // end. The transmitter's Name, however, is updated directly on the next line.
            BufferData.WarningData _warndata = (BufferData.WarningData)transmitter.Warning.Clone();
            // With isidname true this is the configured name or, without one, ID: plus the hex ID,
            // so ID 26 gives ID:1A.
            transmitter.Warning.Name = TransmitterIDMessage(pc, transmitter, true);
            _warndata.Name =transmitter.Warning.Name;
            CHData[] _chdata = _warndata.GetChs();
            _warndata.Message = string.Empty;
            // The receiver label uses the same rule as the transmitter one: the configured name,
            // or ID: plus the hex ID.
            _warndata.Message = _warndata.Message + "「" + ReceiverIDMessage(pc, receiver, true) + "」";
            _warndata.Message += "で警報を更新しました。\r\n";
            //2013/03/22 警報メール内容充実
            _warndata.Message += "送信器名称\r\n";
            _warndata.Message = _warndata.Message + "「" + _warndata.Name + "」\r\n";
            _warndata.Message += "グループ名称\r\n";
            // GroupNo is 1-based, so group 1 reads group[0]. A GroupNo of 0 or above the array
            // length throws here.
            _warndata.Message = _warndata.Message + "「" + group[transmitter.GroupNo - 1].GroupName + "」\r\n\r\n";
            _warndata.Message += "発生中の機器異常\r\n";
            if (_warndata.WarningAbnormal != string.Empty)
            {
                _warndata.Message = _warndata.Message + "「" + _warndata.WarningAbnormal + "」\r\n\r\n";
            }
            else
            {
                _warndata.Message += "「無し」\r\n\r\n";
            }
            // default(DateTime) marks an alarm without a start date. In that case the channel
            // sections are left out, and the message ends after the equipment-abnormality line.
            DateTime _time = new DateTime();
                //収録中の警報では無い場合
            if (_time.CompareTo(_warndata.StartDate) != 0)
            {
                for (Int32 j = 0; j < _chdata.Length; j++)
                {
                    // Only the first ChNum channels are written. With ChNum 1 and two channel
                    // entries, only channel 1 is printed.
                    if (j < _warndata.ChNum)//収録してるCHの数だけCHを収録
                    {
                        _warndata.Message += "チャネル\r\n";
                        _warndata.Message = _warndata.Message + "「" + ((Int32)(j + 1)).ToString() + "」\r\n";
                        _warndata.Message += "有効警報種:警報値\r\n";
                        CHData _terminaldata = _chdata[j];
                        // ischeck records whether any alarm setting is enabled. Each enabled
                        // setting adds a line such as 「上限:30.0℃」, formatted by ChDataCheck with
                        // the channel's unit and decimals.
                        Boolean ischeck = false;
                        if (_terminaldata.HiChk)
                        {
                            _warndata.Message = _warndata.Message + "「" + "上限" + ":" + this.ChDataCheck(_terminaldata.HiValue, _terminaldata.Unit, _terminaldata.Decimal) + "」" + "\r\n";
                            ischeck = true;
                        }
                        if (_terminaldata.LowChk)
                        {
                            _warndata.Message = _warndata.Message + "「" + "下限" + ":" + this.ChDataCheck(_terminaldata.LowValue, _terminaldata.Unit, _terminaldata.Decimal) + "」" + "\r\n";
                            ischeck = true;
                        }
                        if (_terminaldata.HiHiChk)
                        {
                            _warndata.Message = _warndata.Message + "「" + "上上限" + ":" + this.ChDataCheck(_terminaldata.HiHiValue, _terminaldata.Unit, _terminaldata.Decimal) + "」" + "\r\n";
                            ischeck = true;
                        }
                        if (_terminaldata.LowLowChk)
                        {
                            _warndata.Message = _warndata.Message + "「" + "下下限" + ":" + this.ChDataCheck(_terminaldata.LowLowValue, _terminaldata.Unit, _terminaldata.Decimal) + "」" + "\r\n";
                            ischeck = true;
                        }
                        if (_terminaldata.UpDevChk)
                        {
                            _warndata.Message = _warndata.Message + "「" + "上昇変化率" + ":" + this.ChDataCheck(_terminaldata.UpDevValue, _terminaldata.Unit, _terminaldata.Decimal) + "」" + "\r\n";
                            ischeck = true;
                        }
                        if (_terminaldata.DownDevChk)
                        {
                            _warndata.Message = _warndata.Message + "「" + "下降変化率" + ":" + this.ChDataCheck(_terminaldata.DownDevValue, _terminaldata.Unit, _terminaldata.Decimal) + "」" + "\r\n";
                            ischeck = true;
                        }

                        //以下積算警報有効定数追加により追加
                        if (_terminaldata.AdditionHighChk)
                        {
                            _warndata.Message = _warndata.Message + "「" + "積算警報値有効(Hi)" + ":" + this.ChDataCheck(_terminaldata.AdditionHighValue, _terminaldata.Unit, _terminaldata.Decimal) + "」" + "\r\n";
                            ischeck = true;
                        }
                        if (_terminaldata.AdditionLowChk)
                        {
                            _warndata.Message = _warndata.Message + "「" + "積算警報値有効(Lo)" + ":" + this.ChDataCheck(_terminaldata.AdditionLowValue, _terminaldata.Unit, _terminaldata.Decimal) + "」" + "\r\n";
                            ischeck = true;
                        }
                        //警報値を設定していない場合
                        if (!ischeck)
                        {
                            _warndata.Message += "「" + "設定無し" + "」" + "\r\n";
                        }
                        // The active warning type of the channel follows its settings, or 「無し」
                        // when the type is empty.
                        _warndata.Message += "発生中の警報種\r\n";
                        if (_terminaldata.WarningType != string.Empty)
                        {
                            _warndata.Message = _warndata.Message + "「" + _terminaldata.WarningType + "」" + "\r\n";
                        }
                        else
                        {
                            _warndata.Message += "「" + "無し" + "」" + "\r\n";
                        }
                        _warndata.Message += "No：「時刻」,「計測値」\r\n";
                        //直近の警報データを表示
                        Int32 cnt = 0;
                        // Each stored measurement is listed with a running number padded to two
                        // characters, its record time and its value formatted by ParametersChange.
                        // RecordDate[n] is read by the same index, so it needs at least as many
                        // entries as Data.
                        for (Int32 n = 0; n < _terminaldata.Data.Count; n++)
                        {
                            string time = string.Empty;
                            string data = string.Empty;

                            if (_time.CompareTo(_warndata.StartDate) != 0)
                            {
                                time = System.Convert.ToDateTime(_warndata.RecordDate[n]).ToString("yyyy/MM/dd HH:mm:ss");
                            }
                            else
                            {
                                time = "---";
                            }

                            data = ParametersChange(System.Convert.ToSingle(_terminaldata.Data[n]), (Int16)_terminaldata.Decimal, _terminaldata.Unit);


                            if (_warndata.Syuroku == "ワンタイム収録")
                            {
                                cnt++;
                                _warndata.Message = _warndata.Message + cnt.ToString().PadLeft(2) + "：";
                                _warndata.Message = _warndata.Message + "「" + time + "」, ";
                                _warndata.Message = _warndata.Message + "「" + data + "」" + "\r\n";

                            }
                            else
                            {
                                    cnt++;
                                    _warndata.Message = _warndata.Message + cnt.ToString().PadLeft(2) + "：";
                                    _warndata.Message = _warndata.Message + "「" + time + "」, ";
                                    _warndata.Message = _warndata.Message + "「" + data + "」" + "\r\n";
                           
                            }

                          
                        }
                        // A blank line separates one channel section from the next.
                        _warndata.Message += "\r\n";
                    }
                }
            }
            // Only the text is copied back. The other fields of the clone are discarded.
            transmitter.Warning.Message = _warndata.Message;
        }

        /// <summary>
        /// メールのグループをチェックする
        /// </summary>
        /// <param name="mail">メール設定</param>
        /// <returns>OK</returns>
        private Boolean IsMailGroupCheck(MailSetting mail, Int32 groupno)
        {
            // groupno is 1-based, so group 1 checks IsGroup[0]. A group number outside the array
            // throws.
            if (mail.IsGroup[groupno - 1])
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 受信器エラー時のメッセージを送り出します
        /// </summary>
        /// <param name="pc">設定情報</param>
        /// <param name="receiver">受信器情報</param>
        /// <param name="ownerform">親フォーム</param>
        /// <param name="warningform">警報フォーム</param>
        private void SendDataReceiverErr(PCData pc, ReceiverData receiver, frmMenu ownerform, frmWarning warningform)
        {
            //メール情報取得
            MailSetting[] _mails = pc.Mails;
            string _general = string.Empty;
            string _time = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			string _successaddress = string.Empty;
			string _notmailtext = string.Empty;
            // Without the mail feature the method returns before building anything.
            if (!pc.IsWarningMail)
            {
                //メール機能を持っていない場合は終了
                return;
            }
            Regex r = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
			string errmsg = string.Empty;
			//受信器警報の送信
			for (Int32 i = 0; i < _mails.Length; i++)
			{
				string _content = string.Empty;
				// Each enabled recipient gets the same body: the send time, the receiver label,
				// and the set fault flags one per line in the order FLASH, EEPROM, battery, mail,
				// hardware, CRC. When no flag is set, the body says 「無し」.
				if (_mails[i].IsSendAddress && _mails[i].SendAddress != string.Empty)
                {
					_content = "「" + ReceiverIDMessage(pc, receiver, true) + "」からの警報";
					_general = _time + "送信\r\n";
					_general += "受信器「" + ReceiverIDMessage(pc, receiver, true) + "」異常警報更新\r\n\r\n";
					_general += "発生中の警報種\r\n";
					string _comm = string.Empty;
					if (receiver.Flag.IsFlashError)
					{
						_comm += "「FLASH_ICエラー」";
					}
					if (receiver.Flag.IsEEpromAccsess)
					{
						if (_comm != string.Empty)
						{
							_comm += "\r\n";
						}
						_comm += "「EEPROM_ICエラー」";
					}
					if (receiver.Flag.IsBattery)
					{
						if (_comm != string.Empty)
						{
							_comm += "\r\n";
						}
						_comm += "「内蔵電池残量低下」";
					}
					if (receiver.Flag.IsAlarmMail)
					{
						if (_comm != string.Empty)
						{
							_comm += "\r\n";
						}
						_comm += "「警報メールエラー」";
					}
					if (receiver.Flag.IsOtherHardwareError)
					{
						if (_comm != string.Empty)
						{
							_comm += "\r\n";
						}
						_comm += "「ハードウェアエラー」";
					}
					if (receiver.Flag.IsCRCError)
					{
						if (_comm != string.Empty)
						{
							_comm += "\r\n";
						}
						_comm += "「ROM_CRCエラー」";
					}
					if (_comm == string.Empty)
					{
						_comm += "「無し」";
					}
					_general += _comm;
					// The address check and the send follow the same rules as SendWarningMail. A
					// pattern miss is listed as not sendable, the first send failure stops the
					// loop, and each success waits 500 ms.
					if (r.Match(_mails[i].SendAddress).Success == true)
                    {
                        //送信先メールアドレスが正しい場合
                        string[] addresses = { _mails[i].SendAddress };
                        //2015/05/27 Ver2.0.2.2警報メールのbefore機能
						MailRun mail = new MailRun();
						errmsg = mail.SendMailData(pc, pc.FromAddress, addresses, _content, _general);
						if (errmsg != string.Empty) //メール送信失敗
						{
							break;
						}
						else
						{
							_successaddress += "送信先" + (i + 1).ToString() + "：" + _mails[i].SendAddress + "\r\n";
							//検査中のデータが無くなるアクセス権が待機するスリープ
							System.Threading.Thread.Sleep(500);
						}
					}
					else
					{
						_notmailtext += "送信先" + (i + 1).ToString() + "：" + _mails[i].SendAddress + "\r\n";
					}
				}
				// _general is emptied for each entry, so the next recipient starts from a fresh
				// body.
				_general = string.Empty;
			}
            // Only one error text is kept, since the loop stops at the first failure.
            if (errmsg != string.Empty)
            {
                //確認ダイアログ
                ownerform.BeginInvoke((MethodInvoker)(() =>
                {
					string _t;
					_t = System.DateTime.Now.ToString() + "\r\n" + _notmailtext + "\r\n"
						+ "受信器異常警報メールの送信に失敗しました。";
                    m_msg.MessageShowDefault1(null,_t, "警報メール", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
                //メールエラーの保存
                m_dbthread.OperationHistoryThread("自動動作", string.Empty,
                   "警報メール", receiver.ID, receiver.Name, "受信器異常警報メール送信失敗",
                   string.Empty, errmsg);
            }
            // Addresses rejected by the pattern are logged in one entry, one line per slot.
            if (_notmailtext != string.Empty)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "警報メール",
                  receiver.ID, receiver.Name, "受信器異常警報メール送信不可",
                  string.Empty, "送信先電子メールアドレスの入力形式が正しくない\r\n[送信先電子メールアドレス]\r\n" + _notmailtext);
            }

            if (_successaddress != string.Empty)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty,
                    "警報メール", receiver.ID, receiver.Name,
                    "受信器異常警報メール送信", string.Empty, "[送信先電子メールアドレス]\r\n" + _successaddress);
            }

        }

        /// <summary>
        /// 受信器通信時のメッセージを送信します。
        /// </summary>
        /// <param name="pc">設定情報</param>
        /// <param name="receiver">受信器情報</param>
        /// <param name="ownerform">親フォーム</param>
        /// <param name="warningform">警報フォーム</param>
        public void SendReceiverComError(PCData pc, ReceiverData receiver, frmMenu ownerform, frmWarning warningform)
        {
            //メール情報取得
            MailSetting[] _mails = pc.Mails;
            string _general = string.Empty;
            string _time = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			string _successaddress = string.Empty;
			string _notmailtext = string.Empty;
            // Without the mail feature the method returns, and IsReturnComMail is left unchanged.
            if (!pc.IsWarningMail)
            {
                //メール機能を持っていない場合は終了
                return;
            }
            Regex r = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
			string errmsg = string.Empty;
			// _content is declared outside the loop, so the chosen mail type, error or recovery,
			// still names the dialog and the log entries after the loop.
			bool issendmail = false;
			string _content = string.Empty;
			for (Int32 i = 0; i < _mails.Length; i++)
            {
                string _subject=string.Empty ;
                // issendmail is reset for each entry, so only enabled recipients reach the address
                // check.
                issendmail = false;
                if (_mails[i].IsSendAddress && _mails[i].SendAddress != string.Empty)
                {
                    _subject = "「" + ReceiverIDMessage(pc, receiver, true) + "」からの警報";
                    _general = _time + "送信\r\n";
                    _general += "受信器「" + ReceiverIDMessage(pc, receiver, true) + "」";
                    // IsConn picks the text. A lost connection also sets receiver.IsReturnComMail
                    // and adds receiver.ErrMsg to the body, while a live connection produces the
                    // start text. The flag is set only when at least one recipient is enabled.
                    if (receiver.IsConn == false)
                    {
                        //通信エラー復帰メールの送信フラグを設定
                        receiver.IsReturnComMail = true;
                        _content = "受信器通信エラーメール";
                        _general += "で通信エラーが発生しました。\r\n";
                        _general = _general + "エラー内容\r\n" + receiver.ErrMsg;
                    }
                    else
                    {
                        _content = "受信器通信復帰メール";
                        _general += "で通信を開始しました。";
                    }
                    issendmail = true;
                }
                if (issendmail)
                {
                    // Same address rules as the other senders: a pattern miss is listed, the first
                    // failure stops the loop, and a success waits 500 ms.
                    if (r.Match(_mails[i].SendAddress).Success == true)
                    {
                        //送信先メールアドレスが正しい場合
                        string[] addresses = { _mails[i].SendAddress };
						MailRun _mail = new MailRun();
						errmsg = _mail.SendMailData(pc, pc.FromAddress, addresses, _subject, _general);
						if (errmsg != string.Empty) //メール送信失敗
						{
							break;
						}
						else
						{
							_successaddress += "送信先" + (i + 1).ToString() + "：" + _mails[i].SendAddress + "\r\n";
							//検査中のデータが無くなるアクセス権が待機するスリープ
							System.Threading.Thread.Sleep(500);
						}
					}
					else
					{
						_notmailtext += "送信先" + (i + 1).ToString() + "：" + _mails[i].SendAddress + "\r\n";
					}
				}
				_general = string.Empty;
			}
            if (errmsg != string.Empty)
            {
                //確認ダイアログ
                ownerform.BeginInvoke((MethodInvoker)(() =>
                {
					string _t;
					_t = System.DateTime.Now.ToString() + "\r\n" + _notmailtext + "\r\n"
						+ _content + "の送信に失敗しました。";
                    m_msg.MessageShowDefault1(null,_t,_content, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
                //メールエラーの保存
                m_dbthread.OperationHistoryThread("自動動作", string.Empty,
                   _content, receiver.ID, receiver.Name, _content+"送信失敗",
                   string.Empty, errmsg);
            }
            // Rejected addresses are logged under the mail type chosen in the loop, for example
            // 受信器通信エラーメール送信不可.
            if (_notmailtext != string.Empty)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "警報メール",
                    receiver.ID, receiver.Name, _content+"送信不可",
                    string.Empty, "送信先電子メールアドレスの入力形式が正しくない\r\n[送信先電子メールアドレス]\r\n" + _notmailtext);
            }


            if (_successaddress != string.Empty)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty,
                    "警報メール", receiver.ID, receiver.Name,
                    _content+"送信", string.Empty, "[送信先電子メールアドレス]\r\n" + _successaddress);
            }
        }

        /// <summary>
        /// データ欠損警報が発生したときに送信します
        /// </summary>
        /// <param name="pc">設定情報</param>
        /// <param name="receiver">受信器情報</param>
        /// <param name="warningform">警報フォーム</param>
        /// <param name="ownerform">親フォーム</param>
        public void SendDataLoss(PCData pc, ReceiverData receiver, frmWarning warningform, frmMenu ownerform)
        {

            TransmitterData[] _terminals = receiver.Transmitter;
            //メール情報取得
            MailSetting[] _mails = pc.Mails;
            string _general = string.Empty;
            string _time = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			string _successaddress = string.Empty;
			string _notmailtext = string.Empty;
            // Without the mail feature the method returns before any transmitter is examined.
            if (!pc.IsWarningMail)
            {
                //メール機能を持っていない場合は終了
                return;
            }
            Regex r = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
			string errmsg = string.Empty;
			bool issendmail=false;
			for (Int32 i = 0; i < _mails.Length; i++)
            {
                string _subject=string.Empty ;
                issendmail = false;
                if (_mails[i].IsSendAddress && _mails[i].SendAddress != string.Empty)
                {
                    _subject = "「" + ReceiverIDMessage(pc, receiver, true) + "」からの警報";
                    _general = _time + "送信\r\n";
                    // For each recipient, a transmitter adds a section when its IsLossLogDataMail
                    // is set, the recipient watches its group, and the recipient has data-loss
                    // mail enabled. issendmail becomes true if at least one section was added.
                    for (Int32 j = 0; j < _terminals.Length; j++)
                    {
                        if (_terminals[j].Status.IsLossLogDataMail && IsMailGroupCheck(_mails[i], _terminals[j].GroupNo) && _mails[i].IsLossLogDataMail)
                        {
                            _general += "受信器「" + ReceiverIDMessage(pc, receiver, true) + "」";
                            // IsLossLogData chooses between occurrence and release wording for the
                            // same section layout.
                            if (_terminals[j].Status.IsLossLogData)
                            {
                                _general += "でデータ欠損警報が発生しました。\r\n";
                            }
                            else
                            {
                                _general += "でデータ欠損警報を解除しました。\r\n";
                            }
                            // The transmitter label follows TransmitterIDMessage: the configured
                            // name, or ID: plus the hex ID.
                            Object terminalName = TransmitterIDMessage(pc, _terminals[j], true);
                            _general += "送信器名称\r\n";
                            _general = _general + "「" + terminalName + "」\r\n";

                            _general += "警報発生数\r\n";

                            // A DataLoss setting of 0 prints 「設定無し」. Any other value prints after
                            // 残り, so 5 gives 「残り5」.
                            if (pc.DataLoss != 0)
                            {
                                _general = _general + "「" + "残り" + pc.DataLoss.ToString() + "」\r\n";
                            }
                            else
                            {
                                _general += "「設定無し」\r\n";
                            }
                            _general += "収録間隔\r\n";
                            _general = _general + "「" + _terminals[j].LogData.LastSampling.Text + "」\r\n";

                            _general += "欠損からの経過測定数\r\n";
                            // LogDataElapsedNum is printed as it is, followed by a blank line that
                            // separates one transmitter section from the next.
                            _general = _general + "「" + _terminals[j].Status.LogDataElapsedNum.ToString() + "」\r\n\r\n";
                            issendmail = true;
                        }
                    }
                }
                // Recipients with no qualifying transmitter skip the address check, so they appear
                // in no log entry.
                if(issendmail)
                {
                if (r.Match(_mails[i].SendAddress).Success == true)
                {
                    //送信先メールアドレスが正しい場合
                    string[] addresses = { _mails[i].SendAddress };
                        MailRun mail = new MailRun();
                        errmsg = mail.SendMailData(pc, pc.FromAddress, addresses, _subject, _general);
                    if (errmsg != string.Empty) //メール送信失敗
                    {
                        break;
                    }
                    else
                    {
                        _successaddress += "送信先" + (i + 1).ToString() + "：" + _mails[i].SendAddress + "\r\n";
                        //検査中のデータが無くなるアクセス権が待機するスリープ
                        System.Threading.Thread.Sleep(500);
                    }
                }
                else
                {
                    _notmailtext += "送信先" + (i + 1).ToString() + "：" + _mails[i].SendAddress + "\r\n";
                }
                // The body is cleared only after a send attempt. A recipient that added nothing
                // leaves just the time header, and the next enabled recipient reassigns _general
                // anyway.
                _general = string.Empty;
            }
            }
            // These log entries are written without the receiver ID and name, unlike those of the
            // other senders.
            if (errmsg != string.Empty)
            {
                //確認ダイアログ
                ownerform.BeginInvoke((MethodInvoker)(() =>
                {
					string _t;
					_t = System.DateTime.Now.ToString() + "\r\n" + _notmailtext + "\r\n"
						+ "データ欠損メールの送信に失敗しました。";
                    m_msg.MessageShowDefault1(null,_t, "データ欠損警報メール", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
                //メールエラーの保存
                m_dbthread.OperationHistoryThread("自動動作", string.Empty,
                    "警報メール", "データ欠損警報メール送信失敗", string.Empty, errmsg);
            }
            if (_notmailtext != string.Empty)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "警報メール",
                     "データ欠損警報メール送信不可", string.Empty, "送信先電子メールアドレスの入力形式が正しくない\r\n[送信先電子メールアドレス]\r\n" + _notmailtext);

            }

            if (_successaddress != string.Empty)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty,
                    "警報メール", "データ欠損警報メール送信", string.Empty, "[送信先電子メールアドレス]\r\n" + _successaddress);
            }

        }

        /// <summary>
        /// 外部出力を行うバッチダイヤルを鳴らす
        /// </summary>
        /// <param name="obj">外部出力引数</param>
        public void CallThread(object obj)
        {
            // obj must be an object array of at least three items: the path to run, the warning
            // flag and the argument passed along. Any other shape throws here, and nothing in this
            // method catches it.
            object[] par = (object[])obj;
            string _exfpath = par[0].ToString();
            bool _iswarning = Convert.ToBoolean(par[1]);
            string _exfUrl = par[2].ToString();
            string _path = string.Empty;
            // The flag only picks which fixed batch file is checked; true checks
            // ./MD8EthAlarm.bat. Its existence decides whether _exfpath runs through the command
            // shell or is started directly.
            if (_iswarning)
            {
                _path = "./MD8EthAlarm.bat";
            }
            else
            {
                _path = "./MD8EthAlarmClear.bat";
            }
            if (System.IO.File.Exists(_path))
            {
                CallBatch(_exfpath, _exfUrl);
            }
            else
            {
                //外部出力を行うダイヤルを鳴らす
                CallExe(_exfpath, _exfUrl);
            }
        }

        /// <summary>
        /// 外部出力を行うダイヤルを鳴らす
        /// </summary>
        /// <param name="iswarning">警報か警報クリアか</param>
        public void CallBatchExe(Boolean iswarning)
        {
            // A fresh instance runs the helpers, so none of this instance's state is used.
            AlarmOutput alarm = new AlarmOutput();
            string _filename = string.Empty;
            string _exename = string.Empty;
            // The .bat file is preferred over the .exe with the same base name. When neither
            // exists, nothing runs.
            if (iswarning)
            {
                _filename = "./MD8EthAlarm.bat";
                _exename = "./MD8EthAlarm.exe";
            }
            else
            {
                _filename = "./MD8EthAlarmClear.bat";
                _exename = "./MD8EthAlarmClear.exe";
            }
            if (System.IO.File.Exists(_filename))
            {
                // The batch path is made absolute against the current directory before it goes to
                // the shell. The executable path stays relative.
                _filename = System.IO.Path.GetFullPath(_filename);
                alarm.CallBatch(_filename, "");
            }
            else
            {
                if (System.IO.File.Exists(_exename))
                {
                    alarm.CallExe(_exename, "");
                }
            }

        }
        /// <summary>
        /// 指定したバッチファイルを呼び出します。
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="param">引数</param>
        /// 
        private void CallBatch(string path, string param)
        {
            try
            {

                ProcessStartInfo startInfo = new ProcessStartInfo();
                // The shell comes from the ComSpec environment variable, and /c makes it exit
                // after running the batch file.
                startInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                //コンソール画面を開くか
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                // The path gets its own quotes and the whole command an outer pair. For path C:\a
                // b\x.bat and param u the arguments read /c ""C:\a b\x.bat" u", which keeps spaces
                // in the path intact.
                startInfo.Arguments = string.Format("/c \"\"" + path + "\" {0}\"", param);
                Process p = new Process();
                p.StartInfo = startInfo;
                // The process is started but not waited for. Its exit code and output are not
                // collected.
                p.Start();
            }
            catch (Exception _e)
            {
                // Start failures, such as an unset ComSpec, are only logged.
                m_debug.DebugLog("CallBatch",_e);
            }
        }

        /// <summary>
        /// 指定した実行ファイルを呼び出します。
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="param">引数</param>
        /// 
        private void CallExe(string path, string param)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                // The file is started directly, without the shell, so path must name an
                // executable. The process is not awaited.
                startInfo.FileName = path;
                startInfo.Arguments = param;
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                Process.Start(startInfo);
            }
            catch (Exception _e)
            {
                m_debug.DebugLog("CallExe", _e);
            }
        }
        /// <summary>
        /// 対象となった計測値データの種類により表示する文字を変えます。
        /// </summary>
        /// <param name="value">対象データ</param>
        /// <param name="dec">表示桁数</param>
        /// <param name="unit">単位</param>
        /// <returns>変更後の文字列</returns>
        public string ParametersChange(Single value, Int16 dec, string unit)
        {
            string _data = string.Empty;
            try
            {
                // The value's text with the decimal point removed is read as an integer, so 3276.7
                // and 32767 both match 32767 below. A text that is not an integer, such as one in
                // exponent form, throws, and the catch leaves the result empty.
                Int32 int_data = Convert.ToInt32(value.ToString().Replace(".", ""));
                switch (int_data)
                {

                    case 32767:         //上昇オーバーランを含む
                        _data = "↑↑↑";
                        break;

                    case 32769:         //下降オーバーランを含む
                        _data = "↓↓↓";
                        break;

                    case 32764:
                    case 32765:
                        _data = "ERR";
                        break;

                    case 32766:         // データエラー値
                        _data = "ERR";
                        break;

                    case 32771:         // 未接続を含む
                        _data = "---";
                        break;
                    case 32763:         // 底蓄電池交換を含む
                        _data = "***";
                        break;
                    default:
                        string _word = string.Empty;
                        // dec 1 to 3 pick a fixed pattern, "0.00" for 2. Any other dec gives an
                        // empty format and the default text, so 1.5 with dec 0 prints as 1.5 plus
                        // the unit.
                        switch (dec)
                        {
                            case 1:
                                _word = "0.0";
                                break;
                            case 2:
                                _word = "0.00";
                                break;
                            case 3:
                                _word = "0.000";
                                break;
                            default:
                                _word = string.Empty;
                                break;
                        }
                        _data = value.ToString(_word) + unit;
                        break;

                }
            }
            catch (Exception _e)
            {
                // On an exception only the log is written, and the empty string set above is
                // returned.
                m_debug.DebugLog(_e);
            }
            return _data;
        }

		/// <summary>
		/// 受信器のID表記
		/// </summary>
		/// <param name="pc">設定情報</param>
		/// <param name="receiver">受信器情報</param>
		/// <param name="isidname">IDも一緒に表記するかどうか</param>
		/// <returns>受信器の値</returns>
		public string ReceiverIDMessage(PCData pc, ReceiverData receiver, bool isidname)
		{
			string _idname = string.Empty;
			// The name comes from the configured receiver table, matched on the decimal text of
			// the ID.
			DataRow[] _dr = pc.TbRcv.Select("受信器ID = '" + receiver.ID.ToString() + "'");
			if (_dr.Length != 0)
			{
				object receiverName = _dr[0]["受信器名称"];
				// An empty cell comes back as DBNull, not null, and its text is empty, so it falls
				// through to the ID branch like a blank name.
				if (receiverName!=null)
				{
					if (receiverName.ToString() != string.Empty)
					{
						_idname = receiverName.ToString();
					}
					else if (isidname)
					{
						// ID: plus the ID in upper-case hex, so 255 gives ID:FF. With isidname
						// false an unnamed receiver yields an empty string.
						_idname = "ID:" + receiver.ID.ToString("X");
					}
				}
				else if (isidname)
				{
					_idname = "ID:" + receiver.ID.ToString("X");
				}
			}
			else if (isidname)
			{
				_idname = "ID:" + receiver.ID.ToString("X");
			}
			return _idname;
		}
        /// <summary>
        /// 送信器のID表記
        /// </summary>
        /// <param name="pc">設定情報</param>
        /// <param name="transmitter">送信器情報</param>
        /// <param name="isidname">IDも一緒に表記するかどうか</param>
        /// <returns>送信器の値</returns>
        public string TransmitterIDMessage(PCData pc, TransmitterData transmitter, bool isidname)
        {
            // Starts as an empty string, so an unnamed transmitter with isidname false returns an
            // empty string.
            object transmittername = string.Empty;
			// The lookup matches the decimal text of the ID, while the fallback label below shows
			// it in hex.
			DataRow[] _dr = pc.TbTrn.Select("送信器ID = '" + transmitter.ID.ToString() + "'");
			if (_dr.Length != 0)
			{
				transmittername = _dr[0]["送信器名称"];
				if (transmittername != null)
				{
					if (transmittername.ToString() != string.Empty)
					{
						transmittername = _dr[0]["送信器名称"].ToString();
					}
					else if (isidname)
					{
						transmittername = "ID:" + transmitter.ID.ToString("X");
					}
				}
				else if (isidname)
				{
					transmittername = "ID:" + transmitter.ID.ToString("X");
				}
			}
			else if (isidname)
			{
				transmittername = "ID:" + transmitter.ID.ToString("X");
			}
			return transmittername.ToString();
		}
    }
}

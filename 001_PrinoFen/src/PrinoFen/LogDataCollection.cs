/*
 * Collects recorded data from transmitters over the LAN and decides when automatic collection is
 * due. LogAutoCollectionTrigger checks whether the current minute matches the configured cycle.
 * LogAutoCollectionRestart checks whether a whole cycle was missed since the last automatic run.
 * LogDataAutoReadLAN gives every terminal transmitter 16000 pending records and runs
 * LogDataReadStartLAN, whose polling loop hands out trigger slots per receiver and counts finished
 * transmitters. Between loop passes, LogTriggerProcessLAN sends the triggers flagged by the loop,
 * and LogCollectWatchLAN reads each answered block, checks it in LogDataAnalysis, queues saving
 * and raises LogDataCollect. All of these steps coordinate only through the Status and LogData
 * flags on each TransmitterData and through this instance's counters, cancel flags and stopwatch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Diagnostics;
using System.Threading;
using System.Collections;

namespace PrinoFen{
    /// <summary>
    /// One instance holds the cancel and stop flags, the remaining-record total and the stopwatch.
    /// The polling loop and the trigger and watch methods all read and write this state, so a
    /// cancel only takes effect when it is set on the same instance that runs the loop.
    /// </summary>
    public class LogDataCollection {
        /// <summary>
        /// Carries the transmitter whose block has just been read and analysed in
        /// LogCollectWatchLAN.
        /// </summary>
        public class LogCollectEventArgs : System.EventArgs {
            public TransmitterData transmitter;
        }
        /// <summary>
        /// Handler signature for LogDataCollect, which is raised once for each block read on the
        /// non-timeout path, whether or not the ID check passed.
        /// </summary>
        public delegate void LogDataCollectEventHandler( object sender , LogCollectEventArgs e );
        public event LogDataCollectEventHandler LogDataCollect;
        /// <summary>
        /// The null check skips raising the event when nothing is subscribed, because invoking a
        /// null delegate would throw; handlers run on the thread that called LogCollectWatchLAN.
        /// </summary>
        protected virtual void OnLogDataCollectEnd(LogCollectEventArgs e) {
            if (LogDataCollect != null) {
                LogDataCollect(this, e);
            }
        }

        /// <summary>
        /// Checked on every pass of the LogDataReadStartLAN loop; LogDataReadInit sets it back to
        /// false for each transmitter it initialises, so a cancel set before the run starts is
        /// dropped.
        /// </summary>
        bool m_logcancel; // 収録データ収集キャンセル
        /// <summary>
        /// Honoured only when the loop runs with autologcollect true; manual collection ignores it.
        /// </summary>
        bool m_logstop; // 収録データ収集中断

        /// <summary>
        /// Holds the sum of pending records: 16000 per terminal transmitter in automatic mode.
        /// LogDataAnalysis lowers it as blocks finish, and the loop uses it as the progress bar
        /// maximum.
        /// </summary>
        int m_logtotalcount; // 収録データ合計数

        /// <summary>
        /// Only exposed through LogTriggerCnt; the loop limits outstanding triggers with the
        /// per-receiver ReceiverData.LogTriggerCnt instead.
        /// </summary>
        int m_logtriggercnt; // トリガ送信数

        /// <summary>
        /// Reset and started when the loop begins and restarted for every trigger sent, so the
        /// 3600-second limit is measured from the most recent trigger.
        /// </summary>
        Stopwatch m_logsw = new Stopwatch();

        /// <summary>
        /// Background database helper used for saving blocks, updating event times and writing
        /// operation history.
        /// </summary>
        ThreadDB m_dbthread = new ThreadDB();

        /// <summary>
        /// On cancel or timeout, lists the transmitters still waiting for a reply, with their
        /// trigger times; LogDataAutoReadLAN copies it into the history record.
        /// </summary>
        string m_logtrigger = string.Empty;

        Message m_msg = new Message();
        /// <summary>
        /// Receives debug entries for negative request counts, unexpected events and swallowed
        /// exceptions.
        /// </summary>
        clsDebugLog m_debug = new clsDebugLog();
        
        ProgressBar m_prog = new ProgressBar();

        /// <summary>
        /// 収録データ収集キャンセル状態プロパティ
        /// </summary>
        public bool p_IsLogCancel
        {
            // Setting this to true makes a running LogDataReadStartLAN loop finish with "キャンセル" on
            // its next pass, which comes after at most about a 10 ms sleep plus one pass.
            get { return m_logcancel; }
            set { m_logcancel = value; }
        }

        /// <summary>
        /// 収録データ中断状態プロパティ
        /// </summary>
        public bool p_IsLogStop
        {
            // Same effect as the cancel flag, but only for automatic runs.
            get{ return m_logstop; }
            set { m_logstop = value; }
        }

        /// <summary>
        /// 収録データ残数プロパティ
        /// </summary>
        public int LogTotalCount
        {
            // Read by the loop for progress display at the moment it is captured; LogDataAnalysis
            // subtracts finished record counts from it.
            get { return m_logtotalcount; }
            set { m_logtotalcount = value; }
        }

        /// <summary>
        /// トリガ送信数プロパティ
        /// </summary>
        public int LogTriggerCnt
        {
            get { return m_logtriggercnt; }
            set { m_logtriggercnt = value; }
        }

        /// <summary>
        /// ストップウォッチプロパティ
        /// </summary>
        public Stopwatch Logsw
        {
            // Replacing the stopwatch through this setter changes what the loop's one-hour timeout
            // measures.
            get { return m_logsw; }
            set { m_logsw = value; }
        }

        /// <summary>
        /// DBスレッドプロパティ
        /// </summary>
        public ThreadDB p_DBThread
        {
            // Swapping this instance redirects all later save and history requests made by this
            // class.
            get { return m_dbthread; }
            set { m_dbthread = value; }
        }

        /// <summary>
        /// ログファイル書き込みテキストプロパティ
        /// </summary>
        public string LogTrigger
        {
            // Rebuilt from empty at the start of every LogDataReadStartLAN run.
            get { return m_logtrigger; }
            set { m_logtrigger = value; }
        }

        /// <summary>
        /// 計測データ収集関数(デバッグ用)
        /// </summary>
        [Conditional("DEBUG")]
        public void DebugLogData(BufferData.LogData log, PCData pc)
        {
        }

        /// <summary>
        /// 計測データ収集関数(デバッグ用)
        /// </summary>
        [Conditional("DEBUG")]
        public void DebugTextData(string text)
        {
        }

        /// <summary>
        /// 収録データ収集トリガ送信時刻表示(デバッグ用)
        /// </summary>
        [Conditional("DEBUG")]
        void DebugTrigger(string text, string strdatetime)
        {
        }

        /// <summary>
        /// 中断復帰チェック関数
        /// </summary>
        /// <param name="pc"></param>
        /// <param name="islogDataAuto"></param>
        /// <param name="islogOneCollect"></param>
        public void LogAutoCollectionRestart(PCData pc,
                                             ref bool islogDataAuto,
                                             ref bool islogOneCollect)
        {
            //自動計測データ収集設定⇒中断状態へ復帰するか調べる

            //---------------------------------------------
            //収集周期：1日のとき
            if (pc.LogCycle == "1日")
            {
                //収集検討期日取得
                DateTime baseTime = pc.BaseTime;
                // Combines BaseTime's date with the configured LogTime. The '/' in the format is
                // the culture's date separator and Convert.ToDateTime parses with the current
                // culture, so the string round trip depends on one culture for both steps.
                DateTime closingTime = Convert.ToDateTime(baseTime.Date.ToString("yyyy/MM/dd ") + pc.LogTime.Hour.ToString("00") + ":" + pc.LogTime.Minute.ToString("00") + ":" + pc.LogTime.Second.ToString("00"));
                // BaseTime truncated to midnight, so the first check compares whole calendar days
                // only.
                DateTime dtBaseClosingTime = new DateTime(baseTime.Year, baseTime.Month, baseTime.Day);
                // The day after the last automatic run, at midnight. Example: last run on the 10th
                // at 09:00 gives the 11th at 00:00.
                DateTime dtClosingTime = new DateTime(pc.dtLogAutoTime.AddDays(1).Year, pc.dtLogAutoTime.AddDays(1).Month, pc.dtLogAutoTime.AddDays(1).Day);

                // True when BaseTime's date is after that next day, meaning at least one daily run
                // was skipped. Example: last run on the 10th, BaseTime on the 12th at 01:00, and
                // 12th > 11th, so both flags are set.
                if (dtBaseClosingTime > dtClosingTime)
                {
                    //エラー日にちが収集周期経過している
                    islogDataAuto = true;
                    // Both ref flags are only ever set to true here; when no run was missed, the
                    // values passed in by the caller are left as they were.
                    islogOneCollect = true;
                }
                //エラー日にちでなく最終自動収集時刻が未来時間であれば収集周期経過している
                else if (baseTime > closingTime && closingTime > pc.dtLogAutoTime)
                {
                    islogDataAuto = true;
                    islogOneCollect = true;
                }
            }

            //---------------------------------------------
            //収集周期：1ヶ月のとき
            if (pc.LogCycle == "1ヶ月")
            {
                //収集検討期日取得
                int day = pc.LogDay;
                // A configured day of 30 or 31 is clamped to the length of the current calendar
                // month, taken from DateTime.Now, not from BaseTime. Example: 31 becomes 30 in
                // June, 28 in a common-year February and 29 in a leap-year February; 31-day months
                // keep the value unchanged.
                if (day == 31 || day == 30)
                {
                    switch (DateTime.Now.Month)
                    {
                        case 2:
                            if (System.DateTime.IsLeapYear(System.DateTime.Now.Year))
                            {
                                day = 29;
                            }
                            else
                            {
                                day = 28;
                            }
                            break;
                        case 4:
                        case 6:
                        case 9:
                        case 11:
                            day = 30;
                            break;
                    }

                }
                else if (day == 29)
                {
                    // A configured 29 only changes in a common-year February, to 28; days 1 to 28
                    // are never adjusted.
                    if (DateTime.Now.Month == 2
                        && DateTime.IsLeapYear(DateTime.Now.Year) == false)
                    {
                        day = 28;
                    }
                }
                DateTime immutableBaseTime = pc.BaseTime;
                // The clamped day is placed in BaseTime's year and month together with LogTime.
                // Example: LogDay 31 in April with LogTime 08:00 gives the 30th of BaseTime's
                // month at 08:00:00.
                DateTime dtClosingTime = Convert.ToDateTime(immutableBaseTime.ToString("yyyy/MM") + "/" + day.ToString("00") + " "
                                               + pc.LogTime.Hour.ToString("00") + ":" + pc.LogTime.Minute.ToString("00") + ":" + pc.LogTime.Second.ToString("00"));
                DateTime dtBaseClosingTime = new DateTime(immutableBaseTime.Year, immutableBaseTime.Month, immutableBaseTime.Day);
                // One month after the last automatic run, at midnight. AddMonths clamps to the end
                // of the month, so 31 January becomes 28 or 29 February.
                DateTime dtClosingCycleTime = new DateTime(pc.dtLogAutoTime.AddMonths(1).Year, pc.dtLogAutoTime.AddMonths(1).Month, pc.dtLogAutoTime.AddMonths(1).Day);

                // True when BaseTime's date is past that point, meaning a whole monthly cycle was
                // skipped.
                if (dtBaseClosingTime > dtClosingCycleTime)
                {
                    //エラー日にちが収集周期経過している
                    islogDataAuto = true;
                    islogOneCollect = true;
                }
                //エラー日にちでなく最終自動収集時刻が未来時間であれば収集周期経過している
                else if (immutableBaseTime > dtClosingTime && dtClosingTime > pc.dtLogAutoTime)
                {
                    islogDataAuto = true;
                    islogOneCollect = true;
                }
            }
        }

        /// <summary>
        /// 自動動作検出関数
        /// </summary>
        /// <param name="pc"></param>
        /// <returns></returns>
        public bool LogAutoCollectionTrigger(PCData pc)
        {
            // Matching is to the minute and seconds are ignored, so every call made within the
            // matching minute returns true.
            bool bRet = false;

            //収録周期と開始時刻が同じならtrue
            DateTime now =  pc.BaseTime;
            // "収集無し", and any cycle string not tested below, leave the result false.
            if(pc.LogCycle == "収集無し")
            {
                bRet = false;
            }
            //---------------------------------------------------------------
            //(1)自動収録データ収集設定⇒収集周期⇒「3時間」
            else if(pc.LogCycle == "3時間")
            {
                // LogTime is not used here: the result is true at minute 0 of hours 0, 3, 6 and so
                // on up to 21.
                if((now.Hour % 3 == 0) && now.Minute == 0)
                {
                    bRet = true;
                }
            }

            //---------------------------------------------------------------
            //(2)自動収録データ収集設定⇒収集周期⇒「1日」
            else if(pc.LogCycle == "1日")
            {
                // True only when both the hour and the minute of BaseTime equal LogTime.
                if( now.Hour == pc.LogTime.Hour)
                {
                    if(now.Minute == pc.LogTime.Minute)
                    {
                        bRet = true;
                    }
                }
            }

            //---------------------------------------------------------------
            //(3)自動収録データ収集設定⇒収集周期⇒「1ヶ月」
            else if(pc.LogCycle == "1ヶ月")                
            {
            
                //収集期日取得
                int day = pc.LogDay;
                // The same month-length clamp as in LogAutoCollectionRestart. The month comes from
                // DateTime.Now, but the leap-year test uses BaseTime's year.
                if( day == 31 || day == 30)  
                {
                    switch (DateTime.Now.Month)
                    {
                        case 2:
                            if (System.DateTime.IsLeapYear(now.Year))
                            {
                                day = 29;
                            }
                            else
                            {
                                day = 28;
                            }
                            break;
                        case 4:
                        case 6:
                        case 9:
                        case 11:
                            day = 30;
                            break;
                    }
                    
                }
                //29日設定で閏年でない2月の場合
                else if(day == 29)
                {
                    if (DateTime.Now.Month == 2
                        && DateTime.IsLeapYear(now.Year) == false)
                    {
                        day = 28;
                    }
                }

                // Example: LogDay 31, LogTime 23:30, in June gives day 30, so the result is true
                // only on 30 June from 23:30:00 to 23:30:59.
                if (now.Day == day)
                {
                    if (now.Hour == pc.LogTime.Hour)
                    {
                        if (now.Minute == pc.LogTime.Minute)
                        {
                            bRet = true;
                        }
                    }
                }
            }
            return(bRet);
       }

        /// <summary>
        /// バッファエリア内の収録データ情報全クリア関数
        /// </summary>
        /// <param name="comtcpip"></param>
        /// <param name="log"></param>
        /// <returns></returns>
        public string LogBufferAllClear(ComMDTCPIP comtcpip, BufferData.LogData log)
        {
            // Every ComMDTCPIP call here signals success with an empty string and failure with
            // error text.
            string strRet = string.Empty;

            // A CancelTrigger(16) is sent first; if it fails, the buffer steps are not attempted.
            strRet = comtcpip.CancelTrigger(16);
            if (strRet != string.Empty)
            {
                return strRet;
            }

            // The delete-then-change pair is repeated six times, and the first failing call ends
            // the method with its error text.
            for (int i = 0; i < 6; i++)
            {
                strRet = comtcpip.LogDataBufferDelete();
                if (strRet != string.Empty)
                {
                    return strRet;
                }
                
                strRet = comtcpip.LogDataBufferChange(log);
                if (strRet != string.Empty)
                {
                    return strRet;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 計測データ収集トリガ送信関数
        /// </summary>
        /// <param name="comtcpip"></param>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        public string LogTriggerProcessLAN(ComMDTCPIP comtcpip,
                                           TransmitterData[] transmitter,
                                           PCData pc,
                                           frmMenu owner)
        {
            // An empty result means every flagged transmitter was triggered; otherwise the first
            // error is returned and later transmitters are not visited.
            string strRet = string.Empty;

            //トリガ送受信
            for (int i = 0; i < transmitter.Length; i++)
            {
                // Only transmitters the loop has granted a slot are sent a trigger. The flag moves
                // from IsLogTriggerStart to IsLogTrigger before sending, so a repeated call does
                // not send again, even when this send fails.
                if(transmitter[i].Status.IsLogTriggerStart)
                {
                    transmitter[i].Status.IsLogTrigger = true;
                    transmitter[i].Status.IsLogTriggerStart = false;

                    // The restart resets the shared stopwatch, which pushes back the loop's
                    // one-hour timeout for every trigger sent.
                    m_logsw.Restart();

                    //「モニタ要求の相殺設定を使用する」が有効ならモニタ要求の相殺する
                    if (pc.IsMonitorCancel)
                    {
                        // When monitor cancelling is enabled, CancelTrigger(8) is sent before each
                        // trigger, followed by a pause of MonitorWait milliseconds.
                        strRet = comtcpip.CancelTrigger(8);
                        if (strRet != string.Empty)
                        {
                            return strRet;
                        }

                        //ブチ飛ばし防止Wait
                        Thread.Sleep(pc.MonitorWait);
                    }

                    //トリガ送信
                    strRet = LogTriggerLAN(comtcpip, transmitter[i]);
                    // On error, this transmitter stays marked as triggered while the remaining
                    // ones keep IsLogTriggerStart for a later call.
                    if (strRet != string.Empty)
                    {
                        return strRet;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 計測データ収集トリガ送信関数(LAN)
        /// </summary>
        /// <param name="comtcpip"></param>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        private string LogTriggerLAN(ComMDTCPIP comtcpip, TransmitterData transmitter)
        {
            string strRet = string.Empty;
            // A negative request count is logged and replaced with 1, so the device is never asked
            // for fewer than one record.
            if (transmitter.LogData.Num < 0)
            {
                m_debug.DebugLog("トリガ", "要求データ数がマイナス：" + transmitter.LogData.Num.ToString());
                transmitter.LogData.Num = 1;
            }


            // The trigger time is stored on the transmitter; on cancel or timeout it is what
            // appears in m_logtrigger.
            transmitter.LogData.TriggertDate =  System.DateTime.Now;
            string strTrigerDateTime = transmitter.LogData.TriggertDate.ToString("yyyy/MM/dd HH:mm:ss");

            //先頭収録データ収集トリガ
            if (transmitter.LogData.IsData00)
            {
                // DebugTrigger is marked Conditional("DEBUG"), so outside DEBUG builds this call
                // and the building of its string argument are removed.
                DebugTrigger("受信器ID：" + comtcpip.ID.ToString("X") + "[先頭収録データ収集トリガ]\r\n" + "ID:" + transmitter.ID.ToString("X") + "\r\n" + "要求データ数:" + transmitter.LogData.Num.ToString(), strTrigerDateTime);
                // IsData00 requests the first records held, so only the count is sent and
                // StartDate is not.
                strRet = comtcpip.LogCollectionBeginDateTrigger(transmitter.ID, transmitter.LogData.Num);
            }
            //一般データ収集トリガ
            else
            {
                DebugTrigger("受信器ID：" + comtcpip.ID.ToString("X") + "[収録データ収集トリガ]\r\n" + "ID:" + transmitter.ID.ToString("X") + "\r\n" + "要求開始日時:" + transmitter.LogData.StartDate.ToString() + "\r\n" + "要求データ数:" + transmitter.LogData.Num.ToString(), strTrigerDateTime);
                // The normal trigger requests Num records beginning at StartDate, which
                // LogDataAnalysis moves forward after each block.
                strRet = comtcpip.LogCollectionTrigger(transmitter.ID, transmitter.LogData.StartDate, transmitter.LogData.Num);
            }
            return strRet;
        }

        /// <summary>
        /// 計測データ収集進捗取得関数
        /// </summary>
        /// <returns></returns>
        public string LogCollectWatchLAN(ComMDTCPIP commdtcpip, 
                                         ReceiverData receiver, 
                                         PCData pc,
                                         bool isautologcollected,        //自動収録実行中フラグ
                                         bool ismanuallogcollected,      //収録収集実行中
                                         frmMenu ownerform)
        {
            // receiver.Transmitter is used both for scanning and for passing single transmitters
            // to TimeOut together with their receiver.
            TransmitterData[] transmitter = receiver.Transmitter;
            
            string strRet = string.Empty;

            //自動or手動のログ収集実行中でないときは強制的に状態をリセットして処理終了
            if(!isautologcollected && !ismanuallogcollected)
            {
                for (int i = 0; i < transmitter.Length; i++)
                {
                    transmitter[i].Status.IsLogEnd = true;
                    transmitter[i].Status.IsLogTrigger = false;
                    transmitter[i].Status.IsLogCollectStart = false;
                }
                return string.Empty;
            }

            
            // Transmitters are handled in array order. A timeout path returns at once, while a
            // successful read goes on to the next transmitter.
            for (int i = 0; i < transmitter.Length; i++)
            {
                //イベント通報あり、IDが取得できた場合
                if (transmitter[i].Status.IsLogCollectStart)
                {
                    //想定外で来てしまったイベント時刻条件を回避
                    if (transmitter[i].LogData.IsLogSave)
                    {
                        // An event that arrives for an already saved block is only logged; the
                        // condition below then skips it.
                        m_debug.DebugLog("収録データ収集","イベント時刻が更新されているが、収録データ取得していない");
                        commdtcpip.DebugText("\r\n送信器ID：" + transmitter[i].ID.ToString("X") + "：IsCollect = "
                                                               + transmitter[i].LogData.IsCollect.ToString() + "/IsLogSave = "
                                                               + transmitter[i].LogData.IsLogSave.ToString() + "\r\n");
                    }

                    // A block is read only when all of these hold: an event has arrived, the
                    // transmitter is in this run, its previous block is not yet saved, and records
                    // remain.
                    if (transmitter[i].Status.IsLogCollectStart
                        && transmitter[i].LogData.IsCollect
                        && !transmitter[i].LogData.IsLogSave
                        && transmitter[i].LogData.TotalNum > 0)
                    {
                        //データ収集開始処理
                        transmitter[i].Status.IsLogCollectStart = false;
                        // IsLogTimeout chooses between reading the block and the retry bookkeeping
                        // in the else branch.
                        if (!transmitter[i].Status.IsLogTimeout)
                        {
                            //PC内クリア
                            BufferData.LogData data = transmitter[i].LogData;
                            // The working LogData is reset before the read, so the channel data,
                            // record count and record dates from the previous block are not mixed
                            // into this one.
                            data.ChNum = 0;
                            data.ID = 0;
                            data.DataNum = 0;
                            data.LogRecordDate.Clear();         //次の区間ではリストをクリアしなければならない
                            CHData[] tempch = new CHData[2]{new CHData(), new CHData()}; 
                            data.SetChs(tempch);
                            data.IsLogIDMiss = false;                       

                            // templog receives the header values of the block just read;
                            // LogDataAnalysis compares them with data to detect ID mismatches.
                            BufferData.LogData templog = new BufferData.LogData();
                            LogDataDb logdb = new LogDataDb();

                            // Filled by LogDataReadProcess through ref and passed on to
                            // LogDataAnalysis.
                            string NowIds = "";

                            // Reads the block for this transmitter ID into the transmitter's
                            // LogData and templog.
                            strRet = commdtcpip.LogDataReadProcess(transmitter[i].LogData,
                                                                   templog,
                                                                   transmitter[i].ID,
                                                                   ref NowIds);
                            // On a read error, TimeOut runs the retry or give-up bookkeeping, but
                            // the read error text is returned instead of TimeOut's result.
                            if (strRet != string.Empty)
                            {
                                TimeOut(receiver, transmitter[i]);
                                return strRet;
                            }

                            //温調器パラ取得
                            ComData comdata = new ComData();

                            //4.06.1  ここの温調器取得に時間がかかるため、MDKがバジーと判定されるのを回避するため
                            //        この関数を使用する。ここは呼び出さないとMD情報が取得できない
                            List<TransmitterInfo[]> status = new List<TransmitterInfo[]>();
                            // Fetches the status of this one transmitter into the status list,
                            // which the tree update below consumes.
                            strRet = comdata.ComStatusLANOne(commdtcpip, transmitter[i].TerminalNo, transmitter[i], ownerform, status);
                            if (strRet != string.Empty)
                            {
                                TimeOut(receiver, transmitter[i]);
                                return strRet;
                            }

                            //モニタ⇒ツリーへ流し込む
                            ExTreeNode retnode;
                            // The node is looked up per transmitter and refreshed with the status
                            // just fetched.
                            retnode = ownerform.TransmitterNodeSearch(transmitter[i]);
                            ownerform.UpdateTransmitterInfoOne(retnode, status);

                            //モニタ情報取得
                            strRet = commdtcpip.MonitoringData(transmitter[i].TerminalNo, transmitter[i].ID, transmitter[i].Monitor);
                            if (strRet != string.Empty)
                            {
                                TimeOut(receiver, transmitter[i]);
                                return strRet;
                            }

                            ownerform.UpdateItiran(false);

                            //収録データ収集処理&登録
                            LogDataAnalysis(commdtcpip, data, templog, transmitter[i].ID, pc, NowIds, ownerform);

                            // The event time update is queued for every block read, even when the
                            // ID check fails.
                            m_dbthread.UpdateLogEventTimeThread(receiver);
                            // A block is saved only when LogDataAnalysis found no ID mismatch.
                            // IsLogSave is set before queuing, so later events are rejected by the
                            // check above until LogDataAutoReadLAN clears it.
                            if (!transmitter[i].LogData.IsLogIDMiss)
                            {
                                transmitter[i].LogData.IsLogSave = true;
                                m_dbthread.LogDataSaveThread(transmitter[i], pc);
                            }

                            // The event is raised for every block read on this path, including
                            // blocks rejected for an ID mismatch.
                            LogCollectEventArgs args = new LogCollectEventArgs();
                            args.transmitter = transmitter[i];
                            OnLogDataCollectEnd(args);
                        }
                        else      //タイムアウト時はリトライ処理を実行
                        {
                            //失敗したらログデータ最終更新
                            LogDataDb logdb = new LogDataDb();
                            // On this path the event time is updated directly through LogDataDb
                            // instead of being queued on m_dbthread.
                            logdb.UpdateLogEventTime(receiver);

                            //温調器パラ取得
                            ComData comdata = new ComData();

                            //4.06.1  ここの温調器取得に時間がかかるため、MDKがバジーと判定されるのを回避するため
                            //        この関数を使用する。ここは呼び出さないとMD情報が取得できない
                            List<TransmitterInfo[]> status = new List<TransmitterInfo[]>();
                            strRet = comdata.ComStatusLANOne(commdtcpip, transmitter[i].TerminalNo, transmitter[i], ownerform, status);
                            if (strRet != string.Empty)
                            {
                                // If the status fetch fails, its error is returned and TimeOut is
                                // not called, so Retry and the trigger count are left unchanged.
                                return strRet;      //ここはタイムアウト
                            }
                            
                            //モニタ⇒ツリーへ流し込む
                            ExTreeNode retnode;
                            retnode = ownerform.TransmitterNodeSearch(transmitter[i]);
                            ownerform.UpdateTransmitterInfoOne(retnode, status);

                            // Returns either "リトライ" or an empty string; this path always ends the
                            // scan after the first timed-out transmitter.
                            return TimeOut(receiver, transmitter[i]);   //ここでリトライ処理が実行される
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// タイムアウト時処理関数
        /// </summary>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        string TimeOut(ReceiverData receiver, TransmitterData transmitter)
        {
            // Writes one entry to LogCollect.txt showing the time, the transmitter and the retries
            // left before they are decremented.
            string strRet = string.Empty;
            strRet += "[収録データタイムアウト時刻：" + System.DateTime.Now.ToString() + "]\r\n";
            strRet += "送信器ID：" + transmitter.ID.ToString("X") + "\r\n";
            strRet += "収録データ収集タイムアウト\r\n";
            strRet += "残りリトライ回数：" + transmitter.LogData.Retry.ToString() + "回\r\n";
            clsLogFile logFile = new clsLogFile();
            logFile.FiletWrite(@"/LogCollect.txt", strRet);

            //リトライ回数チェック
            if (transmitter.LogData.Retry > 0)
            {
                //リトライ回数減算
                transmitter.LogData.Retry--;

                //トリガー送信数減算
                receiver.LogTriggerCnt--;

                //トリガー送出可能データ状態に遷移
                transmitter.Status.IsLogTrigger = false;    //収録トリガ未送信状態

                // With retries left, Retry and the receiver's trigger count each drop by one, and
                // clearing IsLogTrigger lets the loop grant a slot again. Example: Retry 3 becomes
                // 2 and "リトライ" is returned.
                return "リトライ";
            }
                
            //リトライ回数０以下
            else
            {
                // With no retries left, a failure on the very first block is recorded as Failure,
                // and a failure on any later block as Deficit.
                if (transmitter.LogData.IsFirstData)
                {
                    transmitter.LogData.LogStatus = BufferData.LogData.LogStatusIndex.Failure;      //終了区間エラー収集済み
                }
                else
                {
                    transmitter.LogData.LogStatus = BufferData.LogData.LogStatusIndex.Deficit;      //終了区間エラー収集済み
                }

                // TotalNum 0 together with IsLogEnd makes the loop count this transmitter as
                // finished on its next pass. An empty string is returned, the same value as
                // success.
                transmitter.Status.IsLogTrigger = false;
                transmitter.LogData.TotalNum = 0;
                transmitter.Status.IsLogEnd = true;

                return string.Empty;
            }
        }

        /// <summary>
        /// IDエラー時処理関数
        /// </summary>
        /// <param name="log"></param>
        /// <param name="templog"></param>
        void IDdiff(ComMDTCPIP commdtcp, BufferData.LogData log, BufferData.LogData templog, int id, string ids, frmMenu ownerform)
        {
            // Exceptions are logged and swallowed, so LogDataAnalysis continues with whatever
            // state was set before the exception.
            try
            {
                 
                string startDate = string.Empty;
                if (log.IsData00)
                {
                    startDate += @"「先頭データ」";
                }
                else
                {
                    startDate += log.StartDate.ToString();
                }

                //計測データにIDがない場合
                log.IsLogIDMiss = true;
                // Zeroing the block's count and gap position makes LogDataAnalysis treat the block
                // as empty. If no retries remain, that removes all remaining records for this
                // transmitter.
                templog.DataNum = 0;
                templog.LossStartNum = 0;

                // Retry is decremented first. Example: Retry 1 becomes 0, so LogDataAnalysis does
                // not return early and finishes the transmitter; with Retry 0 on a later block,
                // only IsEnableDeficit is set.
                if (log.Retry <= 0)
                {
                    //リトライ回数０以下の場合、部分データがなくても十分なデータがあれば正常終了
                    if (log.IsFirstData)
                    {
                        log.LogStatus = BufferData.LogData.LogStatusIndex.Failure;//終了区間エラーが上限異常発生
                    }
                    else
                    {
                        log.IsEnableDeficit = true;
                    }
                }
                else
                {
                    //リトライ回数減算
                    log.Retry--;
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the debug log only; the caller receives no error.
                m_debug.DebugLog("IDdiff",ex);
            }
        }

        /// <summary>
        /// ユニークIDエラー時処理関数
        /// </summary>
        /// <param name="log"></param>
        /// <param name="templog"></param>
        void UniqueIDdiff(ComMDTCPIP commdtcp, BufferData.LogData log, BufferData.LogData templog, int id, frmMenu ownerform)
        {
            // Handles a buffer unique-ID mismatch with the same state changes and retry rules as
            // IDdiff.
            string startDate = string.Empty;
            try
            {
                if (log.IsData00)
                {
                    startDate += @"「先頭データ」";
                }
                else
                {
                    startDate += log.StartDate.ToString();
                }


                //計測データにIDがない場合
                log.IsLogIDMiss = true;
                // As in IDdiff, an empty block makes LogDataAnalysis drop the remaining count once
                // retries are used up.
                templog.DataNum = 0;
                templog.LossStartNum = 0;

                if (log.Retry <= 0)
                {

                    //リトライ回数０以下の場合、部分データがなくても十分なデータがあれば正常終了
                    if (log.IsFirstData)
                    {
                        log.LogStatus = BufferData.LogData.LogStatusIndex.Failure;  //終了区間エラーが上限異常発生
                    }
                    else
                    {
                        log.IsEnableDeficit = true;
                    }
                }
                else
                {
                    //リトライ回数減算
                    log.Retry--;
                }
            }
            catch (Exception ex)
            {
                // Swallowed after logging, as in IDdiff.
                m_debug.DebugLog("UniqueIDdiff",ex);
            }
        }


        /// <summary>
        /// 収録データ解析関数
        /// </summary>
        /// <param name="log"></param>
        /// <param name="templog"></param>
        /// <param name="id"></param>
        void LogDataAnalysis(ComMDTCPIP commdtcp, BufferData.LogData log, BufferData.LogData templog, int id, PCData pc, string idds, frmMenu ownerform)
        {
            // A unique-ID mismatch, or a value over 100, takes priority; the transmitter ID is
            // compared only when the unique IDs agree.
            if (log.BufferUniqueID != templog.BufferUniqueID || templog.BufferUniqueID > 100)
            {
                UniqueIDdiff(commdtcp, log, templog, id, ownerform);
            }
            else
            {
                if (templog.ID != id)
                {
                    IDdiff(commdtcp, log, templog, id, idds, ownerform);
                }
            }

            // On a mismatch with retries left, the method returns before changing StartDate,
            // TotalNum or the first-block flags, so the next trigger asks for the same block.
            // Example: Retry 3 becomes 2 in IDdiff, so this returns.
            if((log.IsLogIDMiss) && (log.Retry > 0))
            {
                return; //リトライ区間
            }
            
            //通常データ取得完了
            
            if (!log.IsLogIDMiss)
            {
                // Deficit is sticky: once set, a later good block does not turn it back into
                // Success.
                if (log.IsEnableDeficit)
                {
                    log.LogStatus = BufferData.LogData.LogStatusIndex.Deficit;
                }
                else if (log.LogStatus != BufferData.LogData.LogStatusIndex.Deficit)
                {
                    log.LogStatus = BufferData.LogData.LogStatusIndex.Success;  //終了区間正常
                }
            }
            
            //--------------------------------
            // 取得済みデータ数と取得残数の計算
            if (templog.DataNum > 0)
            {
                //途中区間
                int nowCount = 0;
                // A block under 2000 records is treated as the last one and clears everything
                // still pending. Example: TotalNum 16000 and a 500-record block sets TotalNum to 0
                // and lowers LogTotalCount by 16000. A full 2000-record block lowers both by Num.
                if (templog.DataNum < 2000)
                {
                    nowCount = log.TotalNum;
                    log.TotalNum = 0;
                }
                else
                {
                    nowCount = log.Num;
                    log.TotalNum -= nowCount;
                }
                LogTotalCount -= nowCount;
            }
            else
            {
                // An empty block, including one zeroed by an ID mismatch, removes all of this
                // transmitter's remaining records from the totals.
                LogTotalCount -= log.TotalNum;
                log.TotalNum = 0;
            }

            string strLog = string.Empty;
            strLog += "[収録データ収集時刻：" + System.DateTime.Now.ToString() + "]\r\n";
            strLog += "送信器ID：" + log.ID.ToString("X") + "\r\n";
            strLog += "計測データ数：" + log.DataNum.ToString() + "\r\n";

            // The period logged runs from the first to the last entry of LogRecordDate; it is
            // omitted when the block recorded no dates.
            if (log.LogRecordDate.Count > 0)
            {
                strLog += "収集データ期間：";
                strLog += Convert.ToDateTime(log.LogRecordDate[0]).ToString("yyyy/MM/dd HH:mm:ss") + " ～ ";
                strLog += Convert.ToDateTime(log.LogRecordDate[log.LogRecordDate.Count - 1]).ToString("yyyy/MM/dd HH:mm:ss") + "\r\n";
            }            
            clsLogFile logfile = new clsLogFile();
            logfile.FiletWrite(@"/LogCollect.txt", strLog);

            TimeSpan ts = new TimeSpan();

            // A positive LossStartNum marks a gap inside the block, so the transmitter is marked
            // deficient whether or not retries remain.
            if (templog.LossStartNum > 0)
            {
                //LossStartNum(欠け位置)でどの時点の日時を指定すればよいか特定できる

                //区間の一部指定
                if (!log.IsEnableDeficit)
                {
                    log.IsEnableDeficit = true;
                }

                if (log.Retry > 0)
                {
                    // With retries left, StartDate moves only to the first missing record.
                    // Example: LossStartNum 101 at a 60-second sampling interval gives 100 × 60 =
                    // 6000 s, so the next request starts 100 minutes later, at the gap.
                    int ts1440orless = templog.LossStartNum - 1;
                    ts = new TimeSpan(0, 0, Convert.ToInt32(ts1440orless * (log.Sampling.TotalSec)));       //-1

                }
                else
                {
                    // With no retries left, the gap is skipped and StartDate advances past the
                    // whole request, as for a gap-free block.
                    ts = new TimeSpan(0, 0, Convert.ToInt32(log.Num * (log.Sampling.TotalSec)));       //+1
                }
            }
            else
            {
                // Advances past the whole request. Example: Num 2000 at a 60-second interval gives
                // 120000 s, so the next block starts 2000 samples later.
                ts = new TimeSpan(0, 0, Convert.ToInt32(log.Num * (log.Sampling.TotalSec)));       //+1

            }

            log.StartDate = log.StartDate.Add(ts);

            if (log.TotalNum > 0)
            {
                if (log.StartDate > System.DateTime.Now)
                {
                    log.StartDate = log.StartDate;
                }
            }

            // After the first analysed block, later timeouts count as Deficit rather than Failure
            // in TimeOut and IDdiff.
            if (log.IsFirstData)
            {
                log.IsFirstData = false;
            }

            // Clearing IsData00 makes later triggers use StartDate instead of requesting the first
            // records.
            if (log.IsData00)
            {
                log.IsData00 = false;
            }
        }

        /// <summary>
        /// 収録データ収集自動取得関数(LAN)
        /// </summary>
        /// <param name="receivers"></param>
        /// <param name="transmitter"></param>
        /// <param name="owner"></param>
        /// <param name="statuslabel"></param>
        /// <param name="tree"></param>
        /// <param name="pc"></param>
        /// <returns></returns>
        public void LogDataAutoReadLAN(ReceiverData[] receivers,
                                       TransmitterData[] transmitter,
                                       frmMenu owner,
                                       ToolStripLabel statuslabel,
                                       RoutingTree tree,
                                       PCData pc,
                                       UserData user,
                                       bool autologcollect)
        {
            //---------------------------------------------
            //測定データ収集処理
            
            //計測データ総数を求める
            LogTotalCount = 0;
            // Collects only terminal transmitters; these form the list whose length decides when
            // the loop ends.
            ArrayList templogtran = new ArrayList();
            for (int i = 0; i < transmitter.Length; i++)
            {
                if (transmitter[i].Terminal)
                {
                    // Each terminal starts with 16000 pending records and fresh flags. Example:
                    // three terminals give a LogTotalCount of 48000.
                    transmitter[i].LogData.TotalNum = 16000;
                    transmitter[i].Status.IsLogTrigger = false;
                    transmitter[i].Status.IsLogEnd = false;
                    transmitter[i].Status.LogStep = 0;
                    transmitter[i].LogData.IsCollect = true;
                    transmitter[i].LogData.IsLogSave = false;
                    templogtran.Add(transmitter[i]);
                    LogTotalCount += 16000;
                }
                else
                {
                    // Non-terminals are excluded; the loop acts only on transmitters with
                    // IsCollect set.
                    transmitter[i].LogData.IsCollect = false;
                }
            }

            TransmitterData[] logtransmitter =
                (TransmitterData[])templogtran.ToArray(typeof(TransmitterData));

            // The default DateTime is passed as the start date; LogDataReadInit's automatic branch
            // does not use it.
            DateTime startdate = new DateTime();
            
            //リピート周期のときは動作履歴を登録しない
            if (pc.LogCycle != "リピート")
            {
                // "リピート" runs write no start record and, below, no end record either.
                m_dbthread.OperationHistoryThread(
                        "自動動作",
                        string.Empty,
                        "収録データ収集",
                        "収録データ自動収集開始",
                        string.Empty,
                        string.Empty);
            }

            string idsRet = string.Empty;

            // This progress bar is created here and placed on no form, so the maximum set on it is
            // not shown.
            ProgressBar _prog = new ProgressBar();
            Label _lbl = new Label();

            // logform is passed as null, which is allowed only because the loop reads logform
            // solely when autologcollect is false, and this call always passes true.
            idsRet = LogDataReadStartLAN(receivers,
                                         logtransmitter,
                                         startdate,
                                         _prog,
                                         owner,
                                         null,
                                         statuslabel,
                                         tree,
                                         pc,
                                         user,
                                         true);  //強制収集モード

            if (pc.LogCycle != "リピート")
            {
                // An empty result is recorded as a normal end. "キャンセル" is recorded as cancelled;
                // any other text is recorded as timed out, together with the list of transmitters
                // still waiting.
                if (idsRet == string.Empty)
                {
                    m_dbthread.OperationHistoryThread(
                            "自動動作",
                            string.Empty,
                            "収録データ収集",
                            "収録データ自動収集終了",
                            string.Empty,
                            string.Empty);
                }
                else if (idsRet == "キャンセル")
                {
                    m_dbthread.OperationHistoryThread(
                            "自動動作",
                            string.Empty,
                            "収録データ収集",
                            "収録データ自動収集" + idsRet,
                            string.Empty,
                            string.Empty);
                }
                else
                {
                    m_dbthread.OperationHistoryThread(
                            "自動動作",
                            string.Empty,
                            "収録データ収集",
                            "収録データ自動収集" + idsRet,
                            string.Empty,
                            "[タイムアウトした送信器]" + m_logtrigger);
                }
            }
        }

        /// <summary>
        /// 収録データ収集開始関数(LAN)
        /// </summary>
        /// <param name="receivers"></param>
        /// <param name="logtransmitter"></param>
        /// <param name="startdate"></param>
        /// <param name="_prog"></param>
        /// <param name="ownerform"></param>
        /// <param name="logform"></param>
        /// <returns></returns>
        public string LogDataReadStartLAN(ReceiverData[] receivers,
                                          TransmitterData[] logtransmitter,
                                          DateTime startdate,
                                          ProgressBar _prog,
                                          frmMenu ownerform,
                                          frmDataRead logform,
                                          ToolStripLabel statuslabel,
                                          RoutingTree tree,
                                          PCData pc,
                                          UserData user,
                                          bool autologcollect)
        {
            // Counts transmitters that are finished. The loop ends when the count reaches
            // logtransmitter.Length, so it only ends if every listed transmitter is finished.
            int endCnt = 0;
            int timeoutTime = 0;

            //プログレスバー設定
            ownerform.BeginInvoke(new MethodInvoker(() =>
            {
                // The lambda reads LogTotalCount when the UI thread runs it, not when BeginInvoke
                // queues it.
                _prog.Maximum = LogTotalCount;
                _prog.Value = 0;
            }));
            
            //中継器開始処理
            for (int i = 0; i < receivers.Length; i++)
            {
                // All transmitters of every receiver are initialised here, including those not in
                // logtransmitter.
                var transmitter = receivers[i].Transmitter;

                //収録データトリガ送出した数
                receivers[i].LogTriggerCnt = 0;
                // The per-receiver count of outstanding triggers starts at 0, and the loop
                // compares it with pc.LogTriggerNum.
                receivers[i].p_TotalStatus.IsLogCollectStart = false;
                
                //送信器分ループし初期化
                LogDataReadInit(receivers[i], transmitter, startdate, statuslabel, autologcollect, pc.DataReadRetry);
            }

            //手動で且つ形状表示のとき
            if (!autologcollect && logform.Visible)
            {
                // In manual mode with the data-read form visible, the status label and the form
                // show that collection has started.
                ownerform.BeginInvoke(new MethodInvoker(() =>
                {
                    statuslabel.Text = "収録データ収集中";
                }));
                logform.ComStatus(frmDataRead.DataReadStatus.DATAREADSTART);
            }
            
            string strResult = string.Empty;

            // The trigger list is cleared so that only transmitters pending in this run are
            // reported.
            m_logsw.Reset();
            m_logsw.Start();
            m_logtrigger = string.Empty;         
            
            try
            { 
                while (true)
                {
                    bool bStop = false;
                    // Whole seconds since the last reset or trigger; 3600 means one hour.
                    int _logtime = (int)(m_logsw.ElapsedMilliseconds / 1000);
                    if (autologcollect)
                    {
                        bStop = m_logstop;
                    }
                    //--------------------------------------
                    //キャンセル、中断、タイムアウト処理
                    if ((m_logcancel) || bStop || _logtime > 3600)
                    {
                        m_logsw.Stop();

                        // Over one hour gives "タイムアウト". Otherwise the loop was cancelled or
                        // stopped, which gives "キャンセル".
                        if (_logtime > 3600)
                        {
                            //強制終了
                            strResult = "タイムアウト";
                        }
                        else
                        {
                            //外部要因による終了
                            strResult = "キャンセル";
                        }

                        ownerform.BeginInvoke(new MethodInvoker(() =>
                        {
                            statuslabel.Text = string.Empty;
                        })); 

                        // Connected receivers are flagged as cancelled, and every transmitter is
                        // taken out of collection with its status reset to Default.
                        for (int i = 0; i < receivers.Length; i++)
                        {
                            //接続中の中継器にキャンセル識を立てとく
                            if (receivers[i].IsConn)
                            {
                                receivers[i].IsLogCancel = true;
                            }

                            var transmitter = receivers[i].Transmitter;
                            for (int j = 0; j < transmitter.Length; j++)
                            {
                                //データ収集失敗
                                transmitter[j].LogData.IsCollect = false;
                                transmitter[j].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Default;
                                // Transmitters that were triggered but not yet answered are listed
                                // with their trigger times for the history record.
                                if (transmitter[j].Status.IsLogTrigger)
                                {
                                    m_logtrigger += "\r\n送信器ID:" + transmitter[j].ID.ToString("X")
                                                    + "\r\n要求開始日時:" + transmitter[j].LogData.TriggertDate.ToString();
                                }
                            }
                        }
                        
                        // FTP sending and the data-read and CSV refreshes also run on this
                        // early-exit path before the result is returned.
                        if (pc.IsFTP)
                        {
                            ownerform.FTPLogDataSend(logtransmitter);
                        }

                        ownerform.UpdateDataRead(false);

                        ownerform.UpdateCSV(false);

                        return strResult;
                    }

                    //--------------------------------------
                    //トリガ送受信処理
                    for (int i = 0; i < receivers.Length; i++)
                    {
                        var transmitter = receivers[i].Transmitter;
                        // Only connected receivers get end handling and new trigger slots;
                        // disconnected ones go to the else branch.
                        if (receivers[i].IsConn)
                        {
                            for (int j = 0; j < transmitter.Length; j++)
                            {
                                //収集中のもののみ
                                if (transmitter[j].LogData.IsCollect)
                                {
                                    //処理終了確認
                                    if (transmitter[j].Status.IsLogEnd)
                                    {
                                        // IsLogEnd is consumed once for each finished block, which
                                        // frees the receiver's trigger slot.
                                        transmitter[j].Status.IsLogEnd = false;

                                        //プログレス表示
                                        if (!autologcollect)
                                        {
                                            // The count is copied so the UI thread shows the value
                                            // from this moment. Example: a maximum of 48000 with
                                            // 46000 remaining shows 2000.
                                            int _count = LogTotalCount;
                                            ownerform.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                _prog.Value = _prog.Maximum - _count;
                                            }));
                                        }

                                        //トリガ待ち送信数をデクリメント
                                        receivers[i].LogTriggerCnt--;

                                        //残り０件になったら
                                        if (( transmitter[j].LogData.TotalNum == 0 )
                                            && ! transmitter[j].LogData.IsTotalEnd)
                                        {
                                            //終了区間の間違い送信防止
                                            transmitter[j].LogData.IsTotalEnd = true;
                                            //タイムアウト待ち時間
                                            timeoutTime += transmitter[j].LogData.TimeOut;

                                            //正常終了したがデータが歯抜けだった場合
                                            if (transmitter[j].LogData.IsEnableDeficit) {
                                                // A transmitter that finished but had gaps ends as
                                                // Deficit, even if its last block succeeded.
                                                transmitter[j].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Deficit;      //全部収集したけど歯抜けあり
                                            }

                                            // Updates this transmitter's row, identified by
                                            // TerminalNo minus one, on the data-read form.
                                            if (!autologcollect && logform.Visible)
                                            {
                                                //個々の送信器の収録データ収集ステータスを更新する
                                                logform.UpdateStatus(transmitter[j].LogData.TerminalNo - 1, transmitter[j]);
                                            }
                                            // The IsTotalEnd guard makes sure each transmitter
                                            // adds to endCnt only once.
                                            endCnt++;
                                        }
                                    }

                                    //---------------------------
                                    //トリガ送信処理
                                    if (!transmitter[j].Status.IsLogTrigger
                                        && !transmitter[j].Status.IsLogTriggerStart
                                        && !transmitter[j].LogData.IsTotalEnd)
                                    {
                                        //上限より数が少なく、終了区間が未実行だったら
                                        if (receivers[i].LogTriggerCnt < pc.LogTriggerNum)
                                        {
                                            // A slot is granted only while the receiver's
                                            // outstanding triggers are below pc.LogTriggerNum.
                                            // Example: with a limit of 4, a fifth transmitter
                                            // waits for a later pass.
                                            receivers[i].LogTriggerCnt++;
                                            transmitter[j].Status.IsLogTriggerStart = true;

                                            // The status becomes Com for the duration of the
                                            // request.
                                            transmitter[j].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Com;
                                            // Each request is capped at 2000 records. Example:
                                            // TotalNum 16000 requests 2000; TotalNum 500 requests
                                            // 500.
                                            if (transmitter[j].LogData.TotalNum > 2000)
                                            {
                                                transmitter[j].LogData.Num = 2000;
                                            }
                                            else
                                            {
                                                transmitter[j].LogData.Num = transmitter[j].LogData.TotalNum;
                                            }      
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For a receiver that does not respond, each listed transmitter with
                            // records left is finished at once as Deficit and counted, so the loop
                            // can still end.
                            receivers[i].LogTriggerCnt = 0;

                            //中継器から応答がなかったとき
                            //収集データ収集数を0にして終了するように
                            try
                            {
                                for (int j = 0; j < logtransmitter.Length; j++)
                                {
                                    int _ReceiverNo = logtransmitter[j].ReceiverNo;
                                    if ((receivers[i].ReceiverNo == _ReceiverNo) && (logtransmitter[j].LogData.TotalNum > 0))
                                    {
                                        logtransmitter[j].LogData.TotalNum = 0;
                                        logtransmitter[j].Status.IsLogEnd = true;
                                        logtransmitter[j].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Deficit;
                                        logtransmitter[j].LogData.IsTotalEnd = true;
                                        endCnt++;
                                    }
                                }
                            }
                            catch(Exception ex)
                            {
                                // Exceptions from this cleanup are logged and swallowed, and the
                                // loop continues.
                                m_debug.DebugLog("LogDataReadStartLAN 1",ex);
                            }
                        }
                    }

                    //--------------------------------------
                    //終了か判定
                    if (endCnt >= logtransmitter.Length)
                    {
                        // Every listed transmitter is finished, so the loop ends with strResult
                        // still empty.
                        m_logsw.Stop(); 
                        break;
                    }
                    // The short sleep keeps the loop from spinning, and DoEvents processes pending
                    // window messages on the calling thread between passes.
                    Thread.Sleep(10);   
                    Application.DoEvents();
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop and falls through to the normal wrap-up, so the
                // result stays empty.
                m_debug.DebugLog("LogDataReadStartLAN 2",e);
            }

            if (pc.IsFTP)
            {
                try
                {
                    // An FTP failure is logged and does not change the result.
                    ownerform.FTPLogDataSend(logtransmitter);
                }
                catch(Exception ex)
                {
                    m_debug.DebugLog("FTPLogDataSend", ex);
                }
            }

            ownerform.UpdateDataRead(false);

            ownerform.UpdateCSV(false);

            ownerform.BeginInvoke(new MethodInvoker(() =>
            {
                statuslabel.Text = string.Empty;
            })); 

            // After any run that leaves the loop, every transmitter is taken out of collection and
            // reset to Default.
            for (int i = 0; i < receivers.Length; i++)
            {
                var transmitter = receivers[i].Transmitter;
                for (int j = 0; j < transmitter.Length; j++)
                {
                    transmitter[j].LogData.IsCollect = false;

                    //収録状態を初期化
                    transmitter[j].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Default;
                }
            }

            return strResult;
        }

        /// <summary>
        /// 収録データ初期化関数
        /// </summary>
        /// <param name="logtransmitter"></param>
        /// <param name="startdate"></param>
        /// <param name="autologcollect"></param>
        /// <param name="retry"></param>
        void LogDataReadInit(ReceiverData receiver, TransmitterData[] logtransmitter, DateTime startdate, ToolStripLabel statuslabel, bool autologcollect, int retry)
        {
            // m_logcancel is cleared inside this loop, so it is cleared only when at least one
            // transmitter is initialised.
            for (int i = 0; i < logtransmitter.Length; i++)
            {
                //-----------------------------
                //手動の場合、ユーザー設定のリトライ回数と開始日時を代入する
                if (!autologcollect)
                {
                    // Manual runs use the user's retry count and start date; IsData00 transmitters
                    // get a default DateTime so that the first records are requested.
                    logtransmitter[i].LogData.Retry = retry;

                    //開始日時を変更するかどうか
                    if (!logtransmitter[i].LogData.IsData00)
                    {
                        logtransmitter[i].LogData.StartDate = startdate;
                    }
                    //IsData00が設定されてたら開始日を空欄にして送れば先頭を取れる
                    else
                    {
                        logtransmitter[i].LogData.StartDate = new DateTime();
                    }
                }
                //自動の場合
                else if(autologcollect)
                {
                    //ここでリトライ回数をセット
                    logtransmitter[i].LogData.Retry = 3;

                    //前回の終了時刻を回収日時とする
                    DateTime dt;
                    // The default DateTime serves as the "not set" value for LastDate and
                    // LossStartDate.
                    dt = new DateTime();
                    // Resuming is possible only when a last date and a nonzero sampling interval
                    // exist; otherwise collection starts from the first record.
                    if( ( dt.CompareTo(logtransmitter[i].LogData.LastDate) != 0 )
                     && (logtransmitter[i].LogData.LastSampling.TotalSec != 0))
                    {
                        // An earlier gap takes priority: collection resumes at LossStartDate.
                        if (dt.CompareTo(logtransmitter[i].LogData.LossStartDate) != 0)
                        {
                            //歯抜け区間が発生しているので歯抜け区間から取得する
                            logtransmitter[i].LogData.IsData00 = false;
                            logtransmitter[i].LogData.StartDate = logtransmitter[i].LogData.LossStartDate;
                        }
                        else if (Convert.ToInt64((System.DateTime.Now - logtransmitter[i].LogData.LastDate).TotalSeconds 
                                / logtransmitter[i].LogData.LastSampling.TotalSec) + 1 > 16000)
                        {
                            //4.10-08 現在時刻から16000区間以上もあったので、先頭から取得
                            logtransmitter[i].LogData.IsData00 = true;
                        }
                        else
                        {
                            //終端(最後正常終了)の次から取得
                            logtransmitter[i].LogData.IsData00 = false;
                            logtransmitter[i].LogData.StartDate = logtransmitter[i].LogData.LastDate;
                        }
                    }
                    else
                    {
                        //4.10-08 終了日時がない＝未取得＝先頭
                        logtransmitter[i].LogData.IsData00 = true;
                    }
                }

                //計測データ収集値初期化
                m_logcancel = false;

                //-----------------------------
                //収録データ収集中の送信器IDの送り先の中継器のバッファエリアを初期化
                if (logtransmitter[i].LogData.IsCollect)
                {
                    // When any transmitter of this receiver is being collected, the receiver's
                    // buffer is flagged to be cleared.
                    receiver.IsLogBufferClear = true;
                }

                //--------------------------------
                //データ関連初期化
                logtransmitter[i].LogData.ChNum = 0;
                // Counters, channel data and record dates from any earlier run are cleared, so
                // nothing carries into the first block.
                logtransmitter[i].LogData.ID		= 0;
                logtransmitter[i].LogData.DataNum		= 0;
		        logtransmitter[i].LogData.IsEnableDeficit = false;          //先頭データ区間で有効データで終わった場合true
		        logtransmitter[i].LogData.LogRecordDate.Clear();            //4.10-16 前回の回収区間のログが残っていたため初期化

                //--------------------------------
                //送信器必要箇所初期化
                logtransmitter[i].Status.IsLogTriggerStart = false;
                logtransmitter[i].LogData.IsTotalEnd = false;
                logtransmitter[i].Status.IsLogEnd = false;
                CHData[] chdata = new CHData[2]{new CHData(), new CHData()};
                logtransmitter[i].LogData.SetChs(chdata);
                logtransmitter[i].Status.LogStep = 0;
                // Every transmitter starts in Com status; the wrap-up in LogDataReadStartLAN
                // resets it to Default.
                logtransmitter[i].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Com;
                logtransmitter[i].LogData.IsLogIDMiss = false;
                // Marks the first block, so a failure before any block succeeds is recorded as
                // Failure.
                logtransmitter[i].LogData.IsFirstData = true;//初回チェック

                // All trigger and event flags start cleared, so the loop's first pass grants the
                // slots.
                logtransmitter[i].Status.IsLogTrigger = false;
                logtransmitter[i].Status.IsLogCollectStart = false;
            }
        }
    }
}

/*
 * Tracks, per receiver and transmitter, whether recorded data is falling behind the sampling
 * schedule. DataLossCheck sets each transmitter's IsLossLogData and IsLossLogDataMail, the loops
 * above it OR these into the receiver's p_TotalStatus, and the receiver's WarningCount and
 * Warningrecount hold pending loss-start and loss-end events until DataLossComLAN sends them and
 * zeroes both. Alongside sit startup work (settings load, first-run defaults or restore from an
 * encrypted backup, each on a worker thread while the UI thread pumps messages), a once-per-day
 * automatic CSV export, a busy-flag handshake for receivers, display formatting of readings, and
 * free-disk-space warnings.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace PrinoFen
{
    public partial class frmMenu : PrinoFen.ctl.BaseForm
    {

        /// <summary>
        /// Clears every loss flag when the loss check is switched off (PC.DataLoss is 0); with any
        /// other setting it does nothing. Each transmitter still flagged gets a history row written
        /// with false, the same value DataLossCheck passes when a loss ends, and bumps its
        /// receiver's Warningrecount so that DataLossComLAN later emits the end event. Always
        /// returns true.
        /// </summary>
        private bool LogDataLossRelease(ReceiverData[] receivers)
        {
            if ((m_data.PC.DataLoss == 0))
            {
                if ((receivers.Length == 0))
                {
                    return true;
                }

                for (int r = 0; r <= receivers.Length - 1; r++)
                {
                    TransmitterData[] terminals = receivers[r].Transmitter;
                    for (int t = 0; t <= terminals.Length - 1; t++)
                    {
                        if (terminals[t].Status.IsLossLogData)
                        {
                            // The mail flag is raised before the loss flag is cleared, so the
                            // change is reported once as an end event; the history row below
                            // records it.
                            terminals[t].Status.IsLossLogDataMail = true;
                            terminals[t].Status.IsLossLogData = false;
                            // A connection is opened for each released transmitter and disposed
                            // right after its insert.
                            using (LogDataDb db = new LogDataDb())
                            {
                                db.InsertDataLossHistory(m_data.PC.TbTrn, System.DateTime.Now, receivers[r], terminals[t], false);
                            }

                            receivers[r].Warningrecount += 1;
                        }
                        else
                        {
                            // Transmitters with no active loss get their mail flag cleared so a
                            // stale one is not sent again.
                            terminals[t].Status.IsLossLogDataMail = false;
                        }

                        // OR-accumulates into the receiver; this method only ever sets
                        // IsWarningFlusing, never clears it.
                        receivers[r].p_TotalStatus.IsWarningFlusing |= terminals[t].Status.IsLossLogDataMail;
                    }

                    // With the check off no receiver can be in loss, so the aggregate is cleared
                    // unconditionally.
                    receivers[r].p_TotalStatus.IsLossLogData = false;
                }
            }

            return true;
        }

        /// <summary>
        /// 全データ取りこぼし判定
        /// </summary>
        /// <param name="terminals">端末データ</param>
        /// <param name="pc">システム親機データ</param>
        /// <returns>正常時True　Exception時False</returns>
        /// <remarks></remarks>
        public bool LogDataLossWarningAll(TransmitterData[] terminals, PCData pc)
        {
            // Has the database helper extract loss information for all given terminals, then
            // re-evaluates every receiver through LogDataLossWarningAlarm; pc goes only to the
            // extract call. The result is always true because LogDataLossWarningAlarm always
            // returns true.
            m_dbthread.LogDataDataLossAllExtractThread(terminals, pc);
            return LogDataLossWarningAlarm();
        }

        /// <summary>
        /// データ取りこぼし判定
        /// </summary>
        /// <param name="_transmitter">端末データ</param>
        /// <param name="pc">システム親機データ</param>
        /// <returns>正常時True　Exception時False</returns>
        /// <remarks></remarks>
        private bool LogDataLossWarning(TransmitterData _transmitter, PCData pc)
        {
            // Single-terminal form of LogDataLossWarningAll: extract for one transmitter, then the
            // same full evaluation over all receivers, which also always returns true.
            m_dbthread.LogDataDataLossExtractThread(_transmitter, pc);
            return LogDataLossWarningAlarm();
        }

        /// <summary>
        /// 取りこぼしデータ
        /// </summary>
        /// <returns>ResultBool</returns>
        /// <remarks></remarks>
        private bool LogDataLossWarningAlarm()
        {
            // Re-evaluates data loss for every receiver in m_data with one LogDataDb for the whole
            // pass. For each transmitter it reads the last recorded date and, when present, the
            // loss information, then picks the date to test: LossStartDate if set, otherwise
            // LastDate, otherwise neither, in which case an open loss is closed. Exceptions are
            // logged and swallowed, the form is repainted on the UI thread and the connection
            // disposed in finally, and the result is always true.
            LogDataDb db = new LogDataDb();
            ReceiverData[] receivers;
            receivers = m_data.Receiver;
            try
            {
                for (int r = 0; r <= receivers.Length - 1; r++)
                {
                    ReceiverData receiver = receivers[r];
                    // The loops below index this array returned by Clone; the aggregates at the
                    // end are stored on receivers[r] itself.
                    TransmitterData[] terminals = (TransmitterData[])receiver.Transmitter.Clone();
                    for (int t = 0; t <= terminals.Length - 1; t++)
                    {
                        db.GetBeforeDate(terminals[t].LogData, m_data.PC);
                        // 記録データの取得が成功したのであればデータ取りこぼし判定
                        if (DateTime.MinValue.CompareTo(terminals[t].LogData.BeforeDate) != 0)
                        {
                            // Loads LossStartDate and LastDate, which the second loop uses to
                            // choose the reference date.
                            db.GetDataLossInfo(terminals[t]);
                        }
                    }

                    // With the check off (DataLoss 0) the method clears this receiver's aggregate
                    // and returns at once, so receivers after the first are not visited;
                    // LogDataLossRelease is the path that clears all of them.
                    if ((m_data.PC.DataLoss == 0))
                    {
                        receivers[r].p_TotalStatus.IsLossLogData = false;
                        return true;
                    }

                    bool isLoss = false;
                    bool isLossMail = false;
                    // default(DateTime) equals DateTime.MinValue and stands for a date that was
                    // never filled in.
                    DateTime emptyDate = default;
                    for (int t = 0; t <= terminals.Length - 1; t++)
                    {
                        // A recorded loss start takes priority over the last data date as the
                        // point from which elapsed samples are counted.
                        if (emptyDate.CompareTo(terminals[t].LogData.LossStartDate) != 0)
                        {
                            terminals[t].Status.IsLossLogData = DataLossCheck(receiver, terminals[t], terminals[t].LogData.LossStartDate);
                        }
                        else if (emptyDate.CompareTo(terminals[t].LogData.LastDate) != 0)
                        {
                            terminals[t].Status.IsLossLogData = DataLossCheck(receiver, terminals[t], terminals[t].LogData.LastDate);
                        }
                        else if (terminals[t].Status.IsLossLogData)
                        {
                            // Neither date is known: an open loss is closed here the same way
                            // DataLossCheck closes one, with a history row written with false and
                            // a Warningrecount increment.
                            terminals[t].Status.IsLossLogDataMail = true;
                            terminals[t].Status.IsLossLogData = false;
                            db.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, receiver, terminals[t], false);
                            receiver.Warningrecount += 1;
                        }
                        else
                        {
                            terminals[t].Status.IsLossLogDataMail = false;
                        }

                        // Any one transmitter in loss puts the receiver in loss; any pending mail
                        // raises the receiver's flashing warning.
                        isLoss |= terminals[t].Status.IsLossLogData;
                        isLossMail |= terminals[t].Status.IsLossLogDataMail;
                    }

                    // IsLossLogData is replaced on each pass, while IsWarningFlusing is only OR-ed
                    // in.
                    receivers[r].p_TotalStatus.IsLossLogData = isLoss;
                    receivers[r].p_TotalStatus.IsWarningFlusing |= isLossMail;
                    terminals = new TransmitterData[0];
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            finally
            {
                // Refresh is queued with BeginInvoke so this method can run off the UI thread; the
                // queued call also works when it is the UI thread.
                BeginInvoke((Delegate)new MethodInvoker(() => Refresh()));
                db.Dispose();
            }

            return true;
        }

        /// <summary>
        /// データ取りこぼしチェック
        /// </summary>
        /// <param name="receiver">受信器データ</param>
        /// <remarks></remarks>
        /// <returns>Bool</returns>
        private bool DataLossCheck(ReceiverData receiver, TransmitterData transmitter, DateTime dt)
        {
            // Decides whether one transmitter is in loss by counting how many sampling intervals
            // lie between PC.BaseTime and dt. It counts as in loss when that number is above 16000
            // minus PC.DataLoss and at most 16000. Example: sampling every 60 s, BaseTime 958,800
            // s after dt, DataLoss 100: 958800 / 60 = 15980, inside 15901..16000, so it returns
            // true. Entering a loss writes a history row with true and bumps AlarmUpdateCnt and
            // WarningCount; leaving one writes false and bumps Warningrecount.
            LogDataDb db = new LogDataDb();
            TimeSpan ts = m_data.PC.BaseTime - dt;
            int intSec = transmitter.LogData.LastSampling.TotalSec;
            // Skipped when the sampling interval is zero (the division below needs it), when dt
            // lies one second or more after BaseTime, or when Terminal is false; all three fall
            // through to the not-in-loss path below.
            if (intSec != 0 && ts.TotalSeconds > -1d && transmitter.Terminal)
            {
                // Convert.ToInt32 rounds to the nearest whole interval, with halves going to the
                // even number: 90 s at 60 s sampling gives 1.5, stored as 2.
                transmitter.Status.LogDataElapsedNum = Convert.ToInt32(ts.TotalSeconds / intSec);
                // With DataLoss 0 the lower bound is 16000 exclusive and the upper bound 16000
                // inclusive, so no count qualifies.
                if (transmitter.Status.LogDataElapsedNum > 16000 - m_data.PC.DataLoss && transmitter.Status.LogDataElapsedNum < 16001)
                {
                    // Only the transition into loss is logged and counted; a transmitter already
                    // in loss just has its mail flag cleared so the start is not sent twice.
                    if (!transmitter.Status.IsLossLogData)
                    {
                        transmitter.Status.IsLossLogDataMail = true;
                        db.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, receiver, transmitter, true);
                        // Keeps the saved counter within 1..32768: 32767 becomes 32768, and the
                        // next call resets 32768 to 0 and saves 1.
                        if (m_data.PC.AlarmUpdateCnt > 32767)
                        {
                            m_data.PC.AlarmUpdateCnt = 0;
                        }

                        m_data.PC.AlarmUpdateCnt += 1;
                        db.UpdateAlarmCount(m_data.PC.AlarmUpdateCnt);
                        // WarningCount is the pending start count that DataLossComLAN consumes and
                        // zeroes.
                        receiver.WarningCount += 1;
                    }
                    else
                    {
                        transmitter.Status.IsLossLogDataMail = false;
                    }

                    return true;
                }
            }

            // Not in loss now: a transmitter that was in loss gets its end recorded here; both
            // callers in this file then store the false result in IsLossLogData, so the end is not
            // recorded again on the next pass.
            if (transmitter.Status.IsLossLogData)
            {
                transmitter.Status.IsLossLogDataMail = true;
                db.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, receiver, transmitter, false);
                receiver.Warningrecount += 1;
            }
            else
            {
                transmitter.Status.IsLossLogDataMail = false;
            }

            return false;
        }

        /// <summary>
        /// データ取りこぼし警報を出力
        /// </summary>
        /// <param name="commdtcp">通信</param>
        /// <param name="receiver">受信器データ</param>
        /// <remarks></remarks>
        /// <returns>ResultString</returns>
        private string DataLossComLAN(ComMDTCPIP commdtcp, ReceiverData receiver)
        {
            // Sends the pending loss events of one receiver: a start signal when WarningCount is
            // positive, an end signal when Warningrecount is positive and the receiver is no
            // longer in loss, then the data-loss notification through m_alarmoutput. A non-empty
            // message from either write is returned at once, leaving both counts untouched so the
            // next call retries; on success, and after a logged exception, the result is an empty
            // string.
            string retMsg = string.Empty;
            try
            {
                if (receiver.WarningCount > 0)
                {
                    retMsg = commdtcp.WarningAbnormalityOutputWrite(true);
                    if (retMsg != string.Empty)
                    {
                        return retMsg;
                    }
                }

                // An end signal is held back while any transmitter of this receiver is still in
                // loss.
                if (receiver.Warningrecount > 0 && receiver.p_TotalStatus.IsLossLogData == false)
                {
                    retMsg = commdtcp.WarningAbnormalityOutputWrite(false);
                    if (retMsg != string.Empty)
                    {
                        return retMsg;
                    }
                }

                if (receiver.WarningCount > 0 || receiver.Warningrecount > 0)
                {
                    // The notification object is given the form's database thread each time before
                    // SendDataLoss runs.
                    m_alarmoutput.DbThread = m_dbthread;
                    m_alarmoutput.SendDataLoss(m_data.PC, receiver, m_frm.Warning, this);
                }

                // Counts are zeroed only after both writes succeeded, so each event is sent once.
                receiver.WarningCount = 0;
                receiver.Warningrecount = 0;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// CSV自動保存
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool CSVAutoSave()
        {
            // Runs the daily automatic CSV export and is meant to be called repeatedly. m_isonecsv
            // arms the export and m_isautocsvstart marks it due: in the minute matching
            // CSVAutoSaveTime an armed export becomes due, and outside that minute it is re-armed,
            // so it fires at most once per matching minute. Example: with 08:30 set, calls at
            // 08:30:00 and 08:30:40 export once, and a call at 08:31 re-arms for the next day.
            // Always returns true.
            var BaseTime = m_data.PC.BaseTime;
            if (BaseTime.Hour == m_data.PC.CSVAutoSaveTime.Hour && BaseTime.Minute == m_data.PC.CSVAutoSaveTime.Minute)
            {
                // 自動保存
                if (m_isonecsv)
                {
                    m_isautocsvstart = true;
                }
            }
            else
            {
                // Re-arming happens once after a run and also drops any due flag left over.
                if (m_isonecsv == false)
                {
                    m_isautocsvstart = false;
                    m_isonecsv = true;
                }
            }

            if (m_isautocsvstart && m_isonecsv)
            {
                // Both flags stay set, so a later call retries the export even after the set
                // minute has passed.
                if (p_IsImport | p_IsExport)
                {
                    // データインポート中／エクスポート中は処理を行わない
                    return true;
                }

                bool blnTerminal = false;
                // blnTerminal ends up true if any transmitter in m_data has IsLogSave set.
                for (int i = 0, loopTo = m_data.Transmitter.Length - 1; i <= loopTo; i++)
                    blnTerminal |= m_data.Transmitter[i].LogData.IsLogSave;
                // CSV出力中は出力しない
                if (blnTerminal)
                {
                    return true;
                }

                // Disarming happens before the data query, so a run that finds no records or no
                // output folder still counts as that day's export.
                m_isautocsvstart = false;
                m_isonecsv = false;

                // CSV自動出力開始
                var terminals = m_data.Transmitter;
                // 端末数が０なら終了
                if ((terminals.Length == 0))
                {
                    return true;
                }

                var pc = m_data.PC;
                // The window ends at dtCSVEnd's time of day on BaseTime's date and starts 24 hours
                // earlier; with dtCSVEnd at 07:00 it covers 07:00 the day before to 07:00 on that
                // date.
                var time = BaseTime.Date + pc.dtCSVEnd.TimeOfDay;
                string sqlTemp = "";
                int cnt = 0;
                DataTable[] dt = LogDataTableAll(m_dbthread, time.AddDays(-1d), time, (TransmitterData[])terminals.Clone(), ref sqlTemp);
                // A null result or tables with no rows leave cnt at 0 and end the run with nothing
                // written.
                if (dt != null)
                {
                    for (int i = 0, loopTo1 = dt.Length - 1; i <= loopTo1; i++)
                        cnt += dt[i].Rows.Count;
                }

                // 記録データレコード数が０なら終了
                if ((cnt == 0))
                {
                    return true;
                }

                // The status text is shown for the duration of the write and cleared by
                // CSVAutoStatus(true) afterwards, even when the output folder does not exist.
                CSVAutoStatus(false);
                if (System.IO.Directory.Exists(pc.CsvAutoPath))
                {
                    m_frm.CsvExport.p_data = m_data;
                    m_frm.CsvExport.p_MenuForm = this;
                    // The file name is the current local time as yyyyMMddHHmmss, not BaseTime, so
                    // exports started in different seconds get different names.
                    string Message = m_frm.CsvExport.WriteCSV(m_data.PC.CsvAutoPath + "/" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv", dt, terminals, pc, false);
                    if ((Message ?? "") != string.Empty)
                    {
                        // A non-empty message from WriteCSV is shown as a warning on the UI thread
                        // through BeginInvoke.
                        BeginInvoke((Delegate)new MethodInvoker(() => m_msg.MessageShowDefault1(null, Message, "自動CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning)));
                    }
                }

                CSVAutoStatus(true);
            }

            return true;
        }

        /// <summary>
        /// CSV自動保存ステータス
        /// </summary>
        /// <param name="enable"></param>
        /// <remarks></remarks>
        private void CSVAutoStatus(bool enable)
        {
            // Marshals to the UI thread with BeginInvoke, so it returns before the label changes;
            // false shows the in-progress text and true clears it.
            BeginInvoke((Delegate)new MethodInvoker(() =>
            {
                {
                    string message = "CSV自動出力中";
                    if (enable)
                    {
                        statuslabel4.Text = string.Empty;
                    }
                    else
                    {
                        statuslabel4.Text = message;
                    }
                }
            }));
        }

        /// <summary>
        /// 常時監視スレッドロックエンター
        /// </summary>
        /// <remarks></remarks>
        public void ThreadingMonitorEnter()
        {
            // Waits up to 80,000 ms for lockObj; the TryEnter result is not checked, so isWatch
            // becomes true and execution continues even when the lock was not obtained.
            System.Threading.Monitor.TryEnter(lockObj, 80000);
            m_counter.isWatch = true;
        }

        /// <summary>
        /// 常時監視スレッドロック解除
        /// </summary>
        /// <remarks></remarks>
        public void ThreadingMonitorExit()
        {
            try
            {
                // Monitor.Exit throws when the calling thread does not hold lockObj, for example
                // after a timed-out TryEnter; that exception is swallowed and isWatch is cleared
                // either way.
                Monitor.Exit(lockObj);
            }
            catch (Exception)
            {
            }
            finally
            {
                m_counter.isWatch = false;
            }
        }

        /// <summary>
        /// 監視スレッド待機
        /// </summary>
        /// <returns>成功可否</returns>
        /// <remarks></remarks>
        public bool ComWait(ReceiverData receiver)
        {
            // Takes a receiver's busy flag by polling. While IsWatch is set it loops every
            // millisecond, pumping UI messages, until the flag clears, IsCancel or
            // m_systemShutdown is raised, or 80,000 ms pass. It returns true only after setting
            // IsWatch itself, and the caller must then release it with ComEnd; a false return
            // leaves the flag as it was. IsCancel is reset on entry and after a cancel so a stale
            // request does not abort the next wait.
            receiver.IsCancel = false;
            var end = DateTime.Now.AddMilliseconds(80000.0d);
            while (receiver.IsWatch)
            {
                if ((receiver.IsCancel || m_systemShutdown))
                {
                    receiver.IsCancel = false;
                    return false;
                }
                // ループを抜ける
                if (DateTime.Now > end)
                {
                    return false;
                }
                // ループを抜ける
                dtUserTimeOut = DateTime.Now;
                // DoEvents keeps the UI thread responsive during the wait and lets its handlers
                // run, including any that raise IsCancel.
                Application.DoEvents();
                Thread.Sleep(1);
            }

            receiver.IsWatch = true; // 監視スレッドを実行中にする
            return true;
        }

        /// <summary>
        /// 監視スレッド終了
        /// </summary>
        /// <remarks></remarks>
        public void ComEnd(ReceiverData receiver)
        {
            // Releases the flag taken by a successful ComWait; called without one, it simply
            // clears IsWatch.
            receiver.IsWatch = false;
        }

        /// <summary>
        /// テーブルチェック
        /// </summary>
        /// <returns>Bool</returns>
        /// <remarks></remarks>
        private bool InitTableCheck()
        {
            // Runs table creation on a background thread and blocks here, pumping messages every
            // 10 ms, until that thread clears IsDBTableCreate. The flag is set before the thread
            // starts so the loop cannot see it false too early. Always returns true.
            LogDataDb db = new LogDataDb();
            db.IsDBTableCreate = true;
            new Thread(db.NewSqlServerDBCreate) { IsBackground = true }.Start();
            while (db.IsDBTableCreate)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            return true;
        }

        /// <summary>
        /// システム設定取得
        /// </summary>
        /// <returns>Bool</returns>
        /// <remarks></remarks>
        private bool InitGetDBData()
        {
            // Writes a startup entry to the operation history, then loads all settings in one call
            // and copies the FTP extract times and the PC, security, group and graphic sets into
            // m_data. PC must be assigned before its DBTimeOut is passed to the database thread.
            // Any exception is logged, shown with its stack trace, and yields false.
            try
            {
                using (LogDataDb db = new LogDataDb())
                {
                    db.InsertOperationHistory("N/A", "N/A", "アプリケーションの起動/終了", "アプリケーションの起動", "");
                    db.GetALLSettingData();
                    m_data.DtFTPOpExtractTime = db.Data.DtFTPOpExtractTime;
                    m_data.DtFTPAlarmExtractTime = db.Data.DtFTPAlarmExtractTime;
                    // システム設定取得
                    m_data.PC = db.Data.PC;
                    m_data.Security = db.Data.Security;
                    m_data.Group = db.Data.Group;
                    m_data.Graphic = db.Data.Graphic;
                    m_dbthread.DBTimeOut = m_data.PC.DBTimeOut;
                }
            }
            catch (Exception exc)
            {
                m_debug.DebugLog("InitGetDBData", exc);
                m_msg.MessageShowDefault1(this, "起動時エラー" + "\r\n" + exc.Message + "\r\n\r\n" + exc.StackTrace, m_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>Bool</returns>
        /// <remarks></remarks>
        private bool InitProcess(frmStartWait _frmstart, STARTMODE startmode, string restorefilepath)
        {
            // Prepares a first run or a restore. A normal start writes defaults through
            // InitWizard, then inserts them with InsertDataBase on a worker thread while this
            // thread pumps messages until IsUpdateStartStop clears. A restore decrypts and
            // restores the chosen backup on a worker thread, then runs the table check. Any other
            // mode, a failed step or an exception returns false; the splash message is updated as
            // each phase begins.
            LogDataDb db = new LogDataDb();
            try
            {
                m_data.PC.IsWizard = true;
                m_data.CreateFolder(m_data.PC);
                switch (startmode)
                {
                    case STARTMODE.Normal:
                        {
                            db.IsMDBExist = false;
                            if (!InitWizard(m_data))
                            {
                                return false; // 初期化失敗
                            }

                            // The database helper is handed m_data after InitWizard replaced its
                            // PC, so the insert works on the defaults.
                            db.Data = m_data;
                            db.IsUpdateStartStop = true;
                            new Thread(db.InsertDataBase) { IsBackground = true }.Start();
                            while (db.IsUpdateStartStop)
                            {
                                Application.DoEvents();
                                Thread.Sleep(10);
                            }

                            _frmstart.p_Message = "アプリケーションソフトを起動しています";
                            break;
                        }

                    case STARTMODE.Restore:
                        {
                            Thread thread = new Thread(SystemRestoreDB);
                            // m_IsRestore is set before Start so the wait loop below cannot see it
                            // false before the worker begins.
                            m_IsRestore = true;
                            thread.Start(restorefilepath);
                            _frmstart.p_Message = "バックアップファイルから復元しています";
                            while (m_IsRestore)
                            {
                                Application.DoEvents();
                                Thread.Sleep(10);
                            }

                            // m_IsRestoreOK is read only after the worker cleared m_IsRestore in
                            // its finally, which happens after the result was set.
                            if (m_IsRestoreOK == false)
                            {
                                MessageBox.Show("選択されたバックアップファイルは復元できません。\r\n" + "他のファイルを選択して下さい。", "バックアップファイルからの復元", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                return false; // 初期化失敗
                            }

                            // Only a successful restore reaches the table check.
                            InitTableCheck();
                            _frmstart.p_Message = "アプリケーションソフトを起動しています";
                            break;
                        }

                    default:
                        {
                            return false;
                        }
                }
            }
            catch (Exception exc)
            {
                m_msg.MessageShowDefault1(this, "起動時エラー" + "\r\n" + exc.Message + "\r\n\r\n" + exc.StackTrace, m_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Worker body for restore. It decrypts the chosen file into a temporary .bak named after
        /// the current time in the settings folder, restores the database from it, and records the
        /// outcome in m_IsRestoreOK. The temporary file is deleted in finally whichever step
        /// failed, and m_IsRestore is cleared last, which releases the wait loop in InitProcess.
        /// The argument is typed object because the method is started through Thread.Start(object).
        /// </summary>
        private void SystemRestoreDB(Object restorefilepath)
        {
            clsCommonKey clscommonkey = new clsCommonKey();
            string backup2 = m_data.PC.DEFAULT_SETTINGPATH + "/" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
            try
            {
                using (LogDataDb db = new LogDataDb())
                {
                    string passDBKeyPath = string.Empty;
                    // The value from LogDataDb.PSS() is passed to DecryptFile as its key argument.
                    passDBKeyPath = LogDataDb.PSS();
                    if (clscommonkey.DecryptFile(restorefilepath.ToString(), backup2, passDBKeyPath) == false)
                    {
                        m_IsRestoreOK = false;
                        return;
                    }

                    if (db.RestoreDB(backup2, 1) == false)
                    {
                        m_IsRestoreOK = false;
                        return;
                    }

                    m_IsRestoreOK = true;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(nameof(SystemRestoreDB), ex);
            }
            finally
            {
                if (System.IO.File.Exists(backup2)) // 変更したファイルが存在する場合は削除
                {
                    var fl = new System.IO.FileInfo(backup2);
                    fl.Delete();
                }

                m_IsRestore = false;
            }
        }

        /// <summary>
        /// ウィザード
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool InitWizard(GlobalData data)
        {
            // Builds a fresh PCData with first-run defaults, carrying over only TransmitterName
            // from the current settings, resets the saved application settings, installs the new
            // PC in data and creates its folders. Any exception returns false, after which
            // InitProcess aborts the start.
            try
            {
                var PC2 = new PCData();
                {
                    var withBlock = PC2;
                    withBlock.LogCycle = "収集無し";
                    withBlock.LogDay = 1;
                    withBlock.LogTime = DateTime.Parse("1900/01/01 00:00:00");
                    withBlock.IsWarningFlush = true;
                    withBlock.IsWarningMail = false;
                    withBlock.ClockSync = true;
                    withBlock.SntpPrimary = "time.nist.gov"; // 1次サーバー
                    withBlock.SntpSecondary = "time.windows.com";
                    withBlock.SmtpServer = string.Empty; // メールサーバー名
                    withBlock.SmtpPort = 25; // ポート番号
                    withBlock.IsPopbeforeSmtp = false; // POP before SMTP
                    withBlock.PopServer = string.Empty;
                    withBlock.PopUserID = string.Empty;
                    withBlock.PopPassword = string.Empty;
                    withBlock.PopPort = 110; // ポート番号
                    withBlock.TransmitterName = data.PC.TransmitterName; // 送信器名称
                    withBlock.dtLogAutoTime = DateTime.Now.AddDays(-1);
                    withBlock.MonitorMail = "送信しない";
                }

                PrinoFen.Properties.Settings.Default.Reset();
                data.PC = PC2;
                data.CreateFolder(data.PC);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// フォームタイトル
        /// </summary>
        /// <remarks></remarks>
        public void Title()
        {
            // Sets the window caption from the fixed title and m_strversion; strservice is empty
            // and adds nothing. Engineering mode appends a suffix and turns the menu and status
            // bars pink; otherwise both go back to the system control colour, so calling it again
            // after a mode change updates the look.
            string strservice = string.Empty;

            m_title = "MD8srアプリケーションソフト Ethernet版";
            Text = m_title + strservice + m_strversion;
            menuStrip1.BackColor = SystemColors.Control;
            statusStrip1.BackColor = SystemColors.Control;
            if (m_data.PC.IsEngineering)
            {
                Text += " エンジニアリングモード";
                menuStrip1.BackColor = Color.Pink;
                statusStrip1.BackColor = Color.Pink;
            }
        }

        /// <summary>
        /// システムスタート
        /// </summary>
        /// <remarks></remarks>
        public void StartSystem()
        {
            // The System.Threading.Timer fires tmrWatchLan_Tick immediately and then every 100 ms
            // on thread-pool threads, so that handler runs off the UI thread and can overlap
            // itself if one tick takes longer than 100 ms.
            TimerCallback tmrcallback = new System.Threading.TimerCallback(tmrWatchLan_Tick);
            m_tmrWatch = new System.Threading.Timer(tmrcallback, null, 0, 100);

            //日報月報自動出力
            m_isautoreport = true;
            WatchReportCreate();
        }

        /// <summary>
        /// システムストップ
        /// </summary>
        /// <remarks></remarks>
        public void StopSystem()
        {
            // Other forms are closed before the timer is disposed; Dispose stops further ticks,
            // but a tick already running may still finish.
            AllFormClose();
            m_tmrWatch.Dispose();
            m_isautoreport = false;
        }

        /// <summary>
        /// パラメータの表示を振り分け
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="dec">少数桁</param>
        /// <param name="unit">単位</param>
        /// <returns>String</returns>
        /// <remarks></remarks>
        public string ParametersChangeAdd(float value, short dec, string unit)
        {
            // Formats a per-day value. Its text with the decimal point removed is compared with
            // 50001, so 5000.1 and 500.01 both become OR. Otherwise dec 1 to 3 picks that many
            // fixed decimals and any other value the general format, and the unit plus ・Day is
            // appended: 12.345 with dec 2 and unit mm gives 12.35mm・Day. Unlike the three-argument
            // ParametersChange, a parse failure here is not caught.
            long target = Convert.ToInt64(value.ToString().Replace(".", ""));
            string strParameters;
            if (target == 50001f)
            {
                strParameters = "OR";
            }
            else
            {
                string strDec;
                switch (dec)
                {
                    case 1:
                        {
                            strDec = "0.0";
                            break;
                        }

                    case 2:
                        {
                            strDec = "0.00";
                            break;
                        }

                    case 3:
                        {
                            strDec = "0.000";
                            break;
                        }

                    default:
                        {
                            strDec = string.Empty;
                            break;
                        }
                }

                strParameters = value.ToString(strDec) + unit + "・Day";
            }

            return strParameters;
        }

        /// <summary>
        /// パラメータの表示を振り分け
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="unit">単位</param>
        /// <returns>String</returns>
        /// <remarks></remarks>
        public string ParametersChange(float value, string unit)
        {
            // Maps a reading to a fixed marker when it rounds to one of the listed integers, and
            // otherwise prints it with its unit. Convert.ToInt32 rounds to nearest with halves to
            // even, so 32767.4 shows ↑↑↑ while 32767.6 rounds to 32768 and prints as 32767.6 plus
            // the unit. 65536 shows *** here, which the three-argument overload does not map.
            int target = Convert.ToInt32(value);
            string strParameters;
            switch (target)
            {
                case 32767:
                    {
                        strParameters = "↑↑↑";
                        break;
                    }

                case 32769:
                    {
                        strParameters = "↓↓↓";
                        break;
                    }

                case 32764:
                case 32765:
                    {
                        strParameters = "ERR";
                        break;
                    }

                case 32766:
                    {
                        strParameters = "ERR";
                        break;
                    }

                case 32771:
                    {
                        strParameters = "---";
                        break;
                    }

                case 32763:
                case 65536:
                    {
                        strParameters = "***";
                        break;
                    }

                default:
                    {
                        // The float's general format is used, so no fixed number of decimals is
                        // applied.
                        strParameters = value.ToString() + unit;
                        break;
                    }
            }

            return strParameters;
        }

        /// <summary>
        /// パラメータの表示を振り分け
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="dec">少数桁</param>
        /// <param name="unit">単位</param>
        /// <returns>String</returns>
        /// <remarks></remarks>
        public string ParametersChange(float value, short dec, string unit)
        {
            // Like the two-argument overload, but the marker lookup uses the value's text with the
            // decimal point removed, so only the digits count: 3276.7 and 327.67 both become 32767
            // and show ↑↑↑, while 3276 stays 3276. Other values get dec fixed decimals (1 to 3,
            // else the general format) and the unit. If the digits do not parse as an int, for
            // example in exponent form, the exception is logged and an empty string is returned.
            string strParameters = string.Empty;
            try
            {
                int target = Convert.ToInt32(value.ToString().Replace(".", ""));
                switch (target)
                {
                    case 32767:
                        {
                            strParameters = "↑↑↑";
                            break;
                        }

                    case 32769:
                        {
                            strParameters = "↓↓↓";
                            break;
                        }

                    case 32764:
                    case 32765:
                        {
                            strParameters = "ERR";
                            break;
                        }

                    case 32766:
                        {
                            strParameters = "ERR";
                            break;
                        }

                    case 32771:
                        {
                            strParameters = "---";
                            break;
                        }

                    case 32763:
                        {
                            strParameters = "***";
                            break;
                        }

                    default:
                        {
                            string strDec;
                            switch (dec)
                            {
                                case 1:
                                    {
                                        strDec = "0.0";
                                        break;
                                    }

                                case 2:
                                    {
                                        strDec = "0.00";
                                        break;
                                    }

                                case 3:
                                    {
                                        strDec = "0.000";
                                        break;
                                    }

                                default:
                                    {
                                        strDec = "";
                                        break;
                                    }
                            }

                            strParameters = value.ToString(strDec) + unit;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }

            return strParameters;
        }

        /// <summary>
        /// 親機の電波状態が繋がってるかチェック
        /// </summary>
        /// <param name="terminal"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool RootDenpaCheck(ExTreeNode terminal)
        {
            // Walks up from the given node's parent until it meets a node whose ImageIndex is the
            // receiver image, and returns that receiver's IsConn. The starting node itself is not
            // tested, and false is returned when the chain ends without a receiver node.
            ExTreeNode parent;
            parent = terminal;
            while (parent != null)
            {
                parent = (ExTreeNode)parent.Parent;
                if (parent != null)
                {
                    if (parent.ImageIndex == (int)ImageType.Receiver)
                        return parent.Receiver.IsConn;
                }
            }

            return false;
        }

        /// <summary>
        /// フォーム説明コメント取得
        /// </summary>
        /// <remarks></remarks>
        public string CommentForm(Form frm)
        {
            // Returns an empty string for every form; frm is not read.
            string drData = string.Empty;
            return drData;
        }

        /// <summary>
        /// システム設定値を更新
        /// </summary>
        /// <param name="data"></param>
        /// <remarks></remarks>
        public void PCSettingComplete(GlobalData data)
        {
            // Applies new system settings and rebuilds the names shown in the tree and the routing
            // list. Each receiver's name is looked up by ID in TbRcv, and each transmitter's name
            // and group in TbTrn; a missing row leaves an empty name and group 1. Node tags become
            // the hex ID, a newline and the name, so ID 255 named A gives FF, newline, A. The
            // updated arrays are then handed back to data, loss evaluation or release runs
            // depending on DataLoss, and the views are refreshed.
            m_nodPC.PC = data.PC;
            m_data.PC = data.PC;
            m_data.Group = data.Group;
            m_data.Graphic = data.Graphic;
            var receiver = m_data.Receiver;
            var terminalnodes = new ArrayList();
            for (int i = 0; i <= receiver.Length - 1; i++)
            {
                var r = receiver[i];
                var node = ReceiverNodeSearch(r);
                // 名称更新
                ds.dsLogData.受信器設定Row[] rows = (ds.dsLogData.受信器設定Row[])m_nodPC.PC.TbRcv.Select("受信器ID = '" + r.ID.ToString() + "'");
                // Only rows[0] is used when several rows share an ID.
                if (rows.Length != 0)
                {
                    node.Tag = r.ID.ToString("X") + "\n" + rows[0].受信器名称;
                    node.Receiver.Name = rows[0].受信器名称;
                }
                else
                {
                    node.Tag = (object)(r.ID.ToString("X") + "\n" + string.Empty);
                    node.Receiver.Name = string.Empty;
                }

                // 端末ツリーノード取得
                terminalnodes = m_data.GetAllNodes(node.Nodes);
                for (int j = 0; j <= terminalnodes.Count - 1; j++)
                {
                    var terminalnode = terminalnodes[j] as ExTreeNode;
                    string name = string.Empty;
                    int gnnum = 1;
                    ds.dsLogData.送信器設定Row[] transmitterRow = (ds.dsLogData.送信器設定Row[])m_nodPC.PC.TbTrn.Select("送信器ID = '" + terminalnode.Transmitter.ID.ToString() + "'");
                    if (transmitterRow.Length != 0)
                    {
                        name = transmitterRow[0]["送信器名称"].ToString();
                        gnnum = Convert.ToInt32(transmitterRow[0]["グループ番号"]);
                    }

                    terminalnode.Transmitter.Name = name;
                    terminalnode.Transmitter.GroupNo = gnnum;
                    terminalnode.Tag = (object)(terminalnode.Transmitter.ID.ToString("X") + "\n" + name);
                    // TerminalNo is one-based: terminal 1 is stored in slot 0 of the receiver's
                    // Transmitter array, replacing that slot with the node's transmitter.
                    node.Receiver.Transmitter[terminalnode.Transmitter.TerminalNo - 1] = terminalnode.Transmitter;
                }

                // Called once per receiver, after all of its slots have been refreshed.
                GlobalTerminalsDataUpdate(node.Receiver);
            }

            for (int i = 0; i <= lstRooting.Items.Count - 1; i++)
            {
                string myName = string.Empty;
                int gnnum = 1;
                var myItem = (ExListViewItem)lstRooting.Items[i];
                ds.dsLogData.送信器設定Row[] transmitterRow = (ds.dsLogData.送信器設定Row[])m_nodPC.PC.TbTrn.Select("送信器ID = '" + myItem.Terminal.Transmitter.ID.ToString() + "'");
                if (transmitterRow.Length != 0)
                {
                    myName = transmitterRow[0]["送信器名称"].ToString();
                    gnnum = Convert.ToInt32(transmitterRow[0]["グループ番号"]);
                }

                // Items with no configured name show ID: and the hex ID, for example ID:1A, and
                // keep an empty Transmitter.Name.
                if ((myName ?? "") != string.Empty)
                {
                    myItem.Text = myName;
                    myItem.Terminal.Transmitter.Name = myName;
                }
                else
                {
                    myItem.Text = "ID:" + myItem.Terminal.Transmitter.ID.ToString("X");
                    myItem.Terminal.Transmitter.Name = string.Empty;
                }

                myItem.Terminal.Transmitter.GroupNo = gnnum;
                myItem.Terminal.Tag = (object)(myItem.Terminal.Transmitter.ID.ToString("X") + "\n" + myName);
            }

            // m_data.PC is set back to m_nodPC.PC, which was assigned from data.PC at the start.
            m_data.PC = m_nodPC.PC;
            m_tree.p_data = m_data;
            // data receives m_data's arrays, so the caller's object sees the updated transmitters
            // and receivers.
            data.Transmitter = m_data.Transmitter;
            data.Receiver = m_data.Receiver;
            btnWarning.Sound = m_data.PC.IsWarningSound;
            // システム設定更新時に３親機データ取得
            if (m_data.PC.DataLoss > 0 && data.Transmitter.Length != 0)
            {
                // With the check on and at least one transmitter, loss is re-evaluated at once
                // under the new threshold.
                LogDataLossWarningAlarm();
            }
            else
            {
                // LogDataLossRelease itself acts only when DataLoss is 0; with the check on and no
                // transmitters it changes nothing.
                LogDataLossRelease(m_data.Receiver);
            }

            treeNetwork.Refresh();
            UpdateItiran(false);
            UpdateDataRead(false);
            UpdateCSV(false);
            UpdateWirelessComCount();
        }

        /// <summary>
        ///  監視を一時的に解除
        /// </summary>
        /// <remarks></remarks>
        public void PCSettingReport(bool _iswatch)
        {
            m_isreportwatch = _iswatch;
        }

        /// <summary>
        /// グループ番号から名称を返す
        /// </summary>
        /// <param name="groupnum"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public string GetGroupName(int groupnum)
        {
            // groupnum is one-based: 1 reads Group[0]; 0 or a number past the array length throws
            // IndexOutOfRangeException.
            return m_data.Group[groupnum - 1].GroupName;
        }

        /// <summary>
        /// ツリービュー更新
        /// </summary>
        /// <remarks></remarks>
        public void TreeViewUpdate()
        {
            // Queues the tree repaint on the UI thread, so it can be called from worker threads
            // and returns before the repaint happens.
            BeginInvoke((Delegate)new MethodInvoker(treeNetwork.Refresh));
        }

        /// <summary>
        /// 10MB以下の場合False
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsSavePathCheck(string path)
        {
            // 10485760 bytes is 10 × 1024 × 1024.
            return IsSavePathCheck(path, 10485760L);
        }

        /// <summary>
        /// 指定サイズ以下の場合False
        /// </summary>
        /// <param name="path"></param>
        /// <param name="size">10 * 1024 * 1024 = 10MB</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IsSavePathCheck(string path, long size)
        {
            // Returns false only when the root of path exists as a directory, path is not a UNC
            // path, the drive is ready, and its free space is at or below size bytes. With the
            // default 10,485,760, a drive with exactly that many bytes free already gives false.
            string drive = System.IO.Path.GetPathRoot(path);
            {
                // GetDirectoryRoot turns the root from GetPathRoot into the form used for the
                // existence check and DriveInfo.
                drive = System.IO.Directory.GetDirectoryRoot(drive);
                // Only a local drive with a non-UNC root is checked; any other path is reported as
                // having enough space.
                // UNC かどうかは保存先のパスで見る（mono の Uri はルート "/" だけを受け付けない）
                if (System.IO.Directory.Exists(drive) && !new Uri(path).IsUnc)
                {
                    var di = new System.IO.DriveInfo(drive);
                    if (di.IsReady)
                    {
                        if (di.TotalFreeSpace <= size)
                        {
                            return false;
                        }
                    }
                }
            } // ドライブの存在チェック(内蔵ドライブのみ!!)

            return true;
        }

        /// <summary>
        /// ハードディスク容量をチェック
        /// </summary>
        /// <returns></returns>
        public bool HardDiskCheck()
        {
            // Checks only the drive of DEFAULT_SETTINGPATH on a newly created PCData: false when
            // it is ready with 104,857,600 bytes (100 × 1024 × 1024) or less free. A missing
            // drive, a drive not ready, or an exception while reading it gives true.
            PCData pc = new PCData();
            string drive = System.IO.Path.GetPathRoot(pc.DEFAULT_SETTINGPATH);
            if (System.IO.Directory.Exists(drive))
            {
                try
                {
                    var di = new System.IO.DriveInfo(drive);
                    if (di.IsReady)
                    {
                        if (di.TotalFreeSpace <= 104857600L)
                        {
                            return false;
                        }
                        // 空き容量が100MB以下なら処理を抜ける
                    }
                }
                catch (Exception)
                {
                }
                // 未アクセスドライブはスルーする
            }

            return true;
        }

        /// <summary>
        /// ハードディスク容量をチェック
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="isModal"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool HardDiskCheckMessage(Form frm, bool isModal)
        {
            // Same check with no prefix text for the critical-space message.
            return HardDiskCheckMessage(frm, isModal, string.Empty);
        }

        /// <summary>
        /// ハードディスク容量をチェック
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="isModal"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool HardDiskCheckMessage(Form frm, bool isModal, string addmsg)
        {
            // Uses two thresholds on the settings drive. At or below 104,857,600 bytes (100 × 1024
            // × 1024) it shows the critical message and returns false; at or below 314,572,800
            // bytes (300 × 1024 × 1024) it shows a low-space message but returns true; above that
            // nothing is shown. addmsg prefixes only the critical message. Non-modal calls focus a
            // visible dialog instead of opening another and store any new one in
            // m_frm.HardDidskSizeDialog. Exceptions give true.
            PCData pc = new PCData(); // 設定保存先はアプリケーションのドライブ
            try
            {
                string drive = System.IO.Path.GetPathRoot(pc.DEFAULT_SETTINGPATH);
                if (System.IO.Directory.Exists(drive))
                {
                    var di = new System.IO.DriveInfo(drive);
                    if ((di.IsReady))
                    {
                        if (di.TotalFreeSpace <= 104857600L)
                        {
                            if (isModal == false)
                            {
                                // Only one non-modal warning is kept open; focusing the existing
                                // one still reports the critical state as false.
                                if (m_frm.HardDidskSizeDialog.Visible)
                                {
                                    m_frm.HardDidskSizeDialog.Focus();
                                    return false;
                                }
                            }

                            // The modal dialog blocks until closed and is not stored in m_frm.
                            if (isModal)
                            {
                                // モーダルで表示
                                new frmMessageDialog() { Title = m_title, DBThread = m_dbthread, User = m_data.User, Class = "データ容量制限", DetailMsg = "ハードディスク容量：" + GetFormatSizeString(Convert.ToSingle(di.TotalFreeSpace), 1024, "#,##0.##"), ContentMsg = "ハードディスク容量警告ダイアログ確認", Message = addmsg + "ハードディスクの空き容量が100MB以下になりました。" + "\r\n" + "ハードディスクの空き容量を確保して下さい。" }.ShowDialog(frm);
                            }
                            else
                            {
                                m_frm.HardDidskSizeDialog = new frmMessageDialog();
                                {
                                    var withBlock = m_frm.HardDidskSizeDialog;
                                    withBlock.Title = m_title;
                                    withBlock.DBThread = m_dbthread;
                                    withBlock.User = m_data.User;
                                    withBlock.Class = "データ容量制限";
                                    // Free space is formatted by GetFormatSizeString with base
                                    // 1024 and the #,##0.## pattern.
                                    withBlock.DetailMsg = "ハードディスク容量：" + GetFormatSizeString(Convert.ToSingle(di.TotalFreeSpace), 1024, "#,##0.##");
                                    withBlock.ContentMsg = "ハードディスク容量警告ダイアログ確認";
                                    withBlock.Message = addmsg + "ハードディスクの空き容量が100MB以下になりました。" + "\r\n" + "ハードディスクの空き容量を確保して下さい。";
                                    withBlock.Show(frm);
                                }
                            }

                            return false;
                        }
                        else if (di.TotalFreeSpace <= 314572800L)
                        {
                            if (isModal == false)
                            {
                                if (m_frm.HardDidskSizeDialog.Visible)
                                {
                                    m_frm.HardDidskSizeDialog.Focus();
                                    // In the low-space band a visible dialog is focused and true
                                    // is returned, the same result as that band's other path.
                                    return true;
                                }
                            }

                            if (isModal)
                            {
                                // モーダルで表示
                                new frmMessageDialog() { Title = m_title, DBThread = m_dbthread, User = m_data.User, Class = "データ容量制限", DetailMsg = "ハードディスク容量：" + GetFormatSizeString(Convert.ToSingle(di.TotalFreeSpace), 1024, "#,##0.##"), ContentMsg = "ハードディスク容量警告ダイアログ確認", Message = "ハードディスクの空き容量が少なくなっています。" + "\r\n" + "ハードディスクの空き容量を確保して下さい。" }.ShowDialog(frm);
                            }
                            else
                            {
                                m_frm.HardDidskSizeDialog = new frmMessageDialog();
                                {
                                    var withBlock1 = m_frm.HardDidskSizeDialog;
                                    withBlock1.Title = m_title;
                                    withBlock1.DBThread = m_dbthread;
                                    withBlock1.User = m_data.User;
                                    withBlock1.Class = "データ容量制限";
                                    withBlock1.DetailMsg = "ハードディスク容量：" + GetFormatSizeString(Convert.ToSingle(di.TotalFreeSpace), 1024, "#,##0.##");
                                    withBlock1.ContentMsg = "ハードディスク容量警告ダイアログ確認";
                                    withBlock1.Message = "ハードディスクの空き容量が少なくなっています。" + "\r\n" + "ハードディスクの空き容量を確保して下さい。";
                                    withBlock1.Show(frm);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // 未アクセスドライブはスルーする
            }

            return true;
        }

        /// <summary>
        /// ハードディスク容量をチェック
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="isModal"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool SystemDriveDBSizeCheckMessage(Form frm, bool isModal, string addmsg, long dbsize)
        {
            // Uses the single threshold dbsize. When the settings drive is ready with dbsize bytes
            // or less free, it shows a message giving both the free space and the database size
            // and returns false; otherwise, or on any exception, it returns true. Dialog reuse and
            // modal handling follow the same steps as HardDiskCheckMessage.
            PCData pc = new PCData(); // 設定保存先はアプリケーションのドライブ
            try
            {
                string drive = System.IO.Path.GetPathRoot(pc.DEFAULT_SETTINGPATH);
                if (System.IO.Directory.Exists(drive))
                {
                    var di = new System.IO.DriveInfo(drive);
                    if ((di.IsReady) && di.TotalFreeSpace <= dbsize)
                    {
                        if (isModal == false)
                        {
                            if (m_frm.HardDidskSizeDialog.Visible)
                            {
                                m_frm.HardDidskSizeDialog.Focus();
                                return false;
                            }
                        }

                        if (isModal)
                        {
                            // モーダルで表示
                            new frmMessageDialog() { Title = m_title, DBThread = m_dbthread, User = m_data.User, Class = "データ容量制限", DetailMsg = "ハードディスク容量：" + GetFormatSizeString(Convert.ToSingle(di.TotalFreeSpace), 1024, "#,##0.##") + "\r\nデータベースファイル容量：" + GetFormatSizeString(Convert.ToSingle(dbsize), 1024, "#,##0.##"), ContentMsg = "ハードディスク容量警告ダイアログ確認", Message = addmsg + "ハードディスクの空き容量が足りません。" + "\r\n" + "\r\n" + "データベースファイルサイズ以上の" + "\r\n" + "ハードディスクの空き容量を確保して下さい。" }.ShowDialog(frm);
                        }
                        else
                        {
                            m_frm.HardDidskSizeDialog = new frmMessageDialog();
                            {
                                var withBlock2 = m_frm.HardDidskSizeDialog;
                                withBlock2.Title = m_title;
                                withBlock2.DBThread = m_dbthread;
                                withBlock2.User = m_data.User;
                                withBlock2.Class = "データ容量制限";
                                withBlock2.DetailMsg = "ハードディスク容量：" + GetFormatSizeString(Convert.ToSingle(di.TotalFreeSpace), 1024, "#,##0.##") + "\r\n" + "データベースファイル容量：" + GetFormatSizeString(Convert.ToSingle(dbsize), 1024, "#,##0.##");
                                withBlock2.ContentMsg = "ハードディスク容量警告ダイアログ確認";
                                withBlock2.Message = addmsg + "ハードディスクの空き容量が足りません。" + "\r\n" + "\r\n" + "データベースファイルサイズ以上の" + "\r\n" + "ハードディスクの空き容量を確保して下さい。";
                                withBlock2.Show(frm);
                            }
                        }

                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // 未アクセスドライブはスルーする
            }

            return true;
        }
    }
}

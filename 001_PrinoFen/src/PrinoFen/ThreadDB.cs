/*
 * Runs database work through LogDataDb on short-lived worker threads while the calling thread
 * waits and keeps the Windows Forms message loop running. Each public ...Thread method packs its
 * arguments into an object or an object array, raises its own busy flag, starts a thread on the
 * matching private worker, and blocks in WaitDB until the worker clears that flag or the timeout
 * passes. Workers hand back results through instance fields such as m_tb, m_pc, m_tbs and
 * m_strerr, or by writing into the argument array the caller still holds. Some entry points first
 * poll the flags of related operations, so that setting, group and transmitter writes and reads do
 * not overlap. All waiting goes through TimeOut, which calls Application.DoEvents and sleeps 1 ms
 * on each pass.
 */
namespace PrinoFen
{
    using PrinoFen.ds;
    using System;
    using System.Collections;
    using System.Data;
    using System.IO.Compression;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// One instance shares its result fields (m_tb, m_pc, m_strerr) across several operations, so a
    /// result must be read by the same entry point that started its worker before another operation
    /// that writes the same field begins.
    /// </summary>
    public class ThreadDB
    {
        /// <summary>
        /// Filled by LogDataPeriodAll with one table per transmitter and returned by
        /// LogDataPeriodAllThread.
        /// </summary>
        private DataTable[] m_tbs;
        /// <summary>
        /// Set to true for as long as WaitDB is polling, and to false when it returns; exposed as
        /// IsDataBase.
        /// </summary>
        private bool m_isDataBase;
        /// <summary>
        /// Each m_is... flag below is raised by its entry point before the worker starts and
        /// lowered by that worker when it finishes. WaitDB and the pre-start polling loops treat a
        /// true flag as meaning the operation is still running.
        /// </summary>
        private bool m_isOperationHistory;
        private bool m_isItiranDataUpdate;
        private bool m_isItiranDataRead;
        private bool m_isUpdateLogEventTime;
        private bool m_isUpdateWarningEventTime;
        private bool m_isUpdateSettingReadEventTime;
        private bool m_isUpdateSettingWriteEventTime;
        private bool m_isUpdateReceiverErrEventTime;
        private bool m_isLogDataSave;
        private bool m_isLogDataSaveAll;
        private bool m_isLogDataPeriodAll;
        private bool m_isLogDataPeriod;
        private bool m_isLogDataPeriodLess;
        private bool m_isLogDataID;
        private bool m_isLogDataBefore;
        private bool m_isLogDataDelete;
        private bool m_isLogDataExport;
        /// <summary>
        /// Holds the count returned by the export worker and by the export-count check worker. Both
        /// entry points reset it to 0 before they start.
        /// </summary>
        private int m_exportcount;
        private bool m_isLogDataExportNumCheck;
        private int m_id;
        private bool m_isLogDataImport;
        private int m_importcount;
        private bool m_isDataLoss;
        private bool m_isDataLossAll;
        private bool m_isInsertTransmitterData;
        private bool m_isUpdateAllTransmitterData;
        private bool m_isUpdateTransmitterData;
        private bool m_isReadTransmitterData;
        private bool m_isReadReceiverRegDataa;
        private bool m_isReadGroupData;
        private bool m_isReadID;
        private bool m_isSettingData;
        private bool m_isGroupData;
        private bool m_isGraphicData;
        private bool m_isGetLogUnit;
        private bool m_isBackUp;
        private bool m_isFileEncryption;
        private bool m_isBackUpCertificate;
        private bool m_isReadHeaderbackUpFile;
        private bool m_isIndex;
        private bool m_isDBSize;
        private bool m_isTotalFileSize;
        private bool m_isSQLServerConnect;
        private bool m_isSQLServerSearch;
        /// <summary>
        /// Shared PCData that some workers read from and write to. Entry points such as
        /// LogDataSaveThread and UpdateAllTransmitterNumUnitThread replace it with the caller's
        /// object first, so unit tables written here reach that caller.
        /// </summary>
        private PCData m_pc = new PCData();
        /// <summary>
        /// Result slot reused by the ID, transmitter-setting, receiver-registration and
        /// backup-header reads.
        /// </summary>
        private DataTable m_tb = new DataTable();
        /// <summary>
        /// Sized for 12 groups; ReadGroupDataThread resets it before each read.
        /// </summary>
        private GroupData[] m_group = new GroupData[12];
        /// <summary>
        /// Error text shared by many workers; several entry points clear it before starting and
        /// return it afterwards.
        /// </summary>
        private string m_strerr = string.Empty;
        /// <summary>
        /// Passed to LogDataDb.DBTimeOut by most workers before they run a query; set through the
        /// DBTimeOut property.
        /// </summary>
        private DBTimeOut m_dbtimeout = new DBTimeOut();
        /// <summary>
        /// Instance name given to LogDataDb only by GetLogUnit; SQLServerConnect uses the name
        /// passed in its own call.
        /// </summary>
        private string m_InstanceName = @".\MD8ETH";
        private DataTable m_tbitiran = new DataTable();
        private DataTable m_tbperiod = new DataTable();
        private DataTable m_tbperiodless = new DataTable();
        private DataTable m_tbbrfore = new DataTable();
        private string m_SQLServerConnectErr = string.Empty;
        /// <summary>
        /// Starts empty, so SQLServerSearchThread returns an empty array rather than null before a
        /// search has completed.
        /// </summary>
        private string[] m_Instans = new string[0];

        public ThreadDB()
        {
            this.m_InstanceName = @".\MD8ETH";
        }

        /// <summary>
        /// Short form for entries with no receiver; it passes receiver id 0 and an empty receiver
        /// name to the full overload.
        /// </summary>
        public void OperationHistoryThread(string user_id, string user_name, string kind, string behavior, string detail, string machineDetail)
        {
            this.OperationHistoryThread(user_id, user_name, kind, 0, string.Empty, behavior, detail, machineDetail);
        }

        /// <summary>
        /// Records one operation-history row on a worker thread and returns when the insert is done
        /// or after the 300 s default wait.
        /// </summary>
        public void OperationHistoryThread(string userid, string fullname, string classification, int receiverid, string receivername, string content, string comment, string detail)
        {
            object[] args = new object[8];
            args[0] = userid;
            args[1] = fullname;
            args[2] = classification;
            args[3] = receiverid;
            args[4] = receivername;
            args[5] = content;
            args[6] = comment;
            args[7] = detail;
            // Waiting before the flag is raised lets an earlier history insert from this instance
            // finish first, so two inserts do not share the flag at once.
            this.WaitDB(ref this.m_isOperationHistory);
            this.m_isOperationHistory = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.OperationHistory));
            thread.Start(args);
            this.WaitDB(ref this.m_isOperationHistory);
        }

        /// <summary>
        /// Unpacks the eight slots in the order the entry point filled them; slot 3 goes through
        /// Convert.ToInt32 because it arrives boxed as object.
        /// </summary>
        private void OperationHistory(object obj)
        {
            object[] args = (object[])obj;
            string userid = args[0].ToString();
            string fullname = args[1].ToString();
            string classification = args[2].ToString();
            int receiverid = Convert.ToInt32(args[3]);
            string receivername = args[4].ToString();
            string content = args[5].ToString();
            string comment = args[6].ToString();
            string detail = args[7].ToString();
            LogDataDb db = new LogDataDb();
            db.InsertOperationHistory(userid, fullname, classification, receiverid, receivername, content, comment, detail);
            // Lowering the flag is the signal that releases the caller waiting in
            // OperationHistoryThread.
            this.m_isOperationHistory = false;
        }

        /// <summary>
        /// Sends the transmitter list to UpdateItiranData on a worker and waits up to 300 s; only
        /// slot 0 of the argument array is read.
        /// </summary>
        public void ItiranDataUpdateThread(TransmitterData[] transmitters)
        {
            object[] args = new object[8];
            args[0] = transmitters;
            this.m_isItiranDataUpdate = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.ItiranDataUpdate));
            thread.Start(args);
            this.WaitDB(ref this.m_isItiranDataUpdate);
        }

        private void ItiranDataUpdate(object obj)
        {
            TransmitterData[] transmitters = (TransmitterData[])((object[])obj)[0];
            LogDataDb db = new LogDataDb();
            db.UpdateItiranData(transmitters);
            this.m_isItiranDataUpdate = false;
        }

        /// <summary>
        /// Returns a fresh empty table if the table check reports an error, because the field is
        /// replaced before the worker starts and the worker then leaves it as it is.
        /// </summary>
        public DataTable ReadItiranDataThread()
        {
            this.m_tbitiran = new DataTable();
            this.m_isItiranDataRead = true;
            Thread thread = new Thread(new ThreadStart(this.ReadItiranData));
            thread.Start();
            this.WaitDB(ref this.m_isItiranDataRead);
            return this.m_tbitiran;
        }

        /// <summary>
        /// The table check runs first, and any error text skips the read. The flag is cleared on
        /// both paths so the caller is not held for the full timeout.
        /// </summary>
        private void ReadItiranData()
        {
            LogDataDb db = new LogDataDb();
            string strerr = string.Empty;
            db.ItiranTableCheck(ref strerr);
            if (strerr != string.Empty)
            {
                this.m_isItiranDataRead = false;
                return;
            }
            this.m_tbitiran = db.ReadItiranData();
            this.m_isItiranDataRead = false;
        }

        /// <summary>
        /// Before starting, waits up to 60 s for any running warning, setting-read or setting-write
        /// event-time update to finish, so these receiver timestamp updates run one at a time. If
        /// the 60 s pass, it starts anyway.
        /// </summary>
        public void UpdateLogEventTimeThread(ReceiverData receiver)
        {
            object[] args = new object[1];
            DateTime dtnow = DateTime.Now;
            // Each pass also runs DoEvents and sleeps inside TimeOut, then sleeps again here, so
            // the UI stays responsive while this loop waits.
            while (this.m_isUpdateWarningEventTime || this.m_isUpdateSettingReadEventTime || this.m_isUpdateSettingWriteEventTime)
            {
                if (this.TimeOut(dtnow, 60))
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }
            args[0] = receiver;
            this.m_isUpdateLogEventTime = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.UpdateLogEventTime));
            thread.Start(args);
            this.WaitDB(ref this.m_isUpdateLogEventTime);
        }

        /// <summary>
        /// Applies the configured DB timeout to the LogDataDb before updating the receiver's log
        /// event time.
        /// </summary>
        private void UpdateLogEventTime(object obj)
        {
            ReceiverData receiver = (ReceiverData)((object[])obj)[0];
            LogDataDb db = new LogDataDb();
            db.DBTimeOut = this.m_dbtimeout;
            db.UpdateLogEventTime(receiver);
            this.m_isUpdateLogEventTime = false;
        }

        /// <summary>
        /// Same pattern as UpdateLogEventTimeThread, but it waits on the setting-read,
        /// setting-write and log event-time flags before raising its own warning flag.
        /// </summary>
        public void UpdateWarningEventTimeThread(ReceiverData receiver)
        {
            object[] args = new object[1];
            DateTime dtnow = DateTime.Now;
            while (this.m_isUpdateSettingReadEventTime || this.m_isUpdateSettingWriteEventTime || this.m_isUpdateLogEventTime)
            {
                if (this.TimeOut(dtnow, 60))
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }
            args[0] = receiver;
            this.m_isUpdateWarningEventTime = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.UpdateWarningEventTime));
            thread.Start(args);
            this.WaitDB(ref this.m_isUpdateWarningEventTime);
        }

        private void UpdateWarningEventTime(object obj)
        {
            ReceiverData receiver = (ReceiverData)((object[])obj)[0];
            LogDataDb db = new LogDataDb();
            db.DBTimeOut = this.m_dbtimeout;
            db.UpdateWarningEventTime(receiver);
            this.m_isUpdateWarningEventTime = false;
        }

        /// <summary>
        /// Waits on the warning, setting-write and log event-time flags for up to 60 s, then runs
        /// the setting-read time update on a worker.
        /// </summary>
        public void UpdateSettingReadEventTimeThread(ReceiverData receiver)
        {
            object[] args = new object[1];
            DateTime dtnow = DateTime.Now;
            while (this.m_isUpdateWarningEventTime || this.m_isUpdateSettingWriteEventTime || this.m_isUpdateLogEventTime)
            {
                if (this.TimeOut(dtnow, 60))
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }
            args[0] = receiver;
            this.m_isUpdateSettingReadEventTime = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.UpdateSettingReadEventTime));
            thread.Start(args);
            this.WaitDB(ref this.m_isUpdateSettingReadEventTime);
        }

        private void UpdateSettingReadEventTime(object obj)
        {
            ReceiverData receiver = (ReceiverData)((object[])obj)[0];
            LogDataDb db = new LogDataDb();
            db.DBTimeOut = this.m_dbtimeout;
            db.UpdateSettingReadEventTime(receiver);
            this.m_isUpdateSettingReadEventTime = false;
        }

        /// <summary>
        /// Waits on the warning, setting-read and log event-time flags for up to 60 s, then runs
        /// the setting-write time update on a worker.
        /// </summary>
        public void UpdateSettingWriteEventTimeThread(ReceiverData receiver)
        {
            object[] args = new object[1];
            DateTime dtnow = DateTime.Now;
            while (this.m_isUpdateWarningEventTime || this.m_isUpdateSettingReadEventTime || this.m_isUpdateLogEventTime)
            {
                if (this.TimeOut(dtnow, 60))
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }
            args[0] = receiver;
            this.m_isUpdateSettingWriteEventTime = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.UpdateSettingWriteEventTime));
            thread.Start(args);
            this.WaitDB(ref this.m_isUpdateSettingWriteEventTime);
        }

        private void UpdateSettingWriteEventTime(object obj)
        {
            ReceiverData receiver = (ReceiverData)((object[])obj)[0];
            LogDataDb db = new LogDataDb();
            db.DBTimeOut = this.m_dbtimeout;
            db.UpdateSettingWriteEventTime(receiver);
            this.m_isUpdateSettingWriteEventTime = false;
        }

        /// <summary>
        /// Waits on the warning, setting-read and log event-time flags, using the 300 s default of
        /// TimeOut rather than 60 s, then runs the receiver error time update.
        /// </summary>
        public void UpdateReceiverErrEventTimeThread(ReceiverData receiver)
        {
            object[] args = new object[1];
            DateTime dtnow = DateTime.Now;
            while (this.m_isUpdateWarningEventTime || this.m_isUpdateSettingReadEventTime || this.m_isUpdateLogEventTime)
            {
                if (this.TimeOut(dtnow))
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }
            args[0] = receiver;
            this.m_isUpdateReceiverErrEventTime = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.UpdateReceiverErrEventTime));
            thread.Start(args);
            this.WaitDB(ref this.m_isUpdateReceiverErrEventTime);
        }

        private void UpdateReceiverErrEventTime(object obj)
        {
            ReceiverData receiver = (ReceiverData)((object[])obj)[0];
            LogDataDb db = new LogDataDb();
            db.DBTimeOut = this.m_dbtimeout;
            db.UpdateReceiverErrEventTime(receiver);
            this.m_isUpdateReceiverErrEventTime = false;
        }

        /// <summary>
        /// Saves one transmitter's log data. It first waits up to 300 s for a save already running
        /// on this instance, then marks the transmitter as saving until the worker ends.
        /// </summary>
        public void LogDataSaveThread(TransmitterData _transmitter, PCData pc)
        {
            this.m_pc = pc;
            DateTime dtnow = DateTime.Now;
            // There is no sleep in this loop itself, but TimeOut pumps messages and sleeps 1 ms on
            // each call, so the loop does not spin without pause.
            while (this.m_isLogDataSave)
            {
                if (this.TimeOut(dtnow))
                {
                    break;
                }
            }
            this.m_isLogDataSave = true;
            // Set before the thread starts so other code that checks IsLogSave sees the save as
            // pending immediately.
            _transmitter.LogData.IsLogSave = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataSave));
            thread.Start(_transmitter);
            this.WaitDB(ref this.m_isLogDataSave);
        }

        /// <summary>
        /// Any exception from the update or insert is discarded. The finally block still clears
        /// both the transmitter's IsLogSave and the instance flag, so a failed save never leaves
        /// either stuck at true.
        /// </summary>
        private void LogDataSave(object obj)
        {
            TransmitterData transmitter = (TransmitterData)obj;
            LogDataDb db = new LogDataDb();
            try
            {
                db.DBTimeOut = this.m_dbtimeout;
                db.LogDataUpdateAndInsert(transmitter, this.m_pc);
            }
            catch (Exception)
            {
            }
            finally
            {
                transmitter.LogData.IsLogSave = false;
                this.m_isLogDataSave = false;
            }
        }

        /// <summary>
        /// Saves log data for a list of transmitters in one worker call. Errors are left in
        /// m_strerr, which is cleared first and can be read through ErrString after the call.
        /// </summary>
        public void LogDataSaveAllTerminalThread(TransmitterData[] transmitter, PCData pc)
        {
            object arg = transmitter;
            this.m_pc = pc;
            this.m_isLogDataSaveAll = true;
            this.m_strerr = string.Empty;
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataSaveAllTerminal));
            thread.Start(arg);
            this.WaitDB(ref this.m_isLogDataSaveAll);
        }

        private void LogDataSaveAllTerminal(object obj)
        {
            TransmitterData[] transmitters = (TransmitterData[])obj;
            LogDataDb db = new LogDataDb();
            try
            {
                db.DBTimeOut = this.m_dbtimeout;
                string strerr = db.LogDataAllUpdateAndInsert(transmitters, this.m_pc);
                // An empty string means success, so only non-empty text overwrites the cleared
                // m_strerr.
                if (strerr != string.Empty)
                {
                    this.m_strerr = strerr;
                }
            }
            catch (Exception ex)
            {
                this.m_strerr = ex.Message;
            }
            finally
            {
                this.m_isLogDataSaveAll = false;
            }
        }

        /// <summary>
        /// Returns the table array built by LogDataPeriodAllExtractEx for the given range and
        /// database type; the extract's error text is kept local to the worker.
        /// </summary>
        public DataTable[] LogDataPeriodAllThread(DateTime dtstart, DateTime dtend, TransmitterData[] transmitter, LogDataDb.DATABASETYPE dbtype)
        {
            object[] args = new object[4];
            args[0] = dtstart;
            args[1] = dtend;
            args[2] = transmitter;
            args[3] = dbtype;
            this.m_isLogDataPeriodAll = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataPeriodAll));
            thread.Start(args);
            this.WaitDB(ref this.m_isLogDataPeriodAll);
            return this.m_tbs;
        }

        /// <summary>
        /// Casts follow the packing order: start, end, transmitters, then the database type enum,
        /// which was boxed when stored.
        /// </summary>
        private void LogDataPeriodAll(object obj)
        {
            object[] args = (object[])obj;
            DateTime dtstart = Convert.ToDateTime(args[0]);
            DateTime dtend = Convert.ToDateTime(args[1]);
            TransmitterData[] transmitters = (TransmitterData[])args[2];
            LogDataDb.DATABASETYPE dbtype = (LogDataDb.DATABASETYPE)args[3];
            LogDataDb db = new LogDataDb();
            db.DbType = dbtype;
            string strerr = string.Empty;
            db.DBTimeOut = this.m_dbtimeout;
            this.m_tbs = db.LogDataPeriodAllExtractEx(dtstart, dtend, transmitters, ref strerr);
            this.m_isLogDataPeriodAll = false;
        }

        /// <summary>
        /// Reads one transmitter's log rows between the two times. Error text comes back through
        /// strerr, copied from m_strerr, which the extract fills by reference.
        /// </summary>
        public DataTable LogDataPeriodThread(DateTime dtstart, DateTime dtend, TransmitterData terminal, LogDataDb.DATABASETYPE dbtype, ref string strerr)
        {
            object[] args = new object[4];
            args[0] = dtstart;
            args[1] = dtend;
            args[2] = terminal;
            args[3] = dbtype;
            this.m_isLogDataPeriod = true;
            this.m_tbperiod = new DataTable();
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataPeriod));
            thread.Start(args);
            this.WaitDB(ref this.m_isLogDataPeriod);
            // m_strerr is not cleared by this method, so the text returned here is whatever the
            // extract leaves in it.
            strerr = this.m_strerr;
            return this.m_tbperiod;
        }

        /// <summary>
        /// Sets the database type and timeout on the LogDataDb before extracting, so the query runs
        /// against the database chosen by the caller.
        /// </summary>
        private void LogDataPeriod(object obj)
        {
            object[] args = (object[])obj;
            DateTime dtstart = Convert.ToDateTime(args[0]);
            DateTime dtend = Convert.ToDateTime(args[1]);
            TransmitterData terminal = (TransmitterData)args[2];
            LogDataDb.DATABASETYPE dbtype = (LogDataDb.DATABASETYPE)args[3];
            LogDataDb db = new LogDataDb();
            db.DbType = dbtype;
            db.DBTimeOut = this.m_dbtimeout;
            this.m_tbperiod = db.LogDataPeriodExtractEx(dtstart, dtend, terminal, ref this.m_strerr);
            this.m_isLogDataPeriod = false;
        }

        /// <summary>
        /// Like LogDataPeriodThread but always queries the MAIN database through
        /// LogDataPeriodExtractLess, and exposes no error string to the caller.
        /// </summary>
        public DataTable LogDataPeriodLessThread(DateTime dtstart, DateTime dtend, TransmitterData transmitter)
        {
            object[] args = new object[4];
            args[0] = dtstart;
            args[1] = dtend;
            args[2] = transmitter;
            args[3] = LogDataDb.DATABASETYPE.MAIN;
            this.m_isLogDataPeriodLess = true;
            this.m_tbperiodless = new DataTable();
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataPeriodLess));
            thread.Start(args);
            this.WaitDB(ref this.m_isLogDataPeriodLess);
            return this.m_tbperiodless;
        }

        private void LogDataPeriodLess(object obj)
        {
            object[] args = (object[])obj;
            DateTime dtstart = Convert.ToDateTime(args[0]);
            DateTime dtend = Convert.ToDateTime(args[1]);
            TransmitterData transmitter = (TransmitterData)args[2];
            LogDataDb.DATABASETYPE dbtype = (LogDataDb.DATABASETYPE)args[3];
            LogDataDb db = new LogDataDb();
            db.DbType = dbtype;
            db.DBTimeOut = this.m_dbtimeout;
            this.m_tbperiodless = db.LogDataPeriodExtractLess(dtstart, dtend, transmitter, ref this.m_strerr);
            this.m_isLogDataPeriodLess = false;
        }

        /// <summary>
        /// Looks up log data by id in the chosen database and returns it through the shared m_tb
        /// field.
        /// </summary>
        public DataTable LogDataIDThread(int id, LogDataDb.DATABASETYPE dbtype)
        {
            object[] args = new object[2];
            args[0] = id;
            args[1] = dbtype;
            this.m_isLogDataID = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataID));
            thread.Start(args);
            this.WaitDB(ref this.m_isLogDataID);
            return this.m_tb;
        }

        private void LogDataID(object obj)
        {
            object[] args = (object[])obj;
            int id = Convert.ToInt32(args[0]);
            LogDataDb.DATABASETYPE dbtype = (LogDataDb.DATABASETYPE)args[1];
            LogDataDb db = new LogDataDb();
            db.DbType = dbtype;
            db.DBTimeOut = this.m_dbtimeout;
            this.m_tb = db.LogDataID(id);
            this.m_isLogDataID = false;
        }

        /// <summary>
        /// Returns the table from LogDataBeforeData for the id and start time, always from the MAIN
        /// database. The field is reset to an empty table first.
        /// </summary>
        public DataTable LogDataBeforeDataThread(int id, DateTime dtstart)
        {
            object[] args = new object[2];
            args[0] = id;
            args[1] = dtstart;
            this.m_isLogDataBefore = true;
            this.m_tbbrfore = new DataTable();
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataBeforeData));
            thread.Start(args);
            this.WaitDB(ref this.m_isLogDataBefore);
            return this.m_tbbrfore;
        }

        private void LogDataBeforeData(object obj)
        {
            object[] args = (object[])obj;
            int id = Convert.ToInt32(args[0]);
            DateTime dtstart = Convert.ToDateTime(args[1]);
            LogDataDb db = new LogDataDb();
            db.DbType = LogDataDb.DATABASETYPE.MAIN;
            db.DBTimeOut = this.m_dbtimeout;
            this.m_tbbrfore = db.LogDataBeforeData(id, dtstart);
            this.m_isLogDataBefore = false;
        }

        /// <summary>
        /// Deletes data up to enddt for one transmitter on a worker, waiting up to the 300 s
        /// default.
        /// </summary>
        public void LogDataDeleteThread(DateTime enddt, TransmitterData transmitter, PCData pc)
        {
            object[] args = new object[3];
            args[0] = enddt;
            args[1] = transmitter;
            args[2] = pc;
            this.m_isLogDataDelete = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataDelete));
            thread.Start(args);
            this.WaitDB(ref this.m_isLogDataDelete);
        }

        private void LogDataDelete(object obj)
        {
            object[] args = (object[])obj;
            DateTime enddt = (DateTime)args[0];
            TransmitterData transmitter = (TransmitterData)args[1];
            PCData pc = (PCData)args[2];
            new LogDataDb { DBTimeOut = this.m_dbtimeout }.DeleteExportData(enddt, transmitter, pc);
            this.m_isLogDataDelete = false;
        }

        /// <summary>
        /// Exports data up to enddt for the selected tree nodes to exportpath and returns the
        /// exported count. The wait is raised to 3600 s because exports can be long, and the count
        /// stays 0 if the worker has not finished.
        /// </summary>
        public int LogDataInsertExportThread(string exportpath, DateTime enddt, ExTreeNode[] terminals)
        {
            object[] args = new object[3];
            args[0] = exportpath;
            args[1] = enddt;
            args[2] = terminals;
            this.m_exportcount = 0;
            this.m_isLogDataExport = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataInsertExport));
            thread.Start(args);
            this.WaitDB(ref this.m_isLogDataExport, 3600);
            return this.m_exportcount;
        }

        /// <summary>
        /// Uses the MAIN database. It does not set DBTimeOut, so the LogDataDb keeps its own
        /// timeout.
        /// </summary>
        private void LogDataInsertExport(object obj)
        {
            object[] args = (object[])obj;
            string exportpath = args[0].ToString();
            DateTime enddt = (DateTime)args[1];
            ExTreeNode[] terminals = (ExTreeNode[])args[2];
            LogDataDb db = new LogDataDb();
            db.DbType = LogDataDb.DATABASETYPE.MAIN;
            this.m_exportcount = db.ExportData(exportpath, enddt, terminals);
            this.m_isLogDataExport = false;
        }

        /// <summary>
        /// Returns the count from ExportDataNumCheckSQLServer for the transmitter and date. The id
        /// that method fills by reference comes back through the id parameter.
        /// </summary>
        public int LogDataExportNumCheckThread(DateTime dt, TransmitterData transmitter, ref int id)
        {
            object[] args = new object[2];
            args[0] = dt;
            args[1] = transmitter;
            this.m_exportcount = 0;
            this.m_isLogDataExportNumCheck = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataExportNumCheckExport));
            thread.Start(args);
            this.WaitDB(ref this.m_isLogDataExportNumCheck, 3600);
            // Copied from m_id after the wait, because the worker wrote it there through a ref
            // argument.
            id = this.m_id;
            return this.m_exportcount;
        }

        private void LogDataExportNumCheckExport(object obj)
        {
            object[] args = (object[])obj;
            DateTime dt = (DateTime)args[0];
            TransmitterData transmitter = (TransmitterData)args[1];
            LogDataDb db = new LogDataDb();
            db.DbType = LogDataDb.DATABASETYPE.MAIN;
            this.m_exportcount = db.ExportDataNumCheckSQLServer(transmitter, dt, ref this.m_id);
            this.m_isLogDataExportNumCheck = false;
        }

        /// <summary>
        /// Imports the file at the given path into the MAIN database and returns the imported
        /// count, waiting up to 3600 s; the count is reset to 0 first.
        /// </summary>
        public int LogDataInsertImportThread(string ImportExportpath, PCData pc)
        {
            object[] args = new object[2];
            args[0] = ImportExportpath;
            args[1] = pc;
            this.m_importcount = 0;
            this.m_isLogDataImport = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataInsertImport));
            thread.Start(args);
            this.WaitDB(ref this.m_isLogDataImport, 3600);
            return this.m_importcount;
        }

        private void LogDataInsertImport(object obj)
        {
            object[] args = (object[])obj;
            string importpath = args[0].ToString();
            PCData pc = (PCData)args[1];
            LogDataDb db = new LogDataDb();
            db.DbType = LogDataDb.DATABASETYPE.MAIN;
            this.m_importcount = db.InsertImportTable(importpath, pc);
            this.m_isLogDataImport = false;
        }

        /// <summary>
        /// Runs data-loss extraction for one transmitter on the MAIN database and waits up to 300
        /// s.
        /// </summary>
        public void LogDataDataLossExtractThread(TransmitterData transmitter, PCData pc)
        {
            object[] args = new object[2];
            args[0] = transmitter;
            args[1] = pc;
            this.m_exportcount = 0;
            this.m_isDataLoss = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataDataLossExtract));
            thread.Start(args);
            this.WaitDB(ref this.m_isDataLoss);
        }

        private void LogDataDataLossExtract(object obj)
        {
            object[] args = (object[])obj;
            TransmitterData transmitter = (TransmitterData)args[0];
            PCData pc = (PCData)args[1];
            new LogDataDb { DbType = LogDataDb.DATABASETYPE.MAIN }.DataLossExtract(transmitter, pc);
            this.m_isDataLoss = false;
        }

        /// <summary>
        /// Runs data-loss extraction for all given transmitters in a single worker call.
        /// </summary>
        public void LogDataDataLossAllExtractThread(TransmitterData[] terminals, PCData pc)
        {
            object[] args = new object[2];
            args[0] = terminals;
            args[1] = pc;
            this.m_isDataLossAll = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.LogDataDataLossAllExtract));
            thread.Start(args);
            this.WaitDB(ref this.m_isDataLossAll);
        }

        private void LogDataDataLossAllExtract(object obj)
        {
            object[] args = (object[])obj;
            TransmitterData[] terminals = (TransmitterData[])args[0];
            PCData pc = (PCData)args[1];
            new LogDataDb { DbType = LogDataDb.DATABASETYPE.MAIN }.DataLossAllExtract(terminals, pc);
            this.m_isDataLossAll = false;
        }

        /// <summary>
        /// Inserts transmitter records for the given ids. It first waits up to 300 s for an insert
        /// already running on this instance.
        /// </summary>
        public void InsertTransmitterDataThread(int[] id)
        {
            DateTime dtnow = DateTime.Now;
            while (this.m_isInsertTransmitterData)
            {
                if (this.TimeOut(dtnow))
                {
                    break;
                }
            }
            this.m_isInsertTransmitterData = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.InsertTransmitterData));
            thread.Start(id);
            this.WaitDB(ref this.m_isInsertTransmitterData);
        }

        private void InsertTransmitterData(object obj)
        {
            int[] ids = (int[])obj;
            LogDataDb db = new LogDataDb();
            db.InsertTransmitterData(ids);
            this.m_isInsertTransmitterData = false;
        }

        /// <summary>
        /// Refreshes the transmitter unit data from pc.TbTrn. It waits up to 300 s while any
        /// transmitter insert or update, group write or settings write is running, so that it does
        /// not read tables that are being changed.
        /// </summary>
        public void UpdateAllTransmitterNumUnitThread(PCData pc)
        {
            this.m_pc = pc;
            DateTime dtnow = DateTime.Now;
            // The same five-flag wait guards UpdateTransmitterNumUnitThread, so bulk and single
            // transmitter unit updates exclude each other and the other writers.
            while (this.m_isUpdateAllTransmitterData || this.m_isUpdateTransmitterData || this.m_isInsertTransmitterData || this.m_isGroupData || this.m_isSettingData)
            {
                if (this.TimeOut(dtnow))
                {
                    break;
                }
            }
            this.m_isUpdateAllTransmitterData = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.UpdateAllTransmitterNumUnit));
            thread.Start(pc);
            this.WaitDB(ref this.m_isUpdateAllTransmitterData);
        }

        private void UpdateAllTransmitterNumUnit(object obj)
        {
            LogDataDb db = new LogDataDb();
            try
            {
                // The update runs first, then the unit tables are read again and stored on m_pc.
                // This is the caller's pc object, so the caller sees the refreshed TbTrUnit and
                // TbUnit.
                db.UpdateAllTransmitterDataNumUnit(this.m_pc.TbTrn);
                this.m_pc.TbTrUnit = db.ReadUnit();
                this.m_pc.TbUnit = db.ReadUnitListData();
            }
            finally
            {
                // In finally so the caller is released even when the update or a read throws.
                this.m_isUpdateAllTransmitterData = false;
            }
        }

        /// <summary>
        /// Updates one transmitter id with two decimal values, then re-reads the unit tables into
        /// the caller's pc, after the same five-flag wait as the bulk update.
        /// </summary>
        public void UpdateTransmitterNumUnitThread(PCData pc, int id, int decimal1, int decimal2)
        {
            this.m_pc = pc;
            DateTime dtnow = DateTime.Now;
            while (this.m_isUpdateAllTransmitterData || this.m_isUpdateTransmitterData || this.m_isInsertTransmitterData || this.m_isGroupData || this.m_isSettingData)
            {
                if (this.TimeOut(dtnow))
                {
                    break;
                }
            }
            // Packed after the wait loop; the worker unboxes the three values with (int) casts,
            // which match because they were boxed from int.
            object[] args = new object[3];
            args[0] = id;
            args[1] = decimal1;
            args[2] = decimal2;
            this.m_isUpdateTransmitterData = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.UpdateTransmitterNumUnit));
            thread.Start(args);
            this.WaitDB(ref this.m_isUpdateTransmitterData);
        }

        private void UpdateTransmitterNumUnit(object obj)
        {
            LogDataDb db = new LogDataDb();
            object[] args = (object[])obj;
            try
            {
                int id = (int)args[0];
                int decimal1 = (int)args[1];
                int decimal2 = (int)args[2];
                db.UpdateTransmitterData(this.m_pc.TbTrn, id, decimal1, decimal2);
                this.m_pc.TbTrUnit = db.ReadUnit();
                this.m_pc.TbUnit = db.ReadUnitListData();
            }
            finally
            {
                this.m_isUpdateTransmitterData = false;
            }
        }

        /// <summary>
        /// Overload that discards the error text.
        /// </summary>
        public dsLogData.送信器設定DataTable ReadTransmitterDataThread()
        {
            string strerr = string.Empty;
            return this.ReadTransmitterDataThread(ref strerr);
        }

        /// <summary>
        /// Waits up to 300 s for all-transmitter, group and settings writes to finish, then reads
        /// the transmitter settings table.
        /// </summary>
        public dsLogData.送信器設定DataTable ReadTransmitterDataThread(ref string strerr)
        {
            DateTime dtnow = DateTime.Now;
            // This wait does not include the single-transmitter update or insert flags.
            while (this.m_isUpdateAllTransmitterData || this.m_isGroupData || this.m_isSettingData)
            {
                if (this.TimeOut(dtnow))
                {
                    break;
                }
            }
            this.m_tb = new DataTable();
            this.m_isReadTransmitterData = true;
            Thread thread = new Thread(new ThreadStart(this.ReadTransmitterData));
            thread.Start();
            this.WaitDB(ref this.m_isReadTransmitterData);
            strerr = this.m_strerr;
            // The worker stores a typed transmitter-settings table into the DataTable field, and
            // the cast restores that type for the caller.
            return (dsLogData.送信器設定DataTable)this.m_tb;
        }

        private void ReadTransmitterData()
        {
            LogDataDb db = new LogDataDb();
            this.m_tb = db.ReadTransmitterData(ref this.m_strerr);
            this.m_isReadTransmitterData = false;
        }

        /// <summary>
        /// Reads receiver registration data without waiting on any other flag; the error text comes
        /// back through strerr.
        /// </summary>
        public dsLogData.受信器登録情報DataTable ReadReceiverRegDataThread(ref string strerr)
        {
            this.m_tb = new DataTable();
            this.m_isReadReceiverRegDataa = true;
            Thread thread = new Thread(new ThreadStart(this.ReadReceiverRegData));
            thread.Start();
            this.WaitDB(ref this.m_isReadReceiverRegDataa);
            strerr = this.m_strerr;
            return (dsLogData.受信器登録情報DataTable)this.m_tb;
        }

        private void ReadReceiverRegData()
        {
            LogDataDb db = new LogDataDb();
            this.m_tb = db.ReadReceiverRegData(ref this.m_strerr);
            this.m_isReadReceiverRegDataa = false;
        }

        /// <summary>
        /// Reads group data after the same three-flag wait used by the transmitter-settings read;
        /// the returned array comes from the worker.
        /// </summary>
        public GroupData[] ReadGroupDataThread(ref string strerr)
        {
            this.m_group = new GroupData[12];
            DateTime dtnow = DateTime.Now;
            while (this.m_isUpdateAllTransmitterData || this.m_isGroupData || this.m_isSettingData)
            {
                if (this.TimeOut(dtnow))
                {
                    break;
                }
            }
            this.m_isReadGroupData = true;
            Thread thread = new Thread(new ThreadStart(this.ReadGroupData));
            thread.Start();
            this.WaitDB(ref this.m_isReadGroupData);
            strerr = this.m_strerr;
            return this.m_group;
        }

        /// <summary>
        /// The 12 fresh GroupData objects are replaced by db.Data.Group once ReadGroupData has run,
        /// so the caller receives the array held by that LogDataDb.
        /// </summary>
        private void ReadGroupData()
        {
            LogDataDb db = new LogDataDb();
            for (int i = 0; i < this.m_group.Length; i++)
            {
                this.m_group[i] = new GroupData();
            }
            db.ReadGroupData(ref this.m_strerr);
            this.m_group = db.Data.Group;
            this.m_isReadGroupData = false;
        }

        /// <summary>
        /// Reads the receiver and transmitter id tables into m_pc on a worker, then copies both
        /// references onto the caller's pc. The caller's object is updated even when it differs
        /// from m_pc.
        /// </summary>
        public void ReadIDThread(PCData pc)
        {
            this.m_isReadID = true;
            Thread thread = new Thread(new ThreadStart(this.ReadID));
            thread.Start();
            this.WaitDB(ref this.m_isReadID);
            // Runs after the wait, because the worker fills m_pc only when it completes.
            pc.TbTrn = this.m_pc.TbTrn;
            pc.TbRcv = this.m_pc.TbRcv;
        }

        private void ReadID()
        {
            LogDataDb db = new LogDataDb();
            this.m_pc.TbRcv = db.RecieverIdExtract();
            this.m_pc.TbTrn = db.TransmitteridIdExtractSQLServer();
            this.m_isReadID = false;
        }

        /// <summary>
        /// Writes receiver and transmitter settings and deletes the ids in delid. Returns an empty
        /// string on success and "Err" when UpdateALLSettingData reports failure.
        /// </summary>
        public string UpdateSettingDataThread(PCData pc, dsLogData.受信器設定DataTable tbrcv, dsLogData.送信器設定DataTable tbtrn, ArrayList delid)
        {
            object[] args = new object[4];
            args[0] = pc;
            args[1] = tbrcv;
            args[2] = tbtrn;
            args[3] = delid;
            DateTime dtnow = DateTime.Now;
            while (this.m_isUpdateAllTransmitterData || this.m_isGroupData || this.m_isSettingData)
            {
                if (this.TimeOut(dtnow))
                {
                    break;
                }
            }
            // Cleared before the worker starts so that an earlier error does not show as this
            // call's result.
            this.m_strerr = string.Empty;
            this.m_isSettingData = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.UpdateSettingData));
            thread.Start(args);
            this.WaitDB(ref this.m_isSettingData);
            return this.m_strerr;
        }

        private void UpdateSettingData(object obj)
        {
            object[] args = (object[])obj;
            PCData pc = (PCData)args[0];
            dsLogData.受信器設定DataTable tbrcv = (dsLogData.受信器設定DataTable)args[1];
            dsLogData.送信器設定DataTable tbtrn = (dsLogData.送信器設定DataTable)args[2];
            ArrayList delid = (ArrayList)args[3];
            // UpdateALLSettingData's bool decides the outcome; false sets the error marker, and
            // the flag is cleared on both paths.
            if (!new LogDataDb { DbType = LogDataDb.DATABASETYPE.MAIN }.UpdateALLSettingData(pc, tbrcv, tbtrn, delid))
            {
                this.m_strerr = "Err";
                this.m_isSettingData = false;
                return;
            }
            this.m_isSettingData = false;
        }

        /// <summary>
        /// Writes all group data for the transmitter table. It waits, with message pumping, for
        /// all-transmitter, group, graphic and settings writes, so it never overlaps them unless
        /// 300 s pass.
        /// </summary>
        public void UpdateALLGroupDataThread(GroupData[] group, dsLogData.送信器設定DataTable tbtrn)
        {
            object[] args = new object[2];
            args[0] = group;
            args[1] = tbtrn;
            DateTime dtnow = DateTime.Now;
            // DoEvents and Sleep here add to those already inside TimeOut, keeping the UI
            // responsive during this wait.
            while (this.m_isUpdateAllTransmitterData || this.m_isGroupData || this.m_isGraphicData || this.m_isSettingData)
            {
                if (this.TimeOut(dtnow))
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }
            this.m_isGroupData = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.UpdateALLGroupData));
            thread.Start(args);
            this.WaitDB(ref this.m_isGroupData);
        }

        private void UpdateALLGroupData(object obj)
        {
            object[] args = (object[])obj;
            GroupData[] group = (GroupData[])args[0];
            dsLogData.送信器設定DataTable tbtrn = (dsLogData.送信器設定DataTable)args[1];
            LogDataDb db = new LogDataDb { DbType = LogDataDb.DATABASETYPE.MAIN };
            // Group data is written before the group report settings that depend on the same
            // groups.
            db.UpdateALLGroupData(group, tbtrn);
            db.GroupReportSettingUpdate(group);
            this.m_isGroupData = false;
        }

        /// <summary>
        /// Inserts or updates graphic data on the MAIN database after the same four-flag wait used
        /// for group writes.
        /// </summary>
        public void UpdateALLGraphicDataThread(GraphicData[] graphic)
        {
            object[] args = new object[2];
            args[0] = graphic;
            DateTime dtnow = DateTime.Now;
            while (this.m_isUpdateAllTransmitterData || this.m_isGroupData || this.m_isGraphicData || this.m_isSettingData)
            {
                if (this.TimeOut(dtnow))
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }
            this.m_isGraphicData = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.UpdateALLGraphicData));
            thread.Start(args);
            this.WaitDB(ref this.m_isGraphicData);
        }

        private void UpdateALLGraphicData(object obj)
        {
            GraphicData[] graphic = (GraphicData[])((object[])obj)[0];
            new LogDataDb { DbType = LogDataDb.DATABASETYPE.MAIN }.GraphicDataInsertOrUpdate(graphic);
            this.m_isGraphicData = false;
        }

        /// <summary>
        /// Stores the given timeout on m_pc and reads the unit tables into it. Returns m_pc itself,
        /// so the caller gets the instance's shared PCData rather than a new object.
        /// </summary>
        public PCData GetLogUnitThread(DBTimeOut dbtimeout, ref string strerr)
        {
            this.m_isGetLogUnit = true;
            // Set before the thread starts because GetLogUnit reads the timeout back from m_pc.
            this.m_pc.DBTimeOut = dbtimeout;
            Thread thread = new Thread(new ThreadStart(this.GetLogUnit));
            thread.Start();
            this.WaitDB(ref this.m_isGetLogUnit, 300);
            strerr = this.m_strerr;
            return this.m_pc;
        }

        /// <summary>
        /// Uses m_InstanceName so this read goes to the configured server instance. If ReadUnit
        /// reports an error, the unit list read is skipped and that error is returned.
        /// </summary>
        private void GetLogUnit()
        {
            LogDataDb db = new LogDataDb();
            db.InstanceName = this.m_InstanceName;
            db.DBTimeOut = this.m_pc.DBTimeOut;
            this.m_strerr = string.Empty;
            try
            {
                this.m_pc.TbTrUnit = db.ReadUnit(ref this.m_strerr);
                // The early return still goes through finally, so the flag is cleared and the
                // caller is released.
                if (this.m_strerr != string.Empty)
                {
                    return;
                }
                this.m_pc.TbUnit = db.ReadUnitListData(ref this.m_strerr);
            }
            finally
            {
                this.m_isGetLogUnit = false;
            }
        }

        /// <summary>
        /// Backs up the database to filepath, either full or differential and with or without
        /// encryption, and returns the text the backup call produces.
        /// </summary>
        public string BackUpDataBaseThread(string filepath, bool isFullbackup, bool isEncryption)
        {
            new LogDataDb();
            object[] args = new object[3];
            args[0] = filepath;
            // Slot 1 is the return channel: the worker writes the backup result into this same
            // array, and the caller reads it after the wait. It stays empty if the wait times out
            // first.
            args[1] = string.Empty;
            args[2] = isEncryption;
            this.m_isBackUp = true;
            if (isFullbackup)
            {
                Thread thread = new Thread(new ParameterizedThreadStart(this.BackUpFullDataBase));
                thread.Start(args);
            }
            else
            {
                Thread thread = new Thread(new ParameterizedThreadStart(this.BackUpDiffDataBase));
                thread.Start(args);
            }
            // The wait is raised to 3600 s because backups can run long.
            this.WaitDB(ref this.m_isBackUp, 3600);
            return args[1].ToString();
        }

        /// <summary>
        /// Chooses the encrypted or plain full backup by the flag in slot 2, which arrives as a
        /// boxed bool and is read back through ToString and ToBoolean.
        /// </summary>
        private void BackUpFullDataBase(object obj)
        {
            object[] args = (object[])obj;
            string filepath = args[0].ToString();
            bool isEncryption = Convert.ToBoolean(args[2].ToString());
            LogDataDb db = new LogDataDb();
            if (isEncryption)
            {
                args[1] = db.BackupDBEncryption(filepath);
            }
            else
            {
                args[1] = db.BackupDB(filepath);
            }
            this.m_isBackUp = false;
        }

        /// <summary>
        /// Waits for any database-size query on this instance to finish before starting, then uses
        /// the two-argument backup overloads with false.
        /// </summary>
        private void BackUpDiffDataBase(object obj)
        {
            object[] args = (object[])obj;
            string filepath = args[0].ToString();
            bool isEncryption = Convert.ToBoolean(args[2].ToString());
            LogDataDb db = new LogDataDb();
            // Runs on the worker thread and polls m_isDBSize for up to 300 s; it also sets
            // m_isDataBase while it waits.
            this.WaitDB(ref this.m_isDBSize);
            if (isEncryption)
            {
                args[1] = db.BackupDBEncryption(filepath, false);
            }
            else
            {
                args[1] = db.BackupDB(filepath, false);
            }
            this.m_isBackUp = false;
        }

        /// <summary>
        /// Encrypts filepath into savepath on a worker and returns an empty string on success or
        /// the exception message on failure, waiting up to 3600 s.
        /// </summary>
        public string FileEncryptionThread(string filepath, string savepath)
        {
            this.m_isFileEncryption = true;
            this.m_strerr = string.Empty;
            object[] args = new object[2];
            args[0] = filepath;
            args[1] = savepath;
            Thread thread = new Thread(new ParameterizedThreadStart(this.FileEncryption));
            thread.Start(args);
            this.WaitDB(ref this.m_isFileEncryption, 3600);
            return this.m_strerr;
        }

        /// <summary>
        /// Any exception from key retrieval or encryption is turned into m_strerr, and the flag is
        /// cleared in finally so the caller never waits for the full timeout after a failure.
        /// </summary>
        private void FileEncryption(object obj)
        {
            object[] args = (object[])obj;
            string filepath = args[0].ToString();
            string savepath = args[1].ToString();
            try
            {
                clsCommonKey commonKey = new clsCommonKey();
                // The key comes from LogDataDb.PSS and is passed straight to EncryptFile.
                string key = LogDataDb.PSS();
                commonKey.EncryptFile(filepath, savepath, key);
            }
            catch (Exception ex)
            {
                this.m_strerr = ex.Message;
            }
            finally
            {
                this.m_isFileEncryption = false;
            }
        }

        /// <summary>
        /// Backs up the certificate to filepath and returns the text that BackupCertificate
        /// produces.
        /// </summary>
        public string BackUpCertificateThread(string filepath)
        {
            this.m_isBackUpCertificate = true;
            this.m_strerr = string.Empty;
            object[] args = new object[1];
            args[0] = filepath;
            Thread thread = new Thread(new ParameterizedThreadStart(this.BackUpCertificate));
            thread.Start(args);
            this.WaitDB(ref this.m_isBackUpCertificate, 3600);
            return this.m_strerr;
        }

        private void BackUpCertificate(object obj)
        {
            string filepath = ((object[])obj)[0].ToString();
            LogDataDb db = new LogDataDb();
            this.m_strerr = db.BackupCertificate(filepath);
            this.m_isBackUpCertificate = false;
        }

        /// <summary>
        /// Reads the header of a backup file into tb and returns the error text; the wait is
        /// shortened to 60 s.
        /// </summary>
        public string ReadHeaderbackUpFileThread(string filepath, ref DataTable tb)
        {
            this.m_isReadHeaderbackUpFile = true;
            this.m_strerr = string.Empty;
            object[] args = new object[1];
            args[0] = filepath;
            Thread thread = new Thread(new ParameterizedThreadStart(this.ReadHeaderbackUpFile));
            thread.Start(args);
            this.WaitDB(ref this.m_isReadHeaderbackUpFile, 60);
            // tb receives the shared m_tb that the worker filled through its ref argument.
            tb = this.m_tb;
            return this.m_strerr;
        }

        private void ReadHeaderbackUpFile(object obj)
        {
            string filepath = ((object[])obj)[0].ToString();
            LogDataDb db = new LogDataDb();
            this.m_strerr = db.ReadHeaderbackUpFile(filepath, ref this.m_tb);
            this.m_isReadHeaderbackUpFile = false;
        }

        /// <summary>
        /// Rebuilds or reorganizes indexes with the given fill factor, waiting up to 3600 s.
        /// </summary>
        public void IndexDataBaseThread(int fillfactor)
        {
            new LogDataDb();
            this.m_isIndex = true;
            object arg = fillfactor;
            Thread thread = new Thread(new ParameterizedThreadStart(this.IndexDataBase));
            thread.Start(arg);
            this.WaitDB(ref this.m_isIndex, 3600);
        }

        private void IndexDataBase(object obj)
        {
            // Convert.ToByte throws OverflowException for values below 0 or above 255, so the
            // index call only runs with a fill factor in the byte range.
            byte fillfactor = Convert.ToByte(obj);
            LogDataDb db = new LogDataDb();
            db.IndexRebuildReorganize(fillfactor);
            this.m_isIndex = false;
        }

        /// <summary>
        /// DBSizeThread overloads default dbtype to 0, the MAIN database, and discard totalsize
        /// when the caller does not ask for it.
        /// </summary>
        public float DBSizeThread()
        {
            float totalsize = 0f;
            return this.DBSizeThread(ref totalsize, 0);
        }

        public float DBSizeThread(int dbtype)
        {
            float totalsize = 0f;
            return this.DBSizeThread(ref totalsize, dbtype);
        }

        public float DBSizeThread(ref float totalsize)
        {
            return this.DBSizeThread(ref totalsize, 0);
        }

        /// <summary>
        /// Returns the size from SqlGetDBSize and sets totalsize. dbtype 0 selects MAIN and 1
        /// selects FILE; any other value leaves LogDataDb's own DbType in place.
        /// </summary>
        public float DBSizeThread(ref float totalsize, int dbtype)
        {
            new LogDataDb();
            object[] args = new object[3];
            // Both result slots start at 0f, so a failed query returns 0 for both sizes, and the
            // error text is left in m_strerr.
            args[0] = 0f;
            args[1] = 0f;
            args[2] = dbtype;
            this.m_strerr = string.Empty;
            this.m_isDBSize = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.DBSize));
            thread.Start(args);
            this.WaitDB(ref this.m_isDBSize);
            totalsize = Convert.ToSingle(args[1]);
            return Convert.ToSingle(args[0]);
        }

        /// <summary>
        /// Writes the two sizes back into the shared argument array, which the entry point still
        /// holds and reads after the wait.
        /// </summary>
        private void DBSize(object obj)
        {
            object[] args = (object[])obj;
            LogDataDb db = new LogDataDb();
            try
            {
                int dbtype = Convert.ToInt32(args[2]);
                // For example, DBSizeThread(1) sets DbType to FILE before the size query.
                if (dbtype == 0)
                {
                    db.DbType = LogDataDb.DATABASETYPE.MAIN;
                }
                else if (dbtype == 1)
                {
                    db.DbType = LogDataDb.DATABASETYPE.FILE;
                }
                float totalsize = 0f;
                float size = db.SqlGetDBSize(ref totalsize);
                args[0] = size;
                args[1] = totalsize;
            }
            catch (Exception ex)
            {
                this.m_strerr = ex.Message;
            }
            finally
            {
                this.m_isDBSize = false;
            }
        }

        /// <summary>
        /// Returns the file size total from FileSizeRead, or 0 if it throws; the exception message
        /// is kept in m_strerr.
        /// </summary>
        public long TotalFileSizeThread()
        {
            new LogDataDb();
            object[] args = new object[3];
            // Starts as a boxed 0f; the worker replaces it with a boxed long, and Convert.ToInt64
            // handles either.
            args[0] = 0f;
            this.m_strerr = string.Empty;
            this.m_isTotalFileSize = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.TotalFileSize));
            thread.Start(args);
            this.WaitDB(ref this.m_isTotalFileSize);
            return Convert.ToInt64(args[0]);
        }

        private void TotalFileSize(object obj)
        {
            object[] args = (object[])obj;
            LogDataDb db = new LogDataDb();
            try
            {
                long size = db.FileSizeRead();
                args[0] = size;
            }
            catch (Exception ex)
            {
                this.m_strerr = ex.Message;
            }
            finally
            {
                this.m_isTotalFileSize = false;
            }
        }

        /// <summary>
        /// Checks the given SQL Server instance on a worker and returns the text from
        /// SqlServerInstanceCheck.
        /// </summary>
        public string SQLServerConnectThread(string instance)
        {
            object[] args = new object[1];
            args[0] = instance;
            this.m_isSQLServerConnect = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.SQLServerConnect));
            thread.Start(args);
            this.WaitDB(ref this.m_isSQLServerConnect, 3600);
            return this.m_SQLServerConnectErr;
        }

        private void SQLServerConnect(object obj)
        {
            object[] args = (object[])obj;
            LogDataDb db = new LogDataDb();
            db.DbType = LogDataDb.DATABASETYPE.MAIN;
            db.InstanceName = args[0].ToString();
            this.m_SQLServerConnectErr = db.SqlServerInstanceCheck();
            this.m_isSQLServerConnect = false;
        }

        /// <summary>
        /// Searches for SQL Server instances and returns the names found, waiting up to 3600 s; the
        /// argument array is passed but not read by the worker.
        /// </summary>
        public string[] SQLServerSearchThread()
        {
            object[] args = new object[3];
            this.m_isSQLServerSearch = true;
            Thread thread = new Thread(new ParameterizedThreadStart(this.SQLServerSearch));
            thread.Start(args);
            this.WaitDB(ref this.m_isSQLServerSearch, 3600);
            return this.m_Instans;
        }

        private void SQLServerSearch(object obj)
        {
            LogDataDb db = new LogDataDb();
            // Reset before the search so a search that ends without a result does not return names
            // from an earlier call.
            this.m_Instans = new string[0];
            db.DbType = LogDataDb.DATABASETYPE.MAIN;
            this.m_Instans = db.InstanceSearch();
            this.m_isSQLServerSearch = false;
        }

        /// <summary>
        /// Default wait of 300 s.
        /// </summary>
        private bool WaitDB(ref bool isflag)
        {
            return this.WaitDB(ref isflag, 300);
        }

        /// <summary>
        /// Polls isflag until a worker clears it, returning true, or until timeout seconds pass,
        /// returning false. While it polls, IsDataBase reports true. The flag is passed by ref so
        /// the loop sees the worker's write to the field itself.
        /// </summary>
        private bool WaitDB(ref bool isflag, int timeout)
        {
            DateTime dtnow = DateTime.Now;
            while (isflag)
            {
                // Set on each pass, and cleared on both exit paths.
                this.m_isDataBase = true;
                if (this.TimeOut(dtnow, timeout))
                {
                    this.m_isDataBase = false;
                    return false;
                }
                Thread.Sleep(1);
            }
            this.m_isDataBase = false;
            return true;
        }

        private bool TimeOut(DateTime dtnow)
        {
            int timeout = 300;
            return this.TimeOut(dtnow, timeout);
        }

        /// <summary>
        /// True once more than timeout whole seconds have passed since dtnow; otherwise it pumps
        /// messages, sleeps 1 ms and returns false.
        /// </summary>
        private bool TimeOut(DateTime dtnow, int timeout)
        {
            // timeout minus the time left until dtnow + timeout equals the elapsed seconds. For
            // timeout 60 and 61.4 s elapsed: 60 − (−1.4) = 61.4, which rounds to 61 > 60, so true.
            // At 60.4 s it rounds to 60, which is not > 60, so false.
            if (Convert.ToInt32((double)(timeout - ((TimeSpan)dtnow.AddSeconds((double)timeout).Subtract(DateTime.Now)).TotalSeconds)) > timeout)
            {
                return true;
            }
            // Pumping messages here is what keeps the Windows Forms UI responsive in every waiting
            // loop that calls TimeOut.
            Application.DoEvents();
            Thread.Sleep(1);
            return false;
        }

        /// <summary>
        /// True only while a WaitDB loop on this instance is polling.
        /// </summary>
        public bool IsDataBase
        {
            get => 
                this.m_isDataBase;
            set => 
                this.m_isDataBase = value;
        }

        /// <summary>
        /// Timeout settings applied to LogDataDb by the workers that set DBTimeOut.
        /// </summary>
        public DBTimeOut DBTimeOut
        {
            get => 
                this.m_dbtimeout;
            set => 
                this.m_dbtimeout = value;
        }

        /// <summary>
        /// Instance name used by the unit read in GetLogUnitThread.
        /// </summary>
        public string InstanceName
        {
            get => 
                this.m_InstanceName;
            set => 
                this.m_InstanceName = value;
        }

        /// <summary>
        /// Exposes the shared m_strerr, so it holds the last error text written by whichever
        /// operation ran most recently.
        /// </summary>
        public string ErrString
        {
            get => 
                this.m_strerr;
            set => 
                this.m_strerr = value;
        }
    }
}

/*
 * Holds the PC-side application settings in memory. These are typed DataTables for users,
 * receivers, transmitters, units and screen layout, plus mail, SNTP, CSV, backup, FTP, HTML,
 * broadcast, polling and report options. Every settable property is a plain get/set over its field
 * with no validation, so ranges and formats depend on whoever assigns them. Field initializers and
 * the constructor supply the defaults, including five mail slots and output folders under the
 * user's Documents folder. Clone makes a shallow copy, so tables, hashtables and the mail array
 * stay shared between the copy and the original.
 */
using System;
using PrinoFen.ds;
using db = PrinoFen.ds.dsLogData;

namespace PrinoFen
{
    public class PCData
    {
        #region //Const
        /// <summary>
        /// Built on every read from the roaming application-data folder with a fixed subfolder
        /// appended, so the result follows the current user profile. It is computed, not a
        /// constant.
        /// </summary>
        public string DEFAULT_SETTINGPATH
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CHINO\MDSeries8"; }
        }
        /// <summary>
        /// Follows the same pattern under the user's Documents folder (SpecialFolder.Personal). The
        /// constructor copies this path once into the CSV, FTP, PDF and HTML output folders.
        /// </summary>
        public string DEFAULT_SAVEPATH
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\CHINO\MDSeries8"; }
        }
        #endregion

        #region //Field
        /// <summary>
        /// Captured when the instance is created, not when it is read; Clone copies the same value.
        /// </summary>
        private DateTime m_baseTime = DateTime.Now;
        /// <summary>
        /// Wizard and engineering modes both start off, and nothing in this class switches them on.
        /// </summary>
        private bool m_isWizard;
        private bool m_isEngineering;
        /// <summary>
        /// Defaults to 256; only the DBVersion setter changes it.
        /// </summary>
        private int m_dbversion = 256;

        //ユーザー設定
        private db.ユーザ一覧DataTable m_tbuser = new db.ユーザ一覧DataTable();

        //受信器設定
        private System.Collections.Hashtable m_receiverName = new System.Collections.Hashtable();   //受信器ID.Name

        /// <summary>
        /// Each table starts empty and belongs to this instance until a setter swaps it. After
        /// Clone, both objects point to the same table instance.
        /// </summary>
        private db.受信器設定DataTable m_tbrcv = new db.受信器設定DataTable();
        private db.受信器登録情報DataTable m_tbrcvreg = new db.受信器登録情報DataTable();

        //送信器設定
        private System.Collections.Hashtable m_transmitterName = new System.Collections.Hashtable();  //送信器ID.Name
        /// <summary>
        /// The transmitter settings follow the receiver side: a hashtable for names plus typed
        /// tables.
        /// </summary>
        private db.送信器設定DataTable m_tbtrn = new db.送信器設定DataTable();
        private db.予備送信器DataTable m_tbunregtrn = new db.予備送信器DataTable();  //file取込

        //単位一覧
        private db.送信器単位一覧DataTable m_tbTrUnit = new db.送信器単位一覧DataTable();
        /// <summary>
        /// Written with the dataset path rather than the db alias, but it resolves to the same
        /// generated type the alias would give.
        /// </summary>
        private ds.dsLogData.トレンドグラフ単位一覧DataTable m_tbUnit = new PrinoFen.ds.dsLogData.トレンドグラフ単位一覧DataTable();

        //画面設定
        private db.画面設定DataTable m_tbScreenSetting = new db.画面設定DataTable();

        //メール設定
        private MailSetting[] m_mails;

        /// <summary>
        /// Created per instance with its own defaults, but Clone shares this object between the
        /// copy and the original.
        /// </summary>
        private DBTimeOut m_dbtimeout = new DBTimeOut();
    
        // インデックス再構築
        private bool m_isIndex = true;
        /// <summary>
        /// Fill factor percentage for the index rebuild. It is stored as a byte, so the 0 to 100
        /// range SQL Server accepts is kept only by what callers assign.
        /// </summary>
        private byte m_fillFactor = 90;

        private string m_logCycle = string.Empty;
        private bool m_isLogCollectStop;
        private int m_logDay;
        /// <summary>
        /// All schedule timestamps in this class start at the same fixed early value, so any real
        /// clock time compares later than an unset one.
        /// </summary>
        private DateTime m_logTime = new DateTime(1900, 1, 1);

        //警報設定
        private bool m_isWarningSound;
        /// <summary>
        /// Of the alarm options, only flashing is on by default; sound and mail start false.
        /// </summary>
        private bool m_isWarningFlush = true;
        private bool m_isWarningMail;
        /// <summary>
        /// Zero by default, like the receiver-error mail setting; this class enforces no range for
        /// either.
        /// </summary>
        private int m_dataLoss;
        private int m_recieverErrMail;

        //SNTP設定
        private bool m_clockSync = true;
        private string m_sntpPrimary = string.Empty;
        private string m_sntpSecondary = string.Empty;
        private bool m_sntpCompensation;

        //日付設定
        private bool m_nowPCTime;
        /// <summary>
        /// Holds default(DateTime) until assigned, unlike the schedule fields that start at the
        /// fixed early value.
        /// </summary>
        private DateTime m_clock;
        private DateTime m_manualclock;

        private string m_smtpServer = string.Empty;
        /// <summary>
        /// The port defaults follow the usual protocol numbers: 25 for SMTP here, 110 for POP3 and
        /// 21 for FTP below.
        /// </summary>
        private int m_smtpPortNo = 25;
        private bool m_isSmtpAuth;
        private int m_ssltsl; //0:自動認識、1:SSL、2:TLS
        private bool m_ispopbeforeSmtp;
        private bool m_smtpPop = true;
        private string m_smtpUserID = string.Empty;
        private string m_smtpPassword = string.Empty;

        /// <summary>
        /// POP and the three SMTP authentication methods (LOGIN, PLAIN, CRAM-MD5) default to
        /// enabled, while SMTP authentication itself and POP-before-SMTP default to off.
        /// </summary>
        private bool m_isSmtpAuthLogin = true;
        private bool m_isSmtpAuthPlain = true;
        private bool m_isSmtpAuthCramMd5 = true;

        private int m_smtpWaitTime = 500;
        private int m_smtpTimeOut = 10000;
        /// <summary>
        /// SSL permission defaults to off, while automatic selection and every protocol flag below
        /// default to on.
        /// </summary>
        private bool m_isSSLPermit = false;
        private bool m_isallLine = true;

        private bool m_isautossltls = true;
        private bool m_isssl2 = true;
        private bool m_isssl3 = true;
        private bool m_istls1_0 = true;
        private bool m_istls1_1 = true;
        /// <summary>
        /// The protocol flags and automatic selection are independent booleans; this class does not
        /// require that any of them stays enabled.
        /// </summary>
        private bool m_istls1_2 = true;

        private string m_popServer = string.Empty;
        private string m_popUserID = string.Empty;
        private string m_popPassword = string.Empty;
        private int m_popPortNo = 110;

        private string m_fromAddress = string.Empty;

        //CSV自動出力
        private bool m_iscsvAuto;
        /// <summary>
        /// The constructor overwrites this with DEFAULT_SAVEPATH, so the empty initializer is never
        /// seen after construction.
        /// </summary>
        private string m_csvAutoPath = string.Empty;
        private DateTime m_csvAutoSaveTime = new DateTime(1900, 1, 1);
        private DateTime m_dtcsvend = new DateTime(1900, 1, 1);
        //ログ自動出力
        private DateTime m_dtLogAutoTime = new DateTime(1900, 1, 1);

        private string m_monitorMail = string.Empty;
        private int m_monitorMailTime = 1;
        private bool m_isMonitorPeriod;

        //監視期間
        private DateTime m_dtMonitorMailStartTime = new DateTime(1900, 1, 1);
        private DateTime m_dtMonitorMailEndTime = new DateTime(1900, 1, 1);
        private DateTime m_dtMonitorMailTime = new DateTime(1900, 1, 1);

        //自動バックアップ
        private string m_backup = "無効";
        private int m_backupday = 3;
        private DateTime m_dtBackUpTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// The default backup folder is a fixed absolute path on drive C and is not derived from
        /// DEFAULT_SAVEPATH.
        /// </summary>
        private string m_backupPath = @"C:\JALVALOR\MD8";

        //データベース読込
        private bool m_issqlcheck;
        private int m_datareadRetry;

        //バックアップ保存形式
        private bool m_isBackUpEncryption = true;
        private bool m_backupType = true; //true: 証明書バックアップ

        //FTP送信
        private bool m_isFtp;
        /// <summary>
        /// Replaced in the constructor like the CSV path, while the FTP server folder below keeps
        /// its empty default.
        /// </summary>
        private string m_ftppath = string.Empty;
        private string m_ftpServer = string.Empty;
        private int m_ftpPortNo = 21;
        private string m_ftpUserId = string.Empty;
        private string m_ftpPassword = string.Empty;
        private string m_ftpServerFolder = string.Empty;
        private int m_ftpInterval = 180;
        private int m_ftplogdatamode; // 0 logdata 1 FD(file desctiptor の略)

        //HTML出力
        private bool m_isHTML;
        /// <summary>
        /// The constructor sets a fixed HTML file name and a Documents-based folder, so these empty
        /// initializers are overwritten.
        /// </summary>
        private string m_htmlFileName = string.Empty;
        private string m_htmlPath = string.Empty;

        /// <summary>
        /// The broadcast retry count defaults to 0, while broadcasting itself and directed
        /// broadcast default to on.
        /// </summary>
        private int m_bloadCastRetry;
        //ブロードキャスト設定
        private bool m_bloadCast = true;
        private int m_bloadCastWaitTime = 5;
        private bool m_isbloadCastDirected = true;

        //警報リセット
        private int m_alarmUpdateCnt = 1;
        //監視間隔
        private int m_ipWait = 7;
        private int m_polingTime = 5;
        //リトライ
        private int m_tcpRetry = 3;
        private int m_tcpTimeOut = 10;

        //フルバックアップ
        private bool m_IsFullBackUp = true;

        //バックアップ世代数
        private int m_BackupGeneration = 1;

        //ログ取込トリガ数
        private int m_LogTriggerNum = 1;
        /// <summary>
        /// The monitor screen options (CSV ID, JavaScript and cancel on tab change) all default to
        /// on.
        /// </summary>
        private bool m_IsMonitorCSVID = true;
        private bool m_IsJavaScript = true;
        private bool m_IsMonitorCancel = true;
        private int m_MonitorWait = 1500;

        //グラフ自動収集
        private bool m_IsGraphic;
        private int m_GraphicMonitorInterval = 5;

        //分類表出力
        private bool m_IsAutoReport = false;
        /// <summary>
        /// Overwritten by the constructor with DEFAULT_SAVEPATH.
        /// </summary>
        private string m_PDFPath = string.Empty;
        private short m_ReportBaseHour;
        /// <summary>
        /// The report base day starts at 1, and the base hour keeps the short default of 0.
        /// </summary>
        private short m_ReportBaseDay = 1;
        private DateTime m_dtAutoDayReport = new DateTime(1900, 1, 1);
        private DateTime m_dtAutoMonthReport = new DateTime(1900, 1, 1);


        #region "Grid操作"
        private float m_GraphOffsetX;
        private float m_GraphOffsetY;
        private float m_DetailOffsetX;
        private float m_DetailOffsetY;
        private float m_TotalOffsetX;
        private float m_TotalOffsetY;
        #endregion
        #endregion

        #region //Property

        public DateTime BaseTime
        {
            get { return this.m_baseTime; }
            set { this.m_baseTime = value; }
        }
        public bool IsWizard
        {
            get { return this.m_isWizard; }
            set { this.m_isWizard = value; }
        }

        public bool IsEngineering
        {
            get { return this.m_isEngineering; }
            set { this.m_isEngineering = value; }
        }
        public int DBVersion
        {
            get { return this.m_dbversion; }
            set { this.m_dbversion = value; }
        }
        public db.ユーザ一覧DataTable TbUser
        {
            get { return this.m_tbuser; }
            // Assigning through a setter replaces the whole table, so code holding the old
            // reference keeps the old rows.
            set { this.m_tbuser = value; }
        }
        /// <summary>
        /// 受信器IDと名前を格納したハッシュテーブルの一覧
        /// </summary>
        public System.Collections.Hashtable ReceiverName
        {
            // Keys and values are untyped objects, so readers must cast the ID and the name
            // themselves.
            get { return this.m_receiverName; }
            set { this.m_receiverName = value; }
        }
        public db.受信器設定DataTable TbRcv
        {
            get { return this.m_tbrcv; }
            set { this.m_tbrcv = value; }
        }
        public db.受信器登録情報DataTable TbRcvReg
        {
            get { return this.m_tbrcvreg; }
            set { this.m_tbrcvreg = value; }
        }

        public System.Collections.Hashtable TransmitterName
        {
            get { return this.m_transmitterName; }
            set { this.m_transmitterName = value; }
        }
        public db.送信器設定DataTable TbTrn
        {
            get { return this.m_tbtrn; }
            set { this.m_tbtrn = value; }
        }
        public db.予備送信器DataTable TbUnRegtrn
        {
            get { return this.m_tbunregtrn; }
            set { this.m_tbunregtrn = value; }
        }
        public db.送信器単位一覧DataTable TbTrUnit
        {
            get { return this.m_tbTrUnit; }
            set { this.m_tbTrUnit = value; }
        }
        public ds.dsLogData.トレンドグラフ単位一覧DataTable TbUnit
        {
            get { return this.m_tbUnit; }
            set { this.m_tbUnit = value; }
        }
        public ds.dsLogData.画面設定DataTable TbScreenSetting
        {
            get { return this.m_tbScreenSetting; }
            set { this.m_tbScreenSetting = value; }
        }
        public DBTimeOut DBTimeOut
        {
            get { return this.m_dbtimeout; }
            set { this.m_dbtimeout = value; }
        }
        /// <summary>インデックス再構築</summary>
        public bool IsIndex
        {
            get { return m_isIndex; }
            set { m_isIndex = value; }
        }
        /// <summary>インデックス再構築FillFactor値</summary>
        public byte FillFactor
        {
            // Returns and stores the raw byte; the field notes the expected range.
            get { return m_fillFactor; }
            set { m_fillFactor = value; }
        }

        public string LogCycle { get => m_logCycle; set => m_logCycle = value; }
        public bool IsLogCollectStop
        {
            get { return this.m_isLogCollectStop; }
            set { this.m_isLogCollectStop = value; }
        }
        public int LogDay
        {
            get { return m_logDay; }
            set { this.m_logDay = value; }
        }
        public DateTime LogTime
        {
            get { return this.m_logTime; }
            set { this.m_logTime = value; }
        }

        public bool IsWarningSound
        {
            get { return this.m_isWarningSound; }
            set { this.m_isWarningSound = value; }
        }
        public bool IsWarningFlush
        {
            get { return this.m_isWarningFlush; }
            set { this.m_isWarningFlush = value; }
        }
        public bool IsWarningMail
        {
            get { return this.m_isWarningMail; }
            set { this.m_isWarningMail = value; }
        }
        public int DataLoss
        {
            get { return this.m_dataLoss; }
            set { this.m_dataLoss = value; }
        }
        public int RecieverErrMail
        {
            get { return this.m_recieverErrMail; }
            set { this.m_recieverErrMail = value; }
        }

        public bool ClockSync { get => m_clockSync; set => m_clockSync = value; }

        /// <summary>
        /// SNTPサーバープライマリ
        /// </summary>
        public string SntpPrimary
        {
            get { return m_sntpPrimary; }
            set { m_sntpPrimary = value; }
        }
        public string SntpSecondary
        {
            get { return m_sntpSecondary; }
            set { m_sntpSecondary = value; }
        }

        public bool SntpCompensation
        {
            get { return this.m_sntpCompensation; }
            set { this.m_sntpCompensation = value; }
        }

        public bool NowPCTime
        {
            get { return m_nowPCTime; }
            set { m_nowPCTime = value; }
        }

        public DateTime Clock
        {
            get { return m_clock; }
            set { m_clock = value; }
        }
        /// <summary>現在日時の保存</summary>
        public DateTime ManualClock
        {
            get { return m_manualclock; }
            set { m_manualclock = value; }
        }

        #region "Smtp"
        public string SmtpServer
        {
            get { return m_smtpServer; }
            set { m_smtpServer = value; }
        }
        public int SmtpPort
        {
            get { return m_smtpPortNo; }
            set { m_smtpPortNo = value; }
        }
        public bool IsSmtpAuth
        {
            get { return m_isSmtpAuth; }
            set { m_isSmtpAuth = value; }
        }
        public bool IsSmtpPop
        {
            get { return m_smtpPop; }
            set { m_smtpPop = value; }
        }
        public string SmtpUserID
        {
            get { return m_smtpUserID; }
            set { m_smtpUserID = value; }
        }
        public string SmtpPassword
        {
            get { return m_smtpPassword; }
            set { m_smtpPassword = value; }
        }

        public bool IsSmtpAuthLogin
        {
            get { return m_isSmtpAuthLogin; }
            set { m_isSmtpAuthLogin = value; }
        }
        public bool IsSmtpAuthPlain
        {
            get { return m_isSmtpAuthPlain; }
            set { m_isSmtpAuthPlain = value; }
        }
        public bool IsSmtpAuthCramMd5
        {
            get { return m_isSmtpAuthCramMd5; }
            set { m_isSmtpAuthCramMd5 = value; }
        }

        public int SmtpWaitTime
        {
            get { return m_smtpWaitTime; }
            set { m_smtpWaitTime = value; }
        }
        public int SmtpTimeOut
        {
            get { return m_smtpTimeOut; }
            set { m_smtpTimeOut = value; }
        }

        public bool IsSSLPermit
        {
            get { return m_isSSLPermit; }
            set { m_isSSLPermit = value; }
        }
        public bool IsAllLine
        {
            get { return m_isallLine; }
            set { m_isallLine = value; }
        }

        /// <summary>
        /// The field's comment lists 0, 1 and 2 as the meaningful values, but other integers are
        /// stored unchanged.
        /// </summary>
        public int SSLTSL
        {
            get { return m_ssltsl; }
            set { m_ssltsl = value; }
        }

        public bool IsAutoSSLTLS
        {
            get { return m_isautossltls; }
            set { m_isautossltls = value; }
        }
        public bool IsSSL2
        {
            get { return m_isssl2; }
            set { m_isssl2 = value; }
        }
        public bool IsSSL3
        {
            get { return m_isssl3; }
            set { m_isssl3 = value; }
        }
        public bool IsTLS1_0
        {
            get { return m_istls1_0; }
            set { m_istls1_0 = value; }
        }
        public bool IsTLS1_1
        {
            get { return m_istls1_1; }
            set { m_istls1_1 = value; }
        }
        public bool IsTLS1_2
        {
            get { return m_istls1_2; }
            set { m_istls1_2 = value; }
        }

        public bool IsPopbeforeSmtp
        {
            get { return m_ispopbeforeSmtp; }
            set { m_ispopbeforeSmtp = value; }
        }
        public string PopServer
        {
            get { return m_popServer; }
            set { m_popServer = value; }
        }
        public string PopUserID
        {
            get { return m_popUserID; }
            set { m_popUserID = value; }
        }
        public string PopPassword
        {
            get { return m_popPassword; }
            set { m_popPassword = value; }
        }
        public int PopPort
        {
            get { return m_popPortNo; }
            set { m_popPortNo = value; }
        }

        public string FromAddress
        {
            get { return m_fromAddress; }
            set { m_fromAddress = value; }
        }

        /// <summary>
        /// Returns the live array, so changing one of its elements changes this instance's mail
        /// settings directly.
        /// </summary>
        public MailSetting[] Mails
        {
            get { return m_mails; }
            set { m_mails = value; }
        }
        #endregion

        #region "CSV Security"
        public string CsvAutoPath
        {
            get { return m_csvAutoPath; }
            set { m_csvAutoPath = value; }
        }
        /// <summary>自動ファイル保存フラグ</summary>
        public bool IsCSVAuto
        {
            get { return m_iscsvAuto; }
            set { m_iscsvAuto = value; }
        }

        /// <summary>自動CSV保存時刻</summary>
        public DateTime CSVAutoSaveTime
        {
            get { return m_csvAutoSaveTime; }
            set { m_csvAutoSaveTime = value; }
        }
        /// <summary>自動CSV保存終了</summary>
        public DateTime dtCSVEnd
        {
            get { return m_dtcsvend; }
            set { m_dtcsvend = value; }
        }
        /// <summary>自動Log保存時刻</summary>
        public DateTime dtLogAutoTime
        {
            get { return m_dtLogAutoTime; }
            set { m_dtLogAutoTime = value; }
        }
        #endregion

        #region "Monitor"
        /// <summary>メール送信先一覧</summary>
        /// <remarks>メール送信先一覧</remarks>
        public string MonitorMail
        {
            get { return m_monitorMail; }
            set { m_monitorMail = value; }
        }
        /// <summary>送信時刻</summary>
        /// <remarks>監視メール送信時刻</remarks>
        public int MonitorMailTime
        {
            get { return m_monitorMailTime; }
            set { m_monitorMailTime = value; }
        }
        /// <summary>監視期間</summary>
        public bool IsMonitorPeriod
        {
            get { return m_isMonitorPeriod; }
            set { m_isMonitorPeriod = value; }
        }
        /// <summary>監視期間(開始時刻)</summary>
        public DateTime dtMonitorMailStartTime
        {
            get { return m_dtMonitorMailStartTime; }
            set { m_dtMonitorMailStartTime = value; }
        }
        /// <summary>監視期間(終了時刻)</summary>
        public DateTime dtMonitorMailEndTime
        {
            get { return m_dtMonitorMailEndTime; }
            set { m_dtMonitorMailEndTime = value; }
        }
        /// <summary>監視時刻</summary>
        public DateTime dtMonitorMailTime
        {
            get { return m_dtMonitorMailTime; }
            set { m_dtMonitorMailTime = value; }
        }

        public string BackUp
        {
            get { return m_backup; }
            set { m_backup = value; }
        }
        public int BackUpDay
        {
            get { return m_backupday; }
            set { m_backupday = value; }
        }
        public DateTime dtBackUpTime
        {
            get { return m_dtBackUpTime; }
            set { m_dtBackUpTime = value; }
        }
        public string BackUpPath
        {
            get { return m_backupPath; }
            set { m_backupPath = value; }
        }
        public bool IsBackUpEncryption
        {
            get { return m_isBackUpEncryption; }
            set { m_isBackUpEncryption = value; }
        }
        public bool IsSqlCheck
        {
            get { return m_issqlcheck; }
            set { m_issqlcheck = value; }
        }
        public int DataReadRetry
        {
            get { return m_datareadRetry; }
            set { m_datareadRetry = value; }
        }
        public bool IsBackUpType
        {
            get { return m_backupType; }
            set { m_backupType = value; }
        }

        #region "FTP自動転送"
        /// <summary>FTP送信</summary>
        public bool IsFTP
        {
            get { return m_isFtp; }
            set { m_isFtp = value; }
        }
        /// <summary>FileUploadPath</summary>
        public string FTPPath
        {
            get { return m_ftppath; }
            set { m_ftppath = value; }
        }
        /// <summary>FTPサーバー側アドレス</summary>
        /// <seealso cref="LogFTP.FtpServer"/>
        public string FTPServer
        {
            get { return m_ftpServer; }
            set { m_ftpServer = value; }
        }
        /// <summary>FTPサーバー側ポート番号</summary>
        /// <seealso cref="LogFTP.FtpPort"/>
        public int FTPPort
        {
            get { return m_ftpPortNo; }
            set { m_ftpPortNo = value; }
        }
        /// <summary>FTPサーバー側ユーザID</summary>
        /// <seealso cref="LogFTP.FtpUser"/>
        public string FTPUserId
        {
            get { return m_ftpUserId; }
            set { m_ftpUserId = value; }
        }
        /// <summary>FTPサーバー側パスワード</summary>
        /// <seealso cref="LogFTP.FtpPass"/>
        public string FTPPassword
        {
            get { return m_ftpPassword; }
            set { m_ftpPassword = value; }
        }
        /// <summary>FTPサーバー側フォルダ</summary>
        /// <seealso cref="LogFTP.FtpServerFolder"/>
        public string FTPServerFolder
        {
            get { return m_ftpServerFolder; }
            set { m_ftpServerFolder = value; }
        }
        /// <summary>ファイルチェック間隔</summary>
        public int FTPInterval
        {
            get { return m_ftpInterval; }
            set { m_ftpInterval = value; }
        }

        /// <summary>
        /// FTPで送信するログファイルの種類を識別
        /// </summary>
        public int FTPLogDataMode
        {
            // The field names 0 and 1 as the modes, but the setter accepts any int.
            get { return m_ftplogdatamode; }
            set { m_ftplogdatamode = value; }
        }
        #endregion

        #region "HTMLファイル出力"
        public bool IsHTML
        {
            get { return m_isHTML; }
            set { m_isHTML = value; }
        }
        public string HTMLFileName
        {
            get { return m_htmlFileName; }
            set { m_htmlFileName = value; }
        }
        public string HTMLPath
        {
            get { return m_htmlPath; }
            set { m_htmlPath = value; }
        }
        #endregion

        public int AlarmUpdateCnt
        {
            get { return m_alarmUpdateCnt; }
            set { m_alarmUpdateCnt = value; }
        }

        public bool IsBloadCast
        {
            get { return m_bloadCast; }
            set { m_bloadCast = value; }
        }
        public int BloadCastWaitTime
        {
            get { return m_bloadCastWaitTime; }
            set { m_bloadCastWaitTime = value; }
        }
        public bool IsBloadCastDirected
        {
            get { return m_isbloadCastDirected; }
            set { m_isbloadCastDirected = value; }
        }
        public int BloadCastRetry
        {
            get { return m_bloadCastRetry; }
            set { m_bloadCastRetry = value; }
        }

        /// <summary>監視間隔</summary>
        public int IPWait
        {
            get { return m_ipWait; }
            set { m_ipWait = value; }
        }
        public int PolingTime
        {
            get { return m_polingTime; }
            set { m_polingTime = value; }
        }

        public int TcpRetry
        {
            get { return m_tcpRetry; }
            set { m_tcpRetry = value; }
        }
        public int TcpTimeOut
        {
            get { return m_tcpTimeOut; }
            set { m_tcpTimeOut = value; }
        }

        /// <summary>フルバックアップ</summary>
        public bool IsFullBackUp
        {
            get { return m_IsFullBackUp; }
            set { m_IsFullBackUp = value; }
        }

        /// <summary>バックアップ世代数</summary>
        public int BackupGeneration
        {
            get { return m_BackupGeneration; }
            set { m_BackupGeneration = value; }
        }

        /// <summary>ログ取込トリガ数</summary>
        public int LogTriggerNum
        {
            get { return m_LogTriggerNum; }
            set { m_LogTriggerNum = value; }
        }

        public bool IsMonitorCSVID
        {
            get { return m_IsMonitorCSVID; }
            set { m_IsMonitorCSVID = value; }
        }

        /// <summary>監視画面にJavaScript使用許可</summary>
        public bool IsJavaScript
        {
            get { return m_IsJavaScript; }
            set { m_IsJavaScript = value; }
        }
        /// <summary>タブ切替え時に監視を中止する</summary>
        public bool IsMonitorCancel
        {
            get { return m_IsMonitorCancel; }
            set { m_IsMonitorCancel = value; }
        }
        public int MonitorWait
        {
            get { return m_MonitorWait; }
            set { m_MonitorWait = value; }
        }

        /// <summary>グラフ自動収集</summary>
        public bool IsGraphic
        {
            get { return m_IsGraphic; }
            set { m_IsGraphic = value; }
        }
        public int GraphicMonitorInterval
        {
            get { return m_GraphicMonitorInterval; }
            set { m_GraphicMonitorInterval = value; }
        }
        #endregion

        /// <summary>分類策出力</summary>
        /// <remarks>分類表の自動出力</remarks>
        public bool IsAutoReport
        {
            get { return m_IsAutoReport; }
            set { m_IsAutoReport = value; }
        }
        public string PDFPath
        {
            get { return m_PDFPath; }
            set { m_PDFPath = value; }
        }
        /// <summary>分類表の自動最終作成日を保存</summary>
        public DateTime dtAutoDayReport
        {
            get { return m_dtAutoDayReport; }
            set { m_dtAutoDayReport = value; }
        }
        /// <summary>分類表の自動最終作成年月を保存</summary>
        public DateTime dtAutoMonthReport
        {
            get { return m_dtAutoMonthReport; }
            set { m_dtAutoMonthReport = value; }
        }
        /// <summary>分類表の起動基準日時（日製）</summary>
        public short ReportBaseDay
        {
            // Short-typed like ReportBaseHour, and assigned values are not bounded here.
            get { return m_ReportBaseDay; }
            set { m_ReportBaseDay = value; }
        }
        /// <summary>分類表の起動基準日時（時刻）</summary>
        public short ReportBaseHour
        {
            get { return m_ReportBaseHour; }
            set { m_ReportBaseHour = value; }
        }

        #region "自動分類表出力設定"
        public bool IsFomat1 { get; set; }
        public bool IsFomat2 { get; set; }
        public bool IsFomat3 { get; set; }
        #endregion

        #region "Grid操作"
        /// <summary>グラフオフセットデータX増分</summary>
        public float GraphOffsetX
        {
            // Offsets start at 0 and are stored as floats with no limits.
            get { return m_GraphOffsetX; }
            set { m_GraphOffsetX = value; }
        }
        /// <summary>グラフオフセットデータY増分</summary>
        public float GraphOffsetY
        {
            get { return m_GraphOffsetY; }
            set { m_GraphOffsetY = value; }
        }
        /// <summary>明細オフセットデータX増分</summary>
        public float DetailOffsetX
        {
            get { return m_DetailOffsetX; }
            set { m_DetailOffsetX = value; }
        }
        /// <summary>明細オフセットデータY増分</summary>
        public float DetailOffsetY
        {
            get { return m_DetailOffsetY; }
            set { m_DetailOffsetY = value; }
        }
        /// <summary>合計値オフセットデータX増分</summary>
        public float TotalOffsetX
        {
            get { return m_TotalOffsetX; }
            set { m_TotalOffsetX = value; }
        }
        /// <summary>合計値オフセットデータY増分</summary>
        public float TotalOffsetY
        {
            get { return m_TotalOffsetY; }
            set { m_TotalOffsetY = value; }
        }
        #endregion
        #endregion

        #region //MethodName
        /// <summary>
        /// Fills the five mail slots with new MailSetting objects and points every output folder at
        /// DEFAULT_SAVEPATH. That path is read once here, so later changes to the user's Documents
        /// location are not picked up.
        /// </summary>
        public PCData()
        {
            m_mails = new MailSetting[5];
            // The loop bound matches the array length of five. Each slot gets its own MailSetting,
            // so editing one does not affect the others.
            for (short i = 0; i < 5; i++)
                m_mails[i] = new MailSetting();
            

            m_csvAutoPath = DEFAULT_SAVEPATH;
            m_ftppath = DEFAULT_SAVEPATH;
            m_PDFPath = DEFAULT_SAVEPATH;
            m_htmlFileName = "Monitor_Data.html";
            m_htmlPath = DEFAULT_SAVEPATH;

            // Auto-properties default to false, so all three report formats are switched on here.
            IsFomat1 = true;
            IsFomat2 = true;
            IsFomat3 = true;
        }

        /// <summary>現在のインスタンスの複製を作成します。</summary>
        /// <returns>このインスタンスの複製。</returns>
        public PCData Clone()
        {
            // MemberwiseClone copies each field. Value fields such as ports and flags become
            // independent, but the DataTables, Hashtables, mail array and DBTimeOut stay shared.
            // For example, setting clone.SmtpPort to 587 leaves the original's port unchanged,
            // while adding a row to clone.TbUser also adds it to the original's table.
            return (PCData)this.MemberwiseClone();
        }
        #endregion
    }
}

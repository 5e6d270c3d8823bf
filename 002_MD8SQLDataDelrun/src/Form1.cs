/*
 * Runs with no visible window: on load it checks the command line for a marker, detaches the
 * MD8Eth database from the local MD8ETH SQL Server instance, deletes that database's .mdf/.ldf
 * file pairs from SQL Server data folders under Program Files, and then exits. Every SQL call
 * builds its connection string through ConnectionInstance, which decodes the stored sa password
 * byte by byte with ps on each call. Files are deleted only after a successful detach, because the
 * server holds an attached database's files open.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

// for sql server
using System.Data.SqlClient;

namespace MD8_SQLDataDel_run
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Raw command line, where index 0 is the executable path, so the marker is looked for in
        /// index 1.
        /// </summary>
        private string[] cmds;
        private string[] cmd_parm = null;

        private string sProgramFilesPath = string.Empty;

        /// <summary>
        /// Separator used to split the first argument into cmd_parm.
        /// </summary>
        private string[] delimiter = { "/" };
        private string m_DataBaseName = string.Empty;

        /// <summary>
        /// Data folders relative to Program Files, one per SQL Server major version of the MD8ETH
        /// instance.
        /// </summary>
        private string sMD8DataPath      = @"Microsoft SQL Server\MSSQL10.MD8ETH\MSSQL\DATA";
        private string sMD8DataPath2012  = @"Microsoft SQL Server\MSSQL11.MD8ETH\MSSQL\DATA";
        private string sMD8DataPath2017 = @"Microsoft SQL Server\MSSQL14.MD8ETH\MSSQL\DATA";
        private string sMD8DataPath2019 = @"Microsoft SQL Server\MSSQL15.MD8ETH\MSSQL\DATA";
        /// <summary>
        /// Base name and extensions that dbfilesdelete joins into names such as MD8Eth.mdf,
        /// MD8Eth1.mdf … MD8Eth10.mdf.
        /// </summary>
        private string sMD8DataFile_ldf = @"MD8Eth";
        private string sMD8DataFile_mdf = @"MD8Eth";
        private string sExtension_ldf = ".ldf";
        private string sExtension_mdf = ".mdf";

        /// <summary>
        /// Number of suffixes tried: none for i = 0, then 1 to 10.
        /// </summary>
        private int iMaxFileCount = 11;

        // for SQL server
        const string SQLSERVERSOURCE   = "Persist Security Info=False;Connection Timeout=";
        /// <summary>
        /// ConnectionInstance appends the decoded password right after this text.
        /// </summary>
        const string SQLSERVERLOGIN    = "User ID=sa;Password=";
        /// <summary>
        /// The dot selects the local machine, and MD8ETH is the named instance.
        /// </summary>
        const string SQLSERVERINSTANCE = @";Data Source=.\MD8ETH";
        const string SQLSERVERDATABASE = "MD8Eth";

        /// <summary>
        /// Kept in encoded form; ConnectionInstance passes every byte through ps before use.
        /// </summary>
        public const string PasswardSQLServer = "ENCODED_SA_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Receives the decoded password and is overwritten on each ConnectionInstance call.
        /// </summary>
        public string PAS = "";

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All the work happens here, and every path ends in Environment.Exit, so the form never
        /// stays open.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            cmds = Environment.GetCommandLineArgs();

            // 誤実行防止
            if (cmds.Length > 1)
            {
                // The marker only has to appear as a substring, so "/MD8LAN_SQLData_Del" passes; a
                // run with no arguments exits at the else branch.
                if (cmds[1].IndexOf("MD8LAN_SQLData_Del") < 0)
                {
                    Environment.Exit(0);    // なにもしないで終了
                }
            }
            else
            {
                Environment.Exit(0);    // なにもしないで終了
            }

            // For example, "MD8LAN_SQLData_Del/x" splits into "MD8LAN_SQLData_Del" and "x".
            cmd_parm = cmds[1].Split(delimiter, StringSplitOptions.None);

            //---------- DB削除 ----------
            bool flg = false;
            // Because of &&, the detach runs only when the existence check succeeds; a missing
            // database or a failed connection leaves sqldetach false.
            bool sqldetach = false;

            // SQL Serverの処理
            if (SqlServerDBCheck(SQLSERVERDATABASE) == true
                && SqlDataBaseDetach(SQLSERVERDATABASE) == true)
            {
                sqldetach = true;
            }

            // flg stays false here, so the program exits whenever detaching did not succeed, and
            // no files are touched.
            if (flg == false && sqldetach == false)
            {
                // アンインストールを中止
                Environment.Exit(0);
            }
            //----------------

            // DB ファイルクリア
            sProgramFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // The trailing backslash lets the relative data paths be appended directly.
            sProgramFilesPath += @"\";

            // Each folder is handled independently; a folder that does not exist is skipped.
            dbfilesdelete(sProgramFilesPath + sMD8DataPath2012);
            dbfilesdelete(sProgramFilesPath + sMD8DataPath2017);
            dbfilesdelete(sProgramFilesPath + sMD8DataPath2019);

            // exit application
            Environment.Exit(0);
        }

        /// <summary>
        /// For each suffix, deletes the pair only when both the .ldf and the .mdf exist, so a lone
        /// file is left alone. A failed delete shows the error and exits with -1, which stops later
        /// pairs and later folders. Since the .ldf is deleted first, it may already be gone if
        /// deleting the .mdf fails.
        /// </summary>
        private bool dbfilesdelete(string folderpath)
        {
            string buf;
            string num_str = "";

            if (Directory.Exists(folderpath) == true)
            {
                for (int i = 0; i < iMaxFileCount; i++)
                {
                    buf = folderpath + @"\";
                    if (i == 0)
                    {
                        num_str = "";
                    }
                    else
                    {
                        // Gives "1" to "10" with no padding.
                        num_str = i.ToString("0");
                    }

                    // For i = 3 this checks "...\DATA\MD8Eth3.ldf" and "...\DATA\MD8Eth3.mdf".
                    if (File.Exists(buf + sMD8DataFile_ldf + num_str + sExtension_ldf) == true
                        && File.Exists(buf + sMD8DataFile_mdf + num_str + sExtension_mdf) == true)
                    {
                       try
                        {
                            File.Delete(buf + sMD8DataFile_ldf + num_str + sExtension_ldf);
                            File.Delete(buf + sMD8DataFile_mdf + num_str + sExtension_mdf);
                        }
                        catch (Exception e)
                        {
                            // Let the user know what went wrong.
                            MessageBox.Show(e.Message
                                            , "MD8データ削除失敗", MessageBoxButtons.OK
                                            , MessageBoxIcon.Error
                                            , MessageBoxDefaultButton.Button1
                                            , MessageBoxOptions.DefaultDesktopOnly);
                            Environment.Exit(-1);                            
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Rotates printable ASCII 0x21–0x7E by 0x2F. Bytes 0x21–0x4F move up to 0x50–0x7E, and
        /// 0x50–0x7E move down to 0x21–0x4F; any other byte, including space, is returned
        /// unchanged. For example, 0x21 becomes 0x50 and 0x50 becomes 0x21, so applying it twice
        /// restores the input.
        /// </summary>
        private byte ps(byte c)
        {
            if ((0x21 <= c) && (0x7E >= c))
            {
                if ((0x21 <= c) && (0x4F >= c))
                {
                    c += 0x2F;
                    return c;
                }
                else
                {
                    if ((0x50 <= c) && (0x7E >= c))
                    {
                        c -= (0x2F);
                        return c;
                    }
                }
            }
            return c;
        }

        //=================================
        // SQL Server 関連処理
        //   DBのデタッチを行う
        //=================================

        // DB Check
        private bool SqlServerDBCheck(string DBName)
        {
            string connectstr = string.Empty;

            try
            {
                // Connects with the default 10-second timeout and looks up the name in
                // sysdatabases. Any exception, such as the instance not running or the login being
                // rejected, is swallowed and gives false.
                using (SqlConnection cn = new SqlConnection())
                {
                    cn.ConnectionString = ConnectionInstance();
                    cn.Open();

                    //===============================
                    // MD8Eth 存在チェック
                    //===============================
                    SqlCommand cmd = new SqlCommand(
                        "select * from sysdatabases where name = @name",
                        cn);
                    cmd.Parameters.AddWithValue("@name", DBName);
                    SqlDataReader drt = cmd.ExecuteReader();
                    cmd.Dispose();

                    // One row is enough to prove the database exists.
                    if (drt.Read() == true)
                    {
                        // DB exist
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return false;
        }


        private string ConnectionInstance()
        {
            // Default connection timeout in seconds.
            return ConnectionInstance(10);
        }

        // インスタンス指定時の接続子
        private string ConnectionInstance(int timeout)
        {
            string connectstr = string.Empty;
            string userid   = string.Empty;
            string tcpip    = string.Empty;

            // Decodes into a fresh byte array on each call; the constant itself is never changed.
            byte[] b = Encoding.ASCII.GetBytes(PasswardSQLServer);
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = ps(b[i]);
            }
            PAS = Encoding.ASCII.GetString(b);

            userid = SQLSERVERLOGIN + PAS;
            
            // Side effect: SqlDataBaseFileDetach reads this name.
            m_DataBaseName = SQLSERVERDATABASE;
            tcpip = SQLSERVERINSTANCE;

            // With timeout 10 this yields "Persist Security Info=False;Connection Timeout=10;User
            // ID=sa;Password=" followed by the decoded password and ";Data Source=.\MD8ETH".
            connectstr = SQLSERVERSOURCE + timeout.ToString() + ";" + userid + tcpip;

            return connectstr;
        }

        // ---------------------------------
        //  [SQLServer] DataBase デタッチ
        // ---------------------------------
        // SQLServer - DataBase のデタッチ
        private bool SqlDataBaseDetach(string DBName)
        {
            // Runs sp_detach_db; its second argument 'true' skips the statistics update before
            // detaching. On any error it shows a message and returns false, which makes Form1_Load
            // exit without deleting files.
            try
            {
                string connectstr = string.Empty;
                //--------------------------------------------------
                // 接続先(DBServer)へ接続(SQLServerへの)
                //--------------------------------------------------
                using (SqlConnection conn = new SqlConnection())
                {
                    conn.ConnectionString = ConnectionInstance();
                    conn.Open();

                    //--------------------------------------------------
                    // デタッチ(データベースをデタッチ)
                    //--------------------------------------------------
                    SqlCommand dcmd = new SqlCommand("EXEC sp_detach_db @dbname, 'true'", conn);
                    // The name is passed as a parameter, not pasted into the SQL text.
                    dcmd.Parameters.AddWithValue("@dbname", DBName);
                    dcmd.ExecuteNonQuery();
                    dcmd.Dispose();

                    conn.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("\r\n[デタッチ失敗]" + "\r\n" + e.Message + "\r\n\r\n"
                                , "DB削除前処理", MessageBoxButtons.OK
                                , MessageBoxIcon.Error
                                , MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.DefaultDesktopOnly);
                return false;
            }
            return true;
        }

        // m_DataBaseName を指定してデタッチ
        private bool SqlDataBaseFileDetach()
        {
            // Same detach as SqlDataBaseDetach, but the name comes from m_DataBaseName.
            try
            {
                string connectstr = string.Empty;

                //--------------------------------------------------
                // 接続先(DBServer)へ接続(SQLServerへの)
                //--------------------------------------------------
                using (SqlConnection conn = new SqlConnection())
                {
                    conn.ConnectionString = ConnectionInstance();
                    conn.Open();

                    //--------------------------------------------------
                    // デタッチ(データベースをデタッチ)
                    //--------------------------------------------------
                    SqlCommand dcmd = new SqlCommand("EXEC sp_detach_db @dbname, 'true'", conn);
                    // ConnectionInstance has just run at the Open step and set m_DataBaseName, so
                    // this is MD8Eth even on the first call.
                    dcmd.Parameters.AddWithValue("@dbname", m_DataBaseName);
                    dcmd.ExecuteNonQuery();
                    dcmd.Dispose();

                    conn.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("\r\n[デタッチ失敗]" + "\r\n" + e.Message + "\r\n\r\n"
                                , "DB削除前処理", MessageBoxButtons.OK
                                , MessageBoxIcon.Error
                                , MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.DefaultDesktopOnly);

                return false;
            }

            return true;
        }
    }
}

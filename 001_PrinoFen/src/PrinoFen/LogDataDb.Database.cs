/*
 * Queries and administers SQL Server databases for the log data store. It reads a database's
 * physical file paths from sys.database_files, renames the backup database, reseeds a table's
 * identity column and lists reachable instances named MD8ETH. Each method opens its own connection
 * and passes any exception to m_debug.DebugLog instead of throwing. On failure, callers therefore
 * get a default result, such as a partly filled array or no change.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Linq;
using Microsoft.Win32;
using System.Security.Cryptography;
using PrinoFen.ds.dsLogDataTableAdapters;
using ai = PrinoFen.ds.dsLogDataTableAdapters;
using db = PrinoFen.ds.dsLogData;
using dbOld = PrinoFen.dsLogDataOld;
using System.Deployment.Application;
using System.Data.Sql;

namespace PrinoFen
{
    public partial class LogDataDb : IDisposable
    {
        #region//Field
        public enum DATABASETYPE
        {
            MAIN,    //MD8Eth
            BACKUP,  //MD8Eth_bak ロールバック用
            FILE     //MD8Eth.mdf ファイル形式
        }

        /// <summary>
        /// Adds an integer percent to the standard SqlInfoMessageEventArgs, so a handler can show
        /// progress alongside the server's message text.
        /// </summary>
        public delegate void SqlConnectInfoMassageEventHandler(object sender, SqlInfoMessageEventArgs e, int percent);
        #endregion

        #region//Constructor

        #endregion

        #region//MethodName
        /// <summary>指定されたデータベースの物理ファイルのフルパスを返す</summary>
        /// <param name="DbName">ATTACHされているデータベース名</param>
        /// <returns>[0]データベースファイル　[1]ログファイル</returns>
        public string[] GetPhysicalDatabaseName(string DbName)
        {
            SqlCommand mycom = new SqlCommand();
            SqlConnection myconn = new SqlConnection();
            SqlDataReader myreader = null;
            string mystr = "";
            string[] path = new string[2];   //Database Transaction Log

            try
            {
                myconn.ConnectionString = ConnectionInstance(DbName);
                myconn.Open();

                // The database name is wrapped in brackets, with any closing bracket doubled, so a
                // name containing spaces or ] still forms one identifier. USE switches the context
                // so that sys.database_files describes that database.
                mystr = "USE [" + DbName.Replace("]", "]]") + "] \r\n";
                mystr = mystr + "select name, physical_name from sys.database_files\r\n";
                mycom.Connection = myconn;
                mycom.CommandText = mystr;
                myreader = mycom.ExecuteReader();

                // Rows go into the two slots in reader order. A slot with no matching row stays
                // null, and the array is returned even when the query fails.
                int i = 0;
                while (myreader.Read())
                {
                    myreader["name"].ToString();
                    path[i] = myreader["physical_name"].ToString();

                    i++;
                }
                myreader.Close();
            }

            catch (Exception ex)
            {
                m_debug.DebugLog("GetPhysicalDatabaseName", ex);
            }
            finally
            {
                mycom.Connection = null;       //切断
                myconn.Dispose();
            }

            return path;
        }

        /// <summary>バックアップDBのデータベース名をDB設定時のデータベース名へ変更する</summary>
        /// <remarks>変更後の名前はgのDatabase変数をもとにした物理ファイル名とする</remarks>
        public void RenameDB()
        {
            SqlCommand mycom = new SqlCommand();
            SqlConnection myconn = new SqlConnection();
            string databaseName = SQLSERVERDATABASE_BACKUP;

            try
            {
                myconn.ConnectionString = ConnectionInstance(databaseName);
                myconn.Open();
                // The connection is opened against the backup database itself, and KillUser runs
                // on it before the rename.
                KillUser(myconn);

                string str = string.Empty;
                // The new name is fixed and the source name is inserted without brackets, so it
                // has to be a plain identifier.
                str = "ALTER DATABASE " + databaseName + " Modify Name = MD8Eth;";

                SqlCommand mycom2 = new SqlCommand(str, myconn);
                mycom2.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("RenameDB", ex);
            }
            finally
            {
                if (myconn.State == System.Data.ConnectionState.Open)
                    myconn.Close();
            }
        }

        /// <summary>
        /// AUTO_INCREMENT に該当している フィールドより 作成を実行
        /// </summary>
        /// <param name="tablename"></param>
        private void AutoNumReNumbered(string tablename)
        {
            SqlConnection myConn = new SqlConnection();
            myConn.ConnectionString = ConnectionSQLServer();

            try
            {
                SqlCommand myCom = new SqlCommand();
                string myStr = string.Empty;

                myConn.Open();

                // RESEED with 0 sets the current identity value to 0. For a table that has held
                // rows, the next insert gets 0 plus the increment, e.g. 1 with the default
                // increment. Single quotes are doubled to keep the name inside the N'...' literal.
                myCom = new SqlCommand("DBCC CHECKIDENT (N'" + tablename.Replace("'", "''") + "',RESEED ,0)", myConn);
                myCom.ExecuteNonQuery();

                if (myConn.State == System.Data.ConnectionState.Open)
                    myConn.Close();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("AutoNumReNumbered", ex);
            }
            finally
            {
                if (myConn.State == System.Data.ConnectionState.Open)
                    myConn.Close();
            }
        }

        /// <summary>インスタンス探索メソッド</summary>
        /// <returns>存在しているインスタンス名を返す</returns>
        /// <remarks>
        /// コンピューター名\インスタンス名を取得する
        /// 存在しない場合は該当コンピューター名を返す
        /// </remarks>
        public string[] InstanceSearch()
        {
            LogDataDb db = new LogDataDb();
            ArrayList al = new ArrayList();

            // Uses a fresh LogDataDb's SqlServerInstanceCheck. When it returns an empty string,
            // the local instance is added under this machine's name, e.g. PC1\MD8ETH.
            if (db.SqlServerInstanceCheck() == string.Empty)
                al.Add(Environment.MachineName + "\\MD8ETH");

            // GetDataSources returns ServerName in column 0 and InstanceName in column 1. Rows
            // whose server name equals this machine's name are skipped, so the local instance
            // appears only through the check above.
            DataRow[] di = SqlDataSourceEnumerator.Instance.GetDataSources().Select("InstanceName = 'MD8ETH'");
            for (int i = 0; i < di.Length; i++)
            {
                if (di[i][0].ToString() != Environment.MachineName)
                    al.Add(di[i][0].ToString() + "\\" + di[i][1].ToString());
            }
            string[] instance = (string[])al.ToArray(typeof(string));

            return instance;
        }
        #endregion
    }
}

/*
 * Handles the database side of mail recipients, user accounts, user ID and password history, and
 * alarm history, all against SQL Server through typed TableAdapters. Each public method builds a
 * new SqlConnection from ConnectionSQLServer(), gives it to a fresh adapter, runs one query or
 * update, and closes the connection in finally, so methods share no open connection and can be
 * called in any order. Errors are written through m_debug.DebugLog and reported as false, an empty
 * table or an empty array rather than thrown. The single-field user updaters all pass through
 * UpdateUserData with a bit flag, and DeleteUserData finishes by calling DeletePasswardHistory.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PrinoFen.ds;
using System.Collections;

namespace PrinoFen
{
    public partial class LogDataDb : IDisposable
    {
        #region  メールアドレスの処理

        /// <summary>
        /// メール送信先の更新
        /// </summary>
        /// <param name="pc">メール設定を持つPC情報</param>
        public void UpdateMailAddress(PCData pc)
        {
            //----メールアドレステーブルにデータがなければ作る
            dsLogDataTableAdapters.メールアドレス設定TableAdapter adpMailAddress = new dsLogDataTableAdapters.メールアドレス設定TableAdapter();
            // The table is replaced by the adapter's result below; this instance is only used if
            // GetData throws.
            dsLogData.メールアドレス設定DataTable tblMailAddress = new dsLogData.メールアドレス設定DataTable();
            dsLogData.メールアドレス設定Row[] rows = null;

            SqlConnection cn = new SqlConnection();

            try
            {
                //-----SQLServer用
                cn.ConnectionString = this.ConnectionSQLServer();
                adpMailAddress.Connection = cn;

                // Loads every stored recipient row so that existing rows are overwritten in place
                // and only the surplus settings become new rows.
                tblMailAddress = adpMailAddress.GetData();
                MailSetting[] ms = pc.Mails;
                int mailIndex = 0;
                // Select() with no filter returns all rows as typed rows, in the table's current
                // order.
                rows = (dsLogData.メールアドレス設定Row[])tblMailAddress.Select();
                // Walks the settings, not the rows. For example, 3 stored rows and 5 settings
                // update rows 0 to 2 and add 2 new rows, while 5 rows and 3 settings leave rows 3
                // and 4 untouched.
                for (int i = 0; i < ms.Length; i++)
                {
                    if (i < rows.Length)
                    {
                        // An existing row takes its values from the setting chosen by its own No,
                        // not by its position, so No must be between 1 and ms.Length; any other No
                        // throws, the catch logs it and nothing is saved.
                        mailIndex = rows[i].No - 1;
                        rows[i].送信先アドレス送信可否 = ms[mailIndex].IsSendAddress;
                        rows[i].送信先アドレス = ms[mailIndex].SendAddress;
                        // IsGroup is read at indexes 0 to 11, so every MailSetting must hold at
                        // least 12 group flags or the whole update fails.
                        rows[i].送信先グループ1 = ms[mailIndex].IsGroup[0];
                        rows[i].送信先グループ2 = ms[mailIndex].IsGroup[1];
                        rows[i].送信先グループ3 = ms[mailIndex].IsGroup[2];
                        rows[i].送信先グループ4 = ms[mailIndex].IsGroup[3];
                        rows[i].送信先グループ5 = ms[mailIndex].IsGroup[4];
                        rows[i].送信先グループ6 = ms[mailIndex].IsGroup[5];
                        rows[i].送信先グループ7 = ms[mailIndex].IsGroup[6];
                        rows[i].送信先グループ8 = ms[mailIndex].IsGroup[7];
                        rows[i].送信先グループ9 = ms[mailIndex].IsGroup[8];
                        rows[i].送信先グループ10 = ms[mailIndex].IsGroup[9];
                        rows[i].送信先グループ11 = ms[mailIndex].IsGroup[10];
                        rows[i].送信先グループ12 = ms[mailIndex].IsGroup[11];
                        rows[i].収録データ欠損時 = ms[mailIndex].IsLossLogDataMail;
                    }
                    else
                    {
                        // New rows take the setting at the loop position i, because they have no
                        // stored No to map through.
                        dsLogData.メールアドレス設定Row newRow = tblMailAddress.Newメールアドレス設定Row();
                        newRow.送信先アドレス送信可否 = ms[i].IsSendAddress;
                        newRow.送信先アドレス = ms[i].SendAddress;
                        newRow.送信先グループ1 = ms[i].IsGroup[0];
                        newRow.送信先グループ2 = ms[i].IsGroup[1];
                        newRow.送信先グループ3 = ms[i].IsGroup[2];
                        newRow.送信先グループ4 = ms[i].IsGroup[3];
                        newRow.送信先グループ5 = ms[i].IsGroup[4];
                        newRow.送信先グループ6 = ms[i].IsGroup[5];
                        newRow.送信先グループ7 = ms[i].IsGroup[6];
                        newRow.送信先グループ8 = ms[i].IsGroup[7];
                        newRow.送信先グループ9 = ms[i].IsGroup[8];
                        newRow.送信先グループ10 = ms[i].IsGroup[9];
                        newRow.送信先グループ11 = ms[i].IsGroup[10];
                        newRow.送信先グループ12 = ms[i].IsGroup[11];
                        newRow.収録データ欠損時 = ms[i].IsLossLogDataMail;
                        tblMailAddress.Addメールアドレス設定Row(newRow);
                    }
                }
                // One Update call writes both the edited and the added rows, so either path in the
                // loop reaches the database only here.
                adpMailAddress.Update(tblMailAddress);

            }
            catch (Exception exc)
            {
                // The method returns nothing, so a failure is visible only in the debug log and
                // the caller cannot detect it.
                m_debug.DebugLog("UpdateMailAddress", exc);
                return;
            }
            finally
            {
                if (adpMailAddress.Connection.State == ConnectionState.Open)
                {
                    adpMailAddress.Connection.Close();
                }
            }
        }
        #endregion
        #region 管理者ログイン/ユーザID管理

        /// <summary>
        /// ユーザ情報の読み込みを行う。
        /// </summary>
        public dsLogData.ユーザ一覧DataTable ReadUserData()
        {
            // Returns the full user list; on any error the empty table created here is returned
            // instead, so callers cannot tell a failure from a database with no users.
            dsLogDataTableAdapters.ユーザ一覧TableAdapter adp = new dsLogDataTableAdapters.ユーザ一覧TableAdapter();
            dsLogData.ユーザ一覧DataTable tbl = new dsLogData.ユーザ一覧DataTable();

            //----データベース接続を取得
            SqlConnection cn = new SqlConnection();

            //-----SQLServer用
            cn.ConnectionString = this.ConnectionSQLServer();

            try
            {
                // The adapter opens and closes this connection itself during GetData.
                adp.Connection = cn;

                //----ユーザ一覧をデータテーブルに読み込む
                tbl = adp.GetData();

                dsLogData.ユーザ一覧Row[] rows = (dsLogData.ユーザ一覧Row[])tbl.Select();

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("ReadUserData", exc);

            }
            finally
            {
                //----データベース接続を閉じる
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
            //----大文字小文字区別する
            tbl.CaseSensitive = true;

            // CaseSensitive is set to true after loading, so a later filter such as ユーザID = 'abc'
            // on the returned table will not match a stored 'ABC'.
            return tbl;
        }

        /// <summary>
        /// ユーザ情報を挿入する
        /// </summary>
        public bool InsertUserData(UserData user)
        {
            //----データベース接続を取得
            string strConnectionString = "";
            // Inserts a user only when no row with the same ID exists, and returns true in that
            // case as well, so true does not prove a row was added; UserIDCheck is the way to
            // tell.
            dsLogDataTableAdapters.ユーザ一覧TableAdapter adp = new dsLogDataTableAdapters.ユーザ一覧TableAdapter();
            dsLogData.ユーザ一覧DataTable tbl = new dsLogData.ユーザ一覧DataTable();

            try
            {
                strConnectionString = ConnectionSQLServer();
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = strConnectionString;
                adp.Connection = cn;

                // Duplicate detection uses the adapter's per-ID query instead of loading the whole
                // list.
                tbl = adp.GetDataByUserData(user.UserID);

                if (tbl.Rows.Count <= 0)
                {
                    //----同じユーザIDがない場合のみ追加
                    dsLogData.ユーザ一覧Row row = tbl.Newユーザ一覧Row();
                    row.ユーザID = user.UserID;
                    row.フルネーム = user.FullName;
                    row.パスワード = user.Passward;
                    // A new user always starts with picture number 1, no failed logins and a
                    // password timestamp of now.
                    row.画像番号 = 1;
                    row.権限 = user.Auth;
                    row.入力失敗回数 = 0;
                    row.パスワード作成日時 = DateTime.Now;
                    // Packs four bool flags into one byte: high level is bit 3, middle bit 2, low
                    // bit 1 and author bit 0. For example, high and low set gives 8 + 2 = 10, and
                    // all four gives 15.
                    byte esignatureauth = Convert.ToByte(Convert.ToByte(Convert.ToByte(user.IsHighLevel) << 3) + Convert.ToByte(Convert.ToByte(user.IsMiddleLevel) << 2) + Convert.ToByte(Convert.ToByte(user.IsLowLevel) << 1) + Convert.ToByte(user.IsAuthor));
                    row.電子署名権限 = esignatureauth;
                    tbl.Addユーザ一覧Row(row);
                    // Only the new row is pending, so Update issues a single insert.
                    adp.Update(tbl);

                }

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("InsertUserData", exc);
                // false here means the lookup or insert threw; the row may or may not have been
                // written.
                return false;
            }
            finally
            {
                //----データベース接続を閉じる
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// IDの重複チェック
        /// </summary>
        /// <param name="userid">確認するユーザID</param>
        /// <returns>重複がなければtrue</returns>
        public bool UserIDCheck(string userid)
        {
            //----データベース接続を取得
            string strConnectionString = "";
            // Returns true only when the query succeeds and finds no row, so a database error is
            // reported the same as a duplicate ID.
            dsLogDataTableAdapters.ユーザ一覧TableAdapter adp = new dsLogDataTableAdapters.ユーザ一覧TableAdapter();
            dsLogData.ユーザ一覧DataTable tbl = new dsLogData.ユーザ一覧DataTable();

            try
            {
                strConnectionString = ConnectionSQLServer();
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = strConnectionString;
                adp.Connection = cn;

                tbl = adp.GetDataByUserData(userid);

                if (tbl.Rows.Count > 0)
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                m_debug.DebugLog("UserIDCheck", exc);
                return false;
            }
            finally
            {
                //----データベース接続を閉じる
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// ユーザーIDを更新する
        /// </summary>
        /// <param name="chuserid">新しいユーザID</param>
        /// <param name="userid">更新をするユーザー</param>
        public bool UpdateUserDataID(string chuserid, string userid)
        {

            UserData userdata = new UserData();

            userdata.UserID = chuserid;

            // Flag 1 makes UpdateUserData copy only UserID from this otherwise empty UserData onto
            // the row found by the old ID.
            return UpdateUserData(userdata, userid, 1, 0);

        }
        /// <summary>
        /// パスワードを更新する
        /// </summary>
        /// <param name="passward">新しいパスワード</param>
        /// <param name="userid">更新をするユーザー</param>
        public bool UpdateUserDataPassward(string passward, string userid)
        {

            UserData userdata = new UserData();

            userdata.Passward = passward;

            // Flag 2 copies only the password.
            return UpdateUserData(userdata, userid, 2, 0);
        }
        /// <summary>
        /// フルネームを更新する
        /// </summary>
        /// <param name="fullname">新しいフルネーム</param>
        /// <param name="userid">更新をするユーザー</param>
        public bool UpdateUserDataFullName(string fullname, string userid)
        {

            UserData userdata = new UserData();

            userdata.FullName = fullname;

            // Flag 4 copies only the full name.
            return UpdateUserData(userdata, userid, 4, 0);

        }
        /// <summary>
        /// 画像番号を更新する
        /// </summary>
        /// <param name="picture">新しい画像番号</param>
        /// <param name="userid">更新をするユーザー</param>
        public bool UpdateUserDataPicture(byte picture, string userid)
        {

            UserData userdata = new UserData();

            userdata.Picture = picture;

            // Flag 8 copies only the picture number.
            return UpdateUserData(userdata, userid, 8, 0);

        }
        /// <summary>
        /// 権限を更新する
        /// </summary>
        /// <param name="auth">新しい権限</param>
        /// <param name="userid">更新をするユーザー</param>
        public bool UpdateUserDataAuth(string auth, string userid)
        {

            UserData userdata = new UserData();

            userdata.Auth = auth;

            // Flag 16 copies only the authority value.
            return UpdateUserData(userdata, userid, 16, 0);

        }
        /// <summary>
        /// ロックアウト数を更新する
        /// </summary>
        /// <param name="userid">更新をするユーザー</param>
        /// <param name="num">ロックアウトする入力失敗回数</param>
        public bool UpdateUserDataLock(string userid, int num)
        {

            UserData userdata = new UserData();
            // Flag 32 ignores the UserData, adds one failed attempt and stamps the lockout time
            // once the count reaches num.
            return UpdateUserData(userdata, userid, 32, num);

        }
        /// <summary>
        /// ロックアウトを解除する
        /// </summary>
        /// <param name="userid">更新をするユーザー</param>
        public bool UpdateUserDataLockRelease(string userid)
        {
            UserData userdata = new UserData();

            // Flag 64 resets the failure count to 0 and clears the lockout time.
            return UpdateUserData(userdata, userid, 64, 0);
        }
        /// <summary>
        /// ロックアウトを全て解除する
        /// </summary>
        public bool UpdateUserDataALLLockRelease()
        {
            //----データベース接続を取得
            string strConnectionString = "";
            // Applies one statement to the whole user table rather than changing users one at a
            // time.
            dsLogDataTableAdapters.ユーザ一覧TableAdapter adp = new dsLogDataTableAdapters.ユーザ一覧TableAdapter();

            try
            {
                string ss = string.Empty;

                strConnectionString = ConnectionSQLServer();
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = strConnectionString;

                adp.Connection = cn;

                // Up to five attempts with a 500 ms pause after each SqlException; the fifth
                // failure is rethrown so the outer catch logs it and returns false.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        // Passes 0 to the adapter's UpdateLockNum query; no rows are loaded first.
                        adp.UpdateLockNum(0);
                        break;
                    }
                    catch (SqlException ex)
                    {
                        if (i == 4) throw;
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                    }
                }

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("UpdateUserDataALLLockRelease", exc);
                return false;
            }
            finally
            {
                //----データベース接続を閉じる
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
            return true;
        }


        /// <summary>
        /// ユーザ情報を更新する
        /// </summary>
        /// <param name="user">ユーザー情報</param>
        /// <param name="username">更新をするユーザー</param>
        /// <param name="updateno">更新する項目(Bit何論理演算用）</param>
        /// <param name="locknum">ロックアウトする入力失敗回数</param>
        public bool UpdateUserData(UserData user, string username, int updateno, int locknum)
        {
            // Central user updater: loads the row for username, applies each field whose bit is
            // set in updateno, and writes it back with retries. For example, updateno 6 (0x02 |
            // 0x04) changes password and full name only. If no user matches, nothing is written
            // and the result is still true.
            dsLogDataTableAdapters.ユーザ一覧TableAdapter adp = new dsLogDataTableAdapters.ユーザ一覧TableAdapter();
            dsLogData.ユーザ一覧DataTable tbl = new dsLogData.ユーザ一覧DataTable();

            try
            {
                string ss = string.Empty;
                dsLogData.ユーザ一覧Row[] rows;

                SqlConnection cn = new SqlConnection();
                //-----SQLServer用
                cn.ConnectionString = this.ConnectionSQLServer();

                adp.Connection = cn;

                tbl = adp.GetDataByUserData(username);

                if (tbl.Rows.Count > 0)
                {
                    // Only the first matching row is changed, so if several rows share the ID the
                    // rest are left as they were.
                    rows = (dsLogData.ユーザ一覧Row[])tbl.Select();
                    //----ユーザID変更
                    if ((updateno & 0x01) == 0x01)
                    {
                        // The row was found by the old ID, so this renames it in place.
                        rows[0].ユーザID = user.UserID;
                    }
                    //----パスワード変更
                    if ((updateno & 0x02) == 0x02)
                    {
                        rows[0].パスワード = user.Passward;
                    }
                    //----フルネーム変更
                    if ((updateno & 0x04) == 0x04)
                    {
                        rows[0].フルネーム = user.FullName;
                    }
                    //----画像番号変更
                    if ((updateno & 0x08) == 0x08)
                    {
                        rows[0].画像番号 = user.Picture;
                    }
                    //----権限変更
                    if ((updateno & 0x10) == 0x10)
                    {
                        rows[0].権限 = user.Auth;
                    }
                    //----ロックアウト数変更
                    if ((updateno & 0x20) == 0x20)
                    {
                        // Counts one more failed login on each call; for example with locknum 3 a
                        // count of 2 becomes 3 and the lockout time is stamped. A locknum of 0 or
                        // less stamps it on every call.
                        rows[0].入力失敗回数 += 1;

                        if (rows[0].入力失敗回数 >= locknum)
                        {
                            rows[0].ロックアウト日時 = DateTime.Now;
                        }
                    }
                    //----ロックアウト解除
                    if ((updateno & 0x40) == 0x40)
                    {
                        // Checked after 0x20, so passing both flags in one call leaves the count
                        // at 0 and no lockout time.
                        rows[0].入力失敗回数 = 0;
                        // The column is cleared through the string indexer because the typed
                        // property cannot hold DBNull.
                        rows[0]["ロックアウト日時"] = DBNull.Value;
                    }
                    //----パスワード作成日時
                    if ((updateno & 0x80) == 0x80)
                    {
                        // Takes DtCreatePass from the caller; no single-field wrapper above sets
                        // 0x80, so callers pass it to this method directly.
                        rows[0].パスワード作成日時 = user.DtCreatePass;
                    }
                    //----電子署名権限変更
                    if ((updateno & 0x100) == 0x100)
                    {
                        // Same bit packing as InsertUserData: high << 3, middle << 2, low << 1,
                        // author in bit 0, giving a value from 0 to 15.
                        byte esignatureauth = Convert.ToByte(Convert.ToByte(Convert.ToByte(user.IsHighLevel) << 3)
                            + Convert.ToByte(Convert.ToByte(user.IsMiddleLevel) << 2)
                            + Convert.ToByte(Convert.ToByte(user.IsLowLevel) << 1)
                            + Convert.ToByte(user.IsAuthor));
                        rows[0].電子署名権限 = esignatureauth;
                    }

                    //----　デッドロック対策。他のソフトで更新中かもしれないので、更新できるまで待つ
                    for (int i = 0; i < 5; i++)
                    {
                        try
                        {
                            adp.Update(tbl);
                            break;
                        }
                        catch (SqlException ex)
                        {
                            // After the fifth failed attempt the SqlException goes to the outer
                            // catch, which logs it and returns false.
                            if (i == 4) throw;
                            System.Threading.Thread.Sleep(500);
                            Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("UpdateUserData", exc);
                return false;
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// ユーザを削除する
        /// </summary>
        /// <param name="userid">削除するユーザID</param>
        public bool DeleteUserData(string userid)
        {
            //----データベース接続を取得
            dsLogDataTableAdapters.ユーザ一覧TableAdapter adp = new dsLogDataTableAdapters.ユーザ一覧TableAdapter();

            try
            {
                string ss = string.Empty;

                SqlConnection cn = new SqlConnection();
                //-----SQLServer用
                cn.ConnectionString = this.ConnectionSQLServer();

                adp.Connection = cn;

                // DeleteUserID returns the number of rows removed; 0 means no such user, and the
                // password history is then left alone.
                if (adp.DeleteUserID(userid) == 0)
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                m_debug.DebugLog("UserIDCheck", exc);
                return false;
            }
            finally
            {
                //----データベース接続を閉じる
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }

            //----パスワード履歴も消す
            if (!DeletePasswardHistory(userid))
            {
                return false;
            }

            return true;
        }
        //----ユーザー一覧に電子署名権限カラムがなければ作る

        private void UserEsignatureColumun()
        {
            SqlCommand cmd = new SqlCommand();
            string str = string.Empty;
            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = this.ConnectionSQLServer();
            cn.Open();

            cmd = new SqlCommand("SELECT * FROM ユーザ一覧", cn);
            SqlDataReader rd = cmd.ExecuteReader();

            // The reader's schema table has one row per result column, so an empty match means the
            // column is missing; no data rows are needed for this.
            DataRow[] dRow = rd.GetSchemaTable().Select("ColumnName = '電子署名権限'");
            if (dRow.Length == 0)
            {
                if (cn.State == System.Data.ConnectionState.Open)
                {
                    // The connection is closed and reopened before ALTER TABLE because it still
                    // has the open data reader, and another command cannot run on that connection
                    // meanwhile.
                    cn.Close();
                }
                cn.Open();
                //----電子署名権限カラムを作る
                SqlCommand cmd2 = new SqlCommand("ALTER TABLE ユーザ一覧 add 電子署名権限 tinyint DEFAULT '" + 0x0F.ToString() + "'", cn);
                cmd2.ExecuteNonQuery();

                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
            }

            rd.Close();
        }
        #endregion

        #region  ユーザID履歴
        /// <summary>
        /// ユーザIDの重複チェック
        /// </summary>
        /// <param name="userid">確認するユーザID</param>
        /// <returns>履歴になければtrue</returns>
        public bool UserIDHistoryCheck(string userid)
        {
            //----データベース接続を取得
            string strConnectionString = "";
            // Returns true only when the user ID history query succeeds and finds no row for this
            // ID; an error also gives false.
            dsLogDataTableAdapters.ユーザID履歴TableAdapter adp = new dsLogDataTableAdapters.ユーザID履歴TableAdapter();
            dsLogData.ユーザID履歴DataTable tbl = new dsLogData.ユーザID履歴DataTable();

            try
            {
                strConnectionString = ConnectionSQLServer();
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = strConnectionString;
                adp.Connection = cn;

                tbl = adp.GetDataByUserHistory(userid);

                if (tbl.Rows.Count > 0)
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                m_debug.DebugLog("UserIDHistoryCheck", exc);
                return false;
            }
            finally
            {
                //----データベース接続を閉じる
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
            return true;
        }
        /// <summary>
        ///ユーザ一覧履歴を挿入する
        /// </summary>
        public bool InsertUserIDHistory(string userID, int savenum)
        {
            //----データベース接続を取得
            dsLogDataTableAdapters.ユーザID履歴TableAdapter adp = new dsLogDataTableAdapters.ユーザID履歴TableAdapter();
            dsLogData.ユーザID履歴DataTable tbl = new dsLogData.ユーザID履歴DataTable();
            dsLogData.ユーザID履歴Row row;

            // A keep count of 0 turns history off: nothing is stored and the call succeeds.
            if (savenum == 0) return true;

            try
            {
                string strConnectionString = string.Empty;

                //-----SQLServer用
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = this.ConnectionSQLServer();

                adp.Connection = cn;

                tbl = adp.GetData();

                // Trimming happens only when the row count already exceeds savenum, and at most
                // one DeleteNo(1) call is made per insert.
                if (tbl.Rows.Count > savenum)
                {

                    adp.DeleteNo(1);

                    // The reload is ordered, and the loop below renumbers what remains as 1, 2, 3
                    // and so on, so No stays consecutive from 1. The edits are saved by the same
                    // Update as the new row.
                    tbl = adp.GetDataByOrder();

                    for (int i = 0; i < tbl.Rows.Count; i++)
                    {
                        tbl[i].No = i + 1;
                    }
                }

                row = tbl.NewユーザID履歴Row();

                // The new entry continues the sequence. For example, if 3 rows remain after
                // trimming they are numbered 1 to 3 and this row gets No 4.
                row.No = tbl.Rows.Count + 1;
                row.ユーザID = userID;

                tbl.AddユーザID履歴Row(row);

                // One Update writes both the renumbered rows and the inserted row.
                adp.Update(tbl);

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("InsertUserIDHistory", exc);
                return false;
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// ユーザ一覧履歴を保管数設定した数分以上を削除
        /// </summary>
        /// <param name="num">保管数</param>
        public bool DeleteBeginNumUserIDHistory(int num)
        {
            //----データベース接続を取得
            dsLogDataTableAdapters.ユーザID履歴TableAdapter adp = new dsLogDataTableAdapters.ユーザID履歴TableAdapter();
            try
            {
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = this.ConnectionSQLServer();
                adp.Connection = cn;

                dsLogData.ユーザID履歴DataTable tbl = adp.GetDataByOrder();

                // Keeps num + 1 rows. For example, with num 5 and 9 rows, DeleteNo is called with
                // 3, the number of rows beyond 6.
                if (tbl.Rows.Count > num + 1)
                {
                    adp.DeleteNo(tbl.Rows.Count - (num + 1));


                    // Reloads in order after the delete so the rows left can be renumbered from 1
                    // before the single Update below.
                    tbl = adp.GetDataByOrder();

                    for (int i = 0; i < tbl.Rows.Count; i++)
                    {
                        tbl[i].No = i + 1;
                    }

                    adp.Update(tbl);
                }
            }
            catch (Exception exc)
            {
                m_debug.DebugLog("DeleteBeginNumUserIDHistory", exc);
                return false;
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// ユーザ一覧履歴を全て削除
        /// </summary>
        public bool DeleteAllUserIDHistory()
        {
            //----データベース接続を取得
            dsLogDataTableAdapters.ユーザID履歴TableAdapter adp = new dsLogDataTableAdapters.ユーザID履歴TableAdapter();
            try
            {


                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = this.ConnectionSQLServer();
                adp.Connection = cn;

                // Calls the adapter's Delete with no arguments, without loading any rows.
                adp.Delete();

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("DeleteUserIDHistory", exc);
                return false;
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }

            return true;
        }


        /// <summary>
        /// パスワードの履歴チェック
        /// </summary>
        /// <param name="userid">確認するユーザID</param>
        /// <param name="passward">確認するパスワード</param>
        /// <returns>履歴になければtrue</returns>
        public bool PasswardHistoryCheck(string userid, string passward)
        {
            //----データベース接続を取得
            string strConnectionString = "";
            // Returns true only when the query succeeds and finds no history row matching this
            // user and password. The password must be passed in the same form
            // InsertPasswardHistory stored it, because GetDataByPassward compares the stored
            // values.
            dsLogDataTableAdapters.パスワード履歴TableAdapter adp = new dsLogDataTableAdapters.パスワード履歴TableAdapter();
            dsLogData.パスワード履歴DataTable tbl = new dsLogData.パスワード履歴DataTable();

            try
            {
                strConnectionString = ConnectionSQLServer();
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = strConnectionString;
                adp.Connection = cn;

                tbl = adp.GetDataByPassward(userid, passward);

                if (tbl.Rows.Count > 0)
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                m_debug.DebugLog("PasswardHistoryCheck", exc);
                return false;
            }
            finally
            {
                //----データベース接続を閉じる
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
            return true;
        }
        /// <summary>
        ///パスワード履歴を挿入する
        /// </summary>
        public bool InsertPasswardHistory(string userID, string passward, int savenum)
        {
            //----データベース接続を取得
            dsLogDataTableAdapters.パスワード履歴TableAdapter adp = new dsLogDataTableAdapters.パスワード履歴TableAdapter();
            dsLogData.パスワード履歴DataTable tbl = new dsLogData.パスワード履歴DataTable();
            dsLogData.パスワード履歴Row row;

            // As with user ID history, a keep count of 0 stores nothing and reports success.
            if (savenum == 0) return true;

            try
            {
                string strConnectionString = string.Empty;

                //-----SQLServer用
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = this.ConnectionSQLServer();

                adp.Connection = cn;

                // History is kept per user, so the count and the renumbering below cover only this
                // user's rows.
                tbl = adp.GetDataByOrderBy(userID);

                if (tbl.Rows.Count > savenum)
                {

                    // Passes this user and 1 to DeleteUserNo, then renumbers the user's remaining
                    // rows from 1 before appending.
                    adp.DeleteUserNo(userID, 1);

                    tbl = adp.GetDataByOrderBy(userID);

                    for (int i = 0; i < tbl.Rows.Count; i++)
                    {
                        tbl[i].No = i + 1;
                    }
                }

                row = tbl.Newパスワード履歴Row();
                row.ユーザID = userID;
                // No continues the user's sequence; for example 2 remaining rows become 1 and 2
                // and the new password gets No 3.
                row.No = tbl.Rows.Count + 1;
                row.パスワード = passward;

                tbl.Addパスワード履歴Row(row);

                adp.Update(tbl);

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("InsertPasswardHistory", exc);
                return false;
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// パスワード履歴を保管数設定した数分以上を削除
        /// </summary>
        /// <param name="num">保管数</param>
        public bool DeleteBeginNumPasswardHistory(int num)
        {
            //----データベース接続を取得
            dsLogDataTableAdapters.パスワード履歴TableAdapter adp = new dsLogDataTableAdapters.パスワード履歴TableAdapter();
            try
            {
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = this.ConnectionSQLServer();
                adp.Connection = cn;

                // Trims each user's password history separately, using the ユーザID of every row the
                // grouped query returns.
                dsLogData.パスワード履歴DataTable tbl1 = adp.GetDataByUseIDGroup();

                for (int i = 0; i < tbl1.Rows.Count; i++)
                {
                    dsLogData.パスワード履歴DataTable tbl2 = adp.GetDataByOrderBy(tbl1[i].ユーザID);
                    // Same limit as the ID history: each user keeps num + 1 entries. For example,
                    // with num 3 a user with 6 rows gets DeleteNo(user, 2).
                    if (tbl2.Rows.Count > num + 1)
                    {
                        adp.DeleteNo(tbl1[i].ユーザID, tbl2.Rows.Count - (num + 1));


                        tbl2 = adp.GetDataByOrderBy(tbl1[i].ユーザID);

                        for (int j = 0; j < tbl2.Rows.Count; j++)
                        {
                            tbl2[j].No = j + 1;
                        }

                        // Only users that were trimmed are renumbered and saved, one Update per
                        // user inside the same try, so an error stops the pass for the remaining
                        // users.
                        adp.Update(tbl2);
                    }
                }

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("DeleteBeginNumPasswardHistory", exc);
                return false;
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// パスワード履歴を削除する
        /// </summary>
        /// <param name="userid">削除するユーザID</param>
        public bool DeletePasswardHistory(string userid)
        {
            dsLogDataTableAdapters.パスワード履歴TableAdapter adp = new dsLogDataTableAdapters.パスワード履歴TableAdapter();

            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = this.ConnectionSQLServer();

            try
            {
                string ss = string.Empty;

                adp.Connection = cn;

                // The number of rows removed is ignored, so a user with no password history still
                // gets true; DeleteUserData depends on that to succeed for such users.
                adp.DeleteUserID(userid);

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("DeletePasswardHistory", exc);
                return false;
            }
            finally
            {
                //----データベース接続を閉じる
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// パスワードを全て削除
        /// </summary>
        public bool DeleteAllPasswardHistory()
        {
            dsLogDataTableAdapters.パスワード履歴TableAdapter adp = new dsLogDataTableAdapters.パスワード履歴TableAdapter();

            SqlConnection cn = new SqlConnection();

            cn.ConnectionString = this.ConnectionSQLServer();

            try
            {
                string ss = string.Empty;

                adp.Connection = cn;

                // Removes every user's password history with the adapter's argument-less Delete.
                adp.Delete();

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("DeleteAllPasswardHistory", exc);
                return false;
            }
            finally
            {
                //----データベース接続を閉じる
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }

            return true;
        }
        #endregion





        #region 警報履歴

        /// <summary>
        /// 警報履歴で記録されている送信器IDの一覧を取得するメソッド
        /// </summary>
        /// <param name="strerr">エラー文</param>
        public int[] ReadWarningHistoryGroupTransmitterID(ref string strerr)
        {
            // Returns the distinct transmitter IDs in the alarm history. The result is an empty
            // array both when there are none and on error, and only the error case sets strerr, so
            // callers should clear strerr before calling.
            int[] intOut = new int[0];
            SqlCommand cmd = new SqlCommand();

            //----データベース接続を取得・コマンド設定
            SqlConnection cn = new SqlConnection();
            // The summary timeout is used both in the connection string and as the command timeout
            // below.
            cn.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
            try
            {
                cn.Open();
                // GROUP BY on a single column returns each ID once, in an order not set by the
                // query.
                cmd = new SqlCommand("SELECT 送信器ID FROM 警報履歴 GROUP BY 送信器ID", cn);
                cmd.CommandTimeout = m_dbtimeout.ndbSummaryTimeOut;
                SqlDataReader rd = cmd.ExecuteReader();

                ArrayList ar = new ArrayList();
                if (rd.HasRows)
                {
                    while (rd.Read())
                    {

                        // GetInt32 requires a non-null int column; a NULL or other type throws and
                        // ends in the catch with an empty result.
                        ar.Add(rd.GetInt32(0));
                    }
                }
                rd.Close();

                if (ar.Count > 0)
                {
                    // The ArrayList holds boxed ints, and ToArray(typeof(int)) unboxes them into
                    // an int[].
                    intOut = (int[])ar.ToArray(typeof(int));
                }
            }
            catch (Exception exc)
            {
                m_debug.DebugLog("ReadWarningHistoryGroupTransmitterID", exc);
                strerr = exc.Message;
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
                // Dispose follows Close so the connection object is released even when it was
                // never opened.
                cn.Dispose();

            }

            return intOut;
        }

        /// <summary>
        /// 警報履歴で記録されている受信器IDの一覧を取得するメソッド
        /// </summary>
        /// <param name="strerr">エラー文</param>
        public int[] ReadWarningHistoryGroupReceiverID(ref string strerr)
        {
            // Same as the transmitter version but groups by 受信器ID; the result is an empty array on
            // no rows or error, and strerr is set only on error.
            int[] intOut = new int[0];

            SqlCommand cmd = new SqlCommand();

            //----データベース接続を取得・コマンド設定
            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
            try
            {
                cn.Open();
                cmd = new SqlCommand("SELECT 受信器ID FROM 警報履歴 GROUP BY 受信器ID", cn);
                cmd.CommandTimeout = m_dbtimeout.ndbSummaryTimeOut;

                SqlDataReader rd = cmd.ExecuteReader();

                ArrayList ar = new ArrayList();
                if (rd.HasRows)
                {
                    while (rd.Read())
                    {

                        // Each value must be a non-null int for GetInt32, otherwise the catch
                        // returns the empty array.
                        ar.Add(rd.GetInt32(0));
                    }
                }
                rd.Close();

                if (ar.Count > 0)
                {
                    intOut = (int[])ar.ToArray(typeof(int));
                }

            }
            catch (Exception exc)
            {
                m_debug.DebugLog("ReadWarningHistoryGroupReceiverID", exc);
                strerr = exc.Message;
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                {
                    cn.Close();
                }
                cn.Dispose();
            }

            return intOut;
        }


        /// <summary>
        /// 警報履歴を読込む
        /// </summary>
        public dsLogData.警報履歴DataTable ReadWarningHistory()
        {
            // Returns the rows from the adapter's GetDataBy2000 query, or this empty table if the
            // query fails.
            dsLogData.警報履歴DataTable _tbl = new dsLogData.警報履歴DataTable();
            //----データベース接続を取得
            dsLogDataTableAdapters.警報履歴TableAdapter _adp = new dsLogDataTableAdapters.警報履歴TableAdapter();
            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                _adp.Connection = cn;
                // ChangeTimeout makes the adapter's own commands use the summary timeout, in
                // addition to the connection string setting.
                _adp.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                _tbl = _adp.GetDataBy2000();

                dsLogData.警報履歴Row[] rows = (dsLogData.警報履歴Row[])_tbl.Select();


            }
            catch (Exception exc)
            {
                m_debug.DebugLog("ReadWarningHistory", exc);
            }
            finally
            {
                if (_adp.Connection.State == ConnectionState.Open)
                {
                    _adp.Connection.Close();
                }
                // The adapter closes its connection after filling, so this mainly releases the
                // connection object.
                cn.Dispose();

            }

            return _tbl;
        }

        /// <summary>
        /// 警報履歴を送信器IDをもとに読込む
        /// </summary> 
        public dsLogData.警報履歴DataTable ReadWarningHistoryTransmitterID(int transmitterid)
        {
            // Alarm history for one transmitter; an empty table is returned both when none match
            // and on error.
            dsLogData.警報履歴DataTable _tbl = new dsLogData.警報履歴DataTable();
            //----データベース接続を取得
            dsLogDataTableAdapters.警報履歴TableAdapter _adp = new dsLogDataTableAdapters.警報履歴TableAdapter();
            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                _adp.Connection = cn;
                _adp.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                _tbl = _adp.GetDataByTransmitterID(transmitterid);

                dsLogData.警報履歴Row[] rows = (dsLogData.警報履歴Row[])_tbl.Select();


            }
            catch (Exception exc)
            {
                m_debug.DebugLog("ReadWarningHistoryTransmitterID", exc);
            }
            finally
            {
                if (_adp.Connection.State == ConnectionState.Open)
                {
                    _adp.Connection.Close();
                }
                cn.Dispose();

            }

            return _tbl;
        }

        /// <summary>
        /// 警報履歴を受信器IDをもとに読込む
        /// </summary>
        public dsLogData.警報履歴DataTable ReadWarningHistoryReceiverID(int receiverid)
        {
            // Alarm history for one receiver; as above, an error gives the empty table created
            // here.
            dsLogData.警報履歴DataTable _tbl = new dsLogData.警報履歴DataTable();
            //----データベース接続を取得
            dsLogDataTableAdapters.警報履歴TableAdapter _adp = new dsLogDataTableAdapters.警報履歴TableAdapter();
            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                _adp.Connection = cn;
                _adp.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                _tbl = _adp.GetDataByReceiverID(receiverid);

                dsLogData.警報履歴Row[] rows = (dsLogData.警報履歴Row[])_tbl.Select();


            }
            catch (Exception exc)
            {
                m_debug.DebugLog("ReadWarningHistoryReceiverID", exc);
            }
            finally
            {
                if (_adp.Connection.State == ConnectionState.Open)
                {
                    _adp.Connection.Close();
                }
                cn.Dispose();
            }

            return _tbl;
        }

        /// <summary>
        /// 警報履歴を送信器ID、受信器IDをもとに読込む
        /// </summary>
        public dsLogData.警報履歴DataTable ReadWarningHistoryReceiverTransmitterID(int receiverID, int transmitterID)
        {
            // The receiver ID is the first argument and the transmitter ID the second, in the same
            // order as the adapter query, so swapping them gives a different filter without any
            // error.
            dsLogData.警報履歴DataTable _tbl = new dsLogData.警報履歴DataTable();
            //----データベース接続を取得
            dsLogDataTableAdapters.警報履歴TableAdapter _adp = new dsLogDataTableAdapters.警報履歴TableAdapter();
            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                _adp.Connection = cn;
                _adp.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                _tbl = _adp.GetDataByReceiverIDTransmitterID(receiverID, transmitterID);

                dsLogData.警報履歴Row[] rows = (dsLogData.警報履歴Row[])_tbl.Select();


            }
            catch (Exception exc)
            {
                m_debug.DebugLog("ReadWarningHistoryReceiverTransmitterID", exc);
            }
            finally
            {
                if (_adp.Connection.State == ConnectionState.Open)
                {
                    _adp.Connection.Close();
                }

                cn.Dispose();

            }

            return _tbl;

        }

        #endregion

    }

}

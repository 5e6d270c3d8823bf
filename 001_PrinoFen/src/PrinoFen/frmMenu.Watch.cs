/*
 * Periodic watch routines on the main menu form, each driven by a counter or flag field: automatic
 * log-data collection, loss-warning checks, CSV auto-save, idle logout, lock release,
 * alarm-flushing reset and FTP upload of history and log-data CSV files. The routines share
 * form-level state (m_counter fields, the m_islog* and m_isFtp* flags, the p_Is* busy flags and
 * m_data), so each one skips its work while imports, exports, backups or other collections are
 * running, and clears its own guard on every exit path. UI changes are marshalled through Invoke,
 * which waits for the result, or BeginInvoke, which does not. The FTP routines call
 * LogDataFileCreate and OpSummaryFileCreate to write Shift_JIS CSV files into the local FTP
 * folder, upload them, then delete them.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using PrinoFen.ctl;
using PrinoFen.ds;
using System.Runtime.InteropServices;

namespace PrinoFen
{
    public partial class frmMenu : BaseForm
	{
        /// <summary>
        ///     自動収集制御
        /// </summary>
        void WatchAutoLogCollect()
		{
			// Two phases: this block arms m_islogDataAuto and m_islogOneCollect, and the block
			// below runs one collection only when both are set and m_islogcollectwatch is clear;
			// m_islogcollectwatch is the guard against overlapping runs and is reset on every
			// return.
			if (!m_islogDataAuto || !m_islogOneCollect)
			{
				// For any cycle other than "リピート", LogAutoCollectionTrigger decides whether a
				// collection is due; while it returns false and no one-shot is pending,
				// m_islogOneCollect is set so that the next true trigger can fire.
				if (m_data.PC.LogCycle != "リピート")
				{
					m_islogDataAuto = m_logdatacollection.LogAutoCollectionTrigger(m_data.PC);

					if (!m_islogDataAuto && !m_islogOneCollect)
					{
						m_islogDataAuto = false;
						m_islogOneCollect = true;
					}
				}
				else
				{
					// In repeat mode no trigger is asked: a collection is due whenever none is
					// running (p_IsLogAutoCollected false), so runs follow one after another.
					if (!m_islogDataAuto && !m_islogOneCollect)
					{
						m_islogDataAuto = false;
						m_islogOneCollect = true;
					}

					if (p_IsLogAutoCollected)
					{
						m_islogDataAuto = false;
					}
					else
					{
						m_islogDataAuto = true;
					}
				}
			}

			// Example: trigger true, m_islogOneCollect true and no watch in progress, so this pass
			// collects; any of the three missing and the method does nothing further.
			if (m_islogDataAuto && m_islogOneCollect && !m_islogcollectwatch)
			{
				m_islogcollectwatch = true;

				#region 記録停止
				// A stop request disarms all three flags, so nothing runs until the arming block
				// fires again.
				if (m_data.PC.IsLogCollectStop)
				{
					m_islogDataAuto = false;
					m_islogOneCollect = false;
					m_islogcollectwatch = false;
					return;
				}
				#endregion

				#region 手動収集中
				// While another collection is running the flags stay armed, so the run is retried
				// on the next call; only the "収集無し" cycle drops the pending one-shot instead.
				if (p_IsLogManualCollected || p_IsLogAutoCollected)
				{
					if (m_data.PC.LogCycle == "収集無し")
					{
						m_islogDataAuto = false;
						m_islogOneCollect = false;
					}
					m_islogcollectwatch = false;
					return;
				}
				#endregion

				#region バックアップ実行
				// Same retry rule as above, applied while an automatic backup is running.
				if (p_IsBackUpAuto)
				{
					// 一回のみの制御
					if (m_data.PC.LogCycle == "収集無し")
					{
						m_islogDataAuto = false;
						m_islogOneCollect = false;
					}
					m_islogcollectwatch = false;
					return;
				}
				#endregion

				#region インポート/エクスポート中
				// Same retry rule, applied while an import or export is running.
				if (p_IsImport || p_IsExport)
				{
					// 一回のみの制御
					if (m_data.PC.LogCycle == "収集無し")
					{
						m_islogDataAuto = false;
						m_islogOneCollect = false;
					}
					m_islogcollectwatch = false;
					return;
				}
				#endregion

				// From here the flags are consumed, so one pass is one attempt even when a check
				// below aborts it; each of those aborts sets p_IsLogAutoCollected back to false.
				p_IsLogAutoCollected = true;

				m_islogDataAuto = false;
				m_islogOneCollect = false;

                // With no receivers or no transmitters there is nothing to read, so the attempt
                // ends.
                if (m_data.Receiver.Length == 0 || m_data.Transmitter.Length == 0)
                {
                    p_IsLogAutoCollected = false;
                    m_islogcollectwatch = false;
                    return;
                }

                #region 未接続 OR ルート変更中はやらない
                // isconn becomes true if any receiver is connected and isstart if any receiver has
                // a root change in progress; collection goes ahead only with at least one
                // connection and no root change.
                bool isconn = false;
                bool isstart = false;
                for (int i = 0; i < m_data.Receiver.Length; i++)
                {
                    isconn |= m_data.Receiver[i].IsConn;
                    isstart |= m_data.Receiver[i].IsRootChange;
                }
                if (!isconn | isstart)
                {
                    p_IsLogAutoCollected = false;
                    m_islogcollectwatch = false;
                    return;
                }
                #endregion

                #region ハードディスクチェック
                bool _hdsize = true;
                bool _dbsize = true;
                // Invoke blocks until the checks finish on the UI thread, so _hdsize holds their
                // result below. On a disk-space failure, collection is marked stopped, the menu
                // item is switched to its resume text, the status label is updated and a history
                // entry is written.
                Invoke(new MethodInvoker(() =>
                {
                    _hdsize = HardDiskCheckMessage(this, false, "収録データ自動収集を停止します。\r\n\r\n");
                    if (!_hdsize)
                    {
                        m_data.PC.IsLogCollectStop = true;
                        p_IsLogAutoCollected = false;
                        収録データ自動収集停止開始ToolStripMenuItem.Text = "収録データ自動収集再開";
                        statuslabel5.Text = "収録データ自動収集停止中";
                        m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データ自動収集", "収録データ自動収集停止", string.Empty, string.Empty);
                    }
                    _dbsize = SQLDBCheck(this, false);
                }));


                if (!_hdsize)
                {
                    p_IsLogAutoCollected = false;
                    m_islogcollectwatch = false;
                    return;
                }
                #endregion

                // Shows the busy status and disables the import/export menus before the LAN read;
                // LogAutoStatus(true) below restores them.
                LogAutoStatus(false);

				// The collector receives the current stop flag and the DB thread object before the
				// read starts.
				m_logdatacollection.p_IsLogStop = m_data.PC.IsLogCollectStop;
				m_logdatacollection.p_DBThread = m_dbthread;
                m_logdatacollection.LogDataAutoReadLAN(m_data.Receiver, m_data.Transmitter, this, statuslabel2, m_tree, m_data.PC, m_data.User, true);

				#region 最終収集時刻
				// The last automatic collection time is BaseTime, stored both in memory and in the
				// database through UpdateAutoTime.
				m_data.PC.dtLogAutoTime = m_data.PC.BaseTime;

				using (LogDataDb db = new LogDataDb())
				{
					db.UpdateAutoTime(m_data.PC.dtLogAutoTime);
				}
				#endregion

				// Cleared before the menus are re-enabled, so p_IsLogAutoCollected is true only
				// while the read is running.
				p_IsLogAutoCollected = false;

				LogAutoStatus(true);

				m_islogcollectwatch = false;
			}
		}

		/// <summary>
		///     任意で実行される収集したデータを表示するデータテーブルにLOAD
		/// </summary>
		private void LogDataCollect(object sender, LogDataCollection.LogCollectEventArgs e)
		{
            // Event handler for one transmitter's finished collection: stores its unit numbers,
            // inserts the data, checks for loss warnings and refreshes the views.
            TransmitterData transmitter = e.transmitter;

            try
			{
				// 現在の収集日時の最終ch
				CHData[] ch = transmitter.LogData.GetChs();
				// The first two channels' Decimal values are passed along with a clone of the PC
				// settings, and the clone is copied back into m_data.PC. A transmitter with fewer
				// than two channels throws here, and the exception is logged by the catch.
				PCData pc = m_data.PC.Clone();

                m_dbthread.UpdateTransmitterNumUnitThread(pc, transmitter.ID, ch[0].Decimal, ch[1].Decimal);

				m_data.PC = pc.Clone();

				// Order: insert the data, run the loss-warning check, then refresh the data-read
				// view and the CSV view.
				InsertData();

				// 収録データ喪失警報監視
				LogDataLossWarning(transmitter, m_data.PC);

				UpdateDataRead(false);
				UpdateCSV(false);
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("LogDataCollect", ex);
			}
			finally
			{
				// Runs whether or not the steps above threw, so the transmitter always ends with
				// log end set and the trigger and save flags cleared.
				transmitter.Status.IsLogEnd = true;
                transmitter.Status.IsLogTrigger = false;
                transmitter.LogData.IsLogSave = false;
            }
        }

		void LogAutoStatus(bool enable)
		{
			// BeginInvoke does not wait, so the caller goes on at once. enable=true clears the
			// status label and enables the import/export menus; false shows the collecting status,
			// closes an open Export form and disables the menus.
			BeginInvoke(new MethodInvoker(() =>
			{
                string teststatus = "収録データ自動収集中";
                if (enable)
                {
                    statuslabel3.Text = string.Empty;
                }
                else
                {
                    statuslabel3.Text = teststatus;
                }
                if (enable)
				{
					ImportExportMenuEnable();
				}
				else
				{
					#region エクスポートが開いているときは 閉じる
					if (m_frm.Export.Visible)
					{
						m_frm.Export.Close();
					}
					#endregion
					ImportExportMenuDisable();
				}
			}));
		}

		/// <summary>
		///     収録データ喪失警報監視
		/// </summary>
		bool LogDataLossWarningWatch()
		{
			// Runs once logwarningCount exceeds 3000 and no check is active; isWatch blocks
			// overlapping runs. Returns false only when LogDataLossWarningAlarm fails, and true on
			// every other path.
			if (!m_counter.isWatch && m_counter.logwarningCount > 3000)
			{
				m_counter.isWatch = true;

                #region インポート/エクスポート中はやらない
                // The count is not reset here, so the check is tried again on the next call after
                // the import or export ends.
                if (p_IsImport || p_IsExport)
                {
                    m_counter.isWatch = false;
                    return true;
                }
                #endregion

                // Resetting before the alarm runs means counting starts over even if the alarm
                // step fails.
                m_counter.logwarningCount = 0;

				if (!LogDataLossWarningAlarm())
				{
					m_counter.isWatch = false;
					m_counter.logwarningCount = 0;
					return false;
				}

                // After a successful alarm check, the list view and the data-read view are
                // refreshed.
                UpdateItiran(false);
                UpdateDataRead(false);

                m_counter.isWatch = false;
				m_counter.logwarningCount = 0;
			}

			return true;
		}

		/// <summary>
		///     収録データCSV自動保存
		/// </summary>
		bool WatchCSVAutoSave()
		{

			// Fires when csvautocount reaches 31; the count is reset on every path, so each run
			// needs another 31 counts. Returns false only when CSVAutoSave fails, so a disabled
			// auto-save still reports true.
			if (m_counter.csvautocount > 30)
			{
				m_counter.csvautocount = 0;

                // CSV自動保存がOFFの場合は、処理を行わない
                if (!m_data.PC.IsCSVAuto)
				{
					m_counter.csvautocount = 0;
					return true;
				}

				if(!CSVAutoSave())
				{
					m_counter.csvautocount = 0;
					return false;
				}

				m_counter.csvautocount = 0;
			}

			return true;
		}

		/// <summary>
		///     無操作ログアウト監視
		/// </summary>
		bool UserLogOutCheck()
		{
			// すでにログイン画面表示中は60秒 ログインキャンセルは処理しない
            if (m_counter.userlogoutcount >= 20 && !m_isLoginForm)
            {
                // The check runs once userlogoutcount reaches 20, and not while a login form from
                // this method is open; the count restarts at each check.
                m_counter.userlogoutcount = 0;

                // No logout while the login form is visible, while the timeout is 0 (disabled), or
                // during an export, import or CSV write.
                if (m_frm.Login.Visible || m_isLoginForm || m_data.Security.TimeOut == 0 || m_isexport || m_isimport || m_iscsvwrite)
                {
                    return true;
                }

                // No logout while a database operation is in progress.
                if (m_dbthread.IsDataBase)
                {
                    return true;
                }

                // Idle time is measured from m_dtUserTimeOut and reduced to whole minutes by
                // ToRoundDown with 0 digits; logout happens once that value reaches
                // Security.TimeOut.
                TimeSpan timespan = DateTime.Now - m_dtUserTimeOut;
                clsCulc culc = new clsCulc();

                try
                {
                    // Set for the duration of the check so the outer condition blocks overlapping
                    // runs; the finally clears it even if an exception is swallowed.
                    m_isLoginForm = true;
                    int mindiff = Convert.ToInt32(culc.ToRoundDown(timespan.TotalMinutes, 0));

                    if (m_data.Security.TimeOut <= mindiff)
                    {
                        #region 自動ROOT変更がＯＮで警報が発生している場合は、手動でのＲＯＯＴ変更の処理へ変更する
                        // The idle baseline is reset at logout, so the next timeout counts from
                        // this moment.
                        m_dtUserTimeOut = DateTime.Now;
                        bool _ischange = false;

                        // Any receiver with a root change in progress makes _ischange true.
                        for (int i = 0; i < m_data.Receiver.Length; i++)
                        {
                            if (m_data.Receiver[i].IsRootChange)
                            {
                                _ischange = true;
                            }
                        }
                        #endregion

                        // On the UI thread: a running root change is first returned to the tree,
                        // then the logout is written straight to the history table, then the login
                        // form is shown.
                        Invoke(new MethodInvoker(() => {

                            #region 自動ＲＯＯＴ変更実行中なら 手動でのルート変更へ
                            if (_ischange)
                            {
                                ReturnTree();
                            }
                            #endregion

                            using (LogDataDb db = new LogDataDb())
                            {
                                db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "ログイン/ログアウト", "無操作ログアウト", "");
                            }

                            LoginForm(false);
                        }));
                    }
                }
				catch (Exception) { }
				finally
				{
					m_isLoginForm = false;
				}
			}

			return true;
		}

		/// <summary>
		///     ユーザーロック解除監視
		/// </summary>
		bool UserLockOutCheck()
		{
			try
			{
				// Runs once userlockcount reaches 50 and resets the count. A UserLockPeriod of 0
				// turns off automatic release.
				if (m_counter.userlockcount >= 50)
				{
					m_counter.userlockcount = 0;

					// 自動ログアウトがOFFならロック自動解除もOFF
					if (m_data.Security.UserLockPeriod == 0)
						return true;

					bool released = false;

					// Every user row with a lockout time is tested; a user whose lockout is at
					// least UserLockPeriod minutes old is unlocked in the database and the release
					// is logged under the automatic-action user.
					DataRow[] row = m_data.PC.TbUser.Select();

					using (LogDataDb db = new LogDataDb())
					{
						for (int i = 0; i < row.Length; i++)
						{
							// ロックアウト日時のチェック
							if (row[i]["ロックアウト日時"] != DBNull.Value)
							{
								TimeSpan timespan = DateTime.Now - Convert.ToDateTime(row[i]["ロックアウト日時"]);
								clsCulc culc = new clsCulc();

								int mindiff = Convert.ToInt32(culc.ToRoundDown(timespan.TotalMinutes, 0));
								if (mindiff >= m_data.Security.UserLockPeriod)
								{
									released = true;
									string userid = row[i]["ユーザID"].ToString();

									db.UpdateUserDataLockRelease(userid);

									m_dbthread.OperationHistoryThread("自動動作", string.Empty, "ログイン/ログアウト", "ユーザID 「"+userid+"」自動ロック解除", string.Empty, string.Empty);
								}
							}
						}

						// The user table is reloaded only when at least one user was released; if
						// the login form is open, its lock state and lock message are refreshed on
						// the UI thread.
						if (released)
						{
							m_data.PC.TbUser = db.ReadUserData();

							if (m_frm.Login.Visible)
							{
								Invoke(new MethodInvoker(() =>
								{
									m_frm.Login.UserLockCheck();
									m_frm.Login.UserLockMessageCheck(true);
								}));
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and the method still returns true, so the caller sees no
				// failure.
				m_debug.DebugLog("UserLockOutCheck", ex);
			}

			return true;
		}

		/// <summary>
		///     警報フラッシングチェック
		/// </summary>
		void WatchAlarmFulshing()
		{
			// 警報フラッシングチェック 30秒おき
			if (m_counter.fulushcount > 30)
			{
				// Runs when fulushcount exceeds 30. It acts only while the warning button shows
				// the alarm text, and only the first row of the flushing table is examined.
				m_counter.fulushcount = 0;

				if (btnWarning.Text == "警報発生")
				{
					LogDataDb db = new LogDataDb();

					DataTable dt = db.AralrmFulshingRead();

					if (dt.Rows.Count > 0)
					{
						// フラッシング中以外である（ true = 1 、 false = 0）
						if (!Convert.ToBoolean(dt.Rows[0]["フラッシング状態"]))
						{
							// 警報解除にして リレー停止 DBUpdate
							BeginInvoke(new Action<Alarm>(WarningState), Alarm.Release);

							// When that row shows flushing off, the warning is released on the UI
							// thread without waiting, the stored state is written as false, the
							// batch output is called with false and m_oneflush is cleared.
							db.AralrmFulshingUpdate(false);

							AlarmOutput output = new AlarmOutput();
							output.CallBatchExe(false);

							m_oneflush = false;
						}
					}
				}
			}
		}
		#region FTP送信

		/// <summary>
		///     FTP送信処理
		/// </summary>
		void WatchFTPSend()
		{
			// 設定したインターバル毎にFTP処理 30秒おき
			if (m_counter.ftpcount > 30)
			{
				// Runs when ftpcount exceeds 30 and only while FTP is enabled.
				m_counter.ftpcount = 0;

				// FTP機能OFFの場合は処理を行わない
				if (!m_data.PC.IsFTP)
					return;

				DateTime timebase = m_data.PC.BaseTime;
				// Minutes of the day are taken from BaseTime, without seconds. Example: 13:30
				// gives 810, and with FTPInterval 15, 810 % 15 == 0 makes this a send minute;
				// 13:31 gives 811, which is not. An interval of 0 makes the remainder NaN, so no
				// minute matches.
				TimeSpan timespan = new TimeSpan(timebase.Hour, timebase.Minute, 0);

				if (timespan.TotalMinutes % m_data.PC.FTPInterval == 0)
				{
					// m_isFtpOne is re-armed only in a non-matching minute, so at most one send
					// happens per matching minute even though this check runs several times within
					// it.
					if (m_isFtpOne)
					{
						m_isFtpFtpStart = true;
					}
				}
				else
				{
					if (!m_isFtpOne)
					{
						m_isFtpFtpStart = false; // FTPをやっていないことにする
						m_isFtpOne = true; // 一度だけ実行
					}
				}

				if (m_isFtpFtpStart && m_isFtpOne)
				{
					// Disarmed before any early return, so a failed check below is not retried
					// until the next matching minute.
					m_isFtpOne = false;

					string filepath_op = string.Empty;

					string filename_op = timebase.ToString("yyyyMMddHHmmss") + "_操作履歴.csv";

					string filepath_alm = string.Empty;

					string filename_alm = timebase.ToString("yyyyMMddHHmmss") + "_警報履歴.csv";

					// Without the local folder nothing is written or sent for this minute.
					if (Directory.Exists(m_data.PC.FTPPath))
					{
						filepath_op = m_data.PC.FTPPath + "/" + filename_op;
						filepath_alm = m_data.PC.FTPPath + "/" + filename_alm;
					}
					else
					{
						return;
					}
					
					// Operation history is taken from the stored extract time up to BaseTime;
					// oplastdate and alarmlastdate start at the stored times and are advanced by
					// the file creators.
					DateTime opstart = m_data.DtFTPOpExtractTime;
					DateTime opend = timebase;
					DateTime oplastdate = m_data.DtFTPOpExtractTime;
					DateTime alarmlastdate = m_data.DtFTPAlarmExtractTime;

					bool isopfile = false;
					bool isalarmfile = false;

					string ftppath = "ftp://" + m_data.PC.FTPServer + ":" + m_data.PC.FTPPort;

					string ftpserverpath_op = string.Empty;

					string ftpserverpath_alarm = string.Empty;

					// ファイレの保存場所をチェック
					if (!IsSavePathCheck(filepath_op))
					{
						string eMessage = "ハードディスクの空き容量が足りません。";
						m_dbthread.OperationHistoryThread("自動動作", string.Empty, "FTP送信",
							"操作履歴FTP送信失敗", string.Empty, "[エラー内容]" + Environment.NewLine + eMessage);
						return;
					}

					if (m_isFtpOne)
					{
						m_isFtpOne = false;
						return;
					}

					// 操作履歴CSV出力
					isopfile = OpSummaryFileCreate(opstart, opend, filepath_op, ref oplastdate);

					// The alarm file uses its own stored extract time as its start and the same
					// end time.
					opstart = m_data.DtFTPAlarmExtractTime;

					// 警報履歴CSV出力
					isalarmfile = AlarmSummaryFileCreate(opstart, opend, filepath_alm, ref alarmlastdate);

					// FTPのファイル格納ディレクトリ指定あり　サブディレクトリ含む
					if (m_data.PC.FTPServerFolder != string.Empty)
					{
						ftpserverpath_op = ftppath + "/" + m_data.PC.FTPServerFolder + "/" + filename_op;
						ftpserverpath_alarm = ftppath + "/" + m_data.PC.FTPServerFolder + "/" + filename_alm;
					}
					else // FTPのファイル格納は最上位
					{
						ftpserverpath_op = ftppath + "/" + filename_op;
						ftpserverpath_alarm = ftppath + "/" + filename_alm;
					}

					// FTPクライアント クラス生成
					clsFTPClient ftpout = new clsFTPClient();

					// 検索した操作履歴が0件以上ならCSV出力を行う
					if (isopfile)
					{
						// 操作履歴CSVファイルをサーバーにアップロード
						string ftpret = ftpout.FTPUpload(filepath_op, ftpserverpath_op, m_data.PC.FTPUserId, m_data.PC.FTPPassword);

						// An empty result from FTPUpload counts as success. Only then are the
						// extract times in the database and in memory advanced. Example: last row
						// at 10:15:42 gives 10:15:43, so the next file starts after the rows
						// already sent; on failure the same range is sent again.
						if (ftpret == string.Empty)
						{
							// 成功時は終了日時時点で送信済みを示す
							m_dbthread.OperationHistoryThread("自動動作", string.Empty, "FTP送信",
								"操作履歴FTP送信", string.Empty, "[送信したファイル]"+Environment.NewLine+filename_op);

							LogDataDb db = new LogDataDb();

							// FTP送信日時を更新
							db.UpdateFtpOpExtractTime(oplastdate);

							// Mainへ戻った時に日時の差し替えが必要
							m_data.DtFTPOpExtractTime = oplastdate;
						}
						else
						{	// 失敗時は記録しない
							m_dbthread.OperationHistoryThread("自動動作", string.Empty, "FTP送信",
								"操作履歴FTP送信失敗", string.Empty, "[エラー内容]" + Environment.NewLine + ftpret);
						}

						try
						{
							// Waits one second, then deletes the local file whether the upload
							// succeeded or not; a delete error is only logged.
							Thread.Sleep(1000);

							if (File.Exists(filepath_op))
							{
								File.Delete(filepath_op);
							}
						}
						catch (Exception ex)
						{
							m_debug.DebugLog(ex);
						}
					}

					// 検索した警報履歴が0件以上ならCSV出力を行う
					if (isalarmfile)
					{
						// 操作履歴CSVファイルをサーバーにアップロード
						string ftpret = ftpout.FTPUpload(filepath_alm, ftpserverpath_alarm, m_data.PC.FTPUserId, m_data.PC.FTPPassword);

						// Same success handling as the operation file, but using the alarm extract
						// time that AlarmSummaryFileCreate returned.
						if (ftpret == string.Empty)
						{
							// 成功時は終了日時時点で送信済みを示す
							m_dbthread.OperationHistoryThread("自動動作", string.Empty, "FTP送信",
								"警報履歴FTP送信", string.Empty, "[送信したファイル]" + Environment.NewLine + filename_alm);

							LogDataDb db = new LogDataDb();

							// FTP送信日時を更新
							db.UpdateFtpAlarmExtractTime(alarmlastdate);

							// Mainへ戻った時に日時の差し替えが必要
							m_data.DtFTPAlarmExtractTime = alarmlastdate;
						}
						else
						{
							// 失敗時は記録しない
							m_dbthread.OperationHistoryThread("自動動作", string.Empty, "FTP送信",
								"警報履歴FTP送信失敗", string.Empty, "[エラー内容]" + Environment.NewLine + ftpret);
						}
						
						try
						{
							Thread.Sleep(1000);

							if (File.Exists(filepath_alm))
							{
								File.Delete(filepath_alm);
							}
						}
						catch (Exception ex)
						{
							m_debug.DebugLog(ex);
						}
					}

					// Cleared once both files are handled, so the next send needs a new matching
					// minute.
					m_isFtpFtpStart = false; // FTP送信一回完了
				}
			}
		}
		/// <summary>
		///     FTP送信処理（収録データファイルのみ）
		/// </summary>
		public void FTPLogDataSend(TransmitterData[] transmitter)
		{
			// FTP機能OFFの場合は処理を行わない
			if (!m_data.PC.IsFTP)
				return;

			// Server base path ending in "/", so file names can be appended directly.
			string ftppath = "ftp://" + m_data.PC.FTPServer + ":" + m_data.PC.FTPPort;

			string ftpserverpath = string.Empty;

			if (m_data.PC.FTPServerFolder != string.Empty)
			{
				ftpserverpath = ftppath + "/" + m_data.PC.FTPServerFolder + "/";
			}
			else
			{
				ftpserverpath = ftppath + "/";
			}

			string filepath = string.Empty;

			if (Directory.Exists(m_data.PC.FTPPath))
			{
				// The local path also ends in "/", because LogDataFileCreate appends file names to
				// it without a separator.
				filepath = m_data.PC.FTPPath + "/";
			}
			else
			{
				return;
			}
			
			// FTPクライアント クラス生成
			clsFTPClient ftpout = new clsFTPClient();

			// 時刻基点取得
			DateTime timebase = DateTime.Now;

			// ファイレの保存場所をチェック
			if (!IsSavePathCheck(filepath))
			{
				string eMessage = "ハードディスクの空き容量が足りません。";
				m_dbthread.OperationHistoryThread("自動動作", string.Empty, "FTP送信",
					"収録データファイルFTP送信失敗", string.Empty, "[エラー内容]" + Environment.NewLine + eMessage);
				return;
			}

			// m_isFtpDataSend keeps a second call from starting while a send is running; every
			// exit after this point clears it.
			if (m_isFtpDataSend)
				return;

			m_isFtpDataSend = true;

			// The four-argument overload runs in automatic mode, so each transmitter's range
			// starts at its stored FTP time.
			if (LogDataFileCreate(m_data.PC, transmitter, filepath, timebase))
			{
				string logfilename = string.Empty;

				for (int idx = 0; idx < transmitter.Length; idx++ )
				{
					// Name pattern is timestamp_hexID.csv; for example ID 255 gives "..._FF.csv".
					// Transmitters with no rows have no file and are skipped.
					string filename = timebase.ToString("yyyyMMddHHmmss") + "_" + transmitter[idx].ID.ToString("X") + ".csv";
					string filepath_data = filepath + filename;

					if (File.Exists(filepath_data))
					{
						// サーバーにアップロード
						string ftpret = ftpout.FTPUpload(filepath_data, ftpserverpath + filename, m_data.PC.FTPUserId, m_data.PC.FTPPassword);

						// On success the file name is collected for the history entry, the
						// transmitter's LastFtpdate (set while the file was built) is stored, and
						// the local file is deleted.
						if (ftpret == string.Empty)
						{
							logfilename += filename + "\r\n";
							LogDataDb db = new LogDataDb();

							// 受信器ID単位にFTP送信（最後に送信した日時を取得できるように）
							db.UpdateFtpDateTime(transmitter[idx].ID, transmitter[idx].LogData.LastFtpdate);

							try
							{
								Thread.Sleep(1000);

								if (File.Exists(filepath_data))
								{
									File.Delete(filepath_data);
								}
							}
							catch (Exception ex)
							{
								m_debug.DebugLog(ex);
							}
						}
						else
						{
							// 途中で異常があった場合は、該当のすべてのファイルを削除
							try
							{
								// One failure deletes every file of this batch, including those
								// not yet sent, logs the error and stops; unsent transmitters keep
								// their old stored time and are covered again next time.
								Thread.Sleep(1000);

								for (int i = 0; i < transmitter.Length; i++)
								{
									filename = timebase.ToString("yyyyMMddHHmmss") + "_" + transmitter[i].ID.ToString("X") + ".csv";
									filepath_data = filepath + filename;

									if (File.Exists(filepath_data))
									{
										File.Delete(filepath_data);
									}
								}
							}
							catch (Exception ex)
							{
								m_debug.DebugLog(ex);
							}

							m_dbthread.OperationHistoryThread("自動動作", string.Empty, "FTP送信",
								"収録データファイルFTP送信失敗", string.Empty, "[エラー内容]" + Environment.NewLine + ftpret);

							m_isFtpDataSend = false;
							return;
						}
					}
				}

				// A single history entry lists every file sent.
				if (logfilename != string.Empty)
				{
					m_dbthread.OperationHistoryThread("自動動作", string.Empty, "FTP送信",
						"収録データファイルFTP送信", string.Empty, "[送信したファイル]" + Environment.NewLine + logfilename);
				}
			}

			m_isFtpDataSend = false;
		}
		
		#endregion

		#region FTP送信 （単体試験用）

		/// <summary>
		///     ftp送信の単体試験用の手動動作機能　（手動の出力先明確化ためファイルパス追加）
		/// </summary>
		/// <param name="pc">PCData</param>
		/// <param name="transmitter">TransmitterData[]</param>
		/// <param name="strfilepath">CSVを出力するフォルダのフルパス</param>
		/// <param name="dtfile">CSVファイル名の時刻部分(yyyyMMddHHmmss）をDateTime型で</param>
		/// <returns></returns>
        bool LogDataFileCreate(PCData pc, TransmitterData[] transmitter, string strfilepath, DateTime dtfile)
        {
            // Automatic mode with both range dates set to now; in automatic mode those dates are
            // ignored and each range comes from stored FTP times.
            return LogDataFileCreate(pc, transmitter, strfilepath, dtfile, DateTime.Now, DateTime.Now, true);
        }
        
        /// <summary>
        ///     　ftp送信の試験用の手動動作機能　（手動の出力先明確化ためファイルパス追加）
		///     　監視から呼び出す際、isautoをtureにすればOK
		/// </summary>
		/// <param name="pc">PCData</param>
		/// <param name="transmitter">TransmitterData[]</param>
		/// <param name="strfilepath">CSVを出力するフォルダのフルパス</param>
		/// <param name="dtfile">CSVファイル名の時刻部分(yyyyMMddHHmmss）をDateTime型で</param>
        /// <param name="dtstart"></param>
        /// <param name="dtend"></param>
        /// <param name="isauto"></param>
        /// <returns></returns>
        public bool LogDataFileCreate(PCData pc, TransmitterData[] transmitter, string strfilepath, DateTime dtfile, DateTime dtstart, DateTime dtend, bool isauto)
        {
            // Writes one CSV per transmitter that has rows in its range, and returns true if any
            // transmitter had rows. An exception for one transmitter is logged, and the loop moves
            // on to the next.
            DataTable dt = new DataTable();

			LogDataDb db = new LogDataDb();

			DateTime start = default(DateTime);
			DateTime end = default(DateTime);
            TransmitterData tr = new TransmitterData();

            // 一回のチェック結果
            int ret = 0;

            #region 送信器単位に収録データをチェック
            for (int i = 0; i < transmitter.Length; i++)
			{
                // lastfiledate is never assigned, so comparing against it tests whether
                // LossStartDate holds a non-default value.
                DateTime endbase = default(DateTime);
                DateTime lastfiledate = default(DateTime);
                #region startとendをセット
                if (isauto)
                {
                    transmitter[i].LogData.LastFtpdate = db.ReadFtpDateTime(transmitter[i].ID);

                    // In mode 1 the range ends at LossStartDate when it is set, and otherwise one
                    // sampling period past LastDate. Example: LastDate 10:00:00 and
                    // Sampling.TotalSec 60 give 10:01:00. Other modes always use the second rule.
                    if (pc.FTPLogDataMode == 1)
					{
                        if (lastfiledate.CompareTo(transmitter[i].LogData.LossStartDate) != 0)
                        {
                            endbase = transmitter[i].LogData.LossStartDate;
                        }
                        else
                        {
                            endbase = transmitter[i].LogData.LastDate.AddSeconds(transmitter[i].LogData.Sampling.TotalSec);
                        }
					}
					else
					{
                        endbase = transmitter[i].LogData.LastDate.AddSeconds(transmitter[i].LogData.Sampling.TotalSec);
					}

					start = transmitter[i].LogData.LastFtpdate;
					end = endbase;
				}
				else
				{
					start = dtstart;
					end = dtend;
                }

                tr = transmitter[i];
                #endregion

                #region 送信器_受信器_日付で収録データがあるかチェック

                // The rows counted into ret decide the return value across all transmitters.
                dt.Clear();
                dt = m_dbthread.LogDataPeriodLessThread(start, end, tr);
                ret += dt.Rows.Count;

                #endregion

                StreamWriter sw;
				Encoding enc = Encoding.GetEncoding("Shift_JIS");
				try
				{
                    #region CSV出力処理

                    #region 挿入用のArrayListを定義
                    ArrayList addrow = new ArrayList();
                    #endregion

                    #region 収録データが存在した場合だけの処理
                    if (dt.Rows.Count > 0)
					{
                        int trid = transmitter[i].ID;
						// Overwrites, without appending, a Shift_JIS file named by dtfile and the
						// hex transmitter ID; strfilepath must end with a separator.
						sw = new StreamWriter(strfilepath + dtfile.ToString("yyyyMMddHHmmss") + "_" + trid.ToString("X") + ".csv", false, enc);

                        #region CSVを書き出し
                        
                        // Only the rowid == 0 pass does any work: it writes the header lines and
                        // builds addrow from every row sorted by 日付.
                        for (int rowid = 0; rowid < dt.Rows.Count; rowid++)
						{
							#region ０行目のみヘッダー
							if (rowid == 0)
							{
								sw.Write("送信器ID,  送信器名称, グループ" + "\r\n");
                                sw.Write(trid.ToString("X") + ",");
								string ret2 = string.Empty;
								// The name comes from TbTrn; an unknown or empty name is written
								// as an empty field.
								DataRow[] rets = m_data.PC.TbTrn.Select("送信器ID = " + trid.ToString());
								if (rets.Length > 0)
								{
									object o = rets[0]["送信器名称"];
									if (o != null && o.ToString() != string.Empty)
									{
										ret2 = o.ToString();
									}
								}
								sw.Write(ret2.ToString() + ",");
								sw.Write(transmitter[i].GroupNo.ToString() + "\r\n");
								sw.Write("日付, CH1, 単位1, CH2, 単位2" + "\r\n");

								// 未収集があるなら差し替え（32763にする）
                                DataRow[] rows = dt.Select("", "日付");
                                int len = rows.Length;
								for (int idx = 0; idx < len; idx++)
								{
									// A row with CH1 65536 is expanded into generated rows at its
									// 収録間隔 step up to the next row. Example: 10:00:00, next row at
									// 10:05:00, interval 60 gives 5 rows from 10:00 to 10:04, each
									// with 32763. The generated rows stay out of dt; only addrow
									// holds them.
									if (Convert.ToInt32(rows[idx]["CH1"]) == 65536)
									{
										DateTime set = Convert.ToDateTime(rows[idx]["日付"]);
										#region DB上で32763のデータが連続している場合があるので 32763で足りない時間分を連続して差し込む
										if ((idx + 1) < len)
										{
											DateTime end2 = Convert.ToDateTime(rows[idx + 1]["日付"]);
											int localSampling = Convert.ToInt32(rows[idx]["収録間隔"]);

											TimeSpan ts = end2 - set;
											// Convert.ToInt32 rounds to the nearest even integer,
											// so 150 seconds at interval 60 gives 2 rows. An
											// interval of 0 makes the quotient infinite and the
											// conversion throws into the catch below.
											int span = Convert.ToInt32(ts.TotalSeconds / localSampling);
											for (int spanidx = 0; spanidx < span; spanidx++)
											{
												DataRow row = dt.NewRow();

												row["日付"] = set;
												row["CH1"] = 32763;

                                                if (rows[idx]["CH2"] != DBNull.Value)
                                                {
                                                    row["CH2"] = 32763;
                                                }
                                                
                                                addrow.Add(row);

                                                set = set.AddSeconds(localSampling);
											}
										}
										else
										{
											// A matching last row has no following row, so its
											// values are replaced in place instead.
											rows[idx]["CH1"] = 32763;

                                            if (rows[idx]["CH2"] != DBNull.Value)
                                            {
                                                rows[idx]["CH2"] = 32763;
                                            }

											addrow.Add(rows[idx]);
										}
										#endregion
									}
									else
									{
										addrow.Add(rows[idx]);
									}
								}
							}
							#endregion
						}

                        DataRow[] r = (DataRow[])addrow.ToArray(typeof(DataRow));

                        for (int rowid = 0; rowid < r.Length; rowid++)
                        {
                            // Columns are read by position: date, CH1, unit 1, CH2, unit 2, then
                            // the sampling interval at index 5.
                            if (r[rowid][0] != null)
                            {
                                string channel1 = r[rowid][1].ToString();
                                string unit1 = r[rowid][2].ToString();
                                string channel2 = r[rowid][3].ToString();
                                string unit2 = r[rowid][4].ToString();
                                sw.Write(r[rowid][0].ToString() + "," + channel1 + "," + unit1 + "," + channel2 + "," + unit2 + ",");
                            }

                            // The last row sets LastFtpdate. In mode 1 it is that row's date;
                            // otherwise a set LossStartDate minus one interval is used, e.g.
                            // 10:10:00 with interval 60 gives 10:09:00, and without it the row's
                            // date.
                            if (rowid == (r.Length - 1))
                            {
                                int localSampling = Convert.ToInt32(r[rowid][5]);

                                // FTPの送信データの最終日時格納
                                if (pc.FTPLogDataMode == 1)
                                {
                                    transmitter[i].LogData.LastFtpdate = Convert.ToDateTime(r[rowid][0]);
                                }
                                else
                                {
                                    if (lastfiledate.CompareTo(transmitter[i].LogData.LossStartDate) != 0)
                                    {
                                        TimeSpan timespan = new TimeSpan(0, 0, -localSampling);

                                        transmitter[i].LogData.LastFtpdate = transmitter[i].LogData.LossStartDate.Add(timespan);
                                    }
                                    else
                                    {
                                        transmitter[i].LogData.LastFtpdate = Convert.ToDateTime(r[rowid][0]);
                                    }
                                }
                            }
                            // DoEvents keeps the form's message loop running while each row is
                            // written.
                            Application.DoEvents();

                            sw.Write("\r\n");
                        }

                        sw.Close();
                        #endregion
                    }
                    #endregion

                    #endregion
                }
				catch (Exception ex)
				{
					m_debug.DebugLog(ex);
				}
			}
            #endregion

            // False only when no transmitter had rows in its range.
            if (ret <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     ftp送信の単体試験用の手動動作機能　（手動の出力先明確化ためファイルパス追加）
        /// </summary>
        /// <param name="startdate">DateTime</param>
        /// <param name="enddate">DateTime</param>
        /// <param name="strfilepath">CSVを出力するフォルダのフルパス</param>
        /// <returns></returns>
        bool OpSummaryFileCreate(DateTime startdate, DateTime enddate, string strfilepath, ref DateTime lastdate)
		{
			// Writes the operation history between the two dates to strfilepath and, when there
			// are rows, sets lastdate to one second after the last row.
			LogDataDb db = new LogDataDb();

			dsLogData.操作履歴DataTable dt = db.ReadOpHistoryPeriod(startdate, enddate);

			Encoding enc = Encoding.GetEncoding("Shift_JIS");
			try
			{
				StreamWriter sw = new StreamWriter(strfilepath, false, enc);
                
                // No rows still gives a header-only file and true, and lastdate keeps its incoming
                // value.
                if (dt.Rows.Count <= 0)
				{
					sw.Write("日時, ユーザID, フルネーム, 受信器ID, 受信器名称, 操作内容, コメント, 詳細情報" + "\r\n");
					sw.Close();

                    return true;
				}
				
                // Sorted by No, so the last row, whose 日時 sets lastdate, is the one with the
                // highest number.
                dsLogData.操作履歴Row[] rows = (dsLogData.操作履歴Row[])dt.Select("", "No");
				int len = rows.Length;
				for (int idx = 0; idx < len;idx++ )
				{
					if (idx == 0)
					{
						sw.Write("日時, ユーザID, フルネーム, 受信器ID, 受信器名称, 操作内容, コメント, 詳細情報" + "\r\n");
					}

                    if (idx == (len - 1))
                    {
                        lastdate = rows[idx].日時.AddSeconds(1);
                    }

					sw.Write(rows[idx].日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
					// User ID and full name are always written as N/A, and a receiver ID of 0 is
					// also written as N/A; other IDs are written in hex.
					sw.Write("N/A" + ",");
					sw.Write("N/A" + ",");

					if (rows[idx].受信器ID == 0)
					{
						sw.Write("N/A" + ",");
					}
					else
					{
						sw.Write(rows[idx].受信器ID.ToString("X") + ",");
					}
					sw.Write(rows[idx].受信器名 + ",");
					sw.Write(rows[idx].操作内容 + ",");
					sw.Write(rows[idx].コメント + ",");
					sw.Write("\r\n");
				}

				sw.Close();
			}
			catch (Exception ex)
			{
				// A write error is logged and returns false, so the caller skips the upload.
				m_debug.DebugLog(ex);
                return false;
			}
			return true;
		}
		#endregion
	}
}

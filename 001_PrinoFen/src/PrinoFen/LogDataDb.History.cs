/*
 * Reads and writes two history tables in SQL Server, 警報履歴 and 操作履歴, through typed dataset table
 * adapters, and checks for and reads the 一覧データ table. Each method builds its own SqlConnection
 * from ConnectionSQLServer, using a timeout from m_dbtimeout, so calls share no connection state;
 * most methods close the connection in a finally block. Read methods log any exception through
 * m_debug and return an empty table or array. Insert methods retry SqlException up to five times,
 * 500 ms apart, and return false once the error reaches the outer catch. Alarm inserts first look
 * up an existing row by time, receiver and transmitter, so a repeated key updates the row or is
 * skipped instead of being inserted twice.
 */
using PrinoFen.ds;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PrinoFen
{
	public partial class LogDataDb : IDisposable
	{
		/// <summary>
		/// Returns the 警報履歴 rows that the adapter's GetDataByPeriod query yields for startdate and
		/// enddate. If the query throws, the empty table created at the top is returned, so the
		/// caller cannot tell a failure from a period with no rows.
		/// </summary>
		public dsLogData.警報履歴DataTable ReadWarningHistoryPeriod(DateTime startdate, DateTime enddate)
		{
			dsLogData.警報履歴DataTable 警報履歴DataTable = new dsLogData.警報履歴DataTable();
			dsLogDataTableAdapters.警報履歴TableAdapter 警報履歴TableAdapter = new dsLogDataTableAdapters.警報履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			// The summary timeout goes both into the connection string built by
			// ConnectionSQLServer and, below, into the adapter's command timeout through
			// ChangeTimeout.
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			try
			{
				警報履歴TableAdapter.Connection = sqlConnection;
				警報履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				警報履歴DataTable = 警報履歴TableAdapter.GetDataByPeriod(startdate, enddate);
				_ = (dsLogData.警報履歴Row[])警報履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadWarningHistoryPeriod", ex);
			}
			finally
			{
				// The adapter's Connection is the same object as sqlConnection, so this closes the
				// connection before it is disposed.
				if (警報履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					警報履歴TableAdapter.Connection.Close();
				}
				sqlConnection.Dispose();
			}
			return 警報履歴DataTable;
		}

		/// <summary>
		/// Works like ReadWarningHistoryPeriod, but the query also takes transmitterid. A failure
		/// likewise yields an empty table.
		/// </summary>
		public dsLogData.警報履歴DataTable ReadWarningHistoryTIDPeriod(int transmitterid, DateTime startdate, DateTime enddate)
		{
			dsLogData.警報履歴DataTable 警報履歴DataTable = new dsLogData.警報履歴DataTable();
			dsLogDataTableAdapters.警報履歴TableAdapter 警報履歴TableAdapter = new dsLogDataTableAdapters.警報履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			try
			{
				警報履歴TableAdapter.Connection = sqlConnection;
				警報履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				警報履歴DataTable = 警報履歴TableAdapter.GetDataByTransmitterIDPeriod(transmitterid, startdate, enddate);
				_ = (dsLogData.警報履歴Row[])警報履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadWarningHistoryTIDPeriod", ex);
			}
			finally
			{
				if (警報履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					警報履歴TableAdapter.Connection.Close();
				}
				sqlConnection.Dispose();
			}
			return 警報履歴DataTable;
		}

		/// <summary>
		/// Works like ReadWarningHistoryPeriod, but the query also takes receiverid. A failure
		/// likewise yields an empty table.
		/// </summary>
		public dsLogData.警報履歴DataTable ReadWarningHistoryRIDPeriod(int receiverid, DateTime startdate, DateTime enddate)
		{
			dsLogData.警報履歴DataTable 警報履歴DataTable = new dsLogData.警報履歴DataTable();
			dsLogDataTableAdapters.警報履歴TableAdapter 警報履歴TableAdapter = new dsLogDataTableAdapters.警報履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			try
			{
				警報履歴TableAdapter.Connection = sqlConnection;
				警報履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				警報履歴DataTable = 警報履歴TableAdapter.GetDataByReceiverIDPeriod(receiverid, startdate, enddate);
				_ = (dsLogData.警報履歴Row[])警報履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadWarningHistoryRIDPeriod", ex);
			}
			finally
			{
				if (警報履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					警報履歴TableAdapter.Connection.Close();
				}
				sqlConnection.Dispose();
			}
			return 警報履歴DataTable;
		}

		/// <summary>
		/// Works like ReadWarningHistoryPeriod, but the query takes both receiverid and
		/// transmitterid. A failure likewise yields an empty table.
		/// </summary>
		public dsLogData.警報履歴DataTable ReadWarningHistoryRIDTIDPeriod(int receiverid, int transmitterid, DateTime startdate, DateTime enddate)
		{
			dsLogData.警報履歴DataTable 警報履歴DataTable = new dsLogData.警報履歴DataTable();
			dsLogDataTableAdapters.警報履歴TableAdapter 警報履歴TableAdapter = new dsLogDataTableAdapters.警報履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			try
			{
				警報履歴TableAdapter.Connection = sqlConnection;
				警報履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				警報履歴DataTable = 警報履歴TableAdapter.GetDataByReceiverIDTransmitterIDPeriod(receiverid, transmitterid, startdate, enddate);
				_ = (dsLogData.警報履歴Row[])警報履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadWarningHistoryRIDTIDPeriod", ex);
			}
			finally
			{
				if (警報履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					警報履歴TableAdapter.Connection.Close();
				}
				sqlConnection.Dispose();
			}
			return 警報履歴DataTable;
		}

		/// <summary>
		/// Inserts or updates the data-loss flag for one (time, receiver, transmitter) key. If no
		/// row exists, a new one is built with names resolved from tbtrn. If a row exists, only its
		/// flag is changed. Returns true on success and false after any logged exception.
		/// </summary>
		public bool InsertDataLossHistory(dsLogData.送信器設定DataTable tbtrn, DateTime _dt, ReceiverData receiver, TransmitterData transmitter, bool iswarning)
		{
			dsLogData.警報履歴Row 警報履歴Row = null;
			dsLogData.警報履歴DataTable 警報履歴DataTable = new dsLogData.警報履歴DataTable();
			dsLogDataTableAdapters.警報履歴TableAdapter 警報履歴TableAdapter = new dsLogDataTableAdapters.警報履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			try
			{
				警報履歴TableAdapter.Connection = sqlConnection;
				警報履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				// Key lookup. Its result decides between the insert branch and the update branch
				// below.
				警報履歴DataTable = 警報履歴TableAdapter.GetDataByKey(_dt, receiver.ID, transmitter.ID);
				if (警報履歴DataTable.Rows.Count <= 0)
				{
					警報履歴Row = 警報履歴DataTable.New警報履歴Row();
					警報履歴Row.発生日時 = _dt;
					警報履歴Row.受信器ID = receiver.ID;
					警報履歴Row.受信器名 = receiver.Name;
					警報履歴Row.送信器ID = transmitter.ID;
					// DataTable filter expression with the ID quoted. For example, ID 12 gives the
					// filter "送信器ID = '12'". Only the first match is used.
					DataRow[] rows = tbtrn.Select("送信器ID = '" + transmitter.ID.ToString() + "'");
					if (rows.Length != 0)
					{
						if (!(rows[0]["送信器名称"] is DBNull))
						{
							警報履歴Row.送信器名 = rows[0]["送信器名称"].ToString();
						}
						else
						{
							// A settings row whose name is DBNull falls back to the hex ID. For
							// example, ID 255 is stored as "ID:FF".
							警報履歴Row.送信器名 = "ID:" + transmitter.ID.ToString("X");
						}
					}
					else
					{
						// The same hex fallback is used when no settings row matches the
						// transmitter.
						警報履歴Row.送信器名 = "ID:" + transmitter.ID.ToString("X");
					}
					if (iswarning)
					{
						警報履歴Row.データ欠損警報 = 1;
					}
					else
					{
						警報履歴Row.データ欠損警報 = 0;
					}
					// The row must belong to the table before Update so that it is in the Added
					// state and the adapter issues an insert for it.
					警報履歴DataTable.Add警報履歴Row(警報履歴Row);
					// Up to 5 attempts 500 ms apart; only SqlException is retried. When all
					// attempts fail, the method returns false.
					for (int i = 0; i < 5; i++)
					{
						try
						{
							警報履歴TableAdapter.Update(警報履歴Row);
							break;
						}
						catch (SqlException ex)
						{
							Thread.Sleep(500);
							Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
							// The fifth failure is rethrown to the outer catch, which logs it and
							// returns false.
							if (i == 4) throw;
						}
					}
				}
				else
				{
					// This changes the flag on the existing row and writes it back with Update.
					dsLogData.警報履歴Row[] rows = (dsLogData.警報履歴Row[])警報履歴DataTable.Select();
					// iswarning is stored as 1 or 0 in データ欠損警報, the same mapping the insert branch
					// uses.
					if (iswarning)
					{
						rows[0].データ欠損警報 = 1;
					}
					else
					{
						rows[0].データ欠損警報 = 0;
					}
					// The changed row is in the Modified state, so Update writes it back. Unlike
					// the insert, this call is made only once and is not retried.
					警報履歴TableAdapter.Update(rows[0]);
				}
			}
			catch (Exception ex)
			{
				// This logs under the name "InsertWarningHistory", the same name
				// InsertWarningHistory uses, so log entries from the two methods share one label.
				m_debug.DebugLog("InsertWarningHistory", ex);
				return false;
			}
			finally
			{
				if (警報履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					警報履歴TableAdapter.Connection.Close();
				}
				sqlConnection.Dispose();
			}
			return true;
		}

		/// <summary>
		/// Adds a receiver-level alarm row unless one already exists for the same second and id.
		/// Returns true both when a row is written and when an existing row makes it skip the
		/// insert.
		/// </summary>
		public bool InsertReciverWarningHistory(DateTime date, int id, string name, string message)
		{
			dsLogData.警報履歴Row 警報履歴Row = null;
			dsLogDataTableAdapters.警報履歴TableAdapter 警報履歴TableAdapter = new dsLogDataTableAdapters.警報履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			dsLogData.警報履歴DataTable 警報履歴DataTable = new dsLogData.警報履歴DataTable();
			try
			{
				// Formatting to whole seconds and parsing back drops sub-second precision. For
				// example, 12:34:56.789 becomes 12:34:56, so the stored time matches the time used
				// for the lookup.
				DateTime dateTime = Convert.ToDateTime(date.ToString("yyyy/MM/dd HH:mm:ss"));
				警報履歴TableAdapter.Connection = sqlConnection;
				警報履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				警報履歴DataTable = 警報履歴TableAdapter.GetDataByKey(dateTime, id, id);
				if (警報履歴DataTable.Rows.Count <= 0)
				{
					警報履歴Row = 警報履歴DataTable.New警報履歴Row();
					警報履歴Row.発生日時 = dateTime;
					警報履歴Row.受信器ID = id;
					警報履歴Row.受信器名 = name;
					// Receiver alarms are stored with 送信器ID set to -1 and an empty 送信器名, unlike
					// transmitter alarms, which carry the real transmitter.
					警報履歴Row.送信器ID = -1;
					警報履歴Row.送信器名 = string.Empty;
					警報履歴Row.警報内容 = message;
					警報履歴DataTable.Add警報履歴Row(警報履歴Row);
					// Up to 5 attempts 500 ms apart; only SqlException is retried. If all 5 fail,
					// the failure is logged and the method returns false.
					for (int i = 0; i < 5; i++)
					{
						try
						{
							警報履歴TableAdapter.Update(警報履歴Row);
							break;
						}
						catch (SqlException ex)
						{
							Thread.Sleep(500);
							Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
							if (i == 4) throw;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Reached by any exception, including the fifth SqlException rethrown from the
				// retry loop.
				m_debug.DebugLog("InsertReciverWarningHistory", ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes one transmitter alarm with up to two channel values, unless a row with the same
		/// (AlarmDate, receiver, transmitter) key already exists; in that case it only logs the
		/// duplicate. Returns false after any logged exception.
		/// </summary>
		public bool InsertWarningHistory(ReceiverData receiver, BufferData.WarningData warning)
		{
			dsLogData.警報履歴Row 警報履歴Row = null;
			dsLogData.警報履歴DataTable 警報履歴DataTable = new dsLogData.警報履歴DataTable();
			dsLogDataTableAdapters.警報履歴TableAdapter 警報履歴TableAdapter = new dsLogDataTableAdapters.警報履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			try
			{
				警報履歴TableAdapter.Connection = sqlConnection;
				警報履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				// Unlike the write loops, this read loop never rethrows. If all five attempts
				// fail, 警報履歴DataTable keeps the empty table created above, and the code goes on to
				// the insert branch.
				for (int i = 0; i < 5; i++)
				{
					try
					{
						警報履歴DataTable = 警報履歴TableAdapter.GetDataByKey(warning.AlarmDate, receiver.ID, warning.ID);
						break;
					}
					catch (SqlException ex)
					{
						Thread.Sleep(500);
						Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
					}
				}
				if (警報履歴DataTable.Rows.Count <= 0)
				{
					DateTime now = warning.AlarmDate;
					警報履歴Row = 警報履歴DataTable.New警報履歴Row();
					// An AlarmDate before the year 2000 is replaced by the current time, which is
					// also assigned back to warning.AlarmDate. The key lookup above still used the
					// original value.
					if (now.Year < 2000)
					{
						now = (warning.AlarmDate = DateTime.Now);
					}
					警報履歴Row.発生日時 = now;
					警報履歴Row.受信器ID = receiver.ID;
					警報履歴Row.受信器名 = receiver.Name;
					警報履歴Row.送信器ID = warning.ID;
					警報履歴Row.送信器名 = warning.Name;
					// 測定日時 is set only when EndDate is in the year 2000 or later; otherwise that
					// column is left unset.
					if (warning.EndDate.Year >= 2000)
					{
						警報履歴Row.測定日時 = warning.EndDate;
					}
					// Index 0 fills CH1 and every later index fills CH2. With three or more
					// channels, CH2 ends up holding the last one.
					CHData[] chs = warning.GetChs();
					for (int j = 0; j < chs.Length; j++)
					{
						if (j == 0)
						{
							// When ChNum equals ModbusCommand.DummyData, or the index is not below
							// ChNum, the channel column is set to DBNull instead of a value.
							if (warning.ChNum != ModbusCommand.DummyData)
							{
								if (j < warning.ChNum)
								{
									if (chs[j].Data.Count > 0)
									{
										// Takes the newest sample, which is the last element of
										// Data, converted to float.
										警報履歴Row.CH1 = Convert.ToSingle(chs[j].Data[chs[j].Data.Count - 1]);
									}
									else
									{
										// A channel with no samples stores the fixed value 32771
										// in place of a reading.
										警報履歴Row.CH1 = 32771f;
									}
									警報履歴Row.単位1 = chs[j].Unit;
									警報履歴Row.CH1測定警報 = chs[j].WarningMea;
								}
								else
								{
									警報履歴Row["CH1"] = DBNull.Value;
								}
							}
							else
							{
								警報履歴Row["CH1"] = DBNull.Value;
							}
						}
						else if (warning.ChNum != ModbusCommand.DummyData)
						{
							if (j < warning.ChNum)
							{
								if (chs[j].Data.Count > 0)
								{
									警報履歴Row.CH2 = Convert.ToSingle(chs[j].Data[chs[j].Data.Count - 1]);
								}
								else
								{
									警報履歴Row.CH2 = 32771f;
								}
								警報履歴Row.単位2 = chs[j].Unit;
								警報履歴Row.CH2測定警報 = chs[j].WarningMea;
							}
							else
							{
								警報履歴Row["CH2"] = DBNull.Value;
							}
						}
						else
						{
							警報履歴Row["CH1"] = DBNull.Value;
						}
					}
					// Equipment alarm flag copied unchanged from the warning.
					警報履歴Row.機器異常警報 = warning.WarningEqu;
					警報履歴DataTable.Add警報履歴Row(警報履歴Row);
					// Same retry pattern as the reads: five attempts, 500 ms apart, with the last
					// failure rethrown to the outer catch.
					for (int k = 0; k < 5; k++)
					{
						try
						{
							警報履歴TableAdapter.Update(警報履歴Row);
							break;
						}
						catch (SqlException ex)
						{
							Thread.Sleep(500);
							Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
							if (k == 4) throw;
						}
					}
				}
				else
				{
					// The key already existed, so nothing is inserted. The method logs the
					// transmitter ID in hex and EndDate, then still returns true.
					m_debug.LogWrite("InsertWarningHistory", "警報履歴日付がなぜか同じ\r\n送信器ID：" + warning.ID.ToString("X") + "\r\n日付：" + warning.EndDate.ToString("yyyy/MM/dd HH:mm:ss"));
				}
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("InsertWarningHistory", ex);
				return false;
			}
			finally
			{
				if (警報履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					警報履歴TableAdapter.Connection.Close();
				}
				// Disposes through the adapter's Connection, which is the same object as
				// sqlConnection.
				警報履歴TableAdapter.Connection.Dispose();
			}
			return true;
		}

		/// <summary>
		/// Returns the distinct user IDs found in 操作履歴, using GROUP BY. On an exception strerr
		/// receives the message and an empty array is returned; on success strerr is left
		/// unchanged.
		/// </summary>
		public string[] ReadOpHistoryGroupUserID(ref string strerr)
		{
			string[] userIds = new string[0];
			SqlCommand sqlCommand = new SqlCommand();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			try
			{
				sqlConnection.Open();
				sqlCommand.CommandText = "SELECT ユーザID FROM 操作履歴 GROUP BY ユーザID";
				sqlCommand.Connection = sqlConnection;
				sqlCommand.CommandTimeout = m_dbtimeout.ndbSummaryTimeOut;
				SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
				ArrayList arrayList = new ArrayList();
				if (sqlDataReader.HasRows)
				{
					while (sqlDataReader.Read())
					{
						// GetString throws on a NULL value; that exception lands in the catch and
						// leaves the result empty.
						arrayList.Add(sqlDataReader.GetString(0));
					}
				}
				sqlDataReader.Close();
				if (arrayList.Count > 0)
				{
					// Results are copied out only after the reader finishes, so a failure partway
					// through discards the rows already read.
					userIds = (string[])arrayList.ToArray(typeof(string));
				}
			}
			catch (Exception ex)
			{
				// The log name here differs from the method name.
				m_debug.DebugLog("ReadOpHistoryGroupName", ex);
				strerr = ex.Message;
			}
			finally
			{
				if (sqlConnection.State == ConnectionState.Open)
				{
					sqlConnection.Close();
				}
			}
			return userIds;
		}

		/// <summary>
		/// Returns the distinct receiver IDs in 操作履歴, with the same error and empty-result rules as
		/// ReadOpHistoryGroupUserID.
		/// </summary>
		public int[] ReadOpHistoryGroupReceiverID(ref string strerr)
		{
			int[] receiverIds = new int[0];
			SqlCommand sqlCommand = new SqlCommand();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			try
			{
				sqlConnection.Open();
				sqlCommand.CommandText = "SELECT 受信器ID FROM 操作履歴 GROUP BY 受信器ID";
				sqlCommand.Connection = sqlConnection;
				sqlCommand.CommandTimeout = m_dbtimeout.ndbSummaryTimeOut;
				SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
				ArrayList arrayList = new ArrayList();
				if (sqlDataReader.HasRows)
				{
					while (sqlDataReader.Read())
					{
						arrayList.Add(sqlDataReader.GetInt32(0));
					}
				}
				sqlDataReader.Close();
				if (arrayList.Count > 0)
				{
					// ToArray(typeof(int)) unboxes each stored Int32 into a typed int array.
					receiverIds = (int[])arrayList.ToArray(typeof(int));
				}
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadOpHistoryGroupReceiverID", ex);
				strerr = ex.Message;
			}
			finally
			{
				if (sqlConnection.State == ConnectionState.Open)
				{
					sqlConnection.Close();
				}
			}
			return receiverIds;
		}

		/// <summary>
		/// Returns the result of the adapter's GetDataBy2000 query, or an empty table if it fails.
		/// </summary>
		public dsLogData.操作履歴DataTable ReadOpHistory()
		{
			dsLogData.操作履歴DataTable 操作履歴DataTable = new dsLogData.操作履歴DataTable();
			dsLogDataTableAdapters.操作履歴TableAdapter 操作履歴TableAdapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			// This call sits outside the try block, so an exception from it reaches the caller
			// instead of being logged.
			操作履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
			try
			{
				操作履歴TableAdapter.Connection = sqlConnection;
				操作履歴DataTable = 操作履歴TableAdapter.GetDataBy2000();
				_ = (dsLogData.操作履歴Row[])操作履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadOpHistory", ex);
			}
			finally
			{
				if (操作履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					操作履歴TableAdapter.Connection.Close();
				}
			}
			return 操作履歴DataTable;
		}

		/// <summary>
		/// Operation history for one user. Failures are logged and an empty table is returned.
		/// </summary>
		public dsLogData.操作履歴DataTable ReadOpHistoryUserID(string userid)
		{
			dsLogData.操作履歴DataTable 操作履歴DataTable = new dsLogData.操作履歴DataTable();
			dsLogDataTableAdapters.操作履歴TableAdapter 操作履歴TableAdapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			try
			{
				sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴TableAdapter.Connection = sqlConnection;
				操作履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴DataTable = 操作履歴TableAdapter.GetDataByUserID(userid);
				_ = (dsLogData.操作履歴Row[])操作履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadOpHistoryUserID", ex);
			}
			finally
			{
				if (操作履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					操作履歴TableAdapter.Connection.Close();
				}
			}
			return 操作履歴DataTable;
		}

		/// <summary>
		/// Operation history for a start/end period. Failures are logged and an empty table is
		/// returned.
		/// </summary>
		public dsLogData.操作履歴DataTable ReadOpHistoryPeriod(DateTime startdate, DateTime enddate)
		{
			dsLogData.操作履歴DataTable 操作履歴DataTable = new dsLogData.操作履歴DataTable();
			dsLogDataTableAdapters.操作履歴TableAdapter 操作履歴TableAdapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			try
			{
				sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴TableAdapter.Connection = sqlConnection;
				操作履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴DataTable = 操作履歴TableAdapter.GetDataByPeriod(startdate, enddate);
				_ = (dsLogData.操作履歴Row[])操作履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadOpHistoryPeriod", ex);
			}
			finally
			{
				if (操作履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					操作履歴TableAdapter.Connection.Close();
				}
			}
			return 操作履歴DataTable;
		}

		/// <summary>
		/// Operation history for one receiver. Failures are logged and an empty table is returned.
		/// </summary>
		public dsLogData.操作履歴DataTable ReadOpHistoryReceiverID(int receiverid)
		{
			dsLogData.操作履歴DataTable 操作履歴DataTable = new dsLogData.操作履歴DataTable();
			dsLogDataTableAdapters.操作履歴TableAdapter 操作履歴TableAdapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			try
			{
				// This is the only call here that uses the ConnectionSQLServer overload with no
				// timeout argument.
				sqlConnection.ConnectionString = ConnectionSQLServer();
				操作履歴TableAdapter.Connection = sqlConnection;
				操作履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴DataTable = 操作履歴TableAdapter.GetDataByReceiverID(receiverid);
				_ = (dsLogData.操作履歴Row[])操作履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadOpHistoryReceiverID", ex);
			}
			finally
			{
				if (操作履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					操作履歴TableAdapter.Connection.Close();
				}
			}
			return 操作履歴DataTable;
		}

		/// <summary>
		/// Operation history for one user within a period. Failures are logged under the name
		/// "ReadOpHistoryPeriod".
		/// </summary>
		public dsLogData.操作履歴DataTable ReadOpHistoryUserIDPeriod(string userid, DateTime startdate, DateTime enddate)
		{
			dsLogData.操作履歴DataTable 操作履歴DataTable = new dsLogData.操作履歴DataTable();
			dsLogDataTableAdapters.操作履歴TableAdapter 操作履歴TableAdapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			try
			{
				sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴TableAdapter.Connection = sqlConnection;
				操作履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴DataTable = 操作履歴TableAdapter.GetDataByUserIDPeriod(userid, startdate, enddate);
				_ = (dsLogData.操作履歴Row[])操作履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadOpHistoryPeriod", ex);
			}
			finally
			{
				if (操作履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					操作履歴TableAdapter.Connection.Close();
				}
			}
			return 操作履歴DataTable;
		}

		/// <summary>
		/// Operation history for one receiver within a period. Failures are logged and an empty
		/// table is returned.
		/// </summary>
		public dsLogData.操作履歴DataTable ReadOpHistoryReceiverIDPeriod(int receiverid, DateTime startdate, DateTime enddate)
		{
			dsLogData.操作履歴DataTable 操作履歴DataTable = new dsLogData.操作履歴DataTable();
			dsLogDataTableAdapters.操作履歴TableAdapter 操作履歴TableAdapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			try
			{
				sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴TableAdapter.Connection = sqlConnection;
				操作履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴DataTable = 操作履歴TableAdapter.GetDataByReceiverIDPeriod(receiverid, startdate, enddate);
				_ = (dsLogData.操作履歴Row[])操作履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadOpHistoryReceiverIDPeriod", ex);
			}
			finally
			{
				if (操作履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					操作履歴TableAdapter.Connection.Close();
				}
			}
			return 操作履歴DataTable;
		}

		/// <summary>
		/// Operation history for a user and receiver pair. Failures are logged under the name
		/// "ReadOpHistoryPeriod".
		/// </summary>
		public dsLogData.操作履歴DataTable ReadOpHistoryUserIDReceiverID(string userid, int receiverid)
		{
			dsLogData.操作履歴DataTable 操作履歴DataTable = new dsLogData.操作履歴DataTable();
			dsLogDataTableAdapters.操作履歴TableAdapter 操作履歴TableAdapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			try
			{
				sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴TableAdapter.Connection = sqlConnection;
				操作履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴DataTable = 操作履歴TableAdapter.GetDataByUserIDReceiverID(userid, receiverid);
				_ = (dsLogData.操作履歴Row[])操作履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadOpHistoryPeriod", ex);
			}
			finally
			{
				if (操作履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					操作履歴TableAdapter.Connection.Close();
				}
			}
			return 操作履歴DataTable;
		}

		/// <summary>
		/// Operation history filtered by user, receiver and period together. Failures are logged
		/// and an empty table is returned.
		/// </summary>
		public dsLogData.操作履歴DataTable ReadOpHistoryUserIDReceiverIDPeriod(string userid, int receiverid, DateTime startdate, DateTime enddate)
		{
			dsLogData.操作履歴DataTable 操作履歴DataTable = new dsLogData.操作履歴DataTable();
			dsLogDataTableAdapters.操作履歴TableAdapter 操作履歴TableAdapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			try
			{
				sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴TableAdapter.Connection = sqlConnection;
				操作履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				操作履歴DataTable = 操作履歴TableAdapter.GetDataByUserIDReceiverIDPeriod(userid, receiverid, startdate, enddate);
				_ = (dsLogData.操作履歴Row[])操作履歴DataTable.Select();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ReadOpHistoryUserIDReceiverIDPeriod", ex);
			}
			finally
			{
				if (操作履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					操作履歴TableAdapter.Connection.Close();
				}
			}
			return 操作履歴DataTable;
		}

		/// <summary>
		/// Shortest form: receiverid is 0, and the receiver name, comment and detail are empty. The
		/// empty receiver name is stored as "N/A" by the full overload.
		/// </summary>
		public bool InsertOperationHistory(string userid, string fullname, string classification, string content)
		{
			return InsertOperationHistory(userid, fullname, classification, 0, string.Empty, content, string.Empty, string.Empty);
		}

		/// <summary>
		/// Like the four-argument form, but detail is passed through.
		/// </summary>
		public bool InsertOperationHistory(string userid, string fullname, string classification, string content, string detail)
		{
			return InsertOperationHistory(userid, fullname, classification, 0, string.Empty, content, string.Empty, detail);
		}

		/// <summary>
		/// Parameter mapping to the full overload: behavior goes to content, detail goes to
		/// comment, and machineDetail goes to detail. receiverid is 0 and the receiver name is
		/// empty.
		/// </summary>
		public bool InsertOperationHistory(string user_id, string user_name, string kind, string behavior, string detail, string machineDetail)
		{
			return InsertOperationHistory(user_id, user_name, kind, 0, string.Empty, behavior, detail, machineDetail);
		}

		/// <summary>
		/// Inserts one operation-history row stamped with the current time truncated to whole
		/// seconds. Returns true on success and false after a logged failure.
		/// </summary>
		public bool InsertOperationHistory(string userid, string fullname, string classification, int receiverid, string receivername, string content, string comment, string detail)
		{
			dsLogDataTableAdapters.操作履歴TableAdapter 操作履歴TableAdapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
			try
			{
				操作履歴TableAdapter.Connection = sqlConnection;
				操作履歴TableAdapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
				for (int i = 0; i < 5; i++)
				{
					try
					{
						// Only empty strings become "N/A"; a null value is passed through
						// unchanged.
						if (userid == string.Empty)
						{
							userid = "N/A";
						}
						if (fullname == string.Empty)
						{
							fullname = "N/A";
						}
						if (receivername == string.Empty)
						{
							receivername = "N/A";
						}
						// The timestamp is taken inside the loop, so a retried insert records the
						// time of that attempt, not of the first one.
						DateTime dateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
						// Up to 5 attempts 500 ms apart on SqlException. Exhausting them is
						// reported: the method returns false.
						操作履歴TableAdapter.Insert(dateTime, userid, fullname, receiverid, receivername, classification, content, comment, detail);
						break;
					}
					catch (SqlException ex)
					{
						Thread.Sleep(500);
						Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
						// The fifth SqlException is rethrown to the outer catch, which logs it and
						// returns false.
						if (i == 4) throw;
					}
				}
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("InsertOperationHistory", ex);
				return false;
			}
			finally
			{
				if (操作履歴TableAdapter.Connection.State == ConnectionState.Open)
				{
					操作履歴TableAdapter.Connection.Close();
				}
			}
			return true;
		}

		/// <summary>
		/// Checks whether dbo.一覧データ exists. Returns false only when the count query succeeds and
		/// finds no object. After an exception result stays true, and the failure shows only as the
		/// message in strerror.
		/// </summary>
		public bool ItiranTableCheck(ref string strerror)
		{
			bool result = true;
			SqlConnection sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
			strerror = string.Empty;
			try
			{
				// OBJECT_ID returns NULL for a missing object, so no row matches and COUNT(*) is
				// 0.
				string cmdText = "SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID('dbo.一覧データ')";
				sqlConnection.Open();
				SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
				SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
				int count = 0;
				if (sqlDataReader.Read())
				{
					count = Convert.ToInt32(sqlDataReader[0].ToString());
				}
				if (count <= 0)
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("ItiranTableCheck", ex);
				strerror = ex.Message;
			}
			finally
			{
				if (sqlConnection.State == ConnectionState.Open)
				{
					sqlConnection.Close();
				}
				sqlConnection.Dispose();
			}
			return result;
		}

		/// <summary>
		/// Reads every row of 一覧データ into an untyped DataTable. If SqlServerTableCreateCheck returns
		/// false, the method returns an empty table without connecting.
		/// </summary>
		public DataTable ReadItiranData()
		{
			SqlConnection sqlConnection = new SqlConnection();
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			DataTable dataTable = new DataTable();
			string tableNameLocal = "dbo.一覧データ";
			if (!SqlServerTableCreateCheck(tableNameLocal))
			{
				return dataTable;
			}
			sqlConnection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
			// There is no try block here, so exceptions from opening the connection or filling the
			// table reach the caller.
			sqlConnection.Open();
			string selectCommand = "SELECT * FROM " + tableNameLocal;
			// Uses the log-write timeout, not the summary timeout the history methods use. The
			// result comes from the shared FillDataAdapter helper.
			dataTable = FillDataAdapter(ref sqlDataAdapter, selectCommand, sqlConnection, m_dbtimeout.ndbLogWriteTimeOut);
			sqlConnection.Close();
			return dataTable;
		}
	}
}

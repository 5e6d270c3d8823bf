/*
 * Part of the main menu form that registers LAN receivers, connects to them over TCP and rebuilds
 * the network tree from the routes each receiver reports. Connection work follows one chain: a
 * port is opened and the receiver ID is checked. ComReceiverReconnection then reads version,
 * terminal count, routes and status and rebuilds the receiver's tree node, and
 * ReceiverParamSetting adjusts the clock and reads event, status, warning and monitor data. Each
 * step returns an error string, empty meaning success, and the first non-empty one stops the
 * chain. The isConn flags decide whether a method opens and closes the port itself or works on a
 * port its caller already holds; tree changes are marshaled to the UI thread with Invoke or
 * BeginInvoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Text;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace PrinoFen
{
	public partial class frmMenu : ctl.BaseForm
	{
		/// <summary>
		/// Adds a newly found receiver: its name comes from the TbRcv row with a matching ID, and
		/// the node is added under the PC node. The receiver is then read through
		/// ComReceiverReconnection, which opens the port itself only when isConn is true. The
		/// receiver's row is then inserted into the database and TbRcv is reloaded from it. Returns
		/// the reconnection error, or empty on success.
		/// </summary>
		public string TreeAddReceiver(ComMDTCPIP commdtcp, ExTreeNode nodReceiver, ReceiverData receiver, int id, bool isConn)
		{
			DataRow[] rows = this.m_data.PC.TbRcv.Select(string.Concat(new object[]
			{
				"受信器ID = ",
				id
			}));
			if (rows.Length > 0)
			{
				nodReceiver.Receiver.Name = rows[0]["受信器名称"].ToString();
				receiver.Name = rows[0]["受信器名称"].ToString();
			}
			nodReceiver.Receiver = receiver;
			this.AddReceiverNode(nodReceiver, id);
			string errmsg = this.ComReceiverReconnection(commdtcp, receiver, nodReceiver, false, isConn);
			// A failed read still pushes this receiver's data into the global terminal data.
			if (errmsg != string.Empty)
			{
				this.GlobalTerminalsDataUpdate(receiver);
			}
			LogDataDb logDataDb = new LogDataDb();
			logDataDb.InsertReceiverData(id);
			// Reloading TbRcv after the insert keeps later ID lookups against it in step with the
			// database.
			this.m_data.PC.TbRcv = logDataDb.ReadReciverData();
			this.InsertData();
			return errmsg;
		}

		/// <summary>
		/// Prepares the receiver tree node, with a Tag of hex ID and name joined by a newline (ID
		/// 26 named R gives "1A\nR"), and adds it under the PC node synchronously on the tree's UI
		/// thread.
		/// </summary>
		private void AddReceiverNode(ExTreeNode nodReceiver, int id)
		{
			ReceiverData receiver = nodReceiver.Receiver;
			nodReceiver.Name = "Receiver";
			nodReceiver.Receiver.ID = id;
			string name = receiver.Name;
			nodReceiver.Tag = id.ToString("X") + "\n" + name;
			nodReceiver.Text = "0123456789012345678901234567";
			nodReceiver.SelectedImageIndex = TerminalKind.RECEIVER;
			nodReceiver.ImageIndex = TerminalKind.RECEIVER;
			nodReceiver.Receiver.Name = name;
			this.treeNetwork.Invoke(new MethodInvoker(delegate()
			{
				this.treeNetwork.SuspendLayout();
				this.m_nodPC.Nodes.Add(nodReceiver);
				nodReceiver.EnsureVisible();
				this.treeNetwork.ResumeLayout(false);
			}));
		}

		/// <summary>
		/// Checks and restores one receiver: with one retry and the configured timeout it opens the
		/// port and confirms the ID. It then runs ComReceiverReconnection and ReceiverParamSetting
		/// on that same open port (isConn false), so the port is opened and closed only here.
		/// Returns an error only when opening the port or the ID check fails.
		/// </summary>
		public string ComReceiverConnCheck(ComMDTCPIP commdtcp, ReceiverData receiver)
		{
			string errmsg = string.Empty;
			commdtcp.pRetryCount = 1;
			commdtcp.pTimeOut = this.m_data.PC.TcpTimeOut;
			try
			{
				errmsg = commdtcp.TcpPortOpen();
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				errmsg = commdtcp.ReceiverIDCheck(receiver.ID);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				if (errmsg == string.Empty)
				{
					// The wait form and the disabled tree and help menu are set up with
					// BeginInvoke, so this method can run off the UI thread; the finally block
					// undoes them the same way.
					frmWaitForm _frm = new frmWaitForm();
					this.BeginInvoke(new MethodInvoker(delegate()
					{
						this.treeNetwork.Enabled = false;
						this.ヘルプToolStripMenuItem.Enabled = false;
						_frm.Show();
						_frm.TopMost = true;
						_frm.Message = "受信器接続中";
					}));
					try
					{
						ExTreeNode exTreeNode = this.ReceiverNodeSearch(receiver);
						exTreeNode.Receiver = receiver;
						// isReturn true skips the list and data-read refresh inside the
						// reconnection.
						errmsg = this.ComReceiverReconnection(commdtcp, receiver, exTreeNode, true, false);
						if (errmsg != string.Empty)
						{
							// Later failures are reported through WatchComErrorLAN and an empty
							// string is returned, so the caller sees no error, but the IsConn
							// update and database write below are skipped.
							this.WatchComErrorLAN(receiver, errmsg);
							return string.Empty;
						}
						errmsg = this.ReceiverParamSetting(commdtcp, receiver, false);
						if (errmsg != string.Empty)
						{
							this.WatchComErrorLAN(receiver, errmsg);
							return string.Empty;
						}
					}
					finally
					{
						this.BeginInvoke(new MethodInvoker(delegate()
						{
							_frm.Close();
							this.treeNetwork.Enabled = true;
							this.ヘルプToolStripMenuItem.Enabled = true;
						}));
					}
				}
			}
			finally
			{
				commdtcp.TcpPortClose();
			}
			// Reached only when every step succeeded; marks the receiver connected in memory and
			// in the database and reports it normal.
			if (errmsg == string.Empty)
			{
				receiver.IsConn = true;
				new LogDataDb().UpdateReceiverRegConnData(receiver.ID, receiver.IsConn, receiver.ErrorData);
				this.WatchComUsualLAN(receiver);
			}
			return errmsg;
		}

		public string ComReceiverReconnection(ComMDTCPIP commdtcp, ReceiverData receiver, ExTreeNode nodReceiver, bool isReturn)
		{
			return this.ComReceiverReconnection(commdtcp, receiver, nodReceiver, isReturn, true);
		}

		/// <summary>
		/// Rereads a receiver's whole network and rebuilds its tree node. Order matters: the ID
		/// check runs with one retry and later reads with the configured TcpRetry. The terminal
		/// count read into p_TotalStatus sizes the route read, CreateRootingNode replaces the
		/// Transmitter array, and the status read fills one info array per route for
		/// UpdateTransmitterInfoAll. The port is opened and closed here only when isConn is true.
		/// </summary>
		public string ComReceiverReconnection(ComMDTCPIP commdtcp, ReceiverData receiver, ExTreeNode nodReceiver, bool isReturn, bool isConn)
		{
			try
			{
				string errmsg = string.Empty;
				commdtcp.pRetryCount = 1;
				if (isConn)
				{
					errmsg = commdtcp.TcpPortOpen();
					if (errmsg != string.Empty)
					{
						return errmsg;
					}
				}
				errmsg = commdtcp.ReceiverIDCheck(receiver.ID);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				// Clears the transmitter list first, so a receiver with zero terminals ends with
				// an empty array rather than its old transmitters.
				receiver.Transmitter = new TransmitterData[0];
				commdtcp.pRetryCount = this.m_data.PC.TcpRetry;
				errmsg = commdtcp.ReceiverVersion(receiver);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				errmsg = commdtcp.TerminalCountRead(receiver.p_TotalStatus);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				List<TransmitterData[]> _lstroot = new List<TransmitterData[]>();
				errmsg = this.CreateRootingNode(commdtcp, receiver, _lstroot);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				ComData comData = new ComData();
				int terminalCount = receiver.p_TotalStatus.TerminalCount;
				List<TransmitterInfo[]> _infos = new List<TransmitterInfo[]>();
				errmsg = comData.ComStatusLANAll(commdtcp, terminalCount, _infos);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				this.m_dbthread.LogDataDataLossAllExtractThread(receiver.Transmitter, this.m_data.PC);
				this.LogDataLossWarningAlarm();
				// When isReturn is false the list and data-read forms are refreshed before
				// data-loss reading; ComReceiverConnCheck passes true to skip this.
				if (!isReturn)
				{
					this.UpdateItiran(true);
					this.UpdateDataRead(true);
				}
				errmsg = this.DataLossComLAN(commdtcp, receiver);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				bool _ret = false;
				// Runs synchronously on the tree's thread: clears the old children, builds the new
				// route tree and attaches status info to it. Only then are the receiver and its
				// node flagged connected.
				this.treeNetwork.Invoke(new MethodInvoker(delegate()
				{
					nodReceiver.Nodes.Clear();
					this.treeNetwork.SuspendLayout();
					_ret = this.AllRootingTreeCreate(nodReceiver, _lstroot, receiver.Transmitter);
					this.UpdateTransmitterInfoAll(nodReceiver, terminalCount, _infos);
					nodReceiver.ExpandAll();
					receiver.IsConn = true;
					nodReceiver.Receiver.IsConn = true;
					this.treeNetwork.Refresh();
					this.treeNetwork.ResumeLayout(false);
				}));
			}
			finally
			{
				if (isConn)
				{
					commdtcp.TcpPortClose();
				}
			}
			return string.Empty;
		}

		public string ReceiverParamSetting(ComMDTCPIP commdtcp, ReceiverData receiver)
		{
			return this.ReceiverParamSetting(commdtcp, receiver, true);
		}

		/// <summary>
		/// Reads setting and status data for a connected receiver. It adjusts the clock, loads
		/// stored event times, takes copies of the receiver and of each transmitter, then reads
		/// event dates and all terminal statuses. The copies and the fresh data go to
		/// UpdateDateCheckReceiver and UpdateDateCheckTransmitter, and warning and monitor data
		/// come last. isConn decides whether the port is opened and closed here.
		/// </summary>
		public string ReceiverParamSetting(ComMDTCPIP commdtcp, ReceiverData receiver, bool isConn)
		{
			string errmsg = string.Empty;
			ComData comData = new ComData();
			try
			{
				if (isConn)
				{
					errmsg = commdtcp.TcpPortOpen();
					if (errmsg != string.Empty)
					{
						return errmsg;
					}
				}
				errmsg = this.ClockAdjustLAN(commdtcp, this.m_data.PC, receiver);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				int terminalCount = receiver.p_TotalStatus.TerminalCount;
				LogDataDb logDataDb = new LogDataDb();
				logDataDb.ReadEventTime(receiver);
				// receiverData and snapshots hold the state before the reads below; the receiver's
				// total status is swapped for a deep copy so that EventDateRead fills an object
				// receiverData does not share.
				ReceiverData receiverData = receiver.Clone();
				TransmitterData[] transmitter = receiver.Transmitter;
				TransmitterData[] snapshots = new TransmitterData[transmitter.Length];
				receiver.p_TotalStatus = clsClone.CloneDeep<Status>(receiver.p_TotalStatus);
				for (int i = 0; i < transmitter.Length; i++)
				{
					snapshots[i] = transmitter[i].Clone();
				}
				errmsg = commdtcp.EventDateRead(receiver.p_TotalStatus);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				this.UpdateDateCheckReceiver(commdtcp, receiver, receiverData);
				// These four start flags are set on the total status before TerminalAllStatus, and
				// the same flags are cleared on every transmitter's status afterwards.
				receiver.p_TotalStatus.IsLogCollectStart = true;
				receiver.p_TotalStatus.IsSettingReadStart = true;
				receiver.p_TotalStatus.IsSettingWriteStart = true;
				receiver.p_TotalStatus.IsMonitorStart = true;
				errmsg = commdtcp.TerminalAllStatus(receiver);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				this.UpdateDateCheckTransmitter(commdtcp, receiver, receiverData, transmitter, snapshots);
				for (int j = 0; j < transmitter.Length; j++)
				{
					transmitter[j].Status.IsLogCollectStart = false;
					transmitter[j].Status.IsSettingReadStart = false;
					transmitter[j].Status.IsSettingWriteStart = false;
					transmitter[j].Status.IsMonitorStart = false;
				}
				errmsg = this.WarningWatchLAN(commdtcp, receiver);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
				errmsg = comData.ComLANAllMonitorData(commdtcp, this.m_data.PC, this.m_data.Group, receiver, transmitter);
				if (errmsg != string.Empty)
				{
					return errmsg;
				}
			}
			finally
			{
				if (isConn)
				{
					commdtcp.TcpPortClose();
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Reads the routes for terminalCount terminals and turns them into the receiver's
		/// transmitter list. Each route lists transmitters from the receiver outward, and its last
		/// entry is taken as the endpoint. Routes [A], [A,B] and [A,B,C] give endpoints A, B, C,
		/// which replace receiver.Transmitter only after SendRelayRead succeeds. With a terminal
		/// count of zero or less nothing is read and empty is returned.
		/// </summary>
		private string CreateRootingNode(ComMDTCPIP commdtcp, ReceiverData receiver, List<TransmitterData[]> _lstroot)
		{
			string errmsg = string.Empty;
			int terminalCount = receiver.p_TotalStatus.TerminalCount;
			string result;
			if (terminalCount <= 0)
			{
				result = errmsg;
			}
			else
			{
				try
				{
					errmsg = commdtcp.RootingAllRead(terminalCount, _lstroot);
					if (errmsg != string.Empty)
					{
						result = errmsg;
					}
					else
					{
						TransmitterData[] endpoints = new TransmitterData[_lstroot.Count];
						for (int i = 0; i < _lstroot.Count; i++)
						{
							TransmitterData[] route = _lstroot[i];
							endpoints[i] = route[route.Length - 1];
						}
						errmsg = commdtcp.SendRelayRead(1, endpoints);
						if (errmsg != string.Empty)
						{
							result = errmsg;
						}
						else
						{
							receiver.Transmitter = endpoints;
							result = string.Empty;
						}
					}
				}
				catch (Exception)
				{
					// Any exception, such as an empty route making route.Length - 1 negative,
					// shows a message box on the UI thread and returns a fixed error string.
					this.Invoke(new MethodInvoker(delegate()
					{
						this.m_msg.MessageShowDefault1(null, "受信器のデータが正しくありません。\n受信器をリセットし、ソフトを再起動して下さい。", "受信器エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}));
					result = "受信器エラー";
				}
			}
			return result;
		}

		/// <summary>
		/// Closes and disposes only the setting forms that are visible; the transmitter form is
		/// told not to update the tree before it closes.
		/// </summary>
		private void CloseSettingForm()
		{
			if (this.m_frmReceiverSetting.Visible)
			{
				this.m_frmReceiverSetting.Close();
				this.m_frmReceiverSetting.Dispose();
			}
			if (this.m_frmTransmitter.Visible)
			{
				this.m_frmTransmitter.p_isTreeupdate = false;
				this.m_frmTransmitter.Close();
				this.m_frmTransmitter.Dispose();
			}
			if (this.m_frmTransmitterAll.Visible)
			{
				this.m_frmTransmitterAll.Close();
				this.m_frmTransmitterAll.Dispose();
			}
			if (this.m_frmTransmitterManualReg.Visible)
			{
				this.m_frmTransmitterManualReg.Close();
				this.m_frmTransmitterManualReg.Dispose();
			}
		}

		/// <summary>
		/// Builds the receiver's subtree from the routes. Each route becomes a chain of new nodes,
		/// the first chain goes straight under the receiver, and every later chain is merged into
		/// what is already there. Names and group numbers then come from TbTrn. Returns false when
		/// a route has no head node, which an empty route or an exception in the first loop leaves
		/// null; otherwise true, since exceptions in each stage are logged and skipped.
		/// </summary>
		private bool AllRootingTreeCreate(ExTreeNode nodReceiver, List<TransmitterData[]> lstroot, TransmitterData[] transmitter)
		{
			ExTreeNode[] heads = new ExTreeNode[lstroot.Count];
			try
			{
				try
				{
					for (int i = 0; i < lstroot.Count; i++)
					{
						ExTreeNode[] path = new ExTreeNode[lstroot[i].Length];
						for (int j = 0; j < lstroot[i].Length; j++)
						{
							ExTreeNode exTreeNode = new ExTreeNode();
							exTreeNode.Text = "0123456789012345678901234567";
							exTreeNode.SelectedImageIndex = TerminalKind.TRANSMITTER;
							exTreeNode.ImageIndex = TerminalKind.TRANSMITTER;
							exTreeNode.Transmitter = lstroot[i][j];
							path[j] = exTreeNode;
						}
						// Links the path into a chain, so that each node becomes the single child
						// of the node before it. A path of A,B,C gives A→B→C, and heads[i] keeps A
						// as the head.
						for (int j = 0; j < path.Length - 1; j++)
						{
							path[j].Nodes.Add(path[j + 1]);
						}
						if (path.Length > 0)
						{
							heads[i] = path[0];
						}
					}
				}
				catch (Exception ex)
				{
					this.m_debug.DebugLog("AllRootingTreeCreate 1", ex);
				}
				if (heads.Length > 0)
				{
					if (heads[0] == null)
					{
						return false;
					}
					// The first path always hangs directly under the receiver. The receiver gets a
					// clone, so heads[0] itself stays out of the tree.
					nodReceiver.Nodes.Add((ExTreeNode)heads[0].Clone());
					try
					{
						for (int i = 0; i < heads.Length - 1; i++)
						{
							GlobalData globalData = new GlobalData();
							if (heads[i + 1] == null)
							{
								return false;
							}
							ExTreeNode exTreeNode2 = new ExTreeNode();
							// The wrapper node gives heads[i+1] a parent, so that the head of the
							// path is also seen with a non-null Parent in the pair check below.
							exTreeNode2.Nodes.Add(heads[i + 1]);
							// Merge step for the next route: walk the nodes already under the
							// receiver from the end of the GetAllNodes list backwards. For each
							// one, look (also from the end) for a node of the new route whose
							// parent has the same transmitter ID. The first hit gets a clone of
							// that route node with its subtree and stops the search. With A→B in
							// the tree and route A→B→C, tree node B matched against C gives B a
							// clone of C.
							ArrayList allNodes = globalData.GetAllNodes(nodReceiver.Nodes);
							ArrayList allNodes2 = globalData.GetAllNodes(exTreeNode2.Nodes);
							int matched = 0;
							for (int j = 0; j < allNodes.Count; j++)
							{
								ExTreeNode exTreeNode3 = allNodes[allNodes.Count - j - 1] as ExTreeNode;
								for (int k = 0; k < allNodes2.Count; k++)
								{
									ExTreeNode exTreeNode4 = allNodes2[allNodes2.Count - k - 1] as ExTreeNode;
									if (exTreeNode4.Parent != null && exTreeNode3.Transmitter.ID == ((ExTreeNode)exTreeNode4.Parent).Transmitter.ID)
									{
										exTreeNode3.Nodes.Add((ExTreeNode)exTreeNode4.Clone());
										matched++;
										break;
									}
								}
								if (matched > 0)
								{
									break;
								}
								// No node in the tree matched, so the whole route is added as a
								// new branch under the receiver.
								if (j == allNodes.Count - 1 && matched <= 0)
								{
									nodReceiver.Nodes.Add((ExTreeNode)exTreeNode2.Nodes[0].Clone());
								}
							}
						}
					}
					catch (Exception ex)
					{
						this.m_debug.DebugLog("AllRootingTreeCreate 2", ex);
					}
					finally
					{
						// Runs even when a null head returns false from the merge loop.
						this.treeNetwork.ResumeLayout(false);
					}
				}
				try
				{
					ArrayList allNodes3 = this.m_data.GetAllNodes(nodReceiver.Nodes);
					for (int k = 0; k < allNodes3.Count; k++)
					{
						ExTreeNode exTreeNode5 = allNodes3[k] as ExTreeNode;
						string name = string.Empty;
						int groupNo = 1;
						// Fills each node's display data; a transmitter with no TbTrn row keeps an
						// empty name and group 1.
						DataRow[] rows = this.m_data.PC.TbTrn.Select("送信器ID = '" + exTreeNode5.Transmitter.ID.ToString() + "'");
						if (rows.Length > 0)
						{
							name = rows[0]["送信器名称"].ToString();
							groupNo = Convert.ToInt32(rows[0]["グループ番号"]);
						}
						exTreeNode5.Transmitter.ReceiverNo = nodReceiver.Receiver.ReceiverNo;
						exTreeNode5.Transmitter.Name = name;
						exTreeNode5.Transmitter.GroupNo = groupNo;
						// Terminal is taken from the transmitter array by the same index k, so
						// this relies on GetAllNodes listing nodes in that array's order; an index
						// past its end throws and is logged as stage 3.
						exTreeNode5.Transmitter.Terminal = transmitter[k].Terminal;
						exTreeNode5.Tag = exTreeNode5.Transmitter.ID.ToString("X") + "\n" + name;
					}
				}
				catch (Exception ex)
				{
					this.m_debug.DebugLog("AllRootingTreeCreate 3", ex);
				}
			}
			catch (Exception ex)
			{
				this.m_debug.DebugLog("AllRootingTreeCreate 4", ex);
			}
			return true;
		}

		/// <summary>
		/// Chains the given nodes as in AllRootingTreeCreate and adds a clone of the first under
		/// the receiver; with an empty array a clone of a new blank node is added.
		/// </summary>
		private void OneRootingTreeAdd(ExTreeNode _nodReceiver, ExTreeNode[] _lstroot)
		{
			ExTreeNode exTreeNode = new ExTreeNode();
			int i = 0;
			while (i < _lstroot.Length - 1)
			{
				_lstroot[i].Nodes.Add(_lstroot[i + 1]);
				i++;
			}
			if (_lstroot.Length > 0)
			{
				exTreeNode = _lstroot[0];
			}
			_nodReceiver.Nodes.Add((ExTreeNode)exTreeNode.Clone());
		}

		/// <summary>
		/// Handles a broadcast reply during automatic reconnection: each receiver that has a
		/// communication failure and the same ID takes the reply's IP, TCP port and MAC and has its
		/// failure flag cleared.
		/// </summary>
		private void ReceiverBloadCastReConn(object sender, ComMDTCPIP.ReceiverUdpEventArgs e)
		{
			ReceiverData[] receiver = this.m_data.Receiver;
			ReceiverData receiver2 = e.Receiver;
			for (int i = 0; i < receiver.Length; i++)
			{
				if (receiver[i].IsComFail && receiver[i].ID == receiver2.ID)
				{
					receiver[i].IP = receiver2.IP;
					receiver[i].TCPPort = receiver2.TCPPort;
					receiver[i].MAC = receiver2.MAC;
					receiver[i].IsComFail = false;
				}
			}
		}

		/// <summary>
		/// Marks the end of the reconnection broadcast; the flag is only set to true here.
		/// </summary>
		private void BloadCastAutoReConnEnd(object sender, EventArgs e)
		{
			if (this.m_isrBloadCastReConnEnd)
			{
				return;
			}
			this.m_isrBloadCastReConnEnd = true;
		}

		/// <summary>
		/// Collects each receiver answering the registration broadcast for BloadCastAutoRegEnd to
		/// process.
		/// </summary>
		private void ReceiverBloadCastAutoReg(object sender, ComMDTCPIP.ReceiverUdpEventArgs e)
		{
			this._arReceiver.Add(e.Receiver);
		}

		/// <summary>
		/// Registers the receivers collected from the broadcast. Under the form's monitor and
		/// synchronously on the UI thread, it skips IDs already in TbRcvReg and stops once that
		/// table has 6 rows. For each new receiver one TCP connection is opened, passed to
		/// TreeAddReceiver and ReceiverParamSetting with isConn false, and closed in the finally
		/// block. The menu items, status text and auto-registration flag are restored however the
		/// loop ends.
		/// </summary>
		private void BloadCastAutoRegEnd(object sender, EventArgs e)
		{
			try
			{
				this.ThreadingMonitorEnter();
				LogDataDb logDB = new LogDataDb();
				this.Invoke(new MethodInvoker(delegate()
				{
					try
					{
						bool registered = false;
						ReceiverData[] found = (ReceiverData[])this._arReceiver.ToArray(typeof(ReceiverData));
						for (int i = 0; i < found.Length; i++)
						{
							if (this.m_data.PC.TbRcvReg.Rows.Count >= 6)
							{
								break;
							}
							if (this.m_data.PC.TbRcvReg.Select("受信器ID = '" + found[i].ID.ToString() + "'").Length == 0)
							{
								ReceiverData receiverData = found[i];
								// The new receiver is numbered one past the current receiver
								// count, so 3 existing receivers give number 4.
								receiverData.ReceiverNo = this.m_data.Receiver.Length + 1;
								receiverData.IsNewReg = true;
								ExTreeNode exTreeNode = new ExTreeNode();
								exTreeNode.Receiver = receiverData;
								string errmsg = string.Empty;
								ComMDTCPIP tcpIpConnect = exTreeNode.Receiver.GetTcpIpConnect();
								tcpIpConnect.pTimeOut = this.m_data.PC.TcpTimeOut;
								tcpIpConnect.pRetryCount = this.m_data.PC.TcpRetry;
								tcpIpConnect.ID = exTreeNode.Receiver.ID;
								try
								{
									errmsg = tcpIpConnect.TcpPortOpen();
									if (errmsg == string.Empty)
									{
										errmsg = tcpIpConnect.ReceiverIDCheck(exTreeNode.Receiver.ID);
										if (errmsg == string.Empty)
										{
											// Registration is saved only after the port opens and
											// the ID check passes, and TbRcvReg is reread at once
											// so the 6-row limit and duplicate check see this
											// receiver in the next pass.
											logDB.InsertReceiverRegData(found[i].ID, found[i].MAC, found[i].IP, found[i].TCPPort, this.m_data.PC.TbRcvReg.Count);
											this.m_data.PC.TbRcvReg = logDB.ReadReceiverRegData();
											registered = true;
											errmsg = this.TreeAddReceiver(tcpIpConnect, exTreeNode, receiverData, found[i].ID, false);
											// Errors from the tree add and the parameter read are
											// reported but do not undo the registration.
											if (errmsg != string.Empty)
											{
												this.WatchComErrorLAN(exTreeNode.Receiver, errmsg);
											}
											logDB.InsertOperationHistory(this.m_data.User.UserID, this.m_data.User.FullName, "受信器設定", exTreeNode.Receiver.ID, exTreeNode.Receiver.Name, "受信器登録", string.Empty, string.Empty);
											errmsg = this.ReceiverParamSetting(tcpIpConnect, receiverData, false);
											if (errmsg != string.Empty)
											{
												this.WatchComErrorLAN(receiverData, errmsg);
											}
											registered = true;
											exTreeNode.Receiver.Transmitter = receiverData.Transmitter;
											exTreeNode.Receiver.IsNewReg = false;
											this.GlobalDataUpdate();
										}
									}
								}
								finally
								{
									tcpIpConnect.TcpPortClose();
								}
							}
						}
						// Once anything was registered, stored event times are written back for
						// every receiver and the list and data-read forms refresh.
						if (registered)
						{
							for (int i = 0; i < this.m_data.Receiver.Length; i++)
							{
								logDB.UpdateEventTime(this.m_data.Receiver[i]);
							}
							this.UpdateItiran(true);
							this.UpdateDataRead(true);
						}
					}
					finally
					{
						this.受信器自動登録ToolStripMenuItem.Enabled = true;
						this.受信器手動登録ToolStripMenuItem.Enabled = true;
						this.statuslabel4.Text = string.Empty;
						this.m_isrBloadCastAutoReg = false;
					}
				}));
			}
			finally
			{
				this.ThreadingMonitorExit();
			}
		}

		/// <summary>
		/// Returns the receiver's name from the TbRcv row with its ID, or "ID:" with the ID in hex
		/// when no row exists or the name is missing or empty; ID 255 gives "ID:FF".
		/// </summary>
		public string ReceiverIDMessage(PCData pc, ReceiverData receiver)
		{
			string name = string.Empty;
			DataRow[] rows = pc.TbRcv.Select(string.Concat(new object[]
			{
				"受信器ID = '",
				receiver.ID,
				"'"
			}));
			if (rows.Length > 0)
			{
				object cell = rows[0]["受信器名称"];
				if (cell != null)
				{
					if (cell.ToString() != string.Empty)
					{
						name = cell.ToString();
					}
					else
					{
						name = "ID:" + receiver.ID.ToString("X");
					}
				}
				else
				{
					name = "ID:" + receiver.ID.ToString("X");
				}
			}
			else
			{
				name = "ID:" + receiver.ID.ToString("X");
			}
			return name;
		}

		/// <summary>
		/// Returns the transmitter's name, or "ID:" with the hex ID when the name is empty; any
		/// exception is logged and gives an empty string.
		/// </summary>
		public string TransmitterIDMessage(TransmitterData transmitter)
		{
			string result = string.Empty;
			try
			{
				if (transmitter.Name != string.Empty)
				{
					result = transmitter.Name;
				}
				else
				{
					result = "ID:" + transmitter.ID.ToString("X");
				}
				return result;
			}
			catch (Exception ex)
			{
				result = string.Empty;
				this.m_debug.DebugLog("TransmitterIDMessage", ex);
			}
			return result;
		}

		/// <summary>
		/// Creates the tree wrapper, message helper and the child forms, clears the status labels
		/// and collection flags, and hooks the tree's route-change and log collection events. The
		/// Update methods below reuse these child forms and act on them only while they are
		/// visible.
		/// </summary>
		private void InitData()
		{
			this.m_counter = new frmMenu.Counter();
			this.m_tree = new RoutingTree(this.treeNetwork, this.lstRooting, this.imgList);
			this.m_tree.p_cmsPC = this.cmsPC;
			this.m_tree.p_cmsReceiverMenu = this.cmsReceiverMenu;
			this.m_tree.p_cmsTransmitterMenu = this.cmsTransmitterMenu;
			this.m_tree.p_cmsList = this.cmsTransmitterMenu;
			this.m_tree.p_cmsList = this.cmsList;
			this.m_tree.ChangeRooting += new RoutingTree.ReceiverEventHandler(this.tree_ChangeRooting);
			this.m_msg = new Message();
			this.m_msg.p_Ownerform = this;
			this.m_isWatchError = false;
			this.m_frm = new frmMenu.ChildForm();
			this.m_frm.IsClose = false;
			this.m_frm.Itiran = new frmItiran();
			this.m_frm.AlarmSummary = new frmAlarmSummary();
			this.m_frm.OperationSummary = new frmOpSummary();
			this.m_frm.ReceiverSummaryMail = new frmReceiverSummaryMail();
			this.m_frm.ReceiverSummaryClock = new frmReceiverSummaryClock();
			this.m_frm.TrendGraph = new frmGraph();
			this.m_frm.DataRead = new frmDataRead();
			this.m_frm.File = new frmFileDialog();
			this.m_frm.UserAccount = new frmUserAccount();
			this.m_frm.Security = new frmSecurity();
			this.m_frm.Version = new frmVersion();
			this.m_frm.DBBackUp = new frmDBBackUp();
			this.m_frm.DBRetore = new frmDBRestore();
			this.m_frm.File = new frmFileDialog();
			this.m_frm.CsvExport = new frmCsvExport();
			this.m_frm.Export = new frmExport();
			this.m_frm.Import = new frmImport();
			this.m_frm.Esignature = new frmEsignature();
			this.m_frm.Report = new frmReport();
			this.m_frm.Login = new frmLogin();
			this.m_frm.ElectricWaveRetry = new frmElectricWaveRetry();
			this.m_frm.HardDidskSizeDialog = new frmMessageDialog();
			this.m_frm.SQLSizeDialog = new frmMessageDialog();
			this.m_frm.HTMLErrorMessageDialog = new frmMessageDialog();
			this.m_frm.CSVErrorMessageDialog = new frmMessageDialog();
			this.m_frm.Warning = new frmWarning();
			this.Status1Clear();
			this.Status2Clear();
			this.statuslabel3.Text = string.Empty;
			this.statuslabel4.Text = string.Empty;
			this.statuslabel5.Text = string.Empty;
			this.statuslabel6.Text = string.Empty;
			this.statusgraphic.Text = string.Empty;
			this.statusreport.Text = string.Empty;
			this.m_islogmanualcollected = false;
			this.m_islogautocollected = false;
			this.m_logdatacollection.p_DBThread = this.m_dbthread;
			this.m_logdatacollection.LogDataCollect += new LogDataCollection.LogDataCollectEventHandler(this.LogDataCollect);
		}

		public void Status1Clear()
		{
			this.statuslabel1.Text = string.Empty;
		}

		private void Status2Clear()
		{
			this.statuslabel2.Text = string.Empty;
		}

		/// <summary>
		/// Hands the current data to the visible list form and queues a flag refresh on its thread
		/// once its handle exists.
		/// </summary>
		public void UpdateItiranFlag()
		{
			if (this.m_frm.Itiran.Visible)
			{
				this.m_frm.Itiran.p_data = this.m_data;
				if (this.m_frm.Itiran.IsHandleCreated)
				{
					this.m_frm.Itiran.BeginInvoke(new MethodInvoker(delegate()
					{
						this.m_frm.Itiran.UpdateDateFlag();
					}));
				}
			}
		}

		/// <summary>
		/// Refreshes the list form if it is visible, then queues HTML and CSV output of the list on
		/// the main form's thread. HTML is written only when enabled, the folder exists and a file
		/// name is set. CSV goes to the automatic path when auto CSV is on and to the default path
		/// otherwise. The m_isItiranHtml and m_isItiranCSV flags keep each write from starting
		/// while it is already running.
		/// </summary>
		public void UpdateItiran(bool isterminalcount)
		{
			if (this.m_frm.Itiran.Visible)
			{
				this.m_frm.Itiran.p_data = this.m_data;
				for (int i = 0; i < 100; i++)
				{
					if (this.m_frm.Itiran.IsHandleCreated)
					{
						this.m_frm.Itiran.BeginInvoke(new MethodInvoker(delegate()
						{
							this.m_frm.Itiran.UpdateDateData(isterminalcount);
						}));
						break;
					}
				}
			}
			this.BeginInvoke(new MethodInvoker(delegate()
			{
				if (this.m_data.PC.IsHTML && !this.m_isItiranHtml)
				{
					string hTMLPath = this.m_data.PC.HTMLPath;
					if (Directory.Exists(hTMLPath) && this.m_data.PC.HTMLFileName != string.Empty)
					{
						this.m_isItiranHtml = true;
						string htmlError = this.WriteItiranHtmlCSV(hTMLPath, true);
						this.m_isItiranHtml = false;
						if (htmlError != string.Empty)
						{
							// A new error dialog is made only when none is showing; otherwise the
							// existing one gets focus, so repeated failures do not stack dialogs.
							if (!this.m_frm.HTMLErrorMessageDialog.Visible)
							{
								this.m_frm.HTMLErrorMessageDialog = new frmMessageDialog();
								this.m_frm.HTMLErrorMessageDialog.Height = 200;
								this.m_frm.HTMLErrorMessageDialog.Title = this.m_title;
								this.m_frm.HTMLErrorMessageDialog.DBThread = this.m_dbthread;
								this.m_frm.HTMLErrorMessageDialog.User = this.m_data.User;
								this.m_frm.HTMLErrorMessageDialog.IsHistory = false;
								this.m_frm.HTMLErrorMessageDialog.Class = "HTMLファイル出力";
								this.m_frm.HTMLErrorMessageDialog.DetailMsg = "[エラー内容]\r\n" + htmlError;
								this.m_frm.HTMLErrorMessageDialog.ContentMsg = "HTMLファイル作成エラー確認";
								this.m_frm.HTMLErrorMessageDialog.Message = "HTMLファイル作成時にエラーが発生しました";
								this.m_frm.HTMLErrorMessageDialog.Show(this);
								this.m_frm.HTMLErrorMessageDialog.Refresh();
							}
							else
							{
								this.m_frm.HTMLErrorMessageDialog.Focus();
							}
						}
					}
				}
				string csvDir = string.Empty;
				if (this.m_data.PC.IsCSVAuto)
				{
					csvDir = this.m_data.PC.CsvAutoPath;
				}
				else
				{
					csvDir = this.m_data.PC.DEFAULT_SAVEPATH;
				}
				if (Directory.Exists(csvDir) && !this.m_isItiranCSV)
				{
					this.m_isItiranCSV = true;
					string csvError = this.WriteItiranHtmlCSV(csvDir, false);
					this.m_isItiranCSV = false;
					if (csvError != string.Empty)
					{
						if (!this.m_frm.CSVErrorMessageDialog.Visible)
						{
							this.m_frm.CSVErrorMessageDialog = new frmMessageDialog();
							this.m_frm.CSVErrorMessageDialog.Height = 200;
							this.m_frm.CSVErrorMessageDialog.Title = this.m_title;
							this.m_frm.CSVErrorMessageDialog.DBThread = this.m_dbthread;
							this.m_frm.CSVErrorMessageDialog.User = this.m_data.User;
							this.m_frm.CSVErrorMessageDialog.IsHistory = false;
							this.m_frm.CSVErrorMessageDialog.Class = "一覧CSVファイルの出力";
							this.m_frm.CSVErrorMessageDialog.DetailMsg = "[エラー内容]\r\n" + csvError;
							this.m_frm.CSVErrorMessageDialog.ContentMsg = "一覧CSVファイル作成エラー確認";
							this.m_frm.CSVErrorMessageDialog.Message = "一覧CSVファイル作成時にエラーが発生しました";
							this.m_frm.CSVErrorMessageDialog.Show(this);
							this.m_frm.CSVErrorMessageDialog.Refresh();
						}
						else
						{
							this.m_frm.CSVErrorMessageDialog.Focus();
						}
					}
				}
				// Ends by passing the transmitter data to a ThreadDB list update.
				ThreadDB threadDB = new ThreadDB();
				threadDB.ItiranDataUpdateThread(this.m_data.Transmitter);
			}));
		}

		/// <summary>
		/// Asks the visible retry-count form to refresh its counts on its own thread.
		/// </summary>
		public void UpdateWirelessComCount()
		{
			if (this.m_frm.ElectricWaveRetry.Visible)
			{
				this.m_frm.ElectricWaveRetry.p_data = this.m_data;
				for (int i = 0; i < 100; i++)
				{
					if (this.m_frm.ElectricWaveRetry.IsHandleCreated)
					{
						this.m_frm.ElectricWaveRetry.BeginInvoke(new MethodInvoker(delegate()
						{
							this.m_frm.ElectricWaveRetry.UpdateWirelessComCount();
						}));
						break;
					}
				}
			}
		}

		public void UpdateDataReadFlag()
		{
			if (this.m_frm.DataRead.Visible)
			{
				this.m_frm.DataRead.p_data = this.m_data;
				for (int i = 0; i < 100; i++)
				{
					if (this.m_frm.DataRead.IsHandleCreated)
					{
						this.m_frm.DataRead.BeginInvoke(new MethodInvoker(this.m_frm.DataRead.UpdateDateFlag));
						break;
					}
				}
			}
		}

		/// <summary>
		/// With isterminalcount true the grid update runs through Invoke and completes before this
		/// returns, so a caller such as ComReceiverReconnection continues with an updated grid;
		/// otherwise it is queued with BeginInvoke.
		/// </summary>
		public void UpdateDataRead(bool isterminalcount)
		{
			if (this.m_frm.DataRead.Visible)
			{
				this.m_frm.DataRead.p_data = this.m_data;
				for (int i = 0; i < 100; i++)
				{
					if (this.m_frm.DataRead.IsHandleCreated)
					{
						if (isterminalcount)
						{
							this.m_frm.DataRead.Invoke(new MethodInvoker(delegate()
							{
								this.m_frm.DataRead.UpdateDataGridView(isterminalcount);
							}));
							break;
						}
						this.m_frm.DataRead.BeginInvoke(new MethodInvoker(delegate()
						{
							this.m_frm.DataRead.UpdateDataGridView(isterminalcount);
						}));
						break;
					}
				}
			}
		}

		/// <summary>
		/// Reloads the transmitter list in the visible CSV export form from TbTrn, passing isperiod
		/// through.
		/// </summary>
		public void UpdateCSV(bool isperiod)
		{
			if (this.m_frm.CsvExport.Visible)
			{
				this.m_frm.CsvExport.p_data = this.m_data;
				if (this.m_frm.CsvExport.IsHandleCreated)
				{
					this.m_frm.CsvExport.BeginInvoke(new MethodInvoker(delegate()
					{
						this.m_frm.CsvExport.TransmitterInfoSetting(this.m_data.PC.TbTrn, isperiod);
					}));
				}
			}
		}

		/// <summary>
		/// Copies status info onto the tree: route i from GetPcRootNode is paired with infos[i],
		/// and node j of that route takes a clone of info j. The routes and info arrays must line
		/// up in count and length, or the exception is logged and the rest of the copy is skipped.
		/// Nothing happens when the PC node has no children, and the tree repaint is marshaled to
		/// the UI thread when needed.
		/// </summary>
		public void UpdateTransmitterInfoAll(ExTreeNode nodreceiver, int terminalcount, List<TransmitterInfo[]> infos)
		{
			if (this.m_nodPC.Nodes.Count <= 0)
			{
				return;
			}
			List<ExTreeNode[]> pcRootNode = this.m_data.GetPcRootNode(nodreceiver);
			try
			{
				for (int i = 0; i < pcRootNode.Count; i++)
				{
					ExTreeNode[] value = pcRootNode[i];
					TransmitterInfo[] info = infos[i];
					for (int j = 0; j < value.Length; j++)
					{
						value[j].Transmitter.Info = info[j].Clone();
					}
					pcRootNode[i] = (ExTreeNode[])value.Clone();
				}
				this.GlobalTerminalsDataUpdate(nodreceiver.Receiver);
			}
			catch (Exception ex)
			{
				this.m_debug.DebugLog("UpdateTransmitterInfoAll", ex);
			}
			if (base.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(this.treeNetwork.Refresh));
			}
			else
			{
				this.treeNetwork.Refresh();
			}
		}
	}
}

/*
 * Drives the receiver and transmitter context menus of the network tree inside the main menu form.
 * When a menu opens, its items are enabled or hidden according to the selected node's receiver
 * connection, any pending route change, the log collection flags, broadcast auto-registration and
 * engineering mode. Several click handlers build a ComMDTCPIP from the selected receiver, set its
 * ID and the PC's TCP retry and timeout, and pass it with m_data and this form to a modal dialog;
 * the alarm clear talks to the receiver directly between ComWait and ComEnd. Route changes can be
 * saved, reverted, exported to an encrypted route file or imported from one, with a temporary
 * route.csv under the setting path in between. Saving routes and deleting a receiver run inside
 * ThreadingMonitorEnter/Exit, and most actions are recorded through
 * m_dbthread.OperationHistoryThread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PrinoFen.cls;
using PrinoFen.ctl;
using PrinoFen.ds;
namespace PrinoFen
{
	public partial class frmMenu : BaseForm
	{
		/// <summary>
		/// Acts only when the selected node is a receiver; for any other node the item states stay
		/// as the last opening left them.
		/// </summary>
		private void cmsReceiverMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex == TerminalKind.RECEIVER)
			{
				// While broadcast auto-registration runs, every receiver action is disabled and
				// the method returns early, so the engineering-mode visibility below is not
				// updated on that opening.
				if (this.m_isrBloadCastAutoReg)
				{
					this.受信器設定ToolStripMenuItem.Enabled = false;
					this.受信器接点警報クリアRToolStripMenuItem.Enabled = false;
					this.送信器登録ToolStripMenuItem.Enabled = false;
					this.テストメール送信ToolStripMenuItem.Enabled = false;
					this.メール履歴表示ToolStripMenuItem.Enabled = false;
					this.時計履歴ToolStripMenuItem.Enabled = false;
					this.受信器接続再設定ToolStripMenuItem.Enabled = false;
					this.受信器削除ToolStripMenuItem.Enabled = false;
					this.無線経路保存ToolStripMenuItem.Enabled = false;
					return;
				}
				// A connected receiver first gets its online actions enabled; the IsRootChange
				// branch then overrides some of them. With a pending route change, settings,
				// transmitter registration and reconnection are blocked and route save and undo
				// are offered; without one it is the other way round.
				if (exTreeNode.Receiver.IsConn)
				{
					this.受信器設定ToolStripMenuItem.Enabled = true;
					this.送信器登録ToolStripMenuItem.Enabled = true;
					this.テストメール送信ToolStripMenuItem.Enabled = true;
					this.メール履歴表示ToolStripMenuItem.Enabled = true;
					this.時計履歴ToolStripMenuItem.Enabled = true;
					this.送信器一括設定ToolStripMenuItem.Enabled = true;
					this.無線経路をファイルに保存ToolStripMenuItem.Enabled = true;
					this.無線経路をファイルから取り込むToolStripMenuItem.Enabled = true;
					if (exTreeNode.Receiver.IsRootChange)
					{
						this.受信器設定ToolStripMenuItem.Enabled = false;
						this.無線経路保存ToolStripMenuItem.Enabled = true;
						this.無線経路を元に戻すToolStripMenuItem.Enabled = true;
						this.送信器登録ToolStripMenuItem.Enabled = false;
						this.受信器接続再設定ToolStripMenuItem.Enabled = false;
					}
					else
					{
						this.無線経路保存ToolStripMenuItem.Enabled = false;
						this.無線経路を元に戻すToolStripMenuItem.Enabled = false;
						this.送信器登録ToolStripMenuItem.Enabled = true;
						this.受信器接続再設定ToolStripMenuItem.Enabled = true;
					}
					// Deletion is blocked while automatic or manual log collection runs.
					if (this.p_IsLogAutoCollected || this.p_IsLogManualCollected)
					{
						this.受信器削除ToolStripMenuItem.Enabled = false;
					}
					else
					{
						this.受信器削除ToolStripMenuItem.Enabled = true;
					}
					if (exTreeNode.Receiver.p_TotalStatus.IsReceiverWarning)
					{
						this.受信器接点警報クリアRToolStripMenuItem.Enabled = true;
					}
					else
					{
						this.受信器接点警報クリアRToolStripMenuItem.Enabled = false;
					}
					// Deletion is also blocked when any receiver, not only the selected one, has a
					// pending route change. This loop runs after the collection check, so it can
					// only turn the item off. For example, with receiver 1 selected and receiver 2
					// holding IsRootChange, delete stays disabled.
					for (int i = 0; i < this.m_data.Receiver.Length; i++)
					{
						if (this.m_data.Receiver[i].IsRootChange)
						{
							this.受信器削除ToolStripMenuItem.Enabled = false;
						}
					}
				}
				else
				{
					// A disconnected receiver can always be deleted, whatever the log collection
					// state, but every communication and route item is disabled.
					this.受信器削除ToolStripMenuItem.Enabled = true;
					this.受信器設定ToolStripMenuItem.Enabled = false;
					this.受信器接点警報クリアRToolStripMenuItem.Enabled = false;
					this.送信器登録ToolStripMenuItem.Enabled = false;
					this.テストメール送信ToolStripMenuItem.Enabled = false;
					this.メール履歴表示ToolStripMenuItem.Enabled = false;
					this.時計履歴ToolStripMenuItem.Enabled = false;
					this.送信器一括設定ToolStripMenuItem.Enabled = false;
					this.無線経路をファイルに保存ToolStripMenuItem.Enabled = false;
					this.無線経路をファイルから取り込むToolStripMenuItem.Enabled = false;
					this.無線経路保存ToolStripMenuItem.Enabled = false;
					this.無線経路を元に戻すToolStripMenuItem.Enabled = false;
				}
				// Visibility of the engineering items and their separators depends only on
				// PC.IsEngineering and is independent of the Enabled states set above.
				if (this.m_data.PC.IsEngineering)
				{
					this.時計履歴ToolStripMenuItem.Visible = true;
					this.toolStripSeparator16.Visible = true;
					this.送信器一括設定ToolStripMenuItem.Visible = true;
					this.toolStripSeparator8.Visible = true;
					this.無線経路をファイルに保存ToolStripMenuItem.Visible = true;
					this.無線経路をファイルから取り込むToolStripMenuItem.Visible = true;
					return;
				}
				this.時計履歴ToolStripMenuItem.Visible = false;
				this.toolStripSeparator16.Visible = false;
				this.送信器一括設定ToolStripMenuItem.Visible = false;
				this.toolStripSeparator8.Visible = false;
				this.無線経路をファイルに保存ToolStripMenuItem.Visible = false;
				this.無線経路をファイルから取り込むToolStripMenuItem.Visible = false;
			}
		}

		/// <summary>
		/// Starts a UDP broadcast search for receivers. m_isrBloadCastAutoReg is set first, so both
		/// context menus disable their actions while replies arrive through
		/// ReceiverBloadCastAutoReg and the end of the search is reported to BloadCastAutoRegEnd.
		/// _arReceiver is cleared so that it holds only this search's replies.
		/// </summary>
		private void 受信器自動登録ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.受信器自動登録ToolStripMenuItem.Enabled = false;
			this.受信器手動登録ToolStripMenuItem.Enabled = false;
			this.m_isrBloadCastAutoReg = true;
			this.statuslabel4.Text = "受信器自動検索中";
			this._arReceiver.Clear();
			TCPIP.UdpSendReceive udpSendReceive = new TCPIP.UdpSendReceive();
			udpSendReceive.BloadCastEnd += this.BloadCastAutoRegEnd;
			// Created with an empty host and port 0, because it is used only for the broadcast
			// search and its reply event.
			ComMDTCPIP comMDTCPIP = new ComMDTCPIP("", 0);
			comMDTCPIP.ReceiverBloadCastData += this.ReceiverBloadCastAutoReg;
			// If the search does not start, the menu items, status text and flag are restored
			// here; when it does start, they are left as set.
			if (!comMDTCPIP.ReceiverBloadCastSearch(udpSendReceive, this.m_data.PC.BloadCastWaitTime, this.m_data.PC.IsBloadCastDirected))
			{
				this.受信器自動登録ToolStripMenuItem.Enabled = true;
				this.受信器手動登録ToolStripMenuItem.Enabled = true;
				this.statuslabel4.Text = string.Empty;
				this.m_isrBloadCastAutoReg = false;
			}
		}

		/// <summary>
		/// Opens the registration dialog in new-registration mode (IsRegEdit true) with no
		/// receiver, unlike the reconnection handler, which passes the selected receiver with
		/// IsRegEdit false.
		/// </summary>
		private void 受信器手動登録ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.m_frm.ReceiverSearch = new frmReceiverReg();
			this.m_frm.ReceiverSearch.p_MenuForm = this;
			this.m_frm.ReceiverSearch.IsRegEdit = true;
			this.m_frm.ReceiverSearch.p_data = this.m_data;
			this.m_frm.ReceiverSearch.ShowDialog();
		}

		/// <summary>
		/// Toggles PC.IsLogCollectStop. The menu text then names the opposite action, status label
		/// 5 shows a notice only while collection is stopped, and behavior records the action just
		/// taken.
		/// </summary>
		private void 収録データ自動収集停止開始ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string behavior = string.Empty;
			if (this.m_data.PC.IsLogCollectStop)
			{
				this.m_data.PC.IsLogCollectStop = false;
				this.収録データ自動収集停止開始ToolStripMenuItem.Text = "収録データ自動収集停止";
				behavior = "収録データ自動収集開始";
				this.statuslabel5.Text = string.Empty;
			}
			else
			{
				this.m_data.PC.IsLogCollectStop = true;
				this.収録データ自動収集停止開始ToolStripMenuItem.Text = "収録データ自動収集開始";
				behavior = "収録データ自動収集停止";
				this.statuslabel5.Text = "収録データ自動収集停止中";
			}
			// The new flag is copied to m_logdatacollection so the collector follows it, and the
			// change is then written to operation history.
			this.m_logdatacollection.p_IsLogStop = this.m_data.PC.IsLogCollectStop;
			this.m_dbthread.OperationHistoryThread(this.m_data.User.UserID, this.m_data.User.FullName, "収録データ自動収集", behavior, string.Empty, string.Empty);
		}

		/// <summary>
		/// Shows the error log save dialog modally, owned by this form.
		/// </summary>
		private void エラーログ出力ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new frmLogSave
			{
				p_MenuForm = this
			}.ShowDialog(this);
		}

		/// <summary>
		/// Opens the receiver settings dialog with a fresh, configured connection. On OK, the
		/// hostname is copied back from WriteReadReceiver and the node Tag is rebuilt as hex ID,
		/// newline and name. For example, ID 0x1A2B named "A" gives "1A2B\nA".
		/// </summary>
		private void 受信器設定ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex == TerminalKind.RECEIVER)
			{
				this.m_frmReceiverSetting = new frmReceiverSetting();
				ComMDTCPIP comMDTCPIP = exTreeNode.Receiver.GetTcpIpConnect();
				comMDTCPIP.ID = exTreeNode.Receiver.ID;
				comMDTCPIP.pRetryCount = this.m_data.PC.TcpRetry;
				comMDTCPIP.pTimeOut = this.m_data.PC.TcpTimeOut;
				this.m_frmReceiverSetting.p_MenuForm = this;
				this.m_frmReceiverSetting.p_ComMdTCPIP = comMDTCPIP;
				this.m_frmReceiverSetting.p_data = this.m_data;
				this.m_frmReceiverSetting.ReceiverNo = exTreeNode.Receiver.ReceiverNo;
				this.m_frmReceiverSetting.Transmitter = exTreeNode.Receiver.Transmitter;
				this.m_frmReceiverSetting.Receiver = exTreeNode.Receiver;
				this.m_frmReceiverSetting.p_DBThread = this.m_dbthread;
				if (this.m_frmReceiverSetting.ShowDialog() == DialogResult.OK)
				{
					exTreeNode.Receiver.Hostname = this.m_frmReceiverSetting.WriteReadReceiver.Hostname;
					// The DataTable.Select filter matches the receiver ID as a decimal string. The
					// Tag is left unchanged when no row matches or the name column is DBNull.
					dsLogData.受信器設定Row[] rows = (dsLogData.受信器設定Row[])this.m_data.PC.TbRcv.Select("受信器ID = '" + exTreeNode.Receiver.ID.ToString() + "'");
					if (rows.Length != 0 && rows[0]["受信器名称"] != DBNull.Value)
					{
						exTreeNode.Tag = exTreeNode.Receiver.ID.ToString("X") + "\n" + rows[0].受信器名称;
					}
				}
			}
			this.m_frmReceiverSetting.Dispose();
		}

		/// <summary>
		/// Reopens the registration dialog for the selected receiver with IsRegEdit false, so that
		/// its connection can be set again.
		/// </summary>
		private void 受信器接続再設定ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex == TerminalKind.RECEIVER)
			{
				this.m_frm.ReceiverSearch = new frmReceiverReg();
				this.m_frm.ReceiverSearch.p_MenuForm = this;
				this.m_frm.ReceiverSearch.IsRegEdit = false;
				this.m_frm.ReceiverSearch.Receiver = exTreeNode.Receiver;
				this.m_frm.ReceiverSearch.p_data = this.m_data;
				this.m_frm.ReceiverSearch.ShowDialog();
			}
		}

		/// <summary>
		/// Commits the pending route change of the selected receiver. Nothing happens unless the
		/// node is a receiver with IsRootChange and the user confirms. When automatic collection is
		/// running, an extra confirmation comes first, because saving cancels that collection.
		/// </summary>
		private void 無線経路保存ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex != TerminalKind.RECEIVER)
			{
				return;
			}
			if (!exTreeNode.Receiver.IsRootChange)
			{
				return;
			}
			if (this.m_islogautocollected && this.m_msg.MessageShowDefault1(this, "無線経路保存時、収録データ自動収集をキャンセルされます。\r\n次回収集時に指定時刻のデータを取得できないことがありますがよろしいですか？", "無線経路保存時確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
			{
				return;
			}
			if (this.m_msg.MessageShowDefault1(this, "無線経路を保存します。\nよろしいですか？", "無線経路保存時確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
			{
				return;
			}
			// The wait form and cursor are shown and p_IsLogCancel is set before the monitor is
			// taken, so the running collection is told to stop before the save competes with it.
			frmWaitForm frmWaitForm = new frmWaitForm();
			frmWaitForm.TopMost = true;
			frmWaitForm.Show();
			Cursor.Current = Cursors.WaitCursor;
			this.m_logdatacollection.p_IsLogCancel = true;
			this.statuslabel2.Text = "無線経路保存中";
			this.ThreadingMonitorEnter();
			try
			{
				// The form and list are disabled during the save. The finally block re-enables
				// them, exits the monitor and closes the wait form on every path, including the
				// early return after an error.
				this.Enabled = false;
				this.m_isListEnable = false;
				// SaveTreeLAN returns an empty string on success. Any message is recorded against
				// the receiver by WatchComErrorLAN and shown, and IsRootChange is left set, so the
				// route can be saved again or reverted.
				string errmsg = this.SaveTreeLAN(exTreeNode.Receiver);
				if (errmsg != string.Empty)
				{
					this.WatchComErrorLAN(exTreeNode.Receiver, errmsg);
					this.m_msg.MessageShowDefault1(this, errmsg, "無線経路保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				// This transmitter array is the one later checked by LogDataLossWarningAll.
				TransmitterData[] transmitter = exTreeNode.Receiver.Transmitter;
				// Only after a successful save is the flag cleared. The data is then inserted,
				// event times are read, unregistered transmitters are saved, counts and loss
				// warnings are updated, and the summary table is emptied before both lists are
				// rebuilt.
				exTreeNode.Receiver.IsRootChange = false;
				this.InsertData();
				LogDataDb logDataDb = new LogDataDb();
				logDataDb.ReadEventTime(exTreeNode.Receiver);
				this.SaveUnRegTransmitterLAN();
				this.UpdateWirelessComCount();
				this.LogDataLossWarningAll(transmitter, this.m_data.PC);
				logDataDb.DeleteItiranData();
				this.UpdateItiran(true);
				this.UpdateDataRead(true);
			}
			catch (Exception ex)
			{
				this.m_debug.DebugLog(ex);
			}
			finally
			{
				this.ThreadingMonitorExit();
				Cursor.Current = Cursors.Default;
				this.Enabled = true;
				this.m_isListEnable = true;
				this.送信器設定ToolStripMenuItem.Enabled = true;
				this.Status2Clear();
				frmWaitForm.Close();
				frmWaitForm.Dispose();
			}
			// The confirmation appears after the finally block has restored the form; the error
			// path returned before this point.
			this.m_msg.MessageShowDefault1(this, "保存しました。", "無線経路設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// The hover hints write to status label 1, and each MouseLeave clears it through
		/// Status1Clear.
		/// </summary>
		private void 無線経路保存ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
		{
			this.statuslabel1.Text = "無線経路を保存する";
		}

		private void 無線経路保存ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
		{
			this.Status1Clear();
		}

		/// <summary>
		/// After confirmation, the pending route change is reverted by ReturnTreeLAN, and the lists
		/// are refreshed with false, unlike the true passed after a save or a delete.
		/// </summary>
		private void 無線経路を元に戻すToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex != TerminalKind.RECEIVER)
			{
				return;
			}
			if (MessageBox.Show("受信器の無線経路を元に戻します。\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				this.ReturnTreeLAN(exTreeNode);
				this.UpdateItiran(false);
				this.UpdateDataRead(false);
			}
		}

		private void 無線経路を元に戻すToolStripMenuItem_MouseEnter(object sender, EventArgs e)
		{
			this.statuslabel1.Text = "無線経路を元に戻す";
		}

		private void 無線経路を元に戻すToolStripMenuItem_MouseLeave(object sender, EventArgs e)
		{
			this.Status1Clear();
		}

		/// <summary>
		/// Clears the receiver's child nodes only when m_tree.IsChangeRooting accepts the node,
		/// then calls MenuListAdd.
		/// </summary>
		private void 送信器を全て削除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex != TerminalKind.RECEIVER)
			{
				return;
			}
			if (this.m_tree.IsChangeRooting(exTreeNode))
			{
				exTreeNode.Nodes.Clear();
				this.MenuListAdd();
			}
		}

		/// <summary>
		/// Clears the receiver's contact alarm. It acts only when IsReceiverWarning is set and the
		/// user answers Yes, and the menu item is disabled at once.
		/// </summary>
		private void 受信器接点警報クリアToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex != TerminalKind.RECEIVER)
			{
				return;
			}
			if (exTreeNode.Receiver.p_TotalStatus.IsReceiverWarning && this.m_msg.MessageShowDefault2(this, "受信器接点警報をクリアしてよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.受信器接点警報クリアRToolStripMenuItem.Enabled = false;
				ComMDTCPIP comMDTCPIP = exTreeNode.Receiver.GetTcpIpConnect();
				comMDTCPIP.ID = exTreeNode.Receiver.ID;
				comMDTCPIP.pRetryCount = this.m_data.PC.TcpRetry;
				comMDTCPIP.pTimeOut = this.m_data.PC.TcpTimeOut;
				string errmsg = string.Empty;
				// If ComWait fails, errmsg is still empty, so the finally block closes the port
				// and calls ComEnd without a message. A port-open failure or an AlarmLEDClearLAN
				// failure leaves errmsg set; it is recorded by WatchComErrorLAN before ComEnd and
				// shown after it.
				try
				{
					if (!this.ComWait(exTreeNode.Receiver))
					{
						return;
					}
					errmsg = comMDTCPIP.TcpPortOpen();
					if (errmsg != string.Empty)
					{
						return;
					}
					errmsg = this.AlarmLEDClearLAN(comMDTCPIP, exTreeNode.Receiver);
				}
				finally
				{
					comMDTCPIP.TcpPortClose();
					if (errmsg != string.Empty)
					{
						this.WatchComErrorLAN(exTreeNode.Receiver, errmsg);
					}
					this.ComEnd(exTreeNode.Receiver);
					if (errmsg != string.Empty)
					{
						this.m_msg.MessageShowDefault1(this, errmsg, "受信器接点警報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
		}

		private void 警報解除ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
		{
			this.statuslabel1.Text = "受信器の警報を解除する";
		}

		private void 警報解除ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
		{
			this.Status1Clear();
		}

		/// <summary>
		/// Performs three steps in order and returns the first non-empty error: clear the abnormal
		/// output, release the alarm output, then re-read the terminal counts into p_TotalStatus.
		/// The operation history entry is written only after all three succeed, and an empty return
		/// means success.
		/// </summary>
		public string AlarmLEDClearLAN(ComMDTCPIP _commdtcp, ReceiverData receiver)
		{
			string errmsg = _commdtcp.AlarmAbnormalOutputWrite(false);
			if (errmsg != string.Empty)
			{
				return errmsg;
			}
			errmsg = _commdtcp.AlarmOutpuReleaseWrite();
			if (errmsg != string.Empty)
			{
				return errmsg;
			}
			errmsg = _commdtcp.TerminalCountRead(receiver.p_TotalStatus);
			if (errmsg != string.Empty)
			{
				return errmsg;
			}
			this.m_dbthread.OperationHistoryThread(this.m_data.User.UserID, this.m_data.User.FullName, "受信器設定", receiver.ID, receiver.Name, "受信器接点警報クリア", string.Empty, string.Empty);
			return string.Empty;
		}

		/// <summary>
		/// Forwards to 貼り付けToolStripMenuItem_Click with the same arguments.
		/// </summary>
		private void 貼り付けPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.貼り付けToolStripMenuItem_Click(sender, e);
		}

		/// <summary>
		/// Opens the mail history dialog with a connection configured from the receiver ID and the
		/// PC's TCP retry and timeout; the clock history handler below follows the same pattern.
		/// </summary>
		private void メール履歴表示ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex != TerminalKind.RECEIVER)
			{
				return;
			}
			ComMDTCPIP comMDTCPIP = exTreeNode.Receiver.GetTcpIpConnect();
			comMDTCPIP.ID = exTreeNode.Receiver.ID;
			comMDTCPIP.pRetryCount = this.m_data.PC.TcpRetry;
			comMDTCPIP.pTimeOut = this.m_data.PC.TcpTimeOut;
			this.m_frm.ReceiverSummaryMail = new frmReceiverSummaryMail();
			this.m_frm.ReceiverSummaryMail.p_MenuForm = this;
			this.m_frm.ReceiverSummaryMail.p_ComMdTCPIP = comMDTCPIP;
			this.m_frm.ReceiverSummaryMail.Receiver = exTreeNode.Receiver;
			this.m_frm.ReceiverSummaryMail.p_data = this.m_data;
			this.m_frm.ReceiverSummaryMail.ShowDialog();
		}

		private void 時計履歴ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex != TerminalKind.RECEIVER)
			{
				return;
			}
			ComMDTCPIP comMDTCPIP = exTreeNode.Receiver.GetTcpIpConnect();
			comMDTCPIP.ID = exTreeNode.Receiver.ID;
			comMDTCPIP.pRetryCount = this.m_data.PC.TcpRetry;
			comMDTCPIP.pTimeOut = this.m_data.PC.TcpTimeOut;
			this.m_frm.ReceiverSummaryClock = new frmReceiverSummaryClock();
			this.m_frm.ReceiverSummaryClock.p_MenuForm = this;
			this.m_frm.ReceiverSummaryClock.p_ComMdTCPIP = comMDTCPIP;
			this.m_frm.ReceiverSummaryClock.Receiver = exTreeNode.Receiver;
			this.m_frm.ReceiverSummaryClock.p_data = this.m_data;
			this.m_frm.ReceiverSummaryClock.ShowDialog();
		}

		/// <summary>
		/// Opens the bulk transmitter settings dialog with the receiver, its Transmitter array and
		/// a configured connection, and disposes the dialog after it closes.
		/// </summary>
		private void 送信器一括設定ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex == TerminalKind.RECEIVER)
			{
				this.m_frmReceiverSetting = new frmReceiverSetting();
				ComMDTCPIP comMDTCPIP = exTreeNode.Receiver.GetTcpIpConnect();
				comMDTCPIP.ID = exTreeNode.Receiver.ID;
				comMDTCPIP.pRetryCount = this.m_data.PC.TcpRetry;
				comMDTCPIP.pTimeOut = this.m_data.PC.TcpTimeOut;
				this.m_frmTransmitterAll = new frmTransmitterSettingAll();
				this.m_frmTransmitterAll.p_data = this.m_data;
				this.m_frmTransmitterAll.Receiver = exTreeNode.Receiver;
				this.m_frmTransmitterAll.Transmitters = exTreeNode.Receiver.Transmitter;
				this.m_frmTransmitterAll.p_ComMdTCPIP = comMDTCPIP;
				this.m_frmTransmitterAll.p_MenuForm = this;
				this.m_frmTransmitterAll.ShowDialog();
				this.m_frmTransmitterAll.Dispose();
			}
		}

		/// <summary>
		/// Exports the selected receiver's route tree. The default file name is the receiver ID in
		/// hex plus ".routemd8", and the extension is appended when the chosen path does not
		/// contain it. For example, "site" becomes "site.routemd8".
		/// </summary>
		private void 無線経路をファイルに保存ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex != TerminalKind.RECEIVER)
			{
				return;
			}
			string filePath = string.Empty;
			ReceiverData receiver = exTreeNode.Receiver;
			clsFileDialog clsFileDialog = new clsFileDialog();
			new PCData();
			clsFileDialog.p_FileName = receiver.ID.ToString("X") + ".routemd8";
			clsFileDialog.p_Filter = "無線経路ファイル|*.routemd8";
			clsFileDialog.p_CheckFileExists = false;
			filePath = clsFileDialog.fnc_strSaveFile();
			if (filePath == string.Empty)
			{
				return;
			}
			if (!filePath.Contains(".routemd8"))
			{
				filePath += ".routemd8";
			}
			// Plain CSV is written to route.csv under the setting path and then encrypted into the
			// chosen file. If that CSV cannot be opened for writing, the method returns silently.
			string csvPath = this.m_data.PC.DEFAULT_SETTINGPATH + "\\route.csv";
			// GetPcRootNode yields one node array per route, and each array becomes one line of
			// the file.
			List<ExTreeNode[]> pcRootNode = this.m_data.GetPcRootNode(exTreeNode);
			Encoding encoding = Encoding.GetEncoding("Shift_JIS");
			StreamWriter streamWriter;
			try
			{
				streamWriter = new StreamWriter(csvPath, false, encoding);
			}
			catch (FileNotFoundException)
			{
				return;
			}
			catch (IOException)
			{
				return;
			}
			catch (UnauthorizedAccessException)
			{
				return;
			}
			if (!this.IsSavePathCheck(csvPath))
			{
				this.m_msg.MessageShowDefault1(this, "保存先の空き容量が足りません", "無線経路をファイルに保存", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (csvPath == string.Empty)
			{
				return;
			}
			try
			{
				// Each ID is written in hex, separated by commas, and the last ID of a route ends
				// with CRLF. A transmitter whose Terminal is false gets a "*" prefix. For example,
				// a relay 0x10203 followed by 0x10204 becomes "*10203,10204".
				for (int i = 0; i < pcRootNode.Count; i++)
				{
					ExTreeNode[] route = pcRootNode[i];
					for (int j = 0; j < route.Length; j++)
					{
						int id = route[j].Transmitter.ID;
						string mark = string.Empty;
						if (!route[j].Transmitter.Terminal)
						{
							mark = "*";
						}
						if (j != route.Length - 1)
						{
							streamWriter.Write(mark + id.ToString("X") + ",");
						}
						else
						{
							streamWriter.Write(mark + id.ToString("X") + "\r\n");
						}
					}
				}
				// The writer is closed before encryption so that the CSV is complete on disk. The
				// import handler decrypts with the same key and the same temporary path.
				streamWriter.Close();
				new clsCommonKey().EncryptFile(csvPath, filePath, "KEY_PLACEHOLDER_");
				this.m_dbthread.OperationHistoryThread(this.m_data.User.UserID, this.m_data.User.FullName, "無線経路ツリーの変更", receiver.ID, receiver.Name, "無線経路をファイルに保存", string.Empty, "[保存したファイルパス]\r\n" + filePath);
				this.m_msg.MessageShowDefault1(this, "ファイルに保存しました。", "無線経路をファイルに保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				this.m_debug.DebugLog("無線経路をファイルに保存ToolStripMenuItem_Click", ex);
			}
		}

		/// <summary>
		/// Imports a route file and rebuilds the receiver's tree from it. The file is first
		/// decrypted into the shared route.csv.
		/// </summary>
		private void 無線経路をファイルから取り込むToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex != TerminalKind.RECEIVER)
			{
				return;
			}
			clsFileDialog clsFileDialog = new clsFileDialog();
			string filePath = string.Empty;
			ReceiverData receiver = exTreeNode.Receiver;
			clsFileDialog.p_Filter = "無線経路ファイル|*.routemd8";
			clsFileDialog.p_CheckFileExists = false;
			clsFileDialog.p_Title = "無線経路ファイルを選択してください";
			filePath = clsFileDialog.fnc_strOpenFile(this);
			if (filePath == string.Empty)
			{
				return;
			}
			clsCommonKey clsCommonKey = new clsCommonKey();
			string csvPath = this.m_data.PC.DEFAULT_SETTINGPATH + "\\route.csv";
			// When decryption fails, any partly written CSV is deleted and a message is shown.
			if (!clsCommonKey.DecryptFile(filePath, csvPath, "KEY_PLACEHOLDER_"))
			{
				if (File.Exists(csvPath))
				{
					new FileInfo(csvPath).Delete();
				}
				this.m_msg.MessageShowDefault1(this, "無線経路データを読み込めませんでした。\r\nファイルが破損している可能性があります。", "無線経路をファイルから読み込み", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			StreamReader streamReader = new StreamReader(csvPath, Encoding.GetEncoding("Shift_JIS"));
			try
			{
				List<TransmitterData[]> routes = new List<TransmitterData[]>();
				ArrayList arrayList = new ArrayList();
				ArrayList arrayList2 = new ArrayList();
				// Each line is read right to left, so every route array is in the reverse order of
				// the file line. Empty fields are skipped, "*" marks Terminal false, and the ID is
				// parsed as hex. Type takes bits 16 to 23 and GroupNo is 1. For example,
				// "*10203,10204" gives [10204 Terminal true Type 1, 10203 Terminal false Type 1].
				while (!streamReader.EndOfStream)
				{
					string[] fields = streamReader.ReadLine().Split(new char[] { ',' });
					for (int i = 0; i < fields.Length; i++)
					{
						TransmitterData transmitterData = new TransmitterData();
						string field = fields[fields.Length - i - 1];
						if (field != string.Empty)
						{
							if (field.IndexOf("*") > -1)
							{
								transmitterData.Terminal = false;
								field = field.Replace("*", "");
							}
							else
							{
								transmitterData.Terminal = true;
							}
							int id = Convert.ToInt32(field, 16);
							transmitterData.Type = Convert.ToByte((id >> 16) & 255);
							transmitterData.ID = id;
							transmitterData.GroupNo = 1;
							arrayList2.Add(transmitterData);
						}
					}
					// A line without any ID makes this index -1, which throws; the catch block
					// logs it and the tree is left unchanged.
					arrayList.Add((TransmitterData)arrayList2[arrayList2.Count - 1]);
					// The entries parsed from the line form one route, and the list is cleared for
					// the next line.
					routes.Add((TransmitterData[])arrayList2.ToArray(typeof(TransmitterData)));
					arrayList2.Clear();
				}
				// The tree is rebuilt only if IsChangeRooting accepts the node. Each endpoint is
				// the last element of its route, which is the first ID on the file line, so 10203
				// in the example above.
				if (this.m_tree.IsChangeRooting(exTreeNode))
				{
					TransmitterData[] endpoints = new TransmitterData[routes.Count];
					for (int j = 0; j < routes.Count; j++)
					{
						TransmitterData[] route = routes[j];
						endpoints[j] = route[route.Length - 1];
					}
					exTreeNode.Nodes.Clear();
					// Layout is suspended while the nodes are cleared, rebuilt by
					// AllRootingTreeCreate and expanded, then the tree is refreshed.
					this.treeNetwork.SuspendLayout();
					this.AllRootingTreeCreate(exTreeNode, routes, endpoints);
					exTreeNode.ExpandAll();
					this.treeNetwork.Refresh();
					this.treeNetwork.ResumeLayout(false);
				}
			}
			catch (Exception ex)
			{
				this.m_debug.DebugLog(ex);
			}
			finally
			{
				// The reader is closed before the temporary CSV is deleted. The history entry is
				// written even when parsing fails or IsChangeRooting declines.
				streamReader.Close();
				if (File.Exists(csvPath))
				{
					new FileInfo(csvPath).Delete();
				}
				this.m_dbthread.OperationHistoryThread(this.m_data.User.UserID, this.m_data.User.FullName, "無線経路ツリーの変更", receiver.ID, receiver.Name, "無線経路をファイルから読み込み", string.Empty, "[読み込んだファイルパス]\r\n" + filePath);
			}
		}

		/// <summary>
		/// Deletes the selected receiver after a confirmation that defaults to Cancel. This check
		/// uses SelectedImageIndex, not ImageIndex.
		/// </summary>
		private void 受信器削除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.treeNetwork.SelectedNode != null)
			{
				ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
				if (exTreeNode.SelectedImageIndex == TerminalKind.RECEIVER && MessageBox.Show("登録している受信器を削除しますがよろしいですか？\r\n受信器を削除すると登録されている送信器の監視を停止します。", "受信器削除確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
				{
					// Inside the monitor, m_counter.isDelete and the receiver's IsDelete are set
					// before its registration rows are deleted. TbRcvReg is then re-read, the node
					// is removed, and the tree, global data, warnings and lists are refreshed.
					this.ThreadingMonitorEnter();
					try
					{
						this.m_counter.isDelete = true;
						exTreeNode.Receiver.IsDelete = true;
						LogDataDb logDataDb = new LogDataDb();
						logDataDb.DeleteReceiverRegData(exTreeNode.Receiver.ReceiverNo, exTreeNode.Receiver.ID);
						this.m_dbthread.OperationHistoryThread(this.m_data.User.UserID, this.m_data.User.FullName, "受信器設定", exTreeNode.Receiver.ID, exTreeNode.Receiver.Name, "受信器登録データ削除", string.Empty, string.Empty);
						this.m_data.PC.TbRcvReg = logDataDb.ReadReceiverRegData();
						this.m_tree.DeleteReceiverNode(exTreeNode);
						this.lstRooting.Select();
						this.m_tree.CompleteSetting();
						this.GlobalDataUpdate();
						this.FlushWarning(true);
						logDataDb.DeleteItiranData();
						this.UpdateItiran(true);
						this.UpdateDataRead(true);
						// Status label 2 is cleared only when no remaining receiver still has a
						// pending route change.
						bool anyRootChange = false;
						for (int i = 0; i < this.m_data.Receiver.Length; i++)
						{
							anyRootChange |= this.m_data.Receiver[i].IsRootChange;
						}
						if (!anyRootChange)
						{
							this.Status2Clear();
						}
					}
					catch (Exception ex)
					{
						this.m_debug.DebugLog(ex);
					}
					finally
					{
						// The counters are zeroed and isDelete is reset in finally, so a failed
						// delete also resets them before the monitor is released.
						for (int j = 0; j < this.m_counter.Count.Length; j++)
						{
							this.m_counter.Count[j] = 0;
						}
						this.m_counter.isDelete = false;
						this.ThreadingMonitorExit();
					}
				}
			}
		}

		/// <summary>
		/// Transmitter.ReceiverNo is a 1-based index into m_data.Receiver. If it exceeds the
		/// receiver count, or a broadcast search is running, every item is disabled; for example,
		/// ReceiverNo 3 with two receivers disables them all.
		/// </summary>
		private void cmsTransmitterMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ExTreeNode exTreeNode = (ExTreeNode)this.treeNetwork.SelectedNode;
			if (exTreeNode.ImageIndex != TerminalKind.TRANSMITTER)
			{
				return;
			}
			if (this.m_data.Receiver.Length < exTreeNode.Transmitter.ReceiverNo || this.m_isrBloadCastAutoReg)
			{
				this.送信器設定ToolStripMenuItem.Enabled = false;
				this.無線テスト通信ToolStripMenuItem1.Enabled = false;
				this.中継器に設定ToolStripMenuItem.Enabled = false;
				this.削除ToolStripMenuItem1.Enabled = false;
				return;
			}
			ReceiverData receiverData = this.m_data.Receiver[exTreeNode.Transmitter.ReceiverNo - 1];
			// Transmitter settings are enabled only when the parent receiver is connected with no
			// pending route change; the wireless test is enabled in exactly the opposite cases.
			if (receiverData.IsConn && !receiverData.IsRootChange)
			{
				this.送信器設定ToolStripMenuItem.Enabled = true;
				this.無線テスト通信ToolStripMenuItem1.Enabled = false;
			}
			else
			{
				this.送信器設定ToolStripMenuItem.Enabled = false;
				this.無線テスト通信ToolStripMenuItem1.Enabled = true;
			}
			// Deletion is blocked while manual or automatic log collection runs.
			if (this.m_islogmanualcollected || this.m_islogautocollected)
			{
				this.削除ToolStripMenuItem1.Enabled = false;
				return;
			}
			this.削除ToolStripMenuItem1.Enabled = true;
		}
	}
}

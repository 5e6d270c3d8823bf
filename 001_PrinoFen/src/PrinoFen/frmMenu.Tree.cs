/*
 * Handles the network tree and the spare-transmitter list of the main menu form: context-menu
 * actions, moving transmitters between the tree and the list, and building, saving and undoing
 * wireless routes per receiver. Actions that talk to a receiver follow one pattern: configure a
 * ComMDTCPIP from the receiver and the PC retry and timeout values, call ComWait, open the port,
 * check the receiver ID, run the commands in order, then close the port, report any error string
 * through WatchComErrorLAN and call ComEnd in a finally block. Most communication calls return an
 * error string, and an empty string means success. Tree edits are only applied after
 * m_tree.IsChangeRooting approves the node. Route saves rebuild the receiver's transmitter array
 * from the tree and write add and remove history to the database.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using PrinoFen.ctl;
using PrinoFen.ds;

using Microsoft.VisualBasic;
using System.Linq;

namespace PrinoFen
{
    public partial class frmMenu : PrinoFen.ctl.BaseForm
    {
        /// <summary>
        /// Opens the transmitter settings dialog for the selected transmitter node, then pushes the
        /// edited monitor and warning settings to the receiver and reads back that transmitter's
        /// status. Nodes of any other kind are ignored.
        /// </summary>
        private void 送信器設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExTreeNode nodSelected = (ExTreeNode)treeNetwork.SelectedNode;
            if (nodSelected.ImageIndex != TerminalKind.TRANSMITTER)
                return;
            // ReceiverNo is 1-based, so receiver number 1 is element 0 of m_data.Receiver.
            ReceiverData receiver = m_data.Receiver[nodSelected.Transmitter.ReceiverNo - 1];
            // If no stored transmitter has the node's ID, the dialog and the later writes work on
            // this new default TransmitterData.
            TransmitterData transmitter = new TransmitterData();
            for (int i = 0; i < receiver.Transmitter.Length; i++)
            {
                if (receiver.Transmitter[i].ID == nodSelected.Transmitter.ID)
                {
                    transmitter = receiver.Transmitter[i];
                    break;
                }
            }
            // The same configured connection is handed to the dialog and reused for the writes
            // below, so both use the receiver ID and the PC retry and timeout settings.
            ComMDTCPIP commdtcp = receiver.GetTcpIpConnect();
            commdtcp.ID = receiver.ID;

            commdtcp.pRetryCount = m_data.PC.TcpRetry;
            commdtcp.pTimeOut = m_data.PC.TcpTimeOut;

            m_frmTransmitter = new frmTransmitterSetting();
            m_frmTransmitter.p_DBThread = m_dbthread;
            m_frmTransmitter.Transmitter = transmitter;
            m_frmTransmitter.Receiver = receiver;
            m_frmTransmitter.PC = m_data.PC;
            m_frmTransmitter.User = m_data.User;
            m_frmTransmitter.p_data = m_data;
            m_frmTransmitter.Group = m_data.Group;
            // TreeNode.Level is zero-based, so a node at depth 2 gives a TerminalLevel of 1.
            m_frmTransmitter.TerminalLevel = nodSelected.Level - 1;
            m_frmTransmitter.p_MenuForm = this;
            m_frmTransmitter.p_ComMdTCPIP = commdtcp;
            m_frmTransmitter.ShowDialog();
            m_frmTransmitter.Dispose();

            // Nothing is sent when the receiver is not connected; the dialog's edits stay local.
            if (!receiver.IsConn)
                return;

            #region "送信器設定"
            // When ComWait returns false the method leaves before the try block, so ComEnd is not
            // called for a wait that was never granted.
            if (!ComWait(receiver)) { return; }
            string strerror = string.Empty;
            try
            {
                ComData comdata = new ComData();
                // Both context menus stay disabled during the exchange so no other receiver
                // command can start; the finally block turns them back on.
                cmsReceiverMenu.Enabled = false;
                cmsTransmitterMenu.Enabled = false;
                // Each step returns early on an error string; the finally block still closes the
                // port and passes that string to WatchComErrorLAN.
                strerror = commdtcp.TcpPortOpen();
                if (strerror != string.Empty) { return; }
                strerror = commdtcp.ReceiverIDCheck(receiver.ID);
                if (strerror != string.Empty) { return; }
                // Monitor data is written before warning data, and the status read follows both so
                // that it reflects the new settings.
                strerror = comdata.ComLANMonitorData(commdtcp, transmitter.TerminalNo, nodSelected.Transmitter.ID, transmitter.Monitor);
                if (strerror != string.Empty) { return; }
                strerror = comdata.ComLANTerminalWarningData(commdtcp, transmitter.TerminalNo, nodSelected.Transmitter.ID, transmitter.Warning);
                if (strerror != string.Empty) { return; }
                List<TransmitterInfo[]> lstinfo = new List<TransmitterInfo[]>();
                strerror = comdata.ComStatusLANOne(commdtcp, transmitter.TerminalNo, transmitter, this, lstinfo);
                if (strerror != string.Empty) { return; }
                // The node only takes the edited transmitter after every write and the status read
                // have succeeded.
                nodSelected.Transmitter = transmitter;
                UpdateTransmitterInfoOne(nodSelected, lstinfo);
                UpdateItiran(false);
            }
            catch (Exception ex)
            {
                // An exception is logged here and leaves strerror as the last returned value, so
                // the finally block reports only errors that came back as strings.
                m_debug.DebugLog("送信器設定", ex);
            }
            finally
            {
                commdtcp.TcpPortClose();
                cmsTransmitterMenu.Enabled = true;
                cmsReceiverMenu.Enabled = true;
                if (strerror != string.Empty)
                    WatchComErrorLAN(receiver, strerror);
                ComEnd(receiver);
            }
            #endregion
        }

        /// <summary>
        /// Toggles the selected transmitter's Terminal flag, which the tree drawing uses for the
        /// relay state. This is refused with a warning while log data is being collected manually
        /// or automatically.
        /// </summary>
        private void 中継器に設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExTreeNode nodSelected = (ExTreeNode)treeNetwork.SelectedNode;
            if (p_IsLogManualCollected || p_IsLogAutoCollected)
            {
                MessageBox.Show("収録データ収集中は無線経路変更できません。", "無線経路変更", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // The flag is only changed when the tree manager allows a route change for this node.
            if (m_tree.IsChangeRooting(nodSelected))
            {
                ReceiverData receiver = m_data.Receiver[nodSelected.Transmitter.ReceiverNo - 1];
                TransmitterData transmitter = new TransmitterData();
                for (int i = 0; i < receiver.Transmitter.Length; i++)
                {
                    if (receiver.Transmitter[i].ID == nodSelected.Transmitter.ID)
                    {
                        transmitter = receiver.Transmitter[i];
                        break;
                    }
                }
                // With a nonzero ID the stored transmitter is toggled and then assigned to the
                // node; with ID zero only the node's own Transmitter object is toggled.
                if (transmitter.ID != 0)
                {
                    transmitter.Terminal = !transmitter.Terminal;
                    nodSelected.Transmitter = transmitter;
                }
                else
                {
                    nodSelected.Transmitter.Terminal = !nodSelected.Transmitter.Terminal;
                }
                // Refresh redraws the tree so the changed flag becomes visible.
                treeNetwork.Refresh();
            }
        }

        /// <summary>
        /// Opens the manual test communication dialog for the selected transmitter. If the dialog
        /// closes with Cancel, a cancel trigger for the send test is sent to the receiver.
        /// </summary>
        private void 無線テスト通信ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExTreeNode nodSelected = (ExTreeNode)treeNetwork.SelectedNode;
            if (nodSelected.ImageIndex != TerminalKind.TRANSMITTER)
                return;
            ReceiverData Receiver = m_data.Receiver[nodSelected.Transmitter.ReceiverNo - 1];
            ComMDTCPIP commdtcp = Receiver.GetTcpIpConnect();
            commdtcp.ID = Receiver.ID;
            commdtcp.pRetryCount = m_data.PC.TcpRetry;
            commdtcp.pTimeOut = m_data.PC.TcpTimeOut;

            m_frmManual = new frmManualCom();
            m_frmManual.Terminal = nodSelected;
            m_frmManual.Receiver = Receiver;
            m_frmManual.p_MenuForm = this;
            m_frmManual.p_ComMdTCPIP = commdtcp;
            m_frmManual.p_data = m_data;
            m_frmManual.TerminalLevel = nodSelected.Level - 1;
            DialogResult ret = m_frmManual.ShowDialog();
            m_frmManual.Dispose();

            // Only Cancel triggers the stop command; any other dialog result leaves the receiver
            // as it is.
            if (ret == DialogResult.Cancel)
            {
                #region "無線機テスト通信停止"
                string strerror = string.Empty;
                if (!ComWait(Receiver)) { return; }
                // There is no catch block, so an exception from the communication calls still runs
                // the finally block and then reaches the caller.
                try
                {
                    strerror = commdtcp.TcpPortOpen();
                    if (strerror != string.Empty) { return; }
                    strerror = commdtcp.ReceiverIDCheck(Receiver.ID);
                    if (strerror != string.Empty) { return; }
                    // The trigger number is the SendTest value of ComData.TriggerNo cast to int.
                    strerror = commdtcp.CancelTrigger((int)ComData.TriggerNo.SendTest);
                    if (strerror != string.Empty) { return; }
                }
                finally
                {
                    commdtcp.TcpPortClose();
                    if (strerror != string.Empty)
                        WatchComErrorLAN(Receiver, strerror);
                    ComEnd(Receiver);
                }
                #endregion
            }
        }

        /// <summary>
        /// Cuts the selected node: a clone is kept in m_nodeCopy for the paste handler, and the
        /// original is removed through the tree manager.
        /// </summary>
        private void 切り取りToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The clone is taken before deletion, so it keeps the node's data and child nodes
            // after the original leaves the tree.
            m_nodeCopy = (ExTreeNode)treeNetwork.SelectedNode.Clone();
            #region "無線経路変更前のチェック"
            if (m_tree.IsChangeRooting(m_nodeCopy))
            {
                m_tree.DeleteTransmitterNode((ExTreeNode)treeNetwork.SelectedNode);
            }
            else
            {
                // Clearing the copy when the route change is refused makes a later paste do
                // nothing.
                m_nodeCopy = null;
            }
            #endregion
        }

        /// <summary>
        /// Pastes the cut node under the selected node, but never directly under the PC node.
        /// m_nodeCopy is cleared afterwards, so each cut can be pasted once.
        /// </summary>
        private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_nodeCopy != null && treeNetwork.SelectedNode.ImageIndex != TerminalKind.PC)
            {
                treeNetwork.SelectedNode.Nodes.Add(m_nodeCopy);
                treeNetwork.SelectedNode.Expand();
                m_nodeCopy = null;
            }
        }

        /// <summary>
        /// Moves the selected transmitter and its subtree from the tree into the spare list
        /// lstRooting, then rebuilds the add menus.
        /// </summary>
        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeNetwork.SelectedNode != null)
            {
                ExTreeNode nodSelected = (ExTreeNode)treeNetwork.SelectedNode;
                if (nodSelected.SelectedImageIndex == TerminalKind.TRANSMITTER)
                {
                    // The limit counts the list's current items, every descendant of the node and
                    // the node itself; for example 95 items plus 5 descendants plus 1 gives 101,
                    // which is refused.
                    ArrayList nodes = m_data.GetAllNodes(nodSelected.Nodes);
                    if (lstRooting.Items.Count + nodes.Count + 1 > 100)
                    {
                        MessageBox.Show("予備器エリアに登録できる送信器は100台までです。\r\n100台を超える送信器は予備器エリアに追加できません。", "予備器エリア", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    #region "無線経路変更前のチェック"
                    if (m_tree.IsChangeRooting(nodSelected))
                    {
                        m_tree.DeleteTransmitterNode(nodSelected);
                        // The node goes to the spare list only after the tree manager has removed
                        // it from the tree.
                        m_tree.AddNoRegList(lstRooting, nodSelected);
                        // The add menus are rebuilt so they list the transmitter that was just
                        // added to the spare list.
                        MenuListAdd();
                        lstRooting.Select();
                    }
                    #endregion
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Attaches the list context menu on a right-click only while the list has items; with an
        /// empty list no menu opens.
        /// </summary>
        private void lstRooting_MouseClick(object sender, MouseEventArgs e)
        {
            #region "右クリック時、残未使用送信器がないならコンテキストメニューは開かせない"
            if (e.Button == MouseButtons.Right)
            {
                if (lstRooting.Items.Count > 0)
                {
                    lstRooting.ContextMenuStrip = cmsList;
                    return;
                }
                else
                {
                    lstRooting.ContextMenuStrip = null;
                    return;
                }
            }
            #endregion
        }

        /// <summary>
        /// Removes the first selected spare transmitter from the list and records its ID and name
        /// in the operation history.
        /// </summary>
        private void 削除ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            #region "予備器の送信器を削除"
            try
            {
                if (lstRooting.SelectedItems.Count > 0)
                {
                    ExListViewItem item = (ExListViewItem)lstRooting.SelectedItems[0];
                    // The ID is written in hexadecimal and padded to 8 characters, so ID 0x1A2B
                    // gives "1A2B" followed by four spaces.
                    string deldata = "送信器ID：" + item.Terminal.Transmitter.ID.ToString("X").PadRight(8) + "　送信器名称：" + item.Terminal.Transmitter.Name + "\r\n";
                    item.Remove();
                    m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "予備送信器", "予備送信器を削除", string.Empty, "[削除した送信器]\r\n" + deldata);
                    lstRooting.Select();
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("削除コンテキストメニュー", ex);
            }
            #endregion
        }

        /// <summary>
        /// While m_isListEnable is false, any item that becomes selected is deselected straight
        /// away; ReturnTree and ReturnTreeLAN clear the flag while they rebuild the tree.
        /// </summary>
        private void lstRooting_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!m_isListEnable)
            {
                if (e.IsSelected)
                {
                    e.Item.Selected = false;
                }
            }
        }

        /// <summary>
        /// Disables the delete item while m_islogmanualcollected is set, and enables it again on
        /// each later opening once the flag is clear.
        /// </summary>
        private void cmsList_Opened(object sender, EventArgs e)
        {
            if (m_islogmanualcollected)
            {
                削除ToolStripMenuItem2.Enabled = false;
                return;
            }
            削除ToolStripMenuItem2.Enabled = true;
        }

        /// <summary>
        /// The menu is detached on close, so lstRooting_MouseClick has to attach it again on the
        /// next right-click and can check the item count each time.
        /// </summary>
        private void cmsList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            #region "コンテキストメニュー消滅、右クリック追加"
            lstRooting.ContextMenuStrip = null;
            #endregion
        }

        /// <summary>
        /// Applies the same m_islogmanualcollected rule to the transmitter context menu's delete
        /// item.
        /// </summary>
        private void cmsTransmitterMenu_Opened(object sender, EventArgs e)
        {
            if (m_islogmanualcollected)
            {
                削除ToolStripMenuItem1.Enabled = false;
                return;
            }
            削除ToolStripMenuItem1.Enabled = true;
        }

        /// <summary>
        /// Opens manual transmitter registration with the data, the menu form and the current spare
        /// node array, but no receiver or connection.
        /// </summary>
        private void 送信器登録NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_frmTransmitterManualReg = new frmTransmitterManualReg();
            m_frmTransmitterManualReg.p_data = m_data;
            m_frmTransmitterManualReg.p_MenuForm = this;
            m_frmTransmitterManualReg.p_NoTransmitterNode = m_nodNoneTransmitter;
            m_frmTransmitterManualReg.ShowDialog();
        }
       
        private void 送信器登録NToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "送信器を手動登録する";
        }

        private void 送信器登録NToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        /// <summary>
        /// Opens manual transmitter registration for the selected receiver node and passes it a
        /// connection set to that receiver's ID and the PC retry and timeout values. Other node
        /// kinds are ignored.
        /// </summary>
        private void 送信器登録ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExTreeNode nodSelected = (ExTreeNode)treeNetwork.SelectedNode;
            if (nodSelected.ImageIndex == TerminalKind.RECEIVER)
            {
                ComMDTCPIP commdtcp = nodSelected.Receiver.GetTcpIpConnect();
                commdtcp.pRetryCount = m_data.PC.TcpRetry;
                commdtcp.pTimeOut = m_data.PC.TcpTimeOut;
                commdtcp.ID = nodSelected.Receiver.ID;
                
                m_frmTransmitterManualReg = new frmTransmitterManualReg();
                m_frmTransmitterManualReg.p_data = m_data;
                m_frmTransmitterManualReg.p_ComMdTCPIP = commdtcp;
                m_frmTransmitterManualReg.p_MenuForm = this;
                m_frmTransmitterManualReg.p_NoTransmitterNode = m_nodNoneTransmitter;
                m_frmTransmitterManualReg.Receiver = nodSelected.Receiver;
                m_frmTransmitterManualReg.IsDebug = false;
                m_frmTransmitterManualReg.ShowDialog();
            }
        }

        /// <summary>
        /// Asks the selected receiver to send a test mail. On success it records an operation
        /// history entry and shows a confirmation; on failure it shows the error and passes it to
        /// WatchComErrorLAN.
        /// </summary>
        private void テストメール送信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExTreeNode nodSelected = (ExTreeNode)treeNetwork.SelectedNode;
            if (nodSelected.ImageIndex == TerminalKind.RECEIVER)
            {
                ComMDTCPIP commdtcp = nodSelected.Receiver.GetTcpIpConnect();
                commdtcp.pRetryCount = m_data.PC.TcpRetry;
                commdtcp.pTimeOut = m_data.PC.TcpTimeOut;
                commdtcp.ID = nodSelected.Receiver.ID;
                #region "おくり"
                // If ComWait returns false the method leaves without touching the menus or calling
                // ComEnd.
                if (!ComWait(nodSelected.Receiver)) { return; }
                string strerror = string.Empty;
                try
                {
                    cmsReceiverMenu.Enabled = false;
                    cmsTransmitterMenu.Enabled = false;
                    strerror = commdtcp.TestMailWrite(nodSelected.Receiver);
                    if (strerror != string.Empty)
                    {
                        m_msg.MessageShowDefault1(this, "受信器テストメール送信要求に失敗しました\r\n" + strerror, "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        WatchComErrorLAN(nodSelected.Receiver, strerror);
                        return;
                    }
                    m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "受信器設定", nodSelected.Receiver.ID, nodSelected.Receiver.Name,
                        "受信器テストメール要求送信", m_data.User.Comment, string.Empty);
                    m_msg.MessageShowDefault1(this, "テストメール要求を送信しました。", "受信器テストメール", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged; the finally block still calls ComEnd and
                    // re-enables both menus.
                    m_debug.DebugLog(ex);
                    return;
                }
                finally
                {
                    ComEnd(nodSelected.Receiver);
                    cmsReceiverMenu.Enabled = true;
                    cmsTransmitterMenu.Enabled = true;
                }
                #endregion
            }
        }

        /// <summary>
        /// Passes the current spare node array to the tree manager, which fills the list view from
        /// it.
        /// </summary>
        private void UpdateList()
        {
            m_tree.ListViewAdd(m_nodNoneTransmitter);
        }

        /// <summary>
        /// Rebuilds the tree view with m_nodPC as its only root and expands it fully. BeginUpdate
        /// and EndUpdate suppress redrawing while the nodes are replaced.
        /// </summary>
        private void UpdateTree()
        {
            treeNetwork.BeginUpdate();
            treeNetwork.Nodes.Clear();
            treeNetwork.Nodes.Add(m_nodPC);
            treeNetwork.TopNode.ExpandAll();

            //Normalトレンドがおかしくならないための対応
            treeNetwork.SelectedNode = treeNetwork.Nodes[0];
            treeNetwork.EndUpdate();
            treeNetwork.Refresh();

            // Called after the nodes are back in the view, so the tree manager finishes its setup
            // on the rebuilt tree.
            m_tree.CompleteSetting();
        }

        /// <summary>
        /// Writes the tree's wireless routes for one receiver to that device, waits for the device
        /// to save them, rebuilds the receiver's transmitter array from the routes and reads the
        /// resulting state back. It returns the first error string, or an empty string once history
        /// has been written.
        /// </summary>
        private string SaveTreeLAN(ReceiverData receiver)
        {
            string ret = string.Empty;

            #region "無線経路保存"
            ExTreeNode nodReceiver = ReceiverNodeSearch(receiver);
            // Each array in the list is one route, and element 0 is the transmitter the route
            // belongs to, as the loop below shows.
            List<ExTreeNode[]> lstRootingTmp = m_data.GetPcRootNode(nodReceiver);
            int iallot = nodReceiver.Receiver.p_TotalStatus.TerminalCount;
            int iloop;

            // iloop is the larger of the route count and the receiver's current terminal count;
            // for example 3 routes and 5 allotted terminals give 5.
            if (lstRootingTmp.Count > iallot)
            {
                iloop = lstRootingTmp.Count;
            }
            else
            {
                iloop = iallot;
            }

            // Stays empty if the method returns before the array is replaced, because the removed
            // and added comparison below needs the previous transmitters.
            TransmitterData[] tarprev = new TransmitterData[0];
            ComMDTCPIP commdtcp = receiver.GetTcpIpConnect();
            commdtcp.pRetryCount = m_data.PC.TcpRetry;
            commdtcp.pTimeOut = m_data.PC.TcpTimeOut;
            commdtcp.ID = nodReceiver.Receiver.ID;
            
            string sbuf;
            bool[] findflg;
            // The try has only a finally, so the port is closed on every early return and on
            // exceptions, and exceptions reach the caller.
            try
            {
                ret = commdtcp.TcpPortOpen();
                if (ret != string.Empty)
                {
                    return ret;
                }
                ret = commdtcp.ReceiverIDCheck(receiver.ID);
                if (ret != string.Empty)
                {
                    return ret;
                }
                ret = commdtcp.ReceiverDataAllotmentRead(receiver);
                if (ret != string.Empty)
                {
                    return ret;
                }
                // The allotment is read before the routes are written, and the relay flags follow
                // the routes.
                ret = commdtcp.RootingAllWrite(iloop, lstRootingTmp);
                if (ret != string.Empty)
                {
                    return ret;
                }

                // tmp holds one transmitter per route, in route order, and becomes the receiver's
                // new array.
                TransmitterData[] tmp = new TransmitterData[lstRootingTmp.Count];
                for (int i = 0; i < lstRootingTmp.Count; i++)
                {
                    ExTreeNode[] node = lstRootingTmp[i];
                    tmp[i] = node[0].Transmitter;
                }

                ret = commdtcp.SendRelayWrite(tmp);
                if (ret != string.Empty)
                {
                    return ret;
                }

                #region "無線経路保存要求"
                ret = commdtcp.SendRouteSaveRun();
                if (ret != string.Empty)
                {
                    return ret;
                }

                // Polls the save status every 500 ms; the loop stops when SendRouteSaveRead clears
                // saveflg or about 180 seconds have passed.
                bool saveflg = true;
                DateTime starttime = System.DateTime.Now;
                int syori_time = 180;
                starttime.AddSeconds(syori_time);
                while (saveflg)
                {
                    ret = commdtcp.SendRouteSaveRead(ref saveflg);
                    if (ret != string.Empty)
                    {
                        return ret;
                    }

                    // remaintime is the start time plus 180 seconds minus now, so 180 minus it is
                    // the elapsed time; after 181 seconds the value is 181, which is greater than
                    // 180, and the loop stops.
                    TimeSpan remaintime = starttime.AddSeconds(syori_time) - System.DateTime.Now;
                    if (Convert.ToInt32(syori_time - remaintime.TotalSeconds) > syori_time)
                    {
                        break;
                    }

                    // DoEvents keeps the window processing messages while this method waits on the
                    // UI thread.
                    System.Windows.Forms.Application.DoEvents();

                    Thread.Sleep(500);
                }

                #endregion "無線経路保存要求"

                #region "受信器割当のパラメータを取得"
                //受信器IDに登録されていない=新規追加の場合、パラメータはTrueとする。
                for (int i = 0; i < tmp.Length; i++)
                {
                    bool isRnd = true;
                    for (int j = 0; j < receiver.Transmitter.Length; j++)
                    {
                        if (tmp[i].ID == receiver.Transmitter[j].ID)
                        {
                            // An existing transmitter keeps its point, monitor and mail flags,
                            // matched by ID against the array before replacement.
                            tmp[i].Point1 = receiver.Transmitter[j].Point1;
                            tmp[i].Point2 = receiver.Transmitter[j].Point2;
                            tmp[i].IsMonitor = receiver.Transmitter[j].IsMonitor;
                            tmp[i].IsMail1 = receiver.Transmitter[j].IsMail1;
                            tmp[i].IsMail2 = receiver.Transmitter[j].IsMail2;
                            tmp[i].IsMail3 = receiver.Transmitter[j].IsMail3;
                            tmp[i].IsMail4 = receiver.Transmitter[j].IsMail4;
                            tmp[i].IsMail5 = receiver.Transmitter[j].IsMail5;
                            isRnd = false;
                            break;
                        }
                    }
                    if (isRnd)
                    {
                        tmp[i].Point1 = true;
                        tmp[i].Point2 = true;
                        tmp[i].IsMail1 = true;
                        tmp[i].IsMail2 = true;
                        tmp[i].IsMail3 = true;
                        tmp[i].IsMail4 = true;
                        tmp[i].IsMail5 = true;
                        tmp[i].IsMonitor = true;
                    }
                    // Every transmitter starts with fresh info, monitor, warning and status
                    // objects, including those that kept their flags.
                    tmp[i].Info = new TransmitterInfo();
                    tmp[i].Monitor = new BufferData.MonitorData();
                    tmp[i].Warning = new BufferData.WarningData();
                    tmp[i].Status = new Status();
                }

                // The old array is cloned before replacement so the removed and added comparison
                // can use it after the port closes.
                tarprev = (TransmitterData[])receiver.Transmitter.Clone();
                receiver.Transmitter = tmp;
                #endregion

                // From here on receiver.Transmitter is the new array, so a failure in a later step
                // still leaves the rebuilt array in place.
                m_tree.CompleteSetting();        //各位置共通のグループ設定完了＆送信器状態設定完了

                GlobalTerminalsDataUpdate(receiver);

                // The name and group arrays are rebuilt in parallel with the new transmitter
                // array, so index i refers to the same transmitter in all three.
                receiver.TransmitterName = new string[receiver.Transmitter.Length];
                receiver.GroupNo = new int[receiver.Transmitter.Length];
                for (int i = 0; i < receiver.Transmitter.Length; i++)
                {
                    receiver.TransmitterName[i] = receiver.Transmitter[i].Name;
                    receiver.GroupNo[i] = receiver.Transmitter[i].GroupNo;
                }
                // A fresh status object receives the event dates, and its start flags are set
                // before all terminal states are read.
                receiver.p_TotalStatus = new Status();
                ret = commdtcp.ReceiverDataAllomentWrite(receiver);
                if (ret != string.Empty)
                {
                    return ret;
                }
                ret = commdtcp.EventDateRead(receiver.p_TotalStatus);
                if (ret != string.Empty)
                {
                    return ret;
                }

                receiver.p_TotalStatus.IsLogCollectStart = true;
                receiver.p_TotalStatus.IsSettingReadStart = true;
                receiver.p_TotalStatus.IsSettingWriteStart = true;
                receiver.p_TotalStatus.IsMonitorStart = true;
                receiver.p_TotalStatus.IsWarningUpdate = true; 
                ret = commdtcp.TerminalAllStatus(receiver);
                if (ret != string.Empty)
                {
                    return ret;
                }
                ret = commdtcp.ReceiverErrorRead(receiver);
                if (ret != string.Empty)
                {
                    return ret;
                }

                nodReceiver.ExpandAll();
                treeNetwork.Select();
            }
            finally
            {
                commdtcp.TcpPortClose();
            }

            // Compares IDs before and after the save: old IDs missing from the new array are
            // logged as removed, and new entries never matched are logged as added. For example,
            // {A,B} before and {B,C} after logs A as removed and C as added.
            TransmitterData[] tbraft = (TransmitterData[])receiver.Transmitter.Clone();
            sbuf = string.Empty;
            findflg = new bool[tbraft.Length];
            for (int i = 0; i < findflg.Length; i++)
            {
                findflg[i] = false;
            }
            for (int i = 0; i < tarprev.Length; i++)
            {
                bool loopflg = false;
                for (int j = 0; j < tbraft.Length; j++)
                {
                    if (tarprev[i].ID == tbraft[j].ID)
                    {
                        loopflg = true;
                        findflg[j] = true;
                        break;
                    }
                }
                if (!loopflg)
                {
                    sbuf += "送信器ID：" + tarprev[i].ID.ToString("X").PadRight(8) + "　送信器名称：" + tarprev[i].Name + Environment.NewLine;
                }
            }
            // The event time is updated and the completion entry is written on every successful
            // save, even when no transmitter was added or removed.
            using (LogDataDb dbthread = new LogDataDb())
            {
                dbthread.UpdateEventTime(receiver);
                if (sbuf != string.Empty)
                {
                    dbthread.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "無線経路ツリーの変更", receiver.ID, receiver.Name, "無線経路ツリーから送信器を削除", string.Empty, "[削除した送信器]\r\n" + sbuf);
                }
                sbuf = string.Empty;
                for (int i = 0; i < findflg.Length; i++)
                {
                    if (!findflg[i])
                    {
                        sbuf += "送信器ID：" + tbraft[i].ID.ToString("X").PadRight(8) + "　送信器名称：" + tbraft[i].Name + Environment.NewLine;
                    }
                }
                if (sbuf != string.Empty)
                {
                    dbthread.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "無線経路ツリーの変更", receiver.ID, receiver.Name, "無線経路ツリーに送信器を追加", string.Empty, "[追加した送信器]\r\n" + sbuf);
                }
                dbthread.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "無線経路ツリーの変更", receiver.ID, receiver.Name, "無線経路の保存完了", string.Empty, string.Empty);
            }
            #endregion
            return string.Empty;
        }

        /// <summary>
        /// Saves the spare list to the database in list order. It also rebuilds
        /// m_nodNoneTransmitter from the list items and gives each transmitter fresh info.
        /// </summary>
        private void SaveUnRegTransmitterLAN()
        {
            dsLogData.予備送信器DataTable tbUnregtrn = new dsLogData.予備送信器DataTable();
            TransmitterData[] tarunreg = new TransmitterData[lstRooting.Items.Count];
            m_nodNoneTransmitter = new ExTreeNode[lstRooting.Items.Count];
            try
            {
                for (short i = 0; i < lstRooting.Items.Count; i++)
                {
                    ExListViewItem item = (ExListViewItem)lstRooting.Items[i];
                    TransmitterData trn = item.Terminal.Transmitter;
                    // The same image index is given to every spare item as it is saved.
                    item.ImageIndex = 2;
                    item.StateImageIndex = 2;
                    tarunreg[i] = item.Terminal.Transmitter;

                    m_nodNoneTransmitter[i] = item.Terminal;
                    m_nodNoneTransmitter[i].Transmitter.Info = new TransmitterInfo();

                    dsLogData.予備送信器Row[] rows = (dsLogData.予備送信器Row[])tbUnregtrn.Select("送信器ID = '" + trn.ID + "'");
                    dsLogData.予備送信器Row row = null;

                    // The row number is the 1-based list position, so the order can be restored by
                    // sorting on No, as CreateNoneTransmitterListLAN does.
                    row = tbUnregtrn.New予備送信器Row();
                    row.No = i + 1;
                    row.送信器ID = trn.ID;
                    tbUnregtrn.Add予備送信器Row(row);
                }
                // All stored spare transmitters are deleted before the new table is written, so
                // the database ends up matching the list exactly.
                using (LogDataDb dbthread = new LogDataDb())
                {
                    dbthread.DeleteUnRegTransmitter();
                    dbthread.UpdateUnRegTransmitterData(tbUnregtrn);
                }
            }
            catch (Exception ex)
            {
                // An exception is only logged, so it can leave the node array partly filled and
                // the database unchanged.
                m_debug.DebugLog("予備送信器追加", ex);
            }
        }

        /// <summary>
        /// Restores every receiver's tree to its stored route settings, then refreshes the list
        /// view and the read data. The form and list selection stay disabled until the undo is
        /// done.
        /// </summary>
        private void ReturnTree()
        {
            this.Enabled = false;
            m_isListEnable = false;
            ReceiverData[] Receiver = m_data.Receiver;
            for (int i = 0; i < Receiver.Length; i++)
            {
                ExTreeNode nodReceiver = ReceiverNodeSearch(Receiver[i]);
                UndoReceiverTree(nodReceiver);
            }
            UpdateItiran(false);
            UpdateDataRead(false);
            Status2Clear();
            m_isListEnable = true;
            this.Enabled = true;
        }

        /// <summary>
        /// Restores one receiver's tree; unlike ReturnTree it does not refresh the list view or the
        /// read data.
        /// </summary>
        private void ReturnTreeLAN(ExTreeNode nodreceiver)
        {
            this.Enabled = false;
            m_isListEnable = false;
            UndoReceiverTree(nodreceiver);
            Status2Clear();
            m_isListEnable = true;
            this.Enabled = true;
        }

        /// <summary>
        /// Undoes one receiver's tree through the tree manager and takes the PC node back from the
        /// manager, which may have rebuilt it.
        /// </summary>
        private void UndoReceiverTree(ExTreeNode nodreceiver)
        {
            m_tree.UndoReceiverSetting(nodreceiver);
            m_tree.CompleteSetting();
            // BeginInvoke runs ExpandAll later from the message loop, after the setup above has
            // finished.
            treeNetwork.BeginInvoke(new MethodInvoker(() => { nodreceiver.ExpandAll(); }));
            m_nodPC = m_tree.p_PCNode;
            // Clearing IsRootChange marks the receiver as having no unsaved route change.
            nodreceiver.Receiver.IsRootChange = false;
        }

        private void tree_ChangeRooting(object sender, ReceiverEventArgs e)
        {
            statuslabel2.Text = "無線経路変更中";
        }

        /// <summary>
        /// Builds the startup tree and spare list while the shared lock is held, then checks
        /// transmitter data, log-loss warnings, the list view and automatic log collection.
        /// </summary>
        private void RootingTreeInitLAN(frmStartWait _frmStartWait)
        {
            MenuListAdd();
            CreatePCNode();
            // The lock is always released in the finally block; if either build step fails, the
            // method returns and none of the later checks run.
            ThreadingMonitorEnter();
            try
            {
                if (!CreateNoneTransmitterListLAN())
                {
                    return;
                }
                if (!CreateTreeNodeLAN(_frmStartWait))
                {
                    return;
                }
            }
            finally
            {
                ThreadingMonitorExit();
            }

            TransmitterData[] tartrn = m_data.Transmitter;
            LogDataDb dbthread = new LogDataDb();
            dbthread.Data = m_data;
            dbthread.CheckTransmitterData(tartrn);
            LogDataLossWarningAll(tartrn, m_data.PC);
            dbthread.DeleteItiranData();
            UpdateItiran(false);
            UpdateDataRead(false);
            LogDataLossRelease(m_data.Receiver);
            m_logdatacollection.LogAutoCollectionRestart(m_data.PC, ref m_islogDataAuto, ref m_islogOneCollect);
            FlushWarning(true);
        }

        /// <summary>
        /// Rebuilds both add menus from scratch so that each has one item per spare-list entry,
        /// with the entry's text and name. AddListMenu_Click finds the entry by that name.
        /// </summary>
        private void MenuListAdd()
        {
            追加ToolStripMenuItem.DropDownItems.Clear();
            追加toolStripMenuItem1.DropDownItems.Clear();
            for (int i = 0; i < lstRooting.Items.Count; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = lstRooting.Items[i].Text;
                item.Name = lstRooting.Items[i].Name;
                item.Click += new EventHandler(AddListMenu_Click);
                追加ToolStripMenuItem.DropDownItems.Add(item);
                ToolStripMenuItem item1 = new ToolStripMenuItem();
                item1.Text = lstRooting.Items[i].Text;
                item1.Name = lstRooting.Items[i].Name;
                item1.Click += new EventHandler(AddListMenu_Click);
                追加toolStripMenuItem1.DropDownItems.Add(item1);
            }
        }

        /// <summary>
        /// Moves the spare item whose name matches the clicked menu item into the tree under the
        /// selected node, removes it from the list and rebuilds the menus. Only the first matching
        /// name is used.
        /// </summary>
        private void AddListMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mitem = (ToolStripMenuItem)sender;
            for (int i = 0; i < lstRooting.Items.Count; i++)
            {
                if (lstRooting.Items[i].Name == mitem.Name)
                {
                    m_tree.ListToNodeAdd(treeNetwork, (ExListViewItem)lstRooting.Items[i], (ExTreeNode)treeNetwork.SelectedNode);
                    lstRooting.Items[i].Remove();
                    MenuListAdd();
                    break;
                }
            }
        }

        /// <summary>
        /// Creates a new PC root node that holds the PC settings and marks it with the PC image
        /// index; each call replaces m_nodPC.
        /// </summary>
        private void CreatePCNode()
        {
            m_nodPC = new ExTreeNode();
            m_nodPC.Name = "PC";
            m_nodPC.Tag = "PC";
            m_nodPC.Text = "0123456789012345678901234567";
            m_nodPC.ImageIndex = TerminalKind.PC;
            m_nodPC.SelectedImageIndex = TerminalKind.PC;
            m_nodPC.PC = m_data.PC;
        }

        /// <summary>
        /// Builds a spare transmitter node for each stored spare row, sorted by No, and takes the
        /// name and group from the transmitter table. An ID with no match gets an empty name and
        /// group 1; the method always returns true.
        /// </summary>
        private bool CreateNoneTransmitterListLAN()
        {
            dsLogData.予備送信器Row[] rows = (dsLogData.予備送信器Row[])m_data.PC.TbUnRegtrn.Select("", "No");
            m_nodNoneTransmitter = new ExTreeNode[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                int ans = rows[i].送信器ID;
                m_nodNoneTransmitter[i] = new ExTreeNode();
                m_nodNoneTransmitter[i].Transmitter.Terminal = true;
                m_nodNoneTransmitter[i].Text = "0123456789012345678901234567";
                string name = string.Empty;
                int groupNo = 1;
                DataRow[] rowstrn = m_data.PC.TbTrn.Select("送信器ID = '" + ans + "'");
                if (rowstrn.Length > 0)
                {
                    name = rowstrn[0]["送信器名称"].ToString();
                    groupNo = Convert.ToInt32(rowstrn[0]["グループ番号"].ToString());
                }
                m_nodNoneTransmitter[i].Transmitter.GroupNo = groupNo;
                m_nodNoneTransmitter[i].Transmitter.Name = name.ToString();
                // The tag is the hexadecimal ID, a line break and the name; for example ID
                // 0x12AB34 gives "12AB34", a newline, then the name.
                m_nodNoneTransmitter[i].Tag = ans.ToString("X") + "\n" + name.ToString();
                // Type is bits 16 to 23 of the ID, so ID 0x12AB34 gives Type 0x12.
                m_nodNoneTransmitter[i].Transmitter.Type = Convert.ToByte((ans >> 16) & 0xFF);
                m_nodNoneTransmitter[i].Transmitter.ID = ans;
                m_nodNoneTransmitter[i].SelectedImageIndex = TerminalKind.TRANSMITTER;
                m_nodNoneTransmitter[i].ImageIndex = TerminalKind.TRANSMITTER;
            }

            return true;
        }

        /// <summary>
        /// Builds a receiver node for each registered receiver row. It connects when an IP or MAC
        /// address is stored, then passes the PC node, the spare nodes and a clone of the data to
        /// the tree manager. Any exception makes it return false.
        /// </summary>
        private bool CreateTreeNodeLAN(frmStartWait _frmStartWait)
        {
            CreatePCNode();
            dsLogData.受信器登録情報Row[] receiverrows = (dsLogData.受信器登録情報Row[])m_data.PC.TbRcvReg.Select();
            ComMDTCPIP commdtcp;
            string ret = string.Empty;
            try
            {
                for (int i = 0; i < receiverrows.Length; i++)
                {
                    ExTreeNode nodReceiver = new ExTreeNode();
                    ReceiverData ReceiverData = new ReceiverData();
                    string ip = string.Empty;
                    string mac = string.Empty;
                    int port = receiverrows[i].ポート;
                    short errordata = 0;
                    // Missing IP, MAC and device error columns default to an empty string or zero
                    // instead of reading DBNull.
                    if (receiverrows[i]["IPアドレス"] != DBNull.Value)
                    {
                        ip = receiverrows[i].IPアドレス;
                    }
                    if (receiverrows[i]["MACアドレス"] != DBNull.Value)
                    {
                        mac = receiverrows[i].MACアドレス;
                    }
                    if (receiverrows[i]["機器異常"] != DBNull.Value)
                    {
                        errordata = receiverrows[i].機器異常;
                    }
                    ReceiverData.IP = ip;
                    ReceiverData.MAC = mac;
                    ReceiverData.TCPPort = port;
                    ReceiverData.ReceiverNo = receiverrows[i].No;
                    ReceiverData.ErrorData = errordata;
                    nodReceiver.Receiver = ReceiverData;
                    if (ip != string.Empty || mac != string.Empty)
                    {
                        // The connection is created from the IP and port; with only a MAC address
                        // stored, the IP passed here is empty.
                        commdtcp = new ComMDTCPIP(ip, port);
                        commdtcp.pRetryCount = m_data.PC.TcpRetry;
                        commdtcp.pTimeOut = m_data.PC.TcpTimeOut;
                        commdtcp.ID = receiverrows[i].受信器ID;
                        _frmStartWait.p_Message = "受信器：" + receiverrows[i].受信器ID.ToString("X") + " 接続中";
                        ret = TreeAddReceiver(commdtcp, nodReceiver, ReceiverData, receiverrows[i].受信器ID);
                        if (ret != string.Empty)
                        {
                            // Error strings containing these device or ID-check markers are
                            // reported directly; any other error marks the receiver as failed and
                            // may lead to a reconnection attempt.
                            if (ret.IndexOf("エラーコード") >= 0 ||
                                ret.IndexOf("受信器IDが") >= 0)
                            {
                                WatchComErrorLAN(ReceiverData, ret);
                            }
                            else
                            {
                                ReceiverData.IsComFail = true;
                                if (m_data.PC.IsBloadCast)
                                {
                                    // In broadcast mode m_data.Receiver is replaced by a
                                    // one-element array holding this receiver before reconnecting;
                                    // only a failed reconnection is reported.
                                    m_data.Receiver = new ReceiverData[1];
                                    m_data.Receiver[0] = ReceiverData;
                                    if (!WatchReceiverReconnection(ReceiverData, nodReceiver, false))
                                    {
                                        WatchComErrorLAN(ReceiverData, ret);
                                    }
                                }
                                else
                                {
                                    WatchComErrorLAN(ReceiverData, ret);
                                }
                            }
                        }
                        else
                        {
                            // Receiver parameters are only set after the receiver was added
                            // without an error.
                            ret = ReceiverParamSetting(commdtcp, ReceiverData);
                            if (ret != string.Empty)
                            {
                                WatchComErrorLAN(ReceiverData, ret);
                            }
                        }
                    }
                    else
                    {
                        // A receiver with neither IP nor MAC is added as a node without any
                        // communication.
                        AddReceiverNode(nodReceiver, receiverrows[i].受信器ID);
                    }
                }
                GlobalDataUpdate();

                m_tree.p_PCNode = m_nodPC;
                m_tree.p_nodNoneTransmitter = m_nodNoneTransmitter;
                // The tree manager receives a clone of the data, so its edits stay apart from
                // m_data until they are saved.
                m_tree.p_data = m_data.Clone();
                m_tree.RootingTreeView();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Forwards to the five-argument overload with the last argument fixed to true.
        /// </summary>
        public string TreeAddReceiver(ComMDTCPIP commdtcp, ExTreeNode nodReceiver, ReceiverData receiver, int id)
        {
            return TreeAddReceiver(commdtcp, nodReceiver, receiver, id, true);
        }
    }
}

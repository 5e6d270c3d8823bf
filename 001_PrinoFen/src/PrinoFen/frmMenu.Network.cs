/*
 * Polls every LAN receiver on a timer and keeps the network tree and the shared receiver and
 * transmitter arrays in step with what the receivers report. WatchStatus picks each receiver whose
 * counter has reached the polling threshold, opens a TCP session and hands it to
 * WatchStatusReceiver. That method runs a fixed chain of reads and writes, and the first non-empty
 * string it gets ends the chain and goes back as the error. Before and after each poll it compares
 * status timestamps to raise start flags, which later steps such as WatchMonitorDataLAN act on.
 * When a receiver reports more or fewer terminals than the tree holds, TreeRegProcessLAN adds
 * route nodes or reconnects, and tree changes are marshalled to the UI thread with Invoke or
 * BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PrinoFen;
using PrinoFen.ctl;
using System.Threading;
using System.Collections;
using System.Data;
using PrinoFen.ds;
using PrinoFen.Properties;
using PrinoFen.design;

namespace PrinoFen
{
    public partial class frmMenu
    {
        /// <summary>
        /// 一致する受信機ノードを取得
        /// </summary>
        /// <param name="receiver"></param>
        /// <returns></returns>
        public ExTreeNode ReceiverNodeSearch(ReceiverData receiver)
        {
            // When nothing matches, the caller gets a new, unattached node rather than null, so
            // callers must tell a real match from this empty node themselves.
            ExTreeNode nodget = new ExTreeNode();

            if (treeNetwork.Nodes.Count > 0)
            {
                // Only the children of the first root node are searched, and each is treated as a
                // receiver node. The first one whose ReceiverNo matches wins.
                for (int i = 0; i < treeNetwork.Nodes[0].Nodes.Count; i++)
                {
                    ExTreeNode nodrecever = (ExTreeNode)treeNetwork.Nodes[0].Nodes[i];


                    if (nodrecever.Receiver.ReceiverNo == receiver.ReceiverNo)
                    {
                        nodget = nodrecever;
                        break;
                    }
                }
            }

            return nodget;
        }

        /// <summary>
        /// 一致する送信器ノードを取得
        /// </summary>
        /// <param name="_transmitter"></param>
        /// <returns></returns>
        public ExTreeNode TransmitterNodeSearch(TransmitterData _transmitter)
        {
            // As in ReceiverNodeSearch, a new empty node is returned when no transmitter matches.
            ExTreeNode nodget = new ExTreeNode();

            try
            {
                if (treeNetwork.Nodes.Count > 0)
                {
                    for (int i = 0; i < treeNetwork.Nodes[0].Nodes.Count; i++)
                    {
                        ExTreeNode nodrecever = (ExTreeNode)treeNetwork.Nodes[0].Nodes[i];
                        int receiver_no = nodrecever.Receiver.ReceiverNo;

                        if (receiver_no == _transmitter.ReceiverNo)
                        {
                            ArrayList nodtransfers = new ArrayList();
                            // While the receiver's tree is being rebuilt (IsRootChange),
                            // transmitters are looked up in the backup copy. It is indexed by
                            // ReceiverNo - 1, so receiver 2 uses slot 1. This relies on ReceiverNo
                            // being 1-based and dense, which GlobalDataUpdate sets up.
                            if (nodrecever.Receiver.IsRootChange)
                            {
                                nodtransfers = m_data.GetAllNodes(m_tree.p_nodReceiverBackUp[receiver_no - 1].Nodes);
                            }
                            else
                            {
                                nodtransfers = m_data.GetAllNodes(nodrecever.Nodes);
                            }

                            // Candidates are checked in the order GetAllNodes returned them, and
                            // the first ID match is taken.
                            for (int j = 0; j < nodtransfers.Count; j++)
                            {
                                ExTreeNode nodtransfer = (ExTreeNode)nodtransfers[j];
                                //送信器IDが一致した時に送信器ノードを返す
                                if (nodtransfer.Transmitter.ID == _transmitter.ID)
                                {
                                    nodget = nodtransfer;
                                    // The break leaves only the inner loop. The outer loop keeps
                                    // checking receivers, so if two receivers shared a ReceiverNo,
                                    // a later match would replace this one.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception is logged, and the method still returns whatever nodget held by
                // then: the empty node, or a match found before the failure.
                m_debug.DebugLog(exp);
            }
            return nodget;
        }

        /// <summary>
        /// 接続時の道順からルーティング情報を射影して表示する
        /// </summary>
        /// <param name="terminal"></param>
        public void UpdateTransmitterInfoOne(ExTreeNode terminal, List<TransmitterInfo[]> infos)
        {
            try
            {
                // Only the first route from GetTerminalRootNode and the first info array are used.
                // Route node i receives a clone of info i, so the info array must be at least as
                // long as the route. Otherwise the index error is caught below, and the entries
                // assigned before it stay assigned.
                ExTreeNode[][] nodroots = m_data.GetTerminalRootNode(terminal);

                TransmitterInfo[] info_ary = infos[0];
                for (int i = 0; i < nodroots[0].Length; i++)
                {
                    nodroots[0][i].Transmitter.Info = info_ary[i].Clone();
                }
            }
            catch (Exception exp)
            {
                m_debug.DebugLog("UpdateTransmitterInfoOne", exp);
            }
            // The refresh is posted to the UI thread without waiting and runs even when the update
            // above failed.
            this.BeginInvoke((MethodInvoker)treeNetwork.Refresh);
        }

        /// <summary>
        /// グローバル情報の更新
        /// </summary>
        public void GlobalDataUpdate()
        {
            // PC, User, Security and Group are cloned before m_data.Dispose() and put back
            // afterwards. These four survive the reset, while the receiver and transmitter arrays
            // are rebuilt from the tree below.
            PCData pcdat = m_data.PC.Clone();
            UserData userdat = m_data.User.Clone();
            Security secudat = m_data.Security.Clone();
            GroupData[] grodats = (GroupData[])m_data.Group.Clone();

            m_data.Dispose();

            m_data.PC = pcdat;
            m_data.User = userdat;
            m_data.Security = secudat;
            m_data.Group = grodats;

            // Receivers are rebuilt from the nodes under m_nodPC, in tree order.
            ExTreeNode[] nodreceivers = m_data.AllReceiver(m_nodPC.Nodes);
            m_data.Receiver = new ReceiverData[nodreceivers.Length];

            for (int i = 0; i < nodreceivers.Length; i++)
            {
                m_data.Receiver[i] = nodreceivers[i].Receiver;
            }

            m_data.Transmitter = new TransmitterData[0];

            // With no receiver nodes, m_data.Transmitter stays the empty array set just above.
            if (m_nodPC.Nodes.Count > 0)
            {
                ArrayList transmitters = new ArrayList();
                for (int i = 0; i < m_data.Receiver.Length; i++)
                {
                    // ReceiverNo is renumbered from the node position, so the third receiver node
                    // gets 3. The ReceiverNo - 1 indexing in GlobalTerminalsDataUpdate and
                    // TransmitterNodeSearch depends on this numbering.
                    m_data.Receiver[i].ReceiverNo = i + 1;
                    m_data.Receiver[i].Transmitter = new TransmitterData[0];
                    // Receiver i's terminals are read from m_nodPC.Nodes[i], which assumes
                    // AllReceiver returned receivers in the same order as those child nodes.
                    m_data.Receiver[i].Transmitter = m_data.AllTerminal((ExTreeNode)m_nodPC.Nodes[i], 1);
                    transmitters.AddRange(m_data.Receiver[i].Transmitter);
                }
                // The flat transmitter array is every receiver's array joined in receiver order,
                // e.g. receivers holding 2 and 3 terminals give 5 entries.
                m_data.Transmitter = (TransmitterData[])transmitters.ToArray(typeof(TransmitterData));
            }
        }

        /// <summary>
        /// ポーリング時の情報更新
        /// </summary>
        /// <param name="receiver"></param>
        public void GlobalTerminalsDataUpdate(ReceiverData receiver)
        {
            try
            {
                // The receiver's node is found by ReceiverNo - 1, so this only works after
                // GlobalDataUpdate has numbered the receivers. On an index or cast error the
                // exception is logged and m_data.Transmitter is left as it was.
                receiver.Transmitter = m_data.AllTerminal((ExTreeNode)m_nodPC.Nodes[receiver.ReceiverNo - 1], 1);

                ArrayList transmitters = new ArrayList();
                // The flat array is rebuilt from all receivers, not just this one, so its order
                // matches GlobalDataUpdate.
                for (int i = 0; i < m_data.Receiver.Length; i++)
                {
                    transmitters.AddRange(m_data.Receiver[i].Transmitter);
                }
                m_data.Transmitter = (TransmitterData[])transmitters.ToArray(typeof(TransmitterData));
            }
            catch (System.Exception exp)
            {
                m_debug.DebugLog("GlobalTerminalsDataUpdate", exp);
            }
        }

        /// <summary>
        /// 時刻補正
        /// </summary>
        private string ClockAdjustLAN(ComMDTCPIP commdtcp, PCData pc, ReceiverData receiver)
        {
            // An empty string means success, and any other text is an error message for the
            // caller. With ClockSync off, nothing is sent and success is returned.
            string ret = string.Empty;

            if (pc.ClockSync)
            {
                ComData tcom = new ComData();
                tcom.DbThread = m_dbthread;
                try
                {
                    // The clock settings are read before the IsSntp check below, and a read
                    // failure stops the adjustment.
                    ret = commdtcp.ClockSettingRead(receiver);
                    if (ret != string.Empty) return ret;

                    // The PC clock is written only to receivers not using SNTP. After a successful
                    // write, receiver.Clock and pc.BaseTime both take the local time at that
                    // moment.
                    if (!receiver.IsSntp)
                    {
                        ret = tcom.ComClockLAN(commdtcp, true, receiver);
                        if (ret != string.Empty) return ret;

                        receiver.Clock = DateTime.Now;
                        pc.BaseTime = receiver.Clock;
                    }
                }
                catch (Exception exp)
                {
                    // After an exception, ret is returned as it stood, which may be empty, so the
                    // caller can see success.
                    m_debug.DebugLog(exp);
                }
            }
            return ret;
        }

        /// <summary>
        /// ポーリングからの受信機の端末すべての監視
        /// </summary>
        private void WatchStatus()
        {
            // m_counter.Count[i] must reach this value before receiver i is polled, e.g.
            // PolingTime 6 gives a threshold of 60.
            int time = m_data.PC.PolingTime * 10;

            // While a delete is in progress, the whole pass is skipped.
            if (m_counter.isDelete) return;

            string ret = String.Empty;

            // m_counter.Count is indexed by the same i as m_data.Receiver, so the two must have
            // matching lengths and order.
            for (int i = 0; i < m_data.Receiver.Length; i++)
            {
                ReceiverData recv = m_data.Receiver[i];
                DateTime now = DateTime.Now;

                //監視中でない場合
                if (!m_counter.isWatch
                    && !recv.IsWatch   //受信機指定監視中では無い場合。
                    && m_counter.Count[i] >= time
                    && !recv.IsComFail
                    )
                {
                    // The counter is reset before polling, so the next interval starts from now
                    // whatever the outcome.
                    m_counter.Count[i] = 0;

                    // ComWait and ThreadingMonitorEnter are paired with ComEnd and
                    // ThreadingMonitorExit in the finally block, so they are released even after
                    // an exception or the break below.
                    ComWait(recv);

                    base.ThreadingMonitorEnter();
                    recv.IsWatch = true;

                    try
                    {
                        ComMDTCPIP commdtcp = recv.GetTcpIpConnect();
                        commdtcp.ID = recv.ID;
                        commdtcp.pRetryCount = m_data.PC.TcpRetry;
                        commdtcp.pTimeOut = m_data.PC.TcpTimeOut;

                        //15分に1回の時刻情報書き込みフラグの設定
                        if (now.Minute % 15 == 0)
                        {
                            //書き込みスタート
                            if (recv.IsClockWriteOne)
                            {
                                // At minutes 0, 15, 30 and 45, an armed IsClockWriteOne turns on
                                // IsClockWriteStart. WatchStatusReceiver clears both after
                                // writing, and on any other minute the pair is re-armed. So polls
                                // at 10:15:00 and 10:15:40 write the clock only once.
                                recv.IsClockWriteStart = true;
                            }
                        }
                        else
                        {
                            //書き込み後は次回の書き込みを準備する
                            if (!recv.IsClockWriteStart && !recv.IsClockWriteOne)
                            {
                                recv.IsClockWriteStart = false;
                                recv.IsClockWriteOne = true;
                            }
                        }

                        // Connected receivers get the full poll. Unconnected ones only get a
                        // connection check.
                        if (recv.IsConn)
                        {
                            ret = WatchStatusReceiver(commdtcp, recv);
                            // エラーコードの時は後でリトライ
                            if (ret != string.Empty)
                            {
                                // A message containing "エラーコード" is reported through
                                // WatchComErrorLAN at once, followed by a 3 s pause. Any other
                                // failure sets IsComFail, so the recovery block below runs in this
                                // same iteration.
                                if (ret.IndexOf("エラーコード") >= 0)
                                {
                                    WatchComErrorLAN(recv, ret);
                                    System.Threading.Thread.Sleep(3000);
                                    m_counter.Count[i] = 0;
                                }
                                else
                                {
                                    recv.ErrMsg = ret;
                                    recv.IsComFail = true;
                                }
                            }
                            else
                            {
                                // A clean poll resets the retry count used by the recovery block.
                                recv.ErrRetryCount = 0;
                            }
                        }
                        else
                        {
                            // 削除の場合は抜ける
                            if (recv.IsDelete)
                            {
                                // For a deleted receiver, the port is closed and the break ends
                                // the pass for all remaining receivers. The finally block still
                                // runs.
                                commdtcp.TcpPortClose();
                                m_counter.Count[i] = 0;
                                break;
                            }

                            //再送信はブロードキャストでリトライを防ぐ
                            ret = ComReceiverConnCheck(commdtcp, recv);
                            if (ret != string.Empty)
                            {
                                // An error mail goes out only when RecieverErrMail is above 0,
                                // IsErrComMail is set, and more than that many minutes have passed
                                // since dtErrTime. For example, with 30 and a last mail at 10:00,
                                // the next can go after 10:30. This code then clears IsErrComMail
                                // and does not set it again.
                                if (m_data.PC.RecieverErrMail > 0 && recv.IsErrComMail)
                                {
                                    if ((DateTime.Now - recv.dtErrTime).TotalMinutes > m_data.PC.RecieverErrMail)
                                    {
                                        recv.dtErrTime = DateTime.Now;
                                        recv.IsErrComMail = false;
                                        m_alarmoutput.SendReceiverComError(m_data.PC, recv, this, m_frm.Warning);
                                    }
                                }
                            }
                        }

                        // Warnings are flushed after either branch, then the port is closed and
                        // the counter reset. There is a 300 ms pause before the next receiver.
                        FlushWarning(false);

                        commdtcp.TcpPortClose();

                        m_counter.Count[i] = 0;
                        System.Threading.Thread.Sleep(300);
                    }
                    catch (Exception exp)
                    {
                        m_debug.DebugLog(exp);
                    }
                    finally
                    {
                        ComEnd(recv);
                        base.ThreadingMonitorExit();
                    }
                }

                // 監視時に失敗した時の対策
                if (recv.IsComFail && !recv.IsBloadCast)
                {
                    // Recovery runs for any receiver marked IsComFail, whether or not it was
                    // polled in this iteration. IsBloadCast is held true only while recovery runs
                    // and is cleared at the end.
                    recv.IsBloadCast = true;

                    // ブロードキャストで再接続
                    if (m_data.PC.IsBloadCast)
                    {
                        m_debug.LogWrite("ポーリング", "ブロードキャスト再接続");

                        ExTreeNode nodrecever = this.ReceiverNodeSearch(recv);

                        // A failed broadcast reconnection increments ErrRetryCount. The third
                        // failure reports ErrMsg through WatchComErrorLAN and resets the count, so
                        // counts run 1, 2, 3 (report), 0.
                        if (!WatchReceiverReconnection(recv, nodrecever, recv.IsConn))
                        {
                            recv.ErrRetryCount++;
                            if (recv.ErrRetryCount >= 3)
                            {
                                recv.ErrRetryCount = 0;
                                WatchComErrorLAN(recv, recv.ErrMsg);
                            }
                        }
                    }
                    else
                    {
                        // Without broadcast reconnection, the same three-strike counting applies
                        // with no reconnect attempt.
                        recv.ErrRetryCount++;
                        if (recv.ErrRetryCount >= 3)
                        {
                            recv.ErrRetryCount = 0;
                            WatchComErrorLAN(recv, recv.ErrMsg);
                        }
                    }
                    recv.IsBloadCast = false;
                    // IsComFail is cleared either way, so the receiver is polled again on its next
                    // interval rather than staying in recovery.
                    recv.IsComFail = false;//再送信成功失敗しても失敗のままでは時間の無駄
                    m_counter.Count[i] = 0;
                }
            }
        }

        /// <summary>
        /// ネットワークからのポーリング
        /// </summary>
        /// <param name="comtcpip"></param>
        /// <param name="receiver"></param>
        private string WatchStatusReceiver(ComMDTCPIP comtcpip, ReceiverData receiver)
        {
            // The receiver and every transmitter are snapshotted before any reads. The
            // UpdateDateCheck methods compare these copies with the fresh values to see what
            // changed. CloneDeep gives the snapshot its own p_TotalStatus to compare against.
            ReceiverData beforeterreceiver = receiver.Clone();

            // transmitter and beforetransmitter hold the array as it is now. If TreeRegProcessLAN
            // later replaces receiver.Transmitter, the comparison below still walks this earlier
            // array.
            TransmitterData[] transmitter = receiver.Transmitter;
            TransmitterData[] beforetransmitter = new TransmitterData[transmitter.Length];

            // ステータスコピー
            beforeterreceiver.p_TotalStatus = clsClone.CloneDeep(receiver.p_TotalStatus);

            for (int i = 0; i < transmitter.Length; i++)
            {
                beforetransmitter[i] = transmitter[i].Clone();
            }


            string ret = string.Empty;

            // Each step returns an empty string on success. The first non-empty result ends the
            // poll and is returned to WatchStatus, which decides between immediate error handling
            // and recovery.
            ret = comtcpip.TcpPortOpen();
            if (ret != string.Empty) return ret;

            ret = comtcpip.ReceiverIDCheck(receiver.ID);
            if (ret != string.Empty) return ret;

            // 端末数の再確認
            if (receiver.Transmitter.Length < 0) return string.Empty;

            // 端末台数の再確認
            ret = comtcpip.TerminalCountRead(receiver.p_TotalStatus);
            if (ret != string.Empty) return ret;

            // 登録処理
            ret = TreeRegProcessLAN(comtcpip, receiver);
            if (ret != string.Empty) return ret;


            //時刻情報書き込み
            if (receiver.IsClockWriteStart && receiver.IsClockWriteOne)
            {
                // Both clock flags are cleared before the write, so a failed write is not retried
                // until WatchStatus re-arms them in a later quarter-hour.
                receiver.IsClockWriteStart = false;
                receiver.IsClockWriteOne = false;
                ret = ClockAdjustLAN(comtcpip, m_data.PC, receiver);
                if (ret != string.Empty) return ret;
            }

            // 状態変化
            if (receiver.IsManual)
            {
                ret = comtcpip.ManualStatusRead(receiver);
                if (ret != string.Empty) return ret;
            }

            // イベント情報読込
            ret = comtcpip.EventDateRead(receiver.p_TotalStatus);
            if (ret != string.Empty) return ret;

            // 時刻の確認
            UpdateDateCheckReceiver(comtcpip, receiver, beforeterreceiver);


            // 受信機のバッファクリアを優先する

            if (receiver.IsLogBufferClear)
            {
                // A pending buffer clear forces IsLogCollectStart on the receiver status.
                receiver.p_TotalStatus.IsLogCollectStart = true;
            }

            // 送信器の状態監視
            ret = comtcpip.TerminalAllStatus(receiver);
            if (ret != string.Empty) return ret;


            // 時刻の確認
            UpdateDateCheckTransmitter(comtcpip, receiver, beforeterreceiver,
                transmitter, beforetransmitter);

            // 一覧の画面更新フラグ
            UpdateItiranFlag();
            // 送信器読込み画面更新フラグ
            UpdateDataReadFlag();

            //　電波強度監視残回数
            if (m_frm.ElectricWaveRetry.Visible)
            {
                // The remaining wireless-count read runs only while the ElectricWaveRetry control
                // is visible.
                ret = comtcpip.ReadWirelessComCount(1, receiver);
                if (ret != string.Empty) return ret;
                UpdateWirelessComCount();
            }

            //状態変化があったらモニタリング変化もあるよね
            ret = WarningWatchLAN(comtcpip, receiver);
            if (ret != string.Empty) return ret;
            // WatchMonitorDataLAN acts on the IsMonitorStart flags set by
            // UpdateDateCheckTransmitter above, so it must run after it.
            ret = WatchMonitorDataLAN(comtcpip, receiver);
            if (ret != string.Empty) return ret;

            ret = DataLossComLAN(comtcpip, receiver);
            if (ret != string.Empty) return ret;


            // 収録データ解除
            if (receiver.IsLogCancel)
            {
                // The flag is cleared before the cancel is sent, so a failed cancel is not sent
                // again on the next poll.
                receiver.IsLogCancel = false;

                ret = comtcpip.CancelTrigger(16);
                if (ret != string.Empty) return ret;
            }

            // 受信機収録クリア
            if (receiver.IsLogBufferClear)
            {
                // The flag is cleared before the clear is sent. After a successful clear, every
                // transmitter's IsLogCollectStart is dropped.
                receiver.IsLogBufferClear = false;

                BufferData.LogData bufflog = new BufferData.LogData();
                ret = m_logdatacollection.LogBufferAllClear(comtcpip, bufflog);
                if (ret != string.Empty) return ret;

                // 開始フラグを落とす
                for (int i = 0; i < receiver.Transmitter.Length; i++)
                {
                    receiver.Transmitter[i].Status.IsLogCollectStart = false;
                }
            }

            // 収録データのトリガ確認
            ret = m_logdatacollection.LogTriggerProcessLAN(comtcpip, transmitter, m_data.PC, this);
            if (ret != string.Empty) return ret;

            // 収録データの取り込み
            ret = m_logdatacollection.LogCollectWatchLAN(comtcpip, receiver, m_data.PC,
                m_islogautocollected, m_islogmanualcollected, this);

            // A "リトライ" result from log collection counts as success, so the poll ends without an
            // error.
            if (ret != "リトライ" && ret != string.Empty)
            {
                return ret;
            }

            return string.Empty;
        }


        /// <summary>
        /// ツリー登録済処理
        /// </summary>
        /// <param name="commdtcp"></param>
        /// <param name="receiver"></param>
        /// <returns></returns>
        private string TreeRegProcessLAN(ComMDTCPIP commdtcp, ReceiverData receiver)
        {
            // The transmitter count held is compared with the count the receiver reported. More
            // reported adds route nodes, fewer triggers a reconnection, and equal does nothing.
            string ret = string.Empty;

            //台数不足時は増やす
            if (receiver.Transmitter.Length < receiver.p_TotalStatus.TerminalCount)
            {
                // While a registration is already running, this returns success so the rest of the
                // poll continues.
                if (receiver.IsRegDuring) return string.Empty;

                try
                {
                    receiver.IsRegDuring = true;
                    int curnumber = receiver.Transmitter.Length;
                    int numbers = receiver.p_TotalStatus.TerminalCount - curnumber;
                    ExTreeNode nodreceiver = this.ReceiverNodeSearch(receiver);

                    if (receiver.IsRootChange)
                    {
                        // If a route change is already active, ReturnTreeLAN runs synchronously on
                        // the UI thread before a new one starts.
                        this.Invoke((MethodInvoker)delegate
                        {
                            ReturnTreeLAN(nodreceiver);
                        });
                    }

                    // IsRootChange stays true while terminals are added, so TransmitterNodeSearch
                    // uses the backup tree. The finally block clears it and IsRegDuring, even on
                    // an early return.
                    receiver.IsRootChange = true;

                    // New terminals are numbered after the existing ones. With 3 held and
                    // TerminalCount 5, terminals 4 and 5 are added. An error returns at once and
                    // skips the refresh posted below.
                    for (int i = 0; i < numbers; i++)
                    {
                        ret = AddRootingTreeNodeLAN(commdtcp, receiver, curnumber + i + 1);
                        if (ret != string.Empty) return ret;
                    }

                    ret = commdtcp.StatusRead(receiver.Transmitter);
                    if (ret != string.Empty) return ret;

                    //一覧とViewerのデータベースを削除
                    LogDataDb logdb = new LogDataDb();
                    // After the terminals are added, the list data is deleted and the list,
                    // data-read, CSV and wireless views are refreshed.
                    logdb.DeleteItiranData();
                    UpdateItiran(true);
                    UpdateDataRead(true);
                    UpdateCSV(false);
                    UpdateWirelessComCount();
                }
                catch (Exception exp)
                {
                    m_debug.DebugLog("TreeRegProcessLAN", exp);
                }
                finally
                {
                    receiver.IsRootChange = false;
                    receiver.IsRegDuring = false;
                }

                // The status clear and tree repaint are posted to the UI thread without waiting.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    Status2Clear();
                    treeNetwork.Refresh();
                });
            }
            //台数超過時は再接続する
            else if (receiver.Transmitter.Length > receiver.p_TotalStatus.TerminalCount)
            {
                ExTreeNode nodreceiver = this.ReceiverNodeSearch(receiver);
                // The tree node's Receiver is replaced with this polled object before the
                // reconnection uses the node.
                nodreceiver.Receiver = receiver;
                ExTreeNode nodreceiver2 = ReceiverNodeSearch(receiver);

                if (receiver.IsRootChange)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        ReturnTreeLAN(nodreceiver2);
                    });
                }

                // The reconnection runs before ReceiverParamSetting reapplies the receiver
                // settings.
                ComReceiverReconnection(commdtcp, receiver, nodreceiver, false, false);
                if (ret != string.Empty) return ret;

                // 受信機設定
                ret = ReceiverParamSetting(commdtcp, receiver, false);
                if (ret != string.Empty) return ret;

                UpdateItiran(true);
                UpdateDataRead(true);
                UpdateCSV(false);
                UpdateWirelessComCount();

                this.BeginInvoke((MethodInvoker)delegate
                {
                    Status2Clear();
                    treeNetwork.Refresh();
                });

            }


            // Exceptions caught in the adding branch are only logged, so they still end in success
            // here.
            return string.Empty;
        }


        /// <summary>
        /// startterminal is the 1-based terminal number on the receiver. roots[0] is the route read
        /// for it, and its first entry is the new terminal itself.
        /// </summary>
        private string AddRootingTreeNodeLAN(ComMDTCPIP commdtcp, ReceiverData receiver, int startterminal)
        {
            string ret = string.Empty;

            List<TransmitterData[]> roots = new List<TransmitterData[]>();

            // 経路読込
            ret = commdtcp.RootingRead(startterminal, roots);
            if (ret != string.Empty) return ret;

            ret = commdtcp.SendRelayRead(startterminal, roots[0]);
            if (ret != string.Empty) return ret;

            if (roots.Count > 0)
            {
                try
                {
                    ArrayList transmitters = new ArrayList();

                    for (int i = 0; i < receiver.Transmitter.Length; i++)
                    {
                        transmitters.Add(receiver.Transmitter[i]);
                    }

                    // Only the first route entry joins receiver.Transmitter and the tree. The
                    // other route entries get nodes built here but are not attached.
                    transmitters.Add(roots[0][0]);

                    if (transmitters.Count > 0)
                    {
                        receiver.Transmitter = (TransmitterData[])transmitters.ToArray(typeof(TransmitterData));
                    }

                    ExTreeNode[] nodroots = new ExTreeNode[roots[0].Length];

                    for (int i = 0; i < roots[0].Length; i++)
                    {
                        nodroots[i] = new ExTreeNode();
                        nodroots[i].Transmitter = roots[0][i];
                        nodroots[i].Text = "0123456789012345678901234567";
                        nodroots[i].SelectedImageIndex = TerminalKind.TRANSMITTER;
                        nodroots[i].ImageIndex = TerminalKind.TRANSMITTER;
                    }

                    string txt = string.Empty;
                    int grpno = 1;

                    dsLogData.送信器設定DataTable tbltrans = m_data.PC.TbTrn;
                    // The name and group number come from TbTrn by ID. Without a row, the name
                    // stays empty and the group is 1. The filter uses the decimal ID, while Tag
                    // and the history text use hex.
                    DataRow[] rows = tbltrans.Select("送信器ID = '" + nodroots[0].Transmitter.ID + "'");
                    if (rows.Length != 0)
                    {
                        txt = rows[0]["送信器名称"].ToString();
                        grpno = Convert.ToInt32(rows[0]["グループ番号"]);
                    }

                    nodroots[0].Transmitter.ReceiverNo = receiver.ReceiverNo;
                    nodroots[0].Transmitter.Name = txt;
                    nodroots[0].Transmitter.GroupNo = grpno;
                    nodroots[0].Tag = nodroots[0].Transmitter.ID.ToString("X") + "\n" + txt;

                    // The hex ID is padded to 8 characters so history lines align.
                    string dbtxt = "送信器ID：" + nodroots[0].Transmitter.ID.ToString("X").PadRight(8) + "　送信器名称：" + txt + "\r\n";

                    m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "無線経路ツリーの変更", receiver.ID, receiver.Name, "無線経路ツリーに送信器を追加", string.Empty, "[追加した送信器]\r\n" + dbtxt);

                    // 送信器設定テーブルに送信器を追加
                    LogDataDb dbtble = new LogDataDb();

                    int[] terids = { nodroots[0].Transmitter.ID };
                    // The new ID is inserted into the transmitter table, then TbTrn is re-read so
                    // later lookups see it.
                    m_dbthread.InsertTransmitterDataThread(terids);

                    m_data.PC.TbTrn = m_dbthread.ReadTransmitterDataThread();

                    // ステータスを取り込む
                    ComData com1 = new ComData();
                    List<TransmitterInfo[]> _infos = new List<TransmitterInfo[]>();

                    //new設定単体読込
                    ret = com1.ComStatusLANOne(commdtcp, startterminal, nodroots[0].Transmitter, this,_infos);
                    if (ret != string.Empty) return ret;

                    // イベント情報読込
                    ret = commdtcp.EventDateRead(receiver.p_TotalStatus);
                    if (ret != string.Empty) return ret;

                    ret = commdtcp.MonitoringData(startterminal, nodroots[0].Transmitter.ID, nodroots[0].Transmitter.Monitor);
                    if (ret != string.Empty) return ret;

                    // データ確認の追加
                    this.LogDataLossWarning(nodroots[0].Transmitter, m_data.PC);

                    // データ確認の確認
                    ret = DataLossComLAN(commdtcp, receiver);
                    if (ret != string.Empty) return ret;

                    // The node is added inside a BeginInvoke delegate, so the receiver node is
                    // looked up on the UI thread when it runs. GlobalTerminalsDataUpdate is called
                    // in there so the flat arrays are rebuilt after the node is in the tree.
                    treeNetwork.BeginInvoke((MethodInvoker)delegate
                    {
                        ExTreeNode _noderoot = new ExTreeNode();

                        treeNetwork.SuspendLayout();

                        ExTreeNode nodreceiver = ReceiverNodeSearch(receiver);
                        nodreceiver.Nodes.Add(nodroots[0]);
                        nodreceiver.ExpandAll();

                        treeNetwork.SelectedNode = nodroots[0];
                        nodroots[0].EnsureVisible();

                        // 裏端末の中継器を更新
                        UpdateTransmitterInfoOne(nodroots[0], _infos);

                        treeNetwork.ResumeLayout(false);
                        treeNetwork.Refresh();
                        //設定
                        GlobalTerminalsDataUpdate(receiver);
                    });

                    // No message pumping here: this runs on the watch thread, and DoEvents from it races
                    // the UI thread under mono.
                }
                catch (Exception exp)
                {
                    // Exceptions are logged, and the method still returns success.
                    m_debug.DebugLog("AddRootingTreeNodeLAN", exp);
                }
            }
            return string.Empty;
        }


        private void UpdateDateCheckReceiver(ComMDTCPIP commdtcp, ReceiverData receiver, ReceiverData beforeterreceiver)
        {
            // Warning flags are reset on each poll. Each timestamp that differs from the snapshot
            // then sets its matching start flag and writes a before/after line through DebugText.
            receiver.p_TotalStatus.IsWarning = false;
            receiver.p_TotalStatus.IsWarningUpdate = false;


            // 状態変化の
            if (receiver.IsManual)
            {
                // A manual status change is checked only for receivers set to IsManual.
                if (receiver.p_TotalStatus.dtManual != beforeterreceiver.p_TotalStatus.dtManual)
                {
                    receiver.p_TotalStatus.IsManualStart = true;
                }
            }

            // 異常の確認
            if (receiver.p_TotalStatus.dtError != beforeterreceiver.p_TotalStatus.dtError)
            {
                // A changed error time raises the warning flags only when it is later than
                // 2000-01-01. A change to a value on or before that date sets nothing.
                if (receiver.p_TotalStatus.dtError > DateTime.Parse("2000/01/01 00:00:00"))
                {
                    receiver.p_TotalStatus.IsWarningErrUpdate = true;
                    receiver.p_TotalStatus.IsWarningFlusing = true;
                }
            }

            // モニタリングの確認
            if (receiver.p_TotalStatus.dtMonitor != beforeterreceiver.p_TotalStatus.dtMonitor)
            {
                receiver.p_TotalStatus.IsMonitorStart = true;

                string monitorCheckTime = "\r\n総合 モニタリングデータ読み込み更新前：" +
                    beforeterreceiver.p_TotalStatus.dtMonitor.ToString() +
                    "\r\n総合 モニタリングデータ読み込み更新後：" +
                    receiver.p_TotalStatus.dtMonitor.ToString() + "\r\n\r\n";

                commdtcp.DebugText(monitorCheckTime);
            }

            // 警報の確認
            if (receiver.p_TotalStatus.dtWarning != beforeterreceiver.p_TotalStatus.dtWarning)
            {
                receiver.p_TotalStatus.IsWarningUpdate = true;
                receiver.p_TotalStatus.IsWarningFlusing = true;

                string warningCheckTime = "\r\n総合 警報データ読み込み更新前：" +
                    beforeterreceiver.p_TotalStatus.dtWarning.ToString() +
                    "\r\n総合 警報データ読み込み更新後：" +
                    receiver.p_TotalStatus.dtWarning.ToString() + "\r\n\r\n";

                commdtcp.DebugText(warningCheckTime);
            }

            // 収録の確認
            if (receiver.p_TotalStatus.dtLog != beforeterreceiver.p_TotalStatus.dtLog)
            {
                receiver.p_TotalStatus.IsLogCollectStart = true;

                string logCheckTime = "\r\n総合 収録データ読み込み更新前：" +
                    beforeterreceiver.p_TotalStatus.dtLog.ToString() +
                    "\r\n総合 収録データ読み込み更新後：" +
                    receiver.p_TotalStatus.dtLog.ToString() + "\r\n\r\n";

                commdtcp.DebugText(logCheckTime);
            }

            // 設定読み込み
            if (receiver.p_TotalStatus.dtSetteingRead != beforeterreceiver.p_TotalStatus.dtSetteingRead)
            {
                receiver.p_TotalStatus.IsSettingReadStart = true;

                string readCheckTime = "\r\n総合 送信器設定読み込み更新前：" +
                    beforeterreceiver.p_TotalStatus.dtSetteingRead.ToString() +
                    "\r\n総合 送信器設定読み込み更新後：" +
                    receiver.p_TotalStatus.dtSetteingRead.ToString() + "\r\n\r\n";

                commdtcp.DebugText(readCheckTime);
            }

            // 設定書き込み
            if (receiver.p_TotalStatus.dtSetteingWrite != beforeterreceiver.p_TotalStatus.dtSetteingWrite)
            {
                receiver.p_TotalStatus.IsSettingWriteStart = true;

                string writeCheckTime = "\r\n総合 送信器設定書き込み更新前：" +
                    beforeterreceiver.p_TotalStatus.dtSetteingWrite.ToString() +
                    "\r\n総合 送信器設定書き込み更新後：" +
                    receiver.p_TotalStatus.dtSetteingWrite.ToString() + "\r\n\r\n";

                commdtcp.DebugText(writeCheckTime);
            }
        }


        private void UpdateDateCheckTransmitter(ComMDTCPIP commdtcp, ReceiverData receiver, ReceiverData beforeterreceiver,
            TransmitterData[] transmitter, TransmitterData[] beforetransmitter)
        {
            try
            {
                // The receiver summary flags are recomputed as an OR across all transmitters. If
                // any one transmitter has IsWarning, the receiver's IsWarning is true.
                receiver.p_TotalStatus.IsWarning = false;
                receiver.p_TotalStatus.IsUnusualEquipment = false;
                receiver.p_TotalStatus.IsWarningUpdate = false;

                // transmitter and beforetransmitter are indexed together. If their lengths
                // differed, the index error would be logged in the catch below and the remaining
                // entries skipped.
                for (int i = 0; i < transmitter.Length; i++)
                {
                    // モニタリングの確認
                    if (transmitter[i].Status.dtMonitor != beforetransmitter[i].Status.dtMonitor)
                    {
                        transmitter[i].Status.IsMonitorStart = true;

                        // The terminal number in the log text is the 0-based index i.
                        string monitorCheckTime = "\r\n端末" + i.ToString() +
                            " 送信器ID：" + transmitter[i].ID.ToString("X") + "モニタリング前：" +
                            beforetransmitter[i].Status.dtMonitor.ToString() +
                            "\r\nモニタリング後：" +
                            transmitter[i].Status.dtMonitor.ToString() + "\r\n\r\n";

                        commdtcp.DebugText(monitorCheckTime);

                    }

                    // 警報の確認
                    if (transmitter[i].Status.dtWarning != beforetransmitter[i].Status.dtWarning)
                    {
                        transmitter[i].Status.IsWarningUpdate = true;

                        string warningCheckTime = "\r\n端末" + i.ToString()
                            + " 送信器ID：" + transmitter[i].ID.ToString("X") + "警報更新前：" +
                            beforetransmitter[i].Status.dtWarning.ToString() +
                            "\r\n警報更新後：" +
                            transmitter[i].Status.dtWarning.ToString() + "\r\n\r\n";

                        commdtcp.DebugText(warningCheckTime);
                    }

                    // 収録の確認
                    if (transmitter[i].Status.dtLog != beforetransmitter[i].Status.dtLog)
                    {
                        transmitter[i].Status.IsLogCollectStart = true;

                        string logCheckTime = "\r\n端末" + i.ToString()
                            + " 送信器ID：" + transmitter[i].ID.ToString("X") + "収録データ読み込み更新前：" +
                            beforetransmitter[i].Status.dtLog.ToString() +
                            "\r\n収録データ読み込み更新後：" +
                            transmitter[i].Status.dtLog.ToString() + "\r\n\r\n";

                        commdtcp.DebugText(logCheckTime);
                    }

                    // 設定読み込み
                    if (transmitter[i].Status.dtSetteingRead != beforetransmitter[i].Status.dtSetteingRead)
                    {
                        transmitter[i].Status.IsSettingReadStart = true;

                        string readCheckTime = "\r\n端末" + i.ToString()
                            + " 送信器ID：" + transmitter[i].ID.ToString("X") + "送信器設定読み込み更新前：" +
                            beforetransmitter[i].Status.dtSetteingRead.ToString() +
                            "\r\n送信器設定読み込み更新後：" +
                            transmitter[i].Status.dtSetteingRead.ToString() + "\r\n\r\n";

                        commdtcp.DebugText(readCheckTime);
                    }

                    // 設定書き込み
                    if (transmitter[i].Status.dtSetteingWrite != beforetransmitter[i].Status.dtSetteingWrite)
                    {
                        transmitter[i].Status.IsSettingWriteStart = true;

                        string writeCheckTime = "\r\n端末" + i.ToString()
                            + " 送信器ID：" + transmitter[i].ID.ToString("X") + "送信器設定書き込み更新前：" +
                            beforetransmitter[i].Status.dtSetteingWrite.ToString() +
                            "\r\n送信器設定書き込み更新後：" +
                            transmitter[i].Status.dtSetteingWrite.ToString() + "\r\n\r\n";

                        commdtcp.DebugText(writeCheckTime);
                    }

                    receiver.p_TotalStatus.IsWarning |= transmitter[i].Status.IsWarning;
                    receiver.p_TotalStatus.IsUnusualEquipment |= transmitter[i].Status.IsUnusualEquipment;
                    receiver.p_TotalStatus.IsWarningUpdate |= transmitter[i].Status.IsWarningUpdate;
                }
            }
            catch (Exception exp)
            {
                m_debug.DebugLog("UpdateDateCheckTransmitter", exp);
            }
        }



        /// <summary>
        /// モニタリングデータを監視
        /// </summary>
        private string WatchMonitorDataLAN(ComMDTCPIP comtcpip, ReceiverData receiver)
        {
            // For each transmitter flagged IsMonitorStart, the flag is cleared first. Monitor data
            // is then read unless it timed out, the event time and status are updated, the route
            // info is projected onto the tree and the list is refreshed.
            TransmitterData[] tblens = receiver.Transmitter;

            ComData com1 = new ComData();
            string ret = string.Empty;

            for (int i = 0; i < tblens.Length; i++)
            {
                if (tblens[i].Status.IsMonitorStart)
                {
                    tblens[i].Status.IsMonitorStart = false;
                    if (!tblens[i].Status.IsMonitorTimeout)
                    {
                        // The terminal number sent to the receiver is 1-based, i + 1.
                        ret = com1.ComLANMonitorData(comtcpip, i + 1, tblens[i].ID, tblens[i].Monitor);
                        if (ret != string.Empty) return ret;
                    }

                    LogDataDb dbtble = new LogDataDb();
                    dbtble.UpdateMonitorEventTime(receiver);

                    List<TransmitterInfo[]> _infos = new List<TransmitterInfo[]>();
                    ret = com1.ComStatusLANOne(comtcpip, i + 1, tblens[i], this, _infos);
                    if (ret != string.Empty) return ret;

                    // If the node is not found, the empty node from TransmitterNodeSearch is
                    // passed on. Any resulting error is caught and logged inside
                    // UpdateTransmitterInfoOne.
                    ExTreeNode nodtransfer = TransmitterNodeSearch(tblens[i]);
                    UpdateTransmitterInfoOne(nodtransfer, _infos);

                    UpdateItiran(false);
                }
            }

            // The first failure stops the loop. Transmitters after it keep their IsMonitorStart
            // flag and are handled on a later poll.
            return string.Empty;
        }

    }
}

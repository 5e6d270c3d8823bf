/*
 * Runs a one-shot wireless test for a selected terminal on a small status dialog. When the form is
 * shown, ManualComLan drives three guarded exchanges through p_ComMdTCPIP: a status read, a manual
 * start for the terminal's route of nodes, and an equipment info read whose results are written
 * back onto the tree nodes. Between exchanges it polls flags on the receiver's p_TotalStatus on
 * the UI thread, sleeping 100 ms and pumping messages so the cancel button stays responsive.
 * Terminal and TerminalLevel must be set before the form is shown, and IsCancel reports whether
 * the button was pressed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using PrinoFen.cs;

namespace PrinoFen
{
    public partial class frmManualCom : ctl.ChildForm
    {
        static readonly int COMMUNICATION = 1;	//通信中
        static readonly int COMTIMEOUT = 2;	//通信タイムアウト
        static readonly int WAIT = 3;		//通信待機中
        static readonly int COMCOMP = 4;		//通信完了

        /// <summary>
        /// The terminal node under test; its Transmitter's ReceiverNo and ID locate the stored
        /// transmitter record, and GetRootNode derives the node route from it.
        /// </summary>
        private ExTreeNode m_terminal;
        /// <summary>
        /// Selects the expected duration in ManualFlagWaitLAN; levels 1 to 7 have entries, and any
        /// other value leaves only the 5 second base.
        /// </summary>
        private int m_terminallevel;
        /// <summary>
        /// The receiver passed to every exchange; IsManual is set true for the run and cleared on
        /// completion or cancel.
        /// </summary>
        private ReceiverData m_Receiver = new ReceiverData();
        /// <summary>
        /// Set only by the cancel button and polled by both wait loops.
        /// </summary>
        private bool m_iscancel;

        public ExTreeNode Terminal
        {
            get { return m_terminal; }
            set { m_terminal = value; }
        }

        public int TerminalLevel
        {
            get { return m_terminallevel; }
            set { m_terminallevel = value; }
        }

        public ReceiverData Receiver
        {
            get { return m_Receiver; }
            set { m_Receiver = value; }
        }

        public bool IsCancel
        {
            get { return m_iscancel; }
            set { m_iscancel = value; }
        }

        public frmManualCom()
        {
            InitializeComponent();
        }

        private void frmManualCom_Load(object sender, EventArgs e)
        {
        }
        
        private void frmManualCom_Shown(object sender, EventArgs e)
        {
            // Running here rather than in Load lets the dialog paint before the blocking sequence
            // starts on the UI thread.
            ManualComLan();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // After the sequence ends the button is relabelled but still runs this handler, so
            // IsCancel also becomes true when the dialog is closed that way.
            m_iscancel = true;
            this.DialogResult = DialogResult.Cancel;
        }

        //マニュアル指令
        private void ManualComLan()
        {
            ExTreeNode[] root;
            string ret = string.Empty;

            // Root order matters: the info read later assigns element i of the returned
            // transmitter array to root[i].
            root = GetRootNode(m_terminal);
            m_Receiver.IsManual = true;
            ComStatus(WAIT);

            // Each exchange is bracketed by ComWait and a ComEnd in finally, so ComEnd runs even
            // when an error string causes an early return.
            if (!p_MenuForm.ComWait(m_Receiver))
            {
                return;
            }
            try
            {
                // An empty string means success; any other text is an error message that is passed
                // to WatchComErrorLAN.
                ret = p_ComMdTCPIP.ManualStatusReadExe(m_Receiver);
                if (ret != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(m_Receiver, ret);
                    return;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                p_MenuForm.ComEnd(m_Receiver);
            }

            // Waits for IsManualCollect to clear before sending the start command; there is no
            // time limit, and only cancel ends the wait early.
            while (m_Receiver.p_TotalStatus.IsManualCollect)
            {
                if (m_iscancel) { return; }       // 計測キャンセル
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }

            if (!p_MenuForm.ComWait(m_Receiver))
            {
                return;
            }
            try
            {
                ret = p_ComMdTCPIP.ManualCommStart(m_Receiver, root, m_terminal);
                if (ret != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(m_Receiver, ret);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                m_debug.DebugLog("マニュアル通信", ex);
            }
            finally
            {
                p_MenuForm.ComEnd(m_Receiver);
            }

            // Only cancellation stops the sequence here; a false return after a timeout still
            // proceeds to the info read.
            ManualFlagWaitLAN(m_Receiver);
            if (m_iscancel)
            {
                m_Receiver.IsManual = false;
                btnCancel.Text = "閉じる";
                return;
            }

            List<TransmitterInfo[]> infos = new List<TransmitterInfo[]>();

            if (!p_MenuForm.ComWait(m_Receiver))
            {
                return;
            }
            try
            {
                ret = p_ComMdTCPIP.TcpPortOpen();
                if (ret != string.Empty)
                {
                    return;
                }

                ret = p_ComMdTCPIP.ReceiverIDCheck(m_Receiver.ID);
                if (ret != string.Empty)
                {
                    return;
                }
                // ReceiverNo is 1-based, so receiver 1 is index 0.
                ReceiverData receiver = m_data.Receiver[m_terminal.Transmitter.ReceiverNo - 1];

                TransmitterData transmitterData = new TransmitterData();

                // Linear search by ID; if no ID matches, transmitterData stays a fresh default
                // object and its TerminalNo is used.
                for (int i = 0; i < receiver.Transmitter.Length; i++)
                {
                    if (receiver.Transmitter[i].ID == m_terminal.Transmitter.ID)
                    {
                        transmitterData = receiver.Transmitter[i];
                        break;
                    }
                }
                ret = p_ComMdTCPIP.ManualEquipmentInfoRead(transmitterData.TerminalNo, infos);
                if (ret != string.Empty)
                {
                    return;
                }

                // Only the first array filled into infos is used, and it is matched to root by
                // index, e.g. root[2] gets transmitter[2].
                TransmitterInfo[] transmitter = infos[0];
                for (int i = 0; i < root.Length; i++)
                {
                    root[i].Transmitter.Info = transmitter[i];
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            finally
            {
                p_ComMdTCPIP.TcpPortClose();
                // Errors from the port open, ID check and info read are reported here, after the
                // port is closed, because those returns skip any report inside the try.
                if (ret != string.Empty) p_MenuForm.WatchComErrorLAN(m_Receiver, ret);
                p_MenuForm.ComEnd(m_Receiver);
            }
            p_MenuForm.TreeViewUpdate();
            m_Receiver.IsManual = false;
            btnCancel.Text = "閉じる";
        }

        bool ManualFlagWaitLAN(ReceiverData receiver)
        {
            // Expected total seconds are 5 plus a per-level amount. For example, level 3 gives 5 +
            // 500 = 505, which becomes the progress bar maximum.
            int allTime = 5;

            switch (m_terminallevel)
            {
                case 1:
                    allTime += 220;
                    break;
                case 2:
                    allTime += 415;
                    break;
                case 3:
                    allTime += 500;
                    break;
                case 4:
                    allTime += 585;
                    break;
                case 5:
                    allTime += 725;
                    break;
                case 6:
                    allTime += 810;
                    break;
                case 7:
                    allTime += 895;
                    break;
            }

            progSetting.Maximum = allTime;
            progSetting.Minimum = 0;
            progSetting.Value = 0;
            progSetting.Step = 1;

            int iSec = 0;

            Stopwatch swComStart = new Stopwatch();
            Stopwatch swStart = new Stopwatch();

            swStart.Start();

            while (true)
            {
                // The cast applies before the division, so 12,345 ms becomes 12; values past
                // allTime leave the bar at its last position.
                iSec = (int)swComStart.ElapsedMilliseconds / 1000;
                if (iSec >= 0 && iSec <= allTime) progSetting.Value = iSec;

                if (receiver.p_TotalStatus.IsManualCollect)
                {
                    // Starting an already running Stopwatch has no effect, so timing counts from
                    // the first poll that sees IsManualCollect, and the bar stays at 0 until then.
                    swComStart.Start();
                    ComStatus(COMMUNICATION);
                }

                if (receiver.p_TotalStatus.IsManualStart)
                {
                    // The flag is consumed before IsManualTimeout decides the outcome; the method
                    // returns true on completion and false on timeout or cancel.
                    receiver.p_TotalStatus.IsManualStart = false;
                    if (!receiver.p_TotalStatus.IsManualTimeout)
                    {
                        ComStatus(COMCOMP);  // 通信完了
                        break;
                    }
                    else
                    {
                        ComStatus(COMTIMEOUT);

                        progSetting.Value = allTime;
                        return false;
                    }
                }

                if (m_iscancel)       // 計測キャンセル
                {
                    return false;
                }

                Application.DoEvents();//表示更新
                System.Threading.Thread.Sleep(100);
            } // while
            progSetting.Value = allTime;
            return true;
        }

        void ComStatus(int index)
        {
            // Cases use literal values because static readonly fields are not compile-time
            // constants and cannot be case labels; any other index blanks the label.
            switch (index)
            {
                case 1 /*COMMUNICATION*/ :
                    lblStatus.Text = "通信中";
                    lblStatus.BackColor = Color.Orange;
                    break;
                case 2 /*COMTIMEOUT*/ :
                    lblStatus.Text = "通信タイムアウト";
                    lblStatus.BackColor = Color.Yellow;
                    break;
                case 3 /*WAIT*/ :
                    lblStatus.Text = "通信待機中";
                    lblStatus.BackColor = Color.White;
                    break;
                case 4 /*COMCOMP*/ :
                    lblStatus.Text = "通信完了";
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
                default:
                    lblStatus.Text = string.Empty;
                    lblStatus.BackColor = Color.White;
                    break;
            }
        }

        private ExTreeNode[] GetRootNode(ExTreeNode node)
        {
            // `as` leaves null in the array for any entry that is not an ExTreeNode.
            ArrayList nodes = m_data.GetRootNode(node);
            ExTreeNode[] root = new ExTreeNode[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
            {
                root[i] = nodes[i] as ExTreeNode;
            }
            return root;
        }
    }
}

/*
 * Lists a receiver's transmitters with a checkbox on each row, collects one set of settings
 * through frmTransmitterSetting in all-mode, and pushes those settings to every checked
 * transmitter over TCP. For each checked row, TransmitterAllWrite calls TransmitterRead and then
 * TransmitterWrite; each of these opens the port, sends a trigger, closes the port and then polls
 * the transmitter's status flags in FlagWaitLAN. All of this runs on the UI thread, kept
 * responsive only by Application.DoEvents. The m_cancel flag is set by the cancel button and
 * checked on every polling pass, and every socket use is wrapped in p_MenuForm.ComWait and ComEnd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace PrinoFen
{
    /// <summary>
    /// 送信器一括設定画面フォーム　クラス
    /// </summary>
    public partial class frmTransmitterSettingAll : ctl.ChildForm
    {
        /// <summary>
        /// 書き込み状態
        /// </summary>
        private enum WriteStatus
        {
            /// <summary> 成功 </summary>
            Success = 0, 
            /// <summary> 失敗 </summary>
            Error = 1, 
            /// <summary> タイムアウト </summary>
            TimeOut = 2,
            /// <summary> キャンセル </summary>
            Cancel = 3,
        }

        /// <summary> 送信器設定画面データ </summary>
        private TransmitterData m_trn = new TransmitterData();

        /// <summary> プロパティ private </summary>
        private ReceiverData m_receiver;                // 親受信機情報
        /// <summary> プロパティ private </summary>
        private TransmitterData[] m_transmitters;       // 子送信器情報 
        /// <summary> キャンセルフラグ private </summary>
        private bool m_cancel;                          // キャンセルフラグ

        /// <summary> プロパティ public 親受信機情報 </summary>
        public ReceiverData Receiver
        {
            set { m_receiver = value; }
            get { return m_receiver; }
        }

        /// <summary> プロパティ public 子送信器情報 </summary>
        public TransmitterData[] Transmitters
        {
            // Load builds one grid row per entry of this array in its order, while
            // btnSetting_Click indexes those rows by position in m_receiver.Transmitter, so both
            // arrays must list the same transmitters in the same order.
            set { m_transmitters = value; }
            get { return m_transmitters; }
        }

        /// <summary>
        /// デフォルトコンストラクタ　送信器の一括設定 
        /// </summary>
        public frmTransmitterSettingAll()
        {
            // Load reads Transmitters, so the caller must set it and Receiver after construction
            // and before the form is shown.
            InitializeComponent();
        }

        /// <summary>
        /// 送信器一括設定ロード
        /// </summary>
        private void frmTransmitterSettingAll_Load(object sender, EventArgs e)
        {

            TransmitterData[] trans = m_transmitters;                                                       // 子送信器情報

            // With no transmitters the grid is emptied and the setting button disabled; the
            // default settings below are then never prepared.
            if (trans.Length == 0)
            {
                dgvTransmitterItiran.Rows.Clear();
                btnSetting.Enabled = false;
                return;
            }
            else
            {
                // Cancel stays disabled until a read or write starts polling; TransmitterRead and
                // TransmitterWrite enable it just before FlagWaitLAN.
                btnSetting.Enabled = true;
                btnCancel.Enabled = false;
            }

            // 送信器一覧データ作成
            for (int i = 0; i < trans.Length; i++)
            {
                // Each row is added before it is filled, so row i always matches trans[i], and its
                // checkbox starts unchecked.
                dgvTransmitterItiran.Rows.Add();
                dgvTransmitterItiran.Rows[i].Cells[0].Value = false;
                // Looks up the display name in the PC transmitter table using the decimal ID as a
                // quoted filter value; when no row matches, the name cell stays blank.
                DataRow[] row = m_data.PC.TbTrn.Select("送信器ID = '" + trans[i].ID.ToString() + "'");
                if (row.Length != 0)
                {
                    dgvTransmitterItiran.Rows[i].Cells[1].Value = row[0]["送信器名称"].ToString();
                }
                // The ID is shown in hexadecimal: 255 becomes "FF".
                dgvTransmitterItiran.Rows[i].Cells[2].Value = trans[i].ID.ToString("X");
            }

            // Defaults held in m_trn, which is the object passed to the setting dialog and then
            // used as the source for every write. WarningWatchWeek 0x7f sets the seven day bits
            // that OperationHistoryDetail reads, from 0x01 for Sunday up to 0x40 for Saturday.
            m_trn.Sampling.Text = "10min";
            m_trn.Sampling.TotalSec = 600;
            m_trn.Syuroku = "エンドレス収録";
            m_trn.IsStartStop = true;
            m_trn.Version = 2;
            m_trn.WarningWatchWeek = 0x7f;
            m_trn.WatchAlways = true;
            m_trn.TerminalBlock = true;
            m_trn.Type = 19;

            // Four channel templates. TransmitterWrite picks among them by transmitter type: index
            // 0 is the ℃ channel, 1 the %RH channel, 2 the V channel and 3 the fourth channel.
            var chs = new CHData[4];
            for (short i = 0; i < chs.Length; i++)
            {
                chs[i] = new CHData();
            }

            // 子送信器データを設定
            m_trn.SetChs(chs);

            chs[0].Unit = "℃";
			chs[0].Decimal = 1;

			chs[1].Unit = "%RH";

			chs[1].Decimal = 1;
			chs[2].Unit = "V";
			chs[2].Decimal = 3;
			// Channels 2 and 3 get ModbusCommand.DummyData as coefficients; OperationHistoryDetail
			// treats a CoefficientA equal to DummyData as scaling not in use.
			chs[2].CoefficientA = ModbusCommand.DummyData;
			chs[2].CoefficientB = ModbusCommand.DummyData;

			chs[3].CoefficientA = ModbusCommand.DummyData;
            chs[3].CoefficientB = ModbusCommand.DummyData;

            // Four channels here, while TransmitterWrite sets each target's own ChNum from its
            // type.
            m_trn.ChNum = 4;
        }

        /// <summary>
        /// 設定ボタンをクリック
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Scans every row, and any single checked box is enough to continue.
            bool anyChecked = false;

            // 選択行がない場合はメッセージ
            for (int i = 0; i < dgvTransmitterItiran.Rows.Count; i++)
            {
                // Convert.ToBoolean turns a null cell value into false, so a cell that was never
                // set counts as unchecked.
                if(Convert.ToBoolean(dgvTransmitterItiran.Rows[i].Cells[0].Value) == true)
                {
                    anyChecked = true;
                }
            }
            if (anyChecked == false)
            {
                m_msg.MessageShowDefault1(this, "送信器が選択されていません。", "送信器一括設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The grid is locked during the dialog and the write so check states cannot change
            // mid-run; the last lines of this method re-enable it on every path.
            dgvTransmitterItiran.Enabled = false;

            // 送信器設定画面を表示する
            var frm = new frmTransmitterSetting();
            // The dialog receives m_trn, the same object later passed to TransmitterAllWrite as
            // the settings to copy onto each checked transmitter.
            frm.IsAllMode = true;                   // 送信器一括設定
            frm.Transmitter = m_trn;
            frm.PC = m_data.PC;
            frm.User = m_data.User;
            frm.Group = m_data.Group;
            frm.p_MenuForm = p_MenuForm;

            // Modal. Any result other than OK skips the write and only restores the controls
            // below.
            DialogResult result = frm.ShowDialog(); // 画面表示

            // フォーム送動作のダイアログ結果が[保存]なら送信器一括設定の処理を実行	
            if (result == DialogResult.OK)
            {
                // Rows are addressed by index into this array, so it must match the order and
                // count of the Transmitters array used to build the grid.
                TransmitterData[] trans = m_receiver.Transmitter;   // 送信器データを取得
                btnSetting.Enabled = false;
                lblStatus.Text = "設定中";
                lblStatus.BackColor = Color.Orange;

                // 既存データをクリア
                for (int i = 0; i < trans.Length; i++)
                {
                    // Resets each row's name color and progress left over from an earlier run
                    // before the new one starts.
                    dgvTransmitterItiran.Rows[i].Cells[1].Style.BackColor = Color.White;
                    dgvTransmitterItiran.Rows[i].Cells[3].Value = 0;
                }
                dgvTransmitterItiran.ClearSelection();
                // Cleared before the run so a cancel from an earlier run does not stop this one at
                // its first poll.
                m_cancel = false;

                TransmitterData transmitter = m_trn;
                // Runs synchronously. The form handles clicks, including Cancel, only through the
                // DoEvents calls inside the polling loops.
                WriteStatus status = TransmitterAllWrite(m_receiver, trans, transmitter);
                // Timeouts still end as 設定完了 (their rows are marked). A cancel or an error is
                // reported differently, and only a cancel writes a history entry here.
                if (status == WriteStatus.Cancel)
                {
                    // A cancel shows yellow and writes one history entry for the whole batch, with
                    // the database object disposed right after.
                    lblStatus.Text = "キャンセル";
                    lblStatus.BackColor = Color.Yellow;

                    // 操作履歴登録
                    var db = new LogDataDb();
                    db.InsertOperationHistory(
                        user_id: m_data.User.UserID,
                        user_name: m_data.User.FullName,
                        kind: "送信器設定",
                        behavior: "送信器一括設定変更 キャンセル",
                        detail: m_data.User.Comment,
                        machineDetail: string.Empty);
                    db.Dispose();
                    db = null;
                }
                else if (status == WriteStatus.Error)
                {
                    // An Error from any transmitter stops the batch at once, so rows after it are
                    // left untouched.
                    lblStatus.Text = "通信エラー";
                    lblStatus.BackColor = Color.Red;
                }
                else
                {
                    // Reached for Success and also when some rows ended in TimeOut, since
                    // TransmitterAllWrite still returns Success for those.
                    lblStatus.Text = "設定完了";
                    lblStatus.BackColor = Color.DodgerBlue;
                }
            }
            // Runs after every path, including a dismissed dialog, so the buttons and grid are
            // always restored.
            btnSetting.Enabled = true;
            btnCancel.Enabled = false;
            dgvTransmitterItiran.Enabled = true;
        }

        /// <summary>
        /// キャンセルクリック
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The flag is set first so every polling loop stops on its next pass, even when the
            // trigger below cannot be sent.
            btnCancel.Enabled = false;
            m_cancel = true;

            // If the link cannot be claimed, no trigger is sent; m_cancel still ends the local
            // waits.
            if (p_MenuForm.ComWait(m_receiver) == false) return;
            try
            {
                // Sends the cancel trigger; finally releases the link with ComEnd even if the call
                // throws.
                p_ComMdTCPIP.CancelTrigger(3);
            }
            finally
            {
                p_MenuForm.ComEnd(m_receiver);
            }
        }

        /// <summary>
        /// 送信器一括設定書き込みスレッド Tcp通信
        /// </summary>
        /// <param name="receiver"></param>
        /// <param name="_transmitters"></param>
        /// <param name="_transmitter"></param>
        private WriteStatus TransmitterAllWrite(ReceiverData receiver, TransmitterData[] _transmitters, TransmitterData _transmitter)
        {
            // 送信器情報を取得
            for (int i = 0; i < _transmitters.Length; i++)
            {
                // Unchecked rows are skipped; i indexes both the transmitter array and the grid
                // rows.
                if (Convert.ToBoolean(dgvTransmitterItiran.Rows[i].Cells[0].Value) == false) continue;

                // One ComData per transmitter, used after the write to switch the transmitter to
                // monitoring.
                var com = new ComData();
                WriteStatus result = WriteStatus.Success;

                // Up to three attempts. Only a TimeOut repeats the read and write pair, so Error
                // or Cancel ends the loop at once.
                int cnt = 3;
                do
                {
                    // The timeout in seconds depends on Level minus one: Level 2 gives 3+220=223,
                    // Level 3 gives 3+415=418, Level 4 gives 4+500=504, and so on up to Level 8
                    // with 5+895=900. Any other level keeps 3.
                    int timeOut = 3;

                    switch (_transmitters[i].Level - 1)
                    {
                        case 1:
                            timeOut += 220;
                            break;
                        case 2:
                            timeOut += 415;
                            break;
                        case 3:
                            timeOut = 4;
                            timeOut += 500;
                            break;
                        case 4:
                            timeOut = 4;
                            timeOut += 585;
                            break;
                        case 5:
                            timeOut = 5;
                            timeOut += 725;
                            break;
                        case 6:
                            timeOut = 5; 
                            timeOut += 810;
                            break;
                        case 7:
                            timeOut = 5;
                            timeOut += 895;
                            break;
                    }

                    DataGridViewProgressBarCell cell = (DataGridViewProgressBarCell)dgvTransmitterItiran.Rows[i].Cells[3];
                    // The bar covers the read and then the write, so its maximum is twice the
                    // timeout: 418 gives 836, the read fills 0–418 and the write fills 418–836.
                    cell.Maximum = timeOut * 2;
					cell.Minimum = 0;
					cell.Value = 0;

					// 送信器データの読み取り
					result = TransmitterRead(p_ComMdTCPIP, i, receiver, _transmitters[i], cell, timeOut);
                    // A write only follows a successful read, and a timed-out read retries the
                    // whole pair.
                    if (result == WriteStatus.Success)
                    {
                        // 送信器データ書き込み
                        result = TransmitterWrite(p_ComMdTCPIP, i, receiver, _transmitters[i], _transmitter, cell, timeOut);
                    }
                    cnt--;
                } while (result == WriteStatus.TimeOut && cnt > 0);

                // キャンセル・通信エラー
                if (result == WriteStatus.Cancel || result == WriteStatus.Error) return result;

                // タイムアウト
                if (result == WriteStatus.TimeOut)
                {
                    // After three timeouts the transmitter is logged as timed out and the loop
                    // goes on to the next checked row, so the batch can still end as Success.
                    using (var db = new LogDataDb())
                    {
                        db.InsertOperationHistory(
                            user_id: m_data.User.UserID,
                            user_name: m_data.User.FullName,
                            kind: "送信器設定",
                            behavior: "送信器ID：「" + _transmitters[i].ID.ToString("X") + "」 一括設定変更 タイムアウト",
                            detail: m_data.User.Comment,
                            machineDetail: "送信器名称：「" + _transmitters[i].Name + "」\r\n");
                    }
                }
                else if (result == WriteStatus.Success && (_transmitters[i].Type == 5 || _transmitters[i].Type == 21))
                {
                    // 送信器Telの場合、送信器テーブルを更新する
                    using (var db = new LogDataDb())
                    {
                        // For types 5 and 21, the fourth template channel is the one
                        // TransmitterWrite placed as channel 2, so its unit and x1/x2 go to the
                        // table and TbTrn is reloaded from the database.
                        CHData[] chd = _transmitter.GetChs();
                        db.UpdateTransmitterUnit(_transmitters[i].ID, chd[3].Unit);
                        db.UpdateScaring(_transmitters[i].ID, chd[3].x1, chd[3].x2);
                        m_data.PC.TbTrn = db.ReadTransmitterData();
                    }
                }

                // 送信器画面へ切り替える
                if (!p_MenuForm.ComWait(receiver)) return WriteStatus.Error;
                try
                {
                    // Reconnects to put the transmitter into monitoring and refresh its status.
                    // Any nonempty error string aborts the whole batch with Error, and finally
                    // still closes the port and releases the link.
                    if (p_ComMdTCPIP.TcpPortOpen() != string.Empty) return WriteStatus.Error;
                    if (p_ComMdTCPIP.ReceiverIDCheck(receiver.ID) != string.Empty) return WriteStatus.Error;
                    if (com.ComLANMonitorData(p_ComMdTCPIP, _transmitters[i].TerminalNo, _transmitters[i].ID, _transmitters[i].Monitor) != string.Empty) return WriteStatus.Error;

                    // 送信器状態を得る
                    var trninfos = new List<TransmitterInfo[]>();
                    // Status gathered into trninfos feeds the tree node update below.
                    if (com.ComStatusLANOne(p_ComMdTCPIP, _transmitters[i].TerminalNo, _transmitters[i], p_MenuForm, trninfos) != string.Empty) return WriteStatus.Error;

                    // 送信器階層を取得
                    ExTreeNode trnnode = p_MenuForm.TransmitterNodeSearch(_transmitters[i]);
                    // The tree node for this transmitter is given the updated object before the
                    // node and list views are refreshed.
                    trnnode.Transmitter = _transmitters[i];
                    p_MenuForm.UpdateTransmitterInfoOne(trnnode, trninfos);
                    p_MenuForm.UpdateItiran(false);
                }
                catch (Exception err)
                {
                    // An exception here is only logged, and the loop continues with the next row.
                    m_debug.DebugLog("送信器データ一括書き込み", err);
                }
                finally
                {
                    p_ComMdTCPIP.TcpPortClose();
                    p_MenuForm.ComEnd(receiver);
                }
            }
            // Reached only when every checked row ended in Success or TimeOut.
            return WriteStatus.Success;
        }

        /// <summary>
        /// 送信器データの読み取り
        /// </summary>
        /// <param name="commdtcp"></param>
        /// <param name="index"></param>
        /// <param name="receiver"></param>
        /// <param name="transmitter"></param>
        /// <param name="dgvprogcell"></param>
        /// <param name="timeout"></param>
        private WriteStatus TransmitterRead(ComMDTCPIP commdtcp, int index, ReceiverData receiver, TransmitterData transmitter, DataGridViewProgressBarCell dgvprogcell, int timeout)
        {
            // ReceiverNo is 1-based. This receiver from m_data goes to FlagWaitLAN for event-time
            // updates, while the receiver parameter is used for the link.
            ReceiverData dbReceiver = m_data.Receiver[transmitter.ReceiverNo - 1];
            dgvTransmitterItiran.Rows[index].Cells[3].Value = 0;
            // If the link cannot be claimed the read fails with Error, which the caller does not
            // retry.
            if (!p_MenuForm.ComWait(receiver)) return WriteStatus.Error;
            string err;
            try
            {
                // Each call returns an empty string on success. Returning from inside try still
                // runs finally, which closes the port and releases the link.
                err = commdtcp.TcpPortOpen();
                if (err != string.Empty) return WriteStatus.Error;
                err = commdtcp.ReceiverIDCheck(receiver.ID);
                if (err != string.Empty) return WriteStatus.Error;
                // The port is closed right after this trigger; completion is then detected only
                // through the transmitter's status flags in FlagWaitLAN.
                err = commdtcp.SettingReadTrigger(transmitter.ID);
                if (err != string.Empty) return WriteStatus.Error;

                // Set once the read trigger is sent, and cleared again below when the wait times
                // out.
                p_MenuForm.p_IsTerminalFlagRead = true;
            }
            catch (Exception err1)
            {
                // An exception is logged and the method still goes on to the flag wait.
                m_debug.DebugLog("送信器データ読み込み", err1);
            }
            finally
            {
                commdtcp.TcpPortClose();
                p_MenuForm.ComEnd(receiver);
            }

            // LAN、スレーブフラグ監視
            btnCancel.Enabled = true;
            // The name cell is the status cell that FlagWaitLAN colors, and the progress cell is
            // the one sized by the caller.
            if (!FlagWaitLAN(dbReceiver, transmitter, true, transmitter.Level - 1, dgvTransmitterItiran.Rows[index].Cells[1], dgvprogcell, timeout))
            {
                // A false result counts as a cancel only when m_cancel is set; otherwise it is a
                // timeout, which includes the overall limit in FlagWaitLAN.
                if (m_cancel)
                {
                    // Yellow marks the row where the batch was cancelled.
                    dgvTransmitterItiran.Rows[index].Cells[1].Style.BackColor = Color.Yellow;
                    return WriteStatus.Cancel;
                }
                p_MenuForm.p_IsTerminalFlagRead = false; // タイムアウト
                return WriteStatus.TimeOut;
            }
            return WriteStatus.Success;
        }
        
        /// <summary>
        /// 送信器データの書き込み
        /// </summary>
        /// <param name="commdtcp"></param>
        /// <param name="index"></param>
        /// <param name="receiver"></param>
        /// <param name="transmitter"></param>
        /// <param name="transmitterdata"></param>
        /// <param name="dgvprogcell"></param>
        /// <param name="timeout"></param>
        private WriteStatus TransmitterWrite(ComMDTCPIP commdtcp, int index, ReceiverData receiver, TransmitterData transmitter, TransmitterData transmitterdata, DataGridViewProgressBarCell dgvprogcell, int timeout)
        {
            // Same 1-based receiver lookup as in TransmitterRead, used only for the flag wait.
            ReceiverData dbReceiver = m_data.Receiver[transmitter.ReceiverNo - 1];

            dgvTransmitterItiran.Rows[index].Cells[3].Value = 0;

            // 読み込み中に書き込みがあった場合、書き込みが終わるまで待つ
            while (transmitter.Status.IsSettingWrite)
            {
                // Waits every 10 ms for a write still flagged as running to clear. dtUserTimeOut
                // is refreshed and messages are pumped so a Cancel click can be seen here.
                if (m_cancel) return WriteStatus.Cancel;
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                Thread.Sleep(10);
                Application.DoEvents();
            }
            // Failing to claim the link returns Error before the target object is changed.
            if (!p_MenuForm.ComWait(receiver)) return WriteStatus.Error;
            string err;
            // omote is the target's own channel array and ura the batch template. The switch
            // overwrites omote slots with clones of template channels, and omote is then set back
            // on the target.
            CHData[] omote = transmitter.GetChs();       // 送信器データを一時退避
            CHData[] ura = transmitterdata.GetChs();     // 一括設定データ　子機情報
            try
            {
                // The target object is changed in place before any communication, copying the
                // common settings from the batch data.
                transmitter.Syuroku = transmitterdata.Syuroku;
                transmitter.Sampling = transmitterdata.Sampling;
                transmitter.KeyLock = transmitterdata.KeyLock;
                transmitter.WatchAlways = transmitterdata.WatchAlways;
                transmitter.WarninWatchTime1 = transmitterdata.WarninWatchTime1;
                transmitter.WarninWatchTime2 = transmitterdata.WarninWatchTime2;
                transmitter.WarningWatchWeek = transmitterdata.WarningWatchWeek;
                transmitter.OutWarning = transmitterdata.OutWarning;     // Y出力選択(ALL Warning)
                transmitter.TerminalBlock = transmitterdata.TerminalBlock;
                transmitter.KeyLock = transmitterdata.KeyLock;
                transmitter.IsStartStop = transmitterdata.IsStartStop;
                transmitter.IsRetry = transmitterdata.IsRetry;
                // Is230Enable is always turned on, whatever the batch data holds.
                transmitter.Is230Enable = true;
                // Types with bit 0x10 set, such as 0x10–0x16 in the switch below, always get
                // IsHiSpeed false; the rest take the batch value.
                if ((transmitter.Type & 0x10) == 0x10) transmitter.IsHiSpeed = false;   // リモコン送信器は通信スピード なしにする
                else transmitter.IsHiSpeed = transmitterdata.IsHiSpeed;

                // Single-channel types take template 0 (℃). Types 0x02/0x12 take %RH as channel 1
                // and ℃ as channel 2. Types 0x05/0x15 take the V template and the fourth. Types
                // 0x06/0x16 swap like 0x02 but without rounding. Any other type keeps its own
                // channels and ChNum.
                switch (transmitter.Type)
                {
                    case 0x00:
                    case 0x01:
                    case 0x03:
                    case 0x04:
                    case 0x10:
                    case 0x11:
                    case 0x13:
                    case 0x14:
                        omote[0] = ura[0].Clone();
                        transmitter.ChNum = 1;
                        break;
                    case 0x02:
                    case 0x12:
                        omote[0] = ura[1].Clone();
                        omote[1] = ura[0].Clone();
                        var calcul = new clsCulc();
                        // Channel 1 of these types has its offset and every threshold passed
                        // through ToRoundDown with 0 digits, and its Decimal is set to 0.
                        omote[0].Offset = (float)calcul.ToRoundDown(omote[0].Offset, 0);
                        omote[0].HiHiValue = (float)calcul.ToRoundDown(omote[0].HiHiValue, 0);
                        omote[0].HiValue = (float)calcul.ToRoundDown(omote[0].HiValue, 0);
                        omote[0].LowLowValue = (float)calcul.ToRoundDown(omote[0].LowLowValue, 0);
                        omote[0].LowValue = (float)calcul.ToRoundDown(omote[0].LowValue, 0);
                        omote[0].UpDevValue = (float)calcul.ToRoundDown(omote[0].UpDevValue, 0);
                        omote[0].DownDevValue = (float)calcul.ToRoundDown(omote[0].DownDevValue, 0);
                        omote[0].Decimal = 0;
                        transmitter.ChNum = 2;
                        break;
                    case 0x05:
                    case 0x15:
                        omote[0] = ura[2].Clone();
                        omote[1] = ura[3].Clone();
                        transmitter.ChNum = 2;
                        break;
                    case 0x06:
                    case 0x16:
                        omote[0] = ura[1].Clone();
                        omote[1] = ura[0].Clone();
                        transmitter.ChNum = 2;
                        break;
                }
                // SetChs must come before TransmitterDataWrite so the mapped channels are part of
                // the data sent.
                transmitter.SetChs(omote);

                // 設定値をデータで書き込む
                err = commdtcp.TcpPortOpen();
                if (err != string.Empty) return WriteStatus.Error;
                err = commdtcp.ReceiverIDCheck(receiver.ID);
                if (err != string.Empty) return WriteStatus.Error;
                err = commdtcp.TransmitterDataWrite(transmitter);
                if (err != string.Empty) return WriteStatus.Error;
                err = commdtcp.SettingWriteTrigger(transmitter.ID);
                if (err != string.Empty) return WriteStatus.Error;
            }
            catch (Exception err1)
            {
                // An exception is logged and the method still goes on to wait for the write flags.
                m_debug.DebugLog("送信器データ書き込み", err1);
            }
            finally
            {
                commdtcp.TcpPortClose();
                p_MenuForm.ComEnd(receiver);
            }

            // LAN、スレーブフラグ監視
            btnCancel.Enabled = true;
            // Write half: FlagWaitLAN adds the timeout to the progress value, so the bar continues
            // from where the read left it.
            if (!FlagWaitLAN(dbReceiver, transmitter, false, transmitter.Level - 1, dgvTransmitterItiran.Rows[index].Cells[1], dgvprogcell, timeout))
            {
                if (m_cancel)
                {
                    dgvTransmitterItiran.Rows[index].Cells[1].Style.BackColor = Color.Yellow;
                    return WriteStatus.Cancel;
                }
                p_MenuForm.p_IsTerminalFlagRead = false; // タイムアウト
                return WriteStatus.TimeOut;
            }

            // 送信器Telの場合、送信器テーブルを更新する
            using (var db = new LogDataDb())
            {
                // The table update for types 5 and 21 uses omote[1], which the switch filled from
                // the fourth template channel.
                if (transmitter.Type == 5 || transmitter.Type == 21)
                {
                    db.UpdateTransmitterUnit(transmitter.ID, omote[1].Unit);
                    db.UpdateScaring(transmitter.ID, omote[1].x1, omote[1].x2);
                    m_data.PC.TbTrn = db.ReadTransmitterData();
                }
            }

            // 送信機設定履歴
            string detail = OperationHistoryDetail(transmitter);
            // History is recorded only after the write flag reports completion; the detail lists
            // the settings now held by the target.
            m_dbthread.OperationHistoryThread(
                userid: m_data.User.UserID,
                fullname: m_data.User.FullName,
                classification: "送信器設定",
                receiverid: receiver.ID, receivername: receiver.Name,
                content: "送信器ID：「" + transmitter.ID.ToString("X") + "」 一括設定変更",
                comment: m_data.User.Comment,
                detail: "送信器名称：「" + transmitter.Name + "」\r\n" + detail);
            return WriteStatus.Success;
        }

        /// <summary>
        /// LAN WAIT
        /// </summary>
        /// <param name="receiver"></param>
        /// <param name="_transmitter"></param>
        /// <param name="isread"></param>
        /// <param name="terminallevel"></param>
        /// <param name="dgvstatus"></param>
        /// <param name="dgvprog"></param>
        /// <param name="TIMEOUT"></param>
        private bool FlagWaitLAN(ReceiverData receiver, TransmitterData _transmitter, bool isread, int terminallevel, DataGridViewCell dgvstatus, DataGridViewProgressBarCell dgvprog, int TIMEOUT)
        {
            // Overall limit of 3600 s, one hour. Going past it returns false, which callers treat
            // as a timeout.
            const int ALLTIMEOUT = 3600;                    // Sec 全体タイムアウト
            // watch times only the phase after the busy flag is first seen; until then it reads
            // zero, and it feeds only the progress bar.
            var watch = new Stopwatch();                    // 処理時間計測
            var allwatch = new Stopwatch();                 // 全体処理時間計測

            allwatch.Start();
            // The loop ends by break on the done flag, or returns false on the overall limit, the
            // device timeout flag or a cancel.
            while (true)
            {
                // ユーザータイマアウト
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                // TIMEOUT only caps the bar update and never ends the wait. With TIMEOUT 418 and
                // the write phase 100 s in, the bar shows 518 of 836.
                int wsec = (int)watch.ElapsedMilliseconds / 1000;
                if (wsec <= TIMEOUT && wsec >= 0)
                {
                    if (isread == false) wsec += TIMEOUT;
                    dgvprog.Value = wsec;
                }

                if ((int)allwatch.ElapsedMilliseconds / 1000 > ALLTIMEOUT)
                {
                    dgvstatus.Style.BackColor = Color.Yellow;
                    dgvprog.Value = 0;
                    return false;
                }

                // IsSettingRead marks the read as running. IsSettingReadStart marks it finished
                // and is cleared so a later wait does not see it again, and a set
                // IsSettingReadTimeout then turns the finish into a failure.
                if (isread)
                {
                    if (_transmitter.Status.IsSettingRead)
                    {
                        // Start on a Stopwatch that is already running has no effect, so repeated
                        // passes keep the first start time.
                        watch.Start();
                        dgvstatus.Style.BackColor = Color.Orange;
                    }
                    if (_transmitter.Status.IsSettingReadStart)                                  // スレーブ用完了フラグ
                    {
                        _transmitter.Status.IsSettingReadStart = false;                             // スレーブ用完了フラグ戻し

                        if (_transmitter.Status.IsSettingReadTimeout)                           // TIMEOUT発生
                        {
                            dgvstatus.Style.BackColor = Color.Yellow;
                            dgvprog.Value = 0;
                            return false;
                        }
                        break;
                    }
                }
                else
                {
                    // Same pattern for writing, except that a finished write also turns the name
                    // cell blue, while a finished read leaves it orange.
                    if (_transmitter.Status.IsSettingWrite)
                    {
                        watch.Start();
                        dgvstatus.Style.BackColor = Color.Orange;
                    }
                    if (_transmitter.Status.IsSettingWriteStart)
                    {
                        _transmitter.Status.IsSettingWriteStart = false;

                        if (_transmitter.Status.IsSettingWriteTimeout)　                     // TIMEOUT発生
                        {
                            dgvstatus.Style.BackColor = Color.Yellow;
                            dgvprog.Value = 0;
                            return false;
                        }
                        dgvstatus.Style.BackColor = Color.DodgerBlue;
                        break;
                    }
                }

                // キャンセル押下
                if (m_cancel)
                {
                    // On cancel, the busy flag is cleared and the receiver's event time is updated
                    // through m_dbthread before returning false.
                    watch.Stop();
                    if (isread)
                    {
                        _transmitter.Status.IsSettingRead = false; // キャンセルしたのでフラグを落とす
                        m_dbthread.UpdateSettingReadEventTimeThread(receiver);
                    }
                    else
                    {
                        _transmitter.Status.IsSettingWrite = false; // キャンセルしたのでフラグを落とす
                        m_dbthread.UpdateSettingWriteEventTimeThread(receiver);
                    }

                    return false;
                }

                // Pumps messages so the Cancel button and progress repaint work between polls
                // about 10 ms apart.
                Application.DoEvents();
                Thread.Sleep(10);
            }

            // On success the event time is updated and the bar set to the end of its half: TIMEOUT
            // after the read and TIMEOUT*2 after the write.
            watch.Stop();
            if (isread)
            {
                m_dbthread.UpdateSettingReadEventTimeThread(receiver);
                dgvprog.Value = TIMEOUT;
            }
            else
            {
                m_dbthread.UpdateSettingWriteEventTimeThread(receiver);
                dgvprog.Value = TIMEOUT * 2;
            }
            return true;
        }

        /// <summary>
        /// 送信機設定 操作履歴
        /// </summary>
        private string OperationHistoryDetail(TransmitterData transmitter)
        {
            // Builds a CRLF-separated list of the settings for the history entry, with channels
            // taken after TransmitterWrite's type mapping.
            string detail = string.Empty;

            // 基本設定
            detail = "収録モード設定：" + transmitter.Syuroku + "\r\n";
            detail += "収録間隔：" + transmitter.Sampling.Text + "\r\n";
            detail += "収録状態：";
            if (transmitter.IsStartStop) detail += "収録開始\r\n";
            else detail += "収録停止\r\n";
            detail += "キーロック：";
            if (transmitter.KeyLock) detail += "有効\r\n";
            else detail += "無効\r\n";

            CHData[] chd = transmitter.GetChs();
            // Types 6 and 22 record the decimal position of channel 1, which the mapping filled
            // from the %RH template.
            if (transmitter.Type == 6 || transmitter.Type == 22)
            {
                detail += "湿度小数点位置：";
                detail += chd[0].Decimal + "\r\n";
            }

            // 送信器の種類
            if (transmitter.Type == 5 || transmitter.Type == 21)
            {
                // Each coefficient decimal is increased by one before formatting: a stored 1
                // becomes 2, so 1.5 prints as "1.50".
                short ADec = (short)(chd[1].CoefficientADecimal + 1);
                short BDec = (short)(chd[1].CoefficientBDecimal + 1);
                // A CoefficientA equal to DummyData means scaling is not in use, as set for the
                // templates in Load.
                if (chd[1].CoefficientA != ModbusCommand.DummyData)
                {
                    detail += "スケーリング機能を使用する";
                    detail = detail + " 係数A：" + ValueDecimal(chd[1].CoefficientA, ADec, "") + " 係数B：" + ValueDecimal(chd[1].CoefficientB, BDec, "") + "\r\n";
                    detail = detail + "小数点位置：" + chd[1].Decimal + "\r\n";
                    detail = detail + "スケーリング単位：" + chd[1].Unit + "\r\n";
                    detail += "下限をゼロにする：";
                    if (chd[1].LowerLimitZero) detail += "有効\r\n";
                    else detail += "無効\r\n";
                }
                else detail += "スケーリング機能を使用しない\r\n";
            }

            // Every channel in chd is listed; the first is labeled CH1 and every later one CH2.
            for (short j = 0; j < chd.Length; j++)
            {
                if (j == 0)
                {
                    detail += "[CH1警報値]\r\n";
                }
                else
                {
                    detail += "[CH2警報値]\r\n";
                }

                // Warningtext gives an empty string when the check is off, and only enabled alarms
                // print a value with the unit.
                string val = Warningtext(chd[j].HiHiChk, chd[j].HiHiValue, chd[j].Decimal);
                detail += "上上限警報：";
                if (chd[j].HiHiChk)
                    detail = detail + "有効 警報値[" + val + chd[j].Unit + "]\r\n";
                else detail += "無効\r\n";

                val = Warningtext(chd[j].HiChk, chd[j].HiValue, chd[j].Decimal);
                detail += "上限警報：";
                if (chd[j].HiChk)
                    detail = detail + "有効 警報値[" + val + chd[j].Unit + "]\r\n";
                else detail += "無効\r\n";

                val = Warningtext(chd[j].LowChk, chd[j].LowValue, chd[j].Decimal);
                detail += "下限警報：";
                if (chd[j].LowChk)
                    detail = detail + "有効 警報値[" + val + chd[j].Unit + "]\r\n";
                else detail += "無効\r\n";

                val = Warningtext(chd[j].LowLowChk, chd[j].LowLowValue, chd[j].Decimal);
                detail += "下下限警報：";
                if (chd[j].LowLowChk)
                    detail = detail + "有効 警報値[" + val + chd[j].Unit + "]\r\n";
                else detail += "無効\r\n";

                val = Warningtext(chd[j].UpDevChk, chd[j].UpDevValue, chd[j].Decimal);
                detail += "上昇変化率：";
                if (chd[j].UpDevChk)
                    detail = detail + "有効 警報値[" + val + chd[j].Unit + "]\r\n";
                else detail += "無効\r\n";

                // The falling rate is logged as a positive number because of Math.Abs.
                val = Warningtext(chd[j].DownDevChk, Math.Abs(chd[j].DownDevValue), chd[j].Decimal);
                detail += "下降変化率：";
                if (chd[j].DownDevChk)
                    detail = detail + "有効 警報値[" + val + chd[j].Unit + "]\r\n";
                else detail += "無効\r\n";

                // 電圧以外で、温度表記の場合に積算警報を追加する
                if (chd[j].Unit == "℃" && chd[0].Unit != "V")
                {
                    // Cumulative alarms are listed only for a ℃ channel when channel 1 is not V,
                    // and the reference value prints only if either of them is enabled.
                    val = Warningtext(chd[j].AdditionLowChk, chd[j].AdditionLowValue, chd[j].Decimal);
                    detail += "積算警報Low：";
                    if (chd[j].AdditionLowChk)
                        detail = detail + "有効 警報値[" + val + chd[j].Unit + "]\r\n";
                    else detail += "無効\r\n";

                    val = Warningtext(chd[j].AdditionHighChk, chd[j].AdditionHighValue, chd[j].Decimal);
                    detail += "積算警報High：";
                    if (chd[j].AdditionHighChk)
                        detail = detail + "有効 警報値[" + val + chd[j].Unit + "]\r\n";
                    else detail += "無効\r\n";

                    if (chd[j].AdditionLowChk || chd[j].AdditionHighChk)
                    {
                        val = Warningtext((chd[j].AdditionLowChk || chd[j].AdditionHighChk), chd[j].AdditionRefValue, chd[j].Decimal);
                        detail += "積算基準値：[" + val + chd[j].Unit + "]\r\n";
                    }
                }


                // The offset is always printed, since passing true forces Warningtext to format
                // it.
                val = Warningtext(true, chd[j].Offset, chd[j].Decimal);
                detail += "オフセット：[" + val + chd[j].Unit + "]\r\n";

                detail += "警報遅延回数：[" + chd[j].WarningNum.ToString() + "回]\r\n";
                detail += "変化率警報成立条件：[" + chd[j].UpandDownNum.ToString() + "回]\r\n";
            }

            detail += "警報監視時間：";
            if (transmitter.WatchAlways) detail += "24時間監視設定\r\n";
            else detail = detail + "時間指定 " + transmitter.WarninWatchTime1.ToString("HH:mm") + "～" + transmitter.WarninWatchTime2.ToString("HH:mm") + "\r\n";

            detail += "警報監視曜日：";
            // The detail already holds text at this point, so every later day is preceded by a
            // space; 0x7f from Load lists all seven days.
            if ((transmitter.WarningWatchWeek & 0x01) == 0x01) detail += "日曜";
            if ((transmitter.WarningWatchWeek & 0x02) == 0x02)
            {
                if (detail != string.Empty) detail += " ";
                detail += "月曜";
            }
            if ((transmitter.WarningWatchWeek & 0x04) == 0x04)
            {
                if (detail != string.Empty) detail += " ";
                detail += "火曜";
            }
            if ((transmitter.WarningWatchWeek & 0x08) == 0x08)
            {
                if (detail != string.Empty) detail += " ";
                detail += "水曜";
            }
            if ((transmitter.WarningWatchWeek & 0x10) == 0x10)
            {
                if (detail != string.Empty) detail += " ";
                detail += "木曜";
            }
            if ((transmitter.WarningWatchWeek & 0x20) == 0x20)
            {
                if (detail != string.Empty) detail += " ";
                detail += "金曜";
            }
            if ((transmitter.WarningWatchWeek & 0x40) == 0x40)
            {
                if (detail != string.Empty) detail += " ";
                detail += "土曜";
            }
            detail += "\r\n";

            // The terminal block line appears only for types with bit 0x10 and the speed line only
            // for the rest, matching the IsHiSpeed rule in TransmitterWrite.
            if ((transmitter.Type & 0x10) == 0x10)
            {
                detail += "警報端子台設定：";
                if (transmitter.TerminalBlock) detail += "警報接点出力\r\n";
                else detail += "警報外部トリガ入力\r\n";
            }

            detail += "リトライ回数：";
            if (transmitter.IsRetry) detail += "増加\r\n";
            else detail += "通常\r\n";
            
            if ((transmitter.Type & 0x10) != 0x10)
            {
                detail += "通信スピード：";
                if (transmitter.IsHiSpeed) detail += "高速\r\n";
                else detail += "通常\r\n";
            }
            return detail;
        }

        /// <summary>
        /// 小数点表示
        /// </summary>
        private string ValueDecimal(float value, short dec, string unit)
        {
            // A dec of 1 to 4 picks a fixed pattern; any other value leaves the format empty,
            // which gives the float's default formatting. For example, 2.5 with dec 3 gives
            // "2.500".
            string val = string.Empty;
            string info = null;

            switch (dec)
            {
                case 1:
                    val = "0.0";
                    break;
                case 2:
                    val = "0.00";
                    break;
                case 3:
                    val = "0.000";
                    break;
                case 4:
                    val = "0.0000";
                    break;
                default:
                    val = string.Empty;
                    break;
            }

            // The unit is appended as given; the only caller here passes an empty unit.
            info = value.ToString(val) + unit;

            return info;
        }
        /// <summary>
        /// 警報記入
        /// </summary>
        private string Warningtext(bool chk, float data, int dec)
        {

            // A dec of 2 builds the format "0.00", so 25.456 gives "25.46". A dec of 0 or less
            // uses the default ToString.
            if (chk)
            {
                string val = string.Empty;
                if (dec > 0)
                {
                    string val1 = string.Empty;
                    for (int i = 0; i < dec; i++)
                    {
                        val1 += "0";
                    }

                    val = data.ToString("0." + val1);
                }
                else
                {
                    val = data.ToString();
                }


                return val;
            }
            else
            {
                return string.Empty;
            }
        }
    }
}

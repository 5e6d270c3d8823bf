/*
 * Shows, per transmitter, its receiver, hexadecimal ID, name, position and radio retry count in a
 * grid, and stamps the time of each refresh. UpdateWirelessComCount runs once on load and is
 * public, so it can be called again to refresh. It reuses the existing rows unless the transmitter
 * count has changed. Any exception is only logged, which leaves rows written before the failure as
 * they are.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 電波リトライ画面 (エンジニアリング)
    /// </summary>
    /// <remarks>
    /// エンジニアリングモードでCtrl+Alt+8で開く。
    /// この画面が開いている間、常時監視が受信器ごとに送信器の無線通信リトライ回数
    /// (入力レジスタ9000～)を読み込み(TransmitterData.ComCount)、UpdateWirelessComCountで表示を更新する。
    /// </remarks>
    public partial class frmElectricWaveRetry : ctl.ChildForm
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmElectricWaveRetry()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// Loadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmElectricWaveRetry_Load(object sender, EventArgs e)
        {
            // Fills the grid once as the screen opens.
            UpdateWirelessComCount();
        }

        /// <summary>
        /// 閉じるボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 表示更新

        /// <summary>
        /// 無線通信リトライ回数の表示更新
        /// </summary>
        /// <remarks>
        /// 行は全送信器(受信器順・ツリー順)。送信器の台数が変わったら行を作り直す。
        /// </remarks>
        public void UpdateWirelessComCount()
        {
            try
            {
                // A null Transmitter or Receiver array throws at the first Length access below,
                // and the exception is caught and logged.
                TransmitterData[] transmitter = m_data.Transmitter;
                ReceiverData[] receiver = m_data.Receiver;

                // 送信器数変更
                if (dgvRetry.Rows.Count != transmitter.Length)
                {
                    // Rows are rebuilt only when the count differs, because every cell is
                    // rewritten on each call anyway; with 3 rows and 5 transmitters the grid is
                    // cleared and 5 empty rows are added.
                    dgvRetry.Rows.Clear();
                    for (int i = 0; i < transmitter.Length; i++)
                    {
                        dgvRetry.Rows.Add();
                    }
                }

                for (int i = 0; i < transmitter.Length; i++)
                {
                    // 受信器(ReceiverNoは1から)
                    if (transmitter[i].ReceiverNo > 0 && transmitter[i].ReceiverNo <= receiver.Length)
                    {
                        ReceiverData rcv = receiver[transmitter[i].ReceiverNo - 1];
                        dgvRetry.Rows[i].Cells[col受信器.Index].Value = p_MenuForm.ReceiverIDMessage(m_data.PC, rcv);
                    }
                    else
                    {
                        dgvRetry.Rows[i].Cells[col受信器.Index].Value = string.Empty;
                    }

                    // The ID is written in uppercase hex, so 255 shows as "FF".
                    dgvRetry.Rows[i].Cells[col送信器ID.Index].Value = transmitter[i].ID.ToString("X");
                    dgvRetry.Rows[i].Cells[col送信器名.Index].Value = p_MenuForm.TransmitterIDMessage(transmitter[i]);
                    dgvRetry.Rows[i].Cells[col位置.Index].Value = transmitter[i].TerminalNo;
                    dgvRetry.Rows[i].Cells[colリトライ回数.Index].Value = transmitter[i].ComCount;
                }

                lblUpdate.Text = "更新日時：" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateWirelessComCount", ex);
            }
        }

        #endregion
    }
}

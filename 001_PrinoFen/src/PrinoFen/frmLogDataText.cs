/*
 * Shows recorded logger data as fixed-width text in the text box inherited from frmWarning, with a
 * status label and progress bar added by the designer. Callers append blocks through
 * LogDataTextDataWrite or TextWrite, and both pass their text to PrintWarningText. ControlStatus
 * switches the label between an in-progress and a finished state. Once the text box passes 70000
 * lines, its content is saved to a dated desktop folder through SaveText and then emptied, so long
 * runs are split across several files.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BufferData;

namespace PrinoFen
{
    /// <summary>
    /// 収録データの出力
    /// </summary>
    public partial class frmLogDataText : frmWarning
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmLogDataText()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 収録データテキスト画面ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLogDataText_Load(object sender, EventArgs e)
        {
            // At load time this replaces the FileTitle value that the designer assigned.
            FileTitle = "収録データ";
        }
        /// <summary>
        /// 警報テキストボックスクリア処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            //ステータスの表示
            lblStatus.Text = string.Empty;
            lblStatus.BackColor = Color.White;

            //プログレスバーのクリア
            proglog.Value = 0;

            //警報データテキストのクリア
            LogDataTextCrear();
        }

        /// <summary>
        /// 警報テキストボックスのアクリア
        /// </summary>
        public void LogDataTextCrear()
        {
            //データの削除
            txtWarnngText.Clear();
        }
        /// <summary>
        /// テキスト情報の書き込む
        /// </summary>
        /// <param name="text">出力テキスト</param>
        public void TextWrite(string text)
        {
            //警報出力情報
            string out_text = string.Empty;

            // Each call appends exactly one line ending in CRLF.
            out_text = out_text + text + "\r\n";

            PrintWarningText(out_text);
        }

        /// <summary>
        /// 収録データの書き込み
        /// </summary>
        /// <param name="log">収録データ</param>
        /// <param name="_prog">プログレスバー</param>
        public void LogDataTextDataWrite(BufferData.LogData log, ProgressBar _prog)
        {
            //警報出力情報
            string out_text = string.Empty;

            //チャンネル情報取得
            CHData[] ch = log.GetChs();

            //挿入文字
            string space = string.Empty;

            //送信器情報
            out_text = out_text + "収録データ収集時刻" + "　" + DateTime.Now.ToString() + "\r\n";
            // The ID is printed as uppercase hexadecimal, so 255 appears as FF.
            out_text = out_text + "送信器ID" + "　" + log.ID.ToString("X") + "\r\n";
            out_text = out_text + "計測データ数" + "　" + log.DataNum.ToString() + "\r\n";

            //見出し
            out_text = out_text + "|  NO  |         日付        |    CH1   |    CH2   |" + "\r\n";

            // One row is written per record. NO is StartText plus the 1-based index, so StartText
            // 100 with i = 0 gives 101, padded to 7 characters.
            for (int i = 0; i < log.DataNum; i++)
            {
                //NO
                out_text = out_text + (log.StartText + i + 1).ToString().PadLeft(7);

                //日付
                out_text = out_text + Convert.ToDateTime(log.LogRecordDate[i]).ToString("yyyy/MM/dd HH:mm:ss").PadLeft(21);

                // Every channel in ch fills an 11-character column so rows stay aligned. Channels
                // at or beyond ChNum get blank padding instead of a value.
                for (int j = 0; j < ch.Length; j++)
                {
                    //計測CHのみ出力
                    if (j < log.ChNum)
                    {
                        // A value equal to ModbusCommand.DummyData means no measurement and is
                        // shown as "---" followed by the unit.
                        if (Convert.ToDouble(ch[j].Data[i]) != ModbusCommand.DummyData)
                        {
                            out_text = out_text + p_MenuForm.ParametersChange(Convert.ToSingle(ch[j].Data[i]), ch[j].Decimal, ch[j].Unit).PadLeft(11);
                        }
                        else
                        {
                            out_text = out_text + ("---" + ch[j].Unit).PadLeft(11);
                        }
                    }
                    else
                    {
                        out_text = out_text + space.PadLeft(11);
                    }
                }
                out_text = out_text + "\r\n";

                // The caller's progress bar advances one step per row, so its Maximum and Step
                // must match DataNum. DoEvents repaints the UI during long loops but also lets
                // other events run mid-write.
                _prog.PerformStep();
                Application.DoEvents();


            }

            //取り込み欠損
            if (log.LossStartNum > 0)
            {
                // The loss line is added only when LossStartNum is positive, and it reports
                // LossNum.
                out_text = out_text +
                    "欠損数" + log.LossNum.ToString() + "\r\n";
            }
            // A blank line separates consecutive blocks.
            out_text = out_text + "\r\n";

            PrintWarningText(out_text);

            // The line count is checked only after the block has been written, so one file can
            // hold slightly more than 70000 lines.
            if (txtWarnngText.Lines.Length > 70000)
            {
                // Produces a desktop subfolder named after today's date, such as 20240105, so
                // saves from one day share a folder.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + DateTime.Now.Date.ToString("yyyyMMdd");

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                //保存の権限が設定されているかどうかのチェック
                if (!p_MenuForm.IsSavePathCheck(path))
                {
                    //保存権限なし
                    txtWarnngText.Text = string.Empty;
                    // Without save permission the text is still cleared, so those lines are
                    // discarded rather than kept.
                    return;
                }

                //テキストファイルへの出力
                SaveText(path + "\\LogDataText" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt");

                //クリア
                txtWarnngText.Text = string.Empty;

            }

        }

        /// <summary>
        /// 収録データステータス別処理
        /// </summary>
        /// <param name="index">ステータスフラグ</param>
        public void ControlStatus(LogData index)
        {
            // Only these two states change the label; any other value leaves it untouched.
            switch (index)
            {
                case LogData.LOGPRINT:
                    //表示処理中の場合
                    lblStatus.Text = "収録データ表示中";
                    lblStatus.BackColor = Color.Orange;
                    break;
                case LogData.LOGPRINTEND:
                    //処理が終わった場合
                    lblStatus.Text = "収録データ表示完了";
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
            }
        }

        /// <summary>
        /// Inside this class the simple name LogData resolves to this nested enum, so
        /// LogDataTextDataWrite must write BufferData.LogData in full.
        /// </summary>
        public enum LogData
        {
            LOGPRINT, //収録データ表示
            LOGPRINTEND,　 //処理終了
        }

        /// <summary>
        /// テキスト画面保存処理  ユーザ指定
        /// </summary>
        /// <param name="savepath"></param>
        public void SaveText(string savepath)
        {
            // Writes the whole current text box content to savepath in one call.
            clsFile outfile = new clsFile();

            outfile.FilePath = savepath;
            outfile.FileWrite(txtWarnngText.Text);


        }
    }
}

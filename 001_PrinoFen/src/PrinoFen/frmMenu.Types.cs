/*
 * Defines two helper types for the menu form. ChildForm is a plain holder with one field per form
 * the menu can open, plus the IsClose flag and a Dummy parent form for the exit confirmation. It
 * has no methods, so all reading and writing of its fields happens elsewhere. Counter is advanced
 * by the 100 ms watch timer. Each CountUp call advances one polling count per receiver, and every
 * tenth call also advances all seven second-based counters. CountZero resets them together.
 * Neither method touches isWatch or isDelete.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    public partial class frmMenu
    {
        #region フォームクラス定義

        /// <summary>
        /// メニュー画面から開く各フォーム
        /// </summary>
        public class ChildForm
        {
            /// <summary>メニュー画面終了中</summary>
            public bool IsClose;

            /// <summary>一覧</summary>
            public frmItiran Itiran;

            /// <summary>収録データ収集</summary>
            public frmDataRead DataRead;

            /// <summary>CSV出力</summary>
            public frmCsvExport CsvExport;

            /// <summary>トレンドグラフ</summary>
            public frmGraph TrendGraph;

            /// <summary>電子記録・署名</summary>
            public frmEsignature Esignature;

            /// <summary>収録データファイルの分割</summary>
            public frmExport Export;

            /// <summary>収録データファイルの結合</summary>
            public frmImport Import;

            /// <summary>システムバックアップ</summary>
            public frmDBBackUp DBBackUp;

            /// <summary>バックアップファイルの確認と復元</summary>
            public frmDBRestore DBRetore;

            /// <summary>ファイル選択</summary>
            public frmFileDialog File;

            /// <summary>操作履歴</summary>
            public frmOpSummary OperationSummary;

            /// <summary>警報履歴</summary>
            public frmAlarmSummary AlarmSummary;

            /// <summary>ログイン</summary>
            public frmLogin Login;

            /// <summary>ユーザ管理</summary>
            public frmUserAccount UserAccount;

            /// <summary>セキュリティ</summary>
            public frmSecurity Security;

            /// <summary>バージョン情報</summary>
            public frmVersion Version;

            /// <summary>日報/月報出力</summary>
            public frmReport Report;

            /// <summary>メール履歴</summary>
            public frmReceiverSummaryMail ReceiverSummaryMail;

            /// <summary>時計履歴</summary>
            public frmReceiverSummaryClock ReceiverSummaryClock;

            /// <summary>受信器登録・接続再設定</summary>
            public frmReceiverReg ReceiverSearch;

            /// <summary>電波リトライ</summary>
            public frmElectricWaveRetry ElectricWaveRetry;

            /// <summary>ハードディスク容量警告</summary>
            public frmMessageDialog HardDidskSizeDialog;

            /// <summary>データベース容量警告</summary>
            public frmMessageDialog SQLSizeDialog;

            /// <summary>HTMLファイル作成エラー</summary>
            public frmMessageDialog HTMLErrorMessageDialog;

            /// <summary>一覧CSVファイル作成エラー</summary>
            public frmMessageDialog CSVErrorMessageDialog;

            /// <summary>警報データテキスト</summary>
            public frmWarning Warning;

            /// <summary>終了確認メッセージの親フォーム</summary>
            public Form Dummy;
        }

        #endregion

        #region カウンタクラス定義

        /// <summary>
        /// 常時監視タイマー(100ms)のカウンタ
        /// </summary>
        /// <remarks>
        /// Count[]は受信器ごとのポーリング用で、1回(100ms)ごとに進める。
        /// 名前付きカウンタは10回(1秒)ごとに進める。
        /// </remarks>
        public class Counter
        {
            /// <summary>受信器の最大数</summary>
            private const int RECEIVER_MAX = 6;

            /// <summary>1秒あたりのタイマー回数</summary>
            private const int TICK_PER_SECOND = 10;

            /// <summary>秒カウンタ用のタイマー回数</summary>
            private int m_tick;

            /// <summary>受信器ごとのポーリングカウンタ(100ms単位)</summary>
            public int[] Count = new int[RECEIVER_MAX];

            /// <summary>監視中</summary>
            public bool isWatch;

            /// <summary>受信器削除中</summary>
            public bool isDelete;

            /// <summary>収録データ欠損警報(秒)</summary>
            public int logwarningCount;

            /// <summary>CSV自動保存(秒)</summary>
            public int csvautocount;

            /// <summary>FTP送信(秒)</summary>
            public int ftpcount;

            /// <summary>警報フラッシング(秒)</summary>
            public int fulushcount;

            /// <summary>一覧画面データメール(秒)</summary>
            public int itiranmailcount;

            /// <summary>無操作ログアウト(秒)</summary>
            public int userlogoutcount;

            /// <summary>ロック自動解除(秒)</summary>
            public int userlockcount;

            /// <summary>
            /// カウントアップ
            /// </summary>
            /// <param name="receivernum">受信器数</param>
            public void CountUp(int receivernum)
            {
                // The loop stops at the smaller of receivernum and the six array slots. For
                // example, receivernum 8 advances only Count[0] to Count[5], and 0 or a negative
                // value advances none.
                for (int i = 0; i < receivernum && i < Count.Length; i++)
                {
                    Count[i]++;
                }

                // m_tick counts calls within the current second regardless of how many receivers
                // are advanced.
                m_tick++;
                // For example, starting from zero, after 25 calls each active Count[i] is 25, each
                // named counter is 2 and m_tick is 5.
                if (m_tick >= TICK_PER_SECOND)
                {
                    // m_tick is reset to zero here, so the second-based counters advance exactly
                    // once per ten calls.
                    m_tick = 0;
                    logwarningCount++;
                    csvautocount++;
                    ftpcount++;
                    fulushcount++;
                    itiranmailcount++;
                    userlogoutcount++;
                    userlockcount++;
                }
            }

            /// <summary>
            /// カウンタクリア
            /// </summary>
            public void CountZero()
            {
                // All six slots are cleared, whatever receiver count was passed to CountUp.
                for (int i = 0; i < Count.Length; i++)
                {
                    Count[i] = 0;
                }
                // m_tick is cleared as well, so the first second-based step after a reset comes
                // only after a full ten calls.
                m_tick = 0;
                logwarningCount = 0;
                csvautocount = 0;
                ftpcount = 0;
                fulushcount = 0;
                itiranmailcount = 0;
                userlogoutcount = 0;
                userlockcount = 0;
            }
        }

        #endregion
    }
}

/*
 * Clock-history version of the receiver history screen. The constructor sets the form name and
 * title, and the two overrides route the base class's head and chunk reads to the receiver
 * clock-history calls on p_ComMdTCPIP.
 */
using System.Collections;

namespace PrinoFen
{
    /// <summary>
    /// 受信器時計履歴表示画面
    /// </summary>
    /// <remarks>
    /// 受信器の時計変更(MODBUSによる時刻設定、SNTPによる時刻合わせとそのエラー)の履歴を、
    /// 受信器から読み込んで新しい順に表示する。
    /// 履歴は受信器内の30件のリングバッファ(機能コード0x46、参照8300～8689)で、参照8690が先頭番号
    /// (次に書き込む位置)。変更前時刻の月が00の記録で履歴は終わる。
    /// </remarks>
    public class frmReceiverSummaryClock : frmReceiverSummary
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmReceiverSummaryClock()
        {
            Name = "frmReceiverSummaryClock";
            // This title also appears in the empty-history message and in the debug log label.
            Text = "時計履歴";
        }

        #endregion

        #region 受信器通信

        protected override string ReceiverSummaryNumRead(ref int head)
        {
            return p_ComMdTCPIP.ReceiverClockSummaryNumRead(ref head);
        }

        protected override string ReceiverSummaryRead(ArrayList arsummary, int index, int num)
        {
            return p_ComMdTCPIP.ReceiverClockSummaryRead(arsummary, index, num);
        }

        #endregion
    }
}

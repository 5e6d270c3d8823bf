/*
 * Mail-history version of the receiver history screen. The constructor sets the form name and
 * title, and the two overrides route the base class's head and chunk reads to the receiver
 * mail-history calls on p_ComMdTCPIP.
 */
using System.Collections;

namespace PrinoFen
{
    /// <summary>
    /// 受信器メール履歴表示画面
    /// </summary>
    /// <remarks>
    /// 受信器が送信したテストメール・警報メールの結果履歴を、受信器から読み込んで新しい順に表示する。
    /// 履歴は受信器内の30件のリングバッファ(機能コード0x46、参照0～389)で、参照390が先頭番号
    /// (次に書き込む位置)。月が00の記録で履歴は終わる。
    /// </remarks>
    public class frmReceiverSummaryMail : frmReceiverSummary
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmReceiverSummaryMail()
        {
            Name = "frmReceiverSummaryMail";
            // The base class reuses this title in its empty-history message and its log label.
            Text = "メール履歴";
        }

        #endregion

        #region 受信器通信

        protected override string ReceiverSummaryNumRead(ref int head)
        {
            return p_ComMdTCPIP.ReceiverMailSummaryNumRead(ref head);
        }

        protected override string ReceiverSummaryRead(ArrayList arsummary, int index, int num)
        {
            return p_ComMdTCPIP.ReceiverMailSummaryRead(arsummary, index, num);
        }

        #endregion
    }
}

namespace PrinoFen
{
    public partial class ComData
    {
        #region 列挙体定義

        /// <summary>
        /// キャンセルトリガの種類(受信器のキャンセルレジスタのビット)
        /// </summary>
        public enum TriggerNo
        {
            /// <summary>マニュアル通信(無線テスト通信)</summary>
            SendTest = 0x40,
        }

        #endregion
    }
}

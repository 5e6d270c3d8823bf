/*
 * Names the numeric codes stored in TransmitterInfo.Battery and TransmitterInfo.Recording.
 * PowerSupply lists 14 and 15 first, but only the values matter, not the order: 0 means the
 * battery is empty and 1 to 4 are the four level steps.
 */
namespace PrinoFen
{
    /// <summary>
    /// TransmitterInfo の値の定義（TransmitterInfo.Battery、TransmitterInfo.Recording）
    /// </summary>
    public class TransmitterInfoData
    {
        /// <summary>電源（TransmitterInfo.Battery）</summary>
        public enum PowerSupply
        {
            /// <summary>AC電源未接続</summary>
            NONE = 14,
            /// <summary>端子未接続</summary>
            TERMINAL = 15,
            /// <summary>電池切れ</summary>
            BatteryOff = 0,
            /// <summary>電池残量0</summary>
            Battery0 = 1,
            /// <summary>電池残量1</summary>
            Battery1 = 2,
            /// <summary>電池残量2</summary>
            Battery2 = 3,
            /// <summary>電池残量3</summary>
            Battery3 = 4
        }

        /// <summary>収録状態（TransmitterInfo.Recording）</summary>
        public enum RecordingNo
        {
            測定中 = 1,
            測定停止中 = 2
        }
    }
}

/*
 * Holds the image number for transmitter nodes. Its value of 2 equals TerminalKind.TRANSMITTER.
 */
namespace PrinoFen
{
    /// <summary>
    /// ツリー表示の定義
    /// </summary>
    public class TreeViewData
    {
        /// <summary>ノードのイメージ番号</summary>
        public enum NodeBmpNo
        {
            子機 = 2
        }
    }
}

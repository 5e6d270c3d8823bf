/*
 * Gives the node kinds of the wireless route tree, which are also their image indexes: PC,
 * receiver and transmitter.
 */
namespace PrinoFen
{
    /// <summary>
    /// 無線経路ツリーのノード種別（ImageIndex）
    /// </summary>
    public static class TerminalKind
    {
        public const int PC = 0;
        public const int RECEIVER = 1;
        public const int TRANSMITTER = 2;
    }
}

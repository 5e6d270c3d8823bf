/*
 * Shared integer constants holding the values zero and one.
 */
namespace PrinoFen
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public static class Define
    {
        public const int INT_DEFAULT = 0;
        public const int INT_ONE = 1;
    }
}

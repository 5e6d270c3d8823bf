/*
 * Start modes with fixed int values 0 to 2: Exist, Normal, Restore.
 */
namespace PrinoFen
{
    public enum STARTMODE : int
    {
        Exist = 0,
        Normal = 1,
        Restore = 2,
    }
}

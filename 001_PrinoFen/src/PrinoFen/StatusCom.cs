/*
 * Lists the states a settings screen's communication passes through: idle, reading, writing,
 * timeout, error, cancel, busy and completed.
 */
namespace PrinoFen
{
    /// <summary>
    /// 設定画面の通信状態
    /// </summary>
    public enum StatusCom
    {
        WAIT,
        READ,
        WRITE,
        COMMUNICATION,
        COMTIMEOUT,
        COMERROR,
        CANCEL,
        READBUSY,
        WRITEBUSY,
        READCOMP,
        WRITECOMP
    }
}

namespace PrinoFen
{
    /// <summary>
    /// 警報状態（発生、報告、解除）
    /// </summary>
    public enum Alarm
    {
        Start,
        Report,
        Release
    }
}

namespace PrinoFen
{
    /// <summary>
    /// ツリーのイメージ番号
    /// </summary>
    public enum ImageType
    {
        Receiver = 1
    }
}

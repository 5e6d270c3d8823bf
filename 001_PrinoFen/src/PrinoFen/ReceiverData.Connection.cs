namespace PrinoFen
{
    public partial class ReceiverData
    {
        /// <summary>
        /// この受信器の IP アドレスとポートで通信クラスを作る
        /// </summary>
        public ComMDTCPIP GetTcpIpConnect()
        {
            return new ComMDTCPIP(IP, TCPPort);
        }
    }
}

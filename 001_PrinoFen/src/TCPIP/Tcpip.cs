namespace TCPIP
{
    // イベント Ethernet server
    public delegate void TcpIpSendReceiveEventHandler(byte[] buf);
}

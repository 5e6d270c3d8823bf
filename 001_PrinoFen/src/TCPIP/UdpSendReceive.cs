/*
 * Sends one UTF-8 UDP datagram with broadcast enabled, then listens for replies on the same socket
 * in a background thread for BloadCastWaitTime seconds. Each reply raises BloadCastData with the
 * sender's address, port and payload. BloadCastEnd is raised once listening stops, whether by
 * timeout or by a receive error.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TCPIP {
public class UdpSendReceive
{

	/// <summary>
	/// In seconds; for example, 5 listens for 5000 ms after the send.
	/// </summary>
	private Int32 m_bloadCastWaitTime = 5;
	/// <summary>
	/// ブロードキャストの受信待ち時間を設定
	/// </summary>
	public Int32 BloadCastWaitTime {
		get { return m_bloadCastWaitTime; }
		set { m_bloadCastWaitTime = value; }
	}

	UdpClient m_udp;
	/// <summary>
	/// 同一セグメントにブロードキャストする
	/// </summary>
	/// <param name="ipaddr">送信先IPアドレス</param>
	/// <param name="port">送信先ポート番号</param>
	/// <param name="message">送信メッセージ</param>
	/// <returns>表示エラーメッセージ</returns>
	public string BloadCast(string ipaddr, int port, string message)
	{

		//送信データを作る
		byte[] data = System.Text.Encoding.UTF8.GetBytes(message);

		try {
			//UdpClientを作成し、指定したIPとポートに送信する
			m_udp = new UdpClient();
			m_udp.EnableBroadcast = true;
			//存在しないIPへ送信しても、ここでは例外が発生しない
			m_udp.Send(data, data.Length, ipaddr, port);

			//返ってくるデータを受信する
			Thread rcv_thd = new Thread(BoloadCastReceive);
			rcv_thd.IsBackground = true;
			rcv_thd.Start();

		} catch (Exception ex) {
			return ex.Message;
		}
		return string.Empty;
	}

	/// <summary>
	/// ブロードキャストデータの受信待ち
	/// </summary>
	private void BoloadCastReceive()
	{

		DateTime times = System.DateTime.Now.AddMilliseconds(m_bloadCastWaitTime * 1000);
		EventArgs nodeData;
		// 受信を始めます
		while (true) {
			try {
				//受信
				if (m_udp.Available > 0) {
					//受信したデータと送信者の情報をローカル変数に格納
					IPEndPoint ipEnd = new IPEndPoint(IPAddress.Any, 60499);
					byte[] resData = m_udp.Receive(ref ipEnd);

					var UdpData = new UdpEventArgs();
					UdpData.UdpData.IPaddr = ipEnd.Address.ToString();
					UdpData.UdpData.Port = ipEnd.Port;
					UdpData.UdpData.Data = resData;
					OnBloadCastData(UdpData);
				}
				if (System.DateTime.Now > times)
					break;
			} catch (Exception) {
				break;
			}

			// Polls about every millisecond instead of blocking, so the deadline is checked even
			// when nothing arrives.
			Thread.Sleep(1);
		}
		nodeData = new EventArgs();
		OnBloadCastEnd(nodeData);
	}

	public struct UdpData
	{
		internal string IPaddr;
		internal Int32 Port;
		internal byte[] Data;
	}

	public class UdpEventArgs : EventArgs
	{
		public UdpData UdpData;
	}

	public event BloadCastEventHandler BloadCastData;
	public delegate void BloadCastEventHandler(object sender, UdpEventArgs e);

	protected virtual void OnBloadCastData(UdpEventArgs e)
	{
		if (BloadCastData != null)
			BloadCastData(this, e);
	}


	public event BloadCastEndEventHandler BloadCastEnd;
	public delegate void BloadCastEndEventHandler(object sender, EventArgs e);

	protected virtual void OnBloadCastEnd(EventArgs e)
	{
		if (BloadCastEnd != null)
			BloadCastEnd(this, e);
	}
}
}

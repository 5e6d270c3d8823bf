/*
 * A TCP client that connects with a timeout, sends a byte array, then reads replies on a separate
 * thread and raises onTcpReceive with each burst of bytes. OpenSendReceiveClose connects and sends
 * on a worker thread while the caller pumps UI messages until the worker sets m_isConnect, then
 * starts the receiver. SendandReceive reuses the existing connection, after stopping and joining
 * any receiver still running. Errors come back as returned strings, with m_strerr carrying the
 * message from worker threads to the caller. m_tcp, m_stop_flg and m_isNotClose are shared between
 * the caller and the receive thread.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace TCPIP {
    public class TcpIpSendReceive
    {

        /// <summary>
        /// IPアドレス
        /// </summary>
        private string hostName;
        /// <summary>
        /// ポート番号
        /// </summary>
        private int portNo;

        /// <summary>
        /// TCPConect overwrites this with its own timeout on every call, so the constructor or
        /// setter value holds only until the next connect.
        /// </summary>
        private int m_timeOutmsec = 3000;
        /// <summary>
        /// タイムアウトの時間を設定 ミリ秒
        /// </summary>
        public int timeOutmsec
        {
            set { m_timeOutmsec = value; }
        }

        /// <summary>
        /// Polled by TCPClientReceive; setting it ends the receive loop after its current pass.
        /// </summary>
        private bool m_stop_flg;

        /// <summary>
        /// Handshake flag: OpenSendReceiveClose clears it and spins until the worker's finally
        /// block sets it back, whether connect and send succeeded or threw.
        /// </summary>
        private bool m_isConnect = true;
        /// <summary>
        /// When true, the receive thread leaves the client open on exit so a later SendandReceive
        /// can reuse it.
        /// </summary>
        private bool m_isNotClose;
        /// <summary>
        /// Last connect or send error message; an empty string means success.
        /// </summary>
        private string m_strerr = string.Empty;
        private Thread m_rcvThread;

        private TcpClient m_tcp = new TcpClient();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="portNo"></param>
        /// <param name="timeOut"></param>
        /// <remarks></remarks>
        public TcpIpSendReceive(string hostName, int portNo, int timeOut)
        {
            this.hostName = hostName;
            this.portNo = portNo;
            m_timeOutmsec = timeOut;
        }

        //接続、送受信、切断
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="portNo"></param>
        /// <remarks></remarks>
        public TcpIpSendReceive(string hostName, int portNo)
        {
            this.hostName = hostName;
            this.portNo = portNo;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public TcpIpSendReceive()
        {

        }

        /// <summary>
        /// TCP/IPにて送受信する
        /// </summary>
        /// <param name="bytData"></param>
        /// <returns></returns>
        /// <remarks></remarks>

        public string OpenSendReceiveClose(byte[] bytData)
        {

            try {
                m_isConnect = false;
                var th = new Thread(TCPClientOpenSend);
                th.Start(bytData);
                // The loop pumps the message queue so the UI keeps responding, and exits only
                // after the worker reaches its finally block.
                while (!m_isConnect) {
					Application.DoEvents();
					Thread.Sleep(0);
				}
                if (m_strerr != string.Empty) {
                    return m_strerr;
                }

                // The receiver starts only when the connection is up; it reads the same m_tcp the
                // worker connected.
                if (m_tcp.Connected) {
                    Thread.Sleep(100);
                    System.Threading.Thread thd = new Thread(TCPClientReceive);
                    m_rcvThread = thd;
                    thd.Start(m_tcp);
                }
            } catch (SocketException SckEx) {
                return SckEx.Message;
            } catch (Exception ex) {
                return ex.Message;
            }
            // An empty string means the data was sent; replies arrive later through onTcpReceive,
            // not through this return value.
            return string.Empty;
        }

        /// <summary>
        ///オープンして送信し受診
        ///Open
        ///Send
        /// </summary>
        /// <param name="data"></param>
        /// <remarks></remarks>
        public void TCPClientOpenSend(object data)
        {
            try {
                m_strerr = string.Empty;
                byte[] bytData = (byte[])data;
                m_tcp = new System.Net.Sockets.TcpClient();
                m_tcp.Close();
                // If connect fails, TCPConect leaves a fresh unconnected client, so the send below
                // fails and its message ends up in m_strerr.
                TCPConect();
                //送信
                TCPClientSend(data);
                Thread.Sleep(100);
            } catch (Exception ex) {
                TCPClose();
                m_strerr = ex.Message;
            } finally {
				m_isConnect = true;
			}
        }
        /// <summary>
        /// 送受信
        /// </summary>
        /// <param name="bytData"></param>
        /// <param name="isnotClose"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SendandReceive(byte[] bytData, bool isnotClose)
		{
            try {
                // A running receiver is told to stop without closing the client, then joined, so
                // only one thread reads the stream. Join can wait for the receiver's current pass
                // to finish.
                if (m_rcvThread != null && m_rcvThread.IsAlive) {
                    m_isNotClose = true;
                    m_stop_flg = true;
                    m_rcvThread.Join();
                }
                // The caller's close-after-receive choice applies only to the receiver started
                // below.
                m_isNotClose = isnotClose;
                m_stop_flg = false;
                m_strerr = string.Empty;
                
                // Needs a connection still open, either from TCPConect or from an earlier receiver
                // that kept it; otherwise a fixed not-connected message is returned.
                if (m_tcp.Connected){
                    //送信
                    TCPClientSend(bytData);

                    // TCPClientSend reports failure only through m_strerr, so it is checked here
                    // and the connection is closed.
                    if (m_strerr != string.Empty) {
                        TCPClose();
                        return m_strerr;
                    }

                    Thread.Sleep(100);
                    System.Threading.Thread thd = new Thread(TCPClientReceive);
                    m_rcvThread = thd;
                    thd.Start(m_tcp);

				}else{
					return "TCP未接続";

				}


			} catch (SocketException SckEx) {
                return SckEx.Message;
            } catch (Exception ex) {
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// 接続テスト
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string TCPConectTest()
        {
            string strReturn = string.Empty;
            try {
                // Blocking connect with 3-second send and receive timeouts, which do not limit the
                // connect itself; on success the new client stays connected in m_tcp.
                m_tcp = new System.Net.Sockets.TcpClient();

                //送受信のタイムアウトを3秒に設定
                m_tcp.SendTimeout = 3000;
                m_tcp.ReceiveTimeout = 3000;
                //接続
                m_tcp.Connect(hostName,portNo);
            } catch (Exception ex) {
                strReturn = ex.Message;
            }
            return strReturn;

        }




        /// <summary>
        /// 接続処理
        /// </summary>
        /// <returns>stringでエラー値 接続後はmtcpを使用可能</returns>
        /// <remarks></remarks>
        public string TCPConect()
        {
            // Uses a 5-second timeout.
            return TCPConect(5);

        }

        /// <summary>
        /// 接続処理
        /// </summary>
        /// <param name="timeout">秒</param>
        /// <returns>stringでエラー値</returns>
        /// <remarks></remarks>
        public string TCPConect(int timeout)
        {
            string strReturn = string.Empty;
            try {
                m_stop_flg = false;

                m_tcp = new System.Net.Sockets.TcpClient();


               // 送受信のタイムアウトを指定秒に設定
                m_tcp.SendTimeout = (timeout * 1000);
                m_tcp.ReceiveTimeout = (timeout * 1000);
                m_timeOutmsec = (timeout * 1000);

              //// 非同期接続試行
                IAsyncResult ar = m_tcp.BeginConnect(hostName,portNo, null, null);
                 //接続処理全体のタイムアウト(通信できない場合の検出が主な目的)
                if (!ar.IsCompleted && !ar.AsyncWaitHandle.WaitOne(m_timeOutmsec, false))
				{
                    try {
                        TCPClose();
                     } catch (Exception) {
                     }
                    //エラーメッセージ
                    throw new TimeoutException("TCP接続要求タイムアウト");
                }

                // EndConnect rethrows the socket error if the connect failed.
                m_tcp.EndConnect(ar);

            } catch (System.Net.Sockets.SocketException SckEx) {
                // After any error a fresh unconnected client replaces m_tcp, so Connected reads
                // false and TCPClose does nothing.
                strReturn = "ErrorCode：" + SckEx.ErrorCode + "\r\n" + SckEx.Message;
                m_tcp = new System.Net.Sockets.TcpClient();

            } catch (Exception ex) {
                strReturn = ex.Message;
                m_tcp = new System.Net.Sockets.TcpClient();

            }
            return strReturn;

        }

        /// <summary>
        /// 切断処理
        /// </summary>
        /// <remarks></remarks>
        public void TCPClose()
        {
            // Only a connected client is closed; an unconnected one is left as it is.
            if (m_tcp.Connected) {
                m_tcp.Close();
            }
        }

        /// <summary>
        /// 送信
        /// </summary>
        /// <param name="data"></param>
        /// <remarks></remarks>
        private void TCPClientSend(object data)
        {
            // Writes the whole array and flushes; errors go to m_strerr instead of propagating,
            // and m_isConnect is set in every case.
            try {
                //送信するデータを作成
                byte[] bytData = (byte[])data;

                //NetworkStreamの取得
                System.Net.Sockets.NetworkStream nStream = m_tcp.GetStream();

                //データを送信
                nStream.Write(bytData, 0, bytData.Length);
                nStream.Flush();
            } catch (Exception ex) {
                m_strerr = ex.Message;
            } finally {
				m_isConnect = true;
			}
        }
        /// <summary>
        /// 受信
        /// </summary>
        /// <param name="tcp"></param>
        /// <remarks></remarks>
        public void TCPClientReceive(object tcp)
        {
            System.Net.Sockets.TcpClient tc = (System.Net.Sockets.TcpClient)tcp;
            try {
                //データを取得
                System.Net.Sockets.NetworkStream nStream = tc.GetStream();

                //受信
                ArrayList alTemp = new ArrayList();
                Int64 reed = 0;
                // The loop runs at most 60 seconds from its start, whatever the traffic, unless
                // m_stop_flg ends it sooner.
                DateTime times = System.DateTime.Now.AddMilliseconds(60000);

                while (!m_stop_flg) {
                    // With no bytes waiting, the thread yields with Sleep(0) and polls again.
                    if ((tc.Available > 0)) {
                        alTemp.Clear();
                        int intbyt;

						// Reads one byte at a time while DataAvailable stays true, so each event
						// carries whatever had arrived by then; a reply split across TCP segments
						// can arrive as several events.
						do {
							//全て取る
							intbyt = nStream.ReadByte();
							// -1 means the stream has ended.
							if (intbyt == -1) {
								break;
							}

							alTemp.Add((byte)intbyt);
							reed += 1;

						} while ((tc.Connected & nStream.DataAvailable));
						System.Byte[] bytRcv = (Byte[])alTemp.ToArray(typeof(Byte));
                        RiaseEvent(bytRcv);
                    } else {
						System.Threading.Thread.Sleep(0);
                    }
                    //タイムアウト
                    if (System.DateTime.Now > times)
						break;
				}

                // The client is closed unless the caller asked to keep it; after that
                // m_tcp.Connected is false.
                if (!(m_isNotClose)) {
                    tc.Close();
                }
            } catch (Exception ex) {
                // A read error ends the thread, leaving only a console line.
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 受信停止
        /// </summary>
        /// <remarks></remarks>
        public void StopReceive()
		{
            // Takes effect at the receiver's next loop check; it does not wait for the thread to
            // finish.
            m_stop_flg = true;
        }

        //受信イベント
        public event TcpIpSendReceiveEventHandler onTcpReceive;

        /// <summary>
        /// Raised on the receive thread, so handlers that touch controls must marshal to the UI
        /// thread.
        /// </summary>
        protected virtual void OnReceiveEvent(byte[] buf)
		{
            //リスナーがいない場合は、処理できない
            if (onTcpReceive != null) {
                //イベントの発生
                onTcpReceive(buf);
            }
        }

        internal void RiaseEvent(byte[] buf)
		{
            OnReceiveEvent(buf);
        }
    }
}

/*
 * Calls ComMDTCPIP against the receiver program from ReceiverFixture for monitoring, settings
 * write and read-back, clock, radio routes and error messages. Most calls are wrapped in
 * TcpPortOpen and a TcpPortClose in finally, and each call is expected to return "" when it
 * succeeds. ReceiverDiscoveryTests sets up two network namespaces with netns.sh, runs the receiver
 * program in one, and does a broadcast search from a thread moved into the other, which needs
 * root.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace PrinoFen.Tests
{
    /// <summary>
    /// 受信器との通信（ComMDTCPIP）を、プログラムと同じ呼び方で受信器スタンドインに対して行う
    /// </summary>
    public class ReceiverTests : IClassFixture<ReceiverFixture>
    {
        private readonly ReceiverFixture m_fx;

        public ReceiverTests(ReceiverFixture fx)
        {
            m_fx = fx;
        }

        [Fact]
        public void MonitoringReadsDecodedValuesOfTwoTransmitters()
        {
            ComMDTCPIP com = m_fx.Connect();
            var m1 = new BufferData.MonitorData();
            var m2 = new BufferData.MonitorData();
            Assert.Equal("", com.TcpPortOpen());
            try
            {
                Assert.Equal("", com.ReceiverIDCheck(ReceiverFixture.ReceiverId));
                Assert.Equal("", com.MonitoringData(1, ReceiverFixture.Tx1, m1));
                Assert.Equal("", com.MonitoringData(2, ReceiverFixture.Tx2, m2));
            }
            finally { com.TcpPortClose(); }
            // Tx1 has only one channel, so its second channel entry must be disabled.
            CHData[] c1 = m1.GetChs(), c2 = m2.GetChs();
            Assert.Equal(5.0f, c1[0].NearValue);
            Assert.Equal((short)1, c1[0].Decimal);
            Assert.Equal("℃", c1[0].Unit);
            Assert.False(c1[1].Enabled);
            Assert.Equal(60f, c2[0].NearValue);
            Assert.Equal(21.25f, c2[1].NearValue);
            Assert.Equal((short)2, c2[1].Decimal);
            // Tx2 samples once a minute, so six consecutive records span 5 × 1 minute from
            // RecordDate[0] to RecordDate[5].
            Assert.Equal(TimeSpan.FromMinutes(5), m2.RecordDate[5] - m2.RecordDate[0]);
        }

        [Fact]
        public void TransmitterSettingsWriteAndReadBack()
        {
            ComMDTCPIP com = m_fx.Connect();
            var pc = new PCData();
            var tx = new TransmitterData { ID = ReceiverFixture.Tx1 };
            // The current settings are read first, so the write sends the full transmitter record
            // with only HiChk and HiValue changed.
            Assert.Equal("", ReadSettings(com, pc, tx));
            CHData ch = tx.GetChs()[0];
            ch.HiChk = true;
            ch.HiValue = 30.5f;
            Assert.Equal("", com.TcpPortOpen());
            try
            {
                Assert.Equal("", com.TransmitterInfo1Write(tx));
                Assert.Equal("", com.CHDataWrite(tx, 1));
                // The two writes are followed by the trigger before the port is closed.
                Assert.Equal("", com.SettingWriteTrigger(tx.ID));
            }
            finally { com.TcpPortClose(); }
            // The same 600 ms pause that ReadSettings uses between its trigger and the data read.
            Thread.Sleep(600);
            var back = new TransmitterData { ID = ReceiverFixture.Tx1 };
            Assert.Equal("", ReadSettings(com, pc, back));
            Assert.True(back.GetChs()[0].HiChk);
            Assert.Equal(30.5f, back.GetChs()[0].HiValue);
            // Checks that the write kept the single-channel count.
            Assert.Equal(1, back.ChNum);
        }

        /// <summary>
        /// Sends SettingReadTrigger on its own connection, closes it, waits 600 ms, then calls
        /// TransmitterDataRead without opening the port; the first non-empty message is returned.
        /// </summary>
        private static string ReadSettings(ComMDTCPIP com, PCData pc, TransmitterData tx)
        {
            string ret = com.TcpPortOpen();
            if (ret == "") ret = com.SettingReadTrigger(tx.ID);
            com.TcpPortClose();
            Thread.Sleep(600);
            return ret != "" ? ret : com.TransmitterDataRead(pc, tx);
        }

        [Fact]
        public void ClockWriteAndReadBack()
        {
            // 設定画面と同じくポートを開かずに呼ぶ（ReceiveWait が開く）
            ComMDTCPIP com = m_fx.Connect();
            var set = new DateTime(2031, 5, 6, 7, 8, 9);
            var receiver = new ReceiverData();
            Assert.Equal("", com.ClockWrite(set));
            Assert.Equal("", com.ClockRead(receiver));
            // Up to 3 s are allowed because the receiver clock keeps running between the write and
            // the read.
            Assert.InRange((receiver.Clock - set).TotalSeconds, 0, 3);
            // Puts the receiver clock back to the current time for later tests.
            Assert.Equal("", com.ClockWrite(DateTime.Now));
        }

        [Fact]
        public void RouteWriteSaveAndRead()
        {
            ComMDTCPIP com = m_fx.Connect();
            // 端末 2 を端末 1 経由にする（GlobalData.GetPcRootNode と同じく経路の先頭が端末）
            var n1 = new ExTreeNode { Transmitter = new TransmitterData { ID = ReceiverFixture.Tx1, Type = 1 } };
            var n2 = new ExTreeNode { Transmitter = new TransmitterData { ID = ReceiverFixture.Tx2, Type = 2 } };
            // Each path starts with the terminal itself: n1 alone, and n2 reached through n1.
            var paths = new List<ExTreeNode[]> { new[] { n1 }, new[] { n2, n1 } };
            var roots = new List<TransmitterData[]>();
            Assert.Equal("", com.TcpPortOpen());
            try
            {
                Assert.Equal("", com.RootingAllWrite(2, paths));
                Assert.Equal("", com.SendRouteSaveRun());
                bool saving = true;
                // Polls up to 20 times, 100 ms apart (about 2 s), until SendRouteSaveRead reports
                // that saving has finished.
                for (int i = 0; i < 20 && saving; i++)
                {
                    Thread.Sleep(100);
                    Assert.Equal("", com.SendRouteSaveRead(ref saving));
                }
                Assert.False(saving);
                Assert.Equal("", com.RootingAllRead(2, roots));
                // Writes direct routes back, so later tests that share this fixture do not find a
                // relay route.
                Assert.Equal("", com.RootingAllWrite(2, new List<ExTreeNode[]> { new[] { n1 }, new[] { n2 } }));
            }
            finally { com.TcpPortClose(); }
            // 受信器側から端末へ（最後が端末: CreateRootingNode）
            Assert.Equal(new[] { ReceiverFixture.Tx1, ReceiverFixture.Tx2 }, Array.ConvertAll(roots[1], t => t.ID));
            Assert.Equal((byte)2, roots[1][1].Type);
        }

        [Fact]
        public void WrongReceiverIdAndClosedPortGiveTheirMessages()
        {
            ComMDTCPIP com = m_fx.Connect();
            Assert.Equal("", com.TcpPortOpen());
            try
            {
                Assert.Equal("受信器IDが一致しません。", com.ReceiverIDCheck(0x123456));
            }
            finally { com.TcpPortClose(); }
            // FreePort released this port, so nothing is listening there when TcpPortOpen
            // connects.
            var closed = new ComMDTCPIP("127.0.0.1", ReceiverFixture.FreePort());
            closed.pTimeOut = 3;
            Assert.StartsWith("ErrorCode：", closed.TcpPortOpen());
        }
    }

    /// <summary>
    /// ブロードキャスト検索。受信器は名前空間 rcv、PC 側はもう一つの名前空間 pc に置き（netns.sh）、
    /// 検索はスレッドを pc に移して行う（LAN へは何も出ない）。要 root。
    /// </summary>
    public class ReceiverDiscoveryTests
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int setns(int fd, int nstype);

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        private static void Netns(string args)
        {
            string script = Path.Combine(SqlServerFixture.RepoRoot, "stubs", "Receiver", "netns.sh");
            using (var p = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" " + args) { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
        }

        [Fact]
        public void BroadcastFindsTheReceiver()
        {
            // Adding the process ID keeps parallel runs from using the same namespace names.
            string rcv = "prf-rcv" + Process.GetCurrentProcess().Id, pc = "prf-pc" + Process.GetCurrentProcess().Id;
            Netns("up " + rcv + " " + pc);
            // The program is launched through ip netns exec, so it runs inside the rcv namespace
            // with the address and port given on its command line.
            Process stub = ReceiverFixture.Start("netns exec " + rcv + " dotnet " + ReceiverFixture.Dll() + " --address 10.77.0.2 --port 502", "ip");
            try
            {
                Thread.Sleep(3000);
                var found = new List<ReceiverData>();
                var end = new ManualResetEvent(false);
                bool started = false;
                var th = new Thread(() =>
                {
                    // CLONE_NEWNET
                    Assert.Equal(0, setns(open("/var/run/netns/" + pc, 0), 0x40000000));
                    var udp = new TCPIP.UdpSendReceive();
                    udp.BloadCastEnd += (s, e) => end.Set();
                    var com = new ComMDTCPIP("", 0);
                    com.ReceiverBloadCastData += (s, e) => { lock (found) found.Add(e.Receiver); };
                    // mono はインターフェース一覧をホストの名前空間から取るので、宛先は 255.255.255.255（pc の既定経路 = veth）
                    started = com.ReceiverBloadCastSearch(udp, 2, false);
                });
                th.Start();
                th.Join();
                Assert.True(started);
                // The search's completion is awaited through end, which BloadCastEnd sets, for up
                // to 10 s.
                Assert.True(end.WaitOne(10000));
                // found is locked in the handler because results can arrive on another thread, and
                // exactly one receiver must answer.
                ReceiverData r = Assert.Single(found);
                Assert.Equal(ReceiverFixture.ReceiverId, r.ID);
                Assert.Equal("10.77.0.2", r.IP);
                Assert.Equal(502, r.TCPPort);
                Assert.Equal("0090C7000001", r.MAC);
            }
            finally
            {
                if (!stub.HasExited) stub.Kill();
                // Runs in finally, so the namespaces are removed even when an assertion fails.
                Netns("down " + rcv + " " + pc);
            }
        }
    }
}

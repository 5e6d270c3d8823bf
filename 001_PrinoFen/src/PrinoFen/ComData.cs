/*
 * Reads and corrects receiver clocks and gathers terminal status, monitoring and warning data over
 * a LAN connection. Each method hands the actual exchange to a ComMDTCPIP object and passes its
 * result string back, where an empty string means success and any other text is the error. Results
 * are written into the caller's ReceiverData, TransmitterData or list objects rather than
 * returned. The bulk monitoring pass reads monitoring data and then warnings for each terminal,
 * raising alarm output after each one. A clock correction that moves the time by a minute or more
 * is recorded through the shared thread database object.
 */
using NsDebug;
using System;
using System.Collections.Generic;

namespace PrinoFen
{
    public partial class ComData
    {
        /// <summary>スレッドDBオブジェクト</summary>
        private ThreadDB m_dbthread = new ThreadDB();
        /// <summary>スレッドDBオブジェクト</summary>
        public ThreadDB DbThread
        {
            get
            {
                return m_dbthread;
            }
            set
            {
                m_dbthread = value;
            }
        }
        /// <summary>フォームロガーオブジェクト</summary>
        private clsDebugLog m_debug = new clsDebugLog();

        /// <summary>
        /// 時計通信処理を実施する。(LAN通信の為、親機の通信のみ。ｲﾝﾀｰﾈｯﾄの為子機は通信しない)
        /// </summary>
        /// <param name="comtcpip">通信オブジェクト</param>
        /// <param name="iswrite">True：TM時計から親機時計へ教示、False：親機時計からTM時計へ教示</param>
        /// <param name="receiver">親機データ</param>
        /// <returns></returns>
        public string ComClockLAN(ComMDTCPIP comtcpip, bool iswrite, ReceiverData receiver)
        {
            string errmessage = string.Empty;

            // When iswrite is true, the receiver clock is read, overwritten with the PC's current
            // time, and the change is logged if it is large. When false, the clock is only read
            // into receiver.
            if (iswrite)
            {
                // TM時計として【親機の時計】は使用しない仕様のため親機時計取込
                errmessage = comtcpip.ClockRead(receiver);
                if (errmessage != string.Empty)
                {
                    return errmessage;
                }

                // ログ記録用の現時間を取得
                DateTime preClock;
                // Keeps the clock value read from the receiver before receiver.Clock is replaced
                // by the correction, so the size of the change can be measured afterwards.
                preClock = clsClone.CloneDeep(receiver.Clock);

                // 補正
                receiver.Clock = DateTime.Now;
                // The write is attempted only after a successful read, and a failed write returns
                // before any history record is made.
                errmessage = comtcpip.ClockWrite(receiver.Clock);
                if (errmessage != string.Empty)
                {
                    return errmessage;
                }

                // 履歴登録　指定した時間より差を確認し、記録する場合はメッセージ出力する。
                TimeSpan timespanSa;
                // Previous minus corrected time. For example, a receiver reading 10:00:00
                // corrected to 10:01:30 gives -90 seconds.
                timespanSa = preClock - receiver.Clock;

                string after = preClock.ToString("yyyy/MM/dd HH:mm:ss");
                string before = receiver.Clock.ToString("yyyy/MM/dd HH:mm:ss");
                // Only an absolute difference of 60 seconds or more is recorded, so -90 seconds is
                // logged and a 30 second drift is not. The record text shows the previous clock,
                // an arrow, then the corrected clock.
                if (Math.Abs(timespanSa.TotalSeconds) >= 60)
                {
                    m_dbthread.OperationHistoryThread("自動動作", string.Empty, "時計補正", receiver.ID, receiver.Name, "時計補正", string.Empty,
                                                        "[補正内容]\r\n" + after + " → " + before);
                }
            }
            else
            {
                errmessage = comtcpip.ClockRead(receiver);
                if (errmessage != string.Empty)
                {
                    return errmessage;
                }
            }
            return errmessage;
        }

        /// <summary>
        /// 親機⇔子機(LAN通信)通信処理、端末全ての情報読み取りを実施する
        /// </summary>
        /// <param name="commdtcp">通信情報</param>
        /// <param name="terminalcount">端末数</param>
        /// <param name="infos">TM情報</param>
        public string ComStatusLANAll(ComMDTCPIP commdtcp, int terminalcount, List<TransmitterInfo[]> infos)
        {
            // A count of zero or less returns success at once and leaves infos untouched, without
            // clearing it.
            if (terminalcount <= 0)
            {
                return string.Empty;
            }

            string errmessage = string.Empty;

            // リストをクリア
            infos.Clear();

            // LAN通信で一括情報読み取り
            errmessage = commdtcp.ComInfoReadAll(terminalcount, infos);
            if (errmessage != string.Empty)
            {
                return errmessage;
            }
            return errmessage;
        }

        /// <summary>
        /// 個別画面通信
        /// </summary>
        /// <param name="terminal">端末No.(指定番号-1)</param>
        /// <param name="transmitter">通信対象端末</param>
        /// <param name="ownerform">アウトオブメモリ発生時のメッセージ表示用の親フォーム情報</param>
        public string ComStatusLANOne(ComMDTCPIP commdtcp, int terminal, TransmitterData transmitter, frmMenu ownerform, List<TransmitterInfo[]> _infos)
        {
            string errmessage = string.Empty;

            // リストをクリア
            _infos.Clear();
            // The terminal number is passed through unchanged, and _infos is cleared beforehand so
            // that it holds only this terminal's result.
            errmessage = commdtcp.ComInfoReadOne(terminal, _infos);
            if (errmessage != string.Empty)
            {
                return errmessage;
            }
            return errmessage;
        }

        /// <summary>
        /// 警報情報取得処理を実施する(LAN通信)
        /// </summary>
        /// <param name="comtcpip"></param>
        /// <param name="terminalno"></param>
        /// <param name="id"></param>
        /// <param name="warning"></param>
        /// <returns></returns>
        public string ComLANTerminalWarningData(ComMDTCPIP comtcpip, int terminalno, int id, BufferData.WarningData warning)
        {
            // Fills the supplied warning object for the given terminal number and ID.
            string errmessage = comtcpip.ReadWarningData(terminalno, id, warning);
            if (errmessage != string.Empty)
            {
                return errmessage;
            }
            return errmessage;
        }

        /// <summary>
        /// 連続モニタリング通信を行う(LAN通信)
        /// </summary>
        /// <param name="comtcpip"></param>
        /// <param name="terminalno"></param>
        /// <param name="id"></param>
        /// <param name="monitor"></param>
        /// <returns></returns>
        public string ComLANMonitorData(ComMDTCPIP comtcpip, int terminalno, int id, BufferData.MonitorData monitor)
        {
            // Fills the supplied monitor object for the given terminal number and ID.
            string errmessage = comtcpip.MonitoringData(terminalno, id, monitor);
            if (errmessage != string.Empty)
            {
                return errmessage;
            }
            return errmessage;
        }

        /// <summary>
        /// 端末全てのモニタリング情報、設計条件情報取得処理を実施する(LAN環境対応)
        /// </summary>
        /// <param name="commdtcpip">通信User情報</param>
        /// <param name="pc">PC情報</param>
        /// <param name="group">親機グループ情報</param>
        /// <param name="receiver">親情報</param>
        /// <param name="transmitter">TM情報</param>
        /// <returns>エラーメッセージ(エラー無しの場合は空文字)</returns>
        public string ComLANAllMonitorData(ComMDTCPIP commdtcpip, PCData pc, GroupData[] group, ReceiverData receiver,
                                                                                                TransmitterData[] transmitter)
        {
            ComData comData = new ComData();

            string errmessage = string.Empty;

            // 端末件数分読み取りを繰り返す
            for (int no = 0; no < transmitter.Length; no++)
            {
                // ---モニタリング取得関数の呼出以下----
                errmessage = ComLANMonitorData(commdtcpip, no + 1, transmitter[no].ID, transmitter[no].Monitor);
                if (errmessage != string.Empty)
                {
                    // Stops at the first failure. Later terminals are not read, while terminals
                    // already handled have had their alarms processed.
                    return errmessage;
                }

                // ----エラー情報取得関数の呼出以下-----
                errmessage = ComLANTerminalWarningData(commdtcpip, no + 1, transmitter[no].ID, transmitter[no].Warning);
                if (errmessage != string.Empty)
                {
                    return errmessage;
                }

                AlarmOutput alarm = new AlarmOutput();
                // Alarm output runs only after both the monitoring and warning reads for this
                // terminal have succeeded, so it works on freshly read data.
                alarm.WarningMessage(pc, group, receiver, transmitter[no]);
            }
            // An empty transmitter array skips the loop and returns an empty string.
            return errmessage;
        }

    }
}

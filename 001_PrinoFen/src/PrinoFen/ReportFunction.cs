/*
 * Builds the data for daily and monthly logger reports and trend graphs, and writes that data as
 * encrypted electronic-record files. ReadReportData turns the group's rows of the transmitter
 * table into TransmitterData objects. Each enabled channel gets per-row max, min and average text
 * plus period totals, and ReportProgress is raised once per table row. ReadGraphData copies graph
 * display settings and the group's transmitters into a GraphData. GraphDataOutPut and
 * ReportDataOutPut write a Shift_JIS CSV to a working path and pick a sequence-numbered file name
 * from FileNameCheck. They then encrypt the result (graph reports are first zipped with their
 * bitmaps), register it with FileBinaryUpdate and delete the working files. A history entry and a
 * confirmation message follow only when a parent form is given and nothing set the failure flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Drawing.Imaging;
using PrinoFen.ds;

namespace PrinoFen
{
    /// <summary>
    /// 日報・月報・電子記録関連の動作・内部関数
    /// </summary>
    public class ReportFunction
    {
        /// <summary>帳票種類（ReportData.p_ReportType の値）</summary>
        public enum ReportType { DAY = 0, MONTH = 1 }

        /// <summary>自動PDF出力のプリンタ（Linux は CUPS の PDF キュー、cups-pdf の既定名）</summary>
        public static string PDFPrinterName = Environment.OSVersion.Platform == PlatformID.Unix ? "PDF" : "Microsoft Print To PDF";

        #region "プロパティ"

        /// <summary>
        /// Used for every dialog in the output methods; each call is guarded by a null check on the
        /// parent form, so callers that pass no form run without any dialog.
        /// </summary>
        protected Message m_msg = new Message();                                //メッセージ表示用

        /// <summary>
        /// Receives each exception this class catches; the methods log and then return early or set
        /// a failure flag instead of rethrowing.
        /// </summary>
        protected clsDebugLog m_debug = new clsDebugLog();                      //デバッグ用

        /// <summary>
        /// Created with the instance. GraphDataOutPut asks it to refresh its file list after a file
        /// is written, but only while it is visible; the property below lets a caller substitute
        /// the form it actually shows.
        /// </summary>
        private frmEsignature m_EsignatureForm = new frmEsignature();           //電子記録一覧画面

        public string DirPath { get; set; }                                     //帳票ファイル格納パス

        /// <summary>
        /// 電子記録・署名用抽出フォーム
        /// </summary>
        public frmEsignature EsignatureForm
        {
            get { return m_EsignatureForm; }
            set { m_EsignatureForm = value; }
        }

        #endregion

        #region "イベント"

        /// <summary>
        /// データ抽出イベントデリゲート
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベントリスト</param>
        public delegate void ReportProgressEventHandler(Object sender, ReportProgressEventArgs e);

        /// <summary>
        /// データ抽出イベント引数
        /// </summary>
        public class ReportProgressEventArgs : EventArgs
        {
            /// <summary>
            /// データ進捗状況
            /// </summary>
            public int Progress = 0;
        }

        /// <summary>
        /// データ抽出イベントハンドラ
        /// </summary>
        public event ReportProgressEventHandler ReportProgress;

        /// <summary>
        /// データ進捗状況イベント処理
        /// </summary>
        /// <param name="e">データ抽出用イベント引数</param>
        protected virtual void OnReportProgress(ReportProgressEventArgs e)
        {
            if (ReportProgress != null)
            {
                // Handlers run synchronously on the caller's thread, inside ReadReportData's
                // transmitter loop, so a slow handler slows the extraction.
                ReportProgress(this, e);
            }
        }

        #endregion

        #region "関数"

        #region "レポート用データ抽出処理"

        /// <summary>
        /// データのみ読込み
        /// </summary>
        /// <param name="_rpt">日報月報データ</param>
        /// <param name="pc">PC情報</param>
        /// <param name="_dtstart">開始日時</param>
        /// <param name="_dtend">終了日時</param>
        /// <param name="_groupno">グループ番号</param>
        /// <param name="tbtrn">送信器設定情報</param>
        /// <param name="strerr">エラー文</param>
        /// <returns>送信器設定情報</returns>
        public List<TransmitterData> ReadReportData(ReportData _rpt, PCData pc, DateTime _dtstart, DateTime _dtend, int _groupno, DataTable tbtrn, ref string strerr)
        {
            // Returned even when an exception stops the loop part way: the caller then gets the
            // transmitters completed so far, and strerr carries the message.
            List<TransmitterData> transmitter = new List<TransmitterData>();
            // One database object with the PC's timeout serves every period query made for every
            // transmitter and channel below.
            LogDataDb db = new LogDataDb();
            db.DbType = LogDataDb.DATABASETYPE.MAIN;
            db.DBTimeOut = pc.DBTimeOut;
            // Used only at the end, to turn the channel count into a page count.
            clsCulc culc = new clsCulc();

            // A single args object is reused, so Progress counts every row of tbtrn, including
            // rows of other groups that the filter below skips.
            ReportProgressEventArgs e = new ReportProgressEventArgs();

            try
            {
                // Counts channels, not transmitters: one for each transmitter in the group plus
                // one more for each two-channel type. The page count at the end is derived from
                // it.
                int count = 0;
                // Select() with no filter returns every row, so the group filter is applied per
                // row inside the loop.
                foreach (DataRow dr in tbtrn.Select())
                {
                    TransmitterData tran = new TransmitterData();
                    tran.ID = Convert.ToInt32(dr["送信器ID"]);
                    // The type code is bits 16 to 23 of the ID; for example ID 0x00120005 shifted
                    // right by 16 and masked with 0xFF gives 0x12, which is type 18.
                    tran.Type = Convert.ToByte((tran.ID >> 16) & 0xFF);
                    tran.Name = dr["送信器名称"].ToString();
                    tran.GroupNo = Convert.ToInt32(dr["グループ番号"]);
                    //グループ番号の違うものは除く
                    if (tran.GroupNo == _groupno)
                    {
                        // CH1 is always enabled; the changes made to this array are written back
                        // with SetChs just before the transmitter is added to the result.
                        CHData[] ch = tran.GetChs();
                        // One summary slot per report row, p_ReportRowCount of them, filled in the
                        // row loop below.
                        ch[0].Report = new ReportCHData[_rpt.p_ReportRowCount];
                        ch[0].LogDataNum = 0;
                        ch[0].LogErrorNum = 0;
                        ch[0].Enabled = true;
                        count++;
                        // Types 2/18, 5/21 and 6/22 are the two-channel types; only they get a CH2
                        // Report array and an extra count.
                        if (tran.Type == 2 || tran.Type == 18 || tran.Type == 5 || tran.Type == 21 || tran.Type == 6 || tran.Type == 22)
                        {
                            ch[1].Enabled = true;
                            ch[1].Report = new ReportCHData[_rpt.p_ReportRowCount];
                            count++;
                        }

                        if (tran.Type == 2 || tran.Type == 18 || tran.Type == 6 || tran.Type == 22)//温湿度及び露点計
                        {
                            ch[0].Unit = "%RH";
                            ch[1].Unit = "℃";
                        }
                        else if (tran.Type == 5 || tran.Type == 21)//電流電圧レコーダ
                        {
                            ch[0].Unit = "V";
                            // CH2's unit comes from the PC's own transmitter table rather than
                            // tbtrn; when no row has this ID, the CH2 unit is left as it was.
                            DataRow[] rows = pc.TbTrn.Select("送信器ID = " + tran.ID.ToString());
                            if (rows.Length > 0)
                            {
                                ch[1].Unit = rows[0]["単位2"].ToString();
                            }
                        }
                        else//温度レコーダ
                        {
                            ch[0].Unit = "℃";
                        }

                        // Decimal places decide both the format strings and the rounding passed to
                        // the period query. Dew-point types fix CH2 at 1 and take CH1 from 小数点位置1
                        // only when that column is not DBNull.
                        if (tran.Type == 6 || tran.Type == 22)//露点計
                        {
                            ch[1].Decimal = 1;
                            DataRow[] rows = pc.TbTrn.Select("送信器ID = " + tran.ID.ToString());
                            if (rows.Length > 0 && rows[0]["小数点位置1"] != DBNull.Value)
                            {
                                ch[0].Decimal = Convert.ToInt16(rows[0]["小数点位置1"]);
                            }
                        }
                        else if (tran.Type == 5 || tran.Type == 21)//電流電圧レコーダ
                        {
                            // Current/voltage types fix CH1 at 3 places and take CH2 from 小数点位置2
                            // when set; otherwise CH2 keeps its existing Decimal.
                            ch[0].Decimal = 3;
                            DataRow[] rows = pc.TbTrn.Select("送信器ID = " + tran.ID.ToString());
                            if (rows.Length > 0 && rows[0]["小数点位置2"] != DBNull.Value)
                            {
                                ch[1].Decimal = Convert.ToInt16(rows[0]["小数点位置2"]);
                            }
                        }
                        else if (tran.Type == 2 || tran.Type == 18)//温湿度計
                        {
                            // Temperature/humidity types use whole numbers for CH1 (the %RH
                            // channel) and one decimal for CH2 (the ℃ channel).
                            ch[0].Decimal = 0;
                            ch[1].Decimal = 1;
                        }
                        else//温度計
                        {
                            // Single-channel temperature types show one decimal.
                            ch[0].Decimal = 1;
                        }

                        // aveDecimal starts at the CH1 decimal places and is then reset to each channel's
                        // own. It sets the rounding for the period query and the format of the
                        // averages.
                        int aveDecimal = ch[0].Decimal;
                        // Disabled channels are skipped entirely, so their Report array and totals
                        // are never filled here.
                        for (int k = 0; k < ch.Length; k++)
                        {
                            if (ch[k].Enabled)
                            {
                                aveDecimal = ch[k].Decimal;

                                //抽出範囲の平均
                                DataTable tbtotal = db.LogDataPeriodTotal(_dtstart, _dtend, tran, ref strerr, k + 1, _rpt.p_ReportType, aveDecimal);
                               
                                // Builds a format with one zero per decimal place after a point:
                                // Decimal 0 gives "0" and Decimal 2 gives "0.00".
                                string strformatmax = "0";
                                for (int j = 0; j < ch[k].Decimal; j++)
                                {
                                    if (j == 0) strformatmax += ".";
                                    strformatmax += "0";
                                }
                                // Built the same way from aveDecimal; since aveDecimal was just
                                // set to this channel's Decimal, the two formats match.
                                string strformatave = "0";
                                for (int j = 0; j < aveDecimal; j++)
                                {
                                    if (j == 0) strformatave += ".";
                                    strformatave += "0";
                                }

                                // Column prefix used to read CH1MAX, CH1MIN, CH1AVG (or the CH2
                                // forms) from tbtotal and CH1/CH2 from tbext.
                                string strch = "CH" + (k + 1).ToString();

                                // slot is the hour (daily) or day (monthly) looked up in tbtotal.
                                // wrapped marks that a row has passed the end of the start date or
                                // month, and later rows count on from there on _dtend.
                                int slot = 0;
                                bool wrapped = false;
                                DateTime date = new DateTime();
                                // One iteration per report row, whether or not the period query
                                // returned data for it.
                                for (int j = 0; j < ch[k].Report.Length; j++)
                                {
                                    // Initial filter; it is replaced for daily and monthly reports
                                    // and stays in use only for any other report type.
                                    string str = "日時 = '" + _dtstart.ToString("yyyy-MM-dd") + " " + j.ToString("00") + "'";

                                    // Daily rows start at hour StartDayTime on _dtstart. Once
                                    // StartDayTime + j passes 23, the hour restarts at 00 on
                                    // _dtend. For example, StartDayTime 8 gives hours 08 to 23 for
                                    // j = 0 to 15, then j = 16 is 00 and j = 17 is 01 on the next
                                    // date.
                                    if (_rpt.p_ReportType == 0)
                                    {
                                        if (23 >= _rpt.StartDayTime + j)
                                        {
                                            date = _dtstart;
                                            slot = _rpt.StartDayTime + j;
                                        }
                                        else
                                        {
                                            date = _dtend;
                                            if (!wrapped)
                                            {
                                                slot = 0;
                                                wrapped = true;
                                            }
                                            else
                                            {
                                                slot++;
                                            }
                                        }
                                        // The filter matches the 日時 text column against the date
                                        // in yyyy-MM-dd form followed by a space and the two-digit
                                        // hour.
                                        str = "日時 = '" + date.ToString("yyyy-MM-dd") + " " + slot.ToString("00") + "'";
                                    }
                                    else if (_rpt.p_ReportType == 1)
                                    {
                                        // In a monthly report, rows start at day StartDayTime of
                                        // the start month. Days beyond that month's length move to
                                        // _dtend's month. slot is reset to 0 and then incremented,
                                        // so the first wrapped day is 01. For example, in a 30-day
                                        // month with StartDayTime 25, j = 5 gives day 30 and j = 6
                                        // gives day 01 of the next month.
                                        if (DateTime.DaysInMonth(_dtstart.Year, _dtstart.Month) >= _rpt.StartDayTime + j)
                                        {
                                            date = _dtstart;
                                            slot = _rpt.StartDayTime + j;
                                        }
                                        else
                                        {
                                            date = _dtend;
                                            if (!wrapped)
                                            {
                                                slot = 0;
                                                wrapped = true;
                                            }
                                            slot++;
                                        }
                                        // The monthly filter matches the year and month of date
                                        // followed by the two-digit day held in slot.
                                        str = "日時 = '" + date.ToString("yyyy-MM") + "-" + slot.ToString("00") + "'";
                                    }

                                    // An empty array is used when the query returned no rows, so
                                    // every report row below still gets a ReportCHData.
                                    DataRow[] tbtotalrow = new DataRow[0];
                                    if(tbtotal.Rows.Count>0)
                                        tbtotalrow = tbtotal.Select(str);

                                    // Every row gets an object; a row without matching data gets
                                    // only a computed p_DateTime, and its Max, Min and Ave stay at
                                    // the ReportCHData defaults.
                                    ch[k].Report[j] = new ReportCHData();
                                    if(tbtotalrow.Length > 0)
                                    {
                                        // The daily 日時 text holds only the date and hour, so
                                        // ":00:00" is appended before parsing; the monthly text
                                        // parses as it stands.
                                        if (_rpt.p_ReportType == 0)
                                        {
                                            ch[k].Report[j].p_DateTime = Convert.ToDateTime(tbtotalrow[0]["日時"].ToString() + ":00:00");
                                        }
                                        else
                                        {
                                            ch[k].Report[j].p_DateTime = Convert.ToDateTime(tbtotalrow[0]["日時"].ToString());
                                        }
                                        // Max and Min use the channel's own decimal places, and
                                        // Ave uses aveDecimal.
                                        float value = Convert.ToSingle(tbtotalrow[0][strch + "MAX"]);
                                        // Values pass through float before formatting, so the
                                        // stored text is rounded to the channel's number of
                                        // decimal places.
                                        ch[k].Report[j].Max = value.ToString(strformatmax);
                                        value = Convert.ToSingle(tbtotalrow[0][strch + "MIN"]);
                                        ch[k].Report[j].Min = value.ToString(strformatmax);
                                        value = Convert.ToSingle(tbtotalrow[0][strch + "AVG"]);
                                        ch[k].Report[j].Ave = value.ToString(strformatave);
                                    }
                                    else
                                    {
                                        // Rows with no data still get a timestamp built from date
                                        // and slot, so the written report lists every hour or day
                                        // of the period.
                                        if(_rpt.p_ReportType == 0)
                                            ch[k].Report[j].p_DateTime = Convert.ToDateTime(date.ToString("yyyy/MM/dd") + " " + slot.ToString("00") + ":00:00");
                                        else
                                            ch[k].Report[j].p_DateTime = Convert.ToDateTime(date.ToString("yyyy/MM") + "/" + slot.ToString("00"));
                                    }
                                }

                                //欠損数の計算
                                DataTable tbext = db.LogDataPeriodExtractEx(_dtstart, _dtend, tran, ref strerr);
                                // tbext holds the raw records of the whole period for this
                                // transmitter; it is fetched again for each enabled channel.
                                DataRow[] rows1 = tbext.Select();
                                // Counts missing records from rows marked 65536 in CH1; the result
                                // is added to this channel's LogErrorNum.
                                for (int j = 0; j < rows1.Length; j++)
                                {
                                    DateTime dt1 = Convert.ToDateTime(rows1[j]["日付"]);
                                    // The recording interval, in seconds as used in the division
                                    // below, is read from the first record and applied to every
                                    // gap.
                                    int s1 = Convert.ToInt32(rows1[0]["収録間隔"]);

                                    // Only the CH1 column is tested, so a not-connected record
                                    // adds to the missing count of whichever channel k is being
                                    // processed.
                                    object cell = rows1[j]["CH1"];

                                    if (cell != DBNull.Value && Convert.ToInt32(cell) == 65536)//未接続
                                    {
                                        if (j + 1 < rows1.Length)
                                        {
                                            // A not-connected record stands for every interval up
                                            // to the next record: a 600-second gap at a 60-second
                                            // interval adds 10, and a gap that rounds to 0 still
                                            // adds 1.
                                            TimeSpan gap = Convert.ToDateTime(rows1[j + 1]["日付"]) - dt1;
                                            int numer = Convert.ToInt32(gap.TotalSeconds / s1);
                                            //最後の数字の場合はプラス１じゃなく、１にしておく(最後の構成が中途半端なため)
                                            if (numer == 0) numer = 1;
                                            ch[k].LogErrorNum += numer;
                                        }
                                        else
                                        {
                                            // The last record has no successor to measure a gap
                                            // against, so it counts as one.
                                            ch[k].LogErrorNum += 1;
                                        }
                                    }
                                }

                                // Totals are computed only when the period has records; otherwise
                                // the else branch blanks them.
                                if (tbext.Rows.Count > 0)
                                {
                                    // Only CH1 counts: records whose value matches none of the
                                    // listed codes are valid data, and records equal to 32763 are
                                    // added to the missing count. CH2 then copies both numbers,
                                    // which works because k = 0 is always processed first.
                                    if (k == 0)
                                    {
                                        ch[0].LogDataNum = Convert.ToInt32(tbext.Compute("COUNT(" + strch + ")", strch + " <> '" + 32771.ToString() + "' AND " + strch + " <> '" + 32767.ToString() +
                                                    "' AND " + strch + " <> '" + 32769.ToString() + "' AND " + strch + " <> '" + 32766.ToString() +
                                                    "' AND " + strch + " <> '" + 32765.ToString() + "' AND " + strch + " <> '" + 32764.ToString() +
                                                    "' AND " + strch + " <> '" + 32763.ToString() + "' AND " + strch + " <> '" + 65536.ToString() + "'"));
                                        ch[0].LogErrorNum += Convert.ToInt32(tbext.Compute("COUNT(" + strch + ")", strch + " = '" + 32763.ToString() + "'"));
                                    }
                                    else
                                    {
                                        // CH2's counts are taken from CH1 rather than recounted
                                        // from the CH2 column.
                                        ch[1].LogDataNum = ch[0].LogDataNum;
                                        ch[1].LogErrorNum = ch[0].LogErrorNum; ;
                                    }

                                    // MAX over the same filter as the count. Compute returns
                                    // DBNull when no record passes, and the field is then left
                                    // empty so the output writes a blank.
                                    object resulttemp = tbext.Compute("MAX(" + strch + ")", strch + " <> '" + 32771.ToString() + "' AND " + strch + " <> '" + 32767.ToString() +
                                        "' AND " + strch + " <> '" + 32769.ToString() + "' AND " + strch + " <> '" + 32766.ToString() +
                                        "' AND " + strch + " <> '" + 32765.ToString() + "' AND " + strch + " <> '" + 32764.ToString() +
                                        "' AND " + strch + " <> '" + 32763.ToString() + "' AND " + strch + " <> '" + 65536.ToString() + "'");
                                    if (resulttemp != DBNull.Value)
                                    {
                                        ch[k].LogMaxValue = Convert.ToDecimal(resulttemp).ToString(strformatmax);
                                    }
                                    else
                                    {
                                        ch[k].LogMaxValue = String.Empty;
                                    }

                                    // MIN uses the same filter, and the same DBNull handling
                                    // leaves the text empty when no record passes.
                                    resulttemp = tbext.Compute("MIN(" + strch + ")", strch + " <> '" + 32771.ToString() + "' AND " + strch + " <> '" + 32767.ToString() +
                                        "' AND " + strch + " <> '" + 32769.ToString() + "' AND " + strch + " <> '" + 32766.ToString() +
                                        "' AND " + strch + " <> '" + 32765.ToString() + "' AND " + strch + " <> '" + 32764.ToString() +
                                        "' AND " + strch + " <> '" + 32763.ToString() + "' AND " + strch + " <> '" + 65536.ToString() + "'");
                                    if (resulttemp != DBNull.Value)
                                    {
                                        ch[k].LogMinValue = Convert.ToDecimal(resulttemp).ToString(strformatmax);
                                    }
                                    else
                                    {
                                        ch[k].LogMinValue = String.Empty;
                                    }

                                    // SUM with the same filter; the average is derived from it
                                    // below rather than asked of Compute directly.
                                    resulttemp = tbext.Compute("Sum(" + strch + ")", strch + " <> '" + 32771.ToString() + "' AND " + strch + " <> '" + 32767.ToString() +
                                        "' AND " + strch + " <> '" + 32769.ToString() + "' AND " + strch + " <> '" + 32766.ToString() +
                                        "' AND " + strch + " <> '" + 32765.ToString() + "' AND " + strch + " <> '" + 32764.ToString() +
                                        "' AND " + strch + " <> '" + 32763.ToString() + "' AND " + strch + " <> '" + 65536.ToString() + "'");
                                    if (resulttemp != DBNull.Value)
                                    {
                                        // Average is the filtered sum divided by LogDataNum: a sum
                                        // of 1234.5 over 50 records with one decimal gives 24.69,
                                        // written as "24.7".
                                        ch[k].LogAveValue = (Convert.ToDecimal(resulttemp)/ch[k].LogDataNum).ToString(strformatave);
                                    }
                                    else
                                    {
                                        ch[k].LogAveValue = String.Empty;
                                    }
                                }
                                else
                                {
                                    // With no records at all, counts are zeroed and the summary
                                    // texts emptied, so the written report shows blanks for this
                                    // channel.
                                    ch[k].LogDataNum = 0;
                                    ch[k].LogErrorNum = 0;
                                    ch[k].LogMaxValue = String.Empty;
                                    ch[k].LogMinValue = String.Empty;
                                    ch[k].LogAveValue = String.Empty;
                                }
                            }
                        }
                        // Stores the edited channel array back before the transmitter joins the
                        // result list.
                        tran.SetChs(ch);
                        transmitter.Add(tran);
                    }
                    // Raised for every tbtrn row, including skipped ones, so a listener can
                    // compare Progress with the table's row count.
                    e.Progress++;
                    this.OnReportProgress(e);
                }


                // Format 1 (detailed) divides the channel count by 8 and format 2 (aggregated) by
                // 52; the quotient goes to ToRoundUp with 0 digits and is cast to int. Other
                // formats leave p_ReportPage unchanged.
                if (_rpt.p_ReportFomat == 1)
                {
                    _rpt.p_ReportPage = (int)culc.ToRoundUp(Convert.ToSingle(count / 8f), 0);
                }
                else if(_rpt.p_ReportFomat == 2)
                {
                    _rpt.p_ReportPage = (int)culc.ToRoundUp(Convert.ToSingle(count / 52f), 0);
                }
            }
            catch (Exception exp)
            {
                m_debug.DebugLog(exp);
                // Replaces any text the database calls may have placed in strerr with the
                // exception message.
                strerr = exp.Message;
            }

            return transmitter;
        }

        #endregion

        #region "グラフデータ抽出処理"

        /// <summary>
        /// グラフデータ抽出
        /// </summary>
        /// <param name="_rpt">日報月報データ</param>
        /// <param name="pc">PC情報</param>
        /// <param name="_dtstart">開始日時</param>
        /// <param name="_dtend">終了日時</param>
        /// <param name="_groupno">グループ番号</param>
        /// <param name="tbtrn">送信器設定情報</param>
        /// <param name="_rts">グラフ表示設定</param>
        /// <param name="tbunit">単位一覧</param>
        /// <param name="strerr">エラー文</param>
        /// <returns>グラフデータ</returns>
        public GraphData ReadGraphData(ReportData _rpt, PCData pc, DateTime _dtstart, DateTime _dtend, int _groupno, DataTable tbtrn, 
            ReportSetting _rts, DataTable tbunit, ref string strerr)
        {
            // Copies saved display settings and the group's transmitter list into a new GraphData;
            // no log values are read here, and IsData is set true in every case.
            GraphData graphdata = new GraphData();
            graphdata.StartDate = _dtstart;
            graphdata.EndDate = _dtend;
            graphdata.IsPlot = true;
            graphdata.Measurement1 = _rts.Measurement1;
            graphdata.Measurement2 = _rts.Measurement2;
            graphdata.AutoRange1 = _rts.AutoRange1;
            graphdata.AutoRange2 = _rts.AutoRange2;

            // unitpoint is not reset between the two lookups, so when no unit row matches
            // measurement 2, Point2 takes the value found for measurement 1.
            int unitpoint = 0;
            // The unit table is searched by index NO and unit text. Single quotes in the unit are
            // doubled so the filter expression parses, and the cast requires tbunit to be the
            // typed トレンドグラフ単位一覧 table.
            DataTable dtt = tbunit;
            //測定値１少数点位置
            dsLogData.トレンドグラフ単位一覧Row[] rows1 = (dsLogData.トレンドグラフ単位一覧Row[])dtt.Select("NO = '" + (_rts.Measureindex1) + "' AND 単位 = '" + _rts.Measurement1.Replace("'", "''") + "'");
            if (rows1.Length > 0)
            {
                unitpoint = rows1[0].少数点位置;
            }
            // Decimal position for axis 1; it stays 0 when no unit row matches.
            graphdata.Point1 = unitpoint;

            dtt = tbunit;
            //測定値2少数点位置
            dsLogData.トレンドグラフ単位一覧Row[] rows2 = (dsLogData.トレンドグラフ単位一覧Row[])dtt.Select("NO = '" + (_rts.Measureindex2) + "' AND 単位 = '" + _rts.Measurement2.Replace("'", "''") + "'");
            if (rows2.Length > 0)
            {
                unitpoint = rows2[0].少数点位置;
            }
            // Decimal position for axis 2, which may be inherited from axis 1 as noted above.
            graphdata.Point2 = unitpoint;

            //グラフデータの設定
            if (graphdata.Measurement1 != "設定無し")
            {
                // The fixed range is copied only when auto range is off; with auto range on, Max1
                // and Min1 keep their GraphData values.
                if (graphdata.AutoRange1 == false)//オートレンジではない
                {
                    graphdata.Max1 = _rts.Max1;
                    graphdata.Min1 = _rts.Min1;
                }
                // The over-limit flag and both standard-line values are copied only when the
                // standard line is enabled; otherwise all three are zeroed.
                graphdata.IsStandardLineStart1 = _rts.IsStandardLineStart1;
                if (graphdata.IsStandardLineStart1)
                {
                    graphdata.IsOverNum1 = _rts.IsOverNum1;
                    graphdata.StandardLineStart1_1 = _rts.StandardLineStart1_1;
                    graphdata.StandardLineStart1_2 = _rts.StandardLineStart1_2;
                }
                else
                {
                    graphdata.IsOverNum1 = false;
                    graphdata.StandardLineStart1_1 = 0;
                    graphdata.StandardLineStart1_2 = 0;
                }
                
            }
            else
            {
                // With no measurement selected, the standard-line flags and values and the range
                // for axis 1 are all cleared.
                graphdata.IsOverNum1 = false;
                graphdata.IsStandardLineStart1 = false;
                graphdata.StandardLineStart1_1 = 0;
                graphdata.StandardLineStart1_2 = 0;
                graphdata.Max1 = 0;
                graphdata.Min1 = 0;
            }

            if (graphdata.Measurement2 != "設定無し")
            {
                // Axis 2 follows the same rules as axis 1: a fixed range only without auto range,
                // and standard lines only when enabled.
                if (graphdata.AutoRange2 == false)//オートレンジではない
                {
                    graphdata.Max2 = _rts.Max2;
                    graphdata.Min2 = _rts.Min2;
                }
                graphdata.IsStandardLineStart2 = _rts.IsStandardLineStart2;
                if (graphdata.IsStandardLineStart2)
                {
                    graphdata.IsOverNum2 = _rts.IsOverNum2;
                    graphdata.StandardLineStart2_1 = _rts.StandardLineStart2_1;
                    graphdata.StandardLineStart2_2 = _rts.StandardLineStart2_2;
                }
                else
                {
                    graphdata.IsOverNum2 = false;
                    graphdata.StandardLineStart2_1 = 0;
                    graphdata.StandardLineStart2_2 = 0;
                }
            }
            else
            {
                // With no second measurement, every axis 2 setting is cleared in the same way.
                graphdata.IsOverNum2 = false;
                graphdata.IsStandardLineStart2 = false;
                graphdata.StandardLineStart2_1 = 0;
                graphdata.StandardLineStart2_2 = 0;
                graphdata.Max2 = 0;
                graphdata.Min2 = 0;
            }

            // Only ID, type, name and group are set for each transmitter; the group filter
            // compares with _rpt.GroupNo, not the _groupno argument.
            DataRow[] rows = tbtrn.Select();
            List<TransmitterData> transmitter = new List<TransmitterData>();
            foreach (DataRow dr in rows)
            {
                TransmitterData tran = new TransmitterData();
                tran.ID = Convert.ToInt32(dr["送信器ID"]);
                tran.Type = Convert.ToByte((tran.ID >> 16) & 0xFF);
                tran.Name = dr["送信器名称"].ToString();
                tran.GroupNo = Convert.ToInt32(dr["グループ番号"]);
                //グループ番号の違うものは除く
                if (tran.GroupNo == _rpt.GroupNo)
                {
                    transmitter.Add(tran);
                }
            }

            // The list is handed over as an array; the graph's channel data is filled elsewhere
            // before output.
            TransmitterData[] trans = transmitter.ToArray();
            graphdata.SetTransmitterData(trans);
            graphdata.IsData = true;
            return graphdata;
        }
        #endregion

        #region "グラフデータ出力処理"

        /// <summary>
        /// グラフデータ出力処理
        /// </summary>
        /// <param name="frm">親フォーム</param>
        /// <param name="dirpath">出力ディレクトリー</param>
        /// <param name="filename">出力ファイル</param>
        /// <param name="graphdata">グラフデータ</param>
        /// <param name="security">設定情報(電子記録設定)</param>
        /// <param name="user">表示中のユーザ情報</param>
        /// <param name="report">日報月報データ</param>
        /// <param name="isauto">自動かどうか</param>
        public void GraphDataOutPut(Form frm, string dirpath, String filename,
            GraphData[] graphdata, Security security, UserData user,ReportData report, bool isauto)
        {
            // Passes group number 0 and an empty group name, so daily and monthly graph file names
            // made through this overload carry G00.
            GraphDataOutPut(frm, dirpath, filename, graphdata, security, user, report, 0, string.Empty, isauto);
        }

        /// <summary>
        /// グラフデータ出力処理
        /// </summary>
        /// <param name="frm">親フォーム</param>
        /// <param name="dirpath">出力ディレクトリー</param>
        /// <param name="filename">出力ファイル</param>
        /// <param name="graphdata">グラフデータ</param>
        /// <param name="security">設定情報(電子記録設定)</param>
        /// <param name="user">表示中のユーザ情報</param>
        /// <param name="report">日報月報データ</param>
        /// <param name="groupno">グループ番号</param>
        /// <param name="groupname">グループ名称</param>
        /// <param name="isauto">自動かどうか</param>
        public void GraphDataOutPut(Form frm, string dirpath, String filename,
            GraphData[] graphdata, Security security, UserData user,ReportData report,
            int groupno, string groupname, bool isauto)
        {
            // All CSV text, including the Japanese header rows, is encoded as Shift_JIS.
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
            StreamWriter sw;
            clsCommonKey commonkey = new clsCommonKey();

            // Working CSV path; it is rewritten below for report graphs and for the zip, and
            // whatever it points to last is deleted in the finally block.
            string wFolder = dirpath + "/" + filename;

            string msg = string.Empty;
            try
            {
                //ファイル存在確認
                if (!Directory.Exists(dirpath))
                {
                    Directory.CreateDirectory(dirpath);
                }

                // Daily and monthly graphs write the CSV into a Report subfolder, which also
                // receives the bitmaps and is deleted after zipping; trend graphs (type 255) write
                // next to the output.
                if(report.p_ReportType != 255)
                { 
                    wFolder = dirpath + "/\\Report" + "/" + filename;
                    //ファイル存在確認
                    if (!Directory.Exists(dirpath + "/\\Report"))
                    {
                        Directory.CreateDirectory(dirpath + "/\\Report");
                    }
                }
                // Opening the writer is the last setup step. A failure in folder creation or
                // opening shows a message when a form is given, is logged, and returns before
                // anything is written.
                sw = new StreamWriter(wFolder, false, sjisEnc);
            }
            catch (Exception e)
            {
                if (frm != null)
                    m_msg.MessageShowDefault1(frm, e.Message, "電子記録・署名用トレンドグラフの保存",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_debug.DebugLog("GraphDataOutPut", e);
                return;
            }

            // failed suppresses the history entry and success message; year, month and day are
            // sent to FileBinaryUpdate with the file.
            bool failed = false;
            string filenamestr = string.Empty;
            int year = 0, month = 0, day = 0;

            try
            {
                // Fixed header: the user ID display flag with format version 200, then report type
                // with format 0, then the signature level settings.
                sw.Write("ユーザID表記, バージョン" + "\r\n");
                sw.Write(security.IsUserIDView.ToString() + ",200" + "\r\n");
                sw.Write("日報/月報, フォーマット, 帳票日時, タイトル" + "\r\n");
                sw.Write(report.p_ReportType.ToString() + ",0," + report.CreateDateTime.ToString() + "," + report.p_Title + "\r\n");
                sw.Write("レベル高有無, レベル高名称, レベル中有無, レベル中名称, レベル低有無, レベル低名称, 作成有無, 作成名称" + "\r\n");
                sw.Write(security.IsHighLevel.ToString() + "," + security.HighLevel + "," + security.IsMiddleLevel.ToString() + "," + security.MiddleLevel + ","
                    + security.IsLowLevel.ToString() + "," + security.LowLevel + "," + security.IsAuthor.ToString() + "," + security.Author + "\r\n");

                // Only trend graphs write per-graph data into the CSV; daily and monthly graphs
                // keep just the header and author lines, and their graphs go into the zip as
                // bitmaps.
                if (report.p_ReportType == 255)//トレンドグラフ
                {
                    msg = "トレンドグラフ";
                    for (int k = 0; k < graphdata.Length; k++)
                    {
                        sw.Write("開始日時, 終了日時, プロット, 測定種1, 測定種2, 小数点位置1, 小数点位置2, 上限値1, 下限値1, 上限値2, 下限値2, 基準線1表示, 基準線1_1, 基準線1_2, 基準線2表示, 基準線2_1, 基準線2_2,逸脱数1, 逸脱数2\r\n");
                        // Reads from a clone, so the caller's graph objects are not touched while
                        // the CSV is written.
                        GraphData graph = graphdata[k].Clone();
                        
                        //印刷するグラフの最初の年月をファイル名用に
                        if (year == 0)
                        {
                            year = graph.StartDate.Year;
                            month = graph.StartDate.Month;
                            day = graph.StartDate.Day;
                        }
                        sw.Write(graph.StartDate.ToString() + "," + graph.EndDate.ToString() + "," + graph.IsPlot.ToString() + "," + graph.Measurement1 + "," + graph.Measurement2 + ","
                            + graph.Point1 + "," + graph.Point2 + "," + graph.Max1.ToString() + "," + graph.Min1.ToString() + "," + graph.Max2.ToString() + "," + graph.Min2.ToString() + "," + graph.IsStandardLineStart1.ToString() + ","
                            + graph.StandardLineStart1_1 + "," + graph.StandardLineStart1_2 + "," + graph.IsStandardLineStart2.ToString() + "," + graph.StandardLineStart2_1 + "," 
                            + graph.StandardLineStart2_2 + "," + graph.IsOverNum1.ToString() + "," + graph.IsOverNum2.ToString() + "\r\n");


                        // One block per transmitter, each ending with an End line.
                        TransmitterData[] tran = graph.GetTransmitterData();
                        for (int i = 0; i < tran.Length; i++)
                        {
                            CHData[] ch = tran[i].GetChs();

                            // Both channels are read for every transmitter, so each CHData must
                            // have a Graph object, even for single-channel types.
                            GraphData.LogValue[] del1 = ch[0].Graph.GetLogData();
                            GraphData.LogValue[] del2 = ch[1].Graph.GetLogData();
                            // rowCount is the length of the longer channel array. Each data row takes
                            // its timestamp from that array.
                            int rowCount;
                            // The data section gets as many rows as the longer array: 120 CH1
                            // values and 60 CH2 values give 120 rows, the last 60 with an empty
                            // CH2 cell.
                            if (del1.Length > del2.Length)
                            {
                                rowCount = del1.Length;
                            }
                            else
                            {
                                rowCount = del2.Length;
                            }

                            //送信器情報
                            sw.Write("送信器ID, 送信器名称" + "\r\n");
                            sw.Write(tran[i].ID.ToString() + "," + tran[i].Name + "\r\n");

                            sw.Write("CH1計測値, 単位, 収録データ数, 欠損データ数, 測定間隔, 最高値, 最低値, 平均値, 小数点位置, 開始日時, 終了日時, 逸脱数" + "\r\n");
                            // The Point of the first value is written as the channel's decimal
                            // position; the summary row is written only when the channel has
                            // values.
                            if (del1.Length > 0)//データある場合
                            {
                                sw.Write("" + "," + ch[0].Unit + "," + ch[0].LogDataNum.ToString() + "," + ch[0].LogErrorNum.ToString() + "," + ch[0].Graph.LogSamplingInterval.ToString()
                                    + "," + Convert.ToSingle(ch[0].Graph.LogMaxValue).ToString() + "," + Convert.ToSingle(ch[0].Graph.LogMinValue).ToString()
                                    + "," + Convert.ToSingle(ch[0].Graph.LogAveValue).ToString() + "," + Convert.ToSingle(del1[0].Point).ToString() + "," + ch[0].Graph.StartDispTime + "," + ch[0].Graph.EndDispTime
                                    + "," + ch[0].Graph.OverCount.ToString() + ",\r\n");
                            }
                            else
                            {
                                // A channel without values still gets a row of empty fields, so
                                // every block keeps the same number of lines.
                                sw.Write("" + "," + "" + "," + "" + "" + "," + "" + "," + "" + "" + "," + "" + "," + "" + "" + "," + "" + "," + "" + "\r\n");
                            }


                            // CH2 summary line with the same layout as CH1.
                            sw.Write("CH2計測値, 単位, 収録データ数, 欠損データ数, 測定間隔, 最高値, 最低値, 平均値, 小数点位置 開始日時, 終了日時, 逸脱数" + "\r\n");
                            if (del2.Length > 0)//データある場合
                            {
                                sw.Write("" + "," + ch[1].Unit + "," + ch[1].LogDataNum.ToString() + "," + ch[1].LogErrorNum.ToString() + "," + ch[1].Graph.LogSamplingInterval.ToString()
                                    + "," + Convert.ToSingle(ch[1].Graph.LogMaxValue).ToString() + "," + Convert.ToSingle(ch[1].Graph.LogMinValue).ToString()
                                    + "," + Convert.ToSingle(ch[1].Graph.LogAveValue).ToString() + "," + Convert.ToSingle(del2[0].Point).ToString() + "," + ch[1].Graph.StartDispTime + "," + ch[1].Graph.EndDispTime
                                    + "," + ch[1].Graph.OverCount.ToString() + ",\r\n");
                            }
                            else
                            {
                                sw.Write("" + "," + "" + "," + "" + "" + "," + "" + "," + "" + "" + "," + "" + "," + "" + "" + "," + "" + "," + "" + "\r\n");
                            }

                            sw.Write("ラインColor" + "\r\n");
                            // Graph colours are written as ARGB integers, separated by commas,
                            // with a line break after the last one.
                            for (int j = 0; j < graph.GraphColor.Length; j++)
                            {
                                if (j == graph.GraphColor.Length - 1)
                                {
                                    sw.Write(graph.GraphColor[j].ToArgb() + "\r\n");
                                }
                                else
                                {
                                    sw.Write(graph.GraphColor[j].ToArgb() + ",");
                                }
                            }

                            sw.Write("日時, CH1, CH2" + "\r\n");
                            // One line per timestamp: the date, then the CH1 and CH2 values, each
                            // followed by a comma.
                            for (int j = 0; j < rowCount; j++)
                            {
                                // Timestamps come from the longer array; when both have the same
                                // length, CH2's dates are used.
                                if (del1.Length > del2.Length)
                                {
                                    sw.Write(del1[j].LogDate.ToString() + ",");
                                }
                                else
                                {
                                    sw.Write(del2[j].LogDate.ToString() + ",");
                                }

                                // Indices past the end of the shorter array produce an empty cell
                                // instead of a value.
                                if (del1.Length > j)//データある場合
                                {
                                    sw.Write(Convert.ToSingle(del1[j].LogData).ToString() + ",");
                                }
                                else
                                {
                                    sw.Write("" + ",");
                                }

                                if (del2.Length > j)//データある場合
                                {
                                    sw.Write(Convert.ToSingle(del2[j].LogData).ToString() + ",");
                                }
                                else
                                {
                                    sw.Write("" + ",");
                                }

                                sw.Write("\r\n");
                            }
                            // End closes each transmitter block, so a reader can tell where the
                            // next block or the author section starts.
                            sw.Write("End" + "\r\n");
                        }
                    }
                }
                else if (report.p_ReportType == 0)//日報グラフ
                {
                    msg = "日報グラフ";
                }
                else//月報グラフ
                {
                    msg = "月報グラフ";
                }

                // The author line shows the user ID or the full name, according to the same
                // security flag written in the header.
                string userstr = string.Empty;
                if (security.IsUserIDView == true)
                {
                    userstr = user.UserID;
                }
                else
                {
                    userstr = user.FullName;
                }
                sw.Write("作成者, 日付, 名前, コメント" + "\r\n");
                sw.Write(security.Author + "," + DateTime.Now.ToString("yyyy年MM月dd日 HH時mm分ss秒") + "," + userstr + "," + user.Comment + ",\r\n");
                // The writer is closed before the file is zipped or encrypted, since both steps
                // read it back from disk.
                sw.Close();
                

                //ファイル名の作成
                String strauto = string.Empty;
                // sauto records automatic (1) or manual (0) output for FileBinaryUpdate, and
                // strauto puts A or M at the start of the file name.
                short sauto = 1;
                if (isauto == true)
                {
                    strauto = "A";
                    sauto = 1;
                }
                else
                {
                    strauto = "M";
                    sauto = 0;
                }

                string strmain = string.Empty;
                string strlast = string.Empty;
                if (report.p_ReportType == 255)//トレンドグラフは特別なファイル名
                {
                    // Trend files are named by the current time to the second; year, month and day
                    // are reset to 0 so no report date is registered.
                    filenamestr = DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".mdes";
                    year = 0;//レポートファイルではないので保存しない
                    month = 0;
                    day = 0;
                    strlast = ".mdes";//拡張子の記録
                }
                else if (report.p_ReportType == 0)// 日報グラフ
                {
                    // Daily graph prefix: automatic output for group 3 gives "A_G03_D_G_" followed
                    // by the report date in yyyyMMdd form and an underscore.
                    strmain = strauto + "_G" + groupno.ToString("00") + "_D_G_" + report.CreateDateTime.ToString("yyyyMMdd") + "_";
                    strlast = "_0.mdes";//拡張子の記録
                }
                else if (report.p_ReportType == 1)// 月報グラフ
                {
                    // The monthly graph prefix has the same shape, with M and only year and month.
                    strmain = strauto + "_G" + groupno.ToString("00") + "_M_G_" + report.CreateDateTime.ToString("yyyyMM") + "_";
                    strlast = "_0.mdes";//拡張子の記録
                }

                //ファイル名(秒以外)
                LogDataDb db = new LogDataDb();
                // For daily and monthly graphs, the sequence number is one more than the rows
                // FileNameCheck returns for the prefix: two existing files give "...03_0.mdes".
                if (report.p_ReportType != 255)
                {
                    int k = 1;
                    DataTable checktb = db.FileNameCheck(strmain);
                    k += checktb.Rows.Count;
                    filenamestr = strmain + k.ToString("00") + strlast;

                    String tempfile = dirpath + "\\Report";
                    // ZipArchiveMode.Update opens an existing archive and adds to it, so a
                    // leftover temp.zip is deleted first to start from an empty archive.
                    if (File.Exists(dirpath + "\\temp.zip"))
                    {
                        File.Delete(dirpath + "\\temp.zip");
                    }

                    using (ZipArchive zip = ZipFile.Open(dirpath + "\\temp.zip", ZipArchiveMode.Update))
                    {
                        for (int j = 0; j < graphdata.Length; j++)
                        {
                            // The first graph's start date sets year, month and day when no trend
                            // date was recorded.
                            GraphData graph = graphdata[j].Clone();
                            //印刷するグラフの最初の年月をファイル名用に
                            if (year == 0)
                            {
                                year = graph.StartDate.Year;
                                month = graph.StartDate.Month;
                                day = graph.StartDate.Day;
                            }


                            // The entry name is also the file name in the Report folder:
                            // graph1.bmp, graph2.bmp and so on.
                            string graphfile = @"\graph" + (j + 1) + ".bmp";
                            // mono の Bitmap.Save(パス) は MONO_IOMAP を通らず「\」をそのまま名前にするので、ストリームに保存する
                            using (FileStream bmpfs = File.Create(tempfile + graphfile)) { graphdata[j].BmpGraph.Save(bmpfs, ImageFormat.Bmp); }
                            // Each bitmap is written to disk first and then added to the zip under
                            // the same name.
                            ZipFileExtensions.CreateEntryFromFile(zip, tempfile + graphfile, graphfile, CompressionLevel.Optimal);
                        }

                        // The CSV goes into the archive as graph.csv, next to the bitmaps.
                        ZipFileExtensions.CreateEntryFromFile(zip, wFolder, @"graph.csv", CompressionLevel.Optimal);
                    }
                    // Removes the Report folder with the bitmaps and the CSV once they are in the
                    // zip.
                    if (System.IO.Directory.Exists(tempfile))
                    {
                        System.IO.Directory.Delete(tempfile, true);
                    }
                    // Points wFolder at the zip, so the zip is what gets encrypted and what the
                    // finally block deletes.
                    wFolder = dirpath + "\\temp.zip";
                }

                //暗号化
                String exportpath = dirpath + "/" + filenamestr;

                // The encrypted copy is written to dirpath under the numbered name chosen above.
                commonkey.EncryptFile(wFolder, exportpath, "<FILE_ENCRYPTION_KEY>");
                
                // Registration is attempted only when the encrypted file exists. The file on disk
                // is then deleted whether or not registration succeeded, which leaves the
                // registered copy as the only one.
                FileInfo fi = new FileInfo(exportpath);
                if (fi.Exists)
                {
                    // An empty string from FileBinaryUpdate is treated as failure. failed is set so
                    // that no success message or history entry follows.
                    if (db.FileBinaryUpdate(filenamestr, fi.Length, DateTime.Now, report.p_ReportType, 0, sauto, year, month, day, exportpath) == String.Empty)
                    {
                        failed = true;
                        if (frm != null)
                            m_msg.MessageShowDefault1(frm, "電子記録・署名用" + msg + "ファイルが保存できません。", "電子記録・署名用" + msg + "ファイル作成",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                    if(File.Exists(exportpath))
                    {
                        fi.Delete();
                    }
                }

                // Refreshes the list only when the form is shown, so a hidden form picks up the
                // new file the next time it loads its list.
                if (m_EsignatureForm.Visible == true)
                {
                    m_EsignatureForm.FileListViewUpdate();
                }
            }
            catch (Exception e)
            {
                // Any error while writing, zipping, encrypting or registering ends up here: it is
                // logged without a dialog, and the success path is skipped.
                m_debug.DebugLog("GraphDataOutPut", e);
                failed = true;
            }
            finally
            {
                // Removes the working CSV or zip, whichever wFolder points to by now, on both
                // success and failure.
                if (File.Exists(wFolder))
                {
                    File.Delete(wFolder);
                }
            }

            // History and the confirmation dialog need both success and a parent form; automatic
            // runs without a form record nothing here.
            if (failed == false)
            {
                if (frm != null)
                {
                    using (LogDataDb db = new LogDataDb())
                    {
                        // The history detail includes the final file name chosen above.
                        db.InsertOperationHistory(user.UserID, user.FullName, "電子記録・署名", "電子記録・署名用" + msg + "ファイルの保存", user.Comment, "[作成したファイル名]\r\n" + filenamestr);
                    }

                    m_msg.MessageShowDefault1(frm, "電子記録・署名用" + msg + "ファイルを作成しました", "電子記録・署名用トレンドグラフファイル作成",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #endregion

        #region "電子記録処理"

        /// <summary>
        /// 帳票ファイルの記録
        /// </summary>
        /// <param name="frm">親フォーム</param>
        /// <param name="dirpath">出力ディレクトリー</param>
        /// <param name="filename">出力ファイル</param>
        /// <param name="transmitter">送信器情報</param>
        /// <param name="security">設定情報(電子記録設定)</param>
        /// <param name="user">表示中のユーザ情報</param>
        /// <param name="report">日報月報データ</param>
        /// <param name="groupno">グループ番号</param>
        /// <param name="isauto">自動かどうか</param>
        public void ReportDataOutPut(Form frm, string dirpath, String filename, 
            List<TransmitterData> transmitter, Security security, UserData user, ReportData report, int groupno, bool isauto)
        {
            // Report output follows the same write, name, encrypt, register and delete sequence as
            // GraphDataOutPut, without a zip step.
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
            StreamWriter sw;
            clsCommonKey commonkey = new clsCommonKey();

            // Unlike the graph output, the working CSV sits directly in dirpath.
            string wFolder = dirpath + "/" + filename;

            try
            {
                //ファイル存在確認
                if (!Directory.Exists(dirpath))
                {
                    Directory.CreateDirectory(dirpath);
                }
                sw = new StreamWriter(wFolder, false, sjisEnc);
            }
            catch (Exception e)
            {
                // A failure to create the folder or open the file is only logged; no dialog is
                // shown, even with a parent form.
                m_debug.DebugLog("ReportDataOutPut", e);
                return;
            }

            bool failed = false;
            String strtitle = string.Empty;
            String filenamestr = string.Empty;
            int year = 0, month = 0, day = 0;

            // The registered date always comes from the report's creation date, not from the data.
            year = report.CreateDateTime.Year;
            month = report.CreateDateTime.Month;
            day = report.CreateDateTime.Day;
            try
            {
                // Same header as the graph file, except that the real report format is written in
                // place of 0.
                sw.Write("ユーザID表記, バージョン" + "\r\n");
                sw.Write(security.IsUserIDView.ToString() + ",200" + "\r\n");
                sw.Write("日報/月報, フォーマット, 帳票日時, タイトル" + "\r\n");
                sw.Write(report.p_ReportType.ToString() + "," + report.p_ReportFomat + "," + report.CreateDateTime.ToString() + "," + report.p_Title + "\r\n");
                sw.Write("レベル高有無, レベル高名称, レベル中有無, レベル中名称, レベル低有無, レベル低名称, 作成有無, 作成名称" + "\r\n");
                sw.Write(security.IsHighLevel.ToString() + "," + security.HighLevel + "," + security.IsMiddleLevel.ToString() + "," + security.MiddleLevel + "," + security.IsLowLevel.ToString()
                    + "," + security.LowLevel + "," + security.IsAuthor.ToString() + "," + security.Author + "\r\n");

                // Each transmitter is written as a summary line and hourly or daily rows for CH1,
                // then for CH2, and ends with End.
                foreach (TransmitterData tran in transmitter)
                {
                    CHData[] ch = tran.GetChs();

                    sw.Write("送信器ID, 送信器名称" + "\r\n");
                    sw.Write(tran.ID.ToString() + "," + tran.Name + "\r\n");
                    sw.Write("CH1, 単位, 小数点位置, 最高値, 最低値, 平均値, 収録データ数, 欠損データ数" + "\r\n");
                    // The summary line begins with the Enabled flag; a disabled channel gets a
                    // line of empty fields instead.
                    if (ch[0].Enabled)
                    {
                        sw.Write(ch[0].Enabled.ToString() + "," + ch[0].Unit + "," + ch[0].Decimal.ToString() + "," + ch[0].LogMaxValue.ToString() + "," + ch[0].LogMinValue.ToString()
                            + "," + ch[0].LogAveValue.ToString() + "," + ch[0].LogDataNum.ToString() + "," + ch[0].LogErrorNum.ToString() + "\r\n");
                    }
                    else
                    {
                        sw.Write("" + "," + "" + "," + "" + "" + "," + "" + "," + "" + "" + "," + "" + "\r\n");
                    }

                    sw.Write("CH1日時, 最高値, 最低値, 平均値" + "\r\n");
                    // Every report row is written. Rows without data carry only their computed
                    // timestamp, and their Max, Min and Ave hold whatever ReadReportData left in
                    // them.
                    for (int j = 0; j < ch[0].Report.Length; j++)
                    {
                        sw.Write(ch[0].Report[j].p_DateTime.ToString("yyyy/MM/dd HH:mm:ss") + "," + ch[0].Report[j].Max + "," + ch[0].Report[j].Min + "," + ch[0].Report[j].Ave + "\r\n");
                    }

                    sw.Write("CH2, 単位, 小数点位置, 最高値, 最低値, 平均値, 収録データ数, 欠損データ数" + "\r\n");
                    // CH2 uses the same summary and row layout as CH1.
                    if (ch[1].Enabled)
                    {
                        sw.Write(ch[1].Enabled.ToString() + "," + ch[1].Unit + "," + ch[1].Decimal.ToString() + "," + ch[1].LogMaxValue.ToString() + "," + ch[1].LogMinValue.ToString()
                            + "," + ch[1].LogAveValue.ToString() + "," + ch[1].LogDataNum.ToString() + "," + ch[1].LogErrorNum.ToString() + "\r\n");
                    }
                    else
                    {
                        sw.Write("" + "," + "" + "," + "" + "" + "," + "" + "," + "" + "" + "," + "" + "\r\n");
                    }

                    sw.Write("CH2日時, 最高値, 最低値, 平均値" + "\r\n");
                    for (int j = 0; j < ch[1].Report.Length; j++)
                    {
                        sw.Write(ch[1].Report[j].p_DateTime.ToString("yyyy/MM/dd HH:mm:ss") + "," + ch[1].Report[j].Max + "," + ch[1].Report[j].Min + "," + ch[1].Report[j].Ave + "\r\n");
                    }
                    sw.Write("End" + "\r\n");
                }

                String userstr = string.Empty;
                if (security.IsUserIDView == true)
                {
                    userstr = user.UserID;
                }
                else
                {
                    userstr = user.FullName;
                }
                sw.Write("作成者, 日付, 名前, コメント" + "\r\n");
                sw.Write(security.Author + "," + DateTime.Now.ToString("yyyy年MM月dd日 HH時mm分ss秒") + "," + userstr + "," + user.Comment + ",\r\n");
                // Closed before encryption, because EncryptFile reads the finished file from disk.
                sw.Close();

                //ファイル名の作成
                string strreptype = "R";
                // The file name carries R for the detailed format and C for format 2 (aggregated).
                if (report.p_ReportFomat == 2)
                {
                    strreptype = "C";
                }

                String strauto = string.Empty;
                short sauto = 1;
                // A or M marks automatic or manual output in the name, and 1 or 0 records the same
                // in FileBinaryUpdate.
                if (isauto == true)
                {
                    strauto = "A";
                    sauto = 1;
                }
                else
                {
                    strauto = "M";
                    sauto = 0;
                }

                string strmain = string.Empty;
                string strlast = string.Empty;
                // Type 255 is named by the current time; strtitle stays empty for it, so the
                // messages below use only the format suffix.
                if (report.p_ReportType == 255)
                {
                    strmain = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    filenamestr = strmain;
                    strlast = ".mdes";
                    strmain = filenamestr;
                    
                }
                else if (report.p_ReportType == 0)// 日報
                {
                    // Manual daily detailed output for group 5 gives the prefix "M_G05_D_R_"
                    // followed by the date in yyyyMMdd form and an underscore.
                    strmain = strauto + "_G" + groupno.ToString("00") + "_D" + "_" + strreptype + "_" + report.CreateDateTime.ToString("yyyyMMdd") + "_";
                    filenamestr = strmain;
                    strlast = "_0.mdes";
                    strtitle = "日報";
                }
                else if (report.p_ReportType == 1)// 月報
                {
                    strmain = strauto + "_G" + groupno.ToString("00") + "_M" + "_" + strreptype + "_" + report.CreateDateTime.ToString("yyyyMM") + "_";
                    filenamestr = strmain;
                    strlast = "_0.mdes";
                    strtitle = "月報";
                }
                // Completes the title used in the history entry and dialogs, such as 日報レポート(詳細).
                if (report.p_ReportFomat == 1)
                {
                    strtitle += "レポート(詳細)";
                }
                else if (report.p_ReportFomat == 2)
                {
                    strtitle += "レポート(集約)";
                }

                LogDataDb db = new LogDataDb();
                //ファイル名(秒以外)
                int i = 1;
                // The sequence number is one more than the rows FileNameCheck returns for the
                // prefix, written with two digits.
                DataTable tb = db.FileNameCheck(strmain);
                i += tb.Rows.Count;
                filenamestr = strmain + i.ToString("00") + strlast;

                //暗号化
                String exportpath = dirpath + "/" + filenamestr;
                // Encrypts the working CSV into dirpath under the numbered file name.
                commonkey.EncryptFile(wFolder, exportpath, "<FILE_ENCRYPTION_KEY>");
                
                FileInfo fi = new FileInfo(exportpath);
                // Registration runs only when the encrypted file exists. An empty result shows a
                // warning but does not set failed, so the history entry and success dialog still
                // follow.
                if (fi.Exists)
                {
                    if (db.FileBinaryUpdate(filenamestr, fi.Length, DateTime.Now, report.p_ReportType, report.p_ReportFomat, sauto, year, month, day, exportpath) == string.Empty)
                    {
                        if(frm != null)
                            m_msg.MessageShowDefault1(frm, "電子記録・署名用トレンドグラフファイルが保存できません。", "電子記録・署名用トレンドグラフファイル作成",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                    // The encrypted file is deleted after registration in either case.
                    if (File.Exists(exportpath))
                    {
                        fi.Delete();
                    }
                }
            }
            catch (Exception e)
            {
                // failed suppresses the history entry and the success message after an exception.
                failed = true;
                m_debug.DebugLog("ReportDataOutPut", e);
            }
            finally
            {
                // The working CSV is removed whether or not the steps above succeeded.
                if (File.Exists(wFolder))
                {
                    File.Delete(wFolder);
                }
            }

            // As in the graph output, history and the dialog need both success and a parent form.
            if (failed == false)
            {
                if (frm != null)
                {
                    using (LogDataDb db = new LogDataDb())
                    {
                        // The operation history stores the title and the final file name.
                        db.InsertOperationHistory(user.UserID, user.FullName, "電子記録・署名", "電子記録・署名用" + strtitle + "ファイルの保存", user.Comment, "[作成したファイル名]\r\n" + filenamestr);
                    }

                    m_msg.MessageShowDefault1(frm, strtitle + "ファイルを作成しました", strtitle + "ファイル作成",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion
        #endregion
    }

}

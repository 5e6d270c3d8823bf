/*
 * Exports the monitor list to an HTML page or a CSV file, mails that CSV on a schedule, and raises
 * or releases the alarm shown on the form and sent to external outputs. WriteItiranHtmlCSV walks
 * m_data.Transmitter and writes one row per transmitter. It returns an empty string on success or
 * a message on failure, and WriteMonitorDataMail later attaches the Monitor_Data.csv it writes.
 * The mail schedule keeps one-shot state in m_isautomailstart and IsItiranOneMail across calls,
 * and FlushWarning keeps m_oneflush so an alarm is raised once until released. FlushWarning
 * changes the alarm button only through WarningState posted with BeginInvoke, and WarningWatchLAN
 * forwards receiver and transmitter alarms to m_alarmoutput.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Text.RegularExpressions;
using System.Linq;

namespace PrinoFen
{
    public partial class frmMenu : ctl.BaseForm
    {
        /// <summary>
        ///  画面一覧HTMLCSV作成
        /// </summary>
        private string WriteItiranHtmlCSV(string path, bool ishtml)
        {
            // icon追加
            try
            {
                // The method returns string.Empty on success and otherwise a message for the user,
                // and each failure path logs through m_debug first. Only the HTML export needs the
                // icon files, because the page refers to them by the relative path icon/..., so
                // the folder is created beside the output file.
                if (ishtml == true)
                {
                    string path_w = path + "\\icon";
                    if (System.IO.Directory.Exists(path_w) == false)
                    {
                        System.IO.Directory.CreateDirectory(path_w);
                    }   // if End

                    // ファイル作成処理
                    string[] icons = { "Recording.bmp", "RecordingStop.bmp", "Antenna_Off.bmp", "Antenna_0.bmp", "Antenna_1.bmp", "Antenna_2.bmp", "Antenna_3.bmp", "ACPowerSupply.bmp", "ACPowerSupplyOff.bmp",
                        "BatteryOff.png","Battery_0.png","Battery_1.png","Battery_2.png","Battery_3.png"};
                    // The bitmaps array runs parallel to icons: bitmaps[i] is written under the
                    // name icons[i], so both must keep the same order and length (fourteen entries
                    // each).
                    System.Drawing.Bitmap[] bitmaps = { Properties.Resources.収録中,                //"Recording.bmp"
                                                        Properties.Resources.収録停止中,            // "RecordingStop.bmp"
                                                        Properties.Resources.bmp_アンテナ_バツ,    // "Antenna_Off.bmp"
                                                        Properties.Resources.bmp_アンテナ_0,        // "Antenna_0.bmp"
                                                        Properties.Resources.bmp_アンテナ_1,        // "Antenna_1.bmp"
                                                        Properties.Resources.bmp_アンテナ_2,        // "Antenna_2.bmp"
                                                        Properties.Resources.bmp_アンテナ_3,        // "Antenna_3.bmp"
                                                        Properties.Resources.AC電源,                // "ACPowerSupply.bmp"
                                                        Properties.Resources.AC電源_バツ,           // "ACPowerSupplyOff.bmp"
                                                        Properties.Resources.電池_X,               //"BatteryOff.png"
                                                        Properties.Resources.電池_0,               //"Battery_0.png"
                                                        Properties.Resources.電池_1,               //"Battery_1.png"
                                                        Properties.Resources.電池_2,               //"Battery_2.png"
                                                        Properties.Resources.電池_3,               //"Battery_3.png"
                    };
                    for (int i = 0; i < icons.Length; i++)
                    {
                        string path_r = System.IO.Path.Combine(path, "icon", icons[i]);
                        // A file already on disk is left untouched, so a changed resource does not
                        // replace an icon written by an earlier export.
                        if (System.IO.File.Exists(path_r) == false)
                        {
                            bitmaps[i].Save(path_r);
                        }   // if End
                    }   // for End
                }   // if End
            }
            catch (System.IO.FileNotFoundException e)
            {
                // FileNotFoundException derives from IOException, so its handler must stay ahead
                // of the IOException one; any other IOException, such as a missing directory, gets
                // the locked-file message.
                string msg = "フォルダが見つかりませんでした。\r\n\r\n" + e.Message;
                m_debug.DebugLog("WriteHtmlCSV", e);
                return msg;
            }
            catch (System.IO.IOException e)
            {
                string msg = "ファイルがロックされている可能性があります。\r\n\r\n" + e.Message;
                m_debug.DebugLog("WriteHtmlCSV", e);
                return msg;
            }
            catch (System.UnauthorizedAccessException e)
            {
                string msg = "必要なアクセス許可がありません。\r\n\r\n" + e.Message;
                m_debug.DebugLog("WriteHtmlCSV", e);
                return msg;
            }

            // Both outputs are encoded as Shift_JIS, matching the charset declared in the HTML
            // meta tag and script tag written below.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            // ファイル初期化
            System.IO.StreamWriter sw;
            try
            {
                // The HTML file name comes from the settings while the CSV name is fixed; append
                // is false, so each call overwrites the previous export. The CSV name must stay in
                // step with the attachment path built in WriteMonitorDataMail.
                if (ishtml == true)
                {
                    // HTML
                    sw = new System.IO.StreamWriter(path + "\\" + m_data.PC.HTMLFileName, false, enc);
                }
                else
                {
                    // CSV
                    sw = new System.IO.StreamWriter(path + "\\Monitor_Data.csv", false, enc);
                }   // if End
            }
            catch (System.IO.FileNotFoundException e)
            {
                // If opening fails nothing has been written and sw is unassigned, so the method
                // returns before entering the try/finally that disposes it.
                string msg = "フォルダが見つかりませんでした。\r\n\r\n" + e.Message;
                m_debug.DebugLog("WriteItiranHtmlCSV", (Exception)e);
                return msg;
            }
            catch (System.IO.IOException e)
            {
                string msg = "ファイルがロックされている可能性があります。\r\n\r\n" + e.Message;
                m_debug.DebugLog("WriteItiranHtmlCSV", (Exception)e);
                return msg;
            }
            catch (System.UnauthorizedAccessException e)
            {
                string msg = "必要なアクセス許可がありません。\r\n\r\n" + e.Message;
                m_debug.DebugLog("WriteItiranHtmlCSV", (Exception)e);
                return msg;
            }
            try
            {
                // ヘッダ部
                if (ishtml == true)
                {
                    {
                        sw.WriteLine("<html>");
                        sw.WriteLine("<head>");
                        sw.WriteLine("<meta http-equiv=\"Content-Language\" content=\"ja\">");
                        sw.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\">");
                        sw.WriteLine("<title>一覧画面データ</title>");
                        sw.WriteLine("<body>");
                        // The first table is a legend of group names, each cell shaded with that
                        // group's colour.
                        sw.WriteLine("<table border=\"0.1\" height=\"60\" cellspacing=\"1\" cellpadding=\"5\" bgcolor=\"#808080\">");
                        sw.WriteLine("<col width=\"120\"><col width=\"120\"><col width=\"120\"><col width=\"120\"><col width=\"120\"><col width=\"120\">");
                        sw.WriteLine("<tr style=\"font-size: 8pt\" align=\"center\">");

                        // The row is broken only once, after index 5: groups one to six form the
                        // first row and every later group goes on the second.
                        for (int i = 0; i < m_data.Group.Length; i++)
                        {
                            System.Drawing.Color col = m_data.Group[i].GroupColor;
                            // Each colour channel is formatted as two hex digits, e.g. R=255,
                            // G=128, B=0 gives #FF8000; the same pattern builds every colour
                            // string below.
                            string sw_col = string.Format("#{0:X2}{1:X2}{2:X2}", col.R, col.G, col.B);
                            sw.WriteLine("<td bgcolor=\"" + sw_col + "\">" + m_data.Group[i].GroupName + "</td>");
                            if (i == 5)
                            {
                                sw.WriteLine("</tr>\r\n");
                                sw.WriteLine("<tr style=\"font-size: 8pt\" align=\"center\">");
                            }   // if End
                        }   // for End

                        sw.WriteLine("</tr>\r\n");
                        sw.WriteLine("</table>");
                        sw.WriteLine("<br>");
                        sw.WriteLine("<table border=\"0.5\" bordercolor=\"#ffffff\" cellspacing=\"1\" cellpadding=\"0\" bgcolor=\"#808080\">");
                        sw.WriteLine("<col width=\"225\"><col width=\"120\"><col width=\"120\">");
                        sw.WriteLine("<col width=\"120\"><col width=\"160\"><col width=\"80\"><col width=\"70\"><col width=\"70\">");
                        sw.WriteLine("<tr align=\"center\" bgcolor=\"#BCC4DE\">");
                        // The titles line up with the cells written per transmitter row: name,
                        // date, one measurement cell per entry in ch, then alarm, recording,
                        // signal and power.
                        string[] title = { "送信器名", "日付", "温度/電圧", "湿度/変換値", "警　報", "収録状態", "通　信", "電　源" };
                        for (int title_w = 0; title_w < title.Length; title_w++)
                        {
                            sw.WriteLine("<td>" + title[title_w] + "</td>");
                        }   // for End
                        sw.WriteLine("</tr>");
                    }
                }
                else
                {
                    // 送信器ID,送信器名,日付,温度/電圧,単位,湿度/変換値,単位,積算値,単位,警　報,収録状態,通　信,電　源,グループ
                    string[] title = { "送信器ID", "送信器名", "日付", "温度/電圧", "単位", "湿度/変換値", "単位", "積算値", "単位", "警　報", "収録状態", "通　信", "電　源", "グループ"};
                    // Every title is followed by a comma, so the header ends with a trailing
                    // comma; data rows also end with a comma before CRLF, keeping the same shape.
                    for (int title_w = 0; title_w < title.Length; title_w++)
                    {
                        sw.Write(title[title_w]+ ",");
                    }   // for End
                    sw.Write("\r\n");
                }   // if End

                // トランスミッターチェック
                string sw_info = string.Empty;  // 明細文言
                // Both colour strings are reassigned before each use further down; these values
                // only give them a starting value.
                string sw_bgcolor = string.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);      // HTML背景色
                string sw_pnbgcolor = string.Format("#{0:X2}{1:X2}{2:X2}", Color.Black.R, Color.Black.G, Color.Black.B);    // HTML正負色
                // One table row (HTML) or one CSV line is written per transmitter, in the order of
                // m_data.Transmitter.
                foreach (TransmitterData stn in m_data.Transmitter)
                {
                    if (ishtml == true)
                    {
                        sw.WriteLine("<tr align=\"center\" bgcolor=\"#ffffff\" height=\"30\">");
                    }   // if End

                    // CH情報取得処理
                    DateTime startdate = new DateTime();
                    // enddataupd is never assigned, so it stays at default DateTime
                    // (DateTime.MinValue); comparing startdate against it tests whether the chosen
                    // telegram has a start date at all.
                    DateTime enddate = new DateTime();
                    DateTime enddataupd = new DateTime();
                    CHData[] ch;
                    int _chcount = 0;   // CH表示件数
                    // The newer telegram wins: measurement data is used only if its EndDate is
                    // strictly later, and on a tie the warning telegram's channels and dates are
                    // used.
                    if (stn.Monitor.EndDate > stn.Warning.EndDate)
                    {
                        // 測定データ受信電文最新の場合
                        startdate = stn.Monitor.StartDate;
                        enddate = stn.Monitor.EndDate;
                        ch = stn.Monitor.GetChs();
                    }
                    else
                    {
                        // 警報発生受信電文最新の場合
                        startdate = stn.Warning.StartDate;
                        enddate = stn.Warning.EndDate;
                        ch = stn.Warning.GetChs();
                    }   // if End

                    // 送信器情報表示
                    if (ishtml == true)
                    {
                        // 送信器情報表示HTML
                        System.Drawing.Color col = m_data.Group[stn.GroupNo - 1].GroupColor;
                        // GroupNo is 1-based, hence the -1 when indexing m_data.Group for the cell
                        // colour.
                        string col_s = string.Format("#{0:X2}{1:X2}{2:X2}", col.R, col.G, col.B);
                        sw.WriteLine("<td bgcolor=\"" + col_s + "\">" + TransmitterIDMessage(stn) + "</td>");
                        // The date cell is filled only when startdate differs from
                        // DateTime.MinValue, and it then shows enddate as month/day hour:minute.
                        if (enddataupd.CompareTo(startdate) != 0)
                        {
                            sw.WriteLine("<td>" + enddate.ToString("MM/dd HH:mm") + "</td>");
                        }
                        else
                        {
                            sw.WriteLine("<td></td>");
                        }   // if End
                    }
                    else
                    {
                        // 送信器情報表示CSV
                        if (m_data.PC.IsMonitorCSVID == true)
                        {
                            // The ID is written in hexadecimal, e.g. 1234 becomes 4D2;
                            // IsMonitorCSVID only decides whether the ID: prefix is added.
                            sw.Write("ID:" + stn.ID.ToString("X") + ",");
                        }
                        else
                        {
                            sw.Write(stn.ID.ToString("X") + ",");
                        }
                        sw.Write(TransmitterIDMessage(stn) + ",");

                        if (enddataupd.CompareTo(startdate) != 0)
                        {
                            sw.Write(enddate.ToString("MM/dd HH:mm") + ",");
                        }
                        else
                        {
                            sw.Write(",");
                        }   // if End
                    }   // if End

                    // 温度部表示
                    for (int dp = 0; dp < ch.Length; dp++)
                    {
                        int no;
                        // no chooses which channel's value fills column dp. For G150B_W and
                        // G150B_WS only a V reading at position 0 maps to channel 0. For other
                        // types a ℃ unit, or an empty unit at position 0, maps to channel 0, and
                        // anything else to channel 1. Example: units ℃ then %RH give no=0, then
                        // no=1. ch must hold at least two entries whenever no becomes 1.
                        if (stn.Type == (short)TransmitterData.TransmitterTypeNo.G150B_W || stn.Type == (short)TransmitterData.TransmitterTypeNo.G150B_WS)
                        {
                            if (dp == 0 && ch[dp].Unit == "V")
                            {
                                no = 0;
                            }
                            else
                            {
                                no = 1;
                            }   // if End
                        }
                        else
                        {
                            if (ch[dp].Unit == "℃")
                            {
                                no = 0;
                            }
                            else
                            {
                                no = 1;
                                if (ch[dp].Unit == string.Empty && dp == 0)
                                {
                                    no = 0;
                                }   // if End
                            }   // if End
                        }

                        // A disabled channel still writes an empty grey cell (HTML) or two empty
                        // columns (CSV), so the later columns stay aligned.
                        if (ch[no].Enabled == true)
                        {
                            // 警報発生統合メッセージ作成
                            string _warnmeg = string.Empty;
                            if (no == 0)
                            {
                                // Warning text is kept per channel slot, CH1 for no=0 and CH2 for
                                // no=1; a non-empty text marks this cell as in alarm.
                                _warnmeg = stn.Info.WarningTypeCH1;
                            }
                            else if (no == 1)
                            {
                                _warnmeg = stn.Info.WarningTypeCH2;
                            }   // if End

                            string tooltip = string.Empty;
                            // sw_info is cleared at every enabled channel, so whether 測定 reaches
                            // the alarm column depends on the last enabled channel in ch.
                            sw_info = string.Empty;
                            // 測定データ取得処理
                            string data = ParametersChange(ch[no].NearValue, ch[no].Decimal, ch[no].Unit);
                            // A %RH reading above 100 is replaced by ---, unless the text is
                            // already one of those markers.
                            if (ch[dp].Unit == "%RH" && data != "↑↑↑" && data != "↓↓↓" && data != "ERR" && data != "---" && ch[dp].NearValue > 100)
                            {
                                data = "---";
                            }

                            if (_warnmeg != string.Empty)
                            {
                                // 警報発生時統合メッセージ表示
                                tooltip = "警報発生\n" + _warnmeg;
                                sw_info = "測定";
                                if (ishtml == true)
                                {
                                    // In HTML an alarmed cell is red and carries the alarm text as
                                    // a hover tooltip through the title attribute.
                                    sw_bgcolor = string.Format("#{0:X2}{1:X2}{2:X2}", Color.Red.R, Color.Red.G, Color.Red.B);
                                    // 該当チャンネルヘッダ表示
                                    sw.WriteLine("<td bgcolor=\"" + sw_bgcolor + "\"title=\"" + tooltip + "\">" + data + "</td>");
                                }
                                else
                                {
                                    // The CSV splits the formatted text on the unit so value and
                                    // unit land in separate columns, e.g. 25.3℃ split on ℃ gives
                                    // 25.3, and the unit is written back on its own. A marker
                                    // without the unit, such as ERR, passes through whole.
                                    string[] parts = data.Split(new[] { ch[no].Unit }, StringSplitOptions.None);
                                    sw.Write(parts[0] + "," + ch[no].Unit + ",");
                                }   // if End
                            }
                            else
                            {
                                if (ishtml == true)
                                {
                                    sw_bgcolor = string.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);
                                    // 該当チャンネルヘッダ表示
                                    sw.WriteLine("<td bgcolor=\"" + sw_bgcolor + "\">" + data + "</td>");
                                }
                                else
                                {
                                    string[] parts = data.Split(new[] { ch[no].Unit }, StringSplitOptions.None);
                                    sw.Write(parts[0] + "," + ch[no].Unit+ ",");
                                }   // if End
                            }
                            // _chcount counts enabled channels only; it picks the channel for the
                            // accumulated-value columns below.
                            _chcount++;   // 表示件数加算
                        }
                        else
                        {
                            // データ表示
                            if (ishtml == true)
                            {
                                sw_bgcolor = string.Format("#{0:X2}{1:X2}{2:X2}", Color.Gray.R, Color.Gray.G, Color.Gray.B);
                                // 該当チャンネルヘッダ表示
                                sw.WriteLine("<td bgcolor=\"" + sw_bgcolor + "\"></td>");
                            }
                            else
                            {
                                sw.Write(",,");
                            }   // if End
                        }   // if End
                    }

                    if (ishtml == false)
                    {
                        // The CSV has two accumulated-value columns (value, unit). G150B_W and
                        // G150B_WS always leave them empty. Other types fill them only when
                        // ch[_chcount-1] is in ℃: with both channels enabled that is ch[1], and
                        // with one enabled it is ch[0].
                        if (stn.Type == (short)TransmitterData.TransmitterTypeNo.G150B_W || stn.Type == (short)TransmitterData.TransmitterTypeNo.G150B_WS)
                        {
                            sw.Write(",,"); 
                        }
                        else if (_chcount > 0)
                        {
                            if (ch[_chcount - 1].Unit == "℃")
                            {
                                // The ParametersChangeAdd text is split on ℃・Day to keep only the
                                // number, and the unit is then written as its own column.
                                string[] parts = ParametersChangeAdd(ch[_chcount - 1].AdditionValue, ch[_chcount - 1].Decimal, ch[_chcount - 1].Unit).Split(new[] { "℃・Day" }, StringSplitOptions.None);
                                sw.Write(parts[0] + ",℃・Day,");
                            }
                            else
                            {
                                sw.Write(",,");
                            }   // if End
                        }
                        else
                        {
                            sw.Write(",,");
                        }
                    }// if End

                    // ヘッダ部用警報発生警報発生文言
                    if (stn.Status.IsLossLogData == true)
                    {
                        // The alarm column joins its reasons with a slash in the order
                        // measurement, missing data, equipment, e.g. a channel alarm plus missing
                        // log data gives 測定/欠損.
                        if (sw_info != string.Empty)
                        {
                            sw_info += "/";
                        }   // if End
                        sw_info += "欠損";
                    }   // if End
                    string sw_tooltip = string.Empty;
                    if (stn.Info.WarningAbnormal != string.Empty)
                    {
                        if (sw_info != string.Empty)
                        {
                            sw_info += "/";
                        }   // if End
                        sw_info += "機器";
                        // Only an equipment alarm supplies the tooltip for this column; a channel
                        // alarm's tooltip sits on its channel cell instead.
                        sw_tooltip = "機器異常警報発生\n" + stn.Info.WarningAbnormal;
                    }   // if End

                    // 警報発生文言表示
                    if (ishtml == true)
                    {
                        // The alarm cell has a white background with red text; sw_pnbgcolor is set
                        // to red here on every row.
                        sw_bgcolor = string.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);
                        sw_pnbgcolor = string.Format("#{0:X2}{1:X2}{2:X2}", Color.Red.R, Color.Red.G, Color.Red.B);
                        sw.WriteLine("<td bgcolor=\"" + sw_bgcolor + "\" style=\"color:" + sw_pnbgcolor + "\"\" title=\"" + sw_tooltip + "\">" + sw_info + "</td>");
                    }
                    else
                    {
                        sw.Write(sw_info + ",");
                    }   // if End

                    // 中継器電波強度取得処理
                    Int16 denpa = stn.Info.Denpa;
                    ExTreeNode treeNode = TransmitterNodeSearch(stn);
                    if (treeNode.Parent != null)
                    {
                        // The walk climbs while the node shows the 子機 image and stops at the first
                        // node that does not, so only such nodes take part. Example: own strength
                        // 4, parent 3, grandparent 1 gives denpa 1. TransmitterNodeSearch must
                        // return a node for every transmitter, as its result is used without a
                        // null check.
                        for (ExTreeNode tn = (ExTreeNode)treeNode.Parent; tn != null; tn = (ExTreeNode)tn.Parent)
                        {
                            if (tn.SelectedImageIndex != (int)TreeViewData.NodeBmpNo.子機)
                            {
                                break;
                            }   // if End

                            if (tn.Transmitter.Info.Denpa < denpa)
                            {
                                denpa = tn.Transmitter.Info.Denpa;
                            }   // if End
                        }   // for End

                        // DispDenpa is updated only for nodes that have a parent; a root-level
                        // transmitter keeps its previous DispDenpa even though its own Denpa is
                        // used for this row.
                        stn.Info.DispDenpa = denpa;
                    }   // if End

                    sw_bgcolor = string.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);
                    // 収録状態表示
                    if (ishtml == true)
                    {
                        // A strength of 0 or less leaves the recording cell blank in HTML, and an
                        // unknown recording value gives a grey cell.
                        if (denpa > 0)
                        {
                            switch (stn.Info.Recording)
                            {
                                case (short)TransmitterInfoData.RecordingNo.測定中:
                                    // 収録中
                                    sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/Recording.bmp\" width=\"46\" height=\"33\"/></td>");
                                    break;
                                case (short)TransmitterInfoData.RecordingNo.測定停止中:
                                    // 収録停止中
                                    sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/RecordingStop.bmp\" width=\"46\" height=\"39\"/></td>");
                                    break;
                                default:
                                    sw_bgcolor = string.Format("#{0:X2}{1:X2}{2:X2}", Color.Gray.R, Color.Gray.G, Color.Gray.B);
                                    sw.WriteLine("<td bgcolor=\"" + sw_bgcolor + "\"></td>");
                                    break;
                            }   // switch End
                        }
                        else
                        {
                            sw.WriteLine("<td bgcolor=\"" + sw_bgcolor + "\"></td>");
                        }   // if End

                        // 電波強度表示
                        switch (denpa)
                        {
                            case 0:
                                sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/Antenna_Off.bmp\" width=\"45\" height=\"28\"/></td>");
                                break;
                            case 1:
                                sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/Antenna_0.bmp\" width=\"45\" height=\"28\"/></td>");
                                break;
                            case 2:
                                sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/Antenna_1.bmp\" width=\"45\" height=\"28\"/></td>");
                                break;
                            case 3:
                                sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/Antenna_2.bmp\" width=\"45\" height=\"28\"/></td>");
                                break;
                            case 4:
                                sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/Antenna_3.bmp\" width=\"45\" height=\"28\"/></td>");
                                break;
                            default:
                                sw.WriteLine("<td></td>");
                                break;
                        }   // switch End

                        // 電源表示
                        if (denpa > 0)
                        {
                            if (stn.Info.IsACConn == true)
                            {
                                // AC電源接続時表示
                                sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/ACPowerSupply.bmp\" width=\"52\" height=\"32\"/></td>");
                            }
                            else
                            {
                                // A Battery value of -1 gives an empty cell; NONE and TERMINAL
                                // both show the AC-off icon.
                                if (stn.Info.Battery != -1)
                                {
                                    // 電池
                                    switch (stn.Info.Battery)
                                    {
                                        case (short)TransmitterInfoData.PowerSupply.NONE:
                                        case (short)TransmitterInfoData.PowerSupply.TERMINAL:
                                            // AC電源もしくは端子未接続
                                            sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/ACPowerSupplyOff.bmp\" width=\"52\" height=\"32\"/></td>");
                                            break;
                                        case (short)TransmitterInfoData.PowerSupply.BatteryOff:
                                            sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/BatteryOff.png\" width=\"52\" height=\"32\"/></td>");
                                            break;
                                        case (short)TransmitterInfoData.PowerSupply.Battery0:
                                            sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/Battery_0.png\" width=\"52\" height=\"32\"/></td>");
                                            break;
                                        case (short)TransmitterInfoData.PowerSupply.Battery1:
                                            sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/Battery_1.png\" width=\"52\" height=\"32\"/></td>");
                                            break;
                                        case (short)TransmitterInfoData.PowerSupply.Battery2:
                                            sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/Battery_2.png\" width=\"52\" height=\"32\"/></td>");
                                            break;
                                        case (short)TransmitterInfoData.PowerSupply.Battery3:
                                            sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/Battery_3.png\" width=\"52\" height=\"32\"/></td>");
                                            break;
                                        default:
                                            sw.WriteLine("<td></td>");
                                            break;
                                    }   // switch End
                                }
                                else
                                {
                                    sw.WriteLine("<td></td>");
                                }   // if End
                            }   // if End
                        }
                        else
                        {
                            sw.WriteLine("<td></td>");
                        }   // if End
                    }
                    else
                    {
                        // 収録状態表示
                        if (denpa > 0)
                        {
                            // Unlike the HTML, the CSV writes the signal strength for any value
                            // except -1 (0 gives 電波強度0), and it writes the power state whatever
                            // the strength.
                            switch (stn.Info.Recording)
                            {
                                case (short)TransmitterInfoData.RecordingNo.測定中:
                                    sw.Write("収録中,");
                                    break;
                                case (short)TransmitterInfoData.RecordingNo.測定停止中:
                                    sw.Write("収録停止中,");
                                    break;
                                default:
                                    sw.Write(",");
                                    break;
                            }   // switch End
                        }
                        else
                        {
                            sw.Write(",");
                        }   // if End

                        // 電波強度表示
                        if (denpa != -1)
                        {
                            sw.Write("電波強度" + denpa.ToString() + ",");
                        }
                        else
                        {
                            sw.Write(",");
                        }   // if End

                        // 電源表示
                        if (stn.Info.IsACConn == true)
                        {
                            sw.Write("AC電源接続,");
                        }
                        else
                        {
                            if (stn.Info.Battery != -1)
                            {
                                if (stn.Info.Battery == (short)TransmitterInfoData.PowerSupply.NONE || stn.Info.Battery == (short)TransmitterInfoData.PowerSupply.TERMINAL)
                                {
                                    // AC電源もしくは端子未接続
                                    sw.Write("AC電源接続無し,");
                                }
                                else
                                {
                                    // The raw numeric value of stn.Info.Battery follows 電池残量 as
                                    // text.
                                    sw.Write("電池残量" + stn.Info.Battery.ToString() + ",");
                                }   // if End
                            }
                            else
                            {
                                sw.Write(",");
                            }   // if End
                        }   // if End

                        // The group number ends the row, with a trailing comma before CRLF as in
                        // the header.
                        sw.Write(stn.GroupNo.ToString() + ",\r\n");
                    }   // if End
                }   // foreach End

                // フッター部
                if (ishtml == true)
                {
                    sw.WriteLine("</table>");
                    sw.WriteLine("</body>");
                    // With IsJavaScript set, the page reloads itself every 60 seconds (1000 ms ×
                    // 60), so a browser keeps showing the newest export.
                    if (m_data.PC.IsJavaScript == true)
                    {
                        sw.WriteLine("<script type=\"text/javascript\" charset=\"Shift_JIS\">");
                        sw.WriteLine("setTimeout(\"location.reload()\", 1000 * 60);");
                        sw.WriteLine("</script>");
                    }   // if End
                    sw.WriteLine("</html>");
                }   // if End

                // Close flushes the buffered text. The finally block's Dispose also runs after an
                // exception, so the file handle is released on every path, and any write error is
                // logged and returned as the message.
                sw.Close();
            }
            catch (Exception err)
            {
                m_debug.DebugLog("WriteItiranHtmlCSV", err);
                return err.Message;
            }
            finally
            {
                sw.Dispose();
            }   // try End

            return string.Empty;
        }

        /// <summary>
        ///  一覧画面データメール送信
        /// </summary>
        private void WriteMonitorDataMail()
        {
            // CSV時
            string path = string.Empty;
            PCData pcData = m_data.PC;
            // The schedule check runs only after m_counter.itiranmailcount exceeds 50, and the
            // counter is then reset to 0; the 送信しない setting skips everything else.
            if (m_counter.itiranmailcount > 50)
            {
                m_counter.itiranmailcount = 0;
                // CSV自動出力先取得
                if (pcData.MonitorMail != "送信しない")
                {
                    if (m_data.PC.IsCSVAuto == true)
                    {
                        // The attachment is looked up in the automatic CSV folder when that is
                        // enabled and in the default save folder otherwise; it is the
                        // Monitor_Data.csv written by WriteItiranHtmlCSV.
                        path = m_data.PC.CsvAutoPath;
                    }
                    else
                    {
                        path = m_data.PC.DEFAULT_SAVEPATH;
                    }   // if End

                    // メール送信
                    string srcpath = path + @"/Monitor_Data.csv";
                    // BaseTime is stamped with the current time and serves as the clock for the
                    // schedule checks below.
                    m_data.PC.BaseTime = System.DateTime.Now;
                    DateTime dtime = m_data.PC.BaseTime;
                    if (pcData.MonitorMail == "送信周期")
                    {
                        // 送信周期
                        int time = pcData.MonitorMailTime;
                        // Periodic mode fires at minute 0 of every hour divisible by
                        // MonitorMailTime, e.g. a value of 3 fires at 0:00, 3:00 and so on up to
                        // 21:00.
                        if (dtime.Hour % time == 0 && dtime.Minute == 0)
                        {
                            if (pcData.IsMonitorPeriod == true)
                            {
                                // 送信周期指定あり
                                TimeSpan dayStart = new TimeSpan(pcData.dtMonitorMailStartTime.Hour, pcData.dtMonitorMailStartTime.Minute, 0);
                                TimeSpan dayEnd = new TimeSpan(pcData.dtMonitorMailEndTime.Hour, pcData.dtMonitorMailEndTime.Minute, 0);
                                TimeSpan now = new TimeSpan(dtime.Hour, dtime.Minute, 0);

                                // When start is not earlier than end, the window crosses midnight:
                                // start 22:00 and end 06:00 accept 23:00 and 05:00 but not 12:00.
                                // An equal start and end accept every time, since one comparison
                                // always holds. Both bounds are inclusive.
                                if (dayStart >= dayEnd)
                                {
                                    // 開始>=終了
                                    if (now >= dayStart || now <= dayEnd)
                                    {
                                        m_isautomailstart = true;
                                    }   // if End

                                }
                                else
                                {
                                    // 開始<終了
                                    if (now >= dayStart && now <= dayEnd)
                                    {
                                        m_isautomailstart = true;
                                    }   // if End
                                }
                            }
                            else
                            {
                                // 送信周期指定なし
                                m_isautomailstart = true;
                            }   // if End
                        }
                        else
                        {
                            // m_isautomailstart and IsItiranOneMail form a one-shot. A
                            // non-matching check re-arms IsItiranOneMail, a matching one sets
                            // m_isautomailstart, and a mail goes out only when both are true.
                            // Sending clears both, so later checks in the same matching minute
                            // send nothing until a non-matching check re-arms it.
                            if (IsItiranOneMail == false)
                            {
                                m_isautomailstart = false;
                                IsItiranOneMail = true;
                            }   // if End
                        }   // if End

                    }
                    else if (pcData.MonitorMail == "1日")
                    {
                        // 毎日指定送信
                        if (dtime.Hour == pcData.dtMonitorMailTime.Hour && dtime.Minute == pcData.dtMonitorMailTime.Minute)
                        {
                            // Daily mode matches the single hour and minute taken from
                            // dtMonitorMailTime.
                            m_isautomailstart = true;
                        }
                        else
                        {
                            if (IsItiranOneMail == false)
                            {
                                m_isautomailstart = false;
                                IsItiranOneMail = true;
                            }   // if End
                        }   // if End
                    }
                    else
                    {
                        // 送信しない
                        m_isautomailstart = false;
                        // Any mode other than the two above clears both flags, so no mail is left
                        // pending.
                        IsItiranOneMail = false;
                    }   // if End

                    if (m_isautomailstart == true && IsItiranOneMail == true)
                    {
                        m_isautomailstart = false;
                        IsItiranOneMail = false;

                        // メール送信
                        if (System.IO.File.Exists(srcpath) == true)
                        {
                            // メール送信
                            MailSetting[] ms = pcData.Mails;
                            // str_af collects the accepted addresses and str_nf the rejected ones;
                            // both are written as text to the operation history below.
                            string str_af = string.Empty;
                            string str_nf = string.Empty;
                            System.Collections.ArrayList addresses = new System.Collections.ArrayList();
                            Regex regex = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");

                            for (int mn = 0; mn < ms.Length; mn++)
                            {
                                if (ms[mn].IsSendAddress == true)
                                {
                                    if (ms[mn].SendAddress != string.Empty)
                                    {
                                        // アドレスチェック処理
                                        if (regex.Match(ms[mn].SendAddress).Success == true)
                                        {
                                            // 正常
                                            addresses.Add(ms[mn].SendAddress);
                                            // Each entry is listed with its 1-based slot number,
                                            // so the third slot appears as 送信先3.
                                            str_af = str_af + "送信先" + (mn + 1).ToString() + "：" + ms[mn].SendAddress + "\r\n";
                                        }
                                        else
                                        {
                                            // 異常
                                            str_nf = str_nf + "送信先" + (mn + 1).ToString() + "：" + ms[mn].SendAddress + "\r\n";
                                        }
                                    }   // if End
                                }   // if End
                            }   // for End

                            string rslt_mail = string.Empty;
                            // SendMailData is called only when at least one address passed. Its
                            // return is error text, with empty meaning success, and a half-second
                            // pause follows.
                            if (addresses.Count > 0)
                            {
                                MailRun mail = new MailRun();
                                string[] argv = (string[])addresses.ToArray(typeof(string));
                                rslt_mail = mail.SendMailData(pcData, pcData.FromAddress, argv, "一覧画面データ", "一覧画面データ添付", srcpath);
                                System.Threading.Thread.Sleep(500);
                            }   // if End

                            // Rejected addresses are logged on their own, so one run can record
                            // both a format error and a send result.
                            if (str_nf != string.Empty)
                            {
                                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "一覧画面データメール送信", "一覧画面データメール送信不可", string.Empty, "送信先電子メールアドレスの入力形式が正しくない\r\n[送信先電子メールアドレス]\r\n" + str_nf);
                            }   // if End

                            if (rslt_mail != string.Empty)
                            {
                                // メール送信失敗
                                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "一覧画面データメール送信", "一覧画面データメール送信失敗", string.Empty, rslt_mail);
                            }
                            else
                            {
                                // With no valid address nothing is sent, and rslt_mail and str_af
                                // both stay empty, so no success entry is written.
                                if (str_af != string.Empty)
                                {
                                    // メール送信成功時
                                    m_dbthread.OperationHistoryThread("自動動作", string.Empty, "一覧画面データメール送信", "一覧画面データメール送信", string.Empty, "[送信先電子メールアドレス]\r\n" + str_af);
                                }   // if End
                            }   // if End
                        }
                        else
                        {
                            // メール送信失敗
                            m_dbthread.OperationHistoryThread("自動動作", string.Empty, "一覧画面データメール送信", "一覧画面データメール送信失敗", string.Empty, "一覧画面ファイルが存在しません。");
                        }   // if End
                    }   // if End
                }   // if End
            }   // if End
        }

        /// <summary>
        /// Hands the TCP/IP connection and the DB thread to the shared m_alarmoutput before use,
        /// then runs the receiver error output followed by the transmitter LAN output. Any
        /// exception is logged and swallowed, so the returned string is always empty.
        /// </summary>
        private string WarningWatchLAN(ComMDTCPIP comtcpip, ReceiverData receiver)
        {
            try
            {
                m_alarmoutput.p_ComTCPIP = comtcpip;
                m_alarmoutput.DbThread = m_dbthread;
                // 受信機異常警報出力
                m_alarmoutput.ReceiverErrorAlarmOutput(receiver, m_data.PC, this, m_frm.Warning);
                // 送信機警報出力(LAN)
                m_alarmoutput.TransmitterOutputLAN(receiver, m_data.PC, m_data.Group, this, m_frm.Warning);

            }
            catch (Exception err)
            {
                m_debug.DebugLog(err);
            }   // try End

            return string.Empty;
        }

        /// <summary>
        /// 警報点灯
        /// </summary>
        /// <param name="isstart">true:起動時　false:起動時以降</param>
        private void FlushWarning(bool isstart)
        {
            // err is always true, so any disconnected receiver counts as an alarm condition.
            bool err = true;
            // 点灯処理・音声処理
            AlarmOutput alarmout = new AlarmOutput();
            // Lighting runs when IsWarningFlush is set or there are no receivers. With no
            // receivers the loop is skipped and warlight stays false, so nothing is raised, but
            // the release branch is not taken either.
            if (m_data.PC.IsWarningFlush == true || m_data.Receiver.Length == 0)
            {
                // 点灯有効の場合
                // 総合状態取得処理
                ReceiverData[] receiver = m_data.Receiver;
                bool flushing = false;
                bool warlight = false;
                for (int ii = 0; ii < receiver.Length; ii++)
                {
                    ReceiverFlag flag = receiver[ii].Flag;
                    // warlight becomes true if any receiver has a mail, EEPROM, battery or
                    // hardware flag, a warning, abnormal equipment, no connection, or missing log
                    // data.
                    warlight |= (flag.IsAlarmMail || flag.IsEEpromAccsess || flag.IsBattery || flag.IsOtherHardwareError);
                    warlight |= receiver[ii].p_TotalStatus.IsWarning;
                    warlight |= receiver[ii].p_TotalStatus.IsUnusualEquipment;
                    if (receiver[ii].IsConn == false)
                    {
                        warlight |= err;
                    }   // if End

                    // 警報点滅のより
                    flushing |= receiver[ii].p_TotalStatus.IsWarningFlusing;

                    // データ欠損の場合
                    warlight |= receiver[ii].p_TotalStatus.IsLossLogData;

                    // Each receiver's blink request is consumed: it is read into flushing and then
                    // cleared, so the next call reacts only to new requests.
                    receiver[ii].p_TotalStatus.IsWarningFlusing = false;
                }   // for End

                if (isstart == true)
                {
                    // At start-up the blink request is forced, so an alarm condition that already
                    // exists is shown at once.
                    flushing = true;
                }   // if End

                if (flushing == true)
                {
                    // m_oneflush stops the alarm from being raised again on later calls; only the
                    // release branch resets it, so while lighting stays enabled the alarm is
                    // raised once.
                    if (warlight == true && m_oneflush == false)
                    {
                        // BeginInvoke queues WarningState on the form's UI thread without waiting,
                        // so the button may change after the DB update and external output below.
                        this.BeginInvoke(new Action<Alarm>(WarningState), Alarm.Report);

                        LogDataDb logdb = new LogDataDb();
                        // 警報点滅識別項目を更新
                        logdb.AralrmFulshingUpdate(true);

                        // 報知器出力
                        alarmout.CallBatchExe(true);
                        m_oneflush = true;
                    }   // if End
                }   // if End
            }
            else
            {
                // 点灯解除
                if (btnWarning.Text == "警報発生")
                {
                    // 警報発生中の場合
                    this.BeginInvoke(new Action<Alarm>(WarningState), Alarm.Release);
                    // Release happens only when the button reads 警報発生, that is after
                    // WarningState(Alarm.Report) has run. It then reverses each step of raising:
                    // DB flag false, external output off, m_oneflush cleared.
                    LogDataDb logdb = new LogDataDb();
                    // 警報点滅識別項目を更新
                    logdb.AralrmFulshingUpdate(false);
                    alarmout.CallBatchExe(false);
                    m_oneflush = false;
                }   // if End
            }   // if End
        }
        /// <summary>
        /// 警報状態
        /// </summary>
        /// <param name="state"></param>
        private void WarningState(Alarm state)
        {
            // This touches btnWarning and toolTip1, so it must run on the UI thread; FlushWarning
            // reaches it through BeginInvoke. FlushWarning checks for the 警報発生 text set by Report
            // before it releases, and Release restores the same text and colour as Start.
            switch (state)
            {
                case Alarm.Start:
                    btnWarning.Text = "警報監視中";
                    btnWarning.BackColor = Color.Cyan;
                    break;
                case Alarm.Report:
                    btnWarning.Text = "警報発生";
                    btnWarning.Blink = true;
                    // Sound follows the IsWarningSound setting as it stands at the moment the
                    // alarm is raised.
                    btnWarning.Sound = m_data.PC.IsWarningSound;
                    btnWarning.FlushStart();
                    break;
                case Alarm.Release:
                    btnWarning.Text = "警報監視中";
                    btnWarning.Blink = false;
                    btnWarning.FlushStop();
                    btnWarning.BackColor = Color.Cyan;
                    toolTip1.SetToolTip(btnWarning, "");
                    break;
            }   // switch End
        }
    }
}

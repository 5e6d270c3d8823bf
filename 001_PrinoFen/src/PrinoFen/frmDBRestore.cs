/*
 * Shows the settings held in a PC data object (receivers, transmitters, groups with their daily
 * and monthly report settings, graphic screens, mail recipients, security options and users) in a
 * set of grids. It also decrypts and restores SQL Server backups into the program database. Each
 * restore routine takes a single object parameter that it unpacks as an object array. The routines
 * report their outcome only through the shared flags m_IsDecrypt, m_IsRestoreOK and
 * m_IsRestoreBak, and SystemRestoreDB runs off the UI thread. Smaller helpers keep the start/end
 * time pickers in order and measure the widest text in a grid column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using PrinoFen.ds;
using PrinoFen.ds.dsLogDataTableAdapters;
using PrinoFen.ControlList;
using UtilityClass;
using CryptManager;

namespace PrinoFen
{
    public partial class frmDBRestore : PrinoFen.ctl.ChildForm
    {
        #region 設定データの表示

        // PCの設定データの表示
        private void Pc2Display(PCData _pc, GroupData[] group, GraphicData[] graphic)
        {
            // 受信器表示
            ParentControlEnableTrue(dgvReciver);
            // Each grid is cleared before it is refilled, so the loop index i is also the index of
            // the row that Rows.Add just appended; without the clear, repeated calls would write
            // into the old rows.
            dgvReciver.Rows.Clear();
           
            // Select() with no filter returns every row of the receiver table, cast to the typed
            // row array so the typed column properties can be read.
            dsLogData.受信器設定Row[] rowR = (dsLogData.受信器設定Row[])_pc.TbRcv.Select();
            for (int i = 0; i < rowR.Length; i++)
            {
                dgvReciver.Rows.Add();
                // Each row gets its own clone of the default style, so a later per-row style
                // change affects that row alone and not every row sharing the grid's style object.
                dgvReciver.Rows[i].DefaultCellStyle = dgvReciver.DefaultCellStyle.Clone();

                // IDs are shown in uppercase hexadecimal; for example, an ID of 255 is displayed
                // as "FF".
                dgvReciver.Rows[i].Cells[0].Value = rowR[i].受信器ID.ToString("X");
                dgvReciver.Rows[i].Cells[1].Value = rowR[i].受信器名称;
            }

            dgvReciver.ClearSelection();
            
            //送信器
            ParentControlEnableTrue(dgvTransmitter);
            dgvTransmitter.Rows.Clear();
            // The selection colour is made transparent so that a selected row is not painted in
            // the highlight colour, which would hide its group colour.
            dgvTransmitter.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            
            dsLogData.送信器設定Row[] rowT = (dsLogData.送信器設定Row[])_pc.TbTrn.Select();
            //送信器データテーブルのデータを各行に表示する。

            for (int i = 0; i < rowT.Length; i++)
            {
                dgvTransmitter.Rows.Add();
                // A separate style object per row is needed because the row's BackColor is set to
                // its group colour below.
                dgvTransmitter.Rows[i].DefaultCellStyle = dgvReciver.DefaultCellStyle.Clone();

                dgvTransmitter.Rows[i].Cells[0].Value = rowT[i].送信器ID.ToString("X");

                ///送信器名称がある場合のみ表示する。
                if (rowT[i]["送信器名称"] != System.DBNull.Value) //DBNullでない
                {
                    dgvTransmitter.Rows[i].Cells[1].Value = rowT[i].送信器名称;
                }
                
                // The group number is 1-based while the group array is 0-based; for example, group
                // number 3 reads group[2], and a number of 0 or one above group.Length throws
                // IndexOutOfRangeException.
                dgvTransmitter.Rows[i].Cells[2].Value = group[rowT[i].グループ番号 - 1].GroupName;
                int groupNum = rowT[i].グループ番号;
                dgvTransmitter.Rows[i].DefaultCellStyle.BackColor = group[groupNum - 1].GroupColor;
                dgvTransmitter.Rows[i].Cells[3].Value = rowT[i].収録データ数;
            }

            dgvTransmitter.ClearSelection();
            
            // グループ表示
            ParentControlEnableTrue(dgvGroup);
            dgvGroup.Rows.Clear();
            dgvGroupReport.Rows.Clear();
            dgvGroup.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            
            // iRow runs across all groups because dgvGroupReport gets one row per report of every
            // group; for example, two groups with two reports each fill rows 0 to 3.
            int iRow = 0;
            for (int i = 0; i < group.Length; i++)
            {
                dgvGroup.Rows.Add();
                dgvGroup.Rows[i].DefaultCellStyle = dgvGroup.DefaultCellStyle.Clone();

                dgvGroup.Rows[i].Cells[0].Value = i + 1;
                dgvGroup.Rows[i].Cells[1].Value = group[i].GroupName;
                dgvGroup.Rows[i].Cells[2].Style.BackColor = group[i].GroupColor;
                // Report[0] supplies the daily flag and Report[1] the monthly flag, so every group
                // must hold at least two reports.
                dgvGroup.Rows[i].Cells[col日報出力.Name].Value = group[i].Report[0].IsDayMonthReport;
                dgvGroup.Rows[i].Cells[col月報出力.Name].Value = group[i].Report[1].IsDayMonthReport;

                for (int j = 0; j < group[i].Report.Length; j++)
                {
                    dgvGroupReport.Rows.Add();

                    dgvGroupReport.Rows[iRow].Cells[0].Value = i + 1;

                    // Only index 0 is labelled as the daily report; every later index is labelled
                    // as the monthly report.
                    if (j == 0)
                    {
                        dgvGroupReport.Rows[iRow].Cells[1].Value = "日報";
                    }
                    else
                    {
                        dgvGroupReport.Rows[iRow].Cells[1].Value = "月報";
                    }
                    
                    dgvGroupReport.Rows[iRow].Cells[colTitle.Name].Value = group[i].Report[j].Title;
                    dgvGroupReport.Rows[iRow].Cells[col帳票自動出力.Name].Value = group[i].Report[j].IsAutoReport;
                    dgvGroupReport.Rows[iRow].Cells[colPDF出力.Name].Value = group[i].Report[j].IsAutoPDF;

                    dgvGroupReport.Rows[iRow].Cells[col自動印刷.Name].Value = group[i].Report[j].IsAutoPrint;
                    // An empty printer name is displayed as the default-printer label rather than
                    // as a blank cell.
                    if (group[i].Report[j].PrinterName != string.Empty)
                    {
                        dgvGroupReport.Rows[iRow].Cells[colプリンタ.Name].Value = group[i].Report[j].PrinterName;
                    }
                    else
                    {
                        dgvGroupReport.Rows[iRow].Cells[colプリンタ.Name].Value = "通常使うプリンター";
                    }

                    dgvGroupReport.Rows[iRow].Cells[col左軸測定種.Name].Value = group[i].Report[j].Measurement1;
                    // With automatic range, the range, upper-limit and lower-limit cells all show
                    // the automatic label; only a manual range shows the numeric Max1 and Min1.
                    if (group[i].Report[j].AutoRange1)
                    {
                        dgvGroupReport.Rows[iRow].Cells[col左軸範囲.Name].Value = "自動";
                        dgvGroupReport.Rows[iRow].Cells[col左軸上限値.Name].Value = "自動";
                        dgvGroupReport.Rows[iRow].Cells[col左軸下限値.Name].Value = "自動";
                    }
                    else
                    {
                        dgvGroupReport.Rows[iRow].Cells[col左軸範囲.Name].Value = "手動";
                        dgvGroupReport.Rows[iRow].Cells[col左軸上限値.Name].Value = group[i].Report[j].Max1;
                        dgvGroupReport.Rows[iRow].Cells[col左軸下限値.Name].Value = group[i].Report[j].Min1;
                    }

                    dgvGroupReport.Rows[iRow].Cells[col左軸基準線.Name].Value = group[i].Report[j].IsStandardLineStart1;

                    // The deviation-count flag and both standard-line values are filled only when
                    // the left standard line is on; otherwise those cells stay empty.
                    if (group[i].Report[j].IsStandardLineStart1)
                    {
                        dgvGroupReport.Rows[iRow].Cells[col左軸逸脱数の表示.Name].Value = group[i].Report[j].IsOverNum1;
                        dgvGroupReport.Rows[iRow].Cells[col左軸基準線1.Name].Value = group[i].Report[j].StandardLineStart1_1;
                        dgvGroupReport.Rows[iRow].Cells[col左軸基準線2.Name].Value = group[i].Report[j].StandardLineStart1_2;
                    }

                    dgvGroupReport.Rows[iRow].Cells[col右軸測定種.Name].Value = group[i].Report[j].Measurement2;
                    if (group[i].Report[j].AutoRange2)
                    {
                        dgvGroupReport.Rows[iRow].Cells[col右軸範囲.Name].Value = "自動";
                        dgvGroupReport.Rows[iRow].Cells[col右軸上限値.Name].Value = "自動";
                        dgvGroupReport.Rows[iRow].Cells[col右軸下限値.Name].Value = "自動";
                    }
                    else
                    {
                        dgvGroupReport.Rows[iRow].Cells[col右軸範囲.Name].Value = "手動";
                        dgvGroupReport.Rows[iRow].Cells[col右軸上限値.Name].Value = group[i].Report[j].Max2;
                        dgvGroupReport.Rows[iRow].Cells[col右軸下限値.Name].Value = group[i].Report[j].Min2;
                    }

                    dgvGroupReport.Rows[iRow].Cells[col右軸基準線.Name].Value = group[i].Report[j].IsStandardLineStart2;

                    // The right axis follows the same rule: its deviation-count flag and
                    // standard-line values are filled only when its standard line is on.
                    if (group[i].Report[j].IsStandardLineStart2)
                    {
                        dgvGroupReport.Rows[iRow].Cells[col右軸逸脱数の表示.Name].Value = group[i].Report[j].IsOverNum2;
                        dgvGroupReport.Rows[iRow].Cells[col右軸基準線1.Name].Value = group[i].Report[j].StandardLineStart2_1;
                        dgvGroupReport.Rows[iRow].Cells[col右軸基準線2.Name].Value = group[i].Report[j].StandardLineStart2_2;
                    }
                    iRow++;
                }
            }
            dgvGroup.ClearSelection();

            // 画面リスト表示
            dgvGraphic.Rows.Clear();
            dgvGraphic.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            for (int i = 0; i < graphic.Length; i++)
            {
                dgvGraphic.Rows.Add();
                dgvGraphic.Rows[i].Cells[col画面番号.Name].Value = i + 1;
                dgvGraphic.Rows[i].Cells[col画面名称.Name].Value = graphic[i].GraphicName;
                dgvGraphic.Rows[i].Cells[colメニューカラー.Name].Style.BackColor = graphic[i].GraphicColor;
                //グラフィック画面設定の変換データの有無を表示
                if (graphic[i].GraphicDesign == null)
                {
                    dgvGraphic.Rows[i].Cells[coldata.Name].Value = false;
                }
                else
                {
                    dgvGraphic.Rows[i].Cells[coldata.Name].Value = true;
                }
            }

            dgvGraphic.ClearSelection();

            // メール送信先の設定
            ParentControlEnableTrue(dgvMailAddress);
            dgvMailAddress.Rows.Clear();
            ParentControlEnableTrue(dgvMailGroup);
            dgvMailGroup.Rows.Clear();

            MailSetting[] Mails = _pc.Mails;

            // One mail-group row is added per group, followed by one extra row for the
            // missing-recorded-data notice, so the grid ends with group.Length + 1 rows.
            for (int i = 0; i < group.Length; i++)
            {
                dgvMailGroup.Rows.Add();
                dgvMailGroup.Rows[i].Cells[col送信グループ.Name].Value = group[i].GroupName;
                dgvMailGroup.Rows[i].Cells[col送信グループ.Name].Style.BackColor = group[i].GroupColor;
            }

            dgvMailGroup.Rows.Add();
            dgvMailGroup.Rows[dgvMailGroup.Rows.Count - 1].Cells[col送信グループ.Name].Value = "収録データ欠損時";
            for (int i = 0; i < Mails.Length; i++)
            {
                dgvMailAddress.Rows.Add();
                dgvMailAddress.Rows[i].Cells[0].Value = "送信先" + (i + 1).ToString();
                dgvMailAddress.Rows[i].Cells[1].Value = Mails[i].IsSendAddress;
                dgvMailAddress.Rows[i].Cells[2].Value = Mails[i].SendAddress;

                // The loop runs one step past IsGroup.Length, and that last step writes
                // IsLossLogDataMail into the extra row. For example, with 3 groups, indices 0 to 2
                // read IsGroup and index 3 writes the loss flag. This relies on IsGroup.Length
                // matching the number of groups.
                for (int index = 0; index < (Mails[i].IsGroup.Length + 1); index++)
                {
                    if (index == Mails[i].IsGroup.Length)
                    {
                        // Columns are looked up by the name "col送信先" plus the 1-based recipient
                        // number, for example "col送信先2" for the second recipient, so the grid
                        // needs one such column for each mail setting.
                        dgvMailGroup.Rows[index].Cells["col送信先" + (i + 1).ToString()].Value = Mails[i].IsLossLogDataMail;
                    }
                    else
                    {
                        dgvMailGroup.Rows[index].Cells["col送信先" + (i + 1).ToString()].Value = Mails[i].IsGroup[index];
                    }
                }
            }

            dgvMailAddress.ClearSelection();
            dgvMailGroup.ClearSelection();
        }
        
        // FTP間隔
        private string FTPIntervalString(int value)
        {
            // Maps an interval in minutes to its display text; for example, 180 becomes "3時間". Any
            // value not listed falls back to the 10-minute text.
            string result = string.Empty;
            switch (value)
            {
                case 5:
                    result = "5分";
                    break;
                case 10:
                    result = "10分";
                    break;
                case 15:
                    result = "15分";
                    break;
                case 20:
                    result = "20分";
                    break;
                case 30:
                    result = "30分";
                    break;
                case 60:
                    result = "1時間";
                    break;
                case 180:
                    result = "3時間";
                    break;
                case 360:
                    result = "6時間";
                    break;
                case 720:
                    result = "12時間";
                    break;
                case 1440:
                    result = "24時間";
                    break;
                default:
                    result = "10分";
                    break;
            }

            return result;
        }

        /// <summary>
        /// セキュリティー設定の表示
        /// </summary>
        /// <param name="_security"></param>
        private void SecurityDisplay(Security _security)
        {
            dgvSecurity.Rows.Clear();

            // Rows size to their content and text wraps, so the multi-line values joined with \r\n
            // below are shown in full.
            dgvSecurity.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvSecurity.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            ParentControlEnableTrue(dgvSecurity);

            // Exactly 13 rows are created, and they are addressed by the fixed indices 0 to 12
            // below.
            for (int i = 0; i < 13; i++)
            {
                dgvSecurity.Rows.Add();
                dgvSecurity.Rows[i].DefaultCellStyle = dgvSecurity.DefaultCellStyle.Clone();
            }

            dgvSecurity.Rows[0].Cells[0].Value = "パスワードの有効期間";
            // For the numeric settings, zero means unlimited or disabled, and it is shown as text
            // instead of a number.
            if (_security.PassPeriod == 0)
            {
                dgvSecurity.Rows[0].Cells[1].Value = "無制限";
            }
            else
            {
                dgvSecurity.Rows[0].Cells[1].Value = "有効期間 " + _security.PassPeriod + "日";
            }

            dgvSecurity.Rows[1].Cells[0].Value = "パスワードの一意性";
            if (_security.PassHistory == 0)
            {
                dgvSecurity.Rows[1].Cells[1].Value = "パスワードの履歴を記録しない";
            }
            else
            {
                dgvSecurity.Rows[1].Cells[1].Value = "記録する " + _security.PassHistory + "回";
            }

            dgvSecurity.Rows[2].Cells[0].Value = "操作タイムアウト";
            if (_security.TimeOut == 0)
            {
                dgvSecurity.Rows[2].Cells[1].Value = "なし";
            }
            else
            {
                dgvSecurity.Rows[2].Cells[1].Value = "無操作でログアウト　タイムアウト時間  " + _security.TimeOut.ToString() + "分";
            }

            dgvSecurity.Rows[3].Cells[0].Value = "ユーザのロック設定";
            if (_security.UserLockNum == 0)
            {
                dgvSecurity.Rows[3].Cells[1].Value = "ユーザをロックしない";
            }
            else
            {
                dgvSecurity.Rows[3].Cells[1].Value = "ユーザをロックする  " + _security.UserLockNum.ToString() + "回後ロックする";
            }

            dgvSecurity.Rows[4].Cells[0].Value = "ロック期間";
            if (_security.UserLockPeriod == 0)
            {
                dgvSecurity.Rows[4].Cells[1].Value = "無制限(管理者がロック解除するまで)";
            }
            else
            {
                dgvSecurity.Rows[4].Cells[1].Value = "復帰期間  " + _security.UserLockPeriod.ToString() + "分";
            }

            dgvSecurity.Rows[5].Cells[0].Value = "ユーザの一意性";
            if (_security.UserHistory == 0)
            {
                dgvSecurity.Rows[5].Cells[1].Value = "ユーザの履歴を記録しない";
            }
            else
            {
                dgvSecurity.Rows[5].Cells[1].Value = "記録する  " + _security.UserHistory + "回";
            }

            dgvSecurity.Rows[6].Cells[0].Value = "電子署名の表示";
            if (_security.IsUserIDView)
            {
                dgvSecurity.Rows[6].Cells[1].Value = "ユーザID";
            }
            else
            {
                dgvSecurity.Rows[6].Cells[1].Value = "フルネーム";
            }

            dgvSecurity.Rows[7].Cells[0].Value = "電子署名のレベル高";
            // The cell Value starts as a string, and += on an object operand with a string
            // concatenates, so the enabled text and the level name are appended to it in turn.
            dgvSecurity.Rows[7].Cells[1].Value = "有効/無効：";
            if (_security.IsHighLevel)
            {
                dgvSecurity.Rows[7].Cells[1].Value += "有効\r\n";
            }
            else
            {
                dgvSecurity.Rows[7].Cells[1].Value += "無効\r\n";
            }
            dgvSecurity.Rows[7].Cells[1].Value += "電子署名のレベル高名称：" + _security.HighLevel;

            // The user grid's signature columns 3 to 6 take their headers from the level and
            // author names set here, and UserDisplay fills those columns from the matching
            // permission bits.
            dgvUser.Columns[3].HeaderText = _security.HighLevel;

            dgvSecurity.Rows[8].Cells[0].Value = "電子署名のレベル中";
            dgvSecurity.Rows[8].Cells[1].Value = "有効/無効：";
            if (_security.IsMiddleLevel)
            {
                dgvSecurity.Rows[8].Cells[1].Value += "有効\r\n";
            }
            else
            {
                dgvSecurity.Rows[8].Cells[1].Value += "無効\r\n";
            }
            dgvSecurity.Rows[8].Cells[1].Value += "電子署名のレベル中名称：" + _security.MiddleLevel;

            dgvUser.Columns[4].HeaderText = _security.MiddleLevel;

            dgvSecurity.Rows[9].Cells[0].Value = "電子署名のレベル低";
            dgvSecurity.Rows[9].Cells[1].Value = "有効/無効：";
            if (_security.IsLowLevel)
            {
                dgvSecurity.Rows[9].Cells[1].Value += "有効\r\n";
            }
            else
            {
                dgvSecurity.Rows[9].Cells[1].Value += "無効\r\n";
            }
            dgvSecurity.Rows[9].Cells[1].Value += "電子署名のレベル低名称：" + _security.LowLevel;

            dgvUser.Columns[5].HeaderText = _security.LowLevel;

            dgvSecurity.Rows[10].Cells[0].Value = "作成者";
            dgvSecurity.Rows[10].Cells[1].Value = "有効/無効：";
            if (_security.IsAuthor)
            {
                dgvSecurity.Rows[10].Cells[1].Value += "有効\r\n";
            }
            else
            {
                dgvSecurity.Rows[10].Cells[1].Value += "無効\r\n";
            }
            dgvSecurity.Rows[10].Cells[1].Value += "作成者名称：" + _security.Author;

            dgvUser.Columns[6].HeaderText = _security.Author;

            dgvSecurity.Rows[11].Cells[0].Value = "パスワードの長さ";
            if (_security.PassNum == 0)
            {
                dgvSecurity.Rows[11].Cells[1].Value = "パスワードなしを許可";
            }
            else
            {
                dgvSecurity.Rows[11].Cells[1].Value = "最低" + _security.PassNum + "文字以上";
            }

            dgvSecurity.Rows[12].Cells[0].Value = "パスワードの複雑さ";

            // Only complexity values 0, 2, 3 and 4 produce a description; any other value leaves
            // the cell empty.
            switch (_security.PassComplexity)
            {
                case 0:
                    dgvSecurity.Rows[12].Cells[1].Value = "制限なし";
                    break;
                case 2:
                    dgvPCSetting.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                    dgvSecurity.Rows[12].Cells[1].Value = "大文字英字(Ａ～Ｚ）、小文字英字(a～z）、数字(0～9)、\r\n記号(!、$、#、% など）のうち２つ以上組合わせる";
                    break;
                case 3:
                    dgvPCSetting.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                    dgvSecurity.Rows[12].Cells[1].Value = "大文字英字(Ａ～Ｚ）、小文字英字(a～z）、数字(0～9)、\r\n記号(!、$、#、% など）のうち３つ以上組合わせる";
                    break;
                case 4:
                    dgvPCSetting.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                    dgvSecurity.Rows[12].Cells[1].Value = "大文字英字(Ａ～Ｚ）、小文字英字(a～z）、数字(0～9)、\r\n記号(!、$、#、% など）のうち４つ以上組合わせる";
                    break;
                default:
                    break;
            }
        }

        //ユーザー一覧
        private void UserDisplay(PCData pc, int locknum)
        {
            // An empty filter string returns every user row.
            dsLogData.ユーザ一覧Row[] rowU = (PrinoFen.ds.dsLogData.ユーザ一覧Row[])pc.TbUser.Select(""); ;
            dgvUser.Rows.Clear();

            for (int i = 0; i < rowU.Length; i++)
            {
                dgvUser.Rows.Add();
                dgvUser.Rows[i].DefaultCellStyle = dgvUser.DefaultCellStyle.Clone();
                dgvUser.Rows[i].Cells[0].Value = rowU[i].ユーザID;
                dgvUser.Rows[i].Cells[1].Value = rowU[i].フルネーム;
                dgvUser.Rows[i].Cells[2].Value = rowU[i].権限;
                // The signature permission is a bit mask: bit 3 is the high level, bit 2 the
                // middle level, bit 1 the low level and bit 0 the author. For example, 10 (binary
                // 1010) gives high true, middle false, low true and author false.
                dgvUser.Rows[i].Cells[3].Value = Convert.ToBoolean(((int)rowU[i].電子署名権限 >> 3) & 0x1);
                dgvUser.Rows[i].Cells[4].Value = Convert.ToBoolean(((int)rowU[i].電子署名権限 >> 2) & 0x1);
                dgvUser.Rows[i].Cells[5].Value = Convert.ToBoolean(((int)rowU[i].電子署名権限 >> 1) & 0x1);
                dgvUser.Rows[i].Cells[6].Value = Convert.ToBoolean((int)rowU[i].電子署名権限 & 0x1);

                // A user is marked as locked only when locking is on (locknum above 0) and the
                // failure count has reached locknum; for example, with locknum 3, three failures
                // lock the user.
                if ((int)rowU[i].入力失敗回数 >= locknum && locknum > 0)
                {
                    dgvUser.Rows[i].Cells[7].Value = "ロック";
                }
            }
        }

        /// <summary>
        /// 親コントロールのEnabledをTrue
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        private Control ParentControlEnableTrue(Control ctl)
        {
            // An already enabled control is left alone and null is returned.
            if (ctl.Enabled)
            {
                return null;
            }
            else if (ctl.Parent != null && !ctl.Parent.Enabled)
            {
                // In WinForms a child reports Enabled as false while any ancestor is disabled. The
                // call therefore climbs to the nearest disabled ancestor whose own parent is
                // enabled or absent, and enables that control instead.
                return ParentControlEnableTrue(ctl.Parent);
            }
            else
            {
                // The control whose Enabled property was set is returned to the caller.
                ctl.Enabled = true;
                return ctl;
            }
        }
        #endregion

        #region DBの復元

        //バックアップをメインを復元
        private void DecryptFileDB(object param)
        {
            // The parameter is an object array: element 0 is the output path for the decrypted
            // backup, and element 1 is the path of the encrypted file.
            object[] prmArray = (object[])param;
            string filePath = string.Empty;
            try
            {
                filePath = prmArray[0].ToString();

                DeleteDB(true);

                string key = string.Empty;
                // The key comes from LogDataDb.PSS() and is passed to m_common.DecryptFile. A
                // false result returns early, although the finally block still runs.
                key = LogDataDb.PSS();

                string encPath = prmArray[1].ToString();
                if (!m_common.DecryptFile(encPath.ToString(), filePath, key))
                {
                    m_IsDecrypt = false;
                    return;
                }
                LogDataDb decryptMDDb = new LogDataDb();
                decryptMDDb.DbType = LogDataDb.DATABASETYPE.BACKUP;

                // The header of the decrypted backup is read into the shared field m_tb, which
                // makes it available to code outside this method.
                decryptMDDb.ReadHeaderbackUpFile(filePath, ref m_tb);

                m_IsDecrypt = true;
            }
            catch (Exception ex)
            {
                m_IsDecrypt = false;
                m_debug.DebugLog("DecryptFileDB", ex);
            }
            finally
            {
                m_IsDecrypt = false;
            }
        }

        //バックアップをメインを復元
        private void RestoreDB(object param)
        {
            LogDataDb sqlconn = new LogDataDb();
            // The parameter is an object array: element 0 is the backup path, element 1 is a bool
            // that selects the BACKUP or MAIN database, and element 2 is an integer passed to
            // RestoreDB as its key argument.
            object[] prmArray = (object[])param;

            string filePath = string.Empty;
            try
            {
                filePath = prmArray[0].ToString();
                if ((bool)prmArray[1])
                {
                    sqlconn.DbType = LogDataDb.DATABASETYPE.BACKUP;
                }
                else
                {
                    sqlconn.DbType = LogDataDb.DATABASETYPE.MAIN;
                }

                int key = Convert.ToInt32(prmArray[2]);
                // Progress messages from the connection are relayed to this form through
                // OnSqlConnectInfoMassage.
                sqlconn.onSqlConnectInfoMassage += new LogDataDb.SqlConnectInfoMassageEventHandler(this.OnSqlConnectInfoMassage);
                DataTable _tb = new DataTable();
                // ReadFileListOnlybackUpFile returns an empty string on success; any other text
                // counts as failure and stops the restore.
                if (string.Empty != sqlconn.ReadFileListOnlybackUpFile(filePath, ref _tb))
                {
                    m_IsRestoreOK = false;
                    return;
                }
                DataRow[] dr = _tb.Select("");
                string mdf = string.Empty;
                string ldf = string.Empty;
                // In SQL Server's file list, the data file belongs to the PRIMARY filegroup and
                // the log file has a null filegroup. The first gives the logical name for mdf and
                // any other row gives ldf; if several non-primary rows exist, the last one wins.
                for (int i = 0; i < dr.Length; i++)
                {
                    string group=string.Empty;
                    if (dr[i]["FileGroupName"] != DBNull.Value) {
                        group=dr[i]["FileGroupName"].ToString();
                    }
                    if (group == "PRIMARY")
                    {
                        mdf = dr[i]["LogicalName"].ToString();
                    }
                    else
                    {
                        ldf = dr[i]["LogicalName"].ToString();
                    }
                
                
                }

                if (!sqlconn.RestoreDB(filePath, key, mdf, ldf))
                {
                    m_IsRestoreOK = false;
                    return;
                }
                //トランスミッター設定のMSPLの有無を設定
                sqlconn.TransmitterSettingColumnAdd();
                //グラフ設定の下面色の追加
                sqlconn.GraphColumnAdd();
                //VTable追加
                sqlconn.VersionUpAddVTable();

                m_IsRestoreOK = true;
            }
            catch (Exception ex)
            {
                m_IsRestoreBak = false;
                m_debug.DebugLog("SystemRestoreDB", ex);
            }
            finally
            {
                // The backup file at element 0 is deleted only when m_isSQLEncrypt is false. If
                // the path was never set, File.Exists returns false for the empty string and
                // nothing is deleted.
                if (!m_isSQLEncrypt)
                {
                    if (File.Exists(filePath))
                    {
                        FileInfo delFile = new FileInfo(filePath);
                        delFile.Delete();
                    }
                }
                m_IsRestoreBak = false;
            }
        }


        //出荷状態をバックアップファイルから復元
        private void SystemRestoreDB(object param)
        {
            //データバックアップファイルのエクスポート
            string BackupTempFilePath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\JALVALOR\\MDSeries8" + "/" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";

            // The parameter is an object array: element 0 is the encrypted backup path, and
            // element 1 is a bool that selects the BACKUP or MAIN database.
            object[] prmArray = (object[])param;
            //万が一DBを開いている場合は落とす。
            try
            {
                DeleteDB(true);

                // The using block disposes the connection object however the block is left,
                // including the early returns.
                using (LogDataDb sqlconn = new LogDataDb())
                {
                    string key = string.Empty;
                    if ((bool)prmArray[1])
                    {
                        sqlconn.DbType = LogDataDb.DATABASETYPE.BACKUP;
                    }
                    else
                    {
                        sqlconn.DbType = LogDataDb.DATABASETYPE.MAIN;
                    }
                    key = LogDataDb.PSS();
                    string encPath = (string)prmArray[0];

                    // Decryption writes to the temporary path; if it fails, nothing is restored
                    // and the finally block removes any partial file.
                    if (!m_common.DecryptFile(encPath.ToString(), BackupTempFilePath, key))
                    {
                        m_IsRestoreBak = false;
                        return;
                    }

                    DataTable _tb = new DataTable();
                    sqlconn.ReadHeaderbackUpFile(BackupTempFilePath, ref _tb);
                    // A header with more than one row means the file holds several backup sets.
                    // The choice is handed to frmDBManagement on the UI thread through Invoke,
                    // because this method runs off the UI thread. A header with a single row goes
                    // straight to RestoreDB with set number 1. No choice (FileNo 0) restores nothing.
                    int fileno = 1;
                    if (_tb.Rows.Count > 1)
                    {
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            frmDBManagement _frm = new frmDBManagement();
                            _frm.Tb = _tb;
                            _frm.ShowDialog(this);
                            fileno = _frm.FileNo;
                        }));
                    }
                    if (fileno == 0 || !sqlconn.RestoreDB(BackupTempFilePath, fileno))
                    {
                        m_IsRestoreBak = false;
                        return;
                    }
                    //トランスミッター設定のMSPLの有無を設定
                    sqlconn.TransmitterSettingColumnAdd();
                    //グラフ設定の下面色の追加
                    sqlconn.GraphColumnAdd();

                    // m_IsRestoreOK is set only after RestoreDB and both column additions have
                    // succeeded; unlike RestoreDB, this path does not add the VTable.
                    m_IsRestoreOK = true;
                }
            }
            catch (Exception ex)
            {
                m_IsRestoreBak = false;
                m_debug.DebugLog("SystemRestoreDB", ex);
            }
            finally
            {
                // The temporary decrypted file is deleted whether the restore succeeded, returned
                // early or threw.
                if (File.Exists(BackupTempFilePath))
                {
                    FileInfo delFile = new FileInfo(BackupTempFilePath);
                    delFile.Delete();
                }
                m_IsRestoreBak = false;
            }
        }
        #endregion

        #region 時刻操作
        private void DateTimeChanged()
        {
            // The method stops until all four hour and minute combo boxes hold text, because the
            // times below are parsed from that text.
            if (ucStartTime.cmbHour.Text == string.Empty || ucStartTime.cmbMin.Text == string.Empty)
            {
                return;
            }
            if (ucEndTime.cmbHour.Text == string.Empty || ucEndTime.cmbMin.Text == string.Empty)
            {
                return;
            }
            // Each date and time is built as a "yyyy/MM/dd H:M:00" string from the date picker and
            // the combo boxes, then parsed back into a DateTime.
            DateTime startVal = DateTime.Parse(dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucStartTime.cmbHour.Text + ":" + ucStartTime.cmbMin.Text + ":00");
            DateTime endVal = DateTime.Parse(dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucEndTime.cmbHour.Text + ":" + ucEndTime.cmbMin.Text + ":00");

            //2099年を超えたら2099年にする。
            if (startVal.Year > 2099)
            {
                // A year after 2099 is replaced with 2099 while keeping the month and day; only
                // the date picker is set, and the hour and minute combos are left unchanged.
                dtStart.Value = new DateTime(2099, startVal.Month, startVal.Day);
            }
            if (endVal.Year > 2099)
            {
                dtEnd.Value = new DateTime(2099, endVal.Month, endVal.Day);
            }

            // If the end is earlier than the start, the end date, hour and minute are copied from
            // the start, so the range never runs backwards. The comparison uses the values parsed
            // before any year clamping.
            if (endVal < startVal)
            {
                dtEnd.Value = dtStart.Value;
                ucEndTime.cmbHour.Text = ucStartTime.cmbHour.Text;
                ucEndTime.cmbMin.Text = ucStartTime.cmbMin.Text;
            }
        }
        #endregion

        #region セルの自動幅調整
        private int DataGridViewRowWidthSize(DataGridView dgv)
        {
            // Each non-null text in column 1 is measured with the form's font, a typographic
            // string format and the grid width as the wrap limit. The result is the largest width,
            // truncated to int, and it is 0 when there are no rows or every cell is null.
            Graphics grap = Graphics.FromHwnd(dgv.Handle);
            StringFormat _sf = new StringFormat(StringFormat.GenericTypographic);

            int width = 0;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (dgv.Rows[i].Cells[1].Value == null) continue;
                width = (int)Math.Max(
                    grap.MeasureString(dgv.Rows[i].Cells[1].Value.ToString(), dgv.Font, dgv.Width, _sf).Width,
                    width);
            }

            return width;
        }
        #endregion

        #region フォーム外部メソッド

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void dgvGroup_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        #region Disposeオーバーライド

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, where disposing is
            // true; the base class then releases the form itself.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Builds a multi-line Japanese change log by comparing a set of old settings with a set of new
 * settings, and returns the concatenated text. It returns an empty string when nothing differs. In
 * most sections the pc or group value appears left of the arrow and the pctarget or grouptarget
 * value appears on the right. Sections run in a fixed order: data-collection cycle, feature and
 * alarm flags, monitor mail, backup, receiver and transmitter tables, per-group report settings,
 * mail server and recipients, CSV, PDF, report times, FTP and HTML. Besides its parameters it
 * reads the form's m_delid list, its m_group array and p_MenuForm.GetGroupName. Several sections
 * use a local flag so that a header line is written only once, before the first changed sub-item.
 */
using System;
using PrinoFen.ds;

namespace PrinoFen {
	/// <summary>
	/// 基本設定画面
	/// </summary>
	public partial class frmPCSetting : PrinoFen.ctl.ChildForm {

		/// <summary>
		/// 更新前のデータと設定画面の値を比較して履歴に残す値を返す
		/// </summary>
		private string PCSettingChangeCheck(PCData pc, PCData pctarget, GroupData[] group, GroupData[] grouptarget, MailSetting[] mails) {
			// Collects the whole log. Each section only appends, so an entry's position in the
			// result follows the order of the sections below.
			string str = string.Empty;
			// bSet records whether the cycle-name line has already been written. The time detail
			// below then skips its own "収録データ収集周期 <cycle>：" prefix and appears as a bare line
			// under the cycle line.
			bool bSet;

			//---収録データ収集周期
			bSet = false;
			if (pc.LogCycle != pctarget.LogCycle) {
				str += "収録データ収集周期：" + pc.LogCycle + " → " + pctarget.LogCycle + "\r\n";
				bSet = true;
			}
			// The detail branch is chosen by the new cycle only, and LogTime is compared on hour
			// and minute alone, so seconds and date parts never cause a line. Example: the cycle
			// stays at 1日 and the time goes from 08:00 to 09:30. bSet is false, so the line
			// becomes "収録データ収集周期 1日：08時00分 → 09時30分".
			if (pctarget.LogCycle == "1日") {
				if (pc.LogTime.Hour != pctarget.LogTime.Hour || pc.LogTime.Minute != pctarget.LogTime.Minute) {
					if (!bSet) {
						str += "収録データ収集周期 ";
						str += pctarget.LogCycle + "：";
					}
					str += pc.LogTime.Hour.ToString("00") + "時" + pc.LogTime.Minute.ToString("00") + "分" + " → "
						+ pctarget.LogTime.Hour.ToString("00") + "時" + pctarget.LogTime.Minute.ToString("00") + "分" + "\r\n";
				}
			} else if (pctarget.LogCycle == "1ヶ月") {
				// The monthly cycle also compares LogDay. The day is padded to two digits, so day
				// 5 at 02:00 is written as "05日02時00分".
				if (pc.LogDay != pctarget.LogDay || pc.LogTime.Hour != pctarget.LogTime.Hour || pc.LogTime.Minute != pctarget.LogTime.Minute) {
					if (!bSet) {
						str += "収録データ収集周期 ";
						str += pctarget.LogCycle + "：";
					}
					str += pc.LogDay.ToString("00") + "日" + pc.LogTime.Hour.ToString("00") + "時" + pc.LogTime.Minute.ToString("00") + "分" + " → "
						+ pctarget.LogDay.ToString("00") + "日" + pctarget.LogTime.Hour.ToString("00") + "時" + pctarget.LogTime.Minute.ToString("00") + "分" + "\r\n";
				}
			}
			//収録データ収集周期 ここまで

			//---グラフィック機能を使用する
			if (pc.IsGraphic != pctarget.IsGraphic) {
				// The two flags are known to differ inside this block, so the old value alone sets
				// the direction: true is written as 有効 → 無効 and false as 無効 → 有効. The same pattern
				// is used for every boolean toggle that follows.
				str += "グラフィック機能を使用する：";
				if (pc.IsGraphic == true) {
					str += "有効 → 無効\r\n";
				} else {
					str += "無効 → 有効\r\n";
				}
			}
			//グラフィック機能を使用する ここまで

			//---日報/月報機能を使用する
			if (pc.IsAutoReport != pctarget.IsAutoReport) {
				str += "日報/月報機能を使用する：";
				if (pc.IsAutoReport == true) {
					str += "有効 → 無効\r\n";
				} else {
					str += "無効 → 有効\r\n";
				}
			}
			//日報/月報機能を使用する ここまで

			//---時計同期
			if (pc.ClockSync != pctarget.ClockSync) {
				// The clock flag is shown as either synchronised with the PC time or not
				// synchronised.
				str += "時計設定：";
				if (pc.ClockSync == true) {
					str += "PCの時刻と同期 → 同期しない\r\n";
				} else {
					str += "同期しない → PCの時刻と同期\r\n";
				}
			}
			//時計同期 ここまで

			//警報フラッシング
			if (pc.IsWarningFlush != pctarget.IsWarningFlush) {
				str += "警報フラッシング：";
				if (pc.IsWarningFlush == true) {
					str += "ON → OFF\r\n";
				} else {
					str += "OFF → ON\r\n";
				}
			}
			//警報フラッシング ここまで

			//警報サウンド
			if (pc.IsWarningSound != pctarget.IsWarningSound) {
				str += "警報サウンド：";
				if (pc.IsWarningSound == true) {
					str += "ON → OFF\r\n";
				} else {
					str += "OFF → ON\r\n";
				}
			}
			//警報サウンド ここまで

			//警報メール
			if (pc.IsWarningMail != pctarget.IsWarningMail) {
				// The alarm mail flag uses ON/OFF wording, like the flashing and sound alarm flags
				// above.
				str += "警報メール：";
				if (pc.IsWarningMail == true) {
					str += "ON → OFF\r\n";
				} else {
					str += "OFF → ON\r\n";
				}
			}
			//データ欠損警報
			if (pc.DataLoss != pctarget.DataLoss) {
				// A DataLoss value of 0 is shown as 設定無し rather than as a count, on either side of
				// the arrow. Example: 0 → 3 produces "データ欠損警報：設定無し → 残り3".
				str += "データ欠損警報：";
				if (pc.DataLoss != 0) {
					str += "残り" + Convert.ToString(pc.DataLoss) + " → ";
				} else {
					str += "設定無し → ";
				}
				if (pctarget.DataLoss != 0) {
					str += "残り" + Convert.ToString(pctarget.DataLoss) + "\r\n";
				} else {
					str += "設定無し\r\n";
				}
			}
			//受信器通信エラーメール
			if (pc.RecieverErrMail != pctarget.RecieverErrMail) {
				// As with DataLoss, 0 is shown as 設定無し, and any other value is shown as minutes.
				// Example: 10 → 0 produces "受信器通信エラーメール：10分 → 設定無し".
				str += "受信器通信エラーメール：";
				if (pc.RecieverErrMail != 0) {
					str += Convert.ToString(pc.RecieverErrMail) + "分 → ";
				} else {
					str += "設定無し → ";
				}
				if (pctarget.RecieverErrMail != 0) {
					str += Convert.ToString(pctarget.RecieverErrMail) + "分\r\n";
				} else {
					str += "設定無し\r\n";
				}
			}
			//一覧画面 送信;更新周期

			if (pc.MonitorMail != pctarget.MonitorMail) {
				// When the send mode itself changed, the full old configuration and the full new
				// configuration are written on one line. The 送信周期 mode adds the interval in hours
				// plus the send window when it is enabled. The 1日 mode adds the send time. Any
				// other mode shows only its name.
				str += "一覧画面データ メール送信：";
				str += pc.MonitorMail;
				// The send window is printed only when IsMonitorPeriod is set. Its start and end
				// are formatted from hour and minute only.
				if (pc.MonitorMail == "送信周期") {
					str += " " + Convert.ToString(pc.MonitorMailTime) + "時間 ";
					if (pc.IsMonitorPeriod) {
						str += "  (送信期間 有効 ";
						str += pc.dtMonitorMailStartTime.Hour.ToString("00") + "時" + pc.dtMonitorMailStartTime.Minute.ToString("00") + "分" + " ～ "
							+ pc.dtMonitorMailEndTime.Hour.ToString("00") + "時" + pc.dtMonitorMailEndTime.Minute.ToString("00") + "分" + ")";
					} else {
						str += "  (送信期間 無効) ";
					}
				} else if (pc.MonitorMail == "1日") {
					// In the custom format "HH時mm分", the characters 時 and 分 are output literally,
					// so 7:05 becomes "07時05分".
					str += " " + pc.dtMonitorMailTime.ToString("HH時mm分");
				}
				str += " → " + pctarget.MonitorMail + " ";

				// The new side mirrors the old side, but here the line break is placed inside each
				// branch.
				if (pctarget.MonitorMail == "送信周期") {
					str += Convert.ToString(pctarget.MonitorMailTime) + "時間";
					if (pctarget.IsMonitorPeriod) {
						str += "  (送信期間 有効 ";
						str += pctarget.dtMonitorMailStartTime.Hour.ToString("00") + "時" + pctarget.dtMonitorMailStartTime.Minute.ToString("00") + "分" + " ～ "
							+ pctarget.dtMonitorMailEndTime.Hour.ToString("00") + "時" + pctarget.dtMonitorMailEndTime.Minute.ToString("00") + "分" + ")\r\n";
					} else {
						str += "  (送信期間 無効)\r\n";
					}
				} else if (pctarget.MonitorMail == "1日") {
					str += pctarget.dtMonitorMailTime.ToString("HH時mm分") + "\r\n";
				} else {
					// For any mode other than 送信周期 or 1日, only the line break follows the mode
					// name.
					str += "\r\n";
				}
			} else if (pctarget.MonitorMail == "送信周期") {
				// The mode is unchanged and periodic. A line is written when the hours or the
				// window flag differ, or when the new window is enabled and any start or end hour
				// or minute differs. Window times are not compared when the new window is
				// disabled.
				if (pc.MonitorMailTime != pctarget.MonitorMailTime || pc.IsMonitorPeriod != pctarget.IsMonitorPeriod
					|| (pctarget.IsMonitorPeriod
					&& (pc.dtMonitorMailStartTime.Hour != pctarget.dtMonitorMailStartTime.Hour || pc.dtMonitorMailStartTime.Minute != pctarget.dtMonitorMailStartTime.Minute
					|| pc.dtMonitorMailEndTime.Hour != pctarget.dtMonitorMailEndTime.Hour || pc.dtMonitorMailEndTime.Minute != pctarget.dtMonitorMailEndTime.Minute))) {
					str += "一覧画面データ メール送信 送信周期：";
					str += Convert.ToString(pc.MonitorMailTime) + "時間";
					if (pc.IsMonitorPeriod) {
						str += " (送信期間 有効 ";
						str += pc.dtMonitorMailStartTime.Hour.ToString("00") + "時" + pc.dtMonitorMailStartTime.Minute.ToString("00") + "分" + " ～ "
							+ pc.dtMonitorMailEndTime.Hour.ToString("00") + "時" + pc.dtMonitorMailEndTime.Minute.ToString("00") + "分" + ")";
					} else {
						str += " (送信期間 無効) ";
					}
					str += " → ";
					str += Convert.ToString(pctarget.MonitorMailTime) + "時間";
					if (pctarget.IsMonitorPeriod) {
						str += " (送信期間 有効 ";
						str += pctarget.dtMonitorMailStartTime.Hour.ToString("00") + "時" + pctarget.dtMonitorMailStartTime.Minute.ToString("00") + "分" + " ～ "
							+ pctarget.dtMonitorMailEndTime.Hour.ToString("00") + "時" + pctarget.dtMonitorMailEndTime.Minute.ToString("00") + "分" + ")\r\n";
					} else {
						str += " (送信期間 無効) ";
					}
				}
			} else if (pctarget.MonitorMail == "1日") {
				// The mode is unchanged and daily. Only the hour and minute of the send time are
				// compared.
				if (pc.dtMonitorMailTime.Hour != pctarget.dtMonitorMailTime.Hour || pc.dtMonitorMailTime.Minute != pctarget.dtMonitorMailTime.Minute) {
					str += "一覧画面データ メール送信 1日：";
					str += pc.dtMonitorMailTime.ToString("HH時mm分") + " → " + pctarget.dtMonitorMailTime.ToString("HH時mm分") + "\r\n";
				}
			}
			//一覧画面 送信;更新周期 ここまで

			//---自動バックアップフォルダ
			if (pc.BackUpPath != pctarget.BackUpPath) {
				// Paths are compared as exact strings, so a difference in case or in trailing
				// separators counts as a change.
				str += "自動バックアップフォルダ：";
				str += pc.BackUpPath + " → " + pctarget.BackUpPath + "\r\n";

			}
			//自動バックアップフォルダ ここまで

			//---自動バックアップ設定
			if (pc.BackUp != pctarget.BackUp) {
				// When the backup mode changed, each side gets a suffix chosen by its own mode:
				// the time for 1日, the day plus the time for 1ヶ月, and nothing for any other mode.
				str += "自動バックアップ設定：" + pc.BackUp;
				if (pc.BackUp == "1日") {
					str += " (自動バックアップ時間 " + pc.dtBackUpTime.Hour.ToString("00") + "時" + pc.dtBackUpTime.Minute.ToString("00") + "分)";
				} else if (pc.BackUp == "1ヶ月") {
					str += " (自動バックアップ日時 " + pc.BackUpDay.ToString("00") + "日" + pc.dtBackUpTime.Hour.ToString("00") + "時" + pc.dtBackUpTime.Minute.ToString("00") + "分)";
				}
				str += " → ";
				str += pctarget.BackUp;
				if (pctarget.BackUp == "1日") {
					str += " (自動バックアップ時間 " + pctarget.dtBackUpTime.Hour.ToString("00") + "時" + pctarget.dtBackUpTime.Minute.ToString("00") + "分)\r\n";
				} else if (pctarget.BackUp == "1ヶ月") {
					str += " (自動バックアップ日時 " + pctarget.BackUpDay.ToString("00") + "日" + pctarget.dtBackUpTime.Hour.ToString("00") + "時" + pctarget.dtBackUpTime.Minute.ToString("00") + "分)\r\n";
				}
			} else if (pctarget.BackUp == "1日") {
				// The mode is unchanged at 1日. Only the backup hour and minute are compared.
				if (pc.dtBackUpTime.Hour != pctarget.dtBackUpTime.Hour || pc.dtBackUpTime.Minute != pctarget.dtBackUpTime.Minute) {
					str += "自動バックアップ設定：" + pc.BackUp;
					str += " (自動バックアップ時間" + pc.dtBackUpTime.Hour.ToString("00") + "時" + pc.dtBackUpTime.Minute.ToString("00") + "分 → "
						+ pctarget.dtBackUpTime.Hour.ToString("00") + "時" + pctarget.dtBackUpTime.Minute.ToString("00") + "分)\r\n";
				}
			} else if (pctarget.BackUp == "1ヶ月") {
				// The mode is unchanged at 1ヶ月. The day, hour and minute are compared. Example:
				// day 1 → 15 with the time unchanged at 02:00 produces "01日02時00分 → 15日02時00分".
				if (pc.BackUpDay != pctarget.BackUpDay || pc.dtBackUpTime.Hour != pctarget.dtBackUpTime.Hour || pc.dtBackUpTime.Minute != pctarget.dtBackUpTime.Minute) {
					str += "自動バックアップ設定：" + pc.BackUp;
					str += " (自動バックアップ日時" + pc.BackUpDay.ToString("00") + "日" + pc.dtBackUpTime.Hour.ToString("00") + "時" + pc.dtBackUpTime.Minute.ToString("00") + "分" + " → "
						+ pctarget.BackUpDay.ToString("00") + "日" + pctarget.dtBackUpTime.Hour.ToString("00") + "時" + pctarget.dtBackUpTime.Minute.ToString("00") + "分)\r\n";
				}
			}
			//自動バックアップ設定 ここまで

			//---バックアップファイルの世代
			if (pc.BackupGeneration != pctarget.BackupGeneration) {
				// The generation count is appended using its default string form.
				str += "バックアップファイルの世代：";
				str += pc.BackupGeneration + " → " + pctarget.BackupGeneration + "\r\n";
			}
			//バックアップファイルの世代 ここまで

			//---受信器名称 登録・削除
			for (int i = 0; i < pc.TbRcv.Rows.Count; i++) {
				// Each old receiver row is looked up in the new table with a DataTable.Select
				// filter on its ID. No match logs a deletion, with the ID in hex padded to eight
				// characters (255 → "FF      "). A match with a different name logs a rename. Only
				// rows in pc.TbRcv are visited, so IDs that exist only in the new table produce no
				// line here.
				dsLogData.受信器設定Row[] rrow = (dsLogData.受信器設定Row[]) pctarget.TbRcv.Select("受信器ID = '" + pc.TbRcv[i].受信器ID + "'");

				//---登録・削除処理
				if (rrow.Length == 0) {
					//---削除
					str += "受信器ID：" + pc.TbRcv[i].受信器ID.ToString("X").PadRight(8) + "　受信器名称：" + pc.TbRcv[i].受信器名称
						+ " 設定データ削除\r\n";
					continue;
				} else if (rrow[0].受信器名称 != pc.TbRcv[i].受信器名称) {
					//---名称変更
					str += "受信器ID：" + pc.TbRcv[i].受信器ID.ToString("X")
						+ " 名称変更：" + pc.TbRcv[i].受信器名称 + " → " + rrow[0].受信器名称 + "\r\n";
					continue;
				}
			}
			//受信器名称 ここまで

			//---送信器名称 削除
			//専用のIDリストがあるか?
			if (m_delid.Count > 0) {
				//リストの数分登録する
				for (int i = 0; i < m_delid.Count; i++) {
					// Each queued ID is logged as a deletion. Its name is taken from the old table
					// pc.TbTrn. When no row matches, or the name column is DBNull, the line is
					// still written with an empty name.
					int id = Convert.ToInt32(m_delid[i]);
					string strname = string.Empty;

					//名称を取得
					dsLogData.送信器設定Row[] rrow = (dsLogData.送信器設定Row[]) pc.TbTrn.Select("送信器ID = '" + id + "'");

					//該当データがある?
					if (rrow.Length != 0) {
						//名称はNULLじゃない?
						if (rrow[0]["送信器名称"] != System.DBNull.Value) {
							// The raw column is checked for DBNull before the typed 送信器名称 property
							// is read. A generated typed DataSet property throws when its column
							// holds DBNull.
							strname = rrow[0].送信器名称;
						} else {
							strname = string.Empty;
						}
					}

					//---削除
					str += "送信器ID：" + id.ToString("X").PadRight(8) + "　送信器名称：" + strname + " 設定データ削除\r\n";
				}
			}
			//送信器名称 ここまで

			//---送信器名称 登録
			for (int i = 0; i < pc.TbTrn.Rows.Count; i++) {
				// Only transmitters present in both tables are compared, on name and on group
				// number. A DBNull name is treated as an empty string on both sides, so a change
				// between DBNull and "" produces no rename line.
				string strbefore = string.Empty, strafter = string.Empty;

				dsLogData.送信器設定Row[] rrow = (dsLogData.送信器設定Row[]) pctarget.TbTrn.Select("送信器ID = '" + pc.TbTrn[i].送信器ID + "'");
				//該当データがある?
				if (rrow.Length != 0) {
					//名称はNULLじゃない?
					if (pc.TbTrn[i]["送信器名称"] != System.DBNull.Value) {
						strbefore = pc.TbTrn[i].送信器名称;
					} else {
						strbefore = string.Empty;
					}
					//名称はNULLじゃない?
					if (rrow[0]["送信器名称"] != System.DBNull.Value) {
						strafter = rrow[0].送信器名称;
					} else {
						strafter = string.Empty;
					}

					//名称変更?
					if (strbefore != strafter) {
						//名称変更
						str += "送信器ID：" + pc.TbTrn[i].送信器ID.ToString("X")
							+ " 名称変更：" + strbefore + " → " + strafter + "\r\n";
					}

					//グループ変更がある!
					if (pc.TbTrn[i].グループ番号 != rrow[0].グループ番号) {
						//グループ変更
						str += "送信器ID：" + pc.TbTrn[i].送信器ID.ToString("X")
							+ " グループ変更：";
						// The old and new group numbers are placed in a two-element array. The
						// loop then writes the old group name, the arrow, the new group name and
						// the line break. The names come from p_MenuForm.GetGroupName.
						byte[] buf = new byte[] { pc.TbTrn[i].グループ番号, rrow[0].グループ番号 };
						for (int x = 0; x < 2; x++) {
							str += p_MenuForm.GetGroupName(buf[x]);
							//変更前 → 今
							if (x == 0) {
								str += " → ";
							} else {
								str += "\r\n";
							}
						}
					}
				}
			}
			//送信器名称 ここまで

			//---グループ設定
			string strGroupName = string.Empty;
			// group and grouptarget are indexed together, so grouptarget needs at least as many
			// entries as group. The header "[グループ番号N]" is one-based and is added only when that
			// group produced at least one change line.
			for (byte i = 0; i < group.Length; i++) {
				string strsetting = string.Empty;
				//グループ名を取り替え
				strGroupName = "[グループ番号" + (i + 1).ToString() + "]\r\n";

				//名称
				if (group[i].GroupName != grouptarget[i].GroupName) {
					strsetting += "名称変更：" + group[i].GroupName + " → " + grouptarget[i].GroupName + "\r\n";
				}
				if (group[i].GroupColor != grouptarget[i].GroupColor) {
					// The colour is written as #RRGGBB with two hex digits per channel and the
					// alpha channel left out. Example: R=255, G=128, B=0 becomes "#FF8000".
					strsetting += "カラー変更：#" + group[i].GroupColor.R.ToString("X2") + group[i].GroupColor.G.ToString("X2")
						+ group[i].GroupColor.B.ToString("X2") + " → #" + grouptarget[i].GroupColor.R.ToString("X2")
						+ grouptarget[i].GroupColor.G.ToString("X2") + grouptarget[i].GroupColor.B.ToString("X2") + "\r\n";
				}
				//名称 ここまで

				for (int x = 0; x < 2; x++) {
					// The pass with x = 0 handles the daily report and the pass with x = 1 handles
					// the monthly report, so each Report array needs at least two entries.
					// strSetting collects lines for one report, while strsetting collects lines
					// for the whole group.
					string strSetting = string.Empty;

					//区分
					string strDayMonth = "{日報設定変更}\r\n";
					if (x == 1) {
						strDayMonth = "{月報設定変更}\r\n";
						if (group[i].Report[x].IsDayMonthReport != grouptarget[i].Report[x].IsDayMonthReport) {
							if (group[i].Report[x].IsDayMonthReport == true) {
								strSetting += "月報出力：有効 → 無効\r\n";
							} else {
								strSetting += "月報出力：無効 → 有効\r\n";
							}
						}
					} else {
						strDayMonth = "{日報設定変更}\r\n";
						if (group[i].Report[x].IsDayMonthReport != grouptarget[i].Report[x].IsDayMonthReport) {
							if (group[i].Report[x].IsDayMonthReport == true) {
								strSetting += "日報出力：有効 → 無効\r\n";
							} else {
								strSetting += "日報出力：無効 → 有効\r\n";
							}
						}
					}
					//区分 ここまで

					//タイトル
					if (group[i].Report[x].Title != grouptarget[i].Report[x].Title) {
						strSetting += "タイトル変更：" + group[i].Report[x].Title + " → " + grouptarget[i].Report[x].Title + "\r\n";
					}
					//タイトル ここまで

					//自動出力設定
					bool bChange = false;
					string strtmp = "(自動出力設定)\r\n";
					// autoStart marks where the auto-output lines begin. If any of the three auto
					// flags changed, the "(自動出力設定)" header is inserted at that offset, which
					// places it after the title lines and before the first auto-output line.
					int autoStart = strSetting.Length;
					if (group[i].Report[x].IsAutoReport != grouptarget[i].Report[x].IsAutoReport) {
						strSetting += "帳票自動出力：";
						if (group[i].Report[x].IsAutoReport == true) {
							strSetting += "有効 → 無効\r\n";
						} else {
							strSetting += "無効 → 有効\r\n";
						}
						bChange = true;
					}
					if (group[i].Report[x].IsAutoPDF != grouptarget[i].Report[x].IsAutoPDF) {
						strSetting += "PDF出力：";
						if (group[i].Report[x].IsAutoPDF == true) {
							strSetting += "有効 → 無効\r\n";
						} else {
							strSetting += "無効 → 有効\r\n";
						}
						bChange = true;
					}
					if (group[i].Report[x].IsAutoPrint != grouptarget[i].Report[x].IsAutoPrint) {
						strSetting += "自動印刷：";
						if (group[i].Report[x].IsAutoPrint == true) {
							strSetting += "有効 → 無効\r\n";
						} else {
							strSetting += "無効 → 有効\r\n";
						}
						bChange = true;
					}
					if (bChange) {
						strSetting = strSetting.Insert(autoStart, strtmp);
					}
					//自動印刷
					if (group[i].Report[x].PrinterName != grouptarget[i].Report[x].PrinterName) {
						// A printer change is appended after the auto-output block, so it is not
						// grouped under that header.
						strSetting += "プリンターの変更：" + group[i].Report[x].PrinterName + " → " + grouptarget[i].Report[x].PrinterName + "\r\n";
					}

					// The graph header and the left-axis header are kept separate from the body
					// text. They are emitted at the end only if an axis body is non-empty.
					string strGraph = "(トレンドグラフ設定)\r\n";

					//左軸
					string strLeft = "(左軸設定)\r\n";
					string strLeftGraph = string.Empty;
					if (group[i].Report[x].Measurement1 != grouptarget[i].Report[x].Measurement1) {
						strLeftGraph += "測定種：" + group[i].Report[x].Measurement1 + " → " + grouptarget[i].Report[x].Measurement1 + "\r\n";
					}
					// Axis details are checked only when the new measurement is not 設定無し. The new
					// measurement name is appended as a suffix to both the old and new numbers.
					if (grouptarget[i].Report[x].Measurement1 != "設定無し") {
						string strType1name = grouptarget[i].Report[x].Measurement1;
						if (group[i].Report[x].AutoRange1 != grouptarget[i].Report[x].AutoRange1) {
							if (group[i].Report[x].AutoRange1 == true) {
								strLeftGraph += "範囲設定自動:有効 → 無効\r\n";
							} else {
								strLeftGraph += "範囲設定自動:無効 → 有効\r\n";
							}
						}
						// The upper and lower limits are compared only when the new setting uses a
						// manual range, that is, when AutoRange1 is false.
						if (grouptarget[i].Report[x].AutoRange1 == false) {
							if (group[i].Report[x].Max1 != grouptarget[i].Report[x].Max1) {
								strLeftGraph += "範囲 上限値:" + group[i].Report[x].Max1.ToString() + strType1name + " → " + grouptarget[i].Report[x].Max1 + strType1name + "\r\n";
							}
							if (group[i].Report[x].Min1 != grouptarget[i].Report[x].Min1) {
								strLeftGraph += "範囲 下限値:" + group[i].Report[x].Min1.ToString() + strType1name + " → " + grouptarget[i].Report[x].Min1 + strType1name + "\r\n";
							}
						}
						if (group[i].Report[x].IsOverNum1 != grouptarget[i].Report[x].IsOverNum1) {
							if (group[i].Report[x].IsOverNum1 == true) {
								strLeftGraph += "逸脱数の表示:有効 → 無効\r\n";
							} else {
								strLeftGraph += "逸脱数の表示:無効 → 有効\r\n";
							}
						}
						if (group[i].Report[x].StandardLineStart1_1 != grouptarget[i].Report[x].StandardLineStart1_1) {
							strLeftGraph += "基準線1:" + group[i].Report[x].StandardLineStart1_1.ToString() + strType1name + " → " + grouptarget[i].Report[x].StandardLineStart1_1.ToString() + strType1name + "\r\n";
						}
						if (group[i].Report[x].StandardLineStart1_2 != grouptarget[i].Report[x].StandardLineStart1_2) {
							strLeftGraph += "基準線2:" + group[i].Report[x].StandardLineStart1_2.ToString() + strType1name + " → " + grouptarget[i].Report[x].StandardLineStart1_2.ToString() + strType1name + "\r\n";
						}
					}
					//左軸 ここまで

					//右軸
					string strRight = string.Empty;
					// The naming is the reverse of the left axis: strRight holds the change lines,
					// and strRightGraph holds the "(右軸設定)" header.
					string strRightGraph = "(右軸設定)\r\n";
					if (group[i].Report[x].Measurement2 != grouptarget[i].Report[x].Measurement2) {
						strRight += "測定種：" + group[i].Report[x].Measurement2 + " → " + grouptarget[i].Report[x].Measurement2 + "\r\n";
					}
					// The right axis follows the same rules as the left axis, using Measurement2,
					// AutoRange2, Max2/Min2, IsOverNum2 and the two StandardLineStart2 values.
					if (grouptarget[i].Report[x].Measurement2 != "設定無し") {
						string strType2name = grouptarget[i].Report[x].Measurement2;
						if (group[i].Report[x].AutoRange2 != grouptarget[i].Report[x].AutoRange2) {
							if (group[i].Report[x].AutoRange2 == true) {
								strRight += "範囲設定自動:有効 → 無効\r\n";
							} else {
								strRight += "範囲設定自動:無効 → 有効\r\n";
							}
						}
						if (grouptarget[i].Report[x].AutoRange2 == false) {
							if (group[i].Report[x].Max2 != grouptarget[i].Report[x].Max2) {
								strRight += "範囲 上限値:" + group[i].Report[x].Max2.ToString() + strType2name + " → " + grouptarget[i].Report[x].Max2.ToString() + strType2name + "\r\n";
							}
							if (group[i].Report[x].Min2 != grouptarget[i].Report[x].Min2) {
								strRight += "範囲 下限値:" + group[i].Report[x].Min2.ToString() + strType2name + " → " + grouptarget[i].Report[x].Min2.ToString() + strType2name + "\r\n";
							}
						}
						if (group[i].Report[x].IsOverNum2 != grouptarget[i].Report[x].IsOverNum2) {
							if (group[i].Report[x].IsOverNum2 == true) {
								strRight += "逸脱数の表示:有効 → 無効\r\n";
							} else {
								strRight += "逸脱数の表示:無効 → 有効\r\n";
							}
						}
						if (group[i].Report[x].StandardLineStart2_1 != grouptarget[i].Report[x].StandardLineStart2_1) {
							strRight += "基準線1:" + group[i].Report[x].StandardLineStart2_1.ToString() + strType2name + " → " + grouptarget[i].Report[x].StandardLineStart2_1.ToString() + strType2name + "\r\n";
						}
						if (group[i].Report[x].StandardLineStart2_2 != grouptarget[i].Report[x].StandardLineStart2_2) {
							strRight += "基準線2:" + group[i].Report[x].StandardLineStart2_2.ToString() + strType2name + " → " + grouptarget[i].Report[x].StandardLineStart2_2.ToString() + strType2name + "\r\n";
						}
					}
					//右軸 ここまで

					if (strLeftGraph != string.Empty && strRight != string.Empty) {
						strSetting += strGraph + strLeft + strLeftGraph + strRightGraph + strRight;
					} else if (strLeftGraph != string.Empty) {
						strSetting += strGraph + strLeft + strLeftGraph;
					} else if (strRight != string.Empty) {
						strSetting += strGraph + strRightGraph + strRight;
					}

					// The daily or monthly header is added only when that report produced at least
					// one line.
					if (strSetting != string.Empty) {
						strsetting += strDayMonth + strSetting;
					}
				}
				if (strsetting != string.Empty) {
					str += strGroupName + strsetting;
				}
			}
			//グループ設定 ここまで

			//---メール
			//メール SMTPサーバー
			if (pc.SmtpServer != pctarget.SmtpServer) {
				// Mail server values are compared as strings and the port is compared as a number.
				// Each difference produces an old → new line.
				str += "SMTPサーバ：";
				str += pc.SmtpServer + " → " + pctarget.SmtpServer + "\r\n";
			}
			//メール SMTPポート
			if (pc.SmtpPort != pctarget.SmtpPort) {
				str += "SMTPポート番号：";
				str += pc.SmtpPort.ToString() + " → " + pctarget.SmtpPort.ToString() + "\r\n";
			}
			//メール アドレス
			if (pc.FromAddress != pctarget.FromAddress) {
				str += "電子メールアドレス：";
				str += pc.FromAddress.ToString() + " → " + pctarget.FromAddress.ToString() + "\r\n";
			}
			//メール SMTPサーバ認証要?不要?
			if (pc.IsSmtpAuth != pctarget.IsSmtpAuth) {
				str += "SMTPサーバは認証が必要：";
				// The authentication requirement changed. When it is switched on, IsSmtpPop on the
				// new side decides what is listed. True lists SMTP authentication with the user
				// ID, connection protection and a password label. False lists POP before SMTP with
				// the server, port, user ID and a password label. Password values are never
				// written in this method; only a label or 変更 appears.
				if (pc.IsSmtpAuth == true) {
					str += "必要 → 不必要\r\n";
				} else {
					str += "不必要 → 必要\r\n";
					//SMTP認証が有効の時
					if (pctarget.IsSmtpPop == true) {
						//SMTP送信時認証印刷
						str += "SMTP送信時認証：有効\r\n";
						str += "(ユーザID)：" + pctarget.SmtpUserID + "\r\n";
						str += "(パスワード)：\r\n";
						str += "(接続の保護)：";
						// SSLTSL 0, 1 and 2 map to 無し, SSL/TLS and STARTTLS. Any other value
						// leaves the label followed only by the line break.
						switch (pctarget.SSLTSL) {
							case 0:
								str += "無し";
								break;
							case 1:
								str += "SSL/TLS";
								break;
							case 2:
								str += "STARTTLS";
								break;
						}
						str += "\r\n";
					} else {
						//PopbeforeSMTP印刷
						str += "POP before SMTP設定：有効\r\n";
						str += "(POPサーバ)：";
						str += pctarget.PopServer + "\r\n";
						str += "(POPポート番号)：";
						str += pctarget.PopPort + "\r\n";
						str += "(ユーザID)：";
						str += pctarget.PopUserID + "\r\n";
						str += "(パスワード)：\r\n";
					}
				}
			} else if (pc.IsSmtpPop != pctarget.IsSmtpPop) {
				//SMTP送信時認証
				str += "SMTP送信時認証：";
				// The authentication requirement is unchanged but IsSmtpPop differs. Both methods
				// are logged as opposite switches. Example: pc false and pctarget true produces
				// "SMTP送信時認証：無効 → 有効" with its details, followed by "POP before SMTP設定：有効 → 無効".
				if (pc.IsSmtpPop == true) {
					str += "有効 → 無効\r\n";
				} else {
					str += "無効 → 有効\r\n";
					str += "(ユーザID)：" + pctarget.SmtpUserID + "\r\n";
					str += "(パスワード)：\r\n";
					str += "(接続の保護)：";
					switch (pctarget.SSLTSL) {
						case 0:
							str += "無し";
							break;
						case 1:
							str += "SSL/TLS";
							break;
						case 2:
							str += "STARTTLS";
							break;
					}
					str += "\r\n";
				}
				//POPbeforeSMTP
				str += "POP before SMTP設定：";
				// The POP line inverts the same flag: an old IsSmtpPop of false is shown as POP
				// being switched off.
				if (pc.IsSmtpPop == false) {
					str += "有効 → 無効\r\n";
				} else {
					str += "無効 → 有効\r\n";
					str += "(POPサーバ)：";
					str += pctarget.PopServer + "\r\n";
					str += "(POPポート番号)：";
					str += pctarget.PopPort + "\r\n";
					str += "(ユーザID)：";
					str += pctarget.PopUserID + "\r\n";
					str += "(パスワード)：\r\n";
				}
			} else {
				// SMTP送信時認証 変更
				bool bMainChange = false;
				// Neither flag changed, so individual fields are compared. bMainChange makes sure
				// the SMTP header is written once, before the first changed SMTP field. The flag
				// is then reset so that the POP group gets its own header.
				if (pc.SmtpUserID != pctarget.SmtpUserID) {
					if (!bMainChange) {
						str += "SMTP送信時認証：有効\r\n";
						bMainChange = true;
					}
					str += "(ユーザID)：";
					str += pc.SmtpUserID + " → " + pctarget.SmtpUserID + "\r\n";
				}
				// A password change is shown only as 変更, never as its value.
				if (pc.SmtpPassword != pctarget.SmtpPassword) {
					if (!bMainChange) {
						str += "SMTP送信時認証：有効\r\n";
						bMainChange = true;
					}
					str += "(パスワード)：変更\r\n";
				}
				if (pc.SSLTSL != pctarget.SSLTSL) {
					if (!bMainChange) {
						str += "SMTP送信時認証：有効\r\n";
						bMainChange = true;
					}
					string ssltslpre = string.Empty;
					string ssltslnow = string.Empty;
					switch (pc.SSLTSL) {
						case 0:
							ssltslpre = "無し";
							break;
						case 1:
							ssltslpre = "SSL/TLS";
							break;
						case 2:
							ssltslpre = "STARTTLS";
							break;
					}
					switch (pctarget.SSLTSL) {
						case 0:
							ssltslnow = "無し";
							break;
						case 1:
							ssltslnow = "SSL/TLS";
							break;
						case 2:
							ssltslnow = "STARTTLS";
							break;
					}
					str += "(接続の保護)：";
					str += ssltslpre + " → " + ssltslnow + "\r\n";
				}

				// POPbeforeSMTP
				bMainChange = false;
				// The POP before SMTP fields follow the same one-header rule, using the reset
				// bMainChange.
				if (pc.PopServer != pctarget.PopServer) {
					if (!bMainChange) {
						str += "POP before SMTP設定：有効\r\n";
						bMainChange = true;
					}
					str += "(POPサーバ)：";
					str += pc.PopServer + " → " + pctarget.PopServer + "\r\n";
				}
				if (pc.PopPort != pctarget.PopPort) {
					if (!bMainChange) {
						str += "POP before SMTP設定：有効\r\n";
						bMainChange = true;
					}
					str += "(POPポート番号)：";
					str += pc.PopPort.ToString() + " → " + pctarget.PopPort.ToString() + "\r\n";
				}
				if (pc.PopUserID != pctarget.PopUserID) {
					if (!bMainChange) {
						str += "POP before SMTP設定：有効\r\n";
						bMainChange = true;
					}
					str += "(ユーザID)：";
					str += pc.PopUserID + " → " + pctarget.PopUserID + "\r\n";
				}
				if (pc.PopPassword != pctarget.PopPassword) {
					if (!bMainChange) {
						str += "POP before SMTP設定：有効\r\n";
						bMainChange = true;
					}
					str += "(パスワード)：変更\r\n";
				}
			}

			// pc.Mails must be at least as long as mails. In this loop mails supplies the left
			// side of each arrow and pc.Mails supplies the right side. Recipient numbers are
			// one-based.
			for (int i = 0; i < mails.Length; i++) {
				if (mails[i].IsSendAddress != pc.Mails[i].IsSendAddress) {
					str += "送信先" + (i + 1) + "：";
					if (mails[i].IsSendAddress == true) {
						str += "有効 → 無効\r\n";
					} else {
						str += "無効 → 有効\r\n";
					}
				}
				if (mails[i].SendAddress != pc.Mails[i].SendAddress) {
					str += "送信先" + (i + 1) + "アドレス： ";
					str += mails[i].SendAddress + " → " + pc.Mails[i].SendAddress + "\r\n";
				}
				// Each pc.Mails[i].IsGroup must be at least as long as mails[i].IsGroup. The group
				// label is taken from the form's m_group array by the same index.
				for (int x = 0; x < mails[i].IsGroup.Length; x++) {
					if (mails[i].IsGroup[x] != pc.Mails[i].IsGroup[x]) {
						str += "送信先" + (i + 1) + "： " + "グループ番号" + (x + 1) + "「" + m_group[x].GroupName + "」";
						if (mails[i].IsGroup[x] == true) {
							str += " 有効 → 無効\r\n";
						} else {
							str += " 無効 → 有効\r\n";
						}
					}
				}
				if (mails[i].IsLossLogDataMail != pc.Mails[i].IsLossLogDataMail) {
					str += "送信先" + (i + 1) + "： 収録データ欠損時 ";
					if (mails[i].IsLossLogDataMail == true) {
						str += "有効 → 無効\r\n";
					} else {
						str += "無効 → 有効\r\n";
					}
				}
			}
			//メール ここまで

			//---CSVファイル
			//自動保存
			if (pc.IsCSVAuto != pctarget.IsCSVAuto) {
				// When automatic CSV output is switched on, the new folder, save time and
				// data-range end time are listed.
				str += "CSVファイル自動出力設定：";
				if (pc.IsCSVAuto == true) {
					str += "有効 → 無効\r\n";
				} else {
					str += "無効 → 有効\r\n";
					str += "(保存先フォルダ)：";
					str += pctarget.CsvAutoPath + "\r\n";
					str += "(自動保存時間)：";
					str += pctarget.CSVAutoSaveTime.Hour.ToString("00") + "時" + pctarget.CSVAutoSaveTime.Minute.ToString("00") + "分" + "\r\n";
					str += "(保存収録データ範囲)：";
					str += pctarget.dtCSVEnd.Hour.ToString("00") + "時" + pctarget.dtCSVEnd.Minute.ToString("00") + "分" + "までの1日分のデータ";
				}
			} else if (pc.IsCSVAuto == true) {
				// bmodify makes sure the "CSVファイル自動出力設定：有効" header is written once, before the
				// first changed field. Nothing is compared while automatic CSV output stays off.
				bool bmodify = false;
				if (pc.CsvAutoPath != pctarget.CsvAutoPath) {
					if (bmodify == false) {
						str += "CSVファイル自動出力設定：有効\r\n";
					}
					str += "(保存先フォルダ)：";
					str += pc.CsvAutoPath + " → " + pctarget.CsvAutoPath + "\r\n";
					bmodify = true;
				}
				if (pc.CSVAutoSaveTime.Hour != pctarget.CSVAutoSaveTime.Hour || pc.CSVAutoSaveTime.Minute != pctarget.CSVAutoSaveTime.Minute) {
					if (bmodify == false) {
						str += "CSVファイル自動出力設定：有効\r\n";
					}
					str += "(自動保存時間)：";
					str += pc.CSVAutoSaveTime.Hour.ToString("00") + "時" + pc.CSVAutoSaveTime.Minute.ToString("00") + "分 → "
						+ pctarget.CSVAutoSaveTime.Hour.ToString("00") + "時" + pctarget.CSVAutoSaveTime.Minute.ToString("00") + "分" + "\r\n";
					bmodify = true;
				}
				if (pc.dtCSVEnd.Hour != pctarget.dtCSVEnd.Hour || pc.dtCSVEnd.Minute != pctarget.dtCSVEnd.Minute) {
					if (bmodify == false) {
						str += "CSVファイル自動出力設定：有効\r\n";
					}
					str += "(保存収録データ範囲)：";
					str += pc.dtCSVEnd.Hour.ToString("00") + "時" + pc.dtCSVEnd.Minute.ToString("00") + "分"
						+ "までの1日分のデータ → "
						+ pctarget.dtCSVEnd.Hour.ToString("00") + "時" + pctarget.dtCSVEnd.Minute.ToString("00") + "分"
						+ "までの1日分のデータ\r\n";
					bmodify = true;
				}
			}
			//出力フォーマット
			if (pc.IsFomat1 != pctarget.IsFomat1) {
				// The three output-format flags are independent, so each one can produce its own
				// line.
				str += "出力フォーマット グラフ：";
				if (pc.IsFomat1 == true) {
					str += "有効 → 無効\r\n";
				} else {
					str += "無効 → 有効\r\n";
				}
			}
			if (pc.IsFomat2 != pctarget.IsFomat2) {
				str += "出力フォーマット レポート(詳細)：";
				if (pc.IsFomat2 == true) {
					str += "有効 → 無効\r\n";
				} else {
					str += "無効 → 有効\r\n";
				}
			}
			if (pc.IsFomat3 != pctarget.IsFomat3) {
				str += "出力フォーマット レポート(集約)：";
				if (pc.IsFomat3 == true) {
					str += "有効 → 無効\r\n";
				} else {
					str += "無効 → 有効\r\n";
				}
			}
			//---CSVファイル ここまで

			//---PDFファイル
			//保存フォルダ
			if (pc.PDFPath != pctarget.PDFPath) {
				str += "PDF出力フォルダ：";
				str += pc.PDFPath + " → " + pctarget.PDFPath + "\r\n";
			}
			//---PDFファイル ここまで

			//日報自動出力時間
			if (pc.dtAutoDayReport.ToString("HH:mm") != pctarget.dtAutoDayReport.ToString("HH:mm")) {
				// The comparison is made on "HH:mm" strings, so only the hour and minute count for
				// the daily report time.
				str += "日報自動出力時間：";
				str += pc.dtAutoDayReport.Hour.ToString("00") + "時" + pc.dtAutoDayReport.Minute.ToString("00") + "分 → "
					+ pctarget.dtAutoDayReport.Hour.ToString("00") + "時" + pctarget.dtAutoDayReport.Minute.ToString("00") + "分" + "\r\n";
			}
			//月報自動出力時間
			if (pc.dtAutoMonthReport.ToString("dd HH:mm") != pctarget.dtAutoMonthReport.ToString("dd HH:mm")) {
				// The comparison is made on "dd HH:mm" strings, so the day, hour and minute count,
				// while the month and year are ignored.
				str += "月報自動出力時間：";
				str += pc.dtAutoMonthReport.Day.ToString("00") + "日"
					+ pc.dtAutoMonthReport.Hour.ToString("00") + "時" + pc.dtAutoMonthReport.Minute.ToString("00") + "分 → "
					+ pctarget.dtAutoMonthReport.Day.ToString("00") + "日"
					+ pctarget.dtAutoMonthReport.Hour.ToString("00") + "時" + pctarget.dtAutoMonthReport.Minute.ToString("00") + "分" + "\r\n";
			}
			//起算時設定
			if (pc.ReportBaseHour != pctarget.ReportBaseHour) {
				// The base hour and base day are padded to two digits. Example: 0 → 6 produces
				// "00時 → 06時".
				str += "起算時設定：";
				str += pc.ReportBaseHour.ToString("00") + "時" + " → " + pctarget.ReportBaseHour.ToString("00") + "時" + "\r\n";
			}
			//起算日設定
			if (pc.ReportBaseDay != pctarget.ReportBaseDay) {
				str += "起算日設定：";
				str += pc.ReportBaseDay.ToString("00") + "日" + " → " + pctarget.ReportBaseDay.ToString("00") + "日" + "\r\n";
			}
			//バックアップ暗号化設定
			if (pc.IsBackUpEncryption != pctarget.IsBackUpEncryption) {
				str += "自動バックアップ暗号化出力を：";
				if (pc.IsBackUpEncryption == true) {
					str += "行う → 行わない\r\n";
				} else {
					str += "行わない → 行う\r\n";
				}
			}
			//収録データ収集リトライ回数
			if (pc.DataReadRetry != pctarget.DataReadRetry) {
				// The retry count is written with 回 after both the old and new values.
				str += "収録データ収集リトライ回数：";
				str += pc.DataReadRetry + "回 → " + pctarget.DataReadRetry + "回" + "\r\n";
			}
			//FTP設定
			if (pc.IsFTP != pctarget.IsFTP) {
				// When FTP sending is switched on, all new FTP settings are listed. The interval
				// and data-mode text come from FTPIntervalString and FTPDataLogString, and the
				// password appears only as a label.
				str += "FTP送信：";
				if (pc.IsFTP == true) {
					str += "行う → 行わない\r\n";
				} else {
					str += "行わない → 行う\r\n";
					str += "(送信元フォルダ)：";
					str += pctarget.FTPPath + "\r\n";
					str += "(ホスト名)：";
					str += pctarget.FTPServer + "\r\n";
					str += "(ユーザID)：";
					str += pctarget.FTPUserId + "\r\n";
					str += "(パスワード)：\r\n";
					str += "(ポート番号)：";
					str += pctarget.FTPPort + "\r\n";
					str += "(ホストのフォルダ名)：";
					str += pctarget.FTPServerFolder + "\r\n";
					str += "(履歴送信間隔)：";
					str += FTPIntervalString(pctarget.FTPInterval) + "\r\n";
					str += "(収録データ送信モード)：";
					str += FTPDataLogString(pctarget.FTPLogDataMode);
				}
			} else {
				// FTP sending is unchanged. Fields are compared only while it stays on, with
				// bFtpSet making sure the "FTP送信：行う" header is written once.
				bool bFtpSet = false;
				if (pc.IsFTP == true) {
					if (pc.FTPPath != pctarget.FTPPath) {
						if (bFtpSet == false) {
							str += "FTP送信：行う\r\n";
							bFtpSet = true;
						}
						str += "(送信元フォルダ)：";
						str += pc.FTPPath + " → " + pctarget.FTPPath + "\r\n";
					}
					if (pc.FTPServer != pctarget.FTPServer) {
						if (bFtpSet == false) {
							str += "FTP送信：行う\r\n";
							bFtpSet = true;
						}
						str += "(ホスト名)：";
						str += pc.FTPServer + " → " + pctarget.FTPServer + "\r\n";
					}
					if (pc.FTPUserId != pctarget.FTPUserId) {
						if (bFtpSet == false) {
							str += "FTP送信：行う\r\n";
							bFtpSet = true;
						}
						str += "(ユーザID)：";
						str += pc.FTPUserId.ToString() + " → " + pctarget.FTPUserId.ToString() + "\r\n";
					}
					if (pc.FTPPassword != pctarget.FTPPassword) {
						if (bFtpSet == false) {
							str += "FTP送信：行う\r\n";
							bFtpSet = true;
						}
						str += "(パスワード)：変更\r\n";
					}
					if (pc.FTPPort != pctarget.FTPPort) {
						if (bFtpSet == false) {
							str += "FTP送信：行う\r\n";
							bFtpSet = true;
						}
						str += "(ポート番号)：";
						str += pc.FTPPort + " → " + pctarget.FTPPort + "\r\n";
					}
					if (pc.FTPServerFolder != pctarget.FTPServerFolder) {
						if (bFtpSet == false) {
							str += "FTP送信：行う\r\n";
							bFtpSet = true;
						}
						str += "(ホストのフォルダ名)：";
						str += pc.FTPServerFolder.ToString() + " → " + pctarget.FTPServerFolder.ToString() + "\r\n";
					}
					if (pc.FTPInterval != pctarget.FTPInterval) {
						if (bFtpSet == false) {
							str += "FTP送信：行う\r\n";
							bFtpSet = true;
						}
						str += "(履歴送信間隔)：";
						str += FTPIntervalString(pc.FTPInterval) + " → " + FTPIntervalString(pctarget.FTPInterval) + "\r\n";
					}
					if (pc.FTPLogDataMode != pctarget.FTPLogDataMode) {
						if (bFtpSet == false) {
							str += "FTP送信：行う\r\n";
							bFtpSet = true;
						}
						str += "(収録データ送信モード)：";
						str += FTPDataLogString(pc.FTPLogDataMode) + " → " + FTPDataLogString(pctarget.FTPLogDataMode) + "\r\n";
					}
				}
			}
			
			//HTML
			if (pc.IsHTML != pctarget.IsHTML) {
				// Switching HTML saving on lists the new file name and the new folder.
				str += "HTMLファイル保存を：";
				if (pc.IsHTML == true) {
					str += "行う → 行わない\r\n";
				} else {
					str += "行わない → 行う\r\n";
					str += "HTMLファイル名：";
					str += pctarget.HTMLFileName + "\r\n";
					str += "HTML保存フォルダ：";
					str += pctarget.HTMLPath + "\r\n";
				}
			} else if (pc.IsHTML == true) {
				// HTML saving stays on, so the file name and the folder are compared individually,
				// without a header line.
				if (pc.HTMLFileName != pctarget.HTMLFileName) {
					str += "HTMLファイル名：";
					str += pc.HTMLFileName + " → " + pctarget.HTMLFileName;
				}
				if (pc.HTMLPath != pctarget.HTMLPath) {
					str += "HTML保存フォルダ：";
					str += pc.HTMLPath + " → " + pctarget.HTMLPath;

				}
			}

			// Returns the accumulated text, which is an empty string when no compared value
			// differed.
			return str;
		}
	}
}

/*
 * Stores application settings as name/value rows in one settings table through a typed
 * TableAdapter. InsertSettingData fills a new in-memory table from the shared m_data object. It
 * adds one row per setting through the four SettingInsertData overloads, each of which puts the
 * value in the typed column matching its C# type, and then sends everything with one Update call.
 * The update methods instead load the table with GetData, change named entries through
 * SettingUpdateData, and write the table back with Update. General settings, security settings,
 * password limits, the database version and single timestamps each have their own update method.
 * Exceptions inside the try blocks are logged through m_debug and not rethrown: the bool methods
 * report them as false, and the void methods give the caller no signal.
 */
using System;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using PrinoFen.ds.dsLogDataTableAdapters;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net.Sockets;


namespace PrinoFen
{
    public partial class LogDataDb : IDisposable
    {

        //-----------------------------------------------------------------------------
        // 機　能： 設定データ初期登録
        // 引　数： なし
        // 戻り値： なし
        //-----------------------------------------------------------------------------
        //2013/01/16 データベース共通化対応 ガジェット化前対応
        //2013/03/08 データベースを変数化（バージョンアップ対応）
        //-----------------------------------------------------------------------------
        public void InsertSettingData()
        {
            //構造体定義
            ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            // Adds one new row for each setting listed below, taking values from m_data.PC and
            // m_data.Security. The table is not read first and no name already stored is checked,
            // so each call adds another row per name. Errors are only logged, so the caller cannot
            // tell whether the rows reached the database.
            ds.dsLogData.設定データDataTable tbSetting = new ds.dsLogData.設定データDataTable();

            // Nothing is sent to the database until the Update call at the end. If an exception is
            // thrown while rows are being built, the rows exist only in the local table and are
            // dropped when the method returns.
            try
            {
                // The connection is handed to the adapter unopened. A data adapter opens a closed
                // connection for Update and closes it again afterwards, so the finally block only
                // acts if it was left open.
                SqlConnection cnn = new SqlConnection();
                // This call passes no timeout argument, unlike most of the update methods, and no
                // ChangeTimeout call follows. The adapter therefore keeps the command timeout it
                // was created with.
                cnn.ConnectionString = ConnectionSQLServer();

                // Replacing the adapter's connection makes the Update below run against the
                // connection string just built, not the adapter's own default.
                taSetting.Connection = cnn;

                //警報フラッシング
                SettingInsertData(tbSetting, "警報フラッシング", m_data.PC.IsWarningFlush);
                //警報サウンド
                SettingInsertData(tbSetting, "警報サウンド", m_data.PC.IsWarningSound);
                //警報メール
                SettingInsertData(tbSetting, "警報メール", m_data.PC.IsWarningMail);
                //収録データ欠損警報数
                SettingInsertData(tbSetting, "収録データ欠損警報数", m_data.PC.DataLoss);
                //受信器通信エラーメール
                SettingInsertData(tbSetting, "受信器通信エラーメール", m_data.PC.RecieverErrMail);
                //収録データ収集周期
                SettingInsertData(tbSetting, "収録データ収集周期", m_data.PC.LogCycle);
                //収録データ収集日付
                SettingInsertData(tbSetting, "収録データ収集日付", m_data.PC.LogDay);
                //収録データ収集時間
                SettingInsertData(tbSetting, "収録データ収集時間", m_data.PC.LogTime);
                //時計同期設定
                SettingInsertData(tbSetting, "時計同期設定", m_data.PC.ClockSync);
                //SMTPサーバー名
                SettingInsertData(tbSetting, "SMTPサーバー名", m_data.PC.SmtpServer);
                //SMTPポート番号
                SettingInsertData(tbSetting, "SMTPポート番号", m_data.PC.SmtpPort);
                //SMTP送信時認証
                SettingInsertData(tbSetting, "SMTP送信時認証", m_data.PC.IsSmtpAuth);
                //SMTP認証ユーザID
                SettingInsertData(tbSetting, "SMTP認証ユーザID", m_data.PC.SmtpUserID);
                //SMTP認証パスワード
                SettingInsertData(tbSetting, "SMTP認証パスワード", m_data.PC.SmtpPassword);
                //POP beore SMTP有無
                SettingInsertData(tbSetting, "POP beore SMTP有無", m_data.PC.IsPopbeforeSmtp);
                //POPサーバー名
                SettingInsertData(tbSetting, "POPサーバー名", m_data.PC.PopServer);
                //POPユーザID
                SettingInsertData(tbSetting, "POPユーザID", m_data.PC.PopUserID);
                //POPパスワード                
                SettingInsertData(tbSetting, "POPパスワード", m_data.PC.PopPassword);
                //POPポート番号
                SettingInsertData(tbSetting, "POPポート番号", m_data.PC.PopPort);
                //SSL/TSL
                SettingInsertData(tbSetting, "SSL/TSL", m_data.PC.SSLTSL);
                //送信電子メールアドレス
                SettingInsertData(tbSetting, "送信電子メールアドレス", m_data.PC.FromAddress);
                //CSV自動保存の可否
                SettingInsertData(tbSetting, "CSV自動保存の可否", m_data.PC.IsCSVAuto);
                //CSV自動保存パス
                SettingInsertData(tbSetting, "CSV自動保存パス", m_data.PC.CsvAutoPath);
                //CSV自動保存時間
                SettingInsertData(tbSetting, "CSV自動保存時間", m_data.PC.CSVAutoSaveTime);
                //CSV自動保存範囲時間
                SettingInsertData(tbSetting, "CSV自動保存範囲時間", m_data.PC.dtCSVEnd);
                //収録データ自動収集時間
                SettingInsertData(tbSetting, "収録データ自動収集時間", m_data.PC.dtLogAutoTime);

                //モニタリングデータメール送信
                SettingInsertData(tbSetting, "モニタリングデータメール送信", m_data.PC.MonitorMail);
                //モニタリングデータメール送信周期
                SettingInsertData(tbSetting, "モニタリングデータメール送信周期", m_data.PC.MonitorMailTime);
                //モニタリングデータメール送信時間
                SettingInsertData(tbSetting, "モニタリングデータメール送信時間", m_data.PC.dtMonitorMailTime);
                //モニタリングデータメール送信期間有効無効
                SettingInsertData(tbSetting, "モニタリングデータメール送信期間有効無効", m_data.PC.IsMonitorPeriod);
                //モニタリングデータメール送信開始時間
                SettingInsertData(tbSetting, "モニタリングデータメール送信開始時間", m_data.PC.dtMonitorMailStartTime);
                //モニタリングデータメール送信終了時間
                SettingInsertData(tbSetting, "モニタリングデータメール送信終了時間", m_data.PC.dtMonitorMailEndTime);
                //自動バックアップ
                SettingInsertData(tbSetting, "自動バックアップ", m_data.PC.BackUp);
                //自動バックアップ送信日付
                SettingInsertData(tbSetting, "自動バックアップ送信日付", m_data.PC.BackUpDay);
                //自動バックアップ送信時間
                SettingInsertData(tbSetting, "自動バックアップ送信時間", m_data.PC.dtBackUpTime);

                //パスワード有効期間
                SettingInsertData(tbSetting, "パスワード有効期間", m_data.Security.PassPeriod);
                //パスワード履歴
                SettingInsertData(tbSetting, "パスワード履歴", m_data.Security.PassHistory);
                //操作タイムアウト
                SettingInsertData(tbSetting, "操作タイムアウト", m_data.Security.TimeOut);
                //ユーザロック回数
                SettingInsertData(tbSetting, "ユーザロック回数", m_data.Security.UserLockNum);
                //ユーザロック期間
                SettingInsertData(tbSetting, "ユーザロック期間", m_data.Security.UserLockPeriod);
                //パスワードの長さ
                SettingInsertData(tbSetting, "パスワードの長さ", m_data.Security.PassNum);
                //パスワードの複雑さ
                SettingInsertData(tbSetting, "パスワードの複雑さ", m_data.Security.PassComplexity);
                //ユーザ履歴
                SettingInsertData(tbSetting, "ユーザ履歴", m_data.Security.UserHistory);
                //電子署名
                SettingInsertData(tbSetting, "電子署名の表示", m_data.Security.IsUserIDView);
                //電子署名
                SettingInsertData(tbSetting, "レベル高名称", m_data.Security.HighLevel);
                //電子署名
                SettingInsertData(tbSetting, "レベル高有無", m_data.Security.IsHighLevel);
                //電子署名
                SettingInsertData(tbSetting, "レベル中名称", m_data.Security.MiddleLevel);
                //電子署名
                SettingInsertData(tbSetting, "レベル中有無", m_data.Security.IsMiddleLevel);
                //電子署名
                SettingInsertData(tbSetting, "レベル低名称", m_data.Security.LowLevel);
                //電子署名
                SettingInsertData(tbSetting, "レベル低有無", m_data.Security.IsLowLevel);
                //電子署名
                SettingInsertData(tbSetting, "作成者名称", m_data.Security.Author);
                //電子署名
                SettingInsertData(tbSetting, "作成者有無", m_data.Security.IsAuthor);

                //収録データ収集リトライ回数
                SettingInsertData(tbSetting, "収録データ収集リトライ回数", m_data.PC.DataReadRetry);
                //自動バックアップフォルダ
                SettingInsertData(tbSetting, "自動バックアップフォルダ", m_data.PC.BackUpPath);
                //自動バックアップ暗号化ファイル出力
                SettingInsertData(tbSetting, "自動バックアップ暗号化ファイル出力", m_data.PC.IsBackUpEncryption);
                //バックアップ世代数
                SettingInsertData(tbSetting, "バックアップ世代数", m_data.PC.BackupGeneration);
                //FTP送信の可否
                SettingInsertData(tbSetting, "FTP送信の可否", m_data.PC.IsFTP);
                //FTPクライアントパス
                SettingInsertData(tbSetting, "FTPクライアントパス", m_data.PC.FTPPath);
                //FTPサーバー
                SettingInsertData(tbSetting, "FTPサーバー", m_data.PC.FTPServer);
                //FTPユーザID
                SettingInsertData(tbSetting, "FTPユーザID", m_data.PC.FTPUserId);
                //FTPパスワード
                SettingInsertData(tbSetting, "FTPパスワード", m_data.PC.FTPPassword);
                //FTPポート
                SettingInsertData(tbSetting, "FTPポート", m_data.PC.FTPPort);
                //FTPサーバーフォルダ
                SettingInsertData(tbSetting, "FTPサーバーフォルダ", m_data.PC.FTPServerFolder);
                //FTP履歴送信間隔
                SettingInsertData(tbSetting, "FTP履歴送信間隔", m_data.PC.FTPInterval);
                //FTP収録データ送信モード
                SettingInsertData(tbSetting, "FTP収録データ送信モード", m_data.PC.FTPLogDataMode);
                //HTML保存フォルダ
                SettingInsertData(tbSetting, "HTML保存フォルダ", m_data.PC.HTMLPath);
                //SMTP-AUTH LOGIN
                SettingInsertData(tbSetting, "SMTP-AUTH LOGIN", m_data.PC.IsSmtpAuthLogin);
                //SMTP-AUTH PLAIN
                SettingInsertData(tbSetting, "SMTP-AUTH PLAIN", m_data.PC.IsSmtpAuthPlain);
                //SMTP-AUTH CRAM-MD5
                SettingInsertData(tbSetting, "SMTP-AUTH CRAM-MD5", m_data.PC.IsSmtpAuthCramMd5);
                //SMTPWaitTime
                SettingInsertData(tbSetting, "SMTPWaitTime", m_data.PC.SmtpWaitTime);
                //SMTPTimeOut
                SettingInsertData(tbSetting, "SMTPTimeOut", m_data.PC.SmtpTimeOut);
                //SMTPSSLPermit
                SettingInsertData(tbSetting, "SMTPSSLPermit", m_data.PC.IsSSLPermit);
                //SMTPAllLine
                SettingInsertData(tbSetting, "SMTPAllLine", m_data.PC.IsAllLine);


                //設定データDBタイムアウト
                SettingInsertData(tbSetting, "設定データDBタイムアウト", m_data.PC.DBTimeOut.ndbSettingTimeOut);
                //収録データ読み込みDBタイムアウト
                SettingInsertData(tbSetting, "収録データ読み込みDBタイムアウト", m_data.PC.DBTimeOut.ndbLogReadTimeOut);
                //収録データ書き込みDBタイムアウト
                SettingInsertData(tbSetting, "収録データ書き込みDBタイムアウト", m_data.PC.DBTimeOut.ndbLogWriteTimeOut);
                //収録データ抽出DBタイムアウト
                SettingInsertData(tbSetting, "収録データ抽出DBタイムアウト", m_data.PC.DBTimeOut.ndbLogExtractionTimeOut);
                //履歴DBタイムアウト
                SettingInsertData(tbSetting, "履歴DBタイムアウト", m_data.PC.DBTimeOut.ndbSummaryTimeOut);
                //イベントDBタイムアウト
                SettingInsertData(tbSetting, "イベントDBタイムアウト", m_data.PC.DBTimeOut.ndbEventTimeOut);

                //インデックス再構成/再構築
                SettingInsertData(tbSetting, "インデックス再構成/再構築", m_data.PC.IsIndex);
                //FILLFACTOR
                SettingInsertData(tbSetting, "FILLFACTOR", (int)m_data.PC.FillFactor);

                //バックアップ方法
                SettingInsertData(tbSetting, "バックアップ方法", m_data.PC.IsFullBackUp);

                //受信器監視時間
                SettingInsertData(tbSetting, "受信器監視時間", m_data.PC.PolingTime);
                //TCPリトライ回数
                SettingInsertData(tbSetting, "TCPリトライ回数", m_data.PC.TcpRetry);
                //TCPタイムアウト時間
                SettingInsertData(tbSetting, "TCPタイムアウト時間", m_data.PC.TcpTimeOut);
                //HTMLファイルJavaScript
                SettingInsertData(tbSetting, "HTMLファイルJavaScript", m_data.PC.IsJavaScript);
                //Monitor_DataID表示
                SettingInsertData(tbSetting, "Monitor_DataID表示", m_data.PC.IsMonitorCSVID);
                //ブロードキャスト
                SettingInsertData(tbSetting, "ブロードキャスト", m_data.PC.IsBloadCast);
                //使用するブロードキャストアドレス
                SettingInsertData(tbSetting, "使用するブロードキャストアドレス", m_data.PC.IsBloadCastDirected);
                //ブロードキャスト待ち時間
                SettingInsertData(tbSetting, "ブロードキャスト待ち時間", m_data.PC.BloadCastWaitTime);
                //IP自動設定変更時待ち時間
                SettingInsertData(tbSetting, "IP自動設定変更時待ち時間", m_data.PC.IPWait);
                //収録データ収集トリガ数
                SettingInsertData(tbSetting, "収録データ収集トリガ数", m_data.PC.LogTriggerNum);
                //モニタリングキャンセル
                SettingInsertData(tbSetting, "モニタリングキャンセル", m_data.PC.IsMonitorCancel);
                // Each name string is the only identifying field its row receives besides the
                // value. Names here and in UpdateSettingData are written out separately, so the
                // same spelling in both lists is what ties an inserted row to its later updates.
                SettingInsertData(tbSetting, "モニタリングキャンセルウェイト", m_data.PC.MonitorWait);

                //グラフィック機能
                SettingInsertData(tbSetting, "グラフィック機能", m_data.PC.IsGraphic);
                // The overload is chosen at compile time from the declared type of
                // GraphicMonitorInterval. That choice fixes which typed value column holds this
                // setting.
                SettingInsertData(tbSetting, "グラフィックモニタ表示更新周期", m_data.PC.GraphicMonitorInterval);

                //日報/月報
                SettingInsertData(tbSetting, "日報/月報", m_data.PC.IsAutoReport);
                // PDFPath goes through the string overload like the other path entries, such as
                // CsvAutoPath and BackUpPath, so it is stored as text.
                SettingInsertData(tbSetting, "PDF出力パス", m_data.PC.PDFPath);
                // The two report output times go through the DateTime overload, so each row holds
                // a full DateTime value, date part included, even where only the time of day may
                // be used.
                SettingInsertData(tbSetting, "日報自動出力時間", m_data.PC.dtAutoDayReport);
                SettingInsertData(tbSetting, "月報自動出力時間", m_data.PC.dtAutoMonthReport);
                // The int casts make the compiler pick the int overload. ReportBaseHour and
                // ReportBaseDay therefore land in 設定値int whatever their own declared type is, the
                // same way FILLFACTOR does above.
                SettingInsertData(tbSetting, "起算時刻", (int)m_data.PC.ReportBaseHour);
                SettingInsertData(tbSetting, "起算日", (int)m_data.PC.ReportBaseDay);

                // There are three separate rows, one per report format, each holding its own flag
                // rather than one value naming the chosen format.
                SettingInsertData(tbSetting, "日報月報フォーマット1", m_data.PC.IsFomat1);
                SettingInsertData(tbSetting, "日報月報フォーマット2", m_data.PC.IsFomat2);
                SettingInsertData(tbSetting, "日報月報フォーマット3", m_data.PC.IsFomat3);

                // ToString routes the offsets through the string overload, so they are stored as
                // text in 設定値string and must be parsed back by whatever reads them.
                SettingInsertData(tbSetting, "グラフXオフセット", m_data.PC.GraphOffsetX.ToString());
                SettingInsertData(tbSetting, "グラフYオフセット", m_data.PC.GraphOffsetY.ToString());

                // The detail and total report offsets use the same layout as the graph offsets:
                // one text row per axis, X first and then Y.
                SettingInsertData(tbSetting, "レポート(詳細)Xオフセット", m_data.PC.DetailOffsetX.ToString());
                SettingInsertData(tbSetting, "レポート(詳細)Yオフセット", m_data.PC.DetailOffsetY.ToString());

                SettingInsertData(tbSetting, "レポート(集計)Xオフセット", m_data.PC.TotalOffsetX.ToString());
                SettingInsertData(tbSetting, "レポート(集計)Yオフセット", m_data.PC.TotalOffsetY.ToString());

                // データアップデート
                taSetting.Update(tbSetting);
            }
            catch (Exception exp)
            {
                // デバッグログ出力
                m_debug.DebugLog(System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
            }
            finally
            {
                // コネクションオープン状態なら閉じる
                if (taSetting.Connection.State == System.Data.ConnectionState.Open)
                {
                    // This runs on both the success and the failure path. For a pooled
                    // SqlConnection, Close returns the physical connection to the pool rather than
                    // leaving it held by this adapter.
                    taSetting.Connection.Close();
                }
            }
        }

        //---------------------------------------------------
        // 機　能 ： 設定データ登録
        // 引　数 ： tbSetting      ：   処理対象TableAdapter
        //           name           :   項目名
        //           data           :   設定値
        // 戻り値 ： 無し
        //---------------------------------------------------
        private void SettingInsertData(ds.dsLogData.設定データDataTable tbsetting, string name, string data)
        {
            // Builds one row holding the name and a string value and appends it to the table in
            // the Added state. That state is what makes the later Update in InsertSettingData
            // issue an insert for it. Only 項目名称 and 設定値string are assigned on this row.
            ds.dsLogData.設定データRow rowSetting = null;

            //構造体定義
            rowSetting = tbsetting.New設定データRow();

            // New設定データRow only creates a row with the table's schema. It does not join the table
            // until Add設定データRow runs below, so a row abandoned between the two calls is never
            // saved.
            rowSetting.項目名称 = name;
            rowSetting.設定値string = data;

            //行データ登録
            tbsetting.Add設定データRow(rowSetting);
        }

        //---------------------------------------------------
        // 機　能 ： 設定データ登録
        // 引　数 ： tbSetting      ：   処理対象TableAdapter
        //           name           :   項目名
        //           data           :   設定値
        // 戻り値 ： 無し
        //---------------------------------------------------
        private void SettingInsertData(ds.dsLogData.設定データDataTable tbsetting, string name, int data)
        {
            // Same steps as the string overload, with the value in 設定値int. The explicit casts in
            // InsertSettingData send FILLFACTOR, 起算時刻 and 起算日 here.
            ds.dsLogData.設定データRow rowSetting = null;

            //構造体定義
            rowSetting = tbsetting.New設定データRow();

            rowSetting.項目名称 = name;
            rowSetting.設定値int = data;

            //行データ登録
            tbsetting.Add設定データRow(rowSetting);
        }

        //---------------------------------------------------
        // 機　能 ： 設定データ登録
        // 引　数 ： tbSetting      ：   処理対象TableAdapter
        //           name           :   項目名
        //           data           :   設定値
        // 戻り値 ： 無し
        //---------------------------------------------------
        private void SettingInsertData(ds.dsLogData.設定データDataTable tbsetting, string name, bool data)
        {
            // Same steps again, with the value in 設定値bool. Any argument whose declared type is
            // bool arrives here, including the three report-format flags.
            ds.dsLogData.設定データRow rowSetting = null;

            //構造体定義
            rowSetting = tbsetting.New設定データRow();

            rowSetting.項目名称 = name;
            rowSetting.設定値bool = data;

            //行データ登録
            tbsetting.Add設定データRow(rowSetting);
        }

        //---------------------------------------------------
        // 機　能 ： 設定データ登録
        // 引　数 ： tbSetting      ：   処理対象TableAdapter
        //           name           :   項目名
        //           data           :   設定値
        // 戻り値 ： 無し
        //---------------------------------------------------
        private void SettingInsertData(ds.dsLogData.設定データDataTable tbsetting, string name, DateTime data)
        {
            // Same steps, with the value in 設定値DateTime. The row keeps the complete DateTime
            // passed in; no part is dropped here.
            ds.dsLogData.設定データRow rowSetting = null;

            //構造体定義
            rowSetting = tbsetting.New設定データRow();

            rowSetting.項目名称 = name;
            rowSetting.設定値DateTime = data;

            //行データ登録
            tbsetting.Add設定データRow(rowSetting);
        }

        //-----------------------------------------------------------------------------
        // 機　能： 設定データ更新
        // 引　数： pc : PC設定
        // 戻り値： なし
        //-----------------------------------------------------------------------------
        //2013/01/16 データベース共通化対応 ガジェット化前対応
        //2013/03/08 データベースを変数化（バージョンアップ対応）
        //2013/05/01 新規項目追加
        //2013/08/02 協議結果といかあらMDMを統合したものを使用
        //2013/08/28 TCPリトライ回数追加
        //2013/08/29 TCPタイムアウト時間追加
        //2013/10/04 SMTPの認証方法追加
        //-----------------------------------------------------------------------------
        public void UpdateSettingData(PCData pc)
        {
            //構造体定義
            ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            // Loads the current rows, changes the PC entries named below to the values in pc, and
            // writes the changes back with one Update. Only pc is read here. The security entries
            // are written by UpdateSecurityData and UpdatePasswardLimitData, and errors are logged
            // without telling the caller.
            ds.dsLogData.設定データDataTable tbSetting = new ds.dsLogData.設定データDataTable();

            // If GetData throws, control jumps to the catch before any value is applied, so
            // nothing in the table is changed.
            try
            {
                SqlConnection cnn = new SqlConnection();
                // The timeout used here comes from the m_dbtimeout field, not from pc.DBTimeOut.
                // The timeout values being saved further down therefore do not affect this
                // connection.
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                // ChangeTimeout is given the same value as the connection string, and it is called
                // before GetData and Update run.
                taSetting.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);
                taSetting.Connection = cnn;

                // データ取得
                tbSetting = taSetting.GetData();

                //警報フラッシング
                SettingUpdateData(tbSetting, "警報フラッシング", pc.IsWarningFlush);
                //警報サウンド
                SettingUpdateData(tbSetting, "警報サウンド", pc.IsWarningSound);
                //警報メール
                SettingUpdateData(tbSetting, "警報メール", pc.IsWarningMail);
                //収録データ欠損警報数
                SettingUpdateData(tbSetting, "収録データ欠損警報数", pc.DataLoss);
                //受信器通信エラーメール
                SettingUpdateData(tbSetting, "受信器通信エラーメール", pc.RecieverErrMail);
                //収録データ収集周期
                SettingUpdateData(tbSetting, "収録データ収集周期", pc.LogCycle);
                //収録データ収集日付
                SettingUpdateData(tbSetting, "収録データ収集日付", pc.LogDay);
                //収録データ収集時間
                SettingUpdateData(tbSetting, "収録データ収集時間", pc.LogTime);
                //時計同期設定
                SettingUpdateData(tbSetting, "時計同期設定", pc.ClockSync);
                //SMTP認証有無
                SettingUpdateData(tbSetting, "SMTP認証有無", pc.IsSmtpPop);
                //SMTPサーバー名
                SettingUpdateData(tbSetting, "SMTPサーバー名", pc.SmtpServer);
                //SMTPポート番号
                SettingUpdateData(tbSetting, "SMTPポート番号", pc.SmtpPort);
                //SMTP送信時認証
                SettingUpdateData(tbSetting, "SMTP送信時認証", pc.IsSmtpAuth);
                //SMTP認証ユーザID
                SettingUpdateData(tbSetting, "SMTP認証ユーザID", pc.SmtpUserID);
                //SMTP認証パスワード
                SettingUpdateData(tbSetting, "SMTP認証パスワード", pc.SmtpPassword);
                //POP beore SMTP有無
                SettingUpdateData(tbSetting, "POP beore SMTP有無", pc.IsPopbeforeSmtp);
                //POPサーバー名
                SettingUpdateData(tbSetting, "POPサーバー名", pc.PopServer);
                //POPユーザID
                SettingUpdateData(tbSetting, "POPユーザID", pc.PopUserID);
                //POPパスワード                
                SettingUpdateData(tbSetting, "POPパスワード", pc.PopPassword);
                //POPポート番号
                SettingUpdateData(tbSetting, "POPポート番号", pc.PopPort);
                //SSL/TSL
                SettingUpdateData(tbSetting, "SSL/TSL", pc.SSLTSL);
                //送信電子メールアドレス
                SettingUpdateData(tbSetting, "送信電子メールアドレス", pc.FromAddress);
                //CSV自動保存の可否
                SettingUpdateData(tbSetting, "CSV自動保存の可否", pc.IsCSVAuto);
                //CSV自動保存パス
                SettingUpdateData(tbSetting, "CSV自動保存パス", pc.CsvAutoPath);
                //CSV自動保存時間
                SettingUpdateData(tbSetting, "CSV自動保存時間", pc.CSVAutoSaveTime);
                //CSV自動保存範囲時間
                SettingUpdateData(tbSetting, "CSV自動保存範囲時間", pc.dtCSVEnd);
                //収録データ自動収集時間
                SettingUpdateData(tbSetting, "収録データ自動収集時間", pc.dtLogAutoTime);
                //モニタリングデータメール送信
                SettingUpdateData(tbSetting, "モニタリングデータメール送信", pc.MonitorMail);
                //モニタリングデータメール送信周期
                SettingUpdateData(tbSetting, "モニタリングデータメール送信周期", pc.MonitorMailTime);
                //モニタリングデータメール送信時間
                SettingUpdateData(tbSetting, "モニタリングデータメール送信時間", pc.dtMonitorMailTime);
                //モニタリングデータメール送信期間有効無効
                SettingUpdateData(tbSetting, "モニタリングデータメール送信期間有効無効", pc.IsMonitorPeriod);
                //モニタリングデータメール送信開始時間
                SettingUpdateData(tbSetting, "モニタリングデータメール送信開始時間", pc.dtMonitorMailStartTime);
                //モニタリングデータメール送信終了時間
                SettingUpdateData(tbSetting, "モニタリングデータメール送信終了時間", pc.dtMonitorMailEndTime);
                //自動バックアップ
                SettingUpdateData(tbSetting, "自動バックアップ", pc.BackUp);
                //自動バックアップ送信日付
                SettingUpdateData(tbSetting, "自動バックアップ送信日付", pc.BackUpDay);
                //自動バックアップ送信時間
                SettingUpdateData(tbSetting, "自動バックアップ送信時間", pc.dtBackUpTime);

                //収録データ収集リトライ回数
                SettingUpdateData(tbSetting, "収録データ収集リトライ回数", pc.DataReadRetry);
                //自動バックアップフォルダ
                SettingUpdateData(tbSetting, "自動バックアップフォルダ", pc.BackUpPath);
                //自動バックアップ暗号化ファイル出力
                SettingUpdateData(tbSetting, "自動バックアップ暗号化ファイル出力", pc.IsBackUpEncryption);
                //バックアップ世代数
                SettingUpdateData(tbSetting, "バックアップ世代数", pc.BackupGeneration);
                //FTP送信の可否
                SettingUpdateData(tbSetting, "FTP送信の可否", pc.IsFTP);
                //FTPクライアントパス
                SettingUpdateData(tbSetting, "FTPクライアントパス", pc.FTPPath);
                //FTPサーバー
                SettingUpdateData(tbSetting, "FTPサーバー", pc.FTPServer);
                //FTPユーザID
                SettingUpdateData(tbSetting, "FTPユーザID", pc.FTPUserId);
                //FTPパスワード
                SettingUpdateData(tbSetting, "FTPパスワード", pc.FTPPassword);
                //FTPポート
                SettingUpdateData(tbSetting, "FTPポート", pc.FTPPort);
                //FTPサーバーフォルダ
                SettingUpdateData(tbSetting, "FTPサーバーフォルダ", pc.FTPServerFolder);
                //FTP履歴送信間隔
                SettingUpdateData(tbSetting, "FTP履歴送信間隔", pc.FTPInterval);
                //FTP収録データ送信モード
                SettingUpdateData(tbSetting, "FTP収録データ送信モード", pc.FTPLogDataMode);
                //HTML送信可否
                SettingUpdateData(tbSetting, "HTMLファイル送信の可否", pc.IsHTML);
                //HTMLファイル名
                SettingUpdateData(tbSetting, "HTMLファイル名", pc.HTMLFileName);
                //HTML保存フォルダ
                SettingUpdateData(tbSetting, "HTML保存フォルダ", pc.HTMLPath);
                // 2013/02/28 ガジェット化
                //SMTP-AUTH LOGIN
                SettingUpdateData(tbSetting, "SMTP-AUTH LOGIN", pc.IsSmtpAuthLogin);
                //SMTP-AUTH PLAIN
                SettingUpdateData(tbSetting, "SMTP-AUTH PLAIN", pc.IsSmtpAuthPlain);
                //SMTP-AUTH CRAM-MD5
                SettingUpdateData(tbSetting, "SMTP-AUTH CRAM-MD5", pc.IsSmtpAuthCramMd5);
                //SMTPWaitTime
                SettingUpdateData(tbSetting, "SMTPWaitTime", pc.SmtpWaitTime);
                //SMTPTimeOut
                SettingUpdateData(tbSetting, "SMTPTimeOut", pc.SmtpTimeOut);
                //SMTPSSLPermit
                SettingUpdateData(tbSetting, "SMTPSSLPermit", pc.IsSSLPermit);
                //SMTPAllLine
                SettingUpdateData(tbSetting, "SMTPAllLine", pc.IsAllLine);
                //AutoSSLTLS
                SettingUpdateData(tbSetting, "AutoSSLTLS", pc.IsAutoSSLTLS);
                //SSL2
                SettingUpdateData(tbSetting, "SSL2", pc.IsSSL2);
                //SSL3
                SettingUpdateData(tbSetting, "SSL3", pc.IsSSL3);
                //TLS1_0
                SettingUpdateData(tbSetting, "TLS1_0", pc.IsTLS1_0);
                //TLS1_1
                SettingUpdateData(tbSetting, "TLS1_1", pc.IsTLS1_1);
                //TLS1_2
                SettingUpdateData(tbSetting, "TLS1_2", pc.IsTLS1_2);
                //設定データDBタイムアウト
                SettingUpdateData(tbSetting, "設定データDBタイムアウト", pc.DBTimeOut.ndbSettingTimeOut);
                //収録データ読み込みDBタイムアウト
                SettingUpdateData(tbSetting, "収録データ読み込みDBタイムアウト", pc.DBTimeOut.ndbLogReadTimeOut);
                //収録データ書き込みDBタイムアウト
                SettingUpdateData(tbSetting, "収録データ書き込みDBタイムアウト", pc.DBTimeOut.ndbLogWriteTimeOut);
                //収録データ抽出DBタイムアウト
                SettingUpdateData(tbSetting, "収録データ抽出DBタイムアウト", pc.DBTimeOut.ndbLogExtractionTimeOut);
                //履歴DBタイムアウト
                SettingUpdateData(tbSetting, "履歴DBタイムアウト", pc.DBTimeOut.ndbSummaryTimeOut);
                //イベントDBタイムアウト
                SettingUpdateData(tbSetting, "イベントDBタイムアウト", pc.DBTimeOut.ndbEventTimeOut);

                //インデックス再構成/再構築
                SettingUpdateData(tbSetting, "インデックス再構成/再構築", pc.IsIndex);
                //FILLFACTOR
                SettingUpdateData(tbSetting, "FILLFACTOR", (int)pc.FillFactor);

                //バックアップ方法
                SettingUpdateData(tbSetting, "バックアップ方法", pc.IsFullBackUp);

                //受信器監視時間
                SettingUpdateData(tbSetting, "受信器監視時間", pc.PolingTime);
                //TCPリトライ回数
                SettingUpdateData(tbSetting, "TCPリトライ回数", pc.TcpRetry);
                //TCPタイムアウト時間
                SettingUpdateData(tbSetting, "TCPタイムアウト時間", pc.TcpTimeOut);
                //HTMLファイルJavaScript
                SettingUpdateData(tbSetting, "HTMLファイルJavaScript", pc.IsJavaScript);
                //Monitor_DataID表示
                SettingUpdateData(tbSetting, "Monitor_DataID表示", pc.IsMonitorCSVID);
                //ブロードキャスト
                SettingUpdateData(tbSetting, "ブロードキャスト", pc.IsBloadCast);
                //使用するブロードキャストアドレス
                SettingUpdateData(tbSetting, "使用するブロードキャストアドレス", pc.IsBloadCastDirected);
                //ブロードキャスト待ち時間
                SettingUpdateData(tbSetting, "ブロードキャスト待ち時間", pc.BloadCastWaitTime);
                //IP自動設定変更時待ち時間
                SettingUpdateData(tbSetting, "IP自動設定変更時待ち時間", pc.IPWait);
                //収録データ収集トリガ数
                SettingUpdateData(tbSetting, "収録データ収集トリガ数", pc.LogTriggerNum);
                //モニタリングキャンセル
                SettingUpdateData(tbSetting, "モニタリングキャンセル", pc.IsMonitorCancel);
                // The entries from here to the end match the closing block of InsertSettingData
                // name for name and cast for cast, so an entry added to one list has its
                // counterpart position in the other.
                SettingUpdateData(tbSetting, "モニタリングキャンセルウェイト", pc.MonitorWait);

                //グラフィック機能
                SettingUpdateData(tbSetting, "グラフィック機能", pc.IsGraphic);
                // As in the insert path, the declared type of GraphicMonitorInterval decides which
                // SettingUpdateData overload receives it.
                SettingUpdateData(tbSetting, "グラフィックモニタ表示更新周期", pc.GraphicMonitorInterval);

                //日報/月報
                SettingUpdateData(tbSetting, "日報/月報", pc.IsAutoReport);
                // The path entry is passed as a string, the same type the insert path used for
                // this name.
                SettingUpdateData(tbSetting, "PDF出力パス", pc.PDFPath);
                SettingUpdateData(tbSetting, "日報自動出力時間", pc.dtAutoDayReport);
                SettingUpdateData(tbSetting, "月報自動出力時間", pc.dtAutoMonthReport);
                // The casts pass int values for these two entries, as the insert path did when it
                // put them in 設定値int.
                SettingUpdateData(tbSetting, "起算時刻", (int)pc.ReportBaseHour);
                SettingUpdateData(tbSetting, "起算日", (int)pc.ReportBaseDay);

                // The three format flags are updated independently; nothing here stops more than
                // one of them from being true at once.
                SettingUpdateData(tbSetting, "日報月報フォーマット1", pc.IsFomat1);
                SettingUpdateData(tbSetting, "日報月報フォーマット2", pc.IsFomat2);
                SettingUpdateData(tbSetting, "日報月報フォーマット3", pc.IsFomat3);


                // Offsets are passed as text, matching the string column they were inserted into.
                // The same ToString calls keep both paths producing the same text for a given
                // offset.
                SettingUpdateData(tbSetting, "グラフXオフセット", pc.GraphOffsetX.ToString());
                SettingUpdateData(tbSetting, "グラフYオフセット", pc.GraphOffsetY.ToString());

                SettingUpdateData(tbSetting, "レポート(詳細)Xオフセット", pc.DetailOffsetX.ToString());
                SettingUpdateData(tbSetting, "レポート(詳細)Yオフセット", pc.DetailOffsetY.ToString());

                SettingUpdateData(tbSetting, "レポート(集計)Xオフセット", pc.TotalOffsetX.ToString());
                SettingUpdateData(tbSetting, "レポート(集計)Yオフセット", pc.TotalOffsetY.ToString());

                // データアップデート
                taSetting.Update(tbSetting);
            }
            catch (Exception exp)
            {
                // デバッグログ出力
                m_debug.DebugLog(System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
            }
            finally
            {
                // コネクションオープン状態なら閉じる
                if (taSetting.Connection.State == System.Data.ConnectionState.Open)
                {
                    // UpdateSettingData returns nothing, so the log entry written by the catch
                    // above is the only record of a failed save.
                    taSetting.Connection.Close();
                }
            }
        }

        //-----------------------------------------------------------------------------
        // 機　能： セキュリティ設定データ更新
        // 引　数： security : セキュリティ設定
        // 戻り値： True = 成功  False = 失敗
        //-----------------------------------------------------------------------------
        //2013/02/28 ガジェット化対応
        //-----------------------------------------------------------------------------
        public bool UpdateSecurityData(Security security)
        {
            //構造体定義
            ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            // Reads the settings table, applies every security value except password length and
            // complexity, and writes the changes back. Length and complexity are left to
            // UpdatePasswardLimitData. Any exception from reading, applying or writing is logged
            // and turned into false.
            ds.dsLogData.設定データDataTable tbSetting = new ds.dsLogData.設定データDataTable();
            // The connection object is created before the try, but its connection string is set
            // inside it, so a failure while building that string is still reported as false.
            SqlConnection cnn = new SqlConnection();

            try
            {
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                // The command timeout and the connection string receive the same setting timeout
                // from m_dbtimeout.
                taSetting.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);
                taSetting.Connection = cnn;

                // データ取得
                tbSetting = taSetting.GetData();

                //パスワード有効期間
                SettingUpdateData(tbSetting, "パスワード有効期間", security.PassPeriod);
                //パスワード履歴
                SettingUpdateData(tbSetting, "パスワード履歴", security.PassHistory);
                //操作タイムアウト
                SettingUpdateData(tbSetting, "操作タイムアウト", security.TimeOut);
                //ユーザロック回数
                SettingUpdateData(tbSetting, "ユーザロック回数", security.UserLockNum);
                //ユーザロック期間
                SettingUpdateData(tbSetting, "ユーザロック期間", security.UserLockPeriod);
                //ユーザ履歴
                SettingUpdateData(tbSetting, "ユーザ履歴", security.UserHistory);
                //電子署名
                SettingUpdateData(tbSetting, "電子署名の表示", security.IsUserIDView);
                //電子署名
                SettingUpdateData(tbSetting, "レベル高名称", security.HighLevel);
                //電子署名
                SettingUpdateData(tbSetting, "レベル高有無", security.IsHighLevel);
                //電子署名
                SettingUpdateData(tbSetting, "レベル中名称", security.MiddleLevel);
                //電子署名
                SettingUpdateData(tbSetting, "レベル中有無", security.IsMiddleLevel);
                //電子署名
                SettingUpdateData(tbSetting, "レベル低名称", security.LowLevel);
                //電子署名
                SettingUpdateData(tbSetting, "レベル低有無", security.IsLowLevel);
                //電子署名
                SettingUpdateData(tbSetting, "作成者名称", security.Author);
                //電子署名
                SettingUpdateData(tbSetting, "作成者有無", security.IsAuthor);

                // データアップデート
                taSetting.Update(tbSetting);
            }
            catch (Exception exp)
            {
                // デバッグログ出力
                m_debug.DebugLog(System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
                // false covers every failure inside the try. That includes a failed GetData, in
                // which case no security value was applied.
                return false;
            }

            // true means GetData and Update both returned without throwing. The row count that
            // Update returns is not checked, so true does not show that any row actually changed.
            return true;
        }

        //------------------------------------------------------------------------
        // 機　能： データベースバージョン更新
        // 引　数： version : データベースバージョン
        // 戻り値： 更新結果
        // 備　考： 2013/05/01 新規作成
        //------------------------------------------------------------------------
        public bool UpdateDBVersion(int version)
        {
            //構造体定義
            ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            // Stores a single entry, データベースバージョン, using the same read, change and write pattern,
            // and reports the outcome as a bool.
            ds.dsLogData.設定データDataTable tbSetting = new ds.dsLogData.設定データDataTable();
            // The connection string is assigned before the try, so an exception from
            // ConnectionSQLServer propagates to the caller instead of producing false.
            SqlConnection cnn = new SqlConnection();

            // 接続文字列設定
            cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

            try
            {
                // No ChangeTimeout call appears here, so GetData and Update run under the
                // adapter's own command timeout.
                taSetting.Connection = cnn;

                // データ取得
                tbSetting = taSetting.GetData();

                // データ更新
                SettingUpdateData(tbSetting, "データベースバージョン", version);

                // データアップデート
                taSetting.Update(tbSetting);
            }
            catch (Exception exp)
            {
                // デバッグログ出力
                m_debug.DebugLog(System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
                // Reached for any failure in GetData, SettingUpdateData or Update; the failure is
                // logged first.
                return false;
            }

            // Reached only when Update returned without throwing.
            return true;
        }

        //-----------------------------------------------------------------------------
        // 機　能： 収録データ自動収集時間更新
        // 引　数： dtLogAutoTime : 収録データ自動収集時間
        // 戻り値： True = 成功  False = 失敗
        //-----------------------------------------------------------------------------
        //2013/01/14 データベース共通化対応 変更
        //-----------------------------------------------------------------------------
        public bool UpdateAutoTime(System.DateTime dtLogAutoTime)
        {
            //構造体定義
            ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            // Writes only the 収録データ自動収集時間 entry. Reading and writing each run in a loop of five
            // passes, with a 500 ms pause after each SqlException. Both the connection string and
            // the command timeout use the setting timeout from m_dbtimeout.
            ds.dsLogData.設定データDataTable tbSetting = new ds.dsLogData.設定データDataTable();

            // Exceptions that are not SqlException, thrown anywhere below, skip the retry loops
            // and come straight to the outer catch.
            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                taSetting.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);
                taSetting.Connection = cnn;

                // データ取得
                for (int _loop = 0; _loop < 5; _loop++)
                {
                    // A SqlException from GetData is printed and swallowed here. tbSetting then
                    // keeps what the last successful GetData returned, or the empty table created
                    // at the top if no pass succeeded.
                    try
                    {
                        tbSetting = taSetting.GetData();
                    }
                    catch (SqlException exp)
                    {
                        // The 500 ms pause gives a blocking or deadlocked transaction time to
                        // finish before the next pass.
                        System.Threading.Thread.Sleep(500);
                        // Prints the SQL Server error number and message, for example "[1205] ..."
                        // for a deadlock victim. This output goes only to the console, not to
                        // m_debug.
                        Console.WriteLine("[{0}] {1}", exp.Number, exp.Message);
                    }
                }

                //収録データ自動収集時間
                SettingUpdateData(tbSetting, "収録データ自動収集時間", dtLogAutoTime);

                // A SqlException here, for example a deadlock victim or a timeout, is caught
                // inside the loop and retried; the fifth failure is thrown on. Other exception types
                // skip the retry. Both go to the outer catch, which logs them and returns false.
                for (int _loop = 0; _loop < 5; _loop++)
                {
                    try
                    {
                        // データアップデート
                        taSetting.Update(tbSetting);
                        // break ends the loop on the first successful Update, so a run without
                        // errors writes once.
                        break;
                    }
                    catch (SqlException exp)
                    {
                        // 実行エラー時はリトライ
                        // デッドロック時も、ここでリトライで回避！
                        System.Threading.Thread.Sleep(500);
                        // The pause comes before the last-attempt check, so the fifth failure also
                        // waits 500 ms before being rethrown. Five failures therefore cost about
                        // 2.5 s of sleeping in total.
                        Console.WriteLine("[{0}] {1}", exp.Number, exp.Message);
                        // _loop runs from 0 to 4, so 4 marks the fifth attempt. A bare throw keeps
                        // the original SqlException and its stack trace for the outer catch to
                        // log.
                        if (_loop == 4) throw;
                    }
                }
            }
            catch (Exception exp)
            {
                // デバッグログ出力
                m_debug.DebugLog(System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
                // A SqlException ends up here only when all five Update attempts failed; the read
                // loop catches every SqlException itself.
                return false;
            }

            // true only after one Update call has returned without throwing.
            return true;
        }

        /// <summary>
        /// 2018/08/29 No.21
        /// FTP抽出日時(操作履歴)更新
        /// </summary>
        /// <param name="dtFtpOpExtractTime">操作履歴抽出日時</param>
        /// <returns>True = 成功  False = 失敗</returns>
        public bool UpdateFtpOpExtractTime(System.DateTime dtFtpOpExtractTime)
        {
            //構造体定義
            ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            // Follows the same sequence as UpdateAutoTime (reading loop, one entry changed,
            // writing loop with rethrow on the fifth failure) but updates the FTP送信抽出日時_操作履歴
            // entry.
            ds.dsLogData.設定データDataTable tbSetting = new ds.dsLogData.設定データDataTable();

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                // The command timeout and the connection string both take the setting timeout from
                // m_dbtimeout, as in UpdateAutoTime.
                taSetting.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);
                taSetting.Connection = cnn;

                // データ取得                
                for (int _loop = 0; _loop < 5; _loop++)
                {
                    // As in UpdateAutoTime, a SqlException from GetData is printed and swallowed,
                    // and the loop carries on with its next pass.
                    try
                    {
                        tbSetting = taSetting.GetData();
                    }
                    catch (SqlException exp)
                    {
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", exp.Number, exp.Message);
                    }
                }

                //FTP送信抽出日時_操作履歴
                SettingUpdateData(tbSetting, "FTP送信抽出日時_操作履歴", dtFtpOpExtractTime);

                // Up to five Update attempts, each failed one followed by a 500 ms pause. At most
                // about 2.5 s is spent sleeping before the last failure is rethrown.
                for (int _loop = 0; _loop < 5; _loop++)
                {
                    try
                    {
                        // データアップデート
                        taSetting.Update(tbSetting);
                        // The first successful write leaves the loop.
                        break;
                    }
                    catch (SqlException exp)
                    {
                        // 実行エラー時はリトライ
                        // デッドロック時も、ここでリトライで回避！
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", exp.Number, exp.Message);
                        // The fifth failed Update is rethrown to the outer catch, which logs it
                        // and returns false.
                        if (_loop == 4) throw;
                    }
                }
            }
            catch (Exception exp)
            {
                // デバッグログ出力
                m_debug.DebugLog(System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
                return false;
            }

            // true once an Update has returned without throwing.
            return true;
        }

        /// <summary>
        /// 2018/08/29 No.21
        /// FTP抽出日時(警報履歴)更新
        /// </summary>
        /// <param name="dtFtpAlarmExtractTime">警報履歴抽出日時</param>
        /// <returns>True = 成功  False = 失敗</returns>
        public bool UpdateFtpAlarmExtractTime(System.DateTime dtFtpAlarmExtractTime)
        {
            //構造体定義
            ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            // Identical to UpdateFtpOpExtractTime except for the entry it writes, FTP送信抽出日時_警報履歴.
            // The two extraction timestamps live in separate rows, so either can be moved without
            // changing the other.
            ds.dsLogData.設定データDataTable tbSetting = new ds.dsLogData.設定データDataTable();

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                // The same setting timeout from m_dbtimeout covers both the connection string and
                // the adapter's commands.
                taSetting.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);
                taSetting.Connection = cnn;

                // データ取得                
                for (int _loop = 0; _loop < 5; _loop++)
                {
                    // A SqlException from GetData is printed and swallowed here, and the next pass
                    // reads again.
                    try
                    {
                        tbSetting = taSetting.GetData();
                    }
                    catch (SqlException exp)
                    {
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", exp.Number, exp.Message);
                    }
                }

                //FTP送信抽出日時_警報履歴
                SettingUpdateData(tbSetting, "FTP送信抽出日時_警報履歴", dtFtpAlarmExtractTime);

                // The same five-attempt write loop as the other timestamp methods, with a 500 ms
                // pause after each SqlException.
                for (int _loop = 0; _loop < 5; _loop++)
                {
                    try
                    {
                        // データアップデート
                        taSetting.Update(tbSetting);
                        // The first successful write leaves the loop.
                        break;
                    }
                    catch (SqlException exp)
                    {
                        // 実行エラー時はリトライ
                        // デッドロック時も、ここでリトライで回避！
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", exp.Number, exp.Message);
                        // The fifth failure is rethrown with its original stack trace and ends up
                        // in the outer catch below.
                        if (_loop == 4) throw;
                    }
                }
            }
            catch (Exception exp)
            {
                // デバッグログ出力
                m_debug.DebugLog(System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
                // Reached for the rethrown SqlException and for any other exception type.
                return false;
            }

            return true;
        }

        //-----------------------------------------------------------------------------
        // 機　能： パスワード制限設定データ更新
        // 引　数： security : セキュリティ設定
        // 戻り値： True = 成功  False = 失敗
        //-----------------------------------------------------------------------------
        //2013/01/16 データベース共通化対応 ガジェット化前対応
        //2013/03/08 データベースを変数化（バージョンアップ対応前対応）
        //-----------------------------------------------------------------------------
        public bool UpdatePasswardLimitData(Security security)
        {
            //構造体定義
            ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            // Writes only the password length and complexity entries, the two security values that
            // UpdateSecurityData leaves alone. No ChangeTimeout call is made here, and
            // ConnectionSQLServer is called with no timeout argument.
            ds.dsLogData.設定データDataTable tbSetting = new ds.dsLogData.設定データDataTable();
            SqlConnection cnn = new SqlConnection();
            // Assigned before the try, so an exception from ConnectionSQLServer here escapes to
            // the caller rather than returning false.
            cnn.ConnectionString = ConnectionSQLServer();

            try
            {
                // The adapter uses the connection prepared above for both GetData and Update.
                taSetting.Connection = cnn;

                // データ取得
                tbSetting = taSetting.GetData();

                //パスワードの長さ
                SettingUpdateData(tbSetting, "パスワードの長さ", security.PassNum);
                //パスワードの複雑さ
                SettingUpdateData(tbSetting, "パスワードの複雑さ", security.PassComplexity);

                // データアップデート
                taSetting.Update(tbSetting);
            }
            catch (Exception exp)
            {
                // デバッグログ出力
                m_debug.DebugLog(System.Reflection.MethodInfo.GetCurrentMethod().Name, exp);
                // Any failure in reading, applying or writing the two entries is logged and
                // reported as false.
                return false;
            }

            // true only when GetData and Update both completed without throwing.
            return true;
        }

    }
}

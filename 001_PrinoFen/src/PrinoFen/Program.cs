/*
 * Entry point that builds the menu form and runs a message loop that is not bound to any form,
 * ending the loop when the menu closes. CreateMenu picks the start mode from a database probe.
 * After the loop ends, a restart request from the menu launches a new instance of the same
 * executable.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// アプリケーションの開始
    /// </summary>
    static class Program
    {
        /// <summary>
        /// メインエントリポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            frmMenu menu = CreateMenu();
            // mono は Application.Run(Form) の主画面では Load で無効にした画面を Shown で有効に戻さない
            // (子コントロールがクリックを受けない) ため、表示してからメッセージループを回し、閉じたら終える
            menu.FormClosed += delegate { Application.ExitThread(); };
            menu.Show();
            Application.Run();

            // バックアップファイルから復元した後は、新しいプロセスで起動し直す
            if (menu.IsRestart)
            {
                // Process.Start returns without waiting, so this process ends while the new one
                // starts.
                Process.Start(Application.ExecutablePath);
            }
        }

        /// <summary>
        /// メニュー画面の作成（設定はメニュー画面の起動時にデータベースから読み込む）
        /// </summary>
        /// <returns>メニュー画面</returns>
        internal static frmMenu CreateMenu()
        {
            GlobalData data = new GlobalData();

            // データベースが既にあれば既存、無ければ新規(初期設定を作成)で起動する
            STARTMODE startmode = STARTMODE.Normal;
            using (LogDataDb db = new LogDataDb())
            {
                // The server version is copied and the database file is looked for only when the
                // instance check returns an empty string; otherwise the menu starts in Normal
                // mode. The db object is disposed before the menu is built.
                if (db.SqlServerInstanceCheck() == string.Empty)
                {
                    data.SQLserverVersion = db.Data.SQLserverVersion;
                    if (db.MDBExistCheck())
                    {
                        startmode = STARTMODE.Exist;
                    }
                }
            }

            return new frmMenu(data, startmode, string.Empty);
        }
    }
}

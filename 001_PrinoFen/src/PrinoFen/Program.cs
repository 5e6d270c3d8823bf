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

            // 設定はメニュー画面の起動時にデータベースから読み込む
            GlobalData data = new GlobalData();

            // データベースが既にあれば既存、無ければ新規(初期設定を作成)で起動する
            STARTMODE startmode = STARTMODE.Normal;
            using (LogDataDb db = new LogDataDb())
            {
                if (db.SqlServerInstanceCheck() == string.Empty)
                {
                    data.SQLserverVersion = db.Data.SQLserverVersion;
                    if (db.MDBExistCheck())
                    {
                        startmode = STARTMODE.Exist;
                    }
                }
            }

            frmMenu menu = new frmMenu(data, startmode, string.Empty);
            Application.Run(menu);

            // バックアップファイルから復元した後は、新しいプロセスで起動し直す
            if (menu.IsRestart)
            {
                Process.Start(Application.ExecutablePath);
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.Reflection;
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
            menu.Shown += (sender, e) => EnableMainWindow(menu);
            Application.Run(menu);

            // バックアップファイルから復元した後は、新しいプロセスで起動し直す
            if (menu.IsRestart)
            {
                Process.Start(Application.ExecutablePath);
            }
        }

        /// <summary>
        /// mono の Application.Run の画面（context を持つ画面）では Enabled=true がウィンドウへ伝わらず、
        /// Load で無効にしたメニュー画面が Shown の後もクリックを受けない。context を外して有効を伝え直す
        /// （context の無い .NET Framework では何もしない）
        /// </summary>
        /// <param name="menu">メニュー画面</param>
        private static void EnableMainWindow(Form menu)
        {
            FieldInfo context = typeof(Form).GetField("context", BindingFlags.NonPublic | BindingFlags.Instance);
            if (context == null || !menu.Enabled) return;
            object value = context.GetValue(menu);
            context.SetValue(menu, null);
            menu.Enabled = false;
            menu.Enabled = true;
            context.SetValue(menu, value);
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

/*
 * Checks the database size against a 10GB limit, warns the user through a message dialog, and
 * formats byte sizes for display; the menu form's component cleanup is also here. SQLFILEDBCheck
 * and SQLDBCheck each set the query timeout, read a size from m_dbthread.DBSizeThread (with
 * argument 1 or 2), and skip the limit checks when the server version string is one of the listed
 * releases. Otherwise each builds a fresh frmMessageDialog in the shared m_frm.SQLSizeDialog field
 * and shows it modally or modelessly. The size text comes from GetFormatSizeString, starting at
 * the "M" unit.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO.Compression;
using System.Diagnostics.Eventing.Reader;
using MdTranser;
using System.Drawing.Imaging;



namespace PrinoFen
{
    /// <summary>
    /// メニュー画面
    /// </summary>
    public partial class frmMenu : PrinoFen.ctl.BaseForm
    {
        #region DB
        //データベースの総容量が制限値(10GB)に空き容量が512MBになった場合
        public bool SQLFILEDBCheck(Form frm, bool isModal)
        {
            //処理中にダイアログ表示されると永久ループするので回避
            if (m_frm.SQLSizeDialog.Visible) return true;

            float tmpSize = 0;
            // The timeout is copied before the size query so that the query uses the PC-configured
            // value.
            m_dbthread.DBTimeOut = m_data.PC.DBTimeOut;
            tmpSize = m_dbthread.DBSizeThread(1);
            // S&P17811_デバ指摘120 データベースの総容量が10GB以上あるかどうか
            if (m_data.SQLserverVersion == "SQL Server 2012" ||
                m_data.SQLserverVersion == "SQL Server 2014" ||
                m_data.SQLserverVersion == "SQL Server 2016" ||
                m_data.SQLserverVersion == "SQL Server 2017" ||
                m_data.SQLserverVersion == "SQL Server 2019")
            {
                // IsSqlCheck is only set to true in this code and never reset here, so after one
                // match the checks below are skipped on later calls as well.
                m_data.PC.IsSqlCheck = true;
            }
            if (!m_data.PC.IsSqlCheck)
            {
                // 10230 is 10 below 10240 (10 × 1024, read as MB through index 2). This is the
                // only branch in either method that returns false.
                if (tmpSize >= 10230f)
                {
                    // Replaces the dialog held in the shared field. The Visible guard at the top
                    // dereferences this field, so it must already hold a dialog before the first
                    // call.
                    m_frm.SQLSizeDialog = new frmMessageDialog();
                    m_frm.SQLSizeDialog.Title = m_title;
                    m_frm.SQLSizeDialog.DBThread = m_dbthread;
                    m_frm.SQLSizeDialog.User = m_data.User;
                    m_frm.SQLSizeDialog.Class = "データ容量制限";
                    // With index 2 the value starts in MB. For example, 10235.5 is divided once by
                    // 1024 to 9.9956, and "#,##0.00" rounds it to "10.00GB".
                    m_frm.SQLSizeDialog.DetailMsg = "データベース容量：" + GetFormatSizeString(tmpSize, 1024, "#,##0.00", 2); //S&P8400対応
                    m_frm.SQLSizeDialog.ContentMsg = "電子記録データベース容量警告ダイアログ確認";
                    m_frm.SQLSizeDialog.Message = "電子記録データベースの総容量が制限値(10GB)に\r\n到達しました。\r\n電子記録が保存されません。";
                    // ShowDialog blocks until the user closes the dialog. Show returns at once,
                    // leaving the dialog owned by frm.
                    if (isModal)
                    {
                        m_frm.SQLSizeDialog.ShowDialog(frm);
                    }
                    else
                    {
                        m_frm.SQLSizeDialog.Show(frm);
                    }
                    return false;
                }//データベースの総容量が制限値(10GB)に近づいた場合
                else if (tmpSize >= 9830.4)
                {
                    // 9830.4 is 9.6 × 1024, which is 96% of the limit. The warning is shown, but
                    // the method still returns true.
                    m_frm.SQLSizeDialog = new frmMessageDialog();
                    m_frm.SQLSizeDialog.Title = m_title;
                    m_frm.SQLSizeDialog.DBThread = m_dbthread;
                    m_frm.SQLSizeDialog.User = m_data.User;
                    m_frm.SQLSizeDialog.Class = "データ容量制限";
                    // "#,##0.##" drops trailing zeros, so 9830.4 is shown as "9.6GB".
                    m_frm.SQLSizeDialog.DetailMsg = "データベース容量：" + GetFormatSizeString(tmpSize, 1024, "#,##0.##", 2);
                    m_frm.SQLSizeDialog.ContentMsg = "電子記録データベース容量警告ダイアログ確認";
                    m_frm.SQLSizeDialog.Message = "電子記録データベースの総容量が制限値(10GB)に\r\n近づきました。\r\n「電子記録・署名」にて電子記録の削除操作を行って\r\nデータベースに保存できる容量を増やすことをお勧めします。\r\n現在のデータ容量は「ヘルプ」で確認できます。\r\n";
                    if (isModal)
                    {
                        m_frm.SQLSizeDialog.ShowDialog(frm);
                    }
                    else
                    {
                        m_frm.SQLSizeDialog.Show(frm);
                    }
                }
            }
            return true;
        }

        //データベースの総容量が制限値(10GB)に到達、または近づいた場合
        public bool SQLDBCheck(Form frm, bool isModal)
        {
            //処理中にダイアログ表示されると永久ループするので回避
            if (m_frm.SQLSizeDialog.Visible) return true;

            m_dbthread.DBTimeOut = m_data.PC.DBTimeOut;
            // Passes 2 to the size query, where SQLFILEDBCheck passes 1. The same version rule and
            // IsSqlCheck flag gate the checks below.
            float tmpSize = m_dbthread.DBSizeThread(2);
            // S&P17811_デバ指摘120 データベースの総容量が10GB以上あるかどうか
            if (m_data.SQLserverVersion == "SQL Server 2012" ||
                m_data.SQLserverVersion == "SQL Server 2014" ||
                m_data.SQLserverVersion == "SQL Server 2016" ||
                m_data.SQLserverVersion == "SQL Server 2017" ||
                m_data.SQLserverVersion == "SQL Server 2019")
            {
                m_data.PC.IsSqlCheck = true;
            }
            if (!m_data.PC.IsSqlCheck)
            {
                // The limit here is exactly 10240, not 10230, and unlike SQLFILEDBCheck this
                // method returns true even after the limit dialog.
                if (tmpSize >= 10240f)
                {
                    m_frm.SQLSizeDialog = new frmMessageDialog();
                    m_frm.SQLSizeDialog.Title = m_title;
                    m_frm.SQLSizeDialog.DBThread = m_dbthread;
                    m_frm.SQLSizeDialog.User = m_data.User;
                    m_frm.SQLSizeDialog.DetailMsg = "データベース容量：" + GetFormatSizeString(tmpSize, 1024, "#,##0.00", 2);//S&P8400対応
                    m_frm.SQLSizeDialog.ContentMsg = "データベース容量警告ダイアログ確認";
                    m_frm.SQLSizeDialog.Message = "データベースの総容量が制限値(10GB)に到達しました。\r\n収録データ、履歴等が保存されません。\r\n「収録データファイルの分割」操作によりデータ削除を行うか\r\n「PC設定」にて送信器の削除操作を行って下さい\r\n現在のデータ容量は「ヘルプ」で確認できます。\r\n";
                    if (isModal)
                    {
                        m_frm.SQLSizeDialog.ShowDialog(frm);
                    }
                    else
                    {
                        m_frm.SQLSizeDialog.Show(frm);
                    }
                }//データベースの総容量が制限値(10GB)に近づいた場合
                else if (tmpSize >= 9830.4)
                {
                    m_frm.SQLSizeDialog = new frmMessageDialog();
                    m_frm.SQLSizeDialog.Title = m_title;
                    m_frm.SQLSizeDialog.DBThread = m_dbthread;
                    m_frm.SQLSizeDialog.User = m_data.User;
                    m_frm.SQLSizeDialog.DetailMsg = "データベース容量：" + GetFormatSizeString(tmpSize, 1024, "#,##0.##", 2);
                    m_frm.SQLSizeDialog.ContentMsg = "データベース容量警告ダイアログ確認";
                    m_frm.SQLSizeDialog.Message = "データベースの総容量が制限値(10GB)に近づきました。\r\n「収録データファイルの分割」操作によりデータ削除を行うか\r\n「PC設定」にて送信器の削除操作を行って\r\nデータベースに保存できる容量を増やすことをお勧めします。\r\n現在のデータ容量は「ヘルプ」で確認できます。\r\n";
                    if (isModal)
                    {
                        m_frm.SQLSizeDialog.ShowDialog(frm);
                    }
                    else
                    {
                        m_frm.SQLSizeDialog.Show(frm);
                    }
                }
            }
            return true;
        }

        public string GetFormatSizeString(float size, int p, string specifier)
        {
            // Starting at index 0 treats size as bytes, so 1536 with p 1024 and "0.#" gives
            // "1.5KB".
            return GetFormatSizeString(size, p, specifier, 0);
        }

        public string GetFormatSizeString(float size, int p, string specifier, int index)
        {
            // サイズ単位の配列
            string[] units = new string[] { "", "K", "M", "G", "T", "P", "E", "Z", "Y" };

            // Divides by p and moves up one unit per pass until the value is below p. p must be
            // greater than 1 for the loop to end.
            while(size >= p)
            {
                size = size / p;
                index++;
            }

            // An index past the last entry ("Y") prints "-" as the unit instead of throwing.
            return string.Format("{0}{1}B", size.ToString(specifier), (index < units.Length) ? units[index] : "-");
        }
        #endregion

        #region Disposeメソッド

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit dispose, while base.Dispose below
			// runs on both paths.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}

			// 親のDisposeを呼ぶこと
			base.Dispose(disposing);
		}

		#endregion
	}
}

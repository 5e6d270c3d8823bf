/*
 * Prints a PrintDocument either through a modal preview window set up from the p_ properties, or
 * directly on a new thread. With preview the call blocks until the window closes. Without it,
 * PrintStart returns while printing runs, and errors from that thread appear in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;
public class clsPrintExe
{
	//プレビュー有無を設定
	private bool m_previewOn = true;
	public bool p_PreviewOn {
		get { return m_previewOn; }
		set { m_previewOn = value; }
	}

	//プレビューでのウィンドウタイトル
	private string m_title = string.Empty;
	public string p_Title {
		get { return m_title; }
		set { m_title = value; }
	}

	//プレビュー ウィンドウの最小化構成要素を表示したり、非表示にしたりする値を取得または設定します
	private bool m_minimizeBox = true;
	public bool p_MinimizeBox {
		get { return m_minimizeBox; }
		set { m_minimizeBox = value; }
	}

	//プレビュー ウィンドウの最大化構成要素を表示したり、非表示にしたりする値を取得または設定します
	private bool m_maximizeBox = false;
	public bool p_MaximizeBox {
		get { return m_maximizeBox; }
		set { m_maximizeBox = value; }
	}

	//プレビューフォームの状態を設定
	private FormWindowState m_formWindowState;
	public FormWindowState p_FormWindowState {
		get { return m_formWindowState; }
		set { m_formWindowState = value; }
	}

	//プレビューのページの向きを設定
	private bool m_landscape = false;
	public bool p_Landscape {
		get { return m_landscape; }
		set { m_landscape = value; }
	}

    //印刷実行用プロシージャー
    public void PrintStart(PrintDocument print)
    {
        try {
            PrintPreviewDialog prw = new PrintPreviewDialog();
            //プレビュー指定が有る場合
            if (m_previewOn) {
                //プレビューダイアログクラスを作成
                PrintPreviewDialog ppd = new PrintPreviewDialog();
                // Orientation is set on the document itself, so it stays in effect after the
                // preview closes.
                print.DefaultPageSettings.Landscape = m_landscape;
                //プレビューウィンド表示
                ppd.Document = print;
                //フォームの定義
                ppd.ShowIcon = false;
                ppd.Text = m_title;
                ppd.StartPosition = FormStartPosition.CenterScreen;
                // The preview opens at a fixed 1024x768, centred on screen.
                ppd.Size = new Size(1024, 768);
                ppd.MinimizeBox = m_minimizeBox;
                ppd.MaximizeBox = m_maximizeBox;
                ppd.WindowState = m_formWindowState;
                ppd.ShowDialog();
                ppd.Dispose();
            } else {
                //印刷オブジェクトを取り出す
                m_print = print;
                print.DefaultPageSettings.Landscape = false;
                ThreadPrint();
            }
        } catch (Exception ex) {
            MessageBox.Show(ex.Message);
        }
    }

    private PrintDocument m_print;
    //スレッド定義
    private void ThreadPrint()
    {
        //印刷をバックグラウンドスレッドで動かす
        Thread m_ThreadPrint = new Thread(new ThreadStart(PrintInBackground));
        //プリントバックグラウンドスレッド実行
        m_ThreadPrint.Start();
    }

    /// <summary>
    /// バックグランドで実行する印刷処理
    /// </summary>
    private void PrintInBackground()
    {
        try {
            m_print.Print();
        } catch (Exception ex) {
            MessageBox.Show(ex.Message);
        }
    }

}

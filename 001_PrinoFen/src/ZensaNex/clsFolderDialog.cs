/*
 * Shows a folder picker built fresh on each fnc_OpenFolder call from three settings: title,
 * starting path and whether the new-folder button is shown. Those settings must be changed before
 * the call to take effect. The root is always the desktop, and the result is the chosen path or an
 * empty string.
 */
using System;
using System.Windows.Forms;

namespace ZensaNex
{
	/// <summary>
	/// フォルダダイアログを表示する
	/// </summary>
	public class clsFolderDialog
	{
		//フォルダダイアログのタイトル
		//初期値はフォルダを指定してください。
		public string p_Title
		{
			get { return m_title; }
			set { m_title = value; }
		}
		private string m_title = "フォルダを指定してください。";

		//初期値を指定する
		//初期値はC:\
		public string p_SelectedPath
		{
			get { return m_selectedPath; }
			set { m_selectedPath = value; }
		}
		/// <summary>
		/// The starting selection defaults to C:\ unless p_SelectedPath is set first.
		/// </summary>
		private string m_selectedPath = @"C:\";

		//フォルダを作成する
		//フォルダを作成するボタン（true)フォルダを作成するボタンを表示しない(false)
		public bool p_ShowNewFolderButton
		{
			get { return m_showNewFolderButton; }
			set { m_showNewFolderButton = value; }
		}
		private bool m_showNewFolderButton = true;

		/// <summary>
		/// インスタンスを初期化
		/// </summary>
		public clsFolderDialog()
		{
		}
		/// <summary>
		/// フォルダ選択ダイアログを表示し、フォルダを選択してもらい
		/// そのパス文字列を返す。
		/// </summary>
		/// <returns>選択したフォルダパスを返します</returns>
		public string fnc_OpenFolder()
		{
			string wRetPath = string.Empty;
			FolderBrowserDialog folderDlg = new FolderBrowserDialog();

			//フォルダ ダイアログ ボックスのタイトルを設定
			folderDlg.Description = this.m_title;

			//ユーザーが選択できる最上位のルート フォルダ指定
			//デフォルトは「Desktop」
			folderDlg.RootFolder = System.Environment.SpecialFolder.Desktop;

			//選択されているフォルダパスを設定
			folderDlg.SelectedPath = this.m_selectedPath;

			//フォルダを作成可能にするかを設定
			folderDlg.ShowNewFolderButton = this.m_showNewFolderButton;

			// Only OK counts as a choice; cancel or any other result returns an empty string, so
			// callers should test for empty.
			if (folderDlg.ShowDialog() == DialogResult.OK)
			{
				Console.WriteLine(folderDlg.SelectedPath);
				wRetPath = folderDlg.SelectedPath;
			}
			else
			{
				wRetPath = string.Empty;
			}
			return wRetPath;
		}
	}
}

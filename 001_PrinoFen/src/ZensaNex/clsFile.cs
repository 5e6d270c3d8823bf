using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Threading;

namespace ZensaNex
{
	/// <summary>
	/// MonthlyDataLogのログファイルを制御するクラス
	/// </summary>
	public class clsFile
	{
		private string m_filepath = null;

		/// <summary>
		/// ファイルのフルパス
		/// </summary>
		public string FilePath
		{
			get
			{
				return m_filepath;
			}
			set
			{
				m_filepath = value;
			}
		}

		/// <summary>
		/// 1行ファイルに書き込む
		/// </summary>
		/// <param name="strdata">文字列</param>
		/// <returns>書き込み成否</returns>
		public bool FileWrite(string strdata)
		{
			const int LOOPMAX = 5;
			for (int i = 0; i < LOOPMAX; i++)
			{
				try
				{
					//Shift_JIS (文字コード932) でファイルを書く
					System.IO.StreamWriter sw = new StreamWriter(m_filepath, false, Encoding.GetEncoding("shift_jis"));
					sw.Write(strdata);
					sw.Close();
				}
				catch
				{
					// Up to 5 attempts, one second apart; false is returned only after the last
					// one fails, so a failure can block for about 4 seconds.
					if (i == (LOOPMAX - 1))
					{
						return false;
					}
					Thread.Sleep(1000);
					continue;
				}
				break;
			}
			return true;
		}

		/// <summary>
		/// 1行ファイルに追記する
		/// </summary>
		/// <param name="strdata">文字列</param>
		public void FileAddWrite(string strdata)
		{
			const int LOOPMAX = 5;
			for (int i = 0; i < LOOPMAX; i++)
			{
				try
				{
					//Shift_JIS (文字コード932) でファイルを書く
					System.IO.StreamWriter sw = new StreamWriter(m_filepath, true, Encoding.GetEncoding("shift_jis"));
					sw.Write(strdata);
					sw.Close();
				}
				catch
				{
					// After 5 failed attempts the method ends silently; the caller is not told the
					// write was lost.
					Thread.Sleep(1000);
					continue;
				}
				break;
			}
		}

		/// <summary>
		/// ファイルを行ごとに読み
		/// </summary>
		/// <returns>文字列を格納した配列</returns>
		public string[] FileLineRead()
		{
			// The list is created outside the retry loop, so lines read before a failure stay and
			// a later attempt adds the file again after them.
			List<string> str = new List<string>();

			const int LOOPMAX = 5;
			for (int i = 0; i < LOOPMAX; i++)
			{
				try
				{
					//Shift_JIS (文字コード932) でファイルを読む
					System.IO.StreamReader re = new StreamReader(m_filepath, Encoding.GetEncoding("shift_jis"));
					while (re.Peek() > -1)
					{
						str.Add(re.ReadLine());
					}
					re.Close();
				}
				catch
				{
					Thread.Sleep(1000);
					continue;
				}
				break;
			}

			// When all attempts fail, an empty array is returned rather than an exception.
			return str.ToArray();
		}
		#region ファイルサイズ取得関係
		/// <summary>
		/// 絶対パスを指定してサイズを取得する
		/// </summary>
		/// <param name="path">パス</param>
		/// <returns>ファイルサイズ</returns>
		public long GetFileSize(DirectoryInfo dirInfo)
		{
			return this.GetFileSize(dirInfo, string.Empty, string.Empty);
		}

		/// <summary>
		/// 絶対パスを指定してサイズを取得する
		/// </summary>
		/// <param name="path">パス</param>
		/// <param name="patten">総称文字列(拡張子: .cs)など</param>
		/// <returns>ファイルサイズ</returns>
		public long GetFileSize(DirectoryInfo dirInfo, string patten)
		{
			return this.GetFileSize(dirInfo, patten, string.Empty);
		}

		/// <summary>
		/// 絶対パスを指定してサイズを取得する
		/// </summary>
		/// <param name="path">パス</param>
		/// <param name="patten">総称文字列(拡張子: .cs)など</param>
		/// <param name="str">一致するファイルを除外する文字列</param>
		/// <returns>ファイルサイズ</returns>
		public long GetFileSize(DirectoryInfo dirInfo,string patten,string str)
		{
			long size = 0;
			//指定されたディレクトリのファイルの情報を取得
			FileInfo[] fis = dirInfo.GetFiles(patten);
			foreach (FileInfo f in fis)
			{
				//除外文字列を指定した場合処理
				if (str != string.Empty)
				{
					//除外文字列に一致しない場合
					if (f.Name.IndexOf(str) < 0)
					{
						//ファイルサイズを取得
						size += f.Length;
					}
				}
				else
				{
					size += f.Length;
				}
			}
			return size;
		}

		/// <summary>
		/// 指定したディレクトリ以下にディレクトリを作る
		/// 作成に失敗したら False
		/// </summary>
		/// <param name="path">指定パス</param>
		/// <returns>True/false</returns>
		public bool CreateDirectory(string path)
		{
			try
			{
				// An existing folder counts as success; any exception, such as a bad path or
				// denied access, gives false.
				if (!System.IO.Directory.Exists(path))
				{
					System.IO.Directory.CreateDirectory(path);
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// 指定したディレクトリ以下に連番ディレクトリを作る
		/// 既にあったら連番。作成に失敗してもうどにもならない
		/// 引数：対象フォルダ
		/// </summary>
		/// <param name="path">指定パス</param>
		public void CreateDirectoryInSequence(string path)
		{
			//連番カウントを１に戻す
			int renban = 1;

			//対象フォルダを設定
			string temppath = path;

			//対象フォルダが存在する限り
			while (System.IO.Directory.Exists(temppath))
			{
				//対象フォルダに設定パスと連番で新フォルダを作って比較する
				//例：対象フォルダ「aaa (1)」 を設定したら「aaa (2)」と比較する
				//例：対象フォルダ「aaa (2)」 を設定したら「aaa (3)」と比較する
				//例：対象フォルダ「aaa (3)」 を設定したら「aaa (4)」と比較する
				temppath = string.Format("{0} ({1})", path, renban++);
			}

			//対象フォルダを作成
			System.IO.Directory.CreateDirectory(temppath);

		}
		/// <summary>
		/// 対象ファイルが存在していたら指定された文字列の後ろに「(xxx)」を付ける
		/// </summary>
		/// <param name="path">対象ファイル</param>
		/// <param name="extension">拡張子</param>
		/// <returns>文字を付けた対象ファイル名</returns>
		public string FileInSequence(string path, string extension)
		{
			//連番カウントを１に戻す
			int loopField = 1;

			//対象ファイルを設定
			string tempfilepath = path;

			//対象ファイルが存在する限り
			while (System.IO.File.Exists(tempfilepath))
			{
				//対象ファイルの「拡張子を削除」　「xxx」を拡張子なしに置き換えて比較する
				tempfilepath = path.Replace(extension, "");

				//対象ファイルに設定パスと連番で新ファイルを拡張子を付けて比較する
				//例：対象ファイル「日報_AA_1 (1)」 を設定したら「日報_AA_1 (2).csv」と比較する
				//例：対象ファイル「日報_AA_1 (2)」 を設定したら「日報_AA_1 (3).csv」と比較する
				//例：対象ファイル「日報_AA_1 (3)」 を設定したら「日報_AA_1 (4).csv」と比較する
				tempfilepath = string.Format("{0} ({1})", tempfilepath, loopField++) + extension;
			}

			//指定した対象ファイルを返却する
			return tempfilepath;
		}
		/// <summary>
		/// 対象フォルダ内に指定した文字列が一致するファイルをＨＨＭＭＳＳＦＦＦを参照して連番を付ける
		/// </summary>
		/// <param name="path">対象フォルダ</param>
		/// <param name="extension">拡張子</param>
		/// <returns>連番結果</returns>
		public int FileInSequenceCheck(string path,string checkname)
		{
			// Result is the match count plus 1, or 1 when none match or the search fails; numbers
			// are not checked for gaps.
			int loopField =1;

			try
			{
				//対象ファイル内を検索する
				string[] files = System.IO.Directory.GetFiles(path, checkname);

				//件数を設定
				if (files.Length != 0)
				{
					//対象フォルダ内のファイル数と同じ連番にする
					loopField = files.Length + 1;
				}
			}
			catch (Exception)
			{
			}

			return loopField;
		}

		/// <summary>
		/// 指定したパス以下に含まれている
		/// ディレクトリを含むファイルサイズを調べる
		/// </summary>
		/// <param name="dirInfo">指定パス</param>
		/// <returns>ファイルサイズ</returns>
		public long GetDirectorySize(DirectoryInfo dirInfo)
		{
			return GetDirectorySize(dirInfo, "");
		}

		/// <summary>
		/// 指定したパス以下に含まれている
		/// ディレクトリを含むファイルサイズを調べる
		/// </summary>
		/// <param name="dirInfo">指定パス</param>
		/// <param name="patten">パターン</param>
		/// <returns>ファイルサイズ</returns>
		public long GetDirectorySize(DirectoryInfo dirInfo, string patten)
		{
			long size = 0;
			//指定されたディレクトリ以下のすべてのファイル、ディレクトリの情報を取得
			FileInfo[] fis = dirInfo.GetFiles(patten);
			foreach (FileInfo f in fis)
			{
				//サイズを合計していく
				size += f.Length;
			}
			//ディレクトリがあるばあい再帰呼出しを行う
			DirectoryInfo[] dis = dirInfo.GetDirectories();
			foreach (DirectoryInfo d in dis)
			{
				//ディレクトリのサイズを取得
				size += GetDirectorySize(d);
			}

			return size;
		}

		#endregion

	}
}

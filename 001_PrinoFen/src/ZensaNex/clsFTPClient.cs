/*
 * Uploads one local file to an FTP URI through FtpWebRequest, with proxy turned off, ASCII mode
 * (UseBinary false) and active mode (UsePassive false). The request stream is opened first, the
 * file is copied into it, and both streams are closed before the response is read. The server's
 * status is then written to the console. The return value is an empty string on success and the
 * exception message on any failure.
 */
using System;
using System.IO;
using System.Net;

namespace ZensaNex
{
	public class clsFTPClient
	{
		/// <summary>
		///  FTPサーバーにファイルをアップロードする 
		/// </summary>
		/// <param name="strfilepath">ファイルのパス</param>
		/// <param name="struri">サーバーのＵＲＩ</param>
		/// <param name="username">ユーザーネーム</param>
		/// <param name="password">パスワード</param>
		/// <returns>成功や失敗のメッセージ</returns>
		public string FTPUpload(string strfilepath, string struri, string username, string password)
		{
			// Any failure returns the exception's message instead of throwing: a bad URI, a login
			// or connection error, or a missing file.
			try
			{
				FtpWebRequest ftpWebRequest = (FtpWebRequest)FtpWebRequest.Create(new Uri(struri));
				ftpWebRequest.Proxy = null;

				//ユーザー名とパスワードを指定
				ftpWebRequest.Credentials = new NetworkCredential(username, password);

				//アップロードを指定
				ftpWebRequest.Method = WebRequestMethods.Ftp.UploadFile;

				//TCP/IP接続を閉じるかどうか
				ftpWebRequest.KeepAlive = false;

				//バイナリデータ転送かどうか
				ftpWebRequest.UseBinary = false;

				//パッシブモードを使用しない
				ftpWebRequest.UsePassive = false;

				//アップロード用ストリームを取得
				Stream requestStream = ftpWebRequest.GetRequestStream();

				//アップロードストリームを初期化
				FileStream fileStream = new FileStream(strfilepath, FileMode.Open, FileAccess.Read);

				try
				{
					//ストリーム用バッファ
					byte[] buffer = new byte[1024];
					while (true)
					{
						// Each pass writes only readSize bytes, so a short last chunk carries no
						// stale buffer bytes; for example, a 2500-byte file is sent as 1024, 1024
						// and 452 bytes. A read of 0 means end of file and ends the loop.
						int readSize = fileStream.Read(buffer, 0, buffer.Length);

						if (readSize == 0)
						{
							break;
						}

						requestStream.Write(buffer, 0, readSize);
					}
				}
				finally
				{
					//ストリームクローズ
					fileStream.Close();
					requestStream.Close();
				}

				//応答を取得
				FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();

				//ステータス出力
				Console.WriteLine("{0}: {1}", ftpWebResponse.StatusCode, ftpWebResponse.StatusDescription);

				//セッション終了
				ftpWebResponse.Close();
			}
			catch (Exception ecce)
			{
				//返却
				return ecce.Message;
			}

			//返却
			return string.Empty;
		}

	}
}

/*
 * Saves the decimal positions of the trend graph unit list and the group bits for each screen.
 * Both methods run ExecNonQuery with the setting timeout and return an empty string on success, or
 * the logged exception message on failure.
 */
using System;

namespace PrinoFen
{
    /// <summary>
    /// トレンドグラフの軸ラベル単位一覧と画面設定（グループ表示）の保存
    /// </summary>
    public partial class LogDataDb
    {
        /// <summary>
        /// トレンドグラフ単位一覧の小数点位置を保存する
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        public string UpdateUnitListData(ds.dsLogData.トレンドグラフ単位一覧DataTable tb)
        {
            try
            {
                // Select() with no filter returns every row, and each row gets its own UPDATE. A
                // NO with no match changes nothing, and an error partway through leaves the
                // earlier rows saved.
                foreach (ds.dsLogData.トレンドグラフ単位一覧Row row in tb.Select())
                {
                    ExecNonQuery("UPDATE [トレンドグラフ単位一覧] SET [少数点位置] = @dec WHERE [NO] = @no", m_dbtimeout.ndbSettingTimeOut,
                        "@dec", row.少数点位置, "@no", row.NO);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateUnitListData", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// 画面ごとのグループ表示（ビット）を保存する
        /// </summary>
        /// <returns>空文字 = 成功、それ以外はエラー内容</returns>
        public string UpdateScreenSetting(string screen, int group)
        {
            try
            {
                // The UPDATE runs first, and a row is inserted only when no row already has this
                // screen name.
                ExecNonQuery("UPDATE [画面設定] SET [グループ] = @group WHERE [画面名称] = @screen\r\n" +
                    "IF @@ROWCOUNT = 0\r\nINSERT INTO [画面設定] ([画面名称], [グループ]) VALUES (@screen, @group)", m_dbtimeout.ndbSettingTimeOut,
                    "@screen", screen, "@group", group);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateScreenSetting", ex);
                return ex.Message;
            }
            return string.Empty;
        }
    }
}

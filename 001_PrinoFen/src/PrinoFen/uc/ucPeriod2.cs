using System;

namespace PrinoFen.uc
{
    /// <summary>
    /// 期間指定（横並び）: ucPeriod の開始日時と終了日時を横に並べたもの（トレンドグラフ設定の範囲指定 454x77 に収まる）
    /// </summary>
    public class ucPeriod2 : ucPeriod
    {
        #region コンストラクタ
        public ucPeriod2()
        {
            // 終了日時を開始日時の右へ
            this.gpEnd.Location = new System.Drawing.Point(this.gpStart.Right + 6, this.gpStart.Top);
        }
        #endregion
    }
}

using System;
using System.Data;

namespace PrinoFen.ds
{
    /// <summary>
    /// 収録データベース（SQL Server MD8Eth）の型付きデータセット
    /// テーブルごとの DataTable/DataRow は dsLogData.&lt;テーブル名&gt;.cs、
    /// TableAdapter は &lt;テーブル名&gt;TableAdapter.cs にある。
    /// </summary>
    public partial class dsLogData : DataSet
    {
        #region 型付きテーブル共通部
        /// <summary>
        /// 型付きテーブルの共通部
        /// Select() の結果を TRow[] に、Copy() の結果を派生テーブル型にキャストできるようにする。
        /// </summary>
        public abstract class TypedTable<TRow> : DataTable where TRow : DataRow
        {
            protected TypedTable(string name) : base(name)
            {
            }

            /// <summary>行数</summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>行</summary>
            public TRow this[int index]
            {
                get { return (TRow)this.Rows[index]; }
            }

            // Select() が作る配列の要素型
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            // Copy()/Clone() が作るテーブルの型
            protected override DataTable CreateInstance()
            {
                return (DataTable)Activator.CreateInstance(this.GetType());
            }
        }
        #endregion
    }
}

// 旧データベース（データベース共通化前）の名前空間：参照（using）のみ
namespace PrinoFen.dsLogDataOld { }

/*
 * Typed DataTable and DataRow for the トレンドグラフ単位一覧 table, which maps each NO to a unit string and a
 * decimal-point position. The constructor mirrors the database columns. NewRowFromBuilder makes
 * NewRow produce トレンドグラフ単位一覧Row objects with typed accessors that cast the stored objects.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region トレンドグラフ単位一覧
        // SQL Server のテーブル [トレンドグラフ単位一覧]
        //   NO int NOT NULL
        //   単位 nvarchar(20) NULL
        //   少数点位置 smallint NULL

        /// <summary>トレンドグラフ単位一覧（PCData.TbUnit）</summary>
        public class トレンドグラフ単位一覧DataTable : TypedTable<トレンドグラフ単位一覧Row>
        {
            public トレンドグラフ単位一覧DataTable() : base("トレンドグラフ単位一覧")
            {
                // No PrimaryKey is set on this DataTable, so duplicate NO values are not rejected
                // locally.
                this.Columns.Add("NO", typeof(int));
                this.Columns.Add("単位", typeof(string));
                // short matches smallint, and ToSqlDbType maps it to SmallInt when rows are
                // written.
                this.Columns.Add("少数点位置", typeof(short));
            }

            public トレンドグラフ単位一覧Row Newトレンドグラフ単位一覧Row()
            {
                return (トレンドグラフ単位一覧Row)this.NewRow();
            }

            public void Addトレンドグラフ単位一覧Row(トレンドグラフ単位一覧Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow and fills both create rows through this method, so every row here has
                // this type and the indexer's cast succeeds.
                return new トレンドグラフ単位一覧Row(builder);
            }
        }

        /// <summary>トレンドグラフ単位一覧 の行</summary>
        public class トレンドグラフ単位一覧Row : DataRow
        {
            internal トレンドグラフ単位一覧Row(DataRowBuilder builder) : base(builder)
            {
            }

            public int NO { get { return (int)this["NO"]; } set { this["NO"] = value; } }
            /// <summary>
            /// 単位 and 少数点位置 may be NULL in the database, and reading DBNull through these
            /// properties throws InvalidCastException.
            /// </summary>
            public string 単位 { get { return (string)this["単位"]; } set { this["単位"] = value; } }
            public short 少数点位置 { get { return (short)this["少数点位置"]; } set { this["少数点位置"] = value; } }
        }
        #endregion
    }
}

/*
 * Typed DataTable and DataRow for the スケーリング設定 table: one row per 送信器ID holding two
 * single-precision values. The table builds its columns in the constructor. Through
 * NewRowFromBuilder, every row it creates is a スケーリング設定Row, whose typed properties read and write
 * the values by column name.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region スケーリング設定
        // SQL Server のテーブル [スケーリング設定]
        //   送信器ID int NOT NULL PRIMARY KEY
        //   x1 real NULL
        //   x2 real NULL

        /// <summary>スケーリング設定（Tel 型送信器の x1/x2）</summary>
        public class スケーリング設定DataTable : TypedTable<スケーリング設定Row>
        {
            public スケーリング設定DataTable() : base("スケーリング設定")
            {
                this.Columns.Add("送信器ID", typeof(int));
                // float matches SQL real, and ToSqlDbType maps it back to Real when rows are
                // written.
                this.Columns.Add("x1", typeof(float));
                this.Columns.Add("x2", typeof(float));
            }

            public スケーリング設定Row Newスケーリング設定Row()
            {
                // The cast holds because NewRow creates its rows through NewRowFromBuilder below.
                return (スケーリング設定Row)this.NewRow();
            }

            public void Addスケーリング設定Row(スケーリング設定Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new スケーリング設定Row(builder);
            }
        }

        /// <summary>スケーリング設定 の行</summary>
        public class スケーリング設定Row : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are created only by the table.
            /// </summary>
            internal スケーリング設定Row(DataRowBuilder builder) : base(builder)
            {
            }

            public int 送信器ID { get { return (int)this["送信器ID"]; } set { this["送信器ID"] = value; } }
            /// <summary>
            /// x1 and x2 are nullable in the database, and reading one that holds DBNull throws
            /// InvalidCastException, so test IsNull first.
            /// </summary>
            public float x1 { get { return (float)this["x1"]; } set { this["x1"] = value; } }
            public float x2 { get { return (float)this["x2"]; } set { this["x2"] = value; } }
        }
        #endregion
    }
}

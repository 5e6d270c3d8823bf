/*
 * Holds 予備送信器 rows in memory as pairs of an order number and a 送信器ID. The table builds 予備送信器Row
 * instances through NewRowFromBuilder, which is what lets New予備送信器Row cast the result of NewRow.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region 予備送信器
        // SQL Server のテーブル [予備送信器]
        //   No int NOT NULL
        //   送信器ID int NOT NULL
        // No は 1 からの並び順。

        /// <summary>予備送信器（PCData.TbUnRegtrn）</summary>
        public class 予備送信器DataTable : TypedTable<予備送信器Row>
        {
            public 予備送信器DataTable() : base("予備送信器")
            {
                // Neither column gets a key or AutoIncrement here, so nothing in this table
                // enforces the No ordering from 1 or rejects a repeated 送信器ID.
                this.Columns.Add("No", typeof(int));
                this.Columns.Add("送信器ID", typeof(int));
            }

            public 予備送信器Row New予備送信器Row()
            {
                return (予備送信器Row)this.NewRow();
            }

            public void Add予備送信器Row(予備送信器Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 予備送信器Row(builder);
            }
        }

        /// <summary>予備送信器 の行</summary>
        public class 予備送信器Row : DataRow
        {
            internal 予備送信器Row(DataRowBuilder builder) : base(builder)
            {
            }

            public int No { get { return (int)this["No"]; } set { this["No"] = value; } }
            public int 送信器ID { get { return (int)this["送信器ID"]; } set { this["送信器ID"] = value; } }
        }
        #endregion
    }
}

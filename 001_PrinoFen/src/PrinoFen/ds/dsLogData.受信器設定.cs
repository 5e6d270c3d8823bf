/*
 * Models the 受信器設定 table in memory, pairing each 受信器ID with its display name. Rows come from
 * NewRowFromBuilder as 受信器設定Row, so the cast in New受信器設定Row holds.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region 受信器設定
        // SQL Server のテーブル [受信器設定]
        //   受信器ID int NOT NULL PRIMARY KEY
        //   受信器名称 nvarchar(100) NULL

        /// <summary>受信器設定（PCData.TbRcv）</summary>
        public class 受信器設定DataTable : TypedTable<受信器設定Row>
        {
            public 受信器設定DataTable() : base("受信器設定")
            {
                // 受信器ID is the database primary key, but this constructor declares no PrimaryKey,
                // so nothing here rejects duplicate IDs in memory.
                this.Columns.Add("受信器ID", typeof(int));
                this.Columns.Add("受信器名称", typeof(string));
            }

            public 受信器設定Row New受信器設定Row()
            {
                return (受信器設定Row)this.NewRow();
            }

            public void Add受信器設定Row(受信器設定Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 受信器設定Row(builder);
            }
        }

        /// <summary>受信器設定 の行</summary>
        public class 受信器設定Row : DataRow
        {
            internal 受信器設定Row(DataRowBuilder builder) : base(builder)
            {
            }

            public int 受信器ID { get { return (int)this["受信器ID"]; } set { this["受信器ID"] = value; } }
            /// <summary>
            /// 受信器名称 is nullable, and its getter throws InvalidCastException on DBNull.
            /// </summary>
            public string 受信器名称 { get { return (string)this["受信器名称"]; } set { this["受信器名称"] = value; } }
        }
        #endregion
    }
}

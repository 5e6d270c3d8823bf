/*
 * Models the 送信器単位一覧 table in memory, pairing a 送信器ID with a unit string. 送信器単位一覧Row instances
 * come from NewRowFromBuilder, so the cast in New送信器単位一覧Row succeeds.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region 送信器単位一覧
        // SQL Server のテーブル [送信器単位一覧]
        //   送信器ID int NOT NULL
        //   単位 nvarchar(20) NULL

        /// <summary>送信器単位一覧（PCData.TbTrUnit）</summary>
        public class 送信器単位一覧DataTable : TypedTable<送信器単位一覧Row>
        {
            public 送信器単位一覧DataTable() : base("送信器単位一覧")
            {
                // 送信器ID is not a key in the database or here, so one transmitter can have several
                // unit rows.
                this.Columns.Add("送信器ID", typeof(int));
                this.Columns.Add("単位", typeof(string));
            }

            public 送信器単位一覧Row New送信器単位一覧Row()
            {
                return (送信器単位一覧Row)this.NewRow();
            }

            public void Add送信器単位一覧Row(送信器単位一覧Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 送信器単位一覧Row(builder);
            }
        }

        /// <summary>送信器単位一覧 の行</summary>
        public class 送信器単位一覧Row : DataRow
        {
            internal 送信器単位一覧Row(DataRowBuilder builder) : base(builder)
            {
            }

            public int 送信器ID { get { return (int)this["送信器ID"]; } set { this["送信器ID"] = value; } }
            /// <summary>
            /// A NULL 単位 makes this getter throw InvalidCastException, so test IsNull first.
            /// </summary>
            public string 単位 { get { return (string)this["単位"]; } set { this["単位"] = value; } }
        }
        #endregion
    }
}

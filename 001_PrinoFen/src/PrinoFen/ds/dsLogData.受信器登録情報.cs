/*
 * Models the 受信器登録情報 table in memory. It has seven columns mapped from the SQL types, with
 * smallint as short and bit as bool. Rows are created as 受信器登録情報Row through NewRowFromBuilder, and
 * named properties read and write those columns. New rows stay detached until Add受信器登録情報Row adds
 * them.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region 受信器登録情報
        // SQL Server のテーブル [受信器登録情報]
        //   No int NULL
        //   受信器ID int NOT NULL PRIMARY KEY
        //   IPアドレス nvarchar(15) NULL
        //   MACアドレス nvarchar(17) NULL
        //   ポート int NULL
        //   機器異常 smallint NULL
        //   接続状態 bit NULL
        // No は受信器の登録番号（ReceiverData.ReceiverNo）。接続状態 は UpdateReceiverRegConnData の isConn の保存先（推定）。

        /// <summary>受信器登録情報（PCData.TbRcvReg）</summary>
        public class 受信器登録情報DataTable : TypedTable<受信器登録情報Row>
        {
            public 受信器登録情報DataTable() : base("受信器登録情報")
            {
                // No is nullable in the database even though it carries the registration number,
                // so a loaded row can hold DBNull here.
                this.Columns.Add("No", typeof(int));
                this.Columns.Add("受信器ID", typeof(int));
                this.Columns.Add("IPアドレス", typeof(string));
                this.Columns.Add("MACアドレス", typeof(string));
                this.Columns.Add("ポート", typeof(int));
                this.Columns.Add("機器異常", typeof(short));
                // bit maps to bool, and a NULL 接続状態 is distinct from false, so it must be tested
                // with IsNull.
                this.Columns.Add("接続状態", typeof(bool));
            }

            public 受信器登録情報Row New受信器登録情報Row()
            {
                return (受信器登録情報Row)this.NewRow();
            }

            public void Add受信器登録情報Row(受信器登録情報Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 受信器登録情報Row(builder);
            }
        }

        /// <summary>受信器登録情報 の行</summary>
        public class 受信器登録情報Row : DataRow
        {
            internal 受信器登録情報Row(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Reading No, IPアドレス, MACアドレス, ポート, 機器異常 or 接続状態 while it holds DBNull throws
            /// InvalidCastException, because each getter casts directly. Only 受信器ID is NOT NULL in
            /// the database.
            /// </summary>
            public int No { get { return (int)this["No"]; } set { this["No"] = value; } }
            public int 受信器ID { get { return (int)this["受信器ID"]; } set { this["受信器ID"] = value; } }
            public string IPアドレス { get { return (string)this["IPアドレス"]; } set { this["IPアドレス"] = value; } }
            public string MACアドレス { get { return (string)this["MACアドレス"]; } set { this["MACアドレス"] = value; } }
            public int ポート { get { return (int)this["ポート"]; } set { this["ポート"] = value; } }
            public short 機器異常 { get { return (short)this["機器異常"]; } set { this["機器異常"] = value; } }
            public bool 接続状態 { get { return (bool)this["接続状態"]; } set { this["接続状態"] = value; } }
        }
        #endregion
    }
}

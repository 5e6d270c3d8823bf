/*
 * Typed DataTable and DataRow for the メールアドレス設定 table. Each row is one destination address with an
 * on/off flag, twelve group flags and a flag for when recorded data is missing. No is an IDENTITY
 * column on the server, so locally it is an auto-increment column counting down from -1. Because
 * UpdateRows skips auto-increment columns, the database assigns the real number. The typed
 * properties read and write each column by name and cast the stored object.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region メールアドレス設定
        // SQL Server のテーブル [メールアドレス設定]
        //   No int IDENTITY(1,1) PRIMARY KEY
        //   送信先アドレス送信可否 bit NULL
        //   送信先アドレス nvarchar(256) NULL
        //   送信先グループ1 bit NULL
        //   送信先グループ2 bit NULL
        //   送信先グループ3 bit NULL
        //   送信先グループ4 bit NULL
        //   送信先グループ5 bit NULL
        //   送信先グループ6 bit NULL
        //   送信先グループ7 bit NULL
        //   送信先グループ8 bit NULL
        //   送信先グループ9 bit NULL
        //   送信先グループ10 bit NULL
        //   送信先グループ11 bit NULL
        //   送信先グループ12 bit NULL
        //   収録データ欠損時 bit NULL

        /// <summary>メールアドレス設定（送信先 5 件）</summary>
        public class メールアドレス設定DataTable : TypedTable<メールアドレス設定Row>
        {
            public メールアドレス設定DataTable() : base("メールアドレス設定")
            {
                // Example: three rows created before saving get No = -1, -2 and -3, which cannot
                // collide with the positive IDENTITY values loaded from the server.
                DataColumn colNo = this.Columns.Add("No", typeof(int));
                colNo.AutoIncrement = true;
                colNo.AutoIncrementSeed = -1;
                colNo.AutoIncrementStep = -1;
                // bool columns map to SQL bit through ToSqlDbType when rows are written.
                this.Columns.Add("送信先アドレス送信可否", typeof(bool));
                this.Columns.Add("送信先アドレス", typeof(string));
                // The twelve group flags are separate bool columns, so checking a group means
                // testing the matching property rather than indexing into a list.
                this.Columns.Add("送信先グループ1", typeof(bool));
                this.Columns.Add("送信先グループ2", typeof(bool));
                this.Columns.Add("送信先グループ3", typeof(bool));
                this.Columns.Add("送信先グループ4", typeof(bool));
                this.Columns.Add("送信先グループ5", typeof(bool));
                this.Columns.Add("送信先グループ6", typeof(bool));
                this.Columns.Add("送信先グループ7", typeof(bool));
                this.Columns.Add("送信先グループ8", typeof(bool));
                this.Columns.Add("送信先グループ9", typeof(bool));
                this.Columns.Add("送信先グループ10", typeof(bool));
                this.Columns.Add("送信先グループ11", typeof(bool));
                this.Columns.Add("送信先グループ12", typeof(bool));
                this.Columns.Add("収録データ欠損時", typeof(bool));
            }

            public メールアドレス設定Row Newメールアドレス設定Row()
            {
                // The cast holds because NewRowFromBuilder below creates every row of this table.
                return (メールアドレス設定Row)this.NewRow();
            }

            public void Addメールアドレス設定Row(メールアドレス設定Row row)
            {
                // Rows.Add throws if the row already belongs to this or another table.
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Fills also create rows here, so rows loaded from the database are メールアドレス設定Row
                // instances as well.
                return new メールアドレス設定Row(builder);
            }
        }

        /// <summary>メールアドレス設定 の行</summary>
        public class メールアドレス設定Row : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are created only by the table.
            /// </summary>
            internal メールアドレス設定Row(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// No is set by the table's auto-increment counter or by fills, and UpdateRows never
            /// sends it to the database.
            /// </summary>
            public int No { get { return (int)this["No"]; } set { this["No"] = value; } }
            /// <summary>
            /// Every flag column is nullable in the database, and a getter that meets DBNull throws
            /// InvalidCastException, so test IsNull before reading.
            /// </summary>
            public bool 送信先アドレス送信可否 { get { return (bool)this["送信先アドレス送信可否"]; } set { this["送信先アドレス送信可否"] = value; } }
            /// <summary>
            /// The address is cast to string, so a NULL address throws rather than returning null.
            /// </summary>
            public string 送信先アドレス { get { return (string)this["送信先アドレス"]; } set { this["送信先アドレス"] = value; } }
            public bool 送信先グループ1 { get { return (bool)this["送信先グループ1"]; } set { this["送信先グループ1"] = value; } }
            public bool 送信先グループ2 { get { return (bool)this["送信先グループ2"]; } set { this["送信先グループ2"] = value; } }
            public bool 送信先グループ3 { get { return (bool)this["送信先グループ3"]; } set { this["送信先グループ3"] = value; } }
            public bool 送信先グループ4 { get { return (bool)this["送信先グループ4"]; } set { this["送信先グループ4"] = value; } }
            public bool 送信先グループ5 { get { return (bool)this["送信先グループ5"]; } set { this["送信先グループ5"] = value; } }
            public bool 送信先グループ6 { get { return (bool)this["送信先グループ6"]; } set { this["送信先グループ6"] = value; } }
            public bool 送信先グループ7 { get { return (bool)this["送信先グループ7"]; } set { this["送信先グループ7"] = value; } }
            public bool 送信先グループ8 { get { return (bool)this["送信先グループ8"]; } set { this["送信先グループ8"] = value; } }
            public bool 送信先グループ9 { get { return (bool)this["送信先グループ9"]; } set { this["送信先グループ9"] = value; } }
            public bool 送信先グループ10 { get { return (bool)this["送信先グループ10"]; } set { this["送信先グループ10"] = value; } }
            public bool 送信先グループ11 { get { return (bool)this["送信先グループ11"]; } set { this["送信先グループ11"] = value; } }
            public bool 送信先グループ12 { get { return (bool)this["送信先グループ12"]; } set { this["送信先グループ12"] = value; } }
            public bool 収録データ欠損時 { get { return (bool)this["収録データ欠損時"]; } set { this["収録データ欠損時"] = value; } }
        }
        #endregion
    }
}

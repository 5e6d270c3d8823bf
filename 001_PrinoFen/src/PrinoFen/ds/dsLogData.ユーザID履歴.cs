/*
 * Models the ユーザID履歴 table in memory. The DataTable defines its two columns and builds typed rows
 * through NewRowFromBuilder, which is why NewユーザID履歴Row can cast the result of NewRow. A new row
 * stays detached until AddユーザID履歴Row puts it in Rows.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region ユーザID履歴
        // SQL Server のテーブル [ユーザID履歴]
        //   No int NOT NULL PRIMARY KEY
        //   ユーザID nvarchar(50) NULL
        // No はクライアントが 1 から振り直す（IDENTITY ではない）。

        /// <summary>ユーザID履歴</summary>
        public class ユーザID履歴DataTable : TypedTable<ユーザID履歴Row>
        {
            public ユーザID履歴DataTable() : base("ユーザID履歴")
            {
                // No has no AutoIncrement, matching the non-IDENTITY key, so callers must assign
                // it on every new row.
                this.Columns.Add("No", typeof(int));
                this.Columns.Add("ユーザID", typeof(string));
            }

            public ユーザID履歴Row NewユーザID履歴Row()
            {
                return (ユーザID履歴Row)this.NewRow();
            }

            public void AddユーザID履歴Row(ユーザID履歴Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ユーザID履歴Row(builder);
            }
        }

        /// <summary>ユーザID履歴 の行</summary>
        public class ユーザID履歴Row : DataRow
        {
            internal ユーザID履歴Row(DataRowBuilder builder) : base(builder)
            {
            }

            public int No { get { return (int)this["No"]; } set { this["No"] = value; } }
            /// <summary>
            /// Reading ユーザID while it holds DBNull throws InvalidCastException, so check IsNull
            /// first.
            /// </summary>
            public string ユーザID { get { return (string)this["ユーザID"]; } set { this["ユーザID"] = value; } }
        }
        #endregion
    }
}

/*
 * Typed DataTable and DataRow for the パスワード履歴 table, which holds numbered past passwords for each
 * user ID. The table defines the three columns. Through NewRowFromBuilder it gives typed rows
 * whose properties cast the stored values by column name.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region パスワード履歴
        // SQL Server のテーブル [パスワード履歴]
        //   ユーザID nvarchar(50) NOT NULL
        //   No int NOT NULL
        //   パスワード nvarchar(100) NULL
        // PRIMARY KEY (ユーザID, No)。No はユーザごとにクライアントが 1 から振り直す。

        /// <summary>パスワード履歴</summary>
        public class パスワード履歴DataTable : TypedTable<パスワード履歴Row>
        {
            public パスワード履歴DataTable() : base("パスワード履歴")
            {
                this.Columns.Add("ユーザID", typeof(string));
                // The database key is (ユーザID, No), but no PrimaryKey is set here, so a duplicate
                // pair shows up only when it is written.
                this.Columns.Add("No", typeof(int));
                this.Columns.Add("パスワード", typeof(string));
            }

            public パスワード履歴Row Newパスワード履歴Row()
            {
                return (パスワード履歴Row)this.NewRow();
            }

            public void Addパスワード履歴Row(パスワード履歴Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes both new and filled rows パスワード履歴Row instances, which the cast in
                // Newパスワード履歴Row relies on.
                return new パスワード履歴Row(builder);
            }
        }

        /// <summary>パスワード履歴 の行</summary>
        public class パスワード履歴Row : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are created only by the table.
            /// </summary>
            internal パスワード履歴Row(DataRowBuilder builder) : base(builder)
            {
            }

            public string ユーザID { get { return (string)this["ユーザID"]; } set { this["ユーザID"] = value; } }
            public int No { get { return (int)this["No"]; } set { this["No"] = value; } }
            /// <summary>
            /// パスワード may be NULL in the database, and reading DBNull here throws
            /// InvalidCastException.
            /// </summary>
            public string パスワード { get { return (string)this["パスワード"]; } set { this["パスワード"] = value; } }
        }
        #endregion
    }
}

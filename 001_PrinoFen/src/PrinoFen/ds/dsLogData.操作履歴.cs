/*
 * Models the 操作履歴 table in memory, with one row per recorded operation. The constructor sets up
 * ten columns and gives No a local negative auto-number, so rows added in memory never clash with
 * database IDENTITY values. NewRowFromBuilder makes each row an 操作履歴Row, which New操作履歴Row relies
 * on for its cast, and the row properties read and write the columns by name.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region 操作履歴
        // SQL Server のテーブル [操作履歴]
        //   No int IDENTITY(1,1) PRIMARY KEY
        //   日時 datetime NULL
        //   ユーザID nvarchar(50) NULL
        //   フルネーム nvarchar(100) NULL
        //   受信器ID int NULL
        //   受信器名 nvarchar(100) NULL
        //   種別 nvarchar(50) NULL
        //   操作内容 nvarchar(200) NULL
        //   コメント nvarchar(max) NULL
        //   詳細情報 nvarchar(max) NULL
        // 種別・詳細情報 は列名が残っていないので InsertOperationHistory の引数（classification, detail）と
        // CSV の見出し（frmMenu.Watch.cs「詳細情報」）から付けた。

        /// <summary>操作履歴</summary>
        public class 操作履歴DataTable : TypedTable<操作履歴Row>
        {
            public 操作履歴DataTable() : base("操作履歴")
            {
                DataColumn colNo = this.Columns.Add("No", typeof(int));
                // Seed -1 and step -1 number new rows -1, -2, -3 and so on. IDENTITY starts at 1,
                // so a negative No marks a row not yet stored, and the stored value is assigned by
                // IDENTITY.
                colNo.AutoIncrement = true;
                colNo.AutoIncrementSeed = -1;
                colNo.AutoIncrementStep = -1;
                this.Columns.Add("日時", typeof(DateTime));
                this.Columns.Add("ユーザID", typeof(string));
                this.Columns.Add("フルネーム", typeof(string));
                // 受信器ID is a nullable int. A row with no receiver set leaves it DBNull, which the
                // 受信器ID getter cannot return.
                this.Columns.Add("受信器ID", typeof(int));
                this.Columns.Add("受信器名", typeof(string));
                this.Columns.Add("種別", typeof(string));
                this.Columns.Add("操作内容", typeof(string));
                this.Columns.Add("コメント", typeof(string));
                this.Columns.Add("詳細情報", typeof(string));
            }

            public 操作履歴Row New操作履歴Row()
            {
                return (操作履歴Row)this.NewRow();
            }

            public void Add操作履歴Row(操作履歴Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 操作履歴Row(builder);
            }
        }

        /// <summary>操作履歴 の行</summary>
        public class 操作履歴Row : DataRow
        {
            internal 操作履歴Row(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// No on a freshly made row already holds its negative number, so it can be read
            /// without IsNull. Every other column is nullable, and those getters throw
            /// InvalidCastException on DBNull.
            /// </summary>
            public int No { get { return (int)this["No"]; } set { this["No"] = value; } }
            public DateTime 日時 { get { return (DateTime)this["日時"]; } set { this["日時"] = value; } }
            public string ユーザID { get { return (string)this["ユーザID"]; } set { this["ユーザID"] = value; } }
            public string フルネーム { get { return (string)this["フルネーム"]; } set { this["フルネーム"] = value; } }
            public int 受信器ID { get { return (int)this["受信器ID"]; } set { this["受信器ID"] = value; } }
            public string 受信器名 { get { return (string)this["受信器名"]; } set { this["受信器名"] = value; } }
            public string 種別 { get { return (string)this["種別"]; } set { this["種別"] = value; } }
            public string 操作内容 { get { return (string)this["操作内容"]; } set { this["操作内容"] = value; } }
            public string コメント { get { return (string)this["コメント"]; } set { this["コメント"] = value; } }
            public string 詳細情報 { get { return (string)this["詳細情報"]; } set { this["詳細情報"] = value; } }
        }
        #endregion
    }
}

/*
 * Models the ユーザ一覧 table in memory. The constructor lays out nine columns whose CLR types follow
 * the SQL types: tinyint becomes byte and smallint becomes short. NewRowFromBuilder makes every
 * row a ユーザ一覧Row, so the cast in Newユーザ一覧Row holds, and the row properties read and write the
 * columns by name. A row made by Newユーザ一覧Row is detached until Addユーザ一覧Row puts it in Rows.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region ユーザ一覧
        // SQL Server のテーブル [ユーザ一覧]
        //   ユーザID nvarchar(50) NOT NULL PRIMARY KEY
        //   フルネーム nvarchar(100) NULL
        //   パスワード nvarchar(100) NULL
        //   画像番号 tinyint NULL
        //   権限 nvarchar(20) NULL
        //   入力失敗回数 smallint NULL
        //   パスワード作成日時 datetime NULL
        //   ロックアウト日時 datetime NULL
        //   電子署名権限 tinyint NULL DEFAULT 15
        // 電子署名権限 は古いデータベースでは ALTER TABLE で追加される（LogDataDb.User.cs UserEsignatureColumun）。

        /// <summary>ユーザ一覧</summary>
        public class ユーザ一覧DataTable : TypedTable<ユーザ一覧Row>
        {
            public ユーザ一覧DataTable() : base("ユーザ一覧")
            {
                this.Columns.Add("ユーザID", typeof(string));
                this.Columns.Add("フルネーム", typeof(string));
                this.Columns.Add("パスワード", typeof(string));
                this.Columns.Add("画像番号", typeof(byte));
                this.Columns.Add("権限", typeof(string));
                this.Columns.Add("入力失敗回数", typeof(short));
                this.Columns.Add("パスワード作成日時", typeof(DateTime));
                this.Columns.Add("ロックアウト日時", typeof(DateTime));
                // No DefaultValue is set, so a new row made here holds DBNull in 電子署名権限, not the
                // database default of 15, until it is assigned.
                this.Columns.Add("電子署名権限", typeof(byte));
            }

            public ユーザ一覧Row Newユーザ一覧Row()
            {
                return (ユーザ一覧Row)this.NewRow();
            }

            public void Addユーザ一覧Row(ユーザ一覧Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ユーザ一覧Row(builder);
            }
        }

        /// <summary>ユーザ一覧 の行</summary>
        public class ユーザ一覧Row : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are built only through the table's NewRow,
            /// which supplies the builder.
            /// </summary>
            internal ユーザ一覧Row(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Every getter casts straight from the column. Any nullable column still holding
            /// DBNull, such as 画像番号 on a row loaded with NULL, throws InvalidCastException, so test
            /// IsNull before reading.
            /// </summary>
            public string ユーザID { get { return (string)this["ユーザID"]; } set { this["ユーザID"] = value; } }
            public string フルネーム { get { return (string)this["フルネーム"]; } set { this["フルネーム"] = value; } }
            public string パスワード { get { return (string)this["パスワード"]; } set { this["パスワード"] = value; } }
            public byte 画像番号 { get { return (byte)this["画像番号"]; } set { this["画像番号"] = value; } }
            public string 権限 { get { return (string)this["権限"]; } set { this["権限"] = value; } }
            public short 入力失敗回数 { get { return (short)this["入力失敗回数"]; } set { this["入力失敗回数"] = value; } }
            public DateTime パスワード作成日時 { get { return (DateTime)this["パスワード作成日時"]; } set { this["パスワード作成日時"] = value; } }
            public DateTime ロックアウト日時 { get { return (DateTime)this["ロックアウト日時"]; } set { this["ロックアウト日時"] = value; } }
            public byte 電子署名権限 { get { return (byte)this["電子署名権限"]; } set { this["電子署名権限"] = value; } }
        }
        #endregion
    }
}

/*
 * Models the 設定データ table in memory as a name-to-value store. Each row keeps one 項目名称 and its value
 * in whichever typed column fits. Rows are created as 設定データRow through NewRowFromBuilder and reach
 * the table only through Add設定データRow.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region 設定データ
        // SQL Server のテーブル [設定データ]
        //   項目名称 nvarchar(100) NOT NULL
        //   設定値string nvarchar(max) NULL
        //   設定値int int NULL
        //   設定値bool bit NULL
        //   設定値DateTime datetime NULL
        // 主キーなし（InsertSettingData の再実行で同じ項目名称の行が増える）。Update は 項目名称 をキーにする。

        /// <summary>設定データ（項目名称と設定値の組）</summary>
        public class 設定データDataTable : TypedTable<設定データRow>
        {
            public 設定データDataTable() : base("設定データ")
            {
                // No key is declared on 項目名称, so the table itself does not stop two rows from
                // having the same name.
                this.Columns.Add("項目名称", typeof(string));
                this.Columns.Add("設定値string", typeof(string));
                this.Columns.Add("設定値int", typeof(int));
                // bit maps to bool here, so NULL, false and true are three distinct states.
                this.Columns.Add("設定値bool", typeof(bool));
                this.Columns.Add("設定値DateTime", typeof(DateTime));
            }

            public 設定データRow New設定データRow()
            {
                return (設定データRow)this.NewRow();
            }

            public void Add設定データRow(設定データRow row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 設定データRow(builder);
            }
        }

        /// <summary>設定データ の行</summary>
        public class 設定データRow : DataRow
        {
            internal 設定データRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string 項目名称 { get { return (string)this["項目名称"]; } set { this["項目名称"] = value; } }
            /// <summary>
            /// Any 設定値 column left unset stays DBNull, and its getter throws InvalidCastException.
            /// A reader must test IsNull or know which column its item uses.
            /// </summary>
            public string 設定値string { get { return (string)this["設定値string"]; } set { this["設定値string"] = value; } }
            public int 設定値int { get { return (int)this["設定値int"]; } set { this["設定値int"] = value; } }
            public bool 設定値bool { get { return (bool)this["設定値bool"]; } set { this["設定値bool"] = value; } }
            public DateTime 設定値DateTime { get { return (DateTime)this["設定値DateTime"]; } set { this["設定値DateTime"] = value; } }
        }
        #endregion
    }
}

/*
 * Models the 画面設定 table in memory, with one row per screen name and a group visibility mask.
 * 画面設定Row instances come from NewRowFromBuilder, so New画面設定Row can cast the result of NewRow.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region 画面設定
        // SQL Server のテーブル [画面設定]
        //   画面名称 nvarchar(50) NOT NULL
        //   グループ int NULL
        // グループ はグループ 1～12 の表示フラグ（ビット n-1、既定 0xFFF）。

        /// <summary>画面設定（PCData.TbScreenSetting）</summary>
        public class 画面設定DataTable : TypedTable<画面設定Row>
        {
            public 画面設定DataTable() : base("画面設定")
            {
                this.Columns.Add("画面名称", typeof(string));
                this.Columns.Add("グループ", typeof(int));
            }

            public 画面設定Row New画面設定Row()
            {
                return (画面設定Row)this.NewRow();
            }

            public void Add画面設定Row(画面設定Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 画面設定Row(builder);
            }
        }

        /// <summary>画面設定 の行</summary>
        public class 画面設定Row : DataRow
        {
            internal 画面設定Row(DataRowBuilder builder) : base(builder)
            {
            }

            public string 画面名称 { get { return (string)this["画面名称"]; } set { this["画面名称"] = value; } }
            /// <summary>
            /// As an example of the mask, group 5 uses bit 4, which is value 16. 0xFFF has bits 0
            /// to 11 all set, so every group is shown. A NULL グループ makes this getter throw.
            /// </summary>
            public int グループ { get { return (int)this["グループ"]; } set { this["グループ"] = value; } }
        }
        #endregion
    }
}

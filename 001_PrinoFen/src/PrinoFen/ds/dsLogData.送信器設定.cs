/*
 * Models the 送信器設定 table in memory, with one row per transmitter. Each row holds the name, group,
 * record count and latest date, plus per-channel units and decimal positions. The constructor
 * declares nine columns with CLR types mapped from SQL, with tinyint as byte and smallint as
 * short. NewRowFromBuilder creates 送信器設定Row objects so New送信器設定Row can cast, and the properties
 * read and write the columns by name.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region 送信器設定
        // SQL Server のテーブル [送信器設定]
        //   送信器ID int NOT NULL PRIMARY KEY
        //   送信器名称 nvarchar(100) NULL
        //   グループ番号 tinyint NULL
        //   収録データ数 int NULL
        //   最新日付 datetime NULL
        //   単位1 nvarchar(20) NULL
        //   単位2 nvarchar(20) NULL
        //   小数点位置1 smallint NULL
        //   小数点位置2 smallint NULL
        // MSPL の列は TransmitterSettingColumnAdd が ALTER TABLE で追加する（この型付きテーブルには持たない）。

        /// <summary>送信器設定（PCData.TbTrn）</summary>
        public class 送信器設定DataTable : TypedTable<送信器設定Row>
        {
            public 送信器設定DataTable() : base("送信器設定")
            {
                this.Columns.Add("送信器ID", typeof(int));
                this.Columns.Add("送信器名称", typeof(string));
                // グループ番号 is a byte, so it holds 0 to 255, and assigning an int needs an explicit
                // cast.
                this.Columns.Add("グループ番号", typeof(byte));
                this.Columns.Add("収録データ数", typeof(int));
                // 最新日付 maps datetime to DateTime. A NULL value is DBNull here, not
                // DateTime.MinValue.
                this.Columns.Add("最新日付", typeof(DateTime));
                this.Columns.Add("単位1", typeof(string));
                this.Columns.Add("単位2", typeof(string));
                this.Columns.Add("小数点位置1", typeof(short));
                this.Columns.Add("小数点位置2", typeof(short));
            }

            public 送信器設定Row New送信器設定Row()
            {
                return (送信器設定Row)this.NewRow();
            }

            public void Add送信器設定Row(送信器設定Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 送信器設定Row(builder);
            }
        }

        /// <summary>送信器設定 の行</summary>
        public class 送信器設定Row : DataRow
        {
            internal 送信器設定Row(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Only 送信器ID is NOT NULL. Every other getter throws InvalidCastException on DBNull,
            /// for example reading 最新日付 on a row where it was never set.
            /// </summary>
            public int 送信器ID { get { return (int)this["送信器ID"]; } set { this["送信器ID"] = value; } }
            public string 送信器名称 { get { return (string)this["送信器名称"]; } set { this["送信器名称"] = value; } }
            public byte グループ番号 { get { return (byte)this["グループ番号"]; } set { this["グループ番号"] = value; } }
            public int 収録データ数 { get { return (int)this["収録データ数"]; } set { this["収録データ数"] = value; } }
            public DateTime 最新日付 { get { return (DateTime)this["最新日付"]; } set { this["最新日付"] = value; } }
            public string 単位1 { get { return (string)this["単位1"]; } set { this["単位1"] = value; } }
            public string 単位2 { get { return (string)this["単位2"]; } set { this["単位2"] = value; } }
            public short 小数点位置1 { get { return (short)this["小数点位置1"]; } set { this["小数点位置1"] = value; } }
            public short 小数点位置2 { get { return (short)this["小数点位置2"]; } set { this["小数点位置2"] = value; } }
        }
        #endregion
    }
}

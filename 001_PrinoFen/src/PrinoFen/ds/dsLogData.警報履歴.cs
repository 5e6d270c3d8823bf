/*
 * Models the 警報履歴 table in memory, with one row per alarm event. Each row records the receiver and
 * transmitter involved, the time of the reading, the two channel values with their units, four int
 * alarm columns and a text description. The constructor fixes fifteen columns with CLR types
 * mapped from SQL, with real as float. NewRowFromBuilder builds every row as 警報履歴Row, so
 * New警報履歴Row can cast it, and the row properties read and write the columns by name.
 */
using System;
using System.Data;

namespace PrinoFen.ds
{
    public partial class dsLogData
    {
        #region 警報履歴
        // SQL Server のテーブル [警報履歴]
        //   発生日時 datetime NOT NULL
        //   受信器ID int NOT NULL
        //   受信器名 nvarchar(100) NULL
        //   送信器ID int NOT NULL
        //   送信器名 nvarchar(100) NULL
        //   測定日時 datetime NULL
        //   CH1 real NULL
        //   CH2 real NULL
        //   単位1 nvarchar(20) NULL
        //   単位2 nvarchar(20) NULL
        //   CH1測定警報 int NULL
        //   CH2測定警報 int NULL
        //   機器異常警報 int NULL
        //   データ欠損警報 int NULL
        //   警報内容 nvarchar(100) NULL
        // 主キーなし（受信器警報は同じ秒に重ねて登録されうる）。Update は (発生日時, 受信器ID, 送信器ID) をキーにする。
        // 送信器ID = -1 は受信器の警報。

        /// <summary>警報履歴</summary>
        public class 警報履歴DataTable : TypedTable<警報履歴Row>
        {
            public 警報履歴DataTable() : base("警報履歴")
            {
                // 発生日時, 受信器ID and 送信器ID are NOT NULL in the database, so these three getters can
                // be read on a stored row without IsNull.
                this.Columns.Add("発生日時", typeof(DateTime));
                this.Columns.Add("受信器ID", typeof(int));
                this.Columns.Add("受信器名", typeof(string));
                // 送信器ID stays a non-null int even for receiver alarms, which carry the marker -1
                // rather than NULL.
                this.Columns.Add("送信器ID", typeof(int));
                this.Columns.Add("送信器名", typeof(string));
                this.Columns.Add("測定日時", typeof(DateTime));
                // real is single precision in SQL Server, hence float, so a value such as 0.1
                // comes back as the nearest float, not an exact decimal.
                this.Columns.Add("CH1", typeof(float));
                this.Columns.Add("CH2", typeof(float));
                this.Columns.Add("単位1", typeof(string));
                this.Columns.Add("単位2", typeof(string));
                this.Columns.Add("CH1測定警報", typeof(int));
                this.Columns.Add("CH2測定警報", typeof(int));
                this.Columns.Add("機器異常警報", typeof(int));
                this.Columns.Add("データ欠損警報", typeof(int));
                this.Columns.Add("警報内容", typeof(string));
            }

            public 警報履歴Row New警報履歴Row()
            {
                return (警報履歴Row)this.NewRow();
            }

            public void Add警報履歴Row(警報履歴Row row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 警報履歴Row(builder);
            }
        }

        /// <summary>警報履歴 の行</summary>
        public class 警報履歴Row : DataRow
        {
            internal 警報履歴Row(DataRowBuilder builder) : base(builder)
            {
            }

            public DateTime 発生日時 { get { return (DateTime)this["発生日時"]; } set { this["発生日時"] = value; } }
            public int 受信器ID { get { return (int)this["受信器ID"]; } set { this["受信器ID"] = value; } }
            public string 受信器名 { get { return (string)this["受信器名"]; } set { this["受信器名"] = value; } }
            public int 送信器ID { get { return (int)this["送信器ID"]; } set { this["送信器ID"] = value; } }
            public string 送信器名 { get { return (string)this["送信器名"]; } set { this["送信器名"] = value; } }
            public DateTime 測定日時 { get { return (DateTime)this["測定日時"]; } set { this["測定日時"] = value; } }
            /// <summary>
            /// 測定日時, CH1, CH2, the units and the alarm columns are nullable, so their getters throw
            /// InvalidCastException when the row holds DBNull.
            /// </summary>
            public float CH1 { get { return (float)this["CH1"]; } set { this["CH1"] = value; } }
            public float CH2 { get { return (float)this["CH2"]; } set { this["CH2"] = value; } }
            public string 単位1 { get { return (string)this["単位1"]; } set { this["単位1"] = value; } }
            public string 単位2 { get { return (string)this["単位2"]; } set { this["単位2"] = value; } }
            public int CH1測定警報 { get { return (int)this["CH1測定警報"]; } set { this["CH1測定警報"] = value; } }
            public int CH2測定警報 { get { return (int)this["CH2測定警報"]; } set { this["CH2測定警報"] = value; } }
            public int 機器異常警報 { get { return (int)this["機器異常警報"]; } set { this["機器異常警報"] = value; } }
            public int データ欠損警報 { get { return (int)this["データ欠損警報"]; } set { this["データ欠損警報"] = value; } }
            public string 警報内容 { get { return (string)this["警報内容"]; } set { this["警報内容"] = value; } }
        }
        #endregion
    }
}

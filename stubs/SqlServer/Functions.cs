// T-SQL の関数のうち SQLite にないもの（CONVERT, DATEPART, DATEADD, DATEDIFF）。日時は "yyyy-MM-dd HH:mm:ss.fff" の文字列
using System.Globalization;

namespace SqlServerStub
{
    static class Functions
    {
        static readonly CultureInfo INV = CultureInfo.InvariantCulture;

        static DateTime? Date(object v) => v is string s && DateTime.TryParse(s, INV, DateTimeStyles.None, out var d) ? d : null;

        // CONVERT(型, 値[, スタイル])
        public static object Convert(string type, object v, int style)
        {
            if (v == null) return null;
            string b = type.Split('(')[0];
            int len = type.Contains('(') && int.TryParse(type.Split('(', ')')[1], out int n) && n > 0 ? n : int.MaxValue;
            switch (b)
            {
                case "int": case "bigint": case "smallint": case "tinyint": case "bit":
                    // Integer targets truncate parsed text, so CONVERT(int, '1.9') gives 1 where
                    // SQL Server raises a conversion error. The ranges of tinyint, smallint and
                    // int are not checked either.
                    return v is string s0 ? (long)double.Parse(s0, INV) : System.Convert.ToInt64(v, INV);
                case "real": case "float": case "decimal": case "numeric":
                    // decimal and numeric become double here, not exact values with the declared
                    // precision and scale.
                    return System.Convert.ToDouble(v, INV);
                case "datetime": case "smalldatetime": case "date": case "datetime2":
                    var d0 = Date(v);
                    return d0 == null ? v : TdsReader.Canon(b == "date" ? d0.Value.Date : d0.Value);
            }
            string text;
            var d = Date(v);
            if (d != null && v is string vs && vs.Length >= 10)
            {
                switch (style)
                {
                    case 111: text = d.Value.ToString("yyyy/MM/dd", INV); break;
                    case 112: text = d.Value.ToString("yyyyMMdd", INV); break;
                    case 108: text = d.Value.ToString("HH:mm:ss", INV); break;
                    // Style 126 is written the same way as 121, with a space. SQL Server's ISO
                    // 8601 style puts a T between the date and the time.
                    case 121: case 126: text = d.Value.ToString("yyyy-MM-dd HH:mm:ss.fff", INV); break;
                    case 120: text = d.Value.ToString("yyyy-MM-dd HH:mm:ss", INV); break;
                    // Any other style, such as 101 or 103, falls back to this one format.
                    default: text = d.Value.ToString("MMM d yyyy h:mmtt", INV); break;
                }
            }
            else text = v is double dv ? dv.ToString("R", INV) : System.Convert.ToString(v, INV);
            return text.Length > len ? text.Substring(0, len) : text;
        }

        static string Part(string p)
        {
            switch (p)
            {
                case "yy": case "yyyy": case "year": return "year";
                case "mm": case "m": case "month": return "month";
                case "dd": case "d": case "day": return "day";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
                case "dw": case "weekday": return "weekday";
                default: throw new SqlError(155, $"'{p}' is not a recognized datepart option.", 15);
            }
        }

        public static object DatePart(string part, object v)
        {
            var d = Date(v);
            if (d == null) return null;
            var x = d.Value;
            switch (Part(part))
            {
                case "year": return (long)x.Year;
                case "month": return (long)x.Month;
                case "day": return (long)x.Day;
                case "hour": return (long)x.Hour;
                case "minute": return (long)x.Minute;
                case "second": return (long)x.Second;
                case "millisecond": return (long)x.Millisecond;
                default: return (long)x.DayOfWeek + 1;
            }
        }

        public static object DateAdd(string part, long n, object v)
        {
            var d = Date(v);
            if (d == null) return null;
            var x = d.Value;
            switch (Part(part))
            {
                case "year": x = x.AddYears((int)n); break;
                case "month": x = x.AddMonths((int)n); break;
                case "day": case "weekday": x = x.AddDays(n); break;
                case "hour": x = x.AddHours(n); break;
                case "minute": x = x.AddMinutes(n); break;
                case "second": x = x.AddSeconds(n); break;
                default: x = x.AddMilliseconds(n); break;
            }
            return TdsReader.Canon(x);
        }

        // 境界を越えた数（SQL Server と同じ数え方）
        public static object DateDiff(string part, object a, object b)
        {
            var da = Date(a);
            var db = Date(b);
            if (da == null || db == null) return null;
            DateTime x = da.Value, y = db.Value;
            switch (Part(part))
            {
                case "year": return (long)(y.Year - x.Year);
                case "month": return (long)((y.Year - x.Year) * 12 + y.Month - x.Month);
                case "day": case "weekday": return (long)(y.Date - x.Date).TotalDays;
                case "hour": return (long)((y.Date - x.Date).TotalHours + y.Hour - x.Hour);
                case "minute": return (long)((y.Date - x.Date).TotalMinutes + (y.Hour - x.Hour) * 60 + y.Minute - x.Minute);
                case "second": return (long)(new DateTime(y.Year, y.Month, y.Day, y.Hour, y.Minute, y.Second) - new DateTime(x.Year, x.Month, x.Day, x.Hour, x.Minute, x.Second)).TotalSeconds;
                default: return (long)(y - x).TotalMilliseconds;
            }
        }
    }
}

// Stand-in for SQL Server (+ Agent + Browser): the T-SQL functions and conversions SQLite lacks,
// registered on each connection. Datetimes are kept as text 'yyyy-MM-dd HH:mm:ss.fff'.
using System;
using System.Globalization;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Implements the T-SQL scalar functions and conversions that SQLite lacks as C# callbacks,
    /// registered on each connection under tsql_ names. Coerce and the date helpers keep datetimes
    /// as 'yyyy-MM-dd HH:mm:ss.fff' text. To maps stored values back to the result column types.
    /// </summary>
    static class Functions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss" };

        public static object N(object v) { return v is DBNull ? null : v; }

        public static string Date(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv); }

        public static bool TryDate(object v, out DateTime d)
        {
            d = DateTime.MinValue;
            if (v is DateTime) { d = (DateTime)v; return true; }
            var s = v as string;
            return s != null && (DateTime.TryParseExact(s.Trim(), DateFormats, Inv, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, Inv, DateTimeStyles.None, out d));
        }

        static DateTime D(object v)
        {
            DateTime d;
            if (TryDate(v, out d)) return d;
            if (v is long || v is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
            throw new SqlErr(241, "Conversion failed when converting date and/or time from character string.");
        }

        static bool Num(object v, out double d)
        {
            d = 0;
            if (v is long || v is double) { d = Convert.ToDouble(v); return true; }
            return v is string && double.TryParse((string)v, NumberStyles.Float, Inv, out d);
        }

        /// <summary>
        /// T-SQL '+': strings concatenate, numbers add, a string meeting a number is read as a number
        /// (a datetime string gets days added).
        /// </summary>
        public static object Add(object a, object b)
        {
            a = N(a); b = N(b);
            if (a == null || b == null) return null;
            if (a is string && b is string) return (string)a + (string)b;
            DateTime dt;
            if (a is string && !(b is string) && DateText(a, out dt)) return Date(dt.AddDays(Convert.ToDouble(b)));
            double x, y;
            // A non-numeric string meeting a number is concatenated here, unlike SQL Server, which
            // raises conversion error 245.
            if (!Num(a, out x) || !Num(b, out y)) return Session.Str(a) + Session.Str(b);
            if (a is double || b is double || (a is string && ((string)a).Contains('.')) || (b is string && ((string)b).Contains('.'))) return x + y;
            return (long)x + (long)y;
        }

        static bool DateText(object v, out DateTime d)
        {
            d = DateTime.MinValue;
            return v is string && ((string)v).Length >= 10 && ((string)v)[4] == '-' && TryDate(v, out d);
        }

        public static object Neg(object v)
        {
            v = N(v);
            return v == null ? null : v is long ? (object)(-(long)v) : -Convert.ToDouble(v, Inv);
        }

        /// <summary>
        /// Converts a value to a declared type (variables, parameters, CONVERT/CAST).
        /// </summary>
        public static object Coerce(string type, object v, object style = null, bool convert = false)
        {
            v = N(v);
            if (v == null || type == null) return v;
            string t = type.ToLowerInvariant();
            int paren = t.IndexOf('(');
            int size = -1;
            if (paren > 0) { int.TryParse(t.Substring(paren + 1).TrimEnd(')').Split(',')[0], out size); t = t.Substring(0, paren); }
            if (v is bool) v = (bool)v ? 1L : 0L;
            if (v is DateTime) v = Date((DateTime)v);
            if (v is Guid) v = ((Guid)v).ToString().ToUpperInvariant();
            if (v is decimal || v is float) v = Convert.ToDouble(v);
            if (v is int || v is short || v is byte) v = Convert.ToInt64(v);
            double d;
            switch (t)
            {
                case "int": case "bigint": case "smallint": case "tinyint":
                    if (v is long) return v;
                    if (v is double) return (long)Math.Truncate((double)v);
                    if (!Num(((string)v).Trim(), out d)) throw new SqlErr(245, "Conversion failed when converting the varchar value '" + v + "' to data type " + t + ".");
                    // A decimal string such as '1.5' gives 1 in this stub, unlike SQL Server,
                    // which raises a conversion error for it.
                    return (long)d;
                case "bit":
                    if (v is string && (Eq(v, "true") || Eq(v, "false"))) return Eq(v, "true") ? 1L : 0L;
                    // A string that is neither a number nor true/false gives 0 here, unlike SQL
                    // Server, which raises a conversion error.
                    return Num(v, out d) && d != 0 ? 1L : 0L;
                case "float": case "real": case "decimal": case "numeric": case "money": case "smallmoney":
                    if (!Num(v, out d)) throw new SqlErr(8114, "Error converting data type varchar to " + t + ".");
                    return d;
                case "datetime": case "smalldatetime": case "datetime2": return Date(D(v));
                case "date": return Date(D(v).Date).Substring(0, 10);
                case "uniqueidentifier": return Session.Str(v).ToUpperInvariant();
            }
            if (t.Contains("char") || t.Contains("text") || t == "sysname")
            {
                string s;
                DateTime dt;
                if (v is string && style != null && DateText(v, out dt)) s = DateStyle(dt, Convert.ToInt32(style));
                else s = Session.Str(v);
                if (size < 0 && convert && t.Contains("char") && type.IndexOf('(') < 0) size = 30;
                return size > 0 && s.Length > size ? s.Substring(0, size) : s;
            }
            return v;
        }

        static bool Eq(object v, string s) { return string.Equals((string)v, s, StringComparison.OrdinalIgnoreCase); }

        static string DateStyle(DateTime d, int style)
        {
            switch (style)
            {
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 104: return d.ToString("dd.MM.yyyy", Inv);
                case 105: return d.ToString("dd-MM-yyyy", Inv);
                case 108: return d.ToString("HH:mm:ss", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 126: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                default: return d.ToString("MMM ", Inv) + d.Day.ToString().PadLeft(2) + d.ToString(" yyyy ", Inv) + d.ToString("h:mmtt", Inv).PadLeft(7);
            }
        }

        /// <summary>
        /// A SQLite value as the result column's type.
        /// </summary>
        public static object To(CT type, object v)
        {
            if (v == null) return null;
            switch (type)
            {
                case CT.Int: return Convert.ToInt32(v, Inv);
                case CT.BigInt: return Convert.ToInt64(v, Inv);
                case CT.Bit: return Convert.ToInt64(v, Inv) != 0;
                case CT.Float: return Convert.ToDouble(v, Inv);
                case CT.DateTime: return D(v);
                case CT.Guid: return Guid.Parse(Session.Str(v));
                default: return v is byte[] ? BitConverter.ToString((byte[])v) : Session.Str(v);
            }
        }

        static long Diff(string part, DateTime a, DateTime b)
        {
            switch (part)
            {
                case "year": case "yy": case "yyyy": return b.Year - a.Year;
                case "month": case "mm": case "m": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                // Whole seven-day spans are counted here, unlike SQL Server, which counts the
                // Sunday boundaries crossed: Saturday to the next Sunday gives 0 in this stub and
                // 1 in SQL Server.
                case "week": case "wk": case "ww": return (long)Math.Floor((b.Date - a.Date).TotalDays / 7);
                case "hour": case "hh": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "minute": case "mi": case "n": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "second": case "ss": case "s": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                case "millisecond": case "ms": return (long)(b - a).TotalMilliseconds;
                // Unlisted parts, quarter among them, fall to a day count here, while SQL Server
                // counts quarter boundaries.
                default: return (long)(b.Date - a.Date).TotalDays;
            }
        }

        static long Trunc(DateTime d, long unit) { return d.Ticks - d.Ticks % unit; }

        static DateTime AddPart(string part, double n, DateTime d)
        {
            int i = (int)n;
            switch (part)
            {
                case "year": case "yy": case "yyyy": return d.AddYears(i);
                case "quarter": case "qq": return d.AddMonths(3 * i);
                case "month": case "mm": case "m": return d.AddMonths(i);
                case "week": case "wk": case "ww": return d.AddDays(7 * i);
                case "hour": case "hh": return d.AddHours(i);
                case "minute": case "mi": case "n": return d.AddMinutes(i);
                case "second": case "ss": case "s": return d.AddSeconds(i);
                case "millisecond": case "ms": return d.AddMilliseconds(i);
                default: return d.AddDays(i);
            }
        }

        static long Part(string part, DateTime d)
        {
            switch (part)
            {
                case "year": case "yy": case "yyyy": return d.Year;
                case "quarter": case "qq": return (d.Month + 2) / 3;
                case "month": case "mm": case "m": return d.Month;
                case "dayofyear": case "dy": case "y": return d.DayOfYear;
                case "weekday": case "dw": return (int)d.DayOfWeek + 1;
                case "hour": case "hh": return d.Hour;
                case "minute": case "mi": case "n": return d.Minute;
                case "second": case "ss": case "s": return d.Second;
                // Unlisted parts such as week or millisecond give the day of the month here, while
                // SQL Server returns the part asked for.
                default: return d.Day;
            }
        }

        public static void Register(SqliteConnection c)
        {
            c.CreateFunction("tsql_add", (object a, object b) => Add(a, b));
            c.CreateFunction("tsql_convert", (string t, object v, object s) => Coerce(t, v, N(s), true));
            c.CreateFunction("tsql_dateadd", (string p, object n, object d) => N(n) == null || N(d) == null ? null : Date(AddPart(p, Convert.ToDouble(n, Inv), D(d))));
            c.CreateFunction("tsql_datediff", (string p, object a, object b) => N(a) == null || N(b) == null ? null : (object)Diff(p, D(a), D(b)));
            c.CreateFunction("tsql_datepart", (string p, object d) => N(d) == null ? null : (object)Part(p, D(d)));
            c.CreateFunction("tsql_len", (object s) => N(s) == null ? null : (object)(long)Session.Str(s).TrimEnd(' ').Length);
            c.CreateFunction("tsql_charindex", (object f, object s, object st) =>
            {
                if (N(f) == null || N(s) == null) return null;
                int from = N(st) == null ? 0 : Math.Max(0, Convert.ToInt32(st) - 1);
                string str = Session.Str(s);
                return from > str.Length ? 0L : (object)(long)(str.IndexOf(Session.Str(f), from, StringComparison.OrdinalIgnoreCase) + 1);
            });
            // A negative length gives an empty string here, unlike SQL Server, which raises an
            // invalid length error.
            c.CreateFunction("tsql_left", (object s, object n) => N(s) == null ? null : new string(Session.Str(s).Take(Convert.ToInt32(n)).ToArray()));
            c.CreateFunction("tsql_right", (object s, object n) =>
            {
                if (N(s) == null) return null;
                string str = Session.Str(s);
                return str.Substring(Math.Max(0, str.Length - Convert.ToInt32(n)));
            });
            // A negative count makes the .NET call throw here, while SQL Server returns NULL;
            // tsql_replicate below does the same.
            c.CreateFunction("tsql_space", (long n) => new string(' ', (int)n));
            c.CreateFunction("tsql_replicate", (object s, long n) => N(s) == null ? null : string.Concat(Enumerable.Repeat(Session.Str(s), (int)n)));
            c.CreateFunction("tsql_floor", (double d) => Math.Floor(d));
            c.CreateFunction("tsql_ceiling", (double d) => Math.Ceiling(d));
            c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        }
    }
}

// Part of the SQL Server stand-in: the T-SQL date functions that SQLite lacks, as SQLite functions.
// Dates are read as SQLite stores them (ISO text); day 0 is 1900-01-01 as in SQL Server.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal static class TSqlFunctions
    {
        private static bool _registered;
        private static readonly DateTime DayZero = new DateTime(1900, 1, 1);

        public static void Register()
        {
            if (_registered)
                return;
            SqliteFunction.RegisterFunction(typeof(GetDate));
            SqliteFunction.RegisterFunction(typeof(DateAdd));
            SqliteFunction.RegisterFunction(typeof(DateDiff));
            SqliteFunction.RegisterFunction(typeof(NewId));
            _registered = true;
        }

        internal static string Format(DateTime value) => value.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture).TrimEnd('.');

        private static DateTime ToDate(object value)
        {
            if (value == null || value is DBNull)
                throw new ArgumentNullException(nameof(value));
            if (value is DateTime)
                return (DateTime)value;
            if (value is string)
                return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            return DayZero.AddDays(Convert.ToDouble(value, CultureInfo.InvariantCulture));
        }

        /// <summary>NEWID(): a new uniqueidentifier, as text in the form the stand-in binds Guid parameters.</summary>
        [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class NewId : SqliteFunction
        {
            public override object Invoke(object[] args) => Guid.NewGuid().ToString();
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class GetDate : SqliteFunction
        {
            /// <summary>
            /// Keeps DateTime.Now to the tick, while SQL Server's GETDATE returns a datetime
            /// rounded to steps of about 3 ms.
            /// </summary>
            public override object Invoke(object[] args) => Format(DateTime.Now);
        }

        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[1] is DBNull || args[2] is DBNull)
                    return DBNull.Value;
                var date = ToDate(args[2]);
                // Convert.ToInt32 rounds a fractional number, so 1.5 becomes 2, where SQL Server's
                // DATEADD truncates it to 1.
                var number = Convert.ToInt32(args[1], CultureInfo.InvariantCulture);
                switch (Convert.ToString(args[0]).ToLowerInvariant())
                {
                    case "year": case "yy": case "yyyy": return Format(date.AddYears(number));
                    case "month": case "mm": case "m": return Format(date.AddMonths(number));
                    case "day": case "dd": case "d": return Format(date.AddDays(number));
                    case "hour": case "hh": return Format(date.AddHours(number));
                    case "minute": case "mi": case "n": return Format(date.AddMinutes(number));
                    case "second": case "ss": case "s": return Format(date.AddSeconds(number));
                    // Only year through second are handled here; other date parts that SQL Server
                    // accepts, such as quarter, week or millisecond, throw NotSupportedException.
                    default: throw new NotSupportedException("DATEADD date part " + args[0]);
                }
            }
        }

        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[1] is DBNull || args[2] is DBNull)
                    return DBNull.Value;
                DateTime start = ToDate(args[1]), end = ToDate(args[2]);
                switch (Convert.ToString(args[0]).ToLowerInvariant())
                {
                    case "year": case "yy": case "yyyy": return (long)(end.Year - start.Year);
                    case "month": case "mm": case "m": return (long)((end.Year - start.Year) * 12 + end.Month - start.Month);
                    case "day": case "dd": case "d": return (long)(end.Date - start.Date).TotalDays;
                    case "hour": case "hh": return (long)(end.Ticks / TimeSpan.TicksPerHour - start.Ticks / TimeSpan.TicksPerHour);
                    case "minute": case "mi": case "n": return (long)(end.Ticks / TimeSpan.TicksPerMinute - start.Ticks / TimeSpan.TicksPerMinute);
                    case "second": case "ss": case "s": return (long)(end.Ticks / TimeSpan.TicksPerSecond - start.Ticks / TimeSpan.TicksPerSecond);
                    default: throw new NotSupportedException("DATEDIFF date part " + args[0]);
                }
            }
        }
    }
}

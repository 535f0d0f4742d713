// Stand-in for SQL Server: SQL Server can't be had here, so this is SQLite (Microsoft.Data.Sqlite)
// behind a DbProviderFactory, plus the T-SQL functions that the library's SQL uses and SQLite lacks
// (LEN, LEFT, GETDATE, DATEADD with a bare datepart). SQLite does the storage and querying.
using System;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }
    }

    public class StandInConnection : SqliteConnection
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public override void Open()
        {
            base.Open();
            CreateFunction("LEN", (string s) => s == null ? (int?)null : s.TrimEnd(' ').Length);
            CreateFunction("LEFT", (string s, int n) => s == null ? null : s.Substring(0, Math.Min(Math.Max(n, 0), s.Length)));
            CreateFunction("GETDATE", () => DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture));
            CreateFunction("DATEADD", (string part, int n, string date) => DateAdd(part, n, date));
        }

        // The reports' SQL adds months only (DATEADD(M, n, date)).
        private static string DateAdd(string part, int n, string date)
        {
            if (part.ToUpperInvariant() != "M")
            {
                throw new ArgumentException("DATEADD datepart not supported: " + part);
            }
            return date == null ? null : DateTime.Parse(date, CultureInfo.InvariantCulture).AddMonths(n).ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }
    }

    public class StandInCommand : SqliteCommand
    {
        // T-SQL names DATEADD's datepart bare (DATEADD(M, ...)); SQLite would read it as a column,
        // so it is quoted before SQLite sees it.
        private static readonly Regex DatePart = new Regex(@"\bDATEADD\s*\(\s*([A-Za-z]+)\s*,", RegexOptions.IgnoreCase);

        public override string CommandText
        {
            get { return base.CommandText; }
            set { base.CommandText = value == null ? null : DatePart.Replace(value, "DATEADD('$1',"); }
        }
    }
}

// SQL Server stand-in: turns the T-SQL the code sends into SQLite's dialect when the command runs.
// Schemas: dbo.X -> X, jobs./config./doc./audit. X -> jobs_X ... (also [jobs].[X], "jobs"."X");
// GETDATE(), GETDATE()+n, ISNULL, DATEADD, DATEDIFF, CONVERT; DBCC SHRINKDATABASE -> VACUUM.
// Stored procedures and functions: SQLite has none, so, as SQL Server keeps them in the database,
// the schema script keeps each routine's body (SQLite SQL) in the table sqlserver_routines, and a
// call - "EXEC [dbo.]name args" (also the CommandText of the EDMX function imports),
// "name @a = {0}, ...", a bare "name", or name(args) inside a statement - runs that body with the
// call's arguments in place of the routine's parameters.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace VELTADEX.Stubs.SqlServer
{
    internal static class TSql
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex Literal = new Regex("'(?:[^']|'')*'");
        private static readonly Regex Masked = new Regex("\u0001(\\d+)\u0002");
        private static readonly Regex Dbo = new Regex(@"(?<![\w\].""])(?:\[dbo\]|""dbo""|dbo)\s*\.\s*(?=[\[""\w])", Options);
        private static readonly Regex Schema = new Regex(
            @"(?<![\w\].""])(?:\[(?<s>jobs|config|doc|audit)\]|""(?<s>jobs|config|doc|audit)""|(?<s>jobs|config|doc|audit))\s*\.\s*(?:\[(?<b>\w+)\]|""(?<q>\w+)""|(?<w>\w+))", Options);
        private static readonly Regex Shrink = new Regex(@"^\s*DBCC\s+SHRINKDATABASE\b.*$", Options);
        private static readonly Regex Exec = new Regex(@"^\s*EXEC(?:UTE)?\s+\[?(?<name>\w+)\]?(?<args>.*?)[\s;]*$", Options);
        private static readonly Regex Bare = new Regex(@"^\s*\[?(?<name>\w+)\]?(?:\s+(?<args>@.*?))?[\s;]*$", Options);
        private static readonly Regex Builtin = new Regex(@"(?<![\w.])(?<name>GETDATE|ISNULL|DATEADD|DATEDIFF|CONVERT)\s*\(", Options);
        private static readonly Regex Call = new Regex(@"(?<![\w.\[])\[?(?<name>\w+)\]?\s*\(", Options);
        private static readonly Regex NamedArgument = new Regex(@"^\s*@(?<name>\w+)\s*=\s*(?<value>.*?)\s*$", Options);
        private static readonly Regex Parameter = new Regex(@"@(?<name>\w+)\b");
        private static readonly ConcurrentDictionary<string, Dictionary<string, Routine>> Catalog =
            new ConcurrentDictionary<string, Dictionary<string, Routine>>();

        private sealed class Routine
        {
            public string[] Parameters;
            public string Body;
        }

        public static string Translate(string sql, SQLiteCommand command)
        {
            if (string.IsNullOrWhiteSpace(sql))
                return sql;
            var literals = new List<string>();
            var text = Literal.Replace(sql, m =>
            {
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1) + "\u0002";
            });
            text = Dbo.Replace(text, "");
            text = Schema.Replace(text, m =>
            {
                var name = m.Groups["s"].Value.ToLowerInvariant() + "_" + m.Groups["b"].Value + m.Groups["q"].Value + m.Groups["w"].Value;
                return m.Groups["b"].Success ? "[" + name + "]" : m.Groups["q"].Success ? "\"" + name + "\"" : name;
            });
            if (Shrink.IsMatch(text))
                return "VACUUM";
            text = Builtins(text);
            text = Routines(text, command);
            return Masked.Replace(text, m => literals[int.Parse(m.Groups[1].Value)]);
        }

        private static readonly Regex CanonicalDiffDays = new Regex(@"(?<![\w.])DiffDays\s*\(", Options);

        /// <summary>
        /// EF's canonical functions that SQLite's SQL generator leaves as they are
        /// (DbFunctions.DiffDays).
        /// </summary>
        public static string Canonical(string sql) =>
            Calls(sql, CanonicalDiffDays, m => true, (m, args) =>
            {
                var a = Split(args).Select(x => Canonical(x).Trim()).ToList();
                return DateDiff("days", a[0], a[1]);
            });

        private static string Routines(string text, SQLiteCommand command)
        {
            var routines = RoutinesOf(command.Connection);
            var exec = Exec.Match(text);
            if (exec.Success)
                return Body(routines, exec.Groups["name"].Value, exec.Groups["args"].Value);
            var bare = Bare.Match(text);
            if (bare.Success && routines.ContainsKey(bare.Groups["name"].Value))
                return Body(routines, bare.Groups["name"].Value, bare.Groups["args"].Value);
            return Calls(text, Call, m => routines.ContainsKey(m.Groups["name"].Value),
                (m, args) => "(" + Body(routines, m.Groups["name"].Value, args) + ")");
        }

        private static string Body(Dictionary<string, Routine> routines, string name, string arguments)
        {
            var positional = new List<string>();
            var named = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var argument in Split(arguments))
            {
                var pair = NamedArgument.Match(argument);
                if (pair.Success)
                    named[pair.Groups["name"].Value] = pair.Groups["value"].Value;
                else
                    positional.Add(argument.Trim());
            }
            return Body(routines, name, positional, named);
        }

        private static string Body(Dictionary<string, Routine> routines, string name, List<string> positional, Dictionary<string, string> named)
        {
            if (!routines.TryGetValue(name, out var routine))
                throw new SQLiteException(SQLiteErrorCode.Error, $"Could not find stored procedure '{name}'.");
            return Parameter.Replace(routine.Body, m =>
            {
                var index = Array.FindIndex(routine.Parameters, p => string.Equals(p, m.Groups["name"].Value, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                    return m.Value;
                if (named.TryGetValue(routine.Parameters[index], out var value))
                    return value;
                // An omitted argument becomes NULL here. SQL Server instead uses the parameter's
                // declared default, and raises an error when the parameter has none.
                return index < positional.Count && positional[index].Length > 0 ? positional[index] : "NULL";
            });
        }

        /// <summary>
        /// Routines are read once per database file or connection string and kept for the life of
        /// the process, so rows added to sqlserver_routines later are not seen. SQL Server always
        /// runs a routine's current definition.
        /// </summary>
        private static Dictionary<string, Routine> RoutinesOf(SQLiteConnection connection) =>
            Catalog.GetOrAdd(connection.FileName ?? connection.ConnectionString, _ =>
            {
                var routines = new Dictionary<string, Routine>(StringComparer.OrdinalIgnoreCase);
                try
                {
                    using (var query = new SQLiteCommand("SELECT Name, Parameters, Body FROM sqlserver_routines", connection))
                    using (var reader = query.ExecuteReader())
                        while (reader.Read())
                            routines[reader.GetString(0)] = new Routine
                            {
                                Parameters = (reader.IsDBNull(1) ? "" : reader.GetString(1))
                                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim().TrimStart('@')).ToArray(),
                                Body = reader.GetString(2)
                            };
                }
                catch (SQLiteException)
                {
                    // A database without the routines table has no routines.
                }
                return routines;
            });

        private static string Builtins(string text) =>
            Calls(text, Builtin, m => true, (m, args) =>
            {
                var a = Split(args).Select(x => Builtins(x).Trim()).ToList();
                switch (m.Groups["name"].Value.ToUpperInvariant())
                {
                    case "GETDATE":
                        // This gives whole seconds only, while SQL Server's GETDATE() carries
                        // fractions of a second.
                        return "datetime('now','localtime')";
                    case "ISNULL":
                        return "IFNULL(" + string.Join(", ", a) + ")";
                    case "DATEADD":
                        // A fractional number is handed to SQLite as it is, so 1.5 with day adds a
                        // day and a half. SQL Server's DATEADD truncates the number to 1.
                        return "datetime(" + a[2] + ", (" + a[1] + ") || ' " + Unit(a[0]) + "')";
                    case "DATEDIFF":
                        return DateDiff(Unit(a[0]), Date(a[1]), Date(a[2]));
                    default:
                        // Any style argument, a[2], is ignored, unlike SQL Server's CONVERT, whose
                        // style changes how dates and numbers are formatted.
                        return Convert(a[0].ToLowerInvariant(), a[1]);
                }
            }, GetDatePlusDays);

        // T-SQL's GETDATE() + n adds n days.
        private static readonly Regex PlusDays = new Regex(@"^\s*(?<sign>[+-])\s*(?<n>\d+(?:\.\d+)?)");

        private static string GetDatePlusDays(string replacement, string rest, out int used)
        {
            used = 0;
            var plus = PlusDays.Match(rest);
            if (!replacement.StartsWith("datetime('now'") || !plus.Success)
                return replacement;
            used = plus.Length;
            return "datetime('now','localtime','" + plus.Groups["sign"].Value + plus.Groups["n"].Value + " days')";
        }

        // Day 0 of SQL Server's datetime is 1900-01-01.
        private static string Date(string value) => value == "0" ? "'1900-01-01'" : value;

        private static string Unit(string part)
        {
            switch (part.Trim().ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "years";
                case "month": case "mm": case "m": return "months";
                case "day": case "dd": case "d": case "dayofyear": case "dy": case "y": return "days";
                case "hour": case "hh": return "hours";
                case "minute": case "mi": case "n": return "minutes";
                case "second": case "ss": case "s": return "seconds";
                // Week, quarter, weekday and parts smaller than a second throw here, though SQL
                // Server's DATEADD and DATEDIFF accept them.
                default: throw new NotSupportedException("Date part " + part);
            }
        }

        // DATEDIFF counts the boundaries crossed between the two dates.
        private static string DateDiff(string unit, string from, string to)
        {
            switch (unit)
            {
                case "years": return $"(CAST(strftime('%Y', {to}) AS INTEGER) - CAST(strftime('%Y', {from}) AS INTEGER))";
                case "months": return $"((CAST(strftime('%Y', {to}) AS INTEGER) - CAST(strftime('%Y', {from}) AS INTEGER)) * 12 + CAST(strftime('%m', {to}) AS INTEGER) - CAST(strftime('%m', {from}) AS INTEGER))";
                case "days": return $"CAST(julianday(date({to})) - julianday(date({from})) AS INTEGER)";
                default:
                    var seconds = unit == "hours" ? 3600 : unit == "minutes" ? 60 : 1;
                    var format = unit == "hours" ? "%Y-%m-%d %H:00:00" : unit == "minutes" ? "%Y-%m-%d %H:%M:00" : "%Y-%m-%d %H:%M:%S";
                    return $"CAST(round((julianday(strftime('{format}', {to})) - julianday(strftime('{format}', {from}))) * 86400 / {seconds}) AS INTEGER)";
            }
        }

        private static string Convert(string type, string value)
        {
            if (type.StartsWith("date") || type.StartsWith("smalldatetime"))
                // A number converts as days since 1900-01-01.
                return (type == "date" ? "date(" : "datetime(") +
                       $"CASE WHEN typeof({value}) IN ('integer', 'real') THEN julianday('1900-01-01') + ({value}) ELSE {value} END)";
            // A length such as varchar(3) is dropped, so the value is not cut short as SQL Server
            // would cut it.
            if (type.Contains("char") || type.Contains("text"))
                return $"CAST({value} AS TEXT)";
            if (type.Contains("int") || type == "bit")
                return $"CAST({value} AS INTEGER)";
            // decimal, numeric and money end up as REAL, a binary floating value, not an exact
            // decimal as in SQL Server.
            return $"CAST({value} AS REAL)";
        }

        private delegate string Follow(string replacement, string rest, out int used);

        /// <summary>
        /// Replaces each call name(args) that the regex finds and accept allows, args being the text
        /// between its parentheses.
        /// </summary>
        private static string Calls(string text, Regex regex, Func<Match, bool> accept, Func<Match, string, string> replace, Follow follow = null)
        {
            var result = new StringBuilder();
            var position = 0;
            for (var m = regex.Match(text); m.Success; m = regex.Match(text, position))
            {
                var open = m.Index + m.Length - 1;
                var close = Close(text, open);
                if (!accept(m) || close < 0)
                {
                    result.Append(text, position, m.Index + m.Length - position);
                    position = m.Index + m.Length;
                    continue;
                }
                result.Append(text, position, m.Index - position);
                var replacement = replace(m, text.Substring(open + 1, close - open - 1));
                position = close + 1;
                if (follow != null)
                {
                    replacement = follow(replacement, text.Substring(position), out var used);
                    position += used;
                }
                result.Append(replacement);
            }
            return result.Append(text.Substring(position)).ToString();
        }

        private static int Close(string text, int open)
        {
            var depth = 0;
            for (var i = open; i < text.Length; i++)
                if (text[i] == '(')
                    depth++;
                else if (text[i] == ')' && --depth == 0)
                    return i;
            return -1;
        }

        private static List<string> Split(string arguments)
        {
            var parts = new List<string>();
            if (string.IsNullOrWhiteSpace(arguments))
                return parts;
            int depth = 0, start = 0;
            for (var i = 0; i < arguments.Length; i++)
                if (arguments[i] == '(')
                    depth++;
                else if (arguments[i] == ')')
                    depth--;
                else if (arguments[i] == ',' && depth == 0)
                {
                    parts.Add(arguments.Substring(start, i - start));
                    start = i + 1;
                }
            parts.Add(arguments.Substring(start));
            return parts;
        }
    }
}

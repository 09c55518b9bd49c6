// A stand-in for SQL Server Compact's ADO.NET provider, backed by SQLite.
// Rewrites the parts of SQL Server Compact's dialect that its callers use and SQLite lacks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Two rewrites, applied to one statement at a time:
    /// index names are made unique per table, as they are in SQL Server Compact;
    /// a quoted literal that INSERT or UPDATE assigns to a column declared DateTime is read in
    /// the current culture and stored as a sortable date, which compares and orders as text in
    /// time order and reads back as a DateTime.
    /// </summary>
    internal static class SqlDialect
    {
        /// <summary>The text form of DateTime values in the file.</summary>
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private static readonly Regex CreateIndex = new Regex(
            @"^(\s*CREATE\s+(?:UNIQUE\s+)?INDEX\s+)(\w+)(\s+ON\s+)(\w+)", RegexOptions.IgnoreCase);

        // A quoted literal, a word, a run of blanks, or any other character.
        private static readonly Regex Token = new Regex(@"'(?:[^']|'')*'|\w+|\s+|.", RegexOptions.Singleline);

        private static readonly Regex Name = new Regex(@"^\w+$");

        internal static string Translate(string sql, SqliteConnection connection)
        {
            if (CreateIndex.IsMatch(sql))
            {
                return CreateIndex.Replace(sql, "$1$2_$4$3$4", 1);
            }

            Statement statement = new Statement(sql);
            if (statement.Is(0, "INSERT") && statement.Is(1, "INTO") && statement[3] == "(")
            {
                ConvertInsert(statement, DateColumns(connection, statement[2]));
            }
            else if (statement.Is(0, "UPDATE"))
            {
                ConvertUpdate(statement, DateColumns(connection, statement[1]));
            }
            return statement.ToString();
        }

        // INSERT INTO table (a, b, ...) VALUES (x, y, ...): pairs each column with its value.
        private static void ConvertInsert(Statement statement, HashSet<string> dates)
        {
            List<string> columns = new List<string>();
            int i = 4;
            for (; i < statement.Count && statement[i] != ")"; i++)
            {
                if (statement[i] != ",")
                {
                    columns.Add(statement[i]);
                }
            }
            if (!statement.Is(i + 1, "VALUES") || statement[i + 2] != "(")
            {
                return;
            }
            int column = 0;
            int depth = 0;
            int start = i + 3;
            for (i = start; i < statement.Count; i++)
            {
                string word = statement[i];
                if (word == "(")
                {
                    depth++;
                }
                else if (word == ")" && depth > 0)
                {
                    depth--;
                }
                else if (depth == 0 && (word == "," || word == ")"))
                {
                    // Only a value that is a single literal is converted.
                    if (i - start == 1 && column < columns.Count && dates.Contains(columns[column]))
                    {
                        ConvertLiteral(statement, start, columns[column]);
                    }
                    column++;
                    start = i + 1;
                    if (word == ")")
                    {
                        break;
                    }
                }
            }
        }

        // UPDATE table SET a = 'x', ...: a literal right after "column =" (qualified or not).
        private static void ConvertUpdate(Statement statement, HashSet<string> dates)
        {
            for (int i = 3; i < statement.Count; i++)
            {
                if (statement[i - 1] == "=" && dates.Contains(statement[i - 2]))
                {
                    ConvertLiteral(statement, i, statement[i - 2]);
                }
            }
        }

        private static void ConvertLiteral(Statement statement, int i, string column)
        {
            string word = statement[i];
            if (word.Length < 2 || word[0] != '\'')
            {
                return;
            }
            string text = word.Substring(1, word.Length - 2).Replace("''", "'");
            DateTime date;
            if (!TryParseDate(text, out date))
            {
                throw new SqlCeException("The value '" + text + "' for column " + column + " is not a valid date.");
            }
            statement[i] = Quote(date);
        }

        private static bool TryParseDate(string text, out DateTime date)
        {
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }

        private static string Quote(DateTime date)
        {
            return "'" + date.ToString(DateFormat, CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>The columns of the table declared DateTime; none if there is no such table.</summary>
        private static HashSet<string> DateColumns(SqliteConnection connection, string table)
        {
            HashSet<string> columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (!Name.IsMatch(table))
            {
                return columns;
            }
            using (SqliteCommand command = new SqliteCommand("PRAGMA table_info(" + table + ")", connection))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (string.Equals(Convert.ToString(reader["type"]), "DateTime", StringComparison.OrdinalIgnoreCase))
                    {
                        columns.Add(Convert.ToString(reader["name"]));
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// A statement cut into tokens. The indexer sees only the non-blank ones and reads
        /// past the end as an empty string; ToString joins all of them again.
        /// </summary>
        private sealed class Statement
        {
            private readonly List<string> tokens = new List<string>();
            private readonly List<int> words = new List<int>();

            internal Statement(string sql)
            {
                foreach (Match match in Token.Matches(sql))
                {
                    if (!char.IsWhiteSpace(match.Value[0]))
                    {
                        words.Add(tokens.Count);
                    }
                    tokens.Add(match.Value);
                }
            }

            internal int Count
            {
                get { return words.Count; }
            }

            internal string this[int i]
            {
                get { return i >= 0 && i < words.Count ? tokens[words[i]] : string.Empty; }
                set { tokens[words[i]] = value; }
            }

            internal bool Is(int i, string keyword)
            {
                return string.Equals(this[i], keyword, StringComparison.OrdinalIgnoreCase);
            }

            public override string ToString()
            {
                return string.Concat(tokens);
            }
        }
    }
}

// A stand-in for SQL Server Compact's ADO.NET provider, backed by SQLite.
// Runs one SQL statement, rewritten into SQLite's dialect, on a connection.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>A SQL statement to run on an open connection.</summary>
    public class SqlCeCommand
    {
        public SqlCeConnection Connection { get; set; }

        /// <summary>Kept for the callers; every command runs as SQL text.</summary>
        public CommandType CommandType { get; set; }

        public string CommandText { get; set; }

        public int ExecuteNonQuery()
        {
            try
            {
                using (SqliteCommand command = Prepare())
                {
                    return command.ExecuteNonQuery();
                }
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
        }

        /// <summary>The first column of the first row, or null when there is no row.</summary>
        public object ExecuteScalar()
        {
            try
            {
                using (SqliteCommand command = Prepare())
                {
                    return command.ExecuteScalar();
                }
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
        }

        private SqliteCommand Prepare()
        {
            SqliteConnection inner = Connection.Inner;
            return new SqliteCommand(SqlDialect.Translate(CommandText, inner), inner);
        }
    }
}

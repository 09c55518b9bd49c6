// A stand-in for SQL Server Compact's ADO.NET provider, backed by SQLite.
// Runs one SQL statement, rewritten into SQLite's dialect, on a connection.
using System;
using System.Globalization;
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

        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        /// <summary>Values bound to the @names in CommandText.</summary>
        public SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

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
            SqliteCommand command = new SqliteCommand(SqlDialect.Translate(CommandText, inner), inner);
            foreach (SqlCeParameter parameter in parameters)
            {
                // Dates are bound in the form the file holds them, so they compare in time order.
                object value = parameter.Value is DateTime ? ((DateTime)parameter.Value).ToString(SqlDialect.DateFormat, CultureInfo.InvariantCulture) : parameter.Value;
                command.Parameters.AddWithValue(parameter.ParameterName, value);
            }
            return command;
        }
    }
}

// A stand-in for SQL Server Compact's ADO.NET provider, backed by SQLite.
// A connection to an existing database file.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>A connection to a database file that SqlCeEngine created.</summary>
    public class SqlCeConnection
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = SqlCeEngine.FileName(connectionString);
            // Opening never creates the file; that is SqlCeEngine's job.
            builder.FailIfMissing = true;
            Inner = new SqliteConnection(builder.ConnectionString);
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            try
            {
                Inner.Open();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
        }

        public void Close()
        {
            Inner.Close();
        }
    }
}

// A stand-in for SQL Server Compact's ADO.NET provider, backed by SQLite.
// Creates the database file named by a connection string.
using System;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>Creates a new, empty database file.</summary>
    public class SqlCeEngine : IDisposable
    {
        private readonly string fileName;

        public SqlCeEngine(string connectionString)
        {
            fileName = FileName(connectionString);
        }

        /// <summary>Creates the file; fails if it already exists.</summary>
        public void CreateDatabase()
        {
            if (File.Exists(fileName))
            {
                throw new SqlCeException("The database file already exists: " + fileName);
            }
            try
            {
                SqliteConnection.CreateFile(fileName);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is SqliteException)
            {
                throw new SqlCeException(ex);
            }
        }

        /// <summary>The engine holds nothing open between calls, so there is nothing to release.</summary>
        public void Dispose()
        {
        }

        /// <summary>The file named by the "Data Source" key, as a path of this machine.</summary>
        internal static string FileName(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            // The program names its files with the device's backslashes.
            return ((string)builder["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}

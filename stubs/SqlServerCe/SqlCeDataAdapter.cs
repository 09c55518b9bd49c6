// A stand-in for SQL Server Compact's ADO.NET provider, backed by SQLite.
// Fills a DataSet from a SELECT, and writes a DataTable's changes back.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>Moves rows between a SELECT statement and a DataSet.</summary>
    public class SqlCeDataAdapter
    {
        private readonly string selectCommandText;
        private readonly SqlCeConnection connection;

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            this.selectCommandText = selectCommandText;
            connection = selectConnection;
        }

        /// <summary>Adds the result as table srcTable; the table is made even with no rows.</summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            try
            {
                using (SqliteDataAdapter adapter = CreateAdapter())
                {
                    return adapter.Fill(dataSet, srcTable);
                }
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
        }

        /// <summary>
        /// Writes the table's added, changed and deleted rows back with statements built from
        /// the SELECT, which must name a single table and its key.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            try
            {
                using (SqliteDataAdapter adapter = CreateAdapter())
                using (new SqliteCommandBuilder(adapter))
                {
                    return adapter.Update(dataTable);
                }
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
        }

        private SqliteDataAdapter CreateAdapter()
        {
            SqliteConnection inner = connection.Inner;
            return new SqliteDataAdapter(SqlDialect.Translate(selectCommandText, inner), inner);
        }
    }
}

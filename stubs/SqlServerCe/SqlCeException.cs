// A stand-in for SQL Server Compact's ADO.NET provider, backed by SQLite.
// The error callers see for any failure of the database engine.
using System;

namespace System.Data.SqlServerCe
{
    /// <summary>An error reported by the database engine.</summary>
    public class SqlCeException : Exception
    {
        internal SqlCeException(string message) : base(message)
        {
        }

        internal SqlCeException(Exception inner) : base(inner.Message, inner)
        {
        }
    }
}

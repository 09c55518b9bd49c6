// A stand-in for SQL Server Compact's ADO.NET provider, backed by SQLite.
// A named value for a command, and the command's list of them.
using System;
using System.Collections.Generic;

namespace System.Data.SqlServerCe
{
    /// <summary>A value bound to a name such as @date in a command's text.</summary>
    public class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    /// <summary>The parameters of one command.</summary>
    public class SqlCeParameterCollection : List<SqlCeParameter>
    {
    }
}

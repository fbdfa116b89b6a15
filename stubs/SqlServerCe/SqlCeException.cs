// Stand-in for System.Data.SqlServerCe (SQL Server Compact): the error the stand-in raises, carrying SQLite's message.
using System;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeException : DbException
    {
        public SqlCeException(string message)
            : base(message)
        {
        }

        public SqlCeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

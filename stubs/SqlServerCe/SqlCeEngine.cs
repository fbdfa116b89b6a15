// Stand-in for System.Data.SqlServerCe (SQL Server Compact): creates a new, empty database file (an SQLite file).
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine(string connectionString)
        {
            LocalConnectionString = connectionString;
        }

        public string LocalConnectionString { get; set; }

        public void CreateDatabase()
        {
            string path = SqlCeConnection.FilePath(LocalConnectionString ?? "");
            if (File.Exists(path))
                throw new SqlCeException("The database file already exists. [ Data Source = " + path + " ]");
            SqliteConnection.CreateFile(path);
        }

        public void Dispose()
        {
        }
    }
}

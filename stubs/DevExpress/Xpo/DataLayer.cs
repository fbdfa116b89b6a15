// Stand-in for DevExpress.Xpo / DevExpress.Xpo.DB (data layer): XpoDefault, IDataLayer, IDataStore and AutoCreateOption over the SQL Server Compact stand-in.
using System;
using System.Data.SqlServerCe;
using System.IO;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption
    {
        DatabaseAndSchema,
        SchemaOnly,
        None,
        SchemaAlreadyExists
    }

    /// <summary>A connection to the database a connection string names.</summary>
    public interface IDataStore
    {
    }
}

namespace DevExpress.Xpo
{
    public interface IDataLayer
    {
    }

    public static class XpoDefault
    {
        public static IDataLayer DataLayer { get; set; }

        public static Session Session { get; set; }

        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            return new SqlCeDataLayer(GetConnectionProvider(connectionString, autoCreateOption));
        }

        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption)
        {
            IDisposable[] objectsToDisposeOnDisconnect;
            return GetConnectionProvider(connectionString, autoCreateOption, out objectsToDisposeOnDisconnect);
        }

        /// <summary>
        /// Opens the database file (an XpoProvider=MSSqlServerCE string); DatabaseAndSchema creates it
        /// when it is missing. The tables themselves come from the project's schema.
        /// </summary>
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption, out IDisposable[] objectsToDisposeOnDisconnect)
        {
            string sqlCe = Session.SqlCeConnectionString(connectionString);
            if (autoCreateOption == AutoCreateOption.DatabaseAndSchema && !File.Exists(new SqlCeConnection(sqlCe).DataSource))
                new SqlCeEngine(sqlCe).CreateDatabase();
            SqlCeConnection connection = new SqlCeConnection(sqlCe);
            connection.Open();
            objectsToDisposeOnDisconnect = new IDisposable[] { connection };
            return new SqlCeDataStore(connection);
        }

        private sealed class SqlCeDataStore : IDataStore
        {
            public SqlCeDataStore(SqlCeConnection connection)
            {
                Connection = connection;
            }

            public SqlCeConnection Connection { get; }
        }

        private sealed class SqlCeDataLayer : IDataLayer
        {
            public SqlCeDataLayer(IDataStore store)
            {
                Store = store;
            }

            public IDataStore Store { get; }
        }
    }
}

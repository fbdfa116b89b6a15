// Stand-in for System.Data.SqlServerCe (SQL Server Compact): a connection to the .sdf file, which is an SQLite file opened through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString = "";
        private HashSet<string> textColumns;
        private readonly Dictionary<string, string> translated = new Dictionary<string, string>();

        internal SqliteConnection Inner;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>The string as given; only its Data Source item is used.</summary>
        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string DataSource
        {
            get { return FilePath(connectionString); }
        }

        public override string Database
        {
            get { return DataSource; }
        }

        public override string ServerVersion
        {
            get { return Inner == null ? "" : Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        /// <summary>
        /// The path of the "Data Source" item, with '\' turned into '/' and a drive letter dropped,
        /// as MONO_IOMAP does for managed file calls (native SQLite does not see that mapping).
        /// </summary>
        internal static string FilePath(string connectionString)
        {
            foreach (string item in connectionString.Split(';'))
            {
                int eq = item.IndexOf('=');
                if (eq < 0 || !item.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    continue;
                string path = item.Substring(eq + 1).Trim().Trim('"');
                if (Path.DirectorySeparatorChar == '/')
                {
                    path = path.Replace('\\', '/');
                    if (path.Length > 1 && path[1] == ':' && char.IsLetter(path[0]))
                        path = path.Substring(2);
                }
                return path;
            }
            return "";
        }

        public override void Open()
        {
            if (Inner != null)
                throw new InvalidOperationException("The connection is already open.");
            string path = DataSource;
            if (!File.Exists(path))
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]");
            SqliteConnection inner = new SqliteConnection("Data Source=" + path);
            try
            {
                inner.Open();
                // SQL CE flushes to disk in the background; the same here, and a file that is not a
                // database fails now rather than at the first query.
                using (SqliteCommand check = new SqliteCommand("PRAGMA synchronous=OFF; SELECT count(*) FROM sqlite_master", inner))
                    check.ExecuteScalar();
            }
            catch (SqliteException e)
            {
                inner.Dispose();
                throw new SqlCeException(e.Message, e);
            }
            Inner = inner;
        }

        public override void Close()
        {
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public new SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(this);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction();
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        /// <summary>The SQLite form of a SQL CE statement, kept per text since some queries are large.</summary>
        internal string Translate(string sql)
        {
            lock (translated)
            {
                string result;
                if (translated.TryGetValue(sql, out result))
                    return result;
                if (textColumns == null)
                    textColumns = TextColumns();
                // Most texts carry spliced-in IDs, so only the recent ones are worth keeping.
                if (translated.Count > 100)
                    translated.Clear();
                result = SqlCeDialect.Translate(sql, textColumns);
                translated[sql] = result;
                return result;
            }
        }

        /// <summary>Called after a statement that may change the schema.</summary>
        internal void SchemaChanged()
        {
            lock (translated)
            {
                textColumns = null;
                translated.Clear();
            }
        }

        // Names of columns that are text in every table that has them.
        private HashSet<string> TextColumns()
        {
            HashSet<string> text = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> other = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            List<string> tables = new List<string>();
            using (SqliteCommand cmd = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table'", Inner))
            using (SqliteDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    tables.Add(r.GetString(0));
            foreach (string table in tables)
            {
                using (SqliteCommand cmd = new SqliteCommand("PRAGMA table_info(\"" + table.Replace("\"", "\"\"") + "\")", Inner))
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        string type = r["type"].ToString().ToLowerInvariant();
                        bool isText = type.Contains("char") || type.Contains("text");
                        (isText ? text : other).Add(r["name"].ToString());
                    }
            }
            text.ExceptWith(other);
            return text;
        }
    }
}

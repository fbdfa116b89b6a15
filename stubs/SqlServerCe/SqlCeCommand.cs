// Stand-in for System.Data.SqlServerCe (SQL Server Compact): a command whose SQL CE text is translated to SQLite and run through Mono.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText)
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; }

        /// <summary>
        /// Only stored: the text is always run as SQL, unlike SQL CE, where CommandType.TableDirect
        /// opens the named table instead.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public new SqlCeConnection Connection { get; set; }

        public new SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        public new SqlCeTransaction Transaction { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (SqlCeTransaction)value; }
        }

        public override void Prepare()
        {
            // The translation is made (and kept) when the command runs.
        }

        public override void Cancel()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand inner = Inner();
            try
            {
                return new SqlCeDataReader(inner.ExecuteReader(behavior), inner);
            }
            catch (SqliteException e)
            {
                inner.Dispose();
                throw new SqlCeException(e.Message, e);
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand inner = Inner())
            {
                try
                {
                    return inner.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    throw new SqlCeException(e.Message, e);
                }
                finally
                {
                    string verb = (CommandText ?? "").TrimStart().Split(' ', '\t', '\r', '\n')[0];
                    if (verb.Equals("create", StringComparison.OrdinalIgnoreCase) || verb.Equals("alter", StringComparison.OrdinalIgnoreCase) || verb.Equals("drop", StringComparison.OrdinalIgnoreCase))
                        Connection.SchemaChanged();
                }
            }
        }

        /// <summary>The first column of the first row, typed as the reader types it (COUNT(*) is Int32).</summary>
        public override object ExecuteScalar()
        {
            using (SqlCeDataReader reader = ExecuteReader())
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
        }

        private SqliteCommand Inner()
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("The command needs an open connection.");
            SqliteCommand inner = new SqliteCommand(Connection.Translate(CommandText ?? ""), Connection.Inner);
            if (Transaction != null)
                inner.Transaction = Transaction.Inner;
            foreach (SqlCeParameter p in parameters)
            {
                string name = p.ParameterName ?? "";
                // A '?' marker takes the parameters in order; their names do not matter.
                inner.Parameters.Add(new SqliteParameter(name.StartsWith("@") ? name : null, p.Value ?? DBNull.Value));
            }
            return inner;
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        public SqlCeParameter()
        {
        }

        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        /// <summary>
        /// Only stored and never passed to SQLite, and setting Value does not fill it in, unlike
        /// SqlCeParameter, which derives the type from the value.
        /// </summary>
        public override DbType DbType { get; set; }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value { get; set; }

        /// <summary>
        /// Does nothing here, unlike SqlCeParameter, which resets the type associated with the
        /// parameter.
        /// </summary>
        public override void ResetDbType()
        {
        }
    }
}

// Stand-in for System.Data.SqlServerCe (SQL Server Compact): a transaction on the SQLite connection.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;

        internal SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection)
        {
            this.connection = connection;
            Inner = connection.Inner.BeginTransaction();
        }

        /// <summary>
        /// Always reports ReadCommitted, the SQL Server Compact default, whatever the SQLite
        /// transaction underneath actually does.
        /// </summary>
        public override IsolationLevel IsolationLevel
        {
            get { return IsolationLevel.ReadCommitted; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}

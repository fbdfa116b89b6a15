using System.Data.SqlServerCe;

namespace LANTATOR
{
    /// <summary>
    /// One shared SQL Server Compact connection for the whole program; every call goes through
    /// _objLock so only one command uses it at a time.
    /// </summary>
    static class SqlWrapper
    {
        private static object _objLock = new object();
        private static SqlCeConnection _sqlCeConnection;

        public static void Open(string connectionString) 
        {
            lock (_objLock)
            {
                    // Repeated Open calls keep the first connection and ignore the new connection
                    // string until Close is called.
                    if (_sqlCeConnection != null) 
                        return; //We already have a connection
                    
                    _sqlCeConnection = new SqlCeConnection(connectionString);
                    try
                    {
                        _sqlCeConnection.Open();
                    }
                    catch
                    {
                        _sqlCeConnection.Dispose();
                        _sqlCeConnection = null;
                        throw;
                    }
            }//end-lock
        }//end Open()

        public static void Close() 
        {
            lock (_objLock)
            {
                // Close is safe to call twice; clearing the field lets a later Open create a fresh
                // connection.
                if (_sqlCeConnection != null) {
                    _sqlCeConnection.Dispose();
                    _sqlCeConnection = null;
                }
            }//end-lock
        }//end Close()

        public static int ExecuteNonQuery(SqlCeCommand sqlCommand) 
        {
            lock (_objLock)
            {
                // Commands run on whatever connection is current; if Open has not been called this
                // is null and execution throws.
                sqlCommand.Connection = _sqlCeConnection;
                // Any failure is passed on to the caller, so an error is not mistaken for a no-op.
                return sqlCommand.ExecuteNonQuery();
            }//end-lock
        }//end ExecuteNonQuery()

        /// <summary>
        /// The lock covers only starting the reader; rows are read after the lock is released.
        /// </summary>
        public static SqlCeDataReader ExecuteReader(SqlCeCommand sqlCommand) 
        {
            lock (_objLock)
            {
                sqlCommand.Connection = _sqlCeConnection;
                return sqlCommand.ExecuteReader();
            }//end-lock
        }//end ExecuteReader()

        public static object ExecuteScalar(SqlCeCommand sqlCommand) 
        {
            lock (_objLock)
            {
                sqlCommand.Connection = _sqlCeConnection;
                return sqlCommand.ExecuteScalar();
            }//end-lock
        }//end ExecuteScalar()
    }//end class SqlWrapper
}

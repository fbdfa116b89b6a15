/*
 * Gives XPO access to one SQL Server Compact database file named by a constant connection string:
 * Connect sets it as the global default data layer, and the other methods hand the caller a new
 * data store or data layer, each passing the AutoCreateOption through.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace LANTATOR.Views.IDCModel
{
    public static class ConnectionHelper
    {
        public const string ConnectionString = "XpoProvider=MSSqlServerCE;data source=C:\\Users\\JDoe\\Documents\\IDC Files\\IDCProject.sdf;password=";

        // Opens the database connection.
        public static void Connect(AutoCreateOption autoCreateOption) {
            XpoDefault.DataLayer = XpoDefault.GetDataLayer(ConnectionString, autoCreateOption);
            // Clearing the default session makes XPO build its next default session on the data
            // layer just set.
            XpoDefault.Session = null;
        }

        public static IDataStore GetConnectionProvider(AutoCreateOption autoCreateOption)
        {
            return XpoDefault.GetConnectionProvider(ConnectionString, autoCreateOption);
        }

        public static IDataStore GetConnectionProvider(AutoCreateOption autoCreateOption, out System.IDisposable[] objectsToDisposeOnDisconnect)
        {
            return XpoDefault.GetConnectionProvider(ConnectionString, autoCreateOption, out objectsToDisposeOnDisconnect);
        }

        public static IDataLayer GetDataLayer(AutoCreateOption autoCreateOption)
        {
            return XpoDefault.GetDataLayer(ConnectionString, autoCreateOption);
        }
    }
}

// Stand-in for DevExpress.Xpo.Session: loads persistent objects from their table through the SQL Server Compact stand-in.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpo
{
    /// <summary>
    /// A persistent class maps to the table of its name and each property to the column of its name.
    /// Objects are kept by key, so a reference to an object already loaded is that object.
    /// </summary>
    public class Session : Component
    {
        private SqlCeConnection connection;
        private readonly Dictionary<Type, Dictionary<object, XPLiteObject>> loaded = new Dictionary<Type, Dictionary<object, XPLiteObject>>();

        public string ConnectionString { get; set; }

        /// <summary>True while rows are turned into objects, so that AfterConstruction is not run for them.</summary>
        internal bool IsLoading { get; private set; }

        public void Connect()
        {
            if (connection != null)
                return;
            SqlCeConnection c = new SqlCeConnection(SqlCeConnectionString(ConnectionString ?? ""));
            c.Open();
            connection = c;
        }

        /// <summary>The connection string without the XpoProvider item.</summary>
        internal static string SqlCeConnectionString(string connectionString)
        {
            return string.Join(";", connectionString.Split(';').Where(item => !item.Trim().StartsWith("XpoProvider", StringComparison.OrdinalIgnoreCase)));
        }

        private void Disconnect()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Disconnect();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The objects of the class whose rows meet the criteria. When the session has been disposed in
        /// the meantime (objects outlive it in the grid), a connection is opened for this load only.
        /// </summary>
        internal List<XPLiteObject> Load(Type type, CriteriaOperator criteria)
        {
            bool ownConnection = connection == null;
            if (ownConnection)
                Connect();
            try
            {
                string sql = "SELECT * FROM [" + type.Name + "]" + (criteria == null ? "" : " WHERE " + criteria);
                using (SqlCeCommand command = new SqlCeCommand(sql, connection))
                {
                    foreach (object value in criteria == null ? new object[0] : criteria.Parameters)
                        command.Parameters.AddWithValue("", value);
                    return Read(type, command);
                }
            }
            finally
            {
                if (ownConnection)
                    Disconnect();
            }
        }

        private List<XPLiteObject> Read(Type type, SqlCeCommand command)
        {
            PropertyInfo key = KeyProperty(type);
            Dictionary<object, XPLiteObject> byKey;
            if (!loaded.TryGetValue(type, out byKey))
                loaded[type] = byKey = new Dictionary<object, XPLiteObject>();
            List<XPLiteObject> result = new List<XPLiteObject>();
            List<Tuple<XPLiteObject, PropertyInfo, object>> references = new List<Tuple<XPLiteObject, PropertyInfo, object>>();
            using (SqlCeDataReader reader = command.ExecuteReader())
            {
                PropertyInfo[] columns = Enumerable.Range(0, reader.FieldCount)
                    .Select(i => type.GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase))
                    .Select(p => p != null && p.CanWrite && p.GetIndexParameters().Length == 0 ? p : null).ToArray();
                while (reader.Read())
                {
                    object keyValue = key == null || reader[key.Name] is DBNull ? null : Convert.ChangeType(reader[key.Name], key.PropertyType);
                    XPLiteObject obj;
                    if (keyValue != null && byKey.TryGetValue(keyValue, out obj))
                    {
                        result.Add(obj);
                        continue;
                    }
                    IsLoading = true;
                    try
                    {
                        obj = (XPLiteObject)Activator.CreateInstance(type, this);
                    }
                    finally
                    {
                        IsLoading = false;
                    }
                    for (int i = 0; i < columns.Length; i++)
                    {
                        object value = reader.GetValue(i);
                        if (columns[i] == null || value is DBNull)
                            continue;
                        if (typeof(XPLiteObject).IsAssignableFrom(columns[i].PropertyType))
                            references.Add(Tuple.Create(obj, columns[i], value));
                        else
                            columns[i].SetValue(obj, Convert.ChangeType(value, Nullable.GetUnderlyingType(columns[i].PropertyType) ?? columns[i].PropertyType));
                    }
                    if (keyValue != null)
                        byKey[keyValue] = obj;
                    result.Add(obj);
                }
            }
            // References are set once the reader is closed, since the referenced object may need a load of its own.
            foreach (Tuple<XPLiteObject, PropertyInfo, object> reference in references)
                reference.Item2.SetValue(reference.Item1, GetObjectByKey(reference.Item2.PropertyType, reference.Item3));
            return result;
        }

        internal static PropertyInfo KeyProperty(Type type)
        {
            return type.GetProperties().FirstOrDefault(p => p.IsDefined(typeof(KeyAttribute), true));
        }

        /// <summary>The object of the class with the key, loaded on first use.</summary>
        internal XPLiteObject GetObjectByKey(Type type, object keyValue)
        {
            PropertyInfo key = KeyProperty(type);
            Dictionary<object, XPLiteObject> byKey;
            XPLiteObject obj;
            object typedKey = Convert.ChangeType(keyValue, key.PropertyType);
            if (loaded.TryGetValue(type, out byKey) && byKey.TryGetValue(typedKey, out obj))
                return obj;
            return Load(type, CriteriaOperator.Parse("[" + key.Name + "] = ?", typedKey)).FirstOrDefault();
        }
    }
}

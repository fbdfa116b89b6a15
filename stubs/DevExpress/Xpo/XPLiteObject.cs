// Stand-in for DevExpress.Xpo.XPLiteObject and XPCollection<T>: the base of the persistent classes, with their property store and association collections.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpo
{
    public abstract class XPLiteObject
    {
        private readonly Session session;
        private readonly Dictionary<string, object> collections = new Dictionary<string, object>();

        protected XPLiteObject(Session session)
        {
            this.session = session;
            if (session == null || !session.IsLoading)
                AfterConstruction();
        }

        /// <summary>Runs for a new object, not for one loaded from the database.</summary>
        public virtual void AfterConstruction()
        {
        }

        /// <summary>Stores the value in the field; true when it changed.</summary>
        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue))
                return false;
            propertyValueHolder = newValue;
            return true;
        }

        /// <summary>
        /// The objects of the other end of the property's association: the rows of T whose reference
        /// column (the T property with the same Association name) holds this object's key.
        /// </summary>
        protected XPCollection<T> GetCollection<T>(string propertyName)
        {
            object existing;
            if (collections.TryGetValue(propertyName, out existing))
                return (XPCollection<T>)existing;
            XPCollection<T> collection = new XPCollection<T>();
            collections[propertyName] = collection;
            string association = GetType().GetProperty(propertyName).GetCustomAttribute<AssociationAttribute>().Name;
            PropertyInfo reference = typeof(T).GetProperties().First(p => p.GetCustomAttribute<AssociationAttribute>() != null && p.GetCustomAttribute<AssociationAttribute>().Name == association);
            if (session != null)
            {
                object key = Session.KeyProperty(GetType()).GetValue(this);
                foreach (XPLiteObject obj in session.Load(typeof(T), CriteriaOperator.Parse("[" + reference.Name + "] = ?", key)))
                    collection.Add((T)(object)obj);
            }
            return collection;
        }
    }

    public class XPCollection<T> : Collection<T>
    {
    }
}

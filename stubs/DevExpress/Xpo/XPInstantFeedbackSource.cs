// Stand-in for DevExpress.Xpo.XPInstantFeedbackSource: a list source that loads the persistent class's objects, with the fixed filter, from a session the ResolveSession handler gives.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpo
{
    public class ResolveSessionEventArgs : EventArgs
    {
        public object Session { get; set; }
    }

    /// <summary>
    /// GetList raises ResolveSession, loads the objects of the class that meet FixedFilterCriteria and
    /// raises DismissSession; the list (typed as List of the class, so a grid finds its properties)
    /// is kept until the source is disposed. Without a session the list is empty.
    /// </summary>
    public class XPInstantFeedbackSource : Component, IListSource
    {
        private readonly Type objectType;
        private IList list;

        public XPInstantFeedbackSource(IContainer container)
        {
            container.Add(this);
        }

        public XPInstantFeedbackSource(Type objectType)
        {
            this.objectType = objectType;
        }

        public CriteriaOperator FixedFilterCriteria { get; set; }

        public event EventHandler<ResolveSessionEventArgs> ResolveSession;

        public event EventHandler<ResolveSessionEventArgs> DismissSession;

        bool IListSource.ContainsListCollection
        {
            get { return false; }
        }

        IList IListSource.GetList()
        {
            if (list != null)
                return list;
            list = (IList)Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(objectType ?? typeof(object)));
            if (objectType == null)
                return list;
            ResolveSessionEventArgs e = new ResolveSessionEventArgs();
            ResolveSession?.Invoke(this, e);
            Session session = e.Session as Session;
            if (session == null)
                return list;
            try
            {
                foreach (object obj in session.Load(objectType, FixedFilterCriteria))
                    list.Add(obj);
            }
            finally
            {
                DismissSession?.Invoke(this, e);
            }
            return list;
        }

        protected override void Dispose(bool disposing)
        {
            list = null;
            base.Dispose(disposing);
        }
    }
}

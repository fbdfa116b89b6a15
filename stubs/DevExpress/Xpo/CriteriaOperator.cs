// Stand-in for DevExpress.Data.Filtering (XPO criteria): a criteria text, such as "ParentID = 5", used as the WHERE condition of the load.
using System;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Keeps the criteria text and its '?' values. The forms the program builds (comparisons, IN lists)
    /// read the same in SQL, so the text becomes the WHERE condition and the values its parameters.
    /// </summary>
    public class CriteriaOperator
    {
        private readonly string text;

        private CriteriaOperator(string text, object[] parameters)
        {
            this.text = text;
            Parameters = parameters ?? new object[0];
        }

        internal object[] Parameters { get; }

        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            return string.IsNullOrWhiteSpace(criteria) ? null : new CriteriaOperator(criteria, parameters);
        }

        public override string ToString()
        {
            return text;
        }
    }
}

// Stand-in for the DevExpress WinForms controls: DevExpress.Data (selection events, sort order,
// summary and unbound column kinds, data controller) as the grid stand-in uses them.
using System;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    public enum SummaryItemType
    {
        None,
        Sum,
        Count
    }

    public enum UnboundColumnType
    {
        Bound,
        Boolean
    }

    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class DataController
    {
        readonly ColumnView view;

        internal DataController(ColumnView view)
        {
            this.view = view;
        }

        // The key of a row is the row object of the list itself.
        public object GetRowKey(int rowHandle)
        {
            return view.GetRow(rowHandle);
        }
    }
}

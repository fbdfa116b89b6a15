// Stand-in for the DevExpress WinForms controls: DevExpress.XtraGrid.Columns, the columns of a
// grid view (field, caption, visible position, width, format, editor, sort order, summary).
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Only two modes exist in this stub; the DevExpress enum has more, such as List and Date.
    /// </summary>
    public enum FilterPopupMode
    {
        Default,
        CheckedList
    }

    public class OptionsColumn
    {
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        public DefaultBoolean FilterBySortField { get; set; }
        public FilterPopupMode FilterPopupMode { get; set; }
    }

    public class GridColumn : Component
    {
        string caption = "", fieldName = "";
        int width = 75;
        RepositoryItem columnEdit;
        internal int visibleIndex = -1;
        internal ColumnSortOrder sortOrder;
        internal ColumnView view;

        public string Name { get; set; } = "";
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItemCollection Summary { get; }
        public StringAlignment ImageAlignment { get; set; }
        public string UnboundExpression { get; set; }
        public UnboundColumnType UnboundType { get; set; }

        public GridColumn()
        {
            Summary = new GridColumnSummaryItemCollection(this);
            AppearanceHeader.Changed += (s, e) => Changed();
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Changed(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; Changed(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible)
                    return;
                VisibleIndex = value ? (view == null ? 0 : view.VisibleColumnCount) : -1;
            }
        }

        // Outside initialisation, the column moves to this place among the visible columns and
        // the others shift; during it the raw value is kept and ordered when it ends.
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                if (view == null)
                    visibleIndex = value < 0 ? -1 : value;
                else
                    view.MoveColumn(this, value);
            }
        }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
        }

        // The first summary of the column (created empty when there is none).
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0)
                    Summary.Add(new GridColumnSummaryItem(SummaryItemType.None));
                return (GridColumnSummaryItem)Summary[0];
            }
        }

        void Changed()
        {
            view?.LayoutChanged();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        // The column with this field name, else the one with this name, else null.
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in this)
                    if (c.FieldName == fieldName)
                        return c;
                foreach (GridColumn c in this)
                    if (c.Name == fieldName)
                        return c;
                return null;
            }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns)
                Add(c);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.view = view;
            view.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].view = null;
            base.RemoveItem(index);
            view.LayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this)
                c.view = null;
            base.ClearItems();
            view.LayoutChanged();
        }
    }

    public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        internal GridColumnReadOnlyCollection(System.Collections.Generic.IList<GridColumn> list)
            : base(list)
        {
        }
    }
}

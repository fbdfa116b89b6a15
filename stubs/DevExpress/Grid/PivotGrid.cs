// Stand-in for the DevExpress WinForms controls: DevExpress.XtraPivotGrid, a pivot table as a real
// WinForms control: the rows of its DataSource are grouped by the row-area fields (and spread over
// the column-area fields), the data-area fields are summed, and the result with a grand total row
// is shown in a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea
    {
        RowArea,
        ColumnArea,
        FilterArea,
        DataArea
    }

    public class PivotCustomDrawCellEventArgs : EventArgs
    {
    }

    public delegate void PivotCustomDrawCellEventHandler(object sender, PivotCustomDrawCellEventArgs e);

    public class PivotGridFieldBase
    {
        PivotArea area = PivotArea.FilterArea;
        internal PivotGridControl owner;

        public static FormatInfo DefaultDecimalFormat { get; } = new FormatInfo { FormatType = FormatType.Numeric };

        internal string FieldName { get; set; }

        public PivotArea Area
        {
            get { return area; }
            set { area = value; owner?.RefreshPivot(); }
        }
    }

    public class PivotGridField : PivotGridFieldBase
    {
        string caption;
        bool visible = true;
        int width = 100;

        public string Caption
        {
            get { return caption; }
            set { caption = value; owner?.RefreshPivot(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; owner?.RefreshPivot(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; owner?.RefreshPivot(); }
        }
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        readonly PivotGridControl owner;

        internal PivotGridFieldCollection(PivotGridControl owner)
        {
            this.owner = owner;
        }

        public PivotGridField this[string fieldName]
        {
            get { return this.FirstOrDefault(f => f.FieldName == fieldName); }
        }

        protected override void InsertItem(int index, PivotGridField item)
        {
            base.InsertItem(index, item);
            item.owner = owner;
            owner.RefreshPivot();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.RefreshPivot();
        }
    }

    /// <summary>
    /// Stored only: this stub opens no pivot menus, so these flags change nothing, while in
    /// DevExpress they turn the field value and header menus on or off.
    /// </summary>
    public class PivotGridOptionsMenu
    {
        public bool EnableFieldValueMenu { get; set; } = true;
        public bool EnableHeaderAreaMenu { get; set; } = true;
        public bool EnableHeaderMenu { get; set; } = true;
    }

    /// <summary>
    /// None of these flags is read here, whereas DevExpress uses them to show or hide the header
    /// areas and grand total headers.
    /// </summary>
    public class PivotGridOptionsView
    {
        public bool ShowColumnGrandTotalHeader { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDataHeaders { get; set; } = true;
        public bool ShowFilterHeaders { get; set; } = true;
        public bool ShowFilterSeparatorBar { get; set; } = true;
        public bool ShowRowGrandTotalHeader { get; set; } = true;
    }

    public class PivotGridControl : Control, ISupportInitialize
    {
        readonly DataGridView grid;
        object dataSource;
        int initCount;

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                BackgroundColor = System.Drawing.SystemColors.Window
            };
            // Raised with empty args for every cell the DataGridView paints, headers included. The
            // DevExpress args instead give the cell's values, bounds and graphics and let the
            // handler draw the cell.
            grid.CellPainting += (s, e) => CustomDrawCell?.Invoke(this, new PivotCustomDrawCellEventArgs());
            Controls.Add(grid);
        }

        public PivotGridFieldCollection Fields { get; }
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridOptionsMenu OptionsMenu { get; } = new PivotGridOptionsMenu();

        public event PivotCustomDrawCellEventHandler CustomDrawCell;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshPivot(); }
        }

        // One field for each column of the data source, in the filter area.
        public void RetrieveFields()
        {
            initCount++;
            Fields.Clear();
            foreach (PropertyDescriptor pd in Properties(ColumnView.ResolveList(dataSource, null)))
                Fields.Add(new PivotGridField { FieldName = pd.Name, Caption = pd.DisplayName });
            initCount--;
            RefreshPivot();
        }

        static PropertyDescriptorCollection Properties(IList list)
        {
            if (list is ITypedList typed)
                return typed.GetItemProperties(null);
            return list != null && list.Count > 0 ? TypeDescriptor.GetProperties(list[0]) : new PropertyDescriptorCollection(null);
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            initCount--;
            RefreshPivot();
        }

        static string Text(object value)
        {
            if (value is decimal || value is double || value is float)
                return PivotGridFieldBase.DefaultDecimalFormat.Format(value);
            return Convert.ToString(value);
        }

        internal void RefreshPivot()
        {
            if (initCount > 0)
                return;
            grid.Rows.Clear();
            grid.Columns.Clear();
            IList list = ColumnView.ResolveList(dataSource, null);
            if (list == null)
                return;
            PropertyDescriptorCollection props = Properties(list);
            List<PivotGridField> rowFields = Fields.Where(f => f.Visible && f.Area == PivotArea.RowArea).ToList();
            List<PivotGridField> columnFields = Fields.Where(f => f.Visible && f.Area == PivotArea.ColumnArea).ToList();
            List<PivotGridField> dataFields = Fields.Where(f => f.Visible && f.Area == PivotArea.DataArea).ToList();
            Func<object, PivotGridField, object> value = (row, f) => props.Find(f.FieldName, true)?.GetValue(row);
            Func<object, List<PivotGridField>, string> key = (row, fields) => string.Join("\u0001", fields.Select(f => Convert.ToString(value(row, f))));
            List<object> rows = list.Cast<object>().ToList();
            // Column keys, and the row groups below, are ordered by their joined text, so 10 sorts
            // before 9. DevExpress sorts field values by value by default.
            List<string> columnKeys = rows.Select(r => key(r, columnFields)).Distinct().OrderBy(k => k).ToList();

            foreach (PivotGridField f in rowFields)
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = f.Caption, Width = f.Width, SortMode = DataGridViewColumnSortMode.NotSortable });
            foreach (string ck in columnKeys)
                foreach (PivotGridField f in dataFields)
                    grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = (ck == "" ? "" : ck.Replace("\u0001", " ") + " ") + f.Caption, Width = f.Width, SortMode = DataGridViewColumnSortMode.NotSortable });

            if (grid.Columns.Count == 0)
                return;
            Func<IEnumerable<object>, PivotGridField, object> sum = (items, f) =>
            {
                List<object> values = items.Select(r => value(r, f)).Where(v => v != null && !(v is DBNull)).ToList();
                if (values.All(v => v is int || v is long || v is short))
                    return values.Sum(v => Convert.ToInt64(v));
                return values.Sum(v => Convert.ToDecimal(v));
            };
            foreach (IGrouping<string, object> group in rows.GroupBy(r => key(r, rowFields)).OrderBy(g => g.Key))
            {
                List<object> cells = rowFields.Select(f => (object)Text(value(group.First(), f))).ToList();
                foreach (string ck in columnKeys)
                    foreach (PivotGridField f in dataFields)
                        cells.Add(Text(sum(group.Where(r => key(r, columnFields) == ck), f)));
                grid.Rows.Add(cells.ToArray());
            }
            // Only a grand total row is built. DevExpress also shows grand total columns when
            // column-area fields are set.
            if (rowFields.Count > 0 && rows.Count > 0)
            {
                List<object> total = rowFields.Select((f, i) => (object)(i == 0 ? "Grand Total" : "")).ToList();
                foreach (string ck in columnKeys)
                    foreach (PivotGridField f in dataFields)
                        total.Add(Text(sum(rows.Where(r => key(r, columnFields) == ck), f)));
                grid.Rows.Add(total.ToArray());
            }
        }
    }
}

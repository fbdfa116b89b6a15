// Stand-in for the DevExpress WinForms controls: DevExpress.XtraGrid.Views.Base, the views a grid
// control shows. A ColumnView holds the rows of its data source and shows them in a DataGridView
// (one row per record); row handles are the places of the rows as shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Auto,
        Never
    }

    /// <summary>
    /// Carries nothing in this stub, unlike DevExpress, whose args give FocusedRowHandle and
    /// PrevFocusedRowHandle; here the new handle is read from the view's FocusedRowHandle.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        internal CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    // Draws an element the default way; Info is the element's own drawing data.
    public class ObjectPainter
    {
        readonly Action<object> draw;

        internal ObjectPainter(Action<object> draw)
        {
            this.draw = draw;
        }

        public void DrawObject(object info)
        {
            draw(info);
        }
    }

    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        internal RowObjectCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, ObjectPainter painter, object info)
        {
            Graphics = graphics;
            Bounds = bounds;
            Appearance = appearance;
            Painter = painter;
            Info = info;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public ObjectPainter Painter { get; }
        public object Info { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public class BaseAppearanceCollection : IEnumerable
    {
        readonly List<AppearanceObject> items = new List<AppearanceObject>();

        internal AppearanceObject Create()
        {
            AppearanceObject a = new AppearanceObject();
            items.Add(a);
            return a;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class BaseView : Component, ISupportInitialize
    {
        string viewCaption = "";
        internal Control host;
        internal int initCount;

        public GridControl GridControl { get; set; }
        public string Name { get; set; }

        // The relation name of the level the view shows ("" for the main view).
        public string LevelName { get; internal set; } = "";

        public string ViewCaption
        {
            get { return viewCaption; }
            set { viewCaption = value ?? ""; LayoutChanged(); }
        }

        public BaseAppearanceCollection Appearance
        {
            get { return AppearanceCore; }
        }

        internal virtual BaseAppearanceCollection AppearanceCore { get; } = new BaseAppearanceCollection();

        internal Control GetHost()
        {
            if (host == null)
            {
                host = CreateHost();
                host.HandleCreated += (s, e) => RefreshDisplay();
            }
            return host;
        }

        internal virtual Control CreateHost()
        {
            return new Panel();
        }

        internal virtual void RefreshDisplay()
        {
        }

        bool refreshPending;

        // Shows the view again once the current run of changes is over.
        internal void LayoutChanged()
        {
            if (host == null || initCount > 0 || refreshPending || !host.IsHandleCreated)
                return;
            refreshPending = true;
            host.BeginInvoke((Action)(() => { refreshPending = false; RefreshDisplay(); }));
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (--initCount == 0)
                OnEndInit();
        }

        internal virtual void OnEndInit()
        {
            LayoutChanged();
        }

        // The layout (the columns' place, width, visibility and sort order) as XML.
        internal virtual void WriteLayout(XmlElement root)
        {
        }

        internal virtual void ReadLayout(XmlElement root)
        {
        }

        public void SaveLayoutToStream(Stream stream)
        {
            // The XML is this stub's own Layout/Column format, not the XtraSerializer format that
            // DevExpress writes, so a layout saved by one cannot be restored by the other.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Layout");
            doc.AppendChild(root);
            WriteLayout(root);
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { CloseOutput = false, Indent = true }))
                doc.Save(w);
        }

        /// <summary>
        /// The options are ignored in this stub, unlike DevExpress, which uses them to choose which
        /// parts of the layout are saved.
        /// </summary>
        public void SaveLayoutToStream(Stream stream, OptionsLayoutBase options)
        {
            SaveLayoutToStream(stream);
        }

        public void SaveLayoutToXml(string xmlFile)
        {
            using (FileStream s = File.Create(xmlFile))
                SaveLayoutToStream(s);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            using (XmlReader r = XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false }))
                doc.Load(r);
            ReadLayout(doc.DocumentElement);
        }

        /// <summary>
        /// The options are ignored in this stub, unlike DevExpress, which uses them to choose which
        /// parts of the layout are restored.
        /// </summary>
        public void RestoreLayoutFromStream(Stream stream, OptionsLayoutBase options)
        {
            RestoreLayoutFromStream(stream);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            using (FileStream s = File.OpenRead(xmlFile))
                RestoreLayoutFromStream(s);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && host != null)
            {
                host.Dispose();
                host = null;
            }
            base.Dispose(disposing);
        }
    }

    // The grid of a view. When a binding context is given to its form or a parent, it binds its
    // rows again and selects anew: that is no change of the view's selection.
    class BindingGrid : DataGridView
    {
        internal bool Rebinding;

        protected override void OnBindingContextChanged(EventArgs e)
        {
            Rebinding = true;
            try
            {
                base.OnBindingContextChanged(e);
            }
            finally
            {
                Rebinding = false;
            }
        }
    }

    public class ColumnView : BaseView
    {
        IList list;
        PropertyDescriptorCollection props;
        internal List<object> rows = new List<object>();
        readonly List<GridColumn> sortedColumns = new List<GridColumn>();
        internal HashSet<int> selected = new HashSet<int>();
        internal int focused = -1;
        internal DataGridView grid;
        internal Label captionLabel;
        internal bool syncing;
        bool bestFit;
        GridColumn pressedHeader;
        bool resizing;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            DataController = new DataController(this);
        }

        public GridColumnCollection Columns { get; }
        public DataController DataController { get; }
        public object Images { get; set; }

        public event EventHandler MouseLeave;
        public event MouseEventHandler MouseMove;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public int RowCount
        {
            get { return rows.Count; }
        }

        public int DataRowCount
        {
            get { return rows.Count; }
        }

        /// <summary>
        /// Read-only in this stub, unlike DevExpress, where setting it moves the focus. With no
        /// rows the stub gives -1, where DevExpress gives GridControl.InvalidRowHandle.
        /// </summary>
        public int FocusedRowHandle
        {
            get { return focused; }
        }

        // The stand-in has no filter, so there is no filter text.
        public string FilterPanelText
        {
            get { return ""; }
        }

        public GridColumnReadOnlyCollection SortedColumns
        {
            get { return new GridColumnReadOnlyCollection(sortedColumns.ToList()); }
        }

        internal virtual bool MultiSelect
        {
            get { return false; }
        }

        /// <summary>
        /// False unless a derived view overrides it, whereas a DevExpress view is editable by
        /// default (OptionsBehavior.Editable is true).
        /// </summary>
        internal virtual bool Editable
        {
            get { return false; }
        }

        internal virtual bool AllowSort(GridColumn column)
        {
            return column.OptionsColumn.AllowSort != DefaultBoolean.False;
        }

        internal virtual bool ColumnMenuEnabled
        {
            get { return true; }
        }

        internal virtual bool ShowCaption
        {
            get { return false; }
        }

        // ---- data ----

        // The list a data source stands for: a table's view, a data set's table, an IListSource's
        // list or the list itself.
        internal static IList ResolveList(object dataSource, string dataMember)
        {
            if (dataSource is DataSet set)
            {
                DataTable table = string.IsNullOrEmpty(dataMember) ? (set.Tables.Count > 0 ? set.Tables[0] : null) : set.Tables[dataMember];
                return table?.DefaultView;
            }
            if (dataSource is IListSource source)
                return source.GetList();
            return dataSource as IList;
        }

        internal virtual void SetDataSource(IList newList)
        {
            if (list is IBindingList oldBinding)
                oldBinding.ListChanged -= OnListChanged;
            list = newList;
            props = null;
            if (list is ITypedList typed)
                props = typed.GetItemProperties(null);
            else if (list != null && list.Count > 0 && list[0] != null)
                props = TypeDescriptor.GetProperties(list[0]);
            if (Columns.Count == 0 && props != null)
                PopulateColumns();
            if (list is IBindingList binding)
                binding.ListChanged += OnListChanged;
            ReloadRows();
        }

        void PopulateColumns()
        {
            int i = 0;
            foreach (PropertyDescriptor pd in props)
                Columns.Add(new GridColumn { Name = "col" + pd.Name, FieldName = pd.Name, Caption = pd.DisplayName, visibleIndex = i++ });
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
                RefreshDisplay();
            else
                ReloadRows();
        }

        internal void ReloadRows()
        {
            object focusedRow = GetRow(focused);
            rows = list == null ? new List<object>() : list.Cast<object>().ToList();
            ApplySort();
            int newFocus = focusedRow == null ? -1 : rows.IndexOf(focusedRow);
            if (newFocus < 0 && rows.Count > 0)
                newFocus = Math.Min(Math.Max(focused, 0), rows.Count - 1);
            selected.Clear();
            if (newFocus >= 0)
                selected.Add(newFocus);
            if (newFocus != focused)
                SetFocused(newFocus);
            RefreshDisplay();
        }

        void ApplySort()
        {
            if (sortedColumns.Count == 0)
                return;
            Dictionary<object, int> place = new Dictionary<object, int>();
            for (int i = 0; i < rows.Count; i++)
                place[rows[i]] = i;
            rows.Sort((a, b) =>
            {
                foreach (GridColumn c in sortedColumns)
                {
                    int r = CompareValues(GetValue(a, c.FieldName), GetValue(b, c.FieldName));
                    if (r != 0)
                        return c.sortOrder == ColumnSortOrder.Descending ? -r : r;
                }
                return place[a].CompareTo(place[b]);
            });
        }

        static int CompareValues(object a, object b)
        {
            bool aNull = a == null || a is DBNull, bNull = b == null || b is DBNull;
            if (aNull || bNull)
                return aNull == bNull ? 0 : (aNull ? -1 : 1);
            if (a.GetType() == b.GetType() && a is IComparable ca)
                return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        internal void SortBy(GridColumn column, ColumnSortOrder order, bool keepOthers)
        {
            if (!keepOthers)
            {
                foreach (GridColumn c in sortedColumns)
                    c.sortOrder = ColumnSortOrder.None;
                sortedColumns.Clear();
            }
            sortedColumns.Remove(column);
            column.sortOrder = order;
            if (order != ColumnSortOrder.None)
                sortedColumns.Add(column);
            ReloadRows();
        }

        object GetValue(object row, string field)
        {
            PropertyDescriptor pd = FindProperty(row, field);
            return pd?.GetValue(row);
        }

        PropertyDescriptor FindProperty(object row, string field)
        {
            return props?.Find(field, true) ?? TypeDescriptor.GetProperties(row).Find(field, true);
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null)
                return null;
            GridColumn column = Columns[fieldName];
            if (column != null && !string.IsNullOrEmpty(column.UnboundExpression))
                return Evaluate(row, column.UnboundExpression);
            return GetValue(row, fieldName);
        }

        // An unbound column's expression of the form Iif([Field]=value, a, b).
        object Evaluate(object row, string expression)
        {
            // Only this single Iif form is understood, and any other expression gives null.
            // DevExpress instead evaluates its whole expression language.
            Match m = Regex.Match(expression, @"^\s*Iif\(\s*\[(\w+)\]\s*=\s*([^,]+?)\s*,\s*([^,]+?)\s*,\s*([^)]+?)\s*\)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                return null;
            object value = GetValue(row, m.Groups[1].Value);
            object literal = Literal(m.Groups[2].Value);
            bool equal;
            try
            {
                equal = literal is string ? Convert.ToString(value) == (string)literal : value != null && !(value is DBNull) && Convert.ToDecimal(value) == Convert.ToDecimal(literal);
            }
            catch (FormatException)
            {
                equal = false;
            }
            return Literal(m.Groups[equal ? 3 : 4].Value);
        }

        static object Literal(string text)
        {
            if (bool.TryParse(text, out bool b))
                return b;
            if (decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal d))
                return d;
            return text.Trim('\'');
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null)
                return;
            PropertyDescriptor pd = FindProperty(row, fieldName);
            if (pd == null || pd.IsReadOnly)
                return;
            // No CellValueChanged event follows, unlike DevExpress, whose SetRowCellValue raises
            // it.
            pd.SetValue(row, value);
            LayoutChanged();
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null)
                return "";
            object value = GetRowCellValue(rowHandle, column.FieldName);
            string text;
            if (column.ColumnEdit is RepositoryItemCheckEdit check && value is bool b && (b ? check.DisplayValueChecked : check.DisplayValueUnchecked) != null)
                text = Convert.ToString(b ? check.DisplayValueChecked : check.DisplayValueUnchecked);
            else if (value is byte[] || value is Image)
                text = "";
            else
                text = column.DisplayFormat.Format(value);
            if (CustomColumnDisplayText != null)
            {
                object row = GetRow(rowHandle);
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, row == null || list == null ? -1 : list.IndexOf(row), value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        public int[] GetSelectedRows()
        {
            if (!MultiSelect)
                return focused >= 0 ? new[] { focused } : new int[0];
            return selected.Where(h => h < rows.Count).OrderBy(h => h).ToArray();
        }

        public void UnselectRow(int rowHandle)
        {
            if (selected.Remove(rowHandle))
            {
                SyncSelection();
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }

        internal void SetFocused(int rowHandle)
        {
            if (rowHandle == focused)
                return;
            focused = rowHandle;
            if (!MultiSelect)
            {
                selected.Clear();
                if (rowHandle >= 0)
                    selected.Add(rowHandle);
            }
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }

        // ---- columns ----

        internal int VisibleColumnCount
        {
            get { return Columns.Count(c => c.visibleIndex >= 0); }
        }

        internal List<GridColumn> VisibleColumns
        {
            get { return Columns.Where(c => c.visibleIndex >= 0).OrderBy(c => c.visibleIndex).ToList(); }
        }

        internal void MoveColumn(GridColumn column, int index)
        {
            if (initCount > 0)
            {
                column.visibleIndex = index < 0 ? -1 : index;
                return;
            }
            List<GridColumn> order = VisibleColumns;
            order.Remove(column);
            column.visibleIndex = -1;
            if (index >= 0)
                order.Insert(Math.Min(index, order.Count), column);
            for (int i = 0; i < order.Count; i++)
                order[i].visibleIndex = i;
            LayoutChanged();
        }

        internal override void OnEndInit()
        {
            List<GridColumn> order = VisibleColumns;
            for (int i = 0; i < order.Count; i++)
                order[i].visibleIndex = i;
            base.OnEndInit();
        }

        internal override void WriteLayout(XmlElement root)
        {
            foreach (GridColumn c in Columns)
            {
                XmlElement e = root.OwnerDocument.CreateElement("Column");
                e.SetAttribute("Name", c.Name);
                e.SetAttribute("FieldName", c.FieldName);
                e.SetAttribute("Caption", c.Caption);
                e.SetAttribute("VisibleIndex", c.visibleIndex.ToString());
                e.SetAttribute("Width", c.Width.ToString());
                e.SetAttribute("SortOrder", c.sortOrder.ToString());
                root.AppendChild(e);
            }
        }

        internal override void ReadLayout(XmlElement root)
        {
            List<KeyValuePair<GridColumn, int>> places = new List<KeyValuePair<GridColumn, int>>();
            foreach (XmlElement e in root.GetElementsByTagName("Column"))
            {
                string name = e.GetAttribute("Name");
                GridColumn c = Columns.FirstOrDefault(x => x.Name == name);
                if (c == null)
                {
                    c = new GridColumn { Name = name, FieldName = e.GetAttribute("FieldName"), Caption = e.GetAttribute("Caption") };
                    Columns.Add(c);
                }
                c.Width = int.Parse(e.GetAttribute("Width"));
                places.Add(new KeyValuePair<GridColumn, int>(c, int.Parse(e.GetAttribute("VisibleIndex"))));
                ColumnSortOrder order = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder"));
                if (order != c.sortOrder)
                    SortBy(c, order, true);
            }
            foreach (KeyValuePair<GridColumn, int> p in places)
                p.Key.visibleIndex = -1;
            foreach (KeyValuePair<GridColumn, int> p in places.Where(p => p.Value >= 0).OrderBy(p => p.Value))
                p.Key.visibleIndex = VisibleColumnCount;
            LayoutChanged();
        }

        // ---- display ----

        internal override Control CreateHost()
        {
            Panel panel = new Panel();
            grid = CreateGrid();
            panel.Controls.Add(grid);
            captionLabel = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleCenter, Visible = false };
            panel.Controls.Add(captionLabel);
            return panel;
        }

        internal DataGridView CreateGrid()
        {
            DataGridView g = new BindingGrid
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window
            };
            g.SelectionChanged += (s, e) => OnGridSelectionChanged();
            g.CurrentCellChanged += (s, e) => OnGridCurrentCellChanged();
            g.MouseMove += (s, e) => MouseMove?.Invoke(this, e);
            g.MouseLeave += (s, e) => MouseLeave?.Invoke(this, e);
            g.ColumnHeaderMouseClick += (s, e) => OnHeaderClick(e);
            g.MouseDown += (s, e) => OnGridMouseDown(e);
            g.MouseUp += (s, e) => OnGridMouseUp(e);
            g.ColumnWidthChanged += (s, e) => OnGridColumnWidthChanged();
            g.CellFormatting += (s, e) => FormatCell(e);
            g.CellClick += (s, e) => OnCellClick(e);
            g.CellDoubleClick += (s, e) => OnCellDoubleClick(e);
            g.CellValueChanged += (s, e) => OnCellValueChanged(e);
            return g;
        }

        internal override void RefreshDisplay()
        {
            if (host == null || initCount > 0)
                return;
            captionLabel.Visible = ShowCaption;
            captionLabel.Text = ViewCaption;
            syncing = true;
            try
            {
                FillGrid();
            }
            finally
            {
                syncing = false;
            }
            SyncSelection();
        }

        internal virtual bool HasExpandColumn
        {
            get { return false; }
        }

        internal virtual bool MergeWithAbove(int rowHandle, GridColumn column)
        {
            return false;
        }

        internal virtual void ApplyAppearance()
        {
        }

        // Builds one grid column for each visible column and one grid row for each row.
        internal virtual void FillGrid()
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.ReadOnly = !Editable;
            grid.MultiSelect = MultiSelect;
            ApplyAppearance();
            if (HasExpandColumn)
                grid.Columns.Add(new DataGridViewTextBoxColumn { Width = 22, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, ReadOnly = true, Resizable = DataGridViewTriState.False, SortMode = DataGridViewColumnSortMode.NotSortable });
            List<GridColumn> shown = VisibleColumns;
            bool[] image = shown.Select(IsImageColumn).ToArray();
            for (int i = 0; i < shown.Count; i++)
            {
                GridColumn c = shown[i];
                DataGridViewColumn col = image[i] ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                if (col is DataGridViewImageColumn)
                    col.DefaultCellStyle.NullValue = null;
                col.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : "";
                col.Width = Math.Max(c.Width, 5);
                col.FillWeight = Math.Max(c.Width, 1);
                col.Tag = c;
                col.Resizable = c.OptionsColumn.FixedWidth || !c.OptionsColumn.AllowSize ? DataGridViewTriState.False : DataGridViewTriState.True;
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
                col.HeaderCell.SortGlyphDirection = c.sortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.sortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                col.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                if (!c.AppearanceHeader.ForeColor.IsEmpty)
                    col.HeaderCell.Style.ForeColor = c.AppearanceHeader.ForeColor;
                if (c.ColumnEdit is RepositoryItemMemoEdit)
                {
                    col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    if (!c.ColumnEdit.Appearance.ForeColor.IsEmpty)
                        col.DefaultCellStyle.ForeColor = c.ColumnEdit.Appearance.ForeColor;
                }
                col.ReadOnly = c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit;
                grid.Columns.Add(col);
            }
            for (int h = 0; h < rows.Count; h++)
            {
                List<object> cells = new List<object>();
                if (HasExpandColumn)
                    cells.Add(ExpandGlyph(h));
                for (int i = 0; i < shown.Count; i++)
                    cells.Add(CellContent(h, shown[i], image[i]));
                grid.Rows.Add(cells.ToArray());
            }
            if (bestFit)
                grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        internal virtual string ExpandGlyph(int rowHandle)
        {
            return "";
        }

        // Picture columns, image check columns and, with no editor, columns of pictures as bytes.
        internal bool IsImageColumn(GridColumn c)
        {
            Type type = c.ColumnEdit == null ? props?.Find(c.FieldName, true)?.PropertyType : null;
            return c.ColumnEdit is RepositoryItemPictureEdit || (c.ColumnEdit is RepositoryItemCheckEdit check && check.Images != null) || type == typeof(byte[]) || typeof(Image).IsAssignableFrom(type);
        }

        // What a cell shows: a picture for an image column (IsImageColumn), else the display text.
        internal object CellContent(int rowHandle, GridColumn c, bool image)
        {
            if (!image)
                return GetRowCellDisplayText(rowHandle, c);
            object value = GetRowCellValue(rowHandle, c.FieldName);
            if (c.ColumnEdit is RepositoryItemCheckEdit check)
            {
                bool on = value is bool b ? b : value != null && !(value is DBNull) && Convert.ToDecimal(value) != 0;
                return ImageSource.Get(check.Images, on ? check.ImageIndexChecked : check.ImageIndexUnchecked);
            }
            return ImageSource.FromValue(value);
        }

        internal void BestFit()
        {
            // The flag stays set, so every later refill autosizes the columns again. DevExpress's
            // best fit resizes them once.
            bestFit = true;
            LayoutChanged();
        }

        internal GridColumn ColumnAt(int gridColumnIndex)
        {
            return gridColumnIndex >= 0 && gridColumnIndex < grid.Columns.Count ? grid.Columns[gridColumnIndex].Tag as GridColumn : null;
        }

        internal virtual void SyncSelection()
        {
            if (grid == null || grid.Rows.Count != rows.Count)
                return;
            syncing = true;
            try
            {
                if (focused >= 0 && grid.Columns.Count > 0)
                    grid.CurrentCell = grid.Rows[focused].Cells[0];
            }
            catch (InvalidOperationException)
            {
                // The grid cannot move its current cell now (e.g. while it lays itself out).
            }
            try
            {
                grid.ClearSelection();
                foreach (int h in selected.Where(h => h < grid.Rows.Count))
                    grid.Rows[h].Selected = true;
            }
            finally
            {
                syncing = false;
            }
        }

        internal virtual void OnGridSelectionChanged()
        {
            if (syncing || ((BindingGrid)grid).Rebinding)
                return;
            selected = new HashSet<int>(grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        internal virtual void OnGridCurrentCellChanged()
        {
            if (!syncing && grid.CurrentCell != null)
                SetFocused(grid.CurrentCell.RowIndex);
        }

        void OnHeaderClick(DataGridViewCellMouseEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c == null)
                return;
            // Shift keeps the other sorted columns, as in DevExpress. Ctrl with a click does
            // nothing special here, whereas in DevExpress it clears the column's sorting.
            if (e.Button == MouseButtons.Left && AllowSort(c) && c == pressedHeader)
                SortBy(c, c.sortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending, (Control.ModifierKeys & Keys.Shift) != 0);
            else if (e.Button == MouseButtons.Right && ColumnMenuEnabled)
                ShowColumnMenu(c);
        }

        // A header pressed in its resize zone (where the grid shows the resize cursor) starts a
        // resize, elsewhere a move.
        void OnGridMouseDown(MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            resizing = grid.Cursor == Cursors.VSplit;
            pressedHeader = e.Button == MouseButtons.Left && !resizing && hit.Type == DataGridViewHitTestType.ColumnHeader ? ColumnAt(hit.ColumnIndex) : null;
        }

        // A header released on another column's header takes that column's place.
        void OnGridMouseUp(MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            GridColumn target = hit.Type == DataGridViewHitTestType.ColumnHeader ? ColumnAt(hit.ColumnIndex) : null;
            if (pressedHeader == null || target == null || target == pressedHeader || !grid.AllowUserToOrderColumns)
                return;
            MoveColumn(pressedHeader, target.visibleIndex);
            pressedHeader = null;
        }

        // The user's resize: the columns keep the widths shown (a filled grid shares its width
        // out by them).
        void OnGridColumnWidthChanged()
        {
            if (syncing || !resizing)
                return;
            resizing = false;
            foreach (DataGridViewColumn col in grid.Columns)
                if (col.Tag is GridColumn c)
                    c.Width = col.Width;
        }

        // The column header menu: sorting, hiding and best fit, in the texts of GridLocalizer.Active.
        void ShowColumnMenu(GridColumn c)
        {
            // Only sorting, hiding and best fit are offered. The DevExpress column menu also has
            // items such as grouping, the column chooser and the filter editor.
            GridLocalizer loc = GridLocalizer.Active;
            ContextMenuStrip menu = new ContextMenuStrip();
            if (AllowSort(c))
            {
                menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnSortAscending), null, (s, e) => SortBy(c, ColumnSortOrder.Ascending, false));
                menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnSortDescending), null, (s, e) => SortBy(c, ColumnSortOrder.Descending, false));
                menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnClearSorting), null, (s, e) => SortBy(c, ColumnSortOrder.None, true));
            }
            if (c.OptionsColumn.AllowShowHide)
                menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnHideColumn), null, (s, e) => c.Visible = false);
            menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnBestFitAllColumns), null, (s, e) => BestFit());
            menu.Show(Cursor.Position);
        }

        void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c != null && e.RowIndex > 0 && MergeWithAbove(e.RowIndex, c))
            {
                e.Value = null;
                e.FormattingApplied = true;
            }
        }

        internal virtual void OnCellClick(DataGridViewCellEventArgs e)
        {
        }

        internal virtual void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
        }

        void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (syncing || c == null || e.RowIndex < 0)
                return;
            SetRowCellValue(e.RowIndex, c.FieldName, grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }
    }
}

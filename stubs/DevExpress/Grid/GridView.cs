// Stand-in for the DevExpress WinForms controls: DevExpress.XtraGrid.Views.Grid, the table view.
// Besides the rows it shows a footer and, for a master row the user expands with its "+" cell, the
// row's details as tabs below the rows; each detail is a copy of the level's pattern view over the
// child list the program's handlers (or the data set's relations) give.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// DevExpress's GridMultiSelectMode also has CellSelect, which this stub lacks.
    /// </summary>
    public enum GridMultiSelectMode
    {
        RowSelect,
        CheckBoxRowSelect
    }

    public class CellMergeEventArgs : EventArgs
    {
        internal CellMergeEventArgs(GridColumn column, int rowHandle1, int rowHandle2, object cellValue1)
        {
            Column = column;
            RowHandle1 = rowHandle1;
            RowHandle2 = rowHandle2;
            CellValue1 = cellValue1;
        }

        public GridColumn Column { get; }
        public int RowHandle1 { get; }
        public int RowHandle2 { get; }
        public object CellValue1 { get; }
        public bool Merge { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CellMergeEventHandler(object sender, CellMergeEventArgs e);

    public class RowCellClickEventArgs : EventArgs
    {
        internal RowCellClickEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class CustomMasterRowEventArgs : EventArgs
    {
        internal CustomMasterRowEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
    }

    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    /// <summary>
    /// Unlike DevExpress's args, these have no Allow property, so a handler of MasterRowExpanding
    /// cannot stop the row from expanding.
    /// </summary>
    public class MasterRowCanExpandEventArgs : CustomMasterRowEventArgs
    {
        internal MasterRowCanExpandEventArgs(int rowHandle, int relationIndex)
            : base(rowHandle, relationIndex)
        {
        }
    }

    public delegate void MasterRowCanExpandEventHandler(object sender, MasterRowCanExpandEventArgs e);

    public class MasterRowGetChildListEventArgs : EventArgs
    {
        internal MasterRowGetChildListEventArgs(int rowHandle, int relationIndex, IList childList)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
            ChildList = childList;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
        public IList ChildList { get; set; }
    }

    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        internal MasterRowGetRelationCountEventArgs(int relationCount)
        {
            RelationCount = relationCount;
        }

        public int RelationCount { get; set; }
    }

    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class MasterRowGetRelationNameEventArgs : EventArgs
    {
        internal MasterRowGetRelationNameEventArgs(int relationIndex, string relationName)
        {
            RelationIndex = relationIndex;
            RelationName = relationName;
        }

        public int RelationIndex { get; }
        public string RelationName { get; set; }
    }

    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
    }

    public class GridOptionsLayout
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool InvertSelection { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowViewCaption { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class GridViewAppearances : BaseAppearanceCollection
    {
        internal GridViewAppearances()
        {
            Row = Create();
            HeaderPanel = Create();
            FooterPanel = Create();
            EvenRow = Create();
        }

        public AppearanceObject EvenRow { get; }
        internal AppearanceObject Row { get; }
        internal AppearanceObject HeaderPanel { get; }
        internal AppearanceObject FooterPanel { get; }
    }

    public class GridView : ColumnView
    {
        readonly GridViewAppearances appearance = new GridViewAppearances();
        SplitContainer split;
        TabControl tabs;
        Panel footer;
        ColumnView detail;
        int expandedRow = -1, expandedRelation = -1;
        bool syncingTabs;

        public GridView()
        {
            foreach (AppearanceObject a in appearance)
                a.Changed += (s, e) => LayoutChanged();
        }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();
        public int RowHeight { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public ScrollVisibility VertScrollVisibility { get; set; }

        public new GridViewAppearances Appearance
        {
            get { return appearance; }
        }

        internal override BaseAppearanceCollection AppearanceCore
        {
            get { return appearance; }
        }

        public event CellMergeEventHandler CellMerge;
        public event RowCellClickEventHandler RowCellClick;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event MasterRowCanExpandEventHandler MasterRowExpanding;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationDisplayCaption;
        public event RowObjectCustomDrawEventHandler CustomDrawFooter;

        internal ColumnView OpenDetail
        {
            get { return detail; }
        }

        internal override bool MultiSelect
        {
            get { return OptionsSelection.MultiSelect; }
        }

        internal override bool Editable
        {
            get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly; }
        }

        internal override bool ShowCaption
        {
            get { return OptionsView.ShowViewCaption; }
        }

        internal override bool ColumnMenuEnabled
        {
            get { return OptionsMenu.EnableColumnMenu; }
        }

        internal override bool AllowSort(GridColumn column)
        {
            return OptionsCustomization.AllowSort && base.AllowSort(column);
        }

        public void BestFitColumns()
        {
            BestFit();
        }

        // The stand-in does not group rows, so there is no group row to expand.
        public void ExpandGroupRow(int rowHandle)
        {
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo info = new GridHitInfo();
            if (grid != null)
                info.Column = ColumnAt(grid.HitTest(pt.X, pt.Y).ColumnIndex);
            return info;
        }

        // ---- master-detail ----

        DataRelation Relation(int rowHandle, int relationIndex)
        {
            DataRowView row = GetRow(rowHandle) as DataRowView;
            return row != null && relationIndex < row.DataView.Table.ChildRelations.Count ? row.DataView.Table.ChildRelations[relationIndex] : null;
        }

        public int GetRelationCount(int rowHandle)
        {
            DataRowView row = GetRow(rowHandle) as DataRowView;
            MasterRowGetRelationCountEventArgs e = new MasterRowGetRelationCountEventArgs(row == null ? 0 : row.DataView.Table.ChildRelations.Count);
            MasterRowGetRelationCount?.Invoke(this, e);
            return e.RelationCount;
        }

        string GetRelationName(int rowHandle, int relationIndex)
        {
            MasterRowGetRelationNameEventArgs e = new MasterRowGetRelationNameEventArgs(relationIndex, Relation(rowHandle, relationIndex)?.RelationName ?? "");
            MasterRowGetRelationName?.Invoke(this, e);
            return e.RelationName;
        }

        string GetRelationDisplayCaption(int rowHandle, int relationIndex)
        {
            MasterRowGetRelationNameEventArgs e = new MasterRowGetRelationNameEventArgs(relationIndex, GetRelationName(rowHandle, relationIndex));
            MasterRowGetRelationDisplayCaption?.Invoke(this, e);
            return e.RelationName;
        }

        IList GetChildList(int rowHandle, int relationIndex)
        {
            DataRelation relation = Relation(rowHandle, relationIndex);
            MasterRowGetChildListEventArgs e = new MasterRowGetChildListEventArgs(rowHandle, relationIndex, relation == null ? null : ((DataRowView)GetRow(rowHandle)).CreateChildView(relation));
            MasterRowGetChildList?.Invoke(this, e);
            return e.ChildList;
        }

        // The image shown on a detail tab; a derived view may give one.
        protected virtual Image GetDetailTabImage(int relationIndex)
        {
            return null;
        }

        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            return rowHandle == expandedRow && relationIndex == expandedRelation ? detail : null;
        }

        public bool GetMasterRowExpanded(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle == expandedRow;
        }

        public void ExpandMasterRow(int rowHandle)
        {
            ExpandDetail(rowHandle, 0);
        }

        public void CollapseAllDetails()
        {
            int row = expandedRow;
            CloseDetail();
            ShowGlyph(row);
        }

        void CloseDetail()
        {
            if (detail != null)
            {
                detail.host?.Parent?.Controls.Remove(detail.host);
                detail.Dispose();
                detail = null;
            }
            expandedRow = expandedRelation = -1;
            if (split != null)
                split.Panel2Collapsed = true;
        }

        // New rows: the detail open on the rows before closes.
        internal override void SetDataSource(IList newList)
        {
            CloseDetail();
            base.SetDataSource(newList);
        }

        // Opens detail relationIndex of the row (the only detail open in this view).
        void ExpandDetail(int rowHandle, int relationIndex)
        {
            if (GetRow(rowHandle) == null)
                return;
            int count = GetRelationCount(rowHandle);
            if (relationIndex >= count)
                return;
            int previous = expandedRow;
            // Expanding a row always closes the detail open before, whatever
            // OptionsDetail.AllowOnlyOneMasterRowExpanded says. DevExpress lets several master
            // rows stay expanded unless that option is set.
            CloseDetail();
            ShowGlyph(previous);
            // The event is raised only as a notice, and nothing in its args is read afterwards. In
            // DevExpress, setting Allow to false here cancels the expansion.
            MasterRowExpanding?.Invoke(this, new MasterRowCanExpandEventArgs(rowHandle, relationIndex));
            string name = GetRelationName(rowHandle, relationIndex);
            IList childList = GetChildList(rowHandle, relationIndex);
            if (childList == null && !OptionsDetail.AllowExpandEmptyDetails)
                return;
            expandedRow = rowHandle;
            expandedRelation = relationIndex;
            detail = CreateDetail(GridControl?.LevelTree.FindTemplate(name) as ColumnView);
            detail.LevelName = name;
            detail.GridControl = GridControl;
            if (tabs != null)
            {
                syncingTabs = true;
                if (previous != rowHandle || tabs.TabPages.Count != count)
                {
                    // A new master row: one tab for each of its details.
                    tabs.TabPages.Clear();
                    ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
                    for (int i = 0; i < count; i++)
                    {
                        Image image = GetDetailTabImage(i);
                        if (image != null)
                            images.Images.Add(i.ToString(), image);
                        tabs.TabPages.Add(i.ToString(), GetRelationDisplayCaption(rowHandle, i), image == null ? "" : i.ToString());
                    }
                    tabs.ImageList = images;
                }
                tabs.SelectedIndex = relationIndex;
                syncingTabs = false;
                Control detailHost = detail.GetHost();
                detailHost.Dock = DockStyle.Fill;
                tabs.TabPages[relationIndex].Controls.Add(detailHost);
                split.Panel2Collapsed = false;
                split.SplitterDistance = Math.Max(split.Height - Math.Min(DetailHeight, split.Height * 2 / 3), 25);
            }
            detail.SetDataSource(childList);
            GridControl?.OnViewRegistered(detail);
            MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, relationIndex));
            detail.LayoutChanged();
            ShowGlyph(rowHandle);
        }

        // A new view of the pattern's kind with the pattern's caption, options and columns.
        static ColumnView CreateDetail(ColumnView pattern)
        {
            if (pattern == null)
                return new GridView();
            ColumnView view = (ColumnView)Activator.CreateInstance(pattern.GetType());
            view.Name = pattern.Name;
            view.ViewCaption = pattern.ViewCaption;
            // The copy gets only the name, the caption, the writable members of the read-only
            // Options properties, and a few fields of each column. The pattern's appearance, the
            // other column settings and its event handlers are not carried over. DevExpress's
            // clones also raise the handlers attached to the pattern view.
            foreach (PropertyInfo p in pattern.GetType().GetProperties().Where(p => p.Name.StartsWith("Options") && !p.CanWrite))
            {
                object from = p.GetValue(pattern), to = p.GetValue(view);
                foreach (PropertyInfo q in from.GetType().GetProperties().Where(q => q.CanWrite))
                    q.SetValue(to, q.GetValue(from));
            }
            foreach (GridColumn c in pattern.Columns)
                view.Columns.Add(new GridColumn { Name = c.Name, FieldName = c.FieldName, Caption = c.Caption, Width = c.Width, ColumnEdit = c.ColumnEdit, visibleIndex = c.visibleIndex });
            return view;
        }

        // ---- display ----

        internal override bool HasExpandColumn
        {
            get { return MasterRowGetRelationCount != null || (GetRow(0) is DataRowView row && row.DataView.Table.ChildRelations.Count > 0); }
        }

        internal override string ExpandGlyph(int rowHandle)
        {
            return rowHandle == expandedRow ? "\u2212" : "+";
        }

        void ShowGlyph(int rowHandle)
        {
            if (grid != null && HasExpandColumn && rowHandle >= 0 && rowHandle < grid.Rows.Count && grid.Columns.Count > 0)
                grid.Rows[rowHandle].Cells[0].Value = ExpandGlyph(rowHandle);
        }

        internal override Control CreateHost()
        {
            Panel panel = new Panel();
            split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Panel2Collapsed = true };
            grid = CreateGrid();
            split.Panel1.Controls.Add(grid);
            // The tab strip is built and shown whatever OptionsDetail.ShowDetailTabs says, while
            // DevExpress hides the detail tabs when that option is false.
            tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.SelectedIndexChanged += (s, e) =>
            {
                if (!syncingTabs && expandedRow >= 0 && tabs.SelectedIndex >= 0 && tabs.SelectedIndex != expandedRelation)
                    ExpandDetail(expandedRow, tabs.SelectedIndex);
            };
            split.Panel2.Controls.Add(tabs);
            panel.Controls.Add(split);
            footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
            footer.Paint += (s, e) => PaintFooter(e.Graphics);
            panel.Controls.Add(footer);
            captionLabel = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleCenter, Visible = false };
            panel.Controls.Add(captionLabel);
            return panel;
        }

        internal override void ApplyAppearance()
        {
            grid.DefaultCellStyle.Font = appearance.Row.Font;
            grid.ColumnHeadersDefaultCellStyle.Font = appearance.HeaderPanel.Font;
            grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow && appearance.EvenRow.Options.UseBackColor ? appearance.EvenRow.BackColor : Color.Empty;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.RowTemplate.Height = RowHeight > 0 ? RowHeight : 22;
            grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.ScrollBars = VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
            grid.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            footer.Visible = OptionsView.ShowFooter;
            footer.Invalidate();
        }

        internal override void OnCellClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && ColumnAt(e.ColumnIndex) != null)
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(e.RowIndex, ColumnAt(e.ColumnIndex)));
            if (!HasExpandColumn || e.ColumnIndex != 0 || e.RowIndex < 0)
                return;
            SetFocused(e.RowIndex);
            if (e.RowIndex == expandedRow)
                CollapseAllDetails();
            else
                ExpandMasterRow(e.RowIndex);
        }

        internal override bool MergeWithAbove(int rowHandle, GridColumn column)
        {
            if (!OptionsView.AllowCellMerge || column.OptionsColumn.AllowMerge == DefaultBoolean.False)
                return false;
            // Unlike DevExpress's CellMerge args, these carry no CellValue2, so a handler must
            // fetch the lower cell's value itself.
            CellMergeEventArgs e = new CellMergeEventArgs(column, rowHandle - 1, rowHandle, GetRowCellValue(rowHandle - 1, column.FieldName));
            CellMerge?.Invoke(this, e);
            if (e.Handled)
                return e.Merge;
            return GetRowCellDisplayText(rowHandle - 1, column) == GetRowCellDisplayText(rowHandle, column);
        }

        void PaintFooter(Graphics g)
        {
            Rectangle bounds = new Rectangle(Point.Empty, footer.ClientSize);
            ObjectPainter painter = new ObjectPainter(info => DrawFooter(g, bounds));
            RowObjectCustomDrawEventArgs e = new RowObjectCustomDrawEventArgs(g, bounds, appearance.FooterPanel, painter, bounds);
            CustomDrawFooter?.Invoke(this, e);
            if (!e.Handled)
                DrawFooter(g, bounds);
        }

        // The default footer: each column's summary under the column.
        void DrawFooter(Graphics g, Rectangle bounds)
        {
            g.FillRectangle(SystemBrushes.Control, bounds);
            if (grid == null)
                return;
            foreach (DataGridViewColumn c in grid.Columns)
            {
                GridColumn column = c.Tag as GridColumn;
                if (column == null || column.Summary.Count == 0)
                    continue;
                GridColumnSummaryItem item = column.SummaryItem;
                GridStringId format = item.summaryType == SummaryItemType.Count ? GridStringId.MenuFooterCountFormat : GridStringId.MenuFooterSumFormat;
                if (item.summaryType == SummaryItemType.None)
                    continue;
                Rectangle r = grid.GetColumnDisplayRectangle(c.Index, false);
                // The text always comes from the localizer's Count or Sum footer format, since the
                // stub's summary items have no DisplayFormat of their own.
                g.DrawString(string.Format(GridLocalizer.Active.GetLocalizedString(format), item.SummaryValue), appearance.FooterPanel.Font, SystemBrushes.ControlText, r.X + 3, bounds.Top + 3);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// Only Column is filled in; DevExpress's GridHitInfo also reports the row handle and the kind
    /// of area hit.
    /// </summary>
    public class GridHitInfo
    {
        public GridColumn Column { get; internal set; }
    }
}

// Stand-in for the DevExpress WinForms controls: DevExpress.XtraGrid.Views.Card (each record a
// card: a grid column headed by the card caption, one grid row per field) and
// DevExpress.XtraGrid.Views.WinExplorer (a list of items that raises ItemDoubleClick).
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardCaptionCustomDrawEventArgs : EventArgs
    {
        internal CardCaptionCustomDrawEventArgs(int rowHandle, string cardCaption)
        {
            RowHandle = rowHandle;
            CardCaption = cardCaption;
        }

        public int RowHandle { get; }
        public string CardCaption { get; set; }
    }

    public delegate void CardCaptionCustomDrawEventHandler(object sender, CardCaptionCustomDrawEventArgs e);

    public class CardOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool FieldAutoHeight { get; set; }
    }

    public class CardOptionsView
    {
        public bool ShowViewCaption { get; set; }
        public bool ShowQuickCustomizeButton { get; set; } = true;
    }

    public class CardView : ColumnView
    {
        public CardOptionsView OptionsView { get; } = new CardOptionsView();
        public CardOptionsBehavior OptionsBehavior { get; } = new CardOptionsBehavior();
        public int FocusedCardTopFieldIndex { get; set; }
        public int DetailHeight { get; set; }
        public int CardWidth { get; set; } = 200;

        public event CardCaptionCustomDrawEventHandler CustomDrawCardCaption;

        internal override bool Editable
        {
            get { return OptionsBehavior.Editable; }
        }

        internal override bool ShowCaption
        {
            get { return OptionsView.ShowViewCaption; }
        }

        string CardCaption(int rowHandle)
        {
            CardCaptionCustomDrawEventArgs e = new CardCaptionCustomDrawEventArgs(rowHandle, "Record " + (rowHandle + 1));
            CustomDrawCardCaption?.Invoke(this, e);
            return e.CardCaption;
        }

        internal override void FillGrid()
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            // Cells are always made read-only here, whatever OptionsBehavior.Editable says, unlike
            // the DevExpress card view, which lets card fields be edited while that option is
            // true.
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.RowHeadersWidth = 150;
            grid.AutoSizeRowsMode = OptionsBehavior.FieldAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            for (int h = 0; h < rows.Count; h++)
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = CardCaption(h), Width = CardWidth, SortMode = DataGridViewColumnSortMode.NotSortable });
            if (rows.Count == 0)
                return;
            foreach (GridColumn c in VisibleColumns)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.HeaderCell.Value = c.Caption;
                bool image = IsImageColumn(c);
                for (int h = 0; h < rows.Count; h++)
                {
                    DataGridViewCell cell = image ? new DataGridViewImageCell { ImageLayout = DataGridViewImageCellLayout.Zoom, Style = { NullValue = null } } : (DataGridViewCell)new DataGridViewTextBoxCell();
                    cell.Value = CellContent(h, c, image);
                    row.Cells.Add(cell);
                }
                if (image)
                    row.Height = 150;
                grid.Rows.Add(row);
            }
        }

        internal override void SyncSelection()
        {
            if (grid == null || grid.Columns.Count != rows.Count || grid.Rows.Count == 0 || focused < 0)
                return;
            syncing = true;
            grid.CurrentCell = grid.Rows[0].Cells[focused];
            syncing = false;
        }

        internal override void OnGridSelectionChanged()
        {
        }

        internal override void OnGridCurrentCellChanged()
        {
            if (!syncing && grid.CurrentCell != null)
                SetFocused(grid.CurrentCell.ColumnIndex);
        }
    }
}

namespace DevExpress.XtraGrid.Views.WinExplorer
{
    /// <summary>
    /// Carries no data in this stub, unlike DevExpress, whose arguments describe the item that was
    /// double-clicked.
    /// </summary>
    public class WinExplorerViewItemDoubleClickEventArgs : EventArgs
    {
    }

    public delegate void WinExplorerViewItemDoubleClickEventHandler(object sender, WinExplorerViewItemDoubleClickEventArgs e);

    public class WinExplorerView : ColumnView
    {
        public event WinExplorerViewItemDoubleClickEventHandler ItemDoubleClick;

        internal override bool MultiSelect
        {
            get { return true; }
        }

        internal override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                ItemDoubleClick?.Invoke(this, new WinExplorerViewItemDoubleClickEventArgs());
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    // The layout view is only named in a using directive; the namespace has to exist.
    internal static class LayoutViewNamespace
    {
    }
}

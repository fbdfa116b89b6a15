using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LANTATOR
{
    /// <summary>
    /// The grid of WinExplorer that lists what an upload will bring in: one row per tester type
    /// (the Testers table of FolderFilesTestHelper's DataSet, with its test counts summed in the
    /// footer), and under it its folders and files.
    /// </summary>
    public class TestUploader : DevExpress.XtraEditors.XtraUserControl
    {
        private GridControl foldersGrid;
        private GridView testersView;
        private DataSet _dataSourceDataSet;

        public TestUploader()
        {
            testersView = new GridView();
            testersView.OptionsView.ShowFooter = true;
            testersView.OptionsBehavior.Editable = false;
            testersView.Columns.AddRange(new GridColumn[] {
                Column("Tester Type", 0, false),
                Column("Total Test Count", 1, true),
                Column("Uploadable Test Count", 2, true),
                Column("Message", 3, false)});
            foldersGrid = new GridControl();
            foldersGrid.Dock = DockStyle.Fill;
            foldersGrid.MainView = testersView;
            Controls.Add(foldersGrid);
        }

        public GridControl FoldersGrid
        {
            get { return foldersGrid; }
        }

        public DataSet DataSourceDataSet
        {
            get { return _dataSourceDataSet; }
            set
            {
                _dataSourceDataSet = value;
                foldersGrid.DataSource = value;
                foldersGrid.DataMember = "Testers";
            }
        }

        private static GridColumn Column(string fieldName, int visibleIndex, bool summed)
        {
            GridColumn column = new GridColumn();
            column.FieldName = fieldName;
            column.Caption = fieldName;
            column.VisibleIndex = visibleIndex;
            if (summed)
                column.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            return column;
        }
    }
}

// Stand-in for the DevExpress WinForms controls: DevExpress.XtraGrid, the grid control (a real
// WinForms control showing its MainView over its DataSource), its level tree of detail pattern
// views and the column summaries.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; }
    }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views)
                Add(v);
        }
    }

    /// <summary>
    /// Holds only the summary type; DevExpress's summary items also carry FieldName and
    /// DisplayFormat, which pick the field summed and the text shown.
    /// </summary>
    public class GridSummaryItem
    {
        internal SummaryItemType summaryType;
    }

    // A column summary: its value is worked out over the rows the view shows.
    public class GridColumnSummaryItem : GridSummaryItem
    {
        internal GridColumn column;

        public GridColumnSummaryItem(SummaryItemType summaryType)
        {
            this.summaryType = summaryType;
        }

        public object SummaryValue
        {
            get
            {
                ColumnView view = column?.view;
                if (view == null)
                    return null;
                if (summaryType == SummaryItemType.Count)
                    return view.DataRowCount;
                // Only Count and Sum give a value here. DevExpress's SummaryItemType also has Min,
                // Max, Average and Custom, which this stub's enum lacks.
                if (summaryType != SummaryItemType.Sum)
                    return null;
                decimal sum = 0;
                for (int i = 0; i < view.DataRowCount; i++)
                {
                    object v = view.GetRowCellValue(i, column.FieldName);
                    if (v != null && !(v is DBNull))
                        sum += Convert.ToDecimal(v);
                }
                return sum;
            }
        }
    }

    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        readonly GridColumn column;

        internal GridColumnSummaryItemCollection(GridColumn column)
        {
            this.column = column;
        }

        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, GridSummaryItem item)
        {
            base.InsertItem(index, item);
            if (item is GridColumnSummaryItem c)
                c.column = column;
        }
    }

    // A level of the master-detail tree: the detail named RelationName is shown by a copy of
    // LevelTemplate.
    public class GridLevelNode
    {
        BaseView template;
        internal GridControl grid;

        public GridLevelNode()
        {
            Nodes = new GridLevelNodeCollection(this);
        }

        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; }

        public virtual bool IsRootLevel
        {
            get { return false; }
        }

        public virtual BaseView LevelTemplate
        {
            get { return template; }
            set { template = value; }
        }

        internal BaseView FindTemplate(string relationName)
        {
            foreach (GridLevelNode n in Nodes)
            {
                if (n.RelationName == relationName && n.LevelTemplate != null)
                    return n.LevelTemplate;
                BaseView v = n.FindTemplate(relationName);
                if (v != null)
                    return v;
            }
            return null;
        }
    }

    public class GridLevelTree : GridLevelNode
    {
        internal GridLevelTree(GridControl grid)
        {
            this.grid = grid;
        }

        public override bool IsRootLevel
        {
            get { return true; }
        }

        public override BaseView LevelTemplate
        {
            get { return grid.MainView; }
            set { grid.MainView = value; }
        }
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        readonly GridLevelNode owner;

        internal GridLevelNodeCollection(GridLevelNode owner)
        {
            this.owner = owner;
        }

        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode n in nodes)
                Add(n);
        }
    }

    public class GridControl : Control, ISupportInitialize
    {
        BaseView mainView;
        object dataSource;
        string dataMember = "";
        int initCount;

        public GridControl()
        {
            LevelTree = new GridLevelTree(this);
        }

        public GridLevelTree LevelTree { get; }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public event ViewOperationEventHandler ViewRegistered;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; Bind(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value)
                    return;
                if (mainView != null && mainView.host != null)
                    Controls.Remove(mainView.host);
                mainView = value;
                if (mainView != null)
                {
                    mainView.GridControl = this;
                    Control host = mainView.GetHost();
                    host.Dock = DockStyle.Fill;
                    Controls.Add(host);
                }
                Bind();
            }
        }

        // The views shown now: the main view and the detail views open under it.
        public ViewRepositoryCollection Views
        {
            get
            {
                ViewRepositoryCollection views = new ViewRepositoryCollection();
                for (BaseView v = mainView; v != null; v = (v as GridView)?.OpenDetail)
                    views.Add(v);
                return views;
            }
        }

        public BaseView CreateView(string name)
        {
            switch (name)
            {
                case "GridView":
                    return new GridView { GridControl = this };
                case "CardView":
                    return new CardView { GridControl = this };
            }
            return null;
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (--initCount == 0)
                Bind();
        }

        internal void OnViewRegistered(BaseView view)
        {
            ViewRegistered?.Invoke(this, new ViewOperationEventArgs(view));
        }

        void Bind()
        {
            if (initCount == 0 && mainView is ColumnView view)
                view.SetDataSource(ColumnView.ResolveList(dataSource, dataMember));
        }
    }
}

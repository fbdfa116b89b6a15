/*
 * Shows the tests of one job in a DevExpress master-detail grid, with a pivot summary of pass and
 * fail counts and lengths above it. RenewTestList binds the master view to an XPO instant-feedback
 * source filtered by job, and each session it needs is opened on demand on the SQL Server CE file
 * at the stored path. When a row expands, the grid raises relation-count, relation-name,
 * child-list and expanded events in turn. These ask DataSourceHelper for tables keyed by job type,
 * test type and relation index, and the Configure methods then hide, caption and size the detail
 * view's columns. The Update methods rewrite cells of an open detail view in place when units,
 * wiremap style or chart type change, and Localize re-applies translated captions. _jobType, and
 * _testType as refreshed from the focused row by GetJobType, steer every one of these branches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using LANTATOR.Properties;
using System.Linq;

namespace LANTATOR
{
    /// <summary>
    /// User control holding the job summary pivot grid, in the top panel of splitContainerMain, and
    /// the test details grid, in its bottom panel. The outer splitContainer shows only its second
    /// panel, so grdTestList in Panel1 starts hidden.
    /// </summary>
    public class GridViewer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Project that reads tests, counts and TDR data. It is set by the two-argument constructor
        /// or by the Project setter, and both also rebuild _dataSourceHelper from it.
        /// </summary>
        private LRSProject _project;
        /// <summary>
        /// Database file path placed after "Data Source=" in the SQL Server CE connection string
        /// that instantDS_ResolveSession opens for each instant-feedback session.
        /// </summary>
        private string _instantfeedbacksourcestring;
        /// <summary>
        /// Job whose tests are listed. RenewTestList sets it, and the fixed filter, the footer
        /// count and CopyJob read it.
        /// </summary>
        private int _jobId;
        /// <summary>
        /// Job type text. When it is null or empty, the relation count and relation name handlers
        /// return without answering. IsSignalTek on it picks the SignalTek layouts everywhere.
        /// </summary>
        private string _jobType;
        /// <summary>
        /// Test type of the focused master row. GetJobType resets it to empty and re-reads it
        /// before each child list and relation count request.
        /// </summary>
        private string _testType;
        /// <summary>
        /// Master view layout captured by the parameterless constructor right after setup;
        /// RestoreDefaultView replays it.
        /// </summary>
        private System.IO.Stream _layout;
        /// <summary>
        /// Set by TurnOffDataSource so that TurnOnDataSource rebuilds the source only once after
        /// each switch-off.
        /// </summary>
        private bool IsTurnedOff;
        /// <summary>
        /// Display unit. All conversions here treat (int)value 0 as feet output and any other value
        /// as meters, while the text suffixes test for UnitType.Meters.
        /// </summary>
        private UnitType _unitType;
        /// <summary>
        /// Wiremap drawing style passed to DataSourceHelper whenever a wiremap table or image is
        /// rebuilt.
        /// </summary>
        private Utilities.WiremapOptions _wiremapType;
        /// <summary>
        /// Chart type passed along when child tables, TD graph images and TDR charts are built.
        /// </summary>
        private ChartType _chartType;
        /// <summary>
        /// Last test ID list read through CopyFilter.
        /// </summary>
        private string _copyFilter;
        /// <summary>
        /// Job ID captured when CopyJob is read.
        /// </summary>
        private int _copyJob;

        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private DevExpress.XtraGrid.GridControl grdTestList;
        private DevExpress.XtraGrid.Views.Grid.GridView TestListMainView;
        private DevExpress.Xpo.XPInstantFeedbackSource instantFeedBackSource;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit;
        private DevExpress.Utils.ImageCollection imageList1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerMain;
        private CustomGridControl grdTestDetails;
        private DevExpress.XtraGrid.Views.Card.CardView cardViewPairData;
        private DevExpress.XtraGrid.Views.Card.CardView cardViewSummary1;
        private DevExpress.XtraGrid.Views.Card.CardView cardViewSummary;
        private DevExpress.XtraGrid.Views.Card.CardView cardViewLink;
        private DevExpress.XtraGrid.Views.Card.CardView cardViewPerformance;
        private DevExpress.XtraGrid.Views.Grid.GridView viewNEXT;
        private DevExpress.XtraGrid.Views.Grid.GridView viewReturnLoss;
        private DevExpress.XtraGrid.Views.Grid.GridView viewInsertionLoss;
        private DevExpress.XtraGrid.Views.Grid.GridView viewACRN;
        private DevExpress.XtraGrid.Views.Grid.GridView viewACRF;
        private DevExpress.XtraGrid.Views.Grid.GridView viewPSNEXT;
        private DevExpress.XtraGrid.Views.Grid.GridView viewPSACRN;
        private DevExpress.XtraGrid.Views.Grid.GridView viewPSACRF;
        private DevExpress.XtraGrid.Views.Grid.GridView viewSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView viewWiremap;
        /// <summary>
        /// Master view with check-box multi-select. Its Columns order, set by AddRange in
        /// InitializeComponent, is what the positional column indexes in Localize count on.
        /// </summary>
        protected CustomGridView grdTestDetailsMasterView;
        private DevExpress.XtraGrid.Columns.GridColumn ID;
        private DevExpress.XtraGrid.Columns.GridColumn TestName;
        private DevExpress.XtraGrid.Columns.GridColumn TestType;
        private DevExpress.XtraGrid.Columns.GridColumn CableName;
        private DevExpress.XtraGrid.Columns.GridColumn Tester;
        private DevExpress.XtraGrid.Columns.GridColumn FirmwareVersion_NE;
        private DevExpress.XtraGrid.Columns.GridColumn TestStandard;
        private DevExpress.XtraGrid.Columns.GridColumn StartFreq;
        private DevExpress.XtraGrid.Columns.GridColumn StopFreq;
        private DevExpress.XtraGrid.Columns.GridColumn CompanyName;
        private DevExpress.XtraGrid.Columns.GridColumn ContractorName;
        private DevExpress.XtraGrid.Columns.GridColumn OperatorName;
        private DevExpress.XtraGrid.Columns.GridColumn TestFail;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// Pivot grid filled by PopulateSummaryGrid and captioned by LocalizeSummaryGrid.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl grdSummary;
        private DevExpress.XtraGrid.Columns.GridColumn Date;
        private DevExpress.XtraGrid.Columns.GridColumn DateTime;
        private DevExpress.XtraGrid.Columns.GridColumn StartFrequency;
        private DevExpress.XtraGrid.Columns.GridColumn StopFrequency;
        /// <summary>
        /// Font zoom slider. The designer leaves it hidden with a maximum of 50, and the
        /// constructor sets its minimum to the default font size.
        /// </summary>
        private DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Card.CardView cardView1;
        private DevExpress.XtraGrid.Columns.GridColumn LengthWorstValue;
        private DevExpress.XtraGrid.Columns.GridColumn InsertionLossWorstValue;
        private DevExpress.XtraGrid.Columns.GridColumn NEXTMargin;
        private DevExpress.XtraGrid.Columns.GridColumn ReturnLossMargin;
        private DevExpress.XtraGrid.Columns.GridColumn ACRNMargin;
        private DevExpress.XtraGrid.Columns.GridColumn ACRFMargin;
        private DevExpress.XtraGrid.Columns.GridColumn PDelayWorstValue;
        private DevExpress.XtraGrid.Columns.GridColumn DelaySkewWorstValue;
        private DevExpress.XtraGrid.Columns.GridColumn DCResistanceWorstValue;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn Pairs;
        private DevExpress.XtraGrid.Columns.GridColumn PairSpec1;
        private DevExpress.XtraGrid.Columns.GridColumn PairSpec2;
        private DevExpress.XtraGrid.Columns.GridColumn PairSpec3;
        private DevExpress.XtraGrid.Columns.GridColumn PairSpec4;
        private DevExpress.XtraGrid.Columns.GridColumn UserNotes;
        private DevExpress.XtraGrid.Columns.GridColumn LengthWorstValueMeters;
        private DevExpress.XtraGrid.Columns.GridColumn ManufacturerCableName;
        private DevExpress.XtraGrid.Columns.GridColumn FiberLengthMeters;
        private DevExpress.XtraGrid.Columns.GridColumn FiberLengthFeet;
        private DevExpress.XtraGrid.Columns.GridColumn FiberWorstMargin;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn NVP;
        /// <summary>
        /// Unbound Boolean column that is true when TestFail is 1. repositoryItemCheckEdit1 draws
        /// it with the pass and fail images.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn Result;

        /// <summary>
        /// Set by the caller before UpdateValues, PopulateSummaryGrid or LocalizeSummaryGrid.
        /// Changing it rewrites nothing until one of those runs.
        /// </summary>
        public UnitType UnitType
        {
            get { return this._unitType; }
            set { this._unitType = value; }
        }

        public Utilities.WiremapOptions WiremapType
        {
            get { return this._wiremapType; }
            set { this._wiremapType = value; }
        }

        public ChartType ChartType
        {
            get { return this._chartType; }
            set { this._chartType = value; }
        }

        public string CopyFilter
        {
            // Each read recomputes the list from the current selection, so a value stored through
            // the setter is replaced on the next read.
            get { _copyFilter = this.GetFilterString(); return this._copyFilter; }
            set { this._copyFilter = value; }
        }

        public int CopyJob
        {
            // Returns the current job ID, refreshing _copyJob first.
            get {_copyJob = this._jobId; return this._copyJob; }
        }

        /// <summary>
        /// Null until a project is supplied. TestListGrid_FocusedRowChanged returns early while it
        /// is null, and the child-list and tab-summary code calls it without a check.
        /// </summary>
        DataSourceHelper _dataSourceHelper = null;
        /// <summary>
        /// Summary 2 and TabResults tables of the test being expanded. They are rebuilt in
        /// grdTestDetailsMasterView_MasterRowExpanding and read by
        /// grdTestDetailsMasterView_GetTabImage.
        /// </summary>
        DataSet _selectedTestDataSet = null;
        DataTable _subTestsAndpairsDataTable = null;
        //This is important to keep track of which detail has expanded
        int _selectedDetail = -1;

        /// <summary>
        /// Exposes the master view so callers can read selection and focus. UpdateValues and
        /// Localize go through it as well.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView TestDetailGridMasterView
        {
            get { return this.grdTestDetailsMasterView; }
        }

        public SplitContainerControl SplitContainer
        {
            get { return this.splitContainerMain; }
        }
        public GridControl TestDetailsGrid
        {
            get { return this.grdTestDetails; }
        }


        public PivotGridControl SummaryGrid
        {
            get { return this.grdSummary; }
        }

        /// <summary>
        /// Write-only. Replacing the project also replaces the helper, so later child lists and
        /// summaries query the new project.
        /// </summary>
        public LRSProject Project
        {
            set
            {
                this._project = value;
                this._dataSourceHelper = new DataSourceHelper(this._project);
            }
        }

        /// <summary>
        /// Path used to build session connection strings. A change affects only sessions resolved
        /// afterwards.
        /// </summary>
        public string InstantFeedbackSourceString
        {
            get { return this._instantfeedbacksourcestring; }
            set { this._instantfeedbacksourcestring = value; }
        }

        int CurrentJobID
        {
            get { return this._jobId; }
            set { this._jobId = value; }
        }

        string JobType
        {
            get { return this._jobType; }
            set { this._jobType = value; }
        }

        /// <summary>
        /// Field names of the optional measurement columns.
        /// grdTestDetailsMasterView_CustomColumnDisplayText blanks their text when the cell value
        /// is null.
        /// </summary>
        private string[] _extraColumns =
         {
            "LengthWorstValueFeet","LengthWorstValueMeters",
            "InsertionLossWorstValue",
            "NEXTMargin",
            "ReturnLossMargin",
            "ACRNMargin",
            "ACRFMargin",
            "PDelayWorstValue",
            "DelaySkewWorstValue",
            "DCResistanceWorstValue",
            "FiberLengthFeet","FiberLengthMeters",
            "FiberWorstMargin",
            "CalDateTime_NE",
            "CalDateTime_FE"
        };

            
        
        public DataTable SubTestsAndPairsDataTable
        {
            get { return this._subTestsAndpairsDataTable; }
        }

        /// <summary>
        /// Row handle saved by PreserveExpandedState and expanded once by RestoreExpandedState; -1
        /// means there is nothing to restore.
        /// </summary>
        int ExpandedRow = -1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-time constructor. It wires the focus, master-detail, footer, display-text and
        /// selection handlers, then saves the starting master layout so RestoreDefaultView can roll
        /// back to it. The trackbar minimum becomes the default appearance font size truncated to
        /// int, so 8.25 gives 8.
        /// </summary>
        public GridViewer()
        {
            InitializeComponent();
            float v = DevExpress.Utils.AppearanceObject.DefaultFont.Size;
            this.zoomTrackBarControl.Properties.Minimum = (int)v;
            this.zoomTrackBarControl.EditValueChanged += new EventHandler(zoomTrackBarControl_EditValueChanged);
            this.TestListMainView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.TestListGrid_FocusedRowChanged);
            this.grdTestDetailsMasterView.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.grdTestDetailsMasterView_MasterRowGetRelationCount);
            this.grdTestDetailsMasterView.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.grdTestDetailsMasterView_MasterRowGetRelationName);
            this.grdTestDetailsMasterView.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.grdTestDetailsMasterView_MasterRowExpanded);
            this.grdTestDetailsMasterView.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.grdTestDetailsMasterView_MasterRowGetChildList);
            this.grdTestDetailsMasterView.MasterRowExpanding += new DevExpress.XtraGrid.Views.Grid.MasterRowCanExpandEventHandler(this.grdTestDetailsMasterView_MasterRowExpanding);
            this.grdTestDetailsMasterView.MasterRowGetRelationDisplayCaption += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.grdTestDetailsMasterView_MasterRowGetRelationDisplayCaption);
            this.grdTestDetailsMasterView.GetTabImage += new LANTATOR.CustomGridView.DrawTabImageHandler(this.grdTestDetailsMasterView_GetTabImage);
            this.grdTestDetailsMasterView.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdTestDetailsMasterView_CustomDrawFooter);
            this.grdTestDetailsMasterView.CustomColumnDisplayText +=new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdTestDetailsMasterView_CustomColumnDisplayText);
            this.grdTestDetailsMasterView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdTestDetailsMasterView_SelectionChanged);
            this.grdTestDetailsMasterView.OptionsBehavior.Editable = false;
            this.FirmwareVersion_NE.Caption = Utilities.TS.sFWVer;
            // Shows only the details grid. The summary panel appears only when a caller switches
            // PanelVisibility to Both.
            splitContainerMain.PanelVisibility = SplitPanelVisibility.Panel2;
            // The layout is captured after all setup in code, so the saved default already
            // includes the translated firmware caption.
            this._layout = new System.IO.MemoryStream();
            this.grdTestDetailsMasterView.SaveLayoutToStream(this._layout);
        }

        /// <summary>
        /// Builds the designer layout and stores the project and the source path. Unlike the
        /// parameterless constructor, it hooks no grid events and saves no default layout, so
        /// RestoreDefaultView returns without change on an instance built this way.
        /// </summary>
        public GridViewer(LRSProject Project, string InstantFeedBackSourceString)
        {
            InitializeComponent();
            this._project = Project;
            this._dataSourceHelper = new DataSourceHelper(this._project);
            this._instantfeedbacksourcestring = InstantFeedBackSourceString;
        }


        /// <summary>
        /// Keeps the footer on but removes the Count summary that the designer puts on TestName.
        /// The custom footer drawing writes the job's total count there instead.
        /// </summary>
        public void ConfigureGridView()
        {
            CustomGridView gridView = this.grdTestDetailsMasterView;
            gridView.OptionsView.ShowFooter = true;
            gridView.Columns["TestName"].Summary.Clear();
        }

        /// <summary>
        /// Called by the instant-feedback source whenever it needs a session. It opens a new XPO
        /// session on the SQL Server CE file at _instantfeedbacksourcestring. A connection failure
        /// only shows a message box and leaves e.Session unset.
        /// </summary>
        private void instantDS_ResolveSession(object sender,
    DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            try
            {
                DevExpress.Xpo.Session s = new DevExpress.Xpo.Session();
                s.ConnectionString = "XpoProvider=MSSqlServerCE; Data Source=" + this._instantfeedbacksourcestring + "; Max Database Size=4000;";
                s.Connect();
                e.Session = s;
            }
            catch (Exception e1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Counterpart of instantDS_ResolveSession: disposes whatever session the source hands
        /// back, if that session is disposable.
        /// </summary>
        private void instantDS_DismissSession(object sender,
    DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            IDisposable s = e.Session as IDisposable;
            if (s != null)
            {
                s.Dispose();
            }
        }


        /// <summary>
        /// Points the details grid at the tests of one job. The fixed filter is the text "ParentID
        /// =" followed by the ID, so job 42 yields "ParentID =42". Both session handlers are
        /// attached before binding, so every query the grid triggers can obtain a session.
        /// </summary>
        public void RenewTestList(int JobID, string JobType)
        {
            CurrentJobID = JobID;
            DevExpress.Data.Filtering.CriteriaOperator c = DevExpress.Data.Filtering.CriteriaOperator.Parse("ParentID =" + CurrentJobID);
            DevExpress.Xpo.XPInstantFeedbackSource oldSource = instantFeedBackSource;
            instantFeedBackSource = new DevExpress.Xpo.XPInstantFeedbackSource(typeof(LANTATOR.Views.RALMETECModel.Test));
            instantFeedBackSource.FixedFilterCriteria = c;
            instantFeedBackSource.ResolveSession += new  EventHandler<DevExpress.Xpo.ResolveSessionEventArgs>(instantDS_ResolveSession);
            instantFeedBackSource.DismissSession += new EventHandler<DevExpress.Xpo.ResolveSessionEventArgs>(instantDS_DismissSession);
            this.grdTestDetails.DataSource = instantFeedBackSource;
            // The new source is bound before the old one is disposed, so the grid never holds a
            // disposed source.
            if (oldSource != null) oldSource.Dispose();
            this._jobType = JobType;
        }

        /// <summary>
        /// Saves which master row was expanded, collapses the details, unbinds the grid and
        /// disposes the source, leaving the grid with no source. Pair it with TurnOnDataSource. The
        /// source must exist when this is called, because it is disposed without a check.
        /// </summary>
        public void TurnOffDataSource()
        {
            PreserveState();
            this.grdTestDetails.DataSource = null;
            this.instantFeedBackSource.Dispose();
            this.instantFeedBackSource = null;
            IsTurnedOff = true;
        }

        /// <summary>
        /// Acts only after TurnOffDataSource. It rebinds with the remembered job and job type, then
        /// re-expands the saved row.
        /// </summary>
        public void TurnOnDataSource()
        {
            if (IsTurnedOff)
            {
                RenewTestList(this.CurrentJobID, this._jobType);
                RestoreState();
                IsTurnedOff = false;
            }
        }

        /// <summary>
        /// Fills the pivot grid for the given comma-separated test IDs. When the number of IDs
        /// equals the master view's data row count, an empty list is passed instead, so 30 rows and
        /// 30 IDs give "". An empty TestIDCSV splits into one element, so it counts as one ID.
        /// </summary>
        public void PopulateSummaryGrid(string TestIDCSV)
        {
            // With no details source, the pivot grid is only hidden and shown again. Its data
            // source is left as it was.
            if (this.grdTestDetails.DataSource == null)
            {
                this.grdSummary.Visible = false;
                this.grdSummary.Visible = true;
            }
            else
            {
                int TestIDCount;
                TestIDCount = TestIDCSV.Split(',').Count();

                int MainTestCount = this.grdTestDetailsMasterView.DataRowCount;
                if(MainTestCount.Equals(TestIDCSV.Split(',').Count()))
                    TestIDCSV = "";
                this.grdSummary.DataSource = DataSourceHelper.CreateJobSummaryTable(this._project, this.CurrentJobID, this._unitType, TestIDCSV);
                // A null result means no summary was built. The fields are cleared and the grid is
                // bound to the table from GetJobSummaryDataTable.
                if (this.grdSummary.DataSource == null)
                {
                    this.grdSummary.Fields.Clear();
                    this.grdSummary.DataSource = DataSourceHelper.GetJobSummaryDataTable();
                }
                else
                {
                    // RetrieveFields recreates the fields from the new source's columns, so the
                    // areas, visibility and width set below must be reapplied after every rebind.
                    this.grdSummary.RetrieveFields();
                    this.grdSummary.Fields["CableID"].Visible = false;
                    this.grdSummary.Fields["TestType"].Area = PivotArea.RowArea;
                    this.grdSummary.Fields["Pass"].Area = PivotArea.DataArea;
                    this.grdSummary.Fields["Fail"].Area = PivotArea.DataArea;
                    this.grdSummary.Fields["Total"].Area = PivotArea.DataArea;
                    this.grdSummary.Fields["TotalLength"].Area = PivotArea.DataArea;
                    // Widens TotalLength by 18 pixels beyond its retrieved default width.
                    this.grdSummary.Fields["TotalLength"].Width = (this.grdSummary.Fields["TotalLength"].Width) + 18;
                    this.grdSummary.OptionsView.ShowColumnGrandTotalHeader = false;
                    // DefaultDecimalFormat is static, so "N2" (two decimals with group separators)
                    // becomes the default decimal format for every pivot grid in the process.
                    DevExpress.XtraPivotGrid.PivotGridFieldBase.DefaultDecimalFormat.FormatString = "N2";
                }
            }
        }

        /// <summary>
        /// Rebinds with the stored job and job type, which also replaces a single-test filter set
        /// by LoadSelectedTests.
        /// </summary>
        internal void RefreshDatasource()
        {
            this.RenewTestList(this._jobId, this._jobType);
        }

        /// <summary>
        /// Binds the details grid to one test. The fixed filter is "ID in (" plus the ID plus ")",
        /// for example "ID in (17)", and it uses the same session handlers as RenewTestList.
        /// </summary>
        public void LoadSelectedTests(int TestID)
        {
            DevExpress.Data.Filtering.CriteriaOperator c = DevExpress.Data.Filtering.CriteriaOperator.Parse("ID in (" + TestID + ")");
            instantFeedBackSource = new DevExpress.Xpo.XPInstantFeedbackSource(typeof(LANTATOR.Views.RALMETECModel.Test));
            instantFeedBackSource.FixedFilterCriteria = c;
            instantFeedBackSource.ResolveSession += new EventHandler<DevExpress.Xpo.ResolveSessionEventArgs>(instantDS_ResolveSession);
            instantFeedBackSource.DismissSession += new EventHandler<DevExpress.Xpo.ResolveSessionEventArgs>(instantDS_DismissSession);
            this.grdTestDetails.DataSource = instantFeedBackSource;
        }

        /// <summary>
        /// Focus changes in the hidden test list grid narrow the details grid to one test. The ID
        /// comes from GetFilterString, which reads the details master view's selection. It must
        /// convert to a single int, so a list such as "3,5" makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        private void TestListGrid_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (_dataSourceHelper == null) return;
            string TestID = GetFilterString();
            if (TestID == "") return;
            this.LoadSelectedTests(System.Convert.ToInt32(TestID));
        }
        private void grdTestDetailsMasterView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Re-renders the open detail view of the focused master row after a display setting
        /// changes. whyIDo 0 converts lengths and limits to _unitType. Any other value matters only
        /// to the wiremap, which then redraws its image. The relations are walked in index order,
        /// and the first one with an existing detail view is updated before returning.
        /// </summary>
        public void UpdateValues(int whyIDo, LRSProject project = null, int folderId = -1)
        {
            int masterRowHandle = TestDetailGridMasterView.FocusedRowHandle;
            int relationCount = TestDetailGridMasterView.GetRelationCount(masterRowHandle);
            for (int i = 0; i < relationCount; i++)
            {
                /*For Signaltek jobs, we have performance, link and summary view,
                 *  we need to update these views */
                if (!(((i >= 1 && i != 3) || DataSourceHelper.IsSignalTek(this._jobType) || DataSourceHelper.IsFiber(this._testType)||DataSourceHelper.IsTDR(this._testType))
                    && ((i != 0 && i < 2) || !DataSourceHelper.IsSignalTek(this._jobType))
                    && (i != 1 || DataSourceHelper.IsSignalTek(this._jobType) || !DataSourceHelper.IsFiber(this._testType))))
                {
                    // This branch handles card relations. For Lantek twisted pair the test is true
                    // at indexes 0 and 3, for SignalTek at every index except 1, for fiber only at
                    // 1, and for TDR at none. The same test appears in
                    // grdTestDetailsMasterView_MasterRowExpanded.
                    DevExpress.XtraGrid.Views.Card.CardView view = this.grdTestDetailsMasterView.GetDetailView(masterRowHandle, i) as DevExpress.XtraGrid.Views.Card.CardView;
                    if (view == null)
                        continue;
                    // Fiber cards respond only to unit changes. Other cards go through
                    // UpdateLantekSummary, which also ignores any whyIDo other than 0.
                    if (DataSourceHelper.IsFiber(this._testType))
                    {
                        if (whyIDo == 0)
                            UpdateFiberLengthCard(view, this._unitType);
                    }
                    else
                        UpdateLantekSummary(view, whyIDo, this._unitType, this._wiremapType);
                    // AllowOnlyOneMasterRowExpanded is set, so only one master row's details can
                    // be open. The first detail view found is the one to update.
                    return;
                }
                else
                {
                    DevExpress.XtraGrid.Views.Grid.GridView view = this.grdTestDetailsMasterView.GetDetailView(masterRowHandle, i) as DevExpress.XtraGrid.Views.Grid.GridView;
                    if (view == null)
                        continue;

                    int testId = -1;
                    // The test ID is read from the focused master row. With no value, testId stays
                    // -1 and is passed on unchanged.
                    object cell_TestID = this.grdTestDetailsMasterView.GetRowCellValue(this.grdTestDetailsMasterView.FocusedRowHandle, "ID");
                    if (cell_TestID != null)
                        testId = Convert.ToInt32(cell_TestID);

                    UpdateLantekView(project, folderId, testId, this._testType, view, whyIDo, this._unitType, this._wiremapType, this._chartType);
                    return;
                }
            }

            // Reached only when no detail view was found above. It re-applies the captions without
            // collapsing the details.
            if (whyIDo == 0)
                this.Localize(Utilities.TS, false);
        }


        /// <summary>
        /// Wired by the designer: every card or grid view registered with the details grid shows
        /// its caption bar.
        /// </summary>
        void grdTestDetails_ViewRegistered(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
        {
            if (e.View is DevExpress.XtraGrid.Views.Grid.GridView)
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = e.View as DevExpress.XtraGrid.Views.Grid.GridView;
                view.OptionsView.ShowViewCaption = true;
            }
            else if (e.View is DevExpress.XtraGrid.Views.Card.CardView)
            {
                DevExpress.XtraGrid.Views.Card.CardView view = e.View as DevExpress.XtraGrid.Views.Card.CardView;
                view.OptionsView.ShowViewCaption = true;
            }
        }

        /// <summary>
        /// For the optional measurement columns, a null cell shows empty text instead of its
        /// formatted form. Rows whose list source index is int.MinValue are left alone.
        /// </summary>
        private void grdTestDetailsMasterView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = sender as DevExpress.XtraGrid.Views.Base.ColumnView;
            if (_extraColumns.Contains(e.Column.FieldName) && e.ListSourceRowIndex != int.MinValue)
            {
                if (e.Value == null)
                    e.DisplayText = null;
            }
        }


        /// <summary>
        /// Paints the default footer first, then writes "Count = n" 3 pixels in from its top-left
        /// corner. n is the project's total test count for the job, not the number of rows shown.
        /// Handled is set so the grid does not paint the footer again. Any exception, including one
        /// from the project call, is swallowed.
        /// </summary>
        private void grdTestDetailsMasterView_CustomDrawFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                e.Painter.DrawObject(e.Info);
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (this._project != null)
                {
                    // The concatenated text is itself the format string, so the "{0}" argument
                    // appears only if that text contains a placeholder.
                    string text = string.Format(Utilities.TS.sCount + " = " + this._project.GetTotalTestCount(CurrentJobID), "{0}");
                    Point p = new Point(e.Bounds.Left + 3, e.Bounds.Top + 3);
                    e.Graphics.DrawString(text, e.Appearance.Font, System.Drawing.Brushes.Black, p);
                }
                e.Handled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The tab caption shows the translation of the relation name. The name used for matching
        /// LevelTree nodes is set by the relation-name handler.
        /// </summary>
        void grdTestDetailsMasterView_MasterRowGetRelationDisplayCaption(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = TranslatedStrings.GetString(e.RelationName);
        }

        /// <summary>
        /// Runs before a master row expands. For the focused row's test, it refreshes
        /// DataSourceHelper.ValidSubTestsSource and rebuilds _selectedTestDataSet with the Summary
        /// 2 and TabResults tables that grdTestDetailsMasterView_GetTabImage reads for tab icons. A
        /// null ID returns without changes, and an ID with empty text clears the dataset.
        /// </summary>
        void grdTestDetailsMasterView_MasterRowExpanding(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // The ID is read from the focused row of the master view.
            object cell_TestID = view.GetRowCellValue(this.grdTestDetailsMasterView.FocusedRowHandle, "ID");
            if (cell_TestID == null) return;
            if (string.IsNullOrEmpty(cell_TestID.ToString()))
            {
                _selectedTestDataSet = null;
            }
            else
            {
                DataSourceHelper.ValidSubTestsSource = null;
                // The (int) cast unboxes directly, so the ID cell must hold a boxed int; any other
                // numeric type throws InvalidCastException.
                DataSourceHelper.ValidSubTestsSource = GetValidSubTests(this._project, (int)cell_TestID);
                {

                    //Grab all the data from the summary table for a particular test id.
                    //This dataset will be used by the grdTestDetailsMasterView_GetTabImage event
                    _selectedTestDataSet = new DataSet();
                    _selectedTestDataSet = this._dataSourceHelper.CreateSummary2Table(_selectedTestDataSet);
                    _selectedTestDataSet = this._dataSourceHelper.CreateTabResultsTable(_jobType, _selectedTestDataSet, cell_TestID.ToString());
                }
            }
        }

        /// <summary>
        /// Configures a detail view right after it opens and records its relation index in
        /// _selectedDetail. _selectedDetail is reset to -1 when the view cannot be obtained as the
        /// expected type. Cards are set up by job and test type. Grid views go through
        /// ConfigureView, are best-fitted, and receive this same handler so nested details are
        /// configured too.
        /// </summary>
        void grdTestDetailsMasterView_MasterRowExpanded(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // Recorded before the type check, so it holds the new index even when the view turns
            // out to be missing and is reset below.
            _selectedDetail = e.RelationIndex;

            // Same card test as in UpdateValues. A Lantek twisted-pair test gets a card at
            // relations 0 and 3, SignalTek at any relation except 1, and fiber at relation 1.
            if (!(((e.RelationIndex >= 1 && e.RelationIndex != 3) || DataSourceHelper.IsSignalTek(this._jobType) || DataSourceHelper.IsFiber(this._testType) || DataSourceHelper.IsTDR(this._testType)) && (e.RelationIndex != 0 && e.RelationIndex < 2 || !DataSourceHelper.IsSignalTek(this._jobType)) && (e.RelationIndex != 1 || DataSourceHelper.IsSignalTek(this._jobType) || !DataSourceHelper.IsFiber(this._testType))))
            {
                DevExpress.XtraGrid.Views.Card.CardView subView = view.GetDetailView(e.RowHandle, _selectedDetail) as DevExpress.XtraGrid.Views.Card.CardView;

                if (subView == null)
                {
                    this._selectedDetail = -1;
                    return;
                }
                else if (DataSourceHelper.IsSignalTek(this._jobType))
                {
                    // SignalTek cards are told apart by translated text in the level name:
                    // Performance, then Link, otherwise Summary.
                    if (subView.LevelName.Contains(Utilities.TS.sPerformance))
                        ConfigureSignalTekPerformanceCard(subView);
                    else if (subView.LevelName.Contains(Utilities.TS.sLink))
                        ConfigureSignalTekLinkCard(subView);
                    else
                        ConfigureSignaltekSummary(subView);
                }
                else if (!DataSourceHelper.IsFiber(this._testType))
                {
                    // Non-fiber Lantek cards, that is Summary 1 and Pair Data, share one setup
                    // that branches on whether the level name contains Pair.
                    ConfigureLantekSummary(subView, this._testType);
                }
                else
                    ConfigureFiberLengthCard(subView, this._unitType);
            }
            else
            {
                DevExpress.XtraGrid.Views.Grid.GridView subView = view.GetDetailView(e.RowHandle, _selectedDetail) as GridView;
                if (subView == null)
                {
                    this._selectedDetail = -1;
                    return;
                }
                else
                {
                    ConfigureView(_jobType, _testType, subView);

                    // Column auto width is turned off so that BestFitColumns can size each column
                    // to its content.
                    subView.OptionsView.ColumnAutoWidth = false;
                    subView.BestFitColumns();
                    subView.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(grdTestDetailsMasterView_MasterRowExpanded);
                }
            }
        }

        /// <summary>
        /// Supplies the rows of one detail tab. They are a DataView over the table
        /// DataSourceHelper.GetDataTable builds for the row's test and relation index, using the
        /// current unit, wiremap, chart and test type. A null table leaves ChildList unset.
        /// </summary>
        void grdTestDetailsMasterView_MasterRowGetChildList(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventArgs e)
        {
            object cell_TestID = ((DevExpress.XtraGrid.Views.Base.ColumnView)(sender as DevExpress.XtraGrid.Views.Grid.GridView)).GetRowCellValue(e.RowHandle, "ID");
            // An ID whose text is empty gives no child list.
            if (string.IsNullOrEmpty(cell_TestID.ToString())) return;
            // Refreshes _testType from the focused row before the table is chosen.
            GetJobType();
            // The (int) cast unboxes again, so the ID cell must hold a boxed int.
            DataTable dt = this._dataSourceHelper.GetDataTable(JobType, (int)cell_TestID, e.RelationIndex, this._unitType, this._wiremapType, this._chartType, this._testType);
            if (dt == null) return;
            DataView dv = new DataView(dt);
            e.ChildList = dv;
        }

        /// <summary>
        /// Without a job type the event is left unanswered and the grid keeps its own count.
        /// Otherwise the count comes from the job type and the freshly read test type.
        /// </summary>
        void grdTestDetailsMasterView_MasterRowGetRelationCount(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventArgs e)
        {
            if (this._jobType == null || this._jobType == "") return;

            GetJobType();
            e.RelationCount = DataSourceHelper.GetRelationCount(this._jobType, this._testType);
        }

        /// <summary>
        /// Names relation e.RelationIndex so that the grid can match it against LevelTree nodes. An
        /// empty test type leaves the name unset. The false argument is what this handler passes,
        /// while GetTabImage passes true when matching TabResults rows.
        /// </summary>
        void grdTestDetailsMasterView_MasterRowGetRelationName(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
        {
            if (this._jobType == null || this._jobType == "") return;
            if (this._testType == "") return;
            e.RelationName = DataSourceHelper.AssignRelationName(this._jobType, e.RelationIndex, this._testType, false);
        }
        /// <summary>
        /// Picks the pass/fail icon for a tab from the first TabResults row whose TestType matches
        /// the relation. No matching row, or a result of "NA", leaves the tab without an icon, and
        /// SignalTek jobs never get one. _selectedTestDataSet must already have been built by the
        /// expanding handler.
        /// </summary>
        void grdTestDetailsMasterView_GetTabImage(object sender, DrawTabImageEventArgs e)
        {
            if (DataSourceHelper.IsSignalTek(this._jobType)) return;
            // The relation text is spliced between single quotes into the DataTable filter
            // expression.
            DataRow[] rows = this._selectedTestDataSet.Tables["TabResults"].Select("TestType ='" + DataSourceHelper.AssignRelationName(this._jobType, e.RelationIndex, this._testType, true) + "'");
            if (rows.Length == 0) return;
            string result = rows[0]["Result"].ToString();
            if (result != "NA")
                e.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(result, false)];
        }

        /// <summary>
        /// Builds the sort clause from the master view's sorted columns, in sort priority. For
        /// example, TestName ascending then Date descending gives " TestName ASC, Date DESC", with
        /// a leading space.
        /// </summary>
        public string GetSortOrder()
        {
            string sortOrders = "";

            // Each sorted column is appended as its field (a column of the reports' Tests table)
            // followed by its direction, for the reports' group fields.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in grdTestDetailsMasterView.SortedColumns)
                sortOrders = sortOrders == "" ? sortOrders + " " + column.FieldName + (column.SortOrder.ToString() == "Ascending" ? " ASC" : " DESC") : sortOrders + ", " + column.FieldName + (column.SortOrder.ToString() == "Ascending" ? " ASC" : " DESC");
            return sortOrders;
        }

        /// <summary>
        /// Returns the comma-separated IDs of the selected master rows in selection order, for
        /// example "12,15,20". Negative handles such as group rows, and rows whose ID text is
        /// empty, are skipped.
        /// </summary>
        public string GetFilterString()
        {
            string TestIDCSV = "";

            GridView view = ((GridView)grdTestDetailsMasterView);
            int[] rows = grdTestDetailsMasterView.GetSelectedRows();
            foreach (int row in rows)
            {
                if (row < 0) continue;

                object rowKey = view.DataController.GetRowKey( row);
                string rowTestID = view.GetRowCellDisplayText(row, view.Columns["ID"]);

                // When row 0 is among the selection, every row is selected and no filter text is
                // shown, the whole job is returned through GetJobAllTestIDs. The job is taken from
                // row 0's test.
                if (row == 0)
                {
                    if (rows.Length == view.RowCount && view.FilterPanelText == "")
                        if (rowTestID != "")
                            return GetJobAllTestIDs(Convert.ToInt32(rowTestID));
                }
                if (rowTestID == "") continue;

                TestIDCSV = TestIDCSV == "" ? rowTestID : TestIDCSV + "," + rowTestID;
            }
            return TestIDCSV;
        }

        /// <summary>
        /// Maps a test to its parent job and returns all of that job's test IDs. A parent ID of -1
        /// gives an empty string.
        /// </summary>
        public string GetJobAllTestIDs(int TestID)
        {
            int JobID = _project.GetTestParentID(TestID);
            return JobID == -1 ? "" : _project.GetJobAllTestIDs(JobID);
        }

        /// <summary>
        /// Loads the sub-test validity table for a test. If no row outside the Summary, Wiremap and
        /// NVP types is Valid, every Summary 2 row is set to "InValid". The table is changed in
        /// place and returned.
        /// </summary>
        private DataTable GetValidSubTests(LRSProject _project, int TestID)
        {
            DataTable dt = DataSourceHelper.GetValidSubTests(_project, TestID,false);
            if (dt.Select("Validity='Valid' And TestType not like '%Summary%' And TestType not like '%Wiremap%'  And TestType not like '%NVP%' ").Length == 0)
            {
                /*This is because in lantek Summary2 Should be invalid when all sub tests fail*/
                DataRow dr;
                DataRow[] R = dt.Select("TestType like '%Summary 2%'");
                for(int i=0; i<R.Length; i++)
                {
                    dr = R[i];
                    dr["Validity"] = "InValid";
                }
            }
            return dt;
        }
        /// <summary>
        /// Reads the focused master row's TestType text into _testType. It leaves _testType empty
        /// when no row is focused or when the cell is null or empty. It is called before every
        /// child list and relation count request.
        /// </summary>
        private void GetJobType()
        {
            _testType = "";
            if (this.grdTestDetailsMasterView.FocusedRowHandle > -1)
            {
                object fcell_TT = this.grdTestDetailsMasterView.GetRowCellValue(this.grdTestDetailsMasterView.FocusedRowHandle, "TestType");
                if (fcell_TT != null)
                {
                    if (!string.IsNullOrEmpty(fcell_TT.ToString()))
                    {
                        _testType = fcell_TT.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the slider value as the font size of every appearance in every view of the
        /// details grid. Each font family is kept, and the style resets to the default the Font
        /// constructor uses.
        /// </summary>
        private void zoomTrackBarControl_EditValueChanged(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraGrid.Views.Base.BaseView v in this.grdTestDetails.Views)
            {
                foreach (DevExpress.Utils.AppearanceObject h in v.Appearance)
                {
                    h.Font = new System.Drawing.Font(h.Font.FontFamily, (float)zoomTrackBarControl.Value);
                }
            }
        }

        /// <summary>
        /// Collapses every expanded master row and returns true.
        /// </summary>
        public bool CollapseAll()
        {
            this.grdTestDetailsMasterView.CollapseAllDetails();
            return true;
        }

        /// <summary>
        /// Remembers the expanded row and then collapses. The order matters because GetExpandedRow
        /// finds nothing after the collapse.
        /// </summary>
        public bool PreserveState()
        {
            PreserveExpandedState(grdTestDetailsMasterView);
            CollapseAll();
            return true;
        }
        
        /// <summary>
        /// Re-expands the row saved by PreserveState, once.
        /// </summary>
        public bool RestoreState()
        {
            RestoreExpandedState(grdTestDetailsMasterView);
            return true;
        }

        /// <summary>
        /// Collapses the details without remembering the expanded row, unlike PreserveState.
        /// </summary>
        public bool PreserveRefresh()
        {
            this.grdTestDetailsMasterView.CollapseAllDetails();
            return true;
        }

        /// <summary>
        /// Re-applies translated captions to the check editor, master columns, detail view captions
        /// and relation names, and picks the grid localizer from the stored Language setting. With
        /// updateDetail, the expanded row is collapsed and re-expanded so that its detail is
        /// rebuilt with the new text. Returns false when the job type is null, or for non-SignalTek
        /// jobs when the test type is null; captions set before that point stay applied.
        /// </summary>
        public bool Localize(TranslatedStrings TS, bool updateDetail = false)
        {
            if (this.grdTestDetailsMasterView == null) return false;

            // Checked means failed, because Result is true when TestFail is 1.
            this.repositoryItemCheckEdit1.DisplayValueChecked = Utilities.TS.Fail;
            this.repositoryItemCheckEdit1.DisplayValueUnchecked = Utilities.TS.sPass;

            ApplicationStorage AS = new ApplicationStorage();
            // The language is matched by substring, and "de" is checked before "fr".
            if (AS["Language"].ToString().Contains("de"))
            {
                DevExpress.XtraGrid.Localization.GridLocalizer.Active = new GermanGridLocalizer();
            }
            else if (AS["Language"].ToString().Contains("fr"))
            {
                DevExpress.XtraGrid.Localization.GridLocalizer.Active = new FrenchGridLocalizer();
            }
            else
            {
                // Only this default branch also resets the editors localizer. The German and
                // French branches replace only the grid localizer.
                DevExpress.XtraGrid.Localization.GridLocalizer.Active = DevExpress.XtraGrid.Localization.GridLocalizer.CreateDefaultLocalizer();
                DevExpress.XtraEditors.Controls.Localizer.Active = DevExpress.XtraEditors.Controls.Localizer.CreateDefaultLocalizer();
            }
            this.grdTestDetailsMasterView.Columns["TestName"].Caption = TS.COL_TestName;
            this.grdTestDetailsMasterView.Columns["TestType"].Caption = TS.COL_TestType;
            this.grdTestDetailsMasterView.Columns["CableName"].Caption = TS.COL_CableName;
            this.grdTestDetailsMasterView.Columns["Tester"].Caption = TS.COL_Tester;
            this.grdTestDetailsMasterView.Columns["TestStandard"].Caption = TS.COL_TestStd;
            this.grdTestDetailsMasterView.Columns["StartFrequency"].Caption = TS.COL_StartFreq;
            this.grdTestDetailsMasterView.Columns["StopFrequency"].Caption = TS.COL_StopFreq;
            this.grdTestDetailsMasterView.Columns["CompanyName"].Caption = TS.COL_Company;
            this.grdTestDetailsMasterView.Columns["ContractorName"].Caption = TS.COL_Contractor;
            this.grdTestDetailsMasterView.Columns["OperatorName"].Caption = TS.COL_Operator;


            this.grdTestDetailsMasterView.Columns["ManufacturerCableName"].Caption = TS.ManufacturerCable;
            this.grdTestDetailsMasterView.Columns["Date"].Caption = TS.Date;
            this.grdTestDetailsMasterView.Columns["UserNotes"].Caption = TS.UserNotes;
            // These indexes follow the Columns.AddRange order in InitializeComponent: 19 to 28 are
            // LengthWorstValue through DCResistanceWorstValue.
            this.grdTestDetailsMasterView.Columns[19].Caption = TS.Length + " " + TS.sWorstValue + " " + TS.feet;
            this.grdTestDetailsMasterView.Columns[20].Caption = TS.Length + " " + TS.sWorstValue + " " + TS.meters;
            this.grdTestDetailsMasterView.Columns[21].Caption = TS.Attenuation + " " + TS.sWorstValue + " " + "dB";
            this.grdTestDetailsMasterView.Columns[22].Caption = TS.NEXT + " " + TS.Margin + " " + "dB";
            this.grdTestDetailsMasterView.Columns[23].Caption = TS.ReturnLoss + " " + TS.Margin + " " + "dB";
            this.grdTestDetailsMasterView.Columns[24].Caption = TS.ACRN + " " + TS.Margin + " " + "dB";
            this.grdTestDetailsMasterView.Columns[25].Caption = TS.ACRF + " " + TS.Margin + " " + "dB";
            this.grdTestDetailsMasterView.Columns[26].Caption = TS.PropagationDelay + " " + TS.sWorstValue + " " + "ns";
            this.grdTestDetailsMasterView.Columns[27].Caption = TS.DelaySkew + " " + TS.sWorstValue + " " + "ns";
            this.grdTestDetailsMasterView.Columns[28].Caption = TS.DCResistance + " " + TS.sWorstValue + " " + "ohms";

            // 35 to 37 are FiberLengthFeet, FiberLengthMeters and FiberWorstMargin, in that same
            // AddRange order.
            this.grdTestDetailsMasterView.Columns[35].Caption = TS.Fiber + " " + TS.Length + " " + TS.feet;
            this.grdTestDetailsMasterView.Columns[36].Caption = TS.Fiber + " " + TS.Length + " " + TS.meters;
            this.grdTestDetailsMasterView.Columns[37].Caption = TS.Fiber + " " + TS.Margin + " " + "dB";

            this.cardViewSummary1.ViewCaption = TS.sSummary;
            this.viewSummary.ViewCaption = TS.sSummary2;
            this.cardViewLink.ViewCaption = TS.sLink;
            this.cardViewPerformance.ViewCaption = TS.sPerformance;
            this.cardViewPairData.ViewCaption = TS.PairData;
            this.viewNEXT.ViewCaption = TS.NEXT;
            this.viewReturnLoss.ViewCaption = TS.ReturnLoss;
            this.viewInsertionLoss.ViewCaption = TS.Attenuation;
            this.viewACRN.ViewCaption = TS.ACRN;
            this.viewACRF.ViewCaption = TS.ACRF;
            this.viewPSNEXT.ViewCaption = TS.PSNEXT;
            this.viewPSACRN.ViewCaption = TS.PSACRN;
            this.viewPSACRF.ViewCaption = TS.PSACRF;

            if (updateDetail)
            {
                // GetExpandedRow must run before CollapseAll, which clears the expanded state.
                int i = GetExpandedRow(this.TestDetailGridMasterView);
                this.CollapseAll();
                if (i > -1) this.TestDetailGridMasterView.ExpandMasterRow(i);
            }

            if (this._jobType == null) return false;

            if (!DataSourceHelper.IsSignalTek(this._jobType))
            {
                string RelationName = "";
                if (this._testType == null) return false;
                // Relation names are written onto LevelTree nodes so that the grid matches each
                // relation to its template. For twisted pair or coax, relation 0 goes to node 1
                // (the Summary 1 card) and relation 3 to node 0 (the Pair Data card).
                if (DataSourceHelper.IsTwistedCoax(this._testType))
                {
                    RelationName = DataSourceHelper.AssignRelationName("LANTEK", 0,"Twisted Pair", false);
                    this.grdTestDetails.LevelTree.Nodes[1].RelationName = RelationName;
                    RelationName = DataSourceHelper.AssignRelationName("LANTEK", 3,"Twisted Pair", false);
                    this.grdTestDetails.LevelTree.Nodes[0].RelationName = RelationName;
                }
                else if (DataSourceHelper.IsFiber(this._testType))
                {
                    // For fiber, relation 1 goes to node 16, the Length card (cardView1).
                    RelationName = DataSourceHelper.AssignRelationName("LANTEK", 1,"Fiber Length",false);
                    this.grdTestDetails.LevelTree.Nodes[16].RelationName = RelationName;
                }
            }
            else
            {
                // For SignalTek, relations 0, 2 and 3 go to nodes 2, 3 and 4: the Summary, Link
                // and Performance cards.
                string RelationName = DataSourceHelper.AssignRelationName("Signal", 0,"Twisted Pair",false);
                this.grdTestDetails.LevelTree.Nodes[2].RelationName = RelationName;
                RelationName = DataSourceHelper.AssignRelationName("Signal", 2,"Twisted Pair",false);
                this.grdTestDetails.LevelTree.Nodes[3].RelationName = RelationName;
                RelationName = DataSourceHelper.AssignRelationName("Signal", 3,"Twisted Pair",false);
                this.grdTestDetails.LevelTree.Nodes[4].RelationName = RelationName;
            }
            return true;
        }

        /// <summary>
        /// Sets the pivot field captions and returns at once when no data source is bound.
        /// TotalLength gets a feet label when (int)_unitType is 0 and a meters label otherwise.
        /// </summary>
        public void LocalizeSummaryGrid(TranslatedStrings TS)
        {
            if (this.grdSummary.DataSource == null) return;

            // When both panels show, the container is hidden, switched to one panel and back to
            // both, then shown again.
            if (this.SplitContainer.PanelVisibility == SplitPanelVisibility.Both)
            {
                this.SplitContainer.Visible = false;
                this.SplitContainer.PanelVisibility = SplitPanelVisibility.Panel2;
                this.SplitContainer.PanelVisibility = SplitPanelVisibility.Both;
                this.SplitContainer.Visible = true;
            }
            
            this.grdSummary.Fields["CableID"].Caption = TS.sCableID;
            this.grdSummary.Fields["TestType"].Caption = TS.TestType;
            this.grdSummary.Fields["Pass"].Caption = TS.sPass;
            this.grdSummary.Fields["Fail"].Caption = TS.sFail;
            this.grdSummary.Fields["Total"].Caption = TS.sTotal;
            this.grdSummary.Fields["TotalLength"].Caption = (int)this._unitType == 0 ? TS.TotalLength + " (" + TS.feet + ") " : TS.TotalLength + " (" + TS.meters + ") ";
        }

        /// <summary>
        /// Rewinds the saved stream before each restore so that it can be replayed any number of
        /// times. It is null only on instances built with the two-argument constructor.
        /// </summary>
        internal void RestoreDefaultView()
        {
            if (this._layout == null) return;
            this._layout.Position = 0;
           this.grdTestDetailsMasterView.RestoreLayoutFromStream(this._layout);
        }

        /// <summary>
        /// Writes the master view layout to the XML file at Path and returns true once the call
        /// returns.
        /// </summary>
        internal bool SaveLayoutToXML(string Path)
        {
            if (this.TestDetailGridMasterView == null) return false;
            this.TestDetailGridMasterView.SaveLayoutToXml(Path);
            return true;
        }

        /// <summary>
        /// Reads a master view layout from Path. StoreAllOptions and StoreAppearance are set in the
        /// designer, so options and appearance are restored along with the columns.
        /// </summary>
        internal bool RestoreLayoutFromXML(string Path)
        {
            if (this.TestDetailGridMasterView == null) return false;
            this.TestDetailGridMasterView.RestoreLayoutFromXml(Path);
            return true;
        }

        /// <summary>
        /// Puts back the default cursor when the pointer leaves a sub-test or TDR view, undoing
        /// View_MouseMove.
        /// </summary>
        void View_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            view.GridControl.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Shows a hand over any column whose field name contains "Chart", so LogTenChart gets it
        /// too. A hit outside any column leaves the cursor unchanged.
        /// </summary>
        void View_MouseMove(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(e.Location);

            if (info.Column == null)
                return;

            if (info.Column.FieldName.Contains("Chart"))
                view.GridControl.Cursor = System.Windows.Forms.Cursors.Hand;
            else
                view.GridControl.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// The chart column's "click here for detailed view": the view's sub-test in the zoomable
        /// chart window, near end for the DH rows and far end for the RH rows.
        /// </summary>
        void View_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // Clicks on any other column, LogTenChart included, do nothing.
            if (e.Column.FieldName != "Chart")
                return;
            // The row's TestID cell picks the test, and the current job ID fills the folder
            // argument. A missing test, or one without twisted-pair data, ends the click.
            TEST_DATA test = this._project.ReadTest(this._project.Connection, this._jobId, Convert.ToInt32(view.GetRowCellValue(e.RowHandle, "TestID")));
            if (test == null || test.TP == null)
                return;
            TwistedPair tp = test.TP;
            tp.readGraphData(test.TestID, test.Header, this._project.Connection);
            int subTestType = ChartViewer.GetSubTestDBID(view.LevelName);
            // The view's level name maps to a sub-test type ID, and the first of the eight
            // twisted-pair sub-tests with that type becomes SUBTEST. When none matches, SUBTEST
            // stays null and no chart window opens.
            tp.SUBTEST = new SubTest[] { tp.NEXT, tp.RETURNLOSS, tp.ATTENUATION, tp.ACRN, tp.ACRF, tp.PSNEXT, tp.PSACRN, tp.PSACRF }.FirstOrDefault(t => t != null && t.TestType == subTestType);
            // A HeadType of "RH" passes 1; any other text passes 0.
            if (tp.SUBTEST != null)
                tp.chartFX_UserZoom(this._project.MainF, Convert.ToString(view.GetRowCellValue(e.RowHandle, "HeadType")) == "RH" ? 1 : 0);
        }

        /// <summary>
        /// Merge rules for Lantek sub-test grids. The first TestType comparison also fills an empty
        /// view caption with the translated test type. Only TestType, Chart, LogTenChart and
        /// HeadType cells may merge, and they merge when both rows show the same HeadType text.
        /// When the texts differ, the event is left unhandled and the grid's default comparison
        /// decides.
        /// </summary>
        void View_CellMerge(object sender, DevExpress.XtraGrid.Views.Grid.CellMergeEventArgs e)
        {
            if (e.Column.FieldName == "TestType")
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view.ViewCaption == "") view.ViewCaption = DataSourceHelper.GetTranslatedTestTypeName(e.CellValue1.ToString());
            }
            if (e.Column.FieldName != "TestType" && e.Column.FieldName != "Chart" && e.Column.FieldName != "LogTenChart" && e.Column.FieldName != "HeadType")
            {
                e.Merge = false;
                e.Handled = true;
                return;
            }

            DevExpress.XtraGrid.Views.Grid.GridView grdView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            string DisplayText1 = grdView.GetRowCellDisplayText(e.RowHandle1, grdView.Columns["HeadType"]);
            string DisplayText2 = grdView.GetRowCellDisplayText(e.RowHandle2, grdView.Columns["HeadType"]);

            if (DisplayText1 == DisplayText2)
            {
                e.Merge = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fiber counterpart of View_CellMerge. Only TestType and Direction cells may merge, and
        /// they merge when the two rows agree on the Direction column. When no column's Name
        /// contains "Direction", the rows must agree on HeadType instead.
        /// </summary>
        void ViewFiber_CellMerge(object sender, DevExpress.XtraGrid.Views.Grid.CellMergeEventArgs e)
        {

            if (e.Column.FieldName == "TestType")
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view.ViewCaption == "") view.ViewCaption = DataSourceHelper.GetTranslatedTestTypeName(e.CellValue1.ToString());
            }
            if (e.Column.FieldName != "TestType" && e.Column.FieldName != "Direction")
            {
                e.Merge = false;
                e.Handled = true;
                return;
            }
            else
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                string ss = "";

                DevExpress.XtraGrid.Columns.GridColumn dc = view.Columns.FirstOrDefault(col => col.Name.Contains("Direction"));

                if (dc == null)
                    ss = "HeadType";
                else ss = "Direction";

                string DisplayText1 = view.GetRowCellDisplayText(e.RowHandle1, view.Columns[ss]);
                string DisplayText2 = view.GetRowCellDisplayText(e.RowHandle2, view.Columns[ss]);

                if (DisplayText1 == DisplayText2)
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Summary 2 grid: only TestType cells merge, and only when both rows show the same
        /// TestType text. Otherwise the grid's default comparison decides.
        /// </summary>
        void View_SummaryCellMerge(object sender, DevExpress.XtraGrid.Views.Grid.CellMergeEventArgs e)
        {
            if (e.Column.FieldName != "TestType")
            {
                e.Merge = false;
                e.Handled = true;
                return;
            }

            DevExpress.XtraGrid.Views.Grid.GridView grdView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            string DisplayText1 = grdView.GetRowCellDisplayText(e.RowHandle1, grdView.Columns["TestType"]);
            string DisplayText2 = grdView.GetRowCellDisplayText(e.RowHandle2, grdView.Columns["TestType"]);

            if (DisplayText1 == DisplayText2)
            {
                e.Merge = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// A card's caption is the translated name of its TestType cell.
        /// </summary>
        void CardView_CustomDrawCardCaption(object sender, DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Card.CardView view = sender as DevExpress.XtraGrid.Views.Card.CardView;
            e.CardCaption = DataSourceHelper.GetTranslatedPairDataTestTypeName(view.GetRowCellDisplayText(e.RowHandle, view.Columns["TestType"]));
        }

        /// <summary>
        /// Routes by job type text: any job type containing "Signal" gets the SignalTek setup, and
        /// every other job type gets the Lantek one.
        /// </summary>
        public bool ConfigureView(string JobType, string TestType, DevExpress.XtraGrid.Views.Grid.GridView View)
        {
            if (JobType.Contains("Signal"))
                return ConfigureSignaltekView(View);

            return ConfigureLantekView(TestType, View);
        }

        /// <summary>
        /// Refreshes charts and lengths in a Lantek grid detail view. For twisted pair or coax,
        /// Wiremap levels update the wiremap and level names containing "TD" redraw the TD charts.
        /// TDR tests redraw the TDR chart, and other levels are left alone. Exceptions are
        /// swallowed, so a failed redraw leaves the previous cells in place.
        /// </summary>
        public void UpdateLantekView(LRSProject project, int folderId, int testId, string TestType, DevExpress.XtraGrid.Views.Grid.GridView View, int whyIDo, UnitType unitType, Utilities.WiremapOptions wiremapType, ChartType chartType)
        {
            try
            {
                if (DataSourceHelper.IsTwistedCoax(TestType))
                {
                    if (View.LevelName.Contains("Wiremap"))
                        UpdateWiremap(View, whyIDo, unitType, wiremapType, project, folderId, testId);
                    else if (View.LevelName.Contains("TD"))
                    {
                        UpdateTDGraph(View, whyIDo, unitType, chartType, project, folderId, testId);
                    }
                }
                else
                {
                    if (DataSourceHelper.IsTDR(TestType))
                    {
                        {
                            UpdateTDR(View, whyIDo, unitType, chartType, project, folderId, testId);
                        }
                    }
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Configures a Lantek grid detail view from its level name and test type. Twisted pair or
        /// coax splits into the wiremap, Summary 2, Pair Data and per-sub-test setups. Fiber
        /// configures only the Insertion Loss level, and other tests only TDR. Any exception
        /// returns false, and levels with no matching setup return true unchanged.
        /// </summary>
        public bool ConfigureLantekView(string TestType, DevExpress.XtraGrid.Views.Grid.GridView View)
        {
            try
            {
                if (DataSourceHelper.IsTwistedCoax(TestType))
                {
                    if (View.LevelName.Contains("Wiremap"))
                        ConfigureWiremap(View);
                    else
                    {
                        // "Summary" is checked before "Pair Data", so level names containing
                        // Summary never reach the sub-test setup.
                        if (View.LevelName.Contains("Summary"))
                            return ConfigureLantekSummary2(View);
                        else
                        {
                            if (View.LevelName.Contains("Pair Data"))
                                ConfigureLantekPairData(View, TestType);
                            else ConfigureLantekSubTest(View);
                        }
                    }
                }
                else
                {
                    if (DataSourceHelper.IsFiber(TestType))
                    {
                        if (View.LevelName.Contains("Insertion Loss"))
                        {
                            return ConfigureLantekFiberAutoTest(View);
                        }
                    }
                    else
                    {
                        if (View.LevelName.Contains("TDR"))
                            return ConfigureTDR(View);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// SignalTek grid views. Wiremap gets the wiremap setup, and Summary levels are refused
        /// with false. Performance, matched on translated text, gets the chart row layout, and
        /// anything else is only made read-only.
        /// </summary>
        public bool ConfigureSignaltekView(DevExpress.XtraGrid.Views.Grid.GridView View)
        {            
            if (View.LevelName.Contains("Wiremap"))
                ConfigureWiremap(View);
            else 
            {
                if (View.LevelName.Contains("Summary"))
                    return false;
                else if (View.LevelName.Contains(Utilities.TS.sPerformance))
                    return ConfigureSignalTekPerformance(View);
                else ConfigureSignalTekSubTest(View);
            }
            return true;
        }


        private bool ConfigureSignalTekSubTest(DevExpress.XtraGrid.Views.Grid.GridView View)
        {
            View.OptionsBehavior.Editable = false;
            return true;
        }

        /// <summary>
        /// Makes a SignalTek summary card read-only and hides its TestID.
        /// </summary>
        private bool ConfigureSignalTekSummaryCard(DevExpress.XtraGrid.Views.Card.CardView View)
        {
            View.OptionsBehavior.Editable = false;
            View.Columns["TestID"].Visible = false;
            return true;
        }

               
        /// <summary>
        /// Converts the Length and Limit cells of the fiber Length card between units and
        /// recomputes Margin as Limit minus Length. Each cell splits into the text before its first
        /// digit, kept as a prefix, and the rest, which passes through RemoveUnit before
        /// conversion. (int)unitType 0 converts meters to feet; other values convert feet to
        /// meters. The cells are rewritten in place, so their text must be in the opposite unit
        /// when this runs.
        /// </summary>
        public bool UpdateFiberLengthCard(DevExpress.XtraGrid.Views.Card.CardView View, UnitType unitType)
        {
            string Unit = unitType == UnitType.Meters ? " m" : " ft";
            View.Columns["Length"].Caption = Utilities.TS.Length;
            View.Columns["Limit"].Caption = Utilities.TS.Limit;
            View.Columns["Margin"].Caption = Utilities.TS.Margin;

            // A Length of "N/A" is left as it is and counts as 0, so Margin then equals the
            // converted Limit.
            string str = View.GetRowCellValue(0, "Length").ToString();
            decimal val = new decimal(0);
            if (str != "N/A")
            {
                // For example, "<12.3 m" gives the prefix "<" and the remainder "12.3 m".
                var rightStr = str.SkipWhile((c) => !Char.IsDigit(c));
                var leftStr = str.TakeWhile((c) => !Char.IsDigit(c));
                string left = new string(leftStr.ToArray());
                str = new string(rightStr.ToArray());
                val = Convert.ToDecimal(MathHelper.Length.RemoveUnit(str));
                val = (int)unitType == 0 ? MathHelper.Length.MetersToFeet(val) : MathHelper.Length.FeetToMeters(val);
                string strVal = val.ToString();
                View.SetRowCellValue(0, "Length", left + val.ToString() + (unitType == UnitType.Meters ? " m" : " ft"));
            }

            string str1 = View.GetRowCellValue(0, "Limit").ToString();
            var rightStr1 = str1.SkipWhile((c) => !Char.IsDigit(c));
            var leftStr1 = str1.TakeWhile((c) => !Char.IsDigit(c));
            str1 = new string(rightStr1.ToArray());
            string left1 = new string(leftStr1.ToArray());
            decimal val1 = Convert.ToDecimal(MathHelper.Length.RemoveUnit(str1));
            val1 = (int)unitType == 0 ? MathHelper.Length.MetersToFeet(val1) : MathHelper.Length.FeetToMeters(val1);

            View.SetRowCellValue(0, "Limit", left1 + val1.ToString() + (unitType == UnitType.Meters ? " m" : " ft"));

            // Margin is written as unformatted decimal text plus the unit suffix, without the
            // prefix.
            View.SetRowCellValue(0, "Margin", (val1 - val).ToString() + (unitType == UnitType.Meters ? " m" : " ft"));
            return true;
        }

        /// <summary>
        /// One-time setup of the fiber Length card. It is made read-only with its caption bar on,
        /// ID and raw-result columns are hidden, captions are translated, and each card's caption
        /// comes from its TestType cell.
        /// </summary>
        public bool ConfigureFiberLengthCard(DevExpress.XtraGrid.Views.Card.CardView View, UnitType unitType)
        {
            View.OptionsBehavior.Editable = false;
            View.OptionsView.ShowViewCaption = true;
            View.OptionsView.ShowQuickCustomizeButton = false;


            View.Columns["TestID"].Visible = false;
            View.Columns["TestType"].Visible = false;
            View.Columns["ResultValue"].Visible = false;
            View.Columns["Length"].Caption = Utilities.TS.Length;
            View.Columns["Limit"].Caption = Utilities.TS.Limit;
            View.Columns["Margin"].Caption = Utilities.TS.Margin;
            View.Columns["Result"].Caption = Utilities.TS.Result;
            View.CustomDrawCardCaption += new DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventHandler(CardView_CustomDrawCardCaption);

            return true;
        }

        /// <summary>
        /// SignalTek Performance grid. A stretched, zoomable picture editor renders the Chart
        /// column in 350-pixel rows, and the column menu and group panel are off.
        /// </summary>
        private bool ConfigureSignalTekPerformance(DevExpress.XtraGrid.Views.Grid.GridView View)
        {
            View.OptionsMenu.EnableColumnMenu = false;
            View.OptionsView.ShowGroupPanel = false;
            View.OptionsBehavior.Editable = false;


            DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit pictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            pictureEdit.ShowMenu = true;
            pictureEdit.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
            pictureEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;

            View.Columns["Chart"].ColumnEdit = pictureEdit;

            View.RowHeight = 350;

            View.DetailHeight = 1000;
            return true;
        }

        /// <summary>
        /// Card form of the Performance setup: 400-pixel cards, auto-height fields and translated
        /// captions. The Chart column is drawn by a stretched, zoomable picture editor.
        /// </summary>
        public bool ConfigureSignalTekPerformanceCard(DevExpress.XtraGrid.Views.Card.CardView View)
        {
            View.CardWidth = 400;
            View.OptionsBehavior.Editable = false;
            View.OptionsView.ShowQuickCustomizeButton = false;
            View.OptionsBehavior.FieldAutoHeight = true;

            DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit pictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            pictureEdit.ShowMenu = true;

            View.Columns["TestID"].Visible = false;
            View.Columns["TestType"].Visible = false;
            View.Columns["ResultValue"].Visible = false;
            View.Columns["Threshold"].Caption = Utilities.TS.sThreshold;
            View.Columns["Duration"].Caption = Utilities.TS.sDuration;
            View.Columns["Transmit"].Caption = Utilities.TS.sTransmit;
            View.Columns["Receive"].Caption = Utilities.TS.sReceive;
            View.Columns["Errors"].Caption = Utilities.TS.sErrors;
            View.Columns["Result"].Caption = Utilities.TS.Result;
            pictureEdit.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
            pictureEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;

            View.Columns["Chart"].ColumnEdit = pictureEdit;
            View.CustomDrawCardCaption += new DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventHandler(CardView_CustomDrawCardCaption);
            View.DetailHeight = 1000;

            return true;
        }

        /// <summary>
        /// SignalTek Link card: read-only, with IDs and the raw result hidden and the Status, Rate,
        /// Duplex, MDI and Result captions translated.
        /// </summary>
        public bool ConfigureSignalTekLinkCard(DevExpress.XtraGrid.Views.Card.CardView View)
        {
            View.OptionsBehavior.Editable = false;
            View.OptionsView.ShowQuickCustomizeButton = false;

            View.Columns["TestID"].Visible = false;
            View.Columns["TestType"].Visible = false;
            View.Columns["ResultValue"].Visible = false;
            View.Columns["Status"].Caption = Utilities.TS.Status;
            View.Columns["Rate"].Caption = Utilities.TS.sRate;
            View.Columns["Duplex"].Caption = Utilities.TS.sDuplex;
            View.Columns["MDI"].Caption = Utilities.TS.sMDI;
            View.Columns["Result"].Caption = Utilities.TS.Result;
            View.OptionsBehavior.FieldAutoHeight = true;
            View.CustomDrawCardCaption += new DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventHandler(CardView_CustomDrawCardCaption);

            View.DetailHeight = 1000;
            return true;
        }

        /// <summary>
        /// For whyIDo 0, redraws the TDR chart and the total length in row 0; other values do
        /// nothing. project is required despite its null default. The length from GetTDRLen is
        /// shown with two decimals in meters, or after MetersToFeet otherwise, so 30.5 shows as
        /// "30.50 m" in meters.
        /// </summary>
        public void UpdateTDR(DevExpress.XtraGrid.Views.Grid.GridView View, int whyIDo, UnitType unitType, ChartType chartType, LRSProject project = null, int folderId = -1, int testId = -1)
        {
            if (whyIDo == 0)
            {
                ChartDataSourceHelper cds = new ChartDataSourceHelper();
                byte[] ChartImage = ImageHelper.ImageToByte(cds.GetTDRChartImage(project.GetTDRGraphData(testId), project.IsTDR(testId)));
                decimal l = (unitType == UnitType.Meters ? project.GetTDRLen(testId) : MathHelper.Length.MetersToFeet(project.GetTDRLen(testId)));

                View.SetRowCellValue(0, "TotalLength", l.ToString("0.00") + (unitType == UnitType.Meters ? " m" : " ft."));
                View.SetRowCellValue(0, "Chart", ChartImage);
            }
        }

        /// <summary>
        /// For whyIDo 0, rebuilds the two TD chart images for the view's level. The pairs reported
        /// valid for the test are mapped to pair IDs within this level's rows of the
        /// sub-tests-and-pairs table. The two images go to row 0 and to the row at RowCount / 2,
        /// for example row 6 of 12. Any failure, including an unreadable test, leaves the cells
        /// unchanged.
        /// </summary>
        public void UpdateTDGraph(DevExpress.XtraGrid.Views.Grid.GridView View, int whyIDo, UnitType unitType, ChartType chartType, LRSProject project = null, int folderId = -1, int testId = -1)
        {
            if (whyIDo == 0)
            {
                try
                {
                    TEST_DATA td = project.ReadTest(project.Connection, folderId, testId);
                    if (td != null)
                    {

                        DataSourceHelper dsh = new DataSourceHelper(project);

                        string ValidPairsString = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, testId, false);

                        // CopyToDataTable throws when no row has this SubTestName, and the catch
                        // below absorbs it.
                        DataTable dt = DataSourceHelper.CreateSubTestsAndPairsDataTable(td.Tester, true, (int)td.Header.HardwareInfo[0].AdapterID).Select("SubTestName='" + View.LevelName + "'").CopyToDataTable();

                        int[] validPairsIDs = DataSourceHelper.GetValidPairsIDsByPairName(dt, ValidPairsString, "PairName");

                        byte[][] Charts = DataSourceHelper.UpdateTDImage(project, testId, unitType, chartType, View.LevelName, (decimal)td.Header.Cable.NVP, Utilities.freqToIndex(td.Header.Cable.StartFreq), validPairsIDs);
                        View.SetRowCellValue(0, "Chart", Charts[0]);
                        View.SetRowCellValue(View.RowCount / 2, "Chart", Charts[1]);
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// For whyIDo 0, converts row 0's Length between units, or shows "N/A" when
        /// project.IsWiremapEnch is true for the test. The conversion works on the displayed text,
        /// so that text must hold the opposite unit. For any other whyIDo, the Wiremap image is
        /// replaced using wiremapType.
        /// </summary>
        public void UpdateWiremap(DevExpress.XtraGrid.Views.Grid.GridView View, int whyIDo, UnitType unitType, Utilities.WiremapOptions wiremapType, LRSProject project = null, int folderId = -1, int testId = -1)
        {
            if (whyIDo == 0)
            {
                if (!project.IsWiremapEnch(testId))
                {

                    decimal l = Convert.ToDecimal(MathHelper.Length.RemoveUnit(View.GetRowCellValue(0, "Length").ToString()));
                    l = (int)unitType == 0 ? MathHelper.Length.MetersToFeet(l) : MathHelper.Length.FeetToMeters(l);

                    View.SetRowCellValue(0, "Length", l.ToString() + (unitType == UnitType.Meters ? " m" : " ft"));
                }
                else
                {
                    View.SetRowCellValue(0, "Length", "N/A");
                }
            }
            else
            {
                byte[] WiremapImage = DataSourceHelper.UpdateWiremapImage(project, folderId, testId, wiremapType);
                View.SetRowCellValue(0, "Wiremap", WiremapImage);
            }
        }

        /// <summary>
        /// Locks a wiremap grid into a fixed display: one 350-pixel row and no sorting, filtering,
        /// grouping, moving, row sizing or menus. IDs and pin details are hidden, and Faults and
        /// Length use a red memo editor. Returns false if any named column is missing.
        /// </summary>
        private bool ConfigureWiremap(DevExpress.XtraGrid.Views.Grid.GridView View)
        {
            try
            {
                View.DetailHeight = 1000;

                View.OptionsSelection.EnableAppearanceFocusedRow = false;
                // Row 0 is unselected and focused-row appearance is off, so the first row is drawn
                // without highlight.
                View.UnselectRow(0);
                View.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
                View.OptionsView.ShowGroupPanel = false;
                View.OptionsView.ShowViewCaption = true;
                View.OptionsDetail.ShowDetailTabs = false;
                View.RowHeight = 350;
                View.OptionsBehavior.Editable = false;
                View.OptionsMenu.EnableColumnMenu = false;
                View.OptionsCustomization.AllowSort = false;
                View.OptionsCustomization.AllowColumnMoving = false;
                View.OptionsCustomization.AllowFilter = false;
                View.OptionsCustomization.AllowGroup = false;
                View.OptionsCustomization.AllowQuickHideColumns = false;
                View.OptionsCustomization.AllowRowSizing = false;
                View.ViewCaption = Utilities.TS.Wiremap;
                View.Columns["TestID"].Visible = false;
                View.Columns["PinDetails"].Visible = false;
                View.Columns["Wiremap"].Caption = Utilities.TS.Wiremap;

                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit m = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                m.Appearance.ForeColor = Color.Red;
                View.Columns["Faults"].ColumnEdit = m;
                View.Columns["Length"].ColumnEdit = m;

                View.Columns["Faults"].Caption = Utilities.TS.Faults;
                View.Columns["Length"].Caption = Utilities.TS.Length;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// For whyIDo 0, converts the values on a Lantek summary card. On Pair levels, each row
        /// whose TestType mentions Length or Capacitance has its four pair columns and Limit
        /// converted and written with two decimals. Other levels convert only row 0's "Worst Case
        /// Value". Values are converted from their displayed text, which must be in the opposite
        /// unit.
        /// </summary>
        public void UpdateLantekSummary(DevExpress.XtraGrid.Views.Card.CardView View, int whyIDo, UnitType unitType, Utilities.WiremapOptions wiremapType)
        {
            if (whyIDo == 0)
            {
                if (View.LevelName.Contains("Pair"))
                {
                    for (int i = 0; i < View.RowCount; i++)
                    {
                        System.Data.DataRowView row = View.GetRow(i) as System.Data.DataRowView;
                        if (row != null)
                        {
                            string TestType = row["TestType"].ToString();
                            if (TestType.Contains("Length") || TestType.Contains("Capacitance"))
                            {
                                bool IsCap = TestType.Contains("Capacitance");
                                string Unit = IsCap ? (unitType == UnitType.Meters ? " pf/m" : " pf/ft") : (unitType == UnitType.Meters ? " m" : " ft");
                                // Pair column field names. ConfigureLantekSummary and
                                // ConfigureLantekPairData use the same four.
                                string[] pairArray = { "7,8", "3,6", "5,4", "1,2" };
                                int j = i;
                                foreach (string pair in pairArray)
                                {
                                    string str = View.GetRowCellValue(j, pair).ToString();
                                    var rightStr = str.SkipWhile((c) => !Char.IsDigit(c));
                                    var leftStr = str.TakeWhile((c) => !Char.IsDigit(c));
                                    string left = new string(leftStr.ToArray());
                                    str = new string(rightStr.ToArray());
                                    decimal val = Convert.ToDecimal(MathHelper.Length.RemoveUnit(str));
                                    if (IsCap)
                                    {
                                        // Going from per-meter to per-foot divides by 3.2808, and
                                        // the reverse multiplies, so 50 pf/m shows as 15.24 pf/ft.
                                        val = (int)unitType == 0 ? Convert.ToDecimal(val / 3.2808m) : Convert.ToDecimal(val * 3.2808m);
                                    }
                                    else
                                    {
                                        val = (int)unitType == 0 ? MathHelper.Length.MetersToFeet(val) : MathHelper.Length.FeetToMeters(val);
                                    }
                                    // Prefix text before the first digit is kept, for example ">"
                                    // in ">45.2 m", and the unit suffix is rebuilt from unitType.
                                    View.SetRowCellValue(j, pair, left + val.ToString("0.00") + Unit);
                                }
                                string str1 = View.GetRowCellValue(j, "Limit").ToString();
                                var rightStr1 = str1.SkipWhile((c) => !Char.IsDigit(c));
                                var leftStr1 = str1.TakeWhile((c) => !Char.IsDigit(c));
                                str1 = new string(rightStr1.ToArray());
                                string left1 = new string(leftStr1.ToArray());
                                decimal val1 = Convert.ToDecimal(MathHelper.Length.RemoveUnit(str1));
                                if (IsCap)
                                {
                                    val1 = (int)unitType == 0 ? Convert.ToDecimal(val1 / 3.2808m) : Convert.ToDecimal(val1 * 3.2808m);
                                }
                                else
                                {
                                    val1 = (int)unitType == 0 ? MathHelper.Length.MetersToFeet(val1) : MathHelper.Length.FeetToMeters(val1);
                                }
                                View.SetRowCellValue(j, "Limit", left1 + val1.ToString("0.00") + Unit);
                            }
                        }
                    }
                }
                else
                {
                    string str = View.GetRowCellValue(0, "Worst Case Value").ToString();
                    decimal val = Convert.ToDecimal(MathHelper.Length.RemoveUnit(str));
                    val = (int)unitType == 0 ? MathHelper.Length.MetersToFeet(val) : MathHelper.Length.FeetToMeters(val);

                    // Worst Case Value is written without rounding, unlike the two-decimal pair
                    // values.
                    View.SetRowCellValue(0, "Worst Case Value", val.ToString() + (unitType == UnitType.Meters ? " m" : " ft"));
                }
            }
        }

        /// <summary>
        /// Configures a Lantek summary card: read-only, internal ID columns hidden, captions
        /// translated, and a caption per TestType. On Pair levels, only pairs marked valid in
        /// DataSourceHelper.PairsTable are shown, captioned by RelPair and ordered from visible
        /// index 2. Coax tests caption the "5,4" column "Cx". Any exception is written to the
        /// console and returns false.
        /// </summary>
        public bool ConfigureLantekSummary(DevExpress.XtraGrid.Views.Card.CardView View, string TestType)
        {
            try
            {
                View.OptionsBehavior.Editable = false;
                View.DetailHeight = 500;

                // A failed lookup of these two columns is ignored, so cards without them are still
                // configured.
                try
                {
                    View.Columns["SummaryID"].Visible = false;
                }
                catch { }
                try
                {
                    View.Columns["ResultValue"].Visible = false;
                }
                catch { }
                View.Columns["TestID"].Visible = false;
                View.Columns["TestTypeID"].Visible = false;
                View.Columns["TestType"].Visible = false;
                try
                {
                    View.Columns["Worst Case Pair"].Caption = Utilities.TS.sWorstCase + " " + Utilities.TS.Pair;
                    View.Columns["Worst Case Value"].Caption = Utilities.TS.sWorstValue;
                }
                catch
                {
                }
                try
                {
                    if (View.Columns["Limit"] != null)
                        View.Columns["Limit"].Caption = Utilities.TS.Limit;
                }
                catch
                {
                }
                View.Columns["Result"].Caption = Utilities.TS.Result;
                View.OptionsView.ShowQuickCustomizeButton = false;
                View.CustomDrawCardCaption += new DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventHandler(CardView_CustomDrawCardCaption);

                if (View.LevelName.Contains("Pair"))
                {
                    string[] pairArray = { "7,8", "3,6", "5,4", "1,2" };
                    // For example, with "3,6" invalid, "7,8", "5,4" and "1,2" take visible indexes
                    // 2, 3 and 4.
                    int j = 2;
                    foreach (string pair in pairArray)
                    {
                        // [0] throws when PairsTable has no row for the pair, and the outer catch
                        // turns that into false.
                        DataRow dr = DataSourceHelper.PairsTable.Select("Pair='" + pair + "' ")[0];
                        if (dr["Validity"].ToString() == "Invalid")
                        {
                            View.Columns[pair].Visible = false;
                        }
                        else
                        {
                            View.Columns[pair].Visible = true;
                            View.Columns[pair].Caption = dr["RelPair"].ToString();
                            View.Columns[pair].VisibleIndex = j++;
                        }
                    }
                }

                try
                {
                    if (DataSourceHelper.IsCoax(TestType)) View.Columns["5,4"].Caption = "Cx";
                }
                catch (Exception ex)
                {
                    Console.WriteLine("DataSourceHelper.IsCoax(TestType) caugth ->" + ex.Message);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("ConfigureLantekSummary cougth->" + ex);
                return false;
            }
        }

        /// <summary>
        /// Grid form of the Pair Data setup: read-only rows, no sorting, group panel or detail
        /// tabs, and IDs hidden. It applies the same valid-pair filtering and ordering from index 2
        /// as ConfigureLantekSummary. A pair missing from PairsTable throws to the caller.
        /// </summary>
        internal void ConfigureLantekPairData(DevExpress.XtraGrid.Views.Grid.GridView View, string TestType)
        {
            View.OptionsView.ShowViewCaption = true;
            View.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            View.OptionsCustomization.AllowSort = false;
            View.OptionsView.ShowGroupPanel = false;
            View.OptionsBehavior.Editable = false;
            View.OptionsDetail.ShowDetailTabs = false;
            View.OptionsBehavior.Editable = false;

            View.Columns["TestID"].Visible = false;
            View.Columns["TestTypeID"].Visible = false;
            View.Columns["Result"].Caption = Utilities.TS.Result;
            string[] pairArray = { "7,8", "3,6", "5,4", "1,2" };
            int j = 2;
            foreach (string pair in pairArray)
            {
                DataRow dr = DataSourceHelper.PairsTable.Select("Pair='" + pair + "' ")[0];
                if (dr["Validity"].ToString() == "Invalid")
                {
                    View.Columns[pair].Visible = false;
                }
                else
                {
                    View.Columns[pair].Visible = true;
                    View.Columns[pair].Caption = dr["RelPair"].ToString();
                    View.Columns[pair].VisibleIndex = j++;
                }
            }
        }

        /// <summary>
        /// SignalTek summary card: read-only, with IDs and the raw result hidden. Result is
        /// narrowed to 15 pixels with its image at the near edge. Returns false if a column is
        /// missing.
        /// </summary>
        public bool ConfigureSignaltekSummary(DevExpress.XtraGrid.Views.Card.CardView View)
        {
            try
            {
                View.OptionsBehavior.Editable = false;
                View.OptionsView.ShowQuickCustomizeButton = false;
                View.CustomDrawCardCaption += new DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventHandler(CardView_CustomDrawCardCaption);

                View.Columns["TestID"].Visible = false;
                View.Columns["TestType"].Visible = false;
                View.Columns["ResultValue"].Visible = false;
                View.Columns["Result"].Width = 15;
                View.Columns["Result"].ImageAlignment = System.Drawing.StringAlignment.Near;
                View.Columns["Result"].Caption = Utilities.TS.Result;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Summary 2 grid: a fixed, read-only layout with merged cells. TestType, ValueType and the
        /// result icon are the first three columns, internal and overall columns are hidden, and
        /// View_SummaryCellMerge limits merging to TestType.
        /// </summary>
        private bool ConfigureLantekSummary2(DevExpress.XtraGrid.Views.Grid.GridView View)
        {
            View.OptionsView.ShowViewCaption = true;
            View.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

            View.OptionsView.ShowViewCaption = true;
            View.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            View.OptionsCustomization.AllowSort = false;
            View.OptionsCustomization.AllowColumnMoving = false;
            View.OptionsCustomization.AllowFilter = false;
            View.OptionsCustomization.AllowGroup = false;
            View.OptionsCustomization.AllowQuickHideColumns = false;
            View.OptionsCustomization.AllowRowSizing = false;
            View.OptionsMenu.EnableColumnMenu = false;
            View.ViewCaption = Utilities.TS.sSummary2;
            View.Columns["ResultIcon"].Width = 40;
            View.Columns["ResultIcon"].OptionsColumn.FixedWidth = true;
            View.OptionsView.ShowGroupPanel = false;
            View.OptionsBehavior.Editable = false;
            View.OptionsDetail.ShowDetailTabs = false;
            View.OptionsView.AllowCellMerge = true;
            View.OptionsView.EnableAppearanceEvenRow = true;

            View.OptionsView.AllowCellMerge = true;
            View.DetailHeight =  1000;
            View.OptionsCustomization.AllowSort = false;
            View.OptionsView.ShowGroupPanel = false;
            View.OptionsBehavior.Editable = false;
            View.OptionsDetail.ShowDetailTabs = false;

            View.Columns["TestType"].VisibleIndex = 0;
            View.Columns["ValueType"].VisibleIndex = 1;

            View.Columns["TestID"].Visible = false;
            View.Columns["TestTypeID"].Visible = false;
            View.Columns["HeadTypeID"].Visible = false;
            View.Columns["PairID"].Visible = false;
            View.Columns["Result"].Visible = false;
            View.Columns["PassValue"].Visible = false;
            View.Columns["MarginalValue"].Visible = false;
            View.Columns["WorstValue"].Visible = false;
            View.Columns["MarginValue"].Visible = false;
            View.Columns["WorstOverallValue"].Visible = false;
            View.Columns["WorstOverallLimit"].Visible = false;
            View.Columns["WorstOverallMargin"].Visible = false;

            View.Columns["HeadType"].Caption = Utilities.TS.HandsetType;
            View.Columns["TestType"].Caption = Utilities.TS.TestType;
            View.Columns["ValueType"].Caption = Utilities.TS.ValueType;
            View.Columns["Pair"].Caption = Utilities.TS.Pair;
            View.Columns["WorstCaseValue"].Caption = Utilities.TS.sWorstValue;
            View.Columns["Limit"].Caption = Utilities.TS.Limit;
            View.Columns["Margin"].Caption = Utilities.TS.Margin;
            View.Columns["WorstOverallValue"].Caption = Utilities.TS.Worst +" "+ Utilities.TS.sOverall;
            View.Columns["WorstOverallLimit"].Caption = Utilities.TS.WorstOvrLimit;
            View.Columns["WorstOverallMargin"].Caption = Utilities.TS.WorstOvrMargin;

            View.Columns["ResultIcon"].VisibleIndex = 2;
            View.Columns["ResultIcon"].OptionsColumn.ShowCaption = false;
            View.Columns["AttenuationOrder"].Visible = false;

            View.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(View_SummaryCellMerge);
            return true;
        }

        /// <summary>
        /// TDR grid: tall 500-pixel rows with the Chart column first, drawn by a zoomable picture
        /// editor, and a hand cursor over the chart. TotalLength uses a memo editor for multi-line
        /// text, and so do Pair and Resolution when those columns exist.
        /// </summary>
        private bool ConfigureTDR(DevExpress.XtraGrid.Views.Grid.GridView View)
        {
            View.RowHeight = 500;
            View.OptionsView.ShowViewCaption = true;
            View.OptionsView.AllowCellMerge = true;
            View.DetailHeight = 1000;
            View.OptionsCustomization.AllowSort = false;
            View.OptionsView.ShowGroupPanel = false;
            View.OptionsBehavior.Editable = false;
            View.OptionsMenu.EnableColumnMenu = false;
            View.OptionsDetail.ShowDetailTabs = false;

            View.Columns["TestType"].Visible = false;
            View.Columns["TestID"].Visible = false;
            View.Columns["AutoTestVec"].Visible = false;
            View.Columns["Channel"].Visible = false;
            View.Columns["NoOfDataPoints"].Visible = false;
            View.Columns["Chart"].VisibleIndex = 0;
            DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit RepositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            RepositoryItemPictureEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            RepositoryItemPictureEdit1.ShowMenu = true;

            RepositoryItemPictureEdit1.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
            View.Columns["Chart"].ColumnEdit = RepositoryItemPictureEdit1;
            View.Columns["Chart"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            // This caption is fixed English text, while the sub-test setup uses a translated
            // caption.
            View.Columns["Chart"].Caption = "Chart (click for detailed view)";

            View.Columns["Chart"].AppearanceHeader.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Underline);
            View.Columns["Chart"].AppearanceHeader.ForeColor = Color.Blue;

            DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit mEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            View.Columns["TotalLength"].ColumnEdit = mEdit;
            try
            {
                View.Columns["Pair"].ColumnEdit = mEdit;
            }
            catch { }
            try
            {
                View.Columns["Resolution"].ColumnEdit = mEdit;
            }
            catch { }
            View.MouseMove += new MouseEventHandler(View_MouseMove);
            View.MouseLeave += new EventHandler(View_MouseLeave);
            return true;
        }

        /// <summary>
        /// Fiber insertion-loss grid, with columns addressed by position. The last column is
        /// treated as the result icon: 40 pixels wide, third visible, no caption. Columns 4 to 7
        /// and 13 are hidden, and 8 to 12 get the wavelength, core, loss, budget and margin
        /// captions. A 16-column table also shows column 14 as Direction at visible index 1. Errors
        /// are logged, and the method still returns true.
        /// </summary>
        private bool ConfigureLantekFiberAutoTest(DevExpress.XtraGrid.Views.Grid.GridView View)
        {
            int ColumnCount = View.Columns.Count;
            View.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            View.OptionsView.ShowViewCaption = true;
            View.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            View.OptionsCustomization.AllowSort = false;
            View.OptionsCustomization.AllowColumnMoving = false;
            View.OptionsCustomization.AllowFilter = false;
            View.OptionsCustomization.AllowGroup = false;
            View.OptionsCustomization.AllowQuickHideColumns = false;
            View.OptionsCustomization.AllowRowSizing = false;
            View.OptionsMenu.EnableColumnMenu = false;
            View.Columns[ColumnCount - 1].Width = 40;
            View.Columns[ColumnCount - 1].OptionsColumn.FixedWidth = true;
            View.OptionsView.ShowGroupPanel = false;
            View.OptionsBehavior.Editable = false;
            View.OptionsDetail.ShowDetailTabs = false;
            View.RowHeight = 30;
            View.ViewCaption = Utilities.TS.Attenuation;
            View.OptionsView.ShowViewCaption = true;
            View.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            View.OptionsCustomization.AllowSort = false;
            View.OptionsView.ShowViewCaption = true;
            View.OptionsView.AllowCellMerge = true;
            View.OptionsView.EnableAppearanceEvenRow = true;

            try
            {
                View.Columns["ID"].Visible = false;
                View.Columns["TestID"].Visible = false;
                View.Columns[4].Visible = false;
                View.Columns[7].Visible = false;
                View.Columns[5].Visible = false;
                View.Columns[6].Visible = false;
                View.Columns[13].Visible = false;
                View.Columns["HeadType"].Caption = Utilities.TS.HandsetType;

                View.Columns[8].Caption = Utilities.TS.Wavelength + " "+"nm";
                View.Columns[9].Caption = Utilities.TS.CoreDiameter+" "+ "μm";
                View.Columns[10].Caption = Utilities.TS.Loss +" "+ Utilities.TS.sdB;
                View.Columns[11].Caption = Utilities.TS.LossBudget+" " + Utilities.TS.sdB;
                View.Columns[12].Caption = Utilities.TS.Margin +" "+ Utilities.TS.sdB;

                View.Columns[ColumnCount - 1].VisibleIndex = 2;
                View.Columns[ColumnCount - 1].OptionsColumn.ShowCaption = false;

                View.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(ViewFiber_CellMerge);
                if (ColumnCount == 16)
                {
                    View.Columns[14].VisibleIndex = 1;
                    View.Columns[14].Caption = Utilities.TS.sDirection;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ConfigureLantekFiberAutoTest->" + e.Message);
            }

            return true;
        }

        /// <summary>
        /// Lantek sub-test grid. It sets row height, locks customization, hides internal columns
        /// and moves the result icon to index 2. It then hooks the merge, cursor and chart-click
        /// handlers, and on TD levels keeps only the Chart and HeadType columns visible.
        /// </summary>
        private bool ConfigureLantekSubTest(DevExpress.XtraGrid.Views.Grid.GridView View)
        {
            try
            {
                View.OptionsView.RowAutoHeight = false;
                // Row height is fixed when the row count matches the level and automatic
                // otherwise. ACR-F with 24 rows gets 20 pixels, NEXT or ACR-N with 12 rows gets
                // 27, Insertion Loss with 4 rows gets 40, and any other level with 8 rows gets 40.
                // Each inner else binds to the nearest if, so ACR-F with 23 rows gets automatic
                // height.
                if (View.LevelName == "ACR-F")
                    if (View.RowCount == 24) View.RowHeight = 20;
                    else View.OptionsView.RowAutoHeight = true;
                else if (View.LevelName == "NEXT")
                    if (View.RowCount == 12) View.RowHeight = 27;
                    else View.OptionsView.RowAutoHeight = true;
                else if (View.LevelName == "ACR-N")
                {
                    if (View.RowCount == 12) View.RowHeight = 27;
                    else View.OptionsView.RowAutoHeight = true;
                }
                else if (View.LevelName == "Insertion Loss")
                {
                    if (View.RowCount == 4) View.RowHeight = 40;
                    else View.OptionsView.RowAutoHeight = true;
                }
                else
                {
                    if (View.RowCount == 8) View.RowHeight = 40;
                    else View.OptionsView.RowAutoHeight = true;
                }
                View.OptionsView.ShowViewCaption = true;
                View.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
                View.OptionsCustomization.AllowSort = false;
                View.OptionsCustomization.AllowColumnMoving = false;
                View.OptionsCustomization.AllowFilter = false;
                View.OptionsCustomization.AllowGroup = false;
                View.OptionsCustomization.AllowQuickHideColumns = false;
                View.OptionsCustomization.AllowRowSizing = false;
                View.OptionsView.ShowGroupPanel = false;
                View.OptionsBehavior.Editable = false;
                View.OptionsDetail.ShowDetailTabs = false;

                View.OptionsView.AllowCellMerge = true;
                View.OptionsView.EnableAppearanceEvenRow = true;
                View.OptionsMenu.EnableColumnMenu = false;
                View.Columns["TestID"].Visible = false;
                View.Columns["TestTypeID"].Visible = false;
                View.Columns["HeadTypeID"].Visible = false;
                View.Columns["TestType"].Visible = false;
                View.Columns["PairID"].Visible = false;
                View.Columns["Result"].Visible = false;
                View.Columns["PassValue"].Visible = false;
                View.Columns["WorstValue"].Visible = false;
                View.Columns["MarginalValue"].Visible = false;
                View.Columns["MarginValue"].Visible = false;
                View.Columns["AttenuationOrder"].Visible = false;

                View.Columns["Pair"].Caption = Utilities.TS.Pair;
                View.Columns["HeadType"].Caption = Utilities.TS.HandsetType;
                View.Columns["WorstCaseValue"].Caption = Utilities.TS.sWorstValue;
                View.Columns["Limit"].Caption = Utilities.TS.Limit;
                View.Columns["Margin"].Caption = Utilities.TS.Margin;
                View.Columns["WorstOverallValue"].Caption = Utilities.TS.WorstOvrValue;
                View.Columns["WorstOverallLimit"].Caption = Utilities.TS.WorstOvrLimit;
                View.Columns["WorstOverallMargin"].Caption = Utilities.TS.WorstOvrMargin;


                View.Columns["ResultIcon"].Width = 40;
                View.Columns["ResultIcon"].OptionsColumn.FixedWidth = true;
                View.Columns["ResultIcon"].VisibleIndex = 2;
                View.Columns["ResultIcon"].OptionsColumn.ShowCaption = false;
                View.ExpandGroupRow(0);
                View.DetailHeight =  1000;

                View.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(View_CellMerge);
                View.MouseMove += new MouseEventHandler(View_MouseMove);
                View.MouseLeave += new EventHandler(View_MouseLeave);
                View.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(View_RowCellClick);

                if (View.Columns["Chart"] != null)
                {
                    // This caption is replaced a few lines below by ClickHereDetView.
                    View.Columns["Chart"].Caption = Utilities.TS.ChartForm;

                    DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit RepositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
                    RepositoryItemPictureEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    RepositoryItemPictureEdit1.ShowMenu = true;

                    RepositoryItemPictureEdit1.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
                    View.Columns["Chart"].ColumnEdit = RepositoryItemPictureEdit1;
                    View.Columns["Chart"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
                    View.Columns["Chart"].Caption = Utilities.TS.ClickHereDetView;

                    View.Columns["Chart"].AppearanceHeader.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Underline);
                    View.Columns["Chart"].AppearanceHeader.ForeColor = Color.Blue;
                }

                // On TD levels, only columns whose Name contains Chart or HeadType stay visible.
                if (View.LevelName == "TD NEXT" || View.LevelName == "TD Return Loss")
                {
                    foreach (DevExpress.XtraGrid.Columns.GridColumn GC in View.Columns)
                        if (!GC.Name.Contains("Chart") && !GC.Name.Contains("HeadType"))
                            GC.Visible = false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("ConfigureLantekSubTest->" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Compact pair-data grid: 20-pixel rows, no tabs, group panel or column menu, and IDs and
        /// head type hidden.
        /// </summary>
        private bool ConfigureSubTestPairData(DevExpress.XtraGrid.Views.Grid.GridView View)
        {
            View.RowHeight = 20;
            View.OptionsDetail.ShowDetailTabs = false;
            View.OptionsView.ShowGroupPanel = false;
            View.OptionsMenu.EnableColumnMenu = false;
            View.Columns["TestID"].Visible = false;
            View.Columns["TestTypeID"].Visible = false;
            View.Columns["TestType"].Visible = false;
            View.Columns["PairID"].Visible = false;
            View.Columns["HeadTypeID"].Visible = false;
            View.Columns["HeadType"].Visible = false;
            View.DetailHeight =1000;
            return true;
        }

        /// <summary>
        /// Replaces a level's view with a new view of type viewName while keeping its layout. The
        /// old template's full layout is saved to a memory stream, and the new view becomes
        /// MainView for the root node or the node's LevelTemplate otherwise. The layout and image
        /// list are then copied onto the new view, and removeOld disposes the replaced view. A null
        /// node does nothing.
        /// </summary>
        public void ChangeView(DevExpress.XtraGrid.GridControl Grid, DevExpress.XtraGrid.GridLevelNode node, string viewName, bool removeOld)
        {
            DevExpress.XtraGrid.GridLevelNode lNode = node;
            if (lNode == null) return;

            DevExpress.XtraGrid.Views.Base.BaseView view = Grid.CreateView(viewName);
            Grid.ViewCollection.Add(view);

            DevExpress.XtraGrid.Views.Base.BaseView prev = lNode.LevelTemplate;
            System.IO.MemoryStream stream = null;

            if (prev != null)
            {
                stream = new System.IO.MemoryStream();
                prev.SaveLayoutToStream(stream, DevExpress.Utils.OptionsLayoutBase.FullLayout);
            }
            // For the root node, the replaced view is the MainView, so prev is repointed before
            // the swap.
            if (node.IsRootLevel)
            {
                prev = Grid.MainView;
                Grid.MainView = view;
            }
            else
            {
                lNode.LevelTemplate = view;
            }
            if (stream != null)
            {
                if (removeOld && prev != null) prev.Dispose();

                stream.Seek(0, System.IO.SeekOrigin.Begin);
                view.RestoreLayoutFromStream(stream, DevExpress.Utils.OptionsLayoutBase.FullLayout);
                stream.Close();
                if (prev != null)
                    AssignViewProperties(prev, view);
            }
            if (removeOld && prev != null) prev.Dispose();
        }

        /// <summary>
        /// Carries the image collection over when both views are column views; otherwise nothing is
        /// copied.
        /// </summary>
        private void AssignViewProperties(DevExpress.XtraGrid.Views.Base.BaseView prev, DevExpress.XtraGrid.Views.Base.BaseView view)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView prevView = prev as DevExpress.XtraGrid.Views.Base.ColumnView,
            currView = view as DevExpress.XtraGrid.Views.Base.ColumnView;

            if (prevView != null && currView != null)
            {
                currView.Images = prevView.Images;
            }
        }

        /// <summary>
        /// Scans row handles from 0 until GetRow returns null and returns the first expanded master
        /// row, or -1 if there is none. With AllowOnlyOneMasterRowExpanded set, at most one row is
        /// expanded.
        /// </summary>
        public int GetExpandedRow(DevExpress.XtraGrid.Views.Grid.GridView GridView)
        {
            int i = 0;
            while (GridView.GetRow(i) != null)
            {
                if (GridView.GetMasterRowExpanded(i))
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        /// <summary>
        /// Stores the expanded row handle, or -1, for RestoreExpandedState.
        /// </summary>
        public bool PreserveExpandedState(DevExpress.XtraGrid.Views.Grid.GridView GridView)
        {
            ExpandedRow = GetExpandedRow(GridView);
            return true;
        }

        /// <summary>
        /// Resets the saved row to -1 after expanding it, so a second call does nothing.
        /// </summary>
        public bool RestoreExpandedState(DevExpress.XtraGrid.Views.Grid.GridView GridView)
        {
            if (ExpandedRow > -1)
                GridView.ExpandMasterRow(ExpandedRow);
            ExpandedRow = -1;
            return true;
        }

        private void grdSummary_CustomDrawCell(object sender, PivotCustomDrawCellEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        }

        /// <summary>
        /// Disposes the designer container's components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built setup. The 21 LevelTree nodes are added in the order whose indexes
        /// Localize relies on: 0 Pair Data, 1 Summary 1, 2 Summary, 3 Link, 4 Performance and 16
        /// Length. The master view allows one expanded row and check-box multi-select, and it
        /// stores all options and appearance in saved layouts. Result is unbound, true when
        /// TestFail is 1, and shows image 1 of imageList1 when checked and image 0 when unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode7 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode8 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode9 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode10 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode11 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode12 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode13 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode14 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode15 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode16 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode17 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode18 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode19 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode20 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode21 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridViewer));
            this.cardViewPairData = new DevExpress.XtraGrid.Views.Card.CardView();
            this.grdTestDetails = new CustomGridControl();
            this.cardViewSummary1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.cardViewSummary = new DevExpress.XtraGrid.Views.Card.CardView();
            this.cardViewLink = new DevExpress.XtraGrid.Views.Card.CardView();
            this.cardViewPerformance = new DevExpress.XtraGrid.Views.Card.CardView();
            this.viewNEXT = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewReturnLoss = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewInsertionLoss = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewACRN = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewACRF = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewPSNEXT = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewPSACRN = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewPSACRF = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewWiremap = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdTestDetailsMasterView = new CustomGridView();
            this.ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TestName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TestType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CableName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Tester = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FirmwareVersion_NE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TestStandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StartFreq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StopFreq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StartFrequency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StopFrequency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ManufacturerCableName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CompanyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ContractorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OperatorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TestFail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Result = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.imageList1 = new DevExpress.Utils.ImageCollection(this.components);
            this.DateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LengthWorstValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LengthWorstValueMeters = new DevExpress.XtraGrid.Columns.GridColumn();
            this.InsertionLossWorstValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NEXTMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReturnLossMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ACRNMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ACRFMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PDelayWorstValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DelaySkewWorstValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DCResistanceWorstValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Pairs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PairSpec1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PairSpec2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PairSpec3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PairSpec4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UserNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FiberLengthFeet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FiberLengthMeters = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FiberWorstMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NVP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdTestList = new DevExpress.XtraGrid.GridControl();
            this.TestListMainView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainerMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdSummary = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.zoomTrackBarControl = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.instantFeedBackSource = new DevExpress.Xpo.XPInstantFeedbackSource(this.components);
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewPairData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTestDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewSummary1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNEXT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewReturnLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewInsertionLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewACRN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewACRF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPSNEXT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPSACRN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPSACRF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewWiremap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTestDetailsMasterView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTestList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestListMainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // cardViewPairData
            // 
            this.cardViewPairData.FocusedCardTopFieldIndex = 0;
            this.cardViewPairData.GridControl = this.grdTestDetails;
            this.cardViewPairData.Name = "cardViewPairData";
            this.cardViewPairData.OptionsView.ShowViewCaption = true;
            // 
            // grdTestDetails
            // 
            this.grdTestDetails.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdTestDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.cardViewPairData;
            gridLevelNode1.RelationName = "Pair Data";
            gridLevelNode2.LevelTemplate = this.cardViewSummary1;
            gridLevelNode2.RelationName = "Summary 1";
            gridLevelNode3.LevelTemplate = this.cardViewSummary;
            gridLevelNode3.RelationName = "Summary";
            gridLevelNode4.LevelTemplate = this.cardViewLink;
            gridLevelNode4.RelationName = "Link";
            gridLevelNode5.LevelTemplate = this.cardViewPerformance;
            gridLevelNode5.RelationName = "Performance";
            gridLevelNode6.LevelTemplate = this.viewNEXT;
            gridLevelNode6.RelationName = "NEXT1";
            gridLevelNode7.LevelTemplate = this.viewReturnLoss;
            gridLevelNode7.RelationName = "Return Loss";
            gridLevelNode8.LevelTemplate = this.viewInsertionLoss;
            gridLevelNode8.RelationName = "Insertion Loss";
            gridLevelNode9.LevelTemplate = this.viewACRN;
            gridLevelNode9.RelationName = "ACR-N";
            gridLevelNode10.LevelTemplate = this.viewACRF;
            gridLevelNode10.RelationName = "ACR-F";
            gridLevelNode11.LevelTemplate = this.viewPSNEXT;
            gridLevelNode11.RelationName = "PS NEXT";
            gridLevelNode12.LevelTemplate = this.viewPSACRN;
            gridLevelNode12.RelationName = "PS ACR-N";
            gridLevelNode13.LevelTemplate = this.viewPSACRF;
            gridLevelNode13.RelationName = "PS ACR-F";
            gridLevelNode14.LevelTemplate = this.viewSummary;
            gridLevelNode14.RelationName = "Summary 2";
            gridLevelNode15.LevelTemplate = this.viewWiremap;
            gridLevelNode15.RelationName = "Wiremap";
            gridLevelNode16.LevelTemplate = this.gridView2;
            gridLevelNode16.RelationName = "Fiber Insertion Loss";
            gridLevelNode17.LevelTemplate = this.cardView1;
            gridLevelNode17.RelationName = "Length";
            gridLevelNode18.LevelTemplate = this.gridView3;
            gridLevelNode18.RelationName = "TDR1";
            gridLevelNode19.LevelTemplate = this.gridView4;
            gridLevelNode19.RelationName = "Fiber1";
            gridLevelNode20.LevelTemplate = this.gridView5;
            gridLevelNode20.RelationName = "TD NEXT";
            gridLevelNode21.LevelTemplate = this.gridView6;
            gridLevelNode21.RelationName = "TD Return Loss";
            this.grdTestDetails.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3,
            gridLevelNode4,
            gridLevelNode5,
            gridLevelNode6,
            gridLevelNode7,
            gridLevelNode8,
            gridLevelNode9,
            gridLevelNode10,
            gridLevelNode11,
            gridLevelNode12,
            gridLevelNode13,
            gridLevelNode14,
            gridLevelNode15,
            gridLevelNode16,
            gridLevelNode17,
            gridLevelNode18,
            gridLevelNode19,
            gridLevelNode20,
            gridLevelNode21});
            this.grdTestDetails.Location = new System.Drawing.Point(0, 0);
            this.grdTestDetails.MainView = this.grdTestDetailsMasterView;
            this.grdTestDetails.Name = "grdTestDetails";
            this.grdTestDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemCheckEdit1});
            this.grdTestDetails.Size = new System.Drawing.Size(541, 325);
            this.grdTestDetails.TabIndex = 3;
            this.grdTestDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardViewSummary1,
            this.cardViewSummary,
            this.cardViewLink,
            this.cardViewPerformance,
            this.viewNEXT,
            this.viewReturnLoss,
            this.viewInsertionLoss,
            this.viewACRN,
            this.viewACRF,
            this.viewPSNEXT,
            this.viewPSACRN,
            this.viewPSACRF,
            this.viewSummary,
            this.viewWiremap,
            this.gridView2,
            this.cardView1,
            this.gridView3,
            this.gridView4,
            this.gridView5,
            this.gridView6,
            this.grdTestDetailsMasterView,
            this.gridView1,
            this.cardViewPairData});
            this.grdTestDetails.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(this.grdTestDetails_ViewRegistered);
            // 
            // cardViewSummary1
            // 
            this.cardViewSummary1.FocusedCardTopFieldIndex = 0;
            this.cardViewSummary1.GridControl = this.grdTestDetails;
            this.cardViewSummary1.Name = "cardViewSummary1";
            this.cardViewSummary1.OptionsView.ShowViewCaption = true;
            // 
            // cardViewSummary
            // 
            this.cardViewSummary.FocusedCardTopFieldIndex = 0;
            this.cardViewSummary.GridControl = this.grdTestDetails;
            this.cardViewSummary.Name = "cardViewSummary";
            this.cardViewSummary.OptionsView.ShowViewCaption = true;
            // 
            // cardViewLink
            // 
            this.cardViewLink.FocusedCardTopFieldIndex = 0;
            this.cardViewLink.GridControl = this.grdTestDetails;
            this.cardViewLink.Name = "cardViewLink";
            this.cardViewLink.OptionsView.ShowViewCaption = true;
            // 
            // cardViewPerformance
            // 
            this.cardViewPerformance.FocusedCardTopFieldIndex = 0;
            this.cardViewPerformance.GridControl = this.grdTestDetails;
            this.cardViewPerformance.Name = "cardViewPerformance";
            this.cardViewPerformance.OptionsView.ShowViewCaption = true;
            // 
            // viewNEXT
            // 
            this.viewNEXT.GridControl = this.grdTestDetails;
            this.viewNEXT.Name = "viewNEXT";
            this.viewNEXT.OptionsView.ShowViewCaption = true;
            // 
            // viewReturnLoss
            // 
            this.viewReturnLoss.GridControl = this.grdTestDetails;
            this.viewReturnLoss.Name = "viewReturnLoss";
            this.viewReturnLoss.OptionsView.ShowViewCaption = true;
            // 
            // viewInsertionLoss
            // 
            this.viewInsertionLoss.GridControl = this.grdTestDetails;
            this.viewInsertionLoss.Name = "viewInsertionLoss";
            this.viewInsertionLoss.OptionsView.ShowViewCaption = true;
            // 
            // viewACRN
            // 
            this.viewACRN.GridControl = this.grdTestDetails;
            this.viewACRN.Name = "viewACRN";
            this.viewACRN.OptionsView.ShowViewCaption = true;
            // 
            // viewACRF
            // 
            this.viewACRF.GridControl = this.grdTestDetails;
            this.viewACRF.Name = "viewACRF";
            this.viewACRF.OptionsView.ShowViewCaption = true;
            // 
            // viewPSNEXT
            // 
            this.viewPSNEXT.GridControl = this.grdTestDetails;
            this.viewPSNEXT.Name = "viewPSNEXT";
            this.viewPSNEXT.OptionsView.ShowViewCaption = true;
            // 
            // viewPSACRN
            // 
            this.viewPSACRN.GridControl = this.grdTestDetails;
            this.viewPSACRN.Name = "viewPSACRN";
            this.viewPSACRN.OptionsView.ShowViewCaption = true;
            // 
            // viewPSACRF
            // 
            this.viewPSACRF.GridControl = this.grdTestDetails;
            this.viewPSACRF.Name = "viewPSACRF";
            this.viewPSACRF.OptionsView.ShowViewCaption = true;
            // 
            // viewSummary
            // 
            this.viewSummary.GridControl = this.grdTestDetails;
            this.viewSummary.Name = "viewSummary";
            this.viewSummary.OptionsView.ShowViewCaption = true;
            // 
            // viewWiremap
            // 
            this.viewWiremap.GridControl = this.grdTestDetails;
            this.viewWiremap.Name = "viewWiremap";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdTestDetails;
            this.gridView2.Name = "gridView2";
            // 
            // cardView1
            // 
            this.cardView1.FocusedCardTopFieldIndex = 0;
            this.cardView1.GridControl = this.grdTestDetails;
            this.cardView1.Name = "cardView1";
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.grdTestDetails;
            this.gridView3.Name = "gridView3";
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.grdTestDetails;
            this.gridView4.Name = "gridView4";
            // 
            // gridView5
            // 
            this.gridView5.GridControl = this.grdTestDetails;
            this.gridView5.Name = "gridView5";
            // 
            // gridView6
            // 
            this.gridView6.GridControl = this.grdTestDetails;
            this.gridView6.Name = "gridView6";
            // 
            // grdTestDetailsMasterView
            // 
            this.grdTestDetailsMasterView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.grdTestDetailsMasterView.Appearance.EvenRow.Options.UseBackColor = true;
            this.grdTestDetailsMasterView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ID,
            this.TestName,
            this.TestType,
            this.CableName,
            this.Tester,
            this.FirmwareVersion_NE,
            this.TestStandard,
            this.StartFreq,
            this.StopFreq,
            this.StartFrequency,
            this.StopFrequency,
            this.ManufacturerCableName,
            this.CompanyName,
            this.ContractorName,
            this.OperatorName,
            this.TestFail,
            this.Result,
            this.DateTime,
            this.Date,
            this.LengthWorstValue,
            this.LengthWorstValueMeters,
            this.InsertionLossWorstValue,
            this.NEXTMargin,
            this.ReturnLossMargin,
            this.ACRNMargin,
            this.ACRFMargin,
            this.PDelayWorstValue,
            this.DelaySkewWorstValue,
            this.DCResistanceWorstValue,
            this.Pairs,
            this.PairSpec1,
            this.PairSpec2,
            this.PairSpec3,
            this.PairSpec4,
            this.UserNotes,
            this.FiberLengthFeet,
            this.FiberLengthMeters,
            this.FiberWorstMargin,
            this.NVP});
            this.grdTestDetailsMasterView.GridControl = this.grdTestDetails;
            this.grdTestDetailsMasterView.Name = "grdTestDetailsMasterView";
            this.grdTestDetailsMasterView.OptionsBehavior.Editable = false;
            this.grdTestDetailsMasterView.OptionsBehavior.ReadOnly = true;
            this.grdTestDetailsMasterView.OptionsDetail.AllowExpandEmptyDetails = true;
            this.grdTestDetailsMasterView.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            this.grdTestDetailsMasterView.OptionsLayout.StoreAllOptions = true;
            this.grdTestDetailsMasterView.OptionsLayout.StoreAppearance = true;
            this.grdTestDetailsMasterView.OptionsMenu.EnableFooterMenu = false;
            this.grdTestDetailsMasterView.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
            this.grdTestDetailsMasterView.OptionsSelection.MultiSelect = true;
            this.grdTestDetailsMasterView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.grdTestDetailsMasterView.OptionsView.EnableAppearanceEvenRow = true;
            this.grdTestDetailsMasterView.OptionsView.ShowFooter = true;
            // 
            // ID
            // 
            this.ID.Caption = "TestID";
            this.ID.FieldName = "ID";
            this.ID.Name = "ID";
            this.ID.OptionsColumn.ShowInCustomizationForm = false;
            this.ID.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // TestName
            // 
            this.TestName.Caption = "TestName";
            this.TestName.FieldName = "TestName";
            this.TestName.Name = "TestName";
            this.TestName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count)});
            this.TestName.Visible = true;
            this.TestName.VisibleIndex = 2;
            this.TestName.Width = 23;
            // 
            // TestType
            // 
            this.TestType.Caption = "Type";
            this.TestType.FieldName = "TestType";
            this.TestType.Name = "TestType";
            this.TestType.Visible = true;
            this.TestType.VisibleIndex = 3;
            this.TestType.Width = 37;
            // 
            // CableName
            // 
            this.CableName.Caption = "CableName";
            this.CableName.FieldName = "CableName";
            this.CableName.Name = "CableName";
            this.CableName.Visible = true;
            this.CableName.VisibleIndex = 4;
            this.CableName.Width = 37;
            // 
            // Tester
            // 
            this.Tester.Caption = "Tester";
            this.Tester.FieldName = "Tester";
            this.Tester.Name = "Tester";
            this.Tester.Visible = true;
            this.Tester.VisibleIndex = 5;
            this.Tester.Width = 37;
            // 
            // FirmwareVersion_NE
            // 
            this.FirmwareVersion_NE.Caption = "Firmware";
            this.FirmwareVersion_NE.FieldName = "FirmwareVersion_NE";
            this.FirmwareVersion_NE.Name = "FirmwareVersion_NE";
            this.FirmwareVersion_NE.Visible = true;
            this.FirmwareVersion_NE.VisibleIndex = 6;
            this.FirmwareVersion_NE.Width = 23;
            // 
            // TestStandard
            // 
            this.TestStandard.Caption = "Standard";
            this.TestStandard.FieldName = "TestStandard";
            this.TestStandard.Name = "TestStandard";
            this.TestStandard.Visible = true;
            this.TestStandard.VisibleIndex = 7;
            this.TestStandard.Width = 23;
            // 
            // StartFreq
            // 
            this.StartFreq.Caption = "StartFreq";
            this.StartFreq.FieldName = "StartFreq";
            this.StartFreq.Name = "StartFreq";
            this.StartFreq.OptionsColumn.AllowShowHide = false;
            this.StartFreq.OptionsColumn.ShowInCustomizationForm = false;
            this.StartFreq.OptionsColumn.ShowInExpressionEditor = false;
            this.StartFreq.Width = 49;
            // 
            // StopFreq
            // 
            this.StopFreq.Caption = "StopFreq";
            this.StopFreq.FieldName = "StopFreq";
            this.StopFreq.Name = "StopFreq";
            this.StopFreq.OptionsColumn.AllowShowHide = false;
            this.StopFreq.OptionsColumn.ShowInCustomizationForm = false;
            this.StopFreq.OptionsColumn.ShowInExpressionEditor = false;
            this.StopFreq.Width = 49;
            // 
            // StartFrequency
            // 
            this.StartFrequency.Caption = "Start Frequency";
            this.StartFrequency.FieldName = "StartFrequency";
            this.StartFrequency.Name = "StartFrequency";
            this.StartFrequency.Visible = true;
            this.StartFrequency.VisibleIndex = 8;
            this.StartFrequency.Width = 37;
            // 
            // StopFrequency
            // 
            this.StopFrequency.Caption = "Stop Frequency";
            this.StopFrequency.FieldName = "StopFrequency";
            this.StopFrequency.Name = "StopFrequency";
            this.StopFrequency.Visible = true;
            this.StopFrequency.VisibleIndex = 9;
            this.StopFrequency.Width = 37;
            // 
            // ManufacturerCableName
            // 
            this.ManufacturerCableName.Caption = "Manufacturer Cable";
            this.ManufacturerCableName.FieldName = "ManufacturerCableName";
            this.ManufacturerCableName.Name = "ManufacturerCableName";
            this.ManufacturerCableName.Visible = true;
            this.ManufacturerCableName.VisibleIndex = 10;
            this.ManufacturerCableName.Width = 37;
            // 
            // CompanyName
            // 
            this.CompanyName.Caption = "Company";
            this.CompanyName.FieldName = "CompanyName";
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Visible = true;
            this.CompanyName.VisibleIndex = 11;
            this.CompanyName.Width = 23;
            // 
            // ContractorName
            // 
            this.ContractorName.Caption = "Contractor";
            this.ContractorName.FieldName = "ContractorName";
            this.ContractorName.Name = "ContractorName";
            this.ContractorName.Visible = true;
            this.ContractorName.VisibleIndex = 12;
            this.ContractorName.Width = 23;
            // 
            // OperatorName
            // 
            this.OperatorName.Caption = "Operator";
            this.OperatorName.FieldName = "OperatorName";
            this.OperatorName.Name = "OperatorName";
            this.OperatorName.Visible = true;
            this.OperatorName.VisibleIndex = 13;
            this.OperatorName.Width = 32;
            // 
            // TestFail
            // 
            this.TestFail.Caption = "Result";
            this.TestFail.FieldName = "TestFail";
            this.TestFail.Name = "TestFail";
            this.TestFail.OptionsColumn.AllowShowHide = false;
            this.TestFail.OptionsColumn.AllowSize = false;
            this.TestFail.OptionsColumn.ReadOnly = true;
            this.TestFail.OptionsColumn.ShowCaption = false;
            this.TestFail.OptionsColumn.ShowInCustomizationForm = false;
            this.TestFail.OptionsColumn.ShowInExpressionEditor = false;
            this.TestFail.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
            this.TestFail.Width = 20;
            // 
            // Result
            // 
            this.Result.Caption = "Status";
            this.Result.ColumnEdit = this.repositoryItemCheckEdit1;
            this.Result.FieldName = "Result";
            this.Result.Name = "Result";
            this.Result.OptionsColumn.AllowEdit = false;
            this.Result.OptionsColumn.AllowSize = false;
            this.Result.OptionsColumn.ShowCaption = false;
            this.Result.UnboundExpression = "Iif([TestFail]=1,true  ,false )";
            this.Result.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.Result.Visible = true;
            this.Result.VisibleIndex = 1;
            this.Result.Width = 20;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit1.ImageIndexChecked = 1;
            this.repositoryItemCheckEdit1.ImageIndexUnchecked = 0;
            this.repositoryItemCheckEdit1.Images = this.imageList1;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ReadOnly = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.InsertGalleryImage("Pass.png", "images/actions/apply_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/apply_16x16.png"), 0);
            this.imageList1.Images.SetKeyName(0, "Pass.png");
            this.imageList1.InsertGalleryImage("Fail.png", "images/actions/cancel_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/cancel_16x16.png"), 1);
            this.imageList1.Images.SetKeyName(1, "Fail.png");
            this.imageList1.InsertImage(global::LANTATOR.Properties.Resources.mPass, "mPass", typeof(global::LANTATOR.Properties.Resources), 2);
            this.imageList1.Images.SetKeyName(2, "mPass");
            this.imageList1.InsertImage(global::LANTATOR.Properties.Resources.mFail, "mFail", typeof(global::LANTATOR.Properties.Resources), 3);
            this.imageList1.Images.SetKeyName(3, "mFail");
            // 
            // DateTime
            // 
            this.DateTime.Caption = "DateTime";
            this.DateTime.FieldName = "DateTime";
            this.DateTime.Name = "DateTime";
            this.DateTime.OptionsColumn.AllowShowHide = false;
            this.DateTime.OptionsColumn.ShowInCustomizationForm = false;
            this.DateTime.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // Date
            // 
            this.Date.Caption = "Date";
            this.Date.DisplayFormat.FormatString = "G";
            this.Date.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.Date.FieldName = "Date";
            this.Date.Name = "Date";
            this.Date.Visible = true;
            this.Date.VisibleIndex = 14;
            this.Date.Width = 37;
            // 
            // LengthWorstValue
            // 
            this.LengthWorstValue.Caption = "Length Worst Value Feet";
            this.LengthWorstValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.LengthWorstValue.FieldName = "LengthWorstValueFeet";
            this.LengthWorstValue.Name = "LengthWorstValue";
            this.LengthWorstValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.LengthWorstValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.LengthWorstValue.OptionsFilter.FilterBySortField = DevExpress.Utils.DefaultBoolean.True;
            // 
            // LengthWorstValueMeters
            // 
            this.LengthWorstValueMeters.Caption = "Length Worst Value Meters";
            this.LengthWorstValueMeters.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.LengthWorstValueMeters.FieldName = "LengthWorstValueMeters";
            this.LengthWorstValueMeters.Name = "LengthWorstValueMeters";
            // 
            // InsertionLossWorstValue
            // 
            this.InsertionLossWorstValue.Caption = "Insertion Loss Worst Value";
            this.InsertionLossWorstValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.InsertionLossWorstValue.FieldName = "InsertionLossWorstValue";
            this.InsertionLossWorstValue.Name = "InsertionLossWorstValue";
            // 
            // NEXTMargin
            // 
            this.NEXTMargin.Caption = "NEXT Margin";
            this.NEXTMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.NEXTMargin.FieldName = "NEXTMargin";
            this.NEXTMargin.Name = "NEXTMargin";
            // 
            // ReturnLossMargin
            // 
            this.ReturnLossMargin.Caption = "Return Loss Margin";
            this.ReturnLossMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ReturnLossMargin.FieldName = "ReturnLossMargin";
            this.ReturnLossMargin.Name = "ReturnLossMargin";
            // 
            // ACRNMargin
            // 
            this.ACRNMargin.Caption = "ACR-N Margin";
            this.ACRNMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ACRNMargin.FieldName = "ACRNMargin";
            this.ACRNMargin.Name = "ACRNMargin";
            // 
            // ACRFMargin
            // 
            this.ACRFMargin.Caption = "ACR-F Margin";
            this.ACRFMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ACRFMargin.FieldName = "ACRFMargin";
            this.ACRFMargin.Name = "ACRFMargin";
            // 
            // PDelayWorstValue
            // 
            this.PDelayWorstValue.Caption = "Propagation Delay Worst Value";
            this.PDelayWorstValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.PDelayWorstValue.FieldName = "PDelayWorstValue";
            this.PDelayWorstValue.Name = "PDelayWorstValue";
            // 
            // DelaySkewWorstValue
            // 
            this.DelaySkewWorstValue.Caption = "Delay Skew Worst Value";
            this.DelaySkewWorstValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.DelaySkewWorstValue.FieldName = "DelaySkewWorstValue";
            this.DelaySkewWorstValue.Name = "DelaySkewWorstValue";
            // 
            // DCResistanceWorstValue
            // 
            this.DCResistanceWorstValue.Caption = "DC Resistance Worst Value";
            this.DCResistanceWorstValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.DCResistanceWorstValue.FieldName = "DCResistanceWorstValue";
            this.DCResistanceWorstValue.Name = "DCResistanceWorstValue";
            // 
            // Pairs
            // 
            this.Pairs.Caption = "Pairs";
            this.Pairs.FieldName = "Pairs";
            this.Pairs.Name = "Pairs";
            this.Pairs.OptionsColumn.AllowShowHide = false;
            this.Pairs.OptionsColumn.ShowInCustomizationForm = false;
            this.Pairs.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // PairSpec1
            // 
            this.PairSpec1.Caption = "PairSpec1";
            this.PairSpec1.FieldName = "PairSpec1";
            this.PairSpec1.Name = "PairSpec1";
            this.PairSpec1.OptionsColumn.AllowShowHide = false;
            this.PairSpec1.OptionsColumn.ShowInCustomizationForm = false;
            this.PairSpec1.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // PairSpec2
            // 
            this.PairSpec2.Caption = "PairSpec2";
            this.PairSpec2.FieldName = "PairSpec2";
            this.PairSpec2.Name = "PairSpec2";
            this.PairSpec2.OptionsColumn.AllowShowHide = false;
            this.PairSpec2.OptionsColumn.ShowInCustomizationForm = false;
            this.PairSpec2.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // PairSpec3
            // 
            this.PairSpec3.Caption = "PairSpec3";
            this.PairSpec3.FieldName = "PairSpec3";
            this.PairSpec3.Name = "PairSpec3";
            this.PairSpec3.OptionsColumn.AllowShowHide = false;
            this.PairSpec3.OptionsColumn.ShowInCustomizationForm = false;
            this.PairSpec3.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // PairSpec4
            // 
            this.PairSpec4.Caption = "PairSpec4";
            this.PairSpec4.FieldName = "PairSpec4";
            this.PairSpec4.Name = "PairSpec4";
            this.PairSpec4.OptionsColumn.AllowShowHide = false;
            this.PairSpec4.OptionsColumn.ShowInCustomizationForm = false;
            this.PairSpec4.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // UserNotes
            // 
            this.UserNotes.Caption = "UserNotes";
            this.UserNotes.FieldName = "UserNotes";
            this.UserNotes.Name = "UserNotes";
            this.UserNotes.Visible = true;
            this.UserNotes.VisibleIndex = 15;
            this.UserNotes.Width = 77;
            // 
            // FiberLengthFeet
            // 
            this.FiberLengthFeet.Caption = "Fiber Length Feet";
            this.FiberLengthFeet.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FiberLengthFeet.FieldName = "FiberLengthFeet";
            this.FiberLengthFeet.Name = "FiberLengthFeet";
            // 
            // FiberLengthMeters
            // 
            this.FiberLengthMeters.Caption = "Fiber Length Meters";
            this.FiberLengthMeters.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FiberLengthMeters.FieldName = "FiberLengthMeters";
            this.FiberLengthMeters.Name = "FiberLengthMeters";
            // 
            // FiberWorstMargin
            // 
            this.FiberWorstMargin.Caption = "Fiber Worst Margin";
            this.FiberWorstMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FiberWorstMargin.FieldName = "FiberWorstMargin";
            this.FiberWorstMargin.Name = "FiberWorstMargin";
            // 
            // NVP
            // 
            this.NVP.Caption = "NVP";
            this.NVP.FieldName = "PropRate1";
            this.NVP.Name = "NVP";
            this.NVP.OptionsColumn.AllowShowHide = false;
            this.NVP.OptionsColumn.ShowInCustomizationForm = false;
            this.NVP.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Pass", "0", 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Fail", "1", 1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imageList1;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdTestDetails;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.grdTestList);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.splitContainerMain);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            this.splitContainer.Size = new System.Drawing.Size(541, 452);
            this.splitContainer.TabIndex = 0;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // grdTestList
            // 
            this.grdTestList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTestList.Location = new System.Drawing.Point(0, 0);
            this.grdTestList.MainView = this.TestListMainView;
            this.grdTestList.Name = "grdTestList";
            this.grdTestList.Size = new System.Drawing.Size(0, 0);
            this.grdTestList.TabIndex = 0;
            this.grdTestList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.TestListMainView});
            // 
            // TestListMainView
            // 
            this.TestListMainView.GridControl = this.grdTestList;
            this.TestListMainView.Name = "TestListMainView";
            this.TestListMainView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.TestListMainView.OptionsBehavior.Editable = false;
            this.TestListMainView.OptionsBehavior.ReadOnly = true;
            this.TestListMainView.OptionsSelection.CheckBoxSelectorColumnWidth = 23;
            this.TestListMainView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.TestListMainView.OptionsSelection.InvertSelection = true;
            this.TestListMainView.OptionsSelection.MultiSelect = true;
            this.TestListMainView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.TestListMainView.OptionsView.EnableAppearanceEvenRow = true;
            this.TestListMainView.OptionsView.ShowGroupPanel = false;
            this.TestListMainView.OptionsView.ShowIndicator = false;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Horizontal = false;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Panel1.Controls.Add(this.grdSummary);
            this.splitContainerMain.Panel1.ShowCaption = true;
            this.splitContainerMain.Panel1.Text = "Overall Job Summary";
            this.splitContainerMain.Panel2.Controls.Add(this.zoomTrackBarControl);
            this.splitContainerMain.Panel2.Controls.Add(this.grdTestDetails);
            this.splitContainerMain.Panel2.Text = "Panel2";
            this.splitContainerMain.Size = new System.Drawing.Size(541, 452);
            this.splitContainerMain.SplitterPosition = 115;
            this.splitContainerMain.TabIndex = 2;
            this.splitContainerMain.Text = "splitContainerControl2";
            // 
            // grdSummary
            // 
            this.grdSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSummary.Location = new System.Drawing.Point(0, 0);
            this.grdSummary.Name = "grdSummary";
            this.grdSummary.OptionsMenu.EnableFieldValueMenu = false;
            this.grdSummary.OptionsMenu.EnableHeaderAreaMenu = false;
            this.grdSummary.OptionsMenu.EnableHeaderMenu = false;
            this.grdSummary.OptionsView.ShowColumnGrandTotalHeader = false;
            this.grdSummary.OptionsView.ShowColumnHeaders = false;
            this.grdSummary.OptionsView.ShowDataHeaders = false;
            this.grdSummary.OptionsView.ShowFilterHeaders = false;
            this.grdSummary.OptionsView.ShowFilterSeparatorBar = false;
            this.grdSummary.OptionsView.ShowRowGrandTotalHeader = false;
            this.grdSummary.Size = new System.Drawing.Size(541, 115);
            this.grdSummary.TabIndex = 0;
            this.grdSummary.CustomDrawCell += new DevExpress.XtraPivotGrid.PivotCustomDrawCellEventHandler(this.grdSummary_CustomDrawCell);
            // 
            // zoomTrackBarControl
            // 
            this.zoomTrackBarControl.EditValue = null;
            this.zoomTrackBarControl.Location = new System.Drawing.Point(355, 309);
            this.zoomTrackBarControl.Name = "zoomTrackBarControl";
            this.zoomTrackBarControl.Properties.Maximum = 50;
            this.zoomTrackBarControl.Properties.Middle = 5;
            this.zoomTrackBarControl.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackBarControl.Size = new System.Drawing.Size(183, 16);
            this.zoomTrackBarControl.TabIndex = 2;
            this.zoomTrackBarControl.Visible = false;
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit});
            // 
            // repositoryItemPictureEdit
            // 
            this.repositoryItemPictureEdit.Name = "repositoryItemPictureEdit";
            // 
            // GridViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "GridViewer";
            this.Size = new System.Drawing.Size(541, 452);
            ((System.ComponentModel.ISupportInitialize)(this.cardViewPairData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTestDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewSummary1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNEXT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewReturnLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewInsertionLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewACRN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewACRF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPSNEXT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPSACRN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPSACRF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewWiremap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTestDetailsMasterView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTestList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestListMainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

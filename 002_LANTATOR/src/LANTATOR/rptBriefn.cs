/*
 * Builds a per-test brief report in DevExpress XtraReports, with the "Test" data grouped by
 * TestID. Before each group header prints, it localizes the captions, hides the Lantek subreports
 * and reads the current row's TestType to pick a branch. Fiber tests get a fiber subreport bound
 * to a three-table DataSet. TDR tests get a chart image in the TDR subreport. Every other type is
 * treated as copper and gets pair data, a wiremap image, computed header values and subtests from
 * a BriefReportDataSource. An optional job summary subreport is filled lazily when it demands
 * data, and only the first time. Callers set unit, chart, wiremap and calibration options through
 * public properties before printing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace LANTATOR {
    /// <summary>
    /// Report whose group header, keyed on TestID, carries all per-test content; the Detail band
    /// has zero height, so each test prints as one header block.
    /// </summary>
    public class rptBriefn : DevExpress.XtraReports.UI.XtraReport {
        
		private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell cellJobName;
        private XRTableCell cellTestStandard;
        private XRTableCell cellTestSummary;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableRow xrTableRow2;
        private XRTableCell cellDateTested;
        private XRTableCell xrTableCell8;
        private XRTableCell cellNVP;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell14;
        private XRTableRow xrTableRow3;
		private XRTableCell cellTimeTested;
        private XRTableCell cellFreqRange;
        private XRTableCell xrTableCell16;
        private XRTableCell cellTestName;
        private XRTableCell xrTableCell18;
        private XRTableRow xrTableRow4;
        private XRTableCell cellOperator;
        private XRTableCell xrTableCell20;
        private XRTableCell cellFirmware;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell24;
        private XRTableRow xrTableRow5;
        private XRTableCell cellContractor;
        private XRTableCell xrTableCell26;
        private XRTableCell cellLimit;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell30;
        private XRTableRow xrTableRow6;
        private XRTableCell cellCompany;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRLabel lblWiremapLength;
        private XRLabel lblDate;
        private XRLabel lblTime;
        private XRLabel lblFreqRange;
        private XRLabel lblLimit;
		private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell lblTestSummary;
        private XRPictureBox pbxTestResult;
        private XRPictureBox xrPictureBoxLogo;
        private XRLabel lblMainHeading;
        private XRLine xrLine4;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel12;
        private XRPictureBox xrPictureBox1;
        private XRPageInfo xrPageInfo2;
        private XRSubreport xrLantekTDR;
        private XRSubreport xrSubreportLantekFiber;
        private XRPanel pnlGroupControls;
        private XRLabel lblDH;
        private XRLabel lblRH;
        private XRLine xrLine1;
        private XRLine xrLine2;
        private XRLine xrLine3;
        private XRLabel lblTester;
        private XRPictureBox pbxRHIcon;
        private XRPictureBox pbxWiremap;
        private XRPictureBox pbxDHIcon;
        private XRLine xrLine5;
        private XRPictureBox pbxLengthResult;
        private XRLabel lblCalibrationDate;
        private XRLabel xrLabel4;
        private XRLabel xrLabel5;
        private XRLabel xrLabel6;
        private XRLabel xrLabel7;
        private XRLabel xrLabel8;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
        private XRSubreport rptSubPairData;
        private XRSubreport rptSubSubTests;
        private XRLabel lblUserNotes;
        private XRLabel xrLabel11;
        private XRSubreport xrJobSummary;
        /// <summary>
        /// Read in PopulateCalculatedTestData to decide whether the calibration label is shown.
        /// </summary>
        private bool addCalibrationDate;
        private bool showJobSummary;
        /// <summary>
        /// Set to true after the job summary has been filled; after that every later data request
        /// hides the subreport, so it appears only in the first group printed.
        /// </summary>
        private bool summaryShown;
        private UnitType unitType;
        private bool isLanteki;
        private ChartType chartType;
		/// <summary>
		/// Comma-separated test IDs passed unchanged to CreateJobSummaryTable to limit the job
		/// summary.
		/// </summary>
		private string testIdCsv;
		private Utilities.WiremapOptions wiremapType;

        public bool _addCalibrationDate {
            get { return addCalibrationDate; }
            set { addCalibrationDate = value; }
        }
        private bool _showJobSummary {
            get { return showJobSummary; }
            set { showJobSummary =(value==true)?true:false; }

        }
        private bool _summaryShown {
            get { return summaryShown; }
            set { summaryShown = (value == true) ? true : false; }

        }
        private UnitType _unitType {
            get { return unitType; }
            set { unitType = value; }
        }
        private bool _isLANTEKI {
            get { return isLanteki; }
            set { isLanteki = value; }
        }
        private ChartType _chartType {
            get { return chartType; }
            set { chartType = value; }
        }
		public string TestIDCSV{
			get { return testIdCsv; }
			set { testIdCsv = value; }
		}

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The BeforePrint handler is attached after InitializeComponent because GroupHeader1 only
        /// exists from then on. The logo reads ReportDataSourceHelper.Project at construction, so
        /// that project must already be set.
        /// </summary>
        public rptBriefn() {
            InitializeComponent();
			GroupHeader1.BeforePrint += new PrintEventHandler(GroupHeader1_BeforePrint);
			PopulateLogo();
        }

        /// <summary>
        /// Runs once per TestID group. Captions are localized first, the Lantek subreports are then
        /// hidden, and the data step last decides which parts become visible again.
        /// </summary>
        private void GroupHeader1_BeforePrint(object sender, PrintEventArgs e) {
			Localize();
			Inits();
			PopulateTestDataSources();

        }

        /// <summary>
        /// Only hides the subreports; PopulateTestDataSources sets their visibility again in the
        /// same pass.
        /// </summary>
        private void Inits() {
            // Hide the Lantek subreports
            xrLantekTDR.Visible = false;
            xrSubreportLantekFiber.Visible = false;
        }
		private void PopulateLogo(){                                    
            // When GetLogo returns null, the logo image loaded from resources in
            // InitializeComponent is kept.
            Image imgLogo = DataSourceHelper.GetLogo(ReportDataSourceHelper.Project);
            if (imgLogo != null) xrPictureBoxLogo.Image = imgLogo;
		}
        private void PopulateTestDataSources() {

            // Default is Group Report
            GroupVisibility(true, false, false);

            // Add Job Summary Report
            if (_showJobSummary) PopulateJobSummary();

            // The current row of the report's data source is the first "Test" row of the group now
            // printing.
            DataRowView drv = (DataRowView)base.GetCurrentRow();

            // With no current row, the group keeps the copper layout set above but gets no data.
            if (drv == null) return;

            string strTest = drv["TestType"].ToString();

            // Fiber
            if (DataSourceHelper.IsFiber(strTest)) PopulateLantekFiber(drv);
            // TDR
            if (DataSourceHelper.IsTDR(strTest) || DataSourceHelper.IsTDRTP(strTest)) PopulateLantekTDR(drv);

            // Copper
            if (!DataSourceHelper.IsFiber(strTest) && !DataSourceHelper.IsTDR(strTest) && !DataSourceHelper.IsTDRTP(strTest)) {
				// Populate Data Sources
				BriefReportDataSource source = new BriefReportDataSource(ReportDataSourceHelper.Project,Convert.ToInt32(GetCurrentColumnValue("TestID")),_unitType, Convert.ToDecimal(GetCurrentColumnValue("PropRate1").ToString()));
				
                // Populate Calculated values
                PopulateCalculatedTestData();

                // Populate Pairdata
                LinkPairDataSource(source.GetPairData());

                PopulateWiremap(source.GetWiremapData(_wiremapType, _chartType));

                // The nullable value from the project is passed straight to GetSubTests together
                // with the raw StartFreq and StopFreq. Unlike the header label, these are not
                // divided by 10.
                int? testAutoTestVec = ReportDataSourceHelper.Project.GetTestAutoTestVec((int)drv["TestID"]);

                // Populate subtests
                PopulateSubTests(source.GetSubTests(testAutoTestVec, Convert.ToInt32(GetCurrentColumnValue("StartFreq")), Convert.ToInt32(GetCurrentColumnValue("StopFreq")), "", _chartType, null, true));
            }
        }

        /// <summary>
        /// Replaces the rptLantekTDR created in InitializeComponent with a fresh one for each TDR
        /// group, then shows only that subreport.
        /// </summary>
        private void PopulateLantekTDR(DataRowView Row) {
            // Set visibilty
            GroupVisibility(false, false, true);
            
            // Initiate report
            xrLantekTDR.ReportSource = new rptLantekTDR();

            if (Row == null) return;

            string strTest = Row["TestType"].ToString();

            // AddTDRChart gets the TDR table for this TestID and yields a table whose first row
            // holds the chart as a byte array in "Chart". That table therefore needs at least one
            // row.
            DataSourceHelper source = new DataSourceHelper(ReportDataSourceHelper.Project);
            ((rptLantekTDR)xrLantekTDR.ReportSource).PictureBoxTDRChart.Image = ImageHelper.ByteArrayToImage((byte[])source.AddTDRChart(
                source.GetTDRTable(Convert.ToInt32(Row["TestID"])),
                strTest).Rows[0]["Chart"]);
        }
        /// <summary>
        /// Builds a DataSet in which "Tests" is the parent and "FiberAutoTest" and "FiberLength"
        /// are children, and binds the new fiber subreport to it.
        /// </summary>
        private void PopulateLantekFiber(DataRowView Row) {
            // Set visibility only
            GroupVisibility(false, true, false);

            // Initiate report
            xrSubreportLantekFiber.ReportSource = new SubTestLantekFiber(_unitType);
            // Any exception is swallowed, so the fiber subreport stays visible, possibly without a
            // data source.
            try {
                string strTest = Row["TestType"].ToString();

                DataSourceHelper source = new DataSourceHelper(ReportDataSourceHelper.Project);

                // Import DataSources
                DataTable dtF = ReportDataSourceHelper.Project.GetDataTable("Select ID as TestID from Test where ID=" + Convert.ToInt32(Row["ID"]));
                // The test is keyed by Row["ID"] here, whereas the copper and TDR branches use
                // TestID.
                DataTable dtFAT = source.GetLantekFiberAutotestTable(Convert.ToInt32(Row["ID"]), strTest, "LANTEK JOB TYPE PARAM NEEDED");
                DataTable dtFLength = source.GetLantekFiberLengthTable(Convert.ToInt32(Row["ID"]), _unitType);
                DataSet dsFiber = new DataSet();

                // Populate Parent Table
                dsFiber.Tables.Add(dtF);
                // The table names matter because the subreport is bound by name: "Tests" becomes
                // the DataMember, and the relation names match the child table names.
                dsFiber.Tables[0].TableName = "Tests";

                // Populate Subtables
                dsFiber.Tables.Add(dtFAT);
                dsFiber.Tables[1].TableName = "FiberAutoTest";

                dsFiber.Tables.Add(dtFLength);
                dsFiber.Tables[2].TableName = "FiberLength";

                // Link Tables
                dsFiber.Relations.Add(new DataRelation("FiberAutoTest", dtF.Columns[0], dtFAT.Columns[0]));
                // Each relation joins column 0 of the parent to column 0 of the child, so both
                // child tables must carry the test ID in their first column.
                dsFiber.Relations.Add(new DataRelation("FiberLength", dtF.Columns[0], dtFLength.Columns[0]));
                ((SubTestLantekFiber)xrSubreportLantekFiber.ReportSource).DataSource = dsFiber;

                // Link Subtest Datasources
                ((SubTestLantekFiber)xrSubreportLantekFiber.ReportSource).DataMember = ((DataSet)(((SubTestLantekFiber)xrSubreportLantekFiber.ReportSource).DataSource)).Tables[0].TableName;
            } catch { }

        }
        /// <summary>
        /// A new rptJobSummary is created for each group, and its data is supplied only when the
        /// subreport asks for it.
        /// </summary>
        private void PopulateJobSummary() {
            xrJobSummary.ReportSource = new rptJobSummary();
            
            // Removing the handler before adding it keeps exactly one subscription on this report
            // source.
            xrJobSummary.ReportSource.DataSourceDemanded -= new EventHandler<EventArgs>(ReportSource_DataSourceDemanded);
            xrJobSummary.ReportSource.DataSourceDemanded += new EventHandler<EventArgs>(ReportSource_DataSourceDemanded);
        }

        private void ReportSource_DataSourceDemanded(object sender, 
            EventArgs e) {
            try {
                // Hidden when the option is off or when a summary has already been printed earlier
                // in this report instance.
                if (_showJobSummary == false || _summaryShown == true) { 
                    xrJobSummary.Visible = false; return; 
                }

                // Built for the ParentID of the current test, limited by TestIDCSV; any failure is
                // ignored and leaves the subreport without data.
                DataTable dt = DataSourceHelper.CreateJobSummaryTable(ReportDataSourceHelper.Project, Convert.ToInt32(GetCurrentColumnValue("ParentID")), _unitType, TestIDCSV); 
                xrJobSummary.ReportSource.DataSource = dt;             
                xrJobSummary.ReportSource.DataMember = ((DataTable)
                    xrJobSummary.ReportSource.DataSource).TableName;

                _summaryShown = true;
            } catch {}//ignore errors
		}
        private void PopulateSubTests(DataTable dataTable) {
            if (dataTable == null) return;
            // A fresh subtest subreport is created each time, and its UnitType must be set before
            // it is bound to the table.
            rptSubSubTests.ReportSource = new rptBriefSubSubTests();
            ((rptBriefSubSubTests)rptSubSubTests.ReportSource).UnitType = _unitType;
            rptSubSubTests.ReportSource.DataSource = dataTable;
            rptSubSubTests.ReportSource.DataMember = ((DataTable)(rptSubSubTests.ReportSource.DataSource)).TableName;
        }
        /// <summary>
        /// Reuses the rptBriefSubPairData instance from InitializeComponent. A null table returns
        /// early and leaves whatever data source it had before.
        /// </summary>
        private void LinkPairDataSource(DataTable dataTable) {
            if (dataTable == null) return;
            rptSubPairData.ReportSource.DataSource = dataTable;
            rptSubPairData.ReportSource.DataMember = ((DataTable)(rptSubPairData.ReportSource.DataSource)).TableName;
        }
        private void PopulateWiremap(DataTable dataTable) {
            if (dataTable == null) return;
            // Only the first row is used; "Wiremap" must hold image bytes.
            pbxWiremap.Image = ImageHelper.ByteArrayToImage((byte[])dataTable.Rows[0]["Wiremap"]);
            // The label reads the localized Length text, then ": ", then the Length value as
            // stored.
            lblWiremapLength.Text = Utilities.TS.Length + ": " + dataTable.Rows[0]["Length"].ToString();
        }
        private void PopulateCalculatedTestData() {

            DataRow dr = ((DataRowView)this.GetCurrentRow()).Row;

            if (dr == null) return;

            // Both the large pass/fail image and the upper-cased translated text come from the
            // same Result string.
            pbxTestResult.Image = DataSourceHelper.GetPassFailImageBig(dr["Result"].ToString());
            lblTestSummary.Text = DataSourceHelper.GetTranslatedResult(dr["Result"].ToString()).ToUpper();
            // Integer division by 10 with truncation: StartFreq 10 and StopFreq 2500 give "1 -
            // 250" followed by the MHz text, and StartFreq 15 would also show 1.
            lblFreqRange.Text = (Convert.ToInt32(dr["StartFreq"]) / 10).ToString() + " - " + (Convert.ToInt32(dr["StopFreq"]) / 10).ToString() + Utilities.TS.sMHz;
            // DateTime is an unsigned packed value decoded by formatdateTimeStruct; the date and
            // time labels decode it separately.
            lblDate.Text = Utilities.formatdateTimeStruct(Convert.ToUInt32(dr["DateTime"])).Date.ToString("MMMM dd yyyy");
            lblTime.Text = Utilities.formatdateTimeStruct(Convert.ToUInt32(dr["DateTime"])).TimeOfDay.ToString();
            // Hidden by default for each group so that one test's calibration date does not carry
            // over to the next.
            lblCalibrationDate.Visible = false;
            if (_addCalibrationDate == true && !Convert.IsDBNull(dr["CalDateTime_NE"])) {
                // A stored calibration value of "0" counts as no calibration, even when the option
                // is on.
                if (dr["CalDateTime_NE"].ToString() != "0") {
                    lblCalibrationDate.Visible = true;
                    lblCalibrationDate.Text = "Cal: " + Utilities.formatdateTimeStruct(Convert.ToUInt32(dr["CalDateTime_NE"])).ToString("dd/MM/yyyy");
                }
            }
        }
        /// <summary>
        /// Sets the visibility of the group controls
        /// </summary>
        private void GroupVisibility(bool IsVisible, bool FiberTekIsVisible, bool TDRIsVisible) {
            // The first flag drives the copper controls, the second the fiber subreport and the
            // third the TDR subreport. Callers pass exactly one true value.
            pnlGroupControls.Visible = IsVisible;
            lblWiremapLength.Visible = IsVisible;
            rptSubPairData.Visible = IsVisible;
            rptSubSubTests.Visible = IsVisible;
            xrSubreportLantekFiber.Visible = FiberTekIsVisible;
            xrLantekTDR.Visible = TDRIsVisible;
        }
        /// <summary>
        /// Replaces the designer's English captions with localized TS strings, each followed by a
        /// colon, for every group printed.
        /// </summary>
        private void Localize(){
            cellJobName.Text = Utilities.TS.JobName + ":";
            cellDateTested.Text = Utilities.TS.Date + ":";
            cellTimeTested.Text = Utilities.TS.Time + ":";
            cellOperator.Text = Utilities.TS.Operator + ":";
            cellContractor.Text = Utilities.TS.Contractor + ":";
            cellCompany.Text = Utilities.TS.Company + ":";
            cellTestStandard.Text = Utilities.TS.sTestStandard + ":";
            cellNVP.Text = Utilities.TS.csvNVP + ":";
            cellFreqRange.Text = Utilities.TS.FreqRange + ":";
            cellLimit.Text = Utilities.TS.Limit + ":";
            // Joins two localized words with a space character before the colon.
            cellTestSummary.Text = Utilities.TS.sTest + ' ' + Utilities.TS.sSummary + ":";
            cellTestName.Text = Utilities.TS.sTestName + ":";
            lblUserNotes.Text = Utilities.TS.UserNotes + ":";
            lblMainHeading.Text = Utilities.TS.ReportTitle;
        }
        /// <summary>
        /// The public properties forward to the private ones. Set them before printing, since they
        /// are only read while group headers print.
        /// </summary>
        public bool ShowJobSummary {
            get { return _showJobSummary; }
            set { _showJobSummary = value; }
        }
        
        public bool AddCalibrationDate {
            get { return _addCalibrationDate; }
            set { _addCalibrationDate = value; }
        }
        public bool IsLanTEKI {
            get { return _isLANTEKI; }
            set { _isLANTEKI = value;}
        }
        public ChartType ChartType {
            get { return _chartType; }
            set { _chartType = value; }
        }
        public UnitType UnitType {
            get { return _unitType; }
            set {_unitType = value;}
        }
        private Utilities.WiremapOptions _wiremapType
        {
            get { return wiremapType; }
            set { wiremapType = value; }
        }
        public Utilities.WiremapOptions WiremapType{
            get { return _wiremapType; }
            set { _wiremapType = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes designer components only when called explicitly, then lets the base report
            // release its bands and controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptBriefn));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            this.xrPictureBoxLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblMainHeading = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.rptSubSubTests = new DevExpress.XtraReports.UI.XRSubreport();
            this.pnlGroupControls = new DevExpress.XtraReports.UI.XRPanel();
            this.lblDH = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRH = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTester = new DevExpress.XtraReports.UI.XRLabel();
            this.pbxRHIcon = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbxWiremap = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbxDHIcon = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbxLengthResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblCalibrationDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrSubreportLantekFiber = new DevExpress.XtraReports.UI.XRSubreport();
            this.lblWiremapLength = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellJobName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTestStandard = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTestSummary = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblTestSummary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellDateTested = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
            this.cellNVP = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellTimeTested = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblTime = new DevExpress.XtraReports.UI.XRLabel();
            this.cellFreqRange = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblFreqRange = new DevExpress.XtraReports.UI.XRLabel();
            this.cellTestName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellOperator = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellFirmware = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellContractor = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellLimit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellCompany = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.pbxTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrJobSummary = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUserNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine5 = new DevExpress.XtraReports.UI.XRLine();
            this.rptSubPairData = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLantekTDR = new DevExpress.XtraReports.UI.XRSubreport();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine4,
            this.xrPictureBoxLogo,
            this.lblMainHeading});
            this.TopMargin.HeightF = 35.00001F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLine4
            // 
            this.xrLine4.LineWidth = 2;
            this.xrLine4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 33.00001F);
            this.xrLine4.Name = "xrLine4";
            this.xrLine4.SizeF = new System.Drawing.SizeF(750.5522F, 2F);
            // 
            // xrPictureBoxLogo
            // 
            this.xrPictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBoxLogo.Image")));
            this.xrPictureBoxLogo.LocationFloat = new DevExpress.Utils.PointFloat(0.02330144F, 10.00001F);
            this.xrPictureBoxLogo.Name = "xrPictureBoxLogo";
            this.xrPictureBoxLogo.SizeF = new System.Drawing.SizeF(186.2199F, 23F);
            this.xrPictureBoxLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblMainHeading
            // 
            this.lblMainHeading.Font = new System.Drawing.Font("Arial Unicode MS", 11F, System.Drawing.FontStyle.Bold);
            this.lblMainHeading.LocationFloat = new DevExpress.Utils.PointFloat(187.3012F, 10.00001F);
            this.lblMainHeading.Name = "lblMainHeading";
            this.lblMainHeading.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMainHeading.SizeF = new System.Drawing.SizeF(563.251F, 23F);
            this.lblMainHeading.StylePriority.UseFont = false;
            this.lblMainHeading.StylePriority.UseTextAlignment = false;
            this.lblMainHeading.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.lblMainHeading.WordWrap = false;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 14.70846F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rptSubSubTests,
            this.pnlGroupControls,
            this.rptSubPairData,
            this.xrLantekTDR,
            this.xrSubreportLantekFiber,
            this.lblWiremapLength,
            this.xrTable1,
            this.pbxTestResult,
            this.xrJobSummary,
            this.xrLabel11,
            this.lblUserNotes});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TestID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.HeightF = 257.375F;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBandExcludingEmptyDetails;
            // 
            // rptSubSubTests
            // 
            this.rptSubSubTests.LocationFloat = new DevExpress.Utils.PointFloat(0F, 235.4583F);
            this.rptSubSubTests.Name = "rptSubSubTests";
            this.rptSubSubTests.SizeF = new System.Drawing.SizeF(750.5522F, 7.916672F);
            // 
            // pnlGroupControls
            // 
            this.pnlGroupControls.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDH,
            this.lblRH,
            this.lblTester,
            this.pbxRHIcon,
            this.pbxWiremap,
            this.pbxDHIcon,
            this.pbxLengthResult,
            this.lblCalibrationDate,
            this.xrLabel4,
            this.xrLabel5,
            this.xrLabel6,
            this.xrLabel7,
            this.xrLabel8,
            this.xrLabel10,
            this.xrLabel9,
            this.xrLine1,
            this.xrLine2,
            this.xrLine3});
            this.pnlGroupControls.LocationFloat = new DevExpress.Utils.PointFloat(1.041635F, 101.1875F);
            this.pnlGroupControls.Name = "pnlGroupControls";
            this.pnlGroupControls.SizeF = new System.Drawing.SizeF(749.5106F, 134.2708F);
            // 
            // lblDH
            // 
            this.lblDH.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblDH.LocationFloat = new DevExpress.Utils.PointFloat(461.0382F, 1.833375F);
            this.lblDH.Name = "lblDH";
            this.lblDH.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDH.SizeF = new System.Drawing.SizeF(23.95834F, 14.5833F);
            this.lblDH.StylePriority.UseFont = false;
            this.lblDH.Text = "DH";
            // 
            // lblRH
            // 
            this.lblRH.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblRH.LocationFloat = new DevExpress.Utils.PointFloat(729.5522F, 0F);
            this.lblRH.Name = "lblRH";
            this.lblRH.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRH.SizeF = new System.Drawing.SizeF(19.95837F, 14.58331F);
            this.lblRH.StylePriority.UseFont = false;
            this.lblRH.Text = "RH";
            // 
            // lblTester
            // 
            this.lblTester.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.Tester")});
            this.lblTester.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblTester.LocationFloat = new DevExpress.Utils.PointFloat(462.719F, 96.02086F);
            this.lblTester.Name = "lblTester";
            this.lblTester.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTester.SizeF = new System.Drawing.SizeF(81.58313F, 13.45825F);
            this.lblTester.StylePriority.UseFont = false;
            this.lblTester.Text = "lblTester";
            // 
            // pbxRHIcon
            // 
            this.pbxRHIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbxRHIcon.Image")));
            this.pbxRHIcon.LocationFloat = new DevExpress.Utils.PointFloat(698.2571F, 11.27071F);
            this.pbxRHIcon.Name = "pbxRHIcon";
            this.pbxRHIcon.SizeF = new System.Drawing.SizeF(46.875F, 83.41672F);
            this.pbxRHIcon.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            // 
            // pbxWiremap
            // 
            this.pbxWiremap.LocationFloat = new DevExpress.Utils.PointFloat(544.3022F, 0F);
            this.pbxWiremap.Name = "pbxWiremap";
            this.pbxWiremap.SizeF = new System.Drawing.SizeF(148.9583F, 112.6666F);
            this.pbxWiremap.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            // 
            // pbxDHIcon
            // 
            this.pbxDHIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbxDHIcon.Image")));
            this.pbxDHIcon.LocationFloat = new DevExpress.Utils.PointFloat(461.0382F, 11.27071F);
            this.pbxDHIcon.Name = "pbxDHIcon";
            this.pbxDHIcon.SizeF = new System.Drawing.SizeF(46.875F, 83.4167F);
            this.pbxDHIcon.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            // 
            // pbxLengthResult
            // 
            this.pbxLengthResult.LocationFloat = new DevExpress.Utils.PointFloat(462.719F, 42.8957F);
            this.pbxLengthResult.Name = "pbxLengthResult";
            this.pbxLengthResult.SizeF = new System.Drawing.SizeF(19.58331F, 17.70833F);
            this.pbxLengthResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblCalibrationDate
            // 
            this.lblCalibrationDate.CanGrow = false;
            this.lblCalibrationDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblCalibrationDate.LocationFloat = new DevExpress.Utils.PointFloat(461.0382F, 116.5626F);
            this.lblCalibrationDate.Name = "lblCalibrationDate";
            this.lblCalibrationDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCalibrationDate.SizeF = new System.Drawing.SizeF(83.26389F, 17.70818F);
            this.lblCalibrationDate.StylePriority.UseFont = false;
            // 
            // xrLabel4
            // 
            this.xrLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.Rwiremap.Faults")});
            this.xrLabel4.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel4.ForeColor = System.Drawing.Color.Red;
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(544.3021F, 112.6666F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(205.2084F, 21.60419F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseForeColor = false;
            this.xrLabel4.Text = "xrLabel4";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(193.3679F, 100.4375F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(122.2917F, 13.45825F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "Worst Case (Margin)";
            // 
            // xrLabel6
            // 
            this.xrLabel6.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(317.0484F, 100.4375F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(107.2917F, 13.45825F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.Text = "Worst Case (Value)";
            // 
            // xrLabel7
            // 
            this.xrLabel7.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(193.3679F, 116.5626F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(21.5973F, 13.45825F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.Text = "DH";
            // 
            // xrLabel8
            // 
            this.xrLabel8.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(257.2429F, 116.5626F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(21.5973F, 13.45825F);
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.Text = "RH";
            // 
            // xrLabel10
            // 
            this.xrLabel10.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(382.9234F, 116.5626F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(21.5973F, 13.45825F);
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.Text = "RH";
            // 
            // xrLabel9
            // 
            this.xrLabel9.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(317.0484F, 116.5626F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(21.5973F, 13.45825F);
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "DH";
            // 
            // xrLine1
            // 
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(485.8855F, 0F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(232.375F, 2F);
            // 
            // xrLine2
            // 
            this.xrLine2.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(482.5763F, 0F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(6.249969F, 16.66666F);
            // 
            // xrLine3
            // 
            this.xrLine3.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(715.2606F, 0F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new System.Drawing.SizeF(6.249969F, 16.66666F);
            // 
            // xrSubreportLantekFiber
            // 
            this.xrSubreportLantekFiber.LocationFloat = new DevExpress.Utils.PointFloat(0.02330144F, 99.77083F);
            this.xrSubreportLantekFiber.Name = "xrSubreportLantekFiber";
            this.xrSubreportLantekFiber.SizeF = new System.Drawing.SizeF(694.2789F, 0F);
            // 
            // lblWiremapLength
            // 
            this.lblWiremapLength.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWiremapLength.LocationFloat = new DevExpress.Utils.PointFloat(562.7224F, 85.8334F);
            this.lblWiremapLength.Name = "lblWiremapLength";
            this.lblWiremapLength.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWiremapLength.SizeF = new System.Drawing.SizeF(109.3749F, 12.58331F);
            this.lblWiremapLength.StylePriority.UseFont = false;
            // 
            // xrTable1
            // 
            this.xrTable1.BorderWidth = 2F;
            this.xrTable1.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 4F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6});
            this.xrTable1.SizeF = new System.Drawing.SizeF(750.5522F, 96.8334F);
            this.xrTable1.StylePriority.UseBorderWidth = false;
            this.xrTable1.StylePriority.UseFont = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellJobName,
            this.xrTableCell4,
            this.cellTestStandard,
            this.xrTableCell5,
            this.cellTestSummary,
            this.lblTestSummary});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // cellJobName
            // 
            this.cellJobName.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellJobName.Name = "cellJobName";
            this.cellJobName.StylePriority.UseFont = false;
            this.cellJobName.Text = "Job Name:";
            this.cellJobName.Weight = 0.4032035236159707D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.JobName")});
            this.xrTableCell4.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.Weight = 0.5914833241931475D;
            // 
            // cellTestStandard
            // 
            this.cellTestStandard.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellTestStandard.Name = "cellTestStandard";
            this.cellTestStandard.StylePriority.UseFont = false;
            this.cellTestStandard.Text = "Test Standard:";
            this.cellTestStandard.Weight = 0.431074116355894D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.TestStandard")});
            this.xrTableCell5.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.Weight = 0.5922632349814327D;
            // 
            // cellTestSummary
            // 
            this.cellTestSummary.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellTestSummary.Name = "cellTestSummary";
            this.cellTestSummary.StylePriority.UseFont = false;
            this.cellTestSummary.Text = "Test Summary:";
            this.cellTestSummary.Weight = 0.4032035172419979D;
            // 
            // lblTestSummary
            // 
            this.lblTestSummary.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Bold);
            this.lblTestSummary.Name = "lblTestSummary";
            this.lblTestSummary.RowSpan = 2;
            this.lblTestSummary.StylePriority.UseFont = false;
            this.lblTestSummary.Weight = 0.5849887879821651D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellDateTested,
            this.xrTableCell8,
            this.cellNVP,
            this.xrTableCell10,
            this.xrTableCell2,
            this.xrTableCell1});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            // 
            // cellDateTested
            // 
            this.cellDateTested.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellDateTested.Name = "cellDateTested";
            this.cellDateTested.StylePriority.UseFont = false;
            this.cellDateTested.Text = "Date Tested:";
            this.cellDateTested.Weight = 0.4032035236159707D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDate});
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Weight = 0.5914833241931475D;
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDate.SizeF = new System.Drawing.SizeF(147.6737F, 16.1389F);
            this.lblDate.StylePriority.UseFont = false;
            // 
            // cellNVP
            // 
            this.cellNVP.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellNVP.Name = "cellNVP";
            this.cellNVP.StylePriority.UseFont = false;
            this.cellNVP.Text = "NVP:";
            this.cellNVP.Weight = 0.43107411635590387D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.PropRate1")});
            this.xrTableCell10.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.StylePriority.UseFont = false;
            this.xrTableCell10.Weight = 0.5922632349814227D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.Weight = 0.403203524443064D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.Weight = 0.584988780781099D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellTimeTested,
            this.xrTableCell14,
            this.cellFreqRange,
            this.xrTableCell16,
            this.cellTestName,
            this.xrTableCell18});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            // 
            // cellTimeTested
            // 
            this.cellTimeTested.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellTimeTested.Name = "cellTimeTested";
            this.cellTimeTested.StylePriority.UseFont = false;
            this.cellTimeTested.Text = "Time Tested:";
            this.cellTimeTested.Weight = 0.4032035236159707D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTime});
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Weight = 0.5914831714015615D;
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.814697E-06F);
            this.lblTime.Name = "lblTime";
            this.lblTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.lblTime.SizeF = new System.Drawing.SizeF(147.6737F, 16.1389F);
            this.lblTime.StylePriority.UseFont = false;
            // 
            // cellFreqRange
            // 
            this.cellFreqRange.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellFreqRange.Name = "cellFreqRange";
            this.cellFreqRange.StylePriority.UseFont = false;
            this.cellFreqRange.Text = "Freq. Range:";
            this.cellFreqRange.Weight = 0.43107411635591375D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblFreqRange});
            this.xrTableCell16.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.StylePriority.UseFont = false;
            this.xrTableCell16.Weight = 0.5922633877729988D;
            // 
            // lblFreqRange
            // 
            this.lblFreqRange.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblFreqRange.LocationFloat = new DevExpress.Utils.PointFloat(3.051758E-05F, 0F);
            this.lblFreqRange.Name = "lblFreqRange";
            this.lblFreqRange.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFreqRange.SizeF = new System.Drawing.SizeF(147.8684F, 16.1389F);
            this.lblFreqRange.StylePriority.UseFont = false;
            // 
            // cellTestName
            // 
            this.cellTestName.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellTestName.Name = "cellTestName";
            this.cellTestName.StylePriority.UseFont = false;
            this.cellTestName.Text = "Test Name:";
            this.cellTestName.Weight = 0.40320351724199793D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.TestName")});
            this.xrTableCell18.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.RowSpan = 3;
            this.xrTableCell18.StylePriority.UseFont = false;
            this.xrTableCell18.Weight = 0.584988787982165D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellOperator,
            this.xrTableCell20,
            this.cellFirmware,
            this.xrTableCell22,
            this.xrTableCell23,
            this.xrTableCell24});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            // 
            // cellOperator
            // 
            this.cellOperator.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellOperator.Name = "cellOperator";
            this.cellOperator.StylePriority.UseFont = false;
            this.cellOperator.Text = "Operator:";
            this.cellOperator.Weight = 0.4032035236159707D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.OperatorName")});
            this.xrTableCell20.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.StylePriority.UseFont = false;
            this.xrTableCell20.Weight = 0.5914833547514647D;
            // 
            // cellFirmware
            // 
            this.cellFirmware.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellFirmware.Name = "cellFirmware";
            this.cellFirmware.StylePriority.UseFont = false;
            this.cellFirmware.Text = "Firmware:";
            this.cellFirmware.Weight = 0.43107411635591375D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.FirmwareVersion_NE")});
            this.xrTableCell22.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.StylePriority.UseFont = false;
            this.xrTableCell22.Weight = 0.5922632044230955D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.StylePriority.UseFont = false;
            this.xrTableCell23.Weight = 0.40320351724199793D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Weight = 0.584988787982165D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellContractor,
            this.xrTableCell26,
            this.cellLimit,
            this.xrTableCell28,
            this.xrTableCell29,
            this.xrTableCell30});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            // 
            // cellContractor
            // 
            this.cellContractor.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellContractor.Name = "cellContractor";
            this.cellContractor.StylePriority.UseFont = false;
            this.cellContractor.Text = "Contractor:";
            this.cellContractor.Weight = 0.4032035236159707D;
            // 
            // xrTableCell26
            // 
            this.xrTableCell26.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.ContractorName")});
            this.xrTableCell26.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.StylePriority.UseFont = false;
            this.xrTableCell26.Weight = 0.5914832019598787D;
            // 
            // cellLimit
            // 
            this.cellLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellLimit.Name = "cellLimit";
            this.cellLimit.StylePriority.UseFont = false;
            this.cellLimit.Text = "Limit:";
            this.cellLimit.Weight = 0.4310743913807687D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblLimit});
            this.xrTableCell28.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.StylePriority.UseFont = false;
            this.xrTableCell28.Weight = 0.5922630821898267D;
            // 
            // lblLimit
            // 
            this.lblLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblLimit.LocationFloat = new DevExpress.Utils.PointFloat(0F, 4.577637E-05F);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLimit.SizeF = new System.Drawing.SizeF(147.8684F, 16.1389F);
            this.lblLimit.StylePriority.UseFont = false;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.StylePriority.UseFont = false;
            this.xrTableCell29.Weight = 0.40320351724199793D;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Weight = 0.584988787982165D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellCompany,
            this.xrTableCell32,
            this.xrTableCell33});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            // 
            // cellCompany
            // 
            this.cellCompany.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellCompany.Name = "cellCompany";
            this.cellCompany.StylePriority.UseFont = false;
            this.cellCompany.Text = "Company:";
            this.cellCompany.Weight = 0.4032035236159707D;
            // 
            // xrTableCell32
            // 
            this.xrTableCell32.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.CompanyName")});
            this.xrTableCell32.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.StylePriority.UseFont = false;
            this.xrTableCell32.Weight = 0.5914831714015615D;
            // 
            // xrTableCell33
            // 
            this.xrTableCell33.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.StylePriority.UseFont = false;
            this.xrTableCell33.Weight = 2.0115298093530756D;
            // 
            // pbxTestResult
            // 
            this.pbxTestResult.LocationFloat = new DevExpress.Utils.PointFloat(711.1915F, 3.999996F);
            this.pbxTestResult.Name = "pbxTestResult";
            this.pbxTestResult.SizeF = new System.Drawing.SizeF(39.36066F, 32.27781F);
            this.pbxTestResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrJobSummary
            // 
            this.xrJobSummary.LocationFloat = new DevExpress.Utils.PointFloat(1.763916F, 0F);
            this.xrJobSummary.Name = "xrJobSummary";
            this.xrJobSummary.SizeF = new System.Drawing.SizeF(748.7883F, 1.583354F);
            // 
            // xrLabel11
            // 
            this.xrLabel11.CanGrow = false;
            this.xrLabel11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.UserNotes")});
            this.xrLabel11.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(101.1806F, 245.375F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(649.3716F, 12F);
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.Text = "xrLabel11";
            this.xrLabel11.WordWrap = false;
            // 
            // lblUserNotes
            // 
            this.lblUserNotes.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblUserNotes.LocationFloat = new DevExpress.Utils.PointFloat(0.5141576F, 245.375F);
            this.lblUserNotes.Name = "lblUserNotes";
            this.lblUserNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUserNotes.SizeF = new System.Drawing.SizeF(100.6665F, 12F);
            this.lblUserNotes.StylePriority.UseFont = false;
            this.lblUserNotes.Text = "User Notes:";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo2,
            this.xrPictureBox1,
            this.xrPageInfo1,
            this.xrLabel12,
            this.xrLine5});
            this.PageFooter.HeightF = 26.12497F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.Font = new System.Drawing.Font("Times New Roman", 6F);
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(646.1736F, 8.874973F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.SizeF = new System.Drawing.SizeF(100F, 16.125F);
            this.xrPageInfo2.StylePriority.UseFont = false;
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(315.4306F, 5.208355F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(150.0001F, 19.79165F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new System.Drawing.Font("Times New Roman", 6F);
            this.xrPageInfo1.Format = "{0:MMM dd yyyy hh:mm:ss tt}";
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(90.76392F, 9.999974F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(160.139F, 15F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            // 
            // xrLabel12
            // 
            this.xrLabel12.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(0F, 9.999973F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(90.76393F, 15F);
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.Text = "Created:";
            // 
            // xrLine5
            // 
            this.xrLine5.LineWidth = 2;
            this.xrLine5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine5.Name = "xrLine5";
            this.xrLine5.SizeF = new System.Drawing.SizeF(746.1736F, 5.208355F);
            // 
            // rptSubPairData
            // 
            this.rptSubPairData.LocationFloat = new DevExpress.Utils.PointFloat(1.36102F, 103.0209F);
            this.rptSubPairData.Name = "rptSubPairData";
            this.rptSubPairData.ReportSource = new LANTATOR.rptBriefSubPairData();
            this.rptSubPairData.SizeF = new System.Drawing.SizeF(460.7188F, 96.875F);
            // 
            // xrLantekTDR
            // 
            this.xrLantekTDR.LocationFloat = new DevExpress.Utils.PointFloat(0.02330144F, 105.3958F);
            this.xrLantekTDR.Name = "xrLantekTDR";
            this.xrLantekTDR.ReportSource = new LANTATOR.rptLantekTDR();
            this.xrLantekTDR.SizeF = new System.Drawing.SizeF(694.2789F, 0F);
            // 
            // rptBriefn
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.GroupHeader1,
            this.PageFooter});
            this.DataMember = "Test";
            this.DataSourceSchema = resources.GetString("$this.DataSourceSchema");
            this.Margins = new System.Drawing.Printing.Margins(46, 28, 35, 15);
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        
    }
}

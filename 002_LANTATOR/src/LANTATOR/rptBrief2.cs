/*
 * Builds a DevExpress brief report that prints one group per cable test, with job-summary, fiber
 * and TDR subreports inside each group. The constructor creates the subreport sources and hooks
 * the print events. rptBrief2_BeforePrint runs at the start of each print run: it resets the
 * job-summary state and rebuilds grouping from SortOrder. For each test group,
 * GroupHeader4_BeforePrint loads the test's valid subtests and pairs, filters DetailReport1, and
 * picks a fiber, TDR or twisted-pair layout, feeding only the matching subreport. Properties such
 * as UnitType, WiremapType, ChartType, TestIDCSV, SortOrder and JobType are read while printing,
 * so they must be set before the report is generated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using LANTATOR.Properties;

namespace LANTATOR
{
    public partial class rptBrief2 : XtraReport
    {
        private DataSet _dataSet;

        private PDFType _pdfType;

        private UnitType _unitType;

        private Utilities.WiremapOptions _wiremapType;

        private ChartType _chartType;

        /// <summary>
        /// Read by ReportSource_DataSourceDemanded; when false, the job-summary subreport hides
        /// itself the first time it asks for data.
        /// </summary>
        private bool _showJobSummary;

        /// <summary>
        /// Captured in the constructor right after InitializeComponent, so it holds the image pbxRH
        /// has before any code changes it.
        /// </summary>
        private System.Drawing.Image _RHDefaultImage;

        /// <summary>
        /// The constructor touches these bands and controls only after InitializeComponent has run.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private SubTestsCharts subTestsCharts2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestTestType2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestLimit;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestValue;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestFreq;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestMargin;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestOverallMargin;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestOverallLimit;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestOverallFreq;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxSubTestResult;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader4;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport1;
        private DevExpress.XtraReports.UI.DetailBand Detail2;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestWorstPair;
        private DevExpress.XtraReports.UI.XRSubreport xrJobSummary;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreportLantekFiber;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreakFiber;
        private DevExpress.XtraReports.UI.XRSubreport xrLantekTDR;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPageNumber;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxSubTestOverallResult;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestWorstOverallPair;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestOverallValue;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestOverallFreq2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestOverallMargin2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestOverallLimit2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestWorstOverallPair2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestOverallValue2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestValue2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestFreq2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestMargin2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestLimit2;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestWorstPair2;
        private DevExpress.XtraReports.UI.XRPictureBox pbxDH;
        private DevExpress.XtraReports.UI.XRPictureBox pbxRH;
        private DevExpress.XtraReports.UI.XRPanel pnlGroupControls;
        private DevExpress.XtraReports.UI.XRLabel lblDH;
        private DevExpress.XtraReports.UI.XRLabel lblRH;
        private DevExpress.XtraReports.UI.XRLabel lblTester;
        private DevExpress.XtraReports.UI.XRPictureBox pbxRHIcon;
        private DevExpress.XtraReports.UI.XRPictureBox pbxWiremap;
        private DevExpress.XtraReports.UI.XRPictureBox pbxDHIcon;
        private DevExpress.XtraReports.UI.XRPictureBox pbxLengthResult;
        private DevExpress.XtraReports.UI.XRLabel lblCalibrationDate1;
        private DevExpress.XtraReports.UI.XRLabel lblFaults;
        private DevExpress.XtraReports.UI.XRLabel lblWCMargin;
        private DevExpress.XtraReports.UI.XRLabel lblWCValue;
        private DevExpress.XtraReports.UI.XRLabel lblDH1;
        private DevExpress.XtraReports.UI.XRLabel lblRH1;
        private DevExpress.XtraReports.UI.XRLabel lblRH2;
        private DevExpress.XtraReports.UI.XRLabel lblDH2;
        private DevExpress.XtraReports.UI.XRLine lnWiremapLinkTop;
        private DevExpress.XtraReports.UI.XRLine lnWiremapLinkLeft;
        private DevExpress.XtraReports.UI.XRLine lnWiremapLinkRight;
        private DevExpress.XtraReports.UI.XRSubreport rptSubPairData;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak1;
        private DevExpress.XtraReports.UI.XRPictureBox pbxTestResult;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell cellJobName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell cellTestStandard;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell cellTestSummary;
        private DevExpress.XtraReports.UI.XRTableCell lblTestSummary;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell cellDateTested;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRLabel lblDate;
        private DevExpress.XtraReports.UI.XRTableCell cellNVP;
        private DevExpress.XtraReports.UI.XRTableCell lblNVP;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell cellTimeTested;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private DevExpress.XtraReports.UI.XRLabel lblTime;
        private DevExpress.XtraReports.UI.XRTableCell cellFreqRange;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRLabel lblFreqRange;
        private DevExpress.XtraReports.UI.XRTableCell cellTestName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell cellOperator;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell cellFirmware;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell cellContractor;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell26;
        private DevExpress.XtraReports.UI.XRTableCell cellLimit;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell28;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRTableCell lblCalibrationDate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell30;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell cellCompany;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell32;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLabel lblMainHeading;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxLogo;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel lblCreated;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel lblValue;
        private DevExpress.XtraReports.UI.XRLabel lblFrequency;
        private DevExpress.XtraReports.UI.XRLabel lblMargin2;
        private DevExpress.XtraReports.UI.XRLabel lblLimit2;
        private DevExpress.XtraReports.UI.XRLabel lblWorstPair;
        private DevExpress.XtraReports.UI.XRPictureBox pbxSubTestResult;
        private DevExpress.XtraReports.UI.XRCrossBandBox xrCrossBandBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel lblUserNotes;
        private DevExpress.XtraReports.UI.XRRichText lblSubTestTestType;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraReports.UI.XRPictureBox pbxWiremapResult;
        private DevExpress.XtraReports.UI.XRLabel lblDHChart;
        private DevExpress.XtraReports.UI.XRTableCell cellMFGDB;
        private DevExpress.XtraReports.UI.XRTableCell lblCodeName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRLabel lblWiremapLength;
        private DevExpress.XtraReports.UI.XRLabel lblReportDate;

        private System.ComponentModel.IContainer components = null;

        #region Properties

        public bool ShowJobSummary
        {
            get
            {
                return _showJobSummary;
            }
            set
            {
                _showJobSummary = value;
            }
        }

        /// <summary>
        /// The unit is also passed to the job-summary, fiber-length and pair-data tables built
        /// during printing.
        /// </summary>
        public UnitType UnitType
        {
            get
            {
                return _unitType;
            }
            set
            {
                _unitType = value;
                // Replaces the fiber subreport source with a new one built for this unit. Any
                // DataSource set on the previous source is dropped along with it.
                this.xrSubreportLantekFiber.ReportSource = new SubTestLantekFiber3(value);
            }
        }

        public Utilities.WiremapOptions WiremapType
        {
            get
            {
                return _wiremapType;
            }
            set
            {
                _wiremapType = value;
            }
        }

        public ChartType ChartType
        {
            get
            {
                return _chartType;
            }
            set
            {
                _chartType = value;
            }
        }

        public DataSet ReportDataSet
        {
            get
            {
                return _dataSet;
            }
            set
            {
                _dataSet = value;
            }
        }

        /// <summary>
        /// Write-only. The value is kept in _startPageNumber, which starts at 1 when this is never
        /// set.
        /// </summary>
        public int StartPageNumber { set { _startPageNumber = value; } }

        private ChartDataSourceHelper CH = new ChartDataSourceHelper();
        private int _startPageNumber = 1;
        /// <summary>
        /// Lets the job summary be filled at most once per print run, even though its data request
        /// may fire for every group. rptBrief2_BeforePrint resets it to false.
        /// </summary>
        private bool _summaryShown = false;
        /// <summary>
        /// Passed by ref to ReportLauncher.ResetGroupFields on every print run, so that call can
        /// read or replace it across runs.
        /// </summary>
        private GroupField[] _designGroupFields;

        public PDFType PDFType
        {
            get
            {
                return _pdfType;
            }
            set
            {
                _pdfType = value;
            }
        }

        public bool IsLanTEKI { get; set; }
        public bool AddCalibrationDate { get; set; }

        /// <summary>
        /// Spliced unchanged inside "in (...)" in DetailReport1's filter, so it must already be a
        /// quoted, comma-separated list.
        /// </summary>
        public string _validSubTests { get; set; }
        public string _validPairs { get; set; }
        /// <summary>
        /// Set to null at the start of each test group and rebuilt only when that test has both
        /// valid pairs and pair data.
        /// </summary>
        public System.Data.DataTable _pairDataTable { get; set; }
        /// <summary>
        /// Assigned only for twisted-pair tests that have relevant pairs.
        /// </summary>
        public DataTable PairsTable { get; set; }
        public string TestIDCSV { get; set; }
        public System.Data.DataTable _summaryTable { get; set; }
        public List<string> _subTestValidPairsBeforeRelevance { get; set; }
        public System.Data.DataTable _charts { get; set; }
        /// <summary>
        /// Comma-separated "Field ASC" or "Field DESC" entries; SetSortOrder turns them into group
        /// fields.
        /// </summary>
        public string SortOrder { get; set; }
        /// <summary>
        /// Passed to the fiber autotest table query for each fiber test.
        /// </summary>
        public string JobType { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// The order of steps matters here. InitializeComponent must run first because every later
        /// line uses designer controls. The subreport sources must exist before their DataSource is
        /// set during printing.
        /// </summary>
        public rptBrief2()
        {
            InitializeComponent();
            GroupHeader2.BeforePrint += new PrintEventHandler(GroupHeader2_BeforePrint);
            xrLabelPageNumber.PrintOnPage += new PrintOnPageEventHandler(xrLabelPageNumber_PrintOnPage);
            this.xrJobSummary.ReportSource = new rptJobSummary();
            // The job-summary data is built only when that subreport asks for it, so the current
            // row's ParentID can be read at that moment.
            this.xrJobSummary.ReportSource.DataSourceDemanded += new EventHandler<EventArgs>(this.ReportSource_DataSourceDemanded);
            // _unitType still has its default value here; setting UnitType later replaces this
            // source with one built for the chosen unit.
            this.xrSubreportLantekFiber.ReportSource = new SubTestLantekFiber3(_unitType);
            this.xrLantekTDR.ReportSource = new rptLantekTDR();
            
            this.BeforePrint += new PrintEventHandler(this.rptBrief2_BeforePrint);
            this.PageFooter.AfterPrint += PageFooter_AfterPrint;
            _RHDefaultImage = this.pbxRH.Image;
            Localize();
            SetHandsetImages();
            ShowLogo();
        }

        /// <summary>
        /// Runs after the footer band has printed, so the time set here shows on later footers, not
        /// the one just printed. The pattern gives the full month name, a two-digit day, a
        /// four-digit year and a 12-hour time with the AM/PM marker, in the current culture.
        /// </summary>
        private void PageFooter_AfterPrint(object sender, EventArgs e)
        {
            this.lblReportDate.Text = StringHelper.FirstCharToUpper(DateTime.Now.ToString("MMMM dd yyyy hh:mm:ss tt"));
        }

        #endregion

        /// <summary>
        /// Called once from the constructor. Each icon gets its own Bitmap built from the resource
        /// image.
        /// </summary>
        void SetHandsetImages()
        {
            this.pbxDHIcon.Image = new Bitmap(Resources.DH);
            this.pbxRHIcon.Image = new Bitmap(Resources.RH);
        }

        /// <summary>
        /// The job summary is made visible again because ReportSource_DataSourceDemanded hides it
        /// after showing it once, or when it is turned off. Without this reset, a second print run
        /// would show no summary.
        /// </summary>
        void rptBrief2_BeforePrint(object sender, PrintEventArgs e)
        {
            _summaryShown = false;
            this.xrJobSummary.Visible = true;
            SetSortOrder();
        }

        /// <summary>
        /// Group fields are first reset to the design set, so repeated print runs don't pile up
        /// fields. For example, "Name ASC, Date DESC" adds Name ascending and then Date descending.
        /// Any second token other than exactly "ASC" sorts descending: "Name asc" does, and so does
        /// "Name  ASC" with two spaces, because splitting on one space makes the second token
        /// empty.
        /// </summary>
        private void SetSortOrder()
        {
            ReportLauncher.ResetGroupFields(this.GroupHeader4, ref _designGroupFields);
            // An empty string keeps the design grouping. A null SortOrder passes this check, and
            // Split then throws.
            if (SortOrder == "") return;
            var sorts = SortOrder.Split(',');
            for (int i = 0; i < sorts.Length; i++)
            {
                var sort = sorts[i];
                // Each entry needs at least two space-separated tokens; with only "Name",
                // GetValue(1) throws.
                this.GroupHeader4.GroupFields.Add(new GroupField(sort.Trim().Split(' ').GetValue(0).ToString(), (sort.Trim().Split(' ').GetValue(1).ToString() == "ASC") ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending));
            }
            // Add appends, so this drops the field that was first before the sort fields were
            // added. For example, design [A] plus sort [B, C] becomes [B, C], and the next line
            // makes it [B, C, TestID].
            this.GroupHeader4.GroupFields.RemoveAt(0);
            // TestID comes last so that each test still forms its own group, even when tests share
            // every sort value.
            this.GroupHeader4.GroupFields.Add(new GroupField("TestID"));
        }

        /// <summary>
        /// When GetLogo returns null, the logo set in the designer stays in place.
        /// </summary>
        private void ShowLogo()
        {
            Image img = DataSourceHelper.GetLogo(ReportDataSourceHelper.Project);
            if (img != null) this.xrPictureBoxLogo.Image = img;
        }

        /// <summary>
        /// Handles the job-summary subreport's data request. The Visible=false set here lasts until
        /// rptBrief2_BeforePrint turns the subreport back on for the next run.
        /// </summary>
        private void ReportSource_DataSourceDemanded(object sender, EventArgs e)
        {
            try
            {
                if (!_showJobSummary || _summaryShown)
                {
                    this.xrJobSummary.Visible = false;
                    return;
                }
                // The summary is built for the ParentID of the row being printed, in the report's
                // unit, and limited to the tests in TestIDCSV.
                DataTable dt = DataSourceHelper.CreateJobSummaryTable(ReportDataSourceHelper.Project, Convert.ToInt32(GetCurrentColumnValue("ParentID")), _unitType, TestIDCSV);
                this.xrJobSummary.ReportSource.DataSource = dt;
                // DataMember is set to the table's own name, so the subreport binds to whatever
                // name CreateJobSummaryTable gave it.
                this.xrJobSummary.ReportSource.DataMember = ((DataTable)this.xrJobSummary.ReportSource.DataSource).TableName;
                // Set only after the table is bound. If the build throws, the flag stays false and
                // the next group's request tries again.
                _summaryShown = true;
            }
            catch (Exception exp)
            {
                Console.WriteLine("ReportSource_DataSourceDemanded exp couth");
            }
        }

        /// <summary>
        /// Fills the fiber subreport for one test row. Non-fiber rows return with nothing changed,
        /// and a failure leaves the subreport with no data, so no earlier test's results show.
        /// </summary>
        private void ReportSourceLantekFiber_DataSourceDemanded(DataRowView Row)
        {
            try
            {
                string testType = Row["TestType"].ToString();
                string tester = Row["Tester"].ToString();
                if (!DataSourceHelper.IsFiber(testType)) {
                    return;
                }
                // DetailReport1 holds the twisted-pair subtest rows, so it is hidden while the
                // fiber subreport shows this test.
                this.xrSubreportLantekFiber.Visible = true;
                this.DetailReport1.Visible = false;
                DataSourceHelper helper = new DataSourceHelper(ReportDataSourceHelper.Project);
                // A one-row parent table with a single TestID column, holding just this test's ID.
                // It is the root the fiber tables hang from.
                DataTable dt = ReportDataSourceHelper.Project.GetDataTable("Select ID as TestID from Test where ID=" + Convert.ToInt32(Row["ID"]));
                DataTable dtFiberAt = helper.GetLantekFiberAutotestTable(Convert.ToInt32(Row["ID"]), testType, JobType);
                DataTable dtFiberLen = helper.GetLantekFiberLengthTable(Convert.ToInt32(Row["ID"]), _unitType);
                DataSet set = new DataSet();
                set.Tables.Add(dt);
                set.Tables[0].TableName = "Tests";
                set.Tables.Add(dtFiberAt);
                set.Tables[1].TableName = "FiberAutoTest";
                set.Tables.Add(dtFiberLen);
                set.Tables[2].TableName = "FiberLength";
                // The relations join Tests.TestID to column 1 of the autotest table and to column
                // 0 of the length table. The helpers must keep the test ID in those positions,
                // with a matching type. If not, this throws and the catch clears the subreport
                // data.
                set.Relations.Add(new DataRelation("FiberAutoTest", dt.Columns[0], dtFiberAt.Columns[1]));
                set.Relations.Add(new DataRelation("FiberLength", dt.Columns[0], dtFiberLen.Columns[0]));
                this.xrSubreportLantekFiber.ReportSource.DataSource = set;
                ((SubTestLantekFiber3)this.xrSubreportLantekFiber.ReportSource).SetFiberTek3(DataSourceHelper.IsLanTEKIII(tester));
                // Binding to "Tests" makes the subreport walk the single test row and reach its
                // fiber rows through the two relations.
                this.xrSubreportLantekFiber.ReportSource.DataMember = ((DataSet)this.xrSubreportLantekFiber.ReportSource.DataSource).Tables[0].TableName;
            }
            catch (Exception exp)
            {
                this.xrSubreportLantekFiber.ReportSource.DataSource = null;
                Console.WriteLine("ReportSourceLantekFiber_DataSourceDemanded->" + exp.Message);
            }
        }

        /// <summary>
        /// Loads the TDR chart image for one test row. Rows that are not TDR or TDRTP leave the
        /// picture unchanged. This method reads the "TestID" column, while the fiber method reads
        /// "ID".
        /// </summary>
        private void ReportSourceLantekTDR_DataSourceDemanded(DataRowView Row)
        {
            if (Row == null) return;
            string testType = Row["TestType"].ToString();
            if (!DataSourceHelper.IsTDR(testType) && !DataSourceHelper.IsTDRTP(testType)) return;
            DataSourceHelper helper = new DataSourceHelper(ReportDataSourceHelper.Project);
            // AddTDRChart must return at least one row, and its "Chart" column must hold image
            // bytes. Any exception here is caught by GroupHeader4_BeforePrint's outer catch.
            DataTable readingTable = helper.GetTDRTable(Convert.ToInt32(Row["TestID"]));
            ((rptLantekTDR)this.xrLantekTDR.ReportSource).PictureBoxTDRChart.Image = ImageHelper.ByteArrayToImage((byte[])(helper.AddTDRChart(readingTable, testType).Rows[0]["Chart"]));
        }


        /// <summary>
        /// Drops the last two characters, a space and a result mark, then trims. For example,
        /// "-35.2 ✓" becomes "-35.2". Input shorter than two characters throws.
        /// </summary>
        private string GetPairValueWithoutResultChar(string p)
        {
            return p.Substring(0, p.Length - 2).Trim();
        }
        /// <summary>
        /// The starred marks are checked first, because "*✓" also contains "✓" and "*X" also
        /// contains "X". For example, "12.3 *X" returns "*Fail", but it would return "Fail" if the
        /// plain checks came first. Text with neither mark returns an empty string.
        /// </summary>
        private string GetResultName(string Result) {
            if(Result.Contains("*✓")) return "*Pass" ;
            else if(Result.Contains("*X")) return "*Fail";
            else if(Result.Contains("✓")) return "Pass";
            else if(Result.Contains("X")) return "Fail";
            else return "";
        }

        /// <summary>
        /// Main routine for each test group. It rebuilds all per-test state, then picks one of
        /// three layouts by test type. Any exception skips the remaining steps for this group and
        /// writes the message to the console.
        /// </summary>
        private void GroupHeader4_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                // Nothing is prepared when there is no current row, for example when the data
                // source is empty.
                if (GetCurrentRow() == null) return;
                // Runs first, before any per-test value below is read.
                PopulateCalculatedTestData();
                DataRowView row = (DataRowView)GetCurrentRow();
                if (row == null) return;
                int testID = Convert.ToInt32(row["TestID"]);
                string testType = row["TestType"].ToString();
                // Shows the smallest NVP from the underlying DataRow, with a leading space and a
                // trailing " %".
                this.lblNVP.Text = " " + MathHelper.GetSmallestNVP(row.Row).ToString() + " %";
                // Cleared so that a test without valid pairs doesn't keep the previous test's pair
                // data.
                _pairDataTable = null;
                _validSubTests = DataSourceHelper.GetValidSubTestsString(ReportDataSourceHelper.Project, testID);
                _validPairs = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, testID, false);
                string validPairsData = DataSourceHelper.GetValidPairDataString(ReportDataSourceHelper.Project, testID);
                // The pair data table needs both the valid pair list and the pair data string; if
                // either is empty, it stays null.
                if (_validPairs != "" && validPairsData != "") {
                    _pairDataTable = DataSourceHelper.GetPairDataTable(ReportDataSourceHelper.Project, testID, this._unitType, validPairsData, _validPairs);
                }
                DataTable pairsTable = null;
                // This call differs from the one above only in its last argument. Its result feeds
                // the relevance table, while the earlier result feeds the filter and the pair data
                // table.
                string relevantPairs = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, testID, true);
                // Relevance applies only to twisted-pair tests. For fiber, TDR and TDRTP tests,
                // pairsTable stays null and the relevance step below is skipped.
                if (!(DataSourceHelper.IsFiber(testType) || DataSourceHelper.IsTDR(testType) || DataSourceHelper.IsTDRTP(testType)))
                {
                    if (relevantPairs != "")
                    {
                        pairsTable = DataSourceHelper.GetPairsWithRelevanceDataTable(relevantPairs);
                        PairsTable = pairsTable;
                    }
                }

                try
                {
                    DataSourceHelper helper = new DataSourceHelper(ReportDataSourceHelper.Project);
                    // If this throws, _summaryTable keeps whatever value it held before this
                    // group.
                    _summaryTable = helper.GetDataTable(row["Tester"].ToString(), testID, 1, this.UnitType, WiremapType, this.ChartType, testType, true,true);
                }
                catch
                {
                }

                try
                {
                    // With either list empty, the filter matches only rows whose TestType and Pair
                    // are literally 'Nothing'.
                    if (_validSubTests == "" || _validPairs == "")
                        this.DetailReport1.FilterString = "TestType in ('Nothing') And Pair in ('Nothing')";
                    else
                    {
                        CreateSubTestValidPairsBeforeRelevance();
                        // For example, _validSubTests "'NEXT','Return Loss'" and _validPairs
                        // "'12-36'" give "TestType in ('NEXT','Return Loss') And Pair in
                        // ('12-36')".
                        this.DetailReport1.FilterString = "TestType in (" + _validSubTests + ") And Pair in (" + _validPairs + ")";
                    }
                }
                catch
                {
                }

                // DetailReport1's DataSource must be a DataSet with a "SubTests" table. The same
                // filter decides whether the subtest section shows at all.
                DataRow[] subTestRows = ((DataSet)this.DetailReport1.DataSource).Tables["SubTests"].Select(this.DetailReport1.FilterString);
                DataRow[] rlCapRows = ((DataSet)this.DetailReport1.DataSource).Tables["SubTests"].Select("[TestType] In ('TD NEXT', 'TD Return Loss')");
                if (subTestRows.Count() <= 0) SetSubTestsVisibility(false);
                else
                {
                    SetSubTestsVisibility(true);
                    if (pairsTable != null)
                        DataSourceHelper.ApplyPairRelevance(((DataSet)this.DetailReport1.DataSource).Tables["SubTests"].Select("TestID=" + testID).CopyToDataTable(), pairsTable, "Pair");
                }
                // Each branch hides the subreports it doesn't use, sets their height to zero so
                // they take no space, and clears their DataSource so an earlier test's data isn't
                // printed.
                if (DataSourceHelper.IsFiber(testType))
                {
                    GroupVisibility(false, true, false);
                    this.xrLantekTDR.HeightF = 0;
                    this.xrLantekTDR.Visible = false;
                    this.xrSubreportLantekFiber.Visible = true;
                    this.xrLantekTDR.ReportSource.DataSource = null;
                    ReportSourceLantekFiber_DataSourceDemanded(row);
                    // The caption and the binding change together. Fiber rows show Tests.TestType,
                    // and twisted-pair rows show Tests.ManufacturerCableName.
                    this.cellMFGDB.Text = Utilities.TS.TestType + ":";
                    // Existing bindings are cleared first so they don't pile up from one group to
                    // the next.
                    this.lblCodeName.DataBindings.Clear();
                    this.lblCodeName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {                   
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.TestType", " {0}")});
                }
                else if (DataSourceHelper.IsTDR(testType) || DataSourceHelper.IsTDRTP(testType)==true)
                {
                    GroupVisibility(false, false, true);
                    this.xrSubreportLantekFiber.HeightF = 0;
                    this.xrSubreportLantekFiber.Visible = false;
                    this.xrLantekTDR.Visible = true;
                    this.xrSubreportLantekFiber.ReportSource.DataSource = null;
                    // Loads this test's TDR chart into the TDR subreport's picture box.
                    ReportSourceLantekTDR_DataSourceDemanded(row);
                }
                else if (!(DataSourceHelper.IsTDR(testType) || DataSourceHelper.IsTDRTP(testType)))
                {
                    GroupVisibility(true, false, false);
                    this.xrSubreportLantekFiber.HeightF = 0;
                    this.xrSubreportLantekFiber.Visible = false;
                    this.xrLantekTDR.HeightF = 0;
                    this.xrLantekTDR.Visible = false;
                    this.xrSubreportLantekFiber.ReportSource.DataSource = null;
                    this.xrLantekTDR.ReportSource.DataSource = null;
                    // Fills the twisted-pair parts of the report for this row.
                    PopulateTwistedPairReport(row);
                    this.cellMFGDB.Text = Utilities.TS.sMFGDB + ":";
                    this.lblCodeName.DataBindings.Clear();
                    this.lblCodeName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {      
                   
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.ManufacturerCableName", " {0}")});
                }
                else
                {
                    GroupVisibility(false, false, false);
                }
            }
            catch (Exception exp) { Console.WriteLine("GroupHeader1_BeforePrint->" + exp.Message); }
        }

    }
}

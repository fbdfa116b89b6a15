/*
 * Lays out and fills a DevExpress test-results report. GroupHeader1 prints once per test, followed
 * by three detail reports for the wiremap picture, the per-pair table and the sub-test sections;
 * fiber and TDR tests show their own subreports instead. The public properties bring in the data
 * set, PDF type, unit, chart and sort options, and bands read them while printing, so they must be
 * set before the document is built. The report-level BeforePrint resets the job-summary flag,
 * applies the sort order and localizes the static captions. For a twisted-pair or coax test,
 * GroupHeader1 stores the valid sub-tests, valid pairs and pair relevance in fields that the
 * detail filters, GroupHeader4 and the SubTests data handler read afterwards; GroupHeader4 then
 * renders chart images into _currentCharts, which GroupHeader3 places per head type. Nearly every
 * handler swallows exceptions, so a failing lookup leaves the affected controls as they were last
 * set.
 */
namespace LANTATOR
{
    using LANTATOR;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using ZedGraph;


    /// <summary>
    /// Subclass of XtraReport whose bands are created in InitializeComponent and whose print-time
    /// behaviour comes from the BeforePrint, PrintOnPage and DataSourceDemanded handlers wired in
    /// the constructor.
    /// </summary>
    public class rptTestsMain : XtraReport
    {
        #region Variables and Properties
        /// <summary>
        /// Chart helper that GroupHeader4 creates anew before each chart build, and again before
        /// the image step for ACR-N and PS ACR-N, so no instance carries over between sub-test
        /// types.
        /// </summary>
        private ChartDataSourceHelper CH;
        private bool _addCalibrationDate;
        private bool _testHasCharts;
        /// <summary>
        /// Chart images for the sub-test type now printing. Index 0 is used for rows whose HeadType
        /// is "DH" and index 1 for any other head type. GroupHeader4 resets it to null and refills
        /// it, and GroupHeader3 reads it; a null array or a null element clears the picture.
        /// </summary>
        private byte[][] _currentCharts = null;
        /// <summary>
        /// Data set passed in through ReportDataSet. Handlers look up the "PassFail" table by name,
        /// reading the result from column index 2, and take the sub-test rows by position from
        /// Tables[2]. If either is missing, the lookups throw and the handlers' catch blocks
        /// swallow the error.
        /// </summary>
        private DataSet _dataset = new DataSet();
        private PDFType _pdfType;
        /// <summary>
        /// Page number of the first page; xrLabelPageNumber_PrintOnPage adds the zero-based page
        /// index to it.
        /// </summary>
        private int _startPageNumber = 1;
        private UnitType _unitType;
        /// <summary>
        /// Passed to GetLantekWireMapImage when Detail1 fetches a wiremap image outside PDFOnly
        /// mode.
        /// </summary>
        private Utilities.WiremapOptions _wiremapType;
        /// <summary>
        /// Chart style passed to every chart build in GroupHeader4.
        /// </summary>
        private ChartType _chartType;
        private bool _showJobSummary = false;
        /// <summary>
        /// Set once the job summary subreport has received its data in a print run, so later
        /// demands hide the summary instead; the report-level BeforePrint clears it again.
        /// </summary>
        private bool _summaryShown = false;
        /// <summary>
        /// Holds the designer's group fields between runs; ResetGroupFields receives it by
        /// reference before SetSortOrder adds the user's fields.
        /// </summary>
        private GroupField[] _designGroupFields;
        /// <summary>
        /// Pair relevance table built in GroupHeader1. UpdatePairDataLabels reads its RelPair
        /// column for RelID 0 to 3, and the SubTests data handler passes it to ApplyPairRelevance.
        /// </summary>
        private DataTable _pairsTable;
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLabel lblCompany;
        private DevExpress.XtraReports.UI.XRLabel lblContractor;
        private DevExpress.XtraReports.UI.XRLabel lblOperator;
        private DevExpress.XtraReports.UI.XRLabel lblFrequencyRange;
        private DevExpress.XtraReports.UI.XRLabel lblStandard;
        private DevExpress.XtraReports.UI.XRLabel lblFirmware;
        private DevExpress.XtraReports.UI.XRLabel lblTestLimit;
        private DevExpress.XtraReports.UI.XRLabel lblTestName;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport1;
        private DevExpress.XtraReports.UI.DetailBand Detail2;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.XRLabel lbl36;
        private DevExpress.XtraReports.UI.XRLabel xrLabel29;
        private DevExpress.XtraReports.UI.XRLabel lbl12;
        private DevExpress.XtraReports.UI.XRLabel lbl54;
        private DevExpress.XtraReports.UI.XRLabel lbl78;
        private DevExpress.XtraReports.UI.XRLabel lblTest;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport2;
        private DevExpress.XtraReports.UI.DetailBand Detail3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel31;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel32;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.XRLabel lblWiremap;
        private DevExpress.XtraReports.UI.XRLabel lblResult;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxTestResult;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureSubTestResult;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLabel xrSubTestResult;
        private DevExpress.XtraReports.UI.XRPageBreak xrGroupPageBreak;
        public DevExpress.XtraReports.UI.XRSubreport xrSubreport1;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.XRLabel lblVersion;
        private DevExpress.XtraReports.UI.XRLabel lblJobName;
        private DevExpress.XtraReports.UI.XRLabel xrLabel21;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel lblNVP;
        private DevExpress.XtraReports.UI.XRLabel xrLabel23;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFrequencyRange;
        private DevExpress.XtraReports.UI.XRLabel lblUserNotes;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel33;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDateTime;
        private DevExpress.XtraReports.UI.XRLabel lblTestDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPageNumber;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel35;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox2;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxWiremapResult;
        private DevExpress.XtraReports.UI.XRLabel xrWiremapTestResult;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestType;
        private DevExpress.XtraReports.UI.XRSubreport xrJobSummary;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreportLantekFiber;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox4;
        private DevExpress.XtraReports.UI.XRSubreport xrLantekTDR;
        private DevExpress.XtraReports.UI.XRLabel lblCalibrationDate;
        private DevExpress.XtraReports.UI.XRLabel txtCalibrationDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel lblMFGDB;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        private DevExpress.XtraReports.UI.XRLabel lblTester;
        private DevExpress.XtraReports.UI.XRLabel lblseveneight;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel lblPairDataTestType;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel lblTestResult;
        private DevExpress.XtraReports.UI.XRLabel lblMainHeading;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxLogo;

        /// <summary>
        /// Gets or sets a value indicating whether [add calibration date].
        /// </summary>
        /// <value><c>true</c> if [add calibration date]; otherwise, <c>false</c>.</value>
        public bool AddCalibrationDate
        {
            get
            {
                return this._addCalibrationDate;
            }
            set
            {
                this._addCalibrationDate = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show job summary].
        /// </summary>
        /// <value><c>true</c> if [show job summary]; otherwise, <c>false</c>.</value>
        public bool ShowJobSummary
        {
            get
            {
                return this._showJobSummary;
            }
            set
            {
                _showJobSummary = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        public UnitType UnitType
        {
            get
            {
                return this._unitType;
            }
            set
            {
                this._unitType = value;
                // Replacing the source rebuilds the fiber subreport with the new unit, and any
                // data bound to the old instance is dropped;
                // ReportSourceLantekFiber_DataSourceDemanded binds the new one when a fiber test
                // prints.
                this.xrSubreportLantekFiber.ReportSource = new SubTestLantekFiber(value);
            }
        }

        /// <summary>
        /// Gets or sets the pairs table.
        /// </summary>
        /// <value>The pairs table.</value>
        public DataTable PairsTable
        {
            get
            {
                return _pairsTable;
            }
            set
            {
                _pairsTable = value;
            }
        }



        /// <summary>
        /// Gets or sets the type of the wiremap.
        /// </summary>
        /// <value>The type of the wiremap.</value>
        public Utilities.WiremapOptions WiremapType
        {
            get
            {
                return this._wiremapType;
            }
            set
            {
                this._wiremapType = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the chart.
        /// </summary>
        /// <value>The type of the chart.</value>
        public ChartType ChartType
        {
            get
            {
                return this._chartType;
            }
            set
            {
                this._chartType = value;
            }
        }

        /// <summary>
        /// Gets the page label.
        /// </summary>
        /// <value>The page label.</value>
        public XRLabel PageLabel
        {
            get
            {
                // Exposes the footer page-number label; its text is overwritten on every page by
                // xrLabelPageNumber_PrintOnPage.
                return this.xrLabelPageNumber;
            }
        }


        /// <summary>
        /// Gets or sets the Test IDS of the tests selected for report generation
        /// </summary>
        /// <value>The test IDS.</value>
        /// 
        public string TestIDCSV
        {
            // Passed unchanged as the last argument of CreateJobSummaryTable when the job summary
            // is built.
            get
            {
                return _testIDCSV;
            }
            set
            {
                _testIDCSV = value;
            }
        }

        /// <summary>
        /// GroupHeader1 overwrites this for every twisted-pair or coax test with the result of
        /// DSH.TestHasCharts. GroupHeader4 builds chart images only when it is true and the PDF
        /// type is not PDFOnly.
        /// </summary>
        public bool TestHasCharts
        {
            get
            {
                return _testHasCharts;
            }
            set
            {
                _testHasCharts = value;
            }
        }

        /// <summary>
        /// Affects only the ACR-N chart path in GroupHeader4. When true, the helper charts fed into
        /// the NEXT image come from Insertion Loss queries instead of the ACR-N data.
        /// </summary>
        public bool IsLanTEKI
        {
            get
            {
                return _isLanTEKI;
            }
            set
            {
                _isLanTEKI = value;
            }
        }
        #endregion
        private  bool _isLanTEKI = false;

        private string _testIDCSV;
        private string _validSubTests;
        private string _validPairs;
        /// <summary>
        /// Comma-separated list of "Field DIRECTION" entries read by SetSortOrder, for example
        /// "TestName ASC, DateTime DESC"; an empty string leaves the grouping as ResetGroupFields
        /// restored it.
        /// </summary>
        public string SortOrder
        {
            get
            {
                return _sortOrder;
            }
            set
            {
                _sortOrder = value;
            }
        }

        private string _sortOrder;


        /// <summary>
        /// Wires the print-time handlers after InitializeComponent has created the bands and
        /// controls they refer to, then swaps in fresh fiber, TDR and job-summary subreport
        /// sources. The SubTests data event is attached to the instance created in
        /// InitializeComponent, so assigning a new xrSubreport1.ReportSource later would leave that
        /// instance without the handler.
        /// </summary>
        public rptTestsMain()
        {
            this.InitializeComponent();
            this.BeforePrint += new PrintEventHandler(this.rptTestsMain_BeforePrint);
            this.GroupHeader1.BeforePrint += new PrintEventHandler(this.GroupHeader1_BeforePrint);
            this.GroupFooter1.BeforePrint += new PrintEventHandler(this.GroupFooter1_BeforePrint);
            Detail1.BeforePrint += new PrintEventHandler(this.Detail1_BeforePrint);
            // Detail2 belongs to DetailReport1, the pair-data table; the handler reads
            // DetailReport1's current row.
            Detail2.BeforePrint += new PrintEventHandler(this.DetailReport1_BeforePrint);
            this.GroupHeader3.BeforePrint += new PrintEventHandler(this.GroupHeader3_BeforePrint);
            this.GroupHeader4.BeforePrint += new PrintEventHandler(this.GroupHeader4_BeforePrint);
            // xrSubreport1 sits in GroupHeader3, so this handler runs once per head-type section.
            this.xrSubreport1.BeforePrint += new PrintEventHandler(this.SubTests_BeforePrint);
            this.xrLabelPageNumber.PrintOnPage += new PrintOnPageEventHandler(this.xrLabelPageNumber_PrintOnPage);
            this.xrSubreport1.ReportSource.DataSourceDemanded += new EventHandler<EventArgs>(this.ReportSource_DataSourceDemanded);
            // The unit type is read here, in the constructor, and the UnitType setter builds the
            // subreport again with the chosen unit.
            this.xrSubreportLantekFiber.ReportSource = new SubTestLantekFiber(this._unitType);
            this.xrLantekTDR.ReportSource = new rptLantekTDR();
            this.xrJobSummary.ReportSource = new rptJobSummary();
            // The summary's data event is hooked on the rptJobSummary instance created on the line
            // above; a source assigned later would not have it.
            this.xrJobSummary.ReportSource.DataSourceDemanded += new EventHandler<EventArgs>(this.ReportSourceSummary_DataSourceDemanded);
            // The logo comes from whatever ReportDataSourceHelper.Project is when the report is
            // constructed, not when it prints.
            ShowLogo();
        }

        /// <summary>
        /// Runs at the start of each document build. It resets the once-per-run summary state,
        /// rebuilds grouping from SortOrder and re-applies the translated captions. It has no try
        /// block, so an exception from SetSortOrder or Localize reaches the code that started the
        /// build.
        /// </summary>
        private void rptTestsMain_BeforePrint(object sender, PrintEventArgs e)
        {
            _summaryShown = false;
            // Showing the summary again undoes the hiding done by
            // ReportSourceSummary_DataSourceDemanded in an earlier run.
            this.xrJobSummary.Visible = true;
            SetSortOrder();
            Localize();
        }
      
        /// <summary>
        /// Replaces the designer's logo image only when GetLogo returns an image; a null result
        /// keeps the image loaded from resources.
        /// </summary>
        private void ShowLogo()
        {
            Image img = DataSourceHelper.GetLogo(ReportDataSourceHelper.Project);
            if (img != null)
                xrPictureBoxLogo.Image = img;
        }

        /// <summary>
        /// Sets the report data set.
        /// </summary>
        public DataSet ReportDataSet
        {
            // Write-only. Detail1 and GroupHeader4 look up the "PassFail" table in this data set,
            // and the SubTests data handler reads its table at index 2.
            set
            {
                this._dataset = value;
            }
        }

        /// <summary>
        /// Sets the start page number.
        /// </summary>
        public int StartPageNumber
        {
            // Write-only offset for page numbering; with 5, the first page is labeled 5 and the
            // second 6.
            set
            {
                this._startPageNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the PDF.
        /// </summary>
        public PDFType PDFType
        {
            // With PDFOnly, the wiremap and chart pictures are read as stored byte arrays from the
            // bound rows. Any other value makes Detail1 fetch the wiremap image and GroupHeader4
            // render charts at print time.
            get
            {
                return this._pdfType;
            }
            set
            {
                this._pdfType = value;
            }
        }

        /// <summary>
        /// Called from GroupHeader1 for fiber tests, not by a subreport event. It builds a
        /// three-table data set keyed on the test ID, binds it to the fiber subreport and hides the
        /// three detail reports. A non-fiber test type returns before anything changes, and any
        /// exception is swallowed, leaving the subreport with its previous data.
        /// </summary>
        private void ReportSourceLantekFiber_DataSourceDemanded(DataRowView Row)
        {
            try
            {
                string sTestType = Row["TestType"].ToString();
                if (!DataSourceHelper.IsFiber(sTestType))
                    return;

                xrSubreportLantekFiber.Visible = true;
                DetailReport.Visible = false;
                DetailReport1.Visible = false;
                DetailReport2.Visible = false;
                DataSourceHelper DSH = new DataSourceHelper(ReportDataSourceHelper.Project);

                DataTable dsTests, dtAutotest, dtLengths;
                // The parent table holds just this test's ID under the column name TestID;
                // Convert.ToInt32 makes the SQL text a plain number.
                dsTests = ReportDataSourceHelper.Project.GetDataTable("Select ID as TestID from Test where ID=" + Convert.ToInt32(Row["ID"]));
                dtAutotest = DSH.GetLantekFiberAutotestTable(Convert.ToInt32(Row["ID"]), sTestType, "LanTEK JOB TYPE PARAMETER");
                dtLengths = DSH.GetLantekFiberLengthTable(Convert.ToInt32(Row["ID"]), _unitType);

                DataSet dsForSubTest = new DataSet();

                dsForSubTest.Tables.Add(dsTests);
                dsForSubTest.Tables[0].TableName = "Tests";
                dsForSubTest.Tables.Add(dtAutotest);
                dsForSubTest.Tables[1].TableName = "FiberAutoTest";
                dsForSubTest.Tables.Add(dtLengths);
                dsForSubTest.Tables[2].TableName = "FiberLength";

                // Each relation ties the parent's first column to the child's first column. Both
                // helper tables therefore need the test ID as their first column with a matching
                // type; otherwise Add throws and the catch abandons the binding.
                dsForSubTest.Relations.Add(new DataRelation("FiberAutoTest", dsTests.Columns[0], dtAutotest.Columns[0]));
                dsForSubTest.Relations.Add(new DataRelation("FiberLength", dsTests.Columns[0], dtLengths.Columns[0]));

                this.xrSubreportLantekFiber.ReportSource.DataSource = dsForSubTest;
                // DataMember is the parent table's name, Tests, so the subreport iterates the
                // single test row and reaches its children through the two relations.
                this.xrSubreportLantekFiber.ReportSource.DataMember = ((DataSet)this.xrSubreportLantekFiber.ReportSource.DataSource).Tables[0].TableName;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called from GroupHeader1 for TDR and TDR-TP tests. Rather than setting a data source, it
        /// renders the TDR chart for the row's TestID and puts the image straight into the TDR
        /// subreport's picture box. It has no try block, so an exception propagates to
        /// GroupHeader1's catch.
        /// </summary>
        private void ReportSourceLantekTDR_DataSourceDemanded(DataRowView Row)
        {
            if (Row == null) 
                return;
            string sTestType = Row["TestType"].ToString();
            if (!(DataSourceHelper.IsTDR(sTestType) || DataSourceHelper.IsTDRTP(sTestType)))
                return;
            DataSourceHelper DSH = new DataSourceHelper(ReportDataSourceHelper.Project);
            // AddTDRChart's result must have at least one row, and that row's Chart column must
            // hold a byte array; only the first row is used.
            DataTable dataTDR = DSH.GetTDRTable(Convert.ToInt32(Row["TestID"]));
            ((rptLantekTDR)this.xrLantekTDR.ReportSource).PictureBoxTDRChart.Image = ImageHelper.ByteArrayToImage(((byte[])(DSH.AddTDRChart(dataTDR, sTestType).Rows[0]["Chart"]))); 
        }

        /// <summary>
        /// Raised when the job summary subreport needs data. Because xrJobSummary sits in the page
        /// header, it can be demanded again on later pages. The first demand in a run binds the
        /// summary table; later demands hide the subreport, and so does every demand when
        /// ShowJobSummary is false.
        /// </summary>
        private void ReportSourceSummary_DataSourceDemanded(object sender, EventArgs e)
        {
            try
            {
                if (_showJobSummary == false || _summaryShown == true)
                {
                    this.xrJobSummary.Visible = false;
                    return;
                }
                // ParentID of the main report's current row chooses which summary is built; the
                // unit type and TestIDCSV are passed through.
                DataTable dtJobSummary = DataSourceHelper.CreateJobSummaryTable(ReportDataSourceHelper.Project, Convert.ToInt32(GetCurrentColumnValue("ParentID")), this._unitType, this.TestIDCSV);

                this.xrJobSummary.ReportSource.DataSource = dtJobSummary;
                this.xrJobSummary.ReportSource.DataMember = ((DataTable)this.xrJobSummary.ReportSource.DataSource).TableName;
                _summaryShown = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cancels the zero-height footer of the sub-test section when the current sub-test row is
        /// Return Loss; other types print it normally.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                DataRowView rowToBePrinted = (DataRowView)this.DetailReport2.GetCurrentRow();
                if (rowToBePrinted == null)
                    return;
                if (rowToBePrinted["TestType"].ToString() == "Return Loss")
                    e.Cancel = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the wiremap band. With PDFOnly, the image comes from the Wiremap column of
        /// DetailReport's current row, or is cleared when there is no row. Otherwise the image is
        /// fetched for the main report's current row using _wiremapType, and the whole band is
        /// hidden when no image comes back or the test type is coax.
        /// </summary>
        private void Detail1_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                this.lblWiremap.Text = Utilities.TS.Wiremap;
                if (this._pdfType == PDFType.PDFOnly)
                {
                    DataRowView rowToBePrinted3 = (DataRowView)this.DetailReport.GetCurrentRow();
                    if (rowToBePrinted3 == null)
                        xrPictureBox1.Image = null;
                    else
                        xrPictureBox1.Image = ImageHelper.ByteArrayToImage(((byte[])(rowToBePrinted3["Wiremap"])));
                }
                else
                {
                    DataRowView rowToBePrinted3 = (DataRowView)GetCurrentRow();
                    Image wiremapImage = ImageHelper.ByteArrayToImage(DataSourceHelper.GetLantekWireMapImage(ReportDataSourceHelper.Project, rowToBePrinted3.Row, this._wiremapType));
                    if (wiremapImage == null || DataSourceHelper.IsCoax(GetCurrentColumnValue("TestType").ToString()))
                    {
                        this.Detail1.Visible = false;
                        xrPictureBox1.Image = null;
                    }
                    else
                    {
                        this.Detail1.Visible = true;
                        xrPictureBox1.Image = wiremapImage;
                        //Wiremap Test Result
                        DataRow[] dr = _dataset.Tables["PassFail"].Select("TestID=" + GetCurrentColumnValue("TestID") + " And TestType='Wiremap'");
                        // With no matching PassFail row, the wiremap result label and icon keep
                        // whatever an earlier test set.
                        if (dr.Length == 0)
                            return;
                        // Column index 2 of the PassFail table holds the result string. It is
                        // translated for the label and mapped to an icon index.
                        string sResult = dr[0][2].ToString();
                        this.xrWiremapTestResult.Text = DataSourceHelper.GetTranslatedResult(sResult);
                        this.xrPictureBoxWiremapResult.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(sResult, false)];
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Runs for each pair-data row. A Headroom row is cancelled when the value in column 3
        /// starts with ".0", so ".0 dB" is dropped; for "2.5 dB", column 3 is copied into column 4
        /// of the underlying row and the row prints. Columns are addressed by position, so the
        /// PairData column order must stay fixed.
        /// </summary>
        private void DetailReport1_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                DataRowView rowToBePrinted = (DataRowView)this.DetailReport1.GetCurrentRow();
                if (rowToBePrinted[2].ToString() == "Headroom" && rowToBePrinted[3].ToString().Split(" ".ToCharArray()).GetValue(0).ToString() == ".0")
                    e.Cancel = true;
                else if (rowToBePrinted[2].ToString() == "Headroom" && rowToBePrinted[3].ToString().Split(" ".ToCharArray()).GetValue(0).ToString() != ".0")
                    rowToBePrinted[4] = rowToBePrinted[3].ToString();

                // The first cell shows the translated name of the row's test type, taken from
                // column 2.
                lblPairDataTestType.Text = DataSourceHelper.GetTranslatedPairDataTestTypeName(rowToBePrinted[2].ToString());
                // A DataRowView indexer returns DBNull rather than null for an empty cell, so this
                // check does not stop a DBNull cell; its text still goes to GetPassFailImageIndex.
                if (rowToBePrinted["ResultValue"] == null)
                    return;
                this.xrPictureBox2.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(rowToBePrinted["ResultValue"].ToString(), false)];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints once per test and sets up what that test's nested sections rely on. For
        /// twisted-pair or coax tests, it recomputes the valid sub-tests and pairs, the pair
        /// relevance table and chart availability. It also narrows the pair-data and sub-test
        /// detail reports by filter and relabels the pair columns. It then fills the result,
        /// frequency, date and optional calibration-date fields and chooses whether the detail
        /// reports or a fiber or TDR subreport is shown.
        /// </summary>
        private void GroupHeader1_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                DataRowView rowToBePrinted = (DataRowView)(object)this.GetCurrentRow();
                if (rowToBePrinted == null)
                    return;
                String sTestType = rowToBePrinted["TestType"].ToString();

                if (DataSourceHelper.IsTwistedCoax(sTestType))
                {
                    // The cast is a direct unbox, so TestID must be stored as an Int32 in the data
                    // set.
                    int testID = (int)rowToBePrinted["TestID"];
                    _validSubTests = DataSourceHelper.GetValidSubTestsString(ReportDataSourceHelper.Project, testID);
                    _validPairs = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, testID, false);

                    string validpairData = DataSourceHelper.GetValidPairDataString(ReportDataSourceHelper.Project, testID);
                    string pairsWithRelevance = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, testID, true);
                    DataTable dt = DataSourceHelper.GetPairsWithRelevanceDataTable(pairsWithRelevance);
                    // Only this branch assigns PairsTable, TestHasCharts, _validSubTests and
                    // _validPairs; for other test types they keep the values from the last
                    // twisted-pair or coax test.
                    PairsTable = dt;
                    string[] pairs = DataSourceHelper.CreatePairArrayFromPairString(_validPairs);
                    // _validPairs first holds the raw list from the database and is then replaced
                    // by the standard pair names mapped through the relevance table. GroupHeader4
                    // and the SubTests data handler use this final form.
                    _validPairs = DataSourceHelper.GetStandardPairsString(pairs, dt);

                    // validpairData and _validSubTests are spliced unchanged into IN lists, so
                    // they must already be comma-separated quoted values in filter syntax.
                    this.DetailReport1.FilterString = @"TestType in (" + validpairData + ") ";
                    this.DetailReport2.FilterString = @"TestType in (" + _validSubTests + ")";
                    UpdatePairDataLabels(DataSourceHelper.IsCoax(sTestType));
                    DataSourceHelper DSH = new DataSourceHelper(ReportDataSourceHelper.Project);
                    TestHasCharts = DSH.TestHasCharts(testID);
                }
                string sResult = rowToBePrinted["Result"].ToString();
                this.xrPictureBoxTestResult.Image = DataSourceHelper.GetPassFailImageBig(sResult);
                // StartFreq and StopFreq are divided by ten with integer division. For example, 10
                // and 2500 give "1 - 250" followed by the MHz suffix, and 15 would show as 1.
                this.xrLabelFrequencyRange.Text = (Convert.ToInt32(rowToBePrinted["StartFreq"]) / 10).ToString().Trim() + " - " + (Convert.ToInt32(rowToBePrinted["StopFreq"]) / 10).ToString().Trim() + Utilities.TS.sMHz;
                // The test time is stored as an unsigned number that formatdateTimeStruct turns
                // into display text.
                this.xrLabelDateTime.Text = Utilities.formatdateTimeStruct(Convert.ToUInt32(rowToBePrinted["DateTime"])).ToString().Trim();
                this.lblResult.Text = DataSourceHelper.GetTranslatedResult(sResult);
                // Both calibration controls are hidden first so a date from an earlier test does
                // not carry over. They are shown again when AddCalibrationDate is set and
                // CalDateTime_NE is neither DBNull nor "0".
                lblCalibrationDate.Visible = false;
                this.txtCalibrationDate.Visible = false;
                if (AddCalibrationDate == true && !Convert.IsDBNull(rowToBePrinted["CalDateTime_NE"]))
                    if (rowToBePrinted["CalDateTime_NE"].ToString() != "0")
                    {
                        lblCalibrationDate.Visible = true;
                        this.txtCalibrationDate.Visible = true;
                        this.txtCalibrationDate.Text = Utilities.formatdateTimeStruct(Convert.ToUInt32(rowToBePrinted["CalDateTime_NE"])).ToString().Trim();
                    }
                // For any type that is neither fiber nor TDR, both subreports are collapsed to
                // zero height and unbound, and the three detail reports are shown; returning here
                // skips the subreport branches below.
                if (!DataSourceHelper.IsFiber(sTestType) && !DataSourceHelper.IsTDR(sTestType) && !DataSourceHelper.IsTDRTP(sTestType))
                {
                    xrSubreportLantekFiber.HeightF = 0;
                    xrSubreportLantekFiber.Visible = false;
                    xrLantekTDR.HeightF = 0;
                    xrLantekTDR.Visible = false;
                    DetailReport.Visible = true;
                    DetailReport1.Visible = true;
                    DetailReport2.Visible = true;
                    xrSubreportLantekFiber.ReportSource.DataSource = null;
                    xrLantekTDR.ReportSource.DataSource = null;
                    return;
                }
                // Fiber and TDR tests replace the three detail reports with one subreport. The
                // other subreport is collapsed and unbound before the matching data method fills
                // the visible one.
                DetailReport.Visible = false;
                DetailReport1.Visible = false;
                DetailReport2.Visible = false;
                if (DataSourceHelper.IsTDR(sTestType) || DataSourceHelper.IsTDRTP(sTestType) )
                {
                    xrSubreportLantekFiber.HeightF = 0;
                    xrSubreportLantekFiber.Visible = false;
                    xrLantekTDR.Visible = true;
                    xrSubreportLantekFiber.ReportSource.DataSource = null;
                    ReportSourceLantekTDR_DataSourceDemanded(rowToBePrinted);
                }
                else if (DataSourceHelper.IsFiber(sTestType))
                {
                    xrLantekTDR.HeightF = 0;
                    xrLantekTDR.Visible = false;
                    xrSubreportLantekFiber.Visible = true;
                    xrLantekTDR.ReportSource.DataSource = null;
                    ReportSourceLantekFiber_DataSourceDemanded(rowToBePrinted);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds GroupHeader1's group fields for each run. After ResetGroupFields restores the
        /// designer's fields, each SortOrder entry becomes a group field; for example, " TestName
        /// DESC" trimmed gives TestName descending, and any direction other than "ASC" sorts
        /// descending. Each entry needs a field name and a direction separated by one space. The
        /// field at index 0 is then removed and TestID appended, so TestID becomes the last group
        /// field.
        /// </summary>
        private void SetSortOrder()
        {
            ReportLauncher.ResetGroupFields(this.GroupHeader1, ref _designGroupFields);
            if (SortOrder == "")
                return;
            string[] len = SortOrder.Split(',');
            foreach (string s in len)
            {
                XRColumnSortOrder sortorder = s.Trim().Split(' ').GetValue(1).ToString() == "ASC" ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending;
                this.GroupHeader1.GroupFields.Add(new GroupField(s.Trim().Split(' ').GetValue(0).ToString(), sortorder));
            }
            this.GroupHeader1.GroupFields.RemoveAt(0);
            this.GroupHeader1.GroupFields.Add(new GroupField("TestID"));
        }

        /// <summary>
        /// Sets the four pair-column headers from the relevance table, with RelID 0 to 3 mapped to
        /// columns 7,8, 3,6, 5,4 and 1,2. A non-empty RelPair becomes the header text, or "Cx" for
        /// coax; an empty one blanks that column in the current test's pair data. Select(...)[0]
        /// needs a row for every RelID, or the indexer throws into GroupHeader1's catch.
        /// </summary>
        private void UpdatePairDataLabels(bool IsCoax)
        {
            string pair;

            // 7,8
            pair = PairsTable.Select("RelID=0")[0]["RelPair"].ToString(); ;
            if (pair != "")
            {
                this.lbl78.Text = IsCoax ? "Cx" : pair; 
                pair = "";
            }
            else
                ClearPairColumn("7,8");

            // 3,6
            pair = PairsTable.Select("RelID=1")[0]["RelPair"].ToString(); ;
            if (pair != "")
            {
                this.lbl36.Text =IsCoax ? "Cx" : pair;
                pair = "";
            }
            else
                ClearPairColumn("3,6");

            // 4,5
            pair = PairsTable.Select("RelID=2")[0]["RelPair"].ToString(); ;
            if (pair != "")
            {
                this.lbl54.Text = IsCoax ? "Cx" : pair;
                pair = "";
            }
            else
                ClearPairColumn("5,4");

            // 1,2
            pair = PairsTable.Select("RelID=3")[0]["RelPair"].ToString(); ;
            if (pair != "")
            {
                this.lbl12.Text = IsCoax ? "Cx" : pair;
                pair = "";
            }
            else
                ClearPairColumn("1,2");
        }


        private void ClearPairColumn(string ColumnName)
        {
            // Clears the column only in the current test's PairData rows of the shared data set.
            DataRowView testRow = (DataRowView)this.GetCurrentRow();
            // DetailReport1's data source must be a DataSet whose PairData table is linked to its
            // parent through a relation named PairData.
            foreach (DataRow row in ((DataSet)this.DetailReport1.DataSource).Tables["PairData"].Rows)
            {
                // The parent row is compared by reference with the DataRow behind the current
                // test's view.
                if (row.GetParentRow("PairData") == testRow.Row)
                    row[ColumnName] = "";
            }
        }
        

        /// <summary>
        /// Prints once per head type within a sub-test type. With PDFOnly, the picture comes from
        /// the row's Chart bytes and is left unchanged when that cell is DBNull. Otherwise it takes
        /// index 0 of _currentCharts for head type "DH" and index 1 for every other head type,
        /// clearing the picture when the chosen image is missing.
        /// </summary>
        private void GroupHeader3_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                DataRowView rowToBePrinted = (DataRowView)this.DetailReport2.GetCurrentRow();
                if (rowToBePrinted == null)
                    return;
                if (this._pdfType == PDFType.PDFOnly)
                {
                    if (!Convert.IsDBNull(rowToBePrinted["Chart"]))
                        xrPictureBox3.Image = ImageHelper.ByteArrayToImage(((byte[])(rowToBePrinted["Chart"])));
                }
                else
                {
                    // _currentCharts is filled by GroupHeader4. That band groups on TestTypeID at
                    // level 1, so it is the outer group and prints before this HeadType header. If
                    // charts were not built for this sub-test type, the picture is cleared.
                    if (_currentCharts == null)
                    {
                        xrPictureBox3.Image = null;
                        return;
                    }
                    if (rowToBePrinted["HeadType"].ToString() == "DH")
                    {
                        if (_currentCharts[0] == null)
                        {
                            xrPictureBox3.Image = null;
                            return;
                        }
                        xrPictureBox3.Image = ImageHelper.ByteArrayToImage(_currentCharts[0]);
                    }
                    else
                    {
                        if (_currentCharts[1] == null)
                        {
                            xrPictureBox3.Image = null;
                            return;
                        }
                        xrPictureBox3.Image = ImageHelper.ByteArrayToImage(_currentCharts[1]);
                    }
                }
            }
            catch
            {
            }
        }
 
        /// <summary>
        /// Prints once per sub-test type, grouped by TestTypeID. It sets the translated heading,
        /// decides whether a page break precedes the section, builds the chart images GroupHeader3
        /// places, and shows the sub-test's pass/fail result.
        /// </summary>
        private void GroupHeader4_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                DataRowView rowToBePrinted = (DataRowView)this.DetailReport2.GetCurrentRow();
                if (rowToBePrinted == null)
                    return;

                // Clearing the charts first means a skipped or failed chart build leaves
                // GroupHeader3 with no image instead of the previous type's chart.
                _currentCharts = null;
                // Pair IDs come from this type's sub-test rows in the data set that fall in
                // _validPairs. If no row has this type, CopyToDataTable throws and the catch ends
                // the handler before the heading and result are set.
                int[] validPairsIDs = DataSourceHelper.GetValidPairsIDs(((DataSet)this.DetailReport2.DataSource).Tables[2].Select("TestType = '" + rowToBePrinted["TestType"] + "'").CopyToDataTable(), _validPairs, "Pair");

                string subTestType = rowToBePrinted["TestType"].ToString();
                lblSubTestType.Text = DataSourceHelper.GetTranslatedTestTypeName(subTestType);
                // Contains is a substring test, so a list naming only "PS NEXT" also matches. With
                // NEXT present, the Return Loss, ACR-F and PS ACR-N sections get the page break;
                // without it, only ACR-N does.
                if (_validSubTests.Contains("NEXT"))
                {
                    if (subTestType == "Return Loss" || subTestType == "ACR-F" || subTestType == "PS ACR-N")
                        xrGroupPageBreak.Visible = true;
                    else
                        xrGroupPageBreak.Visible = false;
                }
                else
                {
                    if (subTestType == "ACR-N")
                        xrGroupPageBreak.Visible = true;
                    else
                        xrGroupPageBreak.Visible = false;
                }
                if (_pdfType == PDFType.PDFOnly)
                {
                }
                else
                {
                    // ACR-N and PS ACR-N first build a pair of helper ZedGraph charts and pass
                    // them into GetChartImage for NEXT or PS NEXT. Any other type renders its own
                    // data with no helpers. Start and stop frequencies are converted to indexes by
                    // freqToIndex.
                    if (TestHasCharts)
                    {
                        DataRowView testRow = (DataRowView)this.GetCurrentRow();
                        this.CH = new ChartDataSourceHelper();
                        if (subTestType == "ACR-N")
                        {
                            ZedGraphControl[] charts1 = new ZedGraphControl[2];

                            // For LanTEK I, both helper slots come from Insertion Loss. Two calls
                            // with the same arguments are made, and the first chart of each fills
                            // slots 0 and 1.
                            if (_isLanTEKI)
                            {
                                charts1 = CH.GetCharts(ReportDataSourceHelper.Project, (int)testRow["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(testRow["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(testRow["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), this._chartType, validPairsIDs, true, true, false);
                                ZedGraphControl[] charts2 = new ZedGraphControl[2];
                                charts2 = CH.GetCharts(ReportDataSourceHelper.Project, (int)testRow["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(testRow["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(testRow["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), this.ChartType, validPairsIDs, true, true, false);
                                charts1[1] = charts2[0];
                            }
                            else
                                charts1 = CH.GetCharts(ReportDataSourceHelper.Project, (int)testRow["TestID"], ChartViewer.GetSubTestDBID("ACR-N"), Utilities.freqToIndex(Convert.ToInt32(testRow["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(testRow["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("ACR-N"), _chartType, validPairsIDs, true, true, false);   
                            CH = new ChartDataSourceHelper();
                            _currentCharts = new byte[2][];
                            // GetChartImage returns the two byte arrays GroupHeader3 places. The
                            // helper charts are disposed afterwards because only the images are
                            // kept.
                            _currentCharts = CH.GetChartImage(ReportDataSourceHelper.Project, (int)testRow["TestID"], ChartViewer.GetSubTestDBID("NEXT"), Utilities.freqToIndex(Convert.ToInt32(testRow["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(testRow["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("NEXT"), this._chartType, charts1, validPairsIDs, true, true, false, 0.0, UnitType.Meters);

                            if (charts1[0] != null)
                                charts1[0].Dispose();
                            if (charts1[1] != null)
                                charts1[1].Dispose();
                            charts1 = null;
                        }
                        else if (subTestType == "PS ACR-N")
                        {
                            ZedGraphControl[] charts1 = new ZedGraphControl[2];
                            charts1 = CH.GetCharts(ReportDataSourceHelper.Project, (int)testRow["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(testRow["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(testRow["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), this._chartType, validPairsIDs, true, true, false);
                            ZedGraphControl[] charts2 = new ZedGraphControl[2];
                            charts2 = CH.GetCharts(ReportDataSourceHelper.Project, (int)testRow["TestID"], ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(testRow["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(testRow["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), this.ChartType, validPairsIDs, true, true, false);
                            charts1[1] = charts2[0];
                            CH = new ChartDataSourceHelper();
                            _currentCharts = new byte[2][];
                            _currentCharts = CH.GetChartImage(ReportDataSourceHelper.Project, (int)testRow["TestID"], ChartViewer.GetSubTestDBID("PS NEXT"), Utilities.freqToIndex(Convert.ToInt32(testRow["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(testRow["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName("PS NEXT"), this._chartType, charts1, validPairsIDs, true, true, false, 0.0, UnitType.Meters);
                            if (charts1[0] != null)
                                charts1[0].Dispose();
                            if (charts1[1] != null)
                                charts1[1].Dispose();
                            charts1 = null;
                        }
                        else
                        {
                            _currentCharts = new byte[2][];
                            // Other sub-test types pass null for the helper charts and use the
                            // row's TestType to pick the database sub-test ID and the maximum pair
                            // count. The unit argument is fixed at meters here and in the two
                            // branches above.
                            _currentCharts = CH.GetChartImage(ReportDataSourceHelper.Project, (int)testRow["TestID"], ChartViewer.GetSubTestDBID(rowToBePrinted["TestType"].ToString()), Utilities.freqToIndex(Convert.ToInt32(testRow["StartFreq"])), Utilities.freqToIndex(Convert.ToInt32(testRow["StopFreq"])), ReportDataSourceHelper.GetMaxPairsByTestTypeName(rowToBePrinted["TestType"].ToString()), this._chartType, null, validPairsIDs, true, true, false, 0.0, UnitType.Meters);
                        }
                    }
                }
                // The sub-test result is read from column 2 of the PassFail row that matches both
                // TestID and TestType. With no match, the label and icon keep their previous text
                // and image.
                DataRow[] drTestPassFail = _dataset.Tables["PassFail"].Select("TestID=" + rowToBePrinted["TestID"] + " And TestType='" + rowToBePrinted["TestType"] + "'");
                if (drTestPassFail.Length == 0)
                    return;
                string sResultPassFail = drTestPassFail[0][2].ToString();
                this.xrSubTestResult.Text = DataSourceHelper.GetTranslatedResult(sResultPassFail);
                this.xrPictureSubTestResult.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(sResultPassFail, false)];
            }
            catch
            {
            }
        }


        /// <summary>
        /// Before the sub-test table subreport prints, copies the current sub-test row's TestID,
        /// TestTypeID and HeadTypeID into the SubTests parameters.
        /// </summary>
        private void SubTests_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                ((SubTests)((XRSubreport)sender).ReportSource).TID.Value = this.DetailReport2.GetCurrentColumnValue("TestID");
                ((SubTests)((XRSubreport)sender).ReportSource).TTypeID.Value = this.DetailReport2.GetCurrentColumnValue("TestTypeID");
                ((SubTests)((XRSubreport)sender).ReportSource).HTypeID.Value = this.DetailReport2.GetCurrentColumnValue("HeadTypeID");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Supplies the SubTests subreport's rows when it asks for data. It selects from _dataset's
        /// table at index 2 the rows for the current TestID whose TestType and Pair are in the
        /// lists saved by GroupHeader1. It then applies pair relevance and, for coax, overlaps the
        /// pairs. A DBNull TestID skips binding, and an empty selection makes CopyToDataTable
        /// throw, so the catch leaves the previous data source in place.
        /// </summary>
        private void ReportSource_DataSourceDemanded(object sender, EventArgs e)
        {
            try
            {
                if (Convert.IsDBNull(GetCurrentColumnValue("TestID")))
                    return;
                DataTable testSubTest = this._dataset.Tables[2].Select("TestID=" + GetCurrentColumnValue("TestID") + " And TestType in (" + _validSubTests + ") And Pair in (" + _validPairs + ") ").CopyToDataTable();
                testSubTest = DataSourceHelper.ApplyPairRelevance(testSubTest, PairsTable, "Pair");

                if (DataSourceHelper.IsCoax(GetCurrentColumnValue("TestType").ToString()))
                    testSubTest = DataSourceHelper.OverLapPairForCoax(testSubTest, "Pair");


                this.xrSubreport1.ReportSource.DataSource = testSubTest;
                this.xrSubreport1.ReportSource.DataMember = ((DataTable)this.xrSubreport1.ReportSource.DataSource).TableName;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs as the label is drawn on each page and writes the localized page prefix with the
        /// offset page number; for example, start 1 and page index 2 give 3. It also checks the
        /// shared WaitForm2 cancel flag and stops adding pages once it is set.
        /// </summary>
        private void xrLabelPageNumber_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            try
            {
                this.xrLabelPageNumber.Text = Utilities.TS.PageNumber + ": " + (this._startPageNumber + e.PageIndex);
                if (WaitForm2.AllProcessessShouldBreak)
                    base.StopPageBuilding();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Applies translated text to the static captions. It is called from the report
        /// BeforePrint, so the language current at print time is used.
        /// </summary>
        private void Localize()
        {
            this.lblMainHeading.Text = Utilities.TS.sReportTitle.ToUpper();
            this.lblTestResult.Text = Utilities.TS.Result + ":";
            // Only the part of sJobName before the first colon is kept, then a colon is added, so
            // "Job Name: value" becomes "Job Name:".
            this.lblJobName.Text = Utilities.TS.sJobName.Split(":".ToCharArray()).GetValue(0).ToString().Trim() + ":";
            this.lblTestName.Text = Utilities.TS.sTestName + ":";
            this.lblTestLimit.Text = Utilities.TS.sLimit + ":";
            this.lblMFGDB.Text = Utilities.TS.sMFGDB + ":";
            this.lblUserNotes.Text = Utilities.TS.UserNotes + ":";
            this.lblNVP.Text = Utilities.TS.csvNVP + ":";
            this.lblStandard.Text = Utilities.TS.sTestStandard + ":";
            this.lblFrequencyRange.Text = Utilities.TS.FreqRange + ":";
            this.lblFirmware.Text = Utilities.TS.COL_FWVer + ":";
            this.lblTestDateTime.Text = Utilities.TS.DateTime + ":";
            this.lblOperator.Text = Utilities.TS.Operator + ":";
            this.lblContractor.Text = Utilities.TS.Contractor + ":";
            this.lblCompany.Text = Utilities.TS.Company + ":";
            this.lblCalibrationDate.Text = Utilities.TS.CalibrationDate + ":";

            this.lblTester.Text = Utilities.TS.Tester + ":";
            this.lblTest.Text = Utilities.TS.TestType2;
            this.xrLabel19.Text = Utilities.TS.sReportDate;
            // The footer version is read from the executing assembly, which is the assembly
            // containing this report.
            this.lblVersion.Text = Utilities.TS.Version + ": " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Disposes the designer's component container when disposing explicitly, then lets the
        /// base class release the rest.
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
        /// Builds the designer layout. It creates the bands and controls and binds labels to the
        /// Tests, Tests.Wiremap, Tests.PairData and Tests.SubTests members. GroupHeader1 groups by
        /// TestID ascending and repeats on every page, and the wiremap, pair-data and sub-test
        /// detail reports sit at levels 0, 1 and 2. The sub-test section groups by TestTypeID on
        /// the outer level and HeadType on the inner one. The data schema is loaded from resources,
        /// and xrSubreport1 gets the SubTests source that the constructor attaches its data event
        /// to.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptTestsMain));
            DevExpress.XtraReports.UI.XRGroupSortingSummary xrGroupSortingSummary1 = new DevExpress.XtraReports.UI.XRGroupSortingSummary();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTestResult = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrPictureBox4 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelPageNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.lblVersion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblTester = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMFGDB = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCalibrationDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCalibrationDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLantekTDR = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreportLantekFiber = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTestDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel33 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUserNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelFrequencyRange = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNVP = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblJobName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel21 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompany = new DevExpress.XtraReports.UI.XRLabel();
            this.lblContractor = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOperator = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFrequencyRange = new DevExpress.XtraReports.UI.XRLabel();
            this.lblStandard = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFirmware = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTestLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTestName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblResult = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            this.DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.xrWiremapTestResult = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxWiremapResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel35 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblWiremap = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailReport1 = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail2 = new DevExpress.XtraReports.UI.DetailBand();
            this.xrPictureBox2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPairDataTestType = new DevExpress.XtraReports.UI.XRLabel();
            this.lblseveneight = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lbl36 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel29 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl12 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl54 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbl78 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTest = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailReport2 = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail3 = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupHeader3 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLabel31 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader4 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblSubTestType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrGroupPageBreak = new DevExpress.XtraReports.UI.XRPageBreak();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrSubTestResult = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel32 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureSubTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrJobSummary = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.lblMainHeading = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 0F;
            this.Detail.KeepTogether = true;
            this.Detail.KeepTogetherWithDetailReports = true;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel6,
            this.lblTestResult});
            this.TopMargin.HeightF = 36F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel6
            // 
            this.xrLabel6.CanGrow = false;
            this.xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.Result")});
            this.xrLabel6.Font = new System.Drawing.Font("Arial Unicode MS", 11.5F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) | System.Drawing.FontStyle.Underline))));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(301.9341F, 10.00001F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(66.81555F, 20F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "xrLabelPassFail";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrLabel6.Visible = false;
            this.xrLabel6.WordWrap = false;
            // 
            // lblTestResult
            // 
            this.lblTestResult.CanGrow = false;
            this.lblTestResult.Font = new System.Drawing.Font("Arial Unicode MS", 11.5F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) | System.Drawing.FontStyle.Underline))));
            this.lblTestResult.LocationFloat = new DevExpress.Utils.PointFloat(400F, 10.00001F);
            this.lblTestResult.Name = "lblTestResult";
            this.lblTestResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTestResult.SizeF = new System.Drawing.SizeF(101.0421F, 20F);
            this.lblTestResult.StylePriority.UseFont = false;
            this.lblTestResult.StylePriority.UseTextAlignment = false;
            this.lblTestResult.Text = "RESULT:";
            this.lblTestResult.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblTestResult.Visible = false;
            this.lblTestResult.WordWrap = false;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox4,
            this.xrLabelPageNumber,
            this.xrLine1,
            this.lblVersion,
            this.xrLabel19,
            this.xrPageInfo2});
            this.BottomMargin.HeightF = 39F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPictureBox4
            // 
            this.xrPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox4.Image")));
            this.xrPictureBox4.LocationFloat = new DevExpress.Utils.PointFloat(270.8334F, 5F);
            this.xrPictureBox4.Name = "xrPictureBox4";
            this.xrPictureBox4.SizeF = new System.Drawing.SizeF(150.0001F, 19.79165F);
            this.xrPictureBox4.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabelPageNumber
            // 
            this.xrLabelPageNumber.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabelPageNumber.LocationFloat = new DevExpress.Utils.PointFloat(555.2082F, 3.999966F);
            this.xrLabelPageNumber.Name = "xrLabelPageNumber";
            this.xrLabelPageNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPageNumber.SizeF = new System.Drawing.SizeF(153.7917F, 17.79167F);
            this.xrLabelPageNumber.StylePriority.UseFont = false;
            this.xrLabelPageNumber.StylePriority.UseTextAlignment = false;
            this.xrLabelPageNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLine1
            // 
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(708.9999F, 4.083298F);
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblVersion.LocationFloat = new DevExpress.Utils.PointFloat(431.4167F, 3.999964F);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblVersion.SizeF = new System.Drawing.SizeF(97.74994F, 17.79167F);
            this.lblVersion.StylePriority.UseFont = false;
            this.lblVersion.StylePriority.UseTextAlignment = false;
            this.lblVersion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel19
            // 
            this.xrLabel19.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(155.3033F, 0F);
            this.xrLabel19.Name = "xrLabel19";
            this.xrLabel19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel19.SizeF = new System.Drawing.SizeF(79.51161F, 17.79167F);
            this.xrLabel19.StylePriority.UseFont = false;
            this.xrLabel19.Text = "Report Date:";
            this.xrLabel19.Visible = false;
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrPageInfo2.Format = "{0:dd MMM yyyy HH:mm}";
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.999966F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo2.SizeF = new System.Drawing.SizeF(131.25F, 17.79167F);
            this.xrPageInfo2.StylePriority.UseFont = false;
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTester,
            this.xrLabel11,
            this.lblMFGDB,
            this.txtCalibrationDate,
            this.lblCalibrationDate,
            this.xrLantekTDR,
            this.xrSubreportLantekFiber,
            this.xrLabel2,
            this.lblTestDateTime,
            this.xrLabelDateTime,
            this.xrLabel33,
            this.lblUserNotes,
            this.xrLabel5,
            this.xrLabelFrequencyRange,
            this.lblNVP,
            this.xrLabel23,
            this.lblJobName,
            this.xrLabel21,
            this.lblCompany,
            this.lblContractor,
            this.lblOperator,
            this.lblFrequencyRange,
            this.lblStandard,
            this.lblFirmware,
            this.lblTestLimit,
            this.lblTestName,
            this.xrLabel9,
            this.xrLabel8,
            this.xrLabel7,
            this.xrLabel4,
            this.xrLabel3,
            this.xrLabel1,
            this.xrPictureBoxTestResult,
            this.lblResult});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TestID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.HeightF = 87.41664F;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.RepeatEveryPage = true;
            xrGroupSortingSummary1.FieldName = "TestStandard";
            xrGroupSortingSummary1.Function = DevExpress.XtraReports.UI.SortingSummaryFunction.Avg;
            xrGroupSortingSummary1.IgnoreNullValues = true;
            this.GroupHeader1.SortingSummary = xrGroupSortingSummary1;
            // 
            // lblTester
            // 
            this.lblTester.BorderColor = System.Drawing.Color.Gray;
            this.lblTester.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTester.BorderWidth = 0.1F;
            this.lblTester.CanGrow = false;
            this.lblTester.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblTester.LocationFloat = new DevExpress.Utils.PointFloat(0.2384822F, 57.58336F);
            this.lblTester.Name = "lblTester";
            this.lblTester.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTester.SizeF = new System.Drawing.SizeF(86.55325F, 13F);
            this.lblTester.StylePriority.UseBorderColor = false;
            this.lblTester.StylePriority.UseBorders = false;
            this.lblTester.StylePriority.UseBorderWidth = false;
            this.lblTester.StylePriority.UseFont = false;
            this.lblTester.StylePriority.UseTextAlignment = false;
            this.lblTester.Text = "Tester:";
            this.lblTester.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblTester.WordWrap = false;
            // 
            // xrLabel11
            // 
            this.xrLabel11.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel11.BorderWidth = 0.1F;
            this.xrLabel11.CanGrow = false;
            this.xrLabel11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.ManufacturerCableName")});
            this.xrLabel11.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(87.90505F, 44.58338F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(115.3149F, 13F);
            this.xrLabel11.StylePriority.UseBorderColor = false;
            this.xrLabel11.StylePriority.UseBorders = false;
            this.xrLabel11.StylePriority.UseBorderWidth = false;
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.Text = "xrLabel11";
            this.xrLabel11.WordWrap = false;
            // 
            // lblMFGDB
            // 
            this.lblMFGDB.BorderColor = System.Drawing.Color.Gray;
            this.lblMFGDB.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblMFGDB.BorderWidth = 0.1F;
            this.lblMFGDB.CanGrow = false;
            this.lblMFGDB.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblMFGDB.LocationFloat = new DevExpress.Utils.PointFloat(0.2384822F, 44.58339F);
            this.lblMFGDB.Name = "lblMFGDB";
            this.lblMFGDB.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMFGDB.SizeF = new System.Drawing.SizeF(202.9815F, 13F);
            this.lblMFGDB.StylePriority.UseBorderColor = false;
            this.lblMFGDB.StylePriority.UseBorders = false;
            this.lblMFGDB.StylePriority.UseBorderWidth = false;
            this.lblMFGDB.StylePriority.UseFont = false;
            this.lblMFGDB.StylePriority.UseTextAlignment = false;
            this.lblMFGDB.Text = "MFGDB:";
            this.lblMFGDB.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblMFGDB.WordWrap = false;
            // 
            // txtCalibrationDate
            // 
            this.txtCalibrationDate.BorderColor = System.Drawing.Color.Gray;
            this.txtCalibrationDate.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.txtCalibrationDate.BorderWidth = 0.1F;
            this.txtCalibrationDate.CanGrow = false;
            this.txtCalibrationDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.txtCalibrationDate.LocationFloat = new DevExpress.Utils.PointFloat(494.6248F, 57.5834F);
            this.txtCalibrationDate.Name = "txtCalibrationDate";
            this.txtCalibrationDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.txtCalibrationDate.SizeF = new System.Drawing.SizeF(150.6251F, 13F);
            this.txtCalibrationDate.StylePriority.UseBorderColor = false;
            this.txtCalibrationDate.StylePriority.UseBorders = false;
            this.txtCalibrationDate.StylePriority.UseBorderWidth = false;
            this.txtCalibrationDate.StylePriority.UseFont = false;
            this.txtCalibrationDate.StylePriority.UseTextAlignment = false;
            this.txtCalibrationDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.txtCalibrationDate.WordWrap = false;
            // 
            // lblCalibrationDate
            // 
            this.lblCalibrationDate.BorderColor = System.Drawing.Color.Gray;
            this.lblCalibrationDate.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblCalibrationDate.BorderWidth = 0.1F;
            this.lblCalibrationDate.CanGrow = false;
            this.lblCalibrationDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblCalibrationDate.LocationFloat = new DevExpress.Utils.PointFloat(417.7081F, 57.5834F);
            this.lblCalibrationDate.Name = "lblCalibrationDate";
            this.lblCalibrationDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCalibrationDate.SizeF = new System.Drawing.SizeF(76.75021F, 13F);
            this.lblCalibrationDate.StylePriority.UseBorderColor = false;
            this.lblCalibrationDate.StylePriority.UseBorders = false;
            this.lblCalibrationDate.StylePriority.UseBorderWidth = false;
            this.lblCalibrationDate.StylePriority.UseFont = false;
            this.lblCalibrationDate.StylePriority.UseTextAlignment = false;
            this.lblCalibrationDate.Text = "Calib. Date:";
            this.lblCalibrationDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblCalibrationDate.Visible = false;
            this.lblCalibrationDate.WordWrap = false;
            // 
            // xrLantekTDR
            // 
            this.xrLantekTDR.LocationFloat = new DevExpress.Utils.PointFloat(0F, 85.41665F);
            this.xrLantekTDR.Name = "xrLantekTDR";
            this.xrLantekTDR.ReportSource = new rptLantekTDR();
            this.xrLantekTDR.SizeF = new System.Drawing.SizeF(709F, 1F);
            // 
            // xrSubreportLantekFiber
            // 
            this.xrSubreportLantekFiber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 86.41664F);
            this.xrSubreportLantekFiber.Name = "xrSubreportLantekFiber";
            this.xrSubreportLantekFiber.ReportSource = new SubTestLantekFiber();
            this.xrSubreportLantekFiber.SizeF = new System.Drawing.SizeF(709F, 1F);
            // 
            // xrLabel2
            // 
            this.xrLabel2.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.BorderWidth = 0.1F;
            this.xrLabel2.CanGrow = false;
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.CableName")});
            this.xrLabel2.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(87.03015F, 31.58338F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(116.4283F, 13F);
            this.xrLabel2.StylePriority.UseBorderColor = false;
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseBorderWidth = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "xrLabel2";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel2.WordWrap = false;
            // 
            // lblTestDateTime
            // 
            this.lblTestDateTime.BorderColor = System.Drawing.Color.Gray;
            this.lblTestDateTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTestDateTime.BorderWidth = 0.1F;
            this.lblTestDateTime.CanGrow = false;
            this.lblTestDateTime.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblTestDateTime.LocationFloat = new DevExpress.Utils.PointFloat(417.7081F, 3.999996F);
            this.lblTestDateTime.Name = "lblTestDateTime";
            this.lblTestDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTestDateTime.SizeF = new System.Drawing.SizeF(76.91663F, 13F);
            this.lblTestDateTime.StylePriority.UseBorderColor = false;
            this.lblTestDateTime.StylePriority.UseBorders = false;
            this.lblTestDateTime.StylePriority.UseBorderWidth = false;
            this.lblTestDateTime.StylePriority.UseFont = false;
            this.lblTestDateTime.StylePriority.UseTextAlignment = false;
            this.lblTestDateTime.Text = "Test Date:";
            this.lblTestDateTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblTestDateTime.WordWrap = false;
            // 
            // xrLabelDateTime
            // 
            this.xrLabelDateTime.BorderColor = System.Drawing.Color.Gray;
            this.xrLabelDateTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabelDateTime.BorderWidth = 0.1F;
            this.xrLabelDateTime.CanGrow = false;
            this.xrLabelDateTime.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabelDateTime.LocationFloat = new DevExpress.Utils.PointFloat(494.6248F, 3.999996F);
            this.xrLabelDateTime.Name = "xrLabelDateTime";
            this.xrLabelDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDateTime.SizeF = new System.Drawing.SizeF(150.6251F, 13F);
            this.xrLabelDateTime.StylePriority.UseBorderColor = false;
            this.xrLabelDateTime.StylePriority.UseBorders = false;
            this.xrLabelDateTime.StylePriority.UseBorderWidth = false;
            this.xrLabelDateTime.StylePriority.UseFont = false;
            this.xrLabelDateTime.StylePriority.UseTextAlignment = false;
            this.xrLabelDateTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabelDateTime.WordWrap = false;
            // 
            // xrLabel33
            // 
            this.xrLabel33.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel33.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel33.BorderWidth = 0.1F;
            this.xrLabel33.CanGrow = false;
            this.xrLabel33.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.Tester")});
            this.xrLabel33.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(86.79174F, 57.58336F);
            this.xrLabel33.Name = "xrLabel33";
            this.xrLabel33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel33.SizeF = new System.Drawing.SizeF(558.4582F, 13F);
            this.xrLabel33.StylePriority.UseBorderColor = false;
            this.xrLabel33.StylePriority.UseBorders = false;
            this.xrLabel33.StylePriority.UseBorderWidth = false;
            this.xrLabel33.StylePriority.UseFont = false;
            this.xrLabel33.StylePriority.UseTextAlignment = false;
            this.xrLabel33.Text = "xrLabel33";
            this.xrLabel33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel33.WordWrap = false;
            // 
            // lblUserNotes
            // 
            this.lblUserNotes.BorderColor = System.Drawing.Color.Gray;
            this.lblUserNotes.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblUserNotes.BorderWidth = 0.1F;
            this.lblUserNotes.CanGrow = false;
            this.lblUserNotes.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblUserNotes.LocationFloat = new DevExpress.Utils.PointFloat(0.2384822F, 71.41666F);
            this.lblUserNotes.Name = "lblUserNotes";
            this.lblUserNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUserNotes.SizeF = new System.Drawing.SizeF(86.55326F, 13F);
            this.lblUserNotes.StylePriority.UseBorderColor = false;
            this.lblUserNotes.StylePriority.UseBorders = false;
            this.lblUserNotes.StylePriority.UseBorderWidth = false;
            this.lblUserNotes.StylePriority.UseFont = false;
            this.lblUserNotes.StylePriority.UseTextAlignment = false;
            this.lblUserNotes.Text = "User Notes:";
            this.lblUserNotes.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel5
            // 
            this.xrLabel5.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel5.BorderWidth = 0.1F;
            this.xrLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.UserNotes")});
            this.xrLabel5.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(86.79174F, 71.41666F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(558.4583F, 13F);
            this.xrLabel5.StylePriority.UseBorderColor = false;
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseBorderWidth = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "xrLabel5";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabelFrequencyRange
            // 
            this.xrLabelFrequencyRange.BorderColor = System.Drawing.Color.Gray;
            this.xrLabelFrequencyRange.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabelFrequencyRange.BorderWidth = 0.1F;
            this.xrLabelFrequencyRange.CanGrow = false;
            this.xrLabelFrequencyRange.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabelFrequencyRange.LocationFloat = new DevExpress.Utils.PointFloat(299.8334F, 31.58337F);
            this.xrLabelFrequencyRange.Name = "xrLabelFrequencyRange";
            this.xrLabelFrequencyRange.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelFrequencyRange.SizeF = new System.Drawing.SizeF(117.7083F, 13F);
            this.xrLabelFrequencyRange.StylePriority.UseBorderColor = false;
            this.xrLabelFrequencyRange.StylePriority.UseBorders = false;
            this.xrLabelFrequencyRange.StylePriority.UseBorderWidth = false;
            this.xrLabelFrequencyRange.StylePriority.UseFont = false;
            this.xrLabelFrequencyRange.StylePriority.UseTextAlignment = false;
            this.xrLabelFrequencyRange.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabelFrequencyRange.WordWrap = false;
            // 
            // lblNVP
            // 
            this.lblNVP.BorderColor = System.Drawing.Color.Gray;
            this.lblNVP.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblNVP.BorderWidth = 0.1F;
            this.lblNVP.CanGrow = false;
            this.lblNVP.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblNVP.LocationFloat = new DevExpress.Utils.PointFloat(204.0001F, 3.999996F);
            this.lblNVP.Name = "lblNVP";
            this.lblNVP.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNVP.SizeF = new System.Drawing.SizeF(95.83322F, 13F);
            this.lblNVP.StylePriority.UseBorderColor = false;
            this.lblNVP.StylePriority.UseBorders = false;
            this.lblNVP.StylePriority.UseBorderWidth = false;
            this.lblNVP.StylePriority.UseFont = false;
            this.lblNVP.StylePriority.UseTextAlignment = false;
            this.lblNVP.Text = "NVP:";
            this.lblNVP.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblNVP.WordWrap = false;
            // 
            // xrLabel23
            // 
            this.xrLabel23.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel23.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel23.BorderWidth = 0.1F;
            this.xrLabel23.CanGrow = false;
            this.xrLabel23.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.PropRate1")});
            this.xrLabel23.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(299.8334F, 3.999996F);
            this.xrLabel23.Name = "xrLabel23";
            this.xrLabel23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel23.SizeF = new System.Drawing.SizeF(117.7082F, 13F);
            this.xrLabel23.StylePriority.UseBorderColor = false;
            this.xrLabel23.StylePriority.UseBorders = false;
            this.xrLabel23.StylePriority.UseBorderWidth = false;
            this.xrLabel23.StylePriority.UseFont = false;
            this.xrLabel23.StylePriority.UseTextAlignment = false;
            this.xrLabel23.Text = "xrLabel23";
            this.xrLabel23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel23.WordWrap = false;
            // 
            // lblJobName
            // 
            this.lblJobName.BorderColor = System.Drawing.Color.Gray;
            this.lblJobName.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblJobName.BorderWidth = 0.1F;
            this.lblJobName.CanGrow = false;
            this.lblJobName.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblJobName.LocationFloat = new DevExpress.Utils.PointFloat(0.2384822F, 3.999996F);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblJobName.SizeF = new System.Drawing.SizeF(86.55325F, 13F);
            this.lblJobName.StylePriority.UseBorderColor = false;
            this.lblJobName.StylePriority.UseBorders = false;
            this.lblJobName.StylePriority.UseBorderWidth = false;
            this.lblJobName.StylePriority.UseFont = false;
            this.lblJobName.StylePriority.UseTextAlignment = false;
            this.lblJobName.Text = "Job Name:";
            this.lblJobName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblJobName.WordWrap = false;
            // 
            // xrLabel21
            // 
            this.xrLabel21.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel21.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel21.BorderWidth = 0.1F;
            this.xrLabel21.CanGrow = false;
            this.xrLabel21.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.JobName")});
            this.xrLabel21.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel21.LocationFloat = new DevExpress.Utils.PointFloat(86.79173F, 4F);
            this.xrLabel21.Name = "xrLabel21";
            this.xrLabel21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel21.SizeF = new System.Drawing.SizeF(116.4282F, 13F);
            this.xrLabel21.StylePriority.UseBorderColor = false;
            this.xrLabel21.StylePriority.UseBorders = false;
            this.xrLabel21.StylePriority.UseBorderWidth = false;
            this.xrLabel21.StylePriority.UseFont = false;
            this.xrLabel21.StylePriority.UseTextAlignment = false;
            this.xrLabel21.Text = "xrLabel21";
            this.xrLabel21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel21.WordWrap = false;
            // 
            // lblCompany
            // 
            this.lblCompany.BorderColor = System.Drawing.Color.Gray;
            this.lblCompany.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblCompany.BorderWidth = 0.1F;
            this.lblCompany.CanGrow = false;
            this.lblCompany.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblCompany.LocationFloat = new DevExpress.Utils.PointFloat(417.7081F, 44.58339F);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompany.SizeF = new System.Drawing.SizeF(76.91663F, 13F);
            this.lblCompany.StylePriority.UseBorderColor = false;
            this.lblCompany.StylePriority.UseBorders = false;
            this.lblCompany.StylePriority.UseBorderWidth = false;
            this.lblCompany.StylePriority.UseFont = false;
            this.lblCompany.StylePriority.UseTextAlignment = false;
            this.lblCompany.Text = "Company:";
            this.lblCompany.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblCompany.WordWrap = false;
            // 
            // lblContractor
            // 
            this.lblContractor.BorderColor = System.Drawing.Color.Gray;
            this.lblContractor.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblContractor.BorderWidth = 0.1F;
            this.lblContractor.CanGrow = false;
            this.lblContractor.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblContractor.LocationFloat = new DevExpress.Utils.PointFloat(417.7081F, 31.58337F);
            this.lblContractor.Name = "lblContractor";
            this.lblContractor.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblContractor.SizeF = new System.Drawing.SizeF(76.91663F, 13F);
            this.lblContractor.StylePriority.UseBorderColor = false;
            this.lblContractor.StylePriority.UseBorders = false;
            this.lblContractor.StylePriority.UseBorderWidth = false;
            this.lblContractor.StylePriority.UseFont = false;
            this.lblContractor.StylePriority.UseTextAlignment = false;
            this.lblContractor.Text = "Contractor:";
            this.lblContractor.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblContractor.WordWrap = false;
            // 
            // lblOperator
            // 
            this.lblOperator.BorderColor = System.Drawing.Color.Gray;
            this.lblOperator.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblOperator.BorderWidth = 0.1F;
            this.lblOperator.CanGrow = false;
            this.lblOperator.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblOperator.LocationFloat = new DevExpress.Utils.PointFloat(417.7081F, 17.70843F);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOperator.SizeF = new System.Drawing.SizeF(76.91663F, 13F);
            this.lblOperator.StylePriority.UseBorderColor = false;
            this.lblOperator.StylePriority.UseBorders = false;
            this.lblOperator.StylePriority.UseBorderWidth = false;
            this.lblOperator.StylePriority.UseFont = false;
            this.lblOperator.StylePriority.UseTextAlignment = false;
            this.lblOperator.Text = "Operator:";
            this.lblOperator.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblOperator.WordWrap = false;
            // 
            // lblFrequencyRange
            // 
            this.lblFrequencyRange.BorderColor = System.Drawing.Color.Gray;
            this.lblFrequencyRange.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblFrequencyRange.BorderWidth = 0.1F;
            this.lblFrequencyRange.CanGrow = false;
            this.lblFrequencyRange.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblFrequencyRange.LocationFloat = new DevExpress.Utils.PointFloat(204F, 31.58337F);
            this.lblFrequencyRange.Name = "lblFrequencyRange";
            this.lblFrequencyRange.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFrequencyRange.SizeF = new System.Drawing.SizeF(95.8333F, 13F);
            this.lblFrequencyRange.StylePriority.UseBorderColor = false;
            this.lblFrequencyRange.StylePriority.UseBorders = false;
            this.lblFrequencyRange.StylePriority.UseBorderWidth = false;
            this.lblFrequencyRange.StylePriority.UseFont = false;
            this.lblFrequencyRange.StylePriority.UseTextAlignment = false;
            this.lblFrequencyRange.Text = "Frequency Range:";
            this.lblFrequencyRange.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblFrequencyRange.WordWrap = false;
            // 
            // lblStandard
            // 
            this.lblStandard.BorderColor = System.Drawing.Color.Gray;
            this.lblStandard.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblStandard.BorderWidth = 0.1F;
            this.lblStandard.CanGrow = false;
            this.lblStandard.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblStandard.LocationFloat = new DevExpress.Utils.PointFloat(204.0001F, 17.70843F);
            this.lblStandard.Name = "lblStandard";
            this.lblStandard.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblStandard.SizeF = new System.Drawing.SizeF(95.83328F, 13F);
            this.lblStandard.StylePriority.UseBorderColor = false;
            this.lblStandard.StylePriority.UseBorders = false;
            this.lblStandard.StylePriority.UseBorderWidth = false;
            this.lblStandard.StylePriority.UseFont = false;
            this.lblStandard.StylePriority.UseTextAlignment = false;
            this.lblStandard.Text = "Standard:";
            this.lblStandard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblStandard.WordWrap = false;
            // 
            // lblFirmware
            // 
            this.lblFirmware.BorderColor = System.Drawing.Color.Gray;
            this.lblFirmware.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblFirmware.BorderWidth = 0.1F;
            this.lblFirmware.CanGrow = false;
            this.lblFirmware.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblFirmware.LocationFloat = new DevExpress.Utils.PointFloat(204.0001F, 44.58339F);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFirmware.SizeF = new System.Drawing.SizeF(95.83328F, 13F);
            this.lblFirmware.StylePriority.UseBorderColor = false;
            this.lblFirmware.StylePriority.UseBorders = false;
            this.lblFirmware.StylePriority.UseBorderWidth = false;
            this.lblFirmware.StylePriority.UseFont = false;
            this.lblFirmware.StylePriority.UseTextAlignment = false;
            this.lblFirmware.Text = "Firmware:";
            this.lblFirmware.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblFirmware.WordWrap = false;
            // 
            // lblTestLimit
            // 
            this.lblTestLimit.BorderColor = System.Drawing.Color.Gray;
            this.lblTestLimit.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTestLimit.BorderWidth = 0.1F;
            this.lblTestLimit.CanGrow = false;
            this.lblTestLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblTestLimit.LocationFloat = new DevExpress.Utils.PointFloat(0.2384822F, 31.58337F);
            this.lblTestLimit.Name = "lblTestLimit";
            this.lblTestLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTestLimit.SizeF = new System.Drawing.SizeF(86.55325F, 13F);
            this.lblTestLimit.StylePriority.UseBorderColor = false;
            this.lblTestLimit.StylePriority.UseBorders = false;
            this.lblTestLimit.StylePriority.UseBorderWidth = false;
            this.lblTestLimit.StylePriority.UseFont = false;
            this.lblTestLimit.StylePriority.UseTextAlignment = false;
            this.lblTestLimit.Text = "Test Limit:";
            this.lblTestLimit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblTestLimit.WordWrap = false;
            // 
            // lblTestName
            // 
            this.lblTestName.BorderColor = System.Drawing.Color.Gray;
            this.lblTestName.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTestName.BorderWidth = 0.1F;
            this.lblTestName.CanGrow = false;
            this.lblTestName.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblTestName.LocationFloat = new DevExpress.Utils.PointFloat(0.2384822F, 17.70843F);
            this.lblTestName.Name = "lblTestName";
            this.lblTestName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTestName.SizeF = new System.Drawing.SizeF(86.55325F, 13F);
            this.lblTestName.StylePriority.UseBorderColor = false;
            this.lblTestName.StylePriority.UseBorders = false;
            this.lblTestName.StylePriority.UseBorderWidth = false;
            this.lblTestName.StylePriority.UseFont = false;
            this.lblTestName.StylePriority.UseTextAlignment = false;
            this.lblTestName.Text = "Test Name:";
            this.lblTestName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblTestName.WordWrap = false;
            // 
            // xrLabel9
            // 
            this.xrLabel9.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel9.BorderWidth = 0.1F;
            this.xrLabel9.CanGrow = false;
            this.xrLabel9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.CompanyName")});
            this.xrLabel9.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(494.6248F, 44.58339F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(150.6251F, 13F);
            this.xrLabel9.StylePriority.UseBorderColor = false;
            this.xrLabel9.StylePriority.UseBorders = false;
            this.xrLabel9.StylePriority.UseBorderWidth = false;
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.Text = "xrLabel9";
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel9.WordWrap = false;
            // 
            // xrLabel8
            // 
            this.xrLabel8.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel8.BorderWidth = 0.1F;
            this.xrLabel8.CanGrow = false;
            this.xrLabel8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.ContractorName")});
            this.xrLabel8.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(494.6248F, 31.58337F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(150.6251F, 13F);
            this.xrLabel8.StylePriority.UseBorderColor = false;
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseBorderWidth = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "xrLabel8";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel8.WordWrap = false;
            // 
            // xrLabel7
            // 
            this.xrLabel7.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel7.BorderWidth = 0.1F;
            this.xrLabel7.CanGrow = false;
            this.xrLabel7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.OperatorName")});
            this.xrLabel7.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(494.6248F, 17.70843F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(150.6251F, 13F);
            this.xrLabel7.StylePriority.UseBorderColor = false;
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseBorderWidth = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "xrLabel7";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel7.WordWrap = false;
            // 
            // xrLabel4
            // 
            this.xrLabel4.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel4.BorderWidth = 0.1F;
            this.xrLabel4.CanGrow = false;
            this.xrLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.TestStandard")});
            this.xrLabel4.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(299.8334F, 17.70843F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(117.7083F, 13F);
            this.xrLabel4.StylePriority.UseBorderColor = false;
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseBorderWidth = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "xrLabel4";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel4.WordWrap = false;
            // 
            // xrLabel3
            // 
            this.xrLabel3.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.BorderWidth = 0.1F;
            this.xrLabel3.CanGrow = false;
            this.xrLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.FirmwareVersion_NE")});
            this.xrLabel3.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(299.8334F, 44.58339F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(117.7083F, 13F);
            this.xrLabel3.StylePriority.UseBorderColor = false;
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseBorderWidth = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "xrLabel3";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel3.WordWrap = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1.BorderWidth = 0.1F;
            this.xrLabel1.CanGrow = false;
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.TestName")});
            this.xrLabel1.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(87.03015F, 17.70842F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(116.4283F, 13F);
            this.xrLabel1.StylePriority.UseBorderColor = false;
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseBorderWidth = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "xrLabel1";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel1.WordWrap = false;
            // 
            // xrPictureBoxTestResult
            // 
            this.xrPictureBoxTestResult.LocationFloat = new DevExpress.Utils.PointFloat(650.6669F, 3.708385F);
            this.xrPictureBoxTestResult.Name = "xrPictureBoxTestResult";
            this.xrPictureBoxTestResult.SizeF = new System.Drawing.SizeF(58.33313F, 39.875F);
            this.xrPictureBoxTestResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblResult
            // 
            this.lblResult.CanGrow = false;
            this.lblResult.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.LocationFloat = new DevExpress.Utils.PointFloat(645.2499F, 43.875F);
            this.lblResult.Multiline = true;
            this.lblResult.Name = "lblResult";
            this.lblResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblResult.SizeF = new System.Drawing.SizeF(63.75012F, 39.83327F);
            this.lblResult.StylePriority.UseFont = false;
            this.lblResult.StylePriority.UseTextAlignment = false;
            this.lblResult.Text = "lblResult";
            this.lblResult.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.lblResult.WordWrap = false;
            // 
            // xrLine4
            // 
            this.xrLine4.BorderWidth = 1.5F;
            this.xrLine4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine4.Name = "xrLine4";
            this.xrLine4.SizeF = new System.Drawing.SizeF(708.9999F, 2.041641F);
            this.xrLine4.StylePriority.UseBorderWidth = false;
            // 
            // DetailReport
            // 
            this.DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail1});
            this.DetailReport.DataMember = "Tests.Wiremap";
            this.DetailReport.Level = 0;
            this.DetailReport.Name = "DetailReport";
            // 
            // Detail1
            // 
            this.Detail1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrWiremapTestResult,
            this.xrPictureBoxWiremapResult,
            this.xrLabel35,
            this.xrPictureBox1,
            this.lblWiremap,
            this.xrLine4});
            this.Detail1.HeightF = 164.9583F;
            this.Detail1.Name = "Detail1";
            // 
            // xrWiremapTestResult
            // 
            this.xrWiremapTestResult.AutoWidth = true;
            this.xrWiremapTestResult.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrWiremapTestResult.LocationFloat = new DevExpress.Utils.PointFloat(178.2199F, 5.041646F);
            this.xrWiremapTestResult.Name = "xrWiremapTestResult";
            this.xrWiremapTestResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrWiremapTestResult.SizeF = new System.Drawing.SizeF(81.24999F, 15.16666F);
            this.xrWiremapTestResult.StylePriority.UseFont = false;
            this.xrWiremapTestResult.StylePriority.UseTextAlignment = false;
            this.xrWiremapTestResult.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPictureBoxWiremapResult
            // 
            this.xrPictureBoxWiremapResult.LocationFloat = new DevExpress.Utils.PointFloat(155.3033F, 5.041646F);
            this.xrPictureBoxWiremapResult.Name = "xrPictureBoxWiremapResult";
            this.xrPictureBoxWiremapResult.SizeF = new System.Drawing.SizeF(22.9167F, 19.99999F);
            this.xrPictureBoxWiremapResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel35
            // 
            this.xrLabel35.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.Wiremap.TestID")});
            this.xrLabel35.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F);
            this.xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(491.6668F, 12.04165F);
            this.xrLabel35.Name = "xrLabel35";
            this.xrLabel35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel35.SizeF = new System.Drawing.SizeF(100F, 2.083332F);
            this.xrLabel35.StylePriority.UseFont = false;
            this.xrLabel35.Text = "xrLabel35";
            this.xrLabel35.Visible = false;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(263.3749F, 4.041641F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(213.5417F, 156.6667F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // lblWiremap
            // 
            this.lblWiremap.Font = new System.Drawing.Font("Arial Unicode MS", 10F, System.Drawing.FontStyle.Bold);
            this.lblWiremap.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 2.041641F);
            this.lblWiremap.Name = "lblWiremap";
            this.lblWiremap.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWiremap.SizeF = new System.Drawing.SizeF(153.2199F, 23F);
            this.lblWiremap.StylePriority.UseFont = false;
            this.lblWiremap.Text = "Wiremap";
            // 
            // DetailReport1
            // 
            this.DetailReport1.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail2,
            this.GroupHeader2});
            this.DetailReport1.DataMember = "Tests.PairData";
            this.DetailReport1.Expanded = false;
            this.DetailReport1.Level = 1;
            this.DetailReport1.Name = "DetailReport1";
            // 
            // Detail2
            // 
            this.Detail2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox2,
            this.xrLabel10,
            this.xrLabel12,
            this.xrLabel13,
            this.xrLabel14,
            this.lblPairDataTestType,
            this.lblseveneight});
            this.Detail2.HeightF = 12.5F;
            this.Detail2.Name = "Detail2";
            // 
            // xrPictureBox2
            // 
            this.xrPictureBox2.LocationFloat = new DevExpress.Utils.PointFloat(696.5F, 0F);
            this.xrPictureBox2.Name = "xrPictureBox2";
            this.xrPictureBox2.SizeF = new System.Drawing.SizeF(12.5F, 12.5F);
            this.xrPictureBox2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel10
            // 
            this.xrLabel10.BackColor = System.Drawing.Color.Empty;
            this.xrLabel10.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel10.BorderWidth = 0.5F;
            this.xrLabel10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.PairData.3,6")});
            this.xrLabel10.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(239.0627F, 0F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(117.2326F, 12.5F);
            this.xrLabel10.StylePriority.UseBackColor = false;
            this.xrLabel10.StylePriority.UseBorderColor = false;
            this.xrLabel10.StylePriority.UseBorders = false;
            this.xrLabel10.StylePriority.UseBorderWidth = false;
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.Text = "xrLabel10";
            // 
            // xrLabel12
            // 
            this.xrLabel12.BackColor = System.Drawing.Color.Empty;
            this.xrLabel12.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel12.BorderWidth = 0.5F;
            this.xrLabel12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.PairData.5,4")});
            this.xrLabel12.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(356.2953F, 0F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(120.6213F, 12.5F);
            this.xrLabel12.StylePriority.UseBackColor = false;
            this.xrLabel12.StylePriority.UseBorderColor = false;
            this.xrLabel12.StylePriority.UseBorders = false;
            this.xrLabel12.StylePriority.UseBorderWidth = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.Text = "a";
            // 
            // xrLabel13
            // 
            this.xrLabel13.BackColor = System.Drawing.Color.Empty;
            this.xrLabel13.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel13.BorderWidth = 0.5F;
            this.xrLabel13.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.PairData.1,2")});
            this.xrLabel13.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(478.1253F, 0F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(93.09637F, 12.5F);
            this.xrLabel13.StylePriority.UseBackColor = false;
            this.xrLabel13.StylePriority.UseBorderColor = false;
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseBorderWidth = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.Text = "a";
            // 
            // xrLabel14
            // 
            this.xrLabel14.BackColor = System.Drawing.Color.Empty;
            this.xrLabel14.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel14.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel14.BorderWidth = 0.5F;
            this.xrLabel14.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.PairData.Limit")});
            this.xrLabel14.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(571.2217F, 0F);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel14.SizeF = new System.Drawing.SizeF(125.2783F, 12.5F);
            this.xrLabel14.StylePriority.UseBackColor = false;
            this.xrLabel14.StylePriority.UseBorderColor = false;
            this.xrLabel14.StylePriority.UseBorders = false;
            this.xrLabel14.StylePriority.UseBorderWidth = false;
            this.xrLabel14.StylePriority.UseFont = false;
            this.xrLabel14.Text = "xrTableCell13";
            // 
            // lblPairDataTestType
            // 
            this.lblPairDataTestType.BorderColor = System.Drawing.Color.Gray;
            this.lblPairDataTestType.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPairDataTestType.BorderWidth = 0.5F;
            this.lblPairDataTestType.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblPairDataTestType.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblPairDataTestType.Name = "lblPairDataTestType";
            this.lblPairDataTestType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPairDataTestType.SizeF = new System.Drawing.SizeF(119.5313F, 12.5F);
            this.lblPairDataTestType.StylePriority.UseBorderColor = false;
            this.lblPairDataTestType.StylePriority.UseBorders = false;
            this.lblPairDataTestType.StylePriority.UseBorderWidth = false;
            this.lblPairDataTestType.StylePriority.UseFont = false;
            // 
            // lblseveneight
            // 
            this.lblseveneight.BorderColor = System.Drawing.Color.Gray;
            this.lblseveneight.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblseveneight.BorderWidth = 0.5F;
            this.lblseveneight.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.PairData.7,8")});
            this.lblseveneight.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblseveneight.LocationFloat = new DevExpress.Utils.PointFloat(119.5313F, 0F);
            this.lblseveneight.Name = "lblseveneight";
            this.lblseveneight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblseveneight.SizeF = new System.Drawing.SizeF(119.5313F, 12.5F);
            this.lblseveneight.StylePriority.UseBorderColor = false;
            this.lblseveneight.StylePriority.UseBorders = false;
            this.lblseveneight.StylePriority.UseBorderWidth = false;
            this.lblseveneight.StylePriority.UseFont = false;
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbl36,
            this.xrLabel29,
            this.lbl12,
            this.lbl54,
            this.lbl78,
            this.lblTest});
            this.GroupHeader2.HeightF = 17.08336F;
            this.GroupHeader2.Name = "GroupHeader2";
            // 
            // lbl36
            // 
            this.lbl36.BackColor = System.Drawing.Color.LightGray;
            this.lbl36.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbl36.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lbl36.LocationFloat = new DevExpress.Utils.PointFloat(239.0627F, 0F);
            this.lbl36.Name = "lbl36";
            this.lbl36.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbl36.SizeF = new System.Drawing.SizeF(117.2326F, 15F);
            this.lbl36.StylePriority.UseBackColor = false;
            this.lbl36.StylePriority.UseBorders = false;
            this.lbl36.StylePriority.UseFont = false;
            this.lbl36.StylePriority.UseTextAlignment = false;
            this.lbl36.Text = "3,6";
            this.lbl36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel29
            // 
            this.xrLabel29.BackColor = System.Drawing.Color.LightGray;
            this.xrLabel29.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel29.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(571.2218F, 0F);
            this.xrLabel29.Name = "xrLabel29";
            this.xrLabel29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel29.SizeF = new System.Drawing.SizeF(137.7781F, 15F);
            this.xrLabel29.StylePriority.UseBackColor = false;
            this.xrLabel29.StylePriority.UseBorders = false;
            this.xrLabel29.StylePriority.UseFont = false;
            this.xrLabel29.StylePriority.UseTextAlignment = false;
            this.xrLabel29.Text = "Limit";
            this.xrLabel29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lbl12
            // 
            this.lbl12.BackColor = System.Drawing.Color.LightGray;
            this.lbl12.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbl12.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lbl12.LocationFloat = new DevExpress.Utils.PointFloat(478.1253F, 0F);
            this.lbl12.Name = "lbl12";
            this.lbl12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbl12.SizeF = new System.Drawing.SizeF(93.0965F, 15F);
            this.lbl12.StylePriority.UseBackColor = false;
            this.lbl12.StylePriority.UseBorders = false;
            this.lbl12.StylePriority.UseFont = false;
            this.lbl12.StylePriority.UseTextAlignment = false;
            this.lbl12.Text = "1,2";
            this.lbl12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lbl54
            // 
            this.lbl54.BackColor = System.Drawing.Color.LightGray;
            this.lbl54.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbl54.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lbl54.LocationFloat = new DevExpress.Utils.PointFloat(356.2953F, 0F);
            this.lbl54.Name = "lbl54";
            this.lbl54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbl54.SizeF = new System.Drawing.SizeF(121.83F, 15F);
            this.lbl54.StylePriority.UseBackColor = false;
            this.lbl54.StylePriority.UseBorders = false;
            this.lbl54.StylePriority.UseFont = false;
            this.lbl54.StylePriority.UseTextAlignment = false;
            this.lbl54.Text = "5,4";
            this.lbl54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lbl78
            // 
            this.lbl78.BackColor = System.Drawing.Color.LightGray;
            this.lbl78.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbl78.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lbl78.LocationFloat = new DevExpress.Utils.PointFloat(119.5313F, 0F);
            this.lbl78.Name = "lbl78";
            this.lbl78.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbl78.SizeF = new System.Drawing.SizeF(119.5314F, 15F);
            this.lbl78.StylePriority.UseBackColor = false;
            this.lbl78.StylePriority.UseBorders = false;
            this.lbl78.StylePriority.UseFont = false;
            this.lbl78.StylePriority.UseTextAlignment = false;
            this.lbl78.Text = "7,8";
            this.lbl78.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblTest
            // 
            this.lblTest.BackColor = System.Drawing.Color.LightGray;
            this.lblTest.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblTest.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblTest.LocationFloat = new DevExpress.Utils.PointFloat(0.2384822F, 0F);
            this.lblTest.Name = "lblTest";
            this.lblTest.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTest.SizeF = new System.Drawing.SizeF(119.2928F, 15F);
            this.lblTest.StylePriority.UseBackColor = false;
            this.lblTest.StylePriority.UseBorders = false;
            this.lblTest.StylePriority.UseFont = false;
            this.lblTest.StylePriority.UseTextAlignment = false;
            this.lblTest.Text = "Test";
            this.lblTest.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // DetailReport2
            // 
            this.DetailReport2.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail3,
            this.GroupHeader3,
            this.GroupHeader4,
            this.GroupFooter1});
            this.DetailReport2.DataMember = "Tests.SubTests";
            this.DetailReport2.Level = 2;
            this.DetailReport2.Name = "DetailReport2";
            // 
            // Detail3
            // 
            this.Detail3.HeightF = 0F;
            this.Detail3.Name = "Detail3";
            this.Detail3.Visible = false;
            // 
            // GroupHeader3
            // 
            this.GroupHeader3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox3,
            this.xrSubreport1,
            this.xrLabel31});
            this.GroupHeader3.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("HeadType", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader3.GroupUnion = DevExpress.XtraReports.UI.GroupUnion.WithFirstDetail;
            this.GroupHeader3.HeightF = 148F;
            this.GroupHeader3.Name = "GroupHeader3";
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(464.0833F, 0F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(242.3335F, 148F);
            this.xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrSubreport1
            // 
            this.xrSubreport1.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 12.58329F);
            this.xrSubreport1.Name = "xrSubreport1";
            this.xrSubreport1.ReportSource = new SubTests();
            this.xrSubreport1.SizeF = new System.Drawing.SizeF(462F, 102.5001F);
            // 
            // xrLabel31
            // 
            this.xrLabel31.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel31.BorderWidth = 0.5F;
            this.xrLabel31.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.HeadType")});
            this.xrLabel31.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel31.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel31.Name = "xrLabel31";
            this.xrLabel31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel31.SizeF = new System.Drawing.SizeF(245.375F, 12.58333F);
            this.xrLabel31.StylePriority.UseBorders = false;
            this.xrLabel31.StylePriority.UseBorderWidth = false;
            this.xrLabel31.StylePriority.UseFont = false;
            this.xrLabel31.StylePriority.UseTextAlignment = false;
            this.xrLabel31.Text = "xrLabel31";
            this.xrLabel31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupHeader4
            // 
            this.GroupHeader4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSubTestType,
            this.xrGroupPageBreak,
            this.xrLine3,
            this.xrSubTestResult,
            this.xrLabel32,
            this.xrPictureSubTestResult});
            this.GroupHeader4.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TestTypeID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader4.HeightF = 24.62502F;
            this.GroupHeader4.KeepTogether = true;
            this.GroupHeader4.Level = 1;
            this.GroupHeader4.Name = "GroupHeader4";
            // 
            // lblSubTestType
            // 
            this.lblSubTestType.AutoWidth = true;
            this.lblSubTestType.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestType.BorderWidth = 2F;
            this.lblSubTestType.Font = new System.Drawing.Font("Arial Unicode MS", 10F, System.Drawing.FontStyle.Bold);
            this.lblSubTestType.LocationFloat = new DevExpress.Utils.PointFloat(0.2384822F, 1.999982F);
            this.lblSubTestType.Name = "lblSubTestType";
            this.lblSubTestType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestType.SizeF = new System.Drawing.SizeF(162.2615F, 17.16668F);
            this.lblSubTestType.StylePriority.UseBorders = false;
            this.lblSubTestType.StylePriority.UseBorderWidth = false;
            this.lblSubTestType.StylePriority.UseFont = false;
            this.lblSubTestType.StylePriority.UseTextAlignment = false;
            this.lblSubTestType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblSubTestType.WordWrap = false;
            // 
            // xrGroupPageBreak
            // 
            this.xrGroupPageBreak.LocationFloat = new DevExpress.Utils.PointFloat(0F, 17.16668F);
            this.xrGroupPageBreak.Name = "xrGroupPageBreak";
            this.xrGroupPageBreak.Visible = false;
            // 
            // xrLine3
            // 
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new System.Drawing.SizeF(708.9999F, 2.000014F);
            // 
            // xrSubTestResult
            // 
            this.xrSubTestResult.AutoWidth = true;
            this.xrSubTestResult.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrSubTestResult.LocationFloat = new DevExpress.Utils.PointFloat(245.375F, 4.000028F);
            this.xrSubTestResult.Name = "xrSubTestResult";
            this.xrSubTestResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSubTestResult.SizeF = new System.Drawing.SizeF(176.0416F, 15.16666F);
            this.xrSubTestResult.StylePriority.UseFont = false;
            this.xrSubTestResult.StylePriority.UseTextAlignment = false;
            this.xrSubTestResult.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel32
            // 
            this.xrLabel32.AutoWidth = true;
            this.xrLabel32.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel32.BorderWidth = 2F;
            this.xrLabel32.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.TestType")});
            this.xrLabel32.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel32.LocationFloat = new DevExpress.Utils.PointFloat(0F, 2.000014F);
            this.xrLabel32.Name = "xrLabel32";
            this.xrLabel32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel32.SizeF = new System.Drawing.SizeF(97.91666F, 17.16668F);
            this.xrLabel32.StylePriority.UseBorders = false;
            this.xrLabel32.StylePriority.UseBorderWidth = false;
            this.xrLabel32.StylePriority.UseFont = false;
            this.xrLabel32.StylePriority.UseTextAlignment = false;
            this.xrLabel32.Text = "xrLabel32";
            this.xrLabel32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel32.Visible = false;
            this.xrLabel32.WordWrap = false;
            // 
            // xrPictureSubTestResult
            // 
            this.xrPictureSubTestResult.LocationFloat = new DevExpress.Utils.PointFloat(222.4583F, 4.000028F);
            this.xrPictureSubTestResult.Name = "xrPictureSubTestResult";
            this.xrPictureSubTestResult.SizeF = new System.Drawing.SizeF(22.9167F, 19.99999F);
            this.xrPictureSubTestResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.GroupUnion = DevExpress.XtraReports.UI.GroupFooterUnion.WithLastDetail;
            this.GroupFooter1.HeightF = 0F;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrJobSummary,
            this.xrLine2,
            this.lblMainHeading,
            this.xrPictureBoxLogo});
            this.PageHeader.HeightF = 28.125F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrJobSummary
            // 
            this.xrJobSummary.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 25.08334F);
            this.xrJobSummary.Name = "xrJobSummary";
            this.xrJobSummary.SizeF = new System.Drawing.SizeF(657.9167F, 0F);
            // 
            // xrLine2
            // 
            this.xrLine2.BorderWidth = 1.5F;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 24F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(706.9167F, 2.166668F);
            this.xrLine2.StylePriority.UseBorderWidth = false;
            // 
            // lblMainHeading
            // 
            this.lblMainHeading.Font = new System.Drawing.Font("Arial Unicode MS", 11F, System.Drawing.FontStyle.Bold);
            this.lblMainHeading.LocationFloat = new DevExpress.Utils.PointFloat(186.4583F, 0F);
            this.lblMainHeading.Name = "lblMainHeading";
            this.lblMainHeading.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMainHeading.SizeF = new System.Drawing.SizeF(453.5416F, 23F);
            this.lblMainHeading.StylePriority.UseFont = false;
            this.lblMainHeading.StylePriority.UseTextAlignment = false;
            this.lblMainHeading.Text = "Northwind Test Systems Certified - Test Report";
            this.lblMainHeading.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.lblMainHeading.WordWrap = false;
            // 
            // xrPictureBoxLogo
            // 
            this.xrPictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBoxLogo.Image")));
            this.xrPictureBoxLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBoxLogo.Name = "xrPictureBoxLogo";
            this.xrPictureBoxLogo.SizeF = new System.Drawing.SizeF(186.2199F, 23F);
            this.xrPictureBoxLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // GroupFooter2
            // 
            this.GroupFooter2.Expanded = false;
            this.GroupFooter2.HeightF = 0F;
            this.GroupFooter2.Name = "GroupFooter2";
            this.GroupFooter2.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            // 
            // rptTestsMain
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.GroupHeader1,
            this.DetailReport,
            this.DetailReport1,
            this.DetailReport2,
            this.PageHeader,
            this.GroupFooter2});
            this.DataSourceSchema = resources.GetString("$this.DataSourceSchema");
            this.Margins = new System.Drawing.Printing.Margins(58, 59, 36, 39);
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

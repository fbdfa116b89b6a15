/*
 * Fills in a DevExpress test report at print time, one GroupHeader1 group per test row.
 * GroupHeader1's handler reads the row's test type and picks what prints: the fiber subreport, the
 * TDR subreport, or the three detail reports for wiremap, pair data and sub-tests. For
 * twisted-pair and coax tests it also stores the filter strings, the valid pairs, PairsTable and
 * TestHasCharts in fields. The sub-test handlers read those fields later. GroupHeader4, grouped on
 * TestTypeID at level 1, encloses GroupHeader3, grouped on HeadType, so ValidPairs and
 * _currentCharts are filled before GroupHeader3 uses them. Callers set the public properties
 * before printing, and most handlers catch and log their own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlServerCe;


using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Drawing;
using static LANTATOR.Utilities;

namespace LANTATOR
{
    public partial class rptTestsMain2 : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Added to the zero-based page index in xrLabelPageNumber_PrintOnPage. With 1 the first
        /// page reads 1; with 5 it reads 5.
        /// </summary>
        private int _startPageNumber = 1;
        /// <summary>
        /// Replaced through ReportDataSet. Handlers read its "PassFail" table by name and its table
        /// at index 2 by position, so the caller must keep that table order.
        /// </summary>
        private DataSet _dataset = new DataSet();
        /// <summary>
        /// Recreated by GroupHeader4 for each sub-test group, and only when TestHasCharts is true.
        /// </summary>
        private ChartDataSourceHelper CH;
        /// <summary>
        /// Holds two chart images as bytes. GroupHeader3 uses index 0 when HeadType is "DH" and
        /// index 1 otherwise. GroupHeader4 resets it to two nulls for every sub-test group.
        /// </summary>
        private byte[][] _currentCharts;

        /// <summary>
        /// Pasted unchanged between the parentheses of DetailReport2's "TestType in (...)" filter,
        /// so its items must already be valid filter literals.
        /// </summary>
        private string _validSubTests;
        /// <summary>
        /// Set twice in GroupHeader1: first to the raw pair string, then to the standard-pairs
        /// version. GroupHeader4 then turns it into ValidPairs.
        /// </summary>
        private string _validPairs;
        /// <summary>
        /// Pair IDs for the current sub-test type. GroupHeader3 joins them into its PairID filter,
        /// and every chart call in GroupHeader4 receives them.
        /// </summary>
        private int[] ValidPairs;

        /// <summary>
        /// Cleared at the start of each print and set once the job summary has been bound. Later
        /// data demands in the same print then hide the summary subreport.
        /// </summary>
        private bool _summaryShown = false;
        /// <summary>
        /// Passed by reference to ReportLauncher.ResetGroupFields at the start of every
        /// SetSortOrder call, so that helper can read and replace it across repeated prints.
        /// </summary>
        private GroupField[] _designGroupFields;
        private bool _showJobSummary;
        private UnitType _unitType;
        private WiremapOptions _wiremapType;
        private ChartType _chartType;

        /// <summary>
        /// Only read in the ACR-N chart branch of GroupHeader4. When true, the chart pair there is
        /// built from Insertion Loss charts instead of an ACR-N chart.
        /// </summary>
        private bool _isLanTEKI;

        /// <summary>
        /// Set in GroupHeader1 only for twisted-pair or coax tests and read in GroupHeader3. For
        /// any other test type it keeps the value from the last such test.
        /// </summary>
        private bool isCoax = false;

        /// <summary>
        /// When false, the job summary handler hides the summary subreport instead of binding it.
        /// </summary>
        public bool ShowJobSummary
        {
            get { return _showJobSummary; }
            set { _showJobSummary = value; }
        }

        public UnitType UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        public WiremapOptions WiremapType
        {
            get { return _wiremapType; }
            set { _wiremapType = value; }
        }

        public ChartType ChartType
        {
            get { return _chartType; }
            set { _chartType = value; }
        }

        public bool IsLanTEKI
        {
            get { return _isLanTEKI; }
            set { _isLanTEKI = value; }
        }

        /// <summary>
        /// Exposes the bottom-margin page label whose text xrLabelPageNumber_PrintOnPage rewrites
        /// on every page.
        /// </summary>
        public XRLabel PageLabel
        {
            get
            {
                return xrLabelPageNumber;
            }
        }

        

        /// <summary>
        /// Write-only. If the set DataSet lacks a "PassFail" table, the wiremap and sub-test result
        /// lookups fail inside their try blocks and those labels stay unset.
        /// </summary>
        public DataSet ReportDataSet
        {
            set { _dataset = value; }
        }

        public int StartPageNumber
        {
            set { _startPageNumber = value; }
        }

        /// <summary>
        /// PDFOnly makes Detail1 and GroupHeader3 show images stored in the bound rows instead of
        /// generating or looking them up.
        /// </summary>
        PDFType _pdfType;

        public PDFType PDFType
        {
            get { return _pdfType; }
            set { _pdfType = value; }
        }
        public rptTestsMain2(UnitType unitType,ChartType chartType)
        {
            // Must run first, because it creates every band and control the following lines
            // subscribe to or replace.
            InitializeComponent();
            _unitType = unitType;
            _chartType = chartType;
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(rptTestsMain_BeforePrint);
            GroupHeader1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(GroupHeader1_BeforePrint);
            GroupFooter1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(GroupFooter1_BeforePrint);
            Detail1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(Detail1_BeforePrint);
            DetailReport2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(DetailReport2_BeforePrint);
            GroupHeader3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(GroupHeader3_BeforePrint);
            GroupHeader4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(GroupHeader4_BeforePrint);
            xrLabelPageNumber.PrintOnPage += new PrintOnPageEventHandler(xrLabelPageNumber_PrintOnPage);

            // Replaces the fiber subreport source built by the designer with one that takes the
            // unit type. ReportSourceLantekFiber_DataSourceDemanded casts the source to
            // SubTestLantekFiber3, so this type must stay.
            xrSubreportLantekFiber.ReportSource = new SubTestLantekFiber3(_unitType);
            xrSubReportLantekTDR.ReportSource = new rptLantekTDR();

            // The summary handler is attached to this new source instance. Assigning another
            // ReportSource later would drop the subscription.
            this.xrJobSummary.ReportSource = new rptJobSummary();
            this.xrJobSummary.ReportSource.DataSourceDemanded += new EventHandler<EventArgs>(ReportSourceSummary_DataSourceDemanded);
            PageFooter.BeforePrint += new System.Drawing.Printing.PrintEventHandler(PageFooter_BeforePrint);
            // Sets the handset icons from embedded resources, so they take the place of the
            // ImageUrl paths set in the designer.
            SetHandsetImages();

            // The logo is loaded once here, not per print, so a project change after construction
            // is not picked up.
            this.ShowLogo();
        }

        private void PageFooter_BeforePrint(object sender, EventArgs e)
        {
            // The footer band itself has no controls. Its BeforePrint only refreshes the
            // "Created:" timestamp label, which sits in the bottom margin.
            this.lblReportDate.Text = StringHelper.FirstCharToUpper(DateTime.Now.ToString("MMMM dd yyyy hh:mm:ss tt"));
        }

        private void SetHandsetImages()
        {
            // new Bitmap copies each resource image, so the picture boxes own their own bitmaps.
            pbxDHIcon.Image = new Bitmap(global::LANTATOR.Properties.Resources.DH);
            pbxRHIcon.Image = new Bitmap(global::LANTATOR.Properties.Resources.RH);
        }

        void rptTestsMain_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Reset on every print, so a re-print shows the job summary again and undoes the
            // hiding done during the previous print.
            _summaryShown = false;
            this.xrJobSummary.Visible = true;
            SetSortOrder();
            Localize();
        }

        void ShowLogo()
        {
            Image img = DataSourceHelper.GetLogo(ReportDataSourceHelper.Project);
            // A null logo keeps the default image loaded from the report's resources.
            if (img != null)
                this.xrPictureBoxLogo.Image = img;
        }


        /// <summary>
        /// Called directly from GroupHeader1 with the test row. It builds a three-table DataSet
        /// ("Tests" holding one TestID row, "FiberAutoTest" and "FiberLength") so the subreport can
        /// walk from the test row to its child rows.
        /// </summary>
        void ReportSourceLantekFiber_DataSourceDemanded(DataRowView Row)
        {
          
            try
            {

                string testType = Row["TestType"].ToString();
                string tester = Row["Tester"].ToString();
                // For non-fiber rows it returns before touching any visibility.
                if (!DataSourceHelper.IsFiber(testType))
                    return;
                this.xrSubreportLantekFiber.Visible = true;
                // Fiber tests print only through the fiber subreport, so the wiremap, pair and
                // sub-test detail reports are hidden.
                this.DetailReport.Visible = false;
                this.DetailReport1.Visible = false;
                this.DetailReport2.Visible = false;

                DataSourceHelper dataSourceHelper = new DataSourceHelper(ReportDataSourceHelper.Project);
                // The ID goes through Convert.ToInt32 before being joined into the query. A
                // non-numeric ID throws and ends in the catch below.
                DataTable dtTestID = ReportDataSourceHelper.Project.GetDataTable("Select ID as TestID from Test where ID="
                    + Convert.ToInt32(Row["ID"]));
                DataTable dt = dataSourceHelper.GetLantekFiberAutotestTable(Convert.ToInt32(Row["ID"]), testType,JobType);
                DataTable dtFiberLength = dataSourceHelper.GetLantekFiberLengthTable(Convert.ToInt32(Row["ID"]), _unitType);

                DataSet ds = new DataSet();
                ds.Tables.Add(dtTestID);
                ds.Tables[0].TableName = "Tests";

                ds.Tables.Add(dt);//don't change
                ds.Tables[1].TableName = "FiberAutoTest";
                ds.Tables.Add(dtFiberLength);
                ds.Tables[2].TableName = "FiberLength";
                // The auto-test relation uses the second column of dt and the length relation the
                // first column of dtFiberLength, so those positions must hold the test ID. By
                // default, adding a relation also adds a foreign-key constraint, which throws if a
                // child ID has no parent row.
                ds.Relations.Add(new DataRelation("FiberAutoTest", dtTestID.Columns[0], dt.Columns[1]));
                ds.Relations.Add(new DataRelation("FiberLength", dtTestID.Columns[0], dtFiberLength.Columns[0]));
                xrSubreportLantekFiber.ReportSource.DataSource = ds;

                ((SubTestLantekFiber3)xrSubreportLantekFiber.ReportSource).SetFiberTek3(DataSourceHelper.IsLanTEKIII(tester));
                // DataMember becomes "Tests", the name given to the first table above.
                xrSubreportLantekFiber.ReportSource.DataMember = ((DataSet)xrSubreportLantekFiber.ReportSource.DataSource).Tables[0].TableName;
            }
            catch
            {
                // A failure anywhere above leaves the fiber subreport visible with whatever source
                // it held before.
                Console.WriteLine("Exception in : ReportSourceLantekFiber_DataSourceDemanded");
            }
        }

        /// <summary>
        /// Called directly from GroupHeader1. It only replaces the chart image inside the TDR
        /// subreport and binds no data source.
        /// </summary>
        void ReportSourceLantekTDR_DataSourceDemanded(DataRowView Row)
        {
            if (Row == null)
                return;
            string testType = Row["TestType"].ToString();

            if (!DataSourceHelper.IsTDR(testType)&&!DataSourceHelper.IsTDRTP(testType))
            {
                return;
            }
            DataSourceHelper dataSourceHelper= new DataSourceHelper(ReportDataSourceHelper.Project);
            // Reads Row["TestID"], whereas the fiber path reads Row["ID"]. An empty result makes
            // Rows[0] throw, and there is no catch here, so the exception reaches GroupHeader1's
            // catch.
            DataTable dt = dataSourceHelper.AddTDRChart(dataSourceHelper.GetTDRTable(Convert.ToInt32(Row["TestID"])),testType);
            ((rptLantekTDR)xrSubReportLantekTDR.ReportSource).PictureBoxTDRChart.Image = ImageHelper.ByteArrayToImage((byte[])dt.Rows[0]["Chart"]);   
        }

        void ReportSourceSummary_DataSourceDemanded(object sender, EventArgs e)
        {
            try
            {
                // The summary is bound at most once per print. Every later demand, or any demand
                // when ShowJobSummary is false, hides the subreport.
                if (!_showJobSummary || _summaryShown)
                {
                    this.xrJobSummary.Visible = false;
                    return;
                }
                // ParentID comes from the main report's current row at the moment the subreport
                // demands data.
                DataTable dtJobSummary = DataSourceHelper.CreateJobSummaryTable(ReportDataSourceHelper.Project, Convert.ToInt32(GetCurrentColumnValue("ParentID")), _unitType, TestIDCSV);
                xrJobSummary.ReportSource.DataSource = dtJobSummary;
                xrJobSummary.ReportSource.DataMember = ((DataTable)xrJobSummary.ReportSource.DataSource).TableName;
                _summaryShown = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in : ReportSourceSummary_DataSourceDemanded->"+ex.Message);
            }                
        }

        void GroupFooter1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {
                
            DataRowView Row = (DataRowView)DetailReport2.GetCurrentRow();
            if (Row == null)
                return;

            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in : GroupFooter1_BeforePrint->"+ex.Message);
            }                
        }

        void Detail1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {


            DataRowView Row;
             // The caption is set before the try can fail further down, so it is always localized.
             this.lblWiremap.Text = TS.Wiremap;

            // In PDFOnly mode the wiremap image is taken straight from DetailReport's current
            // "Tests.Wiremap" row, and a missing row clears it.
            if (_pdfType == PDFType.PDFOnly)
            {
               
                 Row = (DataRowView)DetailReport.GetCurrentRow();
                if (Row == null)
                    xrPictureBox1.Image = null;
                else
                    xrPictureBox1.Image = ImageHelper.ByteArrayToImage((byte[])Row["Wiremap"]);
            }
            else
            {
                Row = (DataRowView)GetCurrentRow();

                DataSourceHelper dataHelper = new DataSourceHelper(ReportDataSourceHelper.Project);
               

                // Fetches the wiremap row with fixed arguments for twisted-pair data on the
                // current test.
                System.Data.DataTable dt = dataHelper.GetDataTable("LANTEK", Convert.ToInt32(GetCurrentColumnValue("TestID")), 2, this.UnitType, this.WiremapType, this.ChartType, "Twisted Pair", false,false);
                
                // A null or empty result returns early, so the picture and the band's visibility
                // stay as the previous record left them.
                if (dt == null) return;
                if (dt.Rows.Count == 0) return;
                
                Image image = ImageHelper.ByteArrayToImage((byte[])dt.Rows[0]["Wiremap"]);
                
                // Coax tests and rows without an image hide the whole band.
                if (image == null || DataSourceHelper.IsCoax(GetCurrentColumnValue("TestType").ToString()))
                {
                    Detail1.Visible = false;
                    xrPictureBox1.Image = null;
                }
                else
                {
                    Detail1.Visible = true;
                    xrPictureBox1.Image = image;
                    
                    // Column 2 of the PassFail row holds the result string. With no match, the
                    // length, fault and result labels keep earlier values.
                    DataRow[] rows = _dataset.Tables["PassFail"].Select("TestID=" + GetCurrentColumnValue("TestID") + " And TestType='Wiremap'");
                    if (rows.Length == 0) return;
                    
                    string PassFail = rows[0][2].ToString();
                    this.lblWiremapLength.Text = TS.Length + ": " + dt.Rows[0]["Length"].ToString();
                    this.lblFaults.Text = dt.Rows[0]["Faults"].ToString();
                    // The faults box is hidden when the text equals the localized "none" string.
                    if (lblFaults.Text.Equals(TS.None))
                        this.lblFaults.Visible = false;
                    else
                        this.lblFaults.Visible = true;

                    this.xrWiremapTestResult.Text = DataSourceHelper.GetTranslatedResult(PassFail);
                    this.xrPictureBoxWiremapResult.Image = DataSourceHelper.GetPassFailImageSmall(PassFail);
                    
                }
            }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in : Detail1_BeforePrint->"+ex.Message);
            }                
        }

        void DetailReport1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {

                DataRowView Row = (DataRowView)DetailReport1.GetCurrentRow();
                if (Row[2].ToString() == "Headroom" && Row[3].ToString().Split(" ".ToCharArray()).GetValue(0).ToString() == ".0")
                    e.Cancel = true;
                if (Row[2].ToString() == "Headroom" && Row[3].ToString().Split(" ".ToCharArray()).GetValue(0).ToString() != ".0")
                {
                    Row[4] = Row[3].ToString();
                }
                this.lblPairDataTestType.Text = DataSourceHelper.GetTranslatedPairDataTestTypeName(Row[2].ToString());
                if (Row["ResultValue"] == null)
                    return;
                this.xrPictureBox2.Image = DataSourceHelper.GetPassFailImageSmall(Row["ResultValue"].ToString());


            }
            catch
            {
                Console.WriteLine("Exception in : DetailReport1_BeforePrint");
            }
        }

        void GroupHeader1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {

                // Reads the main report's current test row, the same row the header table's
                // bindings print.
                DataRowView Row = (DataRowView)GetCurrentRow();

                if (Row == null)
                    return;
                string testType = Row["TestType"].ToString();

                // Computed for every test type, before the branch below. xrNVP_BeforePrint prints
                // this value in the header table.
                Nvp = MathHelper.GetSmallestNVP(Row.Row);
               

                // Only twisted-pair or coax tests get pair and sub-test filters, a pair data
                // source, and a fresh TestHasCharts value. For other types all of these keep what
                // the last such test set.
                if (DataSourceHelper.IsTwistedCoax(testType))
                {
                    int TestID = (int)Row["TestID"];
                    isCoax = DataSourceHelper.IsCoax(testType);
                    _validSubTests = DataSourceHelper.GetValidSubTestsString(ReportDataSourceHelper.Project, TestID);
                    _validPairs = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, TestID, false);
                    string validPairDataTests = DataSourceHelper.GetValidPairDataString(ReportDataSourceHelper.Project, TestID);
                    string allPairs = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, TestID, true);
                    // PairsTable is built from all pairs (the third argument true), while
                    // _validPairs is narrowed to the standard pairs in that table.
                    PairsTable = DataSourceHelper.GetPairsWithRelevanceDataTable(allPairs);
                    string[] pairs = DataSourceHelper.CreatePairArrayFromPairString(_validPairs);
                    _validPairs = DataSourceHelper.GetStandardPairsString(pairs, PairsTable);
                    DetailReport1.FilterString = "TestType in (" + validPairDataTests + ") ";
                    // These filters restrict the pair-data and sub-test detail reports to types
                    // valid for this test.
                    DetailReport2.FilterString = "TestType in (" + _validSubTests + ")";

                    DataSourceHelper dsHelper = new DataSourceHelper(ReportDataSourceHelper.Project);
                    TestHasCharts = dsHelper.TestHasCharts(TestID);
                    DetailedReportDataSource ds = new DetailedReportDataSource(ReportDataSourceHelper.Project, (int)Row["TestID"],_unitType);
                    DataTable table = ds.GetPairData(isCoax);
                    LinkPairDataSource(table);
     
                }
                string passFail = Row["Result"].ToString();
                this.pbxTestResult.Image = DataSourceHelper.GetPassFailImageBig(passFail);
                // Stored frequencies are divided by 10 with integer division. StartFreq 10 and
                // StopFreq 2505 give "1 - 250" followed by TS.sMHz.
                this.lblFreqRange.Text = (Convert.ToInt32(Row["StartFreq"]) / 10).ToString().Trim() + " - "
                    + (Convert.ToInt32(Row["StopFreq"]) / 10).ToString().Trim() + TS.sMHz;
                lblDate.Text = StringHelper.FirstCharToUpper(Utilities.formatdateTimeStruct(Convert.ToUInt32(Row["DateTime"])).Date.ToString("MMMM dd yyyy"));
                // TimeOfDay is a TimeSpan, so "g" prints the short general form such as 9:05:07,
                // with no AM/PM.
                lblTime.Text = Utilities.formatdateTimeStruct(Convert.ToUInt32(Row["DateTime"])).TimeOfDay.ToString("g"); 
                lblTestSummary.Text = " " + DataSourceHelper.GetTranslatedResult(passFail);
                // Cleared first so a calibration date from the previous test never carries over.
                this.cellCalibrationDate.Text = "";
                // Three checks must all pass: the AddCalibrationDate flag is on, the value is not
                // DBNull, and it is not "0". Otherwise the cell stays blank.
                if (AddCalibrationDate)
                    if (!Convert.IsDBNull(Row["CalDateTime_NE"]))
                        if (Row["CalDateTime_NE"].ToString() != "0")
                        {
                            cellCalibrationDate.Text = "Cal: " + Utilities.formatdateTimeStruct(Convert.ToUInt32(Row["CalDateTime_NE"])).ToString("dd/MM/yyyy");
                        }
                // All three detail reports start hidden. Only the plain twisted-pair branch below
                // shows them again.
                DetailReport.Visible = false;
                DetailReport1.Visible = false;
                DetailReport2.Visible = false;
                

            
                if (DataSourceHelper.IsFiber(testType))
                {
                    // HeightF is set to 0 as well as Visible to false, so the hidden subreport
                    // takes no vertical space in the header.
                    xrSubReportLantekTDR.HeightF = 0;
                    xrSubReportLantekTDR.Visible = false;
                    xrSubreportLantekFiber.Visible = true;
                    xrSubReportLantekTDR.ReportSource.DataSource = null;
                    ReportSourceLantekFiber_DataSourceDemanded(Row);
                    this.cellMFGDB.Text = TS.TestType + ":";
                    // The binding is cleared before re-adding, so the cell keeps a single Text
                    // binding. Fiber tests show the test type in the MFGDB row instead of the
                    // manufacturer cable name.
                    this.lblCodeName.DataBindings.Clear();
                    this.lblCodeName.DataBindings.AddRange(new XRBinding[]
                        {new XRBinding("Text", null, "Tests.TestType"," {0}")});

                }
                else
                {
                    // Plain twisted-pair tests collapse both special subreports and clear their
                    // data sources.
                    if (!DataSourceHelper.IsTDR(testType) && !DataSourceHelper.IsTDRTP(testType))
                    {
                        xrSubreportLantekFiber.HeightF = 0;
                        xrSubreportLantekFiber.Visible = false;
                        xrSubReportLantekTDR.HeightF = 0;
                        xrSubReportLantekTDR.Visible = false;
                        this.DetailReport.Visible = true;
                        this.DetailReport1.Visible = true;
                        this.DetailReport2.Visible = true;
                        xrSubreportLantekFiber.ReportSource.DataSource = null;
                        xrSubReportLantekTDR.ReportSource.DataSource = null;
                        // Restores the MFGDB caption and binding that a fiber test may have
                        // changed.
                        this.cellMFGDB.Text = TS.sMFGDB + ":";
                        this.lblCodeName.DataBindings.Clear();
                        this.lblCodeName.DataBindings.AddRange(new XRBinding[]
                        {new XRBinding("Text", null, "Tests.ManufacturerCableName", " {0}")});
                        
                    }
                    else
                        if (DataSourceHelper.IsTDR(testType)||DataSourceHelper.IsTDRTP(testType))
                        {
                            xrSubreportLantekFiber.HeightF = 0;
                            xrSubreportLantekFiber.Visible = false;
                            xrSubReportLantekTDR.Visible = true;
                            xrSubreportLantekFiber.ReportSource.DataSource = null;
                            // TDR tests keep the detail reports hidden, and the MFGDB caption and
                            // binding stay as the last fiber or twisted-pair test set them.
                            ReportSourceLantekTDR_DataSourceDemanded(Row);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in : GroupHeader1_BeforePrint->" + ex.Message);
            }                
        }

        void SetSortOrder()
        {
            // Group fields are reset first, so sort fields added by an earlier print do not pile
            // up.
            ReportLauncher.ResetGroupFields(GroupHeader1, ref _designGroupFields);
            // A null SortOrder passes this check and throws at Split inside the try, leaving the
            // reset fields in place.
            if (SortOrder == "")
                return;
            try
            {
                
                foreach (string s in SortOrder.Split(','))
                {


                        // Each entry is "Field DIR". Any direction other than "ASC" sorts
                        // descending, and an entry with no direction throws at GetValue(1) and
                        // stops the loop.
                        GroupHeader1.GroupFields.Add(new GroupField(s.Trim().Split(' ').GetValue(0).ToString(), s.Trim().Split(' ').GetValue(1).ToString() == "ASC" ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending));


                    
                }
                // "JobName ASC, DateTime DESC" adds JobName ascending and DateTime descending. The
                // field at index 0 is then removed and TestID is appended, so TestID becomes the
                // last sort key and groups still split per test.
                GroupHeader1.GroupFields.RemoveAt(0);
                GroupHeader1.GroupFields.Add(new GroupField("TestID"));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in : SetSortOrder->" + ex.Message);
            }
                
        }


        void LinkPairDataSource(DataTable dataTable)
        {
            // Hidden first, so a null or empty table leaves the pair-data subreport hidden for
            // this test.
            this.rptSubPairData.Visible = false;
            if (dataTable == null) return;
            if (dataTable.Rows.Count == 0) return;
            try
            {
            this.rptSubPairData.Visible = true;
            // A new subreport instance per test keeps one test's unit type and data out of the
            // next. UnitType is set before the data source is attached.
            this.rptSubPairData.ReportSource = new rptTestsMainSubPairData();
            ((rptTestsMainSubPairData)this.rptSubPairData.ReportSource).UnitType = _unitType;
            this.rptSubPairData.ReportSource.DataSource = dataTable;
            this.rptSubPairData.ReportSource.DataMember = ((DataTable)this.rptSubPairData.ReportSource.DataSource).TableName;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in : LinkPairDataSource->" + ex.Message);
            }                
        }

        void ClearPairColumn(string ColumnName)
        {
            foreach (DataRow r in ((DataSet)DetailReport1.DataSource).Tables["PairData"].Rows)
            {
                r[ColumnName] = "";
            }
        }

        void DetailReport2_BeforePrint(object sender, EventArgs e)
        {
            DataRowView Row = (DataRowView)GetCurrentRow();
            if (Row == null)
                return;
        }

        void GroupHeader3_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            
            try
            {

            DataRowView Row = (DataRowView)DetailReport2.GetCurrentRow();
            if (Row == null)
                return;
            #region TestChart
                // In PDFOnly mode the chart comes from the sub-test row itself, and DBNull clears
                // the picture.
                if (_pdfType == PDFType.PDFOnly)
                {
                    xrPictureBox3.Image = Convert.IsDBNull(Row["Chart"]) ? null : ImageHelper.ByteArrayToImage((byte[])Row["Chart"]);
                }
                else
                {
                    // When _currentCharts is null the picture keeps its previous image.
                    if (_currentCharts != null)
                    {
                        if (Row["HeadType"].ToString() == "DH")
                        {
                            if (_currentCharts[0] == null)
                                xrPictureBox3.Image = null;
                            else
                                xrPictureBox3.Image = ImageHelper.ByteArrayToImage(_currentCharts[0]);
                        }
                        else
                        {
                            if (_currentCharts[1] == null)
                                xrPictureBox3.Image = null;
                            else
                                xrPictureBox3.Image = ImageHelper.ByteArrayToImage(_currentCharts[1]);
                        }
                    }
                }
            #endregion

            #region Subtests
                // A new SubTests2 is built for every head-type group. Sub-test types containing
                // "TD" get it hidden, with no pair data.
                SubTests2 st = new SubTests2();
                if (Row["TestType"].ToString().Contains("TD"))
                {
                    st.SetVisibility(false);
                }
                else
                {
                    string json = "";
                    foreach (int i in ValidPairs)
                        json += i + ",";
                    json = json.TrimEnd(',');
                    // With ValidPairs {1,3}, TestID 7, TestTypeID 2 and HeadTypeID 1, this gives
                    // "TestID=7 And TestTypeID=2 And HeadTypeID=1 AND PairID in (1,3)".
                    string filter = "TestID=" + Row["TestID"].ToString() + " And TestTypeID=" + Row["TestTypeID"].ToString()
                        + " And HeadTypeID=" + Row["HeadTypeID"].ToString() + " AND PairID in (" + json + ")";
                    // CopyToDataTable throws when nothing matches. The catch then leaves
                    // xrSubreport1 holding the hidden, empty subreport set here.
                    st.SetVisibility(false);
                    this.xrSubreport1.ReportSource = st;
                    DataTable dtPairData = _dataset.Tables[2].Select(filter).CopyToDataTable();
                    // Pair relevance from PairsTable is applied before the coax overlap step, and
                    // both work on the "Pair" column.
                    DataTable clonedDtPairData = DataSourceHelper.ApplyPairRelevance(dtPairData, PairsTable, "Pair");
                    
                    if (isCoax)
                        clonedDtPairData = DataSourceHelper.OverLapPairForCoax(clonedDtPairData, "Pair");
                    // The DataMember must match this table name, which is why it is read back from
                    // the table.
                    clonedDtPairData.TableName = "NewTable";
                    st.DataSource = clonedDtPairData;
                    st.DataMember = ((DataTable)st.DataSource).TableName;
                    st.SetVisibility(true);
                }


                // Assigned after both branches, so the TD case also gets its hidden subreport.
                this.xrSubreport1.ReportSource = st;
                #endregion
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in : GroupHeader3_BeforePrint->" + ex.Message);
            }


        }

        void GroupHeader4_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {

            DataRowView Row = (DataRowView)DetailReport2.GetCurrentRow();
            if (Row == null)
                return;
            string currentTest = Row["TestType"].ToString();
            int TestID = Convert.ToInt32(Row["TestID"]);
            DataTable dt;

                // ValidPairs comes from the pairs listed in table 2 of DetailReport2's source for
                // this sub-test type. CopyToDataTable throws when no row matches, so the rest of
                // this handler is skipped.
                dt = ((DataSet)DetailReport2.DataSource).Tables[2].Select("TestType = '" + currentTest + "'").CopyToDataTable();
                ValidPairs = DataSourceHelper.GetValidPairsIDs(dt, _validPairs, "Pair");
        

            this.lblSubTestType.Text = DataSourceHelper.GetTranslatedTestTypeName(currentTest);
            
            // Reset to two nulls, so a test without charts makes GroupHeader3 clear its chart
            // picture.
            _currentCharts = new byte[2][];
            if (TestHasCharts)
            {
                
                CH = new ChartDataSourceHelper();
                DataRowView currentRow = (DataRowView)GetCurrentRow();
                #region ACR-N
                _currentCharts = new byte[2][];
                // For ACR-N, the two Insertion Loss or ACR-N charts are passed to the NEXT chart
                // call, which returns the final image pair.
                if (currentTest == "ACR-N")
                {
                    ZedGraph.ZedGraphControl[] acr_f_DH = new ZedGraph.ZedGraphControl[2];
                    if (_isLanTEKI)
                    {
                        acr_f_DH = CH.GetCharts(ReportDataSourceHelper.Project, (int)currentRow["TestID"],
                    ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(currentRow["StartFreq"])),
                    Utilities.freqToIndex(Convert.ToInt32(currentRow["StopFreq"])),
                    ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), _chartType, ValidPairs, true, true, false);

                        ZedGraph.ZedGraphControl[] acr_f_RH = new ZedGraph.ZedGraphControl[2];
                        acr_f_RH = CH.GetCharts(ReportDataSourceHelper.Project, (int)currentRow["TestID"],
                    ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(currentRow["StartFreq"])),
                    Utilities.freqToIndex(Convert.ToInt32(currentRow["StopFreq"])),
                    ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), ChartType, ValidPairs, true, true, false);

                        // The first chart of the second call becomes element 1, so both elements
                        // come from the Insertion Loss query.
                        acr_f_DH[1] = acr_f_RH[0];

                    }
                    else
                    {
                         acr_f_DH = CH.GetCharts(ReportDataSourceHelper.Project, (int)currentRow["TestID"],
                    ChartViewer.GetSubTestDBID("ACR-N"), Utilities.freqToIndex(Convert.ToInt32(currentRow["StartFreq"])),
                    Utilities.freqToIndex(Convert.ToInt32(currentRow["StopFreq"])),
                    ReportDataSourceHelper.GetMaxPairsByTestTypeName("ACR-N"), _chartType, ValidPairs, true, true, false);

                    }

                    _currentCharts = CH.GetChartImage(ReportDataSourceHelper.Project, (int)currentRow["TestID"],
                    ChartViewer.GetSubTestDBID("NEXT"), Utilities.freqToIndex(Convert.ToInt32(currentRow["StartFreq"])),
                    Utilities.freqToIndex(Convert.ToInt32(currentRow["StopFreq"])),
                    ReportDataSourceHelper.GetMaxPairsByTestTypeName("NEXT"), _chartType, acr_f_DH, ValidPairs, true, true, false);

                    // The ZedGraph controls are disposed only after GetChartImage has produced the
                    // byte images, because that call receives them as input.
                    if (acr_f_DH[0] != null)
                        acr_f_DH[0].Dispose();
                    if (acr_f_DH[1] != null)
                        acr_f_DH[1].Dispose();
                    acr_f_DH = null;
                }
                #endregion

                #region PS ACR-N
                else if (currentTest == "PS ACR-N")
                {
                    ZedGraph.ZedGraphControl[] psacr_f = new ZedGraph.ZedGraphControl[2];
                    psacr_f = CH.GetCharts(ReportDataSourceHelper.Project, (int)currentRow["TestID"],
                    ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(currentRow["StartFreq"])),
                    Utilities.freqToIndex(Convert.ToInt32(currentRow["StopFreq"])),
                    ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), _chartType, ValidPairs, true, true, false);

                    ZedGraph.ZedGraphControl[] psacr_RH_f = new ZedGraph.ZedGraphControl[2];
                    psacr_RH_f = CH.GetCharts(ReportDataSourceHelper.Project, (int)currentRow["TestID"],
                    ChartViewer.GetSubTestDBID("Insertion Loss"), Utilities.freqToIndex(Convert.ToInt32(currentRow["StartFreq"])),
                    Utilities.freqToIndex(Convert.ToInt32(currentRow["StopFreq"])),
                    ReportDataSourceHelper.GetMaxPairsByTestTypeName("Insertion Loss"), ChartType, ValidPairs, true, true, false);

                    // Same pairing as the ACR-N branch, but the final image comes from the PS NEXT
                    // chart.
                    psacr_f[1] = psacr_RH_f[0];

                    _currentCharts = CH.GetChartImage(ReportDataSourceHelper.Project, (int)currentRow["TestID"],
                    ChartViewer.GetSubTestDBID("PS NEXT"), Utilities.freqToIndex(Convert.ToInt32(currentRow["StartFreq"])),
                    Utilities.freqToIndex(Convert.ToInt32(currentRow["StopFreq"])),
                    ReportDataSourceHelper.GetMaxPairsByTestTypeName("PS NEXT"), _chartType, psacr_f, ValidPairs, true, true, false);

                    if (psacr_f[0] != null)
                        psacr_f[0].Dispose();
                    if (psacr_f[1] != null)
                        psacr_f[1].Dispose();
                    psacr_f = null; 
                }
                #endregion

                #region Standard

                else if (currentTest.Contains("TD"))
                {
                    // TD types end at a point index from GetTDPoints, which uses the smallest NVP,
                    // instead of at StopFreq. The NVP and unit type are also passed to the chart
                    // call.
                    int maxIndex = DataSourceHelper.GetTDPoints(ReportDataSourceHelper.Project, TestID, _unitType, MathHelper.GetSmallestNVP(currentRow.Row));
                    _currentCharts = CH.GetChartImage(ReportDataSourceHelper.Project, TestID, ChartViewer.GetSubTestDBID(currentTest), Utilities.freqToIndex(Convert.ToInt32(currentRow["StartFreq"])), maxIndex, ReportDataSourceHelper.GetMaxPairsByTestTypeName(currentTest), ChartType, null, ValidPairs, true, false,true,Convert.ToDouble(MathHelper.GetSmallestNVP(currentRow.Row)), _unitType);

                }
                else
                {
                    // Every other type charts its own sub-test ID over the test's frequency range.
                    _currentCharts = CH.GetChartImage(ReportDataSourceHelper.Project, (int)currentRow["TestID"],
                    ChartViewer.GetSubTestDBID(Row["TestType"].ToString()), Utilities.freqToIndex(Convert.ToInt32(currentRow["StartFreq"])),
                    Utilities.freqToIndex(Convert.ToInt32(currentRow["StopFreq"])),
                    ReportDataSourceHelper.GetMaxPairsByTestTypeName(Row["TestType"].ToString()), _chartType, null, ValidPairs, true, true, false);

                }
                #endregion
            }

            // A page break is shown before this group when the previous sub-test was NEXT, ACR-N,
            // PS NEXT or PS ACR-F. While prevTest is null the break keeps its current visibility.
            if (prevTest != null)
                if (prevTest == "NEXT" || prevTest == "ACR-N" || prevTest == "PS NEXT" || prevTest == "PS ACR-F")
                    xrGroupPageBreak.Visible = true;
                else xrGroupPageBreak.Visible = false;
            prevTest = currentTest;


            // Column 2 of the matching PassFail row is the result. With no row, the result label
            // and icon keep earlier values.
            DataRow[] rows = _dataset.Tables["PassFail"].Select("TestID=" + TestID + " And TestType='" + currentTest + "'");
            if (rows.Length == 0)
                return;
            
            string PassFail = rows[0][2].ToString();

            this.xrSubTestResult.Text = DataSourceHelper.GetTranslatedResult(PassFail);
            // "NA" still prints its translated text but clears the icon.
            if (PassFail == "NA")
                this.xrPictureSubTestResult.Image = null;
            else
            this.xrPictureSubTestResult.Image = DataSourceHelper.GetPassFailImageSmall(PassFail);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in : GroupHeader4_BeforePrint->" + ex.Message);
            }
        }


        void xrLabelPageNumber_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            try
            {
            // Start 1 and index 0 print page 1; start 3 and index 2 print page 5.
            xrLabelPageNumber.Text = TS.PageNumber + ": " + (_startPageNumber + e.PageIndex);
            // Checked on every page, so a cancel request stops page generation mid-document.
            if (WaitForm2.AllProcessessShouldBreak)
                StopPageBuilding();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in : xrLabelPageNumber_PrintOnPage->" + ex.Message);
            }
        }


        /// <summary>
        /// Built in GroupHeader1 from all of a test's pairs and used by GroupHeader3 to apply pair
        /// relevance.
        /// </summary>
        public DataTable PairsTable
        {
            get;
            set;
        }

        #region Localize
        /// <summary>
        /// Runs on every print and replaces the designer captions with the current translations.
        /// </summary>
        void Localize()
        {
            try
            {
                this.lblMainHeading.Text = TS.ReportTitle;
                // GroupHeader1 overwrites this cell with each test's translated result.
                this.lblTestSummary.Text = TS.TestSummary;
                // Keeps only the text before the first colon of TS.sJobName, so "Job Name: "
                // becomes "Job Name:".
                this.cellJobName.Text = TS.sJobName.Split(":".ToCharArray()).GetValue(0).ToString().Trim() + ":";
                this.cellTestName.Text = TS.sTestName + ":";
                this.cellLimit.Text = TS.sCableType + ":";
                // Reset each print because GroupHeader1 swaps this caption for fiber tests.
                this.cellMFGDB.Text = TS.sMFGDB + ":";
                this.cellNVP.Text = TS.csvNVP + ":";
                this.cellTestStandard.Text = TS.sTestStandard + ":";
                this.cellFreqRange.Text = TS.FreqRange + ":";
                this.cellFirmware.Text = TS.COL_FWVer + ":";
                this.cellTestSummary.Text = TS.TestSummary + ":";
                this.cellDateTested.Text = TS.DateTested + ":";
                this.cellTimeTested.Text = TS.TimeTested + ":";
                this.cellOperator.Text = TS.Operator + ":";
                this.cellContractor.Text = TS.Contractor + ":";
                this.cellCompany.Text = TS.Company + ":";
                this.lblCalibrationDate.Text = TS.CalibrationDate;
                this.cellUserNotes.Text = TS.UserNotes + ":";
                this.xrLabel6.Text = TS.Created; 
            }
            catch (Exception ex)
            {
                Console.WriteLine("Localize->" + ex.Message);
            }
        }
        #endregion



        /// <summary>
        /// When false, GroupHeader1 leaves the calibration cell blank for every test.
        /// </summary>
        public bool AddCalibrationDate { get; set; }

        private string _jobType;
        /// <summary>
        /// Passed to the fiber auto-test query.
        /// </summary>
        public string JobType
        {
            get { return _jobType; }
            set { _jobType = value; }
        }
        /// <summary>
        /// Passed unchanged to CreateJobSummaryTable when the job summary is bound.
        /// </summary>
        public string TestIDCSV { get; set; }
        /// <summary>
        /// Public, but GroupHeader1 overwrites it for every twisted-pair or coax test. GroupHeader4
        /// reads it.
        /// </summary>
        public bool TestHasCharts { get; set; }
        /// <summary>
        /// Comma-separated "Field ASC|DESC" entries read by SetSortOrder. An empty string keeps the
        /// default grouping.
        /// </summary>
        public string SortOrder { get; set; }


        private void xrNVP_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Replaces the text bound to Tests.PropRate1 with the NVP from GroupHeader1. A value
            // of 69.5 prints "69.5 %".
            xrNVP.Text = Nvp.ToString() + " %";

        }
        /// <summary>
        /// Stays 0 until GroupHeader1 handles its first test row.
        /// </summary>
        private decimal Nvp = 0;
        /// <summary>
        /// Last sub-test type seen by GroupHeader4. It carries across tests and is compared against
        /// the next group.
        /// </summary>
        private String prevTest = null;

    }
}

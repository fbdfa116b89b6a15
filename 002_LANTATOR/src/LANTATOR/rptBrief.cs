/*
 * Lays out a brief test report with DevExpress XtraReports, filling labels, images and subreports
 * from band events as each row prints. The constructor wires the band BeforePrint handlers, builds
 * the fiber, job summary and TDR subreports, then localizes the report and loads the logo. At the
 * start of each print, rptBrief_BeforePrint resets the job summary state, so the summary
 * subreport's DataSourceDemanded handler fills it once, for the first demand, from ParentID,
 * UnitType and TestIDCSV. For each pair-data detail row, Detail2_BeforePrint finds the matching
 * row in _pairDataTable and shows the worst-case pair, its value, the limit and a pass/fail image.
 * Callers set _validPairs, _pairDataTable, PairsTable, TestIDCSV and UnitType before printing,
 * because these handlers read them.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;
using System.Data;
using System.Drawing;
using System.Globalization;

namespace LANTATOR
{
    public partial class rptBrief : DevExpress.XtraReports.UI.XtraReport
    {
        private DataSet _dataSet;
        private PDFType _pdfType;
        /// <summary>
        /// Detail2_BeforePrint tests this with Contains against single-quoted pair names such as
        /// '7,8', so a pair counts as valid only when its quoted name appears somewhere in the
        /// string.
        /// </summary>
        public string _validPairs { get; set; }
        /// <summary>
        /// Rows are looked up by their TestType column; each row holds the pair cells "7,8", "3,6",
        /// "5,4" and "1,2", a "Limit" cell and, for Headroom rows, the value at column index 3.
        /// </summary>
        public DataTable _pairDataTable { get; set; }
        /// <summary>
        /// Maps RelID 0 to 3 onto the RelPair label for columns 7,8, 3,6, 5,4 and 1,2 in that
        /// order; each lookup takes element [0], so every RelID needs at least one row or the index
        /// throws.
        /// </summary>
        public DataTable PairsTable { get; set; }
        /// <summary>
        /// Passed unchanged to CreateJobSummaryTable, together with the current ParentID and the
        /// unit type.
        /// </summary>
        public string TestIDCSV { get; set; }
        /// <summary>
        /// Read only by the job summary DataSourceDemanded handler; when false, the summary
        /// subreport hides itself on its first demand.
        /// </summary>
        public bool ShowJobSummary
        {
            get { return _showJobSummary; }
            set { _showJobSummary = value; }
        }

        public UnitType UnitType
        {
            get { return _unitType; }
            set
            {
                // Setting this replaces the fiber subreport's ReportSource with a new instance
                // built for the unit, so any data source set on the previous instance is dropped;
                // set it before the report prints. The value also feeds the job summary table and
                // the fiber length table.
                _unitType = value;
                xrSubreportLantekFiber.ReportSource = new SubTestLantekFiber(_unitType);
            }
        }

        public Utilities.WiremapOptions WiremapType
        {
            get { return _wiremapType; }
            set { _wiremapType = value; }
        }

        public ChartType ChartType
        {
            get { return _chartType; }
            set { _chartType = value; }
        }

        private byte[][] _currentCharts;
        private ChartDataSourceHelper CH = new ChartDataSourceHelper();
        private UnitType _unitType;
        private Utilities.WiremapOptions _wiremapType;
        private ChartType _chartType;
        /// <summary>
        /// Starts at 1 and can only be changed through the write-only StartPageNumber property.
        /// </summary>
        private int _startPageNumber = 1;
        private bool _showJobSummary;
        /// <summary>
        /// Set once the job summary has been filled and reset by rptBrief_BeforePrint, which limits
        /// the summary to one showing per print run.
        /// </summary>
        private bool _summaryShown = false;
        private GroupField[] _designGroupFields;


        public rptBrief()
        {
            InitializeComponent();
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rptBrief_BeforePrint);
            // Handler names do not follow the band numbers: GroupHeader4 is served by
            // GroupHeader1_BeforePrint, Detail4 by Detail2_BeforePrint, and so on. Match bands to
            // handlers by this wiring, not by name.
            GroupHeader4.BeforePrint += new PrintEventHandler(this.GroupHeader1_BeforePrint);
            GroupFooter2.BeforePrint += new PrintEventHandler(this.GroupFooter1_BeforePrint);
            Detail4.BeforePrint += new PrintEventHandler(this.Detail2_BeforePrint);
            GroupHeader2.BeforePrint += new PrintEventHandler(this.GroupHeader3_BeforePrint);

            xrLabelPageNumber.PrintOnPage += new PrintOnPageEventHandler(this.xrLabelPageNumber_PrintOnPage);
            // _unitType is still the default value here, because the UnitType setter can only run
            // after construction. The UnitType setter rebuilds the fiber subreport with the set value.
            xrSubreportLantekFiber.ReportSource = new SubTestLantekFiber(_unitType);
            xrJobSummary.ReportSource = new rptJobSummary();
            // Only the job summary subreport gets a DataSourceDemanded handler; fiber and TDR
            // content is set by the methods that take a DataRowView.
            xrJobSummary.ReportSource.DataSourceDemanded += new EventHandler<EventArgs>(ReportSource_DataSourceDemanded);
            xrLantekTDR.ReportSource = new rptLantekTDR();
            Localize();
            // Runs once at construction, so the logo comes from whatever
            // ReportDataSourceHelper.Project is at that moment.
            ShowLogo();
        }

        //----------------------------------------------------------------
        private void rptBrief_BeforePrint(object sender, PrintEventArgs e)
        {
            // Runs at the start of each print or preview, so a re-rendered document shows the job
            // summary again; without this reset _summaryShown would stay true from the last run
            // and the summary would stay hidden.
            _summaryShown = false;
            xrJobSummary.Visible = true;
            SetSortOrder();
        }

        private void ShowLogo()
        {
            // When the helper returns no logo, the image set in the designer stays in place.
            Image logo = DataSourceHelper.GetLogo(ReportDataSourceHelper.Project);
            if (logo != null)
                xrPictureBoxLogo.Image = logo;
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

        public int StartPageNumber
        {
            set
            {
                _startPageNumber = value;
            }
        }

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

        //-------------------------------------------------------------
        //Populate the XRSubreport for Job Summary
        private void ReportSource_DataSourceDemanded(object sender, EventArgs e)
        {
            try
            {
                // The subreport is hidden rather than left empty when the summary is turned off or
                // when an earlier demand in this run already filled it.
                if (!_showJobSummary || _summaryShown)
                {
                    xrJobSummary.Visible = false;
                    return;
                }

                // ParentID comes from the main report's current row at the moment of the demand.
                // Convert.ToInt32 throws on DBNull; the empty catch absorbs that and leaves
                // _summaryShown false, so a later demand tries again.
                DataTable dt = DataSourceHelper.CreateJobSummaryTable(ReportDataSourceHelper.Project, Convert.ToInt32(this.GetCurrentColumnValue("ParentID")), _unitType,TestIDCSV);

                xrJobSummary.ReportSource.DataSource = dt;
                // DataMember is the table's own name, so the subreport binds to this single table.
                xrJobSummary.ReportSource.DataMember = ((DataTable)xrJobSummary.ReportSource.DataSource).TableName;
                _summaryShown = true;
            }
            catch  { }
        }

        private void ReportSourceLantekFiber_DataSourceDemanded(DataRowView Row)
        {
            try
            {
                // A null Row throws here, and the catch returns before any visibility changes.
                // Rows that are not fiber leave the bands untouched.
                string TestType = Row["TestType"].ToString();
                if (!DataSourceHelper.IsFiber(TestType))
                {
                    return;
                }

                // For fiber tests the fiber subreport takes the place of DetailReport1,
                // DetailReport3 and the GroupFooter2 band. This method never makes those visible
                // again.
                xrSubreportLantekFiber.Visible = true;
                DetailReport1.Visible = false;
                DetailReport3.Visible = false;
                GroupFooter2.Visible = false;
                

                DataSourceHelper DSH = new DataSourceHelper(ReportDataSourceHelper.Project);
                // The fiber subreport data source is built from three tables: Tests, FiberAutoTest
                // and FiberLength. The relations link column 0 of Tests to the test id of each child
                // table: column 1 of FiberAutoTest (column 0 is the fiber row's ID), column 0 of FiberLength.
                DataTable Tests = ReportDataSourceHelper.Project.GetDataTable(
                    "Select ID as TestID from Test where ID=" + Convert.ToInt32(Row["ID"]).ToString(CultureInfo.InvariantCulture));
                DataTable FiberAutoTest = DSH.GetLantekFiberAutotestTable(Convert.ToInt32(Row["ID"]), TestType,
                                                                "LanTEK JOB TYPE PARAMETER");
               
                DataTable FiberLength = DSH.GetLantekFiberLengthTable(Convert.ToInt32(Row["ID"]), _unitType);
                DataSet Source = new DataSet();
                Source.Tables.Add(Tests);             
                // Renaming after each Add makes the DataMember set below equal to "Tests" and
                // gives each child table the same name as its relation.
                Source.Tables[0].TableName = "Tests";
                Source.Tables.Add(FiberAutoTest);
                Source.Tables[1].TableName = "FiberAutoTest";
                Source.Tables.Add(FiberLength);
                Source.Tables[2].TableName = "FiberLength";
                // By default DataRelation creates a unique constraint on the Tests id and foreign
                // keys on the child tables. A child row whose test id is missing from Tests makes
                // Add throw; the catch then swallows it, with the fiber subreport already shown
                // but its source unchanged.
                Source.Relations.Add(new DataRelation("FiberAutoTest", Tests.Columns[0], FiberAutoTest.Columns[1]));
                Source.Relations.Add(new DataRelation("FiberLength", Tests.Columns[0], FiberLength.Columns[0]));

                xrSubreportLantekFiber.ReportSource.DataSource = Source;
                xrSubreportLantekFiber.ReportSource.DataMember = ((DataSet)xrSubreportLantekFiber.ReportSource.DataSource).Tables[0].TableName;



            }
            catch { }
        }

        private void ReportSourceLantekTDR_DataSourceDemanded(DataRowView Row)
        {
            // Returns without changes on a null row or on any test type that is neither TDR nor
            // TDRTP.
            if (Row == null) return;
            string TestType = Row["TestType"].ToString();
            if (!DataSourceHelper.IsTDR(TestType)
                && !DataSourceHelper.IsTDRTP(TestType))
            {              
                return;
            }
            
            DataSourceHelper DSH = new DataSourceHelper(ReportDataSourceHelper.Project);           
            // Looks up the test by the row's "TestID" column, whereas the fiber method reads "ID".
            DataTable tdr = DSH.GetTDRTable(Convert.ToInt32(Row["TestID"]));
            // The table returned here is used next: its first row must hold a byte[] in "Chart".
            // There is no catch, so an empty table or a DBNull chart throws.
            tdr = DSH.AddTDRChart(tdr, TestType);

            ((rptLantekTDR)(xrLantekTDR.ReportSource)).PictureBoxTDRChart.Image = ImageHelper.ByteArrayToImage((byte[])tdr.Rows[0]["Chart"]);
        }

        //-----------------------------------------------------------------
        //Populate the values for the Pair Detail Band
        private void Detail2_BeforePrint(object sender, PrintEventArgs e)
        {
            // DetailReport3's current row is the pair-data row; the main report's current row only
            // supplies TestType for the coax check.
            if (DetailReport3.GetCurrentRow() == null) return;
            string TestType = this.GetCurrentColumnValue("TestType").ToString();
            DataRow Row = ((DataRowView)((DevExpress.XtraReports.UI.XtraReportBase)DetailReport3).GetCurrentRow()).Row;
            if (Row == null)
            {
                return;
            }
            string RowTestType;
            try
            {
                RowTestType = Row["TestType"].ToString();
                // Replaces the detail row with the matching _pairDataTable row, with TestType
                // spliced inside quotes into the filter. No match makes [0] throw, and so does a
                // null _pairDataTable.
                Row = _pairDataTable.Select("TestType ='" + Row["TestType"].ToString() + "'")[0];
            }
            catch
            {
                // Row is still the detail row here because the throwing assignment never
                // completed, so its raw TestType is shown untranslated and the other values are
                // blank.
                lblPairTestType.Text = Row["TestType"].ToString();
                lblPairPair.Text = "";
                lblPairLimit.Text = "";
                lblPairWorstCaseValue.Text = "";
                xrPictureBoxPairDataResult.Image = null;
                return;
            }
            lblPairTestType.Text = DataSourceHelper.GetTranslatedPairDataTestTypeName(Row["TestType"].ToString());

            // Headroom rows carry a single value at column index 3 and have no per-pair
            // comparison, so the pair and limit labels stay blank.
            if (Row["TestType"].ToString().Contains("Headroom"))
            {
                lblPairPair.Text = "";
                lblPairLimit.Text = "";
                // The marker characters are removed for the displayed value, while GetResultName
                // reads them from the same cell to choose the pass/fail image.
                lblPairWorstCaseValue.Text = GetPairValueWithoutResultChar(Row[3].ToString());
                string ResultName = GetResultName(Row[3].ToString());
                xrPictureBoxPairDataResult.Image = ImageHelper.ImageCollectionPassFail.Images[
                 DataSourceHelper.GetPassFailImageIndex(ResultName, false)];

            }
            else
            {
                // Each cell is split on spaces, empty tokens are dropped, and the second token is
                // parsed with the invariant culture: "X 3.2" gives the tokens "X" and "3.2", so
                // the value is 3.2. Empty cells and pairs missing from _validPairs get -10000000,
                // so they lose the maximum search. A non-empty cell with fewer than two tokens
                // throws, and nothing here catches it.
                decimal data1 = (Row["7,8"].ToString() == "" || !_validPairs.Contains("'7,8'"))
                                    ? -10000000
                                    : Convert.ToDecimal(Row["7,8"].ToString().Split(" ".ToCharArray()).Where(v => !(String.IsNullOrEmpty(v))).ToArray().GetValue(1), CultureInfo.InvariantCulture);
                decimal data2 = (Row["3,6"].ToString() == "" || !_validPairs.Contains("'3,6'"))
                                    ? -10000000
                                    : Convert.ToDecimal(Row["3,6"].ToString().Split(" ".ToCharArray()).Where(v => !(String.IsNullOrEmpty(v))).ToArray().GetValue(1), CultureInfo.InvariantCulture);
                decimal data3 = (Row["5,4"].ToString() == "" || !_validPairs.Contains("'5,4'"))
                                    ? -10000000
                                    : Convert.ToDecimal(Row["5,4"].ToString().Split(" ".ToCharArray()).Where(v => !(String.IsNullOrEmpty(v))).ToArray().GetValue(1), CultureInfo.InvariantCulture);
                decimal data4 = (Row["1,2"].ToString() == "" || !_validPairs.Contains("'1,2'"))
                                    ? -10000000
                                    : Convert.ToDecimal(Row["1,2"].ToString().Split(" ".ToCharArray()).Where(v => !(String.IsNullOrEmpty(v))).ToArray().GetValue(1), CultureInfo.InvariantCulture);

                // Test types that match Utilities.TS.Length or contain "Length" take the smallest
                // value instead of the largest.
                if (!Row["TestType"].ToString().Contains(Utilities.TS.Length) && !Row["TestType"].ToString().Contains("Length"))
                {
                    // The branch order breaks ties toward 7,8, then 3,6, 5,4 and 1,2: with values
                    // 2, 5, 5, 1 the 3,6 pair wins. The _validPairs test stops a sentinel from
                    // winning when every pair is invalid; in that case no branch runs, and the
                    // pair label, value and image keep what an earlier row set.
                    if (data1 >= data2 && data1 >= data3 && data1 >= data4 && _validPairs.Contains("'7,8'"))
                    {
                        // Coax tests show "Cx". Otherwise RelID 0 gives the label for column 7,8,
                        // and RelID 1 to 3 do the same below for 3,6, 5,4 and 1,2.
                        lblPairPair.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : PairsTable.Select("RelID=0")[0]["RelPair"].ToString();
                        lblPairWorstCaseValue.Text = GetPairValueWithoutResultChar(Row["7,8"].ToString());
                        string ResultName = GetResultName(Row["7,8"].ToString());
                        xrPictureBoxPairDataResult.Image = ImageHelper.ImageCollectionPassFail.Images[
                                                                DataSourceHelper.GetPassFailImageIndex(ResultName, false)];
                    }
                    else if (data2 >= data1 && data2 >= data3 && data2 >= data4 && _validPairs.Contains("'3,6'"))
                    {
                        lblPairPair.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : PairsTable.Select("RelID=1")[0]["RelPair"].ToString();
                        lblPairWorstCaseValue.Text = GetPairValueWithoutResultChar(Row["3,6"].ToString());
                        string ResultName = GetResultName(Row["3,6"].ToString());
                        xrPictureBoxPairDataResult.Image = ImageHelper.ImageCollectionPassFail.Images[
                                                                DataSourceHelper.GetPassFailImageIndex(ResultName, false)];

                    }
                    else if (data3 >= data1 && data3 >= data2 && data3 >= data4 && _validPairs.Contains("'5,4'"))
                    {
                        lblPairPair.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : PairsTable.Select("RelID=2")[0]["RelPair"].ToString();
                        lblPairWorstCaseValue.Text = GetPairValueWithoutResultChar(Row["5,4"].ToString());
                        string ResultName = GetResultName(Row["5,4"].ToString());
                        xrPictureBoxPairDataResult.Image = ImageHelper.ImageCollectionPassFail.Images[
                                                                DataSourceHelper.GetPassFailImageIndex(ResultName, false)];

                    }
                    else if (data4 >= data1 && data4 >= data2 && data4 >= data3 && _validPairs.Contains("'1,2'"))
                    {
                        lblPairPair.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : PairsTable.Select("RelID=3")[0]["RelPair"].ToString();
                        lblPairWorstCaseValue.Text = GetPairValueWithoutResultChar(Row["1,2"].ToString());
                        string ResultName = GetResultName(Row["1,2"].ToString());
                        xrPictureBoxPairDataResult.Image = ImageHelper.ImageCollectionPassFail.Images[
                                                                DataSourceHelper.GetPassFailImageIndex(ResultName, false)];

                    }
                }
                else//length and timedelay
                {
                    // The sentinel flips to +10000000, so empty or invalid pairs lose the minimum
                    // search. For example, with 7,8 empty and 3,6=10, 5,4=12, 1,2=10, the 3,6 pair
                    // wins as the first of the tied lowest values.
                    data1 = (Row["7,8"].ToString() == "" || !_validPairs.Contains("'7,8'"))
                                    ? 10000000
                                    : Convert.ToDecimal(Row["7,8"].ToString().Split(" ".ToCharArray()).Where(v => !(String.IsNullOrEmpty(v))).ToArray().GetValue(1), CultureInfo.InvariantCulture);
                    data2 = (Row["3,6"].ToString() == "" || !_validPairs.Contains("'3,6'"))
                                    ? 10000000
                                    : Convert.ToDecimal(Row["3,6"].ToString().Split(" ".ToCharArray()).Where(v => !(String.IsNullOrEmpty(v))).ToArray().GetValue(1), CultureInfo.InvariantCulture);
                    data3 = (Row["5,4"].ToString() == "" || !_validPairs.Contains("'5,4'"))
                                        ? 10000000
                                        : Convert.ToDecimal(Row["5,4"].ToString().Split(" ".ToCharArray()).Where(v => !(String.IsNullOrEmpty(v))).ToArray().GetValue(1), CultureInfo.InvariantCulture);
                    data4 = (Row["1,2"].ToString() == "" || !_validPairs.Contains("'1,2'"))
                                        ? 10000000
                                        : Convert.ToDecimal(Row["1,2"].ToString().Split(" ".ToCharArray()).Where(v => !(String.IsNullOrEmpty(v))).ToArray().GetValue(1), CultureInfo.InvariantCulture);

                    if (data1 <= data2 && data1 <= data3 && data1 <= data4 && _validPairs.Contains("'7,8'"))
                    {
                        lblPairPair.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : PairsTable.Select("RelID=0")[0]["RelPair"].ToString();
                        lblPairWorstCaseValue.Text = GetPairValueWithoutResultChar(Row["7,8"].ToString());
                        string ResultName = GetResultName(Row["7,8"].ToString());
                        xrPictureBoxPairDataResult.Image = ImageHelper.ImageCollectionPassFail.Images[
                                                                DataSourceHelper.GetPassFailImageIndex(ResultName, false)];
                    }
                    else if (data2 <= data1 && data2 <= data3 && data2 <= data4 && _validPairs.Contains("'3,6'"))
                    {
                        lblPairPair.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : PairsTable.Select("RelID=1")[0]["RelPair"].ToString();
                        lblPairWorstCaseValue.Text = GetPairValueWithoutResultChar(Row["3,6"].ToString());
                        string ResultName = GetResultName(Row["3,6"].ToString());
                        xrPictureBoxPairDataResult.Image = ImageHelper.ImageCollectionPassFail.Images[
                                                                DataSourceHelper.GetPassFailImageIndex(ResultName, false)];

                    }
                    else if (data3 <= data1 && data3 <= data2 && data3 <= data4 && _validPairs.Contains("'5,4'"))
                    {
                        lblPairPair.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : PairsTable.Select("RelID=2")[0]["RelPair"].ToString();
                        lblPairWorstCaseValue.Text = GetPairValueWithoutResultChar(Row["5,4"].ToString());
                        string ResultName = GetResultName(Row["5,4"].ToString());
                        xrPictureBoxPairDataResult.Image = ImageHelper.ImageCollectionPassFail.Images[
                                                                DataSourceHelper.GetPassFailImageIndex(ResultName, false)];

                    }
                    else if (data4 <= data1 && data4 <= data2 && data4 <= data3 && _validPairs.Contains("'1,2'"))
                    {
                        lblPairPair.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : PairsTable.Select("RelID=3")[0]["RelPair"].ToString();
                        lblPairWorstCaseValue.Text = GetPairValueWithoutResultChar(Row["1,2"].ToString());
                        string ResultName = GetResultName(Row["1,2"].ToString());
                        xrPictureBoxPairDataResult.Image = ImageHelper.ImageCollectionPassFail.Images[
                                                                DataSourceHelper.GetPassFailImageIndex(ResultName, false)];

                    }
                }
                // qlimit is computed but never read. An empty first token gives an empty qlimit.
                string qlimit = new string(Row["Limit"].ToString().Split(" ".ToCharArray()).GetValue(0).ToString().Skip(1).ToArray());
                // The limit cell is shown as stored, marker characters included.
                lblPairLimit.Text = Row["Limit"].ToString();
            }
        }

        private string GetPairValueWithoutResultChar(string p)
        {
            // The single-character removals run first, so "*✓ 3.2" becomes "* 3.2" and the starred
            // patterns that follow find nothing to match. Any uppercase X elsewhere in the text is
            // removed as well.
            return p.Replace("✓", "").Replace("X", "").Replace("*✓", "").Replace("*X", "").Replace("n/a", "").Trim();

        }
        private string GetResultName(string Result)
        {
            // The starred markers are tested first because "*✓" also contains "✓". Text with no
            // marker gives an empty name, which is then passed to GetPassFailImageIndex.
            if (Result.Contains("*✓"))
                return "*Pass";
            else if (Result.Contains("*X"))
                return "*Fail";
            else if (Result.Contains("✓"))
                return "Pass";
            else if (Result.Contains("X"))
                return "Fail";
            else
                return "";


        }

    }
}

/*
 * Fills the rptBrief headers for each test and for each subtest within it.
 * GroupHeader1_BeforePrint runs once per test row of the main report. It works out the valid
 * subtests and pairs, builds the pair and summary tables, sets the detail filters and the result,
 * frequency and date labels, then shows either the copper sections or the fiber or TDR subreport.
 * GroupHeader3_BeforePrint runs for each subtest row of DetailReport1 and reads _summaryTable, so
 * it relies on GroupHeader1 having already run for the same test. Exceptions in GroupHeader1 are
 * caught and discarded.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using System.Linq;
using System.Windows.Forms;

namespace LANTATOR
{
    public partial class rptBrief : XtraReport
    {
        /// <summary>
        /// Everything here reads the main report's current test row. An exception outside the inner
        /// try blocks reaches the outer catch, which leaves the controls as they were at the point
        /// of failure.
        /// </summary>
        private void GroupHeader1_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                // Returns early when there is no current test row, for example when the data
                // source is empty.
                if (this.GetCurrentRow() == null) return;
                DataRowView dataRowView = (DataRowView)this.GetCurrentRow();
                if (dataRowView == null) return;

                // Reset so that a test without valid pairs or pair data does not keep the previous
                // test's pair table.
                _pairDataTable = null;
                DataSourceHelper dataSourceHelper;

                _validSubTests = DataSourceHelper.GetValidSubTestsString(ReportDataSourceHelper.Project, (int)dataRowView["TestID"]);

                _validPairs = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, (int)dataRowView["TestID"], false);

                string validPairDataString = DataSourceHelper.GetValidPairDataString(ReportDataSourceHelper.Project, (int)dataRowView["TestID"]);
                // An empty string means there is nothing valid, so the pair table is only built
                // when both strings have content.
                if ((_validPairs != "") && (validPairDataString != ""))
                {
                    _pairDataTable = DataSourceHelper.GetPairDataTable(ReportDataSourceHelper.Project, (int)dataRowView["TestID"], _unitType, validPairDataString, _validPairs);
                }

                string testType = dataRowView["TestType"].ToString();
                DataTable dt = null;
                // The same helper is called with true to get the pairs with their relevance. It is
                // used only for tests that are not fiber, TDR or TDRTP, where it becomes
                // PairsTable.
                string pairsWithRelevance = DataSourceHelper.GetValidPairsString(ReportDataSourceHelper.Project, (int)dataRowView["TestID"], true);

                if ((!DataSourceHelper.IsFiber(testType)) && (!DataSourceHelper.IsTDR(testType)) && (!DataSourceHelper.IsTDRTP(testType)))
                {
                    if (pairsWithRelevance != "")
                    {
                        dt = DataSourceHelper.GetPairsWithRelevanceDataTable(pairsWithRelevance);
                        PairsTable = dt;
                    }
                }

                try
                {
                    dataSourceHelper = new DataSourceHelper(ReportDataSourceHelper.Project);
                    // Cleared first so a failure here leaves _summaryTable null and GroupHeader3
                    // cannot read data from an earlier test.
                    _summaryTable = null;
                    _summaryTable = dataSourceHelper.GetDataTable(dataRowView["Tester"].ToString(), Convert.ToInt32(dataRowView["TestID"]),
                        1, UnitType, WiremapType, ChartType, testType, false, false);
                }
                catch { }

                try
                {
                    // The string is spliced directly into an IN list, so it must already be a list
                    // of quoted values. Rows with TestType NVP are excluded.
                    if (validPairDataString != "")
                        DetailReport3.FilterString = "TestType in (" + validPairDataString + ") And TestType <>'NVP'";
                }
                catch { }

                try
                {
                    // When either list is empty, the filter matches the literal 'Nothing' rather
                    // than an IN list built from an empty string.
                    if (_validSubTests == "" || _validPairs == "")
                        DetailReport1.FilterString = "TestType in ('Nothing') And Pair in ('Nothing')";
                    else
                    {
                        CreateSubTestValidPairsBeforeRelevance();
                        DetailReport1.FilterString = "TestType in (" + _validSubTests + ") And Pair in (" + _validPairs + ")";
                    }

                }
                catch { }

                // Takes this test's rows from the SubTests table in DetailReport1's DataSet. This
                // line is outside the inner try blocks, so a missing table falls through to the
                // outer catch.
                DataRow[] subTestRows = ((DataSet)DetailReport1.DataSource).Tables["SubTests"].Select("TestID=" + (int)dataRowView["TestID"]);
                // The length check matters because CopyToDataTable throws on an empty sequence.
                // Relevance is applied to that copied table.
                if (dt != null && subTestRows.Length > 0)
                    DataSourceHelper.ApplyPairRelevance(subTestRows.CopyToDataTable(), dt, "Pair");

                xrPictureBoxTestResult.Image = DataSourceHelper.GetPassFailImageBig(dataRowView["Result"].ToString());
                lblResult.Text = DataSourceHelper.GetTranslatedResult(dataRowView["Result"].ToString());
                // The stored frequencies are in tenths of MHz and integer division truncates them.
                // For example, StartFreq 10 and StopFreq 2500 give "1 - 250" followed by the MHz
                // suffix, while a value of 5 would show as 0.
                xrLabelFrequencyRange.Text = (Convert.ToInt32(dataRowView["StartFreq"]) / 10).ToString() + " - " + (Convert.ToInt32(dataRowView["StopFreq"]) / 10).ToString() + Utilities.TS.sMHz;
                // The raw value is converted to UInt32 and then formatted by
                // Utilities.formatdateTimeStruct.
                xrLabelDateTime.Text = Utilities.formatdateTimeStruct(Convert.ToUInt32(dataRowView["DateTime"])).ToString();

                // A null or "0" calibration value leaves the calibration fields hidden. They are
                // hidden again for each test, so a previous test's date never carries over.
                lblCalibrationDate.Visible = false;
                txtCalibrationDate.Visible = false;
                // The calibration date is shown only when AddCalibrationDate is set and the column
                // is neither DBNull nor "0".
                if (AddCalibrationDate && (!Convert.IsDBNull(dataRowView["CalDateTime_NE"])))
                {
                    if (dataRowView["CalDateTime_NE"].ToString() != "0")
                    {
                        lblCalibrationDate.Visible = true;
                        txtCalibrationDate.Visible = true;
                        txtCalibrationDate.Text = Utilities.formatdateTimeStruct(Convert.ToUInt32(dataRowView["CalDateTime_NE"])).ToString();
                    }
                }
                dataSourceHelper = new DataSourceHelper(ReportDataSourceHelper.Project);
                // Records whether this test has chart data.
                TestHasCharts = dataSourceHelper.TestHasCharts((int)dataRowView["TestID"]);

                // Fiber Specific ********************************************************************************
                if ((!DataSourceHelper.IsFiber(testType)) && (!DataSourceHelper.IsTDR(testType)) && (!DataSourceHelper.IsTDRTP(testType)))
                {

                    xrSubreportLantekFiber.HeightF = 0;
                    xrSubreportLantekFiber.Visible = false;
                    
                    xrLantekTDR.HeightF = 0;
                    xrLantekTDR.Visible = false;
                    
                    DetailReport1.Visible = true;
                    DetailReport3.Visible = true;
                    GroupFooter2.Visible = true;
                    xrPageBreakFiber.Visible = false;

                    xrSubreportLantekFiber.ReportSource.DataSource = null;
                    xrLantekTDR.ReportSource.DataSource = null;

                }
                else
                {
                    DetailReport1.Visible = false;
                    DetailReport3.Visible = false;
                    GroupFooter2.Visible = false;
                    xrPageBreakFiber.Visible = true;
                    
                    // TDR and TDRTP both use xrLantekTDR and are tested before fiber.
                    if ((DataSourceHelper.IsTDR(testType)) || (DataSourceHelper.IsTDRTP(testType)))
                    {
                        xrSubreportLantekFiber.HeightF = 0;
                        xrSubreportLantekFiber.Visible = false;
                        
                        xrLantekTDR.Visible = true;

                        xrSubreportLantekFiber.ReportSource.DataSource = null;

                        // Loads the TDR subreport's data directly from the current test row.
                        ReportSourceLantekTDR_DataSourceDemanded(dataRowView);
                    }
                    else if (DataSourceHelper.IsFiber(testType))
                    {
                        xrLantekTDR.HeightF = 0;
                        xrLantekTDR.Visible = false;
                        
                        xrSubreportLantekFiber.Visible = true;

                        xrLantekTDR.ReportSource.DataSource = null;
                        
                        // Loads the fiber subreport's data from the current test row. The TDR
                        // subreport has already been emptied above.
                        ReportSourceLantekFiber_DataSourceDemanded(dataRowView);
                    }



                }
                // Fiber Specific ********************************************************************************

            }
            catch 
            {

            }
        }

        /// <summary>
        /// Runs once per subtest group in DetailReport1. It matches that subtest's TestTypeID
        /// against _summaryTable, which GroupHeader1 filled for the current test, and returns
        /// without changing any labels if that table is null or empty.
        /// </summary>
        private void GroupHeader3_BeforePrint(object sender, PrintEventArgs e)
        {
            DataRowView dataRowView = (DataRowView)DetailReport1.GetCurrentRow();
            if (dataRowView == null) return;

            // Taken from the main report's current row and used only for the coax check, which
            // shows "Cx" in place of a pair.
            string testType = GetCurrentColumnValue("TestType").ToString();

            if (_summaryTable == null) return;
            if (_summaryTable.Rows.Count == 0) return;

            // The first lookup gets the worst-case row for this subtest. TestTypeID is compared as
            // a quoted string, and only the first match is used.
            DataRow[] dataRows = _summaryTable.Select("TestTypeID='" + dataRowView["TestTypeID"].ToString() + "' And ValueType='" + Utilities.TS.sWorstCase + "'");

            if (dataRows == null) return;
            if (dataRows.Length == 0) return;
            lblSubTestTestType.Text = dataRows[0]["TestType"].ToString();
            lblSubTestHeadType.Text = dataRows[0]["HeadType"].ToString();
            lblSubTestWorstCaseValue.Text = dataRows[0]["WorstCaseValue"].ToString();
            lblSubTestPair.Text = DataSourceHelper.IsCoax(testType) ? "Cx" : dataRows[0]["Pair"]. ToString();
            lblSubTestLimit.Text = dataRows[0]["Limit"].ToString();
            lblSubTestMargin.Text = dataRows[0]["Margin"].ToString();
            // The pass/fail image is picked by index from the shared image collection, using the
            // row's Result with the flag set to false.
            xrPictureBoxSubTestResult.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(dataRows[0]["Result"].ToString(), false)];

            // The second lookup gets the worst overall row for the same TestTypeID. If none is
            // found, the method returns after updating only the worst-case labels.
            dataRows = _summaryTable.Select("TestTypeID='" + dataRowView["TestTypeID"].ToString() + "' And ValueType='" + Utilities.TS.Worst + "'");
            if (dataRows == null) return;
            if (dataRows.Length == 0) return;
            lblSubTestOverallHeadType.Text = dataRows[0]["HeadType"].ToString();
            lblSubTestOverallWorstCaseValue.Text = dataRows[0]["WorstOverallValue"].ToString();
            lblSubTestOverallPair.Text = DataSourceHelper.IsCoax(testType) ? "Cx" : dataRows[0]["Pair"].ToString();
            lblSubTestOverallLimit.Text = dataRows[0]["WorstOverallLimit"].ToString();
            lblSubTestOverallMargin.Text = dataRows[0]["WorstOverallMargin"].ToString();
            xrPictureBoxSubTestOverallResult.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(dataRows[0]["Result"].ToString(), false)];

        }
    }
}

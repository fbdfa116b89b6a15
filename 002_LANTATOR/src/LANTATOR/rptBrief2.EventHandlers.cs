/*
 * Fills a brief printed report for one cable test from DataRows and DataTables.
 * PopulateTwistedPairReport loads the pair table, the wiremap and the per-subtest chart images for
 * one test, keeping the charts in _charts. GroupHeader2_BeforePrint then runs for each subtest
 * group: it clears the figures, takes icons and charts from _charts and worst-case numbers from
 * _summaryTable. The other helpers show or hide groups of controls, set translated captions, swap
 * decimal separators and cache valid pair IDs per subtest as "type|ids" strings. The page label
 * adds a starting offset to each page index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using System.Data.SqlServerCe;

namespace LANTATOR
{
    public partial class rptBrief2 : DevExpress.XtraReports.UI.XtraReport
    {
        #region Event Handlers

        /// <summary>
        /// Loads everything for one test row: pair data into the subreport, the wiremap section and
        /// the chart rows that GroupHeader2_BeforePrint reads later. It must run before the subtest
        /// groups print, or they use stale or null _charts.
        /// </summary>
        private void PopulateTwistedPairReport(DataRowView rowView)
        {
            // The data source is scoped to this TestID and unit type and uses the smallest NVP
            // found in the row.
            BriefReportDataSource data = new BriefReportDataSource(ReportDataSourceHelper.Project, (int)rowView["TestID"], UnitType, MathHelper.GetSmallestNVP(rowView.Row));
            LinkPairDataSource(data.GetPairData());
            // PopulateWiremap also checks _validSubTests and the PassFail table, so a wiremap
            // table here is not enough to show the section.
            PopulateWiremap(data.GetWiremapData(_wiremapType, _chartType), (int)rowView["TestID"]);

            int? testAutotest = ReportDataSourceHelper.Project.GetTestAutoTestVec((int)rowView["TestID"]);
            // StartFreq and StopFreq go in as integers in the units the row stores; the auto-test
            // value may be null. The result is kept in _charts, so each call replaces the charts
            // of the previous test.
            _charts = data.GetSubTests(testAutotest, Convert.ToInt32(rowView["StartFreq"]), Convert.ToInt32(rowView["StopFreq"]), JobType, ChartType, null, false);
        }

        /// <summary>
        /// Writes the headline result, frequency range, date, time and optional calibration date of
        /// the current row into the header labels.
        /// </summary>
        private void PopulateCalculatedTestData()
        {
            DataRow calculatedTestData = ((DataRowView)GetCurrentRow()).Row;
            if (calculatedTestData != null)
            {
                pbxTestResult.Image = DataSourceHelper.GetPassFailImageBig(calculatedTestData["Result"].ToString());
                lblTestSummary.Text = " " + DataSourceHelper.GetTranslatedResult(calculatedTestData["Result"].ToString()).ToUpper();
                // Both stored frequencies are divided by 10 with integer division before the MHz
                // suffix is added, so StartFreq 10 and StopFreq 2500 print as "1 - 250", and 15
                // prints as "1".
                lblFreqRange.Text = (Convert.ToInt32(calculatedTestData["StartFreq"]) / 10).ToString() + " - " + (Convert.ToInt32(calculatedTestData["StopFreq"]) / 10).ToString() + Utilities.TS.sMHz;
                // DateTime is stored as an unsigned integer, and formatdateTimeStruct turns it
                // into a DateTime. The month name is then capitalised.
                lblDate.Text =StringHelper.FirstCharToUpper(Utilities.formatdateTimeStruct(Convert.ToUInt32(calculatedTestData["DateTime"])).Date.ToString("MMMM dd yyyy"));
                lblTime.Text = Utilities.formatdateTimeStruct(Convert.ToUInt32(calculatedTestData["DateTime"])).TimeOfDay.ToString();
                // Cleared first, so a row without a calibration date never shows the previous
                // row's value.
                lblCalibrationDate.Text = "";
                // The date is shown only when AddCalibrationDate is set, the column is not DBNull
                // and its text is not "0". All three checks must pass.
                if (AddCalibrationDate) if (!Convert.IsDBNull(calculatedTestData["CalDateTime_NE"])) if (calculatedTestData["CalDateTime_NE"].ToString() != "0") lblCalibrationDate.Text = "Cal: " + Utilities.formatdateTimeStruct(Convert.ToUInt32(calculatedTestData["CalDateTime_NE"])).ToString("dd/MM/yyyy") + " ";
            }
        }

        /// <summary>
        /// The subreport starts hidden and is shown only for a non-null table with at least one
        /// row. A new rptBriefSubPairData is made on every call, so no settings carry over from the
        /// last test.
        /// </summary>
        private void LinkPairDataSource(DataTable dataTable)
        {
            rptSubPairData.Visible = false;
            if (dataTable == null)return;
            if (dataTable.Rows.Count == 0)return;
            rptSubPairData.Visible = true;
            rptSubPairData.ReportSource = new rptBriefSubPairData();
            ((rptBriefSubPairData)rptSubPairData.ReportSource).UnitType = _unitType;
            ((rptBriefSubPairData)rptSubPairData.ReportSource).DataSource = dataTable;
            ((rptBriefSubPairData)rptSubPairData.ReportSource).DataMember = ((DataTable)((rptBriefSubPairData)rptSubPairData.ReportSource).DataSource).TableName;
        }

        /// <summary>
        /// Shows the wiremap section only when "Wiremap" appears in _validSubTests and the PassFail
        /// table has a Wiremap row for this TestID. The picture, length and faults come from the
        /// first row of dataTable.
        /// </summary>
        private void PopulateWiremap(DataTable dataTable, int TestID)
        {
            // This is a substring check on the comma-separated _validSubTests string.
            if (!_validSubTests.Contains("Wiremap")) { SetWiremapVisibility(false); return; }
            else { SetWiremapVisibility(true); }
            if (dataTable == null) return;
            // The old result icon is cleared before the lookup, so a DBNull result leaves no icon
            // at all.
            pbxWiremapResult.Image = null;

            DataRow[] rows = _dataSet.Tables["PassFail"].Select("TestType='" + "Wiremap" + "' And " + "TestID=" + TestID);
            // Column index 2 of the matching PassFail row holds the result text for the small
            // pass/fail icon. If there is no match, the whole section is hidden even though
            // wiremap data exists.
            if (rows.Count() > 0) { SetWiremapVisibility(true); pbxWiremapResult.Image = Convert.IsDBNull(rows[0][2]) ? null : DataSourceHelper.GetPassFailImageSmall(rows[0][2].ToString()); }
            else { SetWiremapVisibility(false); return; }

            // The Wiremap column must hold image bytes, and only the first row is used.
            pbxWiremap.Image = ImageHelper.ByteArrayToImage((byte[])dataTable.Rows[0]["Wiremap"]);
            lblWiremapLength.Text = Utilities.TS.Length + ": " + dataTable.Rows[0]["Length"].ToString();
            if(lblFaults.Visible == false)
                lblFaults.Visible = true;
            lblFaults.Text = dataTable.Rows[0]["Faults"].ToString();
            // Faults stay hidden when the text equals the translated "None" string, and show for
            // any other value.
            if (lblFaults.Text.Equals(Utilities.TS.None)) lblFaults.Visible = false;
            else
                lblFaults.Visible = true;
        }

        /// <summary>
        /// Runs for each subtest group of DetailReport1. It fills the chart images and the DH and
        /// RH worst-case figures for the current subtest row.
        /// </summary>
        private void GroupHeader2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Clearing the labels first means that each early return below leaves blanks, not the
            // figures of the group before.
            PrepareDataView();
            DataRowView rowView = (DataRowView)DetailReport1.GetCurrentRow();
            if (rowView == null) return;
            // Changes the current row in place so its numeric text uses the culture's decimal
            // separator before it is printed.
            LocalizeLine(rowView.Row);
            string TestType = (GetCurrentColumnValue("TestType")).ToString(); 
            
            if (_charts != null)
            {
                // Finds the chart row for this test type. Columns 3 and 4 hold the DH and RH chart
                // images, and ResultIcon holds the subtest icon.
                DataRow[] values = _charts.Select("TestType='" + rowView["TestType"].ToString() + "'");
                if (values.Count() != 0)
                {
                    pbxSubTestResult.Image = null;
                    pbxDH.Image = null;
                    // For Insertion Loss the RH box always shows _RHDefaultImage, and the RH chart
                    // in column 4 is never loaded for it.
                    pbxRH.Image = rowView["TestType"].ToString() == "Insertion Loss" ? _RHDefaultImage : null;
                    if (!Convert.IsDBNull(values[0]["ResultIcon"])) pbxSubTestResult.Image = ImageHelper.ByteArrayToImage((byte[])values[0]["ResultIcon"]);
                    if (!Convert.IsDBNull(values[0][3])) pbxDH.Image = ImageHelper.ByteArrayToImage((byte[])values[0][3]);
                    if (rowView["TestType"].ToString() != "Insertion Loss") if (!Convert.IsDBNull(values[0][4])) pbxRH.Image = ImageHelper.ByteArrayToImage((byte[])values[0][4]);
                }
            }

            lblSubTestTestType.Text = DataSourceHelper.GetTranslatedTestTypeName(rowView["TestType"].ToString());
            // Rows with a TestTypeID above 8 get no worst-case figures. Only their captions are
            // hidden, and the value labels stay blank from PrepareDataView.
            if (Convert.ToInt32(rowView["TestTypeID"]) > 8)
            {
                ShowSubTestLabels(false);
            } 
            else
            {
                ShowSubTestLabels(true);
                // Looks up four summary rows in turn: DH worst margin, DH worst value, RH worst
                // margin and RH worst value. When one is missing the method returns, so the blocks
                // after it stay blank.
                DataRow[] values = _summaryTable.Select("TestTypeID='" + rowView["TestTypeID"].ToString() + "' AND HeadType='DH' And ValueType='WorstCaseMarginDH'");
                if (values == null) return;
                if (values.Length == 0) return;
                // Coax test types show "Cx" and no pair name.
                lblSubTestWorstPair.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : values[0]["Pair"].ToString();
                // WorstCaseValue is split at '@': part 1 is the frequency and part 0 is the value.
                // For example, "-3.2 dB @ 100 MHz" gives "100" and "-3.2". With no '@',
                // GetValue(1) throws IndexOutOfRangeException.
                lblSubTestFreq.Text = values[0]["WorstCaseValue"].ToString().Split('@').GetValue(1).ToString().Replace("MHz", "").Trim();
                lblSubTestValue.Text = values[0]["WorstCaseValue"].ToString().Split('@').GetValue(0).ToString().Replace("dB", "").Trim();
                lblSubTestLimit.Text = values[0]["Limit"].ToString().Replace("dB", "");
                lblSubTestMargin.Text = values[0]["Margin"].ToString().Replace("dB", "");
                xrPictureBoxSubTestResult.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(values[0]["Result"].ToString(), false)];

                // The same pattern, but read from the Worst Overall columns of the DH value row.
                values = _summaryTable.Select("TestTypeID='" + rowView["TestTypeID"].ToString() + "' AND HeadType='DH'  And ValueType='WorstCaseValueDH'");
                if (values == null) return;
                if (values.Length == 0) return;
                lblSubTestWorstOverallPair.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : values[0]["Pair"].ToString();
                lblSubTestOverallFreq.Text = values[0]["WorstOverallValue"].ToString().Split('@').GetValue(1).ToString().Replace("MHz", "").Trim();
                lblSubTestOverallValue.Text = values[0]["WorstOverallValue"].ToString().Split('@').GetValue(0).ToString().Replace("dB", "").Trim();
                lblSubTestOverallLimit.Text = values[0]["WorstOverallLimit"].ToString().Replace("dB", "");
                lblSubTestOverallMargin.Text = values[0]["WorstOverallMargin"].ToString().Replace("dB", "");
                xrPictureBoxSubTestOverallResult.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(values[0]["Result"].ToString(), false)];

                // For TD test types the RH block shows only the "TD Result" caption, and its
                // figures stay blank.
                if (rowView["TestType"].ToString().Contains("TD"))
                {
                    lblSubTestWorstPair2.Text = "TD Result";
                }
                else
                {
                    // The RH margin row. Unlike the DH labels, the limit and margin here keep
                    // their "dB" text.
                    values = _summaryTable.Select("TestTypeID='" + rowView["TestTypeID"].ToString() + "'  AND HeadType='RH' And ValueType='WorstCaseMarginRH'");
                    if (values == null) return;
                    if (values.Length == 0) return;
                    lblSubTestWorstPair2.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : values[0]["Pair"].ToString().Trim();
                    lblSubTestFreq2.Text = values[0]["WorstCaseValue"].ToString().Split('@').GetValue(1).ToString().Replace("MHz", "").Trim();
                    lblSubTestValue2.Text = values[0]["WorstCaseValue"].ToString().ToString().Split('@').GetValue(0).ToString().Replace("dB", "");
                    lblSubTestLimit2.Text = values[0]["Limit"].ToString();
                    lblSubTestMargin2.Text = values[0]["Margin"].ToString();
                    // This writes to the same picture box as the DH margin result, so the RH
                    // result replaces the DH icon.
                    xrPictureBoxSubTestResult.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(values[0]["Result"].ToString(), false)];

                    // The RH overall row fills the second overall block, and its icon replaces the
                    // DH overall icon.
                    values = _summaryTable.Select("TestTypeID='" + rowView["TestTypeID"].ToString() + "' AND HeadType='RH'  And ValueType='WorstCaseValueRH'");
                    if (values == null) return;
                    if (values.Length == 0) return;
                    lblSubTestWorstOverallPair2.Text = DataSourceHelper.IsCoax(TestType) ? "Cx" : values[0]["Pair"].ToString();
                    lblSubTestOverallFreq2.Text = values[0]["WorstOverallValue"].ToString().Split('@').GetValue(1).ToString().Replace("MHz", "").Trim();
                    lblSubTestOverallValue2.Text = values[0]["WorstOverallValue"].ToString().Split('@').GetValue(0).ToString().Replace("dB", "").Trim();
                    lblSubTestOverallLimit2.Text = values[0]["WorstOverallLimit"].ToString().Replace("dB", "");
                    lblSubTestOverallMargin2.Text = values[0]["WorstOverallMargin"].ToString().Replace("dB", "");
                    xrPictureBoxSubTestOverallResult.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(values[0]["Result"].ToString(), false)];
                }
            }
        }

        /// <summary>
        /// Sets one visibility flag on all DH and RH worst-case labels and result boxes at once.
        /// </summary>
        private void SetVisibility(bool Visible)
        {
            lblSubTestTestType.Visible = Visible;
            lblSubTestWorstPair.Visible = Visible;
            lblSubTestFreq.Visible = Visible;
            lblSubTestValue.Visible = Visible;
            lblSubTestLimit.Visible = Visible;
            lblSubTestMargin.Visible = Visible;
            xrPictureBoxSubTestResult.Visible = Visible;

            lblSubTestWorstOverallPair.Visible = Visible;
            lblSubTestOverallFreq.Visible = Visible;
            lblSubTestOverallValue.Visible = Visible;
            lblSubTestOverallLimit.Visible = Visible;
            lblSubTestOverallMargin.Visible = Visible;
            xrPictureBoxSubTestOverallResult.Visible = Visible;

            lblSubTestTestType.Visible = Visible;
            lblSubTestWorstPair2.Visible = Visible;
            lblSubTestFreq2.Visible = Visible;
            lblSubTestValue2.Visible = Visible;
            lblSubTestLimit2.Visible = Visible;
            lblSubTestMargin2.Visible = Visible;
            xrPictureBoxSubTestResult.Visible = Visible;

            lblSubTestWorstOverallPair2.Visible = Visible;
            lblSubTestOverallFreq2.Visible = Visible;
            lblSubTestOverallValue2.Visible = Visible;
            lblSubTestOverallLimit2.Visible = Visible;
            lblSubTestOverallMargin2.Visible = Visible;
            xrPictureBoxSubTestOverallResult.Visible = Visible;
        }

        /// <summary>
        /// Blanks every worst-case label and clears both result images, so a subtest group starts
        /// empty.
        /// </summary>
        private void PrepareDataView()
        {
            lblSubTestTestType.Text = "";
            lblSubTestWorstPair.Text = "";
            lblSubTestFreq.Text = "";
            lblSubTestValue.Text = "";
            lblSubTestLimit.Text = "";
            lblSubTestMargin.Text = "";
            xrPictureBoxSubTestResult.Image = null;
            lblSubTestWorstOverallPair.Text = "";
            lblSubTestOverallFreq.Text = "";
            lblSubTestOverallValue.Text = "";
            lblSubTestOverallLimit.Text = "";
            lblSubTestOverallMargin.Text = "";
            xrPictureBoxSubTestOverallResult.Image = null;

            lblSubTestTestType.Text = "";
            lblSubTestWorstPair2.Text = "";
            lblSubTestFreq2.Text = "";
            lblSubTestValue2.Text = "";
            lblSubTestLimit2.Text = "";
            lblSubTestMargin2.Text = "";
            xrPictureBoxSubTestResult.Image = null;
            lblSubTestWorstOverallPair2.Text = "";
            lblSubTestOverallFreq2.Text = "";
            lblSubTestOverallValue2.Text = "";
            lblSubTestOverallLimit2.Text = "";
            lblSubTestOverallMargin2.Text = "";
            xrPictureBoxSubTestOverallResult.Image = null;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gives callers the page-number label, so subreports can be paged through it.
        /// </summary>
        public XRLabel PageLabel
        {
            get { return xrLabelPageNumber; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// For Paging from sub reports
        /// </summary>
        private void xrLabelPageNumber_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            xrLabelPageNumber.Text = Utilities.TS.PageNumber + ": " + (_startPageNumber + e.PageIndex);
            if (WaitForm2.AllProcessessShouldBreak) StopPageBuilding();
        }

        /// <summary>
        /// Gets the valid pair IDs for one test type from the SubTests table of DetailReport1's
        /// DataSet. It returns null when the type has no rows.
        /// </summary>
        private int[] GetValidPairs(string TestType)
        {
            try
            {
                // The TestType text goes into the filter as it is, so it must already carry its
                // quotes, as the entries of _validSubTests do. CopyToDataTable throws
                // InvalidOperationException when no rows match, and the catch below turns that
                // into null.
                DataTable summaryTempTable = ((DataSet)DetailReport1.DataSource).Tables["SubTests"].Select("TestType =" + TestType).CopyToDataTable<DataRow>();
                int[] result = DataSourceHelper.GetValidPairsIDs(summaryTempTable, _validPairs, "Pair");
                return result;
            }
            catch (InvalidOperationException e) { Console.WriteLine("GetValidPairs->" + e.Message); return null; }
        }

        /// <summary>
        /// Swaps "." for the culture separator in columns 7 to 14 of the row. It does nothing when
        /// the separator is already "." and skips DBNull cells or text that already holds the
        /// separator. For example, with "," the text "12.5" becomes "12,5".
        /// </summary>
        private void LocalizeLine(DataRow row)
        {
            string c = MathHelper.GetCultureNumberDecimalSeparator();
            if (c == ".") return;
            for (int i = 7; i < 15; i++) if (!Convert.IsDBNull(row[i])) if (!row[i].ToString().Contains(c)) row[i] = row[i].ToString().Replace(".", c);
        }

        /// <summary>
        /// Sets every fixed caption from the translated strings in Utilities.TS, mostly with a
        /// trailing colon. It also shows the subtest column captions.
        /// </summary>
        private void Localize()
        {
            cellJobName.Text = Utilities.TS.JobName + ":";
            cellDateTested.Text = Utilities.TS.DateTested + ":";
            cellTimeTested.Text = Utilities.TS.TimeTested + ":";
            cellOperator.Text = Utilities.TS.Operator + ":";
            cellContractor.Text = Utilities.TS.Contractor + ":";
            cellCompany.Text = Utilities.TS.Company + ":";
            cellTestStandard.Text = Utilities.TS.sTestStandard + ":";
            cellFirmware.Text = Utilities.TS.COL_FWVer + ":";
            cellNVP.Text = Utilities.TS.csvNVP + ":";
            cellFreqRange.Text = Utilities.TS.FreqRange + ":";
            cellLimit.Text = Utilities.TS.sCableType + ":";
            cellMFGDB.Text = Utilities.TS.sMFGDB + ":";
            cellTestSummary.Text = Utilities.TS.TestSummary + ":";
            cellTestName.Text = Utilities.TS.sTestName + ":";
            lblUserNotes.Text = Utilities.TS.UserNotes + ":";

            lblMainHeading.Text = Utilities.TS.ReportTitle;

            lblWorstPair.Text = Utilities.TS.sWorst + " " + Utilities.TS.Pair + ":";
            lblValue.Text = Utilities.TS.Value + " (dB):";
            lblFrequency.Text = Utilities.TS.sFreq + " (MHz):";
            lblLimit2.Text = Utilities.TS.Limit + " (dB):";
            lblMargin2.Text = Utilities.TS.Margin + " (dB):";

            lblWCMargin.Text = Utilities.TS.sWorstCase + " (" + Utilities.TS.sMargin + ")";
            lblWCValue.Text = Utilities.TS.sWorstCase + " (" + Utilities.TS.sValue + ")";

            ShowSubTestLabels(true);
        }

        /// <summary>
        /// Hides or shows only the five column captions, not the figure labels under them.
        /// </summary>
        private void ShowSubTestLabels(bool Visible)
        {
            lblWorstPair.Visible = Visible;
            lblValue.Visible = Visible;
            lblFrequency.Visible = Visible;
            lblLimit2.Visible = Visible;
            lblMargin2.Visible = Visible;
        }

        /// <summary>
        /// Builds a cache entry "type|id,id,..." for each entry in _validSubTests, with quotes
        /// removed. _validSubTests and DetailReport1's DataSource must be set first. Types with no
        /// SubTests rows get no entry.
        /// </summary>
        private void CreateSubTestValidPairsBeforeRelevance()
        {
            _subTestValidPairsBeforeRelevance = new List<string>();
            string[] testTypes = _validSubTests.Split(',');
            foreach (string testType in testTypes)
            {
                int[] pairIds = GetValidPairs(testType);
                if (pairIds != null) _subTestValidPairsBeforeRelevance.Add(testType.Replace("'", "") + "|" + string.Join(",", pairIds));
            }
        }

        /// <summary>
        /// Reads the cache back. The first entry whose text contains TestType anywhere is used, so
        /// "Loss" would match "Insertion Loss|1,2". The ID part is then parsed into an int array,
        /// and the method returns null when nothing matches.
        /// </summary>
        private int[] GetSubTestValidIDsBeforeRelevance(string TestType)
        {
            string result = _subTestValidPairsBeforeRelevance.FirstOrDefault(n => n.Contains(TestType));
            if (result == null) return null;
            result = result.Split('|').GetValue(1).ToString();
            return result.Split(',').Select(n => Convert.ToInt32(n)).ToArray();
        }

        /// <summary>
        /// The main group controls, the fibre subreport and the TDR subreport each take their own
        /// flag, so they can be shown in any mix.
        /// </summary>
        private void GroupVisibility(bool IsVisible, bool FiberTekIsVisible, bool TDRIsVisible)
        {
            pnlGroupControls.Visible = IsVisible;
            lblWiremapLength.Visible = IsVisible;
            rptSubPairData.Visible = IsVisible;
            xrSubreportLantekFiber.Visible = FiberTekIsVisible;
            xrLantekTDR.Visible = TDRIsVisible;
        }

        /// <summary>
        /// Shows or hides the whole wiremap block together, including its link lines, icons,
        /// faults, tester and calibration labels.
        /// </summary>
        private void SetWiremapVisibility(bool IsVisible)
        {
            lblWiremapLength.Visible = IsVisible;
            pbxWiremap.Visible = IsVisible;
            pbxWiremapResult.Visible = IsVisible;
            lblDH.Visible = IsVisible;
            lblRH.Visible = IsVisible;
            lnWiremapLinkLeft.Visible = IsVisible;
            lnWiremapLinkRight.Visible = IsVisible;
            lnWiremapLinkTop.Visible = IsVisible;

            pbxDHIcon.Visible = IsVisible;
            pbxRHIcon.Visible = IsVisible;
            lblFaults.Visible = IsVisible;
            lblTester.Visible = IsVisible;
            lblCalibrationDate1.Visible = IsVisible;
        }

        /// <summary>
        /// Hiding this also hides DetailReport1, so no subtest groups print.
        /// </summary>
        private void SetSubTestsVisibility(bool IsVisible)
        {
            lblWCMargin.Visible = IsVisible;
            lblWCValue.Visible = IsVisible;
            lblDH1.Visible = IsVisible;
            lblDH2.Visible = IsVisible;
            lblRH1.Visible = IsVisible;
            lblRH2.Visible = IsVisible;
            lblDHChart.Visible = IsVisible;
            DetailReport1.Visible = IsVisible;
        }
        #endregion

        /// <summary>
        /// Frees the designer components before the base report disposes, and only when disposing
        /// is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }// End of Class
}// End of namespace

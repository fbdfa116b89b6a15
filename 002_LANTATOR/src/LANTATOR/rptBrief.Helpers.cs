/*
 * Provides helpers for the rptBrief report: label captions from the Utilities.TS strings,
 * per-subtest valid pair IDs, GroupHeader4 grouping built from a sort string, and the properties
 * behind them. CreateSubTestValidPairsBeforeRelevance reads _validSubTests and the SubTests table
 * of DetailReport1's DataSet, and caches one "TestType|id,id" string per subtest.
 * GetSubTestValidIDsBeforeRelevance parses that cache back into IDs. So the cache must be built,
 * or assigned through its property, before any lookup; otherwise the list is null and
 * FirstOrDefault throws.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using System.Reflection;
using DevExpress.XtraPrinting;
using System.Data.OleDb;


namespace LANTATOR
{
    public partial class rptBrief : DevExpress.XtraReports.UI.XtraReport
    {
        #region Local Helper Methods
        private int[] GetValidPairs(string TestType)
        {
            try
            {
                // TestType goes into the filter expression verbatim, so it must already be a valid
                // DataTable.Select literal, such as a quoted entry from _validSubTests. Matching
                // rows are copied to a new table and passed with _validPairs to
                // DataSourceHelper.GetValidPairsIDs.
                DataTable dt = ((DataSet)DetailReport1.DataSource).Tables["SubTests"].Select("TestType =" + TestType).CopyToDataTable();
                return DataSourceHelper.GetValidPairsIDs(dt, _validPairs, "Pair");
            }
            catch
            {
                // Any failure gives null, which callers treat as "no valid pairs": a missing
                // table, a bad filter, or no matching rows (CopyToDataTable throws on an empty row
                // set).
                return null;
            }
        }

        private void Localize()
        {
            lblMainHeading.Text = Utilities.TS.sReportTitle.ToUpper();
            lblTestResult.Text = Utilities.TS.Result + ":";
            // Only the text before the first colon of sJobName is kept, and a single colon is
            // appended after it.
            lblJobName.Text = Utilities.TS.sJobName.Split(":".ToCharArray())[0].ToString().Trim() + ":";
            lblTestName.Text = Utilities.TS.sTestName + ":";
            lblTestLimit.Text = Utilities.TS.sLimit + ":";
            lblUserNotes.Text = Utilities.TS.UserNotes + ":";
            lblNVP.Text = Utilities.TS.csvNVP + ":";
            lblStandard.Text = Utilities.TS.sTestStandard + ":";
            lblFrequencyRange.Text = Utilities.TS.FreqRange + ":";
            lblFirmware.Text = Utilities.TS.COL_FWVer + ":";
            lblTestDateTime.Text = Utilities.TS.DateTime + ":";
            lblOperator.Text = Utilities.TS.Operator + ":";
            lblContractor.Text = Utilities.TS.Contractor + ":";
            lblCompany.Text = Utilities.TS.Company + ":";
            lblCalibrationDate.Text = Utilities.TS.CalibrationDate + ":";
            // The version shown is the one of the executing assembly.
            lblVersion.Text = Utilities.TS.Version + ": " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lblTestType.Text = Utilities.TS.TestType2;
            lblHead.Text = Utilities.TS.HandsetType;
            lblHandset2.Text = Utilities.TS.HandsetType;
            
            lblWorstCaseValue.Text = Utilities.TS.sWorstCase;

            lblPair.Text = Utilities.TS.Pair;
            lblPair2.Text = Utilities.TS.Pair;

            /*pair summary table*/
            lblLimit.Text = Utilities.TS.Limit;
            lblMargin.Text = Utilities.TS.Margin;
            lblWorstOverallValue.Text = Utilities.TS.Worst;

            lblCapLimit.Text = Utilities.TS.Limit;
            lblCapMargin.Text = Utilities.TS.Margin;
        }

        private void CreateSubTestValidPairsBeforeRelevance()
        {
            _subTestValidPairsBeforeRelevance = new List<string>();
            // The subtests are split on commas only, so each entry keeps any quotes it has until
            // the key is stored.
            string[] subtests = _validSubTests.Split(',');

            string s;
            int[] ints;

            for (int i = 0; i < subtests.Length; i++)
            {
                s = subtests[i];

                ints = GetValidPairs(s);
                // Subtests whose lookup returned null get no cache entry. Quotes are stripped from
                // the key, so "'5'" with pairs 1 and 3 is stored as "5|1,3".
                if (ints != null)
                    _subTestValidPairsBeforeRelevance.Add(s.Replace("'", "") + "|" + String.Join(",", ints));
            }
        }

        private int[] GetSubTestValidIDsBeforeRelevance(string TestType)
        {
            // The match includes the "|" separator, so TestType "5" cannot match an entry such as
            // "15|2,4".
            string s = _subTestValidPairsBeforeRelevance.FirstOrDefault(n => n.StartsWith(TestType + @"|"));
            if (s == null) return null;

            // The text after the "|" is the comma-separated ID list, and it is converted to
            // integers in the stored order.
            s = s.Split('|').GetValue(1).ToString();
            return (s.Split(',').Select(n => Convert.ToInt32(n)).ToArray());
        }

        private void SetSortOrder()
        {
            // Grouping is first restored to the design-time fields, so calling this again does not
            // stack fields. An empty SortOrder leaves just that design-time grouping.
            ReportLauncher.ResetGroupFields(GroupHeader4, ref _designGroupFields);
            if (SortOrder == "") return;

            string[] sl = SortOrder.Split(',');

            for (int i = 0; i < sl.Length; i++)
            {
                string s = sl[i];
                // Each item must be "Field DIRECTION", separated by a space. Any direction other
                // than exactly "ASC" sorts descending, so "Pair DESC" and "Pair asc" both sort
                // descending.
                GroupHeader4.GroupFields.Add(new GroupField(s.Trim().Split(' ').GetValue(0).ToString(), s.Trim().Split(' ').GetValue(1).ToString() == "ASC" ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending));
            }

            // The field removed is whichever one sat at index 0 after the reset, so the user's
            // fields lead the grouping. TestID is then appended as the final key.
            GroupHeader4.GroupFields.RemoveAt(0);
            GroupHeader4.GroupFields.Add(new GroupField("TestID")); //force
        }
        #endregion

        #region Helper Props
        private bool isLanTEKI, addCalibrationDate, testHasCharts; private string validSubTests, sortOrder; private DataTable summaryTable; private List<string> subTestValidPairsBeforeRelevance;
        public bool IsLanTEKI { get { return isLanTEKI; } set { isLanTEKI = value; } }

        public bool AddCalibrationDate { get { return addCalibrationDate; } set { addCalibrationDate = value; } }

        public string _validSubTests { get { return validSubTests; } set { validSubTests = value; } }
        public DataTable _summaryTable { set { summaryTable = value; } get { return summaryTable; } }

        public List<string> _subTestValidPairsBeforeRelevance { set { subTestValidPairsBeforeRelevance = value; } get { return subTestValidPairsBeforeRelevance; } }

        public bool TestHasCharts { set { testHasCharts = value; } get { return testHasCharts; } }

        public string SortOrder { set { sortOrder = value; } get { return sortOrder; } }
        #endregion

        /// <summary>
        /// Releases the designer's components container before the base report's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

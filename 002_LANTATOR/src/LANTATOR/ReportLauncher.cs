using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;

namespace LANTATOR
{
    /// <summary>
    /// File ▸ PDF: the XtraReports report of the tests selected in GridViewer, written as a PDF
    /// into the project folder and, for PDFWithPreview, shown. The report type is chosen in
    /// PrintPreferences as for the printed report (Report.cs): single line (rptTestsSingleLine),
    /// brief (rptBrief2), detailed (rptTestsMain2), or, for a selection of SignalTEK tests only,
    /// the SignalTEK style (SubTestsSignalTek).
    /// </summary>
    public static class ReportLauncher
    {
        private static Report.PrintOptions options = new Report.PrintOptions { output = Report.Output.PDF };

        public static void PDF(MainForm MF, string testIDs, string sortOrder)
        {
            TranslatedStrings TS = Utilities.TS;
            if (MF.currentProject == null || testIDs == "")
            {
                MessageBox.Show(TS.NoTestsSelectedPlSelAndTryAgain, TS.PrintPDF);
                return;
            }
            DataTable tests = ReportDataSourceHelper.GetSingleLineDataset(testIDs).Tables[0];
            PrintDocument document = MF.Document;
            PrintPreferences dialog = new PrintPreferences(ref options, ref document, MF);
            // As Report.Print does, a selection of SignalTEK tests only offers the SignalTEK style.
            bool signalTek = tests.Rows.Cast<DataRow>().All(row => DataSourceHelper.IsSignalTek(row["Tester"].ToString()));
            dialog.checkBoxSignaltekStyle.Enabled = dialog.checkBoxSignaltekStyle.Checked = signalTek;
            if (dialog.ShowDialog(MF) != DialogResult.OK)
                return;
            PDFType pdfType = dialog.checkBoxPDFPreview.Checked ? PDFType.PDFWithPreview : PDFType.PDFOnly;
            XtraReport report = Create(tests, testIDs, sortOrder, options, dialog.checkBoxSignaltekStyle.Checked, pdfType, MF);
            string file = MF.report.getReportName(options.type);
            if (report != null && Export(report, file, pdfType, MF) && pdfType == PDFType.PDFOnly)
                MessageBox.Show(file, TS.PDFCrtdRdyShowFileFolder);
        }

        /// <summary>
        /// The report of the tests (rows of the single-line dataset), with its data and the
        /// settings the report class reads; null when too many tests are selected for the type,
        /// or when the data could not be made or the wait form's cancel stopped it.
        /// </summary>
        public static XtraReport Create(DataTable tests, string testIDs, string sortOrder, Report.PrintOptions options, bool signalTek, PDFType pdfType, Form parent)
        {
            TranslatedStrings TS = Utilities.TS;
            int limit = signalTek || options.type == Report.Type.SingleLine ? int.MaxValue
                : options.type == Report.Type.Brief ? Defines.MAX_TESTS_BRIEF_REPORT : Defines.MAX_TESTS_DETAILED_REPORT;
            if (tests.Rows.Count > limit)
            {
                MessageBox.Show(TS.TooManyTestsSelected, TS.PrintRangeLimit);
                return null;
            }
            // A cancel leaves the flag set until the next WaitForm2 opens, and the data is checked
            // against it before that.
            WaitForm2.AllProcessessShouldBreak = false;
            UnitType unit = ReportDataSourceHelper.UnitType;
            ChartType chart = options.log10 ? ChartType.Logarithmic : ChartType.Standard;
            Utilities.WiremapOptions wiremap = Utilities.wmpOptions;
            // The job type is the tester of the job's tests (Folder.Tester1).
            string jobType = tests.Rows[0]["Tester"].ToString();
            bool lanTEKI = DataSourceHelper.IsLanTEKI(jobType);
            if (signalTek)
            {
                SubTestsSignalTek signalTekReport = new SubTestsSignalTek();
                signalTekReport.DataSource = ReportDataSourceHelper.GetSignalTekDataset(testIDs, wiremap, true, false);
                return signalTekReport.DataSource == null ? null : signalTekReport;
            }
            if (options.type == Report.Type.SingleLine)
            {
                rptTestsSingleLine singleLine = new rptTestsSingleLine();
                singleLine.UnitType = unit;
                singleLine.ShowJobSummary = options.summary;
                singleLine.TestIDCSV = testIDs;
                singleLine.DataSource = tests.DataSet;
                singleLine.DataMember = tests.TableName;
                return singleLine;
            }
            // The detailed report reads its wiremaps and charts from the data for PDFOnly and draws
            // them test by test with preview, where its wiremap band still prints once a Wiremap
            // row; the brief one always draws them itself.
            bool charts = options.type == Report.Type.Detailed && pdfType == PDFType.PDFOnly;
            DataSet data = ReportDataSourceHelper.GetDetailedDataset(testIDs, unit, wiremap, chart, lanTEKI, options.type, options.type == Report.Type.Detailed, charts, true, parent);
            SplashScreenManager.CloseForm(false);
            if (data == null)
                return null;
            XtraReport report;
            if (options.type == Report.Type.Brief)
            {
                rptBrief2 brief = new rptBrief2();
                brief.ReportDataSet = data;
                brief.UnitType = unit;
                brief.WiremapType = wiremap;
                brief.ChartType = chart;
                brief.IsLanTEKI = lanTEKI;
                brief.JobType = jobType;
                brief.ShowJobSummary = options.summary;
                brief.AddCalibrationDate = options.calibration;
                brief.TestIDCSV = testIDs;
                brief.SortOrder = sortOrder;
                brief.PDFType = pdfType;
                report = brief;
            }
            else
            {
                rptTestsMain2 detailed = new rptTestsMain2(unit, chart);
                detailed.ReportDataSet = data;
                detailed.WiremapType = wiremap;
                detailed.IsLanTEKI = lanTEKI;
                detailed.JobType = jobType;
                detailed.ShowJobSummary = options.summary;
                detailed.AddCalibrationDate = options.calibration;
                detailed.TestIDCSV = testIDs;
                detailed.SortOrder = sortOrder;
                detailed.PDFType = pdfType;
                report = detailed;
            }
            report.DataSource = data;
            report.DataMember = "Tests";
            return report;
        }

        /// <summary>
        /// Puts the band's group fields back to those it held the first time this ran, so a
        /// report's SetSortOrder adds the sort fields to the designer's grouping on every build.
        /// </summary>
        internal static void ResetGroupFields(GroupHeaderBand band, ref GroupField[] designFields)
        {
            if (designFields == null)
                designFields = band.GroupFields.Cast<GroupField>().ToArray();
            band.GroupFields.Clear();
            band.GroupFields.AddRange(designFields);
        }

        /// <summary>
        /// Builds the pages under WaitForm2, writes the PDF and, for PDFWithPreview, shows it;
        /// false when the wait form's cancel stopped the build.
        /// </summary>
        public static bool Export(XtraReport report, string file, PDFType pdfType, Form parent)
        {
            SplashScreenManager.ShowForm(parent, typeof(WaitForm2), true, true, false);
            SplashScreenManager.Default.SetWaitFormDescription(Utilities.TS.GenPDFPlWait);
            try
            {
                report.CreateDocument();
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }
            if (WaitForm2.AllProcessessShouldBreak)
                return false;
            report.ExportToPdf(file);
            if (pdfType == PDFType.PDFWithPreview)
                report.ShowPreview();
            return true;
        }
    }
}

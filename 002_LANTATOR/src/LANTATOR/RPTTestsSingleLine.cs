/*
 * A DevExpress report that prints one row per test from the SingleLineTests data member, with a
 * job-summary subreport in the page header. The constructor builds the layout and hooks two
 * events: the detail band's BeforePrint and the subreport's DataSourceDemanded. It then localizes
 * the captions and replaces the logo. For each detail row, BeforePrint sets the pass/fail image
 * and the date text, and writes a length into the row's Length column, which xrLabel13 is bound
 * to. Callers set ShowJobSummary, UnitType and TestIDCSV before the report is generated, because
 * both handlers read them.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.UI;
using System.Reflection;
using System.Data;
using System.Collections.Generic;

namespace LANTATOR
{
    public class rptTestsSingleLine : DevExpress.XtraReports.UI.XtraReport
	{
        private bool _showJobSummary = false;
        /// <summary>
        /// Set after the first successful fill, so later demands for the subreport (it sits in the
        /// page header) hide it instead of repeating the summary.
        /// </summary>
        private bool _summaryShown = false;
        private UnitType _unitType;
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

        /// <summary>
        /// InitializeComponent must run first, because it creates Detail, xrJobSummary and the
        /// labels that the following lines touch.
        /// </summary>
        public rptTestsSingleLine()
		{
			InitializeComponent();
            // Event Handler for Before-Print Event
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(Detail_BeforePrint);
            // Event Handler for DataSourceDemanded
            this.xrJobSummary.ReportSource = new rptJobSummary(); 
            this.xrJobSummary.ReportSource.DataSourceDemanded += new EventHandler<EventArgs>(ReportSourceSummary_DataSourceDemanded);
            Localize();
            ShowLogo();
		}

        private void ShowLogo()
        {
            // When GetLogo returns null, the logo loaded from the resources in InitializeComponent
            // stays in place.
            Image img = DataSourceHelper.GetLogo(ReportDataSourceHelper.Project);
             if (img != null)
                this.xrPictureBoxLogo.Image = img;
        }

        private void ReportSourceSummary_DataSourceDemanded(object sender, EventArgs e)
        {
            try
            {
                if (!_showJobSummary || _summaryShown)
                {
                    this.xrJobSummary.Visible = false;
                    return;
                }
                // Uses ParentID from the main report's current row. Any exception in this block is
                // swallowed and leaves _summaryShown false, so the next demand tries again.
                DataTable dt = DataSourceHelper.CreateJobSummaryTable(ReportDataSourceHelper.Project, Convert.ToInt32(this.GetCurrentColumnValue("ParentID")), this.UnitType, this.TestIDCSV);
                this.xrJobSummary.ReportSource.DataSource = dt;
                // DataMember is set to the new table's own name so the subreport's bindings
                // resolve against it.
                this.xrJobSummary.ReportSource.DataMember = ((DataTable)this.xrJobSummary.ReportSource.DataSource).TableName;
                _summaryShown = true;
            }
            catch
            { }
        }

        void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DataRowView currView = (DataRowView)this.GetCurrentRow();
            if (currView == null)
                return;
            // Only the string "1" maps to Fail; any other value, including an empty or null cell,
            // maps to Pass.
            string TestFail = currView["TestFail"].ToString();
            TestFail = TestFail == "1" ? "Fail" : "Pass";
            xrPictureBoxTestResult.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(TestFail, false)];
            // Set Date Time 
            xrLabelTestDate.Text = Utilities.formatdateTimeStruct(Convert.ToUInt32(currView["DateTime"])).Date.ToString("d");
            // Cleared first, so a row whose type matches no branch, or whose lookup returns null
            // or no rows, shows an empty length.
            currView["Length"] = null;
            if (DataSourceHelper.IsCoax(currView["TestType"].ToString()))
            {
                int testId;
                // If TestID does not parse, testId stays 0 and the query matches ParentID=0.
                int.TryParse(currView["TestID"].ToString(), out testId);
                // Sums Value3/10.0 over the Length rows of this test and rounds the total to two
                // decimals; in imperial mode the sum is multiplied by 3.2808 before rounding.
                // Example: Value3 values 1234 and 566 give 123.4 + 56.6 = 180.0 m, or 590.54 ft.
                DataTable dtLength = ReportDataSourceHelper.Project.GetDataTable(" Select  Convert(decimal(10,2),Sum((Value3/10.0)) " + (this.UnitType == UnitType.Imperial ? "* 3.2808" : "") + ") As TotalLength " +
                          "  From Length  " +
                          "  Where  Length.ParentID=" + testId.ToString());
                if (dtLength == null)
                    return;
                if (dtLength.Rows.Count == 0)
                    return;
                // Only this branch appends a unit suffix; the other branches store the helper's
                // text or number as returned.
                currView["Length"] = dtLength.Rows[0]["TotalLength"].ToString() + (this.UnitType == UnitType.Imperial ? " ft." : " m.");
            }
            else if (DataSourceHelper.IsFiber(currView["TestType"].ToString()))
            {
                DataSourceHelper dsHelper = new DataSourceHelper(ReportDataSourceHelper.Project);
                // Unlike the coax branch, Convert.ToInt32 here throws if TestID is not numeric.
                DataTable dtLength = dsHelper.GetLantekFiberLengthTable(Convert.ToInt32(currView["TestID"].ToString()), this.UnitType);
                if (dtLength == null)
                    return;
                if (dtLength.Rows.Count == 0)
                    return;
                currView["Length"] = dtLength.Rows[0]["Length"].ToString();
            }
            else if (DataSourceHelper.IsTDR(currView["TestType"].ToString()))
            {
                DataSourceHelper dsHelper = new DataSourceHelper(ReportDataSourceHelper.Project);
                // Only the first row's TotalLength is used from the TDR table.
                DataTable dtLength = dsHelper.GetDataTable("LANTEK", Convert.ToInt32(currView["TestID"].ToString()), 0, this.UnitType, Utilities.WiremapOptions.STD, ChartType.Standard, "TDR", false, false);
                if (dtLength == null)
                    return;
                if (dtLength.Rows.Count == 0)
                    return;
                currView["Length"] = dtLength.Rows[0]["TotalLength"].ToString();
            }
            else if (DataSourceHelper.IsTwistedCoax(currView["TestType"].ToString()))
            {
                // Stored as a double rather than a string, so the bound label formats the number
                // itself.
                double Length = Convert.ToDouble(DataSourceHelper.GetWiremapLength(ReportDataSourceHelper.Project, Convert.ToInt32(currView["TestID"].ToString()), this.UnitType));
                currView["Length"] = Length;
            }
        }

        /// <summary>
        /// Header captions come from Utilities.TS. The heading is upper-cased, and the version
        /// label appends the executing assembly's version.
        /// </summary>
        private void Localize()
        {
            lblMainHeading.Text = Utilities.TS.sReportTitle.ToUpper();
            lblJobName.Text=  Utilities.TS.sJobName + ":" ;
            lblCompanyName.Text = Utilities.TS.CompanyName + ":"; 
            // Details Band
            lblCableID.Text = Utilities.TS.sTestName;
            lblLength.Text= Utilities.TS.Length;
            lblStatus.Text= Utilities.TS.sStatus;
            lblDate.Text = Utilities.TS.Date;
            lblCableType.Text = Utilities.TS.sCableType;
            lblTestStandard.Text = Utilities.TS.sTestStandard;
            lblVersion.Text = Utilities.TS.Version + ": " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Passed unchanged to CreateJobSummaryTable; it must be set before the summary subreport
        /// is demanded.
        /// </summary>
        public string TestIDCSV { set; get; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel lblTestStandard;
        private DevExpress.XtraReports.UI.XRLabel lblCableType;
        private DevExpress.XtraReports.UI.XRLabel lblDate;
        private DevExpress.XtraReports.UI.XRLabel lblStatus;
        private DevExpress.XtraReports.UI.XRLabel lblLength;
        private DevExpress.XtraReports.UI.XRLabel lblCableID;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel lblCompanyName;
        private DevExpress.XtraReports.UI.XRLabel lblJobName;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel lblMainHeading;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxLogo;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel16;
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTestDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTestResult;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxTestResult;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRSubreport xrJobSummary;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo3;
        private DevExpress.XtraReports.UI.XRLabel lblVersion;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox4;

		/// <summary>
		/// Each detail cell shares its X offset and width with the header caption above it (for
		/// example, Length sits at 147.9167 with width 50). The pass/fail picture sits inside the
		/// 46.875-wide status column.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptTestsSingleLine));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTestDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTestResult = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrJobSummary = new DevExpress.XtraReports.UI.XRSubreport();
            this.lblMainHeading = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblJobName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTestStandard = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCableType = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLength = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCableID = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrPageInfo3 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.lblVersion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox4 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel12,
            this.xrLabel13,
            this.xrLabel16,
            this.xrLabel17,
            this.xrLabelTestDate,
            this.xrLabelTestResult,
            this.xrPictureBoxTestResult});
            this.Detail.HeightF = 16F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel12
            // 
            this.xrLabel12.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel12.BorderWidth = 0.5F;
            this.xrLabel12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SingleLineTests.TestName")});
            this.xrLabel12.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(147.9167F, 16F);
            this.xrLabel12.StylePriority.UseBorderColor = false;
            this.xrLabel12.StylePriority.UseBorders = false;
            this.xrLabel12.StylePriority.UseBorderWidth = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.StylePriority.UsePadding = false;
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            this.xrLabel12.Text = "xrTableCell1";
            this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel13
            // 
            this.xrLabel13.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel13.BorderWidth = 0.5F;
            this.xrLabel13.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SingleLineTests.Length")});
            this.xrLabel13.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(147.9167F, 0F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(50F, 16F);
            this.xrLabel13.StylePriority.UseBorderColor = false;
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseBorderWidth = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.StylePriority.UsePadding = false;
            this.xrLabel13.StylePriority.UseTextAlignment = false;
            this.xrLabel13.Text = "xrTableCell2";
            this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel16
            // 
            this.xrLabel16.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel16.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel16.BorderWidth = 0.5F;
            this.xrLabel16.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SingleLineTests.CableName")});
            this.xrLabel16.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.xrLabel16.LocationFloat = new DevExpress.Utils.PointFloat(332.2917F, 0F);
            this.xrLabel16.Name = "xrLabel16";
            this.xrLabel16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel16.SizeF = new System.Drawing.SizeF(152.0833F, 16F);
            this.xrLabel16.StylePriority.UseBorderColor = false;
            this.xrLabel16.StylePriority.UseBorders = false;
            this.xrLabel16.StylePriority.UseBorderWidth = false;
            this.xrLabel16.StylePriority.UseFont = false;
            this.xrLabel16.StylePriority.UsePadding = false;
            this.xrLabel16.StylePriority.UseTextAlignment = false;
            this.xrLabel16.Text = "xrTableCell5";
            this.xrLabel16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel17
            // 
            this.xrLabel17.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel17.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel17.BorderWidth = 0.5F;
            this.xrLabel17.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SingleLineTests.TestStandard")});
            this.xrLabel17.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(484.375F, 0F);
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel17.SizeF = new System.Drawing.SizeF(165.625F, 16F);
            this.xrLabel17.StylePriority.UseBorderColor = false;
            this.xrLabel17.StylePriority.UseBorders = false;
            this.xrLabel17.StylePriority.UseBorderWidth = false;
            this.xrLabel17.StylePriority.UseFont = false;
            this.xrLabel17.StylePriority.UsePadding = false;
            this.xrLabel17.StylePriority.UseTextAlignment = false;
            this.xrLabel17.Text = "xrTableCell6";
            this.xrLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelTestDate
            // 
            this.xrLabelTestDate.BorderColor = System.Drawing.Color.Gray;
            this.xrLabelTestDate.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabelTestDate.BorderWidth = 0.5F;
            this.xrLabelTestDate.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.xrLabelTestDate.LocationFloat = new DevExpress.Utils.PointFloat(244.7917F, 0F);
            this.xrLabelTestDate.Name = "xrLabelTestDate";
            this.xrLabelTestDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTestDate.SizeF = new System.Drawing.SizeF(87.49997F, 16F);
            this.xrLabelTestDate.StylePriority.UseBorderColor = false;
            this.xrLabelTestDate.StylePriority.UseBorders = false;
            this.xrLabelTestDate.StylePriority.UseBorderWidth = false;
            this.xrLabelTestDate.StylePriority.UseFont = false;
            this.xrLabelTestDate.StylePriority.UseTextAlignment = false;
            this.xrLabelTestDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelTestResult
            // 
            this.xrLabelTestResult.BorderColor = System.Drawing.Color.Gray;
            this.xrLabelTestResult.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabelTestResult.BorderWidth = 0.5F;
            this.xrLabelTestResult.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.xrLabelTestResult.LocationFloat = new DevExpress.Utils.PointFloat(197.9167F, 0F);
            this.xrLabelTestResult.Name = "xrLabelTestResult";
            this.xrLabelTestResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTestResult.SizeF = new System.Drawing.SizeF(46.875F, 16F);
            this.xrLabelTestResult.StylePriority.UseBorderColor = false;
            this.xrLabelTestResult.StylePriority.UseBorders = false;
            this.xrLabelTestResult.StylePriority.UseBorderWidth = false;
            this.xrLabelTestResult.StylePriority.UseFont = false;
            this.xrLabelTestResult.StylePriority.UseTextAlignment = false;
            this.xrLabelTestResult.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPictureBoxTestResult
            // 
            this.xrPictureBoxTestResult.LocationFloat = new DevExpress.Utils.PointFloat(208.3334F, 0F);
            this.xrPictureBoxTestResult.Name = "xrPictureBoxTestResult";
            this.xrPictureBoxTestResult.SizeF = new System.Drawing.SizeF(23.95834F, 16F);
            this.xrPictureBoxTestResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Zoom;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 47F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 4F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrJobSummary,
            this.lblMainHeading,
            this.xrPictureBoxLogo,
            this.xrLabel10,
            this.lblCompanyName,
            this.lblJobName,
            this.lblTestStandard,
            this.lblCableType,
            this.lblDate,
            this.lblStatus,
            this.lblLength,
            this.lblCableID,
            this.xrLabel1,
            this.xrLine2});
            this.PageHeader.HeightF = 74.04166F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrJobSummary
            // 
            this.xrJobSummary.LocationFloat = new DevExpress.Utils.PointFloat(0F, 24.99998F);
            this.xrJobSummary.Name = "xrJobSummary";
            this.xrJobSummary.SizeF = new System.Drawing.SizeF(650.0001F, 0F);
            // 
            // lblMainHeading
            // 
            this.lblMainHeading.Font = new System.Drawing.Font("Arial Unicode MS", 11F, System.Drawing.FontStyle.Bold);
            this.lblMainHeading.LocationFloat = new DevExpress.Utils.PointFloat(158.3334F, 0F);
            this.lblMainHeading.Name = "lblMainHeading";
            this.lblMainHeading.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMainHeading.SizeF = new System.Drawing.SizeF(451.0416F, 23F);
            this.lblMainHeading.StylePriority.UseFont = false;
            this.lblMainHeading.StylePriority.UseTextAlignment = false;
            this.lblMainHeading.Text = "EXAMPLE CORP. Certified - Test Report";
            this.lblMainHeading.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.lblMainHeading.WordWrap = false;
            // 
            // xrPictureBoxLogo
            // 
            this.xrPictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBoxLogo.Image")));
            this.xrPictureBoxLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBoxLogo.Name = "xrPictureBoxLogo";
            this.xrPictureBoxLogo.SizeF = new System.Drawing.SizeF(158.3334F, 23F);
            this.xrPictureBoxLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Zoom;
            // 
            // xrLabel10
            // 
            this.xrLabel10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SingleLineTests.CompanyName")});
            this.xrLabel10.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(464.5833F, 25F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(185.4167F, 16.74999F);
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.Text = "xrLabel10";
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(347.9166F, 25F);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyName.SizeF = new System.Drawing.SizeF(116.6667F, 16.75F);
            this.lblCompanyName.StylePriority.UseFont = false;
            this.lblCompanyName.StylePriority.UseTextAlignment = false;
            this.lblCompanyName.Text = "Company Name:";
            this.lblCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblJobName
            // 
            this.lblJobName.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblJobName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblJobName.SizeF = new System.Drawing.SizeF(123.9583F, 16.75F);
            this.lblJobName.StylePriority.UseFont = false;
            this.lblJobName.StylePriority.UseTextAlignment = false;
            this.lblJobName.Text = "Job Name";
            this.lblJobName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblTestStandard
            // 
            this.lblTestStandard.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTestStandard.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblTestStandard.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblTestStandard.LocationFloat = new DevExpress.Utils.PointFloat(484.375F, 41.74995F);
            this.lblTestStandard.Name = "lblTestStandard";
            this.lblTestStandard.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTestStandard.SizeF = new System.Drawing.SizeF(165.625F, 32.29167F);
            this.lblTestStandard.StylePriority.UseBackColor = false;
            this.lblTestStandard.StylePriority.UseBorderColor = false;
            this.lblTestStandard.StylePriority.UseBorders = false;
            this.lblTestStandard.StylePriority.UseFont = false;
            this.lblTestStandard.StylePriority.UseTextAlignment = false;
            this.lblTestStandard.Text = "Test Standard";
            this.lblTestStandard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCableType
            // 
            this.lblCableType.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCableType.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblCableType.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblCableType.LocationFloat = new DevExpress.Utils.PointFloat(332.2917F, 41.74995F);
            this.lblCableType.Name = "lblCableType";
            this.lblCableType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCableType.SizeF = new System.Drawing.SizeF(152.0833F, 32.29167F);
            this.lblCableType.StylePriority.UseBackColor = false;
            this.lblCableType.StylePriority.UseBorderColor = false;
            this.lblCableType.StylePriority.UseBorders = false;
            this.lblCableType.StylePriority.UseFont = false;
            this.lblCableType.StylePriority.UseTextAlignment = false;
            this.lblCableType.Text = "Cable Type";
            this.lblCableType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.Color.Gainsboro;
            this.lblDate.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblDate.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblDate.LocationFloat = new DevExpress.Utils.PointFloat(244.7917F, 41.74998F);
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDate.SizeF = new System.Drawing.SizeF(87.49998F, 32.29168F);
            this.lblDate.StylePriority.UseBackColor = false;
            this.lblDate.StylePriority.UseBorderColor = false;
            this.lblDate.StylePriority.UseBorders = false;
            this.lblDate.StylePriority.UseFont = false;
            this.lblDate.StylePriority.UseTextAlignment = false;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Gainsboro;
            this.lblStatus.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblStatus.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblStatus.LocationFloat = new DevExpress.Utils.PointFloat(197.9167F, 41.74998F);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblStatus.SizeF = new System.Drawing.SizeF(46.875F, 32.29168F);
            this.lblStatus.StylePriority.UseBackColor = false;
            this.lblStatus.StylePriority.UseBorderColor = false;
            this.lblStatus.StylePriority.UseBorders = false;
            this.lblStatus.StylePriority.UseFont = false;
            this.lblStatus.StylePriority.UseTextAlignment = false;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblLength
            // 
            this.lblLength.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLength.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblLength.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblLength.LocationFloat = new DevExpress.Utils.PointFloat(147.9167F, 41.74995F);
            this.lblLength.Name = "lblLength";
            this.lblLength.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLength.SizeF = new System.Drawing.SizeF(50F, 32.29167F);
            this.lblLength.StylePriority.UseBackColor = false;
            this.lblLength.StylePriority.UseBorderColor = false;
            this.lblLength.StylePriority.UseBorders = false;
            this.lblLength.StylePriority.UseFont = false;
            this.lblLength.StylePriority.UseTextAlignment = false;
            this.lblLength.Text = "Length";
            this.lblLength.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCableID
            // 
            this.lblCableID.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCableID.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblCableID.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblCableID.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 41.74998F);
            this.lblCableID.Name = "lblCableID";
            this.lblCableID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCableID.SizeF = new System.Drawing.SizeF(145.8334F, 32.29168F);
            this.lblCableID.StylePriority.UseBackColor = false;
            this.lblCableID.StylePriority.UseBorderColor = false;
            this.lblCableID.StylePriority.UseBorders = false;
            this.lblCableID.StylePriority.UseFont = false;
            this.lblCableID.StylePriority.UseTextAlignment = false;
            this.lblCableID.Text = "Cable ID";
            this.lblCableID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SingleLineTests.JobName")});
            this.xrLabel1.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(123.9583F, 25F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(183.3333F, 16.75F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "xrLabel1";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLine2
            // 
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(650F, 2F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine1,
            this.xrPageInfo3,
            this.lblVersion,
            this.xrPictureBox4,
            this.xrPageInfo1});
            this.PageFooter.HeightF = 40.29169F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLine1
            // 
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(650F, 9.458351F);
            // 
            // xrPageInfo3
            // 
            this.xrPageInfo3.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrPageInfo3.Format = "{0:dd MMM yyyy HH:mm}";
            this.xrPageInfo3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 9.458351F);
            this.xrPageInfo3.Name = "xrPageInfo3";
            this.xrPageInfo3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo3.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo3.SizeF = new System.Drawing.SizeF(131.25F, 17.79167F);
            this.xrPageInfo3.StylePriority.UseFont = false;
            this.xrPageInfo3.StylePriority.UseTextAlignment = false;
            this.xrPageInfo3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblVersion.LocationFloat = new DevExpress.Utils.PointFloat(385.1784F, 9.458351F);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblVersion.SizeF = new System.Drawing.SizeF(97.74994F, 17.79167F);
            this.lblVersion.StylePriority.UseFont = false;
            this.lblVersion.StylePriority.UseTextAlignment = false;
            this.lblVersion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPictureBox4
            // 
            this.xrPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox4.Image")));
            this.xrPictureBox4.LocationFloat = new DevExpress.Utils.PointFloat(224.5951F, 10.45837F);
            this.xrPictureBox4.Name = "xrPictureBox4";
            this.xrPictureBox4.SizeF = new System.Drawing.SizeF(150.0001F, 19.79165F);
            this.xrPictureBox4.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Zoom;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Bold);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(541.6669F, 10.45837F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(108.3333F, 14.66667F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.PageFooter});
            this.DataSourceSchema = resources.GetString("$this.DataSourceSchema");
            this.Margins = new System.Drawing.Printing.Margins(86, 65, 47, 4);
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.BarCode;
using System.Windows.Forms;

namespace LANTATOR
{
	/// <summary>
	/// This is the brief test report
	/// </summary>
	public partial class rptBrief : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Zero height: each test row prints through GroupHeader4 (grouped by TestID) and the bands
		/// that follow, so this band adds nothing per row.
		/// </summary>
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader4;
		/// <summary>
		/// Holds the eight chart subreports, each its own SubTestsCharts instance, in two columns
		/// of four rows 26 units high. xrPageBreak1 sits below them at 103.2, so every test after
		/// the first starts on a new page.
		/// </summary>
		private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;

		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		/// <summary>
		/// Right-hand column of the chart grid at X 376.2; the left column starts at 0.
		/// </summary>
		private DevExpress.XtraReports.UI.XRSubreport xrSubreportReturnLoss;
		private XRLabel lblUserNotes;
		private XRLabel xrLabel5;
		private XRPictureBox xrPictureBox4;
		private XRLabel xrLabel2;
		private XRLabel xrLabel21;
        private XRLabel xrLabel23;
		private XRLabel lblCalibrationDate;
		private XRLabel txtCalibrationDate;
		private XRLabel lblTestDateTime;
		private XRLabel xrLabelDateTime;
		private XRLabel lblTestDuration;
		private XRLabel xrLabelDuration;
		private XRLabel lblOperator;
		private XRLabel lblContractor;
		private XRLabel lblCompany;
		private XRLabel lblCapMargin;
		private XRLabel lblMargin;
		private XRLabel lblCapLimit;
		private XRLabel lblLimit;
		private XRLabel lblWorstOverallValue;
		private XRLabel lblWorstCaseValue;
		/// <summary>
		/// Column header for the pair table; its 32.75 height equals the height of every label in
		/// it. The X positions of Pair, Worst Case Value, Limit and Margin match the pair-row and
		/// sub-test-row labels, so move them together.
		/// </summary>
		private GroupHeaderBand GroupHeader1;
		/// <summary>
		/// Level 0 detail over Tests.PairData, so the pair table prints before the sub-test rows.
		/// </summary>
		private DetailReportBand DetailReport3;
		private DetailBand Detail4;
		private XRLabel xrLabel7;
        private XRLabel lblJobName;
        private XRLabel lblTestLimit;
        /// <summary>
        /// Level 1 detail over Tests.SubTests. Detail2 has zero height and rows are grouped by
        /// TestTypeID, so only one row per test type prints.
        /// </summary>
        private DetailReportBand DetailReport1;
        private DetailBand Detail2;
        private GroupHeaderBand GroupHeader2;
        private XRLabel lblSubTestOverallPair;
        private XRPictureBox xrPictureBoxSubTestOverallResult;
        private XRLabel lblSubTestOverallHeadType;
        private XRLabel lblSubTestHeadType;
        private XRPictureBox xrPictureBoxSubTestResult;
        private ZedGraph.ZedGraphControl zedGraphControlReturnLoss;
        private XRPictureBox xrPictureBoxPairDataResult;
        private XRSubreport xrSubreportWiremapInsertionLoss;
        private XRSubreport xrSubreportACRN;
        private XRSubreport xrSubreportNEXT;
        private XRSubreport xrSubreportPSNEXT;
        private XRSubreport xrSubreportACRF;
        private XRSubreport xrSubreportPSACRF;
        private XRSubreport xrSubreportPSACRN;
        private XRLabel xrLabel1;
        private XRLabel xrLabel9;
        private XRLabel xrLabel8;
        private XRLabel xrLabel4;
        private XRLabel xrLabel3;
        private XRLabel xrLabel11;
        /// <summary>
        /// Hidden and CanGrow is off; the visible result is lblResult with xrPictureBoxTestResult.
        /// </summary>
        private XRLabel lblTestResult;
        private XRLabel lblResult;
        private XRPictureBox xrPictureBoxTestResult;
        private XRLabel lblJobID;
        private XRLabel lblCableType;
        private XRLabel lblMktgCableName;
        private XRLabel lblFirmware;
        private XRLabel lblStandard;
        private XRLabel lblTestType;
        private XRLabel lblHead;
        private XRLabel lblWorstCaseImage;
        private XRLabel lblPair;
        private XRLabel lblPairWorstCaseValue;
        private XRLabel lblPairLimit;
        /// <summary>
        /// Row cell under the Pair header, at the same X of 192.77.
        /// </summary>
        private XRLabel lblPairPair; // pair level test
        /// <summary>
        /// Hidden; bound to Tests.PairData.TestType so the value is there at print time without
        /// being shown.
        /// </summary>
        private XRLabel xrLabel13;
        private XRLabel lblPairTestType;
        private XRLabel lblHandset2;
        private XRLabel lblPair2;
        private XRLabel xrLabel15;
        private XRLabel lblWorstOverallImage;
        
        private XRLabel lblResultBy;
        private XRLabel lblOperatorBox;
        private XRLabel lblContractorBox;
        private XRLabel lblCompanyBox;
        private XRLabel lblSubTestTestType;
        private XRLabel lblSubTestWorstCaseValue;
        private XRLabel lblSubTestLimit;
        private XRLabel lblSubTestPair;
        private XRLabel lblSubTestOverallMargin;
        private XRLabel lblSubTestMargin;
        private XRLabel lblSubTestOverallLimit;
        private XRLabel lblSubTestOverallWorstCaseValue;
        /// <summary>
        /// Hidden; bound to Tests.SubTests.TestType in the per-type group header.
        /// </summary>
        private XRLabel xrLabel14;
        private DevExpress.Utils.ImageCollection imageCollection;
        private XRLabel lblTestName;
        private XRLabel lblMFGDB;
        private XRLabel lblTester;
        private XRLabel xrLabelFrequencyRange;
        private XRLabel lblFrequencyRange;
        private XRLabel lblNVP;
        private XRSubreport xrSubreportOverall;
        private XRLabel lblRunTimeLimit;
        private XRLabel xrLabelRunTimeLimit;
        private XRLabel lblRunTimeLimitPass;
        private XRLabel xrLabelRunTimeLimitPass;
        private XRLabel lblSubTestLength;
        private XRLabel xrLabelSubTestLength;
        private XRLabel lblVersion;
        /// <summary>
        /// Right-aligned in the footer. The designer assigns it no text, so it stays empty unless
        /// set elsewhere.
        /// </summary>
        private XRLabel xrLabelPageNumber;
        private XRPictureBox xrPictureBoxLogo;
		private XRLabel lblMainHeading;
	    private XRLabel xrLabel33;
        /// <summary>
        /// Near-zero height in the page header; it takes space only when it has content to render.
        /// </summary>
        private XRSubreport xrJobSummary;
        private XRLabel xrLabelCorrectionInsertionLoss;
        private XRLabel lblCorrectionInsertionLoss;
        private XRLabel xrLabel31;
        private XRLabel lblCorrectionNVP;
        private XRLabel lblCorrectionFactors;
        private XRLabel xrLabelCorrectionFactors;
        private XRSubreport xrSubreportOL;
        private SubTestsCharts subTestsCharts2;
        private XRLine xrLine1;
        private XRLine xrLine2;
        private XRLabel lblTestLimit2;
        /// <summary>
        /// Prints the date and time the report is rendered, not the test date; that is
        /// xrLabelDateTime.
        /// </summary>
        private XRPageInfo xrPageInfo2;
        private XRSubreport xrLantekTDR;
        private XRSubreport xrSubreportTDROutOfSpecDetails;
        private XRSubreport xrSubreportTestChannelInfo;
        private XRSubreport xrLantekFiberLineLengthChart;
        private XRSubreport xrLantekFiberAttenuationChart;
        private XRSubreport xrLantekFiberLengthChart;
        private XRSubreport xrLantekFiberLengthResults;
        private XRSubreport xrLantekFiberOutOfSpecDetails;
        private XRSubreport xrLantekFiberLineInfo;
        private XRSubreport xrLantekFiberLineResults;
        private XRSubreport xrLantekJumperLengthDetails;
        private XRLabel xrLabelReferenceInformationHeader;
        private XRLabel lblReferenceInformationHeader;
        private XRSubreport xrLantekJumperAttenuationResults;
        private XRSubreport xrLantekJumperAttenuationSummary;
        private XRSubreport xrLantekJumperInfo;
        private XRSubreport xrLantekJumperOutOfSpecDetails;
        /// <summary>
        /// Kept at the foot of GroupFooter2 so it breaks after the charts, not before them.
        /// </summary>
        private XRPageBreak xrPageBreak1;
        private XRPageBreak xrPageBreakFiber;
        private XRSubreport xrSubreportLantekFiber;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region DESIGNER
		/// <summary>
		/// Designer-generated layout; hand edits to positions should keep the column X values
		/// shared across bands.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptBrief));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrPictureBoxLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblMainHeading = new DevExpress.XtraReports.UI.XRLabel();
            this.xrJobSummary = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.lblVersion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPageNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox4 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.lblTestResult = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageBreak1 = new DevExpress.XtraReports.UI.XRPageBreak();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPairTestType = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPairLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPairPair = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPairWorstCaseValue = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxPairDataResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblCapLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstOverallValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapMargin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMargin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstCaseValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPair = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTestType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxSubTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestTestType = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestPair = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestWorstCaseValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestMargin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestOverallMargin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestOverallLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestOverallWorstCaseValue = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader4 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblResult = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblTestName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMFGDB = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCalibrationDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCalibrationDate = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTester = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLantekTDR = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrPageBreakFiber = new DevExpress.XtraReports.UI.XRPageBreak();
            this.xrSubreportLantekFiber = new DevExpress.XtraReports.UI.XRSubreport();
            this.GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrSubreportReturnLoss = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreportWiremapInsertionLoss = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreportACRN = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreportNEXT = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreportPSNEXT = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreportACRF = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreportPSACRF = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreportPSACRN = new DevExpress.XtraReports.UI.XRSubreport();
            this.DetailReport3 = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail4 = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblPair2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHandset2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHead = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailReport1 = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail2 = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblSubTestOverallPair = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxSubTestOverallResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblSubTestOverallHeadType = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestHeadType = new DevExpress.XtraReports.UI.XRLabel();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.subTestsCharts2 = new LANTATOR.SubTestsCharts();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subTestsCharts2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 18F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 23F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBoxLogo,
            this.lblMainHeading,
            this.xrJobSummary,
            this.xrLine2});
            this.PageHeader.HeightF = 24.99999F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrPictureBoxLogo
            // 
            this.xrPictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBoxLogo.Image")));
            this.xrPictureBoxLogo.LocationFloat = new DevExpress.Utils.PointFloat(2.083397F, 0F);
            this.xrPictureBoxLogo.Name = "xrPictureBoxLogo";
            this.xrPictureBoxLogo.SizeF = new System.Drawing.SizeF(186.2199F, 23F);
            this.xrPictureBoxLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblMainHeading
            // 
            this.lblMainHeading.Font = new System.Drawing.Font("Arial Unicode MS", 11F, System.Drawing.FontStyle.Bold);
            this.lblMainHeading.LocationFloat = new DevExpress.Utils.PointFloat(188.5417F, 0F);
            this.lblMainHeading.Name = "lblMainHeading";
            this.lblMainHeading.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMainHeading.SizeF = new System.Drawing.SizeF(485.06F, 23F);
            this.lblMainHeading.StylePriority.UseFont = false;
            this.lblMainHeading.StylePriority.UseTextAlignment = false;
            this.lblMainHeading.Text = "Contoso Corp. Certified - Test Report";
            this.lblMainHeading.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.lblMainHeading.WordWrap = false;
            // 
            // xrJobSummary
            // 
            this.xrJobSummary.LocationFloat = new DevExpress.Utils.PointFloat(2.083397F, 24.99998F);
            this.xrJobSummary.Name = "xrJobSummary";
            this.xrJobSummary.SizeF = new System.Drawing.SizeF(748.9165F, 1.907349E-06F);
            // 
            // xrLine2
            // 
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(2.083397F, 22.99999F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(748.9166F, 2F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo2,
            this.lblVersion,
            this.xrLabelPageNumber,
            this.xrPictureBox4,
            this.xrLine1});
            this.PageFooter.HeightF = 34.375F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrPageInfo2.Format = "{0:dd MMM yyyy HH:mm}";
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(3.083396F, 6.583341F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo2.SizeF = new System.Drawing.SizeF(131.25F, 17.79167F);
            this.xrPageInfo2.StylePriority.UseFont = false;
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblVersion.LocationFloat = new DevExpress.Utils.PointFloat(423.5001F, 6.583341F);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblVersion.SizeF = new System.Drawing.SizeF(97.74994F, 17.79167F);
            this.lblVersion.StylePriority.UseFont = false;
            this.lblVersion.StylePriority.UseTextAlignment = false;
            this.lblVersion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabelPageNumber
            // 
            this.xrLabelPageNumber.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabelPageNumber.LocationFloat = new DevExpress.Utils.PointFloat(593.7684F, 6.583341F);
            this.xrLabelPageNumber.Name = "xrLabelPageNumber";
            this.xrLabelPageNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPageNumber.SizeF = new System.Drawing.SizeF(153.7917F, 17.79167F);
            this.xrLabelPageNumber.StylePriority.UseFont = false;
            this.xrLabelPageNumber.StylePriority.UseTextAlignment = false;
            this.xrLabelPageNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrPictureBox4
            // 
            this.xrPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox4.Image")));
            this.xrPictureBox4.LocationFloat = new DevExpress.Utils.PointFloat(262.9168F, 7.583364F);
            this.xrPictureBox4.Name = "xrPictureBox4";
            this.xrPictureBox4.SizeF = new System.Drawing.SizeF(150.0001F, 19.79165F);
            this.xrPictureBox4.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLine1
            // 
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(1.041683F, 0F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(747F, 2F);
            // 
            // lblTestResult
            // 
            this.lblTestResult.CanGrow = false;
            this.lblTestResult.Font = new System.Drawing.Font("Arial Unicode MS", 11.5F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            this.lblTestResult.LocationFloat = new DevExpress.Utils.PointFloat(762.1954F, 45.02077F);
            this.lblTestResult.Name = "lblTestResult";
            this.lblTestResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTestResult.SizeF = new System.Drawing.SizeF(21.87543F, 4.041782F);
            this.lblTestResult.StylePriority.UseFont = false;
            this.lblTestResult.StylePriority.UseTextAlignment = false;
            this.lblTestResult.Text = "RESULT:";
            this.lblTestResult.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblTestResult.Visible = false;
            this.lblTestResult.WordWrap = false;
            // 
            // xrPageBreak1
            // 
            this.xrPageBreak1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 103.2084F);
            this.xrPageBreak1.Name = "xrPageBreak1";
            // 
            // xrLabel15
            // 
            this.xrLabel15.BorderColor = System.Drawing.Color.Cyan;
            this.xrLabel15.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel15.BorderWidth = 0.5F;
            this.xrLabel15.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(383.7199F, 0F);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel15.SizeF = new System.Drawing.SizeF(363.8402F, 13F);
            this.xrLabel15.StylePriority.UseBorderColor = false;
            this.xrLabel15.StylePriority.UseBorders = false;
            this.xrLabel15.StylePriority.UseBorderWidth = false;
            this.xrLabel15.StylePriority.UseFont = false;
            // 
            // lblPairTestType
            // 
            this.lblPairTestType.BorderColor = System.Drawing.Color.Gray;
            this.lblPairTestType.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPairTestType.BorderWidth = 0.5F;
            this.lblPairTestType.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblPairTestType.LocationFloat = new DevExpress.Utils.PointFloat(2.083397F, 0F);
            this.lblPairTestType.Name = "lblPairTestType";
            this.lblPairTestType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPairTestType.SizeF = new System.Drawing.SizeF(98.67818F, 13F);
            this.lblPairTestType.StylePriority.UseBorderColor = false;
            this.lblPairTestType.StylePriority.UseBorders = false;
            this.lblPairTestType.StylePriority.UseBorderWidth = false;
            this.lblPairTestType.StylePriority.UseFont = false;
            this.lblPairTestType.StylePriority.UseTextAlignment = false;
            this.lblPairTestType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblPairLimit
            // 
            this.lblPairLimit.BorderColor = System.Drawing.Color.Cyan;
            this.lblPairLimit.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPairLimit.BorderWidth = 0.5F;
            this.lblPairLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblPairLimit.LocationFloat = new DevExpress.Utils.PointFloat(335.7024F, 0F);
            this.lblPairLimit.Name = "lblPairLimit";
            this.lblPairLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPairLimit.SizeF = new System.Drawing.SizeF(115.4873F, 13F);
            this.lblPairLimit.StylePriority.UseBorderColor = false;
            this.lblPairLimit.StylePriority.UseBorders = false;
            this.lblPairLimit.StylePriority.UseBorderWidth = false;
            this.lblPairLimit.StylePriority.UseFont = false;
            // 
            // lblPairPair
            // 
            this.lblPairPair.BorderColor = System.Drawing.Color.Cyan;
            this.lblPairPair.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPairPair.BorderWidth = 0.5F;
            this.lblPairPair.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblPairPair.LocationFloat = new DevExpress.Utils.PointFloat(192.7731F, 3.178914E-05F);
            this.lblPairPair.Name = "lblPairPair";
            this.lblPairPair.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPairPair.SizeF = new System.Drawing.SizeF(38.30325F, 13F);
            this.lblPairPair.StylePriority.UseBorderColor = false;
            this.lblPairPair.StylePriority.UseBorders = false;
            this.lblPairPair.StylePriority.UseBorderWidth = false;
            this.lblPairPair.StylePriority.UseFont = false;
            // 
            // lblPairWorstCaseValue
            // 
            this.lblPairWorstCaseValue.BorderColor = System.Drawing.Color.Gray;
            this.lblPairWorstCaseValue.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPairWorstCaseValue.BorderWidth = 0.5F;
            this.lblPairWorstCaseValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblPairWorstCaseValue.LocationFloat = new DevExpress.Utils.PointFloat(232.3993F, 0F);
            this.lblPairWorstCaseValue.Name = "lblPairWorstCaseValue";
            this.lblPairWorstCaseValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPairWorstCaseValue.SizeF = new System.Drawing.SizeF(102.3865F, 13F);
            this.lblPairWorstCaseValue.StylePriority.UseBorderColor = false;
            this.lblPairWorstCaseValue.StylePriority.UseBorders = false;
            this.lblPairWorstCaseValue.StylePriority.UseBorderWidth = false;
            this.lblPairWorstCaseValue.StylePriority.UseFont = false;
            // 
            // xrLabel13
            // 
            this.xrLabel13.BorderColor = System.Drawing.Color.Cyan;
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel13.BorderWidth = 0.5F;
            this.xrLabel13.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.PairData.TestType")});
            this.xrLabel13.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(752.2801F, 0F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(23.71991F, 13F);
            this.xrLabel13.StylePriority.UseBorderColor = false;
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseBorderWidth = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.StylePriority.UseTextAlignment = false;
            this.xrLabel13.Text = "xrLabel13";
            this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrLabel13.Visible = false;
            // 
            // xrPictureBoxPairDataResult
            // 
            this.xrPictureBoxPairDataResult.LocationFloat = new DevExpress.Utils.PointFloat(135.47F, 3.178914E-05F);
            this.xrPictureBoxPairDataResult.Name = "xrPictureBoxPairDataResult";
            this.xrPictureBoxPairDataResult.SizeF = new System.Drawing.SizeF(18.08331F, 12.99998F);
            this.xrPictureBoxPairDataResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblCapLimit
            // 
            this.lblCapLimit.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCapLimit.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblCapLimit.CanGrow = false;
            this.lblCapLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblCapLimit.LocationFloat = new DevExpress.Utils.PointFloat(647.5894F, 0F);
            this.lblCapLimit.Name = "lblCapLimit";
            this.lblCapLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapLimit.SizeF = new System.Drawing.SizeF(49.7616F, 32.75F);
            this.lblCapLimit.StylePriority.UseBackColor = false;
            this.lblCapLimit.StylePriority.UseBorders = false;
            this.lblCapLimit.StylePriority.UseFont = false;
            this.lblCapLimit.StylePriority.UseTextAlignment = false;
            this.lblCapLimit.Text = "Limit";
            this.lblCapLimit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblCapLimit.WordWrap = false;
            // 
            // lblWorstOverallValue
            // 
            this.lblWorstOverallValue.BackColor = System.Drawing.Color.Gainsboro;
            this.lblWorstOverallValue.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblWorstOverallValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWorstOverallValue.LocationFloat = new DevExpress.Utils.PointFloat(536.6054F, 0F);
            this.lblWorstOverallValue.Name = "lblWorstOverallValue";
            this.lblWorstOverallValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstOverallValue.SizeF = new System.Drawing.SizeF(110.9839F, 32.75F);
            this.lblWorstOverallValue.StylePriority.UseBackColor = false;
            this.lblWorstOverallValue.StylePriority.UseBorders = false;
            this.lblWorstOverallValue.StylePriority.UseFont = false;
            this.lblWorstOverallValue.StylePriority.UseTextAlignment = false;
            this.lblWorstOverallValue.Text = "Worst Overall Value\r\n";
            this.lblWorstOverallValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblCapMargin
            // 
            this.lblCapMargin.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCapMargin.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblCapMargin.CanGrow = false;
            this.lblCapMargin.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblCapMargin.LocationFloat = new DevExpress.Utils.PointFloat(697.351F, 0F);
            this.lblCapMargin.Name = "lblCapMargin";
            this.lblCapMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapMargin.SizeF = new System.Drawing.SizeF(50.20911F, 32.75F);
            this.lblCapMargin.StylePriority.UseBackColor = false;
            this.lblCapMargin.StylePriority.UseBorders = false;
            this.lblCapMargin.StylePriority.UseFont = false;
            this.lblCapMargin.StylePriority.UseTextAlignment = false;
            this.lblCapMargin.Text = "Margin";
            this.lblCapMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblCapMargin.WordWrap = false;
            // 
            // lblMargin
            // 
            this.lblMargin.BackColor = System.Drawing.Color.Gainsboro;
            this.lblMargin.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblMargin.CanGrow = false;
            this.lblMargin.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblMargin.LocationFloat = new DevExpress.Utils.PointFloat(383.7199F, 0F);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMargin.SizeF = new System.Drawing.SizeF(67.46991F, 32.75F);
            this.lblMargin.StylePriority.UseBackColor = false;
            this.lblMargin.StylePriority.UseBorders = false;
            this.lblMargin.StylePriority.UseFont = false;
            this.lblMargin.StylePriority.UseTextAlignment = false;
            this.lblMargin.Text = "Margin";
            this.lblMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblMargin.WordWrap = false;
            // 
            // lblWorstCaseValue
            // 
            this.lblWorstCaseValue.BackColor = System.Drawing.Color.Gainsboro;
            this.lblWorstCaseValue.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblWorstCaseValue.CanGrow = false;
            this.lblWorstCaseValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWorstCaseValue.LocationFloat = new DevExpress.Utils.PointFloat(232.3993F, 0F);
            this.lblWorstCaseValue.Name = "lblWorstCaseValue";
            this.lblWorstCaseValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstCaseValue.SizeF = new System.Drawing.SizeF(103.3031F, 32.75F);
            this.lblWorstCaseValue.StylePriority.UseBackColor = false;
            this.lblWorstCaseValue.StylePriority.UseBorders = false;
            this.lblWorstCaseValue.StylePriority.UseFont = false;
            this.lblWorstCaseValue.StylePriority.UseTextAlignment = false;
            this.lblWorstCaseValue.Text = "Worst Case Value\r\n";
            this.lblWorstCaseValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblWorstCaseValue.WordWrap = false;
            // 
            // lblLimit
            // 
            this.lblLimit.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLimit.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblLimit.CanGrow = false;
            this.lblLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblLimit.LocationFloat = new DevExpress.Utils.PointFloat(335.7024F, 0F);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLimit.SizeF = new System.Drawing.SizeF(48.01749F, 32.75F);
            this.lblLimit.StylePriority.UseBackColor = false;
            this.lblLimit.StylePriority.UseBorders = false;
            this.lblLimit.StylePriority.UseFont = false;
            this.lblLimit.StylePriority.UseTextAlignment = false;
            this.lblLimit.Text = "Limit";
            this.lblLimit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblLimit.WordWrap = false;
            // 
            // lblPair
            // 
            this.lblPair.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPair.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblPair.CanGrow = false;
            this.lblPair.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblPair.LocationFloat = new DevExpress.Utils.PointFloat(192.7731F, 0F);
            this.lblPair.Name = "lblPair";
            this.lblPair.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPair.SizeF = new System.Drawing.SizeF(39.62622F, 32.75F);
            this.lblPair.StylePriority.UseBackColor = false;
            this.lblPair.StylePriority.UseBorders = false;
            this.lblPair.StylePriority.UseFont = false;
            this.lblPair.StylePriority.UseTextAlignment = false;
            this.lblPair.Text = "Pair";
            this.lblPair.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblPair.WordWrap = false;
            // 
            // lblTestType
            // 
            this.lblTestType.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTestType.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblTestType.CanGrow = false;
            this.lblTestType.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblTestType.LocationFloat = new DevExpress.Utils.PointFloat(2.083397F, 0F);
            this.lblTestType.Name = "lblTestType";
            this.lblTestType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTestType.SizeF = new System.Drawing.SizeF(133.3866F, 32.75F);
            this.lblTestType.StylePriority.UseBackColor = false;
            this.lblTestType.StylePriority.UseBorders = false;
            this.lblTestType.StylePriority.UseFont = false;
            this.lblTestType.StylePriority.UseTextAlignment = false;
            this.lblTestType.Text = "Test Type\r\n";
            this.lblTestType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblTestType.WordWrap = false;
            // 
            // xrPictureBoxSubTestResult
            // 
            this.xrPictureBoxSubTestResult.LocationFloat = new DevExpress.Utils.PointFloat(135.4698F, 0F);
            this.xrPictureBoxSubTestResult.Name = "xrPictureBoxSubTestResult";
            this.xrPictureBoxSubTestResult.SizeF = new System.Drawing.SizeF(18.08331F, 12.99998F);
            this.xrPictureBoxSubTestResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel14
            // 
            this.xrLabel14.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.TestType")});
            this.xrLabel14.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(762.1954F, 0F);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel14.SizeF = new System.Drawing.SizeF(13.80463F, 12.58333F);
            this.xrLabel14.StylePriority.UseFont = false;
            this.xrLabel14.Text = "xrLabel22";
            this.xrLabel14.Visible = false;
            // 
            // lblSubTestTestType
            // 
            this.lblSubTestTestType.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestTestType.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestTestType.BorderWidth = 0.5F;
            this.lblSubTestTestType.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestTestType.LocationFloat = new DevExpress.Utils.PointFloat(2.083397F, 0F);
            this.lblSubTestTestType.Name = "lblSubTestTestType";
            this.lblSubTestTestType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestTestType.SizeF = new System.Drawing.SizeF(147.6897F, 12.58333F);
            this.lblSubTestTestType.StylePriority.UseBorderColor = false;
            this.lblSubTestTestType.StylePriority.UseBorders = false;
            this.lblSubTestTestType.StylePriority.UseBorderWidth = false;
            this.lblSubTestTestType.StylePriority.UseFont = false;
            this.lblSubTestTestType.StylePriority.UseForeColor = false;
            // 
            // lblSubTestLimit
            // 
            this.lblSubTestLimit.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestLimit.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestLimit.BorderWidth = 0.5F;
            this.lblSubTestLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestLimit.LocationFloat = new DevExpress.Utils.PointFloat(335.7024F, 0F);
            this.lblSubTestLimit.Name = "lblSubTestLimit";
            this.lblSubTestLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestLimit.SizeF = new System.Drawing.SizeF(48.01749F, 13F);
            this.lblSubTestLimit.StylePriority.UseBorderColor = false;
            this.lblSubTestLimit.StylePriority.UseBorders = false;
            this.lblSubTestLimit.StylePriority.UseBorderWidth = false;
            this.lblSubTestLimit.StylePriority.UseFont = false;
            // 
            // lblSubTestPair
            // 
            this.lblSubTestPair.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestPair.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestPair.BorderWidth = 0.5F;
            this.lblSubTestPair.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestPair.LocationFloat = new DevExpress.Utils.PointFloat(192.7731F, 0F);
            this.lblSubTestPair.Name = "lblSubTestPair";
            this.lblSubTestPair.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestPair.SizeF = new System.Drawing.SizeF(38.30324F, 13F);
            this.lblSubTestPair.StylePriority.UseBorderColor = false;
            this.lblSubTestPair.StylePriority.UseBorders = false;
            this.lblSubTestPair.StylePriority.UseBorderWidth = false;
            this.lblSubTestPair.StylePriority.UseFont = false;
            // 
            // lblSubTestWorstCaseValue
            // 
            this.lblSubTestWorstCaseValue.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestWorstCaseValue.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestWorstCaseValue.BorderWidth = 0.5F;
            this.lblSubTestWorstCaseValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestWorstCaseValue.LocationFloat = new DevExpress.Utils.PointFloat(232.3993F, 0F);
            this.lblSubTestWorstCaseValue.Name = "lblSubTestWorstCaseValue";
            this.lblSubTestWorstCaseValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestWorstCaseValue.SizeF = new System.Drawing.SizeF(102.3865F, 13F);
            this.lblSubTestWorstCaseValue.StylePriority.UseBorderColor = false;
            this.lblSubTestWorstCaseValue.StylePriority.UseBorders = false;
            this.lblSubTestWorstCaseValue.StylePriority.UseBorderWidth = false;
            this.lblSubTestWorstCaseValue.StylePriority.UseFont = false;
            // 
            // lblSubTestMargin
            // 
            this.lblSubTestMargin.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestMargin.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestMargin.BorderWidth = 0.5F;
            this.lblSubTestMargin.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestMargin.LocationFloat = new DevExpress.Utils.PointFloat(383.7198F, 0F);
            this.lblSubTestMargin.Name = "lblSubTestMargin";
            this.lblSubTestMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestMargin.SizeF = new System.Drawing.SizeF(67.46989F, 13F);
            this.lblSubTestMargin.StylePriority.UseBorderColor = false;
            this.lblSubTestMargin.StylePriority.UseBorders = false;
            this.lblSubTestMargin.StylePriority.UseBorderWidth = false;
            this.lblSubTestMargin.StylePriority.UseFont = false;
            // 
            // lblSubTestOverallMargin
            // 
            this.lblSubTestOverallMargin.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallMargin.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallMargin.BorderWidth = 0.5F;
            this.lblSubTestOverallMargin.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallMargin.LocationFloat = new DevExpress.Utils.PointFloat(697.851F, 0F);
            this.lblSubTestOverallMargin.Name = "lblSubTestOverallMargin";
            this.lblSubTestOverallMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallMargin.SizeF = new System.Drawing.SizeF(49.70898F, 13F);
            this.lblSubTestOverallMargin.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallMargin.StylePriority.UseBorders = false;
            this.lblSubTestOverallMargin.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallMargin.StylePriority.UseFont = false;
            // 
            // lblSubTestOverallLimit
            // 
            this.lblSubTestOverallLimit.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallLimit.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallLimit.BorderWidth = 0.5F;
            this.lblSubTestOverallLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallLimit.LocationFloat = new DevExpress.Utils.PointFloat(647.5894F, 0F);
            this.lblSubTestOverallLimit.Name = "lblSubTestOverallLimit";
            this.lblSubTestOverallLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallLimit.SizeF = new System.Drawing.SizeF(49.7616F, 13F);
            this.lblSubTestOverallLimit.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallLimit.StylePriority.UseBorders = false;
            this.lblSubTestOverallLimit.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallLimit.StylePriority.UseFont = false;
            // 
            // lblSubTestOverallWorstCaseValue
            // 
            this.lblSubTestOverallWorstCaseValue.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallWorstCaseValue.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallWorstCaseValue.BorderWidth = 0.5F;
            this.lblSubTestOverallWorstCaseValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallWorstCaseValue.LocationFloat = new DevExpress.Utils.PointFloat(536.6054F, 0F);
            this.lblSubTestOverallWorstCaseValue.Name = "lblSubTestOverallWorstCaseValue";
            this.lblSubTestOverallWorstCaseValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallWorstCaseValue.SizeF = new System.Drawing.SizeF(110.9839F, 13F);
            this.lblSubTestOverallWorstCaseValue.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallWorstCaseValue.StylePriority.UseBorders = false;
            this.lblSubTestOverallWorstCaseValue.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallWorstCaseValue.StylePriority.UseFont = false;
            // 
            // GroupHeader4
            // 
            this.GroupHeader4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblResult,
            this.xrPictureBoxTestResult,
            this.lblTestName,
            this.lblMFGDB,
            this.txtCalibrationDate,
            this.lblCalibrationDate,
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
            this.xrLabel1,
            this.xrLabel9,
            this.xrLabel8,
            this.xrLabel7,
            this.xrLabel4,
            this.xrLabel3,
            this.xrLabel11,
            this.lblTester,
            this.xrLantekTDR,
            this.xrPageBreakFiber,
            this.xrSubreportLantekFiber,
            this.lblTestResult});
            this.GroupHeader4.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TestID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader4.HeightF = 99.56258F;
            this.GroupHeader4.Name = "GroupHeader4";
            // 
            // lblResult
            // 
            this.lblResult.CanGrow = false;
            this.lblResult.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Bold);
            this.lblResult.LocationFloat = new DevExpress.Utils.PointFloat(657.2261F, 50.91667F);
            this.lblResult.Name = "lblResult";
            this.lblResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblResult.SizeF = new System.Drawing.SizeF(90.33392F, 28.79159F);
            this.lblResult.StylePriority.UseFont = false;
            this.lblResult.StylePriority.UseTextAlignment = false;
            this.lblResult.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.lblResult.WordWrap = false;
            // 
            // xrPictureBoxTestResult
            // 
            this.xrPictureBoxTestResult.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBoxTestResult.Image")));
            this.xrPictureBoxTestResult.LocationFloat = new DevExpress.Utils.PointFloat(674.3253F, 3.999996F);
            this.xrPictureBoxTestResult.Name = "xrPictureBoxTestResult";
            this.xrPictureBoxTestResult.SizeF = new System.Drawing.SizeF(58.33F, 39.88F);
            this.xrPictureBoxTestResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblTestName
            // 
            this.lblTestName.BorderColor = System.Drawing.Color.Gray;
            this.lblTestName.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTestName.BorderWidth = 0.1F;
            this.lblTestName.CanGrow = false;
            this.lblTestName.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblTestName.LocationFloat = new DevExpress.Utils.PointFloat(3.083397F, 17.00001F);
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
            // lblMFGDB
            // 
            this.lblMFGDB.BorderColor = System.Drawing.Color.Gray;
            this.lblMFGDB.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblMFGDB.BorderWidth = 0.1F;
            this.lblMFGDB.CanGrow = false;
            this.lblMFGDB.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblMFGDB.LocationFloat = new DevExpress.Utils.PointFloat(3.083396F, 43.87493F);
            this.lblMFGDB.Name = "lblMFGDB";
            this.lblMFGDB.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMFGDB.SizeF = new System.Drawing.SizeF(202.9814F, 13F);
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
            this.txtCalibrationDate.LocationFloat = new DevExpress.Utils.PointFloat(497.4697F, 56.87497F);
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
            this.lblCalibrationDate.LocationFloat = new DevExpress.Utils.PointFloat(420.553F, 56.87497F);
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
            // xrLabel2
            // 
            this.xrLabel2.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.BorderWidth = 0.1F;
            this.xrLabel2.CanGrow = false;
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.CableName")});
            this.xrLabel2.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(89.87504F, 30.87495F);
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
            this.lblTestDateTime.LocationFloat = new DevExpress.Utils.PointFloat(420.553F, 4F);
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
            this.xrLabelDateTime.LocationFloat = new DevExpress.Utils.PointFloat(497.4697F, 4F);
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
            this.xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(89.63662F, 56.87491F);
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
            this.lblUserNotes.LocationFloat = new DevExpress.Utils.PointFloat(3.083397F, 70.70824F);
            this.lblUserNotes.Name = "lblUserNotes";
            this.lblUserNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUserNotes.SizeF = new System.Drawing.SizeF(97.67818F, 13F);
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
            this.xrLabel5.CanGrow = false;
            this.xrLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.UserNotes")});
            this.xrLabel5.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(100.7616F, 70.70824F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(547.3334F, 13F);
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
            this.xrLabelFrequencyRange.LocationFloat = new DevExpress.Utils.PointFloat(302.6783F, 30.87495F);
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
            this.lblNVP.LocationFloat = new DevExpress.Utils.PointFloat(206.845F, 4F);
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
            this.xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(302.6783F, 4F);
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
            this.lblJobName.LocationFloat = new DevExpress.Utils.PointFloat(3.083397F, 4F);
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
            this.xrLabel21.LocationFloat = new DevExpress.Utils.PointFloat(89.63662F, 4F);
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
            this.lblCompany.LocationFloat = new DevExpress.Utils.PointFloat(420.553F, 43.87493F);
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
            this.lblContractor.LocationFloat = new DevExpress.Utils.PointFloat(420.553F, 30.87495F);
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
            this.lblOperator.LocationFloat = new DevExpress.Utils.PointFloat(420.553F, 17.00001F);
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
            this.lblFrequencyRange.LocationFloat = new DevExpress.Utils.PointFloat(206.8449F, 30.87495F);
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
            this.lblStandard.LocationFloat = new DevExpress.Utils.PointFloat(206.845F, 17.00001F);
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
            this.lblFirmware.LocationFloat = new DevExpress.Utils.PointFloat(206.845F, 43.87493F);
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
            this.lblTestLimit.LocationFloat = new DevExpress.Utils.PointFloat(3.083397F, 30.87495F);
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
            // xrLabel1
            // 
            this.xrLabel1.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1.BorderWidth = 0.1F;
            this.xrLabel1.CanGrow = false;
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.TestName")});
            this.xrLabel1.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(89.87504F, 16.99997F);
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
            // xrLabel9
            // 
            this.xrLabel9.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel9.BorderWidth = 0.1F;
            this.xrLabel9.CanGrow = false;
            this.xrLabel9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.CompanyName")});
            this.xrLabel9.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(497.4697F, 43.87493F);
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
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(497.4697F, 30.87495F);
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
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(497.4697F, 17.00001F);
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
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(302.6783F, 17.00001F);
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
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(302.6783F, 43.87493F);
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
            // xrLabel11
            // 
            this.xrLabel11.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel11.BorderWidth = 0.1F;
            this.xrLabel11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.ManufacturerCableName")});
            this.xrLabel11.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(90.74994F, 43.87493F);
            this.xrLabel11.Multiline = true;
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(115.3149F, 13F);
            this.xrLabel11.StylePriority.UseBorderColor = false;
            this.xrLabel11.StylePriority.UseBorders = false;
            this.xrLabel11.StylePriority.UseBorderWidth = false;
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.Text = "xrLabel11";
            // 
            // lblTester
            // 
            this.lblTester.BorderColor = System.Drawing.Color.Gray;
            this.lblTester.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTester.BorderWidth = 0.1F;
            this.lblTester.CanGrow = false;
            this.lblTester.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblTester.LocationFloat = new DevExpress.Utils.PointFloat(3.083397F, 56.87491F);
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
            // xrLantekTDR
            // 
            this.xrLantekTDR.LocationFloat = new DevExpress.Utils.PointFloat(2.083397F, 92.56258F);
            this.xrLantekTDR.Name = "xrLantekTDR";
            this.xrLantekTDR.ReportSource = new LANTATOR.rptLantekTDR();
            this.xrLantekTDR.SizeF = new System.Drawing.SizeF(745.4767F, 0F);
            // 
            // xrPageBreakFiber
            // 
            this.xrPageBreakFiber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 97.56258F);
            this.xrPageBreakFiber.Name = "xrPageBreakFiber";
            // 
            // xrSubreportLantekFiber
            // 
            this.xrSubreportLantekFiber.LocationFloat = new DevExpress.Utils.PointFloat(2.083381F, 86.93758F);
            this.xrSubreportLantekFiber.Name = "xrSubreportLantekFiber";
            this.xrSubreportLantekFiber.SizeF = new System.Drawing.SizeF(745.4767F, 0F);
            // 
            // GroupFooter2
            // 
            this.GroupFooter2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrSubreportReturnLoss,
            this.xrSubreportWiremapInsertionLoss,
            this.xrSubreportACRN,
            this.xrSubreportNEXT,
            this.xrSubreportPSNEXT,
            this.xrSubreportACRF,
            this.xrSubreportPSACRF,
            this.xrSubreportPSACRN,
            this.xrPageBreak1});
            this.GroupFooter2.HeightF = 105.2084F;
            this.GroupFooter2.Name = "GroupFooter2";
            // 
            // xrSubreportReturnLoss
            // 
            this.xrSubreportReturnLoss.LocationFloat = new DevExpress.Utils.PointFloat(376.2141F, 0F);
            this.xrSubreportReturnLoss.Name = "xrSubreportReturnLoss";
            this.xrSubreportReturnLoss.ReportSource = new LANTATOR.SubTestsCharts();
            this.xrSubreportReturnLoss.SizeF = new System.Drawing.SizeF(374.7859F, 26.04169F);
            // 
            // xrSubreportWiremapInsertionLoss
            // 
            this.xrSubreportWiremapInsertionLoss.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrSubreportWiremapInsertionLoss.Name = "xrSubreportWiremapInsertionLoss";
            this.xrSubreportWiremapInsertionLoss.ReportSource = new LANTATOR.SubTestsCharts();
            this.xrSubreportWiremapInsertionLoss.SizeF = new System.Drawing.SizeF(373.0891F, 26.04169F);
            // 
            // xrSubreportACRN
            // 
            this.xrSubreportACRN.LocationFloat = new DevExpress.Utils.PointFloat(376.2141F, 26.04167F);
            this.xrSubreportACRN.Name = "xrSubreportACRN";
            this.xrSubreportACRN.ReportSource = new LANTATOR.SubTestsCharts();
            this.xrSubreportACRN.SizeF = new System.Drawing.SizeF(374.7859F, 26.04169F);
            // 
            // xrSubreportNEXT
            // 
            this.xrSubreportNEXT.LocationFloat = new DevExpress.Utils.PointFloat(0F, 26.04167F);
            this.xrSubreportNEXT.Name = "xrSubreportNEXT";
            this.xrSubreportNEXT.ReportSource = new LANTATOR.SubTestsCharts();
            this.xrSubreportNEXT.SizeF = new System.Drawing.SizeF(373.0891F, 26.04169F);
            // 
            // xrSubreportPSNEXT
            // 
            this.xrSubreportPSNEXT.LocationFloat = new DevExpress.Utils.PointFloat(376.2141F, 53.125F);
            this.xrSubreportPSNEXT.Name = "xrSubreportPSNEXT";
            this.xrSubreportPSNEXT.ReportSource = new LANTATOR.SubTestsCharts();
            this.xrSubreportPSNEXT.SizeF = new System.Drawing.SizeF(374.7859F, 26.04169F);
            // 
            // xrSubreportACRF
            // 
            this.xrSubreportACRF.LocationFloat = new DevExpress.Utils.PointFloat(0F, 53.125F);
            this.xrSubreportACRF.Name = "xrSubreportACRF";
            this.xrSubreportACRF.ReportSource = new LANTATOR.SubTestsCharts();
            this.xrSubreportACRF.SizeF = new System.Drawing.SizeF(373.0891F, 26.04169F);
            // 
            // xrSubreportPSACRF
            // 
            this.xrSubreportPSACRF.LocationFloat = new DevExpress.Utils.PointFloat(376.2141F, 79.16666F);
            this.xrSubreportPSACRF.Name = "xrSubreportPSACRF";
            this.xrSubreportPSACRF.ReportSource = new LANTATOR.SubTestsCharts();
            this.xrSubreportPSACRF.SizeF = new System.Drawing.SizeF(374.7859F, 26.04169F);
            // 
            // xrSubreportPSACRN
            // 
            this.xrSubreportPSACRN.LocationFloat = new DevExpress.Utils.PointFloat(0F, 79.16666F);
            this.xrSubreportPSACRN.Name = "xrSubreportPSACRN";
            this.xrSubreportPSACRN.ReportSource = new LANTATOR.SubTestsCharts();
            this.xrSubreportPSACRN.SizeF = new System.Drawing.SizeF(373.0891F, 26.04169F);
            // 
            // DetailReport3
            // 
            this.DetailReport3.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail4,
            this.GroupHeader1});
            this.DetailReport3.DataMember = "Tests.PairData";
            this.DetailReport3.Level = 0;
            this.DetailReport3.Name = "DetailReport3";
            // 
            // Detail4
            // 
            this.Detail4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblPairWorstCaseValue,
            this.xrLabel13,
            this.xrPictureBoxPairDataResult,
            this.lblPairPair,
            this.lblPairLimit,
            this.lblPairTestType,
            this.xrLabel15});
            this.Detail4.HeightF = 13.00003F;
            this.Detail4.Name = "Detail4";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblPair2,
            this.lblHandset2,
            this.lblHead,
            this.lblWorstCaseValue,
            this.lblPair,
            this.lblLimit,
            this.lblTestType,
            this.lblMargin,
            this.lblCapMargin,
            this.lblWorstOverallValue,
            this.lblCapLimit});
            this.GroupHeader1.HeightF = 32.75F;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // lblPair2
            // 
            this.lblPair2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPair2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblPair2.CanGrow = false;
            this.lblPair2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblPair2.LocationFloat = new DevExpress.Utils.PointFloat(497.4398F, 0F);
            this.lblPair2.Name = "lblPair2";
            this.lblPair2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPair2.SizeF = new System.Drawing.SizeF(39.16562F, 32.75F);
            this.lblPair2.StylePriority.UseBackColor = false;
            this.lblPair2.StylePriority.UseBorders = false;
            this.lblPair2.StylePriority.UseFont = false;
            this.lblPair2.StylePriority.UseTextAlignment = false;
            this.lblPair2.Text = "Pair";
            this.lblPair2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblPair2.WordWrap = false;
            // 
            // lblHandset2
            // 
            this.lblHandset2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblHandset2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblHandset2.CanGrow = false;
            this.lblHandset2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblHandset2.LocationFloat = new DevExpress.Utils.PointFloat(451.2196F, 0F);
            this.lblHandset2.Multiline = true;
            this.lblHandset2.Name = "lblHandset2";
            this.lblHandset2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHandset2.SizeF = new System.Drawing.SizeF(46.08365F, 32.75F);
            this.lblHandset2.StylePriority.UseBackColor = false;
            this.lblHandset2.StylePriority.UseBorders = false;
            this.lblHandset2.StylePriority.UseFont = false;
            this.lblHandset2.StylePriority.UseTextAlignment = false;
            this.lblHandset2.Text = "Handset";
            this.lblHandset2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblHead
            // 
            this.lblHead.BackColor = System.Drawing.Color.Gainsboro;
            this.lblHead.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblHead.CanGrow = false;
            this.lblHead.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblHead.LocationFloat = new DevExpress.Utils.PointFloat(135.47F, 0F);
            this.lblHead.Multiline = true;
            this.lblHead.Name = "lblHead";
            this.lblHead.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHead.SizeF = new System.Drawing.SizeF(57.3031F, 32.75F);
            this.lblHead.StylePriority.UseBackColor = false;
            this.lblHead.StylePriority.UseBorders = false;
            this.lblHead.StylePriority.UseFont = false;
            this.lblHead.StylePriority.UseTextAlignment = false;
            this.lblHead.Text = "Handset Type";
            this.lblHead.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DetailReport1
            // 
            this.DetailReport1.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail2,
            this.GroupHeader2});
            this.DetailReport1.DataMember = "Tests.SubTests";
            this.DetailReport1.Level = 1;
            this.DetailReport1.Name = "DetailReport1";
            // 
            // Detail2
            // 
            this.Detail2.HeightF = 0F;
            this.Detail2.Name = "Detail2";
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSubTestOverallPair,
            this.xrPictureBoxSubTestOverallResult,
            this.lblSubTestOverallHeadType,
            this.lblSubTestHeadType,
            this.lblSubTestLimit,
            this.lblSubTestOverallLimit,
            this.lblSubTestOverallMargin,
            this.lblSubTestMargin,
            this.lblSubTestWorstCaseValue,
            this.lblSubTestPair,
            this.lblSubTestOverallWorstCaseValue,
            this.lblSubTestTestType,
            this.xrLabel14,
            this.xrPictureBoxSubTestResult});
            this.GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TestTypeID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader2.HeightF = 13F;
            this.GroupHeader2.Name = "GroupHeader2";
            // 
            // lblSubTestOverallPair
            // 
            this.lblSubTestOverallPair.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallPair.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallPair.BorderWidth = 0.5F;
            this.lblSubTestOverallPair.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallPair.LocationFloat = new DevExpress.Utils.PointFloat(498.9815F, 0F);
            this.lblSubTestOverallPair.Name = "lblSubTestOverallPair";
            this.lblSubTestOverallPair.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallPair.SizeF = new System.Drawing.SizeF(37.62399F, 13F);
            this.lblSubTestOverallPair.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallPair.StylePriority.UseBorders = false;
            this.lblSubTestOverallPair.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallPair.StylePriority.UseFont = false;
            // 
            // xrPictureBoxSubTestOverallResult
            // 
            this.xrPictureBoxSubTestOverallResult.LocationFloat = new DevExpress.Utils.PointFloat(453.3554F, 0F);
            this.xrPictureBoxSubTestOverallResult.Name = "xrPictureBoxSubTestOverallResult";
            this.xrPictureBoxSubTestOverallResult.SizeF = new System.Drawing.SizeF(18.08331F, 12.99998F);
            this.xrPictureBoxSubTestOverallResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblSubTestOverallHeadType
            // 
            this.lblSubTestOverallHeadType.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallHeadType.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallHeadType.BorderWidth = 0.5F;
            this.lblSubTestOverallHeadType.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallHeadType.LocationFloat = new DevExpress.Utils.PointFloat(471.5139F, 0F);
            this.lblSubTestOverallHeadType.Name = "lblSubTestOverallHeadType";
            this.lblSubTestOverallHeadType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallHeadType.SizeF = new System.Drawing.SizeF(27.09158F, 13F);
            this.lblSubTestOverallHeadType.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallHeadType.StylePriority.UseBorders = false;
            this.lblSubTestOverallHeadType.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallHeadType.StylePriority.UseFont = false;
            // 
            // lblSubTestHeadType
            // 
            this.lblSubTestHeadType.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestHeadType.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestHeadType.BorderWidth = 0.5F;
            this.lblSubTestHeadType.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestHeadType.LocationFloat = new DevExpress.Utils.PointFloat(153.5532F, 0F);
            this.lblSubTestHeadType.Name = "lblSubTestHeadType";
            this.lblSubTestHeadType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestHeadType.SizeF = new System.Drawing.SizeF(38.30324F, 13F);
            this.lblSubTestHeadType.StylePriority.UseBorderColor = false;
            this.lblSubTestHeadType.StylePriority.UseBorders = false;
            this.lblSubTestHeadType.StylePriority.UseBorderWidth = false;
            this.lblSubTestHeadType.StylePriority.UseFont = false;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "Whitebackground.png");
            // 
            // subTestsCharts2
            // 
            this.subTestsCharts2.Margins = new System.Drawing.Printing.Margins(97, 427, 0, 0);
            this.subTestsCharts2.Name = "subTestsCharts2";
            this.subTestsCharts2.PageHeight = 1100;
            this.subTestsCharts2.PageWidth = 850;
            this.subTestsCharts2.Version = "14.2";
            // 
            // rptBrief
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.PageFooter,
            this.GroupHeader4,
            this.GroupFooter2,
            this.DetailReport3,
            this.DetailReport1});
            this.DataMember = "Tests";
            this.DataSourceSchema = resources.GetString("$this.DataSourceSchema");
            this.Margins = new System.Drawing.Printing.Margins(49, 15, 18, 23);
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subTestsCharts2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

	}
}

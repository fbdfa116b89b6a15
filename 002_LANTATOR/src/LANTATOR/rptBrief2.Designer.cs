namespace LANTATOR
{
    public partial class rptBrief2 : DevExpress.XtraReports.UI.XtraReport
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptBrief2));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.lblMainHeading = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrJobSummary = new DevExpress.XtraReports.UI.XRSubreport();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.lblReportDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.lblCreated = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelPageNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUserNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxSubTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestTestType2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestFreq = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestMargin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestOverallMargin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestOverallLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestOverallFreq = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader4 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.pbxTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellJobName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTestStandard = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTestSummary = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblTestSummary = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellDateTested = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
            this.cellNVP = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblNVP = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellTimeTested = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblTime = new DevExpress.XtraReports.UI.XRLabel();
            this.cellFreqRange = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblFreqRange = new DevExpress.XtraReports.UI.XRLabel();
            this.cellTestName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellOperator = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellFirmware = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellContractor = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellLimit = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCalibrationDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellCompany = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellMFGDB = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblCodeName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.rptSubPairData = new DevExpress.XtraReports.UI.XRSubreport();
            this.pnlGroupControls = new DevExpress.XtraReports.UI.XRPanel();
            this.lblDHChart = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDH = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRH = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTester = new DevExpress.XtraReports.UI.XRLabel();
            this.pbxRHIcon = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbxWiremap = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbxDHIcon = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbxLengthResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblCalibrationDate1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFaults = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWCMargin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWCValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRH1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRH2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDH2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lnWiremapLinkTop = new DevExpress.XtraReports.UI.XRLine();
            this.lnWiremapLinkLeft = new DevExpress.XtraReports.UI.XRLine();
            this.lnWiremapLinkRight = new DevExpress.XtraReports.UI.XRLine();
            this.pbxWiremapResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblWiremapLength = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageBreakFiber = new DevExpress.XtraReports.UI.XRPageBreak();
            this.xrSubreportLantekFiber = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrPageBreak1 = new DevExpress.XtraReports.UI.XRPageBreak();
            this.DetailReport1 = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail2 = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblSubTestTestType = new DevExpress.XtraReports.UI.XRRichText();
            this.pbxSubTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFrequency = new DevExpress.XtraReports.UI.XRLabel();
            this.lblMargin2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLimit2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstPair = new DevExpress.XtraReports.UI.XRLabel();
            this.pbxDH = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbxRH = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblSubTestOverallFreq2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestOverallMargin2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestOverallLimit2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestWorstOverallPair2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestOverallValue2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestValue2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestFreq2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestMargin2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestLimit2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestWorstPair2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestOverallValue = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxSubTestOverallResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblSubTestWorstOverallPair = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubTestWorstPair = new DevExpress.XtraReports.UI.XRLabel();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.xrCrossBandBox1 = new DevExpress.XtraReports.UI.XRCrossBandBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.xrLantekTDR = new DevExpress.XtraReports.UI.XRSubreport();
            this.subTestsCharts2 = new LANTATOR.SubTestsCharts();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubTestTestType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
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
            this.TopMargin.HeightF = 12.79167F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 18.83329F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine2,
            this.lblMainHeading,
            this.xrPictureBoxLogo,
            this.xrJobSummary});
            this.PageHeader.HeightF = 25F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrLine2
            // 
            this.xrLine2.LineWidth = 2;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(750.5522F, 2F);
            // 
            // lblMainHeading
            // 
            this.lblMainHeading.Font = new System.Drawing.Font("Arial Unicode MS", 11F, System.Drawing.FontStyle.Bold);
            this.lblMainHeading.LocationFloat = new DevExpress.Utils.PointFloat(187.2779F, 0F);
            this.lblMainHeading.Name = "lblMainHeading";
            this.lblMainHeading.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMainHeading.SizeF = new System.Drawing.SizeF(563.251F, 23F);
            this.lblMainHeading.StylePriority.UseFont = false;
            this.lblMainHeading.StylePriority.UseTextAlignment = false;
            this.lblMainHeading.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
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
            // xrJobSummary
            // 
            this.xrJobSummary.LocationFloat = new DevExpress.Utils.PointFloat(2.083397F, 24.99998F);
            this.xrJobSummary.Name = "xrJobSummary";
            this.xrJobSummary.SizeF = new System.Drawing.SizeF(748.9165F, 1.907349E-06F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblReportDate,
            this.xrLine1,
            this.lblCreated,
            this.xrPictureBox1,
            this.xrLabelPageNumber});
            this.PageFooter.HeightF = 29.16667F;
            this.PageFooter.Name = "PageFooter";
            // 
            // lblReportDate
            // 
            this.lblReportDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblReportDate.LocationFloat = new DevExpress.Utils.PointFloat(81.25F, 9.999973F);
            this.lblReportDate.Name = "lblReportDate";
            this.lblReportDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblReportDate.SizeF = new System.Drawing.SizeF(168.8141F, 15F);
            this.lblReportDate.StylePriority.UseFont = false;
            // 
            // xrLine1
            // 
            this.xrLine1.LineWidth = 2;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(1.041698F, 0F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(746.1736F, 5.208355F);
            // 
            // lblCreated
            // 
            this.lblCreated.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblCreated.LocationFloat = new DevExpress.Utils.PointFloat(1.041698F, 9.999973F);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCreated.SizeF = new System.Drawing.SizeF(78.9886F, 15F);
            this.lblCreated.StylePriority.UseFont = false;
            this.lblCreated.StylePriority.UseTextAlignment = false;
            this.lblCreated.Text = "Created:";
            this.lblCreated.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(316.4723F, 5.208333F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(150.0001F, 19.79165F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabelPageNumber
            // 
            this.xrLabelPageNumber.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabelPageNumber.LocationFloat = new DevExpress.Utils.PointFloat(588.7684F, 9.999973F);
            this.xrLabelPageNumber.Name = "xrLabelPageNumber";
            this.xrLabelPageNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPageNumber.SizeF = new System.Drawing.SizeF(160.139F, 15F);
            this.xrLabelPageNumber.StylePriority.UseFont = false;
            this.xrLabelPageNumber.StylePriority.UseTextAlignment = false;
            this.xrLabelPageNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GroupFooter2
            // 
            this.GroupFooter2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel11,
            this.lblUserNotes,
            this.xrPageBreak1});
            this.GroupFooter2.HeightF = 14.00002F;
            this.GroupFooter2.Name = "GroupFooter2";
            // 
            // xrLabel11
            // 
            this.xrLabel11.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(80.03028F, 0F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(671.2801F, 12F);
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.UserNotes")});
            // 
            // lblUserNotes
            // 
            this.lblUserNotes.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblUserNotes.LocationFloat = new DevExpress.Utils.PointFloat(0.9999911F, 0F);
            this.lblUserNotes.Name = "lblUserNotes";
            this.lblUserNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUserNotes.SizeF = new System.Drawing.SizeF(79.0303F, 12F);
            this.lblUserNotes.StylePriority.UseFont = false;
            this.lblUserNotes.StylePriority.UseTextAlignment = false;
            this.lblUserNotes.Text = "User Notes:";
            this.lblUserNotes.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrPageBreak1
            // 
            this.xrPageBreak1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 12.00002F);
            this.xrPageBreak1.Name = "xrPageBreak1";
            // 
            // xrPictureBoxSubTestResult
            // 
            this.xrPictureBoxSubTestResult.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 34.95834F);
            this.xrPictureBoxSubTestResult.Name = "xrPictureBoxSubTestResult";
            this.xrPictureBoxSubTestResult.SizeF = new System.Drawing.SizeF(18.0833F, 5.291676F);
            this.xrPictureBoxSubTestResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.xrPictureBoxSubTestResult.Visible = false;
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
            // lblSubTestTestType2
            // 
            this.lblSubTestTestType2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestTestType2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestTestType2.BorderWidth = 0.5F;
            this.lblSubTestTestType2.CanGrow = false;
            this.lblSubTestTestType2.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblSubTestTestType2.LocationFloat = new DevExpress.Utils.PointFloat(6.083393F, 49.25003F);
            this.lblSubTestTestType2.Name = "lblSubTestTestType2";
            this.lblSubTestTestType2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestTestType2.SizeF = new System.Drawing.SizeF(73.94691F, 12.58333F);
            this.lblSubTestTestType2.StylePriority.UseBorderColor = false;
            this.lblSubTestTestType2.StylePriority.UseBorders = false;
            this.lblSubTestTestType2.StylePriority.UseBorderWidth = false;
            this.lblSubTestTestType2.StylePriority.UseFont = false;
            this.lblSubTestTestType2.StylePriority.UseForeColor = false;
            // 
            // lblSubTestLimit
            // 
            this.lblSubTestLimit.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestLimit.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestLimit.BorderWidth = 0.5F;
            this.lblSubTestLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestLimit.LocationFloat = new DevExpress.Utils.PointFloat(195.3679F, 39.25004F);
            this.lblSubTestLimit.Name = "lblSubTestLimit";
            this.lblSubTestLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestLimit.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestLimit.StylePriority.UseBorderColor = false;
            this.lblSubTestLimit.StylePriority.UseBorders = false;
            this.lblSubTestLimit.StylePriority.UseBorderWidth = false;
            this.lblSubTestLimit.StylePriority.UseFont = false;
            this.lblSubTestLimit.StylePriority.UseTextAlignment = false;
            this.lblSubTestLimit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestValue
            // 
            this.lblSubTestValue.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestValue.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestValue.BorderWidth = 0.5F;
            this.lblSubTestValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblSubTestValue.LocationFloat = new DevExpress.Utils.PointFloat(195.3679F, 13.25003F);
            this.lblSubTestValue.Name = "lblSubTestValue";
            this.lblSubTestValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestValue.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestValue.StylePriority.UseBorderColor = false;
            this.lblSubTestValue.StylePriority.UseBorders = false;
            this.lblSubTestValue.StylePriority.UseBorderWidth = false;
            this.lblSubTestValue.StylePriority.UseFont = false;
            this.lblSubTestValue.StylePriority.UseTextAlignment = false;
            this.lblSubTestValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestFreq
            // 
            this.lblSubTestFreq.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestFreq.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestFreq.BorderWidth = 0.5F;
            this.lblSubTestFreq.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestFreq.LocationFloat = new DevExpress.Utils.PointFloat(195.3679F, 26.25002F);
            this.lblSubTestFreq.Name = "lblSubTestFreq";
            this.lblSubTestFreq.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestFreq.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestFreq.StylePriority.UseBorderColor = false;
            this.lblSubTestFreq.StylePriority.UseBorders = false;
            this.lblSubTestFreq.StylePriority.UseBorderWidth = false;
            this.lblSubTestFreq.StylePriority.UseFont = false;
            this.lblSubTestFreq.StylePriority.UseTextAlignment = false;
            this.lblSubTestFreq.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestMargin
            // 
            this.lblSubTestMargin.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestMargin.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestMargin.BorderWidth = 0.5F;
            this.lblSubTestMargin.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestMargin.LocationFloat = new DevExpress.Utils.PointFloat(195.3679F, 52.25002F);
            this.lblSubTestMargin.Name = "lblSubTestMargin";
            this.lblSubTestMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestMargin.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestMargin.StylePriority.UseBorderColor = false;
            this.lblSubTestMargin.StylePriority.UseBorders = false;
            this.lblSubTestMargin.StylePriority.UseBorderWidth = false;
            this.lblSubTestMargin.StylePriority.UseFont = false;
            this.lblSubTestMargin.StylePriority.UseTextAlignment = false;
            this.lblSubTestMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestOverallMargin
            // 
            this.lblSubTestOverallMargin.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallMargin.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallMargin.BorderWidth = 0.5F;
            this.lblSubTestOverallMargin.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallMargin.LocationFloat = new DevExpress.Utils.PointFloat(319.0484F, 52.25002F);
            this.lblSubTestOverallMargin.Name = "lblSubTestOverallMargin";
            this.lblSubTestOverallMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallMargin.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestOverallMargin.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallMargin.StylePriority.UseBorders = false;
            this.lblSubTestOverallMargin.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallMargin.StylePriority.UseFont = false;
            this.lblSubTestOverallMargin.StylePriority.UseTextAlignment = false;
            this.lblSubTestOverallMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestOverallLimit
            // 
            this.lblSubTestOverallLimit.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallLimit.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallLimit.BorderWidth = 0.5F;
            this.lblSubTestOverallLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallLimit.LocationFloat = new DevExpress.Utils.PointFloat(319.0484F, 39.25004F);
            this.lblSubTestOverallLimit.Name = "lblSubTestOverallLimit";
            this.lblSubTestOverallLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallLimit.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestOverallLimit.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallLimit.StylePriority.UseBorders = false;
            this.lblSubTestOverallLimit.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallLimit.StylePriority.UseFont = false;
            this.lblSubTestOverallLimit.StylePriority.UseTextAlignment = false;
            this.lblSubTestOverallLimit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestOverallFreq
            // 
            this.lblSubTestOverallFreq.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallFreq.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallFreq.BorderWidth = 0.5F;
            this.lblSubTestOverallFreq.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallFreq.LocationFloat = new DevExpress.Utils.PointFloat(319.0484F, 26.25002F);
            this.lblSubTestOverallFreq.Name = "lblSubTestOverallFreq";
            this.lblSubTestOverallFreq.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallFreq.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestOverallFreq.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallFreq.StylePriority.UseBorders = false;
            this.lblSubTestOverallFreq.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallFreq.StylePriority.UseFont = false;
            this.lblSubTestOverallFreq.StylePriority.UseTextAlignment = false;
            this.lblSubTestOverallFreq.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GroupHeader4
            // 
            this.GroupHeader4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.pbxTestResult,
            this.xrTable1,
            this.rptSubPairData,
            this.pnlGroupControls,
            this.xrLantekTDR,
            this.xrPageBreakFiber,
            this.xrSubreportLantekFiber});
            this.GroupHeader4.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TestID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader4.HeightF = 237.8959F;
            this.GroupHeader4.Name = "GroupHeader4";
            this.GroupHeader4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.GroupHeader4_BeforePrint);
            // 
            // pbxTestResult
            // 
            this.pbxTestResult.LocationFloat = new DevExpress.Utils.PointFloat(712.9154F, 0F);
            this.pbxTestResult.Name = "pbxTestResult";
            this.pbxTestResult.SizeF = new System.Drawing.SizeF(39.36066F, 32.27781F);
            this.pbxTestResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrTable1
            // 
            this.xrTable1.BorderWidth = 2F;
            this.xrTable1.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(1.723907F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6});
            this.xrTable1.SizeF = new System.Drawing.SizeF(750.5522F, 96.8334F);
            this.xrTable1.StylePriority.UseBorderWidth = false;
            this.xrTable1.StylePriority.UseFont = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellJobName,
            this.xrTableCell4,
            this.cellTestStandard,
            this.xrTableCell5,
            this.cellTestSummary,
            this.lblTestSummary});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // cellJobName
            // 
            this.cellJobName.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellJobName.Name = "cellJobName";
            this.cellJobName.StylePriority.UseFont = false;
            this.cellJobName.StylePriority.UseTextAlignment = false;
            this.cellJobName.Text = "Job Name:";
            this.cellJobName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellJobName.Weight = 0.4032035236159707D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.JobName", " {0}")});
            this.xrTableCell4.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.Weight = 0.5914833241931475D;
            // 
            // cellTestStandard
            // 
            this.cellTestStandard.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellTestStandard.Name = "cellTestStandard";
            this.cellTestStandard.StylePriority.UseFont = false;
            this.cellTestStandard.StylePriority.UseTextAlignment = false;
            this.cellTestStandard.Text = "Test Standard:";
            this.cellTestStandard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellTestStandard.Weight = 0.431074116355894D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.TestStandard", " {0}")});
            this.xrTableCell5.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.Weight = 0.5922632349814327D;
            // 
            // cellTestSummary
            // 
            this.cellTestSummary.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.cellTestSummary.Name = "cellTestSummary";
            this.cellTestSummary.RowSpan = 2;
            this.cellTestSummary.StylePriority.UseFont = false;
            this.cellTestSummary.StylePriority.UseTextAlignment = false;
            this.cellTestSummary.Text = "Test Summary:";
            this.cellTestSummary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellTestSummary.Weight = 0.4032035172419979D;
            // 
            // lblTestSummary
            // 
            this.lblTestSummary.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblTestSummary.Name = "lblTestSummary";
            this.lblTestSummary.RowSpan = 2;
            this.lblTestSummary.StylePriority.UseFont = false;
            this.lblTestSummary.Weight = 0.5849887879821651D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellDateTested,
            this.xrTableCell8,
            this.cellNVP,
            this.lblNVP,
            this.xrTableCell2,
            this.xrTableCell1});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            // 
            // cellDateTested
            // 
            this.cellDateTested.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellDateTested.Name = "cellDateTested";
            this.cellDateTested.StylePriority.UseFont = false;
            this.cellDateTested.StylePriority.UseTextAlignment = false;
            this.cellDateTested.Text = "Date Tested:";
            this.cellDateTested.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellDateTested.Weight = 0.4032035236159707D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDate});
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Weight = 0.5914833241931475D;
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDate.SizeF = new System.Drawing.SizeF(147.6737F, 16.1389F);
            this.lblDate.StylePriority.UseFont = false;
            // 
            // cellNVP
            // 
            this.cellNVP.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellNVP.Name = "cellNVP";
            this.cellNVP.StylePriority.UseFont = false;
            this.cellNVP.StylePriority.UseTextAlignment = false;
            this.cellNVP.Text = "NVP:";
            this.cellNVP.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellNVP.Weight = 0.43107411635590387D;
            // 
            // lblNVP
            // 
            this.lblNVP.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblNVP.Name = "lblNVP";
            this.lblNVP.StylePriority.UseFont = false;
            this.lblNVP.Weight = 0.5922632349814227D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.Weight = 0.403203524443064D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.Weight = 0.584988780781099D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellTimeTested,
            this.xrTableCell14,
            this.cellFreqRange,
            this.xrTableCell16,
            this.cellTestName,
            this.xrTableCell18});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            // 
            // cellTimeTested
            // 
            this.cellTimeTested.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellTimeTested.Name = "cellTimeTested";
            this.cellTimeTested.StylePriority.UseFont = false;
            this.cellTimeTested.StylePriority.UseTextAlignment = false;
            this.cellTimeTested.Text = "Time Tested:";
            this.cellTimeTested.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellTimeTested.Weight = 0.4032035236159707D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTime});
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Weight = 0.5914831714015615D;
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.814697E-06F);
            this.lblTime.Name = "lblTime";
            this.lblTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.lblTime.SizeF = new System.Drawing.SizeF(147.6737F, 16.1389F);
            this.lblTime.StylePriority.UseFont = false;
            // 
            // cellFreqRange
            // 
            this.cellFreqRange.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellFreqRange.Name = "cellFreqRange";
            this.cellFreqRange.StylePriority.UseFont = false;
            this.cellFreqRange.StylePriority.UseTextAlignment = false;
            this.cellFreqRange.Text = "Freq. Range:";
            this.cellFreqRange.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellFreqRange.Weight = 0.43107411635591375D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblFreqRange});
            this.xrTableCell16.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.StylePriority.UseFont = false;
            this.xrTableCell16.Weight = 0.5922633877729988D;
            // 
            // lblFreqRange
            // 
            this.lblFreqRange.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblFreqRange.LocationFloat = new DevExpress.Utils.PointFloat(3.051758E-05F, 0F);
            this.lblFreqRange.Name = "lblFreqRange";
            this.lblFreqRange.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFreqRange.SizeF = new System.Drawing.SizeF(147.8684F, 16.1389F);
            this.lblFreqRange.StylePriority.UseFont = false;
            // 
            // cellTestName
            // 
            this.cellTestName.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.cellTestName.Name = "cellTestName";
            this.cellTestName.RowSpan = 2;
            this.cellTestName.StylePriority.UseFont = false;
            this.cellTestName.StylePriority.UseTextAlignment = false;
            this.cellTestName.Text = "Test Name:";
            this.cellTestName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellTestName.Weight = 0.40320351724199793D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.TestName", " {0}")});
            this.xrTableCell18.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.RowSpan = 4;
            this.xrTableCell18.StylePriority.UseFont = false;
            this.xrTableCell18.Weight = 0.584988787982165D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellOperator,
            this.xrTableCell20,
            this.cellFirmware,
            this.xrTableCell22,
            this.xrTableCell23,
            this.xrTableCell24});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            // 
            // cellOperator
            // 
            this.cellOperator.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellOperator.Name = "cellOperator";
            this.cellOperator.StylePriority.UseFont = false;
            this.cellOperator.StylePriority.UseTextAlignment = false;
            this.cellOperator.Text = "Operator:";
            this.cellOperator.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellOperator.Weight = 0.4032035236159707D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.OperatorName", " {0}")});
            this.xrTableCell20.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.StylePriority.UseFont = false;
            this.xrTableCell20.Weight = 0.5914833547514647D;
            // 
            // cellFirmware
            // 
            this.cellFirmware.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellFirmware.Name = "cellFirmware";
            this.cellFirmware.StylePriority.UseFont = false;
            this.cellFirmware.StylePriority.UseTextAlignment = false;
            this.cellFirmware.Text = "Firmware:";
            this.cellFirmware.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellFirmware.Weight = 0.43107411635591375D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.FirmwareVersion_NE", " {0}")});
            this.xrTableCell22.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.StylePriority.UseFont = false;
            this.xrTableCell22.Weight = 0.5922632044230955D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.StylePriority.UseFont = false;
            this.xrTableCell23.StylePriority.UseTextAlignment = false;
            this.xrTableCell23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrTableCell23.Weight = 0.40320351724199793D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Weight = 0.584988787982165D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellContractor,
            this.xrTableCell26,
            this.cellLimit,
            this.xrTableCell28,
            this.lblCalibrationDate,
            this.xrTableCell30});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            // 
            // cellContractor
            // 
            this.cellContractor.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellContractor.Name = "cellContractor";
            this.cellContractor.StylePriority.UseFont = false;
            this.cellContractor.StylePriority.UseTextAlignment = false;
            this.cellContractor.Text = "Contractor:";
            this.cellContractor.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellContractor.Weight = 0.4032035236159707D;
            // 
            // xrTableCell26
            // 
            this.xrTableCell26.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.ContractorName", " {0}")});
            this.xrTableCell26.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.StylePriority.UseFont = false;
            this.xrTableCell26.Weight = 0.5914832019598787D;
            // 
            // cellLimit
            // 
            this.cellLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellLimit.Name = "cellLimit";
            this.cellLimit.StylePriority.UseFont = false;
            this.cellLimit.StylePriority.UseTextAlignment = false;
            this.cellLimit.Text = "Limit:";
            this.cellLimit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellLimit.Weight = 0.4310743913807687D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1});
            this.xrTableCell28.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.StylePriority.UseFont = false;
            this.xrTableCell28.Weight = 0.5922630821898267D;
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.CableName")});
            this.xrLabel1.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 4.577637E-05F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(147.8684F, 16.1389F);
            this.xrLabel1.StylePriority.UseFont = false;
            // 
            // lblCalibrationDate
            // 
            this.lblCalibrationDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblCalibrationDate.Name = "lblCalibrationDate";
            this.lblCalibrationDate.StylePriority.UseFont = false;
            this.lblCalibrationDate.StylePriority.UseTextAlignment = false;
            this.lblCalibrationDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lblCalibrationDate.Weight = 0.40320351724199793D;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Weight = 0.584988787982165D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellCompany,
            this.xrTableCell32,
            this.cellMFGDB,
            this.lblCodeName,
            this.xrTableCell9,
            this.xrTableCell7});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            // 
            // cellCompany
            // 
            this.cellCompany.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellCompany.Name = "cellCompany";
            this.cellCompany.StylePriority.UseFont = false;
            this.cellCompany.StylePriority.UseTextAlignment = false;
            this.cellCompany.Text = "Company:";
            this.cellCompany.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellCompany.Weight = 0.4032035236159707D;
            // 
            // xrTableCell32
            // 
            this.xrTableCell32.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.CompanyName", " {0}")});
            this.xrTableCell32.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.StylePriority.UseFont = false;
            this.xrTableCell32.Weight = 0.5914831714015615D;
            // 
            // cellMFGDB
            // 
            this.cellMFGDB.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellMFGDB.Name = "cellMFGDB";
            this.cellMFGDB.StylePriority.UseFont = false;
            this.cellMFGDB.StylePriority.UseTextAlignment = false;
            this.cellMFGDB.Text = "MFGDB:";
            this.cellMFGDB.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellMFGDB.Weight = 0.4310744405784908D;
            // 
            // lblCodeName
            // 
            this.lblCodeName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.ManufacturerCableName", " {0}")});
            this.lblCodeName.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblCodeName.Name = "lblCodeName";
            this.lblCodeName.StylePriority.UseFont = false;
            this.lblCodeName.Weight = 0.9887913544896472D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseFont = false;
            this.xrTableCell9.Weight = 0.00667500002696747D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.Weight = 0.5849890142579699D;
            // 
            // rptSubPairData
            // 
            this.rptSubPairData.LocationFloat = new DevExpress.Utils.PointFloat(1.041698F, 102.3541F);
            this.rptSubPairData.Name = "rptSubPairData";
            this.rptSubPairData.SizeF = new System.Drawing.SizeF(460.7188F, 96.875F);
            // 
            // pnlGroupControls
            // 
            this.pnlGroupControls.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDHChart,
            this.lblDH,
            this.lblRH,
            this.lblTester,
            this.pbxRHIcon,
            this.pbxWiremap,
            this.pbxDHIcon,
            this.pbxLengthResult,
            this.lblCalibrationDate1,
            this.lblFaults,
            this.lblWCMargin,
            this.lblWCValue,
            this.lblDH1,
            this.lblRH1,
            this.lblRH2,
            this.lblDH2,
            this.lnWiremapLinkTop,
            this.lnWiremapLinkLeft,
            this.lnWiremapLinkRight,
            this.pbxWiremapResult,
            this.lblWiremapLength});
            this.pnlGroupControls.LocationFloat = new DevExpress.Utils.PointFloat(2.000007F, 103.6251F);
            this.pnlGroupControls.Name = "pnlGroupControls";
            this.pnlGroupControls.SizeF = new System.Drawing.SizeF(749.5106F, 134.2708F);
            // 
            // lblDHChart
            // 
            this.lblDHChart.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblDHChart.LocationFloat = new DevExpress.Utils.PointFloat(445.2197F, 116.8749F);
            this.lblDHChart.Name = "lblDHChart";
            this.lblDHChart.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDHChart.SizeF = new System.Drawing.SizeF(19.25278F, 13.45825F);
            this.lblDHChart.StylePriority.UseFont = false;
            this.lblDHChart.StylePriority.UseTextAlignment = false;
            this.lblDHChart.Text = "DH";
            this.lblDHChart.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.lblDHChart.Visible = false;
            // 
            // lblDH
            // 
            this.lblDH.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblDH.LocationFloat = new DevExpress.Utils.PointFloat(461.0382F, 1.833375F);
            this.lblDH.Name = "lblDH";
            this.lblDH.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDH.SizeF = new System.Drawing.SizeF(23.95834F, 14.5833F);
            this.lblDH.StylePriority.UseFont = false;
            this.lblDH.Text = "DH";
            // 
            // lblRH
            // 
            this.lblRH.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblRH.LocationFloat = new DevExpress.Utils.PointFloat(728.5522F, 0F);
            this.lblRH.Name = "lblRH";
            this.lblRH.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRH.SizeF = new System.Drawing.SizeF(19.95837F, 14.58331F);
            this.lblRH.StylePriority.UseFont = false;
            this.lblRH.Text = "RH";
            // 
            // lblTester
            // 
            this.lblTester.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Test.Tester")});
            this.lblTester.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblTester.LocationFloat = new DevExpress.Utils.PointFloat(462.719F, 96.02086F);
            this.lblTester.Name = "lblTester";
            this.lblTester.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTester.SizeF = new System.Drawing.SizeF(81.58313F, 13.45825F);
            this.lblTester.StylePriority.UseFont = false;
            this.lblTester.Text = "lblTester";
            // 
            // pbxRHIcon
            // 
            this.pbxRHIcon.ImageUrl = "C:\\RALMETEC\\icons\\RH.png";
            this.pbxRHIcon.LocationFloat = new DevExpress.Utils.PointFloat(698.2571F, 11.27071F);
            this.pbxRHIcon.Name = "pbxRHIcon";
            this.pbxRHIcon.SizeF = new System.Drawing.SizeF(46.875F, 83.41672F);
            this.pbxRHIcon.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // pbxWiremap
            // 
            this.pbxWiremap.LocationFloat = new DevExpress.Utils.PointFloat(544.3022F, 1.999992F);
            this.pbxWiremap.Name = "pbxWiremap";
            this.pbxWiremap.SizeF = new System.Drawing.SizeF(148.9583F, 110.6666F);
            this.pbxWiremap.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // pbxDHIcon
            // 
            this.pbxDHIcon.ImageUrl = "C:\\RALMETEC\\icons\\DH.png";
            this.pbxDHIcon.LocationFloat = new DevExpress.Utils.PointFloat(461.0382F, 11.27071F);
            this.pbxDHIcon.Name = "pbxDHIcon";
            this.pbxDHIcon.SizeF = new System.Drawing.SizeF(46.875F, 83.4167F);
            this.pbxDHIcon.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // pbxLengthResult
            // 
            this.pbxLengthResult.LocationFloat = new DevExpress.Utils.PointFloat(462.719F, 42.8957F);
            this.pbxLengthResult.Name = "pbxLengthResult";
            this.pbxLengthResult.SizeF = new System.Drawing.SizeF(19.58331F, 17.70833F);
            this.pbxLengthResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblCalibrationDate1
            // 
            this.lblCalibrationDate1.CanGrow = false;
            this.lblCalibrationDate1.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblCalibrationDate1.LocationFloat = new DevExpress.Utils.PointFloat(461.0382F, 116.5626F);
            this.lblCalibrationDate1.Name = "lblCalibrationDate1";
            this.lblCalibrationDate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCalibrationDate1.SizeF = new System.Drawing.SizeF(83.26389F, 17.70818F);
            this.lblCalibrationDate1.StylePriority.UseFont = false;
            // 
            // lblFaults
            // 
            this.lblFaults.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblFaults.ForeColor = System.Drawing.Color.Red;
            this.lblFaults.LocationFloat = new DevExpress.Utils.PointFloat(544.3021F, 107.4791F);
            this.lblFaults.Name = "lblFaults";
            this.lblFaults.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFaults.SizeF = new System.Drawing.SizeF(205.2084F, 26F);
            this.lblFaults.StylePriority.UseFont = false;
            this.lblFaults.StylePriority.UseForeColor = false;
            // 
            // lblWCMargin
            // 
            this.lblWCMargin.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWCMargin.LocationFloat = new DevExpress.Utils.PointFloat(193.3679F, 100.4375F);
            this.lblWCMargin.Name = "lblWCMargin";
            this.lblWCMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWCMargin.SizeF = new System.Drawing.SizeF(122.2917F, 13.45825F);
            this.lblWCMargin.StylePriority.UseFont = false;
            this.lblWCMargin.Text = "Worst Case (Margin)";
            // 
            // lblWCValue
            // 
            this.lblWCValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWCValue.LocationFloat = new DevExpress.Utils.PointFloat(317.0484F, 100.4375F);
            this.lblWCValue.Name = "lblWCValue";
            this.lblWCValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWCValue.SizeF = new System.Drawing.SizeF(107.2917F, 13.45825F);
            this.lblWCValue.StylePriority.UseFont = false;
            this.lblWCValue.Text = "Worst Case (Value)";
            // 
            // lblDH1
            // 
            this.lblDH1.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblDH1.LocationFloat = new DevExpress.Utils.PointFloat(193.3679F, 116.5626F);
            this.lblDH1.Name = "lblDH1";
            this.lblDH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDH1.SizeF = new System.Drawing.SizeF(21.5973F, 13.45825F);
            this.lblDH1.StylePriority.UseFont = false;
            this.lblDH1.StylePriority.UseTextAlignment = false;
            this.lblDH1.Text = "DH";
            this.lblDH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblRH1
            // 
            this.lblRH1.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblRH1.LocationFloat = new DevExpress.Utils.PointFloat(257.2429F, 116.5626F);
            this.lblRH1.Name = "lblRH1";
            this.lblRH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRH1.SizeF = new System.Drawing.SizeF(21.5973F, 13.45825F);
            this.lblRH1.StylePriority.UseFont = false;
            this.lblRH1.StylePriority.UseTextAlignment = false;
            this.lblRH1.Text = "RH";
            this.lblRH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblRH2
            // 
            this.lblRH2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblRH2.LocationFloat = new DevExpress.Utils.PointFloat(382.9234F, 116.5626F);
            this.lblRH2.Name = "lblRH2";
            this.lblRH2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRH2.SizeF = new System.Drawing.SizeF(21.5973F, 13.45825F);
            this.lblRH2.StylePriority.UseFont = false;
            this.lblRH2.StylePriority.UseTextAlignment = false;
            this.lblRH2.Text = "RH";
            this.lblRH2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblDH2
            // 
            this.lblDH2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblDH2.LocationFloat = new DevExpress.Utils.PointFloat(317.0484F, 116.5626F);
            this.lblDH2.Name = "lblDH2";
            this.lblDH2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDH2.SizeF = new System.Drawing.SizeF(21.5973F, 13.45825F);
            this.lblDH2.StylePriority.UseFont = false;
            this.lblDH2.StylePriority.UseTextAlignment = false;
            this.lblDH2.Text = "DH";
            this.lblDH2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lnWiremapLinkTop
            // 
            this.lnWiremapLinkTop.LocationFloat = new DevExpress.Utils.PointFloat(485.8855F, 0F);
            this.lnWiremapLinkTop.Name = "lnWiremapLinkTop";
            this.lnWiremapLinkTop.SizeF = new System.Drawing.SizeF(232.375F, 2F);
            // 
            // lnWiremapLinkLeft
            // 
            this.lnWiremapLinkLeft.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.lnWiremapLinkLeft.LocationFloat = new DevExpress.Utils.PointFloat(482.5763F, 0F);
            this.lnWiremapLinkLeft.Name = "lnWiremapLinkLeft";
            this.lnWiremapLinkLeft.SizeF = new System.Drawing.SizeF(6.249969F, 16.66666F);
            // 
            // lnWiremapLinkRight
            // 
            this.lnWiremapLinkRight.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.lnWiremapLinkRight.LocationFloat = new DevExpress.Utils.PointFloat(715.2606F, 0F);
            this.lnWiremapLinkRight.Name = "lnWiremapLinkRight";
            this.lnWiremapLinkRight.SizeF = new System.Drawing.SizeF(6.249969F, 16.66666F);
            // 
            // pbxWiremapResult
            // 
            this.pbxWiremapResult.LocationFloat = new DevExpress.Utils.PointFloat(514.3021F, 48.60403F);
            this.pbxWiremapResult.Name = "pbxWiremapResult";
            this.pbxWiremapResult.SizeF = new System.Drawing.SizeF(19F, 14F);
            this.pbxWiremapResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblWiremapLength
            // 
            this.lblWiremapLength.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWiremapLength.LocationFloat = new DevExpress.Utils.PointFloat(574.9583F, 0F);
            this.lblWiremapLength.Name = "lblWiremapLength";
            this.lblWiremapLength.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWiremapLength.SizeF = new System.Drawing.SizeF(109.3749F, 12.58331F);
            this.lblWiremapLength.StylePriority.UseFont = false;
            this.lblWiremapLength.StylePriority.UseTextAlignment = false;
            this.lblWiremapLength.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrPageBreakFiber
            // 
            this.xrPageBreakFiber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100.3541F);
            this.xrPageBreakFiber.Name = "xrPageBreakFiber";
            this.xrPageBreakFiber.Visible = false;
            // 
            // xrSubreportLantekFiber
            // 
            this.xrSubreportLantekFiber.LocationFloat = new DevExpress.Utils.PointFloat(2.083397F, 95.93757F);
            this.xrSubreportLantekFiber.Name = "xrSubreportLantekFiber";
            this.xrSubreportLantekFiber.SizeF = new System.Drawing.SizeF(745.4767F, 14.95823F);
            // 
            // DetailReport1
            // 
            this.DetailReport1.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail2,
            this.GroupHeader2});
            this.DetailReport1.DataMember = "Tests.SubTests";
            this.DetailReport1.Level = 0;
            this.DetailReport1.Name = "DetailReport1";
            // 
            // Detail2
            // 
            this.Detail2.Expanded = false;
            this.Detail2.HeightF = 0F;
            this.Detail2.Name = "Detail2";
            this.Detail2.Visible = false;
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSubTestTestType,
            this.pbxSubTestResult,
            this.lblValue,
            this.lblFrequency,
            this.lblMargin2,
            this.lblLimit2,
            this.lblWorstPair,
            this.pbxDH,
            this.pbxRH,
            this.lblSubTestOverallFreq2,
            this.lblSubTestOverallMargin2,
            this.lblSubTestOverallLimit2,
            this.lblSubTestWorstOverallPair2,
            this.lblSubTestOverallValue2,
            this.lblSubTestValue2,
            this.lblSubTestFreq2,
            this.lblSubTestMargin2,
            this.lblSubTestLimit2,
            this.lblSubTestWorstPair2,
            this.lblSubTestOverallValue,
            this.xrPictureBoxSubTestOverallResult,
            this.lblSubTestWorstOverallPair,
            this.lblSubTestWorstPair,
            this.lblSubTestLimit,
            this.lblSubTestOverallLimit,
            this.lblSubTestOverallMargin,
            this.lblSubTestMargin,
            this.lblSubTestFreq,
            this.lblSubTestValue,
            this.lblSubTestOverallFreq,
            this.lblSubTestTestType2,
            this.xrLabel14,
            this.xrPictureBoxSubTestResult});
            this.GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("AttenuationOrder", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader2.HeightF = 74F;
            this.GroupHeader2.Name = "GroupHeader2";
            // 
            // lblSubTestTestType
            // 
            this.lblSubTestTestType.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblSubTestTestType.KeepTogether = true;
            this.lblSubTestTestType.LocationFloat = new DevExpress.Utils.PointFloat(5.166667F, 1.250053F);
            this.lblSubTestTestType.Name = "lblSubTestTestType";
            this.lblSubTestTestType.SerializableRtfString = resources.GetString("lblSubTestTestType.SerializableRtfString");
            this.lblSubTestTestType.SizeF = new System.Drawing.SizeF(73.94691F, 12.58333F);
            this.lblSubTestTestType.StylePriority.UseFont = false;
            // 
            // pbxSubTestResult
            // 
            this.pbxSubTestResult.LocationFloat = new DevExpress.Utils.PointFloat(50.21978F, 26.25002F);
            this.pbxSubTestResult.Name = "pbxSubTestResult";
            this.pbxSubTestResult.SizeF = new System.Drawing.SizeF(19F, 14F);
            this.pbxSubTestResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblValue
            // 
            this.lblValue.BorderColor = System.Drawing.Color.Gray;
            this.lblValue.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblValue.BorderWidth = 0.5F;
            this.lblValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblValue.LocationFloat = new DevExpress.Utils.PointFloat(80.03032F, 13.25003F);
            this.lblValue.Name = "lblValue";
            this.lblValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblValue.SizeF = new System.Drawing.SizeF(107.1896F, 13F);
            this.lblValue.StylePriority.UseBorderColor = false;
            this.lblValue.StylePriority.UseBorders = false;
            this.lblValue.StylePriority.UseBorderWidth = false;
            this.lblValue.StylePriority.UseFont = false;
            this.lblValue.StylePriority.UseTextAlignment = false;
            this.lblValue.Text = "Value (dB)";
            this.lblValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblFrequency
            // 
            this.lblFrequency.BorderColor = System.Drawing.Color.Gray;
            this.lblFrequency.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblFrequency.BorderWidth = 0.5F;
            this.lblFrequency.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblFrequency.LocationFloat = new DevExpress.Utils.PointFloat(80.03032F, 26.25002F);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFrequency.SizeF = new System.Drawing.SizeF(107.1896F, 13F);
            this.lblFrequency.StylePriority.UseBorderColor = false;
            this.lblFrequency.StylePriority.UseBorders = false;
            this.lblFrequency.StylePriority.UseBorderWidth = false;
            this.lblFrequency.StylePriority.UseFont = false;
            this.lblFrequency.StylePriority.UseTextAlignment = false;
            this.lblFrequency.Text = "Freq (MHz)";
            this.lblFrequency.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblMargin2
            // 
            this.lblMargin2.BorderColor = System.Drawing.Color.Gray;
            this.lblMargin2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblMargin2.BorderWidth = 0.5F;
            this.lblMargin2.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblMargin2.LocationFloat = new DevExpress.Utils.PointFloat(80.03032F, 52.25003F);
            this.lblMargin2.Name = "lblMargin2";
            this.lblMargin2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMargin2.SizeF = new System.Drawing.SizeF(107.1896F, 13F);
            this.lblMargin2.StylePriority.UseBorderColor = false;
            this.lblMargin2.StylePriority.UseBorders = false;
            this.lblMargin2.StylePriority.UseBorderWidth = false;
            this.lblMargin2.StylePriority.UseFont = false;
            this.lblMargin2.StylePriority.UseTextAlignment = false;
            this.lblMargin2.Text = "Margin (dB)";
            this.lblMargin2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblLimit2
            // 
            this.lblLimit2.BorderColor = System.Drawing.Color.Gray;
            this.lblLimit2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblLimit2.BorderWidth = 0.5F;
            this.lblLimit2.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblLimit2.LocationFloat = new DevExpress.Utils.PointFloat(80.03032F, 39.25006F);
            this.lblLimit2.Name = "lblLimit2";
            this.lblLimit2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLimit2.SizeF = new System.Drawing.SizeF(107.1896F, 13F);
            this.lblLimit2.StylePriority.UseBorderColor = false;
            this.lblLimit2.StylePriority.UseBorders = false;
            this.lblLimit2.StylePriority.UseBorderWidth = false;
            this.lblLimit2.StylePriority.UseFont = false;
            this.lblLimit2.StylePriority.UseTextAlignment = false;
            this.lblLimit2.Text = "Limit (dB)";
            this.lblLimit2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblWorstPair
            // 
            this.lblWorstPair.BorderColor = System.Drawing.Color.Gray;
            this.lblWorstPair.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblWorstPair.BorderWidth = 0.5F;
            this.lblWorstPair.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWorstPair.LocationFloat = new DevExpress.Utils.PointFloat(80.03032F, 0F);
            this.lblWorstPair.Name = "lblWorstPair";
            this.lblWorstPair.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstPair.SizeF = new System.Drawing.SizeF(107.1896F, 13F);
            this.lblWorstPair.StylePriority.UseBorderColor = false;
            this.lblWorstPair.StylePriority.UseBorders = false;
            this.lblWorstPair.StylePriority.UseBorderWidth = false;
            this.lblWorstPair.StylePriority.UseFont = false;
            this.lblWorstPair.StylePriority.UseTextAlignment = false;
            this.lblWorstPair.Text = "Worst Pair";
            this.lblWorstPair.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // pbxDH
            // 
            this.pbxDH.LocationFloat = new DevExpress.Utils.PointFloat(445.2197F, 1.250076F);
            this.pbxDH.Name = "pbxDH";
            this.pbxDH.SizeF = new System.Drawing.SizeF(150.1363F, 71.7083F);
            this.pbxDH.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // pbxRH
            // 
            this.pbxRH.Image = ((System.Drawing.Image)(resources.GetObject("pbxRH.Image")));
            this.pbxRH.LocationFloat = new DevExpress.Utils.PointFloat(596.9958F, 1.250076F);
            this.pbxRH.Name = "pbxRH";
            this.pbxRH.SizeF = new System.Drawing.SizeF(150.1363F, 71.7083F);
            this.pbxRH.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // lblSubTestOverallFreq2
            // 
            this.lblSubTestOverallFreq2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallFreq2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallFreq2.BorderWidth = 0.5F;
            this.lblSubTestOverallFreq2.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallFreq2.LocationFloat = new DevExpress.Utils.PointFloat(384.9234F, 26.25002F);
            this.lblSubTestOverallFreq2.Name = "lblSubTestOverallFreq2";
            this.lblSubTestOverallFreq2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallFreq2.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestOverallFreq2.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallFreq2.StylePriority.UseBorders = false;
            this.lblSubTestOverallFreq2.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallFreq2.StylePriority.UseFont = false;
            this.lblSubTestOverallFreq2.StylePriority.UseTextAlignment = false;
            this.lblSubTestOverallFreq2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestOverallMargin2
            // 
            this.lblSubTestOverallMargin2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallMargin2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallMargin2.BorderWidth = 0.5F;
            this.lblSubTestOverallMargin2.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallMargin2.LocationFloat = new DevExpress.Utils.PointFloat(384.9234F, 52.25002F);
            this.lblSubTestOverallMargin2.Name = "lblSubTestOverallMargin2";
            this.lblSubTestOverallMargin2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallMargin2.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestOverallMargin2.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallMargin2.StylePriority.UseBorders = false;
            this.lblSubTestOverallMargin2.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallMargin2.StylePriority.UseFont = false;
            this.lblSubTestOverallMargin2.StylePriority.UseTextAlignment = false;
            this.lblSubTestOverallMargin2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestOverallLimit2
            // 
            this.lblSubTestOverallLimit2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallLimit2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallLimit2.BorderWidth = 0.5F;
            this.lblSubTestOverallLimit2.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestOverallLimit2.LocationFloat = new DevExpress.Utils.PointFloat(384.9234F, 39.25004F);
            this.lblSubTestOverallLimit2.Name = "lblSubTestOverallLimit2";
            this.lblSubTestOverallLimit2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallLimit2.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestOverallLimit2.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallLimit2.StylePriority.UseBorders = false;
            this.lblSubTestOverallLimit2.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallLimit2.StylePriority.UseFont = false;
            this.lblSubTestOverallLimit2.StylePriority.UseTextAlignment = false;
            this.lblSubTestOverallLimit2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestWorstOverallPair2
            // 
            this.lblSubTestWorstOverallPair2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestWorstOverallPair2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestWorstOverallPair2.BorderWidth = 0.5F;
            this.lblSubTestWorstOverallPair2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblSubTestWorstOverallPair2.LocationFloat = new DevExpress.Utils.PointFloat(384.9234F, 0.2500534F);
            this.lblSubTestWorstOverallPair2.Name = "lblSubTestWorstOverallPair2";
            this.lblSubTestWorstOverallPair2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestWorstOverallPair2.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestWorstOverallPair2.StylePriority.UseBorderColor = false;
            this.lblSubTestWorstOverallPair2.StylePriority.UseBorders = false;
            this.lblSubTestWorstOverallPair2.StylePriority.UseBorderWidth = false;
            this.lblSubTestWorstOverallPair2.StylePriority.UseFont = false;
            this.lblSubTestWorstOverallPair2.StylePriority.UseTextAlignment = false;
            this.lblSubTestWorstOverallPair2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestOverallValue2
            // 
            this.lblSubTestOverallValue2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallValue2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallValue2.BorderWidth = 0.5F;
            this.lblSubTestOverallValue2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblSubTestOverallValue2.LocationFloat = new DevExpress.Utils.PointFloat(384.9234F, 13.25003F);
            this.lblSubTestOverallValue2.Name = "lblSubTestOverallValue2";
            this.lblSubTestOverallValue2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallValue2.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestOverallValue2.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallValue2.StylePriority.UseBorders = false;
            this.lblSubTestOverallValue2.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallValue2.StylePriority.UseFont = false;
            this.lblSubTestOverallValue2.StylePriority.UseTextAlignment = false;
            this.lblSubTestOverallValue2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestValue2
            // 
            this.lblSubTestValue2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestValue2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestValue2.BorderWidth = 0.5F;
            this.lblSubTestValue2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblSubTestValue2.LocationFloat = new DevExpress.Utils.PointFloat(258.2429F, 13.25003F);
            this.lblSubTestValue2.Name = "lblSubTestValue2";
            this.lblSubTestValue2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestValue2.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestValue2.StylePriority.UseBorderColor = false;
            this.lblSubTestValue2.StylePriority.UseBorders = false;
            this.lblSubTestValue2.StylePriority.UseBorderWidth = false;
            this.lblSubTestValue2.StylePriority.UseFont = false;
            this.lblSubTestValue2.StylePriority.UseTextAlignment = false;
            this.lblSubTestValue2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestFreq2
            // 
            this.lblSubTestFreq2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestFreq2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestFreq2.BorderWidth = 0.5F;
            this.lblSubTestFreq2.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestFreq2.LocationFloat = new DevExpress.Utils.PointFloat(258.2429F, 26.25002F);
            this.lblSubTestFreq2.Name = "lblSubTestFreq2";
            this.lblSubTestFreq2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestFreq2.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestFreq2.StylePriority.UseBorderColor = false;
            this.lblSubTestFreq2.StylePriority.UseBorders = false;
            this.lblSubTestFreq2.StylePriority.UseBorderWidth = false;
            this.lblSubTestFreq2.StylePriority.UseFont = false;
            this.lblSubTestFreq2.StylePriority.UseTextAlignment = false;
            this.lblSubTestFreq2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestMargin2
            // 
            this.lblSubTestMargin2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestMargin2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestMargin2.BorderWidth = 0.5F;
            this.lblSubTestMargin2.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestMargin2.LocationFloat = new DevExpress.Utils.PointFloat(258.2429F, 52.25002F);
            this.lblSubTestMargin2.Name = "lblSubTestMargin2";
            this.lblSubTestMargin2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestMargin2.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestMargin2.StylePriority.UseBorderColor = false;
            this.lblSubTestMargin2.StylePriority.UseBorders = false;
            this.lblSubTestMargin2.StylePriority.UseBorderWidth = false;
            this.lblSubTestMargin2.StylePriority.UseFont = false;
            this.lblSubTestMargin2.StylePriority.UseTextAlignment = false;
            this.lblSubTestMargin2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestLimit2
            // 
            this.lblSubTestLimit2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestLimit2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestLimit2.BorderWidth = 0.5F;
            this.lblSubTestLimit2.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblSubTestLimit2.LocationFloat = new DevExpress.Utils.PointFloat(258.2429F, 39.25004F);
            this.lblSubTestLimit2.Name = "lblSubTestLimit2";
            this.lblSubTestLimit2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestLimit2.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestLimit2.StylePriority.UseBorderColor = false;
            this.lblSubTestLimit2.StylePriority.UseBorders = false;
            this.lblSubTestLimit2.StylePriority.UseBorderWidth = false;
            this.lblSubTestLimit2.StylePriority.UseFont = false;
            this.lblSubTestLimit2.StylePriority.UseTextAlignment = false;
            this.lblSubTestLimit2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestWorstPair2
            // 
            this.lblSubTestWorstPair2.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestWorstPair2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestWorstPair2.BorderWidth = 0.5F;
            this.lblSubTestWorstPair2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblSubTestWorstPair2.LocationFloat = new DevExpress.Utils.PointFloat(258.2429F, 0.2500534F);
            this.lblSubTestWorstPair2.Name = "lblSubTestWorstPair2";
            this.lblSubTestWorstPair2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestWorstPair2.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestWorstPair2.StylePriority.UseBorderColor = false;
            this.lblSubTestWorstPair2.StylePriority.UseBorders = false;
            this.lblSubTestWorstPair2.StylePriority.UseBorderWidth = false;
            this.lblSubTestWorstPair2.StylePriority.UseFont = false;
            this.lblSubTestWorstPair2.StylePriority.UseTextAlignment = false;
            this.lblSubTestWorstPair2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestOverallValue
            // 
            this.lblSubTestOverallValue.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestOverallValue.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestOverallValue.BorderWidth = 0.5F;
            this.lblSubTestOverallValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblSubTestOverallValue.LocationFloat = new DevExpress.Utils.PointFloat(319.0484F, 13.25003F);
            this.lblSubTestOverallValue.Name = "lblSubTestOverallValue";
            this.lblSubTestOverallValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestOverallValue.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestOverallValue.StylePriority.UseBorderColor = false;
            this.lblSubTestOverallValue.StylePriority.UseBorders = false;
            this.lblSubTestOverallValue.StylePriority.UseBorderWidth = false;
            this.lblSubTestOverallValue.StylePriority.UseFont = false;
            this.lblSubTestOverallValue.StylePriority.UseTextAlignment = false;
            this.lblSubTestOverallValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPictureBoxSubTestOverallResult
            // 
            this.xrPictureBoxSubTestOverallResult.LocationFloat = new DevExpress.Utils.PointFloat(9.999974F, 45.95837F);
            this.xrPictureBoxSubTestOverallResult.Name = "xrPictureBoxSubTestOverallResult";
            this.xrPictureBoxSubTestOverallResult.SizeF = new System.Drawing.SizeF(18.08332F, 3.291662F);
            this.xrPictureBoxSubTestOverallResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.xrPictureBoxSubTestOverallResult.Visible = false;
            // 
            // lblSubTestWorstOverallPair
            // 
            this.lblSubTestWorstOverallPair.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestWorstOverallPair.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestWorstOverallPair.BorderWidth = 0.5F;
            this.lblSubTestWorstOverallPair.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblSubTestWorstOverallPair.LocationFloat = new DevExpress.Utils.PointFloat(319.0484F, 0.2500534F);
            this.lblSubTestWorstOverallPair.Name = "lblSubTestWorstOverallPair";
            this.lblSubTestWorstOverallPair.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestWorstOverallPair.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestWorstOverallPair.StylePriority.UseBorderColor = false;
            this.lblSubTestWorstOverallPair.StylePriority.UseBorders = false;
            this.lblSubTestWorstOverallPair.StylePriority.UseBorderWidth = false;
            this.lblSubTestWorstOverallPair.StylePriority.UseFont = false;
            this.lblSubTestWorstOverallPair.StylePriority.UseTextAlignment = false;
            this.lblSubTestWorstOverallPair.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSubTestWorstPair
            // 
            this.lblSubTestWorstPair.BorderColor = System.Drawing.Color.Gray;
            this.lblSubTestWorstPair.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSubTestWorstPair.BorderWidth = 0.5F;
            this.lblSubTestWorstPair.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblSubTestWorstPair.LocationFloat = new DevExpress.Utils.PointFloat(195.3679F, 0.2500534F);
            this.lblSubTestWorstPair.Name = "lblSubTestWorstPair";
            this.lblSubTestWorstPair.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubTestWorstPair.SizeF = new System.Drawing.SizeF(56.57677F, 13F);
            this.lblSubTestWorstPair.StylePriority.UseBorderColor = false;
            this.lblSubTestWorstPair.StylePriority.UseBorders = false;
            this.lblSubTestWorstPair.StylePriority.UseBorderWidth = false;
            this.lblSubTestWorstPair.StylePriority.UseFont = false;
            this.lblSubTestWorstPair.StylePriority.UseTextAlignment = false;
            this.lblSubTestWorstPair.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "Whitebackground.png");
            // 
            // xrCrossBandBox1
            // 
            this.xrCrossBandBox1.BorderWidth = 1F;
            this.xrCrossBandBox1.EndBand = this.GroupHeader2;
            this.xrCrossBandBox1.EndPointFloat = new DevExpress.Utils.PointFloat(3.125F, 74F);
            this.xrCrossBandBox1.LocationFloat = new DevExpress.Utils.PointFloat(3.125F, 0F);
            this.xrCrossBandBox1.Name = "xrCrossBandBox1";
            this.xrCrossBandBox1.StartBand = this.GroupHeader2;
            this.xrCrossBandBox1.StartPointFloat = new DevExpress.Utils.PointFloat(3.125F, 0F);
            this.xrCrossBandBox1.WidthF = 746.875F;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // xrLantekTDR
            // 
            this.xrLantekTDR.LocationFloat = new DevExpress.Utils.PointFloat(2.083397F, 92.56258F);
            this.xrLantekTDR.Name = "xrLantekTDR";
            this.xrLantekTDR.ReportSource = new LANTATOR.rptLantekTDR();
            this.xrLantekTDR.SizeF = new System.Drawing.SizeF(745.4767F, 0F);
            // 
            // subTestsCharts2
            // 
            this.subTestsCharts2.Margins = new System.Drawing.Printing.Margins(97, 427, 0, 0);
            this.subTestsCharts2.Name = "subTestsCharts2";
            this.subTestsCharts2.PageHeight = 1100;
            this.subTestsCharts2.PageWidth = 850;
            this.subTestsCharts2.Version = "14.2";
            // 
            // rptBrief2
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.PageFooter,
            this.GroupHeader4,
            this.GroupFooter2,
            this.DetailReport1});
            this.CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] {
            this.xrCrossBandBox1});
            this.DataMember = "Tests";
            this.DataSourceSchema = resources.GetString("$this.DataSourceSchema");
            this.Margins = new System.Drawing.Printing.Margins(49, 15, 13, 19);
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubTestTestType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subTestsCharts2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}

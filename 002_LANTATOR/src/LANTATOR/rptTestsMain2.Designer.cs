namespace LANTATOR
{
    partial class rptTestsMain2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptTestsMain2));
            DevExpress.XtraReports.UI.XRGroupSortingSummary xrGroupSortingSummary1 = new DevExpress.XtraReports.UI.XRGroupSortingSummary();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.lblReportDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelPageNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox4 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrSubreport2 = new DevExpress.XtraReports.UI.XRSubreport();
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
            this.xrNVP = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.cellCalibrationDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellCompany = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellMFGDB = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblCodeName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellUserNotes = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.pbxTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrSubReportLantekTDR = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreportLantekFiber = new DevExpress.XtraReports.UI.XRSubreport();
            this.lblWiremapLength = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCalibrationDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCalibrationDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFaults = new DevExpress.XtraReports.UI.XRRichText();
            this.pbxRHIcon = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbxDHIcon = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLine7 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine5 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLine6 = new DevExpress.XtraReports.UI.XRLine();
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
            this.rptSubPairData = new DevExpress.XtraReports.UI.XRSubreport();
            this.DetailReport2 = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail3 = new DevExpress.XtraReports.UI.DetailBand();
            this.GroupHeader3 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLabel31 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader4 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblSubTestType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrGroupPageBreak = new DevExpress.XtraReports.UI.XRPageBreak();
            this.xrSubTestResult = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel32 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureSubTestResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrPictureBoxLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblMainHeading = new DevExpress.XtraReports.UI.XRLabel();
            this.xrJobSummary = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.subTests21 = new SubTests2();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subTests21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Expanded = false;
            this.Detail.HeightF = 0F;
            this.Detail.KeepTogether = true;
            this.Detail.KeepTogetherWithDetailReports = true;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 36F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblReportDate,
            this.xrLine1,
            this.xrLabelPageNumber,
            this.xrPictureBox4,
            this.xrLabel6});
            this.BottomMargin.HeightF = 49.41667F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblReportDate
            // 
            this.lblReportDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblReportDate.LocationFloat = new DevExpress.Utils.PointFloat(80.20834F, 13.39582F);
            this.lblReportDate.Name = "lblReportDate";
            this.lblReportDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblReportDate.SizeF = new System.Drawing.SizeF(163.5417F, 15F);
            this.lblReportDate.StylePriority.UseFont = false;
            // 
            // xrLine1
            // 
            this.xrLine1.BorderColor = System.Drawing.Color.Black;
            this.xrLine1.BorderWidth = 1.5F;
            this.xrLine1.ForeColor = System.Drawing.Color.Black;
            this.xrLine1.LineWidth = 2;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 0F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(706.9167F, 4.145841F);
            this.xrLine1.StylePriority.UseBorderColor = false;
            this.xrLine1.StylePriority.UseBorderWidth = false;
            this.xrLine1.StylePriority.UseForeColor = false;
            // 
            // xrLabelPageNumber
            // 
            this.xrLabelPageNumber.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabelPageNumber.LocationFloat = new DevExpress.Utils.PointFloat(548.2938F, 13.39581F);
            this.xrLabelPageNumber.Name = "xrLabelPageNumber";
            this.xrLabelPageNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelPageNumber.SizeF = new System.Drawing.SizeF(160.139F, 15F);
            this.xrLabelPageNumber.StylePriority.UseFont = false;
            this.xrLabelPageNumber.StylePriority.UseTextAlignment = false;
            this.xrLabelPageNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrPictureBox4
            // 
            this.xrPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox4.Image")));
            this.xrPictureBox4.LocationFloat = new DevExpress.Utils.PointFloat(307.9978F, 8.604175F);
            this.xrPictureBox4.Name = "xrPictureBox4";
            this.xrPictureBox4.SizeF = new System.Drawing.SizeF(150.0001F, 19.79165F);
            this.xrPictureBox4.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 13.39582F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(78.9886F, 15F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Created:";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrSubreport2,
            this.xrTable1,
            this.pbxTestResult,
            this.xrSubReportLantekTDR,
            this.xrSubreportLantekFiber});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TestID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.HeightF = 115.8334F;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.RepeatEveryPage = true;
            xrGroupSortingSummary1.FieldName = "TestStandard";
            xrGroupSortingSummary1.Function = DevExpress.XtraReports.UI.SortingSummaryFunction.Avg;
            xrGroupSortingSummary1.IgnoreNullValues = true;
            this.GroupHeader1.SortingSummary = xrGroupSortingSummary1;
            // 
            // xrSubreport2
            // 
            this.xrSubreport2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 115.8334F);
            this.xrSubreport2.Name = "xrSubreport2";
            this.xrSubreport2.SizeF = new System.Drawing.SizeF(709.2386F, 7.629395E-06F);
            // 
            // xrTable1
            // 
            this.xrTable1.BorderWidth = 2F;
            this.xrTable1.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6,
            this.xrTableRow7});
            this.xrTable1.SizeF = new System.Drawing.SizeF(709.2385F, 112.9723F);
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
            this.xrTableCell4.Weight = 0.4496274597452342D;
            // 
            // cellTestStandard
            // 
            this.cellTestStandard.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellTestStandard.Name = "cellTestStandard";
            this.cellTestStandard.StylePriority.UseFont = false;
            this.cellTestStandard.StylePriority.UseTextAlignment = false;
            this.cellTestStandard.Text = "Test Standard:";
            this.cellTestStandard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellTestStandard.Weight = 0.39352411727748116D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.TestStandard", " {0}")});
            this.xrTableCell5.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.Weight = 0.5421963658214342D;
            // 
            // cellTestSummary
            // 
            this.cellTestSummary.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellTestSummary.Name = "cellTestSummary";
            this.cellTestSummary.StylePriority.UseFont = false;
            this.cellTestSummary.StylePriority.UseTextAlignment = false;
            this.cellTestSummary.Text = "Test Summary:";
            this.cellTestSummary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellTestSummary.Weight = 0.4198926977229903D;
            // 
            // lblTestSummary
            // 
            this.lblTestSummary.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Bold);
            this.lblTestSummary.Name = "lblTestSummary";
            this.lblTestSummary.RowSpan = 2;
            this.lblTestSummary.StylePriority.UseFont = false;
            this.lblTestSummary.Weight = 0.6322972260499145D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellDateTested,
            this.xrTableCell8,
            this.cellNVP,
            this.xrNVP,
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
            this.xrTableCell8.Weight = 0.4496274597452342D;
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDate.SizeF = new System.Drawing.SizeF(112.257F, 16.1389F);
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
            this.cellNVP.Weight = 0.3935240867191738D;
            // 
            // xrNVP
            // 
            this.xrNVP.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.PropRate1", " {0}")});
            this.xrNVP.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrNVP.Name = "xrNVP";
            this.xrNVP.StylePriority.UseFont = false;
            this.xrNVP.Weight = 0.542196335263107D;
            this.xrNVP.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrNVP_BeforePrint);
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.Weight = 0.4198926743657392D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.Weight = 0.6322973105237999D;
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
            this.xrTableCell14.Weight = 0.44962742918691706D;
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.814697E-06F);
            this.lblTime.Name = "lblTime";
            this.lblTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTime.SizeF = new System.Drawing.SizeF(112.257F, 16.1389F);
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
            this.cellFreqRange.Weight = 0.3935240867191837D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblFreqRange});
            this.xrTableCell16.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.StylePriority.UseFont = false;
            this.xrTableCell16.Weight = 0.542196488054683D;
            // 
            // lblFreqRange
            // 
            this.lblFreqRange.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblFreqRange.LocationFloat = new DevExpress.Utils.PointFloat(3.051758E-05F, 0F);
            this.lblFreqRange.Name = "lblFreqRange";
            this.lblFreqRange.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFreqRange.SizeF = new System.Drawing.SizeF(135.3684F, 16.1389F);
            this.lblFreqRange.StylePriority.UseFont = false;
            // 
            // cellTestName
            // 
            this.cellTestName.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellTestName.Name = "cellTestName";
            this.cellTestName.StylePriority.UseFont = false;
            this.cellTestName.StylePriority.UseTextAlignment = false;
            this.cellTestName.Text = "Test Name:";
            this.cellTestName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellTestName.Weight = 0.4198927282813075D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.TestName", " {0}")});
            this.xrTableCell18.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.RowSpan = 4;
            this.xrTableCell18.StylePriority.UseFont = false;
            this.xrTableCell18.Weight = 0.6322971343749627D;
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
            this.xrTableCell20.Weight = 0.4496274597452342D;
            // 
            // cellFirmware
            // 
            this.cellFirmware.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellFirmware.Name = "cellFirmware";
            this.cellFirmware.StylePriority.UseFont = false;
            this.cellFirmware.StylePriority.UseTextAlignment = false;
            this.cellFirmware.Text = "Firmware:";
            this.cellFirmware.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellFirmware.Weight = 0.3935241172775009D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.FirmwareVersion_NE", " {0}")});
            this.xrTableCell22.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.StylePriority.UseFont = false;
            this.xrTableCell22.Weight = 0.5421963658214142D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.StylePriority.UseFont = false;
            this.xrTableCell23.Weight = 0.4198927282813075D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Weight = 0.6322971954915971D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellContractor,
            this.xrTableCell26,
            this.cellLimit,
            this.xrTableCell28,
            this.cellCalibrationDate,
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
            this.xrTableCell26.Weight = 0.4496274903035514D;
            // 
            // cellLimit
            // 
            this.cellLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellLimit.Name = "cellLimit";
            this.cellLimit.StylePriority.UseFont = false;
            this.cellLimit.StylePriority.UseTextAlignment = false;
            this.cellLimit.Text = "Limit:";
            this.cellLimit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellLimit.Weight = 0.39352408671918365D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.CableName", " {0}")});
            this.xrTableCell28.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.StylePriority.UseFont = false;
            this.xrTableCell28.Weight = 0.5421962435881454D;
            // 
            // cellCalibrationDate
            // 
            this.cellCalibrationDate.Font = new System.Drawing.Font("Times New Roman", 6F);
            this.cellCalibrationDate.Name = "cellCalibrationDate";
            this.cellCalibrationDate.StylePriority.UseFont = false;
            this.cellCalibrationDate.StylePriority.UseTextAlignment = false;
            this.cellCalibrationDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellCalibrationDate.Weight = 0.41989272828130764D;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Weight = 0.632297317724866D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellCompany,
            this.xrTableCell32,
            this.cellMFGDB,
            this.lblCodeName,
            this.xrTableCell3,
            this.xrTableCell33});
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
            this.xrTableCell32.Weight = 0.4496274597452342D;
            // 
            // cellMFGDB
            // 
            this.cellMFGDB.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellMFGDB.Name = "cellMFGDB";
            this.cellMFGDB.StylePriority.UseFont = false;
            this.cellMFGDB.StylePriority.UseTextAlignment = false;
            this.cellMFGDB.Text = "MFGDB:";
            this.cellMFGDB.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellMFGDB.Weight = 0.39352415196986257D;
            // 
            // lblCodeName
            // 
            this.lblCodeName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.ManufacturerCableName", " {0}")});
            this.lblCodeName.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblCodeName.Name = "lblCodeName";
            this.lblCodeName.StylePriority.UseFont = false;
            this.lblCodeName.Weight = 0.9547465316002334D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.Weight = 0.0073427189017706285D;
            // 
            // xrTableCell33
            // 
            this.xrTableCell33.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold);
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.RowSpan = 0;
            this.xrTableCell33.StylePriority.UseFont = false;
            this.xrTableCell33.Weight = 0.6322970043999534D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellUserNotes,
            this.xrTableCell9});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1D;
            // 
            // cellUserNotes
            // 
            this.cellUserNotes.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.cellUserNotes.BorderWidth = 1F;
            this.cellUserNotes.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.cellUserNotes.Name = "cellUserNotes";
            this.cellUserNotes.StylePriority.UseBorders = false;
            this.cellUserNotes.StylePriority.UseBorderWidth = false;
            this.cellUserNotes.StylePriority.UseFont = false;
            this.cellUserNotes.StylePriority.UseTextAlignment = false;
            this.cellUserNotes.Text = "UserNotes";
            this.cellUserNotes.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.cellUserNotes.Weight = 0.4032035236159707D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell9.BorderWidth = 1F;
            this.xrTableCell9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.UserNotes")});
            this.xrTableCell9.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseBorders = false;
            this.xrTableCell9.StylePriority.UseBorderWidth = false;
            this.xrTableCell9.StylePriority.UseFont = false;
            this.xrTableCell9.Weight = 2.4375378666170544D;
            // 
            // pbxTestResult
            // 
            this.pbxTestResult.LocationFloat = new DevExpress.Utils.PointFloat(669.0722F, 0F);
            this.pbxTestResult.Name = "pbxTestResult";
            this.pbxTestResult.SizeF = new System.Drawing.SizeF(39.36066F, 32.27781F);
            this.pbxTestResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrSubReportLantekTDR
            // 
            this.xrSubReportLantekTDR.LocationFloat = new DevExpress.Utils.PointFloat(0F, 114.4166F);
            this.xrSubReportLantekTDR.Name = "xrSubReportLantekTDR";
            this.xrSubReportLantekTDR.ReportSource = new rptLantekTDR();
            this.xrSubReportLantekTDR.SizeF = new System.Drawing.SizeF(709F, 1F);
            // 
            // xrSubreportLantekFiber
            // 
            this.xrSubreportLantekFiber.LocationFloat = new DevExpress.Utils.PointFloat(0.2384822F, 114.8334F);
            this.xrSubreportLantekFiber.Name = "xrSubreportLantekFiber";
            this.xrSubreportLantekFiber.ReportSource = new SubTestLantekFiber();
            this.xrSubreportLantekFiber.SizeF = new System.Drawing.SizeF(709F, 1F);
            // 
            // lblWiremapLength
            // 
            this.lblWiremapLength.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWiremapLength.LocationFloat = new DevExpress.Utils.PointFloat(318.1733F, 3.000005F);
            this.lblWiremapLength.Name = "lblWiremapLength";
            this.lblWiremapLength.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWiremapLength.SizeF = new System.Drawing.SizeF(109.3749F, 12.58331F);
            this.lblWiremapLength.StylePriority.UseFont = false;
            this.lblWiremapLength.StylePriority.UseTextAlignment = false;
            this.lblWiremapLength.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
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
            this.xrLabel1,
            this.txtCalibrationDate,
            this.lblCalibrationDate,
            this.lblFaults,
            this.pbxRHIcon,
            this.pbxDHIcon,
            this.xrLine7,
            this.xrLine5,
            this.xrLine6,
            this.xrWiremapTestResult,
            this.xrPictureBoxWiremapResult,
            this.xrLabel35,
            this.xrPictureBox1,
            this.lblWiremap,
            this.lblWiremapLength});
            this.Detail1.HeightF = 165.875F;
            this.Detail1.Name = "Detail1";
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.Tester")});
            this.xrLabel1.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(467.6718F, 68.04164F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(45.5F, 50.20838F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "xrLabel1";
            // 
            // txtCalibrationDate
            // 
            this.txtCalibrationDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.txtCalibrationDate.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 115.4583F);
            this.txtCalibrationDate.Name = "txtCalibrationDate";
            this.txtCalibrationDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.txtCalibrationDate.SizeF = new System.Drawing.SizeF(117.4479F, 15.7083F);
            this.txtCalibrationDate.StylePriority.UseFont = false;
            this.txtCalibrationDate.Visible = false;
            // 
            // lblCalibrationDate
            // 
            this.lblCalibrationDate.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblCalibrationDate.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 101.9167F);
            this.lblCalibrationDate.Name = "lblCalibrationDate";
            this.lblCalibrationDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCalibrationDate.SizeF = new System.Drawing.SizeF(117.4479F, 13.54166F);
            this.lblCalibrationDate.StylePriority.UseFont = false;
            this.lblCalibrationDate.Text = "Calibration Date";
            this.lblCalibrationDate.Visible = false;
            // 
            // lblFaults
            // 
            this.lblFaults.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblFaults.ForeColor = System.Drawing.Color.Red;
            this.lblFaults.LocationFloat = new DevExpress.Utils.PointFloat(588.322F, 3.999996F);
            this.lblFaults.Name = "lblFaults";
            this.lblFaults.SerializableRtfString = resources.GetString("lblFaults.SerializableRtfString");
            this.lblFaults.SizeF = new System.Drawing.SizeF(120.9166F, 149.4167F);
            this.lblFaults.StylePriority.UseFont = false;
            this.lblFaults.StylePriority.UseForeColor = false;
            // 
            // pbxRHIcon
            // 
            this.pbxRHIcon.ImageUrl = "C:\\RALMETEC\\icons\\RH.png";
            this.pbxRHIcon.LocationFloat = new DevExpress.Utils.PointFloat(513.8333F, 39.41666F);
            this.pbxRHIcon.Name = "pbxRHIcon";
            this.pbxRHIcon.SizeF = new System.Drawing.SizeF(69.79175F, 114F);
            this.pbxRHIcon.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // pbxDHIcon
            // 
            this.pbxDHIcon.ImageUrl = "C:\\RALMETEC\\icons\\DH.png";
            this.pbxDHIcon.LocationFloat = new DevExpress.Utils.PointFloat(119.5313F, 39.41666F);
            this.pbxDHIcon.Name = "pbxDHIcon";
            this.pbxDHIcon.SizeF = new System.Drawing.SizeF(69.79173F, 114F);
            this.pbxDHIcon.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrLine7
            // 
            this.xrLine7.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine7.LocationFloat = new DevExpress.Utils.PointFloat(549.1526F, 3F);
            this.xrLine7.Name = "xrLine7";
            this.xrLine7.SizeF = new System.Drawing.SizeF(2.083374F, 35.7F);
            // 
            // xrLine5
            // 
            this.xrLine5.LocationFloat = new DevExpress.Utils.PointFloat(168.7641F, 0F);
            this.xrLine5.Name = "xrLine5";
            this.xrLine5.SizeF = new System.Drawing.SizeF(382F, 5.000019F);
            // 
            // xrLine6
            // 
            this.xrLine6.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine6.LocationFloat = new DevExpress.Utils.PointFloat(167.7641F, 4F);
            this.xrLine6.Name = "xrLine6";
            this.xrLine6.SizeF = new System.Drawing.SizeF(2F, 35.41666F);
            // 
            // xrWiremapTestResult
            // 
            this.xrWiremapTestResult.AutoWidth = true;
            this.xrWiremapTestResult.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrWiremapTestResult.LocationFloat = new DevExpress.Utils.PointFloat(189.323F, 68.04164F);
            this.xrWiremapTestResult.Name = "xrWiremapTestResult";
            this.xrWiremapTestResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrWiremapTestResult.SizeF = new System.Drawing.SizeF(74.05186F, 15.16666F);
            this.xrWiremapTestResult.StylePriority.UseFont = false;
            this.xrWiremapTestResult.StylePriority.UseTextAlignment = false;
            this.xrWiremapTestResult.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPictureBoxWiremapResult
            // 
            this.xrPictureBoxWiremapResult.LocationFloat = new DevExpress.Utils.PointFloat(212.9235F, 83.20831F);
            this.xrPictureBoxWiremapResult.Name = "xrPictureBoxWiremapResult";
            this.xrPictureBoxWiremapResult.SizeF = new System.Drawing.SizeF(22.9167F, 19.99999F);
            this.xrPictureBoxWiremapResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel35
            // 
            this.xrLabel35.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.Wiremap.TestID")});
            this.xrLabel35.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F);
            this.xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 39.41666F);
            this.xrLabel35.Name = "xrLabel35";
            this.xrLabel35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel35.SizeF = new System.Drawing.SizeF(91.40631F, 2.166664F);
            this.xrLabel35.StylePriority.UseFont = false;
            this.xrLabel35.Text = "xrLabel35";
            this.xrLabel35.Visible = false;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(263.3749F, 5.000019F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(213.5417F, 156.7083F);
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
            this.Detail2.Visible = false;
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
            this.rptSubPairData});
            this.GroupHeader2.HeightF = 30F;
            this.GroupHeader2.Name = "GroupHeader2";
            // 
            // rptSubPairData
            // 
            this.rptSubPairData.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.rptSubPairData.Name = "rptSubPairData";
            this.rptSubPairData.ReportSource = new rptTestsMainSubPairData();
            this.rptSubPairData.SizeF = new System.Drawing.SizeF(708.4329F, 29.16667F);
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
            this.Detail3.Expanded = false;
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
            this.GroupHeader3.HeightF = 149F;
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
            this.xrSubreport1.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 12.58335F);
            this.xrSubreport1.Name = "xrSubreport1";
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
            this.xrSubTestResult,
            this.xrLabel32,
            this.xrPictureSubTestResult});
            this.GroupHeader4.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("TestTypeID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader4.HeightF = 24.00002F;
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
            this.xrGroupPageBreak.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrGroupPageBreak.Name = "xrGroupPageBreak";
            this.xrGroupPageBreak.Visible = false;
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
            this.xrPictureBoxLogo,
            this.lblMainHeading,
            this.xrJobSummary,
            this.xrLine2});
            this.PageHeader.HeightF = 26.00001F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrPictureBoxLogo
            // 
            this.xrPictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBoxLogo.Image")));
            this.xrPictureBoxLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBoxLogo.Name = "xrPictureBoxLogo";
            this.xrPictureBoxLogo.SizeF = new System.Drawing.SizeF(186.2199F, 23F);
            this.xrPictureBoxLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblMainHeading
            // 
            this.lblMainHeading.Font = new System.Drawing.Font("Arial Unicode MS", 11F, System.Drawing.FontStyle.Bold);
            this.lblMainHeading.LocationFloat = new DevExpress.Utils.PointFloat(186.2199F, 0F);
            this.lblMainHeading.Name = "lblMainHeading";
            this.lblMainHeading.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMainHeading.SizeF = new System.Drawing.SizeF(522.7801F, 23F);
            this.lblMainHeading.StylePriority.UseFont = false;
            this.lblMainHeading.StylePriority.UseTextAlignment = false;
            this.lblMainHeading.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lblMainHeading.WordWrap = false;
            // 
            // xrJobSummary
            // 
            this.xrJobSummary.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 24.08334F);
            this.xrJobSummary.Name = "xrJobSummary";
            this.xrJobSummary.SizeF = new System.Drawing.SizeF(657.9167F, 0F);
            // 
            // xrLine2
            // 
            this.xrLine2.BorderColor = System.Drawing.Color.Black;
            this.xrLine2.BorderWidth = 1.5F;
            this.xrLine2.ForeColor = System.Drawing.Color.Black;
            this.xrLine2.LineWidth = 2;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 24.00001F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(709F, 2F);
            this.xrLine2.StylePriority.UseBorderColor = false;
            this.xrLine2.StylePriority.UseBorderWidth = false;
            this.xrLine2.StylePriority.UseForeColor = false;
            // 
            // GroupFooter2
            // 
            this.GroupFooter2.Expanded = false;
            this.GroupFooter2.HeightF = 0F;
            this.GroupFooter2.Name = "GroupFooter2";
            this.GroupFooter2.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 0F;
            this.PageFooter.Name = "PageFooter";
            // 
            // subTests21
            // 
            this.subTests21.Margins = new System.Drawing.Printing.Margins(100, 250, 0, 0);
            this.subTests21.Name = "subTests21";
            this.subTests21.PageHeight = 1100;
            this.subTests21.PageWidth = 850;
            this.subTests21.Version = "14.2";
            // 
            // rptTestsMain2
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
            this.GroupFooter2,
            this.PageFooter});
            this.Margins = new System.Drawing.Printing.Margins(58, 55, 36, 49);
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subTests21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport1;
        private DevExpress.XtraReports.UI.DetailBand Detail2;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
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
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureSubTestResult;
        private DevExpress.XtraReports.UI.XRLabel xrSubTestResult;
        private DevExpress.XtraReports.UI.XRPageBreak xrGroupPageBreak;
        public DevExpress.XtraReports.UI.XRSubreport xrSubreport1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel35;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox2;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxWiremapResult;
        private DevExpress.XtraReports.UI.XRLabel xrWiremapTestResult;
        private DevExpress.XtraReports.UI.XRLabel lblSubTestType;
        private DevExpress.XtraReports.UI.XRSubreport xrJobSummary;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreportLantekFiber;
        private DevExpress.XtraReports.UI.XRSubreport xrSubReportLantekTDR;
        private DevExpress.XtraReports.UI.XRLabel lblseveneight;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel lblPairDataTestType;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxLogo;
        private DevExpress.XtraReports.UI.XRLabel lblMainHeading;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPageNumber;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport2;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell cellJobName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell cellTestStandard;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell cellTestSummary;
        private DevExpress.XtraReports.UI.XRTableCell lblTestSummary;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell cellDateTested;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRLabel lblDate;
        private DevExpress.XtraReports.UI.XRTableCell cellNVP;
        private DevExpress.XtraReports.UI.XRTableCell xrNVP;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell cellTimeTested;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private DevExpress.XtraReports.UI.XRLabel lblTime;
        private DevExpress.XtraReports.UI.XRTableCell cellFreqRange;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRLabel lblFreqRange;
        private DevExpress.XtraReports.UI.XRTableCell cellTestName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell cellOperator;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell cellFirmware;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell cellContractor;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell26;
        private DevExpress.XtraReports.UI.XRTableCell cellLimit;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell28;
        private DevExpress.XtraReports.UI.XRTableCell cellCalibrationDate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell30;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell cellCompany;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell32;
        private DevExpress.XtraReports.UI.XRLabel lblWiremapLength;
        private DevExpress.XtraReports.UI.XRPictureBox pbxTestResult;
        private DevExpress.XtraReports.UI.XRSubreport rptSubPairData;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLine xrLine7;
        private DevExpress.XtraReports.UI.XRLine xrLine5;
        private DevExpress.XtraReports.UI.XRLine xrLine6;
        private DevExpress.XtraReports.UI.XRPictureBox pbxRHIcon;
        private DevExpress.XtraReports.UI.XRPictureBox pbxDHIcon;
        private DevExpress.XtraReports.UI.XRRichText lblFaults;
        private DevExpress.XtraReports.UI.XRLabel lblCalibrationDate;
        private DevExpress.XtraReports.UI.XRTableCell cellMFGDB;
        private DevExpress.XtraReports.UI.XRTableCell lblCodeName;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell33;
        private DevExpress.XtraReports.UI.XRLabel lblReportDate;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell cellUserNotes;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRLabel txtCalibrationDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private SubTests2 subTests21;
    }
}

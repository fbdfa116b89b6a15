namespace LANTATOR {
    public class rptTestsMainSubPairData : DevExpress.XtraReports.UI.XtraReport {
        private System.ComponentModel.IContainer components = null;

        public UnitType UnitType {
            get;
            set;
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptTestsMainSubPairData));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.pbxImpedance = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.pbxCapacitance = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.pbxHeadroom = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.pbxDCResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbxDSResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.pbxPDResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblDCData = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDSData = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPDData = new DevExpress.XtraReports.UI.XRLabel();
            this.lblValueData = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLengthData = new DevExpress.XtraReports.UI.XRLabel();
            this.pbxLengthResult = new DevExpress.XtraReports.UI.XRPictureBox();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.lblPD = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDS = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDC = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLength = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.lblImpedance = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeadroom = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapacitance = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPair = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrCrossBandBox1 = new DevExpress.XtraReports.UI.XRCrossBandBox();
            this.xrCrossBandBox2 = new DevExpress.XtraReports.UI.XRCrossBandBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.pbxDCResult,
            this.lblDCData,
            this.pbxLengthResult,
            this.lblLengthData,
            this.lblPDData,
            this.lblDSData,
            this.pbxDSResult,
            this.pbxCapacitance,
            this.xrLabel5,
            this.pbxImpedance,
            this.xrLabel6,
            this.xrLabel1,
            this.pbxHeadroom,
            this.xrLine1,
            this.pbxPDResult,
            this.lblValueData});
            this.Detail.HeightF = 15.66668F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLine1
            // 
            this.xrLine1.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(504.6877F, 0F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(2.083344F, 14F);
            // 
            // pbxImpedance
            // 
            this.pbxImpedance.LocationFloat = new DevExpress.Utils.PointFloat(434.4585F, 0F);
            this.pbxImpedance.Name = "pbxImpedance";
            this.pbxImpedance.SizeF = new System.Drawing.SizeF(19F, 14F);
            this.pbxImpedance.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.Impedance")});
            this.xrLabel6.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(454.5791F, 0F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(50.10861F, 14F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UsePadding = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // pbxCapacitance
            // 
            this.pbxCapacitance.LocationFloat = new DevExpress.Utils.PointFloat(362.1459F, 0F);
            this.pbxCapacitance.Name = "pbxCapacitance";
            this.pbxCapacitance.SizeF = new System.Drawing.SizeF(19F, 14F);
            this.pbxCapacitance.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.Capacitance")});
            this.xrLabel5.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(381.146F, 0F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(53.31244F, 14F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UsePadding = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // pbxHeadroom
            // 
            this.pbxHeadroom.LocationFloat = new DevExpress.Utils.PointFloat(506.771F, 0F);
            this.pbxHeadroom.Name = "pbxHeadroom";
            this.pbxHeadroom.SizeF = new System.Drawing.SizeF(19F, 14F);
            this.pbxHeadroom.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.HeadRoom")});
            this.xrLabel1.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(525.771F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(74.34662F, 14F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // pbxDCResult
            // 
            this.pbxDCResult.LocationFloat = new DevExpress.Utils.PointFloat(218.8125F, 0F);
            this.pbxDCResult.Name = "pbxDCResult";
            this.pbxDCResult.SizeF = new System.Drawing.SizeF(19F, 14F);
            this.pbxDCResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // pbxDSResult
            // 
            this.pbxDSResult.LocationFloat = new DevExpress.Utils.PointFloat(144.125F, 0F);
            this.pbxDSResult.Name = "pbxDSResult";
            this.pbxDSResult.SizeF = new System.Drawing.SizeF(19F, 14F);
            this.pbxDSResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // pbxPDResult
            // 
            this.pbxPDResult.LocationFloat = new DevExpress.Utils.PointFloat(51.4167F, 0F);
            this.pbxPDResult.Name = "pbxPDResult";
            this.pbxPDResult.SizeF = new System.Drawing.SizeF(19F, 14F);
            this.pbxPDResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblDCData
            // 
            this.lblDCData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblDCData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.DC Resistance")});
            this.lblDCData.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblDCData.LocationFloat = new DevExpress.Utils.PointFloat(237.8125F, 0F);
            this.lblDCData.Name = "lblDCData";
            this.lblDCData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDCData.SizeF = new System.Drawing.SizeF(52.66673F, 14F);
            this.lblDCData.StylePriority.UseBorders = false;
            this.lblDCData.StylePriority.UseFont = false;
            this.lblDCData.StylePriority.UsePadding = false;
            this.lblDCData.StylePriority.UseTextAlignment = false;
            this.lblDCData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblDSData
            // 
            this.lblDSData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblDSData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.Delay Skew")});
            this.lblDSData.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblDSData.LocationFloat = new DevExpress.Utils.PointFloat(163.125F, 0F);
            this.lblDSData.Name = "lblDSData";
            this.lblDSData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDSData.SizeF = new System.Drawing.SizeF(55.68758F, 14F);
            this.lblDSData.StylePriority.UseBorders = false;
            this.lblDSData.StylePriority.UseFont = false;
            this.lblDSData.StylePriority.UsePadding = false;
            this.lblDSData.StylePriority.UseTextAlignment = false;
            this.lblDSData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblPDData
            // 
            this.lblPDData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPDData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.Propagation Delay")});
            this.lblPDData.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblPDData.LocationFloat = new DevExpress.Utils.PointFloat(70.41669F, 0F);
            this.lblPDData.Name = "lblPDData";
            this.lblPDData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPDData.SizeF = new System.Drawing.SizeF(73.70831F, 14F);
            this.lblPDData.StylePriority.UseBorders = false;
            this.lblPDData.StylePriority.UseFont = false;
            this.lblPDData.StylePriority.UsePadding = false;
            this.lblPDData.StylePriority.UseTextAlignment = false;
            this.lblPDData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblValueData
            // 
            this.lblValueData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblValueData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.ValueType")});
            this.lblValueData.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblValueData.LocationFloat = new DevExpress.Utils.PointFloat(3.000005F, 0F);
            this.lblValueData.Name = "lblValueData";
            this.lblValueData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblValueData.SizeF = new System.Drawing.SizeF(47.70835F, 14F);
            this.lblValueData.StylePriority.UseBorders = false;
            this.lblValueData.StylePriority.UseFont = false;
            this.lblValueData.StylePriority.UsePadding = false;
            this.lblValueData.StylePriority.UseTextAlignment = false;
            this.lblValueData.Text = "xrTableCell1";
            this.lblValueData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblLengthData
            // 
            this.lblLengthData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblLengthData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.Length")});
            this.lblLengthData.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblLengthData.LocationFloat = new DevExpress.Utils.PointFloat(309.4792F, 0F);
            this.lblLengthData.Name = "lblLengthData";
            this.lblLengthData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLengthData.SizeF = new System.Drawing.SizeF(52.66666F, 14F);
            this.lblLengthData.StylePriority.UseBorders = false;
            this.lblLengthData.StylePriority.UseFont = false;
            this.lblLengthData.StylePriority.UsePadding = false;
            this.lblLengthData.StylePriority.UseTextAlignment = false;
            this.lblLengthData.Text = "xrTableCell5";
            this.lblLengthData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // pbxLengthResult
            // 
            this.pbxLengthResult.LocationFloat = new DevExpress.Utils.PointFloat(290.4792F, 0F);
            this.pbxLengthResult.Name = "pbxLengthResult";
            this.pbxLengthResult.SizeF = new System.Drawing.SizeF(19F, 14F);
            this.pbxLengthResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblPD
            // 
            this.lblPD.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.lblPD.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblPD.LocationFloat = new DevExpress.Utils.PointFloat(51.41669F, 3.000008F);
            this.lblPD.Name = "lblPD";
            this.lblPD.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPD.SizeF = new System.Drawing.SizeF(92.70831F, 32.29168F);
            this.lblPD.StylePriority.UseBorders = false;
            this.lblPD.StylePriority.UseFont = false;
            this.lblPD.StylePriority.UsePadding = false;
            this.lblPD.StylePriority.UseTextAlignment = false;
            this.lblPD.Text = "Propagation Delay (ns)";
            this.lblPD.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblDS
            // 
            this.lblDS.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.lblDS.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblDS.LocationFloat = new DevExpress.Utils.PointFloat(144.125F, 3.000012F);
            this.lblDS.Name = "lblDS";
            this.lblDS.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDS.SizeF = new System.Drawing.SizeF(74.68756F, 32.29168F);
            this.lblDS.StylePriority.UseBorders = false;
            this.lblDS.StylePriority.UseFont = false;
            this.lblDS.StylePriority.UsePadding = false;
            this.lblDS.StylePriority.UseTextAlignment = false;
            this.lblDS.Text = "Delay Skew (ns)";
            this.lblDS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblDC
            // 
            this.lblDC.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.lblDC.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblDC.LocationFloat = new DevExpress.Utils.PointFloat(218.8126F, 3.000012F);
            this.lblDC.Name = "lblDC";
            this.lblDC.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDC.SizeF = new System.Drawing.SizeF(71.66669F, 32.29168F);
            this.lblDC.StylePriority.UseBorders = false;
            this.lblDC.StylePriority.UseFont = false;
            this.lblDC.StylePriority.UsePadding = false;
            this.lblDC.StylePriority.UseTextAlignment = false;
            this.lblDC.Text = "DC Resistance (Ω)";
            this.lblDC.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblLength
            // 
            this.lblLength.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.lblLength.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblLength.LocationFloat = new DevExpress.Utils.PointFloat(290.4793F, 3.000005F);
            this.lblLength.Name = "lblLength";
            this.lblLength.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLength.SizeF = new System.Drawing.SizeF(71.66663F, 32.29168F);
            this.lblLength.StylePriority.UseBorders = false;
            this.lblLength.StylePriority.UseFont = false;
            this.lblLength.StylePriority.UsePadding = false;
            this.lblLength.StylePriority.UseTextAlignment = false;
            this.lblLength.Text = "Length (ft)";
            this.lblLength.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDS,
            this.lblPD,
            this.lblDC,
            this.lblCapacitance,
            this.lblImpedance,
            this.lblHeadroom,
            this.lblLength,
            this.lblPair});
            this.PageHeader.HeightF = 35.29169F;
            this.PageHeader.Name = "PageHeader";
            // 
            // lblImpedance
            // 
            this.lblImpedance.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.lblImpedance.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblImpedance.LocationFloat = new DevExpress.Utils.PointFloat(434.4585F, 3.000005F);
            this.lblImpedance.Name = "lblImpedance";
            this.lblImpedance.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpedance.SizeF = new System.Drawing.SizeF(72.31256F, 32.29168F);
            this.lblImpedance.StylePriority.UseBorders = false;
            this.lblImpedance.StylePriority.UseFont = false;
            this.lblImpedance.StylePriority.UsePadding = false;
            this.lblImpedance.StylePriority.UseTextAlignment = false;
            this.lblImpedance.Text = "Impedance (dB)";
            this.lblImpedance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblHeadroom
            // 
            this.lblHeadroom.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblHeadroom.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblHeadroom.LocationFloat = new DevExpress.Utils.PointFloat(506.771F, 1.041667F);
            this.lblHeadroom.Name = "lblHeadroom";
            this.lblHeadroom.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeadroom.SizeF = new System.Drawing.SizeF(199.3122F, 34.25002F);
            this.lblHeadroom.StylePriority.UseBorders = false;
            this.lblHeadroom.StylePriority.UseFont = false;
            this.lblHeadroom.StylePriority.UsePadding = false;
            this.lblHeadroom.StylePriority.UseTextAlignment = false;
            this.lblHeadroom.Text = "Headroom (dB)";
            this.lblHeadroom.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblCapacitance
            // 
            this.lblCapacitance.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.lblCapacitance.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblCapacitance.LocationFloat = new DevExpress.Utils.PointFloat(362.1459F, 3.000005F);
            this.lblCapacitance.Name = "lblCapacitance";
            this.lblCapacitance.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapacitance.SizeF = new System.Drawing.SizeF(72.31256F, 32.29168F);
            this.lblCapacitance.StylePriority.UseBorders = false;
            this.lblCapacitance.StylePriority.UseFont = false;
            this.lblCapacitance.StylePriority.UsePadding = false;
            this.lblCapacitance.StylePriority.UseTextAlignment = false;
            this.lblCapacitance.Text = "Capacitance (dB)";
            this.lblCapacitance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblPair
            // 
            this.lblPair.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.lblPair.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblPair.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 3.000005F);
            this.lblPair.Name = "lblPair";
            this.lblPair.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPair.SizeF = new System.Drawing.SizeF(49.33337F, 32.29168F);
            this.lblPair.StylePriority.UseBorders = false;
            this.lblPair.StylePriority.UseFont = false;
            this.lblPair.StylePriority.UsePadding = false;
            this.lblPair.StylePriority.UseTextAlignment = false;
            this.lblPair.Text = "Pair";
            this.lblPair.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.HeightF = 0F;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // ReportHeader
            // 
            this.ReportHeader.HeightF = 2F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // ReportFooter
            // 
            this.ReportFooter.HeightF = 2F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrCrossBandBox1
            // 
            this.xrCrossBandBox1.BorderWidth = 1F;
            this.xrCrossBandBox1.EndBand = this.ReportFooter;
            this.xrCrossBandBox1.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 2.000014F);
            this.xrCrossBandBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrCrossBandBox1.Name = "xrCrossBandBox1";
            this.xrCrossBandBox1.StartBand = this.ReportHeader;
            this.xrCrossBandBox1.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrCrossBandBox1.Visible = false;
            this.xrCrossBandBox1.WidthF = 706.0832F;
            // 
            // xrCrossBandBox2
            // 
            this.xrCrossBandBox2.BorderWidth = 1F;
            this.xrCrossBandBox2.EndBand = this.Detail;
            this.xrCrossBandBox2.EndPointFloat = new DevExpress.Utils.PointFloat(1.041667F, 15.25001F);
            this.xrCrossBandBox2.LocationFloat = new DevExpress.Utils.PointFloat(1.041667F, 0F);
            this.xrCrossBandBox2.Name = "xrCrossBandBox2";
            this.xrCrossBandBox2.StartBand = this.PageHeader;
            this.xrCrossBandBox2.StartPointFloat = new DevExpress.Utils.PointFloat(1.041667F, 0F);
            this.xrCrossBandBox2.WidthF = 707.1248F;
            // 
            // rptTestsMainSubPairData
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.GroupFooter1,
            this.ReportHeader,
            this.ReportFooter});
            this.CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] {
            this.xrCrossBandBox2,
            this.xrCrossBandBox1});
            this.DataSourceSchema = resources.GetString("$this.DataSourceSchema");
            this.Margins = new System.Drawing.Printing.Margins(95, 49, 0, 0);
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel lblPD;
        private DevExpress.XtraReports.UI.XRLabel lblDS;
        private DevExpress.XtraReports.UI.XRLabel lblDC;
        private DevExpress.XtraReports.UI.XRLabel lblLength;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel lblValueData;
        private DevExpress.XtraReports.UI.XRLabel lblLengthData;
        private DevExpress.XtraReports.UI.XRPictureBox pbxDCResult;
        private DevExpress.XtraReports.UI.XRPictureBox pbxDSResult;
        private DevExpress.XtraReports.UI.XRPictureBox pbxPDResult;
        private DevExpress.XtraReports.UI.XRLabel lblDCData;
        private DevExpress.XtraReports.UI.XRLabel lblDSData;
        private DevExpress.XtraReports.UI.XRLabel lblPDData;
        private DevExpress.XtraReports.UI.XRLabel lblPair;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRCrossBandBox xrCrossBandBox1;
        private DevExpress.XtraReports.UI.XRCrossBandBox xrCrossBandBox2;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRPictureBox pbxImpedance;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRPictureBox pbxCapacitance;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRPictureBox pbxHeadroom;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRPictureBox pbxLengthResult;
        private DevExpress.XtraReports.UI.XRLabel lblImpedance;
        private DevExpress.XtraReports.UI.XRLabel lblHeadroom;
        private DevExpress.XtraReports.UI.XRLabel lblCapacitance;
        #endregion
        private System.Data.DataTable _datasourceTable;
        private System.Drawing.Image[] _sourceIcons;
        public rptTestsMainSubPairData() {
            InitializeComponent();
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(rptBriefSubPairData_BeforePrint);
            Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(rptBriefSubPairDataDetail_BeforePrint);
        }

        void rptBriefSubPairData_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            _datasourceTable = (System.Data.DataTable)this.DataSource;    
            _sourceIcons = null;
            Localize();
        }

        private void SetHeadroom() {
            lblPair.Text = "";
            System.Data.DataRow[] rows = _datasourceTable.Select("ValueType='" + Utilities.TS.Value + " (dB)'");
            if (rows != null) {
                if (rows.Length > 0) {
                    System.Data.DataRow row = rows[0];
                    if (!string.IsNullOrEmpty(row["Headroom"].ToString()))
                        lblPair.Text = Utilities.TS.Headroom + "     " + row["Headroom"].ToString() + " dB";
                }
            }
        }

        void rptBriefSubPairDataDetail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            if ((System.Data.DataRowView)GetCurrentRow() == null) return;
            SetResultsVisibility(false);
            System.Data.DataRow row = ((System.Data.DataRowView)GetCurrentRow()).Row;
            LocalizeLine(row);
            try {
                if (row["ValueType"].ToString() == "ResultIcon") 
                    e.Cancel=true;

                System.Drawing.Image[] Col;
                if (row["ValueType"].ToString() == Utilities.TS.Value + " (dB)") {
                    SetResultsVisibility(true);
                    Col = GetSourceIcon(_datasourceTable);
                    pbxPDResult.Image = Col[0];
                    pbxDSResult.Image = Col[1];
                    pbxDCResult.Image = Col[2];
                    pbxLengthResult.Image = Col[3];
                }
                else if (row["ValueType"].ToString() == "Result") {
                    lblValueData.Text = Utilities.TS.Result;
                    Col = GetSourceIcon(_datasourceTable);
                    pbxPDResult.Image = Col[0];
                    pbxDSResult.Image = Col[1];
                    pbxDCResult.Image = Col[2];
                    pbxLengthResult.Image = Col[3];
                    pbxHeadroom.Image = Col[4];
                    pbxCapacitance.Image = Col[5];
                    pbxImpedance.Image = Col[6];
                    SetResultsVisibility(true);
                }

                if (row["ValueType"].ToString() == Utilities.TS.Limit + " (dB)") {
                    lblValueData.Text = Utilities.TS.Limit;
                    lblValueData.Font = new System.Drawing.Font(lblValueData.Font.FontFamily, lblValueData.Font.Size, System.Drawing.FontStyle.Regular);
                    lblPDData.Font = new System.Drawing.Font(lblPDData.Font.FontFamily, lblValueData.Font.Size, System.Drawing.FontStyle.Regular);
                    lblDSData.Font = new System.Drawing.Font(lblDSData.Font.FontFamily, lblDSData.Font.Size, System.Drawing.FontStyle.Regular);
                    lblDCData.Font = new System.Drawing.Font(lblDCData.Font.FontFamily, lblDCData.Font.Size, System.Drawing.FontStyle.Regular);
                    lblLengthData.Font = new System.Drawing.Font(lblDCData.Font.FontFamily, lblDCData.Font.Size, System.Drawing.FontStyle.Regular);
                }
                else {
                    lblValueData.Font = new System.Drawing.Font(lblValueData.Font.FontFamily, lblValueData.Font.Size, System.Drawing.FontStyle.Bold);
                    lblPDData.Font = new System.Drawing.Font(lblPDData.Font.FontFamily, lblValueData.Font.Size, System.Drawing.FontStyle.Bold);
                    lblDSData.Font = new System.Drawing.Font(lblDSData.Font.FontFamily, lblDSData.Font.Size, System.Drawing.FontStyle.Bold);
                    lblDCData.Font = new System.Drawing.Font(lblDCData.Font.FontFamily, lblDCData.Font.Size, System.Drawing.FontStyle.Bold);
                    lblLengthData.Font = new System.Drawing.Font(lblDCData.Font.FontFamily, lblDCData.Font.Size, System.Drawing.FontStyle.Bold);
                }
            }
            catch (System.Exception) {
                lblValueData.Font = new System.Drawing.Font(lblValueData.Font.FontFamily, lblValueData.Font.Size, System.Drawing.FontStyle.Bold);
                lblPDData.Font = new System.Drawing.Font(lblPDData.Font.FontFamily, lblValueData.Font.Size, System.Drawing.FontStyle.Bold);
                lblDSData.Font = new System.Drawing.Font(lblDSData.Font.FontFamily, lblDSData.Font.Size, System.Drawing.FontStyle.Bold);
                lblDCData.Font = new System.Drawing.Font(lblDCData.Font.FontFamily, lblDCData.Font.Size, System.Drawing.FontStyle.Bold);
                lblLengthData.Font = new System.Drawing.Font(lblDCData.Font.FontFamily, lblDCData.Font.Size, System.Drawing.FontStyle.Bold);
            }
        }

        private string GetResultTranslation(string Result) {
            if (Result.Equals("Pass"))
                return Utilities.TS.sPass;
            else if (Result.Equals("Fail"))
                return Utilities.TS.Fail;
            else return "";
        }

        private System.Drawing.Image[] GetSourceIcon(System.Data.DataTable dataTable) {
            if (_sourceIcons != null)
                return _sourceIcons;
            System.Drawing.Image[] Row = new System.Drawing.Image[7];
            System.Data.DataRow DataRow = (System.Data.DataRow)dataTable.Select("ValueType='Result'").GetValue(0);
            if (DataRow != null) {
                if (!string.IsNullOrEmpty(DataRow["Propagation Delay"].ToString()))
                    Row[0] = DataSourceHelper.GetPassFailImageSmall(DataRow["Propagation Delay"].ToString());
                DataRow["Propagation Delay"] = GetResultTranslation(DataRow["Propagation Delay"].ToString());

                if (!string.IsNullOrEmpty(DataRow["Delay Skew"].ToString()))
                    Row[1] = DataSourceHelper.GetPassFailImageSmall(DataRow["Delay Skew"].ToString());
                DataRow["Delay Skew"] = GetResultTranslation(DataRow["Delay Skew"].ToString());

                if (!string.IsNullOrEmpty(DataRow["DC Resistance"].ToString()))
                    Row[2] = DataSourceHelper.GetPassFailImageSmall(DataRow["DC Resistance"].ToString());
                DataRow["DC Resistance"] = GetResultTranslation(DataRow["DC Resistance"].ToString());

                if (!string.IsNullOrEmpty(DataRow["Length"].ToString()))
                    Row[3] = DataSourceHelper.GetPassFailImageSmall(DataRow["Length"].ToString());
                DataRow["Length"] = GetResultTranslation(DataRow["Length"].ToString());

                if (!string.IsNullOrEmpty(DataRow["Headroom"].ToString()))
                    Row[4] = DataSourceHelper.GetPassFailImageSmall(DataRow["Headroom"].ToString());
                DataRow["Headroom"] = GetResultTranslation(DataRow["Headroom"].ToString());

                if (!string.IsNullOrEmpty(DataRow["Capacitance"].ToString()))
                    Row[5] = DataSourceHelper.GetPassFailImageSmall(DataRow["Capacitance"].ToString());
                DataRow["Capacitance"] = GetResultTranslation(DataRow["Capacitance"].ToString());

                if (!string.IsNullOrEmpty(DataRow["Impedance"].ToString()))
                    Row[6] = DataSourceHelper.GetPassFailImageSmall(DataRow["Impedance"].ToString());
                DataRow["Impedance"] = GetResultTranslation(DataRow["Impedance"].ToString());
            }
            _sourceIcons = Row;
            return Row;
        }

        private void SetResultsVisibility(bool AreVisible) {
            pbxPDResult.Visible = AreVisible;
            pbxDSResult.Visible = AreVisible;
            pbxDCResult.Visible = AreVisible;
            pbxLengthResult.Visible = AreVisible;
        }

        private void LocalizeLine(System.Data.DataRow row) {
            string cultureSeparator = MathHelper.GetCultureNumberDecimalSeparator();
            if (cultureSeparator == ".")
                return;
            for (int i = 2; i < 9; i++) {
                if (!System.Convert.IsDBNull(row[i])) {
                    if (!row[i].ToString().Contains(cultureSeparator)) {
                        row[i] = row[i].ToString().Replace(".", cultureSeparator);
                    }
                }
            }
        }

        private void Localize() {
            lblPD.Text = Utilities.TS.PropagationDelay + " (ns)";
            lblDS.Text = Utilities.TS.DelaySkew + " (ns)";
            lblDC.Text = Utilities.TS.DCResistance + " (Ω)";
            lblLength.Text = Utilities.TS.Length + " " + (UnitType == UnitType.English ? "(ft.)" : "(m.)");
            lblCapacitance.Text = Utilities.TS.Capacitance + (UnitType == UnitType.English ? "(pf/ft.)" : "(pf/m.)");
            lblImpedance.Text = Utilities.TS.Impedance + " (ohms)";
            lblHeadroom.Text = Utilities.TS.Headroom + " (dB)";
            lblPair.Text = Utilities.TS.Pair;
        }

    }
}

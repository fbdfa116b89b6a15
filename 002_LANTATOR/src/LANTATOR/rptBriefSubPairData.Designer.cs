namespace LANTATOR
{
    partial class rptBriefSubPairData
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptBriefSubPairData));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.pbxHeadroomResult = new DevExpress.XtraReports.UI.XRPictureBox();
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
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPD = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDS = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDC = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLength = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.lblHeadroom = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrCrossBandBox1 = new DevExpress.XtraReports.UI.XRCrossBandBox();
            this.xrCrossBandBox3 = new DevExpress.XtraReports.UI.XRCrossBandBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.pbxHeadroomResult,
            this.pbxDCResult,
            this.pbxDSResult,
            this.pbxPDResult,
            this.lblDCData,
            this.lblDSData,
            this.lblPDData,
            this.lblValueData,
            this.lblLengthData,
            this.pbxLengthResult});
            this.Detail.HeightF = 15.04167F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // pbxHeadroomResult
            // 
            this.pbxHeadroomResult.LocationFloat = new DevExpress.Utils.PointFloat(45.99997F, 0F);
            this.pbxHeadroomResult.Name = "pbxHeadroomResult";
            this.pbxHeadroomResult.SizeF = new System.Drawing.SizeF(19F, 11F);
            this.pbxHeadroomResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // pbxDCResult
            // 
            this.pbxDCResult.LocationFloat = new DevExpress.Utils.PointFloat(381.0417F, 0F);
            this.pbxDCResult.Name = "pbxDCResult";
            this.pbxDCResult.SizeF = new System.Drawing.SizeF(19F, 11F);
            this.pbxDCResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // pbxDSResult
            // 
            this.pbxDSResult.LocationFloat = new DevExpress.Utils.PointFloat(306.0049F, 0F);
            this.pbxDSResult.Name = "pbxDSResult";
            this.pbxDSResult.SizeF = new System.Drawing.SizeF(19F, 11F);
            this.pbxDSResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // pbxPDResult
            // 
            this.pbxPDResult.LocationFloat = new DevExpress.Utils.PointFloat(236.3799F, 0F);
            this.pbxPDResult.Name = "pbxPDResult";
            this.pbxPDResult.SizeF = new System.Drawing.SizeF(19F, 11F);
            this.pbxPDResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblDCData
            // 
            this.lblDCData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblDCData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.DC Resistance")});
            this.lblDCData.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblDCData.LocationFloat = new DevExpress.Utils.PointFloat(325.0049F, 0F);
            this.lblDCData.Name = "lblDCData";
            this.lblDCData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDCData.SizeF = new System.Drawing.SizeF(52.91666F, 14F);
            this.lblDCData.StylePriority.UseBorders = false;
            this.lblDCData.StylePriority.UseFont = false;
            this.lblDCData.StylePriority.UsePadding = false;
            this.lblDCData.StylePriority.UseTextAlignment = false;
            this.lblDCData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblDSData
            // 
            this.lblDSData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblDSData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.Delay Skew")});
            this.lblDSData.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblDSData.LocationFloat = new DevExpress.Utils.PointFloat(255.3799F, 0F);
            this.lblDSData.Name = "lblDSData";
            this.lblDSData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDSData.SizeF = new System.Drawing.SizeF(52.91666F, 14F);
            this.lblDSData.StylePriority.UseBorders = false;
            this.lblDSData.StylePriority.UseFont = false;
            this.lblDSData.StylePriority.UsePadding = false;
            this.lblDSData.StylePriority.UseTextAlignment = false;
            this.lblDSData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblPDData
            // 
            this.lblPDData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPDData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.Propagation Delay")});
            this.lblPDData.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblPDData.LocationFloat = new DevExpress.Utils.PointFloat(169.4167F, 0F);
            this.lblPDData.Name = "lblPDData";
            this.lblPDData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPDData.SizeF = new System.Drawing.SizeF(66.96317F, 14F);
            this.lblPDData.StylePriority.UseBorders = false;
            this.lblPDData.StylePriority.UseFont = false;
            this.lblPDData.StylePriority.UsePadding = false;
            this.lblPDData.StylePriority.UseTextAlignment = false;
            this.lblPDData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblValueData
            // 
            this.lblValueData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblValueData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.ValueType")});
            this.lblValueData.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblValueData.LocationFloat = new DevExpress.Utils.PointFloat(100.1397F, 0F);
            this.lblValueData.Name = "lblValueData";
            this.lblValueData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblValueData.SizeF = new System.Drawing.SizeF(69.27698F, 14F);
            this.lblValueData.StylePriority.UseBorders = false;
            this.lblValueData.StylePriority.UseFont = false;
            this.lblValueData.StylePriority.UsePadding = false;
            this.lblValueData.StylePriority.UseTextAlignment = false;
            this.lblValueData.Text = "xrTableCell1";
            this.lblValueData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblLengthData
            // 
            this.lblLengthData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblLengthData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PairData.Length")});
            this.lblLengthData.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblLengthData.LocationFloat = new DevExpress.Utils.PointFloat(400.0417F, 0F);
            this.lblLengthData.Name = "lblLengthData";
            this.lblLengthData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLengthData.SizeF = new System.Drawing.SizeF(37.29166F, 14F);
            this.lblLengthData.StylePriority.UseBorders = false;
            this.lblLengthData.StylePriority.UseFont = false;
            this.lblLengthData.StylePriority.UsePadding = false;
            this.lblLengthData.StylePriority.UseTextAlignment = false;
            this.lblLengthData.Text = "xrTableCell5";
            this.lblLengthData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // pbxLengthResult
            // 
            this.pbxLengthResult.LocationFloat = new DevExpress.Utils.PointFloat(431.5F, 0F);
            this.pbxLengthResult.Name = "pbxLengthResult";
            this.pbxLengthResult.SizeF = new System.Drawing.SizeF(19F, 11F);
            this.pbxLengthResult.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(100.1397F, 3.000006F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(69.27696F, 32.29167F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblPD
            // 
            this.lblPD.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblPD.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPD.LocationFloat = new DevExpress.Utils.PointFloat(169.4167F, 3.000006F);
            this.lblPD.Name = "lblPD";
            this.lblPD.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPD.SizeF = new System.Drawing.SizeF(86.26958F, 32.29167F);
            this.lblPD.StylePriority.UseBorders = false;
            this.lblPD.StylePriority.UseFont = false;
            this.lblPD.StylePriority.UsePadding = false;
            this.lblPD.StylePriority.UseTextAlignment = false;
            this.lblPD.Text = "Propagation Delay (ns)";
            this.lblPD.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblDS
            // 
            this.lblDS.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblDS.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDS.LocationFloat = new DevExpress.Utils.PointFloat(255.3799F, 2.999997F);
            this.lblDS.Name = "lblDS";
            this.lblDS.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDS.SizeF = new System.Drawing.SizeF(69.62503F, 32.29167F);
            this.lblDS.StylePriority.UseBorders = false;
            this.lblDS.StylePriority.UseFont = false;
            this.lblDS.StylePriority.UsePadding = false;
            this.lblDS.StylePriority.UseTextAlignment = false;
            this.lblDS.Text = "Delay Skew (ns)";
            this.lblDS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblDC
            // 
            this.lblDC.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDC.LocationFloat = new DevExpress.Utils.PointFloat(325.0049F, 2.999997F);
            this.lblDC.Name = "lblDC";
            this.lblDC.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDC.SizeF = new System.Drawing.SizeF(75.03677F, 32.29168F);
            this.lblDC.StylePriority.UseBorders = false;
            this.lblDC.StylePriority.UseFont = false;
            this.lblDC.StylePriority.UsePadding = false;
            this.lblDC.StylePriority.UseTextAlignment = false;
            this.lblDC.Text = "DC Resistance (Ω)";
            this.lblDC.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblLength
            // 
            this.lblLength.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLength.LocationFloat = new DevExpress.Utils.PointFloat(400.0417F, 3.000006F);
            this.lblLength.Name = "lblLength";
            this.lblLength.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLength.SizeF = new System.Drawing.SizeF(52.95828F, 32.29167F);
            this.lblLength.StylePriority.UseBorders = false;
            this.lblLength.StylePriority.UseFont = false;
            this.lblLength.StylePriority.UsePadding = false;
            this.lblLength.StylePriority.UseTextAlignment = false;
            this.lblLength.Text = "Length (ft)";
            this.lblLength.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 2F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblPD,
            this.lblDC,
            this.lblDS,
            this.lblLength,
            this.xrLabel1,
            this.lblHeadroom});
            this.PageHeader.HeightF = 35.29168F;
            this.PageHeader.Name = "PageHeader";
            // 
            // lblHeadroom
            // 
            this.lblHeadroom.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblHeadroom.BorderWidth = 1F;
            this.lblHeadroom.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadroom.LocationFloat = new DevExpress.Utils.PointFloat(2.083334F, 3.000006F);
            this.lblHeadroom.Name = "lblHeadroom";
            this.lblHeadroom.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeadroom.SizeF = new System.Drawing.SizeF(98.05634F, 32.29167F);
            this.lblHeadroom.StylePriority.UseBorders = false;
            this.lblHeadroom.StylePriority.UseBorderWidth = false;
            this.lblHeadroom.StylePriority.UseFont = false;
            this.lblHeadroom.StylePriority.UsePadding = false;
            this.lblHeadroom.StylePriority.UseTextAlignment = false;
            this.lblHeadroom.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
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
            this.xrCrossBandBox1.WidthF = 456.0833F;
            // 
            // xrCrossBandBox3
            // 
            this.xrCrossBandBox3.BorderWidth = 1F;
            this.xrCrossBandBox3.EndBand = this.Detail;
            this.xrCrossBandBox3.EndPointFloat = new DevExpress.Utils.PointFloat(2.083333F, 13.45835F);
            this.xrCrossBandBox3.LocationFloat = new DevExpress.Utils.PointFloat(2.083333F, 1.041667F);
            this.xrCrossBandBox3.Name = "xrCrossBandBox3";
            this.xrCrossBandBox3.StartBand = this.PageHeader;
            this.xrCrossBandBox3.StartPointFloat = new DevExpress.Utils.PointFloat(2.083333F, 1.041667F);
            this.xrCrossBandBox3.WidthF = 451.0417F;
            // 
            // rptBriefSubPairData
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
            this.xrCrossBandBox3,
            this.xrCrossBandBox1});
            this.DataSourceSchema = resources.GetString("$this.DataSourceSchema");
            this.Margins = new System.Drawing.Printing.Margins(59, 338, 0, 2);
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel lblPD;
        private DevExpress.XtraReports.UI.XRLabel lblDS;
        private DevExpress.XtraReports.UI.XRLabel lblDC;
        private DevExpress.XtraReports.UI.XRLabel lblLength;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRPictureBox pbxLengthResult;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel lblValueData;
        private DevExpress.XtraReports.UI.XRLabel lblLengthData;
        private DevExpress.XtraReports.UI.XRPictureBox pbxDCResult;
        private DevExpress.XtraReports.UI.XRPictureBox pbxDSResult;
        private DevExpress.XtraReports.UI.XRPictureBox pbxPDResult;
        private DevExpress.XtraReports.UI.XRLabel lblDCData;
        private DevExpress.XtraReports.UI.XRLabel lblDSData;
        private DevExpress.XtraReports.UI.XRLabel lblPDData;
        private DevExpress.XtraReports.UI.XRLabel lblHeadroom;
        private DevExpress.XtraReports.UI.XRPictureBox pbxHeadroomResult;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRCrossBandBox xrCrossBandBox1;
        private DevExpress.XtraReports.UI.XRCrossBandBox xrCrossBandBox3;
    }
}

/*
 * Defines a DevExpress report that prints one line per record of the "Summary" data member, under
 * a page header of column titles. Each line shows the test name, a formatted timestamp and
 * pass/fail icons for eight test results. The constructor builds the layout, hooks the detail
 * band's BeforePrint event, then localizes the header texts. As each row prints, the handler reads
 * that row's DataRowView and fills the date label and picture boxes from its columns.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace LANTATOR
{
    public class SubTestsSignalTek : XtraReport
    {
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private PageHeaderBand PageHeader;
        private XRLabel lblDHCP;
        private XRLabel lblVideo;
        private XRLabel lblWeb;
        private XRLabel lblVOIP;
        private XRLabel lblCable;
        private XRLabel lblLink;
        private XRLabel lblCableID;
        private XRLabel lblDateTime;
        private XRLabel lblWiremap;
        private XRLabel lblPing;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private XRPictureBox xrPictureBoxPing;
        private XRPictureBox xrPictureBoxVOIP;
        private XRPictureBox xrPictureBoxWeb;
        private XRPictureBox xrPictureBoxCable;
        private XRPictureBox xrPictureBoxVideo;
        private XRPictureBox xrPictureBoxDHCP;
        private XRPictureBox xrPictureBoxLink;
        private XRPictureBox xrPictureBoxWiremap;
        private XRLabel xrLabel9;
        private XRLabel xrLabelDateTime;
        private System.ComponentModel.IContainer components = null;

        public SubTestsSignalTek()
        {
            // Localize must run after this call, or the designer's default header texts would
            // overwrite the localized ones.
            InitializeComponent();
            // Runs for each Summary row, as its detail band prints.
            Detail1.BeforePrint += new PrintEventHandler(DetailReport_BeforePrint);
            Localize();
        }

        /// <summary>
        /// Only the date label and the picture boxes are set here; the test name reaches xrLabel9
        /// through its binding to Summary.TestName.
        /// </summary>
        private void DetailReport_BeforePrint(object sender, PrintEventArgs e)
        {
            // With no data source, the band is cancelled and is not printed.
            if (DataSource == null)
                e.Cancel = true;
            // If there is no current row, the method returns early and the controls keep the
            // values set for the previous row.
            DataRowView drv = (DataRowView)DetailReport.GetCurrentRow();
            if (drv == null)
                return;
            // The column holds a packed UInt32 that Utilities.formatdateTimeStruct turns into a
            // date. A DBNull or negative value makes Convert.ToUInt32 throw.
            xrLabelDateTime.Text = Utilities.formatdateTimeStruct(Convert.ToUInt32(drv["DateTime"])).ToString();
            // For each of the eight result columns, the column text is mapped to an index in the
            // shared pass/fail image collection.
            xrPictureBoxWiremap.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(drv["Wiremap"].ToString(), false)];
            xrPictureBoxLink.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(drv["Link"].ToString(), false)];
            xrPictureBoxCable.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(drv["Cable"].ToString(), false)];
            xrPictureBoxVOIP.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(drv["VOIP"].ToString(), false)];
            xrPictureBoxWeb.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(drv["Web"].ToString(), false)];
            xrPictureBoxVideo.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(drv["Video"].ToString(), false)];
            xrPictureBoxDHCP.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(drv["DHCP"].ToString(), false)];
            xrPictureBoxPing.Image = ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(drv["Ping"].ToString(), false)];
        }

        private void Localize()
        {
            lblCableID.Text = Utilities.TS.sCableID;
            lblDateTime.Text = Utilities.TS.DateTime;
            lblWiremap.Text = Utilities.TS.Wiremap;
            lblLink.Text = Utilities.TS.sLink;
            lblCable.Text = Utilities.TS.sCable;
            lblVOIP.Text = Utilities.TS.sVOIP;
            lblWeb.Text = Utilities.TS.sWeb;
            lblVideo.Text = Utilities.TS.sVideo;
            lblDHCP.Text = Utilities.TS.sDHCP;
            lblPing.Text = Utilities.TS.sPing;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each picture box sits inside its header column. For example, lblPing spans x 590 to 647,
        /// and xrPictureBoxPing spans about 601 to 623.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubTestsSignalTek));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.lblPing = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDHCP = new DevExpress.XtraReports.UI.XRLabel();
            this.lblVideo = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWeb = new DevExpress.XtraReports.UI.XRLabel();
            this.lblVOIP = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCable = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLink = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCableID = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWiremap = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.xrPictureBoxPing = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBoxVOIP = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBoxWeb = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBoxCable = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBoxVideo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBoxDHCP = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBoxLink = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBoxWiremap = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDateTime = new DevExpress.XtraReports.UI.XRLabel();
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
            this.TopMargin.HeightF = 54F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 49F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblPing,
            this.lblDHCP,
            this.lblVideo,
            this.lblWeb,
            this.lblVOIP,
            this.lblCable,
            this.lblLink,
            this.lblCableID,
            this.lblDateTime,
            this.lblWiremap});
            this.PageHeader.HeightF = 35.29165F;
            this.PageHeader.Name = "PageHeader";
            // 
            // lblPing
            // 
            this.lblPing.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPing.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblPing.BorderWidth = 0.3F;
            this.lblPing.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblPing.LocationFloat = new DevExpress.Utils.PointFloat(590F, 0F);
            this.lblPing.Name = "lblPing";
            this.lblPing.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPing.SizeF = new System.Drawing.SizeF(57F, 35.29165F);
            this.lblPing.StylePriority.UseBackColor = false;
            this.lblPing.StylePriority.UseBorders = false;
            this.lblPing.StylePriority.UseBorderWidth = false;
            this.lblPing.StylePriority.UseFont = false;
            this.lblPing.StylePriority.UseTextAlignment = false;
            this.lblPing.Text = "Ping";
            this.lblPing.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblDHCP
            // 
            this.lblDHCP.BackColor = System.Drawing.Color.Gainsboro;
            this.lblDHCP.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblDHCP.BorderWidth = 0.3F;
            this.lblDHCP.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblDHCP.LocationFloat = new DevExpress.Utils.PointFloat(533F, 0F);
            this.lblDHCP.Name = "lblDHCP";
            this.lblDHCP.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDHCP.SizeF = new System.Drawing.SizeF(57F, 35.29165F);
            this.lblDHCP.StylePriority.UseBackColor = false;
            this.lblDHCP.StylePriority.UseBorders = false;
            this.lblDHCP.StylePriority.UseBorderWidth = false;
            this.lblDHCP.StylePriority.UseFont = false;
            this.lblDHCP.StylePriority.UseTextAlignment = false;
            this.lblDHCP.Text = "DHCP";
            this.lblDHCP.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblVideo
            // 
            this.lblVideo.BackColor = System.Drawing.Color.Gainsboro;
            this.lblVideo.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblVideo.BorderWidth = 0.3F;
            this.lblVideo.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblVideo.LocationFloat = new DevExpress.Utils.PointFloat(476F, 0F);
            this.lblVideo.Name = "lblVideo";
            this.lblVideo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblVideo.SizeF = new System.Drawing.SizeF(56.99997F, 35.29165F);
            this.lblVideo.StylePriority.UseBackColor = false;
            this.lblVideo.StylePriority.UseBorders = false;
            this.lblVideo.StylePriority.UseBorderWidth = false;
            this.lblVideo.StylePriority.UseFont = false;
            this.lblVideo.StylePriority.UseTextAlignment = false;
            this.lblVideo.Text = "Video";
            this.lblVideo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblWeb
            // 
            this.lblWeb.BackColor = System.Drawing.Color.Gainsboro;
            this.lblWeb.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblWeb.BorderWidth = 0.3F;
            this.lblWeb.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblWeb.LocationFloat = new DevExpress.Utils.PointFloat(417.8751F, 0F);
            this.lblWeb.Name = "lblWeb";
            this.lblWeb.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWeb.SizeF = new System.Drawing.SizeF(57.00003F, 35.29165F);
            this.lblWeb.StylePriority.UseBackColor = false;
            this.lblWeb.StylePriority.UseBorders = false;
            this.lblWeb.StylePriority.UseBorderWidth = false;
            this.lblWeb.StylePriority.UseFont = false;
            this.lblWeb.StylePriority.UseTextAlignment = false;
            this.lblWeb.Text = "Web";
            this.lblWeb.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblVOIP
            // 
            this.lblVOIP.BackColor = System.Drawing.Color.Gainsboro;
            this.lblVOIP.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblVOIP.BorderWidth = 0.3F;
            this.lblVOIP.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblVOIP.LocationFloat = new DevExpress.Utils.PointFloat(358.5F, 0F);
            this.lblVOIP.Name = "lblVOIP";
            this.lblVOIP.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblVOIP.SizeF = new System.Drawing.SizeF(57F, 35.29165F);
            this.lblVOIP.StylePriority.UseBackColor = false;
            this.lblVOIP.StylePriority.UseBorders = false;
            this.lblVOIP.StylePriority.UseBorderWidth = false;
            this.lblVOIP.StylePriority.UseFont = false;
            this.lblVOIP.StylePriority.UseTextAlignment = false;
            this.lblVOIP.Text = "VOIP";
            this.lblVOIP.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblCable
            // 
            this.lblCable.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCable.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblCable.BorderWidth = 0.3F;
            this.lblCable.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblCable.LocationFloat = new DevExpress.Utils.PointFloat(301.5F, 0F);
            this.lblCable.Name = "lblCable";
            this.lblCable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCable.SizeF = new System.Drawing.SizeF(57F, 35.29165F);
            this.lblCable.StylePriority.UseBackColor = false;
            this.lblCable.StylePriority.UseBorders = false;
            this.lblCable.StylePriority.UseBorderWidth = false;
            this.lblCable.StylePriority.UseFont = false;
            this.lblCable.StylePriority.UseTextAlignment = false;
            this.lblCable.Text = "Cable";
            this.lblCable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblLink
            // 
            this.lblLink.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLink.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblLink.BorderWidth = 0.3F;
            this.lblLink.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblLink.LocationFloat = new DevExpress.Utils.PointFloat(244.5F, 0F);
            this.lblLink.Name = "lblLink";
            this.lblLink.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLink.SizeF = new System.Drawing.SizeF(57F, 35.29165F);
            this.lblLink.StylePriority.UseBackColor = false;
            this.lblLink.StylePriority.UseBorders = false;
            this.lblLink.StylePriority.UseBorderWidth = false;
            this.lblLink.StylePriority.UseFont = false;
            this.lblLink.StylePriority.UseTextAlignment = false;
            this.lblLink.Text = "Link";
            this.lblLink.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblCableID
            // 
            this.lblCableID.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCableID.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblCableID.BorderWidth = 0.3F;
            this.lblCableID.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblCableID.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblCableID.Name = "lblCableID";
            this.lblCableID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCableID.SizeF = new System.Drawing.SizeF(71.875F, 35.29165F);
            this.lblCableID.StylePriority.UseBackColor = false;
            this.lblCableID.StylePriority.UseBorders = false;
            this.lblCableID.StylePriority.UseBorderWidth = false;
            this.lblCableID.StylePriority.UseFont = false;
            this.lblCableID.StylePriority.UseTextAlignment = false;
            this.lblCableID.Text = "CableID";
            this.lblCableID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblDateTime
            // 
            this.lblDateTime.BackColor = System.Drawing.Color.Gainsboro;
            this.lblDateTime.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblDateTime.BorderWidth = 0.3F;
            this.lblDateTime.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblDateTime.LocationFloat = new DevExpress.Utils.PointFloat(71.875F, 0F);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDateTime.SizeF = new System.Drawing.SizeF(115.625F, 35.29165F);
            this.lblDateTime.StylePriority.UseBackColor = false;
            this.lblDateTime.StylePriority.UseBorders = false;
            this.lblDateTime.StylePriority.UseBorderWidth = false;
            this.lblDateTime.StylePriority.UseFont = false;
            this.lblDateTime.StylePriority.UseTextAlignment = false;
            this.lblDateTime.Text = "Date Time";
            this.lblDateTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblWiremap
            // 
            this.lblWiremap.BackColor = System.Drawing.Color.Gainsboro;
            this.lblWiremap.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblWiremap.BorderWidth = 0.3F;
            this.lblWiremap.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.lblWiremap.LocationFloat = new DevExpress.Utils.PointFloat(187.5F, 0F);
            this.lblWiremap.Name = "lblWiremap";
            this.lblWiremap.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWiremap.SizeF = new System.Drawing.SizeF(57.00003F, 35.29165F);
            this.lblWiremap.StylePriority.UseBackColor = false;
            this.lblWiremap.StylePriority.UseBorders = false;
            this.lblWiremap.StylePriority.UseBorderWidth = false;
            this.lblWiremap.StylePriority.UseFont = false;
            this.lblWiremap.StylePriority.UseTextAlignment = false;
            this.lblWiremap.Text = "Wiremap";
            this.lblWiremap.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // DetailReport
            // 
            this.DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail1});
            this.DetailReport.DataMember = "Summary";
            this.DetailReport.Level = 0;
            this.DetailReport.Name = "DetailReport";
            // 
            // Detail1
            // 
            this.Detail1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBoxPing,
            this.xrPictureBoxVOIP,
            this.xrPictureBoxWeb,
            this.xrPictureBoxCable,
            this.xrPictureBoxVideo,
            this.xrPictureBoxDHCP,
            this.xrPictureBoxLink,
            this.xrPictureBoxWiremap,
            this.xrLabel9,
            this.xrLabelDateTime});
            this.Detail1.HeightF = 14.58333F;
            this.Detail1.Name = "Detail1";
            // 
            // xrPictureBoxPing
            // 
            this.xrPictureBoxPing.LocationFloat = new DevExpress.Utils.PointFloat(600.9584F, 0F);
            this.xrPictureBoxPing.Name = "xrPictureBoxPing";
            this.xrPictureBoxPing.SizeF = new System.Drawing.SizeF(21.875F, 14.58333F);
            this.xrPictureBoxPing.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrPictureBoxVOIP
            // 
            this.xrPictureBoxVOIP.LocationFloat = new DevExpress.Utils.PointFloat(373.0834F, 0F);
            this.xrPictureBoxVOIP.Name = "xrPictureBoxVOIP";
            this.xrPictureBoxVOIP.SizeF = new System.Drawing.SizeF(21.875F, 14.58333F);
            this.xrPictureBoxVOIP.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrPictureBoxWeb
            // 
            this.xrPictureBoxWeb.LocationFloat = new DevExpress.Utils.PointFloat(428.2917F, 0F);
            this.xrPictureBoxWeb.Name = "xrPictureBoxWeb";
            this.xrPictureBoxWeb.SizeF = new System.Drawing.SizeF(21.875F, 14.58333F);
            this.xrPictureBoxWeb.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrPictureBoxCable
            // 
            this.xrPictureBoxCable.LocationFloat = new DevExpress.Utils.PointFloat(312.6667F, 0F);
            this.xrPictureBoxCable.Name = "xrPictureBoxCable";
            this.xrPictureBoxCable.SizeF = new System.Drawing.SizeF(21.875F, 14.58333F);
            this.xrPictureBoxCable.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrPictureBoxVideo
            // 
            this.xrPictureBoxVideo.LocationFloat = new DevExpress.Utils.PointFloat(486.4167F, 0F);
            this.xrPictureBoxVideo.Name = "xrPictureBoxVideo";
            this.xrPictureBoxVideo.SizeF = new System.Drawing.SizeF(21.875F, 14.58333F);
            this.xrPictureBoxVideo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrPictureBoxDHCP
            // 
            this.xrPictureBoxDHCP.LocationFloat = new DevExpress.Utils.PointFloat(544.4584F, 0F);
            this.xrPictureBoxDHCP.Name = "xrPictureBoxDHCP";
            this.xrPictureBoxDHCP.SizeF = new System.Drawing.SizeF(21.875F, 14.58333F);
            this.xrPictureBoxDHCP.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrPictureBoxLink
            // 
            this.xrPictureBoxLink.LocationFloat = new DevExpress.Utils.PointFloat(253.2917F, 0F);
            this.xrPictureBoxLink.Name = "xrPictureBoxLink";
            this.xrPictureBoxLink.SizeF = new System.Drawing.SizeF(21.875F, 14.58333F);
            this.xrPictureBoxLink.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrPictureBoxWiremap
            // 
            this.xrPictureBoxWiremap.LocationFloat = new DevExpress.Utils.PointFloat(204.3333F, 0F);
            this.xrPictureBoxWiremap.Name = "xrPictureBoxWiremap";
            this.xrPictureBoxWiremap.SizeF = new System.Drawing.SizeF(21.875F, 14.58333F);
            this.xrPictureBoxWiremap.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel9
            // 
            this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Summary.TestName")});
            this.xrLabel9.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(71.875F, 14.58333F);
            this.xrLabel9.StylePriority.UseBorders = false;
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "xrTableCell1";
            // 
            // xrLabelDateTime
            // 
            this.xrLabelDateTime.Font = new System.Drawing.Font("Arial Unicode MS", 8F);
            this.xrLabelDateTime.LocationFloat = new DevExpress.Utils.PointFloat(71.875F, 0F);
            this.xrLabelDateTime.Name = "xrLabelDateTime";
            this.xrLabelDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDateTime.SizeF = new System.Drawing.SizeF(115.625F, 14.58333F);
            this.xrLabelDateTime.StylePriority.UseFont = false;
            // 
            // SubTestsSignalTek
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.DetailReport});
            this.DataSourceSchema = resources.GetString("$this.DataSourceSchema");
            this.Margins = new System.Drawing.Printing.Margins(93, 110, 54, 49);
            this.Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

/*
 * XtraReport layout with a detail band holding two equally sized picture boxes side by side, each
 * set to zoom so an image scales to fit 242.33 by 148 units without distortion. Page margins are
 * 100 left, 66 right, 39 top and 40 bottom, matching the margin band heights.
 */
using System;
using System.Drawing.Printing;
using System.Management;
using DevExpress.Xpo;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LANTATOR.Views.Reports {
    /// <summary>
    /// Modification of rptTestsMainSub report for use with generation of 
    /// Testing Determined Patch List
    /// </summary>
    public class rptTestsMainSubTD : DevExpress.XtraReports.UI.XtraReport {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox8;
        /// <summary>
        /// The first box spans 138.35 to 380.68 and this one 436.68 to 679.02, leaving a gap of
        /// about 56 units between them.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox7;
        private System.ComponentModel.IContainer components = null;

        public rptTestsMainSubTD() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrPictureBox8 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBox7 = new DevExpress.XtraReports.UI.XRPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox8,
            this.xrPictureBox7});
            this.Detail.HeightF = 150.0833F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 39F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 40F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPictureBox8
            // 
            this.xrPictureBox8.LocationFloat = new DevExpress.Utils.PointFloat(138.3469F, 0F);
            this.xrPictureBox8.Name = "xrPictureBox8";
            this.xrPictureBox8.SizeF = new System.Drawing.SizeF(242.3335F, 148F);
            this.xrPictureBox8.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrPictureBox7
            // 
            this.xrPictureBox7.LocationFloat = new DevExpress.Utils.PointFloat(436.6822F, 0F);
            this.xrPictureBox7.Name = "xrPictureBox7";
            this.xrPictureBox7.SizeF = new System.Drawing.SizeF(242.3335F, 148F);
            this.xrPictureBox7.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // rptTestsMainSubTD
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(100, 66, 39, 40);
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

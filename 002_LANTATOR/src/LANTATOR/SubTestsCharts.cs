/*
 * Defines a DevExpress report whose detail band places two stretched picture boxes side by side,
 * DH on the left and RH on the right, under a row of captions. The controls are public so code
 * outside the class can set images, the sub-test name and label visibility.
 */
#region Using directives

using System;
using DevExpress.XtraReports.UI;
using System.Drawing;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using System.Collections.Generic;

#endregion


namespace LANTATOR
{
    public class SubTestsCharts : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// Both picture boxes are 185 by 133 units and stretch their image to fit; DH starts at x 0
        /// and RH at x 189, just below the caption row.
        /// </summary>
        public DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxDH;
        public DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxRH;
        public DevExpress.XtraReports.UI.XRLabel xrLabelSubTestName;
        public DevExpress.XtraReports.UI.XRLabel xrLabelRH;
        public DevExpress.XtraReports.UI.XRLabel xrLabelDH;
        /// <summary>
        /// Starts hidden, as does the Wiremap label.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel xrLabelInsertionLoss;
        public DevExpress.XtraReports.UI.XRLabel xrLabelWiremap;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SubTestsCharts()
        {
            // Until this runs, every control field is null.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabelInsertionLoss = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelWiremap = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelRH = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDH = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSubTestName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxRH = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPictureBoxDH = new DevExpress.XtraReports.UI.XRPictureBox();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelInsertionLoss,
            this.xrLabelWiremap,
            this.xrLabelRH,
            this.xrLabelDH,
            this.xrLabelSubTestName,
            this.xrPictureBoxRH,
            this.xrPictureBoxDH});
            this.Detail.HeightF = 149.375F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelInsertionLoss
            // 
            this.xrLabelInsertionLoss.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabelInsertionLoss.LocationFloat = new DevExpress.Utils.PointFloat(237.875F, 0F);
            this.xrLabelInsertionLoss.Name = "xrLabelInsertionLoss";
            this.xrLabelInsertionLoss.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelInsertionLoss.SizeF = new System.Drawing.SizeF(103.1667F, 15.70833F);
            this.xrLabelInsertionLoss.StylePriority.UseFont = false;
            this.xrLabelInsertionLoss.StylePriority.UseTextAlignment = false;
            this.xrLabelInsertionLoss.Text = "Insertion Loss";
            this.xrLabelInsertionLoss.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            this.xrLabelInsertionLoss.Visible = false;
            // 
            // xrLabelWiremap
            // 
            this.xrLabelWiremap.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabelWiremap.LocationFloat = new DevExpress.Utils.PointFloat(34.33331F, 0F);
            this.xrLabelWiremap.Name = "xrLabelWiremap";
            this.xrLabelWiremap.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelWiremap.SizeF = new System.Drawing.SizeF(103.1667F, 15.70833F);
            this.xrLabelWiremap.StylePriority.UseFont = false;
            this.xrLabelWiremap.StylePriority.UseTextAlignment = false;
            this.xrLabelWiremap.Text = "Wiremap";
            this.xrLabelWiremap.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            this.xrLabelWiremap.Visible = false;
            // 
            // xrLabelRH
            // 
            this.xrLabelRH.Font = new System.Drawing.Font("Arial Unicode MS", 7F, System.Drawing.FontStyle.Bold);
            this.xrLabelRH.ForeColor = System.Drawing.Color.DarkBlue;
            this.xrLabelRH.LocationFloat = new DevExpress.Utils.PointFloat(344.0417F, 0F);
            this.xrLabelRH.Name = "xrLabelRH";
            this.xrLabelRH.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelRH.SizeF = new System.Drawing.SizeF(23.95831F, 15.70833F);
            this.xrLabelRH.StylePriority.UseFont = false;
            this.xrLabelRH.StylePriority.UseForeColor = false;
            this.xrLabelRH.StylePriority.UseTextAlignment = false;
            this.xrLabelRH.Text = "RH";
            this.xrLabelRH.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabelDH
            // 
            this.xrLabelDH.Font = new System.Drawing.Font("Arial Unicode MS", 7F, System.Drawing.FontStyle.Bold);
            this.xrLabelDH.ForeColor = System.Drawing.Color.DarkBlue;
            this.xrLabelDH.LocationFloat = new DevExpress.Utils.PointFloat(29.54167F, 0F);
            this.xrLabelDH.Name = "xrLabelDH";
            this.xrLabelDH.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelDH.SizeF = new System.Drawing.SizeF(27.0833F, 15.70833F);
            this.xrLabelDH.StylePriority.UseFont = false;
            this.xrLabelDH.StylePriority.UseForeColor = false;
            this.xrLabelDH.StylePriority.UseTextAlignment = false;
            this.xrLabelDH.Text = "DH";
            this.xrLabelDH.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabelSubTestName
            // 
            this.xrLabelSubTestName.Font = new System.Drawing.Font("Arial Unicode MS", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabelSubTestName.LocationFloat = new DevExpress.Utils.PointFloat(114.5833F, 0F);
            this.xrLabelSubTestName.Name = "xrLabelSubTestName";
            this.xrLabelSubTestName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSubTestName.SizeF = new System.Drawing.SizeF(147.9584F, 15.70833F);
            this.xrLabelSubTestName.StylePriority.UseFont = false;
            this.xrLabelSubTestName.StylePriority.UseTextAlignment = false;
            this.xrLabelSubTestName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrPictureBoxRH
            // 
            this.xrPictureBoxRH.LocationFloat = new DevExpress.Utils.PointFloat(189F, 15.70833F);
            this.xrPictureBoxRH.Name = "xrPictureBoxRH";
            this.xrPictureBoxRH.SizeF = new System.Drawing.SizeF(185F, 133.0417F);
            this.xrPictureBoxRH.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrPictureBoxDH
            // 
            this.xrPictureBoxDH.LocationFloat = new DevExpress.Utils.PointFloat(0F, 15.70833F);
            this.xrPictureBoxDH.Name = "xrPictureBoxDH";
            this.xrPictureBoxDH.SizeF = new System.Drawing.SizeF(185F, 133.0417F);
            this.xrPictureBoxDH.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0f;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 0f;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SubTestsCharts
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(97, 379, 0, 0);
            this.Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

    }
}

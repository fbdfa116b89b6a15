/*
 * Prints one row per sub-test from the "Tests.SubTests" data member, filtered so that TestID,
 * TestTypeID and HeadTypeID match the report's three integer parameters. The constructor builds
 * the layout and then attaches two BeforePrint handlers. The report-level handler sets the header
 * captions from Utilities.TS. The detail handler shows or hides the row's controls and picks a
 * pass/fail image from the row's Result column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Data;

namespace LANTATOR
{
    /// <summary>
    /// Summary description for SubTests
    /// </summary>
    public class SubTests : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureResultSubTestLine;
        private DevExpress.XtraReports.UI.XRLabel lblWorstOverallLimitData;
        private DevExpress.XtraReports.UI.XRLabel lblWorstOverallMarginData;
        private DevExpress.XtraReports.UI.XRLabel lblWorstOverallValueData;
        private DevExpress.XtraReports.UI.XRLabel lblWorstCaseLimitData;
        private DevExpress.XtraReports.UI.XRLabel lblWorstCaseMarginData;
        private DevExpress.XtraReports.UI.XRLabel lblWorstCaseValueData;
        private DevExpress.XtraReports.UI.XRLabel lblPairData;
        /// <summary>
        /// Matched against TestID through ?TID in the filter string. Its default of 0 lets through
        /// only rows whose TestID is 0 until it is set.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter TID;
        private DevExpress.XtraReports.UI.XRLabel lblPair;
        private DevExpress.XtraReports.UI.XRLabel lblWorstCaseValue;
        private DevExpress.XtraReports.UI.XRLabel lblWorstCaseMargin;
        private DevExpress.XtraReports.UI.XRLabel lblWorstCaseLimit;
        private DevExpress.XtraReports.UI.XRLabel lblWorstOverallValue;
        private DevExpress.XtraReports.UI.XRLabel lblWorstOverallMargin;
        private DevExpress.XtraReports.UI.XRLabel lblWorstOverallLimit;
        public DevExpress.XtraReports.Parameters.Parameter TTypeID;
        public DevExpress.XtraReports.Parameters.Parameter HTypeID;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private System.ComponentModel.IContainer components = null;

        public SubTests()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent because Detail is null until that
            // call creates it.
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(SubTests_BeforePrint);
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(Detail_BeforePrint);
        }

        void SubTests_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            Localize();
        }

        void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // A direct cast, so a current row that is not a DataRowView throws
            // InvalidCastException, while a null current row stays null.
            DataRowView row = (DataRowView)this.GetCurrentRow();
            if (row == null)
            {
                // With no row, the data labels and image are hidden, so the band prints blank.
                SetVisibility(false);
            }
            else
            {
                SetVisibility(true);
                // Result goes through ToString, so a DBNull value arrives as an empty string. The
                // returned index selects from the shared pass/fail image collection.
                xrPictureResultSubTestLine.Image = LANTATOR.ImageHelper.ImageCollectionPassFail.Images[DataSourceHelper.GetPassFailImageIndex(row["Result"].ToString(), false)];
            }
        }
        /// <summary>
        /// Covers the seven bound data labels and the result image but not xrLabel1, which the
        /// designer already sets invisible.
        /// </summary>
        public void SetVisibility(bool Visible)
        {
            lblPairData.Visible = Visible;
            lblWorstCaseLimitData.Visible = Visible;
            lblWorstCaseMarginData.Visible = Visible;
            lblWorstCaseValueData.Visible = Visible;
            lblWorstOverallMarginData.Visible = Visible;
            lblWorstOverallLimitData.Visible = Visible;
            lblWorstOverallValueData.Visible = Visible;
            xrPictureResultSubTestLine.Visible = Visible;
        }

        /// <summary>
        /// Runs on every report BeforePrint, so captions follow whatever Utilities.TS holds at
        /// print time. The Limit and Margin strings serve both the worst-case and worst-overall
        /// columns.
        /// </summary>
        private void Localize()
        {
            lblPair.Text = Utilities.TS.Pair;
            lblWorstCaseValue.Text = Utilities.TS.sWorstCase;
            lblWorstCaseLimit.Text = Utilities.TS.Limit;
            lblWorstCaseMargin.Text = Utilities.TS.Margin;
            lblWorstOverallValue.Text = Utilities.TS.Worst;
            lblWorstOverallLimit.Text = Utilities.TS.Limit;
            lblWorstOverallMargin.Text = Utilities.TS.Margin;
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LANTATOR.SubTests));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstOverallValueData = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstCaseValueData = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstCaseMarginData = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstCaseLimitData = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPairData = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstOverallLimitData = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureResultSubTestLine = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblWorstOverallMarginData = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.lblPair = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstCaseValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstCaseMargin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstCaseLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstOverallValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstOverallMargin = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorstOverallLimit = new DevExpress.XtraReports.UI.XRLabel();
            this.TID = new DevExpress.XtraReports.Parameters.Parameter();
            this.TTypeID = new DevExpress.XtraReports.Parameters.Parameter();
            this.HTypeID = new DevExpress.XtraReports.Parameters.Parameter();
            this.ReportHeader1 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.lblWorstOverallValueData,
            this.lblWorstCaseValueData,
            this.lblWorstCaseMarginData,
            this.lblWorstCaseLimitData,
            this.lblPairData,
            this.lblWorstOverallLimitData,
            this.xrPictureResultSubTestLine,
            this.lblWorstOverallMarginData});
            this.Detail.HeightF = 18.16667F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel1
            // 
            this.xrLabel1.BorderColor = System.Drawing.Color.Gray;
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1.BorderWidth = 0.1F;
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.Pair")});
            this.xrLabel1.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(477.6667F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(22.33334F, 17.16666F);
            this.xrLabel1.StylePriority.UseBorderColor = false;
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseBorderWidth = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "xrTableCell1";
            this.xrLabel1.Visible = false;
            // 
            // lblWorstOverallValueData
            // 
            this.lblWorstOverallValueData.BorderColor = System.Drawing.Color.Gray;
            this.lblWorstOverallValueData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblWorstOverallValueData.BorderWidth = 0.1F;
            this.lblWorstOverallValueData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.WorstOverallValue")});
            this.lblWorstOverallValueData.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblWorstOverallValueData.LocationFloat = new DevExpress.Utils.PointFloat(260.2982F, 0F);
            this.lblWorstOverallValueData.Name = "lblWorstOverallValueData";
            this.lblWorstOverallValueData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstOverallValueData.SizeF = new System.Drawing.SizeF(113.7435F, 17.16666F);
            this.lblWorstOverallValueData.StylePriority.UseBorderColor = false;
            this.lblWorstOverallValueData.StylePriority.UseBorders = false;
            this.lblWorstOverallValueData.StylePriority.UseBorderWidth = false;
            this.lblWorstOverallValueData.StylePriority.UseFont = false;
            this.lblWorstOverallValueData.StylePriority.UseTextAlignment = false;
            this.lblWorstOverallValueData.Text = "xrTableCell7";
            this.lblWorstOverallValueData.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblWorstCaseValueData
            // 
            this.lblWorstCaseValueData.BorderColor = System.Drawing.Color.Gray;
            this.lblWorstCaseValueData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblWorstCaseValueData.BorderWidth = 0.1F;
            this.lblWorstCaseValueData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.WorstCaseValue")});
            this.lblWorstCaseValueData.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblWorstCaseValueData.LocationFloat = new DevExpress.Utils.PointFloat(51.37499F, 0F);
            this.lblWorstCaseValueData.Name = "lblWorstCaseValueData";
            this.lblWorstCaseValueData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstCaseValueData.SizeF = new System.Drawing.SizeF(105.1136F, 17.16666F);
            this.lblWorstCaseValueData.StylePriority.UseBorderColor = false;
            this.lblWorstCaseValueData.StylePriority.UseBorders = false;
            this.lblWorstCaseValueData.StylePriority.UseBorderWidth = false;
            this.lblWorstCaseValueData.StylePriority.UseFont = false;
            this.lblWorstCaseValueData.Text = "xrTableCell2";
            // 
            // lblWorstCaseMarginData
            // 
            this.lblWorstCaseMarginData.BorderColor = System.Drawing.Color.Gray;
            this.lblWorstCaseMarginData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblWorstCaseMarginData.BorderWidth = 0.1F;
            this.lblWorstCaseMarginData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.Margin")});
            this.lblWorstCaseMarginData.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblWorstCaseMarginData.LocationFloat = new DevExpress.Utils.PointFloat(209.4886F, 0F);
            this.lblWorstCaseMarginData.Name = "lblWorstCaseMarginData";
            this.lblWorstCaseMarginData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstCaseMarginData.SizeF = new System.Drawing.SizeF(50.8096F, 17.16666F);
            this.lblWorstCaseMarginData.StylePriority.UseBorderColor = false;
            this.lblWorstCaseMarginData.StylePriority.UseBorders = false;
            this.lblWorstCaseMarginData.StylePriority.UseBorderWidth = false;
            this.lblWorstCaseMarginData.StylePriority.UseFont = false;
            this.lblWorstCaseMarginData.Text = "lb";
            // 
            // lblWorstCaseLimitData
            // 
            this.lblWorstCaseLimitData.BorderColor = System.Drawing.Color.Gray;
            this.lblWorstCaseLimitData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblWorstCaseLimitData.BorderWidth = 0.1F;
            this.lblWorstCaseLimitData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.Limit")});
            this.lblWorstCaseLimitData.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblWorstCaseLimitData.LocationFloat = new DevExpress.Utils.PointFloat(156.4886F, 0F);
            this.lblWorstCaseLimitData.Name = "lblWorstCaseLimitData";
            this.lblWorstCaseLimitData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstCaseLimitData.SizeF = new System.Drawing.SizeF(53F, 17.16666F);
            this.lblWorstCaseLimitData.StylePriority.UseBorderColor = false;
            this.lblWorstCaseLimitData.StylePriority.UseBorders = false;
            this.lblWorstCaseLimitData.StylePriority.UseBorderWidth = false;
            this.lblWorstCaseLimitData.StylePriority.UseFont = false;
            this.lblWorstCaseLimitData.Text = "xrTableCell4";
            // 
            // lblPairData
            // 
            this.lblPairData.BorderColor = System.Drawing.Color.Gray;
            this.lblPairData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPairData.BorderWidth = 0.1F;
            this.lblPairData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.Pair")});
            this.lblPairData.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblPairData.LocationFloat = new DevExpress.Utils.PointFloat(1.589457E-05F, 0F);
            this.lblPairData.Name = "lblPairData";
            this.lblPairData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPairData.ProcessDuplicatesMode = DevExpress.XtraReports.UI.ProcessDuplicatesMode.Merge;
            this.lblPairData.SizeF = new System.Drawing.SizeF(51.37497F, 17.16666F);
            this.lblPairData.StylePriority.UseBorderColor = false;
            this.lblPairData.StylePriority.UseBorders = false;
            this.lblPairData.StylePriority.UseBorderWidth = false;
            this.lblPairData.StylePriority.UseFont = false;
            this.lblPairData.Text = "xrTableCell1";
            // 
            // lblWorstOverallLimitData
            // 
            this.lblWorstOverallLimitData.BorderColor = System.Drawing.Color.Gray;
            this.lblWorstOverallLimitData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblWorstOverallLimitData.BorderWidth = 0.1F;
            this.lblWorstOverallLimitData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.WorstOverallLimit")});
            this.lblWorstOverallLimitData.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblWorstOverallLimitData.LocationFloat = new DevExpress.Utils.PointFloat(374.0417F, 0F);
            this.lblWorstOverallLimitData.Name = "lblWorstOverallLimitData";
            this.lblWorstOverallLimitData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstOverallLimitData.SizeF = new System.Drawing.SizeF(50.64871F, 17.16666F);
            this.lblWorstOverallLimitData.StylePriority.UseBorderColor = false;
            this.lblWorstOverallLimitData.StylePriority.UseBorders = false;
            this.lblWorstOverallLimitData.StylePriority.UseBorderWidth = false;
            this.lblWorstOverallLimitData.StylePriority.UseFont = false;
            this.lblWorstOverallLimitData.Text = "xrTableCell5";
            // 
            // xrPictureResultSubTestLine
            // 
            this.xrPictureResultSubTestLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.xrPictureResultSubTestLine.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureResultSubTestLine.BorderWidth = 2F;
            this.xrPictureResultSubTestLine.LocationFloat = new DevExpress.Utils.PointFloat(30.54162F, 0F);
            this.xrPictureResultSubTestLine.Name = "xrPictureResultSubTestLine";
            this.xrPictureResultSubTestLine.SizeF = new System.Drawing.SizeF(20.83337F, 17.16666F);
            this.xrPictureResultSubTestLine.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.xrPictureResultSubTestLine.StylePriority.UseBorderColor = false;
            this.xrPictureResultSubTestLine.StylePriority.UseBorders = false;
            this.xrPictureResultSubTestLine.StylePriority.UseBorderWidth = false;
            // 
            // lblWorstOverallMarginData
            // 
            this.lblWorstOverallMarginData.BorderColor = System.Drawing.Color.Gray;
            this.lblWorstOverallMarginData.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblWorstOverallMarginData.BorderWidth = 0.1F;
            this.lblWorstOverallMarginData.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Tests.SubTests.WorstOverallMargin")});
            this.lblWorstOverallMarginData.Font = new System.Drawing.Font("Arial Unicode MS", 6F);
            this.lblWorstOverallMarginData.LocationFloat = new DevExpress.Utils.PointFloat(424.6904F, 0F);
            this.lblWorstOverallMarginData.Name = "lblWorstOverallMarginData";
            this.lblWorstOverallMarginData.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstOverallMarginData.SizeF = new System.Drawing.SizeF(52.97629F, 17.16666F);
            this.lblWorstOverallMarginData.StylePriority.UseBorderColor = false;
            this.lblWorstOverallMarginData.StylePriority.UseBorders = false;
            this.lblWorstOverallMarginData.StylePriority.UseBorderWidth = false;
            this.lblWorstOverallMarginData.StylePriority.UseFont = false;
            this.lblWorstOverallMarginData.Text = "xrTableCell6";
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 4.208342F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblPair
            // 
            this.lblPair.BackColor = System.Drawing.Color.LightGray;
            this.lblPair.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblPair.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblPair.LocationFloat = new DevExpress.Utils.PointFloat(1.589457E-05F, 0F);
            this.lblPair.Name = "lblPair";
            this.lblPair.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPair.SizeF = new System.Drawing.SizeF(51.37498F, 31.12499F);
            this.lblPair.StylePriority.UseBackColor = false;
            this.lblPair.StylePriority.UseBorders = false;
            this.lblPair.StylePriority.UseFont = false;
            this.lblPair.StylePriority.UseTextAlignment = false;
            this.lblPair.Text = "Pair";
            this.lblPair.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblWorstCaseValue
            // 
            this.lblWorstCaseValue.BackColor = System.Drawing.Color.LightGray;
            this.lblWorstCaseValue.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblWorstCaseValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWorstCaseValue.LocationFloat = new DevExpress.Utils.PointFloat(51.37499F, 0F);
            this.lblWorstCaseValue.Name = "lblWorstCaseValue";
            this.lblWorstCaseValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstCaseValue.SizeF = new System.Drawing.SizeF(105.1136F, 31.12499F);
            this.lblWorstCaseValue.StylePriority.UseBackColor = false;
            this.lblWorstCaseValue.StylePriority.UseBorders = false;
            this.lblWorstCaseValue.StylePriority.UseFont = false;
            this.lblWorstCaseValue.StylePriority.UseTextAlignment = false;
            this.lblWorstCaseValue.Text = "Worst Case Value";
            this.lblWorstCaseValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblWorstCaseMargin
            // 
            this.lblWorstCaseMargin.BackColor = System.Drawing.Color.LightGray;
            this.lblWorstCaseMargin.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblWorstCaseMargin.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWorstCaseMargin.LocationFloat = new DevExpress.Utils.PointFloat(209.4886F, 0F);
            this.lblWorstCaseMargin.Name = "lblWorstCaseMargin";
            this.lblWorstCaseMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstCaseMargin.SizeF = new System.Drawing.SizeF(50.80963F, 31.12499F);
            this.lblWorstCaseMargin.StylePriority.UseBackColor = false;
            this.lblWorstCaseMargin.StylePriority.UseBorders = false;
            this.lblWorstCaseMargin.StylePriority.UseFont = false;
            this.lblWorstCaseMargin.StylePriority.UseTextAlignment = false;
            this.lblWorstCaseMargin.Text = "Margin";
            this.lblWorstCaseMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblWorstCaseLimit
            // 
            this.lblWorstCaseLimit.BackColor = System.Drawing.Color.LightGray;
            this.lblWorstCaseLimit.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblWorstCaseLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWorstCaseLimit.LocationFloat = new DevExpress.Utils.PointFloat(156.4886F, 0F);
            this.lblWorstCaseLimit.Name = "lblWorstCaseLimit";
            this.lblWorstCaseLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstCaseLimit.SizeF = new System.Drawing.SizeF(53F, 31.12499F);
            this.lblWorstCaseLimit.StylePriority.UseBackColor = false;
            this.lblWorstCaseLimit.StylePriority.UseBorders = false;
            this.lblWorstCaseLimit.StylePriority.UseFont = false;
            this.lblWorstCaseLimit.StylePriority.UseTextAlignment = false;
            this.lblWorstCaseLimit.Text = "Limit";
            this.lblWorstCaseLimit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblWorstOverallValue
            // 
            this.lblWorstOverallValue.BackColor = System.Drawing.Color.LightGray;
            this.lblWorstOverallValue.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblWorstOverallValue.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWorstOverallValue.LocationFloat = new DevExpress.Utils.PointFloat(260.2982F, 0F);
            this.lblWorstOverallValue.Name = "lblWorstOverallValue";
            this.lblWorstOverallValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstOverallValue.SizeF = new System.Drawing.SizeF(113.7435F, 31.12499F);
            this.lblWorstOverallValue.StylePriority.UseBackColor = false;
            this.lblWorstOverallValue.StylePriority.UseBorders = false;
            this.lblWorstOverallValue.StylePriority.UseFont = false;
            this.lblWorstOverallValue.StylePriority.UseTextAlignment = false;
            this.lblWorstOverallValue.Text = "  Worst Overall Value         ";
            this.lblWorstOverallValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblWorstOverallMargin
            // 
            this.lblWorstOverallMargin.BackColor = System.Drawing.Color.LightGray;
            this.lblWorstOverallMargin.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblWorstOverallMargin.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWorstOverallMargin.LocationFloat = new DevExpress.Utils.PointFloat(424.6904F, 0F);
            this.lblWorstOverallMargin.Name = "lblWorstOverallMargin";
            this.lblWorstOverallMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstOverallMargin.SizeF = new System.Drawing.SizeF(75.30963F, 31.12499F);
            this.lblWorstOverallMargin.StylePriority.UseBackColor = false;
            this.lblWorstOverallMargin.StylePriority.UseBorders = false;
            this.lblWorstOverallMargin.StylePriority.UseFont = false;
            this.lblWorstOverallMargin.StylePriority.UseTextAlignment = false;
            this.lblWorstOverallMargin.Text = "Margin";
            this.lblWorstOverallMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblWorstOverallLimit
            // 
            this.lblWorstOverallLimit.BackColor = System.Drawing.Color.LightGray;
            this.lblWorstOverallLimit.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblWorstOverallLimit.Font = new System.Drawing.Font("Arial Unicode MS", 6F, System.Drawing.FontStyle.Bold);
            this.lblWorstOverallLimit.LocationFloat = new DevExpress.Utils.PointFloat(374.0417F, 0F);
            this.lblWorstOverallLimit.Name = "lblWorstOverallLimit";
            this.lblWorstOverallLimit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorstOverallLimit.SizeF = new System.Drawing.SizeF(50.64871F, 31.12499F);
            this.lblWorstOverallLimit.StylePriority.UseBackColor = false;
            this.lblWorstOverallLimit.StylePriority.UseBorders = false;
            this.lblWorstOverallLimit.StylePriority.UseFont = false;
            this.lblWorstOverallLimit.StylePriority.UseTextAlignment = false;
            this.lblWorstOverallLimit.Text = "Limit";
            this.lblWorstOverallLimit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TID
            // 
            this.TID.Name = "TID";
            this.TID.Type = typeof(int);
            this.TID.ValueInfo = "0";
            this.TID.Visible = false;
            // 
            // TTypeID
            // 
            this.TTypeID.Name = "TTypeID";
            this.TTypeID.Type = typeof(int);
            this.TTypeID.ValueInfo = "0";
            this.TTypeID.Visible = false;
            // 
            // HTypeID
            // 
            this.HTypeID.Name = "HTypeID";
            this.HTypeID.Type = typeof(int);
            this.HTypeID.ValueInfo = "0";
            this.HTypeID.Visible = false;
            // 
            // ReportHeader1
            // 
            this.ReportHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblWorstCaseValue,
            this.lblWorstOverallMargin,
            this.lblWorstOverallValue,
            this.lblWorstCaseMargin,
            this.lblWorstOverallLimit,
            this.lblPair,
            this.lblWorstCaseLimit});
            this.ReportHeader1.HeightF = 31.12499F;
            this.ReportHeader1.Name = "ReportHeader1";
            // 
            // SubTests
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader1});
            this.DataMember = "Tests.SubTests";
            this.DataSourceSchema = resources.GetString("$this.DataSourceSchema");
            this.FilterString = "[TestID] = ?TID And [TestTypeID] = ?TTypeID And [HeadTypeID] = ?HTypeID";
            this.Margins = new System.Drawing.Printing.Margins(100, 250, 0, 4);
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.TID,
            this.TTypeID,
            this.HTypeID});
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container stays null unless the designer adds any.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

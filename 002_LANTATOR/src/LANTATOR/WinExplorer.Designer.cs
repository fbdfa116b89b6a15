namespace LANTATOR
{
    partial class WinExplorer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinExplorer));
            this.PassFailimageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.fileBrowser = new LANTATOR.FileExplorer();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.testUploader = new LANTATOR.TestUploader();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.buttonUpload = new DevExpress.XtraEditors.SimpleButton();
            this.optDuplicates = new DevExpress.XtraEditors.RadioGroup();
            this.optFilter = new DevExpress.XtraEditors.RadioGroup();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.btnUpload = new DevExpress.XtraBars.BarButtonItem();
            this.barMessage = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.imageListLantek = new System.Windows.Forms.ImageList(this.components);
            this.timerTesters = new System.Windows.Forms.Timer(this.components);
            this.timerGridRefresh = new System.Windows.Forms.Timer(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PassFailimageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optDuplicates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // PassFailimageCollection
            // 
            this.PassFailimageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("PassFailimageCollection.ImageStream")));
            this.PassFailimageCollection.InsertGalleryImage("pass.png", "images/actions/apply_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/apply_16x16.png"), 0);
            this.PassFailimageCollection.Images.SetKeyName(0, "pass.png");
            this.PassFailimageCollection.InsertGalleryImage("fail.png", "images/actions/cancel_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/cancel_16x16.png"), 1);
            this.PassFailimageCollection.Images.SetKeyName(1, "fail.png");
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.fileBrowser);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(802, 565);
            this.splitContainerControl1.SplitterPosition = 455;
            this.splitContainerControl1.TabIndex = 10;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // fileBrowser
            // 
            this.fileBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileBrowser.Location = new System.Drawing.Point(0, 0);
            this.fileBrowser.Name = "fileBrowser";
            this.fileBrowser.Size = new System.Drawing.Size(802, 455);
            this.fileBrowser.TabIndex = 0;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.testUploader);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitContainerControl2.Size = new System.Drawing.Size(802, 105);
            this.splitContainerControl2.SplitterPosition = 702;
            this.splitContainerControl2.TabIndex = 1;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // testUploader
            // 
            this.testUploader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testUploader.Location = new System.Drawing.Point(0, 0);
            this.testUploader.Name = "testUploader";
            this.testUploader.Size = new System.Drawing.Size(802, 105);
            this.testUploader.TabIndex = 1;
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            // 
            // splitContainerControl3.Panel1
            // 
            this.splitContainerControl3.Panel1.Controls.Add(this.buttonUpload);
            this.splitContainerControl3.Panel1.Controls.Add(this.optDuplicates);
            this.splitContainerControl3.Panel1.Controls.Add(this.optFilter);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(0, 0);
            this.splitContainerControl3.SplitterPosition = 0;
            this.splitContainerControl3.TabIndex = 0;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // buttonUpload
            // 
            this.buttonUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpload.Image = ((System.Drawing.Image)(resources.GetObject("buttonUpload.Image")));
            this.buttonUpload.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.buttonUpload.Location = new System.Drawing.Point(-155, -115);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(152, 84);
            this.buttonUpload.TabIndex = 15;
            this.buttonUpload.Text = "&Upload";
            this.buttonUpload.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // optDuplicates
            // 
            this.optDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.optDuplicates.Location = new System.Drawing.Point(-155, -173);
            this.optDuplicates.Name = "optDuplicates";
            this.optDuplicates.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Skip Duplicates"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Rename")});
            this.optDuplicates.Size = new System.Drawing.Size(152, 63);
            this.optDuplicates.TabIndex = 14;
            // 
            // optFilter
            // 
            this.optFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.optFilter.Location = new System.Drawing.Point(-155, -278);
            this.optFilter.Name = "optFilter";
            this.optFilter.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All Tests"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All Passed [LanTEK Only]"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All Failed [LanTEK Only]")});
            this.optFilter.Size = new System.Drawing.Size(152, 108);
            this.optFilter.TabIndex = 13;
            this.optFilter.SelectedIndexChanged += new System.EventHandler(this.optFilter_SelectedIndexChanged);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barEditItem1,
            this.btnUpload,
            this.barMessage});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 6;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemDateEdit1});
            this.ribbonControl1.Size = new System.Drawing.Size(802, 142);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Visible = false;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemProgressBar1;
            this.barEditItem1.Id = 1;
            this.barEditItem1.ItemAppearance.Normal.BackColor = System.Drawing.Color.Sienna;
            this.barEditItem1.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barEditItem1.ItemInMenuAppearance.Normal.BackColor = System.Drawing.Color.Sienna;
            this.barEditItem1.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.barEditItem1.ItemInMenuAppearance.Pressed.BackColor = System.Drawing.Color.Sienna;
            this.barEditItem1.ItemInMenuAppearance.Pressed.Options.UseBackColor = true;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 100;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // btnUpload
            // 
            this.btnUpload.Caption = "Upload";
            this.btnUpload.Glyph = ((System.Drawing.Image)(resources.GetObject("btnUpload.Glyph")));
            this.btnUpload.Id = 3;
            this.btnUpload.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnUpload.LargeGlyph")));
            this.btnUpload.Name = "btnUpload";
            // 
            // barMessage
            // 
            this.barMessage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barMessage.Id = 5;
            this.barMessage.ItemAppearance.Normal.BackColor = System.Drawing.Color.Sienna;
            this.barMessage.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barMessage.Name = "barMessage";
            this.barMessage.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Upload Tests";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.btnUpload);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Upload Tests";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barEditItem1);
            this.ribbonStatusBar1.ItemLinks.Add(this.barMessage);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 538);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(802, 27);
            // 
            // imageListLantek
            // 
            this.imageListLantek.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLantek.ImageStream")));
            this.imageListLantek.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLantek.Images.SetKeyName(0, "LANTEKSmall.png");
            // 
            // timerTesters
            // 
            this.timerTesters.Interval = 3000;
            this.timerTesters.Tick += new System.EventHandler(this.timerTesters_Tick);
            // 
            // timerGridRefresh
            // 
            this.timerGridRefresh.Tick += new System.EventHandler(this.timerGridRefresh_Tick);
            // 
            // WinExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "WinExplorer";
            this.Size = new System.Drawing.Size(802, 565);
            ((System.ComponentModel.ISupportInitialize)(this.PassFailimageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optDuplicates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private LANTATOR.FileExplorer fileBrowser;
        private DevExpress.XtraBars.BarButtonItem btnUpload;
        private System.Windows.Forms.ImageList imageListLantek;
        private DevExpress.XtraBars.BarStaticItem barMessage;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private LANTATOR.TestUploader testUploader;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraEditors.SimpleButton buttonUpload;
        private DevExpress.XtraEditors.RadioGroup optDuplicates;
        private DevExpress.XtraEditors.RadioGroup optFilter;
        private System.Windows.Forms.Timer timerTesters;
        private System.Windows.Forms.Timer timerGridRefresh;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}

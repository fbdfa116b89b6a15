using System.Drawing;
using System.Windows.Forms;
using LANTATOR.Properties;

namespace LANTATOR
{
    partial class MainForm
    {
        private JobsExplorer jobsExplorer;
        private GridViewer gridViewer;
        private CapacityBoxes capacityBoxes;
        private ToolStripMenuItem changeLogoToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls that the window's code uses; their texts are set by Localize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem(null, Resources._new, this.newToolStripMenuItem_Click);
            this.openToolStripMenuItem = new ToolStripMenuItem(null, Resources.open, this.openToolStripMenuItem_Click);
            this.closeToolStripMenuItem = new ToolStripMenuItem(null, null, this.closeToolStripMenuItem_Click);
            this.saveAsToolStripMenuItem = new ToolStripMenuItem(null, Resources.save, this.saveAsToolStripMenuItem_Click);
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.importToolStripMenuItem = new ToolStripMenuItem(null, null, this.importToolStripMenuItem_Click);
            this.importSignalTekMenuItem = new ToolStripMenuItem(null, null, this.importSignalTekMenuItem_Click);
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.PageSetupToolStripMenuItem = new ToolStripMenuItem(null, null, this.PageSetupToolStripMenuItem_Click);
            this.printPreviewToolStripMenuItem = new ToolStripMenuItem(null, null, this.printPreviewToolStripMenuItem_Click);
            this.printToolStripMenuItem = new ToolStripMenuItem(null, Resources.print, this.printToolStripMenuItem_Click);
            this.PDFMenuItem = new ToolStripMenuItem(null, null, this.PDFMenuItem_Click);
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.menuRecentPrj = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem(null, null, this.exitToolStripMenuItem_Click);
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.editTeststoolStripMenuItem = new ToolStripMenuItem(null, null, this.editTeststoolStripMenuItem_Click);
            this.cutToolStripMenuItem = new ToolStripMenuItem(null, Resources.cut, this.CopyTests_Click);
            this.copyToolStripMenuItem = new ToolStripMenuItem(null, Resources.copy, this.CopyTests_Click);
            this.pasteToolStripMenuItem = new ToolStripMenuItem(null, Resources.paste, this.PasteTests_Click);
            this.deleteToolStripMenuItem = new ToolStripMenuItem(null, Resources.delete, this.DeleteTests_Click);
            this.gridColumnsToolStripMenuItem = new ToolStripMenuItem(null, null, this.gridColumnsToolStripMenuItem_Click);
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.languageToolStripMenuItem = new ToolStripMenuItem();
            this.englishToolStripMenuItem = new ToolStripMenuItem(null, null, this.Language_Click);
            this.franToolStripMenuItem = new ToolStripMenuItem(null, null, this.Language_Click);
            this.deutchToolStripMenuItem = new ToolStripMenuItem(null, null, this.Language_Click);
            this.italianoToolStripMenuItem = new ToolStripMenuItem(null, null, this.Language_Click);
            this.espaToolStripMenuItem = new ToolStripMenuItem(null, null, this.Language_Click);
            this.chineseToolStripMenuItem = new ToolStripMenuItem(null, null, this.Language_Click);
            this.portugueseBToolStripMenuItem = new ToolStripMenuItem(null, null, this.Language_Click);
            this.unitsColumnsToolStripMenuItem = new ToolStripMenuItem();
            this.feetToolStripMenuItem = new ToolStripMenuItem(null, null, this.Units_Click);
            this.meterToolStripMenuItem = new ToolStripMenuItem(null, null, this.Units_Click);
            this.wiremapToolStripMenuItem = new ToolStripMenuItem();
            this.standardToolStripMenuItem = new ToolStripMenuItem(null, null, this.Wiremap_Click);
            this.aToolStripMenuItem = new ToolStripMenuItem("568A", null, this.Wiremap_Click);
            this.bToolStripMenuItem = new ToolStripMenuItem("568B", null, this.Wiremap_Click);
            this.tERAToolStripMenuItem = new ToolStripMenuItem("TERA", null, this.Wiremap_Click);
            this.HeadFootToolStripmenuItem = new ToolStripMenuItem(null, null, this.HeadFootToolStripmenuItem_Click);
            this.changeLogoToolStripMenuItem = new ToolStripMenuItem(null, null, this.changeLogoToolStripMenuItem_Click);
            this.testsToolStripMenuItem = new ToolStripMenuItem();
            this.uploadToolStripMenuItem = new ToolStripMenuItem(null, Resources.upload, this.uploadToolStripMenuItem_Click);
            this.toolStrip1 = new ToolStrip();
            this.NewToolStripButton = new ToolStripButton(null, Resources._new, this.newToolStripMenuItem_Click);
            this.OpenToolStripButton = new ToolStripButton(null, Resources.open, this.openToolStripMenuItem_Click);
            this.SaveToolStripButton = new ToolStripButton(null, Resources.save, this.saveAsToolStripMenuItem_Click);
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.PrintToolStripButton = new ToolStripButton(null, Resources.print, this.printToolStripMenuItem_Click);
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.CutToolStripButton = new ToolStripButton(null, Resources.cut, this.CopyTests_Click);
            this.CopyToolStripButton = new ToolStripButton(null, Resources.copy, this.CopyTests_Click);
            this.PasteToolStripButton = new ToolStripButton(null, Resources.paste, this.PasteTests_Click);
            this.DelToolStripButton = new ToolStripButton(null, Resources.delete, this.DeleteTests_Click);
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.FindTesterToolStripButton = new ToolStripButton(null, Resources.findTester, this.uploadToolStripMenuItem_Click);
            this.UploadToolStripButton = new ToolStripButton(null, Resources.upload, this.UploadToolStripButton_Click);
            this.statusStrip1 = new StatusStrip();
            this.StatusStripLabel = new ToolStripStatusLabel();
            this.StatusProgressBar = new ToolStripProgressBar();
            this.splitContainer1 = new SplitContainer();
            this.jobsExplorer = new JobsExplorer();
            this.capacityBoxes = new CapacityBoxes();
            this.ViewTabControl = new TabControl();
            this.GridViewTab = new TabPage();
            this.gridViewer = new GridViewer();
            this.GraphViewTab = new TabPage();
            this.splitContainer3 = new SplitContainer();
            this.TestListBox = new ListBox();
            this.toolStrip3 = new ToolStrip();
            this.FirstToolStripButton = new ToolStripButton(null, Resources.Go_To_First, this.TestListNavigate_Click);
            this.PrevToolStripButton = new ToolStripButton(null, Resources.Go_To_Prev, this.TestListNavigate_Click);
            this.NextToolStripButton = new ToolStripButton(null, Resources.Go_To_Next, this.TestListNavigate_Click);
            this.LastToolStripButton = new ToolStripButton(null, Resources.Go_To_Last, this.TestListNavigate_Click);
            this.testListLabel = new Label();
            this.splitContainer2 = new SplitContainer();
            this.testDetailsBox = new GroupBox();
            this.TestNameTextBox = new TextBox();
            this.TestResultTextBox = new TextBox();
            this.TestResultPictureBox = new PictureBox();
            this.TestTypeLabel = new Label();
            this.TestTypeTextBox = new TextBox();
            this.CableNameLabel = new Label();
            this.CableNameTextBox = new TextBox();
            this.ManufacturerLabel = new Label();
            this.ManufacturerTextBox = new TextBox();
            this.TesterLabel = new Label();
            this.TesterTextBox = new TextBox();
            this.DateTimeLabel = new Label();
            this.DateTimeTextBox = new TextBox();
            this.TestStdLabel = new Label();
            this.TestStdTextBox = new TextBox();
            this.FreqRangeLabel = new Label();
            this.FreqTextBox = new TextBox();
            this.CompanyLabel = new Label();
            this.CompanyTextBox = new TextBox();
            this.ContractorLabel = new Label();
            this.ContractorTextBox = new TextBox();
            this.OperatorLabel = new Label();
            this.OperatorTextBox = new TextBox();
            this.FWVersionLabel = new Label();
            this.FWVersionTextBox = new TextBox();
            this.AdapterLabel = new Label();
            this.AdapterTextBox = new TextBox();
            this.TestTabControl = new TabControl();
            this.SummaryTab = new TabPage();
            this.summaryDataGridView = NewGrid();
            this.UserNoteslabel = new Label();
            this.UserNotesTextBox = new TextBox();
            this.WiremapTab1 = new TabPage();
            this.wiremapPic = new PictureBox();
            this.WiremapDetails = new ListBox();
            this.PairDataTab = new TabPage();
            this.dataGridView4 = NewGrid();
            this.ReturnLossTab = new TabPage();
            this.AttenuationTab = new TabPage();
            this.NextTab = new TabPage();
            this.PSNextTab = new TabPage();
            this.ACRNTab = new TabPage();
            this.PSACRNTab = new TabPage();
            this.ACRFTab = new TabPage();
            this.PSACRFTab = new TabPage();
            this.splitContainer4 = new SplitContainer();
            this.dataGridView_NE = NewGrid();
            this.dataGridView_FE = NewGrid();
            this.Fibertab1 = new TabPage();
            this.LenLabel = new Label();
            this.LenGridView_NE = NewGrid();
            this.label_ATTEN_NE = new Label();
            this.AttenGridView_NE = NewGrid();
            this.label_ATTEN_FE = new Label();
            this.AttenGridView_FE = NewGrid();
            this.FiberPower = new TabPage();
            this.PowerGridView = NewGrid();
            this.TDRtab = new TabPage();
            this.LengthLabel = new Label();
            this.LengthTextBox = new TextBox();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.S_SummaryTab = new TabPage();
            this.S_SGridView = NewGrid();
            this.S_UserNotesTextBox = new TextBox();
            this.S_WiremapTab = new TabPage();
            this.S_wiremapPic = new PictureBox();
            this.S_WiremapDetails = new ListBox();
            this.nvpValue = new Label();
            this.S_W_GridView = NewGrid();
            this.S_LinkTab = new TabPage();
            this.S_L_GridView = NewGrid();
            this.S_FiberTab = new TabPage();
            this.S_F_GridView = NewGrid();
            this.S_PerformanceTab = new TabPage();
            this.S_PER_Grid = NewGrid();
            this.S_DHCPTab = new TabPage();
            this.S_D_GridView = NewGrid();
            this.S_PingTab = new TabPage();
            this.S_P_GridView = NewGrid();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.newToolStripMenuItem, this.openToolStripMenuItem, this.closeToolStripMenuItem, this.saveAsToolStripMenuItem,
                this.toolStripSeparator6, this.importToolStripMenuItem, this.importSignalTekMenuItem, this.toolStripSeparator7,
                this.PageSetupToolStripMenuItem, this.printPreviewToolStripMenuItem, this.printToolStripMenuItem, this.PDFMenuItem,
                this.toolStripSeparator8, this.menuRecentPrj, this.toolStripSeparator9, this.exitToolStripMenuItem });
            this.menuRecentPrj.Enabled = false;
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.cutToolStripMenuItem, this.copyToolStripMenuItem, this.pasteToolStripMenuItem, this.deleteToolStripMenuItem,
                this.editTeststoolStripMenuItem });
            this.englishToolStripMenuItem.Tag = "English";
            this.franToolStripMenuItem.Tag = "French";
            this.deutchToolStripMenuItem.Tag = "German";
            this.italianoToolStripMenuItem.Tag = "Italian";
            this.espaToolStripMenuItem.Tag = "Spanish";
            this.chineseToolStripMenuItem.Tag = "Chinese";
            this.portugueseBToolStripMenuItem.Tag = "Portuguese";
            this.languageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.englishToolStripMenuItem, this.franToolStripMenuItem, this.deutchToolStripMenuItem, this.italianoToolStripMenuItem,
                this.espaToolStripMenuItem, this.chineseToolStripMenuItem, this.portugueseBToolStripMenuItem });
            this.unitsColumnsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.feetToolStripMenuItem, this.meterToolStripMenuItem });
            this.standardToolStripMenuItem.Tag = Utilities.WiremapOptions.STD;
            this.aToolStripMenuItem.Tag = Utilities.WiremapOptions.A568;
            this.bToolStripMenuItem.Tag = Utilities.WiremapOptions.B568;
            this.tERAToolStripMenuItem.Tag = Utilities.WiremapOptions.TERA;
            this.wiremapToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.standardToolStripMenuItem, this.aToolStripMenuItem, this.bToolStripMenuItem, this.tERAToolStripMenuItem });
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.languageToolStripMenuItem, this.unitsColumnsToolStripMenuItem, this.wiremapToolStripMenuItem,
                this.HeadFootToolStripmenuItem, this.changeLogoToolStripMenuItem, this.gridColumnsToolStripMenuItem });
            this.testsToolStripMenuItem.DropDownItems.Add(this.uploadToolStripMenuItem);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem, this.editToolStripMenuItem, this.optionsToolStripMenuItem, this.testsToolStripMenuItem });
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.NewToolStripButton, this.OpenToolStripButton, this.SaveToolStripButton, this.toolStripSeparator5,
                this.PrintToolStripButton, this.toolStripSeparator1, this.CutToolStripButton, this.CopyToolStripButton,
                this.PasteToolStripButton, this.DelToolStripButton, this.toolStripSeparator2, this.FindTesterToolStripButton, this.UploadToolStripButton });
            //
            // statusStrip1
            //
            this.StatusStripLabel.Spring = true;
            this.StatusStripLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.StatusProgressBar.Step = 1;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.StatusStripLabel, this.StatusProgressBar });
            //
            // splitContainer1: the job tree beside the tests
            //
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Size = new Size(1200, 730);
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.SplitterDistance = 280;
            this.jobsExplorer.Dock = DockStyle.Fill;
            this.capacityBoxes.Dock = DockStyle.Bottom;
            this.splitContainer1.Panel1.Controls.Add(this.jobsExplorer);
            this.splitContainer1.Panel1.Controls.Add(this.capacityBoxes);
            this.ViewTabControl.Dock = DockStyle.Fill;
            this.ViewTabControl.Controls.Add(this.GridViewTab);
            this.ViewTabControl.Controls.Add(this.GraphViewTab);
            this.splitContainer1.Panel2.Controls.Add(this.ViewTabControl);
            this.gridViewer.Dock = DockStyle.Fill;
            this.GridViewTab.Controls.Add(this.gridViewer);
            //
            // GraphViewTab: the test list beside the selected test's details and measurements
            //
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Size = new Size(900, 700);
            this.splitContainer3.FixedPanel = FixedPanel.Panel1;
            this.splitContainer3.SplitterDistance = 220;
            this.TestListBox.Dock = DockStyle.Fill;
            this.TestListBox.IntegralHeight = false;
            this.TestListBox.SelectionMode = SelectionMode.MultiExtended;
            this.TestListBox.SelectedIndexChanged += new System.EventHandler(this.TestListBox_SelectedIndexChanged);
            this.toolStrip3.Dock = DockStyle.Top;
            this.toolStrip3.Items.AddRange(new ToolStripItem[] {
                this.FirstToolStripButton, this.PrevToolStripButton, this.NextToolStripButton, this.LastToolStripButton });
            this.testListLabel.Dock = DockStyle.Top;
            this.testListLabel.Height = 18;
            this.splitContainer3.Panel1.Controls.Add(this.TestListBox);
            this.splitContainer3.Panel1.Controls.Add(this.toolStrip3);
            this.splitContainer3.Panel1.Controls.Add(this.testListLabel);
            this.GraphViewTab.Controls.Add(this.splitContainer3);
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Size = new Size(680, 700);
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.SplitterDistance = 200;
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer2);
            //
            // testDetailsBox
            //
            this.testDetailsBox.Dock = DockStyle.Fill;
            this.TestNameTextBox.SetBounds(10, 18, 300, 20);
            this.TestResultTextBox.SetBounds(320, 18, 120, 20);
            this.TestResultPictureBox.SetBounds(450, 16, 24, 24);
            this.TestResultPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.testDetailsBox.Controls.AddRange(new Control[] { this.TestNameTextBox, this.TestResultTextBox, this.TestResultPictureBox });
            AddDetail(this.TestTypeLabel, this.TestTypeTextBox, 0, 0);
            AddDetail(this.CableNameLabel, this.CableNameTextBox, 0, 1);
            AddDetail(this.ManufacturerLabel, this.ManufacturerTextBox, 0, 2);
            AddDetail(this.TesterLabel, this.TesterTextBox, 0, 3);
            AddDetail(this.DateTimeLabel, this.DateTimeTextBox, 0, 4);
            AddDetail(this.TestStdLabel, this.TestStdTextBox, 0, 5);
            AddDetail(this.FreqRangeLabel, this.FreqTextBox, 1, 0);
            AddDetail(this.CompanyLabel, this.CompanyTextBox, 1, 1);
            AddDetail(this.ContractorLabel, this.ContractorTextBox, 1, 2);
            AddDetail(this.OperatorLabel, this.OperatorTextBox, 1, 3);
            AddDetail(this.FWVersionLabel, this.FWVersionTextBox, 1, 4);
            AddDetail(this.AdapterLabel, this.AdapterTextBox, 1, 5);
            this.splitContainer2.Panel1.Controls.Add(this.testDetailsBox);
            //
            // TestTabControl: InitTestTabs puts in the pages of the selected test
            //
            this.TestTabControl.Dock = DockStyle.Fill;
            this.TestTabControl.ImageList = new ImageList(this.components);
            this.TestTabControl.ImageList.Images.AddRange(new Image[] { Resources.check2, Resources.cross2, Resources.check2m, Resources.cross2m });
            this.TestTabControl.Selected += new TabControlEventHandler(this.TestTabControl_Selected);
            this.splitContainer2.Panel2.Controls.Add(this.TestTabControl);
            this.UserNotesTextBox.Dock = DockStyle.Bottom;
            this.UserNotesTextBox.Multiline = true;
            this.UserNotesTextBox.ReadOnly = true;
            this.UserNotesTextBox.Height = 50;
            this.UserNoteslabel.Dock = DockStyle.Bottom;
            this.UserNoteslabel.Height = 18;
            this.SummaryTab.Controls.AddRange(new Control[] { this.summaryDataGridView, this.UserNoteslabel, this.UserNotesTextBox });
            this.wiremapPic.Dock = DockStyle.Left;
            this.wiremapPic.Width = 410;
            this.wiremapPic.SizeMode = PictureBoxSizeMode.Zoom;
            this.WiremapDetails.Dock = DockStyle.Fill;
            this.WiremapTab1.Controls.AddRange(new Control[] { this.WiremapDetails, this.wiremapPic });
            this.PairDataTab.Controls.Add(this.dataGridView4);
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.Orientation = Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.dataGridView_NE);
            this.splitContainer4.Panel2.Controls.Add(this.dataGridView_FE);
            this.dataGridView_NE.DoubleClick += new System.EventHandler(this.SubTestGrid_DoubleClick);
            this.dataGridView_FE.DoubleClick += new System.EventHandler(this.SubTestGrid_DoubleClick);
            this.LenGridView_NE.Dock = this.AttenGridView_NE.Dock = this.AttenGridView_FE.Dock = DockStyle.Top;
            this.LenGridView_NE.Height = this.AttenGridView_NE.Height = this.AttenGridView_FE.Height = 80;
            this.LenLabel.Dock = this.label_ATTEN_NE.Dock = this.label_ATTEN_FE.Dock = DockStyle.Top;
            this.Fibertab1.AutoScroll = true;
            this.Fibertab1.Controls.AddRange(new Control[] { this.LenGridView_NE, this.LenLabel, this.AttenGridView_FE, this.label_ATTEN_FE, this.AttenGridView_NE, this.label_ATTEN_NE });
            this.FiberPower.Controls.Add(this.PowerGridView);
            this.LengthLabel.SetBounds(10, 12, 80, 20);
            this.LengthTextBox.SetBounds(90, 10, 120, 20);
            this.LengthTextBox.ReadOnly = true;
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Height = 40;
            this.panel2.Controls.AddRange(new Control[] { this.LengthLabel, this.LengthTextBox });
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.BackgroundImageLayout = ImageLayout.Zoom;
            this.TDRtab.Controls.AddRange(new Control[] { this.panel1, this.panel2 });
            this.S_UserNotesTextBox.Dock = DockStyle.Bottom;
            this.S_UserNotesTextBox.Multiline = true;
            this.S_UserNotesTextBox.ReadOnly = true;
            this.S_UserNotesTextBox.Height = 50;
            this.S_SummaryTab.Controls.AddRange(new Control[] { this.S_SGridView, this.S_UserNotesTextBox });
            this.S_wiremapPic.Dock = DockStyle.Left;
            this.S_wiremapPic.Width = 410;
            this.S_wiremapPic.SizeMode = PictureBoxSizeMode.Zoom;
            this.S_WiremapDetails.Dock = DockStyle.Top;
            this.nvpValue.Dock = DockStyle.Top;
            this.S_W_GridView.Dock = DockStyle.Fill;
            this.S_WiremapTab.Controls.AddRange(new Control[] { this.S_W_GridView, this.nvpValue, this.S_WiremapDetails, this.S_wiremapPic });
            this.S_LinkTab.Controls.Add(this.S_L_GridView);
            this.S_FiberTab.Controls.Add(this.S_F_GridView);
            this.S_PerformanceTab.Controls.Add(this.S_PER_Grid);
            this.S_DHCPTab.Controls.Add(this.S_D_GridView);
            this.S_PingTab.Controls.Add(this.S_P_GridView);
            //
            // MainForm
            //
            this.ClientSize = new Size(1200, 800);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = Resources.idr_main;
            this.MainMenuStrip = this.menuStrip1;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static DataGridView NewGrid()
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            return grid;
        }

        /// <summary>
        /// Places a caption and its read-only box in one of two columns of the details box.
        /// </summary>
        private void AddDetail(Label label, TextBox box, int column, int row)
        {
            label.SetBounds(10 + column * 330, 48 + row * 24, 110, 20);
            box.SetBounds(120 + column * 330, 46 + row * 24, 200, 20);
            box.ReadOnly = true;
            this.testDetailsBox.Controls.Add(label);
            this.testDetailsBox.Controls.Add(box);
        }
    }
}

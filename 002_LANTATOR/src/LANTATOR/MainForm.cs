/*
 * Holds the state of the application's main Form. This includes references to its menus, toolbars,
 * tree view, tab pages, data grids, labels and text boxes, plus the working objects for the open
 * project, its DataSet, folder, test data, tester options, storage and report. Three string tables
 * supply unit and status suffixes picked by position, and two matching sets of layout fields, one
 * plain and one prefixed ST_, start at zero. Object fields begin as null or as fixed strings, so
 * every reader must cope with them being unset. Warning 1591, the missing XML documentation
 * warning, is disabled for the rest of the file, so the many public fields build without it.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace LANTATOR
{
    public partial class MainForm : Form
    {
        #region MainForm Variables
        #region Variables: declaration/initialize

        /// <summary>
        /// Two private integer constants with distinct values. As const fields they are fixed at
        /// compile time and can serve as case labels in a switch, and because they are private only
        /// MainForm can name them.
        /// </summary>
        private const int SDF = 1;
        private const int ZIP = 2;
        /// <summary>
        /// Public and not initialized, so it stays null until assigned; any code inside or outside
        /// the form that uses it before then throws a NullReferenceException.
        /// </summary>
        public JWC.MruStripMenuInline mruMenu;
        /// <summary>
        /// Static, so one TranslatedStrings reference is shared by every MainForm instance and can
        /// be reached as MainForm.TS without a form reference. It starts null, and replacing it
        /// changes what every reader sees at once.
        /// </summary>
        public static TranslatedStrings TS;
	   /// <summary>
	   /// The current project, DataSet and folder are public and start as null, so classes outside
	   /// the form can read or replace them and must check for null before use.
	   /// </summary>
	   public LRSProject currentProject = null;
	   public DataSet CurrentDataSet = null;
	   public LRSFolder currentFolder = null;
	   /// <summary>
	   /// Private, unlike the neighbouring current-state fields, so only MainForm can read or
	   /// replace the current test data; it is null until assigned.
	   /// </summary>
	   private TEST_DATA currentTestData = null;
        public TesterOptions testeroptions = null;
	   /// <summary>
	   /// Static and shared by all instances. It is initialized to an empty string rather than
	   /// null, so calls such as Length or Trim on it do not throw before it is set.
	   /// </summary>
	   public static string sAppDir = "";
	   /// <summary>
	   /// Private flag that starts false, as does bturnOffUpdate below; neither has any
	   /// synchronization of its own.
	   /// </summary>
	   private bool UpgradeAvailable = false;
        public ApplicationStorage storage = null;
        private bool bturnOffUpdate = false;
        /// <summary>
        /// A single self-closing XML element, SetupString, with attributes Firmware, Remote and
        /// Display, each set to x. The inner double quotes are escaped as \" so the whole element
        /// fits in one C# string literal, and an XML parser reading it yields one element carrying
        /// those three attributes.
        /// </summary>
        private string initString = "<SetupString Firmware=\"x\" Remote=\"x\" Display=\"x\"/>";
        /// <summary>
        /// Starts as the plain text English. Comparing C# strings with == is ordinal and
        /// case-sensitive, so any name compared against this must match its spelling and case
        /// exactly.
        /// </summary>
        private string currentLanguage = "English";
        public Report report = null;
        /// <summary>
        /// Public and not initialized, so it is null until a PrintDocument is created.
        /// PrintDocument derives from Component and is therefore IDisposable.
        /// </summary>
        public System.Drawing.Printing.PrintDocument Document;
        /// <summary>
        /// Two TreeNode fields in one declaration, both null. A TreeNode can sit in only one place
        /// in a tree, and adding a node that already belongs to a TreeView throws an
        /// ArgumentException.
        /// </summary>
        private TreeNode rootNode = null, wbNode = null;
        /// <summary>
        /// Null until assigned; an IContainer disposes each component added to it when it is itself
        /// disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Control fields start here, and each is null until its control is created and assigned.
        /// The internal ones can be used by any class in the assembly, so renaming them or making
        /// them private can break code outside MainForm.
        /// </summary>
        private GroupBox displayGroupBox;
        private GroupBox remoteGroupBox;
        /// <summary>
        /// One grid plus seven separately declared text columns, dataGridViewTextBoxColumn8 through
        /// dataGridViewTextBoxColumn14. A column object can belong to only one DataGridView, and
        /// adding it to a second grid throws an InvalidOperationException.
        /// </summary>
        private DataGridView dataGridView4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private GroupBox ResistancegroupBox;
        private GroupBox CapacitanceGroupBox;
        private Label label5;
        private Label dsLimit;
        private GroupBox PropDelayGroupBox;
        private Label pLimit;
        private GroupBox ImpedenceGroupBox;
        private Label iLimit;
        private GroupBox LengthGroupBox;
        private Label lLimit;
        private GroupBox HeadroomGroupBox;
        private Label cLimit;
        private GroupBox NVPgroupBox;
        /// <summary>
        /// The TabPage fields are internal. A TabPage shows in a TabControl only while it is in
        /// that control's TabPages collection, so removing a page hides it without clearing its
        /// field.
        /// </summary>
        internal TabPage WiremapTab1;
        internal TabPage PairDataTab;
        internal TabPage ReturnLossTab;
        internal TabPage AttenuationTab;
        internal TabPage NextTab;
        internal TabPage PSNextTab;
        internal TabPage ACRNTab;
        internal TabPage PSACRNTab;
        internal TabPage ACRFTab;
        internal TabPage PSACRFTab;
        /// <summary>
        /// Grids come paired with a TextBox of matching name, for example ResistanceGrid with
        /// ResistanceLimit, ImpedanceGrid with ImpedanceLimit and LengthGrid with LengthLimit. Both
        /// members of each pair are internal.
        /// </summary>
        internal DataGridView PropDelayGrid;
        internal DataGridView NVPGrid;
        internal DataGridView ResistanceGrid;
        internal TextBox ResistanceLimit;
        internal GroupBox DelaySkewGroupBox;
        internal TextBox SkewLimit;
        internal DataGridView DelaySkewGrid;
        internal TextBox ImpedanceLimit;
        internal DataGridView ImpedanceGrid;
        internal TextBox LengthLimit;
        internal DataGridView LengthGrid;
        internal TextBox HeadroomTextbox;
        internal TextBox CapacitanceLimit;
        internal DataGridView CapacitanceGrid;
        internal TextBox DelayLimit;
        /// <summary>
        /// Two grids told apart only by the _NE and _FE suffixes; AttenGridView_NE and
        /// AttenGridView_FE below use the same suffixes, so the spelling of the suffix is the only
        /// thing that separates each pair.
        /// </summary>
        internal DataGridView dataGridView_NE;
        internal DataGridView dataGridView_FE;
        internal SplitContainer splitContainer4;
        internal TextBox LengthTextBox;
        internal TextBox LenTrackTextBox;
        internal TextBox ValTrackTextBox;
        private Panel panel1;
        internal TabPage TDRtab;
        private Label LengthLabel;
        private Panel panel2;
        /// <summary>
        /// Four ToolStripPanel fields and one ToolStripContentPanel. A ToolStripContainer provides
        /// one panel of the first kind on each of its four edges and a content panel in its center.
        /// </summary>
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        /// <summary>
        /// Internal, so other classes in the assembly can reach the status strip directly, while
        /// its label and progress bar below are private.
        /// </summary>
        internal StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusStripLabel;
        /// <summary>
        /// A ToolStripProgressBar's Value must lie between its Minimum and Maximum, which default
        /// to 0 and 100. Setting a value outside that range throws an ArgumentOutOfRangeException.
        /// </summary>
        private ToolStripProgressBar StatusProgressBar;
        private ToolStrip toolStrip1;
        private ToolStripButton NewToolStripButton;
        private ToolStripButton OpenToolStripButton;
        private ToolStripButton SaveToolStripButton;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton PrintToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton CopyToolStripButton;
        private ToolStripButton DelToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton FindTesterToolStripButton;
        private ToolStripButton UploadToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton ExportToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton UpgradeAvailableToolStripButton;
        private ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView treeView1;
        /// <summary>
        /// A Splitter sits beside the SplitContainers. A Splitter resizes the control docked just
        /// before it, whereas a SplitContainer holds and sizes its own two panels.
        /// </summary>
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TabControl ViewTabControl;
        private System.Windows.Forms.TabPage GridViewTab;
        private System.Windows.Forms.TabPage GraphViewTab;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private Label testListLabel;
        private ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton FirstToolStripButton;
        private System.Windows.Forms.ToolStripButton PrevToolStripButton;
        private System.Windows.Forms.ToolStripButton NextToolStripButton;
        private System.Windows.Forms.ToolStripButton LastToolStripButton;
        /// <summary>
        /// A ListBox holds its items as objects. Its SelectedIndex is -1 while nothing is selected,
        /// so indexing with it needs a check first.
        /// </summary>
        private ListBox TestListBox;
        private GroupBox testDetailsBox;
        internal TextBox FWVersionTextBox;
        private Label FWVersionLabel;
        internal TextBox FreqTextBox;
        /// <summary>
        /// PictureBox for the test result. Assigning a new Image to a PictureBox does not dispose
        /// the image it replaces.
        /// </summary>
        internal PictureBox TestResultPictureBox;
        private Label FreqRangeLabel;
        internal TextBox TestResultTextBox;
        internal TextBox OperatorTextBox;
        private Label OperatorLabel;
        internal TextBox ContractorTextBox;
        private Label ContractorLabel;
        internal TextBox CompanyTextBox;
        internal TextBox TesterTextBox;
        private Label TesterLabel;
        internal TextBox TestStdTextBox;
        private Label CompanyLabel;
        private Label TestStdLabel;
        internal TextBox DateTimeTextBox;
        internal TextBox CableNameTextBox;
        private Label CableNameLabel;
        internal TextBox TestTypeTextBox;
        private Label DateTimeLabel;
        private Label TestTypeLabel;
        internal TabControl TestTabControl;
        internal TabPage Fibertab1;
        private Label LenLabel;
        internal DataGridView LenGridView_NE;
        private Label label_ATTEN_FE;
        private Label label_ATTEN_NE;
        private Label InsertionLossLabel;
        internal DataGridView AttenGridView_FE;
        internal DataGridView AttenGridView_NE;
        private TabPage SummaryViewTab;
        private ToolStripContainer toolStripContainer1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem printPreviewToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem PDFMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem menuRecentPrj;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem languageToolStripMenuItem;
        /// <summary>
        /// Each language has its own menu item field; japaneseToolStripMenuItem is declared further
        /// down, apart from the others.
        /// </summary>
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem contentToolStripMenuItem;
        private ToolStripMenuItem softwareUpdatesToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem franToolStripMenuItem;
        private ToolStripMenuItem deutchToolStripMenuItem;
        private ToolStripMenuItem italianoToolStripMenuItem;
        private ToolStripMenuItem espaToolStripMenuItem;
        private ToolStripMenuItem chineseToolStripMenuItem;
        private ToolStripMenuItem portugueseBToolStripMenuItem;
        private ToolStripMenuItem koreanToolStripMenuItem;
        private ToolStripMenuItem testsToolStripMenuItem;
        private ToolStripMenuItem oldLRSDatabasesToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem utilitiesToolStripMenuItem;
        private ToolStripMenuItem firmwareUpgradeToolStripMenuItem;
        private ToolStripMenuItem unitsColumnsToolStripMenuItem;
        private ToolStripMenuItem feetToolStripMenuItem;
        private ToolStripMenuItem meterToolStripMenuItem;
        /// <summary>
        /// DoWork of a BackgroundWorker runs on a thread-pool thread and must not touch controls.
        /// ProgressChanged and RunWorkerCompleted are raised through the synchronization context of
        /// the thread that called RunWorkerAsync, which for the UI thread makes them the place to
        /// update the form. Calling RunWorkerAsync while IsBusy is true throws an
        /// InvalidOperationException.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundCheckForUpgrade;
        private ToolStripMenuItem uploadToolStripMenuItem;
        private Label rLimit;
        private DataGridView dataGridView1;
        internal TextBox TestNameTextBox;
        private ToolStripMenuItem gridColumnsToolStripMenuItem;
        private TabPage tabPage2;
        private ListBox WiremapDetails;
        private ListBox S_WiremapDetails;
        private Label DetailsLabel;
        private Label S_DetailsLabel;
        private ToolStripMenuItem wiremapToolStripMenuItem;
        private ToolStripMenuItem standardToolStripMenuItem;
        private ToolStripMenuItem aToolStripMenuItem;
        private ToolStripMenuItem bToolStripMenuItem;
        private ToolStripMenuItem tERAToolStripMenuItem;
        internal PictureBox HeadroomResult;
        /// <summary>
        /// Three context menus, each with its own items. A ContextMenuStrip opens by right-click
        /// only for controls whose ContextMenuStrip property refers to it; otherwise it must be
        /// shown from code.
        /// </summary>
        private ContextMenuStrip wbMenu;
        private ToolStripMenuItem emptyToolStripMenuItem;
        private ToolStripMenuItem restoreWBToolStripMenuItem;
        private ContextMenuStrip nodeMenu;
        private ToolStripMenuItem deleteToolStripMenuItem1;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ContextMenuStrip wbNodeMenu;
        private ToolStripMenuItem deleteToolStripMenuItem2;
        private ToolStripMenuItem restoreToolStripMenuItem;
        /// <summary>
        /// Text boxes for totals, sizes and deleted counts, each beside a summary label.
        /// TextBox.Text is a string, so numbers must be formatted going in and parsed coming out.
        /// </summary>
        private TextBox totalFolders;
        private Label PSummaryLabel2;
        private TextBox totalTests;
        private Label PSummaryLabel1;
        private DataGridView FolderSummaryGrid;
        private Label PSummaryLabel4;
        private TextBox delTests;
        private Label PSummaryLabel3;
        private TextBox delFolders;
        private Label PSummaryLabel6;
        private TextBox remainingSize;
        private Label PSummaryLabel5;
        private TextBox projectSize;
        private TabPage SummaryTab;
        private ToolStripMenuItem HeadFootToolStripmenuItem;
        private ToolStripMenuItem PageSetupToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripButton CutToolStripButton;
        private ToolStripButton PasteToolStripButton;
        internal DataGridView summaryDataGridView;
        /// <summary>
        /// Grid context menu; DGVpaste and DGVdelete are declared here, and DGVcopy, DGVcut and
        /// DGVselectAll further down.
        /// </summary>
        private ContextMenuStrip DGVmenu;
        private ToolStripMenuItem DGVpaste;
        private ToolStripMenuItem DGVdelete;
        private DataGridViewTextBoxColumn PSColumn1;
        private DataGridViewTextBoxColumn PSColumn2;
        private DataGridViewTextBoxColumn PSColumn3;
        private DataGridViewTextBoxColumn PSColumn4;
        private DataGridViewTextBoxColumn PSColumn5;
        private Label AdapterLabel;
        internal TextBox AdapterTextBox;
        private Label UserNoteslabel;
        internal TextBox UserNotesTextBox;
        /// <summary>
        /// Result, pair and value columns come in triples per measurement, with prefixes p, c and
        /// ds here and l, r and i below. An image column's cells show a placeholder error image for
        /// a null value unless the column's DefaultCellStyle.NullValue is changed.
        /// </summary>
        private DataGridViewImageColumn pResult;
        private DataGridViewTextBoxColumn pPair;
        private DataGridViewTextBoxColumn pValue;
        private DataGridViewImageColumn cResult;
        private DataGridViewTextBoxColumn cPair;
        private DataGridViewTextBoxColumn cValue;
        private DataGridViewImageColumn dsResult;
        private DataGridViewTextBoxColumn dsPair;
        private DataGridViewTextBoxColumn dsValue;
        private Button editButton;
        private ToolStripMenuItem runCompactUtilityToolStripMenuItem;
        private DataGridViewImageColumn fLength1;
        private DataGridViewTextBoxColumn fLength2;
        private DataGridViewTextBoxColumn fLength3;
        private DataGridViewTextBoxColumn fLength4;
        private DataGridViewImageColumn FiberCol2;
        private DataGridViewTextBoxColumn FiberCol1;
        private DataGridViewTextBoxColumn FiberCol6;
        private DataGridViewTextBoxColumn FiberCol3;
        private DataGridViewTextBoxColumn FiberCol4;
        private DataGridViewTextBoxColumn FiberCol5;
        private DataGridViewImageColumn FiberCol8;
        private DataGridViewTextBoxColumn FiberCol7;
        private DataGridViewTextBoxColumn FiberCol12;
        private DataGridViewTextBoxColumn FiberCol9;
        private DataGridViewTextBoxColumn FiberCol10;
        private DataGridViewTextBoxColumn FiberCol11;
        private DataGridViewImageColumn lResult;
        private DataGridViewTextBoxColumn lPair;
        private DataGridViewTextBoxColumn lValue;
        private PictureBox wiremapPic;
        private PictureBox S_wiremapPic;
        private Label WiremapLenLabel;
        private TextBox WmpLen;
        private TabPage FiberPower;
        internal DataGridView PowerGridView;
        private DataGridViewTextBoxColumn nvpPair;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        /// <summary>
        /// Two sets of ten columns whose names differ only by a trailing 1, ResultCol1 through
        /// WCMargin1 and then ResultCol through WCMargin, so the suffix must be kept exact when
        /// either set is used.
        /// </summary>
        private DataGridViewImageColumn ResultCol1;
        private DataGridViewTextBoxColumn PairsCol1;
        private DataGridViewTextBoxColumn FreqCol1;
        private DataGridViewTextBoxColumn ValCol1;
        private DataGridViewTextBoxColumn LimitCol1;
        private DataGridViewTextBoxColumn MarginCol1;
        private DataGridViewTextBoxColumn WCFreq1;
        private DataGridViewTextBoxColumn WorstCol1;
        private DataGridViewTextBoxColumn WCLimit1;
        private DataGridViewTextBoxColumn WCMargin1;
        private DataGridViewImageColumn ResultCol;
        private DataGridViewTextBoxColumn PairsCol;
        private DataGridViewTextBoxColumn FreqCol;
        private DataGridViewTextBoxColumn ValCol;
        private DataGridViewTextBoxColumn LimitCol;
        private DataGridViewTextBoxColumn MarginCol;
        private DataGridViewTextBoxColumn WCFreq;
        private DataGridViewTextBoxColumn WorstCol;
        private DataGridViewTextBoxColumn WCLimit;
        private DataGridViewTextBoxColumn WCMargin;
        private ToolStripMenuItem japaneseToolStripMenuItem;
        private ToolStripMenuItem editTeststoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        internal TextBox resTextBox;
        private ToolStripMenuItem addFolderMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem1;
        private ToolStripMenuItem DGVcopy;
        private ToolStripMenuItem DGVcut;
        private ToolStripMenuItem DGVselectAll;
        private ToolStripMenuItem addToolStripMenuItem1;
        private ToolStripMenuItem editTestsToolStripMenuItem1;
        /// <summary>
        /// Thirteen test-list columns, from ColTestID to ColDateTime. Most echo a detail text box
        /// above, such as TestNameTextBox, CableNameTextBox or DateTimeTextBox.
        /// </summary>
        private DataGridViewTextBoxColumn ColTestID;
        private DataGridViewImageColumn ColResult;
        private DataGridViewTextBoxColumn ColTestName;
        private DataGridViewTextBoxColumn ColTestType;
        private DataGridViewTextBoxColumn ColCableName;
        private DataGridViewTextBoxColumn ColInstrument;
        private DataGridViewTextBoxColumn ColFWVersion;
        private DataGridViewTextBoxColumn ColStandard;
        private DataGridViewTextBoxColumn ColFreqRange;
        private DataGridViewTextBoxColumn ColCompanyName;
        private DataGridViewTextBoxColumn ColContractorName;
        private DataGridViewTextBoxColumn ColOperatorName;
        private DataGridViewTextBoxColumn ColDateTime;
        /// <summary>
        /// The declaration order differs from the numbering. TSummaryCol10 precedes TSummaryCol9,
        /// and separator, OvrPairs and OvrDHRH sit between 8 and 10. A grid shows columns by
        /// DisplayIndex or by the order they were added, not by the order of these declarations.
        /// </summary>
        private DataGridViewTextBoxColumn TSummaryCol1;
        private DataGridViewImageColumn TSummaryCol2;
        private DataGridViewTextBoxColumn TSummaryCol3;
        private DataGridViewTextBoxColumn TSummaryCol4;
        private DataGridViewTextBoxColumn TSummaryCol5;
        private DataGridViewTextBoxColumn TSummaryCol6;
        private DataGridViewTextBoxColumn TSummaryCol7;
        private DataGridViewTextBoxColumn TSummaryCol8;
        private DataGridViewTextBoxColumn separator;
        private DataGridViewTextBoxColumn OvrPairs;
        private DataGridViewTextBoxColumn OvrDHRH;
        private DataGridViewTextBoxColumn TSummaryCol10;
        private DataGridViewTextBoxColumn TSummaryCol9;
        private DataGridViewTextBoxColumn TSummaryCol11;
        private DataGridViewTextBoxColumn TSummaryCol12;
        /// <summary>
        /// C# names are case-sensitive, so fPM2 must be written with that mixed case even though
        /// its neighbours fpm0 to fpm5 are lower case.
        /// </summary>
        private DataGridViewImageColumn result;
        private DataGridViewTextBoxColumn fpm0;
        private DataGridViewTextBoxColumn fpm5;
        private DataGridViewTextBoxColumn fpm1;
        private DataGridViewTextBoxColumn fPM2;
        private DataGridViewTextBoxColumn fpm3;
        private DataGridViewTextBoxColumn fpm4;
        private DataGridViewImageColumn rResult;
        private DataGridViewTextBoxColumn rPair;
        private DataGridViewTextBoxColumn rValue;
        private DataGridViewImageColumn iResult;
        private DataGridViewTextBoxColumn iPair;
        private DataGridViewTextBoxColumn iValue;
        private ToolStripMenuItem importSignalTekMenuItem;
        /// <summary>
        /// Tabs with the S_ prefix: six here, Summary, Wiremap, Link, Performance, DHCP and Ping,
        /// plus S_FiberTab further down, seven in all.
        /// </summary>
        private TabPage S_SummaryTab;
        private TabPage S_WiremapTab;
        private TabPage S_LinkTab;
        private TabPage S_PerformanceTab;
        private TabPage S_DHCPTab;
        private TabPage S_PingTab;
        private DataGridView S_L_GridView;
        private Label S_L_Label;
        private DataGridView S_D_L_GridView;
        private Label S_D_Label;
        private Label S_DHCPlabel;
        private DataGridView S_D_GridView;
        private Label S_Pinglabel;
        private DataGridView S_P_GridView;
        private DataGridView S_P_L_GridView;
        /// <summary>
        /// Four columns each for S_P_L and S_D_L, numbered 1 to 4.
        /// </summary>
        private DataGridViewTextBoxColumn S_P_L_1;
        private DataGridViewTextBoxColumn S_P_L_2;
        private DataGridViewTextBoxColumn S_P_L_3;
        private DataGridViewTextBoxColumn S_P_L_4;
        private Label S_P_Label;
        private Label S_Plabel;
        private DataGridView S_PER_Grid;
        private DataGridViewTextBoxColumn S_D_L_1;
        private DataGridViewTextBoxColumn S_D_L_2;
        private DataGridViewTextBoxColumn S_D_L_3;
        private DataGridViewTextBoxColumn S_D_L_4;
        private DataGridView S_SGridView;
        private MenuStrip menuStrip1;
        private DataGridViewTextBoxColumn S_L_Status;
        private DataGridViewTextBoxColumn S_L_Rate;
        private DataGridViewTextBoxColumn S_L_Duplex;
        private DataGridViewTextBoxColumn S_L_MDI;
        private DataGridViewTextBoxColumn S_D_1;
        private DataGridViewTextBoxColumn S_D_2;
        private DataGridViewTextBoxColumn S_D_3;
        private DataGridViewTextBoxColumn S_D_4;
        private DataGridViewTextBoxColumn S_D_5;
        private DataGridViewTextBoxColumn S_D_6;
        private DataGridViewImageColumn S_PER_0;
        private DataGridViewTextBoxColumn S_PER_1;
        private DataGridViewTextBoxColumn S_PER_2;
        private DataGridViewTextBoxColumn S_PER_3;
        private DataGridViewTextBoxColumn S_PER_4;
        private DataGridViewTextBoxColumn S_PER_5;
        private DataGridViewTextBoxColumn S_PER_6;
        private TabPage S_FiberTab;
        private DataGridView S_F_GridView;
        private Label S_F_Label;
        private DataGridViewTextBoxColumn S_F_1;
        private DataGridViewTextBoxColumn S_F_2;
        private DataGridViewTextBoxColumn S_F_3;
        private DataGridViewTextBoxColumn S_F_4;
        private DataGridView S_W_GridView;
        private Label nvpValue;
        private GroupBox nvpGroup;
        private DataGridViewTextBoxColumn S_W_1;
        private DataGridViewTextBoxColumn S_W_2;
        private DataGridViewTextBoxColumn S_W_3;
        private Label S_UserNoteslabel;
        internal TextBox S_UserNotesTextBox;
        private ListBox errListBox;
        /// <summary>
        /// Ten columns, S_P_1 through S_P_10; this numbering does not match the declaration order
        /// of any other S_ group.
        /// </summary>
        private DataGridViewTextBoxColumn S_P_1;
        private DataGridViewTextBoxColumn S_P_2;
        private DataGridViewTextBoxColumn S_P_3;
        private DataGridViewTextBoxColumn S_P_4;
        private DataGridViewTextBoxColumn S_P_5;
        private DataGridViewTextBoxColumn S_P_6;
        private DataGridViewTextBoxColumn S_P_7;
        private DataGridViewTextBoxColumn S_P_8;
        private DataGridViewTextBoxColumn S_P_9;
        private DataGridViewTextBoxColumn S_P_10;
        private ToolStripMenuItem runRepairUtilityToolStripMenuItem;
        private DataGridViewTextBoxColumn S_S_1;
        private DataGridViewImageColumn S_S_2;
        internal TextBox ManufacturerTextBox;
        private Label ManufacturerLabel;
        /// <summary>
        /// No initializer, so as a bool field it starts false.
        /// </summary>
        private bool bInitTabs;

        #endregion

        #region MainForm Variables: sFeet, sMeter

        /// <summary>
        /// Twelve entries at indexes 0 to 11, picked by position; for example, index 2 gives "
        /// Short" and index 10 gives " Length". Most start with a space so they can be appended
        /// straight after a value. An index of 12 or more throws an IndexOutOfRangeException, and
        /// since the field is not readonly, both the array and its elements can be replaced at run
        /// time.
        /// </summary>
        private string[] sTPpairUnit = new string[] { " OK"," Pair Out"," Short"," Open"," Split"," Reverse"," Far"," Near"," Pin",
                                                      " Crossed"," Length",""};

        /// <summary>
        /// Fifteen entries at indexes 0 to 14, with mixed spacing: index 5, " dB", has a leading
        /// space while index 9, "dBm", does not, so the text joined to a value differs by index.
        /// Inserting an entry shifts every later index.
        /// </summary>
        private string[] sFPWunit = new string[] {"ppm","%"," OK"," [Watt/m]","Adapter Serial No"," dB"," MHz.km"," MHz",
                                                  "nm","dBm","dB/km","dBm/km","vMax1","vMax2","MHz/nm"};

        /// <summary>
        /// Seven entries at indexes 0 to 6. The first six start with three spaces and "+ ", while
        /// index 6, "   No Light", has three spaces and no plus sign, so it lines up differently
        /// when listed.
        /// </summary>
        private string[] sFATunit = new string[] {"   + Status","   + Remark","   + Wavelength","   + Split","   + Macrobend","   + Max Length",
                                                   "   No Light"};

        #endregion

        /// <summary>
        /// Eleven layout fields with no initializer, so each int starts at 0 and pWidth starts at
        /// 0.0f until assigned.
        /// </summary>
        private int thruLen;
        private int stubLen;
        private int xDH;
        private int xRH;
        private int ytop;
        private int xob;
        private int xoe;
        private int XsposStep;
        private int yoff;
        private int ystp;
        private float pWidth;

        /// <summary>
        /// ST_ copies with explicit zero initializers, the same as the defaults. Each one matches
        /// exactly one field above by name, from ST_thruLen with thruLen to ST_pWidth with pWidth,
        /// eleven pairs in all, so a field added to one set has no counterpart until it is added to
        /// the other.
        /// </summary>
        private int ST_thruLen = 0;
        private int ST_stubLen = 0;
        private int ST_xDH = 0;
        private int ST_xRH = 0;
        private int ST_ytop = 0;
        private int ST_xob = 0;
        private int ST_xoe = 0;
        private int ST_XsposStep = 0;
        private int ST_yoff = 0;
        private int ST_ystp = 0;
        private float ST_pWidth = 0;

        #endregion

        /// <summary>
        /// Public and starting at 0. Nothing in this declaration bounds it, so its value must be
        /// checked against the length of whatever it indexes.
        /// </summary>
        public int currentTestPos = 0;

        // for summary View's copy/past
        private string DGVfolderName;

        /// <summary>
        /// A short with no initializer, so it starts at 0. Assigning an int to it, such as a
        /// DataGridView column index, needs an explicit cast, and values above 32767 do not fit.
        /// </summary>
        private short iFstVisibleCol;
    }
}

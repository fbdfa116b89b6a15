/*
 * Hosts a file browser above a test-uploader grid and turns selected folders or attached testers
 * into a dataset of tests that is filtered, checked against the project and then uploaded.
 * Selecting items in the browser starts sThread, which calls PopulateTestsInGridView for each
 * selected path; the result is kept in FolderAndFiles, with an unfiltered copy in StoredTable.
 * timerGridRefresh polls until that thread ends and then binds the result to the uploader grid on
 * the UI thread. The tester buttons and navigation links copy tester files or point at them, scan
 * them, and run the same upload click. Upload checks capacity, creates job folders and runs
 * UploadHelper, while SetUploadMode hooks the grid's CurrencyManager so that cm_ListChanged turns
 * the grid's summary counts into progress. Project must be set before the tester buttons, the
 * navigation links or Upload are used, since they dereference _project.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraSplashScreen;
using System.Threading;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;

namespace LANTATOR
{
    /// <summary>
    /// To Upload Tests
    /// </summary>
    public partial class WinExplorer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Working dataset for the current selection. It is reset to null whenever the selection or
        /// tester changes, rebuilt by the scan, narrowed by ApplyFilter and bound to the uploader
        /// grid by CompleteDataSet.
        /// </summary>
        private DataSet FolderAndFiles = null;
        /// <summary>
        /// Unfiltered copy of the "FolderFiles" table, taken after each scan, so a change of
        /// pass/fail option re-filters from the full list instead of rescanning the folders.
        /// </summary>
        private DataTable StoredTable = null;
        private LRSProject _project;
        /// <summary>
        /// Tester list reloaded on each timerTesters tick; AddTesters, RemoveTesters and
        /// GetSelectedTester all read it.
        /// </summary>
        private ArrayList Testers = null;
        /// <summary>
        /// Set in SetUploadMode(true) from the grid's binding; its ListChanged event drives the
        /// upload progress bar while an upload runs.
        /// </summary>
        private CurrencyManager CM;

        /// <summary>
        /// Folder passed to the latest PopulateTestsInGridView call; SearchAndCreateDataSet scans
        /// it.
        /// </summary>
        private string _selectedFolder;
        /// <summary>
        /// Scan thread running RenewDataview. A new selection aborts a running scan before starting
        /// another, so one thread at a time builds FolderAndFiles, and timerGridRefresh polls it to
        /// know when to bind.
        /// </summary>
        private Thread sThread = null;
        private FolderFilesTestHelper FFHelper = new FolderFilesTestHelper();
        /// <summary>
        /// True while the selected navigation link names a tester in the current list; the Upload
        /// click then copies that tester's jobs before uploading.
        /// </summary>
        private bool TesterUploadMode = false;

        /// <summary>
        /// To display Missing path and not uploaded image.
        /// </summary>
        private DevExpress.Utils.ImageCollection PassFailimageCollection;
        private BackgroundWorker bw = new BackgroundWorker();
        private AutoResetEvent _resetEvent = new AutoResetEvent(false);
        /// <summary>
        /// To Ribbon Control of this user control, which will be merged with parent form.
        /// </summary>
        public RibbonControl RibbonControl
        {
            get { return ribbonControl1; }
        }

        public string UploadDirectory
        {
            // For example, a project directory of "C:\Proj" gives "C:\Proj\Upload", made absolute
            // by DirectoryInfo.FullName.
            get { return new DirectoryInfo(_project.Directory + "\\Upload").FullName; }
        }

        /// <summary>
        /// To Status Bar of this user control, which will be merged with parent form.
        /// </summary>
        public RibbonStatusBar StatusBar
        {
            get { return ribbonStatusBar1; }
        }

        /// <summary>
        /// To set the project path
        /// </summary>
        public LRSProject Project
        {
            set { _project = value; }
        }

        public CurrencyManager CurrencyManager
        {
            get
            {
                // Null until an upload has bound it through SetUploadMode(true) on a grid with a
                // data source.
                return CM;
            }
        }

        public SimpleButton UploadButton
        {
            get
            {
                return buttonUpload;
            }
        }

        public DevExpress.XtraBars.BarButtonItem CloseButton
        {
            get { return this.fileBrowser.CloseButton; }
        }
        /// <summary>
        /// To constructor for Upload Tests User Control,This will show Tests in the File system and Uploads along with the upload control.
        /// </summary>
        public WinExplorer()
        {
            InitializeComponent();

            // Turns off the WinForms cross-thread check, so code on sThread does not raise
            // InvalidOperationException when it touches controls, such as GetPassFailFilter
            // reading the browser's option buttons during a scan.
            CheckForIllegalCrossThreadCalls = false;

            // MerGE BACKSTAGE VIEW TO AVOID ISSUE
            ribbonControl1.MergeRibbon(this.fileBrowser.RibbonControl);

            // Hides the status message until a handler sets one.
            SetBarDefault();

            this.Disposed += new EventHandler(WinExplorer_Disposed);

            // Selecting items starts a folder scan, and double-clicking an item aborts it.
            this.fileBrowser.ShellViewer.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(shellViewer_SelectionChanged);
            this.fileBrowser.ShellViewer.ItemDoubleClick += new WinExplorerViewItemDoubleClickEventHandler(ShellViewer_ItemDoubleClick);
            // A navigation link can name a tester as "ITester:\name", which turns tester upload
            // mode on.
            this.fileBrowser.QuickAccessBar.LinkClicked += new NavBarLinkEventHandler(shellViewer_LinkClicked);
            // The browser's load button runs the same handler as buttonUpload, so loading a
            // selection also uploads it.
            this.fileBrowser.ButtonLoadSelectedFolder.ItemClick += new ItemClickEventHandler(simpleButton1_Click);

            // All three pass/fail options re-filter the stored scan without rescanning.
            this.fileBrowser.OptAll.CheckedChanged += new ItemClickEventHandler(OptFilter_CheckedChanged);
            this.fileBrowser.OptPassOnly.CheckedChanged += new ItemClickEventHandler(OptFilter_CheckedChanged);
            this.fileBrowser.OptFailOnly.CheckedChanged += new ItemClickEventHandler(OptFilter_CheckedChanged);

            // LTI scans a tester mounted as a removable drive, while LTII copies from a tester
            // found by LANTEKHelper into the project's Upload folder.
            this.fileBrowser.ButtonLoadLTI.ItemClick += new ItemClickEventHandler(ButtonLoadLTI_ItemClick);
            this.fileBrowser.ButtonLoadLTII.ItemClick += new ItemClickEventHandler(ButtonLoadLTII_ItemClick);
        }

        void WinExplorer_Disposed(object sender, EventArgs e)
        {
            this.fileBrowser.Dispose();
        }

        /// <summary>
        /// Loads Tester called LTII from Connected Tester into Upload Directory.
        /// </summary>
        private void ButtonLoadLTII_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Any exception closes the wait form before the error is shown, so a failed copy
            // doesn't leave the parent form locked.
            try
            {

                //added for licensing -- checking if db has features to support more files

                if (_project.IsDBfull())
                    return;

                if (_project != null)
                {
                    // The Upload folder is emptied before copying, so the scan below sees only
                    // this tester's files; if it can't be cleared, nothing is copied.
                    if (!IOFileHelper.DeleteDirectory(_project.Directory + "Upload"))
                    {
                        MessageBox.Show(Utilities.TS.CouldNotClearDirectory);
                        return;
                    }
                }

                // A null tester ends the load with no message.
                Tester testerSys = LANTEKHelper.FindTester(this.ParentForm, _project);
                if (testerSys == null)
                return;


                // The wait form locks the parent form for the duration of the copy.
                SplashScreenManager.ShowForm(null, typeof(WaitFormProgressbar), true, true, false, ParentFormState.Locked);

                bool b = LANTEKHelper.CopyFilesToLocalDrive(_project, testerSys);
                SplashScreenManager.CloseForm(false);
                // Only a successful copy is scanned; the load button click then runs
                // simpleButton1_Click, which uploads the scanned tests.
                if (b)
                {
                    this.PopulateTestsInGridView(_project.Directory + "Upload");
                    this.fileBrowser.ButtonLoadSelectedFolder.PerformClick();
                }
            }
            catch (Exception x)
            {
                SplashScreenManager.CloseForm(false);
                Thread.Sleep(500);
                DevExpress.XtraEditors.XtraMessageBox.Show(x.Message, Utilities.TS.TestrUploadFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Check if of any testers connected. if yes Load selected tester into Upload Directory.
        /// </summary>
        private void ButtonLoadLTI_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Stops without a message when the project database reports it is full.
            if (_project.IsDBfull())
                return;

            // Only removable drives that are ready and whose volume label contains "LANTEK" count
            // as testers; the same query runs twice, once to test for none and once to iterate.
            DriveInfo[] AvailableDrives = DriveInfo.GetDrives();
            if ((from item in AvailableDrives where (item.DriveType == DriveType.Removable) && (item.IsReady == true) && (item.VolumeLabel.Contains("LANTEK")) select item).Count() == 0)
            {
                XtraMessageBox.Show(Utilities.TS.NoTestersconnected,Utilities.TS.NoTester, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (DriveInfo drive in ((from item in AvailableDrives where (item.DriveType == DriveType.Removable) && (item.IsReady == true) && (item.VolumeLabel.Contains("LANTEK")) select item).ToList()))
            {
                // Each tester found is offered in turn, with No as the default. The first Yes
                // scans that drive's root, which PopulateTestsInGridView accepts because the drive
                // is removable, and then uploads through the load button click; drives after it
                // are not offered.
                if (XtraMessageBox.Show(Utilities.TS.Tester + ": " + Utilities.TS.TestersFound + " " + drive.VolumeLabel + ". " + Utilities.TS.DoYouWantUploadConnectedTester, Utilities.TS.TesterFound, MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)

                {
                    this.PopulateTestsInGridView(drive.Name);
                    this.fileBrowser.ButtonLoadSelectedFolder.PerformClick();
                    break;
                }
            }
        }

        #region background thread for sw tester Datacopy
        

        private void InitBackGroundWorker()
        {
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }
        /// <summary>
        /// Cancels Datatable scan thread if occurred
        /// </summary>
        private void ShellViewer_ItemDoubleClick(object sender, DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewItemDoubleClickEventArgs e)
        {
            AbortScan();
            SetBarMessage("");
        }

        public void AbortScan()
        {
            // Does nothing when no scan has started or the last one has already finished.
            if (sThread == null) return;

            if (sThread.IsAlive)
            {
                sThread.Abort();
            }
        }

        /// <summary>
        /// Add tester name to navigation pane for selection.
        /// </summary>
        private void AddTesters()
        {
            // Captions take the form "ITester:\name", e.g. "ITester:\T1", which GetSelectedTester
            // and RemoveTesters split on the backslash; each uses the first image in
            // imageListLantek.
            for (int i = 0; i < Testers.Count; i++)
            {
                LANTATOR.Tester tester = (Tester)Testers[i];

                NavBarItem item = new NavBarItem();
                item.Caption = "ITester:" + "\\" + tester.Name;
                item.SmallImage = imageListLantek.Images[0];
                this.fileBrowser.AddNavBarItem(item);
            }
        }

        public WinExplorerView ShellViewer
        {
            get { return this.fileBrowser.ShellViewer; }
        }
        #endregion
        private bool RenewBackGroundWorker()
        {

            if (bw == null)
                bw = new BackgroundWorker();

            return true;
        }

        private void RenewScanThread()
        {
            // The UI thread waits half a second before each new scan thread starts.
            Thread.Sleep(500);
            // RenewDataview runs off the UI thread and reaches the grid only through Invoke;
            // binding its result is left to timerGridRefresh_Tick.
            sThread = new Thread(new ThreadStart(RenewDataview));
            sThread.Start();
        }

        void shellViewer_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                // The grid and message are cleared first, so a stale result never stays beside a
                // new selection.
                ResetDataview();
                SetBarMessage("");

                if (this.fileBrowser.Level > 1)
                {
                    // Deeper than level 1, the load button is disabled and its tip says a scan is
                    // running; timerGridRefresh_Tick enables it again once the scan ends.
                    this.fileBrowser.ButtonLoadSelectedFolder.Enabled = false;
                    this.fileBrowser.ButtonLoadSelectedFolder.SuperTip = SuperTipHelper.GetSuperTip("Load", Utilities.TS.ScangSelFolTestFilPlWaitScanNewSingClk, this.fileBrowser.ButtonLoadSelectedFolder.LargeGlyph);
                }

                //You can always select a dopwn an upper level.After resetting data set, you still have list of directories, it will be misleading. this
                //code will help to clear data set and gripview also.
                if (this.fileBrowser.Level == 1) return;

                // An empty selection leaves the grid cleared and starts no scan.
                int[] selectedRows = this.fileBrowser.ShellViewer.GetSelectedRows();
                if (selectedRows.Length == 0)
                {
                    //Avoid any selection change in Tree
                    //You can always select a dopwn an upper level.After resetting data set, you still have list of directories, it will be misleading. this
                    //code will help to clear data set and gripview also.
                    ResetDataview();
                    SetBarMessage("");
                    return;
                }
                //We have some thing new to show
                FolderAndFiles = null;

                // Starts polling; timerGridRefresh_Tick binds the dataset once sThread has ended.
                timerGridRefresh.Enabled = true;

                if (sThread == null)
                    RenewScanThread();
                else if (sThread.IsAlive)
                {
                    // A running scan is aborted before a new one starts, so two threads never
                    // build FolderAndFiles at once.
                    sThread.Abort();
                    RenewScanThread();
                }
                else RenewScanThread();
                SetBarMessage(Utilities.TS.ScangSelFolTestFilPlWaitScanNewSingClk);
            }
            catch
            {
                // Any failure leaves the grid empty rather than partly filled.
                ResetDataview();
            }

        }
        void shellViewer_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                // Tester mode is on only when the clicked link's caption names a tester in the
                // current list.
                SetTesterUploadMode();
                if (TesterUploadMode)
                {

                    ResetDataview();
                    // Makes sure the Upload folder exists and shows it in the browser; the
                    // tester's jobs are copied into it only when Upload is clicked.
                    LANTEKHelper.CreateUploadDirectoryName(UploadDirectory);
                    fileBrowser.Open(UploadDirectory);
                    SetBarMessage(Utilities.TS.ClickUploadtoUpload);
                }
                else
                    SetBarMessage("");
            }
            catch
            {
                ResetDataview();
            }
        }


        /// <summary>
        /// Loads the pre selected folders and adds tests present in subfolders
        /// </summary>
        private void RenewDataview()
        {
            try
            {
                // Starts from an empty dataset, so the selected folders build a fresh result.
                FolderAndFiles = null;
                // The selection and its rows are read through Invoke, so the grid is queried on
                // the UI thread.
                int[] selectedRows = (int[])this.Invoke(new Func<int[]>(this.fileBrowser.ShellViewer.GetSelectedRows));
                if (selectedRows.Length > 0)
                {
                    int rowHandle;
                    Winexplorer.ExplorerFile item;
                    // Each selected item's Description is taken as a folder path. Since
                    // FolderAndFiles is kept between the calls, selecting folders A and B gives
                    // one dataset that holds the tests of both.
                    foreach (int focusedRowHandle in selectedRows)

                    {
                        rowHandle = focusedRowHandle;
                        item = (Winexplorer.ExplorerFile)this.Invoke(new Func<int, object>(this.fileBrowser.ShellViewer.GetRow), rowHandle);
                        PopulateTestsInGridView(item.Description);
                    }
                }
            }
            catch
            {

            }
        }

        private void RenewTesterDataview()
        {
            // Runs only in tester mode, after simpleButton1_Click has shown the wait form.
            if (!TesterUploadMode) return;
            try
            {
                try
                {

                    ResetDataview();
                    // The tester is looked up again from the selected link against the current
                    // Testers list, which timerTesters replaces on each tick.
                    Tester selTester = GetSelectedTester(fileBrowser.QuickAccessBar.SelectedLink.Item.Caption);
                    if (selTester == null) return;

                    SetBarMessage(Utilities.TS.CopyingJobsFrom + " " + selTester.Name + " -> " + UploadDirectory + ". " + Utilities.TS.PleaseWait);
                    // Copies the tester's jobs into the project's Upload folder. The message
                    // changes only when the copy reports success, yet the folder is scanned either
                    // way.
                    bool testersCopied = LANTEKHelper.GetFilesPathAfterCopy(_project, selTester, "");

                    if (testersCopied) SetBarMessage(Utilities.TS.JobsFrom + " " + selTester.Name + " " + Utilities.TS.SavedTo + " " + _project.Directory + "\\Upload. " + Utilities.TS.PlWaitUploadCompletes);
                    PopulateTestsInGridView(UploadDirectory);
                }
                catch (Exception x)
                {
                    XtraMessageBox.Show(x.Message, Utilities.TS.TestrUploadFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            finally
            {
                // Closes the wait form and re-enables the Upload button even when the copy fails;
                // Upload then opens its own wait form.
                SetUploadMode(false);
            }
        }


        private Tester GetSelectedTester(string TesterName)
        {
            Tester selectedTester = null;
            // Returns the first tester whose name equals the text after the backslash; an empty
            // list gives null.
            for (int i = 0; i < Testers.Count; i++)
            {
                string s = "";

                selectedTester = (Tester)Testers[i];

                // Tester captions take the form "ITester:\name", and the part after the backslash
                // is compared. A caption with no backslash matches no tester.
                string[] parts = TesterName.Split("\\".ToCharArray());
                if (parts.Length < 2) return null;
                s = parts[1];
                if (selectedTester.Name == s) return selectedTester;

                selectedTester = null;
            }

            return selectedTester;
        }
        /// <summary>
        /// To Depopulate Dataview grid
        /// </summary>
        private void ResetDataview()
        {
            // Drops the dataset and unbinds the grid; StoredTable is kept until the next scan
            // replaces it.
            FolderAndFiles = null;
            testUploader.FoldersGrid.DataSource = FolderAndFiles;

        }






        /// <summary>
        /// Recursively search selected folder and create dataset to bind grid.
        /// Check duplicate tests  - if test file exits already in database.
        /// Provide color code scheme for editing dataset in spread view.
        /// </summary>
        /// <param name="SelectedFolder">Selected folder in explorer used for filtering all file in directory and sub directory</param>
        public bool PopulateTestsInGridView(string SelectedFolder)
        {
            try
            {
                // A drive root is scanned only if it is removable, such as a tester drive; a fixed
                // root such as "C:\" returns false with nothing scanned.
                if (IOFileHelper.IsRootFolder(SelectedFolder))
                    if (!IOFileHelper.IsRemovable(SelectedFolder))
                        return false;

                _selectedFolder = SelectedFolder;

                // The folders scanned before in this selection get back their rows that the
                // filter hid, so StoredTable below holds every selected folder's full scan.
                if (FolderAndFiles != null)
                    FolderAndFiles = FFHelper.ApplyFilter(FolderAndFiles, StoredTable, "");
                // Adds the tests under the folder to the restored dataset, or builds a new dataset
                // when FolderAndFiles is null.
                SearchAndCreateDataSet();
                if (FolderAndFiles != null)
                {
                    // The copy is taken before filtering, so StoredTable keeps every scanned row.
                    StoredTable = FolderAndFiles.Tables["FolderFiles"].Copy();
                    ApplyFilter();
                    // After filtering, the rows are checked against the project for tests that are
                    // already stored.
                    FolderAndFiles = FFHelper.ApplyRedundancyCheck(_project, FolderAndFiles);
                }
                // Also true when no tests were found; only an exception or a fixed drive root
                // gives false.
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void SearchAndCreateDataSet()
        {

            // Lists the matching files in the folder and all its subfolders, using the extension
            // list and delimiters from Utilities.
            string[] paths = IOFileHelper.GetDirectoryFileList(_selectedFolder, Utilities.FilterExtensionString, Utilities.DelimiterChars, SearchOption.AllDirectories);
            if (FolderAndFiles == null)
                FolderAndFiles = FFHelper.GetPopulatedFolderFilesDataSet(paths);
            else
            {
                FolderAndFiles = FFHelper.GetPopulatedFolderFilesDataSet(FolderAndFiles, paths);
            }
        }
        private void PopulateGridWithSearchedDataset()
        {
            if (FolderAndFiles == null)
                return;
            StoredTable = FolderAndFiles.Tables["FolderFiles"].Copy();
            ApplyFilter();
            FolderAndFiles = FFHelper.ApplyRedundancyCheck(_project, FolderAndFiles);
            CompleteDataSet();
        }

        private void CompleteDataSet()
        {
            if (FolderAndFiles == null)
                return;
            try
            {
                // Adds the counts that the grid's count columns show, binds the dataset and sets
                // the localized captions; errors here are swallowed.
                FolderAndFiles = FFHelper.ApplyRecordCounts(FolderAndFiles);
                testUploader.DataSourceDataSet = FolderAndFiles;
                this.LocalizeUploaderGrid(testUploader.FoldersGrid);
                testUploader.FoldersGrid.Refresh();
            }
            catch
            {

            }
        }


        private void LocalizeUploaderGrid(GridControl UploaderGrid)
        {
            // Captions are looked up by field name, so these columns must exist in the bound
            // table's main view.
            GridView view = (GridView)UploaderGrid.Views[0];
            view.Columns["Tester Type"].Caption = Utilities.TS.TesterType;
            view.Columns["Total Test Count"].Caption = Utilities.TS.TotTestCount;
            view.Columns["Uploadable Test Count"].Caption = Utilities.TS.UploadTestCount;
            view.Columns["Message"].Caption = Utilities.TS.Message;
            // Detail views exist only once a master row is expanded, so their captions are set in
            // View_MasterRowExpanded.
            view.MasterRowExpanded += new CustomMasterRowEventHandler(View_MasterRowExpanded);
        }
        private void View_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            GridView view = (GridView)sender;
            // The cast gives null when the detail view is not a GridView, and then nothing is
            // changed.
            GridView View = view.GetDetailView(e.RowHandle, e.RelationIndex) as GridView;
            if (View != null)
            {
                View.Columns["Tester Type"].Caption = Utilities.TS.TesterType;
                View.Columns["Type of Tests"].Caption = Utilities.TS.TypeOftest;
                View.Columns["Test Count"].Caption = Utilities.TS.TestCount;
                View.Columns["Root Path"].Caption = Utilities.TS.RootPath;
                View.Columns["Already Uploaded"].Caption = Utilities.TS.AlreadyUploaded;
                View.Columns["Root Path"].Caption = Utilities.TS.RootPath;
                View.Columns["Message"].Caption = Utilities.TS.Message;
            }
        }



        private void btnUpload_Click(object sender, EventArgs e)
        {
            UploadHelper ul = new UploadHelper(FolderAndFiles, Utilities.UploadedYes, Utilities.UploadedNo);
            ul.Upload(_project, true, false);
        }

        private int ConvertIsNullZero(object Value)
        {
            try
            {
                if (Convert.IsDBNull(Value)) return 0;
                return Convert.ToInt32(Value);
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Progressbar and messaging system for file upload
        /// </summary>
        public void cm_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Fixes the progress item's colour before each update.
            barEditItem1.ItemAppearance.Normal.BackColor = System.Drawing.Color.Sienna;
            barEditItem1.ItemAppearance.Normal.BackColor2 = System.Drawing.Color.Sienna;
            barEditItem1.ItemAppearance.Normal.Options.UseBackColor = true;

            GridView View = (GridView)testUploader.FoldersGrid.MainView;
            // Progress comes from the column summaries: the processed count is derived from how
            // many tests are still uploadable.
            int totalCount = Convert.ToInt32(View.Columns["Total Test Count"].SummaryItem.SummaryValue);
            int uploadableCount = Convert.ToInt32(View.Columns["Uploadable Test Count"].SummaryItem.SummaryValue);

            // With no tests the percentage would divide by zero, so the bar is left as it is.
            if (totalCount == 0) return;

            // For example, total 10 with 4 uploadable gives 10 - 3 - 1 = 6 processed and 600 / 10
            // = 60 percent; a single test always counts as 1 of 1, or 100 percent.
            int files_processed = (totalCount == 1) ? 1 : (totalCount - (uploadableCount - 1) - 1);
            int percent_comp = Convert.ToInt32((files_processed * 100) / totalCount);

            barEditItem1.EditValue = percent_comp;
            barEditItem1.Caption = StringHelper.UppercaseWords(Utilities.TS.UploadingTest) + " " + files_processed + " " + Utilities.TS.Of + " " + totalCount + " | " + percent_comp + " " + Utilities.TS.PerCompleted;
            barEditItem1.Refresh();
            // Mirrors the caption and percentage on the wait form opened by SetUploadMode(true).
            SplashScreenManager.Default.SetWaitFormDescription(barEditItem1.Caption);
            SplashScreenManager.Default.SendCommand(WaitFormProgressbar.WaitFormCommand.SetProgress, percent_comp);

            if (totalCount == 1)
            {
                barEditItem1.Caption = Utilities.TS.UploadCompleted;
                SetBarMessage("");
            }
            else
            {
                // The caption becomes completed once no uploadable tests remain, e.g. total 10
                // with 0 uploadable.
                if ((totalCount - uploadableCount) == (totalCount))
                    barEditItem1.Caption = Utilities.TS.UploadCompleted;
                SetBarMessage("");
            }
        }

        public void RefreshStatusbar()
        {
            // Resets the progress bar to zero and hides the message.
            barEditItem1.EditValue = 0;
            barEditItem1.Caption = "";
            SetBarDefault();
        }


        /// <summary>
        /// Statusbar communication message server
        /// </summary>
        /// <param name="BarMessage"></param>
        private void SetBarMessage(string BarMessage)
        {
            // An empty message hides the status item instead of showing a blank one.
            if (BarMessage == "")
                SetBarDefault();
            else
            {
                this.barMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.barMessage.Caption = BarMessage;
                this.barMessage.Refresh();
            }
        }

        private void SetBarDefault()
        {
            this.barMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barMessage.Caption = "";
        }

        public void Upload(bool ShowProgressbar = false)

        {
            // Shows the wait cursor; with nothing scanned, it returns at once.
            this.Cursor = Cursors.WaitCursor;
            if (FolderAndFiles == null)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            try
            {
                // Binds the current dataset first, so SetUploadMode can take the CurrencyManager
                // from the grid's binding.
                CompleteDataSet();

                FolderFilesTestHelper FFtestHelper = new FolderFilesTestHelper();

                // Stops before any upload when the project can't hold the total test count; the
                // finally block still resets upload mode.
                if (!_project.HasTestSaveCapacity(FFtestHelper.GetTotalTestCount(FolderAndFiles)))
                    return;
                SetUploadMode(true);

                // Job folders are created before the upload, and if that fails nothing is
                // uploaded.
                if (!_project.CreateFolders(FolderFilesTestHelper.GetJobNames(FolderAndFiles)))
                    return;

                UploadHelper ul = new UploadHelper(FolderAndFiles, "Yes", "No");

                // OptSkip in the browser decides whether duplicates are skipped.
                ul.Upload(_project, this.fileBrowser.OptSkip.Checked, ShowProgressbar);

                // Sets the bar to 100 percent, whatever the last ListChanged computed.
                barEditItem1.EditValue = 100;
                barEditItem1.Caption = Utilities.TS.UploadCompleted;
                SetBarMessage("");
            }
            catch (Exception x)
            {
                XtraMessageBox.Show(x.Message, Utilities.TS.UploadUnSucc, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                SetUploadMode(false);
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // In tester mode, the jobs are first copied from the selected tester and scanned, and
            // then the shared Upload path runs.
            if (TesterUploadMode)
            {
                SetUploadMode(true);
                RenewTesterDataview();
            }
            Upload();
        }

        public NavBarControl QuickAccessBar
        {
            get { return this.fileBrowser.QuickAccessBar; }
        }

        private void SetTesterUploadMode()
        {
            // SelectedLink is read directly, so a link must be selected when this runs.
            if (GetSelectedTester(fileBrowser.QuickAccessBar.SelectedLink.Item.Caption) != null)
                TesterUploadMode = true;
            else TesterUploadMode = false;
        }

        private void SetUploadMode(bool Mode)
        {
            // Both modes start from a hidden status message.
            SetBarDefault();
            if (!Mode)
            {
                buttonUpload.Enabled = true;

                // The handler is removed through a new delegate for the same method, which .NET
                // matches by target and method.
                if (CM != null)
                    CM.ListChanged -= new ListChangedEventHandler(cm_ListChanged);

                this.Cursor = Cursors.Default;
                SplashScreenManager.CloseForm(false);
            }
            else
            {
                if (testUploader.FoldersGrid.DataSource != null)
                    CM = this.BindingContext[testUploader.FoldersGrid.DataSource, testUploader.FoldersGrid.DataMember] as CurrencyManager;

                buttonUpload.Enabled = false;

                // Any open wait form is closed before a new locked one is shown, so only one is up
                // at a time.
                SplashScreenManager.CloseForm(false);

                SplashScreenManager.ShowForm(null, typeof(WaitFormProgressbar), true, true, false, ParentFormState.Locked);



                this.Cursor = Cursors.WaitCursor;
                if (CM != null)
                {
                    CM.ListChanged += new ListChangedEventHandler(cm_ListChanged);
                    // Refresh raises ListChanged at once, so the bar shows the starting progress
                    // before the upload begins.
                    CM.Refresh();

                }
            }
        }




        private string GetPassFailFilter()
        {
            // For example, Pass Only gives "Status='Passed'" and Fail Only gives
            // "Status='Failed'".
            string strFilter = "Status=";
            if (fileBrowser.OptPassOnly.Checked)
                strFilter = strFilter + "'Passed'";
            else if (fileBrowser.OptFailOnly.Checked)
                strFilter = strFilter + "'Failed'";
            else
                // All Tests takes every file, also one whose name tells no result.
                strFilter = "";
            return strFilter;
        }

        private void OptFilter_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both handlers re-filter from StoredTable and rebind without rescanning.
            ApplyFilter();
            CompleteDataSet();
        }

        private void optFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyFilter();
            CompleteDataSet();
        }

        /// <summary>
        /// Keeps a copy of dataset stored. So that this filter or check redundancy function, can be applied on much smaller dataset copy.
        /// This way mantaining state of files and folders.
        /// This also simplifies regenerating result list using Storedtable instead of populateTest search component.
        /// </summary>
        private void ApplyFilter()
        {
            if (FolderAndFiles == null) return;

            // Passes the working dataset, the unfiltered copy and the filter string to FFHelper.
            FolderAndFiles = FFHelper.ApplyFilter(FolderAndFiles, StoredTable, GetPassFailFilter());
        }

        private void RemoveTesters()
        {
            List<DevExpress.XtraNavBar.NavBarItem> removeItems = new List<DevExpress.XtraNavBar.NavBarItem>();
            string s;

            // Only "ITester:" items are checked; an item whose tester is gone from Testers is
            // marked for removal.
            foreach (DevExpress.XtraNavBar.NavBarItem item in QuickAccessBar.Items)
            {
                s = "";

                if (item.Caption.Contains("ITester:"))
                {
                    // GetValue(1) takes the name after the backslash, e.g. "T1" from
                    // "ITester:\T1".
                    s = item.Caption.Split("\\".ToCharArray()).GetValue(1).ToString();

                    if (!LANTEKHelper.HasTester(Testers, s))
                        removeItems.Add(item);
                }
            }

            // Removal runs after the loop over the items, so the collection isn't changed while it
            // is being enumerated.
            foreach (DevExpress.XtraNavBar.NavBarItem item in removeItems)
            {
                QuickAccessBar.Items.Remove(item);
            }
        }

        #region events to listen to anyechanges on host system. so that test uploader can be refreshed to account for any test updations.

        private void timerTesters_Tick(object sender, EventArgs e)
        {
            // Each tick (every 3000 ms when enabled) reloads the tester list, drops links to
            // testers that are gone and adds links for the current list.
            Testers = LANTEKHelper.GetTestersList();
            this.RemoveTesters();
            this.AddTesters();
        }
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker.CancellationPending)
            {

                FolderFilesTestHelper.StopDataSetPrepare = true;
                e.Cancel = true;
                bw.RunWorkerAsync();

            }
            else
            {
                barMessage.Caption = Utilities.TS.ScangSelFolTestFilPlWaitScanNew;
                this.RenewDataview();
            }
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)

        {
            if (e.Cancelled)
            {
                barMessage.Caption = "Canceled!";
                ResetDataview();
            }
            else if (e.Error != null)

            {
                barMessage.Caption = "Error: " + e.Error.Message;
                ResetDataview();
            }
            else
            {
                PopulateGridWithSearchedDataset();

                barMessage.Caption = Utilities.TS.FolScanCompld;
            }
        }
        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            barEditItem1.EditValue = e.ProgressPercentage;
            barEditItem1.Caption = e.ProgressPercentage.ToString() + Utilities.TS.PercentCompleted;
            barEditItem1.Refresh();
        }

        private void timerGridRefresh_Tick(object sender, EventArgs e)
        {
            // Runs only after shellViewer_SelectionChanged has started sThread and enabled this
            // timer; it polls until the thread has ended.
            if (!sThread.IsAlive)
            {
                // Binds the dataset built by the scan here on the UI thread, then stops polling.
                CompleteDataSet();


                barMessage.Caption = Utilities.TS.FolScanCompld;
                fileBrowser.ButtonLoadSelectedFolder.Enabled = true;
                fileBrowser.ButtonLoadSelectedFolder.SuperTip = null;

                timerGridRefresh.Enabled = false;
            }
        }
        #endregion
        /// <summary>
        /// Localize user control items
        /// </summary>
        /// <param name="TS">language file object of current project in use</param>
        public void Localize(TranslatedStrings TS)
        {
            // Item indexes follow the designer's order: All, Passed, Failed for the filter, and
            // Skip, Rename for duplicates.
            this.optFilter.Properties.Items[0].Description = TS.AllTests;
            this.optFilter.Properties.Items[1].Description = TS.AllPassed + " " + "(" + Utilities.TS.LANTEKONLY + ")";
            this.optFilter.Properties.Items[2].Description = TS.AllFailed + " " + "(" + Utilities.TS.LANTEKONLY + ")";

            this.optDuplicates.Properties.Items[0].Description = TS.Skip + " " + TS.Duplicates;
            this.optDuplicates.Properties.Items[1].Description = TS.Rename;

            this.btnUpload.Caption = TS.Upload;

            // The browser localizes its own items.
            this.fileBrowser.Localize(TS);
        }
    }
}

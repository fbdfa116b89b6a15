/*
 * Handles the main window's work on projects, jobs and tests, the clipboard, import and upload,
 * printing, language and unit settings, and the measurement tabs. Opening a project closes the
 * current one and hands the new LRSProject to the jobs explorer, the grid viewer, the report data
 * source and, while it is open, the upload browser; closing takes it back from them. Choosing a
 * job loads its tests into currentFolder.TestArray and the grid. Copy, paste, delete, edit, import
 * and upload end in RefreshProject, which rebuilds the job tree and selects the same job again.
 * Unit, wiremap and language choices go into the storage file and into Utilities and the grid, and
 * the tab handlers fill grids for whichever page is selected through FillGrid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;

namespace LANTATOR
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The result of OpenProject and CloseProject; CloseProject returns only Success, while
        /// OpenProject names the check that stopped it.
        /// </summary>
        public enum fileError { Success, NotFound, ReadOnly, OpenFailed }

        /// <summary>
        /// The longest the recent-projects menu may grow, handed to the MRU menu in the
        /// constructor.
        /// </summary>
        private const int MaxRecentProjects = 10;

        /// <summary>
        /// The upload window's file browser while it is open.
        /// </summary>
        private WinExplorer winExplorer;

        /// <summary>
        /// The texts of the current language, as the old dialogs read them from the main window.
        /// </summary>
        public TranslatedStrings tr
        {
            // Hands out TS itself, so dialogs that read tr see the same texts as the main window.
            get { return TS; }
        }

        /// <summary>
        /// Builds the long-lived helpers, wires the jobs explorer's events, then restores the saved
        /// settings; storage is created first because SaveLanguageSetting, SetUnits and SetWiremap
        /// all read it, and LocalizeAll runs after units and wiremap are set.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            storage = new ApplicationStorage();
            sAppDir = Application.StartupPath;
            testeroptions = new TesterOptions();
            Document = new System.Drawing.Printing.PrintDocument();
            report = new Report(this);
            // The recent list hangs under the File menu at menuRecentPrj, is kept under
            // Utilities.sMRURegKey, opens an entry through OnMruFile and holds at most
            // MaxRecentProjects entries.
            mruMenu = new JWC.MruStripMenuInline(fileToolStripMenuItem, menuRecentPrj, new JWC.MruStripMenu.ClickedHandler(OnMruFile), Utilities.sMRURegKey, MaxRecentProjects);

            // A selected job loads its tests; clicking a parent or nothing, or deleting a job,
            // empties the test views; a paste of tests comes back to
            // jobsExplorer_PasteItemClicked; a list refresh goes straight to the grid viewer.
            jobsExplorer.JobSelected += new JobsExplorer.JobSelectedEventHandler(jobsExplorer_JobSelected);
            jobsExplorer.ParentOrNoJobClicked += new JobsExplorer.ParentOrNoJobClickedEventHandler(ClearTestViews);
            jobsExplorer.JobDeleted += delegate (LRSFolder folder) { ClearTestViews(); };
            jobsExplorer.PasteItemClicked += new JobsExplorer.PasteItemClickedEventHandler(jobsExplorer_PasteItemClicked);
            jobsExplorer.RefreshSelectedTestsList += new JobsExplorer.RefreshSelectedTestsListEventHandler(gridViewer.RefreshDatasource);

            SaveLanguageSetting();
            // On a first run "Feet" is missing or not a bool, and the type test then gives meters
            // instead of a failing cast.
            SetUnits(storage["Feet"] is bool && (bool)storage["Feet"]);
            // In the same way, anything but a stored int under "Wiremap" gives the STD wiremap.
            SetWiremap(storage["Wiremap"] is int ? (Utilities.WiremapOptions)(int)storage["Wiremap"] : Utilities.WiremapOptions.STD);
            LocalizeAll();
            // The layout file is written in OnFormClosed; until the first close it does not exist
            // and the grid keeps its designed columns.
            if (File.Exists(GridLayoutFile))
                gridViewer.RestoreLayoutFromXML(GridLayoutFile);
        }

        /// <summary>
        /// The test grid's columns as the user left them, kept from one session to the next.
        /// </summary>
        private static string GridLayoutFile
        {
            // LocalUserAppDataPath is a folder for this user and this application, so each user
            // keeps their own column layout.
            get { return Path.Combine(Application.LocalUserAppDataPath, "TestGrid.xml"); }
        }

        /// <summary>
        /// GridViewer.Localize reads the language from the storage file, so it must be there even
        /// when no language file was found or the storage was cleared.
        /// </summary>
        internal void SaveLanguageSetting()
        {
            // Writes only when the key is missing, so a language already chosen is never replaced
            // by the current culture.
            if (storage["Language"] == null)
            {
                storage["Language"] = Utilities.currentCulture;
                storage.Save();
            }
        }

        #region Projects
        /// <summary>
        /// Closes the open project, opens the one at path and hands it to every part of the window.
        /// </summary>
        public fileError OpenProject(string path)
        {
            // A missing file is also dropped from the recent list, so the menu stops offering it,
            // and the open project stays as it was.
            if (!File.Exists(path))
            {
                MessageBox.Show(TS.PrjFileNotFound + "\n" + path, TS.OpeningProject, MessageBoxButtons.OK, MessageBoxIcon.Error);
                mruMenu.RemoveFile(path);
                mruMenu.SaveToRegistry();
                return fileError.NotFound;
            }
            // The read-only check comes before CloseProject, so a refused file also leaves the
            // open project in place.
            if ((File.GetAttributes(path) & FileAttributes.ReadOnly) != 0)
            {
                MessageBox.Show(TS.FileReadOnly + "\n" + path, TS.OpeningProject, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return fileError.ReadOnly;
            }
            // From here the old project is gone even if the new one fails to open; OpenFailed then
            // leaves the window with no project.
            CloseProject();
            StatusStripLabel.Text = TS.OpeningProject;
            LRSProject project = new LRSProject(path);
            StatusStripLabel.Text = "";
            // PrjOpen false means the LRSProject constructor could not open the file.
            if (!project.PrjOpen)
            {
                MessageBox.Show(TS.OpeningPrjFailed + "\n" + path, TS.OpeningProject, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return fileError.OpenFailed;
            }

            // Every view gets the same project object; winExplorer is only set while the upload
            // window is showing.
            currentProject = project;
            jobsExplorer.Project = project;
            jobsExplorer.InitJobList();
            jobsExplorer.LocalizeJobList();
            jobsExplorer.SetTestCountVisibility(true);
            gridViewer.Project = project;
            gridViewer.InstantFeedbackSourceString = project.FullDatabasePath;
            ReportDataSourceHelper.Project = project;
            if (winExplorer != null)
                winExplorer.Project = project;

            // Stores the parent of the project's directory, or the project path when that
            // directory has no parent; for a directory C:\Jobs\Site this stores C:\Jobs.
            storage["DBdefaultFolder"] = project.Directory.Parent != null ? project.Directory.Parent.FullName : project.Path;
            storage.Save();
            // The recent list keeps FullDatabasePath, which OnMruFile hands back to OpenProject.
            mruMenu.AddFile(project.FullDatabasePath);
            mruMenu.SaveToRegistry();
            Text = Application.ProductName + " - " + project.Name;
            // Refreshes the capacity boxes for the new database file.
            UpdateCapacity();
            return fileError.Success;
        }

        /// <summary>
        /// Works with or without a project open: the views, job list and title are reset either
        /// way.
        /// </summary>
        public fileError CloseProject()
        {
            // The test views let go of currentFolder before the project it came from is closed.
            ClearTestViews();
            if (currentProject != null)
                currentProject.Close();
            currentProject = null;
            jobsExplorer.ClearJobList();
            jobsExplorer.Project = null;
            ReportDataSourceHelper.Project = null;
            Text = Application.ProductName;
            UpdateCapacity();
            return fileError.Success;
        }

        /// <summary>
        /// Opens the file the chosen recent entry names; if it has gone, OpenProject removes the
        /// entry.
        /// </summary>
        private void OnMruFile(int number, string filename)
        {
            OpenProject(filename);
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewProject np = new NewProject(this);
            DialogResult result;
            while ((result = np.ShowDialog(this)) == DialogResult.Retry) ;
            // The open project is closed only after OK; CloseProject returns Success in every
            // case, so the second test never stops here.
            if (result != DialogResult.OK || CloseProject() != fileError.Success)
                return;
            // The two-argument constructor creates the project; it is closed at once and opened
            // again through OpenProject, so a new project gets the same set-up and recent-list
            // entry as any opened one.
            LRSProject created = new LRSProject(np.PrjName, this);
            // PrjOpen is read before Close, which decides whether the new file is opened or a
            // failure is shown.
            bool made = created.PrjOpen;
            created.Close();
            if (made)
                OpenProject(np.PrjName);
            else
                MessageBox.Show(TS.PrjCretFailed + "\n" + np.PrjName, TS.NewProject, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = DBFileOperationsHelper.Open();
            // An empty path means no file was chosen.
            if (path != "")
                OpenProject(path);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseProject();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentProject == null)
                return;
            string path = DBFileOperationsHelper.Save();
            if (path == "")
                return;
            // The source path is kept here because CloseProject sets currentProject to null.
            string source = currentProject.FullDatabasePath;
            StatusStripLabel.Text = TS.SavingPrjAs;
            // The project is closed before the copy and reopened after it: the copy when it
            // worked, else the source, so the user is back in a project whichever way the copy
            // went, unless that open fails.
            CloseProject();
            bool copied = DBFileOperationsHelper.SaveAs(source, path, true);
            StatusStripLabel.Text = "";
            if (!copied)
                MessageBox.Show(TS.SaveAsPrjFailed + "\n" + path, TS.SaveAs, MessageBoxButtons.OK, MessageBoxIcon.Error);
            OpenProject(copied ? path : source);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The layout is saved before the project closes and read back by the constructor on
            // the next start.
            gridViewer.SaveLayoutToXML(GridLayoutFile);
            CloseProject();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Reloads the job tree, the selected job's tests and the capacity after tests came into the project.
        /// </summary>
        private void RefreshProject()
        {
            if (currentProject == null)
                return;
            // The job is kept before the reload, because reselecting it below is what brings its
            // tests back.
            LRSFolder folder = currentFolder;
            // Reads the folder list again from the database, then rebuilds and relabels the tree
            // from it.
            currentProject.RefreshFolders();
            jobsExplorer.InitJobList();
            jobsExplorer.LocalizeJobList();
            // Selecting the job again reloads its tests into both views.
            if (folder != null)
                jobsExplorer.SelectFolder(folder);
            UpdateCapacity();
        }

        private void UpdateCapacity()
        {
            // The labels are localized even with no project, so CloseProject and LocalizeAll can
            // use this to reset the boxes.
            capacityBoxes.LocalizeMainLabels(TS);
            if (currentProject == null)
                return;
            // Bytes to megabytes by 1,048,576; a file of 5,242,880 bytes shows as 5.0.
            double used = new FileInfo(currentProject.FullDatabasePath).Length / 1048576.0;
            // Utilities.maxDB divided by 1024; a maxDB of 2,097,152 gives a capacity of 2048.
            double capacity = Utilities.maxDB / 1024.0;
            capacityBoxes.Caption = currentProject.Name;
            capacityBoxes.Capacity = capacity.ToString("0") + " " + TS.MB;
            capacityBoxes.UsedSpace = used.ToString("0.0") + " " + TS.MB;
            // Free space never shows below zero: with capacity 2048 and 2050.3 used it reads 0.0.
            capacityBoxes.FreeSpace = Math.Max(0, capacity - used).ToString("0.0") + " " + TS.MB;
            // The full or normal message comes from IsDBfull, not from the free-space figure
            // above.
            capacityBoxes.Message = currentProject.IsDBfull() ? TS.DBfull : TS.Normal;
        }
        #endregion

        #region Jobs and tests
        private void jobsExplorer_JobSelected(string SelectedJob, string JobType)
        {
            // The job ID comes as text and is parsed; text that is not a number throws here.
            int job = int.Parse(SelectedJob);
            string testIDs = currentProject.GetJobAllTestIDs(job);
            // getFolder may give null; then only the grid is updated and the graph view is left
            // alone.
            currentFolder = currentProject.getFolder(job);
            // No test is current after a new job is chosen; the graph view starts again at the
            // first position.
            currentTestData = null;
            currentTestPos = 0;
            if (currentFolder != null)
            {
                // Emptied first so choosing the same job twice does not hold its tests twice.
                currentFolder.TestArray.Clear();
                // The IDs are comma-separated; empty entries are skipped, so "" reads no tests and
                // "3,,7" reads tests 3 and 7.
                foreach (string id in testIDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    TEST_DATA test = currentProject.ReadTest(currentProject.Connection, job, int.Parse(id));
                    // A test that ReadTest cannot give back is left out of TestArray, so positions
                    // in the array can differ from positions in the ID list.
                    if (test != null)
                        currentFolder.TestArray.Add(test);
                }
                // The graph view is drawn only after TestArray holds all the readable tests.
                UpdateGraphView();
            }
            gridViewer.RenewTestList(job, JobType);
            gridViewer.PopulateSummaryGrid(testIDs);
            gridViewer.LocalizeSummaryGrid(TS);
            // Shows both grid panels; ClearTestViews goes back to panel 2 alone.
            gridViewer.SplitContainer.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
        }

        private void ClearTestViews()
        {
            // Undoes a job selection: no details, one grid panel, no current job or test, and an
            // empty graph view.
            gridViewer.TestDetailsGrid.DataSource = null;
            gridViewer.SplitContainer.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            currentFolder = null;
            currentTestData = null;
            ClearDataGraphView();
        }

        /// <summary>
        /// The positions in currentFolder.TestArray in the order the test list shows them.
        /// </summary>
        public List<int> DGVsortedTestIDs()
        {
            // Positions 0 to Count-1 in array order, so three tests give [0, 1, 2]; with no job
            // the list is empty.
            return currentFolder == null ? new List<int>() : Enumerable.Range(0, currentFolder.TestArray.Count).ToList();
        }

        /// <summary>
        /// The positions in currentFolder.TestArray of the tests selected in the test grid, in the
        /// order of DGVsortedTestIDs.
        /// </summary>
        public List<int> DGVselectedIndex()
        {
            // The filter string is split on commas and each test's ID is compared as text: with
            // filter "12,15" and IDs 15, 12, 20 at positions 0, 1, 2 the result is [0, 1]. With no
            // job the position list is empty, so currentFolder is never read.
            string[] selected = gridViewer.GetFilterString().Split(',');
            return DGVsortedTestIDs().Where(i => selected.Contains(currentFolder.TestArray[i].TestID.ToString())).ToList();
        }

        public void progressctrls_Update(string text)
        {
            StatusStripLabel.Text = text;
            // Each call moves the bar one step until it reaches Maximum; later calls change only
            // the text.
            if (StatusProgressBar.Value < StatusProgressBar.Maximum)
                StatusProgressBar.PerformStep();
        }

        private void TestListNavigate_Click(object sender, EventArgs e)
        {
            // With an empty list nothing is selected and the buttons do nothing.
            int count = TestListBox.Items.Count;
            if (count == 0)
                return;
            int pos = TestListBox.SelectedIndex;
            // Any sender other than First, Prev or Next goes to the last item. With nothing
            // selected the index is -1, so Prev and Next both land on 0; with 5 items and the last
            // selected, Next stays at 4.
            if (sender == FirstToolStripButton) pos = 0;
            else if (sender == PrevToolStripButton) pos = Math.Max(0, pos - 1);
            else if (sender == NextToolStripButton) pos = Math.Min(count - 1, pos + 1);
            else pos = count - 1;
            // Clearing first leaves only the new item selected when the list allows several.
            TestListBox.ClearSelected();
            TestListBox.SelectedIndex = pos;
        }

        private void editTeststoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentProject == null)
                return;
            TestEdit test = new TestEdit();
            // With a job selected the editor starts on that job's ID and name; otherwise TestEdit
            // keeps its own values.
            if (currentFolder != null)
            {
                test.id = currentFolder.FolderID;
                test.sFoldername = currentFolder.FolderName;
            }
            MultiEditForm form = new MultiEditForm(this, test);
            DialogResult result;
            while ((result = form.ShowDialog(this)) == DialogResult.Retry) ;
            if (result != DialogResult.OK)
                return;
            // The edits are written to the database and the whole project view is reloaded.
            currentProject.GlobalUpdate(test);
            RefreshProject();
        }
        #endregion

        #region Copy, cut, paste and delete tests
        /// <summary>
        /// Edit ▸ Copy or Cut: the tests selected in the test grid go on the clipboard as
        /// "IDCCOPYCSV|project file|job|test IDs|Copy or Cut", which JobsExplorer's Paste takes, in
        /// this or another running copy of the program.
        /// </summary>
        private void CopyTests_Click(object sender, EventArgs e)
        {
            // Cut comes from the Cut menu item or toolbar button; any other sender means Copy.
            CopyCutMode mode = sender == cutToolStripMenuItem || sender == CutToolStripButton ? CopyCutMode.Cut : CopyCutMode.Copy;
            // CopyFilter holds the selected test IDs; with no job chosen nothing counts as
            // selected.
            string tests = currentFolder == null ? "" : gridViewer.CopyFilter;
            if (tests == "")
            {
                MessageBox.Show(TS.NoTestsSelCopy, mode == CopyCutMode.Cut ? TS.Cut : TS.Copy, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Five fields joined by '|': the enum's name gives "Copy" or "Cut" last, e.g.
            // "IDCCOPYCSV|C:\p.db|4|12,15|Cut", which the paste handler splits and compares with
            // CopyCutMode.Cut.ToString().
            Clipboard.SetText("IDCCOPYCSV|" + currentProject.FullDatabasePath + "|" + gridViewer.CopyJob + "|" + tests + "|" + mode);
            StatusStripLabel.Text = mode == CopyCutMode.Cut ? TS.SelTestsRdyCut : TS.SelTestsRdyCopy;
        }

        private void PasteTests_Click(object sender, EventArgs e)
        {
            // Goes through JobsExplorer's own Paste, which comes back to
            // jobsExplorer_PasteItemClicked for test data.
            if (currentProject != null)
                jobsExplorer.Paste_ItemClick(sender, e);
        }

        /// <summary>
        /// JobsExplorer's Paste of clipboard text that is not a job: the tests that Copy or Cut put
        /// there go into the selected job, if they come from its tester; a cut takes them out of
        /// their job.
        /// </summary>
        private void jobsExplorer_PasteItemClicked()
        {
            string[] items = Clipboard.GetText().Split('|');
            // Text with another marker or field count is not a test copy and ends with a hint to
            // copy tests first.
            if (items.Length != 5 || items[0] != "IDCCOPYCSV")
            {
                MessageBox.Show(TS.NoTesSelPastPlSeltestsCopy, TS.Paste, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool cut = items[4] == CopyCutMode.Cut.ToString();
            // Field 1 is the source project file, field 3 the test IDs and field 4 the mode; the
            // target is the job selected in the tree. False means the tests were not added and the
            // user is told to pick a job that matches them.
            if (!currentProject.PasteTests(items[1], items[3], int.Parse(jobsExplorer.SelectedJobID), cut))
            {
                MessageBox.Show(TS.TestAddOnlCompJobPlEnsure, TS.IncompTestCopy, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // After a cut the clipboard is emptied so the same cut cannot be pasted a second time.
            if (cut)
                Clipboard.Clear();
            RefreshProject();
            // A cut from another project file changes that file, which another running copy may
            // still show as before, hence the request to refresh it.
            if (cut && items[1] != currentProject.FullDatabasePath)
                MessageBox.Show(TS.DataMovedExternalRefreshSource, TS.RefreshSourceInstance, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Edit ▸ Delete: the tests selected in the test grid leave the project, once confirmed.
        /// </summary>
        private void DeleteTests_Click(object sender, EventArgs e)
        {
            string tests = currentFolder == null ? "" : gridViewer.CopyFilter;
            if (tests == "")
            {
                MessageBox.Show(TS.NoTestsSelRemovePlSel, TS.DeleteTests, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The No button is the default, so pressing Enter keeps the tests.
            if (MessageBox.Show(TS.AreYoSurDelSelTest, TS.DeleteTests, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // The job is kept before RefreshProject so it can be selected again afterwards.
            LRSFolder folder = currentFolder;
            StatusStripLabel.Text = TS.DeletingTestsPlWait;
            currentProject.DeleteTests(tests);
            StatusStripLabel.Text = "";
            RefreshProject();
            jobsExplorer.SelectFolder(folder);
        }

        private void gridColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Puts the grid's columns back to their default; the new layout is saved at close like
            // any other.
            gridViewer.RestoreDefaultView();
        }
        #endregion

        #region Import and upload
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The folder dialog is shown only when a project is open.
            if (currentProject == null || dialog.ShowDialog(this) != DialogResult.OK)
                return;
            DirectoryInfo dir = new DirectoryInfo(dialog.SelectedPath);
            // A LANTEK I raw tree (stored_tests: JobSummary, FileSummary<n>, <job>.job\*.itf) is
            // converted first; each converted job folder is then imported as a job.
            string staged = LANTEKHelper.CreateLANTEK1Tests(currentProject, dir.FullName);
            // When the conversion left a staged folder, each *.job folder in it is one job;
            // otherwise the chosen folder itself is imported as the only job.
            foreach (DirectoryInfo job in Directory.Exists(staged) ? new DirectoryInfo(staged).GetDirectories("*.job") : new[] { dir })
            {
                // The progress bar starts again for each job, with one step per file in that job's
                // folder.
                StatusProgressBar.Value = 0;
                StatusProgressBar.Maximum = job.GetFiles().Length;
                // The new job takes the folder's name.
                new LRSFolder(job.Name).ImportTests(job, this);
            }
            // Resets the status bar and puts back the default cursor once every job is in.
            StatusProgressBar.Value = 0;
            StatusStripLabel.Text = "";
            Cursor.Current = Cursors.Default;
            RefreshProject();
        }

        private void importSignalTekMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Only .xml files are offered; the contents are checked below.
            dialog.Filter = "SignalTEK (*.xml)|*.xml";
            if (currentProject == null || dialog.ShowDialog(this) != DialogResult.OK)
                return;
            XPathDocument doc = SignalTEKFileReader.GetXMLDocument(dialog.FileName);
            // A file that cannot be read as XML or does not pass the SignalTEK check is refused
            // with an error and nothing is imported.
            if (doc == null || !SignalTEKFileReader.IsValidSignalTEKFile(SignalTEKFileReader.GetXMLNavigator(doc)))
            {
                MessageBox.Show(TS.InvalidFileName + "\n" + dialog.FileName, TS.ImportSignaltek, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The job is named after the file without its extension, so "Site A.xml" becomes job
            // "Site A".
            new LRSFolder(Path.GetFileNameWithoutExtension(dialog.FileName)).ImportTests(doc, this);
            StatusStripLabel.Text = "";
            Cursor.Current = Cursors.Default;
            RefreshProject();
        }

        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The project is reloaded after the dialog closes, whatever the dialog did.
            new TestUploadForm(this).ShowDialog(this);
            RefreshProject();
        }

        private void UploadToolStripButton_Click(object sender, EventArgs e)
        {
            if (currentProject == null)
                return;
            using (Form form = new Form())
            {
                // winExplorer is set only while this window is showing, so OpenProject and
                // LocalizeAll can reach it meanwhile; it is cleared once ShowDialog returns.
                winExplorer = new WinExplorer();
                winExplorer.Project = currentProject;
                winExplorer.Localize(TS);
                winExplorer.Dock = DockStyle.Fill;
                // WinExplorer's own Close button closes the host window.
                winExplorer.CloseButton.ItemClick += delegate { form.Close(); };
                form.Text = TS.UploadTests;
                form.Size = new Size(1000, 850);
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(winExplorer);
                // This window has no ribbon or status bar to merge WinExplorer's into: it takes its own.
                winExplorer.RibbonControl.Visible = true;
                form.Controls.Add(winExplorer.RibbonControl);
                form.Controls.Add(winExplorer.StatusBar);
                form.ShowDialog(this);
                winExplorer = null;
            }
            RefreshProject();
        }

        private void changeLogoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentProject == null)
                return;
            using (Form form = new Form())
            {
                // LogoChanger works on the open project; InitLogo runs once it sits in the form.
                LogoChanger logoChanger = new LogoChanger(currentProject);
                logoChanger.BrowseLabel = TS.Browse;
                logoChanger.SaveLabel = TS.Save;
                logoChanger.Dock = DockStyle.Fill;
                form.Text = TS.ChangeLogo;
                form.Size = new Size(420, 320);
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(logoChanger);
                logoChanger.InitLogo();
                form.ShowDialog(this);
            }
        }
        #endregion

        #region Printing
        private bool HasTestsInView()
        {
            // Print and preview need at least one test loaded for the selected job; PDF goes by
            // the grid filter instead.
            return currentFolder != null && currentFolder.TestArray.Count > 0;
        }

        // Report adds its print handlers to the document it is given, so each run takes a new one;
        // the page setup is kept in storage.
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The assignment keeps Document pointing at the newest print document, which PageSetup
            // later receives.
            if (HasTestsInView())
                report.Preview(Document = new System.Drawing.Printing.PrintDocument());
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (HasTestsInView())
                report.Print(Document = new System.Drawing.Printing.PrintDocument());
        }

        private void PDFMenuItem_Click(object sender, EventArgs e)
        {
            if (currentProject != null)
                ReportLauncher.PDF(this, gridViewer.GetFilterString(), gridViewer.GetSortOrder());
        }

        private void PageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PageSetup takes Document by reference and may replace it; storage is saved after it
            // returns.
            report.PageSetup(ref Document);
            storage.Save();
        }

        private void HeadFootToolStripmenuItem_Click(object sender, EventArgs e)
        {
            new HeaderFooterForm(this).ShowDialog(this);
        }

        public Bitmap drawWiremap(TEST_DATA td, int target)
        {
            // A new helper per call; the test and target go through unchanged.
            return new TPWiremapHelper().drawWiremap(td, target);
        }

        public Bitmap drawSTWiremap(TEST_DATA td, int target)
        {
            return new STWiremapHelper().drawSTWiremap(td, target);
        }
        #endregion

        #region Language and view settings
        private void Language_Click(object sender, EventArgs e)
        {
            // The item's Tag holds the language name.
            LanguageHelper.SetLanguageByName((string)((ToolStripItem)sender).Tag);
            // SetLanguage saved the choice in its own copy of the storage file.
            storage.ReLoad();
            // Every text on the window and in the helpers is set again in the new language.
            LocalizeAll();
        }

        private void Units_Click(object sender, EventArgs e)
        {
            // Feet only for the feet item; any other sender means meters.
            SetUnits(sender == feetToolStripMenuItem);
            storage["Feet"] = Utilities.bIsFeet;
            storage.Save();
            // Mode 0 recalculates the grid for units, where Wiremap_Click uses 1; -1 stands for no
            // job.
            gridViewer.UpdateValues(0, currentProject, currentFolder != null ? currentFolder.FolderID : -1);
            if (currentFolder != null)
            {
                // The summary grid is filled again because its values depend on the unit.
                gridViewer.PopulateSummaryGrid(currentProject.GetJobAllTestIDs(currentFolder.FolderID));
                gridViewer.LocalizeSummaryGrid(TS);
            }
            RedrawTest();
        }

        private void Wiremap_Click(object sender, EventArgs e)
        {
            // The item's Tag holds a WiremapOptions; it is stored as an int, as the constructor
            // reads it back.
            SetWiremap((Utilities.WiremapOptions)((ToolStripItem)sender).Tag);
            storage["Wiremap"] = (int)Utilities.wmpOptions;
            storage.Save();
            gridViewer.UpdateValues(1, currentProject, currentFolder != null ? currentFolder.FolderID : -1);
            RedrawTest();
        }

        private void SetUnits(bool feet)
        {
            // Utilities.bIsFeet is the unit that the grid, report and tabs format lengths with.
            Utilities.bIsFeet = feet;
            feetToolStripMenuItem.Checked = feet;
            meterToolStripMenuItem.Checked = !feet;
            gridViewer.UnitType = feet ? UnitType.Feet : UnitType.Meters;
            // The report data source takes the same unit as the grid.
            ReportDataSourceHelper.UnitType = gridViewer.UnitType;
        }

        private void SetWiremap(Utilities.WiremapOptions option)
        {
            Utilities.wmpOptions = option;
            foreach (ToolStripMenuItem item in wiremapToolStripMenuItem.DropDownItems)
                item.Checked = (Utilities.WiremapOptions)item.Tag == option;
            gridViewer.WiremapType = option;
        }

        private void RedrawTest()
        {
            // With no test shown there is nothing to redraw.
            if (currentTestData == null)
                return;
            testDetailsBoxDraw();
            // Calls the tab handler with no event arguments to fill the selected tab again.
            TestTabControl_Selected(this, null);
        }

        private void LocalizeAll()
        {
            // Texts first, then the helpers' texts, then the capacity labels; tabs of a shown test
            // are rebuilt so their titles change too.
            Localize();
            jobsExplorer.LocalizeJobList();
            gridViewer.Localize(TS, true);
            gridViewer.LocalizeSummaryGrid(TS);
            if (winExplorer != null)
                winExplorer.Localize(TS);
            UpdateCapacity();
            if (currentTestData != null)
            {
                InitTestTabs();
                RedrawTest();
            }
        }

        private void Localize()
        {
            fileToolStripMenuItem.Text = TS.File;
            // A menu item and its toolbar button share one text through the chained assignment.
            newToolStripMenuItem.Text = NewToolStripButton.Text = TS.New;
            openToolStripMenuItem.Text = OpenToolStripButton.Text = TS.Open;
            closeToolStripMenuItem.Text = TS.Close;
            saveAsToolStripMenuItem.Text = SaveToolStripButton.Text = TS.SaveAs;
            importToolStripMenuItem.Text = TS.Import;
            importSignalTekMenuItem.Text = TS.ImportSignaltek;
            PageSetupToolStripMenuItem.Text = TS.PageSetup;
            printPreviewToolStripMenuItem.Text = TS.PrintPreview;
            printToolStripMenuItem.Text = PrintToolStripButton.Text = TS.Print;
            PDFMenuItem.Text = TS.PrintPDF;
            menuRecentPrj.Text = TS.RecentProjects;
            exitToolStripMenuItem.Text = TS.Exit;
            editToolStripMenuItem.Text = TS.Edit;
            editTeststoolStripMenuItem.Text = TS.EditTests;
            cutToolStripMenuItem.Text = CutToolStripButton.Text = TS.Cut;
            copyToolStripMenuItem.Text = CopyToolStripButton.Text = TS.Copy;
            pasteToolStripMenuItem.Text = PasteToolStripButton.Text = TS.Paste;
            deleteToolStripMenuItem.Text = DelToolStripButton.Text = TS.Delete;
            gridColumnsToolStripMenuItem.Text = TS.DefaultCols;
            optionsToolStripMenuItem.Text = TS.Options;
            languageToolStripMenuItem.Text = TS.Language;
            englishToolStripMenuItem.Text = TS.English;
            franToolStripMenuItem.Text = TS.French;
            deutchToolStripMenuItem.Text = TS.German;
            italianoToolStripMenuItem.Text = TS.Italian;
            espaToolStripMenuItem.Text = TS.Spanish;
            chineseToolStripMenuItem.Text = TS.Chinese;
            portugueseBToolStripMenuItem.Text = TS.Portuguese;
            unitsColumnsToolStripMenuItem.Text = TS.Units;
            feetToolStripMenuItem.Text = TS.feet;
            meterToolStripMenuItem.Text = TS.meters;
            wiremapToolStripMenuItem.Text = TS.WiremapType;
            standardToolStripMenuItem.Text = TS.WiremapStandard;
            HeadFootToolStripmenuItem.Text = TS.HeadersFooters;
            changeLogoToolStripMenuItem.Text = TS.ChangeLogo;
            testsToolStripMenuItem.Text = TS.Tests;
            uploadToolStripMenuItem.Text = TS.Upload;
            FindTesterToolStripButton.Text = TS.FindTester;
            UploadToolStripButton.Text = TS.UploadTests;

            GridViewTab.Text = TS.GridView;
            GraphViewTab.Text = TS.GraphView;
            testListLabel.Text = TS.Tests;
            FirstToolStripButton.Text = TS.First;
            PrevToolStripButton.Text = TS.Prev;
            NextToolStripButton.Text = TS.Next;
            LastToolStripButton.Text = TS.Last;
            testDetailsBox.Text = TS.Details;
            TestTypeLabel.Text = TS.COL_TestType;
            CableNameLabel.Text = TS.COL_CableName;
            ManufacturerLabel.Text = TS.ManufacturerCable;
            TesterLabel.Text = TS.COL_Tester;
            DateTimeLabel.Text = TS.DateTime;
            TestStdLabel.Text = TS.COL_TestStd;
            FreqRangeLabel.Text = TS.FreqRange;
            CompanyLabel.Text = TS.Company;
            ContractorLabel.Text = TS.Contractor;
            OperatorLabel.Text = TS.Operator;
            FWVersionLabel.Text = TS.FWVersion;
            AdapterLabel.Text = TS.Adapter;
            UserNoteslabel.Text = TS.UserNotes;

            SummaryTab.Text = TS.Summary;
            WiremapTab1.Text = TS.Wiremap;
            PairDataTab.Text = TS.PairData;
            ReturnLossTab.Text = TS.ReturnLoss;
            AttenuationTab.Text = TS.Attenuation;
            NextTab.Text = TS.NEXT;
            PSNextTab.Text = TS.PSNEXT;
            ACRNTab.Text = TS.ACRN;
            PSACRNTab.Text = TS.PSACRN;
            ACRFTab.Text = TS.ACRF;
            PSACRFTab.Text = TS.PSACRF;
            Fibertab1.Text = TS.Fiber;
            FiberPower.Text = TS.PowerMeter;
            LengthLabel.Text = TS.Length;
            S_SummaryTab.Text = TS.Summary;
            S_WiremapTab.Text = TS.Wiremap;
            S_LinkTab.Text = TS.sLINKEstablishmentTest;
            S_PerformanceTab.Text = TS.sPerformanceTest;
            S_DHCPTab.Text = TS.sDHCPTest;
            S_PingTab.Text = TS.sPINGTest;
            S_FiberTab.Text = TS.Fiber;
            splitContainer4.Panel1.Text = TS.NearEnd;
            // The near- and far-end attenuation titles join two texts, e.g. "Attenuation - Near
            // End".
            label_ATTEN_NE.Text = TS.Attenuation + " - " + TS.NearEnd;
            label_ATTEN_FE.Text = TS.Attenuation + " - " + TS.FarEnd;
            LenLabel.Text = TS.Length;
        }
        #endregion

        #region Measurement tabs
        /// <summary>
        /// Fills a grid with one row per string list under the given column titles; rows longer
        /// than the titles get untitled columns.
        /// </summary>
        private static void FillGrid(DataGridView grid, string[] titles, IEnumerable rows)
        {
            // Rows go before columns; the grid is rebuilt from nothing on each call.
            grid.Rows.Clear();
            grid.Columns.Clear();
            foreach (string title in titles)
                grid.Columns.Add("", title);
            // A null row is skipped; with three titles and a row of five cells, two untitled
            // columns are added, and shorter rows leave their last cells empty.
            foreach (IList row in rows)
            {
                if (row == null)
                    continue;
                while (grid.Columns.Count < row.Count)
                    grid.Columns.Add("", "");
                object[] cells = new object[row.Count];
                row.CopyTo(cells, 0);
                grid.Rows.Add(cells);
            }
        }

        private void ProcessTPTabs()
        {
            TwistedPair tp = currentTestData.TP;
            TabPage tab = TestTabControl.SelectedTab;
            // The ten column titles that both sub-test grids share.
            string[] subTestTitles = { TS.sPair, TS.sResult, TS.sFreq, TS.sValue, TS.sLimit, TS.sMargin, TS.sWorstValue, TS.WorstFreq, TS.WorstLimit, TS.WorstMargin };
            if (tab == SummaryTab)
            {
                List<IList> rows = new List<IList>();
                // The length and capacitance summaries are worked out again in the units now chosen.
                tp.LENGTH.initSummaryData(tp.AutoTestVec);
                tp.CAPACITANCE.initSummaryData(tp.AutoTestVec);
                // Each bit of AutoTestVec that is set adds that measurement's row, so tests not
                // run leave no row.
                if ((tp.AutoTestVec & (uint)testGroupType.WIREMAP) != 0) rows.Add(tp.WIREMAP.BriefReport());
                if ((tp.AutoTestVec & (uint)testGroupType.LENGTH) != 0) rows.Add(tp.LENGTH.getBriefReport());
                if ((tp.AutoTestVec & (uint)testGroupType.RESISTANCE) != 0) rows.Add(tp.RESISTANCE.getBriefReport());
                if ((tp.AutoTestVec & (uint)testGroupType.CAPACITANCE) != 0) rows.Add(tp.CAPACITANCE.getBriefReport());
                if ((tp.AutoTestVec & (uint)testGroupType.IMPEDANCE) != 0) rows.Add(tp.IMPEDANCE.getBriefReport());
                if ((tp.AutoTestVec & (uint)testGroupType.DELAY) != 0)
                {
                    rows.Add(tp.DELAY.getPropDelayBriefReport());
                    rows.Add(tp.DELAY.getDelaySkewBriefReport());
                }
                // One row per measured sub-test; a value of 12.34 at 100 MHz reads "12.3 dB @
                // 100.0 MHz", and DhRh sits under the untitled fourth column.
                foreach (SubTest subTest in MeasuredSubTests(tp))
                    rows.Add(new string[] { Utilities.formatTestName(subTest.TestType), subTest.getTestResultOverall(),
                        subTest.uData.Value.ToString("0.0") + " " + TS.sdB + " @ " + subTest.uData.Freq.ToString("0.0") + " " + TS.sMHz,
                        subTest.uData.DhRh, subTest.uData.Pair, subTest.uData.Limit.ToString("0.0"), subTest.uData.Margin.ToString("0.0") });
                FillGrid(summaryDataGridView, new string[] { TS.sTest, TS.sResult, TS.sValue, "", TS.sPair, TS.sLimit, TS.sMargin }, rows);
                UserNotesTextBox.Text = currentTestData.UserNotes;
            }
            else if (tab == WiremapTab1)
            {
                // Target 0 is handed to drawWiremap; the fault list comes from the wiremap read
                // with the test's header.
                wiremapPic.Image = drawWiremap(currentTestData, 0);
                WiremapDetails.Items.Clear();
                WiremapDetails.Items.AddRange(tp.WIREMAP.FaultList(currentTestData.Header).ToArray());
            }
            else if (tab == PairDataTab)
            {
                List<IList> rows = new List<IList>();
                if ((tp.AutoTestVec & (uint)testGroupType.LENGTH) != 0) rows.Add(tp.LENGTH.getReportData());
                if ((tp.AutoTestVec & (uint)testGroupType.DELAY) != 0)
                {
                    rows.Add(tp.DELAY.getPropDelayResults());
                    rows.Add(tp.DELAY.getDelaySkewResults());
                }
                if ((tp.AutoTestVec & (uint)testGroupType.RESISTANCE) != 0) rows.Add(tp.RESISTANCE.getReportData());
                if ((tp.AutoTestVec & (uint)testGroupType.HEADROOM) != 0) rows.Add(tp.HEADROOM.getReportData());
                if ((tp.AutoTestVec & (uint)testGroupType.CAPACITANCE) != 0) rows.Add(tp.CAPACITANCE.getResults());
                if ((tp.AutoTestVec & (uint)testGroupType.IMPEDANCE) != 0) rows.Add(tp.IMPEDANCE.getResults());
                // The first column names the row; the rest are the pair names, skipping the first
                // entry and any null.
                List<string> titles = new List<string> { TS.sTest };
                titles.AddRange(tp.LENGTH.SPairs.Skip(1).Where(p => p != null));
                FillGrid(dataGridView4, titles.ToArray(), rows);
            }
            else
            {
                // Maps the selected tab to its sub-test; any other tab gives null and nothing is
                // drawn.
                SubTest subTest = tab == ReturnLossTab ? (SubTest)tp.RETURNLOSS : tab == AttenuationTab ? (SubTest)tp.ATTENUATION
                    : tab == NextTab ? (SubTest)tp.NEXT : tab == PSNextTab ? (SubTest)tp.PSNEXT : tab == ACRNTab ? (SubTest)tp.ACRN
                    : tab == PSACRNTab ? (SubTest)tp.PSACRN : tab == ACRFTab ? (SubTest)tp.ACRF : tab == PSACRFTab ? (SubTest)tp.PSACRF : null;
                if (subTest == null)
                    return;
                // SUBTEST is what SubTestGrid_DoubleClick checks and zooms.
                tp.SUBTEST = subTest;
                // One splitContainer4 serves every sub-test tab: adding it to this tab takes it
                // out of the tab that held it.
                tab.Controls.Add(splitContainer4);
                FillGrid(dataGridView_NE, subTestTitles, subTest.getSubTestDataStrings_NE());
                FillGrid(dataGridView_FE, subTestTitles, subTest.getSubTestDataStrings_FE());
            }
        }

        /// <summary>
        /// Yields the sub-tests that were run, in the order of the summary rows.
        /// </summary>
        private static IEnumerable<SubTest> MeasuredSubTests(TwistedPair tp)
        {
            if ((tp.AutoTestVec & (uint)testGroupType.ATTEN) != 0) yield return tp.ATTENUATION;
            if ((tp.AutoTestVec & (uint)testGroupType.RETURNLOSS) != 0) yield return tp.RETURNLOSS;
            if ((tp.AutoTestVec & (uint)testGroupType.NEXT) != 0) yield return tp.NEXT;
            if ((tp.AutoTestVec & (uint)testGroupType.ACR_N) != 0) yield return tp.ACRN;
            if ((tp.AutoTestVec & (uint)testGroupType.ACR_F) != 0) yield return tp.ACRF;
            if ((tp.AutoTestVec & (uint)testGroupType.PSNEXT) != 0) yield return tp.PSNEXT;
            if ((tp.AutoTestVec & (uint)testGroupType.PSACR_N) != 0) yield return tp.PSACRN;
            if ((tp.AutoTestVec & (uint)testGroupType.PSACR_F) != 0) yield return tp.PSACRF;
        }

        /// <summary>
        /// Double-clicking a sub-test table zooms its chart, near end or far end.
        /// </summary>
        private void SubTestGrid_DoubleClick(object sender, EventArgs e)
        {
            // Zooms only when a twisted-pair sub-test has been shown; 0 for the near-end grid, 1
            // for any other sender.
            if (currentTestData != null && currentTestData.TP != null && currentTestData.TP.SUBTEST != null)
                currentTestData.TP.chartFX_UserZoom(this, sender == dataGridView_NE ? 0 : 1);
        }

        private void ProcessFiberTabs()
        {
            Fiber fiber = currentTestData.Fiber;
            if (TestTabControl.SelectedTab == FiberPower)
            {
                // A single row from the power meter results.
                FillGrid(PowerGridView, new string[] { TS.sResult, TS.sWavelength, TS.sCoreDia, "dBm", "dBm", "µW", TS.sLoss, "" },
                    new IList[] { fiber.getPowerStrs() });
            }
            else if (TestTabControl.SelectedTab == Fibertab1)
            {
                string[] attenTitles = { TS.sResult, TS.sWavelength, TS.sCoreDia, TS.sLoss, TS.sLimit, TS.sMargin };
                FillGrid(AttenGridView_NE, attenTitles, fiber.getAtten_NE());
                FillGrid(AttenGridView_FE, attenTitles, fiber.getAtten_FE());
                // The length title carries the current length unit.
                FillGrid(LenGridView_NE, new string[] { TS.sResult, TS.Length + " (" + Utilities.LengthUnit(true) + ")", TS.sLimit, "" }, fiber.getLength_NE());
                UserNotesTextBox.Text = currentTestData.UserNotes;
            }
        }

        private void ProcessTDRTabs()
        {
            // Only the TDR page is filled here.
            if (TestTabControl.SelectedTab != TDRtab)
                return;
            TDR tdr = currentTestData.Tdr;
            LengthTextBox.Text = tdr.Length.ToString("0.0") + " " + Utilities.LengthUnit(true);
            // No chart without a project; the second argument is true when the test type equals
            // Utilities.sTDR.
            panel1.BackgroundImage = currentProject == null ? null
                : tdr.GetChartImage(currentProject.GetTDRGraphData(currentTestData.TestID), currentTestData.TestType == Utilities.sTDR);
        }

        /// <summary>
        /// Adds the pages of the SignalTEK results that the test holds.
        /// </summary>
        private void InitSTTabs()
        {
            // Without SignalTEK data no SignalTEK pages are added.
            if (currentTestData.ST == null)
                return;
            uint tests = currentTestData.ST.AutoTestVec;
            TestTabControl.Controls.Add(S_SummaryTab);
            // Image 0 when testResult is 0, else 1.
            S_SummaryTab.ImageIndex = currentTestData.ST.testResult == 0 ? 0 : 1;
            AddSTTab(S_WiremapTab, tests, AUTOTEST.WiremapAutoTestVecFlag);
            AddSTTab(S_LinkTab, tests, AUTOTEST.LinkAutoTestVecFlag);
            AddSTTab(S_FiberTab, tests, AUTOTEST.FiberAutoTestVecFlag);
            // One performance page covers the cable, VoIP, video and web tests; any of them adds
            // it.
            if ((tests & (uint)(AUTOTEST.CableAutoTestVecFlag | AUTOTEST.VoIPAutoTestVecFlag | AUTOTEST.VideoAutoTestVecFlag | AUTOTEST.WebBrowserAutoTestVecFlag)) != 0)
                TestTabControl.Controls.Add(S_PerformanceTab);
            AddSTTab(S_DHCPTab, tests, AUTOTEST.DHCPAutoTestVecFlag);
            AddSTTab(S_PingTab, tests, AUTOTEST.PINGAutoTestVecFlag);
        }

        private void AddSTTab(TabPage tab, uint tests, AUTOTEST flag)
        {
            // Adds the page only when its flag is set in the test's AutoTestVec.
            if ((tests & (uint)flag) != 0)
                TestTabControl.Controls.Add(tab);
        }

        private void ProcessSTTabs()
        {
            ST_TEST st = currentTestData.ST;
            TabPage tab = TestTabControl.SelectedTab;
            if (tab == S_SummaryTab)
            {
                List<IList> rows = new List<IList>();
                // Each summary row appears only when its flag is set; AddSTSummary reads the
                // result as pass or fail.
                AddSTSummary(rows, AUTOTEST.WiremapAutoTestVecFlag, TS.Wiremap, st.S_WIREMAP.getTestResult());
                AddSTSummary(rows, AUTOTEST.LinkAutoTestVecFlag, TS.sLINKEstablishmentTest, st.S_LINK.getTestResult());
                AddSTSummary(rows, AUTOTEST.CableAutoTestVecFlag, TS.sPerformanceTest + ", " + TS.sCable, st.S_CABLE.getTestResult());
                AddSTSummary(rows, AUTOTEST.VoIPAutoTestVecFlag, TS.sPerformanceTest + ", " + TS.sVOIP, st.S_VOIP.getTestResult());
                AddSTSummary(rows, AUTOTEST.VideoAutoTestVecFlag, TS.sPerformanceTest + ", " + TS.sVideo, st.S_VIDEO.getTestResult());
                AddSTSummary(rows, AUTOTEST.WebBrowserAutoTestVecFlag, TS.sPerformanceTest + ", " + TS.sWeb, st.S_WEB.getTestResult());
                AddSTSummary(rows, AUTOTEST.DHCPAutoTestVecFlag, TS.sDHCPTest, st.S_DHCP.getTestResult());
                AddSTSummary(rows, AUTOTEST.PINGAutoTestVecFlag, TS.sPINGTest, st.S_PING.getTestResult());
                FillGrid(S_SGridView, new string[] { TS.sTest, TS.sResult }, rows);
                S_UserNotesTextBox.Text = currentTestData.UserNotes;
            }
            else if (tab == S_WiremapTab)
            {
                S_wiremapPic.Image = drawSTWiremap(currentTestData, 0);
                S_WiremapDetails.Items.Clear();
                S_WiremapDetails.Items.AddRange(st.S_WIREMAP.FaultList().ToArray());
                nvpValue.Text = "NVP " + st.S_WIREMAP.NVP;
                FillGrid(S_W_GridView, new string[] { TS.Pair, TS.Length, TS.sSkew }, st.S_WIREMAP.getDataStrings());
            }
            else if (tab == S_LinkTab)
                FillGrid(S_L_GridView, new string[] { TS.sStatus, TS.sRate, TS.sDuplex, TS.sMDI }, new IList[] { st.S_LINK.getDataStrings() });
            else if (tab == S_FiberTab)
                FillGrid(S_F_GridView, new string[] { TS.sDirection, TS.sRxCalibration, TS.sRxPower, TS.sLoss }, new IList[] { st.S_FIBER.getDataStrings() });
            else if (tab == S_PerformanceTab)
            {
                List<IList> rows = new List<IList>();
                // flags[i] goes with tests[i], so both arrays must stay in the same order.
                AUTOTEST[] flags = { AUTOTEST.CableAutoTestVecFlag, AUTOTEST.VoIPAutoTestVecFlag, AUTOTEST.VideoAutoTestVecFlag, AUTOTEST.WebBrowserAutoTestVecFlag };
                S_Performance[] tests = { st.S_CABLE, st.S_VOIP, st.S_VIDEO, st.S_WEB };
                for (int i = 0; i < tests.Length; i++)
                    if ((st.AutoTestVec & (uint)flags[i]) != 0)
                        rows.Add(tests[i].getDataStrings());
                FillGrid(S_PER_Grid, new string[] { TS.sThreshold, TS.sDuration, TS.sTransmit, TS.sReceive, TS.sError }, rows);
            }
            else if (tab == S_DHCPTab)
                FillGrid(S_D_GridView, new string[] { TS.Type, TS.sAddress, TS.sRouter, TS.sServer, TS.sSubnetMask, TS.sDomain }, new IList[] { st.S_DHCP.getDataStrings() });
            else if (tab == S_PingTab)
                FillGrid(S_P_GridView, new string[] { TS.sAddress, TS.sInterval, TS.sSize, TS.sCount, TS.sTransmit, TS.sReceive, TS.sErrors, TS.sThreshold, TS.sTarget, TS.sRoundTrip },
                    new IList[] { st.S_PING.getDataStrings() });
        }

        private void AddSTSummary(List<IList> rows, AUTOTEST flag, string name, ushort result)
        {
            // Result 0 reads as pass; any other value as fail.
            if ((currentTestData.ST.AutoTestVec & (uint)flag) != 0)
                rows.Add(new string[] { name, result == 0 ? TS.sPass : TS.sFail });
        }
        #endregion
    }
}

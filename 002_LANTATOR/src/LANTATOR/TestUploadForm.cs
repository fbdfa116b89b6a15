/*
 * Lets the user choose a project, a source (a connected tester or the local computer), a test
 * filter and how duplicates are handled, then moves tests into the project through TestUpload
 * objects and shows progress in the label and instructions box. The flow runs in steps: picking a
 * list entry calls SetState(Tester), choosing the Select filter lists folders into treeViewMS1,
 * and the Upload button runs the transfer and then changes its caption to OK so that the next
 * click closes the form. MF, SelectedTester, UploadSelected and originalMS carry state between
 * these handlers, so the Select listing has to run before a Select upload. Escape steps back a
 * stage, cancels a running upload or closes the form. ArchiveTests can zip an upload folder and
 * then deletes its job folders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using TreeViewMS;
using System.Management;
using System.Runtime.InteropServices;
using System.Data.SqlServerCe;
using Chilkat;

namespace LANTATOR
{
    public partial class TestUploadForm : Form
    {
        /// <summary>
        /// Added to project names to build the database file path, and searched for with IndexOf
        /// when a file name from the combo box is trimmed.
        /// </summary>
        const string DotSDF = ".sdf";
        /// <summary>
        /// Main form that supplies the translated strings (tr), the current project, the tester
        /// options and the open and close project calls used across this form.
        /// </summary>
        private MainForm MF;
        /// <summary>
        /// Created only when the Select filter lists folders from the local computer;
        /// buttonUploadTests_Click reuses this same instance for PCSelectedTests, so that listing
        /// must run first.
        /// </summary>
        private TestUpload UploadSelected;
        /// <summary>
        /// Replaced by buttonCheckForTesters_Click after its ports are closed; its UploadInProgress
        /// flag is raised around each tester transfer.
        /// </summary>
        private TesterManager TesterMgr;
        /// <summary>
        /// Names of the testers found, taken from TesterMgr.GetList(); ListTesters shows them and
        /// then appends the local-computer entry.
        /// </summary>
        private ArrayList testerlist = new ArrayList();
        /// <summary>
        /// Filled by TesterMgr.GetTester, either from ListTesters (first tester found) or from the
        /// user's list selection, and then used for connection checks and tester uploads.
        /// </summary>
        private Tester SelectedTester;
        private TesterOptions Options;
        /// <summary>
        /// Receives the error text from IsConnected; buttonUploadTests_Click shows it in a message
        /// box when the tester has gone away.
        /// </summary>
        private string messages = string.Empty;
        /// <summary>
        /// Skip matches radioButtonSkip, and Rename matches radioButtonOverwrite, whose caption is
        /// Rename.
        /// </summary>
        public enum DuplicateTests { Skip, Rename };
        /// <summary>
        /// Filter set by the four filter radio buttons; Selected sends the upload through the
        /// tree-based calls, and the other values are passed to PCFolders or All.
        /// </summary>
        private TestTypes uploadtests;
        /// <summary>
        /// Static, so code outside this form can read the choice; the constructor resets it to Skip
        /// to match radioButtonSkip, which the designer checks by default.
        /// </summary>
        public static DuplicateTests duplicatetests = DuplicateTests.Skip;
        /// <summary>
        /// Four standard instruction lines (project, tester, filter, press upload); indexes 2 and 3
        /// are reused whenever the step changes.
        /// </summary>
        private string[] OriginalInstructions = new string[4];
        /// <summary>
        /// Steps applied by SetState; Done has no actions of its own.
        /// </summary>
        private enum TestUploadState { Initial, Tester, Select, Upload, Done };
        /// <summary>
        /// Set only by Escape while uploadInProgress is true, and cleared at the start of each
        /// upload.
        /// </summary>
        public bool cancelUploadInProgress;
        /// <summary>
        /// True while a folder listing or an upload runs; ProcessDialogKey uses it to choose
        /// between cancelling and closing.
        /// </summary>
        public bool uploadInProgress;
        /// <summary>
        /// Clones of the tree taken when Select is chosen; after a tester upload of selected tests
        /// they are added back into treeViewMS1.
        /// </summary>
        private TreeViewMS.TreeViewMS originalMS;
        /// <summary>
        /// The open project's directory and name, used to reopen it when a new project fails to
        /// open and as the base for project names typed into the combo box.
        /// </summary>
        private string CurrentProjectDir, CurrentProjectName;

        /// <summary>
        /// Win32 call that reports space on the volume holding the given directory; the first out
        /// value is the number of bytes available to the calling user.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Auto)]
        static extern int GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailable, out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);

        /// <summary>
        /// Returns true only when the available bytes exceed threshold, which is in bytes; for
        /// example 5,000,000 free against a threshold of 1,000,000 gives true, while equal values
        /// give false.
        /// </summary>
        public bool checkDiskSpaceAvailable(string path, double threshold)
        {
            ulong lpFreeBytesAvailable;
            ulong lpTotalNumberOfBytes;
            ulong lpTotalNumberOfFreeBytes;
            GetDiskFreeSpaceEx( path, out lpFreeBytesAvailable, out lpTotalNumberOfBytes, out lpTotalNumberOfFreeBytes);
            if ((double)lpFreeBytesAvailable > threshold) return true;
            else return false;
        }

        /// <summary>
        /// Marking the wheel event as handled keeps the open project from changing while the user
        /// scrolls over the closed combo box.
        /// </summary>
        private void comboBoxProject_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true; // prevent mousewheel changing selected item
        }

        /// <summary>
        /// Intercepts Escape before the default dialog handling; every key, Escape included, is
        /// still passed to the base class afterwards.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Escape:
                    // While the selection group is enabled (a source has been chosen), Escape
                    // steps back to choosing a tester instead of closing.
                    if (groupBoxSelectTests.Enabled == true)
                    {
                            InitialState(); 
                            ListTesters(ref testerlist);
                            // Hides the status label only when nothing left text in it during the
                            // reset and the relisting.
                            if (labelStatus.Text == string.Empty) labelStatus.Visible = false;
                            this.textBoxInstructions.Lines = OriginalInstructions;
                            buttonUploadTests.Enabled = false;
                    }
                    else
                    {
                        // Outside the selection step, Escape flags a running upload to stop, or
                        // closes the form when nothing is running.
                        if (uploadInProgress) cancelUploadInProgress = true; 
                        else this.Close();
                    }
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }


        /// <summary>
        /// Swaps the designer captions for translated ones; the constructor calls it before MF is
        /// assigned, so the strings come from the argument.
        /// </summary>
        private void TranslateText(TranslatedStrings tr)
        {
            this.Text = tr.TestUpload;
            this.groupBoxConnectTester.Text = tr.Testers;
            this.radioButtonFailed.Text = tr.AllFailed;
            this.radioButtonPassed.Text = tr.AllPassed;
            this.groupBoxFilterTests.Text = tr.Filter;
            this.radioButtonSelect.Text = tr.Select;
            this.radioButtonAll.Text = tr.AllTests;
            this.groupBoxDuplicateTests.Text = tr.Duplicates;
            this.radioButtonOverwrite.Text = tr.Rename;
            this.radioButtonSkip.Text = tr.Skip;
            this.groupBoxSelectTests.Text = tr.SelectTeststoUpload;
            this.buttonUploadTests.Text = tr.Upload;
            this.buttonBrowseProjects.Text = tr.Open;
            buttonNewProject.Text = tr.New;
            this.groupBoxProject.Text = tr.Project;

            // Starts the status label empty.
            this.labelStatus.Text = string.Empty;

        }


        /// <summary>
        /// Order matters here: the controls exist only after InitializeComponent, MF must be set
        /// before InitialState and ListTesters read MF.tr and MF.currentProject, and TesterMgr must
        /// exist before ListTesters calls GetTester.
        /// </summary>
        public TestUploadForm(MainForm mainform)
        {
            InitializeComponent();

            TranslateText(mainform.tr);
            // The wait cursor stays up while testers are searched for; TestUploadForm_Closing
            // refuses to close while it shows.
            this.Cursor = Cursors.WaitCursor;
           
            MF = mainform;
            Options = MF.testeroptions;
            uploadInProgress = false;
            cancelUploadInProgress = false;
            OriginalInstructions[0] = MF.tr.SelectaProject;
            OriginalInstructions[1] = MF.tr.SelectaTester;
            OriginalInstructions[2] = MF.tr.Selectfilteringtype;
            OriginalInstructions[3] = MF.tr.PressUpload;
            textBoxInstructions.Lines = OriginalInstructions;
            // The manager receives the list view and status label by reference, and the list from
            // its GetList replaces testerlist.
            TesterMgr = new TesterManager(ref testerlist, ref listViewTesters,ref labelStatus, MF, Options);
            testerlist = TesterMgr.GetList();

            InitialState();
            ListTesters(ref testerlist);
            ListProjects();
            // Without an open project the tester group stays disabled, so nothing can be uploaded
            // until a project is chosen.
            if ((MF.currentProject != null))
            {
                // Creates a missing project directory so that later uploads have somewhere to
                // write.
                if (!MF.currentProject.Directory.Exists) MF.currentProject.Directory.Create();
                CurrentProjectDir = MF.currentProject.Directory.FullName;
                CurrentProjectName = MF.currentProject.Name;
            }
            else groupBoxConnectTester.Enabled = false;
            // Resets the static choice, which may still hold Rename from an earlier instance of
            // the form.
            duplicatetests = DuplicateTests.Skip;
            this.Cursor = Cursors.Arrow;
            // The Closing handler is attached last, after the cursor is back to the arrow.
            this.Closing +=
        new System.ComponentModel.CancelEventHandler(this.TestUploadForm_Closing);
        }



        /// <summary>
        /// Rebuilds the tester list with the list view disabled so that no click lands while its
        /// items are replaced; the mask and name are not used.
        /// </summary>
        private void USBInserted(int aMask, string name)
        {
            listViewTesters.Enabled = false;
            InitialState();
            ListTesters(ref testerlist); // do not call ListProjects since this resets the project name
            this.textBoxInstructions.Lines = OriginalInstructions;
            listViewTesters.Enabled = true;
        }

        /// <summary>
        /// Same rebuild as on insertion, leaving the chosen project in place.
        /// </summary>
        private void USBRemoved(int aMask, string name)
        {
            listViewTesters.Enabled = false;
            InitialState();
            ListTesters(ref testerlist);// do not call ListProjects since this resets the project name
            this.textBoxInstructions.Lines = OriginalInstructions;
            listViewTesters.Enabled = true;
        }

        /// <summary>
        /// Re-enables the main form, then cancels the close while the wait cursor shows a listing
        /// or upload in progress; otherwise the tester ports are released.
        /// </summary>
        private void TestUploadForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MF.Enabled = true;
            if(this.Cursor == Cursors.WaitCursor)
                e.Cancel = true;
            else
            TesterMgr.ClosePorts();
        }


        /// <summary>
        /// Returns the controls to the tester-choice step: upload disabled with its default caption
        /// (undoing OK), filter back to All Tests, tree disabled and progress at zero. When Select
        /// was checked, checking All Tests raises radioButtonSelect_CheckedChanged, whose uncheck
        /// branch runs after the earlier lines, enabling the upload button and disabling the filter
        /// group.
        /// </summary>
        private void InitialState()
        {
            if (this.radioButtonSelect.Checked == true)
            {
                treeViewMS1.Nodes.Clear();
                treeViewMS1.SelectedNodes.Clear();
            }
             buttonUploadTests.Enabled = false;
             buttonUploadTests.Text = MF.tr.Upload;
             buttonCheckForTesters.Enabled = (MF.currentProject != null);
             groupBoxConnectTester.Enabled = (MF.currentProject != null);
             this.groupBoxSelectTests.Enabled = false;
             this.groupBoxProject.Enabled = true;
             radioButtonAll.Checked = true;
             treeViewMS1.Enabled = false;
             this.progressBarTestUpload.Value = 0;
        }
        /// <summary>
        /// Applies the enable and disable set for each step; Initial also clears the tree whatever
        /// filter was checked.
        /// </summary>
        private void SetState(TestUploadState state)
        {
            switch (state)
            {
                case TestUploadState.Initial:
                    InitialState();
                    treeViewMS1.Nodes.Clear();
                    treeViewMS1.SelectedNodes.Clear();
                    break;
                // A source has been chosen: selection and upload are opened, while the project and
                // the tester search are locked.
                case TestUploadState.Tester:
                    this.groupBoxSelectTests.Enabled = true;
                    this.groupBoxProject.Enabled = false;
                    this.groupBoxFilterTests.Enabled = true;
                    this.groupBoxDuplicateTests.Enabled = true;
                    buttonCheckForTesters.Enabled = false;
                    buttonUploadTests.Enabled = true;
                    listViewTesters.Enabled = true;
                    break;
                // Locks the selection controls while folders are listed;
                // radioButtonSelect_CheckedChanged enables the group again when the listing ends.
                case TestUploadState.Select:
                    this.groupBoxDuplicateTests.Enabled = false;
                    this.groupBoxConnectTester.Enabled = false;
                    this.groupBoxSelectTests.Enabled = false;
                    buttonUploadTests.Enabled = false;
                    this.groupBoxFilterTests.Enabled = false;
                    this.treeViewMS1.Enabled = false;
                    break;
                // Locks every input, including the project and the tester list, until
                // buttonUploadTests_Click finishes.
                case TestUploadState.Upload:
                    this.groupBoxDuplicateTests.Enabled = false;
                    this.groupBoxConnectTester.Enabled = false;
                    this.groupBoxSelectTests.Enabled = false;
                    buttonUploadTests.Enabled = false;
                    this.groupBoxFilterTests.Enabled = false;
                    this.groupBoxProject.Enabled = false;
                    listViewTesters.Enabled = false;
                    
                    break;
                case TestUploadState.Done:

                    break;
                default :

                    break;
            }
        }

        /// <summary>
        /// Blanks the label, pauses, then shows the new text, calling Refresh each time so that the
        /// change is painted even though the UI thread stays busy; each call blocks for about 200
        /// ms.
        /// </summary>
        private void DisplayStatus(string status)
        {
            labelStatus.Visible = false;
            labelStatus.Text = string.Empty;
            labelStatus.Refresh(); 
            System.Threading.Thread.Sleep(100);
            labelStatus.Text = status;
            labelStatus.Refresh(); 
            System.Threading.Thread.Sleep(100);
            labelStatus.Visible = true;
        }

        /// <summary>
        /// Replaces the instruction box with exactly four lines; callers pass string.Empty for
        /// lines to blank and OriginalInstructions entries for the standard wording.
        /// </summary>
        private void UpdateInstructions(string line0, string line1, string line2, string line3)
        {
            string [] local = new string [4];
            
            
            this.textBoxInstructions.Clear();
            this.textBoxInstructions.Lines.Initialize();
            for (int i = 0; i < 4; i++) local[i] = string.Empty;
            local[0] = line0;
            local[1] = line1;
            local[2] = line2;
            local[3] = line3;
            this.textBoxInstructions.Lines = local;
            textBoxInstructions.Refresh();
        }

        /// <summary>
        /// Adds each recent file whose name contains "sdf" and which still exists, then shows the
        /// current project; both branches show it in the same way, so an empty list still shows it.
        /// Items are appended without clearing first, and only the constructor calls this.
        /// </summary>
        private void ListProjects()
        {
            string[] files = MF.mruMenu.GetFiles();
            foreach (string file in files)
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(file);
                if (fileInfo.Name.Contains("sdf") && fileInfo.Exists)
                    comboBoxProject.Items.Add(file);
            }
            if (comboBoxProject.Items.Count > 0)
            {
                if (MF.currentProject != null)
                {
                    // A Path of C:\Jobs\ with Name A holds no "sdf", so the text becomes
                    // C:\Jobs\A.sdf; a Path that already names the file is shown as it is.
                    if (MF.currentProject.Path.Contains("sdf"))
                        comboBoxProject.Text = MF.currentProject.Path;
                    else comboBoxProject.Text = MF.currentProject.Path + MF.currentProject.Name + DotSDF;
                }
            }
            else
                if (MF.currentProject != null)
                {
                    if (MF.currentProject.Path.Contains("sdf"))
                        comboBoxProject.Text = MF.currentProject.Path;
                    else comboBoxProject.Text = MF.currentProject.Path + MF.currentProject.Name + DotSDF;
                }
        }

        /// <summary>
        /// Lists every tester name, probes only the first tester and shows its connection, then
        /// appends the local-computer entry unless it is already present.
        /// </summary>
        private void ListTesters(ref ArrayList testers)
        {
            listViewTesters.Enabled = false;
            listViewTesters.Items.Clear();
            foreach (string aname in testerlist)
            {
                listViewTesters.Items.Add(aname);
            }
            if (testerlist.Count > 0)
            {
                if (TesterMgr.GetTester((string)testerlist[0], ref SelectedTester))
                    if (SelectedTester.IsConnected(ref messages))
                    {
                        // Builds the status from the tester type, the translated word for
                        // connected and either the serial port or the device name in brackets.
                        string status = (SelectedTester.Type == LantekType.LantekI) ? "LANTEK" : "LANTEK II";
                        if (SelectedTester.Device == DeviceType.Serial) status += ' ' +  MF.tr.connected + " (" + SelectedTester.Port + ')';
                        else status += ' ' + MF.tr.connected + " (" + SelectedTester.Name  + ')';

                        DisplayStatus(status);
                    }
            }
            // Searching the items first keeps the local-computer entry from being added twice
            // across rebuilds.
            foreach (ListViewItem lvi in listViewTesters.Items)
                if (lvi.Text == MF.tr.MyComputer)
                    return;
            listViewTesters.Items.Insert(listViewTesters.Items.Count, MF.tr.MyComputer);
            
            listViewTesters.Enabled = true;
        }

        /// <summary>
        /// Choosing All Tests keeps any tree contents, while the Passed and Failed handlers below
        /// clear the tree because an earlier Select listing no longer applies.
        /// </summary>
        private void radioButtonAll_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAll.Checked)
            {
                uploadtests = TestTypes.All;
            }
        }
        private void radioButtonPassed_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPassed.Checked)
            {
                treeViewMS1.Nodes.Clear();
                uploadtests = TestTypes.Passed;
            }
        }

        private void radioButtonFailed_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFailed.Checked)
            {
                treeViewMS1.Nodes.Clear();
                uploadtests = TestTypes.Failed;
            }
        }

        /// <summary>
        /// Runs both when Select is checked and when it is unchecked. When checked, it snapshots
        /// the tree into originalMS, clears it and lists folders from the chosen source; when
        /// unchecked (another filter, or InitialState), it enables upload and disables the tree.
        /// The lines after the if run on both paths.
        /// </summary>
        private void radioButtonSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSelect.Checked)
            {
                Cursor = Cursors.WaitCursor;
                SetState(TestUploadState.Select);
                uploadtests = TestTypes.Selected;
                // Marks the form busy so that Escape during the listing sets the cancel flag
                // instead of closing.
                uploadInProgress = true;
                
                originalMS = new TreeViewMS.TreeViewMS();

                foreach (TreeNode o in treeViewMS1.Nodes)
                {
                    // Clones each node, because one TreeNode cannot belong to two trees.
                    TreeNode tn = (TreeNode)o.Clone();
                    originalMS.Nodes.Add(tn);
                }
                treeViewMS1.Nodes.Clear();
                TreeNodeCollection currentNodes = treeViewMS1.Nodes;

                bool tester;
                // The local-computer entry decides between listing computer folders and listing
                // the tester's folders.
                if (listViewTesters.SelectedItems.Count > 0)
                    tester = (listViewTesters.Items[listViewTesters.SelectedIndices[0]].Text == MF.tr.MyComputer);
                else return; 

                DisplayStatus(MF.tr.FindingFoldersPleasewait);

                if (tester)
                {
                    UploadSelected = new TestUpload(MF, this);
                    // The PCPath of this instance is stored on the project before listing, and the
                    // instance is kept in UploadSelected for the upload.
                    MF.currentProject.UploadPath = UploadSelected.PCPath;
                    UploadSelected.ListAllPCFolders(ref currentNodes, TestTypes.Selected, MF.currentProject);
                }
                else
                {
                    TestUpload UploadTesters = new TestUpload(SelectedTester, MF, this);
                    // The manager's flag is raised for the length of the tester listing and
                    // lowered straight after.
                    TesterMgr.UploadInProgress = true;
                    UploadTesters.ListAllFolders(ref currentNodes, MF.currentProject);
                    TesterMgr.UploadInProgress = false;
                }
                // With folders listed, the tree is opened for picking; the upload button is
                // enabled later by treeViewMS1_AfterSelect once a node is selected.
                if (treeViewMS1.Nodes.Count > 0)
                {
                    UpdateInstructions(string.Empty, string.Empty,MF.tr.SelectFoldersTests,OriginalInstructions[3]);
                    DisplayStatus(MF.tr.AllFoldersListed);
                    groupBoxSelectTests.Visible = true;
                    groupBoxConnectTester.Enabled = false;
                    treeViewMS1.Enabled = true;
                    treeViewMS1.Nodes[0].EnsureVisible();
                    treeViewMS1.Refresh();
                }
                else DisplayStatus(MF.tr.NoNewFoldersFound);
                Cursor = Cursors.Arrow;
                groupBoxSelectTests.Enabled = true;
            }
            else
            {
                buttonUploadTests.Enabled = true;
                treeViewMS1.Enabled = false;
            }
            // Locks the filter after any change made here and opens the duplicates choice again.
            groupBoxFilterTests.Enabled = false;
            groupBoxDuplicateTests.Enabled = true;
            uploadInProgress = false;
        }

        /// <summary>
        /// Assigns without testing Checked, so it also runs when this button is being unchecked;
        /// the Rename handler below works the same way.
        /// </summary>
        private void radioButtonSkip_CheckedChanged(object sender, EventArgs e)
        {
            duplicatetests = DuplicateTests.Skip;
        }
        private void radioButtonOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            duplicatetests = DuplicateTests.Rename;
        }

        /// <summary>
        /// Has two roles: once an upload has finished the caption reads OK and a click closes the
        /// form; otherwise it locks the inputs, uploads from the chosen source and ends by setting
        /// the OK caption.
        /// </summary>
        private void buttonUploadTests_Click(object sender, EventArgs e)
        {
            if (buttonUploadTests.Text == MF.tr.OK)
            {
                Close();
                return;
            }
            
            bool found = false;
            SetState(TestUploadState.Upload);
            this.listViewTesters.Refresh();
            if (uploadtests == TestTypes.Selected)
                treeViewMS1.CollapseAll();
            // Reads SelectedIndices[0], so a list entry has to be selected before this point.
            bool tounit = listViewTesters.Items[listViewTesters.SelectedIndices[0]].Text == MF.tr.MyComputer;
            UpdateInstructions(textBoxInstructions.Lines[0], textBoxInstructions.Lines[1], string.Empty, MF.tr.UploadingFolders);
            Cursor = Cursors.WaitCursor;
            TestUpload UploadingTests;
            cancelUploadInProgress = false;
            if (tounit)
            {

                uploadInProgress = true;
                DisplayStatus(MF.tr.UploadingFolders);
                // Tells the project which source the tests come from.
                MF.currentProject.UploadFromTester = false;
                if (radioButtonSelect.Checked)
                {
                    // Reuses the instance made during the Select listing, which already holds the
                    // PCPath.
                    found = UploadSelected.PCSelectedTests(ref treeViewMS1, ref labelStatus, MF.currentProject);

                }
                else
                {
                    UploadingTests = new TestUpload(MF, this);
                    TreeNodeCollection current = treeViewMS1.Nodes;
                    MF.currentProject.UploadPath = UploadingTests.PCPath;
                    found = UploadingTests.PCFolders(ref current, uploadtests, MF.currentProject);

                }
                // A computer upload that found nothing returns to the tester step with the filter
                // instructions and an empty status; the tester branch has no such early exit.
                if (!found)
                {
                    InitialState();
                    SetState(TestUploadState.Tester);
                    treeViewMS1.SelectedNodes.Clear();
                    Cursor = Cursors.Arrow;
                    UpdateInstructions(string.Empty, string.Empty, OriginalInstructions[2], OriginalInstructions[3]);
                    DisplayStatus(string.Empty);
                    return;
                   
                }
            }
            else
            {
                // Checks the connection again, since the tester may have been unplugged after it
                // was chosen.
                if (!SelectedTester.IsConnected(ref messages))
                {
                    InitialState();
                    SetState(TestUploadState.Tester);
                    Cursor = Cursors.Arrow;
                    MessageBox.Show(messages, MF.tr.TesternotfoundTryagain);
                    return;
                }
                uploadInProgress = true;
                UploadingTests = new TestUpload(SelectedTester, MF, this);
                MF.currentProject.UploadFromTester = true;
                TesterMgr.UploadInProgress = true;
                if (radioButtonSelect.Checked)
                {
                    UploadingTests.SelectedTests(ref treeViewMS1, ref labelStatus, MF.currentProject);
                    // Setting All Tests runs radioButtonSelect_CheckedChanged's uncheck branch,
                    // and the clones taken when Select was chosen are then added to the tree.
                    radioButtonAll.Checked = true;
                    foreach (TreeNode o in originalMS.Nodes)
                    {
                        TreeNode tn = (TreeNode)o.Clone();
                        treeViewMS1.Nodes.Add(tn);
                    }
                }
                else
                {
                    TreeNodeCollection current = treeViewMS1.Nodes;
                    UploadingTests.All(ref current, uploadtests, ref labelStatus, MF.currentProject);
                }
                // Clears the progress bar after a tester upload.
                this.progressBarTestUpload.Value = 0;
                TesterMgr.UploadInProgress = false;
            }
            treeViewMS1.SelectedNodes.Clear(); // removes all selected nodes, otherwise have to click branch a second time

            // A tree with nodes reports Done and keeps the tester list locked; an empty tree
            // reports no new folders and unlocks the tester group.
            if (treeViewMS1.Nodes.Count > 0)
            {
                UpdateInstructions(textBoxInstructions.Lines[0],textBoxInstructions.Lines[1],string.Empty,MF.tr.Done);
                DisplayStatus(MF.tr.Done);
                this.groupBoxConnectTester.Enabled = false;
                treeViewMS1.Enabled = true;
                if (treeViewMS1.Nodes.Count > 0)
                    treeViewMS1.Nodes[0].EnsureVisible();
                treeViewMS1.Refresh();
            }
            else
            {
                groupBoxConnectTester.Enabled = true;
                UpdateInstructions(textBoxInstructions.Lines[0], textBoxInstructions.Lines[1], string.Empty, MF.tr.NoNewFoldersFound);
                DisplayStatus(MF.tr.NoNewFoldersFound);
            }
            Cursor = Cursors.Arrow;
            this.buttonUploadTests.Enabled = true;
            // The OK caption makes the next click on this button close the form.
            this.buttonUploadTests.Text = MF.tr.OK;
            this.groupBoxSelectTests.Enabled = true;
            listViewTesters.Enabled = true;
            uploadInProgress = false;
        }

        /// <summary>
        /// Also fires when the old item is deselected while moving to a new one; an empty selection
        /// resets to the initial step. A tester entry is probed and its status shown before the
        /// form moves to the Tester step.
        /// </summary>
        private void listViewTesters_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateInstructions(string.Empty, string.Empty, OriginalInstructions[2], OriginalInstructions[3]);
            if (listViewTesters.SelectedIndices.Count == 0)
            {
                InitialState();
                return;
            }
            // Keeps the chosen entry highlighted after focus moves to other controls.
            listViewTesters.HideSelection = false;
            bool tounit = listViewTesters.Items[listViewTesters.SelectedIndices[0]].Text == MF.tr.MyComputer;
            if (!tounit)
            {
                string testerName = listViewTesters.SelectedItems[0].Text;
                if (TesterMgr.GetTester(testerName, ref SelectedTester))
                    if (SelectedTester.IsConnected(ref messages))
                    {
                        string status = (SelectedTester.Type == LantekType.LantekI) ? "LANTEK" : "LANTEK II";
                        status = status + ' ' + MF.tr.connected;
                        if (SelectedTester.Device == DeviceType.Serial) DisplayStatus(status + " (" + SelectedTester.Port + ')');
                        else DisplayStatus(status + " (" + SelectedTester.Name + ')');
                    }
            }
            else labelStatus.Text = string.Empty;
            InitialState();
            SetState(TestUploadState.Tester);
            treeViewMS1.SelectedNodes.Clear();
        }

        /// <summary>
        /// In Select mode, selecting any node is enough to enable upload.
        /// </summary>
        private void treeViewMS1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (radioButtonSelect.Checked)
                buttonUploadTests.Enabled = true;
        }

        /// <summary>
        /// Opens the chosen project unless it is the one already open. For C:\Jobs\A\A.sdf the
        /// split gives A.sdf as the last piece, which passes the "sdf" check; the open-project test
        /// compares the whole selected item with Directory.FullName + Name + ".sdf".
        /// </summary>
        private void comboBoxProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxProject.Text == string.Empty) return;
            string[] pieces = comboBoxProject.Text.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            string file = pieces[pieces.Length - 1];
            if (!file.Contains("sdf")) return;
            file = file.Substring(0, file.IndexOf(DotSDF));
            if (MF.currentProject != null)
            {
                string filename = (MF.currentProject.Directory.FullName + MF.currentProject.Name + DotSDF);
                if (comboBoxProject.SelectedItem.ToString().Equals(filename))
                   return;
            }
                // After opening, CurrentProjectDir follows the new project and the form goes back
                // to the initial step.
                MF.OpenProject(comboBoxProject.Text);
                CurrentProjectDir = MF.currentProject.Directory.FullName;
            SetState(TestUploadState.Initial);
        }

        /// <summary>
        /// Return treats typed text that does not name an .sdf file as a project name: for a
        /// project directory of C:\Jobs\A and typed text B, the target becomes C:\Jobs\B. Delete
        /// removes the selected project folder after confirmation.
        /// </summary>
        private void comboBoxProject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // create/modify folder
            {
                if (CurrentProjectDir == null)
                {
                    MessageBox.Show("You must have a project directory");
                    return;
                }
                treeViewMS1.Nodes.Clear();
                treeViewMS1.SelectedNodes.Clear();
                string[] pieces = comboBoxProject.Text.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                string file = pieces[pieces.Length - 1];
                // Text naming an .sdf file is left for the selection handler to open.
                if (file.Contains("sdf")) return;
                DirectoryInfo projDir = new DirectoryInfo(CurrentProjectDir);
                if (projDir.Parent != null) projDir = projDir.Parent;
                projDir = new DirectoryInfo(projDir.FullName + '\\' + file);
                // A new directory is created, the current project is closed and a project file is
                // made; if it fails to open, the previous project is reopened from
                // CurrentProjectDir and CurrentProjectName.
                if (!projDir.Exists)
                { // create a new project directory
                    try { projDir.Create(); }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    MF.CloseProject();
                    MF.currentProject = new LRSProject(projDir.FullName, file); // actually creates a new file
                    file = projDir.FullName + '\\' + file + DotSDF;
                    if (MF.OpenProject(file) == MainForm.fileError.Success)
                    {
                        comboBoxProject.Items.Add(file);
                        // Selecting the new item raises SelectedIndexChanged, which finds that it
                        // is already the open project.
                        comboBoxProject.SelectedItem = comboBoxProject.Items[comboBoxProject.Items.IndexOf(file)];
                        comboBoxProject.Refresh();
                        // The trailing backslash lets CurrentProjectDir + CurrentProjectName +
                        // DotSDF form a full file path later.
                        CurrentProjectDir = projDir.FullName + '\\';
                        CurrentProjectName = MF.currentProject.Name;
                
                    }
                    else MF.OpenProject(CurrentProjectDir + CurrentProjectName + DotSDF);
                }
                else // add file to project dir
                {
                    // An existing directory gets a new project only when it holds no .sdf file;
                    // either way the expected path is added and selected, which raises
                    // SelectedIndexChanged to open it.
                    string filename = projDir.FullName + '\\' + file + DotSDF;
                    bool haveproject = false;
                    FileInfo[] files = projDir.GetFiles();
                     foreach (FileInfo fileInfo in files)
                     {
                         if (fileInfo.Name.Contains(DotSDF)) haveproject = true;
                     }
                              
                    if (!haveproject)
                    {
                        MF.CloseProject();
                        MF.currentProject = new LRSProject(projDir.FullName, file); // actually creates a new file
                        file = projDir.FullName + '\\' + file + DotSDF;
                        if (MF.OpenProject(file) != MainForm.fileError.Success)
                        {
                            MF.OpenProject(CurrentProjectDir + CurrentProjectName + DotSDF);
                           return;
                        }
                    }
                    comboBoxProject.Items.Add(filename);
                    comboBoxProject.Text = filename;
                    comboBoxProject.SelectedItem = comboBoxProject.Items[comboBoxProject.Items.IndexOf(filename)];
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Deleting is refused while only one entry remains; SuppressKeyPress keeps Delete
                // from also editing the combo box text.
                if (comboBoxProject.Items.Count > 1)
                {
                    treeViewMS1.Nodes.Clear();
                    treeViewMS1.SelectedNodes.Clear();
                    DialogResult result = MessageBox.Show(MF.tr.Areyousureyouwanttodelete + comboBoxProject.SelectedItem + " ?", MF.tr.DeleteProject, MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        
                        comboBoxProject.Enabled = false;
                        if (comboBoxProject.Text.Contains("sdf"))
                        {
                            // The project is closed first so its file can be removed, then the
                            // folder holding the file is deleted recursively with everything in
                            // it.
                            FileInfo f = new FileInfo(comboBoxProject.Text.ToString());
                            MF.currentProject.Close();
                            DirectoryInfo dirinfo = new DirectoryInfo(f.DirectoryName);
                            if (dirinfo.Exists) dirinfo.Delete(true);
                        }
                        // After removal the first remaining entry is selected and opened, or the
                        // text is emptied when none are left.
                        comboBoxProject.Items.Remove(comboBoxProject.Text);
                        if (comboBoxProject.Items.Count < 1)
                            comboBoxProject.Text = string.Empty;
                        else
                        {
                            comboBoxProject.SelectedItem = comboBoxProject.Items[0];
                            MF.OpenProject(comboBoxProject.Text);
                        }
                        comboBoxProject.Refresh();
                        comboBoxProject.Enabled = true;
                       
                    }
                    e.SuppressKeyPress = true;
                }
                else
                {
                    e.SuppressKeyPress = true;
                    comboBoxProject.Refresh();
                    comboBoxProject.SelectedItem = comboBoxProject.Items[0];
                    MessageBox.Show(MF.tr.MustHaveOneProject,MF.tr.DeletingLastProject); // Must have at least one project.
                   
                }
            }
        }



        /// <summary>
        /// Rescans for testers: the old manager's ports are closed before a new manager is made so
        /// the new one can open them, and the project and tester inputs are locked during the scan.
        /// </summary>
        private void buttonCheckForTesters_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            buttonCheckForTesters.Enabled = false;
            this.groupBoxConnectTester.Enabled = false;
            this.groupBoxProject.Enabled = false;
            TesterMgr.ClosePorts();
            TesterMgr = new TesterManager(ref testerlist, ref listViewTesters, ref labelStatus, MF, Options);
            testerlist = TesterMgr.GetList();
            InitialState();
            ListTesters(ref testerlist);
            buttonCheckForTesters.Enabled = true;
            this.groupBoxProject.Enabled = true;
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Shows the dialog again for as long as it returns Retry; on OK the current project is
        /// closed and a project is created from np.PrjName.
        /// </summary>
        private void buttonNewProject_Click(object sender, EventArgs e)
        {
            
            DialogResult result = DialogResult.Retry;
            NewProject np = new NewProject(MF);

            while ((result = np.ShowDialog()) == DialogResult.Retry) ;
            if (result == DialogResult.OK)
            {
                if (MF.CloseProject() == MainForm.fileError.Success)
                {
                    MF.currentProject = new LRSProject(np.PrjName, MF);
                    // If the new project is not open, the previous project is reopened from
                    // CurrentProjectDir and CurrentProjectName.
                    if (MF.currentProject.PrjOpen)
                    {
                        MF.OpenProject(np.PrjName);
                        comboBoxProject.Text = np.PrjName;
                        SetState(TestUploadState.Initial);
                        CurrentProjectDir = MF.currentProject.Directory.FullName;
                        CurrentProjectName = MF.currentProject.Name;
                        
                    }
                    else MF.OpenProject(CurrentProjectDir + CurrentProjectName + DotSDF);
                }
            }
        }


        /// <summary>
        /// Starts in the current project's path, or in a fixed folder on the current drive when no
        /// project is open; the chosen file is opened and shown but not added to the combo items.
        /// </summary>
        private void buttonBrowseProjects_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            if (MF.currentProject == null) fd.InitialDirectory = "\\IDC Files\\";
            else fd.InitialDirectory = MF.currentProject.Path;
            fd.Filter = "Contoso IDC " + MF.tr.files + " (*.sdf) |*.sdf";
            fd.FilterIndex = 1;
            fd.RestoreDirectory = true;
            
            if (fd.ShowDialog() == DialogResult.OK)
            {
                MF.OpenProject(fd.FileName);
                comboBoxProject.Text = fd.FileName;
                SetState(TestUploadState.Initial);
            }
        }

        /// <summary>
        /// Archiving is optional, but the job folders are deleted afterwards whether the user
        /// archives or not and whether the archive succeeds.
        /// </summary>
        public void ArchiveTests(string path)
        {
            if (MessageBox.Show(MF.tr.WouldYouLikeToArchive, MF.tr.ArchiveTests, MessageBoxButtons.YesNo) == DialogResult.Yes)
                zipUpload(path);
            deleteUploadFolders(path);
        }

        /// <summary>
        /// Zips the *.LT? files under path, subfolders included, into a zip named from the date and
        /// time inside path itself; names are joined without a separator, so path must end with
        /// one. Afterwards at most ten files are kept directly in path.
        /// </summary>
        private void zipUpload(string path)
        {
            try
            {
                Application.DoEvents();
                DirectoryInfo folder = new DirectoryInfo(path);
                // Stops without zipping when the folder is missing or has no subfolders, even if
                // files sit at its top level.
                if (!folder.Exists) return;
                DirectoryInfo[] dirs = folder.GetDirectories();
                if (dirs.Length == 0) return; // nothing to zip
                // Uses the culture's short date pattern; '/' is replaced because it cannot appear
                // in a file name. Hour 14 and minute 5 then add the suffix " 14_5", with no zero
                // padding.
                string ZipFileName = DateTime.Now.Date.ToString("d");
                ZipFileName = ZipFileName.Replace('/', '_');
                ZipFileName = ZipFileName + ' ' + DateTime.Now.Hour.ToString() + '_' + DateTime.Now.Minute.ToString();
                Chilkat.Zip objZip = new Chilkat.Zip();
                objZip.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                objZip.NewZip(path + ZipFileName + ".zip");
                objZip.AppendFiles(path + "*.LT?", true);
                Application.DoEvents();
                bool success = objZip.WriteZipAndClose();
                Application.DoEvents();
                if (!success)
                    MessageBox.Show(MF.tr.ArchiveFailed, MF.tr.ArchiveTests);
                // Gathers every file directly in path, which now includes the zip just written,
                // for the cleanup below.
                FileInfo[] files = folder.GetFiles();
                DateTime[] creation = new DateTime[files.Length];

                for (int i = 0; i < files.Length; i++)
                {
                    creation[i] = files[i].CreationTime;
                }
                // Sorts the files by creation time so that the first delete removes the oldest
                // file. The loop then keeps deleting in that order until ten or fewer
                // files remain. Subdirectories are not counted because GetFiles lists files only.
                Array.Sort(creation, files);
                // With 13 files the loop deletes indexes 0, 1 and 2 and stops when 13 - 3 = 10;
                // with ten or fewer nothing is deleted.
                if (files.Length > 10)
                {
                    int k = 0;
                    do
                    {
                        files[k].Delete();
                        k++;
                    }
                    while (files.Length - k > 10);
                }
            }
            catch (Exception ex)
            {
                // Any error, including one in the cleanup loop, is shown in a message box and
                // stops the remaining steps.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Recursively deletes each immediate subfolder whose name contains "job" (case-sensitive,
        /// so "Job1" stays); a failure on one folder is shown and the loop moves on to the next,
        /// with DoEvents keeping the window responsive between folders.
        /// </summary>
        public void deleteUploadFolders(string path)
        {
            DirectoryInfo folder = new DirectoryInfo(path);
            if (folder.Exists)
            {
                DirectoryInfo[] dirinfos = folder.GetDirectories();
                foreach (DirectoryInfo dirinfo in dirinfos)
                {
                    Application.DoEvents();
                    if (dirinfo.Name.Contains("job"))
                    {
                        try { dirinfo.Delete(true); }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
        }
    }
}

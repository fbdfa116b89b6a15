/*
 * Uploads stored test results from a tester into an LRSProject and shows what was taken as a tree
 * of job folders with their tests. There are three sources. On a serial tester, shell commands
 * (find, ls, cat, lsz) are typed in and zmodem transfers pull listing files and test files into a
 * local Upload folder. On a drive-based tester, ZenroNor job and test summaries are read and the
 * tests converted into LT1 files under LT1_Files. On a PC, folders of .job directories already
 * holding LT files are read directly. The constructor used decides which of sp, Drive, T, MF,
 * UploadForm and PCUploadPath are set, and with them which path each public method takes;
 * calculateProgressStep and updateProgressBar share testcount and testsPerStep. On the serial path
 * FindStoredTests must run before any other command so the tester is in a shell inside the
 * stored-tests directory, and cleanup and "exit" are sent at the end.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WCSC.Commdrv;
using System.Text;
using System.IO;
using DevExpress.XtraSplashScreen;
using System.Threading;
using CommStatus = WCSC.Commdrv.CdrvLibNet.CommStatus;
using FileXferProt = WCSC.Commdrv.CdrvLibNet.FileXferProt;
namespace LANTATOR
{
    /// <summary>
    /// One instance serves one upload session. Staged files are added to project folders through
    /// AddToFolder or LRSFolder.AddTest, and afterwards the staging folder is either archived or
    /// deleted, depending on whether anything was accepted.
    /// </summary>
    public class TestUpload
    {
        #region Constants
        /// <summary>
        /// Directory on the tester that FindStoredTests changes into. getTestCount and the serial
        /// selected-upload commands build absolute paths from this text.
        /// </summary>
        const string StoredTests = "/var/tmp/stored_tests";
        /// <summary>
        /// Suffix that marks a job folder. Tree nodes mostly show job names without it, while
        /// project lookups such as ContainsinRoot and getFolder are given the name with it.
        /// </summary>
        const string DotJob = ".job";
        /// <summary>
        /// Wildcard used both in the tester's find command and in DirectoryInfo.GetDirectories to
        /// pick out job folders.
        /// </summary>
        const string JobFilter = "*.job";
        /// <summary>
        /// Marker between a test name and its type digit; getName cuts a file name at whichever of
        /// the two markers it holds, so "Cable1.p.LT1" gives "Cable1".
        /// </summary>
        const string passed = ".p.LT";
        const string failed = ".f.LT";
        #endregion
        /// <summary>
        /// Folder picked by the user, kept with a trailing backslash when set by the dialog
        /// constructor. An empty value stops PCSelectedTests, PCFolders and ListAllPCFolders with a
        /// message. PCFolders and ListAllPCFolders trim or extend it around "stored_tests", so its
        /// value can change between calls.
        /// </summary>
        private string PCUploadPath;
        /// <summary>
        /// One test file. name is the display name without the result letter and extension,
        /// filename is the name as listed, and fileinfo is only filled when the list comes from
        /// local disk. exists is true when the project already holds a test of that name.
        /// </summary>
        private struct Test
        {
            public string name;
            public string filename;
            public FileInfo fileinfo;
            public bool exists;
        }
        /// <summary>
        /// Tests of one folder; existing_tests is set when at least one entry has exists true. On
        /// the serial path a null list reports a failed list transfer.
        /// </summary>
        private struct Tests
        {
            public ArrayList list;
            public bool existing_tests;
        }
        /// <summary>
        /// Name is the directory name as found (normally ending in ".job"), name is the shown name,
        /// and exists tells whether the project root already holds a folder called Name.
        /// </summary>
        private struct Folder
        {
            public string Name;
            public string name;
            public bool exists;
            public Tests tests;
        }
        /// <summary>
        /// Gives callers read and write access to the chosen upload folder; setting it bypasses the
        /// dialog of the form constructor.
        /// </summary>
        public string PCPath
        {
            get
            {
                return (PCUploadPath);
            }
            set
            {
                PCUploadPath = value;
            }
        }

        #region serial
        /// <summary>
        /// Serial driver of the tester. It is set only when the tester's device is Serial;
        /// FindStoredTests returns false while it is null.
        /// </summary>
        private CdrvLibNet sp;
        #endregion
        /// <summary>
        /// Root path of a drive-based tester, handed to ZenroNor. GetAllFoldersLanTEKI fills it
        /// from PCUploadPath when it is still null.
        /// </summary>
        private string Drive;
        /// <summary>
        /// Tester in use; its Type picks LT1 or LT2 commands and file names, and its Device picks
        /// serial or drive handling.
        /// </summary>
        private Tester T;
        private MainForm MF;
        private TestUploadForm UploadForm;
        private TranslatedStrings TS;
        private System.Windows.Forms.Label label;
        /// <summary>
        /// Number of items per progress-bar step when the bar steps by 1; set by
        /// calculateProgressStep and read by updateProgressBar.
        /// </summary>
        int testsPerStep;
        /// <summary>
        /// Progress counter shared by calculateProgressStep, which stores a count in it, and
        /// updateProgressBar, which counts items in it towards testsPerStep.
        /// </summary>
        int testcount;
        /// <summary>
        /// Imports the tree's selected nodes from the PC folder into the project, then rebuilds the
        /// tree to show only them. If the folder holds ZenroNor summaries the work goes to
        /// UploadSelectedLanTEKI. Otherwise each job node takes all LT files of its folder and each
        /// test node takes that test's files. After the path check it returns true whether or not
        /// anything was added; success only decides whether the tree is rebuilt.
        /// </summary>
        public bool PCSelectedTests(ref TreeViewMS.TreeViewMS tree, ref Label statusLabel, LRSProject project)
        {
            bool success = false;
            UploadForm.progressBarTestUpload.Value = 0;
            // One step per selected node plus one, e.g. 3 nodes give 100 / 4 = 25; with no
            // selection the step is the full 100.
            UploadForm.progressBarTestUpload.Step = 100 / (tree.SelectedNodes.Count + 1);
            UploadForm.Refresh();
            if (PCUploadPath == string.Empty)
            {
                MessageBox.Show(TS.YouhavenotselectedanUploadDirectory, TS.NoDirectoryChosen);
                return (false);
            }
            // .itf summaries under stored_tests mean raw tester data that must be converted first,
            // so the selected nodes go to UploadSelectedLanTEKI instead.
            if (foundLanTEKFiles(PCUploadPath))
            {
                UploadSelectedLanTEKI(ref tree, ref statusLabel, ref project);
                return (true);
            }

            foreach (TreeNode n in tree.SelectedNodes)
            {
                Refresh();
                // One element means a job node, two mean a test under its job; folders[0] is the
                // text of the root node.
                string[] folders = n.FullPath.Split(new char[] { '\\' });
                DirectoryInfo f; 
               
                // A path that already names a .job folder is used as the source. Otherwise the
                // folder of the node's job (folders[0], the node itself for a job node) is taken
                // under project.UploadPath, unless the chosen path itself ends in that job's name.
                if (PCUploadPath.Contains(DotJob))
                    f = new DirectoryInfo(PCUploadPath);
                else
                {
                    // RemoveEmptyEntries drops the empty piece after the trailing backslash, so
                    // "C:\data\Job1\" gives "Job1" as the last element.
                    string[] pcf = PCUploadPath.Split(new char[]{'\\'},StringSplitOptions.RemoveEmptyEntries);
                    if (pcf[pcf.Length - 1].Equals(folders[0]))
                        f = new DirectoryInfo(project.UploadPath);
                    else
                    {
                        f = new DirectoryInfo(project.UploadPath + folders[0] + '\\');
                    }
                }
                // A job node takes every file of the folder. For a job folder the project already
                // holds, each file goes through AddToFolder, and the third argument is true only
                // in Skip mode. success turns true at the first file accepted.
                if (folders.Length == 1)
                {
                    if (project.ContainsinRoot(f.Name))   //The folder exists in the project
                    {
                        bool s = false;
                        // The '?' matches one character after "LT", so both LT1 and LT2 files are
                        // taken.
                        FileInfo[] files = f.GetFiles("*.LT?");
                        foreach (FileInfo info in files)
                        {
                            s = project.AddToFolder(f.Name, info, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                            if (!success && s)
                                success = true;
                        }
                    }
                    else
                    {
                        // For a new folder success is set before LRSFolder reads the directory,
                        // and the folder is only added to the project when it ended up holding
                        // tests.
                        success = true;
                        LRSFolder lrsf = new LRSFolder(f, project.MainF, true);
                        if (lrsf.Count != 0)
                            project.AddFolder(lrsf);                          
                    }
                }
                else //test not folder
                {
                    // The job is looked up by the name its folder gets in the project, as for a
                    // job node.
                    if (project.ContainsinRoot(f.Name))
                    {
                        bool s = false;
                        // The test name followed by two more dotted parts selects that test's file
                        // whatever its result letter and type digit, e.g. "Cable1.p.LT1".
                        FileInfo[] files = f.GetFiles(n.Text + ".*.*");
                        foreach (FileInfo info in files)
                        {
                            s = project.AddToFolder(f.Name, info, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                            if (!success && s)
                                success = true;
                        }
                    }
                    else
                    {
                        bool s = false;
                        FileInfo[] files = f.GetFiles(n.Text + ".*.*");
                        // The new LRSFolder is created empty (false) and filled one file at a
                        // time; it is added to the project after the loop whatever AddTest
                        // returned.
                        LRSFolder lrsf = new LRSFolder(f, project.MainF, false);
                        foreach (FileInfo info in files)
                        {
                            s = lrsf.AddTest(info, project.MainF, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                            if (!success && s)
                                success = true;
                        }
                        project.AddFolder(lrsf);                          

                    }
                }
            }
            // The tree is rebuilt from SelectedNodes in two passes. The first pass restores
            // selected root nodes and creates one node per distinct parent text, using ContainsKey
            // on the parent text as the key so a parent appears once. The second pass adds each
            // selected child under the root node whose text matches its parent's.
            tree.Nodes.Clear();
            if (success)
            {
                foreach (Object o in tree.SelectedNodes)
                {
                    TreeNode n = (TreeNode)o;
                    if (n.Parent == null)
                        tree.Nodes.Add(n);
                    else
                    {
                        if (!tree.Nodes.ContainsKey(n.Parent.Text))
                            tree.Nodes.Add(n.Parent.Text, n.Parent.Text);
                    }
                }
                foreach (Object o in tree.SelectedNodes)
                {
                    TreeNode n = (TreeNode)o;
                    if (n.Parent != null)
                    {
                        foreach (TreeNode t in tree.Nodes)
                        {
                            if (t.Text == n.Parent.Text)
                                t.Nodes.Add(n.Text, n.Text);
                        }
                    }
                }
            }
            return(true);
        }
        #region common
        /// <summary>
        /// Builds one Folder for a single job directory and returns it in a list of zero or one
        /// entries, so PCFolders treats one folder like many. The shown name stops at the first
        /// ".job", e.g. "Site A.job" gives "Site A". A directory whose filtered file list is empty
        /// yields an empty list.
        /// </summary>
        private ArrayList GetFolder(LRSProject project, string path, TestTypes tests)
        {
            ArrayList list = new ArrayList();
            Folder folder;
            folder = new Folder();
            DirectoryInfo d = new DirectoryInfo(path);
            folder.Name = d.Name;
            if (d.Name.Contains(DotJob))
                folder.name = d.Name.Substring(0, d.Name.IndexOf(DotJob));
            else
                folder.name = d.Name;
            folder.exists = project.ContainsinRoot(d.Name);
            folder.tests = GetTestList(project, d, tests);
            if (folder.tests.list.Count > 0)
                list.Add(folder);

            return list;
        }
        /// <summary>
        /// Imports one PC job folder whose project counterpart may already exist, adding a child to
        /// n1 for each test accepted. The source directory is picked as in PCSelectedTests, but the
        /// decision tests project.UploadPath for "job". Files are filtered by the Filter entry at
        /// the numeric value of tests. n1 is added to nodes only when it gained a child, and the
        /// result is false when nothing was accepted.
        /// </summary>
        private bool UploadPCFolder(ref TreeNodeCollection nodes, ref TreeNode n1, TestTypes tests, ref LRSProject project, string folder, bool existing_folder)
        {
            bool success = true;
            DirectoryInfo source;
            if (project.UploadPath.Contains("job"))
                source = new DirectoryInfo(project.UploadPath);
            else
            {
                string[] pcf = PCUploadPath.Split(new char[] {'\\'}, StringSplitOptions.RemoveEmptyEntries);
                if (pcf[pcf.Length - 1].Equals(folder))
                    source = new DirectoryInfo(project.UploadPath);
                else
                {
                    source = new DirectoryInfo(project.UploadPath + folder + '\\');
                }
            }
            LRSFolder lrsf = new LRSFolder(source, project.MainF, false);
            FileInfo[] files = source.GetFiles(Filter[(int)tests]);
            if (files == null)
                return false;
            foreach (FileInfo info in files)
            {
                bool s = false;
                string name = getName(info.Name);
                if (existing_folder)
                {
                    // In Rename mode every file is offered to AddToFolder; in the other modes a
                    // test whose name the folder already holds is passed over before AddToFolder
                    // is called.
                    if (TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Rename || !project.ContainsinRoot(folder, name))   //does the test exists already?
                    {
                        s = project.AddToFolder(folder, info, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                        if (s)
                            n1.Nodes.Add(name);
                    }
                }
                else
                {
                    s = lrsf.AddTest(info, project.MainF, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                    if (s)
                        n1.Nodes.Add(name);
                }
            }
            // A new folder only reaches the project when some test was accepted and the LRSFolder
            // is not empty.
            if (n1.Nodes.Count > 0 && !existing_folder)
            {
                if (lrsf.Count != 0)
                    project.AddFolder(lrsf);
            }
            if (n1.Nodes.Count > 0)
            {
                nodes.Add(n1);
            }
            else
                success = false;
            return (success);
        }
        /// <summary>
        /// Imports whole folders from the PC path into the project and fills nodes with what was
        /// taken. A path containing "job" is treated as a single job folder, and with ZenroNor
        /// summaries present it returns false. Otherwise summaries send the work to UploadLanTEKI,
        /// and plain folders are gathered by the directory overload of GetFolders. Each gathered
        /// folder is then merged into an existing project folder through UploadPCFolder, or added
        /// as a new LRSFolder. It returns true on every path except an empty path and summaries
        /// found under a job path.
        /// </summary>
        public bool PCFolders(ref TreeNodeCollection nodes, TestTypes tests, LRSProject project)
        {
            if (PCUploadPath == string.Empty)
            {
                MessageBox.Show(TS.YouhavenotselectedanUploadDirectory, TS.NoDirectoryChosen);
                return (false);
            }
            nodes.Clear();
            ArrayList folders = new ArrayList();

            // Contains matches anywhere in the path, so a parent directory such as "C:\jobs\" also
            // sends the path down this single-folder branch.
            if (PCUploadPath.Contains("job"))
            {
                if (foundLanTEKFiles(project.UploadPath))
                    return false;
                folders = GetFolder(project, PCUploadPath, tests);
            }
            else
            {
                if (foundLanTEKFiles(project.UploadPath))
                {
                    if (PCUploadPath.Contains("stored_tests"))
                        PCUploadPath = PCUploadPath.Substring(0, PCUploadPath.IndexOf("stored_tests"));
                    UploadLanTEKI(ref nodes, tests, ref project, PCUploadPath);
                    UploadForm.progressBarTestUpload.Value = 0;
                    UploadForm.progressBarTestUpload.Refresh();
                    return (true);
                }
                GetFolders(project, PCUploadPath, ref folders, tests);
            }
            UploadForm.labelStatus.Text = string.Empty;
            // Up to 100 folders the step is 100 / (count + 1), e.g. 4 folders give 20; above 100
            // it is 1.
            UploadForm.progressBarTestUpload.Step = calculateProgressStep(folders.Count);
            UploadForm.progressBarTestUpload.Value = 0;

            foreach (Folder folder in folders)
            {
                UploadForm.labelStatus.Text = TS.UploadingFolders + folder.name;
                UploadForm.progressBarTestUpload.PerformStep();
                UploadForm.progressBarTestUpload.Refresh();
                Refresh();
                TreeNode n = new TreeNode(folder.name);
                if (folder.exists)
                {
                    // The result of UploadPCFolder is not passed on; the method still returns
                    // true.
                    bool success = false;
                    success = UploadPCFolder(ref nodes, ref n, tests, ref project, folder.Name, true);
                }
                else
                {
                    DirectoryInfo dir;
                    // The path itself is the source when it names a job or when the Folder was
                    // built from the chosen location itself (name equal to Name). Otherwise the
                    // subfolder is appended, which relies on PCUploadPath ending in a backslash.
                    if (PCUploadPath.Contains("job") || folder.name == folder.Name)
                        dir = new DirectoryInfo(PCUploadPath);
                    else
                        dir = new DirectoryInfo(PCUploadPath + folder.Name);
                    
                    LRSFolder lrsf = new LRSFolder(dir, project.MainF, false);
                    foreach (Test test in folder.tests.list)
                    {
                        Application.DoEvents();
                        // Each test is added with MF and a false third argument, not with the
                        // duplicate setting, since this folder is new to the project.
                        lrsf.AddTest(test.fileinfo, MF, false);
                    }
                    project.AddFolder(lrsf);
                    // Nodes come from the gathered test list, not from what AddTest accepted.
                    foreach (Test test in folder.tests.list)
                    {
                        n.Nodes.Add(test.name);
                    }
                    if (n.Nodes.Count > 0)
                    {
                        nodes.Add(n);
                    }
                }
            }
            UploadForm.progressBarTestUpload.Value = 0;
            UploadForm.progressBarTestUpload.Refresh();
            return (true);
        }
        /// <summary>
        /// Fills nodes with what a PC path holds, without changing the project. It handles three
        /// layouts: the path is itself a job folder, a folder without subfolders is shown as one
        /// job, or a folder with subfolders where only ".job" ones are listed. Summaries under
        /// project.UploadPath instead route to GetAllFoldersLanTEKI.
        /// </summary>
        public void ListAllPCFolders(ref TreeNodeCollection nodes, TestTypes tests, LRSProject project)
        {
            if (PCUploadPath == string.Empty)
                MessageBox.Show(TS.YouhavenotselectedanUploadDirectory, TS.NoDirectoryChosen);
            else if (foundLanTEKFiles(project.UploadPath))
            {
                // Appending relies on the trailing backslash; GetAllFoldersLanTEKI later cuts the
                // path back at "stored_tests" when Drive is still null.
                if (!PCUploadPath.Contains("stored_tests"))
                    PCUploadPath += "stored_tests";
                GetAllFoldersLanTEKI(ref nodes);
            }
            else
            {
                DirectoryInfo dir = new DirectoryInfo(PCUploadPath);

                nodes.Clear();
                if (dir.Name.Contains("job"))
                {
                    // As in GetFolder, a name without ".job" is kept whole.
                    TreeNode node = new TreeNode(dir.Name.Contains(DotJob) ? dir.Name.Substring(0, dir.Name.IndexOf(DotJob)) : dir.Name);
                    // The full list is read first; the switch rereads with the passed or failed
                    // filter, while All and Selected keep every file.
                    FileInfo[] files = dir.GetFiles(Filter[(int)TestTypes.All]);
                    switch (tests)
                    {
                        case TestTypes.All:
                        case TestTypes.Selected:
                            break;
                        case TestTypes.Failed:
                            files = dir.GetFiles(Filter[(int)tests]);
                            break;
                        case TestTypes.Passed:
                            files = dir.GetFiles(Filter[(int)tests]);
                            break;
                    }
                    foreach (FileInfo info in files)
                    {
                        // getName needs a name holding ".p.LT" or ".f.LT"; every file matched by
                        // "*.LT?" is passed to it.
                        string name = getName(info.Name);
                        node.Nodes.Add(name);
                    }
                    if (node.Nodes.Count > 0)
                        nodes.Add(node);
                }
                else
                {
                    DirectoryInfo[] d = dir.GetDirectories(); 
                    
                    if (d.Length == 0)
                    {
                        TreeNode node = new TreeNode(dir.Name);
                        FileInfo[] files = dir.GetFiles(Filter[(int)TestTypes.All]);
                        switch (tests)
                        {
                            case TestTypes.All:
                            case TestTypes.Selected:
                                break;
                            case TestTypes.Failed:
                                files = dir.GetFiles(Filter[(int)tests]);
                                break;
                            case TestTypes.Passed:
                                files = dir.GetFiles(Filter[(int)tests]);
                                break;
                        }
                        foreach (FileInfo info in files)
                        {
                            string name = getName(info.Name);
                            node.Nodes.Add(name);
                        }
                        if (node.Nodes.Count > 0)
                            nodes.Add(node);
                    }
                    else
                    {
                        foreach (DirectoryInfo di in d)
                        {
                            if (di.Name.Contains(DotJob))
                            {
                                // Here the node keeps the full directory name including ".job",
                                // unlike the single-folder branches above.
                                TreeNode node = new TreeNode(di.Name);
                                FileInfo[] files = di.GetFiles(Filter[(int)TestTypes.All]);
                                switch (tests)
                                {
                                    case TestTypes.All:
                                    case TestTypes.Selected:
                                        break;
                                    case TestTypes.Failed:
                                        files = di.GetFiles(Filter[(int)tests]);
                                        break;
                                    case TestTypes.Passed:
                                        files = di.GetFiles(Filter[(int)tests]);
                                        break;
                                }
                                foreach (FileInfo info in files)
                                {
                                    string name = getName(info.Name);
                                    node.Nodes.Add(name);
                                }
                                if (node.Nodes.Count > 0)
                                    nodes.Add(node);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region serial
        #region private
        /// <summary>
        /// Waits for the prompt from the tester.
        /// The tester prompt will be in one of the following forms:
        /// :/mnt/nandb/stored_tests> 
        /// :/>
        /// </summary>
        /// <param name="delay">in ms</param>
        /// <returns>true on success</returns>
        private bool WaitForPrompt(int delay)
        {
            // Sends a newline and reads until one of the two prompts or an empty reply arrives;
            // any other text is read past. The outer loop sends at most 4 newlines (tries 0 to 3),
            // and the result is false only when the last read was empty. With delay 100 a prompt
            // seen at once costs about 300 ms.
            int tries = 0;
            string prompt = string.Empty;
            do
            {
                sp.PutString("\n");
                Thread.Sleep(delay);
                do
                {
                    prompt = sp.GetString();
                    Thread.Sleep(delay);
                }
                while (!prompt.Equals(":/mnt/nandb/stored_tests> ") && !prompt.Equals(":/> ") && !prompt.Equals(string.Empty));
            } while (tries++ < 3 && (!prompt.Equals(":/mnt/nandb/stored_tests> ") && !prompt.Equals(":/> ")));
            if (prompt.Equals(string.Empty))
                return (false);
            Thread.Sleep(delay);
            return (true);
        }
        /// <summary>
        /// Leaves the current level, sends the login command and polls every 500 ms for "successful
        /// login", reading at most 6 times (about 3 s) before reporting failure.
        /// </summary>
        private bool loginLANTEK()
        {
            int tries = 0;
            string response = string.Empty;
            sp.PutString("exit\r");
            sp.PutString("login IdealLantekII\r");
            do
            {
                Thread.Sleep(500);
                response = sp.GetString();
            }
            while (!response.Contains("successful login") && tries++ < 5);
            if (response.Contains("successful login"))
                return (true);
            return (false);
        }

        /// <summary>
        /// Brings the serial tester to a shell inside StoredTests and must run before the other
        /// serial commands. Thread priority is raised to Highest and left there after return. A
        /// LantekI tester is greeted with "Hello"; other types get up to 4 login attempts, and
        /// failure shows a reboot message.
        /// </summary>
        private bool FindStoredTests()
        {
            string s = string.Empty;
            int x = 0;
            bool success = false;
            Thread.CurrentThread.Priority = ThreadPriority.Highest;
            if (sp == null)
                return(false);
            Thread.Sleep(200);
            sp.SetTimeout(800);
            if (T.Type == LantekType.LantekI)
                sp.PutString("Hello\r");
            else
            {
                do
                {
                    success = loginLANTEK();
                } while (!success && x++ < 3);
                if (success)
                    sp.PutString("\n");
                else
                {
                    MessageBox.Show(TS.RebootTester, TS.NoTester);
                    return (false);
                }
            }
            Thread.Sleep(250);
            s = sp.GetString();
            // A reply with "Huh?" or "Bad command" is the state in which "shell" is accepted.
            // Otherwise "exit" is sent and up to 10 newlines, 250 ms apart, wait for "Huh?" before
            // "shell" is tried.
            if (s.Contains("Huh?") || s.Contains("Bad command"))
            {
                sp.PutString("shell\r");
            }
            else
            {
                sp.PutString("exit\r");
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(250);
                    sp.PutString("\n");
                    s = sp.GetString();
                    if (s.Contains("Huh?"))
                        break;
                }
                if (s.Contains("Huh?"))
                    sp.PutString("shell\r");
                else
                {
                    MessageBox.Show(TS.Errorenteringshell);
                    return (false);
                }
            }
            Thread.Sleep(250);
            if (T.Type == LantekType.LantekII)
                sp.PutString("mount -o remount,rw /mnt/nandb\r");
            Thread.Sleep(250);
            sp.PutString("cd " + StoredTests + '\r');
            // The prompt wait result is ignored; once the shell was reached the method reports
            // success.
            WaitForPrompt(100);
            return (true);
        }

        /// <summary>
        /// Makes the tester write the paths matching the filter into /tmp/&lt;folder&gt;.tests. For
        /// example, folder "Job1.job" with the passed filter runs find ./Job1.job -name "*.p.LT?"
        /// &gt; /tmp/Job1.job.tests. The pattern is quoted so the tester's shell passes it to find
        /// unexpanded. GetTestList, GetFilesListPath and SendUploadAll read this file, and cleanup
        /// removes it.
        /// </summary>
        private bool find(string folder, TestTypes filter)
        {
            string command = string.Empty;
            command = "find ./" + folder + " -name " + '"' + Filter[(int)filter] + '"' + " > /tmp/" + folder + ".tests" + '\r';
            sp.PutString(command);
            return (WaitForPrompt(100));
        }
        /// <summary>
        /// Deletes every list file that find created, so it has to come after all of them have been
        /// transferred.
        /// </summary>
        private void cleanup()
        {
            sp.PutString("rm /tmp/*.tests\n");
            WaitForPrompt(100);
        }
        /// <summary>
        /// Fetches the folder's NumTests.dat by zmodem into the project directory, retrying once,
        /// and returns 0 when both transfers fail. The whole file is parsed as one integer;
        /// Int32.Parse accepts surrounding whitespace, so "12\n" gives 12, and any other text
        /// throws FormatException. The local copy is deleted before parsing.
        /// </summary>
        private int getTestCount(LRSProject project, string folder)
        {
            WaitForPrompt(100);
            CommStatus status;
            string command = "lsz -bq " + StoredTests + '/' + folder + "/NumTests.dat\n";
            sp.PutString(command);
            Thread.Sleep(200);
            status = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, project.Directory.FullName, false);
            WaitForPrompt(100);
            if (status != CommStatus.TransComplete)
            {
                WaitForPrompt(100);
                sp.PutString(command);
                Thread.Sleep(200);
                status = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, project.Directory.FullName, false);
                if (status != CommStatus.TransComplete)
                    return (0);
            }
            string filename = project.Directory.FullName + "NumTests.dat";
            ASCIIEncoding ascii_encoding = new ASCIIEncoding();
            FileInfo info = new FileInfo(filename);
            //File is not written to the disk yet, sleep till it is written to the disk
            if (!info.Exists)
            {
                Thread.Sleep(500);
                info = new FileInfo(filename);
            }
            // If the file is still missing after the single 500 ms wait, opening it throws
            // FileNotFoundException.
            FileStream stream = new FileStream(filename, FileMode.Open);
            byte[] buffer = new byte[stream.Length];
            stream.Seek(0, SeekOrigin.Begin);
            int read = stream.Read(buffer, 0, (int)stream.Length);
            stream.Close();
            string numbertests = ascii_encoding.GetString(buffer);
            string[] ntests = numbertests.Split(new char[] { ' ', '\r', '\n', '/' }, StringSplitOptions.RemoveEmptyEntries);
            info.Delete();
            return (Int32.Parse(numbertests));
        }
        /// <summary>
        /// Reads NumTests.dat through the shell instead of a transfer. ls is sent first and up to 5
        /// further reads wait for the echo to name the file; 0 is returned when it never does or a
        /// read comes back empty. cat is then sent, and the first piece of a reply, split on ':',
        /// newline and backspace, that is not the echoed cat command is parsed. A parse failure
        /// resends cat, and the loop ends at a nonzero count or after 5 passes.
        /// </summary>
        private int getTestCount(string folder)
        {
            int count = 0;
            int tries = 0;
            string s1 = "ls ./" + folder + "/NumTests.dat\n";
            string s2 = "cat ./" + folder + "/NumTests.dat\n";
            string response = string.Empty;
            WaitForPrompt(100);
            sp.PutString(s1);
            response = sp.GetString();
            do
            {
                Thread.Sleep(100);
                response = sp.GetString();
            }
            while (response != string.Empty && !response.Contains("NumTests.dat") && tries++ < 4);
            if (!response.Contains("NumTests.dat"))
                return (0);
            tries = 0;
            sp.PutString(s2);
            Thread.Sleep(50);
            response = sp.GetString();
            do
            {
                Thread.Sleep(50);
                response = sp.GetString();
                string[] s = response.Split(new char[] { ':', '\n','\b' }, StringSplitOptions.RemoveEmptyEntries);
                if (s.Length > 0)
                {
                    if (!s[0].Contains("cat"))
                    {
                        try
                        {
                            count = Int32.Parse(s[0]);
                        }
                        catch
                        {
                            count = 0;
                            sp.PutString(s2);
                            Thread.Sleep(50);
                            response = sp.GetString();
                        }
                    }
                }
            }
            while (count == 0 && tries++ < 4);
            return (count);
        }
        /// <summary>
        /// Transfers /tmp/&lt;folder&gt;.tests, made earlier by find, into the project directory,
        /// retrying once, and turns it into a sorted list of distinct test files of the tester's
        /// type. If both transfers fail it shows a message, runs cleanup (removing every list file,
        /// not only this one) and returns a Tests whose list is null. If cancel was pressed it
        /// returns an empty list. The local copy is deleted after reading.
        /// </summary>
        private Tests GetTestList(LRSProject project, string folder)
        {
            string command = string.Empty;
            string t1 = (T.Type == LantekType.LantekI) ? "LT1" : "LT2";
            Tests tests;
            tests = new Tests();
            WaitForPrompt(100);
            command = "lsz -bq /tmp/" + folder + ".tests\n";
            sp.PutString(command);
            Thread.Sleep(250);
            CommStatus status = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, project.Directory.FullName, false);
            Thread.Sleep(80);
            if (status != CommStatus.TransComplete)
            {
                WaitForPrompt(100);
                command = "lsz -bq /tmp/" + folder + ".tests\n";
                sp.PutString(command);
                Thread.Sleep(250);
                status = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, project.Directory.FullName, false);
                Thread.Sleep(80);
            }
            if (status != CommStatus.TransComplete)
            {
                MessageBox.Show("File not uploaded!");
                cleanup();
                return tests;
            }
            WaitForPrompt(100);
            string filename = project.Directory.FullName + folder + ".tests";
            ASCIIEncoding ascii_encoding = new ASCIIEncoding();
            FileInfo info = new FileInfo(filename);
            //File is not written to the disk yet, sleep till it is written to the disk
            if (!info.Exists)
            {
                Thread.Sleep(500);
                info = new FileInfo(filename);
            }
            FileStream stream = new FileStream(filename, FileMode.Open);
            byte[] buffer = new byte[stream.Length];
            stream.Seek(0, SeekOrigin.Begin);
            int read = stream.Read(buffer, 0, (int)stream.Length);
            stream.Close();
            string s = ascii_encoding.GetString(buffer);
            // Splitting on '/' breaks "./Job1.job/Cable1.p.LT2" into ".", "Job1.job" and
            // "Cable1.p.LT2"; only pieces containing "LT1" or "LT2", whichever matches the tester
            // type, are kept.
            string[] s2 = s.Split(new char[] { ' ', '\r', '\n', '/' }, StringSplitOptions.RemoveEmptyEntries);
            info.Delete();
            ArrayList testLists = new ArrayList();
            foreach (string name in s2)
                if (!testLists.Contains(name) && name.Contains(t1))
                    testLists.Add(name);
            testLists.Sort();
            tests.list = new ArrayList();
            tests.existing_tests = false;
            Application.DoEvents();
            if (UploadForm.cancelUploadInProgress)
                return tests;
            foreach (string name in testLists)
            {
                Test test;
                test = new Test();
                test.filename = name;
                // The name ends two characters before ".LT", dropping ".p" or ".f": for
                // "Cable1.p.LT2", IndexOf gives 8 and the name is the first 6 characters,
                // "Cable1".
                test.name = name.Substring(0, name.IndexOf(".LT") - 2);
                // A test is marked existing only when the project already holds this folder and
                // the folder holds a test of that name.
                if (project.Contains(folder))
                {
                    LRSFolder lrsf = project.getFolder(folder);
                    if (lrsf.Contains(test.name))
                    {
                        test.exists = true;
                        tests.existing_tests = true;
                    }

                }
                tests.list.Add(test);
            }
            return (tests);
        }
        /// <summary>
        /// Fetches the same list file as GetTestList into a fixed local folder and returns its path,
        /// leaving the file there for the caller to read. Returns null when both transfers fail or
        /// upload is cancelled.
        /// </summary>
        public string GetFilesListPath(LRSProject project, string folder) 
        {
            // Destination is the "IDC Files" folder in the user's Documents; the same folder is
            // used by GetFoldersList.
            string ftp_upload_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "IDC Files");

            string command = string.Empty;
            string t1 = (T.Type == LantekType.LantekI) ? "LT1" : "LT2";
            Tests tests;
            tests = new Tests();
            WaitForPrompt(100);
            command = "lsz -bq /tmp/" + folder + ".tests\n";
            sp.PutString(command);
            Thread.Sleep(250);
            CommStatus status = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, ftp_upload_path, false);
            Thread.Sleep(80);
            if (status != CommStatus.TransComplete)
            {
                WaitForPrompt(100);
                command = "lsz -bq /tmp/" + folder + ".tests\n";
                sp.PutString(command);
                Thread.Sleep(250);
                status = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, ftp_upload_path, false);
                Thread.Sleep(80);
            }
            if (status != CommStatus.TransComplete)
            {
                MessageBox.Show("File not uploaded!");
                cleanup();
                return null;
            }
            WaitForPrompt(100);
            // The local path is built from the parent of "IDC Files", i.e. the Documents folder
            // itself, e.g. "<Documents>\Job1.job.tests".
            string filename = Path.GetDirectoryName(ftp_upload_path) + "\\" + folder + ".tests";
            ASCIIEncoding ascii_encoding = new ASCIIEncoding();
            FileInfo info = new FileInfo(filename);
            //File is not written to the disk yet, sleep till it is written to the disk
            if (!info.Exists)
            {
                Thread.Sleep(500);
                info = new FileInfo(filename);
            }
            FileStream stream = new FileStream(filename, FileMode.Open);
            byte[] buffer = new byte[stream.Length];
            stream.Seek(0, SeekOrigin.Begin);
            int read = stream.Read(buffer, 0, (int)stream.Length);
            stream.Close();
            string s = ascii_encoding.GetString(buffer);
            string[] s2 = s.Split(new char[] { ' ', '\r', '\n', '/' }, StringSplitOptions.RemoveEmptyEntries);
            // Unlike GetTestList, the file is kept: the caller reads it at the path returned.
            ArrayList testLists = new ArrayList();
            foreach (string name in s2)
                if (!testLists.Contains(name) && name.Contains(t1))
                    testLists.Add(name);
            testLists.Sort();
            // The Tests built from here on are local to this method; what reaches the caller is
            // the path, or null when cancel was pressed.
            tests.list = new ArrayList();
            tests.existing_tests = false;
            Application.DoEvents();
            if (UploadForm.cancelUploadInProgress)
                return null;
            foreach (string name in testLists)
            {
                Test test;
                test = new Test();
                test.filename = name;
                test.name = name.Substring(0, name.IndexOf(".LT") - 2);
                if (project.Contains(folder))
                {
                    LRSFolder lrsf = project.getFolder(folder);
                    if (lrsf.Contains(test.name))
                    {
                        test.exists = true;
                        tests.existing_tests = true;
                    }

                }
                tests.list.Add(test);
            }
            return filename;
        }

        /// <summary>
        /// Lists every job folder on the serial tester, sorted and without duplicates, for callers
        /// outside this class. It starts the shell, has find write all ".job" paths into a /tmp
        /// file named after the weekday and the day of the year, and transfers that file with one
        /// retry. It then removes the remote copy and reads the local one from the Documents
        /// folder. It returns null when the shell cannot be reached or both transfers fail.
        /// </summary>
        public ArrayList GetFoldersList(LRSProject project)
        {

            ArrayList list = new ArrayList();
            string folder = string.Empty;
            string filter = DotJob;
            Application.DoEvents();
            Thread.Sleep(50);
            CommStatus ocstatus;
            if (!FindStoredTests())
                return null;
            WaitForPrompt(300);
            // Weekday name followed by the day number of the year, so one list file name is used
            // per day.
            string sdoy = DateTime.Today.DayOfWeek.ToString() + DateTime.Today.DayOfYear.ToString();
            string command = "find -name " + '"' + JobFilter + '"' + " > " + "/tmp/" + sdoy + "\n";
            sp.PutString(command);
            WaitForPrompt(300);
            command = "lsz -bq  " + "/tmp/" + sdoy + "\n";
            sp.PutString(command);
            Thread.Sleep(500);
            string ftp_upload_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "IDC Files");
            ocstatus = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, ftp_upload_path + '*', false);
            if (ocstatus != CommStatus.TransComplete)
            {
                WaitForPrompt(300);
                sp.PutString(command);
                Thread.Sleep(500);
                ocstatus = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, ftp_upload_path + '*', false);
                if (ocstatus != CommStatus.TransComplete)
                {
                    MessageBox.Show("File not uploaded!");
                    cleanup();
                    return null;
                }
            }
            // The list is read once the first transfer or its retry has completed.
            {
                WaitForPrompt(300);
                // The remote list is removed as soon as the transfer has completed; the local copy
                // is read afterwards.
                sp.PutString("rm " + "/tmp/" + sdoy + "\n");
                WaitForPrompt(100);
                string filename = Path.GetDirectoryName(ftp_upload_path) + "\\" + sdoy;
                ASCIIEncoding ascii_encoding = new ASCIIEncoding();
                FileInfo info = new FileInfo(filename);
                //File is not written to the disk yet, sleep till it is written to the disk
                if (!info.Exists)
                {
                    Thread.Sleep(500);
                    info = new FileInfo(filename);
                }
                FileStream stream = new FileStream(filename, FileMode.Open);
                byte[] buffer = new byte[stream.Length];
                stream.Seek(0, SeekOrigin.Begin);
                int read = stream.Read(buffer, 0, (int)stream.Length);
                stream.Close();
                string data = ascii_encoding.GetString(buffer);
                string[] folders = data.Split(new char[] { ' ', '\r', '\n', '/' }, StringSplitOptions.RemoveEmptyEntries);
                info.Delete();
                // Only tokens containing ".job" are kept, which drops the "." path pieces left by
                // splitting on '/'.
                foreach (string tf in folders)
                {
                    if (!list.Contains(tf) && tf.Contains(filter))
                        list.Add(tf);
                }
                list.Sort();
            }
            return list;
        }
        /// <summary>
        /// Does the same listing as GetFoldersList but receives the file in the project directory,
        /// appends to the caller's list, and shows each job name on the splash screen. It returns
        /// list.Count, which includes any entries the list held before. On shell failure or two
        /// failed transfers it returns 0; the transfer case first closes the splash screen.
        /// </summary>
        private int getFolderList(LRSProject project, ref ArrayList list)
        {
            string folder = string.Empty;
            string filter = DotJob;
            Application.DoEvents();
            Thread.Sleep(50);
            CommStatus ocstatus;

            if(!FindStoredTests())
                return 0;
            WaitForPrompt(300);
            string sdoy = DateTime.Today.DayOfWeek.ToString() + DateTime.Today.DayOfYear.ToString();
            string command = "find -name " + '"' + JobFilter + '"' + " > " + "/tmp/" + sdoy + "\n";
            sp.PutString(command);
            WaitForPrompt(300);
            command = "lsz -bq  " + "/tmp/" + sdoy + "\n";
            sp.PutString(command);
            Thread.Sleep(500);
            ocstatus = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, project.Directory.FullName + '*', false);
            if (ocstatus != CommStatus.TransComplete)
            {
                WaitForPrompt(300);
                sp.PutString(command);
                Thread.Sleep(500);
                ocstatus = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, project.Directory.FullName + '*', false);
                if (ocstatus != CommStatus.TransComplete)
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                    Thread.Sleep(500);
                    MessageBox.Show("File not uploaded!");
                    cleanup();
                    return 0;
                }
            }
            // The list is read once the first transfer or its retry has completed.
            {
                WaitForPrompt(300);
                sp.PutString("rm " + "/tmp/" + sdoy + "\n");
                WaitForPrompt(100);
                string filename = project.Directory.FullName + sdoy;
                ASCIIEncoding ascii_encoding = new ASCIIEncoding();
                FileInfo info = new FileInfo(filename);
                //File is not written to the disk yet, sleep till it is written to the disk
                if (!info.Exists)
                {
                    Thread.Sleep(500);
                    info = new FileInfo(filename);
                }
                FileStream stream = new FileStream(filename, FileMode.Open);
                byte[] buffer = new byte[stream.Length];
                stream.Seek(0, SeekOrigin.Begin);
                int read = stream.Read(buffer, 0, (int)stream.Length);
                stream.Close();
                string data = ascii_encoding.GetString(buffer);
                string[] folders = data.Split(new char[] { ' ', '\r', '\n', '/' }, StringSplitOptions.RemoveEmptyEntries);
                info.Delete();
                foreach (string tf in folders)
                {
                    if (!list.Contains(tf) && tf.Contains(filter))
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(tf);
                        list.Add(tf);
                    }
                }
                list.Sort();
            }
            return list.Count;
        }
        /// <summary>
        /// Transfers every file listed in /tmp/&lt;folder&gt;.tests into dir. For a passed or
        /// failed filter, "ls -s" first checks the list's size: a reply for this folder starting
        /// with "0", e.g. "0 /tmp/Job1.job.tests", means nothing matched, and true is returned
        /// without a transfer. Up to 4 probes are made, and false is returned when none echoed the
        /// folder. The cmd argument is replaced by the method's own lsz command.
        /// </summary>
        private bool SendUploadAll(string cmd, DirectoryInfo dir, string folder, TestTypes test)
        {
            bool success = false;
            int count = 0;
            CommStatus oStatus = CommStatus.TransComplete;

            Application.DoEvents();
            Thread.Sleep(50);
            if (test != TestTypes.All)
            {
                do
                {
                    sp.PutString("ls -s /tmp/" + folder + ".tests\n");
                    Thread.Sleep(200);
                    string s = sp.GetString();
                    Thread.Sleep(200);
                    int i = 0;
                    do
                    {
                        s = sp.GetString();
                        Thread.Sleep(200);
                    }
                    while (!s.Contains(folder) && i++ < 3);
                    string[] sa = s.Split(new char[] { ' ', '/' }, StringSplitOptions.RemoveEmptyEntries);
                    if (sa.Length > 0 && s.Contains(folder))
                    {
                        if (sa[0].Equals("0"))
                        {
                            WaitForPrompt(100);
                            return (true);
                        }
                        else
                            break;
                    }
                    sp.FlushReceiveBuffer();
                    Thread.Sleep(400);
                }
                while (count++ < 3);
                // count passes 3 only when all four probes ran without reaching the break.
                if (count > 3)
                    return (false);
            }
            count = 0;
            // Up to 4 transfer attempts. Not enough disk space stops retrying with a message and
            // leads to false; an exception from the driver ends the method with false at once.
            do
            {
                WaitForPrompt(100);
                cmd = "lsz -bv -w 8192 -F /tmp/" + folder + ".tests\n";
                sp.PutString(cmd);
                Thread.Sleep(500);
                try
                {
                    oStatus = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, dir.FullName + '*', false);
                    if (oStatus == CommStatus.NotEnoughDiskSpace)
                    {
                        MessageBox.Show(TS.NotEnoughDiskSpaceAvailable, TS.UploadError);
                        break;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, Utilities.TS.UploadError);
                    success = false;
                    return (success);
                }
            }
            while (oStatus != CommStatus.TransComplete && count++ < 3);
            if (oStatus == CommStatus.TransComplete)
                success = true;
            else
                return (false);
            WaitForPrompt(100);
            return (success);
        }

        /// <summary>
        /// Uploads all folders from the tester.
        /// </summary>
        /// <param name="nodes">Tree nodes available on tester</param>
        private void GetAllFoldersSerial(ref TreeNodeCollection nodes, ref LRSProject project)
        {
            ArrayList list = new ArrayList();

            getFolderList(project, ref list);
            UploadForm.progressBarTestUpload.Step = calculateProgressStep(list.Count);
            UploadForm.progressBarTestUpload.PerformStep();
            string s2 = TS.FindingTests + " ... ";
            Refresh();
            string name = string.Empty;
            foreach (string folder in list)
            {
                if (!find(folder, TestTypes.All))
                    return;
                UploadForm.labelStatus.Text = TS.FindingFolders + " ... " + folder.Substring(0, folder.IndexOf(DotJob));
                UploadForm.progressBarTestUpload.PerformStep();
            }
            Refresh();
            UploadForm.progressBarTestUpload.Value = 0;
            foreach (string folder in list)
            {
                UploadForm.progressBarTestUpload.PerformStep();
                name = folder.Substring(0, folder.IndexOf(DotJob));
                UploadForm.labelStatus.Text = s2 + name;
                Tests tests = GetTestList(project, folder);
                if (tests.list == null) //cancelled upload
                {
                    break;
                }
                TreeNode n = new TreeNode(name);
                foreach (Test test in tests.list)
                    n.Nodes.Add(test.name);
                if (n.Nodes.Count > 0)
                    nodes.Add(n);
            }
            cleanup();
            UploadForm.progressBarTestUpload.Value = 0;
            sp.PutString("exit\r");
        }

        /// <summary>
        /// Receives whatever the tester sends after the caller's sz or lsz command into folder. Not
        /// enough disk space and driver exceptions set success false and fatal true, which ends the
        /// caller's retry loop; otherwise success stays as the caller set it. A non-complete status
        /// is followed by a 1 s pause before the caller retries.
        /// </summary>
        private CommStatus UploadSelected(string folder, ref bool success, ref bool fatal)
        {
            CommStatus status = CommStatus.TransComplete;

            Thread.Sleep(250);
            try
            {
                status = sp.ReceiveFiles(FileXferProt.XferProtoZmodemBatch, folder + "*", false);
                if (status == CommStatus.NotEnoughDiskSpace)
                {
                    MessageBox.Show(TS.NotEnoughDiskSpaceAvailable, TS.UploadError);
                    success = false;
                    fatal = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, TS.UploadError);
                success = false;
                fatal = true;
            }
            if (status != CommStatus.TransComplete)
                Thread.Sleep(1000);
            return (status);
        }
        /// <summary>
        /// Transfers the selected nodes from the serial tester into per-job staging folders under
        /// Upload, then runs ProcessUpload to build the project folders and the tree. LT1 testers
        /// use "sz", LT2 testers "lsz -bq". Any node whose transfer does not complete ends the loop
        /// with a message and no import. Afterwards the shell is left, new folders are copied into
        /// MF.currentProject, and staging is archived on success or deleted on failure.
        /// </summary>
        private void UploadSelectedSerial(ref TreeViewMS.TreeViewMS tree, ref Label statusLabel, ref LRSProject project)
        {
            CommStatus status = CommStatus.TransComplete;
            int nodessize = tree.SelectedNodes.Count + 1;
            bool success = false;
            bool fatal = false;
            string s1 = MF.tr.UploadingFolders;
            string cmd = "sz ";
            int count = 0;
            if (T.Type == LantekType.LantekII)
                cmd = "lsz -bq ";
            statusLabel.Text = s1;
            FindStoredTests();
            UploadForm.Refresh();
            ArrayList nodes = tree.SelectedNodes;
            UploadForm.progressBarTestUpload.Step = calculateProgressStep(nodes.Count);
            UploadForm.progressBarTestUpload.Value = 0;
            UploadForm.progressBarTestUpload.Refresh();



            foreach (TreeNode o in nodes)
            {
                count = 0;
                statusLabel.Text = s1;
                string[] parents = o.FullPath.Split(new char[] { '\\' });
                updateProgressBar(ref testcount);
                // One staging folder per job, named after the root node text plus ".job", e.g.
                // node "Job1" gives "...\Upload\Job1.job\"; it is created before the receive needs
                // it.
                DirectoryInfo upload = new DirectoryInfo(project.Directory.FullName + '\\' + "Upload" + '\\' + parents[0] + DotJob + '\\');
                if (!upload.Exists)
                {
                    upload.Create();
                    Thread.Sleep(250);
                }
                statusLabel.Text = s1 + parents[0];

                if (parents.Length == 1)  //selected node is a folder
                {
                    if (project.ContainsinRoot(parents[0] + DotJob))    //selected folder already exists
                    {
                        // In Skip mode only tests the project lacks are requested, one transfer
                        // per test with up to 3 attempts, and continue then moves to the next
                        // node, skipping the status check and prompt wait below. In Rename mode,
                        // and for a job folder new to the project, the whole folder is sent.
                        switch (TestUploadForm.duplicatetests)
                        {
                            case TestUploadForm.DuplicateTests.Rename:
                                break;
                            case TestUploadForm.DuplicateTests.Skip:
                                LRSFolder lrsf = project.getFolder(parents[0] + DotJob);
                                find(parents[0] + DotJob,TestTypes.All);                                //Create file in tester
                                Tests atests = GetTestList(project, parents[0] + DotJob);               //Find all the tests available in the tester
                                if (atests.list == null) //list not transferred or upload cancelled
                                    continue;
                                foreach (Test test in atests.list)
                                {
                                    if (!project.ContainsinRoot(lrsf.FolderName, test.name))            //if the test didn't exist then upload it
                                    {
                                        do
                                        {
                                            string command = cmd + "/var/tmp/stored_tests/" + parents[0] + DotJob + '/' + test.name + ".?.LT?" + '\r';
                                            sp.PutString(command);
                                            success = true;
                                            statusLabel.Text = s1 + parents[0] + '/' + test.name;
                                            count++;
                                            status = UploadSelected(upload.FullName, ref success, ref fatal);
                                        }
                                        while (status != CommStatus.TransComplete && count < 3 && !fatal);
                                    }
                                }
                                continue;

                        }
                    }
                    do
                    {
                        //Create file in tester
                        sp.PutString("find ./" + parents[0] + DotJob + " -name " + '"' + "*.LT?" + '"' + " > /tmp/x"+"\n");
                        WaitForPrompt(100);
                        // The transfer takes its file names from the list /tmp/x that the find
                        // above just wrote.
                        string command = cmd + " -bq -F /tmp/x\n";
                        sp.PutString(command);
                       
                        success = true;
                        status = UploadSelected(upload.FullName, ref success, ref fatal);
                    }
                    while (status != CommStatus.TransComplete && count++ < 3 && !fatal);
                }
                else                //Selected node is a test not a folder
                {
                    string[] fullpath = o.FullPath.Split(new char[] { '\\' });
                    bool found = false;
                    foreach (TreeNode node in nodes)
                    {
                        // A selected root whose path equals this test's job means the whole folder
                        // is already being sent for that node, so the test is not requested again.
                        if (node.FullPath.Equals(fullpath[0]))  //The parent folder is already selcted
                            found = true;
                    }
                    if (!found)                                     //Parent folder is not selected
                    {    
                        if (project.ContainsinRoot(parents[0] + DotJob, parents[1]))
                        {
                            switch (TestUploadForm.duplicatetests)
                            {
                                case TestUploadForm.DuplicateTests.Rename:
                                    break;
                                case TestUploadForm.DuplicateTests.Skip:
                                    // In Skip mode a test the project already holds is left on the
                                    // tester.
                                    continue;
                            }
                        }
                        do
                        {
                            // ".?.LT?" lets the tester shell match the result letter and the type
                            // digit, e.g. "Cable1.p.LT2".
                            string command = cmd + "/var/tmp/stored_tests/" + parents[0] + DotJob + '/' + parents[1] + ".?.LT?" + '\r';
                            sp.PutString(command);
                            success = true;
                            statusLabel.Text = s1 + parents[0] + '/' + parents[1];
                            status = UploadSelected(upload.FullName, ref success, ref fatal);
                        }
                        while (status != CommStatus.TransComplete && count++ < 3 && !fatal);
                    }
                }
                if (status != CommStatus.TransComplete)
                {
                    // A cancel request is reported and the flag cleared so the next upload starts
                    // fresh; any other failure gets the upload error message.
                    if (UploadForm.cancelUploadInProgress)
                    {
                        UploadForm.cancelUploadInProgress = false;
                        MessageBox.Show("Upload Cancelled", "Cancel Upload");
                    }
                    else
                        MessageBox.Show(TS.ErrorUploadingFiles, TS.UploadError);
                    success = false;
                    break;
                }
                WaitForPrompt(100);
            }
            if (success)
            {
                label = statusLabel;
                // label must be set before ProcessUpload, which writes its status into it.
                success = ProcessUpload(project.Directory.FullName + '\\' + "Upload" + '\\', ref project, ref tree);
                UploadForm.progressBarTestUpload.Value = 100;
            }
            sp.FlushReceiveBuffer();
            WaitForPrompt(100);
            // Leaves the shell by sending "exit" and newlines until a reply contains "Huh?", the
            // same reply FindStoredTests waits for after exit. It tries at most
            // SelectedNodes.Count + 2 times, e.g. 5 tries for 3 selected nodes.
            for (int i = -1; i < nodessize; i++)
            {
                string response = string.Empty;
                sp.PutString("exit\r");
                Thread.Sleep(250);
                sp.PutString("\n");
                do
                {
                    Thread.Sleep(250);
                    response = sp.GetString();
                    if (response.Contains("Huh?"))
                        break;
                }
                while (response.Length > 0);
                if (response.Contains("Huh?"))
                    break;
            }
            Thread.Sleep(250);
            if (success)
            {
                // Folders that ProcessUpload added to project and that MF.currentProject lacks by
                // name are copied over with AddFolder2Prj.
                foreach (Object o in project.Folders)
                {
                    LRSFolder f = (LRSFolder)o;
                    if (!MF.currentProject.Contains(f.FolderName))                    
                        MF.currentProject.AddFolder2Prj(f);
                }
                UploadForm.ArchiveTests(project.Directory.FullName + "Upload" + '\\');
            }
            else
            {
                tree.Nodes.Clear();
                UploadForm.deleteUploadFolders(project.Directory.FullName + "Upload" + '\\');
            }
        }
        #endregion
        /// <summary>
        /// Lists the local files of folder that match the filter and marks those the project
        /// already holds under this folder's name. Names are expected to end in exactly ".x.LTn",
        /// six characters, e.g. "Cable1.p.LT1" gives "Cable1".
        /// </summary>
        private TestUpload.Tests GetTestList(LRSProject project, DirectoryInfo folder, TestTypes filter)
        {
            FileInfo[] files = folder.GetFiles(Filter[(int)filter]);
            Tests test_list;
            test_list = new Tests();
            test_list.list = new ArrayList();
            test_list.existing_tests = false;
            foreach (FileInfo f in files)
            {
                Test test;
                test = new Test();
                test.filename = f.FullName;
                test.fileinfo = f;
                //name excludes the .p.LT1 or .f.LT1 extention. so add 3 characters(for .LT), the length of the characters "LT1" and the three more characters( .p) or (.f)
                test.name = f.Name.Substring(0, f.Name.Length - ("LT1".Length + 3));
                if (project.Contains(folder.Name, test.name))
                {
                    test.exists = true;
                    test_list.existing_tests = true;
                }
                test_list.list.Add(test);
            }
            return test_list;
        }
        /// <summary>
        /// Tells whether raw ZenroNor data is present: true when some ".job" folder under
        /// stored_tests holds an .itf summary. A path ending in stored_tests is searched directly.
        /// For a path with stored_tests further up, a message is shown when that folder itself
        /// holds .itf files, and the result stays false. Any other path looks for a stored_tests
        /// child, e.g. "E:\" with "E:\stored_tests\Job1.job\a.itf" gives true.
        /// </summary>
        private bool foundLanTEKFiles(string path)
        {
            bool retVal = false;
            DirectoryInfo pcDir = new DirectoryInfo(path);
            DirectoryInfo[] dirs = null;
            string[] pc = path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (path.Contains("stored_tests"))
            {
                if (pc[pc.Length-1].Contains("stored_tests"))
                    dirs = pcDir.GetDirectories(JobFilter);
                else
                {
                    FileInfo[] jobSummary = pcDir.GetFiles("*.itf");
                    if (jobSummary.Length > 0)
                        MessageBox.Show(MF.tr.NoJobSummary, MF.tr.NoFoldersFound);
                }
            }
            else
            {
                DirectoryInfo[] storedTests = pcDir.GetDirectories("stored_tests");
                if(storedTests.Length > 0)
                    dirs = storedTests[0].GetDirectories(JobFilter);
            }
            if (dirs != null)
            {
                foreach (DirectoryInfo d in dirs)
                {
                    FileInfo[] jobsum = d.GetFiles("*.itf");
                    if (jobsum.Length > 0)
                    {
                        retVal = true;
                        break;
                    }
                }    
            }

            return (retVal);
        }

        /// <summary>
        /// Converts the drive tester's tests that pass the filter into LT1 files under the
        /// project's LT1_Files\&lt;project name&gt;\ and imports each converted job folder with
        /// UploadLanTEKFolder, adding tree nodes. An unreadable job or test summary stops
        /// everything with a message. A TestTypes value other than Failed, Passed and All converts
        /// nothing. Staging is archived when any folder was imported and deleted otherwise.
        /// </summary>
        public void UploadLanTEKI(ref TreeNodeCollection nodes,TestTypes tests, ref LRSProject project, string drive)
        {
            bool success = false;
            // ZenroNor reads the summaries and the job folders in stored_tests; drive is the folder above it.
            drive += ZenroNor.DataBaseConstants.ROOTDIRECTORY;
            bool readSuccess = false;
            ZenroNor.ParseTests pt = new ZenroNor.ParseTests();
            ZenroNor.Job job = new ZenroNor.Job(drive, ref readSuccess);
            if (!readSuccess)
            {
                MessageBox.Show(MF.tr.NoJobSummary, MF.tr.NoFoldersFound);
                return;
            }
            string newdrive = project.Directory.FullName + "LT1_Files\\" + project.Name + '\\';
            DirectoryInfo newDir = new DirectoryInfo(newdrive);
            if (!newDir.Exists)
                newDir.Create();
            UploadForm.labelStatus.Text = string.Empty;
            UploadForm.progressBarTestUpload.Step = calculateProgressStep(job.Count);


            //Staging to a temp folder
            foreach (ZenroNor.JobInfo info in job)
            {
                UploadForm.labelStatus.Text = TS.FindingFolders + " ... " + info.JobName;
                UploadForm.progressBarTestUpload.PerformStep();
                UploadForm.progressBarTestUpload.Refresh();
                ZenroNor.Test test = new ZenroNor.Test(drive, info.JobIndex, ref readSuccess);
                if (!readSuccess)
                {
                    MessageBox.Show(MF.tr.NoFileSummary, MF.tr.NoTestsFound);
                    return;
                }
                foreach (ZenroNor.TestInfo i in test)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if ((tests == TestTypes.Failed && i.Fail) || (tests == TestTypes.Passed && !i.Fail) || tests == TestTypes.All)
                    {
                        pt.ReadIndividualTest(drive, info.JobName, i.FilePath, i.Index);
                        // The converted test is written into "<job>.job" under the staging folder
                        // with ".f" or ".p" after its name, matching the ".x.LTn" names the import
                        // expects.
                        pt.WriteConvertedTest(newdrive, info.JobName + DotJob, i.Name + '.' + ((i.Fail) ? "f" : "p"));
                    }
                }
            }

            //Create tree collection

            UploadForm.progressBarTestUpload.Value = 0;
            UploadForm.progressBarTestUpload.Refresh();
            // Only job folders found in staging are imported, including any left from earlier
            // conversions into the same path.
            DirectoryInfo[] directories = newDir.GetDirectories(JobFilter);
            foreach (DirectoryInfo d in directories)
            {
                string jobName = d.Name.Substring(0, d.Name.IndexOf(DotJob));
                TreeNode n = new TreeNode(jobName);
                UploadForm.labelStatus.Text = TS.UploadingFolders + jobName;
                UploadForm.progressBarTestUpload.PerformStep();
                UploadForm.progressBarTestUpload.Refresh();
                System.Windows.Forms.Application.DoEvents();
                if (UploadLanTEKFolder(ref nodes, ref n, tests, ref project, new DirectoryInfo(newdrive + d.Name), project.ContainsinRoot(d.Name)))
                    success = true;
            }
            Thread.Sleep(500);
            UploadForm.progressBarTestUpload.Value = 100;
            UploadForm.progressBarTestUpload.Refresh();
            if (success)
                UploadForm.ArchiveTests(newdrive);
            else
                UploadForm.deleteUploadFolders(newdrive);
        }
        /// <summary>
        /// Converts the filtered tests into the project's LT1_Files staging folder like the
        /// overload above, but without progress display and without importing anything into the
        /// project. It stops with a message at the first unreadable summary.
        /// </summary>
        public void UploadLanTEKI(TestTypes tests, ref LRSProject project, string drive)
        {
            // ZenroNor reads the summaries and the job folders in stored_tests; drive is the folder above it.
            drive += ZenroNor.DataBaseConstants.ROOTDIRECTORY;
            bool readSuccess=false;
            ZenroNor.ParseTests pt = new ZenroNor.ParseTests();
            ZenroNor.Job job = new ZenroNor.Job(drive, ref readSuccess);
            if (!readSuccess)
            {
                MessageBox.Show(MF.tr.NoJobSummary, MF.tr.NoFoldersFound);
                return;
            }
            string newdrive = project.Directory.FullName + "LT1_Files\\" + project.Name + '\\';
            DirectoryInfo newDir = new DirectoryInfo(newdrive);
            if (!newDir.Exists)
                newDir.Create();
            //Staging to a temp folder
            foreach (ZenroNor.JobInfo info in job)
            {
                ZenroNor.Test test = new ZenroNor.Test(drive, info.JobIndex, ref readSuccess);
                if (!readSuccess)
                {
                    MessageBox.Show(MF.tr.NoFileSummary, MF.tr.NoTestsFound);
                    return;
                }
                foreach (ZenroNor.TestInfo i in test)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if ((tests == TestTypes.Failed && i.Fail) || (tests == TestTypes.Passed && !i.Fail) || tests == TestTypes.All)
                    {
                        pt.ReadIndividualTest(drive, info.JobName, i.FilePath, i.Index);
                        pt.WriteConvertedTest(newdrive, info.JobName + DotJob, i.Name + '.' + ((i.Fail) ? "f" : "p"));
                    }
                }
            }

            //Create tree collection

            DirectoryInfo[] directories = newDir.GetDirectories(JobFilter);
            foreach (DirectoryInfo d in directories)
            {
                string jobName = d.Name.Substring(0, d.Name.IndexOf(DotJob));
                TreeNode n = new TreeNode(jobName);
                System.Windows.Forms.Application.DoEvents();
            }
            Thread.Sleep(500);
        }
        /// <summary>
        /// Converts every test under FolderPath, with no pass/fail filter, into a new uniquely
        /// named folder under Documents\IDC Files\LT1_Files and returns that path with a trailing
        /// backslash. On a missing summary it returns the NoJobSummary text, and on an exception
        /// the exception message, so callers tell success from failure by the text. FolderPath is
        /// used as given, without the root directory that UploadLanTEKI appends. The optional
        /// splash screen is closed on every exit.
        /// </summary>
        public string CreateLANTEKTestFiles(LRSProject Project, string FolderPath, bool ShowProgressbar = false)
        {
            try
            {
                bool readSuccess = false;
                if (ShowProgressbar)
                {
                    SplashScreenManager.ShowForm(null, typeof(WaitForm1), true, true, false);
                    SplashScreenManager.Default.SetWaitFormDescription("Initializing raw test conversion...");
                    System.Threading.Thread.Sleep(25);
                }
                ZenroNor.ParseTests pt = new ZenroNor.ParseTests();
                ZenroNor.Job job = new ZenroNor.Job(FolderPath, ref readSuccess);

                if (!readSuccess)
                {
                    if (ShowProgressbar)
                        SplashScreenManager.CloseForm(false);
                    return Utilities.TS.NoJobSummary;
                }
                string ProjectFullPath = CreateProjectFolderName(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\IDC Files\\LT1_Files\\", Project.Name);
                string newdrive = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\IDC Files\\LT1_Files\\" + ProjectFullPath + '\\';
                DirectoryInfo newDir = new DirectoryInfo(newdrive);
                if (!newDir.Exists)
                    newDir.Create();

                //Staging to a temp folder
                foreach (ZenroNor.JobInfo info in job)
                {
                    ZenroNor.Test test = new ZenroNor.Test(FolderPath, info.JobIndex, ref readSuccess);
                    if (!readSuccess)
                    {
                        if (ShowProgressbar)
                            SplashScreenManager.CloseForm(false);
                        return Utilities.TS.NoJobSummary;
                    }
                    foreach (ZenroNor.TestInfo i in test)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        pt.ReadIndividualTest(FolderPath, info.JobName, i.FilePath, i.Index);
                        pt.WriteConvertedTest(newdrive, info.JobName + DotJob, i.Name + '.' + ((i.Fail) ? "f" : "p"));
                        if (ShowProgressbar)
                            SplashScreenManager.Default.SetWaitFormDescription("Converting Raw files...");
                    }
                }
                if (ShowProgressbar)
                    SplashScreenManager.CloseForm(false);
                return newdrive;
                
            }
            catch (Exception ex)
            {
                if (ShowProgressbar)
                    SplashScreenManager.CloseForm(false);
                return ex.Message;
            }
        }
        /// <summary>
        /// Adds the current time to the project name with '/' and ':' replaced by '-', which
        /// Windows forbids in folder names. If that folder exists, it recurses on the lengthened
        /// name and adds a further timestamp until a free name comes up, so the result can hold
        /// several timestamps.
        /// </summary>
        private string CreateProjectFolderName(string ProjectPath, string ProjectName)
        {
            ProjectName = ProjectName + " " + System.DateTime.Now.ToString().Replace("/", "-").Replace(":", "-");
            if (System.IO.Directory.Exists(ProjectPath + "\\" + ProjectName))
                return CreateProjectFolderName(ProjectPath, ProjectName);
            else
                return ProjectName;
        }
        /// <summary>
        /// Imports one converted job folder in the same way as UploadPCFolder, but from the given
        /// directory and with names made by dropping the last six characters. n1 gains a child per
        /// accepted test and is added to nodes only when it has one; false means nothing was
        /// accepted.
        /// </summary>
        private bool UploadLanTEKFolder(ref TreeNodeCollection nodes, ref TreeNode n1, TestTypes tests, ref LRSProject project, DirectoryInfo folder, bool existing_folder)
        {
            bool success = true;
            LRSFolder lrsf = new LRSFolder(folder, project.MainF, false);
            FileInfo[] files = folder.GetFiles(Filter[(int)tests]);
            if (files == null)
                return false;
            foreach (FileInfo info in files)
            {
                bool s = false;
                string name = info.Name.Substring(0, info.Name.Length - ("LT1".Length + 3));
                if (existing_folder)
                {
                    if (TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Rename || !project.ContainsinRoot(folder.Name, name))   //does the test exists already?
                    {
                        s = project.AddToFolder(folder.Name, info, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                        if (s)
                            n1.Nodes.Add(name);
                    }
                }
                else
                {
                    s = lrsf.AddTest(info, project.MainF, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                    if (s)
                        n1.Nodes.Add(name);
                }
            }
            if (n1.Nodes.Count > 0 && !existing_folder)
            {
                if (lrsf.Count != 0)
                    project.AddFolder(lrsf);
            }
            if (n1.Nodes.Count > 0)
            {
                nodes.Add(n1);
            }
            else
                success = false;
            return (success);
        }
        /// <summary>
        /// Imports one converted job folder without tree nodes. Unlike the overload above, the
        /// LRSFolder is added whenever it is not empty, whatever existing_folder says, and the
        /// result is true whenever files were listed.
        /// </summary>
        private bool UploadLanTEKFolder(TestTypes tests, ref LRSProject project, DirectoryInfo folder, bool existing_folder)
        {
            bool success = true;
            LRSFolder lrsf = new LRSFolder(folder, project.MainF, false);
            FileInfo[] files = folder.GetFiles(Filter[(int)tests]);
            if (files == null)
                return false;
            foreach (FileInfo info in files)
            {
                bool s = false;
                string name = info.Name.Substring(0, info.Name.Length - ("LT1".Length + 3));
                if (existing_folder)
                {
                    if (TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Rename || !project.ContainsinRoot(folder.Name, name))   //does the test exists already?
                    {
                        s = project.AddToFolder(folder.Name, info, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                    }
                }
                else
                {
                    s = lrsf.AddTest(info, project.MainF, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                }
            }
            if (lrsf.Count != 0)
                project.AddFolder(lrsf);
            return success;
        }
        /// <summary>
        /// Fills nodes with each job's tests from the ZenroNor summaries, for preview only. When
        /// Drive is null it is taken as the part of PCUploadPath before "stored_tests". An
        /// unreadable test summary shows a message and the next job is tried, and jobs without
        /// tests get no node.
        /// </summary>
        private void GetAllFoldersLanTEKI(ref TreeNodeCollection nodes)
        {
            bool readSuccess = false;
            if(Drive == null)
                Drive = PCUploadPath.Substring(0, PCUploadPath.IndexOf("stored_tests"));
            nodes.Clear();

            ZenroNor.ParseTests pt = new ZenroNor.ParseTests();
            ZenroNor.Job job = new ZenroNor.Job(Drive, ref readSuccess);
            if (!readSuccess)
            {
                MessageBox.Show(MF.tr.NoJobSummary, MF.tr.NoFoldersFound);
                return;
            }

            foreach (ZenroNor.JobInfo info in job)
            {
                ZenroNor.Test test = new ZenroNor.Test(Drive, info.JobIndex, ref readSuccess);
                if (!readSuccess)
                {
                    MessageBox.Show(MF.tr.NoFileSummary, MF.tr.NoTestsFound);
                }
                else if (test.Count > 0)
                {
                    TreeNode n = new TreeNode(info.JobName);
                    foreach (ZenroNor.TestInfo i in test)
                        n.Nodes.Add(i.Name);
                    if (n.Nodes.Count > 0)
                        nodes.Add(n);
                }
            }
        }
        /// <summary>
        /// Converts the selected jobs or tests from Drive into the project's LT1_Files staging
        /// folder, then runs ProcessUpload, archiving staging when that succeeds. A job node
        /// converts every test of its job in either duplicate mode, and duplicates are dealt with
        /// during import. A test node converts just the test whose name matches. Nothing converted
        /// clears the tree.
        /// </summary>
        private void UploadSelectedLanTEKI(ref TreeViewMS.TreeViewMS tree, ref Label statusLabel, ref LRSProject project)
        {
            string newdrive = project.Directory.FullName + "LT1_Files\\" + project.Name + '\\';
            string s1 = string.Empty;
            bool success = false;
            bool readSuccess = false;
            ZenroNor.ParseTests pt = new ZenroNor.ParseTests();
            ZenroNor.Job job = new ZenroNor.Job(Drive, ref readSuccess);


            //Staging to a temp folder
            foreach (TreeNode n in tree.SelectedNodes)
            {
                string[] jobName = n.FullPath.Split(new char[] { '\\' });
                UploadForm.progressBarTestUpload.PerformStep();
                if (jobName.Length == 1) //Upload all files for that job from tester
                { 
                    // DotJob is added because tree nodes show job names without it while project
                    // folders keep it.
                    if (project.ContainsinRoot(jobName[0] + DotJob))        //If the node we are uploading already exists
                    {
                        switch (TestUploadForm.duplicatetests)
                        {
                            case TestUploadForm.DuplicateTests.Rename:
                                break;
                            case TestUploadForm.DuplicateTests.Skip:
                                DirectoryInfo newDir1 = new DirectoryInfo(newdrive);
                                if (!newDir1.Exists)
                                    newDir1.Create();

                                foreach (ZenroNor.JobInfo info in job)
                                {
                                    if (info.JobName == jobName[0])
                                    {
                                        ZenroNor.Test test = new ZenroNor.Test(Drive, info.JobIndex, ref readSuccess);
                                        statusLabel.Text += info.JobName;
                                        foreach (ZenroNor.TestInfo i in test)
                                        {
                                            pt.ReadIndividualTest(Drive, info.JobName, i.FilePath, i.Index);
                                            pt.WriteConvertedTest(newdrive, info.JobName + DotJob, i.Name + '.' + ((i.Fail) ? "f" : "p"));
                                            success = true;
                                            System.Windows.Forms.Application.DoEvents();
                                        }
                                    }
                                }
                                continue;
                                
                        }
                    }
                    DirectoryInfo newDir = new DirectoryInfo(newdrive);
                    if (!newDir.Exists)
                        newDir.Create();
                                
                    foreach (ZenroNor.JobInfo info in job)
                    {
                        if (info.JobName == jobName[0])
                        {
                            ZenroNor.Test test = new ZenroNor.Test(Drive, info.JobIndex, ref readSuccess);
                            statusLabel.Text += info.JobName;
                            foreach (ZenroNor.TestInfo i in test)
                            {
                                pt.ReadIndividualTest(Drive, info.JobName, i.FilePath, i.Index);
                                pt.WriteConvertedTest(newdrive, info.JobName + DotJob, i.Name + '.' + ((i.Fail) ? "f" : "p"));
                                success = true;
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                    }
                }
                else
                {
                    foreach (ZenroNor.JobInfo info in job)
                    {
                        if (info.JobName == jobName[0])
                        {
                            ZenroNor.Test test = new ZenroNor.Test(Drive, info.JobIndex, ref readSuccess);
                            foreach (ZenroNor.TestInfo i in test)
                            {
                                if (i.Name.Equals(jobName[1]))    //Did you select the right test
                                {
                                    pt.ReadIndividualTest(Drive, info.JobName, i.FilePath, i.Index);
                                    if (project.ContainsinRoot(jobName[0] + DotJob, n.Text))
                                    {
                                        switch (TestUploadForm.duplicatetests)
                                        {
                                            case TestUploadForm.DuplicateTests.Rename:
                                                break;
                                            case TestUploadForm.DuplicateTests.Skip:
                                                // In Skip mode continue moves to the remaining tests
                                                // of the job, so this test is not written.
                                                continue;
                                        }
                                    }
                                    pt.WriteConvertedTest(newdrive, info.JobName + DotJob, i.Name + '.' + ((i.Fail) ? "f" : "p"));
                                    success = true;
                                    break;
                                }
                            }
                            // The job search ends at the first job with a matching name.
                            break;
                        }
                    }
                }
            }
            label = statusLabel;
            if (success)
            {
                if (ProcessUpload(newdrive, ref project, ref tree))
                    UploadForm.ArchiveTests(newdrive);
            }
            else
                tree.Nodes.Clear();
            UploadForm.progressBarTestUpload.Value = 100;
        }
        #endregion
        /// <summary>
        /// Asks the user for the upload folder as soon as the object is made, starting in the
        /// remembered "DBdefaultFolder" entry. On OK a trailing backslash is added; on cancel the
        /// path is empty. The dialog's path is stored back in either case, which on cancel keeps
        /// the preset value. No tester is set, so T, sp and Drive stay null.
        /// </summary>
        public TestUpload(MainForm mainform, TestUploadForm upload)
        {
            PCUploadPath = string.Empty;
            testsPerStep = 0;
            testcount = 0;
            TS = mainform.tr;
            MF = mainform;
            UploadForm = upload;
            FolderBrowserDialog dialog;
            dialog = new FolderBrowserDialog();
            dialog.RootFolder = Environment.SpecialFolder.Desktop;
            if (mainform.storage["DBdefaultFolder"] != null)
                dialog.SelectedPath = mainform.storage["DBdefaultFolder"].ToString();				
            if (dialog.ShowDialog() == DialogResult.OK)
                PCUploadPath = dialog.SelectedPath + '\\';
            else
                PCUploadPath = string.Empty;
            mainform.storage["DBdefaultFolder"] = dialog.SelectedPath;
        }
        /// <summary>
        /// Only resets the fields; TS, MF and UploadForm stay null, so methods that show texts or
        /// progress need another constructor.
        /// </summary>
        public TestUpload()
        {
            PCUploadPath = string.Empty;
            testsPerStep = 0;
            testcount = 0;
        }
        /// <summary>
        /// A serial tester gets its port in sp, any other its drive path in Drive; T is set in both
        /// cases.
        /// </summary>
        public TestUpload(Tester tester,MainForm mainform, TestUploadForm upload)
        {
            PCUploadPath = string.Empty;
            testsPerStep = 0;
            testcount = 0;
            TS = mainform.tr;
            MF = mainform;
            UploadForm = upload;
            T = tester;
            if (tester.Device == DeviceType.Serial)
                sp = tester.serialport;
            else
                Drive = tester.Drive;
        }
        /// <summary>
        /// T is set only for a serial tester, and MF and UploadForm stay null.
        /// </summary>
        public TestUpload(Tester tester)
        {
            PCUploadPath = string.Empty;
            testsPerStep = 0;
            testcount = 0;
            // The messages of the serial exchange need the texts though no main form is given.
            TS = Utilities.TS;
            if (tester.Device == DeviceType.Serial)
            {
                sp = tester.serialport;
                T = tester;
            }
            else
                Drive = tester.Drive;
        }
        #region Common
        #region common variables
        /// <summary>
        /// Transfer commands: the row is picked by (int)T.Type (sz for LT1, lsz for LT2) and the
        /// column by (int)tests in the order all, passed, failed. UploadFiles hands the entry to
        /// SendUploadAll, which replaces it with its own lsz command.
        /// </summary>
        string[,] ZModemCmd =   {                        
                                    {
                                        "sz *.*.LT1\r",
                                        "sz *.p.LT1\r",
                                        "sz *.f.LT1\r"
                                    },
                                    {
                                        "lsz -bq *.*.LT2\r",
                                        "lsz -bq *.p.LT2\r",
                                        "lsz -bq *.f.LT2\r"
                                    }
                                };
        /// <summary>
        /// File patterns in the order all, passed, failed, indexed by the numeric TestTypes value;
        /// '?' matches the type digit 1 or 2.
        /// </summary>
        string[] Filter = { "*.LT?", "*.p.LT?", "*.f.LT?" };
        #endregion common variables
        #region Common
        /// <summary>
        /// Lets Windows handle pending messages so labels and the progress bar repaint during the
        /// long blocking loops.
        /// </summary>
        private void Refresh()
        {
            Application.DoEvents();
        }
        /// <summary>
        /// Stores count in testcount and returns the bar step. Above 100 items the step is 1 and
        /// testsPerStep is (count + 1) / 100, e.g. 250 gives 2, so updateProgressBar steps once
        /// every 2 items. For 1 to 100 items the step and testsPerStep are both 100 / (count + 1),
        /// e.g. 9 gives 10. For 0 the step is 0 and testsPerStep keeps its old value.
        /// </summary>
        private int calculateProgressStep(int count)
        {
            int step = 0;
            testcount = count;
            if (count > 100)
            {
                testsPerStep = (count + 1) / 100;
                if (step > 50)
                    step = 50;
                step = 1;
            }
            else if (count > 0)
            {
                testsPerStep = step = 100 / (count + 1);
            }
            return (step);
        }
        /// <summary>
        /// Counts the tests that will be transferred, i.e. all except those already present when
        /// Skip is set. Above 100 the step is 1 and testsPerStep is count / 100 + 1, e.g. 250 gives
        /// 3. From 1 to 100 both are 100 / count, e.g. 8 gives 12.
        /// </summary>
        private int calculateProgressStep(Folder f)
        {
            int step = 0;
            testcount = 0;
            foreach (Test t in f.tests.list)
                if (!t.exists || (t.exists && TestUploadForm.duplicatetests != TestUploadForm.DuplicateTests.Skip))
                    testcount++;

            if (testcount > 100)
            {
                testsPerStep = (testcount) / 100 + 1;
                if (step > 50)
                    step = 50;
                step = 1;
            }
            else if (testcount > 0)
            {
                testsPerStep = step = 100 / testcount;
            }
            return (step);

        }
        /// <summary>
        /// With step 1, calls are counted in the given counter and the bar advances once every
        /// testsPerStep calls, restarting the count at 0; with a larger step every call advances
        /// it. The parameter hides the field, so callers pass either the field or a local counter.
        /// </summary>
        private void updateProgressBar(ref int testcount)
        {
            if (UploadForm.progressBarTestUpload.Step == 1)
            {
                testcount = testcount + 1;
                if (testcount >= testsPerStep)
                {
                    UploadForm.progressBarTestUpload.PerformStep();
                    testcount = 0;
                }
            }
            else
                UploadForm.progressBarTestUpload.PerformStep();
        }
        /// <summary>
        /// Cuts the name at ".p.LT" or, failing that, at ".f.LT"; the file name must hold one of
        /// them, since otherwise IndexOf gives -1 and Substring throws.
        /// </summary>
        private string getName(string filename)
        {
            string name = string.Empty;
            if (filename.Contains(passed))
                name = filename.Substring(0, filename.IndexOf(passed));
            else
                name = filename.Substring(0, filename.IndexOf(failed));
            return name;

        }
        /// <summary>
        /// Gathers the serial tester's job folders that hold tests matching the filter. A find runs
        /// for every folder first, then each folder's count is read and only folders with a count
        /// above 0 are kept. Folders are returned with empty test lists, since their files are
        /// transferred later. The status label shows progress, and cancel stops the second loop.
        /// </summary>
        private void GetFolders(LRSProject project, ref ArrayList folders, ref Label status, TestTypes filter)
        {
            ArrayList list = new ArrayList();
            status.Text = TS.FindingFolders + " ... ";
            int count = getFolderList(project, ref list);
            UploadForm.progressBarTestUpload.Step = calculateProgressStep(list.Count);
            UploadForm.progressBarTestUpload.PerformStep();
            string s2 = TS.FindingTests + " ... ";
            foreach (string folder in list)
            {
                find(folder, filter);
                status.Text = TS.FindingFolders + " ... " + folder.Substring(0, folder.IndexOf(DotJob));
                UploadForm.progressBarTestUpload.PerformStep();
            }
            Refresh();
            UploadForm.progressBarTestUpload.Value = 0;
            foreach (string folder in list)
            {
                if (UploadForm.cancelUploadInProgress) //Cancel was pressed
                {
                    break;
                }
                UploadForm.progressBarTestUpload.PerformStep();
                Folder f;
                f = new Folder();
                f.Name = folder;
                f.name = folder.Substring(0, folder.IndexOf(DotJob));
                f.exists = project.ContainsinRoot(folder);
                f.tests.list = new ArrayList();
                status.Text = s2 + f.name;
                count = getTestCount(project, folder);
                if (count > 0)
                    folders.Add(f);
            }
            UploadForm.progressBarTestUpload.Value = 0;
        }
        /// <summary>
        /// Splash-screen variant of the overload above that returns the sum of the counts of the
        /// kept folders, which CopyAll passes to the progress screen.
        /// </summary>
        private int GetFolders(LRSProject project, ref ArrayList folders, TestTypes filter)
        {
            int count = 0;
            ArrayList list = new ArrayList();
            SplashScreenManager.Default.SetWaitFormDescription(Utilities.TS.FindingFolders);
            int size = getFolderList(project, ref list);
            foreach (string folder in list)
            {
                SplashScreenManager.Default.SetWaitFormDescription(folder);
                find(folder, filter);
            }
            Refresh();
            foreach (string folder in list)
            {
                Folder f;
                f = new Folder();
                f.Name = folder;
                f.name = folder.Substring(0, folder.IndexOf(DotJob));
                f.exists = project.ContainsinRoot(folder);
                f.tests.list = new ArrayList();
                SplashScreenManager.Default.SetWaitFormDescription(Utilities.TS.sReceive + " "+ Utilities.TS.TestCount + " "+ f.Name);
                size = getTestCount(project, folder);
                if (size > 0)
                {
                    SplashScreenManager.Default.SetWaitFormDescription(Utilities.TS.TestCount + " " + f.Name + ": " + size);
                    folders.Add(f);
                    count+=size;
                }
            }
            return (count);
        }
        /// <summary>
        /// Gathers job folders from a local path. If source has no ".job" subfolders, source itself
        /// is one folder whose Name and name are both its directory name. A folder without matching
        /// tests is reported; with several folders, choosing Cancel stops the scan and keeps those
        /// already gathered.
        /// </summary>
        private void GetFolders(LRSProject project, string source, ref ArrayList folders, TestTypes filter)
        {
            DirectoryInfo location = new DirectoryInfo(source);
            DirectoryInfo[] fold = location.GetDirectories(JobFilter);
            Folder f;
            string s2;
            if (fold.Length == 0)
            {
                if (location.Parent != null)
                    fold = location.Parent.GetDirectories(location.Name);
                f = new Folder();
                f.Name = location.Name;
                f.name = location.Name;
                f.exists = project.ContainsinRoot(location.Name);
                f.tests = GetTestList(project, location, filter);
                if (f.tests.list.Count > 0)
                    folders.Add(f);
                else
                {
                    s2 = f.name + TS.IncompatibleTests;
                    MessageBox.Show(s2, TS.NoTestsFound);
                }        
            }
            else
            {
                UploadForm.progressBarTestUpload.Step = 100 / (fold.Length + 1);
                foreach (DirectoryInfo dir in fold)
                {
                    UploadForm.progressBarTestUpload.PerformStep();
                    f = new Folder();
                    f.Name = dir.Name;
                    f.name = dir.Name.Substring(0, dir.Name.IndexOf(DotJob));
                    f.exists = project.ContainsinRoot(dir.Name);
                    f.tests = GetTestList(project, dir, filter);
                    if (f.tests.list.Count > 0)
                        folders.Add(f);
                    else
                    {
                        s2 = f.name + TS.IncompatibleTests;
                        if (MessageBox.Show(s2, TS.NoTestsFound, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }
                }
                UploadForm.progressBarTestUpload.Value = 0;
            }
        }
        /// <summary>
        /// Fills the staging directory for one folder. A serial tester transfers the list made by
        /// find. A drive tester copies the matching files from Drive\stored_tests\&lt;folder&gt;,
        /// relying on directory.FullName ending in a backslash. CopyTo without overwrite throws
        /// IOException when staging already holds a file of that name.
        /// </summary>
        private bool UploadFiles(DirectoryInfo directory, string folder, TestTypes tests)
        {
            bool success = false;
            Thread.Sleep(250);
            if (T.Device == DeviceType.Serial)
            {
                success = SendUploadAll(ZModemCmd[(int)T.Type, (int)tests], directory, folder, tests);
            }
            else
            {
                string filter = Filter[(int)tests];
                DirectoryInfo location = new DirectoryInfo(Drive + "stored_tests" + '\\' + folder);
                FileInfo[] files = location.GetFiles(filter);
                foreach (FileInfo file in files)
                    file.CopyTo(directory.FullName + file.Name);
                success = true;
            }
            return success;
        }
        /// <summary>
        /// Imports each ".job" staging folder under uploadpath: files go into the project folder of
        /// that name when it exists, otherwise into a new LRSFolder added after the loop. The tree
        /// and its selection are cleared first and a node is made per folder with accepted tests.
        /// It returns true when any folder gained a test. label must be set by the caller before
        /// the call.
        /// </summary>
        private bool ProcessUpload(string uploadpath, ref LRSProject project, ref TreeViewMS.TreeViewMS tree)
        {
            DirectoryInfo upload = new DirectoryInfo(uploadpath);
            DirectoryInfo[] fold = upload.GetDirectories(JobFilter);
            bool success = false;
            int testcount = 0;
            tree.Nodes.Clear();
            tree.SelectedNodes.Clear();
            UploadForm.progressBarTestUpload.Value = 0;
            foreach (DirectoryInfo f in fold)
            {
                LRSFolder lrsf = new LRSFolder(f, project.MainF, false);
                string name = f.Name.Substring(0, f.Name.IndexOf(DotJob));
                label.Text = TS.SaveFolder + " ... " + name;
                TreeNode n = new TreeNode(name);
                FileInfo[] files = f.GetFiles(Filter[(int)TestTypes.All]);
                // The step is recalculated for each folder, while the local counter passed to
                // updateProgressBar carries on across folders.
                UploadForm.progressBarTestUpload.Step = calculateProgressStep(files.Length);
                foreach (FileInfo file in files)
                {
                    bool s = false;
                    System.Windows.Forms.Application.DoEvents();
                    updateProgressBar(ref testcount);
                    if (project.ContainsinRoot(f.Name))
                    {
                        s = project.AddToFolder(f.Name, file, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                    }
                    else
                        s = lrsf.AddTest(file, project.MainF, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                    if (s)
                        n.Nodes.Add(file.Name.Substring(0, file.Name.Length - 6));
                }
                UploadForm.progressBarTestUpload.Value = 0; 
                if (n.Nodes.Count > 0)
                {
                    tree.Nodes.Add(n);
                    if (!project.ContainsinRoot(f.Name))
                    {
                        if (lrsf.Count != 0)
                            project.AddFolder(lrsf);
                    }
                    success = true;
                }
            }
            return success;

        }
        #endregion common
        #endregion common
        /// <summary>
        /// Shows the tester's folders and tests through the serial shell or through the ZenroNor
        /// summaries, depending on the device.
        /// </summary>
        public void ListAllFolders(ref TreeNodeCollection nodes, LRSProject project)
        {
            if(T.Device == DeviceType.Serial)
                GetAllFoldersSerial(ref nodes, ref project);
            else
                GetAllFoldersLanTEKI(ref nodes);

        }


        /// <summary>
        /// Uploads only selected tests
        /// </summary>
        /// <param name="tree">Tree with the nodes currently selected</param>
        public void SelectedTests(ref TreeViewMS.TreeViewMS tree,ref Label statusLabel, LRSProject project)
        {
            if (T.Device == DeviceType.Serial)
                UploadSelectedSerial(ref tree, ref statusLabel, ref project);
            else
                UploadSelectedLanTEKI(ref tree, ref statusLabel, ref project);
        }


        /// <summary>
        /// Creates Upload\&lt;folder&gt;\ under the project, fills it through UploadFiles, then
        /// imports its files as UploadPCFolder does, writing the status into label, which must
        /// already be set. A failed fill reports cancel or error and returns false, and a folder
        /// with no accepted tests also returns false.
        /// </summary>
        private bool UploadFolder(ref TreeNodeCollection nodes, ref TreeNode n1, TestTypes tests, ref LRSProject project, string folder, bool existing_folder)
        {
            DirectoryInfo location = new DirectoryInfo(project.Directory.FullName + '\\' + "Upload" + '\\' + folder + '\\');
            try
            {
                location.Create();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, TS.UploadError);
                return false;
            }
            LRSFolder lrsf = new LRSFolder(location, project.MainF, false);
            bool success = true;
            if (UploadFiles(location, folder, tests))
            {
                UploadForm.progressBarTestUpload.Refresh();
                System.Threading.Thread.Sleep(500);
                FileInfo[] files = location.GetFiles("*.LT?");
                if (files == null)
                    return false;
                foreach (FileInfo info in files)
                {
                    bool s = false;
                    //name excludes the .p.LT1 or .f.LT1 extention. so add 3 characters(for .LT), the length of the characters "LT1" and the three more characters( .p) or (.f)
                    string name = getName(info.Name);
                    Application.DoEvents();
                    if (existing_folder)
                    {
                        if (TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Rename || !project.ContainsinRoot(folder, name))   //does the test exists already?
                        {
                            label.Text = TS.SaveFolder + " ... " + n1.Text;
                            s = project.AddToFolder(folder, info, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                            if (s)
                                n1.Nodes.Add(name);
                        }
                    }
                    else
                    {
                        label.Text = TS.SaveFolder + " ... " + n1.Text;
                        s = lrsf.AddTest(info, project.MainF, TestUploadForm.duplicatetests == TestUploadForm.DuplicateTests.Skip);
                        if (s)
                            n1.Nodes.Add(name);
                    }
                }
                if (n1.Nodes.Count > 0 && !existing_folder)
                {
                    if (lrsf.Count != 0)
                        project.AddFolder(lrsf);                  
                }
                if (n1.Nodes.Count > 0)
                {
                    nodes.Add(n1);
                }
                else
                    success = false;
            }
            else
            {
                if (UploadForm.cancelUploadInProgress)
                {
                    UploadForm.cancelUploadInProgress = false;
                    MessageBox.Show("Upload Cancelled", "Cancel Upload");
                }
                else
                    MessageBox.Show(TS.ErrorUploadingFiles, TS.UploadError);
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Only creates the staging folder and fills it; nothing is added to the project here.
        /// Returns the result of the transfer or copy.
        /// </summary>
        private bool UploadFolder(TestTypes tests, ref LRSProject project, string folder, bool existing_folder)
        {
            DirectoryInfo location = new DirectoryInfo(project.Directory.FullName + '\\' + "Upload" + '\\' + folder + '\\');
            try
            {
                location.Create();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, TS.UploadError);
                return false;
            }
            LRSFolder lrsf = new LRSFolder(location.FullName);

            return UploadFiles(location, folder, tests);
        }


        /// <summary>
        /// Uploads all filtered tests: a serial tester goes folder by folder into Upload staging,
        /// then cleanup and "exit" are sent and staging is archived when any folder succeeded and
        /// deleted otherwise. A null T is handled as USB, and every non-serial device is handled by
        /// UploadLanTEKI, which returns straight away. label is set first because UploadFolder
        /// writes its status there.
        /// </summary>
        public void All(ref TreeNodeCollection nodes, TestTypes tests, ref Label statusLabel, LRSProject project)
        {
            ArrayList folders = new ArrayList();
            bool success = false;
            bool successone = false;
            DeviceType deviceType = DeviceType.Serial;
            label = statusLabel;
            if (T == null)
                deviceType = DeviceType.USB;
            else
                deviceType = T.Device;
            if (deviceType == DeviceType.Serial)
            {
                GetFolders(project, ref folders, ref statusLabel, tests);
            }
            else
            {
                UploadLanTEKI(ref nodes, tests, ref project, Drive);
                return;
            }
            UploadForm.progressBarTestUpload.Value = 0;
            UploadForm.progressBarTestUpload.Refresh();
            // A step above 1 is halved, e.g. 20 becomes 10.
            if (UploadForm.progressBarTestUpload.Step > 1)
                UploadForm.progressBarTestUpload.Step = UploadForm.progressBarTestUpload.Step / 2;
            string s21 = MF.tr.UploadingFolders;

            foreach (Folder f in folders)
            {
                System.Windows.Forms.Application.DoEvents();
                // Cancel reports once and ends the loop; folders already imported stay in the
                // project and count for archiving.
                if (UploadForm.cancelUploadInProgress)  //Cancel was pressed
                {
                    MessageBox.Show("Upload Cancelled", "Cancel Upload");
                    break;
                }
                TreeNode n1 = new TreeNode(f.name);
                Refresh();
                updateProgressBar(ref testcount);
                statusLabel.Text = s21 + f.name;
                success = UploadFolder(ref nodes, ref n1, tests, ref project, f.Name, f.exists);
                if (success)
                    successone = success;

            }
            UploadForm.progressBarTestUpload.Value = 100;
            UploadForm.progressBarTestUpload.Refresh();
            System.Threading.Thread.Sleep(500);
            if (T.Device == DeviceType.Serial)
            {
                System.Threading.Thread.Sleep(250);
                cleanup();
                sp.PutString("exit\r");
            }
            if (successone)
                UploadForm.ArchiveTests(MF.currentProject.Directory.FullName + "Upload" + '\\');
            else
                UploadForm.deleteUploadFolders(MF.currentProject.Directory.FullName + "Upload" + '\\');
            UploadForm.progressBarTestUpload.Value = 0;
        }
        /// <summary>
        /// Copies all filtered tests into staging for the progress screen without building a tree.
        /// A serial tester gets the folder list and total test count, starts WaitProgressHelper on
        /// the Upload folder, then transfers each folder with UploadFolder. Any exception is shown
        /// on the splash screen before it closes. The finally block closes the helper and, for a
        /// serial tester, runs cleanup and "exit". It returns true in every case, including the
        /// drive case, which goes to UploadLanTEKI.
        /// </summary>
        public bool CopyAll(TestTypes tests, ref LRSProject project)
        {
            DirectoryInfo tmp = new DirectoryInfo(project.Directory.FullName + '\\' + "Upload" + '\\');
            ArrayList folders = new ArrayList();
            bool success = false;
            DeviceType deviceType = DeviceType.Serial;
            int count = 0;
            WaitProgressHelper wph = null;
            if (T == null)
                deviceType = DeviceType.USB;
            else
                deviceType = T.Device;
            try
            {
            if (deviceType == DeviceType.Serial)
            {
                count = GetFolders(project, ref folders, tests);
            }
            else
            {
                UploadLanTEKI(tests, ref project, Drive);
                return true;
            }

            System.Threading.Thread.Sleep(500);

            wph = new WaitProgressHelper();
            wph.InvokeTestProgressScreen(tmp, count);

            foreach (Folder f in folders)
            {
                Application.DoEvents();
                Refresh();
                success = UploadFolder(tests, ref project, f.Name, f.exists);
               
            }
            }
            catch(Exception e)
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(e.Message);
                System.Threading.Thread.Sleep(500);
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
            finally
            {
                if(wph!= null)
                    wph.Close();
                System.Threading.Thread.Sleep(500);
                if (deviceType == DeviceType.Serial)
                {
                    System.Threading.Thread.Sleep(250);
                    cleanup();
                    sp.PutString("exit\r");
                }
            }

            return true;
        }
    }
}

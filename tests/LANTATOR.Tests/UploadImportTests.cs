using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace LANTATOR.Tests
{
    // These tests share the main window's settings and the simulated tester's folder, so they run alone.
    [CollectionDefinition("UploadImport", DisableParallelization = true)]
    public class UploadImportCollection
    {
    }

    // Jobs 10 and 11 as the main window runs them: Tests ▸ Upload (TestUploadForm), the toolbar's
    // Upload (WinExplorer: Load LT II, Load LT I, a folder with its filter and Skip/Rename) and
    // File ▸ Import / Import SignalTEK. The simulated tester of stubs/Commdrv serves a folder of
    // tests/data files laid out as its stored tests: OFFICE.job holds a failed twisted pair and a
    // passed fiber test, RISER.job a passed TDR test.
    [Collection("UploadImport")]
    public class UploadImportTests : IDisposable
    {
        private const string TesterDirVariable = "LANTATOR_TESTER_DIR";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ui-" + Guid.NewGuid().ToString("N"));
        private readonly string projectName = "UPL" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string testerDir;
        private readonly string testerDirBefore = Environment.GetEnvironmentVariable(TesterDirVariable);
        private readonly string staging = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "IDC Files", "LT1_Files");
        private readonly TranslatedStrings TS;
        // The texts of the message boxes shown, in order; each box is answered Yes where it asks.
        private readonly List<string> messages = new List<string>();
        // Called with a message box's caption before it is answered.
        private Action<string> beforeAnswer = delegate { };
        private MainForm main;

        public UploadImportTests()
        {
            if (Utilities.TS == null)
                Utilities.TS = new TranslatedStrings();
            TS = Utilities.TS;
            testerDir = Path.Combine(dir, "tester");
            Directory.CreateDirectory(Path.Combine(testerDir, "OFFICE.job"));
            Directory.CreateDirectory(Path.Combine(testerDir, "RISER.job"));
            File.Copy(Path.Combine("data", "TP-LT2-001.LT2"), Path.Combine(testerDir, "OFFICE.job", "TP-LT2-001.f.LT2"));
            File.Copy(Path.Combine("data", "FIBER-001.LT2"), Path.Combine(testerDir, "OFFICE.job", "FIBER-001.p.LT2"));
            File.Copy(Path.Combine("data", "TDR-001.LT2"), Path.Combine(testerDir, "RISER.job", "TDR-001.p.LT2"));
            Environment.SetEnvironmentVariable(TesterDirVariable, testerDir);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                form.Close();
            if (main != null)
            {
                main.mruMenu.GetFiles().Where(f => f.StartsWith(dir)).ToList().ForEach(main.mruMenu.RemoveFile);
                main.mruMenu.SaveToRegistry();
            }
            Environment.SetEnvironmentVariable(TesterDirVariable, testerDirBefore);
            Directory.Delete(dir, true);
            if (Directory.Exists(staging))
                foreach (string converted in Directory.GetDirectories(staging, projectName + " *"))
                    Directory.Delete(converted, true);
        }

        private static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        // The main window as SplashScreen1 shows it, with a new empty project open.
        private void Start()
        {
            LRSProject project = new LRSProject(Path.Combine(dir, projectName + ".sdf"), (MainForm)null);
            project.Close();
            main = new MainForm();
            main.Show();
            Application.DoEvents();
            Assert.Equal(MainForm.fileError.Success, main.OpenProject(project.FullDatabasePath));
        }

        private void Click(string item)
        {
            Field<ToolStripItem>(main, item).PerformClick();
        }

        // A folder of copies of tests/data files.
        private string Folder(string name, params string[] files)
        {
            string folder = Path.Combine(dir, name);
            Directory.CreateDirectory(folder);
            foreach (string file in files)
                File.Copy(Path.Combine("data", file), Path.Combine(folder, file));
            return folder;
        }

        // A LANTEK I raw tree, stored_tests with JobSummary, FileSummary1 and JOB1.job\T0001.itf,
        // under a folder that stands for the tester's drive.
        private string RawDrive()
        {
            string drive = Path.Combine(dir, "LANTEK_DISK");
            string storedTests = Path.Combine(drive, "stored_tests");
            Directory.CreateDirectory(Path.Combine(storedTests, "JOB1.job"));
            foreach (string file in new[] { "JobSummary", "FileSummary1", Path.Combine("JOB1.job", "T0001.itf") })
                File.Copy(Path.Combine("data", "lt1raw", file), Path.Combine(storedTests, file));
            return drive;
        }

        // Runs action while a timer hands every other form of this thread that shows to handle,
        // once; message boxes are answered here, Yes where they ask. No dialog stays open.
        private void Drive(Action action, Action<Form> handle)
        {
            HashSet<Form> seen = new HashSet<Form>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    List<Form> forms;
                    try
                    {
                        forms = Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible && f != main).ToList();
                    }
                    catch (InvalidOperationException)
                    {
                        // A wait form of another thread came or went meanwhile: next tick.
                        return;
                    }
                    foreach (Form form in forms)
                    {
                        if (!seen.Add(form))
                            continue;
                        if (form.GetType().FullName != "System.Windows.Forms.MessageBox+MessageBoxForm")
                        {
                            handle(form);
                            continue;
                        }
                        // Mono's message box paints its text itself and keeps it in this field.
                        messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                        beforeAnswer(form.Text);
                        Button[] buttons = form.Controls.OfType<Button>().ToArray();
                        (buttons.FirstOrDefault(b => b.Text == "Yes") ?? buttons[0]).PerformClick();
                    }
                };
                timer.Start();
                action();
            }
        }

        // Picks path in the folder or file dialog that action opens.
        private void Choose(Action action, string path)
        {
            Drive(action, form => Pick(form, path));
        }

        private static void Pick(Form dialogForm, string path)
        {
            object dialog = Field<object>(dialogForm, "owner");
            if (dialog is FolderBrowserDialog)
            {
                ((FolderBrowserDialog)dialog).SelectedPath = path;
                dialogForm.DialogResult = DialogResult.OK;
            }
            else
            {
                // The file's folder first, as the dialog may open in one that is not there
                // (Mono's remembered folder, or Desktop), which Open refuses with a message box.
                foreach (string name in new[] { Path.GetDirectoryName(path), path })
                {
                    Field<Control>(dialog, "fileNameComboBox").Text = name;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                }
            }
        }

        // TestUploadForm from the main window's item: the entry at index in its tester list,
        // Upload (a folder dialog, for My Computer, gets folder), then OK. With picked ("job" or
        // "job\test"), Select lists folder's jobs and tests first and those nodes are picked.
        // Returns the entries listed and the tree of uploaded jobs and tests it showed.
        private string[][] Wizard(string item, int index, string folder, params string[] picked)
        {
            string[] testers = null;
            string[] uploaded = null;
            Drive(() => Click(item), form =>
            {
                TestUploadForm wizard = form as TestUploadForm;
                if (wizard == null)
                {
                    Pick(form, folder);
                    return;
                }
                wizard.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        ListView list = Field<ListView>(wizard, "listViewTesters");
                        testers = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                        list.Items[index].Selected = true;
                        TreeViewMS.TreeViewMS tree = Field<TreeViewMS.TreeViewMS>(wizard, "treeViewMS1");
                        if (picked.Length > 0)
                            Field<RadioButton>(wizard, "radioButtonSelect").Checked = true;
                        foreach (string[] names in picked.Select(p => p.Split('\\')))
                        {
                            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == names[0]);
                            if (names.Length > 1)
                                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == names[1]);
                            tree.SelectedNode = node;
                            tree.SelectedNodes.Add(node);
                        }
                        Button upload = Field<Button>(wizard, "buttonUploadTests");
                        upload.PerformClick();
                        uploaded = tree.Nodes.Cast<TreeNode>()
                            .Select(n => n.Text + ": " + string.Join(", ", n.Nodes.Cast<TreeNode>().Select(t => t.Text).OrderBy(t => t))).OrderBy(n => n).ToArray();
                        upload.PerformClick();
                    }
                    finally
                    {
                        // A step that throws still closes the wizard (which refuses while its wait
                        // cursor shows), so the test fails instead of waiting.
                        wizard.Cursor = Cursors.Default;
                        wizard.Close();
                    }
                }));
            });
            return new[] { testers, uploaded };
        }

        // The toolbar's Upload: steps run on the WinExplorer in the window that hosts it, which
        // its Close button then closes.
        private void WithExplorer(Action<WinExplorer, Form> steps)
        {
            Drive(() => Click("UploadToolStripButton"), form =>
            {
                WinExplorer explorer = form.Controls.OfType<WinExplorer>().SingleOrDefault();
                if (explorer != null)
                    form.BeginInvoke(new Action(() =>
                    {
                        steps(explorer, form);
                        RibbonItem(form, explorer.CloseButton.Caption).PerformClick();
                    }));
            });
        }

        // The button of that caption on a ribbon page or status bar of the window, as clicked.
        private static ToolStripItem RibbonItem(Control window, string caption)
        {
            foreach (Control control in window.Controls)
            {
                ToolStrip strip = control as ToolStrip;
                ToolStripItem item = strip != null ? strip.Items.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == caption) : RibbonItem(control, caption);
                if (item != null)
                    return item;
            }
            return null;
        }

        private static FileExplorer Browser(WinExplorer explorer)
        {
            return Field<FileExplorer>(explorer, "fileBrowser");
        }

        // "job/test=TestFail" for every test of the project.
        private string[] ProjectTests()
        {
            List<string> tests = new List<string>();
            using (SqlCeCommand command = new SqlCeCommand("SELECT Folder.Name, Test.TestName, Test.TestFail FROM Test INNER JOIN Folder ON Test.ParentID = Folder.ID", main.currentProject.Connection))
            using (SqlCeDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    tests.Add(reader[0] + "/" + reader[1] + "=" + reader[2]);
            tests.Sort(StringComparer.Ordinal);
            return tests.ToArray();
        }

        // The jobs in JobsExplorer's tree under the project.
        private string[] JobTree()
        {
            TreeList tree = Field<TreeList>(Field<JobsExplorer>(main, "jobsExplorer"), "tlJobs");
            return tree.Nodes[0].Nodes.Cast<TreeListNode>().Select(n => n.GetDisplayText(0)).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        // The job selected in JobsExplorer, as a click does: its tests in GridViewer as
        // "test=TestFail".
        private string[] GridOf(string job)
        {
            TreeList tree = Field<TreeList>(Field<JobsExplorer>(main, "jobsExplorer"), "tlJobs");
            tree.FocusedNode = tree.Nodes[0].Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(0) == job);
            Application.DoEvents();
            GridView view = Field<GridViewer>(main, "gridViewer").TestDetailGridMasterView;
            return Enumerable.Range(0, view.DataRowCount).Select(i => view.GetRowCellValue(i, "TestName") + "=" + view.GetRowCellValue(i, "TestFail"))
                .OrderBy(t => t, StringComparer.Ordinal).ToArray();
        }

        // Tests ▸ Upload lists the simulated tester and My Computer; the tester, All and
        // Skip, then Upload fetch each job folder into <project>\Upload, save the tests, archive
        // them (Yes) and show the tree; OK closes and the main window shows the jobs. The
        // toolbar's Find tester, My Computer and a LANTEK I drive in USB mode (here a folder)
        // convert its raw tests.
        [Fact]
        public void WizardUploadsTheTestersJobsIntoTheProject()
        {
            Start();
            string[][] tester = Wizard("uploadToolStripMenuItem", 0, null);
            string[][] computer = Wizard("FindTesterToolStripButton", 1, RawDrive());

            Assert.Equal(new[] { "LANTEK II(SIM0001)", TS.MyComputer }, tester[0]);
            Assert.Equal(new[] { "OFFICE: FIBER-001, TP-LT2-001", "RISER: TDR-001" }, tester[1]);
            Assert.Equal(new[] { "JOB1: LT1-RAW-001" }, computer[1]);
            Assert.Equal(new[] { TS.WouldYouLikeToArchive, TS.WouldYouLikeToArchive }, messages);
            string upload = Path.Combine(dir, "Upload");
            Assert.Single(Directory.GetFiles(upload, "*.zip"));
            Assert.Empty(Directory.GetDirectories(upload));
            Assert.Equal(new[] { "JOB1.job", "OFFICE.job", "RISER.job" }, JobTree());
            Assert.Equal(new[] { "FIBER-001=0", "TP-LT2-001=1" }, GridOf("OFFICE.job"));
            Assert.Equal(new[] { "TDR-001=0" }, GridOf("RISER.job"));
            Assert.Equal(new[] { "LT1-RAW-001=0" }, GridOf("JOB1.job"));
        }

        // My Computer with Select: a test of a folder of .job folders goes into its job, which a
        // second upload finds (Skip leaves the test out); a folder whose name holds "job" without
        // ".job" is listed as one job.
        [Fact]
        public void ComputerSelectionUploadsThePickedTests()
        {
            Start();
            string[][] first = Wizard("uploadToolStripMenuItem", 1, testerDir, "RISER.job\\TDR-001");
            Wizard("uploadToolStripMenuItem", 1, testerDir, "RISER.job\\TDR-001");
            string myJobs = Path.Combine(dir, "myjobs");
            Directory.CreateDirectory(myJobs);
            File.Copy(Path.Combine(testerDir, "OFFICE.job", "TP-LT2-001.f.LT2"), Path.Combine(myJobs, "TP-LT2-001.f.LT2"));
            // The folder is chosen with a backslash before its name, as on Windows, where the
            // upload finds it by splitting the path at backslashes.
            string[][] named = Wizard("uploadToolStripMenuItem", 1, dir + "\\myjobs", "myjobs\\TP-LT2-001");

            Assert.Equal(new[] { "RISER.job: TDR-001" }, first[1]);
            Assert.Equal(new[] { "myjobs: TP-LT2-001" }, named[1]);
            Assert.Equal(new[] { "RISER.job", "myjobs" }, JobTree());
            Assert.Equal(new[] { "RISER.job/TDR-001=0", "myjobs/TP-LT2-001=1" }, ProjectTests());
        }

        // In the window of the toolbar's Upload, WinExplorer's ribbon and status bar
        // show; Load LT II (Yes to the tester found) copies the tester's jobs and uploads them;
        // Load LT I takes a drive labelled LANTEK (here a folder) with a raw tree, which is
        // converted. Closing the window refreshes the job tree.
        [Fact]
        public void ExplorerLoadsTheTesterAndALanTek1Drive()
        {
            Start();
            string drive = RawDrive();
            bool barsShown = false;
            string status = null;
            WithExplorer((explorer, form) =>
            {
                barsShown = explorer.RibbonControl.Parent == form && explorer.RibbonControl.Visible && explorer.StatusBar.Parent == form && explorer.StatusBar.Visible;
                RibbonItem(form, TS.LoadLT2).PerformClick();
                // What Load LT I does once the drive is chosen.
                explorer.PopulateTestsInGridView(drive);
                RibbonItem(form, TS.LoadSelFolder).PerformClick();
                status = Field<BarEditItem>(explorer, "barEditItem1").Caption;
            });

            Assert.True(barsShown);
            Assert.Single(messages);
            Assert.StartsWith(TS.Tester + ": LANTEK II(SIM0001) " + TS.Found + ". ", messages[0]);
            Assert.Equal(TS.UploadCompleted, status);
            Assert.Equal(new[] { "JOB1.job", "OFFICE.job", "RISER.job" }, JobTree());
            Assert.Equal(new[] { "FIBER-001=0", "TP-LT2-001=1" }, GridOf("OFFICE.job"));
            Assert.Equal(new[] { "TDR-001=0" }, GridOf("RISER.job"));
            Assert.Equal(new[] { "LT1-RAW-001=0" }, GridOf("JOB1.job"));
            Assert.Single(Directory.GetDirectories(staging, projectName + " *"));
        }

        // File ▸ Import of a folder of .LT1/.LT2 files and of a LANTEK I raw stored_tests
        // tree (converted under Documents\IDC Files\LT1_Files), and File ▸ Import SignalTEK.
        [Fact]
        public void ImportTakesTestFilesARawTreeAndSignalTek()
        {
            Start();
            string disk = Folder("DISK", "TP-LT2-001.LT2", "FIBER-001.LT2", "TDR-001.LT2", "LT1-RAW-001.LT1");
            Choose(() => Click("importToolStripMenuItem"), disk);
            Choose(() => Click("importToolStripMenuItem"), Path.Combine(RawDrive(), "stored_tests"));
            Choose(() => Click("importSignalTekMenuItem"), Path.GetFullPath(Path.Combine("data", "SIGNALTEK-REPORT.xml")));

            Assert.Empty(messages);
            Assert.Equal(new[] { "DISK", "JOB1.job", "SIGNALTEK-REPORT" }, JobTree());
            Assert.Equal(new[] { "FIBER-001=0", "LT1-RAW-001=0", "TDR-001=0", "TP-LT2-001=1" }, GridOf("DISK"));
            Assert.Equal(new[] { "LT1-RAW-001=0" }, GridOf("JOB1.job"));
            Assert.Equal(new[] { "ST-001=0", "ST-002=1" }, GridOf("SIGNALTEK-REPORT"));
            Assert.Single(Directory.GetDirectories(staging, projectName + " *"));
        }

        // WinExplorer's filter: Failed, then Passed, load only those tests of the scanned folder;
        // All takes every test file, also one whose name tells no result. Two folders selected
        // under Failed show every test of both once All is chosen.
        [Fact]
        public void FilterDecidesWhichTestsOfAFolderLoad()
        {
            Start();
            string[] failed = null, passed = null;
            bool all = false;
            WithExplorer((explorer, form) =>
            {
                explorer.PopulateTestsInGridView(testerDir);
                Browser(explorer).OptFailOnly.Checked = true;
                RibbonItem(form, TS.LoadSelFolder).PerformClick();
                failed = ProjectTests();
                Browser(explorer).OptPassOnly.Checked = true;
                RibbonItem(form, TS.LoadSelFolder).PerformClick();
                passed = ProjectTests();
            });
            string disk = Folder("DISK", "TP-LT2-001.LT2", "TDR-001.LT2");
            WithExplorer((explorer, form) =>
            {
                all = Browser(explorer).OptAll.Checked;
                explorer.PopulateTestsInGridView(disk);
                RibbonItem(form, TS.LoadSelFolder).PerformClick();
            });

            Assert.Equal(new[] { "OFFICE.job/TP-LT2-001=1" }, failed);
            Assert.True(all);
            Assert.Equal(new[] { "OFFICE.job/FIBER-001=0", "OFFICE.job/TP-LT2-001=1", "RISER.job/TDR-001=0" }, passed);
            Assert.Equal(new[] { "DISK/TDR-001=0", "DISK/TP-LT2-001=1" }, ProjectTests().Where(t => t.StartsWith("DISK/")));

            string[] listed = null;
            WithExplorer((explorer, form) =>
            {
                // What the scan does for the selected OFFICE.job and RISER.job.
                Browser(explorer).OptFailOnly.Checked = true;
                explorer.PopulateTestsInGridView(Path.Combine(testerDir, "OFFICE.job"));
                explorer.PopulateTestsInGridView(Path.Combine(testerDir, "RISER.job"));
                Browser(explorer).OptAll.Checked = true;
                listed = Field<System.Data.DataSet>(explorer, "FolderAndFiles").Tables["FolderFiles"].Rows.Cast<System.Data.DataRow>()
                    .Select(r => (string)r["File Name"]).OrderBy(n => n, StringComparer.Ordinal).ToArray();
            });
            Assert.Equal(new[] { "FIBER-001.p", "TDR-001.p", "TP-LT2-001.f" }, listed);
        }

        // A test whose name the job holds already: Skip leaves it out, Rename adds it with '*'.
        [Fact]
        public void DuplicateTestIsSkippedOrRenamed()
        {
            Start();
            string[] skipped = null;
            bool skip = false;
            WithExplorer((explorer, form) =>
            {
                explorer.PopulateTestsInGridView(testerDir);
                RibbonItem(form, TS.LoadSelFolder).PerformClick();
                skip = Browser(explorer).OptSkip.Checked;
                RibbonItem(form, TS.LoadSelFolder).PerformClick();
                skipped = ProjectTests();
                Browser(explorer).OptRename.Checked = true;
                RibbonItem(form, TS.LoadSelFolder).PerformClick();
            });

            Assert.True(skip);
            Assert.Equal(new[] { "OFFICE.job/FIBER-001=0", "OFFICE.job/TP-LT2-001=1", "RISER.job/TDR-001=0" }, skipped);
            Assert.Equal(new[] { "OFFICE.job/FIBER-001*=0", "OFFICE.job/FIBER-001=0", "OFFICE.job/TP-LT2-001*=1", "OFFICE.job/TP-LT2-001=1",
                "RISER.job/TDR-001*=0", "RISER.job/TDR-001=0" }, ProjectTests());
        }

        // Load LT II with no tester on the port list gives NoTestersconnected; a tester that is
        // found and then does not answer gives the exchange's RebootTester, and nothing is loaded.
        [Fact]
        public void TesterThatDoesNotAnswerGivesTheCodesMessage()
        {
            Start();
            Environment.SetEnvironmentVariable(TesterDirVariable, Path.Combine(dir, "none"));
            WithExplorer((explorer, form) => RibbonItem(form, TS.LoadLT2).PerformClick());
            Assert.Equal(new[] { TS.NoTestersconnected }, messages);

            messages.Clear();
            Environment.SetEnvironmentVariable(TesterDirVariable, testerDir);
            beforeAnswer = caption =>
            {
                // The tester goes silent once it has been found.
                if (caption == TS.TesterFound)
                    Directory.Move(testerDir, testerDir + "-off");
            };
            WithExplorer((explorer, form) => RibbonItem(form, TS.LoadLT2).PerformClick());

            Assert.Equal(2, messages.Count);
            Assert.StartsWith(TS.Tester + ": LANTEK II(SIM0001) ", messages[0]);
            Assert.Equal(TS.RebootTester, messages[1]);
            Assert.Empty(ProjectTests());
        }

        // A file that is not a test: File ▸ Import stops at it with the code's message, and
        // Import SignalTEK refuses a file that is no SignalTEK report.
        [Fact]
        public void FileThatIsNotATestIsRefused()
        {
            Start();
            string disk = Path.Combine(dir, "DISK");
            Directory.CreateDirectory(disk);
            File.WriteAllText(Path.Combine(disk, "NOTES.LT2"), "These are notes, not a test.");
            Choose(() => Click("importToolStripMenuItem"), disk);
            string notReport = Path.GetFullPath(Path.Combine("data", "TP-LT2-001.LT2"));
            Choose(() => Click("importSignalTekMenuItem"), notReport);

            Assert.Equal(2, messages.Count);
            Assert.Matches(@"^Incorrect version\(\d+\) of LT2 file, Import aborted$", messages[0]);
            Assert.Equal(TS.InvalidFileName + "\n" + notReport, messages[1]);
            Assert.Empty(ProjectTests());
        }
    }
}

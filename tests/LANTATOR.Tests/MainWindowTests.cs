using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using LANTATOR.Views;
using Xunit;

namespace LANTATOR.Tests
{
    // The main window's jobs change what the whole program shares (the texts, the units, the
    // settings file, the recent projects in the registry), so its tests run alone.
    [CollectionDefinition("MainWindow", DisableParallelization = true)]
    public class MainWindowCollection
    {
    }

    // The main window as SplashScreen1 starts it, driven through its menus: projects (new, open,
    // close, recent), language and units, and the error messages of opening a project.
    [Collection("MainWindow")]
    public class MainWindowTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mw-" + Guid.NewGuid().ToString("N"));
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private readonly CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
        private readonly bool feet = Utilities.bIsFeet;
        private MainForm main;

        public MainWindowTests()
        {
            if (Utilities.TS == null)
                Utilities.TS = new TranslatedStrings();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            foreach (MainForm form in Application.OpenForms.OfType<MainForm>().ToList())
            {
                form.mruMenu.GetFiles().Where(f => f.StartsWith(dir)).ToList().ForEach(form.mruMenu.RemoveFile);
                form.mruMenu.SaveToRegistry();
                form.Close();
            }
            if (main != null && !main.IsDisposed)
                main.Close();
            Utilities.bIsFeet = feet;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            Directory.Delete(dir, true);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private void Click(string item)
        {
            Field<ToolStripItem>(main, item).PerformClick();
        }

        // A project made as File ▸ New makes it (LRSProject(name, MainForm)), holding one job with
        // the given test file.
        private string MakeProject(string name, string testFile)
        {
            string path = Path.Combine(dir, name + ".sdf");
            LRSProject project = new LRSProject(path, (MainForm)null);
            Assert.True(project.CreateFolders("JOB1"));
            Assert.True(project.AddToFolder("JOB1", new FileInfo(Path.Combine("data", testFile)), false));
            project.Close();
            return path;
        }

        // Runs action while a timer waits for the modal form that matches, hands it to handle
        // (which closes it) and stops: no dialog is left open.
        private static void WithModal(Action action, Func<Form, bool> match, Action<Form> handle)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                    if (form == null)
                        return;
                    timer.Stop();
                    handle(form);
                };
                timer.Start();
                action();
            }
        }

        // The text of the message box that action shows, closed by the test; null when none.
        private static string MessageShownBy(Action action)
        {
            string text = null;
            WithModal(action, f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm", box =>
            {
                // Mono's message box paints its text itself and keeps it in this field.
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Close();
            });
            return text;
        }

        private TreeList JobTree()
        {
            return Field<TreeList>(Field<JobsExplorer>(main, "jobsExplorer"), "tlJobs");
        }

        private GridViewer Grid()
        {
            return Field<GridViewer>(main, "gridViewer");
        }

        // Selecting the job's node in JobsExplorer, as a click does.
        private void SelectJob(string name)
        {
            TreeList tree = JobTree();
            tree.FocusedNode = tree.Nodes[0].Nodes.Single(n => n.GetDisplayText(0) == name);
            Application.DoEvents();
        }

        [Fact]
        public void SplashStartsMainWindowWithTheCommandLineProject()
        {
            string path = MakeProject("START", "TP-LT2-001.LT2");
            // Settings of another program version, which the start clears.
            new ApplicationStorage { ["IDCversion"] = "0.0.0.0", ["LogoPath"] = "old.bmp" }.Save();
            Utilities.StartupProjectFile = path;
            SplashScreen1 splash = new SplashScreen1();
            try
            {
                splash.Show();
                Application.DoEvents();
            }
            finally
            {
                Utilities.StartupProjectFile = "";
            }
            main = Application.OpenForms.OfType<MainForm>().Single();

            Assert.True(main.Visible);
            Assert.False(splash.Visible);
            Assert.Equal(new SkinProject20().SkinInfo1[0], UserLookAndFeel.Default.SkinName);
            Assert.Equal(typeof(MainForm).Assembly.GetName().Version.ToString(), main.storage["IDCversion"]);
            Assert.Null(new ApplicationStorage()["LogoPath"]);
            TranslatedStrings TS = Utilities.TS;
            Assert.Equal(new[] { TS.File, TS.Edit, TS.Options, TS.Tests }, Field<MenuStrip>(main, "menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.True(Field<JobsExplorer>(main, "jobsExplorer").Visible);
            Assert.True(Grid().Visible);
            Assert.Equal(path, main.currentProject.FullDatabasePath);
            Assert.Equal("START", JobTree().Nodes[0].GetDisplayText(0));

            main.Close();
            Assert.True(splash.IsDisposed);
        }

        // MainForm as SplashScreen1 makes it, shown.
        private void Start()
        {
            main = new MainForm();
            main.Show();
            Application.DoEvents();
        }

        [Fact]
        public void NewProjectThenOpenReachesJobTreeAndGrid()
        {
            Start();
            // File ▸ New: the name and folder typed into NewProject, then OK. An empty name, one
            // with invalid characters and one of 51 characters are each refused with their text.
            string[] messages = null;
            WithModal(() => Click("newToolStripMenuItem"), f => f is NewProject, dialog =>
            {
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                Button ok = dialog.Controls.OfType<Button>().Single(b => b.Text == Utilities.TS.OK);
                boxes[1].Text = dir;
                messages = new[] { "", "A\\B", new string('N', 51) }.Select(name => MessageShownBy(() => { boxes[0].Text = name; ok.PerformClick(); })).ToArray();
                boxes[0].Text = "NEWPRJ";
                ok.PerformClick();
            });
            TranslatedStrings TS = Utilities.TS;
            Assert.Equal(new[] { TS.ERR_INVALID_PRJNAME, TS.InvalidCharacters, TS.PrjNameExceededFiftyCharacters }, messages);
            string path = Path.Combine(dir, "NEWPRJ.sdf");
            Assert.Equal(path, main.currentProject.FullDatabasePath);
            Assert.Equal("NEWPRJ", JobTree().Nodes[0].GetDisplayText(0));
            Assert.Equal(path, Grid().InstantFeedbackSourceString);

            // A job with a test comes into the project; File ▸ Close, then Open.
            Assert.True(main.currentProject.CreateFolders("JOB1"));
            Assert.True(main.currentProject.AddToFolder("JOB1", new FileInfo(Path.Combine("data", "TP-LT2-001.LT2")), false));
            Click("closeToolStripMenuItem");
            Assert.Null(main.currentProject);
            Assert.Empty(JobTree().Nodes);
            Assert.Equal(MainForm.fileError.Success, main.OpenProject(path));

            SelectJob("JOB1");
            Assert.Equal(1, Grid().TestDetailGridMasterView.DataRowCount);
            Assert.Equal("TP-LT2-001", Grid().TestDetailGridMasterView.GetRowCellValue(0, "TestName"));
            Assert.Single(main.currentFolder.TestArray);
        }

        // The recent projects under File, kept in the registry: the next session lists the opened
        // project and opens it from there; a listed project that is gone gives PrjFileNotFound
        // and leaves the list.
        [Fact]
        public void RecentProjectsReopenInNextSessionAndDropMissingOnes()
        {
            string path = MakeProject("RECENT", "TP-LT2-001.LT2");
            string gone = MakeProject("GONE", "TP-LT2-001.LT2");
            Start();
            Assert.Equal(MainForm.fileError.Success, main.OpenProject(gone));
            Assert.Equal(MainForm.fileError.Success, main.OpenProject(path));
            Assert.Equal(new[] { path, gone }, main.mruMenu.GetFiles().Take(2));
            main.Close();
            File.Delete(gone);

            Start();
            ToolStripItemCollection file = Field<ToolStripMenuItem>(main, "fileToolStripMenuItem").DropDownItems;
            file.Cast<ToolStripItem>().Single(i => i.Text.EndsWith(" " + path)).PerformClick();
            Assert.Equal(path, main.currentProject.FullDatabasePath);

            string message = MessageShownBy(() => file.Cast<ToolStripItem>().Single(i => i.Text.EndsWith(" " + gone)).PerformClick());
            Assert.Equal(Utilities.TS.PrjFileNotFound + "\n" + gone, message);
            Assert.DoesNotContain(gone, main.mruMenu.GetFiles());
            Assert.DoesNotContain(file.Cast<ToolStripItem>(), i => i.Text.EndsWith(" " + gone));
            Assert.Equal(path, main.currentProject.FullDatabasePath);
        }

        // Options ▸ Units: the TDR length in the test's detail under GridViewer, the job summary's
        // total length and its caption, and the twisted pair's length and capacitance in the old test
        // view's summary, kept in storage.
        [Fact]
        public void UnitsSwitchChangesTheLengthShownByGridViewer()
        {
            string path = MakeProject("UNITS", "TDR-001.LT2");
            Start();
            Click("meterToolStripMenuItem");
            Assert.Equal(MainForm.fileError.Success, main.OpenProject(path));
            SelectJob("JOB1");
            GridView tests = Grid().TestDetailGridMasterView;
            tests.ExpandMasterRow(0);
            Application.DoEvents();
            GridView detail = (GridView)tests.GetDetailView(0, 0);
            Assert.Equal("4.52 m", detail.GetRowCellValue(0, "TotalLength"));

            Click("feetToolStripMenuItem");
            Assert.Equal("14.80 ft.", detail.GetRowCellValue(0, "TotalLength"));
            Assert.True(Utilities.bIsFeet);
            Assert.Equal(true, new ApplicationStorage()["Feet"]);

            Click("meterToolStripMenuItem");
            Assert.Equal("4.52 m", detail.GetRowCellValue(0, "TotalLength"));

            // A twisted pair job: its length in the old test view's Summary tab and its total in
            // the job summary follow the switch at once.
            Assert.True(main.currentProject.CreateFolders("JOB2"));
            Assert.True(main.currentProject.AddToFolder("JOB2", new FileInfo(Path.Combine("data", "LT1-RAW-001.LT1")), false));
            main.OpenProject(path); // the tree shows JOB2
            SelectJob("JOB2");
            Func<object> totalLength = () => ((DataTable)Field<PivotGridControl>(Grid(), "grdSummary").DataSource).Rows[0]["TotalLength"];
            Assert.Equal("30.1 m.", main.summaryDataGridView.Rows[1].Cells[2].Value);
            Assert.Equal(30.1m, totalLength());
            Click("feetToolStripMenuItem");
            Assert.Equal("98.8 ft.", (string)main.summaryDataGridView.Rows[1].Cells[2].Value);
            Assert.Equal(98.8m, totalLength());
            Assert.Equal(Utilities.TS.TotalLength + " (" + Utilities.TS.feet + ") ", Field<PivotGridControl>(Grid(), "grdSummary").Fields["TotalLength"].Caption);

            // A test read in feet: its capacitance follows the switch to metres.
            Assert.True(main.currentProject.CreateFolders("JOB3"));
            Assert.True(main.currentProject.AddToFolder("JOB3", new FileInfo(Path.Combine("data", "TP-LT2-001.LT2")), false));
            main.OpenProject(path);
            SelectJob("JOB3");
            Assert.Equal("14.7 pF/ft.", main.summaryDataGridView.Rows[3].Cells[2].Value);
            Click("meterToolStripMenuItem");
            Assert.Equal("48.2 pF/m.", main.summaryDataGridView.Rows[3].Cells[2].Value);
        }

        // Options ▸ Language: the program ships only en.resources, so the test puts a French
        // file of two texts beside the exe; the menu and GridViewer's columns take them, and
        // English brings the keys back.
        [Fact]
        public void LanguageSwitchRelocalizesTheOpenWindow()
        {
            string french = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "fr.resources");
            using (ResourceWriter writer = new ResourceWriter(french))
            {
                writer.AddResource("File", "Fichier");
                writer.AddResource("COL_TestName", "Nom du test");
            }
            try
            {
                Start();
                ToolStripMenuItem file = Field<ToolStripMenuItem>(main, "fileToolStripMenuItem");
                Assert.Equal(Utilities.TS.File, file.Text);

                Click("franToolStripMenuItem");
                Assert.Equal("Fichier", file.Text);
                Assert.Equal("Nom du test", Grid().TestDetailGridMasterView.Columns["TestName"].Caption);
                Assert.Equal("fr-FR", main.storage["Language"]);

                Click("englishToolStripMenuItem");
                Assert.Equal(Utilities.TS.File, file.Text);
                Assert.Equal(Utilities.TS.COL_TestName, Grid().TestDetailGridMasterView.Columns["TestName"].Caption);
            }
            finally
            {
                File.Delete(french);
            }
        }

        // Open of a file that is not a project, and of a project of a database version that
        // Utilities.checkDBValid refuses: OpeningPrjFailed, no project open, the tree empty.
        [Fact]
        public void OpeningFileThatIsNotAProjectShowsOpeningFailed()
        {
            string notProject = Path.Combine(dir, "NOTPRJ.sdf");
            File.Copy(Path.Combine("data", "TP-LT2-001.LT2"), notProject);
            string newer = MakeProject("NEWER", "TP-LT2-001.LT2");
            LRSProject project = new LRSProject(newer);
            SqlCeCommand command = new SqlCeCommand("UPDATE Project SET DBVersion = @v WHERE ID = 0", project.Connection);
            command.Parameters.AddWithValue("@v", 6);
            command.ExecuteNonQuery();
            project.Close();
            Start();

            foreach (string path in new[] { notProject, newer })
            {
                MainForm.fileError result = MainForm.fileError.Success;
                Assert.Equal(Utilities.TS.OpeningPrjFailed + "\n" + path, MessageShownBy(() => result = main.OpenProject(path)));
                Assert.Equal(MainForm.fileError.OpenFailed, result);
                Assert.Null(main.currentProject);
                Assert.Empty(JobTree().Nodes);
            }
        }
    }
}

/*
 * Exercises the project database through the calls the program's windows make. Each test builds a
 * new project file in its own temporary directory with NewProject, adds jobs through
 * JobsExplorer.CreateJob and tests with AddToFolder from the data folder, then reads the tables
 * back with raw SQL through GetDataTable. Every LRSProject the tests make is recorded in projects,
 * so Dispose can close each one before the directory is deleted recursively. Rows and TreePlace
 * reduce table rows to plain values, so two jobs, or a job before and after a move, can be
 * compared directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace LANTATOR.Tests
{
    // The project database as the program's jobs use it: LRSProject over the SQL Server Compact
    // stand-in, in the order of calls that MainForm and JobsExplorer make; DataSourceHelper's SQL
    // and GridViewer's XPO test source over a project made by the program's own schema.
    public class ProjectDatabaseTests : IDisposable
    {
        /// <summary>
        /// The test file imported by most tests; its base name without the extension becomes the
        /// stored test name, as the assertions on TestName show.
        /// </summary>
        private const string TpFile = "TP-LT2-001.LT2";
        /// <summary>
        /// A new directory for each test instance, since xUnit builds one instance per test, so no
        /// two tests share a project file.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pdb-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every project opened or created, including those that failed to open, so Dispose can
        /// close them all.
        /// </summary>
        private readonly List<LRSProject> projects = new List<LRSProject>();

        public ProjectDatabaseTests()
        {
            // Utilities.TS is static and shared by every test, so it is only created when no
            // earlier test has set it.
            if (Utilities.TS == null)
                Utilities.TS = new TranslatedStrings();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Each project is closed before the directory and its database files are removed.
            foreach (LRSProject project in projects)
                project.Close();
            Directory.Delete(dir, true);
        }

        // File ▸ New: LRSProject(name, MainForm) with the path NewProject returns.
        private LRSProject NewProject(string name = "P")
        {
            // The path has no extension: the reopen test shows the file is created as name +
            // ".sdf" and that Name is the bare name. The null MainForm cast selects the creating
            // constructor, which here runs without a main window.
            LRSProject project = new LRSProject(Path.Combine(dir, name), (MainForm)null);
            projects.Add(project);
            // Every test that uses this helper needs an open project, so creation is checked here
            // once.
            Assert.True(project.PrjOpen);
            return project;
        }

        private LRSProject Open(string path)
        {
            // The one-argument constructor opens an existing file; there is no assertion because
            // the error-path test expects PrjOpen to be false.
            LRSProject project = new LRSProject(path);
            projects.Add(project);
            return project;
        }

        // Add job: JobsExplorer.CreateJob under the selected job (0: the top of the project).
        private static LRSFolder AddJob(LRSProject project, string name, int parent = 0)
        {
            // A JobsExplorer is built only to call CreateJob, with the project assigned first, and
            // it is disposed once the job exists.
            using (JobsExplorer explorer = new JobsExplorer())
            {
                explorer.Project = project;
                LRSFolder job = explorer.CreateJob(name, parent, 0);
                Assert.NotNull(job);
                return job;
            }
        }

        // Remove: JobsExplorer.Remove_ItemClick's calls; the node's tag IDs are the job and its
        // sub-jobs.
        private static void Remove(LRSProject project, LRSFolder job)
        {
            // Moves the job to the wastebasket, as TreePlace's (-1, -1) shows afterwards. The
            // hierarchy includes the job itself (true), and RefreshFolders reloads Folders so that
            // lookups no longer find the removed jobs.
            Assert.True(project.DeleteFolder(job, false, "", RestoreType.Full));
            project.DoPostRemoveCorrection(project.GetJobHierarchy(job.FolderID, true));
            project.RefreshFolders();
        }

        private static FileInfo Data(string file)
        {
            // Resolved against the current directory, so the data folder must sit where the tests
            // run.
            return new FileInfo(Path.Combine("data", file));
        }

        private static List<object> Column(LRSProject project, string sql)
        {
            // The first column of each row, kept in the order the query returns it.
            return project.GetDataTable(sql).Rows.Cast<DataRow>().Select(r => r[0]).ToList();
        }

        private static int TestID(LRSProject project, LRSFolder job)
        {
            // GetJobAllTestIDs returns comma-separated IDs and the last one is taken. For "12"
            // that gives 12, and for "3,5" it gives 5, so callers use this on jobs that hold a
            // single test.
            return int.Parse(project.GetJobAllTestIDs(job.FolderID).Split(',').Last());
        }

        // The rows of table under parent, without their ID and ParentID.
        private static object[][] Rows(LRSProject project, string table, int parent)
        {
            // Reads every row and then filters in memory with DataTable.Select. ID and ParentID
            // are dropped because they differ between copies. For the test's child tables,
            // ParentID is the test ID, so the rows of two tests can be compared column by column.
            DataTable rows = project.GetDataTable("SELECT * FROM " + table);
            return rows.Select("ParentID=" + parent)
                .Select(r => rows.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "ID" && c.ColumnName != "ParentID").Select(c => r[c]).ToArray())
                .ToArray();
        }

        // (ProjectID, ParentFolderID) of the job's row in the table the job tree is built from.
        private static Tuple<int, int> TreePlace(LRSProject project, LRSFolder job)
        {
            // Single fails the test if the job has no row in the tree table, or more than one.
            DataRow row = project.GetTreeListFoldersTable().Select("JobID=" + job.FolderID).Single();
            // A live top-level job gives (0, 0), and a job in the wastebasket gives (-1, -1).
            return Tuple.Create((int)row["ProjectID"], (int)row["ParentFolderID"]);
        }

        [Fact]
        public void NewProjectIsCreatedAndReopened()
        {
            // A name with a space checks that it passes unchanged into the file name and into
            // Name.
            LRSProject project = NewProject("Site A");
            AddJob(project, "JOB1");
            // Closing first makes the reopen read the file from disk.
            project.Close();

            LRSProject reopened = Open(Path.Combine(dir, "Site A.sdf"));
            Assert.True(reopened.PrjOpen);
            Assert.Equal("Site A", reopened.Name);
            // Creation writes the current schema version. The error-path test shows that a lower
            // version makes the open fail.
            Assert.Equal(Utilities.currentDBVersion, Column(reopened, "SELECT DBVersion FROM Project")[0]);
            Assert.Equal(new[] { "JOB1" }, reopened.Folders.Select(f => f.FolderName));
        }

        [Fact]
        public void JobIsAddedAndRenamed()
        {
            LRSProject project = NewProject();
            LRSFolder job = AddJob(project, "JOB1");
            LRSFolder sub = AddJob(project, "SUB", job.FolderID);
            // A live sub-job has ProjectID 0 and its parent's FolderID as ParentFolderID.
            Assert.Equal(Tuple.Create(0, job.FolderID), TreePlace(project, sub));

            // Rename: JobsExplorer.Rename_ItemClick.
            job.FolderName = "JOB2";
            // Marks the job as changed, as the rename handler does, before SaveAFolder writes it.
            job.State = Utilities.stateFlags.Update;
            Assert.True(project.SaveAFolder(job, false));

            // Renaming the parent leaves the child's row and its name unchanged.
            Assert.Equal(new object[] { "JOB2", "SUB" }, Column(project, "SELECT Name FROM Folder ORDER BY ID"));
            // The path is built upward from the sub-job, joined with backslashes, and true
            // includes the job's own name.
            Assert.Equal("JOB2\\SUB", project.GetJobUpwardNameHierarchy(sub.FolderID, true));
        }

        [Fact]
        public void JobIsCopiedAndMovedUnderAnotherJob()
        {
            LRSProject project = NewProject();
            LRSFolder job = AddJob(project, "JOB1");
            LRSFolder sub = AddJob(project, "SUB", job.FolderID);
            LRSFolder target = AddJob(project, "TARGET");
            // AddToFolder finds the job by its name; false means a taken test name does not cause
            // a skip.
            Assert.True(project.AddToFolder("JOB1", Data(TpFile), false));
            Assert.True(project.AddToFolder("SUB", Data(TpFile), false));

            // Paste of a copied job: JobsExplorer.Paste makes the job under the target, then
            // copies the source's tests and sub-jobs into it.
            LRSFolder copy = AddJob(project, "JOB1", target.FolderID);
            // The arguments are the source file (this same project), the source job, the target
            // parent and the job made for the copy, then 0 and true as the paste passes them.
            Assert.True(project.CreateFolderCopy(project.FullDatabasePath, job.FolderID, target.FolderID, copy.FolderID, 0, true));
            project.RefreshFolders();
            LRSFolder copiedSub = project.Folders.Single(f => f.ParentFolderID == copy.FolderID);
            Assert.Equal("TARGET\\JOB1\\SUB", project.GetJobUpwardNameHierarchy(copiedSub.FolderID, true));
            // The copy and its sub-job each hold one test, and the total of 4 is the two originals
            // plus the two copies.
            Assert.Equal(1, project.GetTotalTestCount(copy.FolderID));
            Assert.Equal(1, project.GetTotalTestCount(copiedSub.FolderID));
            Assert.Equal(4, project.GetTotalTestCount());

            // Paste of a cut job in the same project: it is moved, not copied. Pasting a job into
            // itself or one of its sub-jobs is refused.
            Assert.True(project.SourceJobIsOneOfParents(job.FolderID, sub.FolderID));
            // The check is directional: a sub-job is not a parent of its own parent.
            Assert.False(project.SourceJobIsOneOfParents(sub.FolderID, job.FolderID));
            // The arguments are the current parent (0, the top), the job's name, the new parent
            // and the new name. The sub-job moves with it and the test count stays the same.
            project.SwitchParentFolderID(0, "JOB1", target.FolderID, "JOB1 moved");
            Assert.Equal("TARGET\\JOB1 moved\\SUB", project.GetJobUpwardNameHierarchy(sub.FolderID, true));
            Assert.Equal(4, project.GetTotalTestCount());
        }

        [Fact]
        public void JobIsRemovedToWastebasketRestoredAndDeleted()
        {
            LRSProject project = NewProject();
            LRSFolder job = AddJob(project, "JOB1");
            LRSFolder sub = AddJob(project, "SUB", job.FolderID);
            Assert.True(project.AddToFolder("SUB", Data(TpFile), false));

            // The job and its sub-job both go to the wastebasket together.
            Remove(project, job);
            Assert.Equal(Tuple.Create(-1, -1), TreePlace(project, job));
            // The sub-job leaves the live project but keeps its parent link, so the subtree stays
            // intact in the wastebasket.
            Assert.Equal(Tuple.Create(-1, job.FolderID), TreePlace(project, sub));
            // After the refresh, a lookup by name no longer finds a job in the wastebasket.
            Assert.Null(project.getFolder("SUB"));

            // Restore: JobsExplorer.Restore_ItemClick.
            LRSFolder restored = project.RestoreFolderfromWB(job.FolderID);
            // The job returns to the top, where it was, and its sub-job comes back under it.
            Assert.Equal(0, restored.ParentFolderID);
            Assert.Equal(Tuple.Create(0, 0), TreePlace(project, job));
            Assert.Equal(Tuple.Create(0, job.FolderID), TreePlace(project, sub));

            // Delete from project: JobsExplorer.Delete_ItemClick, the job with its sub-jobs and tests.
            Assert.True(project.DeleteFolder(project.FullDatabasePath, job.FolderID, ""));
            Assert.Empty(Column(project, "SELECT ID FROM Folder"));
            Assert.Equal(0, project.GetTotalTestCount());
            // The tests' child rows are deleted too; Length stands for those tables here.
            Assert.Empty(Column(project, "SELECT ParentID FROM Length"));
        }

        [Fact]
        public void RestoredJobGoesBackToItsParentOrToTheTop()
        {
            LRSProject project = NewProject();
            LRSFolder job = AddJob(project, "JOB1");
            LRSFolder sub = AddJob(project, "SUB", job.FolderID);
            Remove(project, sub);
            // While its parent still exists, a restored sub-job returns under that parent.
            Assert.Equal(job.FolderID, project.RestoreFolderfromWB(sub.FolderID).ParentFolderID);

            // Once its parent job is deleted, it is restored at the top of the project.
            Remove(project, project.getFolder(sub.FolderID));
            Assert.True(project.DeleteFolder(project.FullDatabasePath, job.FolderID, ""));

            // Its parent no longer exists, so the restore places it at the top, with
            // ParentFolderID 0.
            Assert.Equal(0, project.RestoreFolderfromWB(sub.FolderID).ParentFolderID);
            Assert.Equal(Tuple.Create(0, 0), TreePlace(project, sub));
        }

        [Fact]
        public void JobIsMovedFromAnotherProjectFile()
        {
            LRSProject source = NewProject("Source");
            LRSFolder job = AddJob(source, "JOB1");
            Assert.True(source.AddToFolder("JOB1", Data(TpFile), false));
            LRSProject project = NewProject();

            // Paste of a job cut in another instance: copied from that file, then deleted there.
            LRSFolder copy = AddJob(project, "JOB1");
            // Passing the other project's file path makes the copy read from that file.
            Assert.True(project.CreateFolderCopy(source.FullDatabasePath, job.FolderID, 0, copy.FolderID, 0, true));
            // Deletes the job from the source file by its path, which completes the cut.
            Assert.True(project.DeleteFolder(source.FullDatabasePath, job.FolderID, ""));

            Assert.Equal(new object[] { "TP-LT2-001" }, Column(project, "SELECT TestName FROM Test"));
            Assert.Equal(0, source.GetTotalTestCount());
            Assert.Empty(Column(source, "SELECT ID FROM Folder"));
        }

        [Fact]
        public void DuplicateJobNameIsFoundWhateverItsCase()
        {
            // VerifyJobName (add, paste) and Rename refuse a name that GetChildNameCount finds.
            LRSProject project = NewProject();
            LRSFolder job = AddJob(project, "JOB1");
            LRSFolder other = AddJob(project, "OTHER");

            // The lower-case name still counts JOB1, so the count ignores case.
            Assert.Equal(1, project.GetChildNameCount(0, "job1"));
            // Only the children of the given parent are counted.
            Assert.Equal(0, project.GetChildNameCount(other.FolderID, "JOB1"));
            Remove(project, job);
            // A job in the wastebasket no longer takes its name.
            Assert.Equal(0, project.GetChildNameCount(0, "JOB1"));
        }

        [Fact]
        public void ProjectFileErrorPathsLeaveItClosed()
        {
            // A missing file leaves the project closed, and no exception escapes the constructor.
            Assert.False(Open(Path.Combine(dir, "missing.sdf")).PrjOpen);

            string text = Path.Combine(dir, "notes.sdf");
            // A text file with the database extension.
            File.WriteAllText(text, "not a project database");
            Assert.False(Open(text).PrjOpen);
            // File ▸ New never overwrites an existing file.
            LRSProject overwrite = new LRSProject(Path.Combine(dir, "notes"), (MainForm)null);
            // Registered here, because this test does not create the project through NewProject.
            projects.Add(overwrite);
            Assert.False(overwrite.PrjOpen);
            // The refused create leaves the existing file's content as it was.
            Assert.Equal("not a project database", File.ReadAllText(text));

            LRSProject old = NewProject("Old");
            // An older DBVersion written into the file makes a later open fail.
            Assert.True(old.ExecuteQuery("UPDATE Project SET DBVersion=1", false));
            old.Close();
            Assert.False(Open(old.FullDatabasePath).PrjOpen);
        }

        [Fact]
        public void TestFileIsSavedIntoJobAndReadsBackEqual()
        {
            LRSProject project = NewProject();
            LRSFolder job = AddJob(project, "JOB1");
            LRSFolder again = AddJob(project, "JOB2");
            // The file is read directly, without the database, to give reference values for the
            // comparison. The "import" folder serves only to call GetTestData.
            TEST_DATA file = new LRSFolder("import").GetTestData(Data(TpFile).FullName);
            Assert.True(project.AddToFolder("JOB1", Data(TpFile), false));
            int id = TestID(project, job);

            // ReadTest loads the test and readGraphData loads its graph data in a separate call,
            // which the NEXT graph comparison needs.
            TEST_DATA back = project.ReadTest(project.Connection, job.FolderID, id);
            back.TP.readGraphData(id, back.Header, project.Connection);
            Assert.Equal(file.TestName, back.TestName);
            Assert.Equal(file.DateTime, back.DateTime);
            Assert.Equal(file.TP.AutoTestVec, back.TP.AutoTestVec);
            Assert.Equal(file.TP.LENGTH.getLength(), back.TP.LENGTH.getLength());
            Assert.Equal(file.TP.NEXT.getSubTestDataStrings_NE(), back.TP.NEXT.getSubTestDataStrings_NE());
            Assert.Equal(file.TP.NEXT.getgraphData_NE(), back.TP.NEXT.getgraphData_NE());
            Assert.Equal(file.TP.NEXT.getLimitData(), back.TP.NEXT.getLimitData());

            // Saved again, the test read back gives the same rows in every table: nothing that
            // SaveATest writes is lost or changed by ReadTest.
            Assert.True(project.SaveATest(again.FolderID, back, true, 0));
            // Test rows are keyed by job ID, and the other tables are keyed by test ID.
            Assert.Equal(Rows(project, "Test", job.FolderID), Rows(project, "Test", again.FolderID));
            foreach (string table in new[] { "TP", "Wiremap", "Resistance", "Length", "Capacitance", "[NEXT]", "Attenuation",
                "ACRN", "RtnLoss", "Impedance", "Delay", "PSNEXT", "PSACRN", "Headroom", "ACRF", "PSACRF", "TPGraph" })
                Assert.Equal(Rows(project, table, id), Rows(project, table, back.TestID));
            // Guards against a comparison that passes only because both tests have no rows at all.
            Assert.NotEmpty(Rows(project, "Length", id));
        }

        [Fact]
        public void ImportedTestWithATakenNameIsSkippedOrRenamed()
        {
            LRSProject project = NewProject();
            LRSFolder job = AddJob(project, "JOB1");
            // true asks for a test whose name is already taken to be skipped; the first import has
            // no clash.
            Assert.True(project.AddToFolder("JOB1", Data(TpFile), true));

            // The same file with true is refused. With false it is stored under the name with a
            // '*' appended.
            Assert.False(project.AddToFolder("JOB1", Data(TpFile), true));
            Assert.True(project.AddToFolder("JOB1", Data(TpFile), false));
            Assert.Equal(new object[] { "TP-LT2-001", "TP-LT2-001*" }, Column(project, "SELECT TestName FROM Test ORDER BY ID"));

            // Only .LT1 and .LT2 files, and only into a job the project holds.
            string other = Path.Combine(dir, "TP-LT2-001.dat");
            // The same content under another extension is refused by its extension alone.
            File.Copy(Data(TpFile).FullName, other);
            Assert.False(project.AddToFolder("JOB1", new FileInfo(other), false));
            Assert.False(project.AddToFolder("NOJOB", Data(TpFile), false));
            // The two refused imports add nothing to the count.
            Assert.Equal(2, project.GetTotalTestCount());
        }

        [Fact]
        public void GlobalUpdateRenumbersAndEditsTheChosenJobsTests()
        {
            LRSProject project = NewProject();
            LRSFolder job = AddJob(project, "JOB1");
            AddJob(project, "JOB2");
            // Three imports of the same file into JOB1, and one into JOB2 that must stay
            // untouched.
            for (int i = 0; i < 3; i++)
                Assert.True(project.AddToFolder("JOB1", Data(TpFile), false));
            Assert.True(project.AddToFolder("JOB2", Data(TpFile), false));

            // MultiEditForm's OK for "this job", names from A007 and a new company.
            TestEdit edit = new TestEdit { bAll = false, id = job.FolderID, sFromAlpha = "A", sFromNum = "007", fromNum = 7, sCompany = "NewCo" };
            // updateFlag combines bit flags. Only the flagged fields change, so the operator name
            // stays the same.
            edit.updateFlag = Utilities.UPDATE_TestName | Utilities.UPDATE_Company;
            // With bAll false, only the tests of the job given by id are edited.
            project.GlobalUpdate(edit);

            DataTable tests = project.GetDataTable("SELECT TestName, CompanyName, OperatorName FROM Test ORDER BY ID");
            // Names count up from fromNum in ID order with the width of sFromNum, giving A007,
            // A008 and A009. JOB2's test keeps its name and company.
            Assert.Equal(new object[] { "A007", "NewCo", "Ann Operator" }, tests.Rows[0].ItemArray);
            Assert.Equal(new object[] { "A008", "NewCo", "Ann Operator" }, tests.Rows[1].ItemArray);
            Assert.Equal(new object[] { "A009", "NewCo", "Ann Operator" }, tests.Rows[2].ItemArray);
            Assert.Equal(new object[] { "TP-LT2-001", "Acme Corp", "Ann Operator" }, tests.Rows[3].ItemArray);

            // "All jobs": the operator of every test.
            project.GlobalUpdate(new TestEdit { bAll = true, sOperator = "Bob", updateFlag = Utilities.UPDATE_Operator });
            // bAll true edits every test whatever the job, so all four operators change.
            Assert.Equal(new object[] { "Bob", "Bob", "Bob", "Bob" }, Column(project, "SELECT OperatorName FROM Test"));
        }

        [Fact]
        public void GridViewerListsTheTestsOfTheSelectedJob()
        {
            LRSProject project = NewProject();
            LRSFolder job = AddJob(project, "JOB1");
            AddJob(project, "JOB2");
            Assert.True(project.AddToFolder("JOB1", Data(TpFile), false));
            Assert.True(project.AddToFolder("JOB2", Data("TDR-001.LT2"), false));

            // As MainForm.OpenProject and the JobSelected handler set it up.
            using (GridViewer viewer = new GridViewer())
            {
                // Set up in the main window's order: first the project, then the database path as
                // the data source string, then the job and tester type of the list.
                viewer.Project = project;
                viewer.InstantFeedbackSourceString = project.FullDatabasePath;
                viewer.RenewTestList(job.FolderID, Defines.LANTEKII);

                var view = viewer.TestDetailGridMasterView;
                // Only JOB1's test is listed, not JOB2's test.
                Assert.Equal(1, view.DataRowCount);
                Assert.Equal("TP-LT2-001", view.GetRowCellValue(0, "TestName"));
                Assert.Equal(job.FolderID, view.GetRowCellValue(0, "ParentID"));
                // The length is compared to six decimal places because it is stored as a double.
                Assert.Equal(45.0, (double)view.GetRowCellValue(0, "LengthWorstValueMeters"), 6);
            }
        }

        [Theory]
        [InlineData(UnitType.Feet, "147.6 ft.")]
        [InlineData(UnitType.Meters, "45.0 m.")]
        public void PairDataDetailsComeFromTheFirstCommitQuery(UnitType unit, string shortestLength)
        {
            // GridViewer's first detail tab of a test: DataSourceHelper's summary query, with
            // '+', CONVERT, SUBSTRING/CHARINDEX and bracketed pair names, the metres version made
            // by rewriting its text.
            LRSProject project = NewProject();
            LRSFolder job = AddJob(project, "JOB1");
            Assert.True(project.AddToFolder("JOB1", Data(TpFile), false));
            int id = TestID(project, job);

            // The arguments are the tester type, the test ID, 0, the unit, the wiremap options,
            // the chart type and the cable type as the detail tab passes them.
            DataTable details = new DataSourceHelper(project).GetDataTable(Defines.LANTEKII, id, 0, unit, Utilities.WiremapOptions.STD, ChartType.Standard, "Twisted Pair");

            Assert.Equal(typeof(int), details.Columns["TestID"].DataType);
            Assert.Equal(typeof(int), details.Columns["TestTypeID"].DataType);
            Assert.Equal(typeof(string), details.Columns["Worst Case Value"].DataType);
            Assert.All(details.Rows.Cast<DataRow>(), r => Assert.Equal(id, r["TestID"]));
            // Six summary rows, ordered by TestTypeID.
            Assert.Equal(new object[] { 1, 2, 3, 4, 7, 8 }, details.Rows.Cast<DataRow>().Select(r => r["TestTypeID"]));
            // Length's worst pair is its shortest, 5,4 at 45.0 m; the others' is their largest,
            // a tie (Delay Skew: 0.3 ns on 3,6 and 1,2) going to the first in the order 7,8; 3,6; 5,4; 1,2.
            Assert.Equal(new object[] { "5,4", "1,2", "3,6", "1,2", "3,6", "3,6" }, details.Rows.Cast<DataRow>().Select(r => r["Worst Case Pair"]));
            // The same 45.0 m length gives "147.6 ft." in feet: 45.0 / 0.3048 is 147.64, shown to
            // one decimal place.
            Assert.Equal(new object[] { "Length", "Pass", shortestLength }, new[] { details.Rows[0]["TestType"], details.Rows[0]["ResultValue"], details.Rows[0]["Worst Case Value"] });
            // The second row's worst value is in ns, so it is the same for both units.
            Assert.Equal("22.2 ns", details.Rows[1]["Worst Case Value"]);
        }
    }
}

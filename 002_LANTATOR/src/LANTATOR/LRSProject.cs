using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LANTATOR
{
    /// <summary>
    /// How a job leaves the wastebasket: Full brings it back with all its sub-jobs.
    /// </summary>
    public enum RestoreType { Full }

    /// <summary>
    /// How a job put on the clipboard is pasted: moved (Cut) or copied.
    /// </summary>
    public enum CopyCutMode { Cut, Copy }

    /// <summary>
    /// The in-memory test list of a job (LRSFolder.TestArray).
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
    }

    /// <summary>
    /// The open project: one .sdf database in the project's folder, its job (folder) list and every
    /// read and write of jobs and tests. Jobs are Folder rows: ParentID is 0 for the project tree
    /// and -1 for the wastebasket, ParentFolderID is the parent job (0 at the top, -1 for a job
    /// sent to the wastebasket). Tests are Test rows whose ParentID is the job; their measurements
    /// are rows of the measurement tables whose ParentID is the test.
    /// </summary>
    public class LRSProject
    {
        private const string WasteBasketName = "WasteBasket";
        private const int BlobBlockSize = 8000;

        /// <summary>
        /// Twisted-pair measurement tables with the relation names TwistedPair.ParseTestData reads;
        /// PairTableBits holds, in the same order, the AutoTestVec bit that says it was measured.
        /// </summary>
        private static readonly string[,] PairTables =
        {
            { "Wiremap", "TEST_WIREMAP" }, { "Resistance", "TEST_RES" }, { "Length", "TEST_LEN" },
            { "Capacitance", "TEST_CAP" }, { "[NEXT]", "TEST_NEXT" }, { "Attenuation", "TEST_ATTEN" },
            { "ACRN", "TEST_ACRN" }, { "RtnLoss", "TEST_RTNLOSS" }, { "Impedance", "TEST_IMP" },
            { "Delay", "TEST_DELAY" }, { "PSNEXT", "TEST_PSNEXT" }, { "PSACRN", "TEST_PSACRN" },
            { "Headroom", "TEST_HEADROOM" }, { "ACRF", "TEST_ACRF" }, { "PSACRF", "TEST_PSACRF" }
        };
        private static readonly int[] PairTableBits =
        {
            Utilities.TEST_LINEMAP, Utilities.TEST_RESIST, Utilities.TEST_LENGTH, Utilities.TEST_CAPAC,
            Utilities.TEST_NEXT, Utilities.TEST_ATTEN, Utilities.TEST_ACRN, Utilities.TEST_RTNLOSS,
            Utilities.TEST_IMPED, Utilities.TEST_DELAY, Utilities.TEST_PSNEXT, Utilities.TEST_PSACRN,
            Utilities.TEST_HEADROOM, Utilities.TEST_ACRF, Utilities.TEST_PSACRF
        };
        /// <summary>
        /// Every table whose rows belong to a test through ParentID.
        /// </summary>
        private static readonly string[] TestTables =
        {
            "TP", "Wiremap", "Resistance", "Length", "Capacitance", "[NEXT]", "Attenuation", "ACRN", "RtnLoss",
            "Impedance", "Delay", "PSNEXT", "PSACRN", "Headroom", "ACRF", "PSACRF", "TPGraph", "TDR", "TDRGraph",
            "Fiber", "S_Wiremap", "S_Link", "S_Performance", "S_DHCP", "S_Ping", "S_Fiber"
        };

        private string fullDatabasePath;
        private DirectoryInfo directory;
        private string uploadPath;
        private MainForm mainForm;
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;
        private List<LRSFolder> folders = new List<LRSFolder>();
        private Dictionary<string, DataTable> emptyTables = new Dictionary<string, DataTable>();

        /// <summary>
        /// Opens an existing project. PrjOpen stays false when the file is missing, is not a project
        /// database or has a database version that Utilities.checkDBValid refuses.
        /// </summary>
        public LRSProject(string projectPath)
        {
            SetPaths(projectPath);
            Open();
        }

        /// <summary>
        /// Creates and opens the new project dir\file.sdf.
        /// </summary>
        public LRSProject(string dir, string file)
        {
            SetPaths(System.IO.Path.Combine(dir, file + "." + Defines.ProjectExt));
            Create();
        }

        /// <summary>
        /// Creates and opens a new project; name is the full path of the project file.
        /// </summary>
        public LRSProject(string name, MainForm mf)
        {
            mainForm = mf;
            if (!name.EndsWith("." + Defines.ProjectExt, StringComparison.OrdinalIgnoreCase))
                name += "." + Defines.ProjectExt;
            SetPaths(name);
            Create();
        }

        #region Properties
        public string Name { get { return System.IO.Path.GetFileNameWithoutExtension(fullDatabasePath); } }
        /// <summary>
        /// The project folder, ending with a separator.
        /// </summary>
        public string Path { get { return directory.FullName; } }
        public DirectoryInfo Directory { get { return directory; } }
        public string FullDatabasePath { get { return fullDatabasePath; } }
        public string UploadPath { get { return uploadPath; } set { uploadPath = value; } }
        public bool PrjOpen { get { return connection != null; } }
        public bool UploadFromTester { get; set; }
        /// <summary>
        /// The main window given when the project was made, or else the program's open one.
        /// </summary>
        public MainForm MainF { get { return mainForm ?? Application.OpenForms.OfType<MainForm>().FirstOrDefault(); } }
        public SqlCeConnection Connection { get { return connection; } }
        public List<LRSFolder> Folders { get { return folders; } }
        #endregion

        #region Open, create, close
        private void SetPaths(string sdfPath)
        {
            fullDatabasePath = System.IO.Path.GetFullPath(sdfPath);
            directory = new DirectoryInfo(System.IO.Path.GetDirectoryName(fullDatabasePath) + System.IO.Path.DirectorySeparatorChar);
            uploadPath = directory.FullName + "Upload" + System.IO.Path.DirectorySeparatorChar;
        }

        private string ConnectionString
        {
            get { return "Data Source=" + fullDatabasePath + ";Max Database Size=4000;"; }
        }

        private void Open()
        {
            if (!File.Exists(fullDatabasePath))
                return;
            try
            {
                connection = new SqlCeConnection(ConnectionString);
                connection.Open();
                if (!Utilities.checkDBValid(Convert.ToInt32(Scalar("SELECT DBVersion FROM Project WHERE ID=0"))))
                    Close();
                else
                    RefreshFolders();
            }
            catch
            {
                Close();
            }
        }

        /// <summary>
        /// An existing file is never overwritten: PrjOpen then stays false.
        /// </summary>
        private void Create()
        {
            if (File.Exists(fullDatabasePath))
                return;
            try
            {
                if (!directory.Exists)
                    directory.Create();
                new SqlCeEngine(ConnectionString).CreateDatabase();
                connection = new SqlCeConnection(ConnectionString);
                connection.Open();
                string schema;
                using (StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("LANTATOR.Schema.sql")))
                    schema = reader.ReadToEnd();
                foreach (string statement in schema.Split(';'))
                {
                    string sql = string.Join("\n", statement.Split('\n').Where(line => !line.TrimStart().StartsWith("--"))).Trim();
                    if (sql != "")
                        Execute(sql);
                }
                Execute("INSERT INTO Project (ID, Name, DBVersion) VALUES (0, @p0, @p1)", Name, Utilities.currentDBVersion);
                Utilities.checkDBValid(Utilities.currentDBVersion);
            }
            catch
            {
                Close();
            }
        }

        public void Close()
        {
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
            folders.Clear();
        }
        #endregion

        #region Queries
        private SqlCeCommand Command(SqlCeConnection conn, string sql, object[] values)
        {
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            if (conn == connection && transaction != null)
                cmd.Transaction = transaction;
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        private int Execute(string sql, params object[] values)
        {
            using (SqlCeCommand cmd = Command(connection, sql, values))
                return cmd.ExecuteNonQuery();
        }

        private object Scalar(string sql, params object[] values)
        {
            using (SqlCeCommand cmd = Command(connection, sql, values))
                return cmd.ExecuteScalar();
        }

        private int Count(string sql, params object[] values)
        {
            object o = Scalar(sql, values);
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
        }

        private DataTable Query(SqlCeConnection conn, string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(Command(conn, sql, values)))
                adapter.Fill(table);
            return table;
        }

        private DataTable Query(string sql, params object[] values)
        {
            return Query(connection, sql, values);
        }

        /// <summary>
        /// Returns null when the query fails.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            try
            {
                return Query(sql);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The columns of the query's result, with no rows.
        /// </summary>
        public DataTable GetDataTableSchema(string sql)
        {
            try
            {
                DataTable table = new DataTable();
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(Command(connection, sql, new object[0])))
                    adapter.FillSchema(table, SchemaType.Source);
                return table;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// One table per query, named by names; null when any query fails.
        /// </summary>
        public DataSet GetDataSet(string[] sqls, string[] names)
        {
            try
            {
                DataSet dataSet = new DataSet();
                for (int i = 0; i < sqls.Length; i++)
                {
                    // A part the caller left out (the SignalTEK summary or details) is a null slot.
                    if (sqls[i] == null)
                        continue;
                    DataTable table = Query(sqls[i]);
                    table.TableName = names[i];
                    dataSet.Tables.Add(table);
                }
                return dataSet;
            }
            catch
            {
                return null;
            }
        }

        public SqlCeDataReader GetDataReader(string sql)
        {
            return Command(connection, sql, new object[0]).ExecuteReader();
        }

        /// <summary>
        /// Runs a statement that returns no rows. A failure returns false, with a message only when
        /// showError is set.
        /// </summary>
        public bool ExecuteQuery(string sql, bool showError)
        {
            try
            {
                Execute(sql);
                return true;
            }
            catch (Exception e)
            {
                if (showError)
                    MessageBox.Show(e.Message);
                return false;
            }
        }

        public bool SaveLogo(Image logo)
        {
            try
            {
                return Execute("UPDATE Project SET Logo=@p0 WHERE ID=0", ImageHelper.ImageToByte(logo)) == 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs work in one transaction, or inside the one already running. On failure the outer
        /// call rolls back and returns false.
        /// </summary>
        private bool InTransaction(Action work)
        {
            bool own = transaction == null;
            if (own)
                transaction = connection.BeginTransaction();
            try
            {
                work();
                if (own)
                {
                    transaction.Commit();
                    transaction = null;
                }
                return true;
            }
            catch
            {
                if (!own)
                    throw;
                transaction.Rollback();
                transaction = null;
                return false;
            }
        }

        private int NextID(string table)
        {
            return Count("SELECT MAX(ID) FROM " + table) + 1;
        }

        /// <summary>
        /// An unsaved row of table, with the table's columns in their database order.
        /// </summary>
        private DataRow NewRow(string table)
        {
            DataTable empty;
            if (!emptyTables.TryGetValue(table, out empty))
            {
                empty = Query("SELECT * FROM " + table + " WHERE 1=0");
                emptyTables[table] = empty;
            }
            return empty.NewRow();
        }

        /// <summary>
        /// Inserts row into table. A table with an ID column gets the next free ID.
        /// </summary>
        private void InsertRow(string table, DataRow row)
        {
            DataColumnCollection columns = row.Table.Columns;
            if (columns.Contains("ID"))
                row["ID"] = NextID(table);
            string names = string.Join(", ", columns.Cast<DataColumn>().Select(c => "[" + c.ColumnName + "]"));
            string values = string.Join(", ", Enumerable.Range(0, columns.Count).Select(i => "@p" + i));
            Execute("INSERT INTO " + table + " (" + names + ") VALUES (" + values + ")", row.ItemArray);
        }
        #endregion

        #region Jobs
        /// <summary>
        /// Reloads Folders from the database.
        /// </summary>
        public void RefreshFolders()
        {
            folders.Clear();
            foreach (DataRow row in Query("SELECT ID, Name, ParentID, SrcID, ParentFolderID, FolderTypeID, RestoreParentFolderID, RestoreTypeID FROM Folder ORDER BY ID").Rows)
                folders.Add(new LRSFolder(ToInt(row[0]), row[1].ToString(), ToInt(row[2]), ToInt(row[3]), ToInt(row[4]), ToInt(row[5]), ToInt(row[6]), ToInt(row[7])));
        }

        private static int ToInt(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// Writes the job by its State: New inserts it and gives it its database ID, Update writes
        /// its fields, Delete removes it with its sub-jobs and tests. A saved job is left alone.
        /// The flag is false at every call site and changes nothing.
        /// </summary>
        public bool SaveAFolder(LRSFolder folder, bool flag)
        {
            try
            {
                switch (folder.State)
                {
                    case Utilities.stateFlags.New:
                        int id = NextID("Folder");
                        Execute("INSERT INTO Folder (ID, Name, ParentID, SrcID, ParentFolderID, FolderTypeID, RestoreParentFolderID, RestoreTypeID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                            id, folder.FolderName, folder.ParentID, folder.SrcID, folder.ParentFolderID, folder.FolderTypeID, folder.RestoreParentFolderID, folder.RestoreTypeID);
                        folder.FolderID = id;
                        folder.State = Utilities.stateFlags.Saved;
                        break;
                    case Utilities.stateFlags.Update:
                        Execute("UPDATE Folder SET Name=@p1, ParentID=@p2, SrcID=@p3, ParentFolderID=@p4, FolderTypeID=@p5, RestoreParentFolderID=@p6, RestoreTypeID=@p7 WHERE ID=@p0",
                            folder.FolderID, folder.FolderName, folder.ParentID, folder.SrcID, folder.ParentFolderID, folder.FolderTypeID, folder.RestoreParentFolderID, folder.RestoreTypeID);
                        folder.State = Utilities.stateFlags.Saved;
                        break;
                    case Utilities.stateFlags.Delete:
                        if (!InTransaction(() => DeleteJob(folder.FolderID)))
                            return false;
                        folders.Remove(folder);
                        break;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the job to Folders, saving it first when it is new.
        /// </summary>
        public void AddFolder(LRSFolder folder)
        {
            if (folder.State == Utilities.stateFlags.New)
                SaveAFolder(folder, false);
            folders.RemoveAll(f => f.FolderID == folder.FolderID);
            folders.Add(folder);
        }

        /// <summary>
        /// Takes in a job built for another project object: a job not yet saved is saved here with
        /// the tests it holds.
        /// </summary>
        public void AddFolder2Prj(LRSFolder folder)
        {
            if (folder.State == Utilities.stateFlags.New)
            {
                SaveAFolder(folder, false);
                foreach (TEST_DATA test in folder.TestArray)
                    SaveATest(folder.FolderID, test, true, 0);
            }
            AddFolder(folder);
        }

        /// <summary>
        /// Creates the named jobs (comma separated) at the top of the project, skipping those
        /// that are there already.
        /// </summary>
        public bool CreateFolders(string jobNames)
        {
            foreach (string name in jobNames.Split(','))
            {
                if (name == "" || ContainsinRoot(name))
                    continue;
                LRSFolder folder = new LRSFolder(name);
                if (!SaveAFolder(folder, false))
                    return false;
                AddFolder(folder);
            }
            return true;
        }

        public LRSFolder getFolder(int id)
        {
            LRSFolder folder = folders.FirstOrDefault(f => f.FolderID == id);
            if (folder == null)
            {
                RefreshFolders();
                folder = folders.FirstOrDefault(f => f.FolderID == id);
            }
            return folder;
        }

        /// <summary>
        /// The job of that name outside the wastebasket, a top-level one first.
        /// </summary>
        public LRSFolder getFolder(string name)
        {
            RefreshFolders();
            return folders.Where(f => f.FolderName == name && f.ParentID != -1).OrderBy(f => f.ParentFolderID == 0 ? 0 : 1).FirstOrDefault();
        }

        public bool Contains(string folder)
        {
            return Count("SELECT COUNT(*) FROM Folder WHERE Name=@p0 AND ParentID<>-1", folder) > 0;
        }

        public bool Contains(string folder, string test)
        {
            return Count("SELECT COUNT(*) FROM Test INNER JOIN Folder ON Test.ParentID=Folder.ID WHERE Folder.Name=@p0 AND Folder.ParentID<>-1 AND Test.TestName=@p1", folder, test) > 0;
        }

        public bool ContainsinRoot(string folder)
        {
            return Count("SELECT COUNT(*) FROM Folder WHERE Name=@p0 AND ParentID=0 AND ParentFolderID=0", folder) > 0;
        }

        public bool ContainsinRoot(string folder, string test)
        {
            return Count("SELECT COUNT(*) FROM Test INNER JOIN Folder ON Test.ParentID=Folder.ID WHERE Folder.Name=@p0 AND Folder.ParentID=0 AND Folder.ParentFolderID=0 AND Test.TestName=@p1", folder, test) > 0;
        }

        /// <summary>
        /// How many jobs under parent (0: the top of the project) have that name, whatever its case.
        /// </summary>
        public int GetChildNameCount(int parent, string name)
        {
            return Count("SELECT COUNT(*) FROM Folder WHERE ParentFolderID=@p0 AND UPPER(Name)=UPPER(@p1) AND ParentID<>-1", parent, name);
        }

        private List<int> GetSubJobIDs(int job)
        {
            List<int> ids = new List<int>();
            foreach (DataRow row in Query("SELECT ID FROM Folder WHERE ParentFolderID=@p0", job).Rows)
            {
                int id = ToInt(row[0]);
                if (id == job || ids.Contains(id))
                    continue;
                ids.Add(id);
                ids.AddRange(GetSubJobIDs(id));
            }
            return ids;
        }

        private int GetParentJobID(int job)
        {
            object parent = Scalar("SELECT ParentFolderID FROM Folder WHERE ID=@p0", job);
            return parent == null || parent == DBNull.Value ? 0 : Convert.ToInt32(parent);
        }

        /// <summary>
        /// The IDs of the job's sub-jobs at every depth, comma separated, the job itself first
        /// when includeJob is set.
        /// </summary>
        public string GetJobHierarchy(int job, bool includeJob)
        {
            List<int> ids = GetSubJobIDs(job);
            if (includeJob)
                ids.Insert(0, job);
            return string.Join(",", ids);
        }

        /// <summary>
        /// The names of the job's parents from the top down to the job, joined by '\', with the job
        /// itself at the end when includeJob is set.
        /// </summary>
        public string GetJobUpwardNameHierarchy(int job, bool includeJob)
        {
            List<string> names = new List<string>();
            int id = includeJob ? job : GetParentJobID(job);
            for (int depth = 0; id > 0 && depth < 100; depth++)
            {
                names.Insert(0, Convert.ToString(Scalar("SELECT Name FROM Folder WHERE ID=@p0", id)));
                id = GetParentJobID(id);
            }
            return string.Join("\\", names);
        }

        /// <summary>
        /// Whether sourceJob is job itself or one of its parents at any depth.
        /// </summary>
        public bool SourceJobIsOneOfParents(int sourceJob, int job)
        {
            for (int depth = 0; job > 0 && depth < 100; depth++)
            {
                job = GetParentJobID(job);
                if (job == sourceJob)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the job named oldName under oldParent to newParent, renamed newName.
        /// </summary>
        public void SwitchParentFolderID(int oldParent, string oldName, int newParent, string newName)
        {
            Execute("UPDATE Folder SET ParentFolderID=@p0, Name=@p1 WHERE ParentFolderID=@p2 AND Name=@p3 AND ParentID<>-1", newParent, newName, oldParent, oldName);
            RefreshFolders();
        }

        /// <summary>
        /// The job tree: one row per job (ProjectID is 0 in the project, -1 in the wastebasket)
        /// with its test count and the tester of its tests, after one row for each of the two roots.
        /// </summary>
        public DataTable GetTreeListFoldersTable()
        {
            DataTable tree = new DataTable("Jobs");
            tree.Columns.Add("ProjectID", typeof(int));
            tree.Columns.Add("ProjectName", typeof(string));
            tree.Columns.Add("JobID", typeof(int));
            tree.Columns.Add("JobName", typeof(string));
            tree.Columns.Add("ParentFolderID", typeof(int));
            tree.Columns.Add("FolderTypeID", typeof(int));
            tree.Columns.Add("TestCount", typeof(int));
            tree.Columns.Add("Tester1", typeof(string));
            tree.Rows.Add(0, Name, null, null, null, null, null, null);
            tree.Rows.Add(-1, WasteBasketName, null, null, null, null, null, null);
            DataTable jobs = Query("SELECT Folder.ID, Folder.Name, Folder.ParentID, Folder.ParentFolderID, Folder.FolderTypeID, COUNT(Test.ID), MIN(Test.Tester) " +
                "FROM Folder LEFT OUTER JOIN Test ON Test.ParentID=Folder.ID " +
                "GROUP BY Folder.ID, Folder.Name, Folder.ParentID, Folder.ParentFolderID, Folder.FolderTypeID ORDER BY Folder.ID");
            foreach (DataRow row in jobs.Rows)
            {
                int project = ToInt(row[2]) == -1 ? -1 : 0;
                tree.Rows.Add(project, project == -1 ? WasteBasketName : Name, ToInt(row[0]), row[1].ToString(), ToInt(row[3]), ToInt(row[4]), ToInt(row[5]), row[6].ToString());
            }
            return tree;
        }

        /// <summary>
        /// With permanent unset, sends the job to the wastebasket (its sub-jobs follow through
        /// DoPostRemoveCorrection); with it set, deletes the job, its sub-jobs and tests.
        /// </summary>
        public bool DeleteFolder(LRSFolder folder, bool permanent, string unused, RestoreType restoreType)
        {
            if (permanent)
                return DeleteFolder(fullDatabasePath, folder.FolderID, unused);
            folder.RestoreParentFolderID = folder.ParentFolderID;
            folder.RestoreTypeID = (int)restoreType;
            folder.ParentID = -1;
            folder.ParentFolderID = -1;
            folder.State = Utilities.stateFlags.Update;
            return SaveAFolder(folder, false);
        }

        /// <summary>
        /// Puts the jobs (IDs comma separated: a removed job and its sub-jobs) in the wastebasket.
        /// </summary>
        public void DoPostRemoveCorrection(string jobIDs)
        {
            foreach (string id in jobIDs.Split(','))
            {
                int job;
                if (int.TryParse(id, out job))
                    Execute("UPDATE Folder SET ParentID=-1 WHERE ID=@p0", job);
            }
        }

        /// <summary>
        /// Brings a job and its sub-jobs back from the wastebasket to the job it was removed from,
        /// or to the top when that job is gone or in the wastebasket. Null when job is not there.
        /// </summary>
        public LRSFolder RestoreFolderfromWB(int job)
        {
            LRSFolder folder = getFolder(job);
            if (folder == null || folder.ParentID != -1)
                return null;
            int parent = folder.RestoreParentFolderID;
            if (parent != 0 && Count("SELECT COUNT(*) FROM Folder WHERE ID=@p0 AND ParentID<>-1", parent) == 0)
                parent = 0;
            bool restored = InTransaction(() =>
            {
                foreach (int id in GetSubJobIDs(job))
                    Execute("UPDATE Folder SET ParentID=0 WHERE ID=@p0", id);
                Execute("UPDATE Folder SET ParentID=0, ParentFolderID=@p1, RestoreParentFolderID=0 WHERE ID=@p0", job, parent);
            });
            if (!restored)
                return null;
            RefreshFolders();
            return getFolder(job);
        }

        /// <summary>
        /// Deletes a job with its sub-jobs and tests from the project file at databasePath, this one
        /// or another.
        /// </summary>
        public bool DeleteFolder(string databasePath, int job, string unused)
        {
            LRSProject project = IsThisDatabase(databasePath) ? this : new LRSProject(databasePath);
            try
            {
                return project.PrjOpen && project.InTransaction(() => project.DeleteJob(job));
            }
            finally
            {
                if (project != this)
                    project.Close();
            }
        }

        private bool IsThisDatabase(string databasePath)
        {
            return string.Equals(System.IO.Path.GetFullPath(databasePath), fullDatabasePath, StringComparison.OrdinalIgnoreCase);
        }

        private void DeleteJob(int job)
        {
            List<int> jobs = GetSubJobIDs(job);
            jobs.Insert(0, job);
            foreach (int id in jobs)
            {
                foreach (string table in TestTables)
                    Execute("DELETE FROM " + table + " WHERE ParentID IN (SELECT ID FROM Test WHERE ParentID=@p0)", id);
                Execute("DELETE FROM STWiremap WHERE TestID IN (SELECT ID FROM Test WHERE ParentID=@p0)", id);
                Execute("DELETE FROM Test WHERE ParentID=@p0", id);
                Execute("DELETE FROM Folder WHERE ID=@p0", id);
            }
        }

        /// <summary>
        /// Copies the tests of sourceJob in the project file sourceDatabase (this one or another)
        /// into the job newJob, which the caller has made already under parentJob with folderType;
        /// with subJobs set, sourceJob's sub-jobs are copied under newJob too.
        /// </summary>
        public bool CreateFolderCopy(string sourceDatabase, int sourceJob, int parentJob, int newJob, int folderType, bool subJobs)
        {
            LRSProject source = IsThisDatabase(sourceDatabase) ? this : new LRSProject(sourceDatabase);
            try
            {
                return source.PrjOpen && InTransaction(() => CopyJob(source, sourceJob, newJob, subJobs));
            }
            finally
            {
                if (source != this)
                    source.Close();
            }
        }

        private void CopyJob(LRSProject source, int sourceJob, int newJob, bool subJobs)
        {
            DataTable children = source.Query("SELECT ID, Name, FolderTypeID FROM Folder WHERE ParentFolderID=@p0 AND ParentID<>-1 ORDER BY ID", sourceJob);
            foreach (DataRow test in source.Query("SELECT * FROM Test WHERE ParentID=@p0 ORDER BY ID", sourceJob).Rows)
                CopyTest(source, test, newJob);
            if (!subJobs)
                return;
            foreach (DataRow child in children.Rows)
            {
                LRSFolder folder = new LRSFolder(0, child["Name"].ToString(), -1, newJob, ToInt(child["FolderTypeID"]), 0);
                if (!SaveAFolder(folder, false))
                    throw new InvalidOperationException();
                CopyJob(source, ToInt(child["ID"]), folder.FolderID, true);
            }
        }

        /// <summary>
        /// Copies the test (its Test row of source) with its measurement rows into job.
        /// </summary>
        private void CopyTest(LRSProject source, DataRow test, int job)
        {
            int sourceTest = ToInt(test["ID"]);
            test["ParentID"] = job;
            InsertRow("Test", test);
            int newTest = ToInt(test["ID"]);
            foreach (string table in TestTables)
            {
                foreach (DataRow row in source.Query("SELECT * FROM " + table + " WHERE ParentID=@p0", sourceTest).Rows)
                {
                    row["ParentID"] = newTest;
                    InsertRow(table, row);
                }
            }
        }

        /// <summary>
        /// Pastes the tests (IDs comma separated) of the project file sourceDatabase (this one or
        /// another) into job: copied, or with move set taken out of their job. A job holds the
        /// tests of one tester, whose kind its tree icon and test views follow: false, with
        /// nothing pasted, when the tests would bring in another.
        /// </summary>
        public bool PasteTests(string sourceDatabase, string testIDs, int job, bool move)
        {
            LRSProject source = IsThisDatabase(sourceDatabase) ? this : new LRSProject(sourceDatabase);
            try
            {
                if (!source.PrjOpen)
                    return false;
                List<DataRow> tests = testIDs.Split(',').Select(id => source.Query("SELECT * FROM Test WHERE ID=@p0", int.Parse(id)))
                    .Where(t => t.Rows.Count == 1).Select(t => t.Rows[0]).ToList();
                List<object> testers = Query("SELECT Tester FROM Test WHERE ParentID=@p0", job).Rows.Cast<DataRow>().Select(r => r[0]).ToList();
                if (tests.Count == 0 || testers.Concat(tests.Select(t => t["Tester"])).Distinct().Count() > 1)
                    return false;
                string ids = string.Join(",", tests.Select(t => t["ID"]));
                if (move && source == this)
                    return InTransaction(() => tests.ForEach(t => Execute("UPDATE Test SET ParentID=@p0 WHERE ID=@p1", job, t["ID"])));
                return InTransaction(() => tests.ForEach(t => CopyTest(source, t, job))) && (!move || source.DeleteTests(ids));
            }
            finally
            {
                if (source != this)
                    source.Close();
            }
        }

        /// <summary>
        /// Deletes the tests (IDs comma separated) with their measurement rows.
        /// </summary>
        public bool DeleteTests(string testIDs)
        {
            return InTransaction(() =>
            {
                foreach (int id in testIDs.Split(',').Select(int.Parse))
                {
                    foreach (string table in TestTables)
                        Execute("DELETE FROM " + table + " WHERE ParentID=@p0", id);
                    Execute("DELETE FROM STWiremap WHERE TestID=@p0", id);
                    Execute("DELETE FROM Test WHERE ID=@p0", id);
                }
            });
        }
        #endregion

        #region Tests
        /// <summary>
        /// Reads an .LT1/.LT2 file into the named job, as LRSFolder.AddTest does: a test whose
        /// name the job holds already is refused with skipDuplicates set, otherwise renamed with
        /// '*' appended until unique. True when the test was saved.
        /// </summary>
        public bool AddToFolder(string folderName, FileInfo testFile, bool skipDuplicates)
        {
            LRSFolder folder = getFolder(folderName);
            if (folder == null || (testFile.Extension.CompareTo(Utilities.LANTEK1_EXT) != 0 && testFile.Extension.CompareTo(Utilities.LANTEK2_EXT) != 0))
                return false;
            TEST_DATA data = new TEST_DATA();
            byte[] buff = new byte[testFile.Length + 1];
            using (FileStream stream = testFile.OpenRead())
                stream.Read(buff, 0, (int)testFile.Length);
            if (data.parse(buff) == -1)
            {
                MessageBox.Show(String.Format("Incorrect version({0}) of LT2 file, Import aborted", data.Header.Rev), "Error");
                return false;
            }
            string name = data.TestName;
            while (Count("SELECT COUNT(*) FROM Test WHERE ParentID=@p0 AND TestName=@p1", folder.FolderID, name) > 0)
            {
                if (skipDuplicates)
                    return false;
                name += "*";
            }
            if (data.TestName != name)
                data.TestName = name;
            if (!SaveATest(folder.FolderID, data, true, 0))
                return false;
            data.deleteGraphData();
            return true;
        }

        /// <summary>
        /// Writes the test into the job: its Test row and the rows of each of its parts (twisted
        /// pair measurements made by AutoTestVec, TDR, fiber, SignalTEK), with the graph curves
        /// when withGraphs is set. The last argument is 0 at every call site and changes nothing.
        /// </summary>
        public bool SaveATest(int folderId, TEST_DATA test, bool withGraphs, int unused)
        {
            return InTransaction(() =>
            {
                DataRow row = NewRow("Test");
                FillTestRow(row, folderId, test);
                InsertRow("Test", row);
                int id = (int)row["ID"];
                if (test.TP != null)
                    SaveTwistedPair(id, test.TP, row, withGraphs);
                if (test.Tdr != null)
                    SaveTdr(id, test.Tdr, withGraphs);
                if (test.Fiber != null)
                    SaveFiber(id, test.Fiber, test.TestType, row);
                if (test.ST != null)
                    SaveSignalTek(id, test.ST);
                Execute("UPDATE Test SET LengthWorstValueFeet=@p1, LengthWorstValueMeters=@p2, FiberLengthFeet=@p3, FiberLengthMeters=@p4 WHERE ID=@p0",
                    id, row["LengthWorstValueFeet"], row["LengthWorstValueMeters"], row["FiberLengthFeet"], row["FiberLengthMeters"]);
                test.TestID = id;
            });
        }

        private void FillTestRow(DataRow row, int folderId, TEST_DATA test)
        {
            TestHeader header = test.Header;
            row["ParentID"] = folderId;
            row["Rev"] = (int)header.Rev;
            row["Tester"] = test.Tester;
            for (int end = 0; end < 2; end++)
            {
                HARDWARE_INFO hardware = header.HardwareInfo[end];
                string suffix = end == 0 ? "_NE" : "_FE";
                row["SerialNumber" + suffix] = (int)hardware.SerialNumber;
                row["ModelNumber" + suffix] = (int)hardware.ModelNumber;
                row["AdapterID" + suffix] = (int)hardware.AdapterID;
                row["AdapterDescription" + suffix] = hardware.AdapterDescription;
                row["FirmwareVersion" + suffix] = end == 0 ? test.FWVersion : hardware.FwVersion;
            }
            row["BitsJumble"] = (int)header.TestInfo.BitsJumble;
            row["CurrentManufacturerIndex"] = (short)header.TestInfo.CurrentManufacturerIndex;
            row["ManufacturerCableName"] = test.ManufacturerCableName;
            row["TestName"] = test.TestName;
            row["The606AType"] = header.TestInfo.The606AType;
            row["OperatorName"] = test.OperatorName;
            row["CompanyName"] = test.CompanyName;
            row["ContractorName"] = test.ContractorName;
            row["DateTime"] = Utilities.ConvertToUnixTimestamp(test.DateTime);
            row["Date"] = test.DateTime;
            row["CableName"] = test.CableName;
            row["Pairs"] = (short)header.Cable.Pairs;
            for (int i = 0; i < 4; i++)
            {
                row["PairSpec" + (i + 1)] = header.Cable.PairSpec[i];
                row["PropRate" + (i + 1)] = header.Cable.PropRate[i];
            }
            row["StartFreq"] = (double)header.Cable.StartFreq;
            row["StopFreq"] = (double)header.Cable.StopFreq;
            row["StartFrequency"] = (int)Utilities.freqToIndex(header.Cable.StartFreq);
            row["StopFrequency"] = (int)Utilities.freqToIndex(header.Cable.StopFreq);
            row["TestStandard"] = test.TestStandard;
            row["TestFail"] = (short)test.TestResult;
            row["TestType"] = test.TestType;
            row["UserNotes"] = test.UserNotes;
        }

        /// <summary>
        /// The TP row and the row of each measurement whose AutoTestVec bit is set, the graph
        /// curves into TPGraph, and the worst values shown in the test grid into testRow.
        /// </summary>
        private void SaveTwistedPair(int id, TwistedPair tp, DataRow testRow, bool withGraphs)
        {
            DataRow row = NewRow("TP");
            tp.FillRowData(ref row, id);
            InsertRow("TP", row);
            for (int i = 0; i < PairTableBits.Length; i++)
            {
                if ((tp.AutoTestVec & PairTableBits[i]) == 0)
                    continue;
                string table = PairTables[i, 0];
                row = NewRow(table);
                switch (table)
                {
                    case "Wiremap": tp.WIREMAP.FillRowData(ref row, id); break;
                    case "Resistance": tp.RESISTANCE.FillRowData(ref row, id); break;
                    case "Length": tp.LENGTH.FillRowData(ref row, id); break;
                    case "Capacitance": tp.CAPACITANCE.FillRowData(ref row, id); break;
                    case "[NEXT]": tp.NEXT.FillRowData(ref row, id); break;
                    case "Attenuation": tp.ATTENUATION.FillRowData(ref row, id); break;
                    case "ACRN": tp.ACRN.FillRowData(ref row, id); break;
                    case "RtnLoss": tp.RETURNLOSS.FillRowData(ref row, id); break;
                    case "Impedance": tp.IMPEDANCE.FillRowData(ref row, id); break;
                    case "Delay": tp.DELAY.FillRowData(ref row, id); break;
                    case "PSNEXT": tp.PSNEXT.FillRowData(ref row, id); break;
                    case "PSACRN": tp.PSACRN.FillRowData(ref row, id); break;
                    case "Headroom": tp.HEADROOM.FillRowData(ref row, id); break;
                    case "ACRF": tp.ACRF.FillRowData(ref row, id); break;
                    case "PSACRF": tp.PSACRF.FillRowData(ref row, id); break;
                }
                InsertRow(table, row);
                if (table == "Length")
                {
                    double shortest = tp.LENGTH.getLength() / 10.0;
                    testRow["LengthWorstValueMeters"] = shortest;
                    testRow["LengthWorstValueFeet"] = shortest * Utilities.FEET_PER_METER;
                }
            }
            if (!withGraphs)
                return;
            foreach (SubTest subTest in new SubTest[] { tp.NEXT, tp.ATTENUATION, tp.ACRN, tp.RETURNLOSS, tp.PSNEXT, tp.PSACRN, tp.ACRF, tp.PSACRF, tp.TDNEXT, tp.TDRETURNLOSS })
            {
                if (subTest == null || subTest.GraphData == null)
                    continue;
                for (int te = 0; te < subTest.GraphData.Length; te++)
                    for (int pair = 0; subTest.GraphData[te] != null && pair < subTest.GraphData[te].Length; pair++)
                        if (subTest.GraphData[te][pair] != null)
                            SaveGraph(id, subTest.TestType, te, pair, subTest.GraphData[te][pair]);
                if (subTest.LimitData != null)
                    SaveGraph(id, subTest.TestType, 0, subTest.MaxPairs, subTest.LimitData);
            }
        }

        /// <summary>
        /// One TPGraph row: the curve as 16-bit values in the byte order SubTest.ParseGraphData
        /// reads; pair equal to the sub-test's MaxPairs marks the limit curve.
        /// </summary>
        private void SaveGraph(int id, int subTestType, int te, int pair, short[] points)
        {
            byte[] graph = new byte[points.Length * 2];
            Buffer.BlockCopy(points, 0, graph, 0, graph.Length);
            Execute("INSERT INTO TPGraph (ParentID, SubTestType, Te, Pair, Graph) VALUES (@p0, @p1, @p2, @p3, @p4)", id, subTestType, (byte)te, (byte)pair, graph);
        }

        /// <summary>
        /// The TDR row, and its trace in 8000-byte TDRGraph blocks: every impedance value, then
        /// every length, as TDR.readGraphData reads them.
        /// </summary>
        private void SaveTdr(int id, TDR tdr, bool withGraphs)
        {
            DataRow row = NewRow("TDR");
            tdr.FillRowData(ref row, id);
            InsertRow("TDR", row);
            if (!withGraphs || tdr.ImpedanceData == null || tdr.LengthData == null)
                return;
            byte[] trace = new byte[tdr.ImpedanceData.Length * 2 + tdr.LengthData.Length * 4];
            Buffer.BlockCopy(tdr.ImpedanceData, 0, trace, 0, tdr.ImpedanceData.Length * 2);
            Buffer.BlockCopy(tdr.LengthData, 0, trace, tdr.ImpedanceData.Length * 2, tdr.LengthData.Length * 4);
            for (int block = 0; block * BlobBlockSize < trace.Length; block++)
            {
                byte[] blob = trace.Skip(block * BlobBlockSize).Take(BlobBlockSize).ToArray();
                Execute("INSERT INTO TDRGraph (ParentID, BLOBNo, BLOB) VALUES (@p0, @p1, @p2)", id, (byte)block, blob);
            }
        }

        /// <summary>
        /// One Fiber row for the forward direction, and a second one for the bidirectional
        /// results that only the FiberTEK III types carry.
        /// </summary>
        private void SaveFiber(int id, Fiber fiber, string testType, DataRow testRow)
        {
            int directions = testType == Utilities.sFIBER3 || testType == Utilities.sFIBER3PM ? 2 : 1;
            for (int direction = 0; direction < directions; direction++)
            {
                DataRow row = NewRow("Fiber");
                fiber.FillRowData(ref row, id, direction);
                InsertRow("Fiber", row);
                if (direction == 0)
                {
                    double longest = Math.Max(ToInt(row["Length_NE1"]), ToInt(row["Length_NE2"])) / 10.0;
                    testRow["FiberLengthMeters"] = longest;
                    testRow["FiberLengthFeet"] = longest * Utilities.FEET_PER_METER;
                }
            }
        }

        /// <summary>
        /// A row for each SignalTEK part that ran (its AUTOTEST bit is set in AutoTestVec);
        /// performance rows carry their type.
        /// </summary>
        private void SaveSignalTek(int id, ST_TEST st)
        {
            DataRow row;
            if (Ran(st, AUTOTEST.WiremapAutoTestVecFlag)) { row = NewRow("S_Wiremap"); st.S_WIREMAP.FillRowData(ref row, id); InsertRow("S_Wiremap", row); }
            if (Ran(st, AUTOTEST.LinkAutoTestVecFlag)) { row = NewRow("S_Link"); st.S_LINK.FillRowData(ref row, id); InsertRow("S_Link", row); }
            if (Ran(st, AUTOTEST.CableAutoTestVecFlag)) { row = NewRow("S_Performance"); st.S_CABLE.FillRowData(ref row, id); InsertRow("S_Performance", row); }
            if (Ran(st, AUTOTEST.VoIPAutoTestVecFlag)) { row = NewRow("S_Performance"); st.S_VOIP.FillRowData(ref row, id); InsertRow("S_Performance", row); }
            if (Ran(st, AUTOTEST.WebBrowserAutoTestVecFlag)) { row = NewRow("S_Performance"); st.S_WEB.FillRowData(ref row, id); InsertRow("S_Performance", row); }
            if (Ran(st, AUTOTEST.VideoAutoTestVecFlag)) { row = NewRow("S_Performance"); st.S_VIDEO.FillRowData(ref row, id); InsertRow("S_Performance", row); }
            if (Ran(st, AUTOTEST.DHCPAutoTestVecFlag)) { row = NewRow("S_DHCP"); st.S_DHCP.FillRowData(ref row, id); InsertRow("S_DHCP", row); }
            if (Ran(st, AUTOTEST.PINGAutoTestVecFlag)) { row = NewRow("S_Ping"); st.S_PING.FillRowData(ref row, id); InsertRow("S_Ping", row); }
            if (Ran(st, AUTOTEST.FiberAutoTestVecFlag)) { row = NewRow("S_Fiber"); st.S_FIBER.FillRowData(ref row, id); InsertRow("S_Fiber", row); }
        }

        private static bool Ran(ST_TEST st, AUTOTEST part)
        {
            return (st.AutoTestVec & (uint)part) != 0;
        }

        /// <summary>
        /// The test as SaveATest wrote it, read through conn: its header from the Test row, then
        /// each part through its ParseTestData. The graph curves are read later by
        /// TEST_DATA.readGraphData. Null when there is no such test.
        /// </summary>
        public TEST_DATA ReadTest(SqlCeConnection conn, int folderId, int testId)
        {
            DataSet data = new DataSet();
            DataTable tests = Query(conn, "SELECT ID AS TestID, * FROM Test WHERE ID=@p0", testId);
            if (tests.Rows.Count == 0)
                return null;
            tests.TableName = "Test";
            data.Tables.Add(tests);
            for (int i = 0; i < PairTables.GetLength(0); i++)
            {
                DataTable table = Query(conn, "SELECT * FROM " + PairTables[i, 0] + " WHERE ParentID=@p0", testId);
                table.TableName = PairTables[i, 0];
                data.Tables.Add(table);
                data.Relations.Add(PairTables[i, 1], tests.Columns["ID"], table.Columns["ParentID"], false);
            }
            DataRow testRow = tests.Rows[0];
            TEST_DATA test = new TEST_DATA();
            test.PopulateTestHeader(testRow);
            DataTable rows = Query(conn, "SELECT * FROM TP WHERE ParentID=@p0", testId);
            if (rows.Rows.Count > 0)
            {
                test.TP = new TwistedPair(test.isLT1);
                test.TP.ParseTestData(testRow, rows.Rows[0], test.Header);
                test.TP.initialize(test.Header, test.TestType);
            }
            rows = Query(conn, "SELECT * FROM TDR WHERE ParentID=@p0", testId);
            if (rows.Rows.Count > 0)
            {
                test.Tdr = new TDR();
                test.Tdr.ParseTestData(rows.Rows[0]);
            }
            rows = Query(conn, "SELECT * FROM Fiber WHERE ParentID=@p0 ORDER BY Direction", testId);
            for (int i = 0; i < rows.Rows.Count; i++)
            {
                if (test.Fiber == null)
                    test.Fiber = new Fiber(test.TestType);
                test.Fiber.ParseTestData(rows.Rows[i], i + 1);
            }
            if (!test.isLT1 && test.TP == null && test.Tdr == null && test.Fiber == null)
                test.ST = ReadSignalTek(conn, testId);
            return test;
        }

        /// <summary>
        /// The SignalTEK parts saved for the test, each setting its AUTOTEST bit; null when there
        /// is none.
        /// </summary>
        private ST_TEST ReadSignalTek(SqlCeConnection conn, int testId)
        {
            ST_TEST st = new ST_TEST();
            foreach (DataRow row in Query(conn, "SELECT * FROM S_Wiremap WHERE ParentID=@p0", testId).Rows) { st.S_WIREMAP.ParseTestData(row); st.AutoTestVec |= (uint)AUTOTEST.WiremapAutoTestVecFlag; }
            foreach (DataRow row in Query(conn, "SELECT * FROM S_Link WHERE ParentID=@p0", testId).Rows) { st.S_LINK.ParseTestData(row); st.AutoTestVec |= (uint)AUTOTEST.LinkAutoTestVecFlag; }
            foreach (DataRow row in Query(conn, "SELECT * FROM S_DHCP WHERE ParentID=@p0", testId).Rows) { st.S_DHCP.ParseTestData(row); st.AutoTestVec |= (uint)AUTOTEST.DHCPAutoTestVecFlag; }
            foreach (DataRow row in Query(conn, "SELECT * FROM S_Ping WHERE ParentID=@p0", testId).Rows) { st.S_PING.ParseTestData(row); st.AutoTestVec |= (uint)AUTOTEST.PINGAutoTestVecFlag; }
            foreach (DataRow row in Query(conn, "SELECT * FROM S_Fiber WHERE ParentID=@p0", testId).Rows) { st.S_FIBER.ParseTestData(row); st.AutoTestVec |= (uint)AUTOTEST.FiberAutoTestVecFlag; }
            foreach (DataRow row in Query(conn, "SELECT * FROM S_Performance WHERE ParentID=@p0", testId).Rows)
            {
                int type = ToInt(row["Type"]);
                S_Performance performance = type == Utilities.ST_CABLE ? st.S_CABLE : type == Utilities.ST_VOIP ? st.S_VOIP : type == Utilities.ST_WEB ? st.S_WEB : st.S_VIDEO;
                performance.ParseTestData(row);
                st.AutoTestVec |= (uint)type;
            }
            return st.AutoTestVec == 0 ? null : st;
        }
        #endregion

        #region Lookups
        public int GetTotalTestCount()
        {
            return Count("SELECT COUNT(*) FROM Test");
        }

        public int GetTotalTestCount(int job)
        {
            return Count("SELECT COUNT(*) FROM Test WHERE ParentID=@p0", job);
        }

        /// <summary>
        /// The IDs of the job's tests, comma separated.
        /// </summary>
        public string GetJobAllTestIDs(int job)
        {
            return string.Join(",", Query("SELECT ID FROM Test WHERE ParentID=@p0 ORDER BY ID", job).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        /// <summary>
        /// The job of the test, -1 when there is no such test.
        /// </summary>
        public int GetTestParentID(int test)
        {
            object parent = Scalar("SELECT ParentID FROM Test WHERE ID=@p0", test);
            return parent == null || parent == DBNull.Value ? -1 : Convert.ToInt32(parent);
        }

        /// <summary>
        /// The twisted-pair AutoTestVec of the test, null when it has none.
        /// </summary>
        public int? GetTestAutoTestVec(int test)
        {
            object vec = Scalar("SELECT AutoTestVec FROM TP WHERE ParentID=@p0", test);
            return vec == null || vec == DBNull.Value ? (int?)null : Convert.ToInt32(vec);
        }

        /// <summary>
        /// The adapter of the near end, or of the far end when farEnd is set.
        /// </summary>
        public int GetAdapterId(int test, bool farEnd)
        {
            return Count("SELECT " + (farEnd ? "AdapterID_FE" : "AdapterID_NE") + " FROM Test WHERE ID=@p0", test);
        }

        /// <summary>
        /// Whether the test was made with that adapter (at the far end when farEnd is set), so its
        /// pair names follow the adapter's layout.
        /// </summary>
        public bool IsUpdateNeeded(int test, int adapterId, bool farEnd)
        {
            return adapterId != 0 && GetAdapterId(test, farEnd) == adapterId;
        }

        /// <summary>
        /// Whether the test is a copper TDR test (impedance trace), not a fiber trace.
        /// </summary>
        public bool IsTDR(int test)
        {
            return Count("SELECT COUNT(*) FROM Test WHERE ID=@p0 AND TestType LIKE '%TDR%'", test) > 0;
        }

        public bool IsWiremapEnch(int test)
        {
            return Count("SELECT COUNT(*) FROM Wiremap WHERE ParentID=@p0 AND Enhanced<>0", test) > 0;
        }

        public TDRDataType GetTDRGraphData(int test)
        {
            DataRow row = Query("SELECT Channel, NoOfDataPoints FROM TDR WHERE ParentID=@p0", test).Rows[0];
            TDR tdr = new TDR();
            tdr.Channel = (ushort)ToInt(row["Channel"]);
            return tdr.GetGraphDataByID(test, connection, (uint)ToInt(row["NoOfDataPoints"]));
        }

        /// <summary>
        /// The TDR cable length in metres (stored in centimetres), 0 without a TDR row.
        /// </summary>
        public decimal GetTDRLen(int test)
        {
            return Count("SELECT TotalLength FROM TDR WHERE ParentID=@p0", test) / 100m;
        }

        /// <summary>
        /// The shortest measured pair length in tenths of a metre; -10 (-1 m, which
        /// DataSourceHelper.GetTDPoints takes as "none") when no pair has a length.
        /// </summary>
        public int GetShortestLength(int test)
        {
            DataTable lengths = Query("SELECT Value1, Value2, Value3, Value4 FROM Length WHERE ParentID=@p0", test);
            int[] values = lengths.Rows.Count == 0 ? new int[0] : lengths.Rows[0].ItemArray.Select(ToInt).Where(v => v > 0).ToArray();
            return values.Length == 0 ? -10 : values.Min();
        }

        /// <summary>
        /// Whether the project file has reached the size limit; says so when it has.
        /// </summary>
        public bool IsDBfull()
        {
            return !HasTestSaveCapacity(0);
        }

        /// <summary>
        /// Whether testCount more tests of the present average size fit under the size limit; says
        /// so when they do not.
        /// </summary>
        public bool HasTestSaveCapacity(int? testCount)
        {
            long size = new FileInfo(fullDatabasePath).Length;
            int tests = GetTotalTestCount();
            long needed = tests == 0 ? 0 : size / tests * (testCount ?? 0);
            if (size + needed < Utilities.maxDB * 1024L)
                return true;
            MessageBox.Show(Utilities.TS.DBfull);
            return false;
        }

        /// <summary>
        /// Applies MultiEditForm's edit to the tests of job edit.id, or of the whole project when
        /// bAll is set: names renumbered from sFromAlpha + sFromNum in ID order, and company,
        /// contractor, operator and notes, each by its updateFlag bit.
        /// </summary>
        public void GlobalUpdate(TestEdit edit)
        {
            string where = edit.bAll ? "" : " WHERE ParentID=@p1";
            Func<object, object[]> values = value => edit.bAll ? new object[] { value } : new object[] { value, edit.id };
            InTransaction(() =>
            {
                if ((edit.updateFlag & Utilities.UPDATE_TestName) != 0)
                {
                    int number = edit.fromNum;
                    int width = (edit.sFromNum ?? "").Length;
                    foreach (DataRow row in Query("SELECT ID FROM Test" + where.Replace("@p1", "@p0") + " ORDER BY ID", edit.bAll ? new object[0] : new object[] { edit.id }).Rows)
                        Execute("UPDATE Test SET TestName=@p0 WHERE ID=@p1", (edit.sFromAlpha ?? "") + (number++).ToString().PadLeft(width, '0'), row[0]);
                }
                if ((edit.updateFlag & Utilities.UPDATE_Company) != 0)
                    Execute("UPDATE Test SET CompanyName=@p0" + where, values(edit.sCompany));
                if ((edit.updateFlag & Utilities.UPDATE_Contractor) != 0)
                    Execute("UPDATE Test SET ContractorName=@p0" + where, values(edit.sContractor));
                if ((edit.updateFlag & Utilities.UPDATE_Operator) != 0)
                    Execute("UPDATE Test SET OperatorName=@p0" + where, values(edit.sOperator));
                if ((edit.updateFlag & Utilities.UPDATE_UserNotes) != 0)
                    Execute("UPDATE Test SET UserNotes=@p0" + where, values(edit.sUserNotes));
            });
        }
        #endregion
    }
}

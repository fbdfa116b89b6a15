/*
 * Keeps one folder of cable tests in memory: its name, numeric IDs that link it to a parent and a
 * restore location, a sortable list of TEST_DATA, and a save state. Tests come from .LT1/.LT2
 * binary files or from an XML report. The import paths first save the folder through
 * mf.currentProject.SaveAFolder. Each test is then parsed, added to the list with its name made
 * unique, saved with SaveATest under this folder's folderID, and has its graph data dropped. A
 * parse failure shows a message box and stops the import.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.XPath;
using LantekIIDataStructures;
using System.ComponentModel;

namespace LANTATOR
{
    /// <summary>
    /// New folders take their ID from the shared Utilities.folderIDCounter, while folders rebuilt
    /// from stored data take it from the caller. Only the stored-data constructor marks the state
    /// Saved; the others leave it New.
    /// </summary>
    public class LRSFolder
    {
        private const int MAX_STRING_LEN = 32;
        /// <summary>
        /// Starts at -1, so the directory constructor always draws a fresh ID from the counter.
        /// </summary>
        private int folderID = -1;
        private string folderName;
        private int parentID = 0;
        private int srcID = -1;
        private int parentfolderID = 0;
        private int folderTypeID = 0;
        private int restoreParentFolderID = 0;
        public int restoreTypeID = 0;
        /// <summary>
        /// -1 means no sort column is chosen; the column and direction are only held for callers,
        /// and nothing in this class sorts by them.
        /// </summary>
        private int SortColIndex = -1;
        private ListSortDirection SortOrder = ListSortDirection.Ascending;

        private Utilities.stateFlags state = Utilities.stateFlags.New;
        private SortableBindingList<TEST_DATA> Tests;
        private string folderPath;
        /// <summary>
        /// Only the XML import fills this; its company, contractor and operator names are copied
        /// into each imported test.
        /// </summary>
        private S_Address address;

        public int FolderID { get { return folderID; } set { folderID = value; } }
        public string FolderName { get { return folderName; } set { folderName = value; } }
        public SortableBindingList<TEST_DATA> TestArray { get { return Tests; } }
        public string Path { get { return folderPath; } set { folderPath = value; } }
        public uint Count { get { return (uint)Tests.Count; } }
        public int ParentID { get { return parentID; } set { parentID = value; } }
        public int SrcID { get { return srcID; } set { srcID = value; } }
        public int ParentFolderID { get { return parentfolderID; } set { parentfolderID = value; } }
        public int FolderTypeID { get { return folderTypeID; } set { folderTypeID = value; } }
        public int RestoreParentFolderID { get { return restoreParentFolderID; } set { restoreParentFolderID = value; } }
        public int RestoreTypeID { get { return restoreTypeID; } set { restoreTypeID = value; } }
        public int SortColumnIndex { get { return SortColIndex; } set { SortColIndex = value; } }
        public ListSortDirection SortDirection { get { return SortOrder; } set { SortOrder = value; } }
        public Utilities.stateFlags State { get { return state; } set { state = value; } }
        public S_Address S_ADDRESS { get { return address; } }


        /// <summary>
        /// Builds a folder from a directory on disk, taking the directory's name and full path.
        /// With AddAllTests, each file matching *.LT? goes through AddTest, which accepts only .LT1
        /// and .LT2 and saves the folder and each test to the project as it goes. bSkip is false,
        /// so a test whose name is already taken is renamed rather than skipped.
        /// </summary>
        public LRSFolder(System.IO.DirectoryInfo folderdir, MainForm mf, bool AddAllTests)
        {
            if (folderID == -1) folderID = Utilities.folderIDCounter++;
            // A name longer than 100 characters is cut to its first 99, so a 150-character name
            // keeps 99 characters; a name of exactly 100 is kept whole.
            if (folderdir.Name.Length > 100) folderName = folderdir.Name.Remove(99);
            else folderName = folderdir.Name;
            folderPath = folderdir.FullName;
            Tests = new SortableBindingList<TEST_DATA>();
            if (AddAllTests)
            {
                FileInfo[] files = folderdir.GetFiles("*.LT?");
                foreach (FileInfo testfile in files)
                {
                    // Pumps the UI message loop between files, so the window keeps responding
                    // during a long load.
                    Application.DoEvents();
                    AddTest(testfile, mf, false);
                }
            }
        }

        /// <summary>
        /// Rebuilds a folder from stored values, taking the ID as given and marking it Saved; the
        /// test list starts empty.
        /// </summary>
        public LRSFolder(int id, string name, int parent, int src, int parentfolderId, int folderTypeId, int restoreparentFolderId, int restoreTypeId)
        {
            folderID = id;
            parentID = parent;
            srcID = src;
            parentfolderID = parentfolderId;
            folderTypeID = folderTypeId;
            restoreParentFolderID = restoreparentFolderId;
            restoreTypeID = restoreTypeId;
            if (name.Length > 100) folderName = name.Remove(99);
            else folderName = name;
            state = Utilities.stateFlags.Saved;
            Tests = new SortableBindingList<TEST_DATA>();
        }

        /// <summary>
        /// Creates a new top-level folder: the parent IDs and the type are 0, and the ID comes from
        /// the counter.
        /// </summary>
        public LRSFolder(string name)
        {
            folderID = Utilities.folderIDCounter++;
            parentID = 0;
            parentfolderID = 0;
            folderTypeID = 0;
            if (name.Length > 100) folderName = name.Remove(99);
            else folderName = name;
            Tests = new SortableBindingList<TEST_DATA>();
        }

        /// <summary>
        /// Creates a new folder under the given parent, with a fresh ID from the counter.
        /// </summary>
        public LRSFolder(int parentId, string name, int src, int parentfolderId, int folderTypeId, int restoreparentFolderID)
        {
            folderID = Utilities.folderIDCounter++;
            parentID = parentId;
            parentfolderID = parentfolderId;
            folderTypeID = folderTypeId;
            restoreParentFolderID = restoreparentFolderID;
            if (name.Length > 100) folderName = name.Remove(99);
            else folderName = name;
            Tests = new SortableBindingList<TEST_DATA>();
        }

        /// <summary>
        /// Uses an exact, case-sensitive match on the test name; AddTest calls this repeatedly to
        /// find a free name.
        /// </summary>
        public bool Contains(string test)
        {
            foreach (TEST_DATA t in Tests)
                if (t.TestName.Equals(test))
                    return true;
            return false;
        }

        /// <summary>
        /// Marks the first test with this name for deletion instead of removing it, so it stays in
        /// the list with State Delete. The file's contents are then added as a new entry.
        /// </summary>
        public void ReplaceTest(string test, FileInfo testfile)
        {
            foreach (TEST_DATA t in Tests)
            {
                if (t.TestName == test)
                {
                    t.State = Utilities.stateFlags.Delete;
                    break;
                }
            }
            OverwriteTest(testfile);
        }

        /// <summary>
        /// Parses an .LT1/.LT2 file and appends it directly. It does not save to the project,
        /// rename a duplicate or check the parse result, and it ignores other extensions.
        /// </summary>
        public void OverwriteTest(FileInfo testfile)
        {
            if (testfile.Extension.CompareTo(".LT1") == 0
                || testfile.Extension.CompareTo(".LT2") == 0)
            {
                TEST_DATA data = new TEST_DATA();
                FileStream stream = new FileStream(testfile.FullName, FileMode.Open, FileAccess.Read);
                // The buffer is one byte longer than the file, so its last byte stays zero after
                // the read.
                byte[] buff = new byte[stream.Length + 1];
                stream.Read(buff, 0, (int)stream.Length);

                data.parse(buff);
                Tests.Add(data);

                stream.Close();
            }
        }

        /// <summary>
        /// Returns true only when the folder save, the parse, the add to the list and the test save
        /// all succeed. With bSkip true, a test whose name already exists makes the add fail, and
        /// nothing is saved for it.
        /// </summary>
        public bool AddTest(FileInfo testfile, MainForm mf, bool bSkip)
        {
            bool bRetVal = false;
            if (testfile.Extension.CompareTo(".LT1") == 0
                || testfile.Extension.CompareTo(".LT2") == 0)
            {
                // The folder is saved again for every test file, not just the first.
                bRetVal = mf.currentProject.SaveAFolder(this, false);
                if (bRetVal)
                {
                    TEST_DATA data = new TEST_DATA();
                    FileStream stream = new FileStream(testfile.FullName, FileMode.Open, FileAccess.Read);
                    byte[] buff = new byte[stream.Length + 1];
                    stream.Read(buff, 0, (int)stream.Length);
                    stream.Close();

                    // parse returns -1 for an unsupported file revision, and the revision number
                    // is read from the header for the message.
                    if (data.parse(buff) != -1)
                    {
                        if (AddTest(data, bSkip))
                            bRetVal = mf.currentProject.SaveATest(folderID, data, true, 0);
                        else
                            bRetVal = false;
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Incorrect version({0}) of LT2 file, Import aborted", data.Header.Rev), "Error");
                        bRetVal = false;
                    }
                    if (bRetVal)
                    {
                       // Graph data is released only after the test has been saved.
                       data.deleteGraphData();
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// With bSkip false, asterisks are appended to a clashing name until it is unique: with
        /// Cat5 and Cat5* present, an incoming Cat5 becomes Cat5**. The passed object itself is
        /// renamed and added, so the caller's reference shows the new name.
        /// </summary>
        public bool AddTest(TEST_DATA test, bool bSkip)
        {
            if (bSkip)
            {
                foreach (TEST_DATA testdata in Tests)
                    if (testdata.TestName == test.TestName)
                        return false; // no duplicates
            }
            string tmpTestName = test.TestName;
            while (Contains(tmpTestName))
            {
                tmpTestName += "*";
            }
            if (test.TestName != tmpTestName) 
                test.TestName = tmpTestName;
            Tests.Add(test);
            return true;
        }
        public void DeleteTest(TEST_DATA test)
        {
            foreach (TEST_DATA testdata in Tests)
                if (testdata.TestID == test.TestID)
                {
                    Tests.Remove(test);
                    break;
                }
        }
        public void DeleteTest(int testID)
        {
            foreach (TEST_DATA testdata in Tests)
                if (testdata.TestID == testID )
                {
                    // The break ends the loop right after Remove, before the enumerator moves on
                    // over the changed list.
                    Tests.Remove(testdata);
                    break;
                }
        }

        /// <summary>
        /// Imports each .LT1/.LT2 file in dir; the extension match is case-sensitive, so lower-case
        /// extensions are skipped. The folder is saved once, on the first matching file, and the
        /// method returns false if that save fails.
        /// </summary>
        public bool ImportTests(DirectoryInfo dir, MainForm mf)
        {
            bool bRetVal = false;
            bool bFolderSaved = false;

            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo testfile in files)
            {
                Cursor.Current = Cursors.WaitCursor;
                if (testfile.Extension.CompareTo(".LT1") == 0
                    || testfile.Extension.CompareTo(".LT2") == 0)
                {
                    if (!bFolderSaved)
                    {
                        if (!mf.currentProject.SaveAFolder(this, false))
                            return false;
                        bFolderSaved = true;
                    }
                    TEST_DATA data = new TEST_DATA();
                    // read lt2 file
                    FileStream stream = new FileStream(testfile.FullName, FileMode.Open, FileAccess.Read);
                    byte[] buff = new byte[stream.Length + 1];
                    stream.Read(buff, 0, (int)stream.Length);

                    // Once a file parses, the result is true even before its save runs. A failed
                    // SaveATest therefore returns true, and a bad revision returns whether any
                    // earlier file parsed.
                    if (data.parse(buff) != -1)
                    {
                        {
                            bRetVal = true; // signals to caller that something was saved...
                            // add to current folder
                            AddTest(data, false);
                            if (!mf.currentProject.SaveATest(folderID, data, true, 0))
                                return bRetVal;
                            data.deleteGraphData();
                        }
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Incorrect version({0}) of LT2 file, Import aborted", data.Header.Rev), "Error");
                        return bRetVal;
                    }
                    stream.Close();
                }
                Application.DoEvents();
                // Progress is reported for every file in the directory, whether or not it matched.
                mf.progressctrls_Update(testfile.Name);
            }
            return bRetVal;
        }

        /// <summary>
        /// Imports tests from an XML report. The address section is parsed first, then each
        /// /Report/Test/Cable node becomes a test typed ST and stamped with the address's company,
        /// contractor and operator names. Any exception is shown and returns false, even after some
        /// tests were saved.
        /// </summary>
        public bool ImportTests(XPathDocument doc, MainForm mf)
        {
            bool bRetVal = false;
            bool bFolderSaved = false;

            try
            {
                XPathNavigator nav = doc.CreateNavigator();
                //read, parse address
                address = new S_Address();
                address.parse(nav);

                // read, parse tests
                XPathNodeIterator iter = nav.Select("/Report/Test/Cable");
                while (iter.MoveNext())
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The folder is saved only once, before the first cable node; a report with no
                    // cable nodes saves nothing and returns false.
                    if (!bFolderSaved)
                    {
                        if (!mf.currentProject.SaveAFolder(this, false))
                            return false;
                        bFolderSaved = true;
                    }
                    TEST_DATA data = new TEST_DATA();
                    if (data.parse(iter) != -1)
                    {
                        data.TypeName = "ST";
                        data.CompanyName = address.Company;
                        data.ContractorName = address.Contractor;
                        data.OperatorName = address.Operator;

                        bRetVal = true; // signals to caller that something was saved...
                        // add to current folder
                        AddTest(data, false);
                        if (!mf.currentProject.SaveATest(folderID, data, true, 0))
                            return bRetVal;
                        data.deleteGraphData();
                    }
                    else
                    {
                        MessageBox.Show("Import aborted", "Error");
                        return bRetVal; 
                    }
                }
                // This runs once after all the nodes, so progress is reported once per report.
                Application.DoEvents();
                mf.progressctrls_Update("test.Name");

            }
            catch (Exception e)
            {
                MessageBox.Show("Error: parsing XML data. Original error: " + e.Message);
                return false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Parses a test file without adding it to the folder or saving it. For an unsupported
        /// revision it shows a message and returns null.
        /// </summary>
        public TEST_DATA GetTestData(string TestFile)
        {
            TEST_DATA data = new TEST_DATA();

            FileStream stream = new FileStream(TestFile, FileMode.Open, FileAccess.Read);
            byte[] buff = new byte[stream.Length + 1];
            stream.Read(buff, 0, (int)stream.Length);
            stream.Close();

            if (data.parse(buff) != -1)
            {
                return data;
            }
            else
            {
                MessageBox.Show(String.Format("Incorrect version({0}) of LT2 file, Import aborted", data.Header.Rev), "Error");
                return null;
            }
        }
    }
}

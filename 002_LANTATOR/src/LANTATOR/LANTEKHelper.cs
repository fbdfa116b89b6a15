/*
 * Finds a connected tester and pulls its test files, wrapping TestUpload and TesterManager with
 * DevExpress wait forms and message boxes. FindTester offers only the first tester found and
 * returns it with its port still open only when the user answers Yes. On its other paths, a found
 * tester has its port closed. CopyFilesToLocalDrive copies all test types from that tester and
 * then closes the port. It updates the default wait form's text, so it expects a wait form to be
 * showing. The directory helpers build or free folder names by adding the current local time.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;

namespace LANTATOR
{
    class LANTEKHelper
    {
        /// <summary>
        /// Creates a fresh TestUpload for each call and returns whatever CreateLANTEKTestFiles
        /// produces.
        /// </summary>
        public static string CreateLANTEK1Tests(LRSProject Project, string Path, Boolean ShowProgressbar = false)
        {
            TestUpload _testUpload = new TestUpload();
            return _testUpload.CreateLANTEKTestFiles(Project, Path, ShowProgressbar);
        }

        public static ArrayList GetTestersList()
        {
            TesterManager _testerManager = new TesterManager();
            return _testerManager.GetTesterList();
        }

        public static ArrayList GetLANTEKFoldersList(LRSProject Project, Tester Tester)
        {
            TestUpload _uploadTests = new TestUpload(Tester);
            ArrayList _prjFolderList = _uploadTests.GetFoldersList(Project);
            return _prjFolderList;
        }

        /// <summary>
        /// Copies every test type from the tester through TestUpload.CopyAll and returns its
        /// success flag.
        /// </summary>
        public static Boolean GetFilesPathAfterCopy(LRSProject Project, Tester Tester, string FolderName)
        {
            TestUpload _uploadTests = new TestUpload(Tester);
            return _uploadTests.CopyAll(TestTypes.All,ref Project);
        }

        /// <summary>
        /// Appends a space and the current local time, with "/" turned into "-" and ":" into ".",
        /// because those characters are not allowed in Windows folder names. If that folder already
        /// exists, for example after two calls within the same second, it recurses on the stamped
        /// name, which gains a second stamp. The folder is created before its name is returned.
        /// </summary>
        public static string PrepareUploadDirectoryName(string OriginalDirectoryName)
        {
            OriginalDirectoryName = OriginalDirectoryName + " " + DateTime.Now.ToString().Replace("/", "-").Replace(":", ".");

            if (Directory.Exists(OriginalDirectoryName))
            {
                return PrepareUploadDirectoryName(OriginalDirectoryName);
            }
            Directory.CreateDirectory(OriginalDirectoryName);
            return OriginalDirectoryName;
        }

        /// <summary>
        /// An existing folder is first renamed to its name plus a timestamp in the same format.
        /// Then an empty folder is created under the original name. Failures throw, so the method
        /// returns true whenever it returns at all.
        /// </summary>
        public static Boolean CreateUploadDirectoryName(string OriginalDirectoryName)
        {
            if (Directory.Exists(OriginalDirectoryName))
            {
                string _TempDirectoryName = OriginalDirectoryName + " " + DateTime.Now.ToString().Replace("/", "-").Replace(":", ".");
                Directory.Move(OriginalDirectoryName, _TempDirectoryName);
            }
            Directory.CreateDirectory(OriginalDirectoryName);
            return true;
        }

        /// <summary>
        /// Names are compared exactly and case-sensitively; an empty list gives false.
        /// </summary>
        public static Boolean HasTester(ArrayList Testers, string Name)
        {
            foreach (Tester Tester in Testers)
            {
                if (Tester.Name == Name) return true;
            }
            return false;
        }

        /// <summary>
        /// Only Testers[0] is used, even when several are connected. With no project loaded, the
        /// user is told to load one and the port is closed. Otherwise, No also closes the port, and
        /// Yes hands back the tester with its port open for the caller to close.
        /// </summary>
        public static Tester FindTester(Form ParentForm, LRSProject Project)
        {
            try
            {
                SplashScreenManager.ShowForm(null, typeof(WaitForm1), true, true, false, ParentFormState.Locked);
                SplashScreenManager.Default.SetWaitFormDescription(Utilities.TS.SearchingForConnTesters);

                ArrayList Testers = GetTestersList();
                if (Testers == null)
                {
                    // The wait form is closed before each message box so it does not sit over the
                    // dialog.
                    SplashScreenManager.CloseForm(false);
                    XtraMessageBox.Show(Utilities.TS.NoTestersconnected, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }

                if (Testers.Count == 0)
                {
                    SplashScreenManager.CloseForm(false);
                    XtraMessageBox.Show(Utilities.TS.NoTestersconnected, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }

                SplashScreenManager.CloseForm(false);
                if (Project == null)
                {
                    XtraMessageBox.Show(Utilities.TS.Tester + ": " + ((Tester)Testers[0]).Name + " " + 
                        Utilities.TS.Found + ". " + 
                        Utilities.TS.ToLoadTestTesterLoadProjFirst, Utilities.TS.TesterFound, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ((Tester)Testers[0]).ClosePort();
                    return null;
                }

                // Button2 makes No the default, so pressing Enter declines the upload.
                if (XtraMessageBox.Show(Utilities.TS.Tester + ": " + ((Tester)Testers[0]).Name + " " + Utilities.TS.Found + ". " +
                    Utilities.TS.DoYouWantUploadConnectedTester
                    , Utilities.TS.TesterFound, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    return (Tester)Testers[0];
                }
                ((Tester)Testers[0]).ClosePort();
                return null;
            }
            catch (Exception x)
            {
                // Any exception, including one from tester discovery, closes the wait form, resets
                // the parent's cursor and shows the message. The caller then gets null, just as
                // when no tester is found.
                SplashScreenManager.CloseForm(false);
                ParentForm.Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(x.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }



        /// <summary>
        /// Closes the tester's port after a two-second pause whether or not the copy succeeded; an
        /// exception thrown by the copy skips the close.
        /// </summary>
        internal static bool CopyFilesToLocalDrive(LRSProject Project, Tester ConnectedTester)
        {
            SplashScreenManager.Default.SetWaitFormDescription(Utilities.TS.ImportingTestFilesFromConnTester);
            bool success=GetFilesPathAfterCopy(Project, ConnectedTester, "");
            Thread.Sleep(2000);
            ConnectedTester.ClosePort();

            return success;
        }
    }
}

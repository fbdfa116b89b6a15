using System;
using System.Data;
using System.IO;
using System.Xml.XPath;
using DevExpress.XtraSplashScreen;

namespace LANTATOR
{
    /// <summary>
    /// Imports the folders and files that WinExplorer lists (the DataSet of FolderFilesTestHelper:
    /// Testers, Folders, FolderFiles, TesterFiles) into a project.
    /// </summary>
    class UploadHelper
    {
        private DataSet _folderAndFiles;
        private string _uploadedYes;
        private string _uploadedNo;

        public UploadHelper(DataSet FolderAndFiles, string UploadedYes, string UploadedNo)
        {
            _folderAndFiles = FolderAndFiles;
            _uploadedYes = UploadedYes;
            _uploadedNo = UploadedNo;
        }

        /// <summary>
        /// The test files of each LanTEK folder go into the job of its Job Name; a raw LanTEK I
        /// folder is converted first and goes into the jobs it holds; each SignalTEK file goes into
        /// the job of its File Name. With SkipDuplicates a test whose name the job holds already is
        /// left out, otherwise it is renamed. Each folder and file is marked in Already Uploaded,
        /// and its tests are counted off the Uploadable Test Count of its tester type, which the
        /// upload progress reads.
        /// </summary>
        public void Upload(LRSProject Project, bool SkipDuplicates, bool ShowProgress)
        {
            if (_folderAndFiles == null)
                return;
            Project.CreateFolders(FolderFilesTestHelper.GetJobNames(_folderAndFiles));
            foreach (DataRow folder in _folderAndFiles.Tables["Folders"].Rows)
            {
                string testerType = folder["Tester Type"].ToString();
                if (FolderFilesTestHelper.IsRaw(testerType))
                {
                    MarkUploaded(folder, UploadRaw(Project, folder["Dir Name"].ToString(), SkipDuplicates, ShowProgress));
                    continue;
                }
                bool uploaded = false;
                foreach (DataRow file in folder.GetChildRows("FolderFiles"))
                {
                    if (ShowProgress)
                        SplashScreenManager.Default.SetWaitFormDescription(file["File Name"].ToString());
                    if (Project.AddToFolder(folder["Job Name"].ToString(), new FileInfo(file["Path"].ToString()), SkipDuplicates))
                        uploaded = true;
                    CountOff(testerType, 1);
                }
                MarkUploaded(folder, uploaded);
            }
            foreach (DataRow file in _folderAndFiles.Tables["TesterFiles"].Rows)
            {
                if (ShowProgress)
                    SplashScreenManager.Default.SetWaitFormDescription(file["File Name"].ToString());
                LRSFolder job = Project.getFolder(file["File Name"].ToString());
                MarkUploaded(file, job != null && job.ImportTests(new XPathDocument(file["Path"].ToString()), Project.MainF));
                CountOff(file["Tester Type"].ToString(), Convert.ToInt32(file["Test Count"]));
            }
        }

        /// <summary>
        /// Converts the raw tests under DirName (LANTEKHelper.CreateLANTEK1Tests stages one
        /// "&lt;job&gt;.job" folder of .LT1 files per job) and adds each staged job.
        /// </summary>
        private bool UploadRaw(LRSProject Project, string DirName, bool SkipDuplicates, bool ShowProgress)
        {
            string staged = LANTEKHelper.CreateLANTEK1Tests(Project, DirName, ShowProgress);
            // On failure the helper returns a message instead of the staging folder.
            if (!Directory.Exists(staged))
                return false;
            bool uploaded = false;
            foreach (DirectoryInfo job in new DirectoryInfo(staged).GetDirectories("*.job"))
            {
                // The job keeps its folder name, as WinExplorer created it from the raw rows.
                string jobName = job.Name;
                Project.CreateFolders(jobName);
                foreach (FileInfo test in job.GetFiles("*" + Utilities.LANTEK1_EXT))
                {
                    if (Project.AddToFolder(jobName, test, SkipDuplicates))
                        uploaded = true;
                }
            }
            return uploaded;
        }

        private void MarkUploaded(DataRow row, bool uploaded)
        {
            row["Already Uploaded"] = uploaded ? _uploadedYes : _uploadedNo;
        }

        /// <summary>
        /// Raw tester types have no counts and are left as they are.
        /// </summary>
        private void CountOff(string testerType, int tests)
        {
            DataRow[] rows = _folderAndFiles.Tables["Testers"].Select("[Tester Type]='" + testerType + "'");
            if (rows.Length == 0 || Convert.IsDBNull(rows[0]["Uploadable Test Count"]))
                return;
            rows[0]["Uploadable Test Count"] = Math.Max(0, Convert.ToInt32(rows[0]["Uploadable Test Count"]) - tests);
        }
    }
}

/*
 * Drives a DevExpress wait form's progress bar from the files written into a directory.
 * InvokeTestProgressScreen stores the directory and expected count, creates the directory if
 * needed and starts a FileSystemWatcher. Each LastWrite change calls UpdateProgress, which counts
 * files recursively and sends "1/2" stage text and a percentage to SplashScreenManager.Default. At
 * 100 percent it calls Close, which stops and disposes the watcher.
 */
using DevExpress.XtraSplashScreen;
using System;
using System.IO;
using static LANTATOR.Utilities;
namespace LANTATOR
{
    class WaitProgressHelper
    {
        private FileSystemWatcher watcher;

        public int TotalTestCount { get; set; }
        public DirectoryInfo ScanDirectory { get; set; }
        
        private void InitWatch(String Path)
        {
            // IncludeSubdirectories is left at its default of false, so only changes directly in
            // the directory raise events, while UpdateProgress counts files in all subfolders.
            watcher = new FileSystemWatcher();
            watcher.Path = Path;
            watcher.NotifyFilter = NotifyFilters.LastWrite;
            watcher.Filter = "*.*";
            watcher.Changed += new FileSystemEventHandler(OnChanged);
            watcher.EnableRaisingEvents = true;
        }

        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            UpdateProgress();
        }
        internal void InvokeTestProgressScreen(System.IO.DirectoryInfo UploadDir,int TestCount )
        {
            // Any exception, for example from Create or an invalid path, is swallowed. In that
            // case no watcher may exist and progress is never updated by file events.
            try
            {
                ScanDirectory = UploadDir;
                TotalTestCount = TestCount;

                if (!UploadDir.Exists)
                    UploadDir.Create();

                InitWatch(UploadDir.FullName);
            }
            catch { }
        }
        internal void UpdateProgress()
        {

            if (!Directory.Exists(ScanDirectory.FullName)) return;

            int ProcessedTestCount = ScanDirectory.GetFiles("*.*", SearchOption.AllDirectories).Length;

            // The expression reduces to the processed count. With a total of 8 and 6 files, 8 - (8
            // - 6) = 6, and integer division (6 * 100) / 8 gives 75 percent.
            int Step1OfTotalTestCount = TotalTestCount - (TotalTestCount - ProcessedTestCount);

            int ProgressPersentage = (Step1OfTotalTestCount * 100) / TotalTestCount;
            SplashScreenManager.Default.SetWaitFormDescription(
                                                    TS.Stage
                                                      + "1/2: "
                                                      + TS.sTest
                                                      + " " + Step1OfTotalTestCount.ToString()
                                                      + " " + TS.Of
                                                      + " " + TotalTestCount.ToString()
                                                      + " (" + ProgressPersentage + "%)"
                                                      );

            SplashScreenManager.Default.SendCommand(WaitFormProgressbar.WaitFormCommand.SetProgress, ProgressPersentage);

            // Only an exact 100 closes the watcher; lower values keep it running for the next
            // change.
            if (ProgressPersentage == 100) Close();
        }
        internal void Close()
        {

            // After the first Close the field is null, so later calls return here without touching
            // the disposed watcher.
            if (watcher == null) return;
            watcher.EnableRaisingEvents = false;
            // A new delegate instance still removes the handler, because delegate equality
            // compares target and method.
            watcher.Changed -= new FileSystemEventHandler(OnChanged);
            watcher.Dispose();
            watcher = null;
        }

    }
}

/*
 * Static helpers wrap System.IO and a Visual Basic input box to list folders, check drives,
 * create, delete and clear directories, and prompt the user. The public members are static and
 * independent of each other. The one instance field is read only by the private pattern-building
 * helper, and the private count helpers pass their pattern straight to GetFiles. CreateDirectory
 * and DeleteDirectory return false instead of throwing. Listing, clearing and the drive checks let
 * System.IO exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections;

namespace LANTATOR
{
    public class IOFileHelper
    {
        private char[] DelimiterChars = { '|' };

        /// <summary>
        /// If SourceFolder is not an existing directory, it comes back as the only entry, so a
        /// single file path passes through unchanged. Otherwise Filter is split into patterns. For
        /// example, "*.txt|*.csv" split on '|' gives two GetFiles calls whose results are appended
        /// in order, and a file matching both patterns appears twice.
        /// </summary>
        public static string[] GetDirectoryFileList(string SourceFolder, string Filter, char[] Delimiterchars, SearchOption searchOption)
        {
            ArrayList _fileList;

            _fileList = new ArrayList();
            if (!Directory.Exists(SourceFolder))
            {
                _fileList.Add(SourceFolder);
            }
            else
            {
                string[] _sharedFileExtensions = Filter.Split(Delimiterchars);
                foreach (var _selectedFileExtension in _sharedFileExtensions)
                    _fileList.AddRange(Directory.GetFiles(SourceFolder, _selectedFileExtension, searchOption));
            }

            return (string[])_fileList.ToArray(typeof(string));
        }

        public static bool IsRootFolder(string SelectedFolder)
        {
            DirectoryInfo _selectedDirInfor = new DirectoryInfo(SelectedFolder);
            // DirectoryInfo.Parent is null only for a root such as "C:\", so "C:\Data" gives
            // false.
            return _selectedDirInfor.Parent == null ? true : false;
        }


        public static bool IsRemovable(string SelectedFolder)
        {
            DriveInfo _selectedDrivehInfor = new DriveInfo(SelectedFolder);
            return _selectedDrivehInfor.DriveType == DriveType.Removable ? true : false;
        }

        /// <summary>
        /// Splits on the '|' field: ".a|.b" becomes "*.a OR *.b", and the last 4 characters removed
        /// are the trailing " OR ".
        /// </summary>
        private string CreateSearchStringFromExtensionsCSV(string ExtensionsCSV, char[] Delimiterchars)
        {
            string[] _strArrSharedFileExtensions = ExtensionsCSV.Split(DelimiterChars);
            string strRval = "";
            foreach (string _FileExtension in _strArrSharedFileExtensions)
                strRval += "*" + _FileExtension + " OR ";

            return strRval == "" ? strRval : strRval.Substring(0, strRval.Length - 4);
        }

        private int GetDirectoryFileCount(string SelectedFolder, string ExtensionsCSV)
        {
            int _fileCnt = Directory.GetFiles(SelectedFolder, ExtensionsCSV).Length;
            if (_fileCnt > 0)
                return _fileCnt;

            return 0;
        }

        /// <summary>
        /// Looks only at immediate subfolders. It returns the count from the first subfolder that
        /// has any match, not a total, and returns 0 when none match.
        /// </summary>
        private int GetSubDirectoriesFileCount(string SelectedFolder, string ExtensionsCSV)
        {
            int _fileCnt = 0;
            string[] _directories = Directory.GetDirectories(SelectedFolder);
            foreach (var _directory in _directories)
            {
                _fileCnt = GetDirectoryFileCount(_directory, ExtensionsCSV);
                if (_fileCnt > 0) return _fileCnt;
            }

            if (_fileCnt > 0)
                return _fileCnt;

            return 0;
        }

        public static bool CreateDirectory(string Path)
        {
            try
            {
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool DeleteDirectory(string Path)
        {
            try
            {
                if (Directory.Exists(Path))
                {
                    Directory.Delete(Path, true);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the folder that GetDirectoryName(Path) returns: "C:\a\b\" clears "C:\a\b", but
        /// "C:\a\b" clears "C:\a". Only files at that level are removed. Files that fail to delete
        /// are skipped silently, so true does not mean the folder is empty.
        /// </summary>
        public static bool ClearDirectory(string Path)
        {
            foreach (string _filePath in Directory.GetFiles(System.IO.Path.GetDirectoryName(Path)))
            {
                try
                {
                    File.Delete(_filePath);
                }
                catch { }
            }
            return true;
        }

        public static string GetUserString(string DisplayString, string DisplayTitle, int XPos, int YPos)
        {
            // InputBox returns an empty string on Cancel, the same as an empty entry.
            String strRval = Microsoft.VisualBasic.Interaction.InputBox(DisplayString, DisplayTitle, "", XPos, YPos);
            return strRval;
        }
    }
}

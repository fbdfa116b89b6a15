// Stand-in for Chilkat.Zip (ChilkatDotNet2): the four calls that archive uploaded test files, done with System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Chilkat
{
    public class Zip
    {
        private string zipPath;
        // Entry name inside the archive, then the file it is read from.
        private readonly List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();

        public bool UnlockComponent(string unlockCode)
        {
            // The stand-in has nothing to unlock.
            return true;
        }

        public bool NewZip(string path)
        {
            zipPath = path;
            entries.Clear();
            return true;
        }

        /// <summary>
        /// Adds the files that match the name pattern after the last separator, for example
        /// "dir\*.LT?". Entries keep their path relative to that folder.
        /// </summary>
        public bool AppendFiles(string pattern, bool recurse)
        {
            int cut = Math.Max(pattern.LastIndexOf('\\'), pattern.LastIndexOf('/'));
            DirectoryInfo folder = new DirectoryInfo(cut < 0 ? "." : pattern.Substring(0, cut + 1));
            if (!folder.Exists)
                return false;
            string root = folder.FullName.TrimEnd('\\', '/');
            SearchOption depth = recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (FileInfo file in folder.GetFiles(pattern.Substring(cut + 1), depth))
            {
                string name = file.FullName.Substring(root.Length + 1).Replace('\\', '/');
                entries.Add(new KeyValuePair<string, string>(name, file.FullName));
            }
            return true;
        }

        public bool WriteZipAndClose()
        {
            try
            {
                using (FileStream stream = new FileStream(zipPath, FileMode.Create))
                using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create))
                {
                    foreach (KeyValuePair<string, string> entry in entries)
                        archive.CreateEntryFromFile(entry.Value, entry.Key);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            finally
            {
                entries.Clear();
            }
        }
    }
}

/*
 * Keeps a recent-files list as string values under one per-user registry key, where a value named
 * "max" is not a file entry. GetRecentFilesList and GetRecentFilesCount open the key read-only and
 * return an empty result when it is missing. AddValue creates the key if needed before writing,
 * and RemoveOne opens it writable to delete an entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
namespace LANTATOR
{
    class RegistryHelper
    {
        private static string registryKeyMRU = @"SOFTWARE\Ideal Industries\IDEAL DataCENTER\Recent File List\MRU";
        public static IList<string> GetRecentFilesList()
        {
            // OpenSubKey returns null when the MRU key is missing; the list is then empty.
            using (Microsoft.Win32.RegistryKey reg = (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registryKeyMRU)))
            {
                IList<string> mruList = new List<string>();
                if (reg == null)
                {
                    return mruList;
                }
                foreach (string i in reg.GetValueNames()) 
                {
                    if (i == "max")
                    {
                        continue;
                    }
                    // Each non-"max" value is turned into text with ToString, so entries come back
                    // in the order the registry enumerates them.
                    mruList.Add(reg.GetValue(i).ToString());
                }
                reg.Close();
                return mruList;
            }
        }
        public static int GetRecentFilesCount()
        {
            using (Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registryKeyMRU))
            {
                int theCount;
                if (reg == null)
                {
                    return 0;
                }
                theCount = reg.GetValueNames().Count();
                reg.Close();
                // Subtracts one for the "max" value, so three names give a count of two.
                return theCount -1;
            }
        }
        public static Boolean AddValue(string Value)
        {
            using (Microsoft.Win32.RegistryKey reg = (Microsoft.Win32.Registry.CurrentUser.CreateSubKey(registryKeyMRU)))
            {
                // The name is "R", then the current time text with slashes, spaces and colons
                // removed, then the number of values already present. Two adds within the same
                // second still get different names because that number grows.
                string nametosave = "R" + DateTime.Now.ToString().Replace("/", "").Replace(" ", "").Replace(":", "") + reg.GetValueNames().Count().ToString();
                reg.SetValue(nametosave,Value,Microsoft.Win32.RegistryValueKind.String);
                reg.Close();
                return true;
            }
        }
        public static Boolean RemoveOne()
        {
            using (Microsoft.Win32.RegistryKey reg = (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registryKeyMRU, true)))
            {
                string KeyToRemove;
                // Deletes only the first value, other than "max", in enumeration order, then
                // returns at once.
                foreach (string i in reg.GetValueNames())
                {
                    if (i == "max")
                    {
                        continue;
                    }
                    else
                    {
                        KeyToRemove = i;
                        reg.DeleteValue(KeyToRemove);
                        reg.Close();
                        return true;
                    }
                }
                reg.Close();
                // Reached when only "max" exists or the key holds no values; nothing is deleted,
                // yet it still returns true.
                return true;
            }
        }
    }
}

// Stand-in for the JWC most-recently-used menu (MruStripMenu, MruStripMenuInline): a list of recent files shown inline in a menu and kept in a registry key under HKEY_CURRENT_USER.
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace JWC
{
    public class MruStripMenu
    {
        /// <summary>
        /// number is the entry's place in the list, 0 for the most recent.
        /// </summary>
        public delegate void ClickedHandler(int number, string filename);

        protected readonly List<string> files = new List<string>();
        protected readonly ClickedHandler clickedHandler;
        private readonly string registryKeyName;
        private readonly int maxEntries;

        protected MruStripMenu(ClickedHandler clickedHandler, string registryKeyName, int maxEntries)
        {
            this.clickedHandler = clickedHandler;
            this.registryKeyName = registryKeyName;
            this.maxEntries = maxEntries;
        }

        /// <summary>
        /// The most recent file comes first.
        /// </summary>
        public string[] GetFiles()
        {
            return files.ToArray();
        }

        public void AddFile(string filename)
        {
            files.Remove(filename);
            files.Insert(0, filename);
            if (files.Count > maxEntries)
                files.RemoveRange(maxEntries, files.Count - maxEntries);
            ShowFiles();
        }

        public void RemoveFile(string filename)
        {
            files.Remove(filename);
            ShowFiles();
        }

        /// <summary>
        /// The key holds "max" and the values "File1" (most recent) to "File&lt;max&gt;".
        /// </summary>
        public void LoadFromRegistry()
        {
            files.Clear();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryKeyName))
            {
                if (key != null)
                {
                    for (int i = 1; i <= maxEntries; i++)
                    {
                        string file = key.GetValue("File" + i) as string;
                        if (!string.IsNullOrEmpty(file))
                            files.Add(file);
                    }
                }
            }
            ShowFiles();
        }

        public void SaveToRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryKeyName))
            {
                key.SetValue("max", maxEntries);
                for (int i = 1; i <= maxEntries; i++)
                {
                    if (i <= files.Count)
                        key.SetValue("File" + i, files[i - 1]);
                    else
                        key.DeleteValue("File" + i, false);
                }
            }
        }

        protected virtual void ShowFiles()
        {
        }
    }

    /// <summary>
    /// Shows the files as numbered items of owningMenu, right after recentFileMenuItem, which is
    /// shown only while the list is empty. The list is read from the registry at once.
    /// </summary>
    public class MruStripMenuInline : MruStripMenu
    {
        private readonly ToolStripMenuItem owningMenu;
        private readonly ToolStripMenuItem recentFileMenuItem;
        private readonly List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();

        public MruStripMenuInline(ToolStripMenuItem owningMenu, ToolStripMenuItem recentFileMenuItem, ClickedHandler clickedHandler, string registryKeyName, int maxEntries)
            : base(clickedHandler, registryKeyName, maxEntries)
        {
            this.owningMenu = owningMenu;
            this.recentFileMenuItem = recentFileMenuItem;
            LoadFromRegistry();
        }

        protected override void ShowFiles()
        {
            foreach (ToolStripMenuItem item in items)
                owningMenu.DropDownItems.Remove(item);
            items.Clear();
            int at = owningMenu.DropDownItems.IndexOf(recentFileMenuItem) + 1;
            for (int i = 0; i < files.Count; i++)
            {
                int number = i;
                string file = files[i];
                ToolStripMenuItem item = new ToolStripMenuItem("&" + (i + 1) + " " + file);
                item.Click += delegate { clickedHandler(number, file); };
                owningMenu.DropDownItems.Insert(at + i, item);
                items.Add(item);
            }
            recentFileMenuItem.Visible = files.Count == 0;
        }
    }
}

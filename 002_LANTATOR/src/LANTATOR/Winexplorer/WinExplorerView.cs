/*
 * Builds a folder browser from code: the constructor creates the ribbon items, the side bar of
 * places and a grid whose rows are ExplorerFile objects, then lists the drives. currentPath is the
 * one piece of navigation state. It is null while the drive list is shown; otherwise it holds the
 * full path of the listed folder. Open, ShowDrives, the Back and Home buttons, place clicks and
 * double-clicks all read or set it. The timer rebuilds the drive list only while currentPath is
 * null. A single handler keeps exactly one option checked in each option group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraNavBar;
using LANTATOR;

namespace Winexplorer
{
    /// <summary>
    /// The file browser that FileExplorer wraps: the drives of this machine and their folders in a
    /// list (ShellViewer rows are ExplorerFile), quick access places beside it, and a ribbon with
    /// the load buttons and the filter and duplicate options, which the host merges into its own.
    /// Double-clicking a folder opens it; Back goes up and Home returns to the drives.
    /// </summary>
    public class WinExplorerView : UserControl
    {
        private GridControl grid;
        private DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView view;
        private Label labelPath;
        private Timer loadTimer;
        private RibbonPage page;
        private RibbonPageGroup groupLoad;
        private RibbonPageGroup groupDuplicates;
        private BarButtonItem buttonBack;
        private BarButtonItem buttonHome;
        private NavBarItem itemDesktop;
        private NavBarItem itemDownloads;
        private NavBarItem itemDocuments;
        private NavBarItem itemComputer;
        private Dictionary<NavBarItem, string> places = new Dictionary<NavBarItem, string>();
        /// <summary>
        /// Set while Option_CheckedChanged changes Checked values itself, so the CheckedChanged
        /// events those changes raise return at once instead of re-entering the handler.
        /// </summary>
        private bool checking;

        /// <summary>
        /// The folder shown, or null while the drives are shown.
        /// </summary>
        private string currentPath;

        public WinExplorerView()
        {
            // The starting state has one option checked per group: All for the filter and Skip for
            // duplicates. CheckItem sets Checked before attaching the handler, so construction
            // raises no group handling.
            OptAll = CheckItem("All", true);
            OptPassOnly = CheckItem("Passed", false);
            OptFailOnly = CheckItem("Failed", false);
            OptSkip = CheckItem("Skip", true);
            OptRename = CheckItem("Rename", false);
            ButtonLoadSelectedFolder = ButtonItem("Load selected folder");
            ButtonLoadLTI = ButtonItem("Load LANTEK I");
            ButtonLoadLTII = ButtonItem("Load LANTEK II");
            CloseButton = ButtonItem("Close");
            buttonBack = ButtonItem("Back");
            buttonHome = ButtonItem("Home");
            buttonBack.ItemClick += new ItemClickEventHandler(buttonBack_ItemClick);
            buttonHome.ItemClick += new ItemClickEventHandler(buttonHome_ItemClick);

            groupLoad = Group("Load", ButtonLoadSelectedFolder, ButtonLoadLTI, ButtonLoadLTII);
            groupDuplicates = Group("Duplicates", OptSkip, OptRename);
            page = new RibbonPage();
            page.Text = "Load";
            page.Groups.AddRange(new RibbonPageGroup[] {
                Group("Navigate", buttonBack, buttonHome, CloseButton),
                groupLoad,
                Group("Filter", OptAll, OptPassOnly, OptFailOnly),
                groupDuplicates});
            // Every item is registered in the ribbon's Items collection; the page groups built
            // above only hold links to these items.
            RibbonControlView = new RibbonControl();
            RibbonControlView.Items.AddRange(new BarItem[] { OptAll, OptPassOnly, OptFailOnly, OptSkip, OptRename, ButtonLoadSelectedFolder, ButtonLoadLTI, ButtonLoadLTII, CloseButton, buttonBack, buttonHome });
            RibbonControlView.Pages.Add(page);
            RibbonControlView.EndInit();

            // The bar must exist before Place is called, because Place adds each item to it. The
            // Computer place gets a null path, which a link click treats as the drive list.
            NavBarControlView = new NavBarControl();
            NavBarControlView.Dock = DockStyle.Left;
            NavBarControlView.Width = 160;
            itemDesktop = Place("Desktop", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            itemDownloads = Place("Downloads", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads"));
            itemDocuments = Place("My Documents", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            itemComputer = Place("Computer", null);
            NavBarControlView.LinkClicked += new NavBarLinkEventHandler(NavBarControlView_LinkClicked);

            // The public WinExplorerView1 property and the private view field refer to the same
            // view object.
            WinExplorerView1 = view = new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView();
            view.ItemDoubleClick += new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewItemDoubleClickEventHandler(view_ItemDoubleClick);
            grid = new GridControl();
            grid.Dock = DockStyle.Fill;
            grid.MainView = view;
            labelPath = new Label();
            labelPath.Dock = DockStyle.Top;
            labelPath.Height = 20;
            labelPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // WinForms docks controls from the end of the collection first. The side bar takes the
            // left edge, the label takes the top of what remains, and the grid fills the rest.
            Controls.AddRange(new Control[] { grid, labelPath, NavBarControlView });

            // The timer is enabled here, so scanning is on from construction. ShowDrives fills the
            // grid at once rather than waiting two seconds for the first tick.
            loadTimer = new Timer();
            loadTimer.Interval = 2000;
            loadTimer.Tick += new EventHandler(loadTimer_Tick);
            loadTimer.Enabled = true;
            ShowDrives();
        }

        public BarCheckItem OptAll { get; private set; }
        public BarCheckItem OptPassOnly { get; private set; }
        public BarCheckItem OptFailOnly { get; private set; }
        public BarCheckItem OptSkip { get; private set; }
        public BarCheckItem OptRename { get; private set; }
        public BarButtonItem ButtonLoadSelectedFolder { get; private set; }
        public BarButtonItem ButtonLoadLTI { get; private set; }
        public BarButtonItem ButtonLoadLTII { get; private set; }
        public BarButtonItem CloseButton { get; private set; }
        public DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView WinExplorerView1 { get; private set; }
        public RibbonControl RibbonControlView { get; private set; }
        public NavBarControl NavBarControlView { get; private set; }

        /// <summary>
        /// 1 while the drives are shown, then one more for each folder down from a drive's root
        /// (2 at the root).
        /// </summary>
        public int Level
        {
            // Example: for "C:\Data\Jobs", the loop counts Jobs→Data and Data→C:\ before C:\ has
            // no parent, giving 2 + 2 = 4.
            get
            {
                if (currentPath == null)
                    return 1;
                int level = 2;
                for (DirectoryInfo folder = new DirectoryInfo(currentPath); folder.Parent != null; folder = folder.Parent)
                    level++;
                return level;
            }
        }

        /// <summary>
        /// Shows the folders of Path.
        /// </summary>
        public void Open(string Path)
        {
            // A missing path leaves currentPath, the label and the grid as they were.
            if (!Directory.Exists(Path))
                return;
            // FullName turns a relative path into an absolute one, so Level and Back work from the
            // real position in the tree.
            currentPath = new DirectoryInfo(Path).FullName;
            labelPath.Text = currentPath;
            List<ExplorerFile> folders = new List<ExplorerFile>();
            // If the folder cannot be listed, the grid shows an empty list, but currentPath and
            // the label still move to it, so Back works from there.
            try
            {
                // Folders are sorted by name with the default string comparison; hidden folders
                // and names starting with "." are left out.
                foreach (DirectoryInfo folder in new DirectoryInfo(currentPath).GetDirectories().OrderBy(d => d.Name))
                {
                    if ((folder.Attributes & FileAttributes.Hidden) == 0 && !folder.Name.StartsWith("."))
                        folders.Add(new ExplorerFile(folder.Name, folder.FullName));
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            grid.DataSource = folders;
        }

        public bool AddNavBarItem(NavBarItem NavBarItem)
        {
            // Captions are compared exactly, including those of the four places. An item whose
            // caption is already on the bar is not added, and the call returns false.
            if (NavBarGroupHasItemCaption(NavBarItem.Caption))
                return false;
            NavBarControlView.Items.Add(NavBarItem);
            return true;
        }

        public bool NavBarGroupHasItemCaption(string Caption)
        {
            return NavBarControlView.Items.Any(item => item.Caption == Caption);
        }

        /// <summary>
        /// While the drives are shown they are looked at again every two seconds, so that a
        /// tester plugged in appears. True when this changes the scanning.
        /// </summary>
        public bool StartScanningDrives()
        {
            // Returns false when the timer was already running. StopScanningDrives mirrors this,
            // and DisableLoadTimer stops the timer without reporting.
            if (loadTimer.Enabled)
                return false;
            loadTimer.Enabled = true;
            return true;
        }

        public bool StopScanningDrives()
        {
            if (!loadTimer.Enabled)
                return false;
            loadTimer.Enabled = false;
            return true;
        }

        public void DisableLoadTimer()
        {
            loadTimer.Enabled = false;
        }

        /// <summary>
        /// The captions of the browser's buttons. The view styles of the list (panes, layouts,
        /// icon sizes, tiles, content) have no buttons here: the list has one layout.
        /// </summary>
        public void Localize(string back, string back2, string panes, string layouts, string navigationPane, string extraLargeView, string smallIcons, string largeIcons, string mediumIcons, string list, string tiles, string content)
        {
            // Only the back caption is applied; every other argument is accepted and not used.
            buttonBack.Caption = back;
        }

        /// <summary>
        /// The captions of the places, options and load buttons, with the texts that explain the
        /// load buttons. Search, favourites and recent places have no counterpart here.
        /// </summary>
        public void Localize2(string desktop, string downloads, string recentPlaces, string myDocuments, string myComputer, string backToHome, string viewCaption, string skip, string rename, string loadSelectedFolder, string loadLTI, string loadLTII, string loadSelectedFolderText, string loadLTIText, string loadLTIIText, string search, string duplicates, string load, string favourites, string recentPlaces2)
        {
            itemDesktop.Caption = desktop;
            itemDownloads.Caption = downloads;
            itemDocuments.Caption = myDocuments;
            itemComputer.Caption = myComputer;
            // The bar shows captions when its items change: put them in again.
            List<NavBarItem> items = NavBarControlView.Items.ToList();
            NavBarControlView.Items.Clear();
            foreach (NavBarItem item in items)
                NavBarControlView.Items.Add(item);
            buttonHome.Caption = backToHome;
            page.Text = viewCaption;
            OptSkip.Caption = skip;
            OptRename.Caption = rename;
            groupDuplicates.Text = duplicates;
            groupLoad.Text = load;
            ButtonLoadSelectedFolder.Caption = loadSelectedFolder;
            ButtonLoadLTI.Caption = loadLTI;
            ButtonLoadLTII.Caption = loadLTII;
            // Each tooltip's title repeats the button caption, and its body is the matching
            // explanation text.
            ButtonLoadSelectedFolder.SuperTip = SuperTipHelper.GetSuperTip(loadSelectedFolder, loadSelectedFolderText, null);
            ButtonLoadLTI.SuperTip = SuperTipHelper.GetSuperTip(loadLTI, loadLTIText, null);
            ButtonLoadLTII.SuperTip = SuperTipHelper.GetSuperTip(loadLTII, loadLTIIText, null);
        }

        private void ShowDrives()
        {
            currentPath = null;
            // The heading uses the Computer place's caption, so after Localize2 it shows the
            // translated text from the next ShowDrives on.
            labelPath.Text = itemComputer.Caption;
            grid.DataSource = DriveList();
        }

        private List<ExplorerFile> DriveList()
        {
            List<ExplorerFile> drives = new List<ExplorerFile>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // Drives that are not ready, such as an empty card reader, are skipped because
                // their volume label cannot be read.
                if (!drive.IsReady)
                    continue;
                string label = drive.VolumeLabel;
                // Example: a drive "E:\" labelled "TESTER" shows as "TESTER (E:\)". An empty label
                // shows just "E:\". Description is always the root path, here "E:\".
                drives.Add(new ExplorerFile(label == "" || label == drive.Name ? drive.Name : label + " (" + drive.Name + ")", drive.RootDirectory.FullName));
            }
            return drives;
        }

        /// <summary>
        /// Inside a folder the tick does nothing, so a change of drives appears only once the drive
        /// list is shown again.
        /// </summary>
        private void loadTimer_Tick(object sender, EventArgs e)
        {
            if (currentPath != null)
                return;
            List<ExplorerFile> drives = DriveList();
            List<ExplorerFile> shown = grid.DataSource as List<ExplorerFile>;
            // The lists are compared by root path in order. The grid is rebound only when a drive
            // appeared, vanished or moved, or when the grid holds something other than an
            // ExplorerFile list.
            if (shown == null || !drives.Select(d => d.Description).SequenceEqual(shown.Select(d => d.Description)))
                grid.DataSource = drives;
        }

        private void view_ItemDoubleClick(object sender, DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewItemDoubleClickEventArgs e)
        {
            // The focused row is read; a row that is not an ExplorerFile opens nothing.
            ExplorerFile item = view.GetRow(view.FocusedRowHandle) as ExplorerFile;
            if (item != null)
                Open(item.Description);
        }

        private void buttonBack_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (currentPath == null)
                return;
            // A drive root has no parent. Back from "E:\" returns to the drive list, while Back
            // from "E:\Jobs" opens "E:\".
            DirectoryInfo parent = new DirectoryInfo(currentPath).Parent;
            if (parent == null)
                ShowDrives();
            else
                Open(parent.FullName);
        }

        private void buttonHome_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowDrives();
        }

        private void NavBarControlView_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            string path;
            // Items that the host adds (testers) are not places of this view.
            if (NavBarControlView.SelectedLink == null || !places.TryGetValue(NavBarControlView.SelectedLink.Item, out path))
                return;
            // Only the Computer place maps to null.
            if (path == null)
                ShowDrives();
            else
                Open(path);
        }

        /// <summary>
        /// Filter options (all, passed, failed) and duplicate options (skip, rename) work as
        /// groups: one of each is checked.
        /// </summary>
        private void Option_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (checking)
                return;
            checking = true;
            BarCheckItem item = (BarCheckItem)sender;
            // The group is chosen by which item raised the event: Skip and Rename form one group,
            // and the three filter items the other.
            BarCheckItem[] group = item == OptSkip || item == OptRename ? new BarCheckItem[] { OptSkip, OptRename } : new BarCheckItem[] { OptAll, OptPassOnly, OptFailOnly };
            // Example: with All checked, checking Passed sets All off, Passed on and Failed off.
            // The events those changes raise return at the checking test.
            if (item.Checked)
            {
                foreach (BarCheckItem other in group)
                    other.Checked = other == item;
            }
            else if (!group.Any(other => other.Checked))
                item.Checked = true;
            checking = false;
        }

        private BarCheckItem CheckItem(string caption, bool isChecked)
        {
            BarCheckItem item = new BarCheckItem();
            item.Caption = caption;
            item.Checked = isChecked;
            item.CheckedChanged += new ItemClickEventHandler(Option_CheckedChanged);
            return item;
        }

        private static BarButtonItem ButtonItem(string caption)
        {
            BarButtonItem item = new BarButtonItem();
            item.Caption = caption;
            return item;
        }

        private static RibbonPageGroup Group(string text, params BarItem[] items)
        {
            RibbonPageGroup group = new RibbonPageGroup();
            group.Text = text;
            foreach (BarItem item in items)
                group.ItemLinks.Add(item);
            return group;
        }

        private NavBarItem Place(string caption, string path)
        {
            NavBarItem item = new NavBarItem();
            item.Caption = caption;
            // The path is stored against the item so a link click can map it back. Items the host
            // adds later have no entry here and are ignored on click.
            places.Add(item, path);
            NavBarControlView.Items.Add(item);
            return item;
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is disposed only on the managed-dispose path, which stops its ticks once
            // the control is gone.
            if (disposing)
                loadTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}

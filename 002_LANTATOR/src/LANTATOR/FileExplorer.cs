/*
 * Wraps one Winexplorer.WinExplorerView, docked to fill a DevExpress user control, and exposes it
 * to the host form. The properties hand out the inner view's check items, load buttons, close
 * button, ribbon, navigation bar and grid view, so the host can attach handlers and add items. The
 * methods pass opening a path, drive scanning, navigation bar queries and localized captions
 * straight to the view. InitializeComponent must run before any member is used, since every member
 * reads winExplorerView1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Winexplorer;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraBars.Ribbon;


namespace LANTATOR
{
    public partial class FileExplorer : DevExpress.XtraEditors.XtraUserControl
    {
        #region Constructor
        public FileExplorer()
        {
            InitializeComponent();
            // Hooked here so that disposing this control also shuts down the inner view.
            this.Disposed += new EventHandler(FileExplorer_Disposed);
        }
        #endregion

        #region FileExplorer_Disposed
        /// <summary>
        /// The view's load timer is disabled before the view is disposed.
        /// </summary>
        private void FileExplorer_Disposed(object sender, EventArgs e)
        {
            winExplorerView1.DisableLoadTimer();
            winExplorerView1.Dispose();
        }
        #endregion

        #region Navibar Check Items

        /// <summary>
        /// Read-only access to the view's own filter check items, so the host can subscribe to
        /// their events.
        /// </summary>
        public BarCheckItem OptAll
        {
            get{ return winExplorerView1.OptAll;}
        }

        public BarCheckItem OptPassOnly
        {
            get { return winExplorerView1.OptPassOnly; }
        }

        public BarCheckItem OptFailOnly
        {
            get { return winExplorerView1.OptFailOnly; }
        }

        public BarCheckItem OptSkip
        {
            get { return winExplorerView1.OptSkip; }
        }

        public BarCheckItem OptRename
        {
            get { return winExplorerView1.OptRename; }
        }
        #endregion

        #region Navibar Load Buttons

        /// <summary>
        /// The load buttons come from the view; what loading does is decided by whoever handles
        /// their clicks.
        /// </summary>
        public BarButtonItem ButtonLoadSelectedFolder
        {
            get { return winExplorerView1.ButtonLoadSelectedFolder; }
        }

        public BarButtonItem ButtonLoadLTI
        {
            get { return winExplorerView1.ButtonLoadLTI; }
        }

        public BarButtonItem ButtonLoadLTII
        {
            get{ return winExplorerView1.ButtonLoadLTII; }
        }

        #endregion

        #region Level
        /// <summary>
        /// Reports the view's Level value as it is, with no caching in this control.
        /// </summary>
        public int Level
        {
            get{ return winExplorerView1.Level;}
        }
        #endregion

        #region Open
        /// <summary>
        /// Forwards the path to the view unchanged.
        /// </summary>
        public void Open(string Path)
        {
            this.winExplorerView1.Open(Path);
        }
        #endregion

        #region Close Button
        public DevExpress.XtraBars.BarButtonItem CloseButton
        {
            get { return winExplorerView1.CloseButton; }
        }
        #endregion

        #region Scan Drive Control
        /// <summary>
        /// Both scanning methods return the view's own result without changing it.
        /// </summary>
        public bool StopScanningDrives()
        {
            return winExplorerView1.StopScanningDrives();
        }

        public bool StartScanningDrives()
        {
            return winExplorerView1.StartScanningDrives();
        }
        #endregion

        #region Shell Viewer
        /// <summary>
        /// This is the DevExpress grid view held inside the wrapper, a different type from
        /// Winexplorer.WinExplorerView.
        /// </summary>
        public DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView ShellViewer
        {
            get { return this.winExplorerView1.WinExplorerView1; }
        }
        #endregion

        #region RibbonControl
        public RibbonControl RibbonControl
        {
            get { return this.winExplorerView1.RibbonControlView; }
        }
        #endregion

        #region QuickAccessBar
        public NavBarControl QuickAccessBar
        {
            get { return this.winExplorerView1.NavBarControlView; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the view's result for adding the item to its navigation bar.
        /// </summary>
        public bool AddNavBarItem(NavBarItem NavBarItem)
        {
            return this.winExplorerView1.AddNavBarItem(NavBarItem);
        }

        /// <summary>
        /// Asks the view whether its navigation bar group already holds an item with this caption,
        /// so callers can avoid adding it twice.
        /// </summary>
        public bool HasItem(string Caption)
        {
            return this.winExplorerView1.NavBarGroupHasItemCaption(Caption);
        }
        #endregion

        #region Localize
        /// <summary>
        /// The view's Localize methods take their strings by position, so the argument order must
        /// match their parameter lists. TS.Back fills both of the first two slots.
        /// </summary>
        public void Localize(TranslatedStrings TS)
        {
            winExplorerView1.Localize(TS.Back , TS.Back ,TS.Panes ,TS.LayOuts ,TS.NavigationPane ,TS.ExtraLargeView ,TS.SmallIcons ,TS.LargeIcons,TS.MediumIcons,TS.List,TS.Tiles,TS.Content);
            winExplorerView1.Localize2(TS.Desktop ,TS.Downloads2 ,TS.RecentPlaces ,TS.MyDocuments ,TS.MyComputer2,TS.BackToHome ,TS.View3 ,TS.Skip ,TS.Rename,TS.LoadSelFolder ,TS.LoadLTI ,TS.LoadLT2 ,TS.LoadSelFolDisplayText,TS.LoadLT1DisplayText ,TS.LoadLT2DisplayText ,TS.Search2 ,TS.Duplicates ,TS.Load,TS.Favourites ,TS.RecentPlaces2);
        }
        #endregion

    }
}

/*
 * Shows a project's jobs as a DevExpress tree and turns right-click menus, clipboard text and
 * drag-and-drop into edits on the LRSProject held in Project. InitJobList builds a
 * JobsExplorerHelper that fills the tree. Most edits end by calling it again and reselecting the
 * affected folder by tag. Focus changes parse the node tag into _selectedJob and _jobType, which
 * the menu handlers then read, and events tell the host what happened. Cut, copy and drag all
 * encode the source job as one '|'-separated string with a marker prefix, and Paste decodes it to
 * move the job within the same database or copy it in from another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using Microsoft.VisualBasic;

namespace LANTATOR
{
    public partial class JobsExplorer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set through Project and must be assigned before InitJobList, because the helper and
        /// nearly every handler read it.
        /// </summary>
        private LRSProject _project = null;
        /// <summary>
        /// Created by InitJobList and set to null by ClearJobList. The Select* and state methods
        /// call it without a null check, so InitJobList must have run first.
        /// </summary>
        private JobsExplorerHelper TreeListHelper;
        /// <summary>
        /// Job ID from field 1 of the focused node's tag, or "" when the focused node is not a job.
        /// It is null until the first focus change.
        /// </summary>
        private string _selectedJob;
        /// <summary>
        /// Field 2 of the focused job's tag. It is exposed as SelectedJobType and passed along with
        /// JobSelected.
        /// </summary>
        private string _jobType;
        private string _selectedParentFolder;
        /// <summary>
        /// Hit info from the last mouse press, cleared on release. MouseMove starts a drag only
        /// while it is set.
        /// </summary>
        private TreeListHitInfo _info;


        internal LRSProject Project
        {
            get { return _project; }
            set { _project = value; }
        }


        #region "Declarations"
        /// <summary>
        /// Prefixes that mark text as a job cut/copy, a CSV copy or a drag. Paste and
        /// IsValidCopyOperation test the first '|' field against them.
        /// </summary>
        private string _copyJobIndication = "IDCCOPYJOB";
        private string _copyCSVIndication = "IDCCOPYCSV";
        private string _dragJobIndication = "IDCDRAGDROPJOB";
        public delegate void ParentOrNoJobClickedEventHandler();
        /// <summary>
        /// Raised when the project root, the wastebasket root or a node with no job ID gets focus.
        /// </summary>
        public event ParentOrNoJobClickedEventHandler ParentOrNoJobClicked;
        public delegate void JobSelectedEventHandler(string SelectedJob, string JobType);
        /// <summary>
        /// Raised with the job ID and type from the focused node's tag whenever a job gets focus.
        /// </summary>
        public event JobSelectedEventHandler JobSelected;
        public delegate void JobDeletedEventHandler(LRSFolder DeletedFolder);
        /// <summary>
        /// Raised by Remove with the folder sent to the wastebasket, whether or not the delete call
        /// returned true.
        /// </summary>
        public event JobDeletedEventHandler JobDeleted;
        public delegate void PasteItemClickedEventHandler();
        /// <summary>
        /// Raised by Paste when the text carries neither job marker, so the host can handle that
        /// content itself.
        /// </summary>
        public event PasteItemClickedEventHandler PasteItemClicked;
        public delegate void RefreshSelectedTestsListEventHandler();
        /// <summary>
        /// Raised by Delete before the folder is removed from the project.
        /// </summary>
        public event RefreshSelectedTestsListEventHandler RefreshSelectedTestsList;
        #endregion

        /// <summary>
        /// Wires the tree's focus, menu, drag and mouse events. DragNodes turns on the tree's own
        /// node dragging alongside the manual DoDragDrop in TlJobs_MouseMove.
        /// </summary>
        public JobsExplorer()
        {
            InitializeComponent();
            tlJobs.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeListJobsSelectionChanged);
            tlJobs.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);

            tlJobs.OptionsBehavior.DragNodes = true;
            tlJobs.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.TlJobs_BeforeDragNode);
            tlJobs.DragCancelNode += this.TlJobs_DragCancelNode;
            tlJobs.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.TlJobs_CalcNodeDragImageIndex);

            tlJobs.DragOver += this.TlJobs_DragOver;
            tlJobs.DragDrop += this.TlJobs_DragDrop;
            tlJobs.MouseMove += new MouseEventHandler(this.TlJobs_MouseMove);
            tlJobs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TlJobs_MouseUp);
            tlJobs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TlJobs_MouseDown);
        }

        /// <summary>
        /// Cancelling the event blocks in-place editing of tree cells.
        /// </summary>
        private void TlJobs_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void TlJobs_MouseUp(object sender, MouseEventArgs e)
        {
            _info = null;
        }

        private void TlJobs_MouseDown(object sender, MouseEventArgs e)
        {
            _info = tlJobs.CalcHitInfo(e.Location);
        }

        /// <summary>
        /// Starts an OLE drag only when a job is selected, the left button is down and the press
        /// landed on a row part (row, indent, cell, images or footers). A press on empty space
        /// leaves _info without a node, so no drag starts.
        /// </summary>
        private void TlJobs_MouseMove(object sender, MouseEventArgs e)
        {
            if (_selectedJob == "")
                return;

            if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left && _info != null && (_info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Row ||
                _info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.RowIndent || _info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell || _info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage || _info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.SelectImage || _info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.RowFooter || _info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.SummaryFooter))
            {
                if (_info != null && _info.Node != null)
                {
                    DragingObject dd = CreateDragingObject(_info.Node);
                    // Move is the only effect offered; the drop handler performs the paste itself.
                    tlJobs.DoDragDrop(dd, DragDropEffects.Move);
                }
            }

        }

        /// <summary>
        /// Packs the drag string under every column handle: the drag marker text, then '^', then
        /// the node's tag, e.g. "IDCDRAGDROPJOB|path|12|Room 1|3|DragDrop|4^4|12|3|4|2". Readers
        /// take only the first entry.
        /// </summary>
        private DragingObject CreateDragingObject(TreeListNode node)
        {
            DragingObject dd = new DragingObject();

            foreach (TreeListColumn c in this.tlJobs.Columns)
            {
                dd.Add(c.ColumnHandle, GetDragDropTagString() + "^" + node.Tag.ToString());
            }
            return dd;
        }
        /// <summary>
        /// A cancelled drag also clears the clipboard.
        /// </summary>
        private void TlJobs_DragCancelNode(object sender, EventArgs e)
        {
            Clipboard.Clear();
        }

        /// <summary>
        /// The tree's built-in node dragging is refused when no job is selected.
        /// </summary>
        private void TlJobs_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
            if (_selectedJob == "")
                e.CanDrag = false;
            else
                e.CanDrag = true;
        }

        /// <summary>
        /// Reads the drag string from a DragingObject, or from a dragged TreeListNode's tag when no
        /// DragingObject is present, and pastes it under the node at the drop point.
        /// </summary>
        private void TlJobs_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                TreeListNode TargetNode;

                TreeList tl = sender as TreeList;
                Point pt = tl.PointToClient(new Point(e.X, e.Y));
                string dragDrop;
                DragingObject dd;
                try
                {
                    dd = (DragingObject)e.Data.GetData("LANTATOR.DragingObject");
                    if (dd == null) //if it is a node drop and not a copy from external file or another instance dd == null and else if dd not null it is a copy
                        dragDrop = (e.Data.GetData(typeof(TreeListNode)) as TreeListNode).Tag.ToString();
                    else
                        dragDrop = (string)dd.Dictionary.First().Value;
                }
                catch (Exception dragDropException)
                {
                    // A payload that cannot be read is reported, and the drop is abandoned.
                    MessageBox.Show(dragDropException.Message);
                    return;
                }
                // Field 1 of the target's tag is its job ID, which becomes the parent of the
                // pasted job. Dropping where no node is hit throws on TargetNode.Tag and ends in
                // the outer empty catch, so nothing is pasted.
                TargetNode = tl.CalcHitInfo(pt).Node;
                string ParentFolderID = TargetNode.Tag.ToString().Split('|').GetValue(1).ToString();
                Paste(dragDrop, ParentFolderID);

                // Paste has already made the change, so no effect is reported back to the drag
                // source.
                e.Effect = DragDropEffects.None;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the cursor effect from GetDragDropEffect. It passes the node-tag half of the drag
        /// string and the second '|' field, which is the source database path. Data without a
        /// DragingObject throws here and leaves the effect unchanged.
        /// </summary>
        private void TlJobs_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                DragingObject dd = e.Data.GetData("LANTATOR.DragingObject") as DragingObject;
                string dragDrop = (string)((dd) as DragingObject).Dictionary.First().Value;
                e.Effect = GetDragDropEffect(sender as TreeList, GetDragDropTextPart(dragDrop, "LAST"), dragDrop.Split('|').GetValue(1).ToString());

            }
            catch
            {
            }
        }

        /// <summary>
        /// True when the text begins with the cut/copy job marker.
        /// </summary>
        private bool IsClipboardCopyText(string ClipboardText)
        {
            return ClipboardText.StartsWith(_copyJobIndication) == true;
        }
        /// <summary>
        /// True when the text begins with the drag marker.
        /// </summary>
        private bool IsClipBoardDragDropText(string ClipboardText)
        {
            return ClipboardText.StartsWith(_dragJobIndication) == true;
        }
        /// <summary>
        /// Splits drag text at '^'. "FIRST" returns the clipboard-style part, and any other
        /// selector returns the node-tag part. Text without '^' returns the selector word itself.
        /// </summary>
        private string GetDragDropTextPart(string DragDropString, string FIRSTorLAST)
        {
            if (!DragDropString.Contains("^"))
                return FIRSTorLAST;

            if (FIRSTorLAST == "FIRST")
                return (DragDropString.Split('^').GetValue(0).ToString());
            else
                return (DragDropString.Split('^').GetValue(1).ToString());
        }
        /// <summary>
        /// A source counts as local when its database path equals this project's FullDatabasePath.
        /// </summary>
        private bool IsCopyOperationLocal(string SourceProject)
        {
            return Equals(SourceProject, _project.FullDatabasePath);
        }
        /// <summary>
        /// Image index -1 hides the drag image. Index 1 is shown only when the same effect test
        /// used by DragOver allows a move.
        /// </summary>
        private void TlJobs_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList tl = sender as DevExpress.XtraTreeList.TreeList;
            string DragDropString = "";
            DragingObject dd = e.DragArgs.Data.GetData("LANTATOR.DragingObject") as DragingObject;
            if (dd == null)
            {
                e.ImageIndex = -1;
                return;
            }
            else
            {
                if (dd != null)
                    DragDropString = (string)((dd) as DragingObject).Dictionary.First().Value;
            }

            if (GetDragDropEffect(tl, GetDragDropTextPart(DragDropString, "LAST"), DragDropString.Split('|').GetValue(1).ToString()) == DragDropEffects.None)
                e.ImageIndex = -1;
            else
                e.ImageIndex = 1;
        }
        /// <summary>
        /// Decides whether the node under the mouse can take the dragged node and returns Move or
        /// None. Any parsing error also gives None.
        /// </summary>
        private DragDropEffects GetDragDropEffect(DevExpress.XtraTreeList.TreeList tl, string dragNodeTag, string SourceDragProject)
        {
            try
            {
                Point pt = tl.PointToClient(Control.MousePosition);
                TreeListNode TargetNode = tl.CalcHitInfo(pt).Node;
                if (dragNodeTag == "" || SourceDragProject == "")
                    return DragDropEffects.None;

                bool IsCopyLocal = IsCopyOperationLocal(SourceDragProject);
                TreeListNode SourceNode = null;

                string SourceIndent;
                string TargetIndent;
                string SourceNodeID;
                if (IsCopyLocal)
                {
                    // Within one database, the source node must exist in this tree and differ from
                    // both the target and its current parent. The target must also pass
                    // IsTargetNodeValidForDragDrop.
                    SourceNode = GetNodeByTag(dragNodeTag);
                    if (SourceNode != null && TargetNode != null && SourceNode != TargetNode && SourceNode.ParentNode != TargetNode &&
                        IsTargetNodeValidForDragDrop(TargetNode))
                    {
                        // Field 4 of both tags is compared as a number: source 3 onto target 2 is
                        // allowed, source 1 onto target 2 is refused.
                        SourceIndent = dragNodeTag.Split('|').GetValue(4).ToString();
                        TargetIndent = TargetNode.Tag.ToString().Split('|').GetValue(4).ToString();
                        if (Convert.ToInt32(SourceIndent) >= Convert.ToInt32(TargetIndent))
                        {
                            SourceNodeID = dragNodeTag.Split('|').GetValue(1).ToString();
                            string targetNodeID = TargetNode.Tag.ToString().Split('|').GetValue(3).ToString();
                            // GetJobHierarchy returns a comma-separated ID list for the source. A
                            // move is allowed only when the target's field 3 is not in that list,
                            // e.g. list "12,15,17" with target field "15" gives None.
                            string nodeHierarchy = _project.GetJobHierarchy(Convert.ToInt32(SourceNodeID), true);
                            string[] IDs = nodeHierarchy.Split(',');// get all IDs
                            if (IDs.Where(i => i == targetNodeID).Count() == 0)
                                return DragDropEffects.Move;
                        }
                    }
                }
                else
                {
                    // From another database the source is not in this tree, so only target
                    // validity and the field-4 comparison are checked.
                    if (dragNodeTag != "" && IsTargetNodeValidForDragDrop(TargetNode))
                    {
                        SourceIndent = dragNodeTag.Split('|').GetValue(4).ToString();
                        TargetIndent = TargetNode.Tag.ToString().Split('|').GetValue(4).ToString();
                        if (Convert.ToInt32(SourceIndent) >= Convert.ToInt32(TargetIndent))
                        {
                            return DragDropEffects.Move;
                        }
                    }
                }

                return DragDropEffects.None;
            }

            catch
            {
                return DragDropEffects.None;
            }
        }

        /// <summary>
        /// A drop target needs a '|' in its tag and must sit below root level. It must not be under
        /// the root whose first column shows the localized wastebasket name.
        /// </summary>
        private bool IsTargetNodeValidForDragDrop(TreeListNode TargetNode)
        {
            return TargetNode != null && TargetNode.Tag.ToString().Contains("|") == true && TargetNode.RootNode.GetDisplayText(0) != Utilities.TS.Wastebasket && TargetNode.Level > 0;
        }
        /// <summary>
        /// Rebuilds the tree from _project through a new helper, then reapplies the remembered
        /// test-count visibility and the column captions. Edits call it so the tree matches the
        /// project again.
        /// </summary>
        internal void InitJobList()
        {
            TreeListHelper = new JobsExplorerHelper(this.tlJobs, _project, ImageCollectionJobList);
            SetTestCountVisibility(_testCountVisibility);
            TreeListHelper.LocalizeColumns(Utilities.TS);
        }

        /// <summary>
        /// Turns the focused node into _selectedJob, _jobType and _selectedParentFolder and raises
        /// JobSelected. Nodes that are not jobs raise ParentOrNoJobClicked instead. Any exception
        /// is swallowed.
        /// </summary>
        public void treeListJobsSelectionChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                // Cleared first so every early return leaves no job selected.
                _selectedJob = "";
                if (tlJobs.FocusedNode == null)
                    return;
                if (tlJobs.FocusedNode.Tag == null)
                    return;

                string[] NodeTag = tlJobs.FocusedNode.Tag.ToString().Split("|".ToCharArray());

                bool LevelZero = false;
                // A tag whose field 1 is empty, e.g. "5||", is treated as a non-job node.
                if (tlJobs.FocusedNode.Tag.ToString().Contains("|") == true && tlJobs.FocusedNode.Tag.ToString().Split("|".ToCharArray()).Count() > 0)
                {
                    if (tlJobs.FocusedNode.Tag.ToString().Split("|".ToCharArray()).GetValue(1).ToString() == "")
                        LevelZero = true;
                }
                if (tlJobs.FocusedNode.Tag.ToString() == _project.Name || tlJobs.FocusedNode.Tag.ToString() == "WasteBasket" || LevelZero)
                {
                    if (ParentOrNoJobClicked != null)
                    {
                        ParentOrNoJobClicked();
                    }
                    return;
                }
                // Example: tag "4|12|3|4|2" gives job "12", _jobType "3" and _selectedParentFolder
                // "4".
                string NodeTagLastPart = tlJobs.FocusedNode.Tag.ToString();
                string JobID = NodeTagLastPart.Split("|".ToCharArray()).GetValue(1).ToString();
                _selectedParentFolder = NodeTagLastPart.Split("|".ToCharArray()).GetValue(3).ToString();
                _jobType = NodeTagLastPart.Split("|".ToCharArray()).GetValue(2).ToString();
                _selectedJob = JobID;

                if (JobSelected != null)
                {
                    JobSelected(_selectedJob, _jobType);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Builds the right-click menu for the node under the mouse. Setting FocusedNode first
        /// raises the focus-change handler, so _selectedJob matches that node before any item is
        /// added.
        /// </summary>
        private void treeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu is DevExpress.XtraTreeList.Menu.TreeListNodeMenu)
            {
                tlJobs.FocusedNode = ((DevExpress.XtraTreeList.Menu.TreeListNodeMenu)e.Menu).Node;
                // Nodes with empty text, or text containing "||", get no added items.
                if (tlJobs.FocusedNode.GetDisplayText(0) == "" || tlJobs.FocusedNode.GetDisplayText(0).Contains("||"))
                    return;
                MenuCollection[] menuItems = MenuCollection.GetAllMenuItems();
                // Below root level, the items depend on whether the node's root has the project
                // name as its tag. Entry 9, the parent trail, is added in both cases.
                if (tlJobs.FocusedNode.Level > 0)
                {
                    bool AtProjectLevel = ((tlJobs.FocusedNode.RootNode.Tag).ToString() == _project.Name);
                    string NodeTagString = tlJobs.FocusedNode.Tag.ToString();
                    // Field 4 of the tag decides which job types the Add submenu offers.
                    int NodeTagIndex = Convert.ToInt32(NodeTagString.Split(new char[] { '|' }).GetValue(4));
                    // Under the project root, a node that is not a job gets no items.
                    if (AtProjectLevel && _selectedJob == "")
                        return;
                    foreach (MenuCollection menuItem in menuItems)
                    {
                        // Under the project root, entries 0 to 6 are added. Entry 0 becomes a
                        // submenu of job types, and each item's Tag carries the type that
                        // AddJob_ItemClick reads back.
                        if (AtProjectLevel && menuItem.index <= 6)
                        {
                            if (menuItem.index == 0)
                            {
                                DevExpress.Utils.Menu.DXSubMenuItem subMenuItem = new DXSubMenuItem(MenuCollection.SubMenuParentCaption);
                                MenuCollection[] subMenuItems;

                                subMenuItems = MenuCollection.GetAddSubMenuItems(NodeTagIndex);
                                foreach (MenuCollection subMenu in subMenuItems)
                                {
                                    // Each child uses the handler mapped from the first entry's
                                    // caption. Its icon comes from the job-list image collection,
                                    // not the ribbon one.
                                    DevExpress.Utils.Menu.DXMenuItem childSubMenuItem = new DevExpress.Utils.Menu.DXMenuItem(subMenu.Caption,
                                        GetMenuFunctionByName(menuItems[0].Caption),
                                                 ImageCollectionJobList.Images[subMenu.ImageIndex])
                                    {
                                        Tag = subMenu.index
                                    };
                                    subMenuItem.Items.Add(childSubMenuItem);
                                }
                                ((DXSubMenuItem)e.Menu).Items.Add(subMenuItem);
                            }
                            else
                            {
                                DevExpress.Utils.Menu.DXMenuItem newMenuItem = new DevExpress.Utils.Menu.DXMenuItem(
                                    menuItem.Caption,
                                    GetMenuFunctionByName(menuItem.Caption),
                                    this.ribbonImageCollection.Images[menuItem.ImageIndex]);
                                // Entry 4 starts disabled and is enabled only when
                                // IsValidCopyOperation accepts the clipboard.
                                if (menuItem.index == 4)
                                {
                                    newMenuItem.Enabled = false;
                                    if (IsValidCopyOperation())
                                        newMenuItem.Enabled = true;
                                }

                                ((DXSubMenuItem)e.Menu).Items.Add(newMenuItem);
                            }
                        }
                        else if (!AtProjectLevel && menuItem.index >= 7 && menuItem.index < 9 && tlJobs.FocusedNode.Level == 1)
                        {
                            // Outside the project root, entries 7 and 8 appear only on level-1
                            // nodes, and nodes whose tag starts "-1||" are skipped.
                            string[] NodeTagParts = tlJobs.FocusedNode.Tag.ToString().Split("|".ToCharArray());
                            if (NodeTagParts[0] == "-1" && NodeTagParts[1] == "" && NodeTagParts[2] == "") continue;
                            DevExpress.Utils.Menu.DXMenuItem newMenuItem = new DevExpress.Utils.Menu.DXMenuItem(
                                    menuItem.Caption,
                                    GetMenuFunctionByName(menuItem.Caption),
                                    this.ribbonImageCollection.Images[menuItem.ImageIndex]);

                            ((DXSubMenuItem)e.Menu).Items.Add(newMenuItem);
                        }
                        else if (menuItem.index == 9)
                        {
                            ((DXSubMenuItem)e.Menu).Items.Add(GetParentTrailMenuItem(menuItem.Caption));
                        }
                    }
                }
                else
                {
                    // At root level only the project root gets the first entry. There _selectedJob
                    // is empty and the item has no Tag, so AddJob_ItemClick would use type 0 and
                    // parent 0.
                    if (tlJobs.FocusedNode.Tag.ToString() == _project.Name)
                    {
                        ((DXSubMenuItem)e.Menu).Items.Add(new DevExpress.Utils.Menu.DXMenuItem(
                                                            menuItems[0].Caption,
                                                            GetMenuFunctionByName(menuItems[0].Caption),
                                                             this.ribbonImageCollection.Images[menuItems[0].ImageIndex]));
                    }
                }
            }

        }
        /// <summary>
        /// Accepts clipboard text that starts with the job or CSV marker. A local cut or copy is
        /// refused when the source (field 2) is the selected job, or when SourceJobIsOneOfParents
        /// returns true for it and the selected job. Text with neither marker returns false.
        /// </summary>
        private bool IsValidCopyOperation()
        {
            string ClipboardText = Clipboard.GetText();
            if (ClipboardText.StartsWith(_copyJobIndication) || ClipboardText.StartsWith(_copyCSVIndication))
            {
                string[] items = ClipboardText.Split(new char[] { '|' });
                if (IsCopyOperationLocal(items[1]) && items[0] == _copyJobIndication)
                {
                    if (items[5] == "Cut" || items[5] == "Copy")
                    {
                        if (items[2] == _selectedJob || _project.SourceJobIsOneOfParents(Convert.ToInt32(items[2]), Convert.ToInt32(_selectedJob)))
                            return false;
                    }
                }
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// Returns a submenu titled with the caption. It holds one item whose text is the selected
        /// job's upward name trail followed by the project name in brackets.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem GetParentTrailMenuItem(string ItemCaption)
        {
            DevExpress.Utils.Menu.DXSubMenuItem TrailItem = new DevExpress.Utils.Menu.DXSubMenuItem(ItemCaption);
            DevExpress.Utils.Menu.DXMenuItem CaptionItem = new DevExpress.Utils.Menu.DXMenuItem(GetJobParentTrail(), GetMenuFunctionByName(ItemCaption), null);
            TrailItem.Items.Add(CaptionItem);
            return TrailItem;
        }
        private string GetJobParentTrail()
        {
            return _project.GetJobUpwardNameHierarchy(Convert.ToInt32(_selectedJob),false) + " [" + _project.Name + "]";
        }
        /// <summary>
        /// Maps a localized caption to its handler by comparing it with the Utilities.TS strings.
        /// An unmatched caption yields null, so that item gets no click handler.
        /// </summary>
        private EventHandler GetMenuFunctionByName(string MenuCaption)
        {
            if (MenuCaption == Utilities.TS.AddJob2)
                return new EventHandler(AddJob_ItemClick);
            else if (MenuCaption == Utilities.TS.EditTests)
                return new EventHandler(EditTests_ItemClick);
            else if (MenuCaption == Utilities.TS.Cut)
                return new EventHandler(Cut_ItemClick);
            else if (MenuCaption == Utilities.TS.Copy)
                return new EventHandler(Copy_ItemClick);
            else if (MenuCaption == Utilities.TS.Paste)
                return new EventHandler(Paste_ItemClick);
            else if (MenuCaption == Utilities.TS.Remove)
                return new EventHandler(Remove_ItemClick);
            else if (MenuCaption == Utilities.TS.Rename)
                return new EventHandler(Rename_ItemClick);
            else if (MenuCaption == Utilities.TS.Restore)
                return new EventHandler(Restore_ItemClick);
            else if (MenuCaption == Utilities.TS.DelFromPrj)
                return new EventHandler(Delete_ItemClick);
            else if (MenuCaption == Utilities.TS.ParentTrail)
                return new EventHandler(ParentTrail_ItemClick);

            else return null;
        }

        /// <summary>
        /// The parent trail's item selects the job's parent, or the project for a top-level job.
        /// </summary>
        private void ParentTrail_ItemClick(object sender, EventArgs e)
        {
            if (tlJobs.FocusedNode != null && tlJobs.FocusedNode.ParentNode != null)
                tlJobs.FocusedNode.ParentNode.Selected = true;
        }

        /// <summary>
        /// Cut and copy only put the marker string on the clipboard; nothing changes until Paste
        /// reads it back.
        /// </summary>
        private void Cut_ItemClick(object sender, EventArgs e)
        {
            Clipboard.SetText(GetCutCopyTagString(CopyCutMode.Cut));
        }
        private void Copy_ItemClick(object sender, EventArgs e)
        {
            Clipboard.SetText(GetCutCopyTagString(CopyCutMode.Copy));
        }
        /// <summary>
        /// Builds the six fields after the marker: database path, job ID, job name, folder type,
        /// operation and parent folder ID. Paste reads them as items[1] to items[6], e.g.
        /// "IDCCOPYJOB|path|12|Room 1|3|Cut|4".
        /// </summary>
        private string GetTagString(string OperationType)
        {
            return
            _project.FullDatabasePath + "|" +
            _selectedJob + "|" +
            SelectedJobName + "|" +
            SelectedJobFolderType + "|" +
            OperationType + "|" +
            _project.getFolder(Convert.ToInt32(_selectedJob)).ParentFolderID;
        }
        /// <summary>
        /// Empty when no job is selected. Otherwise the mode's enum name, "Cut" or "Copy", becomes
        /// the operation field.
        /// </summary>
        private string GetCutCopyTagString(CopyCutMode CopyCutType)
        {
            if (_selectedJob == "") return "";
            return _copyJobIndication + "|" + GetTagString(CopyCutType.ToString());
        }
        /// <summary>
        /// Same layout with operation "DragDrop", which Paste treats like Cut.
        /// </summary>
        private string GetDragDropTagString()
        {
            if (_selectedJob == "") return "";
            return _dragJobIndication + "|" + GetTagString("DragDrop");
        }
        /// <summary>
        /// The menu item's Tag is the job type, or 0 when absent. The new job goes under the
        /// selected job, or under 0 when none is selected. The tree is then rebuilt and focused on
        /// the new job.
        /// </summary>
        private void AddJob_ItemClick(object sender, EventArgs e)
        {
            object o = ((DXMenuItem)sender).Tag;
            int JobType = Convert.ToInt32(o == null ? "0" : o.ToString());
            string NewJobName = GetJobName();
            if (NewJobName == "")
                return;
            LRSFolder NewFolder = CreateJob(NewJobName, ((_selectedJob == "") ? 0 : Convert.ToInt32(_selectedJob)), JobType);

            if (NewFolder != null)
            {
                InitJobList();
                SelectFolder(NewFolder);
            }
        }
        /// <summary>
        /// Prompts at the mouse position; an empty result means no name was given.
        /// </summary>
        public static string GetJobName()
        {
            string NewJobName = IOFileHelper.GetUserString(Utilities.TS.NameOfJobQuest, Utilities.TS.JobName, Control.MousePosition.X, Control.MousePosition.Y);
            return NewJobName;
        }
        /// <summary>
        /// Returns null when naming is cancelled or saving throws. Otherwise the folder is saved to
        /// the database and then added to the project's list.
        /// </summary>
        public LRSFolder CreateJob(string NewJobName, int SelectedJob, int JobType)
        {
            LRSFolder Folder = null;
            NewJobName = VerifyJobName(NewJobName, SelectedJob, JobType);

            if (NewJobName == "")
                return null;
            try
            {
                Folder = new LRSFolder(0, NewJobName, -1, SelectedJob, JobType, 0);

                _project.SaveAFolder(Folder,false);
                _project.AddFolder(Folder);
            }
            catch
            {
                return null;
            }

            return Folder;
        }

        /// <summary>
        /// Prompts again, recursively, while the parent already has a child with that name. Returns
        /// the first unique name, or "" if nothing is entered.
        /// </summary>
        private string VerifyJobName(string NewJobName, int SelectedJob, int JobType)
        {
            if (_project.GetChildNameCount(SelectedJob, NewJobName) > 0)
            {
                XtraMessageBox.Show(Utilities.TS.ProvJobNamExisPlProvAnother, Utilities.TS.JobNameExists, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                NewJobName = GetJobName();
                if (NewJobName != "")
                    return VerifyJobName(NewJobName, SelectedJob, JobType);
                else return "";

            }
            else
                return NewJobName;
        }

        /// <summary>
        /// Opens MultiEditForm for the selected job and reopens it as long as it closes with Retry.
        /// Only OK applies the changes through GlobalUpdate and rebuilds the tree.
        /// </summary>
        private void EditTests_ItemClick(object sender, EventArgs e)
        {
            // By ID: jobs under different parents may share a name.
            LRSFolder Folder = _project.getFolder(Convert.ToInt32(_selectedJob));
            TestEdit test = new TestEdit();
            if (Folder != null)
            {
                test.id = Folder.FolderID;
                test.sFoldername = Folder.FolderName;
            }
            MultiEditForm TestEditForm = new MultiEditForm(test);
            DialogResult TestEditResult = DialogResult.Retry;
            while ((TestEditResult = TestEditForm.ShowDialog()) == DialogResult.Retry)
            { }

            if (TestEditResult == DialogResult.OK)
            {
                _project.GlobalUpdate(test);
                InitJobList();
                SelectFolder(Folder);
            }
        }
        /// <summary>
        /// Pastes the clipboard text under the selected job.
        /// </summary>
        internal void Paste_ItemClick(object sender, EventArgs e)
        {
            string ClipboardText = Clipboard.GetText();
            Paste(ClipboardText, _selectedJob);
        }
        /// <summary>
        /// Applies job text under SelectedJob. A local Cut or DragDrop moves the existing job to
        /// the new parent. A Copy, or any source from another database, creates a new job and
        /// copies the source's contents into it. Text without a job marker goes to
        /// PasteItemClicked.
        /// </summary>
        private void Paste(string ClipBoardText, string SelectedJob)
        {
            try
            {
                if (_selectedJob == "")
                    return;
                // Drag text keeps only the part before '^', which has the same layout as cut/copy
                // text.
                ClipBoardText = IsClipBoardDragDropText(ClipBoardText) == true ? GetDragDropTextPart(ClipBoardText, "FIRST") : ClipBoardText;

                string[] items = ClipBoardText.Split(new char[] { '|' });

                if (IsClipboardCopyText(items[0]) || IsClipBoardDragDropText(items[0]))
                {
                    LRSFolder NewFolder;
                    // For a move in the same database, the name is checked against the new
                    // parent's children. SwitchParentFolderID then moves the job from its old
                    // parent (items[6]) to SelectedJob under the possibly changed name.
                    if (IsCopyOperationLocal(items[1]) && (items[5] == "Cut" || items[5] == "DragDrop"))
                    {
                        string JobName = VerifyJobName(items[3], Convert.ToInt32(SelectedJob), Convert.ToInt32(items[4]));
                        if (JobName == "") return;

                        _project.SwitchParentFolderID(
                            Convert.ToInt32(items[6]),
                            items[3],
                            Convert.ToInt32(SelectedJob),
                            JobName
                            );
                        NewFolder = _project.getFolder(Convert.ToInt32(items[2]));
                    }
                    else
                    {
                        // Otherwise an empty job with the source's name and type is created first.
                        // CreateFolderCopy then fills it from the source database and job ID.
                        NewFolder = CreateJob(items[3], Convert.ToInt32(SelectedJob), Convert.ToInt32(items[4]));
                        if (NewFolder == null)
                            return;

                        bool result = _project.CreateFolderCopy(
                                items[1],
                                Convert.ToInt32(items[2]),
                                Convert.ToInt32(_selectedJob),
                                NewFolder.FolderID,
                                Convert.ToInt32(items[4]),
                                true);

                        // A Cut or DragDrop reaching this branch comes from another database.
                        // After a successful copy, the source job is deleted there and the user is
                        // told to refresh that instance.
                        if (result && (items[5] == "Cut" || items[5] == "DragDrop"))
                        {
                            DeleteFolder(items[1], Convert.ToInt32(items[2]));
                            XtraMessageBox.Show(Utilities.TS.DataMovedExternalRefreshSource, Utilities.TS.RefreshSourceInstance, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    // The project reloads its folders before the rebuild, so the tree and
                    // selection show the change. Clearing the clipboard keeps the same text from
                    // being pasted again.
                    _project.RefreshFolders();
                    InitJobList();
                    SelectFolder(NewFolder);
                    Clipboard.Clear();
                }
                else
                {
                    if (PasteItemClicked != null)
                    {
                        // The selected folder is captured before the host handles the paste and is
                        // reselected afterwards.
                        LRSFolder LastSelectedFolder = _project.getFolder(Convert.ToInt32(SelectedJob));
                        PasteItemClicked();
                        SelectFolder(LastSelectedFolder);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// After a Yes (No is the default button), sends the selected job to the wastebasket. On a
        /// successful delete, DoPostRemoveCorrection runs and the folders are reloaded.
        /// </summary>
        private void Remove_ItemClick(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(Utilities.TS.AreYoSurSendJobWastebkt, Utilities.TS.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            TreeListNode Node = tlJobs.Selection[0];
            if (_selectedJob != null)
            {
                LRSFolder Folder = _project.getFolder(Convert.ToInt32(_selectedJob));

                if (Folder != null)
                    if (_project.DeleteFolder(Folder,false,"",RestoreType.Full))
                    {
                        _project.DoPostRemoveCorrection(TreeListHelper.GetNodeTagValues(Node, '|', 1));
                        _project.RefreshFolders();
                    }
                if (JobDeleted != null)
                {
                    JobDeleted(Folder);
                }
                InitJobList();
                // The removed job is reselected by a tag whose parent field is -1.
                SelectFolder("-1|" + Folder.FolderID + "|");
            }
        }
        /// <summary>
        /// Prompts for a new name; an empty answer cancels. A name equal to the current one, or one
        /// already used by a sibling, shows a message and prompts again recursively.
        /// </summary>
        private void Rename_ItemClick(object sender, EventArgs e)
        {
            string NewName = Microsoft.VisualBasic.Interaction.InputBox(Utilities.TS.NewNameJobQuest, Utilities.TS.JobName, "", Control.MousePosition.X, Control.MousePosition.Y);

            if (NewName == "")
                return;
            LRSFolder Folder;
            if (tlJobs.FocusedNode.GetValue(0).ToString() == NewName)
            {
                XtraMessageBox.Show(Utilities.TS.ProvJobNamDiffPlProvAnother, Utilities.TS.JobNameExists, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Rename_ItemClick(null, null);
            }
            else
            {
                Folder = _project.getFolder(Convert.ToInt32(_selectedJob));
                if (_project.GetChildNameCount(Folder.ParentFolderID, NewName) > 0)
                {
                    XtraMessageBox.Show(Utilities.TS.ProvJobNamExistsPlProvAnother, Utilities.TS.JobNameExists, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Rename_ItemClick(null, null);
                }
                else
                {
                    Folder.FolderName = NewName;
                    // A Saved folder is switched to Update before saving; other states are left as
                    // they are.
                    if (Folder.State == Utilities.stateFlags.Saved) Folder.State = Utilities.stateFlags.Update;
                    _project.SaveAFolder(Folder,false);
                    InitJobList();
                    SelectFolder(Folder);
                }
            }
        }
        /// <summary>
        /// After a Yes, asks the project to restore the selected job from the wastebasket. If a
        /// folder is returned, the tree is reloaded and focused on it.
        /// </summary>
        private void Restore_ItemClick(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(Utilities.TS.AreYoSurRestSelJob, Utilities.TS.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            if (_selectedJob == "")
                return;
            string SelectedFolder = tlJobs.FocusedNode.GetValue(0).ToString();
            LRSFolder Folder = _project.getFolder(Convert.ToInt32(_selectedJob));
            if (Folder != null)
            {
                LRSFolder NewFolder = _project.RestoreFolderfromWB(Convert.ToInt32(_selectedJob));
                if (NewFolder != null)
                {
                    _project.RefreshFolders();
                    InitJobList();
                    SelectFolder(NewFolder);
                }
            }
        }
        /// <summary>
        /// After a Yes, deletes the selected job from the database. RefreshSelectedTestsList is
        /// raised before the delete, and a tag with fewer than two fields stops here.
        /// </summary>
        private void Delete_ItemClick(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(Utilities.TS.Areyousureyouwanttodelete, Utilities.TS.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            LRSFolder Folder = _project.getFolder(Convert.ToInt32(_selectedJob));
            string[] NodeTagValues = tlJobs.FocusedNode.Tag.ToString().Split("|".ToCharArray());
            if (RefreshSelectedTestsList != null)
            {
                RefreshSelectedTestsList();
            }
            if (NodeTagValues.Length < 2) return;
            DeleteFolder(_project.FullDatabasePath, Convert.ToInt32(_selectedJob));
            _project.RefreshFolders();
            InitJobList();
            // Focus moves to the second root node, the one LocalizeJobList labels as the
            // wastebasket.
            tlJobs.Nodes[1].Selected = true;
        }
        /// <summary>
        /// Takes a database path so Paste can also remove a moved job from another database.
        /// </summary>
        private void DeleteFolder(string SourceProjectPath, int SourceSelectedJob)
        {
            _project.DeleteFolder(SourceProjectPath, SourceSelectedJob, "");
        }
        /// <summary>
        /// Selects a folder through its "ParentID|FolderID|" tag, e.g. parent 4 and ID 12 give
        /// "4|12|".
        /// </summary>
        internal void SelectFolder(LRSFolder Folder)
        {
            TreeListHelper.SelectNodeByTag(GetFolderTag(Folder));
        }
        internal void SelectFolder(string Tag)
        {
            TreeListHelper.SelectNodeByTag(Tag);
        }
        private TreeListNode GetNodeByTag(string Tag)
        {
            return TreeListHelper.GetNodeByTag(Tag);
        }

        private string GetFolderTag(LRSFolder Folder)
        {
            return Folder.ParentID + "|" + Folder.FolderID + "|";

        }
        public string SelectedJobID
        {
            get { return _selectedJob; }
        }
        /// <summary>
        /// Text of the focused node's first column, or "" when nothing is focused.
        /// </summary>
        public string SelectedJobName
        {
            get
            {
                return tlJobs.FocusedNode == null ? "" : tlJobs.FocusedNode.GetValue(0).ToString();
            }
        }
        /// <summary>
        /// Renames the second root node to the localized wastebasket text; this needs at least two
        /// root nodes.
        /// </summary>
        internal void LocalizeJobList()
        {
            if (tlJobs.Nodes.Count > 1)
                tlJobs.Nodes[1].SetValue(0, Utilities.TS.Wastebasket);
        }
        internal void SelectFirstJob()
        {
            TreeListHelper.SelectFirstLevel1Node();
        }
        /// <summary>
        /// Remembered so InitJobList can reapply it to each new helper.
        /// </summary>
        bool _testCountVisibility;
        internal void SetTestCountVisibility(bool Visible)
        {
            _testCountVisibility = Visible;
            if (TreeListHelper != null) TreeListHelper.SetTestCountVisibility(Visible);
        }
        /// <summary>
        /// Drops the nodes and the helper. ObjectsAreNull is then true, and the helper-based
        /// methods need InitJobList again.
        /// </summary>
        internal void ClearJobList()
        {
            this.tlJobs.ClearNodes();
            TreeListHelper = null;
        }
        internal int NodesCount()
        {
            return this.tlJobs.Nodes.Count;
        }
        public string SelectedTag
        {
            get
            {
                return tlJobs.FocusedNode == null ? "" : tlJobs.FocusedNode.Tag.ToString();
            }
        }
        public bool ObjectsAreNull
        {
            get
            {
                return TreeListHelper == null ? true : false;
            }
        }
        internal void SelectNodeByName(string NodeName)
        {
            TreeListHelper.SelectNodeByName(NodeName);
        }
        internal void PreserveSelectedState()
        {
            TreeListHelper.PreserveSelectedState();
        }
        internal void RestoreSelectedState()
        {
            TreeListHelper.RestoreSelectedState();
        }

        public string SelectedJobType
        {
            get
            {
                return _jobType;
            }
        }
        /// <summary>
        /// Looks up the folder type in the project for the selected job, or returns "" when none is
        /// selected.
        /// </summary>
        public string SelectedJobFolderType
        {
            get
            {
                return _selectedJob == "" ? "" : _project.getFolder(Convert.ToInt32(_selectedJob)).FolderTypeID.ToString();
            }
        }
        /// <summary>
        /// The refresh button on the hidden main-menu bar rebuilds the tree.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {
            InitJobList();
        }
        #region Layout
        /// <summary>
        /// Focuses the first root node.
        /// </summary>
        internal void SelectRoot()
        {
            tlJobs.Nodes[0].Selected = true;
        }
        /// <summary>
        /// Always returns true; errors from the tree's layout save or load reach the caller.
        /// </summary>
        internal bool SaveLayoutToXML(string Path)
        {
            tlJobs.SaveLayoutToXml(Path);
            return true;
        }
        internal bool RestoreLayoutFromXML(string Path)
        {
            tlJobs.RestoreLayoutFromXml(Path);
            return true;
        }
        #endregion
        public string SelectedTests { get => SelectedTests1; set => SelectedTests1 = value; }
        string SelectedTests1 = null;
    }
}

// Stand-in for the DevExpress WinForms controls: DevExpress.XtraTreeList, a tree list as a real
// WinForms control over a TreeView. Each node keeps a value per column; a node shows the first
// visible column's text and the other visible columns' texts in brackets. Focus, label editing,
// mouse, drag and drop events and the node popup menu come from the TreeView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType
    {
        None,
        Button,
        Row,
        RowIndent,
        Cell,
        StateImage,
        SelectImage,
        RowFooter,
        SummaryFooter
    }

    public enum LineStyle
    {
        None,
        Flat
    }

    public enum SummaryItemType
    {
        None,
        Sum
    }

    public class BeforeDragNodeEventArgs : EventArgs
    {
        public bool CanDrag { get; set; } = true;
    }

    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);

    public class CalcNodeDragImageIndexEventArgs : EventArgs
    {
        internal CalcNodeDragImageIndexEventArgs(DragEventArgs dragArgs)
        {
            DragArgs = dragArgs;
        }

        public DragEventArgs DragArgs { get; }
        public int ImageIndex { get; set; }
    }

    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);

    /// <summary>
    /// Empty here, unlike the DevExpress args, which give the newly focused node and the old one.
    /// </summary>
    public class FocusedNodeChangedEventArgs : EventArgs
    {
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(TreeListMenu menu)
        {
            Menu = menu;
        }

        public TreeListMenu Menu { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
    }

    public class TreeListMultiSelection : ReadOnlyCollection<TreeListNode>
    {
        internal TreeListMultiSelection(IList<TreeListNode> nodes)
            : base(nodes)
        {
        }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
    }

    public class TreeListOptionsBehavior
    {
        readonly TreeList owner;

        internal TreeListOptionsBehavior(TreeList owner)
        {
            this.owner = owner;
        }

        public bool DragNodes
        {
            get { return owner.tree.AllowDrop; }
            set { owner.tree.AllowDrop = value; }
        }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    /// <summary>
    /// Only ShowRoot and ShowSummaryFooter are read here. The other flags change nothing, as there
    /// are no column cells, grid lines or indicator to draw.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool AutoWidth { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowSummaryFooter { get; set; }
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeList : Control, ISupportInitialize
    {
        internal readonly TreeView tree;
        readonly Label footer;
        TreeListNode focused;
        object stateImageList;
        int updateCount;
        bool syncing;

        public TreeList()
        {
            tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, LabelEdit = true };
            Controls.Add(tree);
            footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleRight };
            Controls.Add(footer);
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            OptionsBehavior = new TreeListOptionsBehavior(this);
            tree.AfterSelect += (s, e) =>
            {
                if (!syncing)
                    SetFocused(e.Node?.Tag as TreeListNode, false);
            };
            tree.BeforeLabelEdit += (s, e) =>
            {
                CancelEventArgs c = new CancelEventArgs();
                ShowingEditor?.Invoke(this, c);
                e.CancelEdit = c.Cancel;
            };
            tree.AfterLabelEdit += (s, e) =>
            {
                if (e.Label != null && e.Node.Tag is TreeListNode n)
                {
                    e.CancelEdit = true;
                    // The edited label becomes the value at index 0, whichever column is shown
                    // first, while DevExpress edits the focused cell.
                    n.SetValue(0, e.Label);
                }
            };
            tree.MouseDown += (s, e) =>
            {
                // A press selects its node at once (the TreeView selects on release), so a drag
                // that starts from it carries that node.
                TreeListHitInfo hit = CalcHitInfo(e.Location);
                if (e.Button == MouseButtons.Left && hit.Node != null && hit.HitInfoType != HitInfoType.Button)
                    SetFocused(hit.Node, true);
                OnMouseDown(e);
            };
            tree.MouseMove += (s, e) => OnMouseMove(e);
            tree.MouseUp += (s, e) => { OnMouseUp(e); ShowNodeMenu(e); };
            tree.Click += (s, e) => OnClick(e);
            tree.DoubleClick += (s, e) => OnDoubleClick(e);
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.DragEnter += (s, e) => OnDragEnter(e);
            tree.DragLeave += (s, e) => OnDragLeave(e);
            tree.DragDrop += (s, e) => OnDragDrop(e);
            tree.DragOver += (s, e) =>
            {
                OnDragOver(e);
                // The ImageIndex a handler sets is never read here, whereas DevExpress uses it to
                // pick the drop indicator.
                CalcNodeDragImageIndex?.Invoke(this, new CalcNodeDragImageIndexEventArgs(e));
            };
            // BeforeDragNode is only raised here: CanDrag is not read and no drag starts, so nodes
            // move only if a handler calls DoDragDrop. DevExpress drags nodes itself when
            // DragNodes is on and CanDrag is true.
            tree.ItemDrag += (s, e) => BeforeDragNode?.Invoke(this, new BeforeDragNodeEventArgs());
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; }
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public object MenuManager { get; set; }

        LineStyle treeLineStyle = LineStyle.Flat;

        public LineStyle TreeLineStyle
        {
            get { return treeLineStyle; }
            set { treeLineStyle = value; RefreshView(); }
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event BeforeDragNodeEventHandler BeforeDragNode;
        public event EventHandler DragCancelNode;
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
        public event CancelEventHandler ShowingEditor;

        // The images of the nodes' StateImageIndex (an ImageCollection or an ImageList).
        public object StateImageList
        {
            get { return stateImageList; }
            set
            {
                stateImageList = value;
                ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
                for (int i = 0; i < ImageSource.Count(value); i++)
                    images.Images.Add(ImageSource.Get(value, i) ?? new Bitmap(16, 16));
                tree.ImageList = images;
            }
        }

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set { SetFocused(value, true); }
        }

        /// <summary>
        /// Holds at most the focused node, since OptionsSelection.MultiSelect is never read and a
        /// node's Selected just follows focus. DevExpress keeps the selection apart from focus and
        /// allows several selected nodes.
        /// </summary>
        public TreeListMultiSelection Selection
        {
            get { return new TreeListMultiSelection(focused == null ? new TreeListNode[0] : new[] { focused }); }
        }

        internal void SetFocused(TreeListNode node, bool updateTree)
        {
            if (node == focused)
                return;
            focused = node;
            if (updateTree)
            {
                syncing = true;
                tree.SelectedNode = node?.view;
                syncing = false;
            }
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs());
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this, nodeData as object[] ?? new[] { nodeData });
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            return node;
        }

        public void ClearNodes()
        {
            Nodes.Clear();
        }

        public void ExpandAll()
        {
            tree.ExpandAll();
        }

        public TreeListNode FindNode(Predicate<TreeListNode> match)
        {
            return AllNodes(Nodes).FirstOrDefault(n => match(n));
        }

        internal static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (TreeListNode c in AllNodes(n.Nodes))
                    yield return c;
            }
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeViewHitTestInfo hit = tree.HitTest(pt);
            TreeListHitInfo info = new TreeListHitInfo { Node = hit.Node?.Tag as TreeListNode };
            switch (hit.Location)
            {
                case TreeViewHitTestLocations.Label:
                    info.HitInfoType = HitInfoType.Cell;
                    break;
                case TreeViewHitTestLocations.Image:
                    info.HitInfoType = HitInfoType.StateImage;
                    break;
                case TreeViewHitTestLocations.StateImage:
                    info.HitInfoType = HitInfoType.StateImage;
                    break;
                case TreeViewHitTestLocations.Indent:
                    info.HitInfoType = HitInfoType.RowIndent;
                    break;
                case TreeViewHitTestLocations.PlusMinus:
                    info.HitInfoType = HitInfoType.Button;
                    break;
                case TreeViewHitTestLocations.RightOfLabel:
                    info.HitInfoType = HitInfoType.Row;
                    break;
            }
            if (info.Node == null)
                info.HitInfoType = HitInfoType.None;
            return info;
        }

        void ShowNodeMenu(MouseEventArgs e)
        {
            TreeListNode node = e.Button == MouseButtons.Right ? CalcHitInfo(e.Location).Node : null;
            if (node == null)
                return;
            TreeListNodeMenu menu = new TreeListNodeMenu(node);
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menu));
            menu.ShowPopup(this, e.Location);
        }

        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
        {
            base.OnQueryContinueDrag(e);
            if (e.Action == DragAction.Cancel)
                DragCancelNode?.Invoke(this, EventArgs.Empty);
        }

        public void BeginUpdate()
        {
            updateCount++;
            tree.BeginUpdate();
        }

        public void EndUpdate()
        {
            tree.EndUpdate();
            if (--updateCount == 0)
                RefreshView();
        }

        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            EndUpdate();
        }

        public void BeginInit()
        {
            updateCount++;
        }

        public void EndInit()
        {
            if (--updateCount == 0)
                RefreshView();
        }

        // Shows the nodes' texts, the lines and the summary footer again.
        internal void RefreshView()
        {
            if (updateCount > 0)
                return;
            tree.ShowRootLines = OptionsView.ShowRoot;
            tree.ShowLines = TreeLineStyle != LineStyle.None && !false.Equals(LookAndFeel.GridSkin.Properties[DevExpress.Skins.GridSkins.OptShowTreeLine]);
            foreach (TreeListNode n in AllNodes(Nodes))
                n.ShowText();
            List<string> sums = new List<string>();
            foreach (TreeListColumn c in Columns.Where(c => c.Visible && c.SummaryFooter == SummaryItemType.Sum))
            {
                IEnumerable<TreeListNode> nodes = c.AllNodesSummary ? AllNodes(Nodes) : Nodes;
                decimal sum = nodes.Select(n => n.GetValue(c)).Where(v => v != null && !(v is DBNull)).Sum(v => Convert.ToDecimal(v));
                sums.Add(string.Format(c.SummaryFooterStrFormat ?? "{0}", sum));
            }
            footer.Text = string.Join("  ", sums);
            footer.Visible = OptionsView.ShowSummaryFooter && sums.Count > 0;
        }

        // The layout: the columns' visibility, place and width.
        public void SaveLayoutToStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Layout");
            doc.AppendChild(root);
            foreach (TreeListColumn c in Columns)
            {
                XmlElement e = doc.CreateElement("Column");
                e.SetAttribute("Name", c.Name);
                e.SetAttribute("Visible", c.Visible.ToString());
                e.SetAttribute("VisibleIndex", c.VisibleIndex.ToString());
                e.SetAttribute("Width", c.Width.ToString());
                root.AppendChild(e);
            }
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { CloseOutput = false, Indent = true }))
                doc.Save(w);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            using (XmlReader r = XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false }))
                doc.Load(r);
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Column"))
            {
                TreeListColumn c = Columns.FirstOrDefault(x => x.Name == e.GetAttribute("Name"));
                if (c == null)
                    continue;
                c.Width = int.Parse(e.GetAttribute("Width"));
                c.VisibleIndex = int.Parse(e.GetAttribute("VisibleIndex"));
                c.Visible = bool.Parse(e.GetAttribute("Visible"));
            }
        }

        public void SaveLayoutToXml(string xmlFile)
        {
            using (FileStream s = File.Create(xmlFile))
                SaveLayoutToStream(s);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            using (FileStream s = File.OpenRead(xmlFile))
                RestoreLayoutFromStream(s);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly TreeList owner;
        object[] values;
        int stateImageIndex = -1;
        internal readonly TreeNode view;
        internal TreeListNode parent;

        internal TreeListNode(TreeList owner, object[] values)
        {
            this.owner = owner;
            this.values = values;
            view = new TreeNode { Tag = this };
            Nodes = new TreeListNodes(owner, this);
            ShowText();
        }

        public object Tag { get; set; }
        public TreeListNodes Nodes { get; }
        /// <summary>
        /// Stored only, with no picture drawn for it, whereas DevExpress shows the SelectImageList
        /// picture at this index. Here StateImageIndex is drawn as the TreeView's node image.
        /// </summary>
        public int ImageIndex { get; set; } = -1;

        public int StateImageIndex
        {
            get { return stateImageIndex; }
            set
            {
                stateImageIndex = value;
                view.ImageIndex = view.SelectedImageIndex = value;
            }
        }

        public TreeListNode ParentNode
        {
            get { return parent; }
        }

        public TreeListNode RootNode
        {
            get { return parent == null ? this : parent.RootNode; }
        }

        public int Level
        {
            get { return parent == null ? 0 : parent.Level + 1; }
        }

        public bool Selected
        {
            get { return owner.FocusedNode == this; }
            set
            {
                if (value)
                    owner.FocusedNode = this;
                else if (Selected)
                    owner.FocusedNode = null;
            }
        }

        // A column given as its index, its field name or name, or the column itself.
        int IndexOf(object column)
        {
            if (column is int i)
                return i;
            if (column is TreeListColumn c)
                return c.ColumnHandle;
            string name = Convert.ToString(column);
            TreeListColumn found = owner.Columns.FirstOrDefault(x => x.FieldName == name) ?? owner.Columns.FirstOrDefault(x => x.Name == name);
            return found == null ? -1 : found.ColumnHandle;
        }

        public object GetValue(object column)
        {
            int i = IndexOf(column);
            return i >= 0 && i < values.Length ? values[i] : null;
        }

        public void SetValue(object column, object value)
        {
            int i = IndexOf(column);
            if (i < 0)
                return;
            if (i >= values.Length)
                Array.Resize(ref values, i + 1);
            values[i] = value;
            owner.RefreshView();
        }

        public string GetDisplayText(object column)
        {
            return Convert.ToString(GetValue(column));
        }

        internal void ShowText()
        {
            List<TreeListColumn> shown = owner.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            if (shown.Count == 0)
            {
                view.Text = GetDisplayText(0);
                return;
            }
            string text = GetDisplayText(shown[0]);
            if (shown.Count > 1)
                text += " (" + string.Join(", ", shown.Skip(1).Select(c => GetDisplayText(c))) + ")";
            view.Text = text;
        }
    }

    public class TreeListNodes : Collection<TreeListNode>
    {
        readonly TreeList owner;
        readonly TreeListNode parent;

        internal TreeListNodes(TreeList owner, TreeListNode parent)
        {
            this.owner = owner;
            this.parent = parent;
        }

        TreeNodeCollection Shown
        {
            get { return parent == null ? owner.tree.Nodes : parent.view.Nodes; }
        }

        protected override void InsertItem(int index, TreeListNode item)
        {
            base.InsertItem(index, item);
            item.parent = parent;
            Shown.Insert(index, item.view);
        }

        protected override void RemoveItem(int index)
        {
            TreeListNode node = this[index];
            if (owner.FocusedNode != null && (owner.FocusedNode == node || TreeList.AllNodes(node.Nodes).Contains(owner.FocusedNode)))
                owner.SetFocused(null, true);
            base.RemoveItem(index);
            Shown.Remove(node.view);
            node.parent = null;
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveItem(Count - 1);
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool FixedWidth { get; set; }
    }

    public class TreeListColumn
    {
        internal TreeList owner;
        bool visible;
        string caption = "";

        public string FieldName { get; set; } = "";
        public string Name { get; set; } = "";
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public bool AllNodesSummary { get; set; }
        public int MinWidth { get; set; }
        public int Width { get; set; } = 75;
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public DevExpress.XtraTreeList.SummaryItemType SummaryFooter { get; set; }
        public string SummaryFooterStrFormat { get; set; }

        /// <summary>
        /// Visible and VisibleIndex stay independent here. In DevExpress, showing a column gives it
        /// a VisibleIndex, and a VisibleIndex of -1 hides it.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; owner?.RefreshView(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; }
        }

        // The column's place in the tree list's Columns.
        public int ColumnHandle
        {
            get { return owner == null ? -1 : owner.Columns.IndexOf(this); }
        }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList owner;

        internal TreeListColumnCollection(TreeList owner)
        {
            this.owner = owner;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn c in columns)
                Add(c);
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.owner = owner;
        }
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    public class TreeListMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
    }

    // The menu of a node: the program adds its items in PopupMenuShowing.
    public class TreeListNodeMenu : TreeListMenu
    {
        internal TreeListNodeMenu(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }
}

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType
    {
        String,
        Integer
    }
}

// Stand-in for the DevExpress WinForms controls: bars, bar items, popup menus and ribbons
// (DevExpress.XtraBars, .XtraBars.Ribbon), shown as ToolStrip, MenuStrip, StatusStrip and
// ContextMenuStrip. A bar item can be shown in several places; each place is one ToolStripItem.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarAutoPopupMode
    {
        Default,
        OnlyMenu
    }

    public enum BarCanDockStyle
    {
        All,
        Bottom
    }

    public enum BarDockStyle
    {
        None,
        Top,
        Bottom
    }

    public enum BarItemLinkAlignment
    {
        Default,
        Left
    }

    public enum BarItemPaintStyle
    {
        Standard,
        CaptionGlyph
    }

    public enum BarItemVisibility
    {
        Always,
        Never
    }

    public enum BarLinkUserDefines
    {
        None,
        PaintStyle
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// This stub's arguments carry nothing, unlike DevExpress, whose ItemClickEventArgs gives
    /// handlers the clicked item and link (e.Item, e.Link).
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
    }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class BarItemLink
    {
        internal BarItemLink()
        {
        }
    }

    public class BarItem : Component
    {
        // The ToolStripItems that show this item, wherever it is placed.
        readonly List<ToolStripItem> views = new List<ToolStripItem>();
        string caption;
        Image glyph;
        bool enabled = true;
        BarItemVisibility visibility;
        SuperToolTip superTip;

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                UpdateViews();
            }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public Image Glyph
        {
            get { return glyph; }
            set
            {
                glyph = value;
                UpdateViews();
            }
        }

        /// <summary>
        /// Kept but never shown in this stub, whereas DevExpress ribbons draw large buttons with
        /// this image.
        /// </summary>
        public Image LargeGlyph { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                UpdateViews();
            }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                UpdateViews();
            }
        }

        public BarItemLinkAlignment Alignment { get; set; }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                UpdateViews();
            }
        }

        public StateAppearances ItemAppearance { get; } = new StateAppearances();

        public StateAppearances ItemInMenuAppearance { get; } = new StateAppearances();

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            OnClick();
        }

        public void Refresh()
        {
            UpdateViews();
            foreach (ToolStripItem view in views)
                view.Owner?.Update();
        }

        internal virtual void OnClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }

        // Adds the views of this item to a strip or menu; inMenu picks menu items over buttons.
        internal void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            foreach (ToolStripItem view in CreateViews(inMenu))
            {
                views.Add(view);
                target.Add(view);
                UpdateView(view);
            }
        }

        internal virtual ToolStripItem[] CreateViews(bool inMenu)
        {
            ToolStripItem view = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => OnClick();
            return new[] { view };
        }

        internal virtual void UpdateView(ToolStripItem view)
        {
            view.Text = caption;
            view.Image = glyph;
            view.Enabled = enabled;
            view.Available = visibility != BarItemVisibility.Never;
            view.ToolTipText = superTip?.ToText();
            // Only the normal state's back colour is applied here, so Pressed and the other
            // appearance settings have no effect, unlike DevExpress, which paints items with them.
            AppearanceObject normal = (view.Owner is ToolStripDropDown ? ItemInMenuAppearance : ItemAppearance).Normal;
            if (normal.Options.UseBackColor)
                view.BackColor = normal.BackColor;
        }

        void UpdateViews()
        {
            views.RemoveAll(v => v.IsDisposed);
            foreach (ToolStripItem view in views)
                UpdateView(view);
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Refresh();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs());
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripButton button)
                button.Checked = isChecked;
            else if (view is ToolStripMenuItem menuItem)
                menuItem.Checked = isChecked;
        }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem[] CreateViews(bool inMenu)
        {
            ToolStripLabel label = new ToolStripLabel();
            label.Click += (s, e) => OnClick();
            return new ToolStripItem[] { label };
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
        }
    }

    // An editor on a bar: the caption, then the value (a progress bar for a progress-bar editor).
    public class BarEditItem : BarItem
    {
        static readonly object EditorView = new object();
        object editValue;

        public RepositoryItem Edit { get; set; }

        public int Width { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                Refresh();
            }
        }

        internal override ToolStripItem[] CreateViews(bool inMenu)
        {
            ToolStripItem editor = Edit is RepositoryItemProgressBar ? new ToolStripProgressBar() : (ToolStripItem)new ToolStripLabel();
            editor.Tag = EditorView;
            if (Width > 0)
            {
                editor.AutoSize = false;
                editor.Width = Width;
            }
            return new ToolStripItem[] { new ToolStripLabel(), editor };
        }

        internal override void UpdateView(ToolStripItem view)
        {
            if (view.Tag != EditorView)
            {
                base.UpdateView(view);
                return;
            }
            view.Available = Visibility != BarItemVisibility.Never;
            if (view is ToolStripProgressBar bar)
            {
                int value = editValue is IConvertible c ? c.ToInt32(null) : 0;
                bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
            }
            else
            {
                view.Text = Convert.ToString(editValue);
            }
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        /// <summary>
        /// The user defines and paint style are dropped in this stub, so each link draws as its
        /// item's default, whereas DevExpress applies the given paint style, such as caption with
        /// glyph.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
        }

        internal BarItem Item { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (LinkPersistInfo link in links)
                Add(link);
        }
    }

    /// <summary>
    /// These options are stored but never read in this stub, so the strips ignore them, while
    /// DevExpress draws and customizes bars by them.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public BarAutoPopupMode AutoPopupMode { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// DockCol and DockRow are ignored in this stub: a strip's place comes only from its dock
        /// side and the order of Bars, unlike DevExpress, which positions each bar by them.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public bool Visible { get; set; } = true;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    }

    // The strip along one side of the form where the manager docks its bars.
    public class BarDockControl : Control
    {
    }

    public class BarDockControls : Collection<BarDockControl>
    {
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }
    }

    public class BarsCollection : Collection<Bar>
    {
        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
                Add(bar);
        }
    }

    // Builds a strip for each bar at EndInit: the main menu on a MenuStrip, the status bar on a
    // StatusStrip, others on a ToolStrip, placed in the dock control on the bar's side.
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public Control Form { get; set; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; } = new BarItems();
        public BarsCollection Bars { get; } = new BarsCollection();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Bars and links added after this call are not shown in this stub, while DevExpress
        /// updates its bars as they change; later caption, glyph and state changes still reach the
        /// strips.
        /// </summary>
        public void EndInit()
        {
            // A dock control is as high as its visible bars.
            foreach (BarDockControl dock in DockControls)
            {
                if (dock.Dock == DockStyle.Top || dock.Dock == DockStyle.Bottom)
                    dock.Height = 0;
            }
            foreach (Bar bar in Bars)
            {
                ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
                strip.Text = bar.Text;
                strip.Visible = bar.Visible;
                foreach (LinkPersistInfo link in bar.LinksPersistInfo)
                    link.Item.AddViews(strip.Items, false);
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                strip.Dock = side;
                Control host = Form;
                foreach (BarDockControl dock in DockControls)
                {
                    if (dock.Dock == side)
                        host = dock;
                }
                host?.Controls.Add(strip);
                if (host is BarDockControl && bar.Visible)
                    host.Height += strip.Height;
            }
        }
    }

    // A context menu of bar items (a ContextMenuStrip built at EndInit).
    public class PopupMenu : Component, ISupportInitialize
    {
        readonly ContextMenuStrip menu = new ContextMenuStrip();

        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            menu.Items.Clear();
            foreach (LinkPersistInfo link in LinksPersistInfo)
                link.Item.AddViews(menu.Items, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                menu.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonBarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }
    }

    public class RibbonPageGroupItemLinkCollection
    {
        readonly List<BarItem> items = new List<BarItem>();
        readonly Action<BarItem> added;

        internal RibbonPageGroupItemLinkCollection(Action<BarItem> added)
        {
            this.added = added;
        }

        internal IEnumerable<BarItem> Items
        {
            get { return items; }
        }

        public BarItemLink Add(BarItem item)
        {
            items.Add(item);
            added?.Invoke(item);
            return new BarItemLink();
        }
    }

    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Links added to a group appear only when its ribbon next rebuilds its pages at EndInit or
        /// MergeRibbon in this stub, whereas DevExpress shows them at once.
        /// </summary>
        public RibbonPageGroupItemLinkCollection ItemLinks { get; } = new RibbonPageGroupItemLinkCollection(null);
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
                Add(group);
        }
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages)
                Add(page);
        }
    }

    // The ribbon's status bar: a StatusStrip showing the linked items.
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            ItemLinks = new RibbonPageGroupItemLinkCollection(item => item.AddViews(Items, false));
        }

        public RibbonPageGroupItemLinkCollection ItemLinks { get; }

        public RibbonControl Ribbon { get; set; }
    }

    // A ribbon docked at the top: one tab per page, each a ToolStrip with the pages' groups
    // (built at EndInit and when another ribbon is merged in).
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl();
        readonly List<RibbonControl> merged = new List<RibbonControl>();

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
        }

        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public int MaxItemId { get; set; }
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonStatusBar StatusBar { get; set; }

        // Shows the pages of another ribbon in this one as well.
        public void MergeRibbon(RibbonControl ribbon)
        {
            merged.Add(ribbon);
            BuildPages();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            BuildPages();
        }

        void BuildPages()
        {
            foreach (TabPage old in tabs.TabPages)
                old.Dispose();
            tabs.TabPages.Clear();
            List<RibbonPage> pages = new List<RibbonPage>(Pages);
            foreach (RibbonControl ribbon in merged)
                pages.AddRange(ribbon.Pages);
            foreach (RibbonPage page in pages)
            {
                TabPage tab = new TabPage(page.Text);
                ToolStrip strip = new ToolStrip();
                strip.Dock = DockStyle.Fill;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (strip.Items.Count > 0)
                        strip.Items.Add(new ToolStripSeparator());
                    foreach (BarItem item in group.ItemLinks.Items)
                        item.AddViews(strip.Items, false);
                }
                tab.Controls.Add(strip);
                tabs.TabPages.Add(tab);
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    internal static class NamespaceMarker
    {
    }
}

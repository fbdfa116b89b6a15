// Stand-in for the DevExpress WinForms controls: the navigation bar (DevExpress.XtraNavBar), shown
// as a list of its items; clicking an item selects its link and raises LinkClicked.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarItem : Component
    {
        public string Caption { get; set; }

        public Image SmallImage { get; set; }
    }

    public class NavBarItemLink
    {
        internal NavBarItemLink(NavBarItem item)
        {
            Item = item;
        }

        public NavBarItem Item { get; }
    }

    /// <summary>
    /// The args carry nothing in this stub, unlike DevExpress, whose NavBarLinkEventArgs gives the
    /// clicked link as Link; here the link is found only through SelectedLink.
    /// </summary>
    public class NavBarLinkEventArgs : EventArgs
    {
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavItemCollection : Collection<NavBarItem>
    {
        readonly NavBarControl owner;

        internal NavItemCollection(NavBarControl owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, NavBarItem item)
        {
            base.InsertItem(index, item);
            owner.ShowItems();
        }

        protected override void SetItem(int index, NavBarItem item)
        {
            base.SetItem(index, item);
            owner.ShowItems();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.ShowItems();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.ShowItems();
        }
    }

    /// <summary>
    /// Items show in one flat list, unlike DevExpress, which shows them through the links of its
    /// groups.
    /// </summary>
    public class NavBarControl : Control
    {
        readonly ListView list = new ListView();
        readonly ImageList images = new ImageList();

        public NavBarControl()
        {
            Items = new NavItemCollection(this);
            list.Dock = DockStyle.Fill;
            list.View = View.List;
            list.MultiSelect = false;
            list.HideSelection = false;
            list.SmallImageList = images;
            list.Click += (s, e) => ClickSelected();
            Controls.Add(list);
        }

        public NavItemCollection Items { get; }

        public NavBarItemLink SelectedLink { get; private set; }

        public event NavBarLinkEventHandler LinkClicked;

        void ClickSelected()
        {
            if (list.SelectedItems.Count == 0)
                return;
            SelectedLink = new NavBarItemLink((NavBarItem)list.SelectedItems[0].Tag);
            LinkClicked?.Invoke(this, new NavBarLinkEventArgs());
        }

        internal void ShowItems()
        {
            list.BeginUpdate();
            list.Items.Clear();
            images.Images.Clear();
            foreach (NavBarItem item in Items)
            {
                ListViewItem row = new ListViewItem(item.Caption);
                row.Tag = item;
                if (item.SmallImage != null)
                {
                    images.Images.Add(item.SmallImage);
                    row.ImageIndex = images.Images.Count - 1;
                }
                list.Items.Add(row);
            }
            list.EndUpdate();
        }
    }
}

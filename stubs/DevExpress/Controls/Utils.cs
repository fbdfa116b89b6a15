// Stand-in for the DevExpress WinForms controls: image collections, gallery images, super tooltips,
// DX menus, skins and look-and-feel (DevExpress.Utils, .Images, .Utils.Menu, .Skins, .LookAndFeel).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    // The serialized images of a designer ImageStream; the program's resources carry none.
    public class ImageCollectionStreamer
    {
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        public ImageCollectionStreamer ImageStream { get; set; }

        public void InsertGalleryImage(string name, string galleryPath, Image image, int index)
        {
            Images.Insert(index, image ?? ImageCollectionImages.Blank(16), name);
        }

        public void InsertImage(Image image, string name, Type resourceType, int index)
        {
            Images.Insert(index, image ?? ImageCollectionImages.Blank(16), name);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ImageCollectionImages
    {
        readonly List<Image> images = new List<Image>();
        readonly List<string> keys = new List<string>();

        internal static Image Blank(int size)
        {
            return new Bitmap(size, size);
        }

        public Image this[int index]
        {
            get { return images[index]; }
        }

        public int Count
        {
            get { return images.Count; }
        }

        public int Add(Image image, string key)
        {
            images.Add(image);
            keys.Add(key);
            return images.Count - 1;
        }

        // The designer names images that came from the ImageStream; with no stream in the
        // resources, a blank image holds the named slot so that indexes stay as designed.
        public void SetKeyName(int index, string name)
        {
            while (images.Count <= index)
                Add(Blank(16), "");
            keys[index] = name;
        }

        internal void Insert(int index, Image image, string key)
        {
            index = Math.Max(0, Math.Min(index, images.Count));
            images.Insert(index, image);
            keys.Insert(index, key);
        }
    }

    public class ToolTipController : Component
    {
        public ToolTipController(IContainer container)
        {
            container.Add(this);
        }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
        public Image Image { get; set; }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
    }

    public class SuperToolTip
    {
        string title;
        string contents;

        public void Setup(SuperToolTipSetupArgs args)
        {
            title = args.Title.Text;
            contents = args.Contents.Text;
        }

        // The tooltip as plain text (title line, then contents).
        internal string ToText()
        {
            if (string.IsNullOrEmpty(title))
                return contents;
            if (string.IsNullOrEmpty(contents))
                return title;
            return title + Environment.NewLine + contents;
        }
    }
}

namespace DevExpress.Images
{
    // The DX image gallery. Its art is not available, so each image is a blank bitmap of the size
    // that the gallery path names (…_32x32.png or …_16x16.png).
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();

        public Image GetImage(string path)
        {
            int size = path != null && path.Contains("32x32") ? 32 : 16;
            return new Bitmap(size, size);
        }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        readonly string caption;
        readonly EventHandler click;
        readonly Image image;

        public DXMenuItem(string caption, EventHandler click, Image image)
        {
            this.caption = caption;
            this.click = click;
            this.image = image;
        }

        public bool Enabled { get; set; } = true;

        public object Tag { get; set; }

        // The WinForms menu item that shows this item; its click runs the item's handler.
        internal virtual ToolStripMenuItem CreateMenuItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(caption, image);
            item.Enabled = Enabled;
            if (click != null)
                item.Click += (s, e) => click(this, EventArgs.Empty);
            return item;
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem(string caption) : base(caption, null, null)
        {
        }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal override ToolStripMenuItem CreateMenuItem()
        {
            ToolStripMenuItem item = base.CreateMenuItem();
            foreach (DXMenuItem child in Items)
                item.DropDownItems.Add(child.CreateMenuItem());
            return item;
        }
    }

    // A context menu built from DX menu items (the base of the tree list's node menu).
    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() : base("")
        {
        }

        // Shows the items as a context menu at a point of the control; nothing shows when empty.
        internal void ShowPopup(Control control, Point location)
        {
            if (Items.Count == 0)
                return;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (DXMenuItem child in Items)
                menu.Items.Add(child.CreateMenuItem());
            menu.Closed += (s, e) => control.BeginInvoke(new MethodInvoker(menu.Dispose));
            menu.Show(control, location);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        // The application's look and feel; the skin name set here is kept, nothing paints with it.
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; }

        // The grid skin's settings for the control that owns this look and feel.
        internal readonly DevExpress.Skins.Skin GridSkin = new DevExpress.Skins.Skin();
    }
}

namespace DevExpress.Skins
{
    public class SkinProperties
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string name]
        {
            get { return values.TryGetValue(name, out object value) ? value : null; }
            set { values[name] = value; }
        }
    }

    public class Skin
    {
        public SkinProperties Properties { get; } = new SkinProperties();
    }

    public class GridSkins
    {
        public const string OptShowTreeLine = "ShowTreeLine";

        public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel)
        {
            return lookAndFeel.GridSkin;
        }
    }
}

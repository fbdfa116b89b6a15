// Stand-in for the DevExpress WinForms controls: DevExpress.XtraEditors.Repository, the editor
// settings that grid columns (ColumnEdit) and editors (Properties) carry.
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public enum ScrollThumbStyle
    {
        Rectangle,
        ArrowDownRight
    }

    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        // Raised when a setting changes, so that the editor showing this item can apply it.
        internal event System.EventHandler Changed;

        /// <summary>
        /// Here only the zoom track bar's Minimum, Maximum and Middle call this, and the other
        /// settings change without notice. DevExpress reports each property change.
        /// </summary>
        internal void OnChanged()
        {
            Changed?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Both do nothing in this stub, while DevExpress holds back applying settings until
        /// EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
                Add(item);
        }
    }

    public class PersistentRepository : Component
    {
        public PersistentRepository(IContainer container)
        {
            container.Add(this);
        }

        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    // A check box cell: shows Images[ImageIndexChecked/Unchecked] when Images is set, else the
    // display value text.
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public object DisplayValueChecked { get; set; }
        public object DisplayValueUnchecked { get; set; }
        public int ImageIndexChecked { get; set; } = -1;
        public int ImageIndexUnchecked { get; set; } = -1;
        public object Images { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public HorzAlignment GlyphAlignment { get; set; }
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
    }

    // A multi-line text cell.
    public class RepositoryItemMemoEdit : RepositoryItem
    {
    }

    // A picture cell: the value (an Image or the bytes of one) is shown as a picture.
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool ShowMenu { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public PictureSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemZoomTrackBar : RepositoryItem
    {
        int minimum, maximum = 10, middle;

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; OnChanged(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; OnChanged(); }
        }

        public int Middle
        {
            get { return middle; }
            set { middle = value; OnChanged(); }
        }

        public ScrollThumbStyle ScrollThumbStyle { get; set; }
    }
}

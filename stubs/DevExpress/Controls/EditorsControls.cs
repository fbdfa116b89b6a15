// Stand-in for the DevExpress WinForms controls: editor items, buttons and settings
// (DevExpress.XtraEditors.Controls).
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        UltraFlat
    }

    public enum ButtonPredefines
    {
        Combo
    }

    public enum CheckStyles
    {
        Standard,
        UserDefined
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        internal ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
                Add(button);
        }
    }

    // One value of an image combo box: the text and image shown for a cell value.
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; }
        public object Value { get; }
        public int ImageIndex { get; }
    }

    public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
    {
        public void AddRange(ImageComboBoxItem[] items)
        {
            foreach (ImageComboBoxItem item in items)
                Add(item);
        }
    }

    // The editors' string table. The stand-in's editors show no built-in strings, so the
    // localizer only records which one is active.
    public class Localizer
    {
        public static Localizer Active { get; set; } = new Localizer();

        public static Localizer CreateDefaultLocalizer()
        {
            return new Localizer();
        }
    }

    public class RadioGroupItem
    {
        string description;

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            this.description = description;
        }

        internal object Value { get; }

        // The radio button that shows this item, when a RadioGroup shows it.
        internal RadioButton Button;

        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                if (Button != null)
                    Button.Text = value;
            }
        }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        // Raised when items are added or removed, so the RadioGroup rebuilds its buttons.
        internal event EventHandler Changed;

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items)
                base.InsertItem(Count, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

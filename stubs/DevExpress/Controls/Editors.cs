// Stand-in for the DevExpress WinForms controls: the editors and containers of
// DevExpress.XtraEditors, each built on the nearest System.Windows.Forms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }

    /// <summary>
    /// DevExpress's XtraMessageBox shows its own skinned dialog; this stub passes every call
    /// straight to the standard Windows Forms MessageBox, so the caption, buttons, icon and default
    /// button appear in the system dialog.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        // Horizontal (and Default) grows the label with its text; None and Vertical keep the
        // designed size.
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                // In DevExpress, Vertical wraps the text to the label's width and grows the height
                // to fit; this stub has no wrapping mode, so Vertical turns AutoSize off just as
                // None does.
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
            }
        }

        protected override void OnCreateControl()
        {
            if (Appearance.Font != null)
                Font = Appearance.Font;
            if (Appearance.Options.UseForeColor)
                ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor)
                BackColor = Appearance.BackColor;
            HorzAlignment h = Appearance.TextOptions.HAlignment;
            VertAlignment v = Appearance.TextOptions.VAlignment;
            if (h != HorzAlignment.Default || v != VertAlignment.Default)
            {
                // ContentAlignment has one bit per cell: columns x1, x2, x4 in rows of 1, 16, 256.
                int column = h == HorzAlignment.Center ? 2 : h == HorzAlignment.Far ? 4 : 1;
                int row = v == VertAlignment.Center ? 16 : v == VertAlignment.Bottom ? 256 : 1;
                TextAlign = (ContentAlignment)(column * row);
            }
            base.OnCreateControl();
        }
    }

    public enum ImageLocation
    {
        Default,
        TopCenter
    }

    public class SimpleButton : Button
    {
        ImageLocation imageLocation;

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                if (value == ImageLocation.TopCenter)
                {
                    ImageAlign = ContentAlignment.TopCenter;
                    TextImageRelation = TextImageRelation.ImageAboveText;
                }
            }
        }
    }

    public class BaseEdit : Control, ISupportInitialize
    {
        object editValue;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                OnEditValueChanged();
            }
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }

    // A group of radio buttons, one for each item of Properties.Items; the chosen item's value is
    // the EditValue.
    public class RadioGroup : BaseEdit
    {
        int selectedIndex = -1;

        public RadioGroup()
        {
            Properties.Items.Changed += (s, e) => BuildButtons();
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        public event EventHandler SelectedIndexChanged;

        void BuildButtons()
        {
            SuspendLayout();
            Controls.Clear();
            int count = Properties.Items.Count;
            for (int i = 0; i < count; i++)
            {
                RadioGroupItem item = Properties.Items[i];
                int index = i;
                RadioButton button = new RadioButton();
                button.Text = item.Description;
                button.Checked = i == selectedIndex;
                button.CheckedChanged += (s, e) =>
                {
                    if (button.Checked)
                        Choose(index);
                };
                item.Button = button;
                Controls.Add(button);
            }
            ResumeLayout(false);
            PerformLayout();
        }

        void Choose(int index)
        {
            if (index == selectedIndex)
                return;
            selectedIndex = index;
            EditValue = Properties.Items[index].Value;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        // The buttons share the height evenly, one under the other.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int count = Controls.Count;
            if (count == 0)
                return;
            int rowHeight = ClientSize.Height / count;
            for (int i = 0; i < count; i++)
                Controls[i].SetBounds(4, i * rowHeight, Math.Max(0, ClientSize.Width - 8), rowHeight);
        }
    }

    public class ZoomTrackBarControl : BaseEdit
    {
        readonly TrackBar trackBar = new TrackBar();

        public ZoomTrackBarControl()
        {
            trackBar.AutoSize = false;
            trackBar.TickStyle = TickStyle.None;
            trackBar.Dock = DockStyle.Fill;
            trackBar.ValueChanged += (s, e) => EditValue = trackBar.Value;
            Properties.Changed += (s, e) => ApplyRange();
            Controls.Add(trackBar);
        }

        public RepositoryItemZoomTrackBar Properties { get; } = new RepositoryItemZoomTrackBar();

        public int Value
        {
            get { return trackBar.Value; }
        }

        protected override void OnEditValueChanged()
        {
            if (EditValue is IConvertible c)
            {
                int value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, c.ToInt32(null)));
                if (trackBar.Value != value)
                    trackBar.Value = value;
            }
            base.OnEditValueChanged();
        }

        // The range follows Properties, which the program may change at any time.
        void ApplyRange()
        {
            int max = Math.Max(Properties.Minimum, Properties.Maximum);
            if (trackBar.Minimum != Properties.Minimum || trackBar.Maximum != max)
                trackBar.SetRange(Properties.Minimum, max);
        }
    }

    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2
    }

    public enum SplitPanelVisibility
    {
        Both,
        Panel1,
        Panel2
    }

    // One side of a SplitContainerControl. With ShowCaption it shows its Text in a strip above
    // its controls.
    public class SplitGroupPanel : Panel
    {
        bool showCaption;

        public bool ShowCaption
        {
            get { return showCaption; }
            set
            {
                showCaption = value;
                PerformLayout();
                Invalidate();
            }
        }

        int CaptionHeight
        {
            get { return showCaption ? Font.Height + 6 : 0; }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int h = CaptionHeight;
                return new Rectangle(r.X, r.Y + h, r.Width, Math.Max(0, r.Height - h));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption)
                return;
            Rectangle strip = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.Control, strip);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, Text, bold, strip, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    // Two panels and a splitter, on a SplitContainer. Horizontal (the default) puts the panels side
    // by side; SplitterPosition is the size of the fixed panel (Panel1 unless FixedPanel is Panel2).
    public class SplitContainerControl : ContainerControl, ISupportInitialize
    {
        readonly SplitContainer split = new SplitContainer();
        bool horizontal = true;
        int splitterPosition = -1;
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        SplitPanelVisibility panelVisibility;
        bool applying;

        public SplitContainerControl()
        {
            split.Dock = DockStyle.Fill;
            split.Panel1MinSize = 0;
            split.Panel2MinSize = 0;
            split.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            split.Panel1.Controls.Add(Panel1);
            split.Panel2.Controls.Add(Panel2);
            split.SplitterMoved += (s, e) =>
            {
                if (!applying)
                    splitterPosition = FixedSize();
            };
            Panel1.Dock = DockStyle.Fill;
            Panel2.Dock = DockStyle.Fill;
            Controls.Add(split);
        }

        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();

        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();

        public bool Horizontal
        {
            get { return horizontal; }
            set
            {
                horizontal = value;
                split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
                ApplyPosition();
            }
        }

        public SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                split.FixedPanel = (System.Windows.Forms.FixedPanel)value;
                ApplyPosition();
            }
        }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set
            {
                splitterPosition = value;
                ApplyPosition();
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set
            {
                panelVisibility = value;
                split.Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                split.Panel2Collapsed = value == SplitPanelVisibility.Panel1;
                ApplyPosition();
            }
        }

        int Extent
        {
            get { return horizontal ? split.Width : split.Height; }
        }

        int FixedSize()
        {
            if (fixedPanel == SplitFixedPanel.Panel2)
                return Extent - split.SplitterDistance - split.SplitterWidth;
            return split.SplitterDistance;
        }

        // Places the splitter once the size is known; a position that does not fit is clamped.
        void ApplyPosition()
        {
            if (splitterPosition < 0 || panelVisibility != SplitPanelVisibility.Both)
                return;
            int max = Extent - split.SplitterWidth;
            if (max <= 0)
                return;
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? max - splitterPosition : splitterPosition;
            distance = Math.Max(0, Math.Min(max, distance));
            if (split.SplitterDistance == distance)
                return;
            applying = true;
            split.SplitterDistance = distance;
            applying = false;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            ApplyPosition();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplyPosition();
        }
    }
}

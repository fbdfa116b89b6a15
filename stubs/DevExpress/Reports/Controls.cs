// Stand-in for the DevExpress reporting library (XtraReports): the report controls. They hold the layout the
// designer code sets; ReportBuilder.cs lays them out and draws them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// The report controls hold the layout that is set on them. Each control collection makes a
    /// control added to it the child of its owner. Any font, colour, border, padding or alignment
    /// not set on a control is read from that parent, and then from its parent in turn, ending at
    /// fixed defaults.
    /// </summary>
    public delegate void PrintOnPageEventHandler(object sender, PrintOnPageEventArgs e);

    /// <summary>
    /// In this stub these arguments carry only PageIndex, while the DevExpress ones also give
    /// PageCount.
    /// </summary>
    public class PrintOnPageEventArgs : EventArgs
    {
        public PrintOnPageEventArgs(int pageIndex)
        {
            PageIndex = pageIndex;
        }

        public int PageIndex { get; private set; }
    }

    /// <summary>
    /// The DevExpress LineDirection also has Slant, which this stub lacks.
    /// </summary>
    public enum LineDirection
    {
        Horizontal,
        Vertical,
        BackSlant
    }

    /// <summary>
    /// Only Leave and Merge are given in this stub, while the DevExpress mode also has Suppress and
    /// SuppressAndShrink.
    /// </summary>
    public enum ProcessDuplicatesMode
    {
        Leave,
        Merge
    }

    /// <summary>A collection that sets the owner of what is added and takes AddRange.</summary>
    public class ReportCollection<T> : Collection<T>
    {
        private readonly Action<T> adopt;

        internal ReportCollection(Action<T> adopt)
        {
            this.adopt = adopt;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            if (adopt != null)
                adopt(item);
            base.InsertItem(index, item);
        }
    }

    public class XRControlCollection : ReportCollection<XRControl>
    {
        internal XRControlCollection(XRControl owner) : base(c => c.Parent = owner) { }
    }

    public class XRBindingCollection : ReportCollection<XRBinding>
    {
        internal XRBindingCollection() : base(null) { }
    }

    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
            : this(propertyName, dataSource, dataMember, "")
        {
        }

        /// <summary>
        /// This stub drops the dataSource argument, unlike DevExpress, whose binding keeps it as
        /// its DataSource.
        /// </summary>
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataMember = dataMember;
            FormatString = formatString;
        }

        internal string PropertyName { get; private set; }
        internal string DataMember { get; private set; }
        internal string FormatString { get; private set; }
    }

    public class XRControlStylePriority
    {
        public bool UseFont { get; set; }
        public bool UseTextAlignment { get; set; }
        public bool UseBorders { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UsePadding { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class XRControl : Component
    {
        private static readonly Font DefaultFont = new Font("Times New Roman", 9.75f);
        private Font font;
        private Color? foreColor, backColor, borderColor;
        private float? borderWidth;
        private BorderSide? borders;
        private PaddingInfo? padding;
        private TextAlignment? textAlignment;

        public XRControl()
        {
            Visible = true;
            WordWrap = true;
            Controls = new XRControlCollection(this);
            DataBindings = new XRBindingCollection();
            StylePriority = new XRControlStylePriority();
        }

        internal XRControl Parent { get; set; }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public bool Visible { get; set; }
        public bool WordWrap { get; set; }
        public bool CanGrow { get; set; }
        public bool KeepTogether { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public XRControlCollection Controls { get; private set; }
        public XRBindingCollection DataBindings { get; private set; }
        public XRControlStylePriority StylePriority { get; private set; }

        public float HeightF
        {
            get { return SizeF.Height; }
            set { SizeF = new SizeF(SizeF.Width, value); }
        }

        public float WidthF
        {
            get { return SizeF.Width; }
            set { SizeF = new SizeF(value, SizeF.Height); }
        }

        // Appearance not set on a control comes from its container, as in the designer.
        public Font Font
        {
            get { return font ?? (Parent != null ? Parent.Font : DefaultFont); }
            set { font = value; }
        }

        public Color ForeColor
        {
            get { return foreColor ?? (Parent != null ? Parent.ForeColor : Color.Black); }
            set { foreColor = value; }
        }

        public Color BackColor
        {
            get { return backColor ?? (Parent != null ? Parent.BackColor : Color.Transparent); }
            set { backColor = value; }
        }

        public Color BorderColor
        {
            get { return borderColor ?? (Parent != null ? Parent.BorderColor : Color.Black); }
            set { borderColor = value; }
        }

        public float BorderWidth
        {
            get { return borderWidth ?? (Parent != null ? Parent.BorderWidth : 1f); }
            set { borderWidth = value; }
        }

        public BorderSide Borders
        {
            get { return borders ?? (Parent != null ? Parent.Borders : BorderSide.None); }
            set { borders = value; }
        }

        public PaddingInfo Padding
        {
            get { return padding ?? (Parent != null ? Parent.Padding : new PaddingInfo()); }
            set { padding = value; }
        }

        public TextAlignment TextAlignment
        {
            get { return textAlignment ?? (Parent != null ? Parent.TextAlignment : TextAlignment.TopLeft); }
            set { textAlignment = value; }
        }

        internal RectangleF BoundsF
        {
            get { return new RectangleF(LocationFloat.X, LocationFloat.Y, SizeF.Width, SizeF.Height); }
        }

        public event PrintEventHandler BeforePrint;
        public event PrintOnPageEventHandler PrintOnPage;
        public event EventHandler AfterPrint;

        /// <summary>Fires BeforePrint; false when a handler cancels the print.</summary>
        internal bool RaiseBeforePrint()
        {
            if (BeforePrint == null)
                return true;
            PrintEventArgs e = new PrintEventArgs();
            BeforePrint(this, e);
            return !e.Cancel;
        }

        internal bool HasPrintOnPage { get { return PrintOnPage != null; } }

        internal void RaisePrintOnPage(int pageIndex)
        {
            if (PrintOnPage != null)
                PrintOnPage(this, new PrintOnPageEventArgs(pageIndex));
        }

        internal void RaiseAfterPrint()
        {
            if (AfterPrint != null)
                AfterPrint(this, EventArgs.Empty);
        }
    }

    public class XRLabel : XRControl
    {
        public bool AutoWidth { get; set; }
        public bool Multiline { get; set; }
        public ProcessDuplicatesMode ProcessDuplicatesMode { get; set; }
    }

    public class XRPageInfo : XRLabel
    {
        public string Format { get; set; }
        public PageInfo PageInfo { get; set; }
    }

    public class XRRichText : XRControl, ISupportInitialize
    {
        public string SerializableRtfString { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XRTableCell : XRLabel
    {
        public XRTableCell()
        {
            Weight = 1;
            RowSpan = 1;
        }

        public double Weight { get; set; }
        public int RowSpan { get; set; }
    }

    public class XRTableCellCollection : ReportCollection<XRTableCell>
    {
        internal XRTableCellCollection(XRControl owner) : base(c => c.Parent = owner) { }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow()
        {
            Weight = 1;
            Cells = new XRTableCellCollection(this);
        }

        public XRTableCellCollection Cells { get; private set; }
        public double Weight { get; set; }
    }

    public class XRTableRowCollection : ReportCollection<XRTableRow>
    {
        internal XRTableRowCollection(XRControl owner) : base(r => r.Parent = owner) { }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable()
        {
            Rows = new XRTableRowCollection(this);
        }

        public XRTableRowCollection Rows { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XRPictureBox : XRControl
    {
        private string imageUrl;

        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }

        public string ImageUrl
        {
            get { return imageUrl; }
            // This stub loads the picture at once, and only from a file that exists on disk, while
            // DevExpress also accepts a web address.
            set
            {
                imageUrl = value;
                if (!string.IsNullOrEmpty(value) && System.IO.File.Exists(value))
                    Image = Image.FromFile(value);
            }
        }
    }

    public class XRLine : XRControl
    {
        public XRLine()
        {
            LineWidth = 1;
        }

        public LineDirection LineDirection { get; set; }
        public int LineWidth { get; set; }
    }

    public class XRPageBreak : XRControl
    {
    }

    public class XRPanel : XRControl
    {
    }

    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }

    public class XRCrossBandControl : XRControl
    {
        public Band StartBand { get; set; }
        public Band EndBand { get; set; }
        public PointFloat StartPointFloat { get; set; }
        public PointFloat EndPointFloat { get; set; }
    }

    public class XRCrossBandBox : XRCrossBandControl
    {
    }

    public class XRCrossBandControlCollection : ReportCollection<XRCrossBandControl>
    {
        internal XRCrossBandControlCollection() : base(null) { }
    }
}

// Stand-in for the DevExpress reporting library (XtraReports): bands, groups and reports. A report walks its
// DataSource/DataMember row by row while ReportBuilder.cs builds the pages.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Bands, groups, reports and report parameters live here. A report keeps its bands in a
    /// collection that makes the report each band's parent, and a detail report without a
    /// DataSource of its own reads its parent's. This PageBreak enum lacks BeforeBand and
    /// AfterBand, which the DevExpress PageBreak has.
    /// </summary>
    public enum PageBreak
    {
        None,
        BeforeBandExceptFirstEntry,
        AfterBandExcludingEmptyDetails
    }

    /// <summary>
    /// Only None and WithFirstDetail are given in this stub, while the DevExpress GroupUnion also
    /// has WholePage.
    /// </summary>
    public enum GroupUnion
    {
        None,
        WithFirstDetail
    }

    public enum GroupFooterUnion
    {
        None,
        WithLastDetail
    }

    public enum XRColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>
    /// Avg is the only function in this stub, while the DevExpress SortingSummaryFunction has
    /// others, such as Sum and Count.
    /// </summary>
    public enum SortingSummaryFunction
    {
        Avg
    }

    public class XRGroupSortingSummary
    {
        public string FieldName { get; set; }
        public SortingSummaryFunction Function { get; set; }
        public bool IgnoreNullValues { get; set; }
    }

    public class GroupField
    {
        public GroupField(string fieldName) : this(fieldName, XRColumnSortOrder.Ascending) { }

        public GroupField(string fieldName, XRColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        internal string FieldName { get; private set; }
        internal XRColumnSortOrder SortOrder { get; private set; }
    }

    public class GroupFieldCollection : ReportCollection<GroupField>
    {
        internal GroupFieldCollection() : base(null) { }
    }

    public class Band : XRControl
    {
        public bool Expanded { get; set; }
        public PageBreak PageBreak { get; set; }
    }

    public class BandCollection : ReportCollection<Band>
    {
        internal BandCollection(XRControl owner) : base(b => b.Parent = owner) { }
    }

    public class DetailBand : Band
    {
        public bool KeepTogetherWithDetailReports { get; set; }
    }

    public class GroupHeaderBand : Band
    {
        public GroupHeaderBand()
        {
            GroupFields = new GroupFieldCollection();
        }

        public GroupFieldCollection GroupFields { get; private set; }
        public GroupUnion GroupUnion { get; set; }
        public int Level { get; set; }
        public bool RepeatEveryPage { get; set; }
        public XRGroupSortingSummary SortingSummary { get; set; }
    }

    public class GroupFooterBand : Band
    {
        public GroupFooterUnion GroupUnion { get; set; }
        internal int Level { get { return 0; } }
    }

    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }

    public class XtraReportBase : Band
    {
        private object dataSource;

        public XtraReportBase()
        {
            Bands = new BandCollection(this);
        }

        public BandCollection Bands { get; private set; }
        public string DataMember { get; set; }
        public string FilterString { get; set; }

        /// <summary>A detail report without a source of its own reads its parent's.</summary>
        public object DataSource
        {
            get
            {
                if (dataSource == null && this is DetailReportBand && Parent is XtraReportBase)
                    return ((XtraReportBase)Parent).DataSource;
                return dataSource;
            }
            set { dataSource = value; }
        }

        internal object OwnDataSource { get { return dataSource; } }

        /// <summary>The row being printed (a DataRowView), or null outside printing.</summary>
        internal object CurrentRow { get; set; }

        public object GetCurrentRow()
        {
            return CurrentRow;
        }

        public object GetCurrentColumnValue(string columnName)
        {
            DataRowView row = CurrentRow as DataRowView;
            if (row == null || !row.Row.Table.Columns.Contains(columnName))
                return null;
            return row[columnName];
        }
    }

    public class DetailReportBand : XtraReportBase
    {
        public int Level { get; set; }
    }

    public class XtraReport : XtraReportBase, ISupportInitialize
    {
        private ReportDocument document;

        public XtraReport()
        {
            Margins = new Margins(100, 100, 100, 100);
            PageWidth = 850;
            PageHeight = 1100;
            Parameters = new ParameterCollection();
            CrossBandControls = new XRCrossBandControlCollection();
        }

        public string Version { get; set; }
        public string DataSourceSchema { get; set; }
        public Margins Margins { get; set; }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public ParameterCollection Parameters { get; private set; }
        public XRCrossBandControlCollection CrossBandControls { get; private set; }

        public event EventHandler<EventArgs> DataSourceDemanded;

        internal bool StopRequested { get; set; }

        internal void RaiseDataSourceDemanded()
        {
            if (DataSourceDemanded != null)
                DataSourceDemanded(this, EventArgs.Empty);
        }

        public void StopPageBuilding()
        {
            StopRequested = true;
        }

        /// <summary>Builds the pages from the data source (runs the print events).</summary>
        public void CreateDocument()
        {
            document = new ReportBuilder(this).Build();
        }

        private ReportDocument Document
        {
            get
            {
                if (document == null)
                    CreateDocument();
                return document;
            }
        }

        /// <summary>
        /// In this stub the pages reach the PDF as pictures (see PdfPageWriter), while DevExpress
        /// exports their text and graphics.
        /// </summary>
        public void ExportToPdf(string path)
        {
            using (FileStream stream = File.Create(path))
                PdfPageWriter.Write(Document, stream);
        }

        /// <summary>
        /// This stub shows the standard WinForms PrintPreviewDialog, or a form of page pictures
        /// when no printer is installed, unlike DevExpress, which opens its own preview window.
        /// </summary>
        public void ShowPreview()
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                // The preview dialog needs a printer; without one the pages are shown as pictures.
                ShowPagePictures();
                return;
            }
            using (PrintDocument printDocument = Document.CreatePrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = printDocument;
                dialog.ShowDialog();
            }
        }

        private void ShowPagePictures()
        {
            using (Form form = new Form())
            {
                form.Text = "Preview";
                form.Size = new System.Drawing.Size(Math.Min(PageWidth + 60, 1000), 800);
                FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
                for (int i = 0; i < Document.Pages.Count; i++)
                    panel.Controls.Add(new PictureBox { Image = Document.RenderPage(i, 96), SizeMode = PictureBoxSizeMode.AutoSize, BorderStyle = BorderStyle.FixedSingle });
                form.Controls.Add(panel);
                form.ShowDialog();
                foreach (PictureBox box in panel.Controls)
                    box.Image.Dispose();
            }
        }

        public void Print()
        {
            using (PrintDocument printDocument = Document.CreatePrintDocument())
                printDocument.Print();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter : Component
    {
        private object value;
        private bool valueSet;

        public string Name { get; set; }
        public Type Type { get; set; }
        public string ValueInfo { get; set; }
        public bool Visible { get; set; }

        /// <summary>The value given, else ValueInfo read as Type.</summary>
        public object Value
        {
            get
            {
                if (valueSet || ValueInfo == null)
                    return value;
                try
                {
                    return Convert.ChangeType(ValueInfo, Type ?? typeof(string), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return ValueInfo;
                }
            }
            set
            {
                this.value = value;
                valueSet = true;
            }
        }
    }

    public class ParameterCollection : System.Collections.ObjectModel.Collection<Parameter>
    {
        public void AddRange(Parameter[] parameters)
        {
            foreach (Parameter p in parameters)
                Add(p);
        }
    }
}

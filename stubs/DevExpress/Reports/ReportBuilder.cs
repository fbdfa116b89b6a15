// Stand-in for the DevExpress reporting library (XtraReports): the document builder. It walks a report's data
// row by row (groups, detail reports over relations, sub-reports), fires the print events, evaluates the data
// bindings and lays the bands out top to bottom on pages. Units are hundredths of an inch.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    internal class ReportBuilder
    {
        private static readonly Graphics Measure = CreateMeasureGraphics();

        private readonly XtraReport root;
        private readonly ReportDocument doc;
        private readonly Dictionary<Band, int> printCount = new Dictionary<Band, int>();
        private readonly List<OpenBox> openBoxes = new List<OpenBox>();
        private readonly List<TextBrick> totalBricks = new List<TextBrick>();
        private readonly Dictionary<DataTable, DataView> tableViews = new Dictionary<DataTable, DataView>();
        private readonly Dictionary<DataTable, Dictionary<DataRow, DataRowView>> rowViews = new Dictionary<DataTable, Dictionary<DataRow, DataRowView>>();
        private ReportPage page;
        private float y, contentTop, contentBottom;
        private bool pendingBreak;

        public ReportBuilder(XtraReport root)
        {
            this.root = root;
            doc = new ReportDocument(root.PageWidth, root.PageHeight);
        }

        private bool Stopped { get { return root.StopRequested; } }

        public ReportDocument Build()
        {
            root.StopRequested = false;
            root.RaiseDataSourceDemanded();
            if (root.RaiseBeforePrint())
            {
                // The first page header shows the first row's values.
                List<DataRowView> rows = ResolveRows(root);
                root.CurrentRow = rows != null && rows.Count > 0 ? rows[0] : null;
                StartPage();
                PrintReport(root, root.Margins.Left);
                EndPage();
            }
            foreach (TextBrick brick in totalBricks)
                brick.Text = string.Format(brick.TotalFormat, brick.PageIndex + 1, doc.Pages.Count);
            foreach (DataView view in tableViews.Values)
                view.Dispose();
            return doc;
        }

        // ---- pages ----

        private void StartPage()
        {
            DevExpress.XtraSplashScreen.SplashScreenManager.ProcessEvents();
            page = new ReportPage();
            doc.Pages.Add(page);
            System.Drawing.Printing.Margins m = root.Margins;
            PlaceFixed(FindBand<TopMarginBand>(root), m.Left, 0);
            y = m.Top;
            contentTop = y;
            PageFooterBand footer = FindBand<PageFooterBand>(root);
            contentBottom = root.PageHeight - m.Bottom - (footer != null && footer.Visible ? footer.HeightF : 0);
            y += PlaceFixed(FindBand<PageHeaderBand>(root), m.Left, y);
            contentTop = y;
            foreach (OpenBox box in openBoxes)
            {
                box.Page = page;
                box.Top = contentTop;
            }
        }

        private void EndPage()
        {
            foreach (OpenBox box in openBoxes)
                AddBox(box, y);
            System.Drawing.Printing.Margins m = root.Margins;
            PlaceFixed(FindBand<PageFooterBand>(root), m.Left, contentBottom);
            PlaceFixed(FindBand<BottomMarginBand>(root), m.Left, root.PageHeight - m.Bottom);
        }

        private void NewPage()
        {
            EndPage();
            if (!Stopped)
                StartPage();
        }

        private void BreakIfContent()
        {
            if (y > contentTop)
                NewPage();
        }

        /// <summary>Prints a page band or margin band at a fixed place; returns its height.</summary>
        private float PlaceFixed(Band band, float x, float top)
        {
            if (band == null || !band.Visible || !band.RaiseBeforePrint() || !band.Visible)
                return 0;
            float height = 0;
            foreach (object item in BuildItems(band))
            {
                Segment segment = item as Segment;
                XRSubreport subreport = item as XRSubreport;
                if (subreport != null)
                {
                    // A sub-report in a page header (a job summary) flows from where it stands.
                    y = top + height;
                    PrintSubreport(subreport, x + subreport.LocationFloat.X);
                    height = y - top;
                }
                if (segment == null)
                    continue;
                AddToPage(segment, x, top + height);
                height += segment.Height;
            }
            band.RaiseAfterPrint();
            return height;
        }

        private void AddToPage(Segment segment, float x, float top)
        {
            int index = doc.Pages.Count - 1;
            foreach (Brick brick in segment.Bricks)
            {
                brick.Rect.Offset(x, top);
                TextBrick text = brick as TextBrick;
                if (text != null && text.PageSource != null)
                {
                    text.PageSource.RaisePrintOnPage(index);
                    text.Text = text.PageSource.Text;
                }
                if (text != null && text.TotalFormat != null)
                {
                    text.PageIndex = index;
                    totalBricks.Add(text);
                }
                page.Bricks.Add(brick);
            }
        }

        private void Place(Segment segment, float x)
        {
            if (Stopped)
                return;
            if (pendingBreak)
            {
                // An empty strip after a break is dropped, so a break with nothing after it adds no page.
                if (segment.Bricks.Count == 0)
                    return;
                pendingBreak = false;
                BreakIfContent();
            }
            if (y + Math.Max(segment.Height, segment.Bricks.Select(b => b.Rect.Bottom).DefaultIfEmpty(0).Max()) > contentBottom)
                BreakIfContent();
            if (Stopped)
                return;
            AddToPage(segment, x, y);
            y += segment.Height;
        }

        // ---- reports and bands ----

        private void PrintReport(XtraReportBase report, float x)
        {
            if (Stopped)
                return;
            List<DataRowView> rows = ResolveRows(report);
            if (rows != null && rows.Count == 0 && report is DetailReportBand)
                return;
            // Group levels, outermost first; a footer without a header closes a group of all rows.
            List<int> levels = report.Bands.OfType<GroupHeaderBand>().Select(h => h.Level)
                .Concat(report.Bands.OfType<GroupFooterBand>().Select(f => f.Level)).Distinct().OrderByDescending(l => l).ToList();
            List<GroupHeaderBand> headers = levels.Select(l => report.Bands.OfType<GroupHeaderBand>().FirstOrDefault(h => h.Level == l)).ToList();
            List<GroupFooterBand> footers = levels.Select(l => report.Bands.OfType<GroupFooterBand>().FirstOrDefault(f => f.Level == l)).ToList();
            PrintBand(FindBand<ReportHeaderBand>(report), x);
            int count = rows == null ? 1 : rows.Count;
            string[] previous = null;
            for (int i = 0; i < count && !Stopped; i++)
            {
                DataRowView row = rows == null ? null : rows[i];
                string[] keys = headers.Select(h => GroupKey(h, row)).ToArray();
                int changed = 0;
                if (previous != null)
                {
                    while (changed < keys.Length && keys[changed] == previous[changed])
                        changed++;
                    report.CurrentRow = rows[i - 1];
                    for (int k = levels.Count - 1; k >= changed; k--)
                        PrintBand(footers[k], x);
                }
                report.CurrentRow = row;
                for (int k = changed; k < levels.Count; k++)
                    PrintBand(headers[k], x);
                PrintBand(FindBand<DetailBand>(report), x);
                foreach (DetailReportBand detail in report.Bands.OfType<DetailReportBand>().OrderBy(d => d.Level))
                {
                    if (detail.Visible && detail.RaiseBeforePrint() && detail.Visible)
                        PrintReport(detail, x);
                }
                previous = keys;
            }
            if (previous != null)
            {
                for (int k = levels.Count - 1; k >= 0; k--)
                    PrintBand(footers[k], x);
            }
            PrintBand(FindBand<ReportFooterBand>(report), x);
            report.CurrentRow = null;
            openBoxes.RemoveAll(b => b.Owner == report);
        }

        private void PrintBand(Band band, float x)
        {
            if (band == null || Stopped || !band.Visible || !band.RaiseBeforePrint() || !band.Visible)
                return;
            int count;
            printCount.TryGetValue(band, out count);
            printCount[band] = count + 1;
            if (band.PageBreak == PageBreak.BeforeBandExceptFirstEntry && count > 0)
                pendingBreak = true;
            bool first = true;
            foreach (object item in BuildItems(band))
            {
                Segment segment = item as Segment;
                XRSubreport subreport = item as XRSubreport;
                if (segment != null)
                {
                    Place(segment, x);
                    if (first)
                        CrossBands(band, x, y - segment.Height);
                    first = false;
                }
                else if (subreport != null)
                    PrintSubreport(subreport, x + subreport.LocationFloat.X);
                else
                    pendingBreak = true;
            }
            if (band.PageBreak == PageBreak.AfterBandExcludingEmptyDetails)
                pendingBreak = true;
            band.RaiseAfterPrint();
        }

        private void PrintSubreport(XRSubreport subreport, float x)
        {
            XtraReport report = subreport.ReportSource;
            if (report == null || Stopped)
                return;
            report.StopRequested = false;
            report.RaiseDataSourceDemanded();
            // The demand may hide the sub-report (a summary shown once).
            if (!subreport.Visible || !report.RaiseBeforePrint())
                return;
            // A sub-report's page header (its column headings) prints once, at its start.
            PrintBand(FindBand<PageHeaderBand>(report), x);
            PrintReport(report, x);
        }

        private static T FindBand<T>(XtraReportBase report) where T : Band
        {
            return report.Bands.OfType<T>().FirstOrDefault();
        }

        private static string GroupKey(GroupHeaderBand header, DataRowView row)
        {
            if (row == null || header == null)
                return "";
            return string.Join("\u0001", header.GroupFields.Cast<GroupField>()
                .Where(f => row.Row.Table.Columns.Contains(f.FieldName))
                .Select(f => Convert.ToString(row[f.FieldName], CultureInfo.InvariantCulture)));
        }

        // ---- cross-band boxes ----

        private class OpenBox
        {
            public XRCrossBandControl Box;
            public XtraReport Owner;
            public ReportPage Page;
            public float Top, X;
        }

        private void CrossBands(Band band, float x, float bandTop)
        {
            XtraReport owner = OwnerReport(band);
            if (owner == null)
                return;
            foreach (XRCrossBandControl box in owner.CrossBandControls)
            {
                if (box.StartBand == band && box.Visible)
                    openBoxes.Add(new OpenBox { Box = box, Owner = owner, Page = page, Top = bandTop + box.StartPointFloat.Y, X = x + box.StartPointFloat.X });
            }
            foreach (OpenBox open in openBoxes.Where(b => b.Box.EndBand == band).ToList())
            {
                AddBox(open, bandTop + open.Box.EndPointFloat.Y);
                openBoxes.Remove(open);
            }
        }

        private void AddBox(OpenBox open, float bottom)
        {
            if (open.Page != page || bottom <= open.Top)
                return;
            Brick brick = new FrameBrick();
            brick.Rect = new RectangleF(open.X, open.Top, open.Box.WidthF, bottom - open.Top);
            brick.SetFrame(open.Box);
            brick.Borders = BorderSide.All;
            page.Bricks.Add(brick);
        }

        private static XtraReport OwnerReport(XRControl control)
        {
            while (control != null && !(control is XtraReport))
                control = control.Parent;
            return (XtraReport)control;
        }

        // ---- data ----

        private List<DataRowView> ResolveRows(XtraReportBase report)
        {
            string member = report.DataMember ?? "";
            XtraReportBase parent = report.Parent as XtraReportBase;
            DataTable table = null;
            HashSet<DataRow> subset = null;
            if (report is DetailReportBand && report.OwnDataSource == null && parent != null)
            {
                DataRowView parentRow = parent.CurrentRow as DataRowView;
                if (parentRow == null)
                    return new List<DataRowView>();
                table = parentRow.Row.Table;
                string rest = member;
                string parentMember = parent.DataMember ?? "";
                if (parentMember.Length > 0 && rest.StartsWith(parentMember + "."))
                    rest = rest.Substring(parentMember.Length + 1);
                else if (rest.StartsWith(table.TableName + "."))
                    rest = rest.Substring(table.TableName.Length + 1);
                IEnumerable<DataRow> rows = new[] { parentRow.Row };
                foreach (string name in rest.Split('.'))
                {
                    DataRelation relation = FindRelation(table, name);
                    if (relation == null)
                        return new List<DataRowView>();
                    rows = rows.SelectMany(r => r.GetChildRows(relation)).ToList();
                    table = relation.ChildTable;
                }
                subset = new HashSet<DataRow>(rows);
            }
            else
            {
                object source = report.DataSource;
                DataSet set = source as DataSet;
                if (source is DataView)
                {
                    table = ((DataView)source).Table;
                    subset = new HashSet<DataRow>(((DataView)source).Cast<DataRowView>().Select(v => v.Row));
                }
                else if (source is DataTable)
                    table = (DataTable)source;
                else if (set != null)
                {
                    string[] names = member.Split('.');
                    table = set.Tables.Contains(names[0]) ? set.Tables[names[0]] : (set.Tables.Count > 0 ? set.Tables[0] : null);
                    for (int i = 1; i < names.Length && table != null; i++)
                    {
                        DataRelation relation = FindRelation(table, names[i]);
                        table = relation == null ? null : relation.ChildTable;
                    }
                    if (table == null)
                        return new List<DataRowView>();
                }
                else
                    return null;
            }
            DataRow[] selected;
            try
            {
                selected = table.Select(FilterExpression(report), SortExpression(report, table));
            }
            catch (Exception)
            {
                // A filter the data table cannot read leaves the rows unfiltered.
                selected = table.Select("", SortExpression(report, table));
            }
            return selected.Where(r => subset == null || subset.Contains(r)).Select(RowView).ToList();
        }

        /// <summary>The DataRowView of a row, from one unfiltered view kept for each table.</summary>
        private DataRowView RowView(DataRow row)
        {
            Dictionary<DataRow, DataRowView> map;
            if (!rowViews.TryGetValue(row.Table, out map) || !map.ContainsKey(row))
            {
                DataView view;
                if (!tableViews.TryGetValue(row.Table, out view))
                    tableViews[row.Table] = view = new DataView(row.Table);
                rowViews[row.Table] = map = view.Cast<DataRowView>().ToDictionary(v => v.Row);
            }
            return map[row];
        }

        private static DataRelation FindRelation(DataTable table, string name)
        {
            foreach (DataRelation relation in table.ChildRelations)
            {
                if (relation.RelationName == name)
                    return relation;
            }
            foreach (DataRelation relation in table.ChildRelations)
            {
                if (relation.ChildTable.TableName == name)
                    return relation;
            }
            return null;
        }

        /// <summary>The FilterString with ?Parameter replaced by the parameter's value, as a RowFilter.</summary>
        private static string FilterExpression(XtraReportBase report)
        {
            if (string.IsNullOrEmpty(report.FilterString))
                return "";
            XtraReport owner = OwnerReport(report);
            return Regex.Replace(report.FilterString, @"\?(\w+)", m =>
            {
                Parameter parameter = owner == null ? null : owner.Parameters.FirstOrDefault(p => p.Name == m.Groups[1].Value);
                return Literal(parameter == null ? null : parameter.Value);
            });
        }

        private static string Literal(object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            if (value is string)
                return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is bool)
                return (bool)value ? "true" : "false";
            if (value is DateTime)
                return "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string SortExpression(XtraReportBase report, DataTable table)
        {
            IEnumerable<string> parts = report.Bands.OfType<GroupHeaderBand>().OrderByDescending(h => h.Level)
                .SelectMany(h => h.GroupFields.Cast<GroupField>())
                .Where(f => f.SortOrder != XRColumnSortOrder.None && table.Columns.Contains(f.FieldName))
                .Select(f => "[" + f.FieldName + "]" + (f.SortOrder == XRColumnSortOrder.Descending ? " DESC" : " ASC"));
            return string.Join(", ", parts);
        }

        private static void ApplyBindings(XRControl control)
        {
            foreach (XRBinding binding in control.DataBindings)
            {
                if (binding.PropertyName != "Text")
                    continue;
                object value = BoundValue(control, binding.DataMember ?? "");
                if (value == null || value is DBNull)
                    control.Text = "";
                else if (!string.IsNullOrEmpty(binding.FormatString))
                    control.Text = string.Format(binding.FormatString, value);
                else
                    control.Text = Convert.ToString(value);
            }
        }

        /// <summary>Reads "Table.Relation.Column" from the innermost report whose current row holds it.</summary>
        private static object BoundValue(XRControl control, string path)
        {
            for (XRControl p = control.Parent; p != null; p = p.Parent)
            {
                XtraReportBase report = p as XtraReportBase;
                DataRowView view = report == null ? null : report.CurrentRow as DataRowView;
                if (view == null)
                    continue;
                DataRow row = view.Row;
                string rest = path;
                string member = report.DataMember ?? "";
                if (member.Length > 0 && rest.StartsWith(member + "."))
                    rest = rest.Substring(member.Length + 1);
                else if (rest.StartsWith(row.Table.TableName + "."))
                    rest = rest.Substring(row.Table.TableName.Length + 1);
                string[] names = rest.Split('.');
                for (int i = 0; i < names.Length - 1 && row != null; i++)
                {
                    DataRelation relation = FindRelation(row.Table, names[i]);
                    DataRow[] children = relation == null ? new DataRow[0] : row.GetChildRows(relation);
                    row = children.Length > 0 ? children[0] : null;
                }
                string column = names[names.Length - 1];
                if (row != null && row.Table.Columns.Contains(column))
                    return row[column];
            }
            // A path that names no table of the data (a sub-report fed a table of its own) reads
            // its column from the innermost row that has it.
            string last = path.Substring(path.LastIndexOf('.') + 1);
            for (XRControl p = control.Parent; p != null; p = p.Parent)
            {
                DataRowView view = p is XtraReportBase ? ((XtraReportBase)p).CurrentRow as DataRowView : null;
                if (view != null && view.Row.Table.Columns.Contains(last))
                    return view[last];
            }
            return null;
        }

        // ---- band content ----

        private class Segment
        {
            public readonly List<Brick> Bricks = new List<Brick>();
            public float Height;
        }

        /// <summary>
        /// Runs bindings and BeforePrint on the band's controls, then cuts the band at its sub-reports and
        /// page breaks: the result holds Segments (bricks relative to the segment top), XRSubreports and
        /// XRPageBreaks in print order.
        /// </summary>
        private List<object> BuildItems(Band band)
        {
            HashSet<XRControl> hidden = new HashSet<XRControl>();
            List<XRControl> visible = new List<XRControl>();
            foreach (XRControl control in band.Controls)
            {
                if (Prepare(control, hidden))
                    visible.Add(control);
            }
            List<XRControl> splitters = visible.Where(c => c is XRSubreport || c is XRPageBreak)
                .OrderBy(c => c.LocationFloat.Y).ToList();
            List<XRControl> others = visible.Except(splitters).OrderBy(c => c.LocationFloat.Y).ToList();
            List<object> items = new List<object>();
            float start = 0;
            for (int k = 0; k <= splitters.Count; k++)
            {
                bool last = k == splitters.Count;
                float end = last ? Math.Max(start, band.HeightF) : splitters[k].LocationFloat.Y;
                List<XRControl> members = others.Where(c => SegmentIndex(c, splitters) == k).ToList();
                items.Add(BuildSegment(members, start, Math.Max(0, end - start), hidden));
                if (!last)
                {
                    items.Add(splitters[k]);
                    start = splitters[k] is XRPageBreak ? splitters[k].LocationFloat.Y : splitters[k].BoundsF.Bottom;
                }
            }
            return items;
        }

        private static int SegmentIndex(XRControl control, List<XRControl> splitters)
        {
            return splitters.Count(s => (s is XRPageBreak ? s.LocationFloat.Y : s.BoundsF.Bottom) <= control.LocationFloat.Y);
        }

        private bool Prepare(XRControl control, HashSet<XRControl> hidden)
        {
            ApplyBindings(control);
            if (!control.RaiseBeforePrint() || !control.Visible)
            {
                hidden.Add(control);
                return false;
            }
            foreach (XRControl child in Children(control))
                Prepare(child, hidden);
            return true;
        }

        private static IEnumerable<XRControl> Children(XRControl control)
        {
            IEnumerable<XRControl> children = control.Controls;
            if (control is XRTable)
                children = children.Concat(((XRTable)control).Rows);
            if (control is XRTableRow)
                children = children.Concat(((XRTableRow)control).Cells);
            return children;
        }

        /// <summary>Lays out one strip of a band: labels that grow push down what lies below them.</summary>
        private Segment BuildSegment(List<XRControl> controls, float start, float nominal, HashSet<XRControl> hidden)
        {
            Segment segment = new Segment();
            List<KeyValuePair<XRControl, float>> placed = new List<KeyValuePair<XRControl, float>>();
            float grow = 0;
            foreach (XRControl control in controls)
            {
                RectangleF bounds = control.BoundsF;
                float shift = 0;
                foreach (KeyValuePair<XRControl, float> done in placed)
                {
                    if (done.Key.BoundsF.Bottom <= bounds.Top)
                        shift = Math.Max(shift, done.Value);
                }
                float height = GrownHeight(control);
                float extra = shift + height - bounds.Height;
                placed.Add(new KeyValuePair<XRControl, float>(control, extra));
                if (bounds.Top - start < nominal || nominal == 0)
                    grow = Math.Max(grow, extra);
                AddBricks(control, bounds.X, bounds.Y - start + shift, bounds.Width, height, segment.Bricks, hidden);
            }
            segment.Height = nominal + grow;
            return segment;
        }

        private static float GrownHeight(XRControl control)
        {
            if (!(control is XRLabel) || !control.CanGrow || !control.WordWrap || string.IsNullOrEmpty(control.Text))
                return control.HeightF;
            PaddingInfo pad = control.Padding;
            SizeF size = Measure.MeasureString(control.Text, control.Font, (int)Math.Max(1, control.WidthF - pad.Left - pad.Right));
            return Math.Max(control.HeightF, size.Height + pad.Top + pad.Bottom + 2);
        }

        private void AddBricks(XRControl control, float x, float top, float width, float height, List<Brick> bricks, HashSet<XRControl> hidden)
        {
            RectangleF rect = new RectangleF(x, top, width, height);
            Brick brick;
            if (control is XRTable)
            {
                AddTable((XRTable)control, rect, bricks, hidden);
                brick = new FrameBrick();
            }
            else if (control is XRLine)
                brick = new LineBrick { Direction = ((XRLine)control).LineDirection, Width = ((XRLine)control).LineWidth, Color = control.ForeColor };
            else if (control is XRPictureBox)
                brick = new ImageBrick { Image = ((XRPictureBox)control).Image, Sizing = ((XRPictureBox)control).Sizing };
            else if (control is XRLabel || control is XRRichText)
                brick = CreateText(control);
            else
                brick = new FrameBrick();
            brick.Rect = rect;
            brick.SetFrame(control);
            bricks.Add(brick);
            foreach (XRControl child in control.Controls)
            {
                if (!hidden.Contains(child))
                    AddBricks(child, x + child.LocationFloat.X, top + child.LocationFloat.Y, child.WidthF, child.HeightF, bricks, hidden);
            }
        }

        private static TextBrick CreateText(XRControl control)
        {
            TextBrick brick = new TextBrick
            {
                Text = control.Text ?? "",
                Font = control.Font,
                ForeColor = control.ForeColor,
                Alignment = control.TextAlignment,
                Padding = control.Padding,
                WordWrap = control.WordWrap
            };
            XRPageInfo info = control as XRPageInfo;
            if (info != null && info.PageInfo == PageInfo.DateTime)
                brick.Text = string.Format(string.IsNullOrEmpty(info.Format) ? "{0}" : info.Format, DateTime.Now);
            else if (info != null)
                brick.TotalFormat = string.IsNullOrEmpty(info.Format) ? "{0} / {1}" : info.Format;
            if (control is XRRichText && brick.Text.Length == 0)
                brick.Text = PlainText(((XRRichText)control).SerializableRtfString);
            if (control.HasPrintOnPage)
                brick.PageSource = control;
            return brick;
        }

        private void AddTable(XRTable table, RectangleF rect, List<Brick> bricks, HashSet<XRControl> hidden)
        {
            List<XRTableRow> rows = table.Rows.Cast<XRTableRow>().Where(r => !hidden.Contains(r)).ToList();
            double rowWeights = rows.Sum(r => r.Weight);
            float top = rect.Top;
            foreach (XRTableRow row in rows)
            {
                float rowHeight = rowWeights > 0 ? (float)(rect.Height * row.Weight / rowWeights) : 0;
                double cellWeights = row.Cells.Sum(c => c.Weight);
                float left = rect.Left;
                foreach (XRTableCell cell in row.Cells)
                {
                    float cellWidth = cellWeights > 0 ? (float)(rect.Width * cell.Weight / cellWeights) : 0;
                    if (!hidden.Contains(cell))
                        AddBricks(cell, left, top, cellWidth, rowHeight * Math.Max(1, cell.RowSpan), bricks, hidden);
                    left += cellWidth;
                }
                top += rowHeight;
            }
        }

        /// <summary>The text of an RTF string without its control words and groups.</summary>
        private static string PlainText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
                return "";
            string text = Regex.Replace(rtf, @"\{\\\*[^{}]*\}|\{\\(fonttbl|colortbl|stylesheet)[^{}]*(\{[^{}]*\}[^{}]*)*\}", "");
            text = Regex.Replace(text, @"\\par[d]?\b ?", "\n");
            text = Regex.Replace(text, @"\\'([0-9a-fA-F]{2})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
            text = Regex.Replace(text, @"\\[a-z]+-?\d* ?|[{}]", "");
            return text.Trim();
        }

        private static Graphics CreateMeasureGraphics()
        {
            Bitmap bitmap = new Bitmap(1, 1);
            bitmap.SetResolution(100, 100);
            return Graphics.FromImage(bitmap);
        }
    }
}

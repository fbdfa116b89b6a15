/*
 * Drives the main window as a user would, over a project built from the data files. Each test
 * instance creates a MainForm, saves the setting keys the tests may change, shows the window and
 * opens the project that MakeProject writes. Dispose restores those settings, removes the
 * temporary project from the recent-files menu and deletes the directory. Private controls are
 * reached by reflection through Field, and modal dialogs are answered by WithDialogs. Results are
 * checked in the exported file, in the text and image bricks of a report's drawn document, and in
 * pixel colours of print-preview pages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.XPath;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using Xunit;

namespace LANTATOR.Tests
{
    // The reports change what the whole program shares (the settings file, the report helpers'
    // project, the wait form's cancel flag), so their tests run alone.
    [CollectionDefinition("Reports", DisableParallelization = true)]
    public class ReportCollection
    {
    }

    // The reports of the main window over a project holding tests/data files: File ▸ PDF
    // (ReportLauncher and the XtraReports), the printed report (Report.cs) with its page setup,
    // and the header/footer and logo the reports show. Printing needs an installed printer (a
    // CUPS PDF printer, as .ci/run sets up).
    [Collection("Reports")]
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Every setting a test here may change. All of them are saved in the constructor and
        /// restored in Dispose.
        /// </summary>
        private static readonly string[] SettingKeys = { "PaperSize", "MarginLeft", "MarginRight", "MarginTop", "MarginBottom",
            "HeaderLeftType", "HeaderLeft", "HeaderCenterType", "HeaderCenter", "HeaderRightType", "HeaderRight",
            "FooterLeftType", "FooterLeft", "FooterCenterType", "FooterCenter", "FooterRightType", "FooterRight",
            "LogoPath", "HeaderFontSize", "FooterFontSize" };
        /// <summary>
        /// A new directory for each test instance, holding the project file and any report files
        /// written next to it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "rpt-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Values of SettingKeys as they were before the test. Dispose treats a null value as a key
        /// that had no value and removes it.
        /// </summary>
        private readonly Hashtable savedSettings = new Hashtable();
        private readonly MainForm main;

        public ReportTests()
        {
            if (Utilities.TS == null)
                Utilities.TS = new TranslatedStrings();
            Directory.CreateDirectory(dir);
            // Each test uses its own main window, so no menu state carries over from an earlier
            // test.
            main = new MainForm();
            foreach (string key in SettingKeys)
                savedSettings[key] = main.storage[key];
            main.Show();
            // Every test needs the project open, so a result other than Success fails it here.
            Assert.Equal(MainForm.fileError.Success, main.OpenProject(MakeProject()));
        }

        public void Dispose()
        {
            // Drops every file under the temporary directory from the recent-files list and saves
            // the list, so no deleted project stays listed.
            main.mruMenu.GetFiles().Where(f => f.StartsWith(dir)).ToList().ForEach(main.mruMenu.RemoveFile);
            main.mruMenu.SaveToRegistry();
            main.Close();
            // Restores each saved value, removes keys that had none, and then Save writes the
            // settings back.
            foreach (string key in SettingKeys)
            {
                if (savedSettings[key] == null)
                    main.storage.Remove(key);
                else
                    main.storage[key] = savedSettings[key];
            }
            main.storage.Save();
            Directory.Delete(dir, true);
        }

        // JOB1 holds a twisted pair test that fails NEXT and a fiber test that passes, JOB2 two
        // copies of that twisted pair test, JOB3 that test and then a TDR test; STJOB the two
        // SignalTEK tests of the report file, saved as File ▸ Import SignalTEK saves them.
        private string MakeProject()
        {
            string path = Path.Combine(dir, "SITE.sdf");
            // The creating constructor, then CreateFolders makes each top-level job by its name.
            LRSProject project = new LRSProject(path, (MainForm)null);
            Assert.True(project.CreateFolders("JOB1"));
            Assert.True(project.AddToFolder("JOB1", new FileInfo(Path.Combine("data", "TP-LT2-001.LT2")), false));
            Assert.True(project.AddToFolder("JOB1", new FileInfo(Path.Combine("data", "FIBER-001.LT2")), false));
            Assert.True(project.CreateFolders("JOB2"));
            Assert.True(project.AddToFolder("JOB2", new FileInfo(Path.Combine("data", "TP-LT2-001.LT2")), false));
            Assert.True(project.AddToFolder("JOB2", new FileInfo(Path.Combine("data", "TP-LT2-001.LT2")), false));
            Assert.True(project.CreateFolders("JOB3"));
            Assert.True(project.AddToFolder("JOB3", new FileInfo(Path.Combine("data", "TP-LT2-001.LT2")), false));
            Assert.True(project.AddToFolder("JOB3", new FileInfo(Path.Combine("data", "TDR-001.LT2")), false));
            // The XML report file is parsed once. Its address data is read once and applied to
            // each test.
            XPathNavigator nav = SignalTEKFileReader.GetXMLNavigator(SignalTEKFileReader.GetXMLDocument(Path.Combine("data", "SIGNALTEK-REPORT.xml")));
            S_Address address = SignalTEKFileReader.GetSignalTEKAddress(nav);
            LRSFolder job = new LRSFolder("STJOB");
            // The job is saved first, so that it has the FolderID that SaveATest needs.
            Assert.True(project.SaveAFolder(job, false));
            XPathNodeIterator tests = SignalTEKFileReader.GetSignalTEKTestNodeIterator(nav);
            while (tests.MoveNext())
            {
                TEST_DATA test = new TEST_DATA();
                // parse returns 0 on success.
                Assert.Equal(0, test.parse(tests));
                SignalTEKFileReader.ApplyAddressDataToTest(test, address);
                // Each test is added to the job object and then written to the database under the
                // job's ID.
                Assert.True(job.AddTest(test, false));
                Assert.True(project.SaveATest(job.FolderID, test, true, 0));
            }
            // Closed so that MainForm opens the file on its own.
            project.Close();
            return path;
        }

        private static T Field<T>(object owner, string name)
        {
            // Walks up the base types, because GetField does not return private fields declared in
            // a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            // The field is not in the type or any base type, so the test fails with the type's
            // name and the field's name.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private GridViewer Grid()
        {
            return Field<GridViewer>(main, "gridViewer");
        }

        // A click on the job in JobsExplorer, then every test of the grid selected.
        private void SelectTestsOf(string job)
        {
            TreeList tree = Field<TreeList>(Field<JobsExplorer>(main, "jobsExplorer"), "tlJobs");
            // Jobs are children of the first root node and are matched by display text. DoEvents
            // lets the selection handler fill the grid before its rows are selected.
            tree.FocusedNode = tree.Nodes[0].Nodes.Single(n => n.GetDisplayText(0) == job);
            Application.DoEvents();
            // The view's DataGridView, read from its grid field, holds the listed rows.
            foreach (DataGridViewRow row in Field<DataGridView>(Grid().TestDetailGridMasterView, "grid").Rows)
                row.Selected = true;
            Application.DoEvents();
        }

        // Runs action while a timer hands each dialog it opens, in turn, to the next handler; a
        // handler returns false to be called again (the dialog is not ready) and closes the dialog
        // when it is done, so none is left open.
        private static void WithDialogs(Action action, params Func<Form, bool>[] handlers)
        {
            // The number of handlers that have finished, shared with the tick handler.
            int next = 0;
            // A Windows Forms timer ticks on the UI thread, including inside a dialog's modal
            // loop, so handlers run while action is blocked by the dialog.
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The last visible modal form, taken as the dialog on top.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    // next advances only when a handler returns true. A dialog that opens after
                    // all handlers have run is not handled.
                    if (form != null && next < handlers.Length && handlers[next](form))
                        next++;
                };
                timer.Start();
                action();
            }
            // Fails if fewer dialogs opened than there are handlers.
            Assert.Equal(handlers.Length, next);
        }

        private static string MessageText(Form box)
        {
            // Mono's message box paints its text itself and keeps it in this field.
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
        }

        private static Func<Form, bool> Preferences(string reportType, Action<PrintPreferences> check = null)
        {
            return form =>
            {
                PrintPreferences preferences = (PrintPreferences)form;
                // Selects the report type by the name of its radio button field.
                Field<RadioButton>(preferences, reportType).Checked = true;
                if (check != null)
                    check(preferences);
                ((Button)preferences.AcceptButton).PerformClick();
                return true;
            };
        }

        // The pages the print preview drew, taken once it has made them.
        private static Func<Form, bool> PreviewPages(List<Bitmap> pages)
        {
            return form =>
            {
                // page_infos stays null until the preview has made its pages. Returning false lets
                // WithDialogs try again on the next tick.
                System.Drawing.Printing.PreviewPageInfo[] infos = Field<System.Drawing.Printing.PreviewPageInfo[]>(((PrintPreviewDialog)form).PrintPreviewControl, "page_infos");
                if (infos == null)
                    return false;
                // Each page image is copied into a new Bitmap in the caller's list before the
                // preview form closes.
                pages.AddRange(infos.Select(info => new Bitmap(info.Image)));
                form.Close();
                return true;
            };
        }

        private static int Pixels(Bitmap page, Func<Color, bool> match)
        {
            // Samples every second pixel in both directions, so a count is about a quarter of the
            // matching area. A 100 by 100 block of one colour counts about 2,500.
            int count = 0;
            for (int x = 0; x < page.Width; x += 2)
                for (int y = 0; y < page.Height; y += 2)
                    if (match(page.GetPixel(x, y)))
                        count++;
            return count;
        }

        // What the stand-in's report document drew, page by page.
        private static IEnumerable<object>[] PageBricks(XtraReport report)
        {
            // The report's document field, its Pages list, and each page's Bricks list.
            object document = Field<object>(report, "document");
            return Field<IList>(document, "Pages").Cast<object>().Select(page => Field<IList>(page, "Bricks").Cast<object>()).ToArray();
        }

        private static string[] PageTexts(XtraReport report)
        {
            // Each page's text bricks are joined with '|', giving one string per page. DrawnText
            // joins pages with '|' as well, so page breaks and brick breaks look the same there.
            return PageBricks(report).Select(bricks => string.Join("|", bricks
                .Where(b => b.GetType().Name == "TextBrick").Select(b => Field<string>(b, "Text")))).ToArray();
        }

        private static string DrawnText(XtraReport report)
        {
            return string.Join("|", PageTexts(report));
        }

        private static DataTable Tests(string testIDs)
        {
            // The first table of the dataset built for the given test IDs.
            return ReportDataSourceHelper.GetSingleLineDataset(testIDs).Tables[0];
        }

        private XtraReport Pdf(Report.Type type, string file)
        {
            // The grid's filter string is passed both as the ID list for the dataset and to
            // Create, along with the grid's sort order.
            string testIDs = Grid().GetFilterString();
            Report.PrintOptions options = new Report.PrintOptions { output = Report.Output.PDF, type = type };
            XtraReport report = ReportLauncher.Create(Tests(testIDs), testIDs, Grid().GetSortOrder(), options, false, PDFType.PDFOnly, main);
            // Export must report success for the file to be checked.
            Assert.True(ReportLauncher.Export(report, file, PDFType.PDFOnly, main));
            return report;
        }

        [Fact]
        public void BriefAndDetailedPdfOfTwoTestsHoldTheirNamesAndResults()
        {
            SelectTestsOf("JOB1");
            // Names the report code makes, computed before export and used as the export targets.
            string briefFile = main.report.getReportName(Report.Type.Brief);
            string detailedFile = main.report.getReportName(Report.Type.Detailed);

            XtraReport brief = Pdf(Report.Type.Brief, briefFile);
            XtraReport detailed = Pdf(Report.Type.Detailed, detailedFile);

            Assert.IsType<rptBrief2>(brief);
            // The code's name: the project folder, then the project name and the report type.
            Assert.StartsWith(dir, briefFile);
            // The project is named SITE, and the report type's name comes from the translated
            // strings.
            Assert.EndsWith("\\SITE_" + Utilities.TS.Brief + ".pdf", briefFile);
            // More than 10,000 bytes shows that content was written, not an empty file.
            Assert.True(new FileInfo(briefFile).Length > 10000);
            string text = DrawnText(brief);
            Assert.Contains("TP-LT2-001", text);
            Assert.Contains("FIBER-001", text);
            // The twisted pair test fails on one NEXT pair combination, 1 dB under its limit.
            Assert.Contains(" FAIL", text);
            // The failing margin as the brief report shows it.
            Assert.Contains("-1.0", text);
            // The last test ends the last page: no page is left empty after it.
            Assert.Contains("FIBER-001", PageTexts(brief).Last());

            Assert.IsType<rptTestsMain2>(detailed);
            Assert.True(File.Exists(detailedFile));
            text = DrawnText(detailed);
            Assert.Contains(" TP-LT2-001", text);
            Assert.Contains(" FIBER-001", text);
            Assert.Contains(" Fail", text);
            Assert.Contains("-1.0dB", text);
            // The failing pair combination as the detailed report shows it.
            Assert.Contains("7,8-3,6", text);
            Assert.Contains("FIBER-001", PageTexts(detailed).Last());

            // Each twisted pair test has its wiremap band, PDF only and with preview.
            SelectTestsOf("JOB2");
            string testIDs = Grid().GetFilterString();
            // Both PDF types build the report; here CreateDocument draws it without exporting.
            foreach (PDFType pdfType in new[] { PDFType.PDFOnly, PDFType.PDFWithPreview })
            {
                XtraReport report = ReportLauncher.Create(Tests(testIDs), testIDs, "", new Report.PrintOptions { type = Report.Type.Detailed }, false, pdfType, main);
                report.CreateDocument();
                // Exactly two Wiremap text bricks, one for each of JOB2's two tests.
                Assert.Equal(2, DrawnText(report).Split('|').Count(t => t == Utilities.TS.Wiremap));
            }
        }

        [Fact]
        public void PrintPreviewDrawsTheSingleLineReportOfTheTestsInView()
        {
            SelectTestsOf("JOB1");
            List<Bitmap> pages = new List<Bitmap>();

            // The first dialog is the print preferences and the second is the preview.
            WithDialogs(() => Field<ToolStripItem>(main, "printPreviewToolStripMenuItem").PerformClick(),
                Preferences("radioSingleLine"), PreviewPages(pages));

            // One page; with pass/fail colours the failing test's line is red, the passing one's green.
            Assert.Single(pages);
            // More than 20 sampled pixels of strong red and of strong green.
            Assert.True(Pixels(pages[0], c => c.R > 200 && c.G < 80 && c.B < 80) > 20);
            Assert.True(Pixels(pages[0], c => c.G > 100 && c.R < 80 && c.B < 80) > 20);

            // Selected prints the test whose grid row is selected, the passing fiber test alone.
            DevExpress.XtraGrid.Views.Grid.GridView view = Grid().TestDetailGridMasterView;
            DataGridView grid = Field<DataGridView>(view, "grid");
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = (string)view.GetRowCellValue(row.Index, "TestName") == "FIBER-001";
            pages.Clear();
            WithDialogs(() => Field<ToolStripItem>(main, "printPreviewToolStripMenuItem").PerformClick(),
                Preferences("radioSingleLine", p => Field<RadioButton>(p, "radioSelected").Checked = true), PreviewPages(pages));
            // With only the passing test printed, no red is drawn at all.
            Assert.Equal(0, Pixels(pages.Single(), c => c.R > 200 && c.G < 80 && c.B < 80));
            Assert.True(Pixels(pages[0], c => c.G > 100 && c.R < 80 && c.B < 80) > 20);
        }

        [Fact]
        public void PrintPreviewDrawsTheTwistedPairGraphsUnlessNoGraphs()
        {
            SelectTestsOf("JOB2");
            // Every combination of report type and the no-graphs option is checked.
            foreach (string reportType in new[] { "radioDetailed", "radioBrief" })
                foreach (bool noGraphs in new[] { true, false })
                {
                    // Fewer than 50 sampled cyan pixels counts as no graph drawn, and the
                    // comparison with noGraphs checks both cases.
                    List<Bitmap> pages = new List<Bitmap>();
                    WithDialogs(() => Field<ToolStripItem>(main, "printPreviewToolStripMenuItem").PerformClick(),
                        Preferences(reportType, p => Field<CheckBox>(p, "checkBoxNoGraphs").Checked = noGraphs), PreviewPages(pages));

                    // The fourth pair's line is cyan, a colour that no text of the report has.
                    Assert.Equal(noGraphs, pages.Sum(page => Pixels(page, c => c.R < 80 && c.G > 200 && c.B > 200)) < 50);
                }

            // A TDR test last in the job is printed, and no empty page follows it.
            SelectTestsOf("JOB3");
            List<Bitmap> tdrPages = new List<Bitmap>();
            WithDialogs(() => Field<ToolStripItem>(main, "printPreviewToolStripMenuItem").PerformClick(),
                Preferences("radioDetailed"), PreviewPages(tdrPages));
            // The twisted pair test fills two pages, and the TDR test's green result stands under
            // the last box of the second one.
            Assert.Equal(2, tdrPages.Count);
            Bitmap last = tdrPages[1];
            // The last row in which more than half the pixels are dark (brightness below 0.3) is
            // taken as the bottom edge of the page's last box.
            int boxBottom = Enumerable.Range(0, last.Height).Last(y => Enumerable.Range(0, last.Width).Count(x => last.GetPixel(x, y).GetBrightness() < 0.3) > last.Width / 2);
            // Only the strip below that edge is searched for green.
            Assert.True(Pixels(last.Clone(new Rectangle(0, boxBottom + 1, last.Width, last.Height - boxBottom - 1), last.PixelFormat), c => c.G > 100 && c.R < 80 && c.B < 80) > 20);
        }

        [Fact]
        public void HeaderFooterAndLogoAreSavedAndShownByTheReports()
        {
            SelectTestsOf("JOB1");
            string headerLogo = Path.Combine(dir, "header.bmp");
            // A solid blue 120 by 40 image, saved as BMP, to serve as the header logo.
            using (Bitmap blue = new Bitmap(120, 40))
            {
                using (Graphics g = Graphics.FromImage(blue))
                    g.Clear(Color.Blue);
                blue.Save(headerLogo, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            // A 90 by 30 project logo, a size that differs from the header logo, so the sizes tell
            // the two apart.
            Bitmap projectLogo = new Bitmap(90, 30);
            List<Bitmap> pages = new List<Bitmap>();

            WithDialogs(() => Field<ToolStripItem>(main, "HeadFootToolStripmenuItem").PerformClick(), form =>
            {
                // Sets the right header to entry 1 of its type list, which is stored as "1".
                Field<ComboBox>(form, "comboBoxHeaderRight").SelectedIndex = 1;
                Field<TextBox>(form, "textBoxLogoPath").Text = headerLogo;
                Field<Button>(form, "buttonOK").PerformClick();
                return true;
            });
            // The preview drawn with the new header and logo settings.
            WithDialogs(() => Field<ToolStripItem>(main, "printPreviewToolStripMenuItem").PerformClick(),
                Preferences("radioSingleLine"), PreviewPages(pages));
            WithDialogs(() => Field<ToolStripItem>(main, "changeLogoToolStripMenuItem").PerformClick(), form =>
            {
                LogoChanger changer = form.Controls.OfType<LogoChanger>().Single();
                Field<PictureBox>(changer, "imgLogoContainer").Image = projectLogo;
                // Save closes the window once the logo is in the project.
                Field<Button>(changer, "iSave").PerformClick();
                return true;
            });

            // A new ApplicationStorage reads the settings file, which shows the values were saved
            // and not only held in memory.
            Assert.Equal("1", new ApplicationStorage()["HeaderRightType"]);
            Assert.Equal(headerLogo, new ApplicationStorage()["LogoPath"]);
            // Report.cs draws the header's logo from the stored path.
            Assert.True(Pixels(pages[0], c => c.B > 200 && c.R < 60 && c.G < 60) > 100);
            // The logo read back from the project has the size of the one set, and a newly built
            // brief report shows it at that size.
            Image saved = DataSourceHelper.GetLogo(main.currentProject);
            Assert.Equal(projectLogo.Size, saved.Size);
            Assert.Equal(projectLogo.Size, Field<XRPictureBox>(new rptBrief2(), "xrPictureBoxLogo").Image.Size);
        }

        [Fact]
        public void TooManyTestsSelectedIsRefusedWithTheCodesMessage()
        {
            // Each table holds only a Tester column. The inclusive loops add one row more than
            // each limit, for example 101 rows for a limit of 100.
            DataTable tests = new DataTable(), detailedTests = new DataTable();
            tests.Columns.Add("Tester");
            detailedTests.Columns.Add("Tester");
            for (int i = 0; i <= Defines.MAX_TESTS_BRIEF_REPORT; i++)
                tests.Rows.Add("LANTEK II");
            for (int i = 0; i <= Defines.MAX_TESTS_DETAILED_REPORT; i++)
                detailedTests.Rows.Add("LANTEK II");
            XtraReport brief = null, detailed = null;
            string briefMessage = null, detailedMessage = null;

            // Create shows its message box itself and then returns null.
            WithDialogs(() => brief = ReportLauncher.Create(tests, "1", "", new Report.PrintOptions { type = Report.Type.Brief }, false, PDFType.PDFOnly, main),
                box => { briefMessage = MessageText(box); box.Close(); return true; });
            WithDialogs(() => detailed = ReportLauncher.Create(detailedTests, "1", "", new Report.PrintOptions { type = Report.Type.Detailed }, false, PDFType.PDFOnly, main),
                box => { detailedMessage = MessageText(box); box.Close(); return true; });

            Assert.Null(brief);
            Assert.Null(detailed);
            Assert.Equal(Utilities.TS.TooManyTestsSelected, briefMessage);
            Assert.Equal(Utilities.TS.TooManyTestsSelected, detailedMessage);
        }

        [Fact]
        public void PageSetupValuesAreKeptAndUsedByThePrintedReport()
        {
            SelectTestsOf("JOB1");
            // Removing the page keys makes the next preview use the defaults.
            foreach (string key in new[] { "PaperSize", "MarginLeft", "MarginRight", "MarginTop", "MarginBottom" })
                main.storage.Remove(key);
            List<Bitmap> pages = new List<Bitmap>();

            // A preview before any page setup takes the defaults that page setup stores.
            WithDialogs(() => Field<ToolStripItem>(main, "printPreviewToolStripMenuItem").PerformClick(),
                Preferences("radioSingleLine"), PreviewPages(pages));
            // The defaults the preview stored are a left margin of 50 and a right margin of 0.
            Assert.Equal(50, main.storage["MarginLeft"]);
            Assert.Equal(0, main.storage["MarginRight"]);
            // New values are set in memory, and page setup is then accepted without changes.
            main.storage["MarginLeft"] = 40;
            main.storage["MarginTop"] = 120;
            WithDialogs(() => Field<ToolStripItem>(main, "PageSetupToolStripMenuItem").PerformClick(), form =>
            {
                ((Button)form.AcceptButton).PerformClick();
                return true;
            });
            WithDialogs(() => Field<ToolStripItem>(main, "printPreviewToolStripMenuItem").PerformClick(),
                Preferences("radioSingleLine"), PreviewPages(pages));

            // A new storage object reads the file, so these values were saved.
            ApplicationStorage stored = new ApplicationStorage();
            Assert.Equal(40, stored["MarginLeft"]);
            Assert.Equal(120, stored["MarginTop"]);
            // Paper sizes are compared by Kind, since each read gives a different PaperSize
            // object.
            Assert.Equal(((System.Drawing.Printing.PaperSize)main.storage["PaperSize"]).Kind, ((System.Drawing.Printing.PaperSize)stored["PaperSize"]).Kind);
            // The print document's margins take the stored values.
            Assert.Equal(40, main.Document.DefaultPageSettings.Margins.Left);
            Assert.Equal(120, main.Document.DefaultPageSettings.Margins.Top);
        }

        [Fact]
        public void SignalTekOnlySelectionGivesTheSignalTekReport()
        {
            // Starts as true, so the false asserted later shows the handler ran and read the
            // checkbox.
            bool offeredForCopper = true;
            string written = null;

            SelectTestsOf("JOB1");
            WithDialogs(() => Field<ToolStripItem>(main, "PDFMenuItem").PerformClick(), form =>
            {
                // Read for JOB1's tests, and the dialog is then cancelled without output.
                offeredForCopper = ((PrintPreferences)form).checkBoxSignaltekStyle.Enabled;
                form.CancelButton.PerformClick();
                return true;
            });
            SelectTestsOf("STJOB");
            // For the job imported from the XML file, the style checkbox is enabled and already
            // checked. The message box that follows holds the path of the written file.
            WithDialogs(() => Field<ToolStripItem>(main, "PDFMenuItem").PerformClick(),
                Preferences("radioSingleLine", preferences => Assert.True(preferences.checkBoxSignaltekStyle.Enabled && preferences.checkBoxSignaltekStyle.Checked)),
                box => { written = MessageText(box); box.Close(); return true; });
            string testIDs = Grid().GetFilterString();
            // The fifth argument, true, selects that style's report type.
            XtraReport report = ReportLauncher.Create(Tests(testIDs), testIDs, "", new Report.PrintOptions(), true, PDFType.PDFOnly, main);
            report.CreateDocument();

            Assert.False(offeredForCopper);
            Assert.True(File.Exists(written));
            Assert.IsType<SubTestsSignalTek>(report);
            Assert.Contains("ST-001|1/2/2014 10:30:00", DrawnText(report));
            Assert.Contains("ST-002|1/2/2014 10:35:00", DrawnText(report));
        }

        [Fact]
        public void WaitFormCancelStopsThePdfAndTheNextRunStillWorks()
        {
            SelectTestsOf("JOB1");
            string file = main.report.getReportName(Report.Type.Detailed);
            string testIDs = Grid().GetFilterString();
            Report.PrintOptions options = new Report.PrintOptions { type = Report.Type.Detailed };
            // The report is created before the export that will be cancelled.
            XtraReport report = ReportLauncher.Create(Tests(testIDs), testIDs, "", options, false, PDFType.PDFOnly, main);
            bool cancelled = false, exported;

            using (Timer timer = new Timer())
            {
                // A 1 ms interval lets the tick reach the wait form soon after it shows.
                timer.Interval = 1;
                timer.Tick += delegate
                {
                    Form wait = Application.OpenForms.OfType<WaitForm2>().FirstOrDefault();
                    // Clicks the wait form's single button once, and then does nothing more.
                    if (wait == null || cancelled)
                        return;
                    wait.Controls.OfType<Button>().Single().PerformClick();
                    cancelled = true;
                };
                timer.Start();
                // Export returns false after the cancel and writes no file.
                exported = ReportLauncher.Export(report, file, PDFType.PDFOnly, main);
            }
            // The flag stays set after a cancel; the next run clears it.
            Assert.True(WaitForm2.AllProcessessShouldBreak);
            // A new report is created after the cancel and exports normally.
            XtraReport next = ReportLauncher.Create(Tests(testIDs), testIDs, "", options, false, PDFType.PDFOnly, main);

            Assert.True(cancelled);
            Assert.False(exported);
            Assert.False(File.Exists(file));
            Assert.True(ReportLauncher.Export(next, file, PDFType.PDFOnly, main));
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void DetailedPdfPutsEachChartBesideItsTableAboveTheFooter()
        {
            // JOB2's second test reaches a sub-test near the foot of a page: its chart, a tall picture
            // beside the sub-report of its table, goes to the next page with that table.
            SelectTestsOf("JOB2");
            string testIDs = Grid().GetFilterString();
            XtraReport report = ReportLauncher.Create(Tests(testIDs), testIDs, "", new Report.PrintOptions { type = Report.Type.Detailed }, false, PDFType.PDFOnly, main);
            report.CreateDocument();
            // The footer's top is the page height, less the bottom margin, less the footer band's
            // height. For example, 1100 − 100 − 50 gives 1050 − 50 = 1000.
            float footerTop = report.PageHeight - report.Margins.Bottom - report.Bands.OfType<PageFooterBand>().Single().HeightF;
            // Flattens all bricks, each with its page index, whether it is an image, and its
            // rectangle.
            var bricks = PageBricks(report).SelectMany((page, index) => page
                .Select(b => new { index, image = b.GetType().Name == "ImageBrick", rect = Field<RectangleF>(b, "Rect") })).ToList();
            // Chart images are the image bricks exactly 148 units tall.
            var charts = bricks.Where(b => b.image && b.rect.Height == 148).ToList();

            Assert.NotEmpty(charts);
            foreach (var chart in charts)
            {
                // Each chart ends above the footer on its page.
                Assert.True(chart.rect.Bottom <= footerTop);
                // The table's first row, with its pass/fail mark, stands beside the chart on its page.
                Assert.Contains(bricks, b => b.index == chart.index && b.image && b.rect.Right <= chart.rect.Left && b.rect.Top > chart.rect.Top && b.rect.Top < chart.rect.Bottom);
            }
        }
    }
}

/*
 * Renders cable-test results as printed pages through System.Drawing.Printing. Print, Preview and
 * PDF show a preferences dialog, call Initialize to choose the tests and the tester mix, copy the
 * stored page setup onto the PrintDocument, and hook BeginPrint, PrintPage and EndPrint. Each
 * PrintPage call lays out as many tests as fit, starting at R.currentTest, and dispatches on which
 * of data.ST, data.Fiber, data.Tdr and data.TP are set, to the Brief, Detailed, SingleLineTest,
 * FiberTest or SignaltekReport layouts. Every layout class draws from its constructor into the
 * shared ReportState R: it advances R.xPos and R.yPos, clears bits of R.subtests_printed, sets
 * R.increment when a test is finished, and clears continuePrinting when the page must end. The
 * static fonts, brushes and MF are shared by all nested classes, and InitializeLocations
 * recomputes margins and column offsets at the start of every page.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using LANTATOR.Properties;

namespace LANTATOR
{
    /// <summary>
    /// Holds one print run: report_options, the ReportState R rebuilt by each Initialize call, the
    /// list of selected test indices, and the static fonts and brushes the nested classes share.
    /// Layout happens only in nested-class constructors, so creating one of those objects is the
    /// act of drawing that section.
    /// </summary>
    public class Report
    {
        #region Declarations

        #region constants
        /// <summary>
        /// The page-setup left margin is clamped to 30..62 in both PageSetup and
        /// InitializeLocations. The same 30 is also reused as a string-length limit: fault strings
        /// longer than 30 switch to a 6 pt font, and longer cable IDs are cut in SingleLineTest.
        /// </summary>
        private const int MIN_LEFT_MARGIN = 30;
        private const int MAX_LEFT_MARGIN = 62;
        /// <summary>
        /// Right edge for boxes, rules and the header's right slot on any paper but A4. A4 uses
        /// 775. InitializeLocations picks between the two, and neither depends on the page setup,
        /// whose right margin PageSetup forces to 0.
        /// </summary>
        private const int RIGHT_MARGIN = 800;
        private const int RIGHT_MARGIN_A4 = 775;
        /// <summary>
        /// One row per language, indexed by getLanguage (0 English … 8 Korean), each with 12 x
        /// positions for the Brief table columns. InitializeLocations shifts entry 0 by leftMargin
        /// − 30 and the rest by leftMargin − 55. Example, English with leftMargin 50: offsets[0] =
        /// 130 + 50 − 30 = 150 and offsets[1] = 175 + 50 − 55 = 170.
        /// </summary>
        private static int[][] briefColOffsets ={
                                                  new int[] {130,175, 285, 315, 360, 420, 480, 510, 560, 665, 730, 770}, //English
                                                  new int[] {135,200, 305, 335, 380, 440, 495, 520, 565, 685, 745, 782}, //German
                                                  new int[] {150,200, 320, 340, 385, 445, 500, 522, 563, 675, 740, 782}, //Spanish
                                                  new int[] {145,190, 295, 320, 365, 425, 480, 505, 545, 690, 742, 782}, //French
                                                  new int[] {150,200, 305, 330, 375, 435, 490, 512, 553, 690, 742, 782}, //Italian
                                                  new int[] {145,205, 310, 330, 375, 435, 490, 512, 553, 665, 730, 770}, //Portuguese
                                                  new int[] {140,195, 300, 330, 375, 440, 495, 520, 560, 690, 745, 785}, //Japanese
                                                  new int[] {155,190, 300, 330, 375, 435, 490, 510, 550, 685, 740, 785}, //Chinese
                                                  new int[] {100,135, 245, 275, 320, 380, 440, 470, 520, 675, 740, 780}, //Korean
                                              };
        /// <summary>
        /// The same twelve columns for A4 paper, a little to the left of the Letter set so they end
        /// inside the 775 right edge. The Korean row ends exactly at RIGHT_MARGIN_A4.
        /// </summary>
        private static int[][] briefColOffsetsA4 ={
                                                  new int[] {125,170,280,  310,  355,  415,  475, 505,  555,  660,  725, 765}, //English
                                                  new int[] {130,190,295,  325,  370,  430,  485, 510,  555,  683,  740, 780}, //German
                                                  new int[] {150,195,315,  335,  380,  440,  495, 517,  558,  680,  740, 780}, //Spanish
                                                  new int[] {144,190,290,  315,  360,  420,  475, 500,  540,  685,  740, 780}, //French
                                                  new int[] {150,195,300,  325,  370,  430,  485, 507,  548,  685,  740, 780}, //Italian
                                                  new int[] {144,200,305,  325,  370,  430,  485, 507,  548,  660,  725, 765}, //Portuguese
                                                  new int[] {135,190,295,  325,  370,  435,  490, 515,  555,  685,  740, 780}, //Japanese
                                                  new int[] {150,185,295,  325,  370,  430,  485, 505,  545,  680,  735, 780}, //Chinese
                                                  new int[] {90, 130,240,  280,  325,  385,  435, 475,  525,  670,  725, RIGHT_MARGIN_A4}, //Korean
                                              };
        #endregion constants
        #region enums

        #region enum Report.Type
        /// <summary>
        /// Chooses the layout. SingleLine draws one table row per test. Brief fits whole test
        /// blocks on a page, checked against Brief.getHeight. Detailed may spread one twisted-pair
        /// test across several pages.
        /// </summary>
        public enum Type
        {
            SingleLine,
            Brief,
            Detailed
        };
        #endregion enum Report.Type
        #region enum Report.Range
        /// <summary>
        /// How Initialize fills selectedTests: All takes the sorted IDs from the grid, Selected the
        /// selected grid rows, and Range the 1-based start..end from PrintOptions turned into
        /// 0-based indices.
        /// </summary>
        public enum Range
        {
            All,
            Selected,
            Range
        };
        #endregion enum Report.Range
        #region enum Report.Output
        /// <summary>
        /// Set by Print, Preview or PDF before the dialog opens. Whether a PDF file is written is
        /// decided separately, through PrintOptions.pdf.
        /// </summary>
        public enum Output
        {
            Preview,
            Printer,
            PDF
        };
        #endregion enum Report.Output
        #region enum Report.SubTestType
        public enum SubTestType
        {
            NEXT,
            ReturnLoss,
            Attenuation,
            ACRN,
            ACRF,
            PSNEXT,
            PSACRN,
            PSACRF
        }
        #endregion enum Report.SubTestType
        #region enum Report.HandsetType
        /// <summary>
        /// Picks the data set and label in SubTestDetails. Display reads getSubTestDataStrings_NE
        /// and labels it sDH; Remote reads getSubTestDataStrings_FE and labels it sRH.
        /// </summary>
        public enum HandsetType
        {
            Display,
            Remote
        }
        #endregion enum Report.HandsetType
        #region enum Report.CableType
        /// <summary>
        /// Stored in R.previousCable after each test, so newPage can break the page when a detailed
        /// report changes cable kind. None is the value before any test has set it.
        /// </summary>
        public enum CableType
        {
            None,
            TP,
            Coax,
            Fiber,
            TDR
        }
        #endregion Report.CableType
        #region enum Report.Colors
        /// <summary>
        /// Mapped to brushes by getBrush. PassFail gives green or red, FailOnly gives red only on
        /// failure, and BlackWhite is always black. Print forces BlackWhite when the printer cannot
        /// print color.
        /// </summary>
        public enum Colors
        {
            PassFail,
            FailOnly,
            BlackWhite
        }
        #endregion enum Report.Colors
        #region enum Report.HeaderType
        public enum HeaderType
        {
            Header,
            Footer,
        }
        #endregion enum Report.HeaderType
        #region enum Report.ReportType
        /// <summary>
        /// Set by Initialize from the testers of the printable tests. It decides whether the
        /// Signaltek-style checkbox is offered and whether the two-pass Signaltek detailed run
        /// happens.
        /// </summary>
        public enum ReportType
        {
            LanTEK,
            Signaltek,
            Mixed,
        }
        #endregion enum Report.ReportType
        #region enum Report.TesterT
        /// <summary>
        /// Family of the previous test. PrintTP, PageEnds and TestEnds set LanTEK, PrintSignaltek
        /// sets Signaltek, and newPage breaks the page whenever the family changes.
        /// </summary>
        public enum TesterT
        {
            None,
            LanTEK,
            Signaltek
        }
        #endregion enum Report.TesterT
        #region enum Report.ST_Detailed
        /// <summary>
        /// Phase of a Signaltek-style detailed run. printDoc_PrintPage starts it at Summary, and
        /// after the last summary page switches it to Details and restarts the test list. Start is
        /// only the initial value.
        /// </summary>
        public enum ST_Detailed
        {
            Start,
            Summary,
            Details
        }
        #endregion enum Report.ST_Detailed
        #endregion enums
        #region structs

        #region struct Report.PrintOptions
        /// <summary>
        /// Filled by the print preferences dialog and read by every layout class. Initialize stores
        /// the same instance as report_options and as R.options, so flags set during printing
        /// (signaltek, ST) carry into later Initialize calls and print runs.
        /// </summary>
        public class PrintOptions    //Options from Printing GUI
        {
            public Type type = Type.SingleLine;
            public Output output = Output.Printer; //To Preview, Printer, File
            public Range range = Range.All; //All, Selected, Range
            public System.Drawing.Printing.PaperKind paper = System.Drawing.Printing.PaperKind.Letter;
            /// <summary>
            /// 1-based and inclusive, like end. Initialize turns start..end into indices start−1 ..
            /// end−1; for example 1-5 gives indices 0, 1, 2, 3 and 4.
            /// </summary>
            public uint start = 0; //eg 1 from 1-5.
            public uint end = 0; //eg 5 from 1-5.
            public Colors colors = Colors.PassFail;
            public bool summary = true;
            /// <summary>
            /// Passed to every TestGraph; when set, the frequency axis is drawn on a log10 scale.
            /// </summary>
            public bool log10 = false;
            /// <summary>
            /// When false, Brief skips BriefGraphs and its height estimate reserves only 50, and
            /// Detailed skips the wiremap diagram and all subtest graphs.
            /// </summary>
            public bool graphs = true;
            public bool calibration = false;
            public bool pdf = false;
            /// <summary>
            /// Set while printing, by printDoc_PrintPage, when a test with data.ST appears on page
            /// 1 or in a mixed run. Cleared after the last page of a Signaltek-only,
            /// Signaltek-style run.
            /// </summary>
            public bool signaltek = false;
            /// <summary>
            /// Set from the dialog checkbox after OK. Only when this is set and every test is
            /// Signaltek do TestSummary and the two-pass detailed run apply.
            /// </summary>
            public bool signaltekStyle = false;
            public ST_Detailed ST = ST_Detailed.Start;
            /// <summary>
            /// When set, only tests whose Tester contains "DEMO" print, and every header and footer
            /// becomes a red 14 pt watermark message. When clear, those tests are skipped instead.
            /// </summary>
            public bool waterMark= false;
        }
        #endregion struct Report.PrintOptions
        #region struct Report.Locations
        /// <summary>
        /// Per-page geometry that InitializeLocations builds from the page's margin bounds. Because
        /// it is a struct held in the ReportState field l, writes such as R.l.boxtop = y change R's
        /// own copy; a local copy of R.l would not.
        /// </summary>
        public struct Locations  // Margin locations
        {
            public float HardYMargin;
            public float leftMargin;
            public float topMargin;
            public float rightMargin;
            public float bottomMargin;
            public float rightCol;
            public float centerPt;
            public float center1;
            public float center2;
            /// <summary>
            /// Top of the table box currently open. The column-title code sets it, and it is read
            /// when that box is closed, possibly several tests later on the same page.
            /// </summary>
            public float boxtop;
            /// <summary>
            /// Twelve Brief column x positions, filled only when the report type is Brief. Every
            /// other layout uses fixed pixel steps instead.
            /// </summary>
            public int[] offsets;
        }
        #endregion struct Report.Locations
        #region struct Report.ReportState
        /// <summary>
        /// One instance per print run. It carries the drawing cursor, page number and progress
        /// flags between the layout classes and across PrintPage calls. Being a class, it sees
        /// every change whether it is passed by ref or not.
        /// </summary>
        public class ReportState
        {
            public System.Drawing.Printing.PrintPageEventArgs e;
            public System.Drawing.Graphics g;
            public TranslatedStrings TS;
            public PrintOptions options;
            public int currentTest;
            /// <summary>
            /// True when a page starts: at creation and after every PrintPage. The first layout on
            /// the page draws the header, title, job lines and, on page 1, the summary, then clears
            /// it.
            /// </summary>
            public bool NewPage;
            /// <summary>
            /// Counts Detailed calls for the current test, starting at 1. The call that makes it 2
            /// (the first) draws the wiremap and pair data. DetailedSubTests resets it to 1 once
            /// every subtest is printed.
            /// </summary>
            public uint DetailPage;
            /// <summary>
            /// Incremented at the start of each PrintPage, so the first page is 1. Only page 1 gets
            /// the summary block.
            /// </summary>
            public int page;
            /// <summary>
            /// Vertical drawing cursor. It starts at 0 on each page, and several checks read 0 as
            /// "nothing drawn on this page yet".
            /// </summary>
            public float yPos;
            public float xPos;
            /// <summary>
            /// Set true by a layout when the current test is finished. Callers then call
            /// IncrementTest, and MorePages consumes and clears it for Brief and Detailed.
            /// </summary>
            public bool increment;
            public Locations l;
            public CableType previousCable;
            public TesterT previousTester;
            /// <summary>
            /// Bit mask of sections still to draw for the current test. Brief and Detailed reload
            /// it from the test's bits and clear each bit as its section is drawn or skipped.
            /// </summary>
            public int subtests_printed = 0x7fff; //Bit mask to identify subtest printed
            public ReportType type;

            /// <summary>
            /// Leaves g, previousCable, previousTester and type at their defaults; g and e are set
            /// at the start of each page.
            /// </summary>
            public ReportState(System.Drawing.Printing.PrintPageEventArgs ppea, TranslatedStrings ts,
                               PrintOptions Options, int currenttest, bool newpage, uint detailpage,
                               int pageno, float x, float y, bool increment_test, Locations locations)
            {
                e = ppea;
                TS = ts;
                options = Options;
                currentTest = currenttest;
                NewPage = newpage;
                DetailPage = detailpage;
                page = pageno;
                xPos = x;
                yPos = y;
                increment = increment_test;
                l = locations;
            }
        }
        #endregion struct Report.ReportState
        #endregion structs

        #region class HeaderFooter
        /// <summary>
        /// Draws one header or footer line from its constructor. There are three slots (left,
        /// center, right), whose element types and texts come from MF.storage or, in watermark
        /// mode, from a single red message in the left slot. The slots are placed at leftMargin,
        /// centerPt and rightMargin in turn.
        /// </summary>
        private class HeaderFooter
        {
            #region declarations
            /// <summary>
            /// Only its Name and Style are used; the drawing size comes from fontsize.
            /// </summary>
            private static Font font = new Font(reportFont, 7, FontStyle.Regular);
            private int logotop;
            private int top;
            private int left;
            private int fontsize;
            #region enums

            #region enum HeaderFooter.HeaderLocation
            private enum HeaderLocation
            {
                Left,
                Center,
                Right
            }
            #endregion enum HeaderFooter.HeaderLocation
            #region enum HeaderFooter.HeaderElement
            public enum HeaderElement
            {
                Blank,
                Logo,
                pageNumber,
                Date,
                DateTime,
                LongDate,
                LongDateTime,
                Text
            }
            #endregion enum HeaderFooter.HeaderElement

            #endregion enums

            #region class HeaderFooter.HeaderLogo
            /// <summary>
            /// Draws the logo image from the LogoPath setting, or the built-in logo resource when
            /// the path is empty, at the x position of its slot.
            /// </summary>
            private class HeaderLogo
            {
                public HeaderLogo(MainForm mf, ReportState R, HeaderLocation location, int top)
                {
                    Bitmap logo;
                    int left = (int)R.l.leftMargin;

                    if ((string)mf.storage["LogoPath"] == string.Empty)
                        logo = Resources.ideallogo;
                    else
                        logo = new Bitmap((string)mf.storage["LogoPath"]);
                    // The capped height (100) and width (200) feed only the position arithmetic
                    // below. DrawImage(image, x, y) still draws the bitmap at its own size.
                    int height = logo.Height;
                    if (height > 100)
                        height = 100;
                    int width = logo.Width;
                    if (width > 200)
                        width = 200;

                    if (location == HeaderLocation.Center)
                    {
                        // Centers a logo of the capped width on centerPt. Example: centerPt 425
                        // and width 200 give left 325.
                        left = (int)R.l.centerPt - (width / 2);
                    }
                    else
                        if (location == HeaderLocation.Right)
                        {
                            // Right-aligns the logo with 10 of overhang past the right margin.
                            // Example: 800 − 200 + 10 = 610.
                            left = (int)R.l.rightMargin - width + 10;
                        }
                    // A footer passes a logotop near the page bottom, so its logo is lifted by its
                    // height plus 6 to stay above that line. A header passes 0 and draws at the
                    // top edge.
                    if (top > 20)
                    {
                        R.g.DrawImage(logo, (float)left, (float)top - (height + 6));
                    }
                    else
                    {
                        R.g.DrawImage(logo, (float)left, (float)top);
                    }
                }
            }
            #endregion class HeaderFooter.HeaderLogo
            public HeaderType type = HeaderType.Header;
            /// <summary>
            /// Element type for the left, center and right slot, in that order. The loop below
            /// relies on this order to advance the x position.
            /// </summary>
            public HeaderElement[] Elements = new HeaderElement[3];
            public string[] lines = new string[3] { string.Empty, string.Empty, string.Empty };
            /// <summary>
            /// Index into lines, advanced once per slot, so lines[i] is the text for the slot being
            /// drawn.
            /// </summary>
            private int i = 0;
            #endregion declarations
            /// <summary>
            /// Brief, Detailed and the other layouts construct a Footer after their content, and a
            /// Header when R.NewPage is set. Drawing happens here.
            /// </summary>
            public HeaderFooter(MainForm mf, ReportState R, HeaderType Type)
            {
                #region initialize/retrieve storage values if not existing
                // The defaults must exist before the int.Parse calls below, which would throw on a
                // missing (null) setting.
                initializeStorage(mf);
                #endregion initialize/retrieve storage values if not existing
                #region declarations
                HeaderLocation location = HeaderLocation.Left;
                Brush brush = Brushes.Black;
                type = Type;
                #endregion declarations
                switch (type)
                {
                    #region Header
                    case HeaderType.Header:
                        
                        // Watermark mode ignores the stored layout: the message goes in the left
                        // slot, in 14 pt red, and the other two slots are blank.
                        if (R.options.waterMark)
                        {
                            Elements[0] = HeaderElement.Text;
                            lines[0] = MainForm.TS.DemoUnitWatermarkMsg;
                            Elements[1] = Report.HeaderFooter.HeaderElement.Blank;
                            Elements[2] = Report.HeaderFooter.HeaderElement.Blank;
                            fontsize = 14;
                            brush = Brushes.Red;
                        }
                        else
                        {
                            // Stored types are integer strings cast to HeaderElement: 0 Blank, 1
                            // Logo, 2 pageNumber, 3 Date, 4 DateTime, 5 LongDate, 6 LongDateTime,
                            // 7 Text. Any other number casts without error and draws nothing,
                            // because the switch below has no default.
                            Elements[0] = (HeaderElement)(int.Parse((string)mf.storage["HeaderLeftType"]));
                            lines[0] = (string)mf.storage["HeaderLeft"];
                            Elements[1] = (HeaderElement)(int.Parse((string)mf.storage["HeaderCenterType"]));
                            lines[1] = (string)mf.storage["HeaderCenter"];
                            Elements[2] = (HeaderElement)(int.Parse((string)mf.storage["HeaderRightType"]));
                            lines[2] = (string)mf.storage["HeaderRight"];
                            fontsize = int.Parse((string)mf.storage["HeaderFontSize"]);
                        }
                        // The header text and logo start at y 0 of the page graphics, above the
                        // layout's topMargin.
                        top = logotop = 0;
                        break;
                    #endregion Header
                    #region Footer
                    case HeaderType.Footer:
                        if (R.options.waterMark)
                        {
                            Elements[0] = HeaderElement.Text;
                            lines[0] = MainForm.TS.DemoUnitWatermarkMsg;
                            Elements[1] = Report.HeaderFooter.HeaderElement.Blank;
                            Elements[2] = Report.HeaderFooter.HeaderElement.Blank;
                            fontsize = 14;
                            brush = Brushes.Red;
                        }
                        else
                        {
                            Elements[0] = (HeaderElement)(int.Parse((string)mf.storage["FooterLeftType"]));
                            lines[0] = (string)mf.storage["FooterLeft"];
                            Elements[1] = (HeaderElement)(int.Parse((string)mf.storage["FooterCenterType"]));
                            lines[1] = (string)mf.storage["FooterCenter"];
                            Elements[2] = (HeaderElement)(int.Parse((string)mf.storage["FooterRightType"]));
                            lines[2] = (string)mf.storage["FooterRight"];
                            fontsize = int.Parse((string)mf.storage["FooterFontSize"]);
                        }
                        // The footer line sits 2.5 hard Y margins above the page bottom. Example:
                        // Bottom 1100 and HardYMargin 12 give 1100 − 30 = 1070, and the text is
                        // then raised one line height below.
                        top = logotop = (int)(R.e.PageBounds.Bottom - (R.l.HardYMargin * 2.5));
                        break;
                    #endregion Footer
                }

                Font myfont = new Font(font.Name, (float)fontsize, font.Style);
                string myString = string.Empty;
                left = (int)R.l.leftMargin;

                // Lifts the footer text by one line so that it ends, rather than starts, at the
                // computed baseline.
                if (type == HeaderType.Footer)
                    top -= (int)myfont.GetHeight();

                // Each pass draws one slot and then moves left to the next slot position, so the
                // order of Elements fixes which slot is left, center and right.
                foreach (HeaderElement element in Elements)
                {
                    switch (element)
                    {
                        // Uses the location value set by the previous pass, which is this slot's
                        // position. The logo's own top logic handles headers and footers
                        // differently.
                        case HeaderElement.Logo:
                            HeaderLogo logo = new HeaderLogo(mf, R, location,
                                logotop);
                            break;
                        case HeaderElement.Text:
                            myString = lines[i];
                            R.g.DrawString(myString, myfont, brush, getLeft(left, R.l.leftMargin,
                                myString.Length, myfont), top);
                            break;
                        // The page number is drawn at the slot x without the getLeft shift, so in
                        // the center and right slots it starts at that x.
                        case HeaderElement.pageNumber:
                            R.g.DrawString(R.page.ToString(), myfont, brush, left, top);
                            break;
                        // The standard .NET format strings "d", "g", "D" and "F" give the short
                        // date, the short date and time, the long date, and the full date and time
                        // in Utilities.currentCulture.
                        case HeaderElement.Date:
                            myString = DateTime.Today.ToString("d", new CultureInfo(Utilities.currentCulture));
                            R.g.DrawString(myString, myfont, brush, getLeft(left, R.l.leftMargin,
                                myString.Length, myfont), top);
                            break;
                        case HeaderElement.DateTime:
                            myString = DateTime.Now.ToString("g", new CultureInfo(Utilities.currentCulture));
                            R.g.DrawString(myString, myfont, brush, getLeft(left, R.l.leftMargin,
                                myString.Length, myfont), top);
                            break;
                        case HeaderElement.LongDate:
                            myString = DateTime.Today.ToString("D", new CultureInfo(Utilities.currentCulture));
                            R.g.DrawString(myString, myfont, brush, getLeft(left, R.l.leftMargin,
                                myString.Length, myfont), top);
                            break;
                        case HeaderElement.LongDateTime:
                            myString = DateTime.Now.ToString("F", new CultureInfo(Utilities.currentCulture));
                            R.g.DrawString(myString, myfont, brush, getLeft(left, R.l.leftMargin,
                                myString.Length, myfont), top);
                            break;
                    }
                    // After the first slot, left (= leftMargin) is below centerPt and moves to the
                    // center. After the second it equals centerPt and moves to rightMargin. The
                    // equality test comes first so the center slot does not stay in place.
                    // centerPt comes from integer division, so the int comparison can match.
                    if (left == R.l.centerPt)
                    {
                        left = (int)R.l.rightMargin;
                        location = HeaderLocation.Right;
                    }
                    if (left < R.l.centerPt)
                    {
                        left = (int)R.l.centerPt;
                        location = HeaderLocation.Center;
                    }
                    i++;
                }
            }
            #region methods
            /// <summary>
            /// Approximates centering or right alignment from the character count, taking each
            /// character as 0.8 × point size. In the left slot no shift is applied. Below x 500
            /// (the center) the text is moved back by half its estimated width, otherwise by all of
            /// it. Example at 10 pt with 10 characters: center 425 − 40 = 385, right 800 − 80 =
            /// 720.
            /// </summary>
            private float getLeft(int left, float margin, int len, Font f)
            {
                float aleft;
                if (left != margin)
                {
                    if (left < 500)
                        aleft = left - ((int)(len * ((double)f.SizeInPoints * 0.8) / 2));
                    else
                        aleft = left - ((int)(len * ((double)f.SizeInPoints * 0.8)));
                }
                else
                    aleft = left;
                return aleft;
            }
            /// <summary>
            /// Seeds each header and footer setting only when it is missing, so saved choices are
            /// kept. The defaults are type "0" (Blank), an empty text, an empty logo path and a
            /// font size of 10.
            /// </summary>
            private void initializeStorage(MainForm MF)
            {
                if (MF.storage["HeaderLeftType"] == null)
                    MF.storage["HeaderLeftType"] = "0";
                if (MF.storage["HeaderLeft"] == null)
                    MF.storage["HeaderLeft"] = string.Empty;
                if (MF.storage["HeaderCenterType"] == null)
                    MF.storage["HeaderCenterType"] = "0";
                if (MF.storage["HeaderCenter"] == null)
                    MF.storage["HeaderCenter"] = string.Empty;
                if (MF.storage["HeaderRightType"] == null)
                    MF.storage["HeaderRightType"] = "0";
                if (MF.storage["HeaderRight"] == null)
                    MF.storage["HeaderRight"] = string.Empty;

                if (MF.storage["FooterLeftType"] == null)
                    MF.storage["FooterLeftType"] = "0";
                if (MF.storage["FooterLeft"] == null)
                    MF.storage["FooterLeft"] = string.Empty;
                if (MF.storage["FooterCenterType"] == null)
                    MF.storage["FooterCenterType"] = "0";
                if (MF.storage["FooterCenter"] == null)
                    MF.storage["FooterCenter"] = string.Empty;
                if (MF.storage["FooterRightType"] == null)
                    MF.storage["FooterRightType"] = "0";
                if (MF.storage["FooterRight"] == null)
                    MF.storage["FooterRight"] = string.Empty;
                if (MF.storage["LogoPath"] == null)
                    MF.storage["LogoPath"] = string.Empty;

                if (MF.storage["HeaderFontSize"] == null)
                    MF.storage["HeaderFontSize"] = "10";
                if (MF.storage["FooterFontSize"] == null)
                    MF.storage["FooterFontSize"] = "10";
            }
            #endregion methods
        }
        #endregion class HeaderFooter
        #region class Title
        /// <summary>
        /// Draws the report title in blue (black in BlackWhite mode) at topMargin and sets yPos
        /// there. It therefore resets the cursor and must be the first content on a page, after the
        /// header.
        /// </summary>
        private class Title
        {
            #region constructor
            public Title(ReportState R)
            {
                Color c = Color.FromArgb(0, 130, 209);
                SolidBrush sb = new SolidBrush(c);
                if (R.options.colors == Colors.BlackWhite)
                    sb.Color = Color.Black;
                string title = R.TS.sReportTitle;
                string Briefdetail = string.Empty;
                switch (R.options.type)
                {
                    case Report.Type.SingleLine:
                        Briefdetail = R.TS.SingleLine;
                        break;
                    case Report.Type.Brief:
                        Briefdetail = R.TS.Brief;
                        break;
                    case Report.Type.Detailed:
                        Briefdetail = R.TS.Detailed;
                        break;
                }
                // Swaps a fixed token in sReportTitle for the report type's translated name; a
                // title without that token is drawn unchanged.
                title = title.Replace("LANTEK", Briefdetail);
                // Places the title by estimating its width from the character count, at 14 × 0.7 −
                // 1 = 8.8 per character, left of center2. Example: 33 characters and center2 612.5
                // give 612.5 − 30 × 8.8 = 348.5. The result is never left of leftMargin.
                float left = (float)(R.l.center2 - ((title.Length - 3) * ((font_title.SizeInPoints * 0.7) - 1)));
                if (left < R.l.leftMargin)
                    left = R.l.leftMargin;
                // The zh-CN title is moved a further 110 to the left after the clamp, so it can
                // start left of leftMargin.
                if (Utilities.currentCulture == "zh-CN")
                    left -= 110;

                R.yPos = R.l.topMargin;
                R.g.DrawString(title, font_title, sb, left, R.yPos);
                // Advances by the font's point size, not its line height, so the job lines start
                // close under the title.
                R.yPos += font_title.Size;
            }
            #endregion constructor
        }
        #endregion class Title
        #region class Header
        /// <summary>
        /// Draws two lines under the title: job (folder) name and report date, then company name
        /// and the executing assembly's major.minor.build version. The right-hand items start at
        /// rightCol, which is rightMargin − 35 × printFont's size (800 − 245 = 555 on Letter).
        /// </summary>
        private class Header
        {
            #region constructor
            public Header(string FolderName, TEST_DATA data, ref ReportState R)
            {
                #region Line 1
                // Leaves a one-line gap between the title and the first job line.
                R.yPos += printFont.GetHeight(R.g);
                R.xPos = R.l.leftMargin;
                R.g.DrawString(R.TS.sJobName + FolderName, printFont, Black, R.xPos, R.yPos);
                R.xPos = R.l.rightCol;
                R.g.DrawString(R.TS.sReportDate + DateTime.Now.ToString("f", new CultureInfo(Utilities.currentCulture)), printFont, Black, R.xPos, R.yPos);
                #endregion Line 1
                #region Line 2
                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);
                R.g.DrawString(R.TS.sCompany + data.CompanyName, printFont, Black, R.xPos, R.yPos);
                R.xPos = R.l.rightCol;
                System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
                string vers = R.TS.Version + ": " + version.Major.ToString() + '.' + version.Minor.ToString() + '.' + version.Build.ToString(); ;
                R.g.DrawString(vers, printFont, Black, R.xPos, R.yPos);
                R.yPos += printFont.GetHeight(R.g);
                #endregion Line 2
            }
            #endregion constructor
        }
        #endregion class Header
        #region class Report.Summary
        /// <summary>
        /// Draws the totals block on page 1: four 190-wide columns headed all cables, twisted pair,
        /// coax and fiber, then rows of totals, passes, fails and lengths from SummaryData, all
        /// boxed. Each ArrayList is drawn left to right, so its element order must match the
        /// headings.
        /// </summary>
        private class Summary
        {
            #region constructor
            public Summary(SummaryData summary, ReportState R)
            {
                // The four columns span 760 from leftMargin. On Letter with leftMargin 50 the last
                // column starts at 620, inside the 800 right edge.
                int colWidth = 190;

                R.yPos += printFont.GetHeight(R.g) * 0.5f;
                R.xPos = R.l.leftMargin;
                R.g.DrawString(R.TS.sSummary + ":", printFont, Black, R.xPos, R.yPos);
                R.yPos += printFont.GetHeight(R.g) + 3;
                R.g.DrawString(R.TS.sAllCables, printFont, Black, R.xPos, R.yPos);
                R.xPos += colWidth;
                R.g.DrawString(R.TS.sTWISTEDPAIR, printFont, Black, R.xPos, R.yPos);
                R.xPos += colWidth;
                R.g.DrawString(R.TS.sCoaxTwinax, printFont, Black, R.xPos, R.yPos);
                R.xPos += colWidth;
                R.g.DrawString(R.TS.Fiber, printFont, Black, R.xPos, R.yPos);
                R.xPos += colWidth;
                float rectTop = R.yPos;
                // The rule under the headings also marks rectTop, the top of the box drawn after
                // the last row.
                R.g.DrawLine(BlackPen, R.l.leftMargin, R.yPos, R.l.rightMargin, R.yPos);

                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);
                ArrayList counts = summary.cableCount();
                // foreach unboxes each element as uint (and as double for the lengths below); a
                // boxed value of any other type throws InvalidCastException.
                foreach (uint count in counts)
                {
                    R.g.DrawString(R.TS.sTotal + ": " + count, printFont, Black, R.xPos, R.yPos);
                    R.xPos += colWidth;
                }
                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);
                counts = summary.cablePassed();
                foreach (uint count in counts)
                {
                    R.g.DrawString(R.TS.sPass + ": " + count, printFont, Black, R.xPos, R.yPos);
                    R.xPos += colWidth;
                }
                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);
                counts = summary.cableFailed();
                foreach (uint count in counts)
                {
                    R.g.DrawString(R.TS.sFail + ": " + count, printFont, Black, R.xPos, R.yPos);
                    R.xPos += colWidth;
                }
                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);
                {
                    counts = summary.cableTotalLengths();
                    // Positive totals are shown with one decimal (for example 152.3), and zero is
                    // shown as "0", each followed by the length unit.
                    foreach (double count in counts)
                    {
                        if (count > 0)
                        {
                            double len = count;
                            R.g.DrawString(R.TS.sTotLength + ": " + len.ToString("0.0") + Utilities.LengthUnit(true), printFont, Black, R.xPos, R.yPos);
                        }
                        else
                            R.g.DrawString(R.TS.sTotLength + ": " + count.ToString("0") + Utilities.LengthUnit(true), printFont, Black, R.xPos, R.yPos);
                        R.xPos += colWidth;
                    }
                }
                // The box closes one line plus 2 below the last row. yPos then moves 1.4 lines
                // down, to leave space under the box.
                Report.DrawBox(R.g, R.l.leftMargin, R.l.rightMargin, rectTop, (R.yPos + printFont.GetHeight(R.g) + 2));
                R.yPos += printFont.GetHeight(R.g)*1.4f;
            }
            #endregion constructor
        }
        #endregion class Report.Summary
        #region class TestDetails
        /// <summary>
        /// Lays the test's detail strings out three per row. Index 0 goes at leftMargin, index 1
        /// roughly mid-page and index 2 at center2 − 10, and yPos advances after the third. A
        /// string's column comes from IndexOf, the first index of an equal string, so a repeated
        /// string takes the column of its first occurrence.
        /// </summary>
        private class TestDetails
        {
            #region constructor
            //Test Details for a given test
            public TestDetails(ref TEST_DATA testdata, ref ReportState R)
            {
                // Asian cultures switch to 8 pt just below; the other cultures use 7 pt.
                Font f = new Font(reportFont, 7, FontStyle.Regular);
                ArrayList details = testdata.getTestDetails(MF, R.options);
                #region  Test information

                if (Report.isAsian(Utilities.currentCulture))
                    f = new Font(reportFont, 8, FontStyle.Regular);

                R.yPos += printFont.GetHeight(R.g)/2;
                foreach (string s in details)
                {
                    float top = R.yPos;

                    switch (details.IndexOf(s) % 3)
                    {
                        case 0: R.xPos = R.l.leftMargin; break;
                        // Centers by an estimate of a quarter of the point size per character,
                        // within half the margin span. Example: margins 50 and 800 and 20
                        // characters give 375 − 20 × 7 / 4 = 340.
                        case 1: R.xPos = ((R.l.rightMargin - R.l.leftMargin) / 2) - (s.Length * printFont.SizeInPoints / 2 / 2); break;
                        // Because yPos advances before the next row but the draw uses the top
                        // captured for this row, the three strings of a row share one baseline.
                        case 2: R.xPos = R.l.center2 - 10; R.yPos += f.GetHeight(R.g); break;
                    }


                    R.g.DrawString(s, f, Black, R.xPos , top);
                }
                // A final partial row (one or two strings) leaves yPos on its line, and this step
                // moves below it.
                R.yPos += f.GetHeight(R.g);
                #endregion  Test information
            }
            #endregion constructor

        }
        #endregion class TestDetails
        #region class OverallResult
        /// <summary>
        /// Draws the 12 pt overall verdict 50 left of centerPt. TestResult 0 means pass; any other
        /// value is drawn as fail.
        /// </summary>
        private class OverallResult
        {
            #region constructor
            public OverallResult(ref TEST_DATA testdata, ref ReportState R, Brush brush)
            {
                Font bigfont = new Font(reportFont, 12, FontStyle.Regular);
                R.xPos = R.l.centerPt - 50;
                if (testdata.TestResult == 0)
                    R.g.DrawString(R.TS.sPass, bigfont, brush, R.xPos, R.yPos);
                else
                    R.g.DrawString(R.TS.sFail, bigfont, brush, R.xPos, R.yPos);
                R.yPos += bigfont.GetHeight(R.g);
            }
            #endregion constructor
        }
        #endregion class OverallResult
        #region class Brief

        #region class Brief
        /// <summary>
        /// Draws one complete Brief test block: page header when needed, verdict, details, the
        /// summary table of enabled measurements, graphs and the footer. When the estimated block
        /// height does not fit, it instead closes the page and leaves the test for the next one.
        /// </summary>
        private class Brief
        {
            #region constructor
            public Brief(MainForm MF, ref TEST_DATA data, ref ReportState R, SummaryData summarydata, ref bool continuePrinting)
            {
                HeaderFooter hf;
                // Graph data is read before the height estimate and before any drawing.
                data.readGraphData(MF);
                #region page factors

                float height = getHeight(data, R.options.graphs);
                float space = R.l.bottomMargin - (int)R.yPos;

                #endregion page factors

                // On a shortfall only the footer is drawn. R.increment stays false, as PrintTP set
                // it, so the same test is retried at the top of the next page.
                if (space < height)
                {
                    continuePrinting = false;
                    hf = new HeaderFooter(MF, R, HeaderType.Footer);
                }
                else
                {
                    #region Standard Page Header
                    if (R.NewPage)
                    {
                        R.NewPage = false;

                        hf = new HeaderFooter(MF, R, HeaderType.Header);
                        Title title = new Title(R);
                        Header header = new Header(MF.currentFolder.FolderName, data, ref R);
                        // The summary block appears only on the first page of the run, and only
                        // when the option is on.
                        if (R.options.summary && R.page == 1)
                        {
                            Summary s = new Summary(summarydata, R);
                        }
                    }

                    #endregion Standard Page Header

                    #region Test specific header
                    // The verdict brush follows TestResult == 0 and the color option: green or
                    // red, red only on failure, or black.
                    OverallResult ovr = new OverallResult(ref data, ref R, Report.getBrush(R.options.colors,
                        data.TestResult == 0));
                    TestDetails td = new TestDetails(ref data, ref R);

                    R.yPos += printFont.GetHeight(R.g) / 3;

                    // test that twisted pair has subtest?
                    if (data.TP.AutoTestVec == 0)
                    {
                        // With no bits in AutoTestVec there is no table or graph; the test counts
                        // as done right after its details.
                        R.increment = true;
                        return;
                    }

                    #region column titles

                    // Starts from the test's bits; BriefGraphs later rebuilds the mask for its own
                    // wrapping when graphs are on.
                    R.subtests_printed = (int)data.TP.AutoTestVec;
                    Font bfont = new Font(reportFont, 7, FontStyle.Regular);

                    if (Report.isAsian(Utilities.currentCulture))
                        bfont = new Font(reportFont, 8, FontStyle.Regular);

                    int colnum = 0;
                    // offsets[0] is read and replaced at once: the first title goes at offsets[1],
                    // and the test-name column at leftMargin has no title.
                    R.xPos = R.l.offsets[colnum++];

                    R.xPos = R.l.offsets[colnum++];
                    R.g.DrawString(R.TS.wcValue, bfont, Black, R.xPos, R.yPos);
                    R.xPos = R.l.offsets[colnum++];
                    R.g.DrawString(" ", bfont, Black, R.xPos, R.yPos);
                    R.xPos = R.l.offsets[colnum++];
                    R.g.DrawString(R.TS.sPair, bfont, Black, R.xPos, R.yPos);
                    R.xPos = R.l.offsets[colnum++];
                    R.g.DrawString(R.TS.sLimit, bfont, Black, R.xPos, R.yPos);

                    R.xPos = R.l.offsets[colnum++];
                    R.g.DrawString(R.TS.sMargin, bfont, Black, R.xPos, R.yPos);
                    R.xPos = R.l.offsets[colnum++];

                    // LT1 tests leave out the separator and the second pair column, so Worst lands
                    // in slot 6. This matches BriefSubTest, whose LT1 rows carry correspondingly
                    // fewer cells.
                    if (!data.isLT1)
                    {
                        R.g.DrawString(" ", bfont, Black, R.xPos, R.yPos);
                        R.xPos = R.l.offsets[colnum++];
                        R.g.DrawString(R.TS.sPair, bfont, Black, R.xPos, R.yPos);
                        R.xPos = R.l.offsets[colnum++];
                    }

                    R.g.DrawString(R.TS.Worst, bfont, Black, R.xPos, R.yPos);
                    R.xPos = R.l.offsets[colnum++];

                    if (!data.isLT1)
                    {
                        R.g.DrawString(R.TS.sLimit, bfont, Black, R.xPos, R.yPos);
                        R.xPos = R.l.offsets[colnum++];
                        R.g.DrawString(R.TS.sMargin, bfont, Black, R.xPos, R.yPos);
                    }
                    R.yPos += bfont.GetHeight(R.g);
                    // The table box and the two vertical rules drawn after the rows start at this
                    // y.
                    R.l.boxtop = R.yPos;

                    #endregion column titles

                    #region test details
                    BriefTest test;
                    BriefSubTest subTest;
                    // Each row is drawn only when its AutoTestVec bit is set. The variables exist
                    // only to hold the constructed objects, which draw as they are built.
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_WIREMAP) != 0)
                        test = new BriefTest(data.TP.WIREMAP.BriefReport(), ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_LENGTH) != 0)
                        test = new BriefTest(data.TP.LENGTH.getBriefReport(), ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_DCRESIS) != 0)
                        test = new BriefTest(data.TP.RESISTANCE.getBriefReport(), ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_CAPAC) != 0)
                        test = new BriefTest(data.TP.CAPACITANCE.getBriefReport(), ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_IMPEDAN) != 0)
                        test = new BriefTest(data.TP.IMPEDANCE.getBriefReport(), ref R);
                    // Propagation delay and delay skew print only together, as two consecutive
                    // rows.
                    if (((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_PROP_DELAY) != 0) &&
                        ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_DELAY_SKEW) != 0))
                    {
                        test = new BriefTest(data.TP.DELAY.getPropDelayBriefReport(), ref R);
                        test = new BriefTest(data.TP.DELAY.getDelaySkewBriefReport(), ref R);
                    }
                    R.subtests_printed &= (~0x030F);
                    // Subtest rows follow this fixed order: attenuation, return loss, NEXT, ACRN,
                    // ACRF, then the headroom row, PSNEXT, PSACRN and PSACRF.
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_ATTEN) != 0)
                        subTest = new BriefSubTest(data.TP.ATTENUATION, ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_RLOSS) != 0)
                        subTest = new BriefSubTest(data.TP.RETURNLOSS, ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_NEXT) != 0)
                        subTest = new BriefSubTest(data.TP.NEXT, ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_ACRN) != 0)
                        subTest = new BriefSubTest(data.TP.ACRN, ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_ACRF) != 0)
                        subTest = new BriefSubTest(data.TP.ACRF, ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_ELFEXT) != 0)
                    {
                        // The headroom summary is prepared from the same bit mask before its brief
                        // row is requested.
                        data.TP.HEADROOM.initSummaryData(data.TP.AutoTestVec);
                        test = new BriefTest(data.TP.HEADROOM.getBriefReport(), ref R);
                    }
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_PSNEXT) != 0)
                        subTest = new BriefSubTest(data.TP.PSNEXT, ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_PSACRN) != 0)
                        subTest = new BriefSubTest(data.TP.PSACRN, ref R);
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_PSACRF) != 0)
                        subTest = new BriefSubTest(data.TP.PSACRF, ref R);

                    // Closes the table box from leftMargin to the last column offset, 2 below the
                    // last row.
                    DrawBox(R.g, R.l.leftMargin, R.l.offsets[11], R.l.boxtop, R.yPos + 2);
                    //following lines added to color brief report after trimming (sometimes)
                    R.g.DrawLine(new Pen(Brushes.Black), R.l.offsets[0] - 2, R.yPos + 2, R.l.offsets[0] - 2, R.l.boxtop);
                    R.g.DrawLine(new Pen(Brushes.Black), R.l.offsets[6] - 2, R.yPos + 2, R.l.offsets[6] - 2, R.l.boxtop);

                    // Leaves a third of a line between the table box and the graphs.
                    R.yPos += bfont.GetHeight(R.g) / 3;
                    #endregion test details
                    #region Graphs
                    BriefGraphs graphs = new BriefGraphs(ref data, ref R);
                    #endregion Graphs
                    #region footer

                    // The footer sits at a fixed height, so drawing it after every Brief test on a
                    // page lands in the same place each time.
                    hf = new HeaderFooter(MF, R, HeaderType.Footer);

                    #endregion footer
                    R.increment = true;
                    return;
                }
                #endregion Test specific header
            }
            #endregion constructor
            #region static utilities
            /// <summary>
            /// Moves the graph cursor after one subtest. It clears that subtest's bit and adds one
            /// width for type 0x20 and two widths for any other type. It starts a new 135-high row
            /// when x passes 500 or no bits remain. Example with leftMargin 50 and width 178: 50 →
            /// 406, then 406 + 356 = 762 &gt; 500, so the next row starts at 50.
            /// </summary>
            public static void advanceGraphXY(int type, ref Report.ReportState R, int width)
            {
                R.subtests_printed &= ~type;
                if (type != 0x20)
                    R.xPos += width;
                R.xPos += width;
                // Wrapping on an empty mask means the last graph also moves yPos below its row, so
                // the footer check and the next test start under the graphs.
                if (R.xPos > (500) || (R.subtests_printed == 0))
                {
                    R.yPos += (135); 
                    R.xPos = R.l.leftMargin; ;
                }


            }
            #endregion static utilities
            #region class Brief.BriefTest
            /// <summary>
            /// Draws one summary row from a string list whose item 0 is the name and item 1 the
            /// result, followed by value cells. The first cell goes at leftMargin and each next one
            /// at offsets[0], offsets[1], and so on.
            /// </summary>
            private class BriefTest
            {
                public BriefTest(ArrayList data, ref ReportState R)
                {
                    Brush brush;
                    int I = 0;
                    // A list with fewer than two items throws here, since item 1 is read before
                    // drawing.
                    string result = (string)data[1];
                    Font bfont = new Font(reportFont, 7, FontStyle.Bold);
                    Image img = Utilities.testResultImage(result);

                    R.xPos = R.l.leftMargin;
                    foreach (string s in data)
                    {
                        // When the row failed, every cell is red unless the report is BlackWhite.
                        // Otherwise cells containing the pass string are green only under
                        // PassFail, and all remaining cells are black.
                        if (result.Contains(R.TS.sFail) && R.options.colors != Colors.BlackWhite)
                            brush = Report.Red;
                        else
                            if (s.Contains(R.TS.sPass) && R.options.colors == Colors.PassFail)
                                brush = Report.Green;
                            else
                                brush = Report.Black;
                        // Cells with the not-applicable string are always black, whatever the
                        // result.
                        if (s.Contains(R.TS.sNA))
                            brush = Report.Black;
                        // In a failed row the name and result cells are bold, and the result cell
                        // itself becomes the 10×10 result image.
                        if ((s.Equals(data[0]) || s.Equals(data[1])) && result.Contains(R.TS.sFail))
                        {
                            if (s.Contains(R.TS.sFail))
                                R.g.DrawImage(img, (int)R.xPos, (int)R.yPos + 2, 10, 10);
                            else
                                R.g.DrawString(s, bfont, brush, R.xPos, R.yPos);
                        }
                        else
                        {
                            // In other rows any cell containing the pass string is replaced by the
                            // result image; everything else uses testFont.
                            if (s.Contains(R.TS.sPass))
                                R.g.DrawImage(img, (int)R.xPos, (int)R.yPos + 2, 10, 10);
                            else
                                R.g.DrawString(s, testFont, brush, R.xPos, R.yPos);
                        }
                        // Column positions come from offsets in order, so a list with more than 13
                        // items would run past the 12 offsets.
                        R.xPos = R.l.offsets[I++];
                    }
                    R.yPos += printFont.GetHeight(R.g);
                }
            }
            #endregion class BriefTest
            #region class Brief.BriefSubTest
            private class BriefSubTest
            {
                /// <summary>
                /// Builds and draws one measurement row, up to 12 cells. They are: name, result,
                /// worst value at its frequency, DhRh, pair, limit, margin, then (for non-LT1) the
                /// overall DhRh, pair, value, limit and margin. Coloring and image rules match
                /// BriefTest.
                /// </summary>
                public BriefSubTest(SubTest subtest, ref ReportState R)
                {
                    string result;
                    Brush brush;
                    int I = 0;

                    // The capacity is only an initial size; the list grows as needed.
                    ArrayList results = new ArrayList(12);

                    Font bfont = new Font(reportFont, 7, FontStyle.Bold);
                    Font nfont = new Font(reportFont, 7, FontStyle.Regular);

                    R.xPos = R.l.leftMargin;

                    result = subtest.getTestResultOverall();
                    Image img = Utilities.testResultImage(result);

                    // Items 0 and 1 are compared by value in the loop, which decides the bold and
                    // image treatment of the first two cells.
                    results.Add(Utilities.formatTestName(subtest.TestType));
                    results.Add(result);
                    if (result.Contains(R.TS.sPass))
                        brush = Report.Black;
                    // Values have one decimal. Example: 32.456 at 100 MHz becomes "32.5 dB @ 100.0
                    // MHz", with the units taken from R.TS.
                    results.Add(subtest.uData.Value.ToString("0.0") + ' ' + R.TS.sdB +
                                " @ " + subtest.uData.Freq.ToString("0.0") + R.TS.sMHz);
                    results.Add(subtest.uData.DhRh);
                    results.Add(subtest.uData.Pair);
                    string limitStr = subtest.uData.Limit.ToString("0.0");
                    // The limit prefix shows the pass direction. Attenuation must stay below its
                    // limit, ACRN must be at or above, and the other listed types above.
                    switch (subtest.TestType)
                    {
                        case TP_TEST_NUM.TPTEST_ATTN:
                            results.Add("< " + limitStr + ' ' + R.TS.sdB);
                            break;
                        case TP_TEST_NUM.TPTEST_NEXT:
                        case TP_TEST_NUM.TPTEST_RL:
                        case TP_TEST_NUM.TPTEST_PSNEXT:
                        case TP_TEST_NUM.TPTEST_PSACRN:
                        case TP_TEST_NUM.TPTEST_ACRF:
                        case TP_TEST_NUM.TPTEST_PSACRF:
                            results.Add("> " + limitStr + ' ' + R.TS.sdB);
                            break;
                        case TP_TEST_NUM.TPTEST_ACRN:
                            results.Add(">= " + limitStr + ' ' + R.TS.sdB);
                            break;
                    }


                    results.Add(subtest.uData.Margin.ToString("0.0") + ' ' + R.TS.sdB);
                    // LT1 subtests carry no overall section. Except for ACRN and PSACRN, they add
                    // one overall value, which lands in the Worst column.
                    if (!subtest.LT1)
                    {
                        results.Add(subtest.uData.OvrDhRh);
                        results.Add(subtest.uData.OvrPair);
                        results.Add(subtest.uData.Overall.ToString("0.0") + ' ' + R.TS.sdB +
                                " @ " + subtest.uData.OvrFreq.ToString("0.0") + R.TS.sMHz);
                        limitStr = subtest.uData.OvrLimit.ToString("0.0");
                        switch (subtest.TestType)
                        {
                            case TP_TEST_NUM.TPTEST_ATTN:
                                results.Add("< " + limitStr + ' ' + R.TS.sdB);
                                break;
                            case TP_TEST_NUM.TPTEST_NEXT:
                            case TP_TEST_NUM.TPTEST_RL:
                            case TP_TEST_NUM.TPTEST_PSNEXT:
                            case TP_TEST_NUM.TPTEST_PSACRN:
                            case TP_TEST_NUM.TPTEST_ACRF:
                            case TP_TEST_NUM.TPTEST_PSACRF:
                                results.Add("> " + limitStr + ' ' + R.TS.sdB);
                                break;
                            case TP_TEST_NUM.TPTEST_ACRN:
                                results.Add(">= " + limitStr + ' ' + R.TS.sdB);
                                break;
                        }
                        results.Add(subtest.uData.OvrMargin.ToString("0.0") + ' ' + R.TS.sdB);
                    }
                    else
                        if (subtest.TestType != TP_TEST_NUM.TPTEST_ACRN &&
                            subtest.TestType != TP_TEST_NUM.TPTEST_PSACRN)
                            results.Add(subtest.uData.Overall.ToString("0.0") + ' ' + R.TS.sdB);

                    // Cell colors use the overall subtest result, so one failing subtest turns its
                    // whole row red.
                    foreach (string s in results)
                    {

                        if (result.Contains(R.TS.sFail) && R.options.colors != Colors.BlackWhite)
                            brush = Report.Red;
                        else
                            if (s.Contains(R.TS.sPass) && R.options.colors == Colors.PassFail)
                                brush = Report.Green;
                            else
                                brush = Report.Black;
                        if ((s.Equals(results[0]) || s.Equals(results[1])) && result.Contains(R.TS.sFail))
                        {
                            if (s.Contains(R.TS.sFail))
                                R.g.DrawImage(img, (int)R.xPos, (int)R.yPos + 2, 10, 10);
                            else
                                R.g.DrawString(s, bfont, brush, R.xPos, R.yPos);
                        }
                        else
                        {
                            if (s.Contains(R.TS.sPass))
                                R.g.DrawImage(img, (int)R.xPos, (int)R.yPos + 2, 10, 10);
                            else
                                R.g.DrawString(s, nfont, brush, R.xPos, R.yPos);
                        }
                        // Each cell moves the cursor to the next offset, so the cell count decides
                        // how far along the row the cursor ends.
                        R.xPos = R.l.offsets[I++];
                    }
                    R.yPos += printFont.GetHeight(R.g);
                }
            }
            #endregion class Brief.BriefSubTest
            #region class Brief.BriefGraph
            private class BriefGraph
            {
                /// <summary>
                /// Draws a subtest's graphs at the graph cursor when the subtest has graphs. That
                /// means the title, the DH graph at x and, except for attenuation, the RH graph one
                /// width plus 3 further right, each with its handset label. It then advances the
                /// cursor.
                /// </summary>
                public BriefGraph(ref SubTest st, ref TwistedPair tp, ref ReportState R, int h, int w)
                {
                    if (st.Graphs)
                    {

                        // Places the title near the middle of the pair of graphs, 2 per character
                        // left of x + w. For attenuation, which has one graph, it goes half a
                        // width further left. Example: x 50, w 175 and a 4-character name give
                        // 217.
                        int xAlignment = (int)R.xPos + w - (2 * Utilities.formatTestName(st.TestType).Length);
                        if (st.TestType == TP_TEST_NUM.TPTEST_ATTN)
                            xAlignment -= (w / 2);
                        R.g.DrawString(Utilities.formatTestName(st.TestType), boldFont, Report.Black,
                            xAlignment, R.yPos);
                        // The third argument selects the DH data (true) or the RH data (false).
                        // Each graph starts 2 below the title.
                        TestGraph tg = new TestGraph(st, tp, true, R.options.log10, R.e, R.TS, (int)R.xPos, (int)R.yPos + 2,
                                                     h, w);
                        // The sDH label goes half a graph width right of x, 14 below the title.
                        R.g.DrawString(Utilities.TS.sDH, graph_font, Report.Black, R.xPos + (w / 2), R.yPos + 14);
                        if (!(st.TestType == TP_TEST_NUM.TPTEST_ATTN))
                        {
                            tg = new TestGraph(st, tp, false, R.options.log10, R.e, R.TS, (int)R.xPos + w + 3, (int)R.yPos + 2,
                                               h, w);
                            R.g.DrawString(Utilities.TS.sRH, graph_font, Report.Black, R.xPos + 266, R.yPos + 14);
                        }
                        // Advances by w + 3, the same step used to place the RH graph.
                        Brief.advanceGraphXY(st.TestType, ref R, w + 3);
                    }
                }
            }
            #endregion class Brief.BriefGraph
            #region class BriefGraphTitle
            private class BriefGraphs
            {
                /// <summary>
                /// Draws the graphs in the order of the subtests array below, and returns at once
                /// when graphs are off.
                /// </summary>
                public BriefGraphs(ref TEST_DATA data, ref ReportState R)
                {
                    if (!R.options.graphs)
                        return;
                    TwistedPair tp = data.TP;
                    SubTest[] subtests = { tp.ATTENUATION, tp.RETURNLOSS, tp.NEXT, tp.ACRN, tp.ACRF, tp.PSNEXT, tp.PSACRN, tp.PSACRF };
                    // Graphs are 175 x 125, so BriefGraph's RH label (x + 266) is over the second one in
                    // a 135 high row. The mask keeps only the subtests with graphs, so the last one wraps.
                    R.subtests_printed = 0;
                    foreach (SubTest st in subtests)
                        if (st.Graphs && (tp.AutoTestVec & st.TestType) != 0)
                            R.subtests_printed |= st.TestType;
                    R.xPos = R.l.leftMargin;
                    // Only subtests whose bits survived the mask building are drawn; BriefGraph
                    // checks Graphs again itself.
                    for (int i = 0; i < subtests.Length; i++)
                        if ((R.subtests_printed & subtests[i].TestType) != 0)
                        {
                            // All brief graphs are 175 wide and 125 high.
                            BriefGraph graph = new BriefGraph(ref subtests[i], ref tp, ref R, 125, 175);
                        }
                }
            }
            #endregion class BriefGraphTitle
            #region getHeight for Brief Report
            /// <summary>
            /// Estimates a Brief test block's height so the page can break before a test. It allows
            /// 12 per summary row, 140 per row of four graph units plus one extra row (or a flat 50
            /// without graphs), and 90 more. Example: 10 rows and 9 units give 9/4 + 1 = 3 rows, so
            /// 420 + 120 + 90 = 630.
            /// </summary>
            private float getHeight(TEST_DATA data, bool hasGraphs)
            {
                int numGraphs = 0;
                int numubtests = 0;
                float graphHeight = 0;
                float briefheight = 0;


                if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_CAPAC) != 0)
                    numubtests++;
                if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_PROP_DELAY
                    & TP_TEST_NUM.AUTOTEST_DELAY_SKEW) != 0)
                    numubtests += 2;
                if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_DCRESIS) != 0)
                    numubtests++;
                if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_ELFEXT) != 0)
                    numubtests++;
                if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_IMPEDAN) != 0)
                    numubtests++;
                if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_LENGTH) != 0)
                    numubtests++;

                // The wiremap is counted whenever the object exists, regardless of its AutoTestVec
                // bit.
                if (data.TP.WIREMAP != null)
                {
                    numGraphs++;
                    numubtests++;
                }
                if (data.TP.ATTENUATION.Graphs)
                {
                    numGraphs++;
                    numubtests++;
                }
                // Subtests with RH and DH graphs count as two units and attenuation as one.
                // Integer division by 4 then gives the number of graph rows.
                if (data.TP.ACRF.Graphs)
                {
                    numGraphs += 2;
                    numubtests++;
                }
                if (data.TP.ACRN.Graphs)
                {
                    numGraphs += 2;
                    numubtests++;
                }
                if (data.TP.PSACRF.Graphs)
                {
                    numGraphs += 2;
                    numubtests++;
                }
                if (data.TP.PSACRN.Graphs)
                {
                    numGraphs += 2;
                    numubtests++;
                }
                if (data.TP.RETURNLOSS.Graphs)
                {
                    numGraphs += 2;
                    numubtests++;
                }

                if (hasGraphs)
                    graphHeight = ((numGraphs / 4) + 1) * 140; //approximate, but graphs looking smaller now
                                                               //8 per page

                else graphHeight = 50;

                // The summary table is counted at 12 per row.
                briefheight = numubtests * 12;

                // The extra 90 covers the verdict, the detail lines and the column titles.
                return graphHeight + briefheight + 90;
            }
            #endregion getHeight for Brief Report
        }
        #endregion class Brief
        #endregion class Brief
        #region class Detailed
        /// <summary>
        /// Draws a detailed twisted-pair test and can continue it across pages. Every call redraws
        /// the page header when needed, plus the verdict and details. The first call also draws the
        /// wiremap and pair data. Then as many subtests as fit are drawn, and the rest stay set in
        /// R.subtests_printed for the next page.
        /// </summary>
        private class Detailed
        {
            private int[] SubTestHeight = new int[] { 0, 3, 5, 6, 12, 5, 5, 5 };
            #region constructor
            /// <summary>
            /// continuePrinting comes back false when a subtest did not fit. R.increment then stays
            /// unset, so PrintPage starts the same test on the next page.
            /// </summary>
            public Detailed(MainForm MF, ref TEST_DATA data, ref ReportState R, SummaryData summarydata,
                ref bool continuePrinting)
            {
                HeaderFooter hf;

                #region Standard Page Header
                // The page header block is drawn only at the top of a page; continuation pages get
                // it too, since NewPage is reset per page.
                if (R.NewPage)
                {
                    R.NewPage = false;

                    hf = new HeaderFooter(MF, R, HeaderType.Header);
                    Title title = new Title(R);
                    Header header = new Header(MF.currentFolder.FolderName, data, ref R);
                    if (R.options.summary && R.page == 1)
                    {
                        Summary s = new Summary(summarydata, R);
                    }
                }

                #endregion Standard Page Header
                #region Test specific header
                // The verdict and details repeat on every page the test spans.
                OverallResult ovr = new OverallResult(ref data, ref R, Report.getBrush(R.options.colors,
                        data.TestResult == 0));
                TestDetails td = new TestDetails(ref data, ref R);
                #endregion Test specific header
                // DetailPage is 1 between tests, so the first call for a test makes it 2.
                // Continuation calls make it 3 or more and skip the block below.
                R.DetailPage++;
                if (R.DetailPage == 2)
                {
                    #region read graph data 
                    // The mask is loaded once per test. Continuation pages keep whatever bits the
                    // previous page left.
                    R.subtests_printed = (int)data.TP.AutoTestVec;
                    data.readGraphData(MF);

                    #endregion read graph data
                    #region Wiremap
                    // Without graphs the wiremap section is left out entirely, but its bit is
                    // still cleared by PairData.
                    if ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_WIREMAP) != 0 && R.options.graphs)
                    {
                        Wiremap(data, ref R);
                        R.subtests_printed &= ~TP_TEST_NUM.AUTOTEST_WIREMAP;
                    }
                    #endregion Wiremap
                    #region Pairdata
                    // Also clears the pair-data bits and the wiremap bit from the mask, whether or
                    // not it drew anything.
                    PairData pd = new PairData(data.TP, ref R);
                    #endregion PairData
                }

                #region Subtests
                // The subtests run last. Their page-full checks use the yPos left by the sections
                // above.
                continuePrinting = DetailedSubTests(ref data, ref R);
                #endregion Subtests
                #region footer

                // Each call ends with the footer, so every page of the test is closed.
                hf = new HeaderFooter(MF, R, HeaderType.Footer);

                #endregion footer
            }
            #endregion constructor
            #region DetailedSubTests
            /// <summary>
            /// Lists wiremap faults in red (black for BlackWhite) 390 right of the cursor. The
            /// Faults heading comes first and the first fault is two lines below it. An empty list
            /// draws nothing, not even the heading.
            /// </summary>
            private void drawWiremapFaults(System.Collections.Generic.List<string>  faults, Report.ReportState R)
            {
                Font bfont = new Font(reportFont, 8, FontStyle.Regular);

                if (faults.Count == 0)
                    return;
                Brush newBrush, oldBrush;
                if (R.options.colors != Colors.BlackWhite)
                {
                    oldBrush = Brushes.Red; newBrush = oldBrush;
                }
                else
                {
                    oldBrush = Brushes.Black; newBrush = oldBrush;
                }
                newBrush = oldBrush;
                // The list shares the rows of the wiremap diagram, which is drawn at x + 180.
                float left = R.xPos + 390;
                float top = R.yPos;
                R.g.DrawString(R.TS.Faults, bfont, newBrush, left, R.yPos);

                top += printFont.GetHeight(R.g);
                int maxLen = 0;
                foreach (string s in faults)
                    if (s.Length > maxLen)
                        maxLen = s.Length;
                // If any fault string is longer than 30 characters, all faults use 6 pt instead of
                // 7 pt so they fit across the page.
                if (maxLen > MIN_LEFT_MARGIN)
                    bfont = new Font(reportFont, 6, FontStyle.Regular);
                else
                    bfont = new Font(reportFont, 7, FontStyle.Regular);
                foreach (string s in faults)
                {
                    top += printFont.GetHeight(R.g);
                    R.g.DrawString(s, bfont, newBrush, left, top);
                }
            }
            /// <summary>
            /// Wiremap section: result title, diagram 180 right of the left margin, fault list, then
            /// a fixed height of 140 with a box around it.
            /// </summary>
            private void Wiremap(TEST_DATA data, ref ReportState R)
            {
                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);
                float top = R.yPos - 5;
                R.g.DrawString(R.TS.Wiremap + ": " + ((data.TP.WIREMAP.testResult == 0) ? R.TS.sPass : R.TS.sFail),
                    testtitle, getBrush(R.options.colors, (data.TP.WIREMAP.testResult == 0)),
                    R.l.leftMargin + 2, R.yPos);
                // The diagram comes from the main form's wiremap drawing, with 1 as its second
                // argument.
                Bitmap image = MF.drawWiremap(data, 1);

                R.g.DrawImage(image, R.xPos + 180, R.yPos - 5);

                drawWiremapFaults(data.TP.WIREMAP.FaultList(data.Header),  R);
                
                // The fault list is not measured; a list taller than 140 would run past the box
                // bottom.
                R.yPos += 140;
                DrawBox(R.g, R.l.leftMargin, R.l.rightMargin, top, R.yPos);
            }
            /// <summary>
            /// Estimates whether a subtest would overrun the page. With graphs it needs 160, plus
            /// 150 for the RH graph on all but attenuation. Without graphs it needs two tables of
            /// ValidPairs + 1 rows, each line height + 6 tall.
            /// </summary>
            private bool PageFull(SubTest subtest, ReportState R)
            {
                float space = (float)(R.l.bottomMargin-R.yPos);
                if (subtest.Graphs && R.options.graphs)
                {
                    if (!(subtest.TestType == TP_TEST_NUM.TPTEST_ATTN))
                        space -= 150;
                    space -= 160;
                }
                else
                    space -= (subtest.ValidPairs + 1) * 2 * ((int)printFont.GetHeight(R.g) + 6);
                return space < 0.0;
            }
            /// <summary>
            /// Tries the subtests in this order: NEXT, return loss, attenuation, ACRN, ACRF,
            /// PSNEXT, PSACRN, PSACRF. A subtest is drawn only when its bit is still in the mask
            /// and its AutoTestVec bit is set. The first one that does not fit returns false with
            /// its bit still set, so the next page resumes there.
            /// </summary>
            private bool DetailedSubTests(ref TEST_DATA data, ref ReportState R)
            {
                SubTestReport str;
 

                if (((R.subtests_printed & TP_TEST_NUM.TPTEST_NEXT) != 0) && ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_NEXT) != 0))
                {
                    if (!PageFull(data.TP.NEXT, R))
                        str = new SubTestReport(data.TP.NEXT, ref data.TP, ref R);
                    else
                        return false;
                }
                // A bit is cleared after its subtest is drawn or skipped, and never when it failed
                // to fit.
                R.subtests_printed &= ~TP_TEST_NUM.TPTEST_NEXT;
                if (((R.subtests_printed & TP_TEST_NUM.TPTEST_RL) != 0) && ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_RLOSS) != 0))
                {
                    if (!PageFull(data.TP.RETURNLOSS, R))
                        str = new SubTestReport(data.TP.RETURNLOSS, ref data.TP, ref R);
                    else
                        return false;
                }
                R.subtests_printed &= ~TP_TEST_NUM.TPTEST_RL;
                if (((R.subtests_printed & TP_TEST_NUM.TPTEST_ATTN) != 0) && ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_ATTEN) != 0))
                {
                    if (!PageFull(data.TP.ATTENUATION, R))
                        str = new SubTestReport(data.TP.ATTENUATION, ref data.TP, ref R);
                    else
                        return false;
                }
                R.subtests_printed &= ~TP_TEST_NUM.TPTEST_ATTN;
                if (((R.subtests_printed & TP_TEST_NUM.TPTEST_ACRN) != 0) && ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_ACRN) != 0))
                {
                    if (!PageFull(data.TP.ACRN, R))
                        str = new SubTestReport(data.TP.ACRN, ref data.TP, ref R);
                    else
                        return false;
                }
                R.subtests_printed &= ~TP_TEST_NUM.TPTEST_ACRN;
                if (((R.subtests_printed & TP_TEST_NUM.TPTEST_ACRF) != 0) && ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_ACRF) != 0))
                {
                    if (!PageFull(data.TP.ACRF, R))
                        str = new SubTestReport(data.TP.ACRF, ref data.TP, ref R);
                    else
                        return false;
                }
                R.subtests_printed &= ~TP_TEST_NUM.TPTEST_ACRF;
                if (((R.subtests_printed & TP_TEST_NUM.TPTEST_PSNEXT) != 0) && ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_PSNEXT) != 0))
                {
                    if (!PageFull(data.TP.PSNEXT, R))
                        str = new SubTestReport(data.TP.PSNEXT, ref data.TP, ref R);
                    else
                        return false;
                }
                R.subtests_printed &= ~TP_TEST_NUM.TPTEST_PSNEXT;
                if (((R.subtests_printed & TP_TEST_NUM.TPTEST_PSACRN) != 0) && ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_PSACRN) != 0))
                {
                    if (!PageFull(data.TP.PSACRN, R))
                        str = new SubTestReport(data.TP.PSACRN, ref data.TP, ref R);
                    else
                        return false;
                }
                R.subtests_printed &= ~TP_TEST_NUM.TPTEST_PSACRN;
                if (((R.subtests_printed & TP_TEST_NUM.TPTEST_PSACRF) != 0) && ((data.TP.AutoTestVec & TP_TEST_NUM.AUTOTEST_PSACRF) != 0))
                {
                    if (!PageFull(data.TP.PSACRF, R))
                        str = new SubTestReport(data.TP.PSACRF, ref data.TP, ref R);
                    else
                        return false;
                }
                R.subtests_printed &= ~TP_TEST_NUM.TPTEST_PSACRF;
                // The test is done only when every bit in the mask is gone. Then R.increment lets
                // the caller advance and DetailPage is reset for the next test.
                if (R.subtests_printed == 0)
                {
                    R.increment = true;
                    R.DetailPage = 1;
                }
                return true;
            }
            #endregion DetailedSubTests
            #region class Detailed.PairData
            /// <summary>
            /// Draws the per-pair measurement table (length, delays, resistance, headroom,
            /// capacitance, impedance): a header row with pair names, then one row per enabled
            /// measurement, with a box around them.
            /// </summary>
            private class PairData
            {
                /// <summary>
                /// The number of valid pairs. It shifts the headroom result image right by 100 per
                /// pair.
                /// </summary>
                int pairs = 0;
                public PairData(TwistedPair tp, ref ReportState R)
                {
                    // Only draws the table if at least one per-pair measurement is enabled.
                    if ((tp.AutoTestVec & (TP_TEST_NUM.AUTOTEST_LENGTH | TP_TEST_NUM.AUTOTEST_DCRESIS |
                        TP_TEST_NUM.AUTOTEST_PROP_DELAY | TP_TEST_NUM.AUTOTEST_DELAY_SKEW |
                        TP_TEST_NUM.AUTOTEST_ELFEXT | TP_TEST_NUM.AUTOTEST_CAPAC |
                        TP_TEST_NUM.AUTOTEST_IMPEDAN)) != 0)
                    {
                        PairDataHeader(tp, ref R);

                        float top = R.yPos;

                        pairs = tp.NVP.ValidPairs;
                        if ((tp.AutoTestVec & TP_TEST_NUM.AUTOTEST_LENGTH) != 0)
                            print(tp.LENGTH.getReportData(), ref R);
                        // Propagation delay and skew print only together, as two rows.
                        if ((tp.AutoTestVec & TP_TEST_NUM.AUTOTEST_PROP_DELAY) != 0 &&
                            (tp.AutoTestVec & TP_TEST_NUM.AUTOTEST_DELAY_SKEW) != 0)
                        {
                            print(tp.DELAY.getPropDelayResults(), ref R);
                            print(tp.DELAY.getDelaySkewResults(), ref R);
                        }

                        if ((tp.AutoTestVec & TP_TEST_NUM.AUTOTEST_DCRESIS) != 0)
                            print(tp.RESISTANCE.getReportData(), ref R);

                        if ((tp.AutoTestVec & TP_TEST_NUM.AUTOTEST_ELFEXT) != 0)
                            print(tp.HEADROOM.getReportData(), ref R);

                        if ((tp.AutoTestVec & TP_TEST_NUM.AUTOTEST_CAPAC) != 0)
                            print(tp.CAPACITANCE.getResults(), ref R);
                        if ((tp.AutoTestVec & TP_TEST_NUM.AUTOTEST_IMPEDAN) != 0)
                            print(tp.IMPEDANCE.getResults(), ref R);

                        DrawBox(R.g, R.l.leftMargin, R.l.rightMargin, top, R.yPos + 2);
                    }

                    // These bits are cleared even when nothing was drawn, so the Detailed
                    // completion check depends only on the subtest bits.
                    R.subtests_printed &= ~(TP_TEST_NUM.AUTOTEST_LENGTH | TP_TEST_NUM.AUTOTEST_DCRESIS |
                        TP_TEST_NUM.AUTOTEST_PROP_DELAY | TP_TEST_NUM.AUTOTEST_DELAY_SKEW |
                        TP_TEST_NUM.AUTOTEST_ELFEXT | TP_TEST_NUM.AUTOTEST_CAPAC |
                        TP_TEST_NUM.AUTOTEST_IMPEDAN | TP_TEST_NUM.AUTOTEST_WIREMAP);

                }
                /// <summary>
                /// Draws one row. The first column is 130 wide and the rest 100, and the last
                /// string is rendered as the result image.
                /// </summary>
                private void print(ArrayList testdata, ref ReportState R)
                {
                    bool first = true;
                    R.xPos = R.l.leftMargin;
                    foreach (string s in testdata)
                    {
                        // The last string is recognized by value, so an earlier string equal to it
                        // is also drawn as an image.
                        if (s == (string)testdata[testdata.Count-1])
                        {
                            // A headroom row moves the result image a further 100 per valid pair,
                            // past the cursor's current position.
                            if (((string)testdata[0]).Contains(R.TS.Headroom))
                                R.xPos += pairs * 100;

                            Image img = Utilities.testResultImage(s);
                            R.g.DrawImage(img, (int)R.xPos, (int)R.yPos + 2, 10, 10);
                        }
                        else
                            R.g.DrawString(s, testFont, Black, R.xPos, R.yPos);
                        if (first)
                        {
                            R.xPos += 130;
                            first = false;
                        }
                        else
                            R.xPos += 100;
                    }

                    R.yPos += printFont.GetHeight(R.g);

                }
                /// <summary>
                /// Header row: the test label, then 125 further on one column per pair, 100 apart,
                /// each showing s[0] followed by "(0." + s[1] + ")". Then the limit and result
                /// headings.
                /// </summary>
                private void PairDataHeader(TwistedPair tp, ref ReportState R)
                {
                    string[][] pairDataStrs = tp.NVP.getPairDataStrings();
                    R.xPos = R.l.leftMargin;
                    R.yPos += printFont.GetHeight(R.g);
                    R.g.DrawString(R.TS.sTest, boldFont, Black, R.xPos, R.yPos);
                    R.xPos += 125;
                    foreach (string[] s in pairDataStrs)
                    {
                        R.g.DrawString(s[0] + "(0." + s[1] + ')', boldFont, Black, R.xPos, R.yPos);
                        R.xPos += 100;
                    }
                    R.g.DrawString(R.TS.sLimit, boldFont, Black, R.xPos, R.yPos);
                    R.xPos += 100;
                    R.g.DrawString(R.TS.sResult, boldFont, Black, R.xPos, R.yPos);
                    // Adds 2 below the header so the first data row clears it.
                    R.yPos += printFont.GetHeight(R.g) + 2;

                }
            }
            #endregion class Detailed.PairData
            #region class Detailed.SubTestReport
            /// <summary>
            /// Draws one subtest section: a title with its result, the DH table and graph, the RH
            /// table and graph for every type but attenuation, and a box around them.
            /// </summary>
            private class SubTestReport
            {
                #region constructor

                public SubTestReport(SubTest subtest, ref TwistedPair tp, ref ReportState R)
                {
                    R.yPos += printFont.GetHeight(R.g);
                    string result;
                    Brush brush;
                    SubTestDetails std;

                    float top = R.yPos;

                    result = subtest.getTestResultOverall();
                    // A result equal to the pass string, with or without a leading '*', counts as
                    // pass for coloring.
                    brush = getBrush(R.options.colors, (result.Equals(R.TS.sPass) || result.Equals('*' + R.TS.sPass)));
                    R.g.DrawString(Utilities.formatTestName(subtest.TestType) + ": " + result, testtitle, brush, R.l.leftMargin + 2, R.yPos+5);

                    #region Display handset
                    std = new SubTestDetails(HandsetType.Display, subtest, tp, ref R, brush);
                    #endregion Display handset
                    // Attenuation has only the Display data, so it gets a single table and graph.
                    if (!(subtest.TestType == TP_TEST_NUM.TPTEST_ATTN))
                    {
                        std = new SubTestDetails(HandsetType.Remote, subtest, tp, ref R, brush);
                    }
                    R.yPos +=printFont.GetHeight(R.g);
                    // The box runs 5 past yPos, and yPos then moves past it.
                    DrawBox(R.g, R.l.leftMargin, R.l.rightMargin, top, R.yPos+5);
                    R.yPos += 5;
                }
                #endregion constructor
                #region class Detailed.SubTestReport.SubTestDetails
                /// <summary>
                /// Draws one handset's table of per-pair rows and, when graphs are on, its graph to
                /// the right. Column widths come from colOffset for the current language.
                /// </summary>
                private class SubTestDetails
                {
                    /// <summary>
                    /// Maps a two-letter culture name to a row index 0 to 8. Any other value falls
                    /// back to 0.
                    /// </summary>
                    int getLanguage(string culture)
                    {
                        int res = 0;
                        switch (culture)
                        {
                            case "en":
                                res = 0;
                                break;
                            case "de":
                                res = 1;
                                break;
                            case "es":
                                res = 2;
                                break;
                            case "fr":
                                res = 3;
                                break;
                            case "it":
                                res = 4;
                                break;
                            case "pt":
                                res = 5;
                                break;
                            case "ja":
                                res = 6;
                                break;
                            case "zh":
                                res = 7;
                                break;
                            case "ko":
                                res = 8;
                                break;
                        }
                        return res;
                    }
                    /// <summary>
                    /// Eight column widths per language: pair, result image, value, limit, margin,
                    /// worst, worst limit, worst margin. Languages with longer headings use wider
                    /// columns.
                    /// </summary>
                    int[][] colOffset = 
                    {
                        new int[] {37,20,90,40,45,90,40,40},    //English
                        new int[] {37,20,90,50,45,110,50,40},   //German
                        new int[] {37,20,100,55,45,90,40,40},   //Spanish
                        new int[] {37,20,95,40,45,130,40,40},   //French
                        new int[] {37,20,95,40,45,120,40,40},   //Italian
                        new int[] {37,20,85,50,45,90,40,40},    //Portuguese
                        new int[] {37,20,114,35,45,128,35,40},  //Japanese
                        new int[] {37,20,105,45,45,130,45,40},  //Chinese
                        new int[] {37,20,100,45,45,130,50,40}   //Korean
                    };

                    public SubTestDetails(HandsetType Handset, SubTest st, TwistedPair tp,
                        ref ReportState R, Brush brush)
                    {
                        // The language row index comes from L.Tx.BaseName through getLanguage.
                        int lang = getLanguage(L.Tx.BaseName);
                        Font font = new Font(reportFont, 9, FontStyle.Regular);
                        string[][] data;
                        // The graph top is taken before the gaps below, so the graph starts level
                        // with the section.
                        int startY = (int)R.yPos;

                        // The DH/RH label sits a quarter of the margin span in from leftMargin.
                        R.xPos = R.l.leftMargin + ((R.l.rightMargin - R.l.leftMargin) / 4);
                        R.yPos += printFont.GetHeight(R.g);
                        // ACRF sections skip one title-height gap. Their graph is moved 15 down
                        // below to make up for it.
                        if (!(st.TestType == TP_TEST_NUM.TPTEST_ACRF))
                            R.yPos += testtitle.GetHeight(R.g);
                        if (Handset == HandsetType.Display)
                        {
                            data = st.getSubTestDataStrings_NE();
                            R.g.DrawString( Utilities.TS.sDH, font, Report.Black, R.xPos, R.yPos);
                        }
                        else
                        {
                            data = st.getSubTestDataStrings_FE();
                            R.g.DrawString( Utilities.TS.sRH, font, Report.Black, R.xPos, R.yPos);
                        }
                        R.xPos = R.l.leftMargin + 5;
                        R.yPos += font.GetHeight(R.g);
                        // Replacing the static detailTitleFont lasts for the rest of the process,
                        // until changeFont builds it again.
                        if (Report.isAsian(Utilities.currentCulture))
                            Report.detailTitleFont = new Font(reportFont, 8, FontStyle.Regular);
                        R.g.DrawString(R.TS.sPair, detailTitleFont, Report.Black, R.xPos, R.yPos);
                        // The value heading starts after both the pair and the image widths.
                        // Example, English with leftMargin 50: 55 + 37 + 20 = 112.
                        R.xPos += colOffset[lang][0];
                        R.xPos += colOffset[lang][1];                        
                        // left and right bracket the value, limit and margin columns, for the
                        // inner box drawn after the rows.
                        float left = R.xPos - 5;
                        R.g.DrawString(R.TS.wcValue, detailTitleFont, Report.Black, R.xPos, R.yPos);
                        R.xPos += colOffset[lang][2];
                        R.g.DrawString(R.TS.sLimit, detailTitleFont, Report.Black, R.xPos, R.yPos);
                        R.xPos += colOffset[lang][3];
                        R.g.DrawString(R.TS.sMargin, detailTitleFont, Report.Black, R.xPos, R.yPos);
                        R.xPos += colOffset[lang][4];
                        float right = R.xPos - 5;
                        R.g.DrawString(R.TS.Worst, detailTitleFont, Report.Black, R.xPos, R.yPos);
                        R.xPos += colOffset[lang][5];
                        // LT1 tests have no worst limit or worst margin headings.
                        if (!st.LT1)
                        {
                            R.g.DrawString(R.TS.sLimit, detailTitleFont, Report.Black, R.xPos, R.yPos);
                            R.xPos += colOffset[lang][6];
                            R.g.DrawString(R.TS.sMargin, detailTitleFont, Report.Black, R.xPos, R.yPos);
                        }
                        R.yPos += detailTitleFont.GetHeight(R.g) + 2;

                        int bottom = (int)R.yPos;

                        // Row cells: 0 pair, 1 result, 2 frequency, 3 value, 4 limit, 5 margin, 6
                        // worst value, 7 worst frequency, 8 worst limit, 9 worst margin.
                        foreach (string[] row in data) //Expect 10 values
                        {
                            // Each row is colored by its own result; the brush passed in is
                            // overwritten.
                            brush = Report.getBrush(R.options.colors, (row[1].Equals(R.TS.sPass) || row[1].Equals('*' + R.TS.sPass)));

                            R.xPos = R.l.leftMargin + 7;
                            R.g.DrawString(row[0], detailTestFont, brush, R.xPos, R.yPos);
                            R.xPos += colOffset[lang][0];
                            Image img = Utilities.testResultImage(row[1]);
                            R.g.DrawImage(img, (int)R.xPos, (int)R.yPos + 2, 10, 10);
                            R.xPos +=  colOffset[lang][1];
                            // Example: row[3] "25.1" and row[2] "100" give "25.1dB @ 100MHz", with
                            // the units from R.TS.
                            R.g.DrawString(row[3] + R.TS.sdB + " @ " + row[2] + R.TS.sMHz, detailTestFont, brush, R.xPos, R.yPos);
                            R.xPos += colOffset[lang][2];
                            R.g.DrawString(row[4] + R.TS.sdB, detailTestFont, brush, R.xPos, R.yPos);
                            R.xPos += colOffset[lang][3];
                            R.g.DrawString(row[5] + R.TS.sdB, detailTestFont, brush, R.xPos, R.yPos);
                            R.xPos += colOffset[lang][4];
                            // LT1 rows print only a worst value, and only when it is not a single
                            // space. The cursor still skips both worst columns, so the box width
                            // matches.
                            if (st.LT1)
                            {
                                if (row[6] != " ")
                                    R.g.DrawString(row[6] + R.TS.sdB, detailTestFont, brush, R.xPos, R.yPos);
                                R.xPos += colOffset[lang][5];
                                R.xPos += colOffset[lang][6];
                            }
                            else
                            {
                                // Non-LT1 rows fill all ten cells, and the cursor ends after the
                                // eighth width.
                                R.g.DrawString(row[6] + R.TS.sdB + " @ " + row[7] + R.TS.sMHz, detailTestFont, brush,
                                    R.xPos, R.yPos);
                                R.xPos += colOffset[lang][5];
                                R.g.DrawString(row[8] + R.TS.sdB, detailTestFont, brush, R.xPos, R.yPos);
                                R.xPos += colOffset[lang][6];
                                if (!st.LT1)
                                    R.g.DrawString(row[9] + R.TS.sdB, detailTestFont, brush, R.xPos, R.yPos);
                                R.xPos += colOffset[lang][7];
                            }
                            R.yPos += printFont.GetHeight(R.g);
                        }

                        // Draws the outer box from leftMargin + 4 to the final row's x position,
                        // and the inner box around the value, limit and margin columns. Example,
                        // English with leftMargin 50: the inner box runs from 107 to 282.
                        Report.DrawBox(R.g, R.l.leftMargin +4, R.xPos, bottom, R.yPos + 1);
                        //Draw lines:
                        Report.DrawBox(R.g, left, right, bottom, R.yPos + 1);
                        // This vertical rule separates the pair column from the rest of the table.
                        R.g.DrawLine(BlackPen, R.l.leftMargin + 40, bottom, R.l.leftMargin + 40, R.yPos + 1);

                        if (st.Graphs && R.options.graphs)
                        {
                            if (st.TestType == TP_TEST_NUM.TPTEST_ACRF)
                                startY += 15;
                            // The graph is 220 wide and 150 high at centerPt + 120, 545 to 765 on
                            // Letter.
                            TestGraph tg = new TestGraph(st, tp, (Handset == HandsetType.Display), R.options.log10, R.e,
                                R.TS, (int)R.l.centerPt + 120, startY, 150, 220);
                            // If the table ends above the graph, yPos drops to 5 below the graph
                            // so the next section clears it.
                            if (startY + 150 > R.yPos)
                                R.yPos = startY + 155;
                        }
                        return;
                    }
                }
                #endregion class Detailed.SubTestReport.SubTestDetails
            }
            #endregion class Detailed.SubTestReport
        }
        #endregion class Detailed
        /// <summary>
        /// Signaltek layouts that work on the shared ReportState: TestSummary draws one table row
        /// per test, and TestDetails draws a block of sections per test. printDoc_PrintPage builds
        /// a new instance for every test that has data.ST.
        /// </summary>
        public class SignaltekReport
        {
            private ReportState R;
            private SummaryData summarydata;
            /// <summary>
            /// Stores the shared state and summary. The report type is passed in, but every case of
            /// the switch is empty.
            /// </summary>
            public SignaltekReport(Report.Type type, ReportState state, SummaryData summary)
            {
                R = state;
                summarydata = summary;
                
                switch (type)
                {
                    case Report.Type.SingleLine:
                        break;
                    case Report.Type.Brief:
                        break;
                    case Report.Type.Detailed:
                        break;
                }
                return;
            }
            /// <summary>
            /// Draws the summary column titles and sets boxtop, the top of the table box
            /// TestSummary closes on the last row or a full page.
            /// </summary>
            private void TestSummaryHeading(string[] heading)
            {
                // Title steps differ slightly from the row steps in TestSummary (148 vs 145, 55 vs
                // 58).
                int[] headingoffset = new int[] { 148, 55, 55, 90, 70, 55, 55, 55, 55, 45, 45, 45, 45 };
                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);
                Font boldfont = new Font(reportFont, 7, FontStyle.Bold);
                if (Report.isAsian(Utilities.currentCulture))
                    boldfont = new Font(reportFont, 8, FontStyle.Regular);
                int i = 0;
                foreach (string s in heading)
                {
                    R.g.DrawString(s, boldfont, Black, R.xPos, R.yPos);
                    // More headings than 13 offsets would throw; the caller passes 11.
                    R.xPos += headingoffset[i++];

                }
                R.yPos += printFont.GetHeight(R.g);
                R.l.boxtop = R.yPos;

            }
            /// <summary>
            /// Draws the 10×10 pass image for result 0 and the fail image otherwise.
            /// </summary>
            private void drawPassFail(ushort result)
            {
                Image img = Utilities.testResultImage((result == 0) ? R.TS.sPass : R.TS.sFail);
                R.g.DrawImage(img, (int)R.xPos, (int)R.yPos + 2, 10, 10);
            }
            /// <summary>
            /// Draws one test as a summary row: cable ID, date, time, then a result image for each
            /// enabled section. On a new page the header block and column titles come first. On the
            /// last test, or with under 10 left on the page, it closes the table box and draws the
            /// footer.
            /// </summary>
            public void TestSummary(ref TEST_DATA data, ref bool continuePrinting)
            {
                // Each entry moves the cursor one column right. An unset section's column stays
                // blank, but the cursor still moves.
                int[] Offsets = new int[] {145, 58, 55, 90, 70, 55, 55, 55, 55, 45, 45, 45, 45};
                R.xPos = R.l.leftMargin;
                #region NewPage Header
                // Unlike other layouts, NewPage is cleared only later, so the titles check below
                // still sees it.
                if (R.NewPage)
                {
                    HeaderFooter hf = new HeaderFooter(MF, R, Report.HeaderType.Header);
                    Title title = new Title(R);
                    Header header = new Header(MF.currentFolder.FolderName, data, ref R);
                    if (R.options.summary && R.page == 1)
                    {
                        Report.Summary summary = new Report.Summary(summarydata, R);
                    }
                }
                #endregion NewPage Header

                #region Column Titles
                string[] Headings = new string[] {R.TS.sCableID, R.TS.Date, R.TS.Time, R.TS.Wiremap, R.TS.sLink, 
                    R.TS.sCable,R.TS.sVOIP, R.TS.sWeb, R.TS.sVideo, R.TS.sDHCP, R.TS.sPing};
                // Titles follow the header block only on a fresh page; rows on later calls
                // continue under them.
                if (R.NewPage)
                    TestSummaryHeading(Headings);
                #endregion Column Titles

                #region testSummary
                if (R.NewPage)
                    R.NewPage = false;
                R.xPos = R.l.leftMargin;
                int xoffset = 0;

                // The name is not truncated; a long name runs into the date column.
                R.g.DrawString(data.TestName, testFont, Black, R.xPos, R.yPos);
                
                R.xPos += Offsets[xoffset++];
                R.g.DrawString(data.DateTime.Date.ToString("d", new CultureInfo(Utilities.currentCulture)), testFont, Black, R.xPos, R.yPos);
                R.xPos += Offsets[xoffset++];
                R.g.DrawString(data.DateTime.ToShortTimeString(), testFont, Black, R.xPos, R.yPos);
                R.xPos += Offsets[xoffset++];
                // Each section's image appears only if its AutoTestVec flag is set.
                if ((data.ST.AutoTestVec  & (int)AUTOTEST.WiremapAutoTestVecFlag) != 0)
                {
                    drawPassFail(data.ST.S_WIREMAP.getTestResult());
                }
                R.xPos += Offsets[xoffset++];
                if ((data.ST.AutoTestVec & (int)AUTOTEST.LinkAutoTestVecFlag) != 0)
                {
                    drawPassFail(data.ST.S_LINK.getTestResult());
                }
                R.xPos += Offsets[xoffset++];
                if ((data.ST.AutoTestVec & (int)AUTOTEST.CableAutoTestVecFlag) != 0)
                {
                    drawPassFail(data.ST.S_CABLE.getTestResult());
                }
                R.xPos += Offsets[xoffset++];
                if ((data.ST.AutoTestVec & (int)AUTOTEST.VoIPAutoTestVecFlag) != 0)
                {
                    drawPassFail(data.ST.S_VOIP.getTestResult());
                }
                R.xPos += Offsets[xoffset++];
                if ((data.ST.AutoTestVec & (int)AUTOTEST.VideoAutoTestVecFlag) != 0)
                {
                    drawPassFail(data.ST.S_VIDEO.getTestResult());
                }
                R.xPos += Offsets[xoffset++];
                if ((data.ST.AutoTestVec & (int)AUTOTEST.WebBrowserAutoTestVecFlag) != 0)
                {
                    drawPassFail(data.ST.S_WEB.getTestResult());
                }
                R.xPos += Offsets[xoffset++];
                if ((data.ST.AutoTestVec & (int)AUTOTEST.DHCPAutoTestVecFlag) != 0)
                {
                    drawPassFail(data.ST.S_DHCP.getTestResult());
                }
                R.xPos += Offsets[xoffset++];
                if ((data.ST.AutoTestVec & (int)AUTOTEST.PINGAutoTestVecFlag) != 0)
                {
                    drawPassFail(data.ST.S_PING.getTestResult());
                }

                R.yPos += printFont.GetHeight(R.g);
                #endregion
                
                // Under 10 left below the row means the page stops after this row.
                if ((R.l.bottomMargin - (int)R.yPos) < 10)
                    continuePrinting = false;

                // On the last test or a full page the box closes from boxtop to just under the
                // row, and continuePrinting is forced false.
                if (Report.LastTest(R.currentTest) || !continuePrinting)
                {
                    #region Draw Rectangle around column names
                    float rectbottom = R.yPos + 1;
                    continuePrinting = false;

                    DrawBox(R.g, R.l.leftMargin, R.l.rightMargin, R.l.boxtop, rectbottom);
                    #endregion Draw Rectangle around column names
                    #region Footer footer
                    HeaderFooter hf = new HeaderFooter(MF, R, Report.HeaderType.Footer);
                    #endregion
                }
            }
            /// <summary>
            /// Draws a section title with PASS or FAIL in the result color, indented 20, and leaves
            /// two blank lines before the headings.
            /// </summary>
            private void Title(string test, ushort result)
            {
                R.xPos = R.l.leftMargin + 20;
                bool pass = (result == 0);
                string testresult = ((result == 0) ? R.TS.sPass : R.TS.sFail);
                R.yPos += printFont.GetHeight(R.g);
                // result 0 is pass; any other value is fail.
                R.g.DrawString(test + "    " + testresult, printFont, getBrush(R.options.colors, pass), R.xPos, R.yPos);
                R.yPos += printFont.GetHeight(R.g);
                R.yPos += printFont.GetHeight(R.g);
            }
            /// <summary>
            /// Draws the column headings from the current x, then a rule indented 20 from each
            /// margin, and moves x back to that indent for the data.
            /// </summary>
            private void TestHeading(string[] heading)
            {
                int i = 0;
                int[][] headingoffset = new int[][] { 
                                        new int[] {80, 90, 80, 80, 105, 90, 80, 80, 80}, //Signaltek
                                        new int[] {70, 50, 60, 60, 65, 60, 60, 80, 70, 60} // LanTEK
                                        };
                int[] offsets;
                // More than 8 headings selects the wider table's step widths.
                if (heading.Length > 8)
                    offsets = headingoffset[1];
                else
                    offsets = headingoffset[0];
                foreach (string s in heading)
                {
                    R.g.DrawString(s, boldTitleFont, Black, R.xPos, R.yPos);
                    R.xPos += offsets[i++];
                }
                R.yPos += printFont.GetHeight(R.g);
                // The rule goes one line below the headings.
                R.g.DrawLine(BlackPen, R.l.leftMargin + 20, R.yPos, R.l.rightMargin - 20, R.yPos);
                R.xPos = R.l.leftMargin + 20;

            }
            private void TestResults(string[] results, float top)
            {
                int i = 0;
                int[][] headingoffset = new int[][] { 
                                        new int[] {80, 90, 80, 80, 105, 90, 80, 80, 80}, //Signaltek
                                        new int[] {80, 50, 60, 60, 65, 60, 60, 60, 90, 60} // LanTEK
                                        };
                int[] offsets;
                if (results.Length > 8)
                    offsets = headingoffset[1];
                else
                    offsets = headingoffset[0];
                foreach (string s in results)
                {
                    // The column index restarts, so the second line uses the same steps as the
                    // first.
                    if(s.Contains("DH -> RH"))
                    {
                        R.yPos += printFont.GetHeight(R.g);
                        R.xPos = R.l.leftMargin + 20;
                        i = 0;
                    }
                    if(s.Contains("WWW."))
                        R.g.DrawString(s.ToLower(), printFont, Black, R.xPos, R.yPos);
                    else
                        R.g.DrawString(s, printFont, Black, R.xPos, R.yPos);

                    R.xPos += offsets[i++];
                }
                R.yPos += printFont.GetHeight(R.g);
                // The box is indented 20 from each margin, like the heading rule.
                DrawBox(R.g, R.l.leftMargin + 20, R.l.rightMargin - 20, top, R.yPos);
            }
            private void TestResults(string[][] results, float top)
            {
                // Column step widths; each row starts at the 20 indent and then moves right by
                // these widths in turn.
                int[] colLeft = new int[] { 80, 90, 80, 80, 80, 80, 80, 80, 60 };
                int col;
                foreach (string[] res in results) //Expect 9 values
                {
                    col = 0;
                    R.xPos = R.l.leftMargin + 20;
                    foreach (string subres in res)
                    {
                        R.g.DrawString(subres, printFont, Black, R.xPos, R.yPos);
                        R.xPos += colLeft[col++];
                    }
                    R.yPos += printFont.GetHeight(R.g);
                }
                // After the box a blank line follows, so the outer box does not touch it.
                DrawBox(R.g, R.l.leftMargin + 20, R.l.rightMargin - 20, top, R.yPos);
                R.yPos += printFont.GetHeight(R.g);

            }
            /// <summary>
            /// Lists wiremap faults 380 right of the cursor, starting 20 above it, and lists the
            /// error messages for errors, if any, 540 right. An empty fault list returns before the
            /// errors too.
            /// </summary>
            private void drawWiremapFaults(System.Collections.Generic.List<string> faults, int errors)
            {
                Font bfont = new Font(reportFont, 8, FontStyle.Regular);
                Font bbfont = new Font(reportFont, 8, FontStyle.Bold);
                // The bold font is used only for the Faults and Errors headings.
                if (faults.Count == 0)
                    return;
                Brush newBrush, oldBrush;
                if (R.options.colors != Colors.BlackWhite)
                {
                    oldBrush = Brushes.Red; newBrush = oldBrush;
                }
                else
                {
                    oldBrush = Brushes.Black; newBrush = oldBrush;
                }
                newBrush = oldBrush;
                // The list sits beside the wiremap image drawn 160 right of the cursor.
                float left = R.xPos + 380;
                float top = R.yPos - 20;
                R.g.DrawString(R.TS.Faults, bbfont, newBrush, left, R.yPos - 20);

                top += printFont.GetHeight(R.g);
                int maxLen = 0;
                foreach (string s in faults)
                    if (s.Length > maxLen)
                        maxLen = s.Length;
                // Fault strings longer than 30 characters switch every fault to 6 pt.
                if (maxLen > MIN_LEFT_MARGIN)
                    bfont = new Font(reportFont, 6, FontStyle.Regular);
                else
                    bfont = new Font(reportFont, 7, FontStyle.Regular);
                foreach (string s in faults)
                {
                    top += printFont.GetHeight(R.g);
                    R.g.DrawString(s, bfont, newBrush, left, top);
                }

                // A nonzero errors value becomes message strings through S_Convert.getErrMessage.
                if (errors != 0)
                {
                    left = R.xPos + 540;
                    top = R.yPos - 20;
                    R.g.DrawString(R.TS.sErrors, bbfont, newBrush, left, top);
                    top += printFont.GetHeight(R.g);
                    List<string> err = S_Convert.getErrMessage(errors);
                    foreach (string s in err)
                    {
                        top += printFont.GetHeight(R.g);
                        R.g.DrawString(s, bfont, newBrush, left, top);
                    }
                }
            }
            /// <summary>
            /// Draws the wiremap block: its title, the diagram, faults and errors, the NVP line,
            /// and the per-pair length and skew table. A box 10 inside the margins surrounds it
            /// all.
            /// </summary>
            private void WiremapDetails(TEST_DATA data)
            {
                float top = R.yPos;
                S_Wiremap wiremap = data.ST.S_WIREMAP;
                Title(R.TS.Wiremap, wiremap.getTestResult());
                // Title leaves x at leftMargin + 20, so the image lands at leftMargin + 180.
                Bitmap image = MF.drawSTWiremap(data, 1);

                // The image starts 25 above the cursor, level with the title's gap.
                R.g.DrawImage(image, R.xPos + 160, R.yPos - 25);
                drawWiremapFaults(data.ST.S_WIREMAP.FaultList(), data.ST.S_WIREMAP.ErrCode);


                // A fixed 130 is kept for the image and fault list, so the NVP line sits 20 above
                // the new y.
                R.yPos += 130;
                R.g.DrawString("NVP    " + data.ST.S_WIREMAP.NVP, printFont, Black, R.xPos, R.yPos - 20);
                // Despite its name, this holds a y value: the top edge for the table's box.
                float left = R.yPos;
                string [] heading = new string[] {R.TS.Pair, R.TS.Length, R.TS.sSkew};
                TestHeading(heading);
                TestResults(wiremap.getDataStrings(), left);
                // The outer box spans from the block's start to below the table.
                DrawBox(R.g, R.l.leftMargin+10, R.l.rightMargin-10, top, R.yPos);
                R.yPos += printFont.GetHeight(R.g);
            }
            /// <summary>
            /// Draws the link test table and, when a fiber result exists, the module line
            /// (wavelength in nm and module) plus its own direction, calibration, power and loss
            /// table.
            /// </summary>
            private void LinkDetails(S_Link link, S_Fiber fiber)
            {
                R.xPos = R.l.leftMargin + 20;
                float top = R.yPos;
                Title(R.TS.sLINKEstablishmentTest, link.getTestResult());
                float left = R.yPos;
                string[] heading = new string[] {R.TS.sStatus, R.TS.sRate, R.TS.sDuplex, R.TS.sMDI};
                TestHeading(heading);
                TestResults(link.getDataStrings(), left);
                // Without fiber data only the link table is drawn, so the block is shorter than
                // getHeight's 80 allows.
                if (fiber != null)
                {
                    R.xPos = R.l.leftMargin + 20;
                    R.yPos += printFont.GetHeight(R.g);
                    string[] modString = fiber.getWavelengthModule();
                    R.g.DrawString(modString[0] + " nm  " + modString[1] + " SFP", printFont, Black, R.xPos, R.yPos);
                    R.yPos += printFont.GetHeight(R.g);
                    R.yPos += printFont.GetHeight(R.g);
                    left = R.yPos;
                    string[] fiberheading = new string[] {R.TS.sDirection, R.TS.sRxCalibration, R.TS.sRxPower, R.TS.sLoss};
                    TestHeading(fiberheading);
                    TestResults(fiber.getDataStrings(), left);
                }
                R.yPos += printFont.GetHeight(R.g);
                DrawBox(R.g, R.l.leftMargin + 10, R.l.rightMargin - 10, top, R.yPos);
                R.yPos += printFont.GetHeight(R.g);
            }
            /// <summary>
            /// Draws one generic section: title, headings, a single result row, and a box 10 inside
            /// the margins.
            /// </summary>
            private void TestDetails(string name, ushort res, string[] heading, string[] details)
            {
                float top = R.yPos;
                Title(name, res);
                float left = R.yPos;
                TestHeading(heading);
                TestResults(details, left);
                R.yPos += printFont.GetHeight(R.g);
                DrawBox(R.g, R.l.leftMargin + 10, R.l.rightMargin - 10, top, R.yPos);
                R.yPos += printFont.GetHeight(R.g);
            }
            /// <summary>
            /// Estimates the height of a test's detail block: 260 for the wiremap and 80 for each
            /// other enabled section. Example: wiremap, link and ping give 420.
            /// </summary>
            private float getHeight(ref TEST_DATA data)
            {
                float retval = 0;

                if ((data.ST.AutoTestVec & (int)AUTOTEST.WiremapAutoTestVecFlag) != 0)
                    retval += 260;
                if ((data.ST.AutoTestVec & (int)AUTOTEST.LinkAutoTestVecFlag) != 0)
                    retval += 80;
                if ((data.ST.AutoTestVec & (int)AUTOTEST.CableAutoTestVecFlag) != 0)
                    retval += 80;
                if ((data.ST.AutoTestVec & (int)AUTOTEST.VideoAutoTestVecFlag) != 0)
                    retval += 80;
                if ((data.ST.AutoTestVec & (int)AUTOTEST.VoIPAutoTestVecFlag) != 0)
                    retval += 80;
                if ((data.ST.AutoTestVec & (int)AUTOTEST.WebBrowserAutoTestVecFlag) != 0)
                    retval += 80;
                if ((data.ST.AutoTestVec & (int)AUTOTEST.PINGAutoTestVecFlag) != 0)
                    retval += 80;
                if ((data.ST.AutoTestVec & (int)AUTOTEST.DHCPAutoTestVecFlag) != 0)
                    retval += 80;
                if ((data.ST.AutoTestVec & (int)AUTOTEST.SpeedTestAutoTestVecFlag) != 0)
                    retval += 80;

                return retval;
            }
            /// <summary>
            /// Draws a Signaltek test's detail block when it fits, with the page header first on a
            /// new page. If it does not fit, it draws only the footer and returns with
            /// continuePrinting false. R.increment then stays as the caller left it (false), so the
            /// same test opens the next page.
            /// </summary>
            public void TestDetails(ref TEST_DATA data, ref bool continuePrinting)
            {
                string[] linkheading = new string[] {R.TS.sStatus, R.TS.sRate, R.TS.sDuplex, R.TS.sMDI};
                string[] testheading = new string[] {R.TS.sThreshold, R.TS.sDuration, R.TS.sTransmit, R.TS.sReceive, 
                                        R.TS.sError};
                string[] pingheading = new string[] {R.TS.sAddress, R.TS.sInterval, R.TS.sSize, R.TS.sCount,
                                            R.TS.sTransmit, R.TS.sReceive, R.TS.sErrors, R.TS.sThreshold, R.TS.sTarget,
                                            R.TS.sRoundTrip};
                string[] dhcpheading = new string[] { R.TS.Type, R.TS.sAddress, R.TS.sRouter, R.TS.sServer, R.TS.sSubnetMask,
                                        R.TS.sDomain};
                float testHeight = getHeight(ref data);
                // 20 is kept in reserve under the block.
                float space = R.l.bottomMargin - (int)R.yPos - 20;
                if (space < testHeight)
                {
                    HeaderFooter hf = new HeaderFooter(MF, R, Report.HeaderType.Footer);
                    continuePrinting = false;
                }
                else
                {
                    #region Standard Page Header
                    if (R.NewPage)
                    {
                        HeaderFooter hf = new HeaderFooter(MF, R, Report.HeaderType.Header);
                        // Here the title starts one line lower than in the other layouts.
                        R.yPos += printFont.GetHeight(R.g);
                        Title title = new Title(R);
                        Header header = new Header(MF.currentFolder.FolderName, data, ref R);
                        if (R.options.summary && R.page == 1)
                        {
                            Summary s = new Summary(summarydata, R);
                        }
                        R.NewPage = false;
                    }
                    #endregion Standard Page Header
                    R.xPos = R.l.leftMargin +10;
                    R.yPos += printFont.GetHeight(R.g);
                    float top = R.yPos;
                    R.yPos += printFont.GetHeight(R.g);
                    // The result uses R.TS.Fail, not sFail, for a failed test.
                    string strres = (data.ST.testResult == 0) ? R.TS.sPass : R.TS.Fail;
                    bool boolres = (data.ST.testResult == 0);
                    string nameresult = data.TestName + "   " + data.CableName + "   " + strres;
                    R.g.DrawString(nameresult, testtitle, getBrush(R.options.colors, boolres), R.xPos, R.yPos);
                    R.yPos += printFont.GetHeight(R.g);
                    R.yPos += printFont.GetHeight(R.g);
                    // Sections are drawn in this order: wiremap, link, cable, VoIP, video, web,
                    // DHCP, ping. Each appears only if its flag is set.
                    if ((data.ST.AutoTestVec & (int)AUTOTEST.WiremapAutoTestVecFlag) != 0)
                        WiremapDetails(data);

                    if ((data.ST.AutoTestVec & (int)AUTOTEST.LinkAutoTestVecFlag) != 0)
                    {
                        // Without fiber data the link uses the generic section; with it,
                        // LinkDetails adds the fiber table.
                        if (data.ST.S_FIBER==null)
                            TestDetails(R.TS.sLINKEstablishmentTest, data.ST.S_LINK.getTestResult(), linkheading, data.ST.S_LINK.getDataStrings());
                        else
                            LinkDetails(data.ST.S_LINK, data.ST.S_FIBER);
                    }
                    if ((data.ST.AutoTestVec & (int)AUTOTEST.CableAutoTestVecFlag) != 0)
                        TestDetails(R.TS.sPerformanceTest + ", " + R.TS.sCable, data.ST.S_CABLE.getTestResult(), testheading, data.ST.S_CABLE.getDataStrings());
                    if ((data.ST.AutoTestVec & (int)AUTOTEST.VoIPAutoTestVecFlag) != 0)
                        TestDetails(R.TS.sPerformanceTest + ", " + R.TS.sVOIP, data.ST.S_VOIP.getTestResult(), testheading, data.ST.S_VOIP.getDataStrings());
                    if ((data.ST.AutoTestVec & (int)AUTOTEST.VideoAutoTestVecFlag) != 0)
                        TestDetails(R.TS.sPerformanceTest + ", " + R.TS.sVideo, data.ST.S_VIDEO.getTestResult(), testheading, data.ST.S_VIDEO.getDataStrings());
                    if ((data.ST.AutoTestVec & (int)AUTOTEST.WebBrowserAutoTestVecFlag) != 0)
                        TestDetails(R.TS.sPerformanceTest + ", " + R.TS.sWeb, data.ST.S_WEB.getTestResult(), testheading, data.ST.S_WEB.getDataStrings());
                    if ((data.ST.AutoTestVec & (int)AUTOTEST.DHCPAutoTestVecFlag) != 0)
                        TestDetails(R.TS.sDHCPTest, data.ST.S_DHCP.getTestResult(), dhcpheading, data.ST.S_DHCP.getDataStrings());
                    if ((data.ST.AutoTestVec & (int)AUTOTEST.PINGAutoTestVecFlag) != 0)
                        TestDetails(R.TS.sPINGTest, data.ST.S_PING.getTestResult(), pingheading, data.ST.S_PING.getDataStrings());

                    // A blank line separates the last section from the outer box.
                    R.yPos += printFont.GetHeight(R.g);
                    DrawBox(R.g, R.l.leftMargin, R.l.rightMargin, top, R.yPos);

                    // The block always finishes the test, so the caller advances to the next test.
                    R.increment = true;
                    // continuePrinting is true on this path, so the footer is drawn only after the
                    // last selected test.
                    if (Report.LastTest(R.currentTest) || !continuePrinting)
                    {
                        #region Footer
                        float rectbottom = R.yPos + 1;
                        continuePrinting = false;
                        HeaderFooter hf = new HeaderFooter(MF, R, Report.HeaderType.Footer);
                        #endregion Footer
                    }
                    return;
                }
            }
        }
        #region class SingleLineTest
        /// <summary>
        /// Draws a test as one table row: cable ID, length, status, date, cable type, test
        /// standard. On a new page the header block and column titles come first. The last test, or
        /// a page with under 10 left, closes the box and draws the footer.
        /// </summary>
        private class SingleLineTest
        {
            /// <summary>
            /// Fiber, TDR and Signaltek tests also use this when the report type is single line.
            /// </summary>
            public SingleLineTest(MainForm MF, ref TEST_DATA data, ref ReportState R, SummaryData summarydata, ref bool continuePrinting)
            {
                R.xPos = R.l.leftMargin;
                #region NewPage Header
                if (R.NewPage)
                {
                    HeaderFooter hf = new HeaderFooter(MF, R, Report.HeaderType.Header);
                    Title title = new Title(R);
                    Header header = new Header(MF.currentFolder.FolderName, data, ref R);
                    if (R.options.summary && R.page == 1)
                    {
                        Summary s = new Summary(summarydata, R);
                    }
                }
                #endregion NewPage Header

                #region Column Titles
                // The column titles are drawn only on a fresh page; later rows continue under
                // them.
                if (R.NewPage)
                    Titles(ref R);
                #endregion Column Titles

                #region testSummary
                if (R.NewPage)
                    R.NewPage = false;
                // R.increment is not set here; the callers advance the test themselves.
                TestResults(data, ref R);
                #endregion
                #region Footer
                // With under 10 left after this row the page stops.
                if ((R.l.bottomMargin - (int)R.yPos) < 10)
                    continuePrinting = false;

                if (Report.LastTest(R.currentTest) || !continuePrinting)
                {
                    #region Draw Rectangle around column names
                    float rectbottom = R.yPos + 1;
                    continuePrinting = false;

                    // Closes the table from boxtop, set by Titles, to just under the last row.
                    DrawBox(R.g, R.l.leftMargin, R.l.rightMargin, R.l.boxtop, rectbottom);
                    #endregion Draw Rectangle around column names
                    #region Footer footer
                    HeaderFooter hf = new HeaderFooter(MF, R, Report.HeaderType.Footer);
                    #endregion
                }
                #endregion Footer

            }
            /// <summary>
            /// Draws the column titles two lines below the header block and sets boxtop. The x
            /// steps are 220, 90, 50, 65 and 190, and the last is 25 shorter on A4.
            /// </summary>
            private void Titles(ref ReportState R)
            {
                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);
                R.yPos += printFont.GetHeight(R.g);

                Font f = new Font(reportFont, 7, FontStyle.Regular);

                if (Report.isAsian(Utilities.currentCulture))
                    f = new Font(reportFont, 8, FontStyle.Regular);

                R.g.DrawString(R.TS.sCableID, f, Report.Black, R.xPos, R.yPos);
                R.xPos += 220;
                R.g.DrawString(R.TS.Length, f, Report.Black, R.xPos, R.yPos);
                R.xPos += 90;
                R.g.DrawString(R.TS.sStatus, f, Report.Black, R.xPos, R.yPos);
                R.xPos += 50;
                R.g.DrawString(R.TS.Date, f, Report.Black, R.xPos, R.yPos);
                R.xPos += 65;
                R.g.DrawString(R.TS.sCableType, f, Report.Black, R.xPos, R.yPos);
                R.xPos += 190;
                // On A4 the test standard column moves 25 left to stay inside the 775 right edge.
                if (R.options.paper == System.Drawing.Printing.PaperKind.A4)
                    R.xPos -= 25;
                R.g.DrawString(R.TS.sTestStandard, f, Report.Black, R.xPos, R.yPos);
                R.xPos += 190;
                R.yPos += f.GetHeight(R.g) + 2;
                // The table box starts 2 below the titles.
                R.l.boxtop = R.yPos;
            }
            /// <summary>
            /// Lays the detail strings out three per row like TestDetails, but yPos advances before
            /// each row's first string. Column 1 is centered by (rightMargin − leftMargin) / 2 −
            /// (len / 2) × size. Example: margins 50 and 800 and 21 characters give 375 − 10 × 7 =
            /// 305.
            /// </summary>
            private void TestDetails(MainForm MF, TEST_DATA data, ref ReportState R)
            {
                Font f = new Font(reportFont, 7, FontStyle.Regular);
                ArrayList details = data.getTestDetails(MF, R.options);
                #region  Test information

                if (Report.isAsian(Utilities.currentCulture))
                    f = new Font(reportFont, 8, FontStyle.Regular);

                R.yPos += printFont.GetHeight(R.g);
                foreach (string s in details)
                {
                    switch (details.IndexOf(s) % 3)
                    {
                        case 0: R.xPos = R.l.leftMargin; R.yPos += f.GetHeight(R.g); break;
                        case 1: R.xPos = ((R.l.rightMargin - R.l.leftMargin) / 2) - (s.Length / 2 * printFont.SizeInPoints); break;
                        case 2: R.xPos = R.l.center2 - 10; break;
                    }


                    R.g.DrawString(s, f, Black, R.xPos, R.yPos);
                }
                #endregion  Test information
            }
            /// <summary>
            /// Draws one row from the test's result strings, using a fixed x step per column index.
            /// Pass and status strings become images, and overlong cable IDs and standards are cut
            /// with "...".
            /// </summary>
            private void TestResults(TEST_DATA data, ref ReportState R)
            {
                R.xPos = R.l.leftMargin;
                ArrayList results = data.getTestResults(MF);
                // The whole row is colored by item 2, the status: pass, with or without a leading
                // '*', or anything else.
                Brush brush = getBrush(R.options.colors,(((string)results[2] == R.TS.sPass)||((string)results[2] == '*'+R.TS.sPass)));
                Image img;
                int i = 0;
                foreach (string s in results)
                {
                    string sout = s;
                    // i is incremented here, so from this point i is one more than the index of s.
                    switch (i++)
                    {
                        case 0: R.xPos = R.l.leftMargin;
                            
                            // Cable IDs over 30 characters are cut to 220 / (printFont size + 2)
                            // characters. Example: at 7 pt, 220 / 9 = 24, so a 35-character ID
                            // becomes its first 24 characters plus "...".
                            if(s.Length>MIN_LEFT_MARGIN)
                            {
                                float w =printFont.Size*s.Length;
                                int len = 220 / ((int)printFont.Size + 2);
                                if (len > s.Length)
                                    len = MIN_LEFT_MARGIN;
                                sout = s.Substring(0, len) + "...";
                            }
                            break;
                        case 1: R.xPos += 220; break;
                        case 2: R.xPos += 100; break;
                        case 3: R.xPos += 40; break;
                        case 4: R.xPos += 65; break;
                        case 6: break;
                        case 5: 
                            // Standards over 20 characters are cut to 210 / 9 = 23 characters at 7
                            // pt, or to 20 when the string is shorter than that. Example: 22
                            // characters become 20 plus "...".
                            if(s.Length>20)
                            {
                                int len = 210 / ((int)printFont.Size + 2);
                                if (len > s.Length)
                                    len = 20;
                                sout = s.Substring(0, len) + "...";
                            }
                            R.xPos += 190; 
                            if(R.options.paper==System.Drawing.Printing.PaperKind.A4)
                                R.xPos-=25;
                            break;
                        default: R.xPos += 190; break;
                    }
                    // Any string containing the pass string becomes an image. A fail string does
                    // too, but only as the status (i is 3 for index 2).
                    if (sout.Contains(R.TS.sPass) || (sout.Contains(R.TS.sFail) && i == 3))
                    {
                        img = Utilities.testResultImage(sout);
                        R.g.DrawImage(img, (int)R.xPos, (int)R.yPos, 10, 10);
                    }
                    else
                        R.g.DrawString(sout, testFont, brush, R.xPos, R.yPos);
                }
                // One line per test; the table's vertical extent grows with each call.
                R.yPos += printFont.GetHeight(R.g);
            }
        }
        #endregion class SingleLineTest
        #region class Graphs
        /// <summary>
        /// Draws one graph in the given box. ACRN and PSACRN get composite graphs that include
        /// their NEXT or PSNEXT data and limit; every other subtest plots its own pair lines and
        /// limit. The NE flag picks the DH or RH data set.
        /// </summary>
        public class TestGraph
        {
            public TestGraph(SubTest subtest, TwistedPair tp, bool NE, bool log10,
                    System.Drawing.Printing.PrintPageEventArgs e, TranslatedStrings TS,
                    int x, int y, int h, int w)
            {
                // The type is tested by bit, so a type sharing a bit with ACRN or PSACRN would
                // take that branch.
                if ((subtest.TestType & TP_TEST_NUM.TPTEST_ACRN) != 0)
                    ACRNGraph(tp, NE, log10, e, TS, x, y, h, w);
                else
                    if ((subtest.TestType & TP_TEST_NUM.TPTEST_PSACRN) != 0)
                        PSACRNGraph(tp, NE, log10, e, TS, x, y, h, w);
                    else
                    {
                        Font fnt = new Font(reportFont, 6, FontStyle.Bold);
                        Font smallfnt = new Font(reportFont, 6, FontStyle.Bold);
                        float[][] data = new float[subtest.MaxPairs][];
                        for (int i = 0; i < subtest.MaxPairs; i++)
                            data[i] = new float[tp.StopFreqIndex];
                        // A subtest without graph data draws nothing, not even the frame.
                        if (subtest.GraphData == null)
                            return;
                        if (NE)
                            data = subtest.getfgraphData_NE();
                        else
                            data = subtest.getfgraphData_FE();
                        DrawGraph(data, subtest.getLimitData(), tp, log10, e, smallfnt, x, y, h, w);
                    }
            }
            /// <summary>
            /// Draws one line per pair and then the limit line (black, when there is one) in the
            /// box x, y, w, h, against tp.GraphDataFreq from StartFreqIndex to StopFreqIndex, on a
            /// log10 axis when log10 is set. The end values of both axes are written in smallfnt.
            /// </summary>
            private void DrawGraph(float[][] data, float[] limit, TwistedPair tp, bool log10,
                    System.Drawing.Printing.PrintPageEventArgs e, Font smallfnt, int x, int y, int h, int w)
            {
                // Only indices StartFreqIndex to StopFreqIndex − 1 are plotted; earlier values are
                // ignored for both axes.
                float[] freq = tp.GraphDataFreq;
                int first = tp.StartFreqIndex, last = tp.StopFreqIndex - 1;
                float lh = smallfnt.GetHeight(e.Graphics);
                // The plot leaves 22 at the left for the value labels, two label lines above and
                // one below. Example: x 50, y 100, w 175, h 125 and label height 8 give a plot at
                // (72, 116), 151 wide and 101 high.
                RectangleF plot = new RectangleF(x + 22, y + 2 * lh, w - 24, h - 3 * lh);
                // The limit joins the lines list, so it also takes part in the min/max scaling.
                List<float[]> lines = new List<float[]>(data);
                if (limit != null)
                    lines.Add(limit);
                // One y scale covers every pair and the limit over the plotted range.
                float min = lines.Min(l => l.Skip(first).Min()), max = lines.Max(l => l.Skip(first).Max());
                // With log10 the x positions use the logarithm of frequency, so each decade takes
                // equal width.
                Func<float, double> scale = f => log10 ? Math.Log10(f) : f;
                e.Graphics.DrawRectangle(BlackPen, plot.X, plot.Y, plot.Width, plot.Height);
                // Pair lines cycle through Utilities.seriesColor. The line after the data (the
                // limit) is black and 2 wide. The y range is at least 1, so a flat set of lines
                // does not divide by zero. Example: min 10, max 60 and value 35 land halfway up.
                for (int n = 0; n < lines.Count; n++)
                    e.Graphics.DrawLines(n < data.Length ? new Pen(Utilities.seriesColor[n % Utilities.seriesColor.Length]) : new Pen(Color.Black, 2),
                        Enumerable.Range(first, last - first + 1).Select(i => new PointF(
                            plot.Left + (float)((scale(freq[i]) - scale(freq[first])) / (scale(freq[last]) - scale(freq[first]))) * plot.Width,
                            plot.Bottom - (lines[n][i] - min) / Math.Max(max - min, 1) * plot.Height)).ToArray());
                // The axis ends are labeled: max and min on the left at the plot top and bottom,
                // first and last frequency under its corners.
                e.Graphics.DrawString(max.ToString("0.0"), smallfnt, Black, x, plot.Top - lh / 2);
                e.Graphics.DrawString(min.ToString("0.0"), smallfnt, Black, x, plot.Bottom - lh / 2);
                e.Graphics.DrawString(freq[first].ToString(), smallfnt, Black, plot.Left, plot.Bottom);
                e.Graphics.DrawString(freq[last].ToString(), smallfnt, Black, plot.Right, plot.Bottom, new StringFormat { Alignment = StringAlignment.Far });
            }
            /// <summary>
            /// Plots ACRN and NEXT pair lines in one graph, for the handset NE selects, against the
            /// NEXT limit line.
            /// </summary>
            private void ACRNGraph(TwistedPair tp, bool NE, bool log10,
                    System.Drawing.Printing.PrintPageEventArgs e, TranslatedStrings TS,
                    int x, int y, int h, int w)
            {
                Font fnt = new Font(reportFont, 6, FontStyle.Bold);
                Font smallfnt = new Font(reportFont, 6, FontStyle.Bold);
                float[][] acrndata = new float[tp.ACRN.MaxPairs][];
                float[][] nextdata = new float[tp.NEXT.MaxPairs][];
                for (int i = 0; i < tp.ACRN.MaxPairs; i++)
                {
                    acrndata[i] = new float[tp.StopFreqIndex];
                    nextdata[i] = new float[tp.StopFreqIndex];
                }
                if (NE)
                {
                    acrndata = tp.ACRN.getfgraphData_NE();
                    nextdata = tp.NEXT.getfgraphData_NE();
                }
                else
                {
                    acrndata = tp.ACRN.getfgraphData_FE();
                    nextdata = tp.NEXT.getfgraphData_FE();
                }
                float[] next_limit = new float[tp.StopFreqIndex];
                next_limit = tp.NEXT.getLimitData();
                // The NEXT lines follow the ACRN lines in the array, so they continue the color
                // cycle.
                DrawGraph(acrndata.Concat(nextdata).ToArray(), next_limit, tp, log10, e, smallfnt, x, y, h, w);
            }
            /// <summary>
            /// Like ACRNGraph, with PSACRN and PSNEXT lines against the PSNEXT limit.
            /// </summary>
            private void PSACRNGraph(TwistedPair tp, bool NE, bool log10,
                System.Drawing.Printing.PrintPageEventArgs e,TranslatedStrings TS,
                    int x, int y, int h, int w)
            {
                Font smallfnt = new Font(reportFont, 6, FontStyle.Bold);
                float[][] psacrndata = NE ? tp.PSACRN.getfgraphData_NE() : tp.PSACRN.getfgraphData_FE();
                float[][] psnextdata = NE ? tp.PSNEXT.getfgraphData_NE() : tp.PSNEXT.getfgraphData_FE();
                DrawGraph(psacrndata.Concat(psnextdata).ToArray(), tp.PSNEXT.getLimitData(), tp, log10, e, smallfnt, x, y, h, w);
            }
        }
        #endregion class Graphs

        #region FiberTest Class
        /// <summary>
        /// Prints a fiber test. Single line delegates to SingleLineTest. Otherwise the page header
        /// block or a line gap comes first, then the verdict and details, then either the power
        /// table or the attenuation and length tables.
        /// </summary>
        public class FiberTest 
        {
            /// <summary>
            /// Every path sets R.increment, so a fiber test always completes on its page; PageEnds
            /// is what moves it to a new one.
            /// </summary>
            public FiberTest(MainForm MF, ref TEST_DATA data, ref ReportState R, SummaryData summarydata,
                ref bool continuePrinting)
            {
                if (R.options.type == Report.Type.SingleLine)
                {
                    SingleLineTest SLT = new SingleLineTest(MF, ref data, ref R, summarydata, ref continuePrinting);
                    R.increment = true;
                    return;
                }
                HeaderFooter hf;

                #region Standard Page Header
                // On a fresh page the header block starts it; otherwise a single line gap
                // separates it from the previous test.
                if (R.NewPage)
                {
                    R.NewPage = false;

                    hf = new HeaderFooter(MF, R, HeaderType.Header);
                    Title title = new Title(R);
                    Header header = new Header(MF.currentFolder.FolderName, data, ref R);
                    if (R.options.summary && R.page == 1)
                    {
                        Summary s = new Summary(summarydata, R);
                    }
                }
                else
                {
                    R.yPos += (printFont.GetHeight(R.g) * 1);
                }

                #endregion Standard Page Header

                #region Test specific header

                OverallResult ovr = new OverallResult(ref data, ref R, Report.getBrush(R.options.colors, data.TestResult == 0));
                TestDetails td = new TestDetails(ref data, ref R);
                #endregion Test specific header
                // A power test ends after its table; attenuation and length are not drawn for it.
                if ((data.Fiber.AutoTestVec & FIBER_TEST_NUM.AUTOTEST_POWR) != 0)
                {
                    FiberPowerTest(MF, data, ref R);
                    R.increment = true;
                    return;
                }
                if ((data.Fiber.AutoTestVec & FIBER_TEST_NUM.AUTOTEST_ATTN) != 0)
                {
                    FiberAutoTest(MF, data, ref R);
                }
                // Length can follow attenuation in the same test.
                if ((data.Fiber.AutoTestVec & FIBER_TEST_NUM.AUTOTEST_LENGTH) != 0)
                    FiberLength(data, ref R);
                R.increment = true;
                return;
            }

            private void FiberAutoTest(MainForm MF, TEST_DATA data, ref ReportState R)
            {
                FiberAutoTestTitle(ref R);
                FiberAutoTestResults(data, ref R);
                return;
            }
            /// <summary>
            /// Draws the length table: result (always the not-applicable string), length, limit and
            /// margin, with units -ft or -m from Utilities.bIsFeet. The box spans 305 from
            /// leftMargin.
            /// </summary>
            private void FiberLength(TEST_DATA data, ref ReportState R)
            {
                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);

                R.g.DrawString(R.TS.Length, boldTitleFont, Black, R.xPos + 3, R.yPos - 3);
                R.yPos += boldTitleFont.GetHeight(R.g) + 1; // One Pixel Padding
                float top = R.yPos - 1;
                string units = Utilities.bIsFeet ? "-ft" : "-m";
                R.g.DrawString(R.TS.sResult, boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 75;
                R.g.DrawString(R.TS.Length + units, boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 80;
                R.g.DrawString(R.TS.Limit + units, boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 75;
                R.g.DrawString(R.TS.Margin + units, boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 75;
                R.yPos += boldTitleFont.GetHeight(R.g) + 1; // One Pixel Padding
                R.g.DrawLine(BlackPen, R.l.leftMargin, (float)R.yPos, R.xPos, (float)R.yPos);
                // Despite its name, this is the right x of the box, leftMargin + 305.
                float left = R.xPos;
                R.yPos +=boldFont.GetHeight(R.g);

                R.xPos = R.l.leftMargin + 3;
                // Items 1 to 3 are length, limit and margin; item 3 may be null and is then left
                // blank.
                string[] results = data.Fiber.getShortestLength();
                results = data.Fiber.getShortestLength();

                R.g.DrawString(R.TS.sNA, boldFont, Black, R.xPos + 5, R.yPos-5);
                R.xPos += 75;
                R.g.DrawString(results[1], boldFont, Black, R.xPos,R.yPos-5);
                R.xPos += 90;
                R.g.DrawString(results[2], boldFont, Black, R.xPos, R.yPos-5);
                R.xPos += 75;
                if (results[3] != null)
                    R.g.DrawString(results[3], boldFont, Black, R.xPos, R.yPos - 3);
                R.xPos += 75;
                R.yPos +=printFont.GetHeight(R.g);
                DrawBox(R.g, R.l.leftMargin, left, top, (float)R.yPos);
                
            }
            /// <summary>
            /// Draws the attenuation titles: the section label at leftMargin, then result,
            /// wavelength (nm), core diameter, loss, loss budget and margin, starting 80 in.
            /// </summary>
            private void FiberAutoTestTitle(ref ReportState R)
            {
                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);

                R.g.DrawString(R.TS.Attenuation, boldTitleFont, Black, R.xPos + 3, R.yPos - 3);
                R.xPos += 80;
                R.yPos += boldTitleFont.GetHeight(R.g) + 2;
                R.g.DrawString(R.TS.sResult, boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 75;
                R.g.DrawString(R.TS.sWavelength + "-nm", boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 140;
                R.g.DrawString(R.TS.sCoreDia, boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 100;
                R.g.DrawString(R.TS.sLoss + '-' + R.TS.sdB, boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 100;
                R.g.DrawString(R.TS.sLossBudget + '-' + R.TS.sdB, boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 110;
                R.g.DrawString(R.TS.sMargin + '-' + R.TS.sdB, boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 65;
            }
            /// <summary>
            /// Draws the attenuation rows, one per supported wavelength. First comes the direction
            /// labelled "RH -&gt; DH" ("DH -&gt; DH" for loopback) from atten_NE. Except for
            /// single-mode and loopback tests, a second boxed direction "DH -&gt; RH" follows from
            /// atten_FE. Each row needs 6 cells.
            /// </summary>
            private void FiberAutoTestResults(TEST_DATA data, ref ReportState R)
            {
                string[][] atten_NE = data.Fiber.getAtten_NE();
                string[][] atten_FE = data.Fiber.getAtten_FE();
                string[] brief = data.Fiber.getBriefAtten();
                // Rows 0 to numWaves − 1 are read from both arrays, so each must have at least
                // that many rows.
                int numWaves = data.Fiber.getMaxWaveLenSupported();
                // The box's right edge, replaced by the row's end x; with no wavelengths it stays
                // at 750.
                float right = 750;
                
                Brush brush;
                // The box top is just above the titles, drawn by FiberAutoTestTitle.
                float ln_top = R.yPos-1;

                R.xPos = R.l.leftMargin;
                R.yPos += (boldTitleFont.GetHeight(R.g)+1);
                // Despite its name, this is a y value, where a rule is drawn across the box after
                // the rows.
                float left = R.yPos;
                if (data.TestType == "FIBER LOOPBACK")
                    R.g.DrawString("DH -> DH", boldFont, Black, R.xPos + 10, R.yPos+2);
                else
                {
                    if (data.TestType == "SINGLE MODE FIBER")
                        R.g.DrawString("RH -> DH", boldFont, Black, R.xPos + 10, R.yPos+2);
                    else
                        R.g.DrawString("RH -> DH", boldFont, Black, R.xPos + 10, R.yPos+2);
                }
                R.xPos += 100;
                for (int i = 0; i < numWaves; i++)
                {
                    // Pass, '*'-prefixed pass and not-applicable results color the result and loss
                    // cells as pass.
                    brush = getBrush(R.options.colors, (((atten_NE[i][0] == R.TS.sPass) || (atten_NE[i][0] == '*' + R.TS.sPass)) || (atten_NE[i][0] == R.TS.sNA)));
                    Image img = Utilities.testResultImage(atten_NE[i][0]);
                    // Pass and fail results are drawn as images; anything else is drawn as text.
                    if (atten_NE[i][0].Contains(R.TS.sPass) || atten_NE[i][0].Contains(R.TS.sFail))
                        R.g.DrawImage(img, (int)R.xPos, (int)R.yPos + 4, 10, 10);
                    else
                        R.g.DrawString(atten_NE[i][0], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 100;
                    R.g.DrawString(atten_NE[i][1], boldFont, Black, R.xPos, R.yPos + 2);
                    R.xPos += 120;
                    R.g.DrawString(atten_NE[i][2], boldFont, Black, R.xPos, R.yPos + 2);
                    R.xPos += 100;
                    R.g.DrawString(atten_NE[i][3], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 110;
                    R.g.DrawString(atten_NE[i][4], boldFont, Black, R.xPos, R.yPos + 2);
                    R.xPos += 100;
                    R.g.DrawString(atten_NE[i][5], boldFont, Black, R.xPos, R.yPos + 2);
                    R.xPos += 100;
                    // Row end: leftMargin + 100 + 630. Example: leftMargin 50 gives right 780.
                    right = R.xPos;
                    R.yPos +=printFont.GetHeight(R.g);
                    R.xPos = R.l.leftMargin + 100;
                }
                DrawBox(R.g, R.l.leftMargin, right, ln_top, (float)R.yPos+5);
                // Single-mode and loopback tests have one direction only, so they end after the
                // first box.
                if (data.TestType == "SINGLE MODE FIBER" || data.TestType == "FIBER LOOPBACK")
                {
                    R.g.DrawLine(BlackPen, R.l.leftMargin, left, right, left);
                    return;
                }
                // The second direction gets its own box, starting 5 below the first.
                ln_top=R.yPos + 5;
                R.yPos += printFont.GetHeight(R.g);
                R.xPos = R.l.leftMargin;
                R.g.DrawString("DH -> RH", boldFont, Black, R.xPos + 10, R.yPos - 3);
                R.xPos += 100;
                for (int i = 0; i < numWaves; i++)
                {
                    brush = getBrush(R.options.colors, (((atten_FE[i][0] == R.TS.sPass) || (atten_FE[i][0] == '*' + R.TS.sPass)) || (atten_FE[i][0] == R.TS.sNA)));
                    Image img = Utilities.testResultImage(atten_FE[i][0]);
                    if (atten_FE[i][0].Contains(R.TS.sPass) || atten_FE[i][0].Contains(R.TS.sFail))
                        R.g.DrawImage(img, (int)R.xPos, (int)R.yPos - 2, 10, 10);
                    else
                        R.g.DrawString(atten_FE[i][0], boldFont, brush, R.xPos, R.yPos - 3);
                    R.xPos += 100;
                    R.g.DrawString(atten_FE[i][1], boldFont, Black, R.xPos, R.yPos - 3);
                    R.xPos += 120;
                    R.g.DrawString(atten_FE[i][2], boldFont, Black, R.xPos, R.yPos - 3);
                    R.xPos += 100;
                    R.g.DrawString(atten_FE[i][3], boldFont, brush, R.xPos, R.yPos - 3);
                    R.xPos += 110;
                    R.g.DrawString(atten_FE[i][4], boldFont, Black, R.xPos, R.yPos - 3);
                    R.xPos += 100;
                    R.g.DrawString(atten_FE[i][5], boldFont, Black, R.xPos, R.yPos - 3);
                    R.xPos = R.l.leftMargin + 100;
                    R.yPos +=printFont.GetHeight(R.g);
                }
                R.g.DrawLine(BlackPen, R.l.leftMargin, left, right, left);
                DrawBox(R.g, R.l.leftMargin, right, ln_top, (float)R.yPos);
            }

            /// <summary>
            /// Prints the power-meter table. A TestResult of 1 is fail and anything else pass; the
            /// brush follows that result.
            /// </summary>
            private void FiberPowerTest(MainForm MF, TEST_DATA data, ref ReportState R)
            {

                Font font = new Font(reportFont, 9, FontStyle.Regular);
                string result = ((data.TestResult == 1) ? R.TS.sFail : R.TS.sPass);
                Brush brush = getBrush(R.options.colors, (result == R.TS.sPass) || (result == '*' + R.TS.sPass));
                R.xPos = R.l.leftMargin;
                R.yPos += printFont.GetHeight(R.g);
                FiberPowerResults(data, ref R, brush);
            }

            /// <summary>
            /// Titles for an absolute reading: wavelength (nm), core diameter (um), received power
            /// in dBm and in uw.
            /// </summary>
            private void FiberPowerABSTitle(ref ReportState R)
            {
                R.xPos = R.l.leftMargin;
                R.g.DrawString(R.TS.Fiber + ' ' + R.TS.PowerMeter, boldTitleFont, Black, R.xPos + 3, R.yPos - 3);
                R.yPos += boldTitleFont.GetHeight(R.g) + 1;
                R.g.DrawString(R.TS.sWavelength + "-nm", boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 120;
                R.g.DrawString(R.TS.CoreDiameter + "-um", boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 125;
                R.g.DrawString(R.TS.ReceivedPwr + " -dBm", boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 175;
                R.g.DrawString(R.TS.ReceivedPwr + " -uw", boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 175;
            }
            /// <summary>
            /// Titles for a relative reading: wavelength, core diameter, reference power, received
            /// power and loss.
            /// </summary>
            private void FiberPowerRELTitle(ref ReportState R)
            {
                R.xPos = R.l.leftMargin;
                R.g.DrawString(R.TS.Fiber + ' ' + R.TS.PowerMeter, boldTitleFont, Black, R.xPos + 3, R.yPos - 3);
                R.yPos += boldTitleFont.GetHeight(R.g) + 1;
                R.g.DrawString(R.TS.sWavelength + "-nm", boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 120;
                R.g.DrawString(R.TS.CoreDiameter + "-um", boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 125;
                R.g.DrawString(R.TS.RefPwr + " -dB", boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 145;
                R.g.DrawString(R.TS.ReceivedPwr + " -dB", boldTitleFont, Black, R.xPos, R.yPos);
                R.xPos += 175;
                R.g.DrawString(R.TS.Loss + " -dB", boldTitleFont, Black, R.xPos, R.yPos);

            }

            /// <summary>
            /// Picks the title set from PowerStrs[7] ("0" selects absolute). It then draws the
            /// matching items 140 apart, starting 15 in: items 1, 2, 4 and 5 for absolute, or 1 to
            /// 4 and 6 for relative.
            /// </summary>
            private void FiberPowerResults(TEST_DATA data, ref ReportState R, Brush brush)
            {
                string[] PowerStrs = data.Fiber.getPowerStrs();
                int xadd = 0;
                if (R.options.type == Report.Type.Detailed)
                    xadd++;

                if (PowerStrs[7] == "0")
                    FiberPowerABSTitle(ref R);
                else
                    FiberPowerRELTitle(ref R);
                // The box top is just above the titles' last line.
                float ln_top = R.yPos - 1;
                R.xPos = R.l.leftMargin + 15;
                R.yPos += boldTitleFont.GetHeight(R.g)+1;
                // A rule under the titles runs across the full margin width.
                R.g.DrawLine(BlackPen, R.l.leftMargin, R.yPos, R.l.rightMargin, R.yPos);
             
                if (PowerStrs[7] == "0")
                {
                    R.g.DrawString( PowerStrs[1], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 140;
                    R.g.DrawString(PowerStrs[2], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 140;
                    R.g.DrawString( PowerStrs[4], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 140;
                    R.g.DrawString( PowerStrs[5], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 140;
                }
                else
                {
                    R.g.DrawString(PowerStrs[1], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 140;
                    R.g.DrawString(PowerStrs[2], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 140;
                    R.g.DrawString(PowerStrs[3], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 140;
                    R.g.DrawString(PowerStrs[4], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 140;
                    R.g.DrawString(PowerStrs[6], boldFont, brush, R.xPos, R.yPos + 2);
                    R.xPos += 140;
                }
                // The box closes 4 below the value row.
                R.yPos += printFont.GetHeight(R.g) + 4;
                DrawBox(R.g, R.l.leftMargin, R.l.rightMargin, ln_top, R.yPos);
            }
        }
        #endregion FiberTest Class

        #endregion structs
        #region Report Base
        /// <summary>
        /// The options for the run: the dialog writes into this instance, and Initialize shares it
        /// with R.
        /// </summary>
        private PrintOptions report_options = new PrintOptions();
        /// <summary>
        /// Rebuilt by every Initialize call: before the dialog, after OK, in the Signaltek second
        /// pass and in EndPrint.
        /// </summary>
        ReportState R;
        /// <summary>
        /// Rebuilt by Initialize from the printable tests; the page-1 summary block reads it.
        /// </summary>
        public SummaryData summarydata;

        /// <summary>
        /// The tester family found by Initialize, read from and written to R.type; R must exist
        /// first.
        /// </summary>
        public ReportType TesterType
        {
            get { return R.type; }
            set { R.type = value; }
        }

        private const string arial = "Arial";
        /// <summary>
        /// The family used before changeFont runs. The constructor replaces it, and every font
        /// below, with Arial.
        /// </summary>
        private static string sans_serif = System.Drawing.FontFamily.GenericSansSerif.Name;
        private static string reportFont = sans_serif;
        /// <summary>
        /// All report fonts are Regular, including boldFont and boldTitleFont; only some locally
        /// built fonts are bold.
        /// </summary>
        private static Font graph_font = new Font(sans_serif, 6, FontStyle.Regular);
        private static Font testFont = new Font(sans_serif, 7, FontStyle.Regular);
        private static Font detailTestFont = new Font(sans_serif, 6, FontStyle.Regular);
        private static Font detailTitleFont = new Font(sans_serif, 6, FontStyle.Regular);
        private static Font printFont = new Font(sans_serif, 7, FontStyle.Regular);
        private static Font boldFont = new Font(sans_serif, 7, FontStyle.Regular);
        private static Font boldTitleFont = new Font(sans_serif, 8, FontStyle.Regular);
        private static Font graphtitle = new Font(sans_serif, 11, FontStyle.Regular);
        private static Font testtitle = new Font(sans_serif, 10, FontStyle.Regular);
        private static Font font_title = new Font(sans_serif, 14, FontStyle.Regular);

        /// <summary>
        /// Fixed brushes shared by all layouts; getBrush returns one of these.
        /// </summary>
        private static Brush Black = Brushes.Black;
        private static Brush Green = Brushes.Green;
        private static Brush Red = Brushes.Red;
        /// <summary>
        /// Pen for rules and frames, built from the black brush.
        /// </summary>
        private static Pen BlackPen = new Pen(Black);

        /// <summary>
        /// Indices into MF.currentFolder.TestArray, in print order. Static, so LastTest and every
        /// Report instance share it.
        /// </summary>
        public static List<int> selectedTests;
        /// <summary>
        /// Position in selectedTests of the current test; IncrementTest advances it.
        /// </summary>
        private int nextSelectedTest = 0;
        /// <summary>
        /// Rebuilt by printDoc_PrintPage for every test with data.ST, bound to the current R.
        /// </summary>
        private Report.SignaltekReport ST_Report;

        /// <summary>
        /// Static, so the nested layout classes can reach settings and folder data. Set by each
        /// Report constructor.
        /// </summary>
        public static MainForm MF;
        private TranslatedStrings TS;
        private static Bitmap printLogo;

        #region Constructor
        /// <summary>
        /// Keeps the main form and its strings, then switches every report font to Arial.
        /// </summary>
        public Report(MainForm mainform)
        {
            MF = mainform;
            TS = mainform.tr;
            report_options = new PrintOptions();
            string path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            changeFont(arial);
        }
        #endregion Constructor

        #region Print special methods
        /// <summary>
        /// Prepares a run. It resets R and the summary, builds selectedTests from the range option,
        /// counts the tester families, and sets R.type. It returns true if at least one selected
        /// test matches the watermark mode.
        /// </summary>
        public bool Initialize(PrintOptions options)
        {
            // The built-in logo resource.
            printLogo = global::LANTATOR.Properties.Resources.ideallogo;
            report_options = options;
            // R starts with NewPage true, DetailPage 1, page 0, the cursor at 0, increment false
            // and empty locations.
            R = new ReportState(null, TS, options, 0, true, 1, 0, 0, 0, false, new Locations());
            summarydata = new SummaryData();

            uint i;
            switch (options.range)
            {
                case Range.All:   
                    selectedTests = MF.DGVsortedTestIDs();
                    break;
                case Range.Range:  
                    // Example: start 3 and end 5 give capacity 3 and indices 2, 3 and 4.
                    selectedTests = new List<int>((int)(R.options.end - R.options.start) + 1);
                    for (i = R.options.start - 1; i < R.options.end; i++)
                        selectedTests.Add((int)i);
                    break;
                case Range.Selected:   
                    // An empty or missing selection returns true at once, with R.type left at its
                    // default, ReportType.LanTEK.
                    selectedTests = MF.DGVselectedIndex();
                    if (selectedTests == null)
                        return true;
                    if (selectedTests.Count == 0)
                        return true;
                    break;
            }

            //Check for incompatible testers with current report options
            bool printable = false;
            if(selectedTests != null)
            {
                int c = 0, l = 0;
                // Printing starts at the first selected index, even if that test will be skipped.
                R.currentTest = selectedTests[0];
            
                foreach (int n in selectedTests)
                {
                    // Demo tests are kept only in watermark mode, and all other tests only outside
                    // it. Skipped tests do not count toward printable, the summary or the tester
                    // counts.
                    TEST_DATA data = MF.currentFolder.TestArray[n];

                    #region DEMO - Discard based on tester
                    //Exclusively select DEMO/NON DEMO test
                    if (!R.options.waterMark && data.Tester.Contains("DEMO"))
                        continue;
                    if (R.options.waterMark && !data.Tester.Contains("DEMO"))
                        continue;
                    #endregion DEMO - Discard based on tester
                    printable = true;
                    summarydata.gatherData(ref data);
                    // c counts testers whose name exactly equals the first literal; l counts
                    // tester names containing the second.
                    if (data.Tester.Equals("SignalTek")) c++;
                    if (data.Tester.Contains("LANTEK")) l++;
                }
                // Only c gives Signaltek and only l gives LanTEK. Both, or neither (for example
                // every test skipped), give Mixed.
                if (c > 0 && l == 0) R.type = ReportType.Signaltek;
                else if (c == 0 && l > 0) R.type = ReportType.LanTEK;
                else R.type = ReportType.Mixed;
                // Rewinds the test position, so a repeated Initialize restarts at the first
                // selected test.
                nextSelectedTest = 0;
            }
            return printable;
        }
        /// <summary>
        /// Shows the page setup dialog with the stored paper and margins. It saves whatever the
        /// dialog holds on each return. When OK was pressed with margins out of range, it corrects
        /// them, explains, and reopens the dialog. Margins are in hundredths of an inch.
        /// </summary>
        public void PageSetup(ref PrintDocument doc)
        {
            // Nothing is shown when there are no valid printer settings.
            if (doc.PrinterSettings == null)
                return;
            if (!doc.PrinterSettings.IsValid)
                return;

            PageSetupDialog dlg =
                new PageSetupDialog();
            dlg.Document = doc;
            // Orientation is fixed, since the layout assumes the fixed widths above.
            dlg.AllowOrientation = false;

            //enable the metric margins
            dlg.EnableMetric = true;

            // The first time, the document's own paper size is stored; afterwards the stored size
            // is applied to the dialog.
            if (MF.storage["PaperSize"] == null)
                MF.storage["PaperSize"] = doc.DefaultPageSettings.PaperSize;
            else
                dlg.PageSettings.PaperSize =
                    (PaperSize)MF.storage["PaperSize"];

            // A left margin of 50 is the default, inside the 30..62 range enforced below.
            if (MF.storage["MarginLeft"] == null)
                MF.storage["MarginLeft"] = 50;
            // Left and right are always applied from storage; top and bottom only once they have
            // been stored before.
            dlg.PageSettings.Margins.Left = (int)MF.storage["MarginLeft"];

            if (MF.storage["MarginRight"] == null)
                MF.storage["MarginRight"] = 0;
            dlg.PageSettings.Margins.Right = (int)MF.storage["MarginRight"];

            if (MF.storage["MarginTop"] == null)
                MF.storage["MarginTop"] = doc.DefaultPageSettings.Margins.Top;
            else
                dlg.PageSettings.Margins.Top = (int)MF.storage["MarginTop"];


            if (MF.storage["MarginBottom"] == null)
                MF.storage["MarginBottom"] = doc.DefaultPageSettings.Margins.Bottom;
            else
                dlg.PageSettings.Margins.Bottom = (int)MF.storage["MarginBottom"];

            DialogResult res = DialogResult.Retry;

            // Loops while Retry: the dialog reopens each time the OK values needed correcting, and
            // ends on an OK without corrections or on Cancel.
            while (res == DialogResult.Retry)
            {
                bool flag = false;
                string MarginRightErrMsg = "";
                string MarginLeftErrMsg = "";
                string MarginTopErrMsg = "";
                string MarginBottomErrMsg = "";
                res = dlg.ShowDialog();
                if (res == DialogResult.OK)
                {
                    // Top and bottom margins over 150 (1.5 in) are reduced to 150.
                    if (dlg.PageSettings.Margins.Top > 150)
                    {
                        MarginTopErrMsg = TS.errTopMargin + "\n";
                        dlg.PageSettings.Margins.Top = 150;
                        flag = true;
                    }
                    if (dlg.PageSettings.Margins.Bottom > 150)
                    {
                        MarginBottomErrMsg = TS.errBottomMargin + "\n";
                        dlg.PageSettings.Margins.Bottom = 150;
                        flag = true;
                    }
                    // Any right margin is reset to 0; the layout uses its own fixed right edge.
                    if (dlg.PageSettings.Margins.Right != 0)
                    {
                        MarginRightErrMsg = TS.errRightMargin + "\n";
                        dlg.PageSettings.Margins.Right = 0;
                        flag = true;
                    }
                    // Left margins outside 30..62 are clamped. Example: 150 becomes 62.
                    if (dlg.PageSettings.Margins.Left < MIN_LEFT_MARGIN || dlg.PageSettings.Margins.Left > MAX_LEFT_MARGIN)
                    {
                        MarginLeftErrMsg = TS.errLeftMargin + "\n";
                        flag = true;
                        if (dlg.PageSettings.Margins.Left < MIN_LEFT_MARGIN)
                            dlg.PageSettings.Margins.Left = MIN_LEFT_MARGIN;
                        if (dlg.PageSettings.Margins.Left > MAX_LEFT_MARGIN)
                            dlg.PageSettings.Margins.Left = MAX_LEFT_MARGIN;

                    }
                    // One message lists every correction; Retry then reopens the dialog showing
                    // the corrected values.
                    if (flag)
                    {
                        MessageBox.Show(MarginRightErrMsg + MarginLeftErrMsg + MarginTopErrMsg
                            + MarginBottomErrMsg);
                
                        res = DialogResult.Retry;
                    }
                }
                // Runs after every dialog return, Cancel included, storing the dialog's current
                // values.
                MF.storage["PaperSize"] = dlg.PageSettings.PaperSize;
                report_options.paper = dlg.PageSettings.PaperSize.Kind;
                MF.storage["MarginLeft"] = dlg.PageSettings.Margins.Left;
                MF.storage["MarginRight"] = dlg.PageSettings.Margins.Right;
                MF.storage["MarginTop"] = dlg.PageSettings.Margins.Top;
                MF.storage["MarginBottom"] = dlg.PageSettings.Margins.Bottom;
                MF.storage.Save();
            }

        }
        /// <summary>
        /// Builds the default PDF path in the project folder. For non-Asian cultures it is the
        /// project name in upper case, '_', the translated report name and ".pdf" (for example
        /// ...\LAB_Detailed.pdf). Asian cultures use a fixed prefix, the Type enum name and
        /// "_Report.pdf".
        /// </summary>
        internal string getReportName(Report.Type type)
        {
            string rpt = string.Empty;
            string pdfDefaultFilename = string.Empty;
            switch (type)
            {
                case Report.Type.Brief:
                    rpt = TS.Brief;
                    break;
                case Report.Type.Detailed:
                    rpt = TS.Detailed;
                    break;
                case Report.Type.SingleLine:
                    rpt = TS.SingleLine;
                    break;
            }
            if (Report.isAsian(Utilities.currentCulture))
            {
                pdfDefaultFilename = MF.currentProject.Directory.FullName + '\\' + "RALMETEC_" + type + "_Report" + ".pdf";
            }
            else
                pdfDefaultFilename = MF.currentProject.Directory.FullName + '\\' + MF.currentProject.Name.ToUpper() + '_' + rpt + ".pdf";
            // The path is only suggested to the PDF printer through PrintFileName; this method
            // does not create the file.
            return pdfDefaultFilename;
        }
        /// <summary>
        /// The defaults PageSetup stores, for a print run before any page setup: Print, Preview
        /// and PDF read these keys.
        /// </summary>
        private void InitPageSetup(PrintDocument doc)
        {
            if (MF.storage["PaperSize"] == null)
                MF.storage["PaperSize"] = doc.DefaultPageSettings.PaperSize;
            if (MF.storage["MarginLeft"] == null)
                MF.storage["MarginLeft"] = 50;
            if (MF.storage["MarginRight"] == null)
                MF.storage["MarginRight"] = 0;
            if (MF.storage["MarginTop"] == null)
                MF.storage["MarginTop"] = doc.DefaultPageSettings.Margins.Top;
            if (MF.storage["MarginBottom"] == null)
                MF.storage["MarginBottom"] = doc.DefaultPageSettings.Margins.Bottom;
        }
        /// <summary>
        /// Shows a message and returns true when the selection is over the type's limit: 1000 tests
        /// for Brief, 700 for Detailed, and no limit for single line.
        /// </summary>
        public bool TooManyTestsSelected(Type report_type)
        {
            int limit = int.MaxValue;

            switch (report_type)
            {
                case Type.Brief:
                    limit = 1000;
                    break;
                case Type.Detailed:
                    limit = 700;
                    break;
            }
            // selectedTests must exist here; Initialize has run first in each caller.
            if (selectedTests.Count > limit)
            {
                MessageBox.Show(MF.tr.TooManyTestsSelected, MF.tr.PrintRangeLimit);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Initialize runs before the dialog only to learn the tester family for the style
        /// checkbox. It runs again after OK because the dialog may change the range or the
        /// watermark. InitPageSetup stores the page-setup defaults that the casts below read.
        /// </summary>
        public void Print(PrintDocument document)
        {
            report_options.output = Output.Printer;
            // The dialog starts from the document's current paper kind.
            report_options.paper = document.DefaultPageSettings.PaperSize.Kind;
            InitPageSetup(document);
            // The dialog edits report_options and the document directly.
            PrintPreferences options = new PrintPreferences(ref report_options, ref document, MF);
            Initialize(report_options);
            // The style checkbox is enabled and checked only when every printable test came from
            // one family.
            if (R.type == ReportType.Signaltek)
            {
                options.checkBoxSignaltekStyle.Enabled = true;
                options.checkBoxSignaltekStyle.Checked = true;
            }
            if (options.ShowDialog() == DialogResult.OK)
            {

                // Monochrome printers get black text throughout.
                if (!document.PrinterSettings.SupportsColor)
                    report_options.colors = Colors.BlackWhite;

                //Process selected/all tests
                if (!Initialize(report_options))
                {
                    MessageBox.Show(MF.tr.IncompatibleTests, MF.tr.NoTestsFound);
                    return;
                }

                // The checkbox can only turn the style on; it is never reset to false here.
                if (options.checkBoxSignaltekStyle.Checked)
                    report_options.signaltekStyle = true;

                if (TooManyTestsSelected(report_options.type))
                    return;
                // Choosing the PDF printer by name makes the print output go to the default report
                // file name.
                if (options.printer == "IDEAL PDF") //Printing to PDF
                {

                    report_options.pdf = true;
                    string pdfDefaultFilename=getReportName(report_options.type);
                    document.DefaultPageSettings.PrinterSettings.PrintFileName = pdfDefaultFilename;
                    document.DocumentName = pdfDefaultFilename;
                    document.PrinterSettings.PrintFileName = pdfDefaultFilename;
                }
                else
                    report_options.pdf = false;

                // These casts rely on the keys InitPageSetup or PageSetup stored.
                document.DefaultPageSettings.PaperSize =
                    (PaperSize)MF.storage["PaperSize"];
                document.DefaultPageSettings.Margins.Left =
                    (int)MF.storage["MarginLeft"];
                document.DefaultPageSettings.Margins.Right =
                    (int)MF.storage["MarginRight"];
                document.DefaultPageSettings.Margins.Top =
                    (int)MF.storage["MarginTop"];
                document.DefaultPageSettings.Margins.Bottom =
                    (int)MF.storage["MarginBottom"];
                // The document prints to the printer chosen in the dialog.
                document.PrinterSettings.PrinterName = options.printer;
                document.PrinterSettings.DefaultPageSettings.PaperSize =
                    (PaperSize)MF.storage["PaperSize"];

                // PrintPage is raised once per page until HasMorePages is false. EndPrint then
                // rebuilds the run state.
                document.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                document.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                document.EndPrint += new PrintEventHandler(printDoc_EndPrint);
                
                document.Print();
                
            }
        }
        /// <summary>
        /// Same flow as Print, but shown in a maximized preview window at 125% zoom. The return
        /// value of the second Initialize call is not checked here.
        /// </summary>
        public void Preview(PrintDocument document)
        {
            report_options.output = Output.Preview;
            report_options.paper = document.DefaultPageSettings.PaperSize.Kind;
            InitPageSetup(document);
            PrintPreferences options = new PrintPreferences(ref report_options, ref document, MF);
            Initialize(report_options);
            if (R.type == ReportType.Signaltek)
            {
                options.checkBoxSignaltekStyle.Enabled = true;
                options.checkBoxSignaltekStyle.Checked = true;
            }
            if (options.ShowDialog() == DialogResult.OK)
            {

                //Process selected/all tests
                Initialize(report_options);
                if (options.checkBoxSignaltekStyle.Checked)
                    report_options.signaltekStyle = true;
               
                if (TooManyTestsSelected(report_options.type))
                    return;

                // Here the PDF check reads the document's current printer name, and PrinterName
                // itself is not changed.
                if (document.PrinterSettings.PrinterName == "IDEAL PDF")  //To PDF
                {
                    report_options.pdf = true;
                    string pdfDefaultFilename=getReportName(report_options.type);
                    document.DefaultPageSettings.PrinterSettings.PrintFileName = pdfDefaultFilename;
                    document.DocumentName = pdfDefaultFilename;
                    document.PrinterSettings.PrintFileName = pdfDefaultFilename;
                }
                else
                    report_options.pdf = false;

                document.DefaultPageSettings.PaperSize =
                    (PaperSize)MF.storage["PaperSize"];
                document.DefaultPageSettings.Margins.Left =
                    (int)MF.storage["MarginLeft"];
                document.DefaultPageSettings.Margins.Right =
                    (int)MF.storage["MarginRight"];
                document.DefaultPageSettings.Margins.Top =
                    (int)MF.storage["MarginTop"];
                document.DefaultPageSettings.Margins.Bottom =
                    (int)MF.storage["MarginBottom"];
                
                document.PrinterSettings.DefaultPageSettings.PaperSize =
                    (PaperSize)MF.storage["PaperSize"];

                document.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                document.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                document.EndPrint += new PrintEventHandler(printDoc_EndPrint);
                // The preview renders the pages by raising the handlers attached above; its own
                // print button prints the same document.
                PrintPreviewDialog ppd = new PrintPreviewDialog();
                
                ppd.Document = document;
                ppd.PrintPreviewControl.Zoom = 1.25;
                ppd.WindowState = FormWindowState.Maximized;
                ppd.ShowDialog();
            }
        }
        /// <summary>
        /// Same flow as Print, always sent to the PDF printer under the default report file name.
        /// Color is not forced to black and white here.
        /// </summary>
        public void PDF(PrintDocument document)
        {
            report_options.output = Output.PDF;
            report_options.paper = document.DefaultPageSettings.PaperSize.Kind;
            InitPageSetup(document);
            PrintPreferences options = new PrintPreferences(ref report_options, ref document, MF);
            Initialize(report_options);
            if (R.type == ReportType.Signaltek)
            {
                options.checkBoxSignaltekStyle.Enabled=true;
                options.checkBoxSignaltekStyle.Checked = true;
            }
            if (options.ShowDialog() == DialogResult.OK)
            {
                // Marks the run as PDF output, so BeginPrint calls setupPDF.
                report_options.pdf = true;

                //Process selected/all tests
                Initialize(report_options);
                if (options.checkBoxSignaltekStyle.Checked)
                    report_options.signaltekStyle = true;

                if (TooManyTestsSelected(report_options.type))
                    return;

                string pdfDefaultFilename = getReportName(report_options.type);
                
                document.DefaultPageSettings.PaperSize =
                    (PaperSize)MF.storage["PaperSize"];
                document.DefaultPageSettings.Margins.Left =
                    (int)MF.storage["MarginLeft"];
                document.DefaultPageSettings.Margins.Right =
                    (int)MF.storage["MarginRight"];
                document.DefaultPageSettings.Margins.Top =
                    (int)MF.storage["MarginTop"];
                document.DefaultPageSettings.Margins.Bottom =
                    (int)MF.storage["MarginBottom"];
                document.PrinterSettings.DefaultPageSettings.PaperSize =
                    (PaperSize)MF.storage["PaperSize"];
                // File name and document name are set together, so the file name comes from
                // getReportName.
                document.DefaultPageSettings.PrinterSettings.PrintFileName = pdfDefaultFilename;
                document.DocumentName = pdfDefaultFilename;
                document.PrinterSettings.PrintFileName = pdfDefaultFilename;
                document.PrinterSettings.PrinterName = "IDEAL PDF";

                document.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                document.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                document.EndPrint += new PrintEventHandler(printDoc_EndPrint);
                document.Print();
            }
        }        
        #endregion specialized pint methods                
        #region miscellaneous methods
        /// <summary>
        /// Maps a two-letter culture name to the language row of the offset tables (0 English … 8
        /// Korean). Any other value gives 0.
        /// </summary>
        static int getLanguage( string culture)
        {
            int res = 0;
            switch (culture)
            {
                case "en":
                    res = 0;
                    break;
                case "de":
                    res = 1;
                    break;
                case "es":
                    res = 2;
                    break;
                case "fr":
                    res = 3;
                    break;
                case "it":
                    res = 4;
                    break;
                case "pt":
                    res = 5;
                    break;
                case "ja":
                    res = 6;
                    break;
                case "zh":
                    res = 7;
                    break;
                case "ko":
                    res = 8;
                    break;
            }
            return res;
        }
        /// <summary>
        /// True only for the three full culture names zh-CN, ja-JP and ko-KR. Several layouts use 8
        /// pt fonts for them instead of 7 pt.
        /// </summary>
        static bool isAsian(string language)
        {
            if (language == "zh-CN" || language == "ja-JP" || language == "ko-KR")
                return true;
            return false;
        }
        /// <summary>
        /// Rebuilds every static report font in the given family with fixed sizes, and stores the
        /// family for fonts built later in the layouts.
        /// </summary>
        static void changeFont(string font)
        {
            graph_font = new Font(font, 6, FontStyle.Regular);
            testFont = new Font(font, 7, FontStyle.Regular);
            detailTestFont = new Font(font, 6, FontStyle.Regular);
            detailTitleFont = new Font(font, 6, FontStyle.Regular);
            printFont = new Font(font, 7, FontStyle.Regular);
            boldFont = new Font(font, 7, FontStyle.Regular);
            boldTitleFont = new Font(font, 8, FontStyle.Regular);
            graphtitle = new Font(font, 11, FontStyle.Regular);
            testtitle = new Font(font, 10, FontStyle.Regular);
            font_title = new Font(font, 14, FontStyle.Regular);
            reportFont = font;
        }
        /// <summary>
        /// Moves to the next selected test. After the last one (or with no list) it leaves
        /// currentTest unchanged and stops the page loop.
        /// </summary>
        private void IncrementTest(ref bool continuePrinting)
        {
            nextSelectedTest++;
            if (selectedTests != null)
            {
                if (nextSelectedTest < selectedTests.Count)
                    R.currentTest = selectedTests[nextSelectedTest];
                else
                    continuePrinting = false;
            }
            else
                continuePrinting = false;
        }
        /// <summary>
        /// True when test equals the last selected index, and also when there is no list or it is
        /// empty. It compares index values, not positions in the list.
        /// </summary>
        private static bool LastTest(int test)
        {
            bool last = true;
            if (selectedTests != null)
            {
                if (selectedTests.Count > 0)
                {
                    if (test == selectedTests[selectedTests.Count - 1])
                        last = true;
                    else
                        last = false;
                }
            }
            return last;
        }
        #endregion miscellaneous methods        
        #region Initialize Report
        /// <summary>
        /// Builds the page geometry from the page being printed: top and bottom limits, left
        /// margin, the right edge by paper, centers and the right column. For Brief it also builds
        /// the column offsets. R.e must already be set.
        /// </summary>
        private Locations InitializeLocations()
        {
            Locations l = new Locations();
            // HardMarginY comes from a new PrintDocument, so it reflects the default printer's
            // settings.
            PrintDocument doc = new PrintDocument();
            l.HardYMargin = doc.DefaultPageSettings.HardMarginY;
            // The top margin is clamped to HardMarginY..150 and then shifted by HardMarginY.
            // Example: MarginBounds.Top 100 and HardMarginY 12 give 88.
            l.topMargin = R.e.MarginBounds.Top;
            if (l.topMargin > 150) l.topMargin = 150; // limit from top
            if (l.topMargin < doc.DefaultPageSettings.HardMarginY) l.topMargin = doc.DefaultPageSettings.HardMarginY;//limit to positive
            l.topMargin = l.topMargin - doc.DefaultPageSettings.HardMarginY;
            l.bottomMargin = R.e.MarginBounds.Bottom;
            // The bottom limit may not be lower than the page height minus the top margin, so the
            // effective bottom margin is at least the top one. Example: Letter 1100 with margins
            // 100 and 50 gives 1000, then 988 after subtracting HardMarginY 12.
            if (l.bottomMargin > R.e.PageBounds.Height - R.e.MarginBounds.Y)
                l.bottomMargin = R.e.PageBounds.Height - R.e.MarginBounds.Y;   // limit from bottom
            l.bottomMargin = l.bottomMargin - doc.DefaultPageSettings.HardMarginY;
            // A4 narrows the right edge to 775; the left margin comes from the page setup on both
            // paper kinds.
            if (R.options.paper == System.Drawing.Printing.PaperKind.A4)
            {
                l.leftMargin = R.e.MarginBounds.Left;
                l.rightMargin = RIGHT_MARGIN_A4;
            }
            else
            {
                l.leftMargin = R.e.MarginBounds.Left;
                l.rightMargin = RIGHT_MARGIN;
            }
            // The same 30..62 clamp as in PageSetup.
            if (l.leftMargin < MIN_LEFT_MARGIN)
                l.leftMargin = MIN_LEFT_MARGIN; // limit from left
            if (l.leftMargin > MAX_LEFT_MARGIN)
                l.leftMargin = MAX_LEFT_MARGIN;
            // Half the page width, by integer division. Example: 850 gives 425.
            l.centerPt = ((R.e.PageBounds.Right - R.e.PageBounds.Left) / 2);  //limit to right page
            // Midpoint between leftMargin and centerPt, measured from leftMargin.
            l.center1 = (l.centerPt - l.leftMargin) / 2;
            // Midpoint between centerPt and the right edge. Example: Letter gives 612.5.
            l.center2 = ((l.rightMargin - l.centerPt) / 2) + l.centerPt;
            // The right column starts 35 × 7 = 245 left of the right edge: 555 on Letter, 530 on
            // A4.
            l.rightCol = (l.rightMargin - 35*printFont.SizeInPoints);

            // Only Brief uses offsets. Example, English A4 with leftMargin 62: offsets[0] = 125 +
            // 62 − 30 = 157.
            if (report_options.type == Report.Type.Brief)
            {
                l.offsets = new int[12];
                if (report_options.paper == System.Drawing.Printing.PaperKind.A4)
                {
                    l.offsets[0] = briefColOffsetsA4[getLanguage(L.Tx.BaseName)][0] + (int)l.leftMargin - MIN_LEFT_MARGIN;
                    for (int i = 1; i < l.offsets.Length; i++)
                        l.offsets[i] = briefColOffsetsA4[getLanguage(L.Tx.BaseName)][i] + (int)l.leftMargin - 55;
                }
                else
                {
                    l.offsets[0] = briefColOffsets[getLanguage(L.Tx.BaseName)][0] + (int)l.leftMargin - MIN_LEFT_MARGIN;
                    for (int i = 1; i < l.offsets.Length; i++)
                        l.offsets[i] = briefColOffsets[getLanguage(L.Tx.BaseName)][i] + (int)l.leftMargin - 55;
                }
            }
            return l;
        }
        #endregion Initialize Report
        #region static utilities

        #region getBrush
        /// <summary>
        /// Maps a pass or fail state to a brush for the color option. BlackWhite is always black,
        /// FailOnly is red only on failure, and PassFail is green or red.
        /// </summary>
        public static Brush getBrush(Colors options, bool Pass)
        {
            Brush b = Black;
            switch (options)
            {
                case Colors.BlackWhite:
                    break;
                case Colors.FailOnly:
                    if (!Pass)
                        b = Red;
                    break;
                case Colors.PassFail:
                    if (Pass)
                        b = Green;
                    else
                        b = Red;
                    break;
            }
            return b;
        }
        #endregion getBrush
        #region hasGraphs
        /// <summary>
        /// True if any of the eight twisted-pair subtests has graphs.
        /// </summary>
        public static bool hasGraphs(TEST_DATA data)
        {
            if (data.TP.ACRF.Graphs || data.TP.ACRN.Graphs || data.TP.ATTENUATION.Graphs ||
                data.TP.NEXT.Graphs || data.TP.PSACRF.Graphs || data.TP.PSACRN.Graphs ||
                data.TP.PSNEXT.Graphs || data.TP.RETURNLOSS.Graphs)
                return true;
            else
                return false;
        }
        #endregion hasGraphs
        #region DrawBox
        /// <summary>
        /// Draws the four edges of a rectangle; the arguments are the left and right x values, then
        /// the top and bottom y values.
        /// </summary>
        public static void DrawBox(Graphics g, float left, float right, float top, float bottom)
        {
            Pen brush = new Pen(Brushes.Black);
            g.DrawLine(brush, left, bottom, right, bottom);
            g.DrawLine(brush, left, top, right, top);
            g.DrawLine(brush, left, top, left, bottom);
            g.DrawLine(brush, right, top, right, bottom);
        }
        #endregion DrawBox
        #endregion statick utilities
        void setupPDF(Type type)
        {

        }
        #region printing
        /// <summary>
        /// Decides whether a test must start on a new page, and records its cable kind for the next
        /// check. Single line never breaks. A change of tester family always breaks. For detailed
        /// reports, a switch to fiber, or to twisted pair on a page already in use, breaks too.
        /// </summary>
        private bool newPage(TEST_DATA data)
        {
            if (R.options.type == Report.Type.SingleLine)
                return false;
            bool retVal = false;
            // A break on a tester change returns before previousCable is updated.
            if (data.isLanTekTest())
            {
                if (R.previousTester == TesterT.Signaltek)
                    return true;
                if (R.options.type == Report.Type.Detailed)
                {
                    // The first test (previousCable None) and runs of the same cable kind do not
                    // break.
                    if ((data.TestType.Contains("FIBER") || data.TestType.Contains("Fiber")) &&
                        ((R.previousCable != CableType.Fiber) && (R.previousCable != CableType.None)))
                        retVal = true;
                    else
                    {
                        if (data.TestType.Contains("Twisted Pair") && R.yPos != 0 &&
                            R.options.type == Type.Detailed && ((R.previousCable != CableType.TP) &&
                            (R.previousCable != CableType.None)))
                            retVal = true;
                    }
                }
                
            }
            else
            {
                if (R.previousTester == TesterT.LanTEK)
                    return true;
            }
            // previousCable is updated even when retVal is true, so when the test is retried at
            // the top of the next page it does not break again.
            if (data.TestType.Contains("Twisted Pair"))
                R.previousCable = CableType.TP;
            else
                if (data.TestType.Contains("Coaxial Cable"))
                    R.previousCable = CableType.Coax;
                else
                    if (data.TestType.Contains("FIBER") || data.TestType.Contains("Fiber"))
                        R.previousCable = CableType.Fiber;
            return retVal;
        }
        /// <summary>
        /// PrintTP, PrintSignaltek and PageEnds ask through here; each call also updates
        /// previousCable.
        /// </summary>
        private bool startNewPage(TEST_DATA data)
        {
            return newPage(data);
            
        }
        /// <summary>
        /// Prints a test that has data.TP in the chosen layout. A required page break ends the page
        /// instead, and the test is retried on the next one. An exception shows its message and
        /// skips the test.
        /// </summary>
        private void PrintTP(ref TEST_DATA data, ref bool continuePrinting)
        {

            // previousTester is set even on the break, so the retry on the next page does not
            // break again.
            if (startNewPage(data))
            {
                Report.HeaderFooter hf = new Report.HeaderFooter(MF, R, Report.HeaderType.Footer);
                R.increment = false;
                continuePrinting = false;
                R.previousTester = TesterT.LanTEK;
            }
            else
            {
                R.previousTester = TesterT.LanTEK;
                try
                {
                    switch (report_options.type)
                    {
                        case Type.Brief:
                            R.increment = false;
                            Brief brief = new Brief(MF, ref data, ref R, summarydata, ref continuePrinting);
                            if(R.increment)
                                IncrementTest(ref continuePrinting);
                            break;
                        case Type.Detailed:
                            // A detailed test that is not coax starts only on an empty page.
                            // Otherwise the page ends, and the next one begins with this same
                            // test, since currentTest is not advanced.
                            if (R.yPos != 0 && !data.TestType.Contains("Coaxial Cable"))
                            {
                                continuePrinting = false;
                                return;
                            }
                            Detailed detailed = new Detailed(MF, ref data, ref R, summarydata, ref continuePrinting);
                            if (R.increment)
                                IncrementTest(ref continuePrinting);
                            break;
                        case Type.SingleLine:
                            SingleLineTest SLT = new SingleLineTest(MF, ref data, ref R, summarydata, ref continuePrinting);
                            // Single line always advances: one row always finishes the test.
                            IncrementTest(ref continuePrinting);
                            break;
                    }
                }
                catch (Exception e)
                {
                    // On failure the test is skipped: the page stops, and printing resumes with
                    // the next test.
                    MessageBox.Show(e.Message);
                    continuePrinting = false;
                    IncrementTest(ref continuePrinting);
                }
            }
        }
        /// <summary>
        /// Needs at least 10 (single line) or 250 (brief, detailed) of space left; otherwise, or
        /// on a forced break, the page ends with its footer and the same test starts the next one.
        /// </summary>
        private bool PageEnds(TEST_DATA data, CableType cable, ref bool continuePrinting)
        {
            int faudge = 0;
            switch (R.options.type)
            {
                case Type.SingleLine:
                    faudge = 10;
                    break;
                case Type.Brief:
                    faudge = 250;
                    break;
                case Type.Detailed:
                    faudge = 250;
                    break;
            }
            // Example: bottomMargin 988 and yPos 760 leave 228, under the 250 that Brief and
            // Detailed need, so the page ends.
            if (startNewPage(data) || ((R.l.bottomMargin - (int)R.yPos) < faudge))
            {
                // Cable and tester are recorded before the retry, so the next page's newPage check
                // does not break again.
                R.previousCable = cable;
                R.previousTester = TesterT.LanTEK;
                continuePrinting = false;
                Report.HeaderFooter hf = new Report.HeaderFooter(MF, R, Report.HeaderType.Footer);
                return true;
            }
            return false;
        }
        /// <summary>
        /// After a test's lines: the next test when this one is done, the footer when printing
        /// stops, and the cable and tester that the next test's page check compares with.
        /// </summary>
        private void TestEnds(CableType cable, ref bool continuePrinting)
        {
            if (R.increment)
                IncrementTest(ref continuePrinting);
            if (!continuePrinting)
            {
                Report.HeaderFooter hf = new Report.HeaderFooter(MF, R, Report.HeaderType.Footer);
            }
            // The cable and tester of the test just printed are what the next test's newPage check
            // compares against.
            R.previousCable = cable;
            R.previousTester = TesterT.LanTEK;
        }
        /// <summary>
        /// PageEnds may end the page first; the test then starts the next one.
        /// </summary>
        private void PrintFiber(ref TEST_DATA data, ref bool continuePrinting)
        {
            try
            {
                // Cleared first, so only a completed FiberTest advances to the next test.
                R.increment = false;
                if (PageEnds(data, CableType.Fiber, ref continuePrinting))
                    return;
                Report.FiberTest fiber = new Report.FiberTest(MF, ref data, ref R, summarydata, ref continuePrinting);
                TestEnds(CableType.Fiber, ref continuePrinting);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                continuePrinting = false;
                IncrementTest(ref continuePrinting);
            }
        }
        /// <summary>
        /// As PrintFiber, with no layout of its own: after PageEnds, single line prints the table
        /// line, Brief and Detailed the page header block, the result and the test details.
        /// </summary>
        private void PrintTDR(ref TEST_DATA data, ref bool continuePrinting)
        {
            try
            {
                R.increment = false;
                if (PageEnds(data, CableType.TDR, ref continuePrinting))
                    return;
                if (R.options.type == Type.SingleLine)
                {
                    SingleLineTest SLT = new SingleLineTest(MF, ref data, ref R, summarydata, ref continuePrinting);
                }
                else
                {
                    // On a fresh page the header block comes first; otherwise a one-line gap
                    // separates it from the previous test.
                    if (R.NewPage)
                    {
                        R.NewPage = false;
                        Report.HeaderFooter header = new Report.HeaderFooter(MF, R, Report.HeaderType.Header);
                        Title title = new Title(R);
                        Header testHeader = new Header(MF.currentFolder.FolderName, data, ref R);
                        if (R.options.summary && R.page == 1)
                        {
                            Summary s = new Summary(summarydata, R);
                        }
                    }
                    else
                        R.yPos += printFont.GetHeight(R.g);
                    OverallResult ovr = new OverallResult(ref data, ref R, Report.getBrush(R.options.colors, data.TestResult == 0));
                    TestDetails td = new TestDetails(ref data, ref R);
                }
                // A TDR test always finishes on its page, so it always advances.
                R.increment = true;
                TestEnds(CableType.TDR, ref continuePrinting);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                continuePrinting = false;
                IncrementTest(ref continuePrinting);
            }
        }
        /// <summary>
        /// Prints a test that has data.ST. A change of tester family ends the page instead, and the
        /// test is retried. Otherwise it records the cable kind from TestType ("Copper", "Fiber" or
        /// "Coax", anything else counted as twisted pair) and dispatches to the Signaltek layouts.
        /// </summary>
        private void PrintSignaltek(ref TEST_DATA data, ref bool continuePrinting)
        {
            if (startNewPage(data))
            {
                Report.HeaderFooter hf = new Report.HeaderFooter(MF, R, Report.HeaderType.Footer);
                R.increment = false;
                continuePrinting = false;
                R.previousTester = TesterT.Signaltek;
            }
            else
            {
                R.previousTester = TesterT.Signaltek;
                switch (data.TestType)
                {
                    case "Copper":
                        R.previousCable = CableType.TP;
                        break;
                    case "Fiber":
                        R.previousCable = CableType.Fiber;
                        break;
                    case "Coax":
                        R.previousCable = CableType.Coax;
                        break;
                    default:
                        R.previousCable = CableType.TP;
                        break;
                }
                try
                {

                    // ST_Report must already be built for this test; printDoc_PrintPage creates it
                    // just before this call.
                    switch (report_options.type)
                    {
                        case Type.Brief:
                            R.increment = false;
                            ST_Report.TestDetails(ref data, ref continuePrinting);
                            if(R.increment)
                               IncrementTest(ref continuePrinting);
                            break;
                        case Type.Detailed:
                            // Only a Signaltek-only run in Signaltek style uses the two passes.
                            // All other runs draw the detail blocks directly.
                            if ((R.type == ReportType.Signaltek) && (R.options.signaltekStyle))
                            {
                                switch (R.options.ST)
                                {
                                    case ST_Detailed.Summary:
                                        // The summary pass advances after every row.
                                        ST_Report.TestSummary(ref data, ref continuePrinting);
                                        R.increment = true;
                                        break;
                                    case ST_Detailed.Details:
                                        R.increment = false;
                                        // The details pass advances only if TestDetails fitted the
                                        // block and set R.increment.
                                        ST_Report.TestDetails(ref data, ref continuePrinting);
                                        break;
                                }
                            }
                            else
                            {
                                R.increment = false;
                                ST_Report.TestDetails(ref data, ref continuePrinting);
                            }
                            if (R.increment)
                                IncrementTest(ref continuePrinting);
                            break;
                        case Type.SingleLine:
                            // The single-line Signaltek table appears only for Signaltek-only runs
                            // in that style; other runs use the generic row.
                            if ((R.type == ReportType.Signaltek) && (report_options.signaltekStyle))
                                ST_Report.TestSummary(ref data, ref continuePrinting);
                            else
                            {
                                SingleLineTest SLT = new SingleLineTest(MF, ref data, ref R, summarydata, ref continuePrinting);
                            }
                            // A single-line row always finishes its test.
                            IncrementTest(ref continuePrinting);
                            break;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    continuePrinting = false;
                    IncrementTest(ref continuePrinting);
                }
            }
        }        
        /// <summary>
        /// Decides whether another page follows. Brief and Detailed go on unless the test just
        /// finished is the last one; with R.increment unset (a test left unfinished or deferred)
        /// they always go on. Single line goes on unless the current test is the last.
        /// </summary>
        private bool MorePages(bool twistedPair, int currentTest)
        {
            bool result = true;
            switch (R.options.type)
            {
                case Type.Brief:
                case Type.Detailed:
                    // Clearing increment here starts the next page with no finished-test flag.
                    if (R.increment)
                    {
                        R.increment = false;
                        result = !Report.LastTest(currentTest);
                    }
                    break;
                case Type.SingleLine:
                    result = !Report.LastTest(R.currentTest);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Draws one page. It sets the graphics, page number and geometry, then prints tests from
        /// R.currentTest until a layout stops the loop. It sets HasMorePages, and for a
        /// Signaltek-style detailed run it starts the details pass after the summary. It finally
        /// resets NewPage and yPos for the next page.
        /// </summary>
        public void printDoc_PrintPage(object sender,
                                        System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The loop runs until a layout or IncrementTest clears this flag.
            bool testPrinting = true;
            // The test MorePages judges the end of the run by; it starts at the first test of the
            // page.
            int lastSuccesssfullyPrinted = R.currentTest;
            bool isTP=false;
            try
            {                
                R.g = e.Graphics;
                R.e = e;
                // Page numbers start at 1, because Initialize sets the page to 0.
                R.page++;
                // Geometry is rebuilt each page from this page's margin bounds.
                R.l = InitializeLocations();
                
                while (testPrinting)
                {
                    // currentTest must be a valid index into TestArray; Initialize and
                    // IncrementTest keep it within selectedTests.
                    TEST_DATA data = MF.currentFolder.TestArray[R.currentTest];
#region DEMO - Discard based on tester
                    //Exclusively select Watermark txt/DEMO Tests for report
                    if (!R.options.waterMark && data.Tester.Contains("DEMO"))
                    {
                        // Skips a demo test outside watermark mode. If it lands on the last
                        // selected index, the page is closed and R.increment set so MorePages can
                        // end the run.
                        IncrementTest(ref testPrinting);
                        lastSuccesssfullyPrinted = R.currentTest;
                        if (Report.LastTest(R.currentTest))
                        {
                            switch (R.options.type)
                            {
                                case Report.Type.SingleLine:
                                    DrawBox(R.g, R.l.leftMargin, R.l.rightMargin, R.l.boxtop, R.yPos + 1);
                                    Report.HeaderFooter hf = new Report.HeaderFooter(MF, R, Report.HeaderType.Footer);
                                    break;
                                case Report.Type.Brief:
                                case Report.Type.Detailed:
                                    hf = new Report.HeaderFooter(MF, R, Report.HeaderType.Footer);
                                    break;
                            }
                            R.increment = true;
                        }
                        continue;
                    }
                    // Skips a non-demo test in watermark mode, with the same end-of-list handling
                    // but no closing box or footer.
                    if (R.options.waterMark && !data.Tester.Contains("DEMO"))
                    {
                        IncrementTest(ref testPrinting);
                        lastSuccesssfullyPrinted = R.currentTest;
                        if (Report.LastTest(R.currentTest))
                            R.increment = true;
                        continue;
                    }
#endregion DEMO - Discard based on tester
                    #region check first page for options
                    if (data.ST != null)
                    {

                        // A Signaltek test on page 1 before the flag is set, or any Signaltek test
                        // in a mixed run, turns the flag on and restarts at the summary phase.
                        if ((R.page == 1 && !R.options.signaltek) || R.type == ReportType.Mixed)
                        {
                            R.options.signaltek = true;
                            R.options.ST = ST_Detailed.Summary;
                        }
                        // A fresh layout object per test, bound to the current R.
                        ST_Report = new SignaltekReport(R.options.type, R,
                            summarydata);
                    }

                    #endregion check first page for options

                    // The four blocks below are independent checks, so which ones run depends on
                    // which of these members the test has set.
                    if (data.ST != null)
                    {
                        PrintSignaltek(ref data, ref testPrinting);
                        if(testPrinting)
                            lastSuccesssfullyPrinted = R.currentTest;
                    }
                    if (data.Fiber != null)
                    {
                        PrintFiber(ref data, ref testPrinting);
                        if (testPrinting)
                            lastSuccesssfullyPrinted = R.currentTest;
                    }
                    // Counted as printed whether or not it completed here.
                    if (data.Tdr != null)
                    {
                        PrintTDR(ref data, ref testPrinting);
                        // A TDR test may follow a detailed twisted-pair test on its page, so it
                        // counts as printed even when it ends the list.
                        lastSuccesssfullyPrinted = R.currentTest;
                    }
                    if (data.TP != null)
                    {
                        isTP = true;
                        PrintTP(ref data, ref testPrinting);
                        // A detailed twisted-pair test is not counted here. It may continue on the
                        // next page or be deferred, so MorePages still judges by the earlier test.
                        if (report_options.type != Type.Detailed || !data.TestType.Contains("Twisted Pair"))
                            lastSuccesssfullyPrinted = R.currentTest;
                    }
                    // A test with none of the four data sets is skipped with a message, and counts
                    // as finished.
                    if (data.Fiber == null && data.Tdr == null && data.TP == null && data.ST == null)
                    {
                        IncrementTest(ref testPrinting);
                        MessageBox.Show(data.TestName + " is invalid!", "Bad Test!");
                        R.increment = true;
                    }
                }
                // Decides from lastSuccesssfullyPrinted and R.increment whether PrintPage runs
                // again.
                e.HasMorePages = MorePages(isTP, lastSuccesssfullyPrinted);
                if (!e.HasMorePages &&  R.options.signaltek &&
                    R.type == ReportType.Signaltek && R.options.signaltekStyle)
                {
                    // After the last summary page of a detailed Signaltek-style run, the run
                    // restarts for the details pass with one more page requested. Otherwise the
                    // Signaltek flag is cleared.
                    if (R.options.ST == ST_Detailed.Summary && R.options.type==Type.Detailed)
                    {
                        // Initialize rebuilds R with page 0, so the page number is saved and put
                        // back to keep the numbering going.
                        int pagenum = R.page;
                        // Rewinds to the first selected test and resets the cursor, NewPage and
                        // summary for the details pass.
                        Initialize(report_options);
                        ST_Report = new SignaltekReport(R.options.type, R,
                            summarydata);
                        // R.options is the same object as report_options, so the Details phase
                        // survives until the run ends.
                        R.options.ST = ST_Detailed.Details;
                        e.HasMorePages = true;
                        R.page = pagenum;
                    }
                    else
                        R.options.signaltek = false;
                }
                // The next page starts with a header block and the cursor at 0.
                R.NewPage = true;
                R.yPos = 0;
                // Lets the UI process pending messages between pages.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // An error ends this page's drawing; HasMorePages keeps whatever value it had.
                MessageBox.Show(ex.Message);
            }
        }
        public void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                // Raises the printing thread's priority for the run.
                Thread.CurrentThread.Priority = ThreadPriority.Highest;
                if (report_options.pdf)
                    setupPDF(report_options.type);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the run state after printing, so the next print of the same document (for
        /// example from the preview window) starts again at the first selected test and page 1.
        /// </summary>
        public void printDoc_EndPrint(object sender, PrintEventArgs e)
        {
            try
            {
                Initialize(report_options);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion printing
        #endregion Report Base
    }
}

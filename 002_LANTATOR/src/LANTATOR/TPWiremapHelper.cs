/*
 * Draws a nine-row wiremap picture of a cable test and builds a text list of faults, both from one
 * detail string per pin. Each string holds space-separated tokens whose letters decide what is
 * drawn: a full wire, end stubs, a red dashed line, a crossed polyline, or red short bars with
 * dots or stubs. drawWiremap first sets the shared geometry fields (line ends, row spacing, pen
 * width) for one of three sizes. The private draw helpers then read those fields, so they are only
 * meaningful after drawWiremap has set them. Colours come from GetPinColor, which overwrites one
 * shared array for the chosen option, while IsSolid fixes which pins are drawn plain and which
 * striped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;

namespace LANTATOR
{
    class TPWiremapHelper
    {
        /// <summary>
        /// Indexed by pin number 1–9; index 0 is never set.
        /// </summary>
        private bool[] isSolid = new bool[10];
        /// <summary>
        /// Also indexed by pin number 1–9; every colour getter rewrites it in place and returns
        /// this same array.
        /// </summary>
        private Color[] pinColor = new Color[10];
        /// <summary>
        /// Layout state set by drawWiremap and read by every draw helper. xDH and xRH are the left
        /// and right line ends, xob and xoe the inner stub ends, ytop the top margin, ystp the row
        /// spacing, and XsposStep the horizontal unit for short positions.
        /// </summary>
        private int thruLen, stubLen, xDH, xRH, ytop, xob, xoe, XsposStep, yoff, ystp;
        /// <summary>
        /// Main line thickness; striped lines use pWidth - 1, and short and stub marks use pWidth -
        /// 2.
        /// </summary>
        private float pWidth;

        /// <summary>
        /// Takes the detail strings from the test's WIREMAP and draws with the default colour
        /// option, because none is passed to the helpers.
        /// </summary>
        public Bitmap drawWiremap(TEST_DATA td,int target)
        {
            int graphOffset;
            float diameter;
            Font font, font1;

            // Target 0 is the full size, 1 medium, anything else small. Only the geometry and
            // fonts change; the bitmap stays 400x300. With target 0 the last row lies at 10 + 9·30
            // = 280, inside the 300-pixel height.
            if (target == 0)
            {
                thruLen = 340;
                stubLen = 20;
                graphOffset = 5;
                XsposStep = 20;
                yoff = 10;
                ystp = 30;
                font = new Font("Arial", 12);
                font1 = new Font("Arial", 12, FontStyle.Bold);
                pWidth = 5;
                diameter = 10;
            }
            else if (target == 1)
            {
                thruLen = 170;
                stubLen = 10;
                graphOffset = 3;
                XsposStep = 10;
                yoff = 5;
                ystp = 14;
                font = new Font("Arial", 7);
                font1 = new Font("Arial", 7, FontStyle.Bold);
                pWidth = 3;
                diameter = 5;
            }
            else
            {
                thruLen = 142;
                stubLen = 8;
                graphOffset = 3;
                XsposStep = 8;
                yoff = 5;
                ystp = 11;
                font = new Font("Arial", 6);
                font1 = new Font("Arial", 6, FontStyle.Bold);
                pWidth = 3;
                diameter = 5;
            }

            // Expects at least nine entries, with index 8 being the shield row; the loops below
            // index 0–8 directly.
            string[] pinDetails = td.TP.WIREMAP.DoPinDetails(td.Header);
            // Records which pins contain 'o'; the short pass uses it to choose between a red stub
            // and a red dot.
            bool[] open = new bool[9];

            // With target 0: xDH = 3·5 = 15, xRH = 15 + 340 = 355, xob = 35, xoe = 335, and pin
            // 3's line sits at y = 10 + 3·30 = 100.
            Bitmap wmpImage = new Bitmap(400, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            wmpImage.MakeTransparent();
            Graphics graph = Graphics.FromImage(wmpImage);
            for (int i = 0; i < 9; i++)
                open[i] = pinDetails[i].Contains("o") ? true : false;
            xDH = 3 * graphOffset;
            xRH = xDH + thruLen;
            ytop = yoff;

            Brush myBrush = Brushes.Black;
            // The DH and RH titles sit at ytop, above row 1 at ytop + ystp.
            graph.DrawString(Utilities.TS.sDH, font1, myBrush, xDH - 3.75f * graphOffset, ytop);
            graph.DrawString(Utilities.TS.sRH, font1, myBrush, xRH, ytop);
            for (int i = 0; i < 9; i++)
            {
                int pinNo = i + 1;
                // Labels are placed at pinNo·ystp, ytop higher than the line at ytop + pinNo·ystp.
                // DrawString takes the text box's top-left corner, so the label starts above its
                // line. The ninth row is labelled S.
                int Ytext = pinNo * ystp;
                if (pinNo == 9)
                {
                    graph.DrawString("S", font, myBrush, xDH - 3.25f * graphOffset, Ytext);
                    graph.DrawString("S", font, myBrush, xRH + 0.75f * graphOffset, Ytext);
                }
                else
                {
                    graph.DrawString(pinNo.ToString(), font, myBrush, xDH - 3.25f * graphOffset, Ytext);
                    graph.DrawString(pinNo.ToString(), font, myBrush, xRH + 0.75f * graphOffset, Ytext);
                }
            }

            xob = xDH + stubLen;
            xoe = xRH - stubLen;

            for (int i = 0; i < 9; i++)
            {
                int pinNo = i + 1;
                // 'e' draws a thin red dashed line across the full width, from xDH to xRH.
                if (pinDetails[i].Contains("e"))
                {
                    Pen p = new Pen(System.Drawing.Color.Red, 1.0F);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    p.DashPattern = new float[] { 4.5F, 3F };
                    graph.DrawLine(p, xDH, ytop + pinNo * ystp, xRH, ytop + pinNo * ystp);
                }
                // End stubs are drawn for every pin without 'm'; a full wire, where one is drawn,
                // spans xob–xoe between them.
                if (!pinDetails[i].Contains("m"))//--for display purpose, do not draw stubs on mapped pins
                    drawStubs(graph, pinNo, false);

                // With both 'i' and 't', the stubs are redrawn longer, reaching 6·XsposStep
                // further inward, and a thin red line joins their inner ends. With target 0 that
                // line runs from 155 to 215.
                if (pinDetails[i].Contains("i") && pinDetails[i].Contains("t"))
                {
                    drawStubs(graph, pinNo, true);

                    graph.DrawLine(new Pen(System.Drawing.Color.Red, 1.0F), xob + 6 * XsposStep, ytop + pinNo * ystp, xoe - 6 * XsposStep, ytop + pinNo * ystp);
                }
                else if ((!pinDetails[i].Contains("m") && !pinDetails[i].Contains("o") && !pinDetails[i].Contains("v") && !pinDetails[i].Contains("c") && !pinDetails[i].Contains("i")) || pinDetails[i].Contains("t"))
                    drawWire(graph, pinNo);

                // Each 'v' or 'c' token carries its partner pin as its second character.
                // Subtracting 48, the code of '0', turns that digit into a number: "c3" gives 3,
                // and a polyline is drawn from this pin's row to row 3.
                if (pinDetails[i].Contains("v") || pinDetails[i].Contains("c"))
                {
                    string[] xv = pinDetails[i].Split(' ');
                    for (int j = 0; j < xv.Length; j++)
                    {
                        if ((xv[j].Contains("v")) || (xv[j].Contains("c")))
                        {
                            int o2 = (int)xv[j][1] - 48;
                            drawCross(graph, pinNo, o2);
                        }
                    }
                }
            }
            // Shorts are drawn in a second pass, after all wires, so the red bars and dots lie on
            // top of them.
            for (int i = 0; i < 9; i++)
            {
                int pinNo = i + 1;
                string[] ss = pinDetails[i].Split(' ');
                for (int j = 0; j < ss.Length; j++)
                {
                    if (ss[j].Contains("s"))
                    {
                        // The second character is the partner pin. Partners numbered lower than
                        // the current pin are skipped, which leaves that pair to the lower pin's
                        // entry; an equal number is not skipped.
                        int o2 = (int)ss[j][1] - 48;
                        if (o2 < pinNo) continue;
                        // The fourth character is a digit giving the distance in XsposStep units.
                        // A token containing 'd' is measured from the DH end, any other from the
                        // RH end. With target 0 and offset 2 from DH: x = 35 and x3 = 35 + 2·20 =
                        // 75.
                        int offset = (int)ss[j][3] - 48;
                        int x = ss[j].Contains("d") ? xob : xoe;
                        int x3 = ss[j].Contains("d") ? xob + offset * XsposStep : xoe - offset * XsposStep;
                        // An open pin gets a red stub from its line end to the short position; a
                        // pin that is not open gets a red dot centred there. The same choice is
                        // made for the partner row below.
                        if (open[pinNo - 1])
                            drawWireStub(graph, x, x3, pinNo);
                        else
                            graph.FillEllipse(Brushes.Red, x3 - diameter / 2, ytop + pinNo * ystp - diameter / 2, diameter, diameter);

                        // A vertical red bar at x3 joins the two rows.
                        drawShort(graph, x3, pinNo, o2);

                        if (open[o2 - 1])
                            drawWireStub(graph, x, x3, o2);
                        else
                            graph.FillEllipse(Brushes.Red, x3 - diameter / 2, ytop + o2 * ystp - diameter / 2, diameter, diameter);
                    }
                }
            }
            return wmpImage;
        }

        /// <summary>
        /// Prefers the test's own WIREMAP when TP is set, and then ignores WiremapRow. Returns null
        /// only when there is neither TP nor a row. Otherwise the row is parsed into a fresh
        /// WIREMAP_DATA, and GetRaw and the cable name are passed on to its DoPinDetails.
        /// </summary>
        public string[] GetPinDetails(TEST_DATA test, DataRow WiremapRow = null, bool GetRaw = false)
        {
            if (test.TP != null)
                return test.TP.WIREMAP.DoPinDetails(test.Header);
            else if(WiremapRow == null) 
                return null;//No Test 
           
            WIREMAP_DATA wIREMAP_DATA = new WIREMAP_DATA();
            wIREMAP_DATA.ParseTestData(WiremapRow);
            // Sets up the header's pairs from its cable spec before the header is handed to
            // DoPinDetails.
            test.Header.initializePairs(test.Header.Cable.PairSpec, test.Header.Cable.Pairs);
            return wIREMAP_DATA.DoPinDetails(test.Header, GetRaw,test.CableName);
        }

        /// <summary>
        /// Same layout and passes as the TEST_DATA overload, but the detail strings are supplied
        /// directly and the colour option is passed through to every coloured helper.
        /// </summary>
        public Bitmap drawWiremap(string[] PinDetails, int target, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            int graphOffset;
            float diameter;
            Font font, font1;

            if (target == 0)
            {
                thruLen = 340;
                stubLen = 20;
                graphOffset = 5;
                XsposStep = 20;
                yoff = 10;
                ystp = 30;
                font = new Font("Arial", 12);
                font1 = new Font("Arial", 12, FontStyle.Bold);
                pWidth = 5;
                diameter = 10;
            }//GrFull
            else if (target == 1)
            {
                thruLen = 170;
                stubLen = 10;
                graphOffset = 3;
                XsposStep = 10;
                yoff = 5;
                ystp = 14;
                font = new Font("Arial", 7);
                font1 = new Font("Arial", 7, FontStyle.Bold);
                pWidth = 3;
                diameter = 5;
            }//GrMedium
            else//GrSmall
            {
                thruLen = 142;//5.92*24
                stubLen = 8;
                graphOffset = 3;
                XsposStep = 8;
                yoff = 5;
                ystp = 11;
                font = new Font("Arial", 6);
                font1 = new Font("Arial", 6, FontStyle.Bold);
                pWidth = 3;
                diameter = 5;
            }
            string[] pinDetails = PinDetails;
            bool[] open = new bool[9];

            Bitmap wmpImage = new Bitmap(400, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            wmpImage.MakeTransparent();
            Graphics graph = Graphics.FromImage(wmpImage);
            for (int i = 0; i < 9; i++)
                open[i] = pinDetails[i].Contains("o") ? true : false;
            xDH = 3 * graphOffset;
            xRH = xDH + thruLen;
            ytop = yoff;

            Brush myBrush = Brushes.Black;
            graph.DrawString(Utilities.TS.sDH, font1, myBrush, xDH - 3.75f * graphOffset, ytop);
            graph.DrawString(Utilities.TS.sRH, font1, myBrush, xRH, ytop);
            for (int i = 0; i < 9; i++)
            {
                int pinNo = i + 1;
                int Ytext = pinNo * ystp;
                if (pinNo == 9)
                {
                    graph.DrawString("S", font, myBrush, xDH - 3.25f * graphOffset, Ytext);
                    graph.DrawString("S", font, myBrush, xRH + 0.75f * graphOffset, Ytext);
                }
                else
                {
                    graph.DrawString(pinNo.ToString(), font, myBrush, xDH - 3.25f * graphOffset, Ytext);
                    graph.DrawString(pinNo.ToString(), font, myBrush, xRH + 0.75f * graphOffset, Ytext);
                }
            }

            xob = xDH + stubLen;
            xoe = xRH - stubLen;

            for (int i = 0; i < 9; i++)
            {
                int pinNo = i + 1;
                if (pinDetails[i].Contains("e"))
                {
                    Pen p = new Pen(System.Drawing.Color.Red, 1.0F);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    p.DashPattern = new float[] { 4.5F, 3F };
                    graph.DrawLine(p, xDH, ytop + pinNo * ystp, xRH, ytop + pinNo * ystp);
                }
                if (!pinDetails[i].Contains("m"))//--for display purpose, do not draw stubs on mapped pins
                    drawStubs(graph, pinNo,false, WireMapOptions);

                if (pinDetails[i].Contains("i") && pinDetails[i].Contains("t"))
                {
                    drawStubs(graph, pinNo,true, WireMapOptions);

                    graph.DrawLine(new Pen(System.Drawing.Color.Red, 1.0F), xob + 6 * XsposStep, ytop + pinNo * ystp, xoe - 6 * XsposStep, ytop + pinNo * ystp);
                }
                else if ((!pinDetails[i].Contains("m") && !pinDetails[i].Contains("o") && !pinDetails[i].Contains("v") && !pinDetails[i].Contains("c") && !pinDetails[i].Contains("i")) || pinDetails[i].Contains("t"))
                    drawWire(graph, pinNo, WireMapOptions);

                if (pinDetails[i].Contains("v") || pinDetails[i].Contains("c"))
                {
                    string[] xv = pinDetails[i].Split(' ');
                    for (int j = 0; j < xv.Length; j++)
                    {
                        if ((xv[j].Contains("v")) || (xv[j].Contains("c")))
                        {
                            int o2 = (int)xv[j][1] - 48;
                            drawCross(graph, pinNo, o2,WireMapOptions);
                        }
                    }
                }
            }
            for (int i = 0; i < 9; i++)
            {
                int pinNo = i + 1;
                string[] ss = pinDetails[i].Split(' ');
                for (int j = 0; j < ss.Length; j++)
                {
                    if (ss[j].Contains("s"))
                    {
                        int o2 = (int)ss[j][1] - 48;
                        if (o2 < pinNo) continue;
                        int offset = (int)ss[j][3] - 48;
                        int x = ss[j].Contains("d") ? xob : xoe;
                        int x3 = ss[j].Contains("d") ? xob + offset * XsposStep : xoe - offset * XsposStep;
                        if (open[pinNo - 1])
                            drawWireStub(graph, x, x3, pinNo);
                        else
                            graph.FillEllipse(Brushes.Red, x3 - diameter / 2, ytop + pinNo * ystp - diameter / 2, diameter, diameter);

                        drawShort(graph, x3, pinNo, o2);

                        if (open[o2 - 1])
                            drawWireStub(graph, x, x3, o2);
                        else
                            graph.FillEllipse(Brushes.Red, x3 - diameter / 2, ytop + o2 * ystp - diameter / 2, diameter, diameter);
                    }
                }
            }
            return wmpImage;
        }

        /// <summary>
        /// Draws the pin's line between the inner stub ends xob and xoe in the pin's colour. Solid
        /// pins get one line of width pWidth; striped pins get a dashed line of width pWidth - 1
        /// edged by two 1-pixel lines. With pWidth 5 the dashes are 4 wide and the edges sit at y -
        /// 2 and y + 2.
        /// </summary>
        private void drawWire(Graphics dc, int pinNo, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            Pen p, p1;
            int Yheight = ytop + pinNo * ystp;
            // Each call refills the shared pinColor array for this option before reading it.
            Color[] colors = GetPinColor(WireMapOptions);
            if (IsSolid[pinNo])
            {
                p = new Pen(colors[pinNo], pWidth);
                dc.DrawLine(p, xob, Yheight, xoe, Yheight);
            }
            else
            {
                p = new Pen(colors[pinNo], pWidth - 1);//ThickPen
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                p.DashPattern = new float[] { 1.5F, 3F };

                p1 = new Pen(colors[pinNo], 1);//ThinPen
                dc.DrawLine(p1, (float)xob, Yheight - p.Width/2, (float)xoe, Yheight - p.Width / 2);
                dc.DrawLine(p, xob, Yheight, xoe, Yheight);
                dc.DrawLine(p1, (float)xob, Yheight + p.Width / 2, (float)xoe, Yheight + p.Width/2);
            }
        }

        /// <summary>
        /// Draws the two end pieces of a pin, from xDH to the left stub end and from the right stub
        /// end to xRH. When bLarge is true, both pieces reach 6·XsposStep further inward. Solid and
        /// striped styles follow the same rule as drawWire.
        /// </summary>
        private void drawStubs(Graphics dc, int pinNo,bool bLarge, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            Pen p, p1;
            int Yheight = ytop + pinNo * ystp;
            int xob1 = xob;
            int xoe1 = xoe;
            Color[] colors = GetPinColor(WireMapOptions);
            if (bLarge)
            {
                xob1 = xob + 6 * XsposStep;
                xoe1 = xoe - 6 * XsposStep;
            }
            if (IsSolid[pinNo])
            {
                p = new Pen(colors[pinNo], pWidth);
                dc.DrawLine(p, xDH, Yheight, xob1, Yheight);
                dc.DrawLine(p, xoe1, Yheight, xRH, Yheight);
            }
            else
            {
                p = new Pen(colors[pinNo], pWidth - 1);//ThickPen
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                p.DashPattern = new float[] { 1.5F, 3F };

                p1 = new Pen(colors[pinNo], 1);//ThinPen
                dc.DrawLine(p1, (float)xDH, Yheight - p.Width / 2, (float)xob1, Yheight - p.Width / 2);
                dc.DrawLine(p, xDH, Yheight, xob1, Yheight);
                dc.DrawLine(p1, (float)xDH, Yheight + p.Width / 2, (float)xob1, Yheight + p.Width / 2);

                dc.DrawLine(p1, (float)xoe1, Yheight - p.Width / 2, (float)xRH, Yheight - p.Width / 2);
                dc.DrawLine(p, xoe1, Yheight, xRH, Yheight);
                dc.DrawLine(p1, (float)xoe1, Yheight + p.Width / 2, (float)xRH, Yheight + p.Width / 2);
            }
        }
        /// <summary>
        /// A red bar of width pWidth - 2 along the pin's row, from x1 to x2; it is used to show an
        /// open pin reaching a short.
        /// </summary>
        private void drawWireStub(Graphics dc, int x1, int x2, int pinNo)
        {
            Pen p = new Pen(System.Drawing.Color.Red, pWidth - 2);//ThickPen
            int Yheight = ytop + pinNo * ystp;
            dc.DrawLine(p, x1, Yheight, x2, Yheight);
        }
        /// <summary>
        /// Draws a four-point polyline in pin1's colour and style. It runs along pin1's row from
        /// xob to 6·XsposStep inward, slants to pin2's row at 6·XsposStep from the right, then runs
        /// on to xoe. For striped pins the points are shifted up and down by half the dash width to
        /// draw the two edge lines.
        /// </summary>
        private void drawCross(Graphics dc, int pin1, int pin2, Utilities.WiremapOptions WireMapOptions = Utilities.WiremapOptions.STD)
        {
            Pen p, p1;
            int x = xob + 6 * XsposStep, y = ytop + pin1 * ystp, x1 = xoe - 6 * XsposStep, y1 = ytop + pin2 * ystp;
            PointF[] dashValues = new PointF[4];
            dashValues[0].X = xob; dashValues[0].Y = y;
            dashValues[1].X = x; dashValues[1].Y = y;
            dashValues[2].X = x1; dashValues[2].Y = y1;
            dashValues[3].X = xoe; dashValues[3].Y = y1;
            Color[] colors = GetPinColor(WireMapOptions);
            if (IsSolid[pin1])
            {
                p = new Pen(colors[pin1], pWidth);
                dc.DrawLines(p, dashValues);
            }
            else
            {
                p = new Pen(colors[pin1], pWidth - 1);//ThickPen
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                p.DashPattern = new float[] { 1.5F, 3F };
                p1 = new Pen(colors[pin1], 1);//ThinPen
                dc.DrawLines(p, dashValues);
                // The same point array is reused: only the Y values change, while the X values set
                // above stay as they are.
                dashValues[0].Y = dashValues[1].Y = y - p.Width / 2;
                dashValues[2].Y = dashValues[3].Y = y1 - p.Width / 2;
                dc.DrawLines(p1, dashValues);
                dashValues[0].Y = dashValues[1].Y = y + p.Width / 2;
                dashValues[2].Y = dashValues[3].Y = y1 + p.Width / 2;
                dc.DrawLines(p1, dashValues);
            }
        }

        /// <summary>
        /// Builds one text line per reported pin. The last array entry is labelled S and the others
        /// are labelled by their 1-based position. Entries with 'p' are skipped, as are entries
        /// with 'm' but no 'e'. A non-zero Enhanced adds, for shorts and opens, the position text
        /// taken from the token plus the length unit.
        /// </summary>
        public List<string> FaultList(string[] pins, int Enhanced)
        {
            List<string> pFaults = new List<string>();
            string UnitofLength = Utilities.LengthUnit(true);
            for (int nPin = 0; nPin < pins.Length; nPin++)
            {
                if (pins[nPin].Contains("p")) { } else {
                    if (!((pins[nPin].Contains("m")) && (pins[nPin].Contains("e")==false))) {
                    string strFault = "";
                    strFault = (nPin == (pins.Length - 1) ? "S" : (nPin + 1).ToString()) + " = ";

                    if (pins[nPin].Contains("i")) strFault += Utilities.TS.WmapSplit + " ";
                    if (pins[nPin].Contains("e")) strFault += Utilities.TS.WmapUndefined + " ";
                    // Walks the string token by token by cutting after the first space. When no
                    // space is left, the string is set to empty, and the increment's Substring(-1
                    // + 1) on an empty string keeps it empty, which ends the loop.
                    for (string faults = pins[nPin]; faults != ""; faults = faults.Substring(faults.IndexOf(' ') + 1))
                    {
                        if (faults.StartsWith("c") || faults.StartsWith("v"))
                        {
                            if (faults.StartsWith("c"))
                            {
                                // The second character is the partner pin, and 9 is shown as S;
                                // for example "c9" adds "S" followed by the cross text.
                                string p2 = faults.Substring(1, 1);
                                if (p2 == "9") p2 = "S";
                                strFault += (p2 + " " + Utilities.TS.WmapCross + " ");
                            }
                            if (faults.StartsWith("v"))
                            {
                                string p2 = faults.Substring(1, 1);
                                if (p2 == "9") p2 = "S";
                                strFault += (p2 + " " + Utilities.TS.WmapReverse + " ");
                            }
                        }
                        if (!faults.Contains(" ")) faults = "";
                    }
                    // Every piece after an 's' is read up to its first space, so each short token
                    // must be followed by a space. Its first character is the partner. In enhanced
                    // mode, 'd' picks DH over RH, and the text after the first 'l' is taken as the
                    // distance.
                    string[] ss = pins[nPin].Split('s');
                    for (int j = 1; j < ss.Length; j++)
                    {
                        string p2 = ss[j].Substring(0, ss[j].IndexOf(' '));
                        string p3 = p2.Substring(0, 1);
                        if (p3 == "9") p3 = "S";
                        if (Enhanced == 0)
                            strFault += (p3 + " " + Utilities.TS.WmapShort + " ");
                        else
                            strFault += p3 + " " + Utilities.TS.WmapShort + "@ " + ((p2.Contains("d")) ? "DH" : "RH") + p2.Substring(p2.IndexOf('l') + 1) + UnitofLength + " ";
                    }
                    // An open is reported only when the pin has no cross or reverse. In enhanced
                    // mode the text after the first 'o', up to the next space, is shown as the
                    // distance.
                    if ((pins[nPin].Contains("o") && pins[nPin].Contains("c")==false) && (pins[nPin].Contains("v")==false))
                    {
                        int index = pins[nPin].IndexOf('o') + 1;
                        string p4 = pins[nPin].Substring(index);
                        if (Enhanced == 0)
                            strFault += (Utilities.TS.WmapOpen + " ");
                        else strFault += Utilities.TS.WmapOpen + "@" + p4.Substring(0, p4.IndexOf(' ')) + UnitofLength + " ";
                    }
                    pFaults.Add(strFault); 
                }
                }
            }

            return pFaults;
        }
        /// <summary>
        /// A vertical red bar at x between the rows of pin1 and pin2.
        /// </summary>
        private void drawShort(Graphics dc, int x, int pin1, int pin2)
        {
            Pen p1 = new Pen(System.Drawing.Color.Red, pWidth - 2);//ThickPen
            dc.DrawLine(p1, x, ytop + pin1 * ystp, x, ytop + pin2 * ystp);
        }

        /// <summary>
        /// Odd pins 1, 3, 5 and 7 are striped, while the even pins and pin 9 are solid. The values
        /// are reassigned on every read.
        /// </summary>
        public bool[] IsSolid
        {
            get
            {
                isSolid[1] = false;
                isSolid[2] = true;
                isSolid[3] = false;
                isSolid[4] = true;
                isSolid[5] = false;
                isSolid[6] = true;
                isSolid[7] = false;
                isSolid[8] = true;
                isSolid[9] = true;
                return isSolid;
            }
        }

        /// <summary>
        /// Picks colours from the global Utilities.wmpOptions rather than from a parameter, and
        /// writes them into the same shared array that GetPinColor uses.
        /// </summary>
        public Color[] PinColor
        {
            get
            {
                switch (Utilities.wmpOptions)
                {
                    case Utilities.WiremapOptions.STD:
                        pinColor[1] = Color.Black;
                        pinColor[2] = Color.Black;
                        pinColor[3] = Color.Black;
                        pinColor[4] = Color.Black;
                        pinColor[5] = Color.Black;
                        pinColor[6] = Color.Black;
                        pinColor[7] = Color.Black;
                        pinColor[8] = Color.Black;
                        pinColor[9] = Color.Black;
                        break;
                    case Utilities.WiremapOptions.A568:
                        pinColor[1] = Color.Green;
                        pinColor[2] = Color.Green;
                        pinColor[3] = Color.Orange;
                        pinColor[4] = Color.Blue;
                        pinColor[5] = Color.Blue;
                        pinColor[6] = Color.Orange;
                        pinColor[7] = Color.Brown;
                        pinColor[8] = Color.Brown;
                        pinColor[9] = Color.Black;
                        break;
                    case Utilities.WiremapOptions.B568:
                        pinColor[1] = Color.Orange;
                        pinColor[2] = Color.Orange;
                        pinColor[3] = Color.Green;
                        pinColor[4] = Color.Blue;
                        pinColor[5] = Color.Blue;
                        pinColor[6] = Color.Green;
                        pinColor[7] = Color.Brown;
                        pinColor[8] = Color.Brown;
                        pinColor[9] = Color.Black;
                        break;
                    case Utilities.WiremapOptions.TERA:
                        pinColor[1] = Color.Blue;
                        pinColor[2] = Color.Blue;
                        pinColor[3] = Color.Orange;
                        pinColor[4] = Color.Brown;
                        pinColor[5] = Color.Brown;
                        pinColor[6] = Color.Orange;
                        pinColor[7] = Color.Green;
                        pinColor[8] = Color.Green;
                        pinColor[9] = Color.Black;
                        break;
                    default: break;
                }
                return pinColor;
            }
        }
        /// <summary>
        /// Fills pins 1–9 for the given option and returns the shared array. An option outside the
        /// four cases leaves whatever colours the previous call wrote.
        /// </summary>
        public Color[] GetPinColor(Utilities.WiremapOptions WireMapOptions)
        {
            switch (WireMapOptions)
            {
                case Utilities.WiremapOptions.STD:
                    pinColor[1] = Color.Black;
                    pinColor[2] = Color.Black;
                    pinColor[3] = Color.Black;
                    pinColor[4] = Color.Black;
                    pinColor[5] = Color.Black;
                    pinColor[6] = Color.Black;
                    pinColor[7] = Color.Black;
                    pinColor[8] = Color.Black;
                    pinColor[9] = Color.Black;
                    break;
                case Utilities.WiremapOptions.A568:
                    pinColor[1] = Color.Green;
                    pinColor[2] = Color.Green;
                    pinColor[3] = Color.Orange;
                    pinColor[4] = Color.Blue;
                    pinColor[5] = Color.Blue;
                    pinColor[6] = Color.Orange;
                    pinColor[7] = Color.Brown;
                    pinColor[8] = Color.Brown;
                    pinColor[9] = Color.Black;
                    break;
                case Utilities.WiremapOptions.B568:
                    pinColor[1] = Color.Orange;
                    pinColor[2] = Color.Orange;
                    pinColor[3] = Color.Green;
                    pinColor[4] = Color.Blue;
                    pinColor[5] = Color.Blue;
                    pinColor[6] = Color.Green;
                    pinColor[7] = Color.Brown;
                    pinColor[8] = Color.Brown;
                    pinColor[9] = Color.Black;
                    break;
                case Utilities.WiremapOptions.TERA:
                    pinColor[1] = Color.Blue;
                    pinColor[2] = Color.Blue;
                    pinColor[3] = Color.Orange;
                    pinColor[4] = Color.Brown;
                    pinColor[5] = Color.Brown;
                    pinColor[6] = Color.Orange;
                    pinColor[7] = Color.Green;
                    pinColor[8] = Color.Green;
                    pinColor[9] = Color.Black;
                    break;
                default: break;
            }
            return pinColor;
        }
    }
}
